/*
 * Builds a two-pane screen that fills a send list of users and writes it to attendance terminals.
 * The left grid (allFrom) is filled in one of two ways: from the employees of the departments
 * ticked in a popup tree, or from the users read off the terminal chosen under "From". That
 * terminal read can also create the employees the database lacks. The right grid (allTo) holds the
 * users to send, copied from the left together with their fingerprint, face and palm counts.
 * Synchronize hands a copy of allTo, the ticked terminal numbers and the option flags to a
 * BackgroundWorker, which connects to each terminal, writes user after user and posts progress to
 * the group caption through BeginInvoke. Terminal connections are the DeviceConnection objects
 * kept in the application parameters. SetFormMainReference must run before the pickers are used,
 * because it builds allDevices, the department tree and the empty allTo.
 */
using DataLayer;
using DevExpress.XtraBars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DeviceConnections;
using time.track.Properties;
using time.track.utils;
using Timer = System.Timers.Timer;
using System.Data.SqlClient;
using static DataLayer.LogicLayer;

namespace time.track
{
    /// <inheritdoc />
    /// <summary>
    /// This class implements the employee admin of timetrack
    /// </summary>
    [ToolboxItem(false)]
    public partial class DeviceUserDifusion : DevExpress.XtraEditors.XtraUserControl
    {

        //Functions for side thread: Updating and synchronizing user info
        DelegateMaxValueBar _maxValueBar;			//For send the max value of the bar
        DelegateSetValueBar _setValueBar;			//For send the actual value of the bar
        /// <summary>
        /// Assigned to SetProgressText in the constructor; the worker thread passes it to
        /// BeginInvoke so that the caption is written on the UI thread and not from the background
        /// thread.
        /// </summary>
        DelegateSetProgressText _setProgressText;	//For send the text inside the bar
        DeletegateSetUpdateGrid _setUpdateGrid;		//For update the datagrid with all the users stored in the device DB

        /// <summary>
        /// Variable for main program reference
        /// </summary>
        FormMain main;
        /// <summary>
        /// Variable for all devices in database
        /// </summary>
        DataTable allDevices;
        /// <summary>
        /// Variable for all departments selected
        /// </summary>
        ArrayList selectedDepartments;
        /// <summary>
        /// ALl user of the department selected
        /// </summary>
        DataTable allFrom;
        /// <summary>
        /// Users that are on the selected device
        /// </summary>
        DataTable selectedFrom;
        /// <summary>
        /// Users that are on "to" location
        /// </summary>
        DataTable allTo;
        /// <summary>
        /// Type of device
        /// </summary>
        int id;
        /// <summary>
        /// Device communication with the new standars
        /// </summary>
        DeviceConnections.DeviceConnection program;
        /// <summary>
        /// Name of the device communication class
        /// </summary>
        string programName;
        /// <summary>
        /// ID of the device selected on the "From Device" combobox
        /// </summary>
        string idSelectedFromDevice;
        /// <summary>
        /// true o false to decide if the user is admin
        /// </summary>
        bool isAdmin;
        /// <summary>
        /// true o false if is a popup
        /// </summary>
        readonly bool _isPopup;
        /// <summary>
        /// Set only by the two-argument SetFormMainReference; with the one-argument overload it
        /// stays null.
        /// </summary>
        FormDefault _formDefault;
        /// <summary>
        /// Database id of the terminal last loaded by LoadDeviceUsers, copied from the OIDTimeTrack
        /// column of allDevices; ek matches this kind of id against DeviceConnection.IdDevice to
        /// find the terminal's connection.
        /// </summary>
        string oidTimeTrack;
        /// <summary>
        /// LoadDevices stores null in the OIDGPRS column of every row, so after LoadDeviceUsers
        /// this is null.
        /// </summary>
        string oidGPRS;
        /// <summary>
        /// SetControlMode reads it: 0 re-enables the editors and buttons, any other value disables
        /// them. The worker's completion handler and the end of the import set it back to 0.
        /// </summary>
        int control; //1: Import from device 2: Set data to device 3: Deleting device data
        /// <summary>
        /// Users written so far in the current synchronization, counted across all target
        /// terminals. It is incremented on the worker thread and shown by SetProgressText in
        /// brackets; zero hides the brackets.
        /// </summary>
        int _backGroundProcessedCount;

        /// <summary>
        /// Runs _worker_DoWork off the UI thread; it accepts cancellation, which DoWork checks only
        /// between users.
        /// </summary>
        BackgroundWorker _worker;
        /// <summary>
        /// Typed schema source for the right grid: LoadDevices clones its columns into allTo, and
        /// LoadDeviceUsers fills it with the users browsed from a terminal.
        /// </summary>
        readonly DataTable _allDevUsers;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its EditValue holds the IdDevice numbers of the ticked target terminals, joined by the
        /// separator set in Refresh; GetSelectedDeviceIds reads it for Synchronize.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditToDevices;
        private DevExpress.XtraGrid.GridControl gridControlFrom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFrom;
        private DevExpress.XtraGrid.GridControl gridControlTo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFrom;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSync;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemove;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPrivilege;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPassword;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCard;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFingerPrint;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnable;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromName;
        /// <summary>
        /// EditValue is an IdDevice number from allDevices (1, 2, ...). The handlers treat null and
        /// "0" as no source terminal.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1FromDevices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFrom;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditDepartment;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlDepartments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Bound to the department table built in LoadDevices. Each node's tick lives in the bound
        /// Checked column and is drawn through imageCollection1 by the GetStateImage handler.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListDepartment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelEmployee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelUserDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFaces;
        private DevExpress.XtraEditors.CheckEdit checkEditClearAndImport;
        private DevExpress.XtraEditors.CheckEdit checkEditImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateTask;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Its state is read when Synchronize starts and passed to the worker as the clear flag,
        /// which empties each target terminal before users are written.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditClearBeforeSincronize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEditSendPalm;
        private DevExpress.XtraEditors.CheckEdit checkEditSendBioPhoto;
        private DevExpress.XtraEditors.CheckEdit checkEditSendVisibleLight;
        private DevExpress.XtraEditors.CheckEdit checkEditSendFace;
        private DevExpress.XtraEditors.CheckEdit checkEditSendFingerPrint;
        private DevExpress.XtraEditors.CheckEdit checkEditSendCard;
        private DevExpress.XtraEditors.CheckEdit checkEditSendPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit checkEditDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFaceVisibleLight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBioPhoto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPalm;

        /// <inheritdoc />
        /// <summary>
        /// Constructor of the class
        /// </summary>
        public DeviceUserDifusion() : this(false)
        {
        }

        /// <summary>
        /// The order of steps matters. InitializeComponent creates every control the later lines
        /// configure. The worker and _allDevUsers must exist before SetFormMainReference calls
        /// LoadDevices, which clones _allDevUsers into allTo. isPopup is only stored.
        /// </summary>
        public DeviceUserDifusion(bool isPopup)
        {
            InitializeComponent();

            _isPopup = isPopup;

            LanguageResource.Initialize(this);
            LanguageResource.SetControlName(gridControlFrom, "EUAX");
            LanguageResource.SetControlName(gridControlTo, "EUAX2");

            gridViewFrom.IndicatorWidth = 50;
            gridViewTo.IndicatorWidth = 50;
            gridViewFrom.OptionsView.ColumnAutoWidth = false;
            gridViewTo.OptionsView.ColumnAutoWidth = false;
            gridViewFrom.OptionsBehavior.ReadOnly = true;
            gridViewTo.OptionsBehavior.ReadOnly = true;
            gridViewFrom.OptionsSelection.MultiSelect = true;
            gridViewTo.OptionsSelection.MultiSelect = true;

            // allDevices is still null at this point; LoadDevices binds the picker again once the
            // terminals have been read.
            checkedComboBoxEditToDevices.Properties.DataSource = allDevices;
            checkedComboBoxEditToDevices.Properties.DisplayMember = "Alias";
            checkedComboBoxEditToDevices.Properties.ValueMember = "IdDevice";

            // The delete option starts out checked.
            checkEditDelete.CheckState = CheckState.Checked;

            // One worker serves every synchronization; StartSynchronization refuses to start while
            // it is busy, because RunWorkerAsync on a busy worker throws.
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            // The columns are typed as int, unlike the untyped table returned by
            // GenerateUserInformationTable.
            _allDevUsers = new DataTable();
            _allDevUsers.Columns.Add("IdEmployee", typeof(int));
            _allDevUsers.Columns.Add("Number", typeof(int));
            _allDevUsers.Columns.Add("Name", typeof(string));
            _allDevUsers.Columns.Add("Privilege", typeof(int));
            _allDevUsers.Columns.Add("Password", typeof(int));
            _allDevUsers.Columns.Add("Card", typeof(int));
            _allDevUsers.Columns.Add("FingerPrints", typeof(int));
            _allDevUsers.Columns.Add("Faces", typeof(int));
            _allDevUsers.Columns.Add("Palms", typeof(int));
            _allDevUsers.Columns.Add("FaceVisibleLight", typeof(int));
            _allDevUsers.Columns.Add("BioPhoto", typeof(int));
            _allDevUsers.Columns.Add("Enable", typeof(int));
            _allDevUsers.Columns.Add("Id", typeof(int));

            // The worker uses _setProgressText through BeginInvoke; _setUpdateGrid points at the
            // same UpdateGrid the buttons call directly.
            _setProgressText = SetProgressText;
            _setUpdateGrid = UpdateGrid;
        }

