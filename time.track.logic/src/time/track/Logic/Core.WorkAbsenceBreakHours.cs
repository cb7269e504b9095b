#region

using System;
using System.Linq;
using System.Data;

using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

#endregion

#nullable enable

namespace time.track.logic
{
	public partial class Core {


		#region Verify

		/// <summary>
		/// Method that verifies if a employee is on vacations that day and returns the number of days
		/// </summary>
		/// <param name="idEmployee"></param>
		/// <param name="date"></param>
		/// <param name="numberOfDays"></param>
		/// <returns></returns>
		public bool IsEmployeeOnVacations(string idEmployee, DateTime date, out int numberOfDays) {
			numberOfDays = 0;
			var dt = _logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, date);
			if (dt?.Rows.Count > 0) {
				// Only the first returned row is read. When there are no rows, or the table is
				// null, numberOfDays stays 0 and the method returns false.
				numberOfDays = Convert.ToInt32(dt.Rows[0]["numberDays"]);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Method that verifies if a employee have the passing day for today
		/// </summary>
		/// <param name="idEmployee"></param>
		/// <param name="selectedDate"></param>
		/// <param name="dayBeforeSchedulePassToThisDay"></param>
		/// <param name="startExitHourBeforeSchedule"></param>
		public void VerifyDayBeforeSchedule(string idEmployee, DateTime selectedDate, out bool dayBeforeSchedulePassToThisDay, out DateTime startExitHourBeforeSchedule) {
			dayBeforeSchedulePassToThisDay = false;
			startExitHourBeforeSchedule = new DateTime();
			if (HasEmployeeSchedule(idEmployee, selectedDate.AddDays(-1), out DataTable employeesScheduleDayBefore, out _, out _)) {
				startExitHourBeforeSchedule = Convert.ToDateTime(employeesScheduleDayBefore.Rows[0]["hourToChangeDay"]);
				bool startPreviousDay = false;
				// An empty startPreviousDay, whether DBNull or an empty string, is read as false
				// rather than passed to Convert.ToBoolean, which would throw.
				if (employeesScheduleDayBefore.Rows[0]["startPreviousDay"].ToString() != "") {
					startPreviousDay = Convert.ToBoolean(employeesScheduleDayBefore.Rows[0]["startPreviousDay"]);
				}
				// Only the time of hourToChangeDay is kept and placed on selectedDate. Example:
				// 06:30 for 2024-03-05 becomes 2024-03-05 06:30.
				startExitHourBeforeSchedule = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, startExitHourBeforeSchedule.Hour, startExitHourBeforeSchedule.Minute, startExitHourBeforeSchedule.Second);
				// Hour 0 means the previous day's schedule does not change day, so nothing carries
				// over. A schedule starting the previous day is excluded here, and that case is
				// handled by VerifyDayAfterSchedule instead.
				if (startExitHourBeforeSchedule.Hour > 0 && startPreviousDay == false) {
					dayBeforeSchedulePassToThisDay = true;
				}
			}
		}

		/// <summary>
		/// Method that verifies if a employee have the passing day for tomorrow
		/// </summary>
		/// <param name="idEmployee"></param>
		/// <param name="selectedDate"></param>
		/// <param name="dayAfterSchedulePassToThisDay"></param>
		/// <param name="startEntryHour"></param>
		public void VerifyDayAfterSchedule(string idEmployee, DateTime selectedDate, out bool dayAfterSchedulePassToThisDay, out DateTime startEntryHour) {
			dayAfterSchedulePassToThisDay = false;
			startEntryHour = new DateTime();
			if (HasEmployeeSchedule(idEmployee, selectedDate.AddDays(1), out var dtEmployeesSchedule, out _, out _)) {
				startEntryHour = Convert.ToDateTime(dtEmployeesSchedule.Rows[0]["hourToChangeDay"]);
				bool startPreviousDay = false;
				if (dtEmployeesSchedule.Rows[0]["startPreviousDay"].ToString() != "")
				{
					startPreviousDay = Convert.ToBoolean(dtEmployeesSchedule.Rows[0]["startPreviousDay"]);
				}

				startEntryHour = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, startEntryHour.Hour, startEntryHour.Minute, startEntryHour.Second);
				// This uses the non-short-circuit &, so both sides are always evaluated. The
				// result is the same as && for these bools.
				if (startEntryHour.Hour > 0 & startPreviousDay) {
					dayAfterSchedulePassToThisDay = true;
				}
			}
		}

		#endregion

		#region Calculations

