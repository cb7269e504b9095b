/*
 * Shows a per-employee, per-day work summary for a chosen date range and lets the user approve
 * records, recalculate them and export them to Excel. Page_Load checks the session, binds the
 * employee tree and localizes the labels. On the first plain GET it also writes an audit entry and
 * calls InitData, which sets employeesReport to the logged user's employees. The Consult button
 * rebuilds employeesReport from the tree selection, and refreshData calls GetWorkResume once per
 * employee, merging the rows into result, which the grid binds. The approve handlers, the
 * recalculation and the export then reuse employeesReport, result and the two date editors.
 */
#region Imports

using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils.Shared;
using Image = System.Web.UI.WebControls.Image;
using Resources = time.track.logic.Resources;

#endregion Imports

/// <summary>
/// Page for the work summary grid. The fields below are its markup controls; result,
/// employeesReport, OnlyIsData and the other data members it uses come from BasePage.
/// </summary>
public class EmployeeWorkResumeNew : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private and resolved by hand in Page_Load because the tree sits inside the ddNodes drop-down
    /// template rather than directly on the page.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected ASPxButton ASPxButtonRecalcData;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;
    #region Controles

    #region Page Controls

    /// <summary>
    /// Attaches Page_Load before base.OnInit runs; Page_Load is only called because it is attached
    /// here.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// The debugger steps over this method.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += new EventHandler(Page_Load);
    }

    #endregion Page Controls

    #endregion Controles

    #region Métodos

    #region Events

    /// <summary>
    /// Método que é chamado no início do carregamento da página.
    /// </summary>
    /// <param name="sender">Evento que chama o método.</param>
    /// <param name="e">Argumentos associados ao evento.</param>
    private void Page_Load(object sender, EventArgs e)
    {
        // Without the logic object nothing else on the page can run, so the user is sent to login
        // with this page as the return path and the method stops.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree is looked up once per page instance and then bound on every request, including
        // callbacks and postbacks, so its nodes and selection exist before any event handler reads
        // GetSelectedNodes.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Captions are reapplied on every request, not only the first, because grid settings and
        // column captions are set from code rather than kept from markup.
        loadLanguageResources();
        if (!IsCallback)
        {
            // Only a fresh GET reaches this block; callbacks and postbacks skip the audit, the
            // date seeding and InitData.
            if (!IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The same audit text is built in all four languages by formatting the "ViewPage"
                // template with the "SummaryEmployee" label, and all four go into one audit call.
                var textPt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SummaryEmployee", "PT"));
                var textEn = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SummaryEmployee", "EN"));
                var textFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SummaryEmployee", "FR"));
                var textEs = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SummaryEmployee", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPt, textEn, textFr, textEs, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // The session entry "dt" is cleared each time the page is opened fresh.
                Session["dt"] = null;
                // refreshData writes the editor dates back into StartDateFilters and
                // EndDateFilters, so a fresh visit starts from the last range queried.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // InitData must run before the tree check so that employeesReport and the
                // visibility of the tree controls are set first.
                InitData();

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
        }

        // The grid is rebound from result on every request where it exists, so paging, sorting and
        // grouping callbacks have rows; KeyFieldName has to match a column of result.
        if (result != null)
        {
            ASPxGridView1.DataSource = result;
            ASPxGridView1.KeyFieldName = "idEmployee";
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Sets the language first and then reads every caption from the Resx resources, so the texts
    /// below follow the selected language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resources.Localization.Resx.WorkSummary;

        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

        ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;
        ASPxButtonRecalcData.Text = Resources.Localization.Resx.Recalculate;

        // SettingsPager.Summary.Text is assigned again a few lines below, so Page02Records is the
        // value that takes effect.
        ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

        // Every grid column is cast to GridViewDataTextColumn, so every column must be that type
        // or the cast throws. A column's caption changes only when its Name matches one of the
        // names below; any other column keeps its markup caption.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("emplName"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Name;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Date;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("isOnVacancies"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.OnVacation;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("isOnAbsences"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.InAbsence;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("changedSchedule"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.ChangedSchedule;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("isento"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Free;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("minWorkHours"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.HExpected;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("efectiveWorkHours"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.PerformedH;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("extraHours"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.HExtra;

                // If the parameters cannot be read, the exception is swallowed and the extra-hours
                // column stays visible. The column is only ever hidden here, never re-shown.
                try
                {
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHideExtraHours)
                    {
                        ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                    }
                }
                catch
                {
                }
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("late"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Delayed1;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("lateTime"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.DelayTime;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("fault"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.MissedWork;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("expectedBreakHours"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.ExpectedTimeOfPause;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("breakHours"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.PauseTime;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("notTratedExceptions"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.ContainsExceptions;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("closed"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Validate;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Aprovar"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Close;
            }
        }
    }

    /// <summary>
    /// Runs on the first GET only. It prepares the page for the employees-only mode and sets the
    /// starting data tables.
    /// </summary>
    private void InitData()
    {
        // In OnlyIsData mode the user cannot pick employees, so the tree, its drop-down, its label
        // and the recalculation button are hidden.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
            ASPxButtonRecalcData.Visible = false;
        }

        // This schema is a starting placeholder. refreshData replaces result with a clone of the
        // first table GetWorkResume returns, so the grid columns come from that table and not from
        // these names.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(string));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("depName", typeof(string));
        result.Columns.Add("date", typeof(string));
        result.Columns.Add("weekDayName", typeof(string));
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
        result.Columns.Add("movEntry6", typeof(string));
        result.Columns.Add("movExit6", typeof(string));
        result.Columns.Add("movEntry7", typeof(string));
        result.Columns.Add("movExit7", typeof(string));
        result.Columns.Add("expectedHours", typeof(string));
        result.Columns.Add("efectiveHours", typeof(string));
        result.Columns.Add("extraHours", typeof(string));
        result.Columns.Add("late", typeof(string));
        result.Columns.Add("extraInfo", typeof(string));
        result.Columns.Add("absenceInfo", typeof(string));
        result.Columns.Add("hasErrors", typeof(string));


        // selectedEmployees gets only its four columns here and no rows.
        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        // copy em vez de ref, porque senao mudam juntos.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Rebuilds result from scratch for every row of employeesReport. employeesReport must be set
    /// first, either by InitData or by the Consult handler.
    /// </summary>
    private void refreshData()
    {
        // The chosen range is stored so Page_Load can restore it on the next fresh visit.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        // Starting with an empty, column-less table makes the first non-null GetWorkResume result
        // supply the schema.
        result = new DataTable();

        for (int i = 0; i < employeesReport.Rows.Count; i++)
        {
            // employeesReport rows must have an "idEmployees" column. Both tables built in the
            // Consult handler and the copy made in InitData are read through this name.
            string idEmployees = employeesReport.Rows[i]["idEmployees"].ToString();
            var dtStart = ASPxDateEdit1.Date;
            var dtEnd = ASPxDateEdit2.Date;
            // Both ends are cut to midnight, so an editor value of 14:30 becomes 00:00 of the same
            // day before the query.
            dtStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
            dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 0, 0, 0);

            // The per-employee call keeps each query to one employee; its rows are appended below
            // in the order of employeesReport.
            DataTable dtResult = TimeTrackLogic.Logic.DbMethods.GetWorkResume(dtStart, dtEnd, idEmployees, "", false, false, false, false, false, false);

            if (dtResult != null)
            {
                // The schema is cloned again each time result still has no rows. A non-null but
                // empty table from one employee therefore does not stop the next employee's table
                // from supplying the schema.
                if (result.Rows.Count == 0)
                {
                    result = dtResult.Clone();
                }

                for (int x = 0; x < dtResult.Rows.Count; x++)
                {
                    // Rows are copied by ItemArray, which assumes every employee's table has the
                    // same column order as the one that was cloned.
                    result.Rows.Add(dtResult.Rows[x].ItemArray);
                }
            }
        }

        ASPxGridView1.DataSource = result;
        ASPxGridView1.KeyFieldName = "idEmployee";
        ASPxGridView1.DataBind();

        // The alert is shown only after the empty grid has been bound, so stale rows are cleared
        // either way.
        if (result.Rows.Count == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }
    }

    /// <summary>
    /// Consult handler: it logs the query, checks the range, builds the employee list into
    /// employeesReport and refreshes the grid.
    /// </summary>
    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        // The audit entry is written before the dates are checked, so even a rejected query with
        // start after end is logged.
        var textPt = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("SummaryEmployee", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var textEn = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("SummaryEmployee", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var textFr = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("SummaryEmployee", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var textEs = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("SummaryEmployee", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPt, textEn, textFr, textEs, loggedIdUser, "Portal");

        // Start equal to end is allowed and gives a one-day range; only start after end is
        // rejected.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // ListEmployeesSelected is reset here and filled only with tree keys that match a row in
        // loggedEmployeeEmployees.
        ListEmployeesSelected = new List<string>();
        DataTable dtEmployees = new DataTable();
        dtEmployees.Columns.Add("idEmployees", typeof(string));
        dtEmployees.Columns.Add("number", typeof(int));
        dtEmployees.Columns.Add("name", typeof(string));
        dtEmployees.Columns.Add("department", typeof(string));

        if (OnlyIsData)
        {
            // If the logged employee's data table is missing or empty, nothing is queried and the
            // grid keeps its previous contents.
            if (loggedEmployeeDataTable != null && loggedEmployeeDataTable.Rows.Count > 0)
            {
                string name = loggedEmployeeDataTable.Rows[0]["name"].ToString();
                int number = Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["number"]);
                string department = loggedEmployeeDataTable.Rows[0]["department"].ToString();
                dtEmployees.Rows.Add(new object[] { loggedIdEmployees, number, name, department });
                employeesReport = dtEmployees;

                refreshData();
            }
        }
        else
        {
            try
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Each selected tree key is matched against loggedEmployeeEmployees. Keys
                    // without a matching row are skipped, and the first match provides number,
                    // name and department.
                    DataRow[] dr = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                    if (dr.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        dtEmployees.Rows.Add(new object[] { node.Key, Convert.ToInt32(dr[0]["number"]), dr[0]["name"].ToString(), dr[0]["department"].ToString() });
                    }
                }

                // The warning returns before the recalculation button state below is updated.
                if (dtEmployees.Rows.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
                employeesReport = dtEmployees;

                refreshData();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }

            // Recalculation is enabled only when there is at least one employee to recalculate. In
            // OnlyIsData mode this step is not reached, and the button was already hidden by
            // InitData.
            if (employeesReport == null || employeesReport.Rows.Count == 0)
            {
                ASPxButtonRecalcData.Enabled = false;
            }
            else
            {
                ASPxButtonRecalcData.Enabled = true;
            }
        }
    }



    /// <summary>
    /// Each data row has pairs of template images, and each pair shows one image based on a boolean
    /// field of that row.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, group, footer and other non-data rows have no such template controls, so
            // they are left alone.
            if (e.RowType != DevExpress.Web.GridViewRowType.Data)
                return;

            ASPxGridView grid = sender as ASPxGridView;
            // Each image is looked up by its template ID. If one is missing, the cast or the
            // Visible assignment below throws, and the catch logs it for that row.
            Image image = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotOnVacancies");
            Image image2 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageOnVacancies");

            Image image3 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotOnAbsence");
            Image image4 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageOnAbsence");

            Image image5 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotChangedSchedule");
            Image image6 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageChangedSchedule");

            Image image7 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotIsento");
            Image image8 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageIsento");

            Image image9 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotLate");
            Image image10 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageLate");

            Image image11 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotFault");
            Image image12 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageFault");

            Image image13 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApp");
            Image image14 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApp");
            Image image15 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotclosedToEmployees");
            Image image16 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageclosedToEmployees");
            Image image17 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageButtonApp");
            Image image18 = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageButtonNotApp");
            // All eighteen images are hidden first, so exactly the chosen one of each pair ends up
            // visible.
            image.Visible = false;
            image2.Visible = false;
            image3.Visible = false;
            image4.Visible = false;
            image5.Visible = false;
            image6.Visible = false;
            image7.Visible = false;
            image8.Visible = false;
            image9.Visible = false;
            image10.Visible = false;
            image11.Visible = false;
            image12.Visible = false;
            image13.Visible = false;
            image14.Visible = false;
            image15.Visible = false;
            image16.Visible = false;
            image17.Visible = false;
            image18.Visible = false;

            // false is passed as the default to GetBool, so a null or unreadable value shows the
            // "not" image.
            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "isOnVacancies" }), false))
            {
                image2.Visible = true;
            }
            else
            {
                image.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "isOnAbsences" }), false))
            {
                image4.Visible = true;
            }
            else
            {
                image3.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "changedSchedule" }), false))
            {
                image6.Visible = true;
            }
            else
            {
                image5.Visible = true;
            }
            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "isento" }), false))
            {
                image8.Visible = true;
            }
            else
            {
                image7.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "late" }), false))
            {
                image10.Visible = true;
            }
            else
            {
                image9.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "fault" }), false))
            {
                image12.Visible = true;
            }
            else
            {
                image11.Visible = true;
            }
            // A closed row shows the approved icon and the ImageButtonNotApp button, which leads
            // to un-approving. An open row shows the not-approved icon and the ImageButtonApp
            // button, which leads to approving.
            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "closed" }), false))
            {
                image14.Visible = true;
                image18.Visible = true;
            }
            else
            {
                image13.Visible = true;
                image17.Visible = true;
            }
            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "closedToEmployees" }), false))
            {
                image16.Visible = true;
            }
            else
            {
                image15.Visible = true;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Sets the record to not closed.
    /// </summary>
    protected void ImageButtonNotApp_Command(object sender, CommandEventArgs e)
    {
        changeWorkResumeState(e.CommandArgument.ToString().Split(';'), false);
    }

    /// <summary>
    /// Sets the record to closed.
    /// </summary>
    protected void ImageButtonApp_Command(object sender, CommandEventArgs e)
    {
        changeWorkResumeState(e.CommandArgument.ToString().Split(';'), true);
    }

    /// <summary>
    /// The command argument must hold at least three ';'-separated parts: part 0 is passed to the
    /// database call, and parts 1 and 2 fill the audit message. Fewer parts throw an index
    /// exception, which is not caught here.
    /// </summary>
    private void changeWorkResumeState(string[] arg, bool closedState)
    {
        // The same "ValidatedEmployee0WorkSummaryOnDate1" template is used for both states, with
        // parts 1 and 2 as placeholders {0} and {1}.
        var textPt = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "PT"), arg[1], arg[2]);
        var textEn = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "EN"), arg[1], arg[2]);
        var textFr = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "FR"), arg[1], arg[2]);
        var textEs = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "ES"), arg[1], arg[2]);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPt, textEn, textFr, textEs, loggedIdUser, "Portal");

        // refreshData runs after the change so the grid shows the new state. It re-queries every
        // employee in employeesReport with the current editor dates.
        TimeTrackLogic.Logic.DbMethods.changeWorkResumeClosedState(arg[0], closedState);
        refreshData();
    }

    protected void ButtonRecalcData_Click(object sender, EventArgs e)
    {
        // Recalculates for the employees of the last query and the current editor dates. The grid
        // is not refreshed afterwards, so new values appear only after another Consult.
        TimeTrackLogic.Logic.Core.RecalcData(employeesReport, "", ASPxDateEdit1.Date, ASPxDateEdit2.Date, true, true, null);
    }

    /// <summary>
    /// Writes the current result rows to an .xlsx file under the site's Downloads\Excel folder and
    /// opens it in a new browser window.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no result or no rows, nothing is written and the user gets no message.
            if (result != null && result.Rows.Count > 0)
            {
                String pathMapped = Server.MapPath("~");

                // MapPath may or may not end with a backslash, so one is added to keep the folder
                // path well-formed.
                if (!pathMapped.EndsWith("\\"))
                {
                    pathMapped = pathMapped + @"\";
                }

                string dir = pathMapped + "Downloads\\Excel";
                // The name joins the localized WorkSummary text and the current time to the second
                // in the yyyy-MM-dd_HHmmss format.
                string fileName = dir + "\\" + Resources.Localization.Resx.WorkSummary + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {

                // Headers are localized, and their order must match the value order in Rows.Add
                // below. The Close header holds extraHoursAproved, and the last header holds
                // closedToEmployees.
                DataTable dtExport = new DataTable();
                dtExport.Columns.Add(Resources.Localization.Resx.Name, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.Date, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.OnVacation, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.InAbsence, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.ScheduleChanged, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.Free, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.HExpected, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.PerformedH, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.ExtraHrs, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.Delayed1, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.DelayTime, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.MissedWork, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.ExpectedBreakTime, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.PauseTime, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.Validate, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.Close, typeof(string));
                dtExport.Columns.Add(Resources.Localization.Resx.Validate + " (" + Resources.Localization.Resx.Employees + ")", typeof(string));

                
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    // Duration texts are split on whitespace and only the second token is
                    // exported, so a cell "a b" exports "b". A value with no whitespace throws at
                    // index 1, and the whole export ends in the catch below.
                    var splitMinWorkHours = result.Rows[i]["minWorkHours"].ToString().Split();
                    var splitEfectiveWorkHours = result.Rows[i]["efectiveWorkHours"].ToString().Split();
                    var splitExtraHours = result.Rows[i]["extraHours"].ToString().Split();
                    var splitlateTime = result.Rows[i]["lateTime"].ToString().Split();
                    var splitExpectedBreakHours = result.Rows[i]["expectedBreakHours"].ToString().Split();
                    var splitBreakHours = result.Rows[i]["breakHours"].ToString().Split();
                    dtExport.Rows.Add(
                        result.Rows[i]["emplName"].ToString(),
                        result.Rows[i]["date"].ToString(),
                        result.Rows[i]["isOnVacancies"].ToString(),
                        result.Rows[i]["isOnAbsences"].ToString(),
                        result.Rows[i]["changedSchedule"].ToString(),
                        result.Rows[i]["isento"].ToString(),
                        splitMinWorkHours[1],
                        splitEfectiveWorkHours[1],
                        splitExtraHours[1],
                        result.Rows[i]["late"].ToString(),
                        splitlateTime[1],
                        result.Rows[i]["fault"].ToString(),
                        splitExpectedBreakHours[1],
                        splitBreakHours[1],
                        result.Rows[i]["closed"].ToString(),
                        result.Rows[i]["extraHoursAproved"].ToString(),
                        result.Rows[i]["closedToEmployees"].ToString()
                    );
                }

                // Creates the sheet from the table, headers included. Worksheet(1) is the first
                // sheet, because ClosedXML counts sheets from 1.
                wb.Worksheets.Add(dtExport, Resources.Localization.Resx.WorkSummary);
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);
                }

                // The download is offered only if the file is found on disk after saving.
                FileInfo finfo = new FileInfo(fileName);
                if (finfo.Exists)
                {

                    // The browser URL is built from PortalUrl plus the same Downloads/Excel folder
                    // the file was saved to, so the two paths must stay in step.
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + finfo.Name;


                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow",
                    "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged with an empty message and is not shown to the user.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Marks the record as closed to employees.
    /// </summary>
    protected void ImageButtonclosedToEmployees_Command(object sender, CommandEventArgs e)
    {
        ChangeWorkResumeClosedToEmployeesState(e.CommandArgument.ToString().Split(';'), true);
    }

    /// <summary>
    /// Marks the record as not closed to employees.
    /// </summary>
    protected void ImageButtonNotclosedToEmployees_Command(object sender, CommandEventArgs e)
    {
        ChangeWorkResumeClosedToEmployeesState(e.CommandArgument.ToString().Split(';'), false);
    }

    /// <summary>
    /// Same argument layout and the same audit text as changeWorkResumeState, but it changes the
    /// closed-to-employees flag and then re-queries through refreshData.
    /// </summary>
    private void ChangeWorkResumeClosedToEmployeesState(string[] arg, bool closedState)
    {
        var textPt = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "PT"), arg[1], arg[2]);
        var textEn = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "EN"), arg[1], arg[2]);
        var textFr = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "FR"), arg[1], arg[2]);
        var textEs = string.Format(Shared.Rm_GetString("ValidatedEmployee0WorkSummaryOnDate1", "ES"), arg[1], arg[2]);
        
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPt, textEn, textFr, textEs, loggedIdUser, "Portal");

        TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeClosedToEmployeesState(arg[0], closedState);
        refreshData();
    }

    #endregion Events

    #endregion Métodos

    #region Propriedades

    /// <summary>
    /// Returns base.Master cast to MasterPage.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    #endregion Propriedades

}