        /// <summary>
        /// Example: after 5 users the caption reads the localized DevicesEmployees text followed by
        /// " (5)". With a count of 0 only the text is shown, which is how ResetProgress clears the
        /// counter from the caption.
        /// </summary>
        void SetProgressText()
        {
            groupControlMain.Text = LanguageResource.Get("DevicesEmployees") + (_backGroundProcessedCount > 0 ? " (" + _backGroundProcessedCount + ")" : "");
        }

        /// <summary>
        /// Rebinding and then calling RefreshDataSource makes the grid show rows added to or
        /// removed from allTo in place; the add and remove handlers depend on this after changing
        /// the table.
        /// </summary>
        void UpdateGrid()
        {
            gridControlTo.DataSource = allTo;
            gridControlTo.RefreshDataSource();
        }

        /// <inheritdoc />
        /// <summary>
        /// Update the language of the controls
        /// </summary>
        public override void Refresh()
        {
            // Overrides Control.Refresh to reapply the localized captions. The base Refresh is not
            // called here, so this method requests no repaint of its own.
            LanguageResource.Initialize(this);

            gridColumnFromIdEmployee.Caption = LanguageResource.Get("id-number");
            gridColumnFromNumber.Caption = LanguageResource.Get("number");
            gridColumnFromName.Caption = LanguageResource.Get("name");

            gridColumnIdEmployee.Caption = LanguageResource.Get("id-number");
            gridColumnNumber.Caption = LanguageResource.Get("number");
            gridColumnName.Caption = LanguageResource.Get("name");
            gridColumnCard.Caption = LanguageResource.Get("card");
            gridColumnEnable.Caption = LanguageResource.Get("enable");
            gridColumnFingerPrint.Caption = LanguageResource.Get("fingerprint");
            gridColumnPassword.Caption = LanguageResource.Get("password");
            gridColumnPrivilege.Caption = LanguageResource.Get("privilege");
            gridColumnFaces.Caption = LanguageResource.Get("faces");
            gridColumnPalm.Caption = LanguageResource.Get("palm");
            gridColumnFaceVisibleLight.Caption = LanguageResource.Get("facevisiblelight");
            gridColumnBioPhoto.Caption = LanguageResource.Get("biophoto");

            treeListColumnName.Caption = LanguageResource.Get("department");
            // ';' is the separator that GetSelectedDeviceIds returns and that the worker splits
            // on; the worker also accepts ','.
            checkedComboBoxEditToDevices.Properties.SeparatorChar = ';';

            // Initialize is called again after the captions are set, so they end up in whatever
            // state Initialize leaves them.
            LanguageResource.Initialize(this);
        }

        /// <summary>
        /// Calls Refresh first and then sets the texts that Refresh does not touch. The four arrow
        /// buttons get fixed symbols instead of translated text.
        /// </summary>
        public void InitializeLanguageResource()
        {
            Refresh();
            simpleButtonAdd.Text = ">";
            simpleButtonAddAll.Text = ">>";
            simpleButtonRemove.Text = "<";
            simpleButtonRemoveAll.Text = "<<";
            simpleButtonSync.Text = LanguageResource.Get("Synchronize");
            simpleButtonExit.Text = LanguageResource.Get("Close");
            simpleButtonDelEmployee.Text = LanguageResource.Get("Delete");
            simpleButtonCreateTask.Text = LanguageResource.Get("CreateTask");
            layoutControlItemFrom.Text = LanguageResource.Get("Device");
            layoutControlItem1.Text = LanguageResource.Get("Department");
            layoutControlItem5.Text = LanguageResource.Get("Devices");
            checkEditSendPassword.Text = LanguageResource.Get("password");
            checkEditSendCard.Text = LanguageResource.Get("card");
            checkEditSendFingerPrint.Text = LanguageResource.Get("fingerprint");
            checkEditSendFace.Text = LanguageResource.Get("faces");
            checkEditSendPalm.Text = LanguageResource.Get("palm");
            checkEditSendVisibleLight.Text = LanguageResource.Get("facevisiblelight");
            checkEditSendBioPhoto.Text = LanguageResource.Get("biophoto");
            checkEditClearBeforeSincronize.Text = LanguageResource.Get("ClearBeforeSynchronize");
            checkEditImport.Text = LanguageResource.Get("Import");
            checkEditClearAndImport.Text = LanguageResource.Get("ClearAndImport");
            checkEditDelete.Text = LanguageResource.Get("Delete");
        }

        /// <inheritdoc />
        /// <summary>
        /// Start the main form reference
        /// </summary>
        /// <param name="mainForm"></param>
        public void SetFormMainReference(FormMain mainForm)
        {
            // LoadDevices runs on every call, so calling this again reads the terminals and
            // departments anew and replaces allTo with an empty table, which drops the send list.
            main = mainForm;
            LoadDevices();
            InitializeLanguageResource();
        }

        /// <summary>
        /// Same as the one-argument overload, and it also keeps formDefault in _formDefault.
        /// </summary>
        public void SetFormMainReference(FormMain mainForm, FormDefault formDefault)
        {
            _formDefault = formDefault;
            main = mainForm;
            LoadDevices();
            InitializeLanguageResource();
        }

        /// <summary>
        /// Check if the device is connected
        /// </summary>
        /// <param name="ipDevice"></param>
        /// <returns></returns>
        internal bool IsDeviceConnected(string ipDevice)
        {
            // Sends one ICMP echo with the default timeout, and only a Success status counts as
            // connected. An exception, for example from a null or empty address, is logged and the
            // method returns false.
            try
            {
                PingReply reply;
                using (Ping ping = new Ping())
                {
                    reply = ping.Send(ipDevice);
                }

                if (reply == null)
                {
                    return false;
                }

                return reply.Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                // The log category is programName parsed as an EventLogCategory member name when
                // both the address and CurrentDevice.programName are non-empty; otherwise the
                // import-source error category is used.
                LogicLayer.WriteEventLog(
                    LogicLayer.CreateEventLogEntry(EventLogSource.TimeTrack, DataLayer.LogFileName.TIMETRACK,
                        (string.IsNullOrEmpty(ipDevice) ? EventLogCategory.TIMETRACK_IMPORT_SOURCE_ERROR :
                            string.IsNullOrEmpty(LogicLayer.CurrentDevice.programName) ? EventLogCategory.TIMETRACK_IMPORT_SOURCE_ERROR : (EventLogCategory)Enum.Parse(typeof(EventLogCategory), LogicLayer.CurrentDevice.programName)), 0, 0, string.Empty, -3, ex));

                return false;
            }
        }

