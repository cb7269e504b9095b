/*
 * Builds a form for creating or editing one scheduled service record: its type, name, start time
 * and date, weekday repeat rules, repeat interval, export options, SQL and API connection
 * settings, and the employees it covers. Page_Load runs on every request and checks the session,
 * binds the department and employee tree, reads idService from the query string, localises the
 * labels, and checks the licence and the user's functions. Only on the first GET does it add the
 * view audit, fill the weekday list and load either the defaults or the stored row through
 * BindDetails. ButtonAdd_Click checks the input again, turns the weekday dropdown text into a "n;"
 * digit string and saves through AddOrUpdateService. It then writes a change or creation audit in
 * four languages and links the selected employees. idService is "-1" while the service is new, and
 * the three buildListBox helpers keep the weekday list and its dropdown text in step when Repeat
 * is toggled.
 */
using System;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.Collections.Generic;
using time.track.utils;

public partial class Configurations_AddService : BasePage
{
    /// <summary>
    /// Starts as null on each request and is set in Page_Load from inside the ddNodes template.
    /// Every later method that reads it (BindDetails, ButtonAdd_Click) relies on Page_Load having
    /// already found and bound it.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    /// <summary>
    /// Its text is saved as the service hour and compared with the stored "time" column when the
    /// change audit is built.
    /// </summary>
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEditDuration;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxType;
    /// <summary>
    /// Holds the active flag. It is loaded from the "active" column and saved as the active
    /// argument of AddOrUpdateService.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    /// <summary>
    /// Its value is saved as the number of days back. A null value becomes 0 through
    /// Convert.ToInt32 when saving.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditNumberDays;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    /// <summary>
    /// Controls whether the weekday dropdown or the single date editor can be used. Its
    /// CheckedChanged handler swaps which of the two is enabled.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxRepeat;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    /// <summary>
    /// Gets the current date on the first load, and BindDetails then replaces it with the stored
    /// date when that converts. ButtonAdd_Click rejects the save when its text is blank.
    /// </summary>
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelDaysToRepeat;
    /// <summary>
    /// Hosts the "listBox" weekday list in its template. Its Text, not the list selection, is what
    /// ButtonAdd_Click reads to build daysToRepeat, so the two must be kept in step.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    /// <summary>
    /// Enables ASPxTimeEdit1 and ASPxTimeEdit2. When it is checked, ButtonAdd_Click requires both
    /// of them to hold a non-zero time.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxRepeatX;
    protected DevExpress.Web.ASPxLabel ASPxLabel9;
    /// <summary>
    /// Repeat time, stored in the "timeToRepeat" column. It is editable only while
    /// ASPxCheckBoxRepeatX is checked.
    /// </summary>
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel10;
    /// <summary>
    /// Repeat duration, stored in the "repeatDuration" column. It has the same enabling rule as
    /// ASPxTimeEdit1.
    /// </summary>
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEdit2;
    /// <summary>
    /// When checked, no employee rows are written after a save, whatever nodes are selected in the
    /// tree.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAllEmployees;
    protected DevExpress.Web.ASPxLabel ASPxLabelEmployees;
    /// <summary>
    /// Dropdown whose template contains TreeDeps. Its Text holds the comma-separated employee
    /// names, which the change audit compares with nameEmployees.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabelCompanyNumber;

    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCompanyNumber;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxOnlyFromLastExport;
    protected DevExpress.Web.ASPxLabel ASPxLabelFileName;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxFileName;
    protected DevExpress.Web.ASPxLabel ASPxLabelSqlInstance;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSqlInstance;
    protected DevExpress.Web.ASPxLabel ASPxLabelSqlLogin;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSqlLogin;
    protected DevExpress.Web.ASPxLabel ASPxLabelApiUrl;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxApiUrl;
    protected DevExpress.Web.ASPxLabel ASPxLabelSqlDatabase;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSqlDatabase;
    protected DevExpress.Web.ASPxLabel ASPxLabelSqlPass;
    /// <summary>
    /// Never filled from the stored row. An empty value on an edit save is replaced with the stored
    /// password before AddOrUpdateService is called.
    /// </summary>
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSqlPass;
    /// <summary>
    /// "-1" marks a new service. Page_Load overwrites it from the query string on every request,
    /// and a successful create replaces it with the id that AddOrUpdateService returns.
    /// </summary>
    public string idService = "-1";

