/*
 * Shows the canteen menu reservation plates report for a chosen menu and date range, and exports
 * its rows to Excel. On the first plain load, the page audits the visit in four languages, clears
 * dtReportCanteenMenuReservationPlates and binds the menu combo, with both date pickers set to
 * today. The Consult button runs RefreshData, which fills that table through
 * GetCanteenMenuReservationsPlates, opens an XtraReport on it in the viewer and stores the report
 * in session. The Excel button reads the same table, so it writes a file only after a query has
 * returned rows. GetWeeks and GetNrWeeksInMonth split a month into seven-day spans.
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


public class ReportCanteenMenuReservationPlates : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelMenu;
    /// <summary>
    /// Bound with ValueField "id", so Value is the menu id that RefreshData sends to the plates
    /// query.
    /// </summary>
    protected ASPxComboBox ASPxComboBoxMenu;
    protected ASPxLabel ASPxLabelStartDate;
    /// <summary>
    /// Only the date part is read; the end picker is moved to the last second of its day before
    /// querying.
    /// </summary>
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxButton ASPxButtonConsult;
    /// <summary>
    /// Made invisible when a query returns nothing, and visible again when a report is opened.
    /// </summary>
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #region Page Load

    /// <summary>
    /// Handles every request. The session check and the language setup always run, while the audit,
    /// the log and the data setup run only on the first load that is neither a postback nor a
    /// callback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Without TimeTrackLogic, the user is redirected to login with "SessionExpired" and
            // this page's local path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Placed before the first-load check so postbacks also get the user's language.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                // The ViewPage format is filled with "Search" and this report's resource name,
                // once per language, for the audit entry.
                string PortugueseText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationPlates", "PT"));

                string EnglishText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationPlates", "EN"));

                string FrenchText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationPlates", "FR"));

                string SpanishText = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("ReportCanteenMenuReservationPlates", "ES"));

                //Adiciona o Log
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PortugueseText, EnglishText, FrenchText, SpanishText, loggedIdUser, "Portal");


                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Until RefreshData runs, the export button finds no table and writes no file.
                dtReportCanteenMenuReservationPlates = null;
                LoadInitData();
            }
        }
        catch (Exception ex)
        {
            // Under UseCloud, the account id is padded to 20 characters on the right before the
            // message. Any exception here sends the user to login, not only a lost session.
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
    /// Puts both pickers on today, binds the menu combo and creates dtWeeks with id and name
    /// columns. The month change handler relies on dtWeeks existing after this call.
    /// </summary>
    private void LoadInitData()
    {
        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;

        idsCanteenMenuPlates = "";
        DataTable dtData = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");

        // RefreshData uses Value as the menu id, so ValueField has to remain "id".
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
    /// Redirects the browser to the menu create/edit page in the Canteen folder.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }


    #endregion

    #region ImageButtonXLS_Click

    /// <summary>
    /// Writes the last query result to an .xlsx file under Downloads\Excel in the site root and
    /// opens it in a new window through its portal URL. The name uses a timestamp down to the
    /// second and a unique suffix, the same pattern as the check-in export.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtReportCanteenMenuReservationPlates != null && dtReportCanteenMenuReservationPlates.Rows.Count > 0)
            {
                // The physical site root gets a trailing backslash if it lacks one, so the
                // Downloads\\Excel path joins correctly.
                string portalSaveFileLocation = Server.MapPath("~");

                if (!portalSaveFileLocation.EndsWith("\\"))
                {
                    portalSaveFileLocation = portalSaveFileLocation + "\\";
                }

                // Guid format "N" adds 32 hex digits without hyphens after the second-level
                // timestamp.
                String FileName = portalSaveFileLocation + "Downloads\\Excel" + "\\" + "Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + FileName);

                // The using block disposes the workbook once SaveAs returns, before the file is
                // checked on disk.
                using (XLWorkbook workbook = new XLWorkbook())
                {

                DataTable dtFirstWorkSheet = new DataTable();

                // Localized headers for the first four columns and fixed Portuguese headers for
                // the rest. The Int32 and Boolean types give numeric and TRUE/FALSE cells, while
                // dates are written as culture-formatted text.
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


                // The plates query must return the same ten columns that the check-in report uses;
                // if one is missing, the indexer throws and the catch reports a file error.
                for (int iReader = 0; iReader < dtReportCanteenMenuReservationPlates.Rows.Count; iReader++)
                {
                    // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so "number",
                    // "canceled" and "checkIn" need a value in every row.
                    dtFirstWorkSheet.Rows.Add(Convert.ToInt32(dtReportCanteenMenuReservationPlates.Rows[iReader]["number"]),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["name"].ToString(),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["dateReservation"].ToString(),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["weekDay"].ToString(),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["plates"].ToString(),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["createdAt"].ToString(),
                        Convert.ToBoolean(dtReportCanteenMenuReservationPlates.Rows[iReader]["canceled"]),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["dateCancel"].ToString(),
                        Convert.ToBoolean(dtReportCanteenMenuReservationPlates.Rows[iReader]["checkIn"]),
                        dtReportCanteenMenuReservationPlates.Rows[iReader]["dateCheckIn"].ToString()
                        );

                }

                // Adds the table as sheet "Pratos", the only and therefore first sheet, then
                // widens each column to fit its longest cell.
                workbook.Worksheets.Add(dtFirstWorkSheet, "Pratos");
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(FileName);
                }

                // A window is opened only if the saved file is actually present.
                var fileInfo = new FileInfo(FileName);
                if (fileInfo.Exists)
                {
                    // PortalUrl must lead to the same root that MapPath("~") returned, or the link
                    // will not reach the file in Downloads/Excel.
                    string UrlExcelShow = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;

                    // Emitted with script tags under the key "OpenWindow"; it opens the file in a
                    // new browser window once the response loads.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + UrlExcelShow + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            // Logs only the exception, with no account prefix, then tells the user that the file
            // could not be created.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }


    #endregion



    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }


    /// <summary>
    /// Returns after a warning if no menu is selected. Otherwise it loads plates for that menu from
    /// the start date at midnight to the end date at 23:59:59.
    /// </summary>
    private void RefreshData()
    {
        // Without a menu, nothing is queried, and the previous table and report remain.
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        DataLayer.DataLayer myDbMethods = TimeTrackLogic.Logic.DbMethods;

        // Example: start and end on the same day query that one whole day, from 00:00:00 to
        // 23:59:59.
        dtReportCanteenMenuReservationPlates = myDbMethods.GetCanteenMenuReservationsPlates(ASPxComboBoxMenu.Value.ToString(), ASPxDateEditStartDate.Date.Date,
            ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), 4);

        // An empty result hides the viewer so that an old report does not linger. The stored empty
        // table makes a following export a no-op.
        if (dtReportCanteenMenuReservationPlates == null || dtReportCanteenMenuReservationPlates.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");

            return;
        }

        // Builds the report from the stored table and the brand settings, and shows it in the
        // viewer.
        time.track.XtraReportCanteenMenuReservationPlates report = new time.track.XtraReportCanteenMenuReservationPlates(TimeTrackLogic.Logic);
        report.addData(dtReportCanteenMenuReservationPlates, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        // Stored in session under this page's key; a later query replaces it.
        Session["ReportCanteenMenuReservationPlates"] = report;

    }

    /// <summary>
    /// Only clears the rows of dtWeeks, which must already exist from LoadInitData.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }

    private void LoadComboMonth()
    {
        _ = TimeTrackLogic.Logic.Parameters.Months.Count;
    }

    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();
    }

    /// <summary>
    /// Builds the seven-day Weeks that cover every day of the month, each starting 7 days after
    /// the previous one.
    /// </summary>
    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        DateTime firstDayOfMonth = new DateTime(month.Year, month.Month, 1);
        // Always between -6 and 0, because % keeps the negative sign of a dividend between -13 and
        // -1. Example: a Sunday start with the 1st on a Saturday gives (0 - 6 - 7) % 7 = -6, six
        // days before the 1st.
        int offset = ((int)startOfWeek - (int)firstDayOfMonth.DayOfWeek - 7) % 7;
        DateTime firstWeekStart = firstDayOfMonth.AddDays(offset);

        ArrayList weeks = new ArrayList();
        DateTime weekStart = firstWeekStart;
        // Rounds the day count up to whole weeks: in that example a 30-day month gives (36 + 6) /
        // 7 = 6 weeks.
        int nrWeeks = ((firstDayOfMonth.AddMonths(1) - firstWeekStart).Days + 6) / 7;

        for (int iWeek = 0; iWeek < nrWeeks; iWeek++)
        {
            if (iWeek > 0)
            {
                weekStart = weekStart.AddDays(7);
            }

            // Each week ends six days after it starts, inclusive, so the last week may spill into
            // the next month.
            DateTime weekEnd = weekStart.AddDays(6);
            weeks.Add(new Week(TimeTrackLogic.Logic, weekStart, weekEnd));
        }

        return weeks;
    }

    /// <summary>
    /// Steps from the 1st in 7-day jumps while still inside the month: a 28-day month gives 4, a
    /// month of 29 to 31 days gives 5.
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
