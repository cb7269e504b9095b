/*
 * Checks each employee's lateness, unjustified absences and overtime against fixed thresholds and
 * emails the employee's superiors for each threshold crossed. ProcessAlertsSAP measures every
 * window from yesterday, runs six independent checks per employee and passes a type key to
 * ProcessEmail. ProcessEmail resolves the superiors' addresses, picks the Portuguese subject and
 * body for that key and sends one message. LoadAlertsVariables separately sets up the column
 * layouts of three shared DataTable fields.
 */
using System;
using System.Data;
using System.ServiceProcess;
using time.track.logic;
using time.track.framework;
using System.Web;
using time.track.utils;
using log4net.Config;
using System.Net.Mail;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Runs six checks per employee: consecutive lates, monthly and yearly faults, and daily,
        /// monthly and yearly overtime. A single employee can trigger several alerts, and so
        /// several emails, in one run.
        /// </summary>
        private void ProcessAlertsSAP()
        {
            try
            {
                // The client id prefix appears only when UseCloud is set, so log lines from
                // different clients can be told apart; otherwise the prefix is an empty string.
                Shared.Log.Debug(((UseCloud ? ClientId : "") + " Start Process alerts SAP ") + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // Every window ends on yesterday, so a run on 1 April evaluates March as the
                // "current" month and ends each window on 31 March.
                DateTime nowDate = DateTime.Now.AddDays(-1);

                DataTable dtEmployees = Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {
                    string idEmployee = dtEmployees.Rows[i]["idEmployees"].ToString();

                    //Consecutive delays
                    DateTime startDate = nowDate.AddDays(-30);
                    // The start is truncated to midnight, giving a window from 30 days before
                    // yesterday to the end of yesterday. For example, if yesterday is 31 March,
                    // the window is 1 March 00:00 to the end of 31 March.
                    startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                    DateTime endDate = SharedUtils.GetEndDay(nowDate);
                    DataTable dtWorkResume = Logic.DbMethods.GetWorkResume(startDate, endDate, idEmployee, "", false, false, false, false, false, false);
                    int numConsecutiveLates = 0;
                    // Walks the rows from last to first and stops at the first row that is not
                    // late, so the count is the run of late rows at the end of the table. For
                    // example, flags [true, false, true, true] give 2.
                    for (int j = dtWorkResume.Rows.Count - 1; j >= 0; j--)
                    {
                        bool late = Convert.ToBoolean(dtWorkResume.Rows[j]["late"]);
                        if (late)
                            numConsecutiveLates++;
                        else
                            break;
                    }
                    // Five or more late rows at the end trigger the alert; four do not.
                    if (numConsecutiveLates >= 5)
                        ProcessEmail(idEmployee, "ConsecutiveLates");

                    //Monthly faults
                    startDate = new DateTime(nowDate.Year, nowDate.Month, 1, 0, 0, 0);
                    endDate = SharedUtils.GetEndDay(nowDate);
                    // The month window runs from the first day of yesterday's month to the end of
                    // yesterday, and only absences with the fault justification type are counted.
                    DataTable dtMonthAbsences = Logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, startDate, endDate, SharedUtils.IdJustificationTypeFault);
                    // Fires at four or more rows. A null table skips the check instead of
                    // throwing.
                    if (dtMonthAbsences != null && dtMonthAbsences.Rows.Count > 3)
                        ProcessEmail(idEmployee, "MonthFaults");

                    //Annual faults
                    startDate = new DateTime(nowDate.Year, 1, 1, 0, 0, 0);
                    endDate = SharedUtils.GetEndDay(nowDate);
                    DataTable dtYearAbsences = Logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, startDate, endDate, SharedUtils.IdJustificationTypeFault);
                    // Same pattern for the calendar year: it fires at thirteen or more fault rows
                    // from 1 January to the end of yesterday.
                    if (dtYearAbsences != null && dtYearAbsences.Rows.Count > 12)
                        ProcessEmail(idEmployee, "YearFaults");

                    //Extra day hours
                    startDate = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day, 0, 0, 0);
                    endDate = SharedUtils.GetEndDay(nowDate);
                    // The day window covers only yesterday. hoursLimit is reused and reassigned
                    // before each of the three overtime checks.
                    int hoursLimit = 2;
                    // The quantity column of every returned row is summed, and an empty or null
                    // table skips the check.
                    DataTable dtExtraHours = sap.getExtraHours(idEmployee, startDate, endDate);
                    if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                    {
                        double totalHours = 0;
                        for (int j = 0; j < dtExtraHours.Rows.Count; j++)
                        {
                            totalHours += Convert.ToDouble(dtExtraHours.Rows[j]["quantity"]);
                        }
                        // The comparison is strict. For example, quantities 1.5 and 0.5 sum to
                        // 2.0, which sends nothing, while 1.5 and 0.75 sum to 2.25, which sends
                        // ExtraHoursDay.
                        if (totalHours > hoursLimit)
                            ProcessEmail(idEmployee, "ExtraHoursDay");
                    }


                    //Extra month hours
                    startDate = new DateTime(nowDate.Year, nowDate.Month, 1, 0, 0, 0);
                    endDate = SharedUtils.GetEndDay(nowDate);
                    // Uses the same month window as the monthly faults check, with a limit of 40.
                    hoursLimit = 40;
                    dtExtraHours = sap.getExtraHours(idEmployee, startDate, endDate);
                    if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                    {
                        double totalHours = 0;
                        for (int j = 0; j < dtExtraHours.Rows.Count; j++)
                        {
                            totalHours += Convert.ToDouble(dtExtraHours.Rows[j]["quantity"]);
                        }
                        if (totalHours > hoursLimit)
                            ProcessEmail(idEmployee, "ExtraHoursMonth");
                    }

                    //Extra year hours
                    startDate = new DateTime(nowDate.Year, 1, 1, 0, 0, 0);
                    endDate = SharedUtils.GetEndDay(nowDate);
                    // Uses the same year window as the yearly faults check, with a limit of 200.
                    hoursLimit = 200;
                    dtExtraHours = sap.getExtraHours(idEmployee, startDate, endDate);
                    if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                    {
                        double totalHours = 0;
                        for (int j = 0; j < dtExtraHours.Rows.Count; j++)
                        {
                            totalHours += Convert.ToDouble(dtExtraHours.Rows[j]["quantity"]);
                        }
                        if (totalHours > hoursLimit)
                            ProcessEmail(idEmployee, "ExtraHoursYear");
                    }
                }
            }
            catch (Exception ex) 
            {
                // The catch sits outside the employee loop, so an exception for one employee ends
                // processing of all remaining employees. The finally block still logs the finish
                // time.
                Shared.Log.Error(((UseCloud ? ClientId : "") + " Error processing alerts: "), ex);
            }
            finally
            {
                Shared.Log.Debug(((UseCloud ? ClientId : "") + " Finish Process alerts SAP ") + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            } 
        }

        /// <summary>
        /// Sends one email for one alert type to all resolvable superiors of the employee. Its own
        /// catch keeps a failure here from stopping ProcessAlertsSAP's loop.
        /// </summary>
        private void ProcessEmail(string idEmployee,string type) 
        {
            try
            {
                Shared.Log.Debug(((UseCloud ? ClientId : "") + " Employee with ID: ") + idEmployee + ", have an alert. Type of alert: " + type + " ");

                DataTable dtEmployee = Logic.DbMethods.getEmployee(idEmployee, true);
                DataTable dt = Logic.DbMethods.GetEmployeeSuperior(idEmployee);
                // Nothing is sent unless both the employee record and at least one superior row
                // exist. In that case only the debug line above is logged.
                if (dt != null && dt.Rows.Count > 0 && dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    string emails = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each superior is looked up individually by idEmployeesSuperior. A
                        // superior with no matching employee row is skipped.
                        DataTable dt2 = Logic.DbMethods.getEmployee(dt.Rows[i]["idEmployeesSuperior"].ToString(), true);
                        if (dt2 != null && dt2.Rows.Count > 0)
                        {
                            string email = dt2.Rows[0]["companyEmail"].ToString();
                            if (email == "" || email.Length < 6)
                                email = dt2.Rows[0]["personalEmail"].ToString();
                            // An address is kept only if it is at least 6 characters long. If no
                            // superior yields one, emails stays empty, and SendEmail is still
                            // called with it.
                            if (email != "" && email.Length >= 6)
                            {
                                emails += email + ";";
                                Shared.Log.Debug(((UseCloud ? ClientId : "") + " Send mail to: ") + email);
                            }
                        }
                    }

                    string employeeName = dtEmployee.Rows[0]["name"].ToString();
                    string employeeNumber = dtEmployee.Rows[0]["rhEmployeeNumber"].ToString();
                    string subject = "";
                    string body = "";
                    // The key must exactly match one of the six literals that ProcessAlertsSAP
                    // passes. Any other value returns without sending.
                    switch (type) 
                    {
                        case "ConsecutiveLates":
                            subject = "Aviso de atrasos";
                            body = "Bom dia, o funcionário " + employeeName + ", com o número " + employeeNumber + " teve atrasos em 5 dias consecutivos!";
                            break;
                        case "MonthFaults":
                            subject = "Aviso de faltas mensais";
                            body = "Bom dia, o funcionário " + employeeName + ", com o número " + employeeNumber + " teve 3 faltas injustificadas este mês!";
                            break;
                        case "YearFaults":
                            subject = "Aviso de faltas anuais";
                            body = "Bom dia, o funcionário " + employeeName + ", com o número " + employeeNumber + " teve 12 faltas injustificadas este ano!";
                            break;
                        case "ExtraHoursDay":
                            subject = "Aviso de horas extra";
                            body = "Bom dia, o funcionário " + employeeName + ", com o número " + employeeNumber + " atingiu o limite de horas extra diárias permitidas por lei!";
                            break;
                        case "ExtraHoursMonth":
                            subject = "Aviso de horas extra";
                            body = "Bom dia, o funcionário " + employeeName + ", com o número " + employeeNumber + " atingiu o limite de horas extra mensais permitidas por lei!";
                            break;
                        case "ExtraHoursYear":
                            subject = "Aviso de horas extra";
                            body = "Bom dia, o funcionário " + employeeName + ", com o número " + employeeNumber + " atingiu o limite de horas extra anuais permitidas por lei!";
                            break;
                        default:
                            return;
                    }

                    // One message goes to the semicolon-joined list of every collected superior
                    // address.
                    Utils.SendEmail(Logic, subject, body, emails, "");
                }
            }
            catch (Exception ex) 
            {
                // Errors are logged with the exception and swallowed, so the caller goes on to its
                // next check.
                Shared.Log.Error(((UseCloud ? ClientId : "") + " Error send email: "), ex);
            }
        }

        /// <summary>
        /// Replaces the three shared tables with fresh, empty instances whose columns are all
        /// strings. Calling it again discards any rows already held.
        /// </summary>
        private void LoadAlertsVariables()
        {
            _dtEmployeesReport = new DataTable();
            _dtEmployeesReport.Columns.Add("idEmployees", typeof(String));
            _dtEmployeesReport.Columns.Add("idSuperior", typeof(String));
            _dtEmployeesReport.Columns.Add("sendToEmployees", typeof(String));
            _dtEmployeesReport.Columns.Add("employeesSubjectTemplate", typeof(String));
            _dtEmployeesReport.Columns.Add("employeesBodyTemplate", typeof(String));
            _dtEmployeesReport.Columns.Add("idEmployeesAlerts", typeof(String));
            _dtEmployeesReport.Columns.Add("sendToSuperior", typeof(String));
            _dtEmployeesReport.Columns.Add("superiorSubjectTemplate", typeof(String));
            _dtEmployeesReport.Columns.Add("superiorBodyTemplate", typeof(String));
            _dtEmployeesReport.Columns.Add("report", typeof(String));
            _dtEmployeesReport.Columns.Add("sendToSpecificEmail", typeof(String));

            // Has the same columns as _dtEmployeesReport except idSuperior.
            _dtAccessReport = new DataTable();
            _dtAccessReport.Columns.Add("idEmployees", typeof(String));
            _dtAccessReport.Columns.Add("sendToEmployees", typeof(String));
            _dtAccessReport.Columns.Add("employeesSubjectTemplate", typeof(String));
            _dtAccessReport.Columns.Add("employeesBodyTemplate", typeof(String));
            _dtAccessReport.Columns.Add("idEmployeesAlerts", typeof(String));
            _dtAccessReport.Columns.Add("sendToSuperior", typeof(String));
            _dtAccessReport.Columns.Add("superiorSubjectTemplate", typeof(String));
            _dtAccessReport.Columns.Add("superiorBodyTemplate", typeof(String));
            _dtAccessReport.Columns.Add("report", typeof(String));
            _dtAccessReport.Columns.Add("sendToSpecificEmail", typeof(String));

            _dtEmployeesMissingSchedule = new DataTable();
            _dtEmployeesMissingSchedule.Columns.Add("idEmployeesAlerts", typeof(String));
            _dtEmployeesMissingSchedule.Columns.Add("subject", typeof(String));
            _dtEmployeesMissingSchedule.Columns.Add("body", typeof(String));
            _dtEmployeesMissingSchedule.Columns.Add("emails", typeof(String));
            // Adds one row of four empty strings, so after this call the table holds exactly one
            // row.
            _dtEmployeesMissingSchedule.Rows.Add("", "", "", "");
        }
    }
}
