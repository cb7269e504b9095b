/*
 * Shows, in the scheduler's day view grouped by employee, a work block for every employee on each
 * holiday of the chosen year, using the times of a chosen schedule setup. setFormMainReference
 * must be called first, because it binds the appointment table and the main form's employees to
 * the scheduler. Changing the date or the schedule reloads everything through refreshHolidays.
 * That method rebuilds the table from the setup's weekday times crossed with the year's holidays,
 * matched by weekday. createElement picks each block's color from the employee, from the setup's
 * colors, or from whether one of the main form's work plans covers that date.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

using DevExpress.XtraScheduler;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using time.track.logic;
using time.track.utils;

namespace time.track {
    [ToolboxItem(false)]
    public partial class ShowSchedulesEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;
        /// <summary>
        /// Appointment source, bound in setupDailyView and cleared and refilled on every refresh.
        /// </summary>
        private DataTable schedules;
        /// <summary>
        /// Id of the setup whose times are shown; createElement also uses it to filter the work
        /// plans.
        /// </summary>
        private String selectedIdSchedule;
        /// <summary>
        /// Last date taken from the date box; an unchanged date does not trigger a reload.
        /// </summary>
        private DateTime selectedDate;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        public ShowSchedulesEmployees()
        {
            InitializeComponent();
            InitializeLanguageResource();

            schedules = new DataTable("Schedules");
            schedules.Columns.Add("id", typeof(int));
            schedules.Columns.Add("subject", typeof(string));
            schedules.Columns.Add("startDateTime", typeof(DateTime));
            schedules.Columns.Add("endDateTime", typeof(DateTime));
            schedules.Columns.Add("label", typeof(int));
            schedules.Columns.Add("statusColor", typeof(Color));
            schedules.Columns.Add("resource", typeof(object));
            schedules.Columns.Add("location", typeof(object));
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            setupDailyView();
        }

        public override void Refresh()
        {
            // Rebuilds from the year of the date last chosen.
            refreshHolidays(this.selectedDate.Year);
            base.Refresh();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.main.releaseModal();
        }

        public void InitializeLanguageResource()
        {
            gridColumnNumber.Caption = Variables.getResourceMananger().GetString("Numb", Variables.culture);
            gridColumnId.Caption = Variables.getResourceMananger().GetString("Id", Variables.culture);
            gridColumnName.Caption = Variables.getResourceMananger().GetString("Name", Variables.culture);
            gridColumnDepartment.Caption = Variables.getResourceMananger().GetString("Departments", Variables.culture);
            this.layoutControlGroup1.Text = Variables.getResourceMananger().GetString("DailyViewByEmployee", Variables.culture);

            simpleButtonClose.Text = Variables.getResourceMananger().GetString("Close", Variables.culture);

            this.layoutControlItem3.Text = Variables.getResourceMananger().GetString("Schedule", Variables.culture);
            this.layoutControlItem4.Text = Variables.getResourceMananger().GetString("Date", Variables.culture);
            this.layoutControlItem5.Text = Variables.getResourceMananger().GetString("Department", Variables.culture);

            this.schedulerControl1.Appearance.DayHeaderDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.schedulerControl1.Appearance.DayHeaderDate.Options.UseFont = true;
            this.schedulerControl1.Appearance.DayHeaderDate.Options.UseTextOptions = true;
            this.schedulerControl1.Appearance.DayHeaderDate.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.schedulerControl1.Appearance.DayHeaderDate.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
        }

        private void setupDailyView()
        {
            this.schedulerStorage1.Appointments.ResourceSharing = true;
            this.schedulerStorage1.Appointments.DataSource = schedules;
            // The view opens at the date in the date box.
            this.schedulerControl1.Start = this.dateEdit1.DateTime;

            this.schedulerControl1.GroupType = SchedulerGroupType.Resource;

            this.schedulerStorage1.Resources.DataSource = main.getEmployees();
            this.schedulerControl1.DataStorage = schedulerStorage1;

            this.schedulerControl1.Views.DayView.AllDayAreaStyle = AllDayAreaStyle.Compressed;
            // Work time runs from 0:00 to 23:00.
            this.schedulerControl1.Views.DayView.WorkTime = new TimeOfDayInterval(new TimeSpan(0, 0, 0), new TimeSpan(23, 0, 0));

            this.schedulerControl1.ActiveViewType = SchedulerViewType.Day;

            // Resources per page equals the employee count, so all employees show side by side.
            this.schedulerControl1.OptionsView.ResourcesPerPage = this.main.getEmployees().Rows.Count;
            this.schedulerControl1.Refresh();
        }

        private void refreshHolidays(int year)
        {
            // The row picked in the lookup gives the setup id. With nothing picked, the first
            // entry of the default-setup query is used.
            this.selectedIdSchedule = this.lookUpEdit1.GetSelectedDataRow() is DataRowView ? ((DataRowView)this.lookUpEdit1.GetSelectedDataRow())["id"].ToString() : SetupSchedulesFacade.selectByIsDefaults("True", "1", "0")[0].ToString();
            ArrayList times = SetupSchedulesTimeFacade.selectByIdSetupSchedule(this.selectedIdSchedule);

            schedules.Clear();
            // Holidays of the given year for the main form's department.
            ArrayList holidays = HolidayFacade.selectByYear(year.ToString(),this.main.department);

            // Each pair of a setup time and a holiday on the same weekday gives one row per
            // employee in main.idsEmployees. For example, 2 such holidays and 10 employees give 20
            // rows for that time.
            foreach (ScheduleTimeElement hour in times)
            {
                // Only the time of day of these values is read later; the date part just carries
                // it. A zero break time means no break, so breakTime equals dtEnd.
                DateTime dtStart = new DateTime(1997, 5, 1, hour.StartTime.Hours, hour.StartTime.Minutes, hour.StartTime.Seconds);
                DateTime dtEnd = new DateTime(1997, 5, 1, hour.EndTime.Hours, hour.EndTime.Minutes, hour.EndTime.Seconds);
                DateTime breakTime = hour.BreakTime == new TimeSpan(0) ? dtEnd : new DateTime(1997, 5, 1, hour.BreakTime.Hours, hour.BreakTime.Minutes, hour.BreakTime.Seconds);

                // Converts the setup's day index to DayOfWeek numbering: 6 becomes Sunday (0) and
                // any other value d becomes d + 1, so 0 is Monday (1). The comparison below is
                // done on strings.
                string dayOfWeek = hour.DayOfWeek == 6 ? "0" : (hour.DayOfWeek + 1) + "";

                foreach (HolidayElement holiday in holidays)
                {
                    // Year, month and day arrive as text and are parsed; the resulting weekday
                    // decides which setup times apply.
                    DateTime holidayDate = new DateTime(int.Parse(holiday.Year), int.Parse(holiday.Month), int.Parse(holiday.Day));
                    if (((int)holidayDate.DayOfWeek) + "" != dayOfWeek) continue;

                    foreach (DataRow employee in main.idsEmployees)
                        createElement(hour, dtStart, dtEnd, breakTime, holidayDate, employee);
                }
            }

            // Employees are rebound on every refresh, so the people shown follow the main form's
            // current list.
            this.schedulerStorage1.Resources.DataSource = this.main.getEmployees();
            this.schedulerControl1.DataStorage = this.schedulerStorage1;
            this.schedulerControl1.OptionsView.ResourcesPerPage = this.main.getEmployees().Rows.Count;
            if (this.schedulerControl1.Start != this.dateEdit1.DateTime) this.schedulerControl1.Start = this.dateEdit1.DateTime;
            this.schedulerControl1.Refresh();
        }

        private DateTime changeYear(DateTime yearSource, DateTime date) { return new DateTime(yearSource.Year, date.Month, date.Day); }

        /// <summary>
        /// Holidays are reloaded on every date change, and the shared
        /// Variables.globalHolidayTime takes the chosen year.
        /// </summary>
        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (dateEdit1.DateTime != this.selectedDate)
            {
                this.selectedDate = dateEdit1.DateTime;
                if (this.selectedDate.Year != Variables.globalHolidayTime)
                {
                    Variables.globalHolidayTime = this.selectedDate.Year;
                }
                refreshHolidays(this.selectedDate.Year);
            }
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Uses the year already stored; the date box is not read again here.
            refreshHolidays(this.selectedDate.Year);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void createElement(ScheduleTimeElement hour, DateTime dtStart, DateTime dtEnd, DateTime breakTime, DateTime holidayDate, DataRow employee)
        {
            DataRow dr = schedules.NewRow();

            // expediaCode is read as a hex color with "#" in front; for example, FF0000 gives red.
            System.Drawing.Color col = System.Drawing.ColorTranslator.FromHtml("#" + employee["expediaCode"].ToString());
            // Work plans of this setup whose begin and end dates enclose the holiday, compared as
            // yyyy-MM-dd text. When there are no work plans at all, the list is empty.
            DataRow[] professionalOrLunch = main.workPlanesOfEmployees.Count > 0 ? main.workPlanesOfEmployees.Select("idSeqSchedules = '" + this.selectedIdSchedule + "' AND '" + holidayDate.ToString("yyyy-MM-dd") + "' BETWEEN beginDate AND endDate", "") : new DataRow[0];

            dr["startDateTime"] = new DateTime(holidayDate.Year, holidayDate.Month, holidayDate.Day, dtStart.Hour, dtStart.Minute, dtStart.Second); ;
            dr["endDateTime"] = new DateTime(holidayDate.Year, holidayDate.Month, holidayDate.Day, breakTime != dtEnd ? breakTime.Hour : dtEnd.Hour, breakTime != dtEnd ? breakTime.Minute : dtEnd.Minute, breakTime != dtEnd ? breakTime.Second : dtEnd.Second);
            dr["label"] = 0;
            dr["id"] = 0;
            dr["subject"] = Variables.getResourceMananger().GetString("WorkDay");
            // This is the end time the row keeps: the block ends at dtEnd on the holiday, and
            // breakTime only decides the color branch below.
            dr["endDateTime"] = new DateTime(holidayDate.Year, holidayDate.Month, holidayDate.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);
            // With no covering work plan, a shift with a break takes the employee's color and one
            // without a break takes the setup's wcc color.
            if (professionalOrLunch.Length == 0 && breakTime != dtEnd)
            {
                dr["statusColor"] = col;
                dr["resource"] = employee["id"];
                dr["location"] = employee["number"];
                schedules.Rows.Add(dr);
            }
            else if (professionalOrLunch.Length == 0 && breakTime == dtEnd)
            {
                dr["statusColor"] = System.Drawing.ColorTranslator.FromHtml("#" + hour.wcc);
                dr["resource"] = employee["id"];
                dr["location"] = employee["number"];
                schedules.Rows.Add(dr);
            }
            else
            {
                // An employee color equal to FromArgb(255, 255, 255) takes the setup's scc color;
                // any other takes wcc.
                col = col == System.Drawing.Color.FromArgb(255, 255,255) ? System.Drawing.ColorTranslator.FromHtml("#" + hour.scc) : System.Drawing.ColorTranslator.FromHtml("#" + hour.wcc);
                foreach (DataRow seqSchedWorkPlanPair in professionalOrLunch)
                {
                    DateTime beginDate = Time_Track_Class.Misc.ConvertStringToDateOnly(seqSchedWorkPlanPair["beginDate"].ToString());
                    DateTime endDate = Time_Track_Class.Misc.ConvertStringToDateOnly(seqSchedWorkPlanPair["endDate"].ToString());
                    DateTime compDateTime = new DateTime(holidayDate.Year, holidayDate.Month, holidayDate.Day);

                    // The text dates of each pair are checked again after parsing. The first pair
                    // that covers the day adds the row and ends the loop, so each call adds at
                    // most one row.
                    if (!(compDateTime >= beginDate && compDateTime <= endDate)) continue;

                    dr["statusColor"] = col;
                    dr["resource"] = employee["id"];
                    dr["location"] = employee["number"];
                    schedules.Rows.Add(dr);
                    break;
                }
            }
        }
    }
}
