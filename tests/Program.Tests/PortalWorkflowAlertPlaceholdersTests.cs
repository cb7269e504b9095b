using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>The templates' placeholders are listed, and an alert that uses them is saved on the portal.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>AddAlerts' help panel lists the placeholders a template may use, each with what it becomes.</summary>
        [Fact]
        public void AddAlertsListsThePlaceholdersWithTheirMeanings()
        {
            string page = LogIn().Get("Alerts/AddAlerts.aspx");
            Assert.Contains("#device# - The terminal's name<br/>", page);
        }

        /// <summary>A Temperature alert whose superiors' subject and body use #device#, #date# and #hour# is added with its employee's link, and a change to its body saves.</summary>
        [Fact]
        public void ATemperatureAlertWithPlaceholdersIsAddedAndChangedOnAddAlerts()
        {
            string idEmployee = AddEmployee("Ana Alerta");
            Browser browser = LogIn();
            const string Url = "Alerts/AddAlerts.aspx";
            string page = browser.Get(Url);
            string name = "Temperatura " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] form = { P + "ASPxTextBoxName", name, P + "ASPxCheckBoxEnable", "on", P + "ASPxTimeEditTime", "08:00", P + "ASPxDateEditDate", Today,
                P + "ASPxComboBoxType", Regex.Match(page, "<option value=\"(\\d+)\">\\s*Temperature").Groups[1].Value, P + "ASPxTextBoxSpecificEmail", "saude@example.org",
                P + "ASPxCheckBoxSendToSuperior", "on", P + "ASPxTextBoxSubjectSuperior", "Temperatura elevada em #device#",
                P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ButtonSave", "x" };
            page = browser.Post(Url, page, form.Concat(new[] { P + "ASPxMemoBodySuperior", "Registo elevado no terminal #device# em #date# #hour#" }).ToArray());

            Assert.True(page.Contains("AlertSuccess(\"<div>" + time.track.logic.Resources.Localization.Resx.AlertAddedSuccessfully), Alerts(page));
            Assert.Equal(name, Scalar("SELECT a.name FROM EmployeesAlerts ea INNER JOIN Alerts a ON a.idAlerts = ea.idAlerts WHERE ea.idEmployees = @p0 AND ea.deletedAt IS NULL", new Guid(idEmployee), r => r.GetString(0)));

            // A change to its body, the alert opened again, saves.
            string edit = Url + "?idAlerts=" + Scalar("SELECT idAlerts FROM Alerts WHERE name = @p0", name, r => r.GetGuid(0));
            page = browser.Post(edit, browser.Get(edit), form.Concat(new[] { P + "ASPxMemoBodySuperior", "Registo elevado em #device# as #hour#" }).ToArray());
            Assert.True(page.Contains("AlertSuccess(\"<div>" + time.track.logic.Resources.Localization.Resx.AlertUpdatedSuccessfully), Alerts(page));
            Assert.Equal("Registo elevado em #device# as #hour#", Scalar("SELECT superiorBodyTemplate FROM Alerts WHERE name = @p0", name, r => r.GetString(0)));
        }
    }
}
