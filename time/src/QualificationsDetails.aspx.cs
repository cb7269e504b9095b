/*
 * Serves one form for both creating and editing an academic degree. The idAcademicDegree query
 * value selects edit mode, and without it the id stays -1 for create mode. Page_Load checks the
 * matching create or update right. On the first request it audits the view and, when editing,
 * fills the name and description boxes through BindDetails, which keeps the loaded row in
 * dtAcademicDegreeDetails. ButtonAdd_Click validates the name, checks it against the shared
 * AcademicDegree table for duplicates, then adds or changes the record, refreshes that table and
 * writes an audit entry; for an edit, the entry lists each field that differs from the stored row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Shared = time.track.logic.Shared;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class AuxiliaryTables_QualificationsDetails : BasePage
{

    /// <summary>
    /// -1 marks create mode. The field is set again on each request from the query string, since
    /// ASP.NET builds a new page instance for every request.
    /// </summary>
    public string idAcademicDegree = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //Get Id Academic Degree from request
            try
            {
                // Any error while reading the query value is logged and falls back to -1, which
                // means create mode.
                if (Request.QueryString["idAcademicDegree"] != null)
                {
                    idAcademicDegree = Request.QueryString["idAcademicDegree"].ToString();
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error getting idAcademicDegree to add data to form: ", ex);
                idAcademicDegree = "-1";
            }

            // Captions are set before the permission check, whose alert text also comes from Resx.
            loadLanguageResources();

            //only users with permissions can access this page
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsCreate) && idAcademicDegree == "-1"
                || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsUpdate) && idAcademicDegree != "-1")
            {
                // Since && binds tighter than ||, the condition reads as (no create right and
                // creating) or (no update right and editing). For example, a user with only the
                // update right is turned away when no id is given but let in with one.
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Auditing, SaveLog and loading the record happen only on the first GET. On postbacks
            // the text boxes keep the values the user posted, and those are what the save handler
            // reads.
            if (!IsCallback && !IsPostBack)
            {
                //Audit Log
                string moduleTitle = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Qualifications", "PT"));
                string moduleTitleEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Qualifications", "EN"));
                string moduleTitleFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Qualifications", "FR"));
                string moduleTitleES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Qualifications", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, moduleTitle, moduleTitleEN, moduleTitleFR, moduleTitleES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                //for editing
                if (idAcademicDegree != "-1")
                {
                    // Only edit mode loads the stored values; in create mode the form starts
                    // empty.
                    BindDetails(idAcademicDegree);
                }

            }

        }
        catch (Exception ex)
        {
            // Any error here is logged, with AccountID padded to 20 characters in cloud mode, and
            // treated as a lost session.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    #region BindDetails
    ///////////////////////////////////////////////////////////////////////////////
    //
    //get information from qualification and show
    //
    ///////////////////////////////////////////////////////////////////////////////
    private void BindDetails(string idAcademicDegree)
    {

        // The result is kept in dtAcademicDegreeDetails because the save handler compares the new
        // texts with it to describe the change; only its first row is used. When no row comes
        // back, the boxes stay empty and no read audit is written.
        dtAcademicDegreeDetails = TimeTrackLogic.Logic.DbMethods.getAcademicDegreeById(idAcademicDegree);

        if (dtAcademicDegreeDetails != null && dtAcademicDegreeDetails.Rows.Count > 0)
        {
            string moduleTitle = String.Format(Shared.Rm_GetString("Qualifications", "PT") + " {0}", dtAcademicDegreeDetails.Rows[0]["name"].ToString());
            string moduleTitleEN = String.Format(Shared.Rm_GetString("Qualifications", "EN") + " {0}", dtAcademicDegreeDetails.Rows[0]["name"].ToString());
            string moduleTitleFR = String.Format(Shared.Rm_GetString("Qualifications", "FR") + " {0}", dtAcademicDegreeDetails.Rows[0]["name"].ToString());
            string moduleTitleES = String.Format(Shared.Rm_GetString("Qualifications", "ES") + " {0}", dtAcademicDegreeDetails.Rows[0]["name"].ToString());

            // A read audit names the opened degree in each of the four languages.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, moduleTitle, moduleTitleEN, moduleTitleFR, moduleTitleES, loggedIdUser, "Portal");

            //
            // NAME
            //
            ASPxTextBox1.Text = dtAcademicDegreeDetails.Rows[0]["name"].ToString();

            //
            // DESCRIPTION
            //
            ASPxTextBox2.Text = dtAcademicDegreeDetails.Rows[0]["description"].ToString();

        }

    }
    #endregion

    /// <summary>
    /// The asterisk marks the name as required, matching the empty-name check in ButtonAdd_Click.
    /// </summary>
    private void loadLanguageResources()
    {  //set defined language
        setLanguageFromSelect();

        Label28.Text = Resx.Qualifications;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = Resx.Description + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // A name that is empty or only whitespace is rejected before any lookup or database call.
        if (string.IsNullOrWhiteSpace(ASPxTextBox1.Text))
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

        // Duplicate names are checked only against the shared cached table. When it is null or
        // empty, the check is skipped and the save goes ahead.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree.Rows.Count > 0)
        {

            //Search qualification with the same name
            if (idAcademicDegree == "-1")
            {
                // Single quotes are doubled to fit the DataTable filter syntax, so O'Neil becomes
                // name = 'O''Neil'. Matching follows the table's CaseSensitive setting, not the
                // database's.
                DataRow[] listrow = TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));

                if (listrow != null && listrow.Length != 0)
                {
                    ShowAlertBox(Resx.TheNameForThisQualificationAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                // When editing, the row being edited is excluded by its id, so saving with an
                // unchanged name is not reported as a duplicate. For example, saving id 7 under a
                // name held only by id 7 passes.
                DataRow[] listrow = TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree.Select(string.Format("name = '{0}' AND idAcademicDegree <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idAcademicDegree.Replace("'", "''")));

                if (listrow != null && listrow.Length != 0)
                {
                    ShowAlertBox(Resx.TheNameForThisQualificationAlreadyExists, "Warning", "");
                    return;
                }
            }
        }

        if (idAcademicDegree == "-1")
        {
            // addAcademicDegree signals failure with -1; any other value counts as success.
            if (TimeTrackLogic.Logic.DbMethods.addAcademicDegree(ASPxTextBox1.Text,ASPxTextBox2.Text) != -1)
            {
                // The shared table is reloaded so the next duplicate check includes the new name.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree = TimeTrackLogic.Logic.DbMethods.getAllAcademicDegree();

                string moduleTitle = String.Format(Shared.Rm_GetString("NewQualification", "PT") + " {0} ; {1}", ASPxTextBox1.Text, ASPxTextBox2.Text);
                string moduleTitleEN = String.Format(Shared.Rm_GetString("NewQualification", "EN") + " {0} ; {1}", ASPxTextBox1.Text, ASPxTextBox2.Text);
                string moduleTitleFR = String.Format(Shared.Rm_GetString("NewQualification", "FR") + " {0} ; {1}", ASPxTextBox1.Text, ASPxTextBox2.Text);
                string moduleTitleES = String.Format(Shared.Rm_GetString("NewQualification", "ES") + " {0} ; {1}", ASPxTextBox1.Text, ASPxTextBox2.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, moduleTitle, moduleTitleEN, moduleTitleFR, moduleTitleES, loggedIdUser, "Portal");

                ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
                //
                //clear all fields for new entries
                //

                ASPxTextBox1.Text = "";
                // The id stays -1, so the next save creates another degree instead of updating
                // this one.
                ASPxTextBox2.Text = "";

            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingData, "Error", "");
            }
        }
        else
        {
            // changeAcademicDegree returns 0 on success; any other value shows
            // ErrorChangingTheData.
            if (TimeTrackLogic.Logic.DbMethods.changeAcademicDegree(idAcademicDegree, ASPxTextBox1.Text, ASPxTextBox2.Text) == 0)
            {
                TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree = TimeTrackLogic.Logic.DbMethods.getAllAcademicDegree();

                string changevalues = "";
                string lang = "PT";
                // The old values come from dtAcademicDegreeDetails, filled by BindDetails on the
                // first request, so that row must still be available on this postback. Each
                // differing field adds one ChangedField entry. Renaming with the description
                // unchanged yields a single entry, and saving with nothing changed leaves the list
                // empty, so the audit holds only the title.
                if (dtAcademicDegreeDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) { changevalues += string.Format(Resx.ChangedField, Resx.Name, dtAcademicDegreeDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text); }
                if (dtAcademicDegreeDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) { changevalues += string.Format(Resx.ChangedField, Resx.Description, dtAcademicDegreeDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text); }

                string s = string.Format(Shared.Rm_GetString("ChangeQualification", lang) + " {0}", changevalues);

                // The same comparison is repeated for EN, FR and ES with each language's own
                // resource strings, so the audit entry stores the change text in four languages.
                string changevaluesEN = "";
                lang = "EN";
                if (dtAcademicDegreeDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) { changevaluesEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAcademicDegreeDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text); }
                if (dtAcademicDegreeDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) { changevaluesEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtAcademicDegreeDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text); }

                string sEN = string.Format(Shared.Rm_GetString("ChangeQualification", lang) + " {0}", changevaluesEN);

                string changevaluesFR = "";
                lang = "FR";
                if (dtAcademicDegreeDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) { changevaluesFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAcademicDegreeDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text); }
                if (dtAcademicDegreeDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) { changevaluesFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtAcademicDegreeDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text); }

                string sFR = string.Format(Shared.Rm_GetString("ChangeQualification", lang) + " {0}", changevaluesFR);

                string changevaluesES = "";
                lang = "ES";
                if (dtAcademicDegreeDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) { changevaluesES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtAcademicDegreeDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text); }
                if (dtAcademicDegreeDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) { changevaluesES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtAcademicDegreeDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text); }

                string sES = string.Format(Shared.Rm_GetString("ChangeQualification", lang) + " {0}", changevaluesES);

                //Audit Log
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, s, sEN, sFR, sES, loggedIdUser, "Portal");
                // A successful edit passes the list page to the alert, while the create path
                // passes an empty string and stays on the form.
                ShowAlertBox(Resx.ChangedWithASuccess, "Success", "Qualifications.aspx");
            }
            else
            {
                ShowAlertBox(Resx.ErrorChangingTheData, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Returns to the list, which reloads the degrees from the database on its first request.
        Page.Response.Redirect("~/AuxiliaryTables/Qualifications.aspx");
    }

}
