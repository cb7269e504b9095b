/*
 * Lets a user pick employees from a department tree and a date range, lists their overtime records
 * in a grid, edits approval, compensation, fundament and notes in memory, and writes them back
 * with an audit trail. Page_Load checks the session and access rights and binds the tree on every
 * request. On the first GET it builds the empty workRes2 table; later requests only rebind the
 * grid to workRes2, so the page relies on that table keeping its rows between requests.
 * ButtonRefreshData_Click fills workRes2 from the database. The grid's RowUpdating handler and the
 * toggle button change it only in memory. ASPxButtonSave_Click compares each row with a fresh
 * database read, then writes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.logic.Resources.Localization;
using System.Data.SqlClient;
using time.track.utils.Shared;


public class Employees_EmployeeOvertimeSummaryDetails : BasePage
{
    /// <summary>
    /// The employee tree sits inside the ddNodes dropdown's template, so it is not wired as a page
    /// control and is looked up by ID in Page_Load.
    /// </summary>
    ASPxTreeList TreeDeps;
    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonConsult;
    /// <summary>
    /// Grid that shows workRes2; its edits are applied to workRes2 by RowUpdating, never straight
    /// to a data source.
    /// </summary>
    protected ASPxGridView ASPxGridViewSequentialScales;
    protected ASPxButton ASPxButtonDeleteBreak;
    protected ASPxButton ASPxButtonSave;

    /// <summary>
    /// InitializeComponent runs before base.OnInit so that Page_Load is attached to Load before the
    /// base page finishes its own init.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing logic object means no usable login state, so the user is sent
        // to the login page and nothing else on the page runs.
        if (Session.IsNewSession || this.TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        if (TreeDeps == null)
        {
            // Found inside the dropdown by its ID; a page object is new on each request, so this
            // lookup happens every time.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // The tree is bound on every request, postbacks included, so GetSelectedNodes in the
        // refresh handler reads a bound tree.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Runs before the access check, so even the denial alert is shown after the page's texts
        // have been set in the session's language.
        loadLanguageResources();

        //  Validation if the user has access to the page
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalOvertimeSummaryDetails))
        {
            // Shows a warning and returns, so none of the first-load work or grid binding happens
            // for users without this function.
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // First GET only: expand the tree, restore the employee selection, record the page view in
        // the audit and the log, and build the empty result table.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            // The audit entry is kept in four languages (PT, EN, FR, ES), each built from the same
            // two resource keys.
            String ActionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("DetailsOvertimeSummary", "PT"));
            String ActionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("DetailsOvertimeSummary", "EN"));
            String ActionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("DetailsOvertimeSummary", "FR"));
            String ActionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("DetailsOvertimeSummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ActionPT, ActionEN, ActionFR, ActionES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            LoadInitialData();
        }

        if (IsCallback || IsPostBack)
        {
            // A grid's DataSource is not kept between requests, so each postback or callback binds
            // it again to the in-memory table before event handlers run.
            ASPxGridViewSequentialScales.DataSource = workRes2;
            ASPxGridViewSequentialScales.DataBind();

        }

    }
    private void LoadInitialData()
    {
        // Defines the 13-column schema that ButtonRefreshData_Click fills in this exact order.
        // extraHours is text, not a number, because ASPxButtonSave_Click splits it on ':' to
        // rebuild hours and minutes.
        workRes2 = new DataTable();
        workRes2.Columns.Add("idEmployee", typeof(string));
        workRes2.Columns.Add("idWorkResume", typeof(string));
        workRes2.Columns.Add("idWorkResumeExtraHours", typeof(string));
        workRes2.Columns.Add("number", typeof(string));
        workRes2.Columns.Add("name", typeof(string));
        workRes2.Columns.Add("depName", typeof(string));
        workRes2.Columns.Add("extraStart", typeof(DateTime));
        workRes2.Columns.Add("extraEnd", typeof(DateTime));
        workRes2.Columns.Add("extraHours", typeof(string));
        workRes2.Columns.Add("extraHoursApproved", typeof(bool));
        workRes2.Columns.Add("compensation", typeof(string));
        workRes2.Columns.Add("fundament", typeof(string));
        workRes2.Columns.Add("validationObs", typeof(string));


        // The date editors start from the stored filter dates, so a return to the page shows the
        // last range used.
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;

        // The first press of the toggle button approves every row.
        this.selectAll2 = true;

    }

    protected void ButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // Every row gets the same approval value, so the button works as select-all or
            // clear-all over the whole result set, not only the visible page.
            for (int i = 0; i < workRes2.Rows.Count; i++)
            {

                workRes2.Rows[i]["extraHoursApproved"] = this.selectAll2;


                String idWorkResumeExtraHours = workRes2.Rows[i]["idWorkResumeExtraHours"].ToString();
                var extraHours = workRes2.Rows[i]["extraHours"].ToString().Split(':');
                DateTime ExtraHours = new DateTime(1800, 1, 1, Convert.ToInt32(extraHours[0]), Convert.ToInt32(extraHours[1]), Convert.ToInt32(extraHours[1]), 0);

                if (extraHours.Length > 1)
                {
                    ExtraHours = new DateTime(1800, 1, 1, Convert.ToInt32(extraHours[0]), Convert.ToInt32(extraHours[1]), 0);
                }

            }
            // Flips the flag for the next press. If selectAll2 is true, one press approves all
            // rows and sets it false, and the next press clears all approvals.
            this.selectAll2 = !this.selectAll2;

            ASPxGridViewSequentialScales.DataSource = workRes2;
            ASPxGridViewSequentialScales.DataBind();


        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error: " + ex.Message, ex);
        }



    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Leaves the page without saving; edits held in workRes2 are not written.
        this.Page.Response.Redirect("ConsultSequentialScales.aspx");
    }

    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        // Rebuilt from scratch on each query, so it holds only the employees of the current
        // selection.
        ListEmployeesSelected = new List<String>();
        // The range is stored before the query so that ASPxButtonSave_Click later re-reads the
        // same window from the database.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        // The audit text records the tree's display text and both dates as typed in the editors.
        string ActionPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("OvertimeSummary", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ActionEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("OvertimeSummary", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ActionFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("OvertimeSummary", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ActionES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("OvertimeSummary", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ActionPT, ActionEN, ActionFR, ActionES, loggedIdUser, "Portal");


        try
        {
            if (workRes2 != null)
            {
                // Rows are cleared but the columns are kept, so the schema built in
                // LoadInitialData stays valid.
                workRes2.Rows.Clear();
            }

            DataTable dt = new DataTable();

            dt.Columns.Add("idEmployees", typeof(string));
            dt.Columns.Add("number", typeof(int));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("department", typeof(string));
            String idEmployees = "";
            // Builds the quoted, comma-separated id list for the query. For keys A and B it
            // becomes 'A', 'B'. Every selected node's key goes into that list, even one not found
            // among loggedEmployeeEmployees.
            foreach (var node in TreeDeps.GetSelectedNodes())

            {
                if (idEmployees != "")
                {
                    idEmployees += ", ";
                }
                idEmployees += string.Format("'{0}'", node.Key);
                // Only nodes that match an employee in loggedEmployeeEmployees count as
                // selections; a department node or an unknown key adds nothing to dt or
                // ListEmployeesSelected.
                var emplt = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                if (emplt.Length != 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    dt.Rows.Add(new object[] { node.Key, Convert.ToInt32(emplt[0]["number"]), emplt[0]["name"].ToString(), emplt[0]["department"].ToString() });
                }
            }

            // dt serves only as this count; when no selected node matched an employee, the user is
            // warned and no query runs.
            if (dt.Rows.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // The end bound is pushed to the last second of the chosen end day: end day D becomes
            // D plus one day minus one second, which is 23:59:59 on D.
            DataTable dtEmployee = this.TimeTrackLogic.Logic.DbMethods.GetWorkResumeExtraHoursDetails(idEmployees, StartDateFilters.Date, EndDateFilters.Date.AddDays(1).AddSeconds(-1), false);

            foreach (DataRow k in dtEmployee.Rows)
            {
                String idEmployee = k["idEmployee"].ToString();
                String idWorkResume = k["idWorkResume"].ToString();
                String idWorkResumeExtraHours = k["idWorkResumeExtraHours"].ToString();
                DateTime extraStart = Convert.ToDateTime(k["extraStart"]);
                DateTime extraEnd = Convert.ToDateTime(k["extraEnd"]);
                int number = Convert.ToInt32(k["number"]);
                String name = k["emplName"].ToString();
                String department = k["depName"].ToString();
                bool extraHoursAproved = Convert.ToBoolean(k["extraHoursApproved"]);
                // HoursExtra is read as a count of minutes. For 90 it becomes
                // TimeSpan.FromMinutes(90), one hour thirty, and is stored as formatted text.
                int extraHours = Convert.ToInt32(k["HoursExtra"]);
                String compensation = k["compensation"].ToString();
                String fundament = k["fundament"].ToString();
                String validationObs = k["validationObs"].ToString();


                workRes2.Rows.Add(new object[] { idEmployee, idWorkResume, idWorkResumeExtraHours, number, name, department, extraStart, extraEnd, Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(extraHours)), extraHoursAproved, compensation, fundament, validationObs });
            }
            ASPxGridViewSequentialScales.DataSource = workRes2;
            ASPxGridViewSequentialScales.DataBind();

        }
        catch (Exception ex) { time.track.utils.Shared.Log.Error("Error: " + ex.Message, ex); }
    }

    protected void ASPxGridViewSequentialScales_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Cancelling the edit and the event keeps the grid from writing anywhere. The new values
        // go into workRes2 only, and stay there until Save.
        ASPxGridViewSequentialScales.CancelEdit();
        e.Cancel = true;

        // A row is matched by number, name, start, end and hours text, not by an id. The loop does
        // not stop at a match, so every row with the same five values receives the edit.
        for (int i = 0; i < workRes2.Rows.Count; i++)
        {
            if (workRes2.Rows[i]["number"].ToString() == e.NewValues["number"].ToString() &&
                workRes2.Rows[i]["name"].ToString() == e.NewValues["name"].ToString() &&
                workRes2.Rows[i]["extraStart"].ToString() == e.NewValues["extraStart"].ToString() &&
                workRes2.Rows[i]["extraEnd"].ToString() == e.NewValues["extraEnd"].ToString() &&
                workRes2.Rows[i]["extraHours"].ToString() == e.NewValues["extraHours"].ToString()
                )
            {
                workRes2.Rows[i]["extraHoursApproved"] = Convert.ToBoolean(e.NewValues["extraHoursApproved"]);
                // A null cell from the grid is stored as an empty string, so the text comparison
                // in ASPxButtonSave_Click sees no change when the database holds an empty value.
                if (e.NewValues["compensation"] == null)
                {
                    workRes2.Rows[i]["compensation"] = "";
                }
                else
                {
                    workRes2.Rows[i]["compensation"] = e.NewValues["compensation"].ToString();
                }
                if (e.NewValues["fundament"] == null)
                {
                    workRes2.Rows[i]["fundament"] = "";
                }
                else
                {
                    workRes2.Rows[i]["fundament"] = e.NewValues["fundament"].ToString();
                }
                if (e.NewValues["validationObs"] == null)
                {
                    workRes2.Rows[i]["validationObs"] = "";
                }
                else
                {
                    workRes2.Rows[i]["validationObs"] = e.NewValues["validationObs"].ToString();
                }
            }

        }
    }

    protected void ASPxButtonSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Distinct quoted ids of every employee in workRes2; the current database values for
            // them are read over the same date window as the last query.
            String idEmployeesSaved = string.Join(", ", workRes2.Rows.Cast<DataRow>().Select(r => string.Format("'{0}'", r["idEmployee"])).Distinct());
            // dtOld is null only when workRes2 has no rows, and then the loop below never runs, so
            // it is never dereferenced as null.
            DataTable dtOld = idEmployeesSaved == "" ? null : this.TimeTrackLogic.Logic.DbMethods.GetWorkResumeExtraHoursDetails(idEmployeesSaved, StartDateFilters.Date, EndDateFilters.Date.AddDays(1).AddSeconds(-1), false);
            for (int i = 0; i < workRes2.Rows.Count; i++)
            {
                String idWorkResumeExtraHours = workRes2.Rows[i]["idWorkResumeExtraHours"].ToString();
                String idEmployee = workRes2.Rows[i]["idEmployee"].ToString();
                bool extraHoursApproved = false;
                // A cell that cannot be read as a boolean counts as not approved.
                try { extraHoursApproved = Convert.ToBoolean(workRes2.Rows[i]["extraHoursApproved"]); } catch { extraHoursApproved = false; }
                var validationObs = workRes2.Rows[i]["validationObs"].ToString();
                var compensation = workRes2.Rows[i]["compensation"].ToString();
                var fundament = workRes2.Rows[i]["fundament"].ToString();
                var extraHours = workRes2.Rows[i]["extraHours"].ToString().Split(':');
                // Rebuilds a time of day from the hours text on a fixed base day. "2:30" gives 2
                // hours then 30 minutes. A text without ':' adds hours only. Hours of 24 or more
                // roll over into later days: "26:15" ends one day after the base day at 02:15.
                DateTime ExtraHours = new DateTime(1800, 1, 1).AddHours(Convert.ToInt32(extraHours[0]));
                if (extraHours.Length > 1)
                {
                    ExtraHours = new DateTime(1800, 1, 1).AddHours(Convert.ToInt32(extraHours[0])).AddMinutes(Convert.ToInt32(extraHours[1]));
                }

                try
                {
                    // Finds the stored version of this record. A record with no stored match gets
                    // no audit entry and no approval check, but it is still written below.
                    var oldValue = dtOld.Select(string.Format("idWorkResumeExtraHours = '{0}'", idWorkResumeExtraHours));
                    if (oldValue.Length != 0)
                    {
                        string ActionPT = "";
                        string ActionEN = "";
                        string ActionFR = "";
                        string ActionES = "";
                        bool oldApproval = false;
                        try { oldApproval = Convert.ToBoolean(oldValue[0]["extraHoursApproved"]); } catch { oldApproval = false; }
                        var oldValidationObs = oldValue[0]["validationObs"].ToString();
                        var oldCompensation = oldValue[0]["compensation"].ToString();
                        var oldFundament = oldValue[0]["fundament"].ToString();

                        // Each field that differs appends a localized old/new fragment to all four
                        // audit texts, so one record can list several changes in a single entry.
                        if (oldApproval != extraHoursApproved)
                        {
                            string oldvalue = oldApproval ? Shared.Rm_GetString("Approved", "PT") : Shared.Rm_GetString("NotApproved", "PT");
                            string oldvalueEN = oldApproval ? Shared.Rm_GetString("Approved", "EN") : Shared.Rm_GetString("NotApproved", "EN");
                            string oldvalueFR = oldApproval ? Shared.Rm_GetString("Approved", "FR") : Shared.Rm_GetString("NotApproved", "FR");
                            string oldvalueES = oldApproval ? Shared.Rm_GetString("Approved", "ES") : Shared.Rm_GetString("NotApproved", "ES");
                            string newvalue = extraHoursApproved ? Shared.Rm_GetString("Approved", "PT") : Shared.Rm_GetString("NotApproved", "PT");
                            string newvalueEN = extraHoursApproved ? Shared.Rm_GetString("Approved", "EN") : Shared.Rm_GetString("NotApproved", "EN");
                            string newvalueFR = extraHoursApproved ? Shared.Rm_GetString("Approved", "FR") : Shared.Rm_GetString("NotApproved", "FR");
                            string newvalueESP = extraHoursApproved ? Shared.Rm_GetString("Approved", "ES") : Shared.Rm_GetString("NotApproved", "ES");
                            ActionPT += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "PT"), oldvalue, newvalue);
                            ActionEN += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "EN"), oldvalueEN, newvalueEN);
                            ActionFR += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "FR"), oldvalueFR, newvalueFR);
                            ActionES += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "ES"), oldvalueES, newvalueESP);
                        }
                        if (oldCompensation != compensation)
                        {
                            ActionPT += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "PT"), oldCompensation, compensation);
                            ActionEN += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "EN"), oldCompensation, compensation);
                            ActionFR += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "FR"), oldCompensation, compensation);
                            ActionES += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "ES"), oldCompensation, compensation);
                        }
                        if (oldFundament != fundament)
                        {
                            ActionPT += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "PT"), oldFundament, fundament);
                            ActionEN += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "EN"), oldFundament, fundament);
                            ActionFR += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "FR"), oldFundament, fundament);
                            ActionES += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "ES"), oldFundament, fundament);
                        }
                        if (oldValidationObs != validationObs)
                        {
                            ActionPT += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "PT"), oldValidationObs, validationObs);
                            ActionEN += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "EN"), oldValidationObs, validationObs);
                            ActionFR += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "FR"), oldValidationObs, validationObs);
                            ActionES += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "ES"), oldValidationObs, validationObs);
                        }
                        // A non-empty PT text means at least one field changed. Only then is an
                        // audit entry written and the approval check made.
                        if (ActionPT != "")
                        {
                            string replacePT = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "PT"), workRes2.Rows[i]["number"].ToString() + " - " + workRes2.Rows[i]["name"].ToString(), Convert.ToDateTime(workRes2.Rows[i]["extraStart"]).ToString("yyyy-MM-dd"), ActionPT);
                            string replaceEN = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "EN"), workRes2.Rows[i]["number"].ToString() + " - " + workRes2.Rows[i]["name"].ToString(), Convert.ToDateTime(workRes2.Rows[i]["extraStart"]).ToString("yyyy-MM-dd"), ActionEN);
                            string replaceFR = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "FR"), workRes2.Rows[i]["number"].ToString() + " - " + workRes2.Rows[i]["name"].ToString(), Convert.ToDateTime(workRes2.Rows[i]["extraStart"]).ToString("yyyy-MM-dd"), ActionFR);
                            string replaceES = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "ES"), workRes2.Rows[i]["number"].ToString() + " - " + workRes2.Rows[i]["name"].ToString(), Convert.ToDateTime(workRes2.Rows[i]["extraStart"]).ToString("yyyy-MM-dd"), ActionES);
                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, replacePT, replaceEN, replaceFR, replaceES, loggedIdUser, "Portal");
                            // Applies when approval goes from not approved to approved and the
                            // user lacks admin approval. CheckApprovedOrNot then gives the final
                            // value, which can turn extraHoursApproved back to false, and
                            // AddOrUpdateApprovals records this user's approval.
                            if (!oldApproval && extraHoursApproved && !this.TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                            {
                                extraHoursApproved = this.TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "extraHours", idWorkResumeExtraHours, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmployee, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, false, true);
                                this.TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("extraHours", idWorkResumeExtraHours, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmployee, extraHoursApproved, true);
                            }
                        }
                    }
                }
                catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); throw; }

                // Tracking requests are checked only for records that end up approved, using the
                // value after any approval check above.
                if (extraHoursApproved)
                {
                    this.TimeTrackLogic.Logic.Core.CheckTrackingRequests(idWorkResumeExtraHours, "extraHours", idEmployee, extraHoursApproved, false, "");
                }
                // Every row in workRes2 is written, changed or not, with its approval, texts and
                // rebuilt hours value.
                this.TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeExtraHoursDetailsApprovedAndComents(idWorkResumeExtraHours, extraHoursApproved, validationObs, compensation, fundament, ExtraHours);
            }
            // workRes2 is kept as is after saving, so a second save compares against the values
            // just written and logs no audit for unchanged rows.
            ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error: " + ex.Message, ex);
            ShowAlertBox(Resx.ErrorSavingData, "Error", "");
        }
    }

    [WebMethod]
    public static void updateSchedule(string idSchedule)
    {
        SequentialScales_AddSequentialScales sequentialScales_AddSequentialScales = new SequentialScales_AddSequentialScales();
        sequentialScales_AddSequentialScales.scheduleInsert(idSchedule);
    }

    protected void ASPxGridViewSequentialScales_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {

    }

    protected void ASPxGridViewSequentialScales_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {

    }

    protected void ASPxGridViewSequentialScales_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, footer and group rows have no checkbox, so only data rows are handled.
            if (e.RowType != GridViewRowType.Data)
            {
                return;
            }
            ASPxGridView Gv = sender as ASPxGridView;
            // The template checkbox "chk" shows the row's approval flag. If the row has no such
            // control, chk is null, and the catch below logs the resulting error at debug level.
            DevExpress.Web.ASPxCheckBox chk = (DevExpress.Web.ASPxCheckBox)Gv.FindRowCellTemplateControl(e.VisibleIndex, null, "chk");
            // A missing or unreadable approval value falls back to false, so the box is left
            // unchecked.
            if (SharedUtils.GetBool(Gv.GetRowValues(e.VisibleIndex, new[] { "extraHoursApproved" }), false))
            {
                chk.Checked = true;
            }
            else
            {
                chk.Checked = false;
            }
            chk.Visible = true;
        }
        catch (Exception a)
        {
            time.track.utils.Shared.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + a.Message, a);
        }
    }


    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set before any Resx text is read for the two buttons.
        setLanguageFromSelect();
        ASPxButtonConsult.Text = Resx.Consult;
        ASPxButtonSave.Text = Resx.Save;
    }
}
