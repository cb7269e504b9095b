/*
 * Lets a user pick employees and a date range, lists their tracking requests (vacations, absences
 * and movements) in a grid, and exports that list to an Excel file. Page_Load checks the session,
 * binds the department/employee tree inside the dropdown and rebinds the grid on every request,
 * while first-load work (audit entry, restoring saved dates) runs only once. The consult button
 * writes an audit entry and calls GetTable, which turns the selected tree nodes into a quoted id
 * list, queries the requests and stores the result in dtTrackingRequest. Both the grid display
 * handler and the Excel export read that same table and translate its coded values into localized
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.Web.UI;

using ClosedXML.Excel;
using Resources = time.track.logic.Resources;
using Shared = time.track.logic.Shared;

using time.track.logic;
using time.track.utils;

using log4net;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using time.track.logic.Resources.Localization;

public class ConsultTrackingRequests : BasePage
{
    /// <summary>
    /// Not a designer field: it lives inside the ddNodes dropdown template and is looked up with
    /// FindControl in Page_Load.
    /// </summary>
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelDepartamento;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButton2;
    protected ASPxCheckBox ASPxCheckBoxSearchByOccurenceDate;
    protected ASPxGridView ASPxGridView1;
    protected ASPxGridViewExporter gridExport;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// One shared font serves every exported cell, so RenderBrick does not create a new Font for
    /// each brick.
    /// </summary>
    private static readonly Font exportBrickFont = new Font("Arial", 7f);

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // With no logic object the session is gone, so the user goes back to login with this
        // page's path and nothing else in the handler runs.
        if (TimeTrackLogic == null)
        {
            // A sessão expirou...
            RedirectToLoginN("SessionExpired",Request.Url.LocalPath);
            return;
        }

        // FindControl runs only while the field is still null in the current page instance.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }
        // The tree is rebound on every request, postbacks included, so GetTable reads the selected
        // nodes from a bound tree.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Everything in this block runs only on the first load, not on callbacks or postbacks.
        if (!IsCallback && !IsPostBack)
        {
            //Code... D82.3
            TreeDeps.ExpandAll();
            // The same audit text is built in each of the four languages, because addSystemAudit
            // stores one description per language.
            string auditDescriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TrackingRequests", "PT"));
            string auditDescriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TrackingRequests", "EN"));
            string auditDescriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TrackingRequests", "FR"));
            string auditDescriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TrackingRequests", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditDescriptionPT, auditDescriptionEN,
                                                                    auditDescriptionFR, auditDescriptionES, loggedIdUser, "Portal");
            //Fim do Code... D82.3

            dtTrackingRequest = null;
            // The date pickers take their starting values from the stored filters that GetTable
            // writes back after each consult.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            // When OnlyIsData is set, the department picker is hidden and GetTable uses only the
            // logged employee.
            if (OnlyIsData)
            {
                ddNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

        }

        // The grid is bound on every request to whatever dtTrackingRequest holds; on the first
        // load this was just set to null, so the grid starts empty.
        ASPxGridView1.KeyFieldName = "idTrackingRequests";
        ASPxGridView1.DataSource = dtTrackingRequest;
        ASPxGridView1.DataBind();

    }

    protected void ASPxCheckBoxFilter_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Validates the range, builds the employee id list, runs the query and binds the grid. Each
    /// early return leaves dtTrackingRequest null and shows an alert instead.
    /// </summary>
    public void GetTable()
    {
        // Validar intervalo (na parte de views já não faz...)
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            // A start date later than the end date is rejected before the stored filters or
            // results are touched.
            ShowAlertBox(Resources.Localization.Resx.TheStartDateIsGreaterThanTheEndDate, "Error", "");
            ASPxDateEdit2.Focus();
            return;
        }

        // The range is saved only after it passes validation, so Page_Load restores the last valid
        // range.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        // Lista vazia...
        ListEmployeesSelected = new List<string>();

        dtTrackingRequest = null;

        // Listar os idEmployee selecionados
        string ids = "";

        // The id list is a comma-separated string of quoted keys; with OnlyIsData it holds only
        // the logged employee.
        if (OnlyIsData)
        {
            ids = $"'{loggedIdEmployees}'";
        } else
        {
            // Only selected nodes whose key matches a row in loggedEmployeeEmployees are kept, so
            // nodes without such a row add nothing. For example, if keys A and B match, ids
            // becomes 'A', 'B'.
            foreach (TreeListNode item in TreeDeps.GetSelectedNodes())
            {
                if ((loggedEmployeeEmployees.Select($"idEmployees = '{item.Key}'")).Length > 0)
                {
                    ListEmployeesSelected.Add(item.Key);

                    ids += (ids == "" ? $"'{item.Key}'" : $", '{item.Key}'");
                }
            }
            // Selecting nodes that all fail the match leaves ids empty, which gives the same
            // warning as selecting nothing.
            if (ids == "")
            {
                // Tem que selecionar pelo menos um empregado...
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
        }

        DateTime dt1, dt2;

        dt1 = ASPxDateEdit1.Date;
        dt2 = ASPxDateEdit2.Date;
        // The end date is moved to 23:59:59, so requests from any time on the last selected day
        // fall inside the range.
        dt2 = new DateTime(dt2.Year, dt2.Month, dt2.Day, 23, 59, 59);

        if (ids != "")
        {
            // The checkbox tells the query whether to filter on the occurrence date.
            dtTrackingRequest = TimeTrackLogic.Logic.DbMethods.getTrackingRequestsCompleteByEmployeeAndDate(ids, dt1, dt2, ASPxCheckBoxSearchByOccurenceDate.Checked);
        }
         
        ASPxGridView1.DataSource = dtTrackingRequest;
        ASPxGridView1.KeyFieldName = "idTrackingRequests";
        ASPxGridView1.DataBind();

        // An empty result still binds the grid, so any previous rows are cleared before the info
        // message appears.
        if (dtTrackingRequest == null || dtTrackingRequest.Rows.Count==0)
        {
            ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }

    }

    /// <summary>
    /// Styles each exported cell with a white background and the small shared font; header cells
    /// get a light grey background and black text instead.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {

        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = exportBrickFont;
        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }

    }

    /// <summary>
    /// The audit entry records the dropdown text and both date texts. It is written before GetTable
    /// validates anything, so a rejected range is still audited.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // Code... D82.3

        string auditDescriptionPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("TrackingRequests", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string auditDescriptionEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("TrackingRequests", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string auditDescriptionFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("TrackingRequests", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string auditDescriptionES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("TrackingRequests", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditDescriptionPT, auditDescriptionEN,
                                                                auditDescriptionFR, auditDescriptionES, loggedIdUser, "Portal");

        //Fim do Code... D82.3

        GetTable();
    }

    /// <summary>
    /// Turns stored codes into display text for the grid only; the underlying values in
    /// dtTrackingRequest stay unchanged.
    /// </summary>
    protected void ASPxGridView1_CustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
    {

        // Por causa da data 1900 a mais
        if (e.Column.Name == "dateApprovedRejected" || e.Column.Name == "dateDeleted" )
        {
            // 1 January 1900 stands for "no date", so it is shown as a single space instead of a
            // real date.
            if (Convert.ToDateTime(e.Value).Equals(new DateTime(1900, 1, 1)) )
            {
                // Mostrar como vazio preferencialmente
                e.DisplayText = " ";
            }
        }

        if (e.Column.Name == "typeOfTracking")
        {
            // Codes other than these three keep the grid's default text.
            if (e.Value.ToString() == "vacations" ) { e.DisplayText = Resources.Localization.Resx.Vacations; }
            if (e.Value.ToString() == "absences") { e.DisplayText = Resources.Localization.Resx.Absences; }
            if (e.Value.ToString() == "moviments") { e.DisplayText = Resources.Localization.Resx.Movements; }

        }

        if (e.Column.Name == "approvedRejected" || e.Column.Name == "deleted")
        {
            // The match ignores case, so "True" and "TRUE" both show as Yes; values that are
            // neither true nor false keep their default text.
            if (e.Value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase)) { e.DisplayText = Resources.Localization.Resx.Yes; }
            if (e.Value.ToString().Equals("false", StringComparison.OrdinalIgnoreCase)) { e.DisplayText = Resources.Localization.Resx.No; }
        }


    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {

        try
        {
            // Nothing is exported unless the last consult returned rows.
            if (dtTrackingRequest != null && dtTrackingRequest.Rows.Count > 0)
            {
               
                // The trailing backslash is added so the Downloads\Excel folder is joined onto the
                // site root as a subfolder.
                var webPath = Server.MapPath("~");
                if (!webPath.EndsWith("\\"))
                {
                    webPath += "\\";
                }
                var tempPath = webPath + "Downloads\\Excel";

                // A timestamp plus a unique suffix keeps file names apart, so two exports in the
                // same second do not overwrite each other.
                var FileName = tempPath + "\\" + Resources.Localization.Resx.TrackingRequests + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + FileName);

                using (var book = new XLWorkbook())
                {

                // All columns are added by name only, so they hold strings and the sheet gets the
                // already formatted values. The column headers are the localized labels, in the
                // order the values are added below.
                DataTable dtGridMachines = new DataTable();
                dtGridMachines.Columns.Add(Resources.Localization.Resx.DateOccurrence);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.Type);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.Notes);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.Number);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.Name);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.NameOfThoseWhoPlacedTheRequest);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.DateTracking);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.AprovedRejected);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.NameApprover);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.DateApproval);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.Deleted);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.NameEliminator);
                dtGridMachines.Columns.Add(Resources.Localization.Resx.DateDeletion);
                
                

                for ( int i = 0; i < dtTrackingRequest.Rows.Count; i++)
                {

                    string auxRowDateDeleted = "";
                    // This compares the date value, not the formatted text, so the 1900 sentinel
                    // is blanked whatever the current culture.
                    if (dtTrackingRequest.Rows[i]["dateDeleted"] is DateTime auxDateDeleted && auxDateDeleted == new DateTime(1900, 1, 1))
                    {
                        auxRowDateDeleted = "";
                    }
                    else
                    {
                        // Any other value, including a non-date value, is written as its plain
                        // ToString text.
                        auxRowDateDeleted = dtTrackingRequest.Rows[i]["dateDeleted"].ToString();
                    }

                    // Unlike the grid, an unknown tracking code becomes an empty cell rather than
                    // the raw code.
                    string auxTypeOfTracking = "";
                    if (dtTrackingRequest.Rows[i]["typeOfTracking"].ToString() == "vacations") { auxTypeOfTracking = Resources.Localization.Resx.Vacations; }
                    if (dtTrackingRequest.Rows[i]["typeOfTracking"].ToString() == "absences") { auxTypeOfTracking = Resources.Localization.Resx.Absences; }
                    if (dtTrackingRequest.Rows[i]["typeOfTracking"].ToString() == "moviments") { auxTypeOfTracking = Resources.Localization.Resx.Movements; }

                    string auxApprovedRejected = "";
                    // Only "true" in any case becomes Yes; every other value, including an empty
                    // one, is exported as No.
                    if (dtTrackingRequest.Rows[i]["approvedRejected"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase)) { auxApprovedRejected = Resources.Localization.Resx.Yes; }
                    else { auxApprovedRejected = Resources.Localization.Resx.No; }

                    dtGridMachines.Rows.Add(
                                            dtTrackingRequest.Rows[i]["dateType"].ToString(),
                                            auxTypeOfTracking,
                                            dtTrackingRequest.Rows[i]["notes"].ToString(),
                                            dtTrackingRequest.Rows[i]["number"].ToString(),
                                            dtTrackingRequest.Rows[i]["name"].ToString(),
                                            dtTrackingRequest.Rows[i]["nameEmployeesWhoMadeTheRequest"].ToString(),
                                            dtTrackingRequest.Rows[i]["dateRequest"].ToString(),
                                            auxApprovedRejected,
                                            dtTrackingRequest.Rows[i]["nameEmployeeApprove"].ToString(),
                                            dtTrackingRequest.Rows[i]["dateApprovedRejected"].ToString(),
                                            dtTrackingRequest.Rows[i]["deleted"].ToString(),
                                            dtTrackingRequest.Rows[i]["nameEmployeeDeleted"].ToString(),
                                            auxRowDateDeleted
                                            );
                }

                // The sheet is named with the localized TrackingRequests label and created from
                // the string table, then its columns are sized to fit their contents.
                book.Worksheets.Add(dtGridMachines, Resources.Localization.Resx.TrackingRequests);

                book.Worksheet(1).Columns().AdjustToContents();

                book.SaveAs(FileName);
                }

                // Create a file info 
                FileInfo fi = new FileInfo(FileName);
                //ND D82.4
                if (fi.Exists)
                {
                    string printUrl;

                    // The browser is sent to the portal URL of the same file, built from fi.Name,
                    // which matches the folder it was saved in on disk.
                    printUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;

                    // Carregar no botão e abrir uma janela para fazer o download do EXCEL
                    ScriptManager.RegisterStartupScript(this, this.GetType(),
                        "OpenWindow", "window.open('" + printUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // A failure is only logged; the user gets no alert and no window opens.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    public MasterPage Master
    {
        get
        {
            // Casts the base Master to this site's MasterPage type, so the page can use its
            // members directly.
            return (MasterPage)base.Master;
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set first, so the button text is read from the resources of the chosen
        // language.
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
    }
}
