/*
 * Lets the user pick a date range and a department/employee selection, preview the matching
 * PowerGest rows in a grid, and write them to a text file named with a timestamp in a chosen
 * folder. The selection tree sits in a popup. A normal close walks every checked node and builds a
 * "departments;employees;" string, which becomes the popup caption. Both Refresh and Export pass
 * that caption to GetPowerGest as the filter. Export needs a folder from the dialog, and the
 * choose-location button also stores that folder against the company schedule row when one exists.
 * The result field keeps the last fetched table for the grid binding.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    /// <summary>
    /// Screen that previews PowerGest rows for a chosen period and department/employee selection
    /// and exports them to a folder. The grid shows whatever the last refresh or export fetched.
    /// </summary>
    [ToolboxItem(false)]
    public class IntegrationPowerGest : DevExpress.XtraEditors.XtraUserControl
    {
        #region Members

        /// <summary>
        /// Filled by GetCheckedDepartmentsEmployees. RefreshTreeList recreates both lists and every
        /// popup close clears them, so they hold IDs from the latest selection alone.
        /// </summary>
        ArrayList selectedDepartments;
        /// <summary>
        /// Created by RefreshTreeList on Load. The popup close handler calls Clear on this list and
        /// on selectedDepartments before refilling them, so Load must have run before the popup is
        /// first closed.
        /// </summary>
        private ArrayList selectedEmployees;
        /// <summary>
        /// Last fetched table, kept because the grid is bound to it.
        /// </summary>
        DataTable result;

        /// <summary>
        /// A single LogicImportExport, built in the constructor, serves the tree load, both
        /// GetPowerGest queries, the file write and the schedule-location lookup and save.
        /// </summary>
        private readonly LogicImportExport logicImportExport;
        /// <summary>
        /// Used only to show status messages through DisplayMessage.
        /// </summary>
        private readonly FormMain main;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent runs first so the controls exist before InitializeLanguageResource
        /// writes their captions. The tree is not filled until the Load event.
        /// </summary>
        public IntegrationPowerGest(FormMain main)
        {
            InitializeComponent();

            this.main = main;

            // The logic object is read once here. Assigning a different object to
            // Parametro.appLogic.Logic later does not change the one this screen's
            // LogicImportExport was given.
            logicImportExport = new LogicImportExport(Parametro.appLogic.Logic);
            InitializeLanguageResource();
        }

        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;

        /// <summary>
        /// Called by the owning screen after construction. Until then form is null, and the
        /// null-conditional call in Dispose skips ClearControl.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        #endregion

        #region Language

        /// <summary>
        /// Replaces the designer's captions with translated ones. The employee caption set here is
        /// the same text SetTextPopupContainerEdit falls back to, so an untouched selection reads
        /// as all employees.
        /// </summary>
        public void InitializeLanguageResource()
        {
            popupContainerEdit1.Text = Language.Translate("Todos os Funcionários");
            simpleButtonRefresh.Text = Language.Translate("Refresh");
            simpleButtonExport.Text = Language.Translate("Export");
        }

        #endregion

        #region Treelist - Department/Employee

        /// <summary>
        /// Nodes and both selection lists are reset together, so no ID from an earlier tree load
        /// survives into the next selection.
        /// </summary>
        private void RefreshTreeList()
        {
            treeList1.Nodes.Clear();
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();

            // GetTreeList fills treeList1. The ID and TYPE columns declared in the designer are
            // the values GetCheckedDepartmentsEmployees later reads back from each node.
            logicImportExport.GetTreeList(treeList1);
        }

        /// <summary>
        /// Walks up one level per call until it reaches a root, so every ancestor is re-evaluated
        /// after a single change. The root itself returns at once.
        /// </summary>
        private void NodeCheckUncheckAllParents(TreeListNode node)
        {
            if (node.ParentNode == null)
                return;

            var parent = node.ParentNode;

            // Both flags start true and are cleared by any child that breaks them. The node passed
            // in is one of those children, so the loop always runs at least once.
            bool checkParent = true, ulCheckParent = true;

            foreach (TreeListNode t in parent.Nodes)
            {
                if (t.CheckState != CheckState.Checked)
                    checkParent = false;

                if (t.CheckState != CheckState.Unchecked)
                    ulCheckParent = false;
            }

            // A parent is left checked only while every child is checked.
            if (!checkParent)
                parent.CheckState = CheckState.Unchecked;

            // Example: children Checked, Checked, Unchecked leave checkParent false, so the parent
            // is unchecked. Three Checked children leave checkParent true and ulCheckParent false,
            // so the parent is checked.
            if (checkParent && !ulCheckParent)
                parent.CheckState = CheckState.Checked;

            // Recursing from the parent repeats the test one level up, so a grandparent is
            // unchecked as soon as any branch below it is not fully checked.
            NodeCheckUncheckAllParents(parent);
        }

        /// <summary>
        /// Recurses into every level, so a whole department branch follows the state passed in, not
        /// just its direct children.
        /// </summary>
        private void NodeCheckUncheckAllChildren(TreeListNode node, bool isChecked)
        {
            foreach (TreeListNode n in node.Nodes)
            {
                // Checked is set directly and does not touch the ancestors. The key handler runs
                // NodeCheckUncheckAllParents separately for that.
                n.Checked = isChecked;

                if (n.Nodes.Count > 0)
                    NodeCheckUncheckAllChildren(n, isChecked);
            }
        }

        private void IntegrationPowerGest_Load(object sender, EventArgs e)
        {
            // The tree and both selection lists are set up when the control loads, before the user
            // can open the popup that reads them.
            RefreshTreeList();
        }

        /// <summary>
        /// Image 0 marks a collapsed node with children and image 1 an expanded one. Leaves keep
        /// the default and show no state image.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && !e.Node.Expanded)
                e.NodeImageIndex = 0;
            else
                if (e.Node.Nodes.Count > 0 && e.Node.Expanded)
                e.NodeImageIndex = 1;
        }

        /// <summary>
        /// Space toggles the focused node. Ancestors are recomputed first, then all descendants are
        /// forced to the focused node's new state. Both calls assume a node has focus.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // Both calls use the focused node's own Checked value, and the children pass does
                // not change that node, so the ancestors and descendants end up consistent with
                // it.
                NodeCheckUncheckAllParents(treeList1.FocusedNode);
                NodeCheckUncheckAllChildren(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
            }
        }

        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            if (treeList1.FocusedNode == null)
                return;
        }

        /// <summary>
        /// TYPE 1 is a department and any other value is an employee. Only the subtree under the
        /// node passed in is visited.
        /// </summary>
        private void GetCheckedDepartmentsEmployees(TreeListNode node)
        {
            if (node.Checked)
            {
                // Example: a checked department node with ID 3 adds 3 to selectedDepartments. A
                // checked employee node with ID 12 under it adds 12 to selectedEmployees, so both
                // lists can hold entries from the same branch.
                if (node.GetValue("TYPE").ToInt() == 1)
                    selectedDepartments.Add(node.GetValue("ID").ToInt());
                else
                    selectedEmployees.Add(node.GetValue("ID").ToInt());
            }

            if (node.Nodes.Count < 1)
                return;

            // Children are visited whether or not this node is checked, so a checked employee
            // under an unchecked department is still collected.
            foreach (TreeListNode n in node.Nodes)
                GetCheckedDepartmentsEmployees(n);
        }

        /// <summary>
        /// An empty selection, a bare separator, or text with a quote shows the all-employees
        /// caption. Otherwise the first three "Data" values parsed from the string are joined with
        /// ";".
        /// </summary>
        private void SetTextPopupContainerEdit(string value)
        {
            if (value.Contains("'") || value.Equals("") || value.Equals(";") || value.Equals(";;"))
                popupContainerEdit1.Text = Language.Translate("Todos os Funcionários");
            else
                popupContainerEdit1.Text = string.Join(";", utils.Data.DataConvert.ConvertStringToDataTable(value, ';', '|').Rows.Cast<DataRow>().Take(3).Select(x => x["Data"] as string));
        }

        /// <summary>
        /// EditValue is cleared first, so a popup closed by cancel leaves no selection. A normal
        /// close rebuilds it as "departments;employees;" with IDs joined by "|". For example,
        /// departments 3 and 7 with employee 12 give "3|7;12;".
        /// </summary>
        private void popupContainerControl1_CloseUp_1(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            popupContainerEdit1.EditValue = null;
            if (e.CloseMode == PopupCloseMode.Normal)
            {
                this.selectedDepartments.Clear();
                this.selectedEmployees.Clear();
                TreeListNode treeListNode;
                // The focused node is read before the walk. GetCheckedDepartmentsEmployees does
                // not move focus, so this is the node last focused in the popup.
                treeListNode = treeList1.FocusedNode;
                // Each root starts its own recursive walk, so checks in every branch and at every
                // depth are counted.
                foreach (TreeListNode root in treeList1.Nodes)
                    this.GetCheckedDepartmentsEmployees(root);
                // ToArray gives the boxed IDs in the order they were collected, and string.Join
                // writes them with "|". For example, departments 3 and 7 become "3|7".
                string depAux = string.Join("|", this.selectedDepartments.ToArray());
                string empAux = string.Join("|", this.selectedEmployees.ToArray());
                // With no employees checked, or with a root node focused, the employee part is
                // left empty, giving "3|7;;".
                if (empAux.Equals(""))
                    this.popupContainerEdit1.EditValue = depAux + ";;";
                else if (treeListNode != null && treeListNode.ParentNode == null)
                    this.popupContainerEdit1.EditValue = depAux + ";;";
                else
                    this.popupContainerEdit1.EditValue = depAux + ";" + empAux + ";";
                // The caption written here is the filter that GetPowerGest later receives as Text.
                SetTextPopupContainerEdit(popupContainerEdit1.EditValue.ToString());

            }
        }

        /// <summary>
        /// Runs the same query as Refresh but first requires a folder. It binds the grid and writes
        /// the file only when rows came back.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The path comes from the dialog, not the text box. Choosing a location clears it
            // first, so a cancelled choice blocks the export here.
            string path = folderBrowserDialog1.SelectedPath;
            if (string.IsNullOrEmpty(path))
            {
                string message = Language.Translate("Por favor escolha um local onde seja possível exportar, activando a opção definir pasta para exportação.");
                main.DisplayMessage(message, eMessageType.Warning);
                return;
            }

            try
            {
                // The editors' DateTime values go in as they stand, with no widening to whole days
                // or months, and the popup caption is passed as the filter.
                result = logicImportExport.GetPowerGest(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit1.Text);
                // TIMEDIFERENCE is dropped before preview and export, so neither the grid nor the
                // file contains it. Remove throws if the column is absent, and that lands in the
                // catch below.
                result.Columns.Remove("TIMEDIFERENCE");

                // An empty result returns before the grid or the file is touched.
                if (result.Rows.Count == 0)
                {
                    main.DisplayMessage(Language.Translate("Não foram encontrado registos"), eMessageType.Warning);
                    return;
                }

                // The grid is bound before the file is written, so a failure in
                // GenerateFilePowerGest still leaves the new rows shown while the error messages
                // appear.
                gridControl1.DataSource = result;

                // The name carries the local time to the second, as "PowerGest_" followed by the
                // yyyyMMdd_HHmmss format, so each export in a different second gets its own file
                // name in the folder.
                logicImportExport.GenerateFilePowerGest(System.IO.Path.Combine(path, string.Format("PowerGest_{0:yyyyMMdd_HHmmss}.txt", DateTime.Now)), result);

                main.DisplayMessage(Language.Translate("Exportado com sucesso"), eMessageType.Success);
            }
            catch(Exception exception) 
            {
                main.DisplayMessage(Language.Translate("Erro ao exportar!"), eMessageType.Error);
                // The generic error line above gives no detail, so the exception text is shown in
                // a separate box.
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.ExceptionMessage(), "Error: PowerGest - Export");
            }
        }

        #endregion

        /// <summary>
        /// Preview only: same query and column removal as export, with no folder check and no file
        /// written.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // There is no try block here. An exception from GetPowerGest or from removing the
            // column propagates out of the handler, and the grid keeps its previous source.
            result = logicImportExport.GetPowerGest(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit1.Text);
            result.Columns.Remove("TIMEDIFERENCE");
            // An empty table is bound as well, which clears the grid. Export instead returns
            // before binding when no rows come back.
            gridControl1.DataSource = result;
        }

        #region Choose Location

        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            // Path and text are cleared before the dialog opens, so cancelling leaves no export
            // folder.
            textEditFilePath.Text = "";
            folderBrowserDialog1.SelectedPath = "";
            // This local result hides the DataTable field of the same name within this handler
            // only. The field and the grid are untouched.
            var result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (!string.IsNullOrWhiteSpace(folderBrowserDialog1.SelectedPath))
                {
                    // The text box only displays the path. Export reads
                    // folderBrowserDialog1.SelectedPath, which holds the same value after an OK
                    // with a non-blank choice.
                    textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
                    textEditFilePath.SelectAll();
                }
            }
            // The schedule location is saved only when the company id parses as a Guid and a
            // folder was chosen. A non-empty id that is not a Guid does nothing. An empty id shows
            // the warning below.
            var idCompanyStr = logicImportExport.getIdCompanyScheduleLocation();
            if(!string.IsNullOrEmpty(idCompanyStr))
            {
                var isGuidBool = Guid.TryParse(idCompanyStr, out _);
                if (isGuidBool)
                {
                    // The lookup uses the same id string that passed the Guid test. A null row is
                    // the case in which nothing is saved below.
                    var logicGridRow = logicImportExport.getCompanyScheduleLocation(idCompanyStr);
                    string message = "";
                    // A cancelled dialog leaves SelectedPath empty, so no message is shown and
                    // nothing is saved, even when the company id is valid.
                    if (!string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                    {
                        // Without an existing row nothing is saved, and the message asks the user
                        // to fetch the schedule file first.
                        if (logicGridRow != null)
                        {
                            message = "Localização da exportação alterada com sucesso: " + " caminho = " + textEditFilePath.Text;
                            // The id is written onto the row before
                            // SaveDirectoryCommonConfigurationEmployeeScheduleXMLPath, so the
                            // saved row carries the id it was looked up by.
                            logicGridRow.companyScheduleGuid = idCompanyStr;
                            // The chosen folder is written into the row before the row is
                            // persisted.
                            logicGridRow.SET_ONLY_BL_LOGIC_ADDIN(folderBrowserDialog1.SelectedPath, null, null);
                            logicImportExport.SaveDirectoryCommonConfigurationEmployeeScheduleXMLPath(logicGridRow);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                            {
                                message = "Descarregue o ficheiro de escalas na opção obter escalas para: " + " caminho = " + textEditFilePath.Text;
                            }
                        }

                        // Both branches report with the success style, including the message that
                        // asks for the schedule file first.
                        main.DisplayMessage(message, utils.eMessageType.Success);
                    }
                }
            }
            else
            {
                // A null or empty id stops here with a modal box. The folder chosen above still
                // stays in the text box and the dialog, so Export can use it.
                DevExpress.XtraEditors.XtraMessageBox.Show("Company Schedule Guid Nulo!", "Atenção!", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Owns imageCollection1, which is created with this container, so the components.Dispose
        /// call in Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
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
        /// <summary>
        /// Supplies state images 0 and 1, which treeList1_GetStateImage assigns to collapsed and
        /// expanded nodes that have children.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumntype;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnquantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinutes;

        /// <summary>
        /// components are released only when disposing is true. The ClearControl(0) call on the
        /// owning screen runs on every call, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            form?.ClearControl(0);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks Load to the tree load, the popup's Closed event to the selection builder, and the
        /// three buttons to their handlers. It also adds popupContainerControl1 to this control so
        /// popupContainerEdit1 can open it. The grid columns name lower-case fields such as number,
        /// hours and minutes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            dateEditStop = new DevExpress.XtraEditors.DateEdit();
            dateEditStart = new DevExpress.XtraEditors.DateEdit();
            popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            treeList1 = new DevExpress.XtraTreeList.TreeList();
            treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumntype = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonChooseLocation = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            gridColumnquantity = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnHours = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnMinutes = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeList1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();

            // treeList1
            treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList1.Name = "treeList1";
            treeList1.OptionsView.ShowCheckBoxes = true;
            treeList1.StateImageList = imageCollection1;
            treeList1.GetStateImage += treeList1_GetStateImage;
            treeList1.KeyDown += treeList1_KeyDown;
            treeList1.MouseClick += treeList1_MouseClick;

            treeListColumnId.FieldName = "ID";
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "TYPE";
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.Caption = "Nome";
            treeListColumnName.FieldName = "NAME";
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnName.VisibleIndex = 0;
            treeListColumnNumber.Caption = "Número";
            treeListColumnNumber.FieldName = "NUMBER";
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeListColumnNumber.Visible = true;
            treeListColumnNumber.VisibleIndex = 1;

            // popupContainerControl1
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(400, 300);

            // popupContainerEdit1
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.Closed += popupContainerControl1_CloseUp_1;

            // dateEditStart
            dateEditStart.Name = "dateEditStart";
            dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });

            // dateEditStop
            dateEditStop.Name = "dateEditStop";
            dateEditStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });

            // textEditFilePath
            textEditFilePath.Name = "textEditFilePath";

            // buttons
            simpleButtonRefresh.Name = "simpleButtonRefresh";
            simpleButtonRefresh.Text = "Atualizar";
            simpleButtonRefresh.Click += simpleButtonRefresh_Click;
            simpleButtonChooseLocation.Name = "simpleButtonChooseLocation";
            simpleButtonChooseLocation.Text = "Escolher pasta";
            simpleButtonChooseLocation.Click += simpleButtonChooseLocation_Click;
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExport.Text = "Exportar";
            simpleButtonExport.Click += simpleButton1_Click;

            // gridControl1
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemCheckEdit2, repositoryItemCheckEdit3 });
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            // gridView1
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnNumber, gridColumnName, gridColumntype, gridColumnCode, gridColumnDate, gridColumnquantity, gridColumnHours, gridColumnMinutes });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;

            gridColumnNumber.Caption = "Número";
            gridColumnNumber.FieldName = "number";
            gridColumnNumber.Name = "gridColumnNumber";
            gridColumnNumber.Visible = true;
            gridColumnNumber.VisibleIndex = 0;
            gridColumnName.Caption = "Nome";
            gridColumnName.FieldName = "name";
            gridColumnName.Name = "gridColumnName";
            gridColumnName.Visible = true;
            gridColumnName.VisibleIndex = 1;
            gridColumntype.Caption = "Tipo";
            gridColumntype.FieldName = "triggertype";
            gridColumntype.Name = "gridColumntype";
            gridColumntype.Visible = true;
            gridColumntype.VisibleIndex = 2;
            gridColumnCode.Caption = "Código";
            gridColumnCode.FieldName = "code";
            gridColumnCode.Name = "gridColumnCode";
            gridColumnCode.Visible = true;
            gridColumnCode.VisibleIndex = 3;
            gridColumnDate.Caption = "Data";
            gridColumnDate.FieldName = "date";
            gridColumnDate.Name = "gridColumnDate";
            gridColumnDate.Visible = true;
            gridColumnDate.VisibleIndex = 4;
            gridColumnquantity.Caption = "Quantidade";
            gridColumnquantity.FieldName = "quantity";
            gridColumnquantity.Name = "gridColumnquantity";
            gridColumnquantity.Visible = true;
            gridColumnquantity.VisibleIndex = 5;
            gridColumnHours.Caption = "Horas";
            gridColumnHours.FieldName = "hours";
            gridColumnHours.Name = "gridColumnHours";
            gridColumnHours.Visible = true;
            gridColumnHours.VisibleIndex = 6;
            gridColumnMinutes.Caption = "Minutos";
            gridColumnMinutes.FieldName = "minutes";
            gridColumnMinutes.Name = "gridColumnMinutes";
            gridColumnMinutes.Visible = true;
            gridColumnMinutes.VisibleIndex = 7;

            // layoutControl1
            layoutControl1.Controls.Add(dateEditStart);
            layoutControl1.Controls.Add(dateEditStop);
            layoutControl1.Controls.Add(popupContainerEdit1);
            layoutControl1.Controls.Add(simpleButtonRefresh);
            layoutControl1.Controls.Add(textEditFilePath);
            layoutControl1.Controls.Add(simpleButtonChooseLocation);
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Controls.Add(simpleButtonExport);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;

            // layoutControlGroup1
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";

            layoutControlItem5.Control = dateEditStart;
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Text = "Início";
            layoutControlItem6.Control = dateEditStop;
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Text = "Fim";
            layoutControlItem7.Control = popupContainerEdit1;
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Text = "Funcionários";
            layoutControlItem8.Control = simpleButtonRefresh;
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.TextVisible = false;
            layoutControlItem9.Control = textEditFilePath;
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Text = "Pasta";
            layoutControlItem10.Control = simpleButtonChooseLocation;
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.TextVisible = false;
            layoutControlItem2.Control = gridControl1;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.TextVisible = false;
            emptySpaceItem1.Name = "emptySpaceItem1";
            layoutControlItem1.Control = simpleButtonExport;
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.TextVisible = false;

            layoutControlGroup1.AddItem(layoutControlItem5);
            layoutControlGroup1.AddItem(layoutControlItem6, layoutControlItem5, InsertType.Right);
            layoutControlGroup1.AddItem(layoutControlItem7, layoutControlItem6, InsertType.Right);
            layoutControlGroup1.AddItem(layoutControlItem8, layoutControlItem7, InsertType.Right);
            layoutControlGroup1.AddItem(layoutControlItem9);
            layoutControlGroup1.AddItem(layoutControlItem10, layoutControlItem9, InsertType.Right);
            layoutControlGroup1.AddItem(layoutControlItem2);
            layoutControlGroup1.AddItem(emptySpaceItem1);
            layoutControlGroup1.AddItem(layoutControlItem1, emptySpaceItem1, InsertType.Right);

            // IntegrationPowerGest
            Controls.Add(popupContainerControl1);
            Controls.Add(layoutControl1);
            Name = "IntegrationPowerGest";
            Size = new System.Drawing.Size(900, 600);
            Load += IntegrationPowerGest_Load;

            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)treeList1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

    }
}
