/*
 * Backs a form page that creates a new buzzer alarm or edits an existing one, chosen by the
 * idAlarm query value, where "-1" means create. Page_Load checks the session and the matching
 * create or update permission. On the first request only, it fills the device and weekday lists,
 * records an audit entry and, when editing, loads the stored alarm into the controls through
 * BindDetails. ButtonAdd_Click repeats the permission check, packs the selected weekdays and
 * devices into delimited strings and saves them through AddOrUpdateAlarm. Toggling the repeat
 * check box switches the form between a weekday choice and a single date.
 */
using System;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;
using DevExpress.Web;

public partial class AddAlarm : BasePage
{
    /// <summary>
    /// Holds the alarm id from the query string, with "-1" meaning a new alarm. As an instance
    /// field it resets on each request, and because Page_Load runs before postback event handlers,
    /// ButtonAdd_Click sees the value Page_Load read.
    /// </summary>
    public string idAlarm = "-1";
    public string infoTemplates = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session, and the user is sent to
            // login with the current path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                if (Request.QueryString["idAlarm"] != null)
                {
                    idAlarm = Request.QueryString["idAlarm"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error getting idAlarm to add data to form: ", ex);
                // Any failure while reading the id falls back to create mode.
                idAlarm = "-1";
            }

            loadLanguageResources();

            // A new alarm ("-1") needs create permission and an existing one needs update
            // permission. Lacking the matching one shows a warning that leads to HomeUrl.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerCreate) && idAlarm == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerUpdate) && idAlarm != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Lists and defaults are built only on the first GET. On postbacks and callbacks the
            // controls keep their posted state, so the user's selections are not overwritten.
            if (!IsCallback && !IsPostBack)
            {
                ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
                // GetDevices must run before binding because it fills _dtDevices.
                GetDevices();
                listBox.Items.Clear();
                listBox.DataSource = _dtDevices;
                listBox.ValueField = "idDevices";
                listBox.TextField = "name";
                listBox.DataBind();

                // New alarms default to the current time and date; BindDetails overwrites both
                // when editing.
                ASPxTimeEditTime.DateTime = DateTime.Now;
                ASPxDateEditDate.Date = DateTime.Now;

                //Get days to repeat
                GetDaysToRepeat();

                // Builds the audit text in four languages from the same two resource keys.
                string PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Buzzer", "PT"));
                string EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Buzzer", "EN"));
                string FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Buzzer", "FR"));
                string ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Buzzer", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PT, EN, FR, ES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if (idAlarm != "-1")
                {
                    BindDetails(idAlarm);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged, and the page renders with whatever state was reached.
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Loads the user's devices and inserts an extra row labelled Resx.AllM at index 0. It writes
    /// the first two columns by position, so the table must have the id in column 0 and the name in
    /// column 1, matching the idDevices and name fields bound in Page_Load.
    /// </summary>
    private void GetDevices()
    {
        _dtDevices = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);
        DataRow dr = _dtDevices.NewRow();
        dr[0] = "00000000-0000-0000-0000-000000000000";
        dr[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(dr, 0);

        // Drops the device with this fixed id if the user has it. Select returns every match, and
        // the first one is removed.
        DataRow[] linhas = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
        if (linhas.Length > 0)
        {
            _dtDevices.Rows.Remove(linhas[0]);
        }
    }

    private void GetDaysToRepeat()
    {
        try
        {
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            // The list is rebuilt only when it has fewer than 7 items, so a full list keeps its
            // current selection when this runs again from the repeat toggle.
            if (listBox != null && listBox.Items.Count < 7)
            {
                listBox.Items.Clear();

                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("name", typeof(string));
                // Values 1 to 7 run from Sunday to Saturday. BindDetails relies on this order when
                // it maps stored digits to Items[0] through Items[6].
                dt.Rows.Add(1, Resx.Sunday);
                dt.Rows.Add(2, Resx.Monday);
                dt.Rows.Add(3, Resx.Tuesday);
                dt.Rows.Add(4, Resx.Wednesday);
                dt.Rows.Add(5, Resx.Thursday);
                dt.Rows.Add(6, Resx.Friday);
                dt.Rows.Add(7, Resx.Saturday);
                listBox.DataSource = dt;
                listBox.ValueField = "id";
                listBox.TextField = "name";
                listBox.DataBind();
                // A freshly built list starts with all seven days selected, and the drop-down text
                // names them all.
                listBox.SelectAll();
                ASPxDropDownEditDaysToRepeat.Text = Resx.Sunday + "; " + Resx.Monday + "; " + Resx.Tuesday + "; " + Resx.Wednesday + "; " + Resx.Thursday + "; " + Resx.Friday + "; " + Resx.Saturday + ";";
            }
        }
        catch (Exception ex)
        {
            Log.Error("", ex);
        }
    }

    private void BindDetails(string idAlarm)
    {
        dtAlarm = TimeTrackLogic.Logic.DbMethods.getAlarmByID(idAlarm);
        if (dtAlarm != null && dtAlarm.Rows.Count > 0)
        {
            ASPxTextBoxName.Text = dtAlarm.Rows[0]["name"].ToString();

            // The stored time is appended to today's date so it parses as a DateTime; for example,
            // "08:30" becomes today's date followed by 08:30.
            string temp = DateTime.Now.ToString("yyyy-MM-dd") + " " + dtAlarm.Rows[0]["time"]?.ToString();
            ASPxTimeEditTime.Value = Convert.ToDateTime(temp);

            ASPxDateEditDate.Date = Convert.ToDateTime(dtAlarm.Rows[0]["date"]);

            ASPxCheckBoxEnable.Checked = Convert.ToBoolean(dtAlarm.Rows[0]["active"]);
            ASPxCheckBoxRepeat.Checked = Convert.ToBoolean(dtAlarm.Rows[0]["repeat"]);

            ASPxSpinEditSecondsToPlay.Value = Convert.ToInt32(dtAlarm.Rows[0]["secondsToPlay"]);
            ASPxSpinEditRelay.Value = Convert.ToInt32(dtAlarm.Rows[0]["relay"]);
            ASPxCheckBoxAllDevices.Checked = Convert.ToBoolean(dtAlarm.Rows[0]["allDevices"]);

            // Repeating alarms pick weekdays and disable the date, and one-off alarms do the
            // reverse, the same rule the check box handler applies.
            ASPxDropDownEditDaysToRepeat.Enabled = ASPxCheckBoxRepeat.Checked;
            ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;

            string daysToRepeat = dtAlarm.Rows[0]["daysToRepeat"].ToString();

            //Days to repeat text
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            string txtDaysToRepeat = "";
            if (listBox != null)
            {
                // Stored days are matched by substring in the format ButtonAdd_Click writes. For
                // example, "1;3;5;" selects Sunday, Tuesday and Thursday and gives the text
                // "Sunday; Tuesday; Thursday; " in localised names. Every item is explicitly set
                // or cleared because GetDaysToRepeat preselected all seven.
                if (daysToRepeat.Contains("1"))
                {
                    listBox.Items[0].Selected = true;
                    txtDaysToRepeat += Resx.Sunday + "; ";
                }
                else
                {
                    listBox.Items[0].Selected = false;
                }
                if (daysToRepeat.Contains("2"))
                {
                    listBox.Items[1].Selected = true;
                    txtDaysToRepeat += Resx.Monday + "; ";
                }
                else
                {
                    listBox.Items[1].Selected = false;
                }
                if (daysToRepeat.Contains("3"))
                {
                    listBox.Items[2].Selected = true;
                    txtDaysToRepeat += Resx.Tuesday + "; ";
                }
                else
                {
                    listBox.Items[2].Selected = false;
                }
                if (daysToRepeat.Contains("4"))
                {
                    listBox.Items[3].Selected = true;
                    txtDaysToRepeat += Resx.Wednesday + "; ";
                }
                else
                {
                    listBox.Items[3].Selected = false;
                }
                if (daysToRepeat.Contains("5"))
                {
                    listBox.Items[4].Selected = true;
                    txtDaysToRepeat += Resx.Thursday + "; ";
                }
                else
                {
                    listBox.Items[4].Selected = false;
                }
                if (daysToRepeat.Contains("6"))
                {
                    listBox.Items[5].Selected = true;
                    txtDaysToRepeat += Resx.Friday + "; ";
                }
                else
                {
                    listBox.Items[5].Selected = false;
                }
                if (daysToRepeat.Contains("7"))
                {
                    listBox.Items[6].Selected = true;
                    txtDaysToRepeat += Resx.Saturday + "; ";
                }
                else
                {
                    listBox.Items[6].Selected = false;
                }
            }
            ASPxDropDownEditDaysToRepeat.Text = txtDaysToRepeat;

            //Devices
            string devicesId = dtAlarm.Rows[0]["devicesIds"].ToString();
            ASPxListBox listBoxDevices = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            string aux = "";
            if (listBoxDevices != null)
            {
                // A device is selected when its value appears anywhere in the stored devicesIds
                // string, and its name is then appended to the drop-down text.
                foreach (ListEditItem item in listBoxDevices.Items)
                {
                    if (devicesId.Contains(item.Value.ToString()))
                    {
                        item.Selected = true;
                        aux += item.Text + "; ";
                    }
                    else
                    {
                        item.Selected = false;
                    }
                    devicesId += devicesId == "" ? ";" + item.Value.ToString() : item.Value.ToString();
                }
            }
            ASPxDropDownEdit1.Text = aux;
        }
    }

    /// <summary>
    /// Runs on every request, including postbacks, and calls setLanguageFromSelect before any Resx
    /// text is read.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Buzzer;
        // The asterisk marks the name as required, which ButtonAdd_Click enforces.
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ASPxCheckBoxEnable.Text = Resx.ActiveM;

        ASPxLabelTime.Text = Resx.Hour;
        ASPxLabel6.Text = Resx.Date;
        ASPxCheckBoxRepeat.Text = Resx.Repeat;
        ASPxLabelDaysToRepeat.Text = Resx.DaysToRepeat;
        ASPxLabelRelay.Text = Resx.Relay;
        ASPxLabelDevices.Text = Resx.Devices;
        ASPxLabelSecondsToPlay.Text = Resx.RingingTimeS;

        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // The same permission check as Page_Load is repeated here because the click arrives on a
        // postback.
        if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerCreate) && idAlarm == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerUpdate) && idAlarm != "-1"))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // An empty name stops the save, but a name of only spaces passes.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        //Add days to repeat to a string
        string daysToRepeat = string.Empty;
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
        if (listBox != null)
        {
            // Selected weekday values are joined with a trailing separator; for example, Monday
            // and Friday give "2;6;", and no selection gives an empty string.
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                daysToRepeat += item.Value + ";";
            }
        }

        //Add devices to a string
        string devices = "";
        ASPxListBox listBoxDevices = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // Device ids get a leading separator instead, so two devices give ";idA;idB".
        foreach (ListEditItem item in listBoxDevices.SelectedItems)
            devices += ";" + item.Value.ToString();

        // Active and repeat are passed as 1 or 0, while all-devices is passed as a bool. The time
        // goes as the editor's text, not as a DateTime.
        string msgError = TimeTrackLogic.Logic.DbMethods.AddOrUpdateAlarm(idAlarm, ASPxTextBoxName.Text, ASPxTimeEditTime.Text, ASPxDateEditDate.Date, ASPxCheckBoxEnable.Checked == true ? 1 : 0, ASPxCheckBoxRepeat.Checked == true ? 1 : 0, daysToRepeat, Convert.ToInt32(ASPxSpinEditSecondsToPlay.Value), ASPxCheckBoxAllDevices.Checked, devices, Convert.ToInt32(ASPxSpinEditRelay.Value));
        // Any result other than "-1" counts as success and returns to ListAlarm.aspx. On failure
        // the alert leaves the user on the form.
        if (msgError != "-1")
        {
            if (idAlarm != "-1")
            {
                ShowAlertBox(Resx.BuzzerUpdateSuccessfully, "Success", "ListAlarm.aspx");
            }
            else
            {
                ShowAlertBox(Resx.BuzzerAddedSuccessfully, "Success", "ListAlarm.aspx");
            }
        }
        else
        {
            if (idAlarm != "-1")
            {
                ShowAlertBox(Resx.ErrorUpdateBuzzer, "Error", "");
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddBuzzer, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Leaves the form without saving anything.
        this.Page.Response.Redirect("~/Configurations/ListAlarm.aspx");
    }

    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Mirrors the enable rule in BindDetails. GetDaysToRepeat refills the list only if it
            // is not already complete.
            ASPxDropDownEditDaysToRepeat.Enabled = ASPxCheckBoxRepeat.Checked;
            ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;
            GetDaysToRepeat();
        }
        catch (Exception ex)
        {
            Log.Error("", ex);
        }
    }

    protected void listBoxDaysToRepeat_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
}
