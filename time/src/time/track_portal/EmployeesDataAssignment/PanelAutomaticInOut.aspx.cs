/*
 * Sets up automatic entry and exit movements for every id in idsValues over a date range. On the
 * first request Page_Load writes a view audit, sets both dates to today and the random time to
 * midnight, binds the movement types with entry-work preselected, and fills the days-to-repeat
 * list with all seven weekdays selected. ButtonSave_Click checks the range and the type, turns the
 * selected weekdays into a string such as "2;6;", and inserts one record per id with the same
 * settings. It then writes an audit whose text depends on the schedule checkbox. The checkbox
 * handler turns the type and hours inputs on or off.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using time.track.logic;
using time.track.utils;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelAutomaticInOut : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs on every request so control texts stay localized after postbacks.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                //PT, EN, FR, ES
                string logsPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("AutomaticInOutPanel", "PT"));
                string logsEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("AutomaticInOutPanel", "EN"));
                string logsFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("AutomaticInOutPanel", "FR"));
                string logsES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("AutomaticInOutPanel", "ES"));
                //Action
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logsPT, logsEN, logsFR, logsES, loggedIdUser, "Portal");

                ASPxDateEdit1.Date = DateTime.Now;
                ASPxDateEdit2.Date = DateTime.Now;
                // DateTime.Now.Date is today at 00:00, so the random time starts at a zero time of
                // day.
                ASPxTimeEditRandomTime.DateTime = DateTime.Now.Date;

                ASPxComboBoxEditType.DataSource = TimeTrackLogic.Logic.Parameters.AllAuxTab.MovimentsType;
                ASPxComboBoxEditType.TextField = "name";
                ASPxComboBoxEditType.ValueField = "idMovimentsType";
                ASPxComboBoxEditType.DataBind();
                // Parsing and reformatting puts the oid in the standard lowercase hyphenated Guid
                // form before it is set as the selected value; Guid.Parse throws if the oid is not
                // a valid Guid.
                ASPxComboBoxEditType.Value = Guid.Parse(Oids.oidMovimentsTypeEntryWork).ToString();

                try
                {
                    // The list box sits inside the drop-down's template, so it has to be found
                    // with FindControl; if it is not found, neither the days nor the drop-down
                    // text are set.
                    ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");

                    if (listBoxDaysToRepeat != null)
                    {
                        // The list is rebuilt only when it holds fewer than seven items, so a
                        // complete list is not bound again.
                        if (listBoxDaysToRepeat.Items.Count < 7)
                        {
                            listBoxDaysToRepeat.Items.Clear();

                            DataTable dtDayOfWeek = new DataTable();
                            // The id column is a string, so the numbers 1 to 7 are stored as "1"
                            // to "7". Sunday is 1 and Saturday is 7, and ButtonSave_Click uses the
                            // same numbering.
                            dtDayOfWeek.Columns.Add("id", typeof(string));
                            dtDayOfWeek.Columns.Add("name", typeof(string));
                            dtDayOfWeek.Rows.Add(1, time.track.logic.Resources.Localization.Resx.Sunday);
                            dtDayOfWeek.Rows.Add(2, time.track.logic.Resources.Localization.Resx.Monday);
                            dtDayOfWeek.Rows.Add(3, time.track.logic.Resources.Localization.Resx.Tuesday);
                            dtDayOfWeek.Rows.Add(4, time.track.logic.Resources.Localization.Resx.Wednesday);
                            dtDayOfWeek.Rows.Add(5, time.track.logic.Resources.Localization.Resx.Thursday);
                            dtDayOfWeek.Rows.Add(6, time.track.logic.Resources.Localization.Resx.Friday);
                            dtDayOfWeek.Rows.Add(7, time.track.logic.Resources.Localization.Resx.Saturday);
                            listBoxDaysToRepeat.DataSource = dtDayOfWeek;
                            listBoxDaysToRepeat.ValueField = "id";
                            listBoxDaysToRepeat.TextField = "name";
                            listBoxDaysToRepeat.DataBind();
                        }

                        listBoxDaysToRepeat.SelectAll();
                        // The text lists all seven day names, each followed by "; ", to match the
                        // select-all above.
                        ASPxDropDownEditDaysToRepeat.Text = time.track.logic.Resources.Localization.Resx.Sunday + "; " + time.track.logic.Resources.Localization.Resx.Monday + "; " + time.track.logic.Resources.Localization.Resx.Tuesday + "; " + time.track.logic.Resources.Localization.Resx.Wednesday + "; " + time.track.logic.Resources.Localization.Resx.Thursday + "; " + time.track.logic.Resources.Localization.Resx.Friday + "; " + time.track.logic.Resources.Localization.Resx.Saturday + "; ";
                    }
                }
                catch (Exception erro)
                {
                    // Any failure while building the day list is logged with an empty message, and
                    // the page still loads without the list.
                    time.track.utils.Shared.Log.Error("", erro);
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
            ASPxCheckBoxSchedule.Text = time.track.logic.Resources.Localization.Resx.AccordingToSchedule;
            ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Confirm;
            ASPxLabelType.Text = time.track.logic.Resources.Localization.Resx.MovementType + ":";
            ASPxLabelWorkHours.Text = time.track.logic.Resources.Localization.Resx.Hour + ":";

            ASPxCheckBoxOnlyAddIfHaveMovements.Text = time.track.logic.Resources.Localization.Resx.OnlyAddsMovementsIfThereAreDeviceMovements;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 on a bool gives 1 when the box is checked and 0 when it is not.
            int sch =Convert.ToInt32(ASPxCheckBoxSchedule.Checked);
            string type = Convert.ToString(ASPxComboBoxEditType.Value);
            string workTime = ASPxTextBoxWorkHours.Text;
            DateTime dataIni = ASPxDateEdit1.Date;
            DateTime dataEnd = ASPxDateEdit2.Date;

            // Equal dates pass the check, which gives a single-day range.
            if (dataIni > dataEnd)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.StartingDateMustBePriorToEndDate, "Error", "");
                return;
            }

            // A movement type is needed only when the schedule is not followed. With the schedule
            // checked and no item selected, Convert.ToString(null) above leaves type as "".
            if (!ASPxCheckBoxSchedule.Checked && ASPxComboBoxEditType.SelectedItem == null)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectMovimentType, "Error", "");
                return;
            }

            // Stays empty if the list box cannot be found.
            string daysToRepeat = string.Empty;

            ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");

            if (listBoxDaysToRepeat != null)
            {
                // The indexes 0 to 6 rely on the Sunday-to-Saturday order built in Page_Load. For
                // example, selecting Monday and Friday gives "2;6;".
                if (listBoxDaysToRepeat.Items[0].Selected)
                    daysToRepeat += "1;";
                if (listBoxDaysToRepeat.Items[1].Selected)
                    daysToRepeat += "2;";
                if (listBoxDaysToRepeat.Items[2].Selected)
                    daysToRepeat += "3;";
                if (listBoxDaysToRepeat.Items[3].Selected)
                    daysToRepeat += "4;";
                if (listBoxDaysToRepeat.Items[4].Selected)
                    daysToRepeat += "5;";
                if (listBoxDaysToRepeat.Items[5].Selected)
                    daysToRepeat += "6;";
                if (listBoxDaysToRepeat.Items[6].Selected)
                    daysToRepeat += "7;";
            }

            // Each id gets its own insert with identical arguments. The second-last date argument
            // is the day before the start, so a start on the 10th passes the 9th.
            foreach (string id in idsValues)
            {
                TimeTrackLogic.Logic.DbMethods.InsertEmployeesAutomaticInsOuts(id, sch, type, workTime, dataIni, dataEnd, 1, Convert.ToInt32(true), daysToRepeat, dataIni.AddDays(-1), ASPxCheckBoxOnlyAddIfHaveMovements.Checked, ASPxTimeEditRandomTime.DateTime, ASPxCheckBoxaddBreakMovements.Checked, ASPxCheckBoxaddEntryExitMovements.Checked);
            }

            // Joins numbersValues with ", ", so the values 12 and 15 become "12, 15" for the audit
            // text.
            string names = "";
            foreach (string name in numbersValues)
            {
                if (names != "")
                    names += ", ";
                names += name;
            }

            // The schedule message omits type and hours. The other message uses SelectedItem.Text,
            // which is non-null here because the check above returns when it is null and the
            // schedule is unchecked.
            if (ASPxCheckBoxSchedule.Checked)
            {
                //PT, EN, FR, ES
                string logPT = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOut", "PT"), ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                string logEN = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOut", "EN"), ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                string logFR = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOut", "FR"), ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                string logES = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOut", "ES"), ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                //Action
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            }
            else
            {
                //PT, EN, FR, ES
                string logPT = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOutNotChecked", "PT"), ASPxComboBoxEditType.SelectedItem.Text, ASPxTextBoxWorkHours.Text, ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                string logEN = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOutNotChecked", "EN"), ASPxComboBoxEditType.SelectedItem.Text, ASPxTextBoxWorkHours.Text, ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                string logFR = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOutNotChecked", "FR"), ASPxComboBoxEditType.SelectedItem.Text, ASPxTextBoxWorkHours.Text, ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                string logES = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsAutomaticInOutNotChecked", "ES"), ASPxComboBoxEditType.SelectedItem.Text, ASPxTextBoxWorkHours.Text, ASPxDropDownEditDaysToRepeat.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, names);
                //Action
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            }

            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AutomaticInOutSuccess, "Success", "");
        }

        /// <summary>
        /// Only enables or disables the inputs; any values they already hold are still read by
        /// ButtonSave_Click.
        /// </summary>
        protected void ASPxCheckBoxSchedule_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxSchedule.Checked)
            {
                ASPxTextBoxWorkHours.Enabled = false;
                ASPxComboBoxEditType.Enabled = false;
            }
            else
            {
                ASPxTextBoxWorkHours.Enabled = true;
                ASPxComboBoxEditType.Enabled = true;
            }
        }

    }
}
