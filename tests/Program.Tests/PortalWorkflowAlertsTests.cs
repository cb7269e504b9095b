using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>A change to an alert whose properties are a list of ids is saved on the portal.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>A Documents Not Filled alert (Email pessoal, Monday to Friday at 17:55, Bruno), opened again with Email pessoal alone (not NIF, id 1, as well) and changed to 18:30 from Monday to Thursday, is updated and keeps Bruno's link.</summary>
        [Fact]
        public void ADocumentsNotFilledAlertIsChangedOnAddAlerts()
        {
            string idEmployee = AddEmployee("Bruno Alerta");
            Browser browser = LogIn();
            const string Url = "Alerts/AddAlerts.aspx";
            string page = browser.Get(Url);
            string type = Regex.Match(page, "<option value=\"(\\d+)\">\\s*Documents Not Filled").Groups[1].Value;
            page = browser.Post(Url, page, P + "ASPxComboBoxType", type);
            string name = "Documentos " + Guid.NewGuid().ToString("N").Substring(0, 6), days = P + "ASPxDropDownEditDaysToRepeat$listBoxDaysToRepeat";
            string[] form = { P + "ASPxTextBoxName", name, P + "ASPxCheckBoxEnable", "on", P + "ASPxComboBoxType", type, P + "ASPxCheckBoxRepeat", "on",
                days, "1", days, "2", days, "3", days, "4", P + "ASPxDropDownEditProperties$listBoxProperties", "9", P + "ASPxTextBoxSpecificEmail", "rh@example.org",
                P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ButtonSave", "x" };
            page = browser.Post(Url, page, form.Concat(new[] { days, "5", P + "ASPxTimeEditTime", "17:55" }).ToArray());
            Assert.True(page.Contains("AlertSuccess(\"<div>" + time.track.logic.Resources.Localization.Resx.AlertAddedSuccessfully), Alerts(page));

            // Opened again with Email pessoal alone, then 18:30 and Friday unticked.
            string idAlerts = Scalar("SELECT idAlerts FROM Alerts WHERE name = @p0", name, r => r.GetGuid(0)).ToString();
            page = browser.Get(Url + "?idAlerts=" + idAlerts);
            Assert.Contains("value=\"Email pessoal; \"", page);
            page = browser.Post(Url + "?idAlerts=" + idAlerts, page, form.Concat(new[] { P + "ASPxTimeEditTime", "18:30" }).ToArray());
            Assert.True(page.Contains("AlertSuccess(\"<div>" + time.track.logic.Resources.Localization.Resx.AlertUpdatedSuccessfully), Alerts(page));
            Assert.Equal("18:30 2;3;4;5; 10;", Scalar("SELECT time, daysToRepeat, properties FROM Alerts WHERE name = @p0", name, r => r[0] + " " + r[1] + " " + r[2]));
            Assert.Equal(name, Scalar("SELECT a.name FROM EmployeesAlerts ea INNER JOIN Alerts a ON a.idAlerts = ea.idAlerts WHERE ea.idEmployees = @p0 AND ea.deletedAt IS NULL", new Guid(idEmployee), r => r.GetString(0)));
        }

    }
}
