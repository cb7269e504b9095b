/*
 * Drives the change-password page. The first GET loads localized labels, writes the page-view
 * audit entry and access log, and alerts users flagged to change their password at next login.
 * Saving checks, in order, that all three fields are filled, that the old password matches the
 * session login, that both new entries agree and that the new one fits the portal password
 * pattern, stopping with a warning at the first failed check.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class Common_EditAcount : BasePage {

    protected void Page_Load(object sender, EventArgs e) {

        // A missing logic object counts as an expired session; the login redirect carries the
        // current path.
        if (TimeTrackLogic == null) {
            RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
            return;
        }

        if (!IsCallback && !IsPostBack) {

            this.loadLanguageResources();

            string trlStrViewPagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ChangePassword", "PT"));
            string trlStrViewPageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ChangePassword", "EN"));
            string trlStrViewPageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ChangePassword", "FR"));
            string trlStrViewPageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ChangePassword", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, trlStrViewPagePT, trlStrViewPageEN, trlStrViewPageFR, trlStrViewPageES, this.loggedIdUser, "Portal");

            this.SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, Request.Url.AbsolutePath);

            // Convert.ToBoolean turns a missing session value into false, so the alert shows only
            // when the flag is set.
            if (Convert.ToBoolean(Session["changePasswordNextLogin"]))
                ShowAlertBox(Resx.OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData, "Info", "");
        }
    }

    private void loadLanguageResources() {
        this.setLanguageFromSelect();

        Label28.Text = Resx.ChangePassword;
        LabelOldPass.Text = Resx.OldPassword + ":";
        LabelPassword.Text = Resx.NewPassword + ":";
        Label1.Text = Resx.ConfirmationOfTheNewPassword + ":";

        ASPxButtonSave.Text = Resx.Save;
    }

    protected void ButtonSave_Click(object sender, EventArgs e) {

        if (txtOldPass.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheOldPasswordField, "Warning", "");
            return;
        }

        if (txtNewPassword1.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNewPasswordField, "Warning", "");
            return;
        }

        if (txtNewPassword2.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheFieldOfTheNewPasswordConfirmation, "Warning", "");
            return;
        }

        // The old password is verified by looking up the user with the session login and the typed
        // password; a null table and zero rows both mean no match.
        DataTable dtUser = TimeTrackLogic.Logic.DbMethods.getUsers(Session["Login"].ToString(), txtOldPass.Text);

        if (dtUser == null)
        {
            ShowAlertBox(Resx.TheOldPasswordEnteredIsWrong, "Warning", "");
            return;
        }

        if (dtUser.Rows.Count == 0)
        {
            ShowAlertBox(Resx.TheOldPasswordEnteredIsWrong, "Warning", "");
            return;
        }

        if (txtNewPassword1.Text != txtNewPassword2.Text)
        {
            ShowAlertBox(Resx.ConfirmationOfTheNewPassordIsNotCorrect, "Warning", "");
            return;
        }

        // IsMatch accepts a match anywhere in the text, so whether the whole password must fit
        // depends on the configured pattern's own anchors.
        Regex r = new Regex(TimeTrackLogic.Logic.Parameters.ParametersDto.PortalPasswordRegex);
        if (!r.IsMatch(txtNewPassword1.Text))
        {
            ShowAlertBox(Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements, "Warning", "");
            return;
        }

        // changeUsersPass signals failure with -1; any other value is treated as success.
        if (TimeTrackLogic.Logic.DbMethods.changeUsersPass(this.loggedIdUser, txtNewPassword1.Text) == -1)
        {
            ShowAlertBox(Resx.ThereWasAnErrorChangingThePassword, "Error", "");
            return;
        }

        // The success alert points to HomeUrl; the update audit entry is written after it, in all
        // four languages.
        ShowAlertBox(Resx.PasswordChangedSuccessfully, "Success", this.HomeUrl);

        //LOG
        string trlStrLogPT = string.Format(Shared.Rm_GetString("EditPassword", "PT"));
        string trlStrLogEN = string.Format(Shared.Rm_GetString("EditPassword", "EN"));
        string trlStrLogFR = string.Format(Shared.Rm_GetString("EditPassword", "FR"));
        string trlStrLogES = string.Format(Shared.Rm_GetString("EditPassword", "ES"));

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, trlStrLogPT, trlStrLogEN, trlStrLogFR, trlStrLogES, this.loggedIdUser, "Portal");
    }
}
