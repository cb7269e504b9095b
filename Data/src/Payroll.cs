/*
 * Reads and writes the payroll tables of a SQL Server database. It covers per-employee salary
 * lines copied from a shared template, social security profiles (RH_ManageSS), income tax brackets
 * (RH_ManageIRS), per-period employee template lines and month salary totals. Statements are built
 * as text with string.Format, with strings passed through Quote and dates written as yyyy-MM-dd
 * HH:mm:ss, then run through GetFromDB or ExecuteScalar from MainObject on the connection set in
 * the constructor. Readers return the first table or the whole DataSet, and null when nothing
 * usable comes back. CalculateIRS is the one computation: it loads a bracket table through
 * GetAllManageIRS and picks the first matching row. Profiles and brackets are soft-deleted by
 * stamping deletedAt, and their readers skip stamped rows.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using time.track.utils.Shared;
using time.track.utils;
using Newtonsoft.Json;

namespace Data {
    /// <summary>
    /// Each instance works against a single connection, which the constructor stores before any
    /// query runs.
    /// </summary>
    public class Payroll : MainObject {
        /// <summary>
        /// The connection must be set here because every method below sends its SQL through the
        /// inherited helpers, which use whatever SetConnection stored.
        /// </summary>
        public Payroll(string conn) {
            this.SetConnection(conn);
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal: O'Neil becomes
        /// O''Neil and the server reads it back as O'Neil. Null stays null, and string.Format
        /// writes a null argument as an empty string, so the literal becomes ''. GUIDs from
        /// NewGuid, ints and formatted dates are inserted without it.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds an employee's salary lines for one period in three steps, each sent as its own
        /// ExecuteScalar call. dataResult must have Code and Formula columns, and each of its rows
        /// overrides the formula of the copied line with the same code.
        /// </summary>
        public void addEmplPayroll(DataTable dataResult, string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Clearing the period first keeps repeated calls from stacking copies of the template.
            // The delete matches the exact start and end timestamps, so lines saved for the same
            // days with a different time of day are left in place.
            string sqlDelete = string.Format(@"SET DATEFORMAT ymd DELETE FROM RH_EmployeeSalary WHERE idEmployee='{0}' AND  startDate = '{1}' AND endDate = '{2}'", Quote(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sqlDelete, false, false);

            // Copies every template line into RH_EmployeeSalary with a fresh NEWID key and stamps
            // it with the employee and period. The template's Ord, Type, Code, Description,
            // Formula and idPerfilEmployee come over unchanged.
            string sqlInsert = string.Format(@"SET DATEFORMAT ymd INSERT INTO RH_EmployeeSalary (idEmployeeSalary, idEmployee, startDate, endDate, Ord, Type, Code,  Description, Formula, idPerfilEmployee)
                                                    SELECT NEWID(), '{0}', '{1}', '{2}', Ord, Type, Code,  Description, Formula, idPerfilEmployee
                                                    FROM RH_TemplatePayroll", Quote(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sqlInsert, false, false);

            string sqlUpdate = "";
            // All overrides are joined into one batch separated by semicolons, so 3 rows in
            // dataResult give a single ExecuteScalar running 3 UPDATE statements. They must run
            // after the insert, because an UPDATE matching no row changes nothing. A code found on
            // several copied lines changes all of them.
            for (int i = 0; i < dataResult.Rows.Count; i++)
            {
                // ToString turns a DBNull Code or Formula into an empty string, so a null formula
                // is stored as ''.
                sqlUpdate += string.Format(@"UPDATE RH_EmployeeSalary SET formula = '{4}' WHERE Code = '{0}' AND idEmployee = '{1}' AND startDate = '{2}' AND endDate = '{3}' ;", Quote(dataResult.Rows[i]["Code"].ToString()), Quote(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), Quote(dataResult.Rows[i]["Formula"].ToString()));
            }
            ExecuteScalar(sqlUpdate, false, false);

        }
        /// <summary>
        /// Joins the employee, its department and its RH_EmployeePayroll record with comma joins.
        /// An employee without a department or payroll record therefore gives no rows. The returned
        /// columns are the employee fields first, then every payroll column.
        /// </summary>
        public DataTable GetEmpPayroll(string idEmployee)
        {
            string sql = string.Format(@"SELECT e.number, e.name, d.name as department, e.fiscalnumber, e.socialSecurity, re.* FROM Employees e, RH_EmployeePayroll re, Department d WHERE  e.idDepartment = d.idDepartment and re.idEmployee = e.idEmployees and re.idEmployee = '{0}' ", Quote(idEmployee));
            DataSet dataSet = GetFromDB(sql);
            // Null means GetFromDB gave no DataSet or one with no tables, so callers have to check
            // for null as well as for an empty Rows collection.
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }
        /// <summary>
        /// Same shape as GetEmpPayroll, but over RH_EmployeeSalary and narrowed to the lines
        /// addEmplPayroll wrote for this period. Start and end must carry the same time of day that
        /// was used when the lines were saved.
        /// </summary>
        public DataTable GetEmpSalary(string idEmployee, DateTime startDate, DateTime endDate)
        {
            string sql = string.Format(@"SELECT e.number, e.name, d.name as department, e.fiscalnumber, e.socialSecurity, es.* FROM Employees e, RH_EmployeeSalary es, Department d WHERE  e.idDepartment = d.idDepartment and es.idEmployee = e.idEmployees and es.idEmployee = '{0}' ", Quote(idEmployee));
            // Dates use the same yyyy-MM-dd HH:mm:ss text as addEmplPayroll, so the equality
            // comparison lines up to the second.
            sql += string.Format(@" and es.startDate = '{0}' and es.endDate = '{1}'", SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }
       
        /// <summary>
        /// Returns the whole RH_TaxGuide table with no filter or ordering.
        /// </summary>
        public DataTable GetTaxGuide()
        {
            string sql = string.Format(@"SELECT * FROM RH_TaxGuide");
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Gathers what a pay calculation needs for one employee: the payroll rates, the employee's
        /// deficiency and marital status, and the tax rates of the linked social security profile.
        /// The LEFT JOINs keep the payroll row even when no profile or employee row matches,
        /// leaving those columns null.
        /// </summary>
        public DataSet GetEmployeePayrollRate(string idEmployee) {
            // Any exception from the query is logged and turned into a null return, so a failure
            // looks to callers the same as getting no tables back.
            try {
                string sql = string.Format(@" SET DATEFORMAT ymd SELECT p.idEmployee, p.Dependents, p.Holders, p.GrossSalary, p.ValueHour, p.SyndicateRate,
                                            p.RateFoodAllowance,p.RateIRS, e.deficiency, e.maritalStatus, s.description, s.employeeTax, s.companyTax, p.payIRT
                                            FROM RH_EmployeePayroll p
											LEFT JOIN RH_ManageSS s ON p.ManageSS = s.idManageSS
											LEFT JOIN Employees e ON e.idEmployees = p.idEmployee
											where p.idEmployee = '{0}'", Quote(idEmployee));
                DataSet dataSet = GetFromDB(sql);
                if (dataSet != null) {
                    if (dataSet.Tables.Count > 0)
                        return dataSet;
                }
            } catch(Exception e)
            {
                // The message is empty, so the exception object carries all the detail in the log.
                Log.Error("",e);         
            }
            return null;
        }
        /// <summary>
        /// Returns every RH_TemplatePayroll line ordered by Ord, with the six columns a payslip
        /// line is built from.
        /// </summary>
        public DataSet GetEmployeePayroll(string idEmployee, DateTime startDate, DateTime endDate) {

            DateTime actualSartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            DateTime actualEndDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            string statement = @"SET DATEFORMAT ymd SELECT t.Ord, t.Type, t.Code, t.Description, t.Formula, t.idPerfilEmployee FROM RH_TemplatePayroll t ORDER BY t.Ord";

            string sql = string.Format(statement, idEmployee, SharedUtils.DateTimeToString(actualSartDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(actualEndDate, "yyyy-MM-dd HH:mm:ss"));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null) {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            return null;
        }

        /// <summary>
        /// Creates a social security profile under a new GUID and returns that key, which
        /// RH_EmployeePayroll.ManageSS can then point to. Both tax rates arrive as strings and are
        /// written as quoted literals. enable is stored as the value of SharedUtils.BoolToInt, and
        /// createdAt as the current time text.
        /// </summary>
        public string AddManageSS(string code, string Description, string CompanyTax, string EmployeeTax, bool enable)
        {
            // Generating the key in code lets the method return it without reading the row back.
            string idManageSS = System.Guid.NewGuid().ToString();
            string sql = @"SET DATEFORMAT ymd INSERT INTO [RH_ManageSS] (idManageSS, [code],[description],[companyTax],[employeeTax],[enable], createdAt) " +
                    "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')";

            string sqlCmd = string.Format(sql,
                idManageSS,
                Quote(code),
                Quote(Description),
                Quote(CompanyTax),
                Quote(EmployeeTax),
                SharedUtils.BoolToInt(enable),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );
            ExecuteScalar(sqlCmd, false, false);
            return idManageSS;
        }
        /// <summary>
        /// Overwrites every editable column of one profile and stamps updatedAt. The arguments are
        /// not in placeholder order: the id fills {5} and the timestamp {6}, so indices and
        /// argument list must be changed together. The WHERE tests only the key, so a soft-deleted
        /// profile is updated too. Returns 0 whether or not a row matched.
        /// </summary>
        public int UpdateManageSS(string idManageSS, string code, string description, string companyTax, string employeeTax, bool enable) {
            String sql = @"SET DATEFORMAT ymd UPDATE [RH_ManageSS] SET [code] = '{0}' , [description] = '{1}', [companyTax] = '{2}', [employeeTax] = '{3}', [enable] = '{4}', updatedAt = '{6}' WHERE [idManageSS] = '{5}'";
            string sqlCmd = string.Format(sql,
                Quote(code),
                Quote(description),
                Quote(companyTax),
                Quote(employeeTax),
                SharedUtils.BoolToInt(enable),
                Quote(idManageSS),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );

            ExecuteScalar(sqlCmd, false, false);
            return 0;
        }
        /// <summary>
        /// Soft delete: the row stays and gets a deletedAt stamp, which makes GetAllManageSS,
        /// GetManageSS and GetManageSSEmployee skip it. The deletedAt IS NULL test keeps the first
        /// stamp when the same id is deleted twice. CanDeleteManageSS is not consulted here; the
        /// caller must call it first.
        /// </summary>
        public int DelManageSS(string idManageSS) {
            string sql = @"SET DATEFORMAT ymd UPDATE RH_ManageSS SET deletedAt = '{1}' WHERE deletedAt IS NULL AND [idManageSS] = '{0}'";
            string sqlCmd = string.Format(sql, Quote(idManageSS), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(sqlCmd, false, false);
            return 0;
        }
        /// <summary>
        /// True when no employee's payroll uses the social security profile, so it can be deleted.
        /// </summary>
        public bool CanDeleteManageSS(string idManageSS) {
            // Unlike the rest of the class, this passes the id as a bound parameter. COUNT(*)
            // always returns exactly one row, so Rows[0] exists whenever a table came back. A null
            // DataSet or no tables yields false, so a failed query reads as not deletable.
            DataSet dataSet = GetFromDBWithParameters("SELECT COUNT(*) AS used FROM RH_EmployeePayroll WHERE ManageSS = @idManageSS", Param("@idManageSS", idManageSS));
            return dataSet != null && dataSet.Tables.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["used"]) == 0;
        }
        /// <summary>
        /// Lists every profile without a deletedAt stamp, in no set order.
        /// </summary>
        public DataSet GetAllManageSS() {
            string sql = "SET DATEFORMAT ymd SELECT [idManageSS], [code], [description], [companyTax], [employeeTax], [enable] FROM [RH_ManageSS] WHERE deletedAt IS NULL ";
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null) {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            // The SQL text is logged before the error so the failing statement can be read from
            // the log; the method still returns null.
            Log.Info(sql);
            Log.Error("Error getting all Schedule Sequence.");
            return null;
        }

        /// <summary>
        /// Looks up one live profile by key. A deleted or unknown id matches no row, which differs
        /// from the null returned when GetFromDB yields nothing.
        /// </summary>
        public DataSet GetManageSS(string idManageSS) {
            string sql = "SET DATEFORMAT ymd SELECT [idManageSS], [code], [description], [companyTax], [employeeTax], [enable] FROM [RH_ManageSS]" +
                "WHERE deletedAt IS NULL AND [idManageSS] = '{0}'";
            sql = string.Format(sql, Quote(idManageSS));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null) {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            Log.Info(sql);
            Log.Error("Error getting ManageSS details.");
            return null;
        }

        /// <summary>
        /// Creates one income tax bracket. Each row belongs to a table named by description and to
        /// one combination of zone, marital status, holders and disability. As CalculateIRS reads
        /// them, incomeValue is the upper income limit, with -1 meaning no limit. taxDependent0 to
        /// taxDependent5 are percentages for 0 to 5 or more dependents, taxAbove is subtracted from
        /// the income, and fixed is added to the result. Returns an empty string.
        /// </summary>
        public string AddManageIRS(string description, int zone, int maritalStatus, int holders, bool disabledPerson, string incomeValue, string taxDependent0,string taxDependent1,string taxDependent2, string taxDependent3, string taxDependent4, string taxDependent5, string taxAbove, string _fixed)
        {
            string idManageIRS = System.Guid.NewGuid().ToString();
            string sql = @"SET DATEFORMAT ymd 
                INSERT INTO [RH_ManageIRS] (idManageIRS, [description],[zone],[maritalStatus],[holders],[disabledPerson], incomeValue, taxDependent0, taxDependent1, taxDependent2, taxDependent3, taxDependent4, taxDependent5, taxAbove, [fixed], createdAt) 
                 VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}')";

            // The int arguments need no Quote because their text holds no quote characters.
            // disabledPerson is stored as BoolToInt's value, which CalculateIRS later compares
            // with its int argument.
            string sqlCmd = string.Format(sql,
                idManageIRS,
                Quote(description),
                zone,
                maritalStatus,
                holders,
                SharedUtils.BoolToInt(disabledPerson),
                Quote(incomeValue),
                Quote(taxDependent0),
                Quote(taxDependent1),
                Quote(taxDependent2),
                Quote(taxDependent3),
                Quote(taxDependent4),
                Quote(taxDependent5),
                Quote(taxAbove),
                Quote(_fixed),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );
            ExecuteScalar(sqlCmd, false, false);
            return "";
        }
        /// <summary>
        /// Overwrites all bracket fields of one row by key and stamps updatedAt. Here the id fills
        /// {0} and the timestamp {15}, unlike the layout in UpdateManageSS. Returns 0 whether or
        /// not a row matched.
        /// </summary>
        public int UpdateManageIRS(string idManageIRS, string description, int zone, int maritalStatus, int holders, bool disabledPerson , string incomeValue, string taxDependent0, string taxDependent1, string taxDependent2, string taxDependent3, string taxDependent4, string taxDependent5, string taxAbove, string _fixed) {
            String sql = @"SET DATEFORMAT ymd UPDATE [RH_ManageIRS] SET [description] = '{1}' , [zone] = '{2}', [maritalStatus] = '{3}', [holders] = '{4}', [disabledPerson] = '{5}', [incomeValue] = '{6}',[taxDependent0] = '{7}',[taxDependent1] = '{8}',[taxDependent2] = '{9}',[taxDependent3] = '{10}',[taxDependent4] = '{11}',[taxDependent5] = '{12}',[taxAbove] = '{13}', [fixed] = '{14}', updatedAt = '{15}' WHERE [idManageIRS] = '{0}'";
            string sqlCmd = string.Format(sql,
                Quote(idManageIRS),
                Quote(description),
                zone,
                maritalStatus,
                holders,
                SharedUtils.BoolToInt(disabledPerson),
                Quote(incomeValue),
                Quote(taxDependent0),
                Quote(taxDependent1),
                Quote(taxDependent2),
                Quote(taxDependent3),
                Quote(taxDependent4),
                Quote(taxDependent5),
                Quote(taxAbove),
                Quote(_fixed),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );

            ExecuteScalar(sqlCmd, false, false);
            return 0;
        }
        /// <summary>
        /// Same soft delete as DelManageSS: only the first deletion stamps the row, and the readers
        /// below filter on deletedAt IS NULL.
        /// </summary>
        public int DelManageIRS(string idManageIRS)
        {
            string sql = @"SET DATEFORMAT ymd UPDATE RH_ManageIRS SET deletedAt = '{1}' WHERE deletedAt IS NULL AND [idManageIRS] = '{0}'";
            string sqlCmd = string.Format(sql, Quote(idManageIRS), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(sqlCmd, false, false);
            return 0;
        }
        /// <summary>
        /// Returns each distinct table name among live brackets. These are the values
        /// GetAllManageIRS and CalculateIRS take as description.
        /// </summary>
        public DataSet GetAllManageIRSDescription()
        {
            string sql = "SET DATEFORMAT ymd SELECT DISTINCT description  FROM [RH_ManageIRS] WHERE deletedAt IS NULL ";
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            Log.Info(sql);
            Log.Error("Error getting all.");
            return null;
        }

        public DataSet GetAllManageIRS(string description)
        {
            // LIKE treats % and _ in the description as wildcards, so a plain name matches
            // exactly, while a pattern can pull in brackets from several tables. Ord sets the
            // order in which CalculateIRS scans the rows.
            string sql = "SET DATEFORMAT ymd SELECT * FROM [RH_ManageIRS] WHERE (deletedAt IS NULL) AND (description LIKE '"+Quote(description)+"') ORDER BY Ord";             
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            Log.Info(sql);
            Log.Error("Error getting all.");
            return null;
        }

        /// <summary>
        /// Looks up one live bracket by key with every column.
        /// </summary>
        public DataSet GetManageIRS(string idManageIRS)
        {
            string sql = "SET DATEFORMAT ymd SELECT * FROM [RH_ManageIRS] " +
                "WHERE deletedAt IS NULL AND [idManageIRS] = '{0}' ";
            sql = string.Format(sql, Quote(idManageIRS));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            Log.Info(sql);
            Log.Error("Error getting ManageIRS details.");
            return null;
        }

        /// <summary>
        /// Computes income tax from the bracket table named by description. It keeps brackets whose
        /// maritalStatus, holders and disabledPerson equal the arguments, and takes the first, in
        /// Ord order, whose incomeValue is at least the income or is -1. The result has one row
        /// (Tax is the chosen percentage, Value the amount), or no rows when nothing matches. Zone
        /// plays no part in the match.
        /// </summary>
        public DataTable CalculateIRS(string description, double _income, int numDep, int maritalStatus, int holders, int disabledPerson)
        {
            // Columns added without a type are string columns, so both values end up stored as
            // text.
            DataTable dt = new DataTable();
            dt.Columns.Add("Tax");
            dt.Columns.Add("Value");
            // Rounds the income to a whole number with banker's rounding: 1500.5 becomes 1500 and
            // 1501.5 becomes 1502. Every comparison and the amount use this rounded value.
            int income = Convert.ToInt32(_income);
            // If GetAllManageIRS returns null, the Tables access throws a NullReferenceException.
            DataTable dtQuery = this.GetAllManageIRS(description).Tables[0];
            // Select() with no filter keeps table order, so the ORDER BY Ord of the query decides
            // which bracket is met first.
            DataRow[] rs = dtQuery.Select();
            // Declared outside the loop and only set for numDep of 0 or more, so a negative count
            // leaves the percentage at 0 and the amount equal to fixed.
            double AmountTax = 0;
            foreach (DataRow r in rs)
            {
                // Convert.ToSingle reads each value at float precision before it is widened to
                // double, and a DBNull in any of these columns throws InvalidCastException.
                double vlr = Convert.ToSingle(r["incomeValue"]);
                int m = Convert.ToInt32(r["maritalStatus"]);
                int h = Convert.ToInt32(r["holders"]);
                double dP = Convert.ToInt32(r["disabledPerson"]);
                if (m == maritalStatus && h == holders && dP == disabledPerson)
                {
                    // Because the first qualifying row wins, brackets must run in ascending limit
                    // order with the -1 row last. A -1 row placed earlier would catch every higher
                    // income. For example, limits 1000, 2000 and -1 send an income of 1500 to the
                    // 2000 bracket and 5000 to the -1 bracket.
                    if (income <= vlr || vlr == -1)
                    {
                        double td0 = Convert.ToSingle(r["taxDependent0"]);
                        double td1 = Convert.ToSingle(r["taxDependent1"]);
                        double td2 = Convert.ToSingle(r["taxDependent2"]);
                        double td3 = Convert.ToSingle(r["taxDependent3"]);
                        double td4 = Convert.ToSingle(r["taxDependent4"]);
                        double td5 = Convert.ToSingle(r["taxDependent5"]);
                        double tA = Convert.ToSingle(r["taxAbove"]);
                        double f = Convert.ToSingle(r["fixed"]);

                        // Six or more dependents all use taxDependent5.
                        if (numDep == 0) AmountTax = td0;
                        else if (numDep == 1) AmountTax = td1;
                        else if (numDep == 2) AmountTax = td2;
                        else if (numDep == 3) AmountTax = td3;
                        else if (numDep == 4) AmountTax = td4;
                        else if (numDep >= 5) AmountTax = td5;
                        double incomeAboveLimit = income - tA;
                        // Worked case: income 1500, taxAbove 1000, fixed 50 and 2 dependents with
                        // taxDependent2 = 10 give (1500 - 1000) * 0.10 + 50 = 100, so the row is
                        // Tax 10, Value 100. An income below taxAbove makes the first term
                        // negative, giving less than fixed.
                        double taxValue = (incomeAboveLimit * (AmountTax * 0.01)) + f;
                        dt.Rows.Add(AmountTax, taxValue);     
                        // Stops at the first qualifying bracket, so at most one row is ever added.
                        break;
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns the live profile that the employee's RH_EmployeePayroll.ManageSS points to. A
        /// soft-deleted profile, or an employee with no payroll record, yields no rows.
        /// </summary>
        public DataSet GetManageSSEmployee(string idEmployee)
        {
            string sql = "SET DATEFORMAT ymd SELECT s.idManageSS, s.code, s.description, s.companyTax, s.employeeTax,s.enable FROM RH_ManageSS s, RH_EmployeePayroll p " +
                "WHERE s.deletedAt IS NULL AND  s.idManageSS = p.ManageSS AND p.idEmployee = '{0}'";
            sql = string.Format(sql, Quote(idEmployee));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet;
            }
            Log.Info(sql);
            Log.Error("Error getting ManageSS details.");
            return null;
        }

        /// <summary>
        /// Every template line in Ord order; addEmplPayroll copies this same table for each
        /// employee period.
        /// </summary>
        public DataTable GetTemplatePayroll(){ //Buscar template de recibo de vencimento
            string sql = string.Format(@"SELECT * FROM RH_TemplatePayroll ORDER BY Ord");
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }
        /// <summary>
        /// Keeps only template lines whose optional column equals 'True', in Ord order.
        /// </summary>
        public DataTable GetOptionalTemplatePayroll() { //Buscar template de recibo de vencimento
            string sql = string.Format(@"SELECT * FROM RH_TemplatePayroll WHERE optional = 'True' ORDER BY Ord");
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null) {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }
        /// <summary>
        /// Month salary totals stored by AddEmployeeMonthSalary for one employee. startDate and
        /// endDate must match the stored timestamps to the second.
        /// </summary>
        public DataTable GetEmployeeMonthSalary(string idEmployee, DateTime startDate, DateTime endDate)
        { //Buscar salário mensal do funcionário
            string sql = string.Format(@"SELECT * FROM RH_EmployeeMonthSalary WHERE idEmployee = '{0}' AND startDate = '{1}' AND endDate = '{2}' ", Quote(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }
        /// <summary>
        /// Rows stored by AddEmployeeTemplate for one employee and exact period, without the
        /// template line details.
        /// </summary>
        public DataTable GetEmployeeTemplate(string idEmployee, DateTime startDate, DateTime endDate)
        { //Buscar template de recibo de vencimento
            string sql = string.Format(@"SELECT * FROM RH_EmployeeTemplate WHERE idEmployee = '{0}' AND startDate = '{1}' AND endDate = '{2}' ", Quote(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Joins each employee template row to its template line to add Ord, Type, Code,
        /// Description and Formula, ordered by Ord. A row whose idTemplatePayroll has no template
        /// line is dropped by the inner join.
        /// </summary>
        public DataTable GetEmployeeTemplateWithData(string idEmployee, DateTime startDate, DateTime endDate)
        { //Buscar template de recibo de vencimento
            string sql = string.Format(@"SELECT et.*, tp.Ord, tp.Type, tp.Code, tp.Description, tp.Formula FROM RH_EmployeeTemplate et, RH_TemplatePayroll tp WHERE et.idTemplatePayroll = tp.idTemplatePayroll AND et.idEmployee = '{0}' AND et.startDate = '{1}' AND et.endDate = '{2}' ORDER BY tp.Ord", Quote(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            DataSet dataSet = GetFromDB(sql);
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Adds one employee line for a period that points to a template line through
        /// idTemplatePayroll. Quantity, unit value, allowance, discount, incidence and percentage
        /// are written as quoted text, and lock and visible through BoolToInt. Returns an empty
        /// string; the row is found again through GetEmployeeTemplate.
        /// </summary>
        public string AddEmployeeTemplate(string idTemplatePayroll, string idEmployee, DateTime startDate, DateTime endDate, string qtd, string unitValue, string allowanceValue, string discountValue, string incidence, string percentage, bool lockValue, bool visible)
        { // Adicionar template de recibo de vencimento
            string idEmployeeTemplate = System.Guid.NewGuid().ToString();
            string sql = @"SET DATEFORMAT ymd INSERT INTO [RH_EmployeeTemplate] (idEmployeeTemplate, idTemplatePayroll, [idEmployee], [startDate], [endDate], [qtd], [unitValue], allowanceValue, discountValue, incidence, percentage, [lock], visible, createdAt) " +
                    "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}')";

            string sqlCmd = string.Format(sql,
                idEmployeeTemplate,
                Quote(idTemplatePayroll),
                Quote(idEmployee),
                SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"),
                SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"),
                Quote(qtd),
                Quote(unitValue),
                Quote(allowanceValue),
                Quote(discountValue),
                Quote(incidence),
                Quote(percentage),
                SharedUtils.BoolToInt(lockValue),
                SharedUtils.BoolToInt(visible),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );
            ExecuteScalar(sqlCmd, false, false);
            return "";
        }
        /// <summary>
        /// Replaces every editable value and both flags of one employee line by key and stamps
        /// updatedAt. The key goes last, in {9}, after the timestamp in {8}.
        /// </summary>
        public string UpdateEmployeeTemplate(string idEmployeeTemplate, string qtd, string unitValue, string allowanceValue, string discountValue, string incidence, string percentage, bool lockValue, bool visible)
        { // Alterar template de recibo de vencimento do funcionário
            string sql = @"SET DATEFORMAT ymd UPDATE [RH_EmployeeTemplate] SET " +
                "[qtd] = '{0}', [unitValue] = '{1}', allowanceValue = '{2}', discountValue = '{3}', incidence = '{4}', percentage = '{5}', [lock] = '{6}', visible = '{7}', updatedAt = '{8}'" +
                " WHERE idEmployeeTemplate = '{9}' ";

            string sqlCmd = string.Format(sql,
                Quote(qtd),
                Quote(unitValue),
                Quote(allowanceValue),
                Quote(discountValue),
                Quote(incidence),
                Quote(percentage),
                SharedUtils.BoolToInt(lockValue),
                SharedUtils.BoolToInt(visible),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false),
                Quote(idEmployeeTemplate)
                );

            ExecuteScalar(sqlCmd, false, false);
            return "";
        }
        /// <summary>
        /// Stores one month's pay summary for an employee and period: loan, allowances, faults,
        /// vacations, extra hours and working days (the last four each as a ...Real and a plain
        /// value), payment method, nib, and the base, gross, discount and net totals. Every amount
        /// is passed as text, so the caller decides the number format. Placeholders {0} to {23}
        /// follow the column list in order.
        /// </summary>
        public string AddEmployeeMonthSalary(string idEmployee, DateTime startDate, DateTime endDate, string loan, string transporteAllowance, string vacationsAllowance, string christmasAllowance, string faultsReal, string faults, string vacationsReal, string vacations, string extraHoursReal, string extraHours, string workingDaysReal, string workingDays, string paymentMethod, string nib, string baseSalary, string totalGross, string totalDiscount, string totalNet, bool lockValue)
        {
            string idEmployeeMonthSalary = System.Guid.NewGuid().ToString();
            string sql = @"SET DATEFORMAT ymd INSERT INTO [RH_EmployeeMonthSalary] (idEmployeeMonthSalary, [idEmployee], [startDate], [endDate], [loan], [transporteAllowance], vacationsAllowance, christmasAllowance, faultsReal, faults, [vacationsReal], vacations, extraHoursReal, extraHours, workingDaysReal, workingDays, paymentMethod, nib, baseSalary, totalGross, totalDiscount, totalNet, [lock], createdAt) " +
                             "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}', '{23}')";

            string sqlCmd = string.Format(sql,
                idEmployeeMonthSalary,
                Quote(idEmployee),
                SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"),
                SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"),
                Quote(loan),
                Quote(transporteAllowance),
                Quote(vacationsAllowance),
                Quote(christmasAllowance),
                Quote(faultsReal),
                Quote(faults),
                Quote(vacationsReal),
                Quote(vacations),
                Quote(extraHoursReal),
                Quote(extraHours),
                Quote(workingDaysReal),
                Quote(workingDays),
                Quote(paymentMethod),
                Quote(nib),
                Quote(baseSalary),
                Quote(totalGross),
                Quote(totalDiscount),
                Quote(totalNet),
                SharedUtils.BoolToInt(lockValue),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );
            ExecuteScalar(sqlCmd, false, false);
            return "";
        }

        /// <summary>
        /// Overwrites every stored field of one month salary row by key in {0}, plus the lock flag
        /// in {19} and updatedAt in {20}. Twenty-one arguments fill {0} to {20}, so adding a column
        /// means changing both the SQL text and the argument list.
        /// </summary>
        public string UpdateEmployeeMonthSalary(string idEmployeeMonthSalary, string loan, string transporteAllowance, string vacationsAllowance, string christmasAllowance, string faultsReal, string faults, string vacationsReal, string vacations, string extraHoursReal, string extraHours, string workingDaysReal, string workingDays, string paymentMethod, string nib, string baseSalary, string totalGross, string totalDiscount, string totalNet, bool lockValue)
        {
            string sql = @"SET DATEFORMAT ymd UPDATE [RH_EmployeeMonthSalary] SET " +
                "[loan] = '{1}', [transporteAllowance] = '{2}', vacationsAllowance = '{3}', christmasAllowance = '{4}', faultsReal = '{5}', faults = '{6}', [vacationsReal] = '{7}', vacations = '{8}', extraHoursReal = '{9}', extraHours = '{10}', workingDaysReal = '{11}', workingDays = '{12}', paymentMethod = '{13}', nib = '{14}', baseSalary = '{15}', totalGross = '{16}', totalDiscount = '{17}', totalNet = '{18}', [lock] = '{19}', updatedAt = '{20}'" +
                " WHERE idEmployeeMonthSalary = '{0}'";

            string sqlCmd = string.Format(sql,
                Quote(idEmployeeMonthSalary),
                Quote(loan),
                Quote(transporteAllowance),
                Quote(vacationsAllowance),
                Quote(christmasAllowance),
                Quote(faultsReal),
                Quote(faults),
                Quote(vacationsReal),
                Quote(vacations),
                Quote(extraHoursReal),
                Quote(extraHours),
                Quote(workingDaysReal),
                Quote(workingDays),
                Quote(paymentMethod),
                Quote(nib),
                Quote(baseSalary),
                Quote(totalGross),
                Quote(totalDiscount),
                Quote(totalNet),
                SharedUtils.BoolToInt(lockValue),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );

            ExecuteScalar(sqlCmd, false, false);
            return "";
        }

        /// <summary>
        /// Changes only the lock flag and updatedAt, leaving the saved amounts as they are. An id
        /// that matches no row updates nothing, and the method still returns an empty string.
        /// </summary>
        public string changeEmployeeMonthSalaryLockState(string idEmployeeMonthSalary, bool lockValue) {
            string sql = @"SET DATEFORMAT ymd UPDATE [RH_EmployeeMonthSalary] SET " +
                "[lock] = '{1}', updatedAt = '{2}'" +
                " WHERE idEmployeeMonthSalary = '{0}'";

            string sqlCmd = string.Format(sql,
                Quote(idEmployeeMonthSalary),
                SharedUtils.BoolToInt(lockValue),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );

            ExecuteScalar(sqlCmd, false, false);
            return "";
        }

        /// <summary>
        /// Same as changeEmployeeMonthSalaryLockState, but for one employee template line: only
        /// lock and updatedAt change.
        /// </summary>
        public string changeEmployeeTemplate(string idEmployeeTemplate, bool lockValue) {
            string sql = @"SET DATEFORMAT ymd UPDATE [RH_EmployeeTemplate] SET " +
                "[lock] = '{1}', updatedAt = '{2}'" +
                " WHERE idEmployeeTemplate = '{0}'";

            string sqlCmd = string.Format(sql,
                Quote(idEmployeeTemplate),
                SharedUtils.BoolToInt(lockValue),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)
                );

            ExecuteScalar(sqlCmd, false, false);
            return "";
        }
    }
}
