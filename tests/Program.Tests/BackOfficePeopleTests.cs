/*
 * Drives the back office's people screens end to end. Each test seeds a fresh SQL Server database
 * through the data layer, then runs FormMain on its own STA thread. It opens a screen from the
 * menu, presses buttons, answers the dialogs they raise, and then checks the database or the
 * grids' data. Start sets the static Parametro state that the program reads once it is past the
 * licence gate. RunFormMain hosts the form and rethrows its failures on the test thread. Answer
 * must be armed before the Click that opens a dialog, because the click blocks inside the modal
 * loop until the dialog closes.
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
    /// The back office's people screens (employees' data assignments, holidays...) opened from
    /// FormMain's menu, begun behind the licence gate as FormMainTests begins FormMain.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficePeopleTests
    {
        /// <summary>
        /// The fixture gives new database names and their connection strings. Tests in the same
        /// xUnit collection share it and do not run in parallel.
        /// </summary>
        private readonly SqlServerFixture _sql;

        /// <summary>
        /// xUnit injects the collection's shared fixture through this constructor.
        /// </summary>
        public BackOfficePeopleTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void DataAssignmentGivesTwoSkillsToTheEmployeesChosen()
        {
            // Each call to Start builds a new database named from the prefix, so the tests do not
            // see one another's rows.
            Parametro p = Start("people");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // The helper calls AddOrUpdateEmployee by name with named arguments, and the string it
            // returns is kept as the employee's id.
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            string rui = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 2), ("name", "Rui"), ("enable", true), ("insert", true));
            db.addSkills("Welding");
            db.addSkills("Driving");
            // The skills are read back so that each skill's id can be found by its name.
            DataTable skills = db.getAllSkills();

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesDataAssignment);
                // Selecting every row makes each assignment apply to both employees.
                GridView employees = (GridView)((GridControl)screen.Controls.Find("gridControlEmployees", true).Single()).MainView;
                employees.SelectAll();
                foreach (string skill in new[] { "Welding", "Driving" })
                {
                    // The DataTable filter on name gives the row whose idSkill the dialog's lookup
                    // expects.
                    string id = skills.Select("name = '" + skill + "'")[0]["idSkill"].ToString();
                    // The answer is armed before the click, because the dialog is modal and the
                    // click returns only once it has closed.
                    Answer(dialog => ((LookUpEdit)dialog.Controls.Find("lookUpEditSkill", true).Single()).EditValue = id, messages);
                    Click(screen, "simpleButtonSkills");
                }
                // This is the assignments grid's data as it stands after both saves.
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControlAssignments", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // Names are ordered, so the check does not depend on the order in which rows come
            // back.
            Assert.Equal(new[] { "Driving", "Welding" }, db.GetEmployeeSkills(ana).Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
            Assert.Equal(2, db.GetEmployeeSkills(rui).Rows.Count);
            Assert.Equal(2, listed.Rows.Count);
        }

        [Fact]
        public void DataAssignmentGivesTwoSchedulesOverTheirPeriods()
        {
            Parametro p = Start("people");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            string day = db.addProfile("Day", "", "", "D", true, true);
            string night = db.addProfile("Night", "", "", "N", true, true);

            // Assign gives each fill its own dialog and click, both to all employees.
            List<string> messages = Assign(p, "simpleButtonSchedules",
                dialog => Fill(dialog, ("lookUpEditSchedule", day), ("dateEditBeginDate", new DateTime(2026, 1, 1)), ("dateEditEndDate", new DateTime(2026, 1, 31))),
                dialog => Fill(dialog, ("lookUpEditSchedule", night), ("dateEditBeginDate", new DateTime(2026, 2, 1)), ("dateEditEndDate", new DateTime(2026, 2, 28))));

            Assert.Empty(messages);
            // A day inside each period must resolve to that period's profile.
            Assert.Equal(day, db.GetEmployeeProfile(ana, new DateTime(2026, 1, 15)));
            Assert.Equal(night, db.GetEmployeeProfile(ana, new DateTime(2026, 2, 15)));
        }

        [Fact]
        public void DataAssignmentGivesTwoScalesServices()
        {
            Parametro p = Start("people");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            string sales = db.addDepartment("", "Sales", "", "S", "");
            string reception = (string)LogicDatabase.Call(db, "AddScalesServices", ("id_Father", Guid.Empty.ToString()), ("name", "Reception"), ("code", "1"), ("deliverReport", "0"), ("idDep", sales), ("init", new DateTime(2026, 1, 1)), ("end", new DateTime(2026, 12, 31)));
            string security = (string)LogicDatabase.Call(db, "AddScalesServices", ("id_Father", Guid.Empty.ToString()), ("name", "Security"), ("code", "2"), ("deliverReport", "0"), ("idDep", sales), ("init", new DateTime(2026, 1, 1)), ("end", new DateTime(2026, 12, 31)));

            // The scales dialog reuses the lookUpEditSchedule name for the service chosen.
            List<string> messages = Assign(p, "simpleButtonScalesServices",
                dialog => Fill(dialog, ("lookUpEditSchedule", reception), ("dateEditBeginDate", new DateTime(2026, 3, 1)), ("dateEditEndDate", new DateTime(2026, 3, 31))),
                dialog => Fill(dialog, ("lookUpEditSchedule", security), ("dateEditBeginDate", new DateTime(2026, 4, 1)), ("dateEditEndDate", new DateTime(2026, 4, 30))));

            Assert.Empty(messages);
            Assert.Equal(new[] { "Reception", "Security" }, db.GetScalesServicesOfEmployee(ana).Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
        }

        [Fact]
        public void DataAssignmentRecordsTwoTrainings()
        {
            Parametro p = Start("people");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));

            // Presence is checked only for the first training.
            List<string> messages = Assign(p, "simpleButtonTraining",
                dialog => Fill(dialog, ("textEditTrainingName", "First aid"), ("dateEditTraining", new DateTime(2026, 5, 4)), ("textEditTrainingHours", "8"), ("checkEditPresence", true)),
                dialog => Fill(dialog, ("textEditTrainingName", "Forklift"), ("dateEditTraining", new DateTime(2026, 6, 8)), ("textEditTrainingHours", "16")));

            Assert.Empty(messages);
            // An empty filter with a sort expression returns every row, ordered by name.
            DataRow[] trainings = db.getAllTraining(ana).Select("", "trainingName");
            Assert.Equal(new[] { "First aid", "Forklift" }, trainings.Select(r => r["trainingName"].ToString()));
            // The hours typed are stored times 60: "8" becomes 480 and "16" becomes 960.
            Assert.Equal(new[] { 480, 960 }, trainings.Select(r => Convert.ToInt32(r["numberOfHours"])));
        }

        [Fact]
        public void DataAssignmentWritesTheYearsVacationsOverTheSummaryThereIs()
        {
            Parametro p = Start("people");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));

            // Both dialogs give the same year, so the second must replace the first rather than
            // add a row.
            List<string> messages = Assign(p, "simpleButtonVacations",
                dialog => Fill(dialog, ("dateEditVacationsResumeYear", new DateTime(2026, 1, 1)), ("textEditVacationsTotal", "22"), ("textEditVacationsOlder", "3")),
                dialog => Fill(dialog, ("dateEditVacationsResumeYear", new DateTime(2026, 1, 1)), ("textEditVacationsTotal", "25"), ("textEditVacationsOlder", "2")));

            Assert.Empty(messages);
            DataRow year = Assert.Single(db.GetEmployeeAllVacationsResume(ana).Rows.Cast<DataRow>());
            // Values are compared as doubles, whatever column types the summary returns.
            Assert.Equal(new[] { 2026.0, 25.0, 2.0 }, new[] { Convert.ToDouble(year["year"]), Convert.ToDouble(year["total"]), Convert.ToDouble(year["older"]) });
        }

        [Fact]
        public void DataAssignmentRefusesASkillLeftEmpty()
        {
            Parametro p = Start("people");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            db.addSkills("Welding");

            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesDataAssignment);
                // Saving with no skill raises a message box; Answer records its text and then
                // closes the dialog that is still open.
                Answer(dialog => ((LookUpEdit)dialog.Controls.Find("lookUpEditSkill", true).Single()).EditValue = null, messages);
                Click(screen, "simpleButtonSkills");
            });

            // The refusal must name the missing field and be the only message.
            Assert.Contains("- Competence", Assert.Single(messages));
            Assert.Equal(0, db.GetEmployeeSkills(ana).Rows.Count);
        }

        [Fact]
        public void SuperiorGivenInTheDataAssignmentIsListedByEmployeesSuperior()
        {
            Parametro p = Start("superior");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string sales = db.addDepartment("", "Sales", "", "S", "");
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true), ("idDepartment", sales));
            string rui = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 2), ("name", "Rui"), ("enable", true), ("insert", true), ("idDepartment", sales));

            DataTable withSuperior = null, withoutSuperior = null, ofAna = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesDataAssignment);
                // Ana is the focused row: Rui becomes her superior for absences and vacations.
                Answer(dialog =>
                {
                    ((LookUpEdit)dialog.Controls.Find("lookUpEditSuperior", true).Single()).EditValue = rui;
                    ((CheckedComboBoxEdit)dialog.Controls.Find("checkedComboBoxEditTypeOfLevel", true).Single()).EditValue = "0; 1";
                }, messages);
                // The dialog is armed just before, so the click that opens it is answered.
                Click(screen, "simpleButtonSuperior");

                Control list = form.OpenScreen(ListMenus.EmployeeSuperior);
                GridControl grid = (GridControl)list.Controls.Find("gridControl1", true).Single();
                // With the default filters, the search lists only employees who have a superior.
                Click(list, "simpleButtonSearch");
                withSuperior = (DataTable)grid.DataSource;
                ((CheckEdit)list.Controls.Find("checkEditShowEmployeesWithoutSuperior", true).Single()).Checked = true;
                Click(list, "simpleButtonSearch");
                // With the box checked, only Rui, who has no superior, is listed.
                withoutSuperior = (DataTable)grid.DataSource;
                // A click on Ana in the department tree lists Ana alone, with her superior.
                ((CheckEdit)list.Controls.Find("checkEditShowEmployeesWithoutSuperior", true).Single()).Checked = false;
                DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)list.Controls.Find("treeList1", true).Single();
                // The node is found by its third value, which holds the employee's name.
                tree.SetFocusedNode(tree.GetNodeList().Single(n => "Ana".Equals(n.GetValue(2))));
                // Control's protected OnMouseClick is invoked through reflection to raise the
                // MouseClick the screen handles, as a real left click on the focused node would.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                ofAna = (DataTable)grid.DataSource;
            });

            Assert.Empty(messages);
            DataRow row = Assert.Single(withSuperior.Rows.Cast<DataRow>());
            // The levels typed as "0; 1" come back stored as "0;1;".
            Assert.Equal(new object[] { "Ana", "Rui", "0;1;" }, new[] { row["name"], row["nameSuperior"], row["typeOfLevel"] });
            Assert.Equal("Rui", Assert.Single(withoutSuperior.Rows.Cast<DataRow>())["name"]);
            Assert.Equal("Rui", Assert.Single(ofAna.Rows.Cast<DataRow>())["nameSuperior"]);
        }

        [Fact]
        public void HolidaysAddsTwoHolidaysAndListsThemInTabs()
        {
            Parametro p = Start("holidays");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            db.addCity("Lisboa");

            // Stays -1 unless the second run counts the tabs.
            int tabs = -1;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.Holidays);
                // Each tuple holds the name, the day as typed, and the month's index in the combo.
                // Index 1 is stored as month 2 and index 5 as month 6.
                foreach (var holiday in new[] { Tuple.Create("Carnival", "17", 1), Tuple.Create("Saint Anthony", "13", 5) })
                {
                    Click(screen, "simpleButtonAddHoliday");
                    // Each add places a new popup in the screen, and the last one found is filled.
                    HolidayPopUpData data = Descendants(screen).OfType<HolidayPopUpData>().Last();
                    ((CheckEdit)data.Controls.Find("checkEditFixed", true).Single()).Checked = true;
                    data.Controls.Find("textEditName", true).Single().Text = holiday.Item1;
                    data.Controls.Find("textEditDay", true).Single().Text = holiday.Item2;
                    ((ComboBoxEdit)data.Controls.Find("comboBoxEditMonth", true).Single()).SelectedIndex = holiday.Item3;
                    // Running the validation first does what leaving each field would do before
                    // Save.
                    data.ValidateChildren();
                    Click(data, "simpleButtonSave");
                }
            });
            // A second FormMain reopens the screen, so the tabs are built from the saved holidays:
            // one popup per holiday.
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.Holidays);
                Application.DoEvents();
                tabs = Descendants(screen).OfType<HolidayPopUpData>().Count();
            });

            // Sorting by month puts the rows in a known order for the checks below.
            DataRow[] rows = db.getAllHolidays().Select("", "month");
            Assert.Equal(new[] { "Carnival", "Saint Anthony" }, rows.Select(r => r["name"].ToString()));
            Assert.Equal(new[] { 17, 13 }, rows.Select(r => Convert.ToInt32(r["day"])));
            Assert.Equal(new[] { 2, 6 }, rows.Select(r => Convert.ToInt32(r["month"])));
            // Every holiday must be fixed and carry a city.
            Assert.True(rows.All(r => Convert.ToBoolean(r["fixed"]) && r["holidayCity"].ToString() != ""));
            Assert.Equal(2, tabs);
        }

        [Fact]
        public void HolidaysRefusesAHolidayWithoutADay()
        {
            Parametro p = Start("holidays");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            db.addCity("Lisboa");

            bool warned = false;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.Holidays);
                Click(screen, "simpleButtonAddHoliday");
                // Single holds because exactly one popup was added.
                HolidayPopUpData data = Descendants(screen).OfType<HolidayPopUpData>().Single();
                data.Controls.Find("textEditName", true).Single().Text = "Carnival";
                Control day = data.Controls.Find("textEditDay", true).Single();
                day.Text = "";
                // The day is left: its check runs, as WinForms runs it on leaving the field.
                typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(day, new object[] { new System.ComponentModel.CancelEventArgs() });
                Click(data, "simpleButtonSave");
                // The popup's private error provider is read through reflection; HasErrors shows
                // that the empty day was flagged.
                warned = ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)typeof(HolidayPopUpData).GetField("dxErrorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(data)).HasErrors;
            });

            Assert.True(warned);
            // The save must store nothing while the day is in error.
            Assert.Equal(0, db.getAllHolidays().Rows.Count);
        }

        [Fact]
        public void HourBankApprovalsApprovesTheTwoRecordsListed()
        {
            Parametro p = Start("hourbank");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            // This gives the first day of the current month: on the 17th, AddDays(-16) lands on
            // the 1st.
            DateTime day = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            // Minutes are given: 90 is listed below as "01:30" and -30 as "-00:30", on consecutive
            // days.
            db.InsertHoursPackageResume(ana, 90, day, false, "28e78659-e182-484f-9a16-3db0aaffd012", true);
            db.InsertHoursPackageResume(ana, -30, day.AddDays(1), false, "28e78659-e182-484f-9a16-3db0aaffd012", true);

            string[] listed = null;
            int refused = -1;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.PackageHoursApprovals);
                GridControl grid = (GridControl)screen.Controls.Find("gridControl1", true).Single();
                DateEdit stop = (DateEdit)screen.Controls.Find("dateEditStop", true).Single();
                // A period that ends before it starts lists nothing.
                stop.DateTime = day.AddDays(-1);
                Click(screen, "simpleButtonSearch");
                // A search that finds nothing may leave no data source, which counts as zero rows.
                refused = grid.DataSource == null ? 0 : ((DataTable)grid.DataSource).Rows.Count;
                // Stopping a day after the start covers both records.
                stop.DateTime = day.AddDays(1);
                Click(screen, "simpleButtonSearch");
                listed = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["totalHours"].ToString()).ToArray();
                ((GridView)grid.MainView).SelectAll();
                // All listed rows are selected first, so the approval covers both records; none
                // then remain to approve over the three days.
                Click(screen, "buttonApprove");
            });

            Assert.Equal(0, refused);
            Assert.Equal(new[] { "01:30", "-00:30" }, listed);
            Assert.Equal(0, db.GetHoursPackageToApprove(ana, day, day.AddDays(2)).Rows.Count);
        }

        [Fact]
        public void HourBankSettingsAreSavedToTheProgramsParameters()
        {
            Parametro p = Start("hoursettings");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;

            RunFormMain(p, form =>
            {
                // Three settings are changed on the screen and saved with one click.
                Control screen = form.OpenScreen(ListMenus.PackageHoursConfigurations);
                ((CheckEdit)screen.Controls.Find("checkEditUsePackageHours", true).Single()).Checked = true;
                ((SpinEdit)screen.Controls.Find("spinEditHourPackageMaxDayMinutes", true).Single()).Value = 120;
                ((CheckedComboBoxEdit)screen.Controls.Find("checkedComboBoxEditDaysToUsePackageHours", true).Single()).EditValue = "2; 3";
                Click(screen, "simpleButtonSave");
            });

            // Sorted by name, the rows come as HourPackageDayToUse, HourPackageMaxDayMinutes and
            // UseHourPackage, matching the expected values' order.
            DataRow[] saved = db.getAllParameters().Select("name IN ('UseHourPackage', 'HourPackageMaxDayMinutes', 'HourPackageDayToUse')", "name");
            Assert.Equal(new[] { "2; 3", "120", "True" }, saved.Select(r => r["value"].ToString()));
            // The saved value must also reach the in-memory parameters.
            Assert.Equal(120, Parametro.appLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes);
        }

        [Fact]
        public void TaskManagementAddsThreeTasksAndRefusesAnAttendanceCode()
        {
            Parametro p = Start("tasks");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            db.addTaskManagementProfile("Production");
            db.addTaskManagementUnits("Pieces");
            string costCenter = db.AddCentrosCusto("0", "Plant", "", "P1");
            // Row 0 is the only profile and the only unit added.
            string profile = db.getAllTaskManagementProfile().Rows[0]["idTaskManagementProfile"].ToString();
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            // The user logged in (as the login leaves him) sees the cost center given to him.
            string idUser = (string)LogicDatabase.Call(db, "addUsers", ("name", "Boss"), ("login", "boss"), ("password", "x"), ("active", true));
            db.addUsersCostCenter(idUser, costCenter);
            // An AutUser built without running its constructor, with only its private _idUser set,
            // becomes the authenticated user that the screen reads.
            AutUser user = (AutUser)FormatterServices.GetUninitializedObject(typeof(AutUser));
            typeof(AutUser).GetField("_idUser", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(user, idUser);
            Parametro.appLogic.Logic.Parameters.UserAutentication = user;

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagement);
                // Four tasks are tried; code "5" falls in the range refused below.
                foreach (string[] task in new[] { new[] { "11", "Assembly" }, new[] { "12", "Painting" }, new[] { "13", "Welder's bench" }, new[] { "5", "Cleaning" } })
                {
                    Answer(dialog => Fill(dialog, ("textEditCode", task[0]), ("textEditName", task[1]), ("lookUpEditProfile", profile), ("lookUpEditUnit", unit), ("lookUpEditCostCenter", costCenter)), messages);
                    Click(screen, "simpleButtonNew");
                }
                // The grid's data after all four attempts holds only the tasks that were accepted.
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControlSearchTaskManagements", true).Single()).DataSource;
            });

            // Codes 0 to 10 are the attendance's: the last task is refused.
            Assert.Single(messages);
            Assert.Equal(new[] { "Assembly", "Painting", "Welder's bench" }, listed.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
            // The cost center is listed by its name.
            Assert.Equal("Plant", listed.Rows[0]["costCenter"]);
            // The refused code must not be stored.
            Assert.Equal(0, db.getTaskManagementByCode("5").Rows.Count);
        }

        #region FormMain

        /// <summary>
        /// What Startup.Main runs once past its licence gate and the login: the logic on a new
        /// database, its parameters loaded.
        /// </summary>
        private Parametro Start(string prefix)
        {
            // Unlicensed, Main stops at the licence window: what follows is what it runs past it.
            Assert.True(Licence.NeedToRegister());

            // No constructor runs; only the brand name, look and feel, and pictures folder are
            // set.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // Parametro is also made without a constructor, since the program reads its static
            // fields.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // The logic is bound to the new database, with language "PT".
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(prefix)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            // LoadParametro must succeed, or the screens would run without parameters.
            Assert.True(Parametro.LoadParametro());
            return p;
        }

        /// <summary>
        /// Runs use while FormMain is shown on its own thread, and fails the test if the thread
        /// neither ends nor fails.
        /// </summary>
        private static void RunFormMain(Parametro p, Action<FormMain> use)
        {
            Exception error = null;
            // WinForms needs an STA thread with its own message loop, and a separate thread lets a
            // blocked form fail by timeout instead of hanging the run.
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        // Pending messages run first, so that the form's loading ends before use.
                        Application.DoEvents();
                        use(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    // The failure is kept, so that it can be rethrown on the test thread where
                    // xUnit sees it.
                    error = e;
                }
            });
            // A background thread does not keep the process alive if it is left blocked after the
            // timeout.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // After 90 seconds the test fails, most likely because a box was left waiting.
            Assert.True(ui.Join(TimeSpan.FromSeconds(90)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                // The inner exception keeps the UI thread's original failure and its stack.
                throw new Exception("FormMain failed", error);
            }
        }

        /// <summary>
        /// Opens the data assignments from the menu and gives each assignment filled in to all
        /// the employees; the messages shown are given back.
        /// </summary>
        private static List<string> Assign(Parametro p, string button, params Action<Form>[] fills)
        {
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesDataAssignment);
                ((GridView)((GridControl)screen.Controls.Find("gridControlEmployees", true).Single()).MainView).SelectAll();
                foreach (Action<Form> fill in fills)
                {
                    // Each dialog's answer is armed just before the click that opens it.
                    Answer(fill, messages);
                    Click(screen, button);
                }
            });
            return messages;
        }

        private static void Fill(Form dialog, params (string name, object value)[] values)
        {
            foreach (var value in values)
            {
                // Single fails the fill if the name matches no control or more than one.
                Control control = dialog.Controls.Find(value.name, true).Single();
                // A check box takes a bool, and any other editor takes EditValue. A string for a
                // TextEdit is set as Text, as if typed, and a plain control always takes Text.
                if (control is CheckEdit) ((CheckEdit)control).Checked = (bool)value.value;
                else if (control is BaseEdit && !(control is TextEdit && value.value is string)) ((BaseEdit)control).EditValue = value.value;
                else control.Text = (string)value.value;
            }
        }

        private static void Click(Control screen, string button)
        {
            ((Button)screen.Controls.Find(button, true).Single()).PerformClick();
            // Messages posted by the click run before the caller reads results.
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next dialog the screen shows: fills it and presses its Save once; a message
        /// box shown is read and closed; the dialog, if still open then, is closed as Cancel does.
        /// </summary>
        private static void Answer(Action<Form> fill, List<string> messages)
        {
            // Shared across ticks: the dialog being answered, and whether a message box came up.
            Form filled = null;
            bool refused = false;
            // The timer ticks on this thread every 100 ms, and keeps ticking inside the modal loop
            // of the dialog that the next click opens.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The message box is matched by type name, and InvokeRequired being false keeps
                // only this thread's forms. A box is handled before anything else.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired);
                if (box != null)
                {
                    messages.Add(BoxText(box));
                    // Once a box has shown, the dialog still open is closed on a later tick.
                    refused = true;
                    box.Close();
                }
                else if (filled == null)
                {
                    // The first visible form on this thread that is not FormMain is taken as the
                    // dialog.
                    filled = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.InvokeRequired && !(f is FormMain));
                    // No dialog is open yet, so the next tick tries again.
                    if (filled == null) return;
                    fill(filled);
                    Form dialog = filled;
                    // Save is posted with BeginInvoke, so it runs after this tick returns. This
                    // keeps a box shown by Save from blocking the tick handler.
                    dialog.BeginInvoke((Action)(() => ((Button)dialog.Controls.Find("simpleButtonSave", true).Single()).PerformClick()));
                }
                else if (filled.IsDisposed || !filled.Visible)
                {
                    // The dialog has closed, so this answer is done and its timer is removed.
                    timer.Stop();
                    timer.Dispose();
                }
                else if (refused)
                {
                    // Closing the refused dialog lets the click that opened it return.
                    filled.Close();
                }
            };
            timer.Start();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Walks depth first and lazily, yielding each child before that child's own
            // descendants, at any depth.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static string BoxText(Form box)
        {
            // The box's private string fields whose names contain "text" are searched, and the
            // first non-null one that differs from the title is taken as the message. First throws
            // if none is found.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }

        #endregion
    }
}
