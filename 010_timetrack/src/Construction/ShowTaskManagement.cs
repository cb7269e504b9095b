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

namespace time.track.Construction
{
    [ToolboxItem(false)]
    public class ShowTaskManagement : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;

        /// <summary>
        /// The name list and the id list are filled side by side. An index in one refers to the
        /// same cost center in the other.
        /// </summary>
        private readonly System.Collections.ArrayList selectedCostCenterName;
        private readonly System.Collections.ArrayList selectedCostCenterId;

        private DataTable allTaskManagements;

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
            InitializeComponent();
            InitializeLanguageResource();
        }

        public override void Refresh()
        {
        }

        public void InitializeLanguageResource()
        {
        }

        public void setFormMainReference(FormMain fm)
        {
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
            var rowHandles = this.gridViewTaskManagements.GetSelectedRows();
            // Returns one id string per selected row, in the order the grid reports them. A null
            // cell makes ToString throw.
            var value = rowHandles.Select(rowHandle => gridViewTaskManagements.GetRowCellValue(rowHandle, "idTaskManagement").ToString()).ToList();
            return value;
        }

        public string getSelectedRowName()
        {
            var row = this.gridViewTaskManagements.GetFocusedRow() as DataRowView;
            // Returns an empty string when no data row has focus.
            if (row == null)
                return string.Empty;
            // Column 2 of the underlying row is read as the name. A DBNull value there makes the
            // cast throw.
            var name = (string)row.Row.ItemArray[2];
            return name;
        }

        public int getSelectedRowConstructionNumber()
        {
            var row = this.gridViewTaskManagements.GetFocusedRow() as DataRowView;
            // Returns 0 when no data row has focus, which cannot be told apart from a real number
            // 0.
            if (row == null)
                return 0;
            // Column 3 is read as the construction number. A DBNull or non-int value makes the
            // unboxing throw.
            var number = (int)row.Row.ItemArray[3];
            return number;
        }

        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
            searchTaskManagements();
        }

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
                selectedCostCenterName.Add((string)c.GetValue(2));
                selectedCostCenterId.Add((long)c.GetValue(0));
            }
            // Children are walked depth-first after their parent, so collected entries follow tree
            // order.
            foreach (TreeListNode n in c.Nodes)
                conditionLoadTaskManagementAndCostCenter(n);
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // Closing the popup marks the last root node and its whole subtree Active again.
            checkNodes(this.treeList1.Nodes.LastNode, true);
        }

        private void searchTaskManagements()
        {
        }

        private void popupContainerControl1_Resize(object sender, EventArgs e)
        {
            // The Name column takes up whatever the popup's width differs from 358. A width of 400
            // gives i = -42 and a column of 77; a width of 300 gives i = 58 and a column of 177.
            var i = 358 - this.popupContainerControl1.Width;
            // This looks the column up by the key "Name", so the tree must have a column
            // registered under that key, or the lookup will not find it.
            this.treeList1.Columns["Name"].Width = 119 + i;
        }

        private void refreshNode(TreeListNode c)
        {
        }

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
                profileForm.ShowDialog();
            }
        }

        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            // Editing opens the same form the same way as adding a new record.
            using (TaskManagementForm profileForm = new TaskManagementForm(this))
            {
                profileForm.ShowDialog();
            }
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is only disposed on an explicit Dispose, not during
            // finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private void InitializeLayout()
        {
        }
    }
}
