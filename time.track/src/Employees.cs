using System;
using System.Data;

namespace time.track
{
    /// <summary>
    /// The employee the work resume screen calculates, read by his number (the id its trees and
    /// grids show): key, name, number, whether he is active and his work regime ("1" flexible,
    /// "2" several clockings, "3" irregular; the workType of his record, flexible when it holds
    /// none of them).
    /// </summary>
    public partial class Employees
    {
        public string iid = "";
        public string idEmployees = "";
        public string sname = "";
        public string semployeenumber = "";
        public bool dactive;
        public string iidregime = "1";

        /// <summary>
        /// Reads the employee of the number given; none (iid empty) when there is no such employee.
        /// </summary>
        public void fillEmployeeData(int number)
        {
            iid = "";
            idEmployees = Parametro.appLogic.Logic.DbMethods.getIdEmployeeByNumber(number);
            if (string.IsNullOrEmpty(idEmployees)) return;
            DataTable employee = Parametro.appLogic.Logic.DbMethods.getEmployee(idEmployees);
            if (employee == null || employee.Rows.Count == 0) return;
            DataRow row = employee.Rows[0];
            iid = number.ToString();
            sname = row["name"].ToString();
            semployeenumber = row["number"].ToString();
            dactive = row["enable"] != DBNull.Value && Convert.ToBoolean(row["enable"]);
            string workType = row.Table.Columns.Contains("workType") ? row["workType"].ToString() : "";
            iidregime = workType == "2" || workType == "3" ? workType : "1";
        }
    }
}
