/*
 * Serves a simpler panel where the logged employee adds a movement for themselves in the current
 * task sector and sector, optionally with machines from listBox. Page_Load fills listBox on the
 * first full load. ButtonSave_Click refuses a second movement of the same employee and then writes
 * the employee movement. It then writes a separate movement for each selected machine, unless a
 * single machine was joined to the employee movement.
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
    public class PanelAddSectorsMovementsSimple : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabelDep;
        protected ASPxListBox listBox;
        protected ASPxLabel ASPxLabelobservations;
        protected ASPxMemo ASPxMemoobservations;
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

            // First full load only: write the audit entry in four languages and bind the machines
            // available to the current sector.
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
            DataTable machines = TimeTrackLogic.Logic.DbMethods.GetMachinesBySectorAvailable(idSectorsMovements);
            listBox.Items.Clear();
            listBox.DataSource = machines;
            listBox.ValueField = "idMachines";
            listBox.TextField = "name";
            listBox.DataBind();
        }

        private void loadLanguageResources()
        {
            // Set Language
            setLanguageFromSelect();
            
            ButtonSave.Text = Resx.Save;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            string isNoLoginMachine = "";
            // Duplicate guard: any existing movement of the logged employee for this task sector
            // and sector stops the save before anything is written.
            DataTable dtEmpMov = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements(loggedIdEmployees, "", idTaskManagementSectors, idSectorsMovements);
            if (dtEmpMov != null && dtEmpMov.Rows.Count > 0)
            {
                ShowAlertBox("Já tem um movimento para esta tarefa, neste setor!", "Warning", "");
                return;
            }

            // With exactly one machine selected and its canWorkWithoutEmployee false, the machine
            // travels on the employee movement instead of getting its own.
            if (listBox.SelectedItems.Count == 1)
            {
                DataTable machin = TimeTrackLogic.Logic.DbMethods.getMachineById(listBox.SelectedItems[0].Value.ToString());
                if (machin != null && machin.Rows.Count > 0 && !Convert.ToBoolean(machin.Rows[0]["canWorkWithoutEmployee"]))
                {
                    isNoLoginMachine = listBox.SelectedItems[0].Value.ToString();
                }
            }

            // The employee movement runs from one second before now to now, and its machine
            // argument is empty when nothing was paired. The approval argument is true only when
            // NeedTaskManagementSectorsMovementsApproval is false.
            TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment("-1", idTaskManagementSectors, loggedIdEmployees, isNoLoginMachine, idSectorsMovements, loggedIdEmployees, loggedIdEmployees, DateTime.Now.AddSeconds(-1), DateTime.Now, "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
            ShowAlertBox(Resx.MovementAddedSuccessfully, "Success", "");
            // Runs only when nothing was paired. Each selected machine is checked for an existing
            // movement in this task sector and sector. A machine that already has one is skipped
            // with a warning, and the rest get their own movement starting and ending now. With no
            // selection the loop writes nothing.
            if (isNoLoginMachine == "")
            {
                foreach (DevExpress.Web.ListEditItem li in listBox.SelectedItems)
                {
                    dtEmpMov = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements("", li.Value.ToString(), idTaskManagementSectors, idSectorsMovements);
                    if (dtEmpMov != null && dtEmpMov.Rows.Count > 0)
                    {
                        ShowAlertBox("Já tem um movimento da máquina " + li.Text + " para esta tarefa, neste setor!", "Warning", "");
                    }
                    else
                    {
                        TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment("-1", idTaskManagementSectors, "", li.Value.ToString(), idSectorsMovements, loggedIdEmployees, loggedIdEmployees, DateTime.Now, DateTime.Now, "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
                    }
                }
            }
        }
    }
}
