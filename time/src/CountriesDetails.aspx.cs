/*
 * Shows and saves a single country record, creating a new one when the query string carries no
 * idCountry and editing the given one otherwise. Page_Load reads the id, localizes the labels and
 * checks the matching create or update right. On the first non-callback request it writes a view
 * audit and, when editing, loads the record through BindDetails. ButtonAdd_Click checks the name
 * against the cached country table, then adds or changes the row, reloads that cache and writes a
 * four-language audit. The edit path's audit compares against dtCountriesDetails, so the row
 * BindDetails loaded must still be there when the save button posts back.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;

public partial class AuxiliaryTables_CountriesDetails : BasePage
{
    /// <summary>
    /// Id of the country being edited, read again from the query string on every request before any
    /// button handler runs; "-1" means a new country and is the value the create and update
    /// branches test for.
    /// </summary>
    public string idCountries = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Without a logic object for the session nothing below can run, so the user is sent to
            // log in with the current path to return to.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                if (Request.QueryString["idCountry"] != null)
                {
                    idCountries = Request.QueryString["idCountry"].ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure reading the query string drops the page back into create mode.
                UtilsShared.Log.Error($"Error getting idCountry to add data to form: ", ex);
                idCountries = "-1";
            }

            // Labels are localized before the permission check, so they are already set when the
            // refusal alert is shown.
            loadLanguageResources();

            // Because && binds tighter than ||, this refuses creating without the create right or
            // editing without the update right; for example idCountry=7 with only the create right
            // is refused.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesCreate) && idCountries == "-1" ||
                !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesUpdate) && idCountries != "-1")
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback)
            {
                if (!IsPostBack)
                {
                    // The view audit is built once per language (PT, EN, FR, ES) from the ViewPage
                    // format, with the localized Countries caption as its argument.
                    string auditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Countries", "PT"));
                    string auditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Countries", "EN"));
                    string auditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Countries", "FR"));
                    string auditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Countries", "ES"));

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    if (idCountries != "-1")
                    {
                        BindDetails(idCountries);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned in a 20-character field ahead of the
            // message; every error caught here ends in the login redirect.
            UtilsShared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void BindDetails(string idCountries)
    {
        // Fills dtCountriesDetails, which the save handler later reads for the old name; only the
        // first row is used, and an empty result leaves the text box blank and writes no read
        // audit.
        dtCountriesDetails = TimeTrackLogic.Logic.DbMethods.getCountryById(idCountries);

        if (dtCountriesDetails != null && dtCountriesDetails.Rows.Count > 0)
        {
            string auditPT = string.Format(Shared.Rm_GetString("Countries", "PT") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());
            string auditEN = string.Format(Shared.Rm_GetString("Countries", "EN") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());
            string auditFR = string.Format(Shared.Rm_GetString("Countries", "FR") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());
            string auditES = string.Format(Shared.Rm_GetString("Countries", "ES") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

            ASPxTextBox1.Text = dtCountriesDetails.Rows[0]["name"].ToString();
        }
    }

    #region Language resources

    private void loadLanguageResources()
    {
        //from SelectLanguage
        setLanguageFromSelect();

        Label28.Text = Resx.Countries;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }
    #endregion;

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is refused; text made only of spaces passes this check.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", string.Empty);
            return;
        }

        // The duplicate check runs against the cached country table; if that cache is null or has
        // no rows the check is skipped and the save goes straight to the database.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries.Rows.Count > 0)
        {
            if (idCountries == "-1")
            {
                // Single quotes are doubled to escape them inside the DataTable filter literal, so
                // a name a'b becomes the filter name = 'a''b'.
                DataRow[] result = TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));

                if (result != null && result.Length > 0)
                {
                    ShowAlertBox(Resx.TheNameForThisCountryAlreadyExists, "Warning", string.Empty);
                    return;
                }
            }
            else
            {
                // When editing, the edited row is excluded by its id, so saving a country under
                // its own unchanged name is not reported as a duplicate.
                DataRow[] result = TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries.Select(string.Format("name = '{0}' AND idCountry <> '{1}'", 
                                                                                               ASPxTextBox1.Text.Replace("'", "''"), idCountries.Replace("'", "''")));

                if (result != null && result.Length > 0)
                {
                    ShowAlertBox(Resx.TheNameForThisCountryAlreadyExists, "Warning", string.Empty);
                    return;
                }
            }
        }

        if (idCountries == "-1")
        {
            // addCountry returning -1 counts as failure; any other value counts as success.
            if (TimeTrackLogic.Logic.DbMethods.addCountry(ASPxTextBox1.Text) != -1)
            {
                // The cache is reloaded so the next duplicate check also sees the name just added.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries = TimeTrackLogic.Logic.DbMethods.getAllCountries();

                string auditPT = string.Format(Shared.Rm_GetString("NewCountry", "PT") + " {0}", ASPxTextBox1.Text);
                string auditEN = string.Format(Shared.Rm_GetString("NewCountry", "EN") + " {0}", ASPxTextBox1.Text);
                string auditFR = string.Format(Shared.Rm_GetString("NewCountry", "FR") + " {0}", ASPxTextBox1.Text);
                string auditES = string.Format(Shared.Rm_GetString("NewCountry", "ES") + " {0}", ASPxTextBox1.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

                ShowAlertBox(Resx.DataSavedSuccessfully, "Success", string.Empty);
                // The box is cleared and the page stays in create mode, ready for another entry.
                ASPxTextBox1.Text = "";
                return;
            }

            ShowAlertBox(Resx.ErrorAddingData, "Error", string.Empty);
            return;
        }

        // changeCountry counts as successful only when it returns 0; any other value shows the
        // change error.
        if (TimeTrackLogic.Logic.DbMethods.changeCountry(idCountries, ASPxTextBox1.Text) == 0)
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries = TimeTrackLogic.Logic.DbMethods.getAllCountries();

            string auditPT = "";
            string auditEN = "";
            string auditFR = "";
            string auditES = "";

            string language = "PT";
            // Each language block adds a ChangedField entry (field label, old name, new name) only
            // when the name differs from the one BindDetails loaded; if it is unchanged the audit
            // holds just the ChangeCountry prefix.
            if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
            {
                auditPT += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
            }
            string auditLogPT = string.Format(Shared.Rm_GetString("ChangeCountry", language) + " {0}", auditPT);

            language = "EN";
            if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
            {
                auditEN += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
            }
            string auditLogEN = string.Format(Shared.Rm_GetString("ChangeCountry", language) + " {0}", auditEN);

            language = "FR";
            if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
            {
                auditFR += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
            }
            string auditLogFR = string.Format(Shared.Rm_GetString("ChangeCountry", language) + " {0}", auditFR);

            language = "ES";
            if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
            {
                auditES += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
            }
            string auditLogES = string.Format(Shared.Rm_GetString("ChangeCountry", language) + " {0}", auditES);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, auditLogPT, auditLogEN, auditLogFR, auditLogES, loggedIdUser, "Portal");

            ShowAlertBox(Resx.ChangedWithASuccess, "Success", "Countries.aspx");
            return;
        }

        ShowAlertBox(Resx.ErrorChangingTheData, "Error", string.Empty);
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/Countries.aspx");
    }
}
