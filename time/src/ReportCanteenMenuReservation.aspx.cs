/*
 * Shows canteen menu reservations for one menu between two dates as a DevExpress report in a web
 * document viewer. On the first non-postback request, Page_Load writes the audit entries, clears
 * the stored result and sets up the menu combo and today's dates through LoadInitData. On every
 * request it then opens whatever report is held in Session under ReportCanteenMenuReservation.
 * RefreshData runs the query when the consult button is clicked, builds an
 * XtraReportCanteenMenuReservation from the rows and puts it in both the viewer and Session, which
 * is how the report survives postbacks. The Excel export reads the same stored result,
 * dtReportCanteenMenuReservation.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using ClosedXML.Excel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;

public class ReportCanteenMenuReservation : BasePage
{
    #region Delegates
    #endregion

    #region Page member variables
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelMenu;
    protected ASPxComboBox ASPxComboBoxMenu;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;


    #endregion

    #region Page_Load
    /// <summary>
    /// The session check, language setup and first-visit audit run first. The report is then
    /// reopened from Session on every request, before any click handler runs, so the viewer keeps
    /// showing the last built report across postbacks.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                // Primeira vez que a página é acedida
                // Certificar que a pagina foi acedida através do login e o objecto trakLogic não existe. Efectua login.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
            else
            {
                loadLanguageResources();

                if (!IsCallback && !IsPostBack)
                {
                    // Save audit log
                    var txtOp_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("ReportCanteenMenuReservation", "PT"));
                    var txtOp_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("ReportCanteenMenuReservation", "EN"));
                    var txtOp_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("ReportCanteenMenuReservation", "FR"));
                    var txtOp_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("ReportCanteenMenuReservation", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, txtOp_PT, txtOp_EN, txtOp_FR, txtOp_ES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    dtReportCanteenMenuReservation = null;

                    LoadInitData();
                }
                // The Session entry is cast with as, so anything that is not an XtraReport reaches
                // OpenReport as null. After a consult, RefreshData replaces the viewer's report
                // later in the same request.
                ASPxWebDocumentViewer1.OpenReport(Session["ReportCanteenMenuReservation"] as DevExpress.XtraReports.UI.XtraReport);
            }
        }
        catch (Exception ex)
        {
            // On any setup failure the error is logged, prefixed by the padded account id in cloud
            // mode, and the user is sent back to login.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);

            // Redireciona página para a página de Login!
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }    

    /// <summary>
    /// Only sets the language from the user's selection; no control captions are changed on this
    /// page.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
       }
    #endregion

    #region LoadInitData
    /// <summary>
    /// Both dates default to today, so the first consult covers the current day. The year, month
    /// and week helpers called after the menu combo leave the controls unchanged.
    /// LoadWeekArrayListData only clears the rows of the dtWeeks table, which must therefore be
    /// created just before it.
    /// </summary>
    private void LoadInitData()
    {
        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;

        // Guardar os ids dos pratos no Session - será importante quando se fizer uma nova pesquisa!
        idsCanteenMenuPlates = "";

        #region Combodata Menus
        DataTable dtMenus;
        dtMenus = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");

        ASPxComboBoxMenu.ValueField = "id";
        ASPxComboBoxMenu.TextField = "name";
        ASPxComboBoxMenu.DataSource = dtMenus;
        ASPxComboBoxMenu.DataBind();
        #endregion

        LoadDataComboBoxYear();

        LoadComboMonth();

        dtWeeks = new DataTable();
        dtWeeks.Columns.Add("id", typeof(Int32));
        dtWeeks.Columns.Add("name", typeof(String));

        LoadWeekArrayListData();
    }
    #endregion

    /// <summary>
    /// Sends the user to the canteen menu create/edit page.
    /// </summary>
    protected void ButtonNew_Click(object sender, System.EventArgs e)
    {
        Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    /// <summary>
    /// Writes the stored report rows to an .xlsx file, converting number to Int32 and canceled and
    /// checkIn to Boolean. Nothing is written until a consult has stored at least one row.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (dtReportCanteenMenuReservation != null && dtReportCanteenMenuReservation.Rows.Count > 0)
            {
                string sServerFolder = Server.MapPath("~");
                if (!sServerFolder.EndsWith(@"\")) sServerFolder += @"\";
                // The timestamp and a unique suffix keep other export files from being overwritten.
                string fileLocation = sServerFolder + @"Downloads\Excel" + @"\" + "Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileLocation);

                // The using block disposes the workbook once it has been saved, before the file is
                // checked on disk.
                using (var wb = new XLWorkbook())
                {

                DataTable temp = new DataTable();

                temp.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(Int32));
                temp.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(String));
                temp.Columns.Add(time.track.logic.Resources.Localization.Resx.Date, typeof(String));
                temp.Columns.Add(time.track.logic.Resources.Localization.Resx.Weekday, typeof(String));
                temp.Columns.Add("Pratos", typeof(String));
                temp.Columns.Add("Data da reserva", typeof(String));
                temp.Columns.Add("Cancelado", typeof(Boolean));
                temp.Columns.Add("Data de cancelamento", typeof(String));
                temp.Columns.Add("Confirmado", typeof(Boolean));
                temp.Columns.Add("Data de confirmação", typeof(String));

                for (int i = 0; i < dtReportCanteenMenuReservation.Rows.Count; i++)
                {
                    temp.Rows.Add(
                        Convert.ToInt32(dtReportCanteenMenuReservation.Rows[i]["number"]),
                        dtReportCanteenMenuReservation.Rows[i]["name"].ToString(),
                        dtReportCanteenMenuReservation.Rows[i]["dateReservation"].ToString(),
                        dtReportCanteenMenuReservation.Rows[i]["weekDay"].ToString(),
                        dtReportCanteenMenuReservation.Rows[i]["plates"].ToString(),
                        dtReportCanteenMenuReservation.Rows[i]["createdAt"].ToString(),
                        Convert.ToBoolean(dtReportCanteenMenuReservation.Rows[i]["canceled"]),
                        dtReportCanteenMenuReservation.Rows[i]["dateCancel"].ToString(),
                        Convert.ToBoolean(dtReportCanteenMenuReservation.Rows[i]["checkIn"]),
                        dtReportCanteenMenuReservation.Rows[i]["dateCheckIn"].ToString()
                        );
                }
                wb.Worksheets.Add(temp, "Pratos");


                // Adjust column widths
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileLocation);
                }

                FileInfo attach = new FileInfo(fileLocation);
                // The browser is told to open the file in a new window only when the saved file
                // exists; the URL joins PortalUrl, Downloads/Excel/ and the file name.
                if (attach.Exists)
                {
                    string fileUrl = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + attach.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "OpenWindow", "window.open('" + fileUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while building or saving is logged and shown as a generic file-creation
            // error.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Builds the report for the selected menu and date range. A menu is required; without one only
    /// a warning is shown, and the viewer and Session keep their previous report.
    /// </summary>
    private void RefreshData()
    {
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        // The range covers whole days: the start is the start date at midnight, and the end is the
        // end date at midnight plus one day minus one second, that is 23:59:59 of the chosen end
        // day. The last argument is fixed at 4 instead of coming from a control.
        dtReportCanteenMenuReservation = TimeTrackLogic.Logic.DbMethods.GetListCanteenMenuReservations(ASPxComboBoxMenu.Value.ToString(), ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), 4);

        // With no rows the viewer is hidden and an info alert is shown. Session is not updated, so
        // Page_Load still reopens the previous report on later requests.
        if (dtReportCanteenMenuReservation == null || dtReportCanteenMenuReservation.Rows.Count == 0)
        {
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            // The report is built from the logic object, filled with the rows and the brand
            // configuration, and shown. It is then stored in Session so Page_Load can reopen it
            // after the next postback.
            time.track.XtraReportCanteenMenuReservation xr = new time.track.XtraReportCanteenMenuReservation(TimeTrackLogic.Logic);

            xr.addData(dtReportCanteenMenuReservation, TimeTrackLogic.BrandConfig);

            this.ASPxWebDocumentViewer1.Visible = true;
            this.ASPxWebDocumentViewer1.OpenReport(xr);
            Session["ReportCanteenMenuReservation"] = xr;
        }
    }

    #region Actions

    /// <summary>
    /// Calls LoadWeekArrayListData, which here only clears the rows of dtWeeks.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }
    #endregion

    #region LoadComboMonth
    /// <summary>
    /// Reads the configured month count; no control is changed whether or not months exist.
    /// </summary>
    private void LoadComboMonth()
    {
        if (TimeTrackLogic.Logic.Parameters.Months.Count > 0)
        {

        }
    }
    #endregion

    #region LoadWeekArrayListData
    /// <summary>
    /// Clears dtWeeks, which LoadInitData must have created first; no week combo is filled.
    /// </summary>
    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();
    }
    #endregion

    #region GetWeeks
    /// <summary>
    /// Builds the Weeks that cover every day of the month; the start can fall before the 1st.
    /// </summary>
    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        // The day and time of the argument are dropped, and diff reads dtMonth, so any date within
        // the month gives the same weeks.
        DateTime dtMonth = new DateTime(month.Year, month.Month, 1);
        // The sign of the remainder is kept, so diff runs from -6 to 0: for a month that starts on
        // a Wednesday with Monday as the first day, diff is -2.
        int diff = (startOfWeek - dtMonth.DayOfWeek - 7) % 7;

        DateTime dtValue = dtMonth.AddDays(diff);
        ArrayList als = new ArrayList();

        // get the month number of weeks
        DateTime begining = dtValue;
        // Rounds the days from the first week start to the 1st of the next month up to whole
        // weeks. For a 30-day month starting on a Monday, diff is 0 and (30 + 6) / 7 = 5 weeks,
        // the last one running past the end of the month.
        int iCount = ((dtMonth.AddMonths(1) - dtValue).Days + 6) / 7;
        for (int i = 0; i < iCount; i++)
        {
            if (i > 0)
            {
                // Weeks follow each other every seven days, each ending six days after its start,
                // with no gaps or overlap.
                begining = begining.AddDays(7);
            }
            DateTime end = begining.AddDays(6);
            als.Add(new Week(TimeTrackLogic.Logic, begining, end));
        }
        return als;
    }
    #endregion

    #region GetNrWeeksInMonth
    /// <summary>
    /// Counts the days 1, 8, 15, ... that stay inside the month, giving 4 for a 28-day February and
    /// 5 otherwise.
    /// </summary>
    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        int iNrWeeks = 0;
        DateTime dttemp;
        for (dttemp = new DateTime(iYear, iMonth, 1); dttemp.Month == iMonth; dttemp = dttemp.AddDays(7))
        {
            iNrWeeks += 1;
        }
        return iNrWeeks;
    }
    #endregion

    #region LoadDataComboBoxYear
    /// <summary>
    /// Has no body, so the call from LoadInitData changes nothing.
    /// </summary>
    private void LoadDataComboBoxYear()
    {
    }
    #endregion
}
