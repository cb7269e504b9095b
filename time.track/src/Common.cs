using System;
using System.Data;

namespace time.track
{
    /// <summary>
    /// Data the export screens share: the department tree they choose employees from.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The tree of the departments and their employees, for a TreeList bound by ID and
        /// ParentID: a root row (every department), the departments under their fathers (Type 1)
        /// and the employees under their departments (Type 2).
        /// </summary>
        public static DataTable DataTableDepartments
        {
            get
            {
                DataTable tree = new DataTable();
                tree.Columns.Add("ID");
                tree.Columns.Add("ParentID");
                tree.Columns.Add("Type", typeof(int));
                tree.Columns.Add("Name");
                tree.Columns.Add("Number");
                tree.Rows.Add(CommonGlobalVariables.GlobalVariable_PatternDepartmentGroup, null, 1, CommonGlobalVariables.GlobalVariable_PatternDepartmentName, "");
                DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments(Parametro.appLogic.Logic.Parameters.UserAutentication == null ? "" : Parametro.appLogic.Logic.Parameters.UserAutentication.IdUser);
                foreach (DataRow department in departments.Rows)
                {
                    string father = department["idFather"] == DBNull.Value ? CommonGlobalVariables.GlobalVariable_PatternDepartmentGroup : department["idFather"].ToString();
                    tree.Rows.Add(department["idDepartment"].ToString(), father, 1, department["name"].ToString(), "");
                    foreach (DataRow employee in Parametro.appLogic.Logic.DbMethods.GetEmployeesFromSameDepartment(department["idDepartment"].ToString()).Rows)
                    {
                        tree.Rows.Add(employee["idEmployees"].ToString(), department["idDepartment"].ToString(), 2, employee["name"].ToString(), employee["number"].ToString());
                    }
                }
                return tree;
            }
        }
    }

    /// <summary>
    /// The root of that tree: its key and the text shown when nothing narrower is chosen.
    /// </summary>
    public static class CommonGlobalVariables
    {
        public static string GlobalVariable_PatternDepartmentGroup = "0";

        public static string GlobalVariable_PatternDepartmentName
        {
            get { return FormMain.resources.GetString("departments"); }
        }
    }
}
