/*
 * Builds an extra-hours report table for a set of employees over a date range. It reads the day
 * rows from GetWorkResume and loads the extra-hours detail rows for each day. One report row is
 * emitted per detail that has a nonzero total and is approved, either through the day as a whole
 * or on its own. Each employee and day that produced a report row is also recorded once in the ref
 * table selectedEmployees. Times are written as HH:mm strings, and the start time can be
 * recomputed from the day's display total.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Reporting
{
    public class logicReportCustomExtraHours
    {       
        #region Extra Hours (Portugal)

        /// <summary>
        /// listEmployees is passed to GetWorkResume unchanged. If there are no day rows, the method
        /// returns the empty result table with its columns defined.
        /// </summary>
        public static DataTable ConsultaData(time.track.logic.Logic pLogic, string listEmployees, DateTime startDate, DateTime endDate, ref DataTable selectedEmployees)
        {
            DataTable result = new DataTable();
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("startDate", typeof(string));
            result.Columns.Add("endDate", typeof(string));
            result.Columns.Add("total", typeof(string));

            // The ref table is replaced with a new one here, so any table the caller passed in is
            // discarded rather than appended to.
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
            selectedEmployees.Columns.Add("date", typeof(string));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

            // Each day row must provide date, extraHoursAproved, idWorkResume and
            // extraHoursToDisplay, which the loop below reads.
            DataTable dt = pLogic.DbMethods.GetWorkResume(startDate, endDate, "", listEmployees, false, false, false, true, false, false);

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The normalized yyyy-MM-dd string is both the report's date column and half
                    // of the duplicate key checked in selectedEmployees.
                    string date = Convert.ToDateTime(dt.Rows[i]["date"]).ToString("yyyy-MM-dd");

                    // Day rows spell the column extraHoursAproved, while detail rows use
                    // extraHoursApproved.
                    bool isAproved = Convert.ToBoolean(dt.Rows[i]["extraHoursAproved"]);

                    DataTable dtDetails = pLogic.DbMethods.GetWorkResumeExtraHoursDetailsWithEmployee(dt.Rows[i]["idWorkResume"].ToString());

                    if (dtDetails != null && dtDetails.Rows.Count > 0)
                    {
                        // Counts the day's approved details so the single-approved-detail case
                        // below can be recognized.
                        int numberOfApproves = dtDetails.Select("extraHoursApproved = 'true'").Length;

                        foreach (DataRow r in dtDetails.Rows)
                        {
                            bool detailIsAproved = Convert.ToBoolean(r["extraHoursApproved"]);

                            // If the day is approved, every one of its details qualifies;
                            // otherwise only the details approved individually do.
                            if((isAproved || detailIsAproved))
                            {
                                // Set only when a report row is actually added, so employees with
                                // no output never reach selectedEmployees.
                                bool isOk = false;

                                DateTime startExtraHours = Convert.ToDateTime(r["extraStart"]);
                                DateTime endExtraHours = Convert.ToDateTime(r["extraEnd"]);
                                // Only the hour and minute of extraHours are read, as the
                                // duration.
                                DateTime totalExtraHours = Convert.ToDateTime(r["extraHours"]);

                                // Details totalling 00:00 are skipped, with no report row and no
                                // selectedEmployees entry.
                                if ((totalExtraHours.Hour > 0) || (totalExtraHours.Minute > 0))
                                {

                                    // When this is the only detail row of an approved day, or the
                                    // only approved detail of a day not approved as a whole, and
                                    // the day's displayed total differs
                                    // from the detail's own total, the day total wins and the
                                    // start is recomputed from it.
                                    if (((dtDetails.Rows.Count == 1 & isAproved) || (numberOfApproves == 1 & !isAproved)) && dt.Rows[i]["extraHoursToDisplay"].ToString() != totalExtraHours.ToString("HH:mm"))
                                    {
                                        // If the display total is 00:00, nothing is added for this
                                        // detail, even though its own total is nonzero.
                                        if (dt.Rows[i]["extraHoursToDisplay"].ToString() != "00:00")
                                        {
                                            // Walks back from the end by the display total, for
                                            // example end 19:30 with display 01:15 gives 75
                                            // minutes and a start of 18:15. TimeSpan.Parse throws
                                            // if the text is not a time.
                                            startExtraHours = endExtraHours.AddMinutes(-TimeSpan.Parse(dt.Rows[i]["extraHoursToDisplay"].ToString()).TotalMinutes);

                                            // This row reports the day's display total in place of
                                            // the detail's own total.
                                            result.Rows.Add(
                                                r["idEmployee"].ToString(),
                                                r["number"].ToString(),
                                                r["emplName"].ToString(),
                                                r["depName"].ToString(),
                                                date,
                                                startExtraHours.ToString("HH:mm"),
                                                endExtraHours.ToString("HH:mm"),
                                                dt.Rows[i]["extraHoursToDisplay"].ToString());

                                            isOk = true;
                                        }                                           
                                    }
                                    else
                                    {
                                        // All other qualifying details are reported with their own
                                        // start, end and total.
                                        result.Rows.Add(
                                          r["idEmployee"].ToString(),
                                          r["number"].ToString(),
                                          r["emplName"].ToString(),
                                          r["depName"].ToString(),
                                          date,
                                          startExtraHours.ToString("HH:mm"),
                                          endExtraHours.ToString("HH:mm"),
                                          totalExtraHours.ToString("HH:mm"));

                                        isOk = true;
                                    }
                                }

                                #region Adicionar Emp does Extra Hours Ok report para Geração do Documento de Autorização

                                if (isOk)
                                {
                                    // Several details on the same day produce only one entry,
                                    // matched on employee id and date string.
                                    bool existEmp = selectedEmployees.Select(string.Format("idEmployee = '{0}' AND date = '{1}'",
                                                                             r["idEmployee"], date)).Length == 0 ? false : true;
                                    if (!existEmp)
                                    {
                                        // rhEmployeeNumber comes from the detail row, not the day
                                        // row.
                                        selectedEmployees.Rows.Add(
                                            r["idEmployee"].ToString(),
                                            r["number"].ToString(),
                                            r["emplName"].ToString(),
                                            r["depName"].ToString(),
                                            date, r["rhEmployeeNumber"].ToString());
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }

            // The result table holds the report rows, and the caller receives the employee/day
            // list through the ref parameter.
            return result;
        }

        #endregion
    }
}
