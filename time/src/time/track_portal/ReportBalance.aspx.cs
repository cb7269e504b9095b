/*
 * Serves the balance report page: on first load it audits the visit, restores the saved date range
 * and prepares empty tables, and the report button turns the chosen employees and dates into a
 * query shown in the document viewer. Page_Load rebinds the employee tree on every request before
 * any event handler runs, so the click handler can read the tree's selected nodes. The click
 * handler stores the chosen employees in employeesReport, GenerateData reads them and fills result
 * and selectedEmployees, and GenerateReport renders those two tables. When OnlyIsData is set the
 * employee picker is hidden and only the logged-in employee's id is queried.
 */
using System;
using System.Data;
using System.Web.UI;

using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

namespace time.track_portal
{
	public partial class ReportBalance : BasePage
	{
		/// <summary>
		/// Not among the designer fields; Page_Load resolves it by id from inside the ddNodes
		/// dropdown, and every later use relies on that lookup having found a tree list.
		/// </summary>
		private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);

		}


		private void Page_Load(object sender, System.EventArgs e)
		{
			// Without a TimeTrackLogic the session is treated as expired and nothing else on the
			// page runs.
			if (TimeTrackLogic == null)
			{
				RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
				return;
			}

			if (TreeDeps == null)
				TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;

			// Bound on every request, postbacks included, and before the permission check, so the
			// tree has its nodes when ButtonGenerateReport_Click asks for the selection.
			TreeDeps.DataSource = dtDepartmentsEmployeesTree;
			TreeDeps.DataBind();

			loadLanguageResources();

			// A user without the balance report function gets an alert pointing to HomeUrl, and
			// the first-load setup below is skipped.
			if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsBalance))
			{
				ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);

				return;
			}

			// First request only: a postback or callback keeps the dates and selection the user
			// already set.
			if (!(IsCallback || IsPostBack))
			{
				TreeDeps.ExpandAll();

				string strMenuPT = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportBalance", "PT"));
				string strMenuEN = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportBalance", "EN"));
				string strMenuFR = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportBalance", "FR"));
				string strMenuES = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportBalance", "ES"));
				// The visit is audited with the same message in four languages, each built from
				// the ViewPage format and the localized report name.
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strMenuPT, strMenuEN, strMenuFR, strMenuES, loggedIdUser, "Portal");

				SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

				Session["dt"] = null;

				//Filters dates
				ASPxDateEdit1.Date = StartDateFilters;
				// Together with the line above this restores the range that GenerateData saves
				// back to StartDateFilters and EndDateFilters on each report.
				ASPxDateEdit2.Date = EndDateFilters;

				InitData();

				CheckSelectedEmployeesTree(TreeDeps, ddNodes);
			}
		}

		private void loadLanguageResources()
		{
			setLanguageFromSelect();

			Label28.Text = Resx.ReportBalance;
			ASPxLabel1.Text = Resx.Employees + ":";
			ASPxLabel3.Text = Resx.StartDate + ":";
			ASPxLabel2.Text = Resx.EndDate + ":";
			ASPxButtonReport.Text = Resx.SeeReport;
		}

		private void InitData()
		{
			// With OnlyIsData the tree, its dropdown and its label are hidden, and GenerateData
			// then queries only loggedIdEmployees.
			if (OnlyIsData)
			{
				TreeDeps.Enabled = false;
				TreeDeps.Visible = false;
				ddNodes.Visible = false;
				ASPxLabel1.Visible = false;
			}

			// Empty tables with the report's columns; GenerateData declares the same columns again
			// before it queries.
			result = new DataTable();
			result.Columns.Add("idEmployee");
			result.Columns.Add("number", Type.GetType("System.Int32"));
			result.Columns.Add("name");
			result.Columns.Add("depName");
			result.Columns.Add("date");
			result.Columns.Add("weekDayName");
			result.Columns.Add("weekCalc", Type.GetType("System.Int32"));
			result.Columns.Add("movEntry1");
			result.Columns.Add("movExit1");
			result.Columns.Add("movEntry2");
			result.Columns.Add("movExit2");
			result.Columns.Add("movEntry3");
			result.Columns.Add("movExit3");
			result.Columns.Add("movEntry4");
			result.Columns.Add("movExit4");
			result.Columns.Add("movEntry5");
			result.Columns.Add("movExit5");
			result.Columns.Add("expectedHours");
			result.Columns.Add("efectiveHours");
			result.Columns.Add("extraHours");
			result.Columns.Add("late");
			result.Columns.Add("extraInfo");
			result.Columns.Add("absenceInfo");
			result.Columns.Add("hasErrors");
			result.Columns.Add("HoursExpectedWork", Type.GetType("System.Single"));
			result.Columns.Add("HoursEfectiveWork", Type.GetType("System.Single"));
			result.Columns.Add("HoursLateTime", Type.GetType("System.Single"));
			result.Columns.Add("HoursExtra", Type.GetType("System.Single"));

			selectedEmployees = new DataTable();
			selectedEmployees.Columns.Add("idEmployee");
			selectedEmployees.Columns.Add("number");
			selectedEmployees.Columns.Add("name");
			selectedEmployees.Columns.Add("depName");

			// A copy, so later changes to employeesReport leave loggedEmployeeEmployees untouched;
			// the click handler replaces it with just the selected employees.
			employeesReport = loggedEmployeeEmployees.Copy();



		}

		/// <summary>
		/// Runs the balance query for the current filters into result and selectedEmployees. On any
		/// exception it logs and rethrows it to the caller.
		/// </summary>
		private void GenerateData()
		{
			try
			{
				// The range is saved first, so it is restored on the next first load even if the
				// query below fails.
				StartDateFilters = ASPxDateEdit1.Date;
				EndDateFilters = ASPxDateEdit2.Date;

				this.Page.Session["generatedReport"] = null;

				// Reset before querying, so when there are no ids the previous report's rows do
				// not survive and GenerateReport shows the no-data alert.
				result = new DataTable();
				result.Columns.Add("idEmployee");
				result.Columns.Add("number", Type.GetType("System.Int32"));
				result.Columns.Add("name");
				result.Columns.Add("depName");
				result.Columns.Add("date");
				result.Columns.Add("weekDayName");
				result.Columns.Add("weekCalc", Type.GetType("System.Int32"));
				result.Columns.Add("movEntry1");
				result.Columns.Add("movExit1");
				result.Columns.Add("movEntry2");
				result.Columns.Add("movExit2");
				result.Columns.Add("movEntry3");
				result.Columns.Add("movExit3");
				result.Columns.Add("movEntry4");
				result.Columns.Add("movExit4");
				result.Columns.Add("movEntry5");
				result.Columns.Add("movExit5");
				result.Columns.Add("expectedHours");
				result.Columns.Add("efectiveHours");
				result.Columns.Add("extraHours");
				result.Columns.Add("late");
				result.Columns.Add("extraInfo");
				result.Columns.Add("absenceInfo");
				result.Columns.Add("hasErrors");
				result.Columns.Add("HoursExpectedWork", Type.GetType("System.Single"));
				result.Columns.Add("HoursEfectiveWork", Type.GetType("System.Single"));
				result.Columns.Add("HoursLateTime", Type.GetType("System.Single"));
				result.Columns.Add("HoursExtra", Type.GetType("System.Single"));

				selectedEmployees = new DataTable();
				selectedEmployees.Columns.Add("idEmployee");
				selectedEmployees.Columns.Add("number");
				selectedEmployees.Columns.Add("name");
				selectedEmployees.Columns.Add("depName");

				DateTime start = ASPxDateEdit1.Date;
				DateTime end = ASPxDateEdit2.Date;
				// Widened to whole days, from 00:00:00 on the start day to 23:59:59 on the end
				// day, so moves on the last day are included.
				start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
				end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);

				string employeesIds = "";

				if (OnlyIsData)
				{
					// Only the logged-in employee's id is queried, wrapped in quotes.
					employeesIds = string.Format("'{0}'", loggedIdEmployees);
				}
				else
				{
					// Builds a comma-separated list of quoted ids read from the idEmployees
					// column; two rows with ids A and B give 'A', 'B'.
					for (int i = 0; i < employeesReport.Rows.Count; i++)
					{
						if (employeesIds != "")
						{
							employeesIds += ", ";
						}
						employeesIds += string.Format("'{0}'", employeesReport.Rows[i]["idEmployees"].ToString());
					}
				}

				// An empty list skips the query and leaves both tables empty.
				if (employeesIds != "")
				{
					DataTable dtResult = new DataTable(), dtResultSelectedEmployee = new DataTable();
					// ConsultData fills both tables by reference, and they replace the empty ones
					// built above.
					Reporting.logicReportBalance.ConsultData(TimeTrackLogic.Logic, employeesIds, start, end, true, true, ref dtResult, ref dtResultSelectedEmployee);
					result = dtResult;
					selectedEmployees = dtResultSelectedEmployee;
					// In demo mode the data is still shown, with an info alert that it may not
					// match the filters.
					if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
					{
						ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
					}
				}
			}
			catch (Exception exc)
			{
				Shared.Log.Error("", exc);
				throw;
			}
		}

		private void GenerateReport()
		{
			// Null or no rows hides the viewer instead of opening an empty report.
			if (result == null || result.Rows.Count == 0)
			{
				ASPxWebDocumentViewer1.Visible = false;
				ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
			}
			else
			{

				time.track.XtraReportBalances report = new time.track.XtraReportBalances(TimeTrackLogic.Logic);

				// The report gets the employee summary table, the day rows, the raw picker dates,
				// the company name and the brand configuration.
				report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
				ASPxWebDocumentViewer1.Visible = true;
				ASPxWebDocumentViewer1.OpenReport(report);
				// The opened report is also kept in session under ReportBalance.
				Session["ReportBalance"] = report;
			}

		}

		protected void ButtonGenerateReport_Click(object sender, EventArgs e)
		{
			string employeesNames = "";
			// Builds employee numbers for the audit text: each selected node whose key matches an
			// employee in loggedEmployeeEmployees adds that number, so employees numbered 12 and
			// 40 give "12, 40"; keys with no matching employee are skipped.
			foreach (DevExpress.Web.ASPxTreeList.TreeListNode index in TreeDeps.GetSelectedNodes())
			{
				DataRow[] rowsE = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", index.Key));
				if (rowsE.Length > 0)
				{
					employeesNames += (employeesNames == "" ? "" : ", ") + Convert.ToInt32(rowsE[0]["number"]).ToString();
				}
			}

			string strReportMenuPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportBalance", "PT"), employeesNames, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			string strReportMenuEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportBalance", "EN"), employeesNames, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			string strReportMenuFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportBalance", "FR"), employeesNames, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			string strReportMenuES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportBalance", "ES"), employeesNames, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			// The attempt is audited before the dates are checked, so rejected ranges are audited
			// too.
			TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strReportMenuPT, strReportMenuEN, strReportMenuFR, strReportMenuES, loggedIdUser, "Portal");


			// Only a start after the end is rejected; equal dates give a one-day report.
			if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
			{
				ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
			}
			else
			{
				// The selection list is rebuilt on every click.
				ListEmployeesSelected = new System.Collections.Generic.List<string>();
				DataTable dtEmployees = new DataTable();
				dtEmployees.Columns.Add("idEmployees");
				dtEmployees.Columns.Add("number", Type.GetType("System.Int32"));
				dtEmployees.Columns.Add("name");
				dtEmployees.Columns.Add("department");

				try
				{
					// With OnlyIsData the tree is ignored and GenerateData queries the logged-in
					// employee.
					if (OnlyIsData)
					{
						//Only already defaults filters

						GenerateData();
						GenerateReport();
					}
					else
					{

						// Same lookup as the audit loop, but each match is also stored in
						// ListEmployeesSelected and as a row of dtEmployees.
						foreach (DevExpress.Web.ASPxTreeList.TreeListNode index in TreeDeps.GetSelectedNodes())
						{
							DataRow[] rowsE = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", index.Key));
							if (rowsE.Length > 0)
							{
								ListEmployeesSelected.Add(index.Key);
								dtEmployees.Rows.Add(index.Key, Convert.ToInt32(rowsE[0]["number"]), rowsE[0]["name"].ToString(), rowsE[0]["department"].ToString());
							}
						}

						if (dtEmployees.Rows.Count == 0)
						{
							ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
						}
						else
						{

							// GenerateData reads the selection from employeesReport, so it has to
							// be set before that call.
							employeesReport = dtEmployees;

							GenerateData();
							GenerateReport();

							dtEmployees = null;
							employeesReport = null;
						}
					}
				}
				catch (Exception exc)
				{
					Shared.Log.Error("", exc);
					ASPxWebDocumentViewer1.Visible = false;
					ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
				}
			}

		}

		/// <summary>
		/// Clears the Report of the viewer that raised Unload.
		/// </summary>
		protected void ReportViewer1_Unload(object sender, EventArgs e)
		{
			DevExpress.XtraReports.Web.ReportViewer viewer = sender as DevExpress.XtraReports.Web.ReportViewer;
			viewer.Report = null;
		}

	}
}
