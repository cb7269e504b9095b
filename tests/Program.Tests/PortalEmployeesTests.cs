/*
 * Drives the portal's employee and profile pages through the hosted site as a browser does. Each
 * test inserts its own department under the root department with plain SQL. It then logs in a user
 * holding the admin role whose employee works there, posts pages, and checks both the returned
 * HTML and the database. Form rebuilds a page's posted fields from its HTML, and Option turns a
 * combo item's visible text into its posted value. Execute and Scalar open a new connection to the
 * site's database on each call. Department, profile and plan names get a random six-character
 * suffix, so lookups by visible text find this test's rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's employees through the web host, behind the licence gate: a user whose employee
    /// is in a sub-department logs in, creates employees on AddNewEmployee, edits one, and the list
    /// shows them with their profile.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalEmployeesTests : IClassFixture<PortalSite>
    {
        /// <summary>
        /// The role that LogIn grants to every user it creates.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        /// <summary>
        /// The parent that NewDepartment gives each new department.
        /// </summary>
        private const string RootDepartment = "623e6c22-5f51-469d-851e-818b95d5bf33";
        /// <summary>
        /// The naming-container prefix of the content page's controls; every posted field name is P
        /// plus a control id.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        public PortalEmployeesTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void AUserOfASubDepartmentLogsIn()
        {
            Browser browser = LogIn(NewDepartment("Sub " + Guid.NewGuid().ToString("N").Substring(0, 6)));

            Assert.EndsWith("/Common/EditAcount.aspx", browser.LastUrl);
        }

        [Fact]
        public void TheExcelImportPageOpensAndRefusesTheUnlicensedModule()
        {
            Browser browser = LogIn(NewDepartment("Sub " + Guid.NewGuid().ToString("N").Substring(0, 6)));

            string page = browser.Get("ImportExport/IntegrationExcel.aspx");
            Assert.EndsWith("/ImportExport/IntegrationExcel.aspx", browser.LastUrl);
            // The page opens without a redirect but shows the module-not-purchased warning.
            Assert.Contains("AlertWarning(\"<div>" + time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, page);
        }

        [Fact]
        public void AnEmployeeIsCreatedAndEditedAndTheListShowsItWithItsProfile()
        {
            string department = "Dep " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string profile = "Turno " + Guid.NewGuid().ToString("N").Substring(0, 6), night = profile + " noite";
            string idDepartment = NewDepartment(department);
            Execute("INSERT INTO Profile (idProfile, name, availableToAllDepartments) VALUES (NEWID(), @name, 1)", "@name", profile);
            Execute("INSERT INTO Profile (idProfile, name, availableToAllDepartments) VALUES (NEWID(), @name, 1)", "@name", night);
            Browser browser = LogIn(idDepartment);

            // New, from the list's New button: the page offers the next number.
            const string List = "Employees/Employees.aspx";
            // Posting Button1 from the list's own form is the New click; the site answers by
            // redirecting to AddNewEmployee.
            string page = browser.Post(List, browser.Get(List), P + "Button1", "");
            Assert.EndsWith("/Employees/AddNewEmployee.aspx", browser.LastUrl);
            // Form keeps every other field as rendered, including the employee number the page
            // offers.
            page = browser.Post("Employees/AddNewEmployee.aspx", page, Form(page, "ASPxTextBoxName", "Rui Costa", "ASPxComboBoxDepartment", Option(page, "ASPxComboBoxDepartment", department),
                "ASPxComboBoxProfile", Option(page, "ASPxComboBoxProfile", profile), "ASPxTextBoxCard", "7001", "ButtonSave", ""));
            Assert.Contains("AlertSuccess(", page);
            // ExecuteScalar returns null when no row matches, so ToString would throw if the save
            // stored nothing.
            string idEmployee = Scalar("SELECT idEmployees FROM Employees WHERE name = 'Rui Costa'").ToString();
            Assert.Equal(idDepartment, Scalar("SELECT idDepartment FROM Employees WHERE idEmployees = '" + idEmployee + "'").ToString());
            Assert.Equal("7001", Scalar("SELECT c.number FROM RfidCard c INNER JOIN EmployeeRfidCards e ON e.idRfidCard = c.idRfidCard WHERE e.idEmployees = '" + idEmployee + "'"));

            // The list shows it with its profile; its edit button opens it.
            page = browser.Get(List);
            Assert.Contains("Rui Costa</td><td>" + department + "</td><td>" + profile + "</td>", page);
            // The image button is found through its rowId attribute. Posting name.x and name.y is
            // how a browser reports a click on an image input.
            string edit = Regex.Match(page, "name=\"([^\"]*ImageEditUsers)\" id=\"[^\"]*\" rowId=\"" + idEmployee + "\"").Groups[1].Value;
            page = browser.Post(List, page, edit + ".x", "1", edit + ".y", "1");
            Assert.EndsWith("/Employees/AddNewEmployee.aspx", browser.LastUrl);

            // An empty name is refused; then a new name, e-mail and profile are saved.
            string url = "Employees/AddNewEmployee.aspx?idEmployee=" + idEmployee;
            string refused = browser.Post(url, page, Form(page, "ASPxTextBoxName", "", "ButtonSave", ""));
            Assert.Contains("AlertWarning(", refused);
            Assert.Equal("Rui Costa", Scalar("SELECT name FROM Employees WHERE idEmployees = '" + idEmployee + "'"));
            // This post is built from page, the edit page as first opened, not from the refusal's
            // response.
            page = browser.Post(url, page, Form(page, "ASPxTextBoxName", "Rui M. Costa", "ASPxTextBoxEmail", "rui@example.com",
                "ASPxComboBoxProfile", Option(page, "ASPxComboBoxProfile", night), "ButtonSave", ""));
            Assert.Contains("AlertSuccess(", page);
            // The query requires both the new name and the e-mail, so a null result fails if
            // either one was not saved.
            Assert.Equal("rui@example.com", Scalar("SELECT personalEmail FROM Employees WHERE idEmployees = '" + idEmployee + "' AND name = 'Rui M. Costa'"));

            // The list shows the new profile; the work plan change lists it; the list's disable button disables it.
            page = browser.Get(List);
            Assert.Contains("Rui M. Costa</td><td>" + department + "</td><td>" + night + "</td>", page);
            Assert.Contains("Rui M. Costa", browser.Get("Schedules/ChangeWorkPlane.aspx"));
            // A work plan change saved for yesterday is refused.
            string plan = "Plano " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Call fills the remaining parameters of the longest addSchedules overload with
            // defaults. "Plano " is six characters, so Substring(6) makes the code the random
            // suffix.
            LogicDatabase.Call(new DataLayer.DataLayer("", "", _site.ConnectionString, false), "addSchedules", ("name", plan), ("code", plan.Substring(6)), ("enabled", true), ("availableToAllDepartments", true));
            string change = browser.Get("Schedules/ChangeWorkPlane.aspx");
            browser.Post("Schedules/ChangeWorkPlane.aspx", change, P + "ASPxComboBoxEmployee", Option(change, "ASPxComboBoxEmployee", "Rui M. Costa"),
                P + "ASPxDateEdit1", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), P + "ASPxComboBoxNewSchedule", Option(change, "ASPxComboBoxNewSchedule", plan), P + "ButtonSave", "x");
            // A change dated yesterday must leave no SchedulesChanges row for the employee.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM SchedulesChanges WHERE idEmployee = '" + idEmployee + "'")));
            // page is still the list fetched at the previous step. The disable button sits in the
            // cell right after the input carrying the row's rowId.
            string disable = Regex.Match(page, "rowId=\"" + idEmployee + "\"[^<]*/></td><td><input type=\"image\" name=\"([^\"]*ImageButtonDisable)\"").Groups[1].Value;
            browser.Post(List, page, disable + ".x", "1", disable + ".y", "1");
            Assert.False(Convert.ToBoolean(Scalar("SELECT enable FROM Employees WHERE idEmployees = '" + idEmployee + "'")));
        }

        /// <summary>
        /// Users/Profile lists the functions by name, each with its check box; a new profile saved
        /// with two of them ticked holds those two, and its see-your-data-only box ticked.
        /// </summary>
        [Fact]
        public void ANewProfileSavedWithTwoTickedFunctionsHoldsThem()
        {
            string name = "Perfil " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Browser browser = LogIn(NewDepartment("Sub " + name));

            string page = browser.Get("Users/Profile.aspx");
            // For each function text, the check box is found through the link text beside it.
            // SelectMany flattens the matches to name1, value1, name2, value2, and a missing box
            // throws with the text.
            string[] ticked = new[] { "timetrack App Monitor", "timetrack Portal Devices Sync" }.SelectMany(text =>
                Regex.Match(page, "<input type=\"checkbox\" name=\"([^\"]*)\" value=\"(\\d+)\" /><a [^>]*>" + text + "</a>") is Match m && m.Success
                    ? new[] { m.Groups[1].Value, m.Groups[2].Value } : throw new Exception(text + " has no check box")).ToArray();
            // The ticked boxes' pairs are appended after the pairs Form rebuilds.
            page = browser.Post("Users/Profile.aspx", page, Form(page, "TextBoxName", name, "ASPxCheckBoxOnlyIsData", "on", "ButtonAdd", "").Concat(ticked).ToArray());

            Assert.Contains("AlertSuccess(", page);
            string stored = "SELECT COUNT(*) FROM FunctionsRoles f INNER JOIN Roles r ON r.idRoles = f.idRoles WHERE r.name = '" + name + "'";
            Assert.Equal(2, Convert.ToInt32(Scalar(stored)));
            Assert.Equal(2, Convert.ToInt32(Scalar(stored + " AND f.idFunctions IN ('6ed1555a-481d-41e7-aee1-a5eea3c4b000', '6ed1555a-481d-41e7-aee1-a5eea3c4b138')")));
            Assert.True(Convert.ToBoolean(Scalar("SELECT onlyIsData FROM Roles WHERE name = '" + name + "'")));
        }

        /// <summary>
        /// The page's text boxes and combo boxes as a browser posts them, with the given ones changed.
        /// </summary>
        private static string[] Form(string page, params string[] changes)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            // Only inputs written exactly as name, then type="text", then value are taken. Hidden
            // fields and check boxes are left out. Values are HTML-decoded so they post as typed.
            foreach (Match input in Regex.Matches(page, "<input name=\"" + Regex.Escape(P) + "(\\w+)\" type=\"text\" value=\"([^\"]*)\""))
            {
                fields[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
            }
            foreach (Match select in Regex.Matches(page, "<select name=\"" + Regex.Escape(P) + "(\\w+)\".*?</select>", RegexOptions.Singleline))
            {
                // The selected attribute may come before or after value, and only one of the two
                // groups matches, so concatenating them gives the value. When no option is
                // selected, "-1" is posted.
                fields[select.Groups[1].Value] = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"|<option value=\"([^\"]*)\" selected=\"selected\"") is Match m && m.Success ? m.Groups[1].Value + m.Groups[2].Value : "-1";
            }
            // changes alternate control id, without P, and value. A later key replaces the parsed
            // one; an id not on the page is added. Example: "ASPxTextBoxName", "" empties the
            // name, and "ButtonSave", "" adds the button.
            for (int i = 0; i < changes.Length; i += 2)
            {
                fields[changes[i]] = changes[i + 1];
            }
            // Flattened back to name, value pairs with P put in front of each id.
            return fields.SelectMany(f => new[] { P + f.Key, f.Value }).ToArray();
        }

        /// <summary>The value the combo box posts for the item with the given text.</summary>
        private static string Option(string page, string combo, string text)
        {
            Match select = Regex.Match(page, "<select name=\"" + Regex.Escape(P + combo) + "\".*?</select>", RegexOptions.Singleline);
            // Matches the option whose text, trimmed of surrounding whitespace, equals text,
            // whichever side of value the selected attribute sits on.
            Match option = Regex.Match(select.Value, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\"(?: selected=\"selected\")?>\\s*" + Regex.Escape(text) + "\\s*</option>");
            Assert.True(option.Success, select.Value);
            return option.Groups[1].Value;
        }

        private string NewDepartment(string name)
        {
            string id = Guid.NewGuid().ToString();
            Execute("INSERT INTO Department (idDepartment, name, idFather) VALUES (@id, @name, @father)", "@id", new Guid(id), "@name", name, "@father", new Guid(RootDepartment));
            return id;
        }

        /// <summary>
        /// Logs in an administrator whose own employee works in the given department.
        /// </summary>
        private Browser LogIn(string idDepartment)
        {
            string idEmployee = Guid.NewGuid().ToString();
            // Random.Next excludes its upper bound, so employee numbers fall between 90000 and
            // 99998.
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Chefe', @number, @dep, 1)", "@id", new Guid(idEmployee), "@number", new Random().Next(90000, 99999), "@dep", new Guid(idDepartment));
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", idEmployee, "", true, true,
                true, false, true, true, true, true, true, false, false);
            db.addUserRoles(idUser, AdminRole);

            Browser browser = new Browser(_site.Url);
            // The login page is fetched first, so the post carries that page's own form state.
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            page = browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            // A menu in the response marks a successful login; otherwise the whole page becomes
            // the failure message.
            Assert.True(page.Contains("class=\"menu\""), page);
            return browser;
        }

        private void Execute(string sql, params object[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                // parameters alternate name and value, for example "@id", a Guid, "@name", a
                // string; AddWithValue takes each value's type as it is.
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null if there are none. No parameters are
        /// bound, so callers concatenate values into the SQL.
        /// </summary>
        private object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }
    }
}
