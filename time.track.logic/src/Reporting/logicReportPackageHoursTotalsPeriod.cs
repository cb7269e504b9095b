/*
 * Builds a package-hours report that places the selected period beside a comparison period with
 * the same number of days, ending just before it. The dates are first widened to whole days, and
 * the comparison window is derived from them. For each selected employee, seven minute totals then
 * come from DbMethods.GetTotalHoursPackageFromEmployeeAndDate. Three are cumulative balances:
 * before the comparison window, at its end and at the selected end. The other four are negative
 * and positive totals for each window. Each total is written as a number and as a signed hh:mm
 * string, and both tables come back through the ref parameters.
 */
using time.track.logic;
using time.track.utils;
using System;
using System.Data;
using System.Collections;
using log4net;

namespace Reporting
{
    public class logicReportPackageHoursTotalsPeriod
    {
        /// <summary>
        /// Both tables are rebuilt on every call. Employees whose lookup returns null or no rows
        /// are skipped. An exception is logged and stops the loop, and the rows added so far are
        /// kept and returned.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic,
            ArrayList selectedIdEmployees,
            DateTime startDate, DateTime endDate,
            ref DataTable result, ref DataTable selectedEmployees)
        {
            /**********************************************************************************/
            // PREPARA O DATATABLE
            /**********************************************************************************/
            result = new DataTable();
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            // The BeforeLast columns describe the comparison window: the balance before it and its
            // negative and positive totals. The Last columns hold the balance at the end of that
            // window and the selected period's negative and positive totals. The last three
            // columns hold the selected end date and the balance through it.
            result.Columns.Add("dateBeforeLast", typeof(string));
            result.Columns.Add("balanceBeforeLast", typeof(string));
            result.Columns.Add("strBalanceBeforeLast", typeof(string));
            result.Columns.Add("negativeBeforeLast", typeof(string));
            result.Columns.Add("strNegativeBeforeLast", typeof(string));
            result.Columns.Add("positiveBeforeLast", typeof(string));
            result.Columns.Add("strPositiveBeforeLast", typeof(string));
            result.Columns.Add("dateLast", typeof(string));
            result.Columns.Add("balanceLast", typeof(string));
            result.Columns.Add("strBalanceLast", typeof(string));
            result.Columns.Add("negativeLast", typeof(string));
            result.Columns.Add("strNegativeLast", typeof(string));
            result.Columns.Add("positiveLast", typeof(string));
            result.Columns.Add("strPositiveLast", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("balance", typeof(string));
            result.Columns.Add("strBalance", typeof(string));

            result.Columns.Add("rhEmployeeNumber", typeof(string));

            /**********************************************************************************/
            /// RESUMO DOS EMPLOYEES SELECIONADOS
            /**********************************************************************************/
            selectedEmployees = new DataTable();
            // Filled with one row per employee that was found, with identity values taken from row
            // 0 of the lookup.
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));

            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

