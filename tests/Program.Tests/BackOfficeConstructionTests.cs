/*
 * Runs the back office's construction, construction devices and task report screens as a user
 * would, on a fresh SQL Server database per test. Start builds the parameters and logic that
 * startup would build once past the licence window and logs in an administrator; RunFormMain then
 * opens FormMain on its own STA thread and hands it to the test's actions, while a timer reads and
 * closes each message box that shows. Fill and Click set editors and press buttons by control
 * name, pumping messages after each click, and the test asserts afterwards on the messages caught,
 * the grids' DataTables and what DataLayer reads back. TwoTasksWorkedOn prepares a day of task
 * movements, recalculated, for the two report tests.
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
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back office's construction screens opened from FormMain's menu, begun behind the
    /// licence gate as FormMainTests begins FormMain.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeConstructionTests
    {
        /// <summary>
        /// Gives each test its own database through NewDatabaseName.
        /// </summary>
        private readonly SqlServerFixture _sql;

        public BackOfficeConstructionTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void ConstructionsAddsTwoReadsOneBackAndRefusesOneWithoutNameAndARepeatedNumber()
        {
            Parametro p = Start("constructions");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // A construction is only made once there is a device.
            LogicDatabase.Call(db, "addDevices", ("name", "Gate"), ("enable", true), ("number", 1), ("isTimeDevice", true));

            DataTable listed = null;
            string readBack = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.Constructions);
                // Four sites: the third has no name and the fourth repeats the first's number, so
                // only two are saved.
                foreach (string[] site in new[] { new[] { "1", "Bridge", "Porto" }, new[] { "2", "School", "Braga" }, new[] { "3", "", "Lisboa" }, new[] { "1", "Tunnel", "Faro" } })
                {
                    Click(screen, "simpleButtonNew");
                    // The detail screen is fetched again after each New, since each New opens it
                    // afresh.
                    Control detail = form.getDetailConstructionInstance();
                    Fill(detail, ("textEditNumber", site[0]), ("textEditConstructionName", site[1]), ("textEditConstructionPlace", site[2]),
                        ("dateEditConstructionBeginDate", new DateTime(2026, 3, 1)), ("dateEditConstructionEndDate", new DateTime(2026, 9, 30)));
                    Click(detail, "simpleButtonSave");
                    Click(detail, "simpleButtonClose");
                }
                GridControl grid = (GridControl)screen.Controls.Find("gridControlSearchConstruction", true).Single();
                listed = (DataTable)grid.DataSource;
                ((GridView)grid.MainView).FocusedRowHandle = listed.Rows.IndexOf(listed.Select("number = 2")[0]);
                Click(screen, "simpleButtonEdit");
                readBack = form.getDetailConstructionInstance().Controls.Find("textEditConstructionPlace", true).Single().Text;
            });

            // The list was empty when it opened; the third site has no name, the fourth the first's number.
            Assert.Equal(new[] { "No Construction found.", "Fill in the mandatory fields.", "There is already a construction with this number." }, messages);
            Assert.Equal(new[] { "Bridge", "School" }, listed.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
            Assert.Equal("Braga", readBack);
            Assert.Equal(2, db.getAllConstructions(false).Rows.Count);
        }

        [Fact]
        public void ConstructionCostCenterAndDepartmentCheckedThenUncheckedAreNotSaved()
        {
            Parametro p = Start("constructionunchecked");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            LogicDatabase.Call(db, "addDevices", ("name", "Gate"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            // The user logged in sees the cost center given to him.
            string idUser = (string)LogicDatabase.Call(db, "addUsers", ("name", "Boss"), ("login", "boss"), ("password", "x"), ("active", true));
            db.addUsersCostCenter(idUser, db.AddCentrosCusto("0", "Plant", "", "P1"));
            // The user's id is set by reflection on the non-public field, since Start logs in with
            // an empty id; the cost center tree then shows this user's cost center.
            typeof(AutUser).GetField("_idUser", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Parametro.appLogic.Logic.Parameters.UserAutentication, idUser);
            db.addDepartment("", "Works", "", "W", "");

            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Click(form.OpenScreen(ListMenus.Constructions), "simpleButtonNew");
                Control detail = form.getDetailConstructionInstance();
                Fill(detail, ("textEditNumber", "1"), ("textEditConstructionName", "Bridge"), ("textEditConstructionPlace", "Porto"),
                    ("dateEditConstructionBeginDate", new DateTime(2026, 3, 1)), ("dateEditConstructionEndDate", new DateTime(2026, 9, 30)));
                // Each popup closed once with its node checked, then once with it unchecked.
                foreach (string[] popup in new[] { new[] { "popupContainerEditCostCenter", "treeListCostCenter", "Plant" }, new[] { "popupContainerEdit1", "treeListDeps", "Works" } })
                    foreach (CheckState state in new[] { CheckState.Checked, CheckState.Unchecked })
                    {
                        PopupContainerEdit edit = (PopupContainerEdit)detail.Controls.Find(popup[0], true).Single();
                        edit.ShowPopup();
                        TreeList tree = (TreeList)edit.PopupControl.Controls.Find(popup[1], true).Single();
                        tree.SetNodeCheckState(tree.FindNodeByFieldValue("name", popup[2]), state);
                        edit.ClosePopup();
                        Application.DoEvents();
                    }
                Click(detail, "simpleButtonSave");
            });

            DataRow saved = db.getAllConstructions(false).Rows.Cast<DataRow>().Single();
            // Both ids are read back empty, so the string is the name followed by two spaces:
            // "Bridge" + " " + "" + " " + "".
            Assert.Equal("Bridge  ", saved["name"] + " " + saved["idCostCenter"] + " " + saved["idDepartment"]);
        }

        [Fact]
        public void ConstructionEditedKeepsItsCostCenterAndDepartmentWhenTheirPopupsAreClosed()
        {
            Parametro p = Start("constructionkept");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // The user logged in sees the cost center given to him.
            string idUser = (string)LogicDatabase.Call(db, "addUsers", ("name", "Boss"), ("login", "boss"), ("password", "x"), ("active", true));
            string costCenter = db.AddCentrosCusto("0", "Plant", "", "P1");
            db.addUsersCostCenter(idUser, costCenter);
            typeof(AutUser).GetField("_idUser", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Parametro.appLogic.Logic.Parameters.UserAutentication, idUser);
            string department = db.addDepartment("", "Works", "", "W", "");
            db.AddOrUpdateConstruction(true, 1, "Bridge", "Porto", new DateTime(2026, 3, 1), new DateTime(2026, 9, 30), true, costCenter, department);

            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.Constructions);
                ((GridView)((GridControl)screen.Controls.Find("gridControlSearchConstruction", true).Single()).MainView).FocusedRowHandle = 0;
                Click(screen, "simpleButtonEdit");
                Control detail = form.getDetailConstructionInstance();
                // Both popups opened and closed without a change.
                foreach (string popup in new[] { "popupContainerEditCostCenter", "popupContainerEdit1" })
                {
                    PopupContainerEdit edit = (PopupContainerEdit)detail.Controls.Find(popup, true).Single();
                    edit.ShowPopup();
                    edit.ClosePopup();
                    Application.DoEvents();
                }
                Click(detail, "simpleButtonSave");
            });

            DataRow saved = db.getAllConstructions(false).Rows.Cast<DataRow>().Single();
            Assert.Equal(costCenter + " " + department, saved["idCostCenter"] + " " + saved["idDepartment"]);
        }

        [Fact]
        public void ConstructionsDevicesGivesTwoConstructionsToTheDeviceFocused()
        {
            Parametro p = Start("constructionsdevices");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string gate = (string)LogicDatabase.Call(db, "addDevices", ("name", "Gate"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            foreach (int number in new[] { 1, 2 })
                db.AddOrUpdateConstruction(true, number, "Site " + number, "Porto", new DateTime(2026, 3, 1), new DateTime(2026, 9, 30), true, null, null);

            int checkedAgain = 0;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ConstructionsDevices);
                TreeList devices = (TreeList)screen.Controls.Find("treeList1", true).Single();
                TreeList constructions = (TreeList)screen.Controls.Find("treeListConstructions", true).Single();
                TreeListNode gateNode = devices.Nodes.Cast<TreeListNode>().Single(n => n.GetValue("idDevices").ToString() == gate);
                devices.FocusedNode = gateNode;
                foreach (TreeListNode node in constructions.Nodes) constructions.SetNodeCheckState(node, CheckState.Checked);
                Click(screen, "simpleButtonSave");
                // Read back: the device focused again shows them checked.
                devices.FocusedNode = null;
                devices.FocusedNode = gateNode;
                checkedAgain = constructions.Nodes.Cast<TreeListNode>().Count(n => n.CheckState == CheckState.Checked);
            });

            Assert.Empty(messages);
            Assert.Equal(2, db.getConstructionDevicesByIdDevices(gate).Rows.Count);
            Assert.Equal(2, checkedAgain);
        }

        [Fact]
        public void TaskHoursPerEmployeeGivesTheHoursOfTheTasksChecked()
        {
            Parametro p = Start("reporttaskemployee");
            DateTime day = new DateTime(2026, 3, 4);
            TwoTasksWorkedOn(Parametro.appLogic.Logic, day);

            DataTable listed = null, twoDays = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ReportTaskEmployee);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                TreeList tasks = (TreeList)screen.Controls.Find("treeList1", true).Single();
                foreach (TreeListNode node in tasks.Nodes) tasks.SetNodeCheckState(node, CheckState.Checked);
                Click(screen, "simpleButtonSearch");
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
                // The next day, recalculated without movements, keeps the hours of the day before.
                Fill(screen, ("dateEditStop", day.AddDays(1)));
                Click(screen, "simpleButtonSearch");
                twoDays = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // Ana (number 7) worked 10:00 to 12:00 on Assembly and 14:00 to 17:00 on Painting,
            // giving 2 and 3 hours.
            Assert.Equal(new[] { "Assembly 2 7", "Painting 3 7" }, listed.Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["numberOfHours"] + " " + r["number"]).OrderBy(n => n));
            Assert.Equal(new[] { "Assembly 2 7", "Painting 3 7" }, twoDays.Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["numberOfHours"] + " " + r["number"]).OrderBy(n => n));
        }

        [Fact]
        public void TaskHoursPerEmployeeDesignerHandlerLeavesTheSaveToThePanel()
        {
            // The handler does nothing, so it claims no command and hands Save on to the designer's own.
            bool useNextHandler = false;
            // The handler is built with null and asked about SaveFile: it answers false and sets
            // useNextHandler true.
            Assert.False(new ReportTaskEmployee.SaveCommandHandler(null).CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile, ref useNextHandler));
            Assert.True(useNextHandler);
        }

        [Fact]
        public void ConstructionCostCentersParentOfCheckedChildrenIsChecked()
        {
            // A group (type "1") left indeterminate over a checked cost center and a group whose
            // cost centers are all checked; a second group over one checked and one unchecked, alone
            // under an indeterminate group.
            using (TreeList tree = new TreeList())
            {
                DataTable nodes = new DataTable();
                foreach (string column in new[] { "id", "idParent", "type", "name" })
                    nodes.Columns.Add(column, typeof(string));
                nodes.Rows.Add("r", null, "1", "Root");
                nodes.Rows.Add("a", "r", "2", "A");
                nodes.Rows.Add("g", "r", "1", "Group");
                nodes.Rows.Add("g1", "g", "2", "G1");
                nodes.Rows.Add("g2", "g", "2", "G2");
                nodes.Rows.Add("x", null, "1", "Outer");
                nodes.Rows.Add("m", "x", "1", "Mixed");
                nodes.Rows.Add("m1", "m", "2", "M1");
                nodes.Rows.Add("m2", "m", "2", "M2");
                tree.KeyFieldName = "id";
                tree.ParentFieldName = "idParent";
                tree.DataSource = nodes;
                // Nodes keyed by their id column, so states can be set and read by id.
                Dictionary<string, TreeListNode> byId = tree.GetNodeList().ToDictionary(n => n.GetValue("id").ToString());
                foreach (string id in new[] { "a", "g", "g1", "g2", "m1" })
                    byId[id].CheckState = CheckState.Checked;
                byId["r"].CheckState = CheckState.Indeterminate;
                byId["m"].CheckState = CheckState.Indeterminate;
                byId["x"].CheckState = CheckState.Indeterminate;

                // GetSelectedCostCenter is called on each root only; the states of r, m and x are
                // read after it.
                foreach (TreeListNode node in tree.Nodes)
                    time.track.Construction.DetailConstruction.GetSelectedCostCenter(node);

                // Root's children are A, checked, and Group, checked over its two checked
                // children, so Root becomes Checked; Mixed has one child unchecked and stays
                // Indeterminate, and so does Outer above it.
                Assert.Equal(CheckState.Checked, byId["r"].CheckState);
                Assert.Equal(CheckState.Indeterminate, byId["m"].CheckState);
                Assert.Equal(CheckState.Indeterminate, byId["x"].CheckState);
            }
        }

        [Fact]
        public void HoursPerTaskGivesEachTaskCheckedItsTimeOfTheDay()
        {
            Parametro p = Start("reporttaskmanagement");
            DateTime day = new DateTime(2026, 3, 4);
            TwoTasksWorkedOn(Parametro.appLogic.Logic, day);

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagementReportTask);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                TreeList tasks = (TreeList)screen.Controls.Find("treeList1", true).Single();
                foreach (TreeListNode node in tasks.Nodes) tasks.SetNodeCheckState(node, CheckState.Checked);
                Click(screen, "simpleButtonSearch");
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // Two hours of Assembly give 120 minutes and three of Painting 180.
            Assert.Equal(new[] { "Assembly 02:00:00 120", "Painting 03:00:00 180" }, listed.Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["efectiveHours"] + " " + r["efectiveMinutes"]).OrderBy(n => n));
        }

        /// <summary>
        /// Tasks 11 (Assembly) and 12 (Painting): an employee on a 9-18 schedule works on 11 from
        /// 10:00 to 12:00 and on 12 from 14:00 to 17:00 on the day, which is recalculated.
        /// </summary>
        private static void TwoTasksWorkedOn(Logic logic, DateTime day)
        {
            DataLayer.DataLayer db = logic.DbMethods;
            string costCenter = db.AddCentrosCusto("0", "Plant", "", "P1");
            db.addTaskManagementProfile("Production");
            db.addTaskManagementUnits("Pieces");
            string profile = db.getAllTaskManagementProfile().Rows[0]["idTaskManagementProfile"].ToString();
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            foreach (string[] task in new[] { new[] { "11", "Assembly" }, new[] { "12", "Painting" } })
                db.AddOrUpdateTaskManagement("-1", task[0], task[1], profile, 1, "", "", "", unit, 0, 0, 0, 0, costCenter, "Gate", "", new DateTime(1900, 1, 1), "", "", null, "", "");
            DateTime t = new DateTime(1900, 1, 1);
            // A 09:00 to 18:00 schedule with eight hours of minimum work; the day changes at
            // midnight.
            string idSchedule = (string)LogicDatabase.Call(db, "addSchedules", ("name", "Day"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", "D1"), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            string idProfile = db.addProfile("Profile", "", "", "P", true, true);
            // Every day of the month, day1 to day31, gets the same schedule.
            string idMonth = (string)LogicDatabase.Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray());
            db.addProfileMonthSchedule(day.Year, day.Month, idProfile, idMonth);
            string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana"), ("idDepartment", db.addDepartment("", "Works", "", "W", "")), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
            // The profile covers a year before and a year after the day.
            db.addEmployeeProfile(idEmployee, idProfile, day.AddYears(-1), day.AddYears(1));
            // The cached employees are refilled so the recalculation finds the new employee.
            logic.Parameters.AllAuxTab.Employees = db.getAllEmployeesDetails("");
            string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Gate"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            // Each tuple is an hour and a work code: entry at 9 and exit at 18 with code 0, task
            // 11 from 10 to 12 and task 12 from 14 to 17.
            foreach (var punch in new[] { (9, "0"), (10, "11"), (12, "11"), (14, "12"), (17, "12"), (18, "0") })
                LogicDatabase.Call(db, "addMoviment", ("date", day.AddHours(punch.Item1)), ("idEmp", idEmployee), ("movimentType", ""), ("device", idDevice), ("workCode", punch.Item2), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            // Set before the recalculation, which runs over the day and the next one.
            logic.Parameters.ParametersDto.AutomaticAnalyseMovs = true;
            logic.Core.RecalcData(null, idEmployee, day, day.AddDays(1), false, true, null);

        }

        #region FormMain

        /// <summary>
        /// What Startup.Main runs once past its licence gate and the login: the logic on a new
        /// database, its parameters loaded, the administrator logged in.
        /// </summary>
        private Parametro Start(string prefix)
        {
            // Unlicensed, Main stops at the licence window: what follows is what it runs past it.
            Assert.True(Licence.NeedToRegister());

            // Built without running its constructor, so only the fields set below hold values.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // Parametro's state is held in its static fields appParameters and appLogic; the
            // instance only goes to FormMain.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(prefix)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            // LoadParametro must succeed on the new database before FormMain can open.
            Assert.True(Parametro.LoadParametro());
            DataTable roles = new DataTable();
            roles.Columns.Add("idRoles");
            roles.Columns.Add("name");
            roles.Columns.Add("description");
            // The one role row is the administrator's, under the id in Oids.
            roles.Rows.Add(Oids.oidRolesAdmin, "Admin", "");
            // The logged-in user has login admin and an empty id, which two tests replace by
            // reflection.
            Parametro.appLogic.Logic.Parameters.UserAutentication = new AutUser("", "admin", roles, null, null, false, false, false, "", false, false, false, false, false, false, false, false);
            return p;
        }

        /// <summary>
        /// Runs FormMain; the message boxes shown meanwhile are read and closed.
        /// </summary>
        private static void RunFormMain(Parametro p, List<string> messages, Action<FormMain> use)
        {
            Exception error = null;
            // WinForms needs an STA thread with its own message loop, so FormMain runs on a thread
            // of its own.
            Thread ui = new Thread(() =>
            {
                try
                {
                    // A Windows Forms timer ticks on this thread's message loop, so it runs while
                    // a modal message box pumps messages and can close it.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // Message boxes are found by their form's type name.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box == null) return;
                        messages.Add(BoxText(box));
                        box.Close();
                    };
                    timer.Start();
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        Application.DoEvents();
                        use(form);
                        form.Close();
                    }
                    timer.Dispose();
                }
                catch (Exception e)
                {
                    // The error is kept and thrown again on the test thread after the join.
                    error = e;
                }
            });
            // Background, so a thread still hung after the timeout does not keep the test process
            // alive.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // A join that times out fails the test with the given text.
            Assert.True(ui.Join(TimeSpan.FromSeconds(90)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }
        }

        private static void Fill(Control screen, params (string name, object value)[] values)
        {
            foreach (var value in values)
            {
                Control control = screen.Controls.Find(value.name, true).Single();
                // Editors get EditValue unless a TextEdit is given a string, which goes into Text:
                // a DateEdit given a DateTime gets it as its value, given "31/13/2026" gets the
                // typed text. Any other control needs a string, as the cast below throws on
                // another type.
                if (control is BaseEdit && !(control is TextEdit && value.value is string)) ((BaseEdit)control).EditValue = value.value;
                else control.Text = (string)value.value;
            }
        }

        private static void Click(Control screen, string button)
        {
            ((Button)screen.Controls.Find(button, true).Single()).PerformClick();
            // Lets the work queued by the click, such as a message box or a reload, run before the
            // next step.
            Application.DoEvents();
        }

        private static string BoxText(Form box)
        {
            // The message is the first non-null private string field whose name contains text and
            // that differs from the box's caption; First throws if there is none.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }

        #endregion
    }
}
