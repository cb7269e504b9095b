/*
 * Creates or renames a single nationality, picking add or edit mode from the idNationality query
 * value. Page_Load checks the session and the create or update right, and on the first request
 * only writes a view audit and an access log and, in edit mode, fills the name box through
 * BindDetails. ButtonAdd_Click then validates the name, checks it against the shared cached
 * Nationalities table, calls addNationality or changeNationality, and on success reloads that
 * cache and writes a create or update audit. ButtonBack_Click returns to the list page without
 * saving.
 */
using DevExpress.Web;
using System;
using System.Data;
using time.track.logic;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;
using Logic = time.track.logic;
using Shared = time.track.utils.Shared;

public partial class AuxiliaryTables_NationalitiesDetails : BasePage {
    /// <summary>
    /// Sentinel "-1" means add mode; any other value is the idNationality of the row being edited.
    /// </summary>
    public string idNationalities = "-1";

    /// <summary>
    /// The steps run in a fixed order: session check, id read, labels, rights, then first-request
    /// work. Labels are set before the rights check, so they are filled even when the page refuses
    /// access.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        try {
            // Without the logic object in session nothing else can run, so the user is sent to
            // login with the current path to come back to.
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // A failure while reading the query string falls back to add mode instead of ending
            // the load.
            try {
                // Any value that is present switches to edit mode, so an empty idNationality is
                // treated as an edit of the id "".
                if (Request.QueryString["idNationality"] != null)
                    idNationalities = Request.QueryString["idNationality"].ToString();
            } catch (Exception error) {
                Shared.Log.Error("Error getting idNationality to add data to form: ", error);
                idNationalities = "-1";
            }

            loadLanguageResources();

