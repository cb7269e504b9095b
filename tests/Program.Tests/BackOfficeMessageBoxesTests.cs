/*
 * Drives back-office screens inside FormMain as a user would and checks both what they show and
 * what they leave in the database. Each test seeds its data through the DataLayer, then opens a
 * screen with OpenScreen or OnScreen. It sets that screen's controls, clicks its buttons and reads
 * grids, fields or the report designer. Message-box texts are collected in a list through Answer,
 * and values read inside the FormMain action are kept in locals. Both are asserted only after
 * RunFormMain or OnScreen has returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Back-office screens as FormMain opens them, their message boxes answered as a user
    /// answers them (each box disables the main window and enables it again).
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>Two constructions, the second focused: the one asked about is the one closed.</summary>
        [Fact]
        public void ConstructionsDeleteClosesTheConstructionAskedAbout()
        {
            Parametro p = Start("delconstruction");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DataTable roles = new DataTable();
            roles.Columns.Add("idRoles");
            roles.Columns.Add("name");
            roles.Columns.Add("description");
            roles.Rows.Add(Oids.oidRolesAdmin, "Admin", "");
            // The signed-in user is set directly, with a roles table holding the admin role's row,
            // instead of logging in through FormLogin.
            Parametro.appLogic.Logic.Parameters.UserAutentication = new AutUser("", "admin", roles, null, null, false, false, false, "", false, false, false, false, false, false, false, false);
            // Two active constructions, 501 and 502, over the same dates, so only the focused row
            // tells them apart.
            foreach (int number in new[] { 501, 502 })
                db.AddOrUpdateConstruction(true, number, "Site " + number, "Porto", new DateTime(2026, 3, 1), new DateTime(2026, 9, 30), true, null, null);

            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.Constructions);
                GridControl grid = (GridControl)screen.Controls.Find("gridControlSearchConstruction", true).Single();
                DataTable listed = (DataTable)grid.DataSource;
                ((GridView)grid.MainView).FocusedRowHandle = listed.Rows.IndexOf(listed.Select("number = 502")[0]);
                // The answer is registered before the click because the question box opens during
                // Click and blocks until answered.
                Answer(DialogResult.Yes, messages);
                Click(screen, "simpleButtonDelete");
            });

            // Exactly one question, and it names 502, the focused construction, not the first one
            // listed.
            Assert.Equal(new[] { "Delete the construction 502?" }, messages);
            // Ordering the strings makes the check independent of the query's row order: 502 is
            // now inactive and 501 untouched.
            Assert.Equal(new[] { "501 True", "502 False" }, db.getAllConstructions(false).Rows.Cast<DataRow>()
                .Select(r => r["number"] + " " + r["active"]).OrderBy(r => r));
        }

        /// <summary>
        /// Ana's and Rui's hour-bank days listed, Ana's approved: after its message the search runs
        /// again on the employees still checked and lists Rui's day alone.
        /// </summary>
        [Fact]
        public void HoursToJustifyJustifiedRowLeavesTheListAfterItsMessage()
        {
            Parametro p = Start("justifyone");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DateTime day = new DateTime(2026, 12, 1);
            TwoEmployeesWithHoursToJustify(db, day);

            string[] before = null, after = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.PackageHoursToJustificationByEmployee);
                ((DateEdit)screen.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                ((DateEdit)screen.Controls.Find("dateEditStop", true).Single()).DateTime = day;
                // Every node of the tree is checked so the search covers all employees.
                foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).GetNodeList()) node.Checked = true;
                GridControl grid = (GridControl)screen.Controls.Find("gridControl1", true).Single();
                Click(screen, "simpleButtonSearch");
                // Rows are sorted here so the comparison does not depend on the grid's order.
                before = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["number"].ToString()).OrderBy(n => n).ToArray();
                GridView view = (GridView)grid.MainView;
                // Employee 41's row is located by value and selected, so only that day is
                // approved.
                view.SelectRow(view.LocateByValue("number", "41"));
                // The approval's message (a window of its own) closed, and any message box kept.
                Timer message = new Timer { Interval = 100 };
                // The tick runs on the UI thread while the approval's Click is still running,
                // closing any XtraForm other than FormMain.
                message.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.OfType<XtraForm>().FirstOrDefault(f => !(f is FormMain));
                    if (box != null) box.Close();
                };
                message.Start();
                Answer(DialogResult.OK, messages);
                Click(screen, "buttonApprove");
                // The timer is stopped so no later window is closed by it.
                message.Stop();
                after = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["number"].ToString()).ToArray();
            });

            Assert.Equal(new[] { "41", "42" }, before);
            Assert.Equal(new[] { "42" }, after);
            // The approval's message is a form of its own closed by the timer, so Answer records
            // nothing.
            Assert.Empty(messages);
        }
    }

    public partial class BackOfficeReportsTests
    {
        /// <summary>
        /// Ana and Rui ticked in the check boxes of the extra hours' tree, as a user clicks them: the
        /// field lists them, closing the popup keeps them, Recalculate lists them under the name and
        /// number headings, and Refresh lists them in the field.
        /// </summary>
        [Fact]
        public void ExtraHoursTreeTickedInItsPopupIsRecalculatedAndListed()
        {
            Parametro p = Start("rep48extratree", out string ana, out string rui);
            // Recalculating the day and the next for both employees gives the extra-hours screen
            // data to list.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            string ticked = null, listed = null, spaced = null;
            string[] headers = null, rows = null;

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHours, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                PopupContainerEdit field = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                TreeList list = Find<TreeList>(screen, "treeList1");
                TreeView tree = list.InnerTree;
                field.ShowPopup();
                // OnMouseDown is protected, so it is called by reflection to deliver a click
                // without real mouse input.
                System.Reflection.MethodInfo press = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Only second-level nodes, the children of each top node, are clicked, 8 pixels
                // left of each node's bounds at mid-height, where a TreeView draws its check box.
                foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(d => d.Nodes.Cast<TreeNode>()).ToList())
                    press.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - 8, node.Bounds.Top + node.Bounds.Height / 2, 0) });
                // The field's text is read while the popup is still open, before ClosePopup.
                ticked = field.Text;
                field.ClosePopup();
                Click(screen, "simpleButtonRecalculate");
                GridControl grid = Find<GridControl>(screen, "gridControl1");
                // Only visible columns count, so hidden bound columns do not enter the header
                // check.
                headers = grid.InnerGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                rows = GridRows(screen).Rows.Cast<DataRow>().Select(r => r["number"] + " " + r["name"]).ToArray();
                Click(screen, "simpleButtonRefresh");
                listed = field.Text;
                // Space turns the selected employee's tick over: Rui is left out.
                field.ShowPopup();
                list.SetFocusedNode(list.GetNodeList().Single(n => "Rui Costa".Equals(n.GetValue(1))));
                // OnKeyDown is also protected; Space toggles the focused node's check, leaving
                // only the first employee ticked.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { new KeyEventArgs(Keys.Space) });
                spaced = field.Text;
            });

            Assert.Empty(messages);
            Assert.Equal("Ana Lima, Rui Costa", ticked);
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.Name, time.track.logic.Resources.Localization.Resx.Number }, headers);
            Assert.Equal(new[] { "41 Ana Lima", "42 Rui Costa" }, rows);
            Assert.Equal("Ana Lima, Rui Costa", listed);
            Assert.Equal("Ana Lima", spaced);
        }

        /// <summary>
        /// Employees per construction: the month and year lists show the month's name and the year;
        /// with no site ticked, Generate takes them all (as its code says) and previews every site,
        /// the one of no cost centre too.
        /// </summary>
        [Fact]
        public void EmployeesPerConstructionShowsTheMonthsNameAndWithNothingTickedPreviewsEverySite()
        {
            Parametro p = Sites("rep48sites");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Construction 503 spans from a month before Day to two months after it and gets
            // employee 41, so it falls in the report's month.
            string store = db.AddOrUpdateConstruction(true, 503, "Armazem", "Gaia", Day.AddMonths(-1), Day.AddMonths(2), true, null, null);
            db.AddConstructionsEmployees(store, db.getAllEmployeesDetails("").Select("number = 41")[0]["idEmployees"].ToString());
            string month = null, year = null, text = null;

            List<string> messages = OnScreen(p, ListMenus.ReportConstructionsEmployees, (form, screen) =>
            {
                // Index 2 is the list's third month, matching GetMonthName(3) in the assertion.
                Find<ComboBoxEdit>(screen, "comboBoxEditMonth").SelectedIndex = 2;
                // The year is selected by a KeyValuePair equal by value to an item the list holds.
                Find<ComboBoxEdit>(screen, "comboBoxEditYear").SelectedItem = new KeyValuePair<int, string>(2026, "2026");
                month = Find<ComboBoxEdit>(screen, "comboBoxEditMonth").Text;
                year = Find<ComboBoxEdit>(screen, "comboBoxEditYear").Text;
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // Resx.Culture may be null, in which case the month name comes from the current UI
            // culture.
            Assert.Equal((time.track.logic.Resources.Localization.Resx.Culture ?? System.Globalization.CultureInfo.CurrentUICulture).DateTimeFormat.GetMonthName(3) + " 2026", month + " " + year);
            Assert.Empty(messages);
            Assert.Contains("501  |  Ponte  |  Porto  |  Obras Norte  |  41  |  Ana Lima", text);
            Assert.Contains("502  |  Escola  |  Braga  |  Obras Norte  |  42  |  Rui Costa", text);
            // Construction 503's line has an empty field between its town and the employee, where
            // the other two show their cost centre.
            Assert.Contains("503  |  Armazem  |  Gaia  |    |  41  |  Ana Lima", text);
        }

        /// <summary>The employees per construction's grid shows the captions its screen gives its columns once bound.</summary>
        [Fact]
        public void EmployeesPerConstructionGridShowsTheCaptionsSetAfterItsColumns()
        {
            Parametro p = Sites("rep48captions");
            string[] headers = null;

            OnScreen(p, ListMenus.ReportConstructionsEmployees, (form, screen) =>
                headers = Find<GridControl>(screen, "gridControl1").InnerGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());

            // The captions must appear in this order: construction, number, name.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.Construction, time.track.logic.Resources.Localization.Resx.Number, time.track.logic.Resources.Localization.Resx.Name }, headers);
        }

        /// <summary>
        /// Ana's and Rui's extra hours listed, Edit model opens the designer on the report's layout
        /// (its ReportType row's file under REPORTS) with their rows; closed, it saves the layout there.
        /// </summary>
        [Fact]
        public void ExtraHoursDesignerOpensOnItsLayoutAndSavesIt()
        {
            Parametro p = Start("rep48designer", out string ana, out string rui);
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            // The layout file's write time is recorded before the screen opens so the save can be
            // shown by a later time.
            string layout = System.IO.Path.Combine(FormMain.appPath, "Rep path", "REPORTS", "RepAllEmployeesExtraHours.repx");
            DateTime written = System.IO.File.GetLastWriteTimeUtc(layout);
            string title = null, shown = null;

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHours, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckAndFocusEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRecalculate");
                GridRows(screen);
                Click(screen, "bt_designerReport");
                // Single also proves that exactly one designer window was opened by the click.
                DevExpress.XtraReports.UserDesigner.XRDesignFormEx designer = Application.OpenForms.OfType<DevExpress.XtraReports.UserDesigner.XRDesignFormEx>().Single();
                title = designer.DesignPanel.Report.Bands.Cast<DevExpress.XtraReports.UI.Band>().SelectMany(b => b.Controls.Cast<DevExpress.XtraReports.UI.XRControl>())
                    .Single(c => c.Name == "xrLabelReportTitle").Text;
                // The designer panel's one TextBox holds the rows given to the report, which the
                // assertions search for both employees.
                shown = designer.DesignPanel.Controls.OfType<TextBox>().Single().Text;
                designer.Close();
                // DoEvents lets the close, and the question it asks, be processed before the
                // action returns.
                Application.DoEvents();
            });

            Assert.Equal(time.track.logic.Resources.Localization.Resx.ExtraHoursPlural, title);
            Assert.Contains("Ana Lima", shown);
            Assert.Contains("Rui Costa", shown);
            // Closing asks whether the changes are lost; OK saves the layout in its file.
            Assert.Single(messages);
            // A write time after the recorded one shows the close saved the layout file.
            Assert.True(System.IO.File.GetLastWriteTimeUtc(layout) > written);
        }
    }

    public partial class BackOfficeConstructionTests
    {
        /// <summary>Ana's and Rui's production listed: Edit model opens the report's designer, FormMain's child, on their rows.</summary>
        [Fact]
        public void TaskProductionDesignerShowsTheProductionSearched()
        {
            Parametro p = Start("rep48production");
            DateTime day = new DateTime(2026, 3, 4);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            TaskAndSector(db, out string task, out _);
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            foreach (var (number, name) in new[] { (7, "Ana"), (8, "Rui") })
            {
                // AddOrUpdateEmployee is called by name with named arguments; it returns the new
                // employee's id.
                string id = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", number), ("name", name), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
                // Each employee gets one production on the day from hour number to number + 2, so
                // employee 7 runs 07:00 to 09:00 with a quantity of 70.
                db.addTaskManagementProduction(task, unit, id, day.AddHours(number), day.AddHours(number + 2), 10 * number, 30, 120, number, 0, 0, false, "");
            }
            bool child = false;
            string shown = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagementReportProduction);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                // Only the children of the first root node are checked, which selects the
                // employees to report.
                foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).Nodes[0].Nodes) node.CheckState = CheckState.Checked;
                Click(screen, "bt_designerReport");
                DevExpress.XtraReports.UserDesigner.XRDesignRibbonForm designer = Application.OpenForms.OfType<DevExpress.XtraReports.UserDesigner.XRDesignRibbonForm>().Single();
                // The designer is expected to open as an MDI child of FormMain, not as a window of
                // its own.
                child = designer.MdiParent == form;
                shown = designer.DesignPanel.Controls.OfType<TextBox>().Single().Text;
                designer.Close();
            });

            Assert.Empty(messages);
            Assert.True(child);
            Assert.Contains("Assembly  |  Ana  |  Pieces", shown);
            Assert.Contains("Assembly  |  Rui  |  Pieces", shown);
        }
    }
}