            try
            {

                /**********************************************************************************/
                // ACERTA O PERIODO INFERIOR
                /**********************************************************************************/
                startDate = startDate.Date;
                /**********************************************************************************/
                // ACERTA O PERIODO SUPERIOR
                /**********************************************************************************/
                endDate = endDate.Date;
                // End moves to 23:59:59 of its own day, so the last selected day is counted in
                // full and numberOfDays below is measured between two midnights.
                endDate = endDate.AddDays(1);
                endDate = endDate.AddSeconds(-1);

                /**********************************************************************************/
                // CALCULA O NUMERO DE DIAS DUMA PERIODO AO OUTRO
                /**********************************************************************************/
                int numberOfDays = (endDate.Date - startDate).Days;
                /**********************************************************************************/
                // DETERMINA A DATA INFERIOR DO PERIODO FICTICIO ANTERIOR
                /**********************************************************************************/
                DateTime tmpEndDate = endDate.AddDays(-numberOfDays * 2 - 2);
                // numberOfDays is the selected length minus one, so the 11th to the 20th gives 9.
                // tmpEndDate lies numberOfDays*2+2 days before the adjusted end, still at
                // 23:59:59. Adding a day and taking the date gives the comparison start. Example
                // for a single day, the 10th: numberOfDays is 0, tmpEndDate is the 8th at 23:59:59
                // and the comparison start is the 9th at midnight.
                DateTime tmpStartDate = tmpEndDate.AddDays(1);
                // Midnight of the comparison start. The balance before the comparison window is
                // taken at tmpEndDate, exactly one second earlier, so no minute falls between
                // them.
                DateTime startDateFictApnLast = tmpStartDate.Date;
                /**********************************************************************************/
                // DETERMINA A DATA SUPERIOR DO PERIODO FICTICIO ANTERIOR
                /**********************************************************************************/
                DateTime endDateFictApnLast = endDate.AddDays(-numberOfDays - 1);

                // Example: choosing 03-11..03-20 gives numberOfDays=9. tmpEndDate is the last day
                // of February at 23:59:59, the comparison period is 03-01 00:00 to 03-10 23:59:59,
                // and the balance before it is taken at that last day of February at 23:59:59.
                foreach (string idOneEmployee in selectedIdEmployees)
                {
                    // Only row 0 of the employee lookup is used, here and when the report row is
                    // built.
                    DataTable oDtempSel = pLogic.DbMethods.getEmployee(idOneEmployee, false);
                    if (oDtempSel != null)
                    {
                        if (oDtempSel.Rows.Count > 0)
                        {
                            // The number value is text stored into an int column; it must convert
                            // or Rows.Add throws into the catch below and the report stops there.
                            selectedEmployees.Rows.Add(idOneEmployee,
                                                       oDtempSel.Rows[0]["number"].ToString(),
                                                       oDtempSel.Rows[0]["name"].ToString(),
                                                       oDtempSel.Rows[0]["department"].ToString());

                            /*******************************************************************
                            Balanço geral antes do periodo ficticio anterior
                            ********************************************************************/
                            int numberHoursPackageFictBeforeFictApnLast = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, new DateTime(2000, 1, 1), tmpEndDate, 0, true);
                            /*******************************************************************
                            Totais de horas de negativas e positivas no periodo ficticio anterior
                            ********************************************************************/
                            int numberHoursPackageFictApnNegativeToDay = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, startDateFictApnLast, endDateFictApnLast, 2, false);
                            // Code 2 gives the negative total and 1 the positive total, each
                            // limited to the comparison window with the flag false. The cumulative
                            // balances pass 0 and true from the fixed lower date.
                            int numberHoursPackageFictApnPozitiveToDay = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, startDateFictApnLast, endDateFictApnLast, 1, false);
                            /*******************************************************************
                            Balanço geral ,incluindo o periodo ficticio anterior
                            ********************************************************************/
                            int numberHoursPackageFictApnInPeriod = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, new DateTime(2000, 1, 1), endDateFictApnLast, 0, true);

