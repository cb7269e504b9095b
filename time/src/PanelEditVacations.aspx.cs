/*
 * Shows, edits and deletes the vacations of the employee in idEmployeeEdit for the period of the
 * work resume chosen in idExceptionTrated. LoadInitData queries these vacations and keeps them in
 * sessionDataTableVacations, which Page_Load rebinds on every postback or callback. New and edit
 * only store values in session properties and run the client showPanel script, leaving the saving
 * to that panel. Delete, after client confirmation, removes the vacation, lowers the year's used
 * days and reloads the grid.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

public class PanelEditVacations : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation, set in loadLanguageResources; yes holds
    /// Resx.Confirm, which is the text the delete handler expects to get back.
    /// </summary>
    public string delete, yes, no;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel Panel1;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected DevExpress.Web.ASPxButton ASPxButtonRefreshProfile;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
	protected string textMoviments = "Férias";
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            //Permissões de acesso a página
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b160"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            //Permissões de acesso ao botão de adicionar
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b161"))
                ButtonNew.Visible = false;

            //verifica se é um post, ou é a primeira vez que entra na página
            if (!IsCallback && !IsPostBack)
            {
                string descriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Vacations", "PT"));
                string descriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Vacations", "EN"));
                string descriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Vacations", "FR"));
                string descriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Vacations", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // On postbacks the grid is rebound from the session copy; if that copy is null, the
            // grid stays unbound.
            if (IsCallback || IsPostBack)
            {
                //Se for algum tipo de mudança só coloca a datasource
                if (sessionDataTableVacations != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableVacations;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // Any error here, including one from loadLanguageResources, is logged (prefixed with
            // AccountID padded to 20 characters in cloud mode), and the user is sent to login.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);

            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Método que passa todos os textos da página para uma sessão para serem tratados depois no JavaScript
    /// e passa para as labels, grid, textbox, ... da página todos os textos
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ButtonNew.Text = Resx.New;

        //Linguas da grelha
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;

        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;

        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;

        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;

        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        // Captions are matched by column Name. Every column must be a GridViewDataTextColumn,
        // because otherwise the cast throws and Page_Load's catch redirects to login.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("startDate"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.StartDate;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("endDate"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.EndDate;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberDays"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.NoDays;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
            }
        }

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Método que carrega as férias do colaborador no período do registo tratado
    /// e preenche a grelha
    /// </summary>
    private void LoadInitData()
    {
        // If no work resume is chosen, or it is not found in dtResultTreatment, both dates stay at
        // DateTime.MinValue and that range is passed to the query.
        DateTime startDate = new DateTime(), endDate = new DateTime();

        // A null idExceptionTrated counts as "-1", which means none is chosen.
        if ((idExceptionTrated ?? "-1") != "-1")
        {
            DataRow[] findWorkResume = dtResultTreatment.Select($"idWorkResume = '{idExceptionTrated}'");
            if (findWorkResume != null && findWorkResume.Length > 0)
            {
                startDate = Convert.ToDateTime(findWorkResume[0]["startOfDay"]);
                endDate = Convert.ToDateTime(findWorkResume[0]["endOfDay"]);
            }
        }

        DataTable result = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriod(idEmployeeEdit, startDate, endDate);
        // A null result leaves the session table and the grid holding the previous data.
        if (result != null)
        {
            sessionDataTableVacations = result;

            ASPxGridView1.DataSource = sessionDataTableVacations;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // "-1" marks a new vacation for the panel; the employee comes from idEmployeeEdit.
        idVacationsTreatment="-1";
        idEmployeeAux = idEmployeeEdit;
        ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
    }

    protected void ImageEditProfile_Command(object sender, CommandEventArgs e)
    {
        // Expects six ';'-separated values in this order: id, employee, start date, end date,
        // number of days, comments; fewer values make the indexing throw.
        string[] argument = e.CommandArgument.ToString().Split(new char[] { ';' });

        idVacationsTreatment = argument[0];
        idEmployeeAux = argument[1];
        startDateVacations = argument[2];
        endDateVacations = argument[3];
        numberDays = argument[4];
        comments = argument[5];

        ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
    }

    protected void ImageDeletePlane_Command(object sender, CommandEventArgs e)
    {
        // Deleting needs the page-access function id.
        if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b160"))
            return;

        // The confirm dialog's answer is posted in confirm_value. Only the last comma-separated
        // value counts, and it must equal Resx.Confirm, so earlier answers from the same form are
        // ignored.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');

        // Delete arguments come in a different order from edit: id, employee, number of days,
        // start date, end date.
        string[] arg = e.CommandArgument.ToString().Split(';');
        try
        {
            if (confirmValue[confirmValue.Length - 1].Equals(Resx.Confirm))
            {

                string idWorkResume = arg[0];
                string idEmployees = arg[1];
                double NumberDays = SharedUtils.GetDouble(arg[2],0);
                string strartDate = arg[3];
                string endDate = arg[4];

                ArrayList arlResults = new ArrayList();
                arlResults.Add(TimeTrackLogic.Logic.DbMethods.delEmployeeVacations(idEmployees, idWorkResume));

                // A -1 from delEmployeeVacations means failure; in that case the year resume and
                // the tracking requests are left untouched.
                if (!arlResults.Contains(-1))
                {
                // The year comes from the start date, and the vacation's days are subtracted from
                // used: for example, used 12 minus 3 deleted days leaves 9, while total, older,
                // code and notes are kept.
                DataTable resume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees, Convert.ToDateTime(strartDate).Year);

                if(resume != null && resume.Rows.Count > 0)
                    TimeTrackLogic.Logic.DbMethods.UpdateVacationsResume(resume.Rows[0]["idVacationsResume"].ToString(),
                        idEmployees, Convert.ToDateTime(strartDate).Year, SharedUtils.GetDouble(resume.Rows[0]["total"], 0), 
                        SharedUtils.GetDouble(resume.Rows[0]["used"], 0) - NumberDays, SharedUtils.GetDouble(resume.Rows[0]["older"], 0), 
                        resume.Rows[0]["code"].ToString(), resume.Rows[0]["notes"].ToString());

                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idWorkResume, "vacations", idEmployees, true, true, String.Empty);
                }


                if (arlResults.Contains(-1))
                {
                    ShowAlertBox(Resx.ErrorDeletingVacation, "Error", "");
                }
                else
                    ShowAlertBox(Resx.TheVacationWereSuccessfullyEliminated, "Success", "");

                // The grid is reloaded after both success and failure.
                LoadInitData();
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged, with the first argument; the user gets no alert.
            time.track.utils.Shared.Log.Error("Error delete scale: " + arg[0], ex);
        }
    }

    protected void ASPxButtonRefreshProfile_Click(object sender, EventArgs e)
    {
        // Reruns the query for the current period and rebinds the grid.
        LoadInitData();
    }
}
