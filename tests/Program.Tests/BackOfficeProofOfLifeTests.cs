/*
 * Drives the back office's proof-of-life report screens end to end, each test against its own new
 * SQL Server database. Start puts the application's state into Parametro's static fields and seeds
 * a user, a department, three employees and their proofs. OnScreen then opens FormMain on its own
 * STA thread and runs a job on the chosen screen. The job fills the date editors, clicks the
 * search and report buttons through Find and Click, and keeps the grid's DataTable. A timer
 * collects and closes the message boxes, previews and password dialogs that appear meanwhile, so
 * each test can check both the grid rows and those windows' texts. Start has to run before
 * OnScreen, because FormMain reads what Start stored.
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
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The back office's proof-of-life report screens (010) opened from FormMain's menu, begun
    /// behind the licence gate as FormMainTests begins: two employees with their proofs of life,
    /// the figures read back from the grid and the report's preview.
    /// </summary>
    [Collection("SqlServer")]
    public class BackOfficeProofOfLifeTests
    {
        /// <summary>
        /// The reference day that every proof and every searched period in these tests is built
        /// from. The first test's expected period text is this day and the next one, written
        /// day-month-year.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 4);
        /// <summary>
        /// xUnit passes in the single fixture of the SqlServer collection, and the tests of that
        /// collection do not run in parallel with each other.
        /// </summary>
        private readonly SqlServerFixture _sql;

        public BackOfficeProofOfLifeTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        /// <summary>
        /// The program past its licence window and login, as a user holding the proof-of-life
        /// reports' functions in the department Sales: Ana proved her life on the 4th (valid), Rui
        /// on the 5th (not valid); an older proof of Ana's falls outside the period; Eva has none.
        /// </summary>
        private Parametro Start(string prefix, bool reportFunctions = true)
        {
            // Fails at once unless the licence check reports that registration is needed, which is
            // the state these screens are tested in.
            Assert.True(Licence.NeedToRegister());

            // Creates the object without running any constructor. Only the three fields below are
            // set; every other field keeps its default, null or zero.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // This instance is also built without a constructor and is only handed to FormMain.
            // The state itself goes through Parametro's static fields assigned below.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // Each prefix names a new database, so the tests do not see each other's employees or
            // proofs. This is why every test passes a different prefix.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(prefix)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            // The parameters must load before Logic and its DbMethods are used below.
            Assert.True(Parametro.LoadParametro());
            Logic logic = Parametro.appLogic.Logic;
            // A table of the user's functions: an id column, then a name and a description left
            // empty.
            DataTable functions = new DataTable();
            functions.Columns.Add("idFunctions");
            functions.Columns.Add("name");
            functions.Columns.Add("description");
            // With reportFunctions the user holds the three report function ids. Without it the
            // user holds one id that is not among them, which is how the password test gets a user
            // lacking the report function.
            foreach (string id in reportFunctions ? new[] { "6ed1555a-481d-41e7-aee1-a5eea3c4b843", "6ed1555a-481d-41e7-aee1-a5eea3c4b844", "6ed1555a-481d-41e7-aee1-a5eea3c4b845" } : new[] { "6ed1555a-481d-41e7-aee1-a5eea3c4b000" })
            {
                functions.Rows.Add(id, "", "");
            }
            // The same functions table is passed as two different arguments. The user's name is
            // "boss".
            logic.Parameters.UserAutentication = new AutUser("", "boss", null, functions, functions, false, true, true, "", false, true, true, true, true, true, true, false);
            logic.Parameters.ParametersDto.CompanyLogo = "logologic.png";

            DataLayer.DataLayer db = logic.DbMethods;
            // The id returned for the department is the one each employee is placed in.
            string sales = db.addDepartment("", "Sales", "", "S", "");
            // Call passes named arguments to AddOrUpdateEmployee and returns its result, here the
            // new employee's id. A join date one year before Day makes the employee active
            // throughout the searched period.
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 41), ("name", "Ana Lima"), ("idDepartment", sales), ("enable", true), ("insert", true), ("joinDate", Day.AddYears(-1)));
            string rui = (string)Call(db, "AddOrUpdateEmployee", ("number", 42), ("name", "Rui Costa"), ("idDepartment", sales), ("enable", true), ("insert", true), ("joinDate", Day.AddYears(-1)));
            // Employee 43 gets no proof, so that employee appears only in the employees report
            // with its include box checked.
            Call(db, "AddOrUpdateEmployee", ("number", 43), ("name", "Eva Reis"), ("idDepartment", sales), ("enable", true), ("insert", true), ("joinDate", Day.AddYears(-1)));
            // An old proof, valid from one year before up to Day and made one year before. Its
            // "old" note must not appear in the report for the period starting at Day.
            db.AddEmployeesProofOfLife(ana, Day.AddYears(-1), Day, Day.AddYears(-1), "old", true);
            // Made at 10:00 on Day and flagged true: in the grid it becomes status 1, done and
            // valid.
            db.AddEmployeesProofOfLife(ana, Day, Day.AddYears(1), Day.AddHours(10), "at the desk", true);
            // Made at 11:00 the day after and flagged false: status 2, done and not valid.
            db.AddEmployeesProofOfLife(rui, Day.AddDays(1), Day.AddYears(1), Day.AddDays(1).AddHours(11), "no document", false);
            // Limits the departments the back office sees to Sales, with the id written inside
            // single quotes.
            logic.Parameters.AllAuxTab.ListDepartments = "'" + sales + "'";
            return p;
        }

        /// <summary>
        /// Runs a job on FormMain's thread with the screen of a menu entry open; the message boxes
        /// and report previews the screen shows meanwhile are read and closed. Returns their texts.
        /// </summary>
        private static List<string> OnScreen(Parametro p, ListMenus menu, Action<Control> job)
        {
            // Filled on the UI thread and read only after that thread has been joined, so the test
            // thread sees every text that was added.
            List<string> messages = new List<string>();
            Exception error = null;
            // WinForms needs an STA thread with its own message loop. A separate thread also lets
            // the test give up on a form that hangs.
            Thread ui = new Thread(() =>
            {
                // A WinForms timer fires on the UI thread while messages are pumped, including
                // inside a modal dialog's own loop. That is how it reaches a message box that is
                // blocking a click.
                System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
                boxes.Tick += (s, a) =>
                {
                    // The matches are copied into a list first, because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f is PreviewForm || f is FormPeekPassword).ToList())
                    {
                        // The password dialog's title is recorded and the dialog is cancelled, so
                        // the screen continues as if the user refused.
                        if (box is FormPeekPassword)
                        {
                            messages.Add(box.Text);
                            box.DialogResult = DialogResult.Cancel;
                            continue;
                        }
                        // From a preview the document's text is taken; from a message box, the
                        // text BoxText finds. Setting DialogResult then closes the modal window.
                        messages.Add(box is PreviewForm ? PreviewForm.DocumentText(((PreviewForm)box).Document) : BoxText(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                try
                {
                    boxes.Start();
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        // Lets the newly shown form handle its pending messages before a screen is
                        // opened on it.
                        Application.DoEvents();
                        Control screen = form.OpenScreen(menu);
                        // A null screen fails here, and the failure shows any box texts collected
                        // so far, such as a refusal.
                        Assert.True(screen != null, string.Join("\n", messages));
                        Application.DoEvents();
                        job(screen);
                        // After the job no further windows are collected, and the form then
                        // closes.
                        boxes.Stop();
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    // An exception on this thread would never reach xUnit, so it is kept here,
                    // including a failed Assert inside the job, and rethrown on the test thread.
                    error = e;
                }
                finally
                {
                    boxes.Dispose();
                }
            });
            // As a background thread, a hung form cannot keep the test process alive.
            ui.IsBackground = true;
            // The apartment state must be set before Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The wait is at most 120 s. A modal window that the timer does not match would block
            // the thread and end the test here.
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                // The rethrown error carries the collected texts as well as the original
                // exception.
                throw new Exception("FormMain failed: " + string.Join(" | ", messages) + " " + error, error);
            }
            return messages;
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Single throws when no control, or more than one, under the screen carries the name.
            return Descendants(screen).OfType<T>().Single(c => c.Name == name);
        }

        private static void Click(Control screen, string button)
        {
            // PerformClick runs the click handler synchronously. DoEvents then handles whatever
            // the handler posted.
            Find<SimpleButton>(screen, button).PerformClick();
            Application.DoEvents();
        }

        private static string BoxText(Form box)
        {
            // Reads the box's private string fields whose names contain "text" and returns the
            // first non-null value that differs from the caption in box.Text. It throws when there
            // is none.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Walks the tree depth first: each child is yielded, then all of its descendants,
            // recursively.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// For the period from Day to the next day, the grid lists employee 41 with status 1 and
        /// employee 42 with status 2, and the preview shows the period and both employees in that
        /// order.
        /// </summary>
        [Fact]
        public void ProofOfLifeReportListsThePeriodsProofsAndPreviewsThem()
        {
            Parametro p = Start("pofreport");
            DataTable rows = null;

            List<string> messages = OnScreen(p, ListMenus.ProofOfLifeReport, screen =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                Click(screen, "simpleButtonSearch");
                // The first grid's data source is read after the search and before the report,
                // while it holds the search result.
                rows = (DataTable)Descendants(screen).OfType<GridControl>().First().DataSource;
                Click(screen, "bttGenerateReport");
            });

            // Ana's old proof is outside the period; status 1 done and valid, 2 done and not valid.
            Assert.Equal(new[] { "41 Ana Lima Sales 1 at the desk", "42 Rui Costa Sales 2 no document" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["name"], r["department"], r["status"], r["notes"])).ToArray());
            // Exactly one window appeared during the job, the preview, so the search raised no
            // message box.
            string text = Assert.Single(messages);
            Assert.Contains("04-03-2026 - 05-03-2026", text);
            // Employee 41 must come before 42 in the preview's text.
            int a = text.IndexOf("Ana Lima"), r2 = text.IndexOf("Rui Costa");
            Assert.True(a >= 0 && r2 > a, text);
            Assert.DoesNotContain("old", text);
        }

        /// <summary>
        /// With the include box checked, the active employee without a proof is listed as well. Its
        /// status and date are empty text, so "43", the name, "" and "" joined with spaces end in
        /// two spaces.
        /// </summary>
        [Fact]
        public void ProofOfLifeEmployeesIncludesTheActiveEmployeesWithoutAProof()
        {
            Parametro p = Start("pofemployees");
            DataTable rows = null;

            List<string> messages = OnScreen(p, ListMenus.ProofOfLifeReportEmployees, screen =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                Find<CheckEdit>(screen, "checkEditInclude").Checked = true;
                Click(screen, "simpleButtonSearch");
                rows = (DataTable)Descendants(screen).OfType<GridControl>().First().DataSource;
                Click(screen, "bttGenerateReport");
            });

            // A date of proof is formatted only when the cell holds a DateTime. Any other value,
            // such as DBNull, becomes empty text.
            Assert.Equal(new[] { "41 Ana Lima 1 2026-03-04 10:00", "42 Rui Costa 2 2026-03-05 11:00", "43 Eva Reis  " },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["number"], r["name"], r["status"], r["dateRealProofOfLife"] is DateTime ? ((DateTime)r["dateRealProofOfLife"]).ToString("yyyy-MM-dd HH:mm") : "")).ToArray());
            string text = Assert.Single(messages);
            // The preview lists 41, 42 and 43 in that order.
            Assert.True(text.IndexOf("Ana Lima") >= 0 && text.IndexOf("Rui Costa") > text.IndexOf("Ana Lima") && text.IndexOf("Eva Reis") > text.IndexOf("Rui Costa"), text);
        }

        /// <summary>
        /// A single row for the department: 2 proofs in the period, 2 done, 1 valid (employee 41)
        /// and 1 suspended (employee 42).
        /// </summary>
        [Fact]
        public void ProofOfLifeStatisticsCountsEachDepartmentsProofs()
        {
            Parametro p = Start("pofstatistics");
            DataTable rows = null;

            List<string> messages = OnScreen(p, ListMenus.ProofOfLifeReportStatistics, screen =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                Click(screen, "simpleButtonSearch");
                rows = (DataTable)Descendants(screen).OfType<GridControl>().First().DataSource;
                Click(screen, "bttGenerateReport");
            });

            // Two proofs in the period, both done, Ana's valid and Rui's suspended.
            Assert.Equal(new[] { "Sales 2 2 1 1" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["department"], r["total"], r["done"], r["valid"], r["suspended"])).ToArray());
            string text = Assert.Single(messages);
            // The preview's cells are joined by "  |  ". The text checks the department, total,
            // done and valid figures.
            Assert.Contains("Sales  |  2  |  2  |  1", text);
        }

        /// <summary>
        /// A user without the report functions is asked for a password when searching. The
        /// cancelled dialog stops the search.
        /// </summary>
        [Fact]
        public void ProofOfLifeReportAsksTheUserWithoutTheReportsFunctionForHisPassword()
        {
            Parametro p = Start("pofreportpassword", false);
            // This starts as "" rather than null, so the Assert.Null below proves the job reached
            // the assignment and found no data source.
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ProofOfLifeReport, screen =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            // The password dialog cancelled: no search.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.Password }, messages);
            Assert.Null(grid);
        }

        /// <summary>
        /// Searching with no start date set gives the screen's refusal text and no grid data.
        /// </summary>
        [Fact]
        public void ProofOfLifeReportWithoutAStartDateIsRefused()
        {
            Parametro p = Start("pofreportempty");
            // The same "" start as above, so that a null data source proves the job ran.
            object grid = "";

            List<string> messages = OnScreen(p, ListMenus.ProofOfLifeReport, screen =>
            {
                Click(screen, "simpleButtonSearch");
                grid = Descendants(screen).OfType<GridControl>().First().DataSource;
            });

            Assert.Equal(new[] { "Para gerar o relatório é necessário definir algum filtro de procura válido!" }, messages);
            Assert.Null(grid);
        }
    }
}
