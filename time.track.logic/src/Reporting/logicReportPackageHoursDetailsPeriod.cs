/*
 * Builds the per-employee package-hours report for one period. For each selected id it reads the
 * employee and gets four minute totals from DbMethods.GetTotalHoursPackageFromEmployeeAndDate. Two
 * of them are cumulative balances from a fixed early date: one up to just before the period and
 * one through its end. The other two are the negative and positive totals inside the period. Each
 * total is written both as a number and as a signed hh:mm string. Both tables are created here and
 * handed back through the ref parameters, and result is also returned.
 */
using time.track.logic;
using time.track.utils;
using System;
using System.Data;
using System.Collections;
using log4net;

namespace Reporting
{
    public class logicReportPackageHoursDetailsPeriod
    {
        /// <summary>
        /// Both ref tables are always replaced with new ones, so whatever the caller passed in is
        /// dropped. Employees whose lookup gives null or no rows are left out of both tables. An
        /// exception inside the loop is logged and ends processing, and the rows added up to then
        /// are returned.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic,
            ArrayList selectedIdEmployees,
            DateTime startDate, DateTime endDate,
            ref DataTable result, ref DataTable selectedEmployees)
        {
            /**********************************************************************************/
            // CONFIGURA RESULTADO
            /**********************************************************************************/
            result = new DataTable();
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));

            // The balance columns are typed string but receive int minute counts, which the table
            // stores as their text; each str column beside them holds the same value as signed
            // hh:mm.
            result.Columns.Add("dateBeforePeriod", typeof(string));
            result.Columns.Add("balanceBeforePeriod", typeof(string));
            result.Columns.Add("strBalanceBeforePeriod", typeof(string));
            result.Columns.Add("negativePeriod", typeof(string));
            result.Columns.Add("strNegativePeriod", typeof(string));
            result.Columns.Add("positivePeriod", typeof(string));
            result.Columns.Add("strPositivePeriod", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("balance", typeof(string));
            result.Columns.Add("strBalance", typeof(string));

            result.Columns.Add("rhEmployeeNumber", typeof(string));

            /**********************************************************************************/
            /// RESUMO DOS EMPLOYEES SELECIONADOS
            /**********************************************************************************/
            selectedEmployees = new DataTable();
            // Gets one row per employee that was found, with the same identity columns as result,
            // so the caller can list who is in the report.
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));


            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

            /**********************************************************************************/
            // VERIFICA OS EMPLOYEES
            /**********************************************************************************/
            try
            {
                // Widens the range to whole days: start at midnight, end at 23:59:59 of the end
                // day. Example: an end of the 20th at 14:10 becomes the 20th at 23:59:59, so that
                // whole day is counted.
                startDate = startDate.Date;
                endDate = endDate.Date;
                endDate = endDate.AddDays(1);
                endDate = endDate.AddSeconds(-1);
                // One second before the period start, i.e. 23:59:59 of the previous day. The
                // balance before the period is taken up to this instant, and it is also the date
                // shown next to that balance.
                DateTime dateCalc = startDate.AddSeconds(-1);
                foreach (string idOneEmployee in selectedIdEmployees)
                {
                    // Only row 0 of the returned table is read, both for the selected-employee row
                    // and for the report row.
                    DataTable oDtempSel = pLogic.DbMethods.getEmployee(idOneEmployee, false);
                    if (oDtempSel != null)
                    {
                        if (oDtempSel.Rows.Count > 0)
                        {
                            // The number value is read as text and stored in an int column, so it
                            // must convert or Rows.Add throws into the catch below, ending the
                            // whole report.
                            selectedEmployees.Rows.Add(idOneEmployee,
                                                       oDtempSel.Rows[0]["number"].ToString(),
                                                       oDtempSel.Rows[0]["name"].ToString(),
                                                       oDtempSel.Rows[0]["department"].ToString(),
                                                       oDtempSel.Rows[0]["rhEmployeeNumber"].ToString());

                            /*******************************************************************
                            Balanço geral antes do periodo
                            ********************************************************************/
                            int numberHoursPackageBeforePeriod = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, new DateTime(2000, 1, 1), dateCalc, 0, true);
                            /*******************************************************************
                            Totais de horas de negativas e positivas no periodo
                            ********************************************************************/
                            int numberHoursPackageNegativeToDay = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, startDate, endDate, 2, false);
                            // The same call gives the negative total with 2 and the positive total
                            // with 1, both limited to the period with the last flag false. The two
                            // cumulative balances pass 0 and true, starting from the fixed lower
                            // date.
                            int numberHoursPackagePozitiveToDay = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, startDate, endDate, 1, false);
                            /*******************************************************************
                            Balanço geral ,incluindo a data final
                            ********************************************************************/
                            int numberHoursPackageInPeriod = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(idOneEmployee, new DateTime(2000, 1, 1), endDate, 0, true);

                            // Minutes to text: whole hours truncated toward zero plus the
                            // two-digit minute part, any minus removed, one leading zero added
                            // when shorter than five characters, then the sign put back from the
                            // integer. Example: -90 gives "-1:30", then "1:30", "01:30", "-01:30".
                            TimeSpan t = TimeSpan.FromMinutes(numberHoursPackageBeforePeriod);
                            string strBalanceBeforePeriod = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            // Only one zero is added: 5 minutes gives "0:05" then "00:05", while
                            // 100 hours or more stay as "100:00" with no padding.
                            if (strBalanceBeforePeriod.Length < 5)
                            {
                                strBalanceBeforePeriod = "0" + strBalanceBeforePeriod;
                            }
                            // Checked on the integer, not the string, because -30 minutes
                            // truncates to 0 hours and formats as "0:30" with no minus at all.
                            if (numberHoursPackageBeforePeriod < 0)
                            {
                                strBalanceBeforePeriod = "-" + strBalanceBeforePeriod;
                            }

                            // Same conversion for the period's negative total; its sign is
                            // restored the same way.
                            t = TimeSpan.FromMinutes(numberHoursPackageNegativeToDay);
                            string strNumberHoursPackageNegativeToDay = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackageNegativeToDay.Length < 5)
                            {
                                strNumberHoursPackageNegativeToDay = "0" + strNumberHoursPackageNegativeToDay;
                            }
                            if (numberHoursPackageNegativeToDay < 0)
                            {
                                strNumberHoursPackageNegativeToDay = "-" + strNumberHoursPackageNegativeToDay;
                            }

                            // Same conversion for the period's positive total.
                            t = TimeSpan.FromMinutes(numberHoursPackagePozitiveToDay);
                            string strNumberHoursPackagePozitiveToDay = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                            if (strNumberHoursPackagePozitiveToDay.Length < 5)
                            {
                                strNumberHoursPackagePozitiveToDay = "0" + strNumberHoursPackagePozitiveToDay;
                            }
                            if (numberHoursPackagePozitiveToDay < 0)
                            {
                                strNumberHoursPackagePozitiveToDay = "-" + strNumberHoursPackagePozitiveToDay;
                            }

                            // Same conversion for the balance through the adjusted end at
                            // 23:59:59.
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

                            // Values are given in column order. The two dates shown are the
                            // instant before the period and the adjusted end, both formatted by
                            // Utils.DateTimeToStringToShowToUser.
                            result.Rows.Add(new object[]{
                                        idOneEmployee,
                                        oDtempSel.Rows[0]["number"].ToString(),
                                        oDtempSel.Rows[0]["name"].ToString(),
                                        oDtempSel.Rows[0]["department"].ToString(),
                                        Utils.DateTimeToStringToShowToUser(dateCalc),
                                        numberHoursPackageBeforePeriod,
                                        strBalanceBeforePeriod,
                                        numberHoursPackageNegativeToDay,
                                        strNumberHoursPackageNegativeToDay,
                                        numberHoursPackagePozitiveToDay,
                                        strNumberHoursPackagePozitiveToDay,
                                        Utils.DateTimeToStringToShowToUser(endDate),
                                        numberHoursPackageInPeriod,
                                        strNumberHoursPackageInPeriod,
                                        oDtempSel.Rows[0]["rhEmployeeNumber"].ToString()
                                    });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged with an empty message. Because the try wraps the whole loop, employees
                // after the failing one are missing from both tables.
                Shared.Log.Error("", e);
            }
            // Returns the same table that was assigned to the ref parameter.
            return result;
        }
    }
}
