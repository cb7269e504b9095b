using System;
using System.Collections.Generic;
using System.Data;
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
    }
}
