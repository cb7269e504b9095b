/*
 * Runs one pass over a table of employee alert settings. For each row it decides whether to
 * evaluate the alert, checks that alert type's condition against attendance, absence, profile or
 * device data, and calls NeedToSendEmails when the condition holds. A row goes through a
 * fingerprint gate, then an execution gate, then a switch on the alert type id. Each row that
 * finishes is stored with a next analysis date through UpdateEmployeesAlertsLastProcess. Most
 * day-based checks judge yesterday behind AlertCanBeProcessed, and the reports type queues rows
 * into the class-level tables _dtAccessReport and _dtEmployeesReport instead of sending.
 * HasPropertyCode tests whether a whole-number code appears in an alert's properties text.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using time.track.logic;
using time.track.utils;

namespace time.track
{

    
    partial class ixbeDex
    {

        #region ProcessAlerts

        /// <summary>
        /// Processes the rows of dtEmployeesAlerts in order. Each row needs idEmployeesAlerts,
        /// idEmployees, idAlertType, onlySendIfEmployeeHasFingerPrint and properties, and the
        /// reports type also needs the recipient and template columns. Failures inside a case are
        /// caught by that case's own handler, so the loop goes on to the next row. Anything thrown
        /// outside those handlers reaches the outer catch and ends the pass for every row still
        /// left. Nothing is returned: the effects are sent emails, queued report rows and the
        /// stored next analysis dates.
        /// </summary>
        private void ProcessEmployeesAlerts(DataTable dtEmployeesAlerts)
        {
            try
            {
                // Read once so that every row in this pass uses the same instant. This value keeps
                // the time of day, while most derived dates below start from today.Date.
                DateTime today = DateTime.Now;
                foreach (DataRow dr in dtEmployeesAlerts.Rows)
                {
                    // Starts at midnight today and the branches add to it. A row that no case
                    // matches, or whose guard fails, is stored with this same date, so its next
                    // analysis does not move forward.
                    DateTime nextAnalization = today.Date;
                    string idEmployeesAlerts = dr["idEmployeesAlerts"].ToString();
                    string idEmployee = dr["idEmployees"].ToString();
                    // The flag column is parsed with false as the fallback for text that is not a
                    // boolean. When the check returns true, the alert type is never looked at and
                    // the row is only rescheduled seven days ahead.
                    if (NeedFingerPrintToSendAlert(Utils.GetBoolFromString(dr["onlySendIfEmployeeHasFingerPrint"].ToString(), false), idEmployee))
                    {
                        nextAnalization = nextAnalization.AddDays(7);
                    }
                    else
                    {
                        string idAlertType = dr["idAlertType"].ToString();

                        // Types that AlertsToCheckExecution does not select run on every pass.
                        // Selected types run only when NeedToExecute approves this row at this
                        // moment. A row that is skipped here still reaches the update below with
                        // today's midnight date.
                        if (!AlertsToCheckExecution(idAlertType) || NeedToExecute(dr, today))
                        {
                            // Most checks judge the previous whole day, so a day is only evaluated
                            // once it is over. yesterday is midnight of the day before today.
                            DateTime yesterday = today.Date.AddDays(-1);
                            switch (idAlertType)
                            {
                                case Oids.oidAlertsTypeApprovedRejectedInfo:
                                case Oids.oidAlertsTypeEmployeesVacationsFaults:
                                case Oids.oidAlertsTypeMarkVacations:
                                case Oids.oidAlertsTypeApproveVacations:
                                case Oids.oidAlertsTypeMarkAbsences:
                                case Oids.oidAlertsTypeApproveAbences:
                                case Oids.oidAlertsTypeMarkMoviments:
                                case Oids.oidAlertsTypeApproveMoviments:
                                case Oids.oidAlertsTypeProofOfLifeSuccess:
                                    // These types are not evaluated in this loop at all. Their
                                    // next analysis is set fifty years after today, far beyond any
                                    // normal run.
                                    nextAnalization = nextAnalization.AddYears(50);
                                    break;
                                case Oids.oidAlertsTypeConsecutiveFaults:
                                    // AlertCanBeProcessed decides from yesterday and today whether
                                    // the day can be evaluated. When it returns false nothing runs
                                    // and the date is not advanced, so the row is stored with
                                    // today's date. The out variable dayHolder is declared here
                                    // and reused by later sections, because all sections of a
                                    // switch block share one scope.
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out Schedules dayHolder, today))
                                    {
                                        // Runs for the single day yesterday before the summaries
                                        // are read. It sits outside the try below, so an exception
                                        // from it is caught only by the outer handler, which stops
                                        // the rest of the pass.
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            // The window is the thirty days before yesterday plus
                                            // yesterday itself, ending where GetEndDay places the
                                            // end of yesterday. That makes 31 calendar days.
                                            DateTime startDate = yesterday.AddDays(-30);
                                            DateTime endDate = yesterday.GetEndDay();
                                            DataTable dtResume = Logic.DbMethods.GetWorkResume(startDate, endDate, idEmployee);
                                            // properties holds the number of consecutive fault
                                            // days that triggers the alert. A non-numeric value
                                            // throws, the error is logged below, and the date
                                            // still advances.
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            int consecutiveFaults = 0;
                                            // Walks the summary rows from last to first and stops
                                            // at the first row whose fault flag is false. With
                                            // fault flags false, true, true, true in row order the
                                            // count is 3. A limit of 3 then sends, because the
                                            // test is greater-or-equal.
                                            for (int i = dtResume.Rows.Count - 1; i >= 0; i--)
                                            {
                                                if (Convert.ToBoolean(dtResume.Rows[i]["fault"]))
                                                {
                                                    consecutiveFaults++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            if (consecutiveFaults >= limit)
                                            {
                                                // The limit is passed as the fourth argument. Unlike
                                                // the lateness branch, the actual count is not
                                                // passed.
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Log entries get ClientId as a prefix only when
                                            // UseCloud is set. The message text is included and
                                            // the exception object is passed along too. Every case
                                            // below logs in the same form.
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert ConsecutiveFaults, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        // Sits after the try, so the next day is set whether the
                                        // check sent, found nothing or failed.
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                case Oids.oidAlertsTypeConsecutivesLates:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            DateTime startDate = yesterday.AddDays(-30);
                                            DateTime endDate = yesterday.GetEndDay();
                                            DataTable dtResume = Logic.DbMethods.GetWorkResume(startDate, endDate, idEmployee);
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            int consecutiveLates = 0;
                                            // Same backward walk as the fault count, but on the
                                            // late flag. With late flags true, false, true, true
                                            // in row order the count is 2, and a limit of 2 sends.
                                            // The count of 2 travels as the sixth argument, next
                                            // to the limit.
                                            for (int i = dtResume.Rows.Count - 1; i >= 0; i--)
                                            {
                                                if (Convert.ToBoolean(dtResume.Rows[i]["late"]))
                                                {
                                                    consecutiveLates++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            if (consecutiveLates >= limit)
                                            {
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString(), "", consecutiveLates.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert ConsecutiveLates, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                // Not guarded by AlertCanBeProcessed and not preceded by a
                                // recalculation, unlike the month and year variants. It advances
                                // one day after every run, including failed ones.
                                case Oids.oidAlertsTypeDayExtraHours:
                                    try
                                    {
                                        DateTime today_Day_startDate = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                                        DateTime today_Day_endDate = yesterday.GetEndDay();
                                        int limit = Convert.ToInt32(dr["properties"]);
                                        // The period is yesterday from midnight to GetEndDay, so
                                        // the table holds extra-hour records for that single day.
                                        DataTable dtExtraHours = Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, today_Day_startDate, today_Day_endDate);
                                        int qtdDays = 0;
                                        if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                                        {
                                            double sum = 0;
                                            // Each row adds its quantity column to the sum and one
                                            // to qtdDays, so qtdDays equals the row count.
                                            // Quantities 1.5 and 2 give a sum of 3.5. A limit of 3
                                            // then sends under the strict greater-than, while a
                                            // sum of exactly 3 would not. A null or empty table
                                            // sends nothing.
                                            for (int i = 0; i < dtExtraHours.Rows.Count; i++)
                                            {
                                                qtdDays++;
                                                sum += Convert.ToDouble(dtExtraHours.Rows[i]["quantity"]);
                                            }
                                            if (sum > limit)
                                            {
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString(), sum.ToString(), qtdDays.ToString());
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert DayExtraHours, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeDocumentsEnding:
                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Documents");
                                    try
                                    {
                                        // ParseProperties splits the properties text into a day
                                        // offset (Item1) and a document list (Item2). An empty
                                        // list skips the check, but the row still advances one
                                        // day.
                                        var documentsProperties = ParseProperties(dr["properties"].ToString());
                                        int daysBefore = documentsProperties.Item1;
                                        string documents = documentsProperties.Item2;
                                        if (!string.IsNullOrEmpty(documents))
                                        {
                                            // The cutoff is counted from today, not yesterday.
                                            // With daysBefore 15 it is midnight fifteen days
                                            // ahead, and CheckAndSendAlertsDocumentsEnding
                                            // receives it together with the document list.
                                            DateTime limitDate = today.Date.AddDays(daysBefore);
                                            CheckAndSendAlertsDocumentsEnding(dr, idEmployee, documents, limitDate);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert DocumentsEnding, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeLateLimite:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            // The month window runs from the first day of
                                            // yesterday's month to the end of yesterday. On the
                                            // first day of a month it therefore covers the whole
                                            // previous month.
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, yesterday.Month, 1, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            DataTable dtLates = Logic.DbMethods.GetWorkResume(today_Month_startDate, today_Month_endDate, idEmployee);
                                            int late = 0, lateTime = 0;
                                            // Each late row adds its lateTime as hours times sixty
                                            // plus minutes; seconds and the date part are ignored.
                                            // Lates of 0:45 and 1:20 give 45 + 80 = 125 minutes,
                                            // and late becomes 2.
                                            for (int i = 0; i < dtLates.Rows.Count; i++)
                                            {
                                                if (Convert.ToBoolean(dtLates.Rows[i]["late"]))
                                                {
                                                    late++;
                                                    DateTime dt = Convert.ToDateTime(dtLates.Rows[i]["lateTime"]);
                                                    lateTime += (dt.Hour * 60);
                                                    lateTime += dt.Minute;
                                                }
                                            }
                                            // Here the limit is compared with total late minutes,
                                            // strictly. With 125 minutes and a limit of 120 the
                                            // alert sends. lateHours is then Math.Round(125 / 60,
                                            // 2) = 2.08, passed along with the limit and the
                                            // number of late days.
                                            if (lateTime > limit)
                                            {
                                                double lateHours = Math.Round((double)lateTime / 60, 2);
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString(), lateHours.ToString(), late.ToString());
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert LateLimite, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                case Oids.oidAlertsTypeMonthExtraHours:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            // Same month window as the lateness total. Extra hours
                                            // are summed as in the single-day branch, with qtdDays
                                            // counting rows over the month so far.
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, yesterday.Month, 1, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            DataTable dtExtraHours = Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, today_Month_startDate, today_Month_endDate);
                                            int qtdDays = 0;
                                            if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                                            {
                                                double sum = 0;
                                                for (int i = 0; i < dtExtraHours.Rows.Count; i++)
                                                {
                                                    qtdDays++;
                                                    sum += Convert.ToDouble(dtExtraHours.Rows[i]["quantity"]);
                                                }
                                                if (sum > limit)
                                                {
                                                    NeedToSendEmails(dr, yesterday, "", limit.ToString(), sum.ToString(), qtdDays.ToString());
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthExtraHours, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }

                                    break;
                                case Oids.oidAlertsTypeMonthFaults:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, yesterday.Month, 1, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            // Counts absence rows of the fault justification type
                                            // in the month so far. The test is strictly greater,
                                            // so a limit of 2 needs three rows. The row count is
                                            // sent as the sixth argument.
                                            DataTable dtFaults = Logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, today_Month_startDate, today_Month_endDate, SharedUtils.IdJustificationTypeFault);
                                            if (dtFaults != null && dtFaults.Rows.Count > limit)
                                            {
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString(), "", dtFaults.Rows.Count.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthFaults, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }

                                    break;
                                case Oids.oidAlertsTypePackageHoursAvailable:
                                    // No condition is checked in this branch: each processed pass
                                    // calls NeedToSendEmails with today's date and advances one
                                    // day.
                                    NeedToSendEmails(dr, today);
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeReportsAvailaible:
                                    try
                                    {
                                        // No email is sent in this branch; the alert is queued as
                                        // a row in a class-level table. A properties text
                                        // containing 5 goes to _dtAccessReport, and codes 1 to 4
                                        // are then not examined, since they are only tested in the
                                        // else branch.
                                        string properties = dr["properties"].ToString();
                                        if (properties.Contains("5"))
                                        {
                                            // DataRowCollection.Add places these values by
                                            // position. Their order must match the columns of
                                            // _dtAccessReport: employee, employee recipient flag
                                            // and templates, alert id, superior flag and
                                            // templates, properties, specific email.
                                            _dtAccessReport.Rows.Add(new object[] { idEmployee, dr["sendToEmployees"].ToString(), dr["employeesSubjectTemplate"].ToString(), dr["employeesBodyTemplate"].ToString(), dr["idEmployeesAlerts"].ToString(),
                                                                                    dr["sendToSuperior"].ToString(), dr["superiorSubjectTemplate"].ToString(), dr["superiorBodyTemplate"].ToString(), properties,
                                                                                    dr["sendToSpecificEmail"].ToString()});

                                        }
                                        else if (properties.Contains("1") || properties.Contains("2") || properties.Contains("3") || properties.Contains("4"))
                                        {
                                            // For codes 1 to 4, one row is queued per superior. A
                                            // superior whose own employee lookup returns nothing
                                            // is left out, and an employee with no superiors
                                            // queues nothing.
                                            DataTable dtSuperiorsEmployee = Logic.DbMethods.GetEmployeeSuperior(idEmployee);
                                            if (dtSuperiorsEmployee != null && dtSuperiorsEmployee.Rows.Count > 0)
                                            {
                                                for (int j = 0; j < dtSuperiorsEmployee.Rows.Count; j++)
                                                {
                                                    DataTable dt = Logic.DbMethods.getEmployee(dtSuperiorsEmployee.Rows[j]["idEmployeesSuperior"].ToString());
                                                    if (dt != null && dt.Rows.Count > 0)
                                                    {
                                                        // Same positional rule, with the superior's id as
                                                        // the second value. The column order of
                                                        // _dtEmployeesReport must match this array.
                                                        _dtEmployeesReport.Rows.Add(new object[] { idEmployee, dtSuperiorsEmployee.Rows[j]["idEmployeesSuperior"].ToString(), dr["sendToEmployees"].ToString(), dr["employeesSubjectTemplate"].ToString(), dr["employeesBodyTemplate"].ToString(), dr["idEmployeesAlerts"].ToString(),
                                                                                                dr["sendToSuperior"].ToString(), dr["superiorSubjectTemplate"].ToString(), dr["superiorBodyTemplate"].ToString(), dr["properties"].ToString(),
                                                                                                dr["sendToSpecificEmail"].ToString()});
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert ReportsAvailaible, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeYearExtraHours:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            // The window starts on the first day of yesterday's
                                            // year, so on the first day of a year it spans the
                                            // whole previous year. The extra-hour sum and the
                                            // strict comparison work as in the month branch.
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, 1, 1, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            DataTable dtExtraHours = Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, today_Month_startDate, today_Month_endDate);
                                            int qtdDays = 0;
                                            if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                                            {
                                                double sum = 0;
                                                for (int i = 0; i < dtExtraHours.Rows.Count; i++)
                                                {
                                                    qtdDays++;
                                                    sum += Convert.ToDouble(dtExtraHours.Rows[i]["quantity"]);
                                                }
                                                if (sum > limit)
                                                {
                                                    NeedToSendEmails(dr, yesterday, "", limit.ToString(), sum.ToString(), qtdDays.ToString());

                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert YearExtraHours, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }

                                    break;
                                case Oids.oidAlertsTypeYearFaults:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, 1, 1, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            // Same fault count as the month branch, over the year
                                            // to date. The test is strictly greater than the
                                            // limit.
                                            DataTable dtFaults = Logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, today_Month_startDate, today_Month_endDate, SharedUtils.IdJustificationTypeFault);
                                            if (dtFaults != null && dtFaults.Rows.Count > limit)
                                            {
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString(), "", dtFaults.Rows.Count.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert YearFaults, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }

                                    break;
                                case Oids.oidAlertsTypeMovimentFailure:
                                    // A second out variable, dayChecker, is declared here because
                                    // its SchedulesDto supplies the day boundaries used below. The
                                    // missing-movement section reuses it. No recalculation runs
                                    // first in this branch.
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out Schedules dayChecker, today))
                                    {
                                        try
                                        {
                                            // dayChecker is passed by ref and read afterwards. The
                                            // StartOfDay and EndOfDay used below are therefore
                                            // whatever this call leaves in it.
                                            if (Logic.Core.EmployeeHasScheduleAndIsNotHolidaysVacationOrAbsence(yesterday, idEmployee, ref dayChecker))
                                            {
                                                DataTable dtMoviment = Logic.DbMethods.GetAllLastEmployeeMovimentsFrominterval(idEmployee, dayChecker.SchedulesDto.StartOfDay, dayChecker.SchedulesDto.EndOfDay);
                                                if (dtMoviment != null && dtMoviment.Rows.Count > 0)
                                                {
                                                    // An odd number of movements leaves one entry or
                                                    // exit unpaired. With three movements, automatic
                                                    // day-end closing enabled, and a schedule that is
                                                    // not Isento, AutomaticCloseDays runs and the
                                                    // movements are read again.
                                                    if (Logic.Parameters.ParametersDto.AutomaticOutOnDayEnd && dtMoviment.Rows.Count % 2 != 0 && !dayChecker.SchedulesDto.Isento)
                                                    {
                                                        Logic.Core.AutomaticCloseDays(idEmployee, dtMoviment, dayChecker, false);
                                                        dtMoviment = Logic.DbMethods.GetAllLastEmployeeMovimentsFrominterval(idEmployee, dayChecker.SchedulesDto.StartOfDay, dayChecker.SchedulesDto.EndOfDay);
                                                    }

                                                    // Parity is tested on the reread table. An alert is
                                                    // sent only if the count is still odd, for instance
                                                    // three movements that the closing step left
                                                    // unchanged.
                                                    if (dtMoviment.Rows.Count % 2 != 0)
                                                    {
                                                        // The third argument here is a fixed identifier
                                                        // string. Every other call in this method passes an
                                                        // empty string in that position.
                                                        NeedToSendEmails(dr, yesterday, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce");
                                                    }



                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MovimentFailure, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }

                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                case Oids.oidAlertsTypeMonthLate:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, yesterday.Month, 1, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            int limit = Convert.ToInt32(dr["properties"]);
                                            DataTable dtLates = Logic.DbMethods.GetWorkResume(today_Month_startDate, today_Month_endDate, idEmployee);
                                            int late = 0, lateTime = 0;
                                            for (int i = 0; i < dtLates.Rows.Count; i++)
                                            {
                                                if (Convert.ToBoolean(dtLates.Rows[i]["late"]))
                                                {
                                                    late++;
                                                    DateTime dt = Convert.ToDateTime(dtLates.Rows[i]["lateTime"]);
                                                    lateTime += (dt.Hour * 60);
                                                    lateTime += dt.Minute;
                                                }
                                            }
                                            // Uses the same per-row late-minute sum as the
                                            // late-limit branch, but here the number of late days
                                            // is compared with the limit. Three late days against
                                            // a limit of 2 sends, and the total minutes still
                                            // travel as rounded hours.
                                            if (late > limit)
                                            {
                                                double lateHours = Math.Round((double)lateTime / 60, 2);
                                                NeedToSendEmails(dr, yesterday, "", limit.ToString(), lateHours.ToString(), late.ToString());
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthLate, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }

                                    break;
                                // Uses today, not yesterday, and has no AlertCanBeProcessed guard.
                                // It therefore checks on every processed pass and then advances
                                // one day.
                                case Utils.IdAlertType.BIRTHDAY:
                                    try
                                    {
                                        DataTable dtEmployee = Logic.DbMethods.getEmployee(idEmployee);
                                        if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                        {
                                            // dateBirth passes through CryptorEngine.Decrypt and
                                            // is then parsed by Convert.ToDateTime with the
                                            // current culture. A value that does not parse throws
                                            // and is logged, and the date still advances.
                                            string dateStr = CryptorEngine.Decrypt(dtEmployee.Rows[0]["dateBirth"].ToString());
                                            DateTime dateBirth = Convert.ToDateTime(dateStr);
                                            Shared.Log.Debug((UseCloud ? ClientId : "") + " dateBirth:" + dateBirth.ToString("yyyy-MM-dd"));
                                            // Only day and month are compared, so the year of
                                            // birth plays no part.
                                            if (dateBirth.Day == today.Day && dateBirth.Month == today.Month)
                                            {
                                                NeedToSendEmails(dr, today);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert Birthday, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Utils.IdAlertType.SCHEDULE_FAILURE:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            // The window is yesterday from midnight to one second
                                            // before the next midnight.
                                            DataTable dtResume = Logic.DbMethods.GetWorkResume(yesterday.Date, yesterday.Date.AddDays(1).AddSeconds(-1), idEmployee);
                                            for (int i = 0; i < dtResume.Rows.Count; i++)
                                            {
                                                // A summary row is checked only when four conditions
                                                // hold. Its schedule id must differ from
                                                // Oids.oidSchedules, its weekSchedule and
                                                // monthIsento flags must both be false, and
                                                // GetHolidayFromWorkResume must not report a
                                                // holiday.
                                                if (dtResume.Rows[i]["idSchedule"].ToString() != Oids.oidSchedules &&
                                                    !Convert.ToBoolean(dtResume.Rows[i]["weekSchedule"]) &&
                                                    !Convert.ToBoolean(dtResume.Rows[i]["monthIsento"]) &&
                                                    !Logic.Core.GetHolidayFromWorkResume(dtResume.Rows[i], yesterday, idEmployee)
                                                    )
                                                {
                                                    // An absence excuses the day only when the same row
                                                    // is not marked as a fault. A vacation flag excuses
                                                    // it on its own.
                                                    bool isOnHolidays = Convert.ToBoolean(dtResume.Rows[i]["isOnAbsences"]) && !Convert.ToBoolean(dtResume.Rows[i]["fault"]);
                                                    bool isOnVacation = Convert.ToBoolean(dtResume.Rows[i]["isOnVacancies"]);
                                                    if (!isOnHolidays && !isOnVacation)
                                                    {
                                                        int diario, efetivo;
                                                        diario = 0;
                                                        efetivo = 0;

                                                        DateTime diarioT = Convert.ToDateTime(dtResume.Rows[i]["minWorkHours"]);
                                                        DateTime efetivoT = Convert.ToDateTime(dtResume.Rows[i]["efectiveWorkHours"]);
                                                        DateTime extra = Convert.ToDateTime(dtResume.Rows[i]["extraHours"]);

                                                        // Times are turned into minutes from hour and minute
                                                        // only. A required 8:00 gives 480, and effective
                                                        // 7:10 plus extra 0:20 gives 430 + 20 = 450. That is
                                                        // below 480, so the alert sends. A required time of
                                                        // zero never sends.
                                                        diario = (diarioT.Hour * 60) + diarioT.Minute;
                                                        efetivo = (efetivoT.Hour * 60) + efetivoT.Minute + (extra.Hour * 60) + extra.Minute;

                                                        if (diario > 0 && efetivo < diario)
                                                        {
                                                            bool useHolidaysAndVacations;
                                                            // properties is parsed as a boolean. Text that is
                                                            // not true or false leaves the value false, so the
                                                            // last argument becomes true. Each qualifying
                                                            // summary row makes its own call.
                                                            bool.TryParse(dr["properties"].ToString(), out useHolidaysAndVacations);
                                                            NeedToSendEmails(dr, yesterday, "", "", "", "", "", false, false, "", !useHolidaysAndVacations);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthLate, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }

                                    break;
                                case Oids.oidAlertsTypeLate:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            DataTable dtResume = Logic.DbMethods.GetWorkResume(yesterday.Date, yesterday.Date.AddDays(1).AddSeconds(-1), idEmployee);
                                            if (dtResume != null && dtResume.Rows.Count > 0)
                                            {
                                                // Only the first summary row is read, and an empty
                                                // or null table sends nothing. The eighth argument
                                                // is true here.
                                                if (Convert.ToBoolean(dtResume.Rows[0]["late"]))
                                                {
                                                    NeedToSendEmails(dr, yesterday, "", "", "", "", "", true);

                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthLate, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }

                                    break;
                                case Oids.oidAlertsTypeWeekScheduleFailure:
                                    try
                                    {
                                        // Evaluates only when yesterday was a Sunday, that is, on
                                        // Monday passes. On other days the branch only advances
                                        // the date.
                                        if (yesterday.DayOfWeek == DayOfWeek.Sunday)
                                        {
                                            // The week runs from midnight six days before that
                                            // Sunday, which is the Monday, to the end of the
                                            // Sunday.
                                            DateTime startOfWeek = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                                            startOfWeek = startOfWeek.AddDays(-6);
                                            DateTime endOfWeek = yesterday.GetEndDay();
                                            // Only the first schedule row in force from the week's
                                            // start is used, and only when its weekSchedule flag
                                            // is set.
                                            DataTable dtEmployeeSchedule = Logic.DbMethods.GetEmployeeScheduleFromDate(idEmployee, startOfWeek);
                                            if (dtEmployeeSchedule != null && dtEmployeeSchedule.Rows.Count > 0)
                                            {
                                                if (Convert.ToBoolean(dtEmployeeSchedule.Rows[0]["weekSchedule"]))
                                                {
                                                    string idSchedule = dtEmployeeSchedule.Rows[0]["idSchedules"].ToString();
                                                    DateTime workHoursWeek = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["minWeekWorkHours"]);
                                                    // minWeekWorkHours is stored as a date-time and
                                                    // turned into a duration by subtracting a fixed base
                                                    // date. A value one day and sixteen hours past that
                                                    // base gives 40 hours.
                                                    TimeSpan minWorkWeekHours = workHoursWeek - new DateTime(2001, 1, 1);
                                                    //check absences

                                                    for (DateTime i = startOfWeek; i < endOfWeek; i = i.AddDays(1))
                                                    {
                                                        // The day loop runs Monday to Sunday, since Sunday
                                                        // midnight is still before the end of Sunday. For
                                                        // each day, every absence row whose reason is
                                                        // neither the fault type nor the late reason cuts
                                                        // the target by eight hours.
                                                        DataTable dtAbsencesFeriasNotCountWebServices = Logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, i, i.AddDays(1).AddSeconds(-1), i, Convert.ToBoolean(dtEmployeeSchedule.Rows[0]["isento"]), false, true);
                                                        for (int j = 0; j < dtAbsencesFeriasNotCountWebServices.Rows.Count; j++)
                                                        {
                                                            if (dtAbsencesFeriasNotCountWebServices.Rows[j]["idReason"].ToString() != SharedUtils.IdJustificationTypeFault && dtAbsencesFeriasNotCountWebServices.Rows[j]["idReason"].ToString() != Oids.oidReasonsLate)
                                                            {
                                                                minWorkWeekHours = minWorkWeekHours.Subtract(TimeSpan.FromHours(8));
                                                            }
                                                        }
                                                        int vacationYear = 0;
                                                        // Being on vacation that day takes off another eight
                                                        // hours, and a holiday another eight. These
                                                        // reductions add up independently, so one day can
                                                        // lower the target by more than eight hours.
                                                        if (Logic.Core.IsEmployeeOnVacations(idEmployee, i, out vacationYear))
                                                        {
                                                            minWorkWeekHours = minWorkWeekHours.Subtract(TimeSpan.FromHours(8));
                                                        }

                                                        if (Logic.Core.VerifyHolidays(i, idEmployee))
                                                        {
                                                            minWorkWeekHours = minWorkWeekHours.Subtract(TimeSpan.FromHours(8));
                                                        }

                                                    }

                                                    int diario = 0;
                                                    // Worked minutes for the week are the effective plus
                                                    // extra time of each summary row. With a 40 hour
                                                    // target and one vacation day, the target is 32
                                                    // hours, or 1920 minutes. 1800 worked minutes is
                                                    // below that and sends.
                                                    DataTable dtResume = Logic.DbMethods.GetWorkResume(startOfWeek, endOfWeek, idEmployee);
                                                    for (int i = 0; i < dtResume.Rows.Count; i++)
                                                    {
                                                        DateTime efetivoT = Convert.ToDateTime(dtResume.Rows[i]["efectiveWorkHours"]);
                                                        DateTime extra = Convert.ToDateTime(dtResume.Rows[i]["extraHours"]);
                                                        diario += (efetivoT.Hour * 60) + efetivoT.Minute + (extra.Hour * 60) + extra.Minute;
                                                    }
                                                    if (diario < minWorkWeekHours.TotalMinutes)
                                                    {
                                                        NeedToSendEmails(dr, yesterday, "", "", "", "", "", true);
                                                    }
                                                   
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthLate, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeDocumentsNotFilled:
                                    try
                                    {

                                        string alertProperty = dr["properties"].ToString();

                                        // An empty properties text skips every field check, and
                                        // the row still advances one day.
                                        if (alertProperty != "")
                                        {
                                            // getEmployee is called with true here, unlike the
                                            // other employee lookups in this method. Only the
                                            // first returned row is read.
                                            DataTable dt = Logic.DbMethods.getEmployee(idEmployee, true);

                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                // Each code is matched as a whole number in the
                                                // properties text, and each missing field sends its
                                                // own notification. Several empty fields produce
                                                // several sends on the same run.
                                                if (HasPropertyCode(alertProperty, "1"))
                                                {
                                                    if (dt.Rows[0]["fiscalNumber"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "NIF");
                                                    }
                                                }
                                                if (HasPropertyCode(alertProperty, "2"))
                                                {
                                                    if (dt.Rows[0]["identityTicket"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "CC/BI");
                                                    }
                                                }
                                                if (HasPropertyCode(alertProperty, "3"))
                                                {
                                                    if (dt.Rows[0]["passportNumber"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Passaporte");
                                                    }
                                                }
                                                // From code 4 on, the test is a plain substring
                                                // search with Contains rather than HasPropertyCode.
                                                // It looks for those digits anywhere in the
                                                // properties text.
                                                if (alertProperty.Contains("4"))
                                                {
                                                    if (dt.Rows[0]["address"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Morada");
                                                    }
                                                }
                                                if (alertProperty.Contains("5"))
                                                {
                                                    if (dt.Rows[0]["postalCode"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Código-Postal");
                                                    }
                                                }
                                                if (alertProperty.Contains("6"))
                                                {
                                                    if (dt.Rows[0]["personalMobilePhone"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Telemóvel Pessoal");
                                                    }
                                                }
                                                if (alertProperty.Contains("7"))
                                                {
                                                    if (dt.Rows[0]["companyMobilePhone"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Telemóvel Empresa");
                                                    }
                                                }
                                                if (alertProperty.Contains("8"))
                                                {
                                                    if (dt.Rows[0]["personalHousePhone"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Telefone Pessoal");
                                                    }
                                                }
                                                if (alertProperty.Contains("9"))
                                                {
                                                    if (dt.Rows[0]["companyPhone"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Telefone Empresa");
                                                    }
                                                }
                                                if (alertProperty.Contains("10"))
                                                {
                                                    if (dt.Rows[0]["personalEmail"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Email Pessoal");
                                                    }
                                                }
                                                if (alertProperty.Contains("11"))
                                                {
                                                    if (dt.Rows[0]["companyEmail"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Email Empresa");
                                                    }
                                                }
                                                if (alertProperty.Contains("12"))
                                                {
                                                    if (dt.Rows[0]["nib"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "NIB");
                                                    }
                                                }
                                                if (alertProperty.Contains("13"))
                                                {
                                                    if (dt.Rows[0]["socialSecurity"].ToString() == "")
                                                    {
                                                        NeedToSendEmails(dr, today, "", "", "", "", "", false, false, "Segurança Social");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert DocumentsNotFilled, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeHomeYears:
                                    try
                                    {
                                        // properties holds a number of years. The anniversary is
                                        // the join date plus that many years, compared by date
                                        // with today. With 5, the alert fires only on the day five
                                        // years after joining.
                                        int years = Convert.ToInt32(dr["properties"]);
                                        DataTable dt = Logic.DbMethods.getEmployee(idEmployee);

                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            // joinDate is decrypted and parsed the same way as the
                                            // birth date. AddYears moves a leap-day date to the
                                            // last day of that month when the target year is not a
                                            // leap year.
                                            string dateStr = CryptorEngine.Decrypt(dt.Rows[0]["joinDate"].ToString());
                                            DateTime joinDate = Convert.ToDateTime(dateStr);
                                            DateTime anniversaryDate = joinDate.AddYears(years);
                                            Shared.Log.Debug((UseCloud ? ClientId : "") + " joinDate:" + anniversaryDate.ToString("yyyy-MM-dd"));
                                            if (anniversaryDate.Date == today.Date)
                                            {
                                                NeedToSendEmails(dr, today);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert HomeYears, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeFixedScheduleFailure:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        try
                                        {
                                            DateTime today_Month_startDate = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                                            DateTime today_Month_endDate = yesterday.GetEndDay();
                                            // Counts yesterday's absences whose reason is
                                            // SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports.
                                            // Any such row sends, with the count in the sixth
                                            // argument.
                                            DataTable dtFaults = Logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, today_Month_startDate, today_Month_endDate, SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports);
                                            if (dtFaults != null && dtFaults.Rows.Count > 0)
                                            {
                                                NeedToSendEmails(dr, yesterday, "", "", "", dtFaults.Rows.Count.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthFaults, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);

                                    }
                                    break;
                                case Oids.oidAlertsTypeMovementsWithReasons:
                                    // Declared outside the try so that the scheduling decision
                                    // after the catch can read it. When it ends true, the next
                                    // analysis is set to today itself rather than tomorrow.
                                    bool calculateNextAlertToToday = false;
                                    try
                                    {
                                        // Unlike most branches, this one looks at today, from
                                        // midnight to GetEndDay, not at yesterday.
                                        DateTime startDate = today.Date;
                                        DateTime endDate = startDate.GetEndDay();
                                        bool haveBreakWithOffice = false;
                                        DataTable dtAbsences = Logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, startDate, endDate);
                                        if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                                        {
                                            // For each of today's absences whose
                                            // alertsWhenMovements flag is set, movements without a
                                            // work code are queried. Finding any sends once and
                                            // sets haveBreakWithOffice; finding none sets the flag
                                            // that keeps the row due today. The query repeats per
                                            // flagged row, so two flagged rows with movements send
                                            // twice.
                                            foreach (DataRow row in dtAbsences.Rows)
                                            {
                                                if (Convert.ToBoolean(row["alertsWhenMovements"]))
                                                {
                                                    calculateNextAlertToToday = true;
                                                    DataTable dtMovements = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startDate, endDate);
                                                    if (dtMovements != null && dtMovements.Rows.Count > 0)
                                                    {
                                                        calculateNextAlertToToday = false;
                                                        haveBreakWithOffice = true;
                                                        NeedToSendEmails(dr, today);
                                                    }
                                                }
                                            }
                                        }
                                        // Vacations are checked only when no flagged absence is
                                        // pending and none produced a send. With
                                        // VacationsAlertsWhenMovements on, the flag becomes true
                                        // before the lookup, so a day with no vacation or no
                                        // movements leaves the row due today. A vacation with
                                        // movements sends and clears the flag.
                                        if (!calculateNextAlertToToday && !haveBreakWithOffice) //Still need to check vacations
                                        {
                                            // Ferias
                                            if (Logic.Parameters.ParametersDto.VacationsAlertsWhenMovements)
                                            {
                                                calculateNextAlertToToday = true;
                                                DataTable dtVacations = Logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
                                                if (dtVacations != null && dtVacations.Rows.Count > 0)
                                                {
                                                    calculateNextAlertToToday = true;
                                                    DataTable dtMovements = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startDate, endDate);
                                                    if (dtMovements != null && dtMovements.Rows.Count > 0)
                                                    {
                                                        calculateNextAlertToToday = false;
                                                        NeedToSendEmails(dr, today);
                                                    }
                                                }
                                            }

                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MonthFaults, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    if (calculateNextAlertToToday)
                                    {
                                        // today still carries the time of day from DateTime.Now,
                                        // so this stored value is not at midnight. Every other
                                        // branch stores a date built from today.Date.
                                        nextAnalization = today;
                                    }
                                    else
                                    {
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                case Oids.oidAlertsTypeInfoOfSchedule:
                                    try
                                    {
                                        // properties gives how many days ahead to look. toVerify
                                        // keeps today's time of day and is also the date handed to
                                        // NeedToSendEmails.
                                        int validDates = Convert.ToInt32(dr["properties"]);

                                        DateTime toVerify = today.AddDays(validDates);

                                        string deviceIps = "";
                                        // The device values of the returned rows are joined with a
                                        // semicolon and a space, so devices A and B become "A; B".
                                        // With no rows, nothing is sent.
                                        DataTable dt = Logic.DbMethods.GetTimeZonesOfEmployeeForDate(idEmployee, toVerify);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            foreach (DataRow row in dt.Rows)
                                            {
                                                deviceIps += (deviceIps == "" ? string.Format("{0}", row["device"]) : string.Format("; {0}", row["device"]));
                                            }
                                            NeedToSendEmails(dr, toVerify, "", "", "", "", "", false, false, "", true, deviceIps);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert ReportsAvailaible, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeMovimentMissing:
                                    // Reuses the dayChecker variable declared in the
                                    // movement-failure section. This section has no try of its
                                    // own, so any exception here, including one from RecalcData,
                                    // goes to the outer handler and ends the pass.
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayChecker, today))
                                    {
                                        Logic.Core.RecalcData(null, idEmployee, yesterday, yesterday, false, false, null);
                                        if (Logic.Core.EmployeeHasScheduleAndIsNotHolidaysVacationOrAbsence(yesterday, idEmployee, ref dayChecker))
                                        {
                                            DataTable dtMoviment = Logic.DbMethods.GetAllLastEmployeeMovimentsFrominterval(idEmployee, dayChecker.SchedulesDto.StartOfDay, dayChecker.SchedulesDto.EndOfDay);
                                            // Sends only when the query returns an empty table; a
                                            // null result sends nothing.
                                            if (dtMoviment != null && dtMoviment.Rows.Count == 0)
                                            {
                                                NeedToSendEmails(dr, yesterday);
                                            }
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                case Oids.oidAlertsTypeMovementsTasksToBeApproved:
                                    if (AlertCanBeProcessed(idEmployee, yesterday, out dayHolder, today))
                                    {
                                        try
                                        {
                                            int days = Convert.ToInt32(dr["properties"]);
                                            // properties is a day count. Movements awaiting
                                            // approval are looked up from today minus that many
                                            // days, and the day count is passed as the fourth
                                            // argument.
                                            DataTable dt = Logic.DbMethods.GetTaskManagementMovementsToApprove(idEmployee, today.AddDays(-days));
                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                NeedToSendEmails(dr, yesterday, "", days.ToString(), "", "");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert MovementsTasksToBeApproved, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                        }
                                        nextAnalization = nextAnalization.AddDays(1);
                                    }
                                    break;
                                case Oids.oidAlertsTypeProofOfLifeApproachingDate:
                                    try
                                    {
                                        int days = Convert.ToInt32(dr["properties"]);
                                        // The lookup date is today plus the properties day count.
                                        // Any returned row sends one email dated today.
                                        DataTable dt = Logic.DbMethods.GetEmployeesProofOfLifeApprochingDate(today.AddDays(days), idEmployee);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            NeedToSendEmails(dr, today);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert ProofOfLifeApproachingDate, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeProofOfLifeSuspended:
                                    try
                                    {
                                        // Same lookup, but with today minus one day instead of a
                                        // future moment. Any returned row sends.
                                        DataTable dt = Logic.DbMethods.GetEmployeesProofOfLifeApprochingDate(today.AddDays(-1), idEmployee);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            NeedToSendEmails(dr, today);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert ProofOfLifeSuspended, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeTravelBreakYearLimit:
                                    try
                                    {
                                        // One limit serves both balances: a row sends when either
                                        // balanceDays or balanceHours reaches it. Both are parsed
                                        // from text with the current culture. Each qualifying row
                                        // sends separately, so two rows at or over the limit send
                                        // twice.
                                        int daysHoursLimit = Convert.ToInt32(dr["properties"]);
                                        DataTable dt = Logic.DbMethods.GetEmployeeContingentValuesTravelBreakByDate(idEmployee, yesterday);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            
                                            foreach(DataRow row in dt.Rows)
                                            {
                                                double days = Convert.ToDouble(row["balanceDays"].ToString());
                                                double hours = Convert.ToDouble(row["balanceHours"].ToString());
                                                if(days >= daysHoursLimit || hours >= daysHoursLimit)
                                                {
                                                    NeedToSendEmails(dr, today);
                                                }
                                            }
                                           
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert TravelBreakYearLimit, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeTravelBreakDaysWithoutBreak:
                                    try
                                    {
                                        int daysWithoutBreak = Convert.ToInt32(dr["properties"]);
                                        // A value of zero or less disables the check. Otherwise
                                        // both the contingent values and the absence lookup for
                                        // yesterday must return rows for a send; the number itself
                                        // is not compared with anything here.
                                        if(daysWithoutBreak > 0)
                                        {
                                            DataTable dt = Logic.DbMethods.GetEmployeeContingentValuesTravelBreakByDate(idEmployee, yesterday);
                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                DataTable dtEmployeeAbsences = Logic.DbMethods.GetAbsencesEmployeeContingentValuesTravelBreakByDate(idEmployee, yesterday);

                                                if (dtEmployeeAbsences != null && dtEmployeeAbsences.Rows.Count > 0)
                                                {
                                                    NeedToSendEmails(dr, today);
                                                }
                                            }

                                        }
                                      
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert TravelBreakDaysWithoutBreak, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeTravelBreakOutsideHomeArea:
                                    try
                                    {
                                        int daysBeforeSend = Convert.ToInt32(dr["properties"]);
                                        // A value of zero or less disables the check, and so does
                                        // an empty humanResourcesArea.
                                        if(daysBeforeSend > 0)
                                        {
                                            DataTable dt = Logic.DbMethods.getEmployee(idEmployee);
                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                string area = dt.Rows[0]["humanResourcesArea"].ToString();
                                                if (!string.IsNullOrEmpty(area))
                                                {
                                                    // The window runs from midnight N days before
                                                    // yesterday to the end of yesterday; with N = 3 it
                                                    // covers four days.
                                                    DateTime toAnalysis = yesterday.Date.AddDays(-daysBeforeSend);
                                                    DataTable dtEmployeeMovimentsRecentLocations = Logic.DbMethods.GetDeviceMovementsLocation(idEmployee, toAnalysis, yesterday.Date.AddDays(1).AddSeconds(-1));
                                                    if (dtEmployeeMovimentsRecentLocations != null && dtEmployeeMovimentsRecentLocations.Rows.Count > 0)
                                                    {
                                                        // The filter is a DataTable.Select expression.
                                                        // Single quotes in the area name are doubled so the
                                                        // name stays one string literal. Any movement at the
                                                        // home area stops the alert.
                                                        DataRow[] rows = dtEmployeeMovimentsRecentLocations.Select("location = '" + area.Replace("'", "''") + "'");
                                                        if(rows.Length == 0)
                                                        {
                                                            // Otherwise the first returned row's date must fall
                                                            // before the end of the window's first day. With N =
                                                            // 3 that means before the midnight that starts the
                                                            // day two days before yesterday.
                                                            DateTime ultimateMovement = Convert.ToDateTime(dtEmployeeMovimentsRecentLocations.Rows[0]["date"]);
                                                            if(ultimateMovement < toAnalysis.AddDays(1))
                                                            {
                                                                NeedToSendEmails(dr, today);
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert TravelBreakOutsideHomeArea, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                                case Oids.oidAlertsTypeNoMovementsInWorkDay:
                                    try
                                    {
                                        DataTable dtSchedule = null;
                                        bool Isento = false, HasShifts = false;
                                        int vacationDays = 0;
                                        // The day qualifies only when it is not a holiday, a
                                        // schedule exists and the employee is not on vacation. The
                                        // conditions short-circuit in that order, so
                                        // HasEmployeeSchedule has filled dtSchedule before its
                                        // first row is read below.
                                        if (!Logic.Core.VerifyHolidays(yesterday, idEmployee) && Logic.Core.HasEmployeeSchedule(idEmployee, yesterday, out dtSchedule, out Isento, out HasShifts) && !Logic.Core.IsEmployeeOnVacations(idEmployee, yesterday, out vacationDays))
                                        {
                                            DateTime startDate = Convert.ToDateTime(dtSchedule.Rows[0]["startOfDay"]);
                                            DateTime endDate = Convert.ToDateTime(dtSchedule.Rows[0]["endOfDay"]);
                                            DataTable dtEmployeeMovimentsRecentLocations = Logic.DbMethods.GetAllLastEmployeeMovimentsFrominterval(idEmployee, startDate, endDate);
                                            // A null table and an empty table both count as no
                                            // movements. The missing-movement branch, by contrast,
                                            // needs an empty table.
                                            if (dtEmployeeMovimentsRecentLocations == null || dtEmployeeMovimentsRecentLocations.Rows.Count == 0)
                                            {
                                                NeedToSendEmails(dr, yesterday);
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error processing alert NoMovementsInWorkDay, employee id: " + idEmployee + ", message: " + ex.Message, ex);
                                    }
                                    nextAnalization = nextAnalization.AddDays(1);
                                    break;
                            }
                        }
                    }

                    // Runs for every row that got this far, whatever its branch did, and stores
                    // the next analysis date computed above.
                    Logic.DbMethods.UpdateEmployeesAlertsLastProcess(idEmployeesAlerts, nextAnalization);

                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-case handlers arrive here. Rows after the failing
                // one get no processing and no date update in this pass.
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error process alerts: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns true when code appears in properties as a whole number, with no digit directly
        /// before or after it. For "1;12", code 1 matches and code 2 does not; for "12", code 1
        /// does not match. code is inserted into the pattern unescaped, so it must hold no
        /// characters with regex meaning.
        /// </summary>
        private static bool HasPropertyCode(string properties, string code)
        {
            return Regex.IsMatch(properties, "(?<![0-9])" + code + "(?![0-9])");
        }

        #endregion Alerts
    }
}
