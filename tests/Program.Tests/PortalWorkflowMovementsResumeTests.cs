using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>EmployeesMovementsResume's employee combo lists the employees, and a day chosen in its grid opens in EmployeeMovements.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>An employee chosen in the combo and consulted, the second day's row clicked, Analisar opens EmployeeMovements on that employee.</summary>
        [Fact]
        public void ADayOfTheSummaryOfHoursOpensInEmployeeMovements()
        {
            AddEmployee("Rita Resumo");
            Browser browser = LogIn();
            const string Url = "Employees/EmployeesMovementsResume.aspx";
            string page = browser.Get(Url);
            string option = Regex.Match(page, "<option value=\"(\\d+)\">\\s*Rita Resumo\\s*</option>").Groups[1].Value;
            page = browser.Post(Url, page, P + "ASPxComboBoxFunc", option, P + "ASPxButtonConsult", "x");
            page = PostEvent(browser, Url, page, P + "ASPxGridView1", "FOCUS|1");
            page = browser.Post(Url, page, P + "ASPxTextBox1", Regex.Match(page, "name=\"" + Regex.Escape(P) + "ASPxTextBox1\" type=\"text\" value=\"([^\"]*)\"").Groups[1].Value, P + "ButtonEdit", "x");

            Assert.True(browser.LastUrl.EndsWith("/Employees/EmployeeMovements.aspx"), browser.LastUrl + Alerts(page));
            Assert.Matches("value=\"\\d+ - Rita Resumo\"", page);
        }
    }
}
