/*
 * Works out and stores one employee's daily work summary. It adjusts the effective and extra hours
 * and records absences through a chain of handlers that share an absence table and a running
 * absence total by reference. It then derives break, compensatory-break, meal, night-work and
 * status values. Finally it inserts, updates or deletes the day's record, depending on whether a
 * record id exists and whether the day has anything worth keeping. The handler order matters,
 * because each step reads totals changed by the earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Returns true only when the insert, update or delete reports success (0). Every path that
        /// skips or fails the write returns false, and the follow-up saves of extra-hours details
        /// and package hours still run.
        /// </summary>
        public bool SaveWorkResume(string idWorkResume, DataRow[] drWorkResumes, string idEmployees, DateTime date, bool onAbsences, bool onVacancies, TimeSpan tsExpectedWorkHours, TimeSpan tsEffectiveWorkHours, TimeSpan tsExpectedBreakHours, TimeSpan tsBreakHours, TimeSpan tsExtraHours, string comments, string resumeInfo, bool late, bool fault, TimeSpan lateTime, bool existExceptions, DataTable todayMoviments, bool removeBreakHour, TimeSpan tsFullEffectiveWorkHours, DataTable dtEmployee, TimeSpan discountFromCompensatoryBreakTime, bool extraHoursManual, DateTime extraHoursManualValue, bool isHoliday, bool halfHoliday, Schedules schedule, TimeSpan tsTotalAbsences, DataTable dtAbsencessAdded, EmployeeParameters employeeParameters, DataRow[] drAbsences, DataRow[] drMovements, bool hasSystemFault)
        {

            // Days in the future are never summarised, and nothing is written for them.
            if (date > DateTime.Now)
            {
                Shared.Log.Info((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Save work resume skiped because date (" + date + ") > DateTime.Now (" + DateTime.Now + ")");
                return false;
            }

            // The late-time discount only applies when effective hours exactly match expected
            // hours. For example, expected 8h, effective 8h and late 15m give an effective 7h45m.
            // A late time at or above the effective time clamps it to zero rather than going
            // negative.
            if (_logic.Parameters.ParametersDto.AlwaysDiscountLateTime && tsExpectedWorkHours == tsEffectiveWorkHours)
            {
                if (lateTime < tsEffectiveWorkHours)
                {
                    tsEffectiveWorkHours -= lateTime;
                }
                else
                {
                    tsEffectiveWorkHours = TimeSpan.Zero;
                }
            }
            // Decides between keeping and deleting the record. It uses the original late and fault
            // flags: faults added further down do not make an empty day valid.
            bool validWorkResume = (tsExpectedWorkHours.TotalMinutes != 0 || tsEffectiveWorkHours.TotalMinutes != 0 || tsExtraHours.TotalMinutes != 0 || onAbsences || onVacancies || schedule.SchedulesDto.Isento) || late || fault || (drMovements.Length > 0);

            bool ignoreExtraHours = _logic.Parameters.ParametersDto.IgnoreExtraHours;

            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
            {
                // A per-employee setting overrides the global one, and the global value is also
                // the fallback when the column can't be read as a bool.
                ignoreExtraHours = SharedUtils.GetBool(dtEmployee.Rows[0]["ignoreExtraHours"], _logic.Parameters.ParametersDto.IgnoreExtraHours);
            }

            if (ignoreExtraHours)
            {
                tsExtraHours = TimeSpan.Zero;
            }
            else
            {
                // Employees on one-move-a-day skip all tolerance, minimum and discount rules, so
                // their extra hours pass through unchanged.
                if (!employeeParameters.EmployeeParametersDto.OneMoveADay)
                {
                    // limpa a tolerancia
                    tsExtraHours = ApplyExtraHoursDiscountTolerance(tsExtraHours, isHoliday, halfHoliday, schedule, todayMoviments);
                    // remove tempo de tolerancia das horas extra caso exista
                    tsExtraHours = RemoveToleranceTimeFromExtraHours(tsExtraHours, isHoliday, halfHoliday, schedule, todayMoviments);


                    // verificar se é atingido o minimo de horas de trabalho para contabilizar como horas extra
                    if (_logic.Parameters.ParametersDto.MinExtraHoursWorkDays > 0 &&
                        tsExtraHours.TotalMinutes < _logic.Parameters.ParametersDto.MinExtraHoursWorkDays)
                    {
                        // This threshold is in minutes: with a minimum of 30, an extra 20m is
                        // dropped entirely instead of being reduced.
                        tsExtraHours = TimeSpan.Zero;
                    }

                    // verificar valor das horas extra descontando a tolerancia
                    if (_logic.Parameters.ParametersDto.ValueToDiscountFromExtraHours > 0)
                    {
                        // Amounts below the discount become zero, and larger amounts lose exactly
                        // the discount. With a discount of 15, an extra 50m becomes 35m and an
                        // extra 10m becomes 0.
                        if (tsExtraHours.TotalMinutes < _logic.Parameters.ParametersDto.ValueToDiscountFromExtraHours)
                        {
                            tsExtraHours = TimeSpan.Zero;
                        }
                        else
                        {
                            tsExtraHours = tsExtraHours.Subtract(TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.ValueToDiscountFromExtraHours));
                        }
                    }
                }
            }

            // These handlers run in a fixed sequence and each adds to dtAbsencessAdded and
            // tsTotalAbsences. The monthly-late check sees late and lateTime before
            // HandleLateEntryOrEarlyExit may rewrite them, and the rewritten values are the ones
            // saved.
            if (!employeeParameters.EmployeeParametersDto.OneMoveADay)
            {
                HandleMaxLateMonth(idEmployees, date, late, lateTime, schedule, todayMoviments, ref dtAbsencessAdded, ref tsTotalAbsences);

                HandleLateEntryOrEarlyExit(idEmployees, date, isHoliday, halfHoliday, onVacancies, ref late, ref lateTime, schedule, todayMoviments, ref dtAbsencessAdded, ref tsTotalAbsences);

                HandleFixedSchedules(todayMoviments, date, isHoliday, onVacancies, schedule, idEmployees, ref dtAbsencessAdded, ref tsTotalAbsences);

                HandleAddAbsenceIfNoBreakMovements(idEmployees, todayMoviments, isHoliday, onVacancies, schedule, date, ref dtAbsencessAdded, ref tsTotalAbsences);

                // Besides recording an absence, this may change the extra, full effective and
                // effective hours used by everything below.
                HandleAddAbsenceIfBreakLongerThanDuration(todayMoviments, isHoliday, onVacancies, schedule, ref tsExtraHours, ref tsFullEffectiveWorkHours, ref tsEffectiveWorkHours, tsExpectedWorkHours, ref dtAbsencessAdded, ref tsTotalAbsences);

            }

            if (fault)
            {
                // A fault on a normal day is recorded as a whole-day absence. On a half holiday it
                // is recorded instead as an absence lasting the expected hours.
                addFaultToAbsences(idEmployees, date, !halfHoliday, halfHoliday ? tsExpectedWorkHours : TimeSpan.Zero, todayMoviments, schedule, ref dtAbsencessAdded, ref tsTotalAbsences, drAbsences);
            }
            else if (tsEffectiveWorkHours < tsExpectedWorkHours && _logic.Parameters.ParametersDto.AbsenceInNotFullWork)
            {
                // The under-hours absence applies on non-holidays and on half holidays. It applies
                // on full holidays only when holidays count as normal days for employees with a
                // schedule.
                if ((isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule) ||
                    (isHoliday && halfHoliday) ||
                    !isHoliday)
                {
                    bool addAbsenceWorkUnderHours = true;

                    // The gap excludes absences already stored for the day and those added above,
                    // so time is not counted twice. For example, expected 8h, effective 6h, stored
                    // 1h and added 30m leave a gap of 30m.
                    TimeSpan tsDifHours = tsExpectedWorkHours - tsEffectiveWorkHours - GetTotalAbsencesForDay(drAbsences) - tsTotalAbsences;
                    if (tsDifHours.TotalMinutes > 0)
                    {
                        if (_logic.Parameters.ParametersDto.MaxAbsencesWorkDays > 0)
                        {
                            // MaxAbsencesWorkDays is in minutes and acts as a tolerance. With 60,
                            // a 30m gap is ignored, while a gap of exactly 60m is still recorded
                            // because the comparison is strict.
                            TimeSpan tsMaxHoursDif = TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.MaxAbsencesWorkDays);
                            if (tsDifHours < tsMaxHoursDif)
                            {
                                addAbsenceWorkUnderHours = false;
                            }
                        }
                        if (addAbsenceWorkUnderHours)
                        {
                            // Setting fault here makes the day be saved as an absence day below.
                            fault = true;
                            addFaultToAbsences(idEmployees, date, false, tsDifHours, todayMoviments, schedule, ref dtAbsencessAdded, ref tsTotalAbsences, drAbsences);
                        }
                    }
                }
            }


            if (!employeeParameters.EmployeeParametersDto.OneMoveADay)
            {
                // This second group runs after all absences are known. Extra-hours limits are
                // applied last so that they cap the final extra-hours value.
                HandleMandatoryMovements(idEmployees, employeeParameters, todayMoviments, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                HandleAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours(todayMoviments, isHoliday, schedule, ref tsExtraHours);

                HandleDiscountOneHourDinnerAfter20h(todayMoviments, ref tsExtraHours);

                HandleExtraHoursLimits(date, ref tsExtraHours, isHoliday, schedule, idEmployees);
            }

            // With no employee row the country is empty, and the extra-hours type lookup receives
            // that empty value.
            string idCountry = (dtEmployee != null && dtEmployee.Rows.Count > 0) ? dtEmployee.Rows[0]["idCountry"].ToString() : "";
            (bool extraHoursTypeChange, DataTable dtExtraHoursType) = GetExtraHoursType(idEmployees, employeeParameters, idCountry);


            // Extra hours get their own entry unless they are hidden on scheduled days. Absence,
            // vacation and full holidays not treated as normal days still show them.
            if ((!_logic.Parameters.ParametersDto.HiddeExtraHoursOnDayWithSchedule || !schedule.EmployeeHasSchedule) ||
             onAbsences ||
             onVacancies ||
             (isHoliday && (!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule || !schedule.EmployeeHasSchedule) && !halfHoliday))
            {
                TimeSpan tsExtraHoursTmp = tsExtraHours;

                if (extraHoursManual)
                {
                    // Only the time-of-day part of the manual value is used as the extra-hours
                    // amount.
                    tsExtraHoursTmp = extraHoursManualValue.TimeOfDay;
                }

                // Zero or negative amounts produce no extra-hours entry.
                if (tsExtraHoursTmp > TimeSpan.Zero)
                {
                    AddExtraHours(idEmployees, date, tsExtraHoursTmp, todayMoviments, employeeParameters, schedule, removeBreakHour, extraHoursTypeChange, dtExtraHoursType, isHoliday);
                }
            }

            CheckAbsencesAndExtraHoursOnWeekSchedule(idEmployees, date, schedule, dtEmployee);

            DateTime nightWork = HandleNightWork(date, employeeParameters, schedule, idEmployees, extraHoursTypeChange, dtExtraHoursType, todayMoviments, tsFullEffectiveWorkHours, isHoliday);


            #region Update Status

            (List<DateTime> moviments, DateTime movementsPeriodsInMinutes) = GetListMovements(todayMoviments);

            (DateTime workFullTime, DateTime workTimeOverSchedule, DateTime workTimeWithinSchedule, DateTime breakTime, DateTime breakTimeOverSchedule, DateTime workFullSchedule, DateTime workTime,
             (DateTime dbCompensatoryBreakTime, DateTime compensatoryBreakExtraHoursTime, DateTime compensatoryBreakSaldo, DateTime compensatoryBreakTolerance, DateTime subblocoFolga)
             ) = CalculateDateTimes(tsFullEffectiveWorkHours, tsExpectedWorkHours, isHoliday, schedule, date, employeeParameters, movementsPeriodsInMinutes);

            // The compensatory-break minutes come from the date-time values just calculated, so
            // this must follow CalculateDateTimes.
            double compensatoryBreakMinutes = CalculateCompensatoryBreakMinutes(workFullTime, breakTime, workTime, dbCompensatoryBreakTime, compensatoryBreakExtraHoursTime, compensatoryBreakSaldo, schedule, date, idEmployees);

            (int compensatoryBreak, DateTime compensatoryBreakUtilized) = CalculateCompensatoryBreak(employeeParameters, schedule, compensatoryBreakMinutes, breakTime, discountFromCompensatoryBreakTime);

            int momentCalculate = CalculateMeal(tsFullEffectiveWorkHours, tsExpectedWorkHours, schedule);
            // Absences flagged this way add their hours and minutes to both effective totals. For
            // example, hours 2 and minutes 30 add 150 minutes. This runs after the absence and
            // extra-hours decisions above, so it changes only the stored values.
            if (drAbsences != null && drAbsences.Length > 0)
            {
                foreach (DataRow dr in drAbsences)
                {
                    if (SharedUtils.GetBool(dr["absenceTimeIsAddedToTheEffectiveHoursColumn"], false))
                    {
                        TimeSpan absenceTime = TimeSpan.FromMinutes((Convert.ToInt32(dr["hours"]) * 60) + Convert.ToInt32(dr["minutes"]));
                        tsEffectiveWorkHours = tsEffectiveWorkHours.Add(absenceTime);
                        tsFullEffectiveWorkHours = tsFullEffectiveWorkHours.Add(absenceTime);
                    }
                }
            }
            // A system fault or any absence minutes gathered by the handlers also marks the day as
            // a fault.
            if (!fault)
            {
                if (hasSystemFault || tsTotalAbsences.TotalMinutes > 0)
                {
                    fault = true;
                }
            }
            // A faulted day is always stored as an absence day.
            if (!onAbsences)
            {
                if (fault)
                {
                    onAbsences = true;
                }
            }

            (bool absencesApproved, bool vacationsApproved, bool won, bool moonDay) = GetApprovalStatus(idEmployees, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, date);
            // The same absence table feeds four text variants: the general status and the
            // registered, approved and pending lists, chosen by the flag position passed.
            DataTable dtAbsencesStatus = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployees, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, date, schedule.SchedulesDto.Isento, false, true);
            string statusString = Utils.BuildAbsenceInfo(dtAbsencesStatus);
            string registeredAbsencesData = Utils.BuildAbsenceInfo(dtAbsencesStatus, true);
            string approvedAbsencesData = Utils.BuildAbsenceInfo(dtAbsencesStatus, false, true);
            string pendingAbsencesData = Utils.BuildAbsenceInfo(dtAbsencesStatus, false, false, true);

            (string fontColor, string backColor) = DetermineColors(dtAbsencesStatus, onVacancies, existExceptions, absencesApproved, vacationsApproved, won, moonDay, isHoliday, date, todayMoviments, ref statusString);

            // resumeInfo may be rewritten here, and the rewritten text is what gets stored.
            string serializedExtraHoursDetails = DetermineExtraHoursToDisplay(extraHoursManual, extraHoursManualValue, ignoreExtraHours, employeeParameters, tsExtraHours, ref resumeInfo);

            // This runs last among the adjustments, after absence time was added, so it works on
            // the final effective hours.
            HandleToleranceTimeDoesNotCountToEffectiveHours(ref tsEffectiveWorkHours, schedule, isHoliday, halfHoliday, tsFullEffectiveWorkHours, todayMoviments, tsExpectedWorkHours);

            // MinValue stands for "not successful". Only an explicit 0 turns the result into true.
            int result = Int32.MinValue;

            // An id of "0" means no stored record exists yet. When the day isn't valid, nothing is
            // inserted and the method returns false.
            if (idWorkResume == "0")
            {
                if (validWorkResume)
                {
                    // Durations are stored as DateTime values offset from the minimum date.
                    // FullEffectiveHours decides which effective total fills the effective column.
                    // The movements list is indexed 0 to 9, so it must hold at least ten entries.
                    idWorkResume = _logic.DbMethods.addWorkResume(idEmployees, date, schedule.SchedulesDto.IdSchedules.ToString(), onAbsences, onVacancies, schedule.ChangedSchedule, schedule.SchedulesDto.Isento, SharedUtils.GetMinimunDate().Add(tsExpectedWorkHours), _logic.Parameters.ParametersDto.FullEffectiveHours ? SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours) : SharedUtils.GetMinimunDate().Add(tsEffectiveWorkHours), SharedUtils.GetMinimunDate().Add(tsExtraHours), comments, resumeInfo, late, fault, SharedUtils.GetMinimunDate().Add(lateTime), existExceptions, SharedUtils.GetMinimunDate().Add(tsExpectedBreakHours), SharedUtils.GetMinimunDate().Add(tsBreakHours), 0, 0, removeBreakHour, !_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired, "", "", SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours), SharedUtils.GetMinimunDate(), moviments[0], moviments[1], moviments[2], moviments[3], moviments[4], moviments[5], moviments[6], moviments[7], moviments[8], moviments[9], workFullTime, workTimeOverSchedule, workTimeWithinSchedule, breakTime, breakTimeOverSchedule, workFullSchedule, workTime, dbCompensatoryBreakTime, compensatoryBreakExtraHoursTime, compensatoryBreakSaldo, compensatoryBreakUtilized, compensatoryBreakTolerance, subblocoFolga, momentCalculate, compensatoryBreak, employeeParameters.EmployeeParametersDto.PackageHourDay, existExceptions, serializedExtraHoursDetails, fontColor, backColor, statusString, registeredAbsencesData, approvedAbsencesData, pendingAbsencesData, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, nightWork, extraHoursManual, extraHoursManualValue, absencesApproved, vacationsApproved, won, moonDay, isHoliday);

                    // "-1" is the failure value from the insert, and any other id counts as
                    // success.
                    if (idWorkResume != "-1")
                    {
                        result = 0;
                    }
                }
            }
            else if (validWorkResume)
            {
                // An existing record is updated in place, and the call's own return value decides
                // success. Unlike the insert, no approval flag for extra hours is passed here.
                result = _logic.DbMethods.changeWorkResume(idWorkResume, idEmployees, date, schedule.SchedulesDto.IdSchedules.ToString(), onAbsences, onVacancies, schedule.ChangedSchedule, schedule.SchedulesDto.Isento, SharedUtils.GetMinimunDate().Add(tsExpectedWorkHours), _logic.Parameters.ParametersDto.FullEffectiveHours ? SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours) : SharedUtils.GetMinimunDate().Add(tsEffectiveWorkHours), SharedUtils.GetMinimunDate().Add(tsExtraHours), comments, resumeInfo, late, fault, SharedUtils.GetMinimunDate().Add(lateTime), existExceptions, SharedUtils.GetMinimunDate().Add(tsExpectedBreakHours), SharedUtils.GetMinimunDate().Add(tsBreakHours), 0, 0, removeBreakHour, SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours), SharedUtils.GetMinimunDate(), moviments[0], moviments[1], moviments[2], moviments[3], moviments[4], moviments[5], moviments[6], moviments[7], moviments[8], moviments[9], workFullTime, workTimeOverSchedule, workTimeWithinSchedule, breakTime, breakTimeOverSchedule, workFullSchedule, workTime, dbCompensatoryBreakTime, compensatoryBreakExtraHoursTime, compensatoryBreakSaldo, compensatoryBreakUtilized, compensatoryBreakTolerance, subblocoFolga, momentCalculate, compensatoryBreak, employeeParameters.EmployeeParametersDto.PackageHourDay, existExceptions, serializedExtraHoursDetails, fontColor, backColor, statusString, registeredAbsencesData, approvedAbsencesData, pendingAbsencesData, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, nightWork, extraHoursManual, extraHoursManualValue, absencesApproved, vacationsApproved, won, moonDay, isHoliday);
            }
            else
            {
                // An existing record for a day that no longer has anything to keep is deleted.
                result = _logic.DbMethods.delWorkResume(idWorkResume);
            }

            // This runs whatever the outcome of the write and takes the id as it stands, which is
            // still "0" when no record was inserted.
            SaveWorkResumeExtraHoursDetails(validWorkResume, idWorkResume, tsExtraHours, drWorkResumes, schedule, isHoliday, todayMoviments, removeBreakHour);
            ResumePackageHours(idEmployees, date, dtEmployee, schedule, isHoliday, idWorkResume, SharedUtils.GetMinimunDate().Add(tsExtraHours), breakTime, SharedUtils.GetMinimunDate().Add(tsExpectedWorkHours), SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours), employeeParameters);
            #endregion

            // Only a result of 0 from the insert, update or delete counts as success.
            if (result == 0)
            {
                return true;
            }


            return false;
        }

    }
}
