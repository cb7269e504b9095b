/*
 * Lists canteen menu reservations for one menu, one week and one filter choice in a DevExpress
 * grid, and exports the listed rows to an Excel file. On the first non-postback request, Page_Load
 * writes the audit entries, clears the stored result and fills the menu, year, month and week
 * combos through LoadInitData. On later postbacks and callbacks it rebinds the grid from
 * dtListCanteenMenuReservation, which RefreshData sets when the consult button is clicked.
 * LoadWeekArrayListData rebuilds the week combo from the year and month combos, and keeps the Week
 * objects from GetWeeks in weeks in the same order as the combo rows, so a combo position selects
 * a Week. The Excel export reads the same stored result, so it only produces a file after a
 * consult has returned rows.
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
using System.Collections.Generic;

/// <summary>
/// Depends on TimeTrackLogic being set for the request; Page_Load sends the user to the login page
/// when it is not.
/// </summary>
public class ListCanteenMenuReservation : BasePage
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
    protected ASPxLabel ASPxLabel000;
    protected ASPxComboBox ASPxComboBoxMonth;
    protected ASPxLabel ASPxLabel4;
    protected ASPxComboBox ASPxComboBoxYear;
    protected ASPxLabel ASPxLabel1;
    protected ASPxComboBox ASPxComboBoxWeek;
    protected ASPxLabel ASPxLabelFilter;
    protected ASPxRadioButtonList ASPxRadioButtonList;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    #endregion

    #region Page_Load
    /// <summary>
    /// Runs on every request, DevExpress callbacks included; captions are reapplied each time
    /// before any binding, so the grid text follows the selected language.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic means there is no logged-in context for this request, so
            // nothing else on the page is set up.
            if (TimeTrackLogic == null)
            {
                // Primeira vez que a página é acedida
                // Certificar que a pagina foi acedida através do login e o objecto trakLogic não existe. Efectua login.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
            else
            {
                loadLanguageResources();

                // First plain GET only. The audit text is built once per language from resource
                // strings, and the stored result is reset to null, so a new visit starts with an
                // empty grid and an export that does nothing.
                if (!IsCallback && !IsPostBack)
                {
                    // Save audit log
                    var txtOp_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("ListCanteenMenuReservation", "PT"));
                    var txtOp_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("ListCanteenMenuReservation", "EN"));
                    var txtOp_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("ListCanteenMenuReservation", "FR"));
                    var txtOp_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("ListCanteenMenuReservation", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, txtOp_PT, txtOp_EN, txtOp_FR, txtOp_ES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    dtListCanteenMenuReservation = null;

                    LoadInitData();
                }

                // On postbacks and callbacks the grid has no data of its own, so it is rebound
                // from the last result stored by RefreshData; paging, sorting and grouping
                // callbacks need this or the grid would come back empty. Before any consult the
                // result is null and the grid stays unbound.
                if (IsCallback || IsPostBack)
                {
                    if (dtListCanteenMenuReservation != null)
                    {
                        ASPxGridView1.DataSource = dtListCanteenMenuReservation;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // With UseCloud the account id is left-aligned and padded to 20 characters in front of
            // the message. Any failure during page setup ends in a redirect to login.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);

            // Redireciona página para a página de Login!
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }

    }

    /// <summary>
    /// Sets the language from the user's selection, then writes localized captions and pager texts
    /// onto the grid; it runs before binding on each request.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // The match is on the exact runtime type name, so only plain GridViewDataTextColumn
            // instances are renamed, and only those whose Name is name, edit or delete.
            if (ASPxGridView1.Columns[i].GetType().Name == "GridViewDataTextColumn")
            {
                if (((DevExpress.Web.GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("name"))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Caption = time.track.logic.Resources.Localization.Resx.Name;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("edit"))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Caption = time.track.logic.Resources.Localization.Resx.Edit;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("delete"))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Caption = time.track.logic.Resources.Localization.Resx.Delete;
                }
            }
        }

        this.ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        this.ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        this.ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        this.ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh; // "A Actualizar"

        this.ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        // This second assignment to Summary.Text replaces the NoDataForPages text set earlier in
        // the method, so Page02Records is what the pager shows.
        this.ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next; // "Seguinte>";
        this.ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous; // "<Anterior";
    }
    #endregion

    #region LoadInitData
    /// <summary>
    /// Fills the selection controls once per visit. The year and month combos must be filled before
    /// LoadWeekArrayListData, which reads their selected indexes. dtWeeks must exist before that
    /// call too, because the method starts by clearing its rows.
    /// </summary>
    private void LoadInitData()
    {
        // Guardar os ids dos pratos no Session - será importante quando se fizer uma nova pesquisa!
        idsCanteenMenuPlates = "";

        #region Combodata Menus
        DataTable dtMenus;
        // An empty argument is passed to fetch the menus; the combo keeps each row's id as its
        // value and shows its name.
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
    /// Leaves this page for the canteen menu create/edit page.
    /// </summary>
    protected void ButtonNew_Click(object sender, System.EventArgs e)
    {
        Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    /// <summary>
    /// Exports the stored result with localized headers for the first four columns and fixed
    /// Portuguese headers for the rest. Nothing happens when no consult has run or the consult
    /// returned no rows.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (dtListCanteenMenuReservation != null && dtListCanteenMenuReservation.Rows.Count > 0)
            {
                string sServerFolder = Server.MapPath("~");
                // MapPath may or may not end in a backslash, so one is added before the
                // Downloads\Excel subfolder is appended.
                if (!sServerFolder.EndsWith(@"\")) sServerFolder += @"\";
                // The file name carries a timestamp to the second and a unique suffix, for example
                // Pratos_2024-03-05_142310_<suffix>.xlsx, so earlier exports are not overwritten.
                string fileLocation = sServerFolder + @"Downloads\Excel" + @"\" + "Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileLocation);

                var wb = new XLWorkbook();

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

                // Each row is copied field by field: number becomes an Int32, and canceled and
                // checkIn become Booleans, so a null or non-convertible value in those fields
                // throws and ends in the error alert from the catch. The remaining fields are kept
                // in their string form.
                for (int i = 0; i < dtListCanteenMenuReservation.Rows.Count; i++)
                {
                    temp.Rows.Add(
                        Convert.ToInt32(dtListCanteenMenuReservation.Rows[i]["number"]),
                        dtListCanteenMenuReservation.Rows[i]["name"].ToString(),
                        dtListCanteenMenuReservation.Rows[i]["dateReservation"].ToString(),
                        dtListCanteenMenuReservation.Rows[i]["weekDay"].ToString(),
                        dtListCanteenMenuReservation.Rows[i]["plates"].ToString(),
                        dtListCanteenMenuReservation.Rows[i]["createdAt"].ToString(),
                        Convert.ToBoolean(dtListCanteenMenuReservation.Rows[i]["canceled"]),
                        dtListCanteenMenuReservation.Rows[i]["dateCancel"].ToString(),
                        Convert.ToBoolean(dtListCanteenMenuReservation.Rows[i]["checkIn"]),
                        dtListCanteenMenuReservation.Rows[i]["dateCheckIn"].ToString()
                        );
                }
                // The table becomes the workbook's only sheet, named Pratos, which is why the
                // width adjustment can address it as worksheet 1.
                wb.Worksheets.Add(temp, "Pratos");


                // Adjust column widths
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileLocation);

                // A link is only offered when the saved file is found on disk. Its URL is
                // PortalUrl plus Downloads/Excel/ and the file name, so the Downloads\Excel folder
                // under the site root must be reachable at that address.
                FileInfo attach = new FileInfo(fileLocation);
                if (attach.Exists)
                {
                    string fileUrl = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + attach.Name;
                    // The registered script makes the browser open the file in a new window once
                    // the response has loaded.
                    System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "OpenWindow", "window.open('" + fileUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while building or saving the file is logged and reported with a generic
            // error alert instead of propagating.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Queries reservations for the selected menu, the date range of the selected week and the
    /// filter chosen in the radio list. It stores the result for later postbacks and the export,
    /// and binds it to the grid.
    /// </summary>
    private void RefreshData()
    {
        // Without a menu the query does not run, and the previous result stays stored and shown.
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        // The week is taken by position: SelectedIndex indexes weeks, which LoadWeekArrayListData
        // filled in the same order as the combo rows. The row id, a week-of-year number, is not
        // used here.
        Week week = (Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];

        // The radio list value is converted to an int and passed as the filter argument; StartWeek
        // and StopWeek come straight from the chosen Week.
        dtListCanteenMenuReservation = TimeTrackLogic.Logic.DbMethods.GetListCanteenMenuReservations(ASPxComboBoxMenu.Value.ToString(), week.StartWeek, week.StopWeek, Convert.ToInt32(ASPxRadioButtonList.Value));
        ASPxGridView1.DataSource = dtListCanteenMenuReservation;
        ASPxGridView1.DataBind();
    }

    #region Actions

    /// <summary>
    /// Rebuilding the week list resets the week selection to the week that contains today, or to
    /// the first week when today is not in the shown month.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }
    #endregion

    #region LoadComboMonth
    /// <summary>
    /// Copies the configured month items into the combo and selects the current month by index
    /// Now.Month - 1, so March selects index 2; this assumes the list starts with January. When
    /// Months is empty the combo is left as it was.
    /// </summary>
    private void LoadComboMonth()
    {
        if (TimeTrackLogic.Logic.Parameters.Months.Count > 0)
        {
            this.ASPxComboBoxMonth.Items.Clear();
            this.ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        }
    }
    #endregion

    #region LoadWeekArrayListData
    /// <summary>
    /// Rebuilds the week combo for the selected year and month. The year comes from the combo
    /// position: indexes 0, 1 and 2 map to last year, this year and next year, matching
    /// LoadDataComboBoxYear, so index 1 gives the current year.
    /// </summary>
    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();

        int iMonth;
        int iYear;
        iMonth = ASPxComboBoxMonth.SelectedIndex + 1;
        iYear = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 1);

        // weeks is replaced here and later read by RefreshData, so it must stay in step with the
        // rows added to dtWeeks in the loop.
        this.weeks = GetWeeks(new DateTime(iYear, iMonth, 1), DayOfWeek.Monday);

        int iIndex = 0;
        // Weeks start on Monday
        for (int i = 0; i < weeks.Count; i++)
        {
            // Day (i * 7) + 1 is capped at the last day of the month, so it stays valid when the
            // month spans six weeks.
            DateTime dtTemp = new DateTime(iYear, iMonth, Math.Min((i * 7) + 1, DateTime.DaysInMonth(iYear, iMonth)));
            // The row id is the week-of-year number of day (i*7)+1 of the month, under the
            // FirstDay rule with Monday as the first weekday, so the number is taken from a day
            // inside the month.
            int week = System.Globalization.CultureInfo.CurrentCulture.Calendar.
                GetWeekOfYear(dtTemp, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

            Week week1 = (Week)this.weeks[i];
            dtWeeks.Rows.Add(week, week1.WeekIntervalText);

            // The week that contains the current time becomes the default selection; if none does,
            // index 0 stays selected.
            if (DateTime.Now >= week1.StartWeek && DateTime.Now <= week1.StopWeek)
            {
                iIndex = i;
            }
        }

        ASPxComboBoxWeek.DataSource = dtWeeks;
        ASPxComboBoxWeek.ValueField = "id";
        ASPxComboBoxWeek.TextField = "name";
        ASPxComboBoxWeek.DataBind();
        ASPxComboBoxWeek.SelectedIndex = iIndex;
    }
    #endregion

    #region GetWeeks
    /// <summary>
    /// Builds the Monday-to-Sunday Weeks that cover every day of the month.
    /// </summary>
    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        // diff reads month.DayOfWeek rather than the weekday of dtMonth, so callers must pass the
        // 1st of the month, as LoadWeekArrayListData does.
        DateTime dtMonth = new DateTime(month.Year, month.Month, 1);
        // C# keeps the sign of the remainder, so this runs from -6 to 0. For a month that starts
        // on a Wednesday: Monday(1) - Wednesday(3) = -2, so the first week starts two days before
        // the 1st.
        int diff = (startOfWeek - month.DayOfWeek - 7) % 7;

        DateTime dtValue = dtMonth.AddDays(diff);
        ArrayList als = new ArrayList();

        // get the month number of weeks
        DateTime begining = dtValue;
        // The span from the first week start to the 1st of the next month is rounded up to whole
        // weeks. A 31-day month starting on a Wednesday gives (31 + 2 + 6) / 7 = 5 weeks; one
        // starting on a Sunday (diff -6) gives (31 + 6 + 6) / 7 = 6.
        int iCount = ((dtMonth.AddMonths(1) - dtValue).Days + 6) / 7;
        for (int i = 0; i < iCount; i++)
        {
            if (i > 0)
            {
                // Each later week starts seven days after the previous one and every week ends six
                // days after its start, so the Weeks are contiguous and do not overlap.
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
    /// Counts how many of the days 1, 8, 15, ... fall in the month: 5 for a 29- to 31-day month and
    /// 4 for a 28-day February. This differs from GetWeeks, which also counts partial weeks at both
    /// ends, for example 6 against 5 for a 31-day month starting on a Sunday.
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
    /// Offers last year, this year and next year, each with the year as its value, and selects this
    /// year; LoadWeekArrayListData turns the selected index back into a year with the same offset.
    /// </summary>
    private void LoadDataComboBoxYear()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), DateTime.Now.Year - 1);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), DateTime.Now.Year + 1);
        ASPxComboBoxYear.SelectedIndex = 1;
    }
    #endregion
}
