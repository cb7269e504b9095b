/*
 * Exercises the time-tracking logic directly, without forms. Each test creates a Logic over a new
 * database and, where it needs one, seeds a scheduled employee through data-layer methods, some
 * called by parameter name through LogicDatabase.Call. It then runs one Core, Reporting, Absences
 * or Primavera entry point and reads the stored results back. Recalculation tests go through
 * RecalcData, which leaves a work-resume row per day that WorkResume fetches. The hour-bank tests
 * insert package rows and check the derived balance or weekly total. The last test writes a
 * fixed-width export file to a temporary folder and deletes it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// 003's rules through Core against a database the code created: the day's work resume,
    /// the hour bank, absence and vacation days, and the payroll export.
    /// </summary>
    [Collection("SqlServer")]
    public class CoreTests
    {
        /// <summary>
        /// Movement-type, city and device ids as the database holds them; assertions compare stored
        /// columns against these strings.
        /// </summary>
        private const string EntryWork = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";
        private const string ExitWork = "15fdeb65-f005-4af2-bce3-b65007b2044a";
        private const string AllCities = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
        private const string Portal = "1b427d1e-48e0-43b4-b960-30020af78eaa";
        private const string Fault = "64696ecc-4ffd-4e76-b646-67b947444cbb";
        private readonly SqlServerFixture _sql;

        public CoreTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        /// <summary>
        /// An employee of a department whose profile plans a 9:00-18:00 schedule (8 hours, entry
        /// tolerance 15 minutes) on every day of the month.
        /// </summary>
        internal static string EmployeeOnDaySchedule(Logic logic, DateTime month, int number)
        {
            DataLayer.DataLayer db = logic.DbMethods;
            // Schedule times are stored as times on a fixed base day; only the time part counts,
            // so t.AddHours(9) stands for 9:00.
            DateTime t = new DateTime(1900, 1, 1);
            string idSchedule = (string)Call(db, "addSchedules", ("name", "Day"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)),
                ("startEntryHour", t.AddHours(2)), ("stopEntryHour", t.AddMinutes(15)), ("startExitHour", t.AddHours(2)), ("stopExitHour", t.AddHours(4)),
                ("colorHtml", "#ffffff"), ("textColor", "#000000"), ("abbrev", "D"), ("code", "D" + number), ("enabled", true), ("availableToAllDepartments", true), ("hourToChangeDay", t));
            string idProfile = db.addProfile("Profile " + number, "", "", "P" + number, true, true);
            // All 31 day columns name the schedule, so every day of the month is planned whatever
            // the month's length.
            string idMonth = (string)Call(db, "addMonthSchedules", Enumerable.Range(1, 31).Select(d => ("day" + d, (object)idSchedule)).ToArray());
            db.addProfileMonthSchedule(month.Year, month.Month, idProfile, idMonth);
            string idDepartment = db.addDepartment("", "Department " + number, "", "D" + number, "");
            // Joined a year before the month, and the profile assignment below runs a year either
            // side, so the whole month is covered.
            string idEmployee = (string)Call(db, "AddOrUpdateEmployee", ("number", number), ("name", "Employee " + number), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", month.AddYears(-1)));
            db.addEmployeeProfile(idEmployee, idProfile, month.AddYears(-1), month.AddYears(1));
            // The cached employee list is reloaded so later Core calls see the new employee.
            logic.Parameters.AllAuxTab.Employees = db.getAllEmployeesDetails("");
            return idEmployee;
        }

        private static DataRow WorkResume(Logic logic, string idEmployee, DateTime day)
        {
            // Covers midnight to one second before the next midnight; Single fails if the day has
            // no resume row or more than one.
            return logic.DbMethods.GetWorkResume(day, day.AddDays(1).AddSeconds(-1), idEmployee).Rows.Cast<DataRow>().Single();
        }

        private static TimeSpan Time(DataRow row, string column)
        {
            // Durations come back as date values, so only their time of day is compared.
            return Convert.ToDateTime(row[column]).TimeOfDay;
        }

        [Fact]
        public void RecalcDataStoresTheDayWithWorkedTimeExtraHoursLatenessAndFaults()
        {
            Logic logic = Create(_sql, "core");
            DateTime day = new DateTime(2026, 3, 4);
            string idEmployee = EmployeeOnDaySchedule(logic, day, 1);
            string idDevice = (string)Call(logic.DbMethods, "addDevices", ("name", "Entrance"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            // The terminal's punches, typed entry/exit by the automatic analysis of the day.
            foreach (DateTime punch in new[] { day.AddHours(9).AddMinutes(30), day.AddHours(19) })
            {
                Call(logic.DbMethods, "addMoviment", ("date", punch), ("idEmp", idEmployee), ("movimentType", ""), ("device", idDevice), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
            // With automatic analysis on, RecalcData types the two untyped punches as entry and
            // exit, which the first assertion checks.
            logic.Parameters.ParametersDto.AutomaticAnalyseMovs = true;

            // The range covers the punched day and the day after, so both get a resume row.
            logic.Core.RecalcData(null, idEmployee, day, day.AddDays(1), false, true, null);

            Assert.Equal(new[] { EntryWork, ExitWork }, logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, day, day.AddDays(1)).Rows.Cast<DataRow>().Select(r => r["movimentType"].ToString()).ToArray());
            // 9:30 to 19:00: the 8 expected hours, 1:30 extra, 15 minutes late past the tolerance.
            DataRow worked = WorkResume(logic, idEmployee, day);
            Assert.Equal(TimeSpan.FromHours(8), Time(worked, "expectedWorkHours"));
            Assert.Equal(TimeSpan.FromHours(8), Time(worked, "efectiveWorkHours"));
            Assert.Equal(TimeSpan.FromMinutes(90), Time(worked, "extraHours"));
            Assert.True((bool)worked["late"]);
            Assert.Equal(TimeSpan.FromMinutes(15), Time(worked, "lateTime"));
            Assert.False((bool)worked["fault"]);
            // The next day has the schedule and no punches: a fault.
            DataRow missed = WorkResume(logic, idEmployee, day.AddDays(1));
            Assert.True((bool)missed["fault"]);
            Assert.Equal(TimeSpan.Zero, Time(missed, "efectiveWorkHours"));

            // The day resume the portal's pages and the service's report read from it.
            DataTable result = new DataTable(), selected = new DataTable(), other = new DataTable();
            // Most ref tables share one throwaway DataTable; only result and selected are checked.
            Reporting.logicReportGeneral.ConsultData(logic, new System.Collections.ArrayList { idEmployee }, day, day.AddDays(1), false, false, false, false, false, false,
                ref result, ref other, ref other, ref other, ref other, ref selected, ref other, ref other, ref other, ref other, false, false, false, false, false, false);
            Assert.Equal("Employee 1", selected.Rows.Cast<DataRow>().Single()["name"]);
            // Each result row joins date, first entry, first exit, effective hours, lateness,
            // extra hours and fault flag. The second day has no punches, hence the blank times and
            // fault 1.
            Assert.Equal(new[] { "2026-03-04 09:30 19:00 08:00 00:15 01:30 0", "2026-03-05   00:00  00:00 1" },
                result.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["date"], r["movEntry1"], r["movExit1"], r["efectiveHours"], r["late"], r["extraHoursOriginalValue"], r["fault"])).ToArray());
        }

        [Fact]
        public void RecalculatingADayAgainReplacesItsExtraHoursDetails()
        {
            Logic logic = Create(_sql, "extra");
            DateTime day = new DateTime(2026, 3, 4);
            string idEmployee = EmployeeOnDaySchedule(logic, day, 5);
            Func<DateTime, string> punch = date => (string)Call(logic.DbMethods, "addMoviment", ("date", date), ("idEmp", idEmployee), ("movimentType", ""), ("device", Portal), ("workCode", "0"),
                ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            punch(day.AddHours(7));
            // The exit's id is kept so the punch can be marked ignored further down.
            string exit = punch(day.AddHours(19));
            logic.Parameters.ParametersDto.AutomaticAnalyseMovs = true;
            // Lists the day's extra-hour intervals and counts the ExtraHours rows not
            // soft-deleted. A recalculation that added rows instead of replacing them would change
            // the count and fail the comparison.
            Func<string> details = () => string.Join(" ", logic.DbMethods.GetWorkResumeExtraHoursDetails(WorkResume(logic, idEmployee, day)["idWorkResume"].ToString()).Rows.Cast<DataRow>()
                .Select(r => Convert.ToDateTime(r["extraStart"]).ToString("HH:mm") + "-" + Convert.ToDateTime(r["extraEnd"]).ToString("HH:mm"))) + ", extra hours rows: " +
                SqlHelper.ExecuteScalar(logic.DbMethods.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM ExtraHours WHERE deletedAt IS NULL");

            logic.Core.RecalcData(null, idEmployee, day, day.AddDays(1), false, true, null);
            string first = details();
            // A second recalculation with nothing changed must give the same intervals and the
            // same row count.
            logic.Core.RecalcData(null, idEmployee, day, day.AddDays(1), false, true, null);

            Assert.Equal("07:00-09:00 17:00-19:00, extra hours rows: 3", first);
            Assert.Equal(first, details());
            // The exit corrected to 18:30: the day's details are replaced.
            logic.DbMethods.setMovimentIgnored(exit, true);
            punch(day.AddHours(18.5));
            logic.Core.RecalcData(null, idEmployee, day, day.AddDays(1), false, true, null);
            Assert.Equal("07:00-09:00 17:00-18:30, extra hours rows: 3", details());
            // A weekly limit of 1 hour, already passed on the 4th, leaves the 5th no extra hours.
            logic.Parameters.ParametersDto.MaxExtraHoursWeek = 1;
            punch(day.AddDays(1).AddHours(7));
            punch(day.AddDays(1).AddHours(19));
            // Only the later day is recalculated; the earlier day's extra hours are already stored
            // and count toward the weekly limit.
            logic.Core.RecalcData(null, idEmployee, day.AddDays(1), day.AddDays(1), false, true, null);
            Assert.Equal(0, Convert.ToInt32(WorkResume(logic, idEmployee, day.AddDays(1))["HoursExtra"]));
        }

        [Fact]
        public void AMovementEnteredByHandIsStored()
        {
            Logic logic = Create(_sql, "manual");
            DateTime day = new DateTime(2026, 3, 4);
            string idEmployee = EmployeeOnDaySchedule(logic, day, 6);
            // As the back office's login leaves it.
            logic.Parameters.UserAutentication = new AutUser("", "admin", null, null, null, false, false, false, "", false, false, false, false, false, false, false, false);

            // 6 is the employee number given to EmployeeOnDaySchedule above; the single stored
            // movement must come out typed as an entry.
            logic.Core.NewMoviment(Portal, 0, day.AddHours(9), 6, 0, true, "0", false, -1);

            Assert.Equal(EntryWork, logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, day, day.AddDays(1)).Rows.Cast<DataRow>().Single()["movimentType"].ToString());

            // A justification with an apostrophe is stored as typed.
            Call(logic.DbMethods, "addMoviment", ("date", day.AddHours(18)), ("idEmp", idEmployee), ("movimentType", ExitWork), ("device", Portal), ("just", "Doctor's appointment"), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            // A plain query by movement type is enough because this is the only exit movement in
            // the database.
            Assert.Equal("Doctor's appointment", SqlHelper.ExecuteScalar(logic.DbMethods.ConnectionString, CommandType.Text, "SELECT justification FROM Moviments WHERE movimentType = '" + ExitWork + "'"));
        }

        /// <summary>The dashboard's status of an employee with no schedule today follows today's latest movement.</summary>
        [Fact]
        public void AnEmployeeWithoutScheduleTakesTheStatusOfTodaysLastMovement()
        {
            Logic logic = Create(_sql, "lastmovs");
            logic.Parameters.UserAutentication = new AutUser("", "admin", null, null, null, false, false, false, "", false, false, false, false, false, false, false, false);
            string idEmployee = (string)Call(logic.DbMethods, "AddOrUpdateEmployee", ("number", 9), ("name", "Employee 9"), ("idDepartment", logic.DbMethods.addDepartment("", "Works", "", "W", "")), ("enable", true), ("insert", true));
            // An entry, then an exit for break.
            foreach (var (at, type) in new[] { (DateTime.Now.Date, EntryWork), (DateTime.Now.Date.AddSeconds(1), "0570cc01-35b1-4060-a64b-dc047fcb5276") })
                Call(logic.DbMethods, "addMoviment", ("date", at), ("idEmp", idEmployee), ("movimentType", type), ("device", Portal), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            // Nine lists receive employees by status; the index of the list that holds the
            // employee is the status checked below.
            System.Collections.ArrayList[] l = Enumerable.Range(0, 9).Select(_ => new System.Collections.ArrayList()).ToArray();

            logic.Core.LoadEmployeesInfoBasedOnTheLastMovs(new System.Collections.ArrayList(), new System.Collections.ArrayList(), DateTime.Now, ref l[0], ref l[1], ref l[2], ref l[3], ref l[4], ref l[5], ref l[6], ref l[7], ref l[8]);

            // In, late, late out, on break, ...: on break only.
            Assert.Equal(new[] { 3 }, Enumerable.Range(0, 9).Where(i => l[i].Contains(idEmployee)));
        }

        [Fact]
        public void AFullDayAbsenceKeepsTheLaterDaysInTheBalance()
        {
            Logic logic = Create(_sql, "balance");
            DateTime monday = new DateTime(2026, 3, 2);
            string idEmployee = EmployeeOnDaySchedule(logic, monday, 7);
            // Punches on Monday and Wednesday; Tuesday gets a whole-day absence instead.
            foreach (DateTime day in new[] { monday, monday.AddDays(2) })
            {
                Call(logic.DbMethods, "addMoviment", ("date", day.AddHours(9)), ("idEmp", idEmployee), ("movimentType", EntryWork), ("device", Portal), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
                Call(logic.DbMethods, "addMoviment", ("date", day.AddHours(18)), ("idEmp", idEmployee), ("movimentType", ExitWork), ("device", Portal), ("workCode", "0"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }
            // The absence runs from Tuesday 0:00 to 23:59, with the Fault type.
            logic.DbMethods.addEmployeeAbsences(idEmployee, monday.AddDays(1), monday.AddDays(1).AddMinutes(23 * 60 + 59), 1, Fault, "", true, 0, 0, "", out _, true);
            logic.Core.RecalcData(null, idEmployee, monday, monday.AddDays(3), false, true, null);
            DataTable result = null, employees = null;

            // The end is one second before Thursday, so exactly Monday to Wednesday are reported
            // and all three dates must appear.
            Reporting.logicReportBalance.ConsultData(logic, "'" + idEmployee + "'", monday, monday.AddDays(3).AddSeconds(-1), true, true, ref result, ref employees);

            Assert.Equal(new[] { monday, monday.AddDays(1), monday.AddDays(2) }, result.Rows.Cast<DataRow>().Select(r => (DateTime)r["date"]).ToArray());
        }

        [Fact]
        public void AnHourBankDayIsListedToJustify()
        {
            Logic logic = Create(_sql, "justify");
            DateTime day = new DateTime(2026, 3, 4);
            string idEmployee = EmployeeOnDaySchedule(logic, day, 8);
            // A single 90-unit bank row on the day, the only one the justification query can
            // total.
            logic.DbMethods.InsertHoursPackageResume(idEmployee, 90, day, false, "28e78659-e182-484f-9a16-3db0aaffd012", false);

            Assert.Equal(90, Convert.ToInt32(logic.DbMethods.GetHoursPackageToJustificationByEmployee(idEmployee, day, day.AddDays(1)).Rows.Cast<DataRow>().Single()["total"]));
        }

        [Fact]
        public void HourBankBalanceCarriesTheCappedLastMonthAndAddsTheApprovedDays()
        {
            Logic logic = Create(_sql, "bank");
            DateTime month = new DateTime(2026, 3, 1);
            string idEmployee = EmployeeOnDaySchedule(logic, month, 2);
            DataLayer.DataLayer db = logic.DbMethods;
            const string packageHours = "28e78659-e182-484f-9a16-3db0aaffd012";
            // Worked through: last month's 300 is capped at 120 by HourPackageMaxMonthPass. The
            // rows passed true, 90 and -30, are added, and the 45 row passed false is left out, so
            // the balance is 120 + 90 - 30 = 180.
            db.InsertHoursPackage(idEmployee, month.AddMonths(-1), 300);
            db.InsertHoursPackageResume(idEmployee, 90, month.AddDays(3), true, packageHours, true);
            db.InsertHoursPackageResume(idEmployee, -30, month.AddDays(4), true, packageHours, true);
            db.InsertHoursPackageResume(idEmployee, 45, month.AddDays(5), false, packageHours, true);
            logic.Parameters.ParametersDto.HourPackageMaxMonthPass = 120;

            // Run for the tenth of the month, after all three daily rows.
            logic.Core.updateHoursPackageTable(idEmployee, month.AddDays(9), null, null);

            Assert.Equal(120 + 90 - 30, Convert.ToInt32(db.GetAllHoursPackageFiltrerByIdEmployeeAndDate(idEmployee, 3, 2026).Rows[0]["balance"]));
        }

        /// <summary>A week that starts in December takes its weekdays before the January schedule off the weekly target.</summary>
        [Fact]
        public void AWeekStartingInDecemberLeavesItsUnscheduledDaysOutOfTheTarget()
        {
            Logic logic = Create(_sql, "newyear");
            DateTime friday = new DateTime(2026, 1, 2);
            // Planned from Thursday 1 January only.
            string idEmployee = EmployeeOnDaySchedule(logic, friday, 10);
            Schedules schedule = new Schedules(logic, idEmployee, friday);
            schedule.SchedulesDto.MinWeekWorkHours = new DateTime(2001, 1, 2, 16, 0, 0);
            EmployeeParameters parameters = new EmployeeParameters(logic);
            parameters.InitialiseClassVariables();

            // Resumes the week containing the Friday; the total is stored on the Sunday, which the
            // assertion reads.
            logic.Core.ResumePackageHoursWeek(idEmployee, friday, schedule, false, false, "", parameters, null);

            // 40 hours less Monday 29 to Wednesday 31 December, 8 each; none worked.
            Assert.Equal(-16 * 60, Convert.ToInt32(logic.DbMethods.GetHoursPackageResumeDay(idEmployee, new DateTime(2026, 1, 4)).Rows[0]["total"]));
        }

        [Fact]
        public void AbsenceAndVacationDaysLeaveOutHolidays()
        {
            Logic logic = Create(_sql, "days");
            DateTime monday = new DateTime(2026, 3, 2);
            string idEmployee = EmployeeOnDaySchedule(logic, monday, 3);
            // A local holiday on Wednesday for all cities; the cached holiday table is reloaded so
            // the calculations see it.
            logic.DbMethods.addHolidays(4, 3, 2026, false, "Local", "", AllCities, false);
            logic.Parameters.AllAuxTab.Holidays = logic.DbMethods.getAllHolidays();

            // Monday to Friday is five weekdays; with the Wednesday holiday left out, four remain.
            Assert.Equal(4, new Absences(logic).CalculateNumbDays(idEmployee, monday, monday.AddDays(4)));

            foreach (DateTime day in new[] { monday.AddDays(1), monday.AddDays(2) })
            {
                // Vacations on Tuesday and on the Wednesday holiday.
                logic.DbMethods.addEmployeeVacations(idEmployee, day, day, 1, "", true, "", out _, true);
            }
            logic.Core.RecalcData(null, idEmployee, monday, monday.AddDays(3), false, false, null);

            // No punches on any of the three days: a fault, a vacation day, a holiday.
            Assert.True((bool)WorkResume(logic, idEmployee, monday)["fault"]);
            DataRow vacation = WorkResume(logic, idEmployee, monday.AddDays(1));
            Assert.True((bool)vacation["onVacancies"]);
            Assert.False((bool)vacation["fault"]);
            Assert.Equal(TimeSpan.Zero, Time(vacation, "expectedWorkHours"));
            DataRow holiday = WorkResume(logic, idEmployee, monday.AddDays(2));
            Assert.True((bool)holiday["isHoliday"]);
            Assert.False((bool)holiday["fault"]);
            // A year's summary classified by hand keeps its total, half days included.
            string idSummary = logic.DbMethods.AddVacationsResume(idEmployee, 2025, 22.5, 0, 0, "", "", true);
            // Marked as manually classified by direct SQL, so CalcVacationsResume must keep the
            // 22.5 total it was given.
            SqlHelper.ExecuteNonQuery(logic.DbMethods.ConnectionString, CommandType.Text, "UPDATE VacationsResume SET manualyClassified = 1 WHERE idVacationsResume = '" + idSummary + "'");
            logic.Core.CalcVacationsResume(idEmployee, 2025);
            Assert.Equal(22.5, Convert.ToDouble(logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, 2025).Rows[0]["total"]));
        }

        [Fact]
        public void PrimaveraFileHoldsOneFixedWidthLinePerAbsenceRow()
        {
            DataTable rows = new DataTable();
            foreach (string column in new[] { "HorasFaltas", "Funcionario", "Data", "Codigo", "Duracao", "Horas", "Subs.Alimentacao", "Subs.Turno", "ExcluiEstatisticas", "ExcluiProcessamento" })
            {
                rows.Columns.Add(column);
            }
            // Of the three rows only the first and third appear in the expected file; the second
            // has blank type, employee and code.
            rows.Rows.Add("F", "42", new DateTime(2026, 3, 5).ToString(), "001", "8.5", "H", "S", "N", "0", "1");
            rows.Rows.Add("", "", new DateTime(2026, 3, 6).ToString(), "", "1", "H", "S", "N", "0", "1");
            rows.Rows.Add("F", "1234567", new DateTime(2026, 3, 9).ToString(), "002", "4", "H", "N", "N", "0", "0");
            // A unique temporary folder, deleted in finally even when an assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), "primavera-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                new Primavera().generateFile(rows, "faltas.txt", folder, "", false);

                // Traced on the first line: F, the employee 42 right-aligned in ten characters,
                // the date as 05032026, code 001, the duration right-aligned in six, then H, S, N
                // and the ExcluiProcessamento value 1.
                Assert.Equal(new[] { "F        4205032026001   8.5HSN1", "F   123456709032026002     4HNN0" }, File.ReadAllLines(Path.Combine(folder, "faltas.txt")));
                // A row without its date stops the file, and the caller is told.
                rows.Rows.Add("F", "43", "", "003", "8", "H", "S", "N", "0", "1");
                Assert.Throws<FormatException>(() => new Primavera().generateFile(rows, "faltas.txt", folder, "", false));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
