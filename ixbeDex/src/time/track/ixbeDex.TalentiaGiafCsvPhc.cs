/*
 * Runs the service's data exchanges with outside systems. It pushes paired clock movements to a
 * remote HR API and imports employees from that API, from dropped files and from an external
 * canteen SQL Server database. It also writes movement and absence/extra-hour files, sends tasks
 * to a task API and copies canteen reservations out. The methods that take a service configuration
 * row read its URL, credentials, file name or day window from named columns, and wrap their work
 * in try/catch/finally so failures end up in the log. File jobs can first map the target share
 * with network credentials, then hand off to a worker that queries the database through
 * Logic.DbMethods; movement exports flag rows as exported only after they were written or
 * accepted.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Timers;
using time.track.logic;
using ClosedXML.Excel;
using Microsoft.ApplicationBlocks.Data;
using System.Diagnostics;
using Newtonsoft.Json;
using time.track.utils.Shared;
using System.Data.SqlClient;
using System.Linq;
using time.track.framework;

namespace time.track {
    // this service class
    internal partial class ixbeDex
    {
        /// <summary>
        /// Sends each employee's unexported clock movements to the remote HR API as start/end
        /// pairs, then flags the paired movement ids as exported. Being async void, it hands
        /// control back to its caller at the first await, and the caller cannot await it or observe
        /// when it finishes.
        /// </summary>
        private async void TalentiaExportMovements(string apiUrl, string login, string pass, DataTable dtEmployees)
        {
            // One client is built per run and reused for the connection test and every
            // AddMovements call.
            TalentiaApi talentiaApi = new TalentiaApi(Logic, apiUrl, login, pass);

            // When the test fails, nothing is read from the database and the else branch only
            // logs.
            bool testConnection = await talentiaApi.TestConnectionAsync();
            if (testConnection)
            {

                DataTable dtResult = new DataTable();
                dtResult.Columns.Add("idMovimentsEntry", typeof(string));
                dtResult.Columns.Add("idMovimentsExit", typeof(string));
                dtResult.Columns.Add("number", typeof(string));
                dtResult.Columns.Add("name", typeof(string));
                dtResult.Columns.Add("department", typeof(string));
                dtResult.Columns.Add("entry", typeof(string));
                dtResult.Columns.Add("exit", typeof(string));

                // Collects the quoted ids of movements the API accepted; they are written back in
                // a single UpdateMovimentsExported call after the loop.
                string listIdMoviments = "";
                string listIdEmployees = "";
                // Builds a comma-separated list of quoted employee ids, e.g. ids 7 and 9 give '7',
                // '9'; an empty employee table leaves the list empty.
                foreach (DataRow dr in dtEmployees.Rows)
                    listIdEmployees += string.IsNullOrEmpty(listIdEmployees) ? QuoteLiteral(dr["idEmployees"]) : ", " + QuoteLiteral(dr["idEmployees"]);


                DataTable dtSource = Logic.DbMethods.GetMovementsNotExported(listIdEmployees);
                // Returning here means the work summary is never queried when there is nothing to
                // send.
                if (dtSource == null || dtSource.Rows.Count == 0)
                {
                    Log.Debug((UseCloud ? ClientId : "") + " Does not exist movements to export");
                    return;
                }

                // The date range comes from the first and last rows in the order the query
                // returned them, before the re-sort below.
                DateTime firstMovDate = Convert.ToDateTime(dtSource.Rows[0]["date"]);
                DateTime lastMovDate = Convert.ToDateTime(dtSource.Rows[dtSource.Rows.Count - 1]["date"]);

                // The summary window runs from the day before the first movement to the last
                // second of the day after the last one, e.g. movements on days 10 to 12 query day
                // 9 00:00:00 to day 13 23:59:59, so shifts crossing midnight are still found.
                DataTable dtWorkResume = Logic.DbMethods.GetWorkResume(firstMovDate.Date.AddDays(-1), lastMovDate.Date.AddDays(2).AddSeconds(-1), "", listIdEmployees, false, false, false, false, false, false);



                // Sorting by employee, then time, makes each employee's movements contiguous and
                // chronological, which the pairing state below depends on.
                dtSource = time.track.logic.Utils.OrderDataTable(dtSource, "idEmployees, date");

                // Pairing state: lastMoveDate and idMovimentsLast hold the open start of a pair
                // and lastDate its work day; a default DateTime means no pair is open.
                DateTime lastDate = new DateTime();
                DateTime lastMoveDate = new DateTime();
                string idMovimentsLast = "";
                string idEmployeesLast = "";
                foreach (DataRow dr in dtSource.Rows)
                {
                    string idEmployees = dr["idEmployees"].ToString();

                    // A new employee discards any pair still open from the previous one, so a pair
                    // never spans two employees.
                    if (idEmployeesLast != idEmployees)
                    {
                        lastMoveDate = new DateTime();
                        lastDate = new DateTime();
                        idMovimentsLast = "";
                        idEmployeesLast = idEmployees;
                    }

                    DateTime dateMove = Convert.ToDateTime(dr["date"]);
                    string movimentType = dr["movimentType"].ToString();


                    // The work day defaults to the calendar date, but is replaced by the date of
                    // the first summary row whose startOfDay to endOfDay window strictly contains
                    // the movement, so an exit after midnight stays on the day its shift began.
                    DateTime dayOfProccess = dateMove.Date;
                    DataRow[] drs = dtWorkResume.Select(string.Format("'{0:yyyy-MM-dd HH:mm:ss}' > startOfDay AND '{1:yyyy-MM-dd HH:mm:ss}' < endOfDay AND idEmployees = {2}", dateMove, dateMove, QuoteLiteral(idEmployees)));
                    if (drs != null && drs.Length > 0)
                    {
                        dayOfProccess = Convert.ToDateTime(drs[0]["date"]);
                    }

                    // A movement on a different work day than the open pair, or any movement when
                    // no pair is open, starts a new pair with itself as start; an earlier open
                    // pair is dropped unsent.
                    if (lastDate != dayOfProccess)
                    {
                        if (lastDate != new DateTime())
                        {
                        }

                        lastMoveDate = dateMove;
                        lastDate = dayOfProccess;
                        idMovimentsLast = dr["idMoviments"].ToString();



                    }
                    else
                    {
                        // On the same work day, another entry-type movement replaces the open
                        // start instead of closing the pair, so of two entries in a row only the
                        // later is kept.
                        if ((movimentType == Oids.oidMovimentsTypeEntryAfterBreak || movimentType == Oids.oidMovimentsTypeEntryExtraHours ||
                            movimentType == Oids.oidMovimentsTypeEntryWork))
                        {
                            lastMoveDate = dateMove;
                            lastDate = dayOfProccess;
                            idMovimentsLast = dr["idMoviments"].ToString();

                        }
                        else
                        {

                            // Any other movement type closes the pair: the start time and this
                            // movement's time are sent under the employee number, and both ids are
                            // recorded only if the call reports success.
                            if (await talentiaApi.AddMovements(new TalentiaApi.Movements() { UserIdentifier = dr["number"].ToString(), Startdate = lastMoveDate.ToString("yyyy-MM-dd HH:mm:ss"), Enddate = dateMove.ToString("yyyy-MM-dd HH:mm:ss") }))
                            {
                                listIdMoviments += (string.IsNullOrEmpty(listIdMoviments) ? "" : ", ") + QuoteLiteral(idMovimentsLast) + ", " + QuoteLiteral(dr["idMoviments"]);

                            }
                            // The pair is closed whether or not the call succeeded, so a rejected
                            // pair stays unexported for a later run. Trace: entry 08:00, exit
                            // 12:00, entry 13:00, exit 17:00 on one day send 08:00–12:00 and
                            // 13:00–17:00.
                            lastMoveDate = new DateTime();
                            lastDate = new DateTime();
                            idMovimentsLast = "";
                        }
                    }
                }

                if (!string.IsNullOrEmpty(listIdMoviments))
                    Logic.DbMethods.UpdateMovimentsExported(listIdMoviments);
            }
            else
            {
                Log.Debug((UseCloud ? ClientId : "") + " Error connect to Talentia API");
            }
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any embedded quote, e.g. O'Neil becomes
        /// 'O''Neil'; null or DBNull gives ''. Used both for id lists passed to database methods
        /// and for DataTable.Select filter literals.
        /// </summary>
        private static string QuoteLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Reads the API URL plus the login and password from the sqlLogin/sqlPass columns, and
        /// starts the employee import only when all three are non-empty.
        /// </summary>
        private void ImportEmployeesTalentia(DataRow serviceRow)
        {
            try
            {
                Log.Debug((UseCloud ? ClientId : "") + " Start import employees Talentia" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string apiUrl = serviceRow["apiUrl"].ToString();
                string login = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();
                if (apiUrl != "" && login != "" && pass != "")
                {
                    // The callee is async void, so this call returns at its first await; the
                    // finish line logged below marks that hand-off, while the import logs its own
                    // finish when done.
                    TalentiaImportEmployees(apiUrl, login, pass);
                }
                else
                {
                    Log.Debug((UseCloud ? ClientId : "") + " Employees Talentia: url, login or password invalid ");
                }
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish import employees Talentia " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Pulls the employee list from the remote API as JSON and inserts or updates a local
        /// employee for each person, matching on employee number.
        /// </summary>
        private async void TalentiaImportEmployees(string apiUrl, string login, string pass)
        {
          try
          {
            TalentiaApi talentiaApi = new TalentiaApi(Logic, apiUrl, login, pass);

            bool testConnection = await talentiaApi.TestConnectionAsync();
            if (testConnection)
            {
                // Local employees are loaded once before the loop and not reloaded, so two persons
                // with the same number in one response both take the insert path.
                DataTable dtAllEmployees = Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, true, false);

                string employees = await talentiaApi.GetEmployees();
                // An empty or null response ends the run with a debug line and no database change.
                if (string.IsNullOrEmpty(employees))
                {
                    Log.Debug((UseCloud ? ClientId : "") + " Error get employees from API");
                    return;
                }
                
                TalentiaApi.Root myDeserializedClass = JsonConvert.DeserializeObject<TalentiaApi.Root>(employees);
                foreach (TalentiaApi.PERSON employee in myDeserializedClass.data.PERSON)
                {
                    // Both dates start at a fixed floor and rise to the latest inactivation and
                    // latest admission dates over all company relationships; a person without
                    // relationships keeps the floor for both.
                    DateTime lastDate = new DateTime(2000,01,01);
                    DateTime admissionDate = new DateTime(2000, 01, 01);
                    foreach (TalentiaApi.COMPANYRELATIONSHIP comp in employee._COMPANYRELATIONSHIP)
                    {
                        if (comp.DataDeInativacao > lastDate)
                        {
                            lastDate = comp.DataDeInativacao;
                        }
                        if(comp.DataDeAdimissao > admissionDate)
                        {
                            admissionDate = comp.DataDeAdimissao;
                        }
                    }
                    // The employee is enabled only while the latest inactivation date lies in the
                    // future, so someone whose relationships carry no date above the floor is
                    // disabled.
                    bool enable = lastDate > DateTime.Now;

                    int sexo = 0;
                    // Any gender value containing an uppercase F maps to 1; everything else maps
                    // to 0.
                    if (employee.Genero.Contains("F"))
                    {
                        sexo = 1;
                    }
                   

                   

                    DataRow[] dr = dtAllEmployees.Select("number = " + QuoteLiteral(employee.NumeroDeFuncionario));
                    if (dr != null && dr.Length > 0)
                    {
                        Log.Debug((UseCloud ? ClientId : "") + " Update employee " + employee.NumeroDeFuncionario);
                        // Updates keep the local id and refresh number, name, birth date, enabled
                        // flag, external person id and gender; a number that does not parse as an
                        // integer throws, and the outer catch ends the whole import.
                        Logic.DbMethods.UpdateEmployee(dr[0]["idEmployees"].ToString(), Convert.ToInt32(employee.NumeroDeFuncionario), employee.NomeDeColaborador, employee.DataDeNascimento, enable, employee.PERSON_ID.ToString(), sexo);
                    }
                    else
                    {
                        Log.Debug((UseCloud ? ClientId : "") + " insert employee " + employee.NumeroDeFuncionario);

                        // New employees get number, name, gender, birth date, admission date,
                        // enabled flag and external person id, with every other field filled from
                        // Oids defaults, parameter settings and blanks.
                        Logic.DbMethods.AddOrUpdateEmployee(Convert.ToInt32(employee.NumeroDeFuncionario), employee.NomeDeColaborador, sexo, 0, employee.DataDeNascimento, Oids.oidDepartment, "", "", DateTime.Now, Oids.oidCity, "0", Oids.oidCountry, admissionDate, Oids.oidNationality, "", "", String.Empty, Oids.oidCity, Oids.oidCountry, "", "", "", string.Empty, string.Empty, "0", "", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, enable, string.Empty, "-1", true, Oids.oidProfile, "", Oids.oidAcademicDegree, "Full-Time", employee.NomeDeColaborador, 1, string.Empty, employee.PERSON_ID.ToString(), string.Empty, Convert.ToInt32(Logic.Parameters.ParametersDto.UseHourPackage), 0, "0", "", 0, 4, 0, string.Empty, 0, "1", 0, "", "", "", Oids.oidCity, Logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 01, 01), "", "", Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 01, 01), new DateTime(1900, 01, 01), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true);
                    }
                }
            }
            else
            {
                Log.Debug((UseCloud ? ClientId : "") + " Error connect to Talentia API");
            }
          }
          catch (Exception ex)
          {
              Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
          }
          finally
          {
              Log.Debug((UseCloud ? ClientId : "") + " Finish Talentia employees import task " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
          }
        }

        /// <summary>
        /// Imports every file in the configured folder, first mapping the folder with the service's
        /// network credentials when NeedNetworkCredentials is set; if that mapping fails, no file
        /// is read and nothing is logged.
        /// </summary>
        private void ImportEmployeesGiaf(DataRow serviceRow)
        {
            try
            {
                // Here fileName names a directory, since it is handed to Directory.GetFiles.
                string pathIn = serviceRow["fileName"].ToString();
                Log.Debug((UseCloud ? ClientId : "") + " Start import GIAF file " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (NeedNetworkCredentials)
                {
                    using (UNCAccessWithCredentials.UNCAccessWithCredentials unc = new UNCAccessWithCredentials.UNCAccessWithCredentials())
                    {

                        if (unc.NetUseWithCredentials(pathIn, NetworkCredentialsLogin, NetworkCredentialsDomain, NetworkCredentialsPassword))
                        {
                            // Only the folder's top level is listed, and files are taken in the
                            // order Directory.GetFiles returns them.
                            string[] files = Directory.GetFiles(pathIn);
                            foreach (string file in files)
                            {
                                // Each file has its own try/catch inside the worker, so one
                                // unreadable file does not stop the rest.
                                ProcessImportEmployeesGiaf(file);
                            }
                        }
                    }
                }
                else
                {
                    string[] files = Directory.GetFiles(pathIn);
                    foreach (string file in files)
                    {
                        ProcessImportEmployeesGiaf(file);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish export movements CSV files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Parses one file into a table with the helper class, imports its rows and logs the count
        /// the import reports.
        /// </summary>
        private void ProcessImportEmployeesGiaf(string fileName)
        {
            try
            {
                GIAF giaf = new GIAF(Logic);
                DataTable dt = giaf.ImportFileEmployees(fileName);

                int importedRows = giaf.ImportDataTableEmployees(dt);
                Log.Debug(string.Format("{0} Imported {1} employees ", (UseCloud ? ClientId : ""), importedRows));
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error ProcessImportEmployeesGiaf: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the absences and extra-hours file for the service's employees and day window,
        /// mapping the target file's folder with network credentials first when required.
        /// </summary>
        private void ExportAbsencesExtraHoursGiaf(DataRow serviceRow)
        {
            try
            {
                Log.Debug((UseCloud ? ClientId : "") + " Start export GIAF file " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (NeedNetworkCredentials)
                {

                    string fileName = serviceRow["fileName"].ToString();

                    // Only the folder part is mapped, because the credential call needs a
                    // directory, not the file name pattern.
                    string path = Path.GetDirectoryName(fileName);
                    Log.Debug((UseCloud ? ClientId : "") + " trying to login in path: " + path);
                    using (UNCAccessWithCredentials.UNCAccessWithCredentials unc = new UNCAccessWithCredentials.UNCAccessWithCredentials())
                    {
                        if (unc.NetUseWithCredentials(path, NetworkCredentialsLogin, NetworkCredentialsDomain, NetworkCredentialsPassword))
                        {
                            Log.Debug((UseCloud ? ClientId : "") + " succes in login on folder");
                            // numberDaysBack must convert to an integer, or the catch below logs
                            // the error and no file is written.
                            ProccessAbsencesExtraHoursGiaf(GetEmployees(serviceRow), serviceRow["fileName"].ToString(), Convert.ToInt32(serviceRow["numberDaysBack"]));
                        }
                        else
                        {
                            // A failed mapping skips the export and logs the error code the
                            // credential helper reports.
                            Log.Debug((UseCloud ? ClientId : "") + " error in login on folder: " + unc.LastError.ToString());
                        }
                    }
                }
                else
                {
                    ProccessAbsencesExtraHoursGiaf(GetEmployees(serviceRow), serviceRow["fileName"].ToString(), Convert.ToInt32(serviceRow["numberDaysBack"]));

                }
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish export movements CSV files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Merges absence and extra-hour rows per employee over the last numberDays days into one
        /// table and writes it to a file named from the pattern; returns true only when a file was
        /// written.
        /// </summary>
        private bool ProccessAbsencesExtraHoursGiaf(DataTable dtEmployees, string fileName, int numberDays)
        {
            try
            {
                // One timestamp is taken up front so every token in the file name comes from the
                // same instant.
                DateTime flagName = DateTime.Now;

                GIAF giaf = new GIAF(Logic);

                DataTable dtSource = null;
                // The window runs from midnight numberDays before today until now, e.g. 3 covers
                // the three previous calendar days plus today so far, and 0 covers only today.
                DateTime dtStart = DateTime.Now.Date.AddDays(-numberDays);
                DateTime dtEnd = DateTime.Now;
                foreach (DataRow dr in dtEmployees.Rows)
                {
                    DataTable dt = giaf.GetAbsencesAndExtraHours(dr["idEmployees"].ToString(), dtStart, dtEnd);
                    if (dt != null && dt.Rows.Count>0)
                    {
                        // The first non-empty result is copied to fix the combined table's
                        // columns; later rows are appended by position through ItemArray, so every
                        // result must share that column order.
                        if (dtSource == null || dtSource.Rows.Count == 0)
                        {
                            dtSource = dt.Copy();
                        }
                        else
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                dtSource.Rows.Add(dt.Rows[i].ItemArray);
                            }
                        }
                    }
                }

                // Tokens are replaced in the order yyyy, MM, dd, HH, mm, ss, case-sensitively, so
                // MM is the month and mm the minutes; at 14:05:09 a name ending HHmmss.txt becomes
                // 140509.txt.
                fileName = fileName.Replace("yyyy", flagName.ToString("yyyy")).Replace("MM", flagName.ToString("MM")).Replace("dd", flagName.ToString("dd"))
                      .Replace("HH", flagName.ToString("HH")).Replace("mm", flagName.ToString("mm")).Replace("ss", flagName.ToString("ss"));

                

                // With no rows, no file is created and false is returned.
                if (dtSource == null || dtSource.Rows.Count == 0)
                    return false;

                giaf.GenerateFileAbsencesAndExtraHours(fileName, dtSource);


                return true;
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error processing Out Files", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes not-yet-exported movements of the service's employees to a CSV file, mapping the
        /// target folder with network credentials first when required.
        /// </summary>
        private void ExportMovementsCSV(DataRow serviceRow)
        {
            try
            {
                Log.Debug((UseCloud ? ClientId : "") + " Start export movements CSV file " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (NeedNetworkCredentials)
                {

                    string fileName = serviceRow["fileName"].ToString();

                    string path = Path.GetDirectoryName(fileName);
                    Log.Debug((UseCloud ? ClientId : "") + " trying to login in path: " + path);
                    using (UNCAccessWithCredentials.UNCAccessWithCredentials unc = new UNCAccessWithCredentials.UNCAccessWithCredentials())
                    {
                        if (unc.NetUseWithCredentials(path, NetworkCredentialsLogin, NetworkCredentialsDomain, NetworkCredentialsPassword))
                        {
                            Log.Debug((UseCloud ? ClientId : "") + " succes in login on folder");
                            ProccessMovementsToCSV(GetEmployees(serviceRow), serviceRow["fileName"].ToString());
                        }
                        else
                        {
                            Log.Debug((UseCloud ? ClientId : "") + " error in login on folder: " + unc.LastError.ToString());
                        }
                    }
                }
                else
                {
                    ProccessMovementsToCSV(GetEmployees(serviceRow), serviceRow["fileName"].ToString());

                }
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish export movements CSV files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Writes every unexported movement of the given employees to a CSV file named from the
        /// pattern, then flags those movements as exported; returns false when there is nothing to
        /// write or on any error.
        /// </summary>
        private bool ProccessMovementsToCSV(DataTable dtEmployees, string fileName)
        {
            try
            {
                DateTime flagName = DateTime.Now;
                

                string listIdEmployees = "";
                foreach (DataRow dr in dtEmployees.Rows)
                {
                    listIdEmployees += string.IsNullOrEmpty(listIdEmployees) ? QuoteLiteral(dr["idEmployees"]) : ", " + QuoteLiteral(dr["idEmployees"]);
                }

                fileName = fileName.Replace("yyyy", flagName.ToString("yyyy")).Replace("MM", flagName.ToString("MM")).Replace("dd", flagName.ToString("dd"))
                      .Replace("HH", flagName.ToString("HH")).Replace("mm", flagName.ToString("mm")).Replace("ss", flagName.ToString("ss"));

                
                // With no movements the method returns before the file is created, so no empty
                // file appears.
                DataTable dtSource = Logic.DbMethods.GetMovementsNotExported(listIdEmployees);
                if (dtSource == null || dtSource.Rows.Count == 0)
                    return false;

                // CreateText overwrites any existing file of the same name.
                StreamWriter file = System.IO.File.CreateText(fileName);

                string listIdMoviments = "";
                // Header line; each data row is added after a newline, and a final newline ends
                // the text.
                string stCSVData = "ID_User,DataMov";

                foreach (DataRow dr in dtSource.Rows)
                {
                    // Each row is a single quoted field holding the number, a comma and the time
                    // in doubled quotes, e.g. employee 42 gives "42,""yyyy-MM-dd HH:mm:ss.fff"""
                    // with the time filled in to the millisecond.
                    stCSVData += string.Format("\n\"{0},\"\"{1:yyyy-MM-dd HH:mm:ss.fff}\"\"\"", dr["number"], dr["date"]);
                    listIdMoviments += string.IsNullOrEmpty(listIdMoviments) ? QuoteLiteral(dr["idMoviments"]) : ", " + QuoteLiteral(dr["idMoviments"]);
                }
                stCSVData += "\n";
                file.Write(stCSVData);

                if (dtSource != null)
                {
                    dtSource.Dispose();
                }
                if (file != null)
                {
                    file.Close();
                }

                // Movements are flagged only after the file is written and closed, so an exception
                // before this point leaves them to be exported on the next run.
                if (!string.IsNullOrEmpty(listIdMoviments))
                    Logic.DbMethods.UpdateMovimentsExported(listIdMoviments);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error processing Out Files", ex);
                return false;
            }
        }

        /// <summary>
        /// When an API URL is configured, sends tasks from midnight numberDaysBack days ago until
        /// now to the task API; without a URL nothing is queried.
        /// </summary>
        private void ExportTasksSgm(DataRow serviceRow)
        {
            try
            {
                Log.Debug((UseCloud ? ClientId : "") + " Start export SGM tasks " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string apiUrl = serviceRow["apiUrl"].ToString();
                if (!string.IsNullOrEmpty(apiUrl))
                {
                    int numberDays = Convert.ToInt32(serviceRow["numberDaysBack"]);
                    SgmApi sgmApi = new SgmApi(Logic, apiUrl);
                    DataTable dt = sgmApi.GetTasksToExport(null, DateTime.Now.AddDays(-numberDays).Date, DateTime.Now, true, true);
                    // ExportTasks is called only when at least one task was found.
                    if (dt != null && dt.Rows.Count>0)
                    {
                        sgmApi.ExportTasks(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish export SGM tasks " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Copies canteen menu reservations from one year back to one year ahead into a table of an
        /// external SQL Server database, provided that instance, database, login and password are
        /// all set in the service row.
        /// </summary>
        private void ExportPhcCanteen(DataRow serviceRow)
        {
            try
            {
                
                string instance = serviceRow["sqlInstance"].ToString();
                string db = serviceRow["sqlDatabase"].ToString();
                string login = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();

                if (!string.IsNullOrEmpty(instance)
                    && !string.IsNullOrEmpty(db)
                    && !string.IsNullOrEmpty(login)
                    && !string.IsNullOrEmpty(pass))
                {
                    DataTable dt = Logic.DbMethods.GetCanteenMenuReservationsToPhc("",DateTime.Now.AddYears(-1),DateTime.Now.AddYears(1));
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        Log.Debug((UseCloud ? ClientId : "") + " Start export PHC canteen " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The connection uses SQL Server authentication with the four configured
                        // values.
                        string connectionString = string.Format("Data Source= {0};Initial Catalog= {1};User ID= {2};Password= {3}", instance, db, login, pass);

                        
                        // SET DATEFORMAT ymd makes the server read date strings as year-month-day;
                        // the two complement columns are written empty and marcada as '1'.
                        string sqlCmd = @"SET DATEFORMAT ymd 
                INSERT INTO cantina.[dbo].[cmarcacoes] 
                (empresa, nome, no, dstatus, tipo, ementa, ecomplemento1, ecomplemento2, rdata, marcada)
                VALUES (@empresa, @nome, @no, @dstatus, @tipo, @ementa, '', '', @rdata, '1')";

                        using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                        {
                            for(int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Each reservation is flagged as sent before its insert runs; if
                                // an insert throws, the loop stops and the catch below logs it.
                                Logic.DbMethods.UpdateCanteenMenuReservationsSendToPhc(dt.Rows[i]["id"].ToString());

                                // All row values go in as parameters, so quotes in names need no
                                // escaping.
                                Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(con, System.Data.CommandType.Text, sqlCmd,
                                    new SqlParameter("@empresa", dt.Rows[i]["employeeGroup"]),
                                    new SqlParameter("@nome", dt.Rows[i]["name"]),
                                    new SqlParameter("@no", dt.Rows[i]["number"]),
                                    new SqlParameter("@dstatus", dt.Rows[i]["position"]),
                                    new SqlParameter("@tipo", dt.Rows[i]["employeeGroupDescription"]),
                                    new SqlParameter("@ementa", dt.Rows[i]["plate"]),
                                    new SqlParameter("@rdata", dt.Rows[i]["date"]));
                            }
                        }


                    }
                }


            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish export PHC canteen " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Reads canteen users from a stored procedure on the external database, updates or inserts
        /// the matching local employees, then reloads the cached employee table.
        /// </summary>
        private void ImportPhcEmployeesCanteen(DataRow serviceRow)
        {
            try
            {

                string instance = serviceRow["sqlInstance"].ToString();
                string db = serviceRow["sqlDatabase"].ToString();
                string login = serviceRow["sqlLogin"].ToString();
                string pass = serviceRow["sqlPass"].ToString();

                if (!string.IsNullOrEmpty(instance)
                    && !string.IsNullOrEmpty(db)
                    && !string.IsNullOrEmpty(login)
                    && !string.IsNullOrEmpty(pass))
                {
                    Log.Debug((UseCloud ? ClientId : "") + " Start import PHC employees canteen " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    string connectionString = string.Format("Data Source= {0};Initial Catalog= {1};User ID= {2};Password= {3}", instance, db, login, pass);


                    // The procedure is called with the fixed arguments 0 and an empty string, and
                    // only its first result table is used.
                    string sqlCmd = "exec[cantina].[dbo].[sp_cantina_utentes2] 0, ''";

                    using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        DataSet ds = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(con, System.Data.CommandType.Text, sqlCmd);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            DataTable dt = ds.Tables[0];
                            
                            if (dt.Rows.Count > 0)
                            {
                                try
                                {
                                    // Maps RH employee number to local id from the cached employee
                                    // table; for a duplicated RH number the first row wins.
                                    Hashtable htEmployees = new Hashtable();
                                    if (Logic.Parameters.AllAuxTab.Employees != null && Logic.Parameters.AllAuxTab.Employees.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < Logic.Parameters.AllAuxTab.Employees.Rows.Count; i++)
                                        {
                                            string idEmployee = Logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString();
                                            string rhCode = Logic.Parameters.AllAuxTab.Employees.Rows[i]["rhEmployeeNumber"].ToString();

                                            if (!htEmployees.ContainsKey(rhCode))
                                            {
                                                htEmployees.Add(rhCode, idEmployee);
                                            }
                                        }
                                    }

                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {

                                        string rhCode = dt.Rows[i]["no"].ToString();

                                        // The next number is read from the database again for
                                        // every row, so each insert takes the number after the one
                                        // the database then reports as last.
                                        int code = Logic.DbMethods.getEmployeeLastNumber() + 1;
                                        string name = dt.Rows[i]["nome"].ToString().Trim();
                                        string employeeGroup = dt.Rows[i]["empresa"].ToString();
                                        string employeeGroupDescription = dt.Rows[i]["tipo"].ToString();
                                        string state = dt.Rows[i]["dstatus"].ToString();
                                        string idEmployee = "0";
                                        if (htEmployees.ContainsKey(code))
                                        {
                                            idEmployee = htEmployees[code].ToString();
                                        }
                                        else if(htEmployees.ContainsKey(rhCode))
                                        {
                                            DataTable dtEmployeeRhCode = Logic.DbMethods.GetEmployeeFromRHNumber(rhCode, false);
                                            if (dtEmployeeRhCode != null && dtEmployeeRhCode.Rows.Count > 0)
                                            {
                                                for(int x = 0; x < dtEmployeeRhCode.Rows.Count; x++)
                                                {
                                                    if (dtEmployeeRhCode.Rows[x]["name"].ToString().Trim().Equals(name, StringComparison.InvariantCultureIgnoreCase))
                                                    {
                                                        idEmployee = dtEmployeeRhCode.Rows[x]["idEmployees"].ToString();
                                                        break;
                                                    }
                                                }
                                            }

                                        }

                                        // A found id is updated only if getEmployee still returns
                                        // it, and only group, group description and state change.
                                        if (idEmployee != "0")
                                        {
                                            DataTable dtEmployee = Logic.DbMethods.getEmployee(idEmployee,true);
                                            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                            {
                                                Logic.DbMethods.UpdateEmployee(idEmployee, employeeGroup, employeeGroupDescription, state);
                                            }
                                        }
                                        else
                                        {

                                            // New rows store the generated number as employee
                                            // number, the source 'no' value in the argument slot
                                            // the API import uses for the external person id, and
                                            // group, description and state in their own fields.
                                            Logic.DbMethods.AddOrUpdateEmployee(code, name, 0, 0, new DateTime(2000, 01, 01), Oids.oidDepartment, "", "", new DateTime(2000, 01, 01), Oids.oidCity, "0", Oids.oidCountry, DateTime.Now, Oids.oidNationality, "", "", String.Empty, Oids.oidCity, Oids.oidCountry, "", "", "", string.Empty, string.Empty, "0", "", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, idEmployee, true, Oids.oidProfile, "", Oids.oidAcademicDegree, "Full-Time", name, 1, string.Empty, rhCode, string.Empty, Convert.ToInt32(Logic.Parameters.ParametersDto.UseHourPackage), 0, "0", "", 0, 4, 0, string.Empty, 0, "1", 0, "", "", "", Oids.oidCity, Logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 01, 01), "", "", Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 01, 01), new DateTime(1900, 01, 01), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", employeeGroup, employeeGroupDescription, "", "", "", "", state, "", "", "", false, false, true, "", true, true);

                                        }


                                        
                                    }


                                    // Reloading the cache after the loop lets later runs find RH
                                    // numbers inserted here; rows added during this run never
                                    // enter htEmployees.
                                    Logic.Parameters.AllAuxTab.Employees = Logic.DbMethods.getAllEmployeesDetails(Logic.Parameters.UserAutentication.IdUser, false, false);
                                }
                                catch(Exception ex)
                                {
                                    // An error inside the row loop is logged here without the
                                    // client prefix, and the remaining rows are skipped.
                                    Log.Error("", ex);
                                }
                               
                            }
                        }
                    }


                }


            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error " + ex.Message, ex);
            }
            finally
            {
                Log.Debug((UseCloud ? ClientId : "") + " Finish import PHC employees canteen " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
    }
}
