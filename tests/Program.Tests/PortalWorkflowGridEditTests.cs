/*
 * Exercises grids that are edited through their own Edit links. A test seeds or recalculates data,
 * opens a row with ClickEdit, posts that row's UPDATE with the field list from Editors, then saves
 * the page and reads the tables back. ClickEdit finds the row's EDIT postback and sends it through
 * PortalPanelsTests.PostEvent. Editors gathers every editor of the open row with its shown value
 * and overrides the typed ones, so the UPDATE carries the whole row. Each post must start from the
 * page the previous one returned, because that page holds the open row.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using time.track.logic.Resources.Localization;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Program.Tests
{
    /// <summary>Grids whose rows a user opens through their Edit command, changes and saves.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>
        /// A treatment day with 01:30 of extra hours and a movement not approved: its approvals panel,
        /// opened from the row, has the day approved with an observation and saved, and the
        /// movement ticked and approved.
        /// </summary>
        [Fact]
        public void ADaysExtraHoursAndMovementAreApprovedInTheApprovalsPanel()
        {
            string idEmployee = AddEmployee("Rita Aprovada");
            Browser browser = LogIn();
            const string Url = "Employees/Regularizacao.aspx", Panel = "WorkFlow/PanelEditApprovals.aspx", Grid = "ASPxGridViewExtraHours";
            // Yesterday as yyyy-MM-dd, used for both ends of the recalculation range.
            string day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            string page = browser.Get(Url);
            // The day is recalculated first, which gives the employee the WorkResume row that the
            // UPDATE below changes.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee,
                P + "ASPxDateEdit1", day, P + "ASPxDateEdit2", day, P + "ASPxButtonRecalc", "x");
            // Sets 01:30 of extra hours, not approved; the 01:30 cell is later how the panel's row
            // is found.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE WorkResume SET extraHours = '1900-01-01 01:30', extraHoursAproved = 0 WHERE idEmployee = '" + idEmployee + "'");
            // Adds a movement yesterday at 10:00 whose text, por aprovar, later picks out its row
            // in the panel.
            new DataLayer.DataLayer("", "", _site.ConnectionString, false).addMoviment(DateTime.Today.AddDays(-1).AddHours(10), idEmployee, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                "1b427d1e-48e0-43b4-b960-30020af78eaa", "", "", "por aprovar", "0", false, true, false, false, 1);
            string button = Regex.Match(page, "name=\"([^\"]*ImageButtonApprovalsPanel)\"").Groups[1].Value;
            // The image button opens the approvals panel for this browser, and the panel is then
            // fetched on its own URL.
            browser.Post(Url, page, button + ".x", "1", button + ".y", "1");

            page = ClickEdit(browser, Panel, browser.Get(Panel), Grid, "<td>01:30</td>");
            // E2 is set to True and E5 gets the observation, while the other editors go back as
            // shown.
            page = PortalPanelsTests.PostEvent(browser, Panel, page, Grid, "UPDATE", Editors(page, Grid, "E2", "True", "E5", "Visto pela chefia"));
            Assert.Contains("<td>01:30</td><td>True</td><td></td><td></td><td>Visto pela chefia</td>", page);
            // The panel's controls carry no P prefix, so ButtonSave is posted by its bare name.
            page = browser.Post(Panel, page, "ButtonSave", "x");

            Assert.Equal("True Visto pela chefia", Scalar("SELECT extraHoursAproved, validationObs FROM WorkResume WHERE idEmployee = @p0", new Guid(idEmployee), r => r.GetBoolean(0) + " " + r.GetString(1)));
            // The save's audit tells the approval and the observation from the values the day had.
            Assert.Contains("Visto pela chefia", Scalar("SELECT descriptionEN FROM SystemAudit WHERE descriptionEN LIKE @p0", "%Rita Aprovada%", r => r.GetString(0)));
            // The tempered pattern cannot cross a </tr>, so it takes the checkbox value of the one
            // row holding por aprovar; Singleline lets the dot match line breaks.
            string box = Regex.Match(page, "name=\"ASPxGridView1\\$S\" value=\"(\\d+)\" />(?:(?!</tr>).)*<td>por aprovar</td>", RegexOptions.Singleline).Groups[1].Value;
            browser.Post(Panel, page, "ASPxGridView1$S", box, "ASPxButtonApproveSelected", "x");
            Assert.True(Scalar("SELECT approved FROM Moviments WHERE idEmployee = @p0", new Guid(idEmployee), r => r.GetBoolean(0)));
        }

        /// <summary>Two overtime types given new factors on the types page and saved, then saved for a country.</summary>
        [Fact]
        public void TwoOvertimeTypesGetNewFactors()
        {
            // Two types are inserted with factor 1 and 4 hours, and later found in the grid by
            // their description.
            foreach (string type in new[] { "um", "dois" })
            {
                SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "INSERT INTO TypeExtraHours (idTypeExtraHours, name, code, description, factor, numberHours, createdAt) " +
                    "VALUES (NEWID(), 'A57 " + type + "', 'A57 " + type + "', 'Tipo 57 " + type + "', '1', 4, GETDATE())");
            }
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "INSERT INTO Countries (idCountry, name, createdAt) VALUES (NEWID(), 'Pais 57', GETDATE())");
            Browser browser = LogIn();
            const string Url = "Configurations/EditTypeExtraHours.aspx", Grid = P + "ASPxGridView1";
            string page = browser.Get(Url);
            // Each pair is a type and its new factor: um gets 2 and dois gets 3, and the grid must
            // show the factor right after the description.
            foreach (var type in new[] { Tuple.Create("um", "2"), Tuple.Create("dois", "3") })
            {
                page = ClickEdit(browser, Url, page, Grid, "<td>Tipo 57 " + type.Item1 + "</td>");
                page = PortalPanelsTests.PostEvent(browser, Url, page, Grid, "UPDATE", Editors(page, Grid, "E2", type.Item2));
                Assert.Contains("<td>Tipo 57 " + type.Item1 + "</td><td>" + type.Item2 + "</td>", page);
            }
            // One save stores both grid edits.
            browser.Post(Url, page, P + "ASPxButtonSave", "x");

            // The self-join reads both factors in one row, so the expected text is 2 3.
            Assert.Equal("2 3", Scalar("SELECT a.factor, b.factor FROM TypeExtraHours a, TypeExtraHours b WHERE a.code = @p0 AND b.code = 'A57 dois'", "A57 um", r => r.GetString(0) + " " + r.GetString(1)));

            // A country without types of its own saved: it gets the types with their hours.
            page = browser.Get(Url);
            // Choosing the country posts the combo on its own, and the save that follows stores
            // the types for that country.
            page = browser.Post(Url, page, P + "ASPxComboBoxCountry", Regex.Match(page, "<option value=\"(\\d+)\">\\s*Pais 57\\s*</option>").Groups[1].Value);
            browser.Post(Url, page, P + "ASPxButtonSave", "x");
            // The country's copy keeps the 4 hours the type was inserted with.
            Assert.Equal(4, Scalar("SELECT numberHours FROM TypeExtraHoursByCountry WHERE code = @p0", "A57 um", r => r.GetInt32(0)));
        }

        /// <summary>
        /// An employee given overtime types of his own on the data assignment page: two of them
        /// with new factors in its panel, saved for him.
        /// </summary>
        [Fact]
        public void AnEmployeeGetsOvertimeTypesOfHisOwn()
        {
            string idEmployee = AddEmployee("Ines Tipos");
            // The department is read so that the assignment page can be consulted for it.
            string idDepartment = Scalar("SELECT idDepartment FROM Employees WHERE idEmployees = @p0", new Guid(idEmployee), r => r.GetGuid(0).ToString());
            Browser browser = LogIn();
            const string Url = "EmployeesDataAssignment/EmployeesDataAssignment.aspx", Panel = "EmployeesDataAssignment/PanelEmployeesTypeExtraHours.aspx", Grid = "ASPxGridViewEmployeesTypeExtraHours";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", idDepartment, P + "ddNodes$TreeDeps$S", idDepartment, P + "ASPxButtonConsult", "x");
            // Row 0 of the consulted grid is ticked, and the action is the option whose text is
            // the localized resource, escaped for use in the pattern.
            browser.Post(Url, page, P + "ASPxGridView1$S", "0", P + "ASPxComboBoxAction", Regex.Match(page, "<option value=\"(\\d+)\">\\s*" + Regex.Escape(Resx.OvertimesType)).Groups[1].Value, P + "Button1", "x");

            page = browser.Get(Panel);
            foreach (var type in new[] { Tuple.Create("Night", "3"), Tuple.Create("Day", "2") })
            {
                page = ClickEdit(browser, Panel, page, Grid, "<td>" + type.Item1 + "</td>");
                page = PortalPanelsTests.PostEvent(browser, Panel, page, Grid, "UPDATE", Editors(page, Grid, "E2", type.Item2));
                // The name and code cells both show the type, followed by the new factor.
                Assert.Contains("<td>" + type.Item1 + "</td><td>" + type.Item1 + "</td><td>" + type.Item2 + "</td>", page);
            }
            // The different-types box is posted as ticked in the same post as the save.
            browser.Post(Panel, page, "ASPxCheckBoxDifferentTypeExtraHours", "on", "ButtonSave", "x");

            // Day ends with 2 and Night with 3, the reverse of the order they were edited in, so a
            // swap of the values would show.
            Assert.Equal("2 3", Scalar("SELECT a.factor, b.factor FROM EmployeesTypeExtraHours a, EmployeesTypeExtraHours b WHERE a.idEmployees = @p0 AND b.idEmployees = a.idEmployees AND a.code = 'Day' AND b.code = 'Night'",
                new Guid(idEmployee), r => r.GetString(0) + " " + r.GetString(1)));
        }

        /// <summary>Clicks the Edit link the grid shows on the row with the given cell, as a user does.</summary>
        internal static string ClickEdit(Browser browser, string url, string page, string grid, string cell)
        {
            // The page is cut at each </tr> so a match stays inside the row holding the cell. The
            // pattern expects the HTML-encoded quotes of the EDIT postback link, and the first row
            // that has one is used.
            Match edit = page.Split(new[] { "</tr>" }, StringSplitOptions.None).Where(row => row.Contains(cell))
                .Select(row => Regex.Match(row, "__doPostBack\\(&#39;" + Regex.Escape(grid) + "&#39;,&#39;(EDIT\\|\\d+)&#39;\\)\">Edit</a>")).FirstOrDefault(m => m.Success);
            // Fails with the cell in its message when no row with that cell had an Edit link.
            Assert.True(edit != null, "No Edit link on the row of " + cell);
            // The EDIT|n argument is posted as the grid's postback event, which opens that row for
            // editing.
            return PortalPanelsTests.PostEvent(browser, url, page, grid, edit.Groups[1].Value);
        }

        /// <summary>The editors of the grid's open row with the values they show, the given ones (editor, text) typed in.</summary>
        internal static string[] Editors(string page, string grid, params string[] typed)
        {
            // Collects each editor named grid$E plus digits with its value; HtmlDecode turns
            // entities back into the text a browser posts. ToDictionary throws if one name appears
            // twice.
            var editors = Regex.Matches(page, "name=\"(" + Regex.Escape(grid) + "\\$E\\d+)\"[^>]*value=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // typed holds pairs of a short editor name and its text; E2, True sets grid$E2, so an
            // odd count would index past the end.
            for (int i = 0; i < typed.Length; i += 2)
            {
                // The indexer replaces a shown value, or adds the editor if the page did not show
                // it.
                editors[grid + "$" + typed[i]] = typed[i + 1];
            }
            // Flattened back into name, value, name, value order for the post.
            return editors.SelectMany(e => new[] { e.Key, e.Value }).ToArray();
        }
    }
}
