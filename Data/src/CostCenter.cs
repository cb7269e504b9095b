/*
 * Reads and writes rows of the CostCenter table by building SQL text with string.Format, passing
 * each value through Escape before it goes inside quotes. Rows are soft-deleted: every read
 * filters on deletedAt IS NULL, and deleting only stamps deletedAt. GetAllCostCenter asks
 * AuxTables for the user's roles and allowed cost centers before narrowing its query.
 * DeleteCostCenter first calls HasConstruction, which reads ConstructionCostCenter through
 * GetAllCostCenterConstruction, and refuses to delete while links remain. The constructor must set
 * the connection before any of the inherited query helpers run.
 */
using Microsoft.ApplicationBlocks.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using time.track.utils.Shared;

namespace Data
{
    public class CostCenter : MainObject
    { 
        /// <summary>
        /// Built from the same connection string as this object and used only for the role and
        /// permission lookups in GetAllCostCenter.
        /// </summary>
        private readonly AuxTables aux;

        public CostCenter(string conn)
        {
            SetConnection(conn);
            aux = new AuxTables(conn);
        }

        private static string Escape(string value)
        {
            // Doubling single quotes keeps a value inside its SQL string literal, e.g. O'Brien
            // becomes O''Brien. Null passes through, and string.Format renders it as empty text,
            // so '{1}' becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetAllCostCenter(string idUser)
        {
            // Only the first row of the first roles table is checked: showAll becomes true when
            // its idRoles, lowercased, equals the fixed id below, and then no permission filter is
            // added.
            var showAll = false;
            var roles = aux.GetUserRoles(idUser);
            if (roles != null && roles.Tables.Count != 0)
            {
                if (roles.Tables[0].Rows.Count != 0)
                {
                    if (roles.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        showAll = true;
                    }
                }
            }

            var sql = "SET DATEFORMAT ymd SELECT idCostCenter, idParent, name, description, code" +
                      " FROM CostCenter WHERE deletedAt IS NULL ";

            if (!showAll)
            {
                // The rows returned here are handed to Parameters.AddUserCostCenterPermissions,
                // which rewrites the query to cover only these cost centers.
                var idCostCenters = aux.getUsersCostCenter(idUser);
                if (idCostCenters != null && idCostCenters.Tables.Count != 0)
                {
                    if (idCostCenters.Tables[0].Rows.Count > 0)
                    {
                        sql = Parameters.AddUserCostCenterPermissions(sql, idCostCenters.Tables[0], "");
                    }
                    else
                    {
                        // A user with no allowed cost centers gets an empty table with the same
                        // columns the query would return, so callers can still bind those columns
                        // instead of handling null.
                        var table = new DataTable();
                        table.Columns.Add("idCostCenter", typeof(string));
                        table.Columns.Add("idParent", typeof(string));
                        table.Columns.Add("name", typeof(string));
                        table.Columns.Add("description", typeof(string));
                        table.Columns.Add("code", typeof(string));
                        return table;
                    }
                }
                else
                {
                    // Null here means the permission lookup returned no dataset or no tables,
                    // which callers can tell apart from the empty table for a user without
                    // permissions.
                    Shared.Log.Error("Error finding allowed cost center for user: " + idUser + "!");
                    return null;
                }
            }
            // The ordering is appended after any permission filter so that it stays the last
            // clause.
            sql += " ORDER BY Name";
            return GetFromDBDataTable(sql, 0);
        }

        public DataTable GetAllCostCenterByID(string idCostCenter)
        {
            var sql = string.Format("SET DATEFORMAT ymd SELECT idParent, name, description, code" +
                 " FROM CostCenter WHERE deletedAt IS NULL AND (idCostCenter ='{0}')", Escape(idCostCenter));
            return GetFromDBDataTable(sql, 0);
        }

        public string AddCostCenter(string idFather, string name, string description, string codigo)
        {
            var id = Guid.NewGuid().ToString();
            var sql = string.Format("SET DATEFORMAT ymd INSERT INTO CostCenter (idCostCenter, idParent, name, description, code, createdAt) VALUES " +
                "('{0}', '{1}', '{2}', '{3}', '{4}', '{5}')  ",
                id, Escape(idFather), Escape(name), Escape(description), Escape(codigo), SharedUtils.DateTimeNowToString());
            // A null parent or "0" marks a root: this insert leaves idParent out, so the column
            // takes its table default.
            if (idFather == null || idFather == "0")
            {
                sql = string.Format("SET DATEFORMAT ymd INSERT INTO CostCenter (idCostCenter, name, description, code, createdAt) VALUES " +
                    "('{0}', '{1}', '{2}', '{3}', '{4}') ",
                    id, Escape(name), Escape(description), Escape(codigo), SharedUtils.DateTimeNowToString());
            }
            // Returns the new GUID string, or "-1" when ExecuteScalar reports a value below zero.
            return ExecuteScalar(sql, false, false) < 0 ? "-1" : id;
        }

        public int ChangeCostCenter(string id, string idFather, string name, string description, string codigo)
        {
            try
            {
                // The placeholders are out of order: {3} is the id, {4} the code and {5} the
                // timestamp. Unlike AddCostCenter, there is no root case, so idParent is written
                // as given.
                var sql = string.Format("SET DATEFORMAT ymd UPDATE CostCenter " 
                    + "SET idParent ='{0}', name = '{1}', description = '{2}', code = '{4}', updatedAt = '{5}' "
                    + "WHERE idCostCenter = '{3}'",
                    Escape(idFather), Escape(name), Escape(description), Escape(id), Escape(codigo), SharedUtils.DateTimeNowToString());
                ExecuteScalar(sql, false, false);
            }
            catch (Exception e)
            {
                Shared.Log.Error("Error change cost center!", e);
                // Only an exception gives -3; otherwise the result is 0 whatever ExecuteScalar
                // returned.
                return -3;
            }
            return 0;
        }

        public int DeleteCostCenter(string idCostCenter)
        {
            // HasConstruction returns "0" when nothing links to the cost center, the id when links
            // exist and "-1" on error. Anything but "0" blocks the delete, so a failed check also
            // returns -1.
            var sql = HasConstruction(idCostCenter);
            if (sql != "0")
                return -1;
            
            // The deletedAt IS NULL condition makes a repeated delete match no row, so the first
            // deletion time is kept.
            var sql1 = string.Format("SET DATEFORMAT ymd UPDATE CostCenter " + "SET deletedAt = '{1}' "
                + "WHERE deletedAt IS NULL AND idCostCenter ='{0}'", Escape(idCostCenter), SharedUtils.DateTimeNowToString());
            ExecuteScalar(sql1, false, false);
            return 0;
        }
        public string HasConstruction(string idCostCenter)
        {
            // This text is only written to the log on failure; the actual read goes through
            // GetAllCostCenterConstruction.
            var query = string.Format("SELECT idCostCenter From ConstructionCostCenter "
                + "WHERE deletedAt IS NULL AND idCostCenter='{0}'", Escape(idCostCenter));
            try
            {
                using (var result = GetAllCostCenterConstruction(idCostCenter))
                {
                    // A null result counts as no links and falls through to "0".
                    if (result != null)
                    {
                        if (result.Rows.Count != 0)
                        {
                            result.Dispose();
                            return idCostCenter;
                        }
                        result.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Info(query);
                Shared.Log.Error("Error del cost center id(" + idCostCenter + ")!", e);
                return "-1";
            }
            return "0";
        }

        public DataTable GetAllCostCenterConstruction(string idCostCenter)
        {
            var sql = string.Format("SET DATEFORMAT ymd SELECT idCostCenter " 
                + "From ConstructionCostCenter WHERE deletedAt IS NULL AND idCostCenter ='{0}'", Escape(idCostCenter));
            return GetFromDBDataTable(sql, 0);
        }

        public string GetCentroCustoName(string id)
        {
            var sql = string.Format("SELECT name FROM CostCenter WHERE deletedAt IS NULL AND idCostCenter = '{0}'", Escape(id));
            // Returns the first matching row's name, or an empty string when the first table has
            // no rows.
            var ds = GetFromDB(sql);
            var dt = ds.Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    return Convert.ToString(dt.Rows[0]["name"]);
                }
            }
            return string.Empty;
        }

        public System.Data.DataTable GetCostCenterByName(string name)
        {
            // The name must match exactly, and every matching row is returned. Null is returned
            // when the dataset or its first table is missing.
            var query = string.Format("SELECT * FROM CostCenter WHERE deletedAt IS NULL AND name = '{0}'", Escape(name));
            var ds = GetFromDB(query);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
                return ds.Tables[0];
            else
                return null;
        }

        public System.Data.DataTable GetCostCenterByCode(string code)
        {
            // Same lookup as GetCostCenterByName, but matched on the code column.
            var query = string.Format("SELECT * FROM CostCenter WHERE deletedAt IS NULL AND code = '{0}'", Escape(code));
            var ds = GetFromDB(query);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
                return ds.Tables[0];
            else
                return null;
        }

    }
}
