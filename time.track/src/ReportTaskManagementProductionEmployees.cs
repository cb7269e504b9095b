/*
 * A user control that shows the table ConsultProduction returns for the employees checked in a
 * tree. From that table it builds a report for the viewer or the designer, or an Excel file.
 * setFormMainReference must run first: it stores the main form, and the captions, the report
 * fonts, the report folder and the task names all come from it. Load builds the employee tree.
 * Checking nodes and closing the popup fill the selection lists, and the popup text and the comma
 * list of ids are read from them. Search binds the table to the grid; the report buttons read that
 * table, and the export reads the grid's rows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UserDesigner;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using time.track.framework;
using time.track.Properties;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace time.track
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class ReportTaskManagementProductionEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Main form stored by setFormMainReference. Its resourceManager and culture give every
        /// caption, and the export reads fonts, the report folder and task names from it, so this
        /// control shows no captions and cannot export while it is null.
        /// </summary>
        private FormMain main = null;
        /// <summary>
        /// Table of the last search. Load sets it to an empty table and ClearForm sets it back to
        /// null. While it is null, Search does nothing and the report button reports that there is
        /// no data. It also decides whether InitializeLanguageResource shows the grid.
        /// </summary>
        private DataTable result = null;
        /// <summary>
        /// Passed to GetSelectedEmployees along with selectedEmployeesName; ButtonSelect_Click
        /// empties it before each read.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName = new ArrayList();
        /// <summary>
        /// Filled by GetSelectedEmployees. Callers read index 0 as the popup text and index 2 as
        /// the id list, so after that call it must hold at least three entries or the indexer
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private readonly ArrayList selectedEmployeesName = new ArrayList();
        /// <summary>
        /// Receives the selected employees from GetSelectedEmployees; ButtonSelect_Click swaps in a
        /// new table so rows from an earlier selection do not stay behind.
        /// </summary>
        private DataTable selectedEmployees = new DataTable();
        /// <summary>
        /// Comma list of ids taken from selectedEmployeesName[2]. QueryPopUp copies it into the
        /// popup control's Text, and ClearForm re-reads the selection only while it is not empty.
        /// </summary>
        private string listIdEmployees = "";
        /// <summary>
        /// Controller of the latest designer form opened by BtDesignerReport_Click; null until the
        /// first click, and replaced by each new designer.
        /// </summary>
        XRDesignMdiController mdiController;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTaskManagementProduction;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTaskManagement;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTaskManagementUnits;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployees;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementUnitsName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberMinutes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAverage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndex;
        private DevExpress.XtraEditors.CheckEdit checkEditRecalcularIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObservations;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccumulated;

        /// <summary>
        /// Only builds the designer-made controls; captions and skin wait until
        /// setFormMainReference supplies the main form.
        /// </summary>
        public ReportTaskManagementProductionEmployees()
        {
            InitializeComponent();
        }

        /// <summary>
        /// main must be stored before InitializeLanguageResource, which returns at once while it is
        /// null; the skin is applied after the captions.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            InitializeLanguageResource();
            this.ApplySkin(); // Apply the Dx look
        }

        // Resources
        public void InitializeLanguageResource()
        {
            // Without the main form there is no resource manager or culture, so the controls keep
            // their designer texts.
            if (this.main == null) return;

            // A non-null result, including the empty table Load sets, makes the grid visible
            // whenever the captions are reloaded.
            if (this.result != null)
                this.gridControl1.Visible = true;

            // Inicializar os recursos as mensagens
            // CAPTIONS
            this.groupControl1.Text = main.resourceManager.GetString("groupControl1.Text",
                                                                                                main.culture);

            // COLUMNS GRID 1
            this.gridColumnIdTaskManagementProduction.Caption = main.resourceManager.GetString("gridColumnIdTaskManagementProduction.Caption",
                                                                                               main.culture);

            // Every key is the control's name followed by the property, here ".Caption", looked up
            // for main.culture. A key missing from the resources makes ResourceManager.GetString
            // return null rather than throw.
            this.gridColumnIdTaskManagement.Caption = main.resourceManager.GetString("gridColumnIdTaskManagement.Caption",
                                                                                               main.culture);

            this.gridColumnIdTaskManagementUnits.Caption = main.resourceManager.GetString("gridColumnIdTaskManagementUnits.Caption",
                                                                                        main.culture);

            this.gridColumnIdEmployees.Caption = main.resourceManager.GetString("gridColumnIdEmployees.Caption",
                                                                                        main.culture);

            this.gridColumnStartDate.Caption = main.resourceManager.GetString("gridColumnStartDate.Caption",
                                                                                        main.culture);

            this.gridColumnEndDate.Caption = main.resourceManager.GetString("gridColumnEndDate.Caption",
                                                                                        main.culture);

            this.gridColumnQuantity.Caption = main.resourceManager.GetString("gridColumnQuantity.Caption",
                                                                                        main.culture);

            this.gridColumnTaskManagementName.Caption = main.resourceManager.GetString("gridColumnTaskManagementName.Caption",
                                                                               main.culture);


            this.gridColumnName.Caption = main.resourceManager.GetString("gridColumnName.Caption",
                                                                                  main.culture);
            this.gridColumnNumber.Caption = main.resourceManager.GetString("gridColumnNumber.Caption",
                                                                                 main.culture);

            this.gridColumnTaskManagementUnitsName.Caption = main.resourceManager.GetString("gridColumnTaskManagementUnitsName.Caption",
                                                                              main.culture);

            this.gridColumnNumberMinutes.Caption = main.resourceManager.GetString("gridColumnNumberMinutes.Caption",
                                                                              main.culture);

            this.gridColumnAverage.Caption = main.resourceManager.GetString("gridColumnAverage.Caption",
                                                                             main.culture);

            this.gridColumnIndex.Caption = main.resourceManager.GetString("gridColumnIndex.Caption",
                                                                              main.culture);

            this.gridColumnPackageHours.Caption = main.resourceManager.GetString("gridColumnPackageHours.Caption",
                                                                         main.culture);

            this.gridColumnObservations.Caption = main.resourceManager.GetString("gridColumnObservations.Caption",
                                                                      main.culture);


            this.gridColumnAccumulated.Caption = main.resourceManager.GetString("gridColumnAccumulated.Caption",
                                                                    main.culture);


            // Button texts follow the same pattern with ".Text" after the control's name.
            this.simpleButtonSearch.Text = main.resourceManager.GetString("simpleButtonSearch.Text",
                                                                           main.culture);

            this.simpleButtonDelete.Text = main.resourceManager.GetString("simpleButtonDelete.Text",
                                                                          main.culture);

            this.bttGenerateReport.Text = main.resourceManager.GetString("bttGenerateReport.Text",
                                                                          main.culture);

            this.bt_designerReport.Text = main.resourceManager.GetString("bt_designerReport.Text",
                                                                          main.culture);
            this.simpleButtonExport.Text = main.resourceManager.GetString("simpleButtonExport.Text",
                                                                          main.culture);

            this.simpleButtonExit.Text = main.resourceManager.GetString("simpleButtonExit.Text",
                                                                         main.culture);

            // Captions of the employee picker's tree columns, with the same key pattern.
            this.treeListColumnId.Caption = main.resourceManager.GetString("treeListColumnId.Caption",
                                                                                            main.culture);

            this.treeListColumnType.Caption = main.resourceManager.GetString("treeListColumnType.Caption",
                                                                                            main.culture);

            this.treeListColumnName.Caption = main.resourceManager.GetString("treeListColumnName.Caption",
                                                                                            main.culture);

            this.treeListColumnNumber.Caption = main.resourceManager.GetString("treeListColumnNumber.Caption",
                                                                                                main.culture);

            this.checkEditRecalcularIndex.Text = main.resourceManager.GetString("checkEditRecalcularIndex.Text",
                                                                    main.culture);

        }


        /// <summary>
        /// Sets this control's LookAndFeel skin from the Skin value kept in the application
        /// settings.
        /// </summary>
        private void ApplySkin() //Skin
        {
            LookAndFeel.SetSkinStyle(Settings.Default.Skin);
        }

        private void ReportTaskManagementProductionEmployees_Load(object sender, EventArgs e)
        {
            // A result (empty) lets Search run; the employees' tree is built.
            this.result = new DataTable();
            // result is already non-null here, so InitializeControls hides the grid. The tree is
            // filled afterwards, so the picker has nodes before the popup first opens.
            InitializeControls();
            FillEmployeesTree();
        }

        private void InitializeControls()
        {
            // The grid's date editor shows neither a Clear nor a Today button, so a cell cannot be
            // emptied or set to today from its dropdown.
            this.repositoryItemDateEdit1.ShowClear = false;
            this.repositoryItemDateEdit1.ShowToday = false;

            // Starts with the grid hidden; Search shows it once a table has been bound.
            if (this.result != null)
                this.gridControl1.Visible = false;
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e)
        {
            // The button only delegates; the same search also runs from the popup handlers while
            // the grid is visible.
            Search();

        }

        /// <summary>
        /// Runs only while result is non-null, so after ClearForm sets it to null a search does
        /// nothing. The grid is hidden during the query and shown again only when the query
        /// succeeds.
        /// </summary>
        private void Search()
        {
            if (this.result != null)
            {

                // Hidden first so the old rows do not show while the query runs; if the query
                // fails, the grid stays hidden.
                this.gridControl1.Visible = false;

                // The production of the employees checked between the dates
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // If ConsultProduction throws, result keeps the previous table because the
                    // assignment never happens.
                    this.result = ConsultProduction();
                }
                catch (Exception)
                {
                    // The logic has logged the error; the user gets the program's own text.
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.AnErrorOccurred);
                    // Leaves with the grid hidden and the earlier table still set as its
                    // DataSource.
                    return;
                }
                // Binding and showing happen only after a successful query; the cursor returns to
                // default last.
                this.gridControl1.DataSource = this.result;
                this.gridControl1.Visible = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the text of e with its upper-case form under the current culture; source is not
        /// read.
        /// </summary>
        private void ToUpperText(BaseEdit source, BaseEdit e)
        {
            e.Text = e.Text.ToUpper();
        }

        private void PopupContainerEdit1_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving Cancel false lets the popup close every time it is asked to; each close then
            // runs PopupContainerEdit1_Closed.
            e.Cancel = false;
        }

        private void PopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the popup opens, its container's Text takes the current comma list of ids.
            popupContainerControl1.Text = listIdEmployees;
        }

        /// <summary>
        /// Rebuilds the picker: one root node for the company and, under it, one child per employee
        /// from Employees.EmployeesList3. Values go into each node in the order Id, Type, Name and
        /// a fourth number. Type "P" gives employees image 2 in TreeList1_GetStateImage, while the
        /// root's "00" matches no code and keeps the default image.
        /// </summary>
        private void FillEmployeesTree()
        {
            // Clearing first stops a second call from duplicating nodes; after it, the count test
            // below is always true.
            this.treeList1.Nodes.Clear();

            if (treeList1.Nodes.Count == 0)
            {
                // The arguments are passed by position, with the language taken from
                // Values.LANGUAGE.
                Employees[] employees = Employees.EmployeesList3(
                                                                      "",
                                                                      true,
                                                                      false, // com pessoas inativas
                                                                      false,
                                                                      false,
                                                                      Values.LANGUAGE,
                                                                      ""
                                                                    );
                TreeListNode node;

                // Root node with Id "-1", Type "00", the company name from
                // BLLTaskManagementProductionEmployees after the prefix "EMPRESA: ", and 4 as its
                // fourth value; every employee node is added under it.
                node = treeList1.AppendNode(new object[] { "-1", "00", "EMPRESA: " + BLLTaskManagementProductionEmployees.FillCompanyNameEmployees(Values.LANGUAGE), 4 }, null);

                foreach (Employees emp in employees)
                {
                    // Only an Active value of exactly "NO" gives 100 as the fourth value; any
                    // other value, such as "no" or "YES", gives 50.
                    if (emp.Active == "NO")
                    {
                        treeList1.AppendNode(new object[] { emp.IdEmployee, "P", emp.EmployeeNameString, 100 }, node);
                    }
                    else
                        treeList1.AppendNode(new object[] { emp.IdEmployee, "P", emp.EmployeeNameString, 50  }, node);

                    // Runs once per employee inside the loop; with no employees, the root is never
                    // expanded.
                    node.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Marks the node checked, then spreads that state down to all its descendants and up to
        /// all its ancestors; a node already checked returns at once. Example: checking an employee
        /// changes only that node and then the root, since employees have no children, while
        /// checking the root checks every employee.
        /// </summary>
        private void CheckNode(TreeListNode node)
        {
            if (node.Checked == true)
                return;

            node.Checked = true;

            // Must come after the assignment above, because the children copy the node's
            // CheckState and not the check argument.
            SetCheckedChildNodes(node, true);

            SetCheckedParentNodes(node, true);
        }

        /// <summary>
        /// Depth-first: each child copies its parent's CheckState before its own children are
        /// visited, so the whole subtree ends with the starting node's state. The check argument is
        /// only passed down.
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeListNode childNode = node.Nodes[i];
                childNode.CheckState = node.CheckState;
                SetCheckedChildNodes(childNode, check);
            }
        }

        /// <summary>
        /// Walks up from node to the root, giving each ancestor the CheckState of the node below
        /// it. Every ancestor therefore ends with the starting node's state, whatever its other
        /// children hold. It stops at the root, whose ParentNode is null.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
            if (node != null)
            {
                TreeListNode pn = node.ParentNode;

                if (pn != null)
                {
                    pn.CheckState = node.CheckState;
                    SetCheckedParentNodes(pn, check);
                }
            }
        }

        /// <summary>
        /// Picks the state image from the node's Type code: P 2, V 3, F 1, E 0, O 4, SA 5, C 6, L
        /// 7, A 8, S 9. The codes all differ, so at most one test matches. Any other code, such as
        /// the root's "00", leaves NodeImageIndex unchanged; this tree only creates "P" and "00"
        /// nodes.
        /// </summary>
        private void TreeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {

            if (e.Node["Type"].ToString() == "P")
                e.NodeImageIndex = 2;

            if (e.Node["Type"].ToString() == "V")
                e.NodeImageIndex = 3;

            if (e.Node["Type"].ToString() == "F")
                e.NodeImageIndex = 1;

            if (e.Node["Type"].ToString() == "E")
                e.NodeImageIndex = 0;

            if (e.Node["Type"].ToString() == "O")
                e.NodeImageIndex = 4;

            if (e.Node["Type"].ToString() == "SA")
                e.NodeImageIndex = 5;

            if (e.Node["Type"].ToString() == "C")
                e.NodeImageIndex = 6;

            if (e.Node["Type"].ToString() == "L")
                e.NodeImageIndex = 7;

            if (e.Node["Type"].ToString() == "A")
                e.NodeImageIndex = 8;

            if (e.Node["Type"].ToString() == "S")
                e.NodeImageIndex = 9;
        }

        private void TreeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 32 is the space bar. A space on a node that is already checked changes
            // nothing here.
            if (e.KeyValue == 32)
            {
                if (treeList1.FocusedNode.Checked == false)
                {
                    CheckNode(treeList1.FocusedNode);

                    treeList1.FocusedNode.Checked = true;

                    // GetSelectedEmployees fills the lists passed in, and indexes 0 and 2 are read
                    // right after. The focused node's Id is passed as a string, so a focused node
                    // is needed.
                    GetSelectedEmployees(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedEmployeesName, this.selectedDepartmentsName, this.selectedEmployees);

                    // The first list entry, trimmed, becomes the text of the popup edit.
                    this.popupContainerEdit1.Text = this.selectedEmployeesName[0].ToString().Trim();

                    // Doubled commas collapse in a single pass: "1,,2" becomes "1,2", but ",,,"
                    // becomes ",," because Replace does not rescan its own output.
                    this.listIdEmployees = this.selectedEmployeesName[2].ToString().Replace(",,", ",");
                }
            }
        }

        /// <summary>
        /// Only a click inside the 15 by 15 pixel square from (462, 24) to (476, 38) re-reads the
        /// selection. Both ends are included, and e.Location is relative to the tree. Clicks
        /// elsewhere do nothing, and this handler checks no node itself.
        /// </summary>
        private void TreeList1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.X >= 462 && e.Location.X <= 476 &&
                e.Location.Y >= 24 && e.Location.Y <= 38)
            {
                GetSelectedEmployees(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedEmployeesName, this.selectedDepartmentsName, this.selectedEmployees);

                this.popupContainerEdit1.Text = this.selectedEmployeesName[0].ToString().Trim();

                this.listIdEmployees = this.selectedEmployeesName[2].ToString().Replace(",,", ",");
            }
        }

        /// <summary>
        /// A node that is not checked returns at once. Otherwise the node's current CheckState,
        /// which this method does not change, is copied to its descendants and then to its
        /// ancestors.
        /// </summary>
        private void UncheckNode(TreeListNode node)
        {
            if (node.Checked == false)
                return;

            SetCheckedChildNodes(node, false);

            SetCheckedParentNodes(node, false);

        }

        /// <summary>
        /// When at least one node is checked, it re-reads the selection and refreshes the popup
        /// text and the id list. When none is checked, it opens the popup so nodes can be checked.
        /// The wait cursor covers both paths.
        /// </summary>
        private void ButtonSelect_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;

            // The lists and the table start empty so GetSelectedEmployees does not add to the
            // previous selection.
            this.selectedEmployeesName.Clear();
            this.selectedDepartmentsName.Clear();
            this.selectedEmployees = new DataTable();

            if (HasCheckedNodes())
            {
                GetSelectedEmployees(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedEmployeesName, this.selectedDepartmentsName, this.selectedEmployees);

                this.popupContainerEdit1.Text = this.selectedEmployeesName[0].ToString().Trim();

                this.listIdEmployees = this.selectedEmployeesName[2].ToString().Replace(",,", ",");

                // A visible grid is searched again, and its DataSource is set to null right after,
                // so the grid then shows no rows whether or not it was searched.
                if (this.gridControl1.Visible == true)
                    Search();

                this.gridControl1.DataSource = null;

            }
            else
                popupContainerEdit1.ShowPopup();

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Runs on every close of the popup and reads the selection through the focused node. It
        /// refreshes the popup text and the id list; if the grid is visible, it runs Search, and in
        /// either case it then sets the grid's DataSource to null.
        /// </summary>
        private void PopupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            GetSelectedEmployees(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedEmployeesName, this.selectedDepartmentsName, this.selectedEmployees);

            this.popupContainerEdit1.Text = this.selectedEmployeesName[0].ToString().Trim();

            this.listIdEmployees = this.selectedEmployeesName[2].ToString().Replace(",,", ",");

            if (this.gridControl1.Visible == true)
                Search();

            this.gridControl1.DataSource = null;
        }

        /// <summary>
        /// Sets result to null, unbinds the grid, resets the dates to Misc.MinDate and Misc.MaxDate
        /// and empties the popup text. With a non-empty id list it also re-reads the selection into
        /// listIdEmployees and then repeats the same resets, so the text still ends empty.
        /// Afterwards Search does nothing until result is non-null again.
        /// </summary>
        private void ClearForm()
        {
            this.result = null;

            this.gridControl1.DataSource = null;

            this.dateEditStart.EditValue = Misc.MinDate();

            this.dateEditStop.EditValue = Misc.MaxDate();

            this.popupContainerEdit1.Text = "";

            if (listIdEmployees != "")
            {
                GetSelectedEmployees(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedEmployeesName, this.selectedDepartmentsName, this.selectedEmployees);

                this.popupContainerEdit1.Text = this.selectedEmployeesName[0].ToString().Trim();

                this.listIdEmployees = this.selectedEmployeesName[2].ToString().Replace(",,", ",");

                this.dateEditStart.EditValue = Misc.MinDate();

                this.dateEditStop.EditValue = Misc.MaxDate();

                this.popupContainerEdit1.Text = "";

                this.result = null;

                this.gridControl1.DataSource = null;
            }
            
        }

        private void BttGenerateReport_Click(object sender, EventArgs e)
        {
            // The production shown, as the production report, in the report viewer
            if (this.result == null || this.result.Rows.Count == 0)
            {
                // Reached with a null result, as after ClearForm, or with a table that has no
                // rows; nothing is opened.
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // The viewer opens without blocking, so several can be open at once, each holding its
            // own report from ProductionReport.
            FormReportViewer viewer = new FormReportViewer();
            viewer.Initialize(ProductionReport());
            viewer.Show();
        }

        private void SimpleButtonExit_Click(object sender, EventArgs e)
        {
            // Disposes the control itself, together with its components, rather than hiding it.
            this.Dispose();
        }

        /// <summary>
        /// Hooked to each new designer controller in BtDesignerReport_Click; reads that
        /// controller's active panel and its report when a panel loads.
        /// </summary>
        private void MdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel =
            this.mdiController.ActiveDesignPanel;

            DevExpress.XtraReports.UI.XtraReport report = panel.Report;
        }

        private void SimpleButtonExport_Click(object sender, EventArgs e)
        {
            // Exports the rows the grid shows; with none, ExportToExcel returns without writing a
            // file.
            ExportToExcel();

           
        }

        private void BtDesignerReport_Click(object sender, EventArgs e)
        {
            // The production report in the designer, with the production shown
            XRDesignRibbonForm designForm = new XRDesignRibbonForm();
            // Each click opens a new designer form, and the field keeps only the latest
            // controller. DesignPanelLoaded is hooked before OpenReport, so the load of this
            // report raises it.
            this.mdiController = designForm.DesignMdiController;
            this.mdiController.DesignPanelLoaded += MdiController_DesignPanelLoaded;
            designForm.OpenReport(ProductionReport());
            designForm.Show();
        }

        /// <summary>
        /// Disposes the designer components only when called from Dispose(), then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the grid's rows, in the grid's order, to one sheet and then saves it as
        /// Report.xlsx in main.clReportFolder and opens it. The sheet has a merged title in row 1,
        /// an empty row 2, bold headers in row 3 and one record per row from row 4. Example: two
        /// grid rows fill rows 4 and 5, and the bordered range is A1:M5. The file name is fixed, so
        /// each export overwrites the one before.
        /// </summary>
        private void ExportToExcel()
        {
            // DataRowCount counts the view's data rows after filtering; with none, no workbook is
            // created.
            if (this.gridView1.DataRowCount <= 0)
                return;


            using (var workbook = new XLWorkbook())
            {
                var worksheet = workbook.Worksheets.Add("Sample Sheet");
                var currentRow = 1;

                #region HEADER

                    // Called on the main form before the sheet is built.
                    main.populate_idDescription_TaskManagementHeadersPortuguese();

                    // Columns 1 to 15 of row 1 merge into one cell, which is added to the workbook
                    // range named Titles; the borders further down stop at column 13.
                    worksheet.Range(currentRow, 1, currentRow, 15).Merge().AddToNamed("Titles");

                    // The title goes into the first cell of the merged block.
                    var celula = worksheet.Cell(currentRow, 1);
                    if (celula != null)
                    {
                        string head = "Controlo de Produção - Modo Operatório";

                        celula.Value = head;
                    }

                    currentRow = currentRow + 1;
                #endregion

                #region Tabela

                    // The second increment leaves row 2 empty, so the headers land in row 3.
                    currentRow = currentRow + 1;

                    #region Cabeçalho Tabela
                        // Thirteen bold headers; each data column below writes under the header
                        // with the same column number.
                        worksheet.Cell(currentRow, 1).SetValue("Colaborador").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 2).SetValue("Serviço").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 3).SetValue("Tarefa").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 4).SetValue("Unidade Tarefa").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 5).SetValue("Qtd").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 6).SetValue("Unid Min").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 7).SetValue("# Media").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 8).SetValue("Índice").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 9).SetValue("Duração Horas").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 10).SetValue("Acumulado").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 11).SetValue("Hora Inicio").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 12).SetValue("Hora Fim").Style.Font.Bold = true;
                        worksheet.Cell(currentRow, 13).SetValue("Observações").Style.Font.Bold = true;
                    #endregion

                    #region Conteudo Tabela
                        // Row handles 0 to DataRowCount - 1 follow the view's sorting and
                        // filtering, so the sheet lists rows as the grid shows them.
                        for (int i = 0; i < this.gridView1.DataRowCount; i++)
                        {
                            // Each record moves down one row before its cells are written; the
                            // first record lands in row 4.
                            currentRow = currentRow + 1;                            
                            
                            #region Número de Colaborador
                                // Format "@" keeps the employee number as text, so leading zeros
                                // stay. Unlike the later columns, this value is written without a
                                // null or blank test.
                                worksheet.Cell(currentRow, 1).Style.NumberFormat.Format = "@";
                                worksheet.Cell(currentRow, 1).Value  = this.gridView1.GetRowCellValue(i, "Number").ToString().Trim();
                                worksheet.Cell(currentRow, 1).Style.Font.FontName = main.clReportFontName;
                                worksheet.Cell(currentRow, 1).Style.Font.FontSize = main.clReportFontSize;

                            #endregion

                            #region Nome do serviço

                                // Column 2 gets the task name that main.GetTaskManagement returns
                                // for the id. A blank id leaves the cell untouched, and an id with
                                // no name writes an empty string in the report font.
                                if (this.gridView1.GetRowCellValue(i, "IdTaskManagement").ToString().Trim() != "")
                                {
                                    string nameTaskManagement = main.GetTaskManagement(this.gridView1.GetRowCellValue(i, "IdTaskManagement").ToString().Trim());

                                    if (nameTaskManagement != null)
                                    {
                                        worksheet.Cell(currentRow, 2).Value = nameTaskManagement;
                                        worksheet.Cell(currentRow, 2).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 2).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                    else
                                    {
                                        worksheet.Cell(currentRow, 2).Value = "";
                                        worksheet.Cell(currentRow, 2).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 2).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Nome da Tarefa

                                // Columns 3 to 13 share one rule: a cell is written only when the
                                // value is not null and not blank after Trim. A DBNull value
                                // becomes an empty string through ToString, so it is skipped too.
                                if (this.gridView1.GetRowCellValue(i, "Name") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "Name").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 3).Value = this.gridView1.GetRowCellValue(i, "Name").ToString().Trim();
                                        worksheet.Cell(currentRow, 3).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 3).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Nome da Unidade da Tarefa

                                if (this.gridView1.GetRowCellValue(i, "TaskManagementName") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "TaskManagementName").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 4).Value = this.gridView1.GetRowCellValue(i, "TaskManagementName").ToString().Trim();
                                        worksheet.Cell(currentRow, 4).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 4).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Quantidade

                                if (this.gridView1.GetRowCellValue(i, "Quantity") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "Quantity").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 5).Value = this.gridView1.GetRowCellValue(i, "Quantity").ToString().Trim();
                                        worksheet.Cell(currentRow, 5).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 5).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Unidade Minutos

                                if (this.gridView1.GetRowCellValue(i, "NumberMinutes") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "NumberMinutes").ToString().Trim() != "")
                                    {
                                        // NumberMinutes is the only value stored as a number.
                                        // Double.Parse uses the current culture and throws a
                                        // FormatException for text it cannot read, which leaves
                                        // this method before anything is saved.
                                        worksheet.Cell(currentRow, 6).Value = Double.Parse(this.gridView1.GetRowCellValue(i, "NumberMinutes").ToString().Trim());
                                        worksheet.Cell(currentRow, 6).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 6).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Media

                                if (this.gridView1.GetRowCellValue(i, "Average") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "Average").ToString().Trim() != "")
                                    {
                                        // Average, like Index, PackageHours and Accumulated below,
                                        // is written as trimmed text, not as a number.
                                        worksheet.Cell(currentRow, 7).Value = this.gridView1.GetRowCellValue(i, "Average").ToString().Trim();
                                        worksheet.Cell(currentRow, 7).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 7).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Indice

                                if (this.gridView1.GetRowCellValue(i, "Index") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "Index").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 8).Value = this.gridView1.GetRowCellValue(i, "Index").ToString().Trim();
                                        worksheet.Cell(currentRow, 8).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 8).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region HEURES
                                if (this.gridView1.GetRowCellValue(i, "PackageHours") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "PackageHours").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 9).Value = this.gridView1.GetRowCellValue(i, "PackageHours").ToString().Trim();
                                        worksheet.Cell(currentRow, 9).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 9).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region ACUMULADO

                                if (this.gridView1.GetRowCellValue(i, "Accumulated") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "Accumulated").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 10).Value = this.gridView1.GetRowCellValue(i, "Accumulated").ToString().Trim();
                                        worksheet.Cell(currentRow, 10).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 10).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Data Inicio

                                if (this.gridView1.GetRowCellValue(i, "StartDate") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "StartDate").ToString().Trim() != "")
                                    {
                                        // Dates are written as the text their ToString gives, so
                                        // the format follows the current culture.
                                        worksheet.Cell(currentRow, 11).Value = this.gridView1.GetRowCellValue(i, "StartDate").ToString().Trim();
                                        worksheet.Cell(currentRow, 11).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 11).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Data Fim

                                if (this.gridView1.GetRowCellValue(i, "EndDate") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "EndDate").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 12).Value = this.gridView1.GetRowCellValue(i, "EndDate").ToString().Trim();
                                        worksheet.Cell(currentRow, 12).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 12).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion

                            #region Observações

                                if (this.gridView1.GetRowCellValue(i, "Observations") != null)
                                {
                                    if (this.gridView1.GetRowCellValue(i, "Observations").ToString().Trim() != "")
                                    {
                                        worksheet.Cell(currentRow, 13).Value = this.gridView1.GetRowCellValue(i, "Observations").ToString().Trim();
                                        worksheet.Cell(currentRow, 13).Style.Font.FontName = main.clReportFontName;
                                        worksheet.Cell(currentRow, 13).Style.Font.FontSize = main.clReportFontSize;
                                    }
                                }
                            #endregion
                        }
                        // Runs from A1, including the title and the empty row 2, to column 13 of
                        // the last record; with 10 records that is A1:M13.
                        var dataRange = worksheet.Range(worksheet.Cell(1, 1).Address, worksheet.Cell(currentRow, 13).Address);

                        var theRange = dataRange;

                        // Black outer border for range
                        var borderWeight = XLBorderStyleValues.Thin;
                        var borderColor = XLColor.Black;
                        // Thin black lines go around the range and between all of its cells.
                        theRange.Style.Border.OutsideBorder = borderWeight;
                        theRange.Style.Border.OutsideBorderColor = borderColor;

                        // Black inside borders for range
                        theRange.Style.Border.InsideBorder = borderWeight;
                        theRange.Style.Border.InsideBorderColor = borderColor;
                    #endregion

                #endregion


                #region Exportar/Abrir Ficheiro Excel

                    // Directory.CreateDirectory also creates any missing parent folders.
                    string folderPath = @"" + main.clReportFolder + "";

                    if (System.IO.Directory.Exists(folderPath) == false)
                        System.IO.Directory.CreateDirectory(folderPath);

                    string myFile = @"" + main.clReportFolder + @"\Report.xlsx";

                    // Overwrites any earlier Report.xlsx in the same folder.
                    workbook.SaveAs(myFile);
                    if (File.Exists(@"" + main.clReportFolder + @"\Report.xlsx"))
                    {
                        // Process.Start with the file path opens it in the program the system
                        // associates with .xlsx files.
                        System.Diagnostics.Process.Start(@"" + main.clReportFolder + @"\Report.xlsx");
                    }
                    else
                        return;
                #endregion

            }

        }

        /// <summary>
        /// Designer command handler that takes over Save and Save As and passes every other command
        /// to the next handler; it holds the design panel whose report it saves.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            readonly XRDesignPanel panel;
            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {

                // Save As, or an exact empty string, opens the dialog. For Save, any other value,
                // including null, goes straight to SaveReport.
                if (this.panel.ReportFileName == "" || command == ReportCommand.SaveFileAs)
                {
                    // The dialog has no filter and a blank file name, and RestoreDirectory sets
                    // the working directory back once it closes; cancelling saves nothing.
                    SaveFileDialog Openfiledialog1 = new SaveFileDialog();
                    Openfiledialog1.FilterIndex = 0;
                    Openfiledialog1.FileName = "";
                    Openfiledialog1.Title = "Gravar Design";

                    Openfiledialog1.RestoreDirectory = true;
                    if (Openfiledialog1.ShowDialog() == DialogResult.OK)
                    {
                        string clReportFolder = Openfiledialog1.FileName;

                        // The full path the user picked goes straight to SaveReport.
                        panel.SaveReport(clReportFolder);

                    }
                }
                else
                    panel.SaveReport(this.panel.ReportFileName);
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                // useNextHandler is false only for SaveFile and SaveFileAs, and the return value
                // is its opposite, so only those two commands reach HandleCommand.
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
                return !useNextHandler;
            }
        }

    }
}
