/*
 * Sets the vacation balance for one year on every entry in idsValues. Page_Load checks the session
 * and sets captions on each request. On the first GET, it audits the view and fills the year combo
 * from Parameters.Years. ButtonSave_Click creates or updates a per-year resume row for each entry
 * from the two spin edits, the code and the notes. It marks each row manually classified, then
 * writes a four-language audit entry listing the values of numbersValues.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track_portal.EmployeesDataAssignment
{
    public class PanelVacations : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxButton ButtonSave;
        protected ASPxLabel ASPxLabelYear;
        protected ASPxComboBox ASPxComboBoxYear;
        protected ASPxLabel ASPxLabel1;
        protected ASPxSpinEdit ASPxSpinEdit1;
        protected ASPxLabel ASPxLabel2;
        protected ASPxTextBox ASPxTextBox1;
        protected ASPxLabel ASPxLabelNumberDaysActual;
        protected ASPxSpinEdit ASPxSpinEditNumberDaysActual;
        protected ASPxLabel ASPxLabel3;
        protected ASPxTextBox ASPxTextBox3;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                var P = string.Format(Shared.Rm_GetString("ViewPage", ""), Shared.Rm_GetString("VacationsPanel", ""));
                var P_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("VacationsPanel", "EN"));
                var P_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("VacationsPanel", "FR"));
                var P_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("VacationsPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P, P_EN, P_FR, P_ES, loggedIdUser, "Portal");

                // Clearing before AddRange keeps the years from being appended twice; the item at
                // index 10 of Parameters.Years is then selected by default.
                ASPxComboBoxYear.Items.Clear();
                ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
                ASPxComboBoxYear.SelectedIndex = 10;
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ButtonSave.Text = Resx.Confirm;

            ASPxLabelYear.Text = Resx.Year + ":";
            ASPxLabel1.Text = Resx.NoOfDaysNotUsedInThePreviousYear + ":";
            ASPxLabelNumberDaysActual.Text = Resx.NoDaysToUseInTheCurrentYear + ":";
            ASPxLabel3.Text = Resx.Code + ":";
            ASPxLabel2.Text = Resx.Notes + ":";
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // The selected item's value is converted to an integer year once and used for every
            // entry.
            var year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
            var v = ASPxTextBox3.Text;
            var notes = ASPxTextBox1.Text;

            foreach (var item in idsValues)
            {
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(item, year);

                // No row for this year means a new resume is created; otherwise only the first
                // returned row is updated.
                if(dt == null || dt.Rows.Count == 0)
                {
                    // Spin values go through SharedUtils.GetDouble with 0 as second argument; the
                    // literal 0 sits in the slot that the update below fills from the row's "used"
                    // column.
                    var idVacationsResume = TimeTrackLogic.Logic.DbMethods.AddVacationsResume(item, year, SharedUtils.GetDouble(ASPxSpinEditNumberDaysActual.Value, 0), 0, 
                        SharedUtils.GetDouble(ASPxSpinEdit1.Value, 0), v, notes, true);

                    // An id of "-1" is treated as a failed insert, and then no row is flagged as
                    // manually classified.
                    if (idVacationsResume != "-1")
                        TimeTrackLogic.Logic.DbMethods.UpdateVacationsResumeManualyClassified(idVacationsResume, true);
                }
                else
                {
                    // The stored "used" value is read back and passed through, so changing the
                    // balance keeps the days already recorded as used.
                    TimeTrackLogic.Logic.DbMethods.UpdateVacationsResume(dt.Rows[0]["idVacationsResume"].ToString(), item, year, SharedUtils.GetDouble(ASPxSpinEditNumberDaysActual.Value, 0), 
                        SharedUtils.GetDouble(dt.Rows[0]["used"], 0), SharedUtils.GetDouble(ASPxSpinEdit1.Value, 0), v, notes);

                    TimeTrackLogic.Logic.DbMethods.UpdateVacationsResumeManualyClassified(dt.Rows[0]["idVacationsResume"].ToString(), true);
                }
            }

            var sVal = "";
            foreach (var item in numbersValues)
            {
                if (sVal != "")
                    sVal += ", ";
                sVal += item;
            }

            // {0} year text, {1} current-year days, {2} previous-year days, {3} code, {4} notes,
            // {5} the joined numbers, formatted against each language's template for one audit
            // entry.
            var P1 = string.Format(Shared.Rm_GetString("DataAttribsVacations", ""), ASPxComboBoxYear.SelectedItem.Text, ASPxSpinEditNumberDaysActual.Text, ASPxSpinEdit1.Text, v, notes, sVal);
            var P1_EN = string.Format(Shared.Rm_GetString("DataAttribsVacations", "EN"), ASPxComboBoxYear.SelectedItem.Text, ASPxSpinEditNumberDaysActual.Text, ASPxSpinEdit1.Text, v, notes, sVal);
            var P1_FR = string.Format(Shared.Rm_GetString("DataAttribsVacations", "FR"), ASPxComboBoxYear.SelectedItem.Text, ASPxSpinEditNumberDaysActual.Text, ASPxSpinEdit1.Text, v, notes, sVal);
            var P1_ES = string.Format(Shared.Rm_GetString("DataAttribsVacations", "ES"), ASPxComboBoxYear.SelectedItem.Text, ASPxSpinEditNumberDaysActual.Text, ASPxSpinEdit1.Text, v, notes, sVal);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P1, P1_EN, P1_FR, P1_ES, loggedIdUser, "Portal");

            ShowAlertBox(Resx.VacationsSuccess, "Success");
        }
    }
}
