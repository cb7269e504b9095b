using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.TextEditController;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class ShowEmployeeWorkResumeHours : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned only through setFormMainReference and null until that call, so any member that
        /// reads it depends on that call coming first.
        /// </summary>
        FormMain main;

        ArrayList selectedEmployees;

         DataTable _dtHoursPackage;

        readonly ArrayList selectedDepartmentsName;
        readonly ArrayList selectedEmployeesName;
        bool isAction = false;
        /// <summary>
        /// DateTime keys match on the exact value, time of day included. An entry stored at
        /// midnight is not found by a lookup whose date carries a time part.
        /// </summary>
        Dictionary<string, Dictionary<DateTime, int>> empsHoursPack = new Dictionary<string, Dictionary<DateTime, int>>();
        bool selectAll;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSair;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdHoursPackageResume;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxTypeHours;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTypeHourPackageReal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExcel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLocked;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalHours;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPackageHoursAvailable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApprovals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonJustificationByEmployee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotesByEmployee;

        #region Constructor

        /// <summary>
        /// The designer controls must exist before the date defaults below are assigned to them.
        /// </summary>
        public ShowEmployeeWorkResumeHours()
        {
            InitializeComponent();

            // DateTime.Now keeps the current time of day, so both ends of the range carry the time
            // of construction and not midnight.
            this.dateEditStart.DateTime = DateTime.Now;
            // Six days after the start gives a seven-day window counting both ends. For example, a
            // start on a Monday ends on the following Sunday.
            this.dateEditEnd.DateTime = DateTime.Now.AddDays(6);
            this.selectAll = false;
        }

        #endregion

        #region Language support

        public void InitializeLanguageResource()
        {
            
        }

        #endregion

        internal void ApplyDateRangeToNode(TreeListNode node, DateTime start, DateTime end)
        {
        }

        private void RemoveNodeEmployees(TreeListNode node, TreeListNode parentNode)
        {
        }

        private void UpdateNodeSelection(TreeListNode node)
        {
        }

        #region Set reference in main

        /// <summary>
        /// Stores the main form for later use, and nothing in this control assigns main anywhere
        /// else.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #endregion       

        #region Refresh and load data

        private void UpdateButtonsState()
        {
        }

        private void LoadSelectedEmployees()
        {
        }

        /// <summary>
        /// Overrides Control.Refresh, so a call made through a plain Control reference also runs
        /// this version.
        /// </summary>
        public override void Refresh()
        {
        }

        #endregion

        #region Events

        private void PopupContainerEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }

        private void ApplyAdminColumns()
        {
        }

        private void SimpleButtonRefreshClick(object sender, EventArgs e)
        {
        }

        private void SelectAllNodes()
        {
        }
        private void CheckNodeRecursive(TreeListNode node)
        {
        }

        private void SetEmployeeSelected(TreeListNode node, bool selected)
        {
        }

        private void RemoveEmployeeRows(TreeListNode node, bool selected)
        {
        }

        private void TreeListGetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void TreeListKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TreeListMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void SyncNodeCheckState(TreeListNode node)
        {
        }

        private void UncheckNodesOfType(string nodeType)
        {
        }

        private void UpdateSelectionFromCheckState(TreeListNode node)
        {
        }

        private void DateEditValueChanged(object sender, EventArgs e)
        {
        }

        private void ResetView()
        {
        }

        private void TreeListSelectionChanged(object sender, EventArgs e)
        {
        }

        private void GridViewDoubleClick(object sender, EventArgs e)
        {
        }

        private void SaveDataClick(object sender, EventArgs e)
        {
        }

        private void ExcelClick(object sender, EventArgs e)
        {
        }

        private void RecalcClick(object sender, EventArgs e)
        {
        }

        private void SelectAllClick(object sender, EventArgs e)
        {
        }

        private void PackageHoursAvailableClick(object sender, EventArgs e)
        {
        }

        private void ApprovalsClick(object sender, EventArgs e)
        {
        }

       

        #endregion

        #region Super functions

        /// <summary>
        /// Follows the designer dispose pattern, where managed components are released only on an
        /// explicit Dispose and never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not a designer container exists, so the base control still frees its
            // window handle.
            base.Dispose(disposing);
        }

        private void ResetState()
        {
        }
        #endregion
    }
}
