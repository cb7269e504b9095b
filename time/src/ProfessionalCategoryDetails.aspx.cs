/*
 * Creates or renames a single professional category. The id comes from the idCareerFunction query
 * string on every request, with "-1" meaning a new entry. Page_Load checks the create or update
 * permission that matches that mode, then on the first request writes audit and log entries and,
 * when editing, fills the name box through BindDetails. ButtonAdd_Click validates the name,
 * rejects duplicates found in the shared AllAuxTab.ProfessionalCategory table, calls the add or
 * change method, refreshes that shared table and writes an audit entry. The edit audit compares
 * the typed name with the row BindDetails loaded into dtProfessionalCategoryDetails.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Utils.Extensions;
using time.track.logic;

public partial class AuxiliaryTables_ProfessionalCategoryDetails : BasePage
{
    /// <summary>
    /// "-1" marks a new category; any other value is the id being edited. Page_Load sets it again
    /// from the query string on each request, postbacks included, before the button handlers run.
    /// </summary>
    public string idProfessionalCategory = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (this.TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
                return;
            }

            try
            {
                // A postback keeps the query string in the URL, so the same id reaches
                // ButtonAdd_Click; a failure while reading it falls back to new-entry mode.
                if (Request.QueryString["idCareerFunction"] != null)
                {
                    this.idProfessionalCategory = Request.QueryString["idCareerFunction"].ToString();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idCareerFunction to add data to form: ", ex);
                this.idProfessionalCategory = "-1";
            }

            loadLanguageResources();

            //Check whether the employee has permissions to view the page
            if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryCreate) && this.idProfessionalCategory == "-1"
                || !this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryUpdate) && this.idProfessionalCategory != "-1")
            {
                // The condition reads as (no create right and new entry) or (no update right and
                // existing id), since && binds tighter than ||; e.g. a user with only update
                // rights who opens the page without an id is refused.
                ShowAlertBox(
                    global::time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage,
                    "Warning", HomeUrl);
                return;
            }

            // On the first request only: audit, visit log and, for an existing id, the current
            // name.
            if (this.IsCallback == false && this.IsPostBack == false)
            {
                #region Audit

                // Builds the "view page" audit text in four languages and records it with the
                // logged user id.
                var pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ProfessionalCategory", "PT"));
                var en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ProfessionalCategory", "EN"));
                var fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ProfessionalCategory", "FR"));
                var es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ProfessionalCategory", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, this.loggedIdUser, "Portal");

                #endregion

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if (this.idProfessionalCategory != "-1")
                {
                    // BindDetails runs only here, so dtProfessionalCategoryDetails holds the row
                    // loaded on the first request; the edit audit in ButtonAdd_Click reads that
                    // row.
                    BindDetails(this.idProfessionalCategory);
                }
            }
        }
        catch (Exception exception)
        {
            // When UseCloud is set, the account id, padded to 20 characters, prefixes the logged
            // message; any failure sends the user to login as for an expired session.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + exception.Message, exception);
            RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Bind career function details
    /// </summary>
    private void BindDetails(string idProfessionalCategory)
    {
        // Loads the row by id; a null or empty result leaves the name box empty and writes no read
        // audit.
        this.dtProfessionalCategoryDetails = TimeTrackLogic.Logic.DbMethods.getCareerFunctionsById(idProfessionalCategory);
        if (this.dtProfessionalCategoryDetails != null && dtProfessionalCategoryDetails.Rows.Count > 0)
        {
            #region Audit
            // The row's name is the format argument for the ProfessionalCategory text in each
            // language, recorded as a read audit.
            var pt = string.Format(Shared.Rm_GetString("ProfessionalCategory", "PT"), dtProfessionalCategoryDetails.Rows[0]["name"].ToString());
            var en = string.Format(Shared.Rm_GetString("ProfessionalCategory", "EN"), dtProfessionalCategoryDetails.Rows[0]["name"].ToString());
            var fr = string.Format(Shared.Rm_GetString("ProfessionalCategory", "FR"), dtProfessionalCategoryDetails.Rows[0]["name"].ToString());
            var es = string.Format(Shared.Rm_GetString("ProfessionalCategory", "ES"), dtProfessionalCategoryDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, pt, en, fr, es, this.loggedIdUser, "Portal");
            #endregion

            // Only the first row is used.
            this.ASPxTextBox1.Text = dtProfessionalCategoryDetails.Rows[0]["name"].ToString();
        }
    }

    #region Load Page

    /// <summary>
    /// Sets the title, the required-field Name label (prefixed with "*") and the button texts; runs
    /// on every request.
    /// </summary>
    private void loadLanguageResources()
    {
        //Load the language
        setLanguageFromSelect();

        this.Label28.Text = global::time.track.logic.Resources.Localization.Resx.ProfessionalCategory;
        this.ASPxLabel1.Text = "*" + global::time.track.logic.Resources.Localization.Resx.Name + ":";
        this.ButtonSave.Text = global::time.track.logic.Resources.Localization.Resx.Save;
        this.ButtonBack.Text = global::time.track.logic.Resources.Localization.Resx.Return;
    }

    #endregion

    #region Events

    /// <summary>
    /// Saves the name typed in ASPxTextBox1, adding a new category when the id is "-1" and renaming
    /// the existing one otherwise.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // The session and permission checks are repeated because returning from Page_Load does not
        // stop the postback event from running.
        if (this.TimeTrackLogic == null)
        {
            return;
        }

        if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryCreate) && this.idProfessionalCategory == "-1"
            || !this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryUpdate) && this.idProfessionalCategory != "-1")
        {
            return;
        }

        // A name that is empty or made only of whitespace is rejected.
        if (string.IsNullOrWhiteSpace(this.ASPxTextBox1.Text))
        {
            ShowAlertBox(
                global::time.track.logic.Resources.Localization.Resx.
                    PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

        // The duplicate check uses the shared cached table; when that table is null or empty the
        // check is skipped and the name goes straight to the database call.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory != null &&
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory.Rows.Count > 0)
        {
            // Single quotes are doubled for the DataTable.Select filter syntax, e.g. Chef's Aide
            // becomes name = 'Chef''s Aide'.
            var escapedName = this.ASPxTextBox1.Text.Replace("'", "''");

            if (this.idProfessionalCategory == "-1")
            {
                var filterExpression = $"name = '{escapedName}'";

                DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory.Select(filterExpression);

                if (rows != null && rows.Length > 0)
                {
                    ShowAlertBox(
                        global::time.track.logic.Resources.Localization.Resx
                            .TheNameForThisProfCategoryAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                // When editing, the row being edited is excluded, so keeping the same name passes;
                // e.g. id 12 gives "name = 'Nurse' AND idCareerFunction <> '12'".
                var filterExpression = $"name = '{escapedName}'" +
                                       " AND idCareerFunction <> '" + this.idProfessionalCategory.Replace("'", "''") + "'";

                DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory.Select(filterExpression);

                if (rows != null && rows.Length > 0)
                {
                    ShowAlertBox(
                        global::time.track.logic.Resources.Localization.Resx
                            .TheNameForThisProfCategoryAlreadyExists, "Warning", "");
                    return;
                }
            }
        }

        if (this.idProfessionalCategory == "-1")
        {
            // addCareerFunctions returns "-1" on failure; any other value counts as success.
            if (TimeTrackLogic.Logic.DbMethods.addCareerFunctions(this.ASPxTextBox1.Text) != "-1")
            {
                // The shared table is refreshed so the next duplicate check sees the new name.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory = TimeTrackLogic.Logic.DbMethods.getAllCareerFunctions();

                #region Audit

                var pt = string.Format(Shared.Rm_GetString("NewProfessionalCategory", "PT") + " {0}", this.ASPxTextBox1.Text);
                var en = string.Format(Shared.Rm_GetString("NewProfessionalCategory", "EN") + " {0}", this.ASPxTextBox1.Text);
                var fr = string.Format(Shared.Rm_GetString("NewProfessionalCategory", "FR") + " {0}", this.ASPxTextBox1.Text);
                var es = string.Format(Shared.Rm_GetString("NewProfessionalCategory", "ES") + " {0}", this.ASPxTextBox1.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, pt, en, fr, es, this.loggedIdUser, "Portal");

                #endregion

                ShowAlertBox(
                    global::time.track.logic.Resources.Localization.Resx.DataSavedSuccessfully,
                    "Success", "");

                // The box is cleared so another category can be entered; the page stays in
                // new-entry mode.
                this.ASPxTextBox1.Text = "";
            }
            else
                ShowAlertBox(
                    global::time.track.logic.Resources.Localization.Resx.ErrorAddingData,
                    "Error", "");
        }
        else //Edit
        {
            // changeCareerFunctions returns 0 on success; any other value shows the change-error
            // alert.
            if (TimeTrackLogic.Logic.DbMethods.changeCareerFunctions(this.idProfessionalCategory, this.ASPxTextBox1.Text) == 0)
            {
                TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory = TimeTrackLogic.Logic.DbMethods.getAllCareerFunctions();

                #region Audit
                // For each of the four languages, a ChangedField text (field label, old name, new
                // name) is added only when the typed name differs from the one BindDetails loaded;
                // an unchanged name gives an audit with an empty change list.
                var changedFieldsPt = "";
                var languagePt = "PT";
                if (this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changedFieldsPt += string.Format(Shared.Rm_GetString("ChangedField", languagePt), Shared.Rm_GetString("Name", languagePt), this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                var pt = string.Format(Shared.Rm_GetString("ProfessionalCategory", languagePt) + " {0}", changedFieldsPt);
                var changedFieldsEn = "";
                var languageEn = "EN";
                if (this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changedFieldsEn += string.Format(Shared.Rm_GetString("ChangedField", languageEn), Shared.Rm_GetString("Name", languageEn), this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                var en = string.Format(Shared.Rm_GetString("ProfessionalCategory", languageEn) + " {0}", changedFieldsEn);
                var changedFieldsFr = "";
                var languageFr = "FR";
                if (this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changedFieldsFr += string.Format(Shared.Rm_GetString("ChangedField", languageFr), Shared.Rm_GetString("Name", languageFr), this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                var fr = string.Format(Shared.Rm_GetString("ProfessionalCategory", languageFr) + " {0}", changedFieldsFr);
                var changedFieldsEs = "";
                var languageEs = "ES";
                if (this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changedFieldsEs += string.Format(Shared.Rm_GetString("ChangedField", languageEs), Shared.Rm_GetString("Name", languageEs), this.dtProfessionalCategoryDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                var es = string.Format(Shared.Rm_GetString("ProfessionalCategory", languageEs) + " {0}", changedFieldsEs);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, pt, en, fr, es, this.loggedIdUser, "Portal");

                #endregion

                // On success the list page is passed as the alert's third argument, just as
                // HomeUrl is for the access alert.
                ShowAlertBox(
                    global::time.track.logic.Resources.Localization.Resx.ChangedWithASuccess,
                    "Success", "ProfessionalCategory.aspx");
            }
            else
                ShowAlertBox(
                    global::time.track.logic.Resources.Localization.Resx.ErrorChangingTheData,
                    "Error", "");
        }
    }

    /// <summary>
    /// Returns to the list without saving.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/ProfessionalCategory.aspx");
    }

    #endregion
}
