/*
 * Runs the back office's SAP scales import from start to finish on a new SQL Server database. The
 * parameter objects are built without their constructors. A one-line roster file is written to the
 * temp folder. On its own STA thread the test then opens the main form, the import/export screen
 * and SAP operation 6, fills in the file path and clicks the button. That thread records whether
 * the integration closed, what the screen shows afterwards and any exception. The test thread
 * reads these only after Join, then checks the profile stored under the roster code.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back office's integrations (010), begun behind the licence gate as FormMainTests does:
    /// the import/export screen's SAP integration and its screens.
    /// </summary>
    [Collection("SqlServer")]
    public class IntegrationTests
    {
        private readonly SqlServerFixture _sql;

        public IntegrationTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void SapScalesImportWritesTheFilesRosterAndClosesTheIntegration()
        {
            // GetUninitializedObject skips the constructor, so only the three members set below
            // hold values and every other one keeps its type default.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            // The form finds its parameters and logic through these static fields, so they must be
            // set before the UI thread starts.
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName("sapscales")), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());

            // One roster line: code (8), sequence (3), seven 4-character day codes, name (20).
            string file = Path.Combine(Path.GetTempPath(), "sapscales_" + Guid.NewGuid().ToString("N") + ".txt");
            // "ROT00001" is the code looked up at the end and "001" the sequence. The 28
            // characters after them are the seven 4-character day codes: M001 five times, then
            // FOLG twice.
            File.WriteAllText(file, "ROT00001001M001M001M001M001M001FOLGFOLG" + "Roster one".PadRight(20) + "\r\n");

            bool closed = false;
            Control shownAfter = null;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        ImportExport importExport = (ImportExport)form.OpenScreen(ListMenus.ImportExport);
                        Integration_SAP sap = (Integration_SAP)importExport.OpenIntegration("Integration_SAP");
                        // The test requires the import to close the integration form itself; this
                        // flag is checked after Join.
                        sap.FormClosed += (s, e) => closed = true;
                        Control screen = sap.OpenOperation(6);
                        Assert.IsType<SAPImportScales>(screen);
                        screen.Controls.Find("textEditFilePath", true).Cast<TextEdit>().Single().Text = file;
                        screen.Refresh();
                        // PerformClick runs the import on this thread; DoEvents then handles the
                        // messages it left queued before the result is read.
                        screen.Controls.Find("simpleButtonExport", true).Cast<SimpleButton>().Single().PerformClick();
                        Application.DoEvents();
                        Assert.True(sap.resultImportScales > 0);
                        shownAfter = importExport.IntegrationControl;
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    // Assertion failures inside the thread are exceptions too, so they are caught
                    // here and rethrown on the test thread.
                    error = e;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join returns false if the thread is still blocked after 120 seconds. The file is
            // then left behind, because the deletion runs only after a successful Join.
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "the SAP import is waiting (a message box?)");
            File.Delete(file);
            if (error != null)
            {
                throw new Exception("the SAP import failed", error);
            }

            Assert.True(closed);
            Assert.Null(shownAfter);
            var profile = Parametro.appLogic.Logic.DbMethods.GetProfilebyCode("ROT00001");
            Assert.Equal("Roster one", profile.Rows.Cast<System.Data.DataRow>().Single()["name"].ToString().Trim());
        }
    }
}
