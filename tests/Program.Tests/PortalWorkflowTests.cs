using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's workflows through the web host, behind the licence gate: a schedule created, an
    /// absence and a vacation requested and approved, an employee's movements consulted and the
    /// audit report of what was done.
    /// </summary>
    [Collection("EncodedSettings")]
    public partial class PortalWorkflowTests : IClassFixture<PortalSite>
    {
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        /// <summary>Today as the portal's date editors show it.</summary>
        private static readonly string Today = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        public PortalWorkflowTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void AScheduleIsCreatedOnAddSchedules()
        {
            // The day's hours and tolerances typed in; the fixed-period and exemption editors stay
            // disabled and empty, and give their kept date as the real editors do.
            Browser browser = LogIn();
            const string Url = "Schedules/AddSchedules.aspx";
            string page = browser.Get(Url);
            string name = "Day " + Guid.NewGuid().ToString("N").Substring(0, 6);
            page = browser.Post(Url, page, P + "ASPxTextBoxName", name, P + "ASPxTimeEditEntryHour", "09:00", P + "ASPxTimeEditExitHour", "18:00",
                P + "ASPxTimeEditWorkHours", "08:00", P + "ASPxTextBoxMinFunc", "1", P + "ASPxTextBoxMaxFunc", "10", P + "ASPxTextBoxNotDiscount", "00:00", P + "ButtonSave", "x");

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("09:00-18:00", Scalar("SELECT entryHour, exitHour FROM Schedules WHERE name = @p0", name, r => ((DateTime)r[0]).ToString("HH:mm") + "-" + ((DateTime)r[1]).ToString("HH:mm")));

            // A name with braces is created as typed.
            page = browser.Post(Url, browser.Get(Url), P + "ASPxTextBoxName", name + " {A}", P + "ASPxTimeEditEntryHour", "09:00", P + "ASPxTimeEditExitHour", "18:00",
                P + "ASPxTimeEditWorkHours", "08:00", P + "ASPxTextBoxMinFunc", "1", P + "ASPxTextBoxMaxFunc", "10", P + "ASPxTextBoxNotDiscount", "00:00", P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
        }

        [Fact]
        public void AnAbsenceWithAScriptedReasonIsRequestedAndApproved()
        {
            string idEmployee = AddEmployee("Rui Costa");
            Browser browser = LogIn(idEmployee);

            // The employee's request: the employee focused in the tree, the scripted reason "Fault Justify"
            // for today, the whole day.
            const string NewUrl = "WorkFlow/FormNewAbsences.aspx";
            string page = browser.Get(NewUrl);
            page = PostEvent(browser, NewUrl, page, P + "ddNodes$TreeDeps", "FOCUS|" + idEmployee);
            string reason = Regex.Match(page, "<option value=\"(\\d+)\">Fault Justify</option>").Groups[1].Value;
            page = browser.PostFile(NewUrl, page, P + "FileUpload1", "atestado.txt", Encoding.UTF8.GetBytes("doctor's note"), P + "btnUpload", "x");
            Assert.True(page.Contains("<td>atestado.txt</td>"), Alerts(page));
            page = browser.Post(NewUrl, page, P + "ASPxComboBoxMotivo", reason, P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("atestado.txt: doctor's note", Scalar("SELECT j.fileName, j.[file] FROM AbsencesJustification j INNER JOIN EmployeeAbsences ea ON ea.idAbsences = j.idAbsences WHERE ea.idEmployees = @p0", new Guid(idEmployee), r => r.GetString(0) + ": " + Encoding.UTF8.GetString((byte[])r[1])));
            Assert.False(Scalar("SELECT a.approved FROM Absences a INNER JOIN EmployeeAbsences ea ON ea.idAbsences = a.idAbsences WHERE ea.idEmployees = @p0", new Guid(idEmployee), r => r.GetBoolean(0)));

            // The manager consults the employee's absences up to today and approves the row.
            browser = LogIn();
            const string Url = "WorkFlow/FormConsultAbsences.aspx";
            page = browser.Get(Url);
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit2", Today };
            page = browser.Post(Url, page, Concat(selection, P + "ASPxButton2", "x"));
            Match button = Regex.Match(page, "<input type=\"image\" name=\"([^\"]*ButtonAprovar)\"");
            Assert.True(button.Success, Alerts(page));
            page = browser.Post(Url, page, Concat(selection, button.Groups[1].Value + ".x", "1", button.Groups[1].Value + ".y", "1"));

            Assert.True(Scalar("SELECT a.approved FROM Absences a INNER JOIN EmployeeAbsences ea ON ea.idAbsences = a.idAbsences WHERE ea.idEmployees = @p0", new Guid(idEmployee), r => r.GetBoolean(0)), Alerts(page));

            // Another employee, allowed to edit absences of his own data only, opens Rui's absence
            // by its id and saves it with a remark: Rui's absence stays as it was.
            string other = AddEmployee("Ana Lima");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", other, "", true, false, true, false, true, true, true, true, true, false, false);
            string role = db.addRoles("Own " + login, "", true, false, true);
            db.AddFunctionsRoles("6ed1555a-481d-41e7-aee1-a5eea3c4b167", role);
            db.addUserRoles(idUser, role);
            browser = new Browser(_site.Url);
            browser.Post("Common/FormLoginBehindGate.aspx", browser.Get("Common/FormLoginBehindGate.aspx"), "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            string idAbsence = Scalar("SELECT ea.idAbsences FROM EmployeeAbsences ea WHERE ea.idEmployees = @p0", new Guid(idEmployee), r => r.GetGuid(0).ToString());
            string editUrl = NewUrl + "?idAbsence=" + idAbsence, comments = "SELECT ISNULL(a.comments, '') FROM Absences a WHERE a.idAbsences = @p0";
            string before = Scalar(comments, new Guid(idAbsence), r => r.GetString(0));
            browser.Post(editUrl, browser.Get(editUrl), P + "ASPxComboBoxMotivo", reason, P + "ASPxMemoObservacoes", "Alterada", P + "ButtonSave", "x");
            Assert.Equal(before, Scalar(comments, new Guid(idAbsence), r => r.GetString(0)));
        }

        [Fact]
        public void AVacationIsRequestedAndApprovedOnAprovVac()
        {
            string idEmployee = AddEmployee("Sara Lopes");
            Browser browser = LogIn(idEmployee);

            // The employee marks today as a vacation day ("3": marked, not approved) in the
            // month's list of day states and saves (the pop-ups box stays checked).
            DateTime day = DateTime.Today;
            string url = "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + day.Year;
            string page = browser.Get(url);
            string field = P + "ASPxTextBoxMonth" + day.Month + "Vacations";
            string[] states = Regex.Match(page, "name=\"" + Regex.Escape(field) + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value.Split(',');
            Assert.True(states.Length >= day.Day, page);
            states[day.Day - 1] = "3";
            page = browser.Post(url, page, field, string.Join(",", states), P + "ASPxCheckBoxShowPopups", "on", P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.False(Scalar("SELECT v.approved FROM Vacations v INNER JOIN EmployeeVacations ev ON ev.idVacations = v.idVacations WHERE ev.idEmployees = @p0 AND v.deletedAt IS NULL", new Guid(idEmployee), r => r.GetBoolean(0)));

            // The manager consults the year's vacations of the employee and approves them.
            browser = LogIn();
            const string Url = "WorkFlow/AprovVac.aspx";
            page = browser.Get(Url);
            string year = Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"(\\d+)\"(?: selected=\"selected\")?>\\s*" + day.Year + "\\s*</option>").Groups[1].Value;
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxComboBoxYear", year };
            page = browser.Post(Url, page, Concat(selection, P + "ASPxButtonConsult", "x"));
            Match button = Regex.Match(page, "<input type=\"image\" name=\"([^\"]*ImageButtonApp)\"");
            Assert.True(button.Success && page.Contains("Sara Lopes"), Alerts(page));
            page = browser.Post(Url, page, Concat(selection, button.Groups[1].Value + ".x", "1", button.Groups[1].Value + ".y", "1"));

            Assert.True(Scalar("SELECT v.approved FROM Vacations v INNER JOIN EmployeeVacations ev ON ev.idVacations = v.idVacations WHERE ev.idEmployees = @p0 AND v.deletedAt IS NULL", new Guid(idEmployee), r => r.GetBoolean(0)), Alerts(page));
        }

        [Fact]
        public void AnEmployeesMovementsAreConsultedWithTheirTimes()
        {
            string idEmployee = AddEmployee("Ines Rocha");

            // Two days of last month, two punches each, as the portal adds them (its own device).
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            foreach (DateTime punch in new[] { month.AddDays(1).AddHours(8), month.AddDays(1).AddHours(12.5), month.AddDays(2).AddHours(9.25), month.AddDays(2).AddHours(17) })
            {
                Assert.NotEqual("-1", db.addMoviment(punch, idEmployee, "5ff956ea-5919-43d4-98b9-b3d27ff32067", "1b427d1e-48e0-43b4-b960-30020af78eaa", "", "", "", "0", true, true, false, true, 1));
            }

            // The manager focuses the employee in the tree and consults that month.
            Browser browser = LogIn();
            const string Url = "Employees/EmployeeMovements.aspx";
            string page = browser.Get(Url);
            page = PostEvent(browser, Url, page, P + "ddNodes$TreeDeps", "FOCUS|" + idEmployee);
            string year = Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"(\\d+)\"(?: selected=\"selected\")?>\\s*" + month.Year + "\\s*</option>").Groups[1].Value;
            page = browser.Post(Url, page, P + "ASPxComboBoxMonth", (month.Month - 1).ToString(), P + "ASPxComboBoxYear", year, P + "ASPxButtonConsult", "x");

            // The day rows list the punches in their movement columns (M: added in the portal).
            string day2 = Regex.Match(page, "<tr[^>]*>\\s*<td[^>]*>2</td>.*?</tr>", RegexOptions.Singleline).Value;
            string day3 = Regex.Match(page, "<tr[^>]*>\\s*<td[^>]*>3</td>.*?</tr>", RegexOptions.Singleline).Value;
            Assert.True(Regex.IsMatch(day2, "<td>08:00 \\(M\\)</td><td>12:30 \\(M\\)</td>"), Alerts(page));
            Assert.True(Regex.IsMatch(day3, "<td>09:15 \\(M\\)</td><td>17:00 \\(M\\)</td>"), day3);

            // The movements consultation (Employees/Default) lists the four punches of the portal's device.
            const string ListUrl = "Employees/Default.aspx";
            page = browser.Get(ListUrl);
            page = browser.Post(ListUrl, page, P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee,
                P + "ASPxDateEdit1", month.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), P + "ASPxDateEdit2", month.AddDays(2).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), P + "ASPxButtonConsult", "x");
            Assert.Equal(4, Regex.Matches(page, "<td>Ines Rocha</td>").Count);
            Assert.Contains("<td>Ines Rocha</td><td>" + month.AddDays(1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 08:00:00</td>", page);
            Assert.Contains("<td>Ines Rocha</td><td>" + month.AddDays(2).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 17:00:00</td>", page);
        }

        [Fact]
        public void TheAuditReportListsDescribedRows()
        {
            string login;
            Browser browser = LogIn(out login);

            // Today's audit: the login (described by the user's login) and the report's own page view,
            // with the audit types the scripts hold.
            const string Url = "Reports/ReportSystemAudit.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ASPxButtonReport", "x");

            // Description, date, user and application of the login.
            Assert.Matches("<td>" + login + "</td><td>[^<]+</td><td>Tester " + login + "</td><td>Portal</td>", page);
            Assert.Equal("User Login", Scalar("SELECT t.name FROM SystemAudit a INNER JOIN SystemAuditType t ON t.idSystemAuditType = a.idSystemAuditType WHERE a.descriptionPT = @p0", login, r => r.GetString(0)));
        }

        /// <summary>
        /// Three movements of an employee waiting for approval, consulted on the movements approval
        /// page: the two ticked are approved together, the third still waits.
        /// </summary>
        [Fact]
        public void TwoTickedMovementsAreApprovedOnApproveMoviments()
        {
            string idEmployee = AddEmployee("Vera Santos");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string[] notes = { "entrada", "pausa", "saida" };
            for (int i = 0; i < notes.Length; i++)
            {
                db.addMoviment(DateTime.Today.AddDays(-1).AddHours(9 + i), idEmployee, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", "1b427d1e-48e0-43b4-b960-30020af78eaa", "", "", notes[i], "0", false, true, false, false, 1);
            }
            Browser browser = LogIn();
            const string Url = "Employees/ApproveMoviments.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxButton2", "x");
            Func<string, string> box = note => Regex.Match(page, "name=\"" + Regex.Escape(P) + "ASPxGridView1\\$S\" value=\"(\\d+)\" />(?:(?!</tr>).)*<td>" + note + "</td>", RegexOptions.Singleline).Groups[1].Value;
            browser.Post(Url, page, P + "ASPxGridView1$S", box("entrada"), P + "ASPxGridView1$S", box("saida"), P + "ASPxButtonApproveSelected", "x");

            Assert.Equal("1 pausa", Scalar("SELECT COUNT(*), MAX(justification) FROM Moviments WHERE idEmployee = @p0 AND approved = 0", new Guid(idEmployee), r => r.GetInt32(0) + " " + r.GetString(1)));
        }

        /// <summary>
        /// A day of an employee whose 13:00 and 14:00 punches are drive movements, recalculated on the regularization
        /// page: "Days with drive movements" lists it once with the employee, department and date, not yet
        /// approved, and its Aprovar sets the day's driveHour.
        /// </summary>
        [Fact]
        public void ADriveDayIsListedAndApprovedOnApproveDriveHour()
        {
            string idEmployee = AddEmployee("Nuno Pires");
            DateTime day = DateTime.Today.AddDays(-1);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string[] ids = new[] { 9, 13, 14, 18 }.Select(hour => db.addMoviment(day.AddHours(hour), idEmployee, "5ff956ea-5919-43d4-98b9-b3d27ff32067", "1b427d1e-48e0-43b4-b960-30020af78eaa", "", "", "", "0", true, true, false, true, 1)).ToArray();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                new SqlCommand("UPDATE Moviments SET driveMovement = 1 WHERE idMoviments IN ('" + ids[1] + "', '" + ids[2] + "')", connection).ExecuteNonQuery();
            }
            Browser browser = LogIn();
            string date = day.ToString("yyyy-MM-dd");
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit1", date, P + "ASPxDateEdit2", date, P + "ASPxRadioButtonList", "1" };
            browser.Post("Employees/Regularizacao.aspx", browser.Get("Employees/Regularizacao.aspx"), Concat(selection, P + "ASPxButtonRecalc", "x"));

            const string Url = "WorkFlow/ApproveDriveHour.aspx";
            string page = browser.Post(Url, browser.Get(Url), Concat(selection, P + "ASPxButtonConsult", "x"));
            Assert.Matches("<td>\\d+</td><td>Nuno Pires</td><td>Department \\w{4}</td><td>" + day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 00:00:00</td><td><input [^>]*ButtonAprovar[^>]*/><img [^>]*alt=\"Not approved\"", page);
            Assert.Single(Regex.Matches(page, "<td>Nuno Pires</td>").Cast<Match>());
            string button = Regex.Match(page, "<input type=\"image\" name=\"([^\"]*ButtonAprovar)\"").Groups[1].Value;
            browser.Post(Url, page, Concat(selection, button + ".x", "1", button + ".y", "1"));

            Assert.True(Scalar("SELECT driveHour FROM WorkResume WHERE idEmployee = @p0", new Guid(idEmployee), r => r.GetBoolean(0)));
        }

        /// <summary>A department whose name holds braces is added on AddDepartment, said added and audited with its name.</summary>
        [Fact]
        public void ADepartmentNamedWithBracesIsAddedAndAudited()
        {
            Browser browser = LogIn();
            const string Url = "Configurations/AddDepartment.aspx";
            string name = "Turno {A} " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string page = browser.Post(Url, browser.Get(Url), P + "ASPxTextBox1", name, P + "ASPxTextBoxCode", "TA", P + "ButtonSave", "x");

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM SystemAudit WHERE descriptionEN LIKE @p0", "New department " + name + " ;%", r => r.GetInt32(0)));
        }

        /// <summary>Save pressed on the gender, marital status and work city panels with nothing chosen: each asks for it, and the employee gets no -1 for gender or status.</summary>
        [Fact]
        public void TheGenderMaritalStatusAndWorkCityPanelsStoreNothingWhenNothingIsChosen()
        {
            string idEmployee = AddEmployee("Vera Nada");
            Browser browser = LogIn();
            foreach (var panel in new[] { Tuple.Create("12", "EmployeesDataAssignment/PanelGender.aspx"), Tuple.Create("11", "EmployeesDataAssignment/PanelMaritalStatus.aspx"),
                Tuple.Create("16", "EmployeesDataAssignment/PanelWorkCity.aspx") })
            {
                string page = browser.Post(panel.Item2, AssignmentPanel(browser, idEmployee, panel.Item1, panel.Item2), "ButtonSave", "x");
                Assert.True(page.Contains("AlertError("), Alerts(page));
            }

            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Employees WHERE idEmployees = @p0 AND (gender = -1 OR maritalStatus = -1)", new Guid(idEmployee), r => r.GetInt32(0)));
        }

        /// <summary>The schedules panel given a profile from two years before to two years after the employee's own profile: it overlaps, so none is added.</summary>
        [Fact]
        public void TheSchedulesPanelAddsNoProfileOverARangeHoldingTheEmployeesOwn()
        {
            string idEmployee = AddEmployee("Tiago Perfil");
            Browser browser = LogIn();
            const string Panel = "EmployeesDataAssignment/PanelSchedules.aspx";
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            string page = browser.Post(Panel, AssignmentPanel(browser, idEmployee, "2", Panel), "ASPxComboBoxEditScheduleMain", "0",
                "ASPxDateEdit1", month.AddYears(-2).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "ASPxDateEdit2", month.AddYears(2).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "ButtonSave", "x");

            Assert.True(page.Contains("AlertInfo("), Alerts(page));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM EmployeeProfile WHERE deletedAt IS NULL AND idEmployee = @p0", new Guid(idEmployee), r => r.GetInt32(0)));
        }

        /// <summary>
        /// The package hours panel with its own rules: 5 first to package hours, then a 20 percent,
        /// which clears the 5, saved with the other boxes empty; then a training of 8 hours, typed
        /// with no minutes, saved as 480 minutes.
        /// </summary>
        [Fact]
        public void PackageHoursWithAPercentAndATrainingOfWholeHoursAreSaved()
        {
            string idEmployee = AddEmployee("Paula Bolsa");
            Browser browser = LogIn();
            const string Panel = "EmployeesDataAssignment/PanelPackageHours.aspx";
            string page = browser.Post(Panel, AssignmentPanel(browser, idEmployee, "7", Panel), "ASPxCheckBoxSchedule", "on");
            page = browser.Post(Panel, page, "ASPxCheckBoxSchedule", "on", "ASPxSpinEditHourPackageFirstToPackageHours", "5");
            page = browser.Post(Panel, page, "ASPxCheckBoxSchedule", "on", "ASPxSpinEditHourPackageFirstToPackageHours", "5", "ASPxSpinEditHoursPackagePercent", "20", "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("0 20", Scalar("SELECT a.value, b.value FROM EmployeesPackageHours a, EmployeesPackageHours b WHERE a.idEmployees = @p0 AND b.idEmployees = a.idEmployees AND a.deletedAt IS NULL AND b.deletedAt IS NULL " +
                "AND a.name = 'hourPackageFirstToPackageHours' AND b.name = 'hoursPackagePercent'", new Guid(idEmployee), r => r.GetString(0) + " " + r.GetString(1)));

            const string Training = "EmployeesDataAssignment/PanelTraining.aspx";
            page = browser.Post(Training, AssignmentPanel(browser, idEmployee, "10", Training), "ASPxTextBox1", "Primeiros socorros", "ASPxTextBoxWorkHours", "8", "ButtonSave", "x");
            Assert.Equal(480, Scalar("SELECT numberOfHours FROM Training WHERE idEmployees = @p0", new Guid(idEmployee), r => Convert.ToInt32(r[0])));
        }

        /// <summary>
        /// A user whose profile sees only their own data lists their pending material request on
        /// MaterialRequestList; its Aprovar leaves it pending.
        /// </summary>
        [Fact]
        public void AnOwnDataUserCannotApproveTheirOwnMaterialRequest()
        {
            string idEmployee = AddEmployee("Rita Lopes");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idRequest = db.AddMaterialRequest(idEmployee, "Botas", 0, "", null, "42", "1");
            string idRole = db.addRoles("Own data " + Guid.NewGuid().ToString("N").Substring(0, 6), "", true, true, true);
            db.AddFunctionsRoles("6ed1555a-481d-41e7-aee1-a5eea3c4b693", idRole);
            string login = "own" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", idEmployee, "", false, true, true, false, true, true, true, true, true, false, false);
            db.addUserRoles(idUser, idRole);
            Browser browser = new Browser(_site.Url);
            browser.Post("Common/FormLoginBehindGate.aspx", browser.Get("Common/FormLoginBehindGate.aspx"), "txtBoxLogin1", login, "txtBoxPassword1", "secret");

            const string Url = "MaterialRequest/MaterialRequestList.aspx";
            string[] dates = { P + "ASPxDateEdit1", DateTime.Today.ToString("yyyy-MM-dd"), P + "ASPxDateEdit2", DateTime.Today.ToString("yyyy-MM-dd") };
            string page = browser.Post(Url, browser.Get(Url), Concat(dates, P + "ASPxButtonConsult", "x"));
            string button = Regex.Match(page, "<input type=\"image\" name=\"([^\"]*ButtonAprovar)\"").Groups[1].Value;
            Assert.True(button.Length > 0, Alerts(page));
            browser.Post(Url, page, Concat(dates, button + ".x", "1", button + ".y", "1"));

            Assert.Equal(0, Scalar("SELECT status FROM MaterialRequest WHERE idMaterialRequest = @p0", new Guid(idRequest), r => Convert.ToInt32(r[0])));
        }

        /// <summary>
        /// An employee of a department of its own whose profile plans a 9:00-18:00 schedule on every
        /// day of last month, this month and the next.
        /// </summary>
        private string AddEmployee(string name)
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string code = Guid.NewGuid().ToString("N").Substring(0, 4);
            DateTime t = new DateTime(1900, 1, 1);
            string idSchedule = (string)LogicDatabase.Call(db, "addSchedules", ("name", "Day " + code), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", code), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            string idProfile = db.addProfile("Profile " + code, "", "", code, true, true);
            string idMonth = (string)LogicDatabase.Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray());
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            db.addProfileMonthSchedule(month.AddMonths(-1).Year, month.AddMonths(-1).Month, idProfile, idMonth);
            db.addProfileMonthSchedule(month.Year, month.Month, idProfile, idMonth);
            db.addProfileMonthSchedule(month.AddMonths(1).Year, month.AddMonths(1).Month, idProfile, idMonth);
            string idDepartment = db.addDepartment("", "Department " + code, "", code, "");
            string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", NextNumber()), ("name", name), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", month.AddYears(-1)));
            db.addEmployeeProfile(idEmployee, idProfile, month.AddYears(-1), month.AddYears(1));
            return idEmployee;
        }

        /// <summary>The employee's department consulted on the data assignment page, his row ticked and the action chosen: the panel it opens.</summary>
        private string AssignmentPanel(Browser browser, string idEmployee, string action, string panel)
        {
            const string Url = "EmployeesDataAssignment/EmployeesDataAssignment.aspx";
            string idDepartment = Scalar("SELECT idDepartment FROM Employees WHERE idEmployees = @p0", new Guid(idEmployee), r => r.GetGuid(0).ToString());
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idDepartment, P + "ddNodes$TreeDeps$S", idDepartment, P + "ASPxButtonConsult", "x");
            browser.Post(Url, page, P + "ASPxGridView1$S", "0", P + "ASPxComboBoxAction", action, P + "Button1", "x");
            return browser.Get(panel);
        }

        /// <summary>A number no employee holds yet, so an added employee is never refused as a repeat.</summary>
        private int NextNumber()
        {
            return Scalar("SELECT ISNULL(MAX(number), 1000) + 1 FROM Employees WHERE number >= @p0", 1000, r => Convert.ToInt32(r[0]));
        }

        /// <summary>Posts a control's post-back event (__EVENTTARGET, __EVENTARGUMENT) with the page's other hidden fields.</summary>
        private static string PostEvent(Browser browser, string url, string page, string target, string argument)
        {
            page = Regex.Replace(page, "<input type=\"hidden\" name=\"__EVENT(TARGET|ARGUMENT)\"[^>]*>", "");
            return browser.Post(url, page, "__EVENTTARGET", target, "__EVENTARGUMENT", argument);
        }

        private static string[] Concat(string[] fields, params string[] more)
        {
            string[] all = new string[fields.Length + more.Length];
            fields.CopyTo(all, 0);
            more.CopyTo(all, fields.Length);
            return all;
        }

        /// <summary>
        /// An administrator logged in through FormLogin's own login: the manager (whose own requests
        /// are approved at once), or the given employee (whose requests wait for approval).
        /// </summary>
        private Browser LogIn(string idEmployee = null)
        {
            string login;
            return LogIn(out login, idEmployee);
        }

        private Browser LogIn(out string login, string idEmployee = null)
        {
            login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", idEmployee ?? Guid.NewGuid().ToString(), "", idEmployee == null, true,
                true, false, true, true, true, true, true, false, false);
            Assert.NotEqual("-1", idUser);
            db.addUserRoles(idUser, AdminRole);
            Browser browser = new Browser(_site.Url);
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            page = browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            Assert.True(browser.LastUrl.EndsWith("/Common/EditAcount.aspx"), browser.LastUrl + Alerts(page));
            return browser;
        }

        /// <summary>The alert boxes a page shows (or the page itself when it shows none).</summary>
        private static string Alerts(string page)
        {
            MatchCollection alerts = Regex.Matches(page, "Alert[A-Za-z]*\\(\"<div>.*?</div>\"\\)");
            string shown = "";
            foreach (Match alert in alerts)
            {
                shown += alert.Value + "\n";
            }
            return shown.Length > 0 ? shown : page;
        }

        private T Scalar<T>(string sql, object value, Func<SqlDataReader, T> read)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@p0", value);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read(), sql + " " + value);
                    return read(reader);
                }
            }
        }
    }
}
