/*
 * Shows which employees follow a chosen daily schedule on a chosen date, and exports that list to
 * Excel. The first request fills the schedule combo box and sets the date to today. The selected
 * schedule id and date are kept in session values; changing either, or pressing the consult
 * button, reloads the list through loadEmployees. That list is stored in
 * sessionSchedulesDataTable, which later postbacks rebind the grid from and which the export
 * reads.
 */
using DevExpress.Web;
using System;
using System.Data;
using ClosedXML.Excel;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

public class Schedules_ShowSchedulesEmployes : BasePage
{
    #region Controls

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelSchedule;
    protected ASPxComboBox ASPxComboBoxSchedules;
    protected ASPxLabel ASPxLabelDate;
    protected ASPxDateEdit ASPxDateEdit;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    #endregion

    #region Page Load

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing logic object is taken as an expired session: the user is sent to login with
        // this page's path and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        string FunctionID = Oids.oidFunctionstimetrackPortalSchedulesEmployees;
        if (!UserFunctions.Contains(FunctionID))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, MessageBoxType.Warning.ToString(), HomeUrl);
            return;
        }
        if (!IsCallback && !IsPostBack)
        {
            string logPt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "PT"));
            string logEn = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "EN"));
            string logFr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "FR"));
            string logEs = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPt, logEn, logFr, logEs, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            LoadInitialData();
        }
        // Page_Load runs before control events, so the grid is first rebound to the last stored
        // list, and a change or click handler may then replace it.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = sessionSchedulesDataTable;
            ASPxGridView1.DataBind();
        }
    }
    /// <summary>
    /// Runs on every request, so captions follow the language set at each load.
    /// </summary>
    private void loadLanguageResources()
    {
        //Permitir alterar a linguagem após o login do utilizador
        setLanguageFromSelect();

        Label28.Text = Resx.ConsultPlanDaily;
        ASPxLabelSchedule.Text = Resx.DailyPlan + ":";
        ASPxLabelDate.Text = Resx.Date + ":";
        ASPxButtonConsult.Text = Resx.Consult;

        //Loading Language GridView ASPxGridView1
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resx.SeeDetails;
        // Every grid column is cast to GridViewDataTextColumn to read its Name, so a column of any
        // other type would throw here. Only columns named number, name and department get
        // localized captions; others keep theirs.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Number;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("department"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Department;
            }
        }
    }

    /// <summary>
    /// Both the date editor and sessionSelDate start at the current time, so a schedule picked
    /// without touching the date is looked up for now. The combo box is bound to a copy of the
    /// table, with idSchedules as value and name as text.
    /// </summary>
    private void LoadInitialData()
    {
        ASPxDateEdit.Date = DateTime.Now;
        sessionSelDate = DateTime.Now;

        DataTable dtSchedules = TimeTrackLogic.Logic.DbMethods.getAllSchedules(loggedListDepartments, true);
        ASPxComboBoxSchedules.Items.Clear();
        ASPxComboBoxSchedules.DataSource = dtSchedules.Copy();
        ASPxComboBoxSchedules.ValueField = "idSchedules";
        ASPxComboBoxSchedules.TextField = "name";
        ASPxComboBoxSchedules.DataBind();
    }
    #endregion

    protected void ASPxComboBoxSchedules_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The picked item's value becomes the schedule id that loadEmployees reads from session.
        sessionSelIdSchedule = ASPxComboBoxSchedules.SelectedItem.Value.ToString();

        loadEmployees();
    }

    /// <summary>
    /// Reads the schedule id and date from session, not from the controls. With no id, or when the
    /// query returns null, the grid is bound to an empty table and sessionSchedulesDataTable keeps
    /// its previous contents.
    /// </summary>
    private void loadEmployees()
    {
        if (sessionSelIdSchedule != null)
        {
            DataTable dtSchedules = TimeTrackLogic.Logic.DbMethods.GetEmployeesOnScheduleOnDate(sessionSelDate, sessionSelIdSchedule);


            if (dtSchedules != null)
            {
                // Session and grid each get their own copy, so the two bindings do not share row
                // objects.
                sessionSchedulesDataTable = dtSchedules.Copy();
                ASPxGridView1.DataSource = dtSchedules.Copy();
                ASPxGridView1.DataBind();
                return;
            }
        }

        ASPxGridView1.DataSource = new DataTable();
        ASPxGridView1.DataBind();
    }
    protected void ASPxDateEdit_DateChanged(object sender, EventArgs e)
    {
        // Stores the editor's date before reloading, since loadEmployees reads only the session
        // value.
        sessionSelDate = ASPxDateEdit.Date;

        loadEmployees();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        // The audit entry, naming the schedule and the date text, is written only when a schedule
        // is selected; the list reloads either way.
        if (ASPxComboBoxSchedules.SelectedItem != null)
        {
            string logPt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultDailyPlan", "PT"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "PT"), ASPxComboBoxSchedules.SelectedItem.Text, ASPxDateEdit.Text);
            string logEn = string.Format(time.track.logic.Shared.Rm_GetString("ConsultDailyPlan", "EN"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "EN"), ASPxComboBoxSchedules.SelectedItem.Text, ASPxDateEdit.Text);
            string logFr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultDailyPlan", "FR"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "FR"), ASPxComboBoxSchedules.SelectedItem.Text, ASPxDateEdit.Text);
            string logEs = string.Format(time.track.logic.Shared.Rm_GetString("ConsultDailyPlan", "ES"), time.track.logic.Shared.Rm_GetString("SearchDailyPlan", "ES"), ASPxComboBoxSchedules.SelectedItem.Text, ASPxDateEdit.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPt, logEn, logFr, logEs, loggedIdUser, "Portal");
        }

        loadEmployees();
    }

    #region Export Excel
    /// <summary>
    /// Does nothing when no list has been loaded or it is empty. The workbook is saved under the
    /// site root's Downloads\Excel folder and opened through PortalUrl plus Downloads/Excel/, so
    /// that folder must be served at that address.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if ((sessionSchedulesDataTable != null) && (sessionSchedulesDataTable.Rows.Count > 0))
            {
                string strFilePath = null;
                strFilePath = Server.MapPath("~");
                if (!strFilePath.EndsWith(@"\"))
                {
                    strFilePath += @"\";
                }
                strFilePath += @"Downloads\Excel";
                // The file name uses the localized page title and a timestamp to the second, for
                // example "…_2024-01-31_142530_<guid>.xlsx", with a unique suffix so each export
                // gets its own file.
                string FileName = strFilePath + @"\" + Resx.ConsultPlanDaily + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + FileName);
                using (var wb = new XLWorkbook())
                {
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Number, typeof(string));
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Department, typeof(string));

                for (int i = 0; i < sessionSchedulesDataTable.Rows.Count; i++)
                {
                    // Each stored row must have number, name and department columns; a missing one
                    // throws, and the catch below ends the export without a file.
                    dt.Rows.Add(new object[] { sessionSchedulesDataTable.Rows[i]["number"].ToString(), sessionSchedulesDataTable.Rows[i]["name"].ToString(), sessionSchedulesDataTable.Rows[i]["department"].ToString() });
                }

                wb.Worksheets.Add(dt, Resx.ConsultPlanDaily);
                // Widens each column of the single sheet to fit its longest text.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(FileName);
                }

                System.IO.FileInfo toDownload = new System.IO.FileInfo(FileName);
                // The browser window is opened only when the saved file is found on disk.
                if (toDownload.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + toDownload.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure is only logged; the user gets no message and no file.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    #endregion
}
