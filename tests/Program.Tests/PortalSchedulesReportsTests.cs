/*
 * Integration tests that seed employees, punches, absences, vacations or machine movements through
 * the logic layer and direct SQL, then drive portal report and export pages through a logged-in
 * Browser and check either the returned HTML or the file written under the site's Downloads
 * folder. The tests share the partial class's _logic, _site, Monday and the field prefix P. Where
 * a page reads computed day results, RecalcData runs before the page is requested. Export pages
 * are posted twice: ButtonImport against the page from Get, then ButtonCreate against the page
 * that import returned.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Microsoft.ApplicationBlocks.Data;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The monthly summary of a period whose last day holds a fault, the Gerhup presences
    /// file of a day worked past its schedule, the machine hours by sector of two machines (and its headings);
    /// the Filosoft file of a short vacation, the Dynamics file of one day's night hours, the 2Soft grid's flags of an eight-hour absence.
    /// </summary>
    public partial class PortalSchedulesTests
    {
        /// <summary>A day worked and Tuesday's fault: the summary of Monday to Tuesday counts the fault.</summary>
        [Fact]
        public void TheMonthlySummaryCountsAFaultOnThePeriodsLastDay()
        {
            // Each test uses its own number, and it reappears in the expected output, as in SP542
            // or 00543.
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 541);
            Worked(idEmployee, Monday);
            // The flag is set before the recalculation so that the recalculation runs with it on.
            _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults = true;
            // The range runs from Monday through Tuesday, and Tuesday has no punches, so Tuesday's
            // fault only exists if the recalculation reaches it; the report date 2026-03-03 is
            // that Tuesday, the period's last day.
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(1), false, true, null);

            string page = Report("Reports/EmployeesMonthWorkResume.aspx", idEmployee, "2026-03-03");

            Assert.Contains("Total Injustified Absence Time:</td><td>8h 0min<", page);
        }

        /// <summary>Monday worked and Tuesday absent all day (its minimum discounted to none): the summary of the two days counts one work day.</summary>
        [Fact]
        public void TheMonthlySummaryCountsNoWorkDayForADayAbsentInFull()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 546);
            Worked(idEmployee, Monday);
            // A 9:00–18:00 absence of 8 hours covers Tuesday's whole schedule, so only Monday
            // counts as worked and the row ends in 1 dia(s).
            Absence(idEmployee, Monday.AddDays(1), 9, 18, 8, Reason("Doctor 546"));
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday.AddDays(1), false, true, null);

            string page = Report("Reports/EmployeesMonthWorkResume.aspx", idEmployee, "2026-03-03");

            Assert.Contains("<td>8h 0min</td><td>9h 0min</td><td>00:00</td><td>08:00</td><td>1 dia(s)</td>", page);
        }

        /// <summary>Monday worked 7:00-20:00 on a 9:00-18:00 schedule, its extra hours approved: the file's two rows.</summary>
        [Fact]
        public void TheGerhupPresencesFileHoldsTheDaysRows()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 542);
            // This value becomes the first column of every row in the exported file.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE Employees SET numberProfessionalSituation = 'SP542' WHERE idEmployees = '" + idEmployee + "'");
            // Punches at 7:00 and 20:00 around a 9:00–18:00 schedule leave two hours before and
            // two hours after it, which are the file's 07:00–09:00 and 18:00–20:00 rows.
            foreach (var punch in new[] { Tuple.Create(7, EntryWork), Tuple.Create(20, ExitWork) })
            {
                Call(_logic.DbMethods, "addMoviment", ("date", Monday.AddHours(punch.Item1)), ("idEmp", idEmployee), ("movimentType", punch.Item2), ("device", Portal), ("workCode", "0"),
                    ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
            _logic.Core.RecalcData(null, idEmployee, Monday, Monday, false, true, null);
            // The WorkResume row only exists after RecalcData, so the approval update has to come
            // after it; run earlier, it would match no row.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE WorkResume SET extraHoursAproved = 1 WHERE idEmployee = '" + idEmployee + "'");
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleExportation");

            const string Url = "ImportExport/GerhupPresences.aspx";
            // The same employee id fills both tree fields, and both dates are Monday, 2 March
            // 2026, so the export covers that one day.
            string[] fields = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", "2026-03-02" };
            string page = browser.Post(Url, browser.Get(Url), fields.Concat(new[] { P + "ButtonImport", "x" }).ToArray());
            browser.Post(Url, page, fields.Concat(new[] { P + "ButtonCreate", "x" }).ToArray());

            // Single over all subfolders requires exactly one matching file; a leftover file of
            // the same name would make the test throw.
            using (XLWorkbook workbook = new XLWorkbook(Directory.GetFiles(Path.Combine(_site.Folder, "Downloads"), "S02_002_Presencas_v1.0_TP.xlsx", SearchOption.AllDirectories).Single()))
            {
                // Skip(1) drops the heading row, and columns 1 to 7 are joined with spaces, so an
                // empty cell shows as the double space in "0000  07:00".
                string[] rows = workbook.Worksheet(1).RowsUsed().Skip(1).Select(r => string.Join(" ", r.Cells(1, 7).Select(c => c.GetString()))).ToArray();
                Assert.Equal(new[] { "SP542 02.03.2026 02.03.2026 0000  07:00 09:00", "SP542 02.03.2026 02.03.2026 0000  18:00 20:00" }, rows);
            }
        }

        /// <summary>A two-hour vacation on a scheduled Monday: the Filosoft file counts its two hours, not half the day.</summary>
        [Fact]
        public void TheFilosoftFileCountsAShortVacationsHours()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 543), vacation = Guid.NewGuid().ToString();
            // The vacation lasts 9:00–11:00 and is stored as 0.25 days; the expected 2 in the file
            // comes from its hours, not from that day fraction.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE Employees SET rhEmployeeNumber = '543' WHERE idEmployees = '" + idEmployee + "'; " +
                "INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, approved, approvedBySuperior) VALUES ('" + vacation + "', '2026-03-02 09:00', '2026-03-02 11:00', 0.25, 1, 1); " +
                "INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations) VALUES (NEWID(), '" + idEmployee + "', '" + vacation + "')");
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleExportation");

            const string Url = "ImportExport/Filosoft.aspx";
            string[] fields = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxRadioButtonList1", "3", P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", "2026-03-02" };
            string page = browser.Post(Url, browser.Get(Url), fields.Concat(new[] { P + "ButtonImport", "x" }).ToArray());
            browser.Post(Url, page, fields.Concat(new[] { P + "ButtonCreate", "x" }).ToArray());

            // Unlike the Gerhup search, this pattern looks only at the top level of Downloads, and
            // Single needs exactly one match.
            using (XLWorkbook workbook = new XLWorkbook(Directory.GetFiles(Path.Combine(_site.Folder, "Downloads"), "Filosoft_*.xlsx").Single()))
            {
                // Column 1 holds the RH number padded to five digits (543 becomes 00543), and
                // column 5 holds the vacation's hours.
                Assert.Equal("00543 2", string.Join(" ", workbook.Worksheet(1).Cell(2, 1).GetString(), workbook.Worksheet(1).Cell(2, 5).GetString()));
            }
        }

        /// <summary>An eight-hour absence consulted on the 2Soft page: the grid shows its food subsidy Yes, its shift subsidy and exclusions No.</summary>
        [Fact]
        public void The2SoftGridShowsAnEightHourAbsencesFlags()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 545), reason = Guid.NewGuid().ToString(), absence = Guid.NewGuid().ToString();
            // The absence is stored with hours 8 and minutes 0 under reason code F45, which the
            // grid row is matched by.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE Employees SET rhEmployeeNumber = '545' WHERE idEmployees = '" + idEmployee + "'; " +
                "INSERT INTO Reasons (idReasons, code, name) VALUES ('" + reason + "', 'F45', 'Falta 45'); " +
                "INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes) VALUES ('" + absence + "', '2026-03-02 09:00', '2026-03-02 18:00', 1, '" + reason + "', 1, 8, 0); " +
                "INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences) VALUES (NEWID(), '" + idEmployee + "', '" + absence + "')");
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleExportation");

            const string Url = "ImportExport/Integration2Soft.aspx";
            // Only the import is posted here, because the assertion reads the grid on the page
            // rather than a created file.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxRadioButtonList1", "2",
                P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", "2026-03-02", P + "ButtonImport", "x");

            // Hours, food subsidy, shift subsidy, excluded from statistics, excluded from processing.
            Assert.Contains("<td>F45</td><td>8</td><td>Horas</td><td>Sim</td><td>Não</td><td>Não</td><td>Não</td>", System.Net.WebUtility.HtmlDecode(page));
        }

        /// <summary>Monday worked 1:00-4:00 in a 22:00-6:00 night, consulted on that day alone: the Dynamics file's three night hours.</summary>
        [Fact]
        public void TheDynamicsFileCountsTheNightHoursOfTheConsultedDay()
        {
            string idEmployee = CoreTests.EmployeeOnDaySchedule(_logic, Monday, 544);
            // differentParameters = 1 is set together with this employee's own night window of
            // 22:00 to 06:00, which wraps past midnight.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE Employees SET differentParameters = 1 WHERE idEmployees = '" + idEmployee + "'; " +
                "INSERT INTO EmployeesParameters (idEmployeesParameters, idEmployees, name, value) VALUES (NEWID(), '" + idEmployee + "', 'initHourNightShift', '2000-01-01 22:00'), (NEWID(), '" + idEmployee + "', 'endHourNightShift', '2000-01-01 06:00')");
            // Punches at 1:00 and 4:00 fall inside that night window, giving the three night hours
            // expected in the file.
            foreach (var punch in new[] { Tuple.Create(1, EntryWork), Tuple.Create(4, ExitWork) })
            {
                Call(_logic.DbMethods, "addMoviment", ("date", Monday.AddHours(punch.Item1)), ("idEmp", idEmployee), ("movimentType", punch.Item2), ("device", Portal), ("workCode", "0"),
                    ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleExportation");

            const string Url = "ImportExport/DynamicsNav.aspx";
            string[] fields = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxRadioButtonList1", "3", P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", "2026-03-02" };
            string page = browser.Post(Url, browser.Get(Url), fields.Concat(new[] { P + "ButtonImport", "x" }).ToArray());
            browser.Post(Url, page, fields.Concat(new[] { P + "ButtonCreate", "x" }).ToArray());

            // The file must hold exactly one line, with the padded number 00544, TS05, any third
            // field, 3 hours and H.
            Assert.Matches("^00544;TS05;[^;]*;3;H$", File.ReadAllLines(Directory.GetFiles(Path.Combine(_site.Folder, "Downloads"), "Dynamics*.txt").Single()).Single());
        }

        /// <summary>Two machines' hours in a sector, the list of machines headed by All: each machine's minutes and cost under the grid's captions.</summary>
        [Fact]
        public void TheMachineHoursBySectorListEachMachinesMinutes()
        {
            DataLayer.DataLayer db = _logic.DbMethods;
            // The value AddOrUpdateSectors returns is used below as the sector id of each
            // movement.
            string sector = db.AddOrUpdateSectors("-1", 54, "Corte 54", true, false, ""), task = Guid.NewGuid().ToString();
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "INSERT INTO TaskManagement (idTaskManagement, code, name, active) VALUES ('" + task + "', 954, 'Tarefa 54', 1)");
            // The machines run 90 and 30 minutes at price 10, so their costs are 90/60 × 10 =
            // 15.00 and 30/60 × 10 = 5.00.
            foreach (var machine in new[] { Tuple.Create(5401, "Prensa 54", 90), Tuple.Create(5402, "Serra 54", 30) })
            {
                string id = Guid.NewGuid().ToString();
                // Each movement ends at Monday 9:00 plus the machine's minutes; for the press that
                // is 10:30, formatted as yyyy-MM-dd HH:mm.
                SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text,
                    "INSERT INTO Machines (idMachines, code, name, price, active) VALUES ('" + id + "', " + machine.Item1 + ", '" + machine.Item2 + "', 10, 1); " +
                    "INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idMachines, idSectors, idTaskManagement, startDate, endDate) " +
                    "VALUES (NEWID(), '" + id + "', '" + sector + "', '" + task + "', '2026-03-02 09:00', '" + Monday.AddHours(9).AddMinutes(machine.Item3).ToString("yyyy-MM-dd HH:mm") + "')");
            }
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleTaskManagement");

            const string Url = "Reports/ReportTaskManagementMachineHoursBySector.aspx";
            string page = browser.Get(Url);
            // On the first load, the list must show the localized All entry ahead of both
            // machines, in that order.
            Assert.Matches(">\\s*" + time.track.logic.Resources.Localization.Resx.AllM + "\\s*<[\\s\\S]*>\\s*Prensa 54\\s*<[\\s\\S]*>\\s*Serra 54\\s*<", page);
            // Each matched checkbox's value becomes a name/value pair for the list box field,
            // which selects both machines in the post.
            string[] machines = Regex.Matches(page, "listBox\" type=\"checkbox\" id=\"[^\"]*\" value=\"(\\d+)\" />\\s*<label[^>]*>(Prensa|Serra) 54<").Cast<Match>()
                .SelectMany(m => new[] { P + "ASPxDropDownEdit1$listBox", m.Groups[1].Value }).ToArray();
            // The report is posted with both machines selected and Monday as its only day.
            page = browser.Post(Url, page, machines.Concat(new[] { P + "ASPxDateEdit1", "2026-03-02", P + "ASPxDateEdit2", "2026-03-02", P + "ASPxButtonReport", "x" }).ToArray());

            // The grid's headings are its columns' captions, no raw field of the query.
            Assert.Matches("<tr>\\s*<th><a [^>]*>" + string.Join("</a></th><th><a [^>]*>", "Task", "Sector", "Machine", "Total Minutos", "Value", "Who started", "Who finished") + "</a></th>\\s*</tr>", page);
            // [.,] accepts either decimal separator, and [^\n]* keeps the sector, machine, minutes
            // and cost on one line.
            Assert.Matches("<td>Corte 54</td>[^\\n]*<td>Prensa 54</td>[^\\n]*<td>90</td>[^\\n]*<td>15[.,]00</td>", page);
            Assert.Matches("<td>Corte 54</td>[^\\n]*<td>Serra 54</td>[^\\n]*<td>30</td>[^\\n]*<td>5[.,]00</td>", page);
        }
    }
}
