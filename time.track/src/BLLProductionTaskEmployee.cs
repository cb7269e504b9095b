using System;
using System.Data;
using System.Data.SqlClient;

namespace time.track
{
    /// <summary>
    /// The work of the employees and the machines on the tasks (table
    /// TaskManagementEmployeesOrMachinesMovements), as the task reports list it.
    /// </summary>
    public static class BLLProductionTaskEmployee
    {
        /// <summary>
        /// The production control: each task movement begun between the two dates (the whole
        /// days), one row each: IdTaskManagement, Task, Sector, EmployeeNumber, Employee, Machine,
        /// Total (hours), Cost (the hours at the employee's or the machine's price), StartDate,
        /// EndDate, Done.
        /// </summary>
        public static DataTable ReportContole(DateTime start, DateTime stop)
        {
            const string sql = "SET DATEFORMAT ymd " +
                "SELECT CONVERT(nvarchar(36), tmm.idTaskManagement) AS IdTaskManagement, tm.name AS Task, s.name AS Sector, e.number AS EmployeeNumber, e.name AS Employee, m.name AS Machine, " +
                "CAST(CAST(ISNULL(DATEDIFF(minute, tmm.startDate, tmm.endDate), 0) AS decimal) / 60 AS decimal(10,2)) AS Total, " +
                "CAST(CAST(ISNULL(DATEDIFF(minute, tmm.startDate, tmm.endDate), 0) AS decimal) / 60 * ISNULL(CAST(m.price AS float), CAST(REPLACE(e.price, ',', '.') AS float)) AS decimal(10,2)) AS Cost, " +
                "tmm.startDate AS StartDate, tmm.endDate AS EndDate, CAST(CASE WHEN tmm.Done = 1 THEN 1 ELSE 0 END AS bit) AS Done " +
                "FROM TaskManagementEmployeesOrMachinesMovements tmm INNER JOIN TaskManagement tm ON tm.idTaskManagement = tmm.idTaskManagement " +
                "LEFT JOIN Sectors s ON s.idSectors = tmm.idSectors LEFT JOIN Employees e ON e.idEmployees = tmm.idEmployees LEFT JOIN Machines m ON m.idMachines = tmm.idMachines " +
                "WHERE tmm.deletedAt IS NULL AND tm.deletedAt IS NULL AND tmm.startDate >= @start AND tmm.startDate < @stop " +
                "ORDER BY tm.code, s.number, tmm.startDate";
            return FormMain.LongQuery(sql, "ProductionTaskEmployee", 0,
                new[] { new SqlParameter("@start", start.Date), new SqlParameter("@stop", stop.Date.AddDays(1)) }, false);
        }
    }
}
