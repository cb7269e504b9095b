/*
 * Lets a user pick employees from a department tree and a date range, load their daily work
 * summaries into a grid, edit those summaries in place, and export them to Excel. Page_Load checks
 * the login and the page permission and rebinds the tree on every request. On later requests it
 * also rebinds the grid from dtResultTreatment, the table that RefreshData fills from the general
 * report query. The row-updating handler and the Excel export both read that same table rather
 * than querying again. An edited row becomes separate database writes, one per changed column:
 * validation flags, clock movements through ProcessMovements, manual extra hours, the manual
 * hour-package balance, worked hours and observations; the day may then be recalculated and the
 * grid reloaded. The four image-button command handlers only record which employee, day and record
 * were chosen and may queue a browser script that opens a panel.
 */
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.Data;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

/// <summary>
/// Relies on members inherited from BasePage for all shared state used here: TimeTrackLogic, the
/// logged user and employee ids, UserFunctions, ShowAlertBox, and the tables and filters such as
/// dtResultTreatment, dtDepartmentsEmployeesTree, StartDateFilters and ListEmployeesSelected.
/// </summary>
public class EmployeesTreatment : BasePage
{

    /// <summary>
    /// Not a declared page control: Page_Load finds it inside the ddNodes drop-down on every
    /// request, so it is null until that lookup runs.
    /// </summary>
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxGridView gridExceptionList;
    protected DevExpress.Web.ASPxButton ASPxButtonRecalc;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;

    /// <summary>
    /// Panel captions. They are protected, so the page markup can reach them, and this class never
    /// changes them.
    /// </summary>
    protected string textAbsences = "Ausências";
    protected string textVacations = "Férias";
    protected string textMoviments = "Movimentos";
    protected string textApprovals = "Aprovações";

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no TimeTrackLogic the user is sent to the login page with the current path, and the
        // return skips all the work below, including the tree binding.
        if(TimeTrackLogic == null)
        { 
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree lives inside the drop-down, so it has to be found with FindControl. It is bound
        // on every request, before the permission check and before button or grid events run, so
        // RefreshData can read its selected nodes on a postback.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();
        
        // Runs before any Resx text is read below, including the alert text used when access is
        // refused.
        loadLanguageResources();

        // A user without this function id gets a warning that leads to HomeUrl, and nothing else
        // on the page is loaded for them.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesTreatment))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        EditTask = false;
        // On the first plain request only: the tree is expanded, an audit entry and an access log
        // are written, the date pickers are filled and the saved tree selection is restored.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // The same audit message is built in four languages, each by putting the localized
            // Treating text into the localized ViewPage pattern. The four strings are passed to
            // addSystemAudit in the order shown.
            string stringEn = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Treating", "PT"));
            string stringPt = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Treating", "EN"));
            string stringFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Treating", "FR"));
            string stringEs = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Treating", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, stringEn, stringPt, stringFr, stringEs, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // LoadInitialData starts from an empty result table, so the grid shows no rows until
            // the user consults.
            LoadInitialData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // On postbacks and callbacks the grid is rebound to the last loaded table. Paging, sorting
        // and edit callbacks then work on the same rows that RefreshData produced, and without a
        // data source on those requests the grid would have no rows to show.
        if (IsCallback || IsPostBack)
        {
            gridExceptionList.DataSource = dtResultTreatment;
            gridExceptionList.DataBind();
        }
    }

    /// <summary>
    /// Resets the result table to empty and fills the two date pickers from the shared filter
    /// dates, which RefreshData writes back each time it runs.
    /// </summary>
    private void LoadInitialData()
    {
        dtResultTreatment = new DataTable();
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;
    }

