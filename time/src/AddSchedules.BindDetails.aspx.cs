/*
 * Fills a schedule edit form from one stored schedule, prepares the lookup lists and defaults of
 * the form's editors, and keeps an in-memory table of breaks that is shown in ASPxGridView1.
 * LoadSessionVariables builds that table's nine columns and resets sessionCount. BindDetails and
 * ButtonNew_Click then add rows to it by position, so the column order must stay as created.
 * BindDetails copies every schedule column into a control and sets which editors are enabled.
 * ButtonClear_Click empties the break table, and ButtonNew_Click appends a typed break after
 * validation and writes an audit entry in four languages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.Linq;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;

    public partial class Schedules_AddSchedules : BasePage
    {
        /// <summary>
        /// Reads the schedule with the given id and copies its row 0 into the form's controls. When
        /// the result is null or has no rows, nothing on the form changes and no audit is written.
        /// Break rows are appended to sessionDataTableBreaks and the grid is rebound, so that table
        /// must already exist.
        /// </summary>
        private void BindDetails(string id)
        {
            // The result is kept in a field rather than a local, so the loaded row stays reachable
            // after this call returns.
            DtScheduleDetails = TimeTrackLogic.Logic.DbMethods.GetSchedule(id);

            if (DtScheduleDetails != null && DtScheduleDetails.Rows.Count > 0)
            {
                // Each language gets the same "DailyPlan0" resource text with the schedule name as
                // {0}. The four messages are then written as one read audit entry for the logged
                // user.
                string auditMessPT = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "PT"), DtScheduleDetails.Rows[0]["name"].ToString());
                string auditMessEN = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "EN"), DtScheduleDetails.Rows[0]["name"].ToString());
                string auditMessFR = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "FR"), DtScheduleDetails.Rows[0]["name"].ToString());
                string auditMessES = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "ES"), DtScheduleDetails.Rows[0]["name"].ToString());
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, auditMessPT, auditMessEN, auditMessFR, auditMessES, loggedIdUser, "Portal");

                ASPxTextBoxName.Text = DtScheduleDetails.Rows[0]["name"].ToString();
                this.ASPxTextBoxCode.Text = DtScheduleDetails.Rows[0]["code"].ToString();
                this.ASPxTextBoxAbrev.Text = DtScheduleDetails.Rows[0]["abbreviation"].ToString();

                // Convert.ToDateTime throws on a DBNull value, so this column and the time columns
                // below must hold a value, or the rest of the binding stops here.
                ASPxTimeEditHourChangeDay.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]);

                ASPxTimeEditWorkHours.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]);
                ASPxTimeEditEntryHour.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]);
                ASPxTimeEditExitHour.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]);
                ASPxTimeEditToleranceBeforeEntry.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]);
                ASPxTimeEditToleranceAfterEntry.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]);
                ASPxTimeEditToleranceBeforeExit.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]);
                ASPxTimeEditToleranceAfterExit.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]);
                
                ASPxTextBoxMinFunc.Text = DtScheduleDetails.Rows[0]["minEmpQuant"].ToString();
                ASPxTextBoxMaxFunc.Text = DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString();
                // Only hours and minutes are shown, so a stored value with time 01:30 appears as
                // "01:30" and any seconds are dropped.
                ASPxTextBoxNotDiscount.Text = Convert.ToDateTime(DtScheduleDetails.Rows[0]["notDiscountBreakIfWorkLessThan"]).ToString("HH:mm");

                // Convert.ToBoolean also throws on DBNull, so every flag column bound below must
                // be non-null.
                ASPxCheckBoxWithoutH.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"]);
                // The item matching the stored colour is selected; a stored colour missing from the
                // list is added to it, so that a save keeps it.
                ASPxComboBoxColor.SelectedItem = ASPxComboBoxColor.Items.FindByText(DtScheduleDetails.Rows[0]["color"].ToString()) ?? ASPxComboBoxColor.Items.Add(DtScheduleDetails.Rows[0]["color"].ToString());
                ASPxComboBoxTextColor.SelectedItem = ASPxComboBoxTextColor.Items.FindByText(DtScheduleDetails.Rows[0]["textColor"].ToString()) ?? ASPxComboBoxTextColor.Items.Add(DtScheduleDetails.Rows[0]["textColor"].ToString());
                ASPxCheckBoxAtive.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"]);
                ASPxCheckBoxAvailableToAll.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"]);
                ASPxCheckBoxIsentWeek.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"]);
                ASPxCheckBoxPreviousDay.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"]);
                ASPxCheckBoxIgnorePause.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"]);
                ASPxCheckBoxRestWeek.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["weeklyComplementaryBreak"]);
                ASPxCheckBoxRestRequired.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["weeklyRequiredBreak"]);
                ASPxCheckBoxCountAsNightHours.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["countAsNightHours"]);

                // This is the fallback when the column can't be converted: day 1, hour 0, which
                // the block below turns into 0 hours.
                DateTime ctime = new DateTime(2001, 1, 1, 0, 0, 0);
                try { ctime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"]); } catch { }
                {
                    // The stored value carries a total of hours in a date: each day past the first
                    // adds 24 to the hour. For example, day 2 at 16:30 gives 16 + 24 = 40. The
                    // month, year and minutes are not read.
                    int hours;
                    int days;
                    try
                    {
                        days = ctime.Day;
                        hours = ctime.Hour;
                        for (; days > 1; days--)
                        {
                            hours += 24;
                        }
                    }
                    catch
                    {
                        hours = 0;
                    }
                    this.ASPxSpinEditWeekWorkHours.Value = hours;
                }

                // The monthly minimum is decoded the same way as the weekly one.
                this.ASPxCheckBoxMonthIsento.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["monthIsento"]);
                try
                {
                    // ctime is reused here, so the catch must reset it. Without the reset, a
                    // failing month value would show the weekly figure.
                    ctime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["minMonthWorkHours"]);
                }
                catch
                {
                    ctime = new DateTime(2001, 1, 1, 0, 0, 0);
                }
                {
                    int hours;
                    int days;
                    try
                    {
                        days = ctime.Day;
                        hours = ctime.Hour;
                        for (; days > 1; days--)
                        {
                            hours += 24;
                        }
                    }
                    catch
                    {
                        hours = 0;
                    }
                    this.ASPxSpinEditMinMonthWorkHours.Value = hours;
                }

                try
                {
                    // A missing or invalid value here is only logged, and the control keeps
                    // whatever time it held before. The other fields still get filled.
                    this.ASPxTimeEditToleranceMonthIsento.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceMonthIsento"]);
                }
                catch (Exception exc)
                {
                    time.track.utils.Shared.Log.Error("Error, toleranceMonthIsento not defined for schedule with ID: " + this.idSchedule, exc);
                }

                this.ASPxTimeEditPauseTime.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]);
                this.ASPxTimeEditToleranceWeekIsento.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]);

                ASPxCheckBoxFirstPeriod.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"]);
                ASPxCheckBoxSecondPeriod.Checked = Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"]);
                ASPxTimeEditFirstDateFixed.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]);
                ASPxTimeEditSecondDateFixed.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]);
                ASPxTimeEditSecondDateInitFixed.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]);
                ASPxTimeEditSecondDateEndFixed.DateTime = Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]);

                // The department text is rebuilt from empty so that names from an earlier binding
                // aren't kept.
                ddNodes.Text = "";

                // The department list is read only when the schedule is not available to all
                // departments. Otherwise the tree and the text stay as they are.
                if (!ASPxCheckBoxAvailableToAll.Checked)
                {
                    DataTable dt = TimeTrackLogic.Logic.DbMethods.GetSchedulesDepartments(id);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each linked department is marked in TreeDeps. Its name comes only from
                        // loggedEmployeeDepartments, so a department missing from that table is
                        // selected in the tree but left out of ddNodes.
                        SetSelectedNode(TreeDeps, dt.Rows[i]["idDepartment"].ToString());
                        DataRow[] rows = loggedEmployeeDepartments.Select(string.Format("idDepartment = '{0}'", dt.Rows[i]["idDepartment"].ToString()));
                        if (rows.Length > 0)
                        {
                            // The names are joined with ", ", giving for example "A, B, C" for
                            // three matches.
                            ddNodes.Text += (ddNodes.Text == "" ? rows[0]["name"].ToString() : ", " + rows[0]["name"].ToString());
                        }
                    }
                }

                // Each fixed-period pair of time editors is enabled exactly when its checkbox is
                // set.
                if (ASPxCheckBoxFirstPeriod.Checked)
                {
                    ASPxTimeEditFirstDateFixed.Enabled = true;
                    ASPxTimeEditSecondDateFixed.Enabled = true;
                }
                else
                {
                    ASPxTimeEditFirstDateFixed.Enabled = false;
                    ASPxTimeEditSecondDateFixed.Enabled = false;
                }

                if (ASPxCheckBoxSecondPeriod.Checked)
                {
                    ASPxTimeEditSecondDateInitFixed.Enabled = true;
                    ASPxTimeEditSecondDateEndFixed.Enabled = true;
                }
                else
                {
                    ASPxTimeEditSecondDateInitFixed.Enabled = false;
                    ASPxTimeEditSecondDateEndFixed.Enabled = false;
                }

                EnableWeek();

                // The two branches mirror each other. When ASPxCheckBoxWithoutH is unchecked, the
                // entry, exit, tolerance and break editors and buttons are enabled and the pause
                // time is disabled. When it is checked, all of these are reversed.
                if (!ASPxCheckBoxWithoutH.Checked)
                {
                    ASPxTimeEditPauseTime.Enabled = false;
                    ASPxTimeEditEntryHour.Enabled = true;
                    ASPxTimeEditExitHour.Enabled = true;
                    ASPxTimeEditToleranceBeforeEntry.Enabled = true;
                    ASPxTimeEditToleranceBeforeExit.Enabled = true;
                    ASPxTimeEditToleranceAfterEntry.Enabled = true;
                    ASPxTimeEditToleranceAfterExit.Enabled = true;
                    ASPxTimeEditBreakStart.Enabled = true;
                    ASPxComboBoxBreakType.Enabled = true;
                    ASPxTimeEditBreakTolerance.Enabled = true;
                    ASPxTimeEditBreakEnd.Enabled = true;
                    ASPxTimeEditBreakDuration.Enabled = true;
                    ASPxTextBoxNotDiscount.Enabled = true;
                    ASPxButtonClear.Enabled = true;
                    ASPxButtonAddBreak.Enabled = true;
                    ASPxButtonChangeBreak.Enabled = true;
                    ASPxButtonDeleteBreak.Enabled = true;
                    ASPxCheckBoxCountToRemoveLunchHour.Enabled = true;
                    ASPxCheckBoxProccessTimeAndMovs.Enabled = true;
                }
                else
                {
                    ASPxTimeEditPauseTime.Enabled = true;
                    ASPxTimeEditEntryHour.Enabled = false;
                    ASPxTimeEditExitHour.Enabled = false;
                    ASPxTimeEditToleranceBeforeEntry.Enabled = false;
                    ASPxTimeEditToleranceBeforeExit.Enabled = false;
                    ASPxTimeEditToleranceAfterEntry.Enabled = false;
                    ASPxTimeEditToleranceAfterExit.Enabled = false;
                    ASPxTimeEditBreakStart.Enabled = false;
                    ASPxComboBoxBreakType.Enabled = false;
                    ASPxTimeEditBreakTolerance.Enabled = false;
                    ASPxTimeEditBreakEnd.Enabled = false;
                    ASPxTimeEditBreakDuration.Enabled = false;
                    ASPxTextBoxNotDiscount.Enabled = false;
                    ASPxButtonClear.Enabled = false;
                    ASPxButtonAddBreak.Enabled = false;
                    ASPxButtonChangeBreak.Enabled = false;
                    ASPxButtonDeleteBreak.Enabled = false;
                    ASPxCheckBoxCountToRemoveLunchHour.Enabled = false;
                    ASPxCheckBoxProccessTimeAndMovs.Enabled = false;
                }

                EnableMonth();

                // Stored breaks are appended to whatever rows the table already holds. A null
                // result adds nothing, but the grid is still bound below.
                var dtBreaks = TimeTrackLogic.Logic.DbMethods.getSchedulesBreaks(id);

                if (dtBreaks != null)
                {
                    for (int i = 0; i < dtBreaks.Rows.Count; i++)
                    {
                        string brkType = dtBreaks.Rows[i]["breakType"].ToString();
                        string brkName = dtBreaks.Rows[i]["name"].ToString();
                        // The value order must match the columns created in LoadSessionVariables.
                        // The break name goes into breakTypeString, and startExitHour fills the
                        // tolerance column. Each break gets its own id from the counter, as added
                        // ones do, since the grid's key is the id.
                        sessionCount++;
                        // The id is an int placed in a string column, so the DataTable stores it
                        // as text, for example "1".
                        sessionDataTableBreaks.Rows.Add(new object[]{ sessionCount, brkType, brkName, Convert.ToDateTime(dtBreaks.Rows[i]["duration"]),
                                                    Convert.ToDateTime(dtBreaks.Rows[i]["exitHour"]), Convert.ToDateTime(dtBreaks.Rows[i]["entryHour"]),
                                                    Convert.ToDateTime(dtBreaks.Rows[i]["startExitHour"]), Convert.ToBoolean(dtBreaks.Rows[i]["countToRemoveLunchHour"]),
                                                    Convert.ToBoolean(dtBreaks.Rows[i]["proccessTimeAndMovs"]), });
                    }
                }

                // Rebinding is needed for the grid to show the rows just added.
                ASPxGridView1.DataSource = sessionDataTableBreaks;
                ASPxGridView1.DataBind();
            }
        }

        /// <summary>
        /// Builds a new, empty break table with nine columns in a fixed order. The positional
        /// Rows.Add calls in BindDetails and ButtonNew_Click depend on that order. sessionCount is
        /// reset, so the next break gets id 1.
        /// </summary>
        private void LoadSessionVariables()
        {
            // Replacing the table discards any rows held before.
            sessionDataTableBreaks = new DataTable();
            sessionDataTableBreaks.Columns.Add("id", typeof(string));
            sessionDataTableBreaks.Columns.Add("breakType", typeof(string));
            sessionDataTableBreaks.Columns.Add("breakTypeString", typeof(string));
            sessionDataTableBreaks.Columns.Add("duration", typeof(DateTime));
            sessionDataTableBreaks.Columns.Add("exitHour", typeof(DateTime));
            sessionDataTableBreaks.Columns.Add("entryHour", typeof(DateTime));
            sessionDataTableBreaks.Columns.Add("tolerance", typeof(DateTime));
            sessionDataTableBreaks.Columns.Add("countToRemoveLunchHour", typeof(bool));
            sessionDataTableBreaks.Columns.Add("proccessTimeAndMovs", typeof(bool));

            sessionCount = 0;
        }

        /// <summary>
        /// Fills the break type combo, both colour combos and the default values of the time and
        /// spin editors.
        /// </summary>
        private void LoadAllAuxiliarItems()
        {
            // Items are cleared first so that rebinding doesn't leave earlier entries in the list.
            ASPxComboBoxBreakType.Items.Clear();

            DataTable aux = TimeTrackLogic.Logic.DbMethods.getAllBreakTypes();
            for (int i = 0; i < aux.Rows.Count; i++)
            {
                // Only the lunch, dinner and snack types get localized names. Any other break type
                // keeps the name stored in the database.
                if (aux.Rows[i]["idBreakType"].ToString() == Oids.oidBreakTypeLunch)
                {
                    aux.Rows[i]["name"] = Resx.Lunch;
                } else if (aux.Rows[i]["idBreakType"].ToString() == Oids.oidBreakTypeDinner){
                    aux.Rows[i]["name"] = Resx.Dinner;
                } else if (aux.Rows[i]["idBreakType"].ToString() == Oids.oidBreakTypeSnack)
                {
                    aux.Rows[i]["name"] = Resx.Snack;
                }
            }
            // The combo is bound to a copy of the table, so later changes to aux don't reach its
            // data source.
            ASPxComboBoxBreakType.DataSource = aux.Copy();
            ASPxComboBoxBreakType.ValueField = "idBreakType";
            ASPxComboBoxBreakType.TextField = "name";
            ASPxComboBoxBreakType.DataBind();

            // Each colour becomes one row in a single "name" column. Both colour combos are bound
            // to this same table.
            colors = Utils.FinalColorList();
            dtColors = new DataTable();
            dtColors.Columns.Add("name", typeof(string));
            for (int i = 0; i < colors.Count; i++)
            {
                dtColors.Rows.Add(new object[] { colors[i].ToString() });
            }
            ASPxComboBoxColor.TextField = "name";
            ASPxComboBoxColor.DataSource = dtColors;
            ASPxComboBoxColor.DataBind();
            // The defaults are White for the background and Black for the text. BindDetails
            // replaces them when a schedule is loaded.
            ASPxComboBoxColor.Value = "White";

            ASPxComboBoxTextColor.TextField = "name";
            ASPxComboBoxTextColor.DataSource = dtColors;
            ASPxComboBoxTextColor.DataBind();
            ASPxComboBoxTextColor.Value = "Black";

            // Every time editor starts at today's date at 00:00, so each shows a zero time until a
            // schedule is bound.
            ASPxTimeEditWorkHours.DateTime = DateTime.Now.Date;
            ASPxTimeEditHourChangeDay.DateTime = DateTime.Now.Date;
            ASPxTimeEditToleranceWeekIsento.DateTime = DateTime.Now.Date;
            ASPxTimeEditToleranceMonthIsento.DateTime = DateTime.Now.Date;
            ASPxTimeEditPauseTime.DateTime = DateTime.Now.Date;
            ASPxTimeEditFirstDateFixed.DateTime = DateTime.Now.Date;
            ASPxTimeEditSecondDateEndFixed.DateTime = DateTime.Now.Date;
            ASPxTimeEditSecondDateFixed.DateTime = DateTime.Now.Date;
            ASPxTimeEditSecondDateInitFixed.DateTime = DateTime.Now.Date;

            ASPxTimeEditEntryHour.DateTime = DateTime.Now.Date;
            ASPxTimeEditExitHour.DateTime = DateTime.Now.Date;
            ASPxTimeEditToleranceBeforeEntry.DateTime = DateTime.Now.Date;
            ASPxTimeEditToleranceBeforeExit.DateTime = DateTime.Now.Date;
            ASPxTimeEditToleranceAfterEntry.DateTime = DateTime.Now.Date;
            ASPxTimeEditToleranceAfterExit.DateTime = DateTime.Now.Date;

            ASPxTimeEditBreakStart.DateTime = DateTime.Now.Date;
            ASPxTimeEditBreakTolerance.DateTime = DateTime.Now.Date;
            ASPxTimeEditBreakEnd.DateTime = DateTime.Now.Date;
            ASPxTimeEditBreakDuration.DateTime = DateTime.Now.Date;

            // The week and month hour totals start at 0, matching what BindDetails shows for an
            // undecodable value.
            ASPxSpinEditWeekWorkHours.Value = 0;
            ASPxSpinEditMinMonthWorkHours.Value = 0;
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Page_Load is attached by InitializeComponent before the base OnInit runs.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Resets the break editors to 00:00 and empties the break type text. It then shows an
        /// empty grid, removes every break row and resets the counter, so the next break added gets
        /// id 1.
        /// </summary>
        protected void ButtonClear_Click(object sender, EventArgs e)
        {
            ASPxTimeEditBreakStart.DateTime = System.DateTime.Now.Date;
            ASPxComboBoxBreakType.Text = "";
            ASPxTimeEditBreakEnd.DateTime = System.DateTime.Now.Date;
            ASPxTimeEditBreakDuration.DateTime = System.DateTime.Now.Date;
            ASPxTimeEditBreakTolerance.DateTime = System.DateTime.Now.Date;

            // The grid is bound to a new empty table instead of sessionDataTableBreaks. The break
            // table itself is cleared on the lines that follow.
            DataTable aux = new DataTable();
            aux.Rows.Clear();
            ASPxGridView1.DataSource = aux;
            ASPxGridView1.DataBind();

            sessionDataTableBreaks.Rows.Clear();
            sessionCount = 0;
            // sessionSelBreakId goes back to "0", the same value ButtonNew_Click leaves after
            // adding a break.
            sessionSelBreakId = "0";
        }

        /// <summary>
        /// Validates the break editors and builds a Break from them. The break is rejected if
        /// breakIsValid refuses it. Otherwise it is appended to sessionDataTableBreaks, shown in
        /// the grid and recorded in a create audit.
        /// </summary>
        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            ButtonSave.Attributes.Remove("onclick");

            // Field validation runs only when ASPxCheckBoxWithoutH is unchecked. When it is
            // checked, HasError is read without calling ValidateFields2 here.
            if (!ASPxCheckBoxWithoutH.Checked)
            {
                ValidateFields2();
            }

            
            if (!HasError)
            {
                // The counter is advanced before the break is checked. A rejected break therefore
                // still uses up an id: if ids 1 to 3 exist and one break is refused, the next
                // accepted break gets id 5.
                count = sessionCount;
                count++;
                sessionCount = count;
                // Break types are read again here, so breakName holds the name as stored in the
                // database, not the localized text shown in the combo.
                breakTypes = TimeTrackLogic.Logic.DbMethods.getAllBreakTypes();


                // This line needs a selected break type: with no selected item, SelectedItem is
                // null and the call throws.
                string brkType = ASPxComboBoxBreakType.SelectedItem.Value.ToString();
                string breakName = string.Empty;
                // The first column is matched against the selected id and the second column is
                // taken as the name. If reading the name fails, the loop goes on to later rows. If
                // no row matches, breakName stays empty.
                for (int i = 0; i < breakTypes.Rows.Count; i++)
                {
                    if (breakTypes.Rows[i][0].ToString() == brkType)
                    {
                        try
                        {
                            breakName = breakTypes.Rows[i][1].ToString();
                        }
                        catch
                        {
                            continue;
                        }
                        break;
                    }
                }

                // The start editor gives the exit time and the end editor gives the entry time.
                // These become the break's start and end.
                DateTime exitHour1   = this.ASPxTimeEditBreakStart.DateTime;
                DateTime entryHour2  = this.ASPxTimeEditBreakEnd.DateTime;
                DateTime duration1   = this.ASPxTimeEditBreakDuration.DateTime;
                
                // The Break constructor takes the exit time (the break's start) before the entry
                // time (its end), as the table row below stores them.
                time.track_portal.Schedules.Break newBreakToAdd = new time.track_portal.Schedules.Break(count.ToString(), brkType, breakName, duration1, exitHour1, entryHour2);
                
                // When breakIsValid returns false, a warning is shown and the grid is rebound to
                // the unchanged table. Nothing is added or audited, but sessionCount has already
                // been advanced.
                if (breakIsValid(newBreakToAdd) == false)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThePauseYouWantToAddIsSuperimposedOnAnExisting, 
                        "Warning", "");

                    ASPxGridView1.DataSource = sessionDataTableBreaks;
                    ASPxGridView1.DataBind();

                    return;
                }

                // The tolerance and the two flags are read directly from the controls. They are
                // not part of the Break object built above.
                sessionDataTableBreaks.Rows.Add(new object[] {count, brkType, breakName, duration1, exitHour1, entryHour2, this.ASPxTimeEditBreakTolerance.DateTime,
                                                        this.ASPxCheckBoxCountToRemoveLunchHour.Checked, this.ASPxCheckBoxProccessTimeAndMovs.Checked });

                ASPxGridView1.DataSource = sessionDataTableBreaks;
                ASPxGridView1.DataBind();

                // The audit records the break as it was typed, joined with " ; ". string.Format is
                // given the joined text as an argument, so a brace in the input is kept as it
                // is.
                var auditMessPT = string.Format(time.track.logic.Shared.Rm_GetString("PauseCreated", "PT") + " {0}", ASPxTimeEditBreakStart.Text.ToString() + " ; " + ASPxTimeEditBreakEnd.Text.ToString() + " ; " + ASPxComboBoxBreakType.SelectedItem.Text.ToString() 
                        + " ; " + ASPxTimeEditBreakDuration.Text.ToString() + " ; " + ASPxTimeEditBreakTolerance.Text + " ; " + ASPxTextBoxNotDiscount.Text);
                // Each language has its own resource prefix, but the break details are the same
                // for all four, joined in the same order.
                var auditMessEN = string.Format(time.track.logic.Shared.Rm_GetString("PauseCreated", "EN") + " {0}", ASPxTimeEditBreakStart.Text.ToString() + " ; " + ASPxTimeEditBreakEnd.Text.ToString() + " ; " + ASPxComboBoxBreakType.SelectedItem.Text.ToString()
                        + " ; " + ASPxTimeEditBreakDuration.Text.ToString() + " ; " + ASPxTimeEditBreakTolerance.Text + " ; " + ASPxTextBoxNotDiscount.Text);
                var auditMessFR = string.Format(time.track.logic.Shared.Rm_GetString("PauseCreated", "FR") + " {0}", ASPxTimeEditBreakStart.Text.ToString() + " ; " + ASPxTimeEditBreakEnd.Text.ToString() + " ; " + ASPxComboBoxBreakType.SelectedItem.Text.ToString()
                       + " ; " + ASPxTimeEditBreakDuration.Text.ToString() + " ; " + ASPxTimeEditBreakTolerance.Text + " ; " + ASPxTextBoxNotDiscount.Text);
                var auditMessES = string.Format(time.track.logic.Shared.Rm_GetString("PauseCreated", "ES") + " {0}", ASPxTimeEditBreakStart.Text.ToString() + " ; " + ASPxTimeEditBreakEnd.Text.ToString() + " ; " + ASPxComboBoxBreakType.SelectedItem.Text.ToString()
                       + " ; " + ASPxTimeEditBreakDuration.Text.ToString() + " ; " + ASPxTimeEditBreakTolerance.Text + " ; " + ASPxTextBoxNotDiscount.Text);
                // This entry is recorded as a create audit, unlike the read audit written by
                // BindDetails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, auditMessPT, auditMessEN, auditMessFR, auditMessES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
 
                // sessionSelBreakId is reset only after a successful add. Rejected breaks return
                // before this line and leave it unchanged.
                sessionSelBreakId = "0";

            }
        }
    }
