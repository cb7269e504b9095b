/*
 * Produces one row per employee and day with the day's punches, the scheduled minimum hours and
 * two separately paired durations: one for movements SharedUtils.IsWorkCodeMovement rejects and
 * one for those it accepts. ConsultData loads all movements for the employees once. For each
 * employee found and each day, it builds a day window from that day's schedule (hour to change
 * day, optionally starting the day before) and filters the loaded movements into that window. On
 * the current date, open pairs run until now; both durations are rounded through Utils and written
 * as their first five characters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.utils;
using DataLayer;
using time.track.utils.Shared;

namespace Reporting
{
    public class logicReportTaskManagementDayResume
    {
        /// <summary>
        /// idEmployees goes unchanged to the database call, then is stripped of quotes and spaces
        /// and split on commas, so a quoted list such as 'a','b' serves both uses. Ids with no
        /// employee record get no rows, and a failure is logged while the rows built so far are
        /// returned.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, string idEmployees, DateTime searchStart, DateTime searchStop, ref DataTable result)
        {
            result = new DataTable();
            result.Columns.Add("idEmployees", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("moviments", typeof(string));
            result.Columns.Add("expectedHours", typeof(string));
            result.Columns.Add("timeHours", typeof(string));
            result.Columns.Add("taskHours", typeof(string));

            try
            {
                DataTable allData = pLogic.DbMethods.GetEmployeeAllMovimentsByListIdEmployeesAndInterval(idEmployees, searchStart, searchStop);


                idEmployees = idEmployees.Replace("'", "").Replace(" ", "");
                //Code Optimaze
                IEnumerable<string> idEmployeesSelected = idEmployees.Split(',');
                foreach (string idEmployee in idEmployeesSelected)
                {
                    DataTable employeeData = pLogic.DbMethods.getEmployee(idEmployee, false);
                    if (employeeData != null && employeeData.Rows.Count > 0)
                    {
                        int number = Convert.ToInt32(employeeData.Rows[0]["number"]);
                        string name = employeeData.Rows[0]["name"].ToString();

                        // searchStop is exclusive here, and timeCounter keeps searchStart's time
                        // of day while the window below uses only its date. Every found employee
                        // gets a row for each day, even with no movements or schedule.
                        for (DateTime timeCounter = searchStart; timeCounter < searchStop; timeCounter = timeCounter.AddDays(1))
                        {
                            TimeSpan expectedHours = new TimeSpan();
                            TimeSpan timeHours = new TimeSpan();
                            TimeSpan taskHours = new TimeSpan();
                            string movsStr = "";

                            // These are the defaults when no schedule applies: a window from 00:00
                            // to 23:59:59 of the day and zero expected hours.
                            var changeDayTime = new DateTime(timeCounter.Year, timeCounter.Month, timeCounter.Day, 0, 0, 0);
                            bool startPreviousDay = false;

                            DateTime firstMovDate = timeCounter.Date;
                            DateTime lastMovDate = firstMovDate.AddDays(1).AddSeconds(-1);

                            if (pLogic.Core.HasEmployeeSchedule(idEmployee, timeCounter, out DataTable dtSchedule, out bool hasException, out bool hasSchedule))
                            {
                                // Only the time of day of minWorkHours is used as the expected
                                // duration, so it always stays under 24 hours. Example: a stored
                                // 08:30 becomes a TimeSpan of 08:30:00.
                                expectedHours = TimeSpan.Parse(Convert.ToDateTime(dtSchedule.Rows[0]["minWorkHours"]).ToString("HH:mm:ss"));
                                try
                                {
                                    changeDayTime = Convert.ToDateTime(dtSchedule.Rows[0]["hourToChangeDay"]);
                                }
                                catch (Exception ex)
                                {
                                    Shared.Log.Error("Error: hourToChangeDay not defined. Use default (00:00)", ex);
                                }

                                try
                                {
                                    startPreviousDay = Convert.ToBoolean(dtSchedule.Rows[0]["startPreviousDay"]);
                                }
                                catch (Exception ex)
                                {
                                    startPreviousDay = false;
                                    Shared.Log.Error("Error: startPreviousDay not defined. Use default false", ex);
                                }
                            }

                            // Only the hour and minute of hourToChangeDay shift the window start.
                            // Example: 06:00 with startPreviousDay gives a window from 06:00 of
                            // the previous day to 05:59:59 of this day; without that flag it runs
                            // from 06:00 this day to 05:59:59 the next.
                            firstMovDate = firstMovDate.AddHours(changeDayTime.Hour).AddMinutes(changeDayTime.Minute);
                            if (startPreviousDay)
                                firstMovDate = firstMovDate.AddDays(-1);
                            lastMovDate = firstMovDate.AddDays(1).AddSeconds(-1);

                            // Buscar os movimentos do dia
                            DataRow[] tempMovs = allData.Select(string.Format("idEmployees = '{0}' AND date >= '{1}' AND date <= '{2}'", idEmployee, Utils.DateTimeToString(firstMovDate), Utils.DateTimeToString(lastMovDate)));
                            if (tempMovs.Length > 0)
                            {
                                DateTime pausedDate = new DateTime();
                                DateTime wokingDate = new DateTime();
                                bool pausedDateStoped = false;
                                bool wokingDateStoped = false;

                                // Movements form two independent start and end streams. Those
                                // rejected as work-code movements are tagged (A) and paired into
                                // timeHours, the rest are tagged (T) and paired into taskHours,
                                // and pairing follows the order of the rows Select returns.
                                foreach (DataRow dataRow in tempMovs)
                                {
                                    DateTime tempDateTime = SharedUtils.GetDateTime(dataRow["date"], pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                                    string workCode = dataRow["workCode"].ToString();
                                    //Code Optimaze
                                    if (movsStr != "")
                                    {
                                        movsStr += " | ";
                                    }

                                    movsStr += tempDateTime.ToString("HH:mm:ss");

                                    if (!SharedUtils.IsWorkCodeMovement(workCode))
                                    {
                                        movsStr += "(A)";
                                        if (pausedDateStoped)
                                        {
                                            timeHours += tempDateTime - pausedDate;
                                            pausedDateStoped = false;
                                        }
                                        else
                                        {
                                            pausedDate = tempDateTime;
                                            pausedDateStoped = true;
                                        }
                                    }
                                    else
                                    {
                                        movsStr += "(T)";
                                        if (wokingDateStoped)
                                        {
                                            taskHours += tempDateTime - wokingDate;
                                            wokingDateStoped = false;
                                        }
                                        else
                                        {
                                            wokingDate = tempDateTime;
                                            wokingDateStoped = true;
                                        }
                                    }
                                }

                                // Somar tempo em caso de ter ficos pausado ou a trabalhar
                                if (timeCounter.Date == DateTime.Now.Date)
                                {
                                    // Only on today's date does an open pair run to the current
                                    // time; on earlier days an unpaired last punch adds nothing.
                                    if (pausedDateStoped)
                                    {
                                        timeHours += DateTime.Now -  pausedDate;
                                    }
                                    if (wokingDateStoped)
                                    {
                                        taskHours += DateTime.Now - wokingDate;
                                    }
                                }
                            }

                            // Rounding happens after all pairs are summed, including the running
                            // time added for today.
                            timeHours = Utils.RoundEffectiveHours(pLogic, timeHours);
                            taskHours = Utils.RoundTaskTime(pLogic, taskHours);

                            // Substring(0, 5) keeps the hh:mm part of TimeSpan.ToString for spans
                            // under a day; for example, 07:45:00 becomes 07:45.
                            result.Rows.Add(idEmployee, number, name, timeCounter.ToString("yyyy-MM-dd"), movsStr, expectedHours.ToString().Substring(0, 5), timeHours.ToString().Substring(0, 5), taskHours.ToString().Substring(0, 5));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }
            return result;
        }
    }
}
