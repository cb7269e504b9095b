using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The employees' data the extra-hours report screens read, through the program's logic
    /// (Parametro.appLogic) for the user logged in.
    /// </summary>
    public class FacadeEmployee
    {
        private readonly Logic logic;

        private FacadeEmployee(Logic logic)
        {
            this.logic = logic;
        }

        public static FacadeEmployee getFacadeEmployee()
        {
            return new FacadeEmployee(Parametro.appLogic.Logic);
        }

        private string IdUser
        {
            get { return logic.Parameters.UserAutentication != null ? logic.Parameters.UserAutentication.IdUser : ""; }
        }

        /// <summary>
        /// The departments the user sees (idDepartment, name, code).
        /// </summary>
        public DataTable getDepartments()
        {
            return logic.DbMethods.getAllDepartments(IdUser);
        }

        /// <summary>
        /// The ids, joined by commas, of the employees the user sees in the departments given
        /// (ids joined by commas).
        /// </summary>
        public string getEmployeesByDepartmentByIDS(string departmentIds)
        {
            HashSet<string> departments = new HashSet<string>(departmentIds.Split(',').Where(d => d != ""));
            return string.Join(",", logic.DbMethods.getAllEmployeesDetails(IdUser).Rows.Cast<DataRow>()
                .Where(r => departments.Contains(r["idDepartment"].ToString())).Select(r => r["idEmployees"].ToString()));
        }

        /// <summary>
        /// A row per employee given (ids joined by commas) with day resumes in the period: its
        /// extra hours on each day ("HH:mm", a column gridColumnEmployeeDay{day} per day of the
        /// period) and their total (totalExtraHours).
        /// </summary>
        public DataTable getAllEmployeesExtraHours(string ids, DateTime startDate, DateTime stopDate)
        {
            DataTable result = new DataTable();
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            for (DateTime day = startDate.Date; day <= stopDate.Date; day = day.AddDays(1))
                if (!result.Columns.Contains("gridColumnEmployeeDay" + day.Day))
                    result.Columns.Add("gridColumnEmployeeDay" + day.Day, typeof(string));
            result.Columns.Add("totalExtraHours", typeof(string));
            result.PrimaryKey = new[] { result.Columns["idEmployee"] };

            DataTable resumes = logic.DbMethods.GetWorkResume(startDate.Date, stopDate.Date, "", ids);
            Dictionary<string, TimeSpan> totals = new Dictionary<string, TimeSpan>();
            foreach (DataRow resume in resumes.Rows)
            {
                string id = resume["idEmployee"].ToString();
                DataRow row = result.Rows.Find(id);
                if (row == null)
                {
                    row = result.Rows.Add(id, resume["number"].ToString(), resume["name"].ToString());
                    totals[id] = TimeSpan.Zero;
                }
                TimeSpan extra = resume["extraHours"] == DBNull.Value ? TimeSpan.Zero : Convert.ToDateTime(resume["extraHours"]).TimeOfDay;
                row["gridColumnEmployeeDay" + Convert.ToDateTime(resume["date"]).Day] = extra.ToString(@"hh\:mm");
                totals[id] += extra;
                row["totalExtraHours"] = string.Format("{0:00}:{1:00}", (int)totals[id].TotalHours, totals[id].Minutes);
            }
            return result;
        }

        /// <summary>
        /// The extra-hour types in the order of the report's columns type1, type2, ... (their
        /// codes in TypeExtraHours).
        /// </summary>
        private static readonly string[] TypeCodes = { "Default", "FirstExtraHour", "SecondExtraHour", "ThirdExtraHour", "Saturdays", "Sundays", "Holidays",
            "Day", "Night", "Nocturnal", "UntilLimit", "AfterLimit", "OnDayOff", "WorkOnHolidays", "WorkOnSundays", "WorkOnSaturdays",
            "FirstExtraHourNight", "SecondExtraHourNight", "OnDayOffNight" };

        /// <summary>
        /// A row per employee given (ids joined by commas) and day of the period with extra hours
        /// (ExtraHours, as the recalculation divides them by type): the employee, the day (date,
        /// week, weekDayName, day, month, year), the hours of each type (type1 ... type19, in
        /// hours) and the day's total (totalExtraHours, the day resume's extra hours, in hours).
        /// </summary>
        public DataTable EmployeesExtraHours(DateTime startDate, DateTime stopDate, string ids)
        {
            DataTable result = new DataTable();
            foreach (string column in new[] { "idEmployees", "number", "rhEmployeeNumber", "name", "depName", "weekDayName" })
                result.Columns.Add(column, typeof(string));
            result.Columns.Add("date", typeof(DateTime));
            result.Columns.Add("totalExtraHours", typeof(decimal));
            foreach (string column in new[] { "week", "day", "month", "year" })
                result.Columns.Add(column, typeof(int));
            for (int i = 1; i <= TypeCodes.Length; i++)
            {
                result.Columns.Add("type" + i, typeof(decimal));
                result.Columns["type" + i].DefaultValue = 0m;
            }
            result.PrimaryKey = new[] { result.Columns["idEmployees"], result.Columns["date"] };

            Dictionary<string, string> departments = getDepartments().Rows.Cast<DataRow>().ToDictionary(r => r["idDepartment"].ToString(), r => r["name"].ToString());
            Dictionary<string, DataRow> employees = logic.DbMethods.getAllEmployeesDetails(IdUser).Rows.Cast<DataRow>().ToDictionary(r => r["idEmployees"].ToString(), r => r);
            DateTime end = stopDate.Date.AddDays(1).AddSeconds(-1);
            foreach (string id in ids.Split(',').Where(i => i != "").Distinct())
            {
                DataTable resumes = logic.DbMethods.GetWorkResume(startDate.Date, end, id);
                foreach (DataRow extra in logic.DbMethods.GetEmployeeDatePeriodExtraHours(id, startDate.Date, end).Rows)
                {
                    int type = Array.IndexOf(TypeCodes, extra["code"].ToString()) + 1;
                    if (type == 0)
                        continue;
                    DateTime date = Convert.ToDateTime(extra["date"]).Date;
                    DataRow row = result.Rows.Find(new object[] { id, date });
                    if (row == null)
                    {
                        row = result.NewRow();
                        row["idEmployees"] = id;
                        row["number"] = extra["number"].ToString();
                        row["rhEmployeeNumber"] = extra["rhEmployeeNumber"].ToString();
                        row["name"] = extra["name"].ToString();
                        DataRow employee;
                        string department;
                        row["depName"] = employees.TryGetValue(id, out employee) && departments.TryGetValue(employee["idDepartment"].ToString(), out department) ? department : "";
                        row["date"] = date;
                        row["week"] = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                        row["weekDayName"] = date.ToString("dddd");
                        row["day"] = date.Day;
                        row["month"] = date.Month;
                        row["year"] = date.Year;
                        DataRow resume = resumes.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToDateTime(r["date"]).Date == date);
                        row["totalExtraHours"] = resume == null || resume["extraHours"] == DBNull.Value ? 0m : (decimal)Convert.ToDateTime(resume["extraHours"]).TimeOfDay.TotalHours;
                        result.Rows.Add(row);
                    }
                    row["type" + type] = (decimal)row["type" + type] + decimal.Parse(extra["quantity"].ToString().Replace(",", "."), CultureInfo.InvariantCulture);
                }
            }
            return result;
        }
    }
}
