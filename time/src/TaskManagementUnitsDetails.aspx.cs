/*
 * Handles the create-or-edit form for a task management unit, whose only field is a name. The
 * query string decides the mode: with no idTaskManagementUnits the page creates a unit, otherwise
 * it loads that unit and updates it. Saving rejects an empty name and checks the name against the
 * cached unit table in Parameters.AllAuxTab. It then writes to the database, reloads that cache,
 * adds a four-language audit entry and sends the user back to the list page.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using time.track.logic;
using time.track.logic.Resources.Localization;

/// <summary>
/// class to manage task management units details
/// </summary>
public partial class TaskManagement_TaskManagementUnitsDetails : BasePage
{
    #region Properties

    /// <summary>
    /// "-1" is the marker for creating a new unit; any other value is taken as the id of the unit
    /// being edited, and ButtonAdd_Click branches on it.
    /// </summary>
    public string idTaskManagementUnits = "-1";

    #endregion Properties

    /// <summary>
    /// Load Method
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any exception during load is logged and sends the user to login as an expired session.
        try
        {
            // Validates the page reload
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            #region get idTaskManagementUnits if exists (to update)

            //gete the code from the page that sent the data
            try
            {
                // QueryString returns null when the key is absent, so the "-1" create mode stays
                // in place.
                if (Request.QueryString["idTaskManagementUnits"] != null)
                {
                    idTaskManagementUnits = Request.QueryString["idTaskManagementUnits"].ToString();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idTaskManagementUnits to add data to form: ", ex);
                idTaskManagementUnits = "-1";
            }

            #endregion get idTaskManagementUnits if exists (to update)

            // Runs after the id is read and before the licence check, so labels are localized even
            // when the not-purchased alert is shown.
            loadLanguageResources();

            // Check is purchased module
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Fill Data
            if (!IsCallback && !IsPostBack)
            {
                string descPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Units", "PT"));
                string descEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Units", "EN"));
                string descFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Units", "FR"));
                string descES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Units", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

                //Save Logs To DB
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                //Binds
                if (idTaskManagementUnits != "-1")
                {
                    // Details are bound only on first load; on postbacks the textbox keeps the
                    // value the user typed.
                    BindDetails(idTaskManagementUnits);
                }
            }
        }
        catch (Exception ex)
        {
            // With UseCloud the account id is padded on the right to 20 characters, so "A1" is
            // followed by 18 spaces, which puts messages from every account in one column.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Bind details
    /// </summary>
    /// <param name="idTaskManagementUnitsDetails"></param>
    private void BindDetails(string idTaskManagementUnitsDetails)
    {
        // The result is stored in dtTask, which the update audit in ButtonAdd_Click reads for the
        // old name.
        dtTask = TimeTrackLogic.Logic.DbMethods.getTaskManagementUnitsById(idTaskManagementUnitsDetails);

        // When the id matches no row the textbox keeps its current value.
        if (dtTask != null && dtTask.Rows.Count > 0)
        {
            // Only the first row is used.
            ASPxTextBoxName.Text = dtTask.Rows[0]["name"].ToString();
        }
    }

    /// <summary>
    /// Load language resources to define labels and text field values
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        // Label28 is the page title.
        Label28.Text = Resx.Unit;
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
        ASPxLabelName.Text = Resx.Name + ":";
    }

    /// <summary>
    /// Button save
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // Only exactly empty text is rejected; a name made only of spaces passes this check.
            if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
                return;
            }

            string name = ASPxTextBoxName.Text;

            //check if name already exists
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits.Rows.Count > 0)
            {
                //save a new
                if (idTaskManagementUnits == "-1")
                {
                    // The name goes inside a DataTable.Select filter, so each single quote is
                    // doubled: O'Hara becomes 'O''Hara', which matches the literal name and does
                    // not end the string early.
                    DataRow[] foundRowsUnits = TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits.Select(string.Format("name = '{0}'", name.Replace("'", "''")));

                    if (foundRowsUnits != null && foundRowsUnits.Length > 0)
                    {
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheNameForThisUnitAlreadyExists, "Warning", "");
                        return;
                    }
                }
                else //update
                {
                    // The unit's own id is left out of the match, so saving an edit with its name
                    // unchanged does not count as a duplicate of itself.
                    DataRow[] foundRowsUnits = TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits.Select(string.Format("name = '{0}' AND idTaskManagementUnits <> '{1}'", name.Replace("'", "''"), idTaskManagementUnits.Replace("'", "''")));

                    if (foundRowsUnits != null && foundRowsUnits.Length > 0)
                    {
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheNameForThisUnitAlreadyExists, "Warning", "");
                        return;
                    }
                }
            }

            //update
            if (idTaskManagementUnits != "-1")
            {
                //update database
                if (TimeTrackLogic.Logic.DbMethods.changeTaskManagementUnits(idTaskManagementUnits, name) < 0)
                {
                    //show error
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorUpdatingUnit, "Error", "");
                }
                else
                {
                    //reload list
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementUnits();

                    // The same audit text is built for each language in turn, with sourcePT reused
                    // as the language code.
                    string descPT = "";
                    string sourcePT = "PT";
                    //unit name
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        // Added only when the name changed, using the ChangedField resource with
                        // the Code label and the old and new names; with an unchanged name the
                        // message is just UnityChanged followed by a space.
                        descPT += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", sourcePT), time.track.logic.Shared.Rm_GetString("Code", sourcePT), dtTask.Rows[0]["name"].ToString(), name);
                    }
                    string magPT = string.Format(time.track.logic.Shared.Rm_GetString("UnityChanged", sourcePT) + " {0}", descPT);

                    string descEN = "";
                    sourcePT = "EN";
                    //unit name
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        descEN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", sourcePT), time.track.logic.Shared.Rm_GetString("Code", sourcePT), dtTask.Rows[0]["name"].ToString(), name);
                    }
                    string magEN = string.Format(time.track.logic.Shared.Rm_GetString("UnityChanged", sourcePT) + " {0}", descEN);

                    string descFR = "";
                    sourcePT = "FR";
                    //unit name
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        descFR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", sourcePT), time.track.logic.Shared.Rm_GetString("Code", sourcePT), dtTask.Rows[0]["name"].ToString(), name);
                    }
                    string magFR = string.Format(time.track.logic.Shared.Rm_GetString("UnityChanged", sourcePT) + " {0}", descFR);

                    string descES = "";
                    sourcePT = "ES";
                    //unit name
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        descES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", sourcePT), time.track.logic.Shared.Rm_GetString("Code", sourcePT), dtTask.Rows[0]["name"].ToString(), name);
                    }
                    string magES = string.Format(time.track.logic.Shared.Rm_GetString("UnityChanged", sourcePT) + " {0}", descES);
                    // This audit uses UserAutentication.IdUser, while the page-view audit uses
                    // loggedIdUser.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, magPT, magEN, magFR, magES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    // On success the list page is passed to ShowAlertBox as its target.
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.UnitUpdatedSuccessfully, "Success", "TaskManagementUnitsList.aspx");
                }
            }
            else //add
            {
                //save on database
                if (TimeTrackLogic.Logic.DbMethods.addTaskManagementUnits(name) < 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingUnit, "Error", "");
                }
                else
                {
                    //reload list
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementUnits();

                    //audit
                    string magPT = string.Format(time.track.logic.Shared.Rm_GetString("UnityCreated", "PT") + " {0}", name);
                    // The create audit holds only the UnityCreated resource and the new name in
                    // each language.
                    string magEN = string.Format(time.track.logic.Shared.Rm_GetString("UnityCreated", "EN") + " {0}", name);
                    string magFR = string.Format(time.track.logic.Shared.Rm_GetString("UnityCreated", "FR") + " {0}", name);
                    string magES = string.Format(time.track.logic.Shared.Rm_GetString("UnityCreated", "ES") + " {0}", name);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, magPT, magEN, magFR, magES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.UnitSuccessfullyAdded
                        , "Success", "TaskManagementUnitsList.aspx");
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are logged and the user is shown an error message when saving throws.
            time.track.utils.Shared.Log.Error("", ex);
            // The error message follows the mode, so a failed edit is reported as an update error
            // and not as an add error.
            ShowAlertBox(idTaskManagementUnits == "-1" ? time.track.logic.Resources.Localization.Resx.ErrorAddingUnit : time.track.logic.Resources.Localization.Resx.ErrorUpdatingUnit, "Error", "");
        }
    }

    /// <summary>
    /// Back event
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Goes back to the unit list without saving.
        this.Page.Response.Redirect("~/TaskManagement/TaskManagementUnitsList.aspx");
    }
}
