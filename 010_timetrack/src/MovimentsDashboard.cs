using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using time.track.logic;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class MovimentsDashboard : DevExpress.XtraEditors.XtraUserControl
    {
       
        FormMain main;
        DataTable dtMoviments;
        private readonly System.Windows.Forms.Timer _timer;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControlMovimentsDashboard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMovimentsDashboard;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdMoviments;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchedule;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDevices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        #region Constructor

        /// <summary>
        /// Builds the designer controls first and then starts the refresh timer, so the first tick
        /// can only reach controls that already exist.
        /// </summary>
        public MovimentsDashboard()
        {
            InitializeComponent();

            //init timer and event
            this._timer = new System.Windows.Forms.Timer
            {
                Enabled = true,
                Interval = 5000
            };
            // Subscribing after Enabled is set still catches the first tick, because ticks are
            // delivered only once the message loop runs, after this constructor returns.
            this._timer.Tick += new System.EventHandler(TimerTick);
        }

        void TimerTick(object sender, EventArgs e)
        {
        }


        #endregion

        #region Language support

        public void InitializeLanguageResource()
        {
           
        }

        #endregion

        #region Set reference in main

        /// <summary>
        /// Must be called before any handler that reads main, because main is null until this call.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #endregion        



        private void RefreshData()
        {

            
           
        }


        #region Button event

        //search
        private void SearchButtonClick(object sender, System.EventArgs e)
        {
            
        }

        private void ExportButtonClick(object sender, System.EventArgs e)
        {
        }

        #endregion

        private void GridViewCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
        }

        private void SpreadScheduleClick(object sender, System.EventArgs e)
        {
            // Requires setFormMainReference to have run first. Spreading the schedule runs only in
            // admin mode, and otherwise the click does nothing and gives no feedback.
            if (main.AdminMode == true)
            {
                ProgramSettings.spreadShcedule(this.main);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Stops the ticks before the designer components are released, so no tick fires
                // against disposed controls.
                this._timer.Enabled = false;
                components.Dispose();
            }
            // Runs in every case, even without a designer container, so the base control releases
            // its window handle.
            base.Dispose(disposing);
        }

        private void InitializeView()
        {
        }
    }
}
