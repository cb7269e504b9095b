/*
 * Prepares time worked on tasks and sends it to a remote work-order API. GetTasksToExport pairs
 * each task exit movement with the employee's preceding task start for the same code, and fills a
 * table with one row per positive interval, its duration in hours. ExportTasks posts those rows as
 * a JSON array through a static HttpClient built in the constructor. It then matches each returned
 * item back to a row and, by result code, marks the movements as sent or the task as closed.
 * SgmTask and SgmTaskResponse are the shapes of the returned JSON items.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Collections;
using Newtonsoft.Json;
using time.track.utils.Shared;
using System.Threading.Tasks;

namespace time.track.logic
{
    /// <summary>
    /// One item of the response array; its property names match the JSON keys the API returns.
    /// </summary>
    public class SgmTask
    {
        public string workOrderId { get; set; }
        public string date { get; set; }
        public string duration { get; set; }
        public string employeeCode { get; set; }
        public SgmTaskResponse responseData { get; set; }
    }

    /// <summary>
    /// Per-item outcome: ExportTasks acts on result "0" and on "5", and echoes message into its
    /// summary text.
    /// </summary>
    public class SgmTaskResponse
    {
        public string result { get; set; }
        public string message { get; set; }
    }

    public class SgmApi
    {
        private readonly Logic _logic;
        private readonly HttpMessageHandler handler = new HttpClientHandler();
        private readonly string _url;
        /// <summary>
        /// Static, so every SgmApi instance shares one client, and so one base address, at a time.
        /// </summary>
        private static HttpClient client;

        public SgmApi(Logic logic, string url)
        {
            _logic = logic;
            _url = url;

            // Without the trailing slash, the last segment of the base address would be replaced
            // when the relative path "api/WorkOrderEmployeeTimes/Multiple" is resolved against it,
            // instead of the path being appended.
            if (!_url.EndsWith("/")) {
                _url = _url + "/";
            }

            // The static client is kept while the address is the same: ExportTasks is not
            // awaited by its callers, so an earlier export may still be using it.
            if (client != null && client.BaseAddress == new Uri(_url))
            {
                return;
            }

            if (client != null)
            {
                client.Dispose();
            }

            // Requests that get no reply within one minute fail with an exception, which
            // ExportTasks catches.
            client = new HttpClient(handler) { BaseAddress = new Uri(_url), Timeout = new TimeSpan(0, 1, 0) };
            client.DefaultRequestHeaders.Add("ContentType", "application/json");
        }

        private static string EscapeFilter(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted DataTable.Select literal,
            // e.g. ab'c becomes ab''c; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        public DataTable GetTasksToExport(ArrayList selectedIdTaskManagement, DateTime startdate, DateTime endDate, bool byCreated = false, bool onlyNotSent = false)
        {
            // Result columns: duration is a decimal number of hours, date is the exit day as a
            // yyyy-MM-dd string, and id is a fresh GUID for each row.
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(string));
            dt.Columns.Add("idMovimentsEntry", typeof(string));
            dt.Columns.Add("idMovimentsExit", typeof(string));
            dt.Columns.Add("idTaskManagement", typeof(string));
            dt.Columns.Add("taskCode", typeof(string));
            dt.Columns.Add("taskName", typeof(string));
            dt.Columns.Add("date", typeof(string));
            dt.Columns.Add("duration", typeof(decimal));
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("name", typeof(string));

            // get cod sgm tasks
            DataTable dtTasks = _logic.DbMethods.getAllTaskManagement("", false, Oids.oidUsers, true,true,true);

            // With no selection, all task codes go into a single query; with a selection, each
            // selected task is queried on its own.
            if (selectedIdTaskManagement == null)
            {

                string listSgmTasks = "";
                foreach(DataRow dr in dtTasks.Rows)
                {
                    // Builds a quoted, comma-separated code list, e.g. codes A1 and B2 give "'A1',
                    // 'B2'".
                    listSgmTasks += string.IsNullOrEmpty(listSgmTasks) ? string.Format("'{0}'", EscapeFilter(dr["code"].ToString())) : string.Format(", '{0}'", EscapeFilter(dr["code"].ToString()));
                }

                if (!string.IsNullOrEmpty(listSgmTasks))
                {
                    DataTable dtTaskMovs = _logic.DbMethods.GetEmployeesWithNewExitTaskMovsOnPeriod("", startdate, endDate, byCreated, onlyNotSent, listSgmTasks);

                    if (dtTaskMovs != null && dtTaskMovs.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtTaskMovs.Rows.Count; i++)
                        {
                            string taskCode = dtTaskMovs.Rows[i]["workcode"].ToString();

                            // The exit rows carry only the work code, so the task id and name come
                            // from the first task with that code; movements whose code matches no
                            // task are skipped.
                            DataRow[] drsTask = dtTasks.Select("code = '" + EscapeFilter(taskCode) + "'");
                            if (drsTask != null && drsTask.Length > 0)
                            {
                                string taskId = drsTask[0]["idTaskManagement"].ToString();
                                string taskName = drsTask[0]["name"].ToString();

                                TimeSpan diff = new TimeSpan(0, 0, 0);
                                DateTime date = Convert.ToDateTime(dtTaskMovs.Rows[i]["date"]);
                                string idemployee = dtTaskMovs.Rows[i]["idEmployee"].ToString();
                                string idmovtask = dtTaskMovs.Rows[i]["idMoviments"].ToString();

                                // The window passed runs from one day before the exit to one
                                // second before it, so the exit itself falls outside it.
                                DataTable dtMovRef = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalWithWorkCode(idemployee,
                                        date.AddDays(-1),
                                        date.AddSeconds(-1),
                                        taskCode);

                                // Only the last returned row counts, and it must be a task start
                                // with the same work code; if that row is another exit or another
                                // code, the exit gets no row.
                                if (dtMovRef != null && dtMovRef.Rows.Count > 0
                                    && dtMovRef.Rows[dtMovRef.Rows.Count - 1]["workCode"].ToString() == dtTaskMovs.Rows[i]["workCode"].ToString()
                                    && dtMovRef.Rows[dtMovRef.Rows.Count - 1]["movimentType"].ToString() == Oids.oidMovimentsTypeTaskStart)
                                {
                                    DateTime dateRef = Convert.ToDateTime(dtMovRef.Rows[dtMovRef.Rows.Count - 1]["date"]);
                                    string idmovref = dtMovRef.Rows[dtMovRef.Rows.Count - 1]["idMoviments"].ToString();
                                    // Example: a start at 08:15 and an exit at 10:00 give 1:45,
                                    // stored as 1.75 hours; an interval of 1:20 gives 1.333…,
                                    // rounded to 1.33.
                                    diff = diff.Add(date - dateRef);

                                    // Zero or negative intervals, such as equal timestamps, add no
                                    // row.
                                    if (diff.TotalMinutes > 0)
                                    {
                                        dt.Rows.Add(new object[] { Guid.NewGuid().ToString(), idmovref, idmovtask, taskId, taskCode, taskName, date.ToString("yyyy-MM-dd"), Decimal.Round(Convert.ToDecimal(diff.TotalHours), 2), dtMovRef.Rows[dtMovRef.Rows.Count - 1]["number"].ToString(), dtMovRef.Rows[dtMovRef.Rows.Count - 1]["name"].ToString() });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow dr in dtTasks.Rows)
                {
                    // Contains compares elements with the id as a string, so the selection must
                    // hold string ids; an int element never matches.
                    if (selectedIdTaskManagement == null || selectedIdTaskManagement.Contains(dr["idTaskManagement"].ToString()))
                    {
                        string taskId = dr["idTaskManagement"].ToString();
                        string taskCode = dr["code"].ToString();
                        string taskName = dr["name"].ToString();
                        // Here the task code is passed as the first argument and the code list is
                        // empty, the reverse of the branch above.
                        DataTable dtTaskMovs = _logic.DbMethods.GetEmployeesWithNewExitTaskMovsOnPeriod(taskCode, startdate, endDate, byCreated, onlyNotSent, "");

                        if (dtTaskMovs != null && dtTaskMovs.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtTaskMovs.Rows.Count; i++)
                            {
                                TimeSpan diff = new TimeSpan(0, 0, 0);
                                DateTime date = Convert.ToDateTime(dtTaskMovs.Rows[i]["date"]);
                                string idemployee = dtTaskMovs.Rows[i]["idEmployee"].ToString();
                                string idmovtask = dtTaskMovs.Rows[i]["idMoviments"].ToString();

                                DataTable dtMovRef = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalWithWorkCode(idemployee,
                                        date.AddDays(-1),
                                        date.AddSeconds(-1),
                                        taskCode);

                                if (dtMovRef != null && dtMovRef.Rows.Count > 0
                                    && dtMovRef.Rows[dtMovRef.Rows.Count - 1]["workCode"].ToString() == dtTaskMovs.Rows[i]["workCode"].ToString()
                                    && dtMovRef.Rows[dtMovRef.Rows.Count - 1]["movimentType"].ToString() == Oids.oidMovimentsTypeTaskStart)
                                {
                                    DateTime dateRef = Convert.ToDateTime(dtMovRef.Rows[dtMovRef.Rows.Count - 1]["date"]);
                                    string idmovref = dtMovRef.Rows[dtMovRef.Rows.Count - 1]["idMoviments"].ToString();
                                    diff = diff.Add(date - dateRef);

                                    if (diff.TotalMinutes > 0)
                                    {
                                        dt.Rows.Add(new object[] { Guid.NewGuid().ToString(), idmovref, idmovtask, taskId, taskCode, taskName, date.ToString("yyyy-MM-dd"), Decimal.Round(Convert.ToDecimal(diff.TotalHours), 2), dtMovRef.Rows[dtMovRef.Rows.Count - 1]["number"].ToString(), dtMovRef.Rows[dtMovRef.Rows.Count - 1]["name"].ToString() });
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return dt;
        }

        public Task<bool> TestConnectionAsync()
        {
            // Completes at once with true; no request is made.
            return Task.FromResult(true);
        }

        public async Task<string> ExportTasks(DataTable dt)
        {
            string message = "";
            try
            {
                Log.Debug(string.Format("number tasks to export SGM: {0}", dt.Rows.Count));
                string json = "[";

                foreach (DataRow dr in dt.Rows)
                {
                    if (json.Length > 1)
                    {
                        json += ",";
                    }
                    // Each row becomes one object. Date, duration and employee number are quoted,
                    // and workOrderId is inserted as written in taskCode, without quotes. An empty
                    // table posts "[]".
                    json += string.Format("{{ \"workOrderId\": {0},\"date\": \"{1}\",\"duration\": \"{2}\",\"employeeCode\": \"{3}\"}}", dr["taskCode"], dr["date"], dr["duration"], dr["number"]);
                }
                json += "]";

                Log.Debug("json: " + json);

                var data = new StringContent(json, Encoding.UTF8, "application/json");
                // ConfigureAwait(false) lets the continuations run without returning to the
                // caller's synchronization context.
                var res = client.PostAsync("api/WorkOrderEmployeeTimes/Multiple", data).ConfigureAwait(false);

                var response = (await res).Content.ReadAsStringAsync().ConfigureAwait(false);

                // The body must be a JSON array of items; anything else, or a null list, throws
                // into the catch below.
                var list = JsonConvert.DeserializeObject<List<SgmTask>>(await response);

                foreach (SgmTask st in list)
                {
                    // An item is matched back on task code, the date part before any 'T', employee
                    // number and duration; only the first matching row is used for the updates.
                    DataRow[] drs = dt.Select("taskCode = '" + EscapeFilter(st.workOrderId) + "' AND date = '" + EscapeFilter(st.date.Split('T')[0]) + "' AND number = '" + EscapeFilter(st.employeeCode) + "' AND duration = '" + EscapeFilter(st.duration) + "'");

                    if (drs.Length > 0)
                    {
                        message += ("Resultado da tarefa " + st.workOrderId + ", funcionário " + st.employeeCode + ", na data " + st.date.Split('T')[0] + ": " + st.responseData.message + "\n").ToString();

                        Log.Debug("taskCode '" + st.workOrderId +  "', date '" + st.date + "', number '" + st.employeeCode + "', result: " + st.responseData.result + ", message: " + st.responseData.message);

                        // Result "0" marks both the start and exit movements as sent. Result "5"
                        // with a message containing "fechada" flags the task as closed on the
                        // remote side. Any other result only adds a line to the message.
                        if (st.responseData.result == "0")
                        {
                            _logic.DbMethods.UpdateMovimentsSentToEticadata(string.Format("'{0}', '{1}'", drs[0]["idMovimentsEntry"], drs[0]["idMovimentsExit"]));
                        }
                        else if (st.responseData.result == "5" && st.responseData.message.ToLower().Contains("fechada"))
                        {
                            _logic.DbMethods.UpdateTaskManagementClosedOnSgm(drs[0]["idTaskManagement"].ToString(), true);
                        }
                    }
                    else
                    {
                        Log.Debug("taskCode '" + st.workOrderId + "' not found");
                    }
                }
            }
            catch (Exception ex)
            {
                // Network failures, the one-minute timeout and unreadable responses end up here;
                // lines collected before the failure stay in the returned message.
                Log.Error("Error export task: " + ex.Message, ex);
                message += "Erro ao enviar tarefa para a API!";
            }

            return message;
        }
    }
}