        /// <summary>
        /// Rebuilds every list the screen draws from: allDevices, both terminal pickers, the
        /// department tree and an empty allTo. It runs only through SetFormMainReference.
        /// </summary>
        void LoadDevices()
        {
            // The terminals of the database, numbered from 1 (IdDevice), with their database id
            // (OIDTimeTrack) and their connections (Parameters.LoadDevices, as the service builds them).
            time.track.logic.Logic logic = Parametro.appLogic.Logic;
            DataTable devices = logic.DbMethods.getAllDevices();
            // The table is stored in the parameters before Parameters.LoadDevices is called. ek
            // and the worker later search Parameters.AllDevices for the connections.
            logic.Parameters.AllAuxTab.Devices = devices;
            logic.Parameters.LoadDevices();

            // The columns are filled by position in Rows.Add below, so their order must match the
            // argument order there.
            allDevices = new DataTable("Devices");
            allDevices.Columns.Add("IdDevice", typeof(int));
            allDevices.Columns.Add("Alias", typeof(string));
            allDevices.Columns.Add("Ip", typeof(string));
            allDevices.Columns.Add("Port", typeof(int));
            allDevices.Columns.Add("Password", typeof(int));
            allDevices.Columns.Add("TimeAdjust", typeof(int));
            allDevices.Columns.Add("OIDTimeTrack", typeof(string));
            allDevices.Columns.Add("OIDGPRS", typeof(string));
            allDevices.Columns.Add("AccessProfile", typeof(int));
            allDevices.Columns.Add("AccessPassword", typeof(string));
            allDevices.Columns.Add("GPRSEnabled", typeof(string));
            allDevices.Columns.Add("Imei", typeof(string));
            // IdDevice values are positions in this table, not database ids. Example: with three
            // database rows where the second is the software's own device, the other two get 1 and
            // 2. The pickers, GetSelectedDeviceIds and the worker's Select all use these numbers.
            int number = 1;
            foreach (DataRow row in devices.Rows)
            {
                // The software's own device (its manual movements) is no terminal, as in the portal's lists
                if (row["idDevices"].ToString() == time.track.logic.Oids.oidDevices) continue;
                // A DBNull port, password or time zone becomes 0, and a DBNull isGPRS becomes "N".
                // OIDGPRS is always null, AccessProfile DBNull and AccessPassword empty, so
                // LoadDeviceUsers later treats the profile as OPEN.
                allDevices.Rows.Add(number++, row["name"].ToString(), row["ipAddress"].ToString(), row["port"] == DBNull.Value ? 0 : Convert.ToInt32(row["port"]),
                    row["password"] == DBNull.Value ? 0 : Convert.ToInt32(row["password"]), row["deviceTimeZone"] == DBNull.Value ? 0 : Convert.ToInt32(row["deviceTimeZone"]),
                    row["idDevices"].ToString(), null, DBNull.Value, "", Convert.ToBoolean(row["isGPRS"] == DBNull.Value ? false : row["isGPRS"]) ? "Y" : "N", row["fleetImei"].ToString());
            }

            // Both pickers share allDevices: the value stored is IdDevice and the text shown is
            // Alias.
            lookUpEdit1FromDevices.Properties.DataSource = allDevices;
            lookUpEdit1FromDevices.Properties.DisplayMember = "Alias";
            lookUpEdit1FromDevices.Properties.ValueMember = "IdDevice";
            checkedComboBoxEditToDevices.Properties.DataSource = allDevices;
            checkedComboBoxEditToDevices.Properties.DisplayMember = "Alias";
            checkedComboBoxEditToDevices.Properties.ValueMember = "IdDevice";

            // The departments, to choose the employees from.
            DataTable departments = logic.DbMethods.getAllDepartments();
            // Id and ParentId let the TreeList build the hierarchy, and a null ParentId makes a
            // root node. Type is always 0 and every node starts unchecked.
            DataTable tree = new DataTable("Departments");
            tree.Columns.Add("Id", typeof(string));
            tree.Columns.Add("ParentId", typeof(string));
            tree.Columns.Add("Type", typeof(int));
            tree.Columns.Add("Name", typeof(string));
            tree.Columns.Add("Number", typeof(string));
            tree.Columns.Add("Checked", typeof(bool));
            // A null department table leaves the tree empty instead of failing.
            if (departments != null)
            {
                foreach (DataRow row in departments.Rows)
                    tree.Rows.Add(row["idDepartment"].ToString(), row["idFather"] == DBNull.Value ? null : row["idFather"].ToString(), 0, row["name"].ToString(), row["code"].ToString(), false);
            }
            treeListDepartment.KeyFieldName = "Id";
            treeListDepartment.ParentFieldName = "ParentId";
            treeListDepartment.DataSource = tree;

            // Clone copies only the schema of _allDevUsers, so allTo starts empty with the typed
            // integer columns that the add handler fills.
            allTo = _allDevUsers.Clone();
            gridControlTo.DataSource = allTo;
        }

