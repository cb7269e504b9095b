/*
 * Copies canteen plates, machines, sectors and tasks from an external SQL Server database, named
 * by a service row, into local tables through Logic.DbMethods. It also runs device and maintenance
 * jobs: sending scheduled task codes to terminals, setting their clocks, clearing their logs,
 * backing up the local database and dispatching file exports. The three import methods read the
 * same four connection fields from the row, and each looks up local records by code or name,
 * creating missing ones before linking or updating them. The device methods walk
 * Logic.Parameters.AllDevices, connecting when not connected, acting only if the connection
 * succeeded, then disconnecting. Most methods log a start and a finish line prefixed with ClientId
 * when UseCloud is set, and catch exceptions around their whole body.
 */
using DeviceConnections;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    internal partial class ixbeDex
    {
        #region Import From PHC

        /// <summary>
        /// Adds plates from the source's menu procedure to one local canteen menu, with one link
        /// per plate per day; unlike the other imports it also catches errors per row, so a bad row
        /// is logged and the rest continue.
        /// </summary>
        private void ImportPhcCanteen(DataRow serviceRow)
        {
            try
            {
                #region LoadVariables

                string instance = serviceRow["sqlInstance"].ToString();
                string database = serviceRow["sqlDatabase"].ToString();
                string login = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();
                #endregion

                // All four connection fields must be non-empty for the import to run; otherwise
                // nothing is read, but the finally block still logs the finish line without a
                // matching start line.
                if (!String.IsNullOrEmpty(instance) && !string.IsNullOrEmpty(database) && !string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(pass))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Start import PHC canteen " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    // Built from the four row fields with a SQL Server login and password rather
                    // than integrated security.
                    string sqlconnectionstring = $"Data Source= {instance};Initial Catalog= {database};User ID= {login};Password= {pass}";
                    string querytsql = $"exec cantina.[dbo].[sp_cantina_ementas] ''";
                    using (SqlConnection connection = new SqlConnection(sqlconnectionstring))
                    {
                        // Only the first result table is used; a null dataset, no tables or no
                        // rows end the import without any log entry beyond start and finish.
                        DataSet ds = SqlHelper.ExecuteDataset(connection, CommandType.Text, querytsql);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            DataTable phcDt = ds.Tables[0];
                            if (phcDt.Rows.Count > 0)
                            {
                                // The target menu is found by its fixed name; if the lookup
                                // returns an empty table, the menu is created valid for today from
                                // 00:00:00 to 23:59:59 and read again to get its id. A null lookup
                                // result skips both creation and the whole import.
                                DataTable menuTable = Logic.DbMethods.GetCanteenMenuByName("Menu - PHC");
                                if (menuTable != null && menuTable.Rows.Count == 0)
                                {
                                    Logic.DbMethods.AddCanteenMenu("Menu - PHC", false, true, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1), false, 0, 0, 0);
                                    menuTable = Logic.DbMethods.GetCanteenMenuByName("Menu - PHC");
                                }
                                if(menuTable != null && menuTable.Rows.Count > 0)
                                {
                                    // When several menus share the name, only the first row's id
                                    // is used.
                                    string menuId = menuTable.Rows[0]["id"].ToString();

                                    foreach (DataRow phcRow in phcDt.Rows)
                                    {
                                        try
                                        {
                                            // A data value that does not convert to a DateTime
                                            // throws here and is caught per row, so only that row
                                            // is lost.
                                            DateTime date = Convert.ToDateTime(phcRow["data"]);

                                            // Only rows newer than 14 days before now are
                                            // imported: with now at noon, a row dated 14 days
                                            // earlier at 11:00 is skipped and one at 13:00 is
                                            // kept.
                                            if (date > DateTime.Now.AddDays(-14))
                                            {
                                                string plateName = phcRow["u_ementa"].ToString();

                                                // Plates are matched by exact name; a missing plate
                                                // is created with the canteen plate type and read
                                                // back for its id, the same pattern as the menu.
                                                DataTable plateTable = Logic.DbMethods.GetCanteenPlatesByName(plateName);
                                                if(plateTable != null && plateTable.Rows.Count == 0)
                                                {
                                                    Logic.DbMethods.AddCanteenPlates(Oids.oidCanteenPlatesType, plateName);
                                                    plateTable = Logic.DbMethods.GetCanteenPlatesByName(plateName);
                                                }
                                                if(plateTable != null && plateTable.Rows.Count > 0)
                                                {
                                                    string plateId = plateTable.Rows[0]["id"].ToString();

                                                    // Fetches the plates already linked to this menu
                                                    // from 00:00:00 to 23:59:59 of the row's day, so the
                                                    // row's time of day does not matter.
                                                    DataTable menuPlatesTable = Logic.DbMethods.GetCanteenMenuPlates(menuId, date.Date, date.Date.AddDays(1).AddSeconds(-1));
                                                    // A plate already on the menu that day is skipped,
                                                    // so rerunning the import adds no duplicates, and
                                                    // two source rows with the same plate and day give
                                                    // one link because this table is fetched again for
                                                    // each row.
                                                    if (menuPlatesTable != null && menuPlatesTable.Rows.Count > 0 && menuPlatesTable.Select("idCanteenPlates = '" + plateId + "'").Length > 0)
                                                    {
                                                        //ignore existing plate
                                                        continue;
                                                    }
                                                    List<string> lstPlates = new List<string>() { plateId };
                                                    // The last argument is one more than the number of
                                                    // plates already linked that day: with two existing,
                                                    // it passes 3.
                                                    Logic.DbMethods.AddCanteenMenuPlates(menuId, lstPlates, date, menuPlatesTable.Rows.Count + 1);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Row errors are logged without the client prefix, and
                                            // the loop moves on to the next row.
                                            Shared.Log.Error("", ex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Connection, query or menu failures end the whole import here, logged with the
                // exception message.
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error " + e.Message, e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish import PHC canteen " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Synchronise machines and sectors
        /// </summary>
        /// <param name="serviceRow"></param>
        private void ImportPhcMachines(DataRow serviceRow)
        {
            try
            {
                #region LoadVariables

                string instance = serviceRow["sqlInstance"].ToString();
                string database = serviceRow["sqlDatabase"].ToString();
                string login = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();
                #endregion

                if (!String.IsNullOrEmpty(instance) && !string.IsNullOrEmpty(database) && !string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(pass))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Start import PHC machines sectors " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    string sqlconnectionstring = $"Data Source= {instance};Initial Catalog= {database};User ID= {login};Password= {pass}";
                    // Reads every row of artigos ordered by ref; SET DATEFORMAT ymd only changes
                    // how date strings are parsed within this batch.
                    string querytsql = $"SET DATEFORMAT ymd SELECT * FROM artigos ORDER BY ref";
                    using (SqlConnection connection = new SqlConnection(sqlconnectionstring))
                    {
                        DataSet ds = SqlHelper.ExecuteDataset(connection, CommandType.Text, querytsql);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            DataTable phcDt = ds.Tables[0];
                            if (phcDt.Rows.Count > 0)
                            {
                                foreach (DataRow phcRow in phcDt.Rows)
                                {
                                    // The three fields are trimmed so padded values match local
                                    // codes; rows are routed by the exact familia value, and rows
                                    // of any other family are ignored.
                                    string family = phcRow["familia"].ToString().Trim();
                                    string code = phcRow["ref"].ToString().Trim();
                                    string name = phcRow["design"].ToString().Trim();

                                    if (family == "OTIPOOPMAQ")
                                    {
                                        // Defaults for a machine not yet stored under this code:
                                        // id "-1", price "0", active 1, and the device name taken
                                        // from the row's design.
                                        string idMachine = "-1";
                                        string priceMachine = "0";
                                        int activeMachine = 1;
                                        string virtualDeviceMachine = name;
                                        string cardMachines = "";
                                        string serialNumberMachine = "";

                                        DataTable dt = Logic.DbMethods.getMachineByCode(code);
                                        // For a machine already stored under this code, its price,
                                        // active flag, device name, card and serial number are
                                        // kept, so only code and name come from the source.
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            idMachine = dt.Rows[0]["idMachines"].ToString();
                                            priceMachine = dt.Rows[0]["price"].ToString();
                                            activeMachine = Convert.ToInt32(dt.Rows[0]["active"]);
                                            virtualDeviceMachine = dt.Rows[0]["nameDevice"].ToString();
                                            cardMachines = dt.Rows[0]["card"].ToString();
                                            serialNumberMachine = dt.Rows[0]["serialNumber"].ToString();
                                        }
                                        // Called for every machine row, new or existing, so each
                                        // run rewrites names from the source.
                                        Logic.DbMethods.AddOrUpdateMachines(idMachine, code, name, priceMachine, activeMachine, virtualDeviceMachine, cardMachines, serialNumberMachine, "", null, false);
                                    }
                                    else if (family == "OTIPOTAREFA")
                                    {
                                        string idSector = "-1";
                                        int numberSector;
                                        bool activeSector = true;
                                        bool lastSector = false;

                                        // An existing sector keeps its id, number, active and
                                        // lastSector values; only name and code come from the
                                        // source.
                                        DataTable dt = Logic.DbMethods.GetSectorsByCode(code);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            idSector = dt.Rows[0]["idSectors"].ToString();
                                            numberSector = Convert.ToInt32(dt.Rows[0]["number"]);
                                            activeSector = Convert.ToBoolean(dt.Rows[0]["active"]);
                                            lastSector = Convert.ToBoolean(dt.Rows[0]["lastSector"]);
                                        }
                                        else
                                        {
                                            // A new sector's number is the count of rows returned
                                            // by GetSectors plus one: with 7 sectors listed, it
                                            // gets 8. The count is read again for each new sector,
                                            // so several new sectors in one run get consecutive
                                            // numbers when each insert appears in the next call.
                                            numberSector = Logic.DbMethods.GetSectors("", -1).Rows.Count + 1;
                                        }
                                        Logic.DbMethods.AddOrUpdateSectors(idSector, numberSector, name, activeSector, lastSector, code);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error " + e.Message, e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish import PHC machines sectors " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Only imports "projects" that are not closed
        /// </summary>
        /// <param name="serviceRow"></param>
        private void ImportPhcTasks(DataRow serviceRow)
        {
            try
            {
                #region LoadVariables

                string instance = serviceRow["sqlInstance"].ToString();
                string database = serviceRow["sqlDatabase"].ToString();
                string login = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();
                #endregion

                if (!String.IsNullOrEmpty(instance) && !string.IsNullOrEmpty(database) && !string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(pass))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Start import PHC tasks " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    string sqlconnectionstring = $"Data Source= {instance};Initial Catalog= {database};User ID= {login};Password= {pass}";

                    // Only obras rows whose inactivo equals '0' are read, ordered by fref.
                    string querytsql = $"SET DATEFORMAT ymd SELECT * FROM obras WHERE inactivo = '0' ORDER BY fref";
                    using (SqlConnection connection = new SqlConnection(sqlconnectionstring))
                    {
                        DataSet ds = SqlHelper.ExecuteDataset(connection, CommandType.Text, querytsql);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            DataTable phcDt = ds.Tables[0];
                            if (phcDt.Rows.Count > 0)
                            {
                                // The local task list is loaded once before the loop, so tasks
                                // created by earlier rows of this run are not in it when later
                                // rows are matched.
                                DataTable dt = Logic.DbMethods.getAllTaskManagement("", true, Oids.oidUsers, false, false, false);

                                foreach (DataRow phcRow in phcDt.Rows)
                                {
                                    string code = phcRow["u_nos"].ToString().Trim();
                                    string codeAux = phcRow["fref"].ToString().Trim();
                                    string fdesign = phcRow["nmfref"].ToString().Trim().Replace("'", "");
                                    string name = phcRow["u_nome"].ToString().Trim().Replace("'", "");
                                    string idCostCenter = phcRow["u_no"].ToString().Trim();
                                    string udesc = phcRow["u_desc"].ToString().Trim().Replace("'", "");

                                    // An empty, "0" or "." u_nos falls back to fref, so a row with
                                    // a usable fref always gets a non-empty code.
                                    if (string.IsNullOrEmpty(code) || code == "0" || code == ".")
                                    {
                                        code = codeAux;
                                    }

                                    string idCostCenterT;
                                    // The cost center is looked up by the u_no value and, if
                                    // missing, created under the root cost center with u_nome as
                                    // its name; a new task is linked to this id unless the parent
                                    // step below replaces it.
                                    DataTable dtCC = Logic.DbMethods.GetCostCenterByCode(idCostCenter);
                                    if (dtCC != null && dtCC.Rows.Count > 0)
                                    {
                                        idCostCenterT = dtCC.Rows[0]["idCostCenter"].ToString();
                                    }
                                    else
                                    {
                                        idCostCenterT = Logic.DbMethods.AddCentrosCusto(Oids.oidCostCenter, name, "", idCostCenter);
                                    }

                                    // A cost center id of "-1" skips the row entirely, so no task
                                    // is created or updated for it.
                                    if (idCostCenterT != "-1")
                                    {
                                        // Matches an existing task by its code, by the project
                                        // reference, or by the auxiliary code, so a project whose
                                        // code changed between imports is updated instead of
                                        // duplicated. Quotes were stripped from the text fields,
                                        // and code and codeAux have their quotes doubled in the filter.
                                        DataRow[] selectedRows = dt.Select("code = '" + code.Replace("'", "''") + "' OR code = '" + codeAux.Replace("'", "''") + "' OR codeAuxiliar = '" + codeAux.Replace("'", "''") + "'");
                                        if (selectedRows.Length > 0)
                                        {
                                            // For a match only the name and device text are
                                            // updated, both to nmfref; the first matching row is
                                            // used when several match, and the task's cost center
                                            // is left unchanged.
                                            Logic.DbMethods.UpdateTaskManagementNameAndDevice(selectedRows[0]["idTaskManagement"].ToString(), fdesign, fdesign);
                                        }
                                        else
                                        {
                                            // When fref is longer than 10 characters, its last two
                                            // characters are dropped to form a parent cost center
                                            // code: a 12-character reference yields its first 10.
                                            // That parent is looked up or created, and the new
                                            // task is linked to it instead of the u_no center.
                                            if (codeAux.Length > 10)
                                            {
                                                string idCCPai = codeAux.Substring(0, codeAux.Length - 2);
                                                dtCC = Logic.DbMethods.GetCostCenterByCode(idCCPai);
                                                if (dtCC != null && dtCC.Rows.Count > 0)
                                                {
                                                    idCostCenterT = dtCC.Rows[0]["idCostCenter"].ToString();
                                                }
                                                else
                                                {
                                                    // The parent center is created with the previously
                                                    // resolved center id as its first argument and the
                                                    // parent code as both name and code.
                                                    string idCentroCusto = Logic.DbMethods.AddCentrosCusto(idCostCenterT, idCCPai, "", idCCPai);
                                                    idCostCenterT = idCentroCusto;
                                                }
                                            }
                                            // New tasks get id "-1", the resolved code in both
                                            // code positions, nmfref as name and description,
                                            // today's date, the resolved cost center and fref as
                                            // auxiliary code.
                                            Logic.DbMethods.AddOrUpdateTaskManagement("-1", code, fdesign, Oids.oidTaskManagementProfileTask, 0, code, "", "", "00000000-0000-0000-0000-000000000000", 0, 0, 0, 0d, idCostCenterT, fdesign, "", DateTime.Now.Date, "", "", (byte[])null, codeAux, "", "", "", "", "", "", "", "", "", false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error " + e.Message, e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish import PHC tasks " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        #endregion

        #region Work code

        /// <summary>
        /// Pushes the task codes scheduled for each device, either as work codes or as user records
        /// depending on TasksAreExportedAsEmployees.
        /// </summary>
        private void SendTasksToDevices()
        {
            try
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start send task to devices " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // All tasks are loaded once for lookup by id, and the schedule rows are read for
                // the current time, each naming its device in idDevices.
                DataTable allTasksDt = Logic.DbMethods.getAllTaskManagement("", false, "", true, false, false);

                DataTable dt = Logic.DbMethods.GetAllSchedulingTasksByDate(DateTime.Now);
                foreach (DataRow dtRow in dt.Rows)
                {
                    string iddev = dtRow["idDevices"].ToString();

                    // Each schedule row is matched to devices by id; only enabled devices of the
                    // listed types, Unknown included, are used, and other types are skipped
                    // without a log entry.
                    foreach (DeviceConnection dev in Logic.Parameters.AllDevices)
                    {
                        if (dev.IdDevice == iddev && dev.Enable && (dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Bioface_G ||
                            dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Bioface_G_SpeedFace ||
                            dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Bioface_G_Flex525 ||
                            dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Bioface_H ||
                            dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Bioface_Life_525 ||
                            dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Bioface_Life_525_Wifi ||
                            dev.TimeTrackDeviceType == DeviceConnection.TimeTrackDevicesType.Unknown))
                        {
                            if (!dev.Connected)
                            {
                                dev.ConnectEthernet();
                            }

                            if (dev.Connected)
                            {
                                // deleteWorkCode is called with "-1" on the device before any code
                                // is sent.
                                dev.deleteWorkCode("-1");

                                // Enum.GetValues walks the seven days from Sunday to Saturday, and
                                // the column name is the lower-cased day plus Tasks, so Monday
                                // gives mondayTasks; a missing column or empty cell skips that
                                // day. Tasks from all seven days are sent, not only today's.
                                foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                                {
                                    string daySched = day.ToString().ToLower() + "Tasks";
                                    if (dt.Columns.Contains(daySched) && !string.IsNullOrEmpty(dtRow[daySched].ToString()))
                                    {
                                        // The cell holds comma-separated task ids; each is trimmed
                                        // before lookup, and an id with no matching task is
                                        // skipped without a log entry.
                                        string[] tasksIds = dtRow[daySched].ToString().Split(',');

                                        foreach (string taskId in tasksIds)
                                        {
                                            DataRow[] tarefas = allTasksDt.Select("idTaskManagement = '" + taskId.Trim() + "'");
                                            if (tarefas.Length > 0)
                                            {
                                                string result;
                                                // When tasks are exported as employees, the task
                                                // code is sent as a user id and must therefore parse
                                                // as an integer, otherwise the task is reported
                                                // as not sent.
                                                if (Logic.Parameters.ParametersDto.TasksAreExportedAsEmployees)
                                                {
                                                    int userCode;
                                                    // Because of &&, SetUserInfo is never called for a
                                                    // code that fails to parse: a code of A12 yields nok
                                                    // with no call to the device.
                                                    if (int.TryParse(tarefas[0]["code"].ToString(), out userCode) && dev.SetUserInfo(userCode, tarefas[0]["name"].ToString(), "", 0, true, tarefas[0]["card"].ToString(), "", ""))
                                                    {
                                                        result = "ok";
                                                    }
                                                    else
                                                    {
                                                        result = "nok";
                                                    }
                                                }
                                                else
                                                {
                                                    // Here the result text comes straight from
                                                    // setWorkCode and is only logged, never checked.
                                                    result = dev.setWorkCode(tarefas[0]["code"].ToString(), tarefas[0]["name"].ToString());
                                                }

                                                Shared.Log.Debug($"{(UseCloud ? ClientId : "")} Send code: {tarefas[0]["code"]}, to device. Result: {result}");

                                                // A 200 ms pause follows each sent task, so a device
                                                // with 10 tasks takes at least 2 seconds.
                                                System.Threading.Thread.Sleep(200);
                                            }
                                        }
                                    }
                                }

                                // The device is disconnected after all its days are sent; an
                                // exception anywhere ends the run for every remaining row and
                                // device, since the only catch is outside the loops.
                                dev.Disconnect();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error " + e.Message, e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish send task to devices " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        #endregion

        #region Backup databases

        /// <summary>
        /// Method who perform backup DB
        /// </summary>
        private void BackupDatabase()
        {
            try
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start backup database " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // When the configured folder does not exist, nothing is done and only the start
                // and finish lines are logged.
                string backupPath = PathSaveBackupFiles;
                if (Directory.Exists(backupPath))
                {
                    // A trailing backslash is added so the file name is joined as a child of the
                    // folder.
                    if (!backupPath.EndsWith("\\"))
                    {
                        backupPath += "\\";
                    }

                    // The file name carries the local time to the second, as
                    // timetrackDB_yyyyMMdd_HHmmss.bak, so two backups started in the same second
                    // get the same name.
                    backupPath += $"timetrackDB_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.bak";

                    // The database name is the text after '=' in the second ';'-separated part of
                    // SqlConnectionString: for Data Source=srv;Initial Catalog=tt;... it is tt.
                    // This depends on the catalog being the second entry.
                    var result = Logic.DbMethods.BackupDB(backupPath, SqlConnectionString.Split(';')[1].Split('=')[1]);

                    // A negative BackupDB result returns before zipping, and the finish line is
                    // still logged by the finally block.
                    if (result < 0)
                    {
                        return;
                    }

                    // The .bak file is zipped beside itself under the same name with .zip and then
                    // deleted, so only the archive remains in the folder.
                    if (File.Exists(backupPath))
                    {
                        time.track.logic.Utils.ZipPack(backupPath, backupPath.Replace(".bak", ".zip"));
                        File.Delete(backupPath);
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error " + e.Message, e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish backup database " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        #endregion

        #region Device Sync

        private void SyncDevicesTime()
        {
            try
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start SyncTime " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // Every device without IsAdms is tried, whether or not it is enabled.
                for (int i = 0; i < Logic.Parameters.AllDevices.Count; i++)
                {
                    DeviceConnection dev = (DeviceConnection)Logic.Parameters.AllDevices[i];
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " dev.name: " + dev.Name);
                    if (dev.IsAdms)
                    {
                        continue;
                    }
                    if (!dev.Connected)
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " device not connected, try to connect");
                        dev.ConnectEthernet();
                    }
                    if (dev.Connected)
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " device connected, sync time");
                        // The SetDeviceTime result is only logged; a device whose time could not
                        // be set is still disconnected and the loop continues.
                        bool resultSync = dev.SetDeviceTime(99);
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " resultSync: " + resultSync);
                        dev.Disconnect();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop, so devices after the failing one are not synced in
                // this run.
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error SyncTime ", e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish SyncTime " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        #endregion

        /// <summary>
        /// Method that clears the movement logs stored on the devices
        /// </summary>
        private void DeleteDeviceMovements()
        {
            try
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start delete moviments " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // When UseMonitor is on, no device log is cleared at all.
                if (Logic.Parameters.ParametersDto.UseMonitor)
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Use of monitor is active, ignore delete of moviments");
                    return;
                }

                // Devices are skipped when disabled, when IsAdms is set, when OnlyTimeDevices is
                // set and they are not time devices, or when CheckPing is set and they do not
                // answer a ping.
                for (int i = 0; i < Logic.Parameters.AllDevices.Count; i++)
                {
                    DeviceConnection dev = (DeviceConnection)Logic.Parameters.AllDevices[i];
                    if (!dev.Enable)
                    {
                        continue;
                    }
                    if (dev.IsAdms)
                    {
                        continue;
                    }
                    if (OnlyTimeDevices && (!dev.IsTimeDevice))
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + "Not time device");
                        continue;
                    }

                    if (CheckPing)
                    {
                        if (!time.track.logic.Utils.PingHost(dev.Ip))
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + "device not ping, ignore");
                            continue;
                        }
                    }
                    else
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + "ignore ping to devices, connect anyway");
                    }

                    if (!dev.Connected)
                    {
                        dev.ConnectEthernet();
                    }
                    if (dev.Connected)
                    {
                        ((DeviceConnection)Logic.Parameters.AllDevices[i]).ClearLog(false, DateTime.Now, DateTime.Now);
                    }
                    // Disconnect is called even when the connect attempt did not succeed.
                    dev.Disconnect();
                }
            }
            catch (Exception e)
            {
                // Errors are logged with no message text, and any exception ends the loop for the
                // remaining devices.
                Shared.Log.Error("", e);
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish delete moviments " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Runs each export whose folder setting is non-empty, in fixed order, so several can run
        /// in one call. The third export converts numberDaysBack from the row, and a null or
        /// non-numeric value throws without being caught here.
        /// </summary>
        private void ProcessExportFiles(DataRow serviceRow)
        {
            if (FolderSAPOut != "")
            {
                ProcessExportFilesSap(serviceRow);
            }

            if (FolderDrarilinExport != "")
            {
                ProcessExportFilesDrarilin(serviceRow);
            }

            if (PrimaveraFolderLocation != "")
            {
                ProcessPrimaveraFiles(Convert.ToInt32(serviceRow["numberDaysBack"]), GetEmployees(serviceRow));
            }

            if (InfosMULTIFolderLocation != "")
            {
                ProcessExportFilesInfos(serviceRow);
            }
        }

        #region Export SAP

        /// <summary>
        /// method where files are processed and saved to folder
        /// </summary>
        private void ProcessExportFilesSap(DataRow serviceRow)
        {
            try
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start export files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // With NeedNetworkCredentials, the credentials are applied for FolderSAPIn and
                // ProcessOutFiles runs inside the using block, so the network session is released
                // when it ends; if NetUseWithCredentials returns false, nothing is exported and no
                // error is logged.
                if (NeedNetworkCredentials)
                {
                    using (UNCAccessWithCredentials.UNCAccessWithCredentials unc = new UNCAccessWithCredentials.UNCAccessWithCredentials())
                    {
                        if (unc.NetUseWithCredentials(FolderSAPIn, NetworkCredentialsLogin, NetworkCredentialsDomain, NetworkCredentialsPassword))
                        {
                            ProcessOutFiles(FolderSAPOut, GetEmployees(serviceRow));
                        }
                    }
                }
                else
                {
                    ProcessOutFiles(FolderSAPOut, GetEmployees(serviceRow));
                }

                // The finish line is written only when no exception occurs, since this method has
                // no finally block.
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish export files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception e)
            {
                Shared.Log.Error("", e);
            }
        }

        #endregion
    }
}
