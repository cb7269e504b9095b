/*
 * Reads task production over a span of days through the data layer and reshapes each record into
 * fixed report columns. It adds the employee number and the unit name, looked up from their own
 * tables, and recalculates and stores the index and package hours when asked to or when they are
 * still -1. The grid configuration is built from whatever columns that table carries, so both
 * methods must agree on the column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track
{
    /// <summary>
    /// The main window's access to the tasks' production (table TaskManagementProduction) that
    /// the production report reads, recalculates and deletes, through the program's data layer.
    /// </summary>
    public partial class TrackingDataAccess
    {
        /// <summary>
        /// Read on every access, so each call uses whatever Logic the application parameters hold
        /// at that moment.
        /// </summary>
        private static Logic logic
        {
            get { return Parametro.appLogic.Logic; }
        }

        /// <summary>
        /// The production begun between the two days (whole days) of the tasks listed ("id, id,
        /// "; every task when empty), under the names of the report's columns; with recalc (or
        /// where it was never calculated, -1) the production index and the package hours are
        /// calculated again and saved, as the production per employee report does.
        /// </summary>
        public DataTable getEmployeeTaskManagementProductionFiltered(DateTime start, DateTime stop, string idTaskManagementList, bool recalc)
        {
            DataTable tasks = BLLTaskManagements.Select();
            // With no ids given, every task in the table is listed, comma-joined; when there are
            // no tasks the list stays empty.
            if (string.IsNullOrEmpty(idTaskManagementList))
            {
                List<string> all = new List<string>();
                foreach (DataRow task in tasks.Rows) all.Add(task["idTaskManagement"].ToString());
                idTaskManagementList = string.Join(",", all);
            }
            // The stop day becomes its last second (stop.Date plus one day minus one second), so
            // records begun at any time on that day are included.
            DataTable production = logic.DbMethods.getTaskManagementProductionByDateAndTaskManagementList(start.Date, stop.Date.AddDays(1).AddSeconds(-1), idTaskManagementList);

            // Keys are lower-cased on both sides, so an id matches whatever its case; a duplicate
            // id keeps the last row's value.
            Dictionary<string, string> numbers = new Dictionary<string, string>();
            DataTable employees = logic.DbMethods.getAllEmployeesDetails("", true);
            if (employees != null)
                foreach (DataRow e in employees.Rows) numbers[e["idEmployees"].ToString().ToLowerInvariant()] = e["number"].ToString();
            Dictionary<string, string> units = new Dictionary<string, string>();
            DataTable allUnits = logic.DbMethods.getAllTaskManagementUnits();
            if (allUnits != null)
                foreach (DataRow u in allUnits.Rows) units[u["idTaskManagementUnits"].ToString().ToLowerInvariant()] = u["name"].ToString();

            // Values are added by position at the end, so this column order must stay in step with
            // the Rows.Add call.
            DataTable result = new DataTable("TaskManagementProduction");
            foreach (string column in new[] { "IdTaskManagementProduction", "IdTaskManagement", "IdTaskManagementUnits", "IdEmployees", "Number", "Name", "TaskManagementName", "TaskManagementUnitsName", "Observations" })
                result.Columns.Add(column, typeof(string));
            result.Columns.Add("StartDate", typeof(DateTime));
            result.Columns.Add("EndDate", typeof(DateTime));
            foreach (string column in new[] { "Quantity", "NumberMinutes", "Average", "Index", "Waste", "PackageHours" })
                result.Columns.Add(column, typeof(double));
            // With no production, the empty table still carries its columns, so the grid
            // configuration can still be built from it.
            if (production == null) return result;

            foreach (DataRow p in production.Rows)
            {
                double index = SharedUtils.GetDouble(p["indexProduction"], 0);
                double packageHours = SharedUtils.GetDouble(p["packageHours"], 0);
                // A stored -1 in either value means it was never calculated; once recalculated and
                // saved, the record is not recalculated on the next read unless recalc is set.
                if (recalc || index == -1 || packageHours == -1)
                {
                    DataTable task = logic.DbMethods.getTaskManagementById(p["idTaskManagement"].ToString());
                    // When the task is missing, the stored values, even -1, are shown unchanged.
                    if (task != null && task.Rows.Count > 0)
                    {
                        index = logic.Core.RecalcTaskManagementProduction(p["idEmployees"].ToString(), Convert.ToDateTime(p["startDate"]), p["idTaskManagement"].ToString(),
                            Convert.ToInt32(SharedUtils.GetDouble(task.Rows[0]["taskManagementIndexType"], 0)), SharedUtils.GetDouble(task.Rows[0]["taskManagementIndexValue"], 0));
                        double average = SharedUtils.GetDouble(p["average"], 0);
                        double minutes = SharedUtils.GetDouble(p["numberMinutes"], 0);
                        // Package hours count only when countToPackageHours is a true boolean and
                        // average is above zero, which avoids dividing by zero. For example,
                        // average 10, index 8 and 60 minutes give (600 - 480) / 10 = 12.
                        packageHours = p["countToPackageHours"] is bool && (bool)p["countToPackageHours"] && average > 0 ? Math.Round((average * minutes - index * minutes) / average, 2) : 0;
                        logic.DbMethods.changeTaskManagementProduction(p["idTaskManagementProduction"].ToString(), index, packageHours);
                    }
                }
                string number;
                // An employee or unit without a match leaves number or unit null, so its cell is
                // empty.
                numbers.TryGetValue(p["idEmployees"].ToString().ToLowerInvariant(), out number);
                string unit;
                units.TryGetValue(p["idTaskManagementUnits"].ToString().ToLowerInvariant(), out unit);
                result.Rows.Add(p["idTaskManagementProduction"].ToString(), p["idTaskManagement"].ToString(), p["idTaskManagementUnits"].ToString(), p["idEmployees"].ToString(), number, p["employeeName"].ToString(),
                    p["taskManagementName"].ToString(), unit, p["observations"].ToString(), p["startDate"], p["endDate"],
                    SharedUtils.GetDouble(p["quantity"], 0), SharedUtils.GetDouble(p["numberMinutes"], 0), SharedUtils.GetDouble(p["average"], 0), index, SharedUtils.GetDouble(p["waste"], 0), packageHours);
            }
            return result;
        }

        /// <summary>
        /// How the report's grid shows each column of the production: FieldName, Caption (the
        /// program's text of that name, when there is one) and Visible (the ids are hidden).
        /// </summary>
        public DataTable getEmployeeTaskManagementProductionGridConfig(DataTable production)
        {
            DataTable config = new DataTable("GridConfig");
            config.Columns.Add("FieldName", typeof(string));
            config.Columns.Add("Caption", typeof(string));
            config.Columns.Add("Visible", typeof(bool));
            if (production == null) return config;
            // Captions fall back to the column name when the resources lack one; columns whose
            // names start with "Id" (case-sensitive) are hidden, while "Index" stays visible.
            foreach (DataColumn column in production.Columns)
                config.Rows.Add(column.ColumnName, FormMain.resources.GetString(column.ColumnName) ?? column.ColumnName, !column.ColumnName.StartsWith("Id"));
            return config;
        }

        /// <summary>
        /// Deletes a production record.
        /// </summary>
        public int deleteEmployeeTaskManagementProduction(string idTaskManagementProduction)
        {
            // The data layer's return value is passed back unchanged.
            return logic.DbMethods.deleteTaskManagementProduction(idTaskManagementProduction);
        }
    }
}
