using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace time.track
{
    /// <summary>
    /// The rows of the report of building sites per cost centre.
    /// </summary>
    public class ReportConstructionsPerCostCenterModel
    {
        /// <summary>
        /// One row per site not deleted, with its cost centre, ordered by cost centre and site.
        /// Empty lists of cost centres or sites take them all; otherwise only the ids listed.
        /// </summary>
        public DataTable getAllCostCenterConstruction(ArrayList costCenters, ArrayList constructions)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            string query = "SELECT cc.code AS costCenterCode, cc.name AS costCenter, c.number, c.name, c.place, c.beginDate, c.endDate " +
                "FROM Constructions AS c LEFT JOIN CostCenter AS cc ON cc.idCostCenter = c.idCostCenter " +
                "WHERE c.deletedAt IS NULL" +
                ReportEmployeesPerConstructionModel.InList("c.idCostCenter", "@costCenter", costCenters, parameters) +
                ReportEmployeesPerConstructionModel.InList("c.idConstructions", "@construction", constructions, parameters) +
                " ORDER BY cc.name, c.number, c.name";

            return FormMain.LongQuery(query, "ConstructionsPerCostCenter", -1, parameters, false);
        }
    }
}
