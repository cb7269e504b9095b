/*
 * Lets a user create or edit a sequence of daily schedules, with one grid row per day, and saves
 * it as a header record plus one element per day. Page_Load checks the session, licence and
 * permissions. On the first load it builds the empty day table and the schedule lookup, and in
 * edit mode it fills the form and grid from the database. The day count spin edit and the grid's
 * insert, update and delete handlers change only the in-memory sequence table; nothing is written
 * to the database until ButtonNew_Click, which either inserts a new header with its elements or
 * diffs the grid against the stored elements held in allSSE and allSSEId. Each user action writes
 * a system audit entry in four languages.
 */
using DevExpress.Web;
using System;
using System.Collections;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class SequentialScales_AddSequentialScales : BasePage
{
    /// <summary>
    /// Sequence id taken from the idScheduleSequence query value, or "-1" when the page creates a
    /// new sequence. ButtonNew_Click uses it to choose between update and insert, and to leave the
    /// sequence itself out of the duplicate-code check.
    /// </summary>
    private string idSchedule;

    /// <summary>
    /// Attaches Page_Load by hand before the base class runs its own initialisation.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Runs on every request. The session, licence and permission checks and the final grid binding
    /// happen on each postback and callback. The audit, initial data load and edit-mode binding
    /// happen only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing logic object sends the user to login with the current path,
        // and nothing else on the page runs.
        if (Session.IsNewSession || TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Reset on each request, so a missing query value means create mode.
        idSchedule = "-1";
        try
        {
            if (Request.QueryString["idScheduleSequence"] != null)
            {
                idSchedule = Request.QueryString["idScheduleSequence"].ToString();
            }
        }
        catch (Exception ex)
        {
            // Any failure while reading the value falls back to create mode instead of stopping
            // the page.
            Log.Error("Error getting idScheduleSequence to add data to form: ", ex);
            idSchedule = "-1";
        }

        loadLanguageResources();

        // Cloud installs skip the licence check; other installs must have the scales module
        // licensed.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScales)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // && binds tighter than ||, so this reads as: no create right while creating, or no update
        // right while editing. For example, a user with only the update right who opens the page
        // without a query id is refused.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesCreate) && idSchedule == "-1" ||
            !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesUpdate) && idSchedule != "-1")
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage,
                "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            // Each language gets its own formatted text because the audit call stores all four.
            string toLogPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddChangeDeleteSequentialScales", "PT"));
            string toLogEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddChangeDeleteSequentialScales", "EN"));
            string toLogFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddChangeDeleteSequentialScales", "FR"));
            string toLogES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddChangeDeleteSequentialScales", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, toLogPT, toLogEN, toLogFR, toLogES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Must run before BindDetails, which writes into the sequence table and reads the
            // scheduleAux lookup built here.
            LoadInitialData();

            // Any exception while loading an existing sequence, including a repeated day number
            // among its elements, sends the user back to the list page.
            try
            {
                if (idSchedule != "-1" && idSchedule != null)
                {
                    BindDetails(idSchedule);
                }
            }
            catch (Exception)
            {
                Page.Response.Redirect("ConsultSequentialScales.aspx");
            }
        }

        // On later requests the combo list and the grid are bound again from the page fields, so
        // the grid shows the current in-memory sequence.
        if (sequence != null)
        {
            //Fill schedule column list
            GridViewDataComboBoxColumn column = (GridViewDataComboBoxColumn)ASPxGridViewSequentialScales.Columns["idSchedule"];
            column.PropertiesComboBox.DataSource = schedules;
            column.PropertiesComboBox.ValueField = "idSchedules";
            column.PropertiesComboBox.TextField = "name";

            ASPxGridViewSequentialScales.DataSource = sequence;
            ASPxGridViewSequentialScales.DataBind();
        }
    }

    /// <summary>
    /// Fills the form from one stored sequence and then fills its grid rows. The header's
    /// numberDays first sizes the grid with placeholder rows numbered 1..numberDays. Stored
    /// elements are then matched to those rows by their number, so the stored numbers must also run
    /// from 1 to numberDays.
    /// </summary>
    private void BindDetails(string id)
    {
        dtSchedule = TimeTrackLogic.Logic.DbMethods.GetScheduleSequence(id);
        if (dtSchedule != null && dtSchedule.Rows.Count > 0)
        {
            // The code goes into ASPxTextBoxBreakStart and the name into ASPxTextBoxBreakEnd;
            // ButtonNew_Click reads them back from the same controls.
            ASPxTextBoxBreakStart.Text = dtSchedule.Rows[0]["code"].ToString();
            ASPxTextBoxBreakEnd.Text = dtSchedule.Rows[0]["name"].ToString();
            ASPxSpinEditNumberDays.Value = Convert.ToInt32(dtSchedule.Rows[0]["numberDays"]);
            ASPxCheckBoxAtive.Checked = Convert.ToBoolean(dtSchedule.Rows[0]["enable"]);
            // Builds the placeholder rows that the element loop below fills in.
            ASPxSpinEditNumberDays_ValueChangedNoPostBack();

            DataTable dtSSE = TimeTrackLogic.Logic.DbMethods.GetAllSSElementFromScheduleSequence(id);

            // With no stored elements, the placeholder rows stay as they are and allSSE and
            // allSSEId are not set here.
            if (dtSSE != null && dtSSE.Rows.Count > 0)
            {
                // The element count must equal the day count; otherwise the form is cleared with
                // an error.
                if (Convert.ToInt32(ASPxSpinEditNumberDays.Value) == dtSSE.Rows.Count)
                {
                    // Both tables are keyed by the element's day number: allSSE holds its schedule
                    // id and allSSEId holds its element id. ButtonNew_Click later compares the
                    // grid against them. Hashtable.Add throws on a repeated number.
                    allSSE = new Hashtable();
                    allSSEId = new Hashtable();
                    //Gets from the DB all the sse in the database
                    for (int r = 0; r < dtSSE.Rows.Count; r++)
                    {
                        string sseId = dtSSE.Rows[r]["idSSElement"].ToString();
                        int index = Convert.ToInt32(dtSSE.Rows[r]["number"]);
                        string scheduleId = dtSSE.Rows[r]["idSchedule"].ToString();

                        allSSE.Add(index, scheduleId);
                        allSSEId.Add(index, sseId);
                    }

                    //update values in gridView sequence
                    for (int i = 0; i < sequence.Rows.Count; i++)
                    {
                        int ind = Convert.ToInt32(sequence.Rows[i]["id"]);
                        // Example: with numberDays 3 and stored numbers 1, 2 and 3, every row is
                        // matched. Stored numbers 0, 1 and 2 match rows 1 and 2 but not row 3,
                        // which clears the form with an error.
                        if (allSSE.ContainsKey(ind))
                        {
                            string scheduleId = allSSE[ind].ToString();
                            sequence.Rows[i]["idSchedule"] = scheduleId;
                            // The times come from the schedule's lookup row at columns 2 to 4. A
                            // schedule missing from scheduleAux keeps the placeholder times.
                            if (scheduleAux.Contains(scheduleId))
                            {
                                DataRow[] dt = (DataRow[])scheduleAux[scheduleId];
                                sequence.Rows[i]["minWorkHours"] = Convert.ToDateTime(dt[0][2]);
                                sequence.Rows[i]["entryHour"] = Convert.ToDateTime(dt[0][3]);
                                sequence.Rows[i]["exitHour"] = Convert.ToDateTime(dt[0][4]);
                            }
                        }
                        else
                        {
                            ShowAlertBox(Resx.Error, "Error");
                            ClearData();
                            return;
                        }
                    }
                }
                else
                {
                    ShowAlertBox(Resx.TheNumberOfElementsOfTheSequenceFoundInTheDatabaseDoesNotMatchTheExpectedContactTheAdministrator, "Error");
                    ClearData();
                    return;
                }
            }

            ASPxGridViewSequentialScales.DataSource = sequence;
            ASPxGridViewSequentialScales.DataBind();
        }
    }

    /// <summary>
    /// Resets the form and the in-memory state after a failed load. Unlike ButtonClear_Click, it
    /// also sets the active check box back to checked and writes no audit entry.
    /// </summary>
    private void ClearData()
    {
        allSSE = new Hashtable();
        allSSEId = new Hashtable();
        ASPxTextBoxBreakStart.Text = String.Empty;
        ASPxTextBoxBreakEnd.Text = String.Empty;
        ASPxSpinEditNumberDays.Value = 0;
        ASPxCheckBoxAtive.Checked = true;
        sequence.Rows.Clear();
        ASPxGridViewSequentialScales.DataSource = sequence;
        ASPxGridViewSequentialScales.DataBind();
    }

    /// <summary>
    /// Creates the empty day table and the schedule lookup. The combo column uses them, and so does
    /// every handler that copies schedule times into a row.
    /// </summary>
    private void LoadInitialData()
    {

        //Add table headers
        sequence = new DataTable();
        // Column order matters: rows are added by position elsewhere and ButtonDelete_Click writes
        // by index 0 to 4. Keep id, idSchedule and the three times in this order.
        sequence.Columns.Add("id", typeof(int));
        sequence.Columns.Add("idSchedule", typeof(Guid));
        sequence.Columns.Add("minWorkHours", typeof(DateTime));
        sequence.Columns.Add("entryHour", typeof(DateTime));
        sequence.Columns.Add("exitHour", typeof(DateTime));

        scheduleAux = new Hashtable();
        //aux is used to insert the other values of the specific selected schedule
        //it will get all schedules (enabled and disabled)
        schedules = TimeTrackLogic.Logic.DbMethods.getAllSchedules(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments, true);

        //Fill schedule column list
        GridViewDataComboBoxColumn column = (GridViewDataComboBoxColumn)ASPxGridViewSequentialScales.Columns["idSchedule"];
        column.PropertiesComboBox.DataSource = schedules;
        column.PropertiesComboBox.ValueField = "idSchedules";
        column.PropertiesComboBox.TextField = "name";

        // Maps each schedule id string to the rows selected by that id, so scheduleAux[id][0] is
        // the schedule's own row. A repeated id in schedules would make Add throw.
        for (int i = 0; i < schedules.Rows.Count; i++)
        {
            string aux = schedules.Rows[i]["idSchedules"].ToString();
            string stringFilter = string.Format("idSchedules = '{0}'", aux);

            DataRow[] rows = schedules.Select(stringFilter);

            scheduleAux.Add(aux, rows);
            //This is the column list that we want to be displayed, the other values can get the information from the hashTable
        }

        ASPxGridViewSequentialScales.DataSource = sequence;
        ASPxGridViewSequentialScales.DataBind();
    }

    /// <summary>
    /// Empties the code, name, day count, grid and both element tables, and leaves the active check
    /// box as it is. Because allSSEId is now empty, a later edit-mode save treats every grid row as
    /// a new element and deletes no stored one.
    /// </summary>
    protected void ButtonClear_Click(object sender, EventArgs e)
    {
        ASPxTextBoxBreakStart.Text = "";
        ASPxTextBoxBreakEnd.Text = "";
        ASPxSpinEditNumberDays.Value = 0;
        allSSE = new Hashtable();
        allSSEId = new Hashtable();
        sequence.Rows.Clear();
        ASPxGridViewSequentialScales.DataSource = sequence;
        ASPxGridViewSequentialScales.DataBind();
        // The cleared-field names come from Resx in the current language for all four entries;
        // only the prefix text changes per language.
        string toLogPT = string.Format(Shared.Rm_GetString("FieldsClear", "PT") +" "+ Resx.Code + " ; " + Resx.Name + " ; " + Resx.NumberOfDays);
        string toLogEN = string.Format(Shared.Rm_GetString("FieldsClear", "EN") + " " + Resx.Code + " ; " + Resx.Name + " ; " + Resx.NumberOfDays);
        string toLogFR = string.Format(Shared.Rm_GetString("FieldsClear", "FR") + " " + Resx.Code + " ; " + Resx.Name + " ; " + Resx.NumberOfDays);
        string toLogES = string.Format(Shared.Rm_GetString("FieldsClear", "ES") + " " + Resx.Code + " ; " + Resx.Name + " ; " + Resx.NumberOfDays);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, toLogPT, toLogEN, toLogFR, toLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
    }

    /// <summary>
    /// Validates the form and rejects a code already used by another sequence. It then either saves
    /// changes to the sequence in idSchedule or inserts a new one. Grid rows are saved as elements
    /// numbered by their id column.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        if (ASPxTextBoxBreakStart.Text == string.Empty)
        {
            ShowAlertBox(Resx.YouHaveToFillTheCodeField, "Error");
            return;
        }
        if (ASPxTextBoxBreakEnd.Text == string.Empty)
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNameField, "Error");
            return;
        }
        // Convert.ToInt32 turns an empty spin edit into 0, so an empty value also fails this
        // check.
        if (Convert.ToInt32(ASPxSpinEditNumberDays.Value) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillTheNumberOfDays, "Error");
            return;
        }

        string code = ASPxTextBoxBreakStart.Text;
        string name = ASPxTextBoxBreakEnd.Text;
        int number = Convert.ToInt32(ASPxSpinEditNumberDays.Value);
        bool enable = ASPxCheckBoxAtive.Checked;

        //Get All Sequences
        DataTable allSCS = TimeTrackLogic.Logic.DbMethods.GetAllScheduleSequence();

        //For all the schedule sequences
        for (int i = 0; i < allSCS.Rows.Count; i++)
        {
            // The codes must match exactly and case-sensitively. The sequence being edited is
            // skipped by its id, so it may keep its own code.
            if (allSCS.Rows[i]["code"].ToString() == ASPxTextBoxBreakStart.Text && allSCS.Rows[i]["idScheduleSequence"].ToString() != idSchedule)
            {
                ShowAlertBox(Resx.TheFieldCodeCantBeEqualToAnExistingOne, "Error");
                return;
            }
        }

        // Diffs the grid against allSSE and allSSEId from BindDetails. Days whose schedule changed
        // are updated, days with no stored element are added, and stored days no longer in the
        // grid are deleted.
        if (idSchedule != "-1")
        //UPDATES all the sse
        {
            //clone the hashtable with the id's of the sse that are in the database
            Hashtable allSSEIdAux = (Hashtable)allSSEId.Clone();
            //for all the sse in the sequence page
            for (int i = 0; i < sequence.Rows.Count; i++)
            {
                // The clone starts with every stored element and loses each day found in the grid,
                // so what remains at the end is the set of elements to delete.
                int aux = Convert.ToInt32(sequence.Rows[i]["id"]);
                string currentScheduleId = sequence.Rows[i]["idSchedule"].ToString();
                //If it already is on the database.
                if (allSSEId.Contains(aux))
                {
                    //Previous schedule id (from db).
                    string previousScheduleId = allSSE[aux].ToString();

                    // An unchanged schedule writes nothing, but the day is still taken out of the
                    // clone so that it is not deleted.
                    if (currentScheduleId != previousScheduleId)
                    {
                        //Update the sse with the new Schedule.
                        string sseId = allSSEId[aux].ToString();
                        TimeTrackLogic.Logic.DbMethods.UpdateSSElement(sseId, idSchedule, aux, currentScheduleId);
                        //delete it from the allSSE
                        allSSEIdAux.Remove(aux);
                    }
                    else
                    {
                        //delete it from the allSSE
                        allSSEIdAux.Remove(aux);
                    }
                }
                else //if the sse is a new one.
                {
                    // A day number with no stored element, for example day 5 after raising the
                    // count from 4 to 5, is inserted as a new element.
                    TimeTrackLogic.Logic.DbMethods.AddSSElement(idSchedule, aux, currentScheduleId);
                }
            }

            //Remove all the sse's left in the hastable allSSE, this means all like the one in the rows, and were not added.
            foreach (string s in allSSEIdAux.Values)
            {
                // Example: stored days 1 to 5 and a grid cut to 3 days leave days 4 and 5 in the
                // clone, and both are deleted.
                TimeTrackLogic.Logic.DbMethods.DelSSElement(s);
            }

            // The header update runs after all element writes, so a non-zero result shows an error
            // but leaves those element changes in place.
            int inserted = TimeTrackLogic.Logic.DbMethods.UpdateScheduleSequence(idSchedule, code, name, number, enable);

            //Update the ScheduleSequence and add the SS
            if (inserted != 0)
            {
                ShowAlertBox(Resx.ErrorChangingSequenceContactTheWebmaster, "Error");
                return;
            }


            string toLogPT = "";
            string ptToLang = "PT";
            // Each language's text lists only the fields whose saved value in dtSchedule differs
            // from the form; the four blocks differ only in language code. The day count is
            // compared as text against the spin edit's Text.
            if (dtSchedule.Rows[0]["code"].ToString() != ASPxTextBoxBreakStart.Text)
            {
                toLogPT += string.Format(Shared.Rm_GetString("ChangedField", ptToLang), Shared.Rm_GetString("Code", ptToLang), dtSchedule.Rows[0]["code"].ToString(), ASPxTextBoxBreakStart.Text);
            }
            if (dtSchedule.Rows[0]["name"].ToString() != ASPxTextBoxBreakEnd.Text)
            {
                toLogPT += string.Format(Shared.Rm_GetString("ChangedField", ptToLang), Shared.Rm_GetString("Name", ptToLang), dtSchedule.Rows[0]["name"].ToString(), ASPxTextBoxBreakEnd.Text);
            }
            if (dtSchedule.Rows[0]["numberDays"].ToString() != ASPxSpinEditNumberDays.Text)
            {
                toLogPT += string.Format(Shared.Rm_GetString("ChangedField", ptToLang), Shared.Rm_GetString("NumberOfDays", ptToLang), dtSchedule.Rows[0]["numberDays"].ToString(), ASPxSpinEditNumberDays.Text);
            }
            if (Convert.ToBoolean(dtSchedule.Rows[0]["enable"]) != ASPxCheckBoxAtive.Checked)
            {
                toLogPT += string.Format(Shared.Rm_GetString("ChangedField", ptToLang), Shared.Rm_GetString("ActiveF", ptToLang), dtSchedule.Rows[0]["enable"].ToString(), ASPxCheckBoxAtive.Checked);
            }
            // The heading goes in front of the changes. When no field changed, the entry holds
            // only the heading.
            toLogPT = string.Format("{0} {1}", Shared.Rm_GetString("SequentialScaleChanged", ptToLang), toLogPT);

            string toLogEN = "";
            string enToLang = "EN";
            if (dtSchedule.Rows[0]["code"].ToString() != ASPxTextBoxBreakStart.Text)
            {
                toLogEN += string.Format(Shared.Rm_GetString("ChangedField", enToLang), Shared.Rm_GetString("Code", enToLang), dtSchedule.Rows[0]["code"].ToString(), ASPxTextBoxBreakStart.Text);
            }
            if (dtSchedule.Rows[0]["name"].ToString() != ASPxTextBoxBreakEnd.Text)
            {
                toLogEN += string.Format(Shared.Rm_GetString("ChangedField", enToLang), Shared.Rm_GetString("Name", enToLang), dtSchedule.Rows[0]["name"].ToString(), ASPxTextBoxBreakEnd.Text);
            }
            if (dtSchedule.Rows[0]["numberDays"].ToString() != ASPxSpinEditNumberDays.Text)
            {
                toLogEN += string.Format(Shared.Rm_GetString("ChangedField", enToLang), Shared.Rm_GetString("NumberOfDays", enToLang), dtSchedule.Rows[0]["numberDays"].ToString(), ASPxSpinEditNumberDays.Text);
            }
            if (Convert.ToBoolean(dtSchedule.Rows[0]["enable"]) != ASPxCheckBoxAtive.Checked)
            {
                toLogEN += string.Format(Shared.Rm_GetString("ChangedField", enToLang), Shared.Rm_GetString("ActiveF", enToLang), dtSchedule.Rows[0]["enable"].ToString(), ASPxCheckBoxAtive.Checked);
            }
            toLogEN = string.Format("{0} {1}", Shared.Rm_GetString("SequentialScaleChanged", enToLang), toLogEN);

            string toLogFR = "";
            string frToLang = "FR";
            if (dtSchedule.Rows[0]["code"].ToString() != ASPxTextBoxBreakStart.Text)
            {
                toLogFR += string.Format(Shared.Rm_GetString("ChangedField", frToLang), Shared.Rm_GetString("Code", frToLang), dtSchedule.Rows[0]["code"].ToString(), ASPxTextBoxBreakStart.Text);
            }
            if (dtSchedule.Rows[0]["name"].ToString() != ASPxTextBoxBreakEnd.Text)
            {
                toLogFR += string.Format(Shared.Rm_GetString("ChangedField", frToLang), Shared.Rm_GetString("Name", frToLang), dtSchedule.Rows[0]["name"].ToString(), ASPxTextBoxBreakEnd.Text);
            }
            if (dtSchedule.Rows[0]["numberDays"].ToString() != ASPxSpinEditNumberDays.Text)
            {
                toLogFR += string.Format(Shared.Rm_GetString("ChangedField", frToLang), Shared.Rm_GetString("NumberOfDays", frToLang), dtSchedule.Rows[0]["numberDays"].ToString(), ASPxSpinEditNumberDays.Text);
            }
            if (Convert.ToBoolean(dtSchedule.Rows[0]["enable"]) != ASPxCheckBoxAtive.Checked)
            {
                toLogFR += string.Format(Shared.Rm_GetString("ChangedField", frToLang), Shared.Rm_GetString("ActiveF", frToLang), dtSchedule.Rows[0]["enable"].ToString(), ASPxCheckBoxAtive.Checked);
            }
            toLogFR = string.Format("{0} {1}", Shared.Rm_GetString("SequentialScaleChanged", frToLang), toLogFR);

            string toLogES = "";
            string esToLang = "ES";
            if (dtSchedule.Rows[0]["code"].ToString() != ASPxTextBoxBreakStart.Text)
            {
                toLogES += string.Format(Shared.Rm_GetString("ChangedField", esToLang), Shared.Rm_GetString("Code", esToLang), dtSchedule.Rows[0]["code"].ToString(), ASPxTextBoxBreakStart.Text);
            }
            if (dtSchedule.Rows[0]["name"].ToString() != ASPxTextBoxBreakEnd.Text)
            {
                toLogES += string.Format(Shared.Rm_GetString("ChangedField", esToLang), Shared.Rm_GetString("Name", esToLang), dtSchedule.Rows[0]["name"].ToString(), ASPxTextBoxBreakEnd.Text);
            }
            if (dtSchedule.Rows[0]["numberDays"].ToString() != ASPxSpinEditNumberDays.Text)
            {
                toLogES += string.Format(Shared.Rm_GetString("ChangedField", esToLang), Shared.Rm_GetString("NumberOfDays", esToLang), dtSchedule.Rows[0]["numberDays"].ToString(), ASPxSpinEditNumberDays.Text);
            }
            if (Convert.ToBoolean(dtSchedule.Rows[0]["enable"]) != ASPxCheckBoxAtive.Checked)
            {
                toLogES += string.Format(Shared.Rm_GetString("ChangedField", esToLang), Shared.Rm_GetString("ActiveF", esToLang), dtSchedule.Rows[0]["enable"].ToString(), ASPxCheckBoxAtive.Checked);
            }
            toLogES = string.Format("{0} {1}", Shared.Rm_GetString("SequentialScaleChanged", esToLang), toLogES);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, toLogPT, toLogEN, toLogFR, toLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // Shows success, and the alert sends the user on to the list page.
            ShowAlertBox(Resx.CaleSequentialChangedSuccessfully,
                "Success", "ConsultSequentialScales.aspx");
        }
        else//ADDS all the sse.
        {
            // A returned id of "0" or "-1" means the header was not created.
            string inserted = TimeTrackLogic.Logic.DbMethods.AddScheduleSequence(code, name, number, enable);

            if (inserted != "0" && inserted != "-1")
            {
                for (int i = 0; i < sequence.Rows.Count; i++)
                {
                    int aux = Convert.ToInt32(sequence.Rows[i]["id"]);
                    string scheduleId = sequence.Rows[i]["idSchedule"].ToString();

                    // Each row becomes one element under the new header, numbered by its id
                    // column.
                    string insertedSSE = TimeTrackLogic.Logic.DbMethods.AddSSElement(inserted, aux, scheduleId);

                    // On the first element that fails, the new header is deleted and the save
                    // stops with an error.
                    if (insertedSSE == "0" || insertedSSE == "-1")
                    {
                        TimeTrackLogic.Logic.DbMethods.DelScheduleSequence(inserted);
                        ShowAlertBox(Resx.ErrorAddingTheSequenceContactTheAdministrator,
                            "Error");
                        return;
                    }
                }
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingTheSequenceContactTheAdministrator,
                    "Error");
                return;
            }


            //---SYSTEMAUDIT---------------
            if (ASPxCheckBoxAtive.Checked)
            {
                string toLogPT = string.Format("{0} {1} ; {2} ; {3} ; {4}", Shared.Rm_GetString("SequentialScaleCreated", "PT"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text, Shared.Rm_GetString("ActiveF", "PT"));
                string toLogEN = string.Format("{0} {1} ; {2} ; {3} ; {4}", Shared.Rm_GetString("SequentialScaleCreated", "EN"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text, Shared.Rm_GetString("ActiveF", "EN"));
                string toLogFR = string.Format("{0} {1} ; {2} ; {3} ; {4}", Shared.Rm_GetString("SequentialScaleCreated", "FR"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text, Shared.Rm_GetString("ActiveF", "FR"));
                string toLogES = string.Format("{0} {1} ; {2} ; {3} ; {4}", Shared.Rm_GetString("SequentialScaleCreated", "ES"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text, Shared.Rm_GetString("ActiveF", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, toLogPT, toLogEN, toLogFR, toLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            else
            {
                string toLogPT = string.Format("{0} {1} ; {2} ; {3} ; ", Shared.Rm_GetString("SequentialScaleCreated", "PT"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text);
                string toLogEN = string.Format("{0} {1} ; {2} ; {3} ; ", Shared.Rm_GetString("SequentialScaleCreated", "EN"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text);
                string toLogFR = string.Format("{0} {1} ; {2} ; {3} ; ", Shared.Rm_GetString("SequentialScaleCreated", "FR"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text);
                string toLogES = string.Format("{0} {1} ; {2} ; {3} ; ", Shared.Rm_GetString("SequentialScaleCreated", "ES"), ASPxTextBoxBreakStart.Text, ASPxTextBoxBreakEnd.Text, ASPxSpinEditNumberDays.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, toLogPT, toLogEN, toLogFR, toLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }

            ShowAlertBox(Resx.ScaleSequentialAddedSuccessfully,
                "Success", "ConsultSequentialScales.aspx");
        }
    }

    /// <summary>
    /// Deletes nothing stored. It keeps the row count, renumbers the rows from 1, and resets every
    /// day to the placeholder schedule with today's date in all three times.
    /// </summary>
    protected void ButtonDelete_Click(object sender, EventArgs e)
    {
        DateTime d = DateTime.Now.Date;
        // Any exception stops the reset part way and is ignored; the audit entry and the rebinding
        // below still run.
        try
        {
            int aux = 1;
            for (int i = 0; i < sequence.Rows.Count; i++)
            {
                sequence.Rows[i][0] = aux;
                sequence.Rows[i][1] = Oids.oidSchedules;
                sequence.Rows[i][2] = d;
                sequence.Rows[i][3] = d;
                sequence.Rows[i][4] = d;
                aux++;
            }
        }
        catch (Exception)
        {
        }


        string toLogPT = string.Format(Shared.Rm_GetString("DailyPlanSequentialClear", "PT"));
        string toLogEN = string.Format(Shared.Rm_GetString("DailyPlanSequentialClear", "EN"));
        string toLogFR = string.Format(Shared.Rm_GetString("DailyPlanSequentialClear", "FR"));
        string toLogES = string.Format(Shared.Rm_GetString("DailyPlanSequentialClear", "ES"));

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, toLogPT, toLogEN, toLogFR, toLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

        ASPxGridViewSequentialScales.DataSource = sequence;
        ASPxGridViewSequentialScales.DataBind();
    }

    /// <summary>
    /// Leaves without saving and returns to the list page.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("ConsultSequentialScales.aspx");
    }

    /// <summary>
    /// Resizes the day table to the spin edit value for BindDetails. It works like
    /// ASPxSpinEditNumberDays_ValueChanged, except that new rows get DateTime's default value as
    /// their times instead of today's date.
    /// </summary>
    protected void ASPxSpinEditNumberDays_ValueChangedNoPostBack()
    {
        // Convert.ToInt32 rounds a fractional value to the nearest whole number with ties to even,
        // so 2.5 becomes 2, and it maps an empty value to 0. Writing the value back keeps the
        // control in step with the row count.
        int valueToUpdate = Convert.ToInt32(ASPxSpinEditNumberDays.Value);
        ASPxSpinEditNumberDays.Value = valueToUpdate;

        //if old value = new value  ||  user set the number but isn't new then do nothing
        if (valueToUpdate == sequence.Rows.Count)
        {
            return;
        }

        //if new value is 0
        if (valueToUpdate == 0)
        {
            sequence.Rows.Clear();
            ASPxGridViewSequentialScales.DataSource = sequence;
            ASPxGridViewSequentialScales.DataBind();
        }
        else
        {
            DateTime d = new DateTime();
            //if new value is not the same, or user set a new schedule and the days are different
            if (sequence.Rows.Count == 0)
            {
                for (int i = 0; i < valueToUpdate; i++)
                {
                    sequence.Rows.Add(i + 1, Guid.Parse(Oids.oidSchedules), d, d, d);
                }
            }
            else if (sequence.Rows.Count < valueToUpdate)
            {
                // New rows continue numbering from the current count: with 3 rows and a value of
                // 5, rows 4 and 5 are added with the placeholder schedule. This relies on the ids
                // already running from 1 to the row count.
                for (int i = sequence.Rows.Count; i < valueToUpdate; i++)
                {
                    sequence.Rows.Add(i + 1, Guid.Parse(Oids.oidSchedules), d, d, d);
                }
            }
            else //if is lower
            {
                // Removes rows from the end down to the new count. For example, 4 rows and a value
                // of 2 give aux 3, which removes index 3 and then index 2.
                int aux = sequence.Copy().Rows.Count - 1;
                for (int i = aux; i > (valueToUpdate - 1); i--)
                {
                    sequence.Rows.RemoveAt(i);
                }
            }

            ASPxGridViewSequentialScales.DataSource = sequence;
            ASPxGridViewSequentialScales.DataBind();
        }
    }

    /// <summary>
    /// Handles a user change of the day count with the same resizing, using today's date as the
    /// placeholder times. Growing keeps the existing rows and their schedules, and shrinking drops
    /// the trailing days.
    /// </summary>
    protected void ASPxSpinEditNumberDays_ValueChanged(object sender, EventArgs e)
    {
        int valueToUpdate = Convert.ToInt32(ASPxSpinEditNumberDays.Value);
        ASPxSpinEditNumberDays.Value = valueToUpdate;

        //if old value = new value  ||  user set the number but isn't new then do nothing
        if (valueToUpdate == sequence.Rows.Count)
        {
            return;
        }

        //if new value is 0
        if (valueToUpdate == 0)
        {
            sequence.Rows.Clear();
            ASPxGridViewSequentialScales.DataSource = sequence;
            ASPxGridViewSequentialScales.DataBind();
        }
        else
        {
            DateTime d = DateTime.Now.Date;
            //if new value is not the same, or user set a new schedule and the days are different
            if (sequence.Rows.Count == 0)
            {
                for (int i = 0; i < valueToUpdate; i++)
                {
                    sequence.Rows.Add(i + 1, Guid.Parse(Oids.oidSchedules), d, d, d);
                }
            }
            else if (sequence.Rows.Count < valueToUpdate)
            {
                for (int i = sequence.Rows.Count; i < valueToUpdate; i++)
                {
                    sequence.Rows.Add(i + 1, Guid.Parse(Oids.oidSchedules), d, d, d);
                }
            }
            else //if is lower
            {
                int aux = sequence.Copy().Rows.Count - 1;
                for (int i = aux; i > (valueToUpdate - 1); i--)
                {
                    sequence.Rows.RemoveAt(i);
                }
            }

            ASPxGridViewSequentialScales.DataSource = sequence;
            ASPxGridViewSequentialScales.DataBind();
        }
    }

    /// <summary>
    /// Applies a grid edit to the day table itself. The grid's own update is cancelled, and the row
    /// whose id matches the edited id gets the new schedule. A schedule missing from scheduleAux
    /// leaves the row's previous times in place.
    /// </summary>
    protected void ASPxGridViewSequentialScales_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        ASPxGridViewSequentialScales.CancelEdit();
        e.Cancel = true;


        for (int i = 0; i < sequence.Rows.Count; i++)
        {
            if (sequence.Rows[i]["id"].ToString() == e.NewValues["id"].ToString())
            {
                sequence.Rows[i]["idSchedule"] = e.NewValues["idSchedule"];

                if (scheduleAux.Contains(e.NewValues["idSchedule"].ToString()))
                {
                    DataRow[] dt = (DataRow[])scheduleAux[e.NewValues["idSchedule"].ToString()];
                    sequence.Rows[i]["minWorkHours"] = Convert.ToDateTime(dt[0][2]);
                    sequence.Rows[i]["entryHour"] = Convert.ToDateTime(dt[0][3]);
                    sequence.Rows[i]["exitHour"] = Convert.ToDateTime(dt[0][4]);
                }
            }
        }
    }

    /// <summary>
    /// Page method for client script. It creates a new page instance and passes the schedule id to
    /// scheduleInsert on that instance.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static void updateSchedule(string idSchedule)
    {
        SequentialScales_AddSequentialScales page = new SequentialScales_AddSequentialScales();
        page.scheduleInsert(idSchedule);
    }

    /// <summary>
    /// Copies the minimum work hours, entry hour and exit hour of the matching schedules row into
    /// the page's string fields. It expects at least one match; with none, rows[0] throws.
    /// </summary>
    public void scheduleInsert(string idSchedule)
    {
        string stringFilter = string.Format("idSchedules = '{0}'", idSchedule);

        DataRow[] rows = schedules.Select(stringFilter);

        minWorkHours = rows[0]["minWorkHours"].ToString();
        entryHours = rows[0]["entryHour"].ToString();
        exitHours = rows[0]["exitHour"].ToString();
    }

    /// <summary>
    /// The grid's own delete is cancelled. The row is removed from the day table by its key, and
    /// the spin edit is set to the new count so that it stays equal to the row count.
    /// </summary>
    protected void ASPxGridViewSequentialScales_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        ASPxGridViewSequentialScales.CancelEdit();
        e.Cancel = true;

        // Deleting renumbers the remaining rows. For example, removing day 2 of 1, 2, 3
        // leaves 1 and 2.
        DataRow[] remove = sequence.Select("id = " + e.Keys[ASPxGridViewSequentialScales.KeyFieldName]);
        // A key that matches no row leaves the table and the spin edit unchanged.
        if (remove.Length > 0)
        {
            sequence.Rows.Remove(remove[0]);
            for (int i = 0; i < sequence.Rows.Count; i++)
            {
                sequence.Rows[i]["id"] = i + 1;
            }
            ASPxSpinEditNumberDays.Value = sequence.Rows.Count;
        }

    }

    /// <summary>
    /// Adds a day at the end only when the chosen schedule is in scheduleAux; otherwise the insert
    /// is dropped without a message. The grid's own insert is cancelled.
    /// </summary>
    protected void ASPxGridViewSequentialScales_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        ASPxGridViewSequentialScales.CancelEdit();
        e.Cancel = true;

        if (scheduleAux.Contains(e.NewValues["idSchedule"].ToString()))
        {
            DataRow[] dt = (DataRow[])scheduleAux[e.NewValues["idSchedule"].ToString()];
            // The new id is the last row's id plus one, so rows 1, 2 and 3 give 4; an empty table
            // gives 1.
            int aux = sequence.Rows.Count > 0 ? Convert.ToInt32(sequence.Rows[sequence.Rows.Count - 1]["id"]) + 1 : 1;

            // e.NewValues[1] is read by position and taken as the schedule id; the times come from
            // the schedule's lookup row.
            sequence.Rows.Add(aux, Guid.Parse(e.NewValues[1].ToString()), Convert.ToDateTime(dt[0][2]), Convert.ToDateTime(dt[0][3]), Convert.ToDateTime(dt[0][4]));
            ASPxSpinEditNumberDays.Value = sequence.Rows.Count;
            // When allSSE exists, the new day is recorded there but not in allSSEId, so
            // ButtonNew_Click still saves it as a new element.
            if (allSSE != null)
            {
                if (!allSSE.ContainsKey(aux))
                {
                    allSSE.Add(aux, e.NewValues["idSchedule"].ToString());
                }
            }
        }
    }



    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
    }
}
