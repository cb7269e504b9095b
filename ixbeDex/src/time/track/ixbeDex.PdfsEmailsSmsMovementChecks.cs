/*
 * Periodic worker routines for the service. They build per-superior movement reports, export them
 * to xlsx and queue them as alert emails. They dispatch queued emails, and send alert and manual
 * SMS within licence and cloud quotas, then reconcile delivery confirmations and incoming replies.
 * They also handle housekeeping of inactive employees, untreated movements, automatic ins and
 * outs, and automatic approval of task movements. Every method except the last wraps its work in a
 * try/catch that logs the error, prefixed with ClientId when UseCloud is set, so a failure ends
 * only that routine's current pass. The routines share instance state such as _dtEmployeesReport,
 * the Logic facade and the configuration flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Reporting;
using time.track.framework;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Reads the report option from the first row of _dtEmployeesReport and collects the
        /// distinct superiors. It then computes one date window for every superior and, for each
        /// superior, consults the data for that superior's employees. When there is data, it builds
        /// an EmplDayResumeMovsXtraReport, exports it to an xlsx file and queues an alert email
        /// carrying the file as an attachment.
        /// </summary>
        private void ProcessPDFs()
        {
            try
            {

                List<string> superiors = new List<string>();
                int reportOption = 1;
                // Keeps each idSuperior once, in first-seen order; only row 0 sets the report
                // option, so every superior gets the same option.
                for (int k = 0; k < _dtEmployeesReport.Rows.Count; k++)
                {
                    if (k == 0)
                    {
                        try
                        {
                            // A trailing semicolon is dropped before parsing, so "2;" becomes 2;
                            // if parsing fails the error is logged and reportOption stays at 1.
                            var value = _dtEmployeesReport.Rows[k]["report"].ToString();
                            if (value.EndsWith(";"))
                            {
                                value = value.Remove(value.Length - 1);
                            }
                            reportOption = Convert.ToInt32(value);
                        }
                        catch (Exception error)
                        {
                            Shared.Log.Error((UseCloud ? this.ClientId : "") + " ", error);
                        }
                    }

                    if (!superiors.Contains(_dtEmployeesReport.Rows[k]["idSuperior"].ToString()))
                    {
                        superiors.Add(_dtEmployeesReport.Rows[k]["idSuperior"].ToString());
                    }
                }

                // The default window runs from midnight seven days ago to 23:59:59 yesterday; it
                // remains in force for any option other than 1 to 4.
                DateTime dateInitFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                dateInitFortnight = dateInitFortnight.AddDays(-7);


                DateTime dateEndFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                dateEndFortnight = dateEndFortnight.AddDays(-1);


                // Options 1 and 4 cover yesterday only: a run on the 10th gives the 9th at
                // 00:00:00 to the 9th at 23:59:59.
                if (reportOption == 1 || reportOption == 4)
                {
                    dateInitFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                    dateInitFortnight = dateInitFortnight.AddDays(-1);

                    dateEndFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                    dateEndFortnight = dateEndFortnight.AddDays(-1);
                }
                else if (reportOption == 2)
                {
                    // Option 2 repeats the default seven-day window explicitly.
                    dateInitFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                    dateInitFortnight = dateInitFortnight.AddDays(-7);

                    dateEndFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                    dateEndFortnight = dateEndFortnight.AddDays(-1);

                }
                else if (reportOption == 3)
                {
                    // Option 3 goes back one day and then one month: a run on 10 March starts at 9
                    // February 00:00:00 and ends on 9 March 23:59:59.
                    dateInitFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                    dateInitFortnight = dateInitFortnight.AddDays(-1).AddMonths(-1);

                    dateEndFortnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                    dateEndFortnight = dateEndFortnight.AddDays(-1);

                }
                // These tables are created once and passed by ref for every superior; only
                // dtMovimentsFortnight and dtMovimentsUnreadable are cleared at the start of each
                // iteration.
                DataTable dtJustifications = new DataTable();
                DataTable dtSchedules = new DataTable();
                DataTable dtHolidays = new DataTable();
                DataTable dtEmployees = new DataTable();
                DataTable dtMovimentsUnreadable = new DataTable();
                DataTable dtReadings = new DataTable();
                DataTable dtJustificationMovs = new DataTable();
                DataTable dtJustificationMovsUnreadable = new DataTable();
                DataTable dtMovimentsFortnight = new DataTable();
                DataTable dtUnreadableMovsForWeekend = new DataTable();

                for (int l = 0; l < superiors.Count; l++)
                {
                    try
                    {
                        // One-second pause before each superior; any exception from the sleep is
                        // swallowed.
                        System.Threading.Thread.Sleep(1000);
                    }
                    catch
                    {
                    }

                    dtMovimentsFortnight.Rows.Clear();
                    dtMovimentsUnreadable.Rows.Clear();

                    // The superior id is placed inside single quotes in the DataTable.Select
                    // filter expression.
                    DataRow[] rows = _dtEmployeesReport.Select(string.Format("idSuperior = '{0}' ", superiors[l]));

                    ArrayList idEmployees = new ArrayList();
                    for (int j = 0; j < rows.Length; j++)
                    {
                        idEmployees.Add(rows[j]["idEmployees"].ToString());
                    }

                    Shared.Log.Debug($"{(this.UseCloud ? this.ClientId : "")} Process report {reportOption}, on dates {time.track.logic.Utils.DateTimeToString(dateInitFortnight)} and {time.track.logic.Utils.DateTimeToString(dateEndFortnight)} to superior {superiors[l]} ");
                    // Fills the ref tables for this superior's employees over the computed window,
                    // with ShowAbsencesColor taken from the current parameters.
                    logicReportGeneral.ConsultData(this.Logic, idEmployees, dateInitFortnight, dateEndFortnight, Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false, ref dtMovimentsFortnight, ref dtJustifications, ref dtSchedules, ref dtHolidays, ref dtUnreadableMovsForWeekend, ref dtMovimentsUnreadable, ref dtEmployees, ref dtJustificationMovs, ref dtReadings, ref dtJustificationMovsUnreadable, false, false, false, false, false, false);

                    // Copies are taken so that option 4 can replace both tables without touching
                    // the ones ConsultData filled.
                    DataTable dtMovimentsDataTable = dtMovimentsFortnight.Copy();

                    DataTable dtUnreadable = dtMovimentsUnreadable.Copy();

                    switch (reportOption)
                    {
                        case 1:
                        case 2:
                        case 3:
                            break;
                        case 4:
                            // Option 4 reports on the weekend unreadable movements, paired with
                            // the unreadable justification movements instead of the regular ones.
                            dtMovimentsDataTable = dtUnreadableMovsForWeekend.Copy();
                            dtUnreadable = dtJustificationMovsUnreadable.Copy();
                            break;
                    };

                    // Both tables must have rows; otherwise no report is built and nothing is
                    // saved or queued for this superior.
                    if (dtMovimentsDataTable.Rows.Count > 0 && dtUnreadable.Rows.Count > 0)
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " Report has data to process");
                        EmplDayResumeMovsXtraReport dayResumeMovsReport = new EmplDayResumeMovsXtraReport(this.Logic);

                        var dv = dtMovimentsDataTable.DefaultView;
                        // Sorting through DefaultView and ToTable produces a new table ordered by
                        // the number column ascending before the report receives it.
                        dv.Sort = "number asc";
                        var dtSorted = dv.ToTable();

                        dtMovimentsDataTable = dtSorted.Copy();

                        dayResumeMovsReport.addData(dtUnreadable, dtMovimentsDataTable.Copy(), dateInitFortnight, dateEndFortnight, "", false);
                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Save file to folder {SaveReportsFiles} ");
                        // Without a configured folder the report is built but never exported, and
                        // no email is queued.
                        if (SaveReportsFiles != "")
                        {

                            // The file name has one-second resolution; the one-second pause before
                            // each superior keeps consecutive files from sharing the same
                            // timestamp.
                            string fileToSave = SaveReportsFiles + "\\Relatorio_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";


                            dayResumeMovsReport.ExportToXlsx(fileToSave, null);

                            // Templates and sending options come from the superior's first
                            // employee row, so these rows are expected to carry the same alert
                            // settings.
                            string superiorSubjectTemplate = rows[0]["superiorSubjectTemplate"].ToString();
                            string superiorBodyTemplate = rows[0]["superiorBodyTemplate"].ToString();
                            var emailsToSend = "";

                            if (Convert.ToBoolean(rows[0]["sendToSuperior"]))
                            {
                                Shared.Log.Debug((UseCloud ? ClientId : "") + $" Need to send to superior ");


                                // Looks up the superior as an employee to find an address.
                                var dtCurrentEmployee = Logic.DbMethods.getEmployee(superiors[l], true);


                                if (dtCurrentEmployee != null && dtCurrentEmployee.Rows.Count > 0)
                                {
                                    // The company email is preferred; a value that is empty or
                                    // shorter than 6 characters falls back to the personal email,
                                    // which must itself reach 6 characters to be used.
                                    var email = dtCurrentEmployee.Rows[0]["companyEmail"].ToString();

                                    if (email == "" || email.Length < 6)
                                    {
                                        email = dtCurrentEmployee.Rows[0]["personalEmail"].ToString();
                                    }
                                    if (email != "" && email.Length >= 6)
                                    {
                                        emailsToSend += email + ";";

                                    }

                                }
                            }
                            if (rows[0]["sendToSpecificEmail"].ToString() != "")
                            {
                                emailsToSend += rows[0]["sendToSpecificEmail"].ToString() + ";";

                            }
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" Emails to send: {emailsToSend} ");

                            if (emailsToSend != "")
                            {
                                // Queues the alert email with the exported file path as its
                                // attachment, under the first row's idEmployeesAlerts.
                                Logic.DbMethods.AddAlertsEmail(rows[0]["idEmployeesAlerts"].ToString(), emailsToSend, superiorSubjectTemplate, superiorBodyTemplate, fileToSave, false, false, false);
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error in worker send email: ", error);
            }
        }
        /// <summary>
        /// Goes through the queued emails from getEmailsToSend and decides per row whether it is
        /// due. It sends the due ones through Utils.SendEmail and records a send time for every due
        /// row.
        /// </summary>
        private void CheckEmails()
        {
            try
            {
                DataTable dtEmailsToSend = this.Logic.DbMethods.getEmailsToSend();
                for (int j = 0; j < dtEmailsToSend.Rows.Count; j++)
                {
                    bool needToSend = false;
                    // Rows flagged for scheduled sending are due only when NeedToExecute accepts
                    // the current time for that row.
                    bool onlySendOnScheduledTime = Convert.ToBoolean(dtEmailsToSend.Rows[j]["onlySendOnScheduledTime"]);

                    if (onlySendOnScheduledTime)
                    {
                        needToSend = NeedToExecute(dtEmailsToSend.Rows[j], DateTime.Now);
                    }
                    else
                    {
                        // Before 08:00 only the listed alert types are due. Any other type is
                        // neither sent nor updated in this pass, so it stays for a later run. From
                        // 08:00 on, every unscheduled row is due.
                        if (DateTime.Now.Hour < 8)
                        {
                            try
                            {
                                if (dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeAccessOnUnauthorizedDoors
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeVisitorRegister
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeImmediateLate
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeNetworkFailure
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeTemperature
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeReportsAvailaible
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeDocumentsEnding
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypePackageHoursAvailable
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeDocumentsNotFilled
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeInfoOfSchedule
                                    || dtEmailsToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeEntryExitDependencies
                                    )
                                {
                                    needToSend = true;
                                }
                            }
                            catch (Exception e)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " ", e);
                            }

                        }
                        else
                        {
                            needToSend = true;
                        }
                    }

                    if (needToSend)
                    {
                        bool sendEmail = true;
                        // With attachment sending disabled, a row with a non-empty attachPath is
                        // not sent but still reaches UpdateAlertsEmail, so it is stamped with the
                        // current time without going out.
                        if (!SendAttachEmails)
                        {
                            var attachPath = dtEmailsToSend.Rows[j]["attachPath"].ToString();
                            if (attachPath != "")
                            {
                                sendEmail = false;
                            }
                        }

                        if (sendEmail)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" SendEmail");

                            time.track.logic.Utils.SendEmail(this.Logic, dtEmailsToSend.Rows[j]["subjecToSend"].ToString(), dtEmailsToSend.Rows[j]["bodyToSend"].ToString(), dtEmailsToSend.Rows[j]["emailsToSend"].ToString(), dtEmailsToSend.Rows[j]["attachPath"].ToString());
                        }

                        // Runs for every due row, whether or not SendEmail was called.
                        this.Logic.DbMethods.UpdateAlertsEmail(dtEmailsToSend.Rows[j]["idAlertsEmail"].ToString(), DateTime.Now);
                    }
                }

            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error sendEmails: " + error.Message, error);

            }
        }

        /// <summary>
        /// Runs five phases in order: queued alert SMS, confirmation of manual SMS, confirmation of
        /// alert SMS, queued manual SMS, and, when enabled, incoming replies. Both sending phases
        /// load the licence, refresh it when UpdateLicence reports a change, and check the quota
        /// before each message.
        /// </summary>
        private void CheckSMS()
        {
            try
            {

                DataTable dtSMSToSend = this.Logic.DbMethods.GetSMSToSend();
                if (dtSMSToSend != null && dtSMSToSend.Rows.Count > 0)
                {
                    // The local quota is read from licence.NumberSms after the optional refresh
                    // from the executable's directory; in cloud mode the cloud licence info is
                    // loaded as well.
                    var licence = new time.track.framework.Licence();
                    time.track.logic.Version ver = licence.GetLicenceInfo("Service");

                    if (licence.UpdateLicence(GetCurrentDirectory()))
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" licence updated");

                        ver = licence.GetLicenceInfo("Service");
                    }
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" numberOfSMS available: " + licence.NumberSms);

                    if (UseCloud)
                    {
                        ver = licence.GetLicenceInfoCloud(this.ClientId, this.Logic, "Service");
                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" numberOfSMS CLOUD available: " + licence.NumberSMSCloud);
                    }

                    // alertMessageId is passed by ref to SendSMS for each alert row; it is not
                    // stored for alert SMS.
                    int alertMessageId = 0;

                    for (int j = 0; j < dtSMSToSend.Rows.Count; j++)
                    {
                        bool needToSend = false;

                        // The sent total is re-read for every row, so messages sent earlier in
                        // this loop count toward the quota.
                        int totalSMSSended = this.Logic.DbMethods.GetTotalOfSMSSended();

                        // Once the total reaches the limit the queued alert is deleted, not kept
                        // for later: with NumberSms 100 and 100 already sent, the row is removed.
                        // In cloud mode NumberSMSCloud must also not be reached.
                        if (totalSMSSended >= licence.NumberSms)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" No SMS from licence available");
                            this.Logic.DbMethods.DeleteAlertsSMS(dtSMSToSend.Rows[j]["idAlertsSMS"].ToString());
                            continue;
                        }
                        if (UseCloud && totalSMSSended >= licence.NumberSMSCloud)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" No SMS from CLOUD available");
                            this.Logic.DbMethods.DeleteAlertsSMS(dtSMSToSend.Rows[j]["idAlertsSMS"].ToString());
                            continue;

                        }

                        // Same before-08:00 filter as emails. There is no scheduled-time option
                        // here, and the list holds the same alert types as the email filter.
                        if (DateTime.Now.Hour < 8)
                        {
                            try
                            {
                                if (dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeAccessOnUnauthorizedDoors
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeVisitorRegister
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeImmediateLate
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeNetworkFailure
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeTemperature
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeDocumentsEnding
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypePackageHoursAvailable
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeReportsAvailaible
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeDocumentsNotFilled
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeInfoOfSchedule
                                    || dtSMSToSend.Rows[j]["idAlertType"].ToString() == Oids.oidAlertsTypeEntryExitDependencies
                                    )
                                {
                                    needToSend = true;
                                }
                            }
                            catch (Exception e)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " ", e);
                            }

                        }
                        else
                        {
                            needToSend = true;
                        }


                        if (needToSend)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" SendSMS");
                            // Only a successful send is recorded in the licence message log and
                            // stamped as sent; a failed send leaves the row untouched for the next
                            // pass.
                            if (time.track.logic.Utils.SendSMS(dtSMSToSend.Rows[j]["numberToSend"].ToString(), dtSMSToSend.Rows[j]["messageToSend"].ToString(), ClientSMS, ref alertMessageId))
                            {
                                Licence.AddMessage("time Alert SMS", dtSMSToSend.Rows[j]["numberToSend"].ToString(), dtSMSToSend.Rows[j]["messageToSend"].ToString(), this.ClientSMS);


                                this.Logic.DbMethods.UpdateAlertsSMS(dtSMSToSend.Rows[j]["idAlertsSMS"].ToString(), DateTime.Now);


                            }
                        }
                    }
                }


                // For each manual SMS awaiting confirmation, the outgoing message is looked up by
                // the row's id; once it has a send date, that date is stored as the confirmation.
                dtSMSToSend = this.Logic.DbMethods.GetManualSMSPendingConfirmation();
                if (dtSMSToSend != null && dtSMSToSend.Rows.Count > 0)
                {
                    for (int j = 0; j < dtSMSToSend.Rows.Count; j++)
                    {

                        time.track.logic.Utils.messageOut message = time.track.logic.Utils.GetMessageOut(Convert.ToInt32(dtSMSToSend.Rows[j]["id"]));

                        if (message.dateSend.HasValue)
                        {
                            Logic.DbMethods.UpdateManualSMSConfirmation(dtSMSToSend.Rows[j]["idManualSMS"].ToString(), message.dateSend.Value);
                        }

                    }
                }


                // Same confirmation step for alert SMS.
                dtSMSToSend = this.Logic.DbMethods.GetAlertsSMSPendingConfirmation();
                if (dtSMSToSend != null && dtSMSToSend.Rows.Count > 0)
                {
                    for (int j = 0; j < dtSMSToSend.Rows.Count; j++)
                    {

                        time.track.logic.Utils.messageOut message = time.track.logic.Utils.GetMessageOut(Convert.ToInt32(dtSMSToSend.Rows[j]["id"]));

                        if (message.dateSend.HasValue)
                        {
                            Logic.DbMethods.UpdateAlertsSMSConfirmation(dtSMSToSend.Rows[j]["idAlertsSMS"].ToString(), message.dateSend.Value);
                        }


                    }
                }


                // Manual SMS follow the same licence and quota rules as alerts, deleting rows once
                // a quota is reached, but they have no hour restriction.
                dtSMSToSend = this.Logic.DbMethods.GetManualSMSToSend();



                if (dtSMSToSend != null && dtSMSToSend.Rows.Count > 0)
                {
                    var licence = new time.track.framework.Licence();
                    time.track.logic.Version ver = licence.GetLicenceInfo("Service");

                    if (licence.UpdateLicence(GetCurrentDirectory()))
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" licence updated");

                        ver = licence.GetLicenceInfo("Service");
                    }

                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" numberOfSMS available: " + licence.NumberSms);

                    if (UseCloud)
                    {
                        ver = licence.GetLicenceInfoCloud(this.ClientId, this.Logic, "Service");
                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" numberOfSMS CLOUD available: " + licence.NumberSMSCloud);
                    }

                    int messageId = 0;

                    for (int j = 0; j < dtSMSToSend.Rows.Count; j++)
                    {
                        int totalSMSSended = this.Logic.DbMethods.GetTotalOfSMSSended();

                        if (totalSMSSended >= licence.NumberSms)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" No SMS from licence available");
                            this.Logic.DbMethods.DeleteManualSMS(dtSMSToSend.Rows[j]["idManualSMS"].ToString());
                            continue;
                        }
                        if (UseCloud && totalSMSSended >= licence.NumberSMSCloud)
                        {
                            Shared.Log.Debug((UseCloud ? ClientId : "") + $" No SMS from CLOUD available");
                            this.Logic.DbMethods.DeleteManualSMS(dtSMSToSend.Rows[j]["idManualSMS"].ToString());
                            continue;
                        }
                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Send manual SMS");
                        // messageId is set by SendSMS and stored with the manual SMS row on
                        // success.
                        if (time.track.logic.Utils.SendSMS(dtSMSToSend.Rows[j]["number"].ToString(), dtSMSToSend.Rows[j]["message"].ToString(), ClientSMS, ref messageId))
                        {
                            Licence.AddMessage("time Manual SMS", dtSMSToSend.Rows[j]["number"].ToString(), dtSMSToSend.Rows[j]["message"].ToString(), this.ClientSMS);

                            this.Logic.DbMethods.UpdateManualSMS(dtSMSToSend.Rows[j]["idManualSMS"].ToString(), DateTime.Now, messageId);
                        }
                    }

                }

                // Incoming messages are matched to a manual SMS by phone number. A match stores
                // the reply and marks the message processed for this client. An unmatched message
                // is marked processed only if it was created before today, so today's unmatched
                // messages are retried on later passes.
                if (ProccessReceivedSMS)
                {

                    List<time.track.logic.Utils.messageIn> messages = time.track.logic.Utils.GetMessagesIn();

                    foreach (time.track.logic.Utils.messageIn message in messages)
                    {

                        DataTable dt = Logic.DbMethods.GetManualSMSByNumber(message.number);

                        if (dt != null && dt.Rows.Count > 0)
                        {

                            // Only the first matching manual SMS receives the reply; createdAt is
                            // read as .Value, so a message without a creation date throws and ends
                            // this pass.
                            Logic.DbMethods.AddManualSMSResponses(dt.Rows[0]["idManualSMS"].ToString(), message.number, message.message, message.createdAt.Value);

                            message.dateProcessed = DateTime.Now;
                            message.client = this.ClientSMS;

                            time.track.logic.Utils.UpdateMessageIn(message);

                        }
                        else
                        {
                            if (message.createdAt.Value < DateTime.Now.Date)
                            {
                                message.dateProcessed = DateTime.Now;
                                message.client = this.ClientSMS;

                                time.track.logic.Utils.UpdateMessageIn(message);

                            }
                        }
                    }
                }


            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + $" Error sendSMS: " + error.Message, error);
            }
        }

        /// <summary>
        /// Returns the folder of the executing assembly with a trailing backslash, so "C:\App"
        /// becomes "C:\App\" and callers can append a file name directly.
        /// </summary>
        public static string GetCurrentDirectory()
        {
            var folder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (!folder.EndsWith("\\"))
            {
                folder += "\\";
            }
            return folder;
        }
        /// <summary>
        /// Deactivates inactive users in access control once the feature flag is set.
        /// </summary>
        private void CheckEmployeesDeleted()
        {
            try
            {

                if (NeedToProcessEmployeesDeleted)
                {
                    // Only runs between 00:00 and 00:05 inclusive; every call inside that window
                    // repeats the update.
                    if (DateTime.Now.Hour == 0 && DateTime.Now.Minute <= 5)
                    {
                        Logic.DbMethods.UpdateInactiveUsersInAccess();
                    }
                }


            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update employees deleted: " + error.Message, error);

            }
        }
        /// <summary>
        /// Reprocesses movements reported as not treated and marks each one treated afterwards.
        /// </summary>
        private void CheckNotTratedMovements()
        {
            try
            {

                if (NeedToProcessNotTratedMoviments)
                {
                    var dtMovimentsToProcess = Logic.DbMethods.GetMovimentsNotTrated();

                    if (dtMovimentsToProcess != null && dtMovimentsToProcess.Rows.Count > 0)
                    {
                        Shared.Log.Info((UseCloud ? ClientId : "") + $" Moviments not trated: " + dtMovimentsToProcess.Rows.Count);

                        // Parameters are reloaded once before the loop, so AutomaticAnalyseMovs
                        // reflects current settings for every row.
                        this.LoadParameters();

                        for (int k = 0; k < dtMovimentsToProcess.Rows.Count; k++)
                        {

                            if (this.Logic.Parameters.ParametersDto.AutomaticAnalyseMovs)
                            {
                                // Movements not manually classified are replayed through
                                // NewMoviment as new movements; manually classified ones only get
                                // their parameter checks re-run.
                                if (!Convert.ToBoolean(dtMovimentsToProcess.Rows[k]["manualyClassified"]))
                                {
                                    this.Logic.Core.NewMoviment(dtMovimentsToProcess.Rows[k]["device"].ToString(), 0, Convert.ToDateTime(dtMovimentsToProcess.Rows[k]["date"]), Convert.ToInt32(dtMovimentsToProcess.Rows[k]["number"]), 0, false, dtMovimentsToProcess.Rows[k]["workCode"].ToString(), true, -1, dtMovimentsToProcess.Rows[k]["idEmployee"].ToString(), dtMovimentsToProcess.Rows[k]["name"].ToString(), null, null);
                                }
                                else
                                {
                                    this.Logic.Core.CheckMovementsParameters(dtMovimentsToProcess.Rows[k]["idEmployee"].ToString(), dtMovimentsToProcess.Rows[k]["workCode"].ToString(), Convert.ToDateTime(dtMovimentsToProcess.Rows[k]["date"]), dtMovimentsToProcess.Rows[k]["device"].ToString(), dtMovimentsToProcess.Rows[k]["latitude"].ToString(), dtMovimentsToProcess.Rows[k]["longitude"].ToString(), null, true);
                                }
                            }

                            // Marked treated regardless of classification, and also when automatic
                            // analysis is disabled.
                            Logic.DbMethods.updateMovimentsNotTrated(dtMovimentsToProcess.Rows[k]["idMoviments"].ToString());


                        }

                    }

                }


            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error need to process not trated moviments: " + error.Message, error);

            }
        }

        /// <summary>
        /// Verifies automatic ins and outs for each employee returned, unless the cloud demo limit
        /// has been exceeded.
        /// </summary>
        private void CheckAutomaticInsOuts()
        {
            try
            {
                // Only from 02:00 onward, since the hour must be greater than 1.
                if (DateTime.Now.Hour > 1)
                {

                    bool needToProcess = true;

                    if (this.UseCloud && this.Licence.CloudDemo)
                    {

                        int totalMovementes = this.Logic.DbMethods.getMovimentsCount();
                        // A count of -1 skips the limit check and processing goes ahead; the
                        // comparison is strict, so with a limit of 1000 a count of exactly 1000
                        // still processes.
                        if (totalMovementes != -1)
                        {
                            if (totalMovementes > this.Licence.CloudDemoMovsLimit)
                            {
                                Shared.Log.Warn($"Service in cloud demo mode, movement limit reached: {this.Licence.CloudDemoMovsLimit}");

                                needToProcess = false;
                            }
                        }
                    }

                    if (needToProcess)
                    {
                        var dt = Logic.DbMethods.GetEmployeesAutomaticInsOutsGroupWithDate();

                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            this.Logic.Core.verifyAutomaticInsOuts(dt.Rows[j]["idEmployee"].ToString());
                        }
                    }
                }

            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error process automatic ins and outs files: " + error.Message, error);

            }
        }

        /// <summary>
        /// Reloads parameters and then processes task movements when the flag is set.
        /// </summary>
        private void CheckNotTratedTaskMovements()
        {
            try
            {

                if (NeedToProcessNotTratedTaskMoviments)
                {

                    this.LoadParameters();

                    this.Logic.Core.processTaskMoviments();

                }


            }
            catch (Exception error)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error need to process not trated moviments: " + error.Message, error);

            }
        }

        /// <summary>
        /// Runs at most once per calendar day, gated by
        /// lastApproveTaskManagementMovementsAfterXDays. This method has no try/catch, so an
        /// exception propagates to the caller before the gate advances, and the next call tries
        /// again.
        /// </summary>
        private void CheckAutomaticalyAppovedTaskMovements()
        {
            if (lastApproveTaskManagementMovementsAfterXDays < DateTime.Now)
            {

                this.Logic.LoadParameters("");

                // A setting of zero or less disables automatic approval, but the daily gate still
                // advances.
                if (this.Logic.Parameters.ParametersDto.AutomaticallyApproveTaskManagementMovementsAfterXDays > 0)
                {

                    // The cutoff is today's midnight minus X days: with X = 3 on the 10th,
                    // movements are taken up to the 7th at 00:00 and each is marked approved.
                    var dtMovimentsToApprove = this.Logic.DbMethods.GetTaskManagementMovementsToApprove("", DateTime.Now.Date.AddDays(-this.Logic.Parameters.ParametersDto.AutomaticallyApproveTaskManagementMovementsAfterXDays));

                    if (dtMovimentsToApprove != null && dtMovimentsToApprove.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtMovimentsToApprove.Rows)
                        {
                            this.Logic.DbMethods.updateMovimentApproved(dr["idMoviments"].ToString(), true);
                        }
                    }
                }

                // Setting the next run to tomorrow at midnight means the first call after midnight
                // runs the approval again.
                lastApproveTaskManagementMovementsAfterXDays = DateTime.Now.AddDays(1).Date;
            }
        }
    }
}
