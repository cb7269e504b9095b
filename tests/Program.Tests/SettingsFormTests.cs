/*
 * Runs the settings program end to end from xUnit and checks what it did. Each test starts with
 * the current directory set to a new temporary folder, then calls SettingsRun.Start one or more
 * times. Each start loads the program into a new application domain and hooks Application.Idle
 * before Main runs. When the settings form opens, the hook reads the form's editors and public
 * properties, applies the requested edits, and clicks OK while a timer answers the modal boxes.
 * Results come back as string arrays through the domain's SetData/GetData slots. The tests then
 * check the messages shown, the database on the SQL server and AppSettings.txt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The service settings program (004) run as it starts (Program.Main in an application domain of
    /// its own, so its folder is the entry folder with the install key and the Database scripts), its
    /// form driven from Application.Idle: editors read and filled, OK clicked, message boxes answered.
    /// Needs a display (tests/run.sh runs under xvfb-run) and the SQL Server stand-in.
    /// </summary>
    [Collection("SettingsProgram")]
    public class SettingsFormTests : IDisposable
    {
        private readonly SqlServerFixture _sql;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own empty folder
        /// and starts with no AppSettings.txt.
        /// </summary>
        private readonly string _settingsFolder;
        private readonly string _previousDirectory;

        public SettingsFormTests(SqlServerFixture sql)
        {
            _sql = sql;
            // AppSettings.txt is read and written in the current directory, as the program does.
            _settingsFolder = Path.Combine(Path.GetTempPath(), "appsettings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_settingsFolder);
            // Kept so Dispose can put the process-wide current directory back for the tests that
            // follow.
            _previousDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = _settingsFolder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previousDirectory;
            // IOException during cleanup is swallowed, so a leftover file cannot fail a test that
            // has already passed its asserts.
            try { Directory.Delete(_settingsFolder, true); } catch (IOException) { }
        }

        private string SettingsFile { get { return Path.Combine(_settingsFolder, "AppSettings.txt"); } }

        private string[] DatabaseEdits(string database, string password)
        {
            return new[]
            {
                "textEditServer=127.0.0.1," + _sql.Port,
                "textEditDatabase=" + database,
                "textEditLogin=sa",
                "textEditPassword=" + password
            };
        }

        [Fact]
        public void CreatesTheDatabaseAndSavesTheSettings()
        {
            string database = _sql.NewDatabaseName("settings");

            // With DialogResult.Yes the first box is answered Yes and every later box OK, so the
            // prompt about the missing database is accepted.
            SettingsRun run = SettingsRun.Start(DatabaseEdits(database, _sql.Password), true, DialogResult.Yes);

            Assert.Equal(new[] { "Não foi encontrada uma base de dados com esse nome! Pretende que seja criada?", "Dados guardados com sucesso!" }, run.Messages);
            string connectionString = _sql.ConnectionString(database);
            Assert.True(UtilsDatabase.CheckDatabaseExists(_sql.ConnectionString("master"), database));
            // Version is the program's entry assembly version read inside its domain, so the stamp
            // must equal the running program's version.
            Assert.Equal(run.Version, UtilsDatabase.GetDatabaseVersion(connectionString));
            Assert.True(SqlHelper.ExecuteDataset(connectionString, CommandType.Text, "SELECT * FROM Users").Tables[0].Columns.Count > 0);
            Assert.True(File.Exists(SettingsFile));
        }

        [Fact]
        public void LoadsChangesAndSavesTheSettings()
        {
            string database = _sql.NewDatabaseName("settings");
            // The first start creates the database and writes AppSettings.txt, so the second start
            // opens with those values loaded.
            SettingsRun.Start(DatabaseEdits(database, _sql.Password), true, DialogResult.Yes);

            // Second start: the saved file is shown, three values are changed and saved.
            SettingsRun second = SettingsRun.Start(new[]
            {
                "textEditPortalUrl=http://127.0.0.1:8080/time",
                "checkEditCloseDays=True",
                "spinEditToleranceToSendSMS=45"
            }, true, DialogResult.OK);
            // Editors are captured before the edits are applied, so they hold the loaded values.
            // spinEditToleranceToSendSMS still reads 30 although this run sets it to 45.
            Assert.Equal("127.0.0.1," + _sql.Port, second.Editors["textEditServer"]);
            Assert.Equal(database, second.Editors["textEditDatabase"]);
            Assert.Equal("30", second.Editors["spinEditToleranceToSendSMS"]);
            Assert.Equal(new[] { "Dados guardados com sucesso!" }, second.Messages);

            // Third start: the changes are read back.
            SettingsRun third = SettingsRun.Start(new string[0], false, DialogResult.OK);
            Assert.Equal("http://127.0.0.1:8080/time", third.Properties["TimetrackPortalURL"]);
            Assert.Equal("True", third.Properties["CloseDays"]);
            Assert.Equal("45", third.Properties["ToleranceToSendSMS"]);
            Assert.Equal("PT", third.Properties["Language"]);
            // The expected string has no trailing ';', unlike the fixture's ConnectionString, so
            // it is written out here rather than taken from _sql.
            Assert.Equal("Data Source=127.0.0.1," + _sql.Port + ";Initial Catalog=" + database + ";User ID=sa;Password=" + _sql.Password, third.Properties["SqlConnectionString"]);
        }

        [Fact]
        public void UpdatesAndStampsADatabaseNeverStamped()
        {
            string database = _sql.NewDatabaseName("settings");
            SettingsRun.Start(DatabaseEdits(database, _sql.Password), true, DialogResult.Yes);
            string connectionString = _sql.ConnectionString(database);
            // Sets the stamp to the literal VERSION_NUMBER. The next OK must overwrite it with the
            // program's version without asking to create anything, so only the success box
            // appears.
            UtilsDatabase.UpdateDatabaseVersion(connectionString, "VERSION_NUMBER");

            SettingsRun run = SettingsRun.Start(new string[0], true, DialogResult.OK);

            Assert.Equal(new[] { "Dados guardados com sucesso!" }, run.Messages);
            Assert.Equal(run.Version, UtilsDatabase.GetDatabaseVersion(connectionString));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndNothingSaved()
        {
            string database = _sql.NewDatabaseName("settings");

            // The extra 'x' makes the sa login fail. Only the connection box is expected, and
            // neither the file nor the database may exist afterwards.
            SettingsRun run = SettingsRun.Start(DatabaseEdits(database, _sql.Password + "x"), true, DialogResult.OK);

            Assert.Equal(new[] { "Não foi possível obter ligação ao servidor! Verique os dados introduzidos!" }, run.Messages);
            Assert.False(File.Exists(SettingsFile));
            Assert.False(UtilsDatabase.CheckDatabaseExists(_sql.ConnectionString("master"), database));
        }
    }

    /// <summary>Run alone: the tests change the process's current directory, where the program keeps AppSettings.txt.</summary>
    [CollectionDefinition("SettingsProgram", DisableParallelization = true)]
    public class SettingsProgramCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    /// <summary>One start of ServiceConfiguration.exe in its own application domain, driven through its form.</summary>
    public class SettingsRun
    {
        public List<string> Messages { get; private set; }
        public Dictionary<string, string> Editors { get; private set; }
        public Dictionary<string, string> Properties { get; private set; }
        public string Version { get; private set; }

        /// <summary>
        /// The order matters: the data slots are set before DoCallBack, and Install runs before
        /// ExecuteAssembly so the Idle handler is in place when Main's message loop starts.
        /// ExecuteAssembly blocks until Main returns. A new domain per start keeps the program's
        /// static state from carrying over between starts.
        /// </summary>
        public static SettingsRun Start(string[] edits, bool clickOk, DialogResult answer)
        {
            string folder = Path.GetDirectoryName(typeof(SettingsRun).Assembly.Location);
            var setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "ServiceConfiguration.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("ServiceConfiguration", null, setup);
            try
            {
                domain.SetData("edits", edits);
                domain.SetData("clickOk", clickOk);
                domain.SetData("answer", answer.ToString());
                domain.DoCallBack(Install);
                domain.ExecuteAssembly(Path.Combine(folder, "ServiceConfiguration.exe"));
                // Null unless OnIdle caught an exception; the exception text becomes the assert
                // message.
                string error = (string)domain.GetData("error");
                Assert.True(error == null, error);
                return new SettingsRun
                {
                    Messages = ((string[])domain.GetData("messages")).ToList(),
                    Editors = Pairs((string[])domain.GetData("editors")),
                    Properties = Pairs((string[])domain.GetData("properties")),
                    Version = (string)domain.GetData("version")
                };
            }
            finally
            {
                // Unloading in finally releases the domain even when the assert above fails.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Splits at the first '=' only, so "SqlConnectionString=Data Source=...;Password=..."
        /// keeps the whole connection string as its value. A repeated name makes ToDictionary
        /// throw.
        /// </summary>
        private static Dictionary<string, string> Pairs(string[] lines)
        {
            return lines.ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        // What follows runs in the program's domain.

        private static void Install()
        {
            // DoCallBack runs this inside the program's domain, so the handler attaches to that
            // domain's Application.Idle.
            Application.Idle += OnIdle;
        }

        private static void OnIdle(object sender, EventArgs e)
        {
            // Idle fires repeatedly while the program starts. The handler returns until
            // FormSettings is open, then unhooks itself at once so the work below runs only once.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FormSettings");
            if (form == null) return;
            Application.Idle -= OnIdle;
            AppDomain domain = AppDomain.CurrentDomain;
            var messages = new List<string>();
            // The answer crossed the domain boundary as its name and is parsed back here.
            var answer = (DialogResult)Enum.Parse(typeof(DialogResult), (string)domain.GetData("answer"));
            // A Windows Forms timer ticks through the message loop of the UI thread. It therefore
            // still fires inside the modal loop of each box the OK handler shows.
            var timer = new Timer { Interval = 100 };
            try
            {
                // Searches recursively under layoutControl1 and keeps only named editors. This
                // runs before the edits are applied, so it records the values as loaded.
                domain.SetData("editors", form.Controls.Find("layoutControl1", true)[0].Controls.Cast<Control>()
                    .SelectMany(Descendants).OfType<BaseEdit>().Where(c => !string.IsNullOrEmpty(c.Name))
                    .Select(c => c.Name + "=" + EditorText(c)).ToArray());
                domain.SetData("properties", Props(form));
                // The entry assembly is ServiceConfiguration.exe, because ExecuteAssembly started
                // it.
                domain.SetData("version", Assembly.GetEntryAssembly().GetName().Version.ToString());

                foreach (string edit in (string[])domain.GetData("edits"))
                {
                    int at = edit.IndexOf('=');
                    // Single throws when a name matches no control or several. The catch below
                    // turns that into the error Start asserts on.
                    Control c = form.Controls.Find(edit.Substring(0, at), true).Single();
                    string value = edit.Substring(at + 1);
                    // Values are parsed to each editor's type: "True" becomes Checked, "45"
                    // becomes 45m.
                    if (c is CheckEdit) ((CheckEdit)c).Checked = bool.Parse(value);
                    else if (c is SpinEdit) ((SpinEdit)c).Value = decimal.Parse(value);
                    else c.Text = value;
                }

                if ((bool)domain.GetData("clickOk"))
                {
                    // The boxes the OK handler shows are modal: answered from a timer inside their loop.
                    timer.Tick += (s, a) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            messages.Add(BoxText(box));
                            // Boxes are handled in the order they open. In the create test the
                            // first box (the create prompt) gets Yes and the second gets OK. With
                            // any other answer every box gets OK.
                            box.DialogResult = messages.Count == 1 && answer == DialogResult.Yes ? DialogResult.Yes : DialogResult.OK;
                        }
                    };
                    timer.Start();
                    ((Button)form.Controls.Find("simpleButtonOk", true).Single()).PerformClick();
                    // PerformClick returns only after the OK handler finishes, so every box has
                    // been answered by now.
                    timer.Stop();
                }
                // Set even when OK was not clicked, as an empty array, because Start always reads
                // this slot.
                domain.SetData("messages", messages.ToArray());
            }
            catch (Exception ex)
            {
                domain.SetData("error", ex.ToString());
            }
            finally
            {
                // The close button is clicked in finally, so the form closes even after a failure
                // and ExecuteAssembly can return.
                timer.Dispose();
                ((Button)form.Controls.Find("simpleButtonClose", true).Single()).PerformClick();
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            // Depth-first pre-order that yields the control itself before its descendants.
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in Descendants(child)) yield return d;
        }

        private static string EditorText(BaseEdit c)
        {
            // Produces the same text forms OnIdle's edits use ("True", "30"), so the tests can
            // compare editor values as strings.
            if (c is CheckEdit) return ((CheckEdit)c).Checked.ToString();
            if (c is SpinEdit) return ((SpinEdit)c).Value.ToString();
            // For a lookup editor the value is its EditValue, not its displayed text.
            return c is LookUpEdit ? Convert.ToString(c.EditValue) : c.Text;
        }

        private static string[] Props(Form form)
        {
            // Only public instance properties declared on the form's own type are read.
            // Convert.ToString turns a null value into "".
            return form.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Select(p => p.Name + "=" + Convert.ToString(p.GetValue(form))).ToArray();
        }

        /// <summary>The message of a message box (the text field of Mono's box that is not its caption).</summary>
        private static string BoxText(Form box)
        {
            // Takes the first non-null string field whose name contains "text" and differs from
            // the box's caption. First throws when no field qualifies.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }
    }
}
