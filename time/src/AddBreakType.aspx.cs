/*
 * Code-behind for a page that both creates and edits a break type, with a name, a description and
 * a default duration. The mode comes from the idBreakType query value: "-1" or no value means add,
 * anything else means edit. Page_Load checks the session and the user's rights, writes a view
 * audit on the first request, and in edit mode fills the form through BindDetails. ButtonAdd_Click
 * validates the form, then inserts or updates the record. It writes a create or update audit in
 * Portuguese, English, French and Spanish, and shows the result in an alert box.
 */
using DevExpress.Web;
using System;
using System.Web.SessionState;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;
using Resources = time.track.logic.Shared;

public partial class Configurations_AddBreakType : BasePage
{
    /// <summary>
    /// Sentinel "-1" means a new break type. Page_Load replaces it with the query string value
    /// before any button handler runs, so ButtonAdd_Click sees the same mode the page was opened
    /// in.
    /// </summary>
    public string idBreakType = "-1";

    /// <summary>
    /// Each step below returns early on failure, so the order matters: session check, read the id,
    /// localize, permission check, then first-load work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // check if user is logged in
            if (TimeTrackLogic == null)
            {
                // A null TimeTrackLogic is treated as an expired session; the current path is
                // passed so the login can lead back here.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                // The indexer returns null when the key is absent, so the null check keeps the
                // "-1" default for add mode.
                if (Request.QueryString["idBreakType"] != null)
                {
                    idBreakType = Request.QueryString["idBreakType"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error getting idDepartment to add data to form: ", ex);
                // If reading the id fails, the page falls back to add mode rather than editing an
                // unknown record.
                idBreakType = "-1";
            }

            // Labels are localized before the permission check, so the alert below already uses
            // the selected language.
            loadLanguageResources();

            // && binds tighter than ||, so access is denied in two cases. With idBreakType "-1", a
            // user lacking the Create function is denied. With idBreakType "7", a user lacking the
            // Update function is denied.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeCreate) && idBreakType == "-1" ||
                !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeUpdate) && idBreakType != "-1")
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // The view audit, the access log and the form binding run only on the first GET, not
            // on callbacks or postbacks. Each visit is therefore logged once, and a postback does
            // not reload the stored values over what the user typed.
            if (!IsCallback && !IsPostBack)
            {
                string descriptionPT = string.Format(Resources.Rm_GetString("ViewPage", "PT"), Resources.Rm_GetString("BreakTypes", "PT"));
                string descriptionEN = string.Format(Resources.Rm_GetString("ViewPage", "EN"), Resources.Rm_GetString("BreakTypes", "EN"));
                string descriptionFR = string.Format(Resources.Rm_GetString("ViewPage", "FR"), Resources.Rm_GetString("BreakTypes", "FR"));
                string descriptionES = string.Format(Resources.Rm_GetString("ViewPage", "ES"), Resources.Rm_GetString("BreakTypes", "ES"));

                // One audit entry carries the "view page" text for break types in all four
                // languages.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT,descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // if we are editing, indicated by idBreakType != -1, load the data to form
                if (idBreakType != "-1")
                {
                    BindDetails(idBreakType);
                }

            }
        }
        catch (Exception ex)
        {
            // In cloud mode the message is prefixed with AccountID left-aligned in 20 characters;
            // "acme" becomes "acme" followed by 16 spaces. Any failure then sends the user to
            // login as if the session had expired.
            Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Loads the break type into dt and, if a row comes back, writes a read audit and fills the
    /// three inputs. With no rows, the form stays empty and nothing is audited.
    /// </summary>
    private void BindDetails(string idBreakType)
    {
        dt = TimeTrackLogic.Logic.DbMethods.getBreakTypeById(idBreakType);
        if (dt != null && dt.Rows.Count >= 1)
        {

            // Each language line is the localized "BreakType" label followed by the record's name.
            string descriptionPT = string.Format(Resources.Rm_GetString("BreakType", "PT") + " {0}", dt.Rows[0]["name"].ToString()); ;
            string descriptionEN = string.Format(Resources.Rm_GetString("BreakType", "EN") + " {0}", dt.Rows[0]["name"].ToString()); ;
            string descriptionFR = string.Format(Resources.Rm_GetString("BreakType", "FR") + " {0}", dt.Rows[0]["name"].ToString()); ;
            string descriptionES = string.Format(Resources.Rm_GetString("BreakType", "ES") + " {0}", dt.Rows[0]["name"].ToString()); ;
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

            ASPxTextBox1.Text = dt.Rows[0]["name"].ToString();
            ASPxTextBox2.Text = dt.Rows[0]["description"].ToString();
            // defaultDuration is stored as a date-time; only its time of day is meaningful to the
            // time editor.
            ASPxTimeEditDuration.DateTime = Convert.ToDateTime(dt.Rows[0]["defaultDuration"]);
        }
    }

    /// <summary>
    /// Sets the page language first, then fills every visible caption from Resx in that language.
    /// </summary>
    private void loadLanguageResources()
    {
        // language
        setLanguageFromSelect();

        Label28.Text = Resx.BreakTypes;
        // The asterisk marks the name as required, matching the empty-name check in
        // ButtonAdd_Click.
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = Resx.Description + ":";
        ButtonSave.Text = Resx.Save;
        ASPxLabel3.Text = Resx.Duration;

        ButtonBack.Text = Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // check fields are not empty
        if (this.ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            // The empty string passed as the redirect target keeps the user on the page after the
            // alert.
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }
        // Only the time of day from the editor is kept, on a fixed date; 00:15:00 becomes
        // 2000-01-01 00:15:00 whatever date the control holds.
        DateTime duration = new DateTime(2000, 1, 1, this.ASPxTimeEditDuration.DateTime.Hour, this.ASPxTimeEditDuration.DateTime.Minute, this.ASPxTimeEditDuration.DateTime.Second);

        // add
        if (idBreakType == "-1")
        {
            // addBreakType signals failure with -1; any other return is taken as success.
            if (TimeTrackLogic.Logic.DbMethods.addBreakType(ASPxTextBox1.Text, ASPxTextBox2.Text, duration) != -1)
            {
                // The create audit joins the name, description and duration text with " ; " after
                // the localized "NewBreakType" label.
                string descriptionPT = string.Format("{0}", Resources.Rm_GetString("NewBreakType", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTimeEditDuration.Text);
                string descriptionEN = string.Format("{0}", Resources.Rm_GetString("NewBreakType", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTimeEditDuration.Text);
                string descriptionFR = string.Format("{0}", Resources.Rm_GetString("NewBreakType", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTimeEditDuration.Text);
                string descriptionES = string.Format("{0}", Resources.Rm_GetString("NewBreakType", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTimeEditDuration.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

                ShowAlertBox(Resx.BreakTypeSuccessfullyAdded, "Success", "");
                // Only name and description are cleared after a successful add; the duration keeps
                // its value for the next entry.
                this.ASPxTextBox1.Text = "";
                this.ASPxTextBox2.Text = "";
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingBreakType, "Error", "");
            }
        }
        else
        {
            // check if edited
            if (TimeTrackLogic.Logic.DbMethods.changeBreakType(idBreakType, ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTimeEditDuration.DateTime) == 0)
            {
                // The change text is built once per language. Each block compares the row in dt
                // with the inputs and appends one "ChangedField" entry, formatted with field
                // label, old value and new value, for each field that differs. If nothing differs,
                // only the "ChangeBreakType" label is logged.
                string alteracoes = "";
                string lang = "PT";
                // check the difference between original values and new values
                if (dt.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Name", lang), dt.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dt.Rows[0]["description"].ToString() != this.ASPxTextBox2.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Description", lang), dt.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (Convert.ToDateTime(dt.Rows[0]["defaultDuration"]) != this.ASPxTimeEditDuration.DateTime)
                {
                    // The old duration text is split on spaces, and the second token is taken as
                    // its time part; "01/01/2000 00:15:00" gives "00:15:00".
                    string[] tmpold = dt.Rows[0]["defaultDuration"].ToString().Split(' ');
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Duration", lang), tmpold[1], ASPxTimeEditDuration.Text);
                }
                string descriptionPT = string.Format("{0}", Resources.Rm_GetString("ChangeBreakType", lang) + " " + alteracoes);

                alteracoes = "";
                lang = "EN";
                // check the difference between original values and new values
                if (dt.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Name", lang), dt.Rows[0]["name"].ToString(),ASPxTextBox1.Text);
                }
             
                if (dt.Rows[0]["description"].ToString() != this.ASPxTextBox2.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Description", lang), dt.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (Convert.ToDateTime(dt.Rows[0]["defaultDuration"]) != this.ASPxTimeEditDuration.DateTime)
                {
                    string[] tmpold = dt.Rows[0]["defaultDuration"].ToString().Split(' ');
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Duration", lang), tmpold[1], ASPxTimeEditDuration.Text);
                }

                string descriptionEN = string.Format("{0}", Resources.Rm_GetString("ChangeBreakType", lang) + " " + alteracoes);

                alteracoes = "";
                lang = "FR";
                // check the difference between original values and new values
                if (dt.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Name", lang), dt.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dt.Rows[0]["description"].ToString() != this.ASPxTextBox2.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Description", lang), dt.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (Convert.ToDateTime(dt.Rows[0]["defaultDuration"]) != this.ASPxTimeEditDuration.DateTime)
                {
                    string[] tmpold = dt.Rows[0]["defaultDuration"].ToString().Split(' ');
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Duration", lang), tmpold[1], ASPxTimeEditDuration.Text);
                }

                string descriptionFR = string.Format("{0}", Resources.Rm_GetString("ChangeBreakType", lang) + " " + alteracoes);

                alteracoes = "";
                lang = "ES";
                // check the difference between original values and new values
                if (dt.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Name", lang), dt.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dt.Rows[0]["description"].ToString() != this.ASPxTextBox2.Text)
                {
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Description", lang), dt.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (Convert.ToDateTime(dt.Rows[0]["defaultDuration"]) != this.ASPxTimeEditDuration.DateTime)
                {
                    string[] tmpold = dt.Rows[0]["defaultDuration"].ToString().Split(' ');
                    alteracoes += string.Format(Resources.Rm_GetString("ChangedField", lang), Resources.Rm_GetString("Duration", lang), tmpold[1], ASPxTimeEditDuration.Text);
                }

                string descriptionES = string.Format("{0}", Resources.Rm_GetString("ChangeBreakType", lang) + " " + alteracoes);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

                // After a successful update the alert leads to the break type list instead of
                // staying on the form.
                ShowAlertBox(Resx.SuccessfullyModifiedBreakType, "Success", "EditBreakType.aspx");
            }
            else
            {
                ShowAlertBox(Resx.ErrorChangingBreakType, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Return goes straight to the list page without saving or validating the form.
        Page.Response.Redirect("~/Configurations/EditBreakType.aspx");
    }
}
