/*
 * Runs a report page where, after session and permission checks, the user picks devices, employees
 * and a date range and sees movements per device in a DevExpress web document viewer. Page_Load
 * binds the department/employee tree on every request. On the first load only, it writes an audit
 * entry, restores the saved date filters and fills the device list through InitData and
 * GetDevices. ButtonGenerateReport_Click turns the selections into quoted id lists, calls
 * Reporting.logicReportEmployeesByDevice.ConsultData, and passes the returned tables to
 * GenerateReport through the shared fields result, selectedDevices and totalFinal. The built
 * report is also kept in Session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
using DataLayer;
using time.track.utils.Shared;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;

public partial class ReportEmployeesByDevice : BasePage
{

protected System.Web.UI.WebControls.Label lblAccountType;
protected System.Web.UI.WebControls.TextBox txtLName;
protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
protected System.Web.UI.WebControls.TextBox txtAddress1;
protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
/// <summary>
/// Not declared by the designer: Page_Load looks this tree up inside the ddNodes drop-down on each
/// request, because the field starts null on every new page instance.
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
protected ASPxLabel ASPxLabel4;
// Auto-generated field declaration. Do not modify.
protected ASPxDropDownEdit ddNodes;

// Auto-generated field declaration. Do not modify.
protected ASPxLabel ASPxLabel3;
// Auto-generated field declaration. Do not modify.
protected ASPxDateEdit ASPxDateEdit1;
// Auto-generated field declaration. Do not modify.
protected ASPxLabel ASPxLabel1;
// Auto-generated field declaration. Do not modify.
protected ASPxDropDownEdit ASPxDropDownEdit1;
// Auto-generated field declaration. Do not modify.
protected ASPxLabel ASPxLabel2;
// Auto-generated field declaration. Do not modify.
protected ASPxDateEdit ASPxDateEdit2;

// Auto-generated field declaration. Do not modify.
protected ASPxButton ASPxButtonReport;

// Auto-generated field declaration. Do not modify.
protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

/// <summary>
/// InitializeComponent attaches Page_Load to the Load event before the base OnInit runs, so the
/// handler is in place for this request.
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
       // A null TimeTrackLogic is treated as an expired session: the user is sent to login with
       // the current local path, and nothing else on the page runs.
       if (TimeTrackLogic == null)
       {

           RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
           return;
       }

       // Labels are localized on every request, postbacks included, before the permission check.
       loadLanguageResources();

// Access requires Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek in UserFunctions;
// without it an alert sends the user to HomeUrl and loading stops.
if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek))
{
       ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
return;
}

   if (TreeDeps == null)
   {
       TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

   }

   // The tree is rebound on every request, not only the first, so on postbacks it still has nodes
   // when ButtonGenerateReport_Click reads TreeDeps.GetSelectedNodes().
   TreeDeps.DataSource = dtDepartmentsEmployeesTree;
   TreeDeps.DataBind();

   // First-load work only: skipped for both callbacks and postbacks.
   if (!IsCallback && !IsPostBack)
   {
       TreeDeps.ExpandAll();

       // One audit text per language (PT, EN, FR, ES) is built from the ViewPage format and this
       // page's resource name, and all four go into a single audit record.
       string desc = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportEmployeesByDevice", "PT"));
       string desc_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportEmployeesByDevice", "EN"));
       string desc_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportEmployeesByDevice", "FR"));
       string desc_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportEmployeesByDevice", "ES"));
       TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");

           SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

   // Clears the session entry "dt" and shows the range last stored in StartDateFilters and
   // EndDateFilters, which ButtonGenerateReport_Click updates on each valid request.
   Session["dt"] = null;
   ASPxDateEdit1.Date = StartDateFilters;
   ASPxDateEdit2.Date = EndDateFilters;

   InitData();

   CheckSelectedEmployeesTree(TreeDeps, ddNodes);
   }
}

/// <summary>
/// setLanguageFromSelect is called before any Localization.Resx text is read; field labels get a
/// trailing colon.
/// </summary>
private void loadLanguageResources()
{
    setLanguageFromSelect();
    Label28.Text = Localization.Resx.MovementsPerDeviceWeekly;
    ASPxLabel4.Text = Localization.Resx.Employees + ":";
    ASPxLabel1.Text = Localization.Resx.Devices + ":";
    ASPxLabel3.Text = Localization.Resx.StartDate + ":";
    ASPxLabel2.Text = Localization.Resx.EndDate + ":";
    ASPxButtonReport.Text = Localization.Resx.SeeReport;
}

/// <summary>
/// When OnlyIsData is set, the employee tree, its drop-down and label are hidden, because the click
/// handler then uses only the logged employee.
/// </summary>
private void InitData()
{
   if (OnlyIsData)
   {
       TreeDeps.Enabled = false;
       TreeDeps.Visible = false;
       ddNodes.Visible = false;
       ASPxLabel4.Visible = false;
   }
   // Fresh empty tables with the report's column layout: up to five entry/exit movement pairs per
   // row, text columns for display and float columns for hour totals. ButtonGenerateReport_Click
   // replaces both with the tables returned by ConsultData.
   result = new DataTable();
   result.Columns.Add("idEmployee", typeof(string));
   result.Columns.Add("number", typeof(int));
   result.Columns.Add("name", typeof(string));
   result.Columns.Add("depName", typeof(string));
   result.Columns.Add("date", typeof(string));
   result.Columns.Add("weekDayName", typeof(string));
   result.Columns.Add("weekCalc", typeof(int));
   result.Columns.Add("movEntry1", typeof(string));
   result.Columns.Add("movExit1", typeof(string));
   result.Columns.Add("movEntry2", typeof(string));
   result.Columns.Add("movExit2", typeof(string));
   result.Columns.Add("movEntry3", typeof(string));
   result.Columns.Add("movExit3", typeof(string));
   result.Columns.Add("movEntry4", typeof(string));
   result.Columns.Add("movExit4", typeof(string));
   result.Columns.Add("movEntry5", typeof(string));
   result.Columns.Add("movExit5", typeof(string));
   result.Columns.Add("expectedHours", typeof(string));
   result.Columns.Add("efectiveHours", typeof(string));
   result.Columns.Add("extraHours", typeof(string));
   result.Columns.Add("late", typeof(string));
   result.Columns.Add("extraInfo", typeof(string));
   result.Columns.Add("absenceInfo", typeof(string));
   result.Columns.Add("hasErrors", typeof(string));
   result.Columns.Add("HoursExpectedWork", typeof(float));
   result.Columns.Add("HoursEfectiveWork", typeof(float));
   result.Columns.Add("HoursLateTime", typeof(float));
   result.Columns.Add("HoursExtra", typeof(float));

   selectedDevices = new DataTable();
   selectedDevices.Columns.Add("idEmployee", typeof(string));
   selectedDevices.Columns.Add("number", typeof(string));
   selectedDevices.Columns.Add("name", typeof(string));
   selectedDevices.Columns.Add("depName", typeof(string));


   // The device list box sits inside ASPxDropDownEdit1 and is rebound with idDevices as value and
   // name as text, so selected item values are device ids.
   ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
   GetDevices();
   listBox.Items.Clear();
   listBox.DataSource = _dtDevices;
   listBox.ValueField = "idDevices";
   listBox.TextField = "name";
   listBox.DataBind();


}

/// <summary>
/// Loads the devices for the logged user and edits the table in place. A row with a fixed id and
/// the localized AllM text is inserted at index 0. drAll is filled by position, so the returned
/// table's first two columns must be the id and the name.
/// </summary>
private void GetDevices()
{
   _dtDevices =TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);
   DataRow drAll = _dtDevices.NewRow();
   drAll[0] = "00000000-0000-0000-0000-000000000000";
   drAll[1] = Localization.Resx.AllM;
   _dtDevices.Rows.InsertAt(drAll, 0);

   // If the other fixed id is present, only the first matching row is removed from the list.
   DataRow[] workMobile = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
   if (workMobile.Length > 0)
   {
       _dtDevices.Rows.Remove(workMobile[0]);
   }

}

/// <summary>
/// Builds and shows the report from result, selectedDevices and totalFinal. With no rows it hides
/// the viewer and shows an info alert instead, so an earlier report does not stay on screen.
/// </summary>
private void GenerateReport()
{
   if (result == null || result.Rows.Count == 0)
   {
       ASPxWebDocumentViewer1.Visible = false;
       ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
       return;
   }

   // Besides the data tables, the report receives the chosen dates, the localized title and the
   // brand configuration.
   XtraReportEmployeesByDevice report = new XtraReportEmployeesByDevice(TimeTrackLogic.Logic);
   report.addData(selectedDevices, result, totalFinal, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Localization.Resx.MovementsPerDeviceWeekly, TimeTrackLogic.BrandConfig);

   ASPxWebDocumentViewer1.Visible = true;

   ASPxWebDocumentViewer1.OpenReport(report);

   // The built report object is kept in Session under "ReportEmployeesByDevice".
   Session["ReportEmployeesByDevice"] = report;
}

/// <summary>
/// The permission is checked again on the postback; without it the click returns with no message.
/// </summary>
protected void ButtonGenerateReport_Click(object sender, EventArgs e)
{
   if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek))
   {
       return;
   }

   // The audit entry is written before the dates and device selection are checked, so rejected
   // requests are audited too, with the drop-down text and both date texts as format arguments.
   string desc = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportEmployeesByDevice", "PT"),
       ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   string desc_en = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportEmployeesByDevice", "EN"),
       ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   string desc_fr = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportEmployeesByDevice", "FR"),
       ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   string desc_es = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportEmployeesByDevice", "ES"),
       ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
   TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");

   // Equal dates pass; only a start date after the end date is rejected.
   if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
   {
       ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
   }
   else
   {
       try
       {

           StartDateFilters = ASPxDateEdit1.Date;
           EndDateFilters = ASPxDateEdit2.Date;

       this.Page.Session["generatedReport"] = null;


           ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

           if (listBox.SelectedItems.Count == 0)
           {
               ShowAlertBox(Localization.Resx.YouMustSelectADevice, "Error", "");
               return;
           }
           result = new DataTable();
           selectedDevices = new DataTable();
           DateTime dateStart = ASPxDateEdit1.Date;
           DateTime dateEnd = ASPxDateEdit2.Date;
           // Dates are widened to whole days: a start picked at 14:30 becomes 00:00:00 of that
           // day, and the end becomes 23:59:59 of its day, so both boundary days are fully
           // included.
           dateStart = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0);
           dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59);
           string listDevices = "";
           Dictionary<string, string> dictionaryDevices = new Dictionary<string, string>();
           // Builds a value-to-text map and a comma-separated list of quoted ids, doubling any
           // single quote inside an id; for ids A and B the list is 'A', 'B'. Dictionary.Add
           // throws on a repeated value, which ends in the catch below.
           foreach (ListEditItem item in listBox.SelectedItems)
           {
               dictionaryDevices.Add(item.Value.ToString(), item.Text);
               string deviceLiteral = item.Value.ToString().Replace("'", "''");
               listDevices += listDevices == "" ? string.Format("'{0}'", deviceLiteral) : string.Format(", '{0}'", deviceLiteral);
           }

           // ListEmployeesSelected is reset on every click and is filled only in the tree path.
           ListEmployeesSelected = new List<string>();
           string listEmployees = "";
           ArrayList listDepartments = new ArrayList();
           // With OnlyIsData the list holds only the logged employee, plus the department from the
           // first row of loggedEmployeeDataTable.
           if (OnlyIsData)
           {
               listEmployees = $"'{loggedIdEmployees}'";
               listDepartments.Add(loggedEmployeeDataTable.Rows[0]["idDepartment"].ToString());
           }
           else
           {
               // A selected node is kept only if its key matches a row in loggedEmployeeEmployees.
               // Each kept employee adds a quoted id and, once only, its department: for e1 and e2
               // in department d, listEmployees is 'e1', 'e2' and listDepartments holds d once.
               foreach (TreeListNode itemEmp in TreeDeps.GetSelectedNodes())
               {
                   DataRow[] rows = loggedEmployeeEmployees.Select($"idEmployees = '{itemEmp.Key}'");
                   if (rows.Length != 0)
                   {
                       ListEmployeesSelected.Add(itemEmp.Key);
                       listEmployees += listEmployees == "" ? $"'{rows[0]["idEmployees"]}'" : $", '{rows[0]["idEmployees"]}'";
                       if (!listDepartments.Contains(rows[0]["idDepartment"].ToString()))
                       {
                           listDepartments.Add(rows[0]["idDepartment"].ToString());
                       }
                   }
               }
           }

           // Always true after the empty-selection check above. ConsultData fills dt, dtDevices
           // and totalDay by ref, and these become result, selectedDevices and totalFinal for
           // GenerateReport.
           if (dictionaryDevices.Count > 0)
           {
               DataTable dt = new DataTable();
               DataTable dtDevices = new DataTable();
               int totalDay = 0;
               Reporting.logicReportEmployeesByDevice.ConsultData(TimeTrackLogic.Logic, dictionaryDevices, listDepartments, listEmployees, listDevices,
                   dateStart, dateEnd, ref dt, ref dtDevices, ref totalDay);
               result = dt;
               selectedDevices = dtDevices;
               totalFinal = totalDay;
               
               GenerateReport();
           }

       }
       catch (Exception err)
       {
           // Any failure while querying or building the report is logged and shown to the user,
           // and no partial report is left in view.
           time.track.utils.Shared.Log.Error("", err);
           // The viewer is hidden so no partial or earlier report stays visible after a failure.
           ASPxWebDocumentViewer1.Visible = false;
           ShowAlertBox(Localization.Resx.AnErrorOccurred, "Error", "");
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

public ReportEmployeesByDevice()
{
}
}
