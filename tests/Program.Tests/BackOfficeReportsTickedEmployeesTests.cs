/*
 * Each test drives one back-office report screen from start to finish. It seeds employees or sites
 * through Start or Sites, then opens the screen from the main menu with OnScreen and sets the
 * period. Next it ticks employees or sites in the screen's tree, runs the search, refresh or
 * recalculation, and finally generates the report and reads the preview back as text. Values from
 * inside the OnScreen callback are copied to locals, and the asserts run on them after the
 * callback returns.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Report screens of the back office opened from FormMain's menu as
    /// BackOfficeReportsTests opens them, the employees ticked in their trees, a figure of the
    /// report read back against the punches entered.
    /// </summary>
    public partial class BackOfficeReportsTests
    {
        [Fact]
        public void MonthlyPlanOfTheProgramInPortuguesePreviewsTheMonthChosen()
        {
            // Resx.Culture is static, so the current culture is kept here and put back in the
            // finally block; otherwise later tests would see Portuguese texts.
            CultureInfo culture = Resx.Culture;
            // With pt-PT the month combo lists Portuguese names ("março"), while the preview still
            // prints "March", as the asserts below check.
            Resx.Culture = CultureInfo.GetCultureInfo("pt-PT");
            try
            {
                Parametro p = Start("rep42month", out string ana, out _);
                // A one-day vacation on Day plus 6: Day is 2026-03-04 (see the dates asserted in
                // the extra-hours test), so it falls on the 10th, the F- column in Ana's row.
                Parametro.appLogic.Logic.DbMethods.addEmployeeVacations(ana, Day.AddDays(6), Day.AddDays(6), 1, "", true, "", out _, true);
                string month = null, text = null;

                OnScreen(p, ListMenus.ReportMonthSchedule, (form, screen) =>
                {
                    Find<ComboBoxEdit>(screen, "comboBoxEditYear").Text = "2026";
                    // Index 2 is the third month, March, which the next line reads back as its
                    // displayed text.
                    Find<ComboBoxEdit>(screen, "comboBoxEditMonth").SelectedIndex = 2;
                    month = Find<ComboBoxEdit>(screen, "comboBoxEditMonth").Text;
                    CheckEmployees(screen, "Ana Lima", "Rui Costa");
                    Click(screen, "simpleButtonRefresh");
                    GridRows(screen);
                    Click(screen, "simpleButtonGenerateReport");
                    text = PreviewText();
                });

                // The combo in the program's language; the report's month and Ana's vacation on the 10th.
                Assert.Equal("março", month);
                Assert.Contains("Month:  |  March", text);
                Assert.Contains("41  |  Ana Lima  |  D  |  D  |  D  |  D  |  D  |  D  |  D  |  D  |  D  |  F-   |  D", text);
                Assert.Contains("42  |  Rui Costa  |  D  |  D", text);
            }
            finally
            {
                Resx.Culture = culture;
            }
        }

        [Fact]
        public void NightShiftSearchesTheTickedEmployeesAndPreviewsTheirTotals()
        {
            Parametro p = Start("rep42night", out string ana, out string rui);
            // Computes both employees' data for Day and the next day before the screen opens; the
            // day-summary test gets the same figures through the screen's Recalculate button
            // instead.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            int rows = 0;
            string text = null;

            OnScreen(p, ListMenus.ReportNightShift, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                ClickButton(screen, "simpleButtonSearch");
                // The grid's MainView is cast to GridView to count its rows: two employees times
                // two days gives the 4 asserted.
                rows = ((GridView)Find<GridControl>(screen, "gridControl1").MainView).RowCount;
                ClickButton(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Two days each; the presence and the extra hours past the 8 expected: Ana 19:00 and 03:00, Rui 17:30 and 01:30.
            Assert.Equal(4, rows);
            // Each employee's section starts at their header, so Ana's runs from a up to r; this
            // lets an InRange(a, r) test tie a total to Ana, and a position past r tie it to Rui.
            int a = text.IndexOf("41  |  Name:  |  Ana Lima"), r = text.IndexOf("42  |  Name:  |  Rui Costa");
            Assert.True(a >= 0 && r > a, text);
            // Ana's total: 19:00 of presence over 2 days, against 2 × 8 = 16:00 expected, leaves
            // 03:00 of extra hours.
            Assert.InRange(text.IndexOf("Total  |    |    |    |    |    |    |    |  00:00  |  19:00  |  2  |  00:00  |  00:00  |  03:00"), a, r);
            // Rui's total: 17:30 − 16:00 = 01:30 of extra hours, found after his header.
            Assert.True(text.IndexOf("Total  |    |    |    |    |    |    |    |  00:00  |  17:30  |  2  |  00:00  |  00:00  |  01:30") > r, text);
        }

        [Fact]
        public void DaySummaryPreviewsTheNightHoursWithEachEmployeesTotals()
        {
            Parametro p = Start("rep42daynight", out _, out _);
            string text = null;

            OnScreen(p, ListMenus.ReportWorkResume, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRecalculate");
                GridRows(screen);
                Click(screen, "simpleButtonNightWork");
                text = PreviewText();
            });

            // The report's own days and totals (presence, extra hours), not the day summary's rows.
            int a = text.IndexOf("41  |  Name:  |  Ana Lima"), r = text.IndexOf("42  |  Name:  |  Rui Costa");
            Assert.True(a >= 0 && r > a, text);
            // 2026-03-04 is a Wednesday; Ana's 09:00–19:00 day must sit inside her own section.
            Assert.InRange(text.IndexOf("4  |  Wed  |  09:00  |  19:00"), a, r);
            Assert.InRange(text.IndexOf("Total  |    |    |    |    |    |    |    |  00:00  |  19:00  |  2  |  00:00  |  00:00  |  03:00"), a, r);
        }

        [Fact]
        public void ExtraHoursDetailsListsTheTickedEmployeesDaysWithExtraHours()
        {
            Parametro p = Start("rep42details", out string ana, out string rui);
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportExtraHoursDetails, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                // Each DataRow becomes one string of number, date, day total and month total, so
                // the whole grid is compared in a single assert.
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["EmpNumber"], ((DateTime)r["Date"]).ToString("yyyy-MM-dd"), r["DayTotal"], r["MonthTotal"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Each day's extra hours and the month's up to that day.
            Assert.Equal(new[] { "41 2026-03-04 02:00 02:00", "41 2026-03-05 01:00 03:00", "42 2026-03-04 00:30 00:30", "42 2026-03-05 01:00 01:30" }, rows);
            // Ana's line for the 5th must come before Rui's name, which places it in her section
            // of the preview.
            Assert.True(text.IndexOf("Rui Costa") > text.IndexOf("2026-03-05  |  09:00  |  18:00  |    |    |    |    |    |    |  01:00  |  03:00"), text);
        }

        [Fact]
        public void EmployeesPerConstructionListsBothSitesEmployeesAndPreviewsThem()
        {
            Parametro p = Sites("rep42sites");
            string[] rows = null;
            string text = null;
            bool typed = true;

            OnScreen(p, ListMenus.ReportConstructionsEmployees, (form, screen) =>
            {
                ComboBoxEdit year = Find<ComboBoxEdit>(screen, "comboBoxEditYear");
                // Read before a year is picked: the editor's inner TextBox being read-only means
                // the year can only come from the list.
                typed = !Descendants(year).OfType<TextBox>().Single().ReadOnly;
                Find<ComboBoxEdit>(screen, "comboBoxEditMonth").SelectedIndex = 2;
                year.SelectedIndex = 2;
                // The check is a substring test on "Ponte Escola", so each site whose name appears
                // inside that string is ticked, here Ponte and Escola.
                foreach (var node in Descendants(screen).OfType<TreeList>().First().GetNodeList().Where(n => "Ponte Escola".Contains(Convert.ToString(n.GetValue("Name")))))
                    node.CheckState = CheckState.Checked;
                Click(screen, "simpleButtonRefresh");
                // Only the site number, employee number and name are compared, one site per
                // employee.
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["constructionNumber"], r["number"], r["name"])).ToArray();
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // The year is chosen from the list, not typed (a typed year chose no item: nothing listed, Generate failed).
            Assert.False(typed);
            Assert.Equal(new[] { "501 41 Ana Lima", "502 42 Rui Costa" }, rows);
            Assert.Contains("501  |  Ponte  |  Porto  |  Obras Norte  |  41  |  Ana Lima", text);
            Assert.Contains("502  |  Escola  |  Braga  |  Obras Norte  |  42  |  Rui Costa", text);
        }
    }
}