                            /*******************************************************************
                            Totais de horas de negativas e positivas no periodo
                            ********************************************************************/
                            int numberHoursPackageNegativeLast = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, startDate, endDate, 2, false);
                            // Same negative and positive totals, now over the selected period from
                            // midnight of startDate to 23:59:59 of the end day.
                            int numberHoursPackagePozitiveLast = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, startDate, endDate, 1, false);
                            /*******************************************************************
                            Balanço geral ,incluindo o periodo
                            ********************************************************************/
                            int numberHoursPackageInPeriod = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, new DateTime(2000, 1, 1), endDate, 0, true);

                            // Each of the seven totals becomes text the same way: truncated hours,
                            // two-digit minutes, minus stripped, one zero added below five
                            // characters, and the sign restored from the int. Example: 125 minutes
                            // gives "2:05" then "02:05"; -125 gives "-02:05".
                            TimeSpan t = TimeSpan.FromMinutes(numberHoursPackageFictBeforeFictApnLast);
                            string strNumberHoursPackageFictBeforeFictApnLast = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            // A single zero is enough for one-digit hours; totals of 100 hours or
                            // more are already longer and are left as they are.
                            if (strNumberHoursPackageFictBeforeFictApnLast.Length < 5)
                            {
                                strNumberHoursPackageFictBeforeFictApnLast = "0" + strNumberHoursPackageFictBeforeFictApnLast;
                            }
                            // The sign comes from the integer because any total from -59 to -1
                            // minutes formats with 0 hours and no minus in the string.
                            if (numberHoursPackageFictBeforeFictApnLast < 0)
                            {
                                strNumberHoursPackageFictBeforeFictApnLast = "-" + strNumberHoursPackageFictBeforeFictApnLast;
                            }

                            // Comparison window negative total, formatted as above.
                            t = TimeSpan.FromMinutes(numberHoursPackageFictApnNegativeToDay);
                            string strNumberHoursPackageFictApnNegativeToDay = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackageFictApnNegativeToDay.Length < 5)
                            {
                                strNumberHoursPackageFictApnNegativeToDay = "0" + strNumberHoursPackageFictApnNegativeToDay;
                            }
                            if (numberHoursPackageFictApnNegativeToDay < 0)
                            {
                                strNumberHoursPackageFictApnNegativeToDay = "-" + strNumberHoursPackageFictApnNegativeToDay;
                            }
                            // Comparison window positive total, formatted as above.
                            t = TimeSpan.FromMinutes(numberHoursPackageFictApnPozitiveToDay);
                            string strNumberHoursPackageFictApnPozitiveToDay = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackageFictApnPozitiveToDay.Length < 5)
                            {
                                strNumberHoursPackageFictApnPozitiveToDay = "0" + strNumberHoursPackageFictApnPozitiveToDay;
                            }
                            if (numberHoursPackageFictApnPozitiveToDay < 0)
                            {
                                strNumberHoursPackageFictApnPozitiveToDay = "-" + strNumberHoursPackageFictApnPozitiveToDay;
                            }

                            // Balance at the end of the comparison window, which is the instant
                            // just before the selected period.
                            t = TimeSpan.FromMinutes(numberHoursPackageFictApnInPeriod);
                            string strNumberHoursPackageFictApnInPeriod = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackageFictApnInPeriod.Length < 5)
                            {
                                strNumberHoursPackageFictApnInPeriod = "0" + strNumberHoursPackageFictApnInPeriod;
                            }
                            if (numberHoursPackageFictApnInPeriod < 0)
                            {
                                strNumberHoursPackageFictApnInPeriod = "-" + strNumberHoursPackageFictApnInPeriod;
                            }

                            // Negative total of the selected period.
                            t = TimeSpan.FromMinutes(numberHoursPackageNegativeLast);
                            string strNumberHoursPackageNegativeLast = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackageNegativeLast.Length < 5)
                            {
                                strNumberHoursPackageNegativeLast = "0" + strNumberHoursPackageNegativeLast;
                            }
                            if (numberHoursPackageNegativeLast < 0)
                            {
                                strNumberHoursPackageNegativeLast = "-" + strNumberHoursPackageNegativeLast;
                            }
                            // Positive total of the selected period.
                            t = TimeSpan.FromMinutes(numberHoursPackagePozitiveLast);
                            string strNumberHoursPackagePozitiveLast = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackagePozitiveLast.Length < 5)
                            {
                                strNumberHoursPackagePozitiveLast = "0" + strNumberHoursPackagePozitiveLast;
                            }
                            if (numberHoursPackagePozitiveLast < 0)
                            {
                                strNumberHoursPackagePozitiveLast = "-" + strNumberHoursPackagePozitiveLast;
                            }

                            // Cumulative balance through the selected end at 23:59:59.
                            t = TimeSpan.FromMinutes(numberHoursPackageInPeriod);
                            string strNumberHoursPackageInPeriod = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackageInPeriod.Length < 5)
                            {
                                strNumberHoursPackageInPeriod = "0" + strNumberHoursPackageInPeriod;
                            }
                            if (numberHoursPackageInPeriod < 0)
                            {
                                strNumberHoursPackageInPeriod = "-" + strNumberHoursPackageInPeriod;
                            }

                            // Values follow the column order. The three dates shown are
                            // tmpEndDate, endDateFictApnLast and the adjusted endDate, each
                            // formatted by Utils.DateTimeToStringToShowToUser.
                            result.Rows.Add(new object[] {
                                        idOneEmployee,
                                        oDtempSel.Rows[0]["number"].ToString(),
                                        oDtempSel.Rows[0]["name"].ToString(),
                                        oDtempSel.Rows[0]["department"].ToString(),
                                        Utils.DateTimeToStringToShowToUser(tmpEndDate),
                                        numberHoursPackageFictBeforeFictApnLast,
                                        strNumberHoursPackageFictBeforeFictApnLast,
                                        numberHoursPackageFictApnNegativeToDay,
                                        strNumberHoursPackageFictApnNegativeToDay,
                                        numberHoursPackageFictApnPozitiveToDay,
                                        strNumberHoursPackageFictApnPozitiveToDay,
                                        Utils.DateTimeToStringToShowToUser(endDateFictApnLast),
                                        numberHoursPackageFictApnInPeriod,
                                        strNumberHoursPackageFictApnInPeriod,
                                        numberHoursPackageNegativeLast,
                                        strNumberHoursPackageNegativeLast,
                                        numberHoursPackagePozitiveLast,
                                        strNumberHoursPackagePozitiveLast,
                                        Utils.DateTimeToStringToShowToUser(endDate),
                                        numberHoursPackageInPeriod,
                                        strNumberHoursPackageInPeriod
                                    });
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Logged with an empty message; the result filled up to the failing employee is
                // still returned.
                Shared.Log.Error("", e);
            }

            // Same table as the one assigned to the ref result.
            return result;
        }

    }
}
