/*
 * Runs the service's scheduled tasks against one shared ServiceFixture and checks what they leave
 * in the database, the canteen database and files. Each fact seeds its rows with SQL or the data
 * layer, may write a terminal file and rebuild the service, queues a task with AddDueTask, runs it
 * with RunDueTask (one timer tick, then a wait until that task's nextRun moves past now), and
 * asserts on the results. Every fact shares the one database, service object and server-wide
 * canteen database, so rows left by earlier facts or runs are deleted by name first. One fact
 * instead starts the service as its own Mono process with settings written by the settings program
 * and waits for its backup zip.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The service's day jobs as a new install runs them: started the README's way, the terminal's
    /// punches imported and the days computed on a 9:00-18:00 schedule, statistics, the CSV export,
    /// the database backup and the PHC canteen import.
    /// </summary>
    [Collection("Service")]
    public class ServiceJobsTests : IClassFixture<ServiceFixture>
    {
        /// <summary>
        /// Movement type ids, kept as they stand; they are compared with Moviments.movimentType and
        /// also passed when a movement is added directly. The "Service" collection keeps these
        /// facts from running in parallel with other facts in that collection.
        /// </summary>
        private const string EntryWork = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";
        private const string ExitWork = "15fdeb65-f005-4af2-bce3-b65007b2044a";
        /// <summary>
        /// One fixture for the whole class, so employees, devices, tasks and schedules pile up
        /// across facts; employee numbers, terminal ports and schedule codes differ per fact so
        /// their rows can be told apart.
        /// </summary>
        private readonly ServiceFixture _svc;

        public ServiceJobsTests(ServiceFixture svc)
        {
            _svc = svc;
        }

        /// <summary>
        /// A ZK terminal with the given punches (user, time) and its Devices row; the service is
        /// built again, as it loads its devices when it starts.
        /// </summary>
        private void Terminal(int port, params (int user, DateTime date, int inOut)[] punches)
        {
            // The file is named ip_port.json inside the folder the fixture puts in
            // DEVICE_SIMULATOR_DIR; each fact uses its own port, so files never overwrite one
            // another. A punch is written as yyyy-MM-dd HH:mm:ss, e.g. 2024-03-08 08:58:00, with
            // its InOutMode (0 entry, 1 exit, as the facts pass them).
            File.WriteAllText(Path.Combine(_svc.Terminals, "127.0.0.1_" + port + ".json"),
                "{ \"Family\": \"ZK\", \"Model\": \"\", \"Name\": \"T" + port + "\", \"Ip\": \"127.0.0.1\", \"Port\": " + port + ", \"ClockOffsetSeconds\": 0, \"Users\": [], \"Logs\": [" +
                string.Join(", ", punches.Select(p => "{ \"User\": " + p.user + ", \"Date\": \"" + p.date.ToString("yyyy-MM-dd HH:mm:ss") + "\", \"InOutMode\": " + p.inOut + ", \"VerifyMode\": 1, \"WorkCode\": \"0\" }")) + "] }");
            // The device number is set to the port, keeping it unique per fact as well.
            Call(_svc.Logic.DbMethods, "addDevices", ("name", "T" + port), ("ethernet", true), ("ipAddress", "127.0.0.1"), ("port", port), ("type", "00df803b-453f-489a-a052-68c4a76d2991"),
                ("number", port), ("enable", true), ("isTimeDevice", true));
            _svc.Service = _svc.NewService();
        }

        /// <summary>
        /// Employees on a profile that plans a 9:00-18:00 schedule (8 hours, 15 minutes of entry
        /// tolerance) on every day of the given day's month.
        /// </summary>
        private string[] EmployeesOnDaySchedule(DateTime day, params int[] numbers)
        {
            DataLayer.DataLayer db = _svc.Logic.DbMethods;
            // Times of day are passed as datetimes on 1900-01-01, so 9:00 is t.AddHours(9) and a
            // duration such as 8 hours is the same shape.
            DateTime t = new DateTime(1900, 1, 1);
            // Only the stop-entry value is 15 minutes, which the summary gives as the entry
            // tolerance; the code is "D" plus the first number, e.g. "D101", so every fact's
            // schedule code differs.
            string idSchedule = (string)Call(db, "addSchedules", ("name", "Dia"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", "D" + numbers[0]), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            string idProfile = db.addProfile("Dia " + numbers[0], "", "", "P" + numbers[0], true, true);
            // Every day1 to day31 slot points at the same schedule, so the month plans it whatever
            // the day.
            string idMonth = (string)Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray());
            // The profile gets this month plan only for the day's own year and month.
            db.addProfileMonthSchedule(day.Year, day.Month, idProfile, idMonth);
            return numbers.Select(number =>
            {
                string idEmployee = _svc.AddEmployee(number, "Colaborador " + number);
                // The profile runs from a year before to a year after the day, so the day is
                // always inside it.
                db.addEmployeeProfile(idEmployee, idProfile, day.AddYears(-1), day.AddYears(1));
                return idEmployee;
            }).ToArray();
        }

        /// <summary>
        /// The last weekday before today (a Saturday or Sunday stores its hours under its own types too).
        /// </summary>
        private static DateTime LastWeekday()
        {
            // Starts at yesterday and steps back over weekends: on a Monday it gives the Friday
            // before, on a Sunday also that Friday.
            DateTime day = DateTime.Now.Date.AddDays(-1);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday) day = day.AddDays(-1);
            return day;
        }

        private DataRow WorkResume(string idEmployee, DateTime day)
        {
            // Reads from the day's midnight to 23:59:59; Single fails the fact if the day has no
            // row or more than one.
            return _svc.Logic.DbMethods.GetWorkResume(day, day.AddDays(1).AddSeconds(-1), idEmployee).Rows.Cast<DataRow>().Single();
        }

        private static string Time(DataRow row, string column)
        {
            // Hour fields hold durations as datetimes, so 8 hours reads "08:00".
            return Convert.ToDateTime(row[column]).ToString("HH:mm");
        }

        [Fact]
        public void ImportAndRecalcComputeTheScheduledDayOfTwoEmployees()
        {
            DateTime day = LastWeekday();
            // The whole days from that weekday to today, e.g. 3 when today is Monday and the day
            // is Friday.
            int daysBack = (DateTime.Now.Date - day).Days;
            string[] ids = EmployeesOnDaySchedule(day, 101, 102);
            // The night shift as the back office's parameters give it.
            _svc.SetParameter("initHourNightShift", "2000-01-01 22:00:00");
            // The night shift runs from 22:00 to 07:00; only the time part of the value counts
            // here, and none of these punches fall in it.
            _svc.SetParameter("endHourNightShift", "2000-01-01 07:00:00");
            Terminal(4411, (101, day.AddHours(8).AddMinutes(58), 0), (101, day.AddHours(18).AddMinutes(3), 1),
                (102, day.AddHours(9).AddMinutes(40), 0), (102, day.AddHours(19).AddMinutes(30), 1));

            // The first task reaches one day further back than the second, e.g. 4 days against 3.
            _svc.RunDueTask(_svc.AddDueTask("6873f7f2-e8c2-4629-8b64-caa930dbdcb8", daysBack: daysBack + 1));
            // Its results are read back by WorkResume and the ExtraHours query below.
            _svc.RunDueTask(_svc.AddDueTask("7d01f826-bdfd-41da-b566-d086514c4c6c", daysBack: daysBack));

            // 8:58-18:03: the 8 hours and 1:05 extra; 9:40-19:30: 8 hours, 1:50 extra, 25 minutes late past the tolerance.
            Assert.Equal(new[] { "08:00 01:05 False 00:00", "08:00 01:50 True 00:25" },
                ids.Select(id => WorkResume(id, day)).Select(r => string.Join(" ", Time(r, "efectiveWorkHours"), Time(r, "extraHours"), r["late"], Time(r, "lateTime"))));
            // The extra hours stored (in hours, text in the service's culture): the first hour and the rest.
            Assert.Equal(new[] { 1.08, 1.83 }, ids.Select(id => Math.Round(_svc.Table("SELECT quantity FROM ExtraHours WHERE idEmployees = @id AND deletedAt IS NULL", ServiceFixture.P("@id", id)).Rows
                .Cast<DataRow>().Sum(r => double.Parse(r[0].ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture)), 2)));
        }

        /// <summary>
        /// Here a third task type, limited to this one employee, runs between the two used above.
        /// </summary>
        [Fact]
        public void RecalcMovementsKeepsTheEntryAndExitOfTheScheduledDay()
        {
            DateTime day = LastWeekday();
            int daysBack = (DateTime.Now.Date - day).Days;
            string id = EmployeesOnDaySchedule(day, 103)[0];
            Terminal(4412, (103, day.AddHours(8).AddMinutes(58), 0), (103, day.AddHours(18).AddMinutes(3), 1));
            _svc.RunDueTask(_svc.AddDueTask("6873f7f2-e8c2-4629-8b64-caa930dbdcb8", daysBack: daysBack + 1));

            // allEmployees false plus the AddCloudServiceEmployees row that follows limit this
            // task to employee 103.
            string idTask = _svc.AddDueTask("88f5304b-b660-484f-b31b-e81493ccd8cd", daysBack: daysBack, allEmployees: false);
            _svc.Logic.DbMethods.AddCloudServiceEmployees(id, idTask);
            _svc.RunDueTask(idTask);
            _svc.RunDueTask(_svc.AddDueTask("7d01f826-bdfd-41da-b566-d086514c4c6c", daysBack: daysBack));

            // Exactly two live movements must remain, in date order: the 8:58 entry and then the
            // 18:03 exit.
            Assert.Equal(new[] { EntryWork, ExitWork }, _svc.Table("SELECT movimentType FROM Moviments WHERE idEmployee = @id AND deletedAt IS NULL ORDER BY date", ServiceFixture.P("@id", id)).Rows
                .Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("08:00", Time(WorkResume(id, day), "efectiveWorkHours"));
        }

        [Fact]
        public void PhcCanteenTaskPutsTheDishesOnThePhcMenu()
        {
            // The PHC task is queued first, which builds the PHC and canteen databases on first
            // use, so the canteen tables exist before the rows below go in.
            string idTask = _svc.AddDuePhcTask("23b969b5-500c-4d36-9922-059586f2e303");
            DateTime tomorrow = DateTime.Now.Date.AddDays(1);
            // The canteen database is one per server: an earlier run's rows go first.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_svc.Cantina, CommandType.Text, "DELETE FROM ementas WHERE u_ementa IN ('Bacalhau com natas', 'Prato antigo')");
            // One dish at noon tomorrow and one 30 days before tomorrow, i.e. 29 days ago, which
            // lies outside the two-week window.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_svc.Cantina, CommandType.Text, "INSERT INTO ementas (data, u_ementa) VALUES (@day, 'Bacalhau com natas'), (@old, 'Prato antigo')",
                ServiceFixture.P("@day", tomorrow.AddHours(12)), ServiceFixture.P("@old", tomorrow.AddDays(-30)));

            _svc.RunDueTask(idTask);

            // Only the dishes of the last two weeks on, on their day of the menu "Menu - PHC".
            DataTable plates = _svc.Table("SELECT p.name, mp.date FROM CanteenMenuPlates mp JOIN CanteenPlates p ON p.id = mp.idCanteenPlates JOIN CanteenMenu m ON m.id = mp.idCanteenMenu " +
                "WHERE m.name = 'Menu - PHC' AND mp.deletedAt IS NULL");
            // Joining every row with ';' makes the fact also fail on any extra plate, so the old
            // dish must be missing.
            Assert.Equal("Bacalhau com natas " + tomorrow.ToString("yyyy-MM-dd"), string.Join(";", plates.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDateTime(r[1]).ToString("yyyy-MM-dd"))));
        }

        [Fact]
        public void StatisticsTaskStoresWhoIsOnVacationAndWhoElse()
        {
            string idOnVacation = _svc.AddEmployee(104, "Ferias"), idOther = _svc.AddEmployee(105, "Outro");
            // The vacation runs from yesterday to tomorrow, so it covers today; it is approved at
            // both levels.
            string idVacation = Guid.NewGuid().ToString();
            _svc.Sql("INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, comments, approved, approvedBySuperior, createdAt) VALUES (@id, @start, @end, 3, '', 1, 1, GETDATE())",
                ServiceFixture.P("@id", idVacation), ServiceFixture.P("@start", DateTime.Now.Date.AddDays(-1)), ServiceFixture.P("@end", DateTime.Now.Date.AddDays(1)));
            _svc.Sql("INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations, createdAt) VALUES (NEWID(), @employee, @id, GETDATE())",
                ServiceFixture.P("@employee", idOnVacation), ServiceFixture.P("@id", idVacation));
            // A fresh service object is built after the vacation rows are added and before the
            // task runs.
            _svc.Service = _svc.NewService();

            _svc.RunDueTask(_svc.AddDueTask("23b969b5-500c-4d36-9922-059586f2e2fc"));

            // Single requires exactly one live statistics row dated today or later.
            DataRow today = _svc.Table("SELECT employeesVacation, employeesOthers FROM Statistics WHERE date >= @today AND deletedAt IS NULL", ServiceFixture.P("@today", DateTime.Now.Date)).Rows.Cast<DataRow>().Single();
            // Split(';') compares whole ids, so one id can't match as part of another.
            Assert.Contains(idOnVacation, today["employeesVacation"].ToString().Split(';'));
            Assert.Contains(idOther, today["employeesOthers"].ToString().Split(';'));
            // The employee on vacation must appear only in the vacation list, not among the
            // others.
            Assert.DoesNotContain(idOnVacation, today["employeesOthers"].ToString().Split(';'));
        }

        /// <summary>
        /// Unlike the vacation fact, the service is not rebuilt here, so the employee and movement
        /// are added while the existing service object stays in place.
        /// </summary>
        [Fact]
        public void StatisticsTaskCountsTodaysEntryOfAnEmployeeAddedWhileTheServiceRuns()
        {
            string id = _svc.AddEmployee(107, "Entrou");
            // The entry is dated two seconds ago, so it falls within today.
            Call(_svc.Logic.DbMethods, "addMoviment", ("date", DateTime.Now.AddSeconds(-2)), ("idEmp", id), ("movimentType", EntryWork), ("device", "1b427d1e-48e0-43b4-b960-30020af78eaa"),
                ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));

            _svc.RunDueTask(_svc.AddDueTask("23b969b5-500c-4d36-9922-059586f2e2fc"));

            DataRow today = _svc.Table("SELECT employeesIn, employeesOthers FROM Statistics WHERE date >= @today AND deletedAt IS NULL", ServiceFixture.P("@today", DateTime.Now.Date)).Rows.Cast<DataRow>().Single();
            Assert.Contains(id, today["employeesIn"].ToString().Split(';'));
            Assert.DoesNotContain(id, today["employeesOthers"].ToString().Split(';'));
        }

        [Fact]
        public void CsvExportWritesTheImportedPunches()
        {
            // Yesterday may be a weekend day; the export doesn't depend on a schedule.
            DateTime day = DateTime.Now.Date.AddDays(-1);
            string id = _svc.AddEmployee(106, "Exportado");
            Terminal(4413, (106, day.AddHours(7).AddMinutes(45), 0), (106, day.AddHours(16).AddMinutes(10), 1));
            // Reaching back 2 days covers yesterday's punches.
            _svc.RunDueTask(_svc.AddDueTask("6873f7f2-e8c2-4629-8b64-caa930dbdcb8", daysBack: 2));
            string file = Path.Combine(_svc.Work, "imported.csv");
            // Does nothing when the work folder already exists.
            Directory.CreateDirectory(_svc.Work);

            _svc.RunDueTask(_svc.AddDueTask("23b969b5-500c-4d36-9922-059586f2e308", fileName: file));

            string written = File.ReadAllText(file);
            // Each punch is one CSV field in quotes, with the inner quotes doubled:
            // "106,""yyyy-MM-dd 07:45:00.000""".
            Assert.Contains("\"106,\"\"" + day.ToString("yyyy-MM-dd") + " 07:45:00.000\"\"\"", written);
            Assert.Contains("\"106,\"\"" + day.ToString("yyyy-MM-dd") + " 16:10:00.000\"\"\"", written);
            // Both imported punches must be marked exported by the export task.
            Assert.Equal(2, _svc.Table("SELECT COUNT(*) FROM Moviments WHERE idEmployee = @id AND exported = 1", ServiceFixture.P("@id", id)).Rows[0][0]);
        }

        [Fact]
        public void ServiceStartedTheReadmeWayBacksUpTheDatabase()
        {
            // The service's build output as it is (with its key file), in a folder of its own.
            string folder = Path.Combine(_svc.Work, "ixbeDex");
            // The build output is found relative to the repository root that the fixture works
            // out.
            string built = Path.Combine(ServiceFixture.Root, "ixbeDex", "bin", "Debug", "net48");
            foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
            {
                // Cutting the built folder's path and its separator leaves the relative path, e.g.
                // x86/lib.dll, which is rebuilt under the new folder.
                string copy = Path.Combine(folder, file.Substring(built.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // The key file must ship with the build output, since the settings are encoded with
            // it.
            Assert.True(File.Exists(Path.Combine(folder, "BrandingItens.dll")));

            // The settings program run, the database given, OK; its AppSettings.txt copied beside ixbeDex.exe.
            string settingsFolder = Path.Combine(_svc.Work, "settings-readme");
            Directory.CreateDirectory(settingsFolder);
            string previousDirectory = Environment.CurrentDirectory;
            // The settings program runs with the settings folder as its current directory, and its
            // AppSettings.txt is copied from there afterwards.
            Environment.CurrentDirectory = settingsFolder;
            try
            {
                var sql = new SqlServerFixture();
                // The server, database, login and password are given as values of the settings
                // form's fields.
                SettingsRun.Start(new[] { "textEditServer=127.0.0.1," + sql.Port, "textEditDatabase=" + _svc.Database, "textEditLogin=sa", "textEditPassword=" + sql.Password },
                    true, System.Windows.Forms.DialogResult.Yes);
            }
            finally
            {
                // The previous directory is restored in finally, so the later facts see the same
                // current directory even if the run throws.
                Environment.CurrentDirectory = previousDirectory;
            }
            File.Copy(Path.Combine(settingsFolder, "AppSettings.txt"), Path.Combine(folder, "AppSettings.txt"));
            // The backup folder the settings program names: its own folder's BD.
            string backups = Path.Combine(Path.GetDirectoryName(typeof(SettingsRun).Assembly.Location), "BD");
            // Only zips written from one second before this point count, so backups from earlier
            // runs are not taken for this one.
            DateTime started = DateTime.Now.AddSeconds(-1);
            // The task is only queued; the separate service process's own timer runs it.
            _svc.AddDueTask("5fca278c-2f7c-467c-bc20-094aa4d92826");

            var start = new System.Diagnostics.ProcessStartInfo("mono", "ixbeDex.exe") { WorkingDirectory = folder, UseShellExecute = false };
            // MONO_IOMAP=all lets Mono resolve paths with backslashes or a different letter case.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The process gets the same terminal folder as the tests, so it loads the terminal
            // files written here.
            start.EnvironmentVariables["DEVICE_SIMULATOR_DIR"] = _svc.Terminals;
            string zip;
            using (var service = System.Diagnostics.Process.Start(start))
            {
                try
                {
                    // The first tick comes at second 0 of the next minute.
                    Func<string> backup = () => Directory.Exists(backups) ? Directory.GetFiles(backups, "timetrackDB_*.zip").FirstOrDefault(f => File.GetLastWriteTime(f) >= started) : null;
                    // 100 seconds leaves room for up to a minute's wait for the first tick plus
                    // the backup itself.
                    Assert.True(ServiceFixture.WaitFor(() => backup() != null, 100));
                    // The service must still be running when the backup appears.
                    Assert.False(service.HasExited);
                    zip = backup();
                }
                finally
                {
                    // Killed in finally, so a failed assert doesn't leave the process running.
                    service.Kill();
                }
            }
            // The zip holds the database's copy (the SQL Server stand-in's file of it).
            using (var archive = Ionic.Zip.ZipFile.Read(zip))
            using (var bak = new MemoryStream())
            {
                // The archive must hold exactly one entry, a .bak file.
                Assert.EndsWith(".bak", Assert.Single(archive.Entries).FileName);
                archive.Entries.Single().Extract(bak);
                // The first 15 bytes of the extracted entry are read as ASCII and compared with
                // the expected header.
                Assert.StartsWith("SQLite format 3", System.Text.Encoding.ASCII.GetString(bak.ToArray(), 0, 15));
            }
            // The backup folder lies beside the settings program, outside Work, so Dispose would
            // not remove this zip.
            File.Delete(zip);
        }

        [Fact]
        public void PhcCanteenEmployeesTaskAddsTheCanteenUsers()
        {
            string idTask = _svc.AddDuePhcTask("23b969b5-500c-4d36-9922-059586f2e305");
            // The canteen database is one per server: an earlier run's rows go first.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_svc.Cantina, CommandType.Text, "DELETE FROM utentes WHERE nome LIKE '% Cantina'");
            // One active user and one inactive user with status 'Saiu'; only the first should be
            // added.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_svc.Cantina, CommandType.Text,
                "INSERT INTO utentes (no, nome, empresa, tipo, dstatus, inactivo) VALUES ('9001', 'Carla Cantina', 'EMP1', 'Interno', 'Ativo', 0), ('9002', 'Saiu Cantina', 'EMP1', 'Interno', 'Saiu', 1)");

            _svc.RunDueTask(idTask);

            DataTable added = _svc.Table("SELECT name, rhEmployeeNumber, employeeGroup, employeeGroupDescription FROM Employees WHERE name LIKE '% Cantina' AND deletedAt IS NULL");
            // empresa becomes employeeGroup, no becomes rhEmployeeNumber and tipo becomes
            // employeeGroupDescription; the single joined row also proves the inactive user was
            // skipped.
            Assert.Equal("Carla Cantina 9001 EMP1 Interno", string.Join(";", added.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray))));
        }

        [Fact]
        public void PhcCanteenExportWritesTheReservations()
        {
            string idEmployee = _svc.AddEmployee(107, "Reserva Cantina");
            // The group, its description and the position 'Ativo' are expected back as empresa,
            // tipo and dstatus in cmarcacoes.
            _svc.Sql("UPDATE Employees SET employeeGroup = 'EMP2', employeeGroupDescription = 'Externo', position = 'Ativo' WHERE idEmployees = @id", ServiceFixture.P("@id", idEmployee));
            string idMenu = Guid.NewGuid().ToString(), idPlate = Guid.NewGuid().ToString(), idMenuPlate = Guid.NewGuid().ToString();
            // The menu day is two days ahead, and that date is expected back as rdata.
            DateTime day = DateTime.Now.Date.AddDays(2);
            _svc.Sql("INSERT INTO CanteenMenu (id, name, createdAt) VALUES (@id, 'Almoco', GETDATE())", ServiceFixture.P("@id", idMenu));
            _svc.Sql("INSERT INTO CanteenPlates (id, name, createdAt) VALUES (@id, 'Arroz de pato', GETDATE())", ServiceFixture.P("@id", idPlate));
            _svc.Sql("INSERT INTO CanteenMenuPlates (id, date, idCanteenMenu, idCanteenPlates, submenuNumber, createdAt) VALUES (@id, @day, @menu, @plate, 1, GETDATE())",
                ServiceFixture.P("@id", idMenuPlate), ServiceFixture.P("@day", day), ServiceFixture.P("@menu", idMenu), ServiceFixture.P("@plate", idPlate));
            // The reservation is not canceled and sendToPhc is 0, so the export task still has it
            // to send.
            _svc.Sql("INSERT INTO CanteenMenuReservations (id, idCanteenMenuPlates, idEmployees, dateReservation, canceled, sendToPhc, createdAt) VALUES (NEWID(), @plate, @employee, GETDATE(), 0, 0, GETDATE())",
                ServiceFixture.P("@plate", idMenuPlate), ServiceFixture.P("@employee", idEmployee));
            string idTask = _svc.AddDuePhcTask("23b969b5-500c-4d36-9922-059586f2e304");
            // Rows for this name from an earlier run are removed, so only this run's row is read
            // back.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_svc.Cantina, CommandType.Text, "DELETE FROM cmarcacoes WHERE nome = 'Reserva Cantina'");

            _svc.RunDueTask(idTask);

            DataTable sent = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(_svc.Cantina, CommandType.Text, "SELECT empresa, nome, no, dstatus, tipo, ementa, rdata, marcada FROM cmarcacoes WHERE nome = 'Reserva Cantina'").Tables[0];
            // The first six columns are joined as they are, rdata is cut to its date and marcada
            // must read True.
            Assert.Equal("EMP2 Reserva Cantina 107 Ativo Externo Arroz de pato " + day.ToString("yyyy-MM-dd") + " True",
                string.Join(";", sent.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Take(6)) + " " + Convert.ToDateTime(r["rdata"]).ToString("yyyy-MM-dd") + " " + r["marcada"])));
            // After the export the reservation is flagged sendToPhc = 1.
            Assert.Equal(1, _svc.Table("SELECT COUNT(*) FROM CanteenMenuReservations WHERE idEmployees = @id AND sendToPhc = 1", ServiceFixture.P("@id", idEmployee)).Rows[0][0]);
        }
    }
}
