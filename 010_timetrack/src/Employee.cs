using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// An employee's absences as the treatment panels remove them, through the program's logic;
    /// a node of the exceptions panel's tree of departments (flag 1) and employees (flag 0).
    /// </summary>
    public class Employee
    {
        private readonly Logic logic = FormMain.Instance.logicLayer;

        public string id { get; set; }
        public string parentId { get; set; }
        public string name { get; set; }
        public string number { get; set; }
        public string type { get; set; }
        public int flag { get; set; }

        /// <summary>
        /// The employees the user logged in sees (first, by name) and their departments (after
        /// them, each the parent of its employees).
        /// </summary>
        public static List<Employee> LoadAllEmployees()
        {
            List<Employee> employees = new List<Employee>();
            List<Employee> departments = new List<Employee>();
            foreach (DataRow row in FormMain.Instance.getEmployees().Rows)
            {
                string idDepartment = row["idDepartment"].ToString();
                if (idDepartment != "" && !departments.Exists(d => d.id == idDepartment))
                {
                    departments.Add(new Employee { id = idDepartment, name = row["departmentName"].ToString(), number = "", type = "d", flag = 1 });
                }
                employees.Add(new Employee { id = row["idEmployees"].ToString(), parentId = idDepartment == "" ? null : idDepartment, name = row["name"].ToString(), number = row["number"].ToString(), type = "e", flag = 0 });
            }
            employees.AddRange(departments);
            return employees;
        }

        /// <summary>
        /// Removes the absence whose id is given (its employee's link and the absence itself);
        /// with recalc "True" the absence's days are calculated again.
        /// </summary>
        public int RemoveAbsence(string idAbsences, string recalc)
        {
            DataTable absence = this.logic.DbMethods.GetAbsence(idAbsences);
            if (absence == null || absence.Rows.Count == 0) return 0;
            string idEmployee = absence.Rows[0]["idEmployees"].ToString();
            DateTime start = Convert.ToDateTime(absence.Rows[0]["startDate"]);
            DateTime end = Convert.ToDateTime(absence.Rows[0]["endDate"]);
            int removed = this.logic.DbMethods.delEmployeeAbsences(idEmployee, idAbsences);
            if (Convert.ToBoolean(recalc))
            {
                this.logic.Core.RecalcData(null, idEmployee, start.Date, end.Date, false, true, null);
            }
            return removed;
        }

        /// <summary>
        /// Writes again the absence information of the work resume days an absence (removed or
        /// not) covered.
        /// </summary>
        public void RemoveReasonWorkResumeByIdAbsences(string idAbsences)
        {
            DataTable absence = FormMain.LongQuery("SELECT ea.idEmployees, a.startDate, a.endDate FROM Absences AS a INNER JOIN EmployeeAbsences AS ea ON ea.idAbsences = a.idAbsences WHERE a.idAbsences = @idAbsences",
                "Absences", 0, new[] { new System.Data.SqlClient.SqlParameter("@idAbsences", new Guid(idAbsences)) }, false);
            foreach (DataRow row in absence.Rows)
            {
                for (DateTime day = Convert.ToDateTime(row["startDate"]).Date; day <= Convert.ToDateTime(row["endDate"]).Date; day = day.AddDays(1))
                {
                    this.logic.Core.UpdateAbsencesInfo(row["idEmployees"].ToString(), day);
                }
            }
        }
    }
}
