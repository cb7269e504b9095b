/*
 * Drives the portal's employee, workflow, configuration and auxiliary pages over HTTP the way a
 * browser would, then checks either the stored rows or the returned markup. Tests create their own
 * rows under fresh GUIDs: employees through AddEmployee or CoreTests, movements, absences and
 * vacations through the data layer, and break types or exams by direct SQL. LogIn then signs in a
 * new administrator, and each Browser.Post is handed the reply it follows. A panel is opened only
 * after the page that prepares it has been posted, by pressing New, focusing a tree node or
 * clicking a row's image. This lets the panel start from that page's choice. Value reads field
 * values out of a reply, and Count reads results from the database.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's pages through the web host, behind the licence gate: a panel opened from its
    /// page and saved, a page loaded once, a file upload and a row command.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalPanelsTests : IClassFixture<PortalSite>
    {
        /// <summary>
        /// Role id that LogIn assigns to every user it creates. PortalReportsTests uses the same
        /// id.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        /// <summary>
        /// Goes in front of the posted field names on EmployeeMovements, Regularizacao and
        /// AptitudeExamsDetails. The panel pages' fields are posted without it.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        /// <summary>
        /// The class fixture. Its Url and ConnectionString are the site and database that every
        /// helper and test here talks to.
        /// </summary>
        private readonly PortalSite _site;

        public PortalPanelsTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void AMovementAddedInThePanelOpenedFromEmployeeMovementsIsSaved()
        {
            // A new employee in a department of its own. Its id is the tree node the page is told
            // to focus below.
            string idEmployee = AddEmployee("Rui Panel");
            Browser browser = LogIn();

            // The employee chosen in the tree and "New": the page asks the browser to open its
            // new-movement panel, which its markup names.
            const string Url = "Employees/EmployeeMovements.aspx";
            string page = browser.Get(Url);
            // The tree is posted back with 'FOCUS|' plus the employee id as its argument, which
            // picks this employee on the page.
            page = PostEvent(browser, Url, page, P + "ddNodes$TreeDeps", "FOCUS|" + idEmployee);
            // New is a plain submit button, so posting its name with any value presses it.
            page = browser.Post(Url, page, P + "ASPxButtonNew", "x");
            Assert.Contains("showPanelNew();", page);
            Assert.Contains("function showPanelNew() { openPanel('PanelAddMoviments.aspx'); }", page);

            // The panel, opened with what the page stored for it, saves the movement.
            const string Panel = "Employees/PanelAddMoviments.aspx";
            page = browser.Get(Panel);
            Assert.Contains("Rui Panel", page);
            // The date, movement type and work code are sent as the panel rendered them, read back
            // by Value. Only the time and the justification are set here. The panel's field names
            // carry no prefix.
            page = browser.Post(Panel, page, "ASPxDateEdit", Value(page, "ASPxDateEdit"), "ASPxTimeEdit1", "09:15",
                "ASPxComboBoxType1", Value(page, "ASPxComboBoxType1"), "ASPxComboBoxWorkCode", Value(page, "ASPxComboBoxWorkCode"),
                "ASPxTextBoxJustification1", "from the panel", "ButtonSave", "x");

            // The justification text is unique to this test, so a count of exactly one shows the
            // save wrote one row for this employee.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id AND justification = 'from the panel'", idEmployee));
        }

        [Fact]
        public void AMovementInsertedByTheDataLayerOpensInTheEditPanel()
        {
            string idEmployee = AddEmployee("Ana Edit");
            // A movement at 00:30 of today (today's midnight plus 30 minutes), which the edit
            // panel is then expected to show as 00:30.
            LogicDatabase.Call(new DataLayer.DataLayer("", "", _site.ConnectionString, false), "addMoviment", ("date", DateTime.Now.Date.AddMinutes(30)), ("idEmp", idEmployee),
                ("movimentType", "47dbbf47-5a16-4c7b-85eb-f85f88e83cce"), ("device", "1b427d1e-48e0-43b4-b960-30020af78eaa"), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            Browser browser = LogIn();
            const string Url = "Employees/EmployeeMovements.aspx";
            string page = browser.Get(Url);
            page = PostEvent(browser, Url, page, P + "ddNodes$TreeDeps", "FOCUS|" + idEmployee);
            // The reply to New is not read. The post is made only for what the page keeps for its
            // panels, as in the test above.
            browser.Post(Url, page, P + "ASPxButtonNew", "x");

            page = browser.Get("Employees/PanelEditMoviments.aspx");

            Assert.Contains("00:30", page);
        }

        /// <summary>A movement saved on the multi-employee panel for two ticked employees is stored for both.</summary>
        [Fact]
        public void AMovementSavedForTwoTickedEmployeesIsStoredForBoth()
        {
            // Two employees, each in a department of its own.
            string first = AddEmployee("Rui Multi"), second = AddEmployee("Ana Multi");
            Browser browser = LogIn();
            const string Panel = "Employees/PanelAddMovimentsMultipleEmployees.aspx";
            string page = browser.Get(Panel);
            // Each employee id goes under both ddNodes$TreeDeps$N and ddNodes$TreeDeps$S, one pair
            // of each per employee. The date is taken as the panel rendered it.
            browser.Post(Panel, page, "ddNodes$TreeDeps$N", first, "ddNodes$TreeDeps$N", second, "ddNodes$TreeDeps$S", first, "ddNodes$TreeDeps$S", second,
                "ASPxDateEdit", Value(page, "ASPxDateEdit"), "ASPxTimeEdit1", "09:15", "ASPxTextBoxJustification1", "for both", "ButtonSave", "x");

            // One row for each employee shows the single save wrote the movement once per ticked
            // employee.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id AND justification = 'for both'", first));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id AND justification = 'for both'", second));
        }

        /// <summary>Saving the edit panel keeps an access-control movement's type, which is none of the type list's options.</summary>
        [Fact]
        public void SavingTheEditPanelKeepsAnAccessControlMovementsType()
        {
            string idEmployee = AddEmployee("Rui Acesso");
            // A movement of another type at 00:40 of today. Per this test's summary, the edit
            // panel's type list does not offer this type.
            LogicDatabase.Call(new DataLayer.DataLayer("", "", _site.ConnectionString, false), "addMoviment", ("date", DateTime.Now.Date.AddMinutes(40)), ("idEmp", idEmployee),
                ("movimentType", "36fed3ea-aede-4fa4-b826-b2e647d372b4"), ("device", "1b427d1e-48e0-43b4-b960-30020af78eaa"), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            Browser browser = LogIn();
            const string Url = "Employees/EmployeeMovements.aspx";
            string page = browser.Get(Url);
            page = PostEvent(browser, Url, page, P + "ddNodes$TreeDeps", "FOCUS|" + idEmployee);
            browser.Post(Url, page, P + "ASPxButtonNew", "x");

            const string Panel = "Employees/PanelEditMoviments.aspx";
            // Save is posted with nothing but the fields the panel rendered, so the type goes back
            // exactly as the page put it.
            browser.Post(Panel, browser.Get(Panel), "ButtonSave", "x");

            // The row still carries the type it was inserted with.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id AND movimentType = '36fed3ea-aede-4fa4-b826-b2e647d372b4'", idEmployee));
        }

        [Fact]
        public void PanelsOpenedByThemselvesOpenWithNothingChosen()
        {
            Browser browser = LogIn();
            // Each panel is fetched straight after logging in, without first going through the
            // page that normally prepares it.
            foreach (string panel in new[] { "Employees/PanelAddMoviments.aspx", "Employees/PanelEditMoviments.aspx", "WorkFlow/AddAbsences.aspx",
                "WorkFlow/AddVacations.aspx", "WorkFlow/PanelEditAbsences.aspx", "WorkFlow/PanelEditApprovals.aspx", "WorkFlow/PanelEditVacations.aspx" })
            {
                string page = browser.Get(panel);
                // A redirect would change LastUrl, and a crash renders 'Server Error'. The panel's
                // path and the final address go into the message, so the failing panel is named.
                Assert.True(browser.LastUrl.EndsWith("/" + panel) && !page.Contains("Server Error"), panel + ": " + browser.LastUrl);
            }
        }

        [Fact]
        public void APageWhoseCodeWiresItsLoadAuditsOneViewPerLoad()
        {
            Browser browser = LogIn();
            // Counted after LogIn, so any audit rows that logging in writes stay out of the
            // difference.
            int before = Count("SELECT COUNT(*) FROM SystemAudit", null);
            browser.Get("Configurations/AddReasons.aspx");
            Assert.EndsWith("/Configurations/AddReasons.aspx", browser.LastUrl);
            // Exactly one more row: a single load must write its view once.
            Assert.Equal(before + 1, Count("SELECT COUNT(*) FROM SystemAudit", null));
        }

        /// <summary>A reason that counts to the meal allowance, without the meal-allowance discount, opens on AddReasons with its meal-count box ticked.</summary>
        [Fact]
        public void AReasonCountingToTheMealAllowanceOpensWithItsMealCountTicked()
        {
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            // The reason is created with countToMealAllowance on and no discount flag passed.
            string reason = (string)LogicDatabase.Call(logic.DbMethods, "addReasons", ("name", "Refeicao 61"), ("code", "R61"), ("countToMealAllowance", true), ("enabled", true));
            string page = LogIn().Get("Configurations/AddReasons.aspx?idReasons=" + reason);
            // The checkbox named ASPxCheckBoxIgnorePause must render checked. [^>]* keeps the name
            // and checked="checked" inside one tag, with the name first.
            Assert.Matches("name=\"[^\"]*ASPxCheckBoxIgnorePause\"[^>]*checked=\"checked\"", page);
        }

        [Fact]
        public void AFileChosenOnAddAbsencesIsUploadedThroughItsButton()
        {
            Browser browser = LogIn();
            const string Url = "WorkFlow/AddAbsences.aspx";
            string page = browser.Get(Url);
            // The chosen file and the upload button go in the same multipart post.
            page = browser.PostFile(Url, page, "FileUploadDocument", "atestado.txt", Encoding.UTF8.GetBytes("doctor's note"), "ButtonUploadDocument", "x");

            // The page keeps the saved file's path for the absence it adds.
            string path = Value(page, "ASPxTextBoxDocFile");
            // The stored path ends with the uploaded file's own name.
            Assert.EndsWith("atestado.txt", path);
            // Read straight from disk, which only works because the site saves under a path this
            // test process can open.
            Assert.Equal("doctor's note", File.ReadAllText(path));
        }

        [Fact]
        public void SaveOnAddAbsencesStoresAnAbsenceForTheTickedEmployee()
        {
            string idEmployee = AddEmployee("Rita Falta");
            Browser browser = LogIn();
            const string Panel = "WorkFlow/PanelEditAbsences.aspx";
            // New on the absences panel is pressed first, so AddAbsences is then loaded as a new
            // absence.
            browser.Post(Panel, browser.Get(Panel), "ButtonNew", "x");

            // The new absence's panel: the employee ticked, today on every day, Save.
            const string Url = "WorkFlow/AddAbsences.aspx";
            string page = browser.Get(Url);
            // AddAbsences takes dates as dd/MM/yyyy. The invariant culture keeps the machine's
            // culture from changing the separators.
            string today = DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // Both date fields get today, so the absence is one day long. 'on' is what a ticked
            // HTML checkbox posts.
            browser.Post(Url, page, "ddNodes$TreeDeps$N", idEmployee, "ddNodes$TreeDeps$S", idEmployee, "ASPxDateEdit1", today, "ASPxDateEdit2", today, "ASPxCheckBoxDaysFollow", "on", "ButtonSave", "x");

            // Exactly one absence row for the employee shows the save went through.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM EmployeeAbsences WHERE idEmployees = @id", idEmployee));
        }

        /// <summary>A one-day absence (start and end the same day) saved on AddAbsences on a day of the employee's approved vacation is refused.</summary>
        [Fact]
        public void AOneDayAbsenceOnAVacationDayIsNotAdded()
        {
            DateTime day = new DateTime(2026, 11, 19);
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            // An employee with a schedule on that day, set up by CoreTests.
            string idEmployee = CoreTests.EmployeeOnDaySchedule(logic, day, 675);
            // A one-day vacation, from that day's midnight to 23:59 (the next midnight less one
            // minute), counted as 1 day.
            logic.DbMethods.addEmployeeVacations(idEmployee, day, day.AddDays(1).AddMinutes(-1), 1, "", true, time.track.logic.Oids.oidVacationsDay, out _, true);
            Browser browser = LogIn();
            const string Panel = "WorkFlow/PanelEditAbsences.aspx";
            browser.Post(Panel, browser.Get(Panel), "ButtonNew", "x");

            const string Url = "WorkFlow/AddAbsences.aspx";
            // The same day, typed as dd/MM/yyyy in both date fields.
            browser.Post(Url, browser.Get(Url), "ddNodes$TreeDeps$N", idEmployee, "ddNodes$TreeDeps$S", idEmployee, "ASPxDateEdit1", "19/11/2026", "ASPxDateEdit2", "19/11/2026", "ASPxCheckBoxDaysFollow", "on", "ButtonSave", "x");

            // No absence row at all: the save was refused for the vacation day.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM EmployeeAbsences WHERE idEmployees = @id", idEmployee));
        }

        /// <summary>An employee's approved absence of yesterday: the Absences image of his day on the treatment page opens the absences panel listing it.</summary>
        [Fact]
        public void TheTreatmentDaysAbsencesImageOpensThePanelWithItsAbsence()
        {
            DateTime day = DateTime.Today.AddDays(-1);
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            string idEmployee = CoreTests.EmployeeOnDaySchedule(logic, day, 671);
            string reason = (string)LogicDatabase.Call(logic.DbMethods, "addReasons", ("name", "Consulta 67"), ("code", "C67"), ("enabled", true));
            // A two-hour absence from 09:00 to 11:00 yesterday, for the reason created just above.
            logic.DbMethods.addEmployeeAbsences(idEmployee, day.AddHours(9), day.AddHours(11), 1, reason, "", true, 2, 0, "", out _, true);
            Browser browser = LogIn();
            // The day is recalculated on the treatment page and its absences image is clicked, so
            // the reply prepares PanelEditAbsences.
            OpenTreatmentDaysPanel(browser, idEmployee, day, "ImageButtonAbsencesPanel");

            // The reason's name in a cell of the panel's list shows the absence is listed.
            Assert.Contains("<td>Consulta 67</td>", browser.Get("WorkFlow/PanelEditAbsences.aspx"));
        }

        /// <summary>A three-day vacation opened from the treatment day's vacations panel and saved with its dates unchanged is updated, not refused as overlapping itself.</summary>
        [Fact]
        public void AVacationEditedWithoutMovingItsDatesIsSaved()
        {
            DateTime day = new DateTime(2026, 11, 11);
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            string idEmployee = CoreTests.EmployeeOnDaySchedule(logic, day, 672);
            logic.DbMethods.AddVacationsResume(idEmployee, day.Year, 22, 0, 0, "", "", true);
            // Three days, from midnight of the day before to 23:59 of the day after. idVacations
            // is kept to find this row after the edit.
            logic.DbMethods.addEmployeeVacations(idEmployee, day.AddDays(-1), day.AddDays(2).AddMinutes(-1), 3, "", true, time.track.logic.Oids.oidVacationsDay, out string idVacations, true);
            Browser browser = LogIn();
            // The vacations image of the middle day opens the panel listing this vacation.
            OpenTreatmentDaysPanel(browser, idEmployee, day, "ImageButtonVacationsPanel");
            const string Panel = "WorkFlow/PanelEditVacations.aspx";
            string page = browser.Get(Panel);
            // The edit image's full control name, including whatever the grid puts in front of it.
            string button = Regex.Match(page, "name=\"([^\"]*ImageEditProfile)\"").Groups[1].Value;
            // An image input posts its click as name.x and name.y, so any coordinates press it.
            browser.Post(Panel, page, button + ".x", "1", button + ".y", "1");

            const string Edit = "WorkFlow/AddVacations.aspx";
            page = browser.Get(Edit);
            // Both dates are read back from the edit page and posted unchanged. Only the
            // description is new.
            browser.Post(Edit, page, "ddNodes$TreeDeps$N", idEmployee, "ddNodes$TreeDeps$S", idEmployee, "ASPxDateEdit1", Value(page, "ASPxDateEdit1"),
                "ASPxDateEdit2", Value(page, "ASPxDateEdit2"), "ASPxTextBoxDescription", "editada", "ButtonSave", "x");

            // The row is found by its own id with the new comment, so the save updated it instead
            // of refusing it.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Vacations WHERE idVacations = @id AND comments = 'editada'", idVacations));
        }

        /// <summary>A one-day vacation (start and end the same day) saved on AddVacations on a day the employee already has booked is refused, not booked twice.</summary>
        [Fact]
        public void AOneDayVacationOnABookedDayIsNotBookedAgain()
        {
            DateTime day = new DateTime(2026, 11, 18);
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            string idEmployee = CoreTests.EmployeeOnDaySchedule(logic, day, 674);
            logic.DbMethods.AddVacationsResume(idEmployee, day.Year, 22, 0, 0, "", "", true);
            // The day is already taken, from 00:00 to 23:59, as one day.
            logic.DbMethods.addEmployeeVacations(idEmployee, day, day.AddDays(1).AddMinutes(-1), 1, "", true, time.track.logic.Oids.oidVacationsDay, out _, true);
            Browser browser = LogIn();
            const string Panel = "WorkFlow/PanelEditVacations.aspx";
            browser.Post(Panel, browser.Get(Panel), "ButtonNew", "x");

            const string Url = "WorkFlow/AddVacations.aspx";
            // The same day typed as dd/MM/yyyy in both date fields, then Save.
            browser.Post(Url, browser.Get(Url), "ddNodes$TreeDeps$N", idEmployee, "ddNodes$TreeDeps$S", idEmployee, "ASPxDateEdit1", "18/11/2026", "ASPxDateEdit2", "18/11/2026", "ButtonSave", "x");

            // Still exactly one vacation row for the employee.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM EmployeeVacations WHERE idEmployees = @id", idEmployee));
        }

        [Fact]
        public void TheDeleteButtonOfABreakTypesRowDeletesIt()
        {
            // A break type inserted straight into the table. Its name is then used to find its row
            // on the page.
            string id = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("INSERT INTO BreakType (idBreakType, name, description) VALUES (@id, 'Pausa do teste', 'row command')", connection);
                command.Parameters.AddWithValue("@id", new Guid(id));
                command.ExecuteNonQuery();
            }
            Browser browser = LogIn();
            const string Url = "Configurations/EditBreakType.aspx";
            string page = browser.Get(Url);
            // (?:(?!</tr>).)* cannot run past a row's end, so the delete image found is the one in
            // the row holding the test's name. Singleline lets . match line breaks.
            Match button = Regex.Match(page, "<tr[^>]*>(?:(?!</tr>).)*Pausa do teste(?:(?!</tr>).)*<input type=\"image\" name=\"([^\"]*ImageDeleteBreakType)\"", RegexOptions.Singleline);
            // When no row matches, the whole page goes into the message.
            Assert.True(button.Success, page);
            browser.Post(Url, page, button.Groups[1].Value + ".x", "1", button.Groups[1].Value + ".y", "1");

            // Deleting marks the row through deletedAt, and the row itself stays in the table.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM BreakType WHERE idBreakType = @id AND deletedAt IS NOT NULL", id));
        }

        /// <summary>An aptitude exam deleted on its list is created again under its name on the details page, not refused as existing.</summary>
        [Fact]
        public void AnAptitudeExamDeletedOnItsListIsCreatedAgainUnderItsName()
        {
            string id = Guid.NewGuid().ToString();
            // A name unique to this run, made from the first six characters of the id.
            string name = "Exame " + id.Substring(0, 6);
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("INSERT INTO AptitudeExams (idAptitudeExams, name) VALUES (@id, @name)", connection);
                command.Parameters.AddWithValue("@id", new Guid(id));
                command.Parameters.AddWithValue("@name", name);
                command.ExecuteNonQuery();
            }
            Browser browser = LogIn();
            const string Url = "AuxiliaryTables/AptitudeExams.aspx";
            string page = browser.Get(Url);
            // The same one-row pattern as in the break type test, here for the exam's delete
            // image.
            Match button = Regex.Match(page, "<tr[^>]*>(?:(?!</tr>).)*" + name + "(?:(?!</tr>).)*<input type=\"image\" name=\"([^\"]*ImageDeleteAptitudeExams)\"", RegexOptions.Singleline);
            Assert.True(button.Success, page);
            // The confirmation answer the page compares with (Resx.Confirm).
            browser.Post(Url, page, "confirm_value", "Confirm", button.Groups[1].Value + ".x", "1", button.Groups[1].Value + ".y", "1");

            const string Details = "AuxiliaryTables/AptitudeExamsDetails.aspx";
            // The details page with only the name typed, then Save, which creates a new exam.
            browser.Post(Details, browser.Get(Details), P + "ASPxTextBox1", name, P + "ButtonSave", "x");

            // A live row under the same name with an id other than the deleted one shows the name
            // was accepted again.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM AptitudeExams WHERE idAptitudeExams <> @id AND name = '" + name + "' AND deletedAt IS NULL", id));
        }

        /// <summary>Posts the page back as its controls' links do (__doPostBack with a target and an argument).</summary>
        internal static string PostEvent(Browser browser, string url, string page, string target, string argument, params string[] fields)
        {
            // The page's own hidden inputs for these two fields are cut out, so only the target
            // and argument set below go under those names.
            page = Regex.Replace(page, "<input type=\"hidden\" name=\"__EVENT(TARGET|ARGUMENT)\"[^>]*>", "");
            // Four slots for the two name/value pairs, then the caller's fields copied in from
            // index 4. With no extra fields the array holds just those four.
            string[] all = new string[fields.Length + 4];
            all[0] = "__EVENTTARGET";
            all[1] = target;
            all[2] = "__EVENTARGUMENT";
            all[3] = argument;
            fields.CopyTo(all, 4);
            return browser.Post(url, page, all);
        }

        /// <summary>The employee's day consulted on the treatment page and the day's image of the given panel pressed.</summary>
        private void OpenTreatmentDaysPanel(Browser browser, string idEmployee, DateTime day, string image)
        {
            const string Url = "Employees/Regularizacao.aspx";
            // The employee under both tree fields, and the same day as yyyy-MM-dd in both date
            // fields. Recalc then renders that day's row with its panel images.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee,
                P + "ASPxDateEdit1", day.ToString("yyyy-MM-dd"), P + "ASPxDateEdit2", day.ToString("yyyy-MM-dd"), P + "ASPxButtonRecalc", "x");
            // The image's full control name from the reply. If no such image exists, the name is
            // empty.
            string button = Regex.Match(page, "name=\"([^\"]*" + image + ")\"").Groups[1].Value;
            // Clicked as an image input, by its .x and .y coordinates.
            browser.Post(Url, page, button + ".x", "1", button + ".y", "1");
        }

        /// <summary>The value an input or the selected option of a list shows on the page.</summary>
        private static string Value(string page, string name)
        {
            // An input whose name attribute comes before its value attribute. The value is
            // HTML-decoded, so &amp; comes back as &.
            Match input = Regex.Match(page, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*value=\"([^\"]*)\"");
            if (input.Success)
            {
                return WebUtility.HtmlDecode(input.Groups[1].Value);
            }
            // Otherwise a select of that name, and in it the option written as selected before
            // value.
            Match select = Regex.Match(page, "<select[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            Match option = Regex.Match(select.Groups[1].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            // A failed match yields an empty group, so a missing field or an unselected list gives
            // an empty string.
            return WebUtility.HtmlDecode(option.Groups[1].Value);
        }

        private Browser LogIn()
        {
            // A new login on every call, so users of different tests never share a name. The
            // password is the same for all of them.
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            // The new user gets AdminRole before logging in through the form behind the licence
            // gate. The reply to the login is not checked.
            db.addUserRoles(idUser, AdminRole);
            Browser browser = new Browser(_site.Url);
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            return browser;
        }

        private string AddEmployee(string name)
        {
            // Kept as a string for the callers, and parsed back to a Guid for the insert.
            string idEmployee = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                // One batch: a department named 'Dep ' plus the employee's name, then the enabled
                // employee, numbered 8, in that department.
                SqlCommand command = new SqlCommand("INSERT INTO Department (idDepartment, name) VALUES (@dep, 'Dep ' + @name); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@emp, @name, '8', @dep, 1)", connection);
                command.Parameters.AddWithValue("@dep", Guid.NewGuid());
                command.Parameters.AddWithValue("@emp", new Guid(idEmployee));
                command.Parameters.AddWithValue("@name", name);
                command.ExecuteNonQuery();
            }
            return idEmployee;
        }

        private int Count(string sql, string id)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                if (id != null)
                {
                    command.Parameters.AddWithValue("@id", new Guid(id));
                }
                // Convert.ToInt32 takes the int that COUNT(*) returns.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }
    }
}
