/*
 * Builds an attendance report for a date range as two DataTables: one row per employee per day,
 * and one row per employee that the work resume returned data for. For each selected employee,
 * work-resume rows drive one merged day row built from the day's punches, schedule boundary,
 * absences and colour settings. Two settings decide whether days missing from the resume are
 * filled in, both between resume rows and after the last one. When an employee's entry punches on
 * a day come from more than one device, per-device sub-rows are written just before that day's
 * merged row. Demo mode skips all lookups and returns fixed rows. Every row is added by position,
 * so the column layout and all Rows.Add calls must stay in step.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml.Schema;

using time.track.logic;
using time.track.utils.Shared;
using time.track.logic.Resources.Localization;

namespace Reporting
{
    /// <summary>
    /// Holds no fields. ConsultData is static and works only from its arguments and from what
    /// pLogic's members return, so separate calls share no state held here.
    /// </summary>
    public class logicReportAccumulatedPerWeek
    {
        /// <summary>
        /// Builds the attendance report rows and the list of employees that have data. Both ref
        /// tables are always recreated, so callers must not rely on earlier contents. The method
        /// returns the same table it assigns to result. If an exception occurs, it is logged and
        /// passed on to the caller.
        /// </summary>
        public static DataTable ConsultData(time.track.logic.Logic pLogic, System.Collections.ArrayList selectedIdEmployees, System.DateTime searchStart,
            System.DateTime searchStop, bool showColor,
            ref DataTable result, ref DataTable selectedEmployees)
        {
            // Rows are added by position throughout this method, so the column order here must
            // match every Rows.Add call below. Adding, removing or reordering a column means
            // updating all of them.
            result = new DataTable();
            // Columns added without a type hold strings. DataTable converts each positional value
            // to its column's type when a row is added, which is why the demo rows can pass
            // numbers, dates and minute counts as text.
            result.Columns.Add("idEmployee");
            // Typed as int, so a value that cannot be converted to a number makes Rows.Add throw.
            // Live rows pass the int read from the current resume row, or from the employee record
            // in the trailing fill.
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name");
            result.Columns.Add("depName");
            // Typed as DateTime. Merged rows and device sub-rows store the resume date. Filler
            // rows store iter, which keeps whatever time of day searchStart had, because AddDays
            // does not change the time part.
            result.Columns.Add("date", typeof(DateTime));
            // Live rows fill this from GetWeekDayName with 0 as the second argument. The demo rows
            // hold short day names as fixed text.
            result.Columns.Add("weekDayName");
            // Filled from GetWeekCalc for the row's day. Device sub-rows and the merged row of the
            // same day share one value, computed once per resume row.
            result.Columns.Add("weekCalc", typeof(int));
            // First of twelve text slots, paired as entry and exit one to six. The merged row
            // fills them through the numEntry and numExit counters, so an unmatched punch can
            // leave a slot blank. Device sub-rows fill them strictly by punch position within the
            // device group.
            result.Columns.Add("movEntry1");
            result.Columns.Add("movExit1");
            result.Columns.Add("movEntry2");
            result.Columns.Add("movExit2");
            result.Columns.Add("movEntry3");
            result.Columns.Add("movExit3");
            result.Columns.Add("movEntry4");
            result.Columns.Add("movExit4");
            result.Columns.Add("movEntry5");
            result.Columns.Add("movExit5");
            result.Columns.Add("movEntry6");
            result.Columns.Add("movExit6");
            // Expected time as text. Merged rows take the resume's minWorkHours. Filler rows take
            // the schedule's minWorkHours as "HH:mm", or stay empty when there is no schedule, the
            // day is a holiday, or ShowExpectedHoursInAllReportDays is off. Device sub-rows leave
            // it empty.
            result.Columns.Add("expectedHours");
            // Worked time as text. Merged rows take it from the resume. On device sub-rows it is
            // the sum of the paired punch intervals in that group, formatted as hh:mm.
            result.Columns.Add("efectiveHours");
            // Extra time as text. It holds a zero duration unless extra hours are approved and the
            // hide rule further down does not apply. In that case it can exceed 24 hours, for
            // example "27:05".
            result.Columns.Add("extraHours");
            // Late time as text, taken from the resume's lateTime on merged rows and left empty on
            // filler rows and device sub-rows.
            result.Columns.Add("late");

            // Merged rows end up holding the joined device names here, and device sub-rows the
            // single device name. Filler rows hold the configured description for days without a
            // schedule, with a holiday suffix when one applies.
            result.Columns.Add("extraInfo");
            // Absence text built by BuildAbsenceInfo. Merged rows query the punch window. Filler
            // rows query the schedule's startOfDay to endOfDay, or the whole calendar day when no
            // schedule applies. Device sub-rows leave it empty.
            result.Columns.Add("absenceInfo");


            // Stored as text. Merged rows write bool.ToString(), which gives "True" or "False",
            // while filler rows and sub-rows write a lowercase "false", so readers should compare
            // without regard to case.
            result.Columns.Add("hasErrors");
            // These hold numeric values in minutes, for example 480 for an 8-hour day. The text
            // columns above hold the same values formatted as hh:mm.
            result.Columns.Add("HoursExpectedWork", typeof(float));
            result.Columns.Add("HoursEfectiveWork", typeof(float));
            result.Columns.Add("HoursLateTime", typeof(float));
            // Merged rows put extraHoursInt here, the minutes parsed from the extraHours text, not
            // the HoursExtra value read from the resume. Filler rows and sub-rows hold 0 in all
            // four numeric columns.
            result.Columns.Add("HoursExtra", typeof(float));

            // Colour strings pass through unchanged from settings or absence records, or fall back
            // to hex values. The demo rows mix hex codes and named colours, so whatever renders
            // these must accept both forms.
            result.Columns.Add("textColor");
            result.Columns.Add("backColor");

            // Set to "true" for filler days and for the merged row of a day split by device, and
            // to "false" for per-device sub-rows and ordinary days.
            result.Columns.Add("border");


            // Built alongside result, with the same leading columns plus rhEmployeeNumber. The
            // live path adds one row per employee whose resume returned rows, after that
            // employee's resume-driven rows are written.
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee");
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name");
            selectedEmployees.Columns.Add("depName");
            // Only the live path fills this column. The demo rows pass four values, so it is left
            // as DBNull there.
            selectedEmployees.Columns.Add("rhEmployeeNumber");

            // Demo mode returns fixed sample rows and ignores the selected employees and the
            // requested period.
            if (pLogic.Parameters.ParametersDto.PortalUseDemo)
            {
                //numero 1000
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-01 00:00", "Sex", "53", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "- Feriado", "", "false", "0", "0", "0", "0", "#000080", "#FF00FF", "true");
                // Each demo row has 33 values in column order. Weekend rows like this one carry
                // empty punches, zero minutes, named colours and border "true", the same shape as
                // a filler row.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-02 00:00", "Sab", "53", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-03 00:00", "Dom", "53", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                // These three rows are device sub-rows for one day: white background, border
                // "false", and only punches, worked time and a device name. The merged row for the
                // same day follows them, as in the live path.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "Seg", "1", "04:51", "13:00", "", "", "", "", "", "", "", "", "", "", "", "08:08", "", "", "Terminal Horario", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "Seg", "1", "14:00", "18:00", "", "", "", "", "", "", "", "", "", "", "", "04:00", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "Seg", "1", "19:00", "19:30", "", "", "", "", "", "", "", "", "", "", "", "00:30", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                // The merged row for the split day lists punches from all devices. Its minute
                // columns follow the relationship used throughout: 759 worked minus 480 expected
                // gives 279 extra, which is the "04:39" in the text column.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "Seg", "1", "04:51", "13:00", "14:00", "18:00", "19:00", "19:30", "", "", "", "", "", "", "08:00", "12:39", "04:39", "00:00", "Terminal Horario | Administrador", "", "False", "480", "759", "0", "279", "#000000", "#CCCCCC", "True");
                // A day with a recorded absence: 480 expected, 360 worked, 120 late. Because the
                // absence text is present, the shortfall does not raise hasErrors.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-05 00:00", "Ter", "1", "08:00", "14:00", "", "", "", "", "", "", "", "", "", "", "08:00", "06:00", "00:00", "02:00", "Administrador", "Falta Injustificada - 02:00 ()", "False", "480", "360", "120", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-06 00:00", "Qua", "1", "04:57", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:34", "00:34", "00:00", "Terminal Horario", "", "False", "480", "514", "0", "34", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-07 00:00", "Qui", "1", "04:57", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:34", "00:34", "00:00", "Terminal Horario", "", "False", "480", "514", "0", "34", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-08 00:00", "Sex", "1", "04:57", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-09 00:00", "Sab", "1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-10 00:00", "Dom", "1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-11 00:00", "Seg", "2", "04:58", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-12 00:00", "Ter", "2", "04:56", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:35", "00:35", "00:00", "Terminal Horario", "", "False", "480", "515", "0", "35", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-13 00:00", "Qua", "2", "04:57", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:34", "00:34", "00:00", "Terminal Horario", "", "False", "480", "514", "0", "34", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-14 00:00", "Qui", "2", "04:58", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:31", "00:31", "00:00", "Terminal Horario", "", "False", "480", "511", "0", "31", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-15 00:00", "Sex", "2", "05:28", "14:00", "", "", "", "", "", "", "", "", "", "", "08:00", "08:32", "00:32", "00:00", "Terminal Horario", "", "False", "480", "512", "0", "32", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-16 00:00", "Sab", "2", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-17 00:00", "Dom", "2", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-18 00:00", "Seg", "3", "05:29", "14:00", "", "", "", "", "", "", "", "", "", "", "08:00", "08:31", "00:31", "00:00", "Terminal Horario", "", "False", "480", "511", "0", "31", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-19 00:00", "Ter", "3", "04:59", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:31", "00:31", "00:00", "Terminal Horario", "", "False", "480", "511", "0", "31", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-20 00:00", "Qua", "3", "04:56", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:34", "00:34", "00:00", "Terminal Horario", "", "False", "480", "514", "0", "34", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-21 00:00", "Qui", "3", "04:57", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-22 00:00", "Sex", "3", "04:58", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-23 00:00", "Sab", "3", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-24 00:00", "Dom", "3", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-25 00:00", "Seg", "4", "05:55", "14:32", "", "", "", "", "", "", "", "", "", "", "08:00", "08:37", "00:37", "00:00", "Terminal Horario", "", "False", "480", "517", "0", "37", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-26 00:00", "Ter", "4", "05:56", "14:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:34", "00:34", "00:00", "Terminal Horario | Administrador", "", "False", "480", "514", "0", "34", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-27 00:00", "Qua", "4", "05:56", "14:36", "", "", "", "", "", "", "", "", "", "", "08:00", "08:40", "00:40", "00:00", "Terminal Horario", "", "False", "480", "520", "0", "40", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-28 00:00", "Qui", "4", "05:55", "14:33", "", "", "", "", "", "", "", "", "", "", "08:00", "08:38", "00:38", "00:00", "Terminal Horario", "", "False", "480", "518", "0", "38", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-29 00:00", "Sex", "4", "04:57", "13:34", "", "", "", "", "", "", "", "", "", "", "08:00", "08:37", "00:37", "00:00", "Terminal Horario", "", "False", "480", "517", "0", "37", "#000000", "#CCCCCC", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-30 00:00", "Sab", "4", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-01-31 00:00", "Dom", "4", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                // Absence days without punches show expected time, zero worked time and the
                // absence's own colours. This matches the live colour priority, where the first
                // absence's colours win.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-01 00:00", "Seg", "5", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-02 00:00", "Ter", "5", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-03 00:00", "Qua", "5", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-04 00:00", "Qui", "5", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-05 00:00", "Sex", "5", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-06 00:00", "Sab", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 00:00 ( )", "False", "0", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-07 00:00", "Dom", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 00:00 ( )", "False", "0", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-08 00:00", "Seg", "6", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-09 00:00", "Ter", "6", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Baixa Médica - 08:00 ( )", "False", "480", "0", "0", "0", "#FF8000", "#8080FF", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-10 00:00", "Qua", "6", "", "", "", "", "", "", "", "", "", "", "", "", "08:00", "00:00", "00:00", "00:00", "", "Banco de Horas - 08:00 ( \u00A0)", "False", "480", "0", "0", "0", "#400000", "#FFFF00", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "Qui", "6", "05:56", "09:38", "14:32", "", "", "", "", "", "", "", "", "", "", "03:41", "", "", "Terminal Horario", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "Qui", "6", "18:00", "18:30", "", "", "", "", "", "", "", "", "", "", "", "00:30", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "Qui", "6", "19:00", "20:00", "", "", "", "", "", "", "", "", "", "", "", "01:00", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "Qui", "6", "05:56", "09:38", "10:14", "14:32", "18:00", "18:30", "19:00", "20:00", "", "", "", "", "08:00", "09:30", "01:30", "00:00", "Terminal Horario | Administrador", "", "False", "480", "570", "0", "90", "#000000", "#CCCCCC", "True");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "Sex", "6", "05:00", "09:19", "14:00", "18:00", "", "", "", "", "", "", "", "", "", "08:19", "", "", "Terminal Horario", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "Sex", "6", "19:00", "22:00", "", "", "", "", "", "", "", "", "", "", "", "03:00", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                // A group holding a single entry and no exit adds nothing to its total, so this
                // sub-row shows "00:00". In the merged row that follows, an exit arriving ahead of
                // its entry leaves entry slot 3 blank, and the final unpaired entry leaves more
                // entries than exits, so hasErrors is "True".
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "Sex", "6", "23:00", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "Sex", "6", "05:00", "09:19", "09:56", "14:00", "", "18:00", "19:00", "22:00", "23:00", "", "", "", "08:00", "11:23", "03:23", "00:00", "Terminal Horario | Administrador", "", "True", "480", "683", "0", "203", "#000000", "#CCCCCC", "True");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-13 00:00", "Sab", "6", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-14 00:00", "Dom", "6", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-15 00:00", "Seg", "7", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "", "False", "0", "0", "0", "0", "#000000", "#FF8000", "False");
                // A holiday filler row: the holiday suffix is added to the configured description,
                // and border is "true".
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-16 00:00", "Ter", "7", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "- Feriado", "", "false", "0", "0", "0", "0", "#000080", "#FF00FF", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-17 00:00", "Qua", "7", "04:59", "09:18", "13:29", "", "", "", "", "", "", "", "", "", "", "04:19", "", "", "Terminal Horario", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-17 00:00", "Qua", "7", "14:00", "18:00", "", "", "", "", "", "", "", "", "", "", "", "04:00", "", "", "Administrador", "", "false", "0", "0", "0", "0", "#000000", "#FFFFFF", "false");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-17 00:00", "Qua", "7", "04:59", "09:18", "09:52", "13:29", "14:00", "18:00", "", "", "", "", "", "", "08:00", "11:56", "03:56", "00:00", "Terminal Horario | Administrador", "", "False", "480", "716", "0", "236", "#000000", "#CCCCCC", "True");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-18 00:00", "Qui", "7", "04:58", "09:54", "10:30", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:56", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:04 ()", "False", "480", "476", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-19 00:00", "Sex", "7", "04:59", "09:17", "09:53", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:55", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:05 ()", "False", "480", "475", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-20 00:00", "Sab", "7", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-21 00:00", "Dom", "7", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-22 00:00", "Seg", "8", "04:57", "09:16", "09:52", "13:31", "", "", "", "", "", "", "", "", "08:00", "07:58", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:02 ()", "False", "480", "478", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-23 00:00", "Ter", "8", "04:59", "09:48", "10:21", "13:31", "", "", "", "", "", "", "", "", "08:00", "07:59", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:01 ()", "False", "480", "479", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-24 00:00", "Qua", "8", "04:58", "09:23", "09:59", "13:31", "", "", "", "", "", "", "", "", "08:00", "07:57", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:03 ()", "False", "480", "477", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-25 00:00", "Qui", "8", "04:58", "09:17", "09:52", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:57", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:03 ()", "False", "480", "477", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-26 00:00", "Sex", "8", "04:58", "09:36", "10:10", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:58", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:02 ()", "False", "480", "478", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-27 00:00", "Sab", "8", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software", "2021-02-28 00:00", "Dom", "8", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");

                //numero 1001
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-01 00:00", "Sex", "53", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "- Feriado", "", "false", "0", "0", "0", "0", "#000080", "#FF00FF", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-02 00:00", "Sab", "53", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-03 00:00", "Dom", "53", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "Seg", "1", "04:51", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:39", "00:39", "00:00", "Terminal Horario | Administrador", "", "False", "480", "519", "0", "39", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-05 00:00", "Ter", "1", "04:58", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:31", "00:31", "00:00", "Terminal Horario", "", "False", "480", "511", "0", "31", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-06 00:00", "Qua", "1", "04:56", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:34", "00:34", "00:00", "Terminal Horario", "", "False", "480", "514", "0", "34", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-07 00:00", "Qui", "1", "04:57", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario | Administrador", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-08 00:00", "Sex", "1", "04:57", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:32", "00:32", "00:00", "Terminal Horario", "", "False", "480", "512", "0", "32", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-09 00:00", "Sab", "1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-10 00:00", "Dom", "1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-11 00:00", "Seg", "2", "04:58", "13:31", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-12 00:00", "Ter", "2", "04:54", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:35", "00:35", "00:00", "Terminal Horario", "", "False", "480", "515", "0", "35", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-13 00:00", "Qua", "2", "04:57", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario | Administrador", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-14 00:00", "Qui", "2", "04:57", "13:28", "", "", "", "", "", "", "", "", "", "", "08:00", "08:31", "00:31", "00:00", "Terminal Horario", "", "False", "480", "511", "0", "31", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-15 00:00", "Sex", "2", "05:28", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:02", "00:02", "00:00", "Terminal Horario | Administrador", "", "False", "480", "482", "0", "2", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-16 00:00", "Sab", "2", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-17 00:00", "Dom", "2", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-18 00:00", "Seg", "3", "05:29", "13:59", "", "", "", "", "", "", "", "", "", "", "08:00", "08:30", "00:30", "00:00", "Terminal Horario", "", "False", "480", "510", "0", "30", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-19 00:00", "Ter", "3", "04:59", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:30", "00:30", "00:00", "Terminal Horario", "", "False", "480", "510", "0", "30", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-20 00:00", "Qua", "3", "04:56", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-21 00:00", "Qui", "3", "04:56", "13:29", "", "", "", "", "", "", "", "", "", "", "08:00", "08:33", "00:33", "00:00", "Terminal Horario", "", "False", "480", "513", "0", "33", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-22 00:00", "Sex", "3", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-23 00:00", "Sab", "3", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 00:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-24 00:00", "Dom", "3", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 00:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-25 00:00", "Seg", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-26 00:00", "Ter", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-27 00:00", "Qua", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-28 00:00", "Qui", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-29 00:00", "Sex", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-30 00:00", "Sab", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 00:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-01-31 00:00", "Dom", "4", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 00:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-01 00:00", "Seg", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-02 00:00", "Ter", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-03 00:00", "Qua", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-04 00:00", "Qui", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-05 00:00", "Sex", "5", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "Assistencia a filhos - 08:00 (escolas fechadas. )", "False", "0", "0", "0", "0", "#00FFFF", "MistyRose", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-06 00:00", "Sab", "5", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-07 00:00", "Dom", "5", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-08 00:00", "Seg", "6", "04:58", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:32", "00:32", "00:00", "Terminal Horario", "", "False", "480", "512", "0", "32", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-09 00:00", "Ter", "6", "04:57", "09:01", "09:32", "13:29", "", "", "", "", "", "", "", "", "08:00", "08:01", "00:01", "00:00", "Terminal Horario", "", "False", "480", "481", "0", "1", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-10 00:00", "Qua", "6", "04:59", "09:15", "09:51", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:55", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:05 ()", "False", "480", "475", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "Qui", "6", "08:58", "09:35", "13:29", "18:00", "", "", "", "", "", "", "", "", "08:00", "05:08", "00:00", "02:58", "Terminal Horario | Administrador", "Falta Injustificada - 02:52 ()", "False", "480", "308", "178", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "Sex", "6", "05:00", "13:30", "", "", "", "", "", "", "", "", "", "", "08:00", "08:30", "00:30", "00:00", "Terminal Horario", "", "False", "480", "510", "0", "30", "#000000", "#CCCCCC", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-13 00:00", "Sab", "6", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-14 00:00", "Dom", "6", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-15 00:00", "Seg", "7", "", "", "", "", "", "", "", "", "", "", "", "", "00:00", "00:00", "00:00", "00:00", "", "", "False", "0", "0", "0", "0", "#000000", "#FF8000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-16 00:00", "Ter", "7", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "- Feriado", "", "false", "0", "0", "0", "0", "#000080", "#FF00FF", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-17 00:00", "Qua", "7", "04:59", "09:50", "", "", "", "", "", "", "", "", "", "", "08:00", "04:51", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:10 () | Falta Injustificada - 02:59 ()", "False", "480", "291", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-18 00:00", "Qui", "7", "04:58", "09:19", "09:52", "13:29", "", "", "", "", "", "", "", "", "08:00", "07:58", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:02 ()", "False", "480", "478", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-19 00:00", "Sex", "7", "04:59", "09:17", "09:53", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:55", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:05 ()", "False", "480", "475", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-20 00:00", "Sab", "7", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-21 00:00", "Dom", "7", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-22 00:00", "Seg", "8", "04:57", "09:15", "09:53", "13:31", "", "", "", "", "", "", "", "", "08:00", "07:56", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:04 ()", "False", "480", "476", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-23 00:00", "Ter", "8", "04:59", "09:11", "09:45", "13:30", "", "", "", "", "", "", "", "", "08:00", "07:57", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:03 ()", "False", "480", "477", "0", "0", "#000000", "#FF0000", "False");
                // Three punches (entry, exit, entry) leave numEntry at 2 and numExit at 1, so this
                // row carries hasErrors "True" even though an absence is recorded.
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-24 00:00", "Qua", "8", "04:58", "09:23", "09:59", "", "", "", "", "", "", "", "", "", "08:00", "04:25", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:37 ()", "True", "480", "265", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-25 00:00", "Qui", "8", "04:58", "09:18", "13:30", "", "", "", "", "", "", "", "", "", "08:00", "04:20", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:42 () | Falta Injustificada - 02:58 ()", "True", "480", "260", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-26 00:00", "Sex", "8", "04:59", "09:33", "10:10", "13:29", "", "", "", "", "", "", "", "", "08:00", "07:53", "00:00", "00:00", "Terminal Horario", "Falta Injustificada - 00:07 ()", "False", "480", "473", "0", "0", "#000000", "#FF0000", "False");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-27 00:00", "Sab", "8", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software", "2021-02-28 00:00", "Dom", "8", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "false", "0", "0", "0", "0", "Black", "DarkGray", "true");

                // Demo employee rows give four values, leaving rhEmployeeNumber as DBNull.
                selectedEmployees.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Carvalho", "Departamento Desenvolvimento Software");
                selectedEmployees.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Sousa", "Departamento Desenvolvimento Software");

                // Returning here, before the try block, means demo mode makes no lookups and logs
                // nothing.
                return result;
            }


            // Any exception in the live path is logged and rethrown, including a failed conversion
            // or a zero MinTimeForExtraHours. Because result and selectedEmployees were assigned
            // to the caller's references at the start, the caller still holds whatever rows were
            // added before the failure.
            try
            {
                // Each element must be a string, or the cast in foreach throws. Employees are
                // processed in list order and nothing removes duplicates, so an id listed twice
                // gets its rows and its selectedEmployees entry twice.
                foreach (string idEmployee in selectedIdEmployees)
                {
                    // The code treats each returned row as one day, with totals already computed.
                    // A null result skips the per-row part and goes straight to the trailing fill,
                    // which then loads the employee's details itself.
                    DataTable workResume = pLogic.DbMethods.GetWorkResume(searchStart, searchStop, idEmployee, "", false, false, false, false, false, false);
                    // Zero here means no employee details are known yet. The trailing fill reads
                    // that value to decide whether to look the employee up.
                    int number = 0;
                    string name = string.Empty;
                    // Read from the resume but written only into selectedEmployees, never into
                    // result.
                    string rhEmployeeNumber = string.Empty;
                    string depName = string.Empty;



                    // The next calendar day not yet written for this employee. Days between it and
                    // each resume date are filled in, so resume rows are expected in ascending
                    // date order.
                    DateTime iter = searchStart;

                    if (workResume != null)
                    {
                        // The header values are overwritten on each pass, so selectedEmployees
                        // receives the number, name and department from the last resume row.
                        for (int i = 0; i < workResume.Rows.Count; i++)
                        {
                            // Convert.ToInt32 throws on a database null, which ends the whole
                            // report through the outer handler.
                            number = Convert.ToInt32(workResume.Rows[i]["number"]);
                            name = workResume.Rows[i]["emplName"].ToString();
                            rhEmployeeNumber = workResume.Rows[i]["rhEmployeeNumber"].ToString();
                            depName = workResume.Rows[i]["depName"].ToString();

                            // A date on or before iter skips the gap loop, but iter still advances
                            // one day below. Example: rows for days 1, 1 and 3 leave iter already
                            // on day 3 when the third row arrives, so day 2 gets no filler row.
                            // With both fill settings off, iter only counts rows and nothing reads
                            // it.
                            DateTime date = Convert.ToDateTime(workResume.Rows[i]["date"]);
                            // Gap days are written only if one of these two settings is on.
                            // Otherwise only days present in the work resume appear.
                            if (pLogic.Parameters.ParametersDto.AllDaysInReports || pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays)
                                while (iter < date)
                                {
                                    // Empty means no expected hours are known for the day. It
                                    // stays empty unless ShowExpectedHoursInAllReportDays is on
                                    // and a non-holiday schedule is found, and the skip check
                                    // below reads that emptiness.
                                    string dayMinWorkHours = "";
                                    string dayAbsenceInfo = "";
                                    if (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays)
                                    {
                                        // The absence lookup window defaults to the whole calendar
                                        // day. It is replaced by the schedule's own day bounds
                                        // only when the employee has a schedule and the day is not
                                        // a holiday.
                                        DateTime dayStart = iter.Date, dayStop = dayStart.AddDays(1).AddSeconds(-1);
                                        // Passed into the absence lookup. It is read from the
                                        // schedule's isento column only when a schedule applies,
                                        // and is false otherwise.
                                        bool scheduleIsento = false;

                                        DataTable schedule;
                                        // Only the first row of the returned schedule table is
                                        // read. Because of the holiday check, a holiday keeps the
                                        // whole-day window and no expected hours even when a
                                        // schedule exists.
                                        bool sch = pLogic.Core.HasEmployeeSchedule(idEmployee, iter, out schedule, out bool entrance, out bool exit);
                                        if (sch && !pLogic.Core.VerifyHolidays(iter, idEmployee))
                                        {
                                            // The "HH:mm" format gives 24-hour text, so a value
                                            // whose time part is 8 hours becomes "08:00".
                                            dayMinWorkHours = Convert.ToDateTime(schedule.Rows[0]["minWorkHours"]).ToString("HH:mm");
                                            // startOfDay and endOfDay are full DateTime values
                                            // from the schedule. They replace the calendar-day
                                            // bounds for the absence query only.
                                            dayStart = Convert.ToDateTime(schedule.Rows[0]["startOfDay"]);
                                            dayStop = Convert.ToDateTime(schedule.Rows[0]["endOfDay"]);
                                            scheduleIsento = Convert.ToBoolean(schedule.Rows[0]["isento"]);
                                        }
                                        // Uses the three-argument BuildAbsenceInfo with both flags
                                        // false, while the merged row passes showColor instead.
                                        dayAbsenceInfo = time.track.logic.Utils.BuildAbsenceInfo(pLogic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, dayStart, dayStop, iter, scheduleIsento, false, true), false, false);
                                    }

                                    // With only ShowExpectedHoursInAllReportDays on, days without
                                    // expected hours (no schedule, or a holiday) are skipped. With
                                    // AllDaysInReports on, every day gets a row.
                                    if (!pLogic.Parameters.ParametersDto.AllDaysInReports && dayMinWorkHours == "")
                                        iter = iter.AddDays(1);
                                    else
                                    {
                                        // These stay empty unless ShowAbsencesColor is on and the
                                        // day is a holiday or weekend. The empty text colour then
                                        // triggers the grey fallback below.
                                        string dayTextColor = string.Empty;
                                        string dayBackColor = string.Empty;
                                        // Copied fresh for each day, so the holiday suffix added
                                        // below affects only this row.
                                        string descriptionSemHorarios = pLogic.Parameters.ParametersDto.DescriptionToAppearInDaysWithoutSchedule;
                                        if (pLogic.Parameters.ParametersDto.ShowAbsencesColor)
                                        {
                                            try
                                            {
                                                // Holidays are tested before weekends, so a holiday
                                                // falling on a weekend gets the holiday colours and
                                                // the description suffix.
                                                if (pLogic.Core.VerifyHolidays(iter, idEmployee))
                                                {
                                                    dayBackColor = pLogic.Parameters.ParametersDto.HolidaysBackColor;
                                                    dayTextColor = pLogic.Parameters.ParametersDto.HolidaysTextColor;
                                                    descriptionSemHorarios += " - " + Resx.Holiday;
                                                }
                                                else if (time.track.logic.Utils.IsWeekend(iter))
                                                {
                                                    dayBackColor = pLogic.Parameters.ParametersDto.WeekendsBackColor;
                                                    dayTextColor = pLogic.Parameters.ParametersDto.WeekendsTextColor;
                                                }
                                            }
                                            catch
                                            {
                                                // Any error from the holiday or weekend lookup is
                                                // swallowed here, leaving the row uncoloured rather
                                                // than ending the report.
                                                dayBackColor = "";
                                                dayTextColor = "";
                                            }
                                        }

                                        // Reached with an empty colour when colouring is off, when
                                        // neither the holiday nor the weekend rule matched, or
                                        // when the colour lookup threw. All three cases fall back
                                        // to black text on grey.
                                        if (dayTextColor == "")
                                        {
                                            dayTextColor = "#000000";
                                            dayBackColor = "#CCCCCC";
                                        }

                                        // Filler rows have twelve empty punch slots, expected time
                                        // only in the text column, zero in all four minute
                                        // columns, hasErrors "false" and border "true".
                                        result.Rows.Add(idEmployee, number, name, depName, iter, time.track.logic.Utils.GetWeekDayName(iter, 0), time.track.logic.Utils.GetWeekCalc(iter), "", "", "", "", "", "", "", "", "", "", "", "", dayMinWorkHours, "", "", "",
                                        descriptionSemHorarios, dayAbsenceInfo, "false", 0, 0, 0, 0, dayTextColor, dayBackColor, "true");
                                        // Together with the advance in the skip branch, this moves
                                        // iter one day per pass, so the loop reaches date and
                                        // ends.
                                        iter = iter.AddDays(1);
                                    }

                                }
                            // Steps past the day this resume row covers, so the gap loop for the
                            // next row starts on the following day.
                            iter = iter.AddDays(1);

                            // Computed from the resume date and reused by any device sub-rows
                            // written for this day.
                            string weekDayName = time.track.logic.Utils.GetWeekDayName(date, 0);
                            int weekCalc = time.track.logic.Utils.GetWeekCalc(date);

                            string movEntry1 = string.Empty;
                            string movExit1 = string.Empty;
                            string movEntry2 = string.Empty;
                            string movExit2 = string.Empty;
                            string movEntry3 = string.Empty;
                            string movExit3 = string.Empty;
                            string movEntry4 = string.Empty;
                            string movExit4 = string.Empty;
                            string movEntry5 = string.Empty;
                            string movExit5 = string.Empty;
                            string movEntry6 = string.Empty;
                            string movExit6 = string.Empty;
                            // This text is later parsed back with Convert.ToDateTime for the error
                            // check, so DateTimeToStringOnlyHourAbbreviated must produce text that
                            // parses as a time. It is also compared as text with efectiveWorkHours
                            // when choosing the "Normal" label.
                            string minWorkHours = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(Convert.ToDateTime(workResume.Rows[i]["minWorkHours"]));
                            string efectiveWorkHours = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(Convert.ToDateTime(workResume.Rows[i]["efectiveWorkHours"]));
                            // Extra hours stay at zero duration unless they are approved further
                            // down.
                            string extraHours = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(new DateTime(1999, 1, 1, 0, 0, 0));
                            // ToString and float.Parse both use the current culture. A database
                            // null gives an empty string, which makes float.Parse throw and ends
                            // the report.
                            float HoursExpectedWork = float.Parse(workResume.Rows[i]["HoursExpectedWork"].ToString());
                            float HoursEfectiveWork = float.Parse(workResume.Rows[i]["HoursEfectiveWork"].ToString());
                            float HoursLateTime = float.Parse(workResume.Rows[i]["HoursLateTime"].ToString());
                            // Parsed for every row, but the merged row's HoursExtra column is
                            // filled from extraHoursInt instead.
                            float HoursExtra = float.Parse(workResume.Rows[i]["HoursExtra"].ToString());
                            bool hasErrors = false;
                            // Comes from GetHolidayFromWorkResume rather than VerifyHolidays. It
                            // feeds both the colour priority and the hide-extra-hours rule.
                            bool holiday = pLogic.Core.GetHolidayFromWorkResume(workResume.Rows[i], date, idEmployee);
                            string late = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(Convert.ToDateTime(workResume.Rows[i]["lateTime"]));
                            // The working-information label starts here and is adjusted by the
                            // extra-hours, vacation, missed-work and "Normal" rules. The Contains
                            // checks further down read the adjusted text.
                            string extraInfo = workResume.Rows[i]["workInformationName"].ToString();
                            string absenceInfo = string.Empty;
                            string textColor = string.Empty;
                            string backColor = string.Empty;
                            string devicesNames = string.Empty;
                            // Approval decides both the label chosen just below and whether
                            // extraHours is later computed from the resume.
                            bool extraHoursAproved = Convert.ToBoolean(workResume.Rows[i]["extraHoursAproved"]);
                            // An exact, case-sensitive match on the stored name. Any other label
                            // is kept as it is.
                            if (extraInfo == "Horas Extra")
                            {
                                if (extraHoursAproved)
                                    extraInfo = Resx.ExtraHours;
                                else
                                    extraInfo = Resx.Normal;
                            }

                            // The working day boundary defaults to midnight. It is used as is when
                            // the day has no schedule or the schedule lacks hourToChangeDay.
                            DateTime hourToChangeDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                            // When true, the day's punch window begins one day earlier, as traced
                            // below.
                            bool startPreviousDay = false;
                            // Compared with Oids.oidSchedules. For that id the schedule is never
                            // loaded, so the boundary stays at midnight and startPreviousDay stays
                            // false. The same comparison takes part in the hide-extra-hours rule.
                            string workScheduleId = workResume.Rows[i]["idSchedule"].ToString();
                            // Together with isOnVacancies and holiday, this exempts the day from
                            // the hide-extra-hours rule below.
                            bool isOnAbsences = Convert.ToBoolean(workResume.Rows[i]["isOnAbsences"]);
                            // Used for the vacation colour. The label step below reads
                            // isOnVacancies from the row again.
                            bool isOnVacancies = Convert.ToBoolean(workResume.Rows[i]["isOnVacancies"]);
                            DataTable lastMoviments = null;

                            // Stays false, so the merged row's absence query never receives the
                            // schedule's isento value, while the filler rows pass it.
                            bool isento = false;
                            bool isEstancia;
                            DateTime iterDay;
                            // Its two outputs are read only by the window-start adjustment below.
                            pLogic.Core.VerifyDayBeforeSchedule(idEmployee, date, out isEstancia, out iterDay);
                            DateTime start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                            DateTime stop = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);

                            // For any schedule other than this fixed id, the day boundary settings
                            // are read from the schedule. A missing value keeps its default and is
                            // logged.
                            if (workScheduleId != Oids.oidSchedules)//se nenhum
                            {
                                // A null or empty schedule table keeps both defaults without
                                // logging anything.
                                DataTable dtSchedule = pLogic.DbMethods.GetSchedule(workScheduleId);
                                if (dtSchedule != null && dtSchedule.Rows.Count > 0)
                                {
                                    // Only the hour and minute of this value are used below, so
                                    // its date part does not matter and its seconds are dropped. A
                                    // missing or unconvertible value is logged, and midnight is
                                    // kept.
                                    try { hourToChangeDay = Convert.ToDateTime(dtSchedule.Rows[0]["hourToChangeDay"]); }
                                    catch (Exception x)
                                    {
                                        Log.Error("Error: hourToChangeDay not defined. Use default (00:00)", x);
                                    }
                                    // Convert.ToBoolean on a database null throws and lands in
                                    // this catch, which restores false.
                                    try { startPreviousDay = Convert.ToBoolean(dtSchedule.Rows[0]["startPreviousDay"]); }
                                    catch (Exception x)
                                    {
                                        startPreviousDay = false;
                                        Log.Error("Error: startPreviousDay not defined. Use default false", x);
                                    }

                                }
                            }

                            // Punch window for the day. Example: with hourToChangeDay at 06:00,
                            // the 10th covers 10th 06:00 to 11th 05:59:59. With startPreviousDay
                            // set, it covers 9th 06:00 to 10th 05:59:59.
                            start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0).AddHours(hourToChangeDay.Hour).AddMinutes(hourToChangeDay.Minute);
                            // Shifting back a whole day keeps the same boundary hour on the
                            // previous calendar day.
                            if (startPreviousDay)//hourToChangeDay-1
                                start = start.AddDays(-1);
                            // Computed before the isEstancia adjustment, so the stop stays one day
                            // less one second after the original start, for example 06:00 to
                            // 05:59:59 the next morning.
                            stop = start.AddDays(1).AddSeconds(-1);

                            // For this case only the window start moves to the day returned by
                            // VerifyDayBeforeSchedule. The stop time computed above is kept.
                            if (isEstancia)
                                start = iterDay;

                            // The slot filling and device grouping below take rows in the order
                            // returned, so they expect punches in time order.
                            lastMoviments = pLogic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, start, stop, false);//sem justificacoes pois nao conta para as ocorrencias as justificacoes
                            DateTime dMaxGetAbsences = date;
                            if (!startPreviousDay && start.Hour > 20)//hora de começar é depois das 20
                                dMaxGetAbsences = dMaxGetAbsences.AddDays(1);
                            // Uses the same window as the punches, so a shifted day boundary also
                            // moves the absence lookup.
                            DataTable absencesDt = pLogic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, start, stop, date, isento, false, true);
                            // showColor only goes into BuildAbsenceInfo. The row colours depend on
                            // ShowAbsencesColor instead.
                            absenceInfo = time.track.logic.Utils.BuildAbsenceInfo(absencesDt, showColor);
                            // Colour priority is the first absence's own colours, then vacation,
                            // then holiday, then weekend. Anything else falls through to the
                            // default below.
                            if (pLogic.Parameters.ParametersDto.ShowAbsencesColor)
                            {
                                try
                                {
                                    // When several absences fall in the window, only the first
                                    // absence row's colours are used.
                                    if (absencesDt != null && absencesDt.Rows.Count > 0)
                                    {
                                        backColor = absencesDt.Rows[0]["backColor"].ToString();
                                        textColor = absencesDt.Rows[0]["textColor"].ToString();
                                    }
                                    else if (isOnVacancies)
                                    {
                                        // Vacation colours come from settings and apply only when
                                        // no absence row was returned.
                                        backColor = pLogic.Parameters.ParametersDto.VacationsBackColor;
                                        textColor = pLogic.Parameters.ParametersDto.VacationsTextColor;
                                    }
                                    else if (holiday)
                                    {
                                        backColor = pLogic.Parameters.ParametersDto.HolidaysBackColor;
                                        textColor = pLogic.Parameters.ParametersDto.HolidaysTextColor;
                                    }
                                    else if (time.track.logic.Utils.IsWeekend(date))
                                    {
                                        backColor = pLogic.Parameters.ParametersDto.WeekendsBackColor;
                                        textColor = pLogic.Parameters.ParametersDto.WeekendsTextColor;
                                    }
                                }
                                catch
                                {
                                    // Errors here, such as a missing colour column in the absence
                                    // table, are swallowed and lead to the grey fallback.
                                    backColor = "";
                                    textColor = "";
                                }
                            }

                            // An empty text colour means no rule applied or the lookup failed, so
                            // black on grey is used.
                            if (textColor == "")
                            {
                                // Keyed on the text colour only, so a non-empty background paired
                                // with an empty text colour is replaced too. Example: an absence
                                // with a background colour but no text colour is shown as black on
                                // grey.
                                textColor = "#000000";
                                backColor = "#CCCCCC";
                            }

                            // Vacation and missed-work labels are appended with " | " separators
                            // when extraInfo already holds text.
                            if (Convert.ToBoolean(workResume.Rows[i]["isOnVacancies"]))
                            {
                                // The label is appended after any extra-hours label already
                                // present, giving text like "<extra label> | <vacation label>".
                                if (extraInfo == string.Empty) extraInfo = Resx.Vacations;
                                else extraInfo += " | " + Resx.Vacations;
                            }
                            // A day that is both a vacation and a fault gets both labels, vacation
                            // first.
                            if (Convert.ToBoolean(workResume.Rows[i]["fault"]))
                            {
                                if (extraInfo == string.Empty) extraInfo = Resx.MissedWork;
                                else extraInfo += " | " + Resx.MissedWork;
                            }

                            // These counters choose which of the six entry and exit slots the next
                            // punch fills.
                            int numEntry = 0;
                            // Both counters start at zero for each day. If no punches are found
                            // they stay equal, and the count check raises no error.
                            int numExit = 0;

                            // Set only when an entry arrives from a device other than the current
                            // group's. It also becomes the merged row's border value.
                            bool devicesChanged = false;
                            if (lastMoviments != null)
                            {
                                DateTime auxiliar = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                                // Grouping state for device sub-rows: the current device's display
                                // name, its id, and the punch times collected for it.
                                String deviceName = "";
                                String deviceId = "";
                                // Holds boxed DateTime values that the pairing loops read back
                                // with Convert.ToDateTime.
                                var workedTime = new System.Collections.ArrayList();
                                // One pass handles three jobs for each punch: it collects device
                                // names, groups punches by device, and fills the merged row's
                                // slots.
                                for (int j = 0; j < lastMoviments.Rows.Count; j++)
                                {

                                    // The check is a substring search on the joined text, so a
                                    // name already contained in an earlier device's name is not
                                    // added again.
                                    if (!devicesNames.Contains(lastMoviments.Rows[j]["deviceName"].ToString()))
                                    {

                                        // The " | " separator goes before every name but the
                                        // first.
                                        if (devicesNames != "")
                                            devicesNames += " | ";
                                        devicesNames += lastMoviments.Rows[j]["deviceName"].ToString();
                                    }

                                    // A type that is neither entry nor exit still adds its device
                                    // name above, but takes no slot and joins no group.
                                    string movType = lastMoviments.Rows[j]["movimentType"].ToString();
                                    DateTime movDatetime = Convert.ToDateTime(lastMoviments.Rows[j]["date"]);
                                    // The merged row shows this text. Device sub-rows format the
                                    // raw times themselves and never carry the "*" mark.
                                    string movTime = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(movDatetime);
                                    // A punch later than 23:59:59 of the report date gets a
                                    // trailing "*". This can happen when the day boundary moves
                                    // the window past midnight.
                                    auxiliar = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                                    // Example: with a 06:00 boundary, an exit punched at 02:00 the
                                    // next morning still belongs to this day and is shown as
                                    // "02:00*".
                                    if (movDatetime > auxiliar)
                                    {
                                        // Only the merged row's slots get the mark. The comparison
                                        // uses the report date itself, not the window start.
                                        movTime = movTime + "*";
                                    }


                                    // When an entry punch comes from a different device than the
                                    // current group, the punches gathered so far are written as
                                    // their own sub-row. Grouping then restarts with the new
                                    // device.
                                    if (SharedUtils.IsEntryMovement(movType))
                                    {
                                        // An empty deviceId means no group is open yet, so this
                                        // first entry opens one.
                                        if (deviceId == "")
                                        {
                                            deviceName = lastMoviments.Rows[j]["deviceName"].ToString();
                                            deviceId = lastMoviments.Rows[j]["device"].ToString();
                                            // The opening entry is also the group's first
                                            // timestamp for the pairing loop.
                                            workedTime.Add(movDatetime);
                                        }
                                        else if (deviceId != lastMoviments.Rows[j]["device"].ToString())
                                        {
                                            // Slot values for one device sub-row, kept apart from
                                            // the merged row's slots.
                                            string movEntry1Aux = string.Empty;
                                            string movExit1Aux = string.Empty;
                                            string movEntry2Aux = string.Empty;
                                            string movExit2Aux = string.Empty;
                                            string movEntry3Aux = string.Empty;
                                            string movExit3Aux = string.Empty;
                                            string movEntry4Aux = string.Empty;
                                            string movExit4Aux = string.Empty;
                                            string movEntry5Aux = string.Empty;
                                            string movExit5Aux = string.Empty;
                                            string movEntry6Aux = string.Empty;
                                            string movExit6Aux = string.Empty;
                                            // The hh format shows only the hours component of the
                                            // TimeSpan, so a group total of 25 hours would show as
                                            // "01:00".
                                            TimeSpan totalTrabalhado = new TimeSpan();
                                            // The year-2100 sentinel means "no open entry", so the
                                            // first timestamp of each pair is never greater and
                                            // becomes the start. Example: 08:00, 12:00, 13:00,
                                            // 17:00 gives 4h + 4h = 08:00 worked.
                                            DateTime timeIni = new DateTime(2100, 01, 01);
                                            // Pairs timestamps in the order they were collected. A
                                            // trailing unpaired timestamp adds nothing: a group
                                            // holding only 23:00 totals 00:00.
                                            for (int iMov = 0; iMov < workedTime.Count; iMov++)
                                            {
                                                DateTime wtDate = Convert.ToDateTime(workedTime[iMov]);
                                                // If a later timestamp is not greater than the open
                                                // start, it replaces the start instead of closing
                                                // the pair. Example: 10:00 followed by 09:00 leaves
                                                // 09:00 open and adds nothing.
                                                if (wtDate > timeIni)
                                                {
                                                    totalTrabalhado = totalTrabalhado.Add((wtDate - timeIni));
                                                    timeIni = new DateTime(2100, 01, 01);
                                                }
                                                else
                                                    timeIni = wtDate;

                                                // Only the first 12 punches are shown in the
                                                // sub-row. Later ones still count toward the total.
                                                if (iMov == 0)
                                                    movEntry1Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 1)
                                                    movExit1Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 2)
                                                    movEntry2Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 3)
                                                    movExit2Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 4)
                                                    movEntry3Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 5)
                                                    movExit3Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 6)
                                                    movEntry4Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 7)
                                                    movExit4Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 8)
                                                    movEntry5Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 9)
                                                    movExit5Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 10)
                                                    movEntry6Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                                else if (iMov == 11)
                                                    movExit6Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                            }

                                            // Marks the day as split by device, so the merged row
                                            // written at the end of this resume row gets border
                                            // "True".
                                            devicesChanged = true;
                                            // A device sub-row carries only punches, worked time
                                            // and the device name, on a white background.
                                            // Expected, extra and late values stay on the merged
                                            // row added later.
                                            result.Rows.Add(idEmployee, number, name, depName, date, weekDayName, weekCalc, movEntry1Aux, movExit1Aux, movEntry2Aux, movExit2Aux, movEntry3Aux, movExit3Aux,
                                                movEntry4Aux, movExit4Aux, movEntry5Aux, movExit5Aux, movEntry6Aux, movExit6Aux, "", totalTrabalhado.ToString(@"hh\:mm"), "", "", deviceName, "", "false", 0, 0, 0, 0, "#000000", "#FFFFFF", "false");
                                            // Clearing then re-adding the current punch makes the
                                            // entry that triggered the switch open the new group,
                                            // so it is not lost.
                                            workedTime.Clear();
                                            deviceName = lastMoviments.Rows[j]["deviceName"].ToString();
                                            // The new group's id is what later entries are
                                            // compared against.
                                            deviceId = lastMoviments.Rows[j]["device"].ToString();
                                            workedTime.Add(movDatetime);
                                        }
                                        else
                                        {
                                            // Same device: the entry joins the open group.
                                            workedTime.Add(movDatetime);
                                        }

                                        // Counts every entry across all devices, so the merged row
                                        // shows the whole day's punches whatever the grouping.
                                        numEntry++;
                                        switch (numEntry)
                                        {
                                            case 1:
                                                movEntry1 = movTime;
                                                break;
                                            case 2:
                                                movEntry2 = movTime;
                                                break;
                                            case 3:
                                                movEntry3 = movTime;
                                                break;
                                            case 4:
                                                movEntry4 = movTime;
                                                break;
                                            case 5:
                                                movEntry5 = movTime;
                                                break;
                                            case 6:
                                                movEntry6 = movTime;
                                                break;
                                            // Punches beyond the sixth in either direction are
                                            // logged and left out of the row.
                                            default:
                                                Log.Debug("RepEmplDayResumeMovs (doSomething) - Number of entries moviments bigger than 5!");
                                                break;
                                        }
                                    }
                                    else if (SharedUtils.IsExitMovement(movType))
                                    {
                                        // When the open group's id equals Oids.oidDevices, the
                                        // exit's own device takes over the group.
                                        if (deviceId == Oids.oidDevices)
                                        {
                                            deviceName = lastMoviments.Rows[j]["deviceName"].ToString();
                                            deviceId = lastMoviments.Rows[j]["device"].ToString();
                                        }
                                        // Every exit is added to the open group's times, whether
                                        // or not an entry opened that group.
                                        workedTime.Add(movDatetime);
                                        numExit++;
                                        // The two counters are kept in step, so an exit without a
                                        // matching entry leaves that entry slot blank. Example: a
                                        // day starting with an exit fills exit 1, and the next
                                        // entry goes to entry 2.
                                        if (numExit > numEntry)
                                            numEntry = numExit;
                                        // Because the counters are equalised after each exit, they
                                        // can differ at the end only when an entry follows the
                                        // last exit. Example: entry, exit, exit puts the second
                                        // exit in exit slot 2 and moves numEntry to 2, so the next
                                        // entry takes entry slot 3 and entry slot 2 stays blank.
                                        if (numExit < numEntry)
                                            numExit = numEntry;
                                        switch (numExit)
                                        {
                                            case 1:
                                                movExit1 = movTime;
                                                break;
                                            case 2:
                                                movExit2 = movTime;
                                                break;
                                            case 3:
                                                movExit3 = movTime;
                                                break;
                                            case 4:
                                                movExit4 = movTime;
                                                break;
                                            case 5:
                                                movExit5 = movTime;
                                                break;
                                            case 6:
                                                movExit6 = movTime;
                                                break;
                                            default:
                                                Log.Debug("RepEmplDayResumeMovs (doSomething) - Number of exits moviments bigger than 5!");
                                                break;
                                        }
                                    }
                                }
                                // Writes the last device group, which the loop never flushes
                                // itself. This runs only if at least one device switch happened.
                                if (devicesChanged && workedTime.Count > 0)
                                {
                                    // Uses the same slot and pairing logic as the flush inside the
                                    // loop, applied to the group still open when the punches run
                                    // out.
                                    string movEntry1Aux = string.Empty;
                                    string movExit1Aux = string.Empty;
                                    string movEntry2Aux = string.Empty;
                                    string movExit2Aux = string.Empty;
                                    string movEntry3Aux = string.Empty;
                                    string movExit3Aux = string.Empty;
                                    string movEntry4Aux = string.Empty;
                                    string movExit4Aux = string.Empty;
                                    string movEntry5Aux = string.Empty;
                                    string movExit5Aux = string.Empty;
                                    string movEntry6Aux = string.Empty;
                                    string movExit6Aux = string.Empty;
                                    TimeSpan totalTrabalhado = new TimeSpan();
                                    DateTime timeIni = new DateTime(2100, 01, 01);
                                    for (int iMov = 0; iMov < workedTime.Count; iMov++)
                                    {
                                        DateTime wtDate = Convert.ToDateTime(workedTime[iMov]);
                                        if (wtDate > timeIni)
                                        {
                                            totalTrabalhado = totalTrabalhado.Add((wtDate - timeIni));
                                            timeIni = new DateTime(2100, 01, 01);
                                        }
                                        else
                                            timeIni = wtDate;

                                        if (iMov == 0)
                                            movEntry1Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 1)
                                            movExit1Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 2)
                                            movEntry2Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 3)
                                            movExit2Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 4)
                                            movEntry3Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 5)
                                            movExit3Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 6)
                                            movEntry4Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 7)
                                            movExit4Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 8)
                                            movEntry5Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 9)
                                            movExit5Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 10)
                                            movEntry6Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                        else if (iMov == 11)
                                            movExit6Aux = time.track.logic.Utils.DateTimeToStringOnlyHourAbbreviated(wtDate);
                                    }

                                    // Added after the earlier sub-rows and before the merged row,
                                    // so a split day appears as its device groups in order, then
                                    // the merged total.
                                    result.Rows.Add(idEmployee, number, name, depName, date, weekDayName, weekCalc, movEntry1Aux, movExit1Aux, movEntry2Aux, movExit2Aux, movEntry3Aux, movExit3Aux,
                                        movEntry4Aux, movExit4Aux, movEntry5Aux, movExit5Aux, movEntry6Aux, movExit6Aux, "", totalTrabalhado.ToString(@"hh\:mm"), "", "", deviceName, "", "false", 0, 0, 0, 0, "#000000", "#FFFFFF", "false");
                                }
                            }

                            // Unequal entry and exit counts flag the day as having errors.
                            if (numEntry != numExit) hasErrors = true;

                            // When extra hours are hidden or not shown for hour packages, on a
                            // scheduled normal day (not on absence, vacation or holiday), the
                            // extra hours stay at zero. The label may be reset to "Normal".
                            if ((pLogic.Parameters.ParametersDto.HiddeExtraHoursOnDayWithSchedule || !pLogic.Parameters.ParametersDto.HourPackageShowExtraHours)
                                && workScheduleId != Oids.oidSchedules && !isOnAbsences && !isOnVacancies && !holiday)
                            {
                                // The reset to "Normal" happens only when the day's working
                                // information is the extra-hours id and the label does not contain
                                // the text Férias. extraHours itself stays at zero in this branch.
                                if (workResume.Rows[i]["idWorkInformation"].ToString() == Oids.oidWorkInformationExtraHours && !extraInfo.Contains("Férias"))
                                    extraInfo = "Normal";
                            }
                            else
                            {
                                // Unapproved extra hours skip this block and keep the zero
                                // duration set earlier.
                                if (extraHoursAproved)
                                {
                                    // Read as a DateTime whose day number carries whole days, as
                                    // the hour total below shows.
                                    DateTime extraHoursDt = Convert.ToDateTime(workResume.Rows[i]["extraHours"]);
                                    if (pLogic.Parameters.ParametersDto.RoundExtraHours)//Arredondar as horas extra
                                    {
                                        // Rounds extra minutes down to a multiple of
                                        // MinTimeForExtraHours. Example: with 15, 37 minutes
                                        // becomes 30 and 10 minutes becomes 0, while exactly 30
                                        // stays 30. The setting must be a nonzero divisor of 60;
                                        // zero throws and ends the report through the outer
                                        // handler.
                                        if (extraHoursDt.Hour > 0 || extraHoursDt.Minute > 0 || extraHoursDt.Second > 0)
                                        {
                                            // The setting is converted to int, so a non-numeric
                                            // value throws and ends the report.
                                            int minTimeExtraHoursInt = Convert.ToInt32(pLogic.Parameters.ParametersDto.MinTimeForExtraHours);
                                            // Integer division sets the number of buckets, for
                                            // example 4 for 15 and 6 for 10.
                                            int nrequivalenceminAux = 60 / minTimeExtraHoursInt;
                                            for (int j = 0; j < nrequivalenceminAux; j++)
                                            {
                                                if (j == 0)
                                                {
                                                    // Bucket 0 drops minutes from 1 up to one below the
                                                    // step to the whole hour. Example: with a step of
                                                    // 15, 1:10:40 becomes 1:00:00.
                                                    if (extraHoursDt.Minute > 0 && extraHoursDt.Minute < minTimeExtraHoursInt)
                                                    {
                                                        extraHoursDt = extraHoursDt.AddMinutes(-extraHoursDt.Minute);
                                                        extraHoursDt = extraHoursDt.AddSeconds(-extraHoursDt.Second);
                                                    }
                                                }
                                                else if (extraHoursDt.Minute > (minTimeExtraHoursInt * j) && extraHoursDt.Minute < (minTimeExtraHoursInt * (j + 1)))
                                                {
                                                    // Later buckets: with a step of 15 and 37 minutes, j
                                                    // is 2 because 37 lies strictly between 30 and 45,
                                                    // so 30 - 37 = -7 minutes are added, giving 30. A
                                                    // minute count exactly on a bucket edge matches no
                                                    // bucket and keeps its seconds.
                                                    int minreminder = extraHoursDt.Minute;
                                                    extraHoursDt = extraHoursDt.AddMinutes((minTimeExtraHoursInt * j) - minreminder);
                                                    extraHoursDt = extraHoursDt.AddSeconds(-extraHoursDt.Second);
                                                }
                                            }
                                        }
                                    }
                                    // The minutes text is built separately from the hour text and
                                    // then joined as "hours:minutes".
                                    string timetoAddExtraHours = "";
                                    // The extra time is held as a DateTime, so each day past the
                                    // 1st adds 24 hours. Example: day 2 at 03:05 gives "27:05",
                                    // and day 1 at 00:07 gives "00:07".
                                    int totalhours = (((extraHoursDt.Day - 1) * 24) + extraHoursDt.Hour);
                                    // Seconds are not read. With rounding off, 00:07:50 still
                                    // shows as "00:07".
                                    int minutesmod = extraHoursDt.Minute;
                                    // Appending ":" to the hour count gives text like "5:" or
                                    // "27:".
                                    string resulttotalhours = totalhours + ":";
                                    // Minutes below 10 get a leading zero, so 7 minutes becomes
                                    // "07".
                                    if (minutesmod < 10)
                                        timetoAddExtraHours = "0";
                                    timetoAddExtraHours += minutesmod;
                                    // Pads the hour part as a whole, so "5:" becomes "05:", while
                                    // "27:" already has three characters and stays as is.
                                    resulttotalhours = resulttotalhours.PadLeft(3, '0');
                                    timetoAddExtraHours = timetoAddExtraHours.PadLeft(2, '0');
                                    // This text replaces the zero duration set earlier and is
                                    // parsed back into minutes below.
                                    extraHours = resulttotalhours + timetoAddExtraHours;
                                }

                                // The "Normal" label is applied only when there are no extra hours
                                // and worked time equals expected time exactly.
                                if (extraHours == "00:00" && minWorkHours == efectiveWorkHours && !extraInfo.Contains("Férias"))
                                    extraInfo = "Normal";
                            }

                            // Working less than expected with no absence to account for it flags
                            // the day as having errors.
                            if (Convert.ToDateTime(minWorkHours) > Convert.ToDateTime(efectiveWorkHours) && absenceInfo.Length <= 0)
                                hasErrors = true;

                            // Minutes as a float, written to the merged row's HoursExtra column.
                            float extraHoursInt;
                            try
                            {
                                // Converts "hh:mm" to minutes, for example "27:05" gives 1625. An
                                // unparsable value counts as 0.
                                string[] timeExtraHours = extraHours.Split(':');
                                // Needs both "h" and "m" parts. A value without ":" makes the
                                // second index fail and falls into the catch.
                                extraHoursInt = Convert.ToInt32(timeExtraHours[0]) * 60 + Convert.ToInt32(timeExtraHours[1]);
                            }
                            catch
                            {
                                // Any parse failure gives zero minutes instead of ending the
                                // report.
                                extraHoursInt = 0;
                            }

                            // The final label column shows the device names used that day.
                            extraInfo = devicesNames;

                            // Border here is devicesChanged.ToString() and hasErrors is
                            // hasErrors.ToString(), both capitalised as "True" or "False", unlike
                            // the lowercase literals on filler rows and sub-rows.
                            result.Rows.Add(idEmployee, number, name, depName, date, weekDayName, weekCalc, movEntry1, movExit1, movEntry2, movExit2, movEntry3, movExit3,
                                movEntry4, movExit4, movEntry5, movExit5, movEntry6, movExit6, minWorkHours, efectiveWorkHours, extraHours, late, extraInfo,
                                absenceInfo, hasErrors.ToString(), HoursExpectedWork, HoursEfectiveWork, HoursLateTime, extraHoursInt, textColor, backColor, devicesChanged.ToString());

                        }

                        // Employees are listed only if the resume returned rows for them.
                        // Employees reached only through the trailing fill below are not added.
                        if (workResume.Rows.Count > 0)
                        {
                            selectedEmployees.Rows.Add(idEmployee, number, name, depName, rhEmployeeNumber);
                        }

                    }

                    //no final de ler as absencas
                    //acrescenta os dias de fim ate a data final   
                    if (pLogic.Parameters.ParametersDto.AllDaysInReports || pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays)
                        while (iter < searchStop)
                        {
                            // A number of 0 means the resume gave no rows, so the employee's
                            // details are loaded directly. If they still cannot be found, no rows
                            // are written, but iter still advances so the loop ends.
                            if (number == 0)
                            {
                                // The employee table uses name and department rather than the
                                // resume's emplName and depName. While number stays 0, this query
                                // repeats for every remaining day of the range.
                                System.Data.DataTable employeeData = pLogic.DbMethods.getEmployee(idEmployee, false);

                                if (employeeData != null && employeeData.Rows.Count > 0)
                                {
                                    // Only number, name and department are copied.
                                    // rhEmployeeNumber is not loaded here.
                                    number = Convert.ToInt32(employeeData.Rows[0]["number"]);
                                    name = employeeData.Rows[0]["name"].ToString();
                                    depName = employeeData.Rows[0]["department"].ToString();
                                }
                            }

                            // An employee whose stored number is 0 looks the same as a failed
                            // lookup and gets no trailing rows. The loop stops before searchStop:
                            // with searchStart and searchStop at midnight two days apart and no
                            // resume rows, AllDaysInReports writes rows for the first two days
                            // only.
                            if (number != 0)
                            {
                                // Uses the same expected-hours and absence-window logic as the gap
                                // fill, applied to each day after the last resume row.
                                string minWorkHours = "";
                                string absenceInfo = "";
                                if (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays)
                                {
                                    DateTime start = iter.Date, stop = start.AddDays(1).AddSeconds(-1);
                                    bool scheduleIsento = false;

                                    DataTable schedule;
                                    bool sch = pLogic.Core.HasEmployeeSchedule(idEmployee, iter, out schedule, out bool entrance, out bool exit);
                                    // A holiday keeps the whole-day window and leaves minWorkHours
                                    // empty, so the skip check below treats it as a day without
                                    // expected hours.
                                    if (sch && !pLogic.Core.VerifyHolidays(iter, idEmployee))
                                    {
                                        minWorkHours = Convert.ToDateTime(schedule.Rows[0]["minWorkHours"]).ToString("HH:mm");
                                        start = Convert.ToDateTime(schedule.Rows[0]["startOfDay"]);
                                        stop = Convert.ToDateTime(schedule.Rows[0]["endOfDay"]);
                                        scheduleIsento = Convert.ToBoolean(schedule.Rows[0]["isento"]);
                                    }
                                    absenceInfo = time.track.logic.Utils.BuildAbsenceInfo(pLogic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, start, stop, iter, scheduleIsento, false, true), false, false);
                                }

                                // Without AllDaysInReports, days with no expected hours are
                                // skipped, just as in the gap fill above.
                                if (!pLogic.Parameters.ParametersDto.AllDaysInReports && minWorkHours == "")
                                {
                                    // The continue skips the advance at the end of the loop body,
                                    // so iter is advanced here instead.
                                    iter = iter.AddDays(1);
                                    continue;
                                }

                                string textColor = string.Empty;
                                string backColor = string.Empty;
                                // Copied fresh for each day, so the holiday suffix does not build
                                // up across days.
                                string descriptionSemHorarios = pLogic.Parameters.ParametersDto.DescriptionToAppearInDaysWithoutSchedule;
                                if (pLogic.Parameters.ParametersDto.ShowAbsencesColor)
                                {
                                    try
                                    {
                                        // Holidays take precedence over weekends, as in the gap
                                        // fill.
                                        if (pLogic.Core.VerifyHolidays(iter, idEmployee))
                                        {
                                            backColor = pLogic.Parameters.ParametersDto.HolidaysBackColor;
                                            textColor = pLogic.Parameters.ParametersDto.HolidaysTextColor;
                                            descriptionSemHorarios += " - " + Resx.Holiday;
                                        }
                                        else if (time.track.logic.Utils.IsWeekend(iter))
                                        {
                                            backColor = pLogic.Parameters.ParametersDto.WeekendsBackColor;
                                            textColor = pLogic.Parameters.ParametersDto.WeekendsTextColor;
                                        }
                                    }
                                    catch
                                    {
                                        // Errors are swallowed and the day falls back to black on
                                        // grey.
                                        backColor = "";
                                        textColor = "";
                                    }
                                }


                                // Same fallback as the gap fill: an empty text colour gives black
                                // text on grey.
                                if (textColor == "")
                                {
                                    textColor = "#000000";
                                    backColor = "#CCCCCC";
                                }

                                // Trailing rows have the same shape as gap-fill rows, with border
                                // "true" and zeros in the minute columns.
                                result.Rows.Add(idEmployee, number, name, depName, iter, time.track.logic.Utils.GetWeekDayName(iter, 0), time.track.logic.Utils.GetWeekCalc(iter), "", "", "", "", "", "", "", "", "", "", "", "", minWorkHours, "", "", "",
                                    descriptionSemHorarios, absenceInfo, "false", 0, 0, 0, 0, textColor, backColor, "true");
                            }
                            // Runs whether or not a row was written, so the loop ends even when
                            // the employee cannot be found.
                            iter = iter.AddDays(1);
                        }
                }
            }
            catch (Exception ex)
            {
                // Logs with an empty message; the exception carries the details.
                Log.Error("", ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

            // This is the same table instance stored in the ref parameter, so callers can use
            // either.
            return result;
        }
    }
}