    /// <summary>
    /// Loads the data without recalculating; the Recalc button calls the same method with true.
    /// </summary>
    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        RefreshData(false);
    }

    protected void ImageButtonAbsencesPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // CommandArgument is split on ';' into date, employee id, record id and a flag, in that
        // order. The first three values are stored for the panel to use, and showPanel() is queued
        // in the browser only when the flag is false, for example '<day>;12;34;False'. A missing
        // field throws IndexOutOfRangeException, and text that is not a date or a boolean throws
        // FormatException.
        string[] args = e.CommandArgument.ToString().Split(';');

        dateEmployeeEdit = Convert.ToDateTime(args[0]);
        idEmployeeEdit = args[1].Trim();
        idExceptionTrated = args[2].Trim();

        bool canEdit = Convert.ToBoolean(args[3]);

        if (!canEdit)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
        }
    }

    protected void ImageButtonVacationsPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Unlike the absences and movements handlers, this one expects the flag third and the
        // record id fourth, so the argument reads date;employee;flag;record.
        string[] args = e.CommandArgument.ToString().Split(';');

        dateEmployeeEdit = Convert.ToDateTime(args[0]);
        idEmployeeEdit = args[1].Trim();

        bool canEdit = Convert.ToBoolean(args[2]);

        idExceptionTrated = args[3].Trim();

        if (!canEdit)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelVacations", "showPanelVacations();", true);
        }
    }

    protected void ImageButtonMovimentsPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Uses the same field order as the absences handler: date;employee;record;flag.
        string[] args = e.CommandArgument.ToString().Split(';');

        dateEmployeeEdit = Convert.ToDateTime(args[0]);
        idEmployeeEdit = args[1].Trim();
        idExceptionTrated = args[2].Trim();

        bool canEdit = Convert.ToBoolean(args[3]);

        if (!canEdit)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelMoviments", "showPanelMoviments();", true);
        }
    }

    protected void ImageButtonApprovalsPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Uses the same order as the vacations handler: date;employee;flag;record. Here the flag
        // is read as a lock, and the approvals panel opens only when the row is not locked.
        string[] args = e.CommandArgument.ToString().Split(';');

        dateEmployeeEdit = Convert.ToDateTime(args[0]);
        idEmployeeEdit = args[1].Trim();

        bool isLocked = Convert.ToBoolean(args[2]);

        idExceptionTrated = args[3].Trim();

        if (!isLocked)
        { 
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelApprovals", "showPanelApprovals();", true);
        }
    }

    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Exports the rows already loaded in dtResultTreatment, without a new query, to an .xlsx
        // file and opens it in a new browser window. When no rows are loaded it does nothing, and
        // any exception is only logged.
        try
        {
            if (dtResultTreatment != null && dtResultTreatment.Rows.Count > 0)
            {
                // Obter path
                string path = Server.MapPath("~");
                // Adds a trailing backslash when missing, so the concatenation below gives
                // ...\Downloads\Excel and not ...Downloads\Excel.
                if (!path.EndsWith("\\"))
                { path += "\\"; }

                // This folder is not created here, so Downloads\Excel must already exist under the
                // site root for SaveAs to succeed.
                string subpath = path + "Downloads\\" + "Excel";
                // The name carries the time to the second and a unique suffix, so two exports in
                // the same second get separate files.
                string fileName = subpath + "\\" + Resx.Treating + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                // Every export column holds text and has a localized header. E1 to S5 hold the
                // five entry and exit times, and the column order here fixes the order of the
                // values in Rows.Add below.
                ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();
                DataTable data = new DataTable();

                data.Columns.Add(Resx.Number, typeof(System.String));
                data.Columns.Add(Resx.Name, typeof(System.String));
                data.Columns.Add(Resx.Department, typeof(System.String));
                data.Columns.Add(Resx.Date, typeof(System.String));
                data.Columns.Add("E1", typeof(System.String));
                data.Columns.Add("S1", typeof(System.String));
                data.Columns.Add("E2", typeof(System.String));
                data.Columns.Add("S2", typeof(System.String));
                data.Columns.Add("E3", typeof(System.String));
                data.Columns.Add("S3", typeof(System.String));
                data.Columns.Add("E4", typeof(System.String));
                data.Columns.Add("S4", typeof(System.String));
                data.Columns.Add("E5", typeof(System.String));
                data.Columns.Add("S5", typeof(System.String));
                data.Columns.Add(Resx.ExpectedHours, typeof(System.String));
                data.Columns.Add(Resx.EffectiveHours, typeof(System.String));
                data.Columns.Add(Resx.Delay, typeof(System.String));
                data.Columns.Add(Resx.ExtraHours, typeof(System.String));
                data.Columns.Add(Resx.ExtraHours + " " + Resx.Guide, typeof(System.String));
                data.Columns.Add(Resx.PackageHours, typeof(System.String));
                data.Columns.Add(Resx.ManualPackageHours, typeof(System.String));
                data.Columns.Add(Resx.AbsenceInfo, typeof(System.String));
                data.Columns.Add(Resx.Observations, typeof(System.String));
                data.Columns.Add(Resx.Validate, typeof(System.String));
                data.Columns.Add("V.F.", typeof(System.String));

                for (int r = 0; r < dtResultTreatment.Rows.Count; r++)
                {
                    // Split(null) splits on white space, so '<date> 00:00:00' keeps only '<date>'.
                    // The text itself comes from ToString and so follows the current culture's
                    // date format.
                    string[] date = dtResultTreatment.Rows[r]["date"].ToString().Split(null);

                    // The 25 values are matched to the 25 columns above by position only, so
                    // adding, removing or moving a column needs the same change in this list.
                    data.Rows.Add(dtResultTreatment.Rows[r]["number"].ToString(),
                                  dtResultTreatment.Rows[r]["name"].ToString(),
                                  dtResultTreatment.Rows[r]["depName"].ToString(),
                                  date[0],
                                  dtResultTreatment.Rows[r]["movEntry1"].ToString(),
                                  dtResultTreatment.Rows[r]["movExit1"].ToString(),
                                  dtResultTreatment.Rows[r]["movEntry2"].ToString(),
                                  dtResultTreatment.Rows[r]["movExit2"].ToString(),
                                  dtResultTreatment.Rows[r]["movEntry3"].ToString(),
                                  dtResultTreatment.Rows[r]["movExit3"].ToString(),
                                  dtResultTreatment.Rows[r]["movEntry4"].ToString(),
                                  dtResultTreatment.Rows[r]["movExit4"].ToString(),
                                  dtResultTreatment.Rows[r]["movEntry5"].ToString(),
                                  dtResultTreatment.Rows[r]["movExit5"].ToString(),
                                  dtResultTreatment.Rows[r]["expectedHours"].ToString(),
                                  dtResultTreatment.Rows[r]["efectiveHours"].ToString(),
                                  dtResultTreatment.Rows[r]["late"].ToString(),
                                  dtResultTreatment.Rows[r]["extraHoursOriginalValue"].ToString(),
                                  dtResultTreatment.Rows[r]["extraHoursManualValue"].ToString(),
                                  dtResultTreatment.Rows[r]["packageHoursBalanceDayOriginal"].ToString(),
                                  dtResultTreatment.Rows[r]["packageHoursBalanceDayManual"].ToString(),
                                  dtResultTreatment.Rows[r]["absenceInfo"].ToString(),
                                  dtResultTreatment.Rows[r]["observations"].ToString(),
                                  dtResultTreatment.Rows[r]["closed"].ToString(),
                                  dtResultTreatment.Rows[r]["closedToEmployees"].ToString());
                }

                // The sheet is named after the localized Treating text. Because the workbook is
                // new, Worksheet(1) is that sheet, and its column widths are fitted before saving.
                wb.Worksheets.Add(data, Resx.Treating);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                // Abrir 
                System.IO.FileInfo source = new System.IO.FileInfo(fileName);
                // The browser opens the same file name under PortalUrl plus Downloads/Excel, so
                // that URL path must map to the folder the file was written to.
                if (source.Exists)
                { 
                    // Open as new window
                    string mypath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + source.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, GetType(), "OpenWindow", "window.open('" + mypath + "','_blank');", true);
                            
                }
            }
        }
        catch (Exception ex)
        {
            // Logs the line number of stack frame 0, which is the method where the exception was
            // thrown. The number is 0 when no symbol file is available.
            time.track.utils.Shared.Log.Error(new System.Diagnostics.StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " ", ex);
        }
    }

    /// <summary>
    /// Rebuilds dtResultTreatment for the chosen employees and dates and rebinds the grid. When
    /// recalc is true, the core logic first recomputes those days for those employees, so the query
    /// below reads the fresh results.
    /// </summary>
    protected void RefreshData(bool recalc)
    {
        try
        {
            // Rebuilt from scratch on each call. It receives only the tree keys that pass the
            // check below.
            ListEmployeesSelected = new List<string>();

            // The picked dates are written back to the shared filter values that LoadInitialData
            // reads.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            ArrayList employees = new ArrayList();
            // When OnlyIsData is set, only the logged user's own employee id is used and the tree
            // selection is ignored. Otherwise each selected node key is kept only when
            // loggedEmployeeEmployees has a row with that idEmployees: selecting keys 5 and 9
            // where only 5 has a row loads only 5.
            if (OnlyIsData)
            {
                employees.Add(loggedIdEmployees);
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Quotes in the key are escaped, so a key containing ' cannot break the
                    // DataTable.Select expression.
                    if (loggedEmployeeEmployees.Select("idEmployees = '" + EscapeFilterValue(node.Key) + "'").Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        employees.Add(node.Key);
                    }
                }
            }

            // An empty list warns the user and leaves the grid unchanged. This happens when
            // nothing was selected or when every selected node failed the check above.
            if (employees.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            if (recalc)
            {
                TimeTrackLogic.Logic.Core.ReportRecalData(employees, ASPxDateEdit1.Date, ASPxDateEdit2.Date);
            }

            // ConsultData fills these tables through ref parameters, so all of them must be
            // passed, but only dtResultGeneralData is used afterwards.
            DataTable dtResultGeneralData = new DataTable();
            DataTable dtResultHours = new DataTable();
            DataTable dtResultHoursEmployee = new DataTable();
            DataTable dtResultHoursHeaders = new DataTable();
            DataTable dtResultHoursShifts = new DataTable();
            DataTable dtResultHoursEmployeeHeaders = new DataTable();
            DataTable dtResultHoursEmployeeShifts = new DataTable();
            DataTable dtResultWorkedDays = new DataTable();
            DataTable dtResultWorkedDaysEmployee = new DataTable();
            DataTable dtResultExtra = new DataTable();

            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, employees, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false, ref dtResultGeneralData, ref dtResultHours, ref dtResultHoursHeaders, ref dtResultHoursShifts, ref dtResultHoursEmployee, ref dtResultHoursEmployeeHeaders, ref dtResultHoursEmployeeShifts, ref dtResultWorkedDays, ref dtResultWorkedDaysEmployee, ref dtResultExtra, true, false, false, false, false, false); 

            // A copy is kept, and the grid, the Excel export and the row-update lookup all read
            // this copy.
            dtResultTreatment = dtResultGeneralData.Copy();            

            gridExceptionList.Visible = true;

            gridExceptionList.DataSource = dtResultTreatment;
            gridExceptionList.DataBind();

            // In demo mode a notice follows the binding, because the rows shown may not match the
            // filters applied.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }

            employees = null;
        }
        catch  { }
    }
    protected void ASPxButtonRecalc_Click(object sender, EventArgs e)
    {
        RefreshData(true);
    }

    /// <summary>
    /// Colors every cell of a data row from that row's own textColor and backColor columns, and
    /// only when both are non-empty. Each value is parsed with ColorTranslator.FromHtml and written
    /// back with ToHtml, so a named color such as red comes out as Red. A value that cannot be
    /// parsed throws; the catch logs it and the row keeps its default style.
    /// </summary>
    protected void gridExceptionList_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, group and footer rows have no data row behind them and are left unstyled.
            if (e.RowType != GridViewRowType.Data) return;            

            ASPxGridView gridView = sender as ASPxGridView;

            if (e.VisibleIndex >= 0)
            {
                // Maps the visible index back to the DataRow in dtResultTreatment. The result is
                // null when the index has no backing row.
                DataRow row = gridView.GetDataRow(e.VisibleIndex);

                if (row != null)
                {
                    if(row["backColor"].ToString() != "" && row["textColor"].ToString() != "")
                    { 
                        for (int i = 0; i < e.Row.Cells.Count; i++)
                        {
                            e.Row.Cells[i].Style.Add("color", ColorTranslator.ToHtml(ColorTranslator.FromHtml(row["textColor"].ToString())));
                            e.Row.Cells[i].Style.Add("background-color", ColorTranslator.ToHtml(ColorTranslator.FromHtml(row["backColor"].ToString())));
                        }
                    }
                }
            }
        }
        catch(Exception ex)
        {
            time.track.utils.Shared.Log.Error(new System.Diagnostics.StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " ", ex);
        }
    }

    /// <summary>
    /// The grid's own update is cancelled and edit mode is closed before anything else, so the grid
    /// never writes to dtResultTreatment itself, even when a later step throws. Instead, each
    /// column whose old and new values differ is written through DbMethods, and the grid is
    /// reloaded from the database at the end.
    /// </summary>
    protected void gridExceptionList_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {
        gridExceptionList.CancelEdit();
        e.Cancel = true;

        try
        {
            // The row is found by idWorkResume in the loaded table. This gives the values the
            // editor does not send: employee, day, package record, the day's start and end, and
            // the m1 to m10 columns passed to ProcessMovements as oldDate.
            string key = e.Keys["idWorkResume"].ToString();

            DataRow[] rows = dtResultTreatment.Select("idWorkResume = '" + EscapeFilterValue(key) + "'");
            if (rows != null && rows.Length > 0)
            {
                string idEmployee = rows[0]["idEmployee"].ToString();
                string name = rows[0]["name"].ToString();
                string idHoursPackageResume = rows[0]["idHoursPackageResume"].ToString();
                DateTime date = Convert.ToDateTime(rows[0]["date"].ToString());

                bool exists = Convert.ToBoolean(rows[0]["exists"].ToString());
                bool closed = Convert.ToBoolean(rows[0]["closed"].ToString());
                bool closedToEmployees = Convert.ToBoolean(rows[0]["closedToEmployees"].ToString());

                // Se o colaborador estiver a tentar alterar os dados do dia dele após ter sido validado, então nao deixar
                if (closedToEmployees && idEmployee == loggedIdEmployees)
                {
                    // Only an employee editing their own validated day is stopped here. The
                    // per-day locks are checked again for each movement inside ProcessMovements.
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }

                // When validation is switched on, the flag is saved and the grid reloads at once,
                // so every other column changed in the same edit is not applied. When it is
                // switched off, the code falls through and the remaining changes are processed.
                if (e.OldValues["closed"].ToString() != e.NewValues["closed"].ToString())
                {
                    TimeTrackLogic.Logic.DbMethods.changeWorkResumeClosedState(key, Convert.ToBoolean(e.NewValues["closed"]));

                    // Se estiver a ativar o valdiar o dia, fazer recalculo das horas ao usar o botão de consultar
                    if (Convert.ToBoolean(e.NewValues["closed"]))
                    {
                        RefreshData(false);
                        return;
                    }
                }
                // Same rule for the employee-facing validation: turning it on saves the flag,
                // reloads and returns, and turning it off carries on. The local flag is updated to
                // the new value.
                if (e.OldValues["closedToEmployees"].ToString() != e.NewValues["closedToEmployees"].ToString())
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeClosedToEmployeesState(key, Convert.ToBoolean(e.NewValues["closedToEmployees"]));

                    // Se estiver a ativar o validar o dia aos colaboradores, fazer recalculo das horas ao usar o botão de consultar
                    closedToEmployees = Convert.ToBoolean(e.NewValues["closedToEmployees"]);
                    if (closedToEmployees)
                    {
                        RefreshData(false);
                        return;
                    }
                }

                // needToRecalc collects whether any write needs the day recomputed. timeFound
                // marks a non-zero manual package balance, so the package table is refreshed after
                // the recalculation.
                bool needToRecalc = false;
                DateTime startOfDay = Convert.ToDateTime(rows[0]["startOfDay"].ToString());
                DateTime endOfDay = Convert.ToDateTime(rows[0]["endOfDay"].ToString());

                // Processar movimentos

                bool timeFound = false;
                    
                // A null new value becomes an empty string. Clearing a cell therefore differs from
                // the old time and reaches ProcessMovements with an empty time, which only ignores
                // the old movement.
                string obj1 = e.NewValues["movEntry1"] == null ? "" : e.NewValues["movEntry1"].ToString();
                string obj2 = e.NewValues["movExit1"] == null ? "" : e.NewValues["movExit1"].ToString();
                string obj3 = e.NewValues["movEntry2"] == null ? "" : e.NewValues["movEntry2"].ToString();
                string obj4 = e.NewValues["movExit2"] == null ? "" : e.NewValues["movExit2"].ToString();
                string obj5 = e.NewValues["movEntry3"] == null ? "" : e.NewValues["movEntry3"].ToString();
                string obj6 = e.NewValues["movExit3"] == null ? "" : e.NewValues["movExit3"].ToString();
                string obj7 = e.NewValues["movEntry4"] == null ? "" : e.NewValues["movEntry4"].ToString();
                string obj8 = e.NewValues["movExit4"] == null ? "" : e.NewValues["movExit4"].ToString();
                string obj9 = e.NewValues["movEntry5"] == null ? "" : e.NewValues["movEntry5"].ToString();
                string obj10 = e.NewValues["movExit5"] == null ? "" : e.NewValues["movExit5"].ToString();
                
                // The ten entry and exit cells are handled one by one, and only changed cells call
                // ProcessMovements. Each call passes the old text and the m1 to m10 value in the
                // same order, and all calls share needToRecalc. Convert.ToDateTime on a DBNull m
                // column throws even when the old text is empty, which ends the whole update in
                // the outer catch.
                if (e.OldValues["movEntry1"].ToString() != obj1)
                {
                    ProcessMovements(idEmployee, name, obj1, date, startOfDay, endOfDay, e.OldValues["movEntry1"].ToString(), Convert.ToDateTime(rows[0]["m1"]), ref needToRecalc);
                }

                if (e.OldValues["movExit1"].ToString() != obj2)
                {
                    ProcessMovements(idEmployee, name, obj2, date, startOfDay, endOfDay, e.OldValues["movExit1"].ToString(), Convert.ToDateTime(rows[0]["m2"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry2"].ToString() != obj3)
                {
                    ProcessMovements(idEmployee, name, obj3, date, startOfDay, endOfDay, e.OldValues["movEntry2"].ToString(), Convert.ToDateTime(rows[0]["m3"]), ref needToRecalc);
                }

                if (e.OldValues["movExit2"].ToString() != obj4)
                {
                    ProcessMovements(idEmployee, name, obj4, date, startOfDay, endOfDay, e.OldValues["movExit2"].ToString(), Convert.ToDateTime(rows[0]["m4"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry3"].ToString() != obj5)
                {
                    ProcessMovements(idEmployee, name, obj5, date, startOfDay, endOfDay, e.OldValues["movEntry3"].ToString(), Convert.ToDateTime(rows[0]["m5"]), ref needToRecalc);
                }

                if (e.OldValues["movExit3"].ToString() != obj6)
                {
                    ProcessMovements(idEmployee, name, obj6, date, startOfDay, endOfDay, e.OldValues["movExit3"].ToString(), Convert.ToDateTime(rows[0]["m6"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry4"].ToString() != obj7)
                {
                    ProcessMovements(idEmployee, name, obj7, date, startOfDay, endOfDay, e.OldValues["movEntry4"].ToString(), Convert.ToDateTime(rows[0]["m7"]), ref needToRecalc);
                }

                if (e.OldValues["movExit4"].ToString() != obj8)
                {
                    ProcessMovements(idEmployee, name, obj8, date, startOfDay, endOfDay, e.OldValues["movExit4"].ToString(), Convert.ToDateTime(rows[0]["m8"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry5"].ToString() != obj9)
                {
                    ProcessMovements(idEmployee, name, obj9, date, startOfDay, endOfDay, e.OldValues["movEntry5"].ToString(), Convert.ToDateTime(rows[0]["m9"]), ref needToRecalc);
                }

                if (e.OldValues["movExit5"].ToString() != obj10)
                {
                    ProcessMovements(idEmployee, name, obj10, date, startOfDay, endOfDay, e.OldValues["movExit5"].ToString(), Convert.ToDateTime(rows[0]["m10"]), ref needToRecalc);
                }

                string obj,obj11;

                // Atualizar horas extra manual
                if (e.OldValues["extraHoursManualValue"].ToString() != e.NewValues["extraHoursManualValue"].ToString())
                {
                    // An empty value or 00:00 clears the manual flag and stores midnight on the
                    // fixed base day used for time-only values. Otherwise the text is split on ':'
                    // and stored as hours and minutes on that base day, so 02:30 gives 2 h 30 min
                    // with the flag set. Hours above 23, or text without ':', throw after the
                    // earlier writes have already been saved.
                    if (e.NewValues["extraHoursManualValue"].ToString() == "" || e.NewValues["extraHoursManualValue"].ToString() == "00:00")
                    {
                        TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursManual(key, false, new DateTime(1800, 1, 1, 0, 0, 0));
                    }
                    else
                    {
                        string[] values = e.NewValues["extraHoursManualValue"].ToString().Split(':');

                        TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursManual(key, true, new DateTime(1800, 1, 1, Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), 0));
                    }
                    needToRecalc = true;
                }


                // Atualizar o banco de horas manual
                if (e.OldValues["packageHoursBalanceDayManual"].ToString() != e.NewValues["packageHoursBalanceDayManual"].ToString())
                {
                    // When the row has no package record, the record for that employee and day is
                    // looked up, and a new one with value 0 is inserted when none exists. The
                    // approval setting used for the insert comes from the global parameters,
                    // unless the employee's differentPackageHoursConfigurations is true and their
                    // own settings override them.
                    if (idHoursPackageResume == "" || idHoursPackageResume == "-1")
                    {
                        DataTable dtHourPackageResumeDay = TimeTrackLogic.Logic.DbMethods.GetHoursPackageResumeDay(idEmployee, date);

                        if (dtHourPackageResumeDay != null && dtHourPackageResumeDay.Rows.Count > 0)
                        {
                            idHoursPackageResume = dtHourPackageResumeDay.Rows[0]["idHoursPackageResume"].ToString();
                        }
                        else
                        {
                            DataTable dtT = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                            bool hoursPackageAutomaticallyApproved = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved;
                            bool hourPackageNeedEmployeeJustification = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNeedEmployeeJustification;
                            // A failure while reading the employee's settings, including an empty
                            // employee table, is only logged, and the insert below then uses the
                            // values already set.
                            try
                            { 
                                if (Convert.ToBoolean(dtT.Rows[0]["differentPackageHoursConfigurations"]))
                                {
                                    DataTable dtConfigurations = TimeTrackLogic.Logic.DbMethods.getEmployeesPackageHours(idEmployee);
                                    if (dtConfigurations != null && dtConfigurations.Rows.Count > 0)
                                    {
                                        for (int c = 0; c < dtConfigurations.Rows.Count; c++)
                                        {
                                            // Only the two named settings are read and other rows
                                            // are skipped. When a name appears more than once, the
                                            // later row wins.
                                            switch (dtConfigurations.Rows[c]["name"].ToString())
                                            {
                                                case "hoursPackageAutomaticallyApproved":
                                                    hoursPackageAutomaticallyApproved = Convert.ToBoolean(dtConfigurations.Rows[c]["value"]);
                                                    break;
                                                case "hourPackageNeedEmployeeJustification":
                                                    hourPackageNeedEmployeeJustification = Convert.ToBoolean(dtConfigurations.Rows[c]["value"]);
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch(Exception er)
                            {
                                time.track.utils.Shared.Log.Error(new System.Diagnostics.StackTrace(er, true).GetFrame(0).GetFileLineNumber() + " differentPackageHoursConfigurations error", er);
                            }
                            
                            // When the returned id is empty or -1, the manual value below is not
                            // written and no recalculation is requested for it.
                            idHoursPackageResume = TimeTrackLogic.Logic.DbMethods.InsertHoursPackageResume(idEmployee, 0, date, hoursPackageAutomaticallyApproved, Oids.oidTypeHoursPackageRealPackageHours, true);
                        }

                    }

                    if (idHoursPackageResume != "" && idHoursPackageResume != "-1")
                    {
                        // Clearing the value, or setting 00:00, stores 0 without the manual flag
                        // and unlocks the record. Any other value stores the manual flag and locks
                        // the record, so later automatic updates of that record can tell it was
                        // set by hand.
                        if (e.NewValues["packageHoursBalanceDayManual"].ToString() == "" || e.NewValues["packageHoursBalanceDayManual"].ToString() == "00:00")
                        {
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeManual(idHoursPackageResume, false, 0);
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeLocked(idHoursPackageResume, false);
                        }
                        else
                        {
                            string[] values = e.NewValues["packageHoursBalanceDayManual"].ToString().Split(':');
                            // Parses a signed hours:minutes value into total minutes. For -01:30
                            // the signs are stripped to give 1*60+30 = 90, and because the text
                            // contains '-' the result becomes -90; 02:15 gives 135.
                            int newValue = (Convert.ToInt32(values[0].Replace("-","")) * 60) + Convert.ToInt32(values[1].Replace("-", ""));
                            if (e.NewValues["packageHoursBalanceDayManual"].ToString().Contains("-")) 
                            {
                                newValue *= -1;
                            }
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeManual(idHoursPackageResume, true, newValue);
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeLocked(idHoursPackageResume, true);

                            timeFound = true;
                        }

                        needToRecalc = true;
                    }
                }

                // Atualizar horas trabalhadas manual
                if (e.OldValues["efectiveWorkHoursManual"].ToString() != e.NewValues["efectiveWorkHoursManual"].ToString())
                {
                    // Only the on/off flag is stored here, and it does not request a
                    // recalculation.
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeEfectiveWorkHoursManual(key, Convert.ToBoolean(e.NewValues["efectiveWorkHoursManual"]));
                }

                // Atualizar horas trabalhadas manual
                if (e.OldValues["efectiveWorkHoursManualValue"].ToString() != e.NewValues["efectiveWorkHoursManualValue"].ToString())
                {
                    // Split as hours:minutes onto the same base day. This write does not request a
                    // recalculation either, and empty text throws FormatException at
                    // Convert.ToInt32.
                    string[] values = e.NewValues["efectiveWorkHoursManualValue"].ToString().Split(':');

                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeEfectiveWorkHoursManualValue(key, new DateTime(1800, 1, 1, Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), 0));
                }

                // Atualizar observaçoes
                obj = e.OldValues["observations"] == null ? "" : e.OldValues["observations"].ToString();
                obj11 = e.NewValues["observations"] == null ? "" : e.NewValues["observations"].ToString();
                // Both sides are read as empty when null, so a change from null to empty is not
                // counted as a change.
                if (obj != obj11)
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeObservations(key, obj11);
                }

                // The day is recalculated only when a write asked for it and the
                // AutomaticRecalcData parameter is on. Otherwise the stored values change, but the
                // day's totals wait for a later recalculation such as the Recalc button.
                if (needToRecalc && TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                {
                    // Fazer o recalculo dos dados referentes a este dia
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, true, null);

                    // Só necessita no packageHours, pois vai buscar as horas tanto como RecalcData, visto que apenas temos o calculo do DiaTrabalho
                    if (timeFound)
                    {
                        TimeTrackLogic.Logic.Core.updateHoursPackageTable(idEmployee, date, null, null);
                    }
                }

                // Reloads from the database in every case, so the grid shows the stored and
                // recalculated values rather than what was typed.
                RefreshData(false);
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(new System.Diagnostics.StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " gridExceptionList_RowUpdating: " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Applies one edited entry or exit cell. A non-empty old value has its stored movement at
    /// oldDate marked as ignored, and a non-empty new time adds a new movement, so a changed time
    /// becomes an ignore plus an insert and a cleared cell is only an ignore. Text that is neither
    /// empty nor a valid TimeSpan does nothing. Exceptions are logged, and the caller goes on with
    /// the next cell.
    /// </summary>
    private void ProcessMovements(string idEmployee, string name, string movetime, DateTime date, DateTime startOfDay, DateTime endOfDay, string oldValue, DateTime oldDate, ref bool needToRecalc)
    {
        try
        {
            TimeSpan ts = new TimeSpan();
            // A value such as 08:05 parses to 8 h 5 min. ts stays zero for empty text, but it is
            // only used when movetime is non-empty.
            if (movetime == "" || TimeSpan.TryParse(movetime, out ts))
            {
                // Se tentar alterar dados de um dia que já foi validado, não aceitar as alterações
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) || (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }

                // Colocar o movimento anterior como ignorado, se existia
                if (oldValue != "")
                {
                    
                    // Only the first movement found at that employee and timestamp is marked as
                    // ignored, and the recalculation flag is raised only when one was found.
                    DataTable dtMoviments = TimeTrackLogic.Logic.DbMethods.GetMoviment(idEmployee, oldDate);
                    if (dtMoviments != null && dtMoviments.Rows.Count > 0)
                    {                                                
                        TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(dtMoviments.Rows[0]["idMoviments"].ToString(), true);

                        needToRecalc = true;
                    }
                }

                if (movetime != "")
                {
                    DateTime tmpDate;
                    // The parsed time is added to today's midnight and passed, with the row's
                    // start and end of day, to SharedUtils.CorrectDate. Its result is the
                    // timestamp that is checked and stored.
                    DateTime tmpLoggedNow = DateTime.Now;
                    tmpLoggedNow = tmpLoggedNow.Date;
                    tmpDate = SharedUtils.CorrectDate(tmpLoggedNow.Add(ts), startOfDay, endOfDay);

                    // Reforçar a deteção dos duplicados
                    if (!TimeTrackLogic.Logic.Core.IsDuplicatedMoviment(tmpDate, idEmployee, false))
                    {
                        // Both entry and exit cells are stored with this one movement type.
                        string idMovimentType = Oids.oidMovimentsTypeEntryWork;
                        // The audit message carries the new timestamp and the employee name in
                        // four languages and is written before the insert, so it is recorded even
                        // if the insert fails.
                        string stringEn = string.Format(Shared.Rm_GetString("AddedMovementOnDateForEmployee", "PT"), tmpDate.ToString("yyyy-MM-dd HH:mm:ss"), name);
                        string stringPt = string.Format(Shared.Rm_GetString("AddedMovementOnDateForEmployee", "EN"), tmpDate.ToString("yyyy-MM-dd HH:mm:ss"), name);
                        string stringFr = string.Format(Shared.Rm_GetString("AddedMovementOnDateForEmployee", "FR"), tmpDate.ToString("yyyy-MM-dd HH:mm:ss"), name);
                        string stringEs = string.Format(Shared.Rm_GetString("AddedMovementOnDateForEmployee", "ES"), tmpDate.ToString("yyyy-MM-dd HH:mm:ss"), name);
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, stringEn, stringPt, stringFr, stringEs, loggedIdUser, "Portal");

                        // A movement is approved outright when the user has AdminApproval.
                        // Otherwise CheckApprovedOrNot decides, and an unapproved movement also
                        // gets an approval entry below.
                        bool approved = true;
                        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                        {
                            approved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "moviments", "-1", TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmployee, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, true, true);
                        }

                        string idMoviment = TimeTrackLogic.Logic.DbMethods.addMoviment(tmpDate, idEmployee, idMovimentType, Oids.oidDevices, "", loggedIdUser, "", "0", "", "", approved, true, false, true, 0, false, "");
                        // An id of 0 or -1 means no movement was added, so no approval or tracking
                        // follow-up runs, although needToRecalc is still set.
                        if (idMoviment != "0" && idMoviment != "-1")
                        {
                            if (!approved)
                            {
                                TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", idEmployee, loggedIdEmployees, idEmployee, false, true);
                            }

                            TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviment, "moviments", idEmployee, approved, false, "");
                        }

                        needToRecalc = true;
                    }
                }
            }
        }
        catch(Exception er)
        {
            time.track.utils.Shared.Log.Error(new System.Diagnostics.StackTrace(er, true).GetFrame(0).GetFileLineNumber() + " ProcessMovements: ", er);
        }
    }

    protected void gridExceptionList_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
    }

    private static string EscapeFilterValue(string value)
    {
        // Doubles single quotes so the value can sit inside a quoted DataTable.Select literal, so
        // a'b becomes a''b. Null becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set before the caption is read from Resx.
        setLanguageFromSelect();
        ASPxButtonConsult.Text = Resx.Consult;
    }
}
