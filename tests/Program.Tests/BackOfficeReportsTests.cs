/*
 * Shared setup and tests for the back office's report screens. Start builds a new SQL Server
 * database through the fixture, fills Parametro's static fields, and seeds one schedule, profile,
 * department, device and two employees whose punches alternate between entry and exit. Sites adds
 * a cost centre with one construction site per employee. OnScreen runs FormMain on its own STA
 * thread and opens a menu's screen; the test's job runs there while a timer reads and closes
 * message boxes, and any failure is raised again on the test thread. Tests find controls by name
 * through Descendants, click through Click, wait in GridRows for the grid's table, and read the
 * preview with PreviewText.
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
    /// The back office's report screens (010) opened from FormMain's menu, begun behind the licence
    /// gate as FormMainTests begins: two employees punching on two days, the report's figures read
    /// back from its preview.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeReportsTests
    {
        /// <summary>
        /// These are the movement types Employee alternates between: even punches use the first,
        /// odd punches the second.
        /// </summary>
        private const string EntryWork = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";
        private const string ExitWork = "15fdeb65-f005-4af2-bce3-b65007b2044a";
        /// <summary>
        /// The data covers Wednesday 4 March 2026 and the day after it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 4);
        /// <summary>
        /// xUnit passes in the fixture of the "SqlServer" collection. Tests in one collection don't
        /// run in parallel, which matters because Start overwrites static Parametro state.
        /// </summary>
        private readonly SqlServerFixture _sql;

        public BackOfficeReportsTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        /// <summary>
        /// The program past its licence window and login: the logic on a new database, and two
        /// employees of one department on a 9:00-18:00 schedule (8 hours) with their punches:
        /// Ana 9:00-19:00 and 9:00-18:00, Rui 9:30-18:00 and 9:00-18:00.
        /// </summary>
        private Parametro Start(string prefix, out string ana, out string rui)
        {
            // Start requires the licence check to report that registration is needed before it
            // goes on.
            Assert.True(Licence.NeedToRegister());

            // GetUninitializedObject skips the constructors, so only the fields set here hold
            // values.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // Parametro's own fields stay empty. The state the program reads is in its static
            // members, set next.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // Each call gets a new database, named from the prefix.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(prefix)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            // LoadParametro has to succeed before logic.Parameters can be filled in.
            Assert.True(Parametro.LoadParametro());
            Logic logic = Parametro.appLogic.Logic;
            logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            logic.Parameters.ParametersDto.CompanyLogo = "logologic.png";
            logic.Parameters.ParametersDto.AutomaticAnalyseMovs = true;

            DataLayer.DataLayer db = logic.DbMethods;
            // Schedule times are times of day on 1 January 1900: entry 9:00, exit 18:00, 8 minimum
            // hours. With a stopEntryHour of 15 minutes, an entry after 9:15 counts as late, so
            // Rui's 9:30 is 00:15 late.
            DateTime t = new DateTime(1900, 1, 1);
            string idSchedule = (string)Call(db, "addSchedules", ("name", "Day"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", "D1"), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            string idProfile = db.addProfile("Office", "", "", "P1", true, true);
            // Days 1 to 31 all use the one schedule, and the profile is given this month schedule
            // for March 2026.
            string idMonth = (string)Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray());
            db.addProfileMonthSchedule(Day.Year, Day.Month, idProfile, idMonth);
            string sales = db.addDepartment("", "Sales", "", "S", "");
            string idDevice = (string)Call(db, "addDevices", ("name", "Entrance"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            // The punches must come in entry/exit pairs and in order: Ana works 9:00 to 19:00,
            // then 9:00 to 18:00.
            ana = Employee(db, 41, "Ana Lima", sales, idProfile, idDevice, Day.AddHours(9), Day.AddHours(19), Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(18));
            rui = Employee(db, 42, "Rui Costa", sales, idProfile, idDevice, Day.AddHours(9.5), Day.AddHours(18), Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(18));
            // The cached employee list is reloaded after the inserts, so the screens' trees show
            // both employees.
            logic.Parameters.AllAuxTab.Employees = db.getAllEmployeesDetails("");
            return p;
        }

        private static string Employee(DataLayer.DataLayer db, int number, string name, string idDepartment, string idProfile, string idDevice, params DateTime[] punches)
        {
            // The join date and the profile's validity, a year either side of Day, cover both days
            // of punches.
            string id = (string)Call(db, "AddOrUpdateEmployee", ("number", number), ("name", name), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", Day.AddYears(-1)));
            db.addEmployeeProfile(id, idProfile, Day.AddYears(-1), Day.AddYears(1));
            for (int i = 0; i < punches.Length; i++)
            {
                // Even indexes are entries and odd indexes are exits, so an odd number of punches
                // would leave the last entry unclosed.
                Call(db, "addMoviment", ("date", punches[i]), ("idEmp", id), ("movimentType", i % 2 == 0 ? EntryWork : ExitWork), ("device", idDevice), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
            return id;
        }

        /// <summary>
        /// Runs a job on FormMain's thread with the screen of a menu entry open; the message boxes
        /// the screen shows meanwhile are read and closed. Returns their texts.
        /// </summary>
        private static List<string> OnScreen(Parametro p, ListMenus menu, Action<FormMain, Control> job)
        {
            // The timer on the UI thread fills this list, and the test thread reads it after Join.
            List<string> messages = new List<string>();
            Exception error = null;
            // WinForms needs an STA thread with its own message loop, so FormMain gets a new
            // thread while the test thread waits on it.
            Thread ui = new Thread(() =>
            {
                // A Windows Forms timer ticks on the UI thread whenever messages are pumped,
                // including inside DoEvents, so boxes the job raises are caught.
                System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
                boxes.Tick += (s, a) =>
                {
                    // The boxes are collected first because closing them changes OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add(BoxText(box));
                        // Setting DialogResult closes the box and returns OK to the code that
                        // showed it.
                        box.DialogResult = DialogResult.OK;
                    }
                };
                try
                {
                    boxes.Start();
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        Application.DoEvents();
                        Control screen = form.OpenScreen(menu);
                        // A null screen means the menu entry didn't open; the messages gathered so
                        // far explain why.
                        Assert.True(screen != null, string.Join("\n", messages));
                        Application.DoEvents();
                        job(form, screen);
                        boxes.Stop();
                        // Previews the job opened are closed here so they don't stay in OpenForms,
                        // where later tests, such as the night-shift refusal, look for them.
                        foreach (Form preview in Application.OpenForms.Cast<Form>().Where(f => f is PreviewForm).ToList())
                        {
                            preview.Close();
                        }
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    // An exception on this thread wouldn't fail the test, so it is kept and raised
                    // again after Join.
                    error = e;
                }
                finally
                {
                    // The timer is disposed even when the job fails.
                    boxes.Dispose();
                }
            });
            // As a background thread, a hung FormMain doesn't keep the test process alive after
            // the timeout.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // If the thread hasn't finished after 120 seconds, the test fails, most likely because
            // a box is still waiting.
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                // The box texts are added to the error, since they often give its cause.
                throw new Exception("FormMain failed: " + string.Join(" | ", messages) + " " + error, error);
            }
            return messages;
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Single throws if no control, or more than one, has the name.
            return Descendants(screen).OfType<T>().Single(c => c.Name == name);
        }

        private static void Click(Control screen, string button)
        {
            // The screens' background workers report back to this thread, as to the program's
            // one (Mono's own context, which a new control may install, posts to the first UI
            // thread of the process).
            SynchronizationContext.SetSynchronizationContext(new ThreadContext(screen));
            Find<SimpleButton>(screen, button).PerformClick();
            // DoEvents runs what the click posted through ThreadContext.
            Application.DoEvents();
        }

        /// <summary>Checks the employees' nodes of a screen's department/employee tree.</summary>
        private static void CheckEmployees(Control screen, params string[] names)
        {
            // The first tree on the screen is taken. Here employees are chosen through check
            // states, not through clicks as in ClickEmployees.
            TreeList tree = Descendants(screen).OfType<TreeList>().First();
            foreach (TreeListNode node in tree.GetNodeList().Where(n => names.Contains(Convert.ToString(n.GetValue("Name")))))
            {
                node.CheckState = CheckState.Checked;
            }
        }

        /// <summary>Waits (pumping the window's messages) until a grid of the screen has rows.</summary>
        private static DataTable GridRows(Control screen)
        {
            GridControl grid = Descendants(screen).OfType<GridControl>().First();
            // The wait ends after 60 seconds, and a null result then makes the test's row checks
            // fail.
            DateTime until = DateTime.Now.AddSeconds(60);
            // The grid gets its DataTable once the search finishes; pumping messages lets the
            // posted completion run.
            while (!(grid.DataSource is DataTable) && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return (DataTable)grid.DataSource;
        }

        /// <summary>The text of the report preview opened last.</summary>
        private static string PreviewText()
        {
            // Last picks the most recently opened preview.
            PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().Last();
            return PreviewForm.DocumentText(preview.Document);
        }

        [Fact]
        public void WorkResumeRecalculatesThePunchesAndPreviewsTheDailySummary()
        {
            // No recalculation is run here; the screen's Recalculate button does it.
            Parametro p = Start("repwork", out string ana, out string rui);
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportWorkResume, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRecalculate");
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Presence past the 8 expected hours is extra; Rui's 9:30 entry is 15 minutes past the tolerance.
            Assert.Equal(new[] { "41 2026-03-04 09:00 19:00 08:00 02:00 ", "41 2026-03-05 09:00 18:00 08:00 01:00 ", "42 2026-03-04 09:30 18:00 08:00 00:30 00:15", "42 2026-03-05 09:00 18:00 08:00 01:00 " },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["empNumber"], r["date"], r["movEntry1"], r["movExit1"], r["efectiveWorkHours"], r["extraHours"], r["lateTime"])).ToArray());
            // The preview: each employee with that employee's days.
            int a = text.IndexOf("41  |  Ana Lima  |  Sales"), r2 = text.IndexOf("42  |  Rui Costa  |  Sales");
            // Ana's section runs from a up to r2, and each day's line is checked against those
            // bounds.
            Assert.True(a >= 0 && r2 > a, text);
            Assert.InRange(text.IndexOf("2026-03-04  |  Day  |  09:00  |  19:00"), a, r2);
            Assert.True(text.IndexOf("2026-03-04  |  Day  |  09:30  |  18:00") > r2, text);
            Assert.Contains("08:00  |  08:00  |  00:30  |  00:15", text);
        }

        [Fact]
        public void AllMovementsWithTheStartAfterTheEndIsRefused()
        {
            Parametro p = Start("repmovsdates", out _, out _);
            // The non-null start value lets Assert.Null show that the job really read a null
            // DataSource.
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ReportAllMovs, (form, screen) =>
            {
                // The start date is set a day after the end date.
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day.AddDays(1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                CheckEmployees(screen, "Ana Lima");
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            // The refusal is the only message shown.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate }, messages);
            Assert.Null(grid);
        }

        [Fact]
        public void WorkResumeWithoutEmployeesIsRefused()
        {
            Parametro p = Start("repworkempty", out _, out _);
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ReportWorkResume, (form, screen) =>
            {
                // The search is run with no employee checked.
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee }, messages);
            Assert.Null(grid);
        }

        [Fact]
        public void AllMovementsListsEachPunchAndPreviewsThem()
        {
            Parametro p = Start("repmovs", out _, out _);
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportAllMovs, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                // With start and end on the same day, only 4 March's punches are listed.
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // The first day only: each employee's entry and exit.
            Assert.Equal(new[] { "41 09:00 Entrance", "41 19:00 Entrance", "42 09:30 Entrance", "42 18:00 Entrance" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["empNumber"], r["hour"], r["deviceName"])).ToArray());
            Assert.Contains("41  |  Ana Lima  |  Sales  |  04-03-2026  |  19:00  |  Saída  |  Entrance", text);
            Assert.True(text.IndexOf("Rui Costa") > text.IndexOf("Ana Lima") && text.IndexOf("Ana Lima") >= 0, text);
            // Rui's 09:30 comes after Ana's 19:00, so the lines are grouped by employee.
            Assert.True(text.IndexOf("09:30") > text.IndexOf("19:00"), text);
        }

        [Fact]
        public void MonthScheduleShowsEachDaysScheduleAndVacationsAndPreviewsTheMonth()
        {
            Parametro p = Start("repmonth", out string ana, out _);
            // Day + 6 is Tuesday 10 March, a single day of vacation for Ana.
            Parametro.appLogic.Logic.DbMethods.addEmployeeVacations(ana, Day.AddDays(6), Day.AddDays(6), 1, "", true, "", out _, true);
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportMonthSchedule, (form, screen) =>
            {
                Find<ComboBoxEdit>(screen, "comboBoxEditYear").Text = "2026";
                // Index 2 is March, as the expected rows show.
                Find<ComboBoxEdit>(screen, "comboBoxEditMonth").SelectedIndex = 2;
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRefresh");
                rows = GridRows(screen);
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // March 2026: the schedule's abbreviation on working days, Ana's vacation day on the 10th.
            Assert.Equal(new[] { "41 Ana Lima D F-  D", "42 Rui Costa D D D" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["name"], r["gridColumnEmployeeDay4"], r["gridColumnEmployeeDay10"], r["gridColumnEmployeeDay11"])).ToArray());
            Assert.Contains("41  |  Ana Lima  |  D  |  D  |  D  |  D  |  D  |  D  |  D  |  D  |  D  |  F-   |  D", text);
            Assert.Contains("42  |  Rui Costa  |  D  |  D", text);
            Assert.Contains("D  |  Day", text);
        }

        [Fact]
        public void YearScheduleLaysEachMonthOnTheWeeksOfTheYear()
        {
            Parametro p = Start("repyear", out string ana, out _);
            Parametro.appLogic.Logic.DbMethods.addEmployeeVacations(ana, Day.AddDays(6), Day.AddDays(6), 1, "", true, "", out _, true);
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportYearSchedule, (form, screen) =>
            {
                Find<ComboBoxEdit>(screen, "comboBoxEditYear").Text = "2026";
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRefresh");
                rows = GridRows(screen);
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // 2026's weeks start on Thursday (1 January): March begins on the Sunday of its first
            // week, Ana's vacation on Tuesday the 10th is in its second week.
            Assert.Equal(24, rows.Rows.Count);
            DataRow march = rows.Select("number = '41' AND month = 3").Single();
            // The column names are built from the localized day abbreviations, so the test follows
            // the resources' language.
            string tuesday = time.track.logic.Resources.Localization.Resx.Tuesday3, thursday = time.track.logic.Resources.Localization.Resx.Thursday3;
            // March's first week runs Thursday 26 February to Wednesday 4 March, so its Thursday
            // falls before the month and reads "\". The Tuesdays are the 3rd (D), the 10th (the
            // vacation) and the 17th (D).
            Assert.Equal(new[] { "\\", "D", "F- ", "D" }, new[] { march["gridColumnEmployee" + thursday + "1"], march["gridColumnEmployee" + tuesday + "1"], march["gridColumnEmployee" + tuesday + "2"], march["gridColumnEmployee" + tuesday + "3"] });
            Assert.Equal("D", rows.Select("number = '42' AND month = 3").Single()["gridColumnEmployee" + tuesday + "2"]);
            Assert.Contains("Ana Lima", text);
            Assert.Contains("D  |  Day", text);
        }

        [Fact]
        public void BalancesListEachDaysDifferenceAndPreviewThem()
        {
            Parametro p = Start("repbalance", out string ana, out string rui);
            // The days' resume as the service's recalculation stores it.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new System.Collections.ArrayList { ana, rui });
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportBalances, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditEnd").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRefresh");
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Each day's presence against the 8 expected hours, accumulated over the period.
            Assert.Equal(new[] { "41 - Ana Lima 10:00 +002:00 +002:00", "41 - Ana Lima 09:00 +001:00 +003:00", "42 - Rui Costa 08:30 +000:30 +000:30", "42 - Rui Costa 09:00 +001:00 +001:30" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["emplName"], r["efectiveWorkHours"], r["balance"], r["2"])).ToArray());
            int a = text.IndexOf("41  |  Ana Lima"), r2 = text.IndexOf("42  |  Rui Costa");
            Assert.True(a >= 0 && r2 > a, text);
            // Ana's second day, +1:00 for a running +3:00, lies within her section.
            Assert.InRange(text.IndexOf("|  09:00  |  01:00  |  00:00  |  00:00  |  00:00  |  +001:00  |  +003:00"), a, r2);
            Assert.True(text.IndexOf("+001:30") > r2, text);
        }

        /// <summary>
        /// Start's employees on two building sites of one cost centre: Ana on the bridge (501),
        /// Rui on the school (502).
        /// </summary>
        private Parametro Sites(string prefix)
        {
            Parametro p = Start(prefix, out string ana, out string rui);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string center = Guid.NewGuid().ToString();
            // LongQuery is a static method that uses FormMain's static connection string, so the
            // string is set before the insert.
            FormMain.connectionString = db.ConnectionString;
            // The cost centre's code 7 is what the preview prints before its name.
            FormMain.LongQuery("INSERT INTO CostCenter (idCostCenter, code, name, createdAt) VALUES (@id, 7, @name, GETDATE())", "", -1,
                new Dictionary<string, object> { { "id", center }, { "name", "Obras Norte" } }, false);
            // Sales is the only department, so row 0 is it.
            string sales = db.getAllDepartments("").Rows[0]["idDepartment"].ToString();
            // The sites run from a month before Day to two months after it, so they cover March.
            string bridge = db.AddOrUpdateConstruction(true, 501, "Ponte", "Porto", Day.AddMonths(-1), Day.AddMonths(2), true, center, sales);
            string school = db.AddOrUpdateConstruction(true, 502, "Escola", "Braga", Day.AddMonths(-1), Day.AddMonths(2), true, center, sales);
            db.AddConstructionsEmployees(bridge, ana);
            db.AddConstructionsEmployees(school, rui);
            return p;
        }

        [Fact]
        public void ConstructionsPerCostCenterListsTheCentresSitesWithTheirEmployees()
        {
            Parametro p = Sites("repcenters");
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportConstructionsCostCenter, (form, screen) =>
            {
                TreeList tree = Descendants(screen).OfType<TreeList>().First();
                // The cost centre's node is checked in place of employees.
                tree.GetNodeList().Single(n => Convert.ToString(n.GetValue("Name")) == "Obras Norte").CheckState = CheckState.Checked;
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Each site has one employee.
            Assert.Equal(new[] { "Obras Norte 501 Ponte 1", "Obras Norte 502 Escola 1" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["costCenter"], r["number"], r["name"], r["countEmployees"])).ToArray());
            Assert.Contains("7  |  Obras Norte  |  501  |  Ponte  |  Porto", text);
            Assert.Contains("7  |  Obras Norte  |  502  |  Escola  |  Braga", text);
        }

        [Fact]
        public void EmployeesPerConstructionListsTheSitesEmployeesOfTheMonth()
        {
            Parametro p = Sites("repsites");
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportConstructionsEmployees, (form, screen) =>
            {
                Find<ComboBoxEdit>(screen, "comboBoxEditMonth").SelectedIndex = 2;
                Find<ComboBoxEdit>(screen, "comboBoxEditYear").SelectedIndex = 2;
                TreeList tree = Descendants(screen).OfType<TreeList>().First();
                tree.GetNodeList().Single(n => Convert.ToString(n.GetValue("Name")) == "Ponte").CheckState = CheckState.Checked;
                Click(screen, "simpleButtonRefresh");
                rows = GridRows(screen);
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // March 2026, the bridge only: Ana.
            Assert.Equal(new[] { "501 41 Ana Lima" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["constructionNumber"], r["number"], r["name"])).ToArray());
            Assert.Contains("Ana Lima", text);
            Assert.DoesNotContain("Rui Costa", text);
        }

        [Fact]
        public void DayResumeWithoutScheduleListsEachDaysPunchesAndPreviewsThem()
        {
            Parametro p = Start("repnosched", out _, out _);
            DataTable rows = null;
            string text = null;

            // No employee is checked here; per the comment below, all are checked when the screen
            // opens.
            OnScreen(p, ListMenus.ReportEmployeeDayResumeWithoutSchedule, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen);
                Click(screen, "bttGenerateReport");
                text = PreviewText();
            });

            // Every employee checked from the start; each day's presence, whatever the schedule says.
            Assert.Equal(new[] { "41 09:00 19:00 10:00", "41 09:00 18:00 09:00", "42 09:30 18:00 08:30", "42 09:00 18:00 09:00" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["movEntry1"], r["movExit1"], r["efectiveHours"])).ToArray());
            int a = text.IndexOf("41  |  Ana Lima"), r2 = text.IndexOf("42  |  Rui Costa");
            Assert.True(a >= 0 && r2 > a, text);
            // The empty cells lie between the first exit and the effective hours.
            Assert.InRange(text.IndexOf("|  09:00  |  19:00  |    |    |    |    |  10:00"), a, r2);
            Assert.True(text.IndexOf("|  09:30  |  18:00  |    |    |    |    |  08:30") > r2, text);
        }

        [Fact]
        public void DayResumeFilteredByDevicesListsThePunchesOfTheDevicesAndExportsThem()
        {
            Parametro p = Start("repdevices", out _, out _);
            DataTable rows = null;
            string file = null;

            List<string> messages = OnScreen(p, ListMenus.ReportEmployeeDayResumeFilterByDevices, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                Click(screen, "simpleButtonSearch");
                rows = GridRows(screen);
                // The export's path is read from FormMain, and ClosedXML then opens it as a
                // workbook.
                Click(screen, "simpleButtonExport");
                file = form.CsvFilePath;
            });

            // If the grid never filled, the boxes' messages explain why.
            Assert.True(rows != null, string.Join(" | ", messages));
            // Each day's presence on the terminal, in the grid and in the Excel file.
            Assert.Equal(new[] { "41 Ana Lima 10:00", "42 Rui Costa 08:30" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["name"], r["efectiveHours"])).ToArray());
            using (var workbook = new ClosedXML.Excel.XLWorkbook(file))
            {
                var sheet = workbook.Worksheet(1);
                // Rows 2 and 3 hold the two employees, and columns 1, 3 and 8 hold the number, the
                // name and the effective hours.
                Assert.Equal(new[] { "41 Ana Lima 10:00", "42 Rui Costa 08:30" },
                    new[] { 2, 3 }.Select(r => string.Join(" ", sheet.Cell(r, 1).GetString(), sheet.Cell(r, 3).GetString(), sheet.Cell(r, 8).GetString())).ToArray());
            }
        }

        /// <summary>
        /// Post runs the callback asynchronously on the control's thread through BeginInvoke, and
        /// Send blocks until it has run there through Invoke.
        /// </summary>
        private class ThreadContext : SynchronizationContext
        {
            private readonly Control _invoker;

            public ThreadContext(Control invoker)
            {
                _invoker = invoker;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _invoker.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _invoker.Invoke(d, state);
            }
        }

        /// <summary>The message of a message box (the text field of Mono's box that is not its caption).</summary>
        private static string BoxText(Form box)
        {
            // Every private string field whose name contains "text" is scanned, and the first
            // value that is not null and not the caption is taken. If no field matches, First
            // throws.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // The walk is depth-first: each child is returned before its own descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
