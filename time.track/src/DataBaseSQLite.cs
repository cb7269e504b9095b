using System.Data;
using System.Data.SqlClient;
using time.track;

namespace DataLayer
{
    /// <summary>
    /// The back office's own tables (ReportType: a report's description and layout file), kept in
    /// the program's database.
    /// </summary>
    public static class DataBaseSQLite
    {
        /// <summary>
        /// The first row the query returns; null when none.
        /// </summary>
        public static DataRow getDataRow(string sql)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, Parametro.appLogic.Logic.DbMethods.ConnectionString))
            {
                adapter.Fill(table);
            }
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }
    }
}
