/*
 * A form that creates or edits a sector: its name, number, code, active and last-sector flags,
 * linked machines and dependent sectors. Page_Load reads idSectors from the query string, where
 * "-1" means a new sector, and checks the session and licence. On first load it writes an audit
 * entry and a log entry, then either calls BindDetails for an existing sector or suggests a number
 * and loads the checklists. BindDetails calls LoadCheckList before ticking stored links, because
 * the ticks need the checklist items to exist. ButtonAdd_Click validates the form, saves the
 * sector, replaces its machine and dependency links and audits the change, and ButtonBack_Click
 * returns to the sector list.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils.Shared;
using time.track.utils;

public class TaskManagement_SectorsDetails : BasePage
{
    /// <summary>
    /// "-1" marks a new sector. The value is read from the query string on each request, and within
    /// one save request it is replaced by the id returned for an add.
    /// </summary>
    public string idSectors = "-1";

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxCheckBox ASPxCheckBoxActive;
    protected ASPxLabel ASPxLabelName;
    protected ASPxTextBox ASPxTextBoxName;
    protected ASPxLabel ASPxLabelCode;
    protected ASPxTextBox ASPxTextBoxCode;
    protected ASPxLabel ASPxLabelSectorsDependent;
    protected ASPxCheckBoxList ASPxCheckBoxSectorsDependent;
    protected ASPxLabel ASPxLabelNumber;
    protected ASPxSpinEdit ASPxSpinEditNumber;
    protected ASPxCheckBox ASPxCheckBoxLastSector;
    protected ASPxLabel ASPxLabelMachines;
    protected ASPxCheckBoxList ASPxCheckBoxListMachines;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; };

            // If reading the query string fails, the page falls back to new-sector mode with "-1".
            try
            {
                if (Request.QueryString["idSectors"] != null)
                {
                    idSectors = Request.QueryString["idSectors"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error getting idSectors to add data to form: ", ex);
                idSectors = "-1";
            }

            loadLanguageResources();

            if (!TimeTrackLogic.fLicence.ModuleTaskManagement) { ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl); return; }

            if (!IsCallback && !IsPostBack)
            {
                // The same "ViewPage" resource is formatted with "Sectors" once per language (PT,
                // EN, FR, ES), and the results are the four texts of one view audit entry.
                String sPages = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Sectors", "PT"));
                String sPagee = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Sectors", "EN"));
                String sPagef = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Sectors", "FR"));
                String sPages1 = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Sectors", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, sPages, sPagee, sPagef, sPages1, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if (idSectors != "-1")
                {
                    BindDetails(idSectors);
                }
                else
                {
                    // A new sector is offered lastNumber + 1 as its number; the save handler still
                    // checks that number for clashes.
                    ASPxSpinEditNumber.Value = lastNumber + 1;
                    LoadCheckList();
                }
            }
        }
        catch (Exception ex)
        {
            // When running in the cloud, the account id is left-aligned and padded to 20
            // characters before the message. Any load failure then sends the user to login as an
            // expired session.
            Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// The machine list holds GetMachinesNotInSectors(idSectors), added item by item with the name
    /// as text and idMachines as value. The dependent-sector list holds
    /// GetSectorsNotDependent(idSectors) labelled "number - name". Both lists end with nothing
    /// ticked.
    /// </summary>
    private void LoadCheckList()
    {
        ASPxCheckBoxListMachines.Items.Clear();
        DataTable dtMachines = TimeTrackLogic.Logic.DbMethods.GetMachinesNotInSectors(idSectors);

        for (int index = 0; index < dtMachines.Rows.Count; index++)
        {
            ASPxCheckBoxListMachines.Items.Add(dtMachines.Rows[index]["name"].ToString(), dtMachines.Rows[index]["idMachines"].ToString());
        }

        ASPxCheckBoxListMachines.TextField = "name";
        ASPxCheckBoxListMachines.ValueField = "idMachines";
        ASPxCheckBoxListMachines.DataBind();
        ASPxCheckBoxListMachines.UnselectAll();

        ASPxCheckBoxSectorsDependent.Items.Clear();
        DataTable dtSectorsDependent = TimeTrackLogic.Logic.DbMethods.GetSectorsNotDependent(idSectors);

        for (int index = 0; index < dtSectorsDependent.Rows.Count; index++)
        {
            // Skips the sector being edited, so it cannot be listed as its own dependency.
            if(idSectors != dtSectorsDependent.Rows[index]["idSectors"].ToString())
            {
                ASPxCheckBoxSectorsDependent.Items.Add(dtSectorsDependent.Rows[index]["number"].ToString() + " - " + dtSectorsDependent.Rows[index]["name"].ToString(), dtSectorsDependent.Rows[index]["idSectors"].ToString());
            }
        }

        ASPxCheckBoxSectorsDependent.TextField = "name";
        ASPxCheckBoxSectorsDependent.ValueField = "idSectors";
        ASPxCheckBoxSectorsDependent.DataBind();
        ASPxCheckBoxSectorsDependent.UnselectAll();
    }

    /// <summary>
    /// The parameter receives the sector id from Page_Load. It loads the sector row into the
    /// fields, then ticks each machine and dependent sector stored for idSectors.
    /// </summary>
    private void BindDetails(string idMachines)
    {
        dtSector = TimeTrackLogic.Logic.DbMethods.GetSectors(idMachines, -1);

        LoadCheckList();

        // If no row comes back, the fields keep their defaults while the checklists are still
        // loaded.
        if (dtSector != null && dtSector.Rows.Count > 0)
        {
            ASPxTextBoxName.Text = dtSector.Rows[0]["name"].ToString();
            ASPxCheckBoxActive.Checked = Convert.ToBoolean(dtSector.Rows[0]["active"]);
            ASPxSpinEditNumber.Value = Convert.ToInt32(dtSector.Rows[0]["number"]);
            ASPxCheckBoxLastSector.Checked = Convert.ToBoolean(dtSector.Rows[0]["lastSector"]);
            ASPxTextBoxCode.Text = dtSector.Rows[0]["codeEticadata"].ToString();
        }

        ASPxCheckBoxListMachines.UnselectAll();

        DataTable dtMachinesSector = TimeTrackLogic.Logic.DbMethods.GetSectorsMachines(idSectors);

        if(dtMachinesSector != null && dtMachinesSector.Rows.Count > 0)
        {
            for(int index = 0; index < dtMachinesSector.Rows.Count; index++)
            {
                string idMac = dtMachinesSector.Rows[index]["idMachines"].ToString();

                // Linear search that stops at the first item with the same value. A stored machine
                // that has no matching item is not ticked.
                for(int index1 = 0; index1 < ASPxCheckBoxListMachines.Items.Count; index1++)
                {
                    if(ASPxCheckBoxListMachines.Items[index1].Value.ToString() == idMac)
                    {
                        ASPxCheckBoxListMachines.Items[index1].Selected = true;
                        break;
                    }
                }
            }
        }

        ASPxCheckBoxSectorsDependent.UnselectAll();

        DataTable dtSectorDependent = TimeTrackLogic.Logic.DbMethods.GetSectorsDependent(idSectors);

        if(dtSectorDependent != null && dtSectorDependent.Rows.Count > 0)
        {
            for (int index = 0; index < dtSectorDependent.Rows.Count; index++)
            {
                // Dependency rows are matched on their idSectorsMain column against the checklist
                // values, which are sector ids.
                string idSec = dtSectorDependent.Rows[index]["idSectorsMain"].ToString();

                for (int index1 = 0; index1 < ASPxCheckBoxSectorsDependent.Items.Count; index1++)
                {
                    if (ASPxCheckBoxSectorsDependent.Items[index1].Value.ToString() == idSec)
                    {
                        ASPxCheckBoxSectorsDependent.Items[index1].Selected = true;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Labels are set on every request, postbacks included, from the current language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = global::time.track.logic.Resources.Localization.Resx.Sector;

        ButtonSave.Text = global::time.track.logic.Resources.Localization.Resx.Save;
        ButtonBack.Text = global::time.track.logic.Resources.Localization.Resx.Return;

        ASPxLabelName.Text = global::time.track.logic.Resources.Localization.Resx.Name + ":";
        ASPxLabelNumber.Text = global::time.track.logic.Resources.Localization.Resx.Number + ":";
        ASPxCheckBoxActive.Text = global::time.track.logic.Resources.Localization.Resx.ActiveM;
        ASPxCheckBoxLastSector.Text = global::time.track.logic.Resources.Localization.Resx.LastSector;
        ASPxLabelSectorsDependent.Text = global::time.track.logic.Resources.Localization.Resx.DependentSectors + ":";
        ASPxLabelMachines.Text = global::time.track.logic.Resources.Localization.Resx.Machines + ":";


        ASPxLabelCode.Text = global::time.track.logic.Resources.Localization.Resx.Code + ":";
    }

    /// <summary>
    /// The name is required. The number clash check asks for the sector that has the chosen number
    /// and rejects it only if that sector is a different one. Editing sector "7" to number 3 is
    /// refused if number 3 belongs to sector "9", and accepted if it belongs to "7" itself.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        try
        {
            string result = "-1";

            string name = ASPxTextBoxName.Text;
            if (string.IsNullOrWhiteSpace(name))
            {
                ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.IntroduceName, "Warning", "");
                return;
            }
            int number = Convert.ToInt32(ASPxSpinEditNumber.Value);

            DataTable dtSectors = TimeTrackLogic.Logic.DbMethods.GetSectors("", number);

            if (dtSectors != null && dtSectors.Rows.Count > 0 && dtSectors.Rows[0]["idSectors"].ToString() != idSectors)
            {
                ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.TheChosenNumberIsAlreadyAssociatedWithAnotherSectorChooseAnotherOne, "Warning", "");
                return;
            }

            // Captured before idSectors may be overwritten with the new id, so the audit type and
            // messages below still know this was an add.
            bool isAdd = (idSectors == "-1");

            // The returned id becomes the sector id on an add, and "-1" counts as failure in the
            // checks below.
            result = TimeTrackLogic.Logic.DbMethods.AddOrUpdateSectors(idSectors, number, name, ASPxCheckBoxActive.Checked, ASPxCheckBoxLastSector.Checked, ASPxTextBoxCode.Text);

            if(idSectors == "-1")
            {
                idSectors = result;
            }
            else
            {
                // On update, existing machine and dependency links are deleted first so that only
                // the currently ticked items remain after re-adding.
                TimeTrackLogic.Logic.DbMethods.DeleteSectorsMachines(idSectors);
                TimeTrackLogic.Logic.DbMethods.DeleteSectorsDependent(idSectors);
            }

            // Skipped when an add returned "-1", so no links are written without a sector.
            if(idSectors != "-1")
            {
                try
                {
                    for (int i = 0; i < ASPxCheckBoxListMachines.SelectedItems.Count; i++)
                    {
                        TimeTrackLogic.Logic.DbMethods.AddSectorsMachines(idSectors, ASPxCheckBoxListMachines.SelectedItems[i].Value.ToString());
                    }

                    for (int i = 0; i < ASPxCheckBoxSectorsDependent.SelectedItems.Count; i++)
                    {
                        // The ticked sector is passed first and the current sector second.
                        TimeTrackLogic.Logic.DbMethods.AddSectorsDependent(ASPxCheckBoxSectorsDependent.SelectedItems[i].Value.ToString(), idSectors);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Error saving sector machines or dependent sectors: ", ex);
                    // A failure while saving links turns the result into an error message even
                    // though the sector row itself was already saved.
                    result = "-1";
                }
            }

            // On success, a Create or Update audit entry is written with "SectorArgs" formatted
            // with the name in four languages, followed by a success alert.
            if (result != "-1")
            {
                if (isAdd)
                {
                    //Audit
                    string sPagep = String.Format(Shared.Rm_GetString("SectorArgs", "PT"), name);
                    string sPagee = String.Format(Shared.Rm_GetString("SectorArgs", "EN"), name);
                    string sPagef = String.Format(Shared.Rm_GetString("SectorArgs", "FR"), name);
                    string sPages = String.Format(Shared.Rm_GetString("SectorArgs", "ES"), name);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, sPagep, sPagee, sPagef, sPages, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, AplicationType.Portal.ToString());

                    ShowAlertBox("Setor adicionado com sucesso!", "Success", "");
                }
                else
                {
                    //Audit
                    string sPagep = String.Format(Shared.Rm_GetString("SectorArgs", "PT"), name);
                    string sPagee = String.Format(Shared.Rm_GetString("SectorArgs", "EN"), name);
                    string sPagef = String.Format(Shared.Rm_GetString("SectorArgs", "FR"), name);
                    string sPages = String.Format(Shared.Rm_GetString("SectorArgs", "ES"), name);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, sPagep, sPagee, sPagef, sPages, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, AplicationType.Portal.ToString());

                    ShowAlertBox("Setor atualizado com sucesso!", "Success", "");
                }
            }
            else
            {
                if (isAdd)
                {
                    ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ErrorAddingSector, "Error", "");
                }
                else
                {
                    ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ErrorUpdatingSector, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error saving sector: ", ex);
            // The add-or-update message is chosen from idSectors at the moment of failure.
            ShowAlertBox(idSectors == "-1" ? global::time.track.logic.Resources.Localization.Resx.ErrorAddingSector : global::time.track.logic.Resources.Localization.Resx.ErrorUpdatingSector, "Error", "");
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Goes back to the sector list without saving.
        Page.Response.Redirect("~/TaskManagement/Sectors.aspx");
    }
}
