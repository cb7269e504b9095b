/*
 * Lets a user with the change-work-plan function pick an employee and a date, see which daily
 * schedule applies, and replace it with another schedule for that day. Page_Load checks session
 * and permission, audits the view and, on the first request, fills the employee and schedule
 * lists. The employee and date handlers call LoadSchedulesTime, which leaves the reference
 * schedule id and any existing change id in sessionIdPrimarySchedule and sessionIdSchedulesChange.
 * ButtonChange_Click relies on those values from the last lookup to choose between deleting,
 * updating or adding a change, auditing each in four languages.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using System.Data;
using DevExpress.XtraReports.UI;

namespace time.track.portal
{
    public partial class Schedules_ChangeWorkPlane : BasePage
    {
        /// <summary>
        /// Working copy of the logged user's employee table. It is filled only by LoadInitialData
        /// on the first request, so on later postbacks it is still the empty table created here.
        /// </summary>
        private DataTable employees = new DataTable();

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session: the user is redirected to
            // login with this page's local path, and nothing else in Page_Load runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions are set on every request, postbacks included, and before the permission
            // check, so they are already in place when the alert below is shown.
            this.loadLanguageResources();
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalChangeWorkPlan))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Auditing, the access log and list binding happen only on the initial request, not on
            // callbacks or postbacks, so one visit is audited once and the lists are built once.
            if (!IsCallback && !IsPostBack)
            {
                // The same audit text is built in Portuguese, English, French and Spanish by
                // filling each language's ViewPage pattern with that language's page title; all
                // four go to addSystemAudit together.
                string viewPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ChangesInTheWorkPlan", "PT"));
                string viewEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ChangesInTheWorkPlan", "EN"));
                string viewFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ChangesInTheWorkPlan", "FR"));
                string viewES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ChangesInTheWorkPlan", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewPT, viewEN, viewFR, viewES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitialData();
                // The old schedule is display-only; its id is kept in tbIdOldSchedule, which
                // ButtonChange_Click reads.
                ASPxTextBoxOldSchedule.Enabled = false;
            }
        }

        private void loadLanguageResources()
        {
            this.setLanguageFromSelect();

            Label28.Text = Resx.ChangesInTheWorkPlan;

            ASPxLabelEmployee.Text = Resx.Employee + ":";
            ASPxLabelDate.Text = Resx.Date + ":";
            ASPxButtonAddDaillyPlan.Text = Resx.AddDailyPlan;
            Label12.Text = Resx.Alteration;
            ASPxLabelOldSchedule.Text = Resx.OldDailyPlan;
            ASPxLabelNewSchedule.Text = Resx.NewDailyPlan;
            ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
            ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Cancel;
        }

        /// <summary>
        /// Resets both change ids to "0", the value the rest of the page reads as none found. It
        /// then builds an id/name table from the logged employee's employee list for the employee
        /// combo and binds the new-schedule combo to loadSchedules. LoadSchedulesTime later looks
        /// schedule names up in dtSchedules, so this has to have run first.
        /// </summary>
        private void LoadInitialData()
        {
            sessionIdSchedulesChange = "0";
            sessionIdPrimarySchedule = "0";

            employees = loggedEmployeeEmployees.Copy();

            DataTable dtEmployee = new DataTable();
            dtEmployee.Columns.Add("id", typeof(string));
            dtEmployee.Columns.Add("name", typeof(string));

            // Each row copies idEmployees and name as strings; an empty employee table gives an
            // empty combo.
            for (int i = 0; i < employees.Rows.Count; i++)
            {
                string id = employees.Rows[i]["idEmployees"].ToString();
                string name = "";
                name += employees.Rows[i]["name"].ToString();


                dtEmployee.Rows.Add(new object[] { id, name });
            }

            ASPxComboBoxEmployee.TextField = "name";
            ASPxComboBoxEmployee.ValueField = "id";
            ASPxComboBoxEmployee.DataSource = dtEmployee;
            ASPxComboBoxEmployee.DataBind();

            // No schedule is loaded here: the date is still unset, and both change handlers return
            // early until an employee and a date are chosen.
            ASPxComboBoxEmployee.SelectedIndex = 0;

            dtEmpl = employees;

            dtSchedules = new DataTable();
            dtSchedules = loadSchedules();

            ASPxComboBoxNewSchedule.ValueField = "idSchedules";
            ASPxComboBoxNewSchedule.TextField = "name";
            ASPxComboBoxNewSchedule.DataSource = dtSchedules;
            ASPxComboBoxNewSchedule.DataBind();
        }

        /// <summary>
        /// Gets the schedules for the logged departments and adds entryHour2 and exitHour2 TimeSpan
        /// columns that hold only the time of day from columns 3 and 4. A value that
        /// Convert.ToDateTime rejects, such as DBNull, becomes default(DateTime) and so reads
        /// 00:00:00; a value of 08:30 on any date gives 08:30:00.
        /// </summary>
        public DataTable loadSchedules()
        {
            DataTable dtSchedules = TimeTrackLogic.Logic.DbMethods.getAllSchedules(loggedListDepartments, true);

            dtSchedules.Columns.Add("entryHour2", typeof(System.TimeSpan));
            dtSchedules.Columns.Add("exitHour2", typeof(System.TimeSpan));

            for (int i = 0; i < dtSchedules.Rows.Count; i++)
            {
                DateTime entryHour;
                DateTime exitHour;

                try
                {
                    // Columns 3 and 4 are read by position, so the column order returned by
                    // getAllSchedules must keep these values there.
                    entryHour = Convert.ToDateTime(dtSchedules.Rows[i][3]);
                }
                catch (Exception)
                {
                    entryHour = default(DateTime);
                }

                try
                {
                    exitHour = Convert.ToDateTime(dtSchedules.Rows[i][4]);
                }
                catch (Exception)
                {
                    exitHour = default(DateTime);
                }

                dtSchedules.Rows[i]["entryHour2"] = convertDateTimeToTimeSpan(entryHour);
                dtSchedules.Rows[i]["exitHour2"] = convertDateTimeToTimeSpan(exitHour);
            }

            return dtSchedules;
        }

        /// <summary>
        /// Works out which schedule applies to an employee on a day and shows it. Both ids are
        /// reset to "0" first, so values from an earlier employee or date never reach
        /// ButtonChange_Click. The reference schedule comes first, and an existing change for that
        /// date then overrides what is shown.
        /// </summary>
        private void LoadSchedulesTime(string idEmployee, DateTime selectedDate)
        {
            sessionIdPrimarySchedule = "0";
            sessionIdSchedulesChange = "0";

            //Horario de referência
            DataTable dtSchedule = TimeTrackLogic.Logic.DbMethods.GetEmployeeScheduleFromDate(idEmployee, selectedDate);
            // If several rows come back, only the first one is used.
            if (dtSchedule != null && dtSchedule.Rows.Count > 0)
            {
                sessionIdPrimarySchedule = dtSchedule.Rows[0]["idSchedules"].ToString();
            }

            //Horário de escala
            DataTable dtScheduleChange = TimeTrackLogic.Logic.DbMethods.GetEmployeeScheduleChangeFromDate(idEmployee, selectedDate);

            if (dtScheduleChange != null && dtScheduleChange.Rows.Count != 0)
            {
                sessionIdSchedulesChange = dtScheduleChange.Rows[0]["idSchedulesChange"].ToString();

                // For display, the change overrides the reference schedule: dtSchedule becomes the
                // change's idScheduleAfter schedule, while sessionIdPrimarySchedule still holds
                // the reference id.
                dtSchedule = TimeTrackLogic.Logic.DbMethods.GetSchedule(dtScheduleChange.Rows[0]["idScheduleAfter"].ToString());
            }

            //Horário de consulta
            ASPxTextBoxOldSchedule.Text = string.Empty;
            // Both fields are cleared first, so a day with no schedule, or a schedule missing from
            // dtSchedules, shows nothing instead of the previous selection.
            tbIdOldSchedule.Text = string.Empty;
            if (dtSchedule != null && dtSchedule.Rows.Count > 0)
            {
                string idSchedule = dtSchedule.Rows[0]["idSchedules"].ToString();

                // The name is found by matching the id against the schedules loaded for the
                // new-schedule list; if there is no match the old text box stays empty.
                foreach (DataRow row in dtSchedules.Rows)
                {
                    if (row["idSchedules"].ToString() == idSchedule)
                    {
                        ASPxTextBoxOldSchedule.Text = row["name"].ToString();
                        tbIdOldSchedule.Text = idSchedule.ToString();
                    }

                }
                // A schedule id equal to Oids.oidSchedules brings up the no-schedule warning; the
                // name and id above are still filled if that id is in the list.
                if (idSchedule == Oids.oidSchedules)
                {
                    ShowAlertBox(Resx.TheEmployeeHasNoScheduledForTheSelectedDay, "Warning", "");
                }
            }
        }

        /// <summary>
        /// Keeps only the time of day and drops the date, so 17:45:10 on any day gives 17:45:10 and
        /// default(DateTime) gives zero.
        /// </summary>
        private TimeSpan convertDateTimeToTimeSpan(DateTime value)
        {
            return new TimeSpan(value.Hour, value.Minute, value.Second);
        }

        /// <summary>
        /// Reloads the shown schedule when the employee changes, but only once a date is set as
        /// well. A missing selection throws inside the try, the empty catch leaves id as "0", and
        /// the method returns.
        /// </summary>
        protected void ASPxComboBoxEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = "0";
            try
            {
                id = ASPxComboBoxEmployee.SelectedItem.Value.ToString();
            }
            catch (Exception)
            {
            }

            if (id == "0" || ASPxDateEdit1.Date == default(DateTime))
            {
                return;
            }

            LoadSchedulesTime(id, ASPxDateEdit1.Date);
        }

        /// <summary>
        /// Works like the employee handler and also controls the Save button for the chosen day.
        /// </summary>
        protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
        {
            DateTime date = ASPxDateEdit1.Date;
            string id = "0";

            try
            {
                id = ASPxComboBoxEmployee.SelectedItem.Value.ToString();
            }
            catch (Exception)
            {
            }

            if (id == "0" || date == default(DateTime))
            {
                return;
            }

            LoadSchedulesTime(id, date);

            // Comparing the dates as yyyy-MM-dd strings ignores the time, so any time today
            // disables ButtonSave. Past dates leave it enabled and are refused later by
            // ButtonChange_Click.
            if (ASPxDateEdit1.Date.ToString("yyyy-MM-dd") == DateTime.Now.ToString("yyyy-MM-dd"))
            {
                ShowAlertBox(Resx.YouCanNotMakeChangesToThePresentDay, "Info", "");
                ButtonSave.Enabled = false;
            }
            else
            {
                ButtonSave.Enabled = true;
            }
        }

        protected void ButtonAddSchedule_Click(object sender, EventArgs e)
        {
            // Leaves this page for schedule creation without saving anything here.
            Response.Redirect("../Schedules/AddSchedules.aspx");
        }

        /// <summary>
        /// Saves the chosen new schedule for the employee and date. Returning in Page_Load does not
        /// stop this event, so the permission is checked again here. The ids left by
        /// LoadSchedulesTime decide the path: the reference schedule with an existing change
        /// deletes that change; otherwise an existing change is updated and a missing one is added.
        /// </summary>
        protected void ButtonChange_Click(object sender, EventArgs e)
        {
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalChangeWorkPlan))
            {
                return;
            }

            DateTime date = ASPxDateEdit1.Date;
            string idEmployee;
            string idOldSchedule;

            try
            {
                idEmployee = ASPxComboBoxEmployee.SelectedItem.Value.ToString();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                idOldSchedule = tbIdOldSchedule.Text.ToString();
            }
            catch (Exception)
            {
                return;
            }

            // Only calendar days after today may be changed.
            if (date.Date < DateTime.Today.AddDays(1))
            {
                // The rule traced: if today is day 10, AddDays(1) gives day 11, so day 10 and
                // earlier get this alert and day 11 or later carries on.
                ShowAlertBox(Resx.TheDateOfTheAlterationCannotBePriorTheTheDayFollowingTheCurrentDate, "Warning", "");
                return;
            }

            if (ASPxComboBoxNewSchedule.SelectedItem == null)
            {
                return;
            }

            // Choosing the reference schedule again returns the day to its normal plan. If a
            // change exists it is deleted rather than updated, the stored id is reset to "0", and
            // an update audit is written. With no change, execution continues into the add branch
            // below.
            if (ASPxComboBoxNewSchedule.SelectedItem.Value.ToString() == sessionIdPrimarySchedule)
            {
                if (sessionIdSchedulesChange != "0")
                {
                    TimeTrackLogic.Logic.DbMethods.DelSchedulesChanges(sessionIdSchedulesChange);
                    sessionIdSchedulesChange = "0";
                    string delPT = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "PT"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                    string delEN = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "EN"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                    string delFR = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "FR"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                    string delES = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "ES"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, delPT, delEN, delFR, delES, loggedIdUser, "Portal");
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");
                    return;
                }
            }

            // An existing change is updated in place, and a return value of 0 counts as success.
            // The audit entry is written before the update runs, so it is recorded whatever the
            // result.
            if (sessionIdSchedulesChange != "0")
            {
                string viewPT = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "PT"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                string viewEN = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "EN"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                string viewFR = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "FR"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                string viewES = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "ES"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, viewPT, viewEN, viewFR, viewES, loggedIdUser, "Portal");
                if (TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChanges(sessionIdSchedulesChange, date, idEmployee, ASPxComboBoxNewSchedule.SelectedItem.Value.ToString(), idOldSchedule, string.Empty) == 0)
                {
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");
                }
                else
                {
                    ShowAlertBox(Resx.ErrorMakeTheChange, "Error", "");
                }
            }
            else
            {
                // No change exists yet, so one is created from the date, employee, new schedule id
                // and old schedule id; a return value of "-1" is the only result treated as
                // failure.
                string addPT = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "PT"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                string addEN = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "EN"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                string addFR = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "FR"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                string addES = string.Format(Shared.Rm_GetString("ChangedEmployeeWorkPlan0OnDate1To2", "ES"), ASPxComboBoxEmployee.SelectedItem.Text, date.ToString("yyyy-MM-dd"), ASPxComboBoxNewSchedule.SelectedItem.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, addPT, addEN, addFR, addES, loggedIdUser, "Portal");
                if (TimeTrackLogic.Logic.DbMethods.addSchedulesChanges(date, idEmployee, ASPxComboBoxNewSchedule.SelectedItem.Value.ToString(), idOldSchedule, string.Empty) != "-1")
                {
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");
                }
                else
                {
                    ShowAlertBox(Resx.ErrorMakeTheChange, "Error", "");
                }
            }
        }

        /// <summary>
        /// Returns to the dashboard without saving anything.
        /// </summary>
        protected void ButtonCancelar_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Common/Dashboard.aspx");
        }
    }
}
