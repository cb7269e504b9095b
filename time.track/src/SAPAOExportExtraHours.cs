/*
 * Shows employees' overtime in a grid and writes it out through the SAP logic. A checkbox tree of
 * departments and employees is filled once in the constructor. When its popup closes,
 * CollectSelection gathers the ticked IDs, and LoadData queries each employee over the two date
 * editors' range, skipping null tables and merging the rest into result. The grid and the Export
 * button both use result, and Export builds it first if needed. A second constructor finds the
 * running main form itself and then asks it to open a named form.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using time.track.framework;
using DevExpress.Utils.Extensions;
using time.track.logic;
using System.Collections;
using log4net.Repository.Hierarchy;
using System.Security.Cryptography;
using System.Data;
using System.Linq;

namespace time.track
{
    /// <summary>
    /// Lists overtime hours for a date range and the employees gathered from the department tree.
    /// Each load replaces the grid's table.
    /// </summary>
    [ToolboxItem(false)]
    public class SAPAOExportExtraHours : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by SetPatternFormReference, and null until it is called.
        /// </summary>
        private Integration_SAP patternForm = null;

        /// <summary>
        /// Department IDs picked in the tree. LoadData builds its queries only from
        /// selectedEmployees.
        /// </summary>
        private ArrayList selectedDepartments = new ArrayList();
        /// <summary>
        /// Employee IDs from the tree, with one query each in LoadData. An employee under two
        /// picked departments is added twice and queried twice.
        /// </summary>
        private ArrayList selectedEmployees = new ArrayList();
        /// <summary>
        /// Null before any load, and still null after a load in which every query returned null.
        /// Export checks for that case.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// The same instance serves both the queries and the file writer.
        /// </summary>
        private readonly time.track.logic.SAP sap;


        //The main form of the program
        private readonly FormMain main;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHoursCode;

        /// <summary>
        /// main must be stored before InitializeLanguageResource, which calls main.Localize.
        /// LoadTree needs the tree that InitializeComponent creates.
        /// </summary>
        public SAPAOExportExtraHours(FormMain main)
        {
            this.main = main;

            InitializeComponent();

            sap = new time.track.logic.SAP(Parametro.appLogic.Logic);
            InitializeLanguageResource();
            // The tree is filled once, here, so later changes in the database are not shown by
            // this instance.
            LoadTree();

            // Both editors start at the current moment, time of day included, so the first query
            // spans from now to now.
            dateEditStart.DateTime = DateTime.Now;

            dateEditStop.DateTime = DateTime.Now;

            // Adds a "HorasExtras" table to the shared DataRelatorios set. A second instance built
            // while that name is present reuses the existing table.
            if (!FormMain.DataRelatorios.Tables.Contains("HorasExtras"))
                FormMain.DataRelatorios.Tables.Add("HorasExtras");

        }

        /// <summary>
        /// Built as the constructor above builds it, for the main form open; then opens the
        /// integration of that name ("SAP" gives the SAP hub).
        /// </summary>
        public SAPAOExportExtraHours(string SAP) : this(Application.OpenForms.OfType<FormMain>().FirstOrDefault())
        {
            // Runs after the chained constructor has finished. FirstOrDefault yields null when no
            // FormMain is open; main.Localize in that constructor then throws before this line is
            // reached.
            main.OpenForm2(SAP);
        }


        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;

        }

        /// <summary>
        /// Call only after InitializeComponent. Translations are keyed by this.Name, which it sets,
        /// and by the controls it creates.
        /// </summary>
        public void InitializeLanguageResource()
        {
            main.Localize(this);
        }




        #region Helpers

        /// <summary>
        /// Adds to the lists without clearing them, so callers clear first. Only checked nodes and
        /// the nodes under a checked department are gathered; with none checked, all.
        /// </summary>
        private void CollectSelection()
        {

            TreeListNodes nNodes = treeList1.Nodes;
            if (nNodes == null)
                return;

            // GetNodeList spans all depths. Example: department D with employees A and B and only
            // B ticked: all is false, D is not gathered, B is and A is not.
            bool all = !treeList1.GetNodeList().Exists(n => n.Checked);
            foreach (TreeListNode current in nNodes)
            {
                // When all is true, every root, and so every node below it, counts as picked.
                CollectNode(current, all);
            }
        }

        /// <summary>
        /// A picked node of type "1" is stored as a department and "2" as an employee. Other types are only walked
        /// through. A Type value that is not a string fails the cast.
        /// </summary>
        private void CollectNode(TreeListNode node, bool picked)
        {
            // Once true, picked stays true for the whole subtree, so unticking an employee beneath
            // a ticked department does not exclude it.
            picked = picked || node.Checked;

            if (picked && (string)node.GetValue(treeListColumnType) == "1")
            {
                // Stores the raw ID cell value, which LoadTree set as a string.
                selectedDepartments.Add(node.GetValue(treeListColumnId));
            }


            if (picked && (string)node.GetValue(treeListColumnType) == "2")
            {
                selectedEmployees.Add(node.GetValue(treeListColumnId));
            }


            // Walks children at every depth, so employees nested under sub-nodes are reached.
            foreach (TreeListNode current in node.Nodes)
            {
                CollectNode(current, picked);
            }

        }

        /// <summary>
        /// Pushes state down to the node and every descendant, parent first.
        /// </summary>
        private void SetChildrenChecked(TreeListNode node, bool state)
        {
            node.Checked = state;
            TreeListNodes treeListNodes = node.Nodes;
            if (treeListNodes == null)
                return;
            foreach (TreeListNode child in treeListNodes)
            {
                this.SetChildrenChecked(child, state);
            }
        }

        /// <summary>
        /// Marks the parent only when all siblings and their direct children already match state, then
        /// repeats upward until a root. Deeper levels are not checked.
        /// </summary>
        private void SetParentChecked(TreeListNode node, bool state)
        {
            TreeListNodes treeListNodes = null;
            if (node.ParentNode != null && node.ParentNode.Nodes != null)
            {
                treeListNodes = node.ParentNode.Nodes;
                // Example: parent P with leaf children A and B. With state true and both ticked,
                // every test passes, P is ticked and the climb goes on from P. An unticked B
                // returns early and P stays as it was.
                foreach (TreeListNode sibling in treeListNodes)
                {
                    if (sibling.Nodes != null)
                    {
                        foreach (object obj in sibling.Nodes)
                        {
                            TreeListNode q = (TreeListNode)obj;
                            if (q.Checked != state)
                                return;
                        }
                    }

                    bool flag = sibling.Checked != state;
                    if (flag)
                        return;
                }
                // Only the parent's own box changes; its children are left as they are.
                node.ParentNode.Checked = state;
                this.SetParentChecked(node.ParentNode, state);
            }
        }

        /// <summary>
        /// A checked employee makes its siblings and itself visible, which requires the employee to
        /// have a parent node.
        /// </summary>
        private void ShowNode(TreeListNode node)
        {

            if ((string)node.GetValue(treeListColumnType) == "1")
            {

                return;
            }

            if ((string)node.GetValue(treeListColumnType) == "2" && node.Checked)
            {

                // Every sibling under the parent is revealed, not just this employee.
                foreach (TreeListNode current in node.ParentNode.Nodes)
                {
                    current.Visible = true;
                }

                node.Visible = true;

            }
        }

        /// <summary>
        /// Whitespace-only or null text hides the tree, other text shows it, and the grid reloads
        /// either way.
        /// </summary>
        private void FilterTree(string text)
        {
            // Null is treated as blank through the coalescing, so Trim is never called on null.
            bool blank = (text ?? string.Empty).Trim() == string.Empty;

            if (blank)
            {
                treeList1.Visible = false;
            }
            else
            {
                // Matches the text against the Name column; the node returned is not kept.
                treeList1.FindNodeByFieldValue("Name", text);
                treeList1.Visible = true;
            }
            // The reload uses the selection from the last popup close, not the filter text.
            LoadData();
        }

        private void LoadData()
        {

            // A fresh list on each call, so entries never carry over between loads.
            ArrayList arrayList = new ArrayList();
            // An empty selection sends an empty id as the single entry in place of employee IDs
            // (the query then gives back no rows).
            bool flag = selectedEmployees.Count == 0;
            if (flag)
            {
                arrayList.Add(string.Empty);
            }
            foreach (var item in this.selectedEmployees)
            {
                // Order follows the selection. Example: selection [7, 9] makes two calls. If the
                // call for 7 returns null, it is skipped and the table for 9 becomes result.
                arrayList.Add(item);
            }

            // The dates keep their time of day when passed. The returned table replaces the old
            // one.
            result = null;
            foreach (var item in arrayList)
            {
                DataTable employeeRows = sap.getExtraHoursAO(item.ToString(), dateEditStart.DateTime, dateEditStop.DateTime);
                // A null table is skipped, so Merge is never given null, and a run where every
                // call returns null leaves result null.
                if (employeeRows == null) continue;
                // The first non-null table becomes result itself and later ones are merged into
                // it. Merge pairs rows by primary key when the tables define one.
                if (result == null) result = employeeRows; else result.Merge(employeeRows);
            }
            
            // Rebinding replaces the table on display; a null result leaves the grid with no data
            // source.
            gridControl1.DataSource = result;
        }


        /// <summary>
        /// Fills the popup tree: each department (type "1") with its employees (type "2") under
        /// it, in the columns ID, Type, Name and Number.
        /// </summary>
        private void LoadTree()
        {
            // One query fetches the departments, then one more per department fetches its
            // employees.
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            if (departments == null) return;
            foreach (DataRow department in departments.Rows)
            {
                // Values follow the column order ID, Type, Name, Number. A null parent makes each
                // department a root node.
                TreeListNode node = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), "1", department["name"].ToString(), "" }, null);
                DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(department["idDepartment"].ToString());
                if (employees == null) continue;
                foreach (DataRow employee in employees.Rows)
                {
                    // Employees hang under their department's node with type "2", the value
                    // CollectNode and ShowNode test.
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "2", employee["name"].ToString(), employee["number"].ToString() }, node);
                }
            }
        }

        /// <summary>
        /// Writes the overtime listed to the file named in the path box; an empty path is refused,
        /// as the other SAP exports do.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Only the empty string is refused, so a path made of spaces reaches the writer. The
            // box holds the whole file path, passed as typed.
            if (textEditFilePath.Text == "")
            {
                XtraMessageBox.Show(main.GetLanguageMessage("NoFilePath"));
                return;
            }
            // Loads with the current selection and dates when nothing has been loaded yet.
            if (result == null) LoadData();
            // Returns without any message when the load produced no table.
            if (result == null) return;
            sap.generateFileExtraHoursAO(textEditFilePath.Text, result);
            // Shown only after the writer returns; an exception from the writer leaves the handler
            // before this.
            XtraMessageBox.Show(main.GetLanguageMessage("SAPExportSuccess"));
        }

        // Events


        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift must be the only modifier. The press is suppressed after checking the focused
            // node, which must exist.
            bool shift = e.Modifiers == Keys.Shift;
            if (shift)
            {
                // shift is true here, so the focused node is only ever ticked, never unticked.
                this.treeList1.FocusedNode.Checked = shift;
            }

            if (shift)
                e.SuppressKeyPress = shift;
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Departments use image 0 of imageCollection1; employees keep the tree's default
            // image.
            if ((string)e.Node.GetValue(treeListColumnType) == "1")
                e.NodeImageIndex = 0;
        }

        /// <summary>
        /// The clear must come before collecting, or IDs from earlier closes would repeat.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            this.selectedDepartments.Clear();
            selectedEmployees.Clear();
            // Shows the tree again after FilterTree may have hidden it.
            treeList1.Visible = true;
            // Reads the tree after the lists are cleared and before LoadData, which depends on
            // selectedEmployees.
            CollectSelection();
            LoadData();
        }

        /// <summary>
        /// This checks the focused node only outside the Regular state and with Shift alone held.
        /// </summary>
        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            bool shift;
            if (this.treeList1.State != TreeListState.Regular)
            {
                // ModifierKeys is read when the button is released, so Shift must still be held
                // then.
                shift = (Control.ModifierKeys == Keys.Shift);
                if (shift)
                {
                    this.treeList1.FocusedNode.Checked = shift;
                }
            }
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Queries again with the stored selection and the current dates; the tree is not read
            // again.
            LoadData();
        }

        private void dateEdit3_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void dateEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Only imageCollection1 belongs to components. Child controls are released by
        /// base.Dispose.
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
        /// Creates the controls and binds the grid columns to idEmployees, number, name, date,
        /// quantity and code. The tables from getExtraHoursAO must carry these names for values to
        /// appear. Tree, popup, refresh and export events are wired here. Captions from
        /// GeneralUtils.GetResourceByName are set before main.Localize runs in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonChooseLocation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumberHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraHoursCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.layoutControl1.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonChooseLocation);
            this.layoutControl1.Controls.Add(this.textEditFilePath);
            this.layoutControl1.Controls.Add(this.popupContainerControl1);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.simpleButtonExport);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // simpleButtonChooseLocation
            // 
            this.simpleButtonChooseLocation.Name = "simpleButtonChooseLocation";
            this.simpleButtonChooseLocation.Text = GeneralUtils.GetResourceByName("ChooseLocation");
            // 
            // textEditFilePath
            // 
            this.textEditFilePath.Name = "textEditFilePath";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
            // 
            // treeListColumnId
            // 
            this.treeListColumnId.FieldName = "ID";
            this.treeListColumnId.Name = "treeListColumnId";
            // 
            // treeListColumnType
            // 
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Name = "treeListColumnType";
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnNumber
            // 
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnNumber.Visible = true;
            this.treeListColumnNumber.VisibleIndex = 1;
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // dateEditStop
            // 
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStop.EditValueChanged += new System.EventHandler(this.dateEdit2_EditValueChanged);
            // 
            // dateEditStart
            // 
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.EditValueChanged += new System.EventHandler(this.dateEdit1_EditValueChanged);
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Text = GeneralUtils.GetResourceByName("Refresh");
            this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = GeneralUtils.GetResourceByName("Close");
            // 
            // simpleButtonExport
            // 
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Text = GeneralUtils.GetResourceByName("Export");
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnId,
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnDate,
            this.gridColumnNumberHours,
            this.gridColumnExtraHoursCode});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // grid columns
            // 
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnId.FieldName = "idEmployees";
            this.gridColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnId.VisibleIndex = 0;
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumnNumber.VisibleIndex = 1;
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnName.VisibleIndex = 2;
            this.gridColumnDate.Name = "gridColumnDate";
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
            this.gridColumnDate.VisibleIndex = 3;
            this.gridColumnNumberHours.Name = "gridColumnNumberHours";
            this.gridColumnNumberHours.FieldName = "quantity";
            this.gridColumnNumberHours.Caption = GeneralUtils.GetResourceByName("Quantity");
            this.gridColumnNumberHours.VisibleIndex = 4;
            this.gridColumnExtraHoursCode.Name = "gridColumnExtraHoursCode";
            this.gridColumnExtraHoursCode.FieldName = "code";
            this.gridColumnExtraHoursCode.Caption = GeneralUtils.GetResourceByName("Code");
            this.gridColumnExtraHoursCode.VisibleIndex = 5;
            // 
            // repository items
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonRefresh;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.dateEditStart;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Control = this.dateEditStop;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem9.Control = this.textEditFilePath;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem10.Control = this.simpleButtonChooseLocation;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            // 
            // SAPAOExportExtraHours
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "SAPAOExportExtraHours";
            this.popupContainerControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
