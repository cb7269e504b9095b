/*
 * Shows and saves the form for one city: empty for a new city, or filled for an existing one.
 * Page_Load reads idCity from the query string on every request, keeping "-1" to mean creation,
 * and checks the create or update right to match. On the first request it audits the visit, loads
 * all cities and, when editing, shows the chosen city's name. ButtonAdd_Click rejects empty names
 * and names used by another city, adds or changes the city, and writes an audit entry in four
 * languages. A successful edit returns to the list page.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class AuxiliaryTables_CitiesDetails : BasePage
{
    /// <summary>
    /// "-1" marks a new city. The field is set again from the query string on every request,
    /// because ButtonAdd_Click runs after Page_Load in the same request and depends on it.
    /// </summary>
    public string idCities = "-1";
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // If reading the query string fails, the page falls back to "-1", which is creation
            // mode.
            try
            {
                if (Request.QueryString["idCity"] != null)
                {
                    idCities = Request.QueryString["idCity"].ToString();
                }
            }
            catch(Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idCity to add data to form: ", ex);
                idCities = "-1";
            }

            loadLanguageResources();
            
            // Creation needs the create right and editing needs the update right. A user with only
            // the update right who opens the page without idCity gets the warning and is sent
            // home.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesCreate) && idCities == "-1"//NCCT
                || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesUpdate) && idCities != "-1")//NAE
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
            if (!IsCallback && !IsPostBack)
            {
                String LogInfoPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Cities", "PT"));
                String LogInfoEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Cities", "EN"));
                String LogInfoFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Cities", "FR"));
                String LogInfoES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Cities", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, LogInfoPT, LogInfoEN, LogInfoFR, LogInfoES, loggedIdUser, "Portal");

                // dtCities is loaded only here. ButtonAdd_Click uses it only to decide whether to
                // run the duplicate-name check.
                dtCities = TimeTrackLogic.Logic.DbMethods.getAllCities();
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if(idCities != "-1")
                {
                    BindDetails(idCities);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void BindDetails(string idCities)
    {
        // An unknown id returns no rows, so the box stays empty and no read audit is written.
        dtCitiesDetails = TimeTrackLogic.Logic.DbMethods.getCitiesById(idCities);
        if (dtCitiesDetails != null && dtCitiesDetails.Rows.Count > 0)
        {
            String LogInfoPT = String.Format(Shared.Rm_GetString("Cities", "PT") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
            String LogInfoEN = String.Format(Shared.Rm_GetString("Cities", "EN") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
            String LogInfoFR = String.Format(Shared.Rm_GetString("Cities", "FR") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
            String LogInfoES = String.Format(Shared.Rm_GetString("Cities", "ES") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, LogInfoPT, LogInfoEN, LogInfoFR, LogInfoES, loggedIdUser, "Portal");

            ASPxTextBox1.Text = dtCitiesDetails.Rows[0]["name"].ToString();
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();        
        Label28.Text = Resx.Cities;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty text is refused; a name of only spaces passes.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

        // The duplicate check is skipped when dtCities is missing or empty, and the matching
        // itself runs on the shared AllAuxTab.Cities table. Single quotes are doubled for the
        // DataTable filter, so L'Aquila becomes 'L''Aquila'.
        if (dtCities != null && dtCities.Rows.Count > 0)
        {
            if (idCities == "-1")
            {
                //////Caso seja Adicionar
                DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.Cities.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
                if (rows != null && rows.Length > 0)
                {
                    ShowAlertBox(Resx.TheNameForThisCityAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                //////Caso n seja uma adicao
                DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.Cities.Select(string.Format("name = '{0}' AND idCity <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idCities.Replace("'", "''")));
                if (rows != null && rows.Length > 0)
                {
                    ShowAlertBox(Resx.TheNameForThisCityAlreadyExists, "Warning", "");
                    return;
                }
            }
        } 

        if (idCities == "-1")
        {
            //////Caso seja Adicionar
            int retval = TimeTrackLogic.Logic.DbMethods.addCity(ASPxTextBox1.Text);
            // An addCity result of -1 means failure and any other value means success. On success
            // the box is cleared so another city can be entered on the same page.
            if (retval != -1)
            {
                String LogInfoPT = String.Format(Shared.Rm_GetString("NewCity", "PT") + " {0}", ASPxTextBox1.Text);
                String LogInfoEN = String.Format(Shared.Rm_GetString("NewCity", "EN") + " {0}", ASPxTextBox1.Text);
                String LogInfoFR = String.Format(Shared.Rm_GetString("NewCity", "FR") + " {0}", ASPxTextBox1.Text);
                String LogInfoES = String.Format(Shared.Rm_GetString("NewCity", "ES") + " {0}", ASPxTextBox1.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, LogInfoPT, LogInfoEN, LogInfoFR, LogInfoES, loggedIdUser, "Portal");

                ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
                ASPxTextBox1.Text = "";
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingData, "Error", "");
            }
        }
        else
        {
            //////Caso n seja uma adicao
            int retval = TimeTrackLogic.Logic.DbMethods.changeCity(idCities, ASPxTextBox1.Text);
            // changeCity reports success with 0.
            if (retval == 0)
            {
                // For each language, the change text is added only when the name differs from the
                // one BindDetails read on the first load. Saving the same name therefore gives an
                // audit entry with an empty change part.
                string notNulls = "";
                string lingua = "PT";

                if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    notNulls += String.Format(Shared.Rm_GetString("ChangedField", lingua), Shared.Rm_GetString("Name", lingua), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                String LogInfoPT = String.Format(Shared.Rm_GetString("ChangeCity", lingua) + " {0}", notNulls);

                notNulls = "";
                lingua = "EN";

                if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    notNulls += String.Format(Shared.Rm_GetString("ChangedField", lingua), Shared.Rm_GetString("Name", lingua), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                String LogInfoEN = String.Format(Shared.Rm_GetString("ChangeCity", lingua) + " {0}", notNulls);

                notNulls = "";
                lingua = "FR";

                if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    notNulls += String.Format(Shared.Rm_GetString("ChangedField", lingua), Shared.Rm_GetString("Name", lingua), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                String LogInfoFR = String.Format(Shared.Rm_GetString("ChangeCity", lingua) + " {0}", notNulls);

                notNulls = "";
                lingua = "ES";

                if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    notNulls += String.Format(Shared.Rm_GetString("ChangedField", lingua), Shared.Rm_GetString("Name", lingua), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                String LogInfoES = String.Format(Shared.Rm_GetString("ChangeCity", lingua) + " {0}", notNulls);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, LogInfoPT, LogInfoEN, LogInfoFR, LogInfoES, loggedIdUser, "Portal");

                // On success the alert leads to Cities.aspx. On failure the form stays open with
                // the typed name.
                ShowAlertBox(Resx.ChangedWithASuccess, "Success", "Cities.aspx");
            }
            else
            {
                ShowAlertBox(Resx.ErrorChangingTheData, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/Cities.aspx");
    }
}
