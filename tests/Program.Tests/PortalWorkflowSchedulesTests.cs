using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using time.track.logic.Resources.Localization;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Program.Tests
{
    /// <summary>A daily plan saved with its boxes as shown, an overlapping break, the treatment grid's save.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>
        /// A new night plan saved with the employees' and pause boxes as the page shows them; opened
        /// again (its pause threshold stored 04:30), renamed and saved, it keeps what it had.
        /// </summary>
        [Fact]
        public void ADailyPlanIsSavedWithItsBoxesAsShownThenChanged()
        {
            Browser browser = LogIn();
            const string Url = "Schedules/AddSchedules.aspx";
            string[] boxes = { "ASPxTextBoxMinFunc", "ASPxTextBoxMaxFunc", "ASPxTextBoxNotDiscount" };
            string name = "Noite " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string page = browser.Get(Url);
            page = browser.Post(Url, page, Concat(Shown(page, boxes), P + "ASPxTextBoxName", name, P + "ASPxTimeEditEntryHour", "22:00", P + "ASPxTimeEditExitHour", "06:00", P + "ButtonSave", "x"));
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));

            string id = Scalar("SELECT idSchedules FROM Schedules WHERE name = @p0", name, r => r.GetGuid(0).ToString());
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE Schedules SET notDiscountBreakIfWorkLessThan = '1900-01-01 04:30' WHERE idSchedules = '" + id + "'");
            page = browser.Get(Url + "?idSchedule=" + id);
            page = browser.Post(Url + "?idSchedule=" + id, page, Concat(Shown(page, boxes), P + "ASPxTextBoxName", name + "b", P + "ButtonSave", "x"));

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("0 0 04:30", Scalar("SELECT minEmpQuant, maxEmpQuant, notDiscountBreakIfWorkLessThan FROM Schedules WHERE name = @p0", name + "b",
                r => r.GetInt32(0) + " " + r.GetInt32(1) + " " + r.GetDateTime(2).ToString("HH:mm")));
        }

        /// <summary>
        /// Over Lunch 11:00-11:30, Dinner 10:00-11:15 and a copy of Lunch are refused with the page's
        /// warning, Dinner 07:00-07:30, before the plan's hours, with its own; Snack 11:30-11:45, right after Lunch, is added. The plan saved and opened again,
        /// Snack alone is changed.
        /// </summary>
        [Fact]
        public void ABreakOverlappingAnotherIsRefusedOneRightAfterItAdded()
        {
            Browser browser = LogIn();
            const string Url = "Schedules/AddSchedules.aspx";
            string page = browser.Get(Url);
            string[] plan = { P + "ASPxTextBoxName", "Dia " + Guid.NewGuid().ToString("N").Substring(0, 6), P + "ASPxTimeEditEntryHour", "09:00", P + "ASPxTimeEditExitHour", "18:00" };
            Func<string, string, string, string, string> add = (start, end, type, duration) => page = browser.Post(Url, page, Concat(plan, P + "ASPxTimeEditBreakStart", start, P + "ASPxTimeEditBreakEnd", end,
                P + "ASPxComboBoxBreakType", Regex.Match(page, "<option value=\"(\\d+)\">\\s*" + type).Groups[1].Value, P + "ASPxTimeEditBreakDuration", duration, P + "ASPxButtonAddBreak", "x"));
            add("11:00", "11:30", "Lunch", "00:30");
            Assert.Contains(Resx.ThePauseYouWantToAddIsSuperimposedOnAnExisting, add("10:00", "11:15", "Dinner", "01:15"));
            Assert.Contains(Resx.ThePauseYouWantToAddIsSuperimposedOnAnExisting, add("11:00", "11:30", "Lunch", "00:30"));
            add("11:30", "11:45", "Snack", "00:15");

            Assert.DoesNotContain(Resx.ThePauseYouWantToAddIsSuperimposedOnAnExisting, page);
            Assert.Single(Regex.Matches(page, "<td>11:00</td><td>11:30</td>"));
            Assert.Contains("<td>11:30</td><td>11:45</td>", page);
            Assert.DoesNotContain("<td>10:00</td><td>11:15</td>", page);
            Assert.DoesNotContain("<td>07:00</td><td>07:30</td>", add("07:00", "07:30", "Dinner", "00:30"));

            // The plan saved and opened again: Snack's Editar loads its own times, and changed to
            // 11:30-11:50 it is saved alone; Lunch stays.
            page = browser.Post(Url, page, Concat(plan, P + "ButtonSave", "x"));
            string url = Url + "?idSchedule=" + Scalar("SELECT idSchedules FROM Schedules WHERE name = @p0", plan[1], r => r.GetGuid(0).ToString());
            page = browser.Get(url);
            string edit = Regex.Match(page, "<td>11:45</td>.*?name=\"([^\"]*ImageButtonEditEmployeeProfile)\"", RegexOptions.Singleline).Groups[1].Value;
            page = browser.Post(url, page, edit + ".x", "1", edit + ".y", "1");
            Assert.Contains("value=\"11:45\"", page);
            page = browser.Post(url, page, P + "ASPxTimeEditBreakEnd", "11:50", P + "ASPxButtonChangeBreak", "x");
            // The change's audit gives the old end and the new one.
            Assert.True(Scalar("SELECT COUNT(*) FROM SystemAudit WHERE descriptionEN LIKE @p0", "Pause changed %End time 11:45 11:50%", r => r.GetInt32(0)) > 0, Alerts(page));
            page = browser.Post(url, page, P + "ButtonSave", "x");

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            DataTable breaks = SqlHelper.ExecuteDataset(_site.ConnectionString, CommandType.Text, "SELECT b.exitHour, b.entryHour FROM SchedulesBreaks sb INNER JOIN Breaks b ON b.idBreaks = sb.idBreaks " +
                "INNER JOIN Schedules s ON s.idSchedules = sb.idSchedules WHERE sb.deletedAt IS NULL AND b.deletedAt IS NULL AND s.name = '" + plan[1] + "' ORDER BY b.exitHour").Tables[0];
            Assert.Equal("11:00-11:30 11:30-11:50", string.Join(" ", breaks.Rows.Cast<DataRow>().Select(r => ((DateTime)r[0]).ToString("HH:mm") + "-" + ((DateTime)r[1]).ToString("HH:mm"))));
        }

        /// <summary>Yesterday of an employee, recalculated on the treatment page; its row opened by its Edit command, given an entry and an observation and saved.</summary>
        [Fact]
        public void ATreatmentRowsEntryAndObservationAreSaved()
        {
            string idEmployee = AddEmployee("Vera Tratamento");
            Browser browser = LogIn();
            const string Url = "Employees/Regularizacao.aspx", Grid = P + "gridExceptionList";
            string day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            string[] recalc = { P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit1", day, P + "ASPxDateEdit2", day, P + "ASPxButtonRecalc", "x" };
            string page = browser.Post(Url, browser.Get(Url), recalc);
            page = ClickEdit(browser, Url, page, Grid, "<td>Vera Tratamento</td>");
            // The row's editors as shown, the first entry (column 4) and the observations (column 24) typed in.
            page = PortalPanelsTests.PostEvent(browser, Url, page, Grid, "UPDATE", Editors(page, Grid, "E4", "09:00", "E24", "Esqueceu o cartao"));

            Assert.Equal("Esqueceu o cartao", Scalar("SELECT observations FROM WorkResume WHERE idEmployee = @p0", new Guid(idEmployee), r => r.GetString(0)));
            Assert.Contains("<td>Esqueceu o cartao</td>", page);
            Assert.Equal(day + " 09:00", Scalar("SELECT date FROM Moviments WHERE idEmployee = @p0", new Guid(idEmployee), r => r.GetDateTime(0).ToString("yyyy-MM-dd HH:mm")));
            // The day recalculated shows the entry (with no automatic recalculation, Recalculate does it).
            Assert.Contains("<td>09:00</td>", browser.Post(Url, page, recalc));

            // The day validated to employees: the employee himself unticks it and changes the observation in the same save, and neither is saved.
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "UPDATE WorkResume SET closedToEmployeesState = 1 WHERE idEmployee = '" + idEmployee + "'");
            Browser own = LogIn(idEmployee);
            page = own.Post(Url, own.Get(Url), recalc);
            page = ClickEdit(own, Url, page, Grid, "<td>Vera Tratamento</td>");
            PortalPanelsTests.PostEvent(own, Url, page, Grid, "UPDATE", Editors(page, Grid, "E24", "Mudou", "E26", "False"));
            Assert.Equal("Esqueceu o cartao True", Scalar("SELECT observations, closedToEmployeesState FROM WorkResume WHERE idEmployee = @p0", new Guid(idEmployee), r => r.GetString(0) + " " + r.GetBoolean(1)));
        }

        /// <summary>An employee's exception of a catalogue type other than the page's own five, listed on ShowExceptions with the catalogue's name.</summary>
        [Fact]
        public void AnExceptionOfACatalogueTypeIsListedWithItsName()
        {
            string idEmployee = AddEmployee("Rui Excecao");
            string day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            SqlHelper.ExecuteNonQuery(_site.ConnectionString, CommandType.Text, "INSERT INTO Exceptions (idException, date, day, month, year, exceptionType, idEmployee, priority, comments, trated, ignored, createdAt) VALUES (NEWID(), '" + day +
                "', DAY('" + day + "'), MONTH('" + day + "'), YEAR('" + day + "'), '24c92363-f52f-44f1-b8c0-c10a09961cd8', '" + idEmployee + "', 1, '', 0, 0, GETDATE())");
            Browser browser = LogIn();
            const string Url = "Schedules/ShowExceptions.aspx";
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", idEmployee, P + "ddNodes$TreeDeps$S", idEmployee, P + "ASPxDateEdit1", day, P + "ASPxDateEdit2", day, P + "ASPxButtonConsult", "x");

            Assert.Contains("<td>Rui Excecao</td>", page);
            Assert.Contains("<td>Odd Moviments</td>", page);
        }

        /// <summary>The named text boxes with the values the page shows in them, as a browser posts them.</summary>
        private static string[] Shown(string page, params string[] boxes)
        {
            return boxes.SelectMany(b => new[] { P + b, Regex.Match(page, "name=\"" + Regex.Escape(P + b) + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value }).ToArray();
        }
    }
}
