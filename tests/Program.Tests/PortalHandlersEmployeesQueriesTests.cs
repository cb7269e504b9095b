/*
 * Exercises portal pages end to end: each test seeds rows through Execute, the DataLayer or its
 * own SQL command, logs a Browser in, then gets or posts the page's form and checks the returned
 * HTML, the dashboard's source text, a workbook the page writes under Downloads/Excel, or rows
 * read back from the database. Posts name fields with the content placeholder's prefix P, and each
 * Post is given the HTML of the form it answers, so a page is fetched before it is posted. Pages
 * behind a module are reached only after LogInWithModules or LogInWithExportation. The import and
 * export tests share one PortalSite, so their employee numbers must stay distinct.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using time.track.logic.Resources.Localization;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's pages whose queries give what the pages read, through the web host
    /// behind the login and module checks: the proof-of-life report's state, the day resume's
    /// weekday, the dashboard's devices and exceptions, the contacts, a telework picture, the
    /// history of the data changes, the employees' Excel export and a sector's employees.
    /// </summary>
    public partial class PortalHandlersTests
    {
        /// <summary>The employees' proof-of-life report prints each proof's state: Ana's valid one normal, Rui's invalid one suspended.</summary>
        [Fact]
        public void TheProofOfLifeReportPrintsEachProofsState()
        {
            // New GUIDs keep these rows apart from any other test's rows in the same database.
            Guid dep = Guid.NewGuid(), ana = Guid.NewGuid(), rui = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep prova 46')", dep);
            // Both employees get the same department and one proof each; only the valid flag
            // differs, so the state column's difference comes from that flag alone.
            foreach (Guid emp in new[] { ana, rui })
            {
                string number = emp == ana ? "461" : "462";
                Execute("INSERT INTO Employees (idEmployees, name, number, rhEmployeeNumber, idDepartment, enable) VALUES (@id, '" + (emp == ana ? "Ana" : "Rui") + " Prova', '" + number + "', '" + number + "', '" + dep + "', 1)", emp);
                // The proof's day lies inside the month range posted below, so both proofs fall in
                // the report; valid is 1 for the first employee and 0 for the second.
                Execute("INSERT INTO EmployeesProofOfLife (idEmployeesProofOfLife, idEmployees, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid) " +
                    "VALUES (@id, '" + emp + "', '2027-03-10', '2028-03-10', '2027-03-10', '', " + (emp == ana ? 1 : 0) + ")", Guid.NewGuid());
            }
            // The report page sits behind the proof-of-life module, so this session is given it at
            // log-in.
            Browser browser = LogInWithModules("ModuleProofOfLife");

            const string Url = "Temperature/ProofOfLifeReportEmployees.aspx";
            // Post takes the URL, the HTML the form came from, then alternating field names and
            // values; sending the report button's name with any value presses it.
            string page = browser.Post(Url, browser.Get(Url), P + "ASPxDateEditStartDate", "2027-03-01", P + "ASPxDateEditEndDate", "2027-03-31", P + "ASPxRadioButtonList", "0", P + "ASPxButtonReport", "x");
            // Searches start at the document viewer's marker so the asserts read the report, not
            // the form; if the marker is absent, IndexOf gives -1 and Math.Max keeps the whole
            // page instead of throwing.
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            // Cells in column order: number, name, department, proof state.
            Assert.Contains("<td>461</td><td>Ana Prova</td><td>Dep prova 46</td><td>Normal</td>", document);
            Assert.Contains("<td>462</td><td>Rui Prova</td><td>Dep prova 46</td><td>Suspended</td>", document);
        }

        /// <summary>The day resume without extra hours prints each day's weekday and its observations as the day's details.</summary>
        [Fact]
        public void TheDayResumeWithoutExtraHoursPrintsEachDaysWeekdayAndDetails()
        {
            // The same seeding pattern as the proof report: one department, two employees, one row
            // each.
            Guid dep = Guid.NewGuid(), ana = Guid.NewGuid(), rui = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep resumo 46')", dep);
            foreach (Guid emp in new[] { ana, rui })
            {
                // The ternary supplies the name, its closing quote and the number literal
                // together, so the built SQL stays balanced for either employee.
                Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, '" + (emp == ana ? "Ana Resumo', '463'" : "Rui Resumo', '464'") + ", '" + dep + "', 1)", emp);
                // m1 and m2 are the day's first and last marks; expected and effective hours are
                // times stored on 1900-01-01, and the differing observations tell the two rows
                // apart.
                Execute("INSERT INTO WorkResume (idWorkResume, idEmployee, date, m1, m2, expectedWorkHours, efectiveWorkHours, observations) VALUES (@id, '" + emp + "', '2026-12-01', " +
                    "'2026-12-01 09:00', '2026-12-01 18:00', '1900-01-01 08:00', '1900-01-01 08:00', '" + (emp == ana ? "Formacao" : "Visita") + "')", Guid.NewGuid());
            }
            // This report needs no module, so the plain log-in serves.
            Browser browser = LogIn();

            const string Url = "Reports/EmployeeDayResume.aspx?extraHours=false";
            // The tree's N and S fields are posted once per employee, selecting both; the same day
            // in both date edits limits the report to one day.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", ana.ToString(), P + "ddNodes$TreeDeps$N", rui.ToString(), P + "ddNodes$TreeDeps$S", ana.ToString(),
                P + "ddNodes$TreeDeps$S", rui.ToString(), P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-01", P + "ASPxButtonReport", "x");
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            // The 1st of December 2026 is a Tuesday, named in English as the other days.
            string weekDay = "<td>2026-12-01</td><td>Tuesday</td><td>09:00</td><td>18:00</td>";
            // Regex.Escape makes the expected cells literal, and [^\n]* lets other cells sit
            // between them and the observation while keeping the match on one line of HTML.
            Assert.Matches(Regex.Escape(weekDay) + "[^\n]*<td>Formacao</td>", document);
            Assert.Matches(Regex.Escape(weekDay) + "[^\n]*<td>Visita</td>", document);
            // Each heading over its column: the absence's information, then the day's details.
            Assert.Contains("<td>" + Resx.Delay + "</td><td>" + Resx.InfoAbsence + "</td><td>" + Resx.Details + "</td></tr>", document);
        }

        /// <summary>
        /// The dashboard's source lists two terminals with their last communication (the latest of
        /// their log) and two employees' days with exceptions with their photos.
        /// </summary>
        [Fact]
        public void TheDashboardListsTheDevicesAndTheExceptions()
        {
            // The DataLayer is opened straight on the site's connection string to seed devices and
            // logs as the application stores them.
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // Two terminals, numbered 461 and 462, whose names end in -1 and -2.
            foreach (int n in new[] { 1, 2 })
            {
                // The result, cast to string, is the new device's id, which InsertDeviceLog then
                // takes.
                string device = (string)LogicDatabase.Call(db, "addDevices", ("name", "Portaria 46-" + n), ("enable", true), ("number", 460 + n), ("isTimeDevice", true));
                // Two logs a day apart, each at a minute equal to n; the dashboard must report the
                // later one, so the first terminal shows 09:01:00 and the second 09:02:00.
                db.InsertDeviceLog(device, "Portaria 46-" + n, new DateTime(2026, 12, 10, 8, n, 0));
                db.InsertDeviceLog(device, "Portaria 46-" + n, new DateTime(2026, 12, 11, 9, n, 0));
            }
            Guid ana = Guid.NewGuid(), rui = Guid.NewGuid();
            // The photo column holds a file name; the dashboard writes it under ../images/.
            Execute("INSERT INTO Employees (idEmployees, name, number, enable, photo) VALUES (@id, 'Ana Excecao', '465', 1, 'defaultWomen.gif')", ana);
            Execute("INSERT INTO Employees (idEmployees, name, number, enable, photo) VALUES (@id, 'Rui Excecao', '466', 1, 'defaultMen.gif')", rui);
            foreach (Guid emp in new[] { ana, rui })
            {
                // Unlike the device logs, this day is dated from the run's clock, one day back,
                // with hasExceptions and existExceptions set and no fault or lateness.
                Execute("INSERT INTO WorkResume (idWorkResume, idEmployee, date, hasExceptions, existExceptions, fault, late) VALUES (@id, '" + emp + "', '" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "', 1, 1, 0, 0)", Guid.NewGuid());
            }
            Browser browser = LogIn();

            // The dashboard source is fetched by a plain GET; its entries are matched as text, not
            // parsed.
            string source = browser.Get("Common/DashboardSource.aspx");

            // The date is the later of the two logs, not the first one inserted.
            Assert.Contains("\"name\": \"Portaria 46-1\", \"ImageMovimentType\": \"../images/Devices/96x96/GRFF210.png\", \"connectedImage\": \"../images/desativado.png\", \"date\": \"2026-12-11 09:01:00\"}", source);
            Assert.Contains("\"name\": \"Portaria 46-2\", \"ImageMovimentType\": \"../images/Devices/96x96/GRFF210.png\", \"connectedImage\": \"../images/desativado.png\", \"date\": \"2026-12-11 09:02:00\"}", source);
            // The pattern is literal text; its dots match any character, which still includes the
            // dots themselves.
            Assert.Matches("\"user\": \"Ana Excecao\", \"photo\": \"../images/defaultWomen.gif\"", source);
            Assert.Matches("\"user\": \"Rui Excecao\", \"photo\": \"../images/defaultMen.gif\"", source);
        }

        /// <summary>
        /// The contacts of a department list its employees with their initials; their Excel export
        /// writes them under the grid's headers, Eva's without a number.
        /// </summary>
        [Fact]
        public void TheContactsListEachEmployeesInitials()
        {
            // One department holds all three contacts, so consulting it lists them all.
            Guid dep = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep contactos 46')", dep);
            // The first two employees have a number, initials and a company email but no phones.
            Execute("INSERT INTO Employees (idEmployees, name, number, initials, companyEmail, idDepartment, enable) VALUES (@id, 'Ana Contacto', '467', 'AC', 'ana@empresa.pt', '" + dep + "', 1)", Guid.NewGuid());
            Execute("INSERT INTO Employees (idEmployees, name, number, initials, companyEmail, idDepartment, enable) VALUES (@id, 'Rui Contacto', '468', 'RC', 'rui@empresa.pt', '" + dep + "', 1)", Guid.NewGuid());
            // The third has a phone but no number and no email.
            Execute("INSERT INTO Employees (idEmployees, name, initials, companyPhone, idDepartment, enable) VALUES (@id, 'Eva Contacto', 'EC', '210000466', '" + dep + "', 1)", Guid.NewGuid());
            Browser browser = LogIn();

            const string Url = "Employees/EmployeeContacts.aspx";
            // The department is chosen in the tree and the Consult button pressed.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", dep.ToString(), P + "ddNodes$TreeDeps$S", dep.ToString(), P + "ASPxButtonConsult", "x");

            // Empty phone and mobile cells show as "..." in the grid.
            Assert.Contains("<td>AC</td><td>467</td><td>Ana Contacto</td><td>...</td><td>...</td><td>ana@empresa.pt</td>", page);
            Assert.Contains("<td>RC</td><td>468</td><td>Rui Contacto</td><td>...</td><td>...</td><td>rui@empresa.pt</td>", page);

            // An image button is posted as its .x and .y coordinates; the consulted page is reused
            // and the tree's selection sent again so the export covers the same department.
            string opened = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", dep.ToString(), P + "ddNodes$TreeDeps$S", dep.ToString(), P + "ImageButtonXLS.x", "1", P + "ImageButtonXLS.y", "1");
            // The export answers with a window.open script pointing at the file under
            // Downloads/Excel; the group captures its name, and is empty when no such script
            // exists, which the next assert rules out.
            string file = Regex.Match(opened, @"window\.open\('[^']*Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value;
            Assert.NotEqual("", file);
            // The workbook is read from the site's folder on disk, where the page wrote it.
            using (XLWorkbook workbook = new XLWorkbook(Path.Combine(_site.Folder, "Downloads", "Excel", file)))
            {
                // Each used row becomes its first six cells joined by "|"; an empty cell gives an
                // empty string.
                string[] rows = workbook.Worksheet(1).RowsUsed().Select(r => string.Join("|", r.Cells(1, 6).Select(c => c.GetString()))).ToArray();
                // The first row holds the grid's headers, in export column order.
                Assert.Equal(Resx.Number + "|" + Resx.Initials + "|" + Resx.Name + "|" + Resx.Phone + "|" + Resx.Mobile + "|" + Resx.Email, rows[0]);
                // The data rows are sorted ordinally, because their order is not what is checked:
                // "467" and "468" sort before "|EC", as '4' comes before '|', giving the expected
                // order, with a missing number or email exported empty rather than "...".
                Assert.Equal(new[] { "467|AC|Ana Contacto|...|...|ana@empresa.pt", "468|RC|Rui Contacto|...|...|rui@empresa.pt", "|EC|Eva Contacto|210000466|...|" }, rows.Skip(1).OrderBy(r => r, StringComparer.Ordinal).ToArray());
            }
        }

        /// <summary>A telework movement's pictures are listed with the movement's date and the employee's number.</summary>
        [Fact]
        public void ATeleworkMovementsPicturesAreListed()
        {
            Guid emp = Guid.NewGuid(), movement = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ana Casa', '469', 1)", emp);
            Execute("INSERT INTO Moviments (idMoviments, idEmployee, date) VALUES (@id, '" + emp + "', '2026-12-02 09:30')", movement);
            byte[] picture;
            // A 4x4 bitmap encoded once as PNG gives the bytes both pictures store.
            using (Bitmap bitmap = new Bitmap(4, 4))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                picture = stream.ToArray();
            }
            foreach (Guid id in new[] { first, second })
            {
                // The picture is binary, so a command of its own binds the byte array, the id and
                // the movement as parameters.
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(_site.ConnectionString))
                {
                    connection.Open();
                    System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("INSERT INTO TeleworkPictures (idTeleworkPictures, idMoviments, picture, createdAt) VALUES (@id, @movement, @picture, GETDATE())", connection);
                    command.Parameters.AddWithValue("@id", id);
                    command.Parameters.AddWithValue("@movement", movement);
                    command.Parameters.AddWithValue("@picture", picture);
                    command.ExecuteNonQuery();
                }
            }
            // The picture list sits behind the telework module.
            Browser browser = LogInWithModules("ModuleTelework");

            // The movement's id in the query string chooses whose pictures are listed.
            string page = browser.Get("Telework/ListPicturesTelework.aspx?idMovementTelework=" + movement);

            foreach (Guid id in new[] { first, second })
            {
                // One row per picture: its date cell is only required to contain the year, then
                // the employee's number and the picture's id; IgnoreCase lets the page print the
                // GUID in either case.
                Assert.Matches(new Regex("<td>[^<]*2026[^<]*</td><td>469</td><td>" + id + "</td>", RegexOptions.IgnoreCase), page);
            }
        }

        /// <summary>The history of the data changes lists the approved and the refused ones, not the pending one.</summary>
        [Fact]
        public void TheChangesHistoryListsTheApprovedAndRefusedChanges()
        {
            Guid emp = Guid.NewGuid();
            // One employee carries all three changes, so the history's content decides what is
            // listed.
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ana Historico', '470', 1)", emp);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // As the approval page does: an approval sets approved, a refusal deletes the change.
            db.updateEmployeesDataChanged(db.addEmployeesDataChanged(emp.ToString(), "address", "Rua Aprovada 46", false, "Rua Velha", ""), true);
            // The refused change is deleted right after it is added, yet the history must still
            // list it.
            db.deleteEmployeesDataChanged(db.addEmployeesDataChanged(emp.ToString(), "city", "Cidade Recusada 46", false, "Lisboa", ""));
            // The third change is neither approved nor deleted and so stays pending.
            db.addEmployeesDataChanged(emp.ToString(), "postalCode", "Codigo Pendente 46", false, "1000", "");
            Browser browser = LogIn();

            // The history is read with a plain GET, with no filter posted.
            string page = browser.Get("Employees/EmployeesDataChangedHistoric.aspx");

            Assert.Contains("Rua Aprovada 46", page);
            Assert.Contains("Cidade Recusada 46", page);
            // The pending change must be absent, so the history is not just every change ever
            // added.
            Assert.DoesNotContain("Codigo Pendente 46", page);
        }

        /// <summary>
        /// A sector offers every employee the user may see: Ana's and Rui's movements saved there
        /// one after the other, Eva is still offered and given hers.
        /// </summary>
        [Fact]
        public void ASectorOffersEveryEmployee()
        {
            Guid ana = Guid.NewGuid(), rui = Guid.NewGuid(), eva = Guid.NewGuid(), task = Guid.NewGuid();
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ana Sector', '473', 1)", ana);
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Rui Sector', '474', 1)", rui);
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Eva Sector', '475', 1)", eva);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // "-1" asks for a new sector, numbered 46; the returned id is what links the task to
            // it.
            string sector = db.AddOrUpdateSectors("-1", 46, "Montagem 46", true, false, "");
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active) VALUES (@id, 946, 'Tarefa 46', 1)", task);
            // The task is linked to the new sector, so the sector's task list can offer it.
            db.AddTaskManagementSectors(task.ToString(), sector, 1, false, true);
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "TaskManagement/SectorsAddMovements.aspx";
            // The sector's option value is found by its label in the combo's HTML, with \s*
            // allowing whitespace before the label.
            string option = Regex.Match(browser.Get(Url), "<option value=\"(\\d+)\">\\s*Montagem 46").Groups[1].Value;
            // Each employee is saved in a pass of its own, starting from a fresh GET so nothing
            // from the previous save carries over.
            foreach (Guid emp in new[] { ana, rui, eva })
            {
                // Posting the sector fills the page's employees; the third employee must be
                // offered in every pass, even after the first two were saved.
                string page = browser.Post(Url, browser.Get(Url), P + "ASPxComboBoxSector", option);
                Assert.Contains("475 - Eva Sector", page);
                // The task's option value is read from the page posted with the sector, because
                // the task list is filled for the chosen sector.
                string[] chosen = { P + "ASPxComboBoxSector", option, P + "ASPxComboBoxTasks", Regex.Match(page, "<option value=\"(\\d+)\">\\s*Tarefa 46").Groups[1].Value };
                // Sector and task are posted once more so the page holds both before the employee
                // is chosen.
                page = browser.Post(Url, page, chosen);
                // The one employee of this pass is selected in the tree and the Save button
                // pressed, along with the same sector and task.
                page = browser.Post(Url, page, chosen.Concat(new[] { P + "ddNodes$TreeDeps$N", emp.ToString(), P + "ddNodes$TreeDeps$S", emp.ToString(), P + "ASPxButtonSave", "x" }).ToArray());
                Assert.Contains("Movimentos adicionados com sucesso!", page);
            }
        }
    }

    /// <summary>
    /// The portal's employees' import and export on a site of their own (an install without a
    /// licence takes five employees): the Sendys file's employees are stored with the identity the
    /// page passes, and the Excel export of the current employees writes each one's card.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalImportExportTests : IClassFixture<PortalSite>
    {
        /// <summary>
        /// Prefix of every field inside the content placeholder.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        public PortalImportExportTests(PortalSite site)
        {
            // The fixture's site is shared by all of this class's tests.
            _site = site;
        }

        [Fact]
        public void TheSendysImportStoresTheFilesEmployees()
        {
            // The import page sits behind the exportation module.
            Browser browser = LogInWithExportation();
            // Fixed-width lines: company, year, number, name, department, sub-department, admission,
            // leave, situation, last update and its login.
            byte[] file = Encoding.UTF8.GetBytes(string.Join("\r\n", new[] { 476, 477 }.Select(n => "0001" + "2026" + n.ToString().PadRight(9) + ("Sendys Portal " + n).PadRight(60) + "10".PadRight(8)
                + "3".PadRight(8) + "2026-03-10" + "".PadRight(10) + "01" + "2026-03-01 10:00:00" + "admin")));

            // The page is fetched first so the upload answers its form.
            const string Url = "ImportExport/SendysImport.aspx";
            // PostFile uploads the bytes under the given file name with the upload button; the
            // import is then pressed on the page the upload returned.
            string page = browser.PostFile(Url, browser.Get(Url), P + "FileUploadDocument", "sendys.txt", file, P + "ButtonUploadDocument", "x");
            browser.Post(Url, page, P + "ButtonImport", "x");

            // Every employee is read back, and the imported ones are picked by their name's prefix
            // and sorted.
            System.Data.DataTable employees = new DataLayer.DataLayer("", "", _site.ConnectionString, false).getAllEmployeesDetails("", true);
            // Each line yields number, name and an identity of 1, the value the page passes for
            // every imported employee.
            Assert.Equal(new[] { "476 Sendys Portal 476 1", "477 Sendys Portal 477 1" },
                employees.Rows.Cast<System.Data.DataRow>().Where(r => r["name"].ToString().StartsWith("Sendys")).Select(r => r["number"] + " " + r["name"] + " " + r["identityTicket"]).OrderBy(r => r).ToArray());
        }

        /// <summary>A Minimal CSV of two employees, loaded, the second row clicked and deleted from the preview, and imported with the page's Import button, stores the first only.</summary>
        [Fact]
        public void TheMinimalImportStoresTheFilesEmployees()
        {
            // The Minimal page, too, sits behind the exportation module.
            Browser browser = LogInWithExportation();
            // The first line names the format, the second holds the headers, then two
            // semicolon-separated employees.
            byte[] file = Encoding.UTF8.GetBytes("Minimal\r\nEfectv;rhEmployeeNumber;Nome;DataAdmissao;TipoHor\r\n631;R631;Ana Minimal;2026-01-05;T1\r\n632;R632;Rui Minimal;2026-02-06;T2\r\n");

            const string Url = "ImportExport/Minimal.aspx";
            string page = browser.PostFile(Url, browser.Get(Url), P + "FileUploadDocument", "minimal.csv", file, P + "ButtonUploadDocument", "x");
            // The page is split at row ends and the second employee's row is picked.
            string row = page.Split(new[] { "</tr>" }, StringSplitOptions.None).First(r => r.Contains("<td>Rui Minimal</td>"));
            // The row's FOCUS|n token, posted as the grid's event, focuses that row.
            page = PortalPanelsTests.PostEvent(browser, Url, page, P + "ASPxGridView1", Regex.Match(row, "FOCUS\\|\\d+").Value);
            // This button deletes the focused row from the preview.
            page = browser.Post(Url, page, P + "ASPxButton9", "x");
            // The import button then stores what the preview still holds.
            browser.Post(Url, page, P + "ASPxButton1", "x");

            System.Data.DataTable employees = new DataLayer.DataLayer("", "", _site.ConnectionString, false).getAllEmployeesDetails("", true);
            // Only the first employee is stored; the deleted row never reaches the database.
            Assert.Equal(new[] { "631 Ana Minimal" },
                employees.Rows.Cast<System.Data.DataRow>().Where(r => r["name"].ToString().EndsWith(" Minimal")).Select(r => r["number"] + " " + r["name"]).OrderBy(r => r).ToArray());
        }

        /// <summary>A Minimal CSV listing an existing employee's number on two rows is imported: that employee takes the last row's name.</summary>
        [Fact]
        public void TheMinimalImportUpdatesAnEmployeeListedTwice()
        {
            // The employee is removed after, so the site's five employees are left to the other imports.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_site.ConnectionString, System.Data.CommandType.Text, "INSERT INTO Employees (idEmployees, name, number, enable) VALUES (NEWID(), 'Ana Repetida', '633', 1)");
            // The finally block deletes the seeded employee even when an assert fails.
            try
            {
                Browser browser = LogInWithExportation();
                // Both rows carry number 633; only the second has a new name.
                byte[] file = Encoding.UTF8.GetBytes("Minimal\r\nEfectv;rhEmployeeNumber;Nome;DataAdmissao;TipoHor\r\n633;R633;Ana Repetida;2026-01-05;T1\r\n633;R633;Ana Repetida Nova;2026-01-05;T1\r\n");

                const string Url = "ImportExport/Minimal.aspx";
                string page = browser.PostFile(Url, browser.Get(Url), P + "FileUploadDocument", "minimal.csv", file, P + "ButtonUploadDocument", "x");
                // The file is imported straight after the upload, with no row removed.
                browser.Post(Url, page, P + "ASPxButton1", "x");

                System.Data.DataTable employees = new DataLayer.DataLayer("", "", _site.ConnectionString, false).getAllEmployeesDetails("", true);
                // Exactly one row has number 633, so the repeated number updated the existing
                // employee instead of adding one, and its name is the last row's.
                Assert.Equal(new[] { "Ana Repetida Nova" }, employees.Rows.Cast<System.Data.DataRow>().Where(r => r["number"].ToString() == "633").Select(r => r["name"].ToString()).ToArray());
            }
            finally
            {
                // Deleting by number also removes any row the import added.
                Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_site.ConnectionString, System.Data.CommandType.Text, "DELETE FROM Employees WHERE number = '633'");
            }
        }

        /// <summary>
        /// The Excel export of the current employees writes each one's card with the employee's
        /// columns, Rui's with no identity card date (as the Sendys import stores it); Ana's insurance
        /// start on a 1st of January is written, Rui's stored 1900-01-01 (no date) is blank.
        /// </summary>
        [Fact]
        public void TheExcelExportWritesEachEmployeesCard()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // One date serves as both employees' birth and join dates and as the first's identity
            // card date.
            DateTime day = new DateTime(2000, 5, 6);
            foreach (int number in new[] { 471, 472 })
            {
                // The second employee gets DateTime.MinValue for the identity card date and
                // 1900-01-01 for the insurance start; the first gets real dates for both.
                string emp = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", number), ("name", (number == 471 ? "Ana" : "Rui") + " Exportado"), ("enable", true), ("insert", true),
                    ("dateBirth", day), ("joinDate", day), ("identityTicketDate", number == 471 ? day : DateTime.MinValue), ("insuranceStartDate", number == 471 ? new DateTime(2026, 1, 1) : new DateTime(1900, 1, 1)));
                // Each employee gets a card named after its number, which the export writes in
                // column 30.
                db.addRfidCards(emp, "CARD" + number, true, "");
            }
            Browser browser = LogInWithExportation();

            const string Url = "ImportExport/IntegrationExcel.aspx";
            // The export answers with the same window.open script as the contacts' export.
            string opened = browser.Post(Url, browser.Get(Url), P + "ASPxButtonExportCurrentExcel", "x");
            string file = Regex.Match(opened, @"window\.open\('[^']*Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value;

            using (XLWorkbook workbook = new XLWorkbook(Path.Combine(_site.Folder, "Downloads", "Excel", file)))
            {
                // Each row reads columns 1, 2, 30 and 39 (number, name, card, insurance start),
                // joined by spaces.
                string[] rows = workbook.Worksheet(1).RowsUsed().Select(r => r.Cell(1).GetString() + " " + r.Cell(2).GetString() + " " + r.Cell(30).GetString() + " " + r.Cell(39).GetString()).ToArray();
                Assert.Contains("471 Ana Exportado CARD471 2026-01-01", rows);
                // Column 39 is blank for the stored 1900-01-01, which leaves the trailing space.
                Assert.Contains("472 Rui Exportado CARD472 ", rows);
            }
        }

        /// <summary>An administrator logged in, with the session's licence given the exportation module.</summary>
        private Browser LogInWithExportation()
        {
            // Six hex characters from a new GUID give each call its own login, so calls on the
            // shared site don't clash.
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // The new user's id, returned by addUsers, gets the fixed role.
            db.addUserRoles(db.addUsers("Tester " + login, "", login, "secret", true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false), "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d");
            Browser browser = new Browser(_site.Url);
            // The log-in form is fetched, then posted with the login and password.
            browser.Post("Common/FormLoginBehindGate.aspx", browser.Get("Common/FormLoginBehindGate.aspx"), "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            // The page file is written on every call; its code-behind is ModulesBehindGate from
            // this test assembly.
            File.WriteAllText(Path.Combine(_site.Folder, "Common", "ModulesBehindGate.aspx"), "<%@ Page Language=\"C#\" AutoEventWireup=\"false\" Inherits=\"Program.Tests.ModulesBehindGate\" %>");
            // Requested after the log-in on the same browser, it gives this session the
            // exportation module.
            browser.Get("Common/ModulesBehindGate.aspx?module=ModuleExportation");
            return browser;
        }
    }
}
