/*
 * Shows today's movements for the signed-in user in a grid that reloads every five seconds and
 * when the refresh button is pressed. Nothing loads until setFormMainReference hands over the main
 * form: it sets the captions, fills the device checklist and runs the first RefreshData, and until
 * then the timer tick skips its work. RefreshData queries the movements of each checked device, or
 * runs one query without a device filter when none is checked or every device query returns null,
 * then sorts them newest first and rebinds the grid. The schedule column has no field in the
 * table, so GridViewCustomUnboundColumnData looks up each row's employee and day and caches the
 * result until the next refresh.
 */
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using time.track.logic;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class MovimentsDashboard : DevExpress.XtraEditors.XtraUserControl
    {
       
        /// <summary>
        /// The host form, which gives access to the database, the logged-in user and control
        /// removal. TimerTick checks it for null, but the button handlers read it directly and so
        /// depend on setFormMainReference having run.
        /// </summary>
        FormMain main;
        /// <summary>
        /// The table bound to the grid, and the row source that GridViewCustomUnboundColumnData
        /// indexes by list-source position. It is replaced only when a query yields a table, so a
        /// refresh whose queries all return null rebinds the previous list.
        /// </summary>
        DataTable dtMoviments;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so TimerTick may touch the grid
        /// directly. Dispose stops and releases it.
        /// </summary>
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
        /// <summary>
        /// The schedule name of each employee and day shown, read once per refresh.
        /// </summary>
        private readonly Dictionary<string, string> schedules = new Dictionary<string, string>();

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

        /// <summary>
        /// Every 5 s the list shows the newest movements (once the screen knows the main form).
        /// </summary>
        void TimerTick(object sender, EventArgs e)
        {
            // Before setFormMainReference, main is null and RefreshData would fail on its first
            // line. The Visible check keeps a hidden dashboard from querying the database every
            // five seconds.
            if (main != null && Visible)
            {
                RefreshData();
            }
        }


        #endregion

        #region Language support

        /// <summary>
        /// This method is public, so the captions can be applied again later. setFormMainReference
        /// calls it once, before the first load.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = time.track.logic.Resources.Localization.Resx.Dashboard;
            gridColumnNumber.Caption = time.track.logic.Resources.Localization.Resx.Number;
            gridColumnName.Caption = time.track.logic.Resources.Localization.Resx.Name;
            gridColumn.Caption = time.track.logic.Resources.Localization.Resx.Date;
            gridColumnType.Caption = time.track.logic.Resources.Localization.Resx.Type;
            gridColumnSchedule.Caption = time.track.logic.Resources.Localization.Resx.Schedule;
            layoutControlItem3.Text = time.track.logic.Resources.Localization.Resx.Devices;
            simpleButtonRefresh.Text = time.track.logic.Resources.Localization.Resx.Refresh;
            simpleButtonImport.Text = time.track.logic.Resources.Localization.Resx.Import;
            simpleButtonExit.Text = time.track.logic.Resources.Localization.Resx.Close;
        }

        #endregion

        #region Set reference in main

        /// <summary>
        /// Must be called before any handler that reads main, because main is null until this call.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            InitializeLanguageResource();
            // The device list has to be filled before RefreshData reads its edit value. With
            // nothing checked yet, the first load takes the path without a device filter.
            InitializeView();
            RefreshData();
        }

        #endregion        



        /// <summary>
        /// The newest movements of today the user may see (as the portal's dashboard list), of the
        /// terminals checked or of all when none is.
        /// </summary>
        private void RefreshData()
        {
            string idUser = main.logicLayer.Parameters.UserAutentication.IdUser;
            DateTime start = DateTime.Today;
            // This is the last second of today. A call at any hour covers midnight through
            // 23:59:59 of the current day, so movements from earlier days never appear.
            DateTime end = DateTime.Today.AddDays(1).AddSeconds(-1);
            // With idDevices as the ValueMember, the edit value holds the checked ids joined by
            // the separator character. A null value becomes an empty string, and the loop below
            // then runs zero times.
            string checkedDevices = checkedComboBoxEditDevices.EditValue == null ? "" : checkedComboBoxEditDevices.EditValue.ToString();
            DataTable movements = null;
            // Empty pieces are dropped and each id is trimmed, so a value such as "3, 7" yields
            // the ids "3" and "7".
            foreach (string idDevice in checkedDevices.Split(new[] { checkedComboBoxEditDevices.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataTable one = main.database.GetLastMoviments(100, idUser, start, end, idDevice.Trim());
                // The first non-null table becomes the accumulator and later tables are merged
                // into it. A null result for one device is skipped.
                if (movements == null) movements = one;
                else if (one != null) movements.Merge(one);
            }
            // The unfiltered query runs only when no device query returned a table at all. A
            // device query that returns an empty table stops this fallback, and the list stays
            // empty.
            if (movements == null)
            {
                movements = main.database.GetLastMoviments(100, idUser, start, end);
            }
            if (movements != null)
            {
                // Merging appends the tables device by device, so the date order is restored here
                // across all of them. ToTable copies the rows in view order, which keeps the
                // grid's list-source index in line with dtMoviments.Rows, as the schedule handler
                // requires.
                movements.DefaultView.Sort = "date DESC";
                dtMoviments = movements.DefaultView.ToTable();
            }
            // The cache is cleared on every refresh, so a schedule changed in the database shows
            // on the next reload instead of the old cached name.
            schedules.Clear();
            gridControlMovimentsDashboard.DataSource = dtMoviments;
        }


        #region Button event

        //search
        private void SearchButtonClick(object sender, System.EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Exports the grid as it is displayed, sorting included, to an xlsx file. The default file
        /// name is the localized dashboard caption, and cancelling the dialog writes nothing.
        /// </summary>
        private void ExportButtonClick(object sender, System.EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = time.track.logic.Resources.Localization.Resx.Dashboard + ".xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControlMovimentsDashboard.ExportToXlsx(dialog.FileName);
                }
            }
        }

        private void ExitButtonClick(object sender, System.EventArgs e)
        {
            // Hands the removal of this control to the main form.
            main.removeXtraUserControl(this);
        }

        #endregion

        /// <summary>
        /// The schedule column: the name of the employee's schedule on the movement's day.
        /// </summary>
        private void GridViewCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Only reads of the schedule column are answered, and writes and other columns return
            // here. The bounds check covers an index that belongs to a table RefreshData has since
            // replaced.
            if (!e.IsGetData || e.Column != gridColumnSchedule || dtMoviments == null || e.ListSourceRowIndex < 0 || e.ListSourceRowIndex >= dtMoviments.Rows.Count)
            {
                return;
            }
            DataRow row = dtMoviments.Rows[e.ListSourceRowIndex];
            string idEmployee = row["idEmployees"].ToString();
            DateTime day = Convert.ToDateTime(row["date"]).Date;
            // The date part always has eight characters. For example, employee "1" and employee
            // "12" can never produce the same key for different days.
            string key = idEmployee + day.ToString("yyyyMMdd");
            string name;
            if (!schedules.TryGetValue(key, out name))
            {
                // One query runs per employee and day per refresh. The grid asks for the value
                // again on each repaint or sort, and those requests are answered from the cache. A
                // day without a schedule caches an empty name, so it is not queried again either.
                DataTable schedule = main.database.GetEmployeeScheduleFromDate(idEmployee, day);
                name = schedule != null && schedule.Rows.Count > 0 ? schedule.Rows[0]["name"].ToString() : "";
                schedules[key] = name;
            }
            e.Value = name;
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
            if (disposing)
            {
                // Stops the ticks before the designer components are released, so no tick fires
                // against disposed controls.
                this._timer.Enabled = false;
                this._timer.Dispose();
                if (components != null)
                    components.Dispose();
            }
            // Runs in every case, even without a designer container, so the base control releases
            // its window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The terminals the user may see, to filter the movements by.
        /// </summary>
        private void InitializeView()
        {
            // The ids bound here as ValueMember are what RefreshData later splits out of the edit
            // value. The list is loaded once, when the main form is set.
            checkedComboBoxEditDevices.Properties.DataSource = main.database.getDevicesByUser(main.logicLayer.Parameters.UserAutentication.IdUser);
        }

        /// <summary>
        /// Declaring the schedule column unbound with a string type makes the grid raise
        /// CustomUnboundColumnData for it. The import button is wired to SpreadScheduleClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlMovimentsDashboard = new DevExpress.XtraGrid.GridControl();
            this.gridViewMovimentsDashboard = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnIdMoviments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSchedule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.checkedComboBoxEditDevices = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();

            this.gridColumnIdMoviments.FieldName = "idMoviments";
            this.gridColumnIdMoviments.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Visible = true;
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Visible = true;
            this.gridColumn.FieldName = "date";
            this.gridColumn.Visible = true;
            this.gridColumnType.FieldName = "mtName";
            this.gridColumnType.Visible = true;
            this.gridColumnSchedule.FieldName = "schedule";
            this.gridColumnSchedule.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumnSchedule.Visible = true;
            this.gridControlMovimentsDashboard.Name = "gridControlMovimentsDashboard";
            this.gridControlMovimentsDashboard.MainView = this.gridViewMovimentsDashboard;
            this.gridViewMovimentsDashboard.GridControl = this.gridControlMovimentsDashboard;
            this.gridViewMovimentsDashboard.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumnIdMoviments, this.gridColumnNumber, this.gridColumnName, this.gridColumn, this.gridColumnType, this.gridColumnSchedule });
            this.gridViewMovimentsDashboard.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridViewCustomUnboundColumnData);

            this.checkedComboBoxEditDevices.Name = "checkedComboBoxEditDevices";
            this.checkedComboBoxEditDevices.Properties.ValueMember = "idDevices";
            this.checkedComboBoxEditDevices.Properties.DisplayMember = "name";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.SearchButtonClick);
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.simpleButtonImport.Click += new System.EventHandler(this.SpreadScheduleClick);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Click += new System.EventHandler(this.ExitButtonClick);

            this.layoutControlItem3.Control = this.checkedComboBoxEditDevices;
            this.layoutControlItem5.Control = this.simpleButtonRefresh;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem1.Control = this.simpleButtonImport;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem7.Control = this.simpleButtonExit;
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem2.Control = this.gridControlMovimentsDashboard;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem3, this.layoutControlItem5, this.layoutControlItem1, this.emptySpaceItem2, this.layoutControlItem7, this.layoutControlItem2 });
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Controls.Add(this.checkedComboBoxEditDevices);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonImport);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControl1.Controls.Add(this.gridControlMovimentsDashboard);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "MovimentsDashboard";
            this.Size = new System.Drawing.Size(900, 500);
            this.ResumeLayout(false);
        }
    }
}
