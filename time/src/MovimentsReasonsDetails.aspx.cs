/*
 * Shows one movement-reason record for creating or editing, chosen by the idMovimentsReasons query
 * value, where "-1" (the default) means a new record. Page_Load checks the session and the
 * permission for that mode. On the first request it also writes an audit entry in four languages,
 * loads dtMovimentsReasons and, in edit mode, fills the name box through BindDetails.
 * ButtonAdd_Click then reads the same id, rejects blank or duplicate names, and adds or changes
 * the record.
 */
using DevExpress.Web;
using System;
using System.Data;
using time.track.logic;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;
using Logic = time.track.logic;
using Shared = time.track.utils.Shared;

public partial class AuxiliaryTables_MovimentsReasonsDetails : BasePage {
    /// <summary>
    /// Set again from the query string on every request, postbacks included, so ButtonAdd_Click
    /// sees the id that Page_Load read; any value other than "-1" selects edit mode.
    /// </summary>
    public string idMovimentsReasons = "-1";

    protected void Page_Load(object sender, EventArgs e) {
        try {
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try {
                if (Request.QueryString["idMovimentsReasons"] != null)
                    idMovimentsReasons = Request.QueryString["idMovimentsReasons"].ToString();
            } catch (Exception error) {
                Shared.Log.Error("Error getting idMovimentsReasons to add data to form: ", error);
                idMovimentsReasons = "-1";
            }

            loadLanguageResources();

            // Create mode (id "-1") and edit mode each need a different function id, so a user
            // holding only one of them is stopped in the other mode.
            if ((!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b528") && idMovimentsReasons == "-1") ||
                (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b529") && idMovimentsReasons != "-1")) {
                ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack) {
                // One description per language, each filling the localized "ViewPage" template
                // with the localized page name.
                string description1 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "PT"), Logic.Shared.Rm_GetString("MovimentsReasons", "PT"));
                string description2 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "EN"), Logic.Shared.Rm_GetString("MovimentsReasons", "EN"));
                string description3 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "FR"), Logic.Shared.Rm_GetString("MovimentsReasons", "FR"));
                string description4 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "ES"), Logic.Shared.Rm_GetString("MovimentsReasons", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                                            description1, description2, description3, description4,
                                                                            loggedIdUser, "Portal");

                dtMovimentsReasons = TimeTrackLogic.Logic.DbMethods.GetAllMovimentsReasons();

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if (idMovimentsReasons != "-1")
                    BindDetails(idMovimentsReasons);
            }
        } catch (Exception error) {
            // With UseCloud, AccountID is left-aligned in a 20-character field before the message,
            // e.g. "A1" becomes "A1" followed by 18 spaces.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + error.Message, error);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Copies only the name of the first returned row into the text box; with no rows the box keeps
    /// its current text.
    /// </summary>
    private void BindDetails(string idMovimentsReasons) {
        dtMovimentsReasonsDetails = TimeTrackLogic.Logic.DbMethods.GetMovimentsReasonsById(idMovimentsReasons);
        if (dtMovimentsReasonsDetails != null && dtMovimentsReasonsDetails.Rows.Count > 0) {
            ASPxTextBoxName.Text = dtMovimentsReasonsDetails.Rows[0]["name"].ToString();
        }
    }

    /// <summary>
    /// Runs on every request, before the access check, setting the language and the captions of the
    /// label and both buttons.
    /// </summary>
    private void loadLanguageResources() {
        setLanguageFromSelect();

        Label28.Text = "Razões de movimentos";
        ASPxLabelName.Text = "*" + Localization.Resx.Name + ":";
        ButtonSave.Text = Localization.Resx.Save;
        ButtonBack.Text = Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e) {
        // A name that is empty or made only of whitespace is rejected.
        if (string.IsNullOrWhiteSpace(ASPxTextBoxName.Text)) {
            ShowAlertBox(Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error");
            return;
        }

        // The duplicate check is skipped when dtMovimentsReasons is null or empty; when it runs,
        // it searches Parameters.AllAuxTab.MovimentsReasons, not dtMovimentsReasons.
        if (dtMovimentsReasons != null && dtMovimentsReasons.Rows.Count > 0) {
            if (idMovimentsReasons == "-1") {
                // Single quotes are doubled for DataTable.Select syntax, so a name a'b becomes the
                // literal 'a''b' instead of ending the string early.
                DataRow[] drName = TimeTrackLogic.Logic.Parameters.AllAuxTab.MovimentsReasons.Select(string.Format("name = '{0}'", ASPxTextBoxName.Text.Replace("'", "''")));
                if (drName != null && drName.Length > 0) {
                    ShowAlertBox("Já existe uma razão de movimento com o mesmo nome!", "Warning");
                    return;
                }
            } else {
                // The record being edited is excluded, so saving it under its unchanged name finds
                // no match and passes.
                DataRow[] drName = TimeTrackLogic.Logic.Parameters.AllAuxTab.MovimentsReasons.Select(string.Format("name = '{0}' AND idMovimentsReasons <> '{1}'", ASPxTextBoxName.Text.Replace("'", "''"), idMovimentsReasons.Replace("'", "''")));
                if (drName != null && drName.Length > 0) {
                    ShowAlertBox("Já existe uma razão de movimento com o mesmo nome!", "Warning");
                    return;
                }
            }
        }

        if (idMovimentsReasons == "-1") {
            // AddMovimentsReasons signals failure with -1; on success the box is cleared so
            // another reason can be entered.
            if (TimeTrackLogic.Logic.DbMethods.AddMovimentsReasons(ASPxTextBoxName.Text) != -1) {
                ShowAlertBox(Localization.Resx.DataSavedSuccessfully, "Success");
                ASPxTextBoxName.Text = "";
            } else {
                ShowAlertBox(Localization.Resx.ErrorAddingData, "Error");
            }
        } else {
            // Here success is a return of 0, unlike the add path; the list page is passed to
            // ShowAlertBox the same way the access check passes HomeUrl.
            if (TimeTrackLogic.Logic.DbMethods.ChangeMovimentsReasons(idMovimentsReasons, ASPxTextBoxName.Text) == 0) {
                ShowAlertBox(Localization.Resx.ChangedWithASuccess, "Success", "MovimentsReasons.aspx");
            } else {
                ShowAlertBox(Localization.Resx.ErrorChangingTheData, "Error");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e) {
        this.Page.Response.Redirect("~/AuxiliaryTables/MovimentsReasons.aspx");
    }
}
