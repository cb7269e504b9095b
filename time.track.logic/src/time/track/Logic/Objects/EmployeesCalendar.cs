/*
 * Builds a day-by-day calendar for one or more employees over a date range, giving each day its
 * schedule, vacation and absence state, holiday and weekend flags, and the text and back colors to
 * show. The same class is both the builder, holding a Logic, and the row it returns.
 * GetListEmployeesCalendar fills the shared employee cache in Logic.Parameters when it is empty,
 * then fetches work-resume schedules, absences and vacations once, for a window widened by a day
 * on each side. It then walks each employee and each day, filtering those tables in memory. A day
 * that throws is logged and left out, and the walk goes on.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Objects;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic.Objects
{
    /// <summary>
    /// Rows returned by GetListEmployeesCalendar are instances of this class built with the
    /// caller's Logic; only their data properties differ from the builder's.
    /// </summary>
    public class EmployeesCalendar
    {
        #region Proporties 

        /// <summary>
        /// Source of parameters, the cached employee table, database calls, holidays and schedules;
        /// GetListEmployeesCalendar dereferences it at once, so it must not be null.
        /// </summary>
        private readonly Logic _logic;

        #endregion

        #region Functions

        /// <summary>
        /// Construtor da class EmployeesCalendar
        /// </summary>
        public EmployeesCalendar(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Vai buscar a lista dos employees calendar
        /// </summary>
        /// <returns></returns>
        public List<EmployeesCalendar> GetListEmployeesCalendar(string idEmployees, DateTime startDate, DateTime endDate)
        {
            _logger.Debug("GetListEmployeesCalendar");
            List<EmployeesCalendar> listEmployeesCalendar = new List<EmployeesCalendar>();
            // The fetch window starts at midnight of the day before startDate and ends at
            // SharedUtils.GetEndDay of the day after endDate; for a start of 10:30 on day D, it
            // begins at 00:00 on D-1.
            DateTime defaultStartDate = startDate.Date.AddDays(-1);
            DateTime defaultEndDate = SharedUtils.GetEndDay(endDate.AddDays(1));
            // The employee table is loaded once into the shared cache and reused by later calls;
            // the default id list and each row's name and number both come from it.
            if (_logic.Parameters.AllAuxTab.Employees == null)
            {
                _logic.Parameters.AllAuxTab.Employees = _logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
            }
            string tmpIdEmployees;
            // A null or empty idEmployees means every employee in the cached table.
            if (string.IsNullOrEmpty(idEmployees))
            {
                tmpIdEmployees = SharedUtils.ConvertDataTableToListString(_logic.Parameters.AllAuxTab.Employees, "idEmployees");
            }
            else
            {
                tmpIdEmployees = SharedUtils.CheckGuidStartAndEndChars(idEmployees);
            }

            _logger.Debug("idEmployees: " + tmpIdEmployees);
            List<EmployeesWorkResumeInformation> listEmployeesWorkResumeInformationDto = _logic.Core.BuildEmployeesDataToWorkResume(tmpIdEmployees, startDate, endDate, defaultStartDate, defaultEndDate);
            DataTable allAbsences = _logic.DbMethods.GetAllEmployeesAbsences(tmpIdEmployees, defaultStartDate, defaultEndDate, true);
            DataTable allVacations = _logic.DbMethods.GetAllEmployeesVacations(tmpIdEmployees, defaultStartDate, defaultEndDate);

            DateTime firstDate = startDate;
            // The id string is a comma-separated list that may carry quotes and spaces; both are
            // stripped, so "'a', 'b'" yields the ids a and b.
            string[] arrayIdEmployees = tmpIdEmployees.Replace("'", "").Replace(" ", "").Split(',');
            for (int i = 0; i < arrayIdEmployees.Count(); i++)
            {
                // The startDate parameter doubles as the day cursor and is reset to the first day
                // for each employee, so every employee gets the same span of days.
                startDate = firstDate;
                string idEmp = arrayIdEmployees[i];
                // When there is no work-resume entry, employeeData is null and each day gets a
                // freshly built Schedules below.
                var employeeData = listEmployeesWorkResumeInformationDto.Where(x => x.IdEmployees == idEmp).FirstOrDefault();
                var arrayDataEmployees = _logic.Parameters.AllAuxTab.Employees.Select("idEmployees = '" + idEmp + "'");
                // Ids not found in the cached employee table produce no rows.
                if (arrayDataEmployees != null && arrayDataEmployees.Count() > 0)
                {
                    // preenche calendario com os dias
                    while (startDate < endDate)
                    {
                        // Days run while the cursor is before endDate, so with both at midnight
                        // endDate's own day is left out: a start of D and an end of D+3 give rows
                        // for D, D+1 and D+2. An empty or reversed range gives no rows.
                        try
                        {
                            Schedules tmpSchDto = null;
                            if (employeeData != null)
                            {
                                // The match needs an exact DateTime, so the cursor's time of day,
                                // carried over from startDate, must equal the stored schedule
                                // date.
                                tmpSchDto = employeeData.ListSchedules.Where(x => x.Date == startDate).FirstOrDefault();
                            }
                            if (tmpSchDto == null)
                            {
                                tmpSchDto = new Schedules(_logic, idEmp, startDate, true, true, false, false);
                            }

                            #region verificar ausencias e ferias

                            #region verificar ferias
                            // White back and black text stay only when none of the color rules
                            // below applies.
                            string textColor = "Black";
                            string backColor = "White";
                            // A vacation counts for this day when a vacation row's startDate lies
                            // between the cursor and the end of the cursor's day.
                            DataRow[] arrayRowVacations = allVacations.Select("idEmployees = '" + idEmp + "' AND " +
                                "startDate >= '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND " +
                                "startDate <= '" + SharedUtils.DateTimeToString(SharedUtils.GetEndDay(startDate), "yyyy-MM-dd HH:mm:ss") + "'");

                            // An absence counts only when both its start and its end lie inside
                            // the schedule's StartOfDay to EndOfDay window, which can differ from
                            // the calendar day used for vacations.
                            DataRow[] arrayRow = allAbsences.Select("idEmployee" + " = '" + idEmp + "' AND " +
                                "startDate >= '" + SharedUtils.DateTimeToString(tmpSchDto.SchedulesDto.StartOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND " +
                                "startDate <= '" + SharedUtils.DateTimeToString(tmpSchDto.SchedulesDto.EndOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND " +
                                "endDate >= '" + SharedUtils.DateTimeToString(tmpSchDto.SchedulesDto.StartOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND " +
                                "endDate <= '" + SharedUtils.DateTimeToString(tmpSchDto.SchedulesDto.EndOfDay, "yyyy-MM-dd HH:mm:ss") + "'");

                            bool onAbsences = arrayRow.Count() > 0;
                            List<Absences> listAbsences = new List<Absences>();

                            if (onAbsences == true)
                            {
                                foreach (DataRow row in arrayRow)
                                {
                                    listAbsences.Add(new Absences(_logic
                                                , row["idAbsences"].ToString()
                                                , SharedUtils.GetDateTime(row["startDate"], false)
                                                , SharedUtils.GetDateTime(row["endDate"], false)
                                                , row["idReason"].ToString()
                                                , SharedUtils.GetInt(row["numberDays"], 0)
                                                , SharedUtils.GetInt(row["hours"], 0)
                                                , SharedUtils.GetInt(row["minutes"], 0)
                                                , SharedUtils.GetBool(row["discountFromExpectedHours"], true)
                                                , SharedUtils.GetBool(row["countToEffectiveHours"], true)
                                                , SharedUtils.GetBool(row["discountFromCompensatoryBreak"], true)
                                                , row["textColor"].ToString()
                                                , row["backColor"].ToString()
                                                , row["reasonName"].ToString()
                                                , row["abbreviation"].ToString()
                                                , SharedUtils.GetBool(row["countAsDayOff"], true)));
                                }
                            }
                            #endregion
                            // Holidays are checked per employee as well as per day.
                            bool isHoliday = _logic.Core.VerifyHolidays(startDate, idEmp);

                            // Colors follow a fixed priority: vacations, then the first absence,
                            // then holiday, then weekend, then the schedule's own colors. A
                            // Saturday holiday during a vacation shows vacation colors, though
                            // IsHoliday and IsWeekend on the row are still both true.
                            if (arrayRowVacations.Count() > 0)
                            {
                                textColor = _logic.Parameters.ParametersDto.VacationsTextColor;
                                backColor = _logic.Parameters.ParametersDto.VacationsBackColor;
                            }
                            else if (onAbsences)
                            {
                                // With several absences on one day, only the first one's colors
                                // are used; all of them still go into ListAbsences.
                                textColor = listAbsences[0].TextColor;
                                backColor = listAbsences[0].BackColor;
                            }
                            else if (isHoliday)
                            {
                                textColor = _logic.Parameters.ParametersDto.HolidaysTextColor;
                                backColor = _logic.Parameters.ParametersDto.HolidaysBackColor;
                            }
                            else if (startDate.DayOfWeek == DayOfWeek.Sunday || startDate.DayOfWeek == DayOfWeek.Saturday)
                            {
                                textColor = _logic.Parameters.ParametersDto.WeekendsTextColor;
                                backColor = _logic.Parameters.ParametersDto.WeekendsBackColor;
                            }
                            else if (tmpSchDto.EmployeeHasSchedule)
                            {
                                textColor = tmpSchDto.SchedulesDto.TextColor;
                                backColor = tmpSchDto.SchedulesDto.Color;
                            }

                            #endregion
                            // Name and Number come from the first cached row for this id.
                            var tmpEmpCal = new EmployeesCalendar(_logic)
                            {
                                Date = startDate,
                                IdEmployees = idEmp,
                                Name = arrayDataEmployees[0]["name"].ToString(),
                                Number = SharedUtils.GetInt(arrayDataEmployees[0]["number"], 0),
                                IdSchedules = tmpSchDto.SchedulesDto.IdSchedules.ToString(),
                                ScheduleName = tmpSchDto.SchedulesDto.Name,
                                ScheduleAbbreviation = tmpSchDto.SchedulesDto.Abbreviation,
                                ScheduleInfo = tmpSchDto.GetStartStopSchedule(),
                                OnVacations = arrayRowVacations.Count() > 0,
                                VacationsCode = _logic.Parameters.ParametersDto.VacationsCode,
                                OnAbsences = onAbsences,
                                ListAbsences = listAbsences,
                                BackColor = backColor,
                                TextColor = textColor,
                                IsHoliday = isHoliday,
                                IsWeekend = startDate.DayOfWeek == DayOfWeek.Sunday || startDate.DayOfWeek == DayOfWeek.Saturday
                            };

                            // The cursor moves forward only after the row is built. An exception
                            // in this block skips this increment, and the catch moves the cursor
                            // on instead.
                            startDate = startDate.AddDays(1);
                            // Rows are appended per employee in id-list order, and day by day
                            // within each employee.
                            listEmployeesCalendar.Add(tmpEmpCal);
                        }
                        catch (Exception ex)
                        {
                            // The failing day gets no row; later days and employees still run.
                            _logger.Error("Error on GetListEmployeesCalendar", ex);
                            startDate = startDate.AddDays(1);
                        }
                    };
                }
            }
            // The list is empty when no id matches the cache or the range holds no day.
            return listEmployeesCalendar;
        }

        #endregion

        #region Properties

        /// <summary>
        /// One static logger serves every instance.
        /// </summary>
        protected static readonly ILog _logger = LogManager.GetLogger(typeof(EmployeesCalendar));

        /// <summary>
        /// Holds the cursor's full value, including any time of day carried from startDate.
        /// </summary>
        public DateTime Date { get; set; }

        public string IdEmployees { get; set; }

        public int Number { get; set; }

        public string Name { get; set; }
        public string IdSchedules { get; set; }

        public string ScheduleName { get; set; }

        public string ScheduleAbbreviation { get; set; }

        public string ScheduleInfo { get; set; }

        /// <summary>
        /// True when a vacation starts on this day.
        /// </summary>
        public bool OnVacations { get; set; }

        public string VacationsCode { get; set; }

        public bool OnAbsences { get; set; }

        public List<Absences> ListAbsences { get; set; }

        public bool IsHoliday { get; set; }

        /// <summary>
        /// Chosen by the color priority in GetListEmployeesCalendar, as is BackColor.
        /// </summary>
        public string TextColor { get; set; }

        public string BackColor { get; set; }

        /// <summary>
        /// Set from the day of the week alone, whichever colors were chosen.
        /// </summary>
        public bool IsWeekend { get; set; }

        #endregion
    }
}