            // Add mode and edit mode need different function ids, the same ones that control the
            // New button and the Edit column on the list page.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesCreate) && idNationalities == "-1") ||
                (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesUpdate) && idNationalities != "-1")) {
                ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Postbacks from the Save button skip this block, so they neither log again nor
            // overwrite the name the user typed.
            if (!IsCallback && !IsPostBack) {
                string description1 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "PT"), Logic.Shared.Rm_GetString("Nationalities", "PT"));
                string description2 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "EN"), Logic.Shared.Rm_GetString("Nationalities", "EN"));
                string description3 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "FR"), Logic.Shared.Rm_GetString("Nationalities", "FR"));
                string description4 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "ES"), Logic.Shared.Rm_GetString("Nationalities", "ES"));
                // Each of the four audit texts is the localized ViewPage pattern filled with the
                // localized Nationalities label.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                                            description1, description2, description3, description4,
                                                                            loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // In add mode no row is read and the form starts empty.
                if (idNationalities != "-1")
                    BindDetails(idNationalities);
            }
        } catch (Exception error) {
            // Any error thrown during the load is logged and ends in a redirect to login; in cloud
            // mode the account id is padded to 20 characters before the message.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + error.Message, error);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Besides filling the form, viewing an existing nationality writes its own audit entry with
    /// the name. dtNationalitiesDetails keeps the original name for the change audit in
    /// ButtonAdd_Click.
    /// </summary>
    private void BindDetails(string idNationalities) {
        // When no row comes back, the name box stays empty and no read audit is written.
        dtNationalitiesDetails = TimeTrackLogic.Logic.DbMethods.getNationalitiesById(idNationalities);
        if (dtNationalitiesDetails != null && dtNationalitiesDetails.Rows.Count > 0) {
            // Only the first returned row is used, both for the audit texts and for the name box.
            string description1 = string.Format(Logic.Shared.Rm_GetString("Nationality", "PT") + " {0}", dtNationalitiesDetails.Rows[0]["name"].ToString());
            string description2 = string.Format(Logic.Shared.Rm_GetString("Nationality", "EN") + " {0}", dtNationalitiesDetails.Rows[0]["name"].ToString());
            string description3 = string.Format(Logic.Shared.Rm_GetString("Nationality", "FR") + " {0}", dtNationalitiesDetails.Rows[0]["name"].ToString());
            string description4 = string.Format(Logic.Shared.Rm_GetString("Nationality", "ES") + " {0}", dtNationalitiesDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead,
                                                                            description1, description2, description3, description4,
                                                                            loggedIdUser, "Portal");

            // The box is filled after the audit call, so an audit failure leaves the box empty and
            // ends up in the outer catch of Page_Load.
            ASPxTextBox1.Text = dtNationalitiesDetails.Rows[0]["name"].ToString();
        }
    }

    private void loadLanguageResources() {
        setLanguageFromSelect();

        Label28.Text = Localization.Resx.Nationalities;
        // The asterisk marks the name as required, the same rule enforced by the empty check in
        // ButtonAdd_Click.
        ASPxLabel1.Text = "*" + Localization.Resx.Name + ":";
        ButtonSave.Text = Localization.Resx.Save;
        ButtonBack.Text = Localization.Resx.Return;
    }

    /// <summary>
    /// A save passes four stages in order: empty check, duplicate check, database call, then cache
    /// reload and audit. The audit is written only after the database call reports success.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e) {
        // A name of spaces or tabs only counts as empty and is rejected.
        if (string.IsNullOrWhiteSpace(ASPxTextBox1.Text)) {
            ShowAlertBox(Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error");
            return;
        }

        // The duplicate check uses the shared cached Nationalities table, not a fresh query, so a
        // name added elsewhere after the last cache refresh is not caught.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities.Rows.Count > 0) {
            if (idNationalities == "-1") {
                // Single quotes are doubled so the typed name cannot break the DataTable.Select
                // filter, e.g. O'Neil becomes name = 'O''Neil'. The comparison is exact, so
                // different casing counts as a different name.
                DataRow[] drName = TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
                if (drName != null && drName.Length > 0) {
                    ShowAlertBox(Localization.Resx.TheNameForThisNationAlreadyExists, "Warning");
                    return;
                }
            } else {
                // In edit mode the current row is excluded, so keeping the same name is allowed.
                DataRow[] drName = TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities.Select(string.Format("name = '{0}' AND idNationality <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idNationalities.Replace("'", "''")));
                if (drName != null && drName.Length > 0) {
                    ShowAlertBox(Localization.Resx.TheNameForThisNationAlreadyExists, "Warning");
                    return;
                }
            }
        }

        if (idNationalities == "-1") {
            // addNationality signals failure with -1; any other value is success.
            if (TimeTrackLogic.Logic.DbMethods.addNationality(ASPxTextBox1.Text) != -1) {
                // On success the shared cache is reloaded so the next duplicate check sees the new
                // name.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities = TimeTrackLogic.Logic.DbMethods.getAllNationalities();

                // The create audit records the name exactly as typed, in each of the four
                // languages.
                string description1 = string.Format(Logic.Shared.Rm_GetString("NewNationality", "PT") + " {0}", ASPxTextBox1.Text);
                string description2 = string.Format(Logic.Shared.Rm_GetString("NewNationality", "EN") + " {0}", ASPxTextBox1.Text);
                string description3 = string.Format(Logic.Shared.Rm_GetString("NewNationality", "FR") + " {0}", ASPxTextBox1.Text);
                string description4 = string.Format(Logic.Shared.Rm_GetString("NewNationality", "ES") + " {0}", ASPxTextBox1.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate,
                                                                            description1, description2, description3, description4,
                                                                            loggedIdUser, "Portal");

                ShowAlertBox(Localization.Resx.DataSavedSuccessfully, "Success");
                // On a successful add the user stays on the page with an empty box, ready for the
                // next entry.
                ASPxTextBox1.Text = "";
            } else {
                ShowAlertBox(Localization.Resx.ErrorAddingData, "Error");
            }
        } else {
            // changeNationality signals success with 0, unlike addNationality.
            if (TimeTrackLogic.Logic.DbMethods.changeNationality(idNationalities, ASPxTextBox1.Text) == 0) {
                // The cache is reloaded here too, so a renamed entry is checked under its new
                // name.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities = TimeTrackLogic.Logic.DbMethods.getAllNationalities();

                // For example, renaming Portugese to Portuguese gives the ChangedField text filled
                // with the localized Name label, Portugese and Portuguese; saving an unchanged
                // name leaves this empty, so description2 is just the ChangeNationality text
                // followed by a space.
                string description1 = "";
                string language = "PT";
                // A "field changed" line is added only when the name actually differs from the one
                // loaded with the page; otherwise the audit text holds just the header.
                if (dtNationalitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                    description1 += string.Format(Logic.Shared.Rm_GetString("ChangedField", language), Logic.Shared.Rm_GetString("Name", language), dtNationalitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                string description2 = string.Format(Logic.Shared.Rm_GetString("ChangeNationality", "PT") + " {0}", description1);

                string description3 = "";
                language = "EN";
                if (dtNationalitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                    description3 += string.Format(Logic.Shared.Rm_GetString("ChangedField", language), Logic.Shared.Rm_GetString("Name", language), dtNationalitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                string description4 = string.Format(Logic.Shared.Rm_GetString("ChangeNationality", "EN") + " {0}", description3);

                string description5 = "";
                language = "FR";
                if (dtNationalitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                    description5 += string.Format(Logic.Shared.Rm_GetString("ChangedField", language), Logic.Shared.Rm_GetString("Name", language), dtNationalitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                string description6 = string.Format(Logic.Shared.Rm_GetString("ChangeNationality", "FR") + " {0}", description5);

                string description7 = "";
                language = "ES";
                if (dtNationalitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                    description7 += string.Format(Logic.Shared.Rm_GetString("ChangedField", language), Logic.Shared.Rm_GetString("Name", language), dtNationalitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                string description8 = string.Format(Logic.Shared.Rm_GetString("ChangeNationality", "ES") + " {0}", description7);
                // The four texts are passed in PT, EN, FR, ES order, the same order used by the
                // other audit calls.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate,
                                                                      description2, description4, description6, description8,
                                                                      loggedIdUser, "Portal");

                // After a change the alert leads back to Nationalities.aspx, while an add keeps
                // the user on this page.
                ShowAlertBox(Localization.Resx.ChangedWithASuccess, "Success", "Nationalities.aspx");
            } else {
                ShowAlertBox(Localization.Resx.ErrorChangingTheData, "Error");
            }
        }
    }

    /// <summary>
    /// Nothing typed is saved and no audit is written when leaving through this button.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e) {
        this.Page.Response.Redirect("~/AuxiliaryTables/Nationalities.aspx");
    }
}
