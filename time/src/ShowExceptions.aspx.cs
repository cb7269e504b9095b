/*
 * Lists the time-tracking exceptions recorded for employees picked in a department tree over a
 * date range, and exports that list to an Excel file. Page_Load turns away an expired session or a
 * user without the exceptions function, binds the tree inside the ddNodes dropdown on every
 * request, and on first load writes audit and access logs and puts the session filters into the
 * date pickers. The consult button gathers the selected employees. GenerateData then fetches each
 * employee's exceptions into the session table sessionDtNotTrated, which LoadColumnToDataTable
 * extends with a display name per exception type. Postback rebinding and the Excel export both
 * read that session table, so a consultation must run before either shows data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Resources = time.track.logic.Resources;

public partial class Schedules_ShowExceptions : BasePage
{

    /// <summary>
    /// Page_Load resolves this by id inside the ddNodes dropdown before any use.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected Panel MainPanel;
    protected Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView gridExceptionList;
    protected ImageButton ImageButtonXLS;

    protected string textMoviments = "Movimentos";

    protected void Page_Load(object sender, EventArgs e)
    {
        // A null logic object sends the user to login with this page's path, and nothing else
        // runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // The tree is bound on every request, postbacks included and before the permission check,
        // so it has its nodes when ButtonRefreshData_Click reads the selected ones.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Users without the exceptions function get an alert that leads to the home page, and the
        // method stops, so the grid is never bound for them.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalExceptions))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        EditTask = false;
        // First visit only: expand the whole tree, write the audit entry in four languages and the
        // access log, then reset the session data before CheckSelectedEmployeesTree runs.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            //insert system audit                
            string tettxPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ExceptionsList", "PT"));
            string tettxEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ExceptionsList", "EN"));
            string tettxFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ExceptionsList", "FR"));
            string tettxES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ExceptionsList", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, tettxPT,
            tettxEN, tettxFR, tettxES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            LoadInitialData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
        if (IsCallback || IsPostBack)
        {
            // After a consultation this table already holds the nameException column, because
            // LoadColumnToDataTable adds it to the session table in place. Before one, it is the
            // empty table with no columns from LoadInitialData.
            gridExceptionList.DataSource = sessionDtNotTrated;
            gridExceptionList.DataBind();
        }
    }

    /// <summary>
    /// Adds a nameException column to the given table and fills it row by row from the exception
    /// type catalogue, matching idExceptionType to the row's exceptionType as strings. The same
    /// table is changed and returned. It must not already hold that column: Columns.Add then
    /// throws, the catch only logs, and the table comes back without names.
    /// </summary>
    private DataTable LoadColumnToDataTable(DataTable dt)
    {
        try
        {
            DataTable dtException = TimeTrackLogic.Logic.DbMethods.GetAllExceptionType();
            // Declared outside the row loop, so its value carries from one row to the next. The
            // catalogue match writes it into the row, and the five known types then override it.
            String nameException = String.Empty;

            dt.Columns.Add("nameException", typeof(String));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Scans the whole catalogue for each row. The break stops at the first match, so a
                // catalogue with a duplicate id keeps the earlier name.
                for (int j = 0; j < dtException.Rows.Count; j++)
                {
                    if (dtException.Rows[j]["idExceptionType"].ToString() == dt.Rows[i]["exceptionType"].ToString())
                    {
                        try
                        {
                            nameException = System.Convert.ToString(dtException.Rows[j]["name"]);
                            dt.Rows[i]["nameException"] = nameException;
                            break;
                        }
                        catch
                        {
                        }
                    }
                }

                // Ids outside these five keep the catalogue name, or DBNull when not in the catalogue.
                if (dt.Rows[i]["exceptionType"].ToString() == Oids.oidExceptionTypeExtraHours)
                {
                    // For this type and the four below, localized resource text replaces both the
                    // catalogue name and the row's stored comments.
                    dt.Rows[i]["nameException"] = Resources.Localization.Resx.ExtraHours;
                    dt.Rows[i]["comments"] = Resources.Localization.Resx.ExtraHours;
                }
                else if (dt.Rows[i]["exceptionType"].ToString() == Oids.oidExceptionTypeForgotEntry)
                {
                    dt.Rows[i]["nameException"] = Resources.Localization.Resx.ForgotToPunchEntry;
                    dt.Rows[i]["comments"] = Resources.Localization.Resx.ExtraHours;
                }
                else if (dt.Rows[i]["exceptionType"].ToString() == Oids.oidExceptionTypeForgotExit)
                {
                    dt.Rows[i]["nameException"] = Resources.Localization.Resx.ForgotToRegisterExit;
                    dt.Rows[i]["comments"] = Resources.Localization.Resx.ExtraHours;
                }
                else if (dt.Rows[i]["exceptionType"].ToString() == Oids.oidExceptionTypeNotDefined)
                {
                    dt.Rows[i]["nameException"] = Resources.Localization.Resx.NotDefined;
                    dt.Rows[i]["comments"] = Resources.Localization.Resx.ExtraHours;
                }
                else if (dt.Rows[i]["exceptionType"].ToString() == Oids.oidExceptionTypeMovimentInAbsence)
                {
                    dt.Rows[i]["nameException"] = Resources.Localization.Resx.MovementInAbsence;
                    dt.Rows[i]["comments"] = Resources.Localization.Resx.ExtraHours;
                }
            }
        }
        catch (Exception x)
        {
            // A failure midway keeps the rows named so far and is only logged; the caller still
            // gets the table back.
            time.track.utils.Shared.Log.Error("", x);
        }

        return dt;
    }

    /// <summary>
    /// Runs on each first visit: starts with an empty session table and puts the session's start
    /// and end filters back into the two date pickers.
    /// </summary>
    void LoadInitialData()
    {
        sessionDtNotTrated = new DataTable();
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;
    }

    // events

    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        // insert system audit                
        string tettxPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("ExceptionsList", "PT"),
        ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string tettxEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("ExceptionsList", "EN"),
            ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string tettxFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("ExceptionsList", "FR"),
            ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string tettxES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("ExceptionsList", "ES"),
             ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        // Each language's ConsultMoviments format receives the section name, the dropdown text and
        // both date texts. The four results go into one audit entry before any data is read.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, tettxPT,
        tettxEN, tettxFR, tettxES, loggedIdUser, "Portal");

        // Starts as a copy of the full employee list. It is replaced by the selection below, or
        // stays as that copy when nothing valid is selected.
        employeesReport = loggedEmployeeEmployees.Copy();

        // The chosen dates are stored in the session filters even when the range is later refused,
        // so the next first load shows them again.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;


        ListEmployeesSelected = new List<string>();

        DataTable dtEmployees = new DataTable();
        dtEmployees.Columns.Add("idEmployees", typeof(string));
        dtEmployees.Columns.Add("number", typeof(int));
        dtEmployees.Columns.Add("name", typeof(string));
        dtEmployees.Columns.Add("department", typeof(string));


        // Each selected node whose key has a row in loggedEmployeeEmployees adds that id to
        // ListEmployeesSelected and a row to dtEmployees. Keys without a row are skipped, so
        // selecting only such nodes ends in the warning below.
        TreeListNodeIterator iterator = TreeDeps.GetSelectedNodes();
        try
        {
            foreach (TreeListNode i in iterator)
            {
                DataRow[] lin = loggedEmployeeEmployees.Select("idEmployees = '" + i.Key + "'");
                if (lin.Length > 0)
                {
                    ListEmployeesSelected.Add(i.Key);
                    dtEmployees.Rows.Add(i.Key, Convert.ToInt32(lin[0]["number"]), lin[0]["name"].ToString(), lin[0]["department"].ToString());
                }
            }

            if (dtEmployees.Rows.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            }
            else
            {
                employeesReport = dtEmployees;
                // GenerateData reads employeesReport, so it must be set first. Both tables are
                // dropped afterwards, while ListEmployeesSelected keeps the selection.
                GenerateData();

                dtEmployees = null;
                employeesReport = null;
            }
        }
        catch (Exception x)
        {
            time.track.utils.Shared.Log.Error("", x);
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// Rebuilds sessionDtNotTrated from scratch, going through employeesReport in row order. For
    /// each employee it fetches the exceptions between the picker dates and copies each row, adding
    /// the employee's name, number and department. Equal start and end dates pass; only a start
    /// after the end is refused, with an alert, no query, and the previous session table left in
    /// place. A null in a converted column makes Convert throw into the catch, keeping the rows
    /// added so far.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            DataTable dt = new DataTable();

            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date) ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            else
            {
                // Fifteen columns, in the order that Rows.Add below fills them; changing one list
                // means changing the other.
                sessionDtNotTrated = new DataTable();

                sessionDtNotTrated.Columns.Add("idException", typeof(string));
                sessionDtNotTrated.Columns.Add("day", typeof(int));
                sessionDtNotTrated.Columns.Add("month", typeof(int));
                sessionDtNotTrated.Columns.Add("year", typeof(int));
                sessionDtNotTrated.Columns.Add("date", typeof(DateTime));
                sessionDtNotTrated.Columns.Add("idEmployee", typeof(string));
                sessionDtNotTrated.Columns.Add("idMoviment", typeof(string));
                sessionDtNotTrated.Columns.Add("exceptionType", typeof(string));
                sessionDtNotTrated.Columns.Add("priority", typeof(int));
                sessionDtNotTrated.Columns.Add("comments", typeof(string));
                sessionDtNotTrated.Columns.Add("trated", typeof(Boolean));
                sessionDtNotTrated.Columns.Add("ignored", typeof(Boolean));
                sessionDtNotTrated.Columns.Add("name", typeof(string));
                sessionDtNotTrated.Columns.Add("number", typeof(int));
                sessionDtNotTrated.Columns.Add("dep", typeof(string));

                for (int ld = 0; ld < employeesReport.Rows.Count; ld++)
                {
                    string idEmployee = employeesReport.Rows[ld]["idEmployees"].ToString();
                    int number = Convert.ToInt32(employeesReport.Rows[ld]["number"]);
                    string name = employeesReport.Rows[ld]["name"].ToString();
                    string dep = employeesReport.Rows[ld]["department"].ToString();
                    DateTime startDate = ASPxDateEdit1.Date;
                    DateTime endDate = ASPxDateEdit2.Date;

                    DataTable dtRes = TimeTrackLogic.Logic.DbMethods.GetEmployeeExceptionFromDateInterval(idEmployee, startDate, endDate);

                    if (dtRes.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtRes.Rows.Count; i++)
                        {
                            string idException = dtRes.Rows[i]["idException"].ToString();
                            int day = Convert.ToInt32(dtRes.Rows[i]["day"]);
                            int month = Convert.ToInt32(dtRes.Rows[i]["month"]);
                            int year = Convert.ToInt32(dtRes.Rows[i]["year"]);
                            DateTime date = Convert.ToDateTime(dtRes.Rows[i]["date"]);
                            string idEmployees = dtRes.Rows[i]["idEmployee"].ToString();
                            string idMoviment = dtRes.Rows[i]["idMoviment"].ToString();
                            string exceptionType = dtRes.Rows[i]["exceptionType"].ToString();
                            int priority = Convert.ToInt32(dtRes.Rows[i]["priority"]);
                            string comments = dtRes.Rows[i]["comments"].ToString();
                            Boolean trated = Convert.ToBoolean(dtRes.Rows[i]["trated"]);
                            Boolean ignored = Convert.ToBoolean(dtRes.Rows[i]["ignored"]);
                            string nameEmployee = name;
                            int numEmployee = number;
                            string depEmployee = dep;

                            sessionDtNotTrated.Rows.Add(idException, day, month, year, date, idEmployees, idMoviment,
                            exceptionType, priority, comments, trated, ignored, nameEmployee, numEmployee, depEmployee);
                        }
                    }
                }

                // LoadColumnToDataTable adds nameException to the session table itself, which the
                // export and postback rebinding rely on. The grid only gets a copy.
                this.gridExceptionList.DataSource = LoadColumnToDataTable(sessionDtNotTrated).Copy();
                this.gridExceptionList.DataBind();

                // An empty result still binds the empty grid before the info alert.
                if (sessionDtNotTrated.Rows.Count == 0) ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
            }
        }
        catch (Exception x)
        {
            time.track.utils.Shared.Log.Error("", x);
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// CommandArgument holds date, employee id and exception id, split on ';'. The date is parsed
    /// with the current culture, and the ids are trimmed before the client showPanel() script is
    /// queued. With fewer than three parts this throws, since nothing here catches it.
    /// </summary>
    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e)
    {
        string[] argument = e.CommandArgument.ToString().Split(';');
        dateEmployeeEdit = Convert.ToDateTime(argument[0]);
        idEmployeeEdit = argument[1].Trim();
        idExceptionTrated = argument[2].Trim();

        ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Acts only after a consultation produced rows; the table from LoadInitialData has
            // none, so the click then does nothing.
            if (sessionDtNotTrated != null)
            {
                if (sessionDtNotTrated.Rows.Count > 0)
                {
                    // Server.MapPath("~") is the application root. A trailing backslash is added
                    // when missing so the folder path joins correctly.
                    string pathFile = Server.MapPath("~");
                    if (!pathFile.EndsWith("\\"))
                    {
                        pathFile = pathFile + "\\";
                    }
                    string pathDir = pathFile + "Downloads\\Excel";
                    string fileName = pathDir + "\\" + Resources.Localization.Resx.Exceptions + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                    using (XLWorkbook wb = new XLWorkbook())
                    {

                    // The headers are localized texts. Rows come from the session table, including
                    // the nameException column added by LoadColumnToDataTable.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resources.Localization.Resx.NFunc, typeof(string));
                    dt.Columns.Add(Resources.Localization.Resx.Employee, typeof(string));
                    dt.Columns.Add(Resources.Localization.Resx.Date, typeof(string));
                    dt.Columns.Add(Resources.Localization.Resx.Hour, typeof(string));
                    dt.Columns.Add(Resources.Localization.Resx.TypeOfExceptions, typeof(string));

                    for (int i = 0; i < sessionDtNotTrated.Rows.Count; i++)
                    {
                        // Split(null) splits on whitespace, so the date's default text gives the
                        // date in part 0 and the time in part 1. In a culture whose time has an
                        // AM/PM marker, that marker becomes part 2 and is not exported.
                        string[] dateAndHour = sessionDtNotTrated.Rows[i]["date"].ToString().Split(null);
                        dt.Rows.Add(
                            sessionDtNotTrated.Rows[i]["number"].ToString(),
                            sessionDtNotTrated.Rows[i]["name"].ToString(),
                            dateAndHour[0],
                            dateAndHour[1],
                            sessionDtNotTrated.Rows[i]["nameException"].ToString()
                            );
                    }

                    wb.Worksheets.Add(dt, Resources.Localization.Resx.Exceptions);
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(fileName);
                    }

                    FileInfo fileInfo = new FileInfo(fileName);
                    // The browser opens the file through the portal URL, whose Downloads/Excel
                    // path matches the folder written above.
                    if (fileInfo.Exists)
                    {
                        string fullPath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fullPath + "','_blank');", true);
                    }
                }
            }
        }
        catch (Exception x)
        {
            // Export failures are only logged; the user sees no alert.
            time.track.utils.Shared.Log.Error("", x);
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxButtonConsult.Text = Resx.Consult;
    }
}
