/*
 * Builds a grid of six rows by seven weekday columns of schedule combos for one profile. The user
 * fills it with apply operations or by copying the previous month, then saves either one month of
 * 31 day slots or a two-week pattern spread over whole years. Page_Load rebuilds the weekday lists
 * of combos and labels on every request and binds the combos only on the first GET. Every selector
 * handler goes through showMonth, which draws either the two-row pattern or, through monthChanged
 * and displayTheDaysOfTheMonth, the real month. Fields such as year, month, startWeekYear and
 * idSelectedMonthSchedule carry state between these methods within one request.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using DevExpress.Web;
using time.track.logic;

public partial class Schedules_Default : BasePage
{
    /// <summary>
    /// Week-number labels for grid rows 1 to 6, in row order. showMonth and
    /// displayTheDaysOfTheMonth set their text and visibility, and Page_Load assigns a fresh list
    /// on every request.
    /// </summary>
    private ArrayList weekNumbers;
    /// <summary>
    /// One list per weekday, each filled by Page_Load with that weekday's six combos for rows 1 to
    /// 6. The 6 is only the starting capacity. These are field initializers, so each request starts
    /// them empty and the Add calls in Page_Load do not pile up duplicates across postbacks.
    /// </summary>
    private ArrayList mondays = new ArrayList(6);
    private ArrayList tuesdays = new ArrayList(6);
    private ArrayList wednesdays = new ArrayList(6);
    private ArrayList thursdays = new ArrayList(6);
    private ArrayList fridays = new ArrayList(6);
    private ArrayList saturdays = new ArrayList(6);
    private ArrayList sundays = new ArrayList(6);
    /// <summary>
    /// The seven weekday lists in Monday to Sunday order, so schedulesDays[column][row] reaches one
    /// combo. It is used for enabling cells and reading or writing values. schedulesDaysHandles
    /// holds the very same list objects.
    /// </summary>
    private ArrayList schedulesDays = new ArrayList();
    /// <summary>
    /// Combos that hold a real day, or a pattern slot in annual mode, in fill order. showMonth,
    /// displayTheDaysOfTheMonth and the save handler clear and refill it, and the single-month save
    /// reads slot k as day k + 1.
    /// </summary>
    private ArrayList monthDays;
    /// <summary>
    /// Seven lists of day-number labels, Monday first, each in row order and parallel to
    /// schedulesDays, so days[column][row] is the label under the combo at the same position.
    /// </summary>
    private ArrayList days;
    /// <summary>
    /// Per-weekday lists of day-number labels, created in Page_Load. The holiday filter in
    /// ButtonAplicar_Click reads the day of each cell from them.
    /// </summary>
    private ArrayList mondaysDays;
    private ArrayList tuesdaysDays;
    private ArrayList wednesdaysDays;
    private ArrayList thursdaysDays;
    private ArrayList fridaysDays;
    private ArrayList saturdaysDays;
    private ArrayList sundaysDays;
    /// <summary>
    /// Holds the same seven weekday lists as schedulesDays. showMonth and displayTheDaysOfTheMonth
    /// set visibility through this collection and enablement through schedulesDays, but both reach
    /// the same combo objects, so a change through one shows through the other.
    /// </summary>
    private ArrayList schedulesDaysHandles;
    /// <summary>
    /// Week-number labels collected as cells are placed. In the month grid a row's label is added
    /// once per day placed in that row, so the list can repeat a label.
    /// </summary>
    private ArrayList monthDaysHandles;

    /// <summary>
    /// Month 1 to 12 of the grid being worked on. Each handler sets it from the month combo before
    /// use, and it is 0 until then in every request.
    /// </summary>
    private int month;
    /// <summary>
    /// Year taken from the text of the selected year item, or the current year when nothing is
    /// selected.
    /// </summary>
    private int year;
    /// <summary>
    /// Week-of-year number of grid row 1, Monday first. displayTheDaysOfTheMonth advances it by one
    /// per row while labelling, and ButtonAplicar_Click sets it again outside annual mode before
    /// the alternate-week operations read its parity.
    /// </summary>
    private int startWeekYear;

    /// <summary>
    /// Fixed display text in Portuguese. It is protected, so the page markup can reach it, and
    /// nothing in this class changes it.
    /// </summary>
    protected string textMoviments = "Escalas Mensais";

    /// <summary>
    /// Runs on every request, including postbacks and callbacks. The control lists below are
    /// rebuilt each time because the page object, and so its ArrayList fields, is new per request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any exception not caught further in lands in the catch at the end of this method, which
        // logs it and shows an error alert that leads to the home page.
        try
        {
            // A null logic object means the session is gone, so the user is sent to login before
            // anything touches the session data.
            if (TimeTrackLogic == null)
            {
                // The redirect passes a reason key together with the current local path.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                // Nothing after this may run, because every later step reads TimeTrackLogic or
                // data hanging off it.
                return;
            }

            // Reading the query string has its own try, so a failure there only resets the profile
            // to "-1" and the page goes on building.
            try
            {
                // The profile id can come in on the query string so the page can open already
                // showing that profile's month.
                if (!IsPostBack && !IsCallback && Request.QueryString["idMonthScale"] != null)
                {
                    // The value is kept as text and matched later against combo values with
                    // FindByValue, so it has to be a profile id in the form the profile combo
                    // binds.
                    selectedProfile = Request.QueryString["idMonthScale"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the load continues with no profile pre-selected.
                time.track.utils.Shared.Log.Error("Error getting idEmployee to add data to form: ", ex);
                // "-1" is the page-wide marker for "no profile", and the pre-selection near the
                // end of Page_Load checks for it.
                selectedProfile = "-1";
            }

            // Runs before the permission check and on postbacks too, so labels are localized even
            // when the page is refused and after every round trip.
            loadLanguageResources();

            // The page is allowed only when the user's function list holds this id. Otherwise an
            // alert sends the user to the home page and nothing else is built.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalBuildScales))
            {
                // Unlike the other alerts on this page, which pass an empty target, this one
                // passes HomeUrl as the destination.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                // Returning here means no control lists are built for the refused request, so none
                // of the event handlers can rely on them.
                return;
            }

            // These lists are refilled by showMonth/displayTheDaysOfTheMonth. They must exist
            // before any event handler runs, even on postbacks.
            monthDays = new ArrayList();
            // monthDaysHandles is the week-label companion of monthDays. Both start empty in each
            // request and are filled only when the grid is drawn or saved.
            monthDaysHandles = new ArrayList();
            days = new ArrayList();
            schedulesDaysHandles = new ArrayList();

            // Combo contents, the view audit and the holiday list are loaded only on the first
            // GET. On postbacks the controls keep their items through view state.
            if (!IsCallback && !IsPostBack)
            {
                //functions log
                string textPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("AddWorkPlan", "PT"));
                // Each language's audit text is the ViewPage template from that language formatted
                // with the AddWorkPlan text from the same language. All four texts go into one
                // audit record.
                string textEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("AddWorkPlan", "EN"));
                string textFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("AddWorkPlan", "FR"));
                string textES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("AddWorkPlan", "ES"));
                // The audit call's return value is not used. A failed audit does not stop the
                // page.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, "Portal");

                // SaveLog records this view with the user id, user name, account and request path.
                // Like the audit, it runs only on the first GET.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // The items are cleared before AddRange, so the combo ends with exactly the month
                // list.
                comboBoxEditMonth.Items.Clear();
                // The month list comes from Parameters.Months. Every handler turns the month
                // combo's index, not its text, into the month number with index + 1, so the code
                // takes item 0 as month 1.
                comboBoxEditMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
                // SelectedIndex is zero-based and Month is 1..12, so the current month is Month -
                // 1.
                comboBoxEditMonth.SelectedIndex = DateTime.UtcNow.Month - 1;

                // Every handler parses the year combo's item text with Convert.ToInt32, so each
                // item's text must be a plain number for the year to be read.
                ASPxComboBoxAno.Items.Clear();
                ASPxComboBoxAno.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
                // Index 10 is the default year entry, and ASPxCheckBoxWithoutEnd_CheckedChanged
                // forces the same index. Which year it is depends on the order of
                // Parameters.Years.
                ASPxComboBoxAno.SelectedIndex = 10;

                // dtSchedules is read only inside the first-GET blocks of this method, where every
                // grid combo and the main schedule combo are bound to copies of it.
                dtSchedules = loadSchedules();
                // Fills the profile combo. The refresh button calls the same method later to
                // rebind it.
                loadProfiles();

                ASPxComboBoxEditScheduleMain.Items.Clear();
                // The main schedule combo gets its own copy with the same value and text fields as
                // the 42 grid combos, so an item's position is the same in this combo and in each
                // grid combo.
                ASPxComboBoxEditScheduleMain.DataSource = dtSchedules.Copy();
                ASPxComboBoxEditScheduleMain.ValueField = "idSchedules";
                ASPxComboBoxEditScheduleMain.TextField = "name";
                ASPxComboBoxEditScheduleMain.DataBind();

                // The order of the operation list is what ButtonAplicar_Click switches on by
                // index.
                ASPxComboBoxTipoOperacao.Items.Clear();
                ASPxComboBoxTipoOperacao.Items.AddRange(TimeTrackLogic.Logic.Parameters.SchedulesOperations);

                // Loaded with the rest of the first-GET data. The holiday filter in
                // ButtonAplicar_Click compares cell dates against allHolidays.
                LoadAllHolidays();
            }

            // guardar as labels das semanas e segunda feira num array
            weekNumbers = new ArrayList()
            {
                ASPxLabelWeek1,
                ASPxLabelWeek2,
                ASPxLabelWeek3,
                ASPxLabelWeek4,
                ASPxLabelWeek5,
                ASPxLabelWeek6
            };

            // Each weekday list holds that weekday's combo for rows 1..6, in row order.
            // displayTheDaysOfTheMonth and the apply code index them as [row], so the order must
            // match the markup rows.
            mondays.Add(ASPxComboBoxMonday1);
            mondays.Add(ASPxComboBoxMonday2);
            mondays.Add(ASPxComboBoxMonday3);
            mondays.Add(ASPxComboBoxMonday4);
            mondays.Add(ASPxComboBoxMonday5);
            mondays.Add(ASPxComboBoxMonday6);
            // Items are bound only on the first GET. On a postback the combos keep the items and
            // selections they posted, and a DataBind here would replace their items.
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in mondays)
                {
                    sched.Items.Clear();
                    // Each combo gets its own copy of the schedules table, so binding one does not
                    // share a view with the others.
                    sched.DataSource = dtSchedules.Copy();
                    // idSchedules becomes each item's value. That is what Value returns and what
                    // the save handlers store for each day.
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // schedulesDays is indexed Monday = 0 .. Sunday = 6, and both displayTheDaysOfTheMonth
            // and the annual save rely on that order. The same lists are also added to
            // schedulesDaysHandles, so both collections point at the same combos.
            schedulesDays.Add(mondays);
            schedulesDaysHandles.Add(mondays);

            // Tuesday column, rows 1 to 6, collected and bound the same way as the Monday column.
            tuesdays.Add(ASPxComboBoxTuesday1);
            tuesdays.Add(ASPxComboBoxTuesday2);
            tuesdays.Add(ASPxComboBoxTuesday3);
            tuesdays.Add(ASPxComboBoxTuesday4);
            tuesdays.Add(ASPxComboBoxTuesday5);
            tuesdays.Add(ASPxComboBoxTuesday6);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in tuesdays)
                {
                    sched.Items.Clear();
                    sched.DataSource = dtSchedules.Copy();
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // Becomes index 1 in both schedulesDays and schedulesDaysHandles.
            schedulesDays.Add(tuesdays);
            schedulesDaysHandles.Add(tuesdays);

            // Wednesday column, rows 1 to 6, collected and bound like the columns before it.
            wednesdays.Add(ASPxComboBoxWednesday1);
            wednesdays.Add(ASPxComboBoxWednesday2);
            wednesdays.Add(ASPxComboBoxWednesday3);
            wednesdays.Add(ASPxComboBoxWednesday4);
            wednesdays.Add(ASPxComboBoxWednesday5);
            wednesdays.Add(ASPxComboBoxWednesday6);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in wednesdays)
                {
                    sched.Items.Clear();
                    sched.DataSource = dtSchedules.Copy();
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // Becomes index 2 in both collections.
            schedulesDays.Add(wednesdays);
            schedulesDaysHandles.Add(wednesdays);

            // Thursday column, rows 1 to 6, collected and bound like the columns before it.
            thursdays.Add(ASPxComboBoxThursday1);
            thursdays.Add(ASPxComboBoxThursday2);
            thursdays.Add(ASPxComboBoxThursday3);
            thursdays.Add(ASPxComboBoxThursday4);
            thursdays.Add(ASPxComboBoxThursday5);
            thursdays.Add(ASPxComboBoxThursday6);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in thursdays)
                {
                    sched.Items.Clear();
                    sched.DataSource = dtSchedules.Copy();
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // Becomes index 3 in both collections.
            schedulesDays.Add(thursdays);
            schedulesDaysHandles.Add(thursdays);

            // Friday column, rows 1 to 6, collected and bound like the columns before it.
            fridays.Add(ASPxComboBoxFriday1);
            fridays.Add(ASPxComboBoxFriday2);
            fridays.Add(ASPxComboBoxFriday3);
            fridays.Add(ASPxComboBoxFriday4);
            fridays.Add(ASPxComboBoxFriday5);
            fridays.Add(ASPxComboBoxFriday6);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in fridays)
                {
                    sched.Items.Clear();
                    sched.DataSource = dtSchedules.Copy();
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // Becomes index 4 in both collections.
            schedulesDays.Add(fridays);
            schedulesDaysHandles.Add(fridays);

            // Saturday column, rows 1 to 6, collected and bound like the columns before it.
            saturdays.Add(ASPxComboBoxSaturday1);
            saturdays.Add(ASPxComboBoxSaturday2);
            saturdays.Add(ASPxComboBoxSaturday3);
            saturdays.Add(ASPxComboBoxSaturday4);
            saturdays.Add(ASPxComboBoxSaturday5);
            saturdays.Add(ASPxComboBoxSaturday6);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in saturdays)
                {
                    sched.Items.Clear();
                    sched.DataSource = dtSchedules.Copy();
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // Becomes index 5 in both collections.
            schedulesDays.Add(saturdays);
            schedulesDaysHandles.Add(saturdays);

            // Sunday column, rows 1 to 6, collected and bound like the columns before it.
            sundays.Add(ASPxComboBoxSunday1);
            sundays.Add(ASPxComboBoxSunday2);
            sundays.Add(ASPxComboBoxSunday3);
            sundays.Add(ASPxComboBoxSunday4);
            sundays.Add(ASPxComboBoxSunday5);
            sundays.Add(ASPxComboBoxSunday6);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ASPxComboBox sched in sundays)
                {
                    sched.Items.Clear();
                    sched.DataSource = dtSchedules.Copy();
                    sched.ValueField = "idSchedules";
                    sched.TextField = "name";
                    sched.DataBind();
                }
            }
            // Becomes index 6, the last one. Both collections now hold seven lists, one per grid
            // column, which the column loops in the other methods rely on.
            schedulesDays.Add(sundays);
            schedulesDaysHandles.Add(sundays);

            // The day-number labels follow the same [weekday][row] layout as the combos. The
            // holiday filter reads the day number back from these labels.
            mondaysDays = new ArrayList()
            {
                ASPxLabelMonday1,
                ASPxLabelMonday2,
                ASPxLabelMonday3,
                ASPxLabelMonday4,
                ASPxLabelMonday5,
                ASPxLabelMonday6
            };
            // days[0] is the Monday label column. The order in which lists are added to days has
            // to follow schedulesDays.
            days.Add(mondaysDays);

            tuesdaysDays = new ArrayList()
            {
                ASPxLabelTuesday1,
                ASPxLabelTuesday2,
                ASPxLabelTuesday3,
                ASPxLabelTuesday4,
                ASPxLabelTuesday5,
                ASPxLabelTuesday6
            };
            // days[1], the Tuesday labels.
            days.Add(tuesdaysDays);

            wednesdaysDays = new ArrayList()
            {
                ASPxLabelWednesday1,
                ASPxLabelWednesday2,
                ASPxLabelWednesday3,
                ASPxLabelWednesday4,
                ASPxLabelWednesday5,
                ASPxLabelWednesday6
            };
            // days[2], the Wednesday labels.
            days.Add(wednesdaysDays);

            thursdaysDays = new ArrayList()
            {
                ASPxLabelThursday1,
                ASPxLabelThursday2,
                ASPxLabelThursday3,
                ASPxLabelThursday4,
                ASPxLabelThursday5,
                ASPxLabelThursday6
            };
            // days[3], the Thursday labels.
            days.Add(thursdaysDays);

            fridaysDays = new ArrayList()
            {
                ASPxLabelFriday1,
                ASPxLabelFriday2,
                ASPxLabelFriday3,
                ASPxLabelFriday4,
                ASPxLabelFriday5,
                ASPxLabelFriday6
            };
            // days[4], the Friday labels.
            days.Add(fridaysDays);

            saturdaysDays = new ArrayList()
            {
                ASPxLabelSaturday1,
                ASPxLabelSaturday2,
                ASPxLabelSaturday3,
                ASPxLabelSaturday4,
                ASPxLabelSaturday5,
                ASPxLabelSaturday6
            };
            // days[5], the Saturday labels.
            days.Add(saturdaysDays);

            sundaysDays = new ArrayList()
            {
                ASPxLabelSunday1,
                ASPxLabelSunday2,
                ASPxLabelSunday3,
                ASPxLabelSunday4,
                ASPxLabelSunday5,
                ASPxLabelSunday6
            };
            // days[6], the Sunday labels. days now mirrors schedulesDays column for column.
            days.Add(sundaysDays);

            // The query-string profile is applied only on the first load. Later changes go through
            // the value-changed handlers.
            if (!IsPostBack && !IsCallback && selectedProfile != "-1" && selectedProfile != null)
            {
                // FindByValue returns null when no item has that value, which leaves the combo
                // without a selection. showMonth then fails when it reads the profile, and only
                // logs it.
                ASPxComboBoxEditProfile.SelectedItem = ASPxComboBoxEditProfile.Items.FindByValue(selectedProfile);
                // Draws the grid for the pre-selected profile, using the default month and year
                // chosen above.
                showMonth();
            }
        }
        catch (Exception ex1)
        {
            // Logged with an empty message and the exception.
            time.track.utils.Shared.Log.Error("", ex1);
            // The third argument sends the user to the home page after the error alert.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.Error, "Error", HomeUrl);
        }
    }

    /// <summary>
    /// Sets the UI culture before any resource string is read, so every label below comes out in
    /// the chosen language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Labels
        this.Label28.Text = time.track.logic.Resources.Localization.Resx.MonthlyScales;
        // Texts that label an input get a trailing colon appended here rather than in the
        // resource.
        this.ASPxLabelNum.Text = time.track.logic.Resources.Localization.Resx.MonthlyScale + ":";
        this.Label1.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
        this.ASPxLabelSchedule.Text = time.track.logic.Resources.Localization.Resx.Schedule + ":";
        this.ASPxLabelName.Text = time.track.logic.Resources.Localization.Resx.Month + ":";
        this.ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.TypeOfOperation + ":";
        this.ASPxButtonApply.Text = time.track.logic.Resources.Localization.Resx.Apply;
        this.ASPxButtonClear.Text = time.track.logic.Resources.Localization.Resx.Clean;
        this.ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.DaysOfTheMonth + ":";
        // Grid header row: Week first, then the weekday names in the grid's Monday-first column
        // order.
        this.ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.Week;
        this.ASPxLabel4.Text = time.track.logic.Resources.Localization.Resx.Monday;
        this.ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.Tuesday;
        this.ASPxLabel6.Text = time.track.logic.Resources.Localization.Resx.Wednesday;
        this.ASPxLabel7.Text = time.track.logic.Resources.Localization.Resx.Thursday;
        this.ASPxLabel8.Text = time.track.logic.Resources.Localization.Resx.Friday;
        this.ASPxLabel9.Text = time.track.logic.Resources.Localization.Resx.Saturday;
        this.ASPxLabel10.Text = time.track.logic.Resources.Localization.Resx.Sunday;

        //Botoes
        this.ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        this.ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Back;
        this.ASPxButtonCopyScale.Text = time.track.logic.Resources.Localization.Resx.CopyPreviousScale;
        this.ASPxCheckBoxCopyDay.Text = time.track.logic.Resources.Localization.Resx.CopyDay;
        // Annual is the check box that switches showMonth to the two-week pattern. WithouEndDate
        // is the resource key as it is spelled there.
        this.ASPxCheckBoxEditAllYear.Text = time.track.logic.Resources.Localization.Resx.Annual;
        this.ASPxCheckBoxWithoutEnd.Text = time.track.logic.Resources.Localization.Resx.WithouEndDate;
        this.ASPxButtonAdd.Text = time.track.logic.Resources.Localization.Resx.Add;
    }

    /// <summary>
    /// Binds the profile combo from the shared aux table, leaving out the one profile id that this
    /// page also refuses in showMonth and on save.
    /// </summary>
    private void loadProfiles()
    {
        try
        {
            // dtProfiles is taken from Parameters.AllAuxTab.Profiles. The excluded row is removed
            // from dtProfiles before the combo is bound to a copy of it.
            dtProfiles = TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles;

            //Remove "Profiles without profile" from ASPxComboBoxEditProfile
            DataRow[] filteredRows1 = dtProfiles.Select("idProfile = '88ef540a-3a00-4187-9cd8-89bd5877e692'");
            //CHANGE #Jun0124001 START:
            if(filteredRows1.Length > 0)
            dtProfiles.Rows.Remove(filteredRows1[0]);
            //CHANGE #Jun0124001 END
            ASPxComboBoxEditProfile.Items.Clear();
            // The combo gets a copy, so later changes to dtProfiles do not reach its data source.
            ASPxComboBoxEditProfile.DataSource = dtProfiles.Copy();
            ASPxComboBoxEditProfile.ValueField = "idProfile";
            ASPxComboBoxEditProfile.TextField = "name";
            // idProfile is the item value, which showMonth and the save handler read back as the
            // selected profile.
            ASPxComboBoxEditProfile.DataBind();
        }
        catch (Exception ex1)
        {
            // Errors are only logged. No alert is shown and the page goes on, possibly with an
            // empty profile combo.
            time.track.utils.Shared.Log.Error("", ex1);
        }
    }

    /// <summary>
    /// Entry point for every selector change. It either builds the two-week pattern grid (annual
    /// mode) or the real month grid through monthChanged.
    /// </summary>
    private void showMonth()
    {
        try
        {
            // Convert.ToInt32 throws on item text that is not a number, and the catch at the end
            // of showMonth logs it.
            if (ASPxComboBoxAno.SelectedItem != null)
            {
                year = Convert.ToInt32(ASPxComboBoxAno.SelectedItem.Text);
            }
            else
            {
                // DateTime.Now is local time, while Page_Load picks the initial month from
                // DateTime.UtcNow.
                year = DateTime.Now.Year;
            }

            // This throws when no profile is selected. The catch at the end logs it and leaves the
            // grid as it was.
            selectedProfile = ASPxComboBoxEditProfile.Value.ToString();
            // Written to the debug log each time the grid is redrawn.
            time.track.utils.Shared.Log.Debug("selectedProfile: " + selectedProfile);

            // The profile removed in loadProfiles is ignored here too, so the grid is never built
            // for it.
            if (selectedProfile == Oids.oidProfile)
            {
                return;
            }

            if (ASPxCheckBoxEditAllYear.Checked)
            {
                // Save is enabled whenever the pattern grid is drawn.
                ButtonSave.Enabled = true;

                // Annual mode edits a two-week pattern: rows 1 and 2 are shown and numbered "1"
                // and "2". From the third row on, the first row hit with count == 2 is hidden and
                // count stops growing, so every later row also hits that branch.
                int i = 2;
                // The month combo is disabled in annual mode because the pattern does not depend
                // on a month. It keeps its index, which ButtonAplicar_Click still requires.
                comboBoxEditMonth.Enabled = false;
                // monthDays is rebuilt here with the 14 pattern combos, Monday rows 1-2 first,
                // then Tuesday, and so on.
                monthDays.Clear();
                monthDaysHandles.Clear();

                int count = 0;

                foreach (ASPxLabel jRes in weekNumbers)
                {
                    if (count == i)
                    {
                        jRes.Visible = false;
                    }
                    else
                    {
                        count++;
                        jRes.Text = count.ToString();
                        jRes.Visible = true;
                        // Only the two numbered labels go into monthDaysHandles.
                        monthDaysHandles.Add(jRes);
                    }
                }

                // Visibility uses the same count-to-two rule for each weekday column: rows 1 and 2
                // are shown and rows 3 to 6 are hidden.
                foreach (ArrayList arrayList in schedulesDaysHandles)
                {
                    int count1 = 0;

                    foreach (ASPxComboBox sched in arrayList)
                    {
                        if (count1 == i)
                        {
                            sched.Visible = false;
                        }
                        else
                        {
                            count1++;
                            sched.Visible = true;
                        }
                    }
                }

                // Enablement repeats the rule on schedulesDays. Both collections hold the same
                // combos, so rows 1 and 2 end up visible and enabled, and rows 3 to 6 hidden and
                // disabled. Most apply operations write only enabled cells, so they touch only the
                // pattern rows.
                foreach (ArrayList arrayList in schedulesDays)
                {
                    int count1 = 0;

                    foreach (ASPxComboBox sched in arrayList)
                    {
                        if (count1 == i)
                        {
                            sched.Enabled = false;
                        }
                        else
                        {
                            count1++;
                            sched.Enabled = true;
                            monthDays.Add(sched);
                        }
                    }
                }

                // Day-number labels mean nothing in a two-week pattern, so all of them are hidden.
                foreach (ArrayList arrayList in days)
                {
                    foreach (ASPxLabel jRes in arrayList)
                    {
                        jRes.Visible = false;
                    }
                }
            }
            else
            {
                // Leaving annual mode turns the month selector back on and redraws the real
                // calendar.
                comboBoxEditMonth.Enabled = true;
                // monthChanged reads the profile, month and year again and rebuilds the month grid
                // from storage, replacing what the pattern view showed.
                monthChanged();
            }
        }
        catch (Exception ex1)
        {
            // Any error in either mode is logged with its message. The grid keeps whatever state
            // it had reached when the error occurred.
            time.track.utils.Shared.Log.Error("showMonth: " + ex1.Message, ex1);
        }
    }

    /// <summary>
    /// Loads the stored month for the selected profile, month and year, then draws it starting at
    /// the weekday of the 1st.
    /// </summary>
    private void monthChanged()
    {
        // Returns only when the combo has neither an index nor a value, so a value typed without a
        // list match still goes ahead.
        if (ASPxComboBoxEditProfile.SelectedIndex == -1 && ASPxComboBoxEditProfile.Value == null)
        {
            return;
        }

        // The month number comes from the index: index 2 gives month 3.
        if (comboBoxEditMonth.SelectedIndex >= 0)
        {
            // Index 0 is January. With no selection the current month is used.
            month = comboBoxEditMonth.SelectedIndex + 1;
        }
        else
        {
            // Local current month as the fallback when no month is selected.
            month = DateTime.Now.Month;
        }

        if (ASPxComboBoxAno.SelectedItem != null)
        {
            // Same year parsing as showMonth. A non-numeric item text throws here, and
            // monthChanged has no catch of its own at this point, so the error goes to showMonth's
            // catch.
            year = Convert.ToInt32(ASPxComboBoxAno.SelectedItem.Text);
        }
        else
        {
            year = DateTime.Now.Year;
        }

        // Month and year are checked before use because new DateTime below throws on a month
        // outside 1..12.
        if (month > 0 && month < 13 && year > 0)
        {
            // Reads the stored plan for the selectedProfile that showMonth set. The result goes
            // into profileMonthSchedules, which displayTheDaysOfTheMonth filters again by month1
            // and year1.
            profileMonthSchedules = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(selectedProfile, month, year);

            try
            {
                // The date of the 1st gives the start column. lastDayT is 28 to 31, for example 29
                // for February in a leap year.
                DateTime dayT = new DateTime(year, month, 1);
                int lastDayT = DateTime.DaysInMonth(year, month);

                // Maps DayOfWeek to the grid column 1..7 with Monday = 1 and Sunday = 7. DayOfWeek
                // itself has Sunday = 0, so a plain cast would not fit. Example: a month starting
                // on a Wednesday gives startDay 3.
                switch (dayT.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        displayTheDaysOfTheMonth(1, lastDayT);
                        break;
                    case DayOfWeek.Tuesday:
                        displayTheDaysOfTheMonth(2, lastDayT);
                        break;
                    case DayOfWeek.Wednesday:
                        displayTheDaysOfTheMonth(3, lastDayT);
                        break;
                    case DayOfWeek.Thursday:
                        displayTheDaysOfTheMonth(4, lastDayT);
                        break;
                    case DayOfWeek.Friday:
                        displayTheDaysOfTheMonth(5, lastDayT);
                        break;
                    case DayOfWeek.Saturday:
                        displayTheDaysOfTheMonth(6, lastDayT);
                        break;
                    case DayOfWeek.Sunday:
                        displayTheDaysOfTheMonth(7, lastDayT);
                        break;
                    default:
                        // DayOfWeek has seven members and all of them are handled above, so this
                        // branch only logs.
                        time.track.utils.Shared.Log.Error("Can identify the day of week (" + dayT.DayOfWeek.ToString() + ") in AddMonthSchedules");
                        break;
                }
            }
            catch (Exception ex1)
            {
                // Errors while drawing are logged. The grid may then be partly redrawn, for
                // example cleared but not filled.
                time.track.utils.Shared.Log.Error("error in month changed: " + ex1.Message, ex1);
            }
        }       
    }

    /// <summary>
    /// Load all schedules in BdData
    /// </summary>
    public DataTable loadSchedules()
    {
        // Schedules are read from storage on each call, passing loggedListDepartments and true.
        // Page_Load calls this once on the first GET.
        DataTable newT = TimeTrackLogic.Logic.DbMethods.getAllSchedules(loggedListDepartments, true);
        // Two TimeSpan columns are added beside the stored ones and filled for every row below.
        newT.Columns.Add("entryHour2", typeof(TimeSpan));
        newT.Columns.Add("exitHour2", typeof(TimeSpan));

        for (int i = 0; i < newT.Rows.Count; i++)
        {
            // new DateTime() is midnight on the first day of year 1, the fallback kept when a
            // conversion fails.
            DateTime dtIn = new DateTime();
            DateTime dtOut = new DateTime();

            try
            {
                // Columns are read by position, so 3 and 4 must stay the entry and exit times in
                // getAllSchedules' result. A value that cannot be converted stays at
                // default(DateTime), which gives 00:00:00.
                dtIn = Convert.ToDateTime(newT.Rows[i][3]);
            }
            catch (Exception)
            {
            }
            try
            {
                dtOut = Convert.ToDateTime(newT.Rows[i][4]);
            }
            catch (Exception)
            {
            }
            // Example: an entry value of 09:30:15 on any date becomes the TimeSpan 09:30:15 in
            // entryHour2.
            newT.Rows[i]["entryHour2"] = convertDateTimeToTimeSpan(dtIn);
            newT.Rows[i]["exitHour2"] = convertDateTimeToTimeSpan(dtOut);


        }

        // The returned table holds every column from getAllSchedules plus the two added ones. The
        // combos bind only idSchedules and name.
        return newT;
    }


    /// <summary>
    /// Drops the date part and keeps hour, minute and second. Ticks below one second are lost.
    /// </summary>
    private TimeSpan convertDateTimeToTimeSpan(DateTime value)
    {
        // Example: 17:45:00.900 on any date gives 17:45:00.
        return new TimeSpan(value.Hour, value.Minute, value.Second);
    }

    /// <summary>
    /// True when startWeekYear is odd. The field is set by displayTheDaysOfTheMonth, or by
    /// ButtonAplicar_Click outside annual mode, in the same request and is 0 (even) before that.
    /// After a full grid build it has been incremented
    /// six times, and adding 6 keeps the parity of the first row's week number.
    /// </summary>
    private bool firstMonthWeekOdd()
    {
        // Example: week 9 gives 9 % 2 = 1, so the result is true. Week 10 gives 0, so the result
        // is false.
        if (startWeekYear % 2 == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Copies the selected rows into an empty table with the same schema. Zero rows gives an empty
    /// table rather than null.
    /// </summary>
    private DataTable ConvertDataRowToTable(DataRow[] ar, DataTable orig)
    {
        // Clone copies the columns and constraints but no rows.
        DataTable resultDataTable = orig.Clone();

        foreach (DataRow dr in ar)
        {
            // ImportRow copies each row's values into the new table. The source rows stay in orig.
            resultDataTable.ImportRow(dr);
        }

        return resultDataTable;
    }

    /// <summary>
    /// Flags are applied in order disable, enable, clean for every combo in the grid. Passing both
    /// disable and enable leaves the combos enabled. Clean selects item 0, the first bound
    /// schedule.
    /// </summary>
    private void monthScheduleOperation(bool disable, bool enable, bool clean)
    {
        // schedulesDays reaches all 42 combos, seven columns of six rows, visible or not.
        foreach (ArrayList arrayList in schedulesDays)
        {
            foreach (ASPxComboBox sched in arrayList)
            {
                if (disable)
                {
                    sched.Enabled = false;
                }
                if (enable)
                {
                    sched.Enabled = true;
                }
                if (clean)
                {
                    // Index 0 is the first item bound from the schedules table, so a cleaned cell
                    // shows that schedule rather than no value.
                    sched.SelectedIndex = 0;
                }
            }
        }
    }

    /// <summary>
    /// Draws a 6 x 7 grid for year/month. startDay is the 1..7 column (Monday = 1) of the 1st, and
    /// lastDay is the month length.
    /// </summary>
    private void displayTheDaysOfTheMonth(int startDay, int lastDay)
    {
        // year and month are the fields the caller set. This method does not read the selectors
        // itself.
        DateTime date = new DateTime(year, month, 1);

        // Week numbers use Monday as the first day, and week 1 is the week that holds 1 January
        // (FirstDay rule). Row labels count up from here one per row, and the same rule is used in
        // saveYearMonthsSchedule.
        startWeekYear = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);

        // Example: month 3 gives the filter text month1 = 3 AND year1 = followed by the year
        // number.
        string format = $"month1 = {month} AND year1 = {year}";
        // The filter expression is built from the ints month and year, so only numbers go into it.
        DataRow[] ar = profileMonthSchedules.Select(format);

        // The matching rows go into a new table with the same columns. With no match the table is
        // empty, and the id read below turns that into "-1".
        DataTable dtItemsFiltered = ConvertDataRowToTable(ar, profileMonthSchedules).Copy();
        try
        {
            // Column 0 of the stored row is its id. With no row this throws and "-1" marks a month
            // not yet saved, which later decides add versus update.
            idSelectedMonthSchedule = dtItemsFiltered.Rows[0][0].ToString();
        }
        catch (Exception)
        {
            idSelectedMonthSchedule = "-1";
        }
        // monthDays and monthDaysHandles are refilled below, in the order days are placed.
        monthDays.Clear();

        monthDaysHandles.Clear();

        // All combos are disabled and reset first. Only the cells that get a day below are enabled
        // again, so cells outside the month stay empty and cannot be edited.
        monthScheduleOperation(true, false, true);
        // iDay is the next day number to place. It starts to increase only once the first cell
        // (set) has been placed.
        int iDay = 1;
        // set turns true on the first placed cell and back to false once iDay passes lastDay.
        bool set = false;

        // Trace for a 31-day month whose 1st is a Sunday (startDay 7): row 1 hides Monday to
        // Saturday and puts day 1 on Sunday, rows 2 to 5 take days 2 to 29, and row 6 puts 30 and
        // 31 on Monday and Tuesday and hides Wednesday to Sunday.
        for (int i = 1; i <= 6; i++)
        {
            ASPxLabel jRes = (ASPxLabel)weekNumbers[i - 1];
            // Labels show consecutive numbers because startWeekYear only counts up. Example: a
            // first row in week 9 gives the labels 9 to 14.
            jRes.Text = startWeekYear.ToString();
            // Hidden here. The later-rows branch shows it once a day lands in the row.
            jRes.Visible = false;
            startWeekYear++;

            for (int i2 = 1; i2 <= 7; i2++)
            {
                // sched and sched1 come from the same list object in schedulesDays and
                // schedulesDaysHandles, so they are one combo. sched is used for enablement and
                // value, and sched1 for visibility.
                ASPxComboBox sched = (ASPxComboBox)((ArrayList)schedulesDays[i2 - 1])[i - 1];
                ASPxComboBox sched1 = (ASPxComboBox)((ArrayList)schedulesDaysHandles[i2 - 1])[i - 1];
                // The label under this combo that shows its day number.
                ASPxLabel jDays = (ASPxLabel)((ArrayList)days[i2 - 1])[i - 1];

                // First row: cells before startDay are hidden. Example: startDay 3 hides Monday
                // and Tuesday, and Wednesday gets day 1.
                if (i == 1 && !set)
                {
                    if (i2 == startDay)
                    {
                        sched.Enabled = true;
                        try
                        {
                            // Columns 1..31 of the stored row hold the schedule for days 1..31, so
                            // column iDay belongs to this day. With no row the exception is
                            // swallowed and the cleared value stays.
                            sched.Value = dtItemsFiltered.Rows[0][iDay].ToString();
                        }
                        catch (Exception)
                        {
                        }
                        // Day 1's combo becomes the first entry of monthDays.
                        monthDays.Add(sched);

                        set = true;

                        jDays.Text = iDay.ToString();
                        jDays.Visible = true;
                        sched1.Visible = true;
                        // monthDaysHandles receives the row's week label once per visible day, so
                        // a label can appear up to seven times.
                        monthDaysHandles.Add(jRes);
                    }
                    else
                    {
                        // Cells before the 1st are disabled and hidden, and their day label is
                        // emptied. The empty label is what the apply holiday filter skips.
                        sched.Enabled = false;
                        sched.Visible = false;
                        jDays.Text = string.Empty;
                        jDays.Visible = false;
                        sched1.Visible = false;
                    }
                }
                else
                {
                    // Later rows fill days until lastDay. Example: a 30-day month starting on a
                    // Wednesday ends on the Friday of row 5, and row 6 stays hidden.
                    if (iDay <= lastDay)
                    {
                        // Row 1's cells after startDay also come here, because set is already
                        // true, so they get their days and make row 1's week label visible too.
                        sched.Enabled = true;

                        try
                        {
                            // As in row 1, a missing stored row leaves the value set by the clear
                            // above.
                            sched.Value = dtItemsFiltered.Rows[0][iDay].ToString();
                        }
                        catch (Exception)
                        {
                        }

                        jDays.Text = iDay.ToString();
                        jDays.Visible = true;
                        // Added in day order, so monthDays[k] is the combo for day k + 1.
                        monthDays.Add(sched);
                        monthDaysHandles.Add(jRes);

                        // A week label is shown only for rows past the first that hold a day. Row
                        // 1's label stays hidden even when the month starts on a Monday.
                        jRes.Visible = true;
                        sched1.Visible = true;
                    }
                    else
                    {
                        // Cells after the last day are disabled, hidden and emptied, like the
                        // leading ones.
                        sched.Enabled = false;
                        sched.Visible = false;
                        jDays.Text = string.Empty;
                        jDays.Visible = false;
                        // Clearing set after the last day stops iDay from growing past lastDay +
                        // 1, so later hidden cells never read a higher column.
                        set = false;

                        sched1.Visible = false;
                    }
                }

                // iDay grows after the cell has been handled, which is why the first cell in row 1
                // (startDay) gets day 1.
                if (set)
                {
                    // Example: with startDay 3, iDay is 2 after Wednesday of row 1 and 6 after its
                    // Sunday, so row 2 starts with day 6.
                    iDay++;
                }
            }

        }
    }

    /// <summary>
    /// Applies the main schedule to grid cells by operation type. Cases 0..11 are used in this
    /// order: all days, Monday-Friday, weekend, alternate weeks starting on the month's first-row
    /// parity, alternate weeks with the opposite parity, then single weekdays Monday..Sunday. The
    /// meaning depends on the order of Parameters.SchedulesOperations.
    /// </summary>
    protected void ButtonAplicar_Click(object sender, EventArgs e)
    {
        // Three selections are required, each with its own warning. The operation check and the
        // main schedule check show the same message.
        if (ASPxComboBoxTipoOperacao.SelectedIndex == -1)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectSchedule, "Warning", "");
            return;
        }

        // No profile is selected.
        if (ASPxComboBoxEditProfile.SelectedIndex == -1)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectAMonthlyScale, "Warning", "");
            return;
        }

        // No main schedule is selected, so there is no index to copy into the grid combos.
        if (ASPxComboBoxEditScheduleMain.SelectedIndex == -1)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectSchedule, "Warning", "");
            return;
        }

        // Year and month are read again here because the fields start at zero in each request.
        if (ASPxComboBoxAno.SelectedItem != null)
        {
            year = Convert.ToInt32(ASPxComboBoxAno.SelectedItem.Text);
        }
        else
        {
            year = DateTime.Now.Year;
        }

        // Same index-based month as elsewhere: index 0 is month 1.
        if (comboBoxEditMonth.SelectedIndex >= 0)
        {
            month = comboBoxEditMonth.SelectedIndex + 1;
        }
        else
        {
            month = DateTime.Now.Month;
        }

        if (!ASPxCheckBoxEditAllYear.Checked)
        {
            // Outside annual mode the week number of the 1st is computed directly, so
            // firstMonthWeekOdd tests row 1's week. In annual mode the field is left as it is,
            // which is 0 (even) unless another handler in this request drew the month grid.
            startWeekYear = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(new DateTime(year, month, 1), System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);
        }

        // Both values are positions in the combos' item lists.
        int selectedTipoOperacao;
        int selectedSchedule;

        try
        {
            //get the selected vars
            selectedTipoOperacao = ASPxComboBoxTipoOperacao.SelectedIndex;
            // SelectedIndex is used as a row index into every grid combo. This works only because
            // every combo was bound to the same schedules table in the same order.
            selectedSchedule = ASPxComboBoxEditScheduleMain.SelectedIndex;
        }
        catch (Exception)
        {
            // Any failure reading the indexes ends the handler without an alert and without an
            // audit.
            return;
        }

        //start apply function
        if (selectedTipoOperacao >= 0 && comboBoxEditMonth.SelectedIndex >= 0)
        {
            // Each case only sets SelectedIndex on grid combos. Nothing reaches storage until Save
            // is pressed.
            switch (selectedTipoOperacao)
            {
                case 0:
                    // The holiday filter runs only for a single month. In annual mode the cells
                    // are pattern weeks with no real date, so all enabled cells are set.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        // Row i pairs mondaysDays[i] with mondays[i]. Each weekday loop below uses
                        // the same index pairing between its label list and its combo list.
                        for (int i = 0; i < mondays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)mondaysDays[i];
                            // Hidden cells have an empty day label, which is how cells outside the
                            // month are skipped here.
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                // TryParse skips a label whose text is not a number.
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    // allHolidays is compared with a date at midnight built from
                                    // year, month and day, so it only matches entries stored with
                                    // no time part.
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentMonday = (ASPxComboBox)mondays[i];
                                        // Only enabled cells are written. Disabled cells are those
                                        // outside the month, or the rows hidden in annual mode.
                                        if (currentMonday.Enabled)
                                        {
                                            // Setting SelectedIndex picks, in the grid combo, the
                                            // item at the main combo's position.
                                            currentMonday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }

                        }

                        // Tuesday column, with the same label check, holiday test and Enabled
                        // check.
                        for (int i = 0; i < tuesdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)tuesdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentTuesday = (ASPxComboBox)tuesdays[i];
                                        if (currentTuesday.Enabled)
                                        {
                                            currentTuesday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Wednesday column, same filter.
                        for (int i = 0; i < wednesdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)wednesdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentWednesday = (ASPxComboBox)wednesdays[i];
                                        if (currentWednesday.Enabled)
                                        {
                                            currentWednesday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Thursday column, same filter.
                        for (int i = 0; i < thursdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)thursdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentThursday = (ASPxComboBox)thursdays[i];
                                        if (currentThursday.Enabled)
                                        {
                                            currentThursday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }

                        }

                        // Friday column, same filter.
                        for (int i = 0; i < fridays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)fridaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentFriday = (ASPxComboBox)fridays[i];
                                        if (currentFriday.Enabled)
                                        {
                                            currentFriday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Saturday column, same filter.
                        for (int i = 0; i < saturdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)saturdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentSaturday = (ASPxComboBox)saturdays[i];
                                        if (currentSaturday.Enabled)
                                        {
                                            currentSaturday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Sunday column, same filter. With it, case 0 has covered all seven
                        // columns.
                        for (int i = 0; i < sundays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)sundaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentSunday = (ASPxComboBox)sundays[i];
                                        if (currentSunday.Enabled)
                                        {
                                            currentSunday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without the holiday filter every enabled cell gets the schedule. Order
                        // does not matter, because each weekday list is separate.
                        foreach (ASPxComboBox schedSaturday in saturdays)
                        {
                            // Saturday column first. Every column in this branch is checked for
                            // Enabled before it is written.
                            if (schedSaturday.Enabled)
                            {
                                schedSaturday.SelectedIndex = selectedSchedule;
                            }
                        }
                        // This loop walks the Sunday column. Its variable is named schedMonday.
                        foreach (ASPxComboBox schedMonday in sundays)
                        {
                            if (schedMonday.Enabled)
                            {
                                schedMonday.SelectedIndex = selectedSchedule;
                            }
                        }
                        // The Monday to Friday columns follow, each with the same Enabled check.
                        foreach (ASPxComboBox schedule in mondays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedTuesday in tuesdays)
                        {
                            if (schedTuesday.Enabled)
                            {
                                schedTuesday.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedule in wednesdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedule in thursdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedule in fridays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }

                    break;

                // Case 1 covers the Monday to Friday columns and leaves weekend cells unchanged.
                case 1:
                    // The holiday filter applies to single months only, as in case 0.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        // Monday column: a cell is set only when its label holds a day that is not
                        // in allHolidays and the combo is enabled.
                        for (int i = 0; i < mondays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)mondaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentMonday = (ASPxComboBox)mondays[i];
                                        if (currentMonday.Enabled)
                                        {
                                            currentMonday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Tuesday column, same filter.
                        for (int i = 0; i < tuesdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)tuesdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentTuesday = (ASPxComboBox)tuesdays[i];
                                        if (currentTuesday.Enabled)
                                        {
                                            currentTuesday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Wednesday column, same filter.
                        for (int i = 0; i < wednesdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)wednesdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentWednesday = (ASPxComboBox)wednesdays[i];
                                        if (currentWednesday.Enabled)
                                        {
                                            currentWednesday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Thursday column, same filter.
                        for (int i = 0; i < thursdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)thursdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentThursday = (ASPxComboBox)thursdays[i];
                                        if (currentThursday.Enabled)
                                        {
                                            currentThursday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }

                        }

                        // Friday column, same filter. This is the last column case 1 touches.
                        for (int i = 0; i < fridays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)fridaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentFriday = (ASPxComboBox)fridays[i];
                                        if (currentFriday.Enabled)
                                        {
                                            currentFriday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unfiltered: every enabled Monday to Friday cell gets the schedule.
                        foreach (ASPxComboBox schedule in mondays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedTuesday in tuesdays)
                        {
                            if (schedTuesday.Enabled)
                            {
                                schedTuesday.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedule in wednesdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedule in thursdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedule in fridays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                // Case 2 covers only the Saturday and Sunday columns. Weekday cells keep their
                // values.
                case 2:
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        // Saturday column with the holiday filter.
                        for (int i = 0; i < saturdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)saturdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentSaturday = (ASPxComboBox)saturdays[i];
                                        if (currentSaturday.Enabled)
                                        {
                                            currentSaturday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }

                        // Sunday column with the holiday filter.
                        for (int i = 0; i < sundays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)sundaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentSunday = (ASPxComboBox)sundays[i];
                                        if (currentSunday.Enabled)
                                        {

                                            currentSunday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unfiltered weekend fill, writing only enabled cells.
                        foreach (ASPxComboBox schedSaturday in saturdays)
                        {
                            if (schedSaturday.Enabled)
                            {
                                schedSaturday.SelectedIndex = selectedSchedule;
                            }
                        }
                        foreach (ASPxComboBox schedSunday in sundays)
                        {
                            if (schedSunday.Enabled)
                            {
                                schedSunday.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                // Cases 3 and 4 touch only the Monday to Friday columns. Weekend cells keep their
                // values.
                case 3:
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        // Alternate weeks: rows are taken every other one, starting with row 1
                        // when the first row's week number is odd. Example: first row is week 9
                        // (odd), so rows 1, 3 and 5 are set. The toggle is reset for each weekday
                        // so every column uses the same rows.
                        bool bToggle = firstMonthWeekOdd();

                        for (int i = 0; i < mondays.Count; i++)
                        {
                            // bToggle flips on every row, whether that row is set or not, so a row
                            // outside the month still uses up its turn in the alternation.
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)mondaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {

                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentMonday = (ASPxComboBox)mondays[i];
                                            if (currentMonday.Enabled)
                                            {
                                                currentMonday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset so Tuesday uses the same rows as Monday.
                        bToggle = firstMonthWeekOdd();
                        for (int i = 0; i < tuesdays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)tuesdaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentTuesday = (ASPxComboBox)tuesdays[i];
                                            if (currentTuesday.Enabled)
                                            {
                                                currentTuesday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset for Wednesday.
                        bToggle = firstMonthWeekOdd();
                        for (int i = 0; i < wednesdays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)wednesdaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentWednesday = (ASPxComboBox)wednesdays[i];
                                            if (currentWednesday.Enabled)
                                            {
                                                currentWednesday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset for Thursday.
                        bToggle = firstMonthWeekOdd();
                        for (int i = 0; i < thursdays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)thursdaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentThursday = (ASPxComboBox)thursdays[i];
                                            if (currentThursday.Enabled)
                                            {
                                                currentThursday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset for Friday, the last column handled by case 3.
                        bToggle = firstMonthWeekOdd();
                        for (int i = 0; i < fridays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)fridaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentFriday = (ASPxComboBox)fridays[i];
                                            if (currentFriday.Enabled)
                                            {
                                                currentFriday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }
                    }
                    else
                    {
                        // Unlike the filtered branch, this loop does not check Enabled, so hidden
                        // or disabled cells in the chosen rows are given the schedule too.
                        bool bToggle = firstMonthWeekOdd();

                        // Example with firstMonthWeekOdd true: rows 1, 3 and 5 of each weekday
                        // column get the schedule, whatever their state.
                        foreach (ASPxComboBox schedule in mondays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = firstMonthWeekOdd();
                        foreach (ASPxComboBox schedTuesday in tuesdays)
                        {
                            if (bToggle)
                            {
                                schedTuesday.SelectedIndex = selectedSchedule;
                                bToggle = false;

                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = firstMonthWeekOdd();
                        foreach (ASPxComboBox schedule in wednesdays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = firstMonthWeekOdd();
                        foreach (ASPxComboBox schedule in thursdays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = firstMonthWeekOdd();
                        foreach (ASPxComboBox schedule in fridays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }
                    }
                    break;

                // Case 4 runs the same row walk as case 3 with the starting flag inverted.
                case 4:

                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        // Opposite parity to case 3. Example: first row is week 9, so rows 2, 4
                        // and 6 are set.
                        bool bToggle = !firstMonthWeekOdd();

                        // Monday column. Rows where bToggle is true are tested against the label,
                        // holidays and Enabled.
                        for (int i = 0; i < mondays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)mondaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentMonday = (ASPxComboBox)mondays[i];
                                            if (currentMonday.Enabled)
                                            {
                                                currentMonday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset so Tuesday uses the same rows as Monday.
                        bToggle = !firstMonthWeekOdd();

                        for (int i = 0; i < tuesdays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)tuesdaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentTuesday = (ASPxComboBox)tuesdays[i];
                                            if (currentTuesday.Enabled)
                                            {
                                                currentTuesday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset for Wednesday.
                        bToggle = !firstMonthWeekOdd();

                        for (int i = 0; i < wednesdays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)wednesdaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentWednesday = (ASPxComboBox)wednesdays[i];
                                            if (currentWednesday.Enabled)
                                            {
                                                currentWednesday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset for Thursday.
                        bToggle = !firstMonthWeekOdd();

                        for (int i = 0; i < thursdays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)thursdaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentThursday = (ASPxComboBox)thursdays[i];
                                            if (currentThursday.Enabled)
                                            {
                                                currentThursday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        // Reset for Friday.
                        bToggle = !firstMonthWeekOdd();

                        for (int i = 0; i < fridays.Count; i++)
                        {
                            if (bToggle)
                            {
                                bToggle = false;

                                ASPxLabel label = (ASPxLabel)fridaysDays[i];
                                if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                                {
                                    if (int.TryParse(label.Text, out int currentDay))
                                    {
                                        //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                        DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                        if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                        {
                                            ASPxComboBox currentFriday = (ASPxComboBox)fridays[i];
                                            if (currentFriday.Enabled)
                                            {
                                                currentFriday.SelectedIndex = selectedSchedule;
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }
                    }
                    else
                    {
                        // Unfiltered branch, with no Enabled check, as in case 3. Example with
                        // firstMonthWeekOdd true: rows 2, 4 and 6 are set.
                        bool bToggle = !firstMonthWeekOdd();

                        foreach (ASPxComboBox schedule in mondays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = !firstMonthWeekOdd();
                        foreach (ASPxComboBox schedTuesday in tuesdays)
                        {
                            if (bToggle)
                            {
                                schedTuesday.SelectedIndex = selectedSchedule;
                                bToggle = false;

                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = !firstMonthWeekOdd();
                        foreach (ASPxComboBox schedule in wednesdays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;
                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = !firstMonthWeekOdd();
                        foreach (ASPxComboBox schedule in thursdays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;

                            }
                            else
                            {
                                bToggle = true;
                            }
                        }

                        bToggle = !firstMonthWeekOdd();
                        foreach (ASPxComboBox schedule in fridays)
                        {
                            if (bToggle)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                                bToggle = false;

                            }
                            else
                            {
                                bToggle = true;
                            }
                        }
                    }
                    break;

                // Cases 5..11 each target a single weekday column, Monday (5) through Sunday (11).
                case 5:
                    // Case 5: Monday column only, with the same holiday filter as case 0.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < mondays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)mondaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentMonday = (ASPxComboBox)mondays[i];
                                        if (currentMonday.Enabled)
                                        {
                                            currentMonday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // Unfiltered: every enabled Monday cell.
                        foreach (ASPxComboBox schedule in mondays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                case 6:
                    // Case 6: Tuesday column only.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < tuesdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)tuesdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentTuesday = (ASPxComboBox)tuesdays[i];
                                        if (currentTuesday.Enabled)
                                        {
                                            currentTuesday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // Unfiltered: every enabled Tuesday cell.
                        foreach (ASPxComboBox schedTuesday in tuesdays)
                        {
                            if (schedTuesday.Enabled)
                            {
                                schedTuesday.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                case 7:
                    // Case 7: Wednesday column only.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < wednesdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)wednesdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentWednesday = (ASPxComboBox)wednesdays[i];
                                        if (currentWednesday.Enabled)
                                        {
                                            currentWednesday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (ASPxComboBox schedule in wednesdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                case 8:
                    // Case 8: Thursday column only.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < thursdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)thursdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentThursday = (ASPxComboBox)thursdays[i];
                                        if (currentThursday.Enabled)
                                        {
                                            currentThursday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        foreach (ASPxComboBox schedule in thursdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                case 9:
                    // Case 9: Friday column only.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < fridays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)fridaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentFriday = (ASPxComboBox)fridays[i];
                                        if (currentFriday.Enabled)
                                        {
                                            currentFriday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        foreach (ASPxComboBox schedule in fridays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                case 10:
                    // Case 10: Saturday column only.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < saturdays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)saturdaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentSaturday = (ASPxComboBox)saturdays[i];
                                        if (currentSaturday.Enabled)
                                        {
                                            currentSaturday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        foreach (ASPxComboBox schedule in saturdays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                case 11:
                    // Case 11: Sunday column only.
                    if (ASPxCheckBoxIgnoreHolidays.Checked && !ASPxCheckBoxEditAllYear.Checked)
                    {
                        for (int i = 0; i < sundays.Count; i++)
                        {
                            ASPxLabel label = (ASPxLabel)sundaysDays[i];
                            if (label.Text != "" && !label.Text.Contains("emptySpaceItem"))
                            {
                                if (int.TryParse(label.Text, out int currentDay))
                                {
                                    //#Nov0921001 - Código do escalas mensais e respetivo feriado
                                    DateTime dateCurrentStatesMonth = new DateTime(year, month, currentDay);
                                    if (!allHolidays.Contains(new DateTime(dateCurrentStatesMonth.Year, dateCurrentStatesMonth.Month, dateCurrentStatesMonth.Day)))
                                    {
                                        ASPxComboBox currentSunday = (ASPxComboBox)sundays[i];
                                        if (currentSunday.Enabled)
                                        {
                                            currentSunday.SelectedIndex = selectedSchedule;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        foreach (ASPxComboBox schedule in sundays)
                        {
                            if (schedule.Enabled)
                            {
                                schedule.SelectedIndex = selectedSchedule;
                            }
                        }
                    }
                    break;

                // Operation indexes outside 0..11 only show an alert. The audit below still runs.
                default:
                    // Info alert. The grid is left unchanged.
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.UnknownOptionContactYourDealer, "Info", "");
                    break;
            }

            //Save System Audit
            string textPT = "";
            // Flag texts are built per language and passed as the last format argument of the
            // audit template.
            string textEN = "";
            string textFR = "";
            string textES = "";

            // Flags appear in the text in the order annual, copy day, without end, each followed
            // by " ; ".
            if (ASPxCheckBoxEditAllYear.Checked == true)
            {
                textPT += time.track.logic.Shared.Rm_GetString("Annual", "PT") + " ; ";
                textEN += time.track.logic.Shared.Rm_GetString("Annual", "EN") + " ; ";
                textFR += time.track.logic.Shared.Rm_GetString("Annual", "FR") + " ; ";
                textES += time.track.logic.Shared.Rm_GetString("Annual", "ES") + " ; ";
            }
            
            if (ASPxCheckBoxCopyDay.Checked == true)
            {
                textPT += time.track.logic.Shared.Rm_GetString("CopyDay", "PT") + " ; ";
                textEN += time.track.logic.Shared.Rm_GetString("CopyDay", "EN") + " ; ";
                textFR += time.track.logic.Shared.Rm_GetString("CopyDay", "FR") + " ; ";
                textES += time.track.logic.Shared.Rm_GetString("CopyDay", "ES") + " ; ";
            }

            if (ASPxCheckBoxWithoutEnd.Checked == true)
            {
                textPT += time.track.logic.Shared.Rm_GetString("WithouEndDate", "PT") + " ; ";
                textEN += time.track.logic.Shared.Rm_GetString("WithouEndDate", "EN") + " ; ";
                textFR += time.track.logic.Shared.Rm_GetString("WithouEndDate", "FR") + " ; ";
                textES += time.track.logic.Shared.Rm_GetString("WithouEndDate", "ES") + " ; ";
            }
            
            // SelectedItem on the schedule, month and year combos is read without a null check.
            // Any of them being empty throws here, after the grid has already been changed.
            string textPT1 = string.Format(time.track.logic.Shared.Rm_GetString("ApplyMonthlyScale", "PT"), ASPxComboBoxEditScheduleMain.SelectedItem.Text
                            , ASPxComboBoxTipoOperacao.SelectedItem.Text
                            , ASPxComboBoxEditProfile.SelectedItem.Text
                            , comboBoxEditMonth.SelectedItem.Text
                            , ASPxComboBoxAno.SelectedItem.Text
                            , textPT);
            // English text, with the same six arguments in the same order as the Portuguese one.
            string textEN1 = string.Format(time.track.logic.Shared.Rm_GetString("ApplyMonthlyScale", "EN"), ASPxComboBoxEditScheduleMain.SelectedItem.Text
                            , ASPxComboBoxTipoOperacao.SelectedItem.Text
                            , ASPxComboBoxEditProfile.SelectedItem.Text
                            , comboBoxEditMonth.SelectedItem.Text
                            , ASPxComboBoxAno.SelectedItem.Text
                            , textEN);
            // French text, same arguments.
            string textFR1 = string.Format(time.track.logic.Shared.Rm_GetString("ApplyMonthlyScale", "FR"), ASPxComboBoxEditScheduleMain.SelectedItem.Text
                            , ASPxComboBoxTipoOperacao.SelectedItem.Text
                            , ASPxComboBoxEditProfile.SelectedItem.Text
                            , comboBoxEditMonth.SelectedItem.Text
                            , ASPxComboBoxAno.SelectedItem.Text
                            , textFR);
            // Spanish text, same arguments.
            string textES1 = string.Format(time.track.logic.Shared.Rm_GetString("ApplyMonthlyScale", "ES"), ASPxComboBoxEditScheduleMain.SelectedItem.Text
                            , ASPxComboBoxTipoOperacao.SelectedItem.Text
                            , ASPxComboBoxEditProfile.SelectedItem.Text
                            , comboBoxEditMonth.SelectedItem.Text
                            , ASPxComboBoxAno.SelectedItem.Text
                            , textES);
            // The audit is written after the grid change for every operation index that passed the
            // checks, including the default case.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPT1, textEN1, textFR1, textES1, loggedIdUser, "Portal");            
        }
    }

    /// <summary>
    /// Clears the grid: all cells are disabled and reset to item 0. Nothing is written to storage,
    /// but the clear is still audited.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        // A profile must be selected before the grid is cleared.
        if (ASPxComboBoxEditProfile.SelectedIndex == -1)
        {
            // Warning only. The grid is left as it is.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAProfile, "Warning", "");
            return;
        }

        //Save System Audit
        string textPT = string.Format(time.track.logic.Shared.Rm_GetString("ClearMonthlyScale", "PT"));
        // The clear audit template takes no arguments, so each language's text is the resource
        // string itself.
        string textEN = string.Format(time.track.logic.Shared.Rm_GetString("ClearMonthlyScale", "EN"));
        string textFR = string.Format(time.track.logic.Shared.Rm_GetString("ClearMonthlyScale", "FR"));
        string textES = string.Format(time.track.logic.Shared.Rm_GetString("ClearMonthlyScale", "ES"));
        // The audit is written before the grid is cleared.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, "Portal");        
        // Every cell ends disabled, so the apply paths that check Enabled write nothing until the
        // grid is redrawn. Visibility is not changed, so a later save still reads the visible
        // cells, now set to item 0.
        monthScheduleOperation(true, false, true);
    }

    /// <summary>
    /// Saves either one month (31 day slots) or, in annual mode, the two-week pattern spread over
    /// every month of the year range.
    /// </summary>
    protected void simpleButtonSaveMonthSchedules_Click(object sender, EventArgs e)
    {
        // monthDays is rebuilt from visible combos row by row, Monday to Sunday within each row.
        // That order matches day 1, 2, 3... because hidden leading and trailing cells are skipped.
        monthDays.Clear();

        // Example: a month whose 1st is a Wednesday adds Wednesday to Sunday of row 1 as days 1 to
        // 5, then Monday of row 2 as day 6. In the pattern grid this collects the 14 visible
        // pattern combos, which the annual branch below does not use.
        for (int i = 0; i < 6; i++)
        {
            if (((ASPxComboBox)mondays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)mondays[i]);
            }
            if (((ASPxComboBox)tuesdays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)tuesdays[i]);
            }
            if (((ASPxComboBox)wednesdays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)wednesdays[i]);
            }
            if (((ASPxComboBox)thursdays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)thursdays[i]);
            }
            if (((ASPxComboBox)fridays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)fridays[i]);
            }
            if (((ASPxComboBox)saturdays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)saturdays[i]);
            }
            if (((ASPxComboBox)sundays[i]).Visible)
            {
                monthDays.Add((ASPxComboBox)sundays[i]);
            }
        }

        // Refuses no selection and the same excluded profile id that loadProfiles and showMonth
        // skip.
        if (ASPxComboBoxEditProfile.SelectedItem == null || ASPxComboBoxEditProfile.SelectedItem.Value.ToString() == Oids.oidProfile)
        {
            // Warning, and nothing is saved.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectAMonthlyScale, "Warning", "");
            return;
        }

        // A year has to be selected. The month is not checked here.
        if (ASPxComboBoxAno.SelectedIndex == -1)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectAYear, "Warning", "");
            return;
        }

        // The profile's display text, used only in the audit texts.
        string name = ASPxComboBoxEditProfile.Text;
        year = Convert.ToInt32(ASPxComboBoxAno.SelectedItem.Text);
        // SelectedIndex + 1 with no fallback, so no month selection gives 0.
        month = comboBoxEditMonth.SelectedIndex + 1;

        // Uses selectedProfile as set by the last showMonth or query string in this request, not
        // the combo value read above.
        profileMonthSchedules = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(selectedProfile, month, year);

        try
        {
            // Here the id is read by column name from the first row. When there is no row, the
            // catch leaves "-1".
            idSelectedMonthSchedule = profileMonthSchedules.Rows[0]["idMonthSchedules"].ToString();
        }
        catch (Exception)
        {
            idSelectedMonthSchedule = "-1";
        }

        if (ASPxCheckBoxEditAllYear.Checked)
        {
            // Annual plans can be saved only for the current year or later.
            if (year < DateTime.Now.Year)
            {
                // Example: choosing the year before the current one is refused with a warning.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.UnableToAddAnAnnualScaleInTheYearsPrecedingTheYear, "Warning", "");
                return;
            }

            bool upgrade = false;

            //chceck if exist schedules for the profile in the selected year
            DataTable aux = TimeTrackLogic.Logic.DbMethods.GetAllProfileYearMonthSchedules(selectedProfile, year);

            // upgrade means the profile already has a month row in the chosen year.
            // saveYearMonthsSchedule then updates existing months instead of leaving them alone.
            if (aux != null && aux.Rows.Count > 0)
            {
                // Set once for the whole save and passed unchanged to each month call.
                upgrade = true;
            }

            // Every pattern slot starts at this fixed id, which is the same value written for day
            // slots that do not exist and the value the single-month save treats as "not set".
            string week1Monday = Oids.oidSchedules;
            string week2Monday = Oids.oidSchedules;
            string week1Tuesday = Oids.oidSchedules;
            string week2Tuesday = Oids.oidSchedules;
            string week1Wednesday = Oids.oidSchedules;
            string week2Wednesday = Oids.oidSchedules;
            string week1Thursday = Oids.oidSchedules;
            string week2Thursday = Oids.oidSchedules;
            string week1Friday = Oids.oidSchedules;
            string week2Friday = Oids.oidSchedules;
            string week1Saturday = Oids.oidSchedules;
            string week2Saturday = Oids.oidSchedules;
            string week1Sunday = Oids.oidSchedules;
            string week2Sunday = Oids.oidSchedules;

            // Only the first two combos of each weekday are read: row 1 is pattern week 1 and row
            // 2 is pattern week 2. daysCount goes 1..7 for Monday..Sunday, following
            // schedulesDays.
            int counter1 = 2;
            // daysCount is raised before each weekday list is read, so Monday is 1 and Sunday is
            // 7.
            int daysCount = 0;

            // Walks schedulesDays in Monday to Sunday order and, within each column, rows 1 and 2.
            foreach (ArrayList arrayList in schedulesDays)
            {
                daysCount++;

                int count1 = 0;

                foreach (ASPxComboBox sched in arrayList)
                {
                    if (count1 == counter1)
                    {
                        // Stops after the second row, so rows 3 to 6 are not read.
                        break;
                    }
                    else
                    {
                        count1++;
                        // Commas are stripped from the stored value, as in the single-month path.
                        string s = sched.Value == null ? Oids.oidSchedules : sched.Value.ToString().Replace(",", "");
                        // count1 1 is row 1, stored as the week-1 value. count1 2 is row 2, stored
                        // as the week-2 value.
                        if (count1 == 1)
                        {
                            switch (daysCount)
                            {
                                case 1:
                                    {
                                        week1Monday = s;
                                        break;
                                    }
                                case 2:
                                    {
                                        week1Tuesday = s;
                                        break;
                                    }
                                case 3:
                                    {
                                        week1Wednesday = s;
                                        break;
                                    }
                                case 4:
                                    {
                                        week1Thursday = s;
                                        break;
                                    }
                                case 5:
                                    {
                                        week1Friday = s;
                                        break;
                                    }
                                case 6:
                                    {
                                        week1Saturday = s;
                                        break;
                                    }
                                case 7:
                                    {
                                        week1Sunday = s;
                                        break;
                                    }
                                default:
                                    // daysCount runs 1 to 7 over the seven lists, so this branch
                                    // only logs.
                                    time.track.utils.Shared.Log.Error("AddMonthSChedules (simpleButtonSaveMonthSchedules_Click) unable to identify day of week!");
                                    break;
                            }
                        }
                        else
                        {
                            switch (daysCount)
                            {
                                case 1:
                                    {
                                        week2Monday = s;
                                        break;
                                    }
                                case 2:
                                    {
                                        week2Tuesday = s;
                                        break;
                                    }
                                case 3:
                                    {
                                        week2Wednesday = s;
                                        break;
                                    }
                                case 4:
                                    {
                                        week2Thursday = s;
                                        break;
                                    }
                                case 5:
                                    {
                                        week2Friday = s;
                                        break;
                                    }
                                case 6:
                                    {
                                        week2Saturday = s;
                                        break;
                                    }
                                case 7:
                                    {
                                        week2Sunday = s;
                                        break;
                                    }
                                default:
                                    time.track.utils.Shared.Log.Error("AddMonthSChedules (simpleButtonSaveMonthSchedules_Click) unable to identify day of week!");
                                    break;
                            }
                        }
                    }
                }
            }

            // tempYear is the last year saved, inclusive.
            int tempYear = year;

            // "Without end" saves eleven years: the chosen year plus the next ten. Example: 2025 →
            // 2025..2035.
            if (ASPxCheckBoxWithoutEnd.Checked)
            {
                tempYear = year + 10;
            }

            // Example: for year Y without the flag only Y is saved. With it the loop runs j from Y
            // to Y + 10.
            for (int j = year; j <= tempYear; j++)
            {
                // In the current year, months before the current month are left untouched. Later
                // years save all twelve months.
                if (j == DateTime.Now.Year)
                {
                    // Example: when the current month is month 5, months 5 to 12 of the current
                    // year are saved.
                    for (int i = 1; i < 13; i++)
                    {
                        if (i >= DateTime.Now.Month)
                        {
                            saveYearMonthsSchedule(upgrade, i, week1Monday, week2Monday, week1Tuesday, week2Tuesday
                            , week1Wednesday, week2Wednesday, week1Thursday, week2Thursday, week1Friday, week2Friday
                            , week1Saturday, week2Saturday, week1Sunday, week2Sunday, j, name);
                        }
                    }
                }
                else
                {
                    // Future years save months 1 to 12, because earlier years were refused above.
                    for (int i = 1; i < 13; i++)
                    {
                        saveYearMonthsSchedule(upgrade, i, week1Monday, week2Monday, week1Tuesday, week2Tuesday
                        , week1Wednesday, week2Wednesday, week1Thursday, week2Thursday, week1Friday, week2Friday
                        , week1Saturday, week2Saturday, week1Sunday, week2Sunday, j, name);
                    }
                }
            }

            // This success alert is shown after the loop as well as the per-month alerts raised
            // inside saveYearMonthsSchedule.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.WorkplansAdded, "Success", "");
        }
        else
        {
            //check empty month
            bool emptyMonth = true;
            // days[k] is the schedule for day k + 1. Slots past the month's length, or any combo
            // whose Value is null, throw and are filled with the fixed "not set" id.
            string[] days = new string[31];
            // Slot i is day i + 1. monthDays comes from the visible combos collected at the start
            // of this handler.
            for (int i = 0; i < 31; i++)
            {
                try
                {
                    days[i] = ((ASPxComboBox)monthDays[i]).Value.ToString().Replace(",", "");
                    // The month counts as empty only if every one of the 31 slots equals the fixed
                    // "not set" id.
                    if (days[i] != Oids.oidSchedules && emptyMonth)
                    {
                        emptyMonth = false;
                    }
                }
                catch (Exception)
                {
                    days[i] = Oids.oidSchedules;
                }
            }

            // A month whose 31 slots all equal the fixed id gets a warning, and nothing is stored.
            if (emptyMonth)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.UnableToAddAnEmptyScale, "Warning", "");
                return;
            }

            // This is inside the non-annual branch, so ASPxCheckBoxEditAllYear is false here and
            // the else branch always runs.
            if (ASPxCheckBoxEditAllYear.Checked)
            {
                if (idSelectedMonthSchedule == "-1" && profileMonthSchedules.Rows.Count != 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.AlreadyThereMonthlySchedulesSelectedProfile, "Warning", "");
                    return;
                }
            }
            else
            {
                // "-1" means no month row exists yet. A new day-row is created and linked to the
                // profile. Otherwise the existing row is updated in place.
                if (idSelectedMonthSchedule == "-1")
                {
                    // Audit flags as in the apply handler. Annual is false in this branch, so only
                    // copy day and without end can be added.
                    string textPT = "";
                    string textEN = "";
                    string textFR = "";
                    string textES = "";

                    if (ASPxCheckBoxEditAllYear.Checked == true)
                    {
                        textPT += time.track.logic.Shared.Rm_GetString("Annual", "PT") + " ; ";
                        textEN += time.track.logic.Shared.Rm_GetString("Annual", "EN") + " ; ";
                        textFR += time.track.logic.Shared.Rm_GetString("Annual", "FR") + " ; ";
                        textES += time.track.logic.Shared.Rm_GetString("Annual", "ES") + " ; ";
                    }

                    if (ASPxCheckBoxCopyDay.Checked == true)
                    {
                        textPT += time.track.logic.Shared.Rm_GetString("CopyDay", "PT") + " ; ";
                        textEN += time.track.logic.Shared.Rm_GetString("CopyDay", "EN") + " ; ";
                        textFR += time.track.logic.Shared.Rm_GetString("CopyDay", "FR") + " ; ";
                        textES += time.track.logic.Shared.Rm_GetString("CopyDay", "ES") + " ; ";
                    }

                    if (ASPxCheckBoxWithoutEnd.Checked == true)
                    {
                        textPT += time.track.logic.Shared.Rm_GetString("WithouEndDate", "PT") + " ; ";
                        textEN += time.track.logic.Shared.Rm_GetString("WithouEndDate", "EN") + " ; ";
                        textFR += time.track.logic.Shared.Rm_GetString("WithouEndDate", "FR") + " ; ";
                        textES += time.track.logic.Shared.Rm_GetString("WithouEndDate", "ES") + " ; ";
                    }

                    // Creates the 31-slot day-row and returns its id, which replaces "-1" in the
                    // field.
                    idSelectedMonthSchedule = TimeTrackLogic.Logic.DbMethods.addMonthSchedules(days[0], days[1], days[2], days[3]
                        , days[4], days[5], days[6], days[7], days[8], days[9], days[10], days[11], days[12]
                        , days[13], days[14], days[15], days[16], days[17], days[18], days[19], days[20]
                        , days[21], days[22], days[23], days[24], days[25], days[26], days[27], days[28]
                        , days[29], days[30]);

                    // Both ids must be real before the profile link is made. A "-1" from
                    // addMonthSchedules reports an error instead.
                    if (selectedProfile != "-1" && idSelectedMonthSchedule != "-1")
                    {
                        // Audit arguments: profile name, month number, year, then the flag text.
                        string textPT1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "PT"), name, month, year, textPT);
                        string textEN1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "EN"), name, month, year, textEN);
                        string textFR1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "FR"), name, month, year, textFR);
                        string textES1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "ES"), name, month, year, textES);
                        // The create audit is written before the link, so it is recorded even if
                        // the link fails.
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, textPT1, textEN1, textFR1, textES1, loggedIdUser, "Portal");                        
                        // A return value of 0 from addProfileMonthSchedule and
                        // updateMonthSchedules is treated as success, and anything else as
                        // failure.
                        if (TimeTrackLogic.Logic.DbMethods.addProfileMonthSchedule(year, month, selectedProfile, idSelectedMonthSchedule) == 0)
                        {
                            // Success is shown only when the link call returns 0.
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.MonthlyScaleAdded, "Success", "");
                        }
                        else
                        {
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingProfileMonthlyScale, "Error", "");
                        }
                    }
                    else
                    {
                        // Reached when addMonthSchedules returned "-1" or selectedProfile is "-1".
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingScaleOfTheMonth, "Error", "");                        
                    }
                }
                else
                {
                    // Update path: the month already has a row, with the id read above.
                    string textPT = "";
                    string textEN = "";
                    string textFR = "";
                    string textES = "";

                    if (ASPxCheckBoxEditAllYear.Checked == true)
                    {
                        textPT += time.track.logic.Shared.Rm_GetString("Annual", "PT") + " ; ";
                        textEN += time.track.logic.Shared.Rm_GetString("Annual", "EN") + " ; ";
                        textFR += time.track.logic.Shared.Rm_GetString("Annual", "FR") + " ; ";
                        textES += time.track.logic.Shared.Rm_GetString("Annual", "ES") + " ; ";
                    }

                    if (ASPxCheckBoxCopyDay.Checked == true)
                    {
                        textPT += time.track.logic.Shared.Rm_GetString("CopyDay", "PT") + " ; ";
                        textEN += time.track.logic.Shared.Rm_GetString("CopyDay", "EN") + " ; ";
                        textFR += time.track.logic.Shared.Rm_GetString("CopyDay", "FR") + " ; ";
                        textES += time.track.logic.Shared.Rm_GetString("CopyDay", "ES") + " ; ";
                    }

                    if (ASPxCheckBoxWithoutEnd.Checked == true)
                    {
                        textPT += time.track.logic.Shared.Rm_GetString("WithouEndDate", "PT") + " ; ";
                        textEN += time.track.logic.Shared.Rm_GetString("WithouEndDate", "EN") + " ; ";
                        textFR += time.track.logic.Shared.Rm_GetString("WithouEndDate", "FR") + " ; ";
                        textES += time.track.logic.Shared.Rm_GetString("WithouEndDate", "ES") + " ; ";
                    }

                    string textPT1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "PT"), name, month, year, textPT);
                    string textEN1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "EN"), name, month, year, textEN);
                    string textFR1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "FR"), name, month, year, textFR);
                    string textES1 = string.Format(time.track.logic.Shared.Rm_GetString("BuildMonthlyScale", "ES"), name, month, year, textES);
                    // Update audit, written before the update call whatever its result.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, textPT1, textEN1, textFR1, textES1, loggedIdUser, "Portal");                    
                    // Overwrites all 31 slots of the existing row with the grid values.
                    if (TimeTrackLogic.Logic.DbMethods.updateMonthSchedules(idSelectedMonthSchedule, days[0], days[1], days[2], days[3]
                        , days[4], days[5], days[6], days[7], days[8], days[9], days[10], days[11], days[12]
                        , days[13], days[14], days[15], days[16], days[17], days[18], days[19], days[20]
                        , days[21], days[22], days[23], days[24], days[25], days[26], days[27], days[28]
                        , days[29], days[30]) == 0)
                    {
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.MonthlyScaleSuccessfullyUpdated, "Success", "");
                    }
                    else
                    {
                        // Reached when updateMonthSchedules returns anything but 0.
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.UpdateErrorScaleMonthly, "Error", "");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds and stores one month (month i of year tempYear) from the two-week pattern:
    /// monday..sunday is week 1 and monday1..sunday1 is week 2.
    /// </summary>
    private void saveYearMonthsSchedule(bool upgrade, int i, string monday
                    , string monday1, string tuesday, string tuesday1, string wednesday, string wednesday1
                    , string thursday, string thursday1, string friday, string friday1, string saturday
                    , string saturday1, string sunday, string sunday1, int tempYear, string name)
    {
        // "0" marks that the profile has no row for this month yet, so a new row is added.
        string idTemp = "0";
        // Looks up the row for this one month of tempYear. When one exists, idTemp becomes its id.
        DataTable aux = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(selectedProfile, i, tempYear);

        if (aux != null && aux.Rows.Count > 0)
        {
            idTemp = aux.Rows[0]["idMonthSchedules"].ToString();
        }

        string[] days = new string[31];
        // Day j is 1..31. new DateTime throws for days the month lacks, and the catch fills those
        // slots with the fixed "not set" id.
        for (int j = 1; j < 32; j++)
        {
            //catch out of range dates
            try
            {
                // Example: j = 30 in February throws, so that slot gets the fixed id.
                DateTime dt = new DateTime(tempYear, i, j);

                // Same week rule as the grid (Monday start, week 1 holds 1 January). An even week
                // number selects the week-2 value.
                int weekNumber = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(dt, System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);
                // weekOdd is true for an even week number. Row 1 of the pattern grid, the first
                // value of each pair, therefore applies to odd weeks, and row 2 to even weeks.
                bool weekOdd = false;

                // Example: a day in week 10 gets the week-2 value and a day in week 11 gets the
                // week-1 value. Week 1 restarts each January, so the pattern can repeat a week at
                // the year boundary.
                if (weekNumber % 2 == 0)
                {
                    weekOdd = true;
                }

                switch (dt.DayOfWeek)
                {
                    // Example: a Monday in week 10 takes monday1, the row-2 value. A Monday in
                    // week 11 takes monday, the row-1 value.
                    case DayOfWeek.Monday:
                        if (weekOdd)
                        {
                            days[j - 1] = monday1;
                        }
                        else
                        {
                            days[j - 1] = monday;
                        }
                        break;

                    case DayOfWeek.Tuesday:
                        if (weekOdd)
                        {
                            days[j - 1] = tuesday1;
                        }
                        else
                        {
                            days[j - 1] = tuesday;
                        }
                        break;

                    case DayOfWeek.Wednesday:
                        if (weekOdd)
                        {
                            days[j - 1] = wednesday1;
                        }
                        else
                        {
                            days[j - 1] = wednesday;
                        }

                        break;

                    case DayOfWeek.Thursday:
                        if (weekOdd)
                        {
                            days[j - 1] = thursday1;
                        }
                        else
                        {
                            days[j - 1] = thursday;
                        }
                        break;

                    case DayOfWeek.Friday:
                        if (weekOdd)
                        {
                            days[j - 1] = friday1;
                        }
                        else
                        {
                            days[j - 1] = friday;
                        }
                        break;

                    case DayOfWeek.Saturday:
                        if (weekOdd)
                        {
                            days[j - 1] = saturday1;
                        }
                        else
                        {
                            days[j - 1] = saturday;
                        }
                        break;

                    case DayOfWeek.Sunday:
                        if (weekOdd)
                        {
                            days[j - 1] = sunday1;
                        }
                        else
                        {
                            days[j - 1] = sunday;
                        }
                        break;

                    default:
                        time.track.utils.Shared.Log.Error("AddMonthSChedules (simpleButtonSaveMonthSchedules_Click) unable to identify day of week!");
                        break;
                }
            }
            catch (Exception)
            {
                // Day numbers the month lacks, from 29 to 31 depending on the month, get the fixed
                // id.
                days[j - 1] = Oids.oidSchedules;
            }
        }

        // Months without a row get a new day-row plus the profile link. Existing months are
        // overwritten only when upgrade was set by the caller.
        if (idTemp == "0")
        {
            // idSelectedMonthSchedule is overwritten for each created month, so after the caller's
            // loop it holds the last id created.
            idSelectedMonthSchedule = TimeTrackLogic.Logic.DbMethods.addMonthSchedules(days[0], days[1], days[2], days[3]
                        , days[4], days[5], days[6], days[7], days[8], days[9], days[10], days[11], days[12]
                        , days[13], days[14], days[15], days[16], days[17], days[18], days[19], days[20]
                        , days[21], days[22], days[23], days[24], days[25], days[26], days[27], days[28]
                        , days[29], days[30]);

            if (selectedProfile != "-1" && idSelectedMonthSchedule != "-1")
            {
                // One create audit per new month, with the profile name, month and year.
                string textPT = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "PT"), name, i, tempYear);
                string textEN = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "EN"), name, i, tempYear);
                string textFR = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "FR"), name, i, tempYear);
                string textES = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "ES"), name, i, tempYear);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, textPT, textEN, textFR, textES, loggedIdUser, "Portal");                
                // Links the new row to the profile for this month and year. A return of 0 means
                // success.
                if (TimeTrackLogic.Logic.DbMethods.addProfileMonthSchedule(tempYear, i, selectedProfile, idSelectedMonthSchedule) == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.MonthlyScaleAdded, "Success", "");
                }
                else
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingProfileMonthlyScale, "Error", "");
                }
            }
            else
            {
                // Creation failed or no profile was recorded. The caller's loop still goes on to
                // the next month.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingScaleOfTheMonth, "Error", "");                
            }

        }
        else
        {
            // With upgrade false an existing month is not changed. The caller sets upgrade
            // whenever any month exists in the year, so the two usually agree.
            if (upgrade)
            {
                // One update audit per month, then the row is overwritten with the pattern days.
                string textPT = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "PT"), name, i, tempYear);
                string textEN = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "EN"), name, i, tempYear);
                string textFR = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "FR"), name, i, tempYear);
                string textES = string.Format(time.track.logic.Shared.Rm_GetString("ConstructedMonthlyScale0ForMonth1OfYear2", "ES"), name, i, tempYear);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, textPT, textEN, textFR, textES, loggedIdUser, "Portal");                
                if (TimeTrackLogic.Logic.DbMethods.updateMonthSchedules(idTemp, days[0], days[1], days[2], days[3]
                        , days[4], days[5], days[6], days[7], days[8], days[9], days[10], days[11], days[12]
                        , days[13], days[14], days[15], days[16], days[17], days[18], days[19], days[20]
                        , days[21], days[22], days[23], days[24], days[25], days[26], days[27], days[28]
                        , days[29], days[30]) == 0)
                {
                    // One success alert per updated month.
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.MonthlyScaleSuccessfullyUpdated, "Success", "");
                }
                else
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.UpdateErrorScaleMonthly, "Error", "");
                }
            }
        }
    }

    /// <summary>
    /// Switching annual mode redraws the grid, between the two-week pattern and the real month.
    /// </summary>
    protected void ASPxCheckBoxEditAllYear_CheckedChanged(object sender, EventArgs e)
    {
        // Redraws after the flag changes. Nothing is saved.
        showMonth();
    }

    protected void simpleButtonCancel_Click(object sender, EventArgs e)
    {
        // The one-argument Redirect ends the current response, so nothing after it runs.
        Page.Response.Redirect("../Common/Dashboard.aspx");
    }

    protected void simpleButtonAddProfile_Click(object sender, EventArgs e)
    {

    }

    protected void ButtonAdicionarHorario_Click(object sender, EventArgs e)
    {
        // Goes to the page for adding schedules. The one-argument Redirect ends this response.
        Response.Redirect("../Schedules/AddSchedules.aspx");
    }

    /// <summary>
    /// "Without end" forces annual mode and locks the year to the default entry (index 10), since
    /// the save then runs from that year for ten more.
    /// </summary>
    protected void ASPxCheckBoxWithoutEnd_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxWithoutEnd.Checked)
        {
            // Without end needs annual mode, so annual is checked and locked.
            ASPxCheckBoxEditAllYear.Checked = true;
            ASPxCheckBoxEditAllYear.Enabled = false;
            ASPxComboBoxAno.Enabled = false;
            // Index 10, the same default year entry Page_Load sets.
            ASPxComboBoxAno.SelectedIndex = 10;
        }
        else
        {
            // Unchecking unlocks the controls but leaves annual mode checked and the year as it
            // was.
            this.ASPxCheckBoxEditAllYear.Enabled = true;
            this.ASPxComboBoxAno.Enabled = true;
        }

        // Redraws for the new state of both check boxes.
        showMonth();
    }

    protected void ASPxComboBoxEditProfile_ValueChanged(object sender, EventArgs e)
    {
        // A profile change redraws the grid from that profile's stored data.
        showMonth();
    }

    protected void ASPxComboBoxAno_ValueChanged(object sender, EventArgs e)
    {
        // A year change redraws the grid for the new year.
        showMonth();
    }

    protected void comboBoxEditMonth_ValueChanged(object sender, EventArgs e)
    {
        // A month change redraws the grid. In annual mode the combo is disabled and the pattern is
        // shown instead.
        showMonth();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // Consult redraws with the current selectors and reloads the stored month.
        showMonth();
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // Asks the client to run the page's showPanel script after the partial postback.
            ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
        }
        catch (Exception ex1)
        {
            // A failed script registration is only logged.
            time.track.utils.Shared.Log.Error("", ex1);
        }
    }

    protected void ASPxComboBoxEditProfile_SelectedIndexChanged(object sender, EventArgs e)
    {
        // An index change redraws the grid the same way the value handler does.
        showMonth();
    }

    /// <summary>
    /// Fills the grid from the previous month's stored plan, either as a whole day-by-day copy
    /// (copy day) or as one schedule per weekday.
    /// </summary>
    protected void ASPxButtonCopyScale_Click(object sender, EventArgs e)
    {
        try
        {
            // One value per weekday for the weekday copy mode, Monday first. They start empty, and
            // the checks further down fill any that stay empty.
            string seg1 = "";
            string ter1 = "";
            string qua1 = "";
            string qui1 = "";
            string sex1 = "";
            string sab1 = "";
            string dom1 = "";

            // Year and month are read as in the other handlers.
            if (ASPxComboBoxAno.SelectedItem != null)
            {
                year = Convert.ToInt32(ASPxComboBoxAno.SelectedItem.Text);
            }
            else
            {
                year = DateTime.Now.Year;
            }

            if (comboBoxEditMonth.SelectedIndex >= 0)
            {
                month = comboBoxEditMonth.SelectedIndex + 1;
            }
            else
            {
                month = DateTime.Now.Month;
            }

            // The previous month is found with AddMonths(-1), so January moves to December of the
            // year before. In annual mode the source is always December of year - 1.
            DateTime dtPrevious = new DateTime(year, month, 1, 0, 0, 0);

            if (ASPxCheckBoxEditAllYear.Checked)
            {
                // Annual mode starts from month 1 of the chosen year and steps back one month.
                dtPrevious = new DateTime(year, 1, 1, 0, 0, 0);
                dtPrevious = dtPrevious.AddMonths(-1);
            }
            else
            {
                // Example: month 3 gives month 2 of the same year, and month 1 gives month 12 of
                // the year before.
                dtPrevious = dtPrevious.AddMonths(-1);
            }

            // dt holds the profile's rows for the source month. With none, the method does
            // nothing.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(selectedProfile, dtPrevious.Month, dtPrevious.Year);

            if (dt != null && dt.Rows.Count > 0)
            {
                // Copy day stores a day-by-day copy in storage right away. The weekday mode only
                // fills the grid.
                if (ASPxCheckBoxCopyDay.Checked)
                {
                    // If the current month's day-row is linked from more than one profile row, the
                    // link is removed and a new row is created, so copying does not change the
                    // other users of that row.
                    if (idSelectedMonthSchedule != "-1")
                    {
                        // Looks up the profile rows that point at the current day-row.
                        DataTable data = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedulesID(idSelectedMonthSchedule);
                        if (data != null && data.Rows.Count > 1)
                        {
                            // deleteProfileMonthScheduleID is called with the day-row id. Setting
                            // the field to "-1" then sends the branch below to create a new row.
                            TimeTrackLogic.Logic.DbMethods.deleteProfileMonthScheduleID(idSelectedMonthSchedule);
                            idSelectedMonthSchedule = "-1";
                        }
                    }

                    // Create path: a new day-row is made from the source month and linked to the
                    // profile.
                    if (idSelectedMonthSchedule == "-1")
                    {
                        string textPT2 = "";
                        string textEN2 = "";
                        string textFR2 = "";
                        string textES2 = "";

                        // Flag texts as in the other audits.
                        if (ASPxCheckBoxEditAllYear.Checked)
                        {
                            textPT2 += time.track.logic.Shared.Rm_GetString("Annual", "PT") + " ; ";
                            textEN2 += time.track.logic.Shared.Rm_GetString("Annual", "EN") + " ; ";
                            textFR2 += time.track.logic.Shared.Rm_GetString("Annual", "FR") + " ; ";
                            textES2 += time.track.logic.Shared.Rm_GetString("Annual", "ES") + " ; ";
                        }

                        if (ASPxCheckBoxCopyDay.Checked)
                        {
                            textPT2 += time.track.logic.Shared.Rm_GetString("CopyDay", "PT") + " ; ";
                            textEN2 += time.track.logic.Shared.Rm_GetString("CopyDay", "EN") + " ; ";
                            textFR2 += time.track.logic.Shared.Rm_GetString("CopyDay", "FR") + " ; ";
                            textES2 += time.track.logic.Shared.Rm_GetString("CopyDay", "ES") + " ; ";
                        }

                        if (ASPxCheckBoxWithoutEnd.Checked)
                        {
                            textPT2 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "PT") + " ; ";
                            textEN2 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "EN") + " ; ";
                            textFR2 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "FR") + " ; ";
                            textES2 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "ES") + " ; ";
                        }

                        // Audit arguments: profile text, target month, target year, then the
                        // flags.
                        string textPT = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "PT"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textPT2);
                        string textEN = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "EN"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textEN2);
                        string textFR = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "FR"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textFR2);
                        string textES = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "ES"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textES2);
                        // This audit records the user from Parameters.UserAutentication, not
                        // loggedIdUser as the other audits do.
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, textPT, textEN, textFR, textES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");                        

                        // Copies days 1..31 by column name. Slots the target month lacks are
                        // copied as they are.
                        idSelectedMonthSchedule = TimeTrackLogic.Logic.DbMethods.addMonthSchedules(dt.Rows[0]["day1"].ToString(), dt.Rows[0]["day2"].ToString()
                            , dt.Rows[0]["day3"].ToString(), dt.Rows[0]["day4"].ToString()
                            , dt.Rows[0]["day5"].ToString(), dt.Rows[0]["day6"].ToString()
                            , dt.Rows[0]["day7"].ToString(), dt.Rows[0]["day8"].ToString()
                            , dt.Rows[0]["day9"].ToString(), dt.Rows[0]["day10"].ToString()
                            , dt.Rows[0]["day11"].ToString(), dt.Rows[0]["day12"].ToString()
                            , dt.Rows[0]["day13"].ToString(), dt.Rows[0]["day14"].ToString()
                            , dt.Rows[0]["day15"].ToString(), dt.Rows[0]["day16"].ToString()
                            , dt.Rows[0]["day17"].ToString(), dt.Rows[0]["day18"].ToString()
                            , dt.Rows[0]["day19"].ToString(), dt.Rows[0]["day20"].ToString()
                            , dt.Rows[0]["day21"].ToString(), dt.Rows[0]["day22"].ToString()
                            , dt.Rows[0]["day23"].ToString(), dt.Rows[0]["day24"].ToString()
                            , dt.Rows[0]["day25"].ToString(), dt.Rows[0]["day26"].ToString()
                            , dt.Rows[0]["day27"].ToString(), dt.Rows[0]["day28"].ToString()
                            , dt.Rows[0]["day29"].ToString(), dt.Rows[0]["day30"].ToString()
                            , dt.Rows[0]["day31"].ToString());

                        // The link result is not checked here, unlike in the save handler.
                        if (selectedProfile != "-1" && idSelectedMonthSchedule != "-1")
                        {                            
                            TimeTrackLogic.Logic.DbMethods.addProfileMonthSchedule(year, month, selectedProfile, idSelectedMonthSchedule);
                        }

                        // Redraws so the grid shows the copied values read back from storage.
                        monthChanged();
                    }
                    else
                    {
                        // Update path: the existing day-row is overwritten with the source month's
                        // days.
                        string textPT1 = "";
                        string textEN1 = "";
                        string textFR1 = "";
                        string textES1 = "";

                        if (ASPxCheckBoxEditAllYear.Checked)
                        {
                            textPT1 += time.track.logic.Shared.Rm_GetString("Annual", "PT") + " ; ";
                            textEN1 += time.track.logic.Shared.Rm_GetString("Annual", "EN") + " ; ";
                            textFR1 += time.track.logic.Shared.Rm_GetString("Annual", "FR") + " ; ";
                            textES1 += time.track.logic.Shared.Rm_GetString("Annual", "ES") + " ; ";
                        }

                        if (ASPxCheckBoxCopyDay.Checked)
                        {
                            textPT1 += time.track.logic.Shared.Rm_GetString("CopyDay", "PT") + " ; ";
                            textEN1 += time.track.logic.Shared.Rm_GetString("CopyDay", "EN") + " ; ";
                            textFR1 += time.track.logic.Shared.Rm_GetString("CopyDay", "FR") + " ; ";
                            textES1 += time.track.logic.Shared.Rm_GetString("CopyDay", "ES") + " ; ";
                        }

                        if (ASPxCheckBoxWithoutEnd.Checked)
                        {
                            textPT1 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "PT") + " ; ";
                            textEN1 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "EN") + " ; ";
                            textFR1 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "FR") + " ; ";
                            textES1 += time.track.logic.Shared.Rm_GetString("WithouEndDate", "ES") + " ; ";
                        }

                        string textPT = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "PT"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textPT1);
                        string textEN = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "EN"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textEN1);
                        string textFR = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "FR"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textFR1);
                        string textES = string.Format(time.track.logic.Shared.Rm_GetString("CopyMonthlyScale", "ES"), ASPxComboBoxEditProfile.SelectedItem.Text
                                        , month
                                        , year
                                        , textES1);
                        // Update audit, with the user taken from the same source as the create
                        // branch.
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, textPT, textEN, textFR, textES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");                        

                        // Reached when the row is linked from at most one profile row, or when the
                        // lookup above returned null.
                        TimeTrackLogic.Logic.DbMethods.updateMonthSchedules(idSelectedMonthSchedule, dt.Rows[0]["day1"].ToString(), dt.Rows[0]["day2"].ToString()
                            , dt.Rows[0]["day3"].ToString(), dt.Rows[0]["day4"].ToString()
                            , dt.Rows[0]["day5"].ToString(), dt.Rows[0]["day6"].ToString()
                            , dt.Rows[0]["day7"].ToString(), dt.Rows[0]["day8"].ToString()
                            , dt.Rows[0]["day9"].ToString(), dt.Rows[0]["day10"].ToString()
                            , dt.Rows[0]["day11"].ToString(), dt.Rows[0]["day12"].ToString()
                            , dt.Rows[0]["day13"].ToString(), dt.Rows[0]["day14"].ToString()
                            , dt.Rows[0]["day15"].ToString(), dt.Rows[0]["day16"].ToString()
                            , dt.Rows[0]["day17"].ToString(), dt.Rows[0]["day18"].ToString()
                            , dt.Rows[0]["day19"].ToString(), dt.Rows[0]["day20"].ToString()
                            , dt.Rows[0]["day21"].ToString(), dt.Rows[0]["day22"].ToString()
                            , dt.Rows[0]["day23"].ToString(), dt.Rows[0]["day24"].ToString()
                            , dt.Rows[0]["day25"].ToString(), dt.Rows[0]["day26"].ToString()
                            , dt.Rows[0]["day27"].ToString(), dt.Rows[0]["day28"].ToString()
                            , dt.Rows[0]["day29"].ToString(), dt.Rows[0]["day30"].ToString()
                            , dt.Rows[0]["day31"].ToString());

                        // Redraws from storage so the grid shows the copied values.
                        monthChanged();
                    }
                }
                else
                {
                    // Weekday mode takes days 1..7 of the source month, which cover each weekday
                    // once, and keeps one schedule per weekday. Example: if the 1st was a
                    // Thursday, day1 is the Thursday value and day5 is the Monday value. With
                    // several rows, the last row wins.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each step rebuilds dtPrevious on day 1 to 7 of the source month and
                        // stores that day's value under its weekday.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 1, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day1"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day1"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day1"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day1"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day1"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day1"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day1"].ToString();
                                break;

                            default:
                                break;
                        }

                        // Day 2 of the source month.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 2, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day2"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day2"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day2"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day2"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day2"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day2"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day2"].ToString();
                                break;

                            default:
                                break;
                        }

                        // Day 3 of the source month.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 3, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day3"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day3"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day3"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day3"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day3"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day3"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day3"].ToString();
                                break;

                            default:
                                break;
                        }

                        // Day 4 of the source month.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 4, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day4"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day4"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day4"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day4"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day4"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day4"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day4"].ToString();
                                break;

                            default:
                                break;
                        }

                        // Day 5 of the source month.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 5, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day5"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day5"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day5"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day5"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day5"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day5"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day5"].ToString();
                                break;

                            default:
                                break;
                        }

                        // Day 6 of the source month.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 6, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day6"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day6"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day6"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day6"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day6"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day6"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day6"].ToString();
                                break;

                            default:
                                break;
                        }

                        // Day 7. After it, each weekday has been set once for this row.
                        dtPrevious = new DateTime(dtPrevious.Year, dtPrevious.Month, 7, 0, 0, 0);

                        switch (dtPrevious.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                seg1 = dt.Rows[i]["day7"].ToString();
                                break;

                            case DayOfWeek.Tuesday:
                                ter1 = dt.Rows[i]["day7"].ToString();
                                break;

                            case DayOfWeek.Wednesday:
                                qua1 = dt.Rows[i]["day7"].ToString();
                                break;

                            case DayOfWeek.Thursday:
                                qui1 = dt.Rows[i]["day7"].ToString();
                                break;

                            case DayOfWeek.Friday:
                                sex1 = dt.Rows[i]["day7"].ToString();
                                break;

                            case DayOfWeek.Saturday:
                                sab1 = dt.Rows[i]["day7"].ToString();
                                break;

                            case DayOfWeek.Sunday:
                                dom1 = dt.Rows[i]["day7"].ToString();
                                break;

                            default:
                                break;
                        }
                    }

                    // Weekdays with no value get the fixed "not set" id, so Guid.Parse below gets
                    // a valid id.
                    if (seg1 == "")
                    {
                        seg1 = Oids.oidSchedules;
                    }

                    if (ter1 == "")
                    {
                        ter1 = Oids.oidSchedules;
                    }

                    if (qua1 == "")
                    {
                        qua1 = Oids.oidSchedules;
                    }

                    if (qui1 == "")
                    {
                        qui1 = Oids.oidSchedules;
                    }

                    if (sex1 == "")
                    {
                        sex1 = Oids.oidSchedules;
                    }

                    if (sab1 == "")
                    {
                        sab1 = Oids.oidSchedules;
                    }

                    if (dom1 == "")
                    {
                        dom1 = Oids.oidSchedules;
                    }

                    // Each enabled cell in a column gets its weekday's schedule as a Guid value.
                    foreach (ASPxComboBox schedMonday in mondays)
                    {
                        if (schedMonday.Enabled)
                        {
                            // Guid.Parse throws on a value that is not a GUID, and the outer catch
                            // then stops the copy part-way. Only enabled cells, those inside the
                            // month or pattern, are set, and nothing is saved until Save.
                            schedMonday.Value = Guid.Parse(seg1);
                        }
                    }
                    foreach (ASPxComboBox schedTuesday in tuesdays)
                    {
                        if (schedTuesday.Enabled)
                        {
                            schedTuesday.Value = Guid.Parse(ter1);
                        }
                    }
                    foreach (ASPxComboBox schedWednesday in wednesdays)
                    {
                        if (schedWednesday.Enabled)
                        {
                            schedWednesday.Value = Guid.Parse(qua1);
                        }
                    }
                    foreach (ASPxComboBox schedThursday in thursdays)
                    {
                        if (schedThursday.Enabled)
                        {
                            schedThursday.Value = Guid.Parse(qui1);
                        }
                    }
                    foreach (ASPxComboBox schedFriday in fridays)
                    {
                        if (schedFriday.Enabled)
                        {
                            schedFriday.Value = Guid.Parse(sex1);
                        }
                    }
                    foreach (ASPxComboBox schedSaturday in saturdays)
                    {
                        if (schedSaturday.Enabled)
                        {
                            schedSaturday.Value = Guid.Parse(sab1);
                        }
                    }
                    foreach (ASPxComboBox schedSunday in sundays)
                    {
                        if (schedSunday.Enabled)
                        {
                            schedSunday.Value = Guid.Parse(dom1);
                        }
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            // Any error in the copy, including a failed Guid.Parse, is only logged. Cells already
            // set stay set.
            time.track.utils.Shared.Log.Error("", ex1);
        }
    }

    /// <summary>
    /// Reloads the profile list from the shared aux table without a full page reload.
    /// </summary>
    protected void ASPxButtonRefreshProfile_Click(object sender, EventArgs e)
    {
        // Rebinds the profile combo. The grid is not redrawn.
        loadProfiles();
    }
}
