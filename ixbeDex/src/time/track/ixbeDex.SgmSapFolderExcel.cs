/*
 * Runs periodic synchronisation jobs for the ixbeDex partial class, moving employee and scheduling
 * data between the local database and outside sources. CheckExportTaksSGM pushes tasks out through
 * SgmApi and, at most once every two hours, copies rows from a remote SQL Server Employee table
 * into local employees. CheckFolderSAP and CheckRensanexExcel scan a folder and pass each file to
 * a processor that imports it and then deletes it. DeleteFromSAP removes local employees missing
 * from a given table and clears them from connected devices, and CheckSapWS runs ProcessSapWS only
 * when NeedToProcessSAPWS is set. Every log line is prefixed with ClientId when UseCloud is true.
 */
using DeviceConnections;
using ExcelDataReader;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using time.track.logic;
using time.track.utils.Shared;
using UNCAccessWithCredentials;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Runs two independent jobs in sequence, a task export and an employee import, each behind
        /// its own guard. Neither job catches exceptions here, so a failure in either one
        /// propagates to the caller. If the export throws, the import is not reached on that pass.
        /// </summary>
        private void CheckExportTaksSGM()
        {

            Log.Debug((UseCloud ? ClientId : "") + " URLSgmApi: " + URLSgmApi + " ");
            // The export runs only when an SGM API URL is configured and the clock is past a fixed
            // cutoff. Before that cutoff, or with an empty URL, only the log line above is
            // written.
            if (!string.IsNullOrEmpty(URLSgmApi) && DateTime.Now > new DateTime(2023, 06, 01))
            {
                Log.Debug((UseCloud ? ClientId : "") + " Start export SGM tasks " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                SgmApi sgmApi = new SgmApi(Logic, URLSgmApi);
                // Asks SgmApi for tasks in the window from lastSgmSend up to the current moment.
                // This method reads lastSgmSend but never changes it.
                DataTable dtTasks = sgmApi.GetTasksToExport(null, lastSgmSend, DateTime.Now, true, true);
                // Skips ExportTasks when the query returns null or an empty table, so an empty
                // export call is never made.
                if (dtTasks != null && dtTasks.Rows.Count > 0)
                {
                    sgmApi.ExportTasks(dtTasks);
                }

                Log.Debug((UseCloud ? ClientId : "") + " Finish export SGM tasks " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // All four connection settings must be non-empty, and the last import must be more
            // than 120 minutes old. For example, if the last import was at 10:00, a check at 11:59
            // skips and a check at 12:01 runs.
            if (!string.IsNullOrEmpty(HydraSgmServer) && !string.IsNullOrEmpty(HydraSgmDatabase) && !string.IsNullOrEmpty(HydraSgmLogin) && !string.IsNullOrEmpty(HydraSgmPassword) && lastSgmImportEmployees.AddMinutes(120) < DateTime.Now)
            {
                Log.Debug((UseCloud ? ClientId : "") + " Start import SGM employees " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The timestamp is set before the query runs. If the query or any later step
                // throws, the next attempt still waits the full two hours.
                lastSgmImportEmployees = DateTime.Now;

                // Builds a SQL Server connection string from the four settings checked above,
                // using SQL login credentials rather than integrated security.
                string strCon = string.Format("Data Source= {0};Initial Catalog= {1};User ID= {2};Password= {3}", HydraSgmServer, HydraSgmDatabase, HydraSgmLogin, HydraSgmPassword);
                // SET DATEFORMAT ymd runs in the same batch as the SELECT, so it governs date
                // parsing for that session. Rows come back ordered by code.
                string strSql = "SET DATEFORMAT ymd SELECT * FROM Employee ORDER BY code;";

                using (SqlConnection con = new SqlConnection(strCon))
                {
                    DataSet dsRes = SqlHelper.ExecuteDataset(con, CommandType.Text, strSql);

                    if (dsRes != null && dsRes.Tables.Count > 0)
                    {
                        DataTable dtEmployees = dsRes.Tables[0];
                        if (dtEmployees.Rows.Count > 0)
                        {
                            // Local employees are loaded once, before the loop. Every remote row
                            // is then matched against this single snapshot rather than re-querying
                            // the database per row.
                            DataTable allEmployees = Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, true, false);

                            for (int i = 0; i < dtEmployees.Rows.Count; i++)
                            {
                                // Rows whose Code is not an integer are skipped without a log
                                // line. For example, "A12" is dropped, while "0042" parses to 42
                                // and is processed as number 42.
                                if (int.TryParse(dtEmployees.Rows[i]["Code"].ToString(), out int number))
                                {
                                    Log.Debug((UseCloud ? ClientId : "") + " Number to proccess " + number.ToString());
                                    // Converts the Active column text through
                                    // Utils.GetBoolFromString, passing true as its second
                                    // argument.
                                    bool active = Utils.GetBoolFromString(dtEmployees.Rows[i]["Active"].ToString(), true);
                                    string name = string.Format("{0} {1}", dtEmployees.Rows[i]["FirstName"], dtEmployees.Rows[i]["LastName"]);
                                    // Strips every digit and hyphen from the joined first and last
                                    // name, then trims the result. For example, "Ana-1" plus
                                    // "Silva" becomes "Ana-1 Silva" and then "Ana Silva".
                                    name = Regex.Replace(name, @"[\d-]", string.Empty).Trim();

                                    DataRow[] foundRows;
                                    // Matches on the local number column. Only the first match is
                                    // updated, and no existing employee is ever deleted by this
                                    // import.
                                    foundRows = allEmployees.Select(string.Format("number = '{0}'", number));
                                    if (foundRows != null && foundRows.Length > 0)
                                    {
                                        // An existing employee gets only its number, cleaned name
                                        // and active flag refreshed. No other local field is
                                        // touched on update.
                                        Logic.DbMethods.UpdateEmployee(foundRows[0]["idEmployees"].ToString(), number, name, active);
                                    }
                                    else
                                    {
                                        Log.Debug((UseCloud ? ClientId : "") + " Insert number " + number.ToString());
                                        // A new employee is created from fixed defaults plus the
                                        // remote number, name and active flag. Department, city,
                                        // country, profile, degree and cost centre all come from
                                        // the Oids defaults, and a few flags come from
                                        // Logic.Parameters.ParametersDto.
                                        string result = Logic.DbMethods.AddOrUpdateEmployee(number, name, 0, 0, new DateTime(2000, 01, 01), Oids.oidDepartment, "", "",
                                                                                            DateTime.Now, Oids.oidCity, "0", Oids.oidCountry, DateTime.Now,
                                                                                            Oids.oidNationality, "", "", string.Empty, Oids.oidCity,
                                                                                            Oids.oidCountry, "", "", "", string.Empty, string.Empty, "0",
                                                                                            "defaultMen.gif", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, active, string.Empty, "0", true,
                                                                                            Oids.oidProfile, "", Oids.oidAcademicDegree, "Full-Time", name, 1, string.Empty,
                                                                                            number.ToString(), string.Empty, Convert.ToInt32(Logic.Parameters.ParametersDto.UseHourPackage), 0, "0", "", 0, 4, 0, string.Empty, 0, "1", 0, "", "", "",
                                                                                            Oids.oidCity, Logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 1, 1), "", "", Logic.Parameters.ParametersDto.IgnoreExtraHours,
                                                                                            false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1),
                                                                                            new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true,
                                                                                            "", true, true);
                                        // The result strings "-1" through "-5" are treated as
                                        // failures. Anything else must also parse as a Guid before
                                        // the vacation step runs, so a failed insert never reaches
                                        // it.
                                        if (result != "-1" && result != "-2" && result != "-3" && result != "-4" && result != "-5")
                                        {
                                            if (Guid.TryParse(result, out Guid empId))
                                            {
                                                // The vacation step applies only to newly inserted
                                                // employees and only for the current year. An
                                                // existing summary row is left as it is.
                                                DataTable dtVacationR = Logic.DbMethods.GetEmployeeYearVacationsResume(result, DateTime.Now.Year);
                                                if(dtVacationR == null || dtVacationR.Rows.Count == 0)
                                                {
                                                    // When no summary exists, one is calculated and then
                                                    // read back. The read-back is needed because
                                                    // CalcVacationsResume returns nothing that is used
                                                    // here.
                                                    Logic.Core.CalcVacationsResume(result, DateTime.Now.Year);
                                                    dtVacationR = Logic.DbMethods.GetEmployeeYearVacationsResume(result, DateTime.Now.Year);
                                                    if(dtVacationR != null && dtVacationR.Rows.Count > 0)
                                                    {
                                                        // Overwrites the new summary's day total with
                                                        // ParametersDto.VacationsDays. The used, older, code
                                                        // and notes values read back from the calculated row
                                                        // are kept unchanged.
                                                        Logic.DbMethods.UpdateVacationsResume(dtVacationR.Rows[0]["idVacationsResume"].ToString(), result, DateTime.Now.Year, (double)Logic.Parameters.ParametersDto.VacationsDays, 
                                                                                                Convert.ToDouble(dtVacationR.Rows[0]["used"]), Convert.ToDouble(dtVacationR.Rows[0]["older"]), dtVacationR.Rows[0]["code"].ToString(), 
                                                                                                dtVacationR.Rows[0]["notes"].ToString());
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                Log.Debug((UseCloud ? ClientId : "") + " Finish import SGM employees " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

        }

        /// <summary>
        /// Processes every file in FolderSAPIn, optionally through a credentialed UNC connection.
        /// One catch surrounds the whole scan, so an exception from any file ends the pass, and the
        /// files not yet reached wait for the next call.
        /// </summary>
        private void CheckFolderSAP()
        {
            try
            {
                // An empty FolderSAPIn string disables the whole scan.
                if (FolderSAPIn != "")
                {
                    Log.Debug((UseCloud ? ClientId : "") + " folder sap in");
                    if (NeedNetworkCredentials)
                    {
                        // The using block disposes the UNC connection once the files have been
                        // processed, so the share is held open only for the scan.
                        using (UNCAccessWithCredentials.UNCAccessWithCredentials unc = new UNCAccessWithCredentials.UNCAccessWithCredentials())
                        {
                            // When NetUseWithCredentials returns false, no files are read and
                            // nothing is logged for that outcome.
                            if (unc.NetUseWithCredentials(this.FolderSAPIn, NetworkCredentialsLogin, NetworkCredentialsDomain, NetworkCredentialsPassword))
                            {
                                var files = Directory.GetFiles(FolderSAPIn);

                                foreach (string file in files)
                                {
                                    ProcessInFiles(file);
                                }
                            }
                        }//using unc credentials

                    }
                    else
                    {
                        // Without credentials, the folder is read directly under the process's own
                        // identity.
                        var files = Directory.GetFiles(FolderSAPIn);

                        foreach (string file in files)
                        {
                            ProcessInFiles(file);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error process IN files from SAP", e);
            }
        }

        /// <summary>
        /// Chooses an importer from the lowercased file name. Each importer parses the file into a
        /// DataTable and then writes it, returning a count that is logged. The file is deleted
        /// afterwards whichever branch ran. If a parser or importer throws, File.Delete is not
        /// reached and the file stays in place for a later pass.
        /// </summary>
        private void ProcessInFiles(string fileName)
        {
            Log.Debug((UseCloud ? ClientId : "") + " Proccess file: " + fileName);

            DataTable dt;
            int transferidos;

            // The funcionarios file is recognised only when its name carries the current month and
            // day, as two digits each, before .txt. A file carrying any other day falls through to
            // the switch, reaches the default branch and is then deleted.
            if (Path.GetFileName(fileName).ToLower().Equals(string.Format("funcionarios{0:MMdd}.txt", DateTime.Now)))
            {
                Log.Debug((UseCloud ? ClientId : "") + " Proccess Employees");
                dt = sap.importFileEmployeesAO(fileName);
                transferidos = sap.importDataTableEmployeesAO(dt);
                Log.Debug((UseCloud ? ClientId : "") + " End process Employees. total number of imports: " + transferidos);
            }
            else if (Path.GetFileName(fileName).ToLower().Equals(string.Format("hierarquias{0:MMdd}.txt", DateTime.Now)))
            {
                Log.Debug((UseCloud ? ClientId : "") + " Proccess Hierarquias");
                dt = sap.importFileHierarchiesAO(fileName);
                transferidos = sap.importDataTableHierarchiesAO(dt);
                Log.Debug((UseCloud ? ClientId : "") + " End process Hierarquias. total number of imports: " + transferidos);
            }
            else
            {
                // Names are compared in lowercase, so the folder's casing does not matter.
                switch (Path.GetFileName(fileName).ToLower())
                {
                    // This name, empreg_centro_custo.txt and empresas.txt are only logged. No
                    // import is run for them, but each is still deleted below.
                    case "centros_custo.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess cost center");
                        break;
                    case "colaboradores.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess Employees");
                        dt = sap.importFileEmployees(fileName);
                        // importDataTableEmployees is called with false as its second argument.
                        transferidos = sap.importDataTableEmployees(dt, false);
                        Log.Debug((UseCloud ? ClientId : "") + " End process Employees. total number of imports: " + transferidos);
                        break;
                    case "colaboradordepartamentos.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess Employees Departments");
                        dt = sap.importFileEmployeesDepartment(fileName);
                        transferidos = sap.importDataTableEmployeesDepartment(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process Employees Departments. total number of imports: " + transferidos);
                        break;
                    case "colaboradorregrapht.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess employees scales");
                        dt = sap.importFileEmployeesScales(fileName);
                        transferidos = sap.importDataTableEmployeesScales(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process employees scales. total number of imports: " + transferidos);
                        break;
                    case "departamentos.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess departments");
                        dt = sap.importFileDepartments(fileName);
                        transferidos = sap.importDataTableDepartments(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process departments. total number of imports: " + transferidos);
                        break;
                    case "empreg_centro_custo.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess employees cost center");
                        break;
                    case "empresas.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess companies");
                        break;
                    case "planhortrabdiario.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess schedules");
                        dt = sap.importFileSchedules(fileName);
                        transferidos = sap.importDataTableSchedules(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process schedules. total number of imports: " + transferidos);
                        break;
                    case "regrasplanhortrab.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess scales");
                        dt = sap.importFileScales(fileName);
                        transferidos = sap.importDataTableScales(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process scales. total number of imports: " + transferidos);
                        break;
                    case "dadosorganizacionais.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess sapOrganizationalData ");
                        dt = sap.importFileOrganizationalData(fileName);
                        transferidos = sap.importDataTableOrganizationalData(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process sapOrganizationalData . total number of imports: " + transferidos);
                        break;
                    case "estruturaorganizacional.txt":
                        Log.Debug((UseCloud ? ClientId : "") + " Proccess sapOrganizationalData ");
                        dt = sap.importFileOrganizationalStructure(fileName);
                        transferidos = sap.importDataTableOrganizationalStructure(dt);
                        Log.Debug((UseCloud ? ClientId : "") + " End process sapOrganizationalData . total number of imports: " + transferidos);
                        break;
                    // Unrecognised names are logged here and then fall through to the same
                    // deletion as every other file.
                    default: Log.Debug((UseCloud ? ClientId : "") + " File does not recognized"); break;
                }
            }
            // Deletion removes the file whether or not it was imported, so it is processed at most
            // once.
            File.Delete(fileName);
        }

        /// <summary>
        /// Works out which employees to remove by set difference. Starting from all local
        /// employees, it drops every number found in res, and whatever remains is deleted. For
        /// example, if local employees are 101, 102 and 103 and res holds 101 and 103, only 102 is
        /// removed. An outer catch stops the whole run on failure.
        /// </summary>
        private void DeleteFromSAP(DataTable res)
        {
            try
            {
                // The hashtable is keyed by employee number as text. Each value is the id later
                // passed to delEmployee.
                Hashtable employeesRemaining = LoadHashtableEmployeesTime();

                foreach (DataRow r in res.Rows)
                {
                    // The try is per row, so a row that cannot be read is logged and skipped
                    // without ending the loop.
                    try
                    {
                        string employeeNumber = r["number"].ToString();
                        if (employeesRemaining.ContainsKey(employeeNumber))
                        {
                            employeesRemaining.Remove(employeeNumber);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error((UseCloud ? ClientId : "") + " Error: " + e.Message, e);
                    }
                }

                // Only entries absent from res are left in the table at this point.
                foreach (DictionaryEntry d in employeesRemaining)
                {
                    Log.Debug(string.Format("{0} Remove employee with number: {1}, and id: {2}", UseCloud ? ClientId : "", d.Value, d.Key));
                    string id = d.Value.ToString();

                    // The returned status is not checked, and device cleanup runs regardless of
                    // it.
                    int result = Logic.DbMethods.delEmployee(id, true);

                    // Each device has its own try, so one failing device does not stop cleanup on
                    // the others.
                    for (int i = 0; i < Logic.Parameters.AllDevices.Count; i++)
                    {
                        try
                        {
                            DeviceConnection dc = (DeviceConnection)Logic.Parameters.AllDevices[i];
                            if (dc.Enable) //ligado
                            {
                                if (dc.Connected) // connectado
                                {
                                    // The employee is looked up again by id for each device,
                                    // passing true, to read the number the device enrolment is
                                    // stored under.
                                    DataTable dtEmployee = Logic.DbMethods.getEmployee(id, true);
                                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                    {
                                        int number = Convert.ToInt32(dtEmployee.Rows[0]["number"]);
                                        // A number of -1 is skipped, so no device delete is sent
                                        // for it.
                                        if (number != -1)
                                        {
                                            // The second delete with number 0 and the refresh run
                                            // only when the first delete reports success.
                                            if (dc.DeleteEnrollData(number, 12))
                                            {
                                                dc.DeleteEnrollData(0, 12);
                                                dc.RefreshData();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error((UseCloud ? ClientId : "") + " Error trying to verify new movs in device id " + ((DeviceConnection)Logic.Parameters.AllDevices[i]).IdDevice + " name : " + ((DeviceConnection)Logic.Parameters.AllDevices[i]).Name, e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error removing employee from SAP", e);
            }
        }

        /// <summary>
        /// Processes every file in ExcelLocation. There is no credential option here, and a single
        /// outer catch ends the pass on the first exception.
        /// </summary>
        private void CheckRensanexExcel()
        {
            try
            {
                if (ExcelLocation != "")
                {
                    var files = Directory.GetFiles(ExcelLocation);

                    foreach (string file in files)
                    {
                        ProcessRensanexExcelFile(file);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error process RENSANEX files: " + e.Message, e);
            }
        }

        /// <summary>
        /// Reads the first worksheet, where each row is expected to hold number, name, admission
        /// date and lay-off date in columns 0 to 3. Each row either updates or inserts an employee,
        /// and the file is then deleted.
        /// </summary>
        private void ProcessRensanexExcelFile(string fileName)
        {
            Log.Debug((UseCloud ? ClientId : "") + " Proccess file: " + fileName);
            // The test is a substring match, so .xlsx names also pass. A file that fails the test
            // is not read, but it is still deleted below.
            if (fileName.Contains(".xls"))
            {
                using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                {
                    // ExcelReaderFactory.CreateReader detects the workbook format from the stream.
                    using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // AsDataSet is called without configuration, so a header row comes through
                        // as data. It is then skipped because its first cell does not parse as an
                        // integer.
                        DataSet result = reader.AsDataSet();

                        if (result.Tables.Count > 0)
                        {
                            Log.Debug((UseCloud ? ClientId : "") + " Proccess excel file");
                            // Only Tables[0] is read, so any other sheets are ignored.
                            for (int i = 0; i < result.Tables[0].Rows.Count; i++)
                            {
                                if (int.TryParse(result.Tables[0].Rows[i][0].ToString(), out int number))
                                {
                                    Log.Debug((UseCloud ? ClientId : "") + " Process number: " + number.ToString());
                                    string name = result.Tables[0].Rows[i][1].ToString();
                                    // When a date cell is blank, admission defaults to one year
                                    // before now and the lay-off date defaults to now.
                                    DateTime admission = DateTime.Now.AddYears(-1);
                                    DateTime layOffDate = DateTime.Now;

                                    if (result.Tables[0].Rows[i][2].ToString() != "")
                                    {
                                        // Convert.ToDateTime throws on text it cannot parse. That
                                        // ends this file, and because File.Delete is then skipped,
                                        // the file stays for a later pass.
                                        admission = Convert.ToDateTime(result.Tables[0].Rows[i][2]);
                                    }
                                    if (result.Tables[0].Rows[i][3].ToString() != "")
                                    {
                                        layOffDate = Convert.ToDateTime(result.Tables[0].Rows[i][3]);
                                    }


                                    // Existing employees are found by number, passing false for
                                    // both flags.
                                    DataTable dtEmployee = Logic.DbMethods.GetEmployeeFromNumber(number, false, false);

                                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                    {
                                        Log.Debug((UseCloud ? ClientId : "") + " Number exists, Update employee");
                                        Logic.DbMethods.UpdateEmployeeRensanex(number, name, layOffDate, admission, dtEmployee.Rows[0]["idEmployees"].ToString());
                                    }
                                    else
                                    {
                                        // A copy of the name is cut to at most 10 characters. For
                                        // example, "ABCDEFGHIJKLMN" becomes "ABCDEFGHIJ". It is
                                        // passed where the SGM import passes the full name.
                                        string code = name;
                                        if (code.Length > 10)
                                        {
                                            code = code.Substring(0, 10);
                                        }
                                        Log.Debug((UseCloud ? ClientId : "") + " Number does not exists, insert employee");
                                         // The insert uses the spreadsheet's admission and lay-off
                                         // dates and the shortened code. The remaining defaults
                                         // differ from the SGM insert, such as an empty image name
                                         // and "-1" in place of "0". The return value is not
                                         // checked.
                                         Logic.DbMethods.AddOrUpdateEmployee(number, name, 0, 0, admission, Oids.oidDepartment, "", "",
                                                                             DateTime.Now, Oids.oidCity, "", Oids.oidCountry, layOffDate,
                                                                             Oids.oidNationality, "", "", "", Oids.oidCity,
                                                                             Oids.oidCountry, "", "", "", "", "", "", "", "", "", "", "", "", true, "", "-1", true,
                                                                             Oids.oidProfile, "", Oids.oidAcademicDegree, "", code, 0, "", number.ToString(), "",
                                                                             0, 0, "", "", 0, 0, 0, "", 0, "0", 0, "", "", "", Oids.oidCity, Logic.Parameters.ParametersDto.IgnoreHolidays, 
                                                                             new DateTime(1900, 1, 1), "", "", Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", 
                                                                             Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), 
                                                                             new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, 
                                                                             true, "", true, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs for every file that gets this far, including ones skipped by the extension
            // test.
            File.Delete(fileName);
        }

        /// <summary>
        /// ProcessSapWS runs only when NeedToProcessSAPWS is true. Otherwise the call does nothing.
        /// </summary>
        private void CheckSapWS()
        {
            if (NeedToProcessSAPWS)
            {
                ProcessSapWS();
            }
        }
    }
}
