/*
 * Builds the two tables behind a daily hours-balance report. The first has one row per employee
 * per day, with worked, extra, absence and exempted time, the day's difference and a running
 * balance that restarts each month. The second lists each employee found. When PortalUseDemo is
 * set, both tables get fixed rows and the method returns without reading anything. Otherwise it
 * reads a work summary from the first day of searchStart's month up to searchStop and sorts it by
 * employee and date. It then walks that summary once. It writes filler rows for days with no data,
 * and for each day on or after searchStart it reads movements, absences and vacations. The current
 * employee, the next unwritten date and the running balance (in minutes and as text) carry over
 * from one row to the next, so the order of steps inside the loop matters.
 */
using System;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;
using Shared = time.track.utils.Shared;

namespace Reporting
{
    /// <summary>
    /// Builds the daily hours-balance report. The report has one row per employee per day, plus a
    /// table listing the employees that appear in it.
    /// </summary>
    public class logicReportBalance
    {
        #region method main
        /// <summary>
        /// Method to call all the consult's of the method
        /// </summary>
        public static void ConsultData(time.track.logic.Logic pLogic,
            string idEmployeeslist,
            DateTime searchStart,
            DateTime searchStop,
            bool showAbsences,
            bool showVacations,
            ref DataTable result,
            ref DataTable selectedEmployees)

