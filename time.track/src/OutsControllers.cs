/*
 * Loads the data behind the absence and vacation dialog: departments with their depth in the
 * hierarchy, a department's employee numbers, one employee's key and name, a stored absence or
 * vacation, and the check state of department nodes. Each controller is created, filled by one
 * call, then read through its public fields. Database access goes through the shared logic layer
 * or a parameterized query on the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The departments of the absence and vacation dialog's tree: each with its level (0 at the
    /// top), its parent, and the numbers of its employees.
    /// </summary>
    public class DepartmentsController
    {
        /// <summary>
        /// Replaced, not appended, by each fillAllEmployeesDep call, so callers must read it before
        /// asking for the next department.
        /// </summary>
        public string[] iidemployees = new string[0];

        /// <summary>
        /// The departments (iid, sname, ilevel, iidParent), parents before their children.
        /// </summary>
        public DataTable fillAllDepartmentsNoRoot()
        {
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            DataTable result = new DataTable();
            result.Columns.Add("iid", typeof(string));
            result.Columns.Add("sname", typeof(string));
            result.Columns.Add("ilevel", typeof(int));
            result.Columns.Add("iidParent", typeof(string));
            // With no source table the caller still gets the four empty columns, so code reading
            // them by name keeps working.
            if (departments == null) return result;
            // Maps each department to its parent; ToDictionary throws if two rows share an
            // idDepartment.
            Dictionary<string, string> parents = departments.Rows.Cast<DataRow>().ToDictionary(r => r["idDepartment"].ToString(), r => r["idFather"].ToString());
            foreach (DataRow row in departments.Rows)
            {
                int level = 0;
                string parent = row["idFather"].ToString();
                // Level counts the steps up the parent chain: with A at the top, B under A and C
                // under B, C walks B then A and gets 2. The walk stops at an empty or unknown
                // parent, so a department whose parent is not in the table is level 0. The cap at
                // the dictionary size ends a chain that loops back on itself.
                for (string p = parent; p != "" && parents.ContainsKey(p) && level < parents.Count; p = parents[p]) level++;
                result.Rows.Add(row["idDepartment"].ToString(), row["name"].ToString(), level, parent);
            }
            return result;
        }

        /// <summary>
        /// The numbers of the department's employees, in one entry "department;number;number...".
        /// </summary>
        public void fillAllEmployeesDep(string idDepartment)
        {
            IEnumerable<string> numbers = FormMain.Instance.getEmployees().Rows.Cast<DataRow>()
                .Where(r => r["idDepartment"].ToString() == idDepartment).Select(r => r["number"].ToString());
            // The single entry starts with the department id, which readers skip when they split
            // on ';'.
            iidemployees = new[] { idDepartment + ";" + string.Join(";", numbers) };
        }
    }

    /// <summary>
    /// An employee of the dialog read by his number: iid his key (empty when none has it).
    /// </summary>
    public class EmployeesController
    {
        public string iid = "";
        public string sname = "";

        public void fillEmployeeData(int number)
        {
            Employees employee = new Employees();
            employee.fillEmployeeData(number);
            // The key is taken only when the loaded employee has an iid; otherwise iid becomes "",
            // which callers treat as not found.
            iid = employee.iid == "" ? "" : employee.idEmployees;
            sname = employee.sname;
        }
    }

    /// <summary>
    /// A stored absence as the dialog edits it.
    /// </summary>
    public class EmployeesAbsencesController
    {
        public string iidemployee = "";
        public int inumber;
        public DateTime dstartdate;
        public DateTime dstopdate;
        public string scomments = "";
        public string sautojust = "";
        public string sdocpath = "";
        public string sdoc = "";
        public string iidabsencesjustification = "";
        public string iidreasons = "";

        public void fillObject(string idAbsence)
        {
            DataTable absence = Parametro.appLogic.Logic.DbMethods.GetAbsence(idAbsence);
            // With no matching row every field keeps its default, such as "" ids and
            // DateTime.MinValue dates.
            if (absence == null || absence.Rows.Count == 0) return;
            DataRow row = absence.Rows[0];
            iidemployee = row["idEmployees"].ToString();
            dstartdate = Convert.ToDateTime(row["startDate"]);
            dstopdate = Convert.ToDateTime(row["endDate"]);
            // Comments and reason are read only when the result has those columns; otherwise they
            // stay empty.
            scomments = row.Table.Columns.Contains("comments") ? row["comments"].ToString() : "";
            iidreasons = row.Table.Columns.Contains("reason") ? row["reason"].ToString() : "";
            DataTable employee = Parametro.appLogic.Logic.DbMethods.getEmployee(iidemployee);
            // The employee number stays 0 when the employee has no row or a null number.
            if (employee != null && employee.Rows.Count > 0 && employee.Rows[0]["number"] != DBNull.Value) inumber = Convert.ToInt32(employee.Rows[0]["number"]);
        }
    }

    /// <summary>
    /// A stored vacation as the dialog edits it.
    /// </summary>
    public class EmployeesVacationsController
    {
        public string iidemployee = "";
        public int inumber;
        public DateTime dstartdate;
        public DateTime dstopdate;
        public string scomments = "";
        public double ivalueday;

        public void fillObject(string idVacations)
        {
            // The id is parsed as a Guid, so text that is not one throws FormatException before
            // the query runs.
            DataTable vacation = FormMain.LongQuery("SELECT v.startDate, v.endDate, v.comments, v.numberDays, ev.idEmployees, e.number FROM Vacations AS v INNER JOIN EmployeeVacations AS ev ON ev.idVacations = v.idVacations INNER JOIN Employees AS e ON e.idEmployees = ev.idEmployees WHERE v.idVacations = @idVacations",
                "Vacations", 0, new[] { new System.Data.SqlClient.SqlParameter("@idVacations", new Guid(idVacations)) }, false);
            if (vacation == null || vacation.Rows.Count == 0) return;
            DataRow row = vacation.Rows[0];
            iidemployee = row["idEmployees"].ToString();
            dstartdate = Convert.ToDateTime(row["startDate"]);
            dstopdate = Convert.ToDateTime(row["endDate"]);
            scomments = row["comments"].ToString();
            ivalueday = row["numberDays"] == DBNull.Value ? 0 : Convert.ToDouble(row["numberDays"]);
            inumber = row["number"] == DBNull.Value ? 0 : Convert.ToInt32(row["number"]);
        }
    }

    /// <summary>
    /// The check of a department's node from its employees': checked when all are, partly when
    /// some are.
    /// </summary>
    public class ConfigSchedules
    {
        public void selectChildsAndParentNode(TreeListNode node)
        {
            if (node.Nodes.Count == 0) return;
            // Children are resolved first, so the count below sees their final states; a node with
            // no children keeps its own state.
            foreach (TreeListNode child in node.Nodes) selectChildsAndParentNode(child);
            int checkedChildren = node.Nodes.Cast<TreeListNode>().Count(n => n.CheckState == System.Windows.Forms.CheckState.Checked);
            // Only fully checked children count. With three children and two checked, the node
            // becomes Indeterminate, and with all three it becomes Checked. If the children are
            // only Indeterminate, the count stays at zero and the node is Unchecked.
            node.CheckState = checkedChildren == 0 ? System.Windows.Forms.CheckState.Unchecked : checkedChildren == node.Nodes.Count ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Indeterminate;
        }
    }
}
