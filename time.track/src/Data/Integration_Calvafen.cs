using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Resources;
using time.track;
using time.track.logic;

namespace Data
{
    /// <summary>
    /// The Calvafen export's data (the back office's Integration_Calvafen screen): its department
    /// tree, the clock points of the checked departments and employees, and the file.
    /// </summary>
    public static class Integration_Calvafen
    {
        /// <summary>
        /// The roots of the tree: the GIAF export's department tree.
        /// </summary>
        public static SqlCommand PopUpWorkPlaceGroup(string userCode)
        {
            return new GIAF(Parametro.appLogic.Logic).ListPopUpWorkPlaceGroup(1, userCode);
        }

        public static SqlCommand PopUpWorkPlaceGroupItems(string parentCode, string userCode)
        {
            return new GIAF(Parametro.appLogic.Logic).ListPopUpWorkPlaceGroupItems(parentCode, 1, userCode);
        }

        /// <summary>
        /// The task movements between the dates (the end day included) of the chosen employees and
        /// of the employees of the chosen departments, as the portal's Calvafen page reads them:
        /// a child task's movement counts under its parent task's code.
        /// </summary>
        public static DataTable GetPoints(DateTime start, DateTime end, ArrayList codes)
        {
            Logic logic = Parametro.appLogic.Logic;
            DataTable points = new DataTable();
            points.Columns.Add("Number");
            points.Columns.Add("Date", typeof(DateTime));
            points.Columns.Add("TaskNumber");
            points.Columns.Add("TaskName");
            foreach (object code in codes)
            {
                ArrayList employees = new ArrayList();
                DataTable department = logic.DbMethods.GetEmployeesFromSameDepartment(code.ToString());
                if (department != null && department.Rows.Count > 0)
                {
                    foreach (DataRow row in department.Rows) employees.Add(row["idEmployees"].ToString());
                }
                else
                {
                    employees.Add(code.ToString());
                }
                foreach (string idEmployee in employees)
                {
                    DataTable moviments = logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, start.Date, end.Date.AddDays(1).AddSeconds(-1));
                    if (moviments == null) continue;
                    foreach (DataRow row in moviments.Rows)
                    {
                        string task = row["code"].ToString();
                        if (row["idParent"].ToString() != "")
                        {
                            DataTable parent = logic.DbMethods.getTaskManagementById(row["idParent"].ToString());
                            if (parent != null && parent.Rows.Count > 0) task = parent.Rows[0]["code"].ToString();
                        }
                        points.Rows.Add(row["number"].ToString(), Convert.ToDateTime(row["date"]), task, row["taskName"].ToString());
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// Writes the rows, pipe-separated in their column order, to Integration_Calvafen_ and the
        /// time of the export in the chosen folder.
        /// </summary>
        public static void CreateCalvafenFileOutput(DateTime start, DateTime end, DataTable rows, string server, string database, string dbUser, string dbPassword, string userCode, string folder, ResourceManager resources, string logsPath)
        {
            string file = Path.Combine(folder, "Integration_Calvafen_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".txt");
            using (StreamWriter sw = File.CreateText(file))
            {
                foreach (DataRow row in rows.Rows)
                {
                    sw.WriteLine(string.Join("|", row.ItemArray));
                }
            }
        }
    }
}
