/*
 * Runs a monthly time sheet report page where, after session and permission checks, the user picks
 * employees from a department tree and a date range and sees the result in a DevExpress web
 * document viewer. Page_Load binds the tree on every request. On the first load only, it audits
 * the visit, restores saved date filters, prepares tables in InitData and rebuilds a shared
 * department filter string in LoadListDepartments. ButtonGenerateReport_Click places the chosen
 * employees in employeesReport. GenerateData then queries Reporting.logicReportGeneral.ConsultData
 * into result and selectedEmployees, and GenerateReport builds the report from those fields, so
 * the three run in that order.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.Web;
using System.Drawing;
using time.track;
using time.track.logic;
using System.Collections.Generic;
using time.track.logic.Reporting;
using System.Web.Security;
using DataLayer;
using time.track.utils.Shared;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;

public partial class ReportMonthlyTimeSheet : BasePage
{

protected System.Web.UI.WebControls.Label lblAccountType;
protected System.Web.UI.WebControls.TextBox txtLName;
protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
protected System.Web.UI.WebControls.TextBox txtAddress1;
protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
/// <summary>
/// Not declared by the designer: Page_Load looks this tree up inside ddNodes on each request.
/// </summary>
ASPxTreeList TreeDeps;

// Auto-generated field declaration. Do not modify.
protected System.Web.UI.UpdatePanel UpdatePanel1;

// Auto-generated field declaration. Do not modify.
protected Panel MainPanel;

// Auto-generated field declaration. Do not modify.
protected Panel GridPanel;

// Auto-generated field declaration. Do not modify.
protected System.Web.UI.WebControls.Image ImageTitle;

// Auto-generated field declaration. Do not modify.
protected Label Label28;

// Auto-generated field declaration. Do not modify.
protected ASPxLabel ASPxLabel1;

// Auto-generated field declaration. Do not modify.
protected ASPxDropDownEdit ddNodes;

// Auto-generated field declaration. Do not modify.
protected ASPxLabel ASPxLabel3;

// Auto-generated field declaration. Do not modify.
protected ASPxDateEdit ASPxDateEdit1;

// Auto-generated field declaration. Do not modify.
protected ASPxLabel ASPxLabel2;

// Auto-generated field declaration. Do not modify.
protected ASPxDateEdit ASPxDateEdit2;

// Auto-generated field declaration. Do not modify.
protected ASPxButton ASPxButtonReport;

// Auto-generated field declaration. Do not modify.
protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

/// <summary>
/// InitializeComponent attaches Page_Load to the Load event before the base OnInit runs.
/// </summary>
protected override void OnInit(EventArgs e)
{

InitializeComponent();
base.OnInit(e);
}

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
[System.Diagnostics.DebuggerStepThrough]
private void InitializeComponent()
{






this.Load += new System.EventHandler(this.Page_Load);
}

private void Page_Load(object sender, System.EventArgs e)
{
       // A null TimeTrackLogic is treated as an expired session: the user is redirected to login
       // with the current path, and nothing else runs.
       if (TimeTrackLogic == null)
       {
           RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
           return;
       }

       // Here the tree is found and bound on every request before the permission check, so
       // postbacks can read its selected nodes.
       if (TreeDeps == null)
       {
           TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

       }

       TreeDeps.DataSource = dtDepartmentsEmployeesTree;
       TreeDeps.DataBind();

       loadLanguageResources();

// Access requires Oids.oidFunctionstimetrackPortalReportMonthlyTimeSheet in UserFunctions;
// otherwise an alert sends the user to HomeUrl.
if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportMonthlyTimeSheet))
{
       ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
return;
}

   // First-load work only: skipped for both callbacks and postbacks.
   if (!IsCallback && !IsPostBack)
   {
       TreeDeps.ExpandAll();

       // Four language versions of the audit text, built with the ReportDailySummary resource
       // name, go into one audit record.
       string desc = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportDailySummary", "PT"));
       string desc_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportDailySummary", "EN"));
       string desc_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportDailySummary", "FR"));
       string desc_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportDailySummary", "ES"));
       TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");

           SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

   Session["dt"] = null;
   ASPxDateEdit1.Date = StartDateFilters;
   ASPxDateEdit2.Date = EndDateFilters;

   // InitData runs before LoadListDepartments and the tree check, so employeesReport already holds
   // a copy of loggedEmployeeEmployees.
   InitData();

   LoadListDepartments();

   CheckSelectedEmployeesTree(TreeDeps, ddNodes);
   }
}

/// <summary>
/// The title is fixed text rather than a resource; the other labels come from Localization.Resx
/// after setLanguageFromSelect.
/// </summary>
private void loadLanguageResources()
{
    setLanguageFromSelect();
    Label28.Text = "Ficha de Ponto Mensal";
    ASPxLabel1.Text = Localization.Resx.Employees + ":";
    ASPxLabel3.Text = Localization.Resx.StartDate + ":";
    ASPxLabel2.Text = Localization.Resx.EndDate + ":";
    ASPxButtonReport.Text = Localization.Resx.SeeReport;
}
/// <summary>
/// Rebuilds the shared ListDepartments string in TimeTrackLogic.Logic.Parameters.AllAuxTab. It is
/// reset to empty; unless the first Roles row's id equals Oids.oidRolesAdmin, every department id
/// is added in quotes, comma separated. For d1 and d2 it becomes 'd1', 'd2'; with no departments it
/// falls back to one fixed quoted id; for the admin role it stays empty.
/// </summary>
public void LoadListDepartments()
{
   try
   {
       TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
       if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
       {
           foreach (DataRow dr in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
           {
               if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "") TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
               TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", dr["idDepartment"]);
           }

           if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
               TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");

       }
   }
   catch (Exception myEx)
   {
       // Errors, such as an empty Roles table, are logged and swallowed, leaving ListDepartments
       // as far as it was built.
       time.track.utils.Shared.Log.Error("", myEx);
   }

}

/// <summary>
/// In OnlyIsData mode the employee picker and its label are hidden. result and selectedEmployees
/// start empty, and employeesReport starts as a DataTable.Copy of loggedEmployeeEmployees, so edits
/// to it leave the source table untouched.
/// </summary>
private void InitData()
{
   if (OnlyIsData)
   {
       TreeDeps.Enabled = false;
       TreeDeps.Visible = false;
       ddNodes.Visible = false;
       ASPxLabel1.Visible = false;
   }
   result = new DataTable();
   selectedEmployees = new DataTable();
   employeesReport = loggedEmployeeEmployees.Copy();
}

/// <summary>
/// Stores the chosen dates as the saved filters, clears the session report entry and queries either
/// the logged employee (OnlyIsData) or each idEmployees value in employeesReport, which must hold
/// the chosen employees first.
/// </summary>
private void GenerateData()
{
   try
   {
       StartDateFilters = ASPxDateEdit1.Date;
       EndDateFilters = ASPxDateEdit2.Date;

       this.Page.Session["generatedReport"] = null;

       ArrayList listEmployees = new ArrayList();

       if (OnlyIsData)
       {
           listEmployees.Add(loggedIdEmployees);
       }
       else
       {
           for (int k = 0; k < employeesReport.Rows.Count; k++)
           {
               listEmployees.Add(employeesReport.Rows[k]["idEmployees"].ToString());
           }
       }

       DataTable dtData = new DataTable();
       DataTable dtEmployees = new DataTable();
       DataTable dtWorkSchdule = new DataTable();
       DataTable dtPeriods = new DataTable();
       DataTable dtUnjustifiedAbsences = new DataTable();
       DataTable dtScheduledWorkDate = new DataTable();
       DataTable dtJustifiedAbsences = new DataTable();
       DataTable dtExtraInfo = new DataTable();
       DataTable dtExceptions = new DataTable();
       DataTable dtExtras = new DataTable();

       // Of the ten tables passed by ref, only dtData and dtEmployees are kept, as copies in
       // result and selectedEmployees.
       Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, listEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
           TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false, ref dtData, ref dtWorkSchdule, ref dtPeriods, ref dtUnjustifiedAbsences, ref dtJustifiedAbsences,
           ref dtEmployees, ref dtScheduledWorkDate, ref dtExceptions, ref dtExtras, ref dtExtraInfo, false, true, false, false, false, true);

       result = dtData.Copy();
       selectedEmployees = dtEmployees.Copy();
       // In demo mode the returned data is still used; an info alert says it may not match the
       // filters.
       if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
       {
           ShowAlertBox(Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
       }
   }
   catch (Exception myEx)
   {
       // Logs and rethrows, so the caller's catch decides what happens next.
       time.track.utils.Shared.Log.Error("", myEx);
       throw;
   }
}

/// <summary>
/// With no rows the viewer is hidden and an info alert shown; otherwise the report is built from
/// result and selectedEmployees, opened in the viewer and kept in Session under
/// "ReportMonthlyTimeSheet".
/// </summary>
private void GenerateReport()
{
   if (result == null || result.Rows.Count == 0)
   {
       ASPxWebDocumentViewer1.Visible = false;
       ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
       return;
   }

   XtraReportMonthlyTimeSheet report = new XtraReportMonthlyTimeSheet(TimeTrackLogic.Logic);
   report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, "Ficha de Ponto Mensal", TimeTrackLogic.BrandConfig);

   ASPxWebDocumentViewer1.Visible = true;

   ASPxWebDocumentViewer1.OpenReport(report);

   Session["ReportMonthlyTimeSheet"] = report;
}

/// <summary>
/// The permission is checked again on the postback; without it the click returns with no message.
/// </summary>
protected void ButtonGenerateReport_Click(object sender, EventArgs e)
{
   if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportMonthlyTimeSheet))
       return;
   // For the audit text, each selected node that matches loggedEmployeeEmployees adds its employee
   // number; numbers 12 and 7 give "12, 7". This runs before the date check, so rejected requests
   // are audited too.
   string listIds = "";
   foreach (TreeListNode item in TreeDeps.GetSelectedNodes())
   {
       DataRow[] rows = loggedEmployeeEmployees.Select($"idEmployees = '{item.Key}'");
       if (rows.Length != 0)
       {
           if (listIds != "")
           {
               listIds += ", ";
           }
           listIds += Convert.ToInt32(rows[0]["number"]);
       }
   }

   string desc = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportDailySummary", "PT"), listIds, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   string desc_en = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportDailySummary", "EN"), listIds, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   string desc_fr = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportDailySummary", "FR"), listIds, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   string desc_es = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportDailySummary", "ES"), listIds, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");

   // Equal dates pass; only a start date after the end date is rejected.
   if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
   {
       ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
   }
   else
   {
       ListEmployeesSelected = new List<string>();

       // Mirrors the picked employees with id, number, name and department; in the tree path it
       // replaces employeesReport before GenerateData runs.
       DataTable employees = new DataTable();
       employees.Columns.Add("idEmployees", typeof(string));
       employees.Columns.Add("number", typeof(int));
           employees.Columns.Add("name", typeof(string));
           employees.Columns.Add("department", typeof(string));

       try
       {
           // With OnlyIsData, GenerateData queries only the logged employee, so the tree selection
           // is not read.
           if (OnlyIsData)
           {
               GenerateData();
               GenerateReport();
           }
           else
           {
               foreach (TreeListNode item in TreeDeps.GetSelectedNodes())
               {
                   DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", item.Key));
                   if (rows.Length != 0)
                   {
                       ListEmployeesSelected.Add(item.Key);
                       employees.Rows.Add(new object[] { item.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString() });
                   }
               }
               // If no selected node matches an employee, a warning is shown and no query runs.
               if (employees.Rows.Count == 0)
               {
                       ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                   return;
               }
               employeesReport = employees;
               GenerateData();
               GenerateReport();

               // employeesReport is cleared after the report is built; GenerateReport has already
               // read result and selectedEmployees.
               employees = null;
               employeesReport = null;
           }
       }
       catch (Exception myEx)
       {
           // Failures from GenerateData or GenerateReport are only logged here; this catch shows
           // no alert.
           time.track.utils.Shared.Log.Error("", myEx);
       }
   }
}

/// <summary>
/// Clears the Report of the viewer being unloaded; the cast throws if the sender is not a
/// ReportViewer.
/// </summary>
protected void ReportViewer1_Unload(object sender, EventArgs e)
{ 
   ReportViewer report = (ReportViewer)sender;
   report.Report = null;
}

/// <summary>
/// Hides Page.Master, returning the same object cast to MasterPage.
/// </summary>
public new MasterPage Master
{
   get { return ((MasterPage)(base.Master)); }
}

public ReportMonthlyTimeSheet()
{
}
}
