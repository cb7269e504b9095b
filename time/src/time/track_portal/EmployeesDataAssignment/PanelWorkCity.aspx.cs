/*
 * Assigns one city of work to every entry in idsValues. Page_Load checks the session and sets
 * captions on every request. On the first GET only, it writes a view audit entry and binds the
 * city combo, preselecting Oids.oidCity. ButtonSave_Click checks that a city is chosen and calls
 * UpdateEmployeeWorkCity per entry; it writes no audit entry on save.
 */
using DevExpress.Web;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.EmployeesDataAssignment
{
    public class PanelWorkCity : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabelWorkCity;
        protected ASPxComboBox ASPxComboBoxWorkCity;
        protected ASPxButton ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                // When the session's logic object is gone the user is sent to login with the
                // current path, before any control or data access.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                var P = string.Format(Shared.Rm_GetString("ViewPage", ""), Shared.Rm_GetString("GenderPanel", ""));
                var P_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("GenderPanel", "EN"));
                var P_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("GenderPanel", "FR"));
                var P_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("GenderPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P, P_EN, P_FR, P_ES, loggedIdUser, "Portal");

                // Items are cleared before binding so cities are not stacked; the combo's value is
                // idCity and its text is name.
                ASPxComboBoxWorkCity.Items.Clear();
                ASPxComboBoxWorkCity.DataSource = TimeTrackLogic.Logic.DbMethods.getAllCities();
                ASPxComboBoxWorkCity.ValueField = "idCity";
                ASPxComboBoxWorkCity.TextField = "name";
                ASPxComboBoxWorkCity.DataBind();
                ASPxComboBoxWorkCity.Value = Oids.oidCity;
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelWorkCity.Text = Resx.CityOfWork + ":";

            ButtonSave.Text = Resx.Confirm;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // This requires a selected city; without one nothing is updated.
            if (ASPxComboBoxWorkCity.Value == null)
            {
                ShowAlertBox(Resx.RequiredFields + ": " + Resx.CityOfWork, "Error");
                return;
            }

            // The city id is converted to text once and applied unchanged to each entry.
            var city = ASPxComboBoxWorkCity.Value.ToString();

            foreach (var item in idsValues)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateEmployeeWorkCity(item, city);
            }

            // The success message also shows when idsValues is empty, as the loop then runs zero
            // times.
            ShowAlertBox(Resx.ChangedWithASuccess, "Success");
        }
    }
}
