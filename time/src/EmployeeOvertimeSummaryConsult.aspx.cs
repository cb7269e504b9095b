/*
 * Lets a user pick employees from a department tree and a date range, loads their overtime records
 * into a working table, approves and annotates them in a grid, and saves the changes with audit
 * entries and approval checks. ButtonRefreshData_Click fills workRes from the database and
 * snapshots it into workResOriginal. Grid edits and the toggle button change only workRes, and
 * ASPxButtonSave_Click compares each row with the snapshot to build audit text before writing.
 * Page_Load runs first on every request, rebinding the tree and, on postbacks, the grid to
 * workRes, so the page relies on both tables keeping their contents between requests. The Excel
 * button exports the current workRes rows to a file and opens it in a new window.
 */
#region Imports

using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;
using Localization = time.track.logic.Resources.Localization;
using time.track.utils.Shared;

#endregion Imports

public partial class Employees_EmployeeOvertimeSummaryConsult : BasePage
{
  #region Fields

  /// <summary>
  /// Filled in Page_Load through ddNodes.FindControl, because the tree sits inside the dropdown's
  /// template rather than directly on the page.
  /// </summary>
  private ASPxTreeList TreeDeps;
  protected UpdatePanel UpdatePanel1;
  protected Panel MainPanel;
  protected Panel MainGridPanel;
  protected Image ImageTitle;
  protected Label Label28;
  protected ASPxLabel ASPxLabel1;
  protected ASPxDropDownEdit ddNodes;
  protected ASPxLabel ASPxLabel3;
  protected ASPxDateEdit ASPxDateEdit1;
  protected ASPxLabel ASPxLabel2;
  protected ASPxDateEdit ASPxDateEdit2;
  protected ASPxButton ASPxButtonConsult;
  protected ASPxGridView ASPxGridViewSequentialScales;
  protected ASPxButton ASPxButtonDeleteBreak;
  protected ASPxButton ASPxButtonSave;
  protected ImageButton ImageButtonXLS;
  protected Export btnExport;
  #endregion Fields

  #region Protected Methods

  /// <summary>
  /// The Load handler is attached before base.OnInit runs, so it is in place before the Load event
  /// is raised.
  /// </summary>
  protected override void OnInit(EventArgs e)
  {
    InitializeComponent();
    base.OnInit(e);
  }

  #endregion Protected Methods

  # region Methods

  private void InitializeComponent()
  {
    this.Load += new System.EventHandler(this.Page_Load);
  }

  /// <summary>
  /// Order matters here: session check, tree binding, label texts, permission check, then
  /// first-load work, and finally the grid rebind for postbacks and callbacks.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    // Everything below uses TimeTrackLogic and session-held data, so a new session or a missing
    // logic object sends the user to the login page with this page's path.
    if (Session.IsNewSession || TimeTrackLogic == null)
    {
      RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
      return;
    }

    if (TreeDeps == null)
    {
      TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
    }

    // The tree is rebound on every request, postbacks included, so its nodes exist when the click
    // handlers read TreeDeps.GetSelectedNodes.
    TreeDeps.DataSource = dtDepartmentsEmployeesTree;
    TreeDeps.DataBind();

    loadLanguageResources();

