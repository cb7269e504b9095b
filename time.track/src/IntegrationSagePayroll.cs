using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track
{
    /// <summary>
    /// The Sage exports of the import/export screen (SageForAccountants, SagePastelPayroll): the
    /// rows of the chosen employees' extra hours, absences and vacations in a period (as the
    /// portal's SageForAccountants and SAGEPastel pages gather them), the file written in the
    /// folder chosen on the screen, the screens' settings (parameters named by
    /// Enumerators.SagePayrollSettings) and the months exported (the table
    /// SagePayrollAuthorizations, made by CreateAuthorizationTable).
    /// </summary>
    public class IntegrationSagePayroll
    {
        private readonly Logic _logic;
        private readonly LogicImportExport _importExport;

        /// <summary>
        /// The employee numbers and months of the builds that asked for authorizations, kept until
        /// UpdateSagePayrollEmployees records them.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _authorizations = new List<KeyValuePair<string, string>>();

        public IntegrationSagePayroll()
        {
            _logic = Parametro.appLogic.Logic;
            _importExport = new LogicImportExport(_logic);
        }

        #region Settings

        /// <summary>
        /// A saved setting: dates as DateTime, the mode, duration and the two grouping flags as
        /// int, the statistics as text; null when it was never saved.
        /// </summary>
        public object GetSettings(Enumerators.SagePayrollSettings setting)
        {
            string value = _importExport.GetParameterValue(setting.ToString());
            if (value == null)
                return null;
            switch (setting)
            {
                case Enumerators.SagePayrollSettings.SG_DATE_START:
                case Enumerators.SagePayrollSettings.SG_DATE_END:
                    return DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                case Enumerators.SagePayrollSettings.SG_STATISTICS_PROCESS:
                    return value;
                default:
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }

        public void PostSettings(SageSettings settings)
        {
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_DATE_START.ToString(), settings.DateStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_DATE_END.ToString(), settings.DateEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_PROCESS_MODE.ToString(), settings.ProcessMode.ToString(CultureInfo.InvariantCulture));
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_DURATION.ToString(), settings.Duration.ToString(CultureInfo.InvariantCulture));
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_GROUP_ONLY_BY_DATE.ToString(), settings.GroupOnlyByDate ? "1" : "0");
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_GROUP_ABSENCES.ToString(), settings.GroupAbsences ? "1" : "0");
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_STATISTICS_PROCESS.ToString(), settings.StatisticsProcess ?? "");
            _importExport.SetParameterValue(Enumerators.SagePayrollSettings.SG_PROCESS_MODE_EXTERNAL.ToString(), settings.ProcessModeExternal.ToString(CultureInfo.InvariantCulture));
        }

        #endregion

        #region Rows

        /// <summary>
        /// The rows of the employees of the selection (the screens' "departments;employees;" of the
        /// tree's numbers) in the period. forAccountants gives SageForAccountants' rows (number,
        /// name, date, code, duration: extra hours above the employee's minExtraHoursToExport,
        /// absences rounded up to half hours, vacations starting in the period with the vacations
        /// code and a day of duration hours, 8 when 0). Otherwise Sage Pastel's rows (id,
        /// idemployee, date, code, time, typehours, hoursabsences, foodsub, shift, statistics,
        /// process) of the employees with a payroll number: for the file (forFile) their codes, for
        /// the grid their words; groupOnlyByDate dates them all on the end date, groupAbsences adds
        /// one day's absences of a code into one row. createAuthorizations keeps the employees and
        /// the end month for UpdateSagePayrollEmployees.
        /// </summary>
        public DataTable BuildFile(DateTime start, DateTime end, string selection, bool forFile, int duration, int groupOnlyByDate, int groupAbsences, string statistics, bool forAccountants, out string noEmployees, out string noClockings, bool createAuthorizations)
        {
            DataTable result = new DataTable();
            if (forAccountants)
                foreach (string column in new[] { "number", "name", "date", "code", "duration" })
                    result.Columns.Add(column, typeof(string));
            else
                foreach (string column in new[] { "id", "idemployee", "date", "code", "time", "typehours", "hoursabsences", "foodsub", "shift", "statistics", "process" })
                    result.Columns.Add(column, typeof(string));

            DateTime from = start.Date, to = end.Date.AddDays(1).AddSeconds(-1);
            HashSet<string> employeesWithRows = new HashSet<string>();
            foreach (string idEmployee in _importExport.GetSelectedEmployees(selection))
            {
                int before = result.Rows.Count;

                DataTable extraHours = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, from, to, "");
                if (extraHours != null && extraHours.Rows.Count > 0)
                {
                    int minimum = 0;
                    DataTable parameters = _logic.DbMethods.GetEmployeesParameters(idEmployee);
                    if (parameters != null)
                        foreach (DataRow parameter in parameters.Rows)
                            if (parameter["name"].ToString() == "minExtraHoursToExport")
                                minimum = Convert.ToInt32(parameter["value"]);
                    foreach (DataRow row in extraHours.Rows)
                    {
                        double quantity = utils.Shared.SharedUtils.GetDouble(row["quantity"], 0);
                        if (minimum > 0)
                        {
                            if (quantity <= minimum)
                                continue;
                            quantity -= minimum;
                        }
                        if (forAccountants)
                        {
                            quantity = Math.Round(quantity, 1);
                            if (quantity > 0)
                                result.Rows.Add(Number(row), row["emplName"], Convert.ToDateTime(row["date"]).ToString("yyyy-MM-dd HH:mm:ss"), row["code"], quantity.ToString("0.0", CultureInfo.InvariantCulture));
                        }
                        else if (row["rhEmployeeNumber"].ToString().Trim() != string.Empty)
                            AddPastelRow(result, forFile, "H", row["rhEmployeeNumber"].ToString(), groupOnlyByDate == 1 ? end : Convert.ToDateTime(row["date"]), row["code"].ToString(), quantity, "0", statistics);
                    }
                }

                DataTable absences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, from, to, true);
                if (absences != null)
                    foreach (DataRow row in absences.Rows)
                    {
                        TimeSpan time = new TimeSpan(Convert.ToInt32(row["hours"]), Convert.ToInt32(row["minutes"]), 0);
                        if (forAccountants)
                        {
                            if (time.TotalMinutes <= 0)
                                continue;
                            int hours = time.Minutes == 0 ? time.Hours : time.Minutes > 30 ? time.Hours + 1 : time.Hours;
                            string half = time.Minutes != 0 && time.Minutes <= 30 ? ".5" : ".0";
                            result.Rows.Add(Number(row), row["emplName"], Convert.ToDateTime(row["startDate"]).ToString("yyyy-MM-dd HH:mm:ss"), row["codeReason"], hours + half);
                            continue;
                        }
                        if (row["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            continue;
                        DateTime date = groupOnlyByDate == 1 ? end : Convert.ToDateTime(row["endDate"]);
                        if (groupAbsences == 1)
                        {
                            DataRow same = result.Rows.Cast<DataRow>().FirstOrDefault(r => r["hoursabsences"].ToString() == "F" && r["idemployee"].ToString() == row["rhEmployeeNumber"].ToString() && r["code"].ToString() == row["codeReason"].ToString() && Convert.ToDateTime(r["date"]).Date == date.Date);
                            if (same != null)
                            {
                                same["time"] = (double.Parse(same["time"].ToString(), CultureInfo.InvariantCulture) + time.TotalHours).ToString(CultureInfo.InvariantCulture);
                                continue;
                            }
                        }
                        AddPastelRow(result, forFile, "F", row["rhEmployeeNumber"].ToString(), date, row["codeReason"].ToString(), time.TotalHours, time.Hours >= 8 ? "1" : "0", statistics);
                    }

                DataTable vacations = _logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, from, to);
                if (vacations != null)
                    foreach (DataRow row in vacations.Rows)
                    {
                        DateTime startDate = Convert.ToDateTime(row["startDate"]);
                        if (startDate.Date < start.Date || startDate.Date > end.Date)
                            continue;
                        int dayHours = duration > 0 ? duration : 8;
                        if (forAccountants)
                            result.Rows.Add(Number(row), row["emplName"], startDate.ToString("yyyy-MM-dd HH:mm:ss"), _logic.Parameters.ParametersDto.VacationsCode, dayHours + ".0");
                        else if (row["rhEmployeeNumber"].ToString().Trim() != string.Empty)
                            AddPastelRow(result, forFile, "F", row["rhEmployeeNumber"].ToString(), groupOnlyByDate == 1 ? end : startDate, _logic.Parameters.ParametersDto.VacationsCode, Convert.ToInt32(row["numberDays"]) * dayHours, "1", statistics);
                    }

                if (result.Rows.Count > before)
                {
                    employeesWithRows.Add(idEmployee);
                    if (createAuthorizations)
                        _authorizations.Add(new KeyValuePair<string, string>(idEmployee, end.ToString("yyyyMM")));
                }
            }
            noEmployees = employeesWithRows.Count.ToString();
            noClockings = result.Rows.Count.ToString();
            return result;
        }

        /// <summary>
        /// The HR number, else the program's number.
        /// </summary>
        private static string Number(DataRow row)
        {
            string number = row["rhEmployeeNumber"].ToString().Trim();
            return number == string.Empty ? row["number"].ToString() : number;
        }

        /// <summary>
        /// A Sage Pastel row: hours (typehours 1), shift 0, not processed out (process 0), the
        /// statistics given or 0; for the grid the flags in words, as the portal shows them.
        /// </summary>
        private static void AddPastelRow(DataTable result, bool forFile, string hoursAbsences, string employee, DateTime date, string code, double time, string foodSub, string statistics)
        {
            string stat = string.IsNullOrWhiteSpace(statistics) ? "0" : statistics.Trim();
            string typeHours = "1", shift = "0", process = "0";
            if (!forFile)
            {
                typeHours = typeHours == "0" ? "Dias" : "Horas";
                foodSub = foodSub != "0" ? "Sim" : "Não";
                shift = shift != "0" ? "Sim" : "Não";
                stat = stat != "0" ? "Sim" : "Não";
                process = process != "0" ? "Sim" : "Não";
            }
            result.Rows.Add((result.Rows.Count + 1).ToString(), employee, date.ToString("yyyy-MM-dd HH:mm:ss"), code, time.ToString(CultureInfo.InvariantCulture), typeHours, hoursAbsences, foodSub, shift, stat, process);
        }

        #endregion

        #region File

        /// <summary>
        /// Writes the rows of a build into the folder chosen on the screen: SageForAccountants'
        /// rows as "number(5, zero padded);ddMMyyyy;code;duration(6, zero padded)" in
        /// SageForAccountants_yyyy_MM_dd_HH_mm.txt, Sage Pastel's as "employee,code,,,hours,,,N"
        /// in Sageyyyy_MM_dd_HH_mm.txt (the lines of the portal's pages). The period and the month
        /// are those of the rows' build; the lines carry no month.
        /// </summary>
        public void CreateFile(DateTime start, DateTime end, DataTable rows, int month)
        {
            if (rows == null || rows.Rows.Count == 0)
            {
                FormMain.Instance.DisplayMessage(Resx.TheTableHasNoData, eMessageType.Warning);
                return;
            }
            bool pastel = rows.Columns.Contains("hoursabsences");
            string folder = _importExport.GetPathByOption(pastel ? ConfigurationParameterXML.SAGE_PASTEL_PAYROLL_NO_LICENSE : ConfigurationParameterXML.SAGE_FOR_ACCOUNTANTS);
            if (string.IsNullOrWhiteSpace(folder))
            {
                FormMain.Instance.DisplayMessage(Resx.Path + ": " + Resx.RequiredField, eMessageType.Warning);
                return;
            }
            try
            {
                string fileName = Path.Combine(folder, (pastel ? "Sage" : "SageForAccountants_") + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt");
                using (StreamWriter writer = File.CreateText(fileName))
                {
                    foreach (DataRow row in rows.Rows)
                    {
                        if (pastel)
                            writer.WriteLine(row["idemployee"] + "," + row["code"] + ",,," + double.Parse(row["time"].ToString(), CultureInfo.InvariantCulture).ToString("0.00", CultureInfo.InvariantCulture) + ",,,N");
                        else
                            writer.WriteLine(row["number"].ToString().PadLeft(5, '0') + ";" + DateTime.ParseExact(row["date"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture).ToString("ddMMyyyy") + ";" + row["code"] + ";" + row["duration"].ToString().PadLeft(6, '0'));
                    }
                }
                FormMain.Instance.DisplayMessage(Resx.FileCreatedSuccess, eMessageType.Success);
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("Sage CreateFile", ex);
                FormMain.Instance.DisplayMessage(Resx.ErrorCreatingFile, eMessageType.Error);
            }
        }

        #endregion

        #region Authorizations

        /// <summary>
        /// Makes the table of the months exported per employee when the database lacks it.
        /// </summary>
        public void CreateAuthorizationTable()
        {
            Execute("IF OBJECT_ID(N'SagePayrollAuthorizations') IS NULL CREATE TABLE [SagePayrollAuthorizations] ([EMH_ID] uniqueidentifier NOT NULL PRIMARY KEY, [EMH_TYPE] int NULL, [EMH_EMPLOYEE] nvarchar(50) NULL, [EMH_YEARMONTH] nvarchar(6) NULL, [EMH_TIMESTAMP] datetime NULL)", null);
        }

        /// <summary>
        /// The months exported (EMH_EMPLOYEE, EMH_YEARMONTH yyyyMM, EMH_TIMESTAMP) of that type;
        /// empty while the table is not made.
        /// </summary>
        public DataTable GetSageHolidayMonth(int type)
        {
            DataTable table = new DataTable();
            try
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT EMH_EMPLOYEE, EMH_YEARMONTH, EMH_TIMESTAMP FROM SagePayrollAuthorizations WHERE EMH_TYPE = @type", _logic.DbMethods.ConnectionString))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@type", type);
                    adapter.Fill(table);
                }
            }
            catch (SqlException)
            {
                table = new DataTable();
                table.Columns.Add("EMH_EMPLOYEE", typeof(string));
                table.Columns.Add("EMH_YEARMONTH", typeof(string));
                table.Columns.Add("EMH_TIMESTAMP", typeof(DateTime));
            }
            return table;
        }

        /// <summary>
        /// Records the employees and month of the builds that asked for authorizations (type 1).
        /// </summary>
        public void UpdateSagePayrollEmployees()
        {
            CreateAuthorizationTable();
            foreach (KeyValuePair<string, string> authorization in _authorizations.Distinct().ToList())
                Execute("INSERT INTO SagePayrollAuthorizations (EMH_ID, EMH_TYPE, EMH_EMPLOYEE, EMH_YEARMONTH, EMH_TIMESTAMP) VALUES (NEWID(), 1, @employee, @yearmonth, GETDATE())",
                    new Dictionary<string, object> { { "@employee", authorization.Key }, { "@yearmonth", authorization.Value } });
            _authorizations.Clear();
        }

        private void Execute(string sql, Dictionary<string, object> parameters)
        {
            using (SqlConnection connection = new SqlConnection(_logic.DbMethods.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                if (parameters != null)
                    foreach (KeyValuePair<string, object> parameter in parameters)
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        #endregion
    }

    /// <summary>
    /// The values the Sage screens save after a build.
    /// </summary>
    public class SageSettings
    {
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
        public int ProcessMode { get; set; }
        public int Duration { get; set; }
        public bool GroupOnlyByDate { get; set; }
        public bool GroupAbsences { get; set; }
        public string StatisticsProcess { get; set; }
        public int ProcessModeExternal { get; set; }
    }

    public static class Enumerators
    {
        /// <summary>
        /// The Sage screens' settings (each a parameter of its name).
        /// </summary>
        public enum SagePayrollSettings
        {
            SG_DATE_START,
            SG_DATE_END,
            SG_PROCESS_MODE,
            SG_DURATION,
            SG_GROUP_ONLY_BY_DATE,
            SG_GROUP_ABSENCES,
            SG_STATISTICS_PROCESS,
            SG_PROCESS_MODE_EXTERNAL
        }
    }

    /// <summary>
    /// First and last days of months and ranges for the Sage screens.
    /// </summary>
    public static class DateTimeExtensions
    {
        public static DateTime GetFirstDayOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime GetLastDayOfMonth(DateTime date)
        {
            return GetFirstDayOfMonth(date).AddMonths(1).AddDays(-1);
        }
    }
}

namespace BER_Controls
{
    /// <summary>
    /// The dates of the Sage screens.
    /// </summary>
    public static class Date
    {
        /// <summary>
        /// The range starts at the beginning of its first day.
        /// </summary>
        public static DateTime GetFirstDayOfRange(DateTime date)
        {
            return date.Date;
        }

        public static DateTime GetFirstDayOfMonth(DateTime date)
        {
            return time.track.DateTimeExtensions.GetFirstDayOfMonth(date);
        }

        public static DateTime GetLastDayOfMonth(DateTime date)
        {
            return time.track.DateTimeExtensions.GetLastDayOfMonth(date);
        }

        /// <summary>
        /// The month's name (1 January ... 12 December) in Portuguese, the screens' language.
        /// </summary>
        public static string GetMohthText(int month)
        {
            return new CultureInfo("pt-PT").DateTimeFormat.GetMonthName(month);
        }

        /// <summary>
        /// A Sage Pastel date "year-month-day".
        /// </summary>
        public static DateTime ConvertPastelDate(string date)
        {
            string[] parts = date.Split('-');
            return new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
        }
    }
}
