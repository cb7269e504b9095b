using System.Collections;
using System.Collections.Generic;
using System.Data;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// An entry of the SAP screens' organisation tree: a department (type 1) or an employee
    /// (type 2), with its id, name and number.
    /// </summary>
    public class Office
    {
        public string id;
        public int type;
        public string name;
        public string number;

        /// <summary>
        /// The departments at the top of the organisation (those without a father).
        /// </summary>
        public static List<Office> list(DataLayer.DataLayer database)
        {
            List<Office> offices = new List<Office>();
            DataTable departments = database.getAllDepartments();
            if (departments == null) return offices;
            foreach (DataRow row in departments.Rows)
            {
                if (row["idFather"] == System.DBNull.Value || row["idFather"].ToString() == "")
                {
                    offices.Add(new Office { id = row["idDepartment"].ToString(), type = 1, name = row["name"].ToString(), number = row["code"].ToString() });
                }
            }
            return offices;
        }

        /// <summary>
        /// The ids of the employees under the entries given: an employee's own, a department's
        /// employees and those of its sub-departments.
        /// </summary>
        public static List<string> employees(DataLayer.DataLayer database, IEnumerable ids)
        {
            List<string> result = new List<string>();
            foreach (object id in ids)
            {
                // The root of the tree (-1) stands for the whole organisation.
                if (id.ToString() == "-1")
                {
                    List<string> top = new List<string>();
                    foreach (Office office in list(database)) top.Add(office.id);
                    foreach (string idEmployee in employees(database, top))
                    {
                        if (!result.Contains(idEmployee)) result.Add(idEmployee);
                    }
                    continue;
                }
                DataTable employee = database.getEmployee(id.ToString(), true);
                if (employee != null && employee.Rows.Count > 0)
                {
                    if (!result.Contains(id.ToString())) result.Add(id.ToString());
                    continue;
                }
                Department department = new Department();
                department.load(database, id.ToString());
                List<string> children = new List<string>();
                foreach (Office office in department.offices(database)) children.Add(office.id);
                foreach (string idEmployee in employees(database, children))
                {
                    if (!result.Contains(idEmployee)) result.Add(idEmployee);
                }
            }
            return result;
        }

        /// <summary>
        /// The SAP IDs of the employees under the entries given (SAP.getIDs): id, number, name and
        /// eRP, the RH number SAP knows the employee by.
        /// </summary>
        public static DataTable getIdListExport(DataLayer.DataLayer database, IEnumerable ids)
        {
            SAP sap = new SAP(Parametro.appLogic.Logic);
            DataTable result = new DataTable();
            result.Columns.Add("id", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("eRP", typeof(string));
            foreach (string idEmployee in employees(database, ids))
            {
                foreach (DataRow row in sap.getIDs(idEmployee).Rows)
                {
                    result.Rows.Add(row["idEmployees"].ToString(), row["number"].ToString(), row["name"].ToString(), row["rhEmployeeNumber"].ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// The overtime between two dates of the employees under the entries given
        /// (SAP.getExtraHours): id, number, name, date, numberHours and extraHoursCode.
        /// </summary>
        public static DataTable getExtraHoursExport(DataLayer.DataLayer database, System.DateTime start, System.DateTime stop, IEnumerable ids)
        {
            SAP sap = new SAP(Parametro.appLogic.Logic);
            DataTable result = new DataTable();
            result.Columns.Add("id", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("date", typeof(System.DateTime));
            result.Columns.Add("numberHours", typeof(string));
            result.Columns.Add("extraHoursCode", typeof(string));
            foreach (string idEmployee in employees(database, ids))
            {
                DataTable employee = database.getEmployee(idEmployee, true);
                foreach (DataRow row in sap.getExtraHours(idEmployee, start, stop).Rows)
                {
                    result.Rows.Add(employee.Rows[0]["rhEmployeeNumber"].ToString(), employee.Rows[0]["number"].ToString(), employee.Rows[0]["name"].ToString(),
                        System.Convert.ToDateTime(row["date"]), row["quantity"].ToString(), row["code"].ToString());
                }
            }
            return result;
        }

        public static DataTable getIdListExportByParentId(DataLayer.DataLayer database, string id)
        {
            return getIdListExport(database, new[] { id });
        }
    }

    /// <summary>
    /// A department of the SAP screens' organisation tree.
    /// </summary>
    public class Department
    {
        private string idDepartment;

        /// <summary>
        /// Its number and name in the export screens' tree (DalbeVia.DepartmentDB).
        /// </summary>
        public int DepartmentId { get; set; }
        public string Description { get; set; }

        public void load(DataLayer.DataLayer database, string id)
        {
            idDepartment = id;
        }

        /// <summary>
        /// Its sub-departments, then its employees.
        /// </summary>
        public List<Office> offices(DataLayer.DataLayer database)
        {
            List<Office> offices = new List<Office>();
            DataTable departments = database.getAllDepartments();
            if (departments != null)
            {
                foreach (DataRow row in departments.Rows)
                {
                    if (row["idFather"].ToString() == idDepartment)
                    {
                        offices.Add(new Office { id = row["idDepartment"].ToString(), type = 1, name = row["name"].ToString(), number = row["code"].ToString() });
                    }
                }
            }
            DataTable employees = database.GetEmployeesByDep(idDepartment);
            if (employees != null)
            {
                foreach (DataRow row in employees.Rows)
                {
                    offices.Add(new Office { id = row["idEmployees"].ToString(), type = 2, name = row["name"].ToString(), number = row["number"].ToString() });
                }
            }
            return offices;
        }
    }

    /// <summary>
    /// The rights of the user logged in, as the SAP screens ask them.
    /// </summary>
    public static class TimeTrackControlMain
    {
        /// <summary>
        /// "V" when the user may use the function named: a user without functions of its own sees
        /// all, else one of its functions has that name or full control.
        /// </summary>
        public static string GetPrivilege(string name)
        {
            AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
            if (user == null) return "";
            if (user.UserFunctions == null || user.UserFunctions.Count == 0) return "V";
            foreach (Function function in user.UserFunctions.Values)
            {
                if (function.Name == name || function.UserFuncion == Function.UserFunctions.FULL_CONTROL) return "V";
            }
            return "";
        }
    }
}
