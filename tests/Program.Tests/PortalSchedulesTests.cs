/*
 * Integration tests that seed data through the Logic's database methods, run the recalculation,
 * and then read the result back through the portal's pages or its queries. The portal pages are
 * fetched by a Browser logged in by PortalModulesTests.LogIn. The shared helpers are Schedule,
 * Reason, Absence, Worked and Report; Worked and Absence only record data, so each test calls
 * RecalcData before reading expected hours or summaries. Every test gives its employees their own
 * numbers because the database comes from one PortalSite fixture shared by the whole class, so
 * rows from other tests stay in it. The partial class at the end adds an export test that builds
 * its data with raw SQL and compares the rows the export writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.ApplicationBlocks.Data;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The schedules' queries as their readers read them, through the portal behind its
    /// login (and the recalculation the pages start): a changed day recalculated on its schedule, a
    /// processed day's movements, the work summary's vacation day, a planned day's employees, a
    /// sequence of two schedules; the absenteeism and the monthly summary of a full-day absence.
    /// </summary>
    [Collection("EncodedSettings")]
    public partial class PortalSchedulesTests : IClassFixture<PortalSite>
    {
        /// <summary>
        /// ASP.NET prefixes the name of every control inside the master page's content placeholder
        /// with this string, so each posted field name starts with it.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        /// <summary>
        /// Worked passes these two ids as the movement type of the entry punch and of the exit
        /// punch.
        /// </summary>
        private const string EntryWork = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";
        private const string ExitWork = "15fdeb65-f005-4af2-bce3-b65007b2044a";
        /// <summary>
        /// The device that Worked records on each punch.
        /// </summary>
        private const string Portal = "1b427d1e-48e0-43b4-b960-30020af78eaa";
        /// <summary>
        /// T is the base that every time of day is built on: Schedule adds hours to it, so
        /// T.AddHours(9) is a 9:00 entry. Monday is the first day of the week that every test works
        /// in.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 3, 2), T = new DateTime(1900, 1, 1);
        private readonly PortalSite _site;
        private readonly Logic _logic;

        /// <summary>
        /// xUnit builds the PortalSite once for the class and hands it to each test's instance, so
        /// _logic runs against the same database that the served pages read.
        /// </summary>
        public PortalSchedulesTests(PortalSite site)
        {
            _site = site;
            _logic = Create(site.ConnectionString);
        }

        [Fact]
        public void AChangedDayIsRecalculatedWithItsSchedulesHours()
        {
            // The number is unique to this test, and its employee starts on the 8-hour day
            // schedule.
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 461);
            // This schedule has a 4-hour minimum with entry at 9 and exit at 13, so a recalculated
            // Monday must expect 4 hours instead of 8.
            string shortDay = Schedule("Short", 4, 9, 13);
            // As ChangeWorkPlane and the back office's schedules of employees save a day's change.
            _logic.DbMethods.addSchedulesChanges(Monday, idEmployee, shortDay, "", "");

            // The recalculation covers Monday up to the next day.
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(1), false, true, null);

            // The recalculation's plan of the employees' days takes the change (its failure left each
            // day to be looked up alone).
            Schedules planned = _logic.Core.BuildEmployeesDataToWorkResume("'" + idEmployee + "'", Monday, Monday.AddDays(1), Monday.AddDays(-1), Monday.AddDays(2)).Single().ListSchedules.First();
            Assert.True(planned.ChangedSchedule);
            Assert.Equal(shortDay, planned.SchedulesDto.IdSchedules.ToString());
            // The end is one second before Tuesday, so only Monday's row falls in the range, and
            // Single fails if the recalculation wrote none or wrote two.
            DataRow day = _logic.DbMethods.GetWorkResume(Monday, Monday.AddDays(1).AddSeconds(-1), idEmployee).Rows.Cast<DataRow>().Single();
            Assert.Equal(shortDay, day["idSchedule"].ToString());
            // Expected hours are stored as a datetime on the base date, so TimeOfDay gives the 4
            // hours set as the schedule's minimum.
            Assert.Equal(TimeSpan.FromHours(4), Convert.ToDateTime(day["expectedWorkHours"]).TimeOfDay);
        }

        [Fact]
        public void EmployeeMovementsListsAProcessedDay()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 462);
            // Monday gets punches at 9:00 and 18:00, and the recalculation processes them into the
            // day.
            Worked(idEmployee, Monday);
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(1), false, true, null);

            // The month and year in the query are those of Monday.
            string page = PortalModulesTests.LogIn(_site).Get("Employees/EmployeeMovements.aspx?emp=" + idEmployee + "&month=3&year=2026");

            // The regex expects the second day of the month listed with these four cells in this
            // order.
            Assert.Matches("<td>2</td><td>Day</td><td>08:00</td><td>09:00</td>", page);
        }

        [Fact]
        public void TheWorkSummaryMarksAVacationDayWithItsOwnExpectedHours()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 463);
            Worked(idEmployee, Monday);
            // The vacation covers only Tuesday. The recalculation runs to Monday plus two, so both
            // days are processed.
            _logic.DbMethods.addEmployeeVacations(idEmployee, Monday.AddDays(1), Monday.AddDays(1), 1, "", true, "", out _, true);
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(2), false, true, null);
            Browser browser = PortalModulesTests.LogIn(_site);

            const string Url = "Employees/EmployeeWorkResumeNew.aspx";
            // The first Get supplies the form's hidden fields. The tree's N and S fields both
            // carry the employee id, the two date edits span Monday and Tuesday, and the consult
            // button submits the query.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee,
                P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", "2026-03-03", P + "ASPxButtonConsult", "x");

            // Name, date, vacation, absence, changed schedule, free, expected, worked.
            Assert.Matches("<td>Employee 463</td><td>02/03/2026 00:00:00</td><td>False</td><td>False</td><td>False</td><td>False</td><td>[^<]*08:00:00</td><td>[^<]*08:00:00</td>", page);
            // The vacation day is marked True in the vacation column, and its expected hours read
            // zero.
            Assert.Matches("<td>Employee 463</td><td>03/03/2026 00:00:00</td><td>True</td><td>False</td><td>False</td><td>False</td><td>[^<]*00:00:00</td>", page);
        }

        [Fact]
        public void APlannedDayListsTheEmployeesItsPlanGivesTheSchedule()
        {
            // Employee 464 gets the schedule from its profile, and 465 is later given the same
            // schedule through a change.
            string planned = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 464), changed = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 465);
            DataRow plan = _logic.DbMethods.GetEmployeeScheduleFromDate(planned, Monday).Rows[0];
            string idSchedule = plan["idSchedules"].ToString();
            // Employee 466 is created through Call with named arguments, and the next line gives
            // it 464's profile for a year on each side of Monday.
            string moved = (string)Call(_logic.DbMethods, "AddOrUpdateEmployee", ("number", 466), ("name", "Employee 466"), ("enable", true), ("insert", true), ("joinDate", Monday.AddYears(-1)));
            _logic.DbMethods.addEmployeeProfile(moved, plan["idProfile"].ToString(), Monday.AddYears(-1), Monday.AddYears(1));
            // Renaming the schedule to a name unique to this test lets the regex below find its
            // option by text alone.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE Schedules SET name = 'Day 464' WHERE idSchedules = '" + idSchedule + "'");
            // 465 reaches Monday's schedule only through this change, not through its profile.
            _logic.DbMethods.addSchedulesChanges(Monday, changed, idSchedule, "", "");
            // 466 holds 464's profile, but a change moves its Monday to the night.
            _logic.DbMethods.addSchedulesChanges(Monday, moved, Schedule("Night", 8, 22, 6), "", "");
            Browser browser = PortalModulesTests.LogIn(_site);

            const string Url = "Schedules/ShowSchedulesEmployes.aspx";
            string page = browser.Get(Url);
            // The schedule's value in the combo box is read from the option whose text is "Day
            // 464", and posting it with Monday runs the query.
            page = browser.Post(Url, page, P + "ASPxComboBoxSchedules", Regex.Match(page, "<option value=\"([^\"]*)\"[^>]*>\\s*Day 464\\s*</option>").Groups[1].Value,
                P + "ASPxDateEdit", "2026-03-02", P + "ASPxButtonConsult", "x");

            // Monday's plan: 464 by its profile, 465 by a change.
            Assert.Matches(">Number</a></th><th>[^\\n]*>Name</a></th><th>[^\\n]*>Department</a></th>\\s*</tr><tr>\\s*<td>464</td><td>Employee 464</td><td>Department 464</td>\\s*</tr><tr>\\s*<td>465</td><td>Employee 465</td><td>Department 465</td>\\s*</tr>\\s*</table>", page);
        }

        /// <summary>The employees-by-shift page offers each schedule in its shift list on its first load.</summary>
        [Fact]
        public void TheShiftListOfTheDaysSchedulesOffersEachSchedule()
        {
            // The id returned is not needed; the schedule only has to exist before the page loads.
            Schedule("Shift 64", 8, 9, 18);
            string page = PortalModulesTests.LogIn(_site).Get("Schedules/ShowSchedulesDay.aspx");
            // The option values are numbers, not schedule ids.
            Assert.Matches("<option value=\"\\d+\">\\s*Shift 64\\s*</option>", page);
        }

        [Fact]
        public void ASequenceOfTwoDaysWithTwoSchedulesIsSavedAndListed()
        {
            string normal = Schedule("Normal 9-18", 8, 9, 18);
            const string DayOff = "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
            // This login asks for the module that the sequence pages need.
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleScales");
            const string Url = "SequentialScales/AddSequentialScales.aspx", Grid = P + "ASPxGridViewSequentialScales";
            // The sequence's code, name, two days and active flag are posted again with every
            // request, so the form keeps them across each post-back.
            string[] form = { P + "ASPxTextBoxBreakStart", "S46", P + "ASPxTextBoxBreakEnd", "Week 46", P + "ASPxSpinEditNumberDays", "2", P + "ASPxCheckBoxAtive", "on" };
            string page = browser.Post(Url, browser.Get(Url), form);
            // Grid row 0 is given the 9-18 schedule, and row 1 is given the DayOff id.
            foreach (var day in new[] { Tuple.Create(0, normal), Tuple.Create(1, DayOff) })
            {
                // An EDIT event with the row index opens that row's editor, whose schedule list
                // must offer the new schedule.
                page = PortalPanelsTests.PostEvent(browser, Url, page, Grid, "EDIT|" + day.Item1, form);
                Assert.Matches("<option value=\"" + normal + "\">\\s*Normal 9-18\\s*</option>", page);
                // UPDATE posts E0 as the day's number, which is the row index plus one, and E1 as
                // the schedule id.
                page = PortalPanelsTests.PostEvent(browser, Url, page, Grid, "UPDATE", form.Concat(new[] { Grid + "$E0", (day.Item1 + 1).ToString(), Grid + "$E1", day.Item2 }).ToArray());
                Assert.DoesNotContain("Server Error", page);
            }
            // ButtonNew saves the sequence together with the two rows edited so far.
            browser.Post(Url, page, form.Concat(new[] { P + "ButtonNew", "x" }).ToArray());

            Assert.Contains("<td>Week 46</td>", browser.Get("SequentialScales/ConsultSequentialScales.aspx"));
            // The saved sequence opened again: its days read back with their schedules.
            page = browser.Get(Url + "?idScheduleSequence=" + _logic.DbMethods.GetAllScheduleSequence().Select("code = 'S46'").Single()["idScheduleSequence"]);
            // The second day shows the name that the page gives the DayOff schedule.
            Assert.Matches("<td>1</td><td>Normal 9-18</td>[^\\n]*\\s*</tr><tr>\\s*<td>2</td><td>Folga</td>", page);
        }

        /// <summary>
        /// A week of four 8-hour days with a full-day absence whose reason discounts the expected
        /// hours: 8 hours absent of 32 expected, 25 % (the absence counted once, not 40 hours).
        /// </summary>
        [Fact]
        public void TheAbsenteeismCountsAFullDayAbsenceOnce()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 467);
            // Punches are recorded on Monday, Wednesday and Thursday; Tuesday is the absence.
            foreach (int day in new[] { 0, 2, 3 }) Worked(idEmployee, Monday.AddDays(day));
            // The absence runs from 9:00 to 18:00 on Tuesday and is counted as 8 hours.
            Absence(idEmployee, Monday.AddDays(1), 9, 18, 8, Reason("Doctor 467"));
            // The recalculation runs up to Thursday.
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(3), false, true, null);

            // The report ends on Thursday.
            string page = Report("Reports/ReportAbsenteeism.aspx", idEmployee, "2026-03-05");

            // Worked out: expected is 4 days × 8 h = 32 h, the absence is 8 h, and 8 / 32 gives
            // the 25%.
            Assert.Matches("<td>467</td><td>Employee 467</td><td>Department 467</td><td>3 dia\\(s\\)</td><td>32 h</td><td>8 h</td>[\\s\\S]*<td>25%</td>", page);
        }

        /// <summary>
        /// The monthly summary of a day worked, a 4-hour absence of a justified reason and a fault:
        /// the fault under Injustified Absences, the absence under Justified, as its footer counts
        /// them; the footer's hours are the minimum and the worked ones.
        /// </summary>
        [Fact]
        public void TheMonthlySummaryShowsEachAbsenceUnderItsKind()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 468);
            Worked(idEmployee, Monday);
            // Tuesday's absence runs from 9:00 to 13:00 and is counted as 4 hours.
            Absence(idEmployee, Monday.AddDays(1), 9, 13, 4, Reason("Doctor 468"));
            // Wednesday's fault, recorded by the recalculation as an approved absence.
            _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults = true;
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(2), false, true, null);

            string page = Report("Reports/EmployeesMonthWorkResume.aspx", idEmployee, "2026-03-05");

            // Minimum: 8 + 4 (the absence's 4 hours discounted) + 8; worked 9:00-18:00.
            Assert.Contains("<td>468</td><td>Employee 468</td><td>Department 468</td><td>20h 0min</td><td>9h 0min</td><td>08:00</td><td>04:00</td>", page);
            Assert.Contains("Total Min Work Hours:</td><td>20h 0min<", page);
            Assert.Contains("Total Work Hours:</td><td>9h 0min<", page);
            // Wednesday had no punches, so its full 8 hours fall under the unjustified total.
            Assert.Contains("Total Injustified Absence Time:</td><td>8h 0min<", page);
            // Tuesday's 4-hour absence has a justified reason, so it falls under this total.
            Assert.Contains("Total Justified Absence Time:</td><td>4h 0min<", page);
            Assert.Contains("<td>Work Days</td><td>Vacations</td><td>Justifications</td><td>Inconsistencies</td>", page);
        }

        /// <summary>
        /// Schedule builds every time as T plus hours, takes the name's first letter as the
        /// abbreviation, and draws a fresh six-character code on each call. It returns the new
        /// schedule's id as a string.
        /// </summary>
        private string Schedule(string name, int hours, int entry, int exit)
        {
            return (string)Call(_logic.DbMethods, "addSchedules", ("name", name), ("minWorkHours", T.AddHours(hours)), ("entryHour", T.AddHours(entry)), ("exitHour", T.AddHours(exit)),
                ("startEntryHour", T.AddHours(2)), ("stopEntryHour", T.AddMinutes(15)), ("startExitHour", T.AddHours(2)), ("stopExitHour", T.AddHours(4)), ("colorHtml", "#ffffff"),
                ("textColor", "#000000"), ("abbrev", name.Substring(0, 1)), ("code", Guid.NewGuid().ToString("N").Substring(0, 6)), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", T));
        }

        /// <summary>A justified reason that discounts the expected hours, counted in the absenteeism.</summary>
        private string Reason(string name)
        {
            // The code is the name's last three characters, so "Doctor 467" gets "467". A name
            // shorter than three characters would throw.
            return (string)Call(_logic.DbMethods, "addReasons", ("name", name), ("code", name.Substring(name.Length - 3)), ("countAbsenteeism", true), ("countBalanceReport", true),
                ("discountFromExpectedHours", true), ("justifiedAbsences", true), ("enabled", true));
        }

        /// <summary>
        /// The absence runs from day plus start hours to day plus end hours. The counted hours are
        /// passed separately, so they need not equal that span.
        /// </summary>
        private void Absence(string idEmployee, DateTime day, int start, int end, int hours, string idReason)
        {
            // The call's trailing arguments follow the shown signature; the out value is
            // discarded.
            _logic.DbMethods.addEmployeeAbsences(idEmployee, day.AddHours(start), day.AddHours(end), 1, idReason, "", true, hours, 0, "", out _, true);
        }

        /// <summary>The day's entry at 9:00 and exit at 18:00.</summary>
        private void Worked(string idEmployee, DateTime day)
        {
            // Item1 is the hour of the punch and Item2 is its movement type.
            foreach (var punch in new[] { Tuple.Create(9, EntryWork), Tuple.Create(18, ExitWork) })
            {
                Call(_logic.DbMethods, "addMoviment", ("date", day.AddHours(punch.Item1)), ("idEmp", idEmployee), ("movimentType", punch.Item2), ("device", Portal), ("workCode", "0"),
                    ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
        }

        /// <summary>The report page with the employee checked in its tree, from Monday to the end given: the document its viewer shows.</summary>
        private string Report(string url, string idEmployee, string end)
        {
            Browser browser = PortalModulesTests.LogIn(_site);
            // This uses the same tree and date fields as the work summary, but posts the report
            // button with Monday as the start.
            string page = browser.Post(url, browser.Get(url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee,
                P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", end, P + "ASPxButtonReport", "x");
            Assert.DoesNotContain("Server Error", page);
            // The page is cut from the viewer's id onwards. If the marker is missing, IndexOf
            // returns -1, and Math.Max turns it into 0, so the whole page is returned.
            return page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));
        }
    }

    public partial class BackOfficeIntegrationsTests
    {
        /// <summary>CentralGest's sheet with the extra hours of the checked employees, each with its company.</summary>
        [Fact]
        public void CentralGestWritesTheExtraHoursOfTheCheckedEmployeesWithTheirCompany()
        {
            Parametro p = Start("centralgest46");
            // The extra hours are dated yesterday, relative to the clock at run time.
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            // The department and the extra-hours type are inserted with raw SQL under fresh ids.
            string idDepartment = Guid.NewGuid().ToString(), idType = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'CentralGest Sul', GETDATE())", idDepartment);
            Sql("INSERT INTO TypeExtraHours (idTypeExtraHours, code, name, description, createdAt) VALUES (@id, 'HE50', 'HE50', 'Extra 50%', GETDATE())", idType);
            foreach (int number in new[] { 941, 942 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                // Each employee carries its own RH number and company number, so the rows can show
                // which employee and company they belong to.
                Sql("INSERT INTO Employees (idEmployees, number, rhEmployeeNumber, companyNumber, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'RH" + number + "', 'C" + number + "', 'CentralGest " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Each employee gets 2 extra hours at 18:00 yesterday, of type HE50.
                Sql("INSERT INTO ExtraHours (idExtraHours, idEmployees, idTypeExtraHours, date, quantity, createdAt) VALUES (NEWID(), @id, '" + idType + "', @p1, '2', GETDATE())", idEmployee, yesterday.AddHours(18));
            }
            // The department name picks the checked employees, and the export's messages come back
            // through the out list.
            string[] rows = CentralGestRows(p, "CentralGest Sul", yesterday, out List<string> messages);

            Assert.Equal(new[] { Resx.FileCreatedSuccess }, messages);
            string day = yesterday.ToString("yyyyMMdd");
            // Each row reads: 1, the type code, the RH number, the date as yyyyMMdd, the quantity
            // and the company number, in employee-number order.
            Assert.Equal(new[] { "1|HE50|RH941|" + day + "|2|C941", "1|HE50|RH942|" + day + "|2|C942" }, rows);
        }
    }
}
