/*
 * Runs one timed pass of the service for a client and handles scheduled relay alarms.
 * ProcessService is called repeatedly: it reloads parameters once per day, fires alarms due in the
 * current minute, launches a background thread for each due scheduled service, and starts or
 * polices a single worker thread that runs the periodic checks. The worker and ProcessService
 * share m_shutdownEvent, workerThread and threadStarted. An unset event means a worker is still
 * running. RunningServices holds the ids of services currently executing so they are not launched
 * twice. CheckCloud and GetAccounts read the cloud account list from the configured database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using time.track.logic;
using System.IO;
using time.track.utils;
using System.Threading;

namespace time.track
{
    /// <summary>
    /// Use this service to calculations. - ixbeDex.cs
    /// </summary>
    partial class ixbeDex
    {
        /// <summary>
        /// Load all devices from database
        /// * Build all connector of device (Parameters.LoadDevices, shared with the back office)
        /// </summary>
        public void LoadDevices()
        {
            Logic.Parameters.LoadDevices();
        }

        public void ProcessService() {
            // runningDate holds the last date parameters were loaded, so the first call after
            // midnight reloads them once for the new day.
            if (this.runningDate != DateTime.Now.Date) {
                this.LoadParameters();
                this.runningDate = DateTime.Now.Date;
            }
            Shared.Log.Debug(("CheckChanges begin at " + (this.UseCloud ? this.ClientId : "")));
            try {
                // Alarm errors are caught here so a failing alarm never stops the service check or
                // the worker start below.
                if (this.NeedToProcessPlayAlarm) {
                    this.ProcessAlarms();
                }
            }
            catch (Exception e) {
                Shared.Log.Error(((this.UseCloud ? this.ClientId : "") + " Error processing alarm: " + e.Message), e);
            }
            try {
                Shared.Log.Debug(((this.UseCloud ? this.ClientId : "") + " Check services"));
                DataTable dataServices = this.Logic.DbMethods.GetServicesToRun();
                foreach (DataRow serviceRow in dataServices.Rows) {
                    string idCloudService = serviceRow["idCloudService"].ToString();
                    // A service whose id is in RunningServices is skipped until its thread removes
                    // it.
                    if (this.RunningServices.Contains(idCloudService)) {
                    }
                    else {
                        // A service with no nextRun is not executed on this pass; only its first
                        // run date is computed and stored, and a later pass launches it.
                        if (string.IsNullOrEmpty(serviceRow["nextRun"].ToString())) {
                            this.Logic.DbMethods.UpdateServiceNextRun(idCloudService, SharedUtils.GetNextRunDate(time.track.logic.Utils.GetBoolFromString(serviceRow["repeat"].ToString(), true), Convert.ToDateTime(serviceRow["date"]), serviceRow["daysToRepeat"].ToString(), serviceRow["time"].ToString(), time.track.logic.Utils.GetBoolFromString(serviceRow["repeatTime"].ToString(), true), serviceRow["timeToRepeat"].ToString(), serviceRow["repeatDuration"].ToString()));
                        }
                        else {
                            // Each service runs on its own background thread. Last run is stamped
                            // before execution, and the next run is recomputed afterwards, so a
                            // long-running task gets its next date from the schedule values in the
                            // row.
                            Thread serviceThread = new Thread(() => {
                                this.RunningServices.Add(idCloudService);
                                this.Logic.DbMethods.UpdateServiceLastRun(idCloudService, DateTime.Now);
                                this.ExecuteServiceTask(serviceRow);
                                this.Logic.DbMethods.UpdateServiceNextRun(idCloudService, SharedUtils.GetNextRunDate(time.track.logic.Utils.GetBoolFromString(serviceRow["repeat"].ToString(), true), Convert.ToDateTime(serviceRow["date"]), serviceRow["daysToRepeat"].ToString(), serviceRow["time"].ToString(), time.track.logic.Utils.GetBoolFromString(serviceRow["repeatTime"].ToString(), true), serviceRow["timeToRepeat"].ToString(), serviceRow["repeatDuration"].ToString()));
                                // Removal comes only after the next run is stored, so the id stays
                                // blocked for the whole execution.
                                this.RunningServices.Remove(idCloudService);
                            });
                            serviceThread.IsBackground = true;
                            serviceThread.Start();
                        }
                    }
                }
            }
            catch (Exception e) {
                Shared.Log.Error((this.UseCloud ? this.ClientId : "") + " Error processing if task need to run: " + e.Message, e);
            }
            // WaitOne with a zero timeout only tests the event. A null or set event means no
            // worker is active, and the else branch starts one.
            if (this.m_shutdownEvent != null && !this.m_shutdownEvent.WaitOne(TimeSpan.Zero, true)) {
                // The year check excludes the default DateTime (year 1) before any worker has
                // started. For example, with TimeToKillThread = 30 and a worker started at 10:00,
                // a call at 10:31 forces termination. A value of 0 or less disables it.
                if (threadStarted.Year > 2010 && TimeToKillThread > 0 && threadStarted.AddMinutes(TimeToKillThread) < DateTime.Now) {
                    Shared.Log.Debug((this.UseCloud ? this.ClientId : "") + " the thread has been running for a long time, forcing thread to terminate");
                    // Setting the event marks the worker slot as free, so the next call starts a
                    // new worker even if the old thread has not finished. Join waits at most one
                    // second, and Abort is used only when ForceAbort is true.
                    this.m_shutdownEvent.Set();
                    workerThread.Join(1000);
                    if (ForceAbort) {
                        workerThread.Abort();
                    }
                }
                else {
                    Shared.Log.Info((this.UseCloud ? this.ClientId : "") + " Another thread is running, not check if are task to execute");

                }
            }
            else {
                // A fresh unset event is created for each worker, and threadStarted is recorded
                // for the timeout check above.
                this.m_shutdownEvent = new ManualResetEvent(false);
                workerThread = new Thread(() => {
                    this.ExecuteTasks();
                });
                workerThread.IsBackground = true;
                workerThread.Start();
                threadStarted = DateTime.Now;
            }
        }
        private void ExecuteTasks() {
            // The event is copied to a local before the checks run. If ProcessService later
            // replaces m_shutdownEvent after a forced timeout, this thread still sets its own
            // event and not the newer worker's.
            ManualResetEvent doneEvent = this.m_shutdownEvent;
            // Checks run one after another in this fixed order on the worker thread. The event is
            // set only after every check has returned.
            this.CheckFolderSAP();
            this.CheckAlerts();
            this.CheckEmails();
            this.CheckSMS();
            this.CheckEmployeesDeleted();
            this.CheckNotTratedMovements();
            this.CheckRensanexExcel();
            this.CheckAutomaticInsOuts();
            this.CheckSapWS();
            this.CheckNotTratedTaskMovements();
            this.CheckAutomaticalyAppovedTaskMovements();
            this.CheckImportEticadata();
            this.CheckExportTaksSGM();
            doneEvent.Set();
            Shared.Log.Debug(((this.UseCloud ? this.ClientId : "") + " End running thread: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>
        /// Returns true and fills clients only when AppSettings.txt exists next to the entry
        /// assembly and its decoded content enables cloud mode. Any exception returns false, and
        /// clients may hold entries already added.
        /// </summary>
        public static bool CheckCloud(out List<string> clients) {
            clients = new List<string>();
            bool UseCloud = false;
            try {
                string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                string connectionString = "";

                if (File.Exists(dir + "\\AppSettings.txt")) {
                    string stringPath = File.ReadAllText(dir + "\\AppSettings.txt");
                    string decodeString = Globals.Decode(stringPath, dir);
                    // The decoded text is '|' separated: field index 2 is the connection string
                    // and index 3 the cloud flag. With fewer fields, the connection string stays
                    // empty and cloud mode stays off.
                    string[] splits = decodeString.Split('|');
                    connectionString = (splits.Length > 2 ? splits[2] : "");
                    UseCloud = (splits.Length > 3 && Convert.ToBoolean(splits[3]));
                }
                if (UseCloud) {
                    DataTable dtAccounts = GetAccounts(connectionString);
                    for (int i = 0; i < dtAccounts.Rows.Count; i++) {
                        // Each client entry has the form "Account_id|ModuleService".
                        clients.Add(dtAccounts.Rows[i]["Account_id"].ToString() + "|" + dtAccounts.Rows[i]["ModuleService"].ToString());
                    }
                }
            }
            catch (Exception ex) {
                UseCloud = false;
                Shared.Log.Error("", ex);
            }
            return UseCloud;
        }

        /// <summary>
        /// Returns the active TIMETRACK_CLOUD accounts that have not expired. An empty connection
        /// string, no matching rows or a database error all give an empty DataTable, and errors are
        /// only logged.
        /// </summary>
        public static DataTable GetAccounts(string connectionString) {
            DataTable accounts = new DataTable();
            string queryExpired = "select * from Accounts where state > 0 " +
                                  "AND AccountType_id = 'TIMETRACK_CLOUD' AND ExpirationDate >= '{0}' ";
            string query = "";

            // The date has no time part, so the filter compares against today at 00:00:00, and
            // accounts expiring today are still returned.
            query = string.Format(queryExpired, DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss"));

            try {
                if (connectionString != "") {
                    try {
                        DataSet ds;
                        using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString)) {
                            ds = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(con, System.Data.CommandType.Text, query);
                        }

                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                            accounts = ds.Tables[0];
                        }
                    }
                    catch (Exception ex) {
                        Shared.Log.Error("", ex);
                    }
                }
            }
            catch (Exception e) {
                Shared.Log.Error("GetAccounts: " + e.Message, e);
            }

            return accounts;
        }

        #region Play alarm

        /// <summary>
        /// Each active alarm that is scheduled for today is passed to StartAlarm, which checks the
        /// minute. Any error ends the pass for all remaining alarms.
        /// </summary>
        private void ProcessAlarms() {
            try {
                DataTable dt = Logic.DbMethods.getAllAlarms(false);

                if (dt == null || dt.Rows.Count == 0)
                    return;

                foreach (DataRow dr in dt.Rows) {
                    if (Convert.ToBoolean(dr["active"])) {
                        if (ShouldStartAlarm(dr)) {
                            StartAlarm(dr);
                        }
                    }
                }
            }
            catch (Exception ex) {
                Shared.Log.Error((UseCloud ? ClientId : "") + " timerStartAlarm_Tick error", ex);
            }
        }

        /// <summary>
        /// Repeating alarms match on weekday; one-off alarms match when their date is today. The
        /// time of day is checked later in StartAlarm.
        /// </summary>
        private bool ShouldStartAlarm(DataRow row) {
            bool start = false;

            bool repeat = Convert.ToBoolean(row["repeat"]);

            if (repeat) {
                string daysToRepeat = row["daysToRepeat"].ToString();
                // DayOfWeek counts Sunday as 0, so the +1 gives Sunday = 1 through Saturday = 7.
                // For example, on Wednesday (3) the string "246" matches "4". The check is a
                // substring test on daysToRepeat.
                string current = ((int)DateTime.Now.DayOfWeek + 1).ToString();

                if (daysToRepeat.Contains(current)) {
                    start = true;
                }
            }
            else {
                DateTime date = Convert.ToDateTime(row["date"]);
                DateTime now = DateTime.Now;
                if (date.Date == now.Date) {
                    start = true;
                }
            }

            return start;
        }

        /// <summary>
        /// Plays the alarm only when the current hour and minute equal the row's "HH:mm" time.
        /// Seconds are ignored, so an alarm at "08:30" fires on any pass between 08:30:00 and
        /// 08:30:59, and fires once per pass in that minute.
        /// </summary>
        private void StartAlarm(DataRow row) {
            string time = row["time"].ToString();
            int delay = GetDelay(row);
            int relayToPlay = Convert.ToInt32(row["relay"]);
            bool alldev = Convert.ToBoolean(row["allDevices"]);
            string devids = row["devicesIds"].ToString().ToLower();

            DateTime dt = DateTime.Now;
            string[] splits = time.Split(':');
            DateTime auxDate = new DateTime(dt.Year, dt.Month, dt.Day, Convert.ToInt32(splits[0]), Convert.ToInt32(splits[1]), 0);

            if (auxDate.Hour == dt.Hour && auxDate.Minute == dt.Minute) {
                // Devices are reloaded from the database just before playing, so the alarm uses
                // the current device list and connections.
                LoadDevices();

                Shared.Log.Debug(((UseCloud ? ClientId : "") + " Play Alarm at " + (UseCloud ? ClientId : "") + ": " + auxDate.ToString("HH:mm:ss")));

                foreach (DeviceConnections.DeviceConnection dev in Logic.Parameters.AllDevices) {
                    // devicesIds is lowercased and matched by substring against each lowercased
                    // device id. allDevices bypasses the filter.
                    if (alldev || devids.Contains(dev.IdDevice.ToLower())) {
                        PlayAlarmOnDevice(dev, delay, relayToPlay);
                    }
                }
            }
        }

        /// <summary>
        /// secondsToPlay is the unlock duration. A value that cannot be converted, such as DBNull,
        /// falls back to 10 seconds.
        /// </summary>
        private int GetDelay(DataRow row) {
            try {
                return Convert.ToInt32(row["secondsToPlay"]);
            }
            catch {
                return 10;
            }
        }

        /// <summary>
        /// Errors are caught per device, so one unreachable device does not stop the alarm on the
        /// others.
        /// </summary>
        private void PlayAlarmOnDevice(DeviceConnections.DeviceConnection dev, int delay, int relayToPlay) {
            try {

                Shared.Log.Debug((UseCloud ? ClientId : "") + " TimeTrackDeviceType: " + dev.TimeTrackDeviceType.ToString());
                if (IsSupportedDevice(dev)) {
                    // Restabelecer conexão
                    if (!dev.Connected) {
                        dev.ConnectEthernet();
                    }

                    bool result = UnlockDeviceDoor(dev, delay, relayToPlay);

                    Shared.Log.Debug(result ? (UseCloud ? ClientId : "") + " Open relay success" : (UseCloud ? ClientId : "") + " Open relay failed");
                    // ZK devices are disconnected after the unlock; KMTronic connections are left
                    // open.
                    if (IsZkDevice(dev)) {
                        dev.Disconnect();
                    }
                }
                else {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " device not KMTronic!");
                }
            }
            catch (Exception ex) {
                Shared.Log.Error(((UseCloud ? ClientId : "") + " Error playing alarm on device: " + ex.Message), ex);
            }
        }

        /// <summary>
        /// Only KMTronic and the ZK connector types listed in IsZkDevice can play alarms; every
        /// other type is logged and skipped.
        /// </summary>
        private bool IsSupportedDevice(DeviceConnections.DeviceConnection dev) {
            return dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.KMTronicConector ||
                   IsZkDevice(dev);
        }

        private bool IsZkDevice(DeviceConnections.DeviceConnection dev) {
            return dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkConnector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkBioConnector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkIClockConector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkIClockConectorWorkCode ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkUSBBioConnector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkNewConnector;
        }

        /// <summary>
        /// A relay of 1 or 2 unlocks only that relay. Any other value unlocks both relays in turn.
        /// </summary>
        private bool UnlockDeviceDoor(DeviceConnections.DeviceConnection dev, int delay, int relayToPlay) {
            if (relayToPlay == 1 || relayToPlay == 2) {
                return dev.UnlockDoor(delay, relayToPlay);
            }
            else {
                // With &&, relay 2 is not attempted when unlocking relay 1 returns false.
                return dev.UnlockDoor(delay, 1) && dev.UnlockDoor(delay, 2);
            }
        }
        #endregion

        /// <summary>
        /// Decides whether a service row is due in the current minute. It applies the same weekday
        /// or date rule as alarms, then checks either the exact start time or a repeat slot inside
        /// the repeat window.
        /// </summary>
        private bool ShouldExecuteService(DataRow serviceRow) {
            bool shouldExecute = false;
            DateTime date = Convert.ToDateTime(serviceRow["date"]);
            bool execute = Convert.ToBoolean(serviceRow["repeat"]) ? serviceRow["daysToRepeat"].ToString().Contains(((int)DateTime.Now.DayOfWeek + 1).ToString()) : date.Date == DateTime.Now.Date;
            if (execute) {
                string time = serviceRow["time"].ToString();
                bool repeatTime = Convert.ToBoolean(serviceRow["repeatTime"]);
                string repeatTimeCadence = serviceRow["timeToRepeat"].ToString();
                string repeatDuration = serviceRow["repeatDuration"].ToString();
                DateTime timeNow = DateTime.Now;
                TimeSpan currentTime = SharedUtils.GetTimeSpanFromString(time);
                if ((currentTime.Hours == timeNow.Hour && currentTime.Minutes == timeNow.Minute)) {
                    shouldExecute = true;//check if we are on the exact time of this task.
                }
                else {
                    if (repeatTime) {
                        // baseDate is the most recent occurrence of the start time. If today's
                        // start is still ahead, the start from yesterday is used, so a window that
                        // began yesterday can still match.
                        DateTime baseDate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " " + time);
                        if (baseDate > DateTime.Now) {
                            baseDate = baseDate.AddDays(-1);
                        }
                        DateTime cadence = Convert.ToDateTime((DateTime.Now.ToString("yyyy-MM-dd") + " " + repeatTimeCadence));
                        DateTime duration = Convert.ToDateTime((DateTime.Now.ToString("yyyy-MM-dd") + " " + repeatDuration));

                        // Cadence and duration are stored as time-of-day strings and used as
                        // offsets from baseDate. Example: time 08:00, cadence 00:30, duration
                        // 02:00, now 09:30. currDate starts at 08:30, windowEnd is 10:00, and the
                        // loop tests 08:30, 09:00 and 09:30, which matches.
                        DateTime currDate = baseDate.AddHours(cadence.Hour).AddMinutes(cadence.Minute).AddSeconds(cadence.Second);
                        DateTime windowEnd = baseDate.AddHours(duration.Hour).AddMinutes(duration.Minute).AddSeconds(duration.Second);

                        // A cadence with zero hours and minutes becomes one hour, so the loop
                        // below always advances. Any seconds in it are dropped. currDate has
                        // already been set, so this change affects only the loop step.
                        if (cadence.Hour == 0 && cadence.Minute == 0) {
                            cadence = new DateTime(cadence.Year, cadence.Month, cadence.Day, 1, 0, 0);
                        }

                        // Slots are compared by hour and minute only, and the loop stops at the
                        // first match or once a slot passes windowEnd.
                        while (currDate <= windowEnd) {
                            if (currDate.Hour == timeNow.Hour && currDate.Minute == timeNow.Minute) {
                                shouldExecute = true;
                                break;
                            }
                            currDate = currDate.AddHours(cadence.Hour).AddMinutes(cadence.Minute).AddSeconds(cadence.Second);
                        }
                    }
                }
            }
            return shouldExecute;
        }
    }
}
