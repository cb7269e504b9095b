/*
 * Dispatches configured alerts on their type id through a chain of branches that share one
 * pattern: read rows through Logic.DbMethods or Logic.Core, fill subject and body with
 * Utils.replaceStringTemplates, and queue output through AddAlertsEmail, AddAlertsSMS or
 * NeedToSendEmails instead of sending it. Three instance fields, lastTemperatureNotificationCheck,
 * lastImmediateWhenMovementsOutsideSchedule and lastEntryExitDependencies, keep start points in
 * memory between passes, apart from the alert row. Errors are caught at two levels: inside each
 * type branch, and around the whole pass for everything else.
 */
using DataLayer;
using System;
using System.Data;
using System.Diagnostics;
using System.Net.Mail;
using System.Security.Cryptography;
using System.ServiceProcess;
using time.track.framework;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track
{
    partial class ixbeDex : ServiceBase
    {
       /// <summary>
       /// Runs one pass over employee alerts, visitor alerts and then each configured alert due for
       /// processing. It queues e-mail and SMS rows and stamps each alert's last processing time.
       /// </summary>
       private void CheckAlerts()
        {
            // These tables and flags are filled by reference inside the loops and reused from one
            // employee and alert to the next. Each call overwrites what the previous one left.
            DataTable dtEmployeeScheduleList = null;
            bool hasOverwork = false, hasMarking = false;
            DataTable dtEmployeeSchedule = null;
            DataTable workingSchedule = null;
            int vacationPeriod = 0;
            DataTable absencesList = null;
            // An exception that is not caught inside a branch escapes to the outer catch and ends
            // the pass. UpdateAlertsLastProcess sits after each branch's own catch, so a database
            // failure there abandons every later alert in the table until the next call. The
            // employee and visitor steps before the loop have no try of their own, so a throw in
            // either of them also skips the whole configured-alert loop.
            try
            {
                // Must run first, because the branches below read the values it loads.
                LoadAlertsVariables();
                // Captured once and shared by the employee and visitor queries. The
                // configured-alert query below takes its own DateTime.Now, and each alert then
                // captures another. The times used therefore grow slightly later through the pass,
                // and on a pass that spans midnight the later readings can fall on the next day.
                System.DateTime dateNow = DateTime.Now;

                //Process alerts to employees
                DataTable dtEmployeeAlerts = Logic.DbMethods.getEmployeesAlertsByLastProcess(dateNow);
                // A null or empty result skips the whole employee step. The PDF, access report and
                // missing-schedule follow-ups therefore run only on calls that had employee alert
                // rows returned for dateNow.
                if (dtEmployeeAlerts != null && dtEmployeeAlerts.Rows.Count > 0)
                {
                    // In cloud mode every log line is prefixed with the client id.
                    Log.Debug((UseCloud ? ClientId : "") + " Process alerts");
                    ProcessEmployeesAlerts(dtEmployeeAlerts);
                    // These report tables are filled by ProcessEmployeesAlerts, so they are
                    // checked only after it has run.
                    if (_dtEmployeesReport.Rows.Count > 0)
                    {
                        Log.Debug((UseCloud ? ClientId : "") + " dtEmployeesReport have data");
                        // The PDF step and the access report each test their own table, so either,
                        // both or neither can run on one call. A throw from either one goes to the
                        // outer catch and ends the pass before the visitor step and the configured
                        // alerts.
                        ProcessPDFs();
                    }
                    if(_dtAccessReport.Rows.Count > 0)
                    {
                        ProcessAccessReport();
                    }
                    // Row 0 is read without a row count check, so this step expects
                    // ProcessEmployeesAlerts to leave at least one row in the table. An empty
                    // idEmployeesAlerts value in that row means there is nothing to send. Any
                    // other value queues the notice, with that value as the alert id.
                    if (_dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"].ToString() != "")
                    {
                        // The notice goes out as a single e-mail built from the recipients,
                        // subject and body gathered in that row. The three trailing flags are
                        // literal false. In the configured alerts the last one is taken from
                        // mergeEmailsIntoOne, so that option is off here. Every AddAlertsEmail
                        // call in this method passes the same empty fifth argument.
                        Logic.DbMethods.AddAlertsEmail(_dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"].ToString(), _dtEmployeesMissingSchedule.Rows[0]["emails"].ToString(),
                            _dtEmployeesMissingSchedule.Rows[0]["subject"].ToString(), _dtEmployeesMissingSchedule.Rows[0]["body"].ToString(), "", false, false, false);
                    }
                }

                //Process alerts to visitors
                DataTable dtVisitorsAlerts = Logic.DbMethods.getVisitorsAlertsByLastProcess(dateNow);
                // The visitor step runs whether or not the employee step found work, and it uses
                // the same dateNow. An exception from ProcessAlertsVisitors is not caught here. It
                // reaches the outer catch and skips every configured alert below on this call.
                if (dtVisitorsAlerts != null && dtVisitorsAlerts.Rows.Count > 0)
                {
                    ProcessAlertsVisitors(dtVisitorsAlerts);
                }

                //Check alerts
                
                DataTable dt = Logic.DbMethods.getAlertsByLastProcess(DateTime.Now, true);
                // A null or empty result means no branch runs and no lastProcess stamp is written
                // on this call. The in-memory start points for temperature, stray movements and
                // dependents also stay where they were, because they only advance inside their own
                // branches.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each alert type runs in its own try. A failure in one alert is logged and
                    // the loop moves on to the next.
                    for (int index = 0; index < dt.Rows.Count; index++)
                    {

                        // Captured per alert before any work. It becomes both the stamped
                        // lastProcess and the "now" for schedule checks.
                        System.DateTime dateAlert = DateTime.Now;
                        // The branches compare this text with fixed ids held on Oids, in the order
                        // written. A type that matches none of them falls through the whole chain.
                        // No work is done for it and its lastProcess is left as it was.
                        string idAlertType = dt.Rows[index]["idAlertType"].ToString();
                        // When set, employees for whom NeedFingerPrintToSendAlert returns true are
                        // skipped in the branches that check it.
                        bool onlySendIfEmployeeHasFingerPrint = Utils.GetBoolFromString(dt.Rows[index]["onlySendIfEmployeeHasFingerPrint"].ToString());

                        // Visitor register: each pending visitor notification becomes one e-mail
                        // to that visitor, built from the alert's superior templates, plus SMS
                        // copies to the alert's specific numbers. The row is then marked as
                        // handled. The alert's own sendToSpecificEmail list plays no part in this
                        // branch.
                        if (idAlertType == Oids.oidAlertsTypeVisitorRegister)
                        {
                            try
                            {
                                // lastProcess bounds the denied-movement query below. It is read
                                // before any work, so a bad value sends the whole branch to the
                                // catch.
                                DateTime lastExecution = Convert.ToDateTime(dt.Rows[index]["lastProcess"]);
                                // This query takes no time bounds, unlike the denied-access and
                                // temperature branches. Each returned row is passed to
                                // UpdateVisitorsNotification at the end of its own iteration,
                                // after its messages have been queued, so rows are marked in table
                                // order.
                                DataTable dtVisitorsToNotify2 = Logic.DbMethods.GetVisitorsToNotify();
                                // Reset after the queries so the visitor branch stamps the time
                                // the notifications were read.
                                dateAlert = DateTime.Now;
                                if (dtVisitorsToNotify2 != null && dtVisitorsToNotify2.Rows.Count > 0)
                                {
                    
                                    // Rows are handled and marked one at a time. A throw partway
                                    // through, for example from a template, a queue call or a
                                    // mergeEmailsIntoOne value that does not convert, leaves that
                                    // row and every later row unmarked. Rows before it keep both
                                    // their queued messages and their mark.
                                    for (int index2 = 0; index2 < dtVisitorsToNotify2.Rows.Count; index2++)
                                    {
                                        // The company address is used first. The personal address
                                        // is used only when the company one decrypts to empty.
                                        string visitorEmail = CryptorEngine.Decrypt(dtVisitorsToNotify2.Rows[index2]["companyEmail"].ToString());
                                        if (visitorEmail == "")
                                        {
                                            visitorEmail = CryptorEngine.Decrypt(dtVisitorsToNotify2.Rows[index2]["personalEmail"].ToString());
                                        }
                                        // With no usable address nothing at all is queued for this
                                        // visitor, not even the SMS copies to the alert's numbers,
                                        // because the whole message block sits inside this check.
                                        // The row is still marked below.
                                        if (visitorEmail != "")
                                        {
                                     
                                            // The visitor row goes into the template's data-row
                                            // slot with a null employee table, together with the
                                            // current time and the portal URL. Every other slot
                                            // gets an empty string. Subject and body come from the
                                            // alert's superior template columns, the same columns
                                            // the other branches use.
                                            string emailSubject = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtVisitorsToNotify2.Rows[index2], "", "", "", "",
                                                TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                                            // The body also serves as the SMS text. An empty body
                                            // therefore stops both the e-mail and the SMS copies,
                                            // while an empty subject stops only the e-mail.
                                            string emailBody = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtVisitorsToNotify2.Rows[index2], "", "", "", "",
                                                TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                                            // Nothing is queued when either template resolves to
                                            // empty text.
                                            if (emailSubject != "" && emailBody != "")
                                            {
                                                // The recipient is the decrypted visitor address,
                                                // not the alert's sendToSpecificEmail list.
                                                // mergeEmailsIntoOne must hold a value
                                                // Convert.ToBoolean accepts, such as a bit or
                                                // true/false text. A DBNull or any other text throws
                                                // and sends the branch to its catch.
                                                Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), visitorEmail, emailSubject, emailBody, "", false, false,
                                                                Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                            }
                                            // SMS copies need only a non-empty number list and
                                            // body. Every number in the list gets the same text
                                            // for every visitor, so three numbers and two visitors
                                            // queue six SMS rows.
                                            if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "" && emailBody != "")
                                            {
                                                // Only ';' separates phone numbers here. Empty
                                                // entries from doubled or trailing separators are
                                                // skipped.
                                                string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                // Only ';' separates numbers here. A list written
                                                // with commas stays one entry and is queued as a
                                                // single number string.
                                                foreach (string mobileNumber in sendTOSMSList)
                                                {
                                                    if (mobileNumber != "")
                                                    {
                                                        // Each SMS row carries the alert id and the plain
                                                        // body. Numbers are not checked beyond being
                                                        // non-empty, so spaces around a number, as in a; b,
                                                        // are kept.
                                                        Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                    }
                                                }
                                            }
                                           
                                        }
                                       
                                        // The visitor notification is marked as done even when no
                                        // e-mail address was found, so it is not offered again.
                                        Logic.DbMethods.UpdateVisitorsNotification(dtVisitorsToNotify2.Rows[index2]["idVisitorsNotification"].ToString());
                                    }
                                   
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            // Runs outside the try, so lastProcess moves forward even when the
                            // branch threw. The stamp is dateAlert, which was taken before the
                            // work began.
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeAccessOnUnauthorizedDoors)
                        {
                            // Denied access: each denied employee movement, then each denied
                            // visitor movement, between lastProcess and now produces one message
                            // set for the alert's specific recipients. Both passes share one try,
                            // so a failure in the employee pass also skips the visitor pass.
                            try
                            {
                                // If lastProcess is null or not a date, Convert throws before
                                // either query runs. The branch then goes straight to its catch,
                                // nothing is reported on this pass, and the stamp below still
                                // runs.
                                DateTime lastExecution = Convert.ToDateTime(dt.Rows[index]["lastProcess"]);
                                // The window runs from the previous processing time to now.
                                // Movements after dateAlert was captured can fall in both this
                                // window and the next one.
                                DataTable accessDeniedList = Logic.DbMethods.GetMovimentsDenied(lastExecution,DateTime.Now);
                                if (accessDeniedList != null && accessDeniedList.Rows.Count > 0)
                                {

                                    // Each denied movement is handled on its own. Three denials by
                                    // one employee in a window queue three e-mails, and three SMS
                                    // per number, all to the same recipients.
                                    for (int index2 = 0; index2 < accessDeniedList.Rows.Count; index2++)
                                    {
                                        // This test depends only on the alert row but runs for
                                        // every movement. With both recipient lists empty, the
                                        // loop still walks every movement but looks up no employee
                                        // and queues nothing.
                                        if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" || dt.Rows[index]["sendToSpecificSMS"].ToString() != "")
                                        {
                                            // A movement whose employee lookup yields no row is
                                            // passed over without a message. Otherwise the whole
                                            // employee table goes to the templates.
                                            DataTable dtEmployee = Logic.DbMethods.getEmployee(accessDeniedList.Rows[index2]["idEmployee"].ToString(), true);
                                            if(dtEmployee != null && dtEmployee.Rows.Count > 0)
                                            {
                                                // Starts from the device name on the movement row.
                                                // The door name, if one is found below, is appended
                                                // to it.
                                                string deviceName = accessDeniedList.Rows[index2]["deviceName"].ToString();
                                                // Stays -1 when doorID is missing or not a number.
                                                // Only a positive id looks up a door name to append
                                                // to the device name.
                                                int doorID = -1;
                                                try
                                                {
                                                    doorID = Convert.ToInt32(accessDeniedList.Rows[index2]["doorID"]);
                                                }
                                                catch
                                                {

                                                }
                                                if(doorID > 0)
                                                {
                                                    // The door name is looked up with the movement's
                                                    // device column and the numeric door id together.
                                                    DataTable dtCatracaInbio260Monitor = Logic.DbMethods.GetInbioDoorName(accessDeniedList.Rows[index2]["device"].ToString(), doorID);
                                                    if (dtCatracaInbio260Monitor != null && dtCatracaInbio260Monitor.Rows.Count > 0)
                                                    {
                                                        // Example: device name Gate A and door name Door 2
                                                        // give Gate A - Door 2. Only the first returned door
                                                        // row is used. A DBNull door name concatenates as
                                                        // empty text, which leaves only the separator.
                                                        deviceName += " - " + dtCatracaInbio260Monitor.Rows[0]["doorName"];
                                                    }
                                                }
                                                

                                                // The employee table fills the personal fields and
                                                // the extended device name fills the device slot.
                                                // Subject and body are built with identical
                                                // arguments and differ only in the template column.
                                                string emailSubject = Utils.replaceStringTemplates(dtEmployee, dt.Rows[index]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", deviceName, "",
                                                   TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                                                string emailBody = Utils.replaceStringTemplates(dtEmployee, dt.Rows[index]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", deviceName, "",
                                                    TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                                                // An e-mail needs the specific list plus a non-empty
                                                // subject and body. When only the subject comes out
                                                // empty, the e-mail is dropped but the SMS copies
                                                // below still go out with the body.
                                                if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" && emailSubject != "" && emailBody != "")
                                                {
                                                    // Commas in the recipient list are turned into
                                                    // semicolons, so both separators are accepted.
                                                    Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), dt.Rows[index]["sendToSpecificEmail"].ToString().Replace(',', ';'), emailSubject, emailBody, "", false, false,
                                                                    Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                                }

                                                if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "" && emailBody != "")
                                                {
                                                    // Each non-empty number gets its own SMS, which
                                                    // carries the e-mail body as its text.
                                                    string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                    // Example: the list a;;b; splits into a, empty, b
                                                    // and empty, and only a and b get an SMS.
                                                    foreach (string mobileNumber in sendTOSMSList)
                                                    {
                                                        if (mobileNumber != "")
                                                        {
                                                            
                                                            Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                        }
                                                    }
                                                }
                                            }
                                            
                                        }
                                    }

                                }

                                //visitors
                                accessDeniedList = Logic.DbMethods.GetMovimentsVisitorsDenied(lastExecution, DateTime.Now);
                                // The visitor pass reuses the same lastExecution start but takes a
                                // new DateTime.Now end. It is reached only when the employee pass
                                // did not throw.
                                if (accessDeniedList != null && accessDeniedList.Rows.Count > 0)
                                {

                                    // The loop mirrors the employee pass, with two differences: no
                                    // door name is looked up, and the visitor's first row, rather
                                    // than an employee table, goes into the template's data-row
                                    // slot.
                                    for (int index2 = 0; index2 < accessDeniedList.Rows.Count; index2++)
                                    {
                                        // An alert with neither a specific e-mail nor a specific
                                        // SMS list builds no messages.
                                        if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" || dt.Rows[index]["sendToSpecificSms"].ToString() != "")
                                        {
                                            DataTable dtEmployee = Logic.DbMethods.getVisitor(accessDeniedList.Rows[index2]["idVisitors"].ToString());
                                            // A movement whose visitor lookup yields no row is
                                            // skipped without messages.
                                            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                            {
                                                string emailSubject = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtEmployee.Rows[0], "", "", "", "",
                                                    TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                                                string emailBody = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtEmployee.Rows[0], "", "", "", "",
                                                    TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                                                if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" && emailSubject != "" && emailBody != "")
                                                {
                                                    // As in the employee pass, commas in the specific
                                                    // list become semicolons and the merge flag comes
                                                    // from the alert row.
                                                    Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), dt.Rows[index]["sendToSpecificEmail"].ToString().Replace(',', ';'), emailSubject, emailBody, "", false, false,
                                                                    Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                                }

                                                // The SMS copies again reuse the body, and the
                                                // number list is split on ';' only.
                                                if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "" && emailBody != "")
                                                {
                                                    string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                    foreach (string mobileNumber in sendTOSMSList)
                                                    {
                                                        if (mobileNumber != "")
                                                        {

                                                            Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }

                            }
                            catch (Exception exp)
                            {
                                // Errors from either pass land here. Messages queued before the
                                // throw stay queued.
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }

                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeNetworkFailure)
                        {
                            // Device offline: a device counts as offline once its last
                            // communication is older than limitMinutes. It is reported again only
                            // after minutesBetweenSend minutes have passed since the device's
                            // lastEmailSend value.
                            try
                            {
                                // Defaults: 30 minutes without contact before a device counts as
                                // offline, an empty device list meaning every device, and 30
                                // minutes between repeat messages for one device. Example:
                                // properties 15||60 gives 15, every device and 60.
                                int limitMinutes = 30;
                                string deviceList = "";
                                int minutesBetweenSend = 30;

                                // The property format is
                                // limitMinutes|deviceList|minutesBetweenSend. A parse error keeps
                                // the defaults for that value and every later one. Example:
                                // "abc|x|10" leaves 30 and 30.
                                string[] properties = dt.Rows[index]["properties"].ToString().Split(new char[] { '|' });
                                try
                                {
                                    // An empty properties column splits into one empty part.
                                    // Convert.ToInt32 throws on it, so all three defaults stay.
                                    // The same happens for a value made only of spaces.
                                    if (properties.Length >= 1)
                                        limitMinutes = Convert.ToInt32(properties[0]);
                                    if (properties.Length >= 2)
                                        deviceList = properties[1];
                                    if (properties.Length >= 3)
                                        minutesBetweenSend = Convert.ToInt32(properties[2]);
                                }
                                catch (Exception exp)
                                {
                                    // A parse error is only logged. The alert still runs with
                                    // whatever values were set before the failing part.
                                    Log.Error((UseCloud ? ClientId : "") + " ", exp);
                                }

                                // All devices are loaded and filtered in code, so the device list
                                // in properties never narrows the query.
                                DataTable dtDevicesOffline = Logic.DbMethods.getAllDevices();
                                // A null or empty device table ends the branch without messages,
                                // and the stamp below still runs.
                                if (dtDevicesOffline != null && dtDevicesOffline.Rows.Count > 0)
                                {

                                    // Every device row is tested on its own, while the alert's
                                    // recipients are the same for all devices. Two offline devices
                                    // therefore give two separate messages.
                                    foreach (DataRow row in dtDevicesOffline.Rows)
                                    {
                                        // Read as text so that an empty or DBNull value, whose
                                        // ToString is empty, can be rejected before parsing.
                                        string lastCommunication = row["lastCommunication"].ToString();

                                        // An empty deviceList means every device. Otherwise this
                                        // is a substring match on the id text. Disabled devices,
                                        // the one excluded id and devices that have never
                                        // communicated are always skipped.
                                        if ((deviceList == "" || deviceList.Contains(row["idDevices"].ToString())) &&
                                            (row["idDevices"].ToString() != Oids.oidDevices && Convert.ToBoolean(row["enable"])) &&
                                            lastCommunication != "")
                                        {
                                            // The offline test and the repeat test each take their
                                            // own Now reading, so the two can differ slightly for
                                            // one device.
                                            DateTime dateNow2 = DateTime.Now;
                                            // Parsed with the current culture. Text that does not
                                            // parse throws out of the device loop to the branch
                                            // catch, so devices later in the table are not checked
                                            // on this pass.
                                            DateTime lastComu = Convert.ToDateTime(lastCommunication);
                                            // Example: last communication at 10:00 with
                                            // limitMinutes 30 starts alerting after 10:30.
                                            if (dateNow2 > lastComu.AddMinutes(limitMinutes))
                                            {
                                                string lastEmailSend = row["lastEmailSend"].ToString();
                                                // Defaults to a year ago, so a device that has never
                                                // been notified always passes the repeat check.
                                                DateTime lastEmailSendDate = DateTime.Now.AddYears(-1);
                                                try
                                                {
                                                    // An unparsable lastEmailSend is only logged. The
                                                    // one-year default stays, so that device is treated
                                                    // as never notified.
                                                    if (lastEmailSend != "")
                                                        lastEmailSendDate = Convert.ToDateTime(lastEmailSend);
                                                }
                                                catch (Exception exp)
                                                {
                                                    Log.Error((UseCloud ? ClientId : "") + " ", exp);
                                                }

                                                // Example: last send at 10:00 with
                                                // minutesBetweenSend 30 allows the next one after
                                                // 10:30.
                                                if (System.DateTime.Now > lastEmailSendDate.AddMinutes(minutesBetweenSend))
                                                {
                                                    // The device's send time is stamped before any
                                                    // message is built. The repeat interval is therefore
                                                    // counted even when no recipients are configured or
                                                    // the templates come out empty.
                                                    Logic.DbMethods.UpdateLastEmailSend(row["idDevices"].ToString());

                                                    // Recipients come only from the alert's specific
                                                    // lists. The device's name column fills the device
                                                    // slot in both templates, and no employee or data
                                                    // row is passed.
                                                    if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" || dt.Rows[index]["sendToSpecificSMS"].ToString() != "")
                                                    {
                                                        string emailSubject = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "",
                                                            row["name"].ToString(), "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                                                        string emailBody = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "",
                                                            row["name"].ToString(), "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                                                        if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" && emailSubject != "" && emailBody != "")
                                                        {
                                                            // The seventh argument is true here, as in the
                                                            // temperature and people-count branches. The visitor
                                                            // register, door, dependents and missing-schedule
                                                            // calls pass false.
                                                            Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), dt.Rows[index]["sendToSpecificEmail"].ToString().Replace(',', ';'), emailSubject, emailBody, "", false, true,
                                                                    Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                                        }
                                                        if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "" && emailBody != "")
                                                        {
                                                            string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                            foreach (string mobileNumber in sendTOSMSList)
                                                            {
                                                                if (mobileNumber != "")
                                                                {
                                                                    Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                            catch (Exception exp)
                            {
                                // A throw ends the device loop. Devices already stamped through
                                // UpdateLastEmailSend keep their new send time, so their repeat
                                // interval runs even if their messages were never queued.
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            // The stamp uses dateAlert, taken before the devices were read, not
                            // the time the loop finished.
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeTemperature)
                        {
                            // Temperature: every record in the window from an in-memory start
                            // point to now becomes one message set for the alert's specific
                            // recipients. The alert row's lastProcess is not used to pick records.
                            try
                            {
                                // Get the temperature record not checked between the last check and the current date
                                DateTime temperatureCheckEnd = DateTime.Now;
                                // The window end is fixed before the query. A record written while
                                // this pass runs falls after temperatureCheckEnd, which is where
                                // the next window starts once this pass succeeds.
                                DataTable dtEntryRecord = Logic.DbMethods.GetTemperatureRecord(1, lastTemperatureNotificationCheck, temperatureCheckEnd);
                                if (dtEntryRecord != null && dtEntryRecord.Rows.Count > 0)
                                {
                                    Log.Debug((UseCloud ? ClientId : "") + " Have temperature records to notify");
                                    // One message set is built per record, and the record's device
                                    // column fills the device slot. Five records from one device
                                    // give five e-mails and five SMS per number.
                                    for (int index2 = 0; index2 < dtEntryRecord.Rows.Count; index2++)
                                    {
                                        // With both recipient lists empty, the records are still
                                        // read and the start point still advances. Those records
                                        // are therefore not offered again once recipients are
                                        // added.
                                        if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" || dt.Rows[index]["sendToSpecificSMS"].ToString() != "")
                                        {
                                            string emailSubject = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorSubjectTemplate"].ToString(),
                                                DateTime.Now, "", "", "", "", "", null, "", "", dtEntryRecord.Rows[index2]["device"].ToString(), "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                                            string emailBody = Utils.replaceStringTemplates(null, dt.Rows[index]["superiorBodyTemplate"].ToString(),
                                                DateTime.Now, "", "", "", "", "", null, "", "", dtEntryRecord.Rows[index2]["device"].ToString(), "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                                            // The debug line writes the recipient list and the
                                            // full body text before the e-mail is queued.
                                            if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" && emailSubject != "" && emailBody != "")
                                            {
                                                Log.Debug(string.Format("{0} Send email to {1}, body {2} ", 
                                                    (UseCloud ? ClientId : ""),
                                                    dt.Rows[index]["sendToSpecificEmail"],
                                                    emailBody));
                                                Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), dt.Rows[index]["sendToSpecificEmail"].ToString().Replace(',', ';'), emailSubject, emailBody, "", false, true,
                                                                Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                            }
                                            if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "" && emailBody != "")
                                            {
                                                string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                foreach (string mobileNumber in sendTOSMSList)
                                                {
                                                    if (mobileNumber != "")
                                                    {
                                                        Log.Debug((UseCloud ? ClientId : "") + " Send SMS to "+ mobileNumber + ", body " + emailBody + " ");
                                                        Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                // Only reached when the whole temperature pass succeeds. If it
                                // throws, the same window from lastTemperatureNotificationCheck is
                                // read again on the next run, so records in it can be notified
                                // more than once.
                                lastTemperatureNotificationCheck = temperatureCheckEnd;
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }

                            // lastProcess gets dateAlert, which is no later than
                            // temperatureCheckEnd. The row stamp and the in-memory start point
                            // therefore differ by the time spent before the query.
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule)
                        {
                            // Stray movements: all movements without a work code for the alert's
                            // employees, since an in-memory start point, are read in one query.
                            // Each movement is then tested against that employee's entry, exit and
                            // break windows for today.
                            try
                            {
                                DataTable dtEmployeeAlertsOutSchedule = Logic.DbMethods.getEmployeesAlertsByAlerts(dt.Rows[index]["idAlerts"].ToString());
                                // These employee alert rows supply idEmployees for the query list.
                                // They are searched again per movement to pick the row handed to
                                // NeedToSendEmails.
                                if (dtEmployeeAlertsOutSchedule != null && dtEmployeeAlertsOutSchedule.Rows.Count > 0)
                                {
                                    string employeesList = "";
                                    foreach (DataRow row in dtEmployeeAlertsOutSchedule.Rows)
                                    {
                                        // Employees excluded by the fingerprint rule are left out
                                        // of the list, so their movements are never read.
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, row["idEmployees"].ToString()))
                                        {
                                            continue;
                                        }

                                        if (employeesList == "")
                                        {
                                            // Ids are quoted, with single quotes doubled, and
                                            // joined with commas into a literal list for the
                                            // movement query. Example: a, b becomes 'a', 'b'.
                                            employeesList = String.Format("'{0}'", row["idEmployees"].ToString().Replace("'", "''"));
                                        }
                                        else
                                        {
                                            employeesList += String.Format(", '{0}'", row["idEmployees"].ToString().Replace("'", "''"));
                                        }
                                    }
                                    // If every employee was excluded by the fingerprint rule, the
                                    // list stays empty and no movement query runs, but the start
                                    // point below still advances to dateAlert.
                                    if (employeesList != "")
                                    {
                                        // Reads movements without a work code from the last
                                        // processed point up to dateAlert. The starting point is
                                        // kept in memory, not in the alert row.
                                        DataTable movList = Logic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFrominterval(employeesList, lastImmediateWhenMovementsOutsideSchedule, dateAlert, false);
                                        if (movList != null && movList.Rows.Count > 0)
                                        {
                                            // Movements are handled one by one, so an employee
                                            // with four stray movements in the window gets four
                                            // notifications.
                                            foreach (DataRow row in movList.Rows)
                                            {
                                                DateTime dateMov = Convert.ToDateTime(row["date"]);
                                                // Finds the alert row for the movement's employee.
                                                // Its first match is the row used for the
                                                // notification.
                                                DataRow[] alerts = dtEmployeeAlertsOutSchedule.Select(String.Format("idEmployees = '{0}' ",  row["idEmployees"].ToString()));
                                                // A movement with no matching alert row sends
                                                // nothing.
                                                if (alerts.Length > 0)
                                                {
                                                    // The holiday and schedule lookups run for every
                                                    // movement and always use dateAlert, not the
                                                    // movement's own date. Only the first schedule row
                                                    // is used below.
                                                    if (!Logic.Core.VerifyHolidays(dateAlert, row["idEmployees"].ToString()) && Logic.Core.HasEmployeeSchedule(row["idEmployees"].ToString(), dateAlert, out dtEmployeeScheduleList, out hasOverwork, out hasMarking))
                                                    {
                                                        // When isento is set, no schedule windows are
                                                        // checked and no alert is sent.
                                                        if (!Convert.ToBoolean(dtEmployeeScheduleList.Rows[0]["isento"]))
                                                        {
                                                            //Check if have dont flexible entry time
                                                            DateTime entryHour = Convert.ToDateTime(dtEmployeeScheduleList.Rows[0]["entryHour"]);
                                                            // Keeps only the time of day from the schedule and
                                                            // rebuilds it on dateAlert's date. All windows below
                                                            // are therefore for the current day, and one that
                                                            // crosses midnight is not built across two days.
                                                            entryHour = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                                                            DateTime startEntryHour = Convert.ToDateTime(dtEmployeeScheduleList.Rows[0]["startEntryHour"]);
                                                            // startEntryHour is treated as a length of time, and
                                                            // only its time of day counts. Example: entryHour
                                                            // 09:00 with startEntryHour 00:30 opens the window
                                                            // at 08:30. With stopEntryHour 00:15 it closes at
                                                            // 09:15 (line below).
                                                            DateTime startEntryInterval = entryHour.AddHours(-startEntryHour.Hour).AddMinutes(-startEntryHour.Minute).AddSeconds(-startEntryHour.Second);
                                                            DateTime stopEntryHour = Convert.ToDateTime(dtEmployeeScheduleList.Rows[0]["stopEntryHour"]);
                                                            DateTime stopEntryInterval = entryHour.AddHours(stopEntryHour.Hour).AddMinutes(stopEntryHour.Minute).AddSeconds(stopEntryHour.Second);
                                                            DateTime exitHour = Convert.ToDateTime(dtEmployeeScheduleList.Rows[0]["exitHour"]);
                                                            exitHour = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                                                            DateTime startExitHour = Convert.ToDateTime(dtEmployeeScheduleList.Rows[0]["startExitHour"]);
                                                            // The exit window follows the same rule as the entry
                                                            // window. Example: exit 18:00 with startExitHour
                                                            // 00:30 and stopExitHour 00:30 gives 17:30 to 18:30.
                                                            DateTime startExitInterval = exitHour.AddHours(-startExitHour.Hour).AddMinutes(-startExitHour.Minute).AddSeconds(-startExitHour.Second);
                                                            DateTime stopExitHour = Convert.ToDateTime(dtEmployeeScheduleList.Rows[0]["stopExitHour"]);
                                                            DateTime stopExitInterval = exitHour.AddHours(stopExitHour.Hour).AddMinutes(stopExitHour.Minute).AddSeconds(stopExitHour.Second);

                                                            // A movement before the entry window opens always
                                                            // alerts. A movement between the entry and exit
                                                            // windows alerts only when it falls outside every
                                                            // break window. A movement after the exit window
                                                            // closes alerts too.
                                                            if (dateMov < startEntryInterval)
                                                            {
                                                                // The notification uses the first matching employee
                                                                // alert row and the current time, not the time of
                                                                // the movement. Every notification call in this
                                                                // branch passes the same literal values for the
                                                                // other arguments.
                                                                NeedToSendEmails(alerts[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                            }
                                                            else if (dateMov > stopEntryInterval && dateMov < startExitInterval)
                                                            {
                                                                //check breaks
                                                                DataTable dtBreaks = Logic.DbMethods.getSchedulesBreaks(dtEmployeeScheduleList.Rows[0]["idSchedules"].ToString());
                                                                // Breaks are loaded per movement with the schedule's
                                                                // idSchedules, so the lookup repeats even for
                                                                // consecutive movements of the same employee.
                                                                if (dtBreaks != null && dtBreaks.Rows.Count > 0)
                                                                {
                                                                    // Starts true and becomes false as soon as the
                                                                    // movement lies inside any break's exit or entry
                                                                    // window (bounds inclusive). True therefore means
                                                                    // the movement matched no break window, and only
                                                                    // then is an alert sent.
                                                                    bool inBreak = true;
                                                                    // Each break's exit and entry windows are rebuilt on
                                                                    // dateAlert's date with that break's own offsets,
                                                                    // the same way as the day's windows.
                                                                    foreach (DataRow breakRow in dtBreaks.Rows)
                                                                    {
                                                                        DateTime exitHourBreak = Convert.ToDateTime(breakRow["exitHour"]);
                                                                        exitHourBreak = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, exitHourBreak.Hour, exitHourBreak.Minute, exitHourBreak.Second);
                                                                        DateTime entryHourBreak = Convert.ToDateTime(breakRow["entryHour"]);
                                                                        entryHourBreak = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, entryHourBreak.Hour, entryHourBreak.Minute, entryHourBreak.Second);
                                                                        DateTime startExitBreak = Convert.ToDateTime(breakRow["startExitHour"]);
                                                                        DateTime startExitIntervalBreak = exitHourBreak.AddHours(-startExitBreak.Hour).AddMinutes(-startExitBreak.Minute).AddSeconds(-startExitBreak.Second);
                                                                        DateTime stopExitBreak = Convert.ToDateTime(breakRow["stopExitHour"]);
                                                                        DateTime stopExitIntervalBreak = exitHourBreak.AddHours(stopExitBreak.Hour).AddMinutes(stopExitBreak.Minute).AddSeconds(stopExitBreak.Second);
                                                                        DateTime startEntryBreak = Convert.ToDateTime(breakRow["startEntryHour"]);
                                                                        DateTime startEntryIntervalBreak = entryHourBreak.AddHours(-startEntryBreak.Hour).AddMinutes(-startEntryBreak.Minute).AddSeconds(-startEntryBreak.Second);
                                                                        DateTime stopEntryBreak = Convert.ToDateTime(breakRow["stopEntryHour"]);
                                                                        DateTime stopEntryIntervalBreak = entryHourBreak.AddHours(stopEntryBreak.Hour).AddMinutes(stopEntryBreak.Minute).AddSeconds(stopEntryBreak.Second);

                                                                        // Example: break exit 13:00 with offsets 00:10 and
                                                                        // 00:10 spans 12:50 to 13:10. A movement at 13:05
                                                                        // clears inBreak and ends the loop, so no alert is
                                                                        // sent for it.
                                                                        if (dateMov >= startExitIntervalBreak && dateMov <= stopExitIntervalBreak)
                                                                        {
                                                                            inBreak = false;
                                                                            break;
                                                                        }
                                                                        if (dateMov >= startEntryIntervalBreak && dateMov <= stopEntryIntervalBreak)
                                                                        {
                                                                            inBreak = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                    if (inBreak)
                                                                    {
                                                                        // Example: break windows 12:50 to 13:10 and 13:50 to
                                                                        // 14:10. Between the entry and exit windows, a
                                                                        // movement at 11:00 alerts and one at 13:55 does
                                                                        // not.
                                                                        NeedToSendEmails(alerts[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // With no breaks configured, any movement between
                                                                    // the entry and exit windows counts as outside
                                                                    // schedule.
                                                                    NeedToSendEmails(alerts[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                }
                                                            }
                                                            else if (dateMov > stopExitInterval)
                                                            {
                                                                // Movements inside the entry window or the exit
                                                                // window, bounds included, match none of these tests
                                                                // and send nothing. Example: with windows 08:30 to
                                                                // 09:15 and 17:30 to 18:30, movements at 08:45 or
                                                                // 18:30 are silent, while movements at 08:00 or
                                                                // 19:00 alert.
                                                                NeedToSendEmails(alerts[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Reached when the day is a holiday or the employee
                                                        // has no schedule for it. Any movement then alerts.
                                                        NeedToSendEmails(alerts[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            // Runs outside the try, so the movement window moves forward to
                            // dateAlert even after a failure. Movements from a failed run are not
                            // read again.
                            lastImmediateWhenMovementsOutsideSchedule = dateAlert;
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule)
                        {
                            // Missing movements: in the one-minute slots right after the entry
                            // window, the exit window and each break window close, an employee
                            // with no movement inside that window is notified.
                            try
                            {
                                DataTable dtEmployeeAlertsOutSchedule = Logic.DbMethods.getEmployeesAlertsByAlerts(dt.Rows[index]["idAlerts"].ToString());
                                if (dtEmployeeAlertsOutSchedule != null && dtEmployeeAlertsOutSchedule.Rows.Count > 0)
                                {
                                    // Employees are checked one at a time with their own movement
                                    // queries. The stray-movement branch, by contrast, reads all
                                    // movements in a single query.
                                    foreach (DataRow row in dtEmployeeAlertsOutSchedule.Rows)
                                    {
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, row["idEmployees"].ToString()))
                                        {
                                            continue;
                                        }

                                        // A holiday or a day without schedule skips the employee
                                        // here, whereas the stray-movement branch alerts on any
                                        // movement on those days.
                                        if (!Logic.Core.VerifyHolidays(dateAlert, row["idEmployees"].ToString()) && Logic.Core.HasEmployeeSchedule(row["idEmployees"].ToString(), dateAlert, out dtEmployeeSchedule, out hasMarking, out hasOverwork))
                                        {
                                            // Exempt schedules, with isento set, get no checks in
                                            // this branch.
                                            if (!Convert.ToBoolean(dtEmployeeSchedule.Rows[0]["isento"]))
                                            {
                                                //Check if have dont flexible entry time
                                                DateTime entryHour = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["entryHour"]);
                                                entryHour = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                                                DateTime startEntryHour = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["startEntryHour"]);
                                                // The windows are built exactly as in the
                                                // stray-movement branch, so its offset examples
                                                // apply: entry 09:00 with offsets 00:30 and 00:15
                                                // gives 08:30 to 09:15.
                                                DateTime startEntryInterval = entryHour.AddHours(-startEntryHour.Hour).AddMinutes(-startEntryHour.Minute).AddSeconds(-startEntryHour.Second);
                                                DateTime stopEntryHour = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["stopEntryHour"]);
                                                DateTime stopEntryInterval = entryHour.AddHours(stopEntryHour.Hour).AddMinutes(stopEntryHour.Minute).AddSeconds(stopEntryHour.Second);
                                                DateTime exitHour = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["exitHour"]);
                                                exitHour = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                                                DateTime startExitHour = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["startExitHour"]);
                                                DateTime startExitInterval = exitHour.AddHours(-startExitHour.Hour).AddMinutes(-startExitHour.Minute).AddSeconds(-startExitHour.Second);
                                                DateTime stopExitHour = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["stopExitHour"]);
                                                DateTime stopExitInterval = exitHour.AddHours(stopExitHour.Hour).AddMinutes(stopExitHour.Minute).AddSeconds(stopExitHour.Second);

                                                // Fires only when this run lands in the one minute
                                                // just after the entry window closes (both bounds
                                                // exclusive). Example: stopEntryInterval 09:15:00
                                                // matches runs from 09:15:00.001 up to 09:15:59.999.
                                                // If runs are more than a minute apart, the check
                                                // can miss the window entirely.
                                                if (dateAlert > stopEntryInterval && dateAlert < stopEntryInterval.AddMinutes(1))
                                                {
                                                    // Looks for any movement inside the entry window.
                                                    // Only an empty result alerts, and a null result
                                                    // sends nothing.
                                                    DataTable todayMoviments2 = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(row["idEmployees"].ToString(), startEntryInterval, stopEntryInterval, false);

                                                    // Only an empty result alerts. A null result sends
                                                    // nothing.
                                                    if (todayMoviments2 != null && todayMoviments2.Rows.Count == 0)
                                                    {
                                                        NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                    }
                                                }
                                                else if (dateAlert > stopExitInterval && dateAlert < stopExitInterval.AddMinutes(1))
                                                {
                                                    // The same one-minute rule applies after the exit
                                                    // window closes, looking for any movement between
                                                    // startExitInterval and stopExitInterval. As an
                                                    // else-if, it is not reached on a run that also
                                                    // falls in the entry slot.
                                                    DataTable todayMoviments2 = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(row["idEmployees"].ToString(), startExitInterval, stopExitInterval, false);
                                                    if (todayMoviments2 != null && todayMoviments2.Rows.Count == 0)
                                                    {
                                                        NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                    }
                                                }
                                                else if (dateAlert > stopEntryInterval && dateAlert < startExitInterval)
                                                {
                                                    //check breaks
                                                    DataTable dtBreaks = Logic.DbMethods.getSchedulesBreaks(dtEmployeeSchedule.Rows[0]["idSchedules"].ToString());
                                                    // A schedule without breaks sends nothing between
                                                    // the entry and exit slots.
                                                    if (dtBreaks != null && dtBreaks.Rows.Count > 0)
                                                    {
                                                        // Every break is checked here. No
                                                        // proccessTimeAndMovs filter is applied, unlike the
                                                        // movement-failure branch.
                                                        foreach (DataRow breakRow in dtBreaks.Rows)
                                                        {
                                                            DateTime exitHourBreak = Convert.ToDateTime(breakRow["exitHour"]);
                                                            exitHourBreak = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, exitHourBreak.Hour, exitHourBreak.Minute, exitHourBreak.Second);
                                                            DateTime entryHourBreak = Convert.ToDateTime(breakRow["entryHour"]);
                                                            entryHourBreak = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, entryHourBreak.Hour, entryHourBreak.Minute, entryHourBreak.Second);
                                                            DateTime startExitBreak = Convert.ToDateTime(breakRow["startExitHour"]);
                                                            DateTime startExitIntervalBreak = exitHourBreak.AddHours(-startExitBreak.Hour).AddMinutes(-startExitBreak.Minute).AddSeconds(-startExitBreak.Second);
                                                            DateTime stopExitBreak = Convert.ToDateTime(breakRow["stopExitHour"]);
                                                            DateTime stopExitIntervalBreak = exitHourBreak.AddHours(stopExitBreak.Hour).AddMinutes(stopExitBreak.Minute).AddSeconds(stopExitBreak.Second);
                                                            DateTime startEntryBreak = Convert.ToDateTime(breakRow["startEntryHour"]);
                                                            DateTime startEntryIntervalBreak = entryHourBreak.AddHours(-startEntryBreak.Hour).AddMinutes(-startEntryBreak.Minute).AddSeconds(-startEntryBreak.Second);
                                                            DateTime stopEntryBreak = Convert.ToDateTime(breakRow["stopEntryHour"]);
                                                            DateTime stopEntryIntervalBreak = entryHourBreak.AddHours(stopEntryBreak.Hour).AddMinutes(stopEntryBreak.Minute).AddSeconds(stopEntryBreak.Second);

                                                            // Each break gets its own one-minute check after its
                                                            // exit window closes and after its entry window
                                                            // closes. Each uses only the movements inside that
                                                            // window.
                                                            if (dateAlert > stopExitIntervalBreak && dateAlert < stopExitIntervalBreak.AddMinutes(1))
                                                            {
                                                                // Example: break exit 13:00 with offsets 00:10 gives
                                                                // 12:50 to 13:10. This check runs on a pass strictly
                                                                // between 13:10:00 and 13:11:00.
                                                                DataTable todayMoviments2 = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(row["idEmployees"].ToString(), startExitIntervalBreak, stopExitIntervalBreak, false);
                                                                if (todayMoviments2 != null && todayMoviments2.Rows.Count == 0)
                                                                {
                                                                    NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                }
                                                            }
                                                            else if (dateAlert > stopEntryIntervalBreak && dateAlert < stopEntryIntervalBreak.AddMinutes(1))
                                                            {
                                                                // As an else-if, the entry check is skipped on a
                                                                // pass that also lands in the exit check's minute
                                                                // for the same break.
                                                                DataTable todayMoviments2 = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(row["idEmployees"].ToString(), startEntryIntervalBreak, stopEntryIntervalBreak, false);
                                                                if (todayMoviments2 != null && todayMoviments2.Rows.Count == 0)
                                                                {
                                                                    NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeImmediateMovimentFailure)
                        {
                            // Movement failure: the day's movements are read once and compared
                            // with the schedule in the minute after the entry window, the exit
                            // window and each break's entry window close. Vacations are excluded
                            // here as well as holidays.
                            try
                            {
                                Log.Debug((UseCloud ? ClientId : "") + " oidAlertsTypeImmediateMovimentFailure");
                                DataTable dtEmployeeAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dt.Rows[index]["idAlerts"].ToString());
                                Log.Debug(string.Format("{0} dtEmployeesAlertsLate.Rows.Count: {1}", (UseCloud ? ClientId : ""), dtEmployeeAlertsLate != null ? dtEmployeeAlertsLate.Rows.Count : 0));
                                // A null table is logged as a count of 0 and then skipped, like an
                                // empty one.
                                if (dtEmployeeAlertsLate != null && dtEmployeeAlertsLate.Rows.Count > 0)
                                {
                                    foreach (DataRow row in dtEmployeeAlertsLate.Rows)
                                    {
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, row["idEmployees"].ToString()))
                                        {
                                            Log.Debug((UseCloud ? ClientId : "") + " need fingerprint");
                                            continue;
                                        }
                                        string idEmployee = row["idEmployees"].ToString();
                                        Log.Debug((UseCloud ? ClientId : "") + " idEmployees: "+ idEmployee);

                                        //Check if employee is on vacations
                                        if (!Logic.Core.VerifyHolidays(dateAlert, idEmployee) && Logic.Core.HasEmployeeSchedule(row["idEmployees"].ToString(), dateAlert, out workingSchedule, out hasOverwork, out hasMarking) &&
                                            !Logic.Core.IsEmployeeOnVacations(idEmployee, dateAlert, out vacationPeriod))
                                        {
                                            Log.Debug((UseCloud ? ClientId : "") + " proccess");
                                            // Exempt schedules skip every check. The debug lines
                                            // trace how far each employee got.
                                            if (!Convert.ToBoolean(workingSchedule.Rows[0]["isento"]))
                                            {
                                                Log.Debug((UseCloud ? ClientId : "") + " !isento");
                                                
                                                // startOfDay and endOfDay are used as stored, while
                                                // the entry and exit times keep only their time of
                                                // day and move onto dateAlert's date. The movement
                                                // read below spans the stored bounds.
                                                DateTime startOfDay = Convert.ToDateTime(workingSchedule.Rows[0]["startOfDay"]);
                                                DateTime endOfDay = Convert.ToDateTime(workingSchedule.Rows[0]["endOfDay"]);
                                                bool hasStartPreviousDay = Convert.ToBoolean(workingSchedule.Rows[0]["startPreviousDay"]);
                                                // This day's movements are read once from startOfDay
                                                // to endOfDay and shared by every check below. All
                                                // counts compare against this set.
                                                DataTable todayMoviments = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startOfDay, endOfDay, false);


                                                DateTime entryHour = Convert.ToDateTime(workingSchedule.Rows[0]["entryHour"]);
                                                entryHour = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                                                DateTime startEntryHour = Convert.ToDateTime(workingSchedule.Rows[0]["startEntryHour"]);
                                                DateTime startEntryInterval = entryHour.AddHours(-startEntryHour.Hour).AddMinutes(-startEntryHour.Minute).AddSeconds(-startEntryHour.Second);

                                                DateTime stopEntryHour = Convert.ToDateTime(workingSchedule.Rows[0]["stopEntryHour"]);
                                                DateTime stopEntryInterval = entryHour.AddHours(stopEntryHour.Hour).AddMinutes(stopEntryHour.Minute).AddSeconds(stopEntryHour.Second);
                                                DateTime exitHour = Convert.ToDateTime(workingSchedule.Rows[0]["exitHour"]);
                                                exitHour = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                                                DateTime startExitHour = Convert.ToDateTime(workingSchedule.Rows[0]["startExitHour"]);
                                                DateTime startExitInterval = exitHour.AddHours(-startExitHour.Hour).AddMinutes(-startExitHour.Minute).AddSeconds(-startExitHour.Second);

                                                DateTime stopExitHour = Convert.ToDateTime(workingSchedule.Rows[0]["stopExitHour"]);
                                                DateTime stopExitInterval = exitHour.AddHours(stopExitHour.Hour).AddMinutes(stopExitHour.Minute).AddSeconds(stopExitHour.Second);

                                                // The isento argument is always false here, because
                                                // exempt schedules were filtered out above. The
                                                // query uses the same day bounds as the movement
                                                // read, plus dateAlert's date.
                                                DataTable dtDayAbsences = Logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, startOfDay, endOfDay, dateAlert.Date,
                                                    Convert.ToBoolean(workingSchedule.Rows[0]["isento"]), false, true);
                                                // Any absence on this date suppresses every
                                                // notification for the employee. Only a debug line
                                                // is written.
                                                if (dtDayAbsences != null && dtDayAbsences.Rows.Count > 0)
                                                {
                                                    Log.Debug((UseCloud ? ClientId : "") + " absence");
                                                }
                                                else
                                                {
                                                    // These debug lines record the compared times and
                                                    // the movement count. They make no decision.
                                                    Log.Debug(String.Format("{0} dateNow: {1}", (UseCloud ? ClientId : ""), dateAlert));
                                                    Log.Debug(String.Format("{0} stopEntryHour: {1}", (UseCloud ? ClientId : ""), stopEntryInterval));
                                                    Log.Debug(String.Format("{0} stopExitHour: {1}", (UseCloud ? ClientId : ""), stopExitInterval));
                                                    Log.Debug(string.Format("{0} todayMoviments.Rows.Count: {1}", (UseCloud ? ClientId : ""), todayMoviments.Rows.Count));
                                                    Log.Debug(String.Format("{0} stopEntryHour: {1}", (UseCloud ? ClientId : ""), stopEntryInterval));
                                                    Log.Debug(String.Format("{0} startExitHour: {1}", (UseCloud ? ClientId : ""), startExitInterval));

                                                    // Both bounds are inclusive here, unlike the alert
                                                    // type above. It still needs a run inside the minute
                                                    // after stopEntryInterval to notify.
                                                    if (dateAlert >= stopEntryInterval && dateAlert <= stopEntryInterval.AddMinutes(1))
                                                    {
                                                        //dont have entry
                                                        if (todayMoviments.Rows.Count == 0)
                                                        {
                                                            // On the entry check, only a day with no movements
                                                            // at all alerts. Any movement, even one outside the
                                                            // entry window, counts as an entry here, because the
                                                            // set spans the whole day.
                                                            NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                        }
                                                    }
                                                    else if (dateAlert >= stopExitInterval && dateAlert <= stopExitInterval.AddMinutes(1))
                                                    {
                                                        // With no movements at all by the end of the exit
                                                        // window, the alert is sent without counting breaks.
                                                        if (todayMoviments.Rows.Count == 0)
                                                        {
                                                            NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                        }
                                                        else
                                                        {
                                                            // This is the number of movements a complete day
                                                            // would have: an entry and an exit, plus an out and
                                                            // a back for each break. Example: 2 breaks gives 2 +
                                                            // 2*2 = 6. Any other count goes on to the
                                                            // early-leave check.
                                                            int missNumMovsAbsence = 2;
                                                            // A null or empty breaks table leaves the expected
                                                            // count at 2. Breaks with proccessTimeAndMovs set
                                                            // are counted here too, although the break checks
                                                            // below skip them.
                                                            DataTable dtBreaks = Logic.DbMethods.getSchedulesBreaks(workingSchedule.Rows[0]["idSchedules"].ToString());
                                                            if (dtBreaks != null && dtBreaks.Rows.Count > 0)
                                                                missNumMovsAbsence += 2 * dtBreaks.Rows.Count;

                                                            if (todayMoviments.Rows.Count != missNumMovsAbsence)
                                                            {
                                                                //check if employee left early, because employee can have periods of ausencia
                                                                DataRow[] mov = todayMoviments.Select(String.Format("date <= '{0:yyyy-MM-dd HH:mm}' AND date >= '{1:yyyy-MM-dd HH:mm}'", stopExitInterval, startExitInterval.AddHours(-2)));
                                                                // Example: an exit window of 17:30 to 18:30 searches
                                                                // 15:30 to 18:30, with both bounds formatted to the
                                                                // minute. Finding no movement there sends the alert,
                                                                // and finding one sends nothing even when the total
                                                                // count is off.
                                                                if (mov.Length == 0)
                                                                {
                                                                    NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (dateAlert >= stopEntryInterval && dateAlert <= startExitInterval)
                                                    {
                                                        //check breaks
                                                        DataTable dtBreaks = Logic.DbMethods.getSchedulesBreaks(workingSchedule.Rows[0]["idSchedules"].ToString());
                                                        if (dtBreaks != null && dtBreaks.Rows.Count > 0)
                                                        {
                                                            // Only the minute after each break's entry window
                                                            // closes is checked in this branch. Nothing fires
                                                            // after a break's exit window, unlike the
                                                            // missing-movement branch.
                                                            foreach (DataRow breakRow in dtBreaks.Rows)
                                                            {
                                                                // Breaks with proccessTimeAndMovs set are never
                                                                // checked here.
                                                                if (Convert.ToBoolean(breakRow["proccessTimeAndMovs"]))
                                                                {
                                                                    continue;
                                                                }
                                                                DateTime exitHourBreak = Convert.ToDateTime(breakRow["exitHour"]);
                                                                exitHourBreak = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, exitHourBreak.Hour, exitHourBreak.Minute, exitHourBreak.Second);
                                                                DateTime entryHourBreak = Convert.ToDateTime(breakRow["entryHour"]);
                                                                entryHourBreak = new DateTime(dateAlert.Year, dateAlert.Month, dateAlert.Day, entryHourBreak.Hour, entryHourBreak.Minute, entryHourBreak.Second);
                                                                DateTime startExitBreak = Convert.ToDateTime(breakRow["startExitHour"]);
                                                                DateTime startExitIntervalBreak = exitHourBreak.AddHours(-startExitBreak.Hour).AddMinutes(-startExitBreak.Minute).AddSeconds(-startExitBreak.Second);
                                                                DateTime stopExitBreak = Convert.ToDateTime(breakRow["stopExitHour"]);
                                                                DateTime stopExitIntervalBreak = exitHourBreak.AddHours(stopExitBreak.Hour).AddMinutes(stopExitBreak.Minute).AddSeconds(stopExitBreak.Second);
                                                                DateTime startEntryBreak = Convert.ToDateTime(breakRow["startEntryHour"]);
                                                                DateTime startEntryIntervalBreak = entryHourBreak.AddHours(-startEntryBreak.Hour).AddMinutes(-startEntryBreak.Minute).AddSeconds(-startEntryBreak.Second);
                                                                DateTime stopEntryBreak = Convert.ToDateTime(breakRow["stopEntryHour"]);
                                                                DateTime stopEntryIntervalBreak = entryHourBreak.AddHours(stopEntryBreak.Hour).AddMinutes(stopEntryBreak.Minute).AddSeconds(stopEntryBreak.Second);



                                                                // Fires in the minute after a break's entry window
                                                                // closes. With no movements at all for the day, the
                                                                // alert is sent straight away.
                                                                if (dateAlert > stopEntryIntervalBreak && dateAlert < stopEntryIntervalBreak.AddMinutes(1))
                                                                {
                                                                    if (todayMoviments.Rows.Count == 0)
                                                                    {
                                                                        NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Example: an exit window opening at 12:50 and an
                                                                        // entry window closing at 14:10, with movements at
                                                                        // 13:00 and 14:00, count as a taken break, while one
                                                                        // movement alone alerts. The whole day's set is
                                                                        // searched, so any two movements in that span pass.
                                                                        DataRow[] mov = todayMoviments.Select(String.Format("date >= '{0:yyyy-MM-dd HH:mm}' AND date <= '{1:yyyy-MM-dd HH:mm}'", startExitIntervalBreak, stopEntryIntervalBreak));
                                                                        // A break counts as taken only when at least two
                                                                        // movements (out and back) fall between the opening
                                                                        // of its exit window and the close of its entry
                                                                        // window.
                                                                        if (mov.Length < 2)
                                                                        {
                                                                            NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeCountPeopleMinimunPeople ||
                            idAlertType == Oids.oidAlertsTypeCountPeopleMaximunPeople)
                        {
                            // People counting: for every access zone, the latest registers of its
                            // devices are summed, and the net count is compared with a threshold
                            // from properties.
                            try
                            {
                                int checkValueInterval = 0;
                                int hasMinToSend = 0;
                                // Example: properties 50|60 gives a threshold of 50 people and a
                                // 60-minute resend gap. A bad first part leaves both at 0. A bad
                                // second part keeps the threshold and turns the gap off.
                                string[] properties = dt.Rows[index]["properties"].ToString().Split(new char[] { '|' });
                                try
                                {
                                    if (properties.Length >= 1)
                                        checkValueInterval = Convert.ToInt32(properties[0]);
                                    if (properties.Length >= 2)
                                        hasMinToSend = Convert.ToInt32(properties[1]);
                                }
                                catch (Exception exp)
                                {
                                    Log.Error((UseCloud ? ClientId : "") + " ", exp);
                                }

                                // A value of 0, or a missing or unparsable second property, turns
                                // the resend throttle off. The check uses the first row returned
                                // for the alert.
                                if (hasMinToSend > 0)
                                {
                                    DataTable dtEmailsAlert = Logic.DbMethods.GetAlertsEmailByAlert(dt.Rows[index]["idAlerts"].ToString());
                                    // Without any queued e-mails for the alert, the throttle
                                    // passes and the zones are checked.
                                    if (dtEmailsAlert != null && dtEmailsAlert.Rows.Count > 0)
                                    {
                                        try
                                        {
                                            // An empty or unparsable dateSend is swallowed by the
                                            // empty catch, and the alert is then processed as
                                            // though no throttle applied.
                                            DateTime lastEmailDate = Convert.ToDateTime(dtEmailsAlert.Rows[0]["dateSend"]);
                                            if (System.DateTime.Now <= lastEmailDate.AddMinutes(hasMinToSend))
                                            {
                                                // This continue belongs to the outer alert loop, so
                                                // it also skips UpdateAlertsLastProcess at the end
                                                // of this branch. While the last queued e-mail is
                                                // younger than hasMinToSend minutes, the alert keeps
                                                // its old lastProcess and is offered again on the
                                                // next run. Example: hasMinToSend = 60 and the last
                                                // e-mail went out at 10:00, so every run up to and
                                                // including 11:00 ends here.
                                                continue;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                // checkValueInterval defaults to 0 when the property is missing or
                                // fails to parse. A negative value skips the zone check
                                // altogether.
                                if (checkValueInterval >= 0)
                                {
                                    DataTable areasList = Logic.DbMethods.GetAllAcessZones();
                                    // Each zone is evaluated and notified separately. One alert
                                    // can therefore queue a message for every zone that meets the
                                    // condition.
                                    foreach (DataRow areaRow in areasList.Rows)
                                    {
                                        // A zone with no devices is skipped and raises nothing,
                                        // even for the minimum-people type.
                                        DataTable deviceList = Logic.DbMethods.GetAllAccessZonesDevices(areaRow["idAccessZones"].ToString());
                                        if (deviceList != null && deviceList.Rows.Count > 0)
                                        {
                                            string devices = "";
                                            foreach (DataRow devRow in deviceList.Rows)
                                            {
                                                if (devices != "")
                                                {
                                                    devices += ", ";
                                                }
                                                // Device ids are quoted, with single quotes doubled,
                                                // for the literal list passed to the count query.
                                                devices += String.Format("'{0}'", devRow["idDevices"].ToString().Replace("'", "''"));
                                            }
                                            int currentCountPeople = 0;
                                            // The quoted list, for example 'a', 'b' for two
                                            // devices, is passed to the query as plain text.
                                            DataTable dtCurrentCount = Logic.DbMethods.GetLastCountPeopleRegisterByDevices(devices);
                                            // With no register rows the count stays 0. Since the
                                            // threshold here is 0 or more, a minimum-people alert
                                            // then fires for that zone, while a maximum-people
                                            // alert does not.
                                            if (dtCurrentCount != null && dtCurrentCount.Rows.Count > 0)
                                            {
                                                // Example: two devices whose last registers are 12
                                                // in, 5 out and 3 in, 4 out give 7 plus -1, which is
                                                // 6 people.
                                                foreach (DataRow rowCurrentCount in dtCurrentCount.Rows)
                                                {
                                                    int entryValue = rowCurrentCount["entryValue"].ToString() != "" ? Convert.ToInt32(rowCurrentCount["entryValue"]) : 0;
                                                    int exitValue = rowCurrentCount["exitValue"].ToString() != "" ? Convert.ToInt32(rowCurrentCount["exitValue"]) : 0;

                                                    // The occupancy is the net entries minus exits
                                                    // summed over the last register of every device in
                                                    // the zone. Example: 12 in and 5 out gives 7. Empty
                                                    // values count as 0.
                                                    currentCountPeople += (entryValue - exitValue);
                                                }
                                                // Clamped so that more exits than entries read as an
                                                // empty zone, not a negative count.
                                                if (currentCountPeople < 0)
                                                    currentCountPeople = 0;
                                            }

                                            // One type alerts when occupancy is at or below the
                                            // threshold, the other when it is above it. Both are
                                            // handled by this single branch.
                                            if ((idAlertType == Oids.oidAlertsTypeCountPeopleMinimunPeople && currentCountPeople <= checkValueInterval) ||
                                               (idAlertType == Oids.oidAlertsTypeCountPeopleMaximunPeople && currentCountPeople > checkValueInterval))
                                            {
                                                // Only the current time and the portal URL reach the
                                                // templates. No zone name or count value is passed,
                                                // so messages for different zones share one subject
                                                // and body.
                                                if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" || dt.Rows[index]["sendToSpecificSMS"].ToString() != "")
                                                {
                                                    string emailSubject = Utils.replaceStringTemplates(null,
                                                        dt.Rows[index]["superiorSubjectTemplate"].ToString(),
                                                        DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                                                    string emailBody = Utils.replaceStringTemplates(null,
                                                        dt.Rows[index]["superiorBodyTemplate"].ToString(),
                                                        DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                                                    // As in the other branches, commas in the specific
                                                    // list become semicolons and the merge flag comes
                                                    // from the alert row.
                                                    if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "" && emailSubject != "" && emailBody != "")
                                                    {
                                                        Log.Debug(string.Format("{0}Send email to {1}, body {2} ", (UseCloud ? ClientId : ""), dt.Rows[index]["sendToSpecificEmail"], emailBody));
                                                        Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), dt.Rows[index]["sendToSpecificEmail"].ToString().Replace(',', ';'),
                                                                        emailSubject, emailBody, "", false, true, Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                                    }
                                                    if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "" && emailBody != "")
                                                    {
                                                        string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                        foreach (string mobileNumber in sendTOSMSList)
                                                        {
                                                            if (mobileNumber != "")
                                                            {
                                                                Log.Debug((UseCloud ? ClientId : "") + "Send SMS to " + mobileNumber + ", body " + emailBody + " ");
                                                                Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }

                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeNoMovementsUntilEntryTolerance || idAlertType == Oids.oidAlertsTypeImmediateLate)
                        {
                            // Late entry: two alert types share this branch. At the minute the
                            // entry tolerance ends, an employee with no movement between the start
                            // of the day and that moment is notified, with the allowed delay added
                            // to the message.
                            try
                            {

                                DataTable dtEmployeeAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dt.Rows[index]["idAlerts"].ToString());
                                if (dtEmployeeAlertsLate != null && dtEmployeeAlertsLate.Rows.Count > 0)
                                {
                                    foreach (DataRow row in dtEmployeeAlertsLate.Rows)
                                    {
                                        string idEmployee = row["idEmployees"].ToString();

                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, row["idEmployees"].ToString()))
                                        {
                                            continue;
                                        }

                                        //Check if employee is on vacations
                                        if (Logic.Core.VerifyHolidays(dateAlert, idEmployee) || Logic.Core.IsEmployeeOnVacations(idEmployee, dateAlert, out vacationPeriod))
                                        {
                                            // Holidays and vacations skip the employee before any
                                            // schedule is built, so no schedule query runs for
                                            // them.
                                            continue;
                                        }

                                        // The schedule is resolved for dateAlert. Its properties
                                        // give the day bounds and entry times used below.
                                        Schedules schOfEmployee = new Schedules(Logic, idEmployee, dateAlert, true, false, true, false);
                                        // Employees without a schedule for the day, or with an
                                        // exempt one, get no check. Unlike the branches above, the
                                        // schedule comes from the Schedules object rather than
                                        // from HasEmployeeSchedule.
                                        if(schOfEmployee.EmployeeHasSchedule && !schOfEmployee.SchedulesDto.Isento)
                                        {
                                            //check if is absence 
                                            if(Logic.Core.IsEmployeeOnAbsenceForDate(idEmployee, dateAlert, out absencesList, schOfEmployee.SchedulesDto.StartOfDay, schOfEmployee.SchedulesDto.EndOfDay, false))
                                            {
                                                // Only the boolean result decides the skip. The
                                                // absences found are written to absencesList.
                                                continue;
                                            }

                                            // Only hour and minute are compared, so this fires on
                                            // any run within that clock minute. Several runs in
                                            // the same minute each queue a notification.
                                            if (schOfEmployee.SchedulesDto.StopEntryHourDate.Hour == dateAlert.Hour &&
                                                schOfEmployee.SchedulesDto.StopEntryHourDate.Minute == dateAlert.Minute)
                                            {
                                                //check if have mov beetween interval
                                                DataTable dtMovs = Logic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFrominterval(idEmployee, schOfEmployee.SchedulesDto.StartOfDay, schOfEmployee.SchedulesDto.StopEntryHourDate, false);
                                                // A null result counts the same as no movements and
                                                // sends the alert. In the missing-movement branches,
                                                // a null result sends nothing.
                                                if(dtMovs == null || dtMovs.Rows.Count == 0)
                                                {
                                                    // The last argument is the allowed delay as hh:mm.
                                                    // Example: entry 09:00 and stop of entry 09:15 gives
                                                    // "00:15".
                                                    NeedToSendEmails(row, DateTime.Now, "", "", "", "", "", false, true, "", true, "",
                                                        (schOfEmployee.SchedulesDto.StopEntryHourDate - schOfEmployee.SchedulesDto.EntryHourDate).ToString(@"hh\:mm"));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                        else if (idAlertType == Oids.oidAlertsTypeEntryExitDependencies)
                        {
                            // Dependents: access movements of the alert's employees since an
                            // in-memory start point are read. For each employee with dependents,
                            // the dependents and the specific recipients are told of every entry
                            // or exit.
                            try
                            {
                                DataTable dtEmployeeAlertsOutSchedule = Logic.DbMethods.getEmployeesAlertsByAlerts(dt.Rows[index]["idAlerts"].ToString());
                                if (dtEmployeeAlertsOutSchedule != null && dtEmployeeAlertsOutSchedule.Rows.Count > 0)
                                {
                                    string employeesList = "";
                                    foreach (DataRow row in dtEmployeeAlertsOutSchedule.Rows)
                                    {
                                        // The same fingerprint rule as in the stray-movement
                                        // branch keeps excluded employees out of the query list.
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, row["idEmployees"].ToString()))
                                        {
                                            continue;
                                        }

                                        if (employeesList == "")
                                        {
                                            employeesList = String.Format("'{0}'", row["idEmployees"].ToString().Replace("'", "''"));
                                        }
                                        else
                                        {
                                            employeesList += String.Format(", '{0}'", row["idEmployees"].ToString().Replace("'", "''"));
                                        }
                                    }
                                    // As in the stray-movement branch, an empty list means no
                                    // movement query runs, though the start point below still
                                    // advances.
                                    if (employeesList != "")
                                    {
                                        // The window starts at lastEntryExitDependencies, which
                                        // lives in memory rather than in the alert row, and ends
                                        // at dateAlert.
                                        DataTable movList = Logic.DbMethods.GetAccessMovimentsFrominterval(employeesList, lastEntryExitDependencies, dateAlert);
                                        if (movList != null && movList.Rows.Count > 0)
                                        {
                                            // Each movement is handled separately, so an employee
                                            // passing twice in the window gives two rounds of
                                            // e-mails and SMS.
                                            foreach (DataRow row in movList.Rows)
                                            {
                                                // Only movements of employees who have dependents
                                                // produce messages.
                                                DataTable dependences = Logic.DbMethods.GetEmployeesDependencies(row["idEmployees"].ToString());
                                                // Dependents are looked up per movement, so the same
                                                // employee's dependents are loaded again for each of
                                                // their movements.
                                                if (dependences != null && dependences.Rows.Count > 0)
                                                {
                                                    // The employee table fills the template's personal
                                                    // fields. Dependents only receive messages and
                                                    // supply no template data.
                                                    DataTable dtEmployee = Logic.DbMethods.getEmployee(row["idEmployees"].ToString(), true);
                                                    string doorId = row["doorID"].ToString();
                                                    // doorID "1" selects the entry wording. Every other
                                                    // value selects the exit wording.
                                                    string emailSubject = Utils.replaceStringTemplates(dtEmployee, dt.Rows[index]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", doorId == "1" ? "Entrada" : "Saída", "", "", "", "", "", "", "");
                                                    string emailBody = Utils.replaceStringTemplates(dtEmployee, dt.Rows[index]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", doorId == "1" ? "Entrada" : "Saída", "", "", "", "", "", "", "");
                                                    // An empty body stops every e-mail and SMS for this
                                                    // movement. An empty subject stops only the e-mail
                                                    // at the end.
                                                    if (emailBody != "")
                                                    {
                                                        // Addresses are gathered with a ';' after each one,
                                                        // so the finished list ends with a separator, for
                                                        // example first;second; for two dependents.
                                                        string emailTo = "";
                                                        foreach (DataRow dependence in dependences.Rows)
                                                        {
                                                            // sendToSuperior on the alert row turns on e-mail to
                                                            // dependents, and sendToSuperiorSMS turns on SMS.
                                                            // The two flags work independently and are read
                                                            // again for every dependent.
                                                            if (Convert.ToBoolean(dt.Rows[index]["sendToSuperior"]))
                                                            {
                                                                string emailSend = CryptorEngine.Decrypt(dependence["companyEmail"].ToString());
                                                                // Anything shorter than six characters is treated as
                                                                // missing and falls back to the personal address.
                                                                // Addresses that are still too short are dropped.
                                                                if (emailSend == "" || emailSend.Length < 6)
                                                                {
                                                                    emailSend = CryptorEngine.Decrypt(dependence["personalEmail"].ToString());
                                                                }
                                                                if (emailSend != "" && emailSend.Length >= 6)
                                                                {
                                                                    emailTo += emailSend + ";";
                                                                }
                                                            }
                                                            if (Convert.ToBoolean(dt.Rows[index]["sendToSuperiorSMS"]))
                                                            {
                                                                string mobileSend = CryptorEngine.Decrypt(dependence["companyMobilePhone"].ToString());
                                                                // The same six-character rule applies to phone
                                                                // numbers, with the company number tried first.
                                                                if (mobileSend == "" || mobileSend.Length < 6)
                                                                {
                                                                    mobileSend = CryptorEngine.Decrypt(dependence["personalMobilePhone"].ToString());
                                                                }
                                                                // Example: a five-character decrypted company number
                                                                // falls back to the personal number. If that is also
                                                                // shorter than six characters, this dependent gets
                                                                // no SMS.
                                                                if (mobileSend != "" && mobileSend.Length >= 6)
                                                                {
                                                                    // Each dependent's SMS is queued right away, with
                                                                    // the id taken from the alert row's
                                                                    // idEmployeesAlerts column.
                                                                    Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idEmployeesAlerts"].ToString(), mobileSend, emailBody, false);
                                                                }
                                                            }
                                                        }

                                                        if (dt.Rows[index]["sendToSpecificEmail"].ToString() != "")
                                                        {
                                                            // The specific recipients are appended to the
                                                            // dependents' addresses, and all of them go into one
                                                            // e-mail.
                                                            emailTo += dt.Rows[index]["sendToSpecificEmail"].ToString() + ";";
                                                        }
                                                        // Specific numbers are queued once per movement
                                                        // under the alert id, whereas dependents' SMS use
                                                        // the idEmployeesAlerts column.
                                                        if (dt.Rows[index]["sendToSpecificSMS"].ToString() != "")
                                                        {
                                                            string[] sendTOSMSList = dt.Rows[index]["sendToSpecificSMS"].ToString().Split(new char[] { ';' });
                                                            foreach (string mobileNumber in sendTOSMSList)
                                                            {
                                                                if (mobileNumber != "")
                                                                {
                                                                    Logic.DbMethods.AddAlertsSMS(dt.Rows[index]["idAlerts"].ToString(), mobileNumber, emailBody, false);
                                                                }
                                                            }
                                                        }

                                                        // The e-mail is queued only when at least one
                                                        // recipient was gathered and the subject is not
                                                        // empty. SMS messages above are queued regardless of
                                                        // this.
                                                        if (emailTo != "" && emailSubject != "")
                                                        {
                                                            // Commas in the gathered list, which can come from
                                                            // sendToSpecificEmail, become semicolons before the
                                                            // single e-mail is queued.
                                                            Logic.DbMethods.AddAlertsEmail(dt.Rows[index]["idAlerts"].ToString(), emailTo.Replace(',', ';'), emailSubject, emailBody, "", false, false,
                                                                    Convert.ToBoolean(dt.Rows[index]["mergeEmailsIntoOne"]));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error((UseCloud ? ClientId : "") + " ", exp);
                            }
                            // Moves the dependents' window forward to dateAlert whether or not the
                            // pass succeeded. The next run only reads movements after this point.
                            lastEntryExitDependencies = dateAlert;
                            Logic.DbMethods.UpdateAlertsLastProcess(dt.Rows[index]["idAlerts"].ToString(), dateAlert);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Catches failures outside the per-alert blocks, such as the employee or visitor
                // passes. The rest of this run is abandoned.
                Log.Error((UseCloud ? ClientId : "") + " Error recalc data: " + exp.Message, exp);
            }
        }
    }
}
