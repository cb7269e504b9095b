/*
 * Lets a user apply a sequential plan to a monthly scale over a date range, writing one daily plan
 * id into each chosen day of the scale's month schedules. On first load the page audits the visit
 * and fills the scale combo, the plan combo, the weekday list and the shared lookup tables
 * sequence2, schedulesAux2 and allSeqSchedulesAux. Choosing a plan rebuilds sequence2 with one row
 * per plan day and shows it in the grid. Save then reads sequence2, the chosen start position, the
 * weekday list and the cyclic flag. It walks the matching dates and rotates through the plan's
 * schedule ids, updating existing month schedules or creating new ones.
 */
using DevExpress.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class SequentialScales_ApplySequentialScales : BasePage
{
    #region CONTROLS
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel MainGridPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabelScale;
    protected ASPxLabel ASPxLabelErroNome;
    /// <summary>
    /// Monthly scale (profile) that receives the plan; its value is the idProfile bound in
    /// LoadAllAuxiliarItems.
    /// </summary>
    protected ASPxComboBox ASPxComboBoxScale;
    protected ASPxLabel ASPxLabel5;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    /// <summary>
    /// Sequential plan selector; value is idScheduleSequence, text is "code - name", and a change
    /// rebuilds sequence2 through ASPxComboBox1_SelectedIndexChanged.
    /// </summary>
    protected ASPxComboBox ASPxComboBox1;
    protected ASPxLabel ASPxLabel1;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxLabel ASPxLabelNumber;
    /// <summary>
    /// Start position inside the plan, listed as "1".."numberDays"; Save reads its SelectedIndex
    /// plus one as the 1-based first plan day to apply.
    /// </summary>
    protected ASPxComboBox ASPxComboBoxNumber;
    protected ASPxLabel ASPxLabelDaysToUsePackageHours;
    /// <summary>
    /// Hosts the listBoxDaysToRepeat list of eight entries: Sunday to Saturday, then Holidays, in
    /// that order.
    /// </summary>
    protected ASPxDropDownEdit ASPxDropDownEditDaysToRepeat;
    /// <summary>
    /// When checked, the plan wraps around as often as needed; when unchecked, Save requires enough
    /// plan days from the start position to cover every target date.
    /// </summary>
    protected ASPxCheckBox ASPxCheckBoxSequence;
    protected ASPxButton ButtonSave;
    protected ASPxTextBox ASPxTextBoxHidden;
    protected ASPxButton ASPxButtonClear;
    protected Label Label3;
    /// <summary>
    /// Shows sequence2: plan day number, daily plan name (column index 2, a combo column), entry
    /// and exit hours and minimum work hours.
    /// </summary>
    protected ASPxGridView ASPxGridViewSequentialScales;
    #endregion

    #region LOAD

    #region PAGE LOAD
    /// <summary>
    /// Rejects expired sessions, a missing scales module and users lacking either the create or the
    /// update schedule function, before any data is loaded.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        // The module check applies only to non-cloud installs; a cloud install skips straight to
        // the function permission check.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScales)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        else if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesCreate) || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesUpdate))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Lookup data is built only on the first plain GET; callbacks and postbacks rely on
        // sequence2 and the lookup tables already filled then.
        if (!IsCallback)
        {
            if (!IsPostBack)
            {
                string event_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ApplySequentialScales", "PT"));
                string event_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ApplySequentialScales", "EN"));
                string event_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ApplySequentialScales", "FR"));
                string event_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ApplySequentialScales", "ES"));
                // The same audit entry is written in four languages, each built from the localized
                // "ViewPage" pattern and the page name.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, event_PT, event_EN, event_FR, event_ES, loggedIdUser, "Portal");
                
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                try
                {
                    LoadAllAuxiliarItems();
                    this.ASPxDateEdit1.Date = DateTime.Now;
                    this.ASPxDateEdit2.Date = DateTime.Now;
                    // "0" marks that no sequential plan is selected yet.
                    this.idSelectedSS = "0";
                    LoadAllHolidays();
                }
                catch (System.Exception)
                {
                    // Any failure while loading lookups sends the user to the consult page instead
                    // of showing a half-filled form.
                    this.Page.Response.Redirect("ConsultSequentialScales.aspx");
                }
            }
        }
    }
    #endregion

    #region LOAD LANGUAGE RESOURCES
    /// <summary>
    /// Runs on every request, including postbacks, so captions follow the language picked by
    /// setLanguageFromSelect.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.ApplySequentialScales;
        Label3.Text = Resx.SequentialPlanSelected;
        ASPxButtonClear.Text = Resx.Clean;
        ButtonSave.Text = Resx.Save;
        ASPxLabel5.Text = Resx.StartDate + ":";
        ASPxLabel1.Text = Resx.EndDate + ":";
        ASPxLabel2.Text = Resx.SequentialPlan + ":";
        ASPxLabelScale.Text = Resx.MonthlyScale + ":";
        ASPxLabelNumber.Text = Resx.SequenceStartN + ":";
        ASPxCheckBoxSequence.Text = Resx.CyclicSequence;
        ASPxLabelDaysToUsePackageHours.Text = Resx.DaysOfTheWeekWhereThePlanIsApplied + ":";

        //SEQUENTIAL SCALES GRIDVIEW
        ASPxGridViewSequentialScales.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridViewSequentialScales.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridViewSequentialScales.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridViewSequentialScales.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridViewSequentialScales.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridViewSequentialScales.SettingsPager.Summary.AllPagesText = Resx.Pages02SequentialScales;
        ASPxGridViewSequentialScales.SettingsPager.Summary.Text = Resx.Pages02SequentialScales;
        ASPxGridViewSequentialScales.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridViewSequentialScales.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < this.ASPxGridViewSequentialScales.Columns.Count; i++)
        {
            // Column index 2 is the combo column and must be cast to GridViewDataComboBoxColumn;
            // every other column is cast to GridViewDataTextColumn, so adding or reordering
            // columns changes which cast applies.
            if (i != 2) { 
                if (((GridViewDataTextColumn)ASPxGridViewSequentialScales.Columns[i]).Name.Equals("id"))
                {
                    ASPxGridViewSequentialScales.Columns[i].Caption = Resx.Day;
                }
                if (((GridViewDataTextColumn)ASPxGridViewSequentialScales.Columns[i]).Name.Equals("entryHour"))
                {
                    ASPxGridViewSequentialScales.Columns[i].Caption = Resx.StartTime;
                }
                if (((GridViewDataTextColumn)ASPxGridViewSequentialScales.Columns[i]).Name.Equals("exitHour"))
                {
                    ASPxGridViewSequentialScales.Columns[i].Caption = Resx.EndTime;
                }
                if (((GridViewDataTextColumn)ASPxGridViewSequentialScales.Columns[i]).Name.Equals("minWorkHours"))
                {
                    ASPxGridViewSequentialScales.Columns[i].Caption = Resx.WorkHours;
                }
            }
            else
            {
                if (((GridViewDataComboBoxColumn)ASPxGridViewSequentialScales.Columns[i]).Name.Equals("idSchedule"))
                {
                    ASPxGridViewSequentialScales.Columns[i].Caption = Resx.DailyPlan;
                }
            }
        }
    }
    #endregion

    #region CLEAR DATA
    /// <summary>
    /// Returns the form to its start state: today in both dates, cyclic on, no plan, empty sequence
    /// grid and no weekdays chosen.
    /// </summary>
    private void ClearData()
    {
        this.ASPxDateEdit1.Date = DateTime.Now;
        this.ASPxDateEdit2.Date = DateTime.Now;
        this.ASPxComboBoxNumber.SelectedIndex = 0;
        this.ASPxComboBoxScale.SelectedIndex = 0;
        this.ASPxCheckBoxSequence.Checked = true;
        this.ASPxComboBox1.SelectedItem = null;
        // Emptying sequence2 makes a later Save stop at the "plan / start number" error until a
        // plan is chosen again.
        this.sequence2.Rows.Clear();
        this.ASPxGridViewSequentialScales.DataSource = this.sequence2;
        this.ASPxGridViewSequentialScales.DataBind();
        this.ASPxComboBoxNumber.Enabled = false;
        this.ASPxComboBoxNumber.SelectedItem = null;
        // Items 0 to 7 are the eight entries built in LoadAllAuxiliarItems, so the list must hold
        // at least eight items when this runs.
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
        if (listBox != null)
        {
            if (listBox.Items[0].Selected)
            {
                listBox.Items[0].Selected = false;
            }
            if (listBox.Items[1].Selected)
            {
                listBox.Items[1].Selected = false;
            }
            if (listBox.Items[2].Selected)
            {
                listBox.Items[2].Selected = false;
            }
            if (listBox.Items[3].Selected)
            {
                listBox.Items[3].Selected = false;
            }
            if (listBox.Items[4].Selected)
            {
                listBox.Items[4].Selected = false;
            }
            if (listBox.Items[5].Selected)
            {
                listBox.Items[5].Selected = false;
            }
            if (listBox.Items[6].Selected)
            {
                listBox.Items[6].Selected = false;
            }
            if (listBox.Items[7].Selected)
            {
                listBox.Items[7].Selected = false;
            }
            this.ASPxDropDownEditDaysToRepeat.Text = "";
        }
    }
    #endregion

    #region LOAD COMBO SCHEDULE SEQUENCE ITEMS
    /// <summary>
    /// Recreates the start-position choices and the sequence2 rows for a plan of numbDays days;
    /// with 3 days the combo gets "1","2","3" and sequence2 gets rows with id 1, 2 and 3.
    /// </summary>
    private void LoadComboScheduleSequenceItems(int numbDays)
    {
        // A default DateTime, the minimum value, fills the three time columns until real schedule
        // hours are copied in.
        DateTime emptyDate = new DateTime();
        this.sequence2.Rows.Clear();
        this.ASPxComboBoxNumber.Items.Clear();
        for (int i = 0; i < numbDays; i++)
        {
            ListEditItem itemNumber = new ListEditItem((i + 1).ToString());
            this.ASPxComboBoxNumber.Items.Add(itemNumber);
            // The values 1 and 1 are placeholders for idScheduleId and idSchedule; rows that never
            // get a match keep them.
            this.sequence2.Rows.Add(i + 1, 1, 1, emptyDate, emptyDate, emptyDate);
        }
        this.ASPxComboBoxNumber.DataBind();
        this.ASPxComboBoxNumber.SelectedIndex = 0;
        this.ASPxComboBoxNumber.Enabled = true;
    }
    #endregion

    #region LOAD SCHEDULES
    /// <summary>
    /// Indexes every schedule row by its idSchedules string so the plan handler can look up a
    /// schedule's name and hours by id.
    /// </summary>
    private void LoadSchedules()
    {
        this.schedulesAux2 = new Hashtable();
        DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllSchedules(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments, true); ;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string id = dt.Rows[i]["idSchedules"].ToString();
            string query = "idSchedules = '" + id + "'";
            DataRow[] rws = dt.Select(query);
            // Hashtable.Add throws on a repeated key, so each idSchedules value must appear only
            // once in the table returned by getAllSchedules.
            schedulesAux2.Add(id, rws);
        }
    }
    #endregion
    #region LOAD ALL AUXILIAR ITEMS
    /// <summary>
    /// Must run before any plan is chosen, since it creates the sequence2 schema and the
    /// schedulesAux2 and allSeqSchedulesAux maps that the selection handler and Save read.
    /// </summary>
    private void LoadAllAuxiliarItems()
    {
        this.sequence2 = new DataTable();
        this.sequence2.Columns.Add("id", typeof(Int32));
        this.sequence2.Columns.Add("idScheduleId", typeof(string));
        this.sequence2.Columns.Add("idSchedule", typeof(string));
        this.sequence2.Columns.Add("minWorkHours", typeof(DateTime));
        this.sequence2.Columns.Add("entryHour", typeof(DateTime));
        this.sequence2.Columns.Add("exitHour", typeof(DateTime));
        LoadSchedules();

        this.ASPxComboBoxScale.Items.Clear();
        // Only enabled profiles are offered as monthly scales.
        DataTable dt = Utils.FilterTable(TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles, "enabled = 1 ");
        try
        {
            // One fixed profile id is dropped from the list; Save rejects the same id, so it can
            // never be the target scale. A failed lookup leaves the list unchanged.
            DataRow[] row = dt.Select("idProfile = '88ef540a-3a00-4187-9cd8-89bd5877e692'");
            if (row.Length != 0)
            {
                dt.Rows.Remove(row[0]);
            }
        }
        catch (Exception)
        {

        }
        this.ASPxComboBoxScale.DataSource = dt;
        this.ASPxComboBoxScale.TextField = "name";
        this.ASPxComboBoxScale.ValueField = "idProfile";
        this.ASPxComboBoxScale.DataBind();
        try
        {
            ASPxListBox listBoxD = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            // The eight entries are built only while the list has fewer than seven items, so a
            // list that already holds them is not rebuilt.
            if (listBoxD != null && listBoxD.Items.Count < 7)
            {
                listBoxD.Items.Clear();
                DataTable dtdays = new DataTable();
                dtdays.Columns.Add("id", typeof(string));
                dtdays.Columns.Add("name", typeof(string));
                // Ids 1 to 7 go Sunday to Saturday and 8 is Holidays; Save matches by the Resx
                // text, not by these ids.
                dtdays.Rows.Add(1, Resx.Sunday);
                dtdays.Rows.Add(2, Resx.Monday);
                dtdays.Rows.Add(3, Resx.Tuesday);
                dtdays.Rows.Add(4, Resx.Wednesday);
                dtdays.Rows.Add(5, Resx.Thursday);
                dtdays.Rows.Add(6, Resx.Friday);
                dtdays.Rows.Add(7, Resx.Saturday);
                dtdays.Rows.Add(8, Resx.Holidays);
                listBoxD.DataSource = dtdays;
                listBoxD.ValueField = "id";
                listBoxD.TextField = "name";
                listBoxD.DataBind();
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
        this.allSeqSchedulesAux = new Hashtable();
        DataTable dt2 = TimeTrackLogic.Logic.DbMethods.GetAllScheduleSequence();
        // dtN takes dt2's columns with no rows, plus a display column, so only enabled plans are
        // bound.
        DataTable dtN = dt2.Copy();
        dtN.Rows.Clear();
        dtN.Columns.Add("display", typeof(string));
        for (int i = 0; i < dt2.Rows.Count; i++)
        {
            bool enabled = Convert.ToBoolean(dt2.Rows[i]["enable"]);
            if (enabled)
            {
                string id = dt2.Rows[i]["idScheduleSequence"].ToString();
                string code = dt2.Rows[i]["code"].ToString();
                string name = dt2.Rows[i]["name"].ToString();
                int nd = Convert.ToInt32(dt2.Rows[i]["numberDays"]);
                // Stores each enabled plan's day count by id, which the selection handler uses to
                // size sequence2.
                this.allSeqSchedulesAux.Add(id, nd);
                // Values are added by position, so dt2 must have exactly idScheduleSequence, code,
                // name, numberDays and enable, in that order, before the added display column;
                // code "A1" and name "Night" give "A1 - Night".
                dtN.Rows.Add(id, code, name, nd, enabled, code + " - " + name);
            }
        }
        this.ASPxComboBox1.DataSource = dtN;
        this.ASPxComboBox1.ValueField = "idScheduleSequence";
        this.ASPxComboBox1.TextField = "display";
        this.ASPxComboBox1.DataBind();
    }
    #endregion

    #region EVENTS

    /// <summary>
    /// Hooks Page_Load to Load before calling the base OnInit.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion
    #endregion

    #region BUTTONS

    #region ASPX BUTTON SAVE CLICK
    /// <summary>
    /// Save handler. It checks the inputs, builds the list of target dates and then writes the
    /// rotated plan into the scale's month schedules. It ends with an alert giving how many days
    /// now carry the intended schedule.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Dates are cut to midnight so the day loop and the holiday lookup compare whole days.
        DateTime dateStart = new DateTime(this.ASPxDateEdit1.Date.Year, this.ASPxDateEdit1.Date.Month, this.ASPxDateEdit1.Date.Day);
        DateTime dateEnd = new DateTime(this.ASPxDateEdit2.Date.Year, this.ASPxDateEdit2.Date.Month, this.ASPxDateEdit2.Date.Day);
        // An empty scale or the excluded fixed profile id stops the save.
        if (this.ASPxComboBoxScale.Value == null || ((String)this.ASPxComboBoxScale.Value).ToString() == "88ef540a-3a00-4187-9cd8-89bd5877e692")
        {
            ShowAlertBox(Resx.YouMustSelectAMonthlyScale, "Error", "");
            return;
        }
        string idScale = ((String)this.ASPxComboBoxScale.Value).ToString();
        // Equal dates are allowed and give a single-day range.
        if (dateStart > dateEnd)
        {
            ShowAlertBox(Resx.TheBeginDateHasToBeHigherThanTheEndDate, "Error", "");
            return;
        }
        else
        {
            ArrayList arrayListWeekDays = new ArrayList();
            // Chosen entries are collected by their displayed text so they can be compared with
            // the Resx day names below.
            ASPxListBox listBoxWeekly = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            if (listBoxWeekly != null)
            {
                if (listBoxWeekly.Items[0].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[0].Text);
                }
                if (listBoxWeekly.Items[1].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[1].Text);
                }
                if (listBoxWeekly.Items[2].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[2].Text);
                }
                if (listBoxWeekly.Items[3].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[3].Text);
                }
                if (listBoxWeekly.Items[4].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[4].Text);
                }
                if (listBoxWeekly.Items[5].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[5].Text);
                }
                if (listBoxWeekly.Items[6].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[6].Text);
                }
                if (listBoxWeekly.Items[7].Selected)
                {
                    arrayListWeekDays.Add(listBoxWeekly.Items[7].Text);
                }
            }
            if (arrayListWeekDays.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneDayAWeekWhereThePlanWillBeApplied, "Error", "");
                return;
            }
            else
            {
                ArrayList arrayListDays = new ArrayList();
                // Walks each day from start to end inclusive; for example, Monday 1 to Sunday 7
                // with Monday and Friday chosen yields two dates.
                for (DateTime i = dateStart; i <= dateEnd; i = i.AddDays(1))
                {
                    // When holidays are ignored by the parameters, a date is in allHolidays and
                    // Holidays is chosen, the date is taken whatever its weekday, and continue
                    // skips the weekday check.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays && this.allHolidays.Contains(new DateTime(i.Year, i.Month, i.Day)) && arrayListWeekDays.Contains(Resx.Holidays))
                    {
                        arrayListDays.Add(i);
                        continue;
                    }
                    switch (i.DayOfWeek)
                    {
                        case DayOfWeek.Friday: //sexta
                            if (arrayListWeekDays.Contains(Resx.Friday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                        case DayOfWeek.Monday: //segunda
                            if (arrayListWeekDays.Contains(Resx.Monday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                        case DayOfWeek.Saturday: //sabado
                            if (arrayListWeekDays.Contains(Resx.Saturday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                        case DayOfWeek.Sunday: //domingo
                            if (arrayListWeekDays.Contains(Resx.Sunday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                        case DayOfWeek.Thursday: //quinta
                            if (arrayListWeekDays.Contains(Resx.Thursday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                        case DayOfWeek.Tuesday: //terça
                            if (arrayListWeekDays.Contains(Resx.Tuesday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                        case DayOfWeek.Wednesday: //quarta
                            if (arrayListWeekDays.Contains(Resx.Wednesday))
                            {
                                arrayListDays.Add(i);
                            }
                            break;
                    }
                }
                if (arrayListDays.Count == 0)
                {
                    ShowAlertBox(Resx.ImpossibleToApplySequenceTheNumberOfAccordingDayOptionsIs0, "Error", "");
                    return;
                }
                else
                {
                    // Combo SelectedIndex is 0-based and -1 when nothing is chosen, so index is
                    // the 1-based start position and below 1 means no start was picked.
                    int index = this.ASPxComboBoxNumber.SelectedIndex + 1;
                    if (index < 1 || this.sequence2.Rows.Count == 0)
                    {
                        ShowAlertBox(Resx.SequentialPlan + " / " + Resx.SequenceStartN, "Error", "");
                        return;
                    }
                    if (!this.ASPxCheckBoxSequence.Checked)
                    {
                        // Non-cyclic check: with a 5-day plan starting at 3, only 3 plan days
                        // remain, so 4 target dates fail here.
                        if ((this.ASPxGridViewSequentialScales.VisibleRowCount - index + 1) < arrayListDays.Count)
                        {
                            ShowAlertBox(Resx.TheNumberOfDaysToImplementTheSequenceIsLessThanTheNumberOfDaysAvailableInTheSequencePleaseSelectTheOptionCyclicSequence, "Error", "");
                            return;
                        }
                    }
                    int countAlterd = 0;
                    Hashtable monthScheduleDate = new Hashtable();
                    foreach (DateTime date in arrayListDays)
                    {
                        // Reads the scale's current month schedule for each date; dates that
                        // return "0" or "-1", or whose lookup throws, are left out of the map and
                        // handled by month lookup later.
                        try
                        {
                            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetProfileIdScheduleAndIdMonthScheduleFromDate(idScale, date);
                            string idSche = dt.Rows[0]["idSchedules"].ToString();
                            if (idSche != "0" && idSche != "-1")
                            {
                                if (idSche != Oids.oidSchedules)
                                {
                                    countAlterd++;
                                }
                                monthScheduleDate.Add(date, dt);
                            }
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                    }
                    // Rotates the plan so it starts at the chosen position: 5 rows with start 3
                    // give rows 3, 4, 5, 1, 2.
                    ArrayList arrayScheduleSequence = new ArrayList();
                    for (int i = index - 1; i < this.sequence2.Rows.Count; i++)
                    {
                        string idSch = this.sequence2.Rows[i]["idScheduleId"].ToString();
                        arrayScheduleSequence.Add(idSch);
                    }
                    for (int j = 0; j < index - 1; j++)
                    {
                        string idSch = this.sequence2.Rows[j]["idScheduleId"].ToString();
                        arrayScheduleSequence.Add(idSch);
                    }
                    // Records an update audit naming the plan, scale, start number, chosen days
                    // and date range before any schedule is written.
                    if (this.ASPxCheckBoxSequence.Checked)
                    {
                        string event_PT = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "PT"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        string event_EN = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "EN"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        string event_FR = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "FR"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        string event_ES = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "ES"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, event_PT, event_EN, event_FR, event_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    }
                    else
                    {
                        string event_PT = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "PT"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        string event_EN = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "EN"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        string event_FR = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "FR"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        string event_ES = string.Format(Shared.Rm_GetString("ApplySequentialScaleCiclic", "ES"), this.ASPxComboBox1.SelectedItem.Text, this.ASPxComboBoxScale.SelectedItem.Text, this.ASPxComboBoxNumber.SelectedItem.Text, this.ASPxDropDownEditDaysToRepeat.Text, this.ASPxDateEdit1.Text, this.ASPxDateEdit2.Text);
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, event_PT, event_EN, event_FR, event_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    }
                    // countSuc counts days that end with the intended schedule, including days
                    // that already had it.
                    int countSuc = 0;
                    int numScheduleSeq = 0;
                    foreach (DateTime dateF in arrayListDays)
                    {
                        // numScheduleSeq wraps to 0 after the last id, so ids [a, b, c] over 5
                        // dates give a, b, c, a, b; the non-cyclic check means no wrap is needed
                        // when cyclic is off.
                        string idSce = arrayScheduleSequence[numScheduleSeq].ToString();
                        numScheduleSeq++;
                        if (numScheduleSeq > arrayScheduleSequence.Count - 1)
                        {
                            numScheduleSeq = 0;
                        }
                        string idMonthSchedule = "0";
                        if (monthScheduleDate.Contains(dateF))
                        {
                            DataTable dt = (DataTable)monthScheduleDate[dateF];
                            idMonthSchedule = dt.Rows[0]["idMonthSchedules"].ToString();
                            // A day that already carries the target schedule is counted and not
                            // written again.
                            if (dt.Rows[0]["idSchedules"].ToString() == idSce)
                            {
                                countSuc++;
                                continue;
                            }

                        }
                        else
                        {
                            // Dates not found in the map are looked up by month and year; later
                            // dates of the same month query again here.
                            DataTable dt = TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(idScale, dateF.Month, dateF.Year);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                idMonthSchedule = dt.Rows[0]["idMonthSchedules"].ToString();
                            }

                        }
                        if (idMonthSchedule != "0")
                        {
                            // A return of 0 or more counts as success; a negative return leaves
                            // the day uncounted without an alert.
                            if (TimeTrackLogic.Logic.DbMethods.SetMonthScheduleIdScheduleInDay(idMonthSchedule, dateF.Day, idSce) >= 0)
                            {
                                countSuc++;
                            }
                        }
                        else
                        {
                            // No month schedule exists for this scale and month, so a 31-slot one
                            // is built: the target day gets idSce and all other days get
                            // Oids.oidSchedules.
                            string[] ids = new string[31];
                            for (int i = 0; i < 31; i++)
                            {
                                if (dateF.Day == i + 1)
                                {
                                    ids[i] = (idSce);
                                }
                                else
                                {
                                    ids[i] = (Oids.oidSchedules);
                                }
                            }
                            idMonthSchedule = TimeTrackLogic.Logic.DbMethods.addMonthSchedules(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5], ids[6], ids[7], ids[8], ids[9], ids[10], ids[11], ids[12], ids[13], ids[14], ids[15], ids[16], ids[17], ids[18], ids[19], ids[20], ids[21], ids[22], ids[23], ids[24], ids[25], ids[26], ids[27], ids[28], ids[29], ids[30]);
                            if (idMonthSchedule != "0" && idMonthSchedule != "-1")
                            {
                                // The new month schedule is linked to the scale for the date's
                                // year and month; if either step fails an error alert is shown and
                                // the loop goes on to the next date.
                                if (TimeTrackLogic.Logic.DbMethods.addProfileMonthSchedule(dateF.Year, dateF.Month, idScale, idMonthSchedule) >= 0)
                                {
                                    countSuc++;
                                }
                                else
                                {
                                    ShowAlertBox(Resx.ErrorAddingScaleOfTheMonth, "Error", "");
                                }
                            }
                            else
                            {
                                ShowAlertBox(Resx.ErrorAddingScaleOfTheMonth, "Error", "");
                            }
                        }
                    }
                    // The final alert reports countSuc over all dates.
                    ShowAlertBox(Resx.WereUpdated + " " + countSuc.ToString() + " " + Resx.MonthlyDaysScaleSet, "Success", "");
                }
            }
        }
    }
    #endregion

    #region ASPX BUTTON CLEAR
    /// <summary>
    /// Audits the clear action in four languages, then resets the form through ClearData.
    /// </summary>
    protected void ASPxButtonClear_Click(object sender, EventArgs e)
    {
        string event_PT = string.Format(Shared.Rm_GetString("FieldsClearPage", "PT"), Shared.Rm_GetString("ApplySequentialScales", "PT"));
        string event_EN = string.Format(Shared.Rm_GetString("FieldsClearPage", "EN"), Shared.Rm_GetString("ApplySequentialScales", "EN"));
        string event_FR = string.Format(Shared.Rm_GetString("FieldsClearPage", "FR"), Shared.Rm_GetString("ApplySequentialScales", "FR"));
        string event_ES = string.Format(Shared.Rm_GetString("FieldsClearPage", "ES"), Shared.Rm_GetString("ApplySequentialScales", "ES"));
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, event_PT, event_EN, event_FR, event_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
        this.ClearData();
    }
    #endregion

    #endregion

    #region COMBOBOX

    #region COMBOBOX SEQUENTIAL SCALE
    /// <summary>
    /// Rebuilds sequence2 for the chosen plan, filling each plan day with its daily schedule id,
    /// name and hours, then rebinds the grid.
    /// </summary>
    protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.idSelectedSS = ((String)this.ASPxComboBox1.Value).ToString();
        // The plan must be one of the enabled plans loaded into allSeqSchedulesAux; otherwise the
        // sequence is emptied and the start combo disabled.
        if (idSelectedSS != "0" && this.allSeqSchedulesAux.Contains(idSelectedSS))
        {
            int numberDays = Convert.ToInt32(this.allSeqSchedulesAux[idSelectedSS]);
            // Resets sequence2 to numberDays placeholder rows before the plan's elements are
            // matched to them.
            this.LoadComboScheduleSequenceItems(numberDays);
            DataTable schSSE = TimeTrackLogic.Logic.DbMethods.GetAllSSElementFromScheduleSequence(idSelectedSS);
            this.allSSE2 = new Hashtable();

            for (int i = 0; i < schSSE.Rows.Count; i++)
            {
                int num = Convert.ToInt32(schSSE.Rows[i]["number"]);
                string k = schSSE.Rows[i]["idSchedule"].ToString();
                // Maps each element's day number to its schedule id; a repeated number makes
                // Hashtable.Add throw.
                this.allSSE2.Add(num, k);
            }
            for (int i = 0; i < this.sequence2.Rows.Count; i++)
            {
                int a = Convert.ToInt32(sequence2.Rows[i]["id"]);
                if (this.allSSE2.ContainsKey(a))
                {
                    string idSchedule = this.allSSE2[a].ToString();
                    this.sequence2.Rows[i]["idScheduleId"] = idSchedule;
                    // Columns 1 to 4 of the cached schedule row are copied by position into the
                    // name, minimum work hours, entry hour and exit hour, so the column order of
                    // getAllSchedules matters. An unknown schedule id keeps the placeholder name
                    // and hours.
                    if (this.schedulesAux2.Contains(idSchedule))
                    {
                        DataRow[] dtr = (DataRow[])schedulesAux2[idSchedule];
                        this.sequence2.Rows[i]["idSchedule"] = dtr[0][1].ToString();
                        this.sequence2.Rows[i]["minWorkHours"] = Convert.ToDateTime(dtr[0][2]);
                        this.sequence2.Rows[i]["entryHour"] = Convert.ToDateTime(dtr[0][3]);
                        this.sequence2.Rows[i]["exitHour"] = Convert.ToDateTime(dtr[0][4]);
                    }
                }
                else
                {
                    // A plan day with no matching element means the plan data does not match its
                    // day count; the form is cleared and the method returns, so ClearData's empty
                    // bind is what the grid shows.
                    ShowAlertBox(Resx.InconsistentDataContactTheAdministrator, "Error", "");
                    this.ClearData();
                    return;
                }
            }
        }
        else
        {
            this.sequence2.Rows.Clear();
            this.ASPxComboBoxNumber.Enabled = false;
        }
        this.ASPxGridViewSequentialScales.DataSource = this.sequence2;
        this.ASPxGridViewSequentialScales.DataBind();
    }
    #endregion

    #endregion
}
