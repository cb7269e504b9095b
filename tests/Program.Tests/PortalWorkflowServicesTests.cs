using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>A service is added on AddService, and the services list shows its repeat and days.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>"Recalculo semanal" (Recalc Data, 06:30, Repeat, Monday to Friday, 2 days back) saved on AddService is listed with Repeat "Sim", its days and days back; a name with braces is saved too.</summary>
        [Fact]
        public void AServiceSavedOnAddServiceIsListedWithItsRepeatAndDays()
        {
            string idEmployee = AddEmployee("Rita Servico");
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleService");
            const string Url = "Configurations/AddService.aspx";
            string page = browser.Get(Url);
            string type = Regex.Match(page, "<option value=\"(\\d+)\">\\s*Recalc Data").Groups[1].Value;
            page = browser.Post(Url, page, P + "ASPxCheckBoxRepeat", "on");
            page = browser.Post(Url, page, P + "ASPxTextBox1", "Recalculo semanal", P + "ASPxTimeEditDuration", "06:30", P + "ASPxComboBoxType", type, P + "ASPxCheckBoxAtive", "on", P + "ASPxCheckBoxRepeat", "on",
                P + "ASPxDropDownEdit1", "Monday; Tuesday; Wednesday; Thursday; Friday; ", P + "ASPxSpinEditNumberDays", "2", P + "ASPxCheckBoxAllEmployees", "on", P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));

            page = browser.Get("Configurations/Service.aspx");
            Assert.Matches("<td>Recalculo semanal</td>.*<td>Sim</td><td>Monday;Tuesday;Wednesday;Thursday;Friday;</td><td>2</td>", page);

            // A service whose name holds braces, saved for one employee, is stored with that employee.
            page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ASPxTextBox1", "Exportar {turno} " + idEmployee, P + "ASPxTimeEditDuration", "06:30", P + "ASPxComboBoxType", Regex.Match(page, "<option value=\"(\\d+)\">\\s*Recalc Data").Groups[1].Value,
                P + "ASPxDropDownEdit1", "Monday; ", P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ButtonSave", "x");

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("Exportar {turno} " + idEmployee, Scalar("SELECT s.name FROM CloudService s JOIN CloudServiceEmployees e ON e.idCloudService = s.idCloudService WHERE e.idEmployees = @p0", new Guid(idEmployee), r => r.GetString(0)));
        }
    }
}
