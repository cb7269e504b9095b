using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.ComponentModel;
using time.track.logic;
using time.track.utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using time.track.framework;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class DeviceLogsSynchronize : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Layout used when a clocking record is marshalled to or from unmanaged memory. Every
        /// field except time is marshalled as a four-byte integer, so field order and types must
        /// stay in step with the native side.
        /// </summary>
        public struct CLOCKINGRECORD
        {
            [MarshalAs(UnmanagedType.I4)]
            public string id;
            [MarshalAs(UnmanagedType.I4)]
            public int personID;
            [MarshalAs(UnmanagedType.I4)]
            public int stat;
            [MarshalAs(UnmanagedType.I4)]
            public int backupCode;
            [MarshalAs(UnmanagedType.I4)]
            public int workType;
            /// <summary>
            /// Marshalled inline as exactly 20 bytes. The managed array must hold 20 elements when
            /// the struct is marshalled to native memory, or marshalling fails.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] time;
        }

        private FormMain main;
        private DeviceConnections.DeviceConnection selectedDev;
        private DataTable newMovs;
        /// <summary>
        /// Created once in the constructor, and readonly, so every file read and write on this
        /// screen goes through the same instance.
        /// </summary>
        private readonly FileREWR file;
        /// <summary>
        /// Non-generic list, so items come back as object and need a cast where they are used.
        /// </summary>
        private ArrayList confiFile;
        /// <summary>
        /// These delegate fields update the progress bar and its text and visibility. The
        /// background workers need them because worker threads must not touch the controls
        /// directly.
        /// </summary>
        private MaxValueBarSetter _maxValueBar;
        private StepBarSetter _stepBar;
        private SetValueBarSetter _setValueBar;
        private ProgressTextSetter _setProgressText;
        private ProgressVisibleSetter _setProgressVisible;
        /// <summary>
        /// Two separate workers let the evaluate run and the save run each have their own DoWork
        /// and RunWorkerCompleted handlers.
        /// </summary>
        private BackgroundWorker _workerEvaluateMovements;
        private BackgroundWorker _workerSaveMovements;
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControlImportedMovs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewImportedMovs;
        private DevExpress.XtraGrid.GridControl gridControlNewMovs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNewMovs;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSynchronize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditDevices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.TextEdit textEditFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoadFromFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDevice;
        private GridColumn gridColumnEmployeeNumber;
        private GridColumn gridColumnAuthType;
        private GridColumn gridColumnMovtype;
        private GridColumn gridColumnDate;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumnTime;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn gridColumnDwEnrollNumber;
        private GridColumn gridColumnNameEmployee;
        private GridColumn gridColumnDwVerifyMode;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private GridColumn gridColumnDwInOUTMode;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private GridColumn gridColumnDwDate;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private RepositoryItemImageComboBox repositoryItemImageComboBox4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditDeviceSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEditFilterPeriod;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.CheckEdit checkEditOnlyNotImported;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEditForceImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private GridColumn gridColumnImported;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateTask;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        public DeviceLogsSynchronize()
        {
            // Must run first, because the statements below use controls that InitializeComponent
            // creates. Setting comboBoxEdit1.SelectedIndex before this would throw.
            InitializeComponent();
            // Labels are applied right after the controls exist and before the defaults below are
            // set.
            InitializeLanguageResource();

            ApplyFonts();

            SetupTimeColumn();

            file = new FileREWR();

            // Index 0 assumes the designer has added at least one item. An empty list makes this
            // throw.
            comboBoxEdit1.SelectedIndex = 0;

            // By default the screen starts filtered to movements that have not been imported yet.
            checkEditOnlyNotImported.Checked = true;

            // The default period runs from one month ago up to now. DateTime.Now is read twice, so
            // the two values can differ by a few ticks. AddMonths clamps the day, so on the 31st
            // the start date becomes the last day of a shorter month.
            dateEditEnd.DateTime = DateTime.Now;
            dateEditStart.DateTime = DateTime.Now.AddMonths(-1);

            // Runs last, so the device list is loaded only after the other controls and defaults
            // are ready.
            LoadDevices();
        }

        private void LoadPeriodSettings()
        {
        }

        public void InitializeLanguageResource()
        {
        }

        private void ApplyFonts()
        {
        }

        private void SetupTimeColumn()
        {
        }

        public override void Refresh()
        {
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        private DataRow[] FindRows(int code) => null;

        private void LoadDevices()
        {
        }

        private void GridViewNewMovs_Changed(object sender, EventArgs e)
        {
        }

        private void GridViewImportedMovs_Changed(object sender, EventArgs e)
        {
        }

        private string GetSelectedFile() => null;

        private void EvaluateButton_Click(object sender, EventArgs e)
        {
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
        }

        private void DeviceImportButton_Click(object sender, EventArgs e)
        {
        }

        private void DisableDeviceButton_Click(object sender, EventArgs e)
        {
        }

        private void SetControlsEnabled(bool enabled)
        {
        }

        private void WorkerEvaluateMovements_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void WorkerEvaluateMovements_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
        }

        private void WorkerSaveMovements_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void WorkerSaveMovements_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void LoadFromDeviceOption_Click(object sender, EventArgs e)
        {
        }

        private void TextEditFile_EditValueChanged(object sender, EventArgs e)
        {
        }

        private DataTable ReadFileTable() => null;

        private void AddMovement(string employeeNumber, int code, DateTime dateTime, int verifyMode, int inOutMode, bool imported, string employeeName, int source, string importCode, string importStatus)
        {
        }

        private void SynchronizeButton_Click(object sender, EventArgs e)
        {
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
        }

        private void LoadFileOption_Click(object sender, EventArgs e)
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
