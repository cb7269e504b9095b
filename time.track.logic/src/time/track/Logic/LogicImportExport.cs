/*
 * Builds export data and export files, and keeps the folders they go to. GetData collects one
 * employee's absences, vacations and extra hours of a period, each with both decimal and
 * hour/minute durations. GetTreeList fills a checkable department/employee tree and keeps its node
 * numbers in a static map. GetSelectedEmployees and GetPowerGest turn a selection of those numbers
 * back into employees and their merged GetData rows. GenerateFilePowerGest writes those rows as
 * fixed-width lines and GenerateFileCentralGest as an Excel sheet. The remaining methods read and
 * write rows of the Parameters table by name, among them the schedule/export folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class LogicImportExport
    {
        private readonly Logic _logic;

        public LogicImportExport(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Builds one employee's export rows for the period, each kind only when its flag is set.
        /// Absences are type "F" with allowanceDiscount 0. Vacations have an empty type, code
        /// VacationsCode, quantity "1" and allowanceDiscount 0. Extra hours are type "R" with
        /// allowanceDiscount 1. Every row carries whole hours and minutes and the company number;
        /// all except vacations also carry the duration as decimal-comma text.
        /// </summary>
        public DataTable GetData(string idEmployee, DateTime startDate, DateTime endDate, bool absences, bool vacations, bool extraHours)
        {
            DataTable dt = new DataTable
            {
                Columns =
                {
                    {"rhEmployeeNumber", typeof(string)},
                    {"name", typeof(string)},
                    {"date", typeof(DateTime)},
                    {"type", typeof(string)},
                    {"code", typeof(string)},
                    {"quantity", typeof(string)},
                    {"hours", typeof(int)},
                    {"minutes", typeof(int)},
                    {"companyNumber", typeof(string)},
                    {"allowanceDiscount", typeof(int)}
                }
            };
            // The work summary of every day of the period, up to 23:59:59 of the last day, is
            // loaded once up front whatever the flags. The vacation branch looks up each day's
            // expected hours in it.
            DataTable dtWorkResume = _logic.DbMethods.GetWorkResume(startDate.Date, endDate.Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, false, false, false, false);
            if (absences)
            {
                DataTable dtShiftsToProcess = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
                if (dtShiftsToProcess != null)
                {
                    TimeSpan ts;
                    double nHours;

                    for (int row = 0; row < dtShiftsToProcess.Rows.Count; row++)
                    {
                        // The absence goes into the row both as decimal text (7 h 30 min gives
                        // 7,5) and as the TimeSpan's Hours and Minutes parts.
                        ts = new TimeSpan(Convert.ToInt32(dtShiftsToProcess.Rows[row]["hours"]), Convert.ToInt32(dtShiftsToProcess.Rows[row]["minutes"]), 0);
                        nHours = Math.Round(ts.TotalHours, 2);
                        dt.Rows.Add(dtShiftsToProcess.Rows[row]["rhEmployeeNumber"].ToString(), dtShiftsToProcess.Rows[row]["emplName"].ToString(), Convert.ToDateTime(dtShiftsToProcess.Rows[row]["startDate"]), "F", dtShiftsToProcess.Rows[row]["codereason"].ToString(), nHours.ToString().Replace('.', ','), ts.Hours, ts.Minutes, dtShiftsToProcess.Rows[row]["companyNumber"].ToString(), 0);
                    }
                }
            }

            if (vacations)
            {
                DataTable dtVacations = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
                if (dtVacations != null)
                {
                    for (int row = 0; row < dtVacations.Rows.Count; row++)
                    {
                        DateTime dateTime = Convert.ToDateTime(dtVacations.Rows[row]["startDate"]);

                        int vHours = 0;
                        int vMinutes = 0;

                        // Matches the summary row whose date equals the vacation day at midnight.
                        // When none matches, the vacation is written with 0 hours and 0 minutes.
                        DataRow[] result = dtWorkResume.Select("date = '" + SharedUtils.DateTimeToString(dateTime.Date, "yyyy-MM-dd HH:mm:ss") + "'");
                        if (result != null && result.Length > 0 )
                        {
                            TimeSpan ts = SharedUtils.GetTimeSpanFromString(result[0]["HoursExpectedWork"].ToString());
                            // A vacation of fewer than one day counts as half the expected hours:
                            // 8:00 expected gives 4 h 0 min, and 7:30 gives 3 h 45 min.
                            if (SharedUtils.GetInt(dtVacations.Rows[row]["numberDays"], 0) < 1)
                            {
                                ts = TimeSpan.FromTicks(ts.Ticks / 2);
                            }

                            vHours = ts.Hours;
                            vMinutes = ts.Minutes;
                        }

                        dt.Rows.Add(dtVacations.Rows[row]["rhEmployeeNumber"].ToString(), dtVacations.Rows[row]["name"].ToString(), dateTime, "", _logic.Parameters.ParametersDto.VacationsCode, "1", vHours, vMinutes, dtVacations.Rows[row]["companyNumber"].ToString(), 0);
                    }
                }
            }

            if (extraHours)
            {
                DataTable dtExtraHours = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
                if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                {
                    // Reads the per-employee minExtraHoursToExport parameter; the last matching
                    // row wins, and the value is 0 when there is none.
                    int minExtraHoursToExport = 0;

                    try
                    {
                        
                        DataTable dtParamsEmployee = _logic.DbMethods.GetEmployeesParameters(idEmployee);
                        if (dtParamsEmployee != null && dtParamsEmployee.Rows.Count > 0)
                        {
                            for (int j = 0; j < dtParamsEmployee.Rows.Count; j++)
                            {
                                if (dtParamsEmployee.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                {
                                    minExtraHoursToExport = Convert.ToInt32(dtParamsEmployee.Rows[j]["value"]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("", ex);
                    }

                    for (int row = 0; row < dtExtraHours.Rows.Count; row++)
                    {
                        // When approval is required, an entry is kept only if GetWorkResume
                        // returns rows for its whole day; otherwise it is skipped.
                        if (_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired)
                        {
                            DataTable tableApprovalExtraHourRequest = _logic.DbMethods.GetWorkResume(Convert.ToDateTime(dtExtraHours.Rows[row]["date"]).Date, Convert.ToDateTime(dtExtraHours.Rows[row]["date"]).Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false,true, true, false, false);
                            if (tableApprovalExtraHourRequest == null || tableApprovalExtraHourRequest.Rows.Count == 0)
                            {
                                continue;
                            }
                        }

                        string quantity = dtExtraHours.Rows[row]["quantity"].ToString();

                        // With a threshold of 2, an entry of 3.5 h becomes 1.50, and entries of 2
                        // h or less are dropped.
                        if (minExtraHoursToExport > 0)
                        {
                            try
                            {
                                double dblQuantity = SharedUtils.GetDouble(dtExtraHours.Rows[row]["quantity"], 0);
                                if (minExtraHoursToExport > dblQuantity)
                                {
                                    continue;
                                }
                                double dblRetVal = dblQuantity - minExtraHoursToExport;
                                if (dblRetVal > 0)
                                {
                                    quantity = string.Format("{0:0.00}", dblRetVal);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error("", ex);
                            }
                        }

                        double quantityDo = 0;

                        try
                        {
                            quantityDo = Math.Round(SharedUtils.GetDouble(quantity, 0), 2);
                        }
                        catch (Exception ex1)
                        {
                            Log.Error("", ex1);
                        }

                        if (quantityDo > 0)
                        {
                            // The rounded decimal hours are split back into parts, so 1.75 gives 1
                            // h 45 min.
                            TimeSpan ts = TimeSpan.FromHours(quantityDo);

                            int hours = ts.Hours;
                            int minutes = ts.Minutes;

                            // allowanceDiscount 1 marks extra hours. GenerateFileCentralGest
                            // writes this value to ABONODESC, where absences and vacations carry
                            // 0.
                            dt.Rows.Add(dtExtraHours.Rows[row]["rhEmployeeNumber"].ToString(), dtExtraHours.Rows[row]["emplName"].ToString(), Convert.ToDateTime(dtExtraHours.Rows[row]["date"]), "R", dtExtraHours.Rows[row]["code"].ToString(), quantityDo.ToString().Replace('.', ','), hours, minutes,(dtExtraHours.Rows[row]["companyNumber"].ToString()), 1);
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// The keys of the last tree GetTreeList filled (its whole-number ID of each node) and the
        /// department or employee each stands for; shared, as the screens fill the tree through one
        /// LogicImportExport and read the selection back through another.
        /// </summary>
        private static readonly Dictionary<int, string> _treeKeys = new Dictionary<int, string>();

        /// <summary>
        /// Fills a department/employee tree (columns ID, PARENTID, TYPE, NAME, NUMBER): the
        /// departments under their fathers (TYPE 1), their employees under them (TYPE 2), each
        /// node numbered from 1; GetPowerGest reads a selection of those numbers back.
        /// </summary>
        public void GetTreeList(DevExpress.XtraTreeList.TreeList treeList)
        {
            // Clearing restarts the numbering at 1, so a selection string built from an earlier
            // fill now points at the new tree's nodes.
            _treeKeys.Clear();
            Dictionary<string, int> departmentNodes = new Dictionary<string, int>();
            DataTable tree = new DataTable();
            tree.Columns.Add("ID", typeof(int));
            tree.Columns.Add("PARENTID", typeof(int));
            tree.Columns.Add("TYPE", typeof(int));
            tree.Columns.Add("NAME", typeof(string));
            tree.Columns.Add("NUMBER", typeof(string));
            DataTable departments = _logic.DbMethods.getAllDepartments(_logic.Parameters.UserAutentication == null ? "" : _logic.Parameters.UserAutentication.IdUser);
            // The first pass numbers every department 1..n before any row is added, so a father is
            // found whatever order the departments come in.
            foreach (DataRow department in departments.Rows)
            {
                _treeKeys[_treeKeys.Count + 1] = department["idDepartment"].ToString();
                departmentNodes[department["idDepartment"].ToString()] = _treeKeys.Count;
            }
            foreach (DataRow department in departments.Rows)
            {
                int id = departmentNodes[department["idDepartment"].ToString()];
                int father;
                // A department whose father is null, or not in the list, gets a null PARENTID and
                // shows as a root.
                tree.Rows.Add(id, department["idFather"] != DBNull.Value && departmentNodes.TryGetValue(department["idFather"].ToString(), out father) ? (object)father : DBNull.Value, 1, department["name"].ToString(), "");
                // Employees are numbered after all departments, in department order. With
                // departments A and B numbered 1 and 2, A's two employees become 3 and 4 and B's
                // one employee 5.
                foreach (DataRow employee in _logic.DbMethods.GetEmployeesFromSameDepartment(department["idDepartment"].ToString()).Rows)
                {
                    _treeKeys[_treeKeys.Count + 1] = employee["idEmployees"].ToString();
                    tree.Rows.Add(_treeKeys.Count, id, 2, employee["name"].ToString(), employee["number"].ToString());
                }
            }
            // The key and parent fields name the columns above, so the control nests rows by
            // PARENTID.
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "PARENTID";
            treeList.OptionsView.ShowCheckBoxes = true;
            treeList.DataSource = tree;
            treeList.ExpandAll();
        }

        /// <summary>
        /// The employees (ids) of a selection "departments;employees;" of GetTreeList's numbers
        /// joined by "|": the employees given, else those of the departments given, else (any other
        /// text, as "all employees") every employee.
        /// </summary>
        public List<string> GetSelectedEmployees(string selection)
        {
            List<string> employees = new List<string>();
            // A null selection becomes empty text, and any text without ';' falls through to the
            // last rule. "1|2;5|7;" splits into departments 1 and 2 and employees 5 and 7.
            string[] parts = (selection ?? "").Split(';');
            if (parts.Length >= 2)
            {
                // Numbers that do not parse, or are not in _treeKeys, are ignored. Repeated
                // numbers are not merged, so an employee given twice is returned twice.
                foreach (string key in parts[1].Split('|'))
                    if (int.TryParse(key, out int id) && _treeKeys.ContainsKey(id))
                        employees.Add(_treeKeys[id]);
                // Departments count only when no employee number resolved. Each department adds
                // every employee GetEmployeesFromSameDepartment returns for it.
                if (employees.Count == 0)
                    foreach (string key in parts[0].Split('|'))
                        if (int.TryParse(key, out int id) && _treeKeys.ContainsKey(id))
                            foreach (DataRow employee in _logic.DbMethods.GetEmployeesFromSameDepartment(_treeKeys[id]).Rows)
                                employees.Add(employee["idEmployees"].ToString());
            }
            // When the selection resolved to nobody, takes every employee getAllEmployeesDetails
            // returns for the logged-on user's id, or for an empty id when no user is set.
            if (employees.Count == 0)
                foreach (DataRow employee in _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication == null ? "" : _logic.Parameters.UserAutentication.IdUser, false, false).Rows)
                    employees.Add(employee["idEmployees"].ToString());
            return employees;
        }

        /// <summary>
        /// The PowerGest rows (GetData: absences, vacations and extra hours) of the period for the
        /// selection "departments;employees;" of GetTreeList's numbers joined by "|": the employees
        /// given, else those of the departments given, else (any other text, as "all employees")
        /// every employee. Each row carries number and triggertype for the grid besides the
        /// file's columns, and TIMEDIFERENCE (its hours and minutes as hh:mm).
        /// </summary>
        public DataTable GetPowerGest(DateTime startDate, DateTime endDate, string selection)
        {
            List<string> employees = GetSelectedEmployees(selection);

            DataTable result = null;
            foreach (string idEmployee in employees)
            {
                // The end is passed as 23:59:59 of the last day.
                DataTable dt = GetData(idEmployee, startDate.Date, endDate.Date.AddDays(1).AddSeconds(-1), true, true, true);
                // The first employee's table gives the schema, and ImportRow copies each
                // employee's rows into it.
                if (result == null)
                    result = dt.Clone();
                foreach (DataRow row in dt.Rows)
                    result.ImportRow(row);
            }
            if (result == null)
                result = GetData("", startDate, startDate.AddDays(-1), false, false, false);
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("triggertype", typeof(string));
            result.Columns.Add("TIMEDIFERENCE", typeof(string));
            foreach (DataRow row in result.Rows)
            {
                row["number"] = row["rhEmployeeNumber"];
                row["triggertype"] = row["type"];
                // hours 4 and minutes 5 give "04:05".
                row["TIMEDIFERENCE"] = Convert.ToInt32(row["hours"]).ToString("00") + ":" + Convert.ToInt32(row["minutes"]).ToString("00");
            }
            return result;
        }

        /// <summary>
        /// The id of the parameter row holding the folder the schedule files and exports go to
        /// (CompanyScheduleLocation), empty when there is none.
        /// </summary>
        public string getIdCompanyScheduleLocation()
        {
            // The first parameter row named CompanyScheduleLocation is the one used.
            DataRow row = CompanyScheduleLocationRow();
            return row == null ? "" : row["idParameters"].ToString();
        }

        /// <summary>
        /// That parameter row, for its id; null when there is none.
        /// </summary>
        public CompanyScheduleLocation getCompanyScheduleLocation(string idCompanySchedule)
        {
            DataRow row = CompanyScheduleLocationRow();
            // Returns null when the given id is not that row's id.
            if (row == null || row["idParameters"].ToString() != idCompanySchedule)
                return null;
            CompanyScheduleLocation location = new CompanyScheduleLocation { companyScheduleGuid = idCompanySchedule };
            location.SET_ONLY_BL_LOGIC_ADDIN(row["value"].ToString(), null, null);
            return location;
        }

        /// <summary>
        /// Saves the folder of the location given into its parameter row.
        /// </summary>
        public void SaveDirectoryCommonConfigurationEmployeeScheduleXMLPath(CompanyScheduleLocation location)
        {
            _logic.DbMethods.changeParametroByName(CompanyScheduleLocation.ParameterName, location.Path);
        }

        /// <summary>
        /// Keeps the export folder of an integration (its parameter of the option's name).
        /// </summary>
        public void UpdateOrInsertGridRowCompanyScheduleByOption(string path, ConfigurationParameterXML option)
        {
            // option.ToString() is the enum member's name, such as SAGE_FOR_ACCOUNTANTS, and that
            // name becomes the parameter name.
            SetParameterValue(option.ToString(), path);
        }

        /// <summary>
        /// The export folder kept for an integration; null when none was chosen.
        /// </summary>
        public string GetPathByOption(ConfigurationParameterXML option)
        {
            return GetParameterValue(option.ToString());
        }

        /// <summary>
        /// The value of the parameter row of that name; null when there is none.
        /// </summary>
        public string GetParameterValue(string name)
        {
            // Reads the whole parameter table and returns the first row of that name. A row whose
            // value is DB null gives an empty string, so null means only that no such row exists.
            DataTable parameters = _logic.DbMethods.getAllParameters();
            if (parameters != null)
                foreach (DataRow row in parameters.Rows)
                    if (row["name"].ToString() == name)
                        return row["value"].ToString();
            return null;
        }

        /// <summary>
        /// Sets the parameter row of that name, adding it when there is none.
        /// </summary>
        public void SetParameterValue(string name, string value)
        {
            // An existing row is changed by name. Otherwise a new row is inserted with a new id,
            // the value also stored as its default, and null stored as empty text.
            if (GetParameterValue(name) != null)
            {
                _logic.DbMethods.changeParametroByName(name, value);
                return;
            }
            // The connection and command are disposed by using whether the insert ends or throws.
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(_logic.DbMethods.ConnectionString))
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES (NEWID(), @name, @value, @value, GETDATE())", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@value", value ?? "");
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private DataRow CompanyScheduleLocationRow()
        {
            DataTable parameters = _logic.DbMethods.getAllParameters();
            if (parameters == null)
                return null;
            foreach (DataRow row in parameters.Rows)
                if (row["name"].ToString() == CompanyScheduleLocation.ParameterName)
                    return row;
            return null;
        }

        public void GenerateFilePowerGest(string fileName, DataTable dtData)
        {
            // Writes each row as one fixed-width line, 38 characters when values fit. The fields
            // are: the RH number right-aligned in 6 spaces, the date as yyyyMMdd, the
            // one-character type, the code right-aligned in 3 spaces, 14 zeros, hours zero-padded
            // to 4 and minutes to 2. Number 123, type F, code 7 and 4 h 5 min give "   123" + date
            // + "F  7" + 14 zeros + "000405". Longer values are not cut and shift later fields. An
            // existing file of that name is overwritten.
            StreamWriter sw = File.CreateText(fileName);
            for (int row = 0; row < dtData.Rows.Count; row++)
            {
                string dataC = "";
                string employeeCode = dtData.Rows[row]["rhEmployeeNumber"].ToString();
                while (employeeCode.Length < 6)
                {
                    employeeCode = " " + employeeCode;
                }
                dataC += employeeCode;
                dataC += Convert.ToDateTime(dtData.Rows[row]["date"]).ToString("yyyyMMdd");
                // Vacation rows have an empty type, which is padded to one space so later fields
                // keep their positions.
                dataC += dtData.Rows[row]["type"].ToString().PadRight(1);
                string code = dtData.Rows[row]["code"].ToString();
                while (code.Length < 3)
                {
                    code = " " + code;
                }
                dataC += code;
                dataC += "00000000000000";
                string hours = dtData.Rows[row]["hours"].ToString();
                while (hours.Length < 4)
                {
                    hours = "0" + hours;
                }
                dataC += hours;
                string minutes = dtData.Rows[row]["minutes"].ToString();
                while (minutes.Length < 2)
                {
                    minutes = "0" + minutes;
                }
                dataC += minutes;

                sw.WriteLine(dataC);
            }

            sw.Close();
        }

        /// <summary>
        /// Writes the rows to a new Excel workbook with one sheet, saved to fileName. A null or
        /// empty table writes nothing and leaves any existing file as it is. Errors are logged and
        /// not rethrown, so the method returns normally after a failed save.
        /// </summary>
        public void GenerateFileCentralGest(string fileName, DataTable dtData)
        {
            try
            {
                if (dtData != null && dtData.Rows.Count > 0)
                {
                    Log.Debug("FileName: " + fileName);
                    using (XLWorkbook wbook = new XLWorkbook())
                    {
                    DataTable table = new DataTable
                    {
                        Columns =
                        {
                            {"RESERVADO", typeof(string)},
                            {"ABONODESC", typeof(int)},
                            {"CODABDESC", typeof(string)},
                            {"CODEMP", typeof(string)},
                            {"DATAREMUN", typeof(DateTime)},
                            {"Quantidade", typeof(string)},
                            {"TipoProcessamento", typeof(int)},
                            {"NEMPRESA", typeof(string)}
                        }
                    };
                    for (int row = 0; row < dtData.Rows.Count; row++)
                    {
                        // Each row maps allowanceDiscount to ABONODESC, plus the code, RH number,
                        // date without time, quantity text and company number. RESERVADO is empty
                        // and TipoProcessamento is always 1. Vacation rows from GetData carry
                        // quantity "1".
                        table.Rows.Add("", SharedUtils.GetInt(dtData.Rows[row]["allowanceDiscount"], 0), dtData.Rows[row]["code"].ToString(), dtData.Rows[row]["rhEmployeeNumber"].ToString(), SharedUtils.GetDateTime(dtData.Rows[row]["date"], false).Date, dtData.Rows[row]["quantity"].ToString(), 1, dtData.Rows[row]["companyNumber"].ToString());
                    }

                    wbook.Worksheets.Add(table, "Funcionários");
                    // Column widths are fitted to their content before saving.
                    wbook.Worksheet(1).Columns().AdjustToContents();
                    wbook.SaveAs(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }
    }

    /// <summary>
    /// The export folders kept per integration (each a parameter of its name).
    /// </summary>
    public enum ConfigurationParameterXML
    {
        /// <summary>
        /// The member name is the parameter row's name, so renaming a member loses the folder kept
        /// under the old name.
        /// </summary>
        SAGE_FOR_ACCOUNTANTS,
        SAGE_PASTEL_PAYROLL_NO_LICENSE
    }

    /// <summary>
    /// The folder the schedule files and exports go to (the parameter CompanyScheduleLocation).
    /// </summary>
    public class CompanyScheduleLocation
    {
        /// <summary>
        /// Used by both the lookup and the save, so the row is found and written under the same
        /// name.
        /// </summary>
        public const string ParameterName = "CompanyScheduleLocation";

        public string companyScheduleGuid { get; set; }

        /// <summary>
        /// Set only through SET_ONLY_BL_LOGIC_ADDIN.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Sets the folder (the other two values are not kept here).
        /// </summary>
        public void SET_ONLY_BL_LOGIC_ADDIN(string path, object file, object option)
        {
            Path = path;
        }
    }
}
