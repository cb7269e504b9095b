/*
 * Checks the report pages over HTTP. Each test writes two employees and their day rows straight
 * into the database, signs in a user of a chosen role, posts a report page with the employees
 * ticked and a range of days, and matches cells of the rendered document.
 * TwoEmployeesWithTheirDays writes the department, the employees and three WorkResume rows built
 * by Day. PlannedEmployeesWithTheirDays calls it first, then adds a schedule planned by profile
 * for the whole month, fills the day rows' extra-hours and day-bound columns, and gives the second
 * employee an approved absence on his fault day. Report and its siblings Option and Options fill
 * and read the page's fields.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's report pages through the web host, behind the licence gate: the menu offers a
    /// report to the users whose functions allow it, and the day resume pages print, for two
    /// employees with their stored days, each employee's days of their kind.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalReportsTests : IClassFixture<PortalSite>
    {
        /// <summary>
        /// Role id given by LogIn to the tests that need no narrower role. PortalPanelsTests uses
        /// the same id.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        /// <summary>
        /// Goes in front of every posted field name on these pages.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        public PortalReportsTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void TheMenuOffersAReportPageOnlyToAUserWithItsFunction()
        {
            // A role with the extra hours summary's function only.
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // A new role with a random suffix in its name, so the name differs on every run.
            string idRole = db.addRoles("Reports " + Guid.NewGuid().ToString("N").Substring(0, 6), "", true, false, false);
            // This is the only function the role gets. The menu must then list that one report and
            // leave the other two out.
            db.AddFunctionsRoles("6ed1555a-481d-41e7-aee1-a5eea3c4b178", idRole);
            // The home page after login carries the menu that is checked below.
            LogIn(idRole, out string page);

            Assert.Contains("Reports/EmployeeDayResumeExtraHours.aspx", page);
            Assert.DoesNotContain("Reports/EmployeeDayResumeFaults.aspx", page);
            Assert.DoesNotContain("Reports/ReportBirthdays.aspx", page);
        }

        /// <summary>
        /// The employee registration (with passwords and cards), the schedules details and the faults
        /// summary are not built on a post by a user of the employees' department whose role lacks
        /// their function.
        /// </summary>
        [Fact]
        public void TheEmployeeRegistrationIsNotBuiltForAUserWithoutItsFunction()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idRole = db.addRoles("Reports " + Guid.NewGuid().ToString("N").Substring(0, 6), "", true, false, false);
            // The same single function as the first test, which leaves the three reports asserted
            // below outside the role.
            db.AddFunctionsRoles("6ed1555a-481d-41e7-aee1-a5eea3c4b178", idRole);
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string idUser = db.addUsers("Tester " + login, "", login, "pw-" + login, true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            db.addUserRoles(idUser, idRole);
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                // Gives the user the first employee's department, which both employees share. The
                // reports are therefore refused for the missing function, not for the department.
                SqlCommand command = new SqlCommand("INSERT INTO UsersDepartment (idUsersDepartment, idUsers, idDepartment, createdAt) SELECT NEWID(), @user, idDepartment, GETDATE() FROM Employees WHERE idEmployees = @ana", connection);
                command.Parameters.AddWithValue("@user", new Guid(idUser));
                command.Parameters.AddWithValue("@ana", new Guid(employees[0]));
                command.ExecuteNonQuery();
            }
            Browser browser = new Browser(_site.Url);
            // Logs in as this user directly, since the test needs the user id that LogIn keeps to
            // itself.
            browser.Post("Common/FormLoginBehindGate.aspx", browser.Get("Common/FormLoginBehindGate.aspx"), "txtBoxLogin1", login, "txtBoxPassword1", "pw-" + login);

            // A report that is not built gives either no viewer (an empty string) or a document
            // without the employee's name.
            Assert.DoesNotContain("Ana Lima", Report(browser, "Reports/ReportRegisterEmployees.aspx", employees));
            Assert.DoesNotContain("Ana Lima", Report(browser, "Reports/AllEmployeesDetails.aspx", employees));
            Assert.DoesNotContain("Rui Costa", Report(browser, "Reports/EmployeeDayResumeFaults.aspx", employees));
        }

        /// <summary>The vacations summary takes each day of a pending three-day request off the balance.</summary>
        [Fact]
        public void TheVacationsSummaryCountsEachDayOfAPendingRequest()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            // A three-day request for the first employee, passed with false where the vacations of
            // the other tests pass true.
            new DataLayer.DataLayer("", "", _site.ConnectionString, false).addEmployeeVacations(employees[0], new DateTime(2026, 12, 1), new DateTime(2026, 12, 3), 3, "", false, "", out _, false);
            Browser browser = LogIn(AdminRole, out _);
            const string Url = "Reports/ReportVacationsResume.aspx";
            string page = browser.Get(Url);
            // The year is chosen by the shown text of its option, through Option.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$S", employees[0],
                P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"), P + "ASPxButtonReport", "x");

            // Balance (F = C - D - E, less the pending days): nothing granted, three days pending.
            Assert.Contains("<td>41</td><td>Ana Lima</td><td>0,0</td><td>0,0</td><td>0,0</td><td>0,0</td><td>0,0</td><td>-3,0</td>", page);
        }

        [Fact]
        public void TheDayResumeSummariesPrintEachEmployeesDaysOfTheirKind()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);

            // Only the first employee has extra time (01:30) in the range, so the second's name
            // must be missing.
            string extra = Report(browser, "Reports/EmployeeDayResumeExtraHours.aspx", employees);
            Assert.Contains("Ana Lima", extra);
            Assert.Contains("01:30", extra);
            Assert.DoesNotContain("Rui Costa", extra);

            // Only the second employee has a fault, on the second day, so only his name and that
            // day appear.
            string faults = Report(browser, "Reports/EmployeeDayResumeFaults.aspx", employees);
            Assert.Contains("Rui Costa", faults);
            Assert.Contains("2026-12-02", faults);
            Assert.DoesNotContain("Ana Lima", faults);

            // The first employee's 15 minutes late are listed, while the fault day is not listed
            // as late.
            string late = Report(browser, "Reports/EmployeeDayResumeLate.aspx", employees);
            Assert.Contains("Ana Lima", late);
            Assert.Contains("00:15", late);
            Assert.DoesNotContain("2026-12-02", late);
        }

        /// <summary>With its box ticked, a day resume's observations carry each movement with its terminal or, entered by hand, its justification.</summary>
        [Fact]
        public void TheDayResumeShowsTheMovementsDetailsInTheObservationsWhenAsked()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                // Two movements on the first employee's first day: one at 09:15 on a new device
                // named Entrance, and one at 19:00 on a fixed device with a justification.
                SqlCommand command = new SqlCommand("INSERT INTO Devices (idDevices, name) VALUES (@device, 'Entrance'); " +
                    "INSERT INTO Moviments (idMoviments, idEmployee, date, device) VALUES (NEWID(), @ana, '2026-12-01 09:15', @device); " +
                    "INSERT INTO Moviments (idMoviments, idEmployee, date, device, justification) VALUES (NEWID(), @ana, '2026-12-01 19:00', '1b427d1e-48e0-43b4-b960-30020af78eaa', 'Forgot the card')", connection);
                command.Parameters.AddWithValue("@device", Guid.NewGuid().ToString());
                command.Parameters.AddWithValue("@ana", new Guid(employees[0]));
                command.ExecuteNonQuery();
            }
            Browser browser = LogIn(AdminRole, out _);

            // Without the checkbox, the observations carry no movement details.
            Assert.DoesNotContain("Entrance", Report(browser, "Reports/EmployeeDayResumeLate.aspx", employees));
            // The checkbox pair is appended to Report's post, where 'on' ticks it. Movements are
            // joined with '; ', each as its time followed by the device name or the justification.
            Assert.Contains("09:15 Entrance; 19:00 Forgot the card", Report(browser, "Reports/EmployeeDayResumeLate.aspx", employees, P + "ASPxCheckBoxShowMovementsDetailsInObservations", "on"));
        }

        /// <summary>With Show movement details ticked, the hour-bank day resume's details report prints each movement with its terminal or, entered by hand, its justification.</summary>
        [Fact]
        public void TheHourBankDayResumeShowsTheMovementsDetailsWhenAsked()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("INSERT INTO Devices (idDevices, name) VALUES (@device, 'Portao'); " +
                    "INSERT INTO Moviments (idMoviments, idEmployee, date, device) VALUES (NEWID(), @ana, '2026-12-01 09:15', @device); " +
                    "INSERT INTO Moviments (idMoviments, idEmployee, date, device, justification) VALUES (NEWID(), @ana, '2026-12-01 19:00', '1b427d1e-48e0-43b4-b960-30020af78eaa', 'Esqueceu o cartao')", connection);
                command.Parameters.AddWithValue("@device", Guid.NewGuid().ToString());
                command.Parameters.AddWithValue("@ana", new Guid(employees[0]));
                command.ExecuteNonQuery();
            }
            // A login made through PortalModulesTests, given this module's name.
            Browser browser = PortalModulesTests.LogIn(_site, "ModulePackageHours");

            // The same two movements, printed in the same format by the hour-bank report.
            Assert.Contains("09:15 Portao; 19:00 Esqueceu o cartao", Report(browser, "PackageHours/ReportEmployeesDayResumeWithPackageHours.aspx", employees, P + "ASPxCheckBoxShowMovementsDetails", "on"));
        }

        /// <summary>The day resume's default layout (the simple day resume): each employee with own days.</summary>
        [Fact]
        public void TheDayResumesDefaultLayoutPrintsBothEmployeesWithTheirMovements()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);

            // The query string picks the layout. Report checks the address without it.
            string page = Report(browser, "Reports/EmployeeDayResume.aspx?extraHours=false", employees);
            // Both names are present, with the first employee before the second.
            int ana = page.IndexOf("Ana Lima"), rui = page.IndexOf("Rui Costa");
            Assert.True(ana >= 0 && rui > ana, page);
            // Her two movements print inside her block, between the two names.
            Assert.InRange(page.IndexOf("09:15"), ana, rui);
            Assert.InRange(page.IndexOf("19:00"), ana, rui);
            // Each employee's totals (expected, worked, late, info absence): Rui's two days of eight
            // hours, with the Doctor absence of 09:00-18:00 counted at its 8 hours.
            Assert.Contains("Total:</td><td>08:00</td><td>08:00</td><td>00:15</td><td>00:00</td>", page);
            // Every row Day writes expects 08:00, so the second employee's two days make 16:00.
            Assert.Contains("Total:</td><td>16:00</td><td>08:00</td><td>00:00</td><td>08:00</td>", page);
        }

        /// <summary>
        /// The report pages that read the stored days, for the two planned employees:
        /// each prints both employees with the figures of their days.
        /// </summary>
        [Fact]
        public void TheAbsenteeismPrintsEachEmployeesDaysAndExpectedHours()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            string page = Report(LogIn(AdminRole, out _), "Reports/ReportAbsenteeism.aspx", employees);
            // One stored day of 8 expected hours for the first employee and two for the second, as
            // counted and summed from the day rows.
            Assert.Contains("<td>41</td><td>Ana Lima</td><td>Sales</td><td>1 dia(s)</td><td>8 h</td>", page);
            Assert.Contains("<td>42</td><td>Rui Costa</td><td>Sales</td><td>2 dia(s)</td><td>16 h</td>", page);
        }

        /// <summary>The absences report marks an absence begun before the report's first day on the days it covers in the report, and counts them.</summary>
        [Fact]
        public void TheAbsencesReportCountsAnAbsenceBegunBeforeItsFirstDay()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // A reason named Leave.
            string leave = (string)LogicDatabase.Call(db, "addReasons", ("name", "Leave"), ("code", "LV"), ("enabled", true));
            // An approved two-day absence from 09:00 on the day before the report's first day to
            // 18:00 on that first day, counted at 8.
            db.addEmployeeAbsences(employees[0], new DateTime(2026, 11, 30, 9, 0, 0), new DateTime(2026, 12, 1, 18, 0, 0), 2, leave, "Leave", true, 8, 0, "", out _, true);

            // Ana's row: the 1st marked, then the totals (vacation days, unjustified, justified).
            string page = Report(LogIn(AdminRole, out _), "Employees/EmployeesAbsences.aspx", employees);
            // The cell right after her name holds the absence's marker. Any number of empty cells
            // may follow, then 0 vacation days, 00:00 unjustified and 08:00 justified.
            Assert.Matches("Ana Lima</td><td> J-2D 8:0</td>(<td></td>)*<td>0</td><td>00:00</td><td>08:00</td></tr>", page);
        }

        [Fact]
        public void TheMonthlySummaryPrintsEachEmployeesExpectedAndWorkedHours()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            string page = Report(LogIn(AdminRole, out _), "Reports/EmployeesMonthWorkResume.aspx", employees);
            // The second employee's fault day adds 8 expected hours but no worked ones, hence 16h
            // against 8h.
            Assert.Contains("<td>41</td><td>Ana Lima</td><td>Sales</td><td>8h 0min</td><td>9h 30min</td>", page);
            Assert.Contains("<td>42</td><td>Rui Costa</td><td>Sales</td><td>16h 0min</td><td>8h 0min</td>", page);
        }

        [Fact]
        public void TheBalancePrintsEachEmployeesDaysWithTheAbsenceDay()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            string page = Report(LogIn(AdminRole, out _), "Reports/ReportBalance.aspx", employees);
            // Her first day with 09:30 and 01:30 must fall between her name and the second
            // employee's.
            Assert.Matches("Ana Lima</td>[\\s\\S]*<td>01/12/2026 00:00:00</td><td>09:30</td><td>01:30</td>[\\s\\S]*Rui Costa</td>", page);
            // The second employee's fault day has zeros for the work figures and 08:00 in the last
            // column.
            Assert.Contains("<td>02/12/2026 00:00:00</td><td>00:00</td><td>00:00</td><td>00:00</td><td>08:00</td>", page);
        }

        [Fact]
        public void TheSchedulesDetailsPrintEachEmployeeOnceAboveTheirSchedules()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            string page = Report(LogIn(AdminRole, out _), "Reports/AllEmployeesDetails.aspx", employees);
            // Her name cell appears once, even though both days of the range are hers on the plan.
            Assert.Single(Regex.Matches(page, "Ana Lima</td>"));
            // Two identical rows, one per employee, each counting both days of the range on
            // Normal.
            Assert.Equal(2, Regex.Matches(page, "<td>Normal</td><td>09:00 - 18:00</td><td>00:00:00</td><td>08:00:00</td><td>2</td>").Count);

            // Rui's 2nd changed to a second schedule: each of his schedules gets its row with its day.
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // Times are datetimes on this base day, the same base as the time literals that Day
            // writes.
            DateTime t = new DateTime(1900, 1, 1);
            string late = (string)LogicDatabase.Call(db, "addSchedules", ("name", "Late"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(13)), ("exitHour", t.AddHours(22)),
                ("abbrev", "L"), ("code", Guid.NewGuid().ToString("N").Substring(0, 6)), ("enabled", true), ("availableToAllDepartments", true));
            // The second employee's second day is changed to the Late schedule.
            db.addSchedulesChanges(new DateTime(2026, 12, 2), employees[1], late, late, "");
            // A fresh login, and the report is asked for again after the change.
            page = Report(LogIn(AdminRole, out _), "Reports/AllEmployeesDetails.aspx", employees);
            // Normal now counts one day, and Late counts the changed day.
            Assert.Contains("<td>Normal</td><td>09:00 - 18:00</td><td>00:00:00</td><td>08:00:00</td><td>1</td>", page);
            Assert.Contains("<td>Late</td><td>13:00 - 22:00</td><td>00:00:00</td><td>08:00:00</td><td>1</td>", page);
        }

        [Fact]
        public void TheAbsencesTypesPrintTheChosenReasonsTime()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);
            const string Url = "Reports/EmployeesAbsencesTypesWithDays.aspx";
            // Every entry of the reasons list labelled Doctor, each turned into a name/value pair
            // for the list's field. Matches is used rather than Match because every
            // PlannedEmployeesWithTheirDays call adds a reason of that name.
            string[] doctor = Regex.Matches(browser.Get(Url), "listBox\" type=\"checkbox\" id=\"[^\"]*\" value=\"(\\d+)\" />\\s*<label[^>]*>Doctor<").Cast<Match>()
                .SelectMany(m => new[] { P + "ASPxDropDownEdit1$listBox", m.Groups[1].Value }).ToArray();

            string page = Report(browser, Url, employees, doctor);
            // The second employee's Doctor absence, at 08:00.
            Assert.Contains("<td>42</td><td>Rui Costa</td><td>Sales</td><td>Doctor</td><td>08:00</td>", page);
            // The first employee has no Doctor absence, so she has no row.
            Assert.DoesNotContain("Ana Lima</td>", page);
        }

        /// <summary>The work summary's Consult lists the chosen employees' stored days; a day validated to the employees is reopened by its other button.</summary>
        [Fact]
        public void TheWorkSummaryConsultListsEachEmployeesDays()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);
            const string Url = "Employees/EmployeeWorkResumeNew.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-02", P + "ASPxButtonConsult", "x");
            // The reply from the grid onward. If the grid is missing, IndexOf gives -1, Math.Max
            // turns it into 0, and the whole reply is searched.
            string grid = page.Substring(Math.Max(0, page.IndexOf("ASPxGridView1")));

            // Name, date, vacation, absence, changed schedule, free, expected, worked, extra hours.
            Assert.Matches("<td>Ana Lima</td><td>01/12/2026 00:00:00</td>(<td>[^<]*</td>){5}<td>[^<]*08:00:00</td><td>[^<]*01:30:00</td>", grid);
            Assert.Matches("<td>Rui Costa</td><td>02/12/2026 00:00:00</td>", grid);

            // Ana's day validated to the employees by its button, then reopened by the other one.
            string validate = Regex.Match(grid, "name=\"([^\"]*ImageButtonclosedToEmployees)\"").Groups[1].Value;
            page = browser.Post(Url, page, validate + ".x", "1", validate + ".y", "1");
            // The stored flag is read straight from the day row.
            Assert.True(ClosedToEmployees(employees[0]));
            // The same control name with the other button, e.g. ...ImageButtonclosedToEmployees
            // becomes ...ImageButtonNotclosedToEmployees.
            string reopen = validate.Replace("ImageButtonclosed", "ImageButtonNotclosed");
            browser.Post(Url, page, reopen + ".x", "1", reopen + ".y", "1");
            Assert.False(ClosedToEmployees(employees[0]));
        }

        /// <summary>
        /// Reads the employee's stored close flag. ExecuteScalar returns the first row's value, and
        /// the cast needs that row to exist with a non-null flag.
        /// </summary>
        private bool ClosedToEmployees(string idEmployee)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("SELECT closedToEmployeesState FROM WorkResume WHERE idEmployee = @id", connection);
                command.Parameters.AddWithValue("@id", new Guid(idEmployee));
                return (bool)command.ExecuteScalar();
            }
        }

        /// <summary>The month's schedules: a row per employee with the day's schedule or absence and the totals; the export writes the grid.</summary>
        [Fact]
        public void TheMonthsSchedulesListEachEmployeesDaysAndTotals()
        {
            string[] employees = PlannedEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);
            const string Url = "Reports/ReportSchedulesMonthWithTotals.aspx";
            string page = browser.Get(Url);
            // Both employees ticked, year and month chosen by their shown text, then ButtonGerar
            // builds the grid.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1], P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"),
                P + "ASPxComboBoxMonth", Option(page, "ASPxComboBoxMonth", "December"), P + "ButtonGerar", "x");

            // December 2026: 23 weekdays (184 hours to work), 31 days on the 8-hour schedule.
            Assert.Matches("<td>42</td><td>Rui Costa</td><td>Sales</td><td[^>]*>N</td><td[^>]*>A- N</td>", page);
            // Thirty-two cells follow her name before the totals: 0, then 31 scheduled days, 0,
            // 184 hours to work (23 x 8), 248 scheduled hours (31 x 8) and 64 = 248 - 184.
            Assert.Matches("<td>41</td><td>Ana Lima</td>(<td[^>]*>[^<]*</td>){32}<td>0</td><td>31</td><td>0</td><td>184</td><td>248</td><td>64</td>", page);
            // Export replies with a Downloads link: the report's name, digits, an underscore, 32
            // hex digits and .xlsx. The file is then looked for under the site's folder.
            string file = Regex.Match(browser.Post(Url, page, P + "ASPxButtonExport", "x"), "Downloads/(ReportSchedulesMonthWithTotals\\d+_[0-9a-f]{32}\\.xlsx)").Groups[1].Value;
            Assert.True(File.Exists(Path.Combine(_site.Folder, "Downloads", file)), file);

            // Ana's vacation from Friday 4 to Monday 7 December: only its two weekdays (16 hours)
            // come off the hours to work; her four scheduled days come off the scheduled hours.
            new DataLayer.DataLayer("", "", _site.ConnectionString, false).addEmployeeVacations(employees[0], new DateTime(2026, 12, 4), new DateTime(2026, 12, 7), 2, "", true, "", out _, true);
            // Only the first employee this time, on a fresh copy of the page.
            page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$S", employees[0],
                P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"), P + "ASPxComboBoxMonth", Option(page, "ASPxComboBoxMonth", "December"), P + "ButtonGerar", "x");
            // 31 - 4 = 27 scheduled days, 16 vacation hours, 184 - 16 = 168 hours to work, 27 x 8
            // = 216 scheduled hours, and 216 - 168 = 48.
            Assert.Matches("<td>41</td><td>Ana Lima</td>(<td[^>]*>[^<]*</td>){32}<td>0</td><td>27</td><td>16</td><td>168</td><td>216</td><td>48</td>", page);
        }

        /// <summary>
        /// The year's schedules in the portal's language: each month's days numbered under their
        /// weekdays, over the day's schedule or absence.
        /// </summary>
        [Fact]
        public void TheYearsSchedulesNumberEachMonthsDaysOverTheirSchedules()
        {
            string rui = PlannedEmployeesWithTheirDays()[1];
            // A login made through PortalModulesTests, given the scales module's name.
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleScales");
            const string Url = "Schedules/EmployeesScheduleYear.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", rui, P + "ddNodes$TreeDeps$S", rui,
                P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"), P + "ASPxButtonReport", "x");

            // 2026's weeks start on Thursday (1 January): Tuesday 1 December is the sixth column, Rui's Doctor absence the 2nd.
            Assert.Contains("</td><td>Qui</td><td>Sex</td><td>S&#225;b</td><td>Dom</td><td>Seg</td><td>Ter</td>", page);
            // Five empty cells come before day 1, then the days up to 31 and one blank cell. The
            // row under it carries the schedules in the same columns, starting with N, the
            // absence's marker, then N.
            Assert.Matches("<tr>(<td></td>){5}<td>1</td><td>2</td>[^\\n]*<td>31</td><td></td></tr>\\s*<tr>(<td></td>){5}<td>N</td><td>A- N</td><td>N</td>", page);
        }

        /// <summary>The week's schedules mark a holiday on the Wednesday it falls on, not from the week's Monday.</summary>
        [Fact]
        public void TheWeeksSchedulesMarkAHolidayOnItsOwnDay()
        {
            string rui = PlannedEmployeesWithTheirDays()[1];
            // A holiday added through the data layer for the week asserted below.
            new DataLayer.DataLayer("", "", _site.ConnectionString, false).addHolidays(7, 10, 2026, false, "Feriado semana", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", false);
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleScales");
            const string Url = "Schedules/EmployeesSchedule.aspx";
            string page = browser.Get(Url);
            // The month list's part of the reply, from which the eleventh option's value is taken.
            string months = page.Substring(page.IndexOf(P + "ASPxComboBoxMonth"));
            // Year and month are posted first, without the report button, so the reply carries
            // that month's weeks.
            page = browser.Post(Url, page, P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"),
                P + "ASPxComboBoxMonth", Regex.Matches(months, "<option[^>]*value=\"([^\"]*)\"")[10].Groups[1].Value);
            // The week list's part of that reply.
            string weeks = page.Substring(page.IndexOf(P + "ASPxComboBoxWeek"));
            // The third option of the week list, with the second employee ticked and the report
            // asked for.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", rui, P + "ddNodes$TreeDeps$S", rui,
                P + "ASPxComboBoxWeek", Regex.Matches(weeks, "<option[^>]*value=\"([^\"]*)\"")[2].Groups[1].Value, P + "ASPxButtonReport", "x");
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            // Monday 5 to Sunday 11 October 2026: the Wednesday is the third day.
            Assert.Matches("Rui Costa</td><td>(?!H- )[^<]*</td><td>(?!H- )[^<]*</td><td>H- ", document);
        }

        /// <summary>The treatment page lists the chosen employees' days, each with its movements.</summary>
        [Fact]
        public void TheTreatmentPageListsEachEmployeesDays()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);

            const string Url = "Employees/Regularizacao.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-02", P + "ASPxButtonConsult", "x");
            // The reply from the exception grid on. If the grid is missing, the whole reply is
            // searched.
            string grid = page.Substring(Math.Max(0, page.IndexOf("gridExceptionList")));

            // Her day row carries both stored times, 09:15 and 19:00.
            Assert.Matches("<td>2026-12-01</td><td>41</td><td>Ana Lima</td><td>Sales</td><td>09:15</td><td>19:00</td>", grid);
            Assert.Matches("<td>2026-12-02</td><td>42</td><td>Rui Costa</td>", grid);
        }

        /// <summary>
        /// The vacations map in the layout with departments (ShowEmployeesDepartmentInAllReports):
        /// each employee with the department and the vacation days.
        /// </summary>
        [Fact]
        public void TheVacationsMapWithDepartmentsPrintsEachEmployeesDepartmentAndDays()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // Three approved vacation days at the start of the month for the first employee.
            db.addEmployeeVacations(employees[0], new DateTime(2026, 12, 1), new DateTime(2026, 12, 3), 3, "", true, "", out _, true);
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                // Turns ShowEmployeesDepartmentInAllReports on by inserting its row with the value
                // True.
                new SqlCommand("INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES (NEWID(), N'ShowEmployeesDepartmentInAllReports', N'True', N'False', GETDATE())", connection).ExecuteNonQuery();
            }
            Browser browser = LogIn(AdminRole, out _);

            const string Url = "Reports/ReportVacationsOverall.aspx";
            string page = browser.Get(Url);
            // The year is chosen by its text. The first period option and the twelfth month option
            // are chosen by position.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"), P + "ASPxComboBoxPeriod", Options(page, "ASPxComboBoxPeriod")[0],
                P + "ASPxComboBoxMonth", Options(page, "ASPxComboBoxMonth")[11], P + "ASPxButtonReport", "x");
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            // The department column's header is present.
            Assert.Contains("Departamento", document);
            // Her department, then F on each of her three vacation days, and an empty cell after
            // them.
            Assert.Matches("Ana Lima</td><td>Sales</td><td>F</td><td>F</td><td>F</td><td></td>", document);
            // He has no vacation, so an empty cell follows his department.
            Assert.Matches("Rui Costa</td><td>Sales</td><td></td>", document);
        }

        private static string[] Options(string page, string combo)
        {
            // The select named P plus combo, up to its first closing tag. If the select is absent,
            // the match is empty and no options are returned.
            string select = Regex.Match(page, "<select name=\"" + Regex.Escape(P + combo) + "\"[\\s\\S]*?</select>").Value;
            // Every option, selected or not, in page order.
            MatchCollection options = Regex.Matches(select, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\"");
            string[] values = new string[options.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = options[i].Groups[1].Value;
            }
            return values;
        }

        private static string Option(string page, string combo, string text)
        {
            // The value of an option whose shown text is text, with spaces around it allowed.
            // selected may come before or after value. text goes into the pattern unescaped. If
            // nothing matches, the result is an empty string.
            return Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\"(?: selected=\"selected\")?>\\s*" + text + "\\s*</option>").Groups[1].Value;
        }

        /// <summary>
        /// The page with both employees checked in its tree and December's first two days, after its
        /// report button: the document its viewer shows (none when the page found no data).
        /// </summary>
        private static string Report(Browser browser, string url, string[] employees, params string[] more)
        {
            string page = browser.Get(url);
            // Fails on a redirect. For url 'Reports/EmployeeDayResume.aspx?extraHours=false',
            // LastUrl must end with 'Reports/EmployeeDayResume.aspx'.
            Assert.EndsWith(url.Split('?')[0], browser.LastUrl);
            // Both employees under the tree's two fields, the first two days of the month as
            // yyyy-MM-dd, then the report button. more is appended, so a caller can add fields or
            // a second button.
            page = browser.Post(url, page, new[] { P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-02", P + "ASPxButtonReport", "x" }.Concat(more).ToArray());
            Assert.DoesNotContain("Server Error", page);
            // The document begins at the viewer's quoted id.
            int viewer = page.IndexOf("ASPxWebDocumentViewer1\"");
            // If there is no viewer, the result is an empty string.
            return viewer < 0 ? "" : page.Substring(viewer);
        }

        /// <summary>
        /// Ana: on the 1st 9:15-19:00, 1:30 extra and 15 minutes late; Rui: on the 1st 8:00-16:00,
        /// on the 2nd a fault. Their stored days, as the day's calculation leaves them.
        /// </summary>
        private string[] TwoEmployeesWithTheirDays()
        {
            // Fresh ids for the department and both employees, so every call adds a new pair
            // without touching earlier ones.
            string department = Guid.NewGuid().ToString(), ana = Guid.NewGuid().ToString(), rui = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                // One batch: department Sales, employees numbered 41 and 42, then three day rows
                // whose SQL Day writes with @ana or @rui inside, bound below.
                SqlCommand command = new SqlCommand("INSERT INTO Department (idDepartment, name) VALUES (@dep, 'Sales'); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@ana, 'Ana Lima', '41', @dep, 1); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@rui, 'Rui Costa', '42', @dep, 1); " +
                    Day("@ana", "2026-12-01", "09:15", "19:00", "08:00", "01:30", 1, "00:15", 0) +
                    Day("@rui", "2026-12-01", "08:00", "16:00", "08:00", "00:00", 0, "00:00", 0) +
                    Day("@rui", "2026-12-02", null, null, "00:00", "00:00", 0, "00:00", 1), connection);
                // The three parameters are used by both the employee inserts and Day's rows.
                command.Parameters.AddWithValue("@dep", new Guid(department));
                command.Parameters.AddWithValue("@ana", new Guid(ana));
                command.Parameters.AddWithValue("@rui", new Guid(rui));
                command.ExecuteNonQuery();
            }
            // The first employee's id, then the second's, the order every test relies on.
            return new[] { ana, rui };
        }

        /// <summary>
        /// The two employees' days with what the day's calculation also stores (their schedule, the
        /// extra hours by kind and to display), the schedule Normal (N, 9:00-18:00) planned for them
        /// all December, and Rui's fault of the 2nd justified by an approved absence (Doctor, 8 hours).
        /// </summary>
        private string[] PlannedEmployeesWithTheirDays()
        {
            // Builds the employees and their three day rows before anything is planned on them.
            string[] employees = TwoEmployeesWithTheirDays();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            DateTime t = new DateTime(1900, 1, 1);
            // The Normal schedule, 09:00 to 18:00 with 8 minimum hours, abbreviated N and
            // available to every department.
            string idSchedule = (string)LogicDatabase.Call(db, "addSchedules", ("name", "Normal"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "N"), ("code", Guid.NewGuid().ToString("N").Substring(0, 6)), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            // A profile named after the schedule's id, with the id's first six characters as its
            // code.
            string idProfile = db.addProfile("Profile " + idSchedule, "", "", idSchedule.Substring(0, 6), true, true);
            // The pairs ('day1', id) through ('day31', id) put Normal on every day of the month,
            // and the month schedule goes to the profile.
            db.addProfileMonthSchedule(2026, 12, idProfile, (string)LogicDatabase.Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray()));
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                // Fills in what the calculation would also store on every day row of both
                // employees: the schedule, extraDiurnal copied from extraHours, extraNight set to
                // zero, extraHoursToDisplay 01:30 only where extraHours is above zero (the first
                // employee's day), and the day's first and last second (86399 = 24 x 3600 - 1).
                SqlCommand command = new SqlCommand("UPDATE WorkResume SET idSchedule = @schedule, extraDiurnal = extraHours, extraNight = '1900-01-01', " +
                    "extraHoursToDisplay = CASE WHEN extraHours > '1900-01-01' THEN '01:30' ELSE '00:00' END, isHoliday = 0, isento = 0, existExceptions = 0, " +
                    "startOfDay = date, endOfDay = DATEADD(second, 86399, date) WHERE idEmployee IN (@ana, @rui)", connection);
                command.Parameters.AddWithValue("@schedule", new Guid(idSchedule));
                command.Parameters.AddWithValue("@ana", new Guid(employees[0]));
                command.Parameters.AddWithValue("@rui", new Guid(employees[1]));
                command.ExecuteNonQuery();
            }
            foreach (string employee in employees)
            {
                // Both employees are given the profile over a period that spans the month.
                db.addEmployeeProfile(employee, idProfile, new DateTime(2026, 1, 1), new DateTime(2027, 12, 31));
            }
            // A reason named Doctor that counts for absenteeism and the balance report.
            string doctor = (string)LogicDatabase.Call(db, "addReasons", ("name", "Doctor"), ("code", "DR"), ("countAbsenteeism", true), ("countBalanceReport", true), ("enabled", true));
            // An approved one-day absence on the second employee's fault day, from 09:00 to 18:00,
            // counted at 8.
            db.addEmployeeAbsences(employees[1], new DateTime(2026, 12, 2, 9, 0, 0), new DateTime(2026, 12, 2, 18, 0, 0), 1, doctor, "Doctor", true, 8, 0, "", out _, true);
            // As the back office does once an absence is saved: the day's absence information written.
            new time.track.logic.Logic("", "", _site.ConnectionString, false, AppDomain.CurrentDomain.BaseDirectory, "PT", "6.0.0.0").Core.UpdateAbsencesInfo(employees[1], new DateTime(2026, 12, 2));
            return employees;
        }

        /// <summary>
        /// SQL for one WorkResume row, with the employee placeholder, date and times written into
        /// the text. The trailing '; ' lets several rows share one batch. Expected hours are always
        /// 08:00. A null entry or exit becomes NULL, and otherwise the date plus the time; e.g.
        /// entry '09:15' on date d gives 'd 09:15'.
        /// </summary>
        private static string Day(string employee, string date, string entry, string exit, string worked, string extra, int late, string lateTime, int fault)
        {
            return string.Format("INSERT INTO WorkResume (idWorkResume, idEmployee, date, m1, m2, expectedWorkHours, efectiveWorkHours, extraHours, late, lateTime, fault) " +
                "VALUES (NEWID(), {0}, '{1}', {2}, {3}, '1900-01-01 08:00', '1900-01-01 {4}', '1900-01-01 {5}', {6}, '1900-01-01 {7}', {8}); ",
                employee, date, entry == null ? "NULL" : "'" + date + " " + entry + "'", exit == null ? "NULL" : "'" + date + " " + exit + "'", worked, extra, late, lateTime, fault);
        }

        /// <summary>A new user of the given role, logged in through FormLogin's login: the home page.</summary>
        private Browser LogIn(string idRole, out string home)
        {
            // A fresh login on every call, with 'pw-' plus the login as its password.
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "pw-" + login, true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            // The role decides what the menu and the reports allow this user.
            db.addUserRoles(idUser, idRole);
            Browser browser = new Browser(_site.Url);
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            // The reply to the login post comes back to the caller as the home page.
            home = browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "pw-" + login);
            return browser;
        }
    }
}
