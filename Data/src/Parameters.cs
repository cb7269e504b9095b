/*
 * Turns a plain SQL query text into one limited to what a user may see. The ids in a DataTable
 * become quoted equality tests joined by OR inside one parenthesised group. That group goes after
 * WHERE, which is added when missing, or after AND. Values are written into the text as literals,
 * with EscapeSqlValue doubling their single quotes first. The department builder can also OR in
 * the user's own employee, those under him and an extra filter; the cost center builder runs the
 * same steps on idCostCenter alone. An empty table yields a group opened with 1 = 0.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Data
{
    public class Parameters
    {
        /// <summary>
        /// hasWhere is true only while the WHERE this call appended has nothing after it yet, so
        /// the first test goes in without AND; empty tracks whether any test was written. Example:
        /// "SELECT * FROM T" with asTable "t", rows d1 and d2, no employees and no extra filter
        /// gives "SELECT * FROM T WHERE (t.idDepartment = 'd1' OR t.idDepartment = 'd2')". A query
        /// that already holds WHERE gets " AND (" instead of " (".
        /// </summary>
        public static string AddUserDepartmentsPermissions(string query, DataTable idDepartments, string asTable, string idEmployees, bool hasEmployees, string aditionalFilter = "")
        {
            bool hasWhere = false;
            bool empty = true;
            // The test is case-sensitive and scans the whole text, so a WHERE inside a subquery
            // counts as present and a lowercase where does not.
            if (!query.Contains("WHERE"))
            {
                query += " WHERE";
                hasWhere = true;
            }

            try
            {
                for (int i = 0; i < idDepartments.Rows.Count; i++)
                {
                    // A DBNull cell gives an empty string, so its test becomes idDepartment = ''.
                    string idDepartment = EscapeSqlValue(idDepartments.Rows[i]["idDepartment"].ToString());

                    if (hasWhere)
                    {
                        if (asTable == string.Empty)
                        {
                            query = query + " (idDepartment = '" + idDepartment + "'";
                        }
                        else
                        {
                            query = query + " (" + asTable + ".idDepartment = '" + idDepartment + "'";
                        }

                        hasWhere = false;
                        empty = false;
                    }
                    else
                    {
                        if (empty)
                        {
                            if (asTable == string.Empty)
                            {
                                query = query + " AND (idDepartment = '" + idDepartment + "'";
                                empty = false;
                            }
                            else
                            {
                                query = query + " AND (" + asTable + ".idDepartment = '" + idDepartment + "'";
                                empty = false;
                            }
                        }
                        else
                        {
                            if (asTable == string.Empty)
                            {
                                query = query + " OR idDepartment = '" + idDepartment + "'";
                            }
                            else
                            {
                                query = query + " OR " + asTable + ".idDepartment = '" + idDepartment + "'";
                            }
                        }
                    }
                }

                // With no departments the group opens as 1 = 0, which no row passes, so only the
                // employee tests below can let rows through; the final parenthesis then still
                // closes the group.
                if (empty)
                {
                    query = query + (hasWhere ? " (1 = 0" : " AND (1 = 0");
                }

                // ORs in the user's own employee and every employee whose live EmployeeSuperior
                // row names him as superior, inside the same group, so they pass even outside the
                // listed departments.
                if (hasEmployees)
                {
                    string safeIdEmployees = EscapeSqlValue(idEmployees);
                    if (asTable == string.Empty)
                    {
                        query = query + " OR idEmployees = '" + safeIdEmployees + "' OR idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + safeIdEmployees + "')";
                    }
                    else
                    {
                        query = query + " OR " + asTable + ".idEmployees = '" + safeIdEmployees + "' OR " + asTable + ".idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + safeIdEmployees + "')";
                    }
                }

                // aditionalFilter is placed inside the group just before it closes, so it must
                // start with its own OR or AND; the empty default adds nothing.
                query = query + aditionalFilter + ")";
                return query;
            }
            catch (Exception error)
            {
                // Any exception is logged and the text is returned as far as it was built; nothing
                // is rethrown to the caller.
                time.track.utils.Shared.Log.Error("Error adding users permissions!", error);
                return query;
            }
        }

        /// <summary>
        /// Without the flag, the user's own employee and the employees under him stay visible, as
        /// in the callers' branch for a user with no departments.
        /// </summary>
        public static string AddUserDepartmentsPermissions(string query, DataTable idDepartments, string asTable, string idEmployees)
        {
            return AddUserDepartmentsPermissions(query, idDepartments, asTable, idEmployees, true);
        }

        /// <summary>
        /// Same steps as the department builder over the idCostCenter column, without employee
        /// tests or an extra filter: an empty table gives "WHERE (1 = 0)" or "AND (1 = 0)", so no
        /// row passes.
        /// </summary>
        public static string AddUserCostCenterPermissions(string query, DataTable dtCostCenter, string asTable)
        {
            bool hasWhere = false;
            bool empty = true;
            if (!query.Contains("WHERE"))
            {
                query += " WHERE";
                hasWhere = true;
            }

            try
            {
                for (int i = 0; i < dtCostCenter.Rows.Count; i++)
                {
                    string idCostCenter = EscapeSqlValue(dtCostCenter.Rows[i]["idCostCenter"].ToString());

                    if (hasWhere)
                    {
                        if (asTable == string.Empty)
                        {
                            query = query + " (idCostCenter = '" + idCostCenter + "'";
                        }
                        else
                        {
                            query = query + " (" + asTable + ".idCostCenter = '" + idCostCenter + "'";
                        }

                        hasWhere = false;
                        empty = false;
                    }
                    else
                    {
                        if (empty)
                        {
                            if (asTable == string.Empty)
                            {
                                query = query + " AND (idCostCenter = '" + idCostCenter + "'";
                                empty = false;
                            }
                            else
                            {
                                query = query + " AND (" + asTable + ".idCostCenter = '" + idCostCenter + "'";
                                empty = false;
                            }
                        }
                        else
                        {
                            if (asTable == string.Empty)
                            {
                                query = query + " OR idCostCenter = '" + idCostCenter + "'";
                            }
                            else
                            {
                                query = query + " OR " + asTable + ".idCostCenter = '" + idCostCenter + "'";
                            }
                        }
                    }
                }

                if (empty)
                {
                    query = query + (hasWhere ? " (1 = 0" : " AND (1 = 0");
                }

                query = query + ")";
                return query;
            }
            catch (Exception error)
            {
                time.track.utils.Shared.Log.Error("Error adding users permissions!", error);
                return query;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its literal, e.g. ab'c becomes
        /// ab''c; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
