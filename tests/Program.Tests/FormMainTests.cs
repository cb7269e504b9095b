/*
 * Starts the back office's main window as Startup.Main does after the licence and login.
 * Parameters and logic are set up on a new SQL Server database, then FormMain runs on an STA
 * thread that opens a menu entry and reads the grid of the screen it shows. The results are copied
 * into locals and asserted only after the thread ends. An exception on that thread is rethrown to
 * fail the test.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back office's main window (010), begun where Startup.Main goes on once past its licence gate
    /// and the login: the logic on a database made by the code's own scripts, its parameters loaded,
    /// then FormMain as Main makes it.
    /// </summary>
    [Collection("SqlServer")]
    public class FormMainTests
    {
        private readonly SqlServerFixture _sql;

        public FormMainTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void MenuOpensTheSocialSecurityScreenWithTheDatabaseRows()
        {
            // Unlicensed, Main stops at the licence window: what follows is what it runs past it.
            Assert.True(Licence.NeedToRegister());

            // GetUninitializedObject builds the parameters without running a constructor, so only
            // the three fields set next hold values.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // Made the same way and passed to FormMain, while the parameters and logic are set as
            // static fields on Parametro.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName("formmain")), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            // Loads the stored parameters through the logic just assigned; it must succeed before
            // the form is created.
            Assert.True(Parametro.LoadParametro());
            // The single social security row the screen's grid is expected to show.
            Parametro.appLogic.Logic.DbMethods.AddManageSS("11", "Regime geral", "23.75", "11", true);

            string[] menu = null;
            string menuText = null;
            object screen = null;
            DataTable rows = null;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        Application.DoEvents();
                        menu = form.treeViewMenu.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
                        menuText = form.treeViewMenu.Nodes[ListMenus.EmployeesTreatment.ToString()].Text;
                        // Menu nodes are keyed by the ListMenus name and hold the enum value in
                        // Tag, which OpenScreen takes.
                        TreeNode node = form.treeViewMenu.Nodes[ListMenus.SocialSecurity.ToString()];
                        form.OpenScreen((ListMenus)node.Tag);
                        Application.DoEvents();
                        // The opened screen is the first control on the newly selected tab page.
                        screen = form.xtraTabControlMain.SelectedTabPage.Controls[0];
                        // Single fails unless the screen holds exactly one grid at any depth.
                        rows = (DataTable)Descendants((Control)screen).OfType<GridControl>().Single().DataSource;
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // Runs in the background so a hung window cannot keep the process alive, and in a
            // single-threaded apartment as WinForms needs.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }

            Assert.Contains("SocialSecurity", menu);
            // An entry whose name no resource held showed it ("EmployeesTreatment").
            Assert.Equal("Employees treatment", menuText);
            Assert.IsType<ManageSS>(screen);
            Assert.Equal("Regime geral", rows.Rows.Cast<DataRow>().Single()["description"]);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first: each child is yielded before its own descendants.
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
