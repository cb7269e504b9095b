/*
 * Drives the back office's settings screens end to end through FormMain on a real SQL Server
 * database. Each test seeds rows through the data layer where needed, hands RunFormMain a job that
 * opens a screen, types with Fill, presses with Click and copies results into locals, then asserts
 * on those locals and on fresh database reads after the UI thread ends. Find walks the control
 * tree through Descendants to reach editors by name, and BoxText reads message box texts by
 * reflection. Two tests skip FormMain: one checks report-designer save handlers, the other drives
 * FormLogin's first-login password change. Parametro's state is static, which is why the class
 * sits in one xUnit collection.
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
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back office's settings screens (parameters, vacations, alerts, alarms, Social Security)
    /// opened from FormMain's menu, begun behind the licence gate as FormMainTests begins FormMain.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeSettingsTests
    {
        /// <summary>
        /// The fixture gives each test its own database name and connection string.
        /// </summary>
        private readonly SqlServerFixture _sql;

        /// <summary>
        /// xUnit injects the SqlServer collection's fixture; tests in one collection run one after
        /// another, which the static Parametro setup relies on.
        /// </summary>
        public BackOfficeSettingsTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void MenuShowsTheEntriesTextsFromTheResources()
        {
            Dictionary<string, string> texts = null;
            // ToDictionary keys the nodes by Name, so two nodes with the same name would throw
            // here.
            RunFormMain("menu", form => texts = form.treeViewMenu.Nodes.Cast<TreeNode>().ToDictionary(n => n.Name, n => n.Text));

            // Node texts must equal the resource strings rather than the node names.
            Assert.Equal(time.track.logic.Resources.Localization.Resx.EmployeesSchedules, texts["EmployeesSchedule"]);
            Assert.Equal(time.track.logic.Resources.Localization.Resx.Parameters, texts["Parameters"]);
        }

        [Fact]
        public void SocialSecurityEntersTwoRegimesAndAnEnabledOneReadsBackEnabled()
        {
            List<string> messages = null;
            DataTable rows = null;
            bool enabledShown = false;
            RunFormMain("ss", form =>
            {
                Control screen = form.OpenScreen(ListMenus.SocialSecurity);
                // The tax fields are text editors, so Fill sets their EditValue to the string as
                // typed.
                Fill(screen, "textEditCode", "11", "textEditDescription", "Regime geral", "textEditCompanyTax", "23.75", "textEditEmployeeTax", "11");
                Find<CheckEdit>(screen, "checkEditEnable").Checked = true;
                Click(screen, "simpleButtonSave");
                Fill(screen, "textEditCode", "12", "textEditDescription", "Independentes", "textEditCompanyTax", "0", "textEditEmployeeTax", "21.4");
                Click(screen, "simpleButtonSave");
                // An empty description is refused: nothing is saved.
                Fill(screen, "textEditCode", "13", "textEditDescription", "");
                Click(screen, "simpleButtonSave");

                GridControl grid = Find<GridControl>(screen, "gridControl1");
                rows = (DataTable)grid.DataSource;
                GridView view = (GridView)grid.MainView;
                // Code 11 is the enabled regime; its row handle is focused and messages pumped so
                // the view settles before the click.
                view.FocusedRowHandle = view.LocateByValue("Code", "11");
                Application.DoEvents();
                // OnClick is protected on the grid, so it is raised by reflection to make the
                // screen load the focused row into its editors.
                grid.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                enabledShown = Find<CheckEdit>(screen, "checkEditEnable").Checked;
            }, m => messages = m);

            // Sorted before comparing, so the grid's row order is not part of the check; the third
            // entry is absent because its empty description was refused.
            Assert.Equal(new[] { "Independentes", "Regime geral" }, rows.Rows.Cast<DataRow>().Select(r => r["description"].ToString()).OrderBy(d => d));
            Assert.True(enabledShown);
            // No message box was shown during any of the three saves.
            Assert.Empty(messages);
        }

        [Fact]
        public void VacationsConfigurationAddsTwoRowsAndSavesTheParameters()
        {
            DataTable rows = null;
            string refused = null;
            List<string> messages = null;
            RunFormMain("vacations", form =>
            {
                Control screen = form.OpenScreen(ListMenus.VacationsConfigurations);
                // Two ranges of years, 1 to 5 adding one day and 6 to 10 adding two, each added to
                // the grid by its own button.
                Fill(screen, "spinEditStartYear", "1", "spinEditEndYear", "5", "spinEditDaysToAdd", "1");
                Click(screen, "simpleButtonAddVacationsConfiguration");
                Fill(screen, "spinEditStartYear", "6", "spinEditEndYear", "10", "spinEditDaysToAdd", "2");
                Click(screen, "simpleButtonAddVacationsConfiguration");
                rows = (DataTable)Find<GridControl>(screen, "gridControl2").DataSource;

                // Emptying the vacation days makes Save leave an error on that editor.
                Fill(screen, "textEditVacationsDays", "");
                Click(screen, "simpleButtonSave");
                refused = Find<TextEdit>(screen, "textEditVacationsDays").ErrorText;
                Fill(screen, "textEditVacationsDays", "25", "textEditVacationsCode", "FER");
                Click(screen, "simpleButtonSave");
            }, m => messages = m);

            Assert.Equal(new[] { 1, 6 }, rows.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["firstYear"])));
            Assert.Equal(2, Convert.ToInt32(rows.Rows[1]["numberDaysToAdd"]));
            Assert.False(string.IsNullOrEmpty(refused));
            // Exactly one message box appears during the job, and the saved values reach the
            // in-memory ParametersDto.
            Assert.Single(messages);
            Assert.Equal(25, Parametro.appLogic.Logic.Parameters.ParametersDto.VacationsDays);
            Assert.Equal("FER", Parametro.appLogic.Logic.Parameters.ParametersDto.VacationsCode);
        }

        [Fact]
        public void AlarmsAddTwoThroughTheDetailAndAnUnnamedOneIsRefused()
        {
            DataTable rows = null;
            bool unnamedStaysOpen = false;
            RunFormMain("alarms", form =>
            {
                Control screen = form.OpenScreen(ListMenus.Buzzer);
                foreach (string name in new[] { "Entrada", "Saida" })
                {
                    Click(screen, "simpleButtonNew");
                    // New opens a detail screen in a tab and selects it, so the first control of
                    // the selected tab page is that detail.
                    Control detail = form.xtraTabControlMain.SelectedTabPage.Controls[0];
                    Fill(detail, "textEditName", name, "spinEditSecondsToPlay", "10");
                    Click(detail, "simpleButtonSave");
                }
                Click(screen, "simpleButtonNew");
                Control unnamed = form.xtraTabControlMain.SelectedTabPage.Controls[0];
                Click(unnamed, "simpleButtonSave");
                // A refused save leaves the detail tab open; a disposed control would mean it had
                // closed.
                unnamedStaysOpen = !unnamed.IsDisposed;
                rows = (DataTable)Find<GridControl>(screen, "gridControlSearchAlarms").DataSource;
            });

            Assert.Equal(new[] { "Entrada", "Saida" }, rows.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            Assert.Equal(10, Convert.ToInt32(rows.Rows[1]["secondsToPlay"]));
            // An alarm saved without choosing devices reads back with allDevices set.
            Assert.True(Convert.ToBoolean(rows.Rows[0]["allDevices"]));
            Assert.True(unnamedStaysOpen);
        }

        [Fact]
        public void AlertsAddTwoForAnEmployeeAndOneWithoutEmployeesIsRefused()
        {
            DataTable rows = null, watched = null;
            string refused = null;
            RunFormMain("alerts", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string idDepartment = db.addDepartment("", "Obras", "", "D1", "");
                // LogicDatabase.Call takes the data-layer method's name and its arguments as
                // name-value pairs, and returns the new employee's id.
                string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana Silva"), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", DateTime.Today.AddYears(-1)));

                Control screen = form.OpenScreen(ListMenus.Alerts);
                foreach (string name in new[] { "Atrasos", "Faltas" })
                {
                    Click(screen, "simpleButtonNew");
                    Control detail = form.xtraTabControlMain.SelectedTabPage.Controls[0];
                    Fill(detail, "textEditName", name, "spinEditProperties", "3");
                    // The alert type is picked by a fixed id from the seeded data.
                    Find<LookUpEdit>(detail, "lookUpEditType").EditValue = "85c40452-0eb8-40b8-a3b1-2ab9791e5391";
                    // Ticking the employee's node in the tree list gives the alert its watched
                    // employees; Single fails if that name is missing or repeated.
                    Find<DevExpress.XtraTreeList.TreeList>(detail, "treeList1").GetNodeList().Single(n => n.GetValue("name").ToString() == "Ana Silva").Checked = true;
                    Click(detail, "simpleButtonSave");
                }
                Click(screen, "simpleButtonNew");
                Control alone = form.xtraTabControlMain.SelectedTabPage.Controls[0];
                Fill(alone, "textEditName", "Sem colaboradores");
                Find<LookUpEdit>(alone, "lookUpEditType").EditValue = "85c40452-0eb8-40b8-a3b1-2ab9791e5391";
                Click(alone, "simpleButtonSave");
                // With no employee ticked, the error lands on the employees popup editor.
                refused = Find<PopupContainerEdit>(alone, "popupContainerEditEmployees").ErrorText;

                rows = (DataTable)Find<GridControl>(screen, "gridControlAlerts").DataSource;
                // Only the second alert's watched employees are read, and exactly one row is
                // expected.
                watched = db.getEmployeesAlertsByAlerts(rows.Rows[1]["idAlerts"].ToString());
            });

            Assert.Equal(new[] { "Atrasos", "Faltas" }, rows.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            Assert.Equal("3", rows.Rows[0]["properties"].ToString());
            Assert.Single(watched.Rows);
            Assert.False(string.IsNullOrEmpty(refused));
        }

        [Fact]
        public void ParametersSaveTwoSettingsAndAnEmptyCompanyNameIsRefused()
        {
            string refused = null, shownAgain = null;
            List<string> messages = null;
            RunFormMain("parameters", form =>
            {
                // Gives this run a new empty folder under the temp path as RootFolder, with a
                // trailing slash, before the screen opens.
                Parametro.appParameters.RootFolder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName + "/";
                Control screen = form.OpenScreen(ListMenus.Parameters);
                Fill(screen, "textEditCompanyName", "");
                Click(screen, "simpleButtonSave");
                refused = Find<TextEdit>(screen, "textEditCompanyName").ErrorText;

                Fill(screen, "textEditCompanyName", "Gamma Obras", "textEditSmtpServer", "127.0.0.1", "spinEditSmtpPort", "2525");
                Find<CheckEdit>(screen, "checkEditPHC").Checked = true;
                Click(screen, "simpleButtonSave");
                ((Configurations)screen).Refresh();
                // Read after the screen's Refresh, so the test expects the saved name to survive
                // that reload.
                shownAgain = Find<TextEdit>(screen, "textEditCompanyName").Text;
            }, m => messages = m);

            Assert.False(string.IsNullOrEmpty(refused));
            Assert.Single(messages);
            Assert.Equal("Gamma Obras", shownAgain);
            Assert.Equal("Gamma Obras", Parametro.appLogic.Logic.Parameters.ParametersDto.CompanyName);
            Assert.Equal("127.0.0.1", Parametro.appLogic.Logic.Parameters.ParametersDto.SmtpServer);
            Assert.Equal(2525, Parametro.appLogic.Logic.Parameters.ParametersDto.SmtpPort);
            // The PHC checkbox ends up on appParameters, not in ParametersDto.
            Assert.True(Parametro.appParameters.PHC);
        }

        [Fact]
        public void PatrolRouteSavesTwoPointsAndAnUnnamedRouteIsRefused()
        {
            string refused = null;
            DataTable points = null, routes = null;
            RunFormMain("patrol", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                // Two patrol points are seeded before the screen opens so its lookup lists them.
                db.AddPatrolPoints("Portão", "100");
                db.AddPatrolPoints("Armazém", "200");
                Control screen = form.OpenScreen(ListMenus.PatrolRoute);
                LookUpEdit lookUp = Find<LookUpEdit>(screen, "lookUpEditPatrolPoints");
                // Each point in the lookup's source is selected and added in turn, so the route
                // gets every listed point.
                foreach (DataRow point in ((DataTable)lookUp.Properties.DataSource).Rows)
                {
                    lookUp.EditValue = point["idPatrolPoints"].ToString();
                    Click(screen, "simpleButtonAddPatrolRoutePoints");
                }
                // Saving before a name is given must be refused with an error on the name editor.
                Click(screen, "simpleButtonSave");
                refused = Find<TextEdit>(screen, "textEditName").ErrorText;
                Fill(screen, "textEditName", "Ronda noturna");
                Click(screen, "simpleButtonSave");
                // An empty filter is expected to return the routes, and exactly one is there.
                routes = db.GetPatrolRoute("");
                points = db.GetPatrolRoutePoints(routes.Rows[0]["idPatrolRoute"].ToString());
            });

            Assert.False(string.IsNullOrEmpty(refused));
            Assert.Equal("Ronda noturna", routes.Rows.Cast<DataRow>().Single()["name"]);
            Assert.Equal(new[] { "Armazém", "Portão" }, points.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
        }

        [Fact]
        public void ServicesSaveAServiceWithTwoSchedulesAndAnUnnamedOneIsRefused()
        {
            string refused = null, name = null;
            DataTable schedules = null;
            RunFormMain("services", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                // Hours are carried as times on a fixed 1 January 1900 date; hourToChangeDay is
                // that date at midnight.
                DateTime t = new DateTime(1900, 1, 1);
                foreach (string schedule in new[] { "Manhã", "Tarde" })
                {
                    LogicDatabase.Call(db, "addSchedules", ("name", schedule), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(8)), ("exitHour", t.AddHours(16)),
                        ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", schedule.Substring(0, 1)), ("code", schedule), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
                }
                Control screen = form.OpenScreen(ListMenus.Services);
                // The untouched screen is saved first to get the refusal for a missing name.
                Click(screen, "simpleButtonSave");
                refused = Find<TextEdit>(screen, "textEditName").ErrorText;
                Fill(screen, "textEditName", "Vigilância", "spinEditMinUsers", "1", "spinEditMaxUsers", "4");
                Click(screen, "simpleButtonSave");

                LookUpEdit lookUp = Find<LookUpEdit>(screen, "lookUpEditSchedule");
                // Only the two seeded schedules are taken from the lookup's source; each is added
                // with Monday ticked and two employees.
                foreach (DataRow row in ((DataTable)lookUp.Properties.DataSource).Select("name IN ('Manhã', 'Tarde')"))
                {
                    lookUp.EditValue = row["idSchedules"].ToString();
                    Find<CheckEdit>(screen, "checkEditMon").Checked = true;
                    Fill(screen, "spinEditEmployeesNumber", "2");
                    Click(screen, "simpleButtonAddSchedule");
                }
                Click(screen, "simpleButtonSave");
                // Saved, the screen reads the service back from the database.
                name = Find<TextEdit>(screen, "textEditName").Text;
                schedules = (DataTable)Find<GridControl>(screen, "gridControl1").DataSource;
            });

            Assert.False(string.IsNullOrEmpty(refused));
            Assert.Equal("Vigilância", name);
            // Rows must come out in the order they were added, each keeping its count of two.
            Assert.Equal(new[] { "Manhã", "Tarde" }, schedules.Rows.Cast<DataRow>().Select(r => r["schedule"].ToString()));
            Assert.All(schedules.Rows.Cast<DataRow>(), r => Assert.Equal(2, Convert.ToInt32(r["numberOfEmpl"])));
        }

        [Fact]
        public void EmployeesSchedulesGiveTwoEmployeesAScheduleAndTakeItFromOne()
        {
            DataTable withSchedule = null, withoutSchedule = null, changes = null;
            RunFormMain("empschedules", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                DateTime t = new DateTime(1900, 1, 1);
                // A night schedule from 22:00 to 06:00, crossing midnight; the call returns the
                // new schedule's id.
                string idSchedule = (string)LogicDatabase.Call(db, "addSchedules", ("name", "Noite"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(22)), ("exitHour", t.AddHours(6)),
                    ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "N"), ("code", "N"), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
                string idDepartment = db.addDepartment("", "Segurança", "", "S1", "");
                // Two employees numbered 10 and 11, one per name, their ids kept in the same order
                // for the query below.
                string[] ids = new[] { "Ana", "Rui" }.Select((n, i) => (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 10 + i), ("name", n), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", DateTime.Today.AddYears(-1)))).ToArray();

                Control screen = form.OpenScreen(ListMenus.EmployeesSchedule);
                // The end date and schedule are set first and messages pumped so the screen can
                // react before its grids are used.
                Find<DateEdit>(screen, "dateEditEndDate").DateTime = DateTime.Today;
                Find<LookUpEdit>(screen, "lookUpEditSchedule").EditValue = idSchedule;
                Application.DoEvents();
                GridView from = (GridView)Find<GridControl>(screen, "gridControlFrom").MainView;
                // Row 0 is focused before each Add; the test expects both employees to move, each
                // Add taking whichever row is then first.
                for (int i = 0; i < 2; i++)
                {
                    from.FocusedRowHandle = 0;
                    Click(screen, "simpleButtonAdd");
                }
                GridView to = (GridView)Find<GridControl>(screen, "gridControlTo").MainView;
                // The second employee is located by name in the To grid and removed, leaving only
                // the first with the schedule.
                to.FocusedRowHandle = to.LocateByValue("name", "Rui");
                Click(screen, "simpleButtonRemove");
                withSchedule = (DataTable)Find<GridControl>(screen, "gridControlTo").DataSource;
                withoutSchedule = (DataTable)Find<GridControl>(screen, "gridControlFrom").DataSource;
                // Ids go as one comma-separated list over today to tomorrow; only the employee who
                // kept the schedule should show a change.
                changes = db.GetSchedulesChanges(string.Join(",", ids), DateTime.Today, DateTime.Today.AddDays(1));
            });

            Assert.Equal("Ana", withSchedule.Rows.Cast<DataRow>().Single()["name"]);
            Assert.Equal("Rui", withoutSchedule.Rows.Cast<DataRow>().Single()["name"]);
            Assert.Equal("Ana", changes.Rows.Cast<DataRow>().Single()["employeeName"]);
        }

        [Fact]
        public void ExtraHoursListTwoDaysApproveOneAndShowItsPeriods()
        {
            DataTable days = null, approved = null, periods = null;
            RunFormMain("extrahours", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                // day is yesterday; the two work resumes fall on the day before it and on it.
                DateTime t = new DateTime(1900, 1, 1), day = DateTime.Today.AddDays(-1);
                string idDepartment = db.addDepartment("", "Obras", "", "O1", "");
                string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana Silva"), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", DateTime.Today.AddYears(-1)));
                foreach (DateTime date in new[] { day.AddDays(-1), day })
                {
                    string idWorkResume = (string)LogicDatabase.Call(db, "addWorkResume", ("idEmployee", idEmployee), ("date", date), ("extraHours", t.AddHours(2)), ("extraHoursToDisplay", "02:00"));
                    // Each day gets one unapproved extra-hours period from 18:00 to 20:00, two
                    // hours long.
                    db.AddWorkResumeExtraHours(idWorkResume, date.AddHours(18), date.AddHours(20), t.AddHours(2), false);
                }

                Control screen = form.OpenScreen(ListMenus.EmployeesWorkResumeExtraHours);
                Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1").GetNodeList().Single(n => n.GetValue("name").ToString() == "Ana Silva").Checked = true;
                Click(screen, "simpleButtonRefresh");
                days = (DataTable)Find<GridControl>(screen, "gridControl1").DataSource;
                // Approval and its reason are set straight in the bound table, then Close Data
                // saves them.
                days.Rows[1]["extraHoursAproved"] = true;
                days.Rows[1]["fundament"] = "Inventário";
                Click(screen, "simpleButtonCloseData");
                // Reading only approved extra hours over both days must return just the approved
                // one, carrying its reason.
                approved = db.GetWorkResume(day.AddDays(-1), DateTime.Today, listIdEmployees: idEmployee, onlyExtraHoursApproved: true);

                Click(screen, "simpleButtonWorkResumeExtraHoursDetails");
                // The details button opens a new tab; its first control holds a grid also named
                // gridControl1.
                periods = (DataTable)Find<GridControl>(form.xtraTabControlMain.SelectedTabPage.Controls[0], "gridControl1").DataSource;
            });

            Assert.Equal(2, days.Rows.Count);
            Assert.Equal("Inventário", approved.Rows.Cast<DataRow>().Single()["fundament"]);
            Assert.Equal(2, periods.Rows.Count);
        }

        [Theory]
        [InlineData(typeof(ShowEmployeeWorkResumeExtraHours.SaveCommandHandler))]
        [InlineData(typeof(ShowEmployeeWorkResumeExtraHoursDetails.SaveCommandHandler))]
        public void ExtraHoursDesignerHandlerLeavesTheSaveToThePanel(Type handler)
        {
            // The handler does nothing, so it claims no command and hands Save on to the designer's own.
            bool useNextHandler = false;
            // The handler is built with a single null constructor argument and used only through
            // the designer's ICommandHandler interface.
            var commands = (DevExpress.XtraReports.UserDesigner.ICommandHandler)Activator.CreateInstance(handler, new object[] { null });
            Assert.False(commands.CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile, ref useNextHandler));
            Assert.True(useNextHandler);
        }

        [Fact]
        public void PackageHoursListTwoDaysAndApproveOne()
        {
            DataTable days = null, stored = null;
            RunFormMain("packagehours", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string idDepartment = db.addDepartment("", "Obras", "", "O1", "");
                string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana Silva"), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", DateTime.Today.AddYears(-1)));
                // Two package-hour entries of 60 and 90, today and tomorrow, both unapproved, with
                // a fixed type id.
                db.InsertHoursPackageResume(idEmployee, 60, DateTime.Today, false, "28e78659-e182-484f-9a16-3db0aaffd012", true);
                db.InsertHoursPackageResume(idEmployee, 90, DateTime.Today.AddDays(1), false, "28e78659-e182-484f-9a16-3db0aaffd012", true);

                Control screen = form.OpenScreen(ListMenus.PackageHours);
                // This tree list's name column is keyed Name, unlike the lower-case name used by
                // the other screens.
                Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1").GetNodeList().Single(n => n.GetValue("Name").ToString() == "Ana Silva").Checked = true;
                Click(screen, "simpleButtonRefresh");
                days = (DataTable)Find<GridControl>(screen, "gridControl1").DataSource;
                ((GridView)Find<GridControl>(screen, "gridControl1").MainView).FocusedRowHandle = 0;
                // With the first row focused, Approvals should approve only the entry of 60.
                Click(screen, "simpleButtonApprovals");
                stored = db.GetHoursPackageResume(idEmployee, DateTime.Today, DateTime.Today.AddDays(2), false, true);
            });

            Assert.Equal(new[] { 60, 90 }, days.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["total"])));
            // DBNull counts as not approved, so the second entry passes whether it is stored as
            // false or null.
            Assert.Equal(new[] { true, false }, stored.Rows.Cast<DataRow>().Select(r => r["approved"] != DBNull.Value && Convert.ToBoolean(r["approved"])));
        }

        [Fact]
        public void SectorsAddTwoFromTheMenuAndAnUnnamedOneIsRefused()
        {
            string refused = null;
            DataTable sectors = null;
            RunFormMain("sectors", form =>
            {
                foreach (string name in new[] { "Corte", "Montagem" })
                {
                    // Each sector gets its own screen, saved and closed before the next opens;
                    // codes are the names' first three letters in upper case.
                    Control screen = form.OpenScreen(ListMenus.Sectors);
                    Fill(screen, "textEditName", name, "textEditCode", name.Substring(0, 3).ToUpper());
                    Click(screen, "simpleButtonSave");
                    Click(screen, "simpleButtonClose");
                }
                Control unnamed = form.OpenScreen(ListMenus.Sectors);
                Click(unnamed, "simpleButtonSave");
                refused = Find<TextEdit>(unnamed, "textEditName").ErrorText;
                // Read from the database, expected to list both saved sectors and not the refused
                // one.
                sectors = Parametro.appLogic.Logic.DbMethods.GetSectors("", -1);
            });

            Assert.False(string.IsNullOrEmpty(refused));
            Assert.Equal(new[] { "Corte", "Montagem" }, sectors.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            // Numbers 1 and 2 follow the order in which the sectors were saved.
            Assert.Equal(new[] { 1, 2 }, sectors.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["number"])));
        }

        [Fact]
        public void FirstLoginChangesThePasswordAndRefusesADifferentRepeat()
        {
            // This test starts from the login window instead of FormMain, so it builds the
            // Parametro state itself, with an empty Login.
            Assert.True(Licence.NeedToRegister());
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.Login = "";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName("password")), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // A new user with a known password, given a role by a fixed id; the login below uses
            // these credentials.
            string idUser = db.addUsers("Rui Novo", "rui@example.com", "rui", "Inicial1!", true, "", "", "", true, true, true, false, true, true, true, true, true, true, false);
            db.addUserRoles(idUser, "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d");

            // FormLogin as Main shows it: OK, then the password window it opens on the first use,
            // first with a repeat that differs (refused), then the same password twice.
            List<string> refused = new List<string>();
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (time.track.FormLogin login = new time.track.FormLogin())
                    {
                        // step drives the timer: 0 waits for the login window, 1 waits for the
                        // password window, 2 ends the script.
                        int step = 0;
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                        timer.Tick += (s, a) =>
                        {
                            // Any message box is closed with OK so nothing blocks the next step.
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                box.DialogResult = DialogResult.OK;
                            }
                            // The first visible FormDefault is taken as the password window opened
                            // after the first login.
                            Form dialog = Application.OpenForms.OfType<FormDefault>().FirstOrDefault(f => f.Visible);
                            if (step == 0 && login.Visible)
                            {
                                step = 1;
                                login.Controls.Find("textEditLogin", true)[0].Text = "rui";
                                login.Controls.Find("textEditPassword", true)[0].Text = "Inicial1!";
                                // The OK click is posted with BeginInvoke so it runs after this
                                // tick returns, and the login's handler can open its window
                                // without stalling the timer.
                                login.BeginInvoke((Action)(() => ((Button)login.Controls.Find("simpleButtonOk", true)[0]).PerformClick()));
                            }
                            else if (step == 1 && dialog != null)
                            {
                                step = 2;
                                dialog.Controls.Find("textEditPassword", true)[0].Text = "Nova2024!";
                                dialog.Controls.Find("textEditRepeat", true)[0].Text = "Nova2025!";
                                ((Button)dialog.Controls.Find("simpleButtonSave", true)[0]).PerformClick();
                                // The first save, with a different repeat, must leave an error on
                                // the repeat editor, kept for the assertion.
                                refused.Add(((TextEdit)dialog.Controls.Find("textEditRepeat", true)[0]).ErrorText);
                                dialog.Controls.Find("textEditRepeat", true)[0].Text = "Nova2024!";
                                // The matching save is posted, as the login click was, so the
                                // window closes outside the tick.
                                dialog.BeginInvoke((Action)(() => ((Button)dialog.Controls.Find("simpleButtonSave", true)[0]).PerformClick()));
                            }
                        };
                        timer.Start();
                        // ShowDialog runs its own message loop, which is what lets the timer tick;
                        // it returns once the login window closes.
                        login.ShowDialog();
                        timer.Dispose();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // A window left waiting fails the test after 60 seconds instead of hanging the run.
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "the login is waiting");
            if (error != null)
            {
                throw new Exception("FormLogin failed", error);
            }

            Assert.False(string.IsNullOrEmpty(refused.Single()));
            // The new password finds the user and the old one no longer does.
            Assert.Equal(1, db.getUsers("rui", "Nova2024!").Rows.Count);
            Assert.Equal(0, db.getUsers("rui", "Inicial1!").Rows.Count);
        }

        #region Helpers

        /// <summary>
        /// Begins where Startup.Main goes on past its licence gate and the login (the logic on a new
        /// database, its parameters loaded), opens FormMain and runs the job on its thread; the message
        /// boxes shown meanwhile are answered Yes/OK and their texts given to messagesShown.
        /// </summary>
        private void RunFormMain(string name, Action<FormMain> job, Action<List<string>> messagesShown = null)
        {
            // Every run assumes an unregistered licence and stops here otherwise.
            Assert.True(Licence.NeedToRegister());

            // GetUninitializedObject runs no constructor, so only these fields are set; p is an
            // empty Parametro handed to FormMain, while the state the screens read is in its
            // static fields.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // A new database per call, named by the test, so runs do not see each other's rows.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(name)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());

            List<string> messages = new List<string>();
            Exception error = null;
            // FormMain needs an STA thread with a message loop; the timer, the form and the job
            // all run on it.
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, a) =>
                {
                    // Only boxes owned by this thread are touched; each text is recorded before
                    // Yes closes it.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired).ToList())
                    {
                        messages.Add(BoxText(box));
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                try
                {
                    timer.Start();
                    // using disposes FormMain even if the job throws; the exception is kept and
                    // rethrown on the test thread.
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        Application.DoEvents();
                        job(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    timer.Dispose();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // IsBackground lets the process exit if the thread hangs; after 90 seconds the join
            // fails the test.
            Assert.True(ui.Join(TimeSpan.FromSeconds(90)), "FormMain is waiting");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }
            if (messagesShown != null)
            {
                // Messages are handed over only after the thread has ended, so the list no longer
                // changes.
                messagesShown(messages);
            }
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Single throws when no control, or more than one, of type T has that name anywhere
            // under the screen.
            return Descendants(screen).OfType<T>().Single(c => c.Name == name);
        }

        /// <summary>Types values into the named editors (name, value, name, value...).</summary>
        private static void Fill(Control screen, params string[] edits)
        {
            // Arguments come in name-value pairs; an odd count reaches past the end at the last
            // value.
            for (int i = 0; i < edits.Length; i += 2)
            {
                Control c = Descendants(screen).Single(d => d.Name == edits[i]);
                // Spin editors take a decimal parsed from the text; every other editor gets the
                // string as its EditValue, so it must be a BaseEdit.
                if (c is SpinEdit) ((SpinEdit)c).Value = decimal.Parse(edits[i + 1]);
                else ((BaseEdit)c).EditValue = edits[i + 1];
            }
            // Pumping messages once after all edits lets change handlers run before the next step.
            Application.DoEvents();
        }

        private static void Click(Control screen, string button)
        {
            // PerformClick raises Click directly; DoEvents then runs anything the handler queued.
            Find<SimpleButton>(screen, button).PerformClick();
            Application.DoEvents();
        }

        private static string BoxText(Form box)
        {
            // Takes the box's private string fields whose names contain text, and returns the
            // first non-null one that differs from the caption, or null if none does.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).FirstOrDefault(t => t != null && t != box.Text);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first, each child before its own children, all the way down.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        #endregion
    }
}
