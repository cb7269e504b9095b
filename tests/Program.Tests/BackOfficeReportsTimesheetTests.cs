/*
 * Drives the back office's Timesheet screen through FormMain's menu and checks what it shows.
 * Start prepares the database and hands back two employee ids. The first test recalculates their
 * data before the screen opens. OnScreen then opens the screen and runs the given steps on it.
 * Results are copied into locals inside the callback and asserted only after OnScreen returns. The
 * first test reads the search grid and the print preview; the second checks that a start after the
 * stop date leaves the search disabled and the grid empty.
 */
using System;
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
    /// The back office's timesheet (ReportTimesheet, menu Timesheet) opened from FormMain's menu,
    /// begun behind the licence gate as BackOfficeReportsTests begins: two employees punching on
    /// two days, the timesheet's figures read back from its grid and its preview.
    /// </summary>
    public partial class BackOfficeReportsTests
    {
        [Fact]
        public void TimesheetListsEachDayOfTheCheckedEmployeesAndPreviewsIt()
        {
            Parametro p = Start("reptimesheet", out string ana, out string rui);
            // The stored data is recalculated for exactly the two ids Start gave back, over Day
            // and the day after, before the screen searches that same range.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.Timesheet, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                Click(screen, "simpleButtonSearch");
                // The grid's rows are taken after the search and before the report is generated,
                // so they hold what the search alone produced.
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Each row is flattened to name, date, first entry, first exit, effective and extra
            // hours. For example, an entry at 09:00 and an exit at 19:00 gives 08:00 effective and
            // 02:00 extra, and 09:30 to 18:00 gives 08:00 and 00:30.
            Assert.Equal(new[] { "Ana Lima 2026-03-04 09:00 19:00 08:00 02:00", "Ana Lima 2026-03-05 09:00 18:00 08:00 01:00", "Rui Costa 2026-03-04 09:30 18:00 08:00 00:30", "Rui Costa 2026-03-05 09:00 18:00 08:00 01:00" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["name"], ((DateTime)r["date"]).ToString("yyyy-MM-dd"), r["movEntry1"], r["movExit1"], r["efectiveHours"], r["extraHours"])).ToArray());
            // The preview: each employee with that employee's days.
            int a = text.IndexOf("Ana Lima"), r = text.IndexOf("Rui Costa");
            // The whole preview text is the failure message, so a missing name shows what was
            // printed.
            Assert.True(a >= 0 && r >= 0, text);
            // The text is cut at whichever name comes first: each slice runs from its name to the
            // other name, or to the end, so each day line is checked only within its own
            // employee's part.
            string anaDays = a < r ? text.Substring(a, r - a) : text.Substring(a), ruiDays = r < a ? text.Substring(r, a - r) : text.Substring(r);
            Assert.Contains("2026-03-04  |  Wednesday  |  Day  |  09:00  |  19:00", anaDays);
            Assert.Contains("2026-03-04  |  Wednesday  |  Day  |  09:30  |  18:00", ruiDays);
        }

        [Fact]
        public void TimesheetWithTheStartAfterTheEndCannotBeSearched()
        {
            Parametro p = Start("reptimesheetdates", out _, out _);
            // Both locals start opposite to what is asserted, so the asserts fail if the callback
            // never runs.
            bool enabled = true;
            object grid = "";

            OnScreen(p, ListMenus.Timesheet, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day.AddDays(1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                // The button's state is read before the click; the click is still made, and the
                // grid's DataSource must stay null afterwards.
                enabled = Find<SimpleButton>(screen, "simpleButtonSearch").Enabled;
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            Assert.False(enabled);
            Assert.Null(grid);
        }

    }
}
