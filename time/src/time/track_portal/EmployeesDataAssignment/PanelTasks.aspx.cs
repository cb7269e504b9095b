/*
 * Lets the user grant task permissions to every entry in idsValues at once. Page_Load checks the
 * session and sets captions on every request. On the first GET only, it writes a view audit entry
 * and fills the task list box inside the drop-down. ButtonSave_Click sets the allowAllTasks
 * parameter to 1, or sets it to 0 and adds the chosen tasks to each entry. The check box handler
 * disables the drop-down while "all tasks" is ticked.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.EmployeesDataAssignment
{
    public class PanelTasks : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxCheckBox ASPxCheckBoxAllTasks;
        protected ASPxLabel ASPxLabelNumberText;
        protected ASPxDropDownEdit ASPxDropDownEditTasks;
        protected ASPxButton ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Every later step dereferences TimeTrackLogic, so without it the user is sent to
            // login with the current path and the rest of the load is skipped.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }

            // Runs on postbacks too, so captions follow the current language on each request, not
            // only on first load.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                var P = string.Format(Shared.Rm_GetString("ViewPage", ""), Shared.Rm_GetString("TasksPanel", ""));
                var P_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TasksPanel", "EN"));
                var P_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TasksPanel", "FR"));
                var P_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TasksPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P, P_EN, P_FR, P_ES, loggedIdUser, "Portal");

                // The list box lives inside the drop-down's template and is reached through
                // FindControl; if it is not found, binding is skipped and no tasks are shown.
                ASPxListBox listBoxTasks = (ASPxListBox)ASPxDropDownEditTasks.FindControl("listBoxTasks");
                if (listBoxTasks != null)
                {
                    listBoxTasks.DataSource = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, loggedIdUser);
                    listBoxTasks.ValueField = "idTaskManagement";
                    listBoxTasks.TextField = "name";

                    listBoxTasks.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resx.Tasks + ":"; ASPxCheckBoxAllTasks.Text = Resx.AllowMovementsAllTasks;

            ButtonSave.Text = Resx.Confirm;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEditTasks.FindControl("listBoxTasks");
            // A task is required only when "all tasks" is unticked and the list box exists; with
            // the box ticked an empty selection is accepted.
            if (!ASPxCheckBoxAllTasks.Checked && listBox != null && listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.SelectTask, "Error");
                return;
            }

            foreach (var item in idsValues)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateEmployeeParameter(item, "allowAllTasks", ASPxCheckBoxAllTasks.Checked ? "1" : "0");

                if (listBox != null && !ASPxCheckBoxAllTasks.Checked)
                {
                    // Existing assignments are read once per entry so each selected task is
                    // inserted only if absent; tasks already assigned but not selected stay in
                    // place, since this loop only adds.
                    var dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesTaskManagement(item);

                    foreach (ListEditItem liTask in listBox.SelectedItems)
                    {
                        var sel = dt.Select(string.Format("idTaskManagement = '{0}'", liTask.Value));
                        if(sel != null && sel.Length == 0)
                            TimeTrackLogic.Logic.DbMethods.AddEmployeesTaskManagement(item, liTask.Value.ToString());
                    }
                }
            }

            if (!ASPxCheckBoxAllTasks.Checked)
                ShowAlertBox(Resx.TasksSuccess, "Success");
            else
                ShowAlertBox(Resx.TasksSuccess2, "Success");
        }

        protected void ASPxCheckBoxAllTasks_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxAllTasks.Checked)
            {
                ASPxDropDownEditTasks.Enabled = false;
            }
            else
                ASPxDropDownEditTasks.Enabled = true;
        }
    }
}
