/*
 * Serves the device movements report page: on first load it audits the visit, restores the saved
 * date range and fills a list box with the devices returned for the logged-in user, and the report
 * button queries the movements of the chosen devices and shows them in the document viewer.
 * GetDevices adds a leading entry labelled with Resx.AllM and drops one fixed device before
 * InitData binds the list. The click handler turns the selected items, minus that leading entry,
 * into a quoted id list for GetMovimentsFromDeviceReport, and GenerateReport renders the returned
 * table.
 */
using System;
using System.Data;

using time.track.logic;
using time.track.logic.Resources.Localization;


namespace time.track_portal
{
	public partial class ReportDeviceMoviments : BasePage
	{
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
			// Without a TimeTrackLogic the session is treated as expired and the page stops here.
			if (TimeTrackLogic == null)
			{
				RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
				return;
			}

			loadLanguageResources();

			if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b389")) //Função 'Movimentos por Dispositivo'
			{
				ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);

				return;
			}

			// First request only, so postbacks keep the user's device selection and dates.
			if (!(IsCallback || IsPostBack))
			{
				string strMenuPT = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "PT"));
				string strMenuEN = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "EN"));
				string strMenuFR = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "FR"));
				string strMenuES = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "ES"));
				// The visit is audited with the ViewPage message in four languages.
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strMenuPT, strMenuEN, strMenuFR, strMenuES, loggedIdUser, "Portal");

				SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

				Session["dt"] = null;

				//Filters dates
				ASPxDateEdit1.Date = StartDateFilters;
				// Restores the range that the click handler saves to StartDateFilters and
				// EndDateFilters.
				ASPxDateEdit2.Date = EndDateFilters;

				InitData();
			}
		}

		private void loadLanguageResources()
		{
			setLanguageFromSelect();

			Label28.Text = Resx.DevicesMovements;
			ASPxLabel1.Text = Resx.Devices + ":";
			ASPxLabel3.Text = Resx.StartDate + ":";
			ASPxLabel2.Text = Resx.EndDate + ":";
			ASPxButtonReport.Text = Resx.GenerateReport;
		}

		private void InitData()
		{
			dtResultReportDeviceMoviments = new DataTable();

			// The list box sits inside the ASPxDropDownEdit1 template and is found by the id
			// listBox; the click handler finds it the same way.
			DevExpress.Web.ASPxListBox lb = ((DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox"));

			GetDevices();

			lb.Items.Clear();

			// Bound after clearing, with idDevices as value and name as text.
			lb.DataSource = _dtDevices;
			lb.ValueField = "idDevices";
			lb.TextField = "name";
			lb.DataBind();

		}

		private void GetDevices()
		{
			_dtDevices = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);

			// The row is filled by position, so its id and label land in the idDevices and name
			// columns only if those are the first two columns returned; inserting at index 0 puts
			// it at the top of the list.
			DataRow drow = _dtDevices.NewRow();
			drow[0] = "00000000-0000-0000-0000-000000000000";
			drow[1] = Resx.AllM;

			_dtDevices.Rows.InsertAt(drow, 0);

            //Remover Random da lista de dispositivos
            DataRow[] foundRows = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
            // Only the first matching row is removed; when that device is not in the user's list
            // the table is left as is.
            if (foundRows.Length>0)
            {
                _dtDevices.Rows.Remove(foundRows[0]);
            }

		}



		private void GenerateReport()
		{
			if (dtResultReportDeviceMoviments == null || dtResultReportDeviceMoviments.Rows.Count == 0)
			{
				ASPxWebDocumentViewer1.Visible = false;
				ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
			}
			else
			{

				time.track.XtraReportDeviceMoviments report = new time.track.XtraReportDeviceMoviments(TimeTrackLogic.Logic);

				report.addData(dtResultReportDeviceMoviments, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.BrandConfig);
				ASPxWebDocumentViewer1.Visible = true;
				ASPxWebDocumentViewer1.OpenReport(report);
				Session["ReportDeviceMoviments"] = report;
			}

		}

		protected void ButtonGenerateReport_Click(object sender, EventArgs e)
		{
			// The audit text uses the dropdown's displayed text for the devices and is written
			// before the dates are checked.
			string strReportMenuPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "PT"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			string strReportMenuEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "EN"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			string strReportMenuFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "FR"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			string strReportMenuES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportDeviceMoviments", "ES"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
			TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strReportMenuPT, strReportMenuEN, strReportMenuFR, strReportMenuES, loggedIdUser, "Portal");


			// Only a start after the end is rejected; equal dates give a one-day report.
			if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
			{
				ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Warning", "");
			}
			else
			{
				try
				{
					// The range is saved before the device check, so it is kept for the next first
					// load even when no device is selected.
					StartDateFilters = ASPxDateEdit1.Date;
					EndDateFilters = ASPxDateEdit2.Date;

					this.Page.Session["generatedReport"] = null;

					DevExpress.Web.ASPxListBox lb = ((DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox"));

					// With nothing selected the query is skipped and a warning is shown.
					if (lb.SelectedItems.Count == 0)
					{
						ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
					}
					else
					{

						dtResultReportDeviceMoviments = new DataTable();

						DateTime start = ASPxDateEdit1.Date;
						DateTime end = ASPxDateEdit2.Date;
						// Widened to whole days, from 00:00:00 on the start day to 23:59:59 on the
						// end day.
						start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
						end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);

						string devicesIds = "";
						// The leading entry added by GetDevices is skipped, so selecting it
						// together with devices X and Y gives 'X', 'Y'.
						foreach (DevExpress.Web.ListEditItem lbi in lb.SelectedItems)
						{
							if (lbi.Value.ToString() != "00000000-0000-0000-0000-000000000000")
							{
								if (devicesIds != "")
								{
									devicesIds += ", ";
								}
								devicesIds += string.Format("'{0}'", lbi.Value.ToString());
							}
						}

						// The query result replaces the table, and GenerateReport chooses between
						// the viewer and the no-data alert.
						dtResultReportDeviceMoviments = TimeTrackLogic.Logic.DbMethods.GetMovimentsFromDeviceReport(devicesIds, true, start, end);
						GenerateReport();
					}
				}
				catch (Exception exc)
				{
					// Any failure is logged, the viewer is hidden and a generic error alert is
					// shown.
					time.track.utils.Shared.Log.Error("", exc);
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
