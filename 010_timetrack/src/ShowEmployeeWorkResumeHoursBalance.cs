using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class ShowEmployeeWorkResumeHoursBalance : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until setFormMainReference is called, so anything reading it relies on that call
        /// having happened first.
        /// </summary>
        FormMain main;
        ArrayList selectedEmployees;
        readonly string idEmployee;
        DataTable result;
        readonly ArrayList selectedDepartmentsName;
        readonly ArrayList selectedEmployeesName;
        bool isAction = false;

        DataTable dados;
        DataTable selectedEmployeesDT;
        /// <summary>
        /// DateTime keys compare on the full value, time of day included. A lookup with a time part
        /// misses an entry stored for the same date at midnight.
        /// </summary>
        Dictionary<string, Dictionary<DateTime, int>> empsHoursPack = new Dictionary<string, Dictionary<DateTime, int>>();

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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBalance;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmplName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxTypeHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdHoursPackageRealTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReportTotals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #region Constructor
        
            /// <summary>
            /// The designer controls must exist before the default dates below are written into
            /// them.
            /// </summary>
            public ShowEmployeeWorkResumeHoursBalance()
            {
                InitializeComponent();

                // DateTime.Now carries the current time of day, so the start is not at midnight.
                this.dateEditStart.DateTime = DateTime.Now;
                // Six days on gives a seven-day window counting both ends. For example, a Monday
                // start ends on the following Sunday.
                this.dateEditEnd.DateTime = DateTime.Now.AddDays(6);
            }

        #endregion

        #region Language support

            public void InitializeLanguageResource()
            {
                
            }

        #endregion

        internal void ApplyBalanceDateRange(TreeListNode node, DateTime start, DateTime end)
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
        /// Must be called before any member that uses main, because nothing else in this control
        /// assigns it.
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

        private void PopupContainerEditClosed(object sender, ClosedEventArgs e)
        {
        }

        private void ApplyAdminColumns()
        {
        }

        private void SimpleButtonRefreshClick(object sender, EventArgs e)
        {
        }

        private void LoadSelectedEmployees()
        {
        }
        #endregion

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

        private void GridViewDoubleClick(object sender, EventArgs e)
        {
        }

        private void ResetView()
        {
        }

        private void UncheckNodesOfType(string nodeType)
        {
        }

        private void UpdateSelectionFromCheckState(TreeListNode node)
        {
        }

        private void TreeListSelectionChanged(object sender, EventArgs e)
        {
        }

        private int GetHoursForDate(Dictionary<DateTime, int> dictionary, DateTime date)
        {
            return 0;
        }

        private DataTable BuildReportTable()
        {
            return null;
        }

        private void GenerateReportClick(object sender, EventArgs e)
        {
        }

        private void ApplyAdminLayout()
        {
        }

        private void GenerateReportTotalsClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-evaluates the save button on every cell edit by scanning the whole bound table, so
        /// the cost of each edit grows with the number of rows.
        /// </summary>
        private void GridViewCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The grid must be bound to a DataTable that has a MinWorkHours column. With any other
            // source the as cast yields null and this line throws, and a missing column makes
            // Select throw. Rows whose MinWorkHours is DBNull compare as false and are not
            // counted. For example, values 0, 480 and null give a count of 1.
            int count = (this.gridControl1.DataSource as DataTable).Select("MinWorkHours > 0").Count();

            // Save stays enabled while at least one row has MinWorkHours above zero. Rows holding
            // only zero, negative or null values leave it disabled.
            if (count > 0)
                this.simpleButtonSaveData.Enabled = true;
            else
                this.simpleButtonSaveData.Enabled = false;
        }

        private void SaveDataClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Follows the designer dispose pattern, where components are released only on an explicit
        /// Dispose and never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, even when no designer container exists, so the base control releases
            // its handle.
            base.Dispose(disposing);
        }

        private void ResetState()
        {
        }
    }
}
