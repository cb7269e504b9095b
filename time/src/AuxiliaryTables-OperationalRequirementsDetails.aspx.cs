/*
 * Form for creating or renaming one operational requirement, where idOperationalRequirements "-1"
 * means create and a query-string id means edit. Create requires the Create function and edit the
 * Update function. On the first request the page writes a view audit; in edit mode BindDetails
 * loads the row into dtOperationalRequirementsDetails, fills the text box and writes a read audit.
 * ButtonAdd_Click rejects empty names and names already present in the shared
 * AllAuxTab.OperationalRequirements table, saves through DbMethods, reloads that table and writes
 * an audit that, when editing, compares the name from dtOperationalRequirementsDetails with the
 * new one.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;

public partial class AuxiliaryTables_OperationalRequirementsDetails : BasePage
{
    /// <summary>
    /// Starts at "-1" on each request and is set again from the query string in Page_Load, so
    /// postbacks stay in edit mode as long as the URL keeps its id.
    /// </summary>
    public string idOperationalRequirements = "-1";
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }
            //Get Details to edit
            try
            {
                // Any value present is taken as is, so even an empty id differs from "-1" and
                // selects edit mode.
                if (Request.QueryString["idOperationalRequirements"] != null)
                {
                    idOperationalRequirements = Request.QueryString["idOperationalRequirements"].ToString();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idOperationalRequirement to add data to form: ", ex);
                // A failure while reading the id falls back to create mode.
                idOperationalRequirements = "-1";
            }
            loadLanguageResources();

            // The function checked depends on the mode: Create when the id is "-1", Update
            // otherwise.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsCreate) && idOperationalRequirements == "-1")
                || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsUpdate) && idOperationalRequirements != "-1"))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, ResultType.Warning.ToString(), this.HomeUrl);
                return;
            }
            if (!IsCallback && !IsPostBack)
            {
                //Add Audit
                string pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("OperationalSkills", "PT"));
                string en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("OperationalSkills", "EN"));
                string fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("OperationalSkills", "FR"));
                string es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("OperationalSkills", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

                //Add to Log File
                SaveLog(this.loggedIdUser, this.loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Details are loaded only on the first request, so a postback keeps the name the
                // user typed instead of reloading it.
                if (idOperationalRequirements != "-1")
                {
                    BindDetails(idOperationalRequirements);
                }
            }

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// When no row is found the text box stays empty and no read audit is written, but the page
    /// stays in edit mode for that id.
    /// </summary>
    private void BindDetails(string idOperationalRequirements)
    {
        // The loaded row is kept because ButtonAdd_Click reads its name as the old value for the
        // update audit.
        this.dtOperationalRequirementsDetails = TimeTrackLogic.Logic.DbMethods.getOperationalRequirementsById(idOperationalRequirements);

        if (this.dtOperationalRequirementsDetails != null && this.dtOperationalRequirementsDetails.Rows.Count > 0)
        {
            //Add Audit
            string pt = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "PT") + " {0}", this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString());
            string en = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "EN") + " {0}", this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString());
            string fr = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "FR") + " {0}", this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString());
            string es = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "ES") + " {0}", this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, pt, en, fr, es, loggedIdUser, "Portal"); ;

            this.ASPxTextBox1.Text = this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString();

        }

    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        this.Label28.Text = time.track.logic.Resources.Localization.Resx.OperationalSkills;
        // The asterisk marks the required field that ButtonAdd_Click checks for empty input.
        this.ASPxLabel1.Text = "*" + time.track.logic.Resources.Localization.Resx.Name + ":";
        this.ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        this.ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty string is rejected; a name of spaces passes this check.
        if (this.ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, ResultType.Error.ToString(), "");
            return;
        }
        // The duplicate check is skipped completely when the shared table is null or has no rows.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements.Rows.Count > 0)
        {

            if (idOperationalRequirements == "-1")
            {
                // Single quotes are doubled for the DataTable.Select literal, so O'Neil is
                // searched as 'O''Neil'; the match follows the table's CaseSensitive setting.
                DataRow[] foundRows = TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements.Select("name = '" + this.ASPxTextBox1.Text.Replace("'", "''") + "'");
                if (foundRows != null && foundRows.Length > 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheNameForThisOpReqAlreadyExists, ResultType.Warning.ToString(), "");
                    return;
                }
            }
            else
            {
                // Edit mode excludes the row being edited, so saving it under its own unchanged
                // name is not reported as a duplicate.
                DataRow[] foundRows = TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements.Select("name = '" + this.ASPxTextBox1.Text.Replace("'", "''") + "' AND idOperationalRequirements <> '" + idOperationalRequirements.Replace("'", "''") + "'");
                if (foundRows != null && foundRows.Length > 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheNameForThisOpReqAlreadyExists, ResultType.Warning.ToString(), "");
                    return;
                }
            }
        }

        if (idOperationalRequirements == "-1")
        {
            // addOperationalRequirements signals failure with -1; any other value counts as saved.
            if (TimeTrackLogic.Logic.DbMethods.addOperationalRequirements(this.ASPxTextBox1.Text) != -1)
            {
                // Reloading the shared table lets the next duplicate check see the new name.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements = TimeTrackLogic.Logic.DbMethods.getAllOperationalRequirements();

                //Add Audit
                string pt = time.track.logic.Shared.Rm_GetString("NewOperationalRequirement", "PT") + " " + this.ASPxTextBox1.Text;
                string en = time.track.logic.Shared.Rm_GetString("NewOperationalRequirement", "EN") + " " + this.ASPxTextBox1.Text;
                string fr = time.track.logic.Shared.Rm_GetString("NewOperationalRequirement", "FR") + " " + this.ASPxTextBox1.Text;
                string es = time.track.logic.Shared.Rm_GetString("NewOperationalRequirement", "ES") + " " + this.ASPxTextBox1.Text;
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, pt, en, fr, es, loggedIdUser, "Portal"); ;

                ShowAlertBox(time.track.logic.Resources.Localization.Resx.DataSavedSuccessfully, ResultType.Success.ToString(), "");
                // The box is cleared and the page stays in create mode, ready for another entry.
                this.ASPxTextBox1.Text = "";
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingData, ResultType.Error.ToString(), "");
            }
        }
        else
        {
            // changeOperationalRequirements signals success with 0.
            if (TimeTrackLogic.Logic.DbMethods.changeOperationalRequirements(idOperationalRequirements, this.ASPxTextBox1.Text) == 0)
            {
                TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements = TimeTrackLogic.Logic.DbMethods.getAllOperationalRequirements();

                //Add Audit
                String changes = "";

                // For each language, changes gets a ChangedField entry only when the name differs:
                // renaming "A" to "B" fills it with the Name label, "A" and "B", while an
                // unchanged name leaves only ChangeOperationalRequirement and a trailing space.
                // changes is reset before each language.
                string xi = "PT";
                if (this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changes = changes + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", xi), time.track.logic.Shared.Rm_GetString("Name", xi), this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string pt = time.track.logic.Shared.Rm_GetString("ChangeOperationalRequirement", xi) + " " + changes;
                string xe = "EN";
                changes = "";
                if (this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changes = changes + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", xe), time.track.logic.Shared.Rm_GetString("Name", xe), this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string en = time.track.logic.Shared.Rm_GetString("ChangeOperationalRequirement", xe) + " " + changes;
                string xf = "FR";
                changes = "";
                if (this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changes = changes + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", xf), time.track.logic.Shared.Rm_GetString("Name", xf), this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string fr = time.track.logic.Shared.Rm_GetString("ChangeOperationalRequirement", xf) + " " + changes;
                string xs = "ES";
                changes = "";
                if (this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    changes = changes + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", xs), time.track.logic.Shared.Rm_GetString("Name", xs), this.dtOperationalRequirementsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string es = time.track.logic.Shared.Rm_GetString("ChangeOperationalRequirement", xs) + " " + changes;

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, pt, en, fr, es, loggedIdUser, "Portal");

                // After a successful update the alert leads back to the list page.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ChangedWithASuccess, ResultType.Success.ToString(), "OperationalRequirements.aspx");
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorChangingTheData, ResultType.Error.ToString(), "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Returns to the list page without saving anything.
        this.Page.Response.Redirect("~/AuxiliaryTables/OperationalRequirements.aspx");
    }
}
