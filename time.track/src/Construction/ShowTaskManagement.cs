/*
 * Lists task-management records in a grid, filtered by a set of cost-center ids and an inactive
 * flag, and offers new, edit, delete, export and close actions. Every search goes through
 * searchTaskManagements, which reads the host FormMain's database and signed-in user and binds the
 * returned DataTable to the grid. The host must be set through setFormMainReference before a
 * search can do anything. Cost-center ids and names sit in two parallel ArrayLists: the tree walk
 * over the popup's nodes appends to them, and checkNodes, run when the popup closes, empties them.
 * Deleting reads the selected ids, asks for confirmation, deletes each id and searches again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using time.track.logic;

namespace time.track.Construction
{
    [ToolboxItem(false)]
    public class ShowTaskManagement : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host form. Every database call, message text and close request goes through it, and
        /// it stays null until setFormMainReference is called.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// The name list and the id list are filled side by side. An index in one refers to the
        /// same cost center in the other.
        /// </summary>
        private readonly System.Collections.ArrayList selectedCostCenterName;
        /// <summary>
        /// Within this class the name list is only filled and cleared. The id list is the one
        /// searchTaskManagements turns into the search filter.
        /// </summary>
        private readonly System.Collections.ArrayList selectedCostCenterId;

        /// <summary>
        /// Holds the result of the last search and is also the grid's data source. Each search
        /// replaces it.
        /// </summary>
        private DataTable allTaskManagements;

        /// <summary>
        /// The designer container. It owns imageCollection1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlSearch;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConsult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControlSearchTaskManagements;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTaskManagements;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnidTaskManagement;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementProfile;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnActive;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUnits;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndexValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMax;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCostCenter;
        private DevExpress.XtraEditors.CheckEdit checkEditInactive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNameDevice;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        public ShowTaskManagement()
        {
            // The lists are created before InitializeComponent, so they exist before any
            // designer-wired handler runs.
            this.selectedCostCenterName = new System.Collections.ArrayList();
            this.selectedCostCenterId = new System.Collections.ArrayList();
            InitializeComponent();
            // Runs after the controls exist. Its body is empty here.
            InitializeLanguageResource();
        }

        /// <summary>
        /// Lists the tasks again (after the task form saved one).
        /// </summary>
        public override void Refresh()
        {
            // Re-queries the data instead of repainting. Control.Refresh is not called, so the
            // base invalidate does not happen here.
            searchTaskManagements();
        }

        public void InitializeLanguageResource()
        {
        }

        public void setFormMainReference(FormMain fm)
        {
            // The Load handler runs a search, and that search returns at once while this is still
            // null. Call this before the control loads, or the grid starts empty.
            this.main = fm;
        }

        private void ShowTaskManagement_Load(object sender, EventArgs e)
        {
            // The list is filled on load by running the same path as a click on the search button.
            simpleButtonConsult.PerformClick();
        }

        private void OnGridChanged(object sender, EventArgs e)
        {
            var clickControl = (Control)sender;

            // This only reacts when the sender is the task grid view, which it recognises by
            // control name.
            if (clickControl.Name.Equals(gridViewTaskManagements.Name))
            {
                // Negative handles mark group or special rows, so nothing is changed for them.
                if (gridViewTaskManagements.FocusedRowHandle < 0)
                    return;
                // When one or more rows are selected, the handler leaves everything as it is.
                if (gridViewTaskManagements.SelectedRowsCount == 0)
                {
                    // With no rows selected, the cost-center text shown in the popup edit is
                    // cleared.
                    popupContainerEdit1.Text = String.Empty;
                    return;
                }
            }
        }

        private void OnePerformGridControl()
        {

        }

        public List<string> getSelectedRowID()
        {
            // MultiSelect is on, so this can hold several handles. With nothing selected the list
            // comes back empty.
            var rowHandles = this.gridViewTaskManagements.GetSelectedRows();
            // Returns one id string per selected row, in the order the grid reports them. A null
            // cell makes ToString throw.
            return rowHandles.Select(rowHandle => gridViewTaskManagements.GetRowCellValue(rowHandle, "idTaskManagement").ToString()).ToList();
        }

        public string getSelectedRowName()
        {
            // This reads by position, not by field name, so the result depends on the column order
            // of the table the database returns.
            var row = this.gridViewTaskManagements.GetFocusedRow() as DataRowView;
            // Returns an empty string when no data row has focus.
            if (row == null)
                return string.Empty;
            // Column 2 of the underlying row is read as the name. A DBNull value there makes the
            // cast throw.
            return (string)row.Row.ItemArray[2];
        }

        public int getSelectedRowConstructionNumber()
        {
            // This also reads by position, so it depends on the database table's column order.
            var row = this.gridViewTaskManagements.GetFocusedRow() as DataRowView;
            // Returns 0 when no data row has focus, which cannot be told apart from a real number
            // 0.
            if (row == null)
                return 0;
            // Column 3 is read as the construction number. A DBNull or non-int value makes the
            // unboxing throw.
            return (int)row.Row.ItemArray[3];
        }

        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
            searchTaskManagements();
        }

        /// <summary>
        /// Appends to the two lists without clearing them first, so walking the same tree twice
        /// adds duplicates. For example, a root of type 1 with type-3 children (id 5, "A") and (id
        /// 7, "B") yields names [A, B] and ids [5, 7].
        /// </summary>
        private void conditionLoadTaskManagementAndCostCenter(TreeListNode c)
        {
            if (c == null) return;
            // Only the focused node stays selected. Every other node visited is deselected.
            c.Selected = treeList1.FocusedNode == c;
            // Column 1 holds the node type as a boxed long. Any other boxed type makes the cast
            // throw.
            var ctype = (long)c.GetValue(1);
            // Only type 3 nodes are collected. Their name and id are added at the same moment, so
            // both lists keep matching positions.
            if (ctype == 3)
            {
                // The casts throw if the node's name is not a string or its id is not a boxed
                // long.
                selectedCostCenterName.Add((string)c.GetValue(2));
                selectedCostCenterId.Add((long)c.GetValue(0));
            }
            // Children are walked depth-first after their parent, so collected entries follow tree
            // order.
            foreach (TreeListNode n in c.Nodes)
                conditionLoadTaskManagementAndCostCenter(n);
        }

        /// <summary>
        /// checkNodes also clears both selection lists, so after the popup closes the next search
        /// gets an empty id filter. If the tree has no nodes, LastNode is null, nothing is changed
        /// and the lists keep their contents.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // Closing the popup marks the last root node and its whole subtree Active again.
            checkNodes(this.treeList1.Nodes.LastNode, true);
        }

        /// <summary>
        /// Lists the tasks of the cost centers chosen (all when none is), the inactive ones too
        /// when asked, as the user may see them.
        /// </summary>
        private void searchTaskManagements()
        {
            // Without a host form no query runs, and the grid keeps whatever data source it had.
            if (main == null) return;
            // Each id is wrapped in single quotes and the ids are joined with commas. Ids 5 and 7
            // give '5','7'.
            string listCostCenter = string.Join(",", selectedCostCenterId.Cast<object>().Select(id => "'" + id + "'"));
            // When no user is signed in, an empty string is passed as the user id.
            AutUser user = main.logicLayer.Parameters.UserAutentication;
            allTaskManagements = main.database.getAllTaskManagement(listCostCenter, checkEditInactive.Checked, user != null ? user.IdUser : "");
            gridControlSearchTaskManagements.DataSource = allTaskManagements;
        }

        private void popupContainerControl1_Resize(object sender, EventArgs e)
        {
            // The Name column grows by whatever the popup's width exceeds 358. A width of 400
            // gives i = 42 and a column of 161; a width of 300 gives i = -58 and a column of 61.
            var i = this.popupContainerControl1.Width - 358;
            // This looks the column up by the key "Name", so the tree must have a column
            // registered under that key, or the lookup will not find it.
            this.treeList1.Columns["Name"].Width = 119 + i;
        }

        /// <summary>
        /// Empty; nothing calls it here.
        /// </summary>
        private void refreshNode(TreeListNode c)
        {
        }

        /// <summary>
        /// e is the value written into each node's Active cell. The whole subtree below c receives
        /// the same value.
        /// </summary>
        private void checkNodes(TreeListNode c, bool e)
        {
            if (c == null) return;
            // As in the load walk, selection collapses to the focused node only.
            c.Selected = treeList1.FocusedNode == c;
            c.SetValue("Active", e);
            // Both selection lists are emptied at every visited node, so they are left empty once
            // the walk finishes.
            selectedCostCenterId.Clear();
            selectedCostCenterName.Clear();
            // Each child is given the same Active value as its parent.
            foreach (TreeListNode n in c.Nodes)
                checkNodes(n, e);
        }

        /// <summary>
        /// Empty; nothing calls it here.
        /// </summary>
        private void setNodeChecked(TreeListNode c, bool e)
        {
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Checked nodes get state image 2. Unchecked nodes keep the image index they already
            // had.
            if (e.Node.Checked)
                e.NodeImageIndex = 2;
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys, or Space with no focused node, leave the tree unchanged.
            if (e.KeyCode == Keys.Space && this.treeList1.FocusedNode != null)
            {
                var node = treeList1.FocusedNode;
                // Column 5 holds the Active flag as a bool. Pressing Space flips that flag on the
                // focused node.
                var b = (bool)node.GetValue(5);
                node.SetValue("Active", !b);
            }
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button is handled. Nothing here sets Editable back to true, so the
            // tree stays read-only afterwards.
            if (e.Button == MouseButtons.Right && treeList1.FocusedNode != null)
            {
                // A right-click on a focused node that is also selected makes the tree read-only.
                var s = treeList1.FocusedNode.Selected;
                if (s) treeList1.OptionsBehavior.Editable = false;
            }
        }

        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // The form is shown modally and disposed once it closes. It is given this control so
            // it can reach back to it.
            using (TaskManagementForm profileForm = new TaskManagementForm(this))
            {
                // ShowDialog blocks until the form closes. The grid is not reloaded here.
                profileForm.ShowDialog();
            }
        }

        /// <summary>
        /// No row id is passed. Whatever the form needs about the selection must come through the
        /// control reference it receives.
        /// </summary>
        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            // Editing opens the same form the same way as adding a new record.
            using (TaskManagementForm profileForm = new TaskManagementForm(this))
            {
                profileForm.ShowDialog();
            }
        }

        /// <summary>
        /// Takes the tasks selected away (as the portal's list deletes them), once confirmed.
        /// </summary>
        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            List<string> ids = getSelectedRowID();
            // With no selected rows there is no prompt and nothing is deleted.
            if (ids.Count == 0) return;
            // The prompt text is the host's localized "Delete" message followed by "?". Any answer
            // other than Yes cancels the whole batch.
            if (XtraMessageBox.Show(main.GetLanguageMessage("Delete") + "?", main.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Rows are deleted one call at a time. If a call throws, the earlier deletions stay
            // done and the re-search below does not run.
            foreach (string id in ids)
            {
                main.database.deleteTaskManagement(id, 0);
            }
            // Searching again makes the grid drop the deleted rows.
            searchTaskManagements();
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The grid control is passed by reference to the export helper.
            Export.Xls(ref gridControlSearchTaskManagements);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closing asks the host form to remove this control.
            main.removeXtraUserControl(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is only disposed on an explicit Dispose, not during
            // finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs in both the explicit and the finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The search (cost centers, inactive too) above, the tasks' grid, the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlSearch = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.checkEditInactive = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonConsult = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlSearchTaskManagements = new DevExpress.XtraGrid.GridControl();
            this.gridViewTaskManagements = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumnidTaskManagement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaskManagementProfile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIndexValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCostCenter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNameDevice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            ((ISupportInitialize)this.treeList1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The cost centers to search, in the pop-up of the cost centers' field.
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(358, 260);
            this.popupContainerControl1.Resize += new EventHandler(this.popupContainerControl1_Resize);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new ClosedEventHandler(this.popupContainerEdit1_Closed);

            this.checkEditInactive.Name = "checkEditInactive";
            this.checkEditInactive.Properties.Caption = "Inactive";
            this.simpleButtonConsult.Name = "simpleButtonConsult";
            this.simpleButtonConsult.Text = "Search";
            this.simpleButtonConsult.Click += new EventHandler(this.simpleButtonConsult_Click);
            this.simpleButtonNew.Name = "simpleButtonNew";
            this.simpleButtonNew.Text = "New";
            this.simpleButtonNew.Click += new EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Text = "Edit";
            this.simpleButtonEdit.Click += new EventHandler(this.simpleButtonEdit_Click);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Text = "Delete";
            this.simpleButtonDelete.Click += new EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Text = "Export";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = "Close";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);

            // The tasks: code, name, profile, employees (min, max), cost center, active, device name.
            this.gridColumnidTaskManagement.FieldName = "idTaskManagement";
            this.gridColumnidTaskManagement.Name = "gridColumnidTaskManagement";
            this.gridColumnidTaskManagement.Caption = "idTaskManagement";
            this.gridColumnidTaskManagement.Visible = false;
            this.gridColumnCode.FieldName = "code";
            this.gridColumnCode.Name = "gridColumnCode";
            this.gridColumnCode.Caption = GeneralUtils.GetResourceByName("Code");
            this.gridColumnCode.Visible = true;
            this.gridColumnCode.VisibleIndex = 1;
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 2;
            this.gridColumnTaskManagementProfile.FieldName = "profile";
            this.gridColumnTaskManagementProfile.Name = "gridColumnTaskManagementProfile";
            this.gridColumnTaskManagementProfile.Caption = GeneralUtils.GetResourceByName("Profile");
            this.gridColumnTaskManagementProfile.Visible = true;
            this.gridColumnTaskManagementProfile.VisibleIndex = 3;
            this.gridColumnUnits.FieldName = "idTaskManagementUnits";
            this.gridColumnUnits.Name = "gridColumnUnits";
            this.gridColumnUnits.Caption = "idTaskManagementUnits";
            this.gridColumnUnits.Visible = false;
            this.gridColumnIndex.FieldName = "taskManagementIndexType";
            this.gridColumnIndex.Name = "gridColumnIndex";
            this.gridColumnIndex.Caption = "taskManagementIndexType";
            this.gridColumnIndex.Visible = false;
            this.gridColumnIndexValue.FieldName = "taskManagementIndexValue";
            this.gridColumnIndexValue.Name = "gridColumnIndexValue";
            this.gridColumnIndexValue.Caption = "taskManagementIndexValue";
            this.gridColumnIndexValue.Visible = false;
            this.gridColumnMin.FieldName = "minNumberEmployees";
            this.gridColumnMin.Name = "gridColumnMin";
            this.gridColumnMin.Caption = GeneralUtils.GetResourceByName("MinOfEmployees");
            this.gridColumnMin.Visible = true;
            this.gridColumnMin.VisibleIndex = 7;
            this.gridColumnMax.FieldName = "maxNumberEmployees";
            this.gridColumnMax.Name = "gridColumnMax";
            this.gridColumnMax.Caption = GeneralUtils.GetResourceByName("MaxOfEmployees");
            this.gridColumnMax.Visible = true;
            this.gridColumnMax.VisibleIndex = 8;
            this.gridColumnCostCenter.FieldName = "costCenter";
            this.gridColumnCostCenter.Name = "gridColumnCostCenter";
            this.gridColumnCostCenter.Caption = GeneralUtils.GetResourceByName("CostCenter");
            this.gridColumnCostCenter.Visible = true;
            this.gridColumnCostCenter.VisibleIndex = 9;
            this.gridColumnActive.FieldName = "active";
            this.gridColumnActive.Name = "gridColumnActive";
            this.gridColumnActive.Caption = GeneralUtils.GetResourceByName("Active");
            this.gridColumnActive.Visible = true;
            this.gridColumnActive.VisibleIndex = 10;
            this.gridColumnNameDevice.FieldName = "nameDevice";
            this.gridColumnNameDevice.Name = "gridColumnNameDevice";
            this.gridColumnNameDevice.Caption = GeneralUtils.GetResourceByName("NameDevice");
            this.gridColumnNameDevice.Visible = true;
            this.gridColumnNameDevice.VisibleIndex = 11;
            this.gridViewTaskManagements.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumnidTaskManagement, this.gridColumnCode, this.gridColumnName, this.gridColumnTaskManagementProfile, this.gridColumnUnits, this.gridColumnIndex, this.gridColumnIndexValue, this.gridColumnMin, this.gridColumnMax, this.gridColumnCostCenter, this.gridColumnActive, this.gridColumnNameDevice });
            this.gridControlSearchTaskManagements.MainView = this.gridViewTaskManagements;
            this.gridControlSearchTaskManagements.Name = "gridControlSearchTaskManagements";
            this.gridControlSearchTaskManagements.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemPictureEdit1, this.repositoryItemRadioGroup1, this.repositoryItemImageComboBox1, this.repositoryItemComboBox1, this.repositoryItemTextEdit1 });
            this.gridViewTaskManagements.GridControl = this.gridControlSearchTaskManagements;
            this.gridViewTaskManagements.Name = "gridViewTaskManagements";
            this.gridViewTaskManagements.OptionsBehavior.Editable = false;
            this.gridViewTaskManagements.OptionsSelection.MultiSelect = true;

            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.checkEditInactive, this.simpleButtonConsult, this.gridControlSearchTaskManagements, this.simpleButtonNew, this.simpleButtonEdit, this.simpleButtonDelete, this.simpleButtonExport, this.simpleButtonCancel, this.popupContainerControl1 });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Cost centers";
            this.layoutControlItem6.Control = this.checkEditInactive;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem3.Control = this.simpleButtonConsult;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem5.Control = this.gridControlSearchTaskManagements;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem7.Control = this.simpleButtonNew;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.simpleButtonEdit;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonDelete;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = this.simpleButtonExport;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem1.Control = this.simpleButtonCancel;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem4, this.layoutControlItem6, this.layoutControlItem3, this.layoutControlItem5, this.emptySpaceItem1, this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem10, this.emptySpaceItem2, this.layoutControlItem1 });
            // Kept for the layout's other states: no control goes in it.
            this.layoutControlItem2.Name = "layoutControlItem2";

            this.groupControlSearch.Controls.Add(this.layoutControl1);
            this.groupControlSearch.Dock = DockStyle.Fill;
            this.groupControlSearch.Name = "groupControlSearch";
            this.Controls.Add(this.groupControlSearch);
            this.Name = "ShowTaskManagement";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new EventHandler(this.ShowTaskManagement_Load);
            ((ISupportInitialize)this.treeList1).EndInit();
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Empty; InitializeComponent does the whole layout setup.
        /// </summary>
        private void InitializeLayout()
        {
        }
    }
}
