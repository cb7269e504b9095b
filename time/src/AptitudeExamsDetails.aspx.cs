/*
 * Creates a new aptitude exam or renames an existing one, depending on the idAptitudeExams query
 * parameter. Without the parameter the field keeps -1 and the page works in create mode; with it,
 * the page loads that exam for editing. Page_Load reads the id, localizes the texts and checks for
 * the Create or Update function that matches the mode. On the first request it audits the visit,
 * and in edit mode BindDetails fills the text box and keeps the row in dtAptitudeExamsDetails.
 * ButtonAdd_Click checks the name against the shared AllAuxTab.AptitudeExams table, saves it,
 * reloads that table and audits the change.
 */
using DevExpress.Web;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources = time.track.logic.Resources;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;
using time.track.logic;

public partial class AuxiliaryTables_AptitudeExamsDetails : BasePage
{
    /// <summary>
    /// -1 marks create mode. The field is reset on every request, and Page_Load runs before button
    /// events, so ButtonAdd_Click sees the id read from the same request's query string.
    /// </summary>
    public string idAptitudeExams = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //Check for expired session
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //Gets page arguments
            try
            {
                // Any value present is used as it is; a missing parameter leaves -1.
                if (Request.QueryString["idAptitudeExams"] != null)
                {
                    idAptitudeExams = Request.QueryString["idAptitudeExams"].ToString();
                }
            }
            catch (Exception er)
            {
                UtilsShared.Log.Error("Error getting idAptitudeExams to add data to form: ", er);
                // If reading the id fails, the page falls back to create mode.
                idAptitudeExams = "-1";
            }

            //Loads languages resources
            loadLanguageResources();