    /// <summary>
    /// Runs on every request. Controls and permissions are rebuilt each time; data loading and the
    /// view audit happen only on the first GET.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Any exception thrown anywhere in the load, including from the data calls and from
        // BindDetails, ends in the catch below, which logs it and redirects to login.
        try
        {
            // If there is no session logic object, the session is gone, so the user is sent to
            // login and nothing else runs.
            if (TimeTrackLogic == null)
            {
                // The current local path is passed along with the "SessionExpired" key. The return
                // that follows stops all further work for this request.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // The tree lives inside the ddNodes dropdown template, so it is not a direct page
            // field and has to be found through its container.
            if (TreeDeps == null)
            {
                // If no control named "TreeDeps" is found, or it is not an ASPxTreeList, the as
                // cast gives null. The next line then throws, and the outer catch sends the user
                // to login.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // The tree is bound on every request, including postbacks, so GetSelectedNodes in
            // ButtonAdd_Click can resolve selected keys against the same data.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            // Binding happens before idService is read, so the tree holds the same nodes in both
            // create and edit mode.
            TreeDeps.DataBind();

            // "-1" means a new service. Any other value is the id of an existing service to edit.
            try
            {
                // A missing idService key leaves the field at its "-1" default, which opens the
                // form in create mode.
                if (Request.QueryString["idService"] != null)
                {
                    // The raw query string value is kept as a string. It is only compared with
                    // "-1" and passed on to getServiceByID and the duplicate-name filter.
                    idService = Request.QueryString["idService"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged, and the form then falls back to create mode through the
                // next line.
                time.track.utils.Shared.Log.Error("Error getting idService to add data to form: ", ex);
                // Resets to create mode, so the permission check below uses the create function
                // for this request.
                idService = "-1";
            }

            // Labels are localised before any alert is shown, so the alerts use the selected
            // language.
            loadLanguageResources();

            // Cloud accounts skip the licence check. On-premise installs need the service module
            // licensed.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleService)
            {
                // HomeUrl is passed as the third argument here, while the validation alerts in
                // ButtonAdd_Click pass an empty string. The return stops the permission check and
                // the first-load work.
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }

            // Access needs the create function for a new service, or the edit function for an
            // existing one. Holding only one of them opens only that mode.
            if (!(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsServiceCreate) && idService == "-1") && !(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsServiceUpdate) && idService != "-1"))
            {
                // Example: a user holding only the update function opens the page with no
                // idService. idService is "-1", so the update term is false, and the create term
                // is false because the user lacks that function. The alert is shown.
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", this.HomeUrl);
                return;
            }

            // The first-load work runs only on a plain GET, so the view audit, the days list
            // defaults and the field values are not redone on postbacks or callbacks.
            if (!IsCallback == true && !IsPostBack)
            {
                // The "ViewPage" resource is a format string into which the localised word for
                // "Service" is inserted. The same pair of keys is used for all four languages.
                string requestPersonalized = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Service", "PT"));
                string requestEnglish = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Service", "EN"));
                string requestFrench = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Service", "FR"));
                string requestSpanish = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Service", "ES"));
                // Each audit entry stores the same message in four languages, built from the
                // resource strings for each language.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, requestPersonalized, requestEnglish, requestFrench, requestSpanish, this.loggedIdUser, "Portal");
                // Expanding happens only on the first GET, so nodes that the user collapses stay
                // collapsed across postbacks.
                TreeDeps.ExpandAll();

                // Runs before BindDetails. At this point ASPxCheckBoxRepeat still has its markup
                // value, so for a new service it decides whether all seven days start selected.
                // For an edit, BindDetails then rewrites the selection from the stored days.
                buildListBox();

                // Records this page visit with the user id, user name, account and path. This
                // happens in both create and edit mode.
                this.SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, this.Request.Url.AbsolutePath);


                // Both branches bind the type combo before anything else. BindDetails sets its
                // Value, which needs the items to be present first.
                if (idService != "-1")
                {
                    // A default date is set first. BindDetails replaces it only when the stored
                    // date converts, so an empty stored date shows today.
                    ASPxDateEditDate.Date = DateTime.Now;
                    // The type list is bound here so that BindDetails can set
                    // ASPxComboBoxType.Value to a stored id that matches one of the items.
                    ASPxComboBoxType.DataSource = TimeTrackLogic.Logic.DbMethods.getServiceType();
                    ASPxComboBoxType.TextField = "description";
                    ASPxComboBoxType.ValueField = "idCloudServiceType";
                    ASPxComboBoxType.DataBind();

                    // Loads the stored row into every field and captures drService and
                    // nameEmployees, which ButtonAdd_Click uses later.
                    BindDetails(idService);
                }
                else
                {
                    ASPxDateEditDate.Date = DateTime.Now;
                    // The same type binding as in the edit branch. A new service starts with no
                    // type selected, and the save rejects it until one is chosen.
                    ASPxComboBoxType.DataSource = TimeTrackLogic.Logic.DbMethods.getServiceType();
                    ASPxComboBoxType.TextField = "description";
                    ASPxComboBoxType.ValueField = "idCloudServiceType";
                    ASPxComboBoxType.DataBind();

                    // Uses the markup default of ASPxCheckBoxRepeatX, because no stored row exists
                    // to set it.
                    ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
                    ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
                }
            }
        }
        catch (System.Exception ex)
        {
            // In cloud mode the account id is padded to 20 characters at the start of the message,
            // so log lines from several accounts line up.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? $"{AccountID,-20}" : "") + ex.Message, ex);
            // Every exception that reaches this catch is reported to the login page with the
            // "SessionExpired" key, whatever caused it.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Fills the weekday list with ids 1 to 7, Sunday to Saturday. These ids are the digits stored
    /// in daysToRepeat.
    /// </summary>
    private void buildListBox()
    {
        // Looks up the list inside the dropdown template. The direct cast throws if a control with
        // that id exists but is not an ASPxListBox, while a missing control only skips the whole
        // method.
        var list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // With no list found, neither the items nor the dropdown text are touched.
        if (list != null)
        {
            // The list is rebuilt only when it has fewer than the seven weekdays, so items and
            // selections kept across requests are not lost.
            if (list.Items.Count < 7)
            {
                // Clearing first means a partial list, for example one with three items, is
                // replaced by the full seven rather than added to.
                list.Items.Clear();
                // Ids are stored as strings, so the integers added below are kept as "1" to "7".
                // These string values become the list values.
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("name", typeof(string));

                // The position in the table sets the item index. Index 0 is id 1, Sunday, and
                // index 6 is id 7, Saturday, and later code selects by these indexes.
                dt.Rows.Add(1, Resx.Sunday);
                dt.Rows.Add(2, Resx.Monday);
                dt.Rows.Add(3, Resx.Tuesday);
                dt.Rows.Add(4, Resx.Wednesday);
                dt.Rows.Add(5, Resx.Thursday);
                dt.Rows.Add(6, Resx.Friday);
                dt.Rows.Add(7, Resx.Saturday);

                // ValueField and TextField name the two columns of the table, so each item shows
                // the localised day name and carries the digit id.
                list.DataSource = dt;
                list.ValueField = "id";
                list.TextField = "name";
                list.DataBind();
            }

            // A new service that does not repeat runs on every day. All seven days are selected
            // and the editor is locked, since the days apply only when Repeat is checked.
            if (idService == "-1" && !ASPxCheckBoxRepeat.Checked)
            {
                // The text is built in the same "Name; " pattern that BindDetails and
                // buildListBox2 produce. It ends as "Sunday; Monday; ... Saturday; " in the
                // current language.
                string text = "";
                // Indexes 0 to 6 are used directly. This relies on the block above having left
                // seven items in the list.
                list.Items[0].Selected = true;
                text = text + Resx.Sunday + "; ";

                list.Items[1].Selected = true;
                text = text + Resx.Monday + "; ";

                list.Items[2].Selected = true;
                text = text + Resx.Tuesday + "; ";

                list.Items[3].Selected = true;
                text = text + Resx.Wednesday + "; ";

                list.Items[4].Selected = true;
                text = text + Resx.Thursday + "; ";

                list.Items[5].Selected = true;
                text = text + Resx.Friday + "; ";

                list.Items[6].Selected = true;
                text = text + Resx.Saturday + "; ";

                // The dropdown text is what ButtonAdd_Click parses, so it has to list every
                // selected day name followed by "; ".
                ASPxDropDownEdit1.Text = text;
                // The dropdown stays disabled until ASPxCheckBoxRepeat_CheckedChanged turns Repeat
                // on, and that handler enables it again.
                ASPxDropDownEdit1.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Selects all seven days and rewrites the dropdown text. It assumes the list already holds
    /// seven items.
    /// </summary>
    private void buildListBox2()
    {
        // The same template lookup as in buildListBox. Unlike buildListBox and buildListBox3, this
        // method never adds items, so an empty list makes the index calls below throw.
        var list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // Starts empty. If the list is not found, this empty value is what reaches the dropdown.
        string text = "";
        if (list != null)
        {
            // Every day is selected in index order, so the text always lists the days Sunday to
            // Saturday regardless of any earlier selection.
            list.Items[0].Selected = true;
            text = text + Resx.Sunday + "; ";

            list.Items[1].Selected = true;
            text = text + Resx.Monday + "; ";

            list.Items[2].Selected = true;
            text = text + Resx.Tuesday + "; ";

            list.Items[3].Selected = true;
            text = text + Resx.Wednesday + "; ";

            list.Items[4].Selected = true;
            text = text + Resx.Thursday + "; ";

            list.Items[5].Selected = true;
            text = text + Resx.Friday + "; ";

            list.Items[6].Selected = true;
            // After the last day the text ends with a trailing "; ". The save logic only checks
            // that each name is contained in the text, so the separator has no effect there.
            text = text + Resx.Saturday + "; ";
        }

        // If the list cannot be found, the text is set to empty, and no day will be saved.
        ASPxDropDownEdit1.Text = text;
    }

    /// <summary>
    /// Makes sure the seven weekday items exist, then selects all of them. It does not touch the
    /// dropdown text, so the text shown stays as it was.
    /// </summary>
    private void buildListBox3()
    {
        // Called when Repeat is turned on. It keeps the current dropdown text, which buildListBox2
        // last wrote as all seven days when Repeat was turned off.
        var list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (list != null)
        {
            // Rebuilds the list only when it has fewer than seven items. This is the same rule as
            // buildListBox, so existing items are reused.
            if (list.Items.Count < 7)
            {
                list.Items.Clear();
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("name", typeof(string));

                dt.Rows.Add(1, Resx.Sunday);
                dt.Rows.Add(2, Resx.Monday);
                dt.Rows.Add(3, Resx.Tuesday);
                dt.Rows.Add(4, Resx.Wednesday);
                dt.Rows.Add(5, Resx.Thursday);
                dt.Rows.Add(6, Resx.Friday);
                dt.Rows.Add(7, Resx.Saturday);

                list.DataSource = dt;
                list.ValueField = "id";
                list.TextField = "name";
                list.DataBind();
            }

            // All seven items end up selected, whether the list was just rebuilt or already
            // existed.
            list.Items[0].Selected = true;

            list.Items[1].Selected = true;

            list.Items[2].Selected = true;

            list.Items[3].Selected = true;

            list.Items[4].Selected = true;

            list.Items[5].Selected = true;

            list.Items[6].Selected = true;
        }
    }

    /// <summary>
    /// Loads a stored service into the form. drService keeps the stored row after this, and
    /// ButtonAdd_Click compares against it for the change audit and for the kept password.
    /// </summary>
    private void BindDetails(string idServ)
    {
        // Cleared first, so that a failed lookup cannot leave the row of an earlier service in
        // drService for ButtonAdd_Click to compare against.
        drService = null;
        // dtService holds the whole result. Only its first row is used below.
        dtService = TimeTrackLogic.Logic.DbMethods.getServiceByID(idServ);

        // No matching row leaves drService null.
        try
        {
            // An empty table throws here, and so does a null table, and the empty catch leaves
            // drService null either way.
            drService = dtService.Rows[0];
        }
        catch (System.Exception) { }

        if (drService == null)
        {
            // When no row is found, the alert uses HomeUrl, and none of the form fields are
            // filled.
            ShowAlertBox(Resx.ErrorUpdatingService, "Error", this.HomeUrl);
            return;
        }

        // The stored type id is set as a string to match the combo's ValueField. Nothing is
        // selected if the id is not among the bound types.
        ASPxComboBoxType.Value = drService["idCloudServiceType"].ToString();
        // A DBNull name becomes an empty text, because DBNull.ToString returns an empty string.
        ASPxTextBox1.Text = drService["name"].ToString();

        // Date and time are optional in the stored row. A value that fails to convert leaves the
        // control at the value already set.
        try
        {
            // Convert.ToDateTime throws on DBNull, and the empty catch then keeps the date set in
            // Page_Load.
            ASPxDateEditDate.Date = Convert.ToDateTime(drService["date"]);
        }
        catch (System.Exception) { }

        try
        {
            // The stored time value is shown through its ToString form, and that form is what the
            // change audit later compares with.
            ASPxTimeEditDuration.Text = drService["time"].ToString();
        }
        catch (System.Exception) { }

        // Convert.ToBoolean throws on DBNull and is not caught here. A null flag column makes the
        // exception reach Page_Load's catch, which redirects to login. The same holds for the
        // other Convert calls below.
        ASPxCheckBoxAtive.Checked = Convert.ToBoolean(drService["active"]);
        ASPxCheckBoxRepeat.Checked = Convert.ToBoolean(drService["repeat"]);
        // The stored integer is placed in the spin editor. ButtonAdd_Click compares it again
        // through Convert.ToInt32 to detect a change.
        ASPxSpinEditNumberDays.Value = Convert.ToInt32(drService["numberDaysBack"]);

        // Set before the enabling at the end of this method, which reads this value to decide
        // whether both repeat time editors can be used.
        ASPxCheckBoxRepeatX.Checked = Convert.ToBoolean(drService["repeatTime"]);

        // Only the checkbox is set here. The employee rows loaded below still select their tree
        // nodes whatever this value is.
        ASPxCheckBoxAllEmployees.Checked = Convert.ToBoolean(drService["allEmployees"]);
        ASPxCheckBoxOnlyFromLastExport.Checked = Convert.ToBoolean(drService["onlyFromLastExport"]);

        // ToString turns DBNull into an empty string, so a missing company code shows an empty box
        // and compares equal to an empty box on save.
        ASPxTextBoxCompanyNumber.Text = drService["companyCode"].ToString();
        ASPxTextBoxFileName.Text = drService["fileName"].ToString();

        //sql credentials
        ASPxTextBoxSqlInstance.Text = drService["sqlInstance"].ToString();
        // The database, login and instance are loaded as plain text, while the password below is
        // always left blank.
        ASPxTextBoxSqlDatabase.Text = drService["sqlDatabase"].ToString();
        ASPxTextBoxSqlLogin.Text = drService["sqlLogin"].ToString();
        // The stored password is never sent back to the browser. If the box is left empty on save,
        // the stored password is kept.
        ASPxTextBoxSqlPass.Text = string.Empty;
        // The API URL is loaded like the other text fields. It is saved again but is not part of
        // the change audit.
        ASPxTextBoxApiUrl.Text = drService["apiUrl"].ToString();

        // nameEmployees holds the employee names at load time. Save compares it with ddNodes.Text
        // to see whether the employee selection changed.
        nameEmployees = "";
        // All selections are cleared first, so only the employees stored for this service end up
        // selected.
        TreeDeps.UnselectAll(false);
        // One row comes back per employee linked to this service. The "idEmployees" column of each
        // row is used as a tree key.
        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetCloudServiceEmployees(idServ);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Each stored employee id is passed to SetSelectedNode together with the tree, one
            // call per row.
            SetSelectedNode(TreeDeps, dt.Rows[i]["idEmployees"].ToString());
        }
        // Names come in the order of the department/employee tree table, not the order of the
        // selection, so the same selection always gives the same text.
        List<TreeListNode> FullRootNodeKeys = TreeDeps.GetSelectedNodes();

        // For every table row, every selected node is checked. With 200 table rows and 5 selected
        // nodes, that is 1000 key comparisons.
        for (int i = 0; i < this.dtDepartmentsEmployeesTree.Rows.Count; i++)
        {
            for (int j = 0; j < FullRootNodeKeys.Count; j++)
            {
                // The table "id" column and the node Key are compared as strings. This is the same
                // match that ButtonAdd_Click uses when it writes employee rows.
                if (dtDepartmentsEmployeesTree.Rows[i]["id"].ToString() == FullRootNodeKeys[j].Key)
                {
                    // A separator is added before every name except the first. For example, two
                    // matches give "first, second" with no trailing comma.
                    if (nameEmployees != "")
                    {
                        nameEmployees += ", ";
                    }
                    nameEmployees += dtDepartmentsEmployeesTree.Rows[i]["name"].ToString();
                }
            }
        }

        // The dropdown shows the same string that was captured in nameEmployees. If the user
        // changes nothing, the two stay equal and no employee change is audited.
        ddNodes.Text = nameEmployees;

        try
        {
            // As with the date, a value that fails here keeps whatever the editor already holds.
            ASPxTimeEdit1.Text = drService["timeToRepeat"].ToString();
        }
        catch (System.Exception) { }

        try
        {
            ASPxTimeEdit2.Text = drService["repeatDuration"].ToString();
        }
        catch (System.Exception) { }

        // daysToRepeat holds digits 1 to 7 separated by ";", 1 being Sunday. For example, "2;6;"
        // selects Monday and Friday. A day is matched by its digit appearing anywhere in the
        // string.
        string daysToRepeat = drService["daysToRepeat"].ToString();

        // A missing list leaves text empty, so the dropdown is cleared and a later save would
        // store no days.
        var list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        string text = "";
        if (list != null)
        {
            // Example: a stored "1;7;" selects items 0 and 6 and builds the text "Sunday;
            // Saturday; ".
            if (daysToRepeat.Contains("1"))
            {
                list.Items[0].Selected = true;
                text = text + Resx.Sunday + "; ";
            }
            else
            {
                // Each day is set on or off explicitly, so the list ends up matching the stored
                // string whatever it held before.
                list.Items[0].Selected = false;
            }

            if (daysToRepeat.Contains("2"))
            {
                list.Items[1].Selected = true;
                text = text + Resx.Monday + "; ";
            }
            else
            {
                list.Items[1].Selected = false;
            }

            if (daysToRepeat.Contains("3"))
            {
                list.Items[2].Selected = true;
                text = text + Resx.Tuesday + "; ";
            }
            else
            {
                list.Items[2].Selected = false;
            }

            if (daysToRepeat.Contains("4"))
            {
                list.Items[3].Selected = true;
                text = text + Resx.Wednesday + "; ";
            }
            else
            {
                list.Items[3].Selected = false;
            }

            if (daysToRepeat.Contains("5"))
            {
                list.Items[4].Selected = true;
                text = text + Resx.Thursday + "; ";
            }
            else
            {
                list.Items[4].Selected = false;
            }

            if (daysToRepeat.Contains("6"))
            {
                list.Items[5].Selected = true;
                text = text + Resx.Friday + "; ";
            }
            else
            {
                list.Items[5].Selected = false;
            }

            if (daysToRepeat.Contains("7"))
            {
                list.Items[6].Selected = true;
                text = text + Resx.Saturday + "; ";
            }
            else
            {
                list.Items[6].Selected = false;
            }
        }

        // Written even when the list is missing. The dropdown text always reflects what was
        // decoded here, and the save reads it back.
        ASPxDropDownEdit1.Text = text;

        // Days can be edited only when Repeat is checked.
        if (ASPxCheckBoxRepeat.Checked)
        {
            // Repeat on means the stored day set applies, so the user may change it.
            ASPxDropDownEdit1.Enabled = true;
        }
        else
        {
            // Repeat off keeps the stored days visible but locked.
            // ASPxCheckBoxRepeat_CheckedChanged reselects every day when Repeat is turned off.
            ASPxDropDownEdit1.Enabled = false;
        }

        // Repeat time and duration are editable only while RepeatX is checked. The same rule is
        // applied in the checkbox handler.
        ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
        // Both editors follow the single checkbox, so they are always enabled or disabled
        // together.
        ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
    }

    /// <summary>
    /// Sets the page language first, so every Resx lookup below uses it.
    /// </summary>
    private void loadLanguageResources()
    {
        // Must run before the label assignments, since each Resx property below is resolved in the
        // language this call selects.
        setLanguageFromSelect();

        // Sets the page title text that sits next to the title image.
        Label28.Text = Resx.Service;
        // The "*" marks the two fields that ButtonAdd_Click refuses to save when empty: the name
        // and the type.
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = "*" + Resx.Type + ":";
        // The hour label sits beside ASPxTimeEditDuration, whose value is saved as the service
        // hour.
        ASPxLabel3.Text = Resx.Hour + ":";
        ASPxLabel4.Text = Resx.DaysProcessing + ":";
        ASPxLabel5.Text = Resx.Date + ":";
        ASPxCheckBoxRepeat.Text = Resx.Repeat;
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
        ASPxCheckBoxRepeatX.Text = Resx.RepeatX;
        // These texts are rebuilt on every request, including postbacks, because Page_Load calls
        // this method each time before any alert.
        ASPxLabelDaysToRepeat.Text = Resx.DaysToRepeat + ":";
        ASPxLabel9.Text = Resx.RepeatTime + ":";
        ASPxLabel10.Text = Resx.RepeatDuration + ":";
        ASPxLabelCompanyNumber.Text = Resx.NEnterprise + ":";
        ASPxCheckBoxAllEmployees.Text = Resx.AllEmployees;
        ASPxCheckBoxOnlyFromLastExport.Text = Resx.AfterLastExport;
        ASPxLabelFileName.Text = Resx.FileName + ":";
        ASPxLabelEmployees.Text = Resx.Employees + ":";

        // The button labels follow the same selected language as the other labels.
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;

        // The four SQL labels share the language of the rest of the form. The API URL label gets
        // no text here.
        ASPxLabelSqlInstance.Text = Resx.Instance + ":";
        ASPxLabelSqlDatabase.Text = Resx.Database + ":";
        ASPxLabelSqlLogin.Text = Resx.Login + ":";
        ASPxLabelSqlPass.Text = Resx.Password + ":";

    }

    /// <summary>
    /// Saves the service. On success it writes either a change audit or a creation audit, then
    /// stores the chosen employees.
    /// </summary>
    protected void ButtonAdd_Click(object sender, System.EventArgs e)
    {
        // Repeats the Page_Load rule. Page_Load runs before this handler in the same postback, so
        // idService has already been read from the query string when this is checked.
        if (!(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsServiceCreate) && idService == "-1") && !(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsServiceUpdate) && idService != "-1"))
        {
            // The handler stops before any validation or save work is done.
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", this.HomeUrl);
            return;
        }

        // Only an exactly empty name is rejected. A name made only of spaces passes this check and
        // goes on to the duplicate test.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            // An empty third argument is passed here, unlike the HomeUrl used for the access
            // alerts.
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

        // Value is null until an item is chosen, which is always the case for a new service that
        // the user has not set.
        if (ASPxComboBoxType.Value == null)
        {
            // Rejects the save before the duplicate-name lookup runs.
            ShowAlertBox(Resx.MustSelectTypeService, "Error", "");
            return;
        }

        // The duplicate-name check runs against every service. Single quotes are doubled because
        // DataTable.Select reads the filter as an expression with quoted literals. For example,
        // O'Neil becomes 'O''Neil'.
        DataTable dtAllService = TimeTrackLogic.Logic.DbMethods.getAllService();
        // A null or empty table skips the duplicate check entirely, so the first service ever
        // saved is never blocked.
        if (dtAllService != null && dtAllService.Rows.Count > 0)
        {
            // In create mode, every existing row is a possible clash.
            if (idService == "-1")
            {
                // DataTable.Select compares strings using the table's CaseSensitive setting, which
                // is false by default. For example, "Backup" would then clash with "backup".
                DataRow[] foundRows = dtAllService.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
                // Any matching row blocks the save, and the alert uses the same text as the edit
                // branch.
                if (foundRows != null && foundRows.Length > 0)
                {
                    ShowAlertBox(Resx.TheNameForThisServiceAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                // When editing, the service's own row is left out, so saving without renaming does
                // not count as a duplicate.
                DataRow[] foundRows = dtAllService.Select(string.Format("name = '{0}' AND idCloudService <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), this.idService.Replace("'", "''")));
                // The service's own row is filtered out by the idCloudService condition, so only
                // other services can block the save.
                if (foundRows != null && foundRows.Length > 0)
                {
                    ShowAlertBox(Resx.TheNameForThisServiceAlreadyExists, "Warning", "");
                    return;
                }
            }
        }



        // With RepeatX checked, both times must be given and non-zero. For example, 00:00:00 in
        // either box is rejected.
        if (ASPxCheckBoxRepeatX.Checked)
        {
            // The texts are compared literally. "00:00:00" is refused, but "00:00:01" is accepted
            // as non-zero.
            if (ASPxTimeEdit1.Text == "" || ASPxTimeEdit1.Text == "00:00:00" || ASPxTimeEdit2.Text == "" || ASPxTimeEdit2.Text == "00:00:00")
            {
                ShowAlertBox(Resx.YouMustHaveAllTheFields + " " + Resx.RepeatTime + ", " + Resx.RepeatDuration, "Warning", "");
                return;
            }
        }

        // Checked on the text, so an editor that shows nothing is refused before
        // Convert.ToDateTime runs below.
        if (string.IsNullOrWhiteSpace(ASPxDateEditDate.Text))
        {
            ShowAlertBox(Resx.YouMustHaveAllTheFields + " " + Resx.Date, "Warning", "");
            return;
        }

        // The values are taken from the controls here, after validation, so the save and the
        // audits use the same values.
        string name = ASPxTextBox1.Text;
        // The duration editor's text is used as the hour, exactly as typed or formatted by the
        // control.
        string hour = ASPxTimeEditDuration.Text;
        // Convert.ToDateTime parses the text with the current culture. This is the date passed to
        // the save and compared in the change audit.
        DateTime date = Convert.ToDateTime(ASPxDateEditDate.Text);
        bool active = ASPxCheckBoxAtive.Checked;
        // The Repeat flag is saved as it is. The days below are built from the dropdown text
        // whether or not Repeat is checked.
        bool repeat = ASPxCheckBoxRepeat.Checked;
        // Starts empty. An empty dropdown text therefore saves an empty days string.
        string daysToRepeat = string.Empty;
        // Days are read back from the dropdown text by matching localised day names. This gives
        // the same "n;" format that BindDetails reads. For example, "Monday; Friday; " becomes
        // "2;6;".
        if (ASPxDropDownEdit1.Text.Contains(Resx.Sunday))
        {
            // Example: a dropdown text of "Sunday; Saturday; " appends "1;" here and "7;" at the
            // last check, giving "1;7;".
            daysToRepeat = daysToRepeat + "1" + ";";
        }
        if (ASPxDropDownEdit1.Text.Contains(Resx.Monday))
        {
            daysToRepeat = daysToRepeat + "2" + ";";
        }
        if (ASPxDropDownEdit1.Text.Contains(Resx.Tuesday))
        {
            daysToRepeat = daysToRepeat + "3" + ";";
        }
        if (ASPxDropDownEdit1.Text.Contains(Resx.Wednesday))
        {
            daysToRepeat = daysToRepeat + "4" + ";";
        }
        if (ASPxDropDownEdit1.Text.Contains(Resx.Thursday))
        {
            daysToRepeat = daysToRepeat + "5" + ";";
        }
        if (ASPxDropDownEdit1.Text.Contains(Resx.Friday))
        {
            daysToRepeat = daysToRepeat + "6" + ";";
        }
        if (ASPxDropDownEdit1.Text.Contains(Resx.Saturday))
        {
            daysToRepeat = daysToRepeat + "7" + ";";
        }

        // The password box is read first, and an empty value may be replaced below.
        string sqlPass = ASPxTextBoxSqlPass.Text;
        // An empty password box while editing keeps the stored password rather than clearing it.
        if (idService != "-1" && string.IsNullOrEmpty(sqlPass) && drService != null)
        {
            // This relies on drService still holding the row loaded by BindDetails. When it is
            // null, the empty box text is sent as it is.
            sqlPass = drService["sqlPass"].ToString();
        }

        // The type id is the combo Value as a string. The spin value goes through Convert.ToInt32,
        // which turns null into 0. The repeat times are sent as their editor texts.
        string returnID = TimeTrackLogic.Logic.DbMethods.AddOrUpdateService(idService, ASPxComboBoxType.Value.ToString() , name, hour, date, active, repeat, daysToRepeat, Convert.ToInt32(ASPxSpinEditNumberDays.Value),
            ASPxCheckBoxRepeatX.Checked, ASPxTimeEdit1.Text, ASPxTimeEdit2.Text, ASPxCheckBoxAllEmployees.Checked, ASPxTextBoxCompanyNumber.Text, ASPxCheckBoxOnlyFromLastExport.Checked, ASPxTextBoxFileName.Text,
            ASPxTextBoxSqlInstance.Text, ASPxTextBoxSqlDatabase.Text, ASPxTextBoxSqlLogin.Text, sqlPass, ASPxTextBoxApiUrl.Text);

        // AddOrUpdateService returns "-1" on failure. Otherwise it returns the id of the saved
        // service.
        if (returnID != "-1")
        {
            // Edit mode: each field is compared with the row captured in drService before the
            // save.
            if (idService != "-1")
            {
                // Each changed field adds one "ChangedField" entry (field, old value, new value)
                // in each language. Unchanged fields add nothing.
                string requestChangesPersonalized = "";
                // Four parallel strings are built, one per language, so every audit entry exists
                // in PT, EN, FR and ES.
                string requestChangesEnglish = "";
                string requestChangesFrench = "";
                string requestChangesSpanish = "";

                // A type change is audited only when an item is selected. With no selected item,
                // no type entry is added even if the value differs.
                if (ASPxComboBoxType.SelectedItem != null)
                {
                    // Both sides are compared as strings, which is the form in which BindDetails
                    // set the combo Value.
                    if (ASPxComboBoxType.Value.ToString() != drService["idCloudServiceType"].ToString())
                    {
                        // The old type description is looked up from the type table, so the audit
                        // shows a readable name rather than the stored id.
                        string descricaoType = "";
                        // The type table is read again here to turn the old id into its
                        // description.
                        DataTable dtType = TimeTrackLogic.Logic.DbMethods.getServiceType();
                        if (dtType != null && dtType.Rows.Count > 0)
                        {
                            // Every row is checked, and if several rows share the id, the last
                            // match sets the description.
                            for (int i = 0; i < dtType.Rows.Count; i++)
                            {
                                if (drService["idCloudServiceType"].ToString() == dtType.Rows[i]["idCloudServiceType"].ToString())
                                {
                                    // If no row matches the old id, the description stays empty,
                                    // and the audit shows a blank old value.
                                    descricaoType = dtType.Rows[i]["description"].ToString();
                                }
                            }
                        }

                        // The "ChangedField" resource takes three arguments: the field label, the
                        // old value and the new value. The new value is the selected item's
                        // display text.
                        requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Type", "PT"), descricaoType, ASPxComboBoxType.SelectedItem.Text);
                        requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Type", "EN"), descricaoType, ASPxComboBoxType.SelectedItem.Text);
                        requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Type", "FR"), descricaoType, ASPxComboBoxType.SelectedItem.Text);
                        requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Type", "ES"), descricaoType, ASPxComboBoxType.SelectedItem.Text);
                    }
                }

                // Names are compared exactly, so a change only in letter case is still audited.
                if (name != drService["name"].ToString())
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Name", "PT"), drService["name"].ToString(), name);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Name", "EN"), drService["name"].ToString(), name);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Name", "FR"), drService["name"].ToString(), name);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Name", "ES"), drService["name"].ToString(), name);
                }

                // The hour is compared as text with the stored value's ToString form, which is the
                // same form BindDetails placed in the editor.
                if (hour != drService["time"].ToString())
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Hour", "PT"), drService["time"].ToString(), hour);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Hour", "EN"), drService["time"].ToString(), hour);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Hour", "FR"), drService["time"].ToString(), hour);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Hour", "ES"), drService["time"].ToString(), hour);
                }

                // The short-circuit prevents Convert.ToDateTime from running on DBNull. A stored
                // null date is always audited as a change, with an empty old value.
                if (drService["date"] == DBNull.Value || date != Convert.ToDateTime(drService["date"]))
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Date", "PT"), drService["date"].ToString(), date.ToString());
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Date", "EN"), drService["date"].ToString(), date.ToString());
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Date", "FR"), drService["date"].ToString(), date.ToString());
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Date", "ES"), drService["date"].ToString(), date.ToString());
                }

                // Compares the submitted flag with the stored one. The audit shows both as "True"
                // or "False".
                if (active != Convert.ToBoolean(drService["active"]))
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("ActiveM", "PT"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("ActiveM", "EN"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("ActiveM", "FR"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("ActiveM", "ES"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                }

                // Audited like the active flag, using the ToString of the stored and the submitted
                // booleans.
                if (repeat != Convert.ToBoolean(drService["repeat"]))
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Repeat", "PT"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Repeat", "EN"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Repeat", "FR"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Repeat", "ES"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                }

                // Both the old and new day sets are turned into localised day names, so the audit
                // shows names rather than the digit string.
                if (daysToRepeat != drService["daysToRepeat"].ToString())
                {
                    // The old digit string, for example "2;6;", which is decoded below into day
                    // names in each language.
                    string dtr = drService["daysToRepeat"].ToString();
                    // Holds the old day names in four languages. pt2 to es2 below hold the new
                    // ones.
                    string pt = "";
                    string en = "";
                    string fr = "";
                    string es = "";

                    // Each digit is checked with Contains, the same rule BindDetails uses to
                    // select days.
                    if (dtr.Contains("1"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Sunday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Sunday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Sunday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Sunday", "ES") + "; ";
                    }

                    if (dtr.Contains("2"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Monday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Monday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Monday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Monday", "ES") + "; ";
                    }

                    if (dtr.Contains("3"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Tuesday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Tuesday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Tuesday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Tuesday", "ES") + "; ";
                    }

                    if (dtr.Contains("4"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Wednesday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Wednesday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Wednesday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Wednesday", "ES") + "; ";
                    }

                    if (dtr.Contains("5"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Thursday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Thursday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Thursday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Thursday", "ES") + "; ";
                    }

                    if (dtr.Contains("6"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Friday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Friday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Friday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Friday", "ES") + "; ";
                    }

                    if (dtr.Contains("7"))
                    {
                        pt = pt + time.track.logic.Shared.Rm_GetString("Saturday", "PT") + "; ";
                        en = en + time.track.logic.Shared.Rm_GetString("Saturday", "EN") + "; ";
                        fr = fr + time.track.logic.Shared.Rm_GetString("Saturday", "FR") + "; ";
                        es = es + time.track.logic.Shared.Rm_GetString("Saturday", "ES") + "; ";
                    }

                    // The new set is decoded the same way from the daysToRepeat string built
                    // above.
                    string pt2 = "";
                    string en2 = "";
                    string fr2 = "";
                    string es2 = "";

                    // Example: a new value of "1;" with an old value of "2;6;" gives "Monday;
                    // Friday; " as old and "Sunday; " as new in the EN entry.
                    if (daysToRepeat.Contains("1"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Sunday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Sunday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Sunday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Sunday", "ES") + "; ";
                    }

                    if (daysToRepeat.Contains("2"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Monday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Monday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Monday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Monday", "ES") + "; ";
                    }

                    if (daysToRepeat.Contains("3"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Tuesday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Tuesday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Tuesday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Tuesday", "ES") + "; ";
                    }

                    if (daysToRepeat.Contains("4"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Wednesday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Wednesday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Wednesday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Wednesday", "ES") + "; ";
                    }

                    if (daysToRepeat.Contains("5"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Thursday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Thursday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Thursday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Thursday", "ES") + "; ";
                    }

                    if (daysToRepeat.Contains("6"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Friday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Friday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Friday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Friday", "ES") + "; ";
                    }

                    if (daysToRepeat.Contains("7"))
                    {
                        pt2 = pt2 + time.track.logic.Shared.Rm_GetString("Saturday", "PT") + "; ";
                        en2 = en2 + time.track.logic.Shared.Rm_GetString("Saturday", "EN") + "; ";
                        fr2 = fr2 + time.track.logic.Shared.Rm_GetString("Saturday", "FR") + "; ";
                        es2 = es2 + time.track.logic.Shared.Rm_GetString("Saturday", "ES") + "; ";
                    }

                    // The field label comes from "DaysToRepeat", with old and new day lists in the
                    // same language as the entry.
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("DaysToRepeat", "PT"), pt, pt2);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("DaysToRepeat", "EN"), en, en2);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("DaysToRepeat", "FR"), fr, fr2);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("DaysToRepeat", "ES"), es, es2);

                }

                // Both sides are converted to integers, so a change only in how the number is
                // written does not count as a change.
                if (Convert.ToInt32(ASPxSpinEditNumberDays.Value) != Convert.ToInt32(drService["numberDaysBack"]))
                {
                    // The new value shown is the spin editor's text, while the old value is the
                    // stored column's ToString.
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("DaysProcessing", "PT"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("DaysProcessing", "EN"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("DaysProcessing", "FR"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("DaysProcessing", "ES"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                }

                // The repeat flag uses the "RepeatX" label, matching the checkbox text set in
                // loadLanguageResources.
                if (ASPxCheckBoxRepeatX.Checked != Convert.ToBoolean(drService["repeatTime"]))
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("RepeatX", "PT"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("RepeatX", "EN"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("RepeatX", "FR"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("RepeatX", "ES"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                }

                // The editor text is compared with the stored text, the same form that BindDetails
                // loaded into the editor.
                if (ASPxTimeEdit1.Text != drService["timeToRepeat"].ToString())
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("RepeatTime", "PT"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("RepeatTime", "EN"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("RepeatTime", "FR"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("RepeatTime", "ES"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                }

                // The same comparison as the repeat time, but for the duration column.
                if (ASPxTimeEdit2.Text != drService["repeatDuration"].ToString())
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("RepeatDuration", "PT"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("RepeatDuration", "EN"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("RepeatDuration", "FR"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("RepeatDuration", "ES"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                }

                // A change in the all-employees flag is audited separately from any change in the
                // selected employee names.
                if (ASPxCheckBoxAllEmployees.Checked != Convert.ToBoolean(drService["allEmployees"]))
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("AllEmployees", "PT"), Convert.ToBoolean(drService["allEmployees"]).ToString(), ASPxCheckBoxAllEmployees.Checked.ToString());
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("AllEmployees", "EN"), Convert.ToBoolean(drService["allEmployees"]).ToString(), ASPxCheckBoxAllEmployees.Checked.ToString());
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("AllEmployees", "FR"), Convert.ToBoolean(drService["allEmployees"]).ToString(), ASPxCheckBoxAllEmployees.Checked.ToString());
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("AllEmployees", "ES"), Convert.ToBoolean(drService["allEmployees"]).ToString(), ASPxCheckBoxAllEmployees.Checked.ToString());
                }

                // Compares against the names captured when the form was loaded.
                if (ddNodes.Text != nameEmployees)
                {
                    // The old value is nameEmployees and the new value is the dropdown text, each
                    // a comma-separated list of names.
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Employees", "PT"), nameEmployees, ddNodes.Text);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Employees", "EN"), nameEmployees, ddNodes.Text);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Employees", "FR"), nameEmployees, ddNodes.Text);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Employees", "ES"), nameEmployees, ddNodes.Text);
                }

                // A DBNull company code reads as "", so an empty box against a null column is not
                // audited.
                if (ASPxTextBoxCompanyNumber.Text != drService["companyCode"].ToString())
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("NEnterprise", "PT"), drService["companyCode"].ToString(), ASPxTextBoxCompanyNumber.Text);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("NEnterprise", "EN"), drService["companyCode"].ToString(), ASPxTextBoxCompanyNumber.Text);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("NEnterprise", "FR"), drService["companyCode"].ToString(), ASPxTextBoxCompanyNumber.Text);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("NEnterprise", "ES"), drService["companyCode"].ToString(), ASPxTextBoxCompanyNumber.Text);
                }

                // The "AfterLastExport" label matches the checkbox text used on the form.
                if (ASPxCheckBoxOnlyFromLastExport.Checked != Convert.ToBoolean(drService["onlyFromLastExport"]))
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("AfterLastExport", "PT"), Convert.ToBoolean(drService["onlyFromLastExport"]).ToString(), ASPxCheckBoxOnlyFromLastExport.Checked.ToString());
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("AfterLastExport", "EN"), Convert.ToBoolean(drService["onlyFromLastExport"]).ToString(), ASPxCheckBoxOnlyFromLastExport.Checked.ToString());
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("AfterLastExport", "FR"), Convert.ToBoolean(drService["onlyFromLastExport"]).ToString(), ASPxCheckBoxOnlyFromLastExport.Checked.ToString());
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("AfterLastExport", "ES"), Convert.ToBoolean(drService["onlyFromLastExport"]).ToString(), ASPxCheckBoxOnlyFromLastExport.Checked.ToString());
                }

                // The file name is the last field compared. The SQL settings and the API URL are
                // not audited.
                if (ASPxTextBoxFileName.Text != drService["fileName"].ToString())
                {
                    requestChangesPersonalized = requestChangesPersonalized + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("FileName", "PT"), drService["fileName"].ToString(), ASPxTextBoxFileName.Text);
                    requestChangesEnglish = requestChangesEnglish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("FileName", "EN"), drService["fileName"].ToString(), ASPxTextBoxFileName.Text);
                    requestChangesFrench = requestChangesFrench + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("FileName", "FR"), drService["fileName"].ToString(), ASPxTextBoxFileName.Text);
                    requestChangesSpanish = requestChangesSpanish + String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("FileName", "ES"), drService["fileName"].ToString(), ASPxTextBoxFileName.Text);
                }

                // String.Format with "{0}" returns its single argument unchanged. The message is
                // "ServiceChanged" followed by the concatenated entries, or by nothing if no field
                // changed.
                string requestPersonalized = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceChanged", "PT") + " " + requestChangesPersonalized);
                string requestEnglish = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceChanged", "EN") + " " + requestChangesEnglish);
                string requestFrench = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceChanged", "FR") + " " + requestChangesFrench);
                string requestSpanish = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceChanged", "ES") + " " + requestChangesSpanish);
                // An update audit is written even when no entry was added. The user id comes from
                // UserAutentication, not from the loggedIdUser used in Page_Load.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, requestPersonalized, requestEnglish, requestFrench, requestSpanish, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The success alert is shown before the employee rows below are written.
                ShowAlertBox(Resx.ServiceUpdatedSuccessfully, "Success", "");
            }
            else
            {
                // From here on, idService holds the new id, so the employee rows below are linked
                // to the service just created.
                idService = returnID;

                // These strings collect only the names of the checked options, each followed by ";
                // ", with no old or new values.
                string requestChangesPersonalized = "";
                string requestChangesEnglish = "";
                string requestChangesFrench = "";
                string requestChangesSpanish = "";
                // An unchecked option adds nothing, so the creation audit lists only the options
                // that are on.
                if (ASPxCheckBoxAtive.Checked)
                {
                    requestChangesPersonalized = requestChangesPersonalized + time.track.logic.Shared.Rm_GetString("ActiveM", "PT") + "; ";
                    requestChangesEnglish = requestChangesEnglish + time.track.logic.Shared.Rm_GetString("ActiveM", "EN") + "; ";
                    requestChangesFrench = requestChangesFrench + time.track.logic.Shared.Rm_GetString("ActiveM", "FR") + "; ";
                    requestChangesSpanish = requestChangesSpanish + time.track.logic.Shared.Rm_GetString("ActiveM", "ES") + "; ";
                }
                if (ASPxCheckBoxRepeat.Checked)
                {
                    requestChangesPersonalized = requestChangesPersonalized + time.track.logic.Shared.Rm_GetString("Repeat", "PT") + "; ";
                    requestChangesEnglish = requestChangesEnglish + time.track.logic.Shared.Rm_GetString("Repeat", "EN") + "; ";
                    requestChangesFrench = requestChangesFrench + time.track.logic.Shared.Rm_GetString("Repeat", "FR") + "; ";
                    requestChangesSpanish = requestChangesSpanish + time.track.logic.Shared.Rm_GetString("Repeat", "ES") + "; ";
                }
                if (ASPxCheckBoxRepeatX.Checked)
                {
                    requestChangesPersonalized = requestChangesPersonalized + time.track.logic.Shared.Rm_GetString("RepeatX", "PT") + "; ";
                    requestChangesEnglish = requestChangesEnglish + time.track.logic.Shared.Rm_GetString("RepeatX", "EN") + "; ";
                    requestChangesFrench = requestChangesFrench + time.track.logic.Shared.Rm_GetString("RepeatX", "FR") + "; ";
                    requestChangesSpanish = requestChangesSpanish + time.track.logic.Shared.Rm_GetString("RepeatX", "ES") + "; ";
                }
                // The all-employees option is listed by name. The employee names themselves come
                // from ddNodes.Text in the main message.
                if (ASPxCheckBoxAllEmployees.Checked)
                {
                    requestChangesPersonalized = requestChangesPersonalized + time.track.logic.Shared.Rm_GetString("AllEmployees", "PT") + "; ";
                    requestChangesEnglish = requestChangesEnglish + time.track.logic.Shared.Rm_GetString("AllEmployees", "EN") + "; ";
                    requestChangesFrench = requestChangesFrench + time.track.logic.Shared.Rm_GetString("AllEmployees", "FR") + "; ";
                    requestChangesSpanish = requestChangesSpanish + time.track.logic.Shared.Rm_GetString("AllEmployees", "ES") + "; ";
                }
                if (ASPxCheckBoxOnlyFromLastExport.Checked)
                {
                    requestChangesPersonalized = requestChangesPersonalized + time.track.logic.Shared.Rm_GetString("AfterLastExport", "PT") + "; ";
                    requestChangesEnglish = requestChangesEnglish + time.track.logic.Shared.Rm_GetString("AfterLastExport", "EN") + "; ";
                    requestChangesFrench = requestChangesFrench + time.track.logic.Shared.Rm_GetString("AfterLastExport", "FR") + "; ";
                    requestChangesSpanish = requestChangesSpanish + time.track.logic.Shared.Rm_GetString("AfterLastExport", "ES") + "; ";
                }
                // The creation audit lists the main values in a fixed order separated by "; ",
                // followed by the names of the checked options.
                string requestPersonalized = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceCreated", "PT") + " " + name + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + hour + "; " + date.ToString() + "; " + daysToRepeat + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + ddNodes.Text + "; " + ASPxTextBoxCompanyNumber.Text + "; " + ASPxTextBoxFileName.Text + "; " + requestChangesPersonalized);
                // Days appear here as the raw digit string, for example "2;6;", unlike the change
                // audit, which decodes them into names.
                string requestEnglish = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceCreated", "EN") + " " + name + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + hour + "; " + date.ToString() + "; " + daysToRepeat + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + ddNodes.Text + "; " + ASPxTextBoxCompanyNumber.Text + "; " + ASPxTextBoxFileName.Text + "; " + requestChangesEnglish);
                string requestFrench = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceCreated", "FR") + " " + name + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + hour + "; " + date.ToString() + "; " + daysToRepeat + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + ddNodes.Text + "; " + ASPxTextBoxCompanyNumber.Text + "; " + ASPxTextBoxFileName.Text + "; " + requestChangesFrench);
                string requestSpanish = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ServiceCreated", "ES") + " " + name + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + hour + "; " + date.ToString() + "; " + daysToRepeat + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + ddNodes.Text + "; " + ASPxTextBoxCompanyNumber.Text + "; " + ASPxTextBoxFileName.Text + "; " + requestChangesSpanish);
                // The creation audit uses the create audit type and the same authenticated user id
                // as the update branch.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, requestPersonalized, requestEnglish, requestFrench, requestSpanish, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // Shown before the employee rows are linked to the new id.
                ShowAlertBox(Resx.ServiceAddedSuccessfully, "Success", "");
            }

            // With All employees checked, no employee rows are added. Otherwise one row is added
            // per selected tree node that matches a row in the tree table.
            if (!ASPxCheckBoxAllEmployees.Checked)
            {
                // The selection is read from the tree bound in Page_Load of this same postback,
                // which is why that binding runs on every request.
                List<TreeListNode> FullRootNodeKeys = TreeDeps.GetSelectedNodes();
                // Rows are walked in table order and compared with each selected key, the same
                // nested match BindDetails uses to build nameEmployees.
                for (int i = 0; i < this.dtDepartmentsEmployeesTree.Rows.Count; i++)
                {
                    for (int j = 0; j < FullRootNodeKeys.Count; j++)
                    {
                        // Only nodes whose key appears in the table's "id" column cause a write.
                        // Selected keys with no matching row are skipped.
                        if (dtDepartmentsEmployeesTree.Rows[i]["id"].ToString() == FullRootNodeKeys[j].Key)
                        {
                            // One call per matching node, using idService. After a create, that is
                            // already the new id assigned above.
                            TimeTrackLogic.Logic.DbMethods.AddCloudServiceEmployees(dtDepartmentsEmployeesTree.Rows[i]["id"].ToString(), idService);
                        }
                    }
                }
            }
        }
        else
        {
            // Only the alert text differs between the two modes. No audit or employee row is
            // written after a failed save.
            if (idService != "-1")
            {
                // The edit failure message is the same one BindDetails shows when the stored row
                // is missing.
                ShowAlertBox(Resx.ErrorUpdatingService, "Error", "");
            }
            else
            {
                // The create failure message is shown with an empty third argument, like the other
                // save alerts.
                ShowAlertBox(Resx.ErrorAddingService, "Error", "");
            }
        }

    }

    /// <summary>
    /// Returns to the service list without saving anything. Response.Redirect with a single
    /// argument ends the current response.
    /// </summary>
    protected void ButtonBack_Click(object sender, System.EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/Service.aspx");
    }
    /// <summary>
    /// Keeps the two repeat editors in step with the checkbox during postbacks, using the same rule
    /// that Page_Load and BindDetails apply on load.
    /// </summary>
    protected void ASPxCheckBoxRepeatX_CheckedChanged(object sender, EventArgs e)
    {
        // Enabling only changes whether the editors can be used. Their values are still sent to
        // AddOrUpdateService when the box is unchecked.
        this.ASPxTimeEdit1.Enabled = this.ASPxCheckBoxRepeatX.Checked;
        this.ASPxTimeEdit2.Enabled = this.ASPxCheckBoxRepeatX.Checked;
    }

    /// <summary>
    /// Turning Repeat on lets the user choose days and locks the single date. Turning it off
    /// selects every day again and unlocks the date.
    /// </summary>
    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        // The two branches make the weekday dropdown and the single date editor mutually
        // exclusive.
        if (ASPxCheckBoxRepeat.Checked)
        {
            this.ASPxDropDownEdit1.Enabled = true;
            // Selects every day but keeps the current text. After an earlier uncheck,
            // buildListBox2 has already written all seven names there.
            buildListBox3();
            // The date editor is disabled while Repeat is on. Its value stays as it was and is
            // still sent on save.
            this.ASPxDateEditDate.Enabled = false;
        }
        else
        {
            // Runs before disabling the dropdown, so the text is rewritten to all seven days. A
            // non-repeating service therefore saves "1;2;3;4;5;6;7;".
            buildListBox2();
            this.ASPxDropDownEdit1.Enabled = false;
            // Re-enables the single date that was locked while Repeat was on.
            ASPxDateEditDate.Enabled = true;
        }
    }
}
