/*
 * Lets a user pick a date and a schedule and, on Consult, fills the employees grid for that pair.
 * Page_Load turns away an expired session or a user without the page's function and sets localized
 * texts. On first load it also writes audit and access logs, fills the schedule list and sets the
 * session date to today. The chosen date lives in sessionSelDate and the grid rows in
 * sessionSchedulesDataTable, so postbacks rebind the grid from session without querying again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using System.Data.SqlClient;
using time.track.framework;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using ASPxLabel = DevExpress.Web.ASPxLabel;
using System.Diagnostics.Eventing.Reader;
using Resources = time.track.logic.Resources;

public class Schedules_ShowSchedulesDay : BasePage
{
    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel23;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDateEdit ASPxDateEditFind;
    protected ASPxLabel ASPxLabel2;
    protected ASPxComboBox ASPxComboBoxSchedule;
    protected ASPxButton ASPxButtonFind;
    protected ASPxPanel ASPxPanel1;
    protected PanelContent PanelContent1;
    protected ASPxGridView ASPxGridViewEmployeesForSchedule;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        // The function id is compared as a literal string. A user without it gets an alert that
        // leads to the home page, and nothing else runs.
        if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b204"))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            // insert system audit                
            string tettxPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SchedulesManagement", "PT"));
            string tettxEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SchedulesManagement", "EN"));
            string tettxFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SchedulesManagement", "FR"));
            string tettxES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SchedulesManagement", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, tettxPT,
            tettxEN, tettxFR, tettxES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            fillScheduleComboBox();
            // Defaults to today on first visit; the first load then shows this session date in the
            // date picker.
            sessionSelDate = DateTime.Today;
        }
        if (IsCallback || IsPostBack)
        {
            // Rebinding from the session table keeps the grid's rows across postbacks without
            // calling fillDataGridview again.
            ASPxGridViewEmployeesForSchedule.DataSource = sessionSchedulesDataTable;
            ASPxGridViewEmployeesForSchedule.DataBind();
        }

        // Runs on the first load only; on postbacks the picker keeps the date the user chose.
        if (!IsCallback && !IsPostBack) ASPxDateEditFind.Date = sessionSelDate;

    }

    /// <summary>
    /// Sets every caption from the localization resources on each request, before the permission
    /// check.
    /// </summary>
    private void loadLanguageResources()
    {
        Label28.Text = Resources.Localization.Resx.SchedulesManagement;
        ASPxLabel23.Text = Resources.Localization.Resx.ConsultEmployeesByTime;
        ASPxLabel1.Text = Resources.Localization.Resx.Date + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.Shift + ":";
        ASPxButtonFind.Text = Resources.Localization.Resx.Consult;

        ASPxGridViewEmployeesForSchedule.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
        ASPxGridViewEmployeesForSchedule.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
        ASPxGridViewEmployeesForSchedule.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
        ASPxGridViewEmployeesForSchedule.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
        ASPxGridViewEmployeesForSchedule.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
        ASPxGridViewEmployeesForSchedule.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
        ASPxGridViewEmployeesForSchedule.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

        // Columns are matched by Name, not caption, and each is cast to GridViewDataTextColumn, so
        // a column of any other type makes the cast throw.
        for (int i = 0; i < ASPxGridViewEmployeesForSchedule.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridViewEmployeesForSchedule.Columns[i]).Name.Equals("Numero"))
            {
                ASPxGridViewEmployeesForSchedule.Columns[i].Caption = Resources.Localization.Resx.Number;
            }
            if (((GridViewDataTextColumn)ASPxGridViewEmployeesForSchedule.Columns[i]).Name.Equals("Colaborador"))
            {
                ASPxGridViewEmployeesForSchedule.Columns[i].Caption = Resources.Localization.Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridViewEmployeesForSchedule.Columns[i]).Name.Equals("Departamento"))
            {
                ASPxGridViewEmployeesForSchedule.Columns[i].Caption = Resources.Localization.Resx.Department;
            }
        }

    }

    private void fillScheduleComboBox()
    {
        // The placeholder item with value -1 comes first, then each loaded schedule by its id;
        // the placeholder is selected on the first load.
        ASPxComboBoxSchedule.Items.Clear();

        // adiciona a opcão Escolha a..
        ASPxComboBoxSchedule.Items.Add(Resources.Localization.Resx.ChooseAnOption, -1);

        // Schedules are loaded for the logged user's departments. If none come back, the combo
        // holds only the placeholder and no index is set here.
        DataTable dtSchedules = TimeTrackLogic.Logic.DbMethods.getAllSchedules(loggedListDepartments, true);
        if (dtSchedules.Rows.Count > 0)
        {
            foreach (DataRow dr in dtSchedules.Rows) ASPxComboBoxSchedule.Items.Add(dr["name"].ToString(), dr["idSchedules"].ToString());
            if (!IsCallback && !IsPostBack) ASPxComboBoxSchedule.SelectedIndex = 0;
        }
    }

    protected void ASPxButtonFind_Click(object sender, EventArgs e)
    {
        // The picked date goes into session first, because fillDataGridview reads sessionSelDate
        // rather than the picker.
        sessionSelDate = Convert.ToDateTime(ASPxDateEditFind.Date);
        fillDataGridview();
    }

    public void fillDataGridview()
    {
        // Nothing is consulted when no item or the placeholder value -1 is chosen, and the text
        // of a DateTime is never empty.
        if (ASPxComboBoxSchedule.SelectedItem != null && ASPxComboBoxSchedule.SelectedItem.Value.ToString() != "-1" && !String.IsNullOrEmpty(Convert.ToString(sessionSelDate)))
        {
            DataTable dtSchedules = new DataTable();
            // The table is stored in session so Page_Load can rebind the grid from it on later
            // postbacks.
            sessionSchedulesDataTable = dtSchedules;
            if (dtSchedules != null)
            {
                sessionSchedulesDataTable = dtSchedules;
                ASPxGridViewEmployeesForSchedule.DataSource = sessionSchedulesDataTable;
                ASPxGridViewEmployeesForSchedule.DataBind();
            }

            // The results panel becomes visible on the client only when the checks above pass.
            ASPxPanel1.ClientVisible = true;
        }
    }

}
