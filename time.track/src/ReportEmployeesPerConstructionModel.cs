using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace time.track
{
    /// <summary>
    /// The rows of the report of employees per building site: the employees assigned to the
    /// sites that run in a month, with the site's cost centre.
    /// </summary>
    public class ReportEmployeesPerConstructionModel
    {
        /// <summary>
        /// One row per employee and site running in the month (begun by its end, not ended
        /// before its start), ordered by site and employee name. Empty lists of sites and cost
        /// centres take them all; otherwise the sites listed and those of the cost centres listed
        /// (Generate with nothing ticked ticks every site and cost centre).
        /// </summary>
        public DataTable getReportEmployeesPerConstruction(ArrayList constructions, int month, int year, ArrayList costCenters)
        {
            DateTime start = new DateTime(year, month, 1);
            List<SqlParameter> parameters = new List<SqlParameter>
            {
                new SqlParameter("@start", start),
                new SqlParameter("@end", start.AddMonths(1))
            };
            string sites = InList("c.idConstructions", "@construction", constructions, parameters);
            string centres = InList("c.idCostCenter", "@costCenter", costCenters, parameters);

            string query = "SELECT c.number AS constructionNumber, c.name AS constructionName, c.place, cc.name AS costCenter, " +
                "e.number, e.name, c.beginDate, c.endDate " +
                "FROM ConstructionEmployees AS ce " +
                "INNER JOIN Constructions AS c ON c.idConstructions = ce.idConstructions " +
                "INNER JOIN Employees AS e ON e.idEmployees = ce.idEmployees " +
                "LEFT JOIN CostCenter AS cc ON cc.idCostCenter = c.idCostCenter " +
                "WHERE ce.deletedAt IS NULL AND c.deletedAt IS NULL AND e.deletedAt IS NULL " +
                "AND (c.beginDate IS NULL OR c.beginDate < @end) AND (c.endDate IS NULL OR c.endDate >= @start)" +
                (sites.Length > 0 && centres.Length > 0 ? " AND (" + sites.Substring(5) + " OR " + centres.Substring(5) + ")" : sites + centres) +
                " ORDER BY c.number, c.name, e.name";

            return FormMain.LongQuery(query, "EmployeesPerConstruction", -1, parameters, false);
        }

        internal static string InList(string column, string name, ArrayList ids, List<SqlParameter> parameters)
        {
            if (ids == null || ids.Count == 0) return "";
            List<string> names = new List<string>();
            for (int i = 0; i < ids.Count; i++)
            {
                names.Add(name + i);
                parameters.Add(new SqlParameter(name + i, ids[i].ToString()));
            }
            return " AND " + column + " IN (" + string.Join(", ", names) + ")";
        }
    }
}
