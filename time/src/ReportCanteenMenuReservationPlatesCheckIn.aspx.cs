/*
 * Builds a canteen plate check-in report. The first GET logs the page view, sets both dates to
 * today and fills the menu combo. Consulting requires a menu, loads reservations for the inclusive
 * date range into dtReportCanteenMenuReservationPlatesCheckIn, shows them in the web document
 * viewer and stores the report in the session. The Excel button exports that same table to a
 * uniquely named workbook under Downloads\Excel and opens it in a new window, and week helpers
 * compute the calendar weeks of a month.
 */
using DevExpress.Web;
using log4net;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Utils = time.track.utils;

public partial class ReportCanteenMenuReservationPlatesCheckIn : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
                return;
            }

            // Runs on every request, postbacks included, so messages shown by event handlers
            // follow the selected language.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                string trlStrViewPagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("ReportCanteenMenuReservationPlatesCheckIn", "PT"));
                string trlStrViewPageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("ReportCanteenMenuReservationPlatesCheckIn", "EN"));
                string trlStrViewPageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("ReportCanteenMenuReservationPlatesCheckIn", "FR"));
                string trlStrViewPageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("ReportCanteenMenuReservationPlatesCheckIn", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, trlStrViewPagePT, trlStrViewPageEN, trlStrViewPageFR, trlStrViewPageES, this.loggedIdUser, "Portal");

                this.SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, Request.Url.AbsolutePath);

                // Cleared on first load so an export before any consult finds no rows and does
                // nothing.
                dtReportCanteenMenuReservationPlatesCheckIn = null;

                this.LoadInitData();
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id, padded to 20 characters, prefixes the log message; any
            // load error ends in the login redirect.
            Utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", this.AccountID) : "") + ex.Message, ex);

            RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();
    }

    private void LoadInitData()
    {
        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;
        idsCanteenMenuPlates = "";

        // The combo binds the returned id column as value and name as text; RefreshData later
        // passes that id to the reservation query.
        var dataMenu = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");
        ASPxComboBoxMenu.ValueField = "id";
        ASPxComboBoxMenu.TextField = "name";
        ASPxComboBoxMenu.DataSource = dataMenu;
        ASPxComboBoxMenu.DataBind();
   
        // Load Years
        LoadDataComboBoxYear();

        // Load Months
        LoadComboMonth();

        // Load Weeks
        dtWeeks = new DataTable();
        // The table gets its columns before LoadWeekArrayListData, which clears its rows and so
        // needs it to exist.
        dtWeeks.Columns.Add("id", typeof(int));
        dtWeeks.Columns.Add("name", typeof(string));
        LoadWeekArrayListData();        

    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported when no consult has filled the table or it came back empty.
            if (dtReportCanteenMenuReservationPlatesCheckIn != null && dtReportCanteenMenuReservationPlatesCheckIn.Rows.Count > 0)
            {
                string serverMapPath = Server.MapPath("~");
                if (!serverMapPath.EndsWith("\\")) { serverMapPath = serverMapPath + "\\"; }
                // The timestamp plus a 32-hex-digit GUID (format "N") keeps file names unique even
                // for exports in the same second.
                string path = serverMapPath + @"Downloads\Excel" + @"\Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                Utils.Shared.Log.Debug("FileName: " + path);
                using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                {

                // Localized headers for the first four columns, fixed Portuguese for the rest;
                // number is copied as int and the canceled and check-in flags as bool, so those
                // source columns must convert.
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add(Resx.Number, typeof(int));
                dtTemp.Columns.Add(Resx.Name, typeof(string));
                dtTemp.Columns.Add(Resx.Date, typeof(string));
                dtTemp.Columns.Add(Resx.Weekday, typeof(string));
                dtTemp.Columns.Add("Pratos", typeof(string));
                dtTemp.Columns.Add("Data da reserva", typeof(string));
                dtTemp.Columns.Add("Cancelado", typeof(bool));
                dtTemp.Columns.Add("Data de cancelamento", typeof(string));
                dtTemp.Columns.Add("Confirmado", typeof(bool));
                dtTemp.Columns.Add("Data de confirmação", typeof(string));
                for (int i = 0; i < dtReportCanteenMenuReservationPlatesCheckIn.Rows.Count; i++)
                {
                    dtTemp.Rows.Add(
                                    Convert.ToInt32(dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["number"]),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["name"].ToString(),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["dateReservation"].ToString(),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["weekDay"].ToString(),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["plates"].ToString(),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["createdAt"].ToString(),
                                    Convert.ToBoolean(dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["canceled"]),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["dateCancel"].ToString(),
                                    Convert.ToBoolean(dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["checkIn"]),
                                    dtReportCanteenMenuReservationPlatesCheckIn.Rows[i]["dateCheckIn"].ToString()
                    );
                }
                // AdjustToContents sizes the used columns; leaving the using block disposes the
                // workbook after SaveAs, before the file is checked.
                wb.Worksheets.Add(dtTemp, "Pratos");
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(path);
                }
                FileInfo fi = new FileInfo(path);
                if(fi.Exists)
                {
                    // The URL mirrors the disk path, PortalUrl plus Downloads/Excel/ and the file
                    // name, so both must name the same folder; the startup script opens it after
                    // the postback.
                    string urlFinalExcel = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlFinalExcel + "','_blank');", true);
                }                
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(ex.Message, ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    private void RefreshData()
    {
        // Without a selected menu the query is skipped and the previous table stays in place.
        if(ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }
        // The end date is pushed to its last second: any time on day D becomes D 23:59:59, so
        // reservations on the end day are included.
        dtReportCanteenMenuReservationPlatesCheckIn = TimeTrackLogic.Logic.DbMethods.GetCanteenMenuReservationsPlates(ASPxComboBoxMenu.Value.ToString(), ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), 3);

        // A null or empty result hides the viewer so an older report is not left showing.
        if (dtReportCanteenMenuReservationPlatesCheckIn == null || dtReportCanteenMenuReservationPlatesCheckIn.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            time.track.XtraReportCanteenMenuReservationPlatesCheckIn rp = new time.track.XtraReportCanteenMenuReservationPlatesCheckIn(TimeTrackLogic.Logic);
            rp.addData(dtReportCanteenMenuReservationPlatesCheckIn, this.TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(rp);
            Session.Add("ReportCanteenMenuReservationPlatesCheckIn", rp);           
        }
    }    

    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }

    private void LoadComboMonth()
    {
        var monthsCount = TimeTrackLogic.Logic.Parameters.Months.Count;
    }

    private void LoadWeekArrayListData()
    {        
        dtWeeks.Rows.Clear();
    }

    //WEEK METHODS
    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        // Returns one Week per calendar week touching the month, each running from startOfWeek
        // through six days later; the first can start in the previous month and the last can end
        // in the next.
        ArrayList weeksResult = new ArrayList();

        var firstDay = new DateTime(month.Year, month.Month, 1);
        // C# % keeps the sign, and subtracting 7 makes the left side -13 to -1, so offset is -6 to
        // 0, stepping back to the latest startOfWeek on or before the 1st. Example: 1st on
        // Wednesday, start Sunday gives (0-3-7)%7 = -3.
        int offset = ((int)startOfWeek - (int)firstDay.DayOfWeek - 7) % 7;
        var firstWeekFirstDay = firstDay.AddDays(offset);

        var currentSunday = firstWeekFirstDay;
        // Rounds up the days from that start to the next month's 1st into weeks: a 31-day month
        // starting Wednesday spans 3+31=34 days, and (34+6)/7 = 5 weeks.
        for (int count = ((firstDay.AddMonths(1) - firstWeekFirstDay).Days + 6) / 7, i = 0; i < count; ++i)
        {
            // currentSunday holds the first day of each week for any startOfWeek; it advances
            // seven days from the second iteration on.
            if (i > 0) currentSunday = currentSunday.AddDays(7);
            var toDate = currentSunday.AddDays(6);
            weeksResult.Add(new Week(this.TimeTrackLogic.Logic, currentSunday, toDate));
        }

        return weeksResult;
    }

    /// <summary>
    /// Counts which of days 1, 8, 15, 22 and 29 fall in the month: 5 for months of 29 days or more,
    /// 4 for a 28-day February.
    /// </summary>
    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        int result = 0;
        DateTime dt = new DateTime(iYear, iMonth, 1);
        while (dt.Month == iMonth)
        {
            result++;
            dt = dt.AddDays(7);
        }

        return result;
    }

    private void LoadDataComboBoxYear()
    {
    }
}
