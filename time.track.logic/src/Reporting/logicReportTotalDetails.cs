/*
 * Turns per-day work summaries from the database into a per-employee, per-day report table plus a
 * per-employee totals table for a date range. The single static method walks the GetWorkResume
 * rows in order and treats a change of idEmployee as the end of one employee's block. For each
 * in-range day it adds clock times, expected and effective time, extra or missing time, absence
 * details and the running hours-package balance. Days with no summary row are filled with
 * placeholder rows, so each employee gets a row for every day up to searchStop. The totals for
 * each block are written into that employee's row in the second table when the block closes.
 */
using DataLayer;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;
using Font = System.Drawing.Font;
using time.track.utils.Shared;

namespace Reporting
{
    /// <summary>
    /// Holds only the static report builder; it keeps no state between calls.
    /// </summary>
    public class logicReportTotalDetails
    {

        /// <summary>
        /// Replaces both ref tables with new ones, so the caller gets fresh tables on every call.
        /// On success result has one row per employee per day from searchStart up to, but not
        /// including, searchStop, and selectedEmployees has one row per employee with totals in
        /// minutes stored as text. If no summary rows come back, both tables are returned with
        /// their columns and no rows. Rows must arrive grouped by employee and in ascending date
        /// order, because the gap filling and the totals depend on that order.
        /// </summary>
        public static void ConsultData(Logic pLogic, string idEmployeeslist, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
        {
            try
            {
                // Each row added to this table lists 27 values in this column order, so a column
                // added or moved here must also change every Rows.Add call below.
                result = new DataTable();
                result.Columns.Add("idEmployee", typeof(string));
                result.Columns.Add("number", typeof(string));
                result.Columns.Add("name", typeof(string));
                result.Columns.Add("depName", typeof(string));
                result.Columns.Add("date", typeof(DateTime));
                result.Columns.Add("weekDayName", typeof(string));
                result.Columns.Add("m1", typeof(string));
                result.Columns.Add("m2", typeof(string));
                result.Columns.Add("m3", typeof(string));
                result.Columns.Add("m4", typeof(string));
                result.Columns.Add("m5", typeof(string));
                result.Columns.Add("m6", typeof(string));
                result.Columns.Add("m7", typeof(string));
                result.Columns.Add("m8", typeof(string));
                result.Columns.Add("m9", typeof(string));
                result.Columns.Add("m10", typeof(string));
                result.Columns.Add("expected", typeof(string));
                result.Columns.Add("effective", typeof(string));
                result.Columns.Add("extra", typeof(string));
                result.Columns.Add("absence", typeof(string));
                result.Columns.Add("absenceDetails", typeof(string));
                result.Columns.Add("negativeHours", typeof(string));
                result.Columns.Add("positiveHours", typeof(string));
                result.Columns.Add("accumulated", typeof(string));
                result.Columns.Add("others", typeof(string));
                result.Columns.Add("backColor", typeof(string));
                result.Columns.Add("textColor", typeof(string));

                // The number column is typed int, unlike number in result, so the value passed to
                // it must convert to an integer.
                selectedEmployees = new DataTable();
                selectedEmployees.Columns.Add("idEmployee", typeof(string));
                selectedEmployees.Columns.Add("number", typeof(int));
                selectedEmployees.Columns.Add("name", typeof(string));
                selectedEmployees.Columns.Add("depName", typeof(string));
                selectedEmployees.Columns.Add("totalExpected", typeof(string));
                selectedEmployees.Columns.Add("totalEffective", typeof(string));
                selectedEmployees.Columns.Add("totalExtra", typeof(string));
                selectedEmployees.Columns.Add("totalAbsence", typeof(string));
                selectedEmployees.Columns.Add("totalNegativeHours", typeof(string));
                selectedEmployees.Columns.Add("totalPositiveHours", typeof(string));
                selectedEmployees.Columns.Add("totalAccumulated", typeof(string));
                selectedEmployees.Columns.Add("totalOthers", typeof(string));
                selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

                // Running totals in minutes for the current employee block. They are reset
                // whenever the employee changes and are copied into that employee's
                // selectedEmployees row.
                int totalExpected = 0;
                int totalEffective = 0;
                int totalExtra = 0;
                int totalAbsence = 0;
                int totalNegativeHours = 0;
                int totalPositiveHours = 0;
                int totalAccumulated = 0;
                int totalOthers = 0;

                // Returns one summary row per employee per worked day, with columns such as
                // idEmployee, date, number, emplName, HoursExpectedWork, HoursEfectiveWork and the
                // package-hour flags read below.
                DataTable totals = pLogic.DbMethods.GetWorkResume(searchStart, searchStop, "", idEmployeeslist, false, false, false, false, false, false);

                string idEmployee = "";
                // The next date that still needs a row for the current employee. Any summary date
                // later than this leaves a gap that gets placeholder rows.
                DateTime dateToCheck = searchStart;
                int idNumber = 0;
                string name = "";
                string depName = "";
                string hoursBalance = "";

                // idEmployee holds the previous row's employee. name, idNumber and depName are
                // still the previous employee's values until they are overwritten further down, so
                // the block that closes an employee must run first.
                foreach (DataRow dr in totals.Rows)
                {
                    var id = dr["idEmployee"].ToString();

                    // Runs once per employee change, never for the first row, and closes the
                    // previous employee's block. It fills days missing up to searchStop, saves
                    // that employee's totals and resets the counters.
                    if (idEmployee != "" && idEmployee != id)
                    {
                        // Adds placeholder rows for days after the previous employee's last
                        // summary row, up to searchStop (exclusive).
                        if (searchStop > dateToCheck)
                        {

                            // Gets the hours-package balance in minutes from 2000-01-01 up to the
                            // first missing day. That one balance is shown on every placeholder
                            // row that follows.
                            int HoursPackage = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idEmployee, new DateTime(2000, 01, 01), dateToCheck, 0, true);
                            TimeSpan result2 = TimeSpan.FromMinutes(HoursPackage);
                            // Builds an "H:mm" text from the minute balance and removes any minus
                            // sign, so that the length check below counts digits only. For
                            // example, 125 minutes gives "2:05", and -30 minutes gives TotalHours
                            // -0.5, which truncates to 0, giving "0:30".
                            hoursBalance = string.Format("{0}:{1:mm}", (int)result2.TotalHours, result2).Replace("-", "");
                            // Pads a one-digit hour to two digits, so "2:05" becomes "02:05".
                            // Values of 100 hours or more, such as "100:00", are left as they are.
                            if (hoursBalance.Length < 5)
                            {
                                hoursBalance = "0" + hoursBalance;
                            }
                            // Puts the sign back after the padding, so -30 minutes ends as
                            // "-00:30".
                            if (HoursPackage < 0)
                            {
                                hoursBalance = "-" + hoursBalance;
                            }


                            // Each placeholder row has empty clock times, expected "", and "00:00"
                            // for effective, extra and absence. The accumulated column holds the
                            // package balance.
                            for (DateTime dt = dateToCheck; dt < searchStop; dt = dt.AddDays(1))
                            {
                                result.Rows.Add(new object[] {
                                idEmployee,idNumber,name,depName,
                                    dt, Utils.GetWeekDayName(dt),
                                      "", "", "", "", "", "", "", "", "", "",
                                        "", "00:00", "00:00", "00:00",
                                        "", "", "",hoursBalance,"","","" });



                            }
                        }

                        // Copies the finished block's totals to the employee row added when that
                        // employee was first seen. Ints are stored in string columns, so the
                        // totals end up as minute counts in text form.
                        var employeeRows = selectedEmployees.Select(String.Format("idEmployee = '{0}'", idEmployee));
                        if (employeeRows.Length > 0)
                        {
                            employeeRows[0]["totalExpected"] = totalExpected;
                            employeeRows[0]["totalEffective"] = totalEffective;
                            employeeRows[0]["totalExtra"] = totalExtra;
                            employeeRows[0]["totalAbsence"] = totalAbsence;
                            employeeRows[0]["totalNegativeHours"] = totalNegativeHours;
                            employeeRows[0]["totalPositiveHours"] = totalPositiveHours;
                            employeeRows[0]["totalAccumulated"] = totalAccumulated;
                            employeeRows[0]["totalOthers"] = totalOthers;
                        }

                        // Restarts gap tracking at searchStart, so the next employee's days before
                        // its first summary row are filled too.
                        dateToCheck = searchStart;
                        totalExpected = 0;
                        totalEffective = 0;
                        totalExtra = 0;
                        totalAbsence = 0;
                        totalPositiveHours = 0;
                        totalNegativeHours = 0;
                        totalAccumulated = 0;
                        totalOthers = 0;
                    }


                    DateTime date;
                    // These values now belong to the current row's employee. They are used for the
                    // current row, for its gap rows and, at the next change, for closing this
                    // block.
                    date = Convert.ToDateTime(dr["date"]);
                    idNumber = Convert.ToInt32(dr["number"]);
                    name = dr["emplName"].ToString();
                    depName = dr["depName"].ToString();
                    // Adds an employee row only the first time an id appears. Its totals start at
                    // zero and are overwritten when the block closes.
                    if (selectedEmployees.Select(String.Format("idEmployee = '{0}'", id)).Length == 0)
                    {
                        selectedEmployees.Rows.Add(new object[] { id, idNumber, name, depName, totalExpected, totalEffective, totalExtra, totalAbsence, totalNegativeHours, totalPositiveHours, totalAccumulated, totalOthers, dr["rhEmployeeNumber"].ToString() });
                    }

                    // Whether this date counts as a holiday for this employee. Later it picks the
                    // day name that is matched against the package-hour days.
                    bool bolHoliday = pLogic.Core.GetHolidayFromWorkResume(dr, date, id);

                    // Fills days skipped before this summary row, from dateToCheck up to the day
                    // before date. For an employee's first row this covers searchStart up to that
                    // date.
                    if (date > dateToCheck)
                    {
                        int HoursPackage = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(id, new DateTime(2000, 01, 01), dateToCheck, 0, true);
                        TimeSpan result2 = TimeSpan.FromMinutes(HoursPackage);
                        hoursBalance = string.Format("{0}:{1:mm}", (int)result2.TotalHours, result2).Replace("-", "");
                        if (hoursBalance.Length < 5)
                        {
                            hoursBalance = "0" + hoursBalance;
                        }
                        if (HoursPackage < 0)
                        {
                            hoursBalance = "-" + hoursBalance;
                        }

                        // Uses the current employee's identity, because the fields were updated
                        // above. Each filled day shows the balance computed at dateToCheck.
                        for (DateTime dt = dateToCheck; dt < date; dt = dt.AddDays(1))
                        {
                            result.Rows.Add(new object[] {
                                id,idNumber,name,depName,
                                    dt, Utils.GetWeekDayName(dt),
                                      "", "", "", "", "", "", "", "", "", "",
                                        "", "00:00", "00:00", "00:00",
                                        "", "", "",hoursBalance,"","","" });
                        }
                    }

                    // Values are minutes. When FullEffectiveHours is off, HoursExtra is added to
                    // effective time, which raises the extra/absence difference below by that
                    // much.
                    int HoursExpectedWork = Convert.ToInt32(dr["HoursExpectedWork"]);
                    int HoursEfectiveWork = Convert.ToInt32(dr["HoursEfectiveWork"]);
                    if (!pLogic.Parameters.ParametersDto.FullEffectiveHours)
                    {
                        HoursEfectiveWork = HoursEfectiveWork + Convert.ToInt32(dr["HoursExtra"]);
                    }

                    // Summary rows dated before searchStart add no row and no totals, and they do
                    // not move dateToCheck.
                    if (date >= searchStart)
                    {

                        System.Data.DataTable dtWorkSchedule = new System.Data.DataTable();
                        // Fills dtWorkSchedule through the ref parameter with the day's schedule.
                        // The returned rows are the day's clock movements, used for m1 to m10.
                        DataTable tableMoviments = pLogic.Core.GetMovimentsFromDate(date, id, true, DateTime.Now, DateTime.Now, DateTime.Now, false, ref dtWorkSchedule);

                        DateTime dtStart = date.Date;
                        // When the schedule row's idSchedules differs from Oids.oidSchedules, the
                        // day starts at that schedule's hourToChangeDay instead of midnight. If a
                        // value is missing or fails to convert, the defaults are kept: midnight
                        // and not starting the previous day.
                        if (dtWorkSchedule != null && dtWorkSchedule.Rows.Count > 0 && dtWorkSchedule.Rows[0]["idSchedules"].ToString() != Oids.oidSchedules)
                        {
                            DateTime hourToChangeDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                            bool startPreviousDay = false;
                            try
                            {
                                hourToChangeDay = Convert.ToDateTime(dtWorkSchedule.Rows[0]["hourToChangeDay"]);
                            }
                            catch
                            { }
                            try
                            {
                                startPreviousDay = Convert.ToBoolean(dtWorkSchedule.Rows[0]["startPreviousDay"]);
                            }
                            catch
                            { }

                            // For example, hourToChangeDay 06:00 gives a window from 06:00 on
                            // date. With startPreviousDay set, the window starts at 06:00 the day
                            // before.
                            dtStart = dtStart.AddHours(hourToChangeDay.Hour).AddMinutes(hourToChangeDay.Minute);
                            if (startPreviousDay)
                            {
                                dtStart = dtStart.AddDays(-1);
                            }
                        }

                        // The window lasts one day minus one second, for example 06:00:00 to
                        // 05:59:59 the next day. It is used only for the absence query.
                        DateTime dtEnd = dtStart.AddDays(1).AddSeconds(-1);

                        var m1 = "";
                        var m2 = "";
                        var m3 = "";
                        var m4 = "";
                        var m5 = "";
                        var m6 = "";
                        var m7 = "";
                        var m8 = "";
                        var m9 = "";
                        var m10 = "";

                        // Fills the first ten movements in row order as HH:mm. Any movement after
                        // the tenth is not shown.
                        for (int i = 0; i < tableMoviments.Rows.Count; i++)
                        {
                            switch (i)
                            {
                                case 0: m1 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 1: m2 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 2: m3 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 3: m4 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 4: m5 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 5: m6 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 6: m7 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 7: m8 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 8: m9 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                                case 9: m10 = Convert.ToDateTime(tableMoviments.Rows[i]["date"]).ToString("HH:mm"); break;
                            }
                        }


                        string expected = "";
                        string effective = "";
                        string extra = "";
                        string absence = "";
                        string absenceDetails = "";
                        string negativeHours = "";
                        string positiveHours = "";
                        string others = "";
                        string backColor = "";
                        string textColor = "";
                        // discountMinutes adds up only absences flagged discountFromPackageHours.
                        // They are shown as negative hours if the day ends short.
                        bool hasAbsenceWithDiscount = false;
                        int absenceMinutes = 0;
                        int discountMinutes = 0;

                        //Ausências
                        DataTable dtAbsences = pLogic.DbMethods.GetEmployeeAbsencesFromDate(id, dtStart, dtEnd, date, false, false, true);
                        // BuildAbsenceInfo gives the text for all absences. The colour fields are
                        // overwritten on each pass, so the last absence row sets the day's
                        // colours.
                        if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                        {
                            absenceDetails = Utils.BuildAbsenceInfo(dtAbsences, false, false, true);

                            foreach (DataRow dr3 in dtAbsences.Rows)
                            {
                                textColor = dr3["textColor"].ToString();
                                backColor = dr3["backColor"].ToString();
                                absenceMinutes += Convert.ToInt32(dr3["hours"]) * 60 + Convert.ToInt32(dr3["minutes"]);
                                if (Convert.ToBoolean(dr3["discountFromPackageHours"]))
                                {
                                    discountMinutes += Convert.ToInt32(dr3["hours"]) * 60 + Convert.ToInt32(dr3["minutes"]);
                                    hasAbsenceWithDiscount = true;
                                }
                            }
                        }

                        //Férias
                        DataTable dtVacation = pLogic.DbMethods.GetEmployeeVacationFromDate(id, date);
                        // A vacation on this date adds the marker text after any absence text,
                        // separated by " | ".
                        if (dtVacation != null && dtVacation.Rows.Count > 0)
                        {
                            if (absenceDetails != "")
                            {
                                absenceDetails += " | ";
                            }
                            absenceDetails += "FÉRIAS";
                        }

                        #region Three Columns
                        //Expected
                        TimeSpan tsExpected = TimeSpan.FromMinutes(HoursExpectedWork);
                        // Expected and effective time are shown as hh:mm and added to the block
                        // totals for every in-range day.
                        expected = tsExpected.ToString(@"hh\:mm");

                        totalExpected += HoursExpectedWork;


                        //Effective
                        TimeSpan tsEffective = TimeSpan.FromMinutes(HoursEfectiveWork);
                        effective = tsEffective.ToString(@"hh\:mm");

                        totalEffective += HoursEfectiveWork;

                        //Extra
                        TimeSpan tsExtra = TimeSpan.FromMinutes((HoursEfectiveWork - HoursExpectedWork));

                        // The difference is effective minus expected. For example, 480 expected
                        // and 510 effective gives +30, shown as extra "00:30" with absence
                        // "00:00".
                        if (tsExtra.TotalMinutes >= 0)
                        {

                            extra = tsExtra.ToString(@"hh\:mm");

                            totalExtra += (int)tsExtra.TotalMinutes;

                            absence = "00:00";

                            // Decides whether a positive difference goes to package (positive)
                            // hours or to others. A stored isPackageHoursDay value wins. Otherwise
                            // the value is worked out and then saved.
                            bool isPackageHoursDay = false;
                            try
                            {
                                // A non-empty stored value means the day was already decided on an
                                // earlier run, so it is reused as it is.
                                if (dr["isPackageHoursDay"].ToString() != "")
                                {
                                    isPackageHoursDay = Convert.ToBoolean(dr["isPackageHoursDay"]);
                                }
                                else
                                {
                                    // Both the global UseHourPackage setting and the employee's
                                    // hoursPackage flag must be set. Otherwise the day is saved as
                                    // not a package day.
                                    if (pLogic.Parameters.ParametersDto.UseHourPackage && Convert.ToBoolean(dr["hoursPackage"]))
                                    {
                                        string lastDayString = SharedUtils.GetDayOhWeek(bolHoliday, date);
                                        string hourPackageDayToUse = pLogic.Parameters.ParametersDto.HourPackageDayToUse;
                                        // When the employee has its own configuration, a row named
                                        // hourPackageDayToUse replaces the global list of days. If
                                        // several rows match, the last one wins.
                                        if (Convert.ToBoolean(dr["differentPackageHoursConfigurations"]))
                                        {
                                            DataTable dtEmployeesPackageHours = pLogic.DbMethods.getEmployeesPackageHours(id);
                                            if (dtEmployeesPackageHours != null && dtEmployeesPackageHours.Rows.Count > 0)
                                            {
                                                for (int i = 0; i < dtEmployeesPackageHours.Rows.Count; i++)
                                                {
                                                    if (dtEmployeesPackageHours.Rows[i]["name"].ToString() == "hourPackageDayToUse")
                                                    {
                                                        hourPackageDayToUse = dtEmployeesPackageHours.Rows[i]["value"].ToString();
                                                    }
                                                }
                                            }
                                        }
                                        // This is a substring test of the day name, which
                                        // GetDayOhWeek gets from date and the holiday flag,
                                        // against the configured text.
                                        if (hourPackageDayToUse.Contains(lastDayString))
                                        {
                                            isPackageHoursDay = true;
                                        }
                                    }
                                    // Writes the result back to the summary row, so later runs
                                    // take the stored-value branch above.
                                    pLogic.DbMethods.changeWorkResumeIsPackageHoursDay(dr["idWorkResume"].ToString(), isPackageHoursDay);
                                }
                            }
                            catch (Exception ex)
                            {
                                // On any failure the error is logged and the report goes on, with
                                // isPackageHoursDay left at whatever value it had reached.
                                Shared.Log.Error("", ex);
                            }

                            if (isPackageHoursDay)
                            {
                                // Reads the package record for the whole calendar day. When its
                                // manual flag is set, totalManual replaces the computed total.
                                DataTable dtWHR = pLogic.DbMethods.GetHoursPackageResume(id, date.Date, date.Date.AddDays(1).AddSeconds(-1), true, false);
                                if (dtWHR != null && dtWHR.Rows.Count > 0)
                                {
                                    int totalMinutes = Convert.ToInt32(dtWHR.Rows[0]["total"]);
                                    // The package amount that is shown and totalled can differ
                                    // from the raw difference, for example after a manual
                                    // correction.
                                    if (Convert.ToBoolean(dtWHR.Rows[0]["manual"]))
                                    {
                                        totalMinutes = Convert.ToInt32(dtWHR.Rows[0]["totalManual"]);
                                    }

                                    TimeSpan tsPositive = TimeSpan.FromMinutes(totalMinutes);
                                    positiveHours = tsPositive.ToString(@"hh\:mm");

                                    totalPositiveHours += (int)tsPositive.TotalMinutes;
                                    totalAccumulated += (int)tsPositive.TotalMinutes;
                                }
                                else
                                {
                                    // With no package record for the day, the raw positive
                                    // difference counts as positive and accumulated time.
                                    totalPositiveHours += (int)tsExtra.TotalMinutes;
                                    positiveHours = extra;
                                    totalAccumulated += (int)tsExtra.TotalMinutes;
                                }
                            }
                            else
                            {
                                // On days that are not package days, the positive difference goes
                                // only to others and leaves accumulated unchanged.
                                totalOthers += (int)tsExtra.TotalMinutes;
                                others = extra;
                            }
                        }
                        else
                        {
                            // A negative difference is shown as missing time. For example, 480
                            // expected and 450 effective shows absence "00:30" and adds 30 to
                            // totalAbsence.
                            extra = "00:00";

                            absence = tsExtra.ToString(@"hh\:mm").Replace("-", "");

                            // Multiplies by -1 so totalAbsence grows by the size of the shortfall.
                            totalAbsence += (int)(tsExtra.TotalMinutes * -1);

                            // Negative hours come from the discounting absences, not from the
                            // shortfall. For example, a 60-minute discounting absence on a day 30
                            // minutes short shows "-01:00" and lowers totalAccumulated by 60.
                            if (hasAbsenceWithDiscount)
                            {
                                TimeSpan tsDiscountMinutes = TimeSpan.FromMinutes(discountMinutes);
                                negativeHours = "-" + tsDiscountMinutes.ToString(@"hh\:mm").Replace("-", "");
                                totalNegativeHours += discountMinutes;
                                totalAccumulated -= discountMinutes;
                            }

                        }
                        #endregion

                        // The balance up to this date is formatted the same way as for the
                        // placeholder rows and placed in the accumulated column.
                        int HoursPackage3 = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(id, new DateTime(2000, 01, 01), date, 0, true);
                        TimeSpan result3 = TimeSpan.FromMinutes(HoursPackage3);
                        hoursBalance = string.Format("{0}:{1:mm}", (int)result3.TotalHours, result3).Replace("-", "");
                        if (hoursBalance.Length < 5)
                        {
                            hoursBalance = "0" + hoursBalance;
                        }

                        if (HoursPackage3 < 0)
                        {
                            hoursBalance = "-" + hoursBalance;
                        }

                        // Adds the detail row in the column order set at the top. For days that
                        // end short, positiveHours and others stay empty.
                        result.Rows.Add(new object[] {
                                id,idNumber,name,depName,
                                    date,Utils.GetWeekDayName(date),
                                    m1,m2,m3,m4,m5,m6,m7,m8,m9,m10,
                                    expected,effective,extra,absence,absenceDetails,negativeHours,positiveHours,
                                    hoursBalance,others,backColor,textColor });
                    }

                    // Moves the gap pointer to the day after this row only when it moves forward.
                    // A repeated date adds another detail row but does not move the pointer back.
                    if (dateToCheck <= date)
                    {
                        dateToCheck = date.AddDays(1);
                    }

                    // Marks this row's employee as the current one, so the next row can detect a
                    // change of employee.
                    idEmployee = id;
                }

                // The loop closes a block only when the employee changes, so the last employee's
                // totals are written here. With no summary rows, idEmployee is still "" and
                // nothing matches.
                var rows = selectedEmployees.Select(String.Format("idEmployee = '{0}'", idEmployee));
                if (rows.Length > 0)
                {
                    rows[0]["totalExpected"] = totalExpected;
                    rows[0]["totalEffective"] = totalEffective;
                    rows[0]["totalExtra"] = totalExtra;
                    rows[0]["totalAbsence"] = totalAbsence;
                    rows[0]["totalNegativeHours"] = totalNegativeHours;
                    rows[0]["totalPositiveHours"] = totalPositiveHours;
                    rows[0]["totalAccumulated"] = totalAccumulated;
                    rows[0]["totalOthers"] = totalOthers;
                }

                // Fills the last employee's days up to searchStop. idNumber stays 0 when no rows
                // were read, so an empty result gets no placeholder rows.
                if (searchStop > dateToCheck && idNumber != 0)
                {
                    int HoursPackage = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idEmployee, new DateTime(2000, 01, 01), dateToCheck, 0, true);
                    TimeSpan result2 = TimeSpan.FromMinutes(HoursPackage);
                    hoursBalance = string.Format("{0}:{1:mm}", (int)result2.TotalHours, result2).Replace("-", "");
                    if (hoursBalance.Length < 5)
                    {
                        hoursBalance = "0" + hoursBalance;
                    }
                    if (HoursPackage < 0)
                    {
                        hoursBalance = "-" + hoursBalance;
                    }
                    // These rows match the placeholder rows added inside the loop, and use the
                    // balance computed at dateToCheck.
                    for (DateTime dt = dateToCheck; dt < searchStop; dt = dt.AddDays(1))
                    {
                        result.Rows.Add(new object[] {
                                idEmployee,idNumber,name,depName,
                                    dt, Utils.GetWeekDayName(dt),
                                      "", "", "", "", "", "", "", "", "", "",
                                        "", "00:00", "00:00", "00:00",
                                        "", "", "",hoursBalance,"","","" });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is logged and then passed on to the caller.
                Shared.Log.Error("", ex);
                // The ref tables were already assigned, so the caller keeps whatever rows were
                // added before the failure.
                throw;
            }
        }

    }
}
