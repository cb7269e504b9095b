/*
 * Records employee absences day by day and works out how much of each absence falls inside working
 * time. ProcessAbsencesToDB first checks the requested range against the limits set on the absence
 * reason. It then walks the range one day at a time, loading that day's schedule, clipping the
 * absence to working or fixed hours and checking the vacation balance. For each day it writes or
 * updates an absence record together with audit, approval and recalculation calls, and it collects
 * a per-day result or error code into the returned list. GetAbsenceDurationWithSchedule and
 * GetTotalBreaksTimeOnAbsence measure how an absence overlaps a schedule window and its breaks.
 * CheckAddMovementAutomaticInsOuts inserts an automatic clock movement, with a random offset, when
 * no movement already lies near that time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using Newtonsoft.Json;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {


        /// <summary>
        /// Returns how much of the absence overlaps the schedule window, testing the cases in order
        /// and returning at the first match. When isento is set, the full absence length is
        /// returned without clipping. Example with a 09:00–18:00 schedule: an absence from 08:00 to
        /// 12:00 matches the "starts before, ends inside" case and gives 3h. Windows that do not
        /// overlap, or only touch at an edge, fall through to zero.
        /// </summary>
        public TimeSpan GetAbsenceDurationWithSchedule(DateTime startScheduleAux, DateTime endScheduleAux,
            DateTime absenceStartAux, DateTime absenceStopAux, bool isento)
        {
            TimeSpan absenceDuration = TimeSpan.Zero;


            if (isento)
            {
                absenceDuration = absenceStopAux.Subtract(absenceStartAux);
                return absenceDuration;
            }

            // An absence that covers the whole schedule is not measured as the schedule length; it
            // is built as one day plus the schedule's hours and minutes.
            if (absenceStartAux <= startScheduleAux && absenceStopAux >= endScheduleAux)
            {
                var durationSchedule = endScheduleAux.Subtract(startScheduleAux);
                // Example: for 09:00–18:00 the result is 1.09:00:00. Seconds are dropped, and any
                // whole-day part of the schedule span is lost because only Hours and Minutes are
                // read.
                absenceDuration = new TimeSpan(1, durationSchedule.Hours, durationSchedule.Minutes, 0);
                return absenceDuration;
            }


            // This case is reached only when the absence ends before the schedule end, because an
            // absence covering the whole window already returned above. It counts from the
            // schedule start to the absence end.
            if (absenceStartAux < startScheduleAux && absenceStopAux > startScheduleAux)
            {
                absenceDuration = absenceStopAux.Subtract(startScheduleAux);
                return absenceDuration;
            }


            // The absence starts inside the window and runs past its end, so only the part from
            // its start to the schedule end is counted. Example: an absence from 16:00 to 20:00
            // against 09:00–18:00 gives 2h.
            if (absenceStopAux > endScheduleAux && absenceStartAux < endScheduleAux)
            {
                absenceDuration = endScheduleAux.Subtract(absenceStartAux);
                return absenceDuration;
            }

            // The absence lies wholly inside the schedule, so its own length is returned
            // unchanged.
            if (startScheduleAux <= absenceStartAux && endScheduleAux >= absenceStopAux)
            {
                absenceDuration = absenceStopAux.Subtract(absenceStartAux);
                return absenceDuration;
            }


            if (absenceStopAux > endScheduleAux && absenceStartAux > startScheduleAux &&
                absenceStartAux < endScheduleAux)
            {
                absenceDuration = endScheduleAux.Subtract(absenceStartAux);
                return absenceDuration;
            }


            return absenceDuration;
        }

        /// <summary>
        /// Adds up the break time that falls inside an absence, using only the clock time of each
        /// break and of the absence. Breaks whose window (TsInterval) is longer than their duration
        /// can float inside that window. For those, the break is placed at the start or at the end
        /// of the window, depending on which side of the absence it crosses. Breaks with a fixed
        /// window are counted by plain overlap.
        /// </summary>
        private TimeSpan GetTotalBreaksTimeOnAbsence(DateTime absenceStart, DateTime absenceStop,
            List<BreakDto> breaksList, TimeSpan durationOfBreak)
        {
            // Both ends are rebuilt on the 0001-01-01 base date with seconds removed, so only hour
            // and minute are compared against the break EntryHour and ExitHour.
            DateTime absenceOfScheduleStart = new DateTime(1, 1, 1, absenceStart.Hour, absenceStart.Minute, 0);
            DateTime absenceOfScheduleStop = new DateTime(1, 1, 1, absenceStop.Hour, absenceStop.Minute, 0);

            TimeSpan totalBreaksTime = TimeSpan.Zero;
            foreach (BreakDto breakDto in breaksList)
            {
                // Breaks flagged ProccessTimeAndMovs contribute nothing here.
                if (breakDto.ProccessTimeAndMovs)
                {
                    continue;
                }

                // Flexible break: its window is wider than the break itself, so how much of it
                // overlaps the absence depends on where the break is placed within that window.
                if (breakDto.TsInterval > breakDto.TsDuration)
                {
                    //VERIFICAR O TEMPO EM BASE DA PÁUSA                    

                    if (durationOfBreak >= breakDto.TsDuration)
                    {
                        // Break time already taken (durationOfBreak) covers the full break
                        // duration, so no more break time is deducted for this break.
                        continue;
                    }

                    // The whole flexible window lies inside the absence, so the full break
                    // duration is counted, not the window length.
                    if (absenceOfScheduleStart <= breakDto.EntryHour && absenceOfScheduleStop >= breakDto.ExitHour)
                    {
                        totalBreaksTime = totalBreaksTime.Add(breakDto.TsDuration);
                        continue;
                    }

                    // The window opens before the absence starts, so the break is placed at the
                    // window start. Example: window 12:00–14:00, duration 60 min, absence from
                    // 12:30. The break runs 12:00–13:00 and 30 min are counted.
                    if (breakDto.EntryHour < absenceOfScheduleStart)
                    {
                        var breakTime = breakDto.EntryHour;

                        if (breakTime.AddMinutes(breakDto.TsDuration.TotalMinutes) > absenceOfScheduleStart)
                        {
                            breakTime = breakDto.EntryHour;
                            breakTime = breakTime.AddMinutes(breakDto.TsDuration.TotalMinutes);
                            var timeSpan = breakTime.Subtract(absenceOfScheduleStart);
                            totalBreaksTime = totalBreaksTime.Add(timeSpan);
                            continue;
                        }
                    }

                    // When the first test adds nothing and the window closes at or before the
                    // absence end, the break counts nothing.
                    if (breakDto.ExitHour <= absenceOfScheduleStop)
                    {
                        continue;
                    }

                    var breakTime1 = breakDto.ExitHour;

                    // The break is placed at the end of its window. If it would begin at or after
                    // the absence end, no part of it overlaps.
                    if (breakTime1.AddMinutes(-breakDto.TsDuration.TotalMinutes) >= absenceOfScheduleStop)
                    {
                        continue;
                    }

                    breakTime1 = breakDto.ExitHour;

                    // Example: window 12:00–15:00, duration 60 min, absence ending 14:30. The
                    // break placed at 14:00–15:00 adds 30 min.
                    var timeSpan1 = absenceOfScheduleStop.Subtract(
                        breakTime1.AddMinutes(-breakDto.TsDuration.TotalMinutes));
                    totalBreaksTime = totalBreaksTime.Add(timeSpan1);
                }
                else if (absenceOfScheduleStart <= breakDto.EntryHour && absenceOfScheduleStop >= breakDto.ExitHour)
                {
                    var breakTime = breakDto.ExitHour;
                    var timeSpan = breakTime.Subtract(breakDto.EntryHour);
                    if (timeSpan > breakDto.TsDuration)
                    {
                        timeSpan = breakDto.TsDuration;
                    }

                    totalBreaksTime = totalBreaksTime.Add(timeSpan);
                }
                else if (breakDto.EntryHour < absenceOfScheduleStart && breakDto.ExitHour > absenceOfScheduleStart)
                {
                    var breakTime = breakDto.ExitHour;
                    var timeSpan = breakTime.Subtract(absenceOfScheduleStart);
                    totalBreaksTime = totalBreaksTime.Add(timeSpan);
                }
                else if (breakDto.ExitHour > absenceOfScheduleStop && breakDto.EntryHour < absenceOfScheduleStop)
                {
                    var timeSpan = absenceOfScheduleStop.Subtract(breakDto.EntryHour);
                    totalBreaksTime = totalBreaksTime.Add(timeSpan);
                }
            }

            return totalBreaksTime;
        }

        /// <summary>
        /// Creates (insert) or rewrites (edit) absence records for each processed day from
        /// startDate to endDate and returns a list with one entry per outcome. Early codes are -2,
        /// -3, -4 and -5 for breaking the reason's day or minute limits. Inside the loop, -6 marks
        /// a locked day and 99 marks too little vacation balance. Every other entry is the value
        /// returned by addEmployeeAbsences or updateAbsences. idAbsencesList receives each written
        /// record id followed by ';', trailing separator included.
        /// </summary>
        public ArrayList ProcessAbsencesToDB(string idEmployee, DateTime startDate, DateTime endDate, string reason,
            string justification, bool approved, bool insert, string idAbsence, bool diasSeguidos,
            string absenceJustificationPath, bool approvedBySuperior, bool isToApprove, out string idAbsencesList,
            string idEmployeeToDoTheAction = "", string app = "")
        {
            idAbsencesList = "";
            // An empty actor falls back to the logged-in employee. That id later decides whether
            // the employee-only lock applies and who is recorded in approvals.
            if (idEmployeeToDoTheAction == "")
            {
                idEmployeeToDoTheAction =
                    _logic.Parameters.UserAutentication.IdEmployee; //get employee to do the action
            }

            // A blank or single-space justification is replaced by a timestamped note, "Criada em"
            // on insert and "Editada em" on edit.
            if (string.IsNullOrEmpty(justification) || justification == " ")
            {
                justification = insert
                    ? "Criada em " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    : "Editada em " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // tempDate keeps startDate's time of day and the loop adds whole days, so the last
            // calendar day is processed only if that time is not past endDate's time. Example:
            // start day 1 at 10:00 and end day 3 at 09:00 processes days 1 and 2 only.
            var tempDate = startDate;
            var jsonReceived = new ArrayList();

            // A range counts as multi-day only when it crosses a date boundary and lasts more than
            // 24 hours. Example: 22:00 to 06:00 the next day is 8h, so each day is still clipped
            // to the requested times.
            var isMultiDay = false;
            if (startDate.Date < endDate.Date)
            {
                var totalDuration = endDate - startDate;
                if (totalDuration.TotalHours > 24)
                {
                    isMultiDay = true;
                }
            }

            // Reason settings default to false or zero. The conversions run in order, so if one
            // fails the fields already read keep their values and the rest stay at their defaults;
            // the error is only logged.
            DataTable reasonData = _logic.DbMethods.getReasonsById(reason);
            bool adjustFixedPeriod = false;
            bool separateFixedPeriod = false;
            bool discountFromVacations = false;
            int minDuration = 0;
            int maxDuration = 0;
            int minDurationInMinutes = 0;
            int maxDurationInMinutes = 0;
            bool deleteVacationDay = false;
            bool addAbsencesOnHolidaysIfHaveSchedule = false;
            string reasonCode = "";

            if (reasonData != null && reasonData.Rows.Count > 0)
            {
                try
                {
                    adjustFixedPeriod = Convert.ToBoolean(reasonData.Rows[0]["adjustFixedPeriod"]);
                    separateFixedPeriod = Convert.ToBoolean(reasonData.Rows[0]["separateFixedPeriod"]);
                    discountFromVacations = Convert.ToBoolean(reasonData.Rows[0]["discountFromVacations"]);
                    minDuration = Convert.ToInt32(reasonData.Rows[0]["minDuration"]);
                    maxDuration = Convert.ToInt32(reasonData.Rows[0]["maxDuration"]);
                    minDurationInMinutes = Convert.ToInt32(reasonData.Rows[0]["minDurationMinutes"]);
                    maxDurationInMinutes = Convert.ToInt32(reasonData.Rows[0]["maxDurationMinutes"]);
                    deleteVacationDay = Convert.ToBoolean(reasonData.Rows[0]["deleteVacationDay"]);
                    addAbsencesOnHolidaysIfHaveSchedule =
                        Convert.ToBoolean(reasonData.Rows[0]["addAbsencesOnHolidaysIfHaveSchedule"]);
                    reasonCode = reasonData.Rows[0]["code"].ToString();
                }
                catch (Exception exception)
                {
                    Shared.Log.Error(
                        (_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") +
                        "Error obtain reasons properties, use false.", exception);
                }
            }

            // A zero limit disables its check. The limits compare the whole range with fractional
            // values. Example: minDuration 2 with a range of 1.5 days returns [-2] before anything
            // is written.
            if (minDuration > 0)
            {
                var totalDuration = endDate - startDate;
                if (totalDuration.TotalDays < minDuration)
                {
                    jsonReceived.Add(-2);
                    return jsonReceived;
                }
            }

            if (maxDuration > 0)
            {
                var totalDuration = endDate - startDate;
                if (totalDuration.TotalDays > maxDuration)
                {
                    jsonReceived.Add(-3);
                    return jsonReceived;
                }
            }

            if (minDurationInMinutes > 0)
            {
                var totalDuration = endDate - startDate;
                if (totalDuration.TotalMinutes < minDurationInMinutes)
                {
                    jsonReceived.Add(-4);
                    return jsonReceived;
                }
            }

            if (maxDurationInMinutes > 0)
            {
                var totalDuration = endDate - startDate;
                if (totalDuration.TotalMinutes > maxDurationInMinutes)
                {
                    jsonReceived.Add(-5);
                    return jsonReceived;
                }
            }

            // The window runs from the day before startDate to 23:59:59 of the day after endDate.
            // That covers working days whose window starts or ends outside the requested calendar
            // dates.
            var workResumeData = _logic.DbMethods.GetWorkResume(startDate.Date.AddDays(-1),
                endDate.Date.AddDays(2).AddSeconds(-1),
                idEmployee, "", false, false, false,
                false, false, false);

            var auditEmployeeName = workResumeData != null && workResumeData.Rows.Count > 0
                ? workResumeData.Rows[0]["emplName"].ToString()
                : "";

            // When the work resume has no name, the employee table supplies the name used in audit
            // texts.
            if (string.IsNullOrEmpty(auditEmployeeName))
            {
                var employeeData = _logic.DbMethods.getEmployee(idEmployee);
                if (employeeData != null && employeeData.Rows.Count > 0)
                {
                    auditEmployeeName = employeeData.Rows[0]["name"].ToString();
                }
            }

            while (tempDate <= endDate)
            {
                var currentDay = tempDate;
                DataRow[] dayData = null;
                // The per-day lookup is skipped for multi-day ranges and for a single day asked
                // from hour 0 to hour 23. In those cases dayData stays null, so currentDay remains
                // tempDate and no resume break time is used.
                if (workResumeData != null && workResumeData.Rows.Count > 0 && !isMultiDay)
                {
                    if (!(startDate.Date == endDate.Date && startDate.Hour == 0 && endDate.Hour == 23))
                    {
                        // Picks the resume row whose startOfDay–endOfDay window contains tempDate;
                        // its date becomes the working day processed below.
                        dayData = workResumeData.Select(
                            $"'{tempDate}' >= startOfDay AND '{tempDate}' <= endOfDay ");
                    }
                }

                // Runs before the holiday, schedule and lock checks, so the vacation record can be
                // removed even on a day that is later skipped or rejected.
                if (deleteVacationDay)
                {
                    DateTime vacationStartDate = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, 0, 0, 0);
                    DateTime vacationEndDate = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, 23, 59, 59);
                    DataTable vacationData =
                        _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, vacationStartDate, vacationEndDate);
                    if (vacationData != null && vacationData.Rows.Count > 0)
                    {
                        var vacationIdToRemove = vacationData.Rows[0]["idVacations"].ToString();
                        var numberDays = SharedUtils.GetDouble(vacationData.Rows[0]["numberDays"], 0d);
                        // Only the first vacation row found is considered, and only when it counts
                        // at least one day. The year resume's used value is then reduced by that
                        // row's numberDays, and total, older, code and notes are written back
                        // unchanged.
                        if (numberDays >= 1)
                        {
                            _logic.DbMethods.delEmployeeVacations(idEmployee, vacationIdToRemove);
                            //Update Values
                            var vacationResume =
                                _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, tempDate.Year);
                            if (vacationResume != null && vacationResume.Rows.Count > 0)
                            {
                                _logic.DbMethods.UpdateVacationsResume(vacationResume.Rows[0]["idVacationsResume"].ToString(),
                                    idEmployee, tempDate.Year, SharedUtils.GetDouble(vacationResume.Rows[0]["total"], 0d),
                                    SharedUtils.GetDouble(vacationResume.Rows[0]["used"], 0d) - numberDays,
                                    SharedUtils.GetDouble(vacationResume.Rows[0]["older"], 0d), vacationResume.Rows[0]["code"].ToString(),
                                    vacationResume.Rows[0]["notes"].ToString());
                            }
                        }
                    }
                }

                if (dayData != null && dayData.Length != 0)
                {
                    currentDay = Convert.ToDateTime(dayData[0]["date"].ToString());
                }

                // The holiday lookup uses the working day being processed.
                var isHoliday = GetHolidayFromWorkResume(dayData != null && dayData.Length != 0 ? dayData[0] : null,
                    currentDay.Date, idEmployee);

                var schedule = new Schedules(_logic, idEmployee, currentDay, true, true, true, false);

                // Unless diasSeguidos is set, days without a schedule are skipped, and so are
                // scheduled holidays unless the reason allows absences on them. With diasSeguidos
                // every day goes on to the lock check.
                if (!diasSeguidos && schedule.EmployeeHasSchedule && isHoliday)
                {
                    if (!addAbsencesOnHolidaysIfHaveSchedule)
                    {
                        tempDate = tempDate.AddDays(1);
                        continue;
                    }
                }
                else if (!diasSeguidos && !schedule.EmployeeHasSchedule)
                {
                    tempDate = tempDate.AddDays(1);
                    continue;
                }

                // The general lock always applies. The employee-level lock applies only when
                // employees act on their own record. A locked day adds -6 and writes nothing.
                if (_logic.DbMethods.CheckIfDayIsLocked(idEmployee, currentDay) ||
                    (idEmployee == idEmployeeToDoTheAction &&
                     _logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, currentDay)))
                {
                    jsonReceived.Add(-6);
                    tempDate = tempDate.AddDays(1);
                }
                else
                {
                    if (schedule.EmployeeHasSchedule)
                    {
                        DateTime workHours = schedule.SchedulesDto.ExpectedWorkHours;
                        // A weekly schedule with zero expected daily hours gets a weekday share of
                        // the weekly minimum, but not on weekends or holidays. Example: a
                        // MinWeekWorkHours time of 20:00 adds 4h.
                        if (schedule.SchedulesDto.WeekSchedule == true && workHours.Hour == 0 &&
                            workHours.Minute == 0 &&
                            workHours.Second == 0 && currentDay.DayOfWeek != DayOfWeek.Saturday &&
                            currentDay.DayOfWeek != DayOfWeek.Sunday && !isHoliday)
                        {
                            var expectedWorkHours = schedule.SchedulesDto.MinWeekWorkHours.TimeOfDay;
                            var baseValue = (expectedWorkHours.TotalHours / 5);
                            workHours = workHours.AddHours(baseValue);
                        }

                        // Break time comes from the resume row's breakHours; without a row it
                        // stays zero.
                        var breakTimeSpan = new TimeSpan(0, 0, 0, 0);

                        if (dayData != null && dayData.Length != 0)
                        {
                            var tempBreak = Convert.ToDateTime(dayData[0]["breakHours"]);
                            breakTimeSpan = new TimeSpan(tempBreak.Hour, tempBreak.Minute, tempBreak.Second);
                        }

                        //Set to work schedulle if is 24h of absence
                        DateTime abScheduleStart;
                        DateTime abScheduleStop;

                        // Multi-day ranges take the full schedule window each day. Otherwise the
                        // requested times are clamped into the entry–exit window. Example:
                        // schedule 09:00–18:00 with absence 07:00–12:00 gives 09:00–12:00; an
                        // absence wholly after 18:00 collapses to 18:00–18:00.
                        if (isMultiDay)
                        {
                            abScheduleStart = schedule.SchedulesDto.EntryHourDate;
                            abScheduleStop = schedule.SchedulesDto.ExitHourDate;
                        }
                        else
                        {
                            abScheduleStart = startDate;
                            abScheduleStop = endDate;
                            if (abScheduleStart < schedule.SchedulesDto.EntryHourDate)
                            {
                                abScheduleStart = schedule.SchedulesDto.EntryHourDate;
                            }

                            if (abScheduleStart > schedule.SchedulesDto.ExitHourDate)
                            {
                                abScheduleStart = schedule.SchedulesDto.ExitHourDate;
                            }

                            if (abScheduleStop < schedule.SchedulesDto.EntryHourDate)
                            {
                                abScheduleStop = schedule.SchedulesDto.EntryHourDate;
                            }

                            if (abScheduleStop > schedule.SchedulesDto.ExitHourDate)
                            {
                                abScheduleStop = schedule.SchedulesDto.ExitHourDate;
                            }
                        }

                        if (adjustFixedPeriod)
                        {
                            if (schedule.SchedulesDto.Fixed1 && schedule.SchedulesDto.Fixed2)
                            {
                                // With both fixed periods and separateFixedPeriod, up to two
                                // records are added, one for each fixed period intersected with
                                // the clamped window, and empty intersections are skipped. This
                                // path always inserts, whatever the insert flag. Its continue also
                                // bypasses the duration cap, the vacation balance check, approvals
                                // and tracking requests.
                                if (separateFixedPeriod)
                                {
                                    /////First

                                    var fixedStart = schedule.SchedulesDto.FixedStart1Date;
                                    var fixedStop = schedule.SchedulesDto.FixedStop1Date;

                                    if (fixedStart < abScheduleStart)
                                    {
                                        fixedStart = abScheduleStart;
                                    }

                                    if (fixedStop > abScheduleStop)
                                    {
                                        fixedStop = abScheduleStop;
                                    }

                                    if (fixedStart < fixedStop)
                                    {
                                        var absenceDuration = CalculateAbsenceTime(schedule, currentDay,
                                            fixedStart, fixedStop, breakTimeSpan);
                                        string descPT = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        string descEN = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        string descFR = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        string descES = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        addSystemAudit(Oids.oidSystemAuditTypeCreate, descPT, descEN, descFR,
                                            descES,
                                            _logic.Parameters.UserAutentication.IdUser, app == "" ? "APP" : app);
                                        jsonReceived.Add(_logic.DbMethods.addEmployeeAbsences(idEmployee, fixedStart,
                                            fixedStop, absenceDuration.Days, reason, justification, approved,
                                            absenceDuration.Hours, absenceDuration.Minutes,
                                            absenceJustificationPath,
                                            out var tempAbsenceToApprove, approvedBySuperior));
                                        RecalcEmployeeContingentValues(idEmployee, fixedStart, reason);
                                        idAbsencesList += tempAbsenceToApprove + ";";
                                    }


                                    ////Second

                                    fixedStart = schedule.SchedulesDto.FixedStart2Date;
                                    fixedStop = schedule.SchedulesDto.FixedStop2Date;


                                    if (fixedStart < abScheduleStart)
                                    {
                                        fixedStart = abScheduleStart;
                                    }

                                    if (fixedStop > abScheduleStop)
                                    {
                                        fixedStop = abScheduleStop;
                                    }

                                    if (fixedStart < fixedStop)
                                    {
                                        string descPT = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        string descEN = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        string descFR = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);
                                        string descES = string.Format(
                                            Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"),
                                            "(" + reasonCode + ") " + Utils.DateTimeToString(fixedStart),
                                            Utils.DateTimeToString(fixedStop), auditEmployeeName);

                                        var absenceDuration = CalculateAbsenceTime(schedule, currentDay,
                                            fixedStart, fixedStop, breakTimeSpan);
                                        addSystemAudit(Oids.oidSystemAuditTypeCreate, descPT, descEN, descFR,
                                            descES,
                                            _logic.Parameters.UserAutentication.IdUser, app == "" ? "APP" : app);
                                        jsonReceived.Add(_logic.DbMethods.addEmployeeAbsences(idEmployee, fixedStart,
                                            fixedStop, absenceDuration.Days, reason, justification, approved,
                                            absenceDuration.Hours, absenceDuration.Minutes,
                                            absenceJustificationPath,
                                            out var tempAbsenceToApprove, approvedBySuperior));
                                        idAbsencesList += tempAbsenceToApprove + ";";
                                        RecalcEmployeeContingentValues(idEmployee, fixedStart, reason);
                                    }

                                    // Recalculation runs once for the day, after both fixed-period
                                    // records are written.
                                    if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                                    {
                                        RecalcData(null, idEmployee, currentDay, currentDay, true, false, null);
                                    }

                                    tempDate = tempDate.AddDays(1);
                                    continue;
                                }

                                // Both fixed periods, not separated: the absence is clamped to
                                // FixedStart1–FixedStop2, and an end that lands in the gap between
                                // the periods is moved to the nearest period edge. Example:
                                // periods 09:00–13:00 and 14:00–18:00, a start at 13:30 becomes
                                // 14:00 and a stop at 13:30 becomes 13:00.
                                if (abScheduleStart < schedule.SchedulesDto.FixedStart1Date)
                                {
                                    abScheduleStart = schedule.SchedulesDto.FixedStart1Date;
                                }

                                if (abScheduleStop > schedule.SchedulesDto.FixedStop2Date)
                                {
                                    abScheduleStop = schedule.SchedulesDto.FixedStop2Date;
                                }

                                if (abScheduleStart > schedule.SchedulesDto.FixedStop1Date &&
                                    abScheduleStart < schedule.SchedulesDto.FixedStart2Date)
                                {
                                    abScheduleStart = schedule.SchedulesDto.FixedStart2Date;
                                }

                                if (abScheduleStop < schedule.SchedulesDto.FixedStart2Date &&
                                    abScheduleStop > schedule.SchedulesDto.FixedStop1Date)
                                {
                                    abScheduleStop = schedule.SchedulesDto.FixedStop1Date;
                                }
                            }
                            else if (schedule.SchedulesDto.Fixed1)
                            {
                                if (abScheduleStart < schedule.SchedulesDto.FixedStart1Date)
                                {
                                    abScheduleStart = schedule.SchedulesDto.FixedStart1Date;
                                }

                                if (abScheduleStop > schedule.SchedulesDto.FixedStop1Date)
                                {
                                    abScheduleStop = schedule.SchedulesDto.FixedStop1Date;
                                }
                            }
                            else if (schedule.SchedulesDto.Fixed2)
                            {
                                if (abScheduleStart < schedule.SchedulesDto.FixedStart2Date)
                                {
                                    abScheduleStart = schedule.SchedulesDto.FixedStart2Date;
                                }

                                if (abScheduleStop > schedule.SchedulesDto.FixedStop2Date)
                                {
                                    abScheduleStop = schedule.SchedulesDto.FixedStop2Date;
                                }
                            }
                        }

                        var absenceOfDay =
                            CalculateAbsenceTime(schedule, currentDay, abScheduleStart, abScheduleStop,
                                breakTimeSpan);

                        // The daily cap is the expected work hours plus however many whole days
                        // CalculateAbsenceTime reported. Example: an 8h schedule turns a 9h result
                        // into 8h, while 1.02:00 stays under a 1.08:00 cap.
                        var durationScheduleSpan = new TimeSpan(workHours.Hour, workHours.Minute, workHours.Second);
                        durationScheduleSpan = durationScheduleSpan.Add(TimeSpan.FromDays(absenceOfDay.Days));

                        if (absenceOfDay > durationScheduleSpan)
                        {
                            absenceOfDay = durationScheduleSpan;
                        }

                        // The balance is read for startDate's year, not for the day being
                        // processed. It is total plus older minus used, and older counts only when
                        // olderApproved is set.
                        if (discountFromVacations)
                        {
                            var vacationResumeData =
                                _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                            // When no resume row exists it is calculated and read again; Rows[0]
                            // below relies on that second read returning a row.
                            if (vacationResumeData.Rows.Count < 1)
                            {
                                _logic.Core.CalcVacationsResume(idEmployee, startDate.Year);
                                vacationResumeData =
                                    _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                            }

                            var newVacationsTotal = SharedUtils.GetDouble(vacationResumeData.Rows[0]["total"], 0d);
                            var older = SharedUtils.GetDouble(vacationResumeData.Rows[0]["older"], 0d);
                            if (!Convert.ToBoolean(vacationResumeData.Rows[0]["olderApproved"]))
                            {
                                older = 0;
                            }

                            var used = SharedUtils.GetDouble(vacationResumeData.Rows[0]["used"], 0d);

                            var unusedDaysBalance = newVacationsTotal + older - used;
                            // A full day, or more than half the expected hours, needs a balance of
                            // at least 1; shorter absences need any positive balance. Example: a
                            // balance of 0.5 with an 8h schedule rejects 5h with 99 but accepts
                            // 3h.
                            if (absenceOfDay.Days > 0 ||
                                absenceOfDay.TotalHours > (durationScheduleSpan.TotalHours / 2))
                            {
                                if (unusedDaysBalance < 1)
                                {
                                    jsonReceived.Add(99);
                                    tempDate = tempDate.AddDays(1);
                                    continue;
                                }
                            }
                            else if (unusedDaysBalance <= 0)
                            {
                                jsonReceived.Add(99);
                                tempDate = tempDate.AddDays(1);
                                continue;
                            }
                        }

                        // For exempt or weekly schedules the stored window is rebuilt from the
                        // computed duration. It is anchored at the stop time when StartPreviousDay
                        // is set and at the start otherwise; the Days part is not applied.
                        // Example: start 09:00 with 4h30 gives stop 13:30.
                        if (schedule.SchedulesDto.Isento || schedule.SchedulesDto.WeekSchedule)
                        {
                            if (schedule.SchedulesDto.StartPreviousDay)
                            {
                                abScheduleStart = abScheduleStop.AddHours(-absenceOfDay.Hours);
                                abScheduleStart = abScheduleStart.AddMinutes(-absenceOfDay.Minutes);
                                abScheduleStart = abScheduleStart.AddSeconds(-absenceOfDay.Seconds);
                            }
                            else
                            {
                                abScheduleStop = abScheduleStart.AddHours(absenceOfDay.Hours);
                                abScheduleStop = abScheduleStop.AddMinutes(absenceOfDay.Minutes);
                                abScheduleStop = abScheduleStop.AddSeconds(absenceOfDay.Seconds);
                            }
                        }

                        // tempAbsenceToEdit carries the record id used for approvals and tracking
                        // after either branch.
                        string tempAbsenceToEdit;
                        if (insert)
                        {
                            // Audit texts come from the same resource template in four languages:
                            // reason code plus start, then stop, then employee name. The app label
                            // defaults to "APP".
                            string descPT = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            string descEN = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            string descFR = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            string descES = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            addSystemAudit(Oids.oidSystemAuditTypeCreate, descPT, descEN, descFR, descES,
                                _logic.Parameters.UserAutentication.IdUser, app == "" ? "APP" : app);
                            jsonReceived.Add(_logic.DbMethods.addEmployeeAbsences(idEmployee, abScheduleStart,
                                abScheduleStop, absenceOfDay.Days, reason, justification, approved,
                                absenceOfDay.Hours,
                                absenceOfDay.Minutes, absenceJustificationPath, out tempAbsenceToEdit,
                                approvedBySuperior));
                            idAbsencesList += tempAbsenceToEdit + ";";

                            RecalcEmployeeContingentValues(idEmployee, currentDay, reason);
                            if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                RecalcData(null, idEmployee, currentDay, currentDay, true, false, null);
                            }
                        }
                        else
                        {
                            // Editing always targets the single idAbsence, so each processed day
                            // in the range calls updateAbsences on that same record, and the last
                            // day's values are the ones that remain.
                            tempAbsenceToEdit = idAbsence;
                            string descPT = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            string descEN = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            string descFR = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            string descES = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"),
                                "(" + reasonCode + ") " + Utils.DateTimeToString(abScheduleStart),
                                Utils.DateTimeToString(abScheduleStop), auditEmployeeName);
                            addSystemAudit(Oids.oidSystemAuditTypeUpdate, descPT, descEN, descFR, descES,
                                _logic.Parameters.UserAutentication.IdUser, app == "" ? "APP" : app);
                            jsonReceived.Add(_logic.DbMethods.updateAbsences(idAbsence, abScheduleStart,
                                abScheduleStop, absenceOfDay.Days, reason, justification, approved,
                                absenceOfDay.Hours,
                                absenceOfDay.Minutes, idEmployee, absenceJustificationPath, approvedBySuperior));
                            RecalcEmployeeContingentValues(idEmployee, currentDay, reason);
                            if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                RecalcData(null, idEmployee, currentDay, currentDay, true, false, null);
                            }
                        }

                        // Approval and tracking entries are tied to the record id, and only after
                        // the write has been attempted.
                        AddOrUpdateApprovals("absences", tempAbsenceToEdit, idEmployeeToDoTheAction, idEmployee,
                            approved, isToApprove);
                        CheckTrackingRequests(tempAbsenceToEdit, "absences", idEmployee, approved, false,
                            idEmployeeToDoTheAction);
                    }
                    else
                    {
                        // Without a schedule this branch records a one-day marker whose start and
                        // stop are the same instant, noon by default. The marker is pushed later
                        // when the previous day's day-change hour runs into the current day.
                        if (diasSeguidos)
                        {
                            DateTime addHoursDay = new DateTime(currentDay.Year, currentDay.Month, currentDay.Day, 12, 0, 0);
                            DateTime absenceStartTime = new DateTime(currentDay.Year, currentDay.Month, currentDay.Day, 0, 0, 0);
                            DataTable scheduleData;
                            bool isPrevious;
                            bool hasSchedules;
                            // The boundary is the previous day's midnight plus hourToChangeDay,
                            // minus one day when startPreviousDay is set, then one day later.
                            // Example: with hourToChangeDay 06:00 on the 10th, the boundary is the
                            // 10th at 06:00, and the noon marker stays because it is later.
                            if (HasEmployeeSchedule(idEmployee, currentDay.AddDays(-1), out scheduleData, out hasSchedules,
                                out isPrevious))
                            {
                                DateTime changeDayHour = Convert.ToDateTime(scheduleData.Rows[0]["hourToChangeDay"]);
                                bool startPreviousDay = Convert.ToBoolean(scheduleData.Rows[0]["startPreviousDay"]);

                                DateTime changeDayHourDateTime = new DateTime(currentDay.AddDays(-1).Year,
                                    currentDay.AddDays(-1).Month, currentDay.AddDays(-1).Day, 0, 0, 0);

                                changeDayHourDateTime =
                                    changeDayHourDateTime.AddHours(changeDayHour.Hour).AddMinutes(changeDayHour.Minute);
                                if (startPreviousDay)
                                {
                                    changeDayHourDateTime = changeDayHourDateTime.AddDays(-1);
                                }

                                DateTime nextMove = changeDayHourDateTime.AddDays(1).AddSeconds(-1);
                                if (absenceStartTime < nextMove)
                                {
                                    absenceStartTime = nextMove.AddSeconds(1);
                                }
                            }
                            else
                            {
                                // When the previous day has no schedule, the schedule from two
                                // days back supplies the hour. The boundary is still built from
                                // the previous day's date.
                                if (HasEmployeeSchedule(idEmployee, currentDay.AddDays(-2), out DataTable prevData,
                                    out hasSchedules, out isPrevious))
                                {
                                    DateTime changeDayHour = Convert.ToDateTime(prevData.Rows[0]["hourToChangeDay"]);
                                    bool startPreviousDay =
                                        Convert.ToBoolean(prevData.Rows[0]["startPreviousDay"]);

                                    DateTime changeDayHourDateTime = new DateTime(currentDay.AddDays(-1).Year,
                                        currentDay.AddDays(-1).Month, currentDay.AddDays(-1).Day, 0, 0, 0);

                                    changeDayHourDateTime = changeDayHourDateTime.AddHours(changeDayHour.Hour)
                                        .AddMinutes(changeDayHour.Minute);
                                    if (startPreviousDay)
                                    {
                                        changeDayHourDateTime = changeDayHourDateTime.AddDays(-1);
                                    }

                                    DateTime nextMove = changeDayHourDateTime.AddDays(1).AddSeconds(-1);

                                    if (absenceStartTime < nextMove)
                                    {
                                        absenceStartTime = nextMove.AddSeconds(1);
                                    }
                                }
                            }

                            // The marker moves to the computed start when that start is later than
                            // noon.
                            if (addHoursDay < absenceStartTime)
                            {
                                addHoursDay = absenceStartTime;
                            }
                            else
                            {
                                if (addHoursDay > absenceStartTime.AddDays(1))
                                {
                                    addHoursDay = absenceStartTime;
                                }
                            }

                            string tempAbsenceToEdit;
                            if (insert)
                            {
                                string descPT = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                string descEN = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                string descFR = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                string descES = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                addSystemAudit(Oids.oidSystemAuditTypeCreate, descPT, descEN, descFR, descES,
                                    _logic.Parameters.UserAutentication.IdUser, app == "" ? "APP" : app);
                                // The marker is stored as one day with zero hours and minutes.
                                jsonReceived.Add(_logic.DbMethods.addEmployeeAbsences(idEmployee, addHoursDay,
                                    addHoursDay, 1, reason, justification, approved, 0, 0, absenceJustificationPath,
                                    out tempAbsenceToEdit, approvedBySuperior));
                                idAbsencesList += tempAbsenceToEdit + ";";
                                RecalcEmployeeContingentValues(idEmployee, currentDay, reason);
                                if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                                {
                                    RecalcData(null, idEmployee, currentDay, currentDay, true, false, null);
                                }
                            }
                            else
                            {
                                tempAbsenceToEdit = idAbsence;
                                string descPT = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                string descEN = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                string descFR = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                string descES = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"),
                                    "(" + reasonCode + ") " + Utils.DateTimeToString(addHoursDay),
                                    Utils.DateTimeToString(addHoursDay), auditEmployeeName);
                                addSystemAudit(Oids.oidSystemAuditTypeUpdate, descPT, descEN, descFR, descES,
                                    _logic.Parameters.UserAutentication.IdUser, app == "" ? "APP" : app);
                                jsonReceived.Add(_logic.DbMethods.updateAbsences(idAbsence, addHoursDay,
                                    addHoursDay, 1, reason, justification, approved, 0, 0, idEmployee,
                                    absenceJustificationPath, approvedBySuperior));
                                RecalcEmployeeContingentValues(idEmployee, currentDay, reason);
                                if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                                {
                                    RecalcData(null, idEmployee, currentDay, currentDay, true, false, null);
                                }
                            }

                            AddOrUpdateApprovals("absences", tempAbsenceToEdit, idEmployeeToDoTheAction, idEmployee,
                                approved, isToApprove);
                            CheckTrackingRequests(tempAbsenceToEdit, "absences", idEmployee, approved, false,
                                idEmployeeToDoTheAction);
                        }
                        else
                        {
                            Shared.Log.Debug("Does not have schedule and not diasSeguidos");
                        }
                    }

                    tempDate = tempDate.AddDays(1);
                }
            }

            // Vacation totals for startDate's year are refreshed once after the loop. This also
            // happens when every day was skipped or locked, but not after an early limit return.
            RefreshVacationsResume(idEmployee, startDate.Year, "-1");

            return jsonReceived;
        }

        /// <summary>
        /// Adds one automatic movement, unless a matching type already exists (when checkType is
        /// set) or another movement lies within TimeBetweenMovs minutes on either side. A null
        /// result from the neighbour lookup also prevents the insert.
        /// </summary>
        public void CheckAddMovementAutomaticInsOuts(string idEmployee, DateTime dateMove, DateTime randomTime,
            string movementType, bool negative, bool checkType = false)
        {
            if (checkType)
            {
                var moveData =
                    _logic.DbMethods.GetLastMovimentFromDateFiltredByMovimentType(idEmployee, dateMove, movementType);
                if (moveData != null && moveData.Rows.Count > 0)
                {
                    return;
                }
            }

            var lastMove = _logic.DbMethods.GetLastEmployeeMovimentsFrominterval(idEmployee,
                dateMove.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenMovs),
                dateMove.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenMovs), true);
            if (lastMove != null && lastMove.Rows.Count == 0)
            {
                // The jitter ranges from zero up to randomTime's time of day in seconds, as
                // bounded by Utils.RandomInt, and is subtracted when negative is set. Example:
                // 00:05 allows up to 300 seconds; even 00:00:30 passes the minutes test.
                if (randomTime.TimeOfDay.TotalMinutes > 0)
                {
                    dateMove = dateMove.AddSeconds(negative
                        ? -Utils.RandomInt(0, (int)randomTime.TimeOfDay.TotalSeconds)
                        : Utils.RandomInt(0, (int)randomTime.TimeOfDay.TotalSeconds));
                }

                // The movement is stored with the shifted time and the "Marcação Automática"
                // label, and recalculation uses that same shifted time.
                _logic.DbMethods.addMoviment(dateMove, idEmployee, movementType,
                    Oids.oidDevices,
                    string.Empty, _logic.Parameters.UserAutentication.IdUser,
                    "Marcação Automática", "0", "", "", true, true, false, true, 0, false);
                if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                {
                    RecalcData(null, idEmployee, dateMove, dateMove, false, false, null);
                }
            }
        }
    }
}
