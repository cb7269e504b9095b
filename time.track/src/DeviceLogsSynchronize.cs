/*
 * Reads clock punches from a terminal or from a delimited text file into an in-memory table,
 * compares them with the punches the database already holds for a device, and saves the new ones
 * as employee movements. Import fills newMovs and then calls EvaluateButton_Click. That starts a
 * background worker which loads the stored punches, shows them in the second grid, and marks or
 * removes the rows already imported. Save runs a second worker that stores each punch, turns it
 * into a movement, flags it imported, and then evaluates again. newMovs, selectedDev and confiFile
 * are shared by all these handlers. confiFile is only filled by setFormMainReference.
 */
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
            /// <summary>
            /// With I4 on every int, the native layout is five 4-byte integers followed by the
            /// 20-byte time buffer. That makes 5 × 4 + 20 = 40 bytes under the default sequential
            /// layout of a struct.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public int id;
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

        /// <summary>
        /// Stays null until setFormMainReference runs. While it is null, FindRows takes the
        /// employees from the global parameters instead.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Set by DeviceImportButton_Click, and disconnected by the cancel button if it is still
        /// connected.
        /// </summary>
        private DeviceConnections.DeviceConnection selectedDev;
        /// <summary>
        /// Built in InitializeComponent and bound to the upper grid. AddMovement and ReadFileTable
        /// add rows by position, so their twelve values must follow the column order defined there.
        /// </summary>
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
        /// <summary>
        /// Assigned in setFormMainReference. Before that it is null, which is why SaveButton_Click
        /// and the save completion check it before calling it.
        /// </summary>
        private ProgressTextSetter _setProgressText;
        private ProgressVisibleSetter _setProgressVisible;
        /// <summary>
        /// Two separate workers let the evaluate run and the save run each have their own DoWork
        /// and RunWorkerCompleted handlers.
        /// </summary>
        private BackgroundWorker _workerEvaluateMovements;
        private BackgroundWorker _workerSaveMovements;
        /// <summary>
        /// Disposed in Dispose together with whatever has been registered in it.
        /// </summary>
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

        /// <summary>
        /// Builds the screen without the main form. The saved period is not read here;
        /// setFormMainReference loads it later.
        /// </summary>
        public DeviceLogsSynchronize()
        {
            // Must run first, because the statements below use controls that InitializeComponent
            // creates. Setting comboBoxEdit1.SelectedIndex before this would throw.
            InitializeComponent();
            // Labels are applied right after the controls exist and before the defaults below are
            // set.
            InitializeLanguageResource();

            // Copies the control's own font to the rows of both grids.
            ApplyFonts();

            // Gives the Date and Time columns their formats, which both grids rely on for display.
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

        /// <summary>
        /// Replaces the default dates only when a stored value parses. A missing or unparsable key
        /// leaves the constructor's one-month period in place.
        /// </summary>
        private void LoadPeriodSettings()
        {
            // The period of the last reading, kept in the screen's settings file.
            confiFile = file.readText();
            DateTime date;
            // DateTime.TryParse uses the current culture. The values it reads are the ones the
            // save completion writes as "yyyy-MM-dd HH:mm:ss".
            if (DateTime.TryParse(file.getParamValue(confiFile, "DeviceLogsStart"), out date))
                dateEditStart.DateTime = date;
            if (DateTime.TryParse(file.getParamValue(confiFile, "DeviceLogsEnd"), out date))
                dateEditEnd.DateTime = date;
        }

        /// <summary>
        /// Also called from Refresh, so a language change is applied again. It resets the Movements
        /// and Imported titles without their counts, which reappear on the next grid change.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Text("DevicesMovements");
            layoutControlGroupDevice.Text = Text("Device");
            layoutControlGroupFile.Text = Text("File");
            layoutControlGroup2.Text = Text("Movements");
            layoutControlGroup3.Text = Text("Imported");
            layoutControlItem4.Text = Text("Device");
            layoutControlItem12.Text = Text("Device");
            layoutControlItem9.Text = Text("File");
            layoutControlItem16.Text = Text("StartDate");
            layoutControlItem17.Text = Text("EndDate");
            checkEditFilterPeriod.Text = Text("Period");
            checkEditOnlyNotImported.Text = Text("OnlyNotImported");
            checkEditForceImport.Text = Text("ForceImport");
            simpleButtonSynchronize.Text = Text("Synchronize");
            simpleButtonImport.Text = Text("Import");
            simpleButtonSave.Text = Text("Save");
            simpleButtonClear.Text = Text("Clear");
            simpleButtonCancel.Text = Text("Cancel");
            // The file-picker button keeps a literal "..." instead of a translated label.
            simpleButtonLoadFromFile.Text = "...";
            simpleButtonCreateTask.Text = Text("CreateTask");
            gridColumnEmployeeNumber.Caption = Text("Number");
            gridColumnNameEmployee.Caption = Text("Name");
            gridColumnDate.Caption = Text("Date");
            gridColumnTime.Caption = Text("Hour");
            gridColumnAuthType.Caption = Text("AuthenticationType");
            gridColumnMovtype.Caption = Text("Type");
            gridColumnImported.Caption = Text("Imported");
            gridColumnDwEnrollNumber.Caption = Text("Number");
            gridColumnDwDate.Caption = Text("Date");
            gridColumnDwVerifyMode.Caption = Text("AuthenticationType");
            gridColumnDwInOUTMode.Caption = Text("Type");
        }

        /// <summary>
        /// The text of a key in the program's language (the key itself when it has none).
        /// </summary>
        private static string Text(string key)
        {
            // GetString returns null when the key is missing. In that case the key itself is
            // shown; for example, a missing "ForceImport" labels the box "ForceImport".
            string text = time.track.logic.Resources.Localization.Resx.ResourceManager.GetString(key);
            return string.IsNullOrEmpty(text) ? key : text;
        }

        private void ApplyFonts()
        {
            // Font here is the control's own Font property, so the grids follow whatever font the
            // control has.
            gridViewNewMovs.Appearance.Row.Font = Font;
            gridViewImportedMovs.Appearance.Row.Font = Font;
        }

        private void SetupTimeColumn()
        {
            // The hour of a punch in its own column, beside its day.
            repositoryItemTimeEdit1.Mask.EditMask = "HH:mm:ss";
            repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = true;
            gridColumnTime.ColumnEdit = repositoryItemTimeEdit1;
            // The Time column holds the full DateTime of the punch, and the format shows only its
            // hour part. The Date column holds the same moment truncated to midnight.
            gridColumnTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumnTime.DisplayFormat.FormatString = "HH:mm:ss";
            gridColumnDate.ColumnEdit = repositoryItemDateEdit1;
            gridColumnDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumnDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            // Shows the imported flag as a check box instead of True/False text.
            gridColumnImported.ColumnEdit = repositoryItemCheckEdit1;
        }

        /// <summary>
        /// Reloads the device list from the database. Devices already selected stay selected,
        /// because LoadDevices only fills a lookup whose EditValue is null.
        /// </summary>
        public override void Refresh()
        {
            InitializeLanguageResource();
            LoadDevices();
            base.Refresh();
        }

        /// <summary>
        /// Must be called once the main form exists. It is the only place that loads the saved
        /// period into confiFile, and the save completion writes the period back through confiFile.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
            // The group caption doubles as the status line. Save shows "…" in it and the
            // completion puts the plain title back.
            _setProgressText = text => groupControl1.Text = text;
            // A visible progress means work is running, so the controls are disabled while it is
            // shown.
            _setProgressVisible = visible => SetControlsEnabled(!visible);
            LoadPeriodSettings();
        }

        /// <summary>
        /// The employees whose terminal number is code.
        /// </summary>
        private DataRow[] FindRows(int code)
        {
            // Prefers the main form's employee table and falls back to the global auxiliary table
            // when main is not set.
            DataTable employees = main != null ? main.getEmployees() : Parametro.appLogic.Logic.Parameters.AllAuxTab.Employees;
            if (employees == null)
                return new DataRow[0];
            // code is an int, so the filter is numeric: code 42 gives "number = 42". When nothing
            // matches, the array is empty, and FindRows callers take element 0 only when the
            // length is above zero.
            return employees.Select("number = " + code);
        }

        private void LoadDevices()
        {
            // The terminals of the database, and their connections (Parameters.LoadDevices, as the
            // service builds them).
            Logic logic = Parametro.appLogic.Logic;
            // Replaces the global device table with a fresh read every time this runs, including
            // on each Refresh.
            logic.Parameters.AllAuxTab.Devices = logic.DbMethods.getAllDevices();
            // Builds the connection objects in AllDevices. DeviceImportButton_Click searches that
            // list by id.
            logic.Parameters.LoadDevices();

            lookUpEditDevices.Properties.DataSource = logic.Parameters.AllAuxTab.Devices;
            lookUpEditDevices.Properties.ValueMember = "idDevices";
            lookUpEditDevices.Properties.DisplayMember = "name";
            // Copy gives the second lookup a table of its own, so the two lookups are not bound to
            // the same table.
            lookUpEditDeviceSource.Properties.DataSource = logic.Parameters.AllAuxTab.Devices.Copy();
            lookUpEditDeviceSource.Properties.ValueMember = "idDevices";
            lookUpEditDeviceSource.Properties.DisplayMember = "name";
            // With no devices, both lookups stay empty. Convert.ToString then yields an empty id,
            // so evaluation and save return at once.
            if (logic.Parameters.AllAuxTab.Devices.Rows.Count > 0)
            {
                // EditValueChanged of both lookups is wired to EvaluateButton_Click, so assigning
                // the first device here also starts an evaluation for it.
                if (lookUpEditDevices.EditValue == null)
                    lookUpEditDevices.EditValue = logic.Parameters.AllAuxTab.Devices.Rows[0]["idDevices"];
                if (lookUpEditDeviceSource.EditValue == null)
                    lookUpEditDeviceSource.EditValue = logic.Parameters.AllAuxTab.Devices.Rows[0]["idDevices"];
            }
        }

        private void GridViewNewMovs_Changed(object sender, EventArgs e)
        {
            // Counts the rows of the table rather than the grid's visible rows. For example,
            // twelve rows give the title "Movements (12)".
            int count = newMovs == null ? 0 : newMovs.Rows.Count;
            layoutControlGroup2.Text = Text("Movements") + " (" + count + ")";
            simpleButtonSave.Enabled = count > 0;
            simpleButtonClear.Enabled = count > 0;
        }

        private void GridViewImportedMovs_Changed(object sender, EventArgs e)
        {
            // The grid has no data source until the first evaluation finishes. Until then the cast
            // gives null and the count shows 0.
            DataTable imported = gridControlImportedMovs.DataSource as DataTable;
            layoutControlGroup3.Text = Text("Imported") + " (" + (imported == null ? 0 : imported.Rows.Count) + ")";
        }

        private string GetSelectedFile()
        {
            // The using block disposes the dialog once the chosen name has been read.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "(*.dat;*.txt;*.csv)|*.dat;*.txt;*.csv|(*.*)|*.*";
                // Cancelling returns null, and the click handler then leaves the current path as
                // it is.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Reads the movements the database holds for the device (in the period when it is
        /// filtered) and marks the ones read that are there already.
        /// </summary>
        private void EvaluateButton_Click(object sender, EventArgs e)
        {
            // Index 0 is the Device item, which reads lookUpEditDevices. The File item reads the
            // device chosen in the file group.
            string idDevice = comboBoxEdit1.SelectedIndex == 0 ? Convert.ToString(lookUpEditDevices.EditValue) : Convert.ToString(lookUpEditDeviceSource.EditValue);
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a second
            // request while one is running is dropped.
            if (string.IsNullOrEmpty(idDevice) || _workerEvaluateMovements.IsBusy)
                return;
            SetControlsEnabled(false);
            // The control values are captured here on the UI thread because the worker must not
            // read controls. DoWork reads them by position: id, period flag, start, end.
            _workerEvaluateMovements.RunWorkerAsync(new object[] { idDevice, checkEditFilterPeriod.Checked, dateEditStart.DateTime, dateEditEnd.DateTime, checkEditOnlyNotImported.Checked });
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clears the rows but keeps the columns, so the grid binding and the later Rows.Add
            // calls still work.
            newMovs.Rows.Clear();
            gridControlNewMovs.RefreshDataSource();
            // Updates the count in the title and disables Save and Clear now that the table is
            // empty.
            GridViewNewMovs_Changed(sender, e);
        }

        /// <summary>
        /// Reads the punches of the selected terminal (in the period when it is filtered) into the
        /// movements to import.
        /// </summary>
        private void DeviceImportButton_Click(object sender, EventArgs e)
        {
            // Reset first, so that if no device matches, the previous device is not read again.
            selectedDev = null;
            if (Parametro.appLogic.Logic.Parameters.AllDevices != null)
            {
                foreach (DeviceConnections.DeviceConnection dev in Parametro.appLogic.Logic.Parameters.AllDevices)
                {
                    // Compares the ids as strings. If several connections shared an id, the last
                    // one would win.
                    if (dev.IdDevice == Convert.ToString(lookUpEditDevices.EditValue))
                        selectedDev = dev;
                }
            }
            if (selectedDev == null)
            {
                XtraMessageBox.Show(Text("Device") + "?", Text("Device"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The terminal is read on the UI thread, so the wait cursor is the only feedback until
            // the read finishes.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (!selectedDev.Connected)
                    selectedDev.ConnectEthernet();
                // Checked again after the connect attempt, because ConnectEthernet reports failure
                // through Connected.
                if (!selectedDev.Connected)
                {
                    XtraMessageBox.Show(selectedDev.Name + ": " + Text("ErrorDeviceConnection"), Text("Device"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning inside the try still runs the finally, which restores the cursor.
                    // It also skips the refresh and the evaluation below.
                    return;
                }
                DataTable deviceMovs = selectedDev.GetGeneralLogData(checkEditFilterPeriod.Checked, dateEditStart.DateTime, dateEditEnd.DateTime);
                foreach (DataRow row in deviceMovs.Rows)
                {
                    int code = Convert.ToInt32(row["dwEnrollNumber"]);
                    // Device rows start unimported, with no name and source 0. The terminal's work
                    // code becomes importCode, and the evaluation fills in the name later.
                    AddMovement(code.ToString(), code, Convert.ToDateTime(row["dwDate"]), Convert.ToInt32(row["dwVerifyMode"]), Convert.ToInt32(row["dwInOUTMode"]), false, "", 0, row["dwWorkCode"].ToString(), "");
                }
                selectedDev.Disconnect();
                // Connected is cleared explicitly after Disconnect, so the next import reconnects.
                selectedDev.Connected = false;
            }
            catch (Exception ex)
            {
                // After logging and showing the error, execution continues to the refresh below.
                // Rows added before the failure stay in the table.
                Shared.Log.Error("DeviceLogsSynchronize: error reading the device " + selectedDev.Name, ex);
                XtraMessageBox.Show(ex.Message, Text("Device"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            gridControlNewMovs.RefreshDataSource();
            GridViewNewMovs_Changed(sender, e);
            // Evaluating right after the read marks, and optionally removes, the punches the
            // database already has.
            EvaluateButton_Click(sender, e);
        }

        /// <summary>
        /// Stops the work in progress and lets the terminal go.
        /// </summary>
        private void DisableDeviceButton_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending. The save loop checks it before each
            // row, and the evaluation's single query runs to the end either way.
            if (_workerEvaluateMovements.IsBusy)
                _workerEvaluateMovements.CancelAsync();
            if (_workerSaveMovements.IsBusy)
                _workerSaveMovements.CancelAsync();
            // The completion handlers still run after a cancel. Rows saved before the cancel stay
            // saved.
            if (selectedDev != null && selectedDev.Connected)
            {
                selectedDev.Disconnect();
                selectedDev.Connected = false;
            }
            SetControlsEnabled(true);
        }

        private void SetControlsEnabled(bool enabled)
        {
            lookUpEditDevices.Enabled = enabled;
            lookUpEditDeviceSource.Enabled = enabled;
            comboBoxEdit1.Enabled = enabled;
            simpleButtonSynchronize.Enabled = enabled;
            simpleButtonImport.Enabled = enabled;
            // Save and Clear also need rows, so re-enabling after a run keeps them off while the
            // table is empty.
            simpleButtonSave.Enabled = enabled && newMovs != null && newMovs.Rows.Count > 0;
            simpleButtonClear.Enabled = enabled && newMovs != null && newMovs.Rows.Count > 0;
            simpleButtonLoadFromFile.Enabled = enabled;
        }

        private void WorkerEvaluateMovements_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            // Runs on a worker thread. An exception thrown by the query arrives in
            // RunWorkerCompleted as e.Error.
            e.Result = Parametro.appLogic.Logic.DbMethods.GetMovimentsFromDevice((string)args[0], false, (bool)args[1], (DateTime)args[2], (DateTime)args[3]);
        }

        private void WorkerEvaluateMovements_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The controls are re-enabled before the error check, so a failed run does not leave
            // the screen locked.
            SetControlsEnabled(true);
            if (e.Error != null)
            {
                Shared.Log.Error("DeviceLogsSynchronize: error evaluating the movements", e.Error);
                // A failed evaluation is only logged. Both grids keep their previous contents.
                return;
            }
            DataTable stored = e.Result as DataTable;
            gridControlImportedMovs.DataSource = stored;
            GridViewImportedMovs_Changed(sender, EventArgs.Empty);

            // A punch read is imported when the database holds it, imported, for the device.
            for (int i = newMovs.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = newMovs.Rows[i];
                // Fills in the number and name of the first employee whose terminal number
                // matches. Rows without a match keep what they had.
                DataRow[] employee = FindRows(Convert.ToInt32(row["dwEnrollNumber"]));
                if (employee.Length > 0)
                {
                    row["EmployeeNumber"] = employee[0]["number"].ToString();
                    row["NameEmployee"] = employee[0]["name"].ToString();
                }
                bool imported = false;
                if (stored != null)
                {
                    foreach (DataRow s in stored.Rows)
                    {
                        // A stored punch matches only on the same enroll number, the exact same
                        // DateTime down to the tick, and an imported column holding true. DBNull
                        // counts as not imported.
                        if (s["dwEnrollNumber"].ToString() == row["dwEnrollNumber"].ToString() && Convert.ToDateTime(s["dwDate"]) == Convert.ToDateTime(row["dwDate"]) && s["imported"] is bool && (bool)s["imported"])
                            imported = true;
                    }
                }
                row["imported"] = imported;
                // Uses the check box's state when the run completes. With it unchecked, imported
                // rows stay and only show the flag.
                if (imported && checkEditOnlyNotImported.Checked)
                    newMovs.Rows.RemoveAt(i);
            }
            gridControlNewMovs.RefreshDataSource();
            GridViewNewMovs_Changed(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Saves the movements read (those not imported yet, or all when forced) as the service
        /// does: kept as the device's punches, then made movements of their employees.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            string idDevice = comboBoxEdit1.SelectedIndex == 0 ? Convert.ToString(lookUpEditDevices.EditValue) : Convert.ToString(lookUpEditDeviceSource.EditValue);
            if (string.IsNullOrEmpty(idDevice) || newMovs.Rows.Count == 0 || _workerSaveMovements.IsBusy)
                return;
            SetControlsEnabled(false);
            if (_setProgressText != null)
                _setProgressText(Text("DevicesMovements") + "...");
            // Copy gives the worker its own snapshot, so changes to the grid's table during the
            // save cannot affect the loop.
            _workerSaveMovements.RunWorkerAsync(new object[] { idDevice, newMovs.Copy(), checkEditForceImport.Checked });
        }

        private void WorkerSaveMovements_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            string idDevice = (string)args[0];
            DataTable movs = (DataTable)args[1];
            bool force = (bool)args[2];
            Logic logic = Parametro.appLogic.Logic;
            // The same call as the evaluation, but with the period flag false, so the existence
            // check below is not limited to the chosen period.
            DataTable stored = logic.DbMethods.GetMovimentsFromDevice(idDevice, false, false, DateTime.Now, DateTime.Now);
            int saved = 0;
            foreach (DataRow row in movs.Rows)
            {
                // On cancel the loop stops and saved holds only the rows processed so far.
                if (_workerSaveMovements.CancellationPending)
                    break;
                // Rows already imported are skipped unless Force is checked. With Force on, every
                // row is passed to NewMoviment again.
                if (Convert.ToBoolean(row["imported"]) && !force)
                    continue;
                DateTime date = Convert.ToDateTime(row["dwDate"]);
                int code = Convert.ToInt32(row["dwEnrollNumber"]);
                bool exists = false;
                if (stored != null)
                {
                    foreach (DataRow s in stored.Rows)
                    {
                        // Unlike the evaluation, this match ignores the imported flag. Any stored
                        // punch with the same number and moment counts as existing.
                        if (s["dwEnrollNumber"].ToString() == code.ToString() && Convert.ToDateTime(s["dwDate"]) == date)
                            exists = true;
                    }
                }
                // The raw punch is stored only when it is absent, so reading the same punches
                // twice does not store them twice.
                if (!exists)
                    logic.DbMethods.AddMovimentsFromDevice(idDevice, code.ToString(), row["dwVerifyMode"].ToString(), row["dwInOUTMode"].ToString(), row["importCode"].ToString(), date, "0", "-1", "0", 0);
                // As the service: the punch is imported only when it became a movement.
                if (logic.Core.NewMoviment(idDevice, Convert.ToInt32(row["dwVerifyMode"]), date, code, Convert.ToInt32(row["dwInOUTMode"]), true, row["importCode"].ToString(), force, -1, "", ""))
                {
                    logic.DbMethods.SetMovimentsFromDeviceImported(idDevice, code.ToString(), date, "Movimento importado com sucesso");
                    saved++;
                }
            }
            // The count reaches RunWorkerCompleted as e.Result, where it decides whether the sound
            // plays.
            e.Result = saved;
        }

        private void WorkerSaveMovements_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetControlsEnabled(true);
            if (_setProgressText != null)
                _setProgressText(Text("DevicesMovements"));
            if (e.Error != null)
            {
                Shared.Log.Error("DeviceLogsSynchronize: error saving the movements", e.Error);
                XtraMessageBox.Show(e.Error.Message, Text("DevicesMovements"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an error there is no re-evaluation, and the period is not written.
                return;
            }
            // The movements received are told with the movement sound when the parameters ask it.
            if (e.Result is int && (int)e.Result > 0 && Parametro.appLogic.Logic.Parameters.ParametersDto.PlaySounds)
                new time.track.Core.SoundManager(time.track.Core.SoundManager.SoundType.MOVIMENT).PlaySound();
            // The period read is kept for the next time.
            if (file.setParamValue(confiFile, "DeviceLogsStart", dateEditStart.DateTime.ToString("yyyy-MM-dd HH:mm:ss")) | file.setParamValue(confiFile, "DeviceLogsEnd", dateEditEnd.DateTime.ToString("yyyy-MM-dd HH:mm:ss")))
                file.writeText(confiFile);
            // Re-evaluates so the rows just imported are flagged or dropped from the table.
            EvaluateButton_Click(sender, EventArgs.Empty);
        }

        private void LoadFromDeviceOption_Click(object sender, EventArgs e)
        {
            layoutControlGroupDevice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlGroupFile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Forces the layout to recalculate after one group is shown and the other hidden.
            layoutControl1.PerformLayout();
        }

        private void TextEditFile_EditValueChanged(object sender, EventArgs e)
        {
            // In device mode Import stays enabled. In file mode it needs an existing file, and
            // File.Exists returns false for an empty or invalid path.
            simpleButtonImport.Enabled = comboBoxEdit1.SelectedIndex == 0 || System.IO.File.Exists(textEditFile.Text);
        }

        /// <summary>
        /// The punches of a terminal's file (one a line: number, date and hour, device, in/out,
        /// verify mode, work code, separated by tabs, as the terminals write them).
        /// </summary>
        private DataTable ReadFileTable()
        {
            // Clone copies the schema without rows, so the result merges cleanly into newMovs.
            DataTable table = newMovs.Clone();
            foreach (string line in System.IO.File.ReadAllLines(textEditFile.Text))
            {
                // StringSplitOptions.None keeps empty fields, so "7;;0" still has the in/out value
                // at position 3. The third field is never read.
                string[] fields = line.Trim().Split(new[] { '\t', ';', ',' }, StringSplitOptions.None);
                int code;
                DateTime date;
                // Lines with fewer than two fields, a non-numeric number, or an unparsable date
                // are skipped, such as a header line.
                if (fields.Length < 2 || !int.TryParse(fields[0].Trim(), out code) || !DateTime.TryParse(fields[1].Trim(), out date))
                    continue;
                // 0 and 1 are the defaults only when the field is absent. int.TryParse writes 0 on
                // failure, so a present but unparsable verify field gives 0, not 1.
                int inOut = 0, verify = 1;
                if (fields.Length > 3) int.TryParse(fields[3].Trim(), out inOut);
                if (fields.Length > 4) int.TryParse(fields[4].Trim(), out verify);
                string workCode = fields.Length > 5 ? fields[5].Trim() : "0";
                // Follows the column order of newMovs. File rows get source 1, where device rows
                // get 0, and start with an empty name and unimported.
                table.Rows.Add(code.ToString(), code, "", verify, inOut, date, date.Date, date, false, 1, workCode, "");
            }
            return table;
        }

        private void AddMovement(string employeeNumber, int code, DateTime dateTime, int verifyMode, int inOutMode, bool imported, string employeeName, int source, string importCode, string importStatus)
        {
            // Positional, so the order must follow the columns in InitializeComponent. Date gets
            // midnight of the punch and Time gets the full moment.
            newMovs.Rows.Add(employeeNumber, code, employeeName, verifyMode, inOutMode, dateTime, dateTime.Date, dateTime, imported, source, importCode, importStatus);
        }

        /// <summary>
        /// Reads the terminal and saves what it holds, at once.
        /// </summary>
        private void SynchronizeButton_Click(object sender, EventArgs e)
        {
            // The import finishes synchronously, so the row count is already final here. Rows left
            // over from earlier reads also count.
            DeviceImportButton_Click(sender, e);
            if (newMovs.Rows.Count > 0)
                SaveButton_Click(sender, e);
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            // Device mode reuses the terminal read. Only file mode continues below.
            if (comboBoxEdit1.SelectedIndex == 0)
            {
                DeviceImportButton_Click(sender, e);
                return;
            }
            if (string.IsNullOrEmpty(textEditFile.Text) || !System.IO.File.Exists(textEditFile.Text))
            {
                XtraMessageBox.Show(Text("File") + "?", Text("File"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // newMovs has no primary key, so Merge appends. Importing the same file twice lists
            // its punches twice until the evaluation or save deals with them.
            newMovs.Merge(ReadFileTable());
            gridControlNewMovs.RefreshDataSource();
            GridViewNewMovs_Changed(sender, e);
            // Evaluating against the file group's device marks the rows that are already stored.
            EvaluateButton_Click(sender, e);
        }

        private void LoadFileOption_Click(object sender, EventArgs e)
        {
            layoutControlGroupDevice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupFile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // The file group starts hidden, matching the initial Device selection set in the
            // constructor.
            layoutControl1.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control in code and defines the newMovs schema that all the positional row
        /// adds depend on. It wires both lookups to the evaluation and the combo box to the device
        /// and file groups. The imported grid gets no data source here; the first evaluation sets
        /// it. The file group and the create-task item start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupDevice = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupFile = new DevExpress.XtraLayout.LayoutControlGroup();
            gridControlNewMovs = new DevExpress.XtraGrid.GridControl();
            gridViewNewMovs = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridControlImportedMovs = new DevExpress.XtraGrid.GridControl();
            gridViewImportedMovs = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnEmployeeNumber = new GridColumn();
            gridColumnNameEmployee = new GridColumn();
            gridColumnDate = new GridColumn();
            gridColumnTime = new GridColumn();
            gridColumnAuthType = new GridColumn();
            gridColumnMovtype = new GridColumn();
            gridColumnImported = new GridColumn();
            gridColumnDwEnrollNumber = new GridColumn();
            gridColumnDwDate = new GridColumn();
            gridColumnDwVerifyMode = new GridColumn();
            gridColumnDwInOUTMode = new GridColumn();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemComboBox2 = new RepositoryItemComboBox();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            repositoryItemImageComboBox2 = new RepositoryItemImageComboBox();
            repositoryItemImageComboBox3 = new RepositoryItemImageComboBox();
            repositoryItemImageComboBox4 = new RepositoryItemImageComboBox();
            repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            lookUpEditDevices = new DevExpress.XtraEditors.LookUpEdit();
            lookUpEditDeviceSource = new DevExpress.XtraEditors.LookUpEdit();
            textEditFile = new DevExpress.XtraEditors.TextEdit();
            dateEditStart = new DevExpress.XtraEditors.DateEdit();
            dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            checkEditFilterPeriod = new DevExpress.XtraEditors.CheckEdit();
            checkEditOnlyNotImported = new DevExpress.XtraEditors.CheckEdit();
            checkEditForceImport = new DevExpress.XtraEditors.CheckEdit();
            simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSynchronize = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonLoadFromFile = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCreateTask = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            _workerEvaluateMovements = new BackgroundWorker();
            _workerSaveMovements = new BackgroundWorker();

            // The movements read (from the terminal or a file), before they are saved.
            newMovs = new DataTable("NewMovs");
            newMovs.Columns.Add("EmployeeNumber", typeof(string));
            newMovs.Columns.Add("dwEnrollNumber", typeof(int));
            newMovs.Columns.Add("NameEmployee", typeof(string));
            newMovs.Columns.Add("dwVerifyMode", typeof(int));
            newMovs.Columns.Add("dwInOUTMode", typeof(int));
            newMovs.Columns.Add("dwDate", typeof(DateTime));
            newMovs.Columns.Add("Date", typeof(DateTime));
            newMovs.Columns.Add("Time", typeof(DateTime));
            newMovs.Columns.Add("imported", typeof(bool));
            newMovs.Columns.Add("source", typeof(int));
            newMovs.Columns.Add("importCode", typeof(string));
            newMovs.Columns.Add("importStatus", typeof(string));

            gridColumnEmployeeNumber.FieldName = "EmployeeNumber";
            gridColumnEmployeeNumber.Name = "gridColumnEmployeeNumber";
            gridColumnNameEmployee.FieldName = "NameEmployee";
            gridColumnNameEmployee.Name = "gridColumnNameEmployee";
            gridColumnDate.FieldName = "Date";
            gridColumnDate.Name = "gridColumnDate";
            gridColumnTime.FieldName = "Time";
            gridColumnTime.Name = "gridColumnTime";
            gridColumnAuthType.FieldName = "dwVerifyMode";
            gridColumnAuthType.Name = "gridColumnAuthType";
            gridColumnMovtype.FieldName = "dwInOUTMode";
            gridColumnMovtype.Name = "gridColumnMovtype";
            gridColumnImported.FieldName = "imported";
            gridColumnImported.Name = "gridColumnImported";
            gridControlNewMovs.MainView = gridViewNewMovs;
            gridViewNewMovs.GridControl = gridControlNewMovs;
            gridControlNewMovs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemDateEdit1, repositoryItemTimeEdit1, repositoryItemCheckEdit1 });
            gridViewNewMovs.Columns.AddRange(new GridColumn[] {
                gridColumnEmployeeNumber,
                gridColumnNameEmployee,
                gridColumnDate,
                gridColumnTime,
                gridColumnAuthType,
                gridColumnMovtype,
                gridColumnImported});
            gridViewNewMovs.OptionsBehavior.Editable = false;
            gridControlNewMovs.DataSource = newMovs;
            gridControlNewMovs.Name = "gridControlNewMovs";

            gridColumnDwEnrollNumber.FieldName = "dwEnrollNumber";
            gridColumnDwEnrollNumber.Name = "gridColumnDwEnrollNumber";
            gridColumnDwDate.FieldName = "dwDate";
            gridColumnDwDate.Name = "gridColumnDwDate";
            gridColumnDwDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumnDwDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            gridColumnDwVerifyMode.FieldName = "dwVerifyMode";
            gridColumnDwVerifyMode.Name = "gridColumnDwVerifyMode";
            gridColumnDwInOUTMode.FieldName = "dwInOUTMode";
            gridColumnDwInOUTMode.Name = "gridColumnDwInOUTMode";
            gridControlImportedMovs.MainView = gridViewImportedMovs;
            gridViewImportedMovs.GridControl = gridControlImportedMovs;
            gridViewImportedMovs.Columns.AddRange(new GridColumn[] {
                gridColumnDwEnrollNumber,
                gridColumnDwDate,
                gridColumnDwVerifyMode,
                gridColumnDwInOUTMode});
            gridViewImportedMovs.OptionsBehavior.Editable = false;
            gridControlImportedMovs.Name = "gridControlImportedMovs";

            // The source of the movements: the terminal or a file of its punches.
            comboBoxEdit1.Properties.Items.AddRange(new object[] { "Device", "File" });
            comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.SelectedIndexChanged += (sender, e) =>
            {
                if (comboBoxEdit1.SelectedIndex == 1) LoadFileOption_Click(sender, e);
                else LoadFromDeviceOption_Click(sender, e);
            };
            lookUpEditDevices.Name = "lookUpEditDevices";
            lookUpEditDevices.EditValueChanged += EvaluateButton_Click;
            lookUpEditDeviceSource.Name = "lookUpEditDeviceSource";
            lookUpEditDeviceSource.EditValueChanged += EvaluateButton_Click;
            textEditFile.Name = "textEditFile";
            textEditFile.EditValueChanged += TextEditFile_EditValueChanged;
            dateEditStart.Name = "dateEditStart";
            dateEditEnd.Name = "dateEditEnd";
            checkEditFilterPeriod.Name = "checkEditFilterPeriod";
            checkEditOnlyNotImported.Name = "checkEditOnlyNotImported";
            checkEditForceImport.Name = "checkEditForceImport";
            simpleButtonImport.Name = "simpleButtonImport";
            simpleButtonImport.Click += ImportButton_Click;
            simpleButtonSynchronize.Name = "simpleButtonSynchronize";
            simpleButtonSynchronize.Click += SynchronizeButton_Click;
            simpleButtonSave.Name = "simpleButtonSave";
            simpleButtonSave.Click += SaveButton_Click;
            simpleButtonClear.Name = "simpleButtonClear";
            simpleButtonClear.Click += ClearButton_Click;
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Click += DisableDeviceButton_Click;
            simpleButtonLoadFromFile.Name = "simpleButtonLoadFromFile";
            simpleButtonLoadFromFile.Click += (sender, e) =>
            {
                string selected = GetSelectedFile();
                if (selected != null) textEditFile.Text = selected;
            };
            simpleButtonCreateTask.Name = "simpleButtonCreateTask";

            _workerEvaluateMovements.WorkerSupportsCancellation = true;
            _workerEvaluateMovements.DoWork += WorkerEvaluateMovements_DoWork;
            _workerEvaluateMovements.RunWorkerCompleted += WorkerEvaluateMovements_RunWorkerCompleted;
            _workerSaveMovements.WorkerSupportsCancellation = true;
            _workerSaveMovements.DoWork += WorkerSaveMovements_DoWork;
            _workerSaveMovements.RunWorkerCompleted += WorkerSaveMovements_RunWorkerCompleted;

            layoutControlItem5.Control = comboBoxEdit1;
            layoutControlItem4.Control = lookUpEditDevices;
            layoutControlItem18.Control = checkEditFilterPeriod;
            layoutControlItem18.TextVisible = false;
            layoutControlItem16.Control = dateEditStart;
            layoutControlItem17.Control = dateEditEnd;
            layoutControlItem19.Control = checkEditOnlyNotImported;
            layoutControlItem19.TextVisible = false;
            layoutControlItem20.Control = checkEditForceImport;
            layoutControlItem20.TextVisible = false;
            layoutControlGroupDevice.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem18, layoutControlItem16, layoutControlItem17, layoutControlItem19, layoutControlItem20 });
            layoutControlItem12.Control = lookUpEditDeviceSource;
            layoutControlItem9.Control = textEditFile;
            layoutControlItem11.Control = simpleButtonLoadFromFile;
            layoutControlItem11.TextVisible = false;
            layoutControlGroupFile.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem12, layoutControlItem9, layoutControlItem11 });
            layoutControlGroupFile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem6.Control = simpleButtonImport;
            layoutControlItem7.Control = simpleButtonSynchronize;
            layoutControlItem8.Control = simpleButtonClear;
            layoutControlItem10.Control = simpleButtonSave;
            layoutControlItem1.Control = simpleButtonCancel;
            layoutControlItem13.Control = simpleButtonCreateTask;
            layoutControlItem13.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            foreach (DevExpress.XtraLayout.LayoutControlItem item in new[] { layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem10, layoutControlItem1, layoutControlItem13 })
                item.TextVisible = false;
            layoutControlItem2.Control = gridControlNewMovs;
            layoutControlItem2.TextVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlItem3.Control = gridControlImportedMovs;
            layoutControlItem3.TextVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3 });
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem5,
                layoutControlGroupDevice,
                layoutControlGroupFile,
                layoutControlItem6,
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem10,
                layoutControlItem1,
                layoutControlItem13,
                layoutControlGroup2,
                layoutControlGroup3,
                emptySpaceItem1});

            layoutControl1.Controls.AddRange(new Control[] {
                comboBoxEdit1, lookUpEditDevices, checkEditFilterPeriod, dateEditStart, dateEditEnd, checkEditOnlyNotImported, checkEditForceImport,
                lookUpEditDeviceSource, textEditFile, simpleButtonLoadFromFile,
                simpleButtonImport, simpleButtonSynchronize, simpleButtonClear, simpleButtonSave, simpleButtonCancel, simpleButtonCreateTask,
                gridControlNewMovs, gridControlImportedMovs });
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            Controls.Add(groupControl1);
            Name = "DeviceLogsSynchronize";
            Size = new System.Drawing.Size(900, 600);
        }
    }
}
