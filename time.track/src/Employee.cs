using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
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
        /// An employee of the supervisors' trees: his number (the id the trees show), his
        /// superior's number (0: none), name, number and department.
        /// </summary>
        public long EmployeeId { get; set; }
        public long SupervisorId { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string DepartmentId { get; set; }

        /// <summary>
        /// The employees the user sees, each with his first superior: those under the supervisor
        /// of the number given (at any level), all of them for 0.
        /// </summary>
        public static ArrayList SearchTimeAttendanceEmployeesBySupervisorId(long supervisorId)
        {
            DataTable rows = FormMain.Instance.getEmployees();
            Dictionary<string, long> numbers = new Dictionary<string, long>();
            foreach (DataRow row in rows.Rows) numbers[row["idEmployees"].ToString()] = row["number"] == DBNull.Value ? 0 : Convert.ToInt64(row["number"]);
            Dictionary<long, long> superiors = new Dictionary<long, long>();
            DataTable links = FormMain.LongQuery("SELECT idEmployees, idEmployeesSuperior FROM EmployeeSuperior WHERE deletedAt IS NULL ORDER BY nivel", "EmployeeSuperior", 0, null, false);
            foreach (DataRow link in links.Rows)
            {
                long employee, superior;
                if (numbers.TryGetValue(link["idEmployees"].ToString(), out employee) && numbers.TryGetValue(link["idEmployeesSuperior"].ToString(), out superior) && !superiors.ContainsKey(employee)) superiors[employee] = superior;
            }
            ArrayList employees = new ArrayList();
            foreach (DataRow row in rows.Rows)
            {
                long number = numbers[row["idEmployees"].ToString()];
                long supervisor;
                superiors.TryGetValue(number, out supervisor);
                bool under = supervisorId == 0;
                for (long s = supervisor, level = 0; !under && s != 0 && level < superiors.Count + 1; superiors.TryGetValue(s, out s), level++) under = s == supervisorId;
                if (under) employees.Add(new Employee { EmployeeId = number, SupervisorId = supervisor, Name = row["name"].ToString(), Number = row["number"].ToString(), DepartmentId = row["idDepartment"].ToString() });
            }
            return employees;
        }

        public static ArrayList SearchEmployeesByDepartment(string departmentId, ArrayList employees)
        {
            return new ArrayList(employees.Cast<Employee>().Where(e => e.DepartmentId == departmentId).ToList());
        }

        public static ArrayList SearchEmployeesBySupervisorId(long supervisorId, ArrayList employees)
        {
            return GetEmployeesBySupervisorId(supervisorId, employees);
        }

        public static ArrayList GetEmployeesBySupervisorId(long supervisorId, ArrayList employees)
        {
            return new ArrayList(employees.Cast<Employee>().Where(e => e.SupervisorId == supervisorId && supervisorId != 0).ToList());
        }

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
        /// The employees whose work the sector reports sum, those still in service on the date
        /// given (an exit date of 1900-01-01 is none), as the query of their id, number and name under the old names (SOURCE_ID,
        /// SOURCE_NUMBER, SOURCE_DESCRIPTION); its last clause is a WHERE, so a screen can narrow it.
        /// </summary>
        public static string ReportSummaryWork(DateTime date)
        {
            return "SELECT idEmployees AS SOURCE_ID, number AS SOURCE_NUMBER, name AS SOURCE_DESCRIPTION FROM Employees " +
                "WHERE deletedAt IS NULL AND (exitDate IS NULL OR exitDate <= '1900-01-01' OR exitDate >= " + ReportUtils.CheckQuotes(date.ToString("yyyy-MM-dd")) + ")";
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
