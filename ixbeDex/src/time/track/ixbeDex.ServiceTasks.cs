/*
 * Runs scheduled service tasks for the time-tracking program: ExecuteServiceTask picks a handler
 * from a service row's type, and the handlers recalculate stored data or punches over a window of
 * days, export to Talentia, or pull punch logs from network terminals. The terminal import goes
 * ImportMovements → VerifyNewMovsDevice for each device: raw records are staged in
 * MovimentsFromDevice, read back, passed to Logic.Core.NewMoviment, and marked imported.
 * RecalcMoviments and ImportMovements switch off
 * Logic.Parameters.ParametersDto.AutomaticRecalcData while they feed movements in, then put the
 * saved value back, so that flag is state shared with the rest of the program. Log lines carry the
 * client id as a prefix when UseCloud is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Dispatches on the idCloudServiceType column, compared as a string with the Oids
        /// constants; a type matching no case does nothing. Any exception from a handler, including
        /// a failed Convert.ToInt32 on a DBNull numberDaysBack, is caught here and logged with the
        /// row's idCloudService, so a failing task does not reach the caller.
        /// </summary>
        private void ExecuteServiceTask(DataRow serviceRow)
        {
            try
            {
                string serviceType = serviceRow["idCloudServiceType"].ToString();
                string serviceName = serviceRow["name"].ToString();
                Shared.Log.Info((UseCloud ? ClientId : "") + " Execute task " + serviceName + ", type " + serviceType + ", database ");

                switch (serviceType)
                {
                    case Oids.oidCloudServiceTypeRecalcStatistics:
                        Logic.Core.calcStatistics();
                        break;
                    //Sync devices time, sync all
                    case Oids.oidCloudServiceTypeSyncTime:
                        SyncDevicesTime();
                        break;
                    //Import moviments from all active devices
                    case Oids.oidCloudServiceTypeImportMoviments:
                        // numberDaysBack only narrows the read on ZK Universal terminals inside
                        // VerifyNewMovsDevice; other terminal types ignore it.
                        ImportMovements(Convert.ToInt32(serviceRow["numberDaysBack"]));
                        break;
                    case Oids.oidCloudServiceTypeRecalcData:
                        // GetEmployees is called before RecalcData starts, so an error loading the
                        // employee set lands in this method's catch rather than in RecalcData's.
                        RecalcData(Convert.ToInt32(serviceRow["numberDaysBack"]), GetEmployees(serviceRow));
                        break;
                    case Oids.oidCloudServiceTypeExportFiles:
                        ProcessExportFiles(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeAlerts:
                        ProcessAlertsSAP();
                        break;
                    case Oids.oidCloudServiceTypeRecalcMovimets:
                        RecalcMoviments(Convert.ToInt32(serviceRow["numberDaysBack"]), GetEmployees(serviceRow));
                        break;
                    case Oids.oidCloudServiceTypeBackupDatabase:
                        BackupDatabase();
                        break;
                    case Oids.oidCloudServiceTypeSendTaskToDevices:
                        SendTasksToDevices();
                        break;
                    case Oids.oidCloudServiceTypeImportPhcTaks:
                        ImportPhcTasks(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeExportTasksSGM:
                        ExportTasksSgm(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeImportPhcCanteen:
                        ImportPhcCanteen(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeExportPhcCanteen:
                        ExportPhcCanteen(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeImportPhcEmployeesCanteen:
                        ImportPhcEmployeesCanteen(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeDeleteDeviceMovements:
                        DeleteDeviceMovements();
                        break;
                    case Oids.oidCloudServiceTypeImportPhcMachinesSectors:
                        ImportPhcMachines(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeExportMovementsCSV:
                        ExportMovementsCSV(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeImportEmployeesTalentia:
                        ImportEmployeesTalentia(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeExportMovementsTalentia:
                        ExportMovementsTalentia(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeImportEmployeesGiaf:
                        ImportEmployeesGiaf(serviceRow);
                        break;
                    case Oids.oidCloudServiceTypeExportAbsencesExtraHoursGiaf:
                        ExportAbsencesExtraHoursGiaf(serviceRow);
                        break;
                    default:
                        //Task not recognized
                        break;
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error process task: " + serviceRow["idCloudService"].ToString(), e);
            }
        }

        /// <summary>
        /// Chooses the employees a task covers: when allEmployees is false, only those linked to
        /// this service by idCloudService; when true, every employee returned by
        /// getAllEmployeesDetails for Oids.oidUsers. A DBNull in allEmployees makes
        /// Convert.ToBoolean throw, and the caller's catch logs it.
        /// </summary>
        private DataTable GetEmployees(DataRow serviceRow)
        {
            if (!Convert.ToBoolean(serviceRow["allEmployees"]))
            {
                return Logic.DbMethods.GetCloudServiceEmployees(serviceRow["idCloudService"].ToString());
            }
            else
            {
                return Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
            }
        }

        /// <summary>
        /// Recalculates processed data over whole past days only. Run at 15:00 with daysBack 3,
        /// startDate is midnight three days ago and stopDate is 23:59:59 yesterday, so today is
        /// left out. With daysBack 0, stopDate falls one second before startDate and the window is
        /// empty.
        /// </summary>
        private void RecalcData(int daysBack, DataTable dtEmployees)
        {
            try
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + " Start Recalc data " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                DateTime startDate = DateTime.Now.Date.AddDays(-daysBack);
                // One second before today's midnight makes the last covered moment the end of
                // yesterday.
                DateTime stopDate = DateTime.Now.Date.AddSeconds(-1);
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Total employees: " + dtEmployees.Rows.Count);
                Shared.Log.Debug((UseCloud ? ClientId : "") + " startDate: " + startDate);
                Shared.Log.Debug((UseCloud ? ClientId : "") + " stopDate: " + stopDate);
                // Errors from the recalculation are logged by the catch below; the finish line is
                // logged in either case.
                Logic.Core.RecalcData(dtEmployees, "", startDate, stopDate, CloseDays, false, null);
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error recalc data: " + e.Message, e);
            }
            finally
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + " Finish Recalc data " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Re-feeds each employee's stored punches from midnight daysBack days ago up to the
        /// current moment, today included, unlike RecalcData. Rows not manually classified go
        /// through NewMoviment again with their stored device, date, number, direction and work
        /// code. Manually classified rows are not passed to NewMoviment again; only
        /// CheckMovementsParameters is called for them, with their stored coordinates.
        /// </summary>
        private void RecalcMoviments(int daysBack, DataTable dtEmployees)
        {
            try
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + " Start Recalc moviments " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // AddDays then .Date gives the same start as RecalcData, midnight daysBack days
                // ago; the stop here is the current moment, not yesterday's end.
                DateTime startDate = DateTime.Now.AddDays(-daysBack).Date;
                DateTime stopDate = DateTime.Now;

                Shared.Log.Debug((UseCloud ? ClientId : "") + " Total employees: " + dtEmployees.Rows.Count);
                Shared.Log.Debug((UseCloud ? ClientId : "") + " startDate: " + startDate);
                Shared.Log.Debug((UseCloud ? ClientId : "") + " stopDate: " + stopDate);
                for (int e = 0; e < dtEmployees.Rows.Count; e++)
                {
                    string idEmployee = dtEmployees.Rows[e]["idEmployees"].ToString();
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " idEmployee: " + idEmployee);
                    List<string> employees = new List<string>() { idEmployee };
                    // One query per employee, with a list holding just that id; a null result
                    // skips the employee and leaves the flag untouched.
                    DataTable dtMoviment = Logic.DbMethods.GetMovimentsFromIntervalByEmp(employees, startDate, stopDate);

                    if (dtMoviment != null)
                    {
                        //verify if is to process calcs
                        bool useCalcs = Logic.Parameters.ParametersDto.AutomaticRecalcData;
                        // The flag stays off only while this employee's rows are fed in and is put
                        // back after the inner loop.
                        Logic.Parameters.ParametersDto.AutomaticRecalcData = false;
                        foreach (DataRow row in dtMoviment.Rows)
                        {
                            string idDevice = row["device"].ToString();  //device
                            int verifyMethod = 0; //verifymethod
                            DateTime DateTime = Convert.ToDateTime(row["date"]); //Date
                            int enrollNumber = Convert.ToInt32(row["number"]); //number
                            // The punch's direction as stored (an exit: 1, else 0), so that
                            // without automatic analysis an exit is not typed again as an entry.
                            int attState = SharedUtils.IsExitMovement(row["movimentType"].ToString()) ? 1 : 0; // attState
                            string workCode = row["workCode"].ToString(); //workCode
                            // Convert.ToBoolean throws on a DBNull manualyClassified; that
                            // exception ends the whole recalculation through the outer catch.
                            if (!Convert.ToBoolean(row["manualyClassified"]))
                            {
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " main.Core.NewMoviment(idDevice, verifyMethod, date, enrollNumber, attState, false, workCode, true);");
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " " + idDevice + " " + verifyMethod + " " + DateTime + " " + enrollNumber + " " + attState + " " + false + " " + workCode + " " + true);
                                // Verify method is passed as 0, because a recalculation has only
                                // the stored fields. The employee id and
                                // name come from the row so no lookup by enroll number is needed.
                                Logic.Core.NewMoviment(idDevice, verifyMethod, DateTime, enrollNumber, attState, false, workCode, true, -1, row["idEmployees"].ToString(), row["name"].ToString());
                            }
                            else
                            {
                                Logic.Core.CheckMovementsParameters(row["idEmployees"].ToString(), workCode, DateTime, idDevice, row["latitude"].ToString(), row["longitude"].ToString(), null, true);
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " Moviment manualyClassified");
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " idDevice: " + idDevice + " verifyMethod: " + verifyMethod + " date: " + DateTime + " enrollNumber: " + enrollNumber + " attState: " + attState);
                            }
                        }
                        // Restores the saved value before the next employee, so each employee
                        // starts with the flag as it was.
                        Logic.Parameters.ParametersDto.AutomaticRecalcData = useCalcs;
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error recalc moviments: " + e.Message, e);
            }
            finally
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + " Finish Recalc moviments " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
            
        /// <summary>
        /// Polls every device in Logic.Parameters.AllDevices in list order. When UseMonitor is true
        /// it returns before touching the flag, and the finally still logs the finish. Otherwise
        /// AutomaticRecalcData is saved, set false for the whole poll, and restored after the last
        /// device.
        /// </summary>
        protected void ImportMovements(int daysBack)
        {
            try
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + " Start Import moviments " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (Logic.Parameters.ParametersDto.UseMonitor == true)
                {
                    Shared.Log.Info((UseCloud ? ClientId : "") + " Use of monitor is active, ignore import of moviments");
                    return;
                }
                bool useCalcs = Logic.Parameters.ParametersDto.AutomaticRecalcData;
                Logic.Parameters.ParametersDto.AutomaticRecalcData = false;
                // Each device has its own try, so an error on one device is logged and the loop
                // moves on to the next.
                for (int c = 0; c < Logic.Parameters.AllDevices.Count; c++)
                {
                    try
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " _logic.Parameters.AllDevices [" + c + "]");
                        // daysBack reaches VerifyNewMovsDevice unchanged for every device.
                        VerifyNewMovsDevice((DeviceConnections.DeviceConnection)Logic.Parameters.AllDevices[c], daysBack);
                        Shared.Log.Debug(string.Format("{0} FormMain: after VerifyNewMovsDevice({1} )", UseCloud ? ClientId : "", c));
                    }
                    catch (Exception e)
                    {
                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error trying to verify new movs in device id " + ((DeviceConnections.DeviceConnection)Logic.Parameters.AllDevices[c]).IdDevice + " name : " + ((DeviceConnections.DeviceConnection)Logic.Parameters.AllDevices[c]).Name, e);
                    }
                }
                Logic.Parameters.ParametersDto.AutomaticRecalcData = useCalcs;
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error import moviments, thread: " + e.Message, e);
            }
            finally
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + " Finish Import moviments " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Builds a map from rhEmployeeNumber to idEmployees, both as strings, for the employees
        /// visible to the authenticated user. Rows with an empty number are skipped, and on a
        /// duplicate number the first row kept wins: two rows numbered 15 leave the id of the
        /// first. A null table gives an empty map.
        /// </summary>
        public Hashtable LoadHashtableEmployeesTime()
        {
            Hashtable hashtableEmployees = new Hashtable();

            DataTable dtAllEmployees = Logic.DbMethods.getAllEmployeesDetails(Logic.Parameters.UserAutentication.IdUser, false, false);

            try
            {
                if (dtAllEmployees == null)
                {
                    // Returning here is inside the try, so the Dispose below is skipped and never
                    // called on null.
                    return hashtableEmployees;
                }
                Shared.Log.Debug((UseCloud ? ClientId : "") + " dtAllEmployees: " + dtAllEmployees.Rows.Count);
                foreach (DataRow dw in dtAllEmployees.Rows)
                {
                    // A bad row is logged and skipped; the other rows are still loaded.
                    try
                    {
                        string key = dw["rhEmployeeNumber"].ToString();
                        if (key != "")
                        {
                            if (!hashtableEmployees.ContainsKey(key))
                            {
                                hashtableEmployees.Add(key, dw["idEmployees"].ToString());
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error: " + e.Message, e);
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error Loading HashtableAssiduityEmployees in form Main! " + e.Message, e);
            }
            dtAllEmployees.Dispose();
            return hashtableEmployees;
        }

        /// <summary>
        /// Pulls new punches from one terminal and turns them into movements. In cloud demo mode a
        /// movement count over the licence limit stops the import. USB types, non-time devices when
        /// OnlyTimeDevices is set, ADMS devices and disabled devices are also skipped, as are
        /// devices that fail a ping when CheckPing is set. Otherwise the device is connected, its
        /// records are staged in MovimentsFromDevice in batches, read back, and each one is handed
        /// to NewMoviment. Successful rows are marked imported, and the device is disconnected at
        /// the end.
        /// </summary>
        public void VerifyNewMovsDevice(DeviceConnections.DeviceConnection device, int daysBack)
        {
            if (UseCloud)
            {
                if (Licence.CloudDemo)
                {
                    int count = Logic.DbMethods.getMovimentsCount();
                    // A count of -1 bypasses the limit check and the import proceeds. The
                    // comparison is strictly greater, so a count equal to the limit still imports.
                    if (count != -1)
                    {
                        if (count > Licence.CloudDemoMovsLimit)
                        {
                            Shared.Log.Warn((UseCloud ? ClientId : "") + "Service in cloud demo mode, movement limit reached: " + Licence.CloudDemoMovsLimit);
                            return;
                        }
                    }
                }
            }
            Shared.Log.Info((UseCloud ? ClientId : "") + "(VerifyNewMovsDevice) Verifing new logs in device:" + device.Name);
            // These three types are USB terminals and are not read over the network here.
            if (device.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.CX2007 || device.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.iClockUSB || device.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.eAC_USB)
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + "USB device, not process");
            }
            else if (OnlyTimeDevices && !device.IsTimeDevice)
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + "Not time device");
            }
            else if (device.IsAdms)
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + "Device is ADMS, ignore import");
            }
            else if (!device.Enable)
            {
                Shared.Log.Info((UseCloud ? ClientId : "") + "Device is disable, ignore import");
            }
            else
            {
                if (CheckPing)
                {
                    bool deviceActive = logic.Utils.PingHost(device.Ip);
                    if (!deviceActive)
                    {
                        Shared.Log.Info((UseCloud ? ClientId : "") + "device not ping, ignore");
                        return;
                    }
                }
                else
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + "ignore ping to devices, connect anyway");
                }

                try
                {
                    if (!device.Connected)
                    {
                        //tenta ligar
                        Shared.Log.Debug((UseCloud ? ClientId : "") + "Device not connected, try to connect");
                        // The returned value is only logged; whether the import goes on is decided
                        // by device.Connected below.
                        bool error = device.ConnectEthernet();
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " result of the connect: " + error);
                    }

                    if (device.Connected)
                    {
                        // The terminal's communication, which the dashboard, the devices' list and
                        // the offline alert read as its lastCommunication.
                        Logic.DbMethods.InsertDeviceLog(device.IdDevice, device.Name, DateTime.Now);
                        DataTable deviceMovs = new DataTable();
                        int countMovs = 0;
                        // A zero status value is taken as no records: the device is disconnected
                        // and the method returns, so the disconnect block at the end is not
                        // reached for that path.
                        countMovs = device.GetDeviceStatus(6);
                        bool getOnlyFromDays = false;
                        DateTime startDate = DateTime.Now;
                        DateTime endDate = DateTime.Now;
                        if (countMovs != 0)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " countMovs: " + countMovs);
                            if (device.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.Vbox)
                            {
                                // Blocks the calling thread for three seconds before reading a
                                // Vbox terminal's new records.
                                System.Threading.Thread.Sleep(3000);
                                deviceMovs = device.GetNewRecords();
                            }
                            else
                            {
                                if (device.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZKUniversal)
                                {
                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Device is ZK Universal");

                                    // Only ZK Universal terminals with daysBack above 0 are read
                                    // by period. For example, daysBack 2 reads from midnight two
                                    // days ago to now. Other types read the full log with both
                                    // dates set to now, and the same flag and dates are later
                                    // passed to ClearLog.
                                    if (daysBack > 0)
                                    {
                                        getOnlyFromDays = true;
                                        startDate = DateTime.Now.AddDays(-daysBack).Date;
                                        endDate = DateTime.Now;
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + " get moviments per period, number days back: " + daysBack);
                                    }
                                }
                                deviceMovs = device.GetGeneralLogData(getOnlyFromDays, startDate, endDate);
                            }
                        }
                        else
                        {
                            device.Disconnect();
                            return;
                        }

                        try
                        {
                            // Works out the staging cutoff: the dwDate of the last row
                            // GetMovimentsFromDevice returns for this device, or the fixed early
                            // date when there are none. That value is capped at now and moved back
                            // TimeToCheckOnStart days. With a last row at 10:00 today and a
                            // setting of 2, records after 10:00 two days ago are staged.
                            DateTime minDateMoviments = new DateTime(2000, 1, 1);
                            DataTable dt = Logic.DbMethods.GetMovimentsFromDevice(device.IdDevice, false, false, minDateMoviments, minDateMoviments);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                try
                                {
                                    minDateMoviments = Convert.ToDateTime(dt.Rows[dt.Rows.Count - 1]["dwDate"]);
                                }
                                catch (Exception e)
                                {
                                    Shared.Log.Error((UseCloud ? ClientId : "") + " ", e);
                                }
                            }
                            if (minDateMoviments > DateTime.Now)
                            {
                                minDateMoviments = DateTime.Now;
                            }
                            minDateMoviments = minDateMoviments.AddDays(-Logic.Parameters.ParametersDto.TimeToCheckOnStart);

                            int save = 0;
                            // The string filter does the first cut; each row is compared again
                            // below as a DateTime, so only records strictly after the cutoff are
                            // staged.
                            DataRow[] a = deviceMovs.Select(string.Format("dwDate > '{0}'", logic.Utils.DateTimeToString(minDateMoviments)));

                            // SET DATEFORMAT ymd makes SQL Server read the date literals in the
                            // batch as year-month-day; every new batch starts with it again.
                            string sqlInsert = "SET DATEFORMAT ymd ";
                            foreach (DataRow row in a)
                            {
                                if (Convert.ToDateTime(row["dwDate"]) > minDateMoviments)
                                {
                                    Shared.Log.Debug(string.Format("{0} dwEnrollNumber: {1}, dwVerifyMode: {2}, dwInOUTMode: {3}, dwWorkCode: {4}, dwDate: {5:yyyy-MM-dd HH:mm:ss.fff}, doorID: {6}, tnaEvent: {7}, eventType: {8} ", UseCloud ? ClientId : "", row["dwEnrollNumber"], row["dwVerifyMode"], row["dwInOUTMode"], row["dwWorkCode"], Convert.ToDateTime(row["dwDate"]), row["doorID"], row["tnaEvent"], row["eventType"]));
                                    // The if-not-exists guard over all nine record fields means
                                    // records read again from the terminal are not staged twice.
                                    // New rows get imported 0 and createdAt set to now, and
                                    // EscapeSql doubles quotes in the text values.
                                    sqlInsert += string.Format(@"
                                if not exists (select * from MovimentsFromDevice WHERE [idDevices] = '{0}' AND dwEnrollNumber = '{1}' AND dwVerifyMode = '{2}' AND dwInOUTMode = '{3}' AND dwWorkCode = '{4}' AND dwDate = '{5}' AND doorID = '{6}' AND tnaEvent = '{7}' AND eventType = '{8}')
                                INSERT INTO [MovimentsFromDevice] (idDevices, dwEnrollNumber, dwVerifyMode, dwInOUTMode, dwWorkCode, dwDate, doorID, tnaEvent, eventType, imported, createdAt) 
                                VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}');
                                ",
                                                        EscapeSql(device.IdDevice),
                                                        EscapeSql(row["dwEnrollNumber"]),
                                                        EscapeSql(row["dwVerifyMode"]),
                                                        EscapeSql(row["dwInOUTMode"]),
                                                        EscapeSql(row["dwWorkCode"]),
                                                        logic.Utils.DateTimeToString(Convert.ToDateTime(row["dwDate"])),
                                                        EscapeSql(row["doorID"]),
                                                        EscapeSql(row["tnaEvent"]),
                                                        EscapeSql(row["eventType"]),
                                                        0,
                                                        logic.Utils.DateTimeNowToString());
                                    save += 1;
                                    // Flushes every 100 staged rows. With 250 records, two batches
                                    // of 100 run inside the loop and the remaining 50 run after
                                    // it. With none, the final batch holds only the SET statement.
                                    if (save >= 100)
                                    {
                                        Logic.DbMethods.ExecuteQueries(sqlInsert, true);
                                        save = 0;
                                        sqlInsert = "SET DATEFORMAT ymd ";
                                    }
                                }
                            }

                            // Only the result of the last batch is checked. The terminal log is
                            // cleared only when that result is 0 or more and the device has
                            // DeleteMovimentsAfterImport set.
                            if (Logic.DbMethods.ExecuteQueries(sqlInsert, true) >= 0)
                            {
                                if (device.DeleteMovimentsAfterImport == true)
                                {
                                    device.ClearLog(getOnlyFromDays, startDate, endDate);
                                }
                            }

                            // From here deviceMovs holds rows read back from MovimentsFromDevice,
                            // so the rows processed below come from the database. If the try fails
                            // earlier, deviceMovs keeps the table read from the terminal.
                            deviceMovs = Logic.DbMethods.GetMovimentsFromDevice(device.IdDevice, true, false, minDateMoviments, minDateMoviments);
                        }
                        catch (Exception e)
                        {
                            Shared.Log.Error((UseCloud ? ClientId : "") + " ", e);
                        }
                        // The device's latest stored movement sets the processing filter. When
                        // there is none, or its date cannot be read, lastMoviment stays at the
                        // DateTime default and no date filter is applied.
                        DataTable dtAssiduityMoviments = Logic.DbMethods.GetDeviceLastMoviment(device.IdDevice);
                        DateTime lastMoviment = new DateTime();
                        if (dtAssiduityMoviments != null)
                        {
                            if (dtAssiduityMoviments.Rows.Count == 0)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Not exist any moviment for the device");
                            }
                            else
                            {
                                try
                                {
                                    lastMoviment = Convert.ToDateTime(dtAssiduityMoviments.Rows[0]["date"]);
                                }
                                catch (Exception e)
                                {
                                    Shared.Log.Error((UseCloud ? ClientId : "") + " Error converting last log moviment date:" + dtAssiduityMoviments.Rows[0]["date"], e);
                                }
                            }
                        }
                        else
                        {
                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error selecting last device moviment.");
                        }

                        string sqlDateFilter = "";
                        if (lastMoviment != new DateTime())
                        {
                            if (lastMoviment > DateTime.Now)
                            {
                                lastMoviment = DateTime.Now;
                            }
                            // The margin is subtracted twice. With TimeToCheckOnStart 1 and a last
                            // movement at 10:00 today, lastMoviment becomes 10:00 yesterday, and
                            // the filter keeps rows after 10:00 two days ago.
                            lastMoviment = lastMoviment.AddDays(-Logic.Parameters.ParametersDto.TimeToCheckOnStart);
                            sqlDateFilter = string.Format("dwDate > '{0}'", lastMoviment.AddDays(-Logic.Parameters.ParametersDto.TimeToCheckOnStart).ToString("yyyy-MM-dd HH:mm:ss"));
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " strSQL to verifyNewMovsDevices : " + sqlDateFilter);
                            if (deviceMovs != null && deviceMovs.Rows.Count > 0)
                            {
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " deviceMovs.Count : " + deviceMovs.Rows.Count);
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " dwDate : " + deviceMovs.Rows[deviceMovs.Rows.Count - 1]["dwDate"]);
                                DataRow[] ar = deviceMovs.Select(sqlDateFilter);
                                // Select returns loose rows, so they are copied into a table with
                                // deviceMovs' schema for the loop below.
                                deviceMovs = ConvertDataRowToTable(ar, deviceMovs);
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " deviceMovs.Count : " + deviceMovs.Rows.Count);
                            }
                            else
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " deviceMovs = dev.GetGeneralLogData() has return null or not have movs!");
                            }
                        }

                        string sqlUpdate = "SET DATEFORMAT ymd ";
                        // The loop reads deviceMovs.Rows, so a null deviceMovs here throws and is
                        // caught by the outer catch, which skips the update batch.
                        for (int j = 0; j < deviceMovs.Rows.Count; j++)
                        {
                            try
                            {
                                int tnaEvent = -1;
                                try
                                {
                                    // A missing or non-numeric tnaEvent leaves -1, and the row is
                                    // still processed.
                                    tnaEvent = Convert.ToInt32(deviceMovs.Rows[j]["tnaEvent"]);
                                }
                                catch { }
                                // The device path passes true where RecalcMoviments passes false,
                                // and false where it passes true. Empty strings are passed for
                                // employee id and name, so NewMoviment receives no employee from
                                // the row.
                                if (Logic.Core.NewMoviment(device.IdDevice, Convert.ToInt32(deviceMovs.Rows[j]["dwVerifyMode"]), Convert.ToDateTime(deviceMovs.Rows[j]["dwDate"]), Convert.ToInt32(deviceMovs.Rows[j]["dwEnrollNumber"]), Convert.ToInt32(deviceMovs.Rows[j]["dwInOUTMode"]), true, deviceMovs.Rows[j]["dwWorkCode"].ToString(), false, tnaEvent, "", ""))
                                {
                                    // Only rows NewMoviment accepts are marked imported with a
                                    // description and updatedAt; rejected rows keep imported 0.
                                    // The match uses device, enroll number and date only, so every
                                    // staged row sharing those three values is marked together.
                                    sqlUpdate += string.Format("UPDATE [MovimentsFromDevice] SET imported = 1, description = '{0}', updatedAt = '{1}' WHERE idDevices = '{2}' AND dwEnrollNumber = '{3}' AND dwDate = '{4}';\n", "Movimento importado com sucesso", logic.Utils.DateTimeNowToString(), EscapeSql(device.IdDevice), EscapeSql(deviceMovs.Rows[j]["dwEnrollNumber"]), logic.Utils.DateTimeToString(Convert.ToDateTime(deviceMovs.Rows[j]["dwDate"])));
                                }
                            }
                            catch (Exception e)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error loading mov from device.", e);
                            }
                        }
                        // All the updates run in one batch, unlike the inserts, which are sent 100
                        // at a time.
                        Logic.DbMethods.ExecuteQueries(sqlUpdate, true);
                    }
                    else
                    {
                        Shared.Log.Info("The device " + device.Name + " is not connected and cant be syncronized.");
                    }
                }
                catch (Exception e)
                {
                    Shared.Log.Error((UseCloud ? ClientId : "") + " Error VerifyNewMovsDevice: " + e.Message, e);
                }
                // Runs after both success and a caught error, and sets Connected false itself so
                // the next poll connects afresh.
                try
                {
                    device.Disconnect();
                    device.Connected = false;
                }
                catch (Exception e)
                {
                    Shared.Log.Error((UseCloud ? ClientId : "") + " ", e);
                }
            }
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling its quotes: a'b becomes
        /// a''b. null gives an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Clone copies only the schema, and ImportRow copies each row's values into it; an empty
        /// array gives an empty table with the same columns. On error the problem is logged and
        /// null is returned.
        /// </summary>
        private DataTable ConvertDataRowToTable(DataRow[] ar, DataTable orig)
        {
            try
            {
                DataTable tbl = orig.Clone();
                foreach (DataRow row in ar)
                {
                    tbl.ImportRow(row);
                }
                return tbl;
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error converting ConvertDataRowToTable on Verify new movs!!!!!", e);
                return null;
            }
        }

        /// <summary>
        /// Reads the Talentia address and credentials from the service row's apiUrl, sqlLogin and
        /// sqlPass columns. If any of them is empty, the condition is logged at Debug and nothing
        /// is exported. Otherwise the movements of the employees chosen by GetEmployees are
        /// exported, and errors are caught and logged here.
        /// </summary>
        private void ExportMovementsTalentia(DataRow serviceRow)
        {
            try
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start export movements Talentia" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string url = serviceRow["apiUrl"].ToString();
                string user = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();

                if (url == "" || user == "" || pass == "")
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Employees Talentia: url, login or password invalid ");
                }
                else
                {
                    TalentiaExportMovements(url, user, pass, GetEmployees(serviceRow));
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error " + e.Message, e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish export movements Talentia " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
    }
}
