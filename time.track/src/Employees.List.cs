using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// An employee as the production reports list them in their trees (the part of the class
    /// those reports use).
    /// </summary>
    public partial class Employees
    {
        public string IdEmployee;
        public string Number;
        public string Active;
        public string EmployeeNameString;

        /// <summary>
        /// The employees the user logged in sees (of the department given, when given), active
        /// only unless withInactive; ordered by name or by number; their text is the name, after
        /// the number when numberInName, in capitals when upperCase. Active is "YES" or "NO".
        /// The names are the same in every language.
        /// </summary>
        public static Employees[] EmployeesList3(string idDepartment, bool sortByName, bool withInactive, bool numberInName, bool upperCase, string language, string idUser)
        {
            if (string.IsNullOrEmpty(idUser))
            {
                AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
                idUser = user != null ? user.IdUser : "";
            }
            DataTable rows = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails(idUser, withInactive);
            List<Employees> list = new List<Employees>();
            if (rows == null) return list.ToArray();
            foreach (DataRow row in rows.Rows)
            {
                if (!string.IsNullOrEmpty(idDepartment) && row["idDepartment"].ToString() != idDepartment) continue;
                string name = row["name"].ToString();
                if (upperCase) name = name.ToUpper();
                list.Add(new Employees
                {
                    IdEmployee = row["idEmployees"].ToString(),
                    Number = row["number"].ToString(),
                    Active = row["enable"] is bool && (bool)row["enable"] ? "YES" : "NO",
                    EmployeeNameString = numberInName ? row["number"] + " - " + name : name
                });
            }
            return (sortByName ? list.OrderBy(e => e.EmployeeNameString) : list.OrderBy(e => e.Number.PadLeft(12, '0'))).ToArray();
        }
    }
}
