/*
 * Lets a user create or edit one alert definition and choose the employees it applies to.
 * Page_Load checks the session and the create or update permission, then rebinds the department
 * and employee tree on every request. On the first request it also fills the type combo, the
 * template help and the weekday list, and BindDetails copies a stored alert into the form.
 * Changing the type calls LoadScreen, which sets up the property spin and list for that type.
 * Saving encodes the weekdays, the per-type properties and a start date, stores the alert, writes
 * a four-language audit and links the employees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using DevExpress.Web;

using System.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using System.Security.Principal;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Routing;
using time.track.utils;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using Shared = time.track.logic.Shared;

public partial class Alerts_AddAlerts : BasePage
{
    /// <summary>
    /// Page_Load looks this up on each request, and BindDetails and ButtonAdd_Click then share it
    /// to read and set the selected nodes. It stays null until Page_Load has found it, so both of
    /// those methods depend on Page_Load having run first in the same request.
    /// </summary>
    ASPxTreeList TreeDeps;

    /// <summary>
    /// "-1" marks a new alert. Any other value is the id of the alert being edited, taken from the
    /// query string. Every branch between insert and update compares against this exact string.
    /// </summary>
    public string idAlerts = "-1";
    /// <summary>
    /// Help text that lists the template placeholders, built by LoadInitialData from name and value
    /// pairs joined by "&lt;br/&gt;". The field starts empty on every request, and LoadInitialData
    /// runs only on the first one, so the text stays empty on postbacks.
    /// </summary>
    public string infoTemplates = "";

    /// <summary>
    /// Every request passes through these steps in this order: session check, tree lookup and
    /// binding, startup script, reading idAlerts, captions, permission check, and then, on the
    /// first request only, the defaults, the visit audit, the access log and the stored alert.
    /// Event handlers such as ButtonAdd_Click and the checkbox handlers run after this method, so
    /// they find the tree bound, the captions set and idAlerts already read.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Without the session logic object, none of the database or audit calls below can run,
            // so the user is sent to login with the current path to come back to.
            if (TimeTrackLogic == null)
            {
                // The "SessionExpired" text and the local path both go to the redirect helper. The
                // return that follows ends Page_Load at once, so the tree binding, the permission
                // check and all loading below are skipped on this request.
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // The tree sits inside the ddNodes drop-down template, so it is found by id rather
            // than through a designer field. It is cached in a field only for the life of this
            // page instance.
            if (TreeDeps == null)
            {
                // The as-cast gives null when the id is missing or holds another control type. The
                // DataSource assignment below then throws, and the outer catch logs it and skips
                // the rest of the load.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // The tree is rebound on every request, postbacks included. ButtonAdd_Click reads
            // GetSelectedNodes, and BindDetails matches node keys against this same table, so both
            // need the nodes present.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            // Binding comes before ExpandAll, UnselectAll and SetSelectedNode later in this load,
            // because those calls act on the nodes that this DataBind creates.
            TreeDeps.DataBind();

            // This script is registered on every request, so the info panel script runs after each
            // postback as well as on the first load.
            ScriptManager.RegisterStartupScript(this, GetType(), "showPanelInfo", "showPanelInfo();", true);

            try
            {
                // A missing parameter leaves the "-1" default, so the page opens in add mode.
                if (Request.QueryString["idAlerts"] != null)
                {
                    // The id is kept as raw text and never parsed here. It is passed as a string
                    // to getAlertsById, getEmployeesAlertsByAlerts, newOrUpdateAlerts,
                    // deleteEmployeesAlerts and AddEmployeesAlerts. Any value other than the exact
                    // text "-1", even "-01", puts the page in edit mode and so requires the update
                    // permission.
                    idAlerts = Request.QueryString["idAlerts"].ToString();
                }
            }
            catch (Exception exception)
            {
                time.track.utils.Shared.Log.Error("Error getting idAlerts to add data to form: ", exception);
                // If reading the id fails, the page falls back to add mode instead of aborting the
                // load.
                idAlerts = "-1";
            }


            // Resources load before the permission check so that the denial message is shown in
            // the user's language.
            loadLanguageResources();
            // Two different function ids gate the page. One is required to add (idAlerts is "-1")
            // and the other to edit (any other id). A user holding only one of them can open the
            // page in that mode only.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsCreate) && idAlerts == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsUpdate) && idAlerts != "-1"))
            {
                // HomeUrl is passed as the third argument here, where the save handler passes ""
                // for its warnings and "ListAlerts.aspx" after a successful save.
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                // The return stops the load, so nothing from the form is filled for a user who is
                // not allowed.
                return;
            }

            // Defaults, the audit entry of the visit and the stored alert load only on the first
            // request. On postbacks and callbacks the controls keep their own posted state, so
            // reloading here would overwrite what the user changed.
            if (!IsCallback && !IsPostBack)
            {
                // The tree is expanded before any selection is applied, so that selected employees
                // are visible when the drop-down opens.
                TreeDeps.ExpandAll();

                // LoadInitialData catches and logs its own exceptions. So the visit audit, the
                // access log and BindDetails below still run when the template or type queries
                // fail, only with empty lists.
                LoadInitialData();

                // The same visit audit is built in four languages (PT, EN, FR, ES) from the same
                // resource keys. The format string receives the localized "Alerts" word as its
                // argument.
                string auditRecord = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Alerts", "PT"));
                string auditRecord_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Alerts", "EN"));
                string auditRecord_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Alerts", "FR"));
                string auditRecord_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Alerts", "ES"));
                // The first argument is a fixed audit action id. The visit entry uses a different
                // id from the update and insert entries written on save.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditRecord, auditRecord_EN, auditRecord_FR, auditRecord_ES, loggedIdUser, "Portal");

                // The access log is written on every first load, including a visit that ends
                // without a save.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Only in edit mode is the stored alert copied into the controls. This runs after
                // LoadInitialData, because the type combo and the days list must already hold
                // their items.
                if (idAlerts != "-1")
                {
                    // BindDetails has no try block of its own, so an exception inside it reaches
                    // the catch at the end of Page_Load. Controls set before the failing step keep
                    // their values, and later ones stay at their defaults. For example, a
                    // non-numeric stored property for a spin type fails after the employee
                    // selection and the recipient caption have already been set.
                    BindDetails(idAlerts);
                }
            }
        }
        catch (Exception ex)
        {
            // The log message is empty, so only the exception itself shows which step failed. The
            // page still renders with whatever the earlier steps managed to set.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Fills the type combo, the help text for the template placeholders and the weekday list. An
    /// exception is logged and swallowed, so the page still renders, with empty lists.
    /// </summary>
    private void LoadInitialData()
    {
        try
        {
            // Only the "name" and "value" columns of this table are read, and only to build the
            // help text. Nothing else from it is kept on the page.
            DataTable dtAllTemplates = TimeTrackLogic.Logic.DbMethods.getAllAlertsEmailTemplates();

            // The help text is rebuilt from scratch. Entries are separated by "<br/>" with no
            // separator before the first, for example "A - x<br/>B - y".
            infoTemplates = "";
            foreach (DataRow dr in dtAllTemplates.Rows)
            {
                // Testing against "" puts the separator only between entries, so a single template
                // gives "A - x" with no "<br/>" at all, and an empty table leaves infoTemplates
                // empty.
                if (infoTemplates != "")
                {
                    infoTemplates += "<br/>";
                }
                // A null name or value gives an empty part, so the entry becomes " - y" instead of
                // failing.
                infoTemplates += dr["name"]?.ToString() + " - " + dr["value"]?.ToString();

            }

            // The value column here is idAlertsType, while the stored alert row read in
            // BindDetails names its type column idAlertType.
            DataTable dtTypes = TimeTrackLogic.Logic.DbMethods.getAllAlertsType();

            // The combo value is the type id. Every branch on the page compares that value as a
            // string, ignoring case.
            ASPxComboBoxType.ValueField = "idAlertsType";
            ASPxComboBoxType.TextField = "name";
            ASPxComboBoxType.DataSource = dtTypes;
            // DataBind creates one item per type row, so the combo can offer only the types this
            // table returns. A type id handled in LoadScreen but absent from the table cannot be
            // picked.
            ASPxComboBoxType.DataBind();

            // LoadDays is the last step, so an exception from either query above skips it and also
            // leaves the weekday list empty. BindDetails then indexes an empty list when it
            // selects the stored days.
            LoadDays();
        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("", e);
        }
    }

    /// <summary>
    /// Builds the seven weekday items. It is also called from both checkbox handlers, so it must
    /// not disturb a list that is already filled.
    /// </summary>
    private void LoadDays()
    {
        try
        {
            // A direct cast is used, so a control of another type under this id throws
            // InvalidCastException, which the catch below logs. A missing control gives null, and
            // the fill is skipped without an error.
            ASPxListBox lb = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            // The rebuild runs only when fewer than seven items exist. Once the list is full,
            // later calls leave the items and their selection untouched.
            if (lb != null && lb.Items.Count < 7)
            {
                // Clear only has work to do when one to six items are left. All seven are then
                // rebuilt, and any selection among the old items is lost.
                lb.Items.Clear();

                // Both columns are typed string, so the integer ids added below are stored as the
                // text "1" to "7". That text is what ButtonAdd_Click later writes into
                // daysToRepeat, one "id;" per selected day.
                DataTable dtTable = new DataTable();
                dtTable.Columns.Add("id", typeof(string));
                dtTable.Columns.Add("name", typeof(string));

                // Ids run 1 to 7 starting with Sunday. They are saved as "id;" pairs (for example
                // "1;4;" for Sunday and Wednesday), and BindDetails maps digit n back to item n-1.
                // The order and ids must stay in step with both places.
                dtTable.Rows.Add(1, Resx.Sunday);
                dtTable.Rows.Add(2, Resx.Monday);
                dtTable.Rows.Add(3, Resx.Tuesday);
                dtTable.Rows.Add(4, Resx.Wednesday);
                dtTable.Rows.Add(5, Resx.Thursday);
                dtTable.Rows.Add(6, Resx.Friday);
                dtTable.Rows.Add(7, Resx.Saturday);

                // DataBind creates one item per row in row order, so item index n-1 holds id n,
                // for example index 3 holds "4" for Wednesday. The field names set here must match
                // the two column names above.
                lb.DataSource = dtTable;
                lb.ValueField = "id";
                lb.TextField = "name";
                lb.DataBind();
            }
        }
        catch (Exception e)
        {
            // A failure here leaves the list with no more items than it had before the call,
            // possibly none. BindDetails indexes items 0 to 6 directly, so it needs all seven.
            time.track.utils.Shared.Log.Error("", e);
        }
    }

    /// <summary>
    /// Copies one stored alert into the form. A missing row leaves the form at its defaults without
    /// a message.
    /// </summary>
    private void BindDetails(string idAlerts)
    {
        // The row goes into the page field rather than a local. ButtonAdd_Click compares the form
        // against this row when it builds the change list for the update audit.
        dtAlert = TimeTrackLogic.Logic.DbMethods.getAlertsById(idAlerts);

        // Only the first row is used below, and any further rows returned for the same id are
        // ignored. With no row at all, the tree keeps no selection and the recipient caption stays
        // empty.
        if (dtAlert != null && dtAlert.Rows.Count > 0)
        {
            // The type is set before LoadScreen, so that LoadScreen enables the right property
            // controls and refills the property list for this type. The per-type properties
            // further down rely on those list items existing.
            ASPxComboBoxType.Value = dtAlert.Rows[0]["idAlertType"].ToString();

            // LoadScreen also clears the repeat and once-a-month checkboxes. That is why those two
            // are assigned after this call and not before.
            LoadScreen();

            // Text fields are filled with ToString, so a DBNull column shows as an empty box
            // instead of throwing.
            ASPxTextBoxName.Text = dtAlert.Rows[0]["name"].ToString();

            // The stored time is only a time of day. It is prefixed with today's date so that it
            // parses as a DateTime for the time editor, for example "08:30" becoming today at
            // 08:30. The date part carries no meaning.
            string timeMoment = DateTime.Now.ToString("yyyy-MM-dd") + " " + dtAlert.Rows[0]["time"]?.ToString();

            // Convert.ToDateTime parses with the current culture, and it accepts the ISO-style
            // "yyyy-MM-dd" prefix. A stored time of "08:30" becomes today at 08:30. An empty
            // stored time leaves only the date and a trailing space, which parses as midnight
            // today.
            ASPxTimeEditTime.Value = Convert.ToDateTime(timeMoment);
            // Convert.ToDateTime on a DBNull column throws InvalidCastException, and BindDetails
            // then stops before the flags, the weekdays and the employees are set.
            ASPxDateEditDate.Date = Convert.ToDateTime(dtAlert.Rows[0]["date"]);
            // Convert.ToBoolean accepts a bool, a number where any non-zero value is true, or the
            // exact text "True" or "False". A DBNull value throws and stops BindDetails here.
            ASPxCheckBoxEnable.Checked = Convert.ToBoolean(dtAlert.Rows[0]["active"]);
            // The repeat flag is set after LoadScreen cleared it. Setting it in code does not
            // enable the weekday picker: in this page's code, only the two checkbox handlers
            // change the picker's Enabled state.
            ASPxCheckBoxRepeat.Checked = Convert.ToBoolean(dtAlert.Rows[0]["repeat"]);
            // daysToRepeat is the "id;" string written on save, for example "2;4;6;".
            string sDays = dtAlert.Rows[0]["daysToRepeat"].ToString();
            // The weekday list is looked up again here. It already holds seven items only if
            // LoadInitialData reached LoadDays earlier on this request; otherwise the indexed
            // access below throws.
            ASPxListBox lb = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            // description stays empty when no digit from 1 to 7 occurs in the stored string, for
            // example for an alert saved with no weekday ticked.
            string description = "";
            if (lb != null)
            {
                // Each weekday is tested by whether its digit occurs anywhere in the stored
                // string. The list item index is the digit minus one.
                if (sDays.Contains("1"))
                {
                    lb.Items[0].Selected = true;
                    // The drop-down caption is rebuilt here as "Name; Name; ". The save audit
                    // reads this caption text.
                    description += Resx.Sunday + "; ";
                }
                else
                {
                    // Each item is set both ways, so the result depends only on the stored string
                    // and not on any selection the list already had.
                    lb.Items[0].Selected = false;
                }
                // For the stored text "2;4;6;", this test and the tests for 4 and 6 succeed. The
                // Monday, Wednesday and Friday items are selected, and the caption lists those
                // three names, each followed by a semicolon and a space.
                if (sDays.Contains("2"))
                {
                    lb.Items[1].Selected = true;
                    description += Resx.Monday + "; ";
                }
                else
                {
                    lb.Items[1].Selected = false;
                }
                if (sDays.Contains("3"))
                {
                    lb.Items[2].Selected = true;
                    description += Resx.Tuesday + "; ";
                }
                else
                {
                    lb.Items[2].Selected = false;
                }
                if (sDays.Contains("4"))
                {
                    lb.Items[3].Selected = true;
                    description += Resx.Wednesday + "; ";
                }
                else
                {
                    lb.Items[3].Selected = false;
                }
                if (sDays.Contains("5"))
                {
                    lb.Items[4].Selected = true;
                    description += Resx.Thursday + "; ";
                }
                else
                {
                    lb.Items[4].Selected = false;
                }
                if (sDays.Contains("6"))
                {
                    lb.Items[5].Selected = true;
                    description += Resx.Friday + "; ";
                }
                else
                {
                    lb.Items[5].Selected = false;
                }
                if (sDays.Contains("7"))
                {
                    lb.Items[6].Selected = true;
                    description += Resx.Saturday + "; ";
                }
                else
                {
                    lb.Items[6].Selected = false;
                }
            }

            // The caption is set even when the list is not found, leaving it empty in that case.
            ASPxDropDownEditDaysToRepeat.Text = description;
            // Like the flags above, these go through Convert.ToBoolean, so a DBNull value stops
            // BindDetails here, before the employee tree gets its selection.
            ASPxCheckBoxSendEmployees.Checked = Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployees"]);
            // The subject and body templates are copied as plain text, and a DBNull column gives
            // an empty box.
            ASPxTextBoxSubjectEmployee.Text = dtAlert.Rows[0]["employeesSubjectTemplate"].ToString();
            ASPxMemoBodyEmployee.Text = dtAlert.Rows[0]["employeesBodyTemplate"].ToString();
            ASPxCheckBoxSendToSuperior.Checked = Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperior"]);
            ASPxTextBoxSubjectSuperior.Text = dtAlert.Rows[0]["superiorSubjectTemplate"].ToString();
            ASPxMemoBodySuperior.Text = dtAlert.Rows[0]["superiorBodyTemplate"].ToString();
            // This is set after LoadScreen, which cleared it earlier in this method. The editors
            // it governs are enabled or disabled only by ASPxCheckBoxOneTimeMonth_CheckedChanged,
            // which does not run during this load.
            ASPxCheckBoxOneTimeMonth.Checked = Convert.ToBoolean(dtAlert.Rows[0]["oneTimePerMonth"]);
            // The day-of-month spin gets the stored value whether or not once-a-month is checked.
            ASPxSpinEditDay.Value = Convert.ToInt32(dtAlert.Rows[0]["dayOfMonth"]);
            // The specific e-mail and SMS targets are copied as free text. Nothing here checks
            // their format.
            ASPxTextBoxSpecificEmail.Text = dtAlert.Rows[0]["sendToSpecificEmail"].ToString();
            ASPxTextBoxSMS.Text = dtAlert.Rows[0]["sendToSpecificSMS"].ToString();
            ASPxCheckBoxSendEmployeesSMS.Checked = Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployeesSMS"]);
            ASPxCheckBoxSendToSuperiorSMS.Checked = Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperiorSMS"]);
            ASPxCheckBoxAssociateWithNewEmployees.Checked = Convert.ToBoolean(dtAlert.Rows[0]["associateWithNewEmployees"]);

            // loadLanguageResources sets no caption for these three checkboxes. They are filled
            // here with the same Convert.ToBoolean rule as the flags above.
            ASPxCheckBoxonlySendIfEmployeeHasFingerPrint.Checked = Convert.ToBoolean(dtAlert.Rows[0]["onlySendIfEmployeeHasFingerPrint"]);
            ASPxCheckBoxonlySendOnScheduledTime.Checked = Convert.ToBoolean(dtAlert.Rows[0]["onlySendOnScheduledTime"]);
            ASPxCheckBoxmergeEmailsIntoOne.Checked = Convert.ToBoolean(dtAlert.Rows[0]["mergeEmailsIntoOne"]);

            // names builds the recipient caption. It stays empty when no stored employee matches a
            // selected tree node.
            string names = "";
            // The selection is cleared first, so that only the employees stored for this alert end
            // up selected.
            TreeDeps.UnselectAll();
            // Each row's idEmployees is passed as text to SetSelectedNode, which matches it
            // against the tree's node keys.
            DataTable dtEmployees = TimeTrackLogic.Logic.DbMethods.getEmployeesAlertsByAlerts(idAlerts);
            for (int i = 0; i < dtEmployees.Rows.Count; i++)
            {
                // SetSelectedNode marks the tree node whose key is this employee id.
                SetSelectedNode(TreeDeps, dtEmployees.Rows[i]["idEmployees"].ToString());
            }
            // The names are collected in the order of the tree data table, not in the order stored
            // for the alert. The result is joined with ", ", for example "Ana, Rui".
            List<TreeListNode> tree = TreeDeps.GetSelectedNodes();
            // Take tree rows A (id 1), B (id 2) and C (id 3) with nodes 3 and 1 selected. The
            // outer loop meets A, then C, giving "A, C" although C was selected first. The cost
            // grows with the table rows times the selected nodes.
            for (int i = 0; i < dtDepartmentsEmployeesTree.Rows.Count; i++)
            {
                for (int j = 0; j < tree.Count; j++)
                {
                    // Both sides are strings, since the column value goes through ToString and
                    // TreeListNode.Key is text, so the ids must match character for character.
                    if (dtDepartmentsEmployeesTree.Rows[i]["id"].ToString() == tree[j].Key)
                    {
                        if (names != "")
                        {
                            names += ", ";
                        }
                        names += dtDepartmentsEmployeesTree.Rows[i]["name"].ToString();
                    }
                }
            }

            // This caption is what the new-alert audit text records as the recipients.
            ddNodes.Text = names;


            // The same list box serves every list-type alert. Its items were filled by LoadScreen
            // for the current type, so item indexes here follow that fill order.
            ASPxListBox lbDoc = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
            // The meaning of "properties" depends on the type. It is a single integer for
            // spin-based types, a "Days=n:Documents=ids" pair for the document-expiry type, an
            // "id;" list for list-based types, or empty.
            string propertiesValue = dtAlert.Rows[0]["properties"].ToString();
            // Types with an empty branch store no properties. The branch list must name the same
            // type ids as LoadScreen and ButtonAdd_Click.
            if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeApprovedRejectedInfo, StringComparison.OrdinalIgnoreCase))
            {
                

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeConsecutiveFaults, StringComparison.OrdinalIgnoreCase))
            {
                // For spin-based types the stored text must be an integer. An empty or non-numeric
                // value throws here and ends BindDetails.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeConsecutivesLates, StringComparison.OrdinalIgnoreCase))
            {
                // This uses the same integer conversion as the branch above. LoadScreen labels
                // this spin NumberOfDelays with no upper bound, and ButtonAdd_Click saves this
                // type with a start at tomorrow's 04:00.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeDayExtraHours, StringComparison.OrdinalIgnoreCase))
            {
                // LoadScreen labels this spin NumberOfExtraHours. On save, the spin value is
                // stored as text and the start date is tomorrow's 04:00.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeDocumentsEnding, StringComparison.OrdinalIgnoreCase))
            {
                // propText collects the document names for the list caption, one "Name; " per id
                // found in the stored text.
                string propText = "";
                // The format is "Days=30:Documents=1;4;". Splitting at ':' gives "Days=30" and
                // "Documents=1;4;". The value after '=' in the first part fills the spin, here 30.
                string[] propValues = propertiesValue.Split(':');
                // Without a ':' neither the spin nor the list is filled, and the caption stays
                // empty.
                if (propValues.Length > 1)
                {
                    // Splitting "Days=30" at '=' gives "Days" and "30". Only the part after '=' is
                    // used, and the key text before it is not checked.
                    string[] daysV = propValues[0].Split('=');
                    // A first part with no '=' leaves the spin at its current value, while the
                    // document list below is still read.
                    if (daysV.Length > 1)
                    {
                        // A non-numeric value after '=' throws here, so the document list and the
                        // caption below are not set, and the exception ends BindDetails.
                        ASPxSpinProperties.Value = Convert.ToInt32(daysV[1]);
                    }

                    // Indexes 0 to 6 rely on LoadScreen having filled seven items for this type
                    // earlier in BindDetails. With fewer items, the indexed access throws.
                    if (lbDoc != null)
                    {
                        // Document ids 1 to 7 match the items LoadScreen adds for this type, in
                        // the same order.
                        if (propValues[1].Contains("1"))
                        {
                            // The test runs on the whole second part, such as "Documents=1;4;".
                            // Its fixed prefix holds no digit, so only the ids count. "1;4;"
                            // selects Contracts and Exam, and the caption becomes those two names,
                            // each followed by "; ".
                            lbDoc.Items[0].Selected = true;
                            propText += Resx.Contracts + "; ";
                        }
                        else
                        {
                            lbDoc.Items[0].Selected = false;
                        }
                        // The ids here are the single digits 1 to 7, so Contains on the text
                        // cannot mistake one id for part of another.
                        if (propValues[1].Contains("2"))
                        {
                            lbDoc.Items[1].Selected = true;
                            propText += Resx.Competencies + "; ";
                        }
                        else
                        {
                            lbDoc.Items[1].Selected = false;
                        }
                        if (propValues[1].Contains("3"))
                        {
                            lbDoc.Items[2].Selected = true;
                            propText += Resx.ProfessionalCategory + "; ";
                        }
                        else
                        {
                            lbDoc.Items[2].Selected = false;
                        }
                        if (propValues[1].Contains("4"))
                        {
                            lbDoc.Items[3].Selected = true;
                            propText += Resx.Exam + "; ";
                        }
                        else
                        {
                            lbDoc.Items[3].Selected = false;
                        }
                        if (propValues[1].Contains("5"))
                        {
                            lbDoc.Items[4].Selected = true;
                            propText += Resx.OperationalSkills + "; ";
                        }
                        else
                        {
                            lbDoc.Items[4].Selected = false;
                        }
                        // Id 6 is the generic Documents item, the same resource that LoadScreen
                        // uses as the list heading for this type.
                        if (propValues[1].Contains("6"))
                        {
                            lbDoc.Items[5].Selected = true;
                            propText += Resx.Documents + "; ";
                        }
                        else
                        {
                            lbDoc.Items[5].Selected = false;
                        }
                        if (propValues[1].Contains("7"))
                        {
                            lbDoc.Items[6].Selected = true;
                            propText += Resx.DocumentDelivered + "; ";
                        }
                        else
                        {
                            lbDoc.Items[6].Selected = false;
                        }
                    }
                }
                // The caption is set even when the stored value did not split, in which case it is
                // cleared.
                ASPxDropDownEditProperties.Text = propText;
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeEmployeesVacationsFaults, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeLateLimite, StringComparison.OrdinalIgnoreCase))
            {
                // LoadScreen labels this spin LimitDelays. As with the other spin types, the
                // stored text is read back as an integer with no range check here.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMonthExtraHours, StringComparison.OrdinalIgnoreCase))
            {
                // LoadScreen labels this spin QuantityOfExtraHours, the same caption used by the
                // yearly extra-hours type.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMonthFaults, StringComparison.OrdinalIgnoreCase))
            {
                // The caption is NumberOfAbsences, shared with the consecutive and yearly absence
                // types, and the value is stored as plain integer text.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypePackageHoursAvailable, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeReportsAvailaible, StringComparison.OrdinalIgnoreCase))
            {
                // propText collects the report names for the caption. It stays empty when no
                // report id occurs in the stored text.
                string propText = "";
                // When the list is missing, no selection is made and the caption below is cleared.
                if (lbDoc != null)
                {
                    // Report ids 1 to 4 follow the order of the report items built in LoadScreen
                    // for this type.
                    if (propertiesValue.Contains("1"))
                    {
                        // For the stored text "1;3;", the tests for 1 and 3 succeed, selecting
                        // ReportDailySummary and MonthResume. The ids stop at 4, so Contains on
                        // single digits is enough.
                        lbDoc.Items[0].Selected = true;
                        propText += Resx.ReportDailySummary + "; ";
                    }
                    else
                    {
                        lbDoc.Items[0].Selected = false;
                    }
                    if (propertiesValue.Contains("2"))
                    {
                        lbDoc.Items[1].Selected = true;
                        propText += Resx.WeekReport + "; ";
                    }
                    else
                    {
                        lbDoc.Items[1].Selected = false;
                    }
                    if (propertiesValue.Contains("3"))
                    {
                        lbDoc.Items[2].Selected = true;
                        propText += Resx.MonthResume + "; ";
                    }
                    else
                    {
                        lbDoc.Items[2].Selected = false;
                    }
                    if (propertiesValue.Contains("4"))
                    {
                        lbDoc.Items[3].Selected = true;
                        propText += Resx.FaultsAndExceptionsReport + "; ";
                    }
                    else
                    {
                        lbDoc.Items[3].Selected = false;
                    }

                }

                // The caption is written after the selection, so it matches exactly the items this
                // branch selected.
                ASPxDropDownEditProperties.Text = propText;

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeYearExtraHours, StringComparison.OrdinalIgnoreCase))
            {
                // The yearly extra-hours value is a plain integer, and LoadScreen gives it the
                // QuantityOfExtraHours caption with no upper bound.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeYearFaults, StringComparison.OrdinalIgnoreCase))
            {
                // Yearly absences use the same integer format, and ButtonAdd_Click also starts
                // this type at tomorrow's 04:00.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMovimentFailure, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMonthLate, StringComparison.OrdinalIgnoreCase))
            {
                // LoadScreen labels this spin NumberOfDelays, the same caption as the
                // consecutive-lates type.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMarkVacations, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeApproveVacations, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMarkAbsences, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeApproveAbences, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMarkMoviments, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeApproveMoviments, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeReactivation, StringComparison.OrdinalIgnoreCase))
            {
                // LoadScreen captions this spin with the Days resource, and the stored text is
                // read back as an integer.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeAnnuity, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeBirthday, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMonthlyPayment, StringComparison.OrdinalIgnoreCase))
            {
                // This spin is also captioned Days in LoadScreen, and the save starts this type at
                // tomorrow's 04:00.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeUntrainedDays, StringComparison.OrdinalIgnoreCase))
            {
                // This is another Days-captioned spin, read back here exactly as ButtonAdd_Click
                // saved it.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeScheduleFailure, StringComparison.OrdinalIgnoreCase))
            {
              

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeLate, StringComparison.OrdinalIgnoreCase))
            {
                

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeWeekScheduleFailure, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeDocumentsNotFilled, StringComparison.OrdinalIgnoreCase))
            {
                // propText collects the literal field names for the caption, one per id found in
                // the stored list.
                string propText = "";
                // Without the list, no item is selected and the caption below is cleared.
                if (lbDoc != null)
                {
                    // Ids 1 to 13 follow the order of the fixed personal-data items built in
                    // LoadScreen for this type. The captions repeat those item texts literally, so
                    // the two lists must change together.
                    // The stored value is the "id;" list written on save, for example "1;10;". Each
                    // id is tested as a whole item of that list, so id 10 does not also select 1.
                    string[] propIds = propertiesValue.Split(';');
                    // Splitting "1;10;" gives "1", "10" and a trailing empty element from the last
                    // ';', which matches no id. Contains here is the LINQ method on the array, so
                    // it compares whole elements.
                    if (propIds.Contains("1"))
                    {
                        lbDoc.Items[0].Selected = true;
                        propText += "NIF; ";
                    }
                    else
                    {
                        lbDoc.Items[0].Selected = false;
                    }
                    if (propIds.Contains("2"))
                    {
                        lbDoc.Items[1].Selected = true;
                        propText += "CC/BI; ";
                    }
                    else
                    {
                        lbDoc.Items[1].Selected = false;
                    }
                    if (propIds.Contains("3"))
                    {
                        lbDoc.Items[2].Selected = true;
                        propText += "Passaporte; ";
                    }
                    else
                    {
                        lbDoc.Items[2].Selected = false;
                    }
                    if (propIds.Contains("4"))
                    {
                        lbDoc.Items[3].Selected = true;
                        propText += "Morada; ";
                    }
                    else
                    {
                        lbDoc.Items[3].Selected = false;
                    }
                    if (propIds.Contains("5"))
                    {
                        lbDoc.Items[4].Selected = true;
                        propText += "Código-postal; ";
                    }
                    else
                    {
                        lbDoc.Items[4].Selected = false;
                    }
                    if (propIds.Contains("6"))
                    {
                        lbDoc.Items[5].Selected = true;
                        propText += "Telemovel pessoal; ";
                    }
                    else
                    {
                        lbDoc.Items[5].Selected = false;
                    }
                    if (propIds.Contains("7"))
                    {
                        lbDoc.Items[6].Selected = true;
                        propText += "Telemovel empresa; ";
                    }
                    else
                    {
                        lbDoc.Items[6].Selected = false;
                    }
                    if (propIds.Contains("8"))
                    {
                        lbDoc.Items[7].Selected = true;
                        propText += "Telefone pessoal; ";
                    }
                    else
                    {
                        lbDoc.Items[7].Selected = false;
                    }
                    if (propIds.Contains("9"))
                    {
                        lbDoc.Items[8].Selected = true;
                        propText += "Telefone empresa; ";
                    }
                    else
                    {
                        lbDoc.Items[8].Selected = false;
                    }
                    if (propIds.Contains("10"))
                    {
                        lbDoc.Items[9].Selected = true;
                        propText += "Email pessoal; ";
                    }
                    else
                    {
                        lbDoc.Items[9].Selected = false;
                    }
                    if (propIds.Contains("11"))
                    {
                        lbDoc.Items[10].Selected = true;
                        propText += "Email empresa; ";
                    }
                    else
                    {
                        lbDoc.Items[10].Selected = false;
                    }
                    if (propIds.Contains("12"))
                    {
                        lbDoc.Items[11].Selected = true;
                        propText += "NIB; ";
                    }
                    else
                    {
                        lbDoc.Items[11].Selected = false;
                    }
                    // Id 13 is the last item. A stored id above 13 matches none of these tests and
                    // is ignored.
                    if (propIds.Contains("13"))
                    {
                        lbDoc.Items[12].Selected = true;
                        propText += "Segurança Social; ";
                    }
                    else
                    {
                        lbDoc.Items[12].Selected = false;
                    }


                }

                // The caption is written even when the list is missing, and it is then empty.
                ASPxDropDownEditProperties.Text = propText;
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeHomeYears, StringComparison.OrdinalIgnoreCase))
            {
                // LoadScreen captions this spin with fixed Portuguese text and limits it to 0
                // through 9999.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeVisitorRegister, StringComparison.OrdinalIgnoreCase))
            {
              
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeAccessOnUnauthorizedDoors, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeNetworkFailure, StringComparison.OrdinalIgnoreCase))
            {
                // The stored number is the count of minutes named in this type's fixed caption in
                // LoadScreen. The save starts this type at the moment of saving.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeImmediateLate, StringComparison.OrdinalIgnoreCase) || dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule, StringComparison.OrdinalIgnoreCase) || dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule, StringComparison.OrdinalIgnoreCase) || dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeImmediateMovimentFailure, StringComparison.OrdinalIgnoreCase))
            {
               
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeFixedScheduleFailure, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeTemperature, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMovementsWithReasons, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeUnmarkVacations, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMovimentMissing, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeMovementsTasksToBeApproved, StringComparison.OrdinalIgnoreCase))
            {
                // This is a fixed-caption spin limited to 0 through 9999, and the save starts this
                // type at tomorrow's 04:00.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeProofOfLifeApproachingDate, StringComparison.OrdinalIgnoreCase))
            {
                // The value is read as an integer like the others, and LoadScreen limits it to 0
                // through 9999.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);

            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeProofOfLifeSuccess, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeProofOfLifeSuspended, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeVacationsExceeded, StringComparison.OrdinalIgnoreCase))
            {
                
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeTravelBreakYearLimit, StringComparison.OrdinalIgnoreCase))
            {
                // The three travel-break types share the fixed "Número de dias:" caption, the 0 to
                // 9999 range and the tomorrow start.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeTravelBreakDaysWithoutBreak, StringComparison.OrdinalIgnoreCase))
            {
                // This uses the same integer format as the travel-break type above.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
            else if (dtAlert.Rows[0]["idAlertType"].ToString().Equals(Oids.oidAlertsTypeTravelBreakOutsideHomeArea, StringComparison.OrdinalIgnoreCase))
            {
                // This is the last type branch. A stored type that matches none of the branches
                // leaves the property controls as LoadScreen left them.
                ASPxSpinProperties.Value = Convert.ToInt32(propertiesValue);
            }
        }
    }

    /// <summary>
    /// Sets every visible caption from the resource set for the language chosen in the selector. It
    /// runs on every request, so captions follow a language change made on a postback.
    /// </summary>
    private void loadLanguageResources()
    {
        // This call comes first so that every Resx lookup below uses the chosen language.
        setLanguageFromSelect();

        // Captions are reassigned on every request, postbacks included, so any text placed on
        // these controls in an earlier request is replaced here.
        Label28.Text = Resx.Alerts;
        // The leading "*" marks name and type as required. These are the two fields that
        // ButtonAdd_Click checks before saving.
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ASPxCheckBoxEnable.Text = Resx.ActiveM;

        ASPxLabelTime.Text = Resx.TimeAlertWillBeSent;
        ASPxTimeEditTime.ToolTip = Resx.TimeAlertWillBeSentInfo;
        ASPxLabel6.Text = Resx.AlertsSendDate;
        ASPxDateEditDate.ToolTip = Resx.AlertsSendDateInfo;
        ASPxLabel10.Text = Resx.SendToSpecificEmail;
        ASPxTextBoxSpecificEmail.ToolTip = Resx.SendToSpecificEmailInfo;
        ASPxCheckBoxSendEmployees.Text = Resx.SendEmailToEmployeesAssociatedWithTheAlert;
        ASPxCheckBoxSendEmployeesSMS.Text = Resx.SendSMSToEmployeesAssociatedWithAlert;
        ASPxLabel16.Text = Resx.SubjectTemplateToSendEmployees;
        ASPxLabel4.Text = Resx.BodyTemplateToSendEmployees;
        ASPxLabelType.Text = "*" + Resx.AlertType;
        ASPxCheckBoxRepeat.Text = Resx.RepeatAlertOnMoreThanOneDayOfTheWeek;
        ASPxLabelDaysToRepeat.Text = Resx.DaysOfTheWeekTheAlertIsRepeated;
        // This is the generic heading over the property list. When LoadScreen runs later in the
        // same request for a list type, it replaces this heading with Documents or Reports.
        ASPxLabelPropertiesCheck.Text = Resx.AlertProperties;
        ASPxLabelPropertiesCheck.Text = Resx.AlertProperties;

        ASPxLabel11.Text = Resx.SendSMSToASpecificNumber;
        ASPxTextBoxSMS.ToolTip = Resx.SendSMSToASpecificNumberInfo;
        ASPxCheckBoxSendToSuperior.Text = Resx.SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert;
        ASPxCheckBoxSendToSuperiorSMS.Text = Resx.SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert;
        ASPxLabel17.Text = Resx.SubjectTemplateToSendSuperiors;
        ASPxLabel18.Text = Resx.BodyTemplateToSendSuperiors;
        ASPxCheckBoxOneTimeMonth.Text = Resx.SendAlertOnlyOnceAMonth;
        ASPxLabel9.Text = Resx.DayOfMonthAlertWillBeSent;
        // This generic caption over the spin is set first on each request. When LoadScreen runs
        // later in the same request for a spin type, it replaces it with the type's own caption.
        ASPxLabelProperties.Text = Resx.AlertProperties;

        ASPxLabel3.Text = Resx.Departments;

        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;

        ASPxCheckBoxAssociateWithNewEmployees.Text = Resx.AssociateWithNewEmployees;

    }

    /// <summary>
    /// Saves the alert and then rewrites its employee links. The order is: validate name and type,
    /// build properties and start date for the type, store the alert, filter the selected
    /// employees, write the audit entry, then link the employees.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // The name is required. Whitespace-only text passes this check.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            // Nothing has been stored when this warning shows, and the return keeps every later
            // step, the type check included, from running.
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        // With no type chosen, nothing is stored and the per-type branches below are never
        // reached.
        if (ASPxComboBoxType.Value == null)
        {
            // This warning is fixed Portuguese text, not a Resx entry, so it does not follow the
            // chosen language.
            ShowAlertBox("Tem de escolher um tipo de alerta", "Warning", "");
            return;
        }

        // The name is stored exactly as typed, with no trimming. From here on the handler has no
        // try block, so an exception, such as a null spin value on a spin type, leaves the handler
        // without being logged by this page.
        string name = ASPxTextBoxName.Text;
        // The time is taken as the editor's display text, not as a DateTime value.
        string time = ASPxTimeEditTime.Text;
        // The date is read and stored even when the repeat or once-a-month checkbox has disabled
        // the date editor.
        DateTime date = ASPxDateEditDate.Date;
        // These two flags reach the store call as 1 or 0 through Convert.ToInt32, while the other
        // flags are passed as bool.
        bool active = ASPxCheckBoxEnable.Checked;
        bool repeat = ASPxCheckBoxRepeat.Checked;
        // daysToRepeat is built whether or not repeat is checked, so weekdays ticked before repeat
        // was unchecked are still stored.
        string daysToRepeat = string.Empty;

        ASPxListBox lb = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
        if (lb != null)
        {
            // Each selected weekday adds "id;", so Monday and Friday give "2;6;". An empty
            // selection gives an empty string.
            foreach (ListEditItem item in lb.SelectedItems)
            {
                // The values are the texts "1" to "7" set in LoadDays. BindDetails tests them
                // digit by digit when the alert is opened again.
                daysToRepeat += item.Value.ToString() + ";";
            }
        }

        // The employee and superior channel flags and templates are taken as they are shown. A
        // template box may be empty even when its send flag is checked.
        bool sendToEmployees = ASPxCheckBoxSendEmployees.Checked;
        string subjectTemplateEmployees = ASPxTextBoxSubjectEmployee.Text;
        string bodyTemplateEmployees = ASPxMemoBodyEmployee.Text;

     
        bool sendToSuperior = ASPxCheckBoxSendToSuperior.Checked;
        string subjectTemplateSuperior = ASPxTextBoxSubjectSuperior.Text;
        string bodyTemplateSuperior = ASPxMemoBodySuperior.Text;
        // When once-a-month is checked, the time and date editors are disabled on the page, but
        // their values above are still read and stored.
        bool oneTime = ASPxCheckBoxOneTimeMonth.Checked;
        // A null spin value converts to 0.
        int dayOfMonth = Convert.ToInt32(ASPxSpinEditDay.Value);

        // This stays empty for every type that sets nothing below. That matches the empty branches
        // in BindDetails, which read no properties for those types.
        string propertiesValue = "";

        // The base start date is today at 04:00. Each type then shifts it. AddDays(1) gives
        // tomorrow at 04:00, for example a save on the 10th at 15:00 gives the 11th at 04:00.
        // AddYears(100) pushes the first run a century ahead. DateTime.Now starts at the moment of
        // saving. Types that set nothing keep today at 04:00. The value is passed to every
        // employee link.
        DateTime startComputingDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 4, 0, 0);

        // The chain below must list the same type ids as LoadScreen and BindDetails. A type that
        // matches no branch is saved with today's 04:00 and empty properties.
        if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApprovedRejectedInfo, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeConsecutiveFaults, StringComparison.OrdinalIgnoreCase))
        {
            // Tomorrow's 04:00 does not depend on the time of the save: a save at 00:10 or at
            // 23:50 both give the next day at 04:00.
            startComputingDate = startComputingDate.AddDays(1);
            // For spin-based types the properties value is the spin value as text, for example
            // "5". A null spin value throws here.
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeConsecutivesLates, StringComparison.OrdinalIgnoreCase))
        {
            // Consecutive lates follow the same pattern as consecutive absences: tomorrow's 04:00
            // and the spin value as text.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeDayExtraHours, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeDocumentsEnding, StringComparison.OrdinalIgnoreCase))
        {
            // DateTime.Now keeps the exact moment of saving, seconds included, instead of a 04:00
            // boundary.
            startComputingDate = DateTime.Now;
            // This builds "Days=<n>:Documents=", followed by one "id;" per ticked document, for
            // example "Days=30:Documents=1;4;". BindDetails parses exactly this shape.
            propertiesValue = "Days=" + ASPxSpinProperties.Value.ToString() + ":Documents=";

            // The property list is looked up only in the branches that use it. The spin value
            // taken just above becomes the "Days=" part.
            ASPxListBox lbDoc = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
            // The guard tests the weekday list lb, while the loop uses lbDoc.
            if (lb != null)
            {
                // With no document ticked, the stored value ends at "Documents=". BindDetails
                // still splits it into two parts and then selects nothing.
                foreach (ListEditItem item in lbDoc.SelectedItems)
                {
                    propertiesValue += item.Value.ToString() + ";";
                }
            }
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeEmployeesVacationsFaults, StringComparison.OrdinalIgnoreCase))
        {
            // Like the other AddYears(100) types, this one stores no properties, and its first
            // computation lies a century ahead.
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeLateLimite, StringComparison.OrdinalIgnoreCase))
        {
            // LateLimite stores its spin value and starts tomorrow at 04:00.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthExtraHours, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthFaults, StringComparison.OrdinalIgnoreCase))
        {
            // Monthly absences and monthly extra hours both take the tomorrow start and the spin
            // value as text.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypePackageHoursAvailable, StringComparison.OrdinalIgnoreCase))
        {
            // This type stores no properties and starts at the moment of saving.
            startComputingDate = DateTime.Now;
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeReportsAvailaible, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = DateTime.Now;
            // List-based types store only the ticked ids as "id;" pairs, for example "1;3;". No
            // selection stores an empty string.
            propertiesValue = "";

            // LoadScreen filled this list with the report ids "1" to "4" when this type was
            // chosen.
            ASPxListBox lbDoc = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
            if (lb != null)
            {
                foreach (ListEditItem item in lbDoc.SelectedItems)
                {
                    propertiesValue += item.Value.ToString() + ";";
                }
            }
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeYearExtraHours, StringComparison.OrdinalIgnoreCase))
        {
            // Yearly extra hours and yearly absences take the spin value and tomorrow's 04:00.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeYearFaults, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovimentFailure, StringComparison.OrdinalIgnoreCase))
        {
            // This type stores no properties but, unlike the AddYears(100) group, starts tomorrow
            // at 04:00.
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthLate, StringComparison.OrdinalIgnoreCase))
        {
            // This type stores a spin value but leaves the start date at today's 04:00.
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMarkVacations, StringComparison.OrdinalIgnoreCase))
        {
            // Marking vacations starts tomorrow, while the five approval and marking types below
            // are pushed a century ahead.
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApproveVacations, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMarkAbsences, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApproveAbences, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMarkMoviments, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApproveMoviments, StringComparison.OrdinalIgnoreCase))
        {
            // This is the last of those five AddYears(100) branches, and each of them stores empty
            // properties.
            startComputingDate = startComputingDate.AddYears(100);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeReactivation, StringComparison.OrdinalIgnoreCase))
        {
            // The spin value is stored, and the start date is not shifted, so it stays at today's
            // 04:00.
            propertiesValue = ASPxSpinProperties.Value.ToString();

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeAnnuity, StringComparison.OrdinalIgnoreCase))
        {
            // Annuity and birthday store nothing and start tomorrow at 04:00.
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeBirthday, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthlyPayment, StringComparison.OrdinalIgnoreCase))
        {
            // Monthly payment stores the spin value captioned Days and starts tomorrow.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeUntrainedDays, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeScheduleFailure, StringComparison.OrdinalIgnoreCase))
        {
            // The schedule-failure, late and weekly-schedule types store no properties and start
            // tomorrow at 04:00.
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeLate, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeWeekScheduleFailure, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeDocumentsNotFilled, StringComparison.OrdinalIgnoreCase))
        {
            // The start is the moment of saving. The ticked field ids "1" to "13" are joined as
            // "id;" pairs, for example "2;10;".
            startComputingDate = DateTime.Now;
            propertiesValue = "";

            ASPxListBox lbDoc = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
            if (lb != null)
            {
                foreach (ListEditItem item in lbDoc.SelectedItems)
                {
                    propertiesValue += item.Value.ToString() + ";";
                }
            }
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeHomeYears, StringComparison.OrdinalIgnoreCase))
        {
            // Home years stores its spin value, limited to 0 through 9999 by LoadScreen, and
            // starts tomorrow.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeVisitorRegister, StringComparison.OrdinalIgnoreCase))
        {
            // The explicit empty assignment equals the default, so this type stores no properties.
            startComputingDate = DateTime.Now;
            propertiesValue = "";

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeAccessOnUnauthorizedDoors, StringComparison.OrdinalIgnoreCase))
        {
            // This type starts at the moment of saving and stores no properties.
            startComputingDate = DateTime.Now;

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeNetworkFailure, StringComparison.OrdinalIgnoreCase))
        {
            // The spin value here is the minutes figure named in LoadScreen's caption, and the
            // start is the moment of saving.
            startComputingDate = DateTime.Now;
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateLate, StringComparison.OrdinalIgnoreCase) || ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule, StringComparison.OrdinalIgnoreCase) || ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule, StringComparison.OrdinalIgnoreCase) || ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateMovimentFailure, StringComparison.OrdinalIgnoreCase))
        {
            // The four immediate types share one branch: they start at the moment of saving and
            // store no properties.
            startComputingDate = DateTime.Now;

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeFixedScheduleFailure, StringComparison.OrdinalIgnoreCase))
        {
            // Fixed-schedule failures start tomorrow at 04:00 with no properties.
            startComputingDate = startComputingDate.AddDays(1);

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTemperature, StringComparison.OrdinalIgnoreCase))
        {
            // Temperature alerts start at the moment of saving with no properties.
            startComputingDate = DateTime.Now;

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovementsWithReasons, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = DateTime.Now;

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeUnmarkVacations, StringComparison.OrdinalIgnoreCase))
        {
            // Unmarking vacations starts tomorrow at 04:00 with no properties, as marking
            // vacations does.
            startComputingDate = startComputingDate.AddDays(1);

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovimentMissing, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);


        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovementsTasksToBeApproved, StringComparison.OrdinalIgnoreCase))
        {
            // Tasks waiting for approval store the spin day count and start tomorrow.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeProofOfLifeApproachingDate, StringComparison.OrdinalIgnoreCase))
        {
            // Proof-of-life reminders store the spin day count and start tomorrow.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeProofOfLifeSuccess, StringComparison.OrdinalIgnoreCase))
        {
            // Proof-of-life success is pushed a century ahead, while the suspended type below
            // starts tomorrow.
            startComputingDate = startComputingDate.AddYears(100);

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeProofOfLifeSuspended, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeVacationsExceeded, StringComparison.OrdinalIgnoreCase))
        {
            // Vacations exceeded is the last type pushed a century ahead.
            startComputingDate = startComputingDate.AddYears(100);

        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTravelBreakYearLimit, StringComparison.OrdinalIgnoreCase))
        {
            // The three travel-break types store their spin day count and start tomorrow at 04:00.
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTravelBreakDaysWithoutBreak, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }
        else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTravelBreakOutsideHomeArea, StringComparison.OrdinalIgnoreCase))
        {
            startComputingDate = startComputingDate.AddDays(1);
            propertiesValue = ASPxSpinProperties.Value.ToString();
        }

        // The alert is stored before employees are checked. A return of "-1" means the store
        // failed. Any other value is the id of the alert, and that id is used to link employees on
        // insert. The current time is passed as a separate date argument.
        string returnValue = TimeTrackLogic.Logic.DbMethods.newOrUpdateAlerts(idAlerts, ASPxComboBoxType.Value.ToString(), name, time, date, Convert.ToInt32(active), Convert.ToInt32(repeat), daysToRepeat, sendToEmployees, subjectTemplateEmployees, bodyTemplateEmployees, sendToSuperior, subjectTemplateSuperior, bodyTemplateSuperior, oneTime, dayOfMonth, propertiesValue, DateTime.Now, ASPxTextBoxSpecificEmail.Text, ASPxTextBoxSMS.Text,
        ASPxCheckBoxSendEmployeesSMS.Checked, ASPxCheckBoxSendToSuperiorSMS.Checked, ASPxCheckBoxAssociateWithNewEmployees.Checked, ASPxCheckBoxonlySendIfEmployeeHasFingerPrint.Checked, ASPxCheckBoxonlySendOnScheduledTime.Checked, ASPxCheckBoxmergeEmailsIntoOne.Checked);

        // Employee links and the audit entry are written only after a successful store.
        if (returnValue != "-1")
        {
            // The filtered ids go into a one-column table that only the link loops further down
            // read.
            DataTable dtEmployees = new DataTable();
            dtEmployees.Columns.Add("idEmployees", typeof(string));
            // Only selected nodes whose key appears in loggedEmployeeEmployees are kept. Selected
            // department nodes, or employees outside that table, drop out here.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // The node key is placed inside quotes in a DataTable filter expression, so the
                // key must not contain a quote.
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length > 0)
                {
                    // Only keys that passed the filter are added, so the count checked below
                    // counts these and not every selected node.
                    dtEmployees.Rows.Add(node.Key);
                }
            }

            // An empty filtered selection stops here with a warning, before any audit is written
            // and before the old links are deleted.
            if (dtEmployees.Rows.Count == 0)
            {
                // The store call above has already run at this point, so the alert itself is
                // saved. Only the audit and the employee links are skipped.
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }


            // In edit mode the audit lists each changed field as old and new values, using dtAlert
            // as read in BindDetails. dtAlert must therefore still hold the stored row on this
            // postback.
            if (idAlerts != "-1")
            {
                // activeOld gathers the PT entries for every compared field, in the fixed order of
                // the checks below.
                string activeOld = "";
                string PT = "PT";
                // Each changed field appends one "ChangedField" text, formatted with the localized
                // field name, the old value and the new value. Unchanged fields add nothing.
                if (dtAlert.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    // String != is ordinal and case-sensitive, so changing only the case of the
                    // name counts as a change.
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("Name", PT), dtAlert.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                // This type comparison is ordinal and case-sensitive, unlike the case-insensitive
                // type branches above.
                if (dtAlert.Rows[0]["idAlertType"].ToString() != ASPxComboBoxType.Value.ToString())
                {
                    // The old type's caption is looked up in the combo items. This assumes the
                    // stored type id is still one of the listed types.
                    string oldType = ((ListEditItem)ASPxComboBoxType.Items.FindByValue(dtAlert.Rows[0]["idAlertType"].ToString())).Text;
                    // SelectedItem gives the new type's caption. Both captions come from the combo
                    // as it is now.
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("AlertType", PT), oldType, ((ListEditItem)ASPxComboBoxType.SelectedItem).Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["active"]) != ASPxCheckBoxEnable.Checked)
                {
                    // The old value is the raw column text, and the new one is the bool text
                    // "True" or "False", so the two may differ in form.
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("ActiveM", PT), dtAlert.Rows[0]["active"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["repeat"]) != ASPxCheckBoxRepeat.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", PT), dtAlert.Rows[0]["repeat"].ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["oneTimePerMonth"]) != ASPxCheckBoxOneTimeMonth.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendAlertOnlyOnceAMonth", PT), dtAlert.Rows[0]["oneTimePerMonth"].ToString(), ASPxCheckBoxOneTimeMonth.Checked.ToString());
                }

                // The stored time gets today's date, the same as in BindDetails, so only the time
                // of day takes part in the comparison.
                string timeMoment = DateTime.Now.ToString("yyyy-MM-dd") + " " + dtAlert.Rows[0]["time"]?.ToString();
                // A cleared time editor has a null Value, which Convert.ToDateTime turns into
                // DateTime.MinValue, so it counts as changed.
                if (Convert.ToDateTime(timeMoment) != Convert.ToDateTime(ASPxTimeEditTime.Value))
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("TimeAlertWillBeSent", PT), dtAlert.Rows[0]["time"].ToString(), ASPxTimeEditTime.Text);
                }

                // The weekday entry is always appended, with the current caption as both old and
                // new value.
                activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("DaysOfTheWeekTheAlertIsRepeated", PT), ASPxDropDownEditDaysToRepeat.Text, ASPxDropDownEditDaysToRepeat.Text);

                int day = Convert.ToInt32(dtAlert.Rows[0]["dayOfMonth"]);
                // The stored day and the spin's value are compared as text, while the entry shows
                // the spin's Text as the new value.
                if (day.ToString() != ASPxSpinEditDay.Value.ToString())
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("DayOfMonthAlertWillBeSent", PT), day.ToString(), ASPxSpinEditDay.Text);
                }
                // The comparison uses full DateTime values, time part included.
                if (Convert.ToDateTime(dtAlert.Rows[0]["date"]) != ASPxDateEditDate.Date)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("AlertsSendDate", PT), Convert.ToDateTime(dtAlert.Rows[0]["date"]).ToString(), ASPxDateEditDate.Text);
                }

                // The properties caption is always appended in the same way, with the current
                // caption on both sides.
                activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("AlertProperties", PT), ASPxDropDownEditProperties.Text, ASPxDropDownEditProperties.Text);

                // This comparison runs only when the stored properties value is a number, as the
                // spin-based types store it; "id;" lists and "Days=n:Documents=ids" are left out.
                if (int.TryParse(dtAlert.Rows[0]["properties"].ToString(), out _) && Convert.ToInt32(dtAlert.Rows[0]["properties"].ToString()) != Convert.ToInt32(ASPxSpinProperties.Value))
                {
                    // day is reused here to hold the old properties number.
                    day = Convert.ToInt32(dtAlert.Rows[0]["properties"]);
                    // The new value written into the entry is the spin's display Text, not its
                    // Value.
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("AlertProperties", PT), day.ToString(), ASPxSpinProperties.Text);
                }
                // E-mail and SMS targets are compared as plain text, so an added space counts as a
                // change.
                if (dtAlert.Rows[0]["sendToSpecificEmail"].ToString() != ASPxTextBoxSpecificEmail.Text)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendToSpecificEmail", PT), dtAlert.Rows[0]["sendToSpecificEmail"].ToString(), ASPxTextBoxSpecificEmail.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificSMS"].ToString() != ASPxTextBoxSMS.Text)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendSMSToASpecificNumber", PT), dtAlert.Rows[0]["sendToSpecificSMS"].ToString(), ASPxTextBoxSMS.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployees"]) != ASPxCheckBoxSendEmployees.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendEmailToEmployeesAssociatedWithTheAlert", PT), dtAlert.Rows[0]["sendToEmployees"].ToString(), ASPxCheckBoxSendEmployees.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperior"]) != ASPxCheckBoxSendToSuperior.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", PT), dtAlert.Rows[0]["sendToSuperior"].ToString(), ASPxCheckBoxSendToSuperior.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployeesSMS"]) != ASPxCheckBoxSendEmployeesSMS.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendSMSToEmployeesAssociatedWithAlert", PT), dtAlert.Rows[0]["sendToEmployeesSMS"].ToString(), ASPxCheckBoxSendEmployeesSMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperiorSMS"]) != ASPxCheckBoxSendToSuperiorSMS.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", PT), dtAlert.Rows[0]["sendToSuperiorSMS"].ToString(), ASPxCheckBoxSendToSuperiorSMS.Checked.ToString());
                }
                // Template texts are compared in full. Any edit, even whitespace, adds an entry
                // that holds both the whole old text and the whole new text.
                if (dtAlert.Rows[0]["employeesSubjectTemplate"].ToString() != ASPxTextBoxSubjectEmployee.Text)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SubjectTemplateToSendEmployees", PT), dtAlert.Rows[0]["employeesSubjectTemplate"].ToString(), ASPxTextBoxSubjectEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorSubjectTemplate"].ToString() != ASPxTextBoxSubjectSuperior.Text)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("SubjectTemplateToSendSuperiors", PT), dtAlert.Rows[0]["superiorSubjectTemplate"].ToString(), ASPxTextBoxSubjectSuperior.Text);
                }
                if (dtAlert.Rows[0]["employeesBodyTemplate"].ToString() != ASPxMemoBodyEmployee.Text)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("BodyTemplateToSendEmployees", PT), dtAlert.Rows[0]["employeesBodyTemplate"].ToString(), ASPxMemoBodyEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorBodyTemplate"].ToString() != ASPxMemoBodySuperior.Text)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("BodyTemplateToSendSuperiors", PT), dtAlert.Rows[0]["superiorBodyTemplate"].ToString(), ASPxMemoBodySuperior.Text);
                }
                // This is the last compared field, so the entries always follow the same order in
                // each language.
                if (Convert.ToBoolean(dtAlert.Rows[0]["associateWithNewEmployees"]) != ASPxCheckBoxAssociateWithNewEmployees.Checked)
                {
                    activeOld += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("AssociateWithNewEmployees", PT), dtAlert.Rows[0]["associateWithNewEmployees"].ToString(), ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString());
                }

                // The PT record is the "ChangeAlerts" text, a space, and then every changed-field
                // entry joined with no separator.
                string auditRecord = string.Format(Shared.Rm_GetString("ChangeAlerts", PT) + " {0}", activeOld);


                // The EN, FR and ES blocks repeat the PT comparisons exactly, changing only the
                // language of the resource strings. A field added to one block must be added to
                // all four.
                string activeOld_EN = "";
                // Each block uses its own language variable only for Rm_GetString. The compared
                // values are identical in all four.
                string EN = "EN";
                if (dtAlert.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("Name", EN), dtAlert.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtAlert.Rows[0]["idAlertType"].ToString() != ASPxComboBoxType.Value.ToString())
                {
                    // The old type caption comes from the combo, which shows a single name column,
                    // so all four records carry the same type captions.
                    string oldType = ((ListEditItem)ASPxComboBoxType.Items.FindByValue(dtAlert.Rows[0]["idAlertType"].ToString())).Text;
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("AlertType", EN), oldType, ((ListEditItem)ASPxComboBoxType.SelectedItem).Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["active"]) != ASPxCheckBoxEnable.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("ActiveM", EN), dtAlert.Rows[0]["active"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["repeat"]) != ASPxCheckBoxRepeat.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", EN), dtAlert.Rows[0]["repeat"].ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["oneTimePerMonth"]) != ASPxCheckBoxOneTimeMonth.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendAlertOnlyOnceAMonth", EN), dtAlert.Rows[0]["oneTimePerMonth"].ToString(), ASPxCheckBoxOneTimeMonth.Checked.ToString());
                }

                // Each language block rebuilds the time text from DateTime.Now instead of reusing
                // timeMoment.
                string timeMoment_EN = DateTime.Now.ToString("yyyy-MM-dd") + " " + dtAlert.Rows[0]["time"]?.ToString();
                if (Convert.ToDateTime(timeMoment_EN) != Convert.ToDateTime(ASPxTimeEditTime.Value))
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("TimeAlertWillBeSent", EN), dtAlert.Rows[0]["time"].ToString(), ASPxTimeEditTime.Text);
                }

                activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("DaysOfTheWeekTheAlertIsRepeated", EN), ASPxDropDownEditDaysToRepeat.Text, ASPxDropDownEditDaysToRepeat.Text);

                // day is reset from dayOfMonth here because the PT block may have left the old
                // properties number in it.
                day = Convert.ToInt32(dtAlert.Rows[0]["dayOfMonth"]);
                if (day.ToString() != ASPxSpinEditDay.Value.ToString())
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("DayOfMonthAlertWillBeSent", EN), day.ToString(), ASPxSpinEditDay.Text);
                }
                if (Convert.ToDateTime(dtAlert.Rows[0]["date"]) != ASPxDateEditDate.Date)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("AlertsSendDate", EN), Convert.ToDateTime(dtAlert.Rows[0]["date"]).ToString(), ASPxDateEditDate.Text);
                }

                activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("AlertProperties", EN), ASPxDropDownEditProperties.Text, ASPxDropDownEditProperties.Text);

                if (int.TryParse(dtAlert.Rows[0]["properties"].ToString(), out _) && Convert.ToInt32(dtAlert.Rows[0]["properties"].ToString()) != Convert.ToInt32(ASPxSpinProperties.Value))
                {
                    day = Convert.ToInt32(dtAlert.Rows[0]["properties"]);
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("AlertProperties", EN), day.ToString(), ASPxSpinProperties.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificEmail"].ToString() != ASPxTextBoxSpecificEmail.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendToSpecificEmail", EN), dtAlert.Rows[0]["sendToSpecificEmail"].ToString(), ASPxTextBoxSpecificEmail.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificSMS"].ToString() != ASPxTextBoxSMS.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendSMSToASpecificNumber", EN), dtAlert.Rows[0]["sendToSpecificSMS"].ToString(), ASPxTextBoxSMS.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployees"]) != ASPxCheckBoxSendEmployees.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendEmailToEmployeesAssociatedWithTheAlert", EN), dtAlert.Rows[0]["sendToEmployees"].ToString(), ASPxCheckBoxSendEmployees.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperior"]) != ASPxCheckBoxSendToSuperior.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", EN), dtAlert.Rows[0]["sendToSuperior"].ToString(), ASPxCheckBoxSendToSuperior.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployeesSMS"]) != ASPxCheckBoxSendEmployeesSMS.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendSMSToEmployeesAssociatedWithAlert", EN), dtAlert.Rows[0]["sendToEmployeesSMS"].ToString(), ASPxCheckBoxSendEmployeesSMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperiorSMS"]) != ASPxCheckBoxSendToSuperiorSMS.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", EN), dtAlert.Rows[0]["sendToSuperiorSMS"].ToString(), ASPxCheckBoxSendToSuperiorSMS.Checked.ToString());
                }
                if (dtAlert.Rows[0]["employeesSubjectTemplate"].ToString() != ASPxTextBoxSubjectEmployee.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SubjectTemplateToSendEmployees", EN), dtAlert.Rows[0]["employeesSubjectTemplate"].ToString(), ASPxTextBoxSubjectEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorSubjectTemplate"].ToString() != ASPxTextBoxSubjectSuperior.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("SubjectTemplateToSendSuperiors", EN), dtAlert.Rows[0]["superiorSubjectTemplate"].ToString(), ASPxTextBoxSubjectSuperior.Text);
                }
                if (dtAlert.Rows[0]["employeesBodyTemplate"].ToString() != ASPxMemoBodyEmployee.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("BodyTemplateToSendEmployees", EN), dtAlert.Rows[0]["employeesBodyTemplate"].ToString(), ASPxMemoBodyEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorBodyTemplate"].ToString() != ASPxMemoBodySuperior.Text)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("BodyTemplateToSendSuperiors", EN), dtAlert.Rows[0]["superiorBodyTemplate"].ToString(), ASPxMemoBodySuperior.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["associateWithNewEmployees"]) != ASPxCheckBoxAssociateWithNewEmployees.Checked)
                {
                    activeOld_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("AssociateWithNewEmployees", EN), dtAlert.Rows[0]["associateWithNewEmployees"].ToString(), ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString());
                }

                string auditRecord_EN = string.Format(Shared.Rm_GetString("ChangeAlerts", "EN") + " {0}", activeOld_EN);


                // The FR block follows the same field order as PT and EN.
                string activeOld_FR = "";
                string FR = "FR";
                if (dtAlert.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("Name", FR), dtAlert.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtAlert.Rows[0]["idAlertType"].ToString() != ASPxComboBoxType.Value.ToString())
                {
                    string oldType = ((ListEditItem)ASPxComboBoxType.Items.FindByValue(dtAlert.Rows[0]["idAlertType"].ToString())).Text;
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("AlertType", FR), oldType, ((ListEditItem)ASPxComboBoxType.SelectedItem).Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["active"]) != ASPxCheckBoxEnable.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("ActiveM", FR), dtAlert.Rows[0]["active"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["repeat"]) != ASPxCheckBoxRepeat.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", FR), dtAlert.Rows[0]["repeat"].ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["oneTimePerMonth"]) != ASPxCheckBoxOneTimeMonth.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendAlertOnlyOnceAMonth", FR), dtAlert.Rows[0]["oneTimePerMonth"].ToString(), ASPxCheckBoxOneTimeMonth.Checked.ToString());
                }

                string timeMoment_FR = DateTime.Now.ToString("yyyy-MM-dd") + " " + dtAlert.Rows[0]["time"]?.ToString();
                if (Convert.ToDateTime(timeMoment_FR) != Convert.ToDateTime(ASPxTimeEditTime.Value))
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("TimeAlertWillBeSent", FR), dtAlert.Rows[0]["time"].ToString(), ASPxTimeEditTime.Text);
                }

                activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("DaysOfTheWeekTheAlertIsRepeated", FR), ASPxDropDownEditDaysToRepeat.Text, ASPxDropDownEditDaysToRepeat.Text);

                // day is reset again for the same reason: the EN block may have left the
                // properties number in it.
                day = Convert.ToInt32(dtAlert.Rows[0]["dayOfMonth"]);
                if (day.ToString() != ASPxSpinEditDay.Value.ToString())
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("DayOfMonthAlertWillBeSent", FR), day.ToString(), ASPxSpinEditDay.Text);
                }
                if (Convert.ToDateTime(dtAlert.Rows[0]["date"]) != ASPxDateEditDate.Date)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("AlertsSendDate", FR), Convert.ToDateTime(dtAlert.Rows[0]["date"]).ToString(), ASPxDateEditDate.Text);
                }

                activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("AlertProperties", FR), ASPxDropDownEditProperties.Text, ASPxDropDownEditProperties.Text);

                if (int.TryParse(dtAlert.Rows[0]["properties"].ToString(), out _) && Convert.ToInt32(dtAlert.Rows[0]["properties"].ToString()) != Convert.ToInt32(ASPxSpinProperties.Value))
                {
                    day = Convert.ToInt32(dtAlert.Rows[0]["properties"]);
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("AlertProperties", FR), day.ToString(), ASPxSpinProperties.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificEmail"].ToString() != ASPxTextBoxSpecificEmail.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendToSpecificEmail", FR), dtAlert.Rows[0]["sendToSpecificEmail"].ToString(), ASPxTextBoxSpecificEmail.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificSMS"].ToString() != ASPxTextBoxSMS.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendSMSToASpecificNumber", FR), dtAlert.Rows[0]["sendToSpecificSMS"].ToString(), ASPxTextBoxSMS.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployees"]) != ASPxCheckBoxSendEmployees.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendEmailToEmployeesAssociatedWithTheAlert", FR), dtAlert.Rows[0]["sendToEmployees"].ToString(), ASPxCheckBoxSendEmployees.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperior"]) != ASPxCheckBoxSendToSuperior.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", FR), dtAlert.Rows[0]["sendToSuperior"].ToString(), ASPxCheckBoxSendToSuperior.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployeesSMS"]) != ASPxCheckBoxSendEmployeesSMS.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendSMSToEmployeesAssociatedWithAlert", FR), dtAlert.Rows[0]["sendToEmployeesSMS"].ToString(), ASPxCheckBoxSendEmployeesSMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperiorSMS"]) != ASPxCheckBoxSendToSuperiorSMS.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", FR), dtAlert.Rows[0]["sendToSuperiorSMS"].ToString(), ASPxCheckBoxSendToSuperiorSMS.Checked.ToString());
                }
                if (dtAlert.Rows[0]["employeesSubjectTemplate"].ToString() != ASPxTextBoxSubjectEmployee.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SubjectTemplateToSendEmployees", FR), dtAlert.Rows[0]["employeesSubjectTemplate"].ToString(), ASPxTextBoxSubjectEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorSubjectTemplate"].ToString() != ASPxTextBoxSubjectSuperior.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("SubjectTemplateToSendSuperiors", FR), dtAlert.Rows[0]["superiorSubjectTemplate"].ToString(), ASPxTextBoxSubjectSuperior.Text);
                }
                if (dtAlert.Rows[0]["employeesBodyTemplate"].ToString() != ASPxMemoBodyEmployee.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("BodyTemplateToSendEmployees", FR), dtAlert.Rows[0]["employeesBodyTemplate"].ToString(), ASPxMemoBodyEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorBodyTemplate"].ToString() != ASPxMemoBodySuperior.Text)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("BodyTemplateToSendSuperiors", FR), dtAlert.Rows[0]["superiorBodyTemplate"].ToString(), ASPxMemoBodySuperior.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["associateWithNewEmployees"]) != ASPxCheckBoxAssociateWithNewEmployees.Checked)
                {
                    activeOld_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("AssociateWithNewEmployees", FR), dtAlert.Rows[0]["associateWithNewEmployees"].ToString(), ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString());
                }

                // The FR record is the FR "ChangeAlerts" text, a space, and the FR entries.
                string auditRecord_FR = string.Format(Shared.Rm_GetString("ChangeAlerts", "FR") + " {0}", activeOld_FR);

                // The ES block is the fourth and last copy of the comparisons.
                string activeOld_ES = "";
                string ES = "ES";
                if (dtAlert.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("Name", ES), dtAlert.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtAlert.Rows[0]["idAlertType"].ToString() != ASPxComboBoxType.Value.ToString())
                {
                    string oldType = ((ListEditItem)ASPxComboBoxType.Items.FindByValue(dtAlert.Rows[0]["idAlertType"].ToString())).Text;
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("AlertType", ES), oldType, ((ListEditItem)ASPxComboBoxType.SelectedItem).Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["active"]) != ASPxCheckBoxEnable.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("ActiveM", ES), dtAlert.Rows[0]["active"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["repeat"]) != ASPxCheckBoxRepeat.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", ES), dtAlert.Rows[0]["repeat"].ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["oneTimePerMonth"]) != ASPxCheckBoxOneTimeMonth.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendAlertOnlyOnceAMonth", ES), dtAlert.Rows[0]["oneTimePerMonth"].ToString(), ASPxCheckBoxOneTimeMonth.Checked.ToString());
                }

                string timeMoment_ES = DateTime.Now.ToString("yyyy-MM-dd") + " " + dtAlert.Rows[0]["time"]?.ToString();
                if (Convert.ToDateTime(timeMoment_ES) != Convert.ToDateTime(ASPxTimeEditTime.Value))
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("TimeAlertWillBeSent", ES), dtAlert.Rows[0]["time"].ToString(), ASPxTimeEditTime.Text);
                }

                activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("DaysOfTheWeekTheAlertIsRepeated", ES), ASPxDropDownEditDaysToRepeat.Text, ASPxDropDownEditDaysToRepeat.Text);

                // day is reloaded from dayOfMonth once more before the ES comparison.
                day = Convert.ToInt32(dtAlert.Rows[0]["dayOfMonth"]);
                if (day.ToString() != ASPxSpinEditDay.Value.ToString())
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("DayOfMonthAlertWillBeSent", ES), day.ToString(), ASPxSpinEditDay.Text);
                }
                if (Convert.ToDateTime(dtAlert.Rows[0]["date"]) != ASPxDateEditDate.Date)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("AlertsSendDate", ES), Convert.ToDateTime(dtAlert.Rows[0]["date"]).ToString(), ASPxDateEditDate.Text);
                }

                activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("AlertProperties", ES), ASPxDropDownEditProperties.Text, ASPxDropDownEditProperties.Text);

                if (int.TryParse(dtAlert.Rows[0]["properties"].ToString(), out _) && Convert.ToInt32(dtAlert.Rows[0]["properties"].ToString()) != Convert.ToInt32(ASPxSpinProperties.Value))
                {
                    day = Convert.ToInt32(dtAlert.Rows[0]["properties"]);
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("AlertProperties", ES), day.ToString(), ASPxSpinProperties.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificEmail"].ToString() != ASPxTextBoxSpecificEmail.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendToSpecificEmail", ES), dtAlert.Rows[0]["sendToSpecificEmail"].ToString(), ASPxTextBoxSpecificEmail.Text);
                }
                if (dtAlert.Rows[0]["sendToSpecificSMS"].ToString() != ASPxTextBoxSMS.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendSMSToASpecificNumber", ES), dtAlert.Rows[0]["sendToSpecificSMS"].ToString(), ASPxTextBoxSMS.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployees"]) != ASPxCheckBoxSendEmployees.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendEmailToEmployeesAssociatedWithTheAlert", ES), dtAlert.Rows[0]["sendToEmployees"].ToString(), ASPxCheckBoxSendEmployees.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperior"]) != ASPxCheckBoxSendToSuperior.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", ES), dtAlert.Rows[0]["sendToSuperior"].ToString(), ASPxCheckBoxSendToSuperior.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToEmployeesSMS"]) != ASPxCheckBoxSendEmployeesSMS.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendSMSToEmployeesAssociatedWithAlert", ES), dtAlert.Rows[0]["sendToEmployeesSMS"].ToString(), ASPxCheckBoxSendEmployeesSMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["sendToSuperiorSMS"]) != ASPxCheckBoxSendToSuperiorSMS.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert", ES), dtAlert.Rows[0]["sendToSuperiorSMS"].ToString(), ASPxCheckBoxSendToSuperiorSMS.Checked.ToString());
                }
                if (dtAlert.Rows[0]["employeesSubjectTemplate"].ToString() != ASPxTextBoxSubjectEmployee.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SubjectTemplateToSendEmployees", ES), dtAlert.Rows[0]["employeesSubjectTemplate"].ToString(), ASPxTextBoxSubjectEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorSubjectTemplate"].ToString() != ASPxTextBoxSubjectSuperior.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("SubjectTemplateToSendSuperiors", ES), dtAlert.Rows[0]["superiorSubjectTemplate"].ToString(), ASPxTextBoxSubjectSuperior.Text);
                }
                if (dtAlert.Rows[0]["employeesBodyTemplate"].ToString() != ASPxMemoBodyEmployee.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("BodyTemplateToSendEmployees", ES), dtAlert.Rows[0]["employeesBodyTemplate"].ToString(), ASPxMemoBodyEmployee.Text);
                }
                if (dtAlert.Rows[0]["superiorBodyTemplate"].ToString() != ASPxMemoBodySuperior.Text)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("BodyTemplateToSendSuperiors", ES), dtAlert.Rows[0]["superiorBodyTemplate"].ToString(), ASPxMemoBodySuperior.Text);
                }
                if (Convert.ToBoolean(dtAlert.Rows[0]["associateWithNewEmployees"]) != ASPxCheckBoxAssociateWithNewEmployees.Checked)
                {
                    activeOld_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("AssociateWithNewEmployees", ES), dtAlert.Rows[0]["associateWithNewEmployees"].ToString(), ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString());
                }

                string auditRecord_ES = string.Format(Shared.Rm_GetString("ChangeAlerts", "ES") + " {0}", activeOld_ES);

                // The update audit uses its own action id, and the user id from the authentication
                // parameters, not loggedIdUser.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, auditRecord, auditRecord_EN, auditRecord_FR, auditRecord_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");



                // The existing links are removed and then recreated. Every selected employee gets
                // the new start date, and employees no longer selected lose the alert.
                TimeTrackLogic.Logic.DbMethods.deleteEmployeesAlerts(idAlerts);
                // Links are recreated from the filtered table, each with the start date chosen for
                // the type.
                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {
                    // The link uses idAlerts, the edited alert's id, rather than returnValue.
                    TimeTrackLogic.Logic.DbMethods.AddEmployeesAlerts(dtEmployees.Rows[i]["idEmployees"].ToString(), idAlerts, startComputingDate);
                }
                // The success box sends the user back to the alert list.
                ShowAlertBox(Resx.AlertUpdatedSuccessfully, "Success", "ListAlerts.aspx");
            }
            else
            {
                // The flags text lists the localized names of the checked options, each followed
                // by ";". It is appended with no separator after the last field.
                string flags = "";
                // PT here is only the language code passed to Rm_GetString.
                string PT = "PT";
                // Only checked options add a name. With none checked, flags is empty and the
                // record ends with the associate-with-new-employees value.
                if (ASPxCheckBoxEnable.Checked) { flags += Shared.Rm_GetString("ActiveM", PT) + ";"; }
                if (ASPxCheckBoxRepeat.Checked) { flags += Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", PT) + ";"; }
                if (ASPxCheckBoxOneTimeMonth.Checked) { flags += Shared.Rm_GetString("SendAlertOnlyOnceAMonth", PT) + ";"; }

                // The new-alert audit is the "NewAlerts" text followed by the form values in a
                // fixed order, separated by " ; ". One field is always left blank (the " ;  ; "
                // pair).
                string auditRecord = string.Format(Shared.Rm_GetString("NewAlerts", PT) + " {0}", name + " ; " + ASPxComboBoxType.SelectedItem.Text + " ; " + ddNodes.Text + " ; " +
                 ASPxTimeEditTime.Text + " ; " + ASPxDropDownEditDaysToRepeat.Text + " ; " + ASPxSpinEditDay.Text + " ; " + ASPxDateEditDate.Text + " ; " +
                 ASPxDropDownEditProperties.Text + " ; " + ASPxSpinProperties.Text + " ; " + ASPxTextBoxSpecificEmail.Text + " ; " + ASPxTextBoxSMS.Text + " ; " + ASPxCheckBoxSendEmployees.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperior.Checked.ToString() + " ; " + ASPxCheckBoxSendEmployeesSMS.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperiorSMS.Checked.ToString() + " ; " + ASPxTextBoxSubjectEmployee.Text + " ; " + ASPxTextBoxSubjectSuperior.Text + " ; " + ASPxMemoBodyEmployee.Text + " ; " + ASPxMemoBodySuperior.Text + " ;  ; " + ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString()
                + flags);




                // flags is reset so that the PT names do not carry into the EN record.
                flags = "";
                string EN = "EN";
                if (ASPxCheckBoxEnable.Checked) { flags += Shared.Rm_GetString("ActiveM", EN) + ";"; }
                if (ASPxCheckBoxRepeat.Checked) { flags += Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", EN) + ";"; }
                if (ASPxCheckBoxOneTimeMonth.Checked) { flags += Shared.Rm_GetString("SendAlertOnlyOnceAMonth", EN) + ";"; }

                string auditRecord_EN = string.Format(Shared.Rm_GetString("NewAlerts", "EN") + " {0}", name + " ; " + ASPxComboBoxType.SelectedItem.Text + " ; " + ddNodes.Text + " ; " +
                 ASPxTimeEditTime.Text + " ; " + ASPxDropDownEditDaysToRepeat.Text + " ; " + ASPxSpinEditDay.Text + " ; " + ASPxDateEditDate.Text + " ; " +
                 ASPxDropDownEditProperties.Text + " ; " + ASPxSpinProperties.Text + " ; " + ASPxTextBoxSpecificEmail.Text + " ; " + ASPxTextBoxSMS.Text + " ; " + ASPxCheckBoxSendEmployees.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperior.Checked.ToString() + " ; " + ASPxCheckBoxSendEmployeesSMS.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperiorSMS.Checked.ToString() + " ; " + ASPxTextBoxSubjectEmployee.Text + " ; " + ASPxTextBoxSubjectSuperior.Text + " ; " + ASPxMemoBodyEmployee.Text + " ; " + ASPxMemoBodySuperior.Text + " ;  ; " + ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString()
                + flags);




                // flags is reset again before the FR record.
                flags = "";
                string FR = "FR";
                if (ASPxCheckBoxEnable.Checked) { flags += Shared.Rm_GetString("ActiveM", FR) + ";"; }
                if (ASPxCheckBoxRepeat.Checked) { flags += Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", FR) + ";"; }
                if (ASPxCheckBoxOneTimeMonth.Checked) { flags += Shared.Rm_GetString("SendAlertOnlyOnceAMonth", FR) + ";"; }

                string auditRecord_FR = string.Format(Shared.Rm_GetString("NewAlerts", "FR") + " {0}", name + " ; " + ASPxComboBoxType.SelectedItem.Text + " ; " + ddNodes.Text + " ; " +
                 ASPxTimeEditTime.Text + " ; " + ASPxDropDownEditDaysToRepeat.Text + " ; " + ASPxSpinEditDay.Text + " ; " + ASPxDateEditDate.Text + " ; " +
                 ASPxDropDownEditProperties.Text + " ; " + ASPxSpinProperties.Text + " ; " + ASPxTextBoxSpecificEmail.Text + " ; " + ASPxTextBoxSMS.Text + " ; " + ASPxCheckBoxSendEmployees.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperior.Checked.ToString() + " ; " + ASPxCheckBoxSendEmployeesSMS.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperiorSMS.Checked.ToString() + " ; " + ASPxTextBoxSubjectEmployee.Text + " ; " + ASPxTextBoxSubjectSuperior.Text + " ; " + ASPxMemoBodyEmployee.Text + " ; " + ASPxMemoBodySuperior.Text + " ;  ; " + ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString()
                + flags);


                // ES is built the same way as PT, EN and FR, from the same controls.
                string auditRecord_ES = "";
                string ES = "ES";

                // The ES flags are rebuilt from scratch, just like the other three.
                flags = "";
                if (ASPxCheckBoxEnable.Checked) { flags += Shared.Rm_GetString("ActiveM", ES) + ";"; }
                if (ASPxCheckBoxRepeat.Checked) { flags += Shared.Rm_GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", ES) + ";"; }
                if (ASPxCheckBoxOneTimeMonth.Checked) { flags += Shared.Rm_GetString("SendAlertOnlyOnceAMonth", ES) + ";"; }

                auditRecord_ES = string.Format(Shared.Rm_GetString("NewAlerts", "ES") + " {0}", name + " ; " + ASPxComboBoxType.SelectedItem.Text + " ; " + ddNodes.Text + " ; " +
                 ASPxTimeEditTime.Text + " ; " + ASPxDropDownEditDaysToRepeat.Text + " ; " + ASPxSpinEditDay.Text + " ; " + ASPxDateEditDate.Text + " ; " +
                 ASPxDropDownEditProperties.Text + " ; " + ASPxSpinProperties.Text + " ; " + ASPxTextBoxSpecificEmail.Text + " ; " + ASPxTextBoxSMS.Text + " ; " + ASPxCheckBoxSendEmployees.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperior.Checked.ToString() + " ; " + ASPxCheckBoxSendEmployeesSMS.Checked.ToString() + " ; " + ASPxCheckBoxSendToSuperiorSMS.Checked.ToString() + " ; " + ASPxTextBoxSubjectEmployee.Text + " ; " + ASPxTextBoxSubjectSuperior.Text + " ; " + ASPxMemoBodyEmployee.Text + " ; " + ASPxMemoBodySuperior.Text + " ;  ; " + ASPxCheckBoxAssociateWithNewEmployees.Checked.ToString()
                + flags);


                // The insert audit uses a third action id, separate from visit and update.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, auditRecord, auditRecord_EN, auditRecord_FR, auditRecord_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // Each kept employee is linked once, all with the same start date.
                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {
                    // New links use the id returned by the store call, because idAlerts is still
                    // "-1".
                    TimeTrackLogic.Logic.DbMethods.AddEmployeesAlerts(dtEmployees.Rows[i]["idEmployees"].ToString(), returnValue, startComputingDate);
                }
                ShowAlertBox(Resx.AlertAddedSuccessfully, "Success", "ListAlerts.aspx");
            }
        }
        else
        {
            // A failed store shows the add or update error that matches the mode, and writes
            // neither audit nor links.
            if (idAlerts != "-1")
            {
                // In edit mode a failed store shows the update error, and the form keeps what the
                // user entered.
                ShowAlertBox(Resx.ErrorUpdatingAlert, "Error", "");
            }
            else
            {
                // In add mode nothing has been linked and no audit has been written.
                ShowAlertBox(Resx.ErrorAddingAlert, "Error", "");
            }
        }
    }

    /// <summary>
    /// The "~" path resolves from the application root, whatever folder this page sits in.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Leaves without saving. Nothing entered on the form is kept.
        Page.Response.Redirect("~/Alerts/ListAlerts.aspx");
    }

    /// <summary>
    /// The caption is replaced, not appended, so after several clicks it holds only the last
    /// clicked node's text.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        // This shows only the clicked node's text. BindDetails instead shows all selected names
        // joined by commas.
        ddNodes.Text = e.Node.Text;
    }

    /// <summary>
    /// When the new type uses the property list, LoadScreen clears and refills it, so earlier ticks
    /// in that list are lost.
    /// </summary>
    protected void ASPxComboBoxType_ValueChanged(object sender, EventArgs e)
    {
        // A type change reconfigures the property controls and also clears the repeat and
        // once-a-month checkboxes.
        LoadScreen();
    }

    /// <summary>
    /// This method enables the property spin and/or the property list to match the chosen type,
    /// sets their captions, and fills the list for list-based types. Every type id here must match
    /// the branches in BindDetails and ButtonAdd_Click. With no type chosen, only the two
    /// checkboxes are cleared.
    /// </summary>
    private void LoadScreen()
    {
        // An exception in any branch is logged, and the two checkbox resets at the end are then
        // skipped.
        try
        {
            if (ASPxComboBoxType.Value != null)
            {
                // Types with no properties disable both controls. Values left in them stay, but
                // ButtonAdd_Click stores nothing for these types.
                if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApprovedRejectedInfo, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeConsecutiveFaults, StringComparison.OrdinalIgnoreCase))
                {
                    // The list is disabled here, but items left from an earlier list type stay in
                    // place.
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.NumberOfAbsences;
                    ASPxSpinProperties.MinValue = 0;
                    // In DevExpress, a spin edit with MinValue and MaxValue both 0 has no range
                    // limit. These types therefore accept any number, while the types further down
                    // cap input at 0 to 9999.
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeConsecutivesLates, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.NumberOfDelays;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeDayExtraHours, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.NumberOfExtraHours;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeDocumentsEnding, StringComparison.OrdinalIgnoreCase))
                {
                    // The spin is set up first for the day count, and the list is enabled and
                    // filled after it.
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.DaysToExpire;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;

                    // The document-expiry type uses both controls: the spin holds the number of
                    // days and the list holds the document kinds.
                    ASPxDropDownEditProperties.Enabled = true;
                    // ASPxLabelPropertiesCheck is the heading over the list, separate from
                    // ASPxLabelProperties over the spin.
                    ASPxLabelPropertiesCheck.Text = Resx.Documents;
                    // The list sits inside the drop-down template and is found by id, the same way
                    // BindDetails and ButtonAdd_Click find it.
                    ASPxListBox lb = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
                    if (lb != null)
                    {
                        // The list is cleared and refilled on each type change. Earlier selections
                        // are lost, and the items follow this type's id order.
                        lb.Items.Clear();

                        DataTable dtTable = new DataTable();
                        dtTable.Columns.Add("id", typeof(string));
                        dtTable.Columns.Add("name", typeof(string));

                        // Ids 1 to 7 are saved in "Documents=" and read back by BindDetails at
                        // index id-1.
                        dtTable.Rows.Add(1, Resx.Contracts);
                        dtTable.Rows.Add(2, Resx.Competencies);
                        dtTable.Rows.Add(3, Resx.ProfessionalCategory);
                        dtTable.Rows.Add(4, Resx.Exam);
                        dtTable.Rows.Add(5, Resx.OperationalSkills);
                        dtTable.Rows.Add(6, Resx.Documents);
                        dtTable.Rows.Add(7, Resx.DocumentDelivered);


                        lb.DataSource = dtTable;
                        lb.ValueField = "id";
                        lb.TextField = "name";
                        lb.DataBind();
                    }
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeEmployeesVacationsFaults, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeLateLimite, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.LimitDelays;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthExtraHours, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.QuantityOfExtraHours;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthFaults, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.NumberOfAbsences;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypePackageHoursAvailable, StringComparison.OrdinalIgnoreCase))
                {
                    // Package hours have no properties, so both controls are disabled.
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeReportsAvailaible, StringComparison.OrdinalIgnoreCase))
                {
                    // Reports use only the list, so the spin is disabled, and its caption keeps
                    // whatever text it had.
                    ASPxSpinProperties.Enabled = false;

                    ASPxDropDownEditProperties.Enabled = true;
                    ASPxLabelPropertiesCheck.Text = Resx.Reports;
                    ASPxListBox lb = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
                    if (lb != null)
                    {
                        // Clearing before the refill leaves exactly four items, in the order that
                        // BindDetails indexes.
                        lb.Items.Clear();

                        DataTable dtTable = new DataTable();
                        dtTable.Columns.Add("id", typeof(string));
                        dtTable.Columns.Add("name", typeof(string));

                        // Report ids 1 to 4 are saved as "id;" and read back at index id-1.
                        dtTable.Rows.Add(1, Resx.ReportDailySummary);
                        dtTable.Rows.Add(2, Resx.WeekReport);
                        dtTable.Rows.Add(3, Resx.MonthResume);
                        dtTable.Rows.Add(4, Resx.FaultsAndExceptionsReport);

                        lb.DataSource = dtTable;
                        lb.ValueField = "id";
                        lb.TextField = "name";
                        lb.DataBind();
                    }
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeYearExtraHours, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.QuantityOfExtraHours;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeYearFaults, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.NumberOfAbsences;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovimentFailure, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;


                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthLate, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.NumberOfDelays;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;


                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMarkVacations, StringComparison.OrdinalIgnoreCase))
                {
                    // This type and the five after it store no properties.
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApproveVacations, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMarkAbsences, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApproveAbences, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMarkMoviments, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeApproveMoviments, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeReactivation, StringComparison.OrdinalIgnoreCase))
                {
                    // Reactivation, monthly payment and untrained days share the Days caption and
                    // have no upper bound.
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.Days;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeAnnuity, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeBirthday, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMonthlyPayment, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.Days;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeUntrainedDays, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = Resx.Days;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeScheduleFailure, StringComparison.OrdinalIgnoreCase))
                {
                    // The schedule-failure, late and weekly-schedule types that follow have no
                    // properties.
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeLate, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeWeekScheduleFailure, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeDocumentsNotFilled, StringComparison.OrdinalIgnoreCase))
                {
                    // This branch sets only the list, so the spin keeps whatever enabled state was
                    // left on it before.
                    ASPxDropDownEditProperties.Enabled = true;
                    ASPxLabelPropertiesCheck.Text = Resx.Documents;
                    ASPxListBox lb = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
                    if (lb != null)
                    {
                        // The thirteen items are rebuilt on each type change, in the id order that
                        // BindDetails indexes.
                        lb.Items.Clear();

                        DataTable dtTable = new DataTable();
                        dtTable.Columns.Add("id", typeof(string));
                        dtTable.Columns.Add("name", typeof(string));

                        // These captions are literal, not resources. BindDetails repeats the same
                        // strings when it rebuilds the caption.
                        dtTable.Rows.Add(1, "NIF");
                        dtTable.Rows.Add(2, "CC/BI");
                        dtTable.Rows.Add(3, "Passaporte");
                        dtTable.Rows.Add(4, "Morada");
                        dtTable.Rows.Add(5, "Código-postal");
                        dtTable.Rows.Add(6, "Telemovel pessoal");
                        dtTable.Rows.Add(7, "Telemovel empresa");
                        dtTable.Rows.Add(8, "Telefone pessoal");
                        dtTable.Rows.Add(9, "Telefone empresa");
                        dtTable.Rows.Add(10, "Email pessoal");
                        dtTable.Rows.Add(11, "Email empresa");
                        dtTable.Rows.Add(12, "NIB");
                        dtTable.Rows.Add(13, "Segurança Social");


                        lb.DataSource = dtTable;
                        lb.ValueField = "id";
                        lb.TextField = "name";
                        lb.DataBind();
                    }
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeHomeYears, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    // This caption is fixed Portuguese text rather than a Resx entry, so it does
                    // not change with the selected language.
                    ASPxLabelProperties.Text = "Número de anos de casa:";
                    ASPxSpinProperties.MinValue = 0;
                    // These types limit the spin to 0 through 9999.
                    ASPxSpinProperties.MaxValue = 9999;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeVisitorRegister, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeAccessOnUnauthorizedDoors, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeNetworkFailure, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    // This is another fixed-text caption. The number entered is the minutes value
                    // that ButtonAdd_Click stores as the properties text.
                    ASPxLabelProperties.Text = "Número de minutos para considerar falha de comunicação:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateLate, StringComparison.OrdinalIgnoreCase) || ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateWhenMovementsOutsideSchedule, StringComparison.OrdinalIgnoreCase) || ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateWhenMissingMovementsOnSchedule, StringComparison.OrdinalIgnoreCase) || ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeImmediateMovimentFailure, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeFixedScheduleFailure, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTemperature, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovementsWithReasons, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeUnmarkVacations, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovimentMissing, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeMovementsTasksToBeApproved, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = "Número de dias com movimentos por aprovar:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeProofOfLifeApproachingDate, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = "Número de dias de antecedência:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeProofOfLifeSuccess, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeProofOfLifeSuspended, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeVacationsExceeded, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = false;
                    

                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTravelBreakYearLimit, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    // The three travel-break types set the same fixed caption and the 0 to 9999
                    // range.
                    ASPxLabelProperties.Text = "Número de dias:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTravelBreakDaysWithoutBreak, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = "Número de dias:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                }
                else if (ASPxComboBoxType.Value.ToString().Equals(Oids.oidAlertsTypeTravelBreakOutsideHomeArea, StringComparison.OrdinalIgnoreCase))
                {
                    ASPxDropDownEditProperties.Enabled = false;
                    ASPxSpinProperties.Enabled = true;
                    ASPxLabelProperties.Text = "Número de dias:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                }
            }
            // These run after every type branch, so choosing or reloading a type always turns off
            // weekly repeat and once-a-month. BindDetails sets them again afterwards.
            ASPxCheckBoxRepeat.Checked = false;
            ASPxCheckBoxOneTimeMonth.Checked = false;
        }
        catch (Exception exception)
        {
            // A failure in any branch skips the checkbox resets above, so repeat and once-a-month
            // keep their previous state.
            time.track.utils.Shared.Log.Error("", exception);
        }
    }

    /// <summary>
    /// Weekly repeat and a single send date exclude each other: checking repeat enables the weekday
    /// picker and disables the date.
    /// </summary>
    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Only these two editors respond here. The once-a-month checkbox, the time editor and
            // the day spin are left as they are.
            ASPxDropDownEditDaysToRepeat.Enabled = ASPxCheckBoxRepeat.Checked;
            ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;
            // LoadDays leaves a full list alone, so the weekday selection survives this postback.
            LoadDays();
        }
        catch (Exception exception)
        {
            time.track.utils.Shared.Log.Error("", exception);
        }
    }

    /// <summary>
    /// Once-a-month replaces the time, date and weekday settings with the day-of-month spin.
    /// Checking it also disables the repeat checkbox itself.
    /// </summary>
    protected void ASPxCheckBoxOneTimeMonth_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Checking once-a-month disables repeat but does not uncheck it, so a repeat flag
            // checked earlier is still saved.
            ASPxCheckBoxRepeat.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxDropDownEditDaysToRepeat.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxTimeEditTime.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxDateEditDate.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            // The day spin is the only editor that checking enables. Unchecking reverses every
            // assignment above.
            ASPxSpinEditDay.Enabled = ASPxCheckBoxOneTimeMonth.Checked;
            LoadDays();
        }
        catch (Exception exception)
        {
            time.track.utils.Shared.Log.Error("", exception);
        }
    }

    protected void listBoxDaysToRepeat_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
