using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using time.track.framework;
using time.track.logic;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace time.track
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class ShowEmployeeWorkResumeHoursBalanceToApprove : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main = null;
        private System.DateTime start;
        private System.DateTime stop;
        private System.Data.DataTable _dtHoursPackage;
        private readonly System.Collections.ArrayList selectedDepartments;
        private readonly System.Collections.ArrayList selectedEmployees;
        

        //verifica se esta em acção
        private Boolean isAction = false;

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
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraEditors.SimpleButton buttonApprove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalHours;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalManual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalManualHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotes;

        /// <summary>
        /// Inicializa o Idioma (carrega o resource)
        /// </summary>
        public void InitializeLanguageResource()
        {

            //groupControl1 & layoutControlGroup1
            this.groupControl1.Text = Program.ProgramSystemClass.sysMessage.showEmployeeWorkResumeHoursBalanceToApproveMainGroupControl;
            this.layoutControlGroup1.Text = Program.ProgramSystemClass.sysMessage.showEmployeeWorkResumeHoursBalanceToApproveMainGroupControl;

            //layoutControlItem1
            this.layoutControlItem1.Text = Program.ProgramSystemClass.sysMessage.formAbsencesApproveToOpen;

            //layoutControlItem2
            this.layoutControlItem2.Text = Program.ProgramSystemClass.sysMessage.formAbsencesApproveDateStart;

            //layoutControlItem4
            this.layoutControlItem4.Text = Program.ProgramSystemClass.sysMessage.formAbsencesApproveDateStop;

            //layoutControlItem5
            this.layoutControlItem5.Text = Program.ProgramSystemClass.sysMessage.formAbsencesApproveEmployees;

            //simpleButtonSearch
            this.simpleButtonSearch.Text = Program.ProgramSystemClass.sysMessage.buttonSearch;
            this.layoutControlItem6.Text = Program.ProgramSystemClass.sysMessage.buttonSearch;
            
            //simpleButtonExit
            this.simpleButtonExit.Text = Program.ProgramSystemClass.sysMessage.buttonClose;
            this.layoutControlItem3.Text = Program.ProgramSystemClass.sysMessage.buttonClose;
            
            //simpleButtonDelete
            this.simpleButtonDelete.Text = Program.ProgramSystemClass.sysMessage.buttonDelete;
            this.layoutControlItem7.Text = Program.ProgramSystemClass.sysMessage.buttonDelete;
            
            //buttonApprove
            this.buttonApprove.Text = Program.ProgramSystemClass.sysMessage.buttonApprove;
            this.layoutControlItem6.Text = Program.ProgramSystemClass.sysMessage.buttonApprove;

            this.layoutControlItem1.Text = Program.ProgramSystemClass.sysMessage.employeeWorkResumeHoursBalanceFormApproveToOpen;

            //grid
            this.gridColumnDate.Caption = Program.ProgramSystemClass.sysMessage.employeeWorkResumeHoursBalanceFormApproveGridColumnDate;
            this.gridColumnEmpId.Caption = Program.ProgramSystemClass.sysMessage.absencesEmpId;
            this.gridColumnEmpNumber.Caption = Program.ProgramSystemClass.sysMessage.absencesEmpNumber;
            this.gridColumnEmpName.Caption = Program.ProgramSystemClass.sysMessage.absencesEmpName;
            this.gridColumnTotal.Caption = Program.ProgramSystemClass.sysMessage.employeeWorkResumeHoursBalanceFormApproveGridColumnPackageHours;
            this.gridColumnTotalHours.Caption = Program.ProgramSystemClass.sysMessage.confirmEmployeeAutomaticWrokTimeFormGridColumnTotalHours;
            this.gridColumnTotalManual.Caption = Program.ProgramSystemClass.sysMessage.employeeWorkResumeHoursBalanceFormApproveGridColumnVoucherHours;
            this.gridColumnTotalManualHours.Caption = Program.ProgramSystemClass.sysMessage.confirmEmployeeAutomaticWrokTimeFormGridColumnTotalManualHours;
            this.gridColumnNotes.Caption = Program.ProgramSystemClass.sysMessage.employeeWorkResumeHoursBalanceFormApproveGridColumnHoursBalanceNotes;
         

        }

        /// <summary>
        /// setFormMainReference
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// PrintGrid
        /// </summary>
        public void PrintGrid()
        {
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public override void Refresh()
        {
            this.loadSettings();

            // load language
            this.InitializeLanguageResource();

            // base.Refresh (carrega os elementos geridos pelo gestor de idioma)
            base.Refresh();
        }
    }
}