        {
            // Every failure inside this block ends up in the catch at the bottom, so the caller
            // gets no exception and has to judge success from the tables it receives.
            try
            {
                // Table for results
                result = new DataTable();
                // Each row is added by position with Rows.Add, so every Rows.Add call in this
                // method depends on this column order. If a column is inserted or moved here, all
                // of those calls must change with it.
                result.Columns.Add("idEmployee",    typeof(string));
                // The employee number column is text here, but it is an int column in
                // selectedEmployees. The loop passes an int, which the DataTable stores as its
                // text form.
                result.Columns.Add("number",        typeof(string));
                result.Columns.Add("name",          typeof(string));
                result.Columns.Add("depName",       typeof(string));
                // This is the only typed date column. The fixed rows below pass text such as a day
                // followed by "00:00", and the DataTable converts it to DateTime when the row is
                // added.
                result.Columns.Add("date",          typeof(DateTime));
                result.Columns.Add("normal",        typeof(string));
                result.Columns.Add("extra",         typeof(string));
                result.Columns.Add("extraNight",    typeof(string));
                result.Columns.Add("absence",       typeof(string));
                // The fault column gets the exempted-absence total built further down
                // (strExemptedMotives), while the absence column gets the counted-absence total
                // (strAbsenceMotives).
                result.Columns.Add("fault",         typeof(string));
                // The difference column holds the day's own signed balance, for example "+000:39".
                // It includes any absence credit given to that day.
                result.Columns.Add("difference",    typeof(string));
                // The accumulated column holds the signed running balance of the current month for
                // the employee, in the same "+HHH:mm" form. Filler rows repeat the value reached
                // so far.
                result.Columns.Add("accumulated",   typeof(string));
                // The details column holds one of four things: entry and exit text, a day-type
                // label, an absence description, or a vacation label that may be appended to any
                // of these.
                result.Columns.Add("details",       typeof(string));

                // Table for selected employees
                selectedEmployees = new DataTable();
                // The loop adds a row here only the first time it sees an idEmployee. That leaves
                // one row per distinct employee, built from that employee's first row in sorted
                // order.
                selectedEmployees.Columns.Add("idEmployee",     typeof(string));
                selectedEmployees.Columns.Add("number",         typeof(int));
                selectedEmployees.Columns.Add("name",           typeof(string));
                selectedEmployees.Columns.Add("depName",        typeof(string));
                // rhEmployeeNumber is kept only in this table. The daily result rows carry no such
                // column.
                selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

                // Simulate info for Demo Mode
                if (pLogic.Parameters.ParametersDto.PortalUseDemo)
                {
                    // In this branch idEmployeeslist, searchStart, searchStop and both flags are
                    // ignored. The same fixed rows are returned whatever the caller asked for.
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-01 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA FERIADO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-02 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-03 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "12:39", "04:39", "00:00", "00:00", "00:00", "+004:39", "+004:39", "E 04:51 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 19:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-05 00:00", "06:00", "00:00", "00:00", "00:00", "00:00", "-002:00", "+002:39", "E 08:00 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:00");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-06 00:00", "08:34", "00:34", "00:00", "00:00", "00:00", "+000:34", "+003:13", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-07 00:00", "08:34", "00:34", "00:00", "00:00", "00:00", "+000:34", "+003:47", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-08 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+004:20", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-09 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+004:20", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-10 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+004:20", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-11 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+004:53", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-12 00:00", "08:35", "00:35", "00:00", "00:00", "00:00", "+000:35", "+005:28", "E 04:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-13 00:00", "08:34", "00:34", "00:00", "00:00", "00:00", "+000:34", "+006:02", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-14 00:00", "08:31", "00:31", "00:00", "00:00", "00:00", "+000:31", "+006:33", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-15 00:00", "08:32", "00:32", "00:00", "00:00", "00:00", "+000:32", "+007:05", "E 05:28 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:00");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-16 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:05", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-17 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:05", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-18 00:00", "08:31", "00:31", "00:00", "00:00", "00:00", "+000:31", "+007:36", "E 05:29 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:00");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-19 00:00", "08:31", "00:31", "00:00", "00:00", "00:00", "+000:31", "+008:07", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-20 00:00", "08:34", "00:34", "00:00", "00:00", "00:00", "+000:34", "+008:41", "E 04:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-21 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+009:14", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-22 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+009:47", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-23 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+009:47", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-24 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+009:47", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-25 00:00", "08:37", "00:37", "00:00", "00:00", "00:00", "+000:37", "+010:24", "E 05:55 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:32");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-26 00:00", "08:34", "00:34", "00:00", "00:00", "00:00", "+000:34", "+010:58", "E 05:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-27 00:00", "08:40", "00:40", "00:00", "00:00", "00:00", "+000:40", "+011:38", "E 05:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:36");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-28 00:00", "08:38", "00:38", "00:00", "00:00", "00:00", "+000:38", "+012:16", "E 05:55 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 14:33");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-29 00:00", "08:37", "00:37", "00:00", "00:00", "00:00", "+000:37", "+012:53", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:34");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-30 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+012:53", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-01-31 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+012:53", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-01 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-008:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-02 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-016:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-03 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-024:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-04 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-032:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-05 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-040:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-06 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "-040:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-07 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "-040:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-08 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-048:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-09 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-056:00", "AUSÊNCIA 4 - Baixa Médica");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-10 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "-008:00", "-064:00", "AUSÊNCIA 8 - Banco de Horas");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "09:30", "01:30", "00:00", "00:00", "00:00", "+001:30", "0", "E 05:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 20:00");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "11:23", "00:23", "03:00", "00:00", "00:00", "+003:23", "0", "E 05:00 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 23:00");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-13 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "0", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-14 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "0", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-15 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "0", "FÉRIAS");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-16 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "0", "DIA FERIADO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-17 00:00", "11:56", "03:56", "00:00", "00:00", "00:00", "+003:56", "0", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 18:00");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-18 00:00", "07:56", "00:00", "00:00", "00:00", "00:00", "-000:04", "0", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-19 00:00", "07:55", "00:00", "00:00", "00:00", "00:00", "-000:05", "0", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-20 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "0", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-21 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "0", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-22 00:00", "07:58", "00:00", "00:00", "00:00", "00:00", "-000:02", "0", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-23 00:00", "07:59", "00:00", "00:00", "00:00", "00:00", "-000:01", "0", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-24 00:00", "07:57", "00:00", "00:00", "00:00", "00:00", "-000:03", "0", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-25 00:00", "07:57", "00:00", "00:00", "00:00", "00:00", "-000:03", "#VALOR!", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-26 00:00", "07:58", "00:00", "00:00", "00:00", "00:00", "-000:02", "#VALOR!", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-27 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");
                    result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software", "2021-02-28 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");

                    // The second block uses the same column order as the first and carries a
                    // separate employee id, so a caller grouping by idEmployee sees two employees.
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-01 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA FERIADO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-02 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-03 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-04 00:00", "08:39", "00:39", "00:00", "00:00", "00:00", "+000:39", "+000:39", "E 04:51 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-05 00:00", "08:31", "00:31", "00:00", "00:00", "00:00", "+000:31", "+001:10", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-06 00:00", "08:34", "00:34", "00:00", "00:00", "00:00", "+000:34", "+001:44", "E 04:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-07 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+002:17", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-08 00:00", "08:32", "00:32", "00:00", "00:00", "00:00", "+000:32", "+002:49", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-09 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+002:49", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-10 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+002:49", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-11 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+003:22", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-12 00:00", "08:35", "00:35", "00:00", "00:00", "00:00", "+000:35", "+003:57", "E 04:54 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-13 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+004:30", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-14 00:00", "08:31", "00:31", "00:00", "00:00", "00:00", "+000:31", "+005:01", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:28");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-15 00:00", "08:02", "00:02", "00:00", "00:00", "00:00", "+000:02", "+005:03", "E 05:28 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-16 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+005:03", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-17 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+005:03", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-18 00:00", "08:30", "00:30", "00:00", "00:00", "00:00", "+000:30", "+005:33", "E 05:29 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:59");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-19 00:00", "08:30", "00:30", "00:00", "00:00", "00:00", "+000:30", "+006:03", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-20 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+006:36", "E 04:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-21 00:00", "08:33", "00:33", "00:00", "00:00", "00:00", "+000:33", "+007:09", "E 04:56 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-22 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-23 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-24 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-25 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-26 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-27 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-28 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-29 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-30 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-01-31 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+007:09", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-01 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-02 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-03 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-04 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-05 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "AUSÊNCIA AF - Assistencia a filhos");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-06 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-07 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "+000:00", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-08 00:00", "08:32", "00:32", "00:00", "00:00", "00:00", "+000:32", "+000:32", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-09 00:00", "08:01", "00:01", "00:00", "00:00", "00:00", "+000:01", "+000:33", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-10 00:00", "07:55", "00:00", "00:00", "00:00", "00:00", "-000:05", "+000:28", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-11 00:00", "05:08", "00:00", "00:00", "00:00", "00:00", "#VALOR!", "#VALOR!", "E 08:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 18:00");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-12 00:00", "08:30", "00:30", "00:00", "00:00", "00:00", "+000:30", "#VALOR!", "E 05:00 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-13 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-14 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-15 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "FÉRIAS");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-16 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA FERIADO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-17 00:00", "04:51", "00:00", "00:00", "00:00", "00:00", "#VALOR!", "#VALOR!", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 09:50");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-18 00:00", "07:58", "00:00", "00:00", "00:00", "00:00", "-000:02", "#VALOR!", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-19 00:00", "07:55", "00:00", "00:00", "00:00", "00:00", "-000:05", "#VALOR!", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-20 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-21 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-22 00:00", "07:56", "00:00", "00:00", "00:00", "00:00", "-000:04", "#VALOR!", "E 04:57 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:31");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-23 00:00", "07:57", "00:00", "00:00", "00:00", "00:00", "-000:03", "#VALOR!", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-24 00:00", "04:25", "00:00", "00:00", "00:00", "00:00", "#VALOR!", "#VALOR!", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 09:59");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-25 00:00", "04:20", "00:00", "00:00", "00:00", "00:00", "#VALOR!", "#VALOR!", "E 04:58 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:30");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-26 00:00", "07:53", "00:00", "00:00", "00:00", "00:00", "-000:07", "#VALOR!", "E 04:59 \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0S 13:29");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-27 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");
                    result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software", "2021-02-28 00:00", "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", "#VALOR!", "DIA DE DESCANSO");


                    // The demo rows leave rhEmployeeNumber empty. The DataTable converts the
                    // number string to the int column.
                    selectedEmployees.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Nuno Carvalho", "Departamento Desenvolvimento Software");
                    // Both ids added to selectedEmployees match the idEmployee values used in the
                    // fixed result rows above.
                    selectedEmployees.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Paulo Mendes", "Departamento Desenvolvimento Software");
                    // Returning here skips the database read and the whole balance loop, so
                    // nothing below runs when PortalUseDemo is set.
                    return;
                }

                // The query starts on the first day of searchStart's month so the monthly running
                // balance includes the days before searchStart. For example, searchStart
                // 2021-01-15 fetches from 2021-01-01, but only rows from the 15th onward are
                // written to result.
                DateTime searchStartMonth = new DateTime(searchStart.Year, searchStart.Month, 1);

                // The code below reads these columns from each returned row: idEmployee, number,
                // emplName, rhEmployeeNumber, depName, date, HoursExpectedWork, HoursEfectiveWork,
                // HoursExtra, extraDiurnal and extraNight. The empty string and the six false
                // flags are passed exactly as shown.
                DataTable dt = pLogic.DbMethods.GetWorkResume(searchStartMonth, searchStop, "", idEmployeeslist, false, false, false, false, false, false);
                // The loop below takes each employee's days together, in date order.
                dt.DefaultView.Sort = "emplName, idEmployee, date";
                // ToTable copies the rows in the view's sorted order. Walking dt.Rows directly
                // would follow the original order and ignore DefaultView.Sort. Sorting by name
                // first and then by idEmployee keeps two employees with the same name apart.
                dt = dt.DefaultView.ToTable();

                // Auxiliares para mudança de página e colaborador
                string currentIdEmployee = "";
                // This is the next date that has not yet been written for the current employee.
                // Gap filling always starts here, and it is moved forward only after a day has
                // been handled.
                DateTime auxStartDate = searchStart;
                // This is the running balance in minutes for the current employee and month. It
                // goes back to 0 when the month changes and when the employee changes, and the
                // text in strAccumulated must always match it.
                int currentAcumulated = 0;
                // This value also acts as the test for the final fill after the loop. If no row
                // was read it stays 0, and that fill is skipped.
                int currentAccordingNumberEmployee = 0; //0, por defeito
                string currentEmployeeName = "";
                string currentRhEmployeeNumber = "";
                string currentDepName = "";
                // Filler rows copy this text as it is and never recompute it. It must therefore be
                // updated whenever currentAcumulated changes or is reset.
                string strAccumulated = "+000:00";
                // This is declared outside the loop so that, after the last row, it still holds
                // the last employee's id for the final fill.
                string idEmployee = "";


                // The loop relies on rows arriving grouped by employee and ordered by date within
                // each employee. A change of idEmployee is taken as the end of the previous
                // employee, and a date ahead of auxStartDate is taken as a gap to fill.
                foreach (DataRow row in dt.Rows)
                {
                    // The id is compared as text with the previous row's id to detect a change of
                    // employee.
                    idEmployee = row["idEmployee"].ToString();

                    // Detetar saída do colaborador?
                    if (currentIdEmployee != "" && currentIdEmployee != idEmployee)
                    {
                        // Em caso afirmativo, preencher resto do intervalo pesquisado
                        if (searchStop > auxStartDate)
                        {
                            // Filling starts from the previous employee's next unwritten date.
                            // That date is after their last row, or is searchStart if none of
                            // their rows reached it.
                            DateTime auxDateFill = auxStartDate;
                            DateTime auxDateFillLast = auxDateFill;

                            // searchStop is exclusive, so filling stops on the day before it.
                            for (; auxDateFill < searchStop;
                                    auxDateFill = auxDateFill.AddDays(+1))
                            {
                                // Mudou mês ?
                                if (auxDateFill.Month != auxDateFillLast.Month)
                                {
                                    // The first fill day is compared with itself, so a reset
                                    // happens only when the fill crosses into a new month. For
                                    // example, filling the 30th, the 31st and the 1st keeps the
                                    // balance on the 30th and 31st and writes "+000:00" on the
                                    // 1st.
                                    currentAcumulated = 0;
                                    strAccumulated = "+000:00"; // Repor no mês seguinte
                                }

                                // Each filled day is labelled a rest day unless VerifyHolidays
                                // reports a holiday for the previous employee on that date.
                                string typeDay = "DIA DE DESCANSO";
                                if (pLogic.Core.VerifyHolidays(auxDateFill, currentIdEmployee))
                                {
                                    typeDay = "DIA FERIADO";
                                }
                                // This writes the previous employee's remaining days. The current*
                                // fields still hold that employee's details, because they are only
                                // overwritten further down for the new row.
                                result.Rows.Add(currentIdEmployee, currentAccordingNumberEmployee, currentEmployeeName, currentDepName, auxDateFill, "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", strAccumulated, typeDay);

                                // The day just written becomes the comparison point for the next
                                // month test.
                                auxDateFillLast = auxDateFill;
                            }
                        }

                        // Preparar para mudança de colaborador
                        auxStartDate = searchStart;
                        // The new employee starts from searchStart with a zero balance. Rows of
                        // theirs dated before searchStart still build up the balance, but because
                        // they lie before auxStartDate they trigger no gap fill.
                        currentAcumulated = 0;
                        strAccumulated = "+000:00"; // Repor no mês seguinte
                    }

                    // Info do dia
                    DateTime auxDate = Convert.ToDateTime(row["date"]);
                    // These are set after the employee-change fill on purpose, so that fill used
                    // the previous employee's values.
                    currentAccordingNumberEmployee = Convert.ToInt32(row["number"]);
                    // The output name column is filled from the source column emplName.
                    currentEmployeeName = row["emplName"].ToString();

                    // This is read for every row but used only when the employee is first added to
                    // selectedEmployees.
                    currentRhEmployeeNumber = row["rhEmployeeNumber"].ToString();
                    currentDepName = row["depName"].ToString();

                    // Preencher tabela de colaboradores
                    if (selectedEmployees.Select(string.Format("idEmployee = '{0}'", idEmployee)).Length == 0)
                    {
                        // Only the first row of each employee reaches this line. The number, name,
                        // department and rhEmployeeNumber from that row are kept even if later
                        // rows differ.
                        selectedEmployees.Rows.Add(idEmployee, currentAccordingNumberEmployee, currentEmployeeName, currentDepName, currentRhEmployeeNumber);
                    }

                    // The holiday result is worked out before gap filling, from the row itself. It
                    // is used only when the day's own row is written, where it puts the holiday
                    // label in front of the movements text.
                    bool holiday = pLogic.Core.GetHolidayFromWorkResume(row, auxDate, idEmployee);

                    // Se falta de assiduidade, preencher intervalo
                    if (auxDate > auxStartDate)
                    {
                        // For example, if the last row was on the 4th, auxStartDate is the 5th. A
                        // row dated the 8th then writes filler rows for the 5th, 6th and 7th
                        // before the 8th is handled. Days before searchStart are never filled,
                        // because auxStartDate never starts earlier than searchStart.
                        DateTime auxDateFill = auxStartDate;
                        DateTime auxDateFillLast = auxDateFill;

                        // Every missing day before this row's date is written as a rest day or a
                        // holiday. Each one carries the balance reached so far, which restarts at
                        // a month change.
                        for (; auxDateFill < auxDate;
                                auxDateFill = auxDateFill.AddDays(+1))
                        {
                            // Mudou mês ?
                            if (auxDateFill.Month != auxDateFillLast.Month)
                            {
                                // This reset works like the one in the employee-change fill. It
                                // takes effect only from the first day of a new month inside the
                                // gap.
                                currentAcumulated = 0;
                                strAccumulated = "+000:00"; // Repor no mês seguinte
                            }

                            // The rest-day or holiday choice uses the current row's employee id,
                            // because this gap belongs to the employee being read.
                            string typeDay = "DIA DE DESCANSO";
                            if (pLogic.Core.VerifyHolidays(auxDateFill, idEmployee))
                            {
                                typeDay = "DIA FERIADO";
                            }
                            // Filler rows carry zero times and a "+000:00" difference. Only the
                            // accumulated column keeps the balance reached so far.
                            result.Rows.Add(idEmployee, currentAccordingNumberEmployee, currentEmployeeName, currentDepName, auxDateFill, "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", strAccumulated, typeDay);

                            // The comparison point moves forward so that the next filled day can
                            // detect a month change.
                            auxDateFillLast = auxDateFill;
                        }
                    }

                    // Mudou mês ?
                    if (auxStartDate.Month != auxDate.Month)
                    {
                        // This covers a month change that the gap fill cannot see. For example, if
                        // the only missing day is the 31st, the fill writes just that day with no
                        // reset, and the row on the 1st is then reset here because auxStartDate
                        // (the 31st) and the row's date are in different months.
                        currentAcumulated = 0;
                        strAccumulated = "+000:00"; // Repor no mês seguinte
                    }

                    // Cálculo do saldo
                    int normalMinutes = Convert.ToInt32(row["HoursExpectedWork"]);
                    // Both values are treated as whole minutes. If either column were DBNull,
                    // Convert.ToInt32 would throw, and the outer catch would end the whole report.
                    int effectiveMinutes = Convert.ToInt32(row["HoursEfectiveWork"]);
                    // Extra time is added to effective time only when the FullEffectiveHours
                    // parameter is off.
                    if (!pLogic.Parameters.ParametersDto.FullEffectiveHours)
                    {
                        // For example, with the parameter off, 480 effective minutes plus 39 extra
                        // minutes count as 519.
                        effectiveMinutes += Convert.ToInt32(row["HoursExtra"]);
                    }
                    // The difference is worked minutes minus expected minutes and is added to the
                    // month's running total. For example, 8:39 worked against 8:00 expected gives
                    // +39.
                    int differenceMinutes = effectiveMinutes - normalMinutes;
                    // Rows before searchStart are not written, but their difference is still added
                    // here. This is why the query starts at the first of the month.
                    currentAcumulated = currentAcumulated + differenceMinutes;
                    // The TimeSpan is used only for formatting. The running total itself stays in
                    // the int field.
                    TimeSpan differenceTS = TimeSpan.FromMinutes(currentAcumulated);
                    // Hours and minutes are formatted separately so that totals over 24 hours show
                    // as total hours instead of wrapping into days. The cast truncates toward
                    // zero, and the sign is stripped here and put back below. For example, -75
                    // minutes gives TotalHours -1.25, then "1", then "001", and the string becomes
                    // "001:15" and finally "-001:15".
                    string auxString = ((int)differenceTS.TotalHours).ToString().Replace("-", "");
                    // Padding to three digits gives the fixed "HHH" part, for example 4 hours
                    // become "004".
                    while (auxString.Length < 3) { auxString = "0" + auxString; }
                    // The {1:mm} format gives the minutes part of the TimeSpan without a sign. The
                    // hours are padded to at least three digits, so a total of 999 hours or more
                    // just gets longer.
                    strAccumulated = string.Format("{0}:{1:mm}", auxString, differenceTS);
                    while (strAccumulated.Length < 6) { strAccumulated = "0" + strAccumulated; }
                    // The sign is decided on the total minutes and not on the truncated hours.
                    // That way -30 minutes, whose hour part is "000", still comes out as
                    // "-000:30".
                    if (differenceTS.TotalMinutes < 0)
                    {
                        // A negative total gets an explicit minus sign in front of the padded
                        // hours and minutes.
                        strAccumulated = "-" + strAccumulated;
                    }
                    else
                    {
                        // A total of exactly zero counts as non-negative and shows as "+000:00".
                        strAccumulated = "+" + strAccumulated;
                    }

                    // Informação do dia
                    if (auxDate >= searchStart)
                    {
                        // After the call, the code below reads the schedule columns idSchedules,
                        // hourToChangeDay and startPreviousDay from record. dtRecord holds the
                        // day's movements.
                        DataTable record = new DataTable();

                        // The three DateTime.Now values and the false flag are passed exactly as
                        // shown. The first and last returned rows become the entry and exit, so
                        // the result depends on the order of the rows returned.
                        DataTable dtRecord = pLogic.Core.GetMovimentsFromDate(auxDate
                            ,idEmployee
                            ,true
                            ,DateTime.Now
                            ,DateTime.Now
                            ,DateTime.Now
                            ,false
                            ,ref record);

                        //Ter em atenção que o dia começa as XX horas e não as 0 horas
                        DateTime Since = auxDate.Date;

                        // This applies only when the employee's schedule row exists and is not the
                        // one schedule identifier excluded here. Otherwise the day is taken to run
                        // from midnight to midnight.
                        if (record != null && record.Rows.Count > 0  && record.Rows[0]["idSchedules"].ToString()!= Oids.oidSchedules)
                        {


                            // Midnight is the default boundary. It is kept when the schedule has
                            // no usable hourToChangeDay value.
                            DateTime hourToChangeDayTime = new DateTime(auxDate.Year, auxDate.Month, auxDate.Day, 0, 0, 0);
                            // This flag controls whether the day's window begins on the day before
                            // auxDate.
                            bool startPreviousDay = false;

                            // Only the hour and minute of this value are used further down. The
                            // date part is ignored.
                            try
                            {
                                // A missing or unconvertible value is ignored on purpose, so the
                                // default boundary set above stays in place.
                                hourToChangeDayTime = Convert.ToDateTime(record.Rows[0]["hourToChangeDay"]);
                            }
                            catch { }

                            // This applies the same fallback as the block above: the value is kept
                            // only if the conversion succeeds.
                            try
                            {
                                // A missing or unconvertible flag leaves it false, so the day
                                // starts on its own date.
                                startPreviousDay = Convert.ToBoolean(record.Rows[0]["startPreviousDay"]);
                            }
                            catch { }

                            //Coloca a hora da virada do dia
                            Since = Since.AddHours(hourToChangeDayTime.Hour).AddMinutes(hourToChangeDayTime.Minute);

                            // The flag is applied after the change hour has been added, so the
                            // hour is kept and only the day moves back.
                            if (startPreviousDay)
                            {
                                // For schedules that start the day before, the window moves back
                                // one day. For example, a 22:00 change on 2021-01-05 gives a start
                                // of 2021-01-04 22:00.
                                Since = Since.AddDays(-1);
                            }
                           
                        }


                        // This is the inclusive end of a 24-hour window, one second before the
                        // next day boundary. With a 06:00 change the window is 2021-01-05 06:00 to
                        // 2021-01-06 05:59:59. Absences are searched in this window.
                        DateTime ATE = Since.AddDays(+1).AddSeconds(-1);
                        // An empty dayEntry means the day had no movements. The absence
                        // description relies on this further down.
                        string dayEntry = "";
                        // The entry is the first movement of the day. The exit is shown only when
                        // there are at least two movements and is always the last one, so a single
                        // movement shows an entry with no exit.
                        if (dtRecord.Rows.Count > 0)
                        {
                            // The work code is taken from the same first row as the entry time.
                            string workCodeE = dtRecord.Rows[0]["workCode"].ToString();
                            // A work code of "0" means no code, so nothing is shown after the
                            // time.
                            if (workCodeE == "0") { workCodeE = ""; }
                            // For example, a first movement at 08:00 with code "0" gives "E 08:00
                            // " with a trailing space, 8 characters long.
                            dayEntry = "E " + Convert.ToDateTime(dtRecord.Rows[0]["date"]).ToString("HH:mm") + " " + workCodeE;
                        }
                        string dayExit = "";
                        // A single movement is never treated as both entry and exit.
                        if (dtRecord.Rows.Count > 1)
                        {
                            // The exit always comes from the last row, so movements in between are
                            // not shown.
                            string workCodeS = dtRecord.Rows[dtRecord.Rows.Count - 1]["workCode"].ToString();
                            if (workCodeS == "0") { workCodeS = ""; }
                            // This is built the same way as the entry, with "S" and the time of
                            // the last movement.
                            dayExit = "S " + Convert.ToDateTime(dtRecord.Rows[dtRecord.Rows.Count - 1]["date"]).ToString("HH:mm") + " " + workCodeS;
                        }

                        // Informação do dia
                        string record2 = "";
                        // An exit exists only when there are at least two movements, which means
                        // an entry also exists. So skipping this block never drops an exit.
                        if (dayEntry != "")
                        {
                            // The entry text is padded to 20 characters so the exit column lines
                            // up across rows. This depends on dayEntry being shorter than 20
                            // characters.
                            record2 = dayEntry + new string(' ', 20 - dayEntry.Length) + dayExit;
                        }

                        // A holiday with movements keeps the movements and gets the holiday label
                        // in front of them.
                        if (holiday == true)
                        {
                            // On a holiday with no movements, record2 becomes "DIA FERIADO " with
                            // a trailing space. That is not empty, so the absence description
                            // below is not used on holidays.
                            record2 = "DIA FERIADO " + record2;
                        }


                        // This includes extra time when FullEffectiveHours is off. With the hh:mm
                        // format, 519 minutes show as "08:39".
                        TimeSpan effectiveTime = TimeSpan.FromMinutes(effectiveMinutes);
                        // This starts as the day's own difference. An absence credit may be added
                        // to it below.
                        TimeSpan balanceTime = TimeSpan.FromMinutes(effectiveMinutes - normalMinutes);

                        // These stay at "00:00" when showAbsences is off or no absence is found in
                        // the window.
                        string strAbsenceMotives = "00:00";
                        string strExemptedMotives = "00:00";

                        // When this flag is off, no absence credit is given, so an absent day
                        // shows its full shortfall in both the difference and the balance.
                        if (showAbsences)
                        {

                            // The search covers the 24-hour window from Since to ATE. On a
                            // schedule whose day starts the day before, this reaches back into the
                            // previous calendar date.
                            DataTable absencesRecord = pLogic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, Since, ATE, false);
                            if (absencesRecord != null && absencesRecord.Rows.Count > 0)
                            {
                                // This adds up the absence minutes flagged countBalanceReport, for
                                // the absence column.
                                int countMotivesMinutes = 0;
                                // This holds the minutes credited back to the balance. It only
                                // ever grows, because each credited absence adds its hours times
                                // 60 plus its minutes.
                                int power = 0;
                                // This adds up the absence minutes flagged discountBalanceReport
                                // but not countBalanceReport, for the fault column.
                                int countExemptedMotives = 0;

                                foreach (DataRow rowabsenc in absencesRecord.Rows)
                                {
                                    // Absences flagged countBalanceReport add to the absence
                                    // column. Those that are not discounted from expected hours
                                    // are also credited back to the balance through power, so the
                                    // absent time does not count as a shortfall.
                                    if (Convert.ToBoolean(rowabsenc["countBalanceReport"]))
                                    {
                                        // For example, an absence of 2 hours and 30 minutes adds
                                        // 150 minutes.
                                        countMotivesMinutes += (Convert.ToInt32(rowabsenc["hours"]) * 60) + Convert.ToInt32(rowabsenc["minutes"]);

                                        if (!Convert.ToBoolean(Convert.ToBoolean(rowabsenc["discountFromExpectedHours"])))
                                        {

                                            // For example, with 480 expected minutes, 0 worked and
                                            // an 8-hour absence not discounted, the day's
                                            // difference is -480 and power is 480, so the day ends
                                            // at +000:00.
                                            power += (Convert.ToInt32(rowabsenc["hours"]) * 60) + Convert.ToInt32(rowabsenc["minutes"]);
                                        }
                                    }
                                    else if (Convert.ToBoolean(rowabsenc["discountBalanceReport"]))
                                    {
                                        // Because of the else, an absence with both flags set
                                        // counts only in the absence column and never here.
                                        countExemptedMotives += (Convert.ToInt32(rowabsenc["hours"]) * 60) + Convert.ToInt32(rowabsenc["minutes"]);
                                    }
                                }
                                // The absence description is used only when the day has no
                                // movements and is not a holiday, so it never replaces the entry
                                // and exit text.
                                if (record2 == "")
                                {
                                    // The description is built from every absence row in the
                                    // window, with the flags passed as shown.
                                    record2 = "AUSÊNCIA " + time.track.logic.Utils.BuildAbsenceInfo(absencesRecord, false, true, false, null);
                                }

                                // The exempted total goes to the fault column of the row.
                                TimeSpan TotalAbsenceMotives = TimeSpan.FromMinutes(countExemptedMotives);
                                // The hh format shows the hours of the time of day.
                                strExemptedMotives = TotalAbsenceMotives.ToString(@"hh\:mm");
                                TotalAbsenceMotives = TimeSpan.FromMinutes(countMotivesMinutes);
                                // The counted total goes to the absence column of the row. Like
                                // the line above, it uses hh, so only the hours within a single
                                // day are shown.
                                strAbsenceMotives = TotalAbsenceMotives.ToString(@"hh\:mm");



                                // The credited absence minutes are added after the daily
                                // difference, so the running balance is formatted again below in
                                // the same signed way.
                                currentAcumulated = currentAcumulated + power;
                                // The same credit is applied to the day's difference so that the
                                // day and the running balance agree.
                                balanceTime = balanceTime.Add(TimeSpan.FromMinutes(power));
                                // The TimeSpan is rebuilt from the updated minutes, because the
                                // earlier text does not yet include power.
                                differenceTS = TimeSpan.FromMinutes(currentAcumulated);

                                // This repeats the formatting steps used earlier for the balance.
                                // The earlier steps, these, and the day-difference steps further
                                // down must change together, or the columns will show different
                                // formats.
                                auxString = ((int)differenceTS.TotalHours).ToString().Replace("-","");
                                while (auxString.Length < 3) { auxString = "0" + auxString; }
                                strAccumulated = string.Format("{0}:{1:mm}", auxString, differenceTS);
                                while (strAccumulated.Length < 6) { strAccumulated = "0" + strAccumulated; }

                                // The sign follows the total after the credit. For example, -480
                                // plus 480 gives "+000:00".
                                if (differenceTS.TotalMinutes < 0)
                                {
                                    strAccumulated = "-" + strAccumulated;
                                }
                                else
                                {
                                    strAccumulated = "+" + strAccumulated;
                                }
                            }
                        }

                        // A failure while reading vacations is logged and the day's row is still
                        // written, just without the vacation label.
                        try
                        {
                            // The vacation lookup runs inside its own try, so a failure here does
                            // not reach the outer catch and does not stop the loop.
                            if (showVacations)
                            {

                                // The lookup uses Since.Date. When startPreviousDay is set, that
                                // is the day before auxDate.
                                DataTable holidays = pLogic.DbMethods.GetEmployeeVacationFromDate(idEmployee, Since.Date);
                                if (holidays != null && holidays.Rows.Count > 0)
                                {
                                    // Only the first returned row is read.
                                    double valueBase = SharedUtils.GetDouble(holidays.Rows[0]["numberDays"]);
                                    // The vacation label is appended after any existing text, with
                                    // a separator, instead of replacing it.
                                    if (record2 != "")
                                    {
                                        // For example, a row with movements becomes the entry and
                                        // exit text, then " | ", then "FÉRIAS".
                                        record2 += " | ";
                                    }
                                    // A numberDays value below 1 is shown as a half day of
                                    // vacation.
                                    if (valueBase < 1)
                                    {
                                        // For example, a numberDays value of 0.5 appends "1/2
                                        // FÉRIAS".
                                        record2 += "1/2 FÉRIAS";
                                    }
                                    else
                                    {
                                        // One or more days shows the full vacation label.
                                        record2 += "FÉRIAS";
                                    }
                                }
                            }
                        }
                        catch (Exception p)
                        {
                            // The row is still added after this, with whatever record2 held before
                            // the vacation step.
                            Shared.Log.Error("",p);
                        }

                        // The day's difference is formatted with the same rules as the running
                        // balance, for example -5 minutes becomes "-000:05".
                        TimeSpan diffP = balanceTime;
                        // diffP is the day's own difference plus any absence credit, not the
                        // running balance. For example, 475 worked minutes against 480 expected
                        // give -5.
                        auxString = ((int)diffP.TotalHours).ToString().Replace("-", "");
                        while (auxString.Length < 3) { auxString = "0" + auxString; }
                        // As with the balance, the minutes are taken from the TimeSpan without a
                        // sign, and the sign is added afterwards from TotalMinutes.
                        string strdifP = string.Format("{0}:{1:mm}", auxString, diffP);
                        while (strdifP.Length < 6) { strdifP = "0" + strdifP; }
                        if (diffP.TotalMinutes < 0)
                        {
                            // For example, -5 minutes gives "000:05", which becomes "-000:05".
                            strdifP = "-" + strdifP;
                        }
                        else
                        {
                            // Zero and positive differences get "+", so an on-target day shows
                            // "+000:00".
                            strdifP = "+" + strdifP;
                        }

                        // extraDiurnal and extraNight are read as date-times, and only their time
                        // of day is shown.
                        result.Rows.Add(idEmployee, currentAccordingNumberEmployee, currentEmployeeName, currentDepName, auxDate,
                            effectiveTime.ToString(@"hh\:mm"),
                            Convert.ToDateTime(row["extraDiurnal"]).ToString("HH:mm"),
                            Convert.ToDateTime(row["extraNight"]).ToString("HH:mm"),
                            strAbsenceMotives,
                            strExemptedMotives,
                            strdifP,
                            strAccumulated,
                            record2);
                    }

                    // auxStartDate only moves forward. A row dated before the current position,
                    // such as one before searchStart or a repeated date, does not move it back.
                    if (auxStartDate <= auxDate)
                    {
                        // The next unwritten date becomes the day after this row. Gap filling for
                        // the next row of the same employee starts there.
                        auxStartDate = auxDate.AddDays(+1);

                        // Mudou mês ?
                        if (auxStartDate.Month != auxDate.Month)
                        {
                            // When the row is the last day of a month, the balance is cleared
                            // right away. Filler rows for the first days of the next month then
                            // show "+000:00".
                            currentAcumulated = 0;
                            strAccumulated = "+000:00"; // Repor no mês seguinte
                        }
                    }

                    // Detetar saída do colaborador?
                    currentIdEmployee = idEmployee;
                }

                // Última linha tratada para colaborador. Há que preencher o final do periodo (se definido no parametro searchStop)
                if (searchStop > auxStartDate && currentAccordingNumberEmployee != 0)
                {
                    // Já estavamos a trabalhar num emprego? Em caso afirmativo, preencher resto do intervalo pesquisado
                    DateTime auxDateFill = auxStartDate;
                    // With no rows at all, currentAccordingNumberEmployee is still 0 and this fill
                    // is skipped. Otherwise it runs only for the last employee, because earlier
                    // employees were filled when the id changed.
                    DateTime auxDateFillLast = auxDateFill;

                    // This fills the last employee's days up to the day before searchStop, as rest
                    // days or holidays.
                    for (; auxDateFill < searchStop;
                            auxDateFill = auxDateFill.AddDays(+1))
                    {
                        // Mudou mês ?
                        if (auxDateFill.Month != auxDateFillLast.Month)
                        {
                            // Only the text is reset here. The minute total is not read again
                            // after the loop, so it is left as it is.
                            strAccumulated = "+000:00"; // Repor no mês seguinte
                        }

                        string typeDay = "DIA DE DESCANSO";
                        // After the loop, idEmployee holds the last row's id, which belongs to the
                        // employee being filled.
                        if (pLogic.Core.VerifyHolidays(auxDateFill, idEmployee))
                        {
                            typeDay = "DIA FERIADO";
                        }
                        // These rows use the same zero times and "+000:00" difference as the other
                        // filler rows.
                        result.Rows.Add(idEmployee, currentAccordingNumberEmployee, currentEmployeeName, currentDepName, auxDateFill, "00:00", "00:00", "00:00", "00:00", "00:00", "+000:00", strAccumulated, typeDay);

                        // The comparison point moves forward so that the next filled day can
                        // detect a month change.
                        auxDateFillLast = auxDateFill;
                    }
                }

            }
            catch (Exception Error)
            {
                // Errors are only logged. The ref tables keep whatever rows were added before the
                // failure.
                Shared.Log.Error("", Error);
            }
        #endregion method main

        }
    }
}
