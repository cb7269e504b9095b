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
    [Collection("SqlServer")]
    public class BackOfficeReports2Tests
    {
        private const string EntryWork = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";
        private const string ExitWork = "15fdeb65-f005-4af2-bce3-b65007b2044a";
        private static readonly DateTime Day = new DateTime(2026, 3, 4);
        private readonly SqlServerFixture _sql;

        public BackOfficeReports2Tests(SqlServerFixture sql)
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
            Assert.True(Licence.NeedToRegister());

            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(prefix)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());
            Logic logic = Parametro.appLogic.Logic;
            logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            logic.Parameters.ParametersDto.CompanyLogo = "logologic.png";
            logic.Parameters.ParametersDto.AutomaticAnalyseMovs = true;

            DataLayer.DataLayer db = logic.DbMethods;
            DateTime t = new DateTime(1900, 1, 1);
            string idSchedule = (string)Call(db, "addSchedules", ("name", "Day"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", "D1"), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            string idProfile = db.addProfile("Office", "", "", "P1", true, true);
            string idMonth = (string)Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray());
            db.addProfileMonthSchedule(Day.Year, Day.Month, idProfile, idMonth);
            string sales = db.addDepartment("", "Sales", "", "S", "");
            string idDevice = (string)Call(db, "addDevices", ("name", "Entrance"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            ana = Employee(db, 41, "Ana Lima", sales, idProfile, idDevice, Day.AddHours(9), Day.AddHours(19), Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(18));
            rui = Employee(db, 42, "Rui Costa", sales, idProfile, idDevice, Day.AddHours(9.5), Day.AddHours(18), Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(18));
            logic.Parameters.AllAuxTab.Employees = db.getAllEmployeesDetails("");
            return p;
        }

        private static string Employee(DataLayer.DataLayer db, int number, string name, string idDepartment, string idProfile, string idDevice, params DateTime[] punches)
        {
            string id = (string)Call(db, "AddOrUpdateEmployee", ("number", number), ("name", name), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", Day.AddYears(-1)));
            db.addEmployeeProfile(id, idProfile, Day.AddYears(-1), Day.AddYears(1));
            for (int i = 0; i < punches.Length; i++)
            {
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
            List<string> messages = new List<string>();
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
                boxes.Tick += (s, a) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add(BoxText(box));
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
                        Assert.True(screen != null, string.Join("\n", messages));
                        Application.DoEvents();
                        job(form, screen);
                        boxes.Stop();
                        foreach (Form preview in Application.OpenForms.Cast<Form>().Where(f => f is PreviewForm).ToList())
                        {
                            preview.Close();
                        }
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    boxes.Dispose();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("FormMain failed: " + string.Join(" | ", messages) + " " + error, error);
            }
            return messages;
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            return Descendants(screen).OfType<T>().Single(c => c.Name == name);
        }

        private static void Click(Control screen, string button)
        {
            // The screens' background workers report back to this thread, as to the program's
            // one (Mono's own context, which a new control may install, posts to the first UI
            // thread of the process).
            SynchronizationContext.SetSynchronizationContext(new ThreadContext(screen));
            Find<SimpleButton>(screen, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Checks the employees' nodes of a screen's department/employee tree.</summary>
        private static void CheckEmployees(Control screen, params string[] names)
        {
            TreeList tree = Descendants(screen).OfType<TreeList>().First();
            foreach (TreeListNode node in tree.GetNodeList().Where(n => names.Contains(Convert.ToString(n.GetValue("Name")))))
            {
                node.CheckState = CheckState.Checked;
                tree.FocusedNode = node;
            }
        }

        /// <summary>Waits (pumping the window's messages) until a grid of the screen has rows.</summary>
        private static DataTable GridRows(Control screen)
        {
            GridControl grid = Descendants(screen).OfType<GridControl>().First();
            DateTime until = DateTime.Now.AddSeconds(60);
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
            PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().Last();
            return PreviewForm.DocumentText(preview.Document);
        }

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
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
                Click(screen, "simpleButtonRecalculate");
                rows = GridRows(screen);
                Click(screen, "simpleButtonGenerateReport");
                text = PreviewText();
            });

            // Presence past the 8 expected hours is extra: Ana 2 h and 1 h, Rui 30 min and 1 h.
            Assert.Equal(new[] { "41 Ana Lima 02:00 01:00 03:00", "42 Rui Costa 00:30 01:00 01:30" },
                rows.Rows.Cast<DataRow>().OrderBy(r => r["number"]).Select(r => string.Join(" ", r["number"], r["name"], r["gridColumnEmployeeDay4"], r["gridColumnEmployeeDay5"], r["totalExtraHours"])).ToArray());
            // The preview: each employee's days and total.
            Assert.Matches(@"41  \|  Ana Lima  \|  02:00  \|  01:00  [| ]*03:00", text);
            Assert.Matches(@"42  \|  Rui Costa  \|  00:30  \|  01:00  [| ]*01:30", text);
        }

        [Fact]
        public void AllEmployeesExtraHoursWithTheStartAfterTheEndIsRefused()
        {
            Parametro p = Start("repextradates", out _, out _);
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ReportExtraHours, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day.AddDays(1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day;
                CheckEmployees(screen, "Ana Lima");
                Click(screen, "simpleButtonRecalculate");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            Assert.Equal(new[] { GeneralUtils.GetResourceByName("REPORTPARAMSINVALIDCOMPARISONDATE") }, messages);
            Assert.Null(grid);
        }

        [Fact]
        public void ExtraHoursByTypeListsEachDaysHoursOfEachTypeAndTheDaysTotal()
        {
            Parametro p = Start("repextratyped", out string ana, out string rui);
            Parametro.appLogic.Logic.Core.RecalcData(null, "", Day, Day.AddDays(1), false, true, new ArrayList { ana, rui });
            DataTable rows = null;
            string text = null;

            OnScreen(p, ListMenus.ReportExtraHoursTyped, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                CheckEmployees(screen, "Ana Lima", "Rui Costa");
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
            Assert.True(a >= 0 && r2 > a, text);
            Assert.InRange(text.IndexOf("Totais:  |  0  |  2  |  0  |  0  |  0  |  0  |  0  |  0  |  0  |  19  |  0  |  0  |  0  |  0  |  0  |  0  |  0  |  1  |  0  |  3"), a, r2);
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
                CheckEmployees(screen, "Ana Lima");
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            Assert.Equal(new[] { GeneralUtils.GetResourceByName("REPORTPARAMSINVALIDCOMPARISONDATE") }, messages);
            Assert.Null(grid);
        }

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
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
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