            //Check for page functionality 
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsCreate) && idAptitudeExams == "-1") ||
                (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsUpdate) && idAptitudeExams != "-1"))
            {
                // The function required depends on the mode: Create when the id is -1, Update
                // otherwise, so a user with only one of the two can reach only that mode.
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Auditing, page logging and loading the record happen only on the first request, so
            // later postbacks keep what the user typed into the text box.
            if (!this.IsCallback && !this.IsPostBack)
            {
                //Audit
                string messPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AptitudeExams", "PT"));
                string messEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AptitudeExams", "EN"));
                string messFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AptitudeExams", "FR"));
                string messES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AptitudeExams", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messPT, messEN, messFR, messES, loggedIdUser, "Portal");

                //Saves page access
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if (idAptitudeExams != "-1")
                {
                    BindDetails(idAptitudeExams);
                }
            }
        }
        catch (Exception er)
        {
            UtilsShared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + er.Message, er);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }
    private void BindDetails(string idAptitudeExams)
    {
        // dtAptitudeExamsDetails keeps the loaded row so ButtonAdd_Click can compare the old name
        // with the new one when it audits an update.
        dtAptitudeExamsDetails = TimeTrackLogic.Logic.DbMethods.getAptitudeExamsById(idAptitudeExams);
        // An unknown id gives no rows; then no read audit is written and the text box stays empty.
        if (dtAptitudeExamsDetails != null && dtAptitudeExamsDetails.Rows.Count > 0)
        {
            //Audit
            var messPT = string.Format(Shared.Rm_GetString("AptitudeExams", "PT") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            var messEN = string.Format(Shared.Rm_GetString("AptitudeExams", "EN") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            var messFR = string.Format(Shared.Rm_GetString("AptitudeExams", "FR") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            var messES = string.Format(Shared.Rm_GetString("AptitudeExams", "ES") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, messPT, messEN, messFR, messES, loggedIdUser, "Portal");

            ASPxTextBox1.Text = dtAptitudeExamsDetails.Rows[0]["name"].ToString();
        }
    }
    /// <summary>
    /// Loads language resources
    /// </summary>
    private void loadLanguageResources()
    {
        //Sets language for screen based on page arguments
        setLanguageFromSelect();

        //Main labels and buttons
        Label28.Text = Resources.Localization.Resx.AptitudeExams;
        // The asterisk marks the name as required, matching the empty-text check in
        // ButtonAdd_Click.
        ASPxLabel1.Text = "*" + Resources.Localization.Resx.Name + ":";
        ButtonSave.Text = Resources.Localization.Resx.Save;
        ButtonBack.Text = Resources.Localization.Resx.Return;
    }
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty text is rejected; a name made only of spaces goes on to the
        // duplicate check and the save.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

        // The duplicate check runs against the shared cached table, not the database, and is
        // skipped when that table is null or has no rows.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams.Rows.Count > 0)
        {
            if (idAptitudeExams == "-1")
            {
                // Single quotes are doubled for the DataTable.Select filter, so Exam's becomes
                // name = 'Exam''s'; whether case matters depends on the table's CaseSensitive
                // setting.
                var dr = TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
                if (dr != null && dr.Length > 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.TheNameForThisExamAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                // In edit mode the exam's own row is excluded, so saving an unchanged name is not
                // reported as a duplicate.
                var dr = TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams.Select(string.Format("name = '{0}' AND idAptitudeExams <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idAptitudeExams.Replace("'", "''")));
                if (dr != null && dr.Length > 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.TheNameForThisExamAlreadyExists, "Warning", "");
                    return;
                }
            }
        }

        if (idAptitudeExams == "-1")
        {
            //add new idAptitudeExams
            int provider = TimeTrackLogic.Logic.DbMethods.addAptitudeExams(ASPxTextBox1.Text);
            // addAptitudeExams signals failure with -1, while changeAptitudeExams below signals
            // success with 0. On success the shared table is reloaded first, so entering the same
            // name again on this page is caught by the duplicate check.
            if (provider != -1)
            {
                //atualiza parameters
                TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams = TimeTrackLogic.Logic.DbMethods.getAllAptitudeExams();

                //Audit
                var messPT = string.Format(Shared.Rm_GetString("NewAptitudeExam", "PT") + " {0}", ASPxTextBox1.Text);
                var messEN = string.Format(Shared.Rm_GetString("NewAptitudeExam", "EN") + " {0}", ASPxTextBox1.Text);
                var messFR = string.Format(Shared.Rm_GetString("NewAptitudeExam", "FR") + " {0}", ASPxTextBox1.Text);
                var messES = string.Format(Shared.Rm_GetString("NewAptitudeExam", "ES") + " {0}", ASPxTextBox1.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, messPT, messEN, messFR, messES, loggedIdUser, "Portal");

                ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
                // Clearing the box leaves the page in create mode, ready for another exam.
                ASPxTextBox1.Text = "";
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorAddingData, "Error", "");
            }
        }
        else
        {
            //Update idAptitudeExams details
            int provider = TimeTrackLogic.Logic.DbMethods.changeAptitudeExams(idAptitudeExams, ASPxTextBox1.Text);
            // A result of 0 means the rename succeeded; any other value shows the change error.
            if (provider == 0)
            {
                //Audit
                string messPT = "";
                string lang = "PT";
                // This uses dtAptitudeExamsDetails from the first request. The ChangedField detail
                // is added only when the name differs; for example, Vision renamed to Hearing
                // formats ChangedField with Name, Vision and Hearing. With an unchanged name, the
                // message is only the ChangeAptitudeExam text followed by a space.
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    messPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                messPT = string.Format("{0} {1}", Shared.Rm_GetString("ChangeAptitudeExam", lang), messPT);

                string messEN = "";
                lang = "EN";
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    messEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                messEN = string.Format("{0} {1}", Shared.Rm_GetString("ChangeAptitudeExam", lang), messEN);

                string messFR = "";
                lang = "FR";
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    messFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                messFR = string.Format("{0} {1}", Shared.Rm_GetString("ChangeAptitudeExam", lang), messFR);

                string messES = "";
                lang = "ES";
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    messES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                messES = string.Format("{0} {1}", Shared.Rm_GetString("ChangeAptitudeExam", lang), messES);

                //update parameters
                TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams = TimeTrackLogic.Logic.DbMethods.getAllAptitudeExams();

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, messPT, messEN, messFR, messES, loggedIdUser, "Portal");

                // Unlike the add branch, this alert is given the list page as its third argument,
                // in the same way the access check passes HomeUrl.
                ShowAlertBox(Resources.Localization.Resx.ChangedWithASuccess, "Success", "AptitudeExams.aspx");
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
            }
        }
    }
    /// <summary>
    /// Returns to the list without saving; the list page loads its data again on that new request.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        //Redirects to page
        this.Page.Response.Redirect("~/AuxiliaryTables/AptitudeExams.aspx");
    }
}
