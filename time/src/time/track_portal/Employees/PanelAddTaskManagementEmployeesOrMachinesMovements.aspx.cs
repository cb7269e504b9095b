/*
 * Serves a form for adding a movement with explicit entry and exit dates, chosen through cascading
 * combos. Picking a task reloads its sectors, and picking a sector reloads that sector's machines
 * and employees. Page_Load fills the task list and defaults both dates on the first full load
 * only. ButtonSave_Click validates the task, the sector and the date order, then writes an
 * employee movement, a machine movement, or both. When the machine cannot work without an
 * employee, it is joined to the employee movement instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using DevExpress.XtraReports.UI;
using time.track.logic;
using Newtonsoft.Json.Linq;

namespace time.track_portal.Employees
{
    public class PanelAddTaskManagementEmployeesOrMachinesMovements : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabelTasks;
        protected ASPxComboBox ASPxComboBoxTasks;
        protected ASPxLabel ASPxLabelEmployees;
        protected ASPxComboBox ASPxComboBoxEmployees;
        protected ASPxLabel ASPxLabelEntry;
        protected ASPxDateEdit ASPxDateEditEntry;
        protected ASPxLabel ASPxLabelSector;
        protected ASPxComboBox ASPxComboBoxSector;
        protected ASPxLabel ASPxLabelDep;
        protected ASPxComboBox ASPxComboBoxMachines;
        protected ASPxLabel ASPxLabelExit;
        protected ASPxDateEdit ASPxDateEditExit;
        protected ASPxButton ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Try to verify Login... if failed return error
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                string valueToInsertPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddMovementPanel", "PT"));
                string valueToInsertEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddMovementPanel", "EN"));
                string valueToInsertFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddMovementPanel", "FR"));
                string valueToInsertES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddMovementPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valueToInsertPT, valueToInsertEN, valueToInsertFR, valueToInsertES, loggedIdUser, "Portal");
                
                loadInitialData();
            }
        }
        
        private void loadInitialData()
        {
            // The task list is shown by codeName and keyed by idTaskManagement; sectors, machines
            // and employees stay empty until the ValueChanged handlers run.
            DataTable tasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, Oids.oidUsers, true, false, false);
            ASPxComboBoxTasks.TextField = "codeName";
            ASPxComboBoxTasks.ValueField = "idTaskManagement";
            ASPxComboBoxTasks.DataSource = tasks.Copy();
            ASPxComboBoxTasks.DataBind();

            // Both dates default to the current moment, which passes the entry-after-exit check.
            ASPxDateEditEntry.Date = DateTime.Now;
            ASPxDateEditExit.Date = DateTime.Now;
        }

        private void loadLanguageResources()
        {
            // Set Language
            setLanguageFromSelect();
            
            ButtonSave.Text = Resx.Save;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Checks run in order: task, sector, dates. The first failure shows its warning and
            // stops. Equal entry and exit dates are accepted; only an entry later than the exit is
            // refused.
            if(ASPxComboBoxTasks.Value == null)
            {
                ShowAlertBox(Resx.SelectTask, "Warning", "");
                return;
            }
            else
                if (ASPxComboBoxSector.Value == null)
            {
                ShowAlertBox(Resx.PleaseSelectASector, "Warning", "");
                return;
            }
            else
                if (ASPxDateEditEntry.Date > ASPxDateEditExit.Date)
            {
                //A data inicial é superior à data final!
                ShowAlertBox(Resx.TheStartDateIsGreaterThanTheEndDate, "Warning", "");
                return;
            }

            string isNoLoginMachine = "";
            // Pairing needs both a machine and an employee; if the machine's
            // canWorkWithoutEmployee is false, its id goes on the employee movement. Example:
            // machine M with the flag false plus employee E gives one row (E, M). With the flag
            // true it gives two rows: (empty, M) and (E, empty).
            if (ASPxComboBoxMachines.Value != null && ASPxComboBoxEmployees.Value != null)
            {
                DataTable machin = TimeTrackLogic.Logic.DbMethods.getMachineById(ASPxComboBoxMachines.Value.ToString());
                if (machin != null && machin.Rows.Count > 0 && !Convert.ToBoolean(machin.Rows[0]["canWorkWithoutEmployee"]))
                {
                    isNoLoginMachine = ASPxComboBoxMachines.Value.ToString();
                }
            }

            // Standalone machine movement, written only when a machine is chosen and was not
            // paired.
            if (ASPxComboBoxMachines.Value != null && isNoLoginMachine == "")
            {
                TimeTrackLogic.Logic.DbMethods.AddTaskManagementEmployeesOrMachinesMovements(ASPxComboBoxTasks.Value.ToString(), "", ASPxComboBoxMachines.Value.ToString(), ASPxComboBoxSector.Value.ToString(), loggedIdEmployees, loggedIdEmployees, ASPxDateEditEntry.Date, ASPxDateEditExit.Date, "true", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval);
            }
            // Employee movement, carrying the paired machine id or an empty string. With neither
            // an employee nor a machine chosen, nothing is written, yet the success alert below
            // still shows.
            if (ASPxComboBoxEmployees.Value != null)
            {
                TimeTrackLogic.Logic.DbMethods.AddTaskManagementEmployeesOrMachinesMovements(ASPxComboBoxTasks.Value.ToString(), ASPxComboBoxEmployees.Value.ToString(), isNoLoginMachine, ASPxComboBoxSector.Value.ToString(), loggedIdEmployees, loggedIdEmployees, ASPxDateEditEntry.Date, ASPxDateEditExit.Date, "true", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval);
            }
            ShowAlertBox(Resx.MovementAddedSuccessfully, "Success", "");
        }

        /// <summary>
        /// The sector source depends on the user. With AllSectorsAvailable, every sector of the
        /// task is listed; otherwise only sectors tied to this user and task. The sector value is
        /// then cleared so a sector from the previous task cannot stay selected.
        /// </summary>
        protected void ASPxComboBoxTasks_ValueChanged(object sender, EventArgs e)
        {
            DataTable sectors;
            if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllSectorsAvailable)
            {
                sectors = TimeTrackLogic.Logic.DbMethods.GetTaskManagementSectors(ASPxComboBoxTasks.Value.ToString());
            }
            else
            {
                sectors = TimeTrackLogic.Logic.DbMethods.GetSectorsByUserAndTask(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, ASPxComboBoxTasks.Value.ToString());
            }
            ASPxComboBoxSector.TextField = "name";
            ASPxComboBoxSector.ValueField = "idSectors";
            ASPxComboBoxSector.DataSource = sectors.Copy();
            ASPxComboBoxSector.DataBind();
            ASPxComboBoxSector.Value = null;
        }

        /// <summary>
        /// The machines available in the chosen sector and the employees linked to this user and
        /// sector replace the old lists. Both selections are cleared so a choice made under the
        /// previous sector isn't saved.
        /// </summary>
        protected void ASPxComboBoxSector_ValueChanged(object sender, EventArgs e)
        {
            ASPxComboBoxMachines.TextField = "name";
            ASPxComboBoxMachines.ValueField = "idMachines";
            ASPxComboBoxMachines.DataSource = TimeTrackLogic.Logic.DbMethods.GetMachinesBySectorAvailable(ASPxComboBoxSector.Value.ToString());
            ASPxComboBoxMachines.DataBind();
            ASPxComboBoxMachines.Value = null;

            ASPxComboBoxEmployees.TextField = "name";
            ASPxComboBoxEmployees.ValueField = "idEmployees";
            ASPxComboBoxEmployees.DataSource = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesByUserAndSector(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, ASPxComboBoxSector.Value.ToString(), false);
            ASPxComboBoxEmployees.DataBind();
            ASPxComboBoxEmployees.Value = null;
        }
    }
}