        /// <summary>
        /// Load all users from the selected device
        /// </summary>
        void LoadDeviceUsers()
        {
            // electra, enroll o verify only get users and ID and Number
            ArrayList arrayList;
            // Running number written to the hidden Id column, starting at 1 for each load.
            int userCount = 0;

            // EditValue is matched against the IdDevice column of allDevices to find the device row.
            DataRow deviceRow = allDevices.Rows.Cast<DataRow>().First(r => r["IdDevice"].ToString() == lookUpEdit1FromDevices.EditValue.ToString());
            // First throws when no row has that IdDevice, and EditValue.ToString throws when
            // EditValue is null.
            CurrentDevice.IpMachine = deviceRow["Ip"].ToString();
            // Values are converted through their text; LoadDevices has already turned DBNull port,
            // password and time zone into 0.
            CurrentDevice.PortMachine = Convert.ToInt32(deviceRow["Port"].ToString());
            CurrentDevice.PasswordMachine = Convert.ToInt32(deviceRow["Password"].ToString());
            CurrentDevice.TimeAdjustMachine = Convert.ToInt32(deviceRow["TimeAdjust"].ToString());
            CurrentDevice.IdDevice = deviceRow["IdDevice"].ToString();
            oidTimeTrack = deviceRow["OIDTimeTrack"].ToString();

            // The "as" cast turns DBNull into null instead of throwing.
            oidGPRS = deviceRow["OIDGPRS"] as string;
            CurrentDevice.OIDGPRS = oidGPRS;

            // The screen's connection to this terminal, as ReadFromDeviceUsers takes it.
            if (!ek(oidTimeTrack) || !IsDeviceConnected(CurrentDevice.IpMachine))
            {
                // The message is shown and nothing is loaded; _allDevUsers keeps its earlier rows.
                XtraMessageBox.Show(deviceRow["Alias"].ToString() +
                                    " " + LanguageResource.Get("is-disconnected"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A DBNull access profile means OPEN.
            CurrentDevice.AccessProfile = (deviceRow["AccessProfile"] == DBNull.Value) ? (int)ACCESSPROFILE.OPEN : Convert.ToInt32(deviceRow["AccessProfile"].ToString());
            CurrentDevice.AccessPassword = deviceRow["AccessPassword"].ToString();

            // Only the first character of GPRSEnabled is kept. DBNull means 'N'.
            CurrentDevice.GPRSEnabled = (deviceRow["GPRSEnabled"] != DBNull.Value) ? deviceRow["GPRSEnabled"].ToString()[0] : 'N';
            CurrentDevice.Imei = deviceRow["Imei"].ToString();

            // The device type comes from the shared CurrentDevice, not from the row chosen above.
            id = CurrentDevice.DeviceType;

            // Only device type 10 is browsed; every other type returns with nothing loaded.
            switch (id)
            {
                // ek in the check above has already put this terminal's connection into program.
                // el connects it when needed, and em in finally closes it again, also when
                // BrowseDevice throws.
                case 10:
                    try
                    {
                        el(CurrentDevice.IpMachine);
                        arrayList = program.BrowseDevice(CurrentDevice);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                        LogicLayer.DebugException(ex);
                        return;
                    }
                    finally
                    {
                        em(CurrentDevice.IpMachine);
                    }

                    // The device's users (ID and Number, with their name) in _allDevUsers.
                    _allDevUsers.Clear();
                    // Each browsed user is read through reflection, so the object must expose
                    // Number and Name properties, or GetProperty returns null and the next call
                    // throws.
                    foreach (object user in arrayList)
                    {
                        int number = Convert.ToInt32(user.GetType().GetProperty("Number").GetValue(user));
                        // Rows.Add returns the new row, whose Id is then set to the running count.
                        // Example: the third user with number 42 becomes IdEmployee 42, Number 42
                        // and Id 3. The other columns stay DBNull.
                        _allDevUsers.Rows.Add(number, number, Convert.ToString(user.GetType().GetProperty("Name").GetValue(user)))["Id"] = ++userCount;
                    }
                    return;

                default:

                    return;
            }
        }

        /// <summary>
        /// Deselect all items on the tree
        /// </summary>
        /// <param name="nodes"></param>
        void UncheckAllNodes()
        {
            List<TreeListNode> nodes = new List<TreeListNode>();
            // NodesIterator visits every node at any depth, so the whole tree ends up unchecked.
            treeListDepartment.NodesIterator.DoOperation(UncheckNode);
        }

        void UncheckNode(TreeListNode node)
        {
            // Writes the bound Checked column, so the change reaches the department table and the
            // state image follows it.
            node.SetValue("Checked", false);
        }

        /// <summary>
        /// Set the state image of a node recursively
        /// </summary>
        /// <param name="node"></param>
        /// <param name="state"></param>
        void SetParentNodesState(TreeListNode node, bool state)
        {
            // Sets the node, then each ancestor up to the root; siblings are left alone. Checking
            // a leaf therefore checks the whole path to it.
            node.SetValue("Checked", state);
            while (node.ParentNode != null)
            {
                node = node.ParentNode;
                node.SetValue("Checked", state);
            }
        }

        /// <summary>
        /// Sets the state image of the children node
        /// </summary>
        /// <param name="node"></param>
        /// <param name="state"></param>
        void SetChildNodesState(TreeListNode node, bool state)
        {
            // Depth-first over every descendant. The node itself is not changed here; the key
            // handler sets it separately.
            foreach(TreeListNode n in node.Nodes)
            {
                n.SetValue("Checked", state);

                if(n.HasChildren)
                {
                    SetChildNodesState(n, state);
                }
            }
        }

        /// <summary>
        /// Get the state image of each node on the tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void treeListDepartment_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // The images of imageCollection1: unchecked, checked.
            if (imageCollection1.Images.Count > 1)
                e.NodeImageIndex = Convert.ToBoolean(e.Node.GetValue("Checked") ?? false) ? 1 : 0;
        }

        /// <summary>
        /// Key down event for select or deselect a node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void treeListDepartment_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node. Checking it checks all of its descendants and all of
            // its ancestors. Unchecking it clears the node and its descendants, and then
            // UncheckParent clears ancestors. Example: parent P with children A and B both
            // checked. Unchecking A leaves P checked because B still is; unchecking B as well
            // clears P.
            if (e.KeyCode == Keys.Space && treeListDepartment.FocusedNode != null)
            {
                TreeListNode node = treeListDepartment.FocusedNode;
                // A missing Checked value counts as false, so the first press on a node checks it.
                bool state = !Convert.ToBoolean(node.GetValue("Checked") ?? false);
                SetChildNodesState(node, state);
                if (state) SetParentNodesState(node, true);
                else
                {
                    node.SetValue("Checked", false);
                    UncheckParent(node);
                }
            }
        }


        /// <summary>
        /// Mouse down event for select or deselect a node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void treeListDepartment_MouseDown(object sender, MouseEventArgs e)
        {
            // A click anywhere on a node row, not only on its image, focuses the node and toggles
            // it through the Space handler with the same parent and child rules.
            TreeListHitInfo hit = treeListDepartment.CalcHitInfo(e.Location);
            if (hit.Node != null)
            {
                treeListDepartment.FocusedNode = hit.Node;
                treeListDepartment_KeyDown(sender, new KeyEventArgs(Keys.Space));
            }
        }

        /// <summary>
        /// Uncheck the parent or make uncheck
        /// </summary>
        /// <param name="fNode"></param>
        private void UncheckParent(TreeListNode fNode)
        {
            // A parent stays checked only while one of its children is.
            TreeListNode parent = fNode.ParentNode;
            while (parent != null)
            {
                bool anyChecked = false;
                foreach (TreeListNode n in parent.Nodes)
                    anyChecked |= Convert.ToBoolean(n.GetValue("Checked") ?? false);
                // Stops at the first ancestor that still has a checked child. Every ancestor above
                // it then keeps a checked child too, so there is nothing further to clear.
                if (anyChecked) break;
                parent.SetValue("Checked", false);
                parent = parent.ParentNode;
            }
        }

        /// <summary>
        /// Renames the checkbox text base on the department selected
        /// </summary>
        /// <param name="text"></param>
        void RenameDepartmentText(string text)
        {
            popupContainerEditDepartment.Text = text;
        }

        /// <summary>
        /// Show only the checked item of the tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void popupContainerEditDepartment_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // The employees of the departments checked are the ones to send.
            selectedDepartments = new ArrayList();
            // Every checked node is collected, including parents that are checked only because a
            // child is, so a parent department's own employees are also chosen.
            List<string> names = new List<string>();
            treeListDepartment.NodesIterator.DoOperation(node =>
            {
                if (Convert.ToBoolean(node.GetValue("Checked") ?? false))
                {
                    selectedDepartments.Add(node.GetValue("Id").ToString());
                    names.Add(node.GetValue("Name").ToString());
                }
            });
            RenameDepartmentText(string.Join("; ", names));

            // Employees come from the main form when one is set, else from the database with an
            // empty filter. Either table needs the idDepartment, idEmployees, number and name
            // columns that this method and LoadEmployeeData read.
            DataTable employees = main != null ? main.getEmployees() : Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("");
            DataTable chosen = employees.Clone();
            foreach (DataRow row in employees.Rows)
            {
                // Department ids are compared as text with the tree Id. A DBNull department gives
                // an empty string and matches no node that has a non-empty Id.
                if (selectedDepartments.Contains(row["idDepartment"].ToString()))
                    chosen.ImportRow(row);
            }
            // LoadEmployeeData replaces allFrom completely; the right grid keeps whatever was
            // added to it before.
            LoadEmployeeData(chosen);
        }

