/*
 * Tests of the data layer on a fresh SQL Server database, one per test, each got from
 * LogicDatabase's Create with its own prefix and shared through the SqlServer collection fixture.
 * The first test builds a Logic directly against a database name that does not exist yet and reads
 * back the version stamp and the start-up lookup tables. The others add rows through DataLayer,
 * some with LogicDatabase's Call given a method name and named values, then read them back through
 * the same queries the back office and portal use. Where a check goes through Logic.Core rather
 * than DataLayer, the cached tables in logic.Parameters.AllAuxTab are refilled first.
 */
using System;
using System.Data;
using System.Linq;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// Data.AuxTables and Data.Schedules through DataLayer: the start-up lookups, login, schedules,
    /// holidays and the database version check.
    /// </summary>
    [Collection("SqlServer")]
    public class AuxTablesDataTests
    {
        /// <summary>
        /// Ids of roles expected among the base rows; the version test checks that the first is in
        /// the Roles table, and the login test gives the second to the user.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        private const string ManagerRole = "1a59de1f-1038-4d53-8480-4c89d6f717dc";
        private readonly SqlServerFixture _sql;

        public AuxTablesDataTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void VersionCheckCreatesTheDatabaseThenUpdatesIt()
        {
            // A new database name per run, so the first Logic below finds no database and has to
            // create it.
            string connectionString = _sql.ConnectionString(_sql.NewDatabaseName("ver"));
            // The last argument is the program version; after the Logic is built the stored
            // version must equal it.
            Logic logic = new Logic("", "", connectionString, false, AppDomain.CurrentDomain.BaseDirectory, "PT", "6.0.0.0");
            Assert.Equal("6.0.0.0", UtilsDatabase.GetDatabaseVersion(connectionString));

            // The start-up lookups of the back office and portal, from the base rows.
            DataLayer.AllAuxTables aux = logic.DbMethods.getAllAuxTables(false, true, "", true);
            Assert.Contains(aux.Roles.Rows.Cast<DataRow>(), r => r["idRoles"].ToString() == AdminRole);
            Assert.True(aux.Functions.Rows.Count > 0);
            Assert.True(aux.MovimentsType.Rows.Count > 0);
            Assert.True(aux.BreakType.Rows.Count > 0);
            Assert.Contains(aux.Parameters.Rows.Cast<DataRow>(), r => r["name"].ToString() == "DatabaseEncrypted");

            // A newer program runs update.sql on it and stamps its version; an older one leaves it.
            new Logic("", "", connectionString, false, AppDomain.CurrentDomain.BaseDirectory, "PT", "6.1.0.0");
            Assert.Equal("6.1.0.0", UtilsDatabase.GetDatabaseVersion(connectionString));
            new Logic("", "", connectionString, false, AppDomain.CurrentDomain.BaseDirectory, "PT", "6.0.5.0");
            Assert.Equal("6.1.0.0", UtilsDatabase.GetDatabaseVersion(connectionString));
        }

        [Fact]
        public void LoginFindsTheUserWithHisRolesAndFunctionsAndSavesSchedulesAndHolidays()
        {
            Logic logic = Create(_sql, "aux");
            DataLayer.DataLayer db = logic.DbMethods;

            // Login, as the portal's FormLogin reads it.
            string idEmployee = (string)Call(db, "AddOrUpdateEmployee", ("number", 1), ("name", "Ana"), ("enable", true), ("insert", true));
            string idUser = (string)Call(db, "addUsers", ("name", "Ana"), ("login", "ana"), ("password", "secret"), ("active", true), ("idEmployee", idEmployee));
            db.addUserRoles(idUser, ManagerRole);
            string function = db.GetAllFunctions().Rows[0]["idFunctions"].ToString();
            db.AddUserFunctions(idUser, function);

            // A wrong password gives an empty table, not an error.
            Assert.Equal(0, db.getUsers("ana", "wrong").Rows.Count);
            DataRow login = db.getUsers("ana", "secret").Rows.Cast<DataRow>().Single();
            Assert.Equal(idUser, login["idUsers"].ToString());
            // The login row carries both the user's active flag and the employee's enable flag,
            // each set true above.
            Assert.True(Convert.ToBoolean(login["active"]) && Convert.ToBoolean(login["enable"]));
            Assert.Equal(ManagerRole, db.GetUserRoles(idUser).Rows.Cast<DataRow>().Single()["idRoles"].ToString());
            Assert.Equal(function, db.GetUserFunctions(idUser).Rows.Cast<DataRow>().Single()["idFunctions"].ToString());
            // The administrator role holds every function.
            Assert.Equal(db.GetAllFunctions().Rows.Count, db.GetRoleFunctions(AdminRole).Rows.Count);

            // A schedule with its lunch break.
            DateTime day = new DateTime(1900, 1, 1);
            string idSchedule = (string)Call(db, "addSchedules", ("name", "Day"), ("minWorkHours", day.AddHours(8)), ("entryHour", day.AddHours(9)), ("exitHour", day.AddHours(18)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", "D1"), ("enabled", true), ("availableToAllDepartments", true));
            // The id passed second is of a row in the base data; the read-back below gives the
            // break that row's name and a duration of one hour from the first time given.
            db.addSchedulesBreaks(idSchedule, "272a6f64-53aa-4a69-bb2b-f7001d26bc4e", day.AddHours(1), day.AddHours(13), day.AddHours(14), day, day, day, day, true, true);

            DataRow schedule = db.GetSchedule(idSchedule).Rows[0];
            Assert.Equal("Day", schedule["name"]);
            // The colorHtml value comes back in the column named color.
            Assert.Equal("#ffffff", schedule["color"]);
            Assert.Equal(9, Convert.ToDateTime(schedule["entryHour"]).Hour);
            DataRow lunch = db.getSchedulesBreaks(idSchedule).Rows.Cast<DataRow>().Single();
            Assert.Equal("Almoço", lunch["name"]); // PT_data.sql names it in Portuguese
            Assert.Equal(1, Convert.ToDateTime(lunch["duration"]).Hour);

            // Holidays: a fixed one holds every year, another only in its year.
            db.addHolidays(25, 12, 0, true, "Christmas", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", false);
            db.addHolidays(1, 5, 2026, false, "Labour", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", false);
            Assert.Equal(new[] { "Christmas", "Labour" }, db.getAllHolidays().Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n).ToArray());
            // VerifyHolidays reads the logic's cached tables, so the holidays and employee just
            // added are loaded into them first.
            logic.Parameters.AllAuxTab.Holidays = db.getAllHolidays();
            logic.Parameters.AllAuxTab.Employees = db.getAllEmployeesDetails("");
            // 2031-12-25 matches the fixed holiday, 2026-05-01 the dated one, and 2027-05-01
            // matches neither, since the dated one holds only in 2026.
            Assert.True(logic.Core.VerifyHolidays(new DateTime(2031, 12, 25), idEmployee));
            Assert.True(logic.Core.VerifyHolidays(new DateTime(2026, 5, 1), idEmployee));
            Assert.False(logic.Core.VerifyHolidays(new DateTime(2027, 5, 1), idEmployee));
        }

        [Fact]
        public void APasswordChangeClearsTheChangeAtNextLoginFlag()
        {
            DataLayer.DataLayer db = Create(_sql, "pass").DbMethods;
            // The user starts with changePasswordNextLogin set.
            string idUser = (string)Call(db, "addUsers", ("name", "Rui"), ("login", "rui"), ("password", "first"), ("active", true), ("changePasswordNextLogin", true));

            db.changeUsersPass(idUser, "second");

            // Login with the new password finds the row, which shows the password was replaced as
            // well as the flag cleared.
            DataRow login = db.getUsers("rui", "second").Rows.Cast<DataRow>().Single();
            Assert.False(Convert.ToBoolean(login["changePasswordNextLogin"]));
        }

        [Fact]
        public void AServiceIsStoredAsTheBackOfficeAddsIt()
        {
            DataLayer.DataLayer db = Create(_sql, "service").DbMethods;

            // As DetailServices adds it.
            string id = db.AddScalesServices("34ecb278-a5de-463c-b623-f35231f15a07", "Limpeza", 0, "Escritorios", 1, 3, 12, 12, "0", "", "", "623e6c22-5f51-469d-851e-818b95d5bf33", "",
                DateTime.Now, DateTime.Now, "", "", "", -1, "", "", "", "", "", "", "", "", "", 8);

            Assert.Equal("Limpeza", db.GetScalesServices(id).Rows.Cast<DataRow>().Single()["name"]);
        }
    }
}
