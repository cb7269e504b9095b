/*
 * Tests the all-employees extra hours screen and the extra hours by type screen. Each runs against
 * a database that Start fills with two employees punching on Day and the day after. Where the
 * figures come from the day resumes, the test first runs the core's recalculation for both
 * employees over those two days. It then opens the screen through OnScreen, sets the period,
 * checks employees in the tree, and clicks search or recalculate, reading the grid with GridRows
 * and the preview with PreviewText. The refusal tests swap the dates and expect only the
 * comparison-date message and no grid data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// More of the back office's report screens (010) opened from FormMain's menu, begun behind the
    /// licence gate as BackOfficeReportsTests begins: two employees punching on two days, the
    /// report's figures read back from its grid.
    /// </summary>
    public partial class BackOfficeReportsTests
    {
        /// <summary>Checks the employees' nodes of a screen's department/employee tree.</summary>
        private static void CheckAndFocusEmployees(Control screen, params string[] names)
        {
            // The screen's first TreeList, with its nodes matched by the value in their "Name"
            // column.
            TreeList tree = Descendants(screen).OfType<TreeList>().First();
            foreach (TreeListNode node in tree.GetNodeList().Where(n => names.Contains(Convert.ToString(n.GetValue("Name")))))
            {
                node.CheckState = CheckState.Checked;
                // Each checked node is also focused, so the last match ends up as the focused
                // node.
                tree.FocusedNode = node;
            }
        }

        /// <summary>
        /// Presence past 8 expected hours: employee 41 has 2:00 and 1:00 (03:00), employee 42 has
        /// 0:30 and 1:00 (01:30).
        /// </summary>
        [Fact]
        public void AllEmployeesExtraHoursListsEachDaysExtraHoursAndTheirTotal()
        {
            Parametro p = Start("repextra", out string ana, out string rui);
            // The days recalculated as the day-resume screen does.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new ArrayList { ana, rui });
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportExtraHours, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckAndFocusEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRecalculate");
                // Read before the report is generated.
                rows = GridRows(screen);
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // Presence past the 8 expected hours is extra: Ana 2 h and 1 h, Rui 30 min and 1 h.
            Assert.Equal(new[] { "41 Ana Lima 02:00 01:00 03:00", "42 Rui Costa 00:30 01:00 01:30" },
                rows.Rows.Cast<DataRow>().OrderBy(r => r["number"]).Select(r => string.Join(" ", r["number"], r["name"], r["gridColumnEmployeeDay4"], r["gridColumnEmployeeDay5"], r["totalExtraHours"])).ToArray());
            // The preview: each employee's days and total.
            Assert.Matches(@"41  \|  Ana Lima  \|  02:00  \|  01:00  [| ]*03:00", text);
            // In the pattern, "[| ]*" allows any empty columns between the second day and the
            // total.
            Assert.Matches(@"42  \|  Rui Costa  \|  00:30  \|  01:00  [| ]*01:30", text);
        }

        [Fact]
        public void AllEmployeesExtraHoursWithTheStartAfterTheEndIsRefused()
        {
            Parametro p = Start("repextradates", out _, out _);
            // Starts as "", so the null below proves the job read the data source.
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHours, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day.AddDays(1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                CheckAndFocusEmployees(screen, "Ana Lima");
                Click(screen, "simpleButtonRecalculate");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            // The only window is the message found by the resource name
            // REPORTPARAMSINVALIDCOMPARISONDATE.
            Assert.Equal(new[] { GeneralUtils.GetResourceByName("REPORTPARAMSINVALIDCOMPARISONDATE") }, messages);
            Assert.Null(grid);
        }

        [Fact]
        public void ExtraHoursByTypeListsEachDaysHoursOfEachTypeAndTheDaysTotal()
        {
            Parametro p = Start("repextratyped", out string ana, out string rui);
            // Without the recalculation the typed hour columns would have nothing to read from.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new ArrayList { ana, rui });
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportExtraHoursTyped, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckAndFocusEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // The hours the recalculation divided by type: the first extra hour (type2), the second
            // one, counted as night (type18); the day's total from the day resume.
            Assert.Equal(new[] { "41 2026-03-04 1 1 2", "41 2026-03-05 1 0 1", "42 2026-03-04 0.5 0 0.5", "42 2026-03-05 1 0 1" },
                rows.Rows.Cast<DataRow>().OrderBy(r => r["number"]).ThenBy(r => r["date"]).Select(r => string.Join(" ", r["number"], ((DateTime)r["date"]).ToString("yyyy-MM-dd"),
                    ((decimal)r["type2"]).ToString(System.Globalization.CultureInfo.InvariantCulture), ((decimal)r["type18"]).ToString(System.Globalization.CultureInfo.InvariantCulture), ((decimal)r["totalExtraHours"]).ToString(System.Globalization.CultureInfo.InvariantCulture))).ToArray());
            // The preview: each employee with his days and the totals of each type.
            int a = text.IndexOf("Number:  |  41  |  Name:  |  Ana Lima"), r2 = text.IndexOf("Number:  |  42  |  Name:  |  Rui Costa");
            // Employee 41's section comes before 42's.
            Assert.True(a >= 0 && r2 > a, text);
            // Employee 41's totals line has to fall between the two employees' headings.
            Assert.InRange(text.IndexOf("Totais:  |  0  |  2  |  0  |  0  |  0  |  0  |  0  |  0  |  0  |  19  |  0  |  0  |  0  |  0  |  0  |  0  |  0  |  1  |  0  |  3"), a, r2);
            // Employee 42's totals come after its heading. The second column is 1.5, the sum of
            // 0.5 and 1.
            Assert.True(text.IndexOf("Totais:  |  0  |  1.5  |") > r2, text);
        }

        [Fact]
        public void ExtraHoursByTypeWithTheStartAfterTheEndIsRefused()
        {
            Parametro p = Start("repextratypeddates", out _, out _);
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHoursTyped, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day.AddDays(1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                CheckAndFocusEmployees(screen, "Ana Lima");
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            Assert.Equal(new[] { GeneralUtils.GetResourceByName("REPORTPARAMSINVALIDCOMPARISONDATE") }, messages);
            Assert.Null(grid);
        }

    }
}
