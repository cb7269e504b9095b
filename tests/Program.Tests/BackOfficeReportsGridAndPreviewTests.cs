/*
 * Covers more back-office report screens: absenteeism, extra hours details, scales, hour bank
 * details and totals, day resume with hour bank, effective work, meal allowance, monthly time
 * sheet and special extra hours. It also covers the report designer's save handlers. Where a
 * report needs it, a test first seeds data such as an absence reason, hour bank entries or a third
 * day of punches, and may recalculate the days through the core. The test then opens the screen
 * through OnScreen and picks employees or a department in that screen's tree the way the screen
 * expects: space bar, click or check. It runs search or recalculate, then compares the grid's rows
 * and the preview's text. The tree helpers reach Control's protected handlers through reflection
 * to imitate the user. The designer tests build each handler with a null argument, check which
 * commands it claims, and check that a save leaves an existing layout file as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// More report screens of the back office (absenteeism, ...) opened from FormMain's menu, begun
    /// behind the licence gate as BackOfficeReportsTests begins: two employees punching on two days,
    /// the report's figures read back from its grid and its preview.
    /// </summary>
    public partial class BackOfficeReportsTests
    {
        /// <summary>Checks employees' nodes (name in the third column) of a screen's tree as a user does with the space bar (each focused).</summary>
        private static void SpaceEmployees(Control screen, params string[] names)
        {
            // Here the tree is found by the name treeList1, and the employee's name is read from
            // the third column, index 2.
            TreeList tree = Find<TreeList>(screen, "treeList1");
            // OnKeyDown is protected, so it is reached through reflection to raise the key event
            // as a key press would.
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // The matches are copied into a list first, so the key handlers run on a fixed set of
            // nodes.
            foreach (TreeListNode node in tree.GetNodeList().Where(n => names.Contains(Convert.ToString(n.GetValue(2)))).ToList())
            {
                tree.FocusedNode = node;
                // The space bar acts on the focused node, which is why each node is focused first.
                keyDown.Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
            }
        }

        /// <summary>Clicks employees' nodes of a screen's tree (each focused, then the tree clicked).</summary>
        private static void ClickNodes(Control screen, params string[] names)
        {
            TreeList tree = Find<TreeList>(screen, "treeList1");
            // OnClick is raised on the tree itself; the screen reacts to whichever node is focused
            // at that moment.
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (TreeListNode node in tree.GetNodeList().Where(n => names.Contains(Convert.ToString(n.GetValue("Name")))).ToList())
            {
                tree.FocusedNode = node;
                click.Invoke(tree, new object[] { EventArgs.Empty });
            }
        }

        /// <summary>
        /// Two days of 8 expected hours give each employee 16 h. Employee 42's 2 absent hours are 2
        /// / 16 = 12.5 %. The totals are 32 h and (0 + 12.5) / 2 = 6.25 %.
        /// </summary>
        [Fact]
        public void AbsenteeismListsTheCheckedEmployeesAndPreviewsTheirRates()
        {
            Parametro p = Start("repabsent", out string ana, out string rui);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // The reason counts towards absenteeism, so the absence below enters the rate.
            string doctor = (string)Call(db, "addReasons", ("name", "Doctor"), ("code", "DR"), ("countAbsenteeism", true), ("enabled", true));
            // Employee 42 is absent from 9:00 to 11:00 on Day, which is 2 hours.
            db.addEmployeeAbsences(rui, Day.AddHours(9), Day.AddHours(11), 0, doctor, "Doctor", true, 2, 0, "", out string idAbsence, true);
            // Recalculates both employees' two days, so the screen has day figures to read.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportAbsenteeism, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                SpaceEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRefresh");
                // Each row's cells are joined with " | " into one string.
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" | ", r["number"], r["name"], r["daysWork"], r["minWorkHours"], r["absences"], r["absenteeism"])).ToArray();
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // Two days of 8 expected hours each; Rui's 2 hours at the doctor are 12.5 % of his 16.
            Assert.Equal(new[] { "41 | Ana Lima | 2 dia(s) | 16 h | 0 h | 0%", "42 | Rui Costa | 2 dia(s) | 16 h | 2 h | 12.5%" }, rows);
            Assert.Contains("Ana Lima", text);
            Assert.Contains("12.5%", text);
            // The totals: 32 expected hours, 2 absent, the rates' mean.
            Assert.Contains("32 h", text);
            Assert.Contains("6.25%", text);
        }

        [Fact]
        public void AbsenteeismWithNoEmployeeCheckedIsRefused()
        {
            Parametro p = Start("repabsentnone", out _, out _);
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ReportAbsenteeism, (form, screen) =>
            {
                // The designer opens unfiltered before any report was generated.
                Click(screen, "bt_designerReport");
                // Exactly one designer window must be open, and it is closed before going on.
                Application.OpenForms.OfType<DevExpress.XtraReports.UserDesigner.XRDesignDocumentForm>().Single().Close();
                Click(screen, "simpleButtonRefresh");
                // Lets more than one 100 ms tick of the box timer pass and pumps messages before
                // the grid is read.
                System.Threading.Thread.Sleep(300);
                Application.DoEvents();
                grid = Find<DevExpress.XtraGrid.GridControl>(screen, "gridControl1").DataSource;
            });

            // The refresh is refused with the localized "select at least one employee" text, and
            // no grid data is set.
            Assert.Equal(new[] { Resx.YouMustSelectAtLeastOneEmployee }, messages);
            Assert.Null(grid);
        }

        /// <summary>
        /// Searching before any analysis lists nothing. Recalculate analyses the punches and lists
        /// four days numbered 1 to 4. The last column runs each employee's extra hours on: 41 gives
        /// 02:00 then 03:00, and 42 gives 00:30 then 01:30.
        /// </summary>
        [Fact]
        public void ExtraHoursDetailsRecalculatesTheCheckedEmployeesAndPreviewsTheirDays()
        {
            Parametro p = Start("repextradetails", out _, out _);
            string[] before = null, rows = null;
            string text = null;

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHoursDetails, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                ClickNodes(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                // The employee names found before recalculating; the test expects none.
                before = GridRows(screen).Rows.Cast<DataRow>().Select(r => r["EmpName"].ToString()).ToArray();
                // The punches not analysed yet: Recalculate analyses them and searches again.
                Click(screen, "simpleButtonRecalculate");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["ROW_NUMBER"], r["EmpNumber"], ((DateTime)r["Date"]).ToString("yyyy-MM-dd"), r["MovEntry1"], r["MovExit1"], r["DayTotal"], r["MonthTotal"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
                // A range whose start's text sorts after its stop's text is still valid.
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2025, 9, 30);
                Click(screen, "simpleButtonSearch");
            });

            // Also covers the last search, so no window appeared at any point.
            Assert.Empty(messages);
            Assert.Empty(before);
            Assert.Equal(new[] { "1 41 2026-03-04 09:00 19:00 02:00 02:00", "2 41 2026-03-05 09:00 18:00 01:00 03:00", "3 42 2026-03-04 09:30 18:00 00:30 00:30", "4 42 2026-03-05 09:00 18:00 01:00 01:30" }, rows);
            int a = text.IndexOf("Ana Lima"), r = text.IndexOf("Rui Costa");
            Assert.True(a >= 0 && r > a, text);
            // Employee 41's second day, with its day total of 01:00 and month total of 03:00,
            // falls in 41's section.
            Assert.InRange(text.IndexOf("2026-03-05  |  09:00  |  18:00  |    |    |    |    |    |    |  01:00  |  03:00"), a, r);
        }

        [Fact]
        public void ScalesListsTheCheckedEmployeesScalesAndPreviewsThem()
        {
            Parametro p = Start("repscales", out _, out _);
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportScales, (form, screen) =>
            {
                // No dates are set for this screen; the employees' scale is listed from its start
                // to its end.
                SpaceEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRefreshData");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" | ", r["number"], r["emplName"], r["depName"], r["name"], ((DateTime)r["dataInit"]).ToString("yyyy-MM-dd"), ((DateTime)r["dataEnd"]).ToString("yyyy-MM-dd"))).ToArray();
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // Each employee has the Office scale, running from one year before Day to one year
            // after.
            Assert.Equal(new[] { "41 | Ana Lima | Sales | Office | 2025-03-04 | 2027-03-04", "42 | Rui Costa | Sales | Office | 2025-03-04 | 2027-03-04" }, rows);
            int a = text.IndexOf("41  |  Ana Lima  |  Office"), r = text.IndexOf("42  |  Rui Costa  |  Office");
            Assert.True(a >= 0 && r > a, text);
        }

        [Theory]
        [InlineData(typeof(ReportEmployeesScales.SaveCommandHandler))]
        [InlineData(typeof(RepEmplDayResumeMovsWithPackageHours.SaveCommandHandler))]
        [InlineData(typeof(RepEmplDayResumeMovs.SaveCommandHandler))]
        [InlineData(typeof(RepEmployeesListAllMovs.SaveCommandHandler))]
        public void ReportDesignerHandlerTakesTheSaveAndPassesOtherCommandsOn(Type handler)
        {
            // Each handler is created with a single null constructor argument.
            var commands = (DevExpress.XtraReports.UserDesigner.ICommandHandler)Activator.CreateInstance(handler, new object[] { null });
            bool useNextHandler = true;
            // The save is claimed, and useNextHandler becomes false, so no later handler receives
            // it.
            Assert.True(commands.CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile, ref useNextHandler));
            Assert.False(useNextHandler);
            // Open and Close stay the designer's own.
            foreach (var command in new[] { DevExpress.XtraReports.UserDesigner.ReportCommand.OpenFile, DevExpress.XtraReports.UserDesigner.ReportCommand.Closing })
            {
                // The flag is set to false first, so reading true afterwards proves the handler
                // set it.
                useNextHandler = false;
                Assert.False(commands.CanHandleCommand(command, ref useNextHandler));
                Assert.True(useNextHandler);
            }
        }

        [Theory]
        [InlineData(typeof(ReportEmployeesScales.SaveCommandHandler), "rpt_employeesscales.resx")]
        [InlineData(typeof(RepEmplDayResumeMovsWithPackageHours.SaveCommandHandler), "rpt_user_day_resume_movs.resx")]
        public void ReportDesignerSaveKeepsTheLayoutTheReportsFolderHolds(Type handler, string file)
        {
            // The reports folder under the startup path is where the handler's save would write
            // the layout.
            string dir = Application.StartupPath + "\\" + "TimeTrack" + "\\" + "Reports" + "\\";
            System.IO.Directory.CreateDirectory(dir);
            // An existing layout file with known content, which the save must leave unchanged.
            System.IO.File.WriteAllText(dir + file, "kept");
            try
            {
                ((DevExpress.XtraReports.UserDesigner.ICommandHandler)Activator.CreateInstance(handler, new object[] { null })).HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile, new object[0]);
                Assert.Equal("kept", System.IO.File.ReadAllText(dir + file));
            }
            finally
            {
                // The file is removed even when the assertion fails, so other tests do not find
                // it.
                System.IO.File.Delete(dir + file);
            }
        }

        [Fact]
        public void HourBankDetailsListsTheCheckedEmployeesBalancesAndPreviewsThem()
        {
            // The hour bank figures: employee 41 has +90 and −30 minutes within the period, giving
            // 01:30, −00:30 and a balance of 01:00. Employee 42 has +60 minutes five days before,
            // giving 01:00 before the period and 01:00 at its end.
            Parametro p = Start("rephourbank", out string ana, out string rui);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // All three entries use the same id argument.
            db.InsertHoursPackageResume(ana, 90, Day, true, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            db.InsertHoursPackageResume(ana, -30, Day.AddDays(1), true, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            db.InsertHoursPackageResume(rui, 60, Day.AddDays(-5), true, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.PackageHoursReportDetailsPeriod, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStartDate").DateTime = Day;
                Find<DateEdit>(screen, "dateEditEndDate").DateTime = Day.AddDays(1);
                // This screen's employees are checked with CheckEmployees.
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" | ", r["number"], r["name"], r["strBalanceBeforePeriod"], r["strNegativePeriod"], r["strPositivePeriod"], r["strBalance"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Before the period, the negative and positive hours in it, the balance at its end.
            Assert.Equal(new[] { "41 | Ana Lima | 00:00 | -00:30 | 01:30 | 01:00", "42 | Rui Costa | 01:00 | 00:00 | 00:00 | 01:00" }, rows);
            Assert.Contains("Ana Lima", text);
            Assert.Contains("-00:30", text);
        }

        [Fact]
        public void HourBankTotalsListsTheCheckedEmployeesTotalsAndPreviewsThem()
        {
            // The same entries as the details test, read through the totals screen's "last period"
            // columns.
            Parametro p = Start("rephourtotals", out string ana, out string rui);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            db.InsertHoursPackageResume(ana, 90, Day, true, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            db.InsertHoursPackageResume(ana, -30, Day.AddDays(1), true, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            db.InsertHoursPackageResume(rui, 60, Day.AddDays(-5), true, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.PackageHoursReportTotalsPeriod, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStartDate").DateTime = Day;
                Find<DateEdit>(screen, "dateEditEndDate").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" | ", r["number"], r["name"], r["strBalanceBeforeLast"], r["strNegativeLast"], r["strPositiveLast"], r["strBalance"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // The balance before, the negative and positive hours of the last period, the balance at its end.
            Assert.Equal(new[] { "41 | Ana Lima | 00:00 | -00:30 | 01:30 | 01:00", "42 | Rui Costa | 01:00 | 00:00 | 00:00 | 01:00" }, rows);
            Assert.Contains("Rui Costa", text);
            Assert.Contains("01:30", text);
            // The columns' headings read words ("Str Balance Before Last" before).
            Assert.Contains("Balance before last  |  Negative last", text);
        }

        [Fact]
        public void DayResumeWithHourBankRecalculatesTheCheckedEmployeesAndPreviewsIt()
        {
            // No recalculation runs beforehand; the screen's Recalculate button analyses the
            // punches itself.
            Parametro p = Start("repdayhourbank", out _, out _);
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.PackageHoursReportDayResume, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                SpaceEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRecalculate");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["date"], r["movEntry1"], r["movExit1"], r["expectedHours"], r["efectiveHours"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            Assert.Equal(new[] { "41 2026-03-04 09:00 19:00 08:00 08:00", "41 2026-03-05 09:00 18:00 08:00 08:00", "42 2026-03-04 09:30 18:00 08:00 08:00", "42 2026-03-05 09:00 18:00 08:00 08:00" }, rows);
            int a = text.IndexOf("Ana Lima"), r2 = text.IndexOf("Rui Costa");
            // Only the presence of both employees is checked, not their order. 09:30 is employee
            // 42's entry on Day.
            Assert.True(a >= 0 && r2 >= 0, text);
            Assert.Contains("09:30", text);
        }

        [Fact]
        public void EffectiveWorkRecalculatesTheCheckedEmployeesAndPreviewsTheirDays()
        {
            Parametro p = Start("repeffective", out _, out _);
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportEfectiveWork, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                // No tree action is needed, because all employees start checked.
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                // All employees start checked: their punches analysed, then searched (which allows the report).
                Click(screen, "simpleButtonRecalculate");
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["date"], r["movEntry1"], r["movExit1"], r["expectedHours"], r["efectiveHours"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            Assert.Equal(new[] { "41 2026-03-04 09:00 19:00 08:00 08:00", "41 2026-03-05 09:00 18:00 08:00 08:00", "42 2026-03-04 09:30 18:00 08:00 08:00", "42 2026-03-05 09:00 18:00 08:00 08:00" }, rows);
            int a = text.IndexOf("41  |  Ana Lima"), r2 = text.IndexOf("42  |  Rui Costa");
            Assert.True(a >= 0 && r2 > a, text);
            // Employee 42's 09:30 to 18:00 line on Day has to come after 42's heading.
            Assert.InRange(text.IndexOf("09:30  |  18:00"), r2, text.Length);
        }

        [Fact]
        public void MealAllowanceListsTheCheckedDepartmentsDaysAndPreviewsThem()
        {
            Parametro p = Start("repmeal", out string ana, out string rui);
            // A third day, Rui's short one (2 hours).
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // The id of the device named Entrance, taken from the first row returned.
            string device = db.SelectQuery("SELECT idDevices FROM Devices WHERE name = 'Entrance'").Rows[0][0].ToString();
            // Employee 42 punches in at 9:00 and out at 11:00 on the third day; employee 41 has no
            // punches that day.
            Call(db, "addMoviment", ("date", Day.AddDays(2).AddHours(9)), ("idEmp", rui), ("movimentType", EntryWork), ("device", device), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            Call(db, "addMoviment", ("date", Day.AddDays(2).AddHours(11)), ("idEmp", rui), ("movimentType", ExitWork), ("device", device), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            // The recalculation runs up to the third day, so that day's resumes exist.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(2), false, true, new System.Collections.ArrayList { ana, rui });
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportMealAllowance, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(2);
                // The department clicked checks its employees; a click on the editor applies the choice.
                TreeList tree = Find<TreeList>(screen, "treeList1");
                // The department node is picked by the text "Sales" in its third column.
                tree.FocusedNode = tree.GetNodeList().Single(n => Convert.ToString(n.GetValue(2)) == "Sales");
                // A left click at (0, 0) raised on the tree checks the focused department's
                // employees.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                // Clicking the popup editor applies the tree's choice to the screen.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<PopupContainerEdit>(screen, "popupContainerEdit1"), new object[] { EventArgs.Empty });
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" | ", r["number"], r["name"], r["date"], r["m1"], r["m2"], r["effective"], r["discounts"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // The days without the meal allowance (Ana absent, Rui 2 hours), then each employee's discounts and credits.
            Assert.Equal(new[] { "41 | Ana Lima | 06-03-2026 | 00:00 | 00:00 | 00:00 | 1", "42 | Rui Costa | 06-03-2026 | 09:00 | 11:00 | 02:00 | 1" }, rows);
            Assert.Contains("41  |  Ana Lima  |  Sales  |  1  |  2", text);
            Assert.Contains("42  |  Rui Costa  |  Sales  |  1  |  2", text);
        }

        [Fact]
        public void MonthlyTimeSheetListsTheCheckedDepartmentsDaysAndPreviewsThem()
        {
            Parametro p = Start("repmonthly", out _, out _);
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportMonthlyTimeSheet, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                // The department clicked checks its employees; a click on the editor applies the choice.
                TreeList tree = Find<TreeList>(screen, "treeList1");
                tree.FocusedNode = tree.GetNodeList().Single(n => Convert.ToString(n.GetValue(2)) == "Sales");
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<PopupContainerEdit>(screen, "popupContainerEdit1"), new object[] { EventArgs.Empty });
                // Recalculate analyses the punches and lists the days.
                Click(screen, "simpleButtonRecalculate");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["date"], r["movEntry1"], r["movExit1"], r["efectiveHours"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            Assert.Equal(new[] { "41 2026-03-04 09:00 19:00 08:00", "41 2026-03-05 09:00 18:00 08:00", "42 2026-03-04 09:30 18:00 08:00", "42 2026-03-05 09:00 18:00 08:00" }, rows);
            // Each employee with his days (entries, exits, expected, effective and extra hours).
            int a = text.IndexOf("41  |  Ana Lima"), r = text.IndexOf("42  |  Rui Costa");
            Assert.True(a >= 0 && r > a, text);
            // Employee 41's row on Day, with 02:00 extra, falls in 41's section.
            Assert.InRange(text.IndexOf("2026-03-04  |  Day  |  09:00  |  19:00  |    |    |  08:00  |  08:00  |  02:00"), a, r);
            // Employee 42's row on Day, with 00:30 extra, comes after 42's heading.
            Assert.InRange(text.IndexOf("2026-03-04  |  Day  |  09:30  |  18:00  |    |    |  08:00  |  08:00  |  00:30"), r, text.Length);
        }

        [Fact]
        public void SpecialExtraHoursListsTheCheckedEmployeesCompensatoryRestAndPreviewsIt()
        {
            Parametro p = Start("repspecial", out string ana, out string rui);
            // Recalculates both employees' two days before the screen searches.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            string[] rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportExtraHoursSpecial, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                // This screen's employees are picked with ClickEmployees.
                ClickEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["EmpNumber"], ((DateTime)r["Date"]).ToString("yyyy-MM-dd"), r["ExtraHours"], r["ExtraInfo"])).ToArray();
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // The compensatory rest the extra hours earn (a quarter of them: Ana 2 h and 1 h, Rui 0.5 h and 1 h).
            Assert.Equal(new[] { "41 2026-03-04 0.5 compensatoryBreak", "41 2026-03-05 0.25 compensatoryBreak", "42 2026-03-04 0.125 compensatoryBreak", "42 2026-03-05 0.25 compensatoryBreak" }, rows);
            // The preview: each employee's days with their totals of compensatory rest.
            int a = text.IndexOf("41  |  Name:  |  Ana Lima"), r = text.IndexOf("42  |  Name:  |  Rui Costa");
            Assert.True(a >= 0 && r > a, text);
            // Employee 41's totals: 03:00 extra hours, and 0:45:00 rest, a quarter of 3 h.
            Assert.InRange(text.IndexOf("|  03:00  |    |    |  00:00  |    |    |  00:00  |  00:00  |  00:00  |  00:00  |  0:45:00"), a, r);
            // Employee 42's totals: 01:30 extra hours, and 0:22:30 rest, a quarter of 1.5 h, after
            // 42's heading.
            Assert.True(text.IndexOf("|  01:30  |    |    |  00:00  |    |    |  00:00  |  00:00  |  00:00  |  00:00  |  0:22:30") > r, text);
        }

        [Fact]
        public void SpecialExtraHoursOfACheckedDepartmentListItsEmployees()
        {
            Parametro p = Start("repspecialdep", out string ana, out string rui);
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            string[] rows = null;

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHoursSpecial, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                // The department clicked checks its employees.
                ClickEmployees(screen, "Sales");
                Click(screen, "simpleButtonSearch");
                // Distinct keeps one number per employee, whatever the number of days.
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => r["EmpNumber"].ToString()).Distinct().ToArray();
            });

            Assert.Empty(messages);
            Assert.Equal(new[] { "41", "42" }, rows);
        }
    }
}