    // Users without this function id get an alert that leads to HomeUrl, and nothing below runs
    // for them.
    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalOvertimeSummaryConsult))
    {
      ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
      return;
    }

    // Only on the first plain GET: the tree is expanded, the view is audited and logged, and the
    // working tables and date filters are set up.
    if (!this.IsCallback && !this.IsPostBack)
    {
      TreeDeps.ExpandAll();
      CheckSelectedEmployeesTree(TreeDeps, ddNodes);

      // addSystemAudit takes one description per language, so the same text is built for PT, EN,
      // FR and ES.
      string aAuditDescPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ConsultOvertimeSummary", "PT"));
      string aAuditDescEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ConsultOvertimeSummary", "EN"));
      string aAuditDescFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ConsultOvertimeSummary", "FR"));
      string aAuditDescES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ConsultOvertimeSummary", "ES"));

      TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                              aAuditDescPT, aAuditDescEN, aAuditDescFR, aAuditDescES,
                              loggedIdUser, "Portal");

      //
      // Save user log
      //
      SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

      LoadInitialData();
    }

    // On every postback or callback the grid is rebound to workRes, so unsaved edits from
    // RowUpdating and the toggle button stay visible and row values can be read in grid events.
    if (this.IsCallback || this.IsPostBack)
    {
      ASPxGridViewSequentialScales.DataSource = workRes;
      ASPxGridViewSequentialScales.DataBind();
    }
  }

  /// <summary>
  /// Defines the schema shared by workRes and workResOriginal. Every column is text except
  /// extraHoursAproved, which is bool, so numbers, dates and durations are kept in the form shown
  /// to the user.
  /// </summary>
  private void LoadInitialData()
  {
    workRes = new DataTable();
    workRes.Columns.Add("idEmployee", typeof(string));
    workRes.Columns.Add("idWorkResume", typeof(string));
    workRes.Columns.Add("number", typeof(string));
    workRes.Columns.Add("name", typeof(string));
    workRes.Columns.Add("depName", typeof(string));
    workRes.Columns.Add("date", typeof(string));
    workRes.Columns.Add("mov1", typeof(string));
    workRes.Columns.Add("mov2", typeof(string));
    workRes.Columns.Add("extraHours", typeof(string));
    workRes.Columns.Add("extraHoursAproved", typeof(bool));
    workRes.Columns.Add("compensation", typeof(string));
    workRes.Columns.Add("fundament", typeof(string));
    workRes.Columns.Add("validationObs", typeof(string));
    workRes.Columns.Add("extraHoursOriginalValue", typeof(string));
    workRes.Columns.Add("extraHoursManualValue", typeof(string));
    workRes.Columns.Add("extraHoursToDisplay", typeof(string));

    // Clone copies only the columns, so the snapshot stays empty until a consult fills it.
    workResOriginal = workRes.Clone();

    // Restores the last consulted range, which ButtonRefreshData_Click stores in StartDateFilters
    // and EndDateFilters.
    ASPxDateEdit1.Date = StartDateFilters;
    ASPxDateEdit2.Date = EndDateFilters;

    // With selectAll true, the first press of the toggle button approves every row.
    this.selectAll = true;
  }

  /// <summary>
  /// Sets extraHoursAproved on every workRes row to the current selectAll value and then flips it,
  /// so presses alternate. Starting from true, the first press approves all rows and the second
  /// clears them all. Nothing reaches the database until Save; any exception, such as workRes being
  /// null, is only logged.
  /// </summary>
  protected void ButtonDelete_Click(object sender, EventArgs e)
  {
    try
    {
      for(int i = 0; i < workRes.Rows.Count; i++)
      {
        workRes.Rows[i]["extraHoursAproved"] = ((bool)this.selectAll ? true : false);
      }
      this.selectAll = !(bool)this.selectAll;
      ASPxGridViewSequentialScales.DataSource = workRes;
      ASPxGridViewSequentialScales.DataBind();
    }
    catch (Exception ex)
    {
      UtilsShared.Log.Error("Error: " + ex.Message, ex);
      return;
    }
  }

  protected void Button1_Click(object sender, EventArgs e)
  {
    // Leaves this page for ConsultSequentialScales.aspx.
    this.Page.Response.Redirect("ConsultSequentialScales.aspx");
  }

  /// <summary>
  /// Runs a new consult: stores the filters, audits the query, rebuilds workRes from the database
  /// for the selected employees and takes a fresh baseline snapshot for Save.
  /// </summary>
  protected void ButtonRefreshData_Click(object sender, EventArgs e)
  {
    // Reset so it holds only the employees matched in this consult.
    ListEmployeesSelected = new List<string>();

    StartDateFilters = ASPxDateEdit1.Date;
    EndDateFilters = ASPxDateEdit2.Date;

    // Audit
    string aAuditDescPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("OvertimeSummary", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
    // The audit is written before the selection is checked, so a consult with no valid employee is
    // still recorded.
    string aAuditDescEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("OvertimeSummary", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
    string aAuditDescFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("OvertimeSummary", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
    string aAuditDescES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("OvertimeSummary", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                            aAuditDescPT, aAuditDescEN, aAuditDescFR, aAuditDescES,
                            loggedIdUser, "Portal");

    try
    {
      // Se efetuou consultas e já existem dados na tabela de trabalho, eliminamo-los.
      if (workRes != null)
      {
        // Rows are cleared but the schema is kept, so the table can be refilled below.
        workRes.Rows.Clear();
      }

      DataTable dtMyEmployee = new DataTable();
      dtMyEmployee.Columns.Add("idEmployees", typeof(string));
      dtMyEmployee.Columns.Add("number", typeof(int));
      dtMyEmployee.Columns.Add("name", typeof(string));
      dtMyEmployee.Columns.Add("department", typeof(string));

      // Builds a comma-separated list of quoted keys, e.g. 'a1', 'b2', with any single quote
      // inside a key doubled. Every selected node key goes into this list, whether or not it
      // matches an employee.
      string employeeIds = "";
      foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
      {
        if (employeeIds != "")
        {
          employeeIds += ", ";
        }
        employeeIds += string.Format("'{0}'", node.Key.Replace("'", "''"));
        // Only keys found in loggedEmployeeEmployees are added to dtMyEmployee and
        // ListEmployeesSelected, so selected nodes that are not employees of that table are left
        // out.
        DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key.Replace("'", "''")));
        if (rows.Length != 0)
        {
          ListEmployeesSelected.Add(node.Key);
          dtMyEmployee.Rows.Add(node.Key,
                                Convert.ToInt32(rows[0]["number"]),
                                rows[0]["name"].ToString(),
                                rows[0]["department"].ToString());
        }
      }


      // At least one matched employee is required; otherwise the user is warned and no query runs.
      if (dtMyEmployee.Rows.Count == 0)
      {
        ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
        return;
      }

      DataLayer.DataLayer dbm = TimeTrackLogic.Logic.DbMethods;

      
      DateTime startDate = ASPxDateEdit1.Date.Date; ;
      // The end bound is one second before the next midnight, 23:59:59 on the end day, so the
      // whole end day is included.
      DateTime endDate = ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1); ;

      DataTable workResume = dbm.GetWorkResume(startDate, endDate, "", employeeIds, false, false, false, true, false, false);

      foreach (DataRow row in workResume.Rows)
      {
        string idEmployee = row["idEmployee"].ToString();
        string idWorkResume = row["idWorkResume"].ToString();
        DateTime date = Convert.ToDateTime(row["date"]);
        int employeeNumber = Convert.ToInt32(row["number"]);
        string employeeName = row["emplName"].ToString();
        string employeeDepName = row["depName"].ToString();

        TimeTrackLogic.Logic.Core.GetHolidayFromWorkResume(row, date, idEmployee);

        bool extraHoursAproved = Convert.ToBoolean(row["extraHoursAproved"]);
        // The database returns durations as whole minutes. For example 90 becomes
        // TimeSpan.FromMinutes(90), one hour thirty, before Utils.TimeSpanToHourFormat turns it
        // into text.
        int totalExtraHoursMins = Convert.ToInt32(row["HoursExtra"]);
        string compensation = row["compensation"].ToString();
        string fundament = row["fundament"].ToString();
        string validationObs = row["validationObs"].ToString();
        int totalExtraHoursMinsOriginal = Convert.ToInt32(row["HoursExtraOriginal"]);
        int totalExtraHoursMinsManual = Convert.ToInt32(row["HoursExtraManual"]);

        // Values must follow the column order set in LoadInitialData. mov1 and mov2 are left
        // empty, and the int employee number is stored in the text column.
        workRes.Rows.Add(new object[] {  idEmployee,
                                         idWorkResume,
                                         employeeNumber,
                                         employeeName,
                                         employeeDepName,
                                         Utils.DateTimeToStringToShowToUser(date),
                                         "",
                                         "",
                                         Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(totalExtraHoursMins)),
                                         extraHoursAproved,
                                         compensation,
                                         fundament,
                                         validationObs,
                                         Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(totalExtraHoursMinsOriginal)),
                                         Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(totalExtraHoursMinsManual)),
                                         row["extraHoursToDisplay"].ToString()
        });

      }

      // Copy includes the rows. This is the baseline Save compares against to detect which fields
      // changed.
      workResOriginal = workRes.Copy();

      ASPxGridViewSequentialScales.DataSource = workRes;
      ASPxGridViewSequentialScales.DataBind();

    }
    catch (Exception ex)
    {
      UtilsShared.Log.Error("Error: " + ex.Message, ex);
      return;
    }
  }

  /// <summary>
  /// Applies an inline grid edit to workRes by hand instead of letting the grid update a data
  /// source. Every row whose number and date both match the posted values is updated.
  /// </summary>
  protected void ASPxGridViewSequentialScales_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
  {
    // Cancelling both closes the editor and stops the grid's own update. The changed values live
    // only in workRes until Save, and Page_Load's rebind shows them.
    ASPxGridViewSequentialScales.CancelEdit();
    e.Cancel = true;

    for(int i = 0; i < workRes.Rows.Count; i++)
    {
      // Compared as text, since workRes stores the number as a string.
      if(workRes.Rows[i]["number"].ToString() == e.NewValues["number"].ToString())
      {
        // Matches the edited grid row by employee number plus the day, as the grid shows and posts
        // it ("dd-MM-yyyy", e.g. "05-03-2024").
        if(workRes.Rows[i]["date"].ToString() == e.NewValues["date"].ToString())
        {
          workRes.Rows[i]["extraHoursAproved"] = Convert.ToBoolean(e.NewValues["extraHoursAproved"]);
          // A null posted value, such as a cleared field, is stored as an empty string so Save's
          // comparisons and ToString calls see "".
          if(e.NewValues["compensation"] == null)
          {
            workRes.Rows[i]["compensation"] = "";
          }
          else
          {
            workRes.Rows[i]["compensation"] = e.NewValues["compensation"].ToString();
          }

          if(e.NewValues["fundament"] == null)
          {
            workRes.Rows[i]["fundament"] = "";
          }
          else
          {
            workRes.Rows[i]["fundament"] = e.NewValues["fundament"].ToString();
          }
          if(e.NewValues["validationObs"] == null)
          {
            workRes.Rows[i]["validationObs"] = "";
          }
          else
          {
            workRes.Rows[i]["validationObs"] = e.NewValues["validationObs"].ToString();
          }

          TimeSpan ts;
          // The raw posted text is kept only when TimeSpan.TryParse accepts it: "02:30" is stored,
          // while unparsable text leaves the previous manual value in place. Save later splits
          // this text on ':'.
          if(e.NewValues["extraHoursManualValue"] != null && TimeSpan.TryParse(e.NewValues["extraHoursManualValue"].ToString(), out ts))
          {
            workRes.Rows[i]["extraHoursManualValue"] = e.NewValues["extraHoursManualValue"];
          }

        }
      }
    }
  }

  /// <summary>
  /// Syncs the template checkbox "chk" in each data row with that row's extraHoursAproved value. A
  /// value that SharedUtils.GetBool cannot read counts as false, and any error is logged at debug
  /// level while the row still renders.
  /// </summary>
  protected void ASPxGridViewSequentialScales_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
  {
    try
    {
      if (e.RowType != GridViewRowType.Data) return;

      var grid = sender as ASPxGridView;

      ASPxCheckBox chk = (ASPxCheckBox)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "chk");
      if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "extraHoursAproved"), false))
      {
        chk.Checked = true;
      }
      else
      {
        chk.Checked = false;
      }
      chk.Visible = true;
    }
    catch (Exception ex)
    {
      UtilsShared.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
    }
  }

  /// <summary>
  /// For each workRes row this finds the baseline row by idWorkResume, audits the fields that
  /// changed, runs the approval workflow when a row becomes approved, and writes approval, notes
  /// and manual hours to the database. Afterwards it takes a new baseline and shows the alerts.
  /// </summary>
  protected void ASPxButtonSave_Click(object sender, EventArgs e)
  {
    try
    {

      // Nothing has been consulted or the consult returned no rows.
      if (workRes == null || workRes.Rows.Count == 0)
      {
        ShowAlertBox(Localization.Resx.ThereIsNoDataToSave, "Error", "");
        return;
      }

      bool applicationApprovalFail = false;

      for (int i = 0; i < workRes.Rows.Count; i++)
      {
        string idWorkResume = workRes.Rows[i]["idWorkResume"].ToString();
        string idEmployee = workRes.Rows[i]["idEmployee"].ToString();

        // Visto
        bool extraHoursAproved = false;
        // A value that cannot be converted is treated as not approved.
        try
        {
          extraHoursAproved = Convert.ToBoolean(workRes.Rows[i]["extraHoursAproved"]);
        }
        catch
        {
          extraHoursAproved = false;
        }

        // Observações
        string validationObs = workRes.Rows[i]["validationObs"].ToString();
        // Horas suplementares
        string compensation = workRes.Rows[i]["compensation"].ToString();
        // Fundamentação
        string fundament = workRes.Rows[i]["fundament"].ToString();

        // Without a baseline row, no audit or approval workflow runs, but the row is still written
        // to the database further down.
        DataRow[] rows = workResOriginal.Select(string.Format("idWorkResume = '{0}'", idWorkResume));
        if (rows.Length != 0)
        {
          string aproveOldValueNewValuePT = "";
          string aproveOldValueNewValueEN = "";
          string aproveOldValueNewValueFR = "";
          string aproveOldValueNewValueES = "";

          // aprovado
          bool extraHoursAprovedOld = false;
          try
          {
            extraHoursAprovedOld = Convert.ToBoolean(rows[0]["extraHoursAproved"]);
          }
          catch
          {
            extraHoursAprovedOld = false;
          }

          // Observações
          string validationObsOld = rows[0]["validationObs"].ToString();
          // Horas suplementares
          string compensationOld = rows[0]["compensation"].ToString();
          // Fundamentação
          string fundamentOld = rows[0]["fundament"].ToString();

          // Each changed field adds one localized old/new fragment. Fragments are joined in this
          // order: approval, compensation, fundament, notes.
          if (extraHoursAprovedOld != extraHoursAproved)
          {
            string old2PT = extraHoursAprovedOld ? Shared.Rm_GetString("Approved", "PT") : Shared.Rm_GetString("NotApproved", "PT");
            string old2EN = extraHoursAprovedOld ? Shared.Rm_GetString("Approved", "EN") : Shared.Rm_GetString("NotApproved", "EN");
            string old2FR = extraHoursAprovedOld ? Shared.Rm_GetString("Approved", "FR") : Shared.Rm_GetString("NotApproved", "FR");
            string old2ES = extraHoursAprovedOld ? Shared.Rm_GetString("Approved", "ES") : Shared.Rm_GetString("NotApproved", "ES");

            string new2PT = extraHoursAproved ? Shared.Rm_GetString("Approved", "PT") : Shared.Rm_GetString("NotApproved", "PT");
            string new2EN = extraHoursAproved ? Shared.Rm_GetString("Approved", "EN") : Shared.Rm_GetString("NotApproved", "EN");
            string new2FR = extraHoursAproved ? Shared.Rm_GetString("Approved", "FR") : Shared.Rm_GetString("NotApproved", "FR");
            string new2ES = extraHoursAproved ? Shared.Rm_GetString("Approved", "ES") : Shared.Rm_GetString("NotApproved", "ES");

            // New line to Append in Edit Audit
            aproveOldValueNewValuePT += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "PT"), old2PT, new2PT);
            aproveOldValueNewValueEN += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "EN"), old2EN, new2EN);
            aproveOldValueNewValueFR += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "FR"), old2FR, new2FR);
            aproveOldValueNewValueES += string.Format(Shared.Rm_GetString("ApprovalOldValueNewValue", "ES"), old2ES, new2ES);
          }

          if (compensationOld != compensation)
          {
            // New line to Append in Edit Audit
            aproveOldValueNewValuePT += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "PT"), compensationOld, compensation);
            aproveOldValueNewValueEN += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "EN"), compensationOld, compensation);
            aproveOldValueNewValueFR += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "FR"), compensationOld, compensation);
            aproveOldValueNewValueES += string.Format(Shared.Rm_GetString("CompensantionOldValueNewValue", "ES"), compensationOld, compensation);
          }

          if (fundamentOld != fundament)
          {
            // New line to Append in Edit Audit
            aproveOldValueNewValuePT += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "PT"), fundamentOld, fundament);
            aproveOldValueNewValueEN += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "EN"), fundamentOld, fundament);
            aproveOldValueNewValueFR += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "FR"), fundamentOld, fundament);
            aproveOldValueNewValueES += string.Format(Shared.Rm_GetString("FundamentOldValueNewValue", "ES"), fundamentOld, fundament);
          }

          if (validationObsOld != validationObs)
          {
            // New line to Append in Edit Audit
            aproveOldValueNewValuePT += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "PT"), validationObsOld, validationObs);
            aproveOldValueNewValueEN += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "EN"), validationObsOld, validationObs);
            aproveOldValueNewValueFR += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "FR"), validationObsOld, validationObs);
            aproveOldValueNewValueES += string.Format(Shared.Rm_GetString("NotesOldValueNewValue", "ES"), validationObsOld, validationObs);
          }

          // All four language strings are built under the same conditions, so checking the PT one
          // is enough to know whether anything changed.
          if (aproveOldValueNewValuePT != "")
          {
            // Audit
            string aAuditDescPT = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "PT"), (workRes.Rows[i]["number"].ToString() + " - " + workRes.Rows[i]["name"].ToString()), DateTime.ParseExact(workRes.Rows[i]["date"].ToString(), "dd-MM-yyyy", null).ToString("yyyy-MM-dd"), aproveOldValueNewValuePT);
            string aAuditDescEN = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "EN"), (workRes.Rows[i]["number"].ToString() + " - " + workRes.Rows[i]["name"].ToString()), DateTime.ParseExact(workRes.Rows[i]["date"].ToString(), "dd-MM-yyyy", null).ToString("yyyy-MM-dd"), aproveOldValueNewValueEN);
            string aAuditDescFR = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "FR"), (workRes.Rows[i]["number"].ToString() + " - " + workRes.Rows[i]["name"].ToString()), DateTime.ParseExact(workRes.Rows[i]["date"].ToString(), "dd-MM-yyyy", null).ToString("yyyy-MM-dd"), aproveOldValueNewValueFR);
            string aAuditDescES = string.Format(Shared.Rm_GetString("TheEmployeeOvertimeRecordHasBeenChanged", "ES"), (workRes.Rows[i]["number"].ToString() + " - " + workRes.Rows[i]["name"].ToString()), DateTime.ParseExact(workRes.Rows[i]["date"].ToString(), "dd-MM-yyyy", null).ToString("yyyy-MM-dd"), aproveOldValueNewValueES);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                          aAuditDescPT, aAuditDescEN, aAuditDescFR, aAuditDescES,
                          loggedIdUser, "Portal");
          }

          //
          // APPROVAL
          //
          if (!extraHoursAprovedOld && extraHoursAproved && !TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
          {
            // Runs only when a row goes from not approved to approved and the logged user lacks
            // AdminApproval. CheckApprovedOrNot can turn the user's tick back to false, and that
            // returned value is what gets saved and shown.
            extraHoursAproved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(
                              TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData,
                              "extraHours",
                              idWorkResume,
                              TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee,
                              idEmployee,
                              TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval,
                              false,
                              true);

            int result = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals(
                            "extraHours",
                            idWorkResume,
                            TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee,
                            idEmployee,
                            extraHoursAproved,
                            true);

            // A result of -2, or 1 while approval came back false, marks that some record still
            // needs another approval. The warning is shown once after the loop.
            if (result == -2 || (result == 1 && !extraHoursAproved))
            {
              applicationApprovalFail = true;
            }

          }
          //
          // END - APPROVAL
          //
        }

        //
        // TRACKING REQUESTS
        //
        if (extraHoursAproved)
        {
          // Only approved rows go through tracking-request handling.
          TimeTrackLogic.Logic.Core.CheckTrackingRequests(idWorkResume, "extraHours", idEmployee, extraHoursAproved, false, "");
        }
        //
        // END - TRACKING REQUESTS
        //

        workRes.Rows[i]["extraHoursAproved"] = extraHoursAproved;
        // Every row is written, changed or not, using the approval value after the workflow; the
        // line above copies that value into workRes first so the grid matches the database.
        TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursApprovedAndComents(idWorkResume, extraHoursAproved, validationObs, compensation, fundament);

        // Se vazio ou 00:00 apaga o valor manual na base de dados; caso contrário grava-o
        if (workRes.Rows[i]["extraHoursManualValue"].ToString() == "" || workRes.Rows[i]["extraHoursManualValue"].ToString() == "00:00")
        {
          // An empty value or "00:00" means no manual value. The false flag with the placeholder
          // time 1800-01-01 00:00 clears it.
          TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursManual(idWorkResume, false, new DateTime(1800, 1, 1, 0, 0, 0));
        }
        else
        {
          string[] temp = workRes.Rows[i]["extraHoursManualValue"].ToString().Split(':');
          // "HH:mm" text is split on ':' into hours and minutes on the placeholder day, e.g.
          // "02:30" gives 1800-01-01 02:30:00, and a missing minutes part counts as 0. DateTime
          // accepts hours 0–23 and minutes 0–59 only; other values throw into the outer catch.
          TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursManual(idWorkResume, true, new DateTime(1800, 1, 1, Convert.ToInt32(temp[0]), temp.Length > 1 ? Convert.ToInt32(temp[1]) : 0, 0));
        }
      }

      // The new baseline means a second Save with no edits produces no audit entries and no
      // approval workflow.
      workResOriginal = workRes.Copy();

      if (applicationApprovalFail)
      {
        // The success alert below is still shown after this warning.
        ShowAlertBox(Localization.Resx.ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval, "Warning", "");
      }

      ShowAlertBox(Localization.Resx.DataSavedSuccessfully, "Success", "");

    }
    catch (Exception ex)
    {
      UtilsShared.Log.Error("Error: " + ex.Message, ex);
      ShowAlertBox(Localization.Resx.ErrorSavingData, "Error", "");
      return;
    }
  }

  /// <summary>
  /// Exports the current workRes rows, including unsaved edits, to an .xlsx file under the
  /// application's Downloads\Excel folder and opens it through the portal URL. Nothing happens when
  /// there are no rows.
  /// </summary>
  protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
  {
    try
    {
      if (workRes != null && workRes.Rows.Count > 0)
      {
        // MapPath("~") is the application root; a trailing backslash is added when missing so the
        // folder path joins correctly.
        string appPath = Server.MapPath("~"); ;
        if (!appPath.EndsWith("\\"))
        {
          appPath += "\\";
        }

        string folder = appPath + "Downloads\\Excel";
        // The localized title plus a timestamp down to the second keeps file names apart between
        // exports.
        string fn = folder + "\\" + Localization.Resx.OvertimeSummary + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
        UtilsShared.Log.Debug("FileName: " + fn);

        XLWorkbook wb = new XLWorkbook();

        // Headers are localized. Only these nine columns are exported; ids and the original and
        // manual hour values are left out.
        DataTable myTable = new DataTable();
        myTable.Columns.Add(Localization.Resx.Number, typeof(string));
        myTable.Columns.Add(Localization.Resx.Name, typeof(string));
        myTable.Columns.Add(Localization.Resx.Department, typeof(string));
        myTable.Columns.Add(Localization.Resx.Date, typeof(string));
        myTable.Columns.Add(Localization.Resx.ExtraHours, typeof(string));
        myTable.Columns.Add(Localization.Resx.Approved, typeof(string));
        myTable.Columns.Add(Localization.Resx.Compensation, typeof(string));
        myTable.Columns.Add(Localization.Resx.Fundament, typeof(string));
        myTable.Columns.Add(Localization.Resx.Observations, typeof(string));

        for (int i = 0; i < workRes.Rows.Count; i++)
        {
          string aproved = "";
          // Only the exact text "False" exports as No; any other value exports as Yes.
          if (workRes.Rows[i]["extraHoursAproved"].ToString() == "False")
          {
            aproved = Localization.Resx.No;
          }
          else
          {
            aproved = Localization.Resx.Yes;
          }

          myTable.Rows.Add(new object[] { workRes.Rows[i]["number"].ToString(),
                                          workRes.Rows[i]["name"].ToString(),
                                          workRes.Rows[i]["depName"].ToString(),
                                          workRes.Rows[i]["date"].ToString(),
                                          workRes.Rows[i]["extraHours"].ToString(),
                                          aproved,
                                          workRes.Rows[i]["compensation"].ToString(),
                                          workRes.Rows[i]["fundament"].ToString(),
                                          workRes.Rows[i]["validationObs"].ToString(),
          });
        }

        wb.Worksheets.Add(myTable, Localization.Resx.OvertimeSummary);

        // The workbook holds only the sheet just added, so Worksheet(1) is that sheet.
        wb.Worksheet(1).Columns().AdjustToContents();

        wb.SaveAs(fn);
        wb.Dispose();

        FileInfo fi = new FileInfo(fn);
        if (fi.Exists)
        {
          // The browser gets the URL of the same Downloads/Excel folder under PortalUrl, and a
          // startup script opens it in a new window.
          string altFn = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
          ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + altFn + "','_blank');", true);
        }
      }
    }
    catch (Exception ex)
    {
      // Errors are logged only; the user sees no alert and no window opens.
      UtilsShared.Log.Error("", ex);
    }
  }

  # endregion Methods

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Called from Page_Load on every request, before the permission check, so the button texts
        // are set on postbacks as well.
        setLanguageFromSelect();
        ASPxButtonConsult.Text = Resx.Consult;
        ASPxButtonSave.Text = Resx.Save;
    }
}
