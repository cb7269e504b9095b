/*
 * Builds the meal allowance report for a list of employees. Each stored work-resume day in the
 * range that is marked with a meal earns a credit. Every other day counts as a discount and is
 * listed in result with its first four movements, its schedule hours and its worked time. The rows
 * are sorted so each employee's days come together. Running totals are written into that
 * employee's selectedEmployees row whenever the employee changes, and once more after the loop.
 * Errors are logged and swallowed, leaving the tables as far as they were filled.
 */
using System;
using System.Data;
using time.track.logic;
using time.track.utils;

using time.track.utils.Shared;

namespace Reporting
{
    public class logicReportMealAllowance
    {
        public static void ConsultData(Logic pLogic, string idEmployeeslist, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
        {
            try
            {
                result = new DataTable();

                result.Columns.Add("idEmployee", typeof(string));
                result.Columns.Add("number", typeof(string));
                result.Columns.Add("name", typeof(string));
                result.Columns.Add("depName", typeof(string));
                result.Columns.Add("date", typeof(string));
                result.Columns.Add("m1", typeof(string));
                result.Columns.Add("m2", typeof(string));
                result.Columns.Add("m3", typeof(string));
                result.Columns.Add("m4", typeof(string));
                result.Columns.Add("schedule", typeof(string));
                result.Columns.Add("effective", typeof(string));
                result.Columns.Add("discounts", typeof(string));


                selectedEmployees = new DataTable();

                selectedEmployees.Columns.Add("idEmployee", typeof(string));
                selectedEmployees.Columns.Add("number", typeof(int));
                selectedEmployees.Columns.Add("name", typeof(string));
                selectedEmployees.Columns.Add("depName", typeof(string));
                selectedEmployees.Columns.Add("totalDiscounts", typeof(string));
                selectedEmployees.Columns.Add("totalCredit", typeof(string));
                selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

                int totalDiscounts = 0;
                int totalCredit = 0;

                // idEmployeeslist is passed as the list argument, so one query reads the resume
                // days of all listed employees. A null table throws at the sort and ends in the
                // catch.
                DataTable empTable = pLogic.DbMethods.GetWorkResume(searchStart, searchStop, "", idEmployeeslist, false, false, false, false, false, false);
                // The query orders by day; the loop reads each employee's days together.
                empTable.DefaultView.Sort = "emplName, idEmployee, date";
                // Sorting by name and then by id keeps two employees with the same name apart, so
                // the employee-change test below fires once per employee.
                empTable = empTable.DefaultView.ToTable();

                string lastEmployee = "";

                DateTime date = searchStart;

                int number = 0;
                string name = "";
                string depName = "";
                string idEmployee = "";
                foreach (DataRow m in empTable.Rows)
                {
                    idEmployee = m["idEmployee"].ToString();
                    // On a new employee, the previous one's totals are written to their row and
                    // then reset. The first row skips this step because lastEmployee is still
                    // empty.
                    if (lastEmployee != "" && lastEmployee != idEmployee)
                    {
                        DataRow[] drumm = selectedEmployees.Select(string.Format("idEmployee = '{0}'", lastEmployee));
                        if (drumm.Length > 0)
                        {
                            drumm[0]["totalDiscounts"] = totalDiscounts;
                            drumm[0]["totalCredit"] = totalCredit;
                        }

                        date = searchStart;
                        totalDiscounts = 0;
                        totalCredit = 0;
                    }

                    DateTime date2 = Convert.ToDateTime(m["date"]);

                    number = Convert.ToInt32(m["number"]);
                    name = m["emplName"].ToString();
                    depName = m["depName"].ToString();

                    // The employee's row is added on their first day with the totals still at
                    // zero; the real totals are filled in when they are flushed.
                    if (selectedEmployees.Select(string.Format("idEmployee = '{0}'", idEmployee)).Length == 0)
                    {
                        selectedEmployees.Rows.Add(new object[] { idEmployee, number, name, depName, totalDiscounts, totalCredit, m["rhEmployeeNumber"].ToString()});
                    }

                    int ExpectedEmployeeWorkList = Convert.ToInt32(m["HoursExpectedWork"]);
                    // Worked minutes come from the resume. Unless FullEffectiveHours is set, the
                    // extra minutes are added: 420 effective plus 60 extra gives 480, shown as
                    // 08:00.
                    int EmployeeWorkList = Convert.ToInt32(m["HoursEfectiveWork"]);
                    if (!pLogic.Parameters.ParametersDto.FullEffectiveHours)
                    {
                        EmployeeWorkList += Convert.ToInt32(m["HoursExtra"]);
                    }

                    // A day with meal "1" only adds to the credit and gets no result row.
                    if (m["meal"].ToString() == "1")
                    {
                        totalCredit += 1;
                    }
                    else
                    {
                        TimeSpan time = TimeSpan.FromMinutes(EmployeeWorkList);
                        string schedule = "";

                        DataTable dtSch = pLogic.DbMethods.GetSchedule(m["idSchedule"].ToString());
                        // The schedule's hours appear only when the schedule is found and is not
                        // Oids.oidSchedules; otherwise the column stays empty.
                        if (dtSch != null && dtSch.Rows.Count > 0 && dtSch.Rows[0]["idSchedules"].ToString() != Oids.oidSchedules)
                        {
                            schedule = string.Format("[{0}-{1}]", Convert.ToDateTime(dtSch.Rows[0]["entryHour"]).ToString("HH:mm"), 
                                                                  Convert.ToDateTime(dtSch.Rows[0]["exitHour"]).ToString("HH:mm"));
                        }
                        // The discount is counted before the row is added, so the discounts column
                        // carries the running count: an employee's third discount day shows 3.
                        totalDiscounts += 1;
                        result.Rows.Add(new object[] { idEmployee, number, name, depName, Utils.DateTimeToStringToShowToUser(date2), Convert.ToDateTime(m["m1"]).ToString("HH:mm"),
                                                                                                                                            Convert.ToDateTime(m["m2"]).ToString("HH:mm"),
                                                                                                                                            Convert.ToDateTime(m["m3"]).ToString("HH:mm"),
                                                                                                                                            Convert.ToDateTime(m["m4"]).ToString("HH:mm"),
                                                                                                                                            schedule,
                                                                                                                                            time.ToString("hh\\:mm"),
                                                                                                                                            totalDiscounts } );
                    }
                    if (date <= date2)
                        date = date2.AddDays(1);

                    lastEmployee = idEmployee;
                }
                // The loop flushes totals only on an employee change, so the last employee's
                // totals are written here. With no rows, lastEmployee is empty and no row matches.
                DataRow[] dr = selectedEmployees.Select(string.Format("idEmployee = '{0}'", lastEmployee));
                if (dr.Length > 0)
                {
                    dr[0]["totalDiscounts"] = totalDiscounts;
                    dr[0]["totalCredit"] = totalCredit;
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error("", e);
            }
        }
    }
}
