/*
 * Loads task-management production rows for a list of employees and a date range, fills in missing
 * production figures and adds an accumulated value to each row. A row is recomputed when a figure
 * is -1 or when recalc is set: its production index comes from Core, its package hours are derived
 * from that index, and both are written to the database and the row. Each row then gets its
 * accumulated value from a separate query by end date and employee.
 */
using System;
using System.Data;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;


namespace time.track.logic.Reporting
{
	public class logicReportTaskManagementProductionEmployees
	{
		public static DataTable ConsultData(Logic pLogic, string idEmployeeslist, DateTime searchStart, DateTime searchStop, bool recalc)
		{
			DataTable dtResult = null;
			try
			{
				dtResult = pLogic.DbMethods.getTaskManagementProductionByDateAndIdEmployees(searchStart, searchStop, idEmployeeslist);
				dtResult.Columns.Add("accumulated", typeof(float));
				if (dtResult != null)
				{
					for (int i = 0; i < dtResult.Rows.Count; i++)
					{
						// Rows with the all-zero GUID are never recalculated, since the write-back
						// below is keyed on that id.
						if ((dtResult.Rows[i]["indexProduction"].ToString() == "-1" || dtResult.Rows[i]["packageHours"].ToString() == "-1" || dtResult.Rows[i]["accumulated"].ToString() == "-1" || recalc) && dtResult.Rows[i]["idTaskManagementProduction"].ToString() != "00000000-0000-0000-0000-000000000000")
						{
							double indexProduction = pLogic.Core.RecalcTaskManagementProduction(dtResult.Rows[i]["idEmployees"].ToString(), Convert.ToDateTime(dtResult.Rows[i]["startDate"]), dtResult.Rows[i]["idTaskManagement"].ToString(), Convert.ToInt32(dtResult.Rows[i]["taskManagementIndexType"]), SharedUtils.GetDouble(dtResult.Rows[i]["taskManagementIndexValue"], 0));
							double packageHours = 0;
							// Package hours stay 0 unless the row counts toward them and has a
							// positive average, which also keeps the division below from being by
							// zero.
							if (Convert.ToBoolean(dtResult.Rows[i]["countToPackageHours"]) && SharedUtils.GetDouble(dtResult.Rows[i]["average"], 0) > 0)
							{
								// This computes (average − index) × minutes / average, rounded to
								// two places; for example, average 2, index 1.5 and 60 minutes
								// give (120 − 90) / 2 = 15.
								packageHours = Math.Round((SharedUtils.GetDouble(dtResult.Rows[i]["average"], 0) * Convert.ToInt32(dtResult.Rows[i]["numberMinutes"]) - indexProduction * Convert.ToInt32(dtResult.Rows[i]["numberMinutes"])) / SharedUtils.GetDouble(dtResult.Rows[i]["average"], 0),2);
							}
							pLogic.DbMethods.changeTaskManagementProduction(dtResult.Rows[i]["idTaskManagementProduction"].ToString(), indexProduction, packageHours);
							dtResult.Rows[i]["indexProduction"] = indexProduction;
							dtResult.Rows[i]["packageHours"] = packageHours;
						}
						// This runs for every row, whether or not it was recalculated.
						dtResult.Rows[i]["accumulated"] = pLogic.DbMethods.getTaskManagementProductionAccumulatedByDateAndIdEmployees(Convert.ToDateTime(dtResult.Rows[i]["endDate"]), dtResult.Rows[i]["idEmployees"].ToString());
					}
				}
			}
			catch (Exception e)
			{
				// On any failure the error is logged and passed on to the caller.
				Shared.Log.Error("", e);
				throw;
			}
			return dtResult;
		}
	}
}
