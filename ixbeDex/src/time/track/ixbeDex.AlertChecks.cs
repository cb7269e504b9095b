/*
 * Decides whether a configured alert is due and scans an employee's document end dates to send
 * expiry warnings. NeedToExecute matches an alert row's schedule against the moment being checked.
 * CheckAndSendAlertsDocumentsEnding maps each document-kind code to a data query and hands the
 * rows to ProcessDocuments, which calls NeedToSendEmails when a date falls on the warning date.
 * The remaining helpers filter by fingerprint presence, recognise a fixed set of alert types, test
 * whether the employee's working day has ended, and split an alert's properties string.
 */
using System;
using System.Data;
using System.ServiceProcess;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Supports three schedule modes. A monthly alert fires on the matching day of the month. A
        /// repeating alert fires on listed weekdays. A one-off alert fires on its stored date. For
        /// the last two, the stored hour and minute must also equal those of dateToStart, so a
        /// match holds only within that one minute.
        /// </summary>
        bool NeedToExecute(DataRow dr, DateTime dateToStart)
        {
            bool ok = false;
            try
            {
                bool oneTimePerMonth = Convert.ToBoolean(dr["oneTimePerMonth"]);

                // The monthly branch returns on the day match alone and never reaches the time
                // comparison below.
                if (oneTimePerMonth)
                {
                    int dayOfMonth = Convert.ToInt32(dr["dayOfMonth"]);
                    if (dateToStart.Day == dayOfMonth)
                    {
                        return true;
                    }
                }
                else
                {
                    bool repeat = Convert.ToBoolean(dr["repeat"]);
                    if (repeat)
                    {
                        string daysToRepeat = dr["daysToRepeat"].ToString();
                        string day = "1";
                        // Weekdays map to codes from Sunday=1 to Saturday=7. Contains is a
                        // substring test, so with daysToRepeat "2,4,6" a Wednesday ("4") matches.
                        switch (dateToStart.DayOfWeek.ToString())
                        {
                            case "Sunday":
                                day = "1";
                                break;
                            case "Monday":
                                day = "2";
                                break;
                            case "Tuesday":
                                day = "3";
                                break;
                            case "Wednesday":
                                day = "4";
                                break;
                            case "Thursday":
                                day = "5";
                                break;
                            case "Friday":
                                day = "6";
                                break;
                            case "Saturday":
                                day = "7";
                                break;
                        }

                        if (daysToRepeat.Contains(day))
                        {
                            ok = true;
                        }
                    }
                    else
                    {
                        DateTime dbDate = Convert.ToDateTime(dr["date"]);

                        // Only the calendar date is compared here; the time of day is checked
                        // afterwards.
                        if (dbDate.Day == dateToStart.Day && dbDate.Month == dateToStart.Month && dbDate.Year == dateToStart.Year)
                        {
                            ok = true;
                        }
                    }

                    if (ok)
                    {
                        // A stored time of "08:30" splits into ["08","30"], giving 08:30:00 on
                        // dateToStart's date. Missing parts default to 0.
                        string[] dbTime = dr["time"].ToString().Split(':');
                        DateTime dtTimeFromDb = new DateTime(
                            dateToStart.Year, dateToStart.Month, dateToStart.Day,
                            (dbTime.Length > 0 ? Convert.ToInt32(dbTime[0]) : 0),
                            (dbTime.Length > 1 ? Convert.ToInt32(dbTime[1]) : 0),
                            (dbTime.Length > 2 ? Convert.ToInt32(dbTime[2]) : 0)
                            );
                        if (dtTimeFromDb.Hour == dateToStart.Hour && dtTimeFromDb.Minute == dateToStart.Minute)
                        {
                            return true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure, such as a bad conversion from the row, is logged and the method
                // returns false. The client id prefixes the message when UseCloud is set.
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error function needToExecute: " + e.Message, e);
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the option is on and the employee has no fingerprint rows,
        /// including when the query returns null. When the option is off it always returns false.
        /// </summary>
        bool NeedFingerPrintToSendAlert(bool onlySendIfEmployeeHasFingerPrint, string idEmployees)
        {
            if (onlySendIfEmployeeHasFingerPrint)
            {
                DataTable dtFingerPrint = Logic.DbMethods.GetEmployeeFingerPrint(idEmployees);
                if (dtFingerPrint == null || dtFingerPrint.Rows.Count == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only for the five fixed alert-type identifiers below. Any other value, including
        /// null, gives false.
        /// </summary>
        bool AlertsToCheckExecution(string typeAlert)
        {
            const string botWarning = "47234c52-0764-42ae-8202-55e6d168c81e";
            const string endOfContract = "cd5df96e-2a65-42b7-9369-7dde78d2419a";
            const string datesWarning = "08d8268f-7d1f-4cc5-9380-0238302a9f20";
            const string birthdayDate = "7406a2d9-1f29-4953-8228-e6620f73b735";
            const string warningEndIdentityCard = "d22cd6a4-51f5-4ad0-b1bf-921ac7d277c5";

            return typeAlert == warningEndIdentityCard || typeAlert == botWarning || typeAlert == endOfContract || typeAlert == birthdayDate || typeAlert == datesWarning;
        }

        /// <summary>
        /// The Schedules instance is always handed back through the out parameter, even when the
        /// method returns false.
        /// </summary>
        bool AlertCanBeProcessed(string idEmployees, DateTime dateProcess, out Schedules schedules, DateTime dateNow)
        {
            schedules = new Schedules(Logic, idEmployees, dateProcess, true, false, true, false);
            if (dateNow > schedules.SchedulesDto.EndOfDay) //apenas se a hora atual for superior ao fim do dia do colaborador
            {
                return true;
            }

            return false;
        }

        (int delay, string message) ParseProperties(string properties)
        {
            // For "delay=15:Text" this yields delay 15 and message "Text". A non-numeric delay
            // becomes 0. Only the text between the first and second colon is kept as the message.
            // Input without a colon gives (0, "").
            string[] propertiesDetails = properties.Split(':');
            if (propertiesDetails.Length > 1)
            {
                int.TryParse(propertiesDetails[0].Split('=')[1], out int delay);
                string messageToShow = propertiesDetails[1];

                return (delay, messageToShow);
            }

            return (0, string.Empty);
        }

        void CheckAndSendAlertsDocumentsEnding(DataRow drEmployeesAlerts, string idEmployees, string documents, DateTime warningDate)
        {
            // After commas are stripped, each remaining character is a document-kind code. Unknown
            // codes are ignored, and a repeated code is processed again.
            documents = documents.Replace(",", "");
            foreach (char documentId in documents)
            {
                switch (documentId)
                {
                    case '1':
                        ProcessDocuments(drEmployeesAlerts, idEmployees, warningDate, Logic.DbMethods.GetEmployeeContracts(idEmployees), "endDate");
                        break;
                    case '2':
                        ProcessDocuments(drEmployeesAlerts, idEmployees, warningDate, Logic.DbMethods.GetEmployeeSkills(idEmployees), "dateEnd");
                        break;
                    case '3':
                        ProcessDocuments(drEmployeesAlerts, idEmployees, warningDate, Logic.DbMethods.GetEmployeeCareerFunction(idEmployees), "endDate");
                        break;
                    case '4':
                        ProcessDocuments(drEmployeesAlerts, idEmployees, warningDate, Logic.DbMethods.getAllAptitudeExamsEmployee(idEmployees), "expirationDate");
                        break;
                    case '5':
                        ProcessDocuments(drEmployeesAlerts, idEmployees, warningDate, Logic.DbMethods.GetEmployeeOperationalSkills(idEmployees), "dateEnd");
                        break;
                    case '6':
                        // Code 6 takes its date from the alert row itself, stored encrypted,
                        // rather than from a separate query. It is compared directly instead of
                        // going through ProcessDocuments.
                        DateTime idtDate = SharedUtils.GetDateTimeFromString(CryptorEngine.Decrypt(drEmployeesAlerts["identityTicketDate"].ToString()), false);
                        if (idtDate.Date == warningDate.Date)
                        {
                            NeedToSendEmails(drEmployeesAlerts, idtDate.Date);
                        }
                        break;
                    case '7':
                        ProcessDocuments(drEmployeesAlerts, idEmployees, warningDate, Logic.DbMethods.GetEmployeeDocuments(idEmployees), "expirationDate");
                        break;
                }
            }
        }

        /// <summary>
        /// Rows with a null date are skipped. The first row whose date equals warningDate sends the
        /// alert and ends the loop, so each table triggers at most one send per call.
        /// </summary>
        void ProcessDocuments(DataRow drEmployeesAlerts, string idEmployees, DateTime warningDate, DataTable dtDocuments, string dateColumnName)
        {
            if (dtDocuments != null && dtDocuments.Rows.Count > 0)
            {
                foreach (DataRow dr in dtDocuments.Rows)
                {
                    if (dr.IsNull(dateColumnName))
                    {
                        continue;
                    }
                    DateTime date = Convert.ToDateTime(dr[dateColumnName]);
                    if (date.Date == warningDate.Date)
                    {
                        NeedToSendEmails(drEmployeesAlerts, date.Date);
                        break;
                    }
                }
            }
        }

    }
}
