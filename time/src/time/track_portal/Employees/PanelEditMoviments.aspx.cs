/*
 * Shows up to ten clock movements of one employee for one working day, and lets the user change
 * each movement's type, zone and time, access and break flags, or mark a single movement as
 * ignored. Page_Load checks the session and localises the labels on every request. On the first
 * request it binds the combos, and then refreshData works out the day window and fills the rows
 * from the loaded movement table. Save and delete read that table by row position, so it must
 * still match the rows on screen. Both check day locks, write an audit, may recalculate the day
 * and then reload through refreshData.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Newtonsoft.Json;
using RestSharp;

namespace time.track_portal.Employees
{
    public partial class PanelEditMoviments : BasePage
    {

        /// <summary>
        /// Page-level label text; it is replaced with the localised "Movements" text on every
        /// request.
        /// </summary>
        protected string textMoviments = "Movimentos";

        /// <summary>
        /// Checks the session, applies the language and, on the first load only, writes the view
        /// audit and fills the controls.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a logic instance nothing on this page can run, so the user is sent to login
            // with this page as the return path.
            if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }

            // Runs on every request, postbacks included, because localised labels and the delete
            // permission are not restored from view state here.
            loadLanguageResources();

            // Only the first GET audits the page view and binds data; postbacks rely on their
            // handlers to refresh the list.
            if ((!IsCallback && !IsPostBack))
            {

                //Escrever no audit
                string textPortuguese = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MoveEditPanel", "PT"));
                // The same audit entry is written in four languages, one string per language code.
                string textEnglish = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MoveEditPanel", "EN"));
                // As in the Portuguese line, the page-name resource fills the template's first
                // placeholder; the language code is the only thing that changes between the four
                // lines.
                string textFrench = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MoveEditPanel", "FR"));
                // The Spanish text completes the four strings, which addSystemAudit takes in a
                // fixed order: Portuguese, English, French, Spanish.
                string textSpanish = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MoveEditPanel", "ES"));

                // Each kind of action on this page uses its own audit id: this one for the page
                // view, and others for save and for delete.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPortuguese, textEnglish, textFrench,
                    textSpanish, loggedIdUser, "Portal");



                // Combos must be bound before refreshData, which selects items in them by index.
                loadInitialData();
                // refreshData hides all ten rows again and shows one per loaded movement, so an
                // employee with three movements in the window ends up with rows 1 to 3 visible.
                refreshData();
            }
        }

        /// <summary>
        /// Works out the employee's working-day window for the chosen date, loads the movements in
        /// that window, and fills up to ten rows.
        /// </summary>
        private void refreshData()
        {
            // Every row is hidden first so rows from a previous, longer list do not stay visible
            // after a reload.
            divMov1.Visible = false;
            divMov2.Visible = false;
            divMov3.Visible = false;
            divMov4.Visible = false;
            divMov5.Visible = false;
            divMov6.Visible = false;
            divMov7.Visible = false;
            divMov8.Visible = false;
            divMov9.Visible = false;
            // After this block no row is visible; the loop further down turns on one panel for
            // each loaded movement, up to the tenth.
            divMov10.Visible = false;


            //Obter dia actual
            DateTime startOfDay;
            // Both bounds are set on every branch below, from the stored summary, from the
            // schedule, or from the unscheduled-day helpers, before the movement query uses them.
            DateTime endOfDay;

            // Looks for a stored work summary for the calendar day from 00:00:00 to 23:59:59; if
            // one exists, its own day bounds are used as they are.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetWorkResume(Convert.ToDateTime(dateEmployeeEdit).Date, Convert.ToDateTime(dateEmployeeEdit).Date.AddDays(1).AddSeconds(-1), idEmployeeEdit, "", false, false, false, false, false, false);
            // A null table and an empty table are treated alike, and when several rows come back
            // only the first row's bounds are used.
            if (dt != null && dt.Rows.Count > 0)
            {
                // The stored bounds can differ from midnight, for example on a day that starts the
                // evening before.
                startOfDay = Convert.ToDateTime(dt.Rows[0]["startOfDay"]);
                // Unlike the computed branches, no second is subtracted here; the end value is
                // taken exactly as stored.
                endOfDay = Convert.ToDateTime(dt.Rows[0]["endOfDay"]);
            }
            else
            {

                // dtFunc receives the schedule rows for the date; only its first row's change-day
                // hour and previous-day flag are read below.
                DataTable dtFunc;
                bool hasSchedule;
                bool isFreeDay;
                // With no summary, the bounds come from the employee's schedule for that date, if
                // there is one.
                if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployeeEdit, Convert.ToDateTime(dateEmployeeEdit), out dtFunc, out hasSchedule, out isFreeDay))
                {
                    DateTime hourToChangeDay;
                    // Only the Hour and Minute of this value are used; its date part and seconds
                    // are dropped when the start is built.
                    hourToChangeDay = Convert.ToDateTime(dtFunc.Rows[0]["hourToChangeDay"]);
                    // Read from the same first row; when true, the whole window moves back one
                    // day.
                    bool startPreviousDay = Convert.ToBoolean(dtFunc.Rows[0]["startPreviousDay"]);

                    // The day starts at the schedule's change-day hour on the chosen date. For
                    // example, a change hour of 06:30 gives a window from 06:30:00 to 06:29:59 on
                    // the next day.
                    startOfDay = new DateTime(Convert.ToDateTime(dateEmployeeEdit).Year, Convert.ToDateTime(dateEmployeeEdit).Month, Convert.ToDateTime(dateEmployeeEdit).Day, 0, 0, 0).AddHours(hourToChangeDay.Hour).AddMinutes(hourToChangeDay.Minute);
                    // Schedules that start the previous day move the whole window back 24 hours,
                    // so a 22:00 change hour starts at 22:00 the evening before.
                    if (startPreviousDay)
                    {
                        // With a 22:00 change hour and this flag set, the window runs from
                        // 22:00:00 the evening before to 21:59:59 on the chosen date.
                        startOfDay = startOfDay.AddDays(-1);
                    }
                    // The end is one second before the next start, so consecutive days never share
                    // a movement.
                    endOfDay = startOfDay.AddDays(1).AddSeconds(-1);
                }
                else
                {

                    // With no schedule, the change hour defaults to midnight of the chosen date,
                    // unless the day before or the helper below supplies one.
                    bool hourStartsWithRef = false;
                    // This midnight value is the default handed to
                    // VerifyHourToChangeDayWithoutSchedule, which returns the change hour to use
                    // when the day before has no schedule period.
                    DateTime hourToChangeDay = new DateTime(Convert.ToDateTime(dateEmployeeEdit).Year, Convert.ToDateTime(dateEmployeeEdit).Month, Convert.ToDateTime(dateEmployeeEdit).Day, 0, 0, 0);


                    // Filled by VerifyDayBeforeSchedule together with the day-before change hour,
                    // and reused later for the day-after result.
                    bool hasSchedulePeriodBefore;
                    // Only consulted when the day-before check reports a schedule period;
                    // otherwise its value is ignored.
                    DateTime hourToChangeDayBefore;
                    // A schedule period on the day before takes priority, so that the day
                    // continues where the previous scheduled day ended.
                    TimeTrackLogic.Logic.Core.VerifyDayBeforeSchedule(idEmployeeEdit, Convert.ToDateTime(dateEmployeeEdit), out hasSchedulePeriodBefore, out hourToChangeDayBefore);

                    // When this is true, the unscheduled-day helper is not called, so
                    // hourStartsWithRef keeps its false value and the start is never moved back on
                    // this path.
                    if (hasSchedulePeriodBefore)
                    {
                        // As in the scheduled branch, only the hour and minute of this value are
                        // used when the start is built below.
                        hourToChangeDay = hourToChangeDayBefore;
                    }
                    else
                    {
                        // Used only when there is no schedule on the day before; it may also set
                        // hourStartsWithRef to push the start back a day.
                        hourToChangeDay = TimeTrackLogic.Logic.Core.VerifyHourToChangeDayWithoutSchedule(idEmployeeEdit, Convert.ToDateTime(dateEmployeeEdit), hourToChangeDay, out hourStartsWithRef);
                    }
                    // As in the scheduled branch, only the hour and minute of the change hour are
                    // used, on the chosen date.
                    startOfDay = new DateTime(Convert.ToDateTime(dateEmployeeEdit).Date.Year, Convert.ToDateTime(dateEmployeeEdit).Date.Month, Convert.ToDateTime(dateEmployeeEdit).Date.Day, 0, 0, 0).AddHours(hourToChangeDay.Hour).AddMinutes(hourToChangeDay.Minute);

                    // Example: a returned change hour of 23:00 with this flag set gives a window
                    // from 23:00:00 the day before to 22:59:59 on the chosen date, before any
                    // trimming below.
                    if (hourStartsWithRef)
                    {
                        startOfDay = startOfDay.AddDays(-1);
                    }

                    // Same rule: a 24-hour window that ends one second before the next start.
                    endOfDay = startOfDay.AddDays(1).AddSeconds(-1);

                    // DateTime.Now is only an initial value; VerifyDayAfterSchedule overwrites it
                    // through ref when it finds a following scheduled period.
                    DateTime dummyEndOfDay = DateTime.Now;
                    // The flag variable from the day-before check is reused here and now reports
                    // whether the day after has a schedule.
                    TimeTrackLogic.Logic.Core.VerifyDayAfterSchedule(idEmployeeEdit, Convert.ToDateTime(dateEmployeeEdit), out hasSchedulePeriodBefore, out dummyEndOfDay);

                    // Example: a window ending at 23:59:59 and a returned time of 22:00 on the
                    // same date ends the window at 21:59:59; a returned time after 23:59:59 leaves
                    // it unchanged, as does a false flag.
                    if (hasSchedulePeriodBefore)
                    {
                        // When the next day's schedule begins before this window would end, the
                        // window is cut to one second before it, so the two days do not overlap.
                        if (endOfDay > dummyEndOfDay)
                            endOfDay = dummyEndOfDay.AddSeconds(-1);
                    }
                }
            }

            // Task mode loads movements with work codes, and normal mode loads those without. In
            // normal mode, the checkbox decides whether access movements are included.
            if (EditTask)
                dtMoviments = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeMovimentsWorkCodeFrominterval(idEmployeeEdit, startOfDay, endOfDay);
            else
            {
                // The checkbox is read at the time of the call, so consult, date change, save and
                // delete all reload with whatever state it has in that request.
                dtMoviments = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployeeEdit, startOfDay, endOfDay, ASPxCheckBoxAccessMovements.Checked);
            }

            //Sempre no mesmo dia pois edita sempre o mesmo
            for (int i = 0; i < dtMoviments.Rows.Count; i++)
            {
                // Only rows 0 to 9 have a panel; any further movements are loaded but never shown.
                switch (i)
                {
                    // Index 0 fills the controls with suffix 1, and each later case repeats the
                    // same steps for the next suffix, so a change to one case must be copied into
                    // all ten.
                    case 0:
                        // Visibility is switched on only for rows that have a movement; rows past
                        // the list length stay hidden from the reset at the top.
                        divMov1.Visible = true;
                        // Time and justification are displayed only. Save never reads them, so
                        // they cannot be changed from this page.
                        ASPxTimeEdit1.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        // A DBNull justification shows as an empty box, because DBNull converts to
                        // an empty string.
                        ASPxTextBoxJustification1.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit1.Enabled = false;
                        // Disabled again on each fill, so these two controls stay read-only
                        // whichever movement they show.
                        ASPxTextBoxJustification1.Enabled = false;

                        // Company access-control entries and exits skip the type mapping, so their
                        // combo keeps the index it already had.
                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            // The indexes follow the order of the rows added in loadInitialData: 0
                            // is entry to work, 1 is exit to pause, 2 is entry from break and 3 is
                            // exit from work.
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                // Entry-like types, including task entry and work-code access
                                // entry, map to the first option.
                                ASPxComboBoxType1.SelectedIndex = 0;
                            }
                            else
                            {
                                // Reached only when the type is none of the three entry-like ids.
                                // A type that matches no branch at all leaves the combo at the
                                // index it already held, which is 0 straight after
                                // loadInitialData.
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    // Syndicate exits and access-task exits map to the
                                    // exit-from-work option.
                                    ASPxComboBoxType1.SelectedIndex = 3;
                                }
                                else
                                {
                                    // Entry from a pause selects index 2, the third row added in
                                    // normal mode.
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType1.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        // Exit to a pause selects index 1, the second row added in
                                        // normal mode.
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType1.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            // Task start maps to 0 and task end maps to 1,
                                            // matching the two rows that task mode adds.
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                // In task mode index 0 is task start; in normal mode
                                                // the same index is entry to work.
                                                ASPxComboBoxType1.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                // Checked last; any type that is still unmatched
                                                // keeps the combo's previous selection.
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    // Index 1 is task end in task mode and exit to pause
                                                    // in normal mode.
                                                    ASPxComboBoxType1.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }


                        // These flags are read from the movement row on every reload, so unsaved
                        // checkbox changes are replaced by the stored values.
                        ASPxCheckBoxManualyClassified1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        // An empty zone id becomes null so the combo shows no selection instead of
                        // looking for an item with an empty value.
                        ASPxComboBoxZones1.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 1 drives the second row, suffix 2, with the same type mapping,
                    // read-only time and justification, and flag reads as the first row.
                    case 1:
                        divMov2.Visible = true;
                        ASPxTimeEdit2.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification2.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit2.Enabled = false;
                        ASPxTextBoxJustification2.Enabled = false;

                        // Company access-control movements skip the mapping, so their combo shows
                        // whichever option it already held, and save also leaves their stored type
                        // as it is.
                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType2.SelectedIndex = 0;
                            }
                            else
                            {
                                // Syndicate exit and access-task exit both select index 3, which
                                // is exit from work in normal mode.
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType2.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType2.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType2.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            // Work-code access exit is grouped with task start and
                                            // selects index 0.
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType2.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType2.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ASPxCheckBoxManualyClassified2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        // An empty or DBNull zone id gives a null value, so no zone is preselected
                        // for this row.
                        ASPxComboBoxZones2.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 2 fills the third row; its controls carry suffix 3, and
                    // ButtonSave_Click reads the same suffix for row index 2.
                    case 2:
                        divMov3.Visible = true;
                        ASPxTimeEdit3.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification3.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit3.Enabled = false;
                        ASPxTextBoxJustification3.Enabled = false;

                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            // Task entry and work-code access entry share index 0 with normal work
                            // entry.
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType3.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType3.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType3.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType3.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType3.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType3.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ASPxCheckBoxManualyClassified3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        // A non-empty value selects the item whose idZones value matches it in
                        // ASPxComboBoxZones3, which loadInitialData bound from the zones table.
                        ASPxComboBoxZones3.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 3 fills the fourth row with suffix 4; its delete button passes
                    // position 3 to deleteMoviment.
                    case 3:
                        divMov4.Visible = true;
                        ASPxTimeEdit4.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification4.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit4.Enabled = false;
                        ASPxTextBoxJustification4.Enabled = false;

                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType4.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType4.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType4.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType4.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType4.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType4.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Shown only: ButtonSave_Click writes the time, access and break flags and
                        // the zone, but not this value.
                        ASPxCheckBoxManualyClassified4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        ASPxComboBoxZones4.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 4 fills the fifth row, suffix 5, following the same steps as the rows
                    // before it.
                    case 4:
                        divMov5.Visible = true;
                        ASPxTimeEdit5.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification5.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit5.Enabled = false;
                        ASPxTextBoxJustification5.Enabled = false;

                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType5.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType5.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType5.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType5.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType5.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType5.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        ASPxCheckBoxManualyClassified5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        // An empty idZones leaves no selection here, and save then sends an empty
                        // zone id for this row.
                        ASPxComboBoxZones5.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 5 fills the sixth row with suffix 6.
                    case 5:
                        divMov6.Visible = true;
                        ASPxTimeEdit6.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification6.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit6.Enabled = false;
                        ASPxTextBoxJustification6.Enabled = false;

                        // The access-control check comes before any mapping, so those movements
                        // never change this combo during a fill.
                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType6.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType6.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType6.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType6.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType6.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType6.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ASPxCheckBoxManualyClassified6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        ASPxComboBoxZones6.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 6 fills the seventh row with suffix 7.
                    case 6:
                        divMov7.Visible = true;
                        ASPxTimeEdit7.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification7.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit7.Enabled = false;
                        ASPxTextBoxJustification7.Enabled = false;

                        // Only the stored type decides the selection here; the combo's current
                        // value plays no part.
                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType7.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType7.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType7.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType7.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType7.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType7.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        ASPxCheckBoxManualyClassified7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        ASPxComboBoxZones7.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 7 fills the eighth row with suffix 8.
                    case 7:
                        divMov8.Visible = true;
                        ASPxTimeEdit8.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification8.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit8.Enabled = false;
                        ASPxTextBoxJustification8.Enabled = false;

                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType8.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType8.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType8.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType8.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType8.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType8.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ASPxCheckBoxManualyClassified8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        ASPxComboBoxZones8.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 8 fills the ninth row with suffix 9.
                    case 8:
                        divMov9.Visible = true;
                        ASPxTimeEdit9.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification9.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit9.Enabled = false;
                        ASPxTextBoxJustification9.Enabled = false;

                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType9.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType9.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType9.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType9.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType9.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType9.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        ASPxCheckBoxManualyClassified9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        ASPxComboBoxZones9.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                    // Index 9 is the last row with controls; any movement at index 10 or beyond
                    // matches no case, so the loop moves on without showing it.
                    case 9:
                        divMov10.Visible = true;
                        ASPxTimeEdit10.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                        ASPxTextBoxJustification10.Text = dtMoviments.Rows[i]["justification"].ToString();

                        //Não pode editar hora nem justificação
                        ASPxTimeEdit10.Enabled = false;
                        ASPxTextBoxJustification10.Enabled = false;

                        if (dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                        {
                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryWorkPeriod || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryCompanyAccessWorkCode)
                            {
                                ASPxComboBoxType10.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitSyndicate || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessTask)
                                {
                                    ASPxComboBoxType10.SelectedIndex = 3;
                                }
                                else
                                {
                                    if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EntryPause)
                                    {
                                        ASPxComboBoxType10.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitPause)
                                        {
                                            ASPxComboBoxType10.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_StartTask || dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_ExitCompanyAccessWorkCode)
                                            {
                                                ASPxComboBoxType10.SelectedIndex = 0;
                                            }
                                            else
                                            {
                                                if (dtMoviments.Rows[i]["movimentType"].ToString() == AppConsts.idMovimentsType_EndTask)
                                                {
                                                    ASPxComboBoxType10.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ASPxCheckBoxManualyClassified10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                        ASPxCheckBoxIsTimeMoviment10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                        ASPxCheckBoxIsAccessMoviment10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                        ASPxCheckBoxIgnoreToBreakTime10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);
                        // Zone 10 is the last control filled. After the loop, visible rows and the
                        // loaded table line up one to one for the first ten movements.
                        ASPxComboBoxZones10.Value = string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString();
                        break;
                }
            }
        }
        /// <summary>
        /// Binds the type and zone combos, hides all rows and shows the employee header. This is
        /// called once per first load.
        /// </summary>
        private void loadInitialData()
        {
            //Tipo de Movimento
            DataTable dtMovimentsType = new DataTable();
            // These two columns become the combos' ValueField and TextField below; the value is
            // the movement-type id that ButtonSave_Click sends for each row.
            dtMovimentsType.Columns.Add("idMovimentsType", typeof(string));
            dtMovimentsType.Columns.Add("name", typeof(string));
            // Task mode offers only the start and end of a task and hides the access-movements
            // filter, because task rows are loaded without that filter.
            if (EditTask)
            {
                // In task mode the table holds two rows, so index 0 is task start and index 1 is
                // task end.
                dtMovimentsType.Rows.Add(Oids.oidMovimentsTypeTaskStart, Resx.TaskStart);
                dtMovimentsType.Rows.Add(Oids.oidMovimentsTypeTaskStop, Resx.EndTask);

                // Hidden because the task-mode query in refreshData takes no access-movements
                // argument.
                ASPxCheckBoxAccessMovements.Visible = false;
            }
            else
            {
                // The order of these four rows fixes the index mapping used in refreshData;
                // reordering them changes which type each index selects.
                dtMovimentsType.Rows.Add(Oids.oidMovimentsTypeEntryWork, Resx.EntryWork);
                // Index 1, exit to pause.
                dtMovimentsType.Rows.Add(Oids.oidMovimentsTypeExitForBreak, Resx.ExitToPause);
                // Index 2, entry after break.
                dtMovimentsType.Rows.Add(Oids.oidMovimentsTypeEntryAfterBreak, Resx.EntryBreak);
                // Index 3, exit from work; this is the highest index refreshData ever selects.
                dtMovimentsType.Rows.Add(Oids.oidMovimentsTypeExitWork, Resx.ExitWork);
            }

            // TextField and ValueField name the columns of the table built above, so renaming a
            // column there means changing all ten combos.
            ASPxComboBoxType1.TextField = "name";
            ASPxComboBoxType1.ValueField = "idMovimentsType";
            // Each combo gets its own copy of the table, so no two controls bind to the same
            // DataTable instance.
            ASPxComboBoxType1.DataSource = dtMovimentsType.Copy();
            // The starting selection is set only after DataBind, so the combo already holds the
            // bound rows when index 0 is chosen.
            ASPxComboBoxType1.DataBind();
            // Index 0 is the starting selection. refreshData overrides it for rows whose type it
            // recognises.
            ASPxComboBoxType1.SelectedIndex = 0;

            // The other nine type combos repeat the same four steps with their own copy of the
            // table.
            ASPxComboBoxType2.TextField = "name";
            ASPxComboBoxType2.ValueField = "idMovimentsType";
            ASPxComboBoxType2.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType2.DataBind();
            ASPxComboBoxType2.SelectedIndex = 0;

            ASPxComboBoxType3.TextField = "name";
            ASPxComboBoxType3.ValueField = "idMovimentsType";
            ASPxComboBoxType3.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType3.DataBind();
            ASPxComboBoxType3.SelectedIndex = 0;

            ASPxComboBoxType4.TextField = "name";
            ASPxComboBoxType4.ValueField = "idMovimentsType";
            ASPxComboBoxType4.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType4.DataBind();
            ASPxComboBoxType4.SelectedIndex = 0;

            ASPxComboBoxType5.TextField = "name";
            ASPxComboBoxType5.ValueField = "idMovimentsType";
            ASPxComboBoxType5.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType5.DataBind();
            ASPxComboBoxType5.SelectedIndex = 0;

            ASPxComboBoxType6.TextField = "name";
            ASPxComboBoxType6.ValueField = "idMovimentsType";
            ASPxComboBoxType6.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType6.DataBind();
            ASPxComboBoxType6.SelectedIndex = 0;

            ASPxComboBoxType7.TextField = "name";
            ASPxComboBoxType7.ValueField = "idMovimentsType";
            ASPxComboBoxType7.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType7.DataBind();
            ASPxComboBoxType7.SelectedIndex = 0;

            ASPxComboBoxType8.TextField = "name";
            ASPxComboBoxType8.ValueField = "idMovimentsType";
            ASPxComboBoxType8.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType8.DataBind();
            ASPxComboBoxType8.SelectedIndex = 0;

            ASPxComboBoxType9.TextField = "name";
            ASPxComboBoxType9.ValueField = "idMovimentsType";
            ASPxComboBoxType9.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType9.DataBind();
            ASPxComboBoxType9.SelectedIndex = 0;

            ASPxComboBoxType10.TextField = "name";
            ASPxComboBoxType10.ValueField = "idMovimentsType";
            ASPxComboBoxType10.DataSource = dtMovimentsType.Copy();
            ASPxComboBoxType10.DataBind();
            ASPxComboBoxType10.SelectedIndex = 0;


            //Zonas
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetZones("", true);

            // Items are cleared before binding so the zones are not appended twice if this runs
            // again.
            ASPxComboBoxZones1.Items.Clear();
            // Unlike the type combos, all ten zone combos share this one table instance rather
            // than copies.
            ASPxComboBoxZones1.DataSource = dt;
            ASPxComboBoxZones1.ValueField = "idZones";
            ASPxComboBoxZones1.TextField = "name";
            // After binding, each item's value comes from the idZones column, the same column
            // refreshData reads from each movement to preselect a zone.
            ASPxComboBoxZones1.DataBind();

            ASPxComboBoxZones2.Items.Clear();
            ASPxComboBoxZones2.DataSource = dt;
            ASPxComboBoxZones2.ValueField = "idZones";
            ASPxComboBoxZones2.TextField = "name";
            ASPxComboBoxZones2.DataBind();

            ASPxComboBoxZones3.Items.Clear();
            ASPxComboBoxZones3.DataSource = dt;
            ASPxComboBoxZones3.ValueField = "idZones";
            ASPxComboBoxZones3.TextField = "name";
            ASPxComboBoxZones3.DataBind();

            ASPxComboBoxZones4.Items.Clear();
            ASPxComboBoxZones4.DataSource = dt;
            ASPxComboBoxZones4.ValueField = "idZones";
            ASPxComboBoxZones4.TextField = "name";
            ASPxComboBoxZones4.DataBind();

            ASPxComboBoxZones5.Items.Clear();
            ASPxComboBoxZones5.DataSource = dt;
            ASPxComboBoxZones5.ValueField = "idZones";
            ASPxComboBoxZones5.TextField = "name";
            ASPxComboBoxZones5.DataBind();

            ASPxComboBoxZones6.Items.Clear();
            ASPxComboBoxZones6.DataSource = dt;
            ASPxComboBoxZones6.ValueField = "idZones";
            ASPxComboBoxZones6.TextField = "name";
            ASPxComboBoxZones6.DataBind();

            ASPxComboBoxZones7.Items.Clear();
            ASPxComboBoxZones7.DataSource = dt;
            ASPxComboBoxZones7.ValueField = "idZones";
            ASPxComboBoxZones7.TextField = "name";
            ASPxComboBoxZones7.DataBind();

            ASPxComboBoxZones8.Items.Clear();
            ASPxComboBoxZones8.DataSource = dt;
            ASPxComboBoxZones8.ValueField = "idZones";
            ASPxComboBoxZones8.TextField = "name";
            ASPxComboBoxZones8.DataBind();

            ASPxComboBoxZones9.Items.Clear();
            ASPxComboBoxZones9.DataSource = dt;
            ASPxComboBoxZones9.ValueField = "idZones";
            ASPxComboBoxZones9.TextField = "name";
            ASPxComboBoxZones9.DataBind();

            ASPxComboBoxZones10.Items.Clear();
            ASPxComboBoxZones10.DataSource = dt;
            ASPxComboBoxZones10.ValueField = "idZones";
            ASPxComboBoxZones10.TextField = "name";
            ASPxComboBoxZones10.DataBind();

            // Rows start hidden; refreshData, which Page_Load calls right after this method, shows
            // the ones that have movements.
            divMov1.Visible = false;
            divMov2.Visible = false;
            divMov3.Visible = false;
            divMov4.Visible = false;
            divMov5.Visible = false;
            divMov6.Visible = false;
            divMov7.Visible = false;
            divMov8.Visible = false;
            divMov9.Visible = false;
            divMov10.Visible = false;

            // The header fields stay empty when the employee is not found.
            DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployeeEdit, false);
            // A null table and an empty table both skip the header, leaving name and number blank.
            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
            {
                // Only the first row's name and number are shown.
                ASPxLabelName.Text = dtEmployee.Rows[0]["name"].ToString();
                ASPxLabelNumber.Text = dtEmployee.Rows[0]["number"].ToString();
            }

            // Shows the date being edited, so that changing the picker can fire
            // ASPxDateEdit_DateChanged.
            ASPxDateEdit.Date = dateEmployeeEdit;
        }
        /// <summary>
        /// Sets the page language and all fixed texts, and hides delete buttons from users without
        /// the delete function.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            //Generic Text
            textMoviments = Resx.Movements;

            // Each field label is the resource text with a colon appended, for example the Number
            // text followed by a colon.
            ASPxLabelNumberText.Text = Resx.Number + ":";
            ASPxLabelNameText.Text = Resx.Name + ":";
            ASPxLabelDateText.Text = Resx.Date + ":";

            // The four texts for row 1 are repeated for rows 2 to 10, with only the control suffix
            // changing.
            ASPxLabelType1.Text = Resx.Type + ":";
            ASPxLabelTime1.Text = Resx.Hour + ":";
            ASPxLabelJustification1.Text = Resx.Justification + ":";
            // Button text is set even when the permission check below hides the button.
            ASPxButtonDelete1.Text = Resx.Delete;

            ASPxLabelType2.Text = Resx.Type + ":";
            ASPxLabelTime2.Text = Resx.Hour + ":";
            ASPxLabelJustification2.Text = Resx.Justification + ":";
            ASPxButtonDelete2.Text = Resx.Delete;
            
            ASPxLabelType3.Text = Resx.Type + ":";
            ASPxLabelTime3.Text = Resx.Hour + ":";
            ASPxLabelJustification3.Text = Resx.Justification + ":";
            ASPxButtonDelete3.Text = Resx.Delete;
            
            ASPxLabelType4.Text = Resx.Type + ":";
            ASPxLabelTime4.Text = Resx.Hour + ":";
            ASPxLabelJustification4.Text = Resx.Justification + ":";
            ASPxButtonDelete4.Text = Resx.Delete;
            
            ASPxLabelType5.Text = Resx.Type + ":";
            ASPxLabelTime5.Text = Resx.Hour + ":";
            ASPxLabelJustification5.Text = Resx.Justification + ":";
            ASPxButtonDelete5.Text = Resx.Delete;
            
            ASPxLabelType6.Text = Resx.Type + ":";
            ASPxLabelTime6.Text = Resx.Hour + ":";
            ASPxLabelJustification6.Text = Resx.Justification + ":";
            ASPxButtonDelete6.Text = Resx.Delete;
            
            ASPxLabelType7.Text = Resx.Type + ":";
            ASPxLabelTime7.Text = Resx.Hour + ":";
            ASPxLabelJustification7.Text = Resx.Justification + ":";
            ASPxButtonDelete7.Text = Resx.Delete;
            
            ASPxLabelType8.Text = Resx.Type + ":";
            ASPxLabelTime8.Text = Resx.Hour + ":";
            ASPxLabelJustification8.Text = Resx.Justification + ":";
            ASPxButtonDelete8.Text = Resx.Delete;
            
            ASPxLabelType9.Text = Resx.Type + ":";
            ASPxLabelTime9.Text = Resx.Hour + ":";
            ASPxLabelJustification9.Text = Resx.Justification + ":";
            ASPxButtonDelete9.Text = Resx.Delete;
            
            ASPxLabelType10.Text = Resx.Type + ":";
            ASPxLabelTime10.Text = Resx.Hour + ":";
            ASPxLabelJustification10.Text = Resx.Justification + ":";
            ASPxButtonDelete10.Text = Resx.Delete;

            // The New, Consult and Save texts are set for every user; only the delete buttons
            // depend on permission.
            ASPxButtonNew.Text = Resx.New;
            ASPxButtonConsult.Text = Resx.Consult;
            ButtonSave.Text = Resx.Save;

            // Hiding the buttons is only the visual side; deleteMoviment checks the same function
            // again on the server.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateDeleteMoviment))
            {
                // All ten buttons are hidden together, whether or not their rows have a movement.
                ASPxButtonDelete1.Visible = false;
                ASPxButtonDelete2.Visible = false;
                ASPxButtonDelete3.Visible = false;
                ASPxButtonDelete4.Visible = false;
                ASPxButtonDelete5.Visible = false;
                ASPxButtonDelete6.Visible = false;
                ASPxButtonDelete7.Visible = false;
                ASPxButtonDelete8.Visible = false;
                ASPxButtonDelete9.Visible = false;
                ASPxButtonDelete10.Visible = false;
            }
        }

        /// <summary>
        /// Writes type, zone and flag changes for every displayed movement, then marks any pending
        /// exception as treated, optionally recalculates and reloads.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Locked days cannot be changed. An employee editing their own record is also stopped
            // by the lock that applies to employees.
            if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeeEdit, dateEmployeeEdit) || (idEmployeeEdit == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeeEdit, dateEmployeeEdit)))
            {
                // The alert is shown and the handler returns before any audit or update, so a
                // locked day is left exactly as it was.
                ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                return;
            }

            // Goes through the loaded movements in the same order as the rows shown, so row i
            // matches the controls with suffix i+1.
            for (int i = 0; i < dtMoviments.Rows.Count; i++)
            {
                // Stays "-1" for rows past the tenth, which have no controls, and those rows are
                // skipped below.
                string newMovimentType = "-1";
                // Stays empty when no zone is selected; it is passed to both update methods as it
                // is.
                string idZones = "";
                // The id and timestamp come from the loaded table, not from the controls, so the
                // read-only time editors have no effect on what is saved.
                string idMoviments = dtMoviments.Rows[i]["idMoviments"].ToString();
                // Used only to build the audit text, formatted as year-month-day with a 24-hour
                // time.
                DateTime date = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);

                // Default flags, replaced by the values of the row's checkboxes.
                bool isTimeMoviment = true;
                bool isAccessMoviment = false;
                bool ignoreToBreakTime = false;

                // Row index i reads the controls with suffix i+1; this mapping must stay in step
                // with the one in refreshData.
                switch (i)
                {
                    case 0:
                        // The combo value is the idMovimentsType column of the item selected from
                        // loadInitialData's table.
                        newMovimentType = ASPxComboBoxType1.Value.ToString();
                        // Each checkbox's current state is sent, so clearing a box on screen
                        // clears the stored flag when the row is written.
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment1.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment1.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime1.Checked;
                        // No zone selected is sent as an empty string, never as null.
                        idZones = ASPxComboBoxZones1.Value == null ? "" : ASPxComboBoxZones1.Value.ToString();
                        break;
                    case 1:
                        newMovimentType = ASPxComboBoxType2.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment2.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment2.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime2.Checked;
                        idZones = ASPxComboBoxZones2.Value == null ? "" : ASPxComboBoxZones2.Value.ToString();
                        break;
                    case 2:
                        newMovimentType = ASPxComboBoxType3.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment3.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment3.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime3.Checked;
                        idZones = ASPxComboBoxZones3.Value == null ? "" : ASPxComboBoxZones3.Value.ToString();
                        break;
                    case 3:
                        newMovimentType = ASPxComboBoxType4.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment4.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment4.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime4.Checked;
                        idZones = ASPxComboBoxZones4.Value == null ? "" : ASPxComboBoxZones4.Value.ToString();
                        break;
                    case 4:
                        newMovimentType = ASPxComboBoxType5.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment5.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment5.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime5.Checked;
                        idZones = ASPxComboBoxZones5.Value == null ? "" : ASPxComboBoxZones5.Value.ToString();
                        break;
                    case 5:
                        newMovimentType = ASPxComboBoxType6.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment6.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment6.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime6.Checked;
                        idZones = ASPxComboBoxZones6.Value == null ? "" : ASPxComboBoxZones6.Value.ToString();
                        break;
                    case 6:
                        newMovimentType = ASPxComboBoxType7.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment7.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment7.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime7.Checked;
                        idZones = ASPxComboBoxZones7.Value == null ? "" : ASPxComboBoxZones7.Value.ToString();
                        break;
                    case 7:
                        newMovimentType = ASPxComboBoxType8.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment8.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment8.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime8.Checked;
                        idZones = ASPxComboBoxZones8.Value == null ? "" : ASPxComboBoxZones8.Value.ToString();
                        break;
                    case 8:
                        newMovimentType = ASPxComboBoxType9.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment9.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment9.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime9.Checked;
                        idZones = ASPxComboBoxZones9.Value == null ? "" : ASPxComboBoxZones9.Value.ToString();
                        break;
                    case 9:
                        newMovimentType = ASPxComboBoxType10.Value.ToString();
                        isTimeMoviment = ASPxCheckBoxIsTimeMoviment10.Checked;
                        isAccessMoviment = ASPxCheckBoxIsAccessMoviment10.Checked;
                        ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime10.Checked;
                        idZones = ASPxComboBoxZones10.Value == null ? "" : ASPxComboBoxZones10.Value.ToString();
                        break;
                }

                // Every shown row is audited and written, even when nothing in it changed.
                if (newMovimentType != "-1")
                {
                    //Escrever no audit
                    string textPortuguese = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "PT"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string textEnglish = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "EN"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string textFrench = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "FR"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string textSpanish = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "ES"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));

                    // One update audit is written per row before that row's database write.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, textPortuguese, textEnglish, textFrench,
                        textSpanish, loggedIdUser, "Portal");

                    // The type is updated only when it differs from the stored one and the stored
                    // one is not a company access-control type; otherwise only the flags and the
                    // zone are written.
                    if (newMovimentType != dtMoviments.Rows[i]["movimentType"].ToString() && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_EntryCompanyAccessControl && dtMoviments.Rows[i]["movimentType"].ToString() != AppConsts.idMovimentsType_ExitCompanyAccessControl)
                    {
                        // The new type is passed together with the three flags and the zone, so
                        // one call writes all five values for this movement.
                        TimeTrackLogic.Logic.DbMethods.updateMovimentType(idMoviments, newMovimentType, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones);
                    }
                    else
                    {
                        // Used for unchanged types and for access-control movements, so their
                        // stored type is never overwritten from this page.
                        TimeTrackLogic.Logic.DbMethods.updateTimeAccessMoviment(idMoviments, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones);
                    }
                }
            }


            // An exception passed in for treatment is marked once and then cleared, so the next
            // save does not mark it again.
            if (idExceptionTrated != null)
            {
                // Marked as treated only after every row has been written, and only once per save.
                TimeTrackLogic.Logic.DbMethods.setExceptionTrated(idExceptionTrated, true);
                idExceptionTrated = null;
            }


            //RecalcData
            ShowAlertBox(Resx.MovesSavedSuccessfully, "Success");

            // Recalculation covers only this employee and the single edited date, as both bounds
            // are the same date.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                // Runs only when the automatic recalculation parameter is on; otherwise the saved
                // values are reloaded without a recalculation.
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, false, false, null);
            }
            // Reloads after saving and recalculating, so the rows show the stored state.
            refreshData();
        }
        /// <summary>
        /// Picking another date changes the edited day and reloads its window right away.
        /// </summary>
        protected void ASPxDateEdit_DateChanged(object sender, EventArgs e)
        {
            // The shared date is updated first, so later save, delete and recalculation use the
            // new day as well.
            dateEmployeeEdit = ASPxDateEdit.Date;
            // The combos are not rebound here; only the rows and their values change.
            refreshData();
        }
        /// <summary>
        /// Clearing the edit id makes the client-side panel open for a new movement instead of an
        /// existing one.
        /// </summary>
        protected void ASPxButtonNew_Click(object sender, EventArgs e)
        {
            // An empty id means "new" to the edit panel.
            idMovimentsEdit = "";

            //Abrir painel de edição
            System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), "showPanelNew", "showPanelNew();", true);
        }

        /// <summary>
        /// Reloads with the current date and access filter without saving anything.
        /// </summary>
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // Changes to the access-movements checkbox take effect through this reload, and
            // unsaved edits in the rows are replaced by the stored values.
            refreshData();
        }

        /// <summary>
        /// Each delete button passes its zero-based row position, one less than its suffix.
        /// </summary>
        protected void ASPxButtonDelete1_Click(object sender, EventArgs e)
        {
            // Position 0 is the first row shown, the same index refreshData used to fill divMov1.
            deleteMoviment(0);
        }
        protected void ASPxButtonDelete2_Click(object sender, EventArgs e)
        {
            deleteMoviment(1);
        }
        protected void ASPxButtonDelete3_Click(object sender, EventArgs e)
        {
            deleteMoviment(2);
        }
        protected void ASPxButtonDelete4_Click(object sender, EventArgs e)
        {
            deleteMoviment(3);
        }
        protected void ASPxButtonDelete5_Click(object sender, EventArgs e)
        {
            deleteMoviment(4);
        }
        protected void ASPxButtonDelete6_Click(object sender, EventArgs e)
        {
            deleteMoviment(5);
        }
        protected void ASPxButtonDelete7_Click(object sender, EventArgs e)
        {
            deleteMoviment(6);
        }
        protected void ASPxButtonDelete8_Click(object sender, EventArgs e)
        {
            deleteMoviment(7);
        }
        protected void ASPxButtonDelete9_Click(object sender, EventArgs e)
        {
            deleteMoviment(8);
        }
        protected void ASPxButtonDelete10_Click(object sender, EventArgs e)
        {
            // Position 9 is the last row that has a delete button, so movements beyond the tenth
            // cannot be deleted from this page.
            deleteMoviment(9);
        }

        /// <summary>
        /// Marks the movement at this row position as ignored, after checking permission and day
        /// locks. It audits, raises tracking requests, recalculates and reloads.
        /// </summary>
        private void deleteMoviment(int movimentPos)
        {
            // Checked again here because a hidden button does not stop a forged postback.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateDeleteMoviment))
            {
                // Returns without a message, so a user without the function sees no change.
                return;
            }

            // The position indexes the loaded list, so it must match the list the rows were drawn
            // from.
            string idMovimentToDelete = dtMoviments.Rows[movimentPos]["idMoviments"].ToString();
            // The row's own employee id is used for the lock checks below.
            string idEmployeesToDelete = dtMoviments.Rows[movimentPos]["idEmployees"].ToString();
            // The movement's timestamp is used for both the lock check and the audit text.
            DateTime dateToDelete = Convert.ToDateTime(dtMoviments.Rows[movimentPos]["date"]);

            // The lock check uses the movement's own employee and timestamp, not the page's edit
            // date; a window that starts the day before can hold movements dated on another
            // calendar day.
            if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeesToDelete, dateToDelete) || (idEmployeesToDelete == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeesToDelete, dateToDelete)))
            {
                // Nothing is audited or changed when the day is locked.
                ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                return;
            }

            //Escrever no audit
            string textPortuguese = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), dtMoviments.Rows[movimentPos]["name"].ToString(), dateToDelete.ToString("yyyy-MM-dd HH:mm:ss"));
            // The delete audit has its own template; as on save, it takes the employee name and
            // the movement time.
            string textEnglish = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), dtMoviments.Rows[movimentPos]["name"].ToString(), dateToDelete.ToString("yyyy-MM-dd HH:mm:ss"));
            string textFrench = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), dtMoviments.Rows[movimentPos]["name"].ToString(), dateToDelete.ToString("yyyy-MM-dd HH:mm:ss"));
            string textSpanish = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), dtMoviments.Rows[movimentPos]["name"].ToString(), dateToDelete.ToString("yyyy-MM-dd HH:mm:ss"));

            // Audited before the change, so the entry is written even if a later step throws.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, textPortuguese, textEnglish, textFrench,
                textSpanish, loggedIdUser, "Portal");

            // The movement is flagged as ignored rather than removed, so it stays stored and can
            // still be referenced.
            TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMovimentToDelete, true);

            //Verificar necessidade de Requests
            TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMovimentToDelete, "moviments", idEmployeeEdit, false, true, loggedIdEmployees);



            // The success alert follows the ignore flag and the tracking-request check; the
            // recalculation and reload come after it.
            ShowAlertBox(Resx.MovesDeletedSuccessfully, "Success");

            // Same scope as after saving: only this employee and the edited date.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                // Runs only when automatic recalculation is switched on; otherwise the reload
                // below still runs, but the day is not recalculated here.
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, false, false, null);
            }

            // Reloads so that the ignored movement leaves the list and the rows after it move up
            // one position.
            refreshData();
        }
    }
}