        /// <summary>
        /// Import all users from the selected device
        /// </summary>
        void ImportDeviceUsers()
        {
            // The users of the terminal chosen in "From" become employees (the numbers the database lacks,
            // with the terminal's name, password and privilege) and are listed on the left to be sent on;
            // "clear and import" lists them alone, "import" beside the employees already listed.
            if (lookUpEdit1FromDevices.EditValue == null || lookUpEdit1FromDevices.EditValue.ToString() == "0")
                return;
            // ReadFromDeviceUsers shows its own message and returns null when the terminal cannot
            // be reached, so in that case nothing is created and the grids are unchanged.
            ArrayList users = ReadFromDeviceUsers();
            if (users == null)
                return;
            // The import runs on the UI thread; disabling the editors stops a second import or a
            // synchronization from being started until SetControlMode(0) at the end.
            control = 1;
            SetControlMode(control);
            time.track.logic.Logic logic = Parametro.appLogic.Logic;
            DataTable employees = main != null ? main.getEmployees() : logic.DbMethods.getAllEmployeesDetails("");
            List<string> numbers = new List<string>();
            int imported = 0;
            // ReadFromDeviceUsers set program through ek, so program.IdDevice is the database id
            // of the From terminal. The two import flags are read from that database row, and a
            // missing row or DBNull means no import.
            DataRow deviceRow = logic.DbMethods.getAllDevices().Rows.Cast<DataRow>().FirstOrDefault(d => d["idDevices"].ToString() == program.IdDevice);
            bool importFingerPrints = deviceRow != null && deviceRow["importFingerPrints"] != DBNull.Value && Convert.ToBoolean(deviceRow["importFingerPrints"]);
            bool importFaces = deviceRow != null && deviceRow["importFaces"] != DBNull.Value && Convert.ToBoolean(deviceRow["importFaces"]);
            foreach (object user in users)
            {
                // Every terminal number is remembered for the final list, even when an employee
                // already has it. Only numbers that no employee has are created, so fingerprints
                // and faces are imported only for new employees.
                string number = user.GetType().GetProperty("Number").GetValue(user).ToString();
                numbers.Add(number);
                if (employees.Rows.Cast<DataRow>().Any(r => r["number"].ToString() == number))
                    continue;
                string name = Convert.ToString(user.GetType().GetProperty("Name").GetValue(user));
                // A user without a name gets its number as name. Example: user 42 with no name
                // becomes employee "42" with short name "42".
                if (string.IsNullOrEmpty(name))
                    name = number;
                string password = Convert.ToString(user.GetType().GetProperty("Password").GetValue(user));
                int privilege = Convert.ToInt32(user.GetType().GetProperty("Privilege").GetValue(user));
                // The short name keeps the first 8 characters. Example: "Maintenance" gives
                // "Maintena".
                string shortName = name.Length > 8 ? name.Remove(8) : name;
                // The new employee gets the default department, city, country, nationality,
                // profile, degree and cost-center ids from Oids, and fixed placeholder dates. An
                // empty password is stored as "0". The returned string is used below as the
                // employee id.
                string r = logic.DbMethods.AddOrUpdateEmployee(Convert.ToInt32(number), name, 0, 0, new DateTime(1900, 1, 1), time.track.logic.Oids.oidDepartment, string.Empty, string.Empty, new DateTime(1900, 1, 1), time.track.logic.Oids.oidCity, string.Empty, time.track.logic.Oids.oidCountry, DateTime.Today, time.track.logic.Oids.oidNationality, string.Empty, string.Empty, string.Empty, time.track.logic.Oids.oidCity, time.track.logic.Oids.oidCountry, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.IsNullOrEmpty(password) ? "0" : password, "defaultMen.gif", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, string.Empty, true, time.track.logic.Oids.oidProfile, "-1", time.track.logic.Oids.oidAcademicDegree, "Full-Time", shortName, privilege, "0", string.Empty, string.Empty, Convert.ToInt32(logic.Parameters.ParametersDto.UseHourPackage), 0, "0", "", 0, 4, 0, string.Empty, 0, "1", 0, "", "", "", time.track.logic.Oids.oidCity, logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 1, 1), "", "", logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", time.track.logic.Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, string.Empty, true, true);
                // "-1" and "-2" are taken as a failed save; that user is skipped and not counted.
                if (r == "-1" || r == "-2")
                    continue;
                // Only created employees are counted, and that count is the one shown in the final
                // message.
                imported++;
                // The terminal's fingerprints and face come with the user when the device imports them.
                if (importFingerPrints)
                {
                    // Fingers must be an enumerable property of the user object. Each template is
                    // stored as active with password 0 and the default type id, and also as bytes
                    // converted with the ZK converter.
                    foreach (object finger in (IEnumerable)user.GetType().GetProperty("Fingers").GetValue(user))
                    {
                        string template = Convert.ToString(finger.GetType().GetProperty("Template").GetValue(finger));
                        new FingerPrints().AddFingerPrint(r, Convert.ToInt32(finger.GetType().GetProperty("Index").GetValue(finger)), template, true, 0,
                            TemplateHelper.GetFingerPrintTypeId(false), Base64ZKFP_FingerToBytes.Convert(template));
                    }
                }
                // Face is read even when importFaces is false, so the user type must expose a Face
                // property. An empty face is not stored.
                string face = Convert.ToString(user.GetType().GetProperty("Face").GetValue(user));
                if (importFaces && !string.IsNullOrEmpty(face))
                    new Faces().AddFace(r, 0, face, true, Base64ZKFP_FingerToBytes.Convert(face), 1, 0, 0, null);
            }
            // The table is read again so the new employees are present, and the shared copy in the
            // parameters is refreshed with it.
            employees = logic.DbMethods.getAllEmployeesDetails("");
            logic.Parameters.AllAuxTab.Employees = employees;
            List<string> listed = new List<string>();
            // With Import, as opposed to Clear and import, the employees already on the left stay
            // listed. Example: the left shows employees A and B and the terminal holds numbers 5
            // and 9; the new left list is A, B and the employees numbered 5 and 9.
            if (!checkEditClearAndImport.Checked && allFrom != null && allFrom.Columns.Contains("IdEmployee"))
                listed.AddRange(allFrom.Rows.Cast<DataRow>().Select(r => r["IdEmployee"].ToString()));
            DataTable chosen = employees.Clone();
            foreach (DataRow row in employees.Rows)
            {
                // A row qualifies by its number, when it came from the terminal, or by its
                // idEmployees, when it was already listed. Both are text comparisons.
                if (numbers.Contains(row["number"].ToString()) || listed.Contains(row["idEmployees"].ToString()))
                    chosen.ImportRow(row);
            }
            LoadEmployeeData(chosen);
            control = 0;
            SetControlMode(control);
            // The count in brackets is the number of new employees only, not the number of users
            // read.
            XtraMessageBox.Show(LanguageResource.Get("UsersImportedSuccessfully") + " (" + imported + ")", LanguageResource.Get("ImportUsersDevice"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The users the terminal chosen in "From" holds; null (said) when it does not answer
        /// </summary>
        ArrayList ReadFromDeviceUsers()
        {
            // allDevices is searched by IdDevice number; the callers have already refused null and
            // "0". The [0] index throws when no row matches.
            DataRow device = allDevices.Select("IdDevice = " + Convert.ToInt32(lookUpEdit1FromDevices.EditValue.ToString()))[0];
            string ip = device["Ip"].ToString();
            // ek picks the terminal's connection and el connects it. el also fails when the
            // connection's Ip differs from this row's Ip. Either failure shows the message and
            // returns before em is reached.
            if (!ek(device["OIDTimeTrack"].ToString()) || !el(ip))
            {
                XtraMessageBox.Show(device["Alias"] + " " + LanguageResource.Get("is-disconnected"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            try
            {
                // BrowseDevice reads address, port and password from the shared CurrentDevice, so
                // they are set here just before the call.
                CurrentDevice.IpMachine = ip;
                CurrentDevice.PortMachine = Convert.ToInt32(device["Port"]);
                CurrentDevice.PasswordMachine = Convert.ToInt32(device["Password"]);
                return program.BrowseDevice(CurrentDevice);
            }
            catch (Exception ex)
            {
                LogicLayer.DebugException(ex);
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // Runs after the returned list has been produced, so the users are read before the
                // connection closes. em does nothing unless that connection is still open.
                em(ip);
            }
        }

        /// <summary>
        /// Enable or disable checkedcombobox based on the selected value of From Device combobox
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lookUpEdit1FromDevices_EditValueChanged(object sender, EventArgs e)
        {
            // A value of "0" disables the target device list, so no targets can be chosen.
            if (lookUpEdit1FromDevices.EditValue.ToString() == "0")
            {
                // The target list is disabled for "0" and enabled otherwise; SetControlMode can
                // later change it again.
                checkedComboBoxEditToDevices.Enabled = false;
            }
            else
            {
                checkedComboBoxEditToDevices.Enabled = true;
            }
            try
            {
                int cur = -1;
                // The focused row is saved before the data source is replaced and restored
                // afterwards.
                cur = gridViewFrom.FocusedRowHandle;
                gridControlFrom.DataSource = null;

                allFrom = LogicLayer.FilterAllFrom(allDevices, x => ((DataRow)x)["IdDevice"].Equals(lookUpEdit1FromDevices.EditValue));

                gridControlFrom.DataSource = selectedFrom;
                gridViewFrom.FocusedRowHandle = cur;

                // Kept as text. If anything above throws, it keeps the previous terminal.
                idSelectedFromDevice = lookUpEdit1FromDevices.EditValue.ToString();
            }
            catch
            {
                // A failure in the rebinding only shows this message; the import or the number
                // check below still runs.
                XtraMessageBox.Show(
                    LanguageResource.Get("plugin-simulatenexus_main_could_not_load_from_device"),
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // The terminal's users: imported as employees when asked, else their numbers checked against them.
            if (checkEditImport.Checked || checkEditClearAndImport.Checked)
                ImportDeviceUsers();
            else
                CheckUserIds_Click(sender, e);
        }

        /// <summary>
        /// Synchronize is enabled only when at least one target terminal is ticked and the right
        /// grid has at least one user. The add and remove handlers call this after changing allTo.
        /// </summary>
        void checkedComboBoxEditToDevices_EditValueChanged(object sender, EventArgs e)
        {
            simpleButtonSync.Enabled = !string.IsNullOrEmpty(GetSelectedDeviceIds()) && allTo != null && allTo.Rows.Count > 0;
        }

        void SetControlMode(int mode)
        {
            // 0: waiting for the user; otherwise working (1 import, 2 send, 3 delete).
            bool idle = mode == 0;
            simpleButtonAdd.Enabled = idle;
            simpleButtonAddAll.Enabled = idle;
            simpleButtonRemove.Enabled = idle;
            simpleButtonRemoveAll.Enabled = idle;
            simpleButtonDelEmployee.Enabled = idle;
            lookUpEdit1FromDevices.Enabled = idle;
            checkedComboBoxEditToDevices.Enabled = idle;
            popupContainerEditDepartment.Enabled = idle;
            // Same rule as checkedComboBoxEditToDevices_EditValueChanged, and in addition it
            // requires the screen to be idle.
            simpleButtonSync.Enabled = idle && !string.IsNullOrEmpty(GetSelectedDeviceIds()) && allTo != null && allTo.Rows.Count > 0;
        }

        /// <summary>
        /// Takes the connection of a terminal of the database (its id) among the ones the parameters load
        /// as the screen's device communication; false when it has none (disabled or unknown)
        /// </summary>
        bool ek(string idDevice)
        {
            // program is cleared first, so a failed lookup leaves it null and el and em then do
            // nothing. With duplicate ids the last match wins, because the loop does not stop
            // early.
            program = null;
            foreach (DeviceConnections.DeviceConnection d in Parametro.appLogic.Logic.Parameters.AllDevices)
            {
                if (d.IdDevice == idDevice) program = d;
            }
            // The device type name is kept as text; IsDeviceConnected parses it as a log category.
            programName = program == null ? null : program.TimeTrackDeviceType.ToString();
            return program != null;
        }

        /// <summary>
        /// Connects the device communication to the terminal at that address
        /// </summary>
        bool el(string ipMachine)
        {
            // Connects only when program belongs to this address. A connection that is already
            // open is reused without a new ConnectEthernet.
            if (program == null || program.Ip != ipMachine)
                return false;
            return program.Connected || program.ConnectEthernet();
        }

        /// <summary>
        /// Disconnects the device communication from the terminal at that address
        /// </summary>
        bool em(string ipMachine)
        {
            // Returns false without acting when there is no connection for this address or it is
            // already closed. Connected is cleared after Disconnect.
            if (program == null || program.Ip != ipMachine || !program.Connected)
                return false;
            program.Disconnect();
            program.Connected = false;
            return true;
        }

        /// <summary>
        /// Select all device checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectAllDevices_Click(object sender, EventArgs e)
        {
            // Ticks every terminal in allDevices.
            checkedComboBoxEditToDevices.CheckAll();
        }

        /// <summary>
        /// Deselect all device checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DeselectAllDevices_Click(object sender, EventArgs e)
        {
            // An empty EditValue leaves no terminal ticked, so GetSelectedDeviceIds then returns
            // an empty string.
            checkedComboBoxEditToDevices.EditValue = "";
        }

        /// <summary>
        /// Select all devices on the tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectAllTreeNodes_Click(object sender, EventArgs e)
        {
            // Sets every node directly, at any depth; the parent and child rules are not needed
            // because every node ends up checked.
            treeListDepartment.NodesIterator.DoOperation(node => node.SetValue("Checked", true));
        }

        /// <summary>
        /// Deselect all devices on the tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DeselectAllTreeNodes_Click(object sender, EventArgs e)
        {
            UncheckAllNodes();
        }

        /// <summary>
        /// Add all users from the left side to the right side
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void simpleButtonAddAll_Click(object sender, EventArgs e)
        {
            // Selects every row in the view and then reuses the single-add path, so users already
            // on the right are still skipped.
            gridViewFrom.SelectAll();
            simpleButtonAdd_Click(sender, e);
        }

        /// <summary>
        /// Add one user from the left side to the right side
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            // The employees selected on the left go to the right (once each).
            if (allFrom == null)
                return;
            // Each selected row of the left grid is handled by its row handle; a handle without a
            // data row is skipped.
            foreach (int handle in gridViewFrom.GetSelectedRows())
            {
                DataRow row = gridViewFrom.GetDataRow(handle);
                // A user already on the right, matched by its Number against allTo's IdEmployee
                // column, is skipped, so adding twice never duplicates a user. Convert.ToInt32
                // keeps the filter expression numeric.
                if (row == null || allTo.Select("IdEmployee = " + Convert.ToInt32(row["Number"])).Length > 0)
                    continue;
                // What the employee has to send: fingerprints, faces and palms.
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string idEmployee = row["IdEmployee"].ToString();
                // Columns are filled in order. Example: employee number 12 with two fingerprints
                // and one face becomes 12, 12, name, privilege 0, password, card 0
                // (LoadEmployeeData always sets 0), 2, 1, palm count, 0, 0, Enable 1 and the left
                // row's Id.
                allTo.Rows.Add(row["Number"], row["Number"], row["Name"], 0, row["Password"], row["Card"], db.GetEmployeeFingerPrint(idEmployee).Rows.Count, db.GetEmployeeFaces(idEmployee).Rows.Count,
                    new Palms().BuildPalmsList(idEmployee, db.GetEmployeesPalm(idEmployee)).Count, 0, 0, 1, row["Id"]);
            }
            // Refreshes the right grid and then the Synchronize button state.
            UpdateGrid();
            checkedComboBoxEditToDevices_EditValueChanged(sender, e);
        }

        /// <summary>
        /// Remove all users from the right side to the left one
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void simpleButtonRemoveAll_Click(object sender, EventArgs e)
        {
            // Clears only allTo; the left grid is untouched, so removing only drops users from the
            // send list.
            allTo.Rows.Clear();
            UpdateGrid();
            checkedComboBoxEditToDevices_EditValueChanged(sender, e);
        }

        public bool IsAdmin
        {
            get { return isAdmin; }
            set { isAdmin = value; }
        }

        /// <summary>
        /// Check the user ids to create the message box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckUserIds_Click(object sender, EventArgs e)
        {
            // The numbers of the terminal chosen in "From" that no employee has
            if (lookUpEdit1FromDevices.EditValue == null || lookUpEdit1FromDevices.EditValue.ToString() == "0")
                return;
            // Same terminal read as the import, but nothing is written. The terminal's numbers
            // that no employee has are reported in a single warning.
            ArrayList users = ReadFromDeviceUsers();
            if (users == null)
                return;
            DataTable employees = main != null ? main.getEmployees() : Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("");
            List<string> missing = new List<string>();
            foreach (object user in users)
            {
                string number = user.GetType().GetProperty("Number").GetValue(user).ToString();
                // Numbers are compared as text against the employees' number column.
                if (!employees.Rows.Cast<DataRow>().Any(r => r["number"].ToString() == number))
                    missing.Add(number);
            }
            // No message is shown when every number already exists.
            if (missing.Count > 0)
                XtraMessageBox.Show(LanguageResource.Get("HaveSomeEmployeesNumbersDoesntExistInTimeTrack") + ": " + string.Join(", ", missing), LanguageResource.Get("Device"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ActivateBackground()
        {
            // CancelAsync only requests a stop. A worker that is still busy is not restarted by
            // this call.
            if (_worker == null)
                return;
            _worker.CancelAsync();
            if (!_worker.IsBusy)
                _worker.RunWorkerAsync();
        }

        void LoadEmployeeData(DataTable idEmployeeData)
        {
            // The employees on the left: id, terminal number, name, and what the terminal takes of them.
            allFrom = new DataTable("Employees");
            allFrom.Columns.Add("IdEmployee", typeof(string));
            allFrom.Columns.Add("Number", typeof(int));
            allFrom.Columns.Add("Name", typeof(string));
            allFrom.Columns.Add("Password", typeof(int));
            allFrom.Columns.Add("Card", typeof(int));
            allFrom.Columns.Add("Id", typeof(int));
            // Rows are numbered 1, 2, 3 in input order; the add handler carries this value to the
            // hidden Id column on the right.
            int id = 1;
            foreach (DataRow row in idEmployeeData.Rows)
            {
                int password;
                // The password column is optional. A missing column, DBNull or non-numeric text
                // leaves 0, because TryParse sets 0 on failure.
                int.TryParse(idEmployeeData.Columns.Contains("password") ? row["password"].ToString() : "", out password);
                // Card is always 0 here. number must convert to an int, or the whole load throws.
                allFrom.Rows.Add(row["idEmployees"].ToString(), Convert.ToInt32(row["number"]), row["name"].ToString(), password, 0, id++);
            }
            gridControlFrom.DataSource = allFrom;
        }

        void StartSynchronization()
        {
            // Does nothing when no target is ticked, the list is empty, or a synchronization is
            // already running.
            if (string.IsNullOrEmpty(GetSelectedDeviceIds()) || allTo == null || allTo.Rows.Count == 0 || _worker.IsBusy)
                return;
            control = 2;
            _backGroundProcessedCount = 0;
            SetControlMode(control);
            // allTo.Copy gives the worker its own table, so the UI may change allTo while the
            // worker runs. The check states are read here on the UI thread and passed by position:
            // ids, users, password, card, clear.
            _worker.RunWorkerAsync(new object[] { GetSelectedDeviceIds(), allTo.Copy(), checkEditSendPassword.Checked, checkEditSendCard.Checked, checkEditClearBeforeSincronize.Checked });
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends the users on the right to each terminal checked: its connection (OIDTimeTrack), then
            // one user after the other.
            object[] args = (object[])e.Argument;
            DataTable users = (DataTable)args[1];
            bool sendPassword = (bool)args[2], sendCard = (bool)args[3], clear = (bool)args[4];
            List<string> errors = new List<string>();
            // The ids are split on ';' or ','; each one is an IdDevice number. Example: "1;3"
            // sends to the first and third terminals of allDevices.
            foreach (string idDevice in ((string)args[0]).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataRow device = allDevices.Select("IdDevice = " + Convert.ToInt32(idDevice.Trim()))[0];
                DeviceConnections.DeviceConnection dev = null;
                foreach (DeviceConnections.DeviceConnection d in Parametro.appLogic.Logic.Parameters.AllDevices)
                {
                    // As in ek, the last connection whose IdDevice equals the row's OIDTimeTrack
                    // is the one used.
                    if (d.IdDevice == device["OIDTimeTrack"].ToString()) dev = d;
                }
                // A terminal is skipped with an error line when it has no connection or is not
                // connected after ConnectEthernet; the other terminals still get the users.
                if (dev == null || (!dev.Connected && !dev.ConnectEthernet()) || !dev.Connected)
                {
                    errors.Add(device["Alias"] + " " + LanguageResource.Get("is-disconnected"));
                    continue;
                }
                try
                {
                    // Clearing browses the terminal's users and deletes each one's enrollment with
                    // the value 12 before any user is written.
                    if (clear)
                    {
                        // CurrentDevice is shared state; it is written here from the worker
                        // thread.
                        CurrentDevice.IpMachine = device["Ip"].ToString();
                        CurrentDevice.PortMachine = Convert.ToInt32(device["Port"]);
                        CurrentDevice.PasswordMachine = Convert.ToInt32(device["Password"]);
                        foreach (object user in dev.BrowseDevice(CurrentDevice))
                            dev.DeleteEnrollData(Convert.ToInt32(user.GetType().GetProperty("Number").GetValue(user)), 12);
                    }
                    foreach (DataRow user in users.Rows)
                    {
                        // Cancellation is checked only between users; the finally block still
                        // closes the connection.
                        if (_worker.CancellationPending) break;
                        // Password and card are sent only when their option is ticked and the
                        // value is non-zero; otherwise empty text is sent. Example: password 1234
                        // with the option unticked is sent as "". Enable 1 means enabled.
                        dev.SetUserInfo(Convert.ToInt32(user["Number"]), user["Name"].ToString(), sendPassword && Convert.ToInt32(user["Password"]) != 0 ? user["Password"].ToString() : "",
                            Convert.ToInt32(user["Privilege"]), Convert.ToInt32(user["Enable"]) == 1, sendCard && Convert.ToInt32(user["Card"]) != 0 ? user["Card"].ToString() : "", "", "");
                        _backGroundProcessedCount++;
                        // BeginInvoke posts the caption update without waiting, so the count shown
                        // can lag behind the work.
                        BeginInvoke(_setProgressText);
                    }
                }
                finally
                {
                    // Runs for each terminal that was reached, also after an exception. Such an
                    // exception still ends the whole DoWork and arrives as e.Error.
                    dev.Disconnect();
                    dev.Connected = false;
                }
            }
            // Only unreachable terminals appear in this list; after an exception this line is not
            // reached and the error comes through e.Error instead.
            e.Result = errors;
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. It re-enables the editors and clears the caption count before
            // reporting an exception as an error, or else the list of unreachable terminals when
            // there is one.
            control = 0;
            SetControlMode(control);
            ResetProgress();
            if (e.Error != null)
            {
                LogicLayer.DebugException(e.Error);
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (((List<string>)e.Result).Count > 0)
            {
                XtraMessageBox.Show(string.Join("\n", (List<string>)e.Result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Closes the wait form in every case, after any message has been dismissed.
            UserSavedComplete();
        }

        void ResetProgress()
        {
            // Zero hides the bracketed count in the caption.
            _backGroundProcessedCount = 0;
            SetProgressText();
        }

        public void DeactivateBackground()
        {
            if (_worker == null)
                return;
            // The worker is disposed even when it is still busy, and the processed count is reset.
            if (_worker.IsBusy)
                _worker.CancelAsync();
            // Dispose comes right after CancelAsync, without waiting for the worker to finish.
            _worker.Dispose();
            _backGroundProcessedCount = 0;
        }

        /// <summary>
        /// Gives the same column names as _allDevUsers, but every column is untyped.
        /// </summary>
        public DataTable GenerateUserInformationTable()
        {
            DataTable userInformation = new DataTable();
            userInformation.Columns.Add("IdEmployee");
            userInformation.Columns.Add("Number");
            userInformation.Columns.Add("Name");
            userInformation.Columns.Add("Privilege");
            userInformation.Columns.Add("Password");
            userInformation.Columns.Add("Card");
            userInformation.Columns.Add("FingerPrints");
            userInformation.Columns.Add("Faces");
            userInformation.Columns.Add("Palms");
            userInformation.Columns.Add("FaceVisibleLight");
            userInformation.Columns.Add("BioPhoto");
            userInformation.Columns.Add("Enable");
            userInformation.Columns.Add("Id");

            return userInformation;
        }

        string GetSelectedDeviceIds()
        {
            // The numbers (IdDevice) of the terminals checked on the right, separated by ';'.
            return checkedComboBoxEditToDevices.EditValue == null ? "" : checkedComboBoxEditToDevices.EditValue.ToString().Replace(" ", "");
        }

        public void UserSavedComplete()
        {


            // Closes the wait dialog once the save has finished.
            WaitFormHelper.CloseWaitForm();
        }

        /// <summary>
        /// Create the task for the device envio de usuarios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void simpleButtonCreateTask_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean resources used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds imageCollection1, created with this container. The child controls
            // are disposed with the control tree by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializate controls
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControlMain = new DevExpress.XtraEditors.GroupControl();
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            checkedComboBoxEditToDevices = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            gridControlFrom = new DevExpress.XtraGrid.GridControl();
            gridViewFrom = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridControlTo = new DevExpress.XtraGrid.GridControl();
            gridViewTo = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupFrom = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupTo = new DevExpress.XtraLayout.LayoutControlGroup();
            simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSync = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRemoveAll = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRemove = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAddAll = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnPrivilege = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnPassword = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCard = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFingerPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFromIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFromNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFromName = new DevExpress.XtraGrid.Columns.GridColumn();
            lookUpEdit1FromDevices = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlItemFrom = new DevExpress.XtraLayout.LayoutControlItem();
            popupContainerEditDepartment = new DevExpress.XtraEditors.PopupContainerEdit();
            popupContainerControlDepartments = new DevExpress.XtraEditors.PopupContainerControl();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            treeListDepartment = new DevExpress.XtraTreeList.TreeList();
            treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            gridColumnFromId = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            simpleButtonDelEmployee = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItemDelUserDevice = new DevExpress.XtraLayout.LayoutControlItem();
            gridColumnFaces = new DevExpress.XtraGrid.Columns.GridColumn();
            checkEditClearAndImport = new DevExpress.XtraEditors.CheckEdit();
            checkEditImport = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleButtonCreateTask = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditClearBeforeSincronize = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditSendPalm = new DevExpress.XtraEditors.CheckEdit();
            checkEditSendBioPhoto = new DevExpress.XtraEditors.CheckEdit();
            checkEditSendVisibleLight = new DevExpress.XtraEditors.CheckEdit();
            checkEditSendFace = new DevExpress.XtraEditors.CheckEdit();
            checkEditSendFingerPrint = new DevExpress.XtraEditors.CheckEdit();
            checkEditSendCard = new DevExpress.XtraEditors.CheckEdit();
            checkEditSendPassword = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditDelete = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            gridColumnFaceVisibleLight = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnBioPhoto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnPalm = new DevExpress.XtraGrid.Columns.GridColumn();

            gridControlFrom.MainView = gridViewFrom;
            gridViewFrom.GridControl = gridControlFrom;
            gridViewFrom.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumnFromIdEmployee,
                gridColumnFromNumber,
                gridColumnFromName,
                gridColumnFromId});

            gridControlTo.MainView = gridViewTo;
            gridViewTo.GridControl = gridControlTo;
            gridControlTo.RepositoryItems.Add(repositoryItemImageComboBox1);
            gridViewTo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumnIdEmployee,
                gridColumnNumber,
                gridColumnName,
                gridColumnPrivilege,
                gridColumnPassword,
                gridColumnCard,
                gridColumnFingerPrint,
                gridColumnFaces,
                gridColumnPalm,
                gridColumnFaceVisibleLight,
                gridColumnBioPhoto,
                gridColumnEnable,
                gridColumnId});

            treeListDepartment.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                treeListColumnId,
                treeListColumnType,
                treeListColumnName,
                treeListColumnNumber});
            treeListDepartment.StateImageList = imageCollection1;

            popupContainerControlDepartments.Controls.Add(treeListDepartment);
            popupContainerEditDepartment.Properties.PopupControl = popupContainerControlDepartments;

            gridColumnFromIdEmployee.FieldName = "IdEmployee";
            gridColumnFromIdEmployee.Visible = false;
            gridColumnFromNumber.FieldName = "Number";
            gridColumnFromName.FieldName = "Name";
            gridColumnFromId.FieldName = "Id";
            gridColumnFromId.Visible = false;
            gridColumnIdEmployee.FieldName = "IdEmployee";
            gridColumnNumber.FieldName = "Number";
            gridColumnName.FieldName = "Name";
            gridColumnPrivilege.FieldName = "Privilege";
            gridColumnPassword.FieldName = "Password";
            gridColumnCard.FieldName = "Card";
            gridColumnFingerPrint.FieldName = "FingerPrints";
            gridColumnFaces.FieldName = "Faces";
            gridColumnPalm.FieldName = "Palms";
            gridColumnFaceVisibleLight.FieldName = "FaceVisibleLight";
            gridColumnBioPhoto.FieldName = "BioPhoto";
            gridColumnEnable.FieldName = "Enable";
            gridColumnId.FieldName = "Id";
            gridColumnId.Visible = false;
            treeListColumnId.FieldName = "Id";
            treeListColumnId.Visible = false;
            treeListColumnType.FieldName = "Type";
            treeListColumnType.Visible = false;
            treeListColumnName.FieldName = "Name";
            treeListColumnNumber.FieldName = "Number";
            treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");

            lookUpEdit1FromDevices.Name = "lookUpEdit1FromDevices";
            lookUpEdit1FromDevices.EditValueChanged += lookUpEdit1FromDevices_EditValueChanged;
            checkedComboBoxEditToDevices.Name = "checkedComboBoxEditToDevices";
            checkedComboBoxEditToDevices.EditValueChanged += checkedComboBoxEditToDevices_EditValueChanged;
            popupContainerEditDepartment.Name = "popupContainerEditDepartment";
            popupContainerEditDepartment.Closed += popupContainerEditDepartment_Closed;
            treeListDepartment.Name = "treeListDepartment";
            treeListDepartment.GetStateImage += treeListDepartment_GetStateImage;
            treeListDepartment.KeyDown += treeListDepartment_KeyDown;
            treeListDepartment.MouseDown += treeListDepartment_MouseDown;
            gridControlFrom.Name = "gridControlFrom";
            gridControlTo.Name = "gridControlTo";
            simpleButtonAdd.Name = "simpleButtonAdd";
            simpleButtonAdd.Click += simpleButtonAdd_Click;
            simpleButtonAddAll.Name = "simpleButtonAddAll";
            simpleButtonAddAll.Click += simpleButtonAddAll_Click;
            simpleButtonRemove.Name = "simpleButtonRemove";
            simpleButtonRemove.Click += (sender, e) =>
            {
                foreach (int handle in gridViewTo.GetSelectedRows().OrderByDescending(h => h))
                    allTo.Rows.Remove(gridViewTo.GetDataRow(handle));
                UpdateGrid();
                checkedComboBoxEditToDevices_EditValueChanged(sender, e);
            };
            simpleButtonRemoveAll.Name = "simpleButtonRemoveAll";
            simpleButtonRemoveAll.Click += simpleButtonRemoveAll_Click;
            simpleButtonSync.Name = "simpleButtonSync";
            simpleButtonSync.Click += (sender, e) => StartSynchronization();
            simpleButtonExit.Name = "simpleButtonExit";
            simpleButtonExit.Click += (sender, e) => { if (main != null) main.removeXtraUserControl(this); };
            simpleButtonDelEmployee.Name = "simpleButtonDelEmployee";
            simpleButtonCreateTask.Name = "simpleButtonCreateTask";
            checkEditSendPassword.Name = "checkEditSendPassword";
            checkEditSendCard.Name = "checkEditSendCard";
            checkEditClearBeforeSincronize.Name = "checkEditClearBeforeSincronize";
            checkEditSendFingerPrint.Name = "checkEditSendFingerPrint";
            checkEditSendFace.Name = "checkEditSendFace";
            checkEditSendPalm.Name = "checkEditSendPalm";
            checkEditSendVisibleLight.Name = "checkEditSendVisibleLight";
            checkEditSendBioPhoto.Name = "checkEditSendBioPhoto";
            checkEditDelete.Name = "checkEditDelete";
            checkEditImport.Name = "checkEditImport";
            checkEditClearAndImport.Name = "checkEditClearAndImport";
            EventHandler import = (sender, e) =>
            {
                if (((CheckEdit)sender).Checked && lookUpEdit1FromDevices.EditValue != null)
                    ImportDeviceUsers();
            };
            checkEditImport.CheckedChanged += import;
            checkEditClearAndImport.CheckedChanged += import;

            // From: a terminal or the departments' employees; to: the terminals checked; what is sent.
            DevExpress.XtraLayout.LayoutControlItem[] items = {
                layoutControlItemFrom, layoutControlItem14, layoutControlItem13, layoutControlItem1, layoutControlItem2, layoutControlItem4, layoutControlItem6, layoutControlItem7, layoutControlItem8,
                layoutControlItem5, layoutControlItem3, layoutControlItem12, layoutControlItem16, layoutControlItem17, layoutControlItem18,
                layoutControlItem19, layoutControlItem20, layoutControlItem21, layoutControlItem11, layoutControlItem22, layoutControlItem9,
                layoutControlItemDelUserDevice, layoutControlItem15, layoutControlItem10 };
            Control[] controls = {
                lookUpEdit1FromDevices, checkEditImport, checkEditClearAndImport, popupContainerEditDepartment, gridControlFrom, simpleButtonAdd, simpleButtonAddAll, simpleButtonRemove, simpleButtonRemoveAll,
                checkedComboBoxEditToDevices, gridControlTo, checkEditSendPassword, checkEditSendCard, checkEditSendFingerPrint, checkEditSendFace,
                checkEditSendPalm, checkEditSendVisibleLight, checkEditSendBioPhoto, checkEditClearBeforeSincronize, checkEditDelete, simpleButtonSync,
                simpleButtonDelEmployee, simpleButtonCreateTask, simpleButtonExit };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Control = controls[i];
                items[i].TextVisible = i == 0 || i == 3 || i == 9;
                layoutControlMain.Controls.Add(controls[i]);
                layoutControlGroup1.Items.Add(items[i]);
            }
            layoutControlItemDelUserDevice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlMain.Dock = DockStyle.Fill;
            groupControlMain.Dock = DockStyle.Fill;
            layoutControlMain.Root = layoutControlGroup1;
            groupControlMain.Controls.Add(layoutControlMain);
            Controls.Add(groupControlMain);
            Controls.Add(popupContainerControlDepartments);
            Name = "DeviceUserDifusion";
        }
    }

}
