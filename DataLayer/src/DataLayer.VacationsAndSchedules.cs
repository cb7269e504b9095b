/*
 * Passes employee vacation, absence, biometric and card requests, and schedule, break, profile,
 * scale and daily work-summary requests, to the dbEmployees, dbSchedules and dbScalesServices
 * members, and returns their results to the caller. Most reads that use result?.Tables[0] return
 * only the first table of the backend's result set, so a null result stays null. The rest return
 * the backend's table as given. Each add that links one record to another first creates that
 * record, then passes its new id to the matching link call. Each paired delete removes the link
 * first and the record second, then adds the two counts together.
 */
using System;
using System.Data;
using System.Collections;
using Data;

namespace DataLayer
{
	/// <summary>
	/// Camada de dados do sistema XMLDataBase
	/// Permite a leitura e a escrita dos dados do sistema XMLDataBase
	/// </summary>
	public partial class DataLayer
	{
		#region Employees Absences

		/// <summary>
		/// Returns only the first table of the result. A null result becomes null through the
		/// null-conditional operator. A non-null result with no tables throws at the indexer
		/// instead of returning null.
		/// </summary>
		public DataTable GetEmployeeAbsencesDiscountVacations(string idEmployee, int year, int month)
		{
			var result = dbEmployees.GetEmployeeAbsencesDiscountVacations(idEmployee, year, month);
			return result?.Tables[0];
		}

		/// <summary>
		/// Takes the same employee, year and month arguments as the previous query and passes them
		/// on unchanged. Only the backend call is different.
		/// </summary>
		public DataTable GetEmployeeAbsencesShowInVacations(string idEmployee, int year, int month)
		{
			var result = dbEmployees.GetEmployeeAbsencesShowInVacations(idEmployee, year, month);
			return result?.Tables[0];
		}

		/// <summary>
		/// The year and month go to the backend as given. Any shift to the following year happens
		/// inside the backend call, not here.
		/// </summary>
		public DataTable GetEmployeeAbsencesDiscountVacationsNextYear(string idEmployee, int year, int month)
		{
			var result = dbEmployees.GetEmployeeAbsencesDiscountVacationsNextYear(idEmployee, year, month);
			return result?.Tables[0];
		}

		#endregion

		#region Employees Vacations

		/// <summary>
		/// When all is left out it is false, so callers that pass only an employee id get the false
		/// variant of the backend query.
		/// </summary>
		public DataTable getEmployeeVacations(string idEmployee, bool all = false)
		{
			var result = dbEmployees.GetEmployeeVacations(idEmployee, all);
			return result?.Tables[0];
		}

		/// <summary>
		/// The backend returns a table here, not a set, so its value is returned directly with no
		/// first-table unwrap. listEmployees is one string, passed on as is.
		/// </summary>
		public DataTable getEmployeeVacationsByPeriodAndListEmployees(string listEmployees, DateTime start, DateTime stop)
		{
			return dbEmployees.getEmployeeVacationsByPeriodAndListEmployees(listEmployees, start, stop);
		}

		public DataTable getEmployeeVacationsByPeriod(string idEmployee, DateTime start, DateTime stop)
		{
			// The fourth backend argument is always null in this overload, so a caller of this
			// method cannot set it.
			var result = dbEmployees.getEmployeeVacationsByPeriod(idEmployee, start, stop, null);
			return result?.Tables[0];
		}

		public DataTable getEmployeeVacationsByPeriodToApprove(string idEmployee, DateTime start, DateTime stop)
		{
			// Takes the same employee and date range as the previous method. The backend call
			// alone decides which rows count as awaiting approval.
			var result = dbEmployees.getEmployeeVacationsByPeriodToApprove(idEmployee, start, stop);
			return result?.Tables[0];
		}

