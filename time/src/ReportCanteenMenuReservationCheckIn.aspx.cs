/*
 * Shows a canteen menu reservation report for a chosen menu and date range, and exports the same
 * rows to Excel. The first plain load audits the visit, clears the stored result table and fills
 * the menu combo, with both date pickers set to today. RefreshData, run by the Consult button,
 * fills dtReportCanteenMenuReservationCheckIn through GetListCanteenMenuReservations, opens an
 * XtraReport on it in the document viewer and keeps the report in session. ImageButtonXLS_Click
 * reads that same table, so an export writes a file only after a query has returned rows. GetWeeks
 * and GetNrWeeksInMonth are calendar helpers that split a month into seven-day spans.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

using time.track.utils;
using DataLayer;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.Drawing;


public class ReportCanteenMenuReservationCheckIn : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelMenu;
    /// <summary>
    /// Value holds the selected menu's id, because LoadInitData sets ValueField to "id", and
    /// RefreshData passes it to the query as text.
    /// </summary>
    protected ASPxComboBox ASPxComboBoxMenu;
    protected ASPxLabel ASPxLabelStartDate;
    /// <summary>
    /// Only the date part of both pickers is used; RefreshData moves the end date to 23:59:59 of
    /// its day.
    /// </summary>
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxButton ASPxButtonConsult;
    /// <summary>
    /// Hidden when a query returns no rows, and shown again once a report is opened.
    /// </summary>
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #region Page Load

    /// <summary>
    /// Runs on every request, including postbacks and callbacks. The TimeTrackLogic check and the
    /// language setup run each time; the audit, the log and the data setup run only on the first
    /// plain load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic sends the user to login with "SessionExpired" and this page's
            // local path, and nothing else runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Sits before the first-load block so the language is set on postbacks too.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                // Each of the four audit texts fills the ViewPage format string with "Search" plus
                // this report's resource name, in one language each.
                string PortugueseText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationCheckIn", "PT"));

                string EnglishText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationCheckIn", "EN"));

                string FrenchText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationCheckIn", "FR"));

                string SpanishText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationCheckIn", "ES"));

                //Adiciona o Log
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PortugueseText, EnglishText, FrenchText, SpanishText, loggedIdUser, "Portal");


                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // With the table cleared, ImageButtonXLS_Click does nothing until RefreshData has
                // run a query.
                dtReportCanteenMenuReservationCheckIn = null;
                LoadInitData();
            }
        }
        catch (Exception ex)
        {
            // With UseCloud on, the account id is left-aligned in a 20-character field before the
            // message, e.g. "42" followed by 18 spaces. Any failure in this method, not only a
            // lost session, ends in the login redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }

    }

    #endregion

    #region LanguageLoadComponent
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
    }
    #endregion

    #region Load DataGrid

    /// <summary>
    /// Sets both pickers to now, binds the menu combo and rebuilds dtWeeks as an empty table with
    /// id and name columns. ASPxComboBoxMonth_SelectedIndexChanged needs dtWeeks to exist, so this
    /// must have run first.
    /// </summary>
    private void LoadInitData()
    {
        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;

        idsCanteenMenuPlates = "";
        DataTable dtData = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");

        // RefreshData reads Value, so ValueField must stay "id" for the query to receive the menu
        // id.
        ASPxComboBoxMenu.ValueField = "id";
        ASPxComboBoxMenu.TextField = "name";
        ASPxComboBoxMenu.DataSource = dtData;
        ASPxComboBoxMenu.DataBind();

        LoadDataComboBoxYear();
        LoadComboMonth();
        dtWeeks = new DataTable();
        dtWeeks.Columns.Add("id", typeof(int));
        dtWeeks.Columns.Add("name", typeof(string));
        LoadWeekArrayListData();


    }

    /// <summary>
    /// Sends the browser to the menu create/edit page under ~/Canteen.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }


    #endregion

    #region ImageButtonXLS_Click

    /// <summary>
    /// Writes the last query result to an .xlsx file under Downloads\Excel in the site root, then
    /// opens it in a new browser window through its portal URL. The file name uses a timestamp down
    /// to the second plus a unique suffix, so two exports in the same second get different names.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtReportCanteenMenuReservationCheckIn != null && dtReportCanteenMenuReservationCheckIn.Rows.Count > 0)
            {
                // MapPath("~") gives the application's physical root. The backslash is added only
                // when it is missing, so joining "Downloads\\Excel" always yields a single
                // separator.
                string portalSaveFileLocation = Server.MapPath("~");

                if (!portalSaveFileLocation.EndsWith("\\"))
                {
                    portalSaveFileLocation = portalSaveFileLocation + "\\";
                }

                // The "N" format writes the Guid as 32 hex digits with no hyphens.
                String FileName = portalSaveFileLocation + "Downloads\\Excel" + "\\" + "Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + FileName);

                XLWorkbook workbook = new XLWorkbook();

                DataTable dtFirstWorkSheet = new DataTable();

                // The first four headers come from localized resources and follow the user's
                // language; the other six are fixed Portuguese texts. Typed Int32 and Boolean
                // columns make Excel cells numbers and TRUE/FALSE values, while dates go in as
                // text from ToString(), which uses the current culture.
                dtFirstWorkSheet.Columns.Add(Resx.Number, typeof(Int32));
                dtFirstWorkSheet.Columns.Add(Resx.Name, typeof(string));
                dtFirstWorkSheet.Columns.Add(Resx.Date, typeof(string));
                dtFirstWorkSheet.Columns.Add(Resx.Weekday, typeof(string));
                dtFirstWorkSheet.Columns.Add("Pratos", typeof(string));
                dtFirstWorkSheet.Columns.Add("Data da reserva", typeof(string));
                dtFirstWorkSheet.Columns.Add("Cancelado", typeof(Boolean));
                dtFirstWorkSheet.Columns.Add("Data de cancelamento", typeof(string));

                dtFirstWorkSheet.Columns.Add("Confirmado", typeof(Boolean));
                dtFirstWorkSheet.Columns.Add("Data de confirmação", typeof(string));


                // Each source row must have all ten named columns; a missing one makes the DataRow
                // indexer throw, and the catch then shows the file error. Rows are copied in the
                // order the query returned them.
                for (int iReader = 0; iReader < dtReportCanteenMenuReservationCheckIn.Rows.Count; iReader++)
                {
                    // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so "number",
                    // "canceled" and "checkIn" must be non-null in every row; the catch below
                    // would then stop the export and warn the user.
                    dtFirstWorkSheet.Rows.Add(Convert.ToInt32(dtReportCanteenMenuReservationCheckIn.Rows[iReader]["number"]),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["name"].ToString(),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["dateReservation"].ToString(),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["weekDay"].ToString(),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["plates"].ToString(),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["createdAt"].ToString(),
                        Convert.ToBoolean(dtReportCanteenMenuReservationCheckIn.Rows[iReader]["canceled"]),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["dateCancel"].ToString(),
                        Convert.ToBoolean(dtReportCanteenMenuReservationCheckIn.Rows[iReader]["checkIn"]),
                        dtReportCanteenMenuReservationCheckIn.Rows[iReader]["dateCheckIn"].ToString()
                        );

                }

                // Worksheets.Add with a DataTable writes its headers and rows as an Excel table on
                // a sheet named "Pratos". Worksheet(1) is 1-based, so it selects that sheet, the
                // only one in the new workbook.
                workbook.Worksheets.Add(dtFirstWorkSheet, "Pratos");
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(FileName);

                // The new window opens only when the file is found on disk after saving.
                var fileInfo = new FileInfo(FileName);
                if (fileInfo.Exists)
                {
                    // The URL reaches the file through PortalUrl plus Downloads/Excel/, so
                    // PortalUrl must point to the same site root that MapPath("~") resolved.
                    string UrlExcelShow = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;

                    // Because the last argument is true, the call adds the script tags itself. The
                    // script runs in the browser when the response loads, and the "OpenWindow" key
                    // stops it from being registered twice in one response.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + UrlExcelShow + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            // Any failure while building or saving the workbook is logged and shown as a
            // file-creation error, and no window is opened.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }


    #endregion



    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }


    /// <summary>
    /// Needs a selected menu. It then queries reservations for that menu from the start of the
    /// start date to the last second of the end date.
    /// </summary>
    private void RefreshData()
    {
        // With no menu chosen, the query is skipped and the earlier table and viewer stay as they
        // were.
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        DataLayer.DataLayer myDbMethods = TimeTrackLogic.Logic.DbMethods;

        // Example: with both pickers on the same day, the range runs from 00:00:00 to 23:59:59 of
        // that day, so the whole last day is included.
        dtReportCanteenMenuReservationCheckIn = myDbMethods.GetListCanteenMenuReservations(ASPxComboBoxMenu.Value.ToString(), ASPxDateEditStartDate.Date.Date,
            ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), 3);

        // With no rows, the viewer is hidden so that a report from an earlier query does not stay
        // on screen. The empty or null table is still stored, so an export right after does
        // nothing.
        if (dtReportCanteenMenuReservationCheckIn == null || dtReportCanteenMenuReservationCheckIn.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");

            return;
        }

        // The report is built from the stored table and the brand settings, then opened in the
        // viewer.
        time.track.XtraReportCanteenMenuReservationCheckIn report = new time.track.XtraReportCanteenMenuReservationCheckIn(TimeTrackLogic.Logic);
        report.addData(dtReportCanteenMenuReservationCheckIn, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        // Kept in session under this page's own key, replacing any earlier report stored there.
        Session["ReportCanteenMenuReservationCheckIn"] = report;

    }

    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }

    private void LoadComboMonth()
    {
        _ = TimeTrackLogic.Logic.Parameters.Months.Count;
    }

    /// <summary>
    /// Requires dtWeeks to be non-null, as LoadInitData leaves it; otherwise Rows throws a
    /// NullReferenceException.
    /// </summary>
    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();
    }

    /// <summary>
    /// Builds the seven-day Weeks that cover every day of the month, starting from the day given
    /// by the offset. Each week after the first starts 7 days after the previous one.
    /// </summary>
    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        // Example with a Monday week start and a month whose 1st is a Wednesday: offset = (1 - 3 -
        // 7) % 7 = -2, so the first week starts on the Monday two days earlier.
        DateTime firstDayOfMonth = new DateTime(month.Year, month.Month, 1);
        // C# % keeps the sign of the dividend, and the dividend is between -13 and -1. So offset
        // is always between -6 and 0: the first week starts on or before the 1st, and offset is 0
        // when the 1st already falls on startOfWeek.
        int offset = ((int)startOfWeek - (int)firstDayOfMonth.DayOfWeek - 7) % 7;
        DateTime firstWeekStart = firstDayOfMonth.AddDays(offset);

        ArrayList weeks = new ArrayList();
        DateTime weekStart = firstWeekStart;
        // Integer ceiling of the days from the first week start to the 1st of next month, divided
        // by 7. In the example, a 31-day month gives (33 + 6) / 7 = 5 weeks, which cover 35 days
        // and reach past the month's last day.
        int nrWeeks = ((firstDayOfMonth.AddMonths(1) - firstWeekStart).Days + 6) / 7;

        for (int iWeek = 0; iWeek < nrWeeks; iWeek++)
        {
            if (iWeek > 0)
            {
                weekStart = weekStart.AddDays(7);
            }

            // weekEnd is inclusive, so each week is weekStart plus six days, and the last one may
            // run into the next month.
            DateTime weekEnd = weekStart.AddDays(6);
            weeks.Add(new Week(TimeTrackLogic.Logic, weekStart, weekEnd));
        }

        return weeks;
    }

    /// <summary>
    /// Counts days 1, 8, 15, 22, 29 while they are still in the month: 4 for a 28-day month, 5 for
    /// 29 to 31 days. Unlike GetWeeks, it ignores the weekday the month starts on.
    /// </summary>
    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        int nrWeeks = 0;

        for (DateTime day = new DateTime(iYear, iMonth, 1); day.Month == iMonth; day = day.AddDays(7))
        {
            nrWeeks++;
        }

        return nrWeeks;
    }

    private void LoadDataComboBoxYear()
    {
    }

}
