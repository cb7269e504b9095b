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

            DateTime start = DateTime.Parse(startDate, CultureInfo.CurrentCulture).Date;
            DateTime end = DateTime.Parse(endDate, CultureInfo.CurrentCulture).Date.AddDays(1).AddSeconds(-1);
            DataLayer.DataLayer data = BLL.Data(connectionString);
            foreach (string id in listIdEmployees.Split(',').Select(i => i.Trim()).Distinct())
            {
                int number;
                if (!int.TryParse(id, out number) || number < 0) continue;
                string idEmployee;
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("SELECT idEmployees FROM Employees WHERE number = @number AND deletedAt IS NULL", connection))
                {
                    command.Parameters.AddWithValue("@number", number);
                    connection.Open();
                    object found = command.ExecuteScalar();
                    if (found == null) continue;
                    idEmployee = found.ToString();
                }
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
