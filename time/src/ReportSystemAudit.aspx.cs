/*
 * Builds the system audit report page. On first load it records a page view in the system audit
 * and in the page log, sets both date pickers to today and prepares an empty four-column table.
 * Clicking the report button records the request and checks the date range. It then refills that
 * table with the audit rows in the range, limited to the user's employee scope, and passes it to
 * GenerateReport. GenerateReport either shows a no-data alert or loads a new report into the
 * document viewer and keeps it in session. Page_Load must pass the session and permission checks
 * before any of this runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

/// <summary>
/// Relies on inherited members such as TimeTrackLogic, UserFunctions, dtResult9, OnlyIsData,
/// IsAdmin and the logged-user fields.
/// </summary>
public class ReportSystemAudit : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    /// <summary>
    /// Hides the base Master with a typed version; the cast throws InvalidCastException when the
    /// page runs under a master of another type.
    /// </summary>
    public new MasterPage Master => (MasterPage)base.Master;
    protected override void OnInit(EventArgs e)
    {
        // Page_Load is attached before base.OnInit runs, so the handler is in place when the Load
        // event fires.
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session. The user is sent to login with
        // the current local path passed along, and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Labels are localized on every request, postbacks included, and before the permission
        // check.
        loadLanguageResources();

        //check if user has access to this feature
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAudit))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // The audit entry, log line, default dates and fresh table are made only on the initial
        // request, never on postbacks or callbacks.
        if (!IsCallback && !IsPostBack) ///first load!!
        {
            //add to audit
            string msgAuditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportSystemAudit", "PT")),
                msgAuditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportSystemAudit", "EN")),
                msgAuditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportSystemAudit", "FR")),
                msgAuditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportSystemAudit", "ES"));

            // One audit entry carries the same page-view message in four languages, each built
            // from that language's resource strings.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

            //save log
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            ASPxDateEdit1.Date = DateTime.Now;
            ASPxDateEdit2.Date = DateTime.Now;

            // The column order date, description, name, app must match the positional Rows.Add in
            // the click handler.
            dtResult9 = new DataTable();
            dtResult9.Columns.Add("date", typeof(string));
            dtResult9.Columns.Add("description", typeof(string));
            dtResult9.Columns.Add("name", typeof(string));
            dtResult9.Columns.Add("app", typeof(string));
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.ReportSystemAudit;
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    /// <summary>
    /// Shows dtResult9 as it stands; the click handler calls it only after the table has been
    /// refilled.
    /// </summary>
    private void GenerateReport()
    {
        //ocultar relatorio para aparecer a msgbox
        if (dtResult9 == null || dtResult9.Rows.Count == 0)
        {
            // With no rows, no report is built and the earlier Session entry is left as it was.
            ASPxWebDocumentViewer1.Visible = false;

            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");

            return;
        }

        //generate report
        var report = new time.track.SystemAuditXtraReport(TimeTrackLogic.Logic);
        // The header is the date part of each picker in short-date form, joined by the localized
        // "to".
        report.addReportData(dtResult9, ASPxDateEdit1.Date.Date.ToShortDateString() + " " + Resx.To + " " + ASPxDateEdit2.Date.Date.ToShortDateString(), TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        //Passar o relatório na sessão, assim evitar esperar pelo GetData
        Session["ReportSystemAudit"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        //add to audit
        string msgAuditPT = string.Format(Shared.Rm_GetString("ConsultReport6", "PT"), Shared.Rm_GetString("ReportSystemAudit", "PT"), ASPxDateEdit1.Text, ASPxDateEdit2.Text),
                msgAuditEN = string.Format(Shared.Rm_GetString("ConsultReport6", "EN"), Shared.Rm_GetString("ReportSystemAudit", "EN"), ASPxDateEdit1.Text, ASPxDateEdit2.Text),
                msgAuditFR = string.Format(Shared.Rm_GetString("ConsultReport6", "FR"), Shared.Rm_GetString("ReportSystemAudit", "FR"), ASPxDateEdit1.Text, ASPxDateEdit2.Text),
                msgAuditES = string.Format(Shared.Rm_GetString("ConsultReport6", "ES"), Shared.Rm_GetString("ReportSystemAudit", "ES"), ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The request is audited before the range is validated, so a rejected range is still
        // recorded, with the dates as typed in the pickers.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

        // Equal start and end dates pass this check and produce a single-day report.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        //reset table
        if (dtResult9 != null)
            dtResult9.Rows.Clear();
        // If no table exists yet, it is rebuilt with the same four string columns as in Page_Load.
        if (dtResult9 == null)
        {
            dtResult9 = new DataTable();
            dtResult9.Columns.Add("date", typeof(string));
            dtResult9.Columns.Add("description", typeof(string));
            dtResult9.Columns.Add("name", typeof(string));
            dtResult9.Columns.Add("app", typeof(string));
        }

        // Builds the scope filter as a quoted, comma-separated id list. OnlyIsData gives just the
        // user's own id. A non-admin gets one entry per row of loggedEmployeeEmployees, so rows A
        // and B give 'A', 'B'. An admin leaves the filter empty.
        var idEmployeesFilter = "";
        if (OnlyIsData)
            idEmployeesFilter = string.Format("'{0}'", loggedIdEmployees);
        else if (!IsAdmin)
            for (int i = 0; i < loggedEmployeeEmployees.Rows.Count; i++)
                idEmployeesFilter += idEmployeesFilter == "" ? string.Format("'{0}'", loggedEmployeeEmployees.Rows[i]["idEmployees"].ToString()) :
                    string.Format(", '{0}'", loggedEmployeeEmployees.Rows[i]["idEmployees"].ToString());

        // The end bound is moved to the last second of its day: end date D plus one day minus one
        // second is D at 23:59:59. This way rows from the whole end day are included.
        DataTable dtSys = TimeTrackLogic.Logic.DbMethods.GetSystemAuditByDate(ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), idEmployeesFilter, -1);
        if (dtSys != null)
            foreach (DataRow dr in dtSys.Rows)
            {
                // The date is stored as yyyy-MM-dd HH:mm:ss text because every dtResult9 column is
                // typed as string.
                DateTime dataCorrigida = Convert.ToDateTime(dr["date"]);
                string datenew = dataCorrigida.ToString("yyyy-MM-dd HH:mm:ss");
                string auditEmployee = dr["name"].ToString();
                string auditApp = dr["app"].ToString();

                if (auditEmployee == "") // não encontrou em employees tenta na tab users
                    auditEmployee = dr["nameUser"].ToString();

                // The account username is the last fallback, used when both the employee name and
                // the user name are blank.
                if (auditEmployee == "")
                    auditEmployee = dr["username"].ToString();

                string auditDesc;
                // ES, FR and EN are matched by suffix or by culture text such as es-es, fr-fr,
                // en-en or en-gb. Any other language value reads descriptionPT.
                if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
                    auditDesc = dr["descriptionES"].ToString();
                else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
                    auditDesc = dr["descriptionFR"].ToString();
                else if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
                    auditDesc = dr["descriptionEN"].ToString();
                else
                    auditDesc = dr["descriptionPT"].ToString();

                // Values are added by position in the order date, description, name, app.
                dtResult9.Rows.Add(datenew, auditDesc, auditEmployee, auditApp);
            }


        // Runs even when the query returned nothing; GenerateReport then shows the no-data alert.
        GenerateReport();
    }
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // The sender must be a ReportViewer or the cast throws; setting Report to null drops the
        // viewer's reference at unload.
        ReportViewer viewer = (ReportViewer)sender;
        viewer.Report = null;
    }
}
