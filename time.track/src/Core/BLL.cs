using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace time.track.Core
{
    /// <summary>
    /// The business layer the export screens (ExportMovementsCSV, Integration_Filosoft,
    /// Integration_Freesoft) read through: the program's database and its date format.
    /// </summary>
    public static class BLL
    {
        public static string ConnectionString
        {
            get { return Parametro.appLogic.Logic.DbMethods.ConnectionString; }
        }

        public static string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// The data layer on that database.
        /// </summary>
        internal static DataLayer.DataLayer Data(string connectionString)
        {
            DataLayer.DataLayer data = Parametro.appLogic.Logic.DbMethods;
            return data.ConnectionString == connectionString ? data : new DataLayer.DataLayer("", Parametro.appParameters.PicturesLocattion, connectionString, false);
        }
    }

    /// <summary>
    /// The departments and, under each, its employees, as the export screens' trees list them.
    /// </summary>
    public class BLL_Departments
    {
        /// <summary>
        /// One row per department (id_categoria 1; idString its negative place in the list, so it
        /// never meets an employee number) and per employee (id_categoria 2; idString its number,
        /// parent_id its department's idString).
        /// </summary>
        public DataTable GetDepartmentsPositions(string connectionString)
        {
            DataTable positions = new DataTable();
            positions.Columns.Add("idString", typeof(string));
            positions.Columns.Add("type", typeof(string));
            positions.Columns.Add("description", typeof(string));
            positions.Columns.Add("numberString", typeof(string));
            positions.Columns.Add("id_categoria", typeof(int));
            positions.Columns.Add("parent_id", typeof(int));

            DataLayer.DataLayer data = BLL.Data(connectionString);
            DataTable employees = data.getAllEmployeesDetails(Parametro.appLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
            int place = 0;
            foreach (DataRow department in data.getAllDepartments().Rows.Cast<DataRow>().OrderBy(r => r["name"].ToString()))
            {
                place--;
                positions.Rows.Add(place.ToString(), "D", department["name"].ToString(), "", 1, 0);
                foreach (DataRow employee in employees.Select("idDepartment = '" + department["idDepartment"] + "'", "number"))
                {
                    positions.Rows.Add(employee["number"].ToString(), "E", employee["name"].ToString(), employee["number"].ToString(), 2, place);
                }
            }
            return positions;
        }
    }

    /// <summary>
    /// The employees' movements for the export files.
    /// </summary>
    public static class BLL_Employee_Calendar
    {
        /// <summary>
        /// The movements of the employees listed (their numbers, comma-separated; the departments'
        /// negative ids are passed over) from the first day to the end of the last: number,
        /// start_date (yyyy-MM-dd), code (work code), unity (device number), time (HH:mm).
        /// </summary>
        public static DataTable GenerateExportMovementsManageEmployeeTable(string connectionString, string listIdEmployees, string startDate, string endDate)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "number", "start_date", "code", "unity", "time" }) table.Columns.Add(column, typeof(string));

            DateTime start = Day(startDate), end = Day(endDate).AddDays(1).AddSeconds(-1);
            DataLayer.DataLayer data = BLL.Data(connectionString);
            foreach (string idEmployee in Employees(connectionString, listIdEmployees))
            {
                DataTable moviments = data.GetLastEmployeeMovimentsFrominterval(idEmployee, start, end);
                if (moviments == null) continue;
                foreach (DataRow moviment in moviments.Rows)
                {
                    DateTime date = Convert.ToDateTime(moviment["date"]);
                    table.Rows.Add(moviment["number"].ToString(), date.ToString("yyyy-MM-dd"), moviment["workCode"].ToString(), moviment["deviceNumber"].ToString(), date.ToString("HH:mm"));
                }
            }
            return table;
        }

        /// <summary>
        /// The Filosoft calendar of the employees listed (as in the movements export) between the
        /// two days: their overtime (allowance "A") and absences (absence "F") in hours, their
        /// approved vacations in days; number (payroll number, else number, 5 digits), type,
        /// allowanceAbsence, code (3 digits), quantity, unity (H or D), startDate, endDate (dd/MM/yyyy).
        /// </summary>
        public static DataTable GenerateIntregrationTableIntervals_Filosoft(string fromDate, string toDate, string listIdEmployees, string connectionString)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "number", "type", "allowanceAbsence", "code", "quantity", "unity", "startDate", "endDate" }) table.Columns.Add(column, typeof(string));

            DateTime start = Day(fromDate), end = Day(toDate).AddDays(1).AddSeconds(-1);
            DataLayer.DataLayer data = BLL.Data(connectionString);
            foreach (string idEmployee in Employees(connectionString, listIdEmployees))
            {
                foreach (DataRow row in Rows(data.GetEmployeeDatePeriodExtraHours(idEmployee, start, end, "")))
                {
                    table.Rows.Add(Number(row, 5), "F", "A", row["code"].ToString().PadLeft(3, '0'), row["quantity"].ToString(), "H", Convert.ToDateTime(row["date"]).ToString("dd/MM/yyyy"), Convert.ToDateTime(row["date"]).ToString("dd/MM/yyyy"));
                }
                foreach (DataRow row in Rows(data.GetEmployeeDatePeriodAbsencesAll(idEmployee, start, end, true)))
                {
                    double hours = new TimeSpan(Convert.ToInt32(row["hours"]), Convert.ToInt32(row["minutes"]), 0).TotalHours;
                    table.Rows.Add(Number(row, 5), "F", "F", row["codeReason"].ToString().PadLeft(3, '0'), hours.ToString(CultureInfo.InvariantCulture).Replace('.', ','), "H", Convert.ToDateTime(row["startDate"]).ToString("dd/MM/yyyy"), Convert.ToDateTime(row["endDate"]).ToString("dd/MM/yyyy"));
                }
                foreach (DataRow row in Rows(data.GetEmployeeDatePeriodVacations(idEmployee, start, end)))
                {
                    table.Rows.Add(Number(row, 5), "F", "F", (Parametro.appLogic.Logic.Parameters.ParametersDto.VacationsCode ?? "").PadLeft(3, '0'), Convert.ToDouble(row["numberDays"]).ToString(CultureInfo.InvariantCulture).Replace('.', ','), "D", Convert.ToDateTime(row["startDate"]).ToString("dd/MM/yyyy"), Convert.ToDateTime(row["endDate"]).ToString("dd/MM/yyyy"));
                }
            }
            return table;
        }

        /// <summary>
        /// The Freesoft table of the employees listed between the two days: their overtime (id "H")
        /// and absences (id "F"); number (payroll number, else number), name, month (yyyyMM),
        /// monthRef (MM), code, quantity (0hhmm).
        /// </summary>
        public static DataTable GenerateFreesoftDataTable(string fromDate, string toDate, string listIdEmployees, string connectionString)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "id", "number", "name", "month", "monthRef", "code", "quantity" }) table.Columns.Add(column, typeof(string));

            DateTime start = Day(fromDate), end = Day(toDate).AddDays(1).AddSeconds(-1);
            DataLayer.DataLayer data = BLL.Data(connectionString);
            foreach (string idEmployee in Employees(connectionString, listIdEmployees))
            {
                foreach (DataRow row in Rows(data.GetEmployeeDatePeriodExtraHours(idEmployee, start, end, "")))
                {
                    DateTime date = Convert.ToDateTime(row["date"]);
                    TimeSpan quantity = TimeSpan.FromHours(Convert.ToDouble(row["quantity"], CultureInfo.InvariantCulture));
                    table.Rows.Add("H", Number(row, 0), row["emplName"].ToString(), date.ToString("yyyyMM"), date.ToString("MM"), row["code"].ToString(), "0" + quantity.ToString("hhmm"));
                }
                foreach (DataRow row in Rows(data.GetEmployeeDatePeriodAbsencesAll(idEmployee, start, end, true)))
                {
                    DateTime date = Convert.ToDateTime(row["startDate"]);
                    TimeSpan quantity = new TimeSpan(Convert.ToInt32(row["hours"]), Convert.ToInt32(row["minutes"]), 0);
                    table.Rows.Add("F", Number(row, 0), row["emplName"].ToString(), date.ToString("yyyyMM"), date.ToString("MM"), row["codeReason"].ToString(), "0" + quantity.ToString("hhmm"));
                }
            }
            return table;
        }

        /// <summary>
        /// A day the screens give as text: dd-MM-yyyy (a month chosen), yyyyMMdd, or as the date
        /// editors show it.
        /// </summary>
        private static DateTime Day(string text)
        {
            DateTime day;
            if (DateTime.TryParseExact(text, new[] { "dd-MM-yyyy", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out day)) return day.Date;
            return DateTime.Parse(text, CultureInfo.CurrentCulture).Date;
        }

        /// <summary>
        /// The ids of the employees of the numbers listed (comma-separated; the departments'
        /// negative ids are passed over).
        /// </summary>
        private static string[] Employees(string connectionString, string listIdEmployees)
        {
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            foreach (string id in listIdEmployees.Split(',').Select(i => i.Trim()).Distinct())
            {
                int number;
                if (!int.TryParse(id, out number) || number < 0) continue;
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("SELECT idEmployees FROM Employees WHERE number = @number AND deletedAt IS NULL", connection))
                {
                    command.Parameters.AddWithValue("@number", number);
                    connection.Open();
                    object found = command.ExecuteScalar();
                    if (found != null) ids.Add(found.ToString());
                }
            }
            return ids.ToArray();
        }

        private static System.Collections.Generic.IEnumerable<DataRow> Rows(DataTable table)
        {
            return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// The employee's payroll number, else his number, padded with zeros to the length given.
        /// </summary>
        private static string Number(DataRow row, int length)
        {
            string number = row["rhEmployeeNumber"].ToString().Trim();
            if (number == string.Empty) number = row["number"].ToString().Trim();
            return number.PadLeft(length, '0');
        }
    }
}

namespace time.track
{
    /// <summary>
    /// Where the export screens' errors are kept: the program's log.
    /// </summary>
    public static class UtilExceptions
    {
        public static void SaveException(Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
        }
    }

    /// <summary>
    /// The company's files: its logo and pictures folder, where the export screens write by default.
    /// </summary>
    public static class BLL_Company
    {
        public static string LogoPath
        {
            get { return Parametro.appParameters.PicturesLocattion; }
        }
    }

    /// <summary>
    /// How the schedules export screens export positions; neither way is on here.
    /// </summary>
    public static class ProcessMethod
    {
        public static bool ExportSchedulesPosition;

        public static bool ExportSchedulesPositionUpdate;
    }
}
