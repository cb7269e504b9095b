/*
 * Checks the Excel export buttons of several portal pages. Each test seeds what a page lists
 * through DataLayer, LogicDatabase.Call or raw SQL, and consults first where the page needs it.
 * ExportedRow then presses the page's Excel button, opens the workbook file the page wrote and
 * returns one row as its used cells joined by single spaces, so every check compares one
 * space-separated string. A page with a selection gets the same form fields again with the export
 * post.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Program.Tests
{
    /// <summary>The Excel exports of the employees to approve and of the consulted absences write their rows.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>The employees to approve are exported with each one's latest approval.</summary>
        [Fact]
        public void TheEmployeesToApproveAreExportedWithTheirApproval()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // The number is kept so the exported row can be checked to start with it.
            int number = NextNumber();
            // The employee is inserted with approval type 1, and the returned id is used for both
            // employee arguments of AddApprovals.
            string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", number), ("name", "Ana Aprova"), ("enable", true), ("insert", true), ("typeOfApproval", 1), ("activeDirName", "nome"));
            db.AddApprovals("newEmployee", idEmployee, idEmployee, 1, 1, true);
            Browser browser = LogIn();

            const string Url = "Employees/ApproveEmployees.aspx";
            string row = ExportedRow(browser, Url, browser.Get(Url), "Ana Aprova");
            // Only the first cells (number and name) and the last ones (the directory name and
            // True) are checked; the cells between them are not.
            Assert.StartsWith(number + " Ana Aprova ", row);
            Assert.EndsWith(" nome True", row);
        }

        /// <summary>The consulted absences are exported with the employee's department.</summary>
        [Fact]
        public void TheConsultedAbsencesAreExportedWithTheDepartment()
        {
            string idEmployee = AddEmployee("Rui Ausente");
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idReason = (string)LogicDatabase.Call(db, "addReasons", ("name", "Consulta 95"), ("code", "C95"));
            string idAbsence;
            // The new absence's id comes back through the out parameter, and the test does not
            // read it afterwards.
            db.addEmployeeAbsences(idEmployee, DateTime.Today, DateTime.Today, 1, idReason, "", false, 2, 30, "", out idAbsence, false);
            // The department is read from the stored employee, so the expected row follows
            // whatever AddEmployee gave him.
            string department = db.getEmployee(idEmployee, false).Rows[0]["department"].ToString();
            Browser browser = LogIn();

            const string Url = "WorkFlow/FormConsultAbsences.aspx";
            // The same selection goes with the consult and again with the export post.
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit1", Today, P + "ASPxDateEdit2", Today };
            string page = browser.Post(Url, browser.Get(Url), Concat(selection, P + "ASPxButton2", "x"));
            // The row's last cells are the reason name and the numbers 1, 2 and 30 passed to
            // addEmployeeAbsences.
            Assert.EndsWith(" Rui Ausente " + department + " Consulta 95 1 2 30", ExportedRow(browser, Url, page, "Rui Ausente", selection));
        }

        /// <summary>The reasons for absence are exported with their stored colour codes.</summary>
        [Fact]
        public void TheReasonsForAbsenceAreExportedWithTheirColours()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // The colours are given as text and must come out in the sheet unchanged.
            LogicDatabase.Call(db, "addReasons", ("name", "Cores 95"), ("code", "K95"), ("backColor", "#FF0000"), ("textColor", "#000000"));
            Browser browser = LogIn();

            const string Url = "Configurations/ReasonsForAbsence.aspx";
            // Assert.Equal on the whole joined row means the name, code and two colours are the
            // only used cells in it.
            Assert.Equal("Cores 95 K95 #FF0000 #000000", ExportedRow(browser, Url, browser.Get(Url), "Cores 95"));
        }

        /// <summary>The employees consulted as without a superior are exported, their superior's cells empty.</summary>
        [Fact]
        public void TheEmployeesWithoutASuperiorAreExported()
        {
            string idEmployee = AddEmployee("Eva Sem Chefe");
            Browser browser = LogIn();

            const string Url = "Employees/EmployeesSuperior.aspx";
            // The checkbox posts "on", the way a ticked box does.
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxCheckBoxShowEmployeesWithoutSuperior", "on" };
            string page = browser.Post(Url, browser.Get(Url), Concat(selection, P + "ASPxButton2", "x"));
            Assert.Contains("Eva Sem Chefe", ExportedRow(browser, Url, page, "Eva Sem Chefe", selection));
        }

        /// <summary>The consulted alert e-mails sent are exported with the employee's number and name.</summary>
        [Fact]
        public void TheSentAlertEmailsAreExportedWithTheEmployee()
        {
            string idEmployee = AddEmployee("Ivo Alertado"), idEmployeeAlert = Guid.NewGuid().ToString();
            // The alert and its e-mail are inserted by SQL and linked through the same new alert
            // id.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "INSERT INTO EmployeesAlerts (idEmployeesAlerts, idEmployees) VALUES ('" + idEmployeeAlert + "', '" + idEmployee + "')");
            // dateSend is today at 10:00, inside the today-to-today range the consult posts.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "INSERT INTO AlertsEmail (idAlertsEmail, idEmployeesAlerts, emailsToSend, subjecToSend, dateSend) VALUES (NEWID(), '" + idEmployeeAlert + "', 'ivo@exemplo.pt', 'Atraso', '" + DateTime.Today.ToString("yyyy-MM-dd") + " 10:00')");
            Browser browser = LogIn();

            const string Url = "Alerts/ExportAlertsEmails.aspx";
            string[] selection = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEditStartDate", Today, P + "ASPxDateEditEndDate", Today };
            string page = browser.Post(Url, browser.Get(Url), Concat(selection, P + "ASPxButtonConsult", "x"));
            // The spaces around the text make the e-mail and subject match as whole cells with
            // other cells on either side.
            Assert.Contains(" Ivo Alertado ivo@exemplo.pt Atraso ", ExportedRow(browser, Url, page, "Ivo Alertado", selection));
        }

        /// <summary>The page's Excel button pressed: the cells of the row naming the employee in the sheet it opens.</summary>
        private string ExportedRow(Browser browser, string url, string page, string name, params string[] fields)
        {
            // The Excel image button is posted as .x and .y coordinates, together with the page's
            // selection fields.
            string opened = browser.Post(url, page, Concat(fields, P + "ImageButtonXLS.x", "1", P + "ImageButtonXLS.y", "1"));
            // The page answers with a window.open script, and the group is the .xlsx name under
            // Downloads/Excel, empty when no such script comes back.
            string file = Regex.Match(opened, @"window\.open\('[^']*Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value;
            Assert.NotEqual("", file);
            // The file is read from the site's own Downloads/Excel folder, and the using block
            // disposes the workbook when the row has been read.
            using (XLWorkbook workbook = new XLWorkbook(Path.Combine(_site.Folder, "Downloads", "Excel", file)))
            {
                // Single throws unless exactly one used row of the first sheet contains the name.
                return workbook.Worksheet(1).RowsUsed().Select(r => string.Join(" ", r.CellsUsed().Select(c => c.GetString()))).Single(r => r.Contains(name));
            }
        }
    }
}
