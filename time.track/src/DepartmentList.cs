using System.Collections;
using System.Data;
using System.Linq;

namespace time.track
{
    /// <summary>
    /// A department of the supervisors' trees (id and name).
    /// </summary>
    public class DepartmentList
    {
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }

        /// <summary>
        /// The departments of the employees under the supervisor of the number given (all of
        /// them for 0).
        /// </summary>
        public static ArrayList SearchTimeAttendanceDepartmentsBySupervisorId(long supervisorId)
        {
            ArrayList employees = Employee.SearchTimeAttendanceEmployeesBySupervisorId(supervisorId);
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            ArrayList list = new ArrayList();
            foreach (DataRow row in departments.Rows)
            {
                string id = row["idDepartment"].ToString();
                if (employees.Cast<Employee>().Any(e => e.DepartmentId == id)) list.Add(new DepartmentList { DepartmentId = id, DepartmentName = row["name"].ToString() });
            }
            return list;
        }

        public static DepartmentList SearchEmployeesDepartment(string departmentId, ArrayList departments, ArrayList employees)
        {
            return departments.Cast<DepartmentList>().First(d => d.DepartmentId == departmentId);
        }
    }
}
