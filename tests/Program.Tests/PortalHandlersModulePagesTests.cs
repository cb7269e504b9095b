/*
 * Tests for module pages that drive each page the way a browser would. Each test seeds rows with
 * Execute, whose SQL takes the Guid given as @id. It then logs in, either plainly or through
 * LogInWithModules for pages behind a module check. A page is first fetched with Get, and that
 * page is handed to Post along with the fields, whose names carry the prefix P. Results are
 * checked in the returned HTML, in a data source page, in the database through Scalar, or in a
 * file the page writes under _site.Folder.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>The module pages through their post-backs, behind the login and module checks.</summary>
    public partial class PortalHandlersTests
    {
        /// <summary>An administrator's proof-of-life reports and dashboard list an employee's proof of the period.</summary>
        [Fact]
        public void TheProofOfLifeReportsListAnEmployeesProof()
        {
            // Fresh ids on every run, so the seeded rows don't collide with rows left by other
            // tests in the same database.
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep prova')", dep);
            // The employee is tied to the department so that the dashboard source can report the
            // department's name next to her.
            Execute("INSERT INTO Employees (idEmployees, name, number, rhEmployeeNumber, idDepartment, enable) VALUES (@id, 'Rita Prova', '81', '81', '" + dep + "', 1)", emp);
            // The proof, dated 2026-11-10, falls inside the November 2026 period posted below. The
            // valid flag of 1 is what the dashboard counts as a success.
            Execute("INSERT INTO EmployeesProofOfLife (idEmployeesProofOfLife, idEmployees, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid) " +
                "VALUES (@id, '" + emp + "', '2026-11-10', '2027-11-10', '2026-11-10', 'Entregue', 1)", Guid.NewGuid());
            Browser browser = LogInWithModules("ModuleProofOfLife");
            // Alternating field names and values, shared by the three pages below. Indexes 0 to 3
            // are the two dates and 4 to 5 the report button.
            string[] period = { P + "ASPxDateEditStartDate", "2026-11-01", P + "ASPxDateEditEndDate", "2026-11-30", P + "ASPxButtonReport", "x" };

            const string Url = "Temperature/ProofOfLifeReport.aspx";
            // The Get supplies the page's state for the post-back, and the report button then
            // builds the report.
            string page = browser.Post(Url, browser.Get(Url), period);
            // Only the HTML from the report viewer onward is searched, so the name can't be
            // matched in another part of the page. When the viewer is absent, IndexOf gives -1,
            // Math.Max turns it into 0, and the whole page is searched.
            Assert.Contains("Rita Prova", page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\""))));

            // The employees' report with its filter as it opens (its first item, all).
            const string Employees = "Temperature/ProofOfLifeReportEmployees.aspx";
            page = browser.Get(Employees);
            // The radio list opens with its value 0 item checked.
            Assert.Contains("value=\"0\" checked=\"checked\"", page);
            // The dates and the radio list are sent without the button name first, then the button
            // is added from period[4] and period[5].
            page = browser.Post(Employees, page, period[0], period[1], period[2], period[3], P + "ASPxRadioButtonList", "0", period[4], period[5]);
            Assert.Contains("Rita Prova", page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\""))));

            // The dashboard's Consult reads its source for the dates posted.
            page = browser.Post("Common/ProofOfLifeDashboard.aspx", browser.Get("Common/ProofOfLifeDashboard.aspx"), period[0], period[1], period[2], period[3], P + "ASPxRadioButtonList", "0", P + "ASPxButtonConsult", "x");
            // The src is asserted in its HTML-encoded form, with &amp; between the query values.
            Assert.Contains("src=\"../Temperature/ProofOfLifeDashboardSource.aspx?startDate=2026-11-01&amp;endDate=2026-11-30&amp;optionSelected=0\"", page);
            // The source is fetched directly with optionSelected=2, not with the 0 that the
            // Consult wrote into the src.
            string source = browser.Get("Temperature/ProofOfLifeDashboardSource.aspx?startDate=2026-11-01&endDate=2026-11-30&optionSelected=2");
            // Rita's row carries her number, her name, the department's name and the proof's date
            // as yyyy-MM-dd.
            Assert.Contains("\"Number\": \"81\",\"Name\": \"Rita Prova\",\"Department\": \"Dep prova\",\"DateProofOfLife\": \"2026-11-10\"", source);
            // Her single valid proof gives a 2026 total of one success, with no pending and no
            // suspended.
            Assert.Contains("{year: \"2026\", totalPendent: 0, totalSuspended: 0, totalSuccess: 1}", source);
        }

        /// <summary>A news item is saved with a type of the list, and a terminal with a brand and a model of the lists.</summary>
        [Fact]
        public void ANewsItemAndADeviceAreSaved()
        {
            Browser browser = LogIn();
            const string News = "News/AddEditNews.aspx";
            string page = browser.Get(News);
            // The type's option value is taken from the page by its visible text "Eventos", not
            // assumed. The other fields fill the item, and the editor posts its HTML as the
            // description.
            page = browser.Post(News, page, P + "ASPxTextBoxName", "Festa de Natal", P + "ASPxComboBoxType", Regex.Match(page, "<option value=\"(\\d+)\">\\s*Eventos").Groups[1].Value,
                P + "ASPxDateEditStart", "2026-12-01", P + "ASPxDateEditStop", "2026-12-31", P + "DemoHtmlEditor", "<p>Jantar</p>", P + "ButtonSave", "x");
            // The Guid.Empty only fills Scalar's @id, which this SQL doesn't use. The join checks
            // that the saved item points to the type named Eventos.
            Assert.Equal("Eventos", Scalar("SELECT nt.name FROM News n JOIN NewsType nt ON nt.idNewsType = n.idNewsType WHERE n.name = 'Festa de Natal' AND n.description = '<p>Jantar</p>'", Guid.Empty));

            // The brand chosen lists its models; the first (ZKTeco's ASPFFP01) is the terminal's.
            const string Device = "Configurations/AddDevice.aspx";
            page = browser.Get(Device);
            // Posting only the brand makes the page return its model list for that brand.
            page = browser.Post(Device, page, P + "ASPxComboBoxBrand", Regex.Match(page, "<option value=\"(\\d+)\">\\s*ZKTeco").Groups[1].Value);
            // The model is read from the option marked selected in the returned page.
            string model = Regex.Match(page, "<option value=\"(\\d+)\" selected=\"selected\">\\s*ASPFFP01").Groups[1].Value;
            // An empty match means no selected ASPFFP01 option was found, so the save below would
            // carry no model.
            Assert.NotEqual("", model);
            browser.Post(Device, page, P + "ASPxComboBoxModel", model, P + "ASPxTextBoxName", "Entrada", P + "ASPxTextBoxIP", "127.0.0.1", P + "ASPxTextBoxPort", "4370",
                P + "ASPxTextBoxNumber", "1", P + "ASPxTextBoxSerialNumber", "SN-43", P + "ButtonSave", "x");
            // SQL Server writes uniqueidentifiers in upper case, hence the case-insensitive
            // compare of the two concatenated ids.
            Assert.Equal("7d2495a1-fa23-40a0-a1f2-5f387ebd768b6898426b-2de3-4d5f-9e54-b9cc899f6003", Scalar("SELECT CONVERT(nvarchar(36), type) + CONVERT(nvarchar(36), idDevicesTypeModel) FROM Devices WHERE name = 'Entrada' AND serialNumber = 'SN-43'", Guid.Empty).ToString(), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The canteen plates report counts, per day and plate, the plates reserved, confirmed and cancelled; its Excel button writes one row per reservation.</summary>
        [Fact]
        public void TheCanteenPlatesReportListsItsRows()
        {
            Guid menu = Guid.NewGuid(), fish = Guid.NewGuid(), meat = Guid.NewGuid(), fishDay = Guid.NewGuid(), meatDay = Guid.NewGuid(), ana = Guid.NewGuid(), rui = Guid.NewGuid();
            // A random suffix keeps the menu's name unique, so the option regex on the report page
            // finds only this menu.
            string name = "Menu " + menu.ToString("N").Substring(0, 6);
            Execute("INSERT INTO CanteenMenu (id, name) VALUES (@id, '" + name + "')", menu);
            Execute("INSERT INTO CanteenPlates (id, name) VALUES (@id, 'Bacalhau')", fish);
            Execute("INSERT INTO CanteenPlates (id, name) VALUES (@id, 'Frango')", meat);
            Execute("INSERT INTO CanteenMenuPlates (id, idCanteenMenu, idCanteenPlates, date, submenuNumber) VALUES (@id, '" + menu + "', '" + fish + "', '2026-11-10', 1)", fishDay);
            Execute("INSERT INTO CanteenMenuPlates (id, idCanteenMenu, idCanteenPlates, date, submenuNumber) VALUES (@id, '" + menu + "', '" + meat + "', '2026-11-10', 2)", meatDay);
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ana Prato', '431', 1)", ana);
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Rui Prato', '432', 1)", rui);
            // Each string finishes the VALUES list after the opening quote, giving employee,
            // plate-of-day, checkIn and canceled. Ana has checked in for the fish. Rui has only
            // reserved the fish, and his meat reservation is cancelled.
            foreach (string reservation in new[] { ana + "', '" + fishDay + "', 1, 0", rui + "', '" + fishDay + "', 0, 0", rui + "', '" + meatDay + "', 0, 1" })
            {
                Execute("INSERT INTO CanteenMenuReservations (id, idEmployees, idCanteenMenuPlates, checkIn, canceled) VALUES (@id, '" + reservation + ")", Guid.NewGuid());
            }
            Browser browser = LogIn();

            const string Url = "Canteen/ReportCanteenMenuReservationPlates.aspx";
            string page = browser.Get(Url);
            // The menu's option is found by its name, and the month of November 2026 covers both
            // plates of the day.
            page = browser.Post(Url, page, P + "ASPxComboBoxMenu", Regex.Match(page, "<option value=\"(\\d+)\">\\s*" + name).Groups[1].Value,
                P + "ASPxDateEditStartDate", "2026-11-01", P + "ASPxDateEditEndDate", "2026-11-30", P + "ASPxButtonConsult", "x");
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            // For Bacalhau, two reservations (Ana and Rui) give reserved 2, Ana's check-in gives
            // confirmed 1, and none is cancelled.
            Assert.Matches("<td>2026-11-10</td><td>Bacalhau</td><td>2</td><td>1</td><td>0</td>", document);
            // For Frango, Rui's single reservation gives reserved 1, confirmed 0 and cancelled 1.
            Assert.Matches("<td>2026-11-10</td><td>Frango</td><td>1</td><td>0</td><td>1</td>", document);

            // An image button posts its click as name.x and name.y coordinates. The page answers
            // with a script that opens the file it wrote.
            string opened = browser.Post(Url, page, P + "ImageButtonXLS.x", "1", P + "ImageButtonXLS.y", "1");
            // The file name is taken from the window.open script's path under Downloads/Excel.
            string file = Regex.Match(opened, @"window\.open\('[^']*Downloads/Excel/(Pratos_[^']+\.xlsx)'").Groups[1].Value;
            using (XLWorkbook workbook = new XLWorkbook(Path.Combine(_site.Folder, "Downloads", "Excel", file)))
            {
                IXLWorksheet sheet = workbook.Worksheet(1);
                // Row 1 is taken as the header, and row 2 is Ana's checked-in fish reservation,
                // with True in column 9.
                Assert.Equal("431 Ana Prato Bacalhau True", string.Join(" ", sheet.Cell(2, 1).GetString(), sheet.Cell(2, 2).GetString(), sheet.Cell(2, 5).GetString(), sheet.Cell(2, 9).GetString()));
                // Row 4 is Rui's cancelled Frango reservation, with True in column 7.
                Assert.Equal("432 Rui Prato Frango True", string.Join(" ", sheet.Cell(4, 1).GetString(), sheet.Cell(4, 2).GetString(), sheet.Cell(4, 5).GetString(), sheet.Cell(4, 7).GetString()));
            }
        }

        /// <summary>The PHC export writes each checked employee's approved extra hours and absences with the department's code.</summary>
        [Fact]
        public void ThePhcExportWritesEachEmployeesHoursAndAbsences()
        {
            Guid dep = Guid.NewGuid(), ana = Guid.NewGuid(), rui = Guid.NewGuid(), absence = Guid.NewGuid(), longAbsence = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name, code) VALUES (@id, 'Armazem', 'CC7')", dep);
            foreach (Guid emp in new[] { ana, rui })
            {
                // The conditional supplies both the name and the closing of the number literal for
                // each of the two employees.
                Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, '" + (emp == ana ? "Ana Armazem', '51'" : "Rui Armazem', '52'") + ", '" + dep + "', 1)", emp);
            }
            // Ana's day carries 01:30 of approved extra hours, stored as a time on the date
            // 1900-01-01.
            Execute("INSERT INTO WorkResume (idWorkResume, idEmployee, date, extraHours, extraHoursAproved) VALUES (@id, '" + ana + "', '2026-12-01', '1900-01-01 01:30', 1)", Guid.NewGuid());
            Execute("INSERT INTO ExtraHours (idExtraHours, idEmployees, date, dateOfProccess, idTypeExtraHours, quantity) VALUES (@id, '" + ana + "', '2026-12-01', '2026-12-01', '195c9bcd-dd1d-4396-b276-58519eb3b540', '1.5')", Guid.NewGuid());
            // Rui's one-day absence of 8 hours appears in the file as 0000000080.
            Execute("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes) VALUES (@id, '2026-12-03', '2026-12-03', 1, '64696ecc-4ffd-4e76-b646-67b947444cbb', 1, 8, 0)", absence);
            Execute("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences) VALUES (@id, '" + rui + "', '" + absence + "')", Guid.NewGuid());
            // An absence of 25 hours keeps its whole day in the file: 25,0, not 1,0.
            Execute("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes) VALUES (@id, '2026-12-07', '2026-12-08', 2, '64696ecc-4ffd-4e76-b646-67b947444cbb', 1, 25, 0)", longAbsence);
            Execute("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences) VALUES (@id, '" + rui + "', '" + longAbsence + "')", Guid.NewGuid());
            // The export page needs the ModuleExportation module in the session.
            Browser browser = LogInWithModules("ModuleExportation");

            const string Url = "ImportExport/Phc.aspx";
            string page = browser.Get(Url);
            Assert.Contains("value=\"0\" checked=\"checked\"", page);
            // Each employee is posted under both the tree's N and S field names. The radio list
            // stays at 0, and December 2026 is the period.
            string[] fields = { P + "ddNodes$TreeDeps$N", ana.ToString(), P + "ddNodes$TreeDeps$N", rui.ToString(), P + "ddNodes$TreeDeps$S", ana.ToString(), P + "ddNodes$TreeDeps$S", rui.ToString(),
                P + "ASPxRadioButtonList1", "0", P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-31" };
            // ButtonImport is posted first, and its returned page is the state from which
            // ButtonCreate then writes the file.
            page = browser.Post(Url, page, fields.Concat(new[] { P + "ButtonImport", "x" }).ToArray());
            browser.Post(Url, page, fields.Concat(new[] { P + "ButtonCreate", "x" }).ToArray());

            // Single expects exactly one PHC_*.txt in Downloads, so a file left by an earlier run
            // makes this test fail.
            string file = File.ReadAllText(Directory.GetFiles(Path.Combine(_site.Folder, "Downloads"), "PHC_*.txt").Single());
            // Each line is fixed width: the number padded to 11 digits, the name padded with
            // spaces, then the date, a code, the amounts and the department's code CC7.
            Assert.Contains("000 00000000051 Ana Armazem          2026-12-01 02 0000000150 0001000000 Default CC7 ", file);
            Assert.Contains("000 00000000052 Rui Armazem          2026-12-03 01 0000000080 0000000000 Fault CC7 ", file);
            // The 25-hour absence starting on 2026-12-07 appears as 0000000250.
            Assert.Contains("000 00000000052 Rui Armazem          2026-12-07 01 0000000250 0000000000 Fault CC7 ", file);
        }

        /// <summary>The temperature dashboard lists today's records with their terminal: all, or those of the option chosen.</summary>
        [Fact]
        public void TheTemperatureDashboardListsTodaysRecords()
        {
            Guid device = Guid.NewGuid();
            // The device is disabled (enable 0), yet its name is still expected next to both
            // records.
            Execute("INSERT INTO Devices (idDevices, name, enable) VALUES (@id, 'Termometro 74', 0)", device);
            // Each string supplies temperature and type: 38.2 of type 1 and 36.4 of type 2, both
            // dated today.
            foreach (string record in new[] { "38.2, 1", "36.4, 2" })
            {
                Execute("INSERT INTO TemperatureRecord (idTemperatureRecord, date, idDevices, temperature, type) VALUES (@id, '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '" + device + "', " + record + ")", Guid.NewGuid());
            }
            Browser browser = LogInWithModules("ModuleTemperature");

            const string Url = "Common/DashTemperature.aspx", Source = "Temperature/DashTemperatureSource.aspx";
            string page = browser.Get(Url);
            // Without a post, the source lists all of today's records.
            string all = browser.Get(Source);
            // The temperature comes back with a decimal comma. The record at 38.2 gets the class
            // red and the one at 36.4 gets green.
            Assert.Contains("\"EmployeeClass\": \"red\", \"Temperature\": \"38,2\"", all);
            Assert.Contains("\"EmployeeClass\": \"green\", \"Temperature\": \"36,4\"", all);
            Assert.Equal(2, Regex.Matches(all, "\"Device\": \"Termometro 74\"").Count);

            // Choosing option 1 is kept by the site for the next Get of the source, which then
            // lists only the 38.2 record.
            browser.Post(Url, page, P + "ASPxRadioButtonList", "1");
            string elevated = browser.Get(Source);
            Assert.Contains("\"Temperature\": \"38,2\"", elevated);
            Assert.DoesNotContain("36,4", elevated);
        }

        /// <summary>The temperature report counts a day's records per type and hour, with the day's total.</summary>
        [Fact]
        public void TheTemperatureReportCountsTheRecordsOfEachHour()
        {
            // Each string closes the time literal and adds temperature and type, so both records
            // fall in hour 8 of 2026-10-07.
            foreach (string record in new[] { "08:00', 38.2, 1", "08:05', 36.4, 2" })
            {
                Execute("INSERT INTO TemperatureRecord (idTemperatureRecord, date, temperature, type) VALUES (@id, '2026-10-07 " + record + ")", Guid.NewGuid());
            }
            Browser browser = LogInWithModules("ModuleTemperature");

            const string Url = "Temperature/TemperatureReport.aspx";
            string page = browser.Post(Url, browser.Get(Url), P + "ASPxRadioButtonList", "0", P + "ASPxDateEditStart", "2026-10-07", P + "ASPxDateEditStop", "2026-10-07", P + "ASPxButtonReport", "x");
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            // These are 24 hour cells, with 8 zeros for hours 0 to 7, a 1 for hour 8 and 15 zeros
            // for hours 9 to 23.
            string hours = string.Concat(Enumerable.Repeat("<td>0</td>", 8)) + "<td>1</td>" + string.Concat(Enumerable.Repeat("<td>0</td>", 15));
            // The day is shown as dd-MM-yyyy, and the last cell is the day's total of 1 for each
            // type.
            Assert.Contains("<tr><td>07-10-2026</td><td>Elevated temperature</td>" + hours + "<td>1</td></tr>", document);
            Assert.Contains("<tr><td>07-10-2026</td><td>Normal temperature</td>" + hours + "<td>1</td></tr>", document);
        }

        /// <summary>An administrator logged in, with the session's licence given the modules.</summary>
        private Browser LogInWithModules(string modules)
        {
            // The gate page is written into the site's folder and backed by the test type
            // ModulesBehindGate.
            string page = Path.Combine(_site.Folder, "Common", "ModulesBehindGate.aspx");
            // The page is written only when missing, so later calls reuse the same file.
            if (!File.Exists(page))
            {
                File.WriteAllText(page, "<%@ Page Language=\"C#\" AutoEventWireup=\"false\" Inherits=\"Program.Tests.ModulesBehindGate\" %>");
            }
            Browser browser = LogIn();
            // The module list goes to the gate page as its module query value, through the same
            // browser whose login session is returned.
            browser.Get("Common/ModulesBehindGate.aspx?module=" + modules);
            return browser;
        }
    }
}
