/*
 * Lists vacation requests for employees checked in a department tree and lets the user approve or
 * delete them one at a time or in bulk, or export the list to Excel. Page_Load checks the session
 * and the page permission, binds the tree, and rebinds the grid to dtVacationsAdmin on each
 * request that passes those checks. loadGrid rebuilds dtVacationsAdmin from the database for the
 * checked employees found in loggedEmployeeEmployees. When approval by levels is on, it also flags
 * each row with whether the logged user may still approve it and who has approved it so far. The
 * approve and delete handlers read their row from dtVacationsAdmin, change the database, audit,
 * optionally recalculate, update tracking requests, send alerts and call loadGrid again, while
 * ASPxGridView1_HtmlRowPrepared turns the row flags into visible icons and buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using System.Drawing;
using time.track.logic;
using Geekees.Common.Controls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Data;
using System.Net.Mail;
using ClosedXML.Excel;
using time.track.logic.Resources.Localization;


// Esta pagina serve para aprovar várias férias, como administrador
// Usa o parâmetro aprovalbylevels para aprovar ferias em n niveis.

public class ApproveVacationsAdmin : BasePage
{
    protected string questionApprove = "";
    protected string questionDelete = "";

    /// <summary>
    /// Tree of departments and employees kept inside the ddNodes drop-down template, so it is found
    /// by ID in Page_Load rather than declared as a page control; its selected nodes decide whose
    /// vacations loadGrid loads.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    public string delete;
    public string yes;
    public string no;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelDepartamento;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxButton ASPxButton2;
    protected ASPxGridView ASPxGridView1;
    protected ASPxGridViewExporter gridExport;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected ASPxButton ASPxButtonApproveSelected;
    protected ASPxButton ASPxButtonDeleteSelected;

    /// <summary>
    /// Hooks Page_Load to the Load event before the base class runs its own initialisation.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without the logic object the session counts as expired: the user is sent to the login
        // redirect with the current path, and nothing else on the page runs for this request.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree lives in the drop-down's template and has to be looked up by ID; once found,
        // the field is reused for the rest of the request.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is rebound on every request, postbacks and callbacks included, and this happens
        // before the permission check below.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Users without the approve-vacations-admin function get a warning pointing to the home
        // page and the grid is not bound; each action handler repeats this check for itself.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacationsAdmin))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Only on the first plain request: the tree is fully expanded, one page-view audit entry
        // is written, and the tree and drop-down are passed to CheckSelectedEmployeesTree.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // Each audit text is built per language from two resource keys, the second resource
            // filling the placeholder in the first; the four texts go into a single audit call.
            string description = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ApproveVacation", "PT"));
            string descriptionEn = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ApproveVacation", "EN"));
            string descriptionFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ApproveVacation", "FR"));
            string descriptionEs = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ApproveVacation", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description, descriptionEn, descriptionFr, descriptionEs, loggedIdUser, "Portal");
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // The grid is rebound on each permitted request so row commands, selection and the
        // row-prepared handler work against the last loaded rows. idVacations is the key by which
        // selections and command arguments are read. When no consult has run yet, or the last one
        // found nothing, dtVacationsAdmin is null and the grid comes up empty.
        ASPxGridView1.KeyFieldName = "idVacations";
        ASPxGridView1.DataSource = dtVacationsAdmin;
        ASPxGridView1.DataBind();

    }
    /// <summary>
    /// Fetches one employee's requests for the admin view; loadGrid calls it once per accepted tree
    /// node and merges the resulting tables into dtVacationsAdmin.
    /// </summary>
    private DataTable GetEmployeeVacationsToApprove(string idEmployee)
    {
        return TimeTrackLogic.Logic.DbMethods.GetVacationsToApproveAdmin(idEmployee);
    }

    protected void TreeDeps_OnCheckedNodeChanged(object src, ASTreeViewNodeCheckedEventArgs e)
    {
    }

    // Para Aprovar e Desaprovar
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        //Esconder o botão caso seja administrador e o chefe não tenha aprovado

        ASPxGridView grid = sender as ASPxGridView;

        // The approve and refuse buttons come from the alterarEstado column template. The three
        // status images are searched across all of the row's templates by passing a null column.
        ImageButton ButtonAprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonAprovar");
        ImageButton ButtonDissaprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonRecusar");

        System.Web.UI.WebControls.Image en = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved") as System.Web.UI.WebControls.Image;
        System.Web.UI.WebControls.Image appr = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved") as System.Web.UI.WebControls.Image;
        System.Web.UI.WebControls.Image alreadyApprov = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageAlreadyApproved") as System.Web.UI.WebControls.Image;

        // Only data rows carry the approval flags, so other row types leave before any value is
        // read.
        if (e.RowType != GridViewRowType.Data)
            return;

        // alreadyApproved is set by loadGrid when, under approval by levels, the logged user's
        // level has nothing left to approve. Such a row shows only the already-approved image and
        // neither button.
        if (Convert.ToBoolean(e.GetValue("alreadyApproved")))
        {
            alreadyApprov.Visible = true;
            en.Visible = false;
            appr.Visible = false;
            ButtonAprove.Visible = false;
            ButtonDissaprove.Visible = false;
        }
        else
        {
            // One of the three images is left visible. An approved request keeps the approved
            // image. An unapproved request already approved at a lower level keeps the
            // already-approved image. Any other request keeps the not-approved image.
            bool approvedByAbove = Convert.ToBoolean(e.GetValue("alreadyApprovedByLower"));
            bool aprov = Convert.ToBoolean(e.GetValue("approved"));
            if (aprov)
            {
                en.Visible = false;
                alreadyApprov.Visible = false;
            }
            else
            {
                if (approvedByAbove)
                {
                    appr.Visible = false;
                    en.Visible = false;
                }
                else
                {
                    appr.Visible = false;
                    alreadyApprov.Visible = false;
                }
            }

            // The buttons are changed only when both are found in the row's template.
            if (ButtonAprove != null && ButtonDissaprove != null)
            {
                // Approving asks for a browser confirmation with the localized question; returning
                // false from confirm cancels the postback.
                ButtonAprove.Attributes.Add("onclick", "return confirm('" + time.track.logic.Resources.Localization.Resx.YouWillApproveTheRequestForVacationIntendsToContinue + "');");
                // A request that is already approved can be neither approved nor refused from the
                // grid.
                if (aprov)
                {
                    ButtonAprove.Visible = false;
                    ButtonDissaprove.Visible = false;
                }

                string idEmp = e.GetValue("idEmployees").ToString();

                // For OnlyIsData users only the approve button is hidden, and the method returns
                // before the own-request rule, so the refuse button keeps whatever state it had.
                if (OnlyIsData)
                {
                    ButtonAprove.Visible = false;
                    return;
                }

                // Unless AutomaticApproval is on, users cannot approve their own request. The
                // approve button is hidden on rows whose employee is the logged employee, while
                // refusing stays available.
                if (!AutomaticApproval && loggedIdEmployees == idEmp)
                {
                    ButtonAprove.Visible = false;
                }
            }
        }
    }

    protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected void ASPxComboBoxEmployee_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected void ImageButtonDelete_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void ImageButtonEdit_Click(object sender, ImageClickEventArgs e)
    {
    }

    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Every exported cell gets a white background and 7-point Arial; header rows then switch to a
    /// light grey background with black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    /// <summary>
    /// Approves one request from a row button, using the same conditions and follow-up steps as the
    /// bulk approve, except that the audit is guarded by its own try.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        // The permission is checked again here because this handler runs as a postback event,
        // independent of Page_Load.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacationsAdmin))
            return;
        try
        {
            // The command argument is split on ';' and only its first part, the vacation id, is
            // used. The employee, start date and name are read from the matching row of
            // dtVacationsAdmin rather than from the database.
            string[] idVacations = e.CommandArgument.ToString().Split(';');
            DataRow[] rows = dtVacationsAdmin.Select("idVacations = '" + idVacations[0] + "'");

            // If the id is not among the loaded rows nothing happens, and the grid is not reloaded
            // either.
            if (rows != null && rows.Length > 0)
            {
                string idEmployee = rows[0]["idEmployees"].ToString();
                DateTime data = Convert.ToDateTime(rows[0]["startDate"]);

                // If the start date is locked, or locked to employees while the request is the
                // user's own, a warning is shown and nothing is changed.
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, data) || (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, data)))
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }

                // Every later step runs only after this update succeeds; if it throws, the outer
                // catch logs the error and no audit, recalculation, tracking update, alert or
                // reload follows.
                TimeTrackLogic.Logic.DbMethods.updateVacationsApprovedAdmin(idVacations[0], "", true);


                // Auditoria

                try
                {
                    // The audit has its own try so that a failing audit is only logged, and the
                    // recalculation, tracking update and alerts still run.
                    string name = rows[0]["name"].ToString();

                    string description = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "PT"), name, data.ToString("yyyy-MM-dd"));
                    string descriptionEn = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "EN"), name, data.ToString("yyyy-MM-dd"));
                    string descriptionFr = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "FR"), name, data.ToString("yyyy-MM-dd"));
                    string descriptionEs = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "ES"), name, data.ToString("yyyy-MM-dd"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, description, descriptionEn, descriptionFr, descriptionEs, loggedIdUser, "Portal");
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }

                // With AutomaticRecalcData on, the recalculation covers the employee for the
                // single day of the request's start date, using the same date as both start and
                // end.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                {
                    //Recalcular vacationsdays, especialmente usado por ex. quando utilizadores importam data directo para a bd em Clockings.
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, data, data, false, false, null);
                }

                #region CheckTrackingRequests

                // Tracking requests for this vacation are updated with the approve flags (true,
                // false); both refuse paths pass (false, true) instead.
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacations[0], "vacations", idEmployee, true, false, loggedIdEmployees); ;

                #endregion

                // Two alerts are raised for the employee, of the approved/rejected-info and
                // approve-vacations types, both carrying the Approved text and a link to the
                // employee's vacations page for the start date's year.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, data, "", "", "", "", "", idVacations[0], time.track.logic.Resources.Localization.Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);

                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveVacations, data, "", "", "", "", "", idVacations[0], time.track.logic.Resources.Localization.Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);
                
                // Reloading from the database shows the new state and recomputes the level flags
                // for every row.
                loadGrid();
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error aprove vacations", ex);
        }
    }

    /// <summary>
    /// Refuses one request by deleting it, after the user confirms on the client side.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacationsAdmin))
            return;
        try
        {
            // The confirm_value form field is split on commas and only its last entry is compared
            // with the localized Confirm text; any other answer does nothing. If the field is
            // absent, Split throws and the outer catch only logs it.
            string theValue = Request.Form["confirm_value"];
            string[] values = theValue.Split(',');
            string[] idVacations = e.CommandArgument.ToString().Split(';');

            if (values[values.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {
                string idVacation = idVacations[0];
                DataRow[] rows = dtVacationsAdmin.Select("idVacations = '" + idVacation + "'");

                if (rows != null && rows.Length > 0)
                {
                    string idEmployee = rows[0]["idEmployees"].ToString();
                    // The date starts as now and is replaced with the row's start date inside the
                    // audit try. If reading the start date throws, the delete, recalculation and
                    // alerts go ahead using today's date and year.
                    DateTime data = DateTime.Now;

                    try
                    {

                        string name = rows[0]["name"].ToString();

                        data = Convert.ToDateTime(rows[0]["startDate"]);
                        string description = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "PT"), name, data.ToString("yyyy-MM-dd"));
                        string descriptionEn = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "EN"), name, data.ToString("yyyy-MM-dd"));
                        string descriptionFr = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "FR"), name, data.ToString("yyyy-MM-dd"));
                        string descriptionEs = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "ES"), name, data.ToString("yyyy-MM-dd"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, description, descriptionEn, descriptionFr, descriptionEs, loggedIdUser, "Portal");

                    }
                    catch (Exception ex)
                    {
                        time.track.utils.Shared.Log.Error("", ex);
                    }

                    // Refusing removes the request instead of marking it refused, which is why the
                    // audit above is written as a deletion.
                    TimeTrackLogic.Logic.DbMethods.delEmployeeVacations(idEmployee, idVacation); // Poderia ter que recalcgera, se fosse None

                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                    {
                        //Recalcular vacationsdays,especialmente usado por ex. quando utilizadores importam data directo para a bd em Clockings.
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, data, data, false, false, null);
                    }

                    #region CheckTrackingRequests

                    // Tracking requests are updated with the refuse flags (false, true).
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacation, "vacations", idEmployee, false, true, loggedIdEmployees); ;

                    #endregion

                    // Three alerts go out, each carrying the Disapproved text: the two types sent
                    // on approval plus an unmark-vacations alert.
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveVacations, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeUnmarkVacations, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);
                    
                    loadGrid();

                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error refuse vacations", ex);
        }
    }

    /// <summary>
    /// Writes an audit entry that includes the drop-down's current text, then reloads the grid for
    /// the checked tree nodes.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string description = string.Format(Shared.Rm_GetString("ConsultContacts", "PT"), Shared.Rm_GetString("ApproveVacation", "PT"), ddNodes.Text);
        string descriptionEn = string.Format(Shared.Rm_GetString("ConsultContacts", "EN"), Shared.Rm_GetString("ApproveVacation", "EN"), ddNodes.Text);
        string descriptionFr = string.Format(Shared.Rm_GetString("ConsultContacts", "FR"), Shared.Rm_GetString("ApproveVacation", "FR"), ddNodes.Text);
        string descriptionEs = string.Format(Shared.Rm_GetString("ConsultContacts", "ES"), Shared.Rm_GetString("ApproveVacation", "ES"), ddNodes.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description, descriptionEn, descriptionFr, descriptionEs, loggedIdUser, "Portal");

        loadGrid();        
    }

    /// <summary>
    /// Rebuilds dtVacationsAdmin from the database for the checked employees, adds the three helper
    /// columns, fills them when approval by levels is on, and binds the grid. Every approve, delete
    /// and consult action ends here.
    /// </summary>
    private void loadGrid()
    {
        // The old table is emptied and dropped first. If no node is checked, or no node passes the
        // filter, it stays null, and Page_Load then binds an empty grid on later requests.
        if (dtVacationsAdmin != null) dtVacationsAdmin.Rows.Clear();
        dtVacationsAdmin = null;
        try
        {
            // Nothing is loaded until at least one tree node is checked.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // ListEmployeesSelected is rebuilt from scratch with the nodes that pass the filter
            // below.
            ListEmployeesSelected = new List<string>();

            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // A node is loaded only if its key matches an idEmployees value in
                // loggedEmployeeEmployees; other checked nodes are skipped.
                if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    DataTable tbl = GetEmployeeVacationsToApprove(node.Key);

                    // The first result is copied to become the table and bring its schema. An
                    // empty copy is replaced by the next result. Later rows are appended through
                    // ItemArray, which relies on every employee's table having the same column
                    // order. For example, employees with 0, 3 and 2 rows give an empty copy, then
                    // a copy of the 3 rows, then 2 appended rows, for 5 in all.
                    if (dtVacationsAdmin == null || dtVacationsAdmin.Rows.Count == 0)
                    { dtVacationsAdmin = tbl.Copy(); }
                    else
                    {
                        foreach (DataRow dr in tbl.Rows)
                        { dtVacationsAdmin.Rows.Add(dr.ItemArray); }
                    }
                }
            }

            // Null here means no checked node passed the filter, so an empty grid is bound and a
            // no-data message is shown.
            if (dtVacationsAdmin == null)
            {
                ShowAlertBox(string.Format(time.track.logic.Resources.Localization.Resx.NoDataForEmployeesSelected, time.track.logic.Resources.Localization.Resx.Vacations), "Info", "");
                ASPxGridView1.DataSource = null;
                ASPxGridView1.DataBind();
                return;
            }

            // These three columns are added on every reload, to a fresh copy from the database,
            // and the grid binds to them.
            DataColumn columnAlreadyApproved = new DataColumn("alreadyApproved", typeof(System.Boolean));
            // The flag defaults to false, so rows the level logic never touches stay approvable.
            columnAlreadyApproved.DefaultValue = false;
            dtVacationsAdmin.Columns.Add(columnAlreadyApproved);

            DataColumn columnAlreadyApprovedByLower = new DataColumn("alreadyApprovedByLower", typeof(System.Boolean));
            columnAlreadyApprovedByLower.DefaultValue = false;
            dtVacationsAdmin.Columns.Add(columnAlreadyApprovedByLower); // Indica se já foi aprovada por alguém de um nivel inferior

            DataColumn columnNameApprovals = new DataColumn("nameApprovals", typeof(System.String));
            columnNameApprovals.DefaultValue = "";
            // The empty default lets the name-joining code tell the first approver from the rest.
            dtVacationsAdmin.Columns.Add(columnNameApprovals);

            try
            {

                // The level logic runs only when approval by levels is on both globally and for
                // vacations and the user is not OnlyIsData. Otherwise every row keeps the defaults
                // and no approver names are filled.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsVacations && !OnlyIsData)
                {
                    // Only unapproved requests are checked against the levels.
                    DataRow[] filterRows = dtVacationsAdmin.Select("approved = 'False' ");

                    if (filterRows != null && filterRows.Length > 0)
                    {
                        // The logged employee's descendants, each with a level column, are fetched
                        // once and reused for every row.
                        DataTable workDt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);

                        foreach (DataRow dr in filterRows)
                        {
                            // Each row starts out blocked. It is unblocked only when the user's
                            // level is exactly one above the level reached, possibly after the
                            // time-based raise below, or for an admin with no approver and no
                            // level.
                            bool alreadyApproved = true;
                            DataTable dtApproved = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(dr["idVacations"].ToString());
                            // Days elapsed since this date drive the level raise. It is the
                            // request's start date when no approval row exists, otherwise the
                            // creation time of the first approval row.
                            DateTime startDateMissingLog = Convert.ToDateTime(dr["startDate"]);
                            int levelApproved = 0;


                            if (dtApproved != null && dtApproved.Rows.Count > 0)// Se ja tiver alguem a aprovar
                            {
                                // Only the first approval row supplies the level reached and its
                                // creation time.
                                levelApproved = Convert.ToInt32(dtApproved.Rows[0]["levelOfApproval"]);
                                startDateMissingLog = Convert.ToDateTime(dtApproved.Rows[0]["createdAt"]);


                                // A non-empty approver list on the first row marks the request as
                                // approved at a lower level, which the row handler shows with the
                                // already-approved image.
                                if (dtApproved.Rows[0]["idEmployeesWhoApproved"].ToString() != "")
                                {
                                    dr["alreadyApprovedByLower"] = true;

                                    // Mostrar quem aprovou

                                    foreach (DataRow dtRow in dtApproved.Rows)
                                    {
                                        // Approver ids are ';'-separated. Each id found is turned
                                        // into a name shortened to its first and last word, and
                                        // names are joined with '; '. For example, "First Middle
                                        // Last" followed by "Solo" gives "First Last; Solo".
                                        string[] colunsApprovedList = dtRow["idEmployeesWhoApproved"].ToString().Split(';');
                                        foreach (string approver in colunsApprovedList)
                                        {
                                            DataTable tbl = TimeTrackLogic.Logic.DbMethods.getEmployee(approver, false);

                                            if (tbl != null && tbl.Rows.Count > 0)
                                            {
                                                string name = tbl.Rows[0]["name"].ToString();
                                                string[] splitValue = name.Split(' ');
                                                if (splitValue.Length > 1)
                                                    dr["nameApprovals"] += (dr["nameApprovals"].ToString() == "") ? splitValue[0] + " " + splitValue[splitValue.Length - 1] : "; " + splitValue[0] + " " + splitValue[splitValue.Length - 1];
                                                else
                                                    dr["nameApprovals"] += (dr["nameApprovals"].ToString() == "") ? name : "; " + name;
                                            }
                                        }
                                    }
                                }

                            }

                            // The level stays 0 when the request's employee is not among the
                            // user's descendants.
                            int nivelDoEmployee = 0;

                            if (workDt != null) // Verificar se employee está na minha subarvore
                            {
                                // The first matching descendant row sets the level and ends the
                                // scan.
                                foreach (DataRow dtRow in workDt.Rows)
                                {
                                    if (dtRow["idEmployees"].ToString() == dr["idEmployees"].ToString())
                                    {
                                        nivelDoEmployee = Convert.ToInt32(dtRow["level"]);
                                        break;
                                    }
                                }

                            }

                            if (nivelDoEmployee > levelApproved) // Verifica se o utilizador já aprovou a ferias em niveis anteriores
                            {

                                if (nivelDoEmployee == levelApproved + 1) // Se o level do user for maior que o level approvado logo foi approvado no nivel abaixo
                                {
                                    alreadyApproved = false;
                                }
                                else
                                {

                                    // Alteração para voltar a permitir, se vencido o número de dias, aprovar de baixo (caso tenha este parametro ativo)
                                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                                    {
                                        // Days elapsed are stepped down by
                                        // NumberDaysRaiseApprovalLevel, and levelApproved rises by
                                        // one per step while the remaining days exceed it. With 5
                                        // days per step, level reached 1, user level 4 and 12 days
                                        // elapsed: i=12 raises it to 2, i=7 raises it to 3, which
                                        // matches, so the row is unblocked. At 9 days only one
                                        // step runs and the row stays blocked. A start date still
                                        // in the future gives negative days, so no step runs.
                                        for (int i = (int)(DateTime.Now - startDateMissingLog).TotalDays; i > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel; i -= TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel)
                                        {
                                            levelApproved++;
                                            if (nivelDoEmployee == levelApproved + 1)
                                            {
                                                alreadyApproved = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Verificar se Administrador e nao tem ninguem para aprovar (Por isso ignora, deixando que o admin aprove)
                            if (IsAdmin && alreadyApproved && nivelDoEmployee == 0 && dr["nameApprovals"].ToString() == "")
                            {
                                alreadyApproved = false;
                            }


                            // Blocked rows get alreadyApproved, which hides both buttons in the
                            // grid and makes the bulk approve skip them.
                            if (alreadyApproved)
                                dr["alreadyApproved"] = true;

                        }
                    }

                    // Approved requests only get their approver names filled; the approved flag
                    // already hides their buttons.
                    filterRows = dtVacationsAdmin.Select("approved = 'True' ");

                    if (filterRows != null && filterRows.Length > 0)
                    {
                        foreach (DataRow dr in filterRows)
                        {

                            #region id approval
                            DataTable dtApproved = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(dr["idVacations"].ToString());

                            if (dtApproved != null && dtApproved.Rows.Count > 0)
                            {
                                // Mostrar quem aprovou
                                foreach (DataRow dtRow in dtApproved.Rows)
                                {
                                    string[] colunsApprovedList = dtRow["idEmployeesWhoApproved"].ToString().Split(';');
                                    foreach (string approver in colunsApprovedList)
                                    {
                                        // Empty entries, such as those from a trailing ';', are
                                        // skipped before the employee lookup.
                                        if (!String.IsNullOrEmpty(approver))
                                        {
                                            DataTable tbl = TimeTrackLogic.Logic.DbMethods.getEmployee(approver, false);

                                            if (tbl != null && tbl.Rows.Count > 0)
                                            {
                                                string name = tbl.Rows[0]["name"].ToString();
                                                string[] splitValue = name.Split(' ');
                                                if (splitValue.Length > 1)
                                                    dr["nameApprovals"] += (dr["nameApprovals"].ToString() == "") ? splitValue[0] + " " + splitValue[splitValue.Length - 1] : "; " + splitValue[0] + " " + splitValue[splitValue.Length - 1];
                                                else
                                                    dr["nameApprovals"] += (dr["nameApprovals"].ToString() == "") ? name : "; " + name;
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion

                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // A failure in the level logic shows a message and is logged, but the grid is
                // still bound below with whatever flags were set up to that point.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
                time.track.utils.Shared.Log.Error("", ex);
            }


            ASPxGridView1.DataSource =  dtVacationsAdmin;
            ASPxGridView1.KeyFieldName = "idVacations";
            ASPxGridView1.DataBind();

            // Employees passed the filter but the merged table has no rows.
            if (dtVacationsAdmin.Rows.Count == 0)
            {
                ShowAlertBox(string.Format(time.track.logic.Resources.Localization.Resx.NoDataForEmployeesSelected, time.track.logic.Resources.Localization.Resx.Vacations), "Info", "");
            }

        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("GetTable erro:" + e);
        }

    }

    /// <summary>
    /// Approves every ticked request that the per-row rules allow, then reloads once.
    /// </summary>
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacationsAdmin))
            return;
        try
        {
            // The ticked rows' key values are read and each is looked up again in
            // dtVacationsAdmin; ids not in the loaded table are skipped.
            List<object> idRowsSelected = ASPxGridView1.GetSelectedFieldValues(new string[] { "idVacations" });

            if (idRowsSelected.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (object rowIdSelected in idRowsSelected)
            {
                DataRow[] dr = dtVacationsAdmin.Select(String.Format("idVacations = '{0}'", rowIdSelected.ToString()));
                if (dr.Length > 0)
                {
                    string idVacation = rowIdSelected.ToString();
                    string idEmployee = dr[0]["idEmployees"].ToString();

                    // A row is approved only if the level logic did not block it, the user is not
                    // OnlyIsData, and either AutomaticApproval is on or the request is not the
                    // user's own. These are the same rules that hide the approve button in the
                    // grid. Rows failing them are skipped without a message.
                    bool blockedByLevel = Convert.ToBoolean(dr[0]["alreadyApproved"]);
                    if ((AutomaticApproval || loggedIdEmployees != idEmployee) && !OnlyIsData && !blockedByLevel)
                    {
                        string name = dr[0]["name"].ToString();

                        DateTime data = Convert.ToDateTime(dr[0]["startDate"]);

                        // A locked day shows a warning and moves on to the next ticked row, so one
                        // locked request does not stop the rest.
                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, data) || (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, data)))
                        {
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            continue;
                        }

                        // Here the audit is not in its own try. If the audit, tracking update or
                        // an alert throws, the catch below is reached, later ticked rows are left
                        // unprocessed and the grid is not reloaded.
                        TimeTrackLogic.Logic.DbMethods.updateVacationsApprovedAdmin(idVacation, "", true);

                        //Recalcular vacationsdays,especialmente usado por ex. quando utilizadores importam data directo para a bd em Clockings.
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                        { TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, data, data, false, false, null); }


                        // Auditoria
                        string description = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "PT"), name, data.ToString("yyyy-MM-dd"));
                        string descriptionEn = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "EN"), name, data.ToString("yyyy-MM-dd"));
                        string descriptionFr = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "FR"), name, data.ToString("yyyy-MM-dd"));
                        string descriptionEs = string.Format(Shared.Rm_GetString("ApprovedHolidaysForEmployee0WithDate1", "ES"), name, data.ToString("yyyy-MM-dd"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, description, descriptionEn, descriptionFr, descriptionEs, loggedIdUser, "Portal");

                        #region CheckTrackingRequests

                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacation, "vacations", idEmployee, true, false, loggedIdEmployees); ;

                        #endregion

                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);

                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveVacations, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);
                    }
                }
            }


            // A single reload runs after the whole batch.
            loadGrid();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Deletes every ticked request that is found in the loaded table, then reloads once.
    /// </summary>
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacationsAdmin))
            return;
        try
        {
            // Unlike the bulk approve, no level, own-request, OnlyIsData or locked-day condition
            // is applied here.
            List<object> idRowsSelected = ASPxGridView1.GetSelectedFieldValues(new string[] { "idVacations" });

            if (idRowsSelected.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (object rowIdSelected in idRowsSelected)
            {
                DataRow[] dr = dtVacationsAdmin.Select(String.Format("idVacations = '{0}'", rowIdSelected.ToString()));
                if (dr.Length > 0)
                {
                    string idVacation = rowIdSelected.ToString();
                    string idEmployee = dr[0]["idEmployees"].ToString();
                    string name = dr[0]["name"].ToString();

                    DateTime data = Convert.ToDateTime(dr[0]["startDate"]);

                    // Auditoria
                    string description = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "PT"), name, data.ToString("yyyy-MM-dd"));
                    string descriptionEn = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "EN"), name, data.ToString("yyyy-MM-dd"));
                    string descriptionFr = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "FR"), name, data.ToString("yyyy-MM-dd"));
                    string descriptionEs = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "ES"), name, data.ToString("yyyy-MM-dd"));
                    // The audit is written before the delete, so it is recorded even if the delete
                    // then throws.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, description, descriptionEn, descriptionFr, descriptionEs, loggedIdUser, "Portal");

                    // If the delete throws, the outer catch logs it and stops the loop, so later
                    // ticked rows are left as they were and the grid is not reloaded.
                    TimeTrackLogic.Logic.DbMethods.delEmployeeVacations(idEmployee, idVacation); // Poderia ter que recalcgera, se fosse None

                    //Recalcular vacationsdays,especialmente usado por ex. quando utilizadores importam data directo para a bd em Clockings.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                    { TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, data, data, false, false, null); }

                    #region CheckTrackingRequests

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacation, "vacations", idEmployee, false, true, loggedIdEmployees); ;

                    #endregion

                    // The same three alert types as the single refuse are sent, each with the
                    // Disapproved text.
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveVacations, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeUnmarkVacations, data, "", "", "", "", "", idVacation, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + data.Year.ToString(), "", TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations);
                }
            }


            // A single reload runs after the whole batch.
            loadGrid();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Only the rows from the last loadGrid are exported; with no rows, no file is written
            // and no window opens.
            if (dtVacationsAdmin != null && dtVacationsAdmin.Rows.Count > 0)
            {
                // The file goes into Downloads\Excel under the site root. Its name is the
                // localized page title plus a timestamp down to the second.
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith(@"\"))
                    serverPath += @"\";

                string path = serverPath + "Downloads\\Excel";
                string fileName = path + "\\" + time.track.logic.Resources.Localization.Resx.ApproveVacationsAdministrator + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {

                // A separate four-column string table with localized headers is built, so the
                // export holds only date, employee, department and day count, and leaves out the
                // helper flag columns.
                DataTable dtExport = new DataTable();

                // Header
                dtExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Date, typeof(string));
                dtExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Employee, typeof(string));
                dtExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Department, typeof(string));
                dtExport.Columns.Add(time.track.logic.Resources.Localization.Resx.CompleteDays, typeof(string));

                for (int i = 0; i < dtVacationsAdmin.Rows.Count; i++)
                {
                    dtExport.Rows.Add(dtVacationsAdmin.Rows[i]["startDate"].ToString(),
                        dtVacationsAdmin.Rows[i]["name"].ToString(),
                        dtVacationsAdmin.Rows[i]["depName"].ToString(),
                        dtVacationsAdmin.Rows[i]["numberDays"].ToString());
                }

                // The table becomes the first sheet, named with the localized title, and its
                // columns are then sized to their contents.
                wb.Worksheets.Add(dtExport, time.track.logic.Resources.Localization.Resx.ApproveVacationsAdministrator);

                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);
                }

                // The file is opened in a new browser window through the portal URL, built from
                // the same folder and file name, and only if the file exists on disk.
                System.IO.FileInfo file = new System.IO.FileInfo(fileName);

                if (file.Exists)
                {
                    string newUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + newUrl + "','_blank');", true);
                }
            }

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }

    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