		#region Work Hours
		/// <summary>
		/// Method that calculate the total work hours on employee moviments and the schedule
		/// </summary>
		/// <param name="moviments">DataTable with employee movements</param>
		/// <param name="schedule">Employee schedules object</param>
		/// <param name="driveHour">Define if comunity hours is allowed</param>
		/// <returns>Total work hours</returns>
		public TimeSpan CalculateWorkHours(DataTable moviments, Schedules? schedule, bool driveHour) {
			var tsWorkHours = TimeSpan.Zero;
			DateTime dtInMoviment = new DateTime();
			var isOut = true;

			foreach (DataRow rowMoviment in moviments.Rows) {
				if (moviments.Columns.Contains("ignoreMove") && SharedUtils.GetBool(rowMoviment["ignoreMove"], false)) {
					continue;
				}
				var movimentType = rowMoviment["movimentType"].ToString();
				var dateMoviment = CheckMovementParameters(SharedUtils.GetDateTime(rowMoviment["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements), schedule);

				if (SharedUtils.IsEntryMovement(movimentType)) {
					isOut = false;
					dtInMoviment = dateMoviment;
				}
				else if (SharedUtils.IsExitMovement(movimentType) && !isOut) {
					isOut = true;

					// An exit adds time only after an entry was seen. Consecutive exits are
					// ignored, and a later entry overwrites the previous entry time, so an
					// unmatched entry adds nothing.
					tsWorkHours += dateMoviment - dtInMoviment;
				}
			}

			// Verifica se o colaborador tiver movimentos dentro de um intervalo com a tolerancia e esse parametro estiver ativo - Altera as horas de trabalho calculadas para contabilizar esse período
			if (schedule != null && _logic.Parameters.ParametersDto.MovementsInBreakToleranceCountToWork && moviments.Rows.Count > 2) {
				// Only adjacent exit-then-entry pairs are checked, and rows marked ignoreMove are
				// not skipped here. Row 0 and the last row can never start a pair.
				for (int i = 1; i < moviments.Rows.Count - 1; i++) {
					string movType = moviments.Rows[i]["movimentType"].ToString();
					string nextMovType = moviments.Rows[i + 1]["movimentType"].ToString();
					if (SharedUtils.IsExitMovement(movType) && SharedUtils.IsEntryMovement(nextMovType)) {
						var tmpDate = SharedUtils.GetDateTime(moviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
						var tmpDateNext = SharedUtils.GetDateTime(moviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
						var breakScheduleTmp = GetCorrectBreak(schedule, tmpDate);

						if (breakScheduleTmp != null) {
							var difference = tmpDateNext - tmpDate;

							// Caso os movimentos de intervalo sejam superiores ao tempo de intervalo do horário
							if (difference > breakScheduleTmp.TsDuration) {
								// Caso os movimentos de intervalo estejam dentro da tolerancia da entrada no horario
								TimeSpan differenceFinal = difference - breakScheduleTmp.TsDuration;
								// The break overrun counts as work only when it is shorter, in
								// minutes, than the break's entry tolerance (EntryHour - StartEntryHour).
								// Example: a 60 minute break taken as 75 minutes gives 15 minutes,
								// which is added when the entry tolerance is 20 minutes.
								if (differenceFinal.TotalMinutes < (breakScheduleTmp.EntryHour - breakScheduleTmp.StartEntryHour).TotalMinutes) {
									tsWorkHours = tsWorkHours.Add(differenceFinal);
								}
							}
						}
					}
				}
			}

			if (driveHour) {
				// When driveHour is set, one fixed hour is added before rounding.
				tsWorkHours = tsWorkHours.Add(TimeSpan.FromHours(1));
			}

			return Utils.RoundEffectiveHours(_logic, tsWorkHours);
		}

		/// <summary>
		/// Method that changers some moviments time, based on application parameters to later calculate the work time
		/// </summary>
		/// <param name="movDate">Date that moviment worked</param>
		/// <param name="schedule">Employee's schedule on that date</param>
		/// <returns>Moviments time formated</returns>
		private DateTime CheckMovementParameters(DateTime movDate, Schedules? schedule) {
			if (schedule == null) {
				return movDate;
			}

			if (schedule.EmployeeHasSchedule && !schedule.SchedulesDto.Isento) {
				if (_logic.Parameters.ParametersDto.WorkHoursOnlyInScheduleTime) {
					if (movDate < schedule.SchedulesDto.StartEntryHourDate) {
						movDate = schedule.SchedulesDto.StartEntryHourDate;
					}

					if (movDate > schedule.SchedulesDto.StopExitHourDate) {
						movDate = schedule.SchedulesDto.StopExitHourDate;
					}
				}

				// Rouding move time - ignore minutes between time tolerance and use schedule time instead
				if (_logic.Parameters.ParametersDto.MovementsInToleranceCountToWork) {
					if (movDate >= schedule.SchedulesDto.EntryHourDate && movDate <= schedule.SchedulesDto.StopEntryHourDate) {
						movDate = schedule.SchedulesDto.EntryHourDate;
					}

					if (movDate <= schedule.SchedulesDto.ExitHourDate && movDate >= schedule.SchedulesDto.StartExitHourDate) {
						movDate = schedule.SchedulesDto.ExitHourDate;
					}
				}

				if (_logic.Parameters.ParametersDto.UseScheduleTimeIfMovementsInTolerancePeriod) {
					// Using schedule time for worked hours
					if (movDate >= schedule.SchedulesDto.StartEntryHourDate && movDate <= schedule.SchedulesDto.StopEntryHourDate) {
						movDate = schedule.SchedulesDto.EntryHourDate;
					}

					if (movDate <= schedule.SchedulesDto.StopExitHourDate && movDate >= schedule.SchedulesDto.StartExitHourDate) {
						movDate = schedule.SchedulesDto.ExitHourDate;
					}
				}
			}

			return movDate;
		}

		#endregion

		#region Absences

		/// <summary>
		/// Method that calculate the user absences
		/// </summary>
		/// <param name="drAbsences">User absences DataRow</param>
		/// <param name="date">Selected date</param>
		/// <param name="discountHours">Total hours to discount</param>
		/// <param name="discountFromCompensatoryBreak">Discount from compensatory break</param>
		/// <returns>TimeSpan total absences</returns>
		public TimeSpan GetAbsencesTotalTimeForDay(DataRow[]? drAbsences, DateTime date, out TimeSpan discountHours, out TimeSpan discountFromCompensatoryBreak) {
			discountHours = TimeSpan.Zero; // Horas de ausencia que devem ser descontadas ao tempo útil
			discountFromCompensatoryBreak = TimeSpan.Zero;
			TimeSpan tsWorkHours = TimeSpan.Zero;

			if (drAbsences == null || drAbsences.Length == 0) {
				return TimeSpan.Zero;
			}

			foreach (DataRow row in drAbsences) {
				string idReasonAbsence = row["idReason"].ToString();
				// Missing flag values default to true, so an absence with unset flags counts as
				// effective hours, is discounted from expected hours and is discounted from the
				// compensatory break.
				bool countEffectiveHours = SharedUtils.GetBool(row["countToEffectiveHours"], true);
				bool discountFromExpectedHours = SharedUtils.GetBool(row["discountFromExpectedHours"], true);
				bool discountFromCompensatoryBreakRow = SharedUtils.GetBool(row["discountFromCompensatoryBreak"], true);
				var tsAbsences = new TimeSpan(SharedUtils.GetInt(row["hours"], 0), SharedUtils.GetInt(row["minutes"], 0), 0);

				// Absences with this reason id are never added to the returned effective hours,
				// but they still feed both discount totals when their flags are set.
				if (idReasonAbsence != Oids.oidReasonsHoursBalance && countEffectiveHours) {
					tsWorkHours = tsWorkHours.Add(tsAbsences);
				}

				if (discountFromExpectedHours) {
					discountHours = discountHours.Add(tsAbsences);
				}

				if (discountFromCompensatoryBreakRow) {
					discountFromCompensatoryBreak = discountFromCompensatoryBreak.Add(tsAbsences);
				}
			}

			return tsWorkHours;
		}

		public TimeSpan GetTotalAbsencesForDay(DataRow[]? drAbsences) {
			TimeSpan tsWorkHours = TimeSpan.Zero;

			if (drAbsences == null || drAbsences.Length == 0) {
				return TimeSpan.Zero;
			}

			foreach (DataRow row in drAbsences) {
				// This returns the opposite set from GetAbsencesTotalTimeForDay's discountHours:
				// only absences that are not discounted from expected hours, with an unset flag
				// treated as discounted.
				if (SharedUtils.GetBool(row["discountFromExpectedHours"], true)) {
					continue;
				}

				TimeSpan tsAbsences = new TimeSpan(SharedUtils.GetInt(row["hours"], 0), SharedUtils.GetInt(row["minutes"], 0), 0);
				tsWorkHours = tsWorkHours.Add(tsAbsences);
			}

			return tsWorkHours;
		}

		#endregion

		/// <summary>
		/// Method that Automatically Close Days that employees don't have movements OUT and add it to their movements at the end of schedule
		/// </summary>
		/// <param name="dtMoviments">DatatTable with employee movements</param>
		/// <param name="idEmployee">Employee identification</param>
		/// <param name="schedule">Employee schedule object</param>
		/// <param name="driveHour"></param>
		/// <returns>If automatic closernue has transforms sucessfully</returns>
		public bool AutomaticCloseDays(string idEmployee, DataTable dtMoviments, Schedules schedule, bool driveHour) {
			// Acts only when the last row is an entry, so dtMoviments must have at least one row.
			// An empty table throws here. The method always returns true, even when no movement is
			// added.
			if (SharedUtils.IsEntryMovement(dtMoviments.Rows[dtMoviments.Rows.Count - 1]["movimentType"].ToString()) && schedule.EmployeeHasSchedule) {
				//Verify if employee has schedule
				DateTime scheduleExitTime;
				if (schedule.SchedulesDto.Isento) { //Exempted
					var tsWorkedHours = CalculateWorkHours(dtMoviments, schedule, driveHour); //Calculate entry hours from employee
					if (schedule.SchedulesDto.TsExpectedWorkHours > tsWorkedHours) {
						var tsHoursToAdd = schedule.SchedulesDto.TsExpectedWorkHours - tsWorkedHours;

						scheduleExitTime = Convert.ToDateTime(dtMoviments.Rows[dtMoviments.Rows.Count - 1]["date"]);
						// Only the Hours, Minutes and Seconds components of the remainder are
						// added and Days is dropped, so a shortfall of 24 hours or more loses
						// whole days.
						scheduleExitTime = scheduleExitTime.AddHours(tsHoursToAdd.Hours);
						scheduleExitTime = scheduleExitTime.AddMinutes(tsHoursToAdd.Minutes);
						scheduleExitTime = scheduleExitTime.AddSeconds(tsHoursToAdd.Seconds);

						if (!IsDuplicatedMoviment(scheduleExitTime, idEmployee, false)) {
							_logic.DbMethods.addMoviment(scheduleExitTime, idEmployee, Oids.oidMovimentsTypeExitWork, Oids.oidDevices, string.Empty,
								_logic.Parameters.UserAutentication.IdUser, "Saída automática de horário", "0",
								"", "", true, true, false, true, 0, false); //add a out moviment
							Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "ApplicationCore (automaticOutEmployee) - automatic schedule out moviment added for employee (" + idEmployee + ")!");
						}
					}
				}
				else if (Convert.ToDateTime(dtMoviments.Rows[dtMoviments.Rows.Count - 1]["date"]) < schedule.SchedulesDto.StartExitHourDate && !IsDuplicatedMoviment(schedule.SchedulesDto.ExitHourDate, idEmployee, false)) {
					if (_logic.Parameters.ParametersDto.AutomaticCloseTask) {
						//Verify if employee forgot to close their last task and add a automatic close task moviment
						var dt = _logic.DbMethods.GetLastMovimentFromDateTime(1, idEmployee, schedule.SchedulesDto.ExitHourDate.AddSeconds(-1));

						if (dt != null && dt.Rows.Count > 0) {
							var lastMoment = dt.Rows[0]["movimentType"].ToString();

							//lastMoment is a task entry
							if (lastMoment == Oids.oidMovimentsTypeExitToExteriorWork || lastMoment == Oids.oidMovimentsTypeTaskStart) {
								Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");
								//Get work code of last entry task
								var dtTask = _logic.DbMethods.GetLastMovimentFromDateTimeExteriorWork(1, idEmployee, schedule.SchedulesDto.ExitHourDate);

								if (dtTask is { Rows.Count: > 0 }) {
									var workCode = dtTask.Rows[0]["workCode"].ToString();

									//Add a close movement from last task
									var closeTaskDate = schedule.SchedulesDto.ExitHourDate.AddSeconds(-1);
									if (!IsDuplicatedMoviment(closeTaskDate, idEmployee, false)) {
										_logic.DbMethods.addMoviment(closeTaskDate, idEmployee, Oids.oidMovimentsTypeTaskStop, Oids.oidDevices, "",
											Oids.oidUsers, "Fecho de tarefa automático com movimento de assiduidade", workCode, "", "", true, true, false, true, 0, false);
									}
								}
							}
						}
					}

					// This exit is added without a duplicate check at its own time, because the
					// guard above already checked ExitHourDate.
					_logic.DbMethods.addMoviment(schedule.SchedulesDto.ExitHourDate, idEmployee, Oids.oidMovimentsTypeExitWork, Oids.oidDevices, string.Empty,
						_logic.Parameters.UserAutentication.IdUser, "Saída automática de horário", "0",
						"", "", true, true, false, true, 0, false); //add a out moviment

					Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "ApplicationCore (automaticOutEmployee) - automatic schedule out moviment added for employee (" + idEmployee + ")!");
				}
			}

			return true;
		}

		/// <summary>
		/// Calculate the break hours used by employee
		/// </summary>
		/// <param name="moviments">Employee day movements</param>
		/// <param name="date">Date to be calculated</param>
		/// <param name="exitHourScheduleNextDay">Exit hour of tomorrow schedule</param>
		/// <returns>Total time of break</returns>
		public TimeSpan CalculateBreakHours(DataTable moviments, DateTime date, DateTime exitHourScheduleNextDay) {
			// Entries after 23:59:59 of this date that are also after the next day's exit hour end
			// the scan. Their gaps belong to the following day.
			var dtEndOfDay = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
			var totalBreak = TimeSpan.Zero;
			var dtOutMoviment = new DateTime();
			var firstMoment = true;
			var isOut = true;

			for (int i = 0; i < moviments.Rows.Count; i++) {
				if (moviments.Columns.Contains("ignoreToBreakTime") && moviments.Rows[i]["ignoreToBreakTime"].ToString() != "" && Convert.ToBoolean(moviments.Rows[i]["ignoreToBreakTime"])) {
					continue; //This moviment is ignore for breaks
				}

				var movimentType = moviments.Rows[i]["movimentType"].ToString();
				DateTime date1 = SharedUtils.GetDateTime(moviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
				var dateMoviment = Convert.ToDateTime(moviments.Rows[i]["date"]);
				// Leading exits before the first entry are skipped, so a day that starts with an
				// exit adds no break.
				if (firstMoment) {
					if (SharedUtils.IsEntryMovement(movimentType)) {
						firstMoment = false;
					}
					else {
						continue;
					}
				}

				//Calculate break after of exit schedule hour in last moviment from day
				if (isOut) {
					if (dtEndOfDay < date1 && exitHourScheduleNextDay < date1) {
						break;
					}
				}
				else {
					//Calculate break after of exit schedule hour
					if (dtEndOfDay < date1 && SharedUtils.IsEntryMovement(movimentType) && exitHourScheduleNextDay < date1) {
						break;
					}
				}

				if (SharedUtils.IsEntryMovement(movimentType)) {
					isOut = false;
					// A default DateTime marks that no exit has been seen yet, so the first entry
					// adds no break. Gaps use seconds-trimmed dates, and dateMoviment is not used.
					if (dtOutMoviment != new DateTime()) {
						totalBreak += date1 - dtOutMoviment;
					}
				}
				else if (SharedUtils.IsExitMovement(movimentType)) {
					isOut = true;

					dtOutMoviment = date1;
				}
			}

			return totalBreak;
		}

		public BreakDto GetCorrectBreak(Schedules schedule, DateTime dateMoviment) {
			// A single break is returned without checking the movement time.
			if (schedule.SchedulesDto.BreaksList.Count == 1) {
				return schedule.SchedulesDto.BreaksList[0];
			}

			// A movement inside a break's StartEntryHour to StopExitHour window wins. The first
			// matching break in list order is used.
			var breaks = schedule.SchedulesDto.BreaksList.Where(br => dateMoviment >= br.StartEntryHour && dateMoviment <= br.StopExitHour);
			if (breaks.Any()) {
				return breaks.First();
			}

			// Otherwise the break whose EntryHour is nearest, under 60 minutes away, is chosen.
			// Failing that, the nearest ExitHour under 60 minutes is used, and null is returned if
			// neither is found.
			var entryResult = schedule.SchedulesDto.BreaksList.Select(br => new { Break = br, Difference = Math.Abs((br.EntryHour - dateMoviment).TotalMinutes) })
				.Where(x => x.Difference < 60)
				.OrderBy(x => x.Difference)
				.Select(x => x.Break)
				.FirstOrDefault();

			if (entryResult == null) {
				// If not found recalculate for Exit Difference
				entryResult = schedule.SchedulesDto.BreaksList.Select(br => new { Break = br, Difference = Math.Abs((br.ExitHour - dateMoviment).TotalMinutes) })
					.Where(x => x.Difference < 60)
					.OrderBy(x => x.Difference)
					.Select(x => x.Break)
					.FirstOrDefault();
			}

			return entryResult;
		}
		#endregion
	}
}
#nullable disable
