/*
 * Exchanges employee and time data with flat files. ImportFileEmployees reads a
 * semicolon-separated ISO-8859-1 file into a ten-column string table. ImportDataTableEmployees
 * then merges that table into the employees by their RH number, updating known ones and inserting
 * the rest. For export, GetAbsencesAndExtraHours gathers one employee's absences, vacations and
 * extra hours of a period into rows, and GenerateFileAbsencesAndExtraHours writes them as
 * fixed-width lines. Two SqlCommand builders feed a department/employee picker. Every database
 * call goes through the shared Logic instance, whose cached employee table and parameters are read
 * here and, after an import, refreshed.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using DataLayer;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class GIAF
    {
        #region Variables
        
        /// <summary>
        /// The shared application logic. Its DbMethods reach the database, and its Parameters hold
        /// the cached employees, the logged-on user and the settings used below.
        /// </summary>
        private readonly Logic _logic;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Public Constructor
        /// </summary>
        public GIAF(Logic logic)
        {
            _logic = logic;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Reads the file at path line by line and returns one row per non-empty line, splitting on
        /// ';' and trimming each field. Fields map by position to the ten columns in the order they
        /// are added below. A line with fewer fields leaves the rest empty, and fields beyond the
        /// tenth are dropped. Nothing is written to the database here, and dates stay as text until
        /// ImportDataTableEmployees parses them.
        /// </summary>
        public DataTable ImportFileEmployees(string path)
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("number", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("situation", typeof(string));
            dtResult.Columns.Add("datesituation", typeof(string));
            dtResult.Columns.Add("dateadmission", typeof(string));
            dtResult.Columns.Add("datedemission", typeof(string));
            dtResult.Columns.Add("portfolio", typeof(string));
            dtResult.Columns.Add("direction", typeof(string));
            dtResult.Columns.Add("department", typeof(string));
            dtResult.Columns.Add("sector", typeof(string));

            if (dtResult != null)
            {
                dtResult.Rows.Clear();
            }

            using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("iso-8859-1")))
            {
                string line;

                // Read lines from the file until the end of
                // the file is reached.
                while ((line = sr.ReadLine()) != null)
                {
                    // Only truly empty lines are skipped. A line of spaces or semicolons still
                    // adds a row of empty fields, and ImportDataTableEmployees then fails on its
                    // empty admission date.
                    if (line.Length > 0)
                    {
                        string[] arrayVal = line.Split(new[] { ';' });
                         
                        dtResult.Rows.Add();

                        dtResult.Rows[dtResult.Rows.Count - 1]["number"] = arrayVal.Length > 0 ? arrayVal[0].Trim() : "";
                        dtResult.Rows[dtResult.Rows.Count - 1]["name"] = arrayVal.Length > 1 ? arrayVal[1].Trim() : "";
                        dtResult.Rows[dtResult.Rows.Count - 1]["situation"] = arrayVal.Length > 2 ? arrayVal[2].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["datesituation"] = arrayVal.Length > 3 ? arrayVal[3].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["dateadmission"] = arrayVal.Length > 4 ? arrayVal[4].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["datedemission"] = arrayVal.Length > 5 ? arrayVal[5].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["portfolio"] = arrayVal.Length > 6 ? arrayVal[6].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["direction"] = arrayVal.Length > 7 ? arrayVal[7].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["department"] = arrayVal.Length > 8 ? arrayVal[8].Trim() : "";                        
                        dtResult.Rows[dtResult.Rows.Count - 1]["sector"] = arrayVal.Length > 9 ? arrayVal[9].Trim() : "";                        
                    }
                }
            }

            return dtResult;
        }


        /// <summary>
        /// Import employee info from a data table
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public int ImportDataTableEmployees(DataTable dtResult)
        {
            // Maps each cached employee's RH number to its id. When two employees share an RH
            // number, the first one met wins. An employee with no RH number is keyed by the empty
            // string, so a file row with an empty number is taken as that employee.
            Hashtable htResEmployees = new Hashtable();

            int countEmployee;

            //Carrega informação de todos os funcionarios na hashtable
            if (_logic.Parameters.AllAuxTab.Employees != null && _logic.Parameters.AllAuxTab.Employees.Rows.Count > 0)
            {

                for (int i = 0; i < _logic.Parameters.AllAuxTab.Employees.Rows.Count; i++)
                {
                    string idEmployee = _logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString();
                    string codEmployee = _logic.Parameters.AllAuxTab.Employees.Rows[i]["rhEmployeeNumber"].ToString();

                    if (!htResEmployees.ContainsKey(codEmployee))
                    {
                        htResEmployees.Add(codEmployee, idEmployee);
                    }
                }
            }

            countEmployee = 0;

            // Each row is handled on its own: a known RH number updates that employee, an unknown
            // one inserts a new employee. The returned count is the rows the database accepted,
            // not the rows read.
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                // Read again for every row, updates included, so each insert takes the number
                // after the last one the database reports at that moment.
                int employeeLastNumber = _logic.DbMethods.getEmployeeLastNumber() + 1;
                string employeeNumberRH = dtResult.Rows[i]["number"].ToString();
                // Apostrophes are removed from these texts before they reach the database calls.
                string name = dtResult.Rows[i]["name"].ToString().Replace("'", "");
                string DateAdmit = dtResult.Rows[i]["dateadmission"].ToString().Replace("'", "");
                string DatedDmit = dtResult.Rows[i]["datedemission"].ToString().Replace("'", "");
                string department = dtResult.Rows[i]["department"].ToString().Replace("'", "");

                string idEmployee = "0";

                // Both dates must be exactly yyyyMMdd, e.g. 20230115; an empty leaving date means
                // no end of contract, any other empty or wrong format throws and stops the whole
                // import, leaving earlier rows already saved.
                DateTime createdBy = DateTime.ParseExact(DateAdmit, "yyyyMMdd", CultureInfo.InvariantCulture);
                DateTime dateOfEndContract = string.IsNullOrEmpty(DatedDmit) ? new DateTime(2100, 12, 31) : DateTime.ParseExact(DatedDmit, "yyyyMMdd", CultureInfo.InvariantCulture);
                // Falls back to a fixed default department when no department of that name is
                // found. When several departments share the name, the first row returned wins.
                string idDepartment = Oids.oidDepartment;
                DataTable dtDepartment = _logic.DbMethods.GetDepartmentDataTableByName(department);
                if (dtDepartment != null && dtDepartment.Rows.Count > 0)
                {
                    idDepartment = dtDepartment.Rows[0]["idDepartment"].ToString();
                }

                // idEmployee stays "0" for RH numbers not in the map, and "0" selects the insert
                // branch below.
                if (htResEmployees.ContainsKey(employeeNumberRH))
                {
                    idEmployee = htResEmployees[employeeNumberRH].ToString();
                }

                //update
                if (idEmployee != "0")
                {
                    // An id from the map whose employee getEmployee no longer returns is neither
                    // updated nor inserted, and is not counted.
                    DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, true);

                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    {
                        // A failing update is logged and only that row is skipped; the remaining
                        // rows still import.
                        try
                        {
                            int ret = _logic.DbMethods.UpdateEmployee(idEmployee, name, idDepartment, createdBy, dateOfEndContract);

                            //verificar se o update foi bem feito
                            if (ret >= 0)
                            {
                                countEmployee++;
                            }

                        }
                        catch (Exception ex)
                        {
                            Log.Error("PHC Employees, import button click ", ex);
                        }
                    }

                }
                else
                {
                    // Inserts a new employee with the file's name, department, admission and
                    // leaving dates and RH number, plus the next internal number. The remaining
                    // fields take fixed defaults (city, country, nationality, profile, degree,
                    // cost centre, "Full-Time"). The hour-package, holiday and extra-hour flags
                    // come from the global parameters, and idEmployee is passed as "0".
                    string result = _logic.DbMethods.AddOrUpdateEmployee(employeeLastNumber, name, 0, 0, new DateTime(2000, 1, 1), idDepartment, "", "", DateTime.Now, Oids.oidCity, "0" ,Oids.oidCountry ,
                          createdBy , Oids.oidNationality, "", "", string.Empty, Oids.oidCity, Oids.oidCountry,
                          "", "", "", string.Empty, "", "", "", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, idEmployee , true, Oids.oidProfile, "", Oids.oidAcademicDegree, "Full-Time", name , 1, string.Empty, employeeNumberRH, string.Empty,
                          Convert.ToInt32(_logic.Parameters.ParametersDto.UseHourPackage), 0, "", "", 0, 0, 0, string.Empty, 0, "1", 0, "", "", "", Oids.oidCity, _logic.Parameters.ParametersDto.IgnoreHolidays,
                          new DateTime(1900, 1, 1), "", "", _logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false,
                          false, "", true, true, "", Oids.oidCostCenter, "", "", "", "", "", 
                          new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), dateOfEndContract, new DateTime(2100, 12, 31),  false,  false, "",
                          "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, false, "",true,true);

                    // AddOrUpdateEmployee signals failure with "-1"; any other result counts as an
                    // inserted row.
                    if (result != "-1")//verificar se o resultado é o esperado
                    {
                        countEmployee++;
                    }
                }
            }

            // Reloads the cached employee list so later imports and screens see the rows just
            // added. It reads UserAutentication.IdUser, so a user must be logged on.
            _logic.Parameters.AllAuxTab.Employees = _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication.IdUser, false, false);
            return countEmployee;
        }

        /// <summary>
        /// The roots of the export screen's department tree: the top departments, each its own
        /// ParentCode (the key its items are listed by).
        /// </summary>
        public SqlCommand ListPopUpWorkPlaceGroup(int type, string userCode)
        {
            // The command is returned with a new connection that is not opened here, so the caller
            // opens it. The GUIDs are cast to nvarchar(36), so Code and ParentCode arrive as text
            // that ListPopUpWorkPlaceGroupItems can take back as parentCode.
            return new SqlCommand("SET DATEFORMAT ymd SELECT CONVERT(nvarchar(36), idDepartment) AS Code, name AS Description, CONVERT(nvarchar(36), idDepartment) AS ParentCode FROM Department WHERE deletedAt IS NULL AND idFather IS NULL ORDER BY name",
                new SqlConnection(_logic.DbMethods.ConnectionString));
        }

        /// <summary>
        /// The items under a department of that tree: its sub-departments (Type 2, listed in turn
        /// by their EmployeeCode) and its employees (Type 3, Code the employee's id).
        /// </summary>
        public SqlCommand ListPopUpWorkPlaceGroupItems(string parentCode, int type, string userCode)
        {
            // Both halves compare the text form of the GUID with @parentCode, so parentCode must
            // be passed in the same 36-character form that Code carries. Departments and employees
            // share one column set through UNION ALL. Employees carry a NULL EmployeeCode, so
            // nothing is listed under them. Rows with deletedAt set are left out.
            SqlCommand cmd = new SqlCommand("SET DATEFORMAT ymd SELECT CONVERT(nvarchar(36), idDepartment) AS Code, 2 AS Type, name AS Number, name AS Name, CONVERT(nvarchar(36), idDepartment) AS EmployeeCode FROM Department WHERE deletedAt IS NULL AND CONVERT(nvarchar(36), idFather) = @parentCode"
                + " UNION ALL SELECT CONVERT(nvarchar(36), idEmployees) AS Code, 3 AS Type, CONVERT(nvarchar(20), number) AS Number, name AS Name, NULL AS EmployeeCode FROM Employees WHERE deletedAt IS NULL AND CONVERT(nvarchar(36), idDepartment) = @parentCode",
                new SqlConnection(_logic.DbMethods.ConnectionString));
            cmd.Parameters.AddWithValue("@parentCode", parentCode);
            return cmd;
        }

        /// <summary>
        /// Builds one employee's export rows for the period, with valueType "0" and a quantity text
        /// using a decimal comma. Absences and vacations are type "F" and extra hours type "M".
        /// Absences come first, then vacations, then extra hours, each in the order the database
        /// returns them.
        /// </summary>
        public DataTable GetAbsencesAndExtraHours(string idEmployee, DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable { Columns = { { "rhEmployeeNumber", typeof(string) }, { "name", typeof(string) }, { "type", typeof(string) }, { "date", typeof(DateTime) }, { "code", typeof(string) }, { "valueType", typeof(string) }, { "quantity", typeof(string) } } };
            DataTable dtShiftsToProcess = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
            if (dtShiftsToProcess != null)
            {
                TimeSpan ts;
                double nHours;

                for (int row = 0; row < dtShiftsToProcess.Rows.Count; row++)
                {
                    // Turns hours and minutes into decimal hours rounded to two places. ToString
                    // follows the current culture, and the Replace turns any point into a comma,
                    // so 7 h 30 min is written 7,5.
                    ts = new TimeSpan(Convert.ToInt32(dtShiftsToProcess.Rows[row]["hours"]), Convert.ToInt32(dtShiftsToProcess.Rows[row]["minutes"]), 0);
                    nHours = Math.Round(ts.TotalHours, 2);
                    dt.Rows.Add(dtShiftsToProcess.Rows[row]["rhEmployeeNumber"].ToString(), dtShiftsToProcess.Rows[row]["emplName"].ToString(), "F", Convert.ToDateTime(dtShiftsToProcess.Rows[row]["startDate"]), dtShiftsToProcess.Rows[row]["codereason"].ToString(), "0", nHours.ToString().Replace('.', ','));
                }
            }

            DataTable dtVacations = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
            if (dtVacations != null)
            {
                for (int row = 0; row < dtVacations.Rows.Count; row++)
                {
                    // Each vacation row is exported as quantity "1" under the configured
                    // VacationsCode.
                    dt.Rows.Add(dtVacations.Rows[row]["rhEmployeeNumber"].ToString(), dtVacations.Rows[row]["name"].ToString(), "F", Convert.ToDateTime(dtVacations.Rows[row]["startDate"]), _logic.Parameters.ParametersDto.VacationsCode, "0", "1");
                }
            }

            DataTable dtExtraHours = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
            if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
            {
                // Per-employee threshold in hours, subtracted from each extra-hours entry below; 0
                // means none. When several parameter rows match, the last one wins. If reading
                // fails, the error is logged and the value stays at 0 unless an earlier row had
                // already set it.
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
                    // With approval required, an entry is exported only when GetWorkResume returns
                    // rows for that whole day (00:00:00 to 23:59:59) with these flags; otherwise
                    // it is skipped.
                    if (_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired)
                    {
                        DataTable tableApprovalExtraHourRequest = _logic.DbMethods.GetWorkResume(Convert.ToDateTime(dtExtraHours.Rows[row]["date"]).Date, Convert.ToDateTime(dtExtraHours.Rows[row]["date"]).Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, true, true, false, false);
                        if (tableApprovalExtraHourRequest == null || tableApprovalExtraHourRequest.Rows.Count == 0)
                        {
                            continue;
                        }
                    }

                    string quantity = dtExtraHours.Rows[row]["quantity"].ToString();

                    // The threshold is taken off each entry. With a threshold of 2, an entry of
                    // 3.5 h exports 1.50, and entries of 2 h or less are skipped. If the
                    // conversion throws, the error is logged and the unreduced quantity is kept.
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

                    // quantityDo stays 0 when the parse throws, and only positive quantities are
                    // exported.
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
                        dt.Rows.Add(dtExtraHours.Rows[row]["rhEmployeeNumber"].ToString(), dtExtraHours.Rows[row]["name"].ToString(), "M", Convert.ToDateTime(dtExtraHours.Rows[row]["date"]), dtExtraHours.Rows[row]["code"].ToString(), "0", quantityDo.ToString().Replace('.', ','));
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Writes each row as one fixed-width line. The fields are: the RH number right-aligned in
        /// 6 spaces, the type, the date as yyyyMMdd, the code right-aligned in 3 spaces, valueType,
        /// and the quantity padded with leading zeros to 6. Number 123, type F, code 7 and quantity
        /// 7,5 give "   123F" + date + "  700007,5". Longer values are not cut, so they push later
        /// fields right. An existing file of that name is overwritten.
        /// </summary>
        public void GenerateFileAbsencesAndExtraHours(string fileName, DataTable dtData)
        {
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
                dataC += dtData.Rows[row]["type"].ToString();
                dataC += Convert.ToDateTime(dtData.Rows[row]["date"]).ToString("yyyyMMdd");
                string code = dtData.Rows[row]["code"].ToString();
                while (code.Length < 3)
                {
                    code = " " + code;
                }
                dataC += code;
                dataC += dtData.Rows[row]["valueType"].ToString();
                string quantity = dtData.Rows[row]["quantity"].ToString();
                while (quantity.Length < 6)
                {
                    quantity = "0" + quantity;
                }
                dataC += quantity;

                sw.WriteLine(dataC);
            }

            sw.Close();
        }

        #endregion Public Methods
    }
}
