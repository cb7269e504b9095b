/*
 * Records one training event for every entry in idsValues and audits it. Page_Load checks the
 * session, sets all captions on every request and, on the first GET only, audits the page view and
 * defaults the date to now. ButtonSave_Click requires a name and reads the form into local values.
 * It calls addTraining once per entry with identical data. Then it builds one audit text per
 * language that also lists the values of numbersValues.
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
    public class PanelTraining : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabel2;
        protected ASPxTextBox ASPxTextBox1;
        protected ASPxCheckBox ASPxCheckBoxSchedule;
        protected ASPxLabel ASPxLabelDate;
        protected ASPxDateEdit ASPxDateEditTrainingDate;
        protected ASPxLabel ASPxLabel3;
        protected ASPxTextBox ASPxTextBox3;
        protected ASPxLabel ASPxLabel5;
        protected ASPxTextBox ASPxTextBox5;
        protected ASPxLabel ASPxLabel7;
        protected ASPxTextBox ASPxTextBox7;
        protected ASPxLabel ASPxLabel9;
        protected ASPxTextBox ASPxTextBox9;
        protected ASPxLabel ASPxLabelDescr;
        protected ASPxTextBox ASPxTextBox2;
        protected ASPxCheckBox ASPxCheckBox1;
        protected ASPxLabel ASPxLabelWorkHours;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected ASPxTextBox ASPxTextBoxWorkHours;
        protected ASPxLabel ASPxLabel4;
        protected ASPxTextBox ASPxTextBox4;
        protected ASPxLabel ASPxLabel6;
        protected ASPxTextBox ASPxTextBox6;
        protected ASPxLabel ASPxLabel8;
        protected ASPxTextBox ASPxTextBox8;
        protected ASPxLabel ASPxLabel10;
        protected ASPxTextBox ASPxTextBox10;
        protected ASPxButton ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                // With no logic object the user goes to login with the current path, before any
                // control or data access.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                var P = string.Format(Shared.Rm_GetString("ViewPage", ""), Shared.Rm_GetString("TrainingPanel", ""));
                var P_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TrainingPanel", "EN"));
                var P_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TrainingPanel", "FR"));
                var P_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TrainingPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P, P_EN, P_FR, P_ES, loggedIdUser, "Portal");
                // Only the first load sets the current date, so a date the user picks survives
                // postbacks.
                ASPxDateEditTrainingDate.Date = DateTime.Now;
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabel2.Text = Resx.Name + ":";
            ASPxLabelDescr.Text = Resx.Description + ":";
            ASPxLabelDate.Text = Resx.Date + ":";
            ASPxCheckBoxSchedule.Text = Resx.Efficiency;
            ASPxCheckBox1.Text = Resx.Present;
            ButtonSave.Text = Resx.Confirm;
            ASPxLabelWorkHours.Text = Resx.NHours + ":";

            ASPxLabel3.Text = Resx.Area + ":";
            ASPxLabel5.Text = Resx.Schedule + ":";
            ASPxLabel7.Text = Resx.Certificado + ":";
            ASPxLabel9.Text = Resx.EntityName + ":";
            ASPxLabel4.Text = Resx.Iniciative + ":";
            ASPxLabel6.Text = Resx.TrainEntity + ":";
            ASPxLabel8.Text = Resx.Theme + ":";
            ASPxLabel10.Text = Resx.Value + ":";
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Name is the only field checked here; every other field may be left empty.
            if (ASPxTextBox1.Text == "")
            {
                ShowAlertBox(Resx.Add_name, "Error");
                return;
            }

            var name = ASPxTextBox1.Text;
            var dt = ASPxDateEditTrainingDate.Date;
            var descr = ASPxTextBox2.Text;
            // Parses the h:mm text into minutes: "1:30" splits into "1" and "30", giving 1*60+30 =
            // 90; "2" gives 120, ":45" gives 45 and an empty box gives 0. A part that is not a
            // number makes Convert.ToInt32 throw.
            var s = ASPxTextBoxWorkHours.Text.Split(':');
            var hours = (s[0] == "" ? 0 : Convert.ToInt32(s[0]) * 60) + (s.Length > 1 && s[1] != "" ? Convert.ToInt32(s[1]) : 0);
            var p1 = ASPxCheckBox1.Checked;
            var p2 = ASPxCheckBoxSchedule.Checked;
            // The boxes are read out of numeric order: v1 box 3 (Area), v2 box 4 (Iniciative), v3
            // box 5 (Schedule), v4 box 9 (EntityName), v5 box 7 (Certificado), v6 box 8 (Theme),
            // v7 box 6 (TrainEntity), v8 box 10 (Value); this order is passed to both addTraining
            // and the audit format.
            var v1 = ASPxTextBox3.Text;
            var v2 = ASPxTextBox4.Text;
            var v3 = ASPxTextBox5.Text;
            var v4 = ASPxTextBox9.Text;
            var v5 = ASPxTextBox7.Text;
            var v6 = ASPxTextBox8.Text;
            var v7 = ASPxTextBox6.Text;
            var v8 = ASPxTextBox10.Text;

            // Every entry gets the same values, including the same minute count and both flags; no
            // existing training is looked up first.
            foreach (var item in idsValues)
            {
                TimeTrackLogic.Logic.DbMethods.addTraining(item, name, dt, descr, hours, p1, p2, v1, v2, v3, v4, v5, v6, v7, v8);
            }

            // Joins numbersValues with commas, so 12 and 15 become "12, 15", for the audit text.
            var sVal = "";
            foreach (var item in numbersValues)
            {
                if (sVal != "")
                    sVal += ", ";
                sVal += item;
            }

            var sVal_PT = "";
            var sVal_EN = "";
            var sVal_FR = "";
            var sVal_ES = "";
            // Each ticked flag appends its localized name plus ", ", so with both ticked the text
            // ends in a separator; with neither ticked it stays empty.
            if (ASPxCheckBox1.Checked)
            {
                sVal_PT += Shared.Rm_GetString("Present", "") + ", ";
                sVal_EN += Shared.Rm_GetString("Present", "EN") + ", ";
                sVal_FR += Shared.Rm_GetString("Present", "FR") + ", ";
                sVal_ES += Shared.Rm_GetString("Present", "ES") + ", ";
            }
            if (ASPxCheckBoxSchedule.Checked)
            {
                sVal_PT += Shared.Rm_GetString("Efficiency", "") + ", ";
                sVal_EN += Shared.Rm_GetString("Efficiency", "EN") + ", ";
                sVal_FR += Shared.Rm_GetString("Efficiency", "FR") + ", ";
                sVal_ES += Shared.Rm_GetString("Efficiency", "ES") + ", ";
            }

            // Placeholders: {0} name, {1} description, {2} flags, {3} date as displayed, {4} hours
            // as typed rather than the minute count, {5} to {12} v1 to v8, {13} the joined
            // numbers; the same arguments fill each language's template so one audit entry holds
            // all four.
            var P1 = string.Format(Shared.Rm_GetString("DataAttribsTraining", ""), name, descr, sVal_PT, ASPxDateEditTrainingDate.Text, ASPxTextBoxWorkHours.Text, v1, v2, v3, v4,v5,v6,v7,v8,sVal);
            var P1_EN = string.Format(Shared.Rm_GetString("DataAttribsTraining", "EN"), name, descr, sVal_EN, ASPxDateEditTrainingDate.Text, ASPxTextBoxWorkHours.Text, v1, v2, v3, v4, v5, v6, v7, v8, sVal);
            var P1_FR = string.Format(Shared.Rm_GetString("DataAttribsTraining", "FR"), name, descr, sVal_FR, ASPxDateEditTrainingDate.Text, ASPxTextBoxWorkHours.Text, v1, v2, v3, v4, v5, v6, v7, v8, sVal);
            var P1_ES = string.Format(Shared.Rm_GetString("DataAttribsTraining", "ES"), name, descr, sVal_ES, ASPxDateEditTrainingDate.Text, ASPxTextBoxWorkHours.Text, v1, v2, v3, v4, v5, v6, v7, v8, sVal);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, P1, P1_EN, P1_FR, P1_ES, loggedIdUser, "Portal");

            ShowAlertBox(Resx.TrainingSuccess, "Success");
        }
    }
}
