/*
 * Each test seeds its rows through the class's helpers or DataLayer, logs in, fetches a portal
 * page, then posts back to it, passing the fetched page along with the form fields, and finally
 * checks the database or the returned HTML. A page is always fetched before its first post, and
 * each later post passes the page returned by the previous call. Tree selections and month choices
 * are kept in arrays so the same fields go with every post of a test.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Through the portal's post-backs behind the licence gate: approving movements, an
    /// approval grid's data, a December month plan and the monthly scale panel.
    /// </summary>
    public partial class PortalWorkflowTests
    {
        [Fact]
        public void ApproveMovimentsListsTheEmployeesMovementAndApprovesIt()
        {
            string idEmployee = AddEmployee("Nuno Aprova");
            Guid device = Guid.NewGuid(), movement = Guid.NewGuid();
            Scalar("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@p0, 'Portaria', 9, GETDATE()); SELECT 1", device, r => 0);
            // The movement is dated yesterday at 09:05 and inserted with approved = 0, so it waits
            // for approval; its justification 'esqueci' is what the row pattern below looks for.
            Scalar("INSERT INTO Moviments (idMoviments, idEmployee, date, device, movimentType, workCode, isTimeMoviment, ignored, exported, approved, approvedBySuperior, justification, createdAt) " +
                "VALUES (@p0, '" + idEmployee + "', '" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + " 09:05', '" + device + "', '47dbbf47-5a16-4c7b-85eb-f85f88e83cce', '0', 1, 0, 0, 0, 0, 'esqueci', GETDATE()); SELECT 1", movement, r => 0);
            Browser browser = LogIn();

            // The employee checked in the tree and Consult: the row shows who, the type and the reason.
            const string Url = "Employees/ApproveMoviments.aspx";
            string page = browser.Get(Url);
            // The tree's N and S fields both carry the employee id, and this selection is sent
            // with both posts so that the approve post is made with the same employee checked.
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee };
            page = browser.Post(Url, page, Concat(selection, P + "ASPxButton2", "x"));
            Assert.Matches("Nuno Aprova</td><td>[^<]*09:05[^<]*</td><td>[^<]+</td><td>esqueci</td>", page);
            // The approve control is an image input, which posts its click coordinates as name.x
            // and name.y instead of a name=value pair; the post below sends 1,1 for them.
            Match button = Regex.Match(page, "<input type=\"image\" name=\"([^\"]*ButtonAprovar)\"");
            Assert.True(button.Success, Alerts(page));
            browser.Post(Url, page, Concat(selection, button.Groups[1].Value + ".x", "1", button.Groups[1].Value + ".y", "1"));

            Assert.True(Scalar("SELECT approved FROM Moviments WHERE idMoviments = @p0", movement, r => r.GetBoolean(0)));
        }

        [Fact]
        public void ApproveVacationsAdminShowsTheEmployeeAndTheDatesOfARequest()
        {
            string idEmployee = AddEmployee("Ines Ferias");
            Guid vacation = Guid.NewGuid();
            // One request from 3 to 7 August 2026, five days, neither approved nor approved by a
            // superior, linked to the employee through EmployeeVacations.
            Scalar("INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, approved, approvedBySuperior) VALUES (@p0, '2026-08-03', '2026-08-07', 5, 0, 0); " +
                "INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations) VALUES (NEWID(), '" + idEmployee + "', @p0); SELECT 1", vacation, r => 0);
            Browser browser = LogIn();

            const string Url = "WorkFlow/ApproveVacationsAdmin.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxButton2", "x");

            // The date cells are matched loosely: leading zeros are optional, the separator may be
            // -, / or ., the day comes first, and any time text may follow. For example,
            // 03/08/2026 and 3-8-2026 both match.
            Assert.Matches("<td>Ines Ferias</td><td>0?3[-/.]0?8[-/.]2026[^<]*</td><td>0?7[-/.]0?8[-/.]2026[^<]*</td><td>5</td>", page);
        }

        [Fact]
        public void AMonthPlanSavedForDecemberReadsBackOnItsWeekdays()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // Four hex characters make the profile's name and code unlikely to clash with earlier
            // runs.
            string code = Guid.NewGuid().ToString("N").Substring(0, 4);
            string profile = "Dezembro " + code;
            db.addProfile(profile, "", "", code, true, true);
            AddEmployee("Plano " + code);
            Browser browser = LogIn();

            // The profile, December and next year chosen (its 1st is a Wednesday), Wednesday 1 and
            // Monday 6 given a day schedule (AddEmployee's), Thursday 2 a day off, then Save.
            const string Url = "Schedules/Default.aspx";
            string page = browser.Get(Url);
            // The year option may carry selected="selected" before or after its value, so both
            // orders are allowed; the captured value is the one posted for 2027.
            string year = Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"(\\d+)\"(?: selected=\"selected\")?>\\s*2027\\s*</option>").Groups[1].Value;
            string idProfile = Regex.Match(page, "<option value=\"(\\d+)\">\\s*" + profile + "\\s*</option>").Groups[1].Value;
            // Month value "11" is posted for December, which the query below finds as month = 12
            // in ProfileMonthSchedules.
            string[] month = { P + "ASPxComboBoxEditProfile", idProfile, P + "comboBoxEditMonth", "11", P + "ASPxComboBoxAno", year };
            page = browser.Post(Url, page, Concat(month, P + "ASPxButtonConsult", "x"));
            // December 2027 begins on a Wednesday, so the first week has no Monday or Tuesday
            // combo.
            Assert.DoesNotMatch("name=\"" + Regex.Escape(P) + "ASPxComboBox(Monday|Tuesday)1\"", page);
            // Singleline lets .*? run across lines, and because it is lazy it stops at the first
            // "Day " option after Wednesday 1's combo.
            string schedule = Regex.Match(page, "name=\"" + Regex.Escape(P) + "ASPxComboBoxWednesday1\".*?<option value=\"(\\d+)\">\\s*Day ", RegexOptions.Singleline).Groups[1].Value;
            string dayOff = Regex.Match(page, "name=\"" + Regex.Escape(P) + "ASPxComboBoxThursday1\".*?<option value=\"(\\d+)\">\\s*Folga", RegexOptions.Singleline).Groups[1].Value;
            page = browser.Post(Url, page, Concat(month, P + "ASPxComboBoxWednesday1", schedule, P + "ASPxComboBoxThursday1", dayOff, P + "ASPxComboBoxMonday2", schedule, P + "ButtonSave", "x"));
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));

            string[] days = Scalar("SELECT ms.day1, ms.day2, ms.day6 FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules " +
                "INNER JOIN Profile p ON p.idProfile = pms.idProfile WHERE p.name = @p0 AND pms.year = 2027 AND pms.month = 12", profile, r => new[] { r.GetString(0), r.GetString(1), r.GetString(2) });
            // Wednesday 1 and Monday 6 were given the same schedule, so day1 must equal day6,
            // while day2 must hold the day off's id.
            Assert.Equal(days[0], days[2]);
            Assert.Equal("0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af", days[1]);

            // Opened again and consulted, the page shows the saved day off on Thursday 2.
            page = browser.Post(Url, browser.Get(Url), Concat(month, P + "ASPxButtonConsult", "x"));
            // The (?!</select>) guard keeps the match inside Thursday 1's select, so the selected
            // day off has to belong to that combo and not to a later one.
            Assert.Matches(new Regex("name=\"" + Regex.Escape(P) + "ASPxComboBoxThursday1\"(?:(?!</select>).)*<option value=\"" + dayOff + "\" selected=\"selected\">", RegexOptions.Singleline), page);

            // Opened from another profile's link, the month is saved for the profile chosen in the combo.
            string other = db.addProfile("Outro " + code, "", "", code + "o", true, true);
            // The link names the other profile while the combos still post the first one; a count
            // of 0 rows for the other profile shows that the save followed the combo.
            string linked = Url + "?idMonthScale=" + other;
            page = browser.Post(linked, browser.Get(linked), Concat(month, P + "ASPxButtonConsult", "x"));
            page = browser.Post(linked, page, Concat(month, P + "ButtonSave", "x"));
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM ProfileMonthSchedules WHERE idProfile = @p0", new Guid(other), r => r.GetInt32(0)));
        }

        [Fact]
        public void AMonthlyScaleSavedInThePanelShowsInEditMonthPlanesList()
        {
            Browser browser = LogIn();
            const string Url = "Schedules/EditMonthPlane.aspx";
            // Posting ButtonNew returns script that shows the panel, opening AddMonthScale.aspx
            // with the name of the button to press when the panel closes.
            string page = browser.Post(Url, browser.Get(Url), P + "ButtonNew", "x");
            Assert.Contains("showPanel();", page);
            Assert.Contains("openPanel('AddMonthScale.aspx', 'ASPxButtonRefreshProfile')", page);

            // The panel saves the scale; closing it refreshes the page through the button it names.
            string name = "Escala " + Guid.NewGuid().ToString("N").Substring(0, 6);
            const string Panel = "Schedules/AddMonthScale.aspx";
            string saved = browser.Post(Panel, browser.Get(Panel), P + "ASPxTextBox1", name, P + "ASPxTextBox3", "E1", P + "ButtonSave", "x");
            Assert.True(saved.Contains("AlertSuccess("), Alerts(saved));
            // Posting that refresh button on the list page reloads the list, which now holds the
            // scale saved in the panel.
            page = browser.Post(Url, page, P + "ASPxButtonRefreshProfile", "x");

            Assert.Contains("<td>" + name + "</td>", page);
        }
    }
}
