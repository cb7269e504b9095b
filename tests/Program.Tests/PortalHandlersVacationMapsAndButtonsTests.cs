using System;
using System.Data.SqlClient;
using System.IO;
using ClosedXML.Excel;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Handlers the pages gave no place, joined and tried through the web host: the vacation maps'
    /// exports (their exporters and month buttons) and the page methods the punch page and the
    /// department and plate-type lists call from their buttons.
    /// </summary>
    public partial class PortalHandlersTests
    {
        /// <summary>The overall vacations map, consulted for an employee with approved days, exports its month as a PDF and through the month's Excel button.</summary>
        [Fact]
        public void TheVacationsOverallMapExportsItsMonthAsPdfAndExcel()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid(), vacation = Guid.NewGuid();
            DateTime start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 10);
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep mapa')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Rita Mapa', '51', '" + dep + "', 1)", emp);
            Execute("INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, approved, approvedBySuperior) VALUES (@id, '" +
                start.ToString("yyyy-MM-dd") + "', '" + start.AddDays(1).ToString("yyyy-MM-dd") + "', 2, 1, 1)", vacation);
            Execute("INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations) VALUES (@id, '" + emp + "', '" + vacation + "')", Guid.NewGuid());
            Browser browser = LogIn();

            const string Url = "WorkFlow/VacationsOverall.aspx";
            string page = browser.Get(Url);
            string[] selection = { P + "ddNodes$TreeDeps$N", emp.ToString(), P + "ddNodes$TreeDeps$S", emp.ToString() };
            page = browser.Post(Url, page, Concat(selection, P + "ASPxButtonConsult", "x"));
            Assert.Contains("Rita Mapa", page);

            // The month's Excel button writes the sheet under Downloads/Excel and opens it.
            string opened = browser.Post(Url, page, Concat(selection, P + "ImageButtonXLS1.x", "1", P + "ImageButtonXLS1.y", "1"));
            string file = Regex.Match(opened, @"window\.open\('[^']*Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value;
            using (XLWorkbook workbook = new XLWorkbook(Path.Combine(_site.Folder, "Downloads", "Excel", file)))
            {
                IXLWorksheet sheet = workbook.Worksheet(1);
                Assert.Equal("Rita Mapa", sheet.Cell(2, 1).GetString());
                Assert.EndsWith(" F", sheet.Cell(2, 1 + start.Day).GetString());
            }

            string pdf = browser.Post(Url, page, Concat(selection, P + "ImageButtonPDF.x", "1", P + "ImageButtonPDF.y", "1"));

            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("(Rita Mapa) Tj", pdf);
            // The exporter's RenderBrick paints the two approved days in the approved vacations' colour.
            Assert.Equal(2, Regex.Matches(pdf, "0.576 0.788 0.286 rg").Count);

            // A vacation from the month before into the 2nd marks the month's days 1 and 2.
            Guid across = Guid.NewGuid();
            Execute("INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, approved, approvedBySuperior) VALUES (@id, '" +
                start.AddDays(-11).ToString("yyyy-MM-dd") + "', '" + start.AddDays(-8).ToString("yyyy-MM-dd") + "', 4, 1, 1)", across);
            Execute("INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations) VALUES (@id, '" + emp + "', '" + across + "')", Guid.NewGuid());
            page = browser.Post(Url, page, Concat(selection, P + "ASPxButtonConsult", "x"));
            opened = browser.Post(Url, page, Concat(selection, P + "ImageButtonXLS1.x", "1", P + "ImageButtonXLS1.y", "1"));
            file = Regex.Match(opened, @"window\.open\('[^']*Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value;
            using (XLWorkbook workbook = new XLWorkbook(Path.Combine(_site.Folder, "Downloads", "Excel", file)))
            {
                IXLWorksheet sheet = workbook.Worksheet(1);
                Assert.EndsWith(" F", sheet.Cell(2, 2).GetString());
                Assert.EndsWith(" F", sheet.Cell(2, 3).GetString());
            }
        }

        /// <summary>The vacations map of the user's department exports its month as a PDF through its exporter.</summary>
        [Fact]
        public void TheVacationsByDepartmentMapExportsItsMonthAsAPdf()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep ferias')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Vera Depto', '52', '" + dep + "', 1)", emp);
            Browser browser = LogIn(emp.ToString());

            const string Url = "WorkFlow/VacationsByDepartment.aspx";
            string page = browser.Get(Url);
            Assert.Contains("Vera Depto", page);
            string pdf = browser.Post(Url, page, P + "ImageButton1.x", "1", P + "ImageButton1.y", "1");

            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("(Vera Depto) Tj", pdf);
            // Its RenderBrick shades the header cells grey.
            Assert.Contains("0.784 0.784 0.784 rg", pdf);
        }

        /// <summary>An employee's vacations page exports its year's grid as a PDF through its exporter.</summary>
        [Fact]
        public void AnEmployeesVacationsExportAsAPdf()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep ano')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Luis Ano', '53', '" + dep + "', 1)", emp);
            Browser browser = LogIn();

            string url = "WorkFlow/Vacations.aspx?idEmployee=" + emp + "&year=" + DateTime.Today.Year;
            string page = browser.Get(url);
            string pdf = browser.Post(url, page, P + "ImageButton1.x", "1", P + "ImageButton1.y", "1");

            Assert.StartsWith("%PDF", pdf);
            // Its RenderBrick shades the header and the months' cells (32 + 12); no cell is painted black.
            Assert.Equal(44, Regex.Matches(pdf, "0.961 0.961 0.961 rg").Count);
            Assert.DoesNotMatch(@"\n0 0 0 rg [\d.]+ [\d.]+ [\d.]+ [\d.]+ re f", pdf);
        }

        /// <summary>An employee punches an entry on the portal's punch page: its button's script calls the page's method, which saves the movement with the position sent.</summary>
        [Fact]
        public void AnEmployeePunchesAnEntryOnThePunchPage()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep ponto')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Ze Ponto', '54', '" + dep + "', 1)", emp);
            // The install's time zone, chosen among the machine's zones as the back office's settings list them.
            Execute("UPDATE Parameters SET value = 'Europe/Lisbon' WHERE name = 'GmtTime' AND idParameters <> @id", Guid.NewGuid());
            Browser browser = LogIn(emp.ToString());

            const string Url = "Employees/AddEmployeeMoviment.aspx";
            string page = browser.Get(Url);
            Assert.Contains("name=\"Button1\"", page);
            Assert.Contains("onclick=\"addMoviment('EntryWork'); return false;\"", System.Net.WebUtility.HtmlDecode(page));
            Assert.Contains("request.open('POST', 'AddEmployeeMoviment.aspx/' + method, true);", page);
            // The script sends the task code chosen in the list: the first, "0" (time only).
            string code = Regex.Match(Regex.Match(page, "<option[^>]*selected=\"selected\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;
            Assert.Equal("0", code);
            string answer = browser.PostJson(Url + "/EntryWork", "{\"latitude\":\"38.7\",\"longitude\":\"-9.1\",\"checkedValue\":\"true\",\"workCodeIndex\":\"" + code + "\"}");

            Assert.Equal("{\"d\":\"SuccessAddMoviment\"}", answer);
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id AND latitude = '38.7' AND longitude = '-9.1'", connection);
                command.Parameters.AddWithValue("@id", emp);
                Assert.Equal(1, Convert.ToInt32(command.ExecuteScalar()));
            }
        }

        /// <summary>An employee whose parameters forbid portal punches is refused by the punch page's method, even when the page was not loaded first.</summary>
        [Fact]
        public void AnEmployeeForbiddenPortalPunchesIsRefusedByThePunchMethod()
        {
            Guid emp = Guid.NewGuid();
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ze Proibido', '55', 1)", emp);
            Execute("INSERT INTO EmployeesParameters (idEmployeesParameters, idEmployees, name, value) VALUES (@id, '" + emp + "', 'allowPortalMovement', '0')", Guid.NewGuid());
            Execute("UPDATE Parameters SET value = 'Europe/Lisbon' WHERE name = 'GmtTime' AND idParameters <> @id", Guid.NewGuid());
            Browser browser = LogIn(emp.ToString());

            string answer = browser.PostJson("Employees/AddEmployeeMoviment.aspx/EntryWork", "{\"latitude\":\"38.7\",\"longitude\":\"-9.1\",\"checkedValue\":\"true\",\"workCodeIndex\":\"0\"}");

            Assert.Equal("{\"d\":\"NotAllowPortalMovement\"}", answer);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id", emp)));
        }

        /// <summary>A department deleted through its row's delete button (the page's DeleteDepartment method) leaves the list.</summary>
        [Fact]
        public void ADepartmentIsDeletedThroughItsRowButton()
        {
            Guid dep = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name, idFather) VALUES (@id, 'Dep a apagar', '623e6c22-5f51-469d-851e-818b95d5bf33')", dep);
            Browser browser = LogIn();

            const string Url = "Configurations/EditDepartment.aspx";
            string page = browser.Get(Url);
            Assert.Contains("onclick=\"deleteDepartment(this, \"" + dep + "\", \"Dep a apagar\"); return false;\"", System.Net.WebUtility.HtmlDecode(page));
            Assert.Contains("request.open('POST', 'EditDepartment.aspx/DeleteDepartment', true);", page);
            string answer = browser.PostJson(Url + "/DeleteDepartment", "{\"idDepartment\":\"" + dep + "\",\"departmentName\":\"Dep a apagar\"}");

            Assert.Equal("{\"d\":0}", answer);
            Assert.DoesNotContain("Dep a apagar", browser.Get(Url));
        }

        /// <summary>A canteen plate type deleted through its row's delete button (the page's method) leaves the list.</summary>
        [Fact]
        public void APlateTypeIsDeletedThroughItsRowButton()
        {
            Guid type = Guid.NewGuid();
            Execute("INSERT INTO CanteenPlatesType (id, name, idFather) VALUES (@id, 'Sopas a apagar', 'f218c7c4-a0dc-44e6-9b59-e14d0fc546f0')", type);
            Browser browser = LogIn();

            const string Url = "Canteen/CanteenPlatesTypeList.aspx";
            string page = browser.Get(Url);
            Assert.Contains("onclick=\"deletePlatesType(this, \"" + type + "\", \"Sopas a apagar\"); return false;\"", System.Net.WebUtility.HtmlDecode(page));
            string answer = browser.PostJson(Url + "/DeleteDepartment", "{\"id\":\"" + type + "\"}");

            Assert.Equal("{\"d\":0}", answer);
            Assert.DoesNotContain("Sopas a apagar", browser.Get(Url));
        }

        private static string[] Concat(string[] fields, params string[] more)
        {
            string[] all = new string[fields.Length + more.Length];
            fields.CopyTo(all, 0);
            more.CopyTo(all, fields.Length);
            return all;
        }
    }
}
