using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace time.track
{
    /// <summary>
    /// The task exceptions screen's (EditExceptionTaskManagement) access to the employees' task
    /// movements (movements with the code of a task): the employees by their number, the
    /// movements (ID_TIMETRACK) and justifications (ID_JUSTIFICATION) numbered from 1 with the
    /// database's key beside.
    /// </summary>
    public partial class TrackingDataAccess
    {
        private readonly List<string> movimentKeys = new List<string>();
        private readonly Dictionary<string, string> movimentTypes = new Dictionary<string, string>();
        private readonly List<string> justifications = new List<string>();
        private readonly List<KeyValuePair<int, DateTime>> toBeRecalculated = new List<KeyValuePair<int, DateTime>>();

        private string employeeKey(int number)
        {
            DataRow[] employee = logic.DbMethods.getAllEmployeesDetails("").Select("number = " + number);
            return employee.Length > 0 ? employee[0]["idEmployees"].ToString() : "";
        }

        private int number(List<string> keys, string key)
        {
            if (string.IsNullOrEmpty(key)) return 0;
            int index = keys.IndexOf(key);
            if (index < 0)
            {
                keys.Add(key);
                index = keys.Count - 1;
            }
            return index + 1;
        }

        /// <summary>
        /// The task movements of the employees (their numbers) from the first day to the end of
        /// the last, under the names of the screen's grid: each employee's movements of a day are
        /// entries (TYPE "1") and exits ("0") in turn.
        /// </summary>
        public DataTable getEmployeesTaskMoviments(IEnumerable employees, DateTime start, DateTime end)
        {
            DataTable moviments = new DataTable("Moviments");
            moviments.Columns.Add("ID_EMPLOYEES", typeof(string));
            moviments.Columns.Add("Number", typeof(string));
            moviments.Columns.Add("EmployeeName", typeof(string));
            moviments.Columns.Add("DATE", typeof(DateTime));
            moviments.Columns.Add("TIME", typeof(string));
            moviments.Columns.Add("TYPE", typeof(string));
            moviments.Columns.Add("DEVICE", typeof(string));
            moviments.Columns.Add("WorkCode", typeof(string));
            moviments.Columns.Add("TaskName", typeof(string));
            moviments.Columns.Add("JUSTIFICATION", typeof(string));
            moviments.Columns.Add("ID_TIMETRACK", typeof(int)).DefaultValue = 0;
            moviments.Columns.Add("ID_TIME_COUNTER", typeof(string));
            moviments.Columns.Add("ID_TASK_MANAGEMENT_UNITS", typeof(string));
            moviments.Columns.Add("ID_JUSTIFICATION", typeof(int)).DefaultValue = 0;
            moviments.Columns.Add("OBSERVATIONS", typeof(string));

            List<string> keys = new List<string>();
            foreach (object employee in employees)
            {
                string key = employeeKey(Convert.ToInt32(employee));
                if (key != "") keys.Add("'" + key.Replace("'", "''") + "'");
            }
            if (keys.Count == 0) return moviments;
            string list = string.Join(", ", keys);
            DateTime last = end.Date.AddDays(1).AddSeconds(-1);
            DataTable tasks = logic.DbMethods.GetTaskManagementMovements(list, start.Date, last);
            DataTable stored = logic.DbMethods.GetEmployeesMovimentsFromInterval(list, start.Date, last);
            if (tasks == null) return moviments;
            string previous = "";
            bool input = true;
            foreach (DataRow task in tasks.Rows)
            {
                DateTime date = Convert.ToDateTime(task["date"]);
                string day = task["idEmployees"] + " " + date.Date.ToShortDateString();
                input = day != previous || !input;
                previous = day;
                string idMoviment = task["idMoviments"].ToString();
                string justification = "";
                DataRow[] moviment = stored == null ? new DataRow[0] : stored.Select("idMoviments = '" + idMoviment + "'");
                if (moviment.Length > 0)
                {
                    movimentTypes[idMoviment] = moviment[0]["movimentType"].ToString();
                    justification = moviment[0]["justification"].ToString();
                }
                moviments.Rows.Add(task["number"].ToString(), task["number"].ToString(), task["name"].ToString(), date.Date, date.ToString("HH:mm:ss"),
                    input ? "1" : "0", task["device"].ToString(), task["workCode"].ToString(), task["task"].ToString(), justification,
                    number(movimentKeys, idMoviment), "", "", number(justifications, justification), "");
            }
            moviments.AcceptChanges();
            return moviments;
        }

        /// <summary>
        /// The task movements of one employee (his number) on a day.
        /// </summary>
        public DataTable getEmployeeMovimentByDate(int employee, DateTime date, bool showDevices)
        {
            return getEmployeesTaskMoviments(new[] { employee }, date, date);
        }

        public string getEmployeeJustificationDescriptionById(int idJustification)
        {
            return idJustification > 0 && idJustification <= justifications.Count ? justifications[idJustification - 1] : "";
        }

        public int runSQL(string sql)
        {
            return logic.DbMethods.ExecuteQueries(sql);
        }

        private string userId
        {
            get { return logic.Parameters.UserAutentication != null ? logic.Parameters.UserAutentication.IdUser : ""; }
        }

        /// <summary>
        /// A movement of the employee written on the day at the time (a manual movement).
        /// </summary>
        public string insertEmployeeTimeTrack(int employee, DateTime date, TimeSpan time, int io, int idTimeCounter, int type, int idJustification, string observations, int idTaskManagementUnits)
        {
            return logic.DbMethods.addMoviment(date.Date.Add(time), employeeKey(employee), "", "", "", userId, getEmployeeJustificationDescriptionById(idJustification),
                "0", "", "", true, true, false, true, 0, false, "");
        }

        /// <summary>
        /// The movement numbered moved to the day and time; a row without a movement (0) is
        /// written as a new one.
        /// </summary>
        public void updateEmployeeTimeTrack(int employee, int type, DateTime date, TimeSpan time, int io, int idTimeTrack, int idTimeCounter, int idJustification, string observations)
        {
            if (idTimeTrack <= 0 || idTimeTrack > movimentKeys.Count)
            {
                insertEmployeeTimeTrack(employee, date, time, io, idTimeCounter, type, idJustification, observations, 0);
                return;
            }
            string key = movimentKeys[idTimeTrack - 1];
            string movimentType;
            movimentTypes.TryGetValue(key, out movimentType);
            logic.DbMethods.updateMovimentTypeAndDate(key, movimentType ?? "", date.Date.Add(time));
        }

        /// <summary>
        /// A movement removed is ignored (as the exceptions panel removes them).
        /// </summary>
        public int deleteEmployeeMovimentTimetracking(int idTimeTrack)
        {
            if (idTimeTrack <= 0 || idTimeTrack > movimentKeys.Count) return 0;
            return logic.DbMethods.setMovimentIgnored(movimentKeys[idTimeTrack - 1], true);
        }

        /// <summary>
        /// The employee's day is to be recalculated (its movements classified again).
        /// </summary>
        public void updateEmployeesUndefinedMovimentsByDate(int employee, DateTime date)
        {
            KeyValuePair<int, DateTime> day = new KeyValuePair<int, DateTime>(employee, date.Date);
            if (!toBeRecalculated.Contains(day)) toBeRecalculated.Add(day);
        }

        /// <summary>
        /// Recalculates the employees' days to be recalculated and empties the list.
        /// </summary>
        public void resetEmployeesToBeRecalculatedByArraysDates()
        {
            foreach (KeyValuePair<int, DateTime> day in toBeRecalculated)
            {
                string key = employeeKey(day.Key);
                if (key != "") logic.Core.RecalcData(null, key, day.Value, day.Value.AddDays(1), false, true, null);
            }
            toBeRecalculated.Clear();
        }
    }
}
