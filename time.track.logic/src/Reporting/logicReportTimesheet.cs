/*
 * Builds the rows of a timesheet report with one line per employee per day. Each line carries the
 * clock movements, expected and effective hours, daily and month-to-date balances and approved
 * extra hours. A second table gets one summary line per employee. ConsultData walks the selected
 * employee ids and reads each employee's work resume for the search range, plus from the first of
 * the month when the range starts mid-month. It turns each resume row into a report row and can
 * insert generated rows for days that have no resume. Report parameters and the user's role flags
 * on the Logic object decide which days appear.
 */
using System;
using System.Collections;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace Reporting
{
	/// <summary>
	/// Stateless: both members are static and share no fields, so nothing is kept between calls.
	/// </summary>
	public class logicReportTimesheet
	{
		/// <summary>
		/// Replaces both ref tables with new instances, fills them, and returns the same `result`
		/// it assigned, so callers can use either the return value or the ref. The employee ids are
		/// enumerated as strings, and an element of another type throws an InvalidCastException
		/// inside the try. Any exception is logged and ends the run: rows already added stay, later
		/// employees are missing, and the partial `result` is still returned.
		/// </summary>
		public static DataTable ConsultData(Logic pLogic, System.Collections.ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
		{
            // Column order matters: each of the three Rows.Add calls below passes an object array
            // that fills these 29 columns by position. Adding, removing or moving a column means
            // changing all three row builders.
            result = new DataTable();
            result.Columns.Add("idEmployee", System.Type.GetType("System.String"));
            result.Columns.Add("rhEmployeeNumber", System.Type.GetType("System.String"));
            result.Columns.Add("name", System.Type.GetType("System.String"));
            result.Columns.Add("profession", System.Type.GetType("System.String"));
            result.Columns.Add("professionDescription", System.Type.GetType("System.String"));
            result.Columns.Add("costCenter", System.Type.GetType("System.String"));
            result.Columns.Add("dislocatedText", System.Type.GetType("System.String"));
            // The only column typed DateTime; every row builder puts a DateTime here, either the
            // resume date or the generated day.
            result.Columns.Add("date", System.Type.GetType("System.DateTime"));
            result.Columns.Add("weekDayName", System.Type.GetType("System.String"));
            result.Columns.Add("schedule", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry1", System.Type.GetType("System.String"));
            result.Columns.Add("movExit1", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry2", System.Type.GetType("System.String"));
            result.Columns.Add("movExit2", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry3", System.Type.GetType("System.String"));
            result.Columns.Add("movExit3", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry4", System.Type.GetType("System.String"));
            result.Columns.Add("movExit4", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry5", System.Type.GetType("System.String"));
            result.Columns.Add("movExit5", System.Type.GetType("System.String"));
            result.Columns.Add("expectedHours", System.Type.GetType("System.String"));
            result.Columns.Add("efectiveHours", System.Type.GetType("System.String"));
            result.Columns.Add("lessHours", System.Type.GetType("System.String"));
            result.Columns.Add("lessHoursMonth", System.Type.GetType("System.String"));
            result.Columns.Add("plusHours", System.Type.GetType("System.String"));
            result.Columns.Add("plusHoursMonth", System.Type.GetType("System.String"));
            result.Columns.Add("extraHours", System.Type.GetType("System.String"));
			result.Columns.Add("extraHOursMonth", System.Type.GetType("System.String"));
            result.Columns.Add("absenceInfo", System.Type.GetType("System.String"));

			// Gets one row per employee that has at least one resume row in the range; its seven
			// columns mirror the first seven of `result`.
			selectedEmployees = new DataTable();
			selectedEmployees.Columns.Add("idEmployee", System.Type.GetType("System.String"));
			// A string, as in `result`: the summary row adds `rhEmployeeNumber` as a string, which
			// may be empty.
			selectedEmployees.Columns.Add("rhEmployeeNumber", System.Type.GetType("System.String"));
			selectedEmployees.Columns.Add("name", System.Type.GetType("System.String"));
			selectedEmployees.Columns.Add("profession", System.Type.GetType("System.String"));
			selectedEmployees.Columns.Add("professionDescription", System.Type.GetType("System.String"));
			selectedEmployees.Columns.Add("costCenter", System.Type.GetType("System.String"));
			selectedEmployees.Columns.Add("dislocatedText", System.Type.GetType("System.String"));

			try
			{
			// Each employee is handled on its own: the locals below are reset per employee, and
			// selectedDate then walks forward through that employee's range.
			foreach (string idEmployee in selectedIdEmployees)
			{
				// Rows for exactly the requested range; they drive the per-day output. The cursor
				// is advanced once per row, so the loop below expects one row per day in date
				// order.
				DataTable dtResume = pLogic.DbMethods.GetWorkResume(searchStart, searchStop, idEmployee, "", false, false, false, false, false, false);
				DataTable dtResumeMonth;
				// Month-to-date balances need every resume row from the 1st of the month, so a
				// mid-month start needs a second query. For example, a searchStart on the 15th
				// fetches from the 1st of that month to searchStop. When the range already starts
				// on the 1st, a copy of the first result serves without another query.
				if (searchStart.Day != 1)
					dtResumeMonth = pLogic.DbMethods.GetWorkResume(new DateTime(searchStart.Year, searchStart.Month, 1), searchStop, idEmployee, "", false, false, false, false, false, false);
				else
					dtResumeMonth = dtResume.Copy();

				// number, emplName, rhEmployeeNumber, schedule and department are overwritten by
				// every resume row, so after the day loop they hold the last row's values. The
				// trailing fill and the summary row read them there, and number staying 0 tells
				// the trailing fill that no resume row was read.
				int number = 0;
				string emplName = string.Empty;
				string schedule = string.Empty;
				string rhEmployeeNumber = string.Empty;
				string department = string.Empty;
				// Cursor for the next day not yet written to `result`; it starts at searchStart
				// and only moves forward.
				DateTime selectedDate = searchStart;

				// Employees with no resume rows get neither real day rows nor a summary row; only
				// the trailing fill below can give them generated rows.
				if (dtResume != null && dtResume.Rows.Count > 0)
				#region Rows.Count>0
				{
					string costCenter = "";
					string dislocated = "";
					string profession = "";
					string professionDescription = "";


					// Employee details are fetched once per employee, not per day. If the employee
					// row is missing, costCenter, dislocated, profession and professionDescription
					// stay empty strings in every row.
					DataTable dtEmployee = pLogic.DbMethods.getEmployee(idEmployee, false);
					if (dtEmployee != null && dtEmployee.Rows.Count > 0)
					{
						DataTable dt;
						dt = pLogic.DbMethods.GetEmployeesCostCenter(idEmployee);
						if (dt != null && dt.Rows.Count > 0)
							foreach (DataRow dr in dt.Rows)
							{
								// Joins all cost center names with ", ", so rows A and B give "A,
								// B". The first name gets no separator because costCenter is still
								// empty, and no cost center rows leave it empty.
								costCenter += (costCenter == "" ? string.Format("{0}", dr["name"]) : string.Format(", {0}", dr["name"]));
							}
						// Kept as the literal text "Sim" or "Não" because the column is a string.
						// A DBNull flag makes Convert.ToBoolean throw, which ends the run through
						// the outer catch.
						dislocated = Convert.ToBoolean(dtEmployee.Rows[0]["dislocated"]) ? "Sim" : "Não";
						profession = dtEmployee.Rows[0]["profession"].ToString();
						professionDescription = dtEmployee.Rows[0]["professionDescription"].ToString();
					}

					for (int i = 0; i < dtResume.Rows.Count; i++)
					#region Iterate the days
					{
						// idWorkResume keys the extra-hours detail lookup further down.
						string idWorkResume = dtResume.Rows[i]["idWorkResume"].ToString();
						number = Convert.ToInt32(dtResume.Rows[i]["number"]);
						emplName = dtResume.Rows[i]["emplName"].ToString();
						department = dtResume.Rows[i]["depName"].ToString();
						rhEmployeeNumber = dtResume.Rows[i]["rhEmployeeNumber"].ToString();
						schedule = dtResume.Rows[i]["scheduleName"].ToString();
						DateTime startOfDay = Convert.ToDateTime(dtResume.Rows[i]["startOfDay"]);
						DateTime endOfDay = Convert.ToDateTime(dtResume.Rows[i]["endOfDay"]);
						// The resume row's day; movements, gap filling and month boundaries below
						// are all measured against it.
						DateTime Date = Convert.ToDateTime(dtResume.Rows[i]["date"]);


						// Generates rows for days before this resume row that have none. With
						// AllDaysInReports every missing day gets a row; with only
						// ShowExpectedHoursInAllReportDays, a missing day needs a schedule and
						// must not be a holiday (see the skip below). For example, searchStart on
						// the 1st and a first resume row on the 4th yield generated rows for the
						// 1st, 2nd and 3rd.
						if ((pLogic.Parameters.ParametersDto.AllDaysInReports) || (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays))
						#region Fill the empty days in the report
						{
							while (selectedDate < Date)
							{
								// Per-day values for the generated row, declared inside the loop
								// so nothing carries over from the previous missing day.
								String dayExpectedHours = "";
								String absenceInfo = "";
								String dayTextColor = "";
								String dayBackColor = "";
								Boolean hasAbsence = false;
								Boolean employeeInVacations = false;


								if (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays)
								{
									DataTable dtSchedule;
									Boolean hasEspecialSchedule, hasTemporarySchedule;

									// The default window for the absence lookup is the whole
									// calendar day, midnight to 23:59:59. A schedule found below
									// replaces it with the schedule's own start and end.
									DateTime scheduleStartOfDay = selectedDate.Date;
									DateTime scheduleEndOfDay = (selectedDate.Date.AddDays(1)).AddSeconds(-1);
									Boolean isento = false;

									// Expected hours are taken only when the employee has a
									// schedule on that day and the day is not a holiday. Otherwise
									// dayExpectedHours stays empty, which is what the skip test
									// below checks.
									if (pLogic.Core.HasEmployeeSchedule(idEmployee, selectedDate, out dtSchedule, out hasEspecialSchedule, out hasTemporarySchedule))
									{
										if (!pLogic.Core.VerifyHolidays(selectedDate, idEmployee))
										{
											// minWorkHours is read as a DateTime and only its time
											// part is kept, so 08:00 on any date gives "08:00".
											dayExpectedHours = Convert.ToDateTime(dtSchedule.Rows[0]["minWorkHours"]).ToString("HH:mm");
											scheduleStartOfDay = Convert.ToDateTime(dtSchedule.Rows[0]["startOfDay"]);
											scheduleEndOfDay = Convert.ToDateTime(dtSchedule.Rows[0]["endOfDay"]);
											isento = Convert.ToBoolean(dtSchedule.Rows[0]["isento"]);
										}
									}


									// Absences are looked up within the window chosen above. Only
									// the first absence row supplies the colors, while
									// BuildAbsenceInfo receives the whole table.
									DataTable dtEspecialCalendar = pLogic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, scheduleStartOfDay, scheduleEndOfDay, selectedDate, isento, false, true);
									if (dtEspecialCalendar != null)
									{
										if (dtEspecialCalendar.Rows.Count > 0)
										{
											hasAbsence = true;
											dayBackColor = dtEspecialCalendar.Rows[0]["backColor"].ToString();
											dayTextColor = dtEspecialCalendar.Rows[0]["textColor"].ToString();
											absenceInfo = Utils.BuildAbsenceInfo(dtEspecialCalendar, false, false, false, null);
										}
									}
									employeeInVacations = pLogic.Core.IsEmployeeOnVacations(idEmployee, selectedDate, out int authorizedDays);
									if (employeeInVacations)
									{
										// A vacation day is appended after any absence text with "
										// | ", so absence text X becomes "X | " plus the localized
										// vacations label. With no absence text, the label stands
										// alone.
										absenceInfo = (absenceInfo.Trim() == "" ? Resx.Vacations : (absenceInfo + " | " + Resx.Vacations));
									}
								}


								// Reachable only with AllDaysInReports off: days without expected
								// hours (no schedule, or a holiday) are skipped. The cursor must
								// still advance here, or the while loop would never end.
								if (((!pLogic.Parameters.ParametersDto.AllDaysInReports) && (dayExpectedHours == "")))
								{
									selectedDate = selectedDate.AddDays(1);
									continue;
								}

								string schedule1 = pLogic.Parameters.ParametersDto.DescriptionToAppearInDaysWithoutSchedule;

								if (pLogic.Parameters.ParametersDto.ShowAbsencesColor)
								{
									try
									{
										if (!hasAbsence)
										{
											if (employeeInVacations)
											{
												_ = pLogic.Parameters.ParametersDto.VacationsBackColor;
												_ = pLogic.Parameters.ParametersDto.VacationsTextColor;
											}
											else if (pLogic.Core.VerifyHolidays(selectedDate, idEmployee))
											{
												_ = pLogic.Parameters.ParametersDto.HolidaysBackColor;
												_ = pLogic.Parameters.ParametersDto.HolidaysTextColor;
												schedule1 = schedule1 + " - " + Resx.Holiday;
											}
											else if (Utils.IsWeekend(selectedDate))
											{
												_ = pLogic.Parameters.ParametersDto.WeekendsBackColor;
												_ = pLogic.Parameters.ParametersDto.WeekendsTextColor;
											}
										}
									}
									catch { }
								}

								// Users whose authentication marks them OnlyIsData see generated
								// days only when OnlyShowToRolesOnlyIsDataDaysWithErrors is off.
								// Unlike real days at the later check, generated days have no
								// exceptions flag to let them through.
								if ((!pLogic.Parameters.UserAutentication.OnlyIsData) || (!pLogic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors))
								{
									// Generated row: the identity and employee columns are filled
									// and the day and its week-day name are set. Every movement,
									// hours and absence column is an empty string, in the declared
									// column order.
									result.Rows.Add(new object[] {
										idEmployee.ToString() ,
										rhEmployeeNumber,
										emplName,
										profession,
										professionDescription,
										costCenter,
										dislocated,
										selectedDate,
										Utils.GetWeekDayName(selectedDate, 0),
										schedule,
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										"",
										""});
								}


								// Advances whether or not a row was written, so each missing day
								// is visited once.
								selectedDate = selectedDate.AddDays(1);
							}
						}
						#endregion

						// Moves the cursor past the current resume day, so the next gap fill
						// starts on the following day and the trailing fill does not repeat it.
						selectedDate = selectedDate.AddDays(1);

						string weekCalc = string.Empty;
						string weekDayName = string.Empty;

						weekDayName = Utils.GetWeekDayName(Date, 0);
						weekCalc = Utils.GetWeekCalc(Date).ToString();

						string movEntry1 = string.Empty;
						string movEntry2 = string.Empty;
						string movEntry3 = string.Empty;
						string movEntry4 = string.Empty;
						string movEntry5 = string.Empty;
						string movExit1 = string.Empty;
						string movExit2 = string.Empty;
						string movExit3 = string.Empty;
						string movExit4 = string.Empty;
						string movExit5 = string.Empty;


						// m1 to m10 are alternating punches: odd ones fill movEntry1..5 and even
						// ones fill movExit1..5. DBNull prints as an empty string, so this check
						// keeps Convert.ToDateTime from running on a missing punch.
						if (dtResume.Rows[i]["m1"].ToString() != "")
						#region m1
						{
							// Punches dated in 2007 or earlier are left blank, like a missing one.
							if (Convert.ToDateTime(dtResume.Rows[i]["m1"]).Year > 2007)
							{
								DateTime movEntry1Date = Convert.ToDateTime(dtResume.Rows[i]["m1"]);
								movEntry1 = Utils.DateTimeToStringOnlyHourAbbreviated(movEntry1Date);
								// A punch on or after midnight following the resume day gets a
								// trailing "*". An exit at 01:30 on the next day is shown as its
								// time with "*" appended.
								if (movEntry1Date >= Date.Date.AddDays(1))
									movEntry1 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m2"].ToString() != "")
						#region m2
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m2"]).Year > 2007)
							{
								DateTime movExit1Date = Convert.ToDateTime(dtResume.Rows[i]["m2"]);
								movExit1 = Utils.DateTimeToStringOnlyHourAbbreviated(movExit1Date);
								if (movExit1Date >= Date.Date.AddDays(1))
									movExit1 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m3"].ToString() != "")
						#region m3
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m3"]).Year > 2007)
							{
								DateTime movEntry2Date = Convert.ToDateTime(dtResume.Rows[i]["m3"]);
								movEntry2 = Utils.DateTimeToStringOnlyHourAbbreviated(movEntry2Date);
								if (movEntry2Date >= Date.Date.AddDays(1))
									movEntry2 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m4"].ToString() != "")
						#region m4
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m4"]).Year > 2007)
							{
								DateTime movExit2Date = Convert.ToDateTime(dtResume.Rows[i]["m4"]);
								movExit2 = Utils.DateTimeToStringOnlyHourAbbreviated(movExit2Date);
								if (movExit2Date >= Date.Date.AddDays(1))
									movExit2 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m5"].ToString() != "")
						#region m5
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m5"]).Year > 2007)
							{
								DateTime movEntry3Date = Convert.ToDateTime(dtResume.Rows[i]["m5"]);
								movEntry3 = Utils.DateTimeToStringOnlyHourAbbreviated(movEntry3Date);
								if (movEntry3Date >= Date.Date.AddDays(1))
									movEntry3 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m6"].ToString() != "")
						#region m6
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m6"]).Year > 2007)
							{
								DateTime movExit3Date = Convert.ToDateTime(dtResume.Rows[i]["m6"]);
								movExit3 = Utils.DateTimeToStringOnlyHourAbbreviated(movExit3Date);
								if (movExit3Date >= Date.Date.AddDays(1))
									movExit3 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m7"].ToString() != "")
						#region m7
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m7"]).Year > 2007)
							{
								DateTime movEntry4Date = Convert.ToDateTime(dtResume.Rows[i]["m7"]);
								movEntry4 = Utils.DateTimeToStringOnlyHourAbbreviated(movEntry4Date);
								if (movEntry4Date >= Date.Date.AddDays(1))
									movEntry4 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m8"].ToString() != "")
						#region m8
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m8"]).Year > 2007)
							{
								DateTime movExit4Date = Convert.ToDateTime(dtResume.Rows[i]["m8"]);
								movExit4 = Utils.DateTimeToStringOnlyHourAbbreviated(movExit4Date);
								if (movExit4Date >= Date.Date.AddDays(1))
									movExit4 += "*";
							}
						} 
						#endregion

						if (dtResume.Rows[i]["m9"].ToString() != "")
						#region m9
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m9"]).Year > 2007)
							{
								DateTime movEntry5Date = Convert.ToDateTime(dtResume.Rows[i]["m9"]);
								movEntry5 = Utils.DateTimeToStringOnlyHourAbbreviated(movEntry5Date);
								if (movEntry5Date >= Date.Date.AddDays(1))
									movEntry5 += "*";
							}
						}
						#endregion

						if (dtResume.Rows[i]["m10"].ToString() != "")
						#region m10
						{
							if (Convert.ToDateTime(dtResume.Rows[i]["m10"]).Year > 2007)
							{
								DateTime movExit5Date = Convert.ToDateTime(dtResume.Rows[i]["m10"]);
								movExit5 = Utils.DateTimeToStringOnlyHourAbbreviated(movExit5Date);
								if (movExit5Date >= Date.Date.AddDays(1))
									movExit5 += "*";
							}
						} 
						#endregion

						// Expected and effective durations arrive as DateTime values whose time
						// part holds the amount. They feed the expectedHours and efectiveHours
						// columns, while the float Hours* fields below drive the balances.
						DateTime minWorkHours = Convert.ToDateTime(dtResume.Rows[i]["expectedWorkHours"]);
						DateTime efectiveWorkHours = Convert.ToDateTime(dtResume.Rows[i]["efectiveWorkHours"]);
						string expectedHours = Utils.DateTimeToStringOnlyHourAbbreviated(minWorkHours);
						string efectiveHours = Utils.DateTimeToStringOnlyHourAbbreviated(efectiveWorkHours);
						// `as bool? == true` counts DBNull or any non-boolean value as false, so a
						// missing flag means the computed effective value is used below.
						bool efectiveWorkHoursManual = dtResume.Rows[i]["efectiveWorkHoursManual"] as bool? == true;
						string plusEfectiveWorkHours = Utils.DateTimeToStringOnlyHourAbbreviated(dtResume.Rows[i]["efectiveWorkHoursManualValue"] as DateTime? ?? DateTime.MinValue);

						#region extraHours
						// Daily extra hours: an approved day shows extraHoursToDisplay as stored.
						// Otherwise the value is rebuilt from the detail rows, counting only those
						// approved one by one, and stays "00:00" when there are none.
						string extraHours = dtResume.Rows[i]["extraHoursToDisplay"].ToString();

						if (dtResume.Rows[i]["extraHoursAproved"] as bool? != true)
						{
							extraHours = "00:00";
							DataTable dtExtraHoursDetails = pLogic.DbMethods.GetWorkResumeExtraHoursDetails(idWorkResume);
							if (dtExtraHoursDetails != null && dtExtraHoursDetails.Rows.Count > 0)
							{
								// Today's midnight is a zero base: each approved detail's hour,
								// minute and second is added onto it, so Hour and Minute read back
								// the total. Approved details of 01:20 and 00:50 give 02:10. A
								// total of 24 hours or more rolls into the next day and only the
								// remainder shows, so 25:30 appears as 01:30.
								DateTime differenceTimeValue = DateTime.Now.Date;
								foreach (DataRow dr in dtExtraHoursDetails.Rows)
								{
									if (dr["extraHoursAproved"] as bool? == true)
									{
										DateTime extraHoursTemp = Convert.ToDateTime(dr["extraHours"]);
										differenceTimeValue = differenceTimeValue.AddHours(extraHoursTemp.Hour).AddMinutes(extraHoursTemp.Minute).AddSeconds(extraHoursTemp.Second);
									}
								}

								DateTime timeDifference = differenceTimeValue;

								// Rounds the minutes to multiples of MinTimeForExtraHours by
								// splitting the hour into equal sections; with 15 there are four:
								// (0,15), (15,30), (30,45) and (45,60). A zero value makes 60 /
								// minTimeForExtraHours throw, which ends the run through the outer
								// catch.
								if (pLogic.Parameters.ParametersDto.RoundExtraHours)
								{
									int minTimeForExtraHours = Convert.ToInt32(pLogic.Parameters.ParametersDto.MinTimeForExtraHours);
									int numberOfSection = 60 / minTimeForExtraHours;

									// Section bounds are strict, so minutes already on a multiple
									// (0, 15, 30 or 45 with 15) are left alone. A value moved onto
									// a boundary no longer matches a later section, and seconds
									// are cleared only when a section matches.
									for (int x = 0; x < numberOfSection; x++)
									{
										if (x == 0)
										{
											if (timeDifference.Minute > 0 && timeDifference.Minute < minTimeForExtraHours)
											{
												// Rounding up goes to the next multiple when the
												// minutes reach half the section, otherwise down to
												// the section start. With 15, 10 minutes become 15
												// and 5 become 0.
												if (pLogic.Parameters.ParametersDto.RoundExtraHoursUp)
												{
													double middleOfSection = pLogic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
													if (timeDifference.Minute >= middleOfSection)
													{
														timeDifference = timeDifference.AddMinutes(minTimeForExtraHours - timeDifference.Minute);
														timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
													}
													else
													{
														timeDifference = timeDifference.AddMinutes(-timeDifference.Minute);
														timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
													}
												}
												else
												{
													// Without RoundExtraHoursUp the minutes are always
													// cut to the section start, so 14 becomes 0.
													timeDifference = timeDifference.AddMinutes(-timeDifference.Minute);
													timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
												}
											}
										}
										else
										{
											// The same rule inside section x, where actualMinutes
											// is the offset from the section start. With 15 and 40
											// minutes, x is 2 and the offset is 10, so rounding up
											// gives 45 and rounding down gives 30. Rounding up
											// from the last section reaches 60, which carries into
											// the next hour with minute 0.
											if (timeDifference.Minute > minTimeForExtraHours * x && timeDifference.Minute < minTimeForExtraHours * (x + 1))
											{
												if (pLogic.Parameters.ParametersDto.RoundExtraHoursUp)
												{
													double middleOfSection = pLogic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
													int actualMinutes = timeDifference.Minute - minTimeForExtraHours * x;
													if (actualMinutes >= middleOfSection)
													{
														timeDifference = timeDifference.AddMinutes(minTimeForExtraHours - actualMinutes);
														timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
													}
													else
													{
														int minutes = timeDifference.Minute;
														timeDifference = timeDifference.AddMinutes(minTimeForExtraHours * x - minutes);
														timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
													}
												}
												else
												{
													int minutes = timeDifference.Minute;
													timeDifference = timeDifference.AddMinutes(minTimeForExtraHours * x - minutes);
													timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
												}
											}
										}
									}
								}


								// Formats as HH:mm with zero padding, so hour 2 and minute 5 give
								// "02:05"; the day part of timeDifference is ignored.
								extraHours = (timeDifference.Hour >= 10 ? timeDifference.Hour.ToString() : "0" + timeDifference.Hour.ToString()) +
	":" + (timeDifference.Minute < 10 ? "0" + timeDifference.Minute.ToString() : timeDifference.Minute.ToString()) + "";
							}	
						}
						#endregion 

						string extraHoursDto = Utils.DateTimeToStringOnlyHourAbbreviated(Convert.ToDateTime(dtResume.Rows[i]["extraHours"]));
						string lateTime = Utils.DateTimeToStringOnlyHourAbbreviated(Convert.ToDateTime(dtResume.Rows[i]["lateTime"]));

						// The day's work information name (read here once, shown nowhere) is in no table of the work resume.

						string absenceDescription = dtResume.Rows[i]["absenceDescription"].ToString();
						bool bypassTolerance = false;
						if (Convert.ToBoolean(dtResume.Rows[i]["fault"]))
							bypassTolerance = true;

						// hasExceptions lets restricted OnlyIsData users still see this day at the
						// row filter below.
						bool hasExceptions = false;
						if (Convert.ToBoolean(dtResume.Rows[i]["hasExceptions"]))
							hasExceptions = true;

						// Parsed from text with float.Parse, which follows the current culture; an
						// empty (DBNull) value throws and ends the run through the outer catch.
						// The manual effective value replaces the computed one when the manual
						// flag is set.
						float HoursExpectedWork = float.Parse(dtResume.Rows[i]["HoursExpectedWork"].ToString());
						float HoursEfectiveWork = (efectiveWorkHoursManual ? float.Parse(dtResume.Rows[i]["HoursEfectiveWorkManualValue"].ToString()) : float.Parse(dtResume.Rows[i]["HoursEfectiveWork"].ToString()));
						float HoursLateTime = float.Parse(dtResume.Rows[i]["HoursLateTime"].ToString());
						float HoursExtraHours = float.Parse(dtResume.Rows[i]["HoursExtra"].ToString());

						string textColor = dtResume.Rows[i]["textColor"].ToString();
						string backColor = dtResume.Rows[i]["backColor"].ToString();

						#region hora total de trabalho adicional do funcionario
						try
						{
							string[] extraHoursDto1 = extraHours.Split(':');
							int workHours = Convert.ToInt32(extraHoursDto1[0]);
							int workMinutes = Convert.ToInt32(extraHoursDto1[1]);
						}
						catch { }
						#endregion

                        // Real days pass the same role filter as generated ones, plus any day with
                        // exceptions. Restricted users therefore see only exception days when the
                        // parameter is on.
                        if ((!pLogic.Parameters.UserAutentication.OnlyIsData) || (!pLogic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors) || (hasExceptions))
                        {

                            var lateArrival = "";
                            var earlyLeft = "";
                            var lateArrivalAccount = "";
                            var earlyLeftAccount = "";
                            var extraHoursAccountF = "";

                            // Daily balance is expected minus effective, which
                            // TimeSpan.FromMinutes reads as minutes. A negative result fills
                            // lessHours with its absolute value; zero or positive fills plusHours,
                            // so a day exactly on target shows "00:00" there. Expected 480 and
                            // effective 500 give -20, shown as "00:20" in lessHours.
                            var lessTimeNumber = HoursExpectedWork - HoursEfectiveWork;
                            if (lessTimeNumber < 0)
                            {
                                lateArrival = System.TimeSpan.FromMinutes(Math.Abs(lessTimeNumber)).ToString(@"hh\:mm");
                            }
                            else
                            {
                                earlyLeft = System.TimeSpan.FromMinutes(lessTimeNumber).ToString(@"hh\:mm");
                            }



                            // Month-to-date accumulators all start at 0, so a day with no earlier
                            // rows in its month shows "00:00" in the three monthly columns.
                            float lessTimeNumberAcc = 0;  //desconto
                            float moreTimeNumberAcc = 0;  //adicional
                            double extraHoursAcountDaysF = 0;

							// Selects the earlier rows of the same month from dtResumeMonth,
							// excluding the current day, so for the 10th the filter keeps the 1st
							// through the 9th. This is why dtResumeMonth starts at the first of
							// the month.
							DataRow[] dtEmployeeMonthArray = dtResumeMonth.Select(String.Format("date >= '{0:yyyy-MM-dd}' AND date < '{1:yyyy-MM-dd}'", new DateTime(Date.Year, Date.Month, 1), Date));

                            // Runs once per earlier row of the month, adding to the three
                            // accumulators.
                            for (int j = 0; j < dtEmployeeMonthArray.Length; j++)
                            {
                                DataRow dr = dtEmployeeMonthArray[j];
                                lessTimeNumber = HoursExpectedWork - HoursEfectiveWork;
                                if (lessTimeNumber < 0)
                                    lessTimeNumberAcc += lessTimeNumber;  // quando é negativo soma aqui
                                else
                                    moreTimeNumberAcc += lessTimeNumber;  // quando é positivo soma aqui

                                // An error in one earlier row, such as a zero MinTimeForExtraHours
                                // or an unparsable value, is swallowed. That row adds nothing to
                                // the extra-hours total and the report goes on.
                                try
                                {
                                    string extraHoursAcountS = "00:00";
                                    if (dtResume.Rows[i]["extraHoursAproved"] as bool? != true)
                                    {
                                        // Each earlier row's own detail rows are fetched by its
                                        // idWorkResume, then summed and rounded as for the daily
                                        // value above.
                                        DataTable dtExtraHoursDetails = pLogic.DbMethods.GetWorkResumeExtraHoursDetails(dr["idWorkResume"].ToString());
                                        if (dtExtraHoursDetails != null)
                                        {
                                            if (dtExtraHoursDetails.Rows.Count > 0)
                                            {
                                                DateTime differenceTimeValue = DateTime.Now.Date;
                                                foreach (DataRow dr2 in dtExtraHoursDetails.Rows)
                                                {
                                                    if (dr2["extraHoursAproved"] as bool? == true)
                                                    {
                                                        DateTime extraHoursTemp = Convert.ToDateTime(dr2["extraHours"]);
                                                        differenceTimeValue = differenceTimeValue.AddHours(extraHoursTemp.Hour).AddMinutes(extraHoursTemp.Minute).AddSeconds(extraHoursTemp.Second);
                                                    }
                                                }

                                                DateTime timeDifference = differenceTimeValue;

                                                if (pLogic.Parameters.ParametersDto.RoundExtraHours)
                                                {
                                                    int minTimeForExtraHours = Convert.ToInt32(pLogic.Parameters.ParametersDto.MinTimeForExtraHours);
                                                    int numberOfSection = 60 / minTimeForExtraHours;

                                                    for (int x = 0; x < numberOfSection; x++)
                                                    {
                                                        if (x == 0)
                                                        {
                                                            if (timeDifference.Minute > 0 && timeDifference.Minute < minTimeForExtraHours)
                                                            {
                                                                if (pLogic.Parameters.ParametersDto.RoundExtraHoursUp)
                                                                {
                                                                    double middleOfSection = pLogic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
                                                                    if (timeDifference.Minute >= middleOfSection)
                                                                    {
                                                                        timeDifference = timeDifference.AddMinutes(minTimeForExtraHours - timeDifference.Minute);
                                                                        timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
                                                                    }
                                                                    else
                                                                    {
                                                                        timeDifference = timeDifference.AddMinutes(-timeDifference.Minute);
                                                                        timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    timeDifference = timeDifference.AddMinutes(-timeDifference.Minute);
                                                                    timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (timeDifference.Minute > minTimeForExtraHours * x && timeDifference.Minute < minTimeForExtraHours * (x + 1))
                                                            {
                                                                if (pLogic.Parameters.ParametersDto.RoundExtraHoursUp)
                                                                {
                                                                    double middleOfSection = pLogic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
                                                                    int actualMinutes = timeDifference.Minute - minTimeForExtraHours * x;
                                                                    if (actualMinutes >= middleOfSection)
                                                                    {
                                                                        timeDifference = timeDifference.AddMinutes(minTimeForExtraHours - actualMinutes);
                                                                        timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
                                                                    }
                                                                    else
                                                                    {
                                                                        int minutes = timeDifference.Minute;
                                                                        timeDifference = timeDifference.AddMinutes(minTimeForExtraHours * x - minutes);
                                                                        timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    int minutes = timeDifference.Minute;
                                                                    timeDifference = timeDifference.AddMinutes(minTimeForExtraHours * x - minutes);
                                                                    timeDifference = timeDifference.AddSeconds(-timeDifference.Second);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                extraHoursAcountS = (timeDifference.Hour >= 10 ? timeDifference.Hour.ToString() : "0" + timeDifference.Hour.ToString()) +
                                                    ":" + (timeDifference.Minute < 10 ? "0" + timeDifference.Minute.ToString() : timeDifference.Minute.ToString()) + "";
                                            }
                                        }
                                    }
                                    else
										extraHoursAcountS = dr["extraHoursToDisplay"].ToString();

                                    // "HH:mm" is turned into hours and added, so "02:10" adds
                                    // about 2.17. A value without a colon, such as an empty
                                    // display, adds nothing.
                                    string[] extraHoursAcount = extraHoursAcountS.Split(':');
                                    if (extraHoursAcount.Length > 1)
                                        extraHoursAcountDaysF = extraHoursAcountDaysF + new System.TimeSpan(Convert.ToInt32(extraHoursAcount[0]), Convert.ToInt32(extraHoursAcount[1]), 0).TotalHours;
                                }
                                catch { }
                            }


                            // The hh format shows only the hours within a day, so totals of 24
                            // hours or more lose the day part: 26.5 hours print as "02:30". The
                            // negative accumulator is negated first because the custom format does
                            // not print a sign.
                            lateArrivalAccount = TimeSpan.FromMinutes(lessTimeNumberAcc * -1).ToString(@"hh\:mm");
                            earlyLeftAccount = TimeSpan.FromMinutes(moreTimeNumberAcc).ToString(@"hh\:mm");
                            // The extra-hours accumulator is in hours, hence FromHours, unlike the
                            // two minute-based balances.
                            extraHoursAccountF = TimeSpan.FromHours(extraHoursAcountDaysF).ToString(@"hh\:mm");

                            // Real-day row: the negative side fills lessHours and lessHoursMonth,
                            // the positive side fills plusHours and plusHoursMonth, and
                            // absenceDescription fills absenceInfo. The values follow the declared
                            // column order.
                            result.Rows.Add(new object[] {    
																idEmployee.ToString() ,
																rhEmployeeNumber,
                                                                emplName,
																profession,
                                                                professionDescription,
                                                                costCenter,
                                                                dislocated,
                                                                Date,
                                                                Utils.GetWeekDayName(Date, 0),
                                                                schedule,
                                                                movEntry1,
                                                                movExit1,
                                                                movEntry2,
                                                                movExit2,
                                                                movEntry3,
                                                                movExit3,
                                                                movEntry4,
                                                                movExit4,
                                                                movEntry5,
                                                                movExit5,
                                                                expectedHours,
                                                                efectiveHours,
                                                                lateArrival,  //diario
                                                                lateArrivalAccount,  //mensal
                                                                earlyLeft,  //diario
                                                                earlyLeftAccount,    //mensal
                                                                extraHours,  //diario
																extraHoursAccountF,
                                                                absenceDescription});
						}
					} 
					#endregion
					// The summary row takes number, name and employee number from the last resume
					// row of the range.
					selectedEmployees.Rows.Add(new object[] { idEmployee, rhEmployeeNumber, emplName, profession, professionDescription, costCenter, dislocated });
				} 
				#endregion

                #region Fill the empty days of the report for employee that have no work resume for the selected date interval
				// The trailing fill covers days after the last resume row, or the whole range for
				// an employee without any. It needs both parameters, unlike the gap fill, which
				// needs either.
				if ((pLogic.Parameters.ParametersDto.AllDaysInReports) && (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays))
				{
					// Days are written only while earlier than searchStop. A searchStop at
					// midnight of the 31st leaves the 31st out, while a later time that day
					// includes it.
					while (selectedDate < searchStop)
					{
						// number is 0 only when no resume row was read for this employee, so the
						// employee record supplies number, name and department. If that record is
						// missing, number stays 0, so each remaining day queries it again and is
						// skipped without a row.
						if (number == 0)
						{
							DataTable dtUser;
							dtUser = pLogic.DbMethods.getEmployee(idEmployee, false);
							if (dtUser != null && dtUser.Rows.Count > 0)
							{
								number = Convert.ToInt32(dtUser.Rows[0]["number"]);
								emplName = dtUser.Rows[0]["name"].ToString();
								department = dtUser.Rows[0]["department"].ToString();
							}
						}
						if (number != 0)
						{
							String expectedHours = "";
							String absenceInfo = "";
							String textColor = "";
							String backColor = "";
							Boolean hasAbsence = false;
							Boolean employeeInVacations = false;

							// Same expected-hours, absence and vacation lookup as in the gap fill
							// above, applied to the trailing days.
							if (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays)
							{
								DataTable dtSchedule;
								Boolean hasEspecialSchedule, hasTemporarySchedule;

								DateTime scheduleStartOfDay = selectedDate.Date;
								DateTime scheduleEndOfDay = (selectedDate.Date.AddDays(1)).AddSeconds(-1);
								Boolean isento = false;

								if (pLogic.Core.HasEmployeeSchedule(idEmployee, selectedDate, out dtSchedule, out hasEspecialSchedule, out hasTemporarySchedule))
								{
									if (!pLogic.Core.VerifyHolidays(selectedDate, idEmployee))
									{
										expectedHours = Convert.ToDateTime(dtSchedule.Rows[0]["minWorkHours"]).ToString("HH:mm");
										scheduleStartOfDay = Convert.ToDateTime(dtSchedule.Rows[0]["startOfDay"]);
										scheduleEndOfDay = Convert.ToDateTime(dtSchedule.Rows[0]["endOfDay"]);
										isento = Convert.ToBoolean(dtSchedule.Rows[0]["isento"]);
									}
								}


								DataTable dtEspecialCalendar = pLogic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, scheduleStartOfDay, scheduleEndOfDay, selectedDate, isento, false, true);
								if (dtEspecialCalendar != null)
								{
									if (dtEspecialCalendar.Rows.Count > 0)
									{
										hasAbsence = true;
										backColor = dtEspecialCalendar.Rows[0]["backColor"].ToString();
										textColor = dtEspecialCalendar.Rows[0]["textColor"].ToString();
										absenceInfo = Utils.BuildAbsenceInfo(dtEspecialCalendar, false, false, false, null);
									}
								}
								employeeInVacations = pLogic.Core.IsEmployeeOnVacations(idEmployee, selectedDate, out int authorizedDays);
								if (employeeInVacations)
								{
									absenceInfo = (absenceInfo.Trim() == "" ? Resx.Vacations : (absenceInfo + " | " + Resx.Vacations));
								}
							}


							if (((!pLogic.Parameters.ParametersDto.AllDaysInReports) && (expectedHours == "")))
							{
								selectedDate = selectedDate.AddDays(1);
								continue;
							}

							string sched = pLogic.Parameters.ParametersDto.DescriptionToAppearInDaysWithoutSchedule;

							if (pLogic.Parameters.ParametersDto.ShowAbsencesColor)
							{
								try
								{
									if (!hasAbsence)
									{
										if (employeeInVacations)
										{
											_ = pLogic.Parameters.ParametersDto.VacationsBackColor;
											_ = pLogic.Parameters.ParametersDto.VacationsTextColor;
										}
										else if (pLogic.Core.VerifyHolidays(selectedDate, idEmployee))
										{
											_ = pLogic.Parameters.ParametersDto.HolidaysBackColor;
											_ = pLogic.Parameters.ParametersDto.HolidaysTextColor;
											sched = sched + " - " + Resx.Holiday;
										}
										else if (Utils.IsWeekend(selectedDate))
										{
											_ = pLogic.Parameters.ParametersDto.WeekendsBackColor;
											_ = pLogic.Parameters.ParametersDto.WeekendsTextColor;
										}
									}
								}
								catch { }
							}

							// Trailing rows pass the same role filter as gap rows, but leave
							// profession, cost center and dislocation empty.
							if ((!pLogic.Parameters.UserAutentication.OnlyIsData) || (!pLogic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors))
							{
								result.Rows.Add(new object[] {
									idEmployee.ToString() ,
									rhEmployeeNumber,
									emplName,
									"",
									"",
									"",
									"",
									selectedDate,
									Utils.GetWeekDayName(selectedDate, 0),
									schedule,
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									"",
									""});
							}
						}

						// Advances for every day, skipped ones included, so the loop always
						// reaches searchStop.
						selectedDate = selectedDate.AddDays(1);
					}
				} 
				#endregion
			}
			}
			catch (Exception ex)
			{
				// Logs an empty message with the exception; the method then returns whatever
				// `result` holds at this point.
				time.track.utils.Shared.Log.Error("", ex);
			}
			return result;
		}

		/// <summary>
		/// Classifies one clock movement by finding the dtMovements row whose date equals the
		/// movement; returns an empty string when the table is null or nothing matches. Only the
		/// first match counts: a device other than Oids.oidDevices gives "(T)", the fixed
		/// justification text below gives "(A)", and anything else gives "(M)".
		/// </summary>
		public static string GetMovementLocation(DataTable dtMovements, DateTime movement)
		{
			string location = "";
			if (dtMovements != null)
			{
				// The movement is written into the filter down to milliseconds, so only rows equal
				// at that precision match.
				DataRow[] drMovement = dtMovements.Select(String.Format("date = '{0:yyyy-MM-dd HH:mm:ss.fff}'", movement));
				if (drMovement != null && drMovement.Length != 0)
				{
					string device = drMovement[0]["device"].ToString();
					string justification = drMovement[0]["justification"].ToString();
					if (device != Oids.oidDevices)
						location = "(T)";
					else if (justification == "Marcação Automática")
						location = "(A)";
					else
						location = "(M)";
				}
			}
			return location;
		}
	}
}
