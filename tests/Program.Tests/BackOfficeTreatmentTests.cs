/*
 * Shared set-up and UI driving for the partial test class. Start gives each test a new database
 * through the SQL Server fixture and replaces Parametro's static state, so it must run before any
 * data-layer call or FormMain. Rows are seeded directly with SQL. RunFormMain hosts FormMain on
 * its own STA thread, where the test's callback opens menu screens and clicks their controls; each
 * click is followed by Application.DoEvents so its handlers run before the next step. A message
 * box is answered by a WinForms timer armed before the click that shows it, and the timer records
 * the box's text into a list the test asserts on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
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
    /// The back office's treatment screens (treatment of processed days and its panels) opened from
    /// FormMain's menu, begun behind the licence gate as FormMainTests begins FormMain.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// Supplies the connection strings and database names; shared by the tests of the SqlServer
        /// collection.
        /// </summary>
        private readonly SqlServerFixture _sql;

        public BackOfficeTreatmentTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        /// <summary>
        /// The treatment lists the two employees' days; Ana's day opens her absences panel, which
        /// lists her two absences and removes the one selected.
        /// </summary>
        [Fact]
        public void TreatmentListsTheDaysAndItsAbsencesPanelRemovesAnAbsence()
        {
            Parametro p = Start("treatment");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            string first, second;
            // Two absences on the first employee's only processed day; their comment texts are
            // what the panel's grid is searched by.
            db.addEmployeeAbsences(employees[0], new DateTime(2026, 12, 1, 9, 0, 0), new DateTime(2026, 12, 1, 11, 0, 0), 0, "", "Doctor", true, 2, 0, "", out first, true);
            db.addEmployeeAbsences(employees[0], new DateTime(2026, 12, 1, 14, 0, 0), new DateTime(2026, 12, 1, 15, 0, 0), 0, "", "School", true, 1, 0, "", out second, true);

            DataTable days = null, listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control panel = OpenPanel(form, "gridColumnAbsences", out days);
                GridView absences = (GridView)((GridControl)panel.Controls.Find("gridControlAbsences", true).Single()).MainView;
                // The row is located by its comment rather than its position, so the grid's sort
                // order does not matter.
                absences.FocusedRowHandle = absences.LocateByValue("gridColumnComments", "Doctor");
                absences.SelectRow(absences.FocusedRowHandle);
                Answer(DialogResult.Yes, messages);
                Click(panel, "simpleButtonDel");
                panel = form.xtraTabControlMain.SelectedTabPage.Controls[0];
                listed = (DataTable)((GridControl)panel.Controls.Find("gridControlAbsences", true).Single()).DataSource;
            });

            // Each day is formatted as its date and employee number and sorted, matching the three
            // WorkResume rows TwoEmployeesWithTheirDays inserts.
            Assert.Equal(new[] { "2026-12-01 41", "2026-12-01 42", "2026-12-02 42" }, days.Rows.Cast<DataRow>().Select(r => r["date"] + " " + r["number"]).OrderBy(d => d));
            Assert.Single(messages);
            Assert.Equal(new[] { "School" }, listed.Rows.Cast<DataRow>().Select(r => r["gridColumnComments"].ToString()));
            // The database query covers the whole date, so only the second absence's id may
            // remain.
            Assert.Equal(new[] { second }, db.GetEmployeeDatePeriodAbsencesAll(employees[0], new DateTime(2026, 12, 1), new DateTime(2026, 12, 1), false).Rows.Cast<DataRow>().Select(r => r["idAbsences"].ToString()));
        }

        /// <summary>Ana's day opens her vacations panel: her two vacations listed, the one selected removed.</summary>
        [Fact]
        public void TreatmentsVacationsPanelRemovesAVacation()
        {
            Parametro p = Start("treatment");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            string first, second;
            db.addEmployeeVacations(employees[0], new DateTime(2026, 12, 1, 9, 0, 0), new DateTime(2026, 12, 1, 13, 0, 0), 0.5, "Morning", true, "", out first, true);
            db.addEmployeeVacations(employees[0], new DateTime(2026, 12, 1, 14, 0, 0), new DateTime(2026, 12, 1, 18, 0, 0), 0.5, "Afternoon", true, "", out second, true);

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control panel = OpenPanel(form, "gridColumnVacations", out _);
                GridView vacations = (GridView)((GridControl)panel.Controls.Find("gridControlVacations", true).Single()).MainView;
                // Asserted inside the callback, while FormMain and its grid are still open.
                Assert.Equal(2, vacations.RowCount);
                vacations.FocusedRowHandle = vacations.LocateByValue("comments", "Morning");
                vacations.SelectRow(vacations.FocusedRowHandle);
                Answer(DialogResult.Yes, messages);
                Click(panel, "simpleButtonDel");
                listed = (DataTable)((GridControl)panel.Controls.Find("gridControlVacations", true).Single()).DataSource;
            });

            Assert.Single(messages);
            Assert.Equal(new[] { "Afternoon" }, listed.Rows.Cast<DataRow>().Select(r => r["comments"].ToString()));
            Assert.Equal(new[] { second }, db.getEmployeeVacationsByPeriod(employees[0], new DateTime(2026, 12, 1), new DateTime(2026, 12, 1, 23, 59, 59)).Rows.Cast<DataRow>().Select(r => r["idVacations"].ToString()));
        }

        /// <summary>Ana's day opens her movements panel: two movements entered and saved are stored and listed.</summary>
        [Fact]
        public void TreatmentsMovementsPanelStoresTwoMovements()
        {
            Parametro p = Start("treatment");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);

            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control panel = OpenPanel(form, "gridColumnMovements", out _);
                GridView movements = (GridView)((GridControl)panel.Controls.Find("gridControlMoviments", true).Single()).MainView;
                foreach (int hour in new[] { 9, 18 })
                {
                    Click(panel, "simpleButtonAddMoviment");
                    // Each Add click appends a row, so RowCount - 1 is the row just added; its
                    // time is set right after.
                    movements.SetRowCellValue(movements.RowCount - 1, "time", new DateTime(2026, 12, 1, hour, 0, 0));
                }
                Click(panel, "simpleButtonSave");
                // A copy is kept so the assertions read a table no longer bound to the form's
                // grid.
                listed = ((DataTable)((GridControl)panel.Controls.Find("gridControlMoviments", true).Single()).DataSource).Copy();
            });

            Assert.Equal(new[] { "09:00", "18:00" }, listed.Rows.Cast<DataRow>().Select(r => ((DateTime)r["time"]).ToString("HH:mm")));
            Assert.Equal(new[] { "09:00", "18:00" }, db.GetEmployeeAllMovimentsFrominterval(employees[0], new DateTime(2026, 12, 1), new DateTime(2026, 12, 1, 23, 59, 59)).Rows.Cast<DataRow>().Select(r => ((DateTime)r["date"]).ToString("HH:mm")));
        }

        /// <summary>A search with no employee checked is refused with the portal's message.</summary>
        [Fact]
        public void TreatmentRefusesASearchWithoutEmployees()
        {
            Parametro p = Start("treatment");
            // The employees give the tree something to list, yet none is checked before the
            // search.
            TwoEmployeesWithTheirDays(Parametro.appLogic.Logic.DbMethods.ConnectionString);

            // Starts non-null so that Assert.Null shows the search left the grid without a
            // DataSource, rather than the callback never reaching that line.
            object listed = "";
            string refusal = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesTreatment);
                // The expected text comes from the form's own language resources, so the
                // comparison holds whatever language is loaded.
                refusal = form.GetLanguageMessage("YouMustSelectAtLeastOneEmployee");
                Answer(DialogResult.OK, messages);
                Click(screen, "simpleButtonSearch");
                listed = ((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Equal(new[] { refusal }, messages);
            Assert.Null(listed);
        }

        #region Helpers

        /// <summary>
        /// Builds the application's static state without running Main. AppParameters and Parametro
        /// are created without their constructors and given only the fields the test needs, and
        /// AppLogic is pointed at a database named with the prefix. LoadParametro must succeed
        /// before FormMain is built; the returned Parametro is the uninitialised instance FormMain
        /// receives.
        /// </summary>
        private Parametro Start(string prefix)
        {
            // Unlicensed, Main stops at the licence window: what follows is what it runs past it.
            Assert.True(Licence.NeedToRegister());

            // GetUninitializedObject skips constructors, so every field not set below keeps its
            // default value.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // This connection string is the one every later DbMethods call and FormMain itself
            // use.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(prefix)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());
            return p;
        }

        /// <summary>Ana (41) with a processed day, Rui (42) with two, in department Sales.</summary>
        private static string[] TwoEmployeesWithTheirDays(string connectionString)
        {
            // New GUIDs on each call; the returned array holds the ids of the employees numbered
            // 41 and 42, in that order.
            string department = Guid.NewGuid().ToString(), ana = Guid.NewGuid().ToString(), rui = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // One batch inserts the department, both employees and three work-resume rows.
                // Employee 41 has one day with two punches; employee 42 has that day and the next,
                // the second of them with no punches.
                SqlCommand command = new SqlCommand("INSERT INTO Department (idDepartment, name) VALUES (@dep, 'Sales'); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@ana, 'Ana Lima', '41', @dep, 1); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@rui, 'Rui Costa', '42', @dep, 1); " +
                    "INSERT INTO WorkResume (idWorkResume, idEmployee, date, m1, m2) VALUES (NEWID(), @ana, '2026-12-01', '2026-12-01 09:15', '2026-12-01 19:00'); " +
                    "INSERT INTO WorkResume (idWorkResume, idEmployee, date, m1, m2) VALUES (NEWID(), @rui, '2026-12-01', '2026-12-01 08:00', '2026-12-01 16:00'); " +
                    "INSERT INTO WorkResume (idWorkResume, idEmployee, date) VALUES (NEWID(), @rui, '2026-12-02')", connection);
                command.Parameters.AddWithValue("@dep", new Guid(department));
                command.Parameters.AddWithValue("@ana", new Guid(ana));
                command.Parameters.AddWithValue("@rui", new Guid(rui));
                command.ExecuteNonQuery();
            }
            return new[] { ana, rui };
        }

        /// <summary>
        /// Runs FormMain on a background STA thread, as WinForms controls require, and waits up to
        /// 90 seconds for it. A callback that blocks, for example on a message box no timer
        /// answers, makes Join time out and fails the test with that hint. An exception on the UI
        /// thread is kept and rethrown here as an inner exception, so the failure surfaces on the
        /// test's own thread.
        /// </summary>
        private static void RunFormMain(Parametro p, Action<FormMain> use)
        {
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        // Show followed by one DoEvents lets the form finish loading before the
                        // callback touches its menus.
                        form.Show();
                        Application.DoEvents();
                        use(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // A background thread does not keep the test process alive if the UI thread hangs past
            // the timeout.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(90)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }
        }

        /// <summary>
        /// Opens the treatment from the menu, searches both employees' days and opens the panel
        /// of Ana's day whose button column is given.
        /// </summary>
        private static Control OpenPanel(FormMain form, string column, out DataTable days)
        {
            Control screen = form.OpenScreen(ListMenus.EmployeesTreatment);
            // Every employee node is checked so the search covers both seeded employees.
            foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).Nodes) node.Checked = true;
            GridControl grid = (GridControl)screen.Controls.Find("gridControl1", true).Single();
            // The screen's worker posts its end to this window's thread (Mono's WinForms
            // context posts to the first UI thread of the process).
            SynchronizationContext.SetSynchronizationContext(new WindowContext(form));
            Click(screen, "simpleButtonSearch");
            // The search ends on a worker, so the grid is polled until its DataSource is set
            // instead of being read right after the click.
            Wait(() => grid.DataSource != null);
            days = ((DataTable)grid.DataSource).Copy();

            GridView view = (GridView)grid.MainView;
            // The focused row is the first employee's, found by number 41; its handle is the row
            // ClickCell clicks.
            view.FocusedRowHandle = view.LocateByValue("number", "41");
            ClickCell(grid, view.FocusedRowHandle, column);
            // The panel is taken as the first control of the tab page left selected after the cell
            // click.
            return form.xtraTabControlMain.SelectedTabPage.Controls[0];
        }

        /// <summary>
        /// Finds the button by name anywhere under the screen; Single throws if the name is absent
        /// or appears twice, failing the test at that step. DoEvents lets the click's handlers and
        /// posted work run before the caller continues.
        /// </summary>
        private static void Click(Control screen, string button)
        {
            ((Button)screen.Controls.Find(button, true).Single()).PerformClick();
            Application.DoEvents();
        }

        /// <summary>A click on a cell of the grid, as the mouse gives it.</summary>
        private static void ClickCell(GridControl grid, int row, string column)
        {
            // OnCellClick on the grid's underlying DataGridView is protected, so it is invoked by
            // reflection, with the column index found by name and the grid's row handle as the row
            // index.
            DataGridView inner = grid.InnerGrid;
            MethodInfo click = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            click.Invoke(inner, new object[] { new DataGridViewCellEventArgs(inner.Columns[column].Index, row) });
            Application.DoEvents();
        }

        /// <summary>
        /// Pumps messages every 20 ms until the condition holds or 30 seconds pass. On timeout it
        /// returns without failing, so the caller's next step is what fails.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the next message box shown: its text is kept and the answer given.
        /// </summary>
        private static void Answer(DialogResult answer, List<string> messages)
        {
            // The timer ticks on the calling UI thread every 100 ms. It must be armed before the
            // click, since the box's modal loop is what keeps processing its ticks.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a MessageBoxForm owned by this thread is taken, so a box from another
                // thread is left alone.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired);
                // No box yet: the timer keeps ticking until one appears.
                if (box == null) return;
                // Stopped and disposed at once, so one call answers exactly one box.
                timer.Stop();
                timer.Dispose();
                // The body text is the first non-null private string field whose name contains
                // "text" and whose value differs from the caption; if no field qualifies, the
                // caption itself is recorded.
                messages.Add(box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(f => (string)f.GetValue(box)).FirstOrDefault(t => t != null && t != box.Text) ?? box.Text);
                // Setting DialogResult on a modal form closes it and hands the answer back to the
                // code that showed it.
                box.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>
        /// Sends posted and sent callbacks to the given window's thread. Post queues them with
        /// BeginInvoke and returns at once; Send blocks on Invoke until the callback has run.
        /// </summary>
        private class WindowContext : SynchronizationContext
        {
            private readonly Control _window;

            public WindowContext(Control window)
            {
                _window = window;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _window.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _window.Invoke(d, state);
            }
        }

        #endregion
    }
}
