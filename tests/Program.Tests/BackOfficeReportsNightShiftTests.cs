/*
 * Tests the night-shift report, both through its screen and by building the report directly. Each
 * test seeds a new database with Start, then runs the day recalculation so the analysed days exist
 * before the report reads them. The screen test drives the screen through OnScreen: it sets the
 * dates, picks employees in the tree, searches, and compares the grid's rows and the preview's
 * text. The other tests check a report whose employee total is empty and a report requested before
 * any search. ClickButton and ClickEmployees are this screen's versions of Click and
 * CheckEmployees.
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
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The back office's report screens (010) opened from FormMain's menu, begun behind the licence
    /// gate as FormMainTests begins: two employees punching on two days, the report's figures read
    /// back from its preview.
    /// </summary>
    public partial class BackOfficeReportsTests
    {
        private static void ClickButton(Control screen, string button)
        {
            // The context is set before the click, as in Click, so that work the click hands off
            // reports back through the screen's thread, and DoEvents then runs it.
            SynchronizationContext.SetSynchronizationContext(new ThreadContext(screen));
            Find<SimpleButton>(screen, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Clicks the employees' nodes of the screen's department/employee tree (each focused, then clicked).</summary>
        private static void ClickEmployees(Control screen, params string[] names)
        {
            TreeList tree = Find<TreeList>(screen, "treeList1");
            // OnMouseDown is protected on Control, so it can only be reached through reflection.
            MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // The matching nodes are collected first, so the loop runs over a fixed list while the
            // clicks act on the tree.
            foreach (TreeListNode node in tree.GetNodeList().Where(n => names.Contains(Convert.ToString(n.GetValue("Name")))).ToList())
            {
                // The mouse arguments name no node, so setting the focus first is what ties each
                // left click at (0,0) to this employee.
                tree.FocusedNode = node;
                mouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            }
        }

        [Fact]
        public void NightShiftListsTheCheckedEmployeesDaysAndPreviewsTheirTotals()
        {
            // The prefix names a fresh database, so this test's rows don't mix with those of other
            // tests.
            Parametro p = Start("repnight", out string ana, out string rui);
            // The punches analysed into the day resume, as the service (or the work resume's Recalculate) does.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            // These are filled inside the job, which runs on OnScreen's thread, and are read only
            // after that thread has been joined.
            List<string> rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportNightShift, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                ClickEmployees(screen, "Ana Lima", "Rui Costa");
                ClickButton(screen, "simpleButtonSearch");
                GridView view = (GridView)Find<GridControl>(screen, "gridControl1").MainView;
                // Each row becomes one string of its cells. The date is written as yyyy-MM-dd and
                // the other cells in the invariant culture, so Rui's first day reads "8.5 0.5":
                // 09:30 to 18:00 is 8.5 hours, which is 0.5 past the 8 expected.
                rows = Enumerable.Range(0, view.RowCount).Select(i => string.Join(" ", new[] { "EmpNumber", "Date", "M1", "M2", "Effective", "Extra", "ExtraNight" }
                    .Select(f => f == "Date" ? ((DateTime)view.GetRowCellValue(i, f)).ToString("yyyy-MM-dd") : Convert.ToString(view.GetRowCellValue(i, f), System.Globalization.CultureInfo.InvariantCulture)))).ToList();
                ClickButton(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Presence per day (hours) and what passes the 8 expected hours; no night work.
            Assert.Equal(new[] { "41 2026-03-04 09:00 19:00 10 2 0", "41 2026-03-05 09:00 18:00 9 1 0", "42 2026-03-04 09:30 18:00 8.5 0.5 0", "42 2026-03-05 09:00 18:00 9 1 0" }, rows);
            // The preview: each employee with his days and totals (effective, meal, extra).
            int a = text.IndexOf("41  |  Name:  |  Ana Lima"), r = text.IndexOf("42  |  Name:  |  Rui Costa");
            // Ana's heading comes before Rui's, so the positions a and r bound Ana's section of
            // the text.
            Assert.True(a >= 0 && r > a, text);
            // The columns' headings read words ("day | weekDay | m1 ..." before).
            Assert.Contains("Day  |  Weekday  |  Movement 1", text);
            // Ana's Wednesday 4 March line lies inside her own section.
            Assert.InRange(text.IndexOf("4  |  Wed  |  09:00  |  19:00"), a, r);
            // Ana's total is 19:00 effective (10 + 9 hours), 2 days and 03:00 extra (2 + 1).
            Assert.InRange(text.IndexOf("Total  |    |    |    |    |    |    |    |  00:00  |  19:00  |  2  |  00:00  |  00:00  |  03:00"), a, r);
            // Rui's total is 17:30 (8.5 + 9) and 01:30 extra (0.5 + 1), and it appears after his
            // heading.
            Assert.True(text.IndexOf("Total  |    |    |    |    |    |    |    |  00:00  |  17:30  |  2  |  00:00  |  00:00  |  01:30") > r, text);
        }

        [Fact]
        public void NightShiftReportShowsNoTotalOfTheEmployeeBeforeForAnEmployeeWhoseTotalIsEmpty()
        {
            Parametro p = Start("repnightempty", out string ana, out string rui);
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            DataTable days = null, employees = null;
            // ConsultData fills both tables through ref. The employee ids are passed as a quoted,
            // comma-separated list.
            Reporting.logicReportExtraHoursNight.ConsultData(Parametro.appLogic.Logic, "'" + ana + "', '" + rui + "'", Day, Day.AddDays(2), ref days, ref employees);
            // Rui's break total left empty.
            employees.Select("number = 42")[0]["totalBreak"] = "";

            XtraReportExtraHoursNight report = new XtraReportExtraHoursNight(Parametro.appLogic.Logic);
            // The report is fed the edited tables directly, without the screen, and CreateDocument
            // then lays out its pages.
            report.addData(employees, days, Day, Day.AddDays(1), "", "", false);
            report.CreateDocument();
            // The text is read from the printing document itself, since no preview form is opened
            // here.
            string text = PreviewForm.DocumentText(report.PrintingSystem.Document);

            int r = text.IndexOf("42  |  Name:  |  Rui Costa");
            // Ana's full total must appear before Rui's heading, so that the check that follows
            // can search from Rui's position only.
            Assert.True(r > 0 && text.IndexOf("Total  |    |    |    |    |    |    |    |  00:00  |  19:00  |  2  |  00:00  |  00:00  |  03:00") < r, text);
            // Ana's totals are not printed as Rui's.
            Assert.True(text.IndexOf("19:00  |  2", r) < 0, text);
        }

        [Fact]
        public void NightShiftReportBeforeASearchIsRefused()
        {
            Parametro p = Start("repnightnone", out _, out _);

            List<string> messages = OnScreen(p, ListMenus.ReportNightShift, (form, screen) =>
            {
                // The report is requested before any search has filled the screen.
                ClickButton(screen, "bttGenerateReport");
                // The pause and the pump give OnScreen's 100 ms box timer a chance to tick and
                // read the message before the job returns and the timer is stopped.
                Thread.Sleep(300);
                Application.DoEvents();
            });

            // Exactly one message is expected, the one saying there are no data.
            Assert.Equal(new[] { Resx.ThereArentDataToGenerateTheReport }, messages);
            // A refused report leaves no preview open.
            Assert.Empty(Application.OpenForms.OfType<PreviewForm>());
        }

    }
}
