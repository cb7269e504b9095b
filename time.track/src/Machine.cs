using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace time.track
{
    /// <summary>
    /// The machines of the task management (table Machines), as the sector reports list them.
    /// </summary>
    public static class Machine
    {
        /// <summary>
        /// The machines not deleted (only the active ones when onlyActive), of the id, the name and
        /// the code given (each when given): idMachines, code, active, name, price.
        /// </summary>
        public static DataTable Select(bool onlyActive, string idMachines, string name, int code)
        {
            string sql = "SELECT idMachines, code, active, name, price FROM Machines WHERE deletedAt IS NULL";
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (onlyActive) sql += " AND active = 1";
            if (!string.IsNullOrEmpty(idMachines))
            {
                sql += " AND idMachines = @idMachines";
                parameters.Add(new SqlParameter("@idMachines", new System.Guid(idMachines)));
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql += " AND name = @name";
                parameters.Add(new SqlParameter("@name", name));
            }
            if (code != 0)
            {
                sql += " AND code = @code";
                parameters.Add(new SqlParameter("@code", code));
            }
            return FormMain.LongQuery(sql + " ORDER BY code, name", "Machines", 0, parameters, false);
        }
    }
}
