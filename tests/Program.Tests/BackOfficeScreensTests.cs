/*
 * Opens FormMain on a new database, opens the EmployeesSchedules screen from the menu, and checks
 * that the screen's Exit button closes the tab page it was shown in. The form runs on its own STA
 * thread. Its results are carried out in captured variables and asserted only after the thread has
 * joined, and any exception on that thread is rethrown, wrapped, on the test thread.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Screens of the back office (010) opened from FormMain's menu, begun behind the licence gate
    /// the way FormMainTests begins FormMain.
    /// </summary>
    [Collection("SqlServer")]
    public class BackOfficeScreensTests
    {
        private readonly SqlServerFixture _sql;

        public BackOfficeScreensTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void EmployeesSchedulesExitClosesItsPageThroughTheMainWindow()
        {
            Assert.True(Licence.NeedToRegister());

            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName("screens")), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());

            object screen = null;
            // Both counts start at -1, so a count that was never taken cannot pass the asserts of
            // 1 and 0.
            int pagesOpen = -1, pagesAfterExit = -1;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        // DoEvents after each step runs the queued messages, so the page exists
                        // before the first count and is gone before the second.
                        Application.DoEvents();
                        screen = form.OpenScreen(ListMenus.EmployeesSchedule);
                        Application.DoEvents();
                        pagesOpen = form.xtraTabControlMain.TabPages.Count;
                        // The Exit button is searched for through the screen's whole control tree;
                        // Single fails if the name is missing or repeated.
                        Descendants((Control)screen).OfType<SimpleButton>().Single(b => b.Name == "simpleButtonExit").PerformClick();
                        Application.DoEvents();
                        pagesAfterExit = form.xtraTabControlMain.TabPages.Count;
                        form.Close();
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
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }

            Assert.IsType<EmployeesSchedules>(screen);
            Assert.Equal(1, pagesOpen);
            Assert.Equal(0, pagesAfterExit);
        }

        /// <summary>
        /// Yields every control under parent, depth first, each one before its own children; parent
        /// itself is not included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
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
