using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back-office tests show modal windows: under Mono a modal window disables the windows of
    /// every thread, so they run on their own, after the tests that run side by side.
    /// </summary>
    [CollectionDefinition("BackOffice", DisableParallelization = true)]
    public class BackOfficeCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    /// <summary>
    /// The back office's login (010), begun where Startup.Main goes on once past its licence gate: the
    /// logic built on a database made by the code's own scripts, its parameters loaded, then FormLogin
    /// with a user created through the DataLayer.
    /// </summary>
    [Collection("BackOffice")]
    public partial class BackOfficeLoginTests
    {
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";

        private readonly SqlServerFixture _sql;

        public BackOfficeLoginTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void LoginAcceptsTheUserAndRejectsAWrongPassword()
        {
            // Unlicensed, Main stops at the licence window: what follows is what it runs past it.
            Assert.True(Licence.NeedToRegister());

            // AppParameters reads the files beside the entry program (here the test runner's): the
            // settings the login reads are set as the back office's own files would give them.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.Login = "";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName("backoffice")), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());

            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string idUser = db.addUsers("Ana Gestora", "ana@example.com", "ana", "S3gredo!", true, "", "", "", true, false, true, false, true, true, true, true, true, true, false);
            Assert.Equal(0, db.addUserRoles(idUser, AdminRole));

            Assert.Equal(DialogResult.OK, Login("ana", "S3gredo!"));
            Assert.Equal(idUser, Parametro.appLogic.Logic.Parameters.UserAutentication.IdUser);

            Parametro.appLogic.Logic.Parameters.UserAutentication = null;
            Assert.NotEqual(DialogResult.OK, Login("ana", "s3gredo!"));
            Assert.Null(Parametro.appLogic.Logic.Parameters.UserAutentication);
        }

        [Fact]
        public void UnlicensedTheLicenceWindowClosedWithoutARegistrationEndsTheStart()
        {
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", AppDomain.CurrentDomain.BaseDirectory + "Images", "", false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Parametro.appLogic.Logic.Parameters.TimeTrackPermitions = Parametro.appLogic.FLicence.GetLicenceInfo("Time_Track_Pro");

            // As Main shows it while the program needs to be registered; a key is typed, then the window
            // is closed without registering it (as its close box would).
            string hardwareId = null;
            DialogResult result = ShowDialog(() =>
            {
                FormDefault formDefault = new FormDefault();
                LicenceForm form = new LicenceForm(formDefault);
                form.LoadLicenceData();
                formDefault.setMainParametro("Licence", 750, 610, form);
                formDefault.SetControlBox(false);
                return formDefault;
            }, form =>
            {
                hardwareId = form.Controls.Find("textEditHardwareId", true)[0].Text;
                form.Controls.Find("textEditKey", true)[0].Text = "ABCD-1234-EFGH";
            }, null);

            Assert.Equal(Licence.GetHardwareID(), hardwareId);
            Assert.Equal(DialogResult.Abort, result);
            Assert.True(Licence.NeedToRegister());
        }

        [Fact]
        public void ActiveDirectoryLoginPassesToTheProgramsOwnLogin()
        {
            // Main shows it first when the parameters ask for it: its manual login answers No, and Main
            // then shows FormLogin.
            Assert.Equal(DialogResult.No, ShowDialog(() => new time.track.FormLoginActiveDirectory(), form => { }, "simpleButtonLoginManual"));
        }

        /// <summary>
        /// Shows FormLogin as Main does, types the login and password and presses OK (see ShowDialog).
        /// </summary>
        private static DialogResult Login(string login, string password)
        {
            return ShowDialog(() => new time.track.FormLogin(), form =>
            {
                form.Controls.Find("textEditLogin", true)[0].Text = login;
                form.Controls.Find("textEditPassword", true)[0].Text = password;
            }, "simpleButtonOk");
        }

        /// <summary>
        /// Shows a window as a dialog on a UI thread of its own, fills it in and presses a button (if
        /// one is named); a message box it shows is closed, and the window is closed if it is still
        /// open. Returns its DialogResult.
        /// </summary>
        private static DialogResult ShowDialog(Func<Form> create, Action<Form> fill, string button)
        {
            DialogResult result = DialogResult.None;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (Form form = create())
                    {
                        bool pressed = false;
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                        timer.Tick += (s, e) =>
                        {
                            // A message box of this window (the windows of tests running beside it belong to other threads).
                            Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && !f.InvokeRequired);
                            if (message != null)
                            {
                                message.Close();
                            }
                            else if (!pressed && form.Visible)
                            {
                                pressed = true;
                                fill(form);
                                // Pressed after this tick, so the timer goes on while a message shows.
                                if (button != null)
                                {
                                    form.BeginInvoke((Action)(() => ((Button)form.Controls.Find(button, true)[0]).PerformClick()));
                                }
                            }
                            else if (pressed && form.Visible)
                            {
                                form.Close();
                            }
                        };
                        timer.Start();
                        result = form.ShowDialog();
                        timer.Stop();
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
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "The window did not close");
            if (error != null)
            {
                throw new Exception("The window failed", error);
            }
            return result;
        }
    }
}
