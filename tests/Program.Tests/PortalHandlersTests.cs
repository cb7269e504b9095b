/*
 * Drives the portal's pages through the shared PortalSite host. Each test seeds rows with Execute,
 * the data layer or the logic layer, then logs in as a new user. It then fetches a page and posts
 * its fields through a Browser. Finally it checks either the returned HTML or counts queried from
 * the database. The xUnit collection attribute keeps these tests from running in parallel with the
 * other classes in the "EncodedSettings" collection.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's panels and handlers through the web host, behind the licence gate.
    /// </summary>
    [Collection("EncodedSettings")]
    public partial class PortalHandlersTests : IClassFixture<PortalSite>
    {
        /// <summary>
        /// This is the default role that LogIn gives each new user.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        /// <summary>
        /// The name prefix of form fields inside the content placeholder, prepended to most posted
        /// field names.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        /// <summary>
        /// Through IClassFixture, xUnit builds one PortalSite and passes it to every test of the
        /// class.
        /// </summary>
        public PortalHandlersTests(PortalSite site)
        {
            _site = site;
        }

        /// <summary>A user with no employee record opens the document types panel and sees every type.</summary>
        [Fact]
        public void TheDocumentTypesPanelListsEveryTypeToAUserWithNoEmployee()
        {
            // The new id is bound to @id, and the name is written into the SQL.
            Execute("INSERT INTO DocumentsType (id, name) VALUES (@id, 'Contrato de teste')", Guid.NewGuid());
            Browser browser = LogIn();

            string page = browser.Get("EmployeesDataAssignment/PanelDocumentsType.aspx");

            // The final URL shows the panel itself was served, not a page the user was sent to
            // instead.
            Assert.EndsWith("/EmployeesDataAssignment/PanelDocumentsType.aspx", browser.LastUrl);
            Assert.Contains("Contrato de teste", page);
        }

        /// <summary>A user without the document types' function saves a name on their details page: no type is added.</summary>
        [Fact]
        public void TheDocumentTypeDetailsPageAddsNoTypeForAUserWithoutItsFunction()
        {
            Browser browser = LogInEmployee(Guid.NewGuid());

            const string Url = "AuxiliaryTables/DocumentsTypeDetails.aspx";
            browser.Post(Url, browser.Get(Url), P + "ASPxTextBoxName", "Tipo sem direito", P + "ButtonSave", "x");

            // Guid.Empty is passed only because Scalar takes an id, and this query has no @id.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM DocumentsType WHERE name = 'Tipo sem direito'", Guid.Empty)));
        }

        /// <summary>A user without the alerts' function consults the sent alert e-mails of his own employee: none is shown.</summary>
        [Fact]
        public void TheSentAlertEmailsAreNotShownToAUserWithoutTheAlertsFunction()
        {
            Guid emp = Guid.NewGuid(), employeeAlert = Guid.NewGuid();
            Browser browser = LogInEmployee(emp);
            // The alert row points at the logged-in user's own employee.
            Execute("INSERT INTO EmployeesAlerts (idEmployeesAlerts, idEmployees) VALUES (@id, '" + emp + "')", employeeAlert);
            Execute("INSERT INTO AlertsEmail (idAlertsEmail, idEmployeesAlerts, subjecToSend, dateSend) VALUES (@id, '" + employeeAlert + "', 'Assunto reservado', '2026-11-10 10:00')", Guid.NewGuid());

            const string Url = "Alerts/ExportAlertsEmails.aspx";
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", emp.ToString(), P + "ddNodes$TreeDeps$S", emp.ToString(),
                P + "ASPxDateEditStartDate", "2026-11-10", P + "ASPxDateEditEndDate", "2026-11-10", P + "ASPxButtonConsult", "x");

            Assert.DoesNotContain("Assunto reservado", page);
        }

        /// <summary>A user who may see but not create vacations saves a new one on AddVacations for his own employee, who has a schedule and days left: none is added.</summary>
        [Fact]
        public void AddVacationsAddsNoVacationForAUserWithoutItsFunction()
        {
            Guid emp = Guid.NewGuid();
            // The second argument is the role given to this user instead of AdminRole.
            Browser browser = LogInEmployee(emp, "6ed1555a-481d-41e7-aee1-a5eea3c4b160");
            time.track.logic.Logic logic = LogicDatabase.Create(_site.ConnectionString);
            // This builds an employee with a schedule and returns its id as a string, which is
            // used to look up that employee's profile.
            string scheduled = CoreTests.EmployeeOnDaySchedule(logic, new DateTime(2026, 11, 1), 673);
            // The scheduled employee's profile is copied to emp from 2025-01-01 to 2027-01-01, a
            // period that covers the vacation day 2026-11-11.
            logic.DbMethods.addEmployeeProfile(emp.ToString(), Scalar("SELECT idProfile FROM EmployeeProfile WHERE idEmployee = @id", new Guid(scheduled)).ToString(), new DateTime(2025, 1, 1), new DateTime(2027, 1, 1));
            // Gives emp 22 days for 2026, so a refusal cannot come from a lack of days.
            logic.DbMethods.AddVacationsResume(emp.ToString(), 2026, 22, 0, 0, "", "", true);

            const string Panel = "WorkFlow/PanelEditVacations.aspx";
            // The panel's New button is posted before AddVacations is opened.
            browser.Post(Panel, browser.Get(Panel), "ButtonNew", "x");
            const string Url = "WorkFlow/AddVacations.aspx";
            // This page's field names are posted without the P prefix.
            browser.Post(Url, browser.Get(Url), "ddNodes$TreeDeps$N", emp.ToString(), "ddNodes$TreeDeps$S", emp.ToString(), "ASPxDateEdit1", "11/11/2026", "ASPxDateEdit2", "11/11/2026", "ButtonSave", "x");

            // A count of zero shows the save was refused.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM EmployeeVacations WHERE idEmployees = @id", emp)));
        }

        /// <summary>The task week view lists a chosen employee's week: the day's movements (one at midnight too), hours and task.</summary>
        [Fact]
        public void TheTaskWeekViewListsTheChosenEmployeesWeek()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep semana')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable, typeOfApproval, removeLunchHour, removeLunchHourWithoutMoviments) " +
                "VALUES (@id, 'Ana Semana', '77', '" + dep + "', 1, 0, 0, 0)", emp);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name) VALUES (@id, 901, 'Embalar')", Guid.NewGuid());
            // On 2026-12-02 the pair 09:00 to 12:30 gives 03:30. The pair on 2026-12-03 starts at
            // midnight.
            foreach (string time in new[] { "2026-12-02 09:00", "2026-12-02 12:30", "2026-12-03 00:00", "2026-12-03 06:00" })
            {
                // workCode 901 matches the code of the task "Embalar".
                Execute("INSERT INTO Moviments (idMoviments, idEmployee, date, workCode, approved, ignored) VALUES (@id, '" + emp + "', '" + time + "', 901, 1, 0)", Guid.NewGuid());
            }
            Browser browser = LogIn();

            const string Url = "TaskManagement/TaskManagementMovementsWeekView.aspx";
            string page = browser.Get(Url);
            // The week is chosen by 2026-12-03, a Thursday.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", emp.ToString(), P + "ddNodes$TreeDeps$S", emp.ToString(),
                P + "ASPxDateEditWeek", "2026-12-03", P + "ASPxButton2", "x");

            // The row starts with 2026-11-30, the Monday of the chosen week.
            Assert.Contains("<td>77</td><td>Ana Semana</td><td>2026-11-30</td>", page);
            Assert.Contains("<td>2026-12-02</td><td>09:00; 12:30; </td><td>03:30</td><td>Embalar</td>", page);
            // The midnight movement is listed, but no hours or task are asserted for that day.
            Assert.Contains("<td>2026-12-03</td><td>00:00; 06:00; </td>", page);
        }

        private void Execute(string sql, Guid id)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates a user with password "secret" linked to idEmployee, or to a new random id when
        /// idEmployee is null. It gives the user idRole, signs in through the login page behind the
        /// gate and returns the browser that holds that session.
        /// </summary>
        private Browser LogIn(string idEmployee = null, string idRole = AdminRole)
        {
            // The first 6 hex digits of a new Guid make the login name differ on every call.
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", idEmployee ?? Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            // The role must be set before signing in so that the session gets its rights.
            db.addUserRoles(idUser, idRole);
            Browser browser = new Browser(_site.Url);
            // The login form is fetched first, and its page is passed to Post with the login and
            // password.
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            return browser;
        }
    }
}
