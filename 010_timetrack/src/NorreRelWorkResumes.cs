using System;
using System.ComponentModel;
using System.Windows.Forms;
using time.track.logic;
using System.Collections;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DataLayer;
using DevExpress.XtraEditors.Mask;

namespace time.track
{
    /// <summary>
    /// Panel that lists ERP work summaries for the departments or employees chosen in a tree over a
    /// date range, with export, refresh and close buttons. It is hidden from the toolbox because
    /// its only constructor needs a FormMain.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class NorreRelWorkResumes : DevExpress.XtraEditors.XtraUserControl
    {
        Integration_NorreRel patternForm;
        ArrayList selectedDepartments;
        ArrayList selectedEmployees;
        DataTable result;
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;

        public NorreRelWorkResumes(FormMain main)
        {
            InitializeComponent();
            // The range defaults to the whole current calendar month.
            this.dateEditStart.DateTime = General.FirstDayOfCurrentMonth();
            this.dateEditStop.DateTime = General.LastDayOfCurrentMonth();
            // The selection lists start empty rather than null.
            this.selectedDepartments = new ArrayList();
            this.selectedEmployees = new ArrayList();

            // No data source is bound in this constructor, so the tree must already hold a root
            // node after InitializeComponent, or Nodes[0] has nothing to index.
            this.treeList1.Nodes[0].SetValue(0, CommonGlobalVariables.GlobalVariable_PatternDepartmentGroup);
            // Set before main.Localize runs, the reverse of the order in Integration_Drarilin. If
            // Localize sets this editor's text, it replaces the department name.
            this.popupContainerEdit1.Text = CommonGlobalVariables.GlobalVariable_PatternDepartmentName;
            main.Localize(this);
            InitializeLanguageResource();
            // Assigned last, so Localize and InitializeLanguageResource run while this.main is
            // still null.
            this.main = main;
        }

        public void SetPatternFormReference(Integration_NorreRel control)
        {
        }

        public void InitializeLanguageResource()
        {
        }

        #region Employee Hierarquical List - TreeList
        private void RefreshFormCount()
        {
        }

        private void SetEmployeeDepartments(TreeListNode c)
        {
        }

        private void CheckChildNodes(TreeListNode node, bool check)
        {
        }

        private void CheckParentNode(TreeListNode node, bool check)
        {
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void SetEmployeeDepartmentRecursive(TreeListNode c)
        {
        }

        private void UpdateSelectionText(string text)
        {
        }

        private void popupContainerControl1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }
        #endregion 

        /// <summary>
        /// Private and lowercase, so it is distinct from Control.Refresh and is not called when the
        /// control is refreshed.
        /// </summary>
        private void refresh()
        {
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
        }

        private Hashtable getHorarioHash() { return null; }
        private Hashtable getEmployeesHash()
        {
            return null;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
        }

        private void CheckStateForNodeChildren(TreeListNode c)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