		public DataTable getEmployeeVacationsByPeriodToPrimavera(string idEmployee, DateTime start, DateTime stop)
		{
			// Passes the employee and date range to a separate backend query and unwraps its first
			// table in the same way as the other reads.
			var result = dbEmployees.getEmployeeVacationsByPeriodToPrimavera(idEmployee, start, stop);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeMonthVacations(string idEmployee, int year, int month)
		{
			var result = dbEmployees.GetEmployeeMonthVacations(idEmployee, year, month);

			return result?.Tables[0];
		}

		/// <summary>
		/// Works in two steps. AddVacation stores the period, day count, comment, approval flags
		/// and type, and returns the new vacation id. That id is copied to idVacations and then
		/// linked to idEmp. The int returned is only the count from the link call.
		/// approvedBySuperior is the last parameter here but is passed to AddVacation after
		/// vacationsType.
		/// </summary>
		public int addEmployeeVacations(string idEmp, DateTime start, DateTime end, double numbDays, string comm, bool approved, string vacationsType, out string idVacations, bool approvedBySuperior)
		{
			// idVacations is set from AddVacation before the link is tried, so it holds the new id
			// even when AddEmployeeVacations then returns zero.
			idVacations = dbEmployees.AddVacation(start, end, numbDays, comm, approved, vacationsType, approvedBySuperior);
			return dbEmployees.AddEmployeeVacations(idEmp, idVacations);
		}

		/// <summary>
		/// Updates only the vacation record found by idVacations. Its link to an employee is left
		/// unchanged, so moving a vacation to another employee is not possible through this method.
		/// </summary>
		public int updateVacations(string idVacations, DateTime start, DateTime end, double numbDays, string comm, bool approved, string idTypeVac)
		{
			return dbEmployees.UpdateVacations(idVacations, start, end, numbDays, comm, approved, idTypeVac);
		}

		/// <summary>
		/// Changes only the approval flag and observations of one vacation record. Dates, day count
		/// and type stay as they are.
		/// </summary>
		public int updateVacationsApproved(string idVacations, string observations, bool approved)
		{
			return dbEmployees.UpdateVacationsApproved(idVacations,observations, approved);
		}

		/// <summary>
		/// The employee-to-vacation link is removed before the vacation record. The result is the
		/// sum of both counts. For example, one link row plus one vacation row gives 2, and a
		/// missing link with the record still deleted gives 1.
		/// </summary>
		public int delEmployeeVacations(string idEmployee, string idVacations)
		{
			var ret = dbEmployees.DelEmployeeVacations(idEmployee, idVacations);
			ret += dbEmployees.DelVacations(idVacations);
			return ret;
		}

		public int deleteEmployeeVacationsWithJustification(string idEmployee, string idVacations, string justification)
		{
			// Same order as delEmployeeVacations: the link goes first. The justification text is
			// passed only to the call that removes the vacation record, and the two counts are
			// added together.
			var ret = dbEmployees.DelEmployeeVacations(idEmployee, idVacations);
			ret += dbEmployees.DeleteVacationsWithJustification(idVacations, justification);
			return ret;
		}

		public DataTable GetEmployeesOnVacationsFromDate(DateTime date, string idUser)
		{
			// The date and the requesting user's id are both forwarded. Any filtering by that user
			// happens in the backend.
			var result = dbEmployees.GetEmployeesOnVacationsFromDate(date, idUser);
			return result?.Tables[0];
		}

		/// <summary>
		/// This single-date overload returns the backend's table directly. The date-range overload
		/// below unwraps the first table of a result set.
		/// </summary>
		public DataTable GetEmployeeVacationFromDate(string idEmployee, DateTime date)
		{
			return dbEmployees.GetEmployeeVacationFromDate(idEmployee, date);
		}

		public DataTable GetEmployeeVacationFromDateWithNotApproved(string idEmployee, DateTime date)
		{
			// Uses a separate backend query for the same employee and date. Any rows not yet
			// approved come from that query, not from filtering here.
			var result = dbEmployees.GetEmployeeVacationFromDateWithNotApproved(idEmployee, date);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeVacationFromDate(string idEmployee, DateTime startDate, DateTime endDate)
		{
			var result = dbEmployees.GetEmployeeVacationFromDate(idEmployee, startDate, endDate);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeDatePeriodVacations(string idEmployee, DateTime startDate, DateTime endDate)
		{
			var result = dbEmployees.GetEmployeeDatePeriodVacations(idEmployee, startDate, endDate);
			return result?.Tables[0];
		}

		public DataTable GetVacationsApproved(string idVacations)
		{
			var result = dbEmployees.GetVacationsApproved(idVacations);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeAllMonthVacations(string idEmployee, int year, int month, bool onlyApproved)
		{
			// onlyApproved goes to the backend unchanged. This layer does not filter the rows
			// itself.
			var result = dbEmployees.GetEmployeeAllMonthVacations(idEmployee, year, month, onlyApproved);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeAllVacationsResume(string idEmployee)
		{
			var result = dbEmployees.GetEmployeeAllVacationsResume(idEmployee);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeYearVacationsResume(string idEmployee, int year)
		{
			var result = dbEmployees.GetEmployeeYearVacationsResume(idEmployee, year);
			return result?.Tables[0];
		}

        /// <summary>
        /// Same employee and year arguments as GetEmployeeYearVacationsResume, sent to a separate
        /// backend query.
        /// </summary>
        public DataTable GetEmployeeYearVacationsResumeSAP(string idEmployee, int year)
        {
            var result = dbEmployees.GetEmployeeYearVacationsResumeSAP(idEmployee, year);
            return result?.Tables[0];
        }

        /// <summary>
        /// Returns the new resume id as a string, unlike the int counts from the update methods.
        /// olderApproved is accepted only here, and UpdateVacationsResume has no matching
        /// parameter.
        /// </summary>
        public string AddVacationsResume(string idEmployee, int year, double total, double used, double older, string code, string notes, bool olderApproved)
		{
			return dbEmployees.AddVacationsResume(idEmployee, year, total, used, older, code, notes, olderApproved);
		}

		/// <summary>
		/// idEmployee and year are sent with the resume id, so one call can move a resume to
		/// another employee or year.
		/// </summary>
		public int UpdateVacationsResume(string idVacationsResume, string idEmployee, int year, double total, double used, double older, string code, string notes)
		{
			return dbEmployees.UpdateVacationsResume(idVacationsResume, idEmployee, year, total, used, older, code, notes);
		}

		/// <summary>
		/// Changes only the manual-classification flag of one resume. The totals stay as they are.
		/// </summary>
		public int UpdateVacationsResumeManualyClassified(string idVacationsResume, bool manualyClassified)
		{
			return dbEmployees.UpdateVacationsResumeManualyClassified(idVacationsResume, manualyClassified);
		}

		/// <summary>
		/// Deletes by resume id alone. No employee link is removed first, unlike the vacation
		/// deletes above.
		/// </summary>
		public int deleteVacationsResume(string idVacationsResume)
		{
			return dbEmployees.deleteVacationsResume(idVacationsResume);
		}

		#endregion

		#region Employees Biometric

		/// <summary>
		/// Reads the faces stored for one employee. Like the other biometric reads, it returns the
		/// first table of the result.
		/// </summary>
		public DataTable GetEmployeeFaces(string idEmployee)
		{
			var result = dbEmployees.GetEmployeeFaces(idEmployee);
			return result?.Tables[0];
		}

		public DataTable GetEmployeeFingerPrint(string idEmployee)
		{
			var result = dbEmployees.GetEmployeeFingerPrint(idEmployee);
			return result?.Tables[0];
		}

		public DataTable getFingerPrint(string idFingerPrint)
		{
			var result = dbEmployees.GetFingerPrint(idFingerPrint);
			return result?.Tables[0];
		}

		/// <summary>
		/// Reads the rows that link the employee to fingerprints, not the fingerprint data itself.
		/// </summary>
		public DataTable GetRelationShipEmployeesFingerprints(string idEmployee)
		{
			var result = dbEmployees.GetRelationShipEmployeesFingerprints(idEmployee);
			return result?.Tables[0];
		}

		public DataTable GetRelationShipEmployeesFaces(string idEmployee)
		{
			var result = dbEmployees.GetRelationShipEmployeesFaces(idEmployee);
			return result?.Tables[0];
		}

		/// <summary>
		/// Two steps: AddFingerPrint stores the template, active flag, password, type and raw bytes
		/// and returns the new id, and AddEmployeeFingerPrint then links that id to idEmployee.
		/// idEmployee is used only in the link call, and the returned int is that call's count.
		/// </summary>
		public int addFingerPrint(string idEmployee, int index, string template, bool active, int password, string idFingerPrintType, byte[] templateBytes)
		{
			var idFingerPrint = dbEmployees.AddFingerPrint(index, template, active, password, idFingerPrintType, templateBytes);
			return dbEmployees.AddEmployeeFingerPrint(idEmployee, idFingerPrint);
		}

		/// <summary>
		/// Follows the same create-then-link pattern as addFingerPrint. imageLen and imageData are
		/// passed on separately, exactly as the caller gives them.
		/// </summary>
		public int addFace(string idEmployee, int index, string template, bool active, byte[] templateBytes, int numOfTemplate, int flag, int imageLen, byte[] imageData)
		{
			var idFace = dbEmployees.AddFace(index, template, active, templateBytes, numOfTemplate, flag, imageLen, imageData);
			return dbEmployees.AddEmployeeFace(idEmployee, idFace);
		}

		/// <summary>
		/// Deletes the fingerprint record only. DelEmployeeFingerPrint removes only the employee
		/// link, so removing both takes one call of each.
		/// </summary>
		public int DelFingerPrint(string idFingerPrint)
		{
			return dbEmployees.DelFingerPrint(idFingerPrint);
		}

		/// <summary>
		/// Deletes the face record only. DelEmployeeFace removes the employee link separately.
		/// </summary>
		public int DelFace(string idFace)
		{
			return dbEmployees.DelFace(idFace);
		}

		/// <summary>
		/// idFingerPrintType is set only when the fingerprint is added. This update cannot change
		/// it.
		/// </summary>
		public int UpdateFingerPrint(string idFingerPrint, int index, string template, bool active, int password, byte[] templateBytes)
		{
			return dbEmployees.UpdateFingerPrint(idFingerPrint, index, template, active, password, templateBytes);
		}

		/// <summary>
		/// Updates only index, template, active flag and template bytes. The image data and
		/// template count set in addFace cannot be changed through this method.
		/// </summary>
		public int UpdateFace(string idFace, int index, string template, bool active, byte[] templateBytes)
		{
			return dbEmployees.UpdateFace(idFace, index, template, active, templateBytes);
		}

		public int DelEmployeeFingerPrint(string idEmployee, string idFingerPrint)
		{
			return dbEmployees.DelEmployeeFingerPrint(idEmployee, idFingerPrint);
		}

		/// <summary>
		/// Takes only an employee id. Which rows the backend removes for that id is decided there.
		/// </summary>
		public int DeleteEmployeeFingerPrintAll(string idEmployee)
		{
			return dbEmployees.DeleteEmployeeFingerPrintAll(idEmployee);
		}

		public int DelEmployeeFace(string idEmployee, string idFace)
		{
			return dbEmployees.DelEmployeeFace(idEmployee, idFace);
		}

		/// <summary>
		/// The face counterpart of DeleteEmployeeFingerPrintAll. It forwards only the employee id.
		/// </summary>
		public int DeleteEmployeeFaceAll(string idEmployee)
		{
			return dbEmployees.DeleteEmployeeFaceAll(idEmployee);
		}



		#endregion

		#region Employees Cards

		public DataTable getRfidCard(string idRfidCard)
		{
			var result = dbEmployees.GetRfidCard(idRfidCard);
			return result?.Tables[0];
		}

		/// <summary>
		/// Two steps again: AddRfidCard creates the card from number, active flag and customID and
		/// returns its id, which AddEmployeeRfidCards then links to the employee. The returned int
		/// is the link count.
		/// </summary>
		public int addRfidCards(string idEmployee, string number, bool active, string customID)
		{
			var idRfidCard = dbEmployees.AddRfidCard(number, active, customID);
			return dbEmployees.AddEmployeeRfidCards(idEmployee, idRfidCard);
		}

		public DataTable GetEmployeeRfidCards(string idEmployee, bool onlyActive)
		{
			// onlyActive is forwarded. With false, inactive cards can be returned as well.
			var result = dbEmployees.GetEmployeeRfidCards(idEmployee, onlyActive);
			return result?.Tables[0];
		}

		public int UpdateRfidCard(string idRfidCard, string number, bool active, string customID)
		{
			// Updates the card record by its own id. The employee link is not touched.
			return dbEmployees.UpdateRfidCard(idRfidCard, number, active, customID);
		}

		/// <summary>
		/// Get the actual card number of an employee as an string
		/// </summary>
		/// <param name="idEmployee"></param>
		/// <returns></returns>
		public string getEmployeeCardNumber(string idEmployee)
		{
			// Returns a plain string from the backend rather than a table.
			return dbEmployees.getEmployeeCardNumberString(idEmployee);
		}

		public DataTable GetAllEmployeeCardNumber(string idEmployee)
		{
			// The backend returns a table here, so it is returned as is with no first-table
			// unwrap.
			return dbEmployees.GetAllEmployeeCardNumber(idEmployee);
		}


		#endregion

		#region Schedules Breaks

		public int DelBreak(string idBreak)
		{
			return dbSchedules.DelBreak(idBreak);
		}

		/// <summary>
		/// Every timing and flag value is sent on each update. A caller changing one value must
		/// supply the current values for all the others.
		/// </summary>
		public int UpdateBreaks(string idBreak, string breakType, DateTime duration, DateTime startHour, DateTime stopHour, DateTime startExitHour, DateTime stopExitHour, DateTime startEntryHour, DateTime stopEntryHour, bool countToRemoveLunchHour, bool proccessTimeAndMovs)
		{
			return dbSchedules.UpdateBreaks(idBreak, breakType, duration, startHour, stopHour, startExitHour, stopExitHour, startEntryHour, stopEntryHour, countToRemoveLunchHour, proccessTimeAndMovs);
		}
		#endregion

		#region Schedules Month

		/// <summary>
		/// Takes one string per day-of-month position, 1 to 31, in order, and returns the new
		/// month-schedule id. All 31 positions are always sent, including months shorter than 31
		/// days. Whatever the caller puts in the unused slots is stored as given.
		/// </summary>
		public string addMonthSchedules(string day1,
			string day2,
			string day3,
			string day4,
			string day5,
			string day6,
			string day7,
			string day8,
			string day9,
			string day10,
			string day11,
			string day12,
			string day13,
			string day14,
			string day15,
			string day16,
			string day17,
			string day18,
			string day19,
			string day20,
			string day21,
			string day22,
			string day23,
			string day24,
			string day25,
			string day26,
			string day27,
			string day28,
			string day29,
			string day30,
			string day31)
		{
			// The arguments are positional and all strings, so the compiler cannot catch two
			// swapped days. The order here must match the backend signature exactly.
			return dbSchedules.addMonthSchedules(day1, day2, day3, day4, day5, day6, day7, day8, day9, day10,
									day11, day12, day13, day14, day15, day16, day17, day18, day19, day20, day21, day22, day23,
									day24, day25, day26, day27, day28, day29, day30, day31);
		}

		public int updateMonthSchedules(string idMonthSchedules,
			string day1,
			string day2,
			string day3,
			string day4,
			string day5,
			string day6,
			string day7,
			string day8,
			string day9,
			string day10,
			string day11,
			string day12,
			string day13,
			string day14,
			string day15,
			string day16,
			string day17,
			string day18,
			string day19,
			string day20,
			string day21,
			string day22,
			string day23,
			string day24,
			string day25,
			string day26,
			string day27,
			string day28,
			string day29,
			string day30,
			string day31)
		{
			// idMonthSchedules comes first, then the same 31 day values in the same order as
			// addMonthSchedules.
			return dbSchedules.updateMonthSchedules(idMonthSchedules, day1, day2, day3, day4, day5, day6, day7, day8, day9, day10,
									day11, day12, day13, day14, day15, day16, day17, day18, day19, day20, day21, day22, day23,
									day24, day25, day26, day27, day28, day29, day30, day31);
		}

		/// <summary>
		/// This delete the schedule created for a profile on a date
		/// </summary>
		/// <param name="idProfile"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public int DelWorkPlane(string idProfile, DateTime date)
		{
			// "-1" from the lookup means no month schedule exists for this profile and date.
			string idMonthSchedule = dbSchedules.GetIdMonthSchedule(idProfile, date);
			if (idMonthSchedule != "-1")
			{
				// The profile-to-month-schedule link is removed before the month schedule itself.
				int res = dbSchedules.DelProfileMonthSchedule(idProfile, idMonthSchedule);
				// The month schedule is deleted only when the unlink call returns 0, and that
				// delete count is then the result. Any other unlink result, such as 1, falls
				// through to -1 and leaves the month schedule in place.
				if (res == 0)
				{
					return dbSchedules.DelMonthSchedule(idMonthSchedule);
				}
			}
			// -1 is returned both when no schedule was found and when the unlink result was not 0,
			// so a caller cannot tell these two cases apart.
			return -1;
		}

		public DataTable getAllMonthSchedules()
		{
			var result = dbSchedules.GetAllMonthSchedules();
			return result?.Tables[0];
		}




		#endregion

		#region Schedules Profiles

		public int addProfileMonthSchedule(int year, int month, string idProfile, string idMonthSchedule)
		{
			// Parameters are given as year then month, then the profile and month-schedule ids,
			// and passed on in that order.
			return dbSchedules.addProfileMonthSchedules(year, month, idProfile, idMonthSchedule);
		}

		public int addEmployeeProfile(string idEmployee, string idProfile, DateTime startDate, DateTime endDate)
		{
			// The validity period is given by startDate and endDate, and the backend stores them
			// as given.
			return dbSchedules.addEmployeeProfile(idEmployee, idProfile, startDate, endDate);
		}

		public int updateEmployeeProfile(string idEmployeeProfile, string idProfile, DateTime startDate, DateTime endDate)
		{
			return dbSchedules.updateEmployeeProfile(idEmployeeProfile, idProfile, startDate, endDate);
		}

		public int deleteEmployeeProfile(string idEmployeeProfile)
		{
			return dbSchedules.deleteEmployeeProfile(idEmployeeProfile);
		}

		/// <summary>
		/// gets all profilemonthschedule months given the profile id
		/// </summary>
		/// <param name="idProfile"></param>
		/// <returns></returns>
		public DataTable getAllProfileMonthSchedules(string idProfile)
		{
			var result = dbSchedules.GetAllProfileMonthSchedules(idProfile);
			return result?.Tables[0];
		}

		/// <summary>
		/// gets a profilemonth id schedule given the month schedule id
		/// </summary>
		/// <param name="idMonthSchedules"></param>
		/// <returns></returns>
		public DataTable getProfileMonthSchedulesID(string idMonthSchedules)
		{
			var result = dbSchedules.GetProfileMonthSchedulesID(idMonthSchedules);
			return result?.Tables[0];
		}

		/// <summary>
		/// delete a profilemonth by month schedule id
		/// </summary>
		/// <param name="idMonthSchedules"></param>
		/// <returns></returns>
		public int deleteProfileMonthScheduleID(string idMonthSchedules)
		{
			return dbSchedules.DeleteProfileMonthScheduleID(idMonthSchedules);
		}

		/// <summary>
		/// gets all profilemonthschedule months that matches the given profile id and year
		/// </summary>
		/// <param name="idProfile"></param>
		/// <param name="year"></param>
		/// <returns></returns>
		public DataTable GetAllProfileYearMonthSchedules(string idProfile, int year)
		{
			var result = dbSchedules.GetAllProfileYearMonthSchedules(idProfile, year);
			return result?.Tables[0];
		}

		/// <summary>
		/// This method takes month before year, the opposite of addProfileMonthSchedule, so the two
		/// int arguments are easy to swap by mistake.
		/// </summary>
		public DataTable getProfileMonthSchedules(string idProfile, int month, int year)
		{
			var result = dbSchedules.GetProfileMonthSchedules(idProfile, month, year);
			return result?.Tables[0];
		}

		public DataTable GetProfilesByDate(DateTime day)
		{
			var result = dbSchedules.GetProfilesByDate(day);
			return result?.Tables[0];
		}

		public DataTable getEmployeeProfileByDate(string idEmployee, DateTime day)
		{
			// Returns the backend's table directly with no unwrap.
			return dbSchedules.GetEmployeeProfileByDate(idEmployee, day);
		}

		public DataTable GetTodayIdMonthSchedules(DateTime date)
		{
			var result = dbSchedules.GetTodayIdMonthSchedules(date);

			return result?.Tables[0];
		}



		#endregion

		#region Schedules

		/// <summary>
		/// Forwards a long positional list of schedule settings and returns the new schedule id.
		/// Many neighbouring parameters are DateTime or bool, so swapping two of them compiles
		/// without error. The order must match dbSchedules.addSchedules exactly.
		/// </summary>
		public string addSchedules(string name, DateTime minWorkHours, DateTime entryHour, DateTime exitHour, DateTime startEntryHour,
			DateTime stopEntryHour, DateTime startExitHour, DateTime stopExitHour, bool isento, string colorHtml,
			int minEmpQuant, int maxEmpQuant, string abbrev, string textColor, bool ignoreBreakHours, bool weekIsento,
			DateTime minWeekWorkHours, DateTime hourToChangeDay, bool startPreviousDay, string code, DateTime isentoBreakTime,
			bool fixed1, DateTime fixedStart1, DateTime fixedStop1, bool fixed2, DateTime fixedStart2, DateTime fixedStop2,
			DateTime notDiscountBreakIfWorkLessThan, bool availableToAllDepartments, bool enabled, bool weeklyComplementaryBreak,
			bool weeklyRequiredBreak, DateTime toleranceWeekIsento,
			bool monthIsento, DateTime minMonthWorkHours, DateTime toleranceMonthIsento, bool countAsNightHours)
		{
			return dbSchedules.addSchedules(name, minWorkHours, entryHour, exitHour, startEntryHour,
			stopEntryHour, startExitHour, stopExitHour, isento, colorHtml,
			minEmpQuant, maxEmpQuant, abbrev, textColor, ignoreBreakHours, weekIsento,
			minWeekWorkHours, hourToChangeDay, startPreviousDay, code, isentoBreakTime,
			fixed1, fixedStart1, fixedStop1, fixed2, fixedStart2, fixedStop2,
			notDiscountBreakIfWorkLessThan, availableToAllDepartments, enabled, weeklyComplementaryBreak,
			weeklyRequiredBreak, toleranceWeekIsento, monthIsento, minMonthWorkHours, toleranceMonthIsento, countAsNightHours);
		}

		public int DelSchedule(string idSchedule)
		{
			return dbSchedules.DelSchedule(idSchedule);
		}

		/// <summary>
		/// Takes the same settings in the same order as addSchedules, with the schedule id first.
		/// Every value is rewritten on each call.
		/// </summary>
		public int UpdateSchedules(string idSchedules, string name, DateTime minWorkHours, DateTime entryHour, DateTime exitHour, DateTime startEntryHour,
			DateTime stopEntryHour, DateTime startExitHour, DateTime stopExitHour, bool isento, string colorHtml,
			int minEmpQuant, int maxEmpQuant, string abbrev, string textColor, bool ignoreBreakHours, bool weekIsento,
			DateTime minWeekWorkHours, DateTime hourToChangeDay, bool startPreviousDay, string code, DateTime isentoBreakTime,
			bool fixed1, DateTime fixedStart1, DateTime fixedStop1, bool fixed2, DateTime fixedStart2, DateTime fixedStop2,
			DateTime notDiscountBreakIfWorkLessThan, bool availableToAllDepartments, bool enabled, bool weeklyComplementaryBreak,
			bool weeklyRequiredBreak, DateTime toleranceWeekIsento,
			bool monthIsento, DateTime minMonthWorkHours, DateTime toleranceMonthIsento, bool countAsNightHours)
		{
			return dbSchedules.UpdateSchedules(idSchedules, name, minWorkHours, entryHour, exitHour, startEntryHour,
			stopEntryHour, startExitHour, stopExitHour, isento, colorHtml,
			minEmpQuant, maxEmpQuant, abbrev, textColor, ignoreBreakHours, weekIsento,
			minWeekWorkHours, hourToChangeDay, startPreviousDay, code, isentoBreakTime,
			fixed1, fixedStart1, fixedStop1, fixed2, fixedStart2, fixedStop2,
			notDiscountBreakIfWorkLessThan, availableToAllDepartments, enabled, weeklyComplementaryBreak,
			weeklyRequiredBreak, toleranceWeekIsento, monthIsento, minMonthWorkHours, toleranceMonthIsento, countAsNightHours);
		}

		/// <summary>
		/// Get all shifts, if filter is not empty, only shifts that matches the filter are shown
		/// If onlyEnable is true, only shifts matching the filter <i>and</i> that are enabled are shown
		/// </summary>
		/// <param name="filter"></param>
		/// <param name="onlyEnable"></param>
		/// <returns></returns>
		public DataTable getAllSchedules(string filter, bool onlyEnable)
		{
			// filter and onlyEnable are forwarded. The filtering the summary describes is done by
			// the backend call.
			return dbSchedules.GetAllSchedules(filter, onlyEnable);
		}

		#endregion

		#region Scales and Services

		/// <summary>
		/// All calls in this region return the backend's table or count directly, with no unwrap.
		/// </summary>
		public DataTable GetAllscalesServices()
		{
			return dbScalesServices.GetAllscalesServices();
		}

		public DataTable GetEmployeeScales(string idScalesService, DateTime startDate, DateTime endDate)
		{
			return dbScalesServices.GetEmployeeScales(idScalesService, startDate, endDate);
		}

		public DataTable GetScalesServicesSchedules(string idScalesServices)
		{
			return dbScalesServices.GetScalesServicesSchedules(idScalesServices);
		}

		public DataTable GetScalesServicesSchedulesInfo(string idScalesServices)
		{
			return dbScalesServices.GetScalesServicesSchedulesInfo(idScalesServices);
		}

		public DataTable GetScalesServices(string idScalesServices)
		{
			return dbScalesServices.GetScalesServices(idScalesServices);
		}

		public int DelScalesServices(string id_ScalesServices)
		{
			return dbScalesServices.DelScalesServices(id_ScalesServices);
		}

		/// <summary>
		/// Returns the new scales-service id as a string. id_Father is forwarded as given. xmlRules
		/// is passed as one string and is not parsed in this layer.
		/// </summary>
		public string AddScalesServices(string id_Father, string name, int unitary, string description, int minEmp, int maxEmp, int switchTimeLim,
			int prefTimeLim, string code, string abbre, string xmlRules, string idDep, string otherText, DateTime init, DateTime end,
			string clientName, string clientPhone, string clientMail, int servicePeriod, string servType, string financeData,
			string contactPerson, string inspPeriod, string serviceLocal, string serviceResp, string characterizationPhysicalSpace,
			string deliverReport, string reportFrequency, int numberOfHoursPerWorkingDay)
		{
			return dbScalesServices.AddScalesServices(id_Father, name, unitary, description, minEmp, maxEmp, switchTimeLim, prefTimeLim,
				code, abbre, xmlRules, idDep, otherText, init, end, clientName, clientPhone, clientMail, servicePeriod, servType,
				financeData, contactPerson, inspPeriod, serviceLocal, serviceResp, characterizationPhysicalSpace, deliverReport,
				reportFrequency, numberOfHoursPerWorkingDay);
		}

		/// <summary>
		/// Takes the same fields as AddScalesServices, with id_ScalesServices first.
		/// </summary>
		public int UpdateScalesServices(string id_ScalesServices, string id_Father, string name, int unitary, string description,
			int minEmp, int maxEmp, int switchTimeLim, int prefTimeLim, string code, string abbre, string xmlRules, string idDep,
			string otherText, DateTime init, DateTime end, string clientName, string clientPhone, string clientMail, int servicePeriod,
			string servType, string financeData, string contactPerson, string inspPeriod, string serviceLocal, string serviceResp,
			string characterizationPhysicalSpace, string deliverReport, string reportFrequency, int numberOfHoursPerWorkingDay)
		{
			return dbScalesServices.UpdateScalesServices(id_ScalesServices, id_Father, name, unitary, description, minEmp, maxEmp, switchTimeLim, prefTimeLim,
				code, abbre, xmlRules, idDep, otherText, init, end, clientName, clientPhone, clientMail, servicePeriod, servType,
				financeData, contactPerson, inspPeriod, serviceLocal, serviceResp, characterizationPhysicalSpace, deliverReport,
				reportFrequency, numberOfHoursPerWorkingDay);
		}

		/// <summary>
		/// Forwards a single id to the backend delete.
		/// </summary>
		public int delEmployeeScalesServices(string ScalesServices)
		{
			return dbScalesServices.delEmployeeScalesServices(ScalesServices);
		}

		public DataTable GetScalesServicesEmployee(string idScalesServices)
		{
			return dbScalesServices.GetScalesServicesEmployee(idScalesServices);
		}

		/// <summary>
		/// scalesServicesIds is an untyped ArrayList, so the element type is not checked here.
		/// Whatever the list holds reaches the backend.
		/// </summary>
		public int SetEmployeeScalesServices(string idEmployee, ArrayList scalesServicesIds)
		{
			return dbScalesServices.SetEmployeeScalesServices(idEmployee, scalesServicesIds);
		}

		public DataTable GetScalesServicesOfEmployee(string idEmployee)
		{
			return dbScalesServices.GetScalesServicesOfEmployee(idEmployee);
		}

		/// <summary>
		/// Although it sits in this region, it calls dbSchedules. The date is given as separate
		/// year, month and day ints together with a device and enroll number.
		/// </summary>
		public DataTable GetScheduleFromEnrollNumberAndDate(int enrollNumber, string idDevice, int year, int month, int day)
		{
			return dbSchedules.GetScheduleFromEnrollNumberAndDate(enrollNumber, idDevice, year, month, day);
		}
		#endregion

		#region Scales

		/// <summary>
		/// Get a list of scales from employee between 2 dates
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="init"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public DataTable GetScalesFromEmployeeBetweenDate(string idEmp, DateTime init, DateTime end)
		{
			// init and end are passed unchanged. Whether the range includes its ends is decided by
			// the backend.
			return dbSchedules.GetScalesFromEmployeeBetweenDate(idEmp, init, end);
		}

		/// <summary>
		/// Set a scale to employee
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="idShift"></param>
		/// <param name="idScalesServices"></param>
		/// <param name="day"></param>
		/// <returns></returns>
		public int SetScaleFromEmployeeDate(string idEmp, string idShift, string idScalesServices, DateTime day)
		{
			// Links one shift and scales service to an employee for a single day.
			return dbSchedules.SetScaleFromEmployeeDate(idEmp, idShift, idScalesServices, day);
		}

		/// <summary>
		/// delete all scales from an employee on a date
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="day"></param>
		/// <returns></returns>
		public int DelAllScalesFromEmployeeDate(string idEmp, DateTime day)
		{
			return dbSchedules.DelAllScalesFromEmployeeDate(idEmp, day);
		}

		public DataTable GetSchedule(string idSchedule)
		{
			return dbSchedules.GetSchedule(idSchedule);
		}

		public DataTable GetScheduleByName(string name)
		{
			return dbSchedules.GetScheduleByName(name);
		}

		public DataTable GetScheduleByCode(string code)
		{
			return dbSchedules.GetScheduleByCode(code);
		}

		public DataTable GetScheduleByAbbreviation(string abbreviation)
		{
			return dbSchedules.GetScheduleByAbbreviation(abbreviation);
		}

		/// <summary>
		/// The profile is an int here, while the other profile methods take a string id. Month
		/// again comes before year.
		/// </summary>
		public DataTable getAllSchedulesProfileMonth(int profile, int month, int year)
		{
			return dbSchedules.GetAllSchedulesOfOneMonthAndProfile(profile, month, year);
		}

		/// <summary>
		/// Returns a schedule id string, not a table.
		/// </summary>
		public string GetTodayIdSchedule(string idMonthSchedules, int day)
		{
			return dbSchedules.GetTodayIdSchedule(idMonthSchedules, day);
		}

		public DataTable GetDateIdSchedules(DateTime date)
		{
			return dbSchedules.GetDateIdSchedules(date);
		}

		public DataTable GetEmployeeScheduleFromDate(string idEmployee, DateTime date)
		{
			return dbSchedules.GetEmployeeScheduleFromDate(idEmployee, date);
		}

		public DataTable GetEmployeeShiftScheduleFromDate(string idEmployee, DateTime date)
		{
			return dbSchedules.GetEmployeeShiftScheduleFromDate(idEmployee, date);
		}

		#endregion

		#region Schedules Breaks

		public string addSchedulesBreaks(string idSchedules, string breakType, DateTime duration, DateTime startHour, DateTime stopHour,
			DateTime startExitHour, DateTime stopExitHour, DateTime startEntryHour, DateTime stopEntryHour, bool countToRemoveLunchHour, bool proccessTimeAndMovs)
		{
			// First creates the break from its timing values and flags. Its new id is then linked
			// to idSchedules, and the link call's string result is returned.
			var idBreak = dbSchedules.addBreaks(breakType, duration, startHour, stopHour, startExitHour, stopExitHour, startEntryHour, stopEntryHour, countToRemoveLunchHour, proccessTimeAndMovs);
			return dbSchedules.addSchedulesBreaks(idSchedules, idBreak);
		}

		/// <summary>
		/// This overload forwards only the schedule id. The two-argument overload below also names
		/// one break.
		/// </summary>
		public int DelSchedulesBreaks(string idSchedule)
		{
			return dbSchedules.DelSchedulesBreaks(idSchedule);
		}

		public int DelSchedulesBreaks(string idSchedule, string idBreak)
		{
			return dbSchedules.DelSchedulesBreaks(idSchedule, idBreak);
		}

		public DataTable getAllSchedulesBreaks()
		{
			return dbSchedules.GetAllSchedulesBreaks();
		}

		public DataTable getSchedulesBreaks(string idSchedules)
		{
			return dbSchedules.GetSchedulesBreaks(idSchedules);
		}

		#endregion

		#region SchedulesChanges

		/// <summary>
		/// The after-change schedule id comes before the before-change id, and both are passed in
		/// that order.
		/// </summary>
		public string addSchedulesChanges(DateTime date, string idEmployee, string idScheduleAfer, string idSchedueBefore, string comments)
		{
			return dbSchedules.addSchedulesChanges(date, idEmployee, idScheduleAfer, idSchedueBefore, comments);
		}

		public int UpdateSchedulesChanges(string idSchedulesChanges, DateTime date, string idEmployee, string idScheduleAfter, string idSchedueBefore, string comments)
		{
			// Updates an existing change by its id. All fields are sent again.
			return dbSchedules.UpdateSchedulesChanges(idSchedulesChanges, date, idEmployee, idScheduleAfter, idSchedueBefore, comments);
		}

		public int DelSchedulesChanges(string idSchedulesChanges)
		{
			return dbSchedules.DelSchedulesChanges(idSchedulesChanges);
		}

		public DataTable GetEmployeeScheduleChangeFromDate(string idEmployee, DateTime date)
		{
			// Unwraps the first table inline. A null result gives null.
			return dbSchedules.GetEmployeeScheduleChangeFromDate(idEmployee, date)?.Tables[0];
		}

		public DataTable GetEmployeeScheduleChangeFromDateSAP(string idEmployee, DateTime date)
		{
			return dbSchedules.GetEmployeeScheduleChangeFromDateSAP(idEmployee, date)?.Tables[0];
		}

		#endregion

		#region Work

		/// <summary>
		/// Stores one daily work-summary row for an employee and date and returns its id. Worked
		/// time appears both as DateTime durations and as separate hours and minutes ints, and both
		/// are stored as given with no check that they agree.
		/// </summary>
		public string addWorkResume(
			string idEmployee,
			DateTime date,
			string idSchedule,
			bool onAbsences,
			bool onVacancies,
			bool changedSchedule,
			bool isento,
			DateTime expectedWorkHours,
			DateTime efectiveWorkHours,
			DateTime extraHours,
			string comments,
			string resumeInfo,
			bool late,
			bool fault,
			DateTime lateTime,
			bool existExceptions,
			DateTime expectedBreakHours,
			DateTime breakHours,
			int hours,
			int minutes,
			bool removeBreakHour,
			bool extraHoursAproved,
			string compensation,
			string fundament,
			DateTime fullEfectiveWorkHours,
			DateTime hoursPackage,
			DateTime m1,
			DateTime m2,
			DateTime m3,
			DateTime m4,
			DateTime m5,
			DateTime m6,
			DateTime m7,
			DateTime m8,
			DateTime m9,
			DateTime m10,
			DateTime extraDiurnal,
			DateTime extraStart,
			DateTime extraEnd,
			DateTime extraNight,
			DateTime extraNightStart,
			DateTime extraNightEnd,
			DateTime weeklyComplementaryBreakUntil8h,
			DateTime weeklyComplementaryBreakAfter8h,
			DateTime holidayUntil8h,
			DateTime holidayAfter8h,
			DateTime compensatoryBreak,
			DateTime weeklyRequiredBreakUntil8h,
			DateTime weeklyRequiredBreakAfter8h,
			int meal,
			int compensatoryBreakSeconds,
			bool isPackageHoursDay,
			bool hasExceptions,
			string extraHoursToDisplay,
			string textColor,
			string backColor,
			string absenceDescription,
			string absenceDescriptionDetails,
			string absenceDescriptionCode,
			string absenceDescriptionOnlyName,
			DateTime startOfDay,
			DateTime endOfDay,
			DateTime nightWork,
			bool extraHoursManual,
			DateTime extraHoursManualValue,
			bool hasMovementsToApprove,
			bool hasAbsencesToApprove,
			bool hasVacationsToApprove,
			bool hasHoursPackageToApprove,
			bool isHoliday)
		{

			// Passed strictly by position in the same order as the parameters, so inserting or
			// reordering a field means changing both signatures the same way.
			return dbSchedules.addWorkResume(
			idEmployee,
			date,
			idSchedule,
			onAbsences,
			onVacancies,
			changedSchedule,
			isento,
			expectedWorkHours,
			efectiveWorkHours,
			extraHours,
			comments,
			resumeInfo,
			late,
			fault,
			lateTime,
			existExceptions,
			expectedBreakHours,
			breakHours,
			hours,
			minutes,
			removeBreakHour,
			extraHoursAproved,
			compensation,
			fundament,
			fullEfectiveWorkHours,
			hoursPackage,
			m1,
			m2,
			m3,
			m4,
			m5,
			m6,
			m7,
			m8,
			m9,
			m10,
			extraDiurnal,
			extraStart,
			extraEnd,
			extraNight,
			extraNightStart,
			extraNightEnd,
			weeklyComplementaryBreakUntil8h,
			weeklyComplementaryBreakAfter8h,
			holidayUntil8h,
			holidayAfter8h,
			compensatoryBreak,
			weeklyRequiredBreakUntil8h,
			weeklyRequiredBreakAfter8h,
			meal,
			compensatoryBreakSeconds,
			isPackageHoursDay,
			hasExceptions,
			extraHoursToDisplay,
			textColor,
			backColor,
			absenceDescription,
			absenceDescriptionDetails,
			absenceDescriptionCode,
			absenceDescriptionOnlyName,
			startOfDay,
			endOfDay,
			nightWork,
			extraHoursManual,
			extraHoursManualValue,
			hasMovementsToApprove,
			hasAbsencesToApprove,
			hasVacationsToApprove,
			hasHoursPackageToApprove,
			isHoliday);
		}
		#endregion
	}
}
