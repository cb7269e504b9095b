/*
 * Grants zone movement rights to every entry in idsValues. After the session check and per-request
 * captions, the first GET audits the view and fills the zone list box inside the drop-down from
 * GetZones. ButtonSave_Click sets the allowAllZones parameter to 1 or 0 for each entry. When it is
 * 0, it adds each selected zone the entry does not already have. The check box handler disables
 * the drop-down while all zones are allowed.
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
    public class PanelZones : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxCheckBox ASPxCheckBoxAllZones;
        protected ASPxLabel ASPxLabelNumberText;
        protected ASPxDropDownEdit ASPxDropDownEditZones;
        protected ASPxButton ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                var P = string.Format(Shared.Rm_GetString("ViewPage", ""), Shared.Rm_GetString("ZonesPanel", ""));
                var P_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ZonesPanel", "EN"));
                var P_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ZonesPanel", "FR"));
                var P_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ZonesPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P, P_EN, P_FR, P_ES, loggedIdUser, "Portal");

                // FindControl reaches the list box inside the drop-down's template; when it
                // returns null the list stays empty and Save skips both the selection check and
                // the zone inserts.
                ASPxListBox listBoxZones = (ASPxListBox)ASPxDropDownEditZones.FindControl("listBoxZones");
                if (listBoxZones != null)
                {
                    listBoxZones.DataSource = TimeTrackLogic.Logic.DbMethods.GetZones("", true);
                    listBoxZones.ValueField = "idZones";
                    listBoxZones.TextField = "name";

                    listBoxZones.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resx.Zones + ":"; ASPxCheckBoxAllZones.Text = Resx.AllowMovementsInAllZones;

            ButtonSave.Text = Resx.Confirm;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEditZones.FindControl("listBoxZones");
            // An empty selection is rejected only when "all zones" is unticked; ticking it makes
            // the list irrelevant.
            if (!ASPxCheckBoxAllZones.Checked && listBox != null && listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.SelectZone, "Error");
                return;
            }

            foreach (var item in idsValues)
            {
                // The flag is written for every entry, so ticking "all zones" changes only this
                // parameter and leaves existing zone rows in place.
                TimeTrackLogic.Logic.DbMethods.UpdateEmployeeParameter(item, "allowAllZones", ASPxCheckBoxAllZones.Checked ? "1" : "0");

                if (listBox != null && !ASPxCheckBoxAllZones.Checked)
                {
                    var dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesZones(item);

                    foreach (ListEditItem liTask in listBox.SelectedItems)
                    {
                        // Each selected zone id is matched against the entry's current rows; if
                        // the entry has zone A and A and B are selected, only B is inserted.
                        var sel = dt.Select(string.Format("idZones = '{0}'", liTask.Value));
                        if (sel != null && sel.Length == 0)
                            TimeTrackLogic.Logic.DbMethods.AddEmployeesZones(item, liTask.Value.ToString());
                    }
                }
            }

            if (!ASPxCheckBoxAllZones.Checked)
                ShowAlertBox(Resx.ZonesSuccess, "Success");
            else
                ShowAlertBox(Resx.ZonesSuccess2, "Success");
        }

        protected void ASPxCheckBoxAllZones_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the drop-down unusable while all zones are allowed, matching Save, which
            // ignores the selection in that case.
            if (ASPxCheckBoxAllZones.Checked)
            {
                ASPxDropDownEditZones.Enabled = false;
            }
            else
                ASPxDropDownEditZones.Enabled = true;
        }
    }
}
