/*
 * Lists movements for approval by an administrator, lets them be approved or rejected one at a
 * time or in bulk, and exports the list to Excel. Page_Load checks the session and the user's
 * permission, binds the employee tree inside the dropdown, and on every request binds the grid to
 * dtApproveMovimentsAdmin, which it sets to null only on the first visit. loadGrid rebuilds that
 * table for the employees ticked in the tree. It adds the alreadyApproved, alreadyApprovedByLower,
 * nameApprovals and zone columns, which the row renderer and the bulk handlers read afterwards.
 * Each approve or reject path checks that the day is not locked and writes a four-language audit
 * entry. It then updates the movement, optionally recalculates that day, checks tracking requests,
 * sends two alerts and finally reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.IO;
using ClosedXML.Excel;

using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

public partial class ApproveMovimentsAdmin : BasePage
{
    /// <summary>
    /// The tree is not a designer field; Page_Load finds it inside the ddNodes dropdown's template,
    /// because the tree is nested there.
    /// </summary>
    private ASPxTreeList TreeDeps;

    protected string questionApprove = "";
    protected string questionDelete = "";
    protected string textMoviments = "Movimentos";
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;

    public string delete;
    public string yes;
    public string no;

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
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

    #endregion

    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;

    protected UpdatePanel UpdatePanel1;

    protected DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ASPxButton2;
    protected DevExpress.Web.ASPxButton ASPxButtonNew;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.ASPxGridViewExporter gridExport;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected ASPxButton ASPxButtonApproveSelected;
    protected ASPxButton ASPxButtonDeleteSelected;

    /// <summary>
    /// Hides the base Master property with one cast to MasterPage, so code that reads Master here
    /// gets that type.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    #region Not Used Functions
    protected void ASPxComboBoxEmployee_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected void ImageButtonDelete_Click(object sender, ImageClickEventArgs e)
    {

    }

    protected void ImageButtonEdit_Click(object sender, ImageClickEventArgs e)
    {

    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Styles the bricks written by gridExport: every cell gets a white background and 7 pt Arial,
    /// and group header rows are then switched to a WhiteSmoke background with black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        // Group rows are restyled after the common defaults above, so only their colours change
        // and they keep the Arial 7 font.
        if (e.RowType == GridViewRowType.Group)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }
    #endregion

    #region Functions

    /// <summary>
    /// Page Load
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // Without the session's logic object nothing below can run, so the user is sent to the
        // session-expired login with the current path and the method returns before any control is
        // touched.
        if (TimeTrackLogic == null)
        {
            // chama página de sessão expirada
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // A new page instance is built for each request, so the tree is looked up again on each
        // request; the null check only skips a second lookup within the same instance.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        // The tree is bound on every request, before the permission check, so that the event
        // handlers that run after Load (loadGrid reads TreeDeps.GetSelectedNodes) find its nodes
        // in place.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // load linguagem
        loadLanguageResources();

        // Users without the approve-movements-admin function get an alert that redirects them to
        // HomeUrl, and the grid is not bound for them.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveMovimentsAdmin))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        else if (!IsCallback && !IsPostBack)
        {
            // On the first GET only, the tree is expanded and CheckSelectedEmployeesTree is
            // applied to the tree and the dropdown; postbacks keep whatever the user has ticked
            // since.
            TreeDeps.ExpandAll();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            // The "page viewed" audit text is formatted in each of PT, EN, FR and ES from the same
            // two resource keys, and the four strings are passed together to addSystemAudit.
            string vPagPt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "PT"));
            string vPagEn = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "EN"));
            string vPagFr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "FR"));
            string vPagEs = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, vPagPt, vPagEn, vPagFr, vPagEs, loggedIdUser, "Portal");

            // Clearing the table on the first visit makes the grid start empty until the user
            // presses Consult, even if a table is left over from an earlier visit.
            dtApproveMovimentsAdmin = null;
        }

        // The grid is rebound on every request, including postbacks and callbacks, with
        // idMoviments as the key, because GetSelectedFieldValues and the row commands work from
        // that key.
        ASPxGridView1.KeyFieldName = "idMoviments";
        ASPxGridView1.DataSource = dtApproveMovimentsAdmin;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Called for each rendered grid row. The template controls are looked up before the row-type
    /// check, and for rows that are not data rows the method returns without using them. For data
    /// rows, alreadyApproved wins outright, then approved, then alreadyApprovedByLower. Each branch
    /// hides two of the three status images, so exactly one stays visible.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        ASPxGridView grid = sender as ASPxGridView;
        ImageButton ButtonApprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
        ImageButton ButtonRefuse = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar");
        System.Web.UI.WebControls.Image ImageNotApprovedWaiting = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        System.Web.UI.WebControls.Image ImageAlreadyApprovedNext = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
        System.Web.UI.WebControls.Image ImageAlreadyApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageAlreadyApproved");

        if (e.RowType != DevExpress.Web.GridViewRowType.Data)
            return;

        // alreadyApproved is set by loadGrid when this user may not act on the row yet, for
        // example when a lower approval level is still due. Only ImageAlreadyApproved is then
        // shown, with no approve or refuse buttons.
        if (Convert.ToBoolean(e.GetValue("alreadyApproved")))
        {
            ImageAlreadyApproved.Visible = true;
            ImageNotApprovedWaiting.Visible = false;
            ImageAlreadyApprovedNext.Visible = false;
            ButtonApprove.Visible = false;
            ButtonRefuse.Visible = false;
            return;
        }

        bool AlreadyApprovedByLower = Convert.ToBoolean(e.GetValue("alreadyApprovedByLower"));
        bool Approved = Convert.ToBoolean(e.GetValue("approved"));

        // An approved movement keeps ImageApproved; one approved at a lower level keeps
        // ImageAlreadyApproved; anything else keeps ImageNotApproved, the waiting image.
        if (Approved)
        {
            ImageNotApprovedWaiting.Visible = false;
            ImageAlreadyApproved.Visible = false;
        }
        else if (AlreadyApprovedByLower)
        {
            ImageAlreadyApprovedNext.Visible = false;
            ImageNotApprovedWaiting.Visible = false;
        }
        else
        {
            ImageAlreadyApprovedNext.Visible = false;
            ImageAlreadyApproved.Visible = false;
        }

        // The buttons are only handled when both are found, so a row template without them is left
        // untouched.
        if (ButtonApprove != null && ButtonRefuse != null)
        {
            // The approval text is escaped for JavaScript before it goes into the confirm() call,
            // so quotes in the localized message cannot end the string early; if the user cancels,
            // the click does not post back.
            ButtonApprove.Attributes.Add("onclick", "return confirm('" + System.Web.HttpUtility.JavaScriptStringEncode(Resx.YouWillApproveTheMovimentIntendsToContinue) + "');");

            if (Approved)
            {
                ButtonApprove.Visible = false;
                ButtonRefuse.Visible = false;
            }

            string idEmployee = e.GetValue("idEmployee").ToString();
            // In OnlyIsData mode only the approve button is hidden, so the refuse button stays
            // visible for rows that are not approved yet.
            if (OnlyIsData)
            {
                ButtonApprove.Visible = false;
                return;
            }

            // Unless AutomaticApproval is on, users cannot approve their own movements: the
            // approve button is hidden when the row's idEmployee equals loggedIdEmployees.
            if (!AutomaticApproval && loggedIdEmployees == idEmployee)
                ButtonApprove.Visible = false;
        }
    }



    /// <summary>
    /// Approve Moviment
    /// </summary>
    /// <param name="sender"></param>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // The command argument is a semicolon-separated string holding idMoviments,
            // idEmployee, the employee name and the movement date, in that order.
            string[] args = e.CommandArgument.ToString().Split(';');
            string idMoviments = args[0];
            string idEmployee = args[1];
            // If args has fewer than four parts, or args[3] is not a date, the inner catch logs
            // the error and approval still goes ahead with date left at now. In that case the
            // locked-day check and the audit entry are both skipped.
            DateTime date = DateTime.Now;
            try
            {
                string name = args[2];
                date = Convert.ToDateTime(args[3]);
                #region CheckDay
                // A day locked for everyone blocks the change. A day locked only for employees
                // blocks it when the approver is acting on their own movement. Either way the
                // alert is shown and the return leaves the whole handler, so nothing is updated.
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                    (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }
                #endregion
                // The audit text uses the movement's date formatted as yyyy-MM-dd HH:mm:ss in each
                // of the four languages, and it is recorded as an update-type audit.
                string vVarPt = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "PT"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                string vVarEn = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "EN"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                string vVarFr = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "FR"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                string vVarEs = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "ES"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, vVarPt, vVarEn, vVarFr, vVarEs, loggedIdUser, "Portal");
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }

            // The approval is written before the recalculation and the alerts, so those later
            // calls run with the movement already marked approved.
            TimeTrackLogic.Logic.DbMethods.updateMovimentApprovedAdmin(idMoviments, true);

            // The recalculation spans only the movement's own day: the same date is passed as both
            // start and end.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);

            // The two flags after idEmployee are passed as (true, false) when approving and as
            // (false, true) in the two reject handlers.
            TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviments, "moviments", idEmployee, true, false, loggedIdEmployees);

            // The alert link points to the employee's movements page for the movement's day, built
            // as idEmployee plus the date in yyyy-MM-dd form and passed along with PortalUrl.
            TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, "", "", "", "", "", idMoviments, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");  //envia alerta aprovacao/reprovacao de movimento	
            TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, "", "", "", "", "", idMoviments, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, ""); //envia alerta obrigatoria de aprovacao um dia/localizacao

            // The grid is reloaded from the database, so the row's approval state and images
            // reflect the change just made.
            loadGrid();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error aprove moviments", ex);
        }
    }

    /// <summary>
    /// Refuse Movimet
    /// </summary>
    /// <param name="sender"></param>
    protected void ButtonRecusar_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            // ASP.NET joins repeated form fields with commas, so the last element is the most
            // recent confirm answer. If confirm_value is not in the form, Split throws, the outer
            // catch logs it, and nothing is rejected.
            string[] arr = Request.Form["confirm_value"].Split(',');
            string[] args = e.CommandArgument.ToString().Split(';');
            // Only when the last answer equals the localized Confirm text is the movement
            // rejected; any other answer leaves it untouched.
            if (arr[arr.Length - 1] == Resx.Confirm)
            {
                string idMoviments = args[0];
                string idEmployee = args[1];
                DateTime date = DateTime.Now;
                try
                {
                    string name = args[2];
                    // As with approval, a bad or missing date only skips the lock check and the
                    // audit; the rejection still runs with date set to now.
                    date = Convert.ToDateTime(args[3]);
                    #region CheckDay
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                        (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        return;
                    }
                    #endregion
                    string vVarPt = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string vVarEn = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string vVarFr = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string vVarEs = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, vVarPt, vVarEn, vVarFr, vVarEs, loggedIdUser, "Portal");
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }

                // Rejection marks the movement as ignored rather than removing it. Only when that
                // call returns zero or more is
                // CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule run with the
                // current table.
                if (TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMoviments, true) >= 0)
                    TimeTrackLogic.Logic.Core.CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(idEmployee, idMoviments, dtApproveMovimentsAdmin);

                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);

                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviments, "moviments", idEmployee, false, true, loggedIdEmployees);

                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, "", "", "", "", "", idMoviments, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");  //envia alerta aprovacao/reprovacao de movimento	
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, "", "", "", "", "", idMoviments, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, ""); //envia alerta obrigatoria de aprovacao um dia/localizacao

                loadGrid();
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error refuse moviments", ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // The Consult audit includes ddNodes.Text, the dropdown's displayed selection, formatted
        // into the ConsultContacts text in each language.
        string vPagPt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "PT"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "PT"), ddNodes.Text);
        string vPagEn = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "EN"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "EN"), ddNodes.Text);
        string vPagFr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "FR"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "FR"), ddNodes.Text);
        string vPagEs = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "ES"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "ES"), ddNodes.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, vPagPt, vPagEn, vPagFr, vPagEs, loggedIdUser, "Portal");

        loadGrid();
    }

    /// <summary>
    /// Get Data
    /// </summary>
    private void loadGrid()
    {
        // The rows are cleared and the table object is dropped, so the columns added below are
        // always added to a fresh copy of the query results.
        if (dtApproveMovimentsAdmin != null)
            dtApproveMovimentsAdmin.Rows.Clear();
        dtApproveMovimentsAdmin = null;

        try
        {
            // The rows were already cleared above, and the grid still points at that same table
            // object from Page_Load, so returning here leaves the grid showing no rows.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // The list is rebuilt from scratch with only the employees that pass the check below,
            // so employees who are ticked but not in loggedEmployeeEmployees are left out.
            ListEmployeesSelected = new List<string>();
            // Obter informação e juntar num dataTable
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Only tree keys that appear in loggedEmployeeEmployees are queried, which limits
                // the grid to employees this user is related to. The key is put straight into the
                // Select filter text.
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    // The 2000-01-01 to 2100-01-01 range passes every date in that span, so in
                    // practice all pending movements for the employee are fetched.
                    DataTable dt = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFromintervalToApproveAdmin(node.Key, new DateTime(2000, 01, 01), new DateTime(2100, 01, 01));
                    // The first result, or any result that follows an empty one, is copied to set
                    // the table's schema. Later results are appended through ItemArray, which
                    // depends on every query returning the same columns in the same order.
                    if (dtApproveMovimentsAdmin == null || dtApproveMovimentsAdmin.Rows.Count == 0)
                        dtApproveMovimentsAdmin = dt.Copy();
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            dtApproveMovimentsAdmin.Rows.Add(row.ItemArray);
                        }
                    }
                }
            }

            // The table is still null only when no selected employee passed the check. If
            // employees matched but returned no rows, the table is an empty copy and the
            // Rows.Count check further down shows the message instead.
            if (dtApproveMovimentsAdmin == null)
            {
                ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Movements), "Info", "");
                ASPxGridView1.DataSource = null;
                ASPxGridView1.DataBind();
                return;
            }

            // The three columns are added with defaults of false, false and an empty string, so
            // every row reads as approvable with no approver names unless the levels block below
            // changes it.
            DataColumn boolAlreadyAproved = new DataColumn("alreadyApproved", typeof(bool));
            boolAlreadyAproved.DefaultValue = false;
            dtApproveMovimentsAdmin.Columns.Add(boolAlreadyAproved);
            DataColumn boolAlreadyApprovedByLower = new DataColumn("alreadyApprovedByLower", typeof(bool));
            boolAlreadyApprovedByLower.DefaultValue = false;
            dtApproveMovimentsAdmin.Columns.Add(boolAlreadyApprovedByLower);
            DataColumn nameApprovals = new DataColumn("nameApprovals", typeof(string));
            nameApprovals.DefaultValue = "";
            dtApproveMovimentsAdmin.Columns.Add(nameApprovals);

            try
            {
                #region Alterar movimentos por aprovar ConsoleApp
                // Approval levels are worked out only when both level parameters are on and
                // OnlyIsData is off; otherwise every row keeps the defaults above.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsMoviments && !OnlyIsData)
                {
                    // Para os dados por aprovar, ver o nivel do sujeito do movimento em relação ao que fez o pedido 
                    DataRow[] rows = dtApproveMovimentsAdmin.Select("approved = 'False' ");
                    // For each unapproved row, update starts true and ends up as alreadyApproved.
                    // A row therefore becomes actionable for this user only if one of the cases
                    // below clears update.
                    if (rows != null && rows.Length > 0)
                    {
                        // Descendants of the logged employee, each with a level, are fetched once
                        // and reused for every row. An employee not found among them is treated as
                        // level 0.
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);
                        foreach (DataRow row in rows)
                        {
                            bool update = true;
                            // The first approvals row gives the level already reached and its
                            // createdAt date. Escalation below counts days from that createdAt
                            // rather than from the movement's date.
                            DataTable table = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(row["idMoviments"].ToString());
                            DateTime DateMoviments = Convert.ToDateTime(row["date"]);
                            int levelOfApproval = 0;
                            if (table != null && table.Rows.Count > 0)
                            {
                                levelOfApproval = Convert.ToInt32(table.Rows[0]["levelOfApproval"]);
                                DateMoviments = Convert.ToDateTime(table.Rows[0]["createdAt"]);
                                // A non-empty idEmployeesWhoApproved means someone has approved at
                                // a lower level. The row is flagged and each approver's name is
                                // collected in short form, first and last word, joined with "; ".
                                // For example "Ana Maria Silva" becomes "Ana Silva", and a
                                // one-word name is kept whole.
                                if (table.Rows[0]["idEmployeesWhoApproved"].ToString() != "")
                                {
                                    row["alreadyApprovedByLower"] = true;
                                    foreach (DataRow rowll in table.Rows)
                                    {
                                        foreach (string idEmployee in rowll["idEmployeesWhoApproved"].ToString().Split(';'))
                                        {
                                            DataTable dataEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                                            if (dataEmployee != null && dataEmployee.Rows.Count > 0)
                                            {
                                                string nameEmployee = dataEmployee.Rows[0]["name"].ToString();
                                                string[] name = nameEmployee.Split(' ');
                                                if (name.Length > 1)
                                                    row["nameApprovals"] = row["nameApprovals"].ToString() + (row["nameApprovals"].ToString() == "" ? name[0] + " " + name[name.Length - 1] : "; " + name[0] + " " + name[name.Length - 1]);
                                                else
                                                    row["nameApprovals"] = row["nameApprovals"].ToString() + (row["nameApprovals"].ToString() == "" ? nameEmployee : "; " + nameEmployee);
                                            }
                                        }
                                    }
                                }
                            }

                            int level = 0;
                            if (dt != null)
                            {
                                foreach (DataRow rowl in dt.Rows)
                                {
                                    if (rowl["idEmployees"].ToString() == row["idEmployees"].ToString())
                                    {
                                        level = Convert.ToInt32(rowl["level"]);
                                        break;
                                    }
                                }
                            }

                            // With levelOfApproval 1, an employee at level 2 is the next level and
                            // becomes actionable, while level 3 must wait. A level at or below
                            // levelOfApproval leaves update true.
                            if (level > levelOfApproval)
                            {
                                if (level == levelOfApproval + 1)
                                {
                                    update = false;
                                }
                                else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                                {
                                    // With ApprovalLevelUp on, the approval level rises by one for
                                    // each full NumberDaysRaiseApprovalLevel period that has
                                    // passed. For example, with a period of 5 days,
                                    // levelOfApproval 0 and level 3: 12 days gives 12>5 so level
                                    // 1, then 7>5 so level 2, which makes level 3 next and clears
                                    // update. With 10 days, 10>5 gives level 1, then 5>5 stops the
                                    // loop, so the row stays locked.
                                    for (int numDays = (int)(DateTime.Now - DateMoviments).TotalDays; numDays > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel; numDays -= TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel)
                                    {
                                        levelOfApproval++;
                                        if (level == levelOfApproval + 1)
                                        {
                                            update = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // An administrator can also act on a row whose employee is not among
                            // their descendants (level 0) when nobody has approved it yet.
                            if (IsAdmin && update && level == 0 && row["nameApprovals"].ToString() == "")
                                update = false;

                            if (update)
                                row["alreadyApproved"] = true;
                        }
                    }

                    // Para os dados já aprovados, ver os nomes dos que aprovaram
                    rows = dtApproveMovimentsAdmin.Select("approved = 'True' ");
                    // For movements that are already approved, only the approver names are
                    // collected. Here each name ends with "; " and empty ids are skipped, so a
                    // list reads like "Ana Silva; Rui Costa; ".
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (DataRow row in rows)
                        {
                            DataTable table = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(row["idMoviments"].ToString());
                            if (table != null && table.Rows.Count > 0)
                            {
                                foreach (DataRow rowll in table.Rows)
                                {
                                    foreach (string idEmployee in rowll["idEmployeesWhoApproved"].ToString().Split(';'))
                                    {
                                        if (string.IsNullOrEmpty(idEmployee))
                                            continue;
                                        DataTable dataEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                                        if (dataEmployee != null && dataEmployee.Rows.Count > 0)
                                        {
                                            string nameEmployee = dataEmployee.Rows[0]["name"].ToString();
                                            string[] name = nameEmployee.Split(' ');
                                            if (name.Length > 1)
                                                row["nameApprovals"] = row["nameApprovals"].ToString() + (name[0] + " " + name[name.Length - 1] + "; ");
                                            else
                                                row["nameApprovals"] = row["nameApprovals"].ToString() + (nameEmployee + "; ");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // If the levels block fails part-way, the user is told no data exists, but the
                // method carries on. Rows processed so far keep their flags and the others keep
                // the defaults.
                ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
                Shared.Log.Error("", ex);
            }

            // Zone names come from GetZones; when that returns no rows, every zone cell stays
            // empty and no updates are queued.
            DataTable dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", false);
            dtApproveMovimentsAdmin.Columns.Add("zone", typeof(string));
            string sqlUpdateZones = "";
            for (int i = 0; i < dtApproveMovimentsAdmin.Rows.Count; i++)
            {
                if (dtZones != null && dtZones.Rows.Count > 0)
                {
                    string idZone = dtApproveMovimentsAdmin.Rows[i]["idZones"].ToString();
                    string latitude = dtApproveMovimentsAdmin.Rows[i]["latitude"].ToString();
                    string longitude = dtApproveMovimentsAdmin.Rows[i]["longitude"].ToString();
                    // A stored idZones is only turned into its name. Rows without one but with
                    // coordinates other than empty or "0" get the employee's zone worked out from
                    // latitude and longitude.
                    if (!string.IsNullOrEmpty(idZone))
                    {
                        DataRow[] rows = dtZones.Select("idZones = '" + idZone + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            dtApproveMovimentsAdmin.Rows[i]["zone"] = rows[0]["name"].ToString();
                        }
                    }
                    else if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude) && latitude != "0" && longitude != "0")
                    {
                        string idZoneNew = TimeTrackLogic.Logic.Core.CheckActualEmployeeZone(dtApproveMovimentsAdmin.Rows[i]["idEmployees"].ToString(), latitude, longitude, false);
                        // When a GUID comes back and exists in dtZones, its name is shown and an
                        // update that saves it on the movement is queued. Single quotes in the
                        // movement id are doubled so the id stays inside the SQL literal.
                        if (Guid.TryParse(idZoneNew, out _))
                        {
                            DataRow[] rows = dtZones.Select("idZones = '" + idZoneNew + "'");
                            if (rows != null && rows.Length > 0)
                            {
                                dtApproveMovimentsAdmin.Rows[i]["zone"] = rows[0]["name"].ToString();
                                // Atualizar zona do movimento
                                sqlUpdateZones += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", idZoneNew, dtApproveMovimentsAdmin.Rows[i]["idMoviments"].ToString().Replace("'", "''"));
                            }
                        }
                        else
                        {
                            // When no valid zone id comes back, an update is queued that writes
                            // the GUID literal below to the movement's idZones.
                            sqlUpdateZones += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", "00000000-0000-0000-0000-000000000000", dtApproveMovimentsAdmin.Rows[i]["idMoviments"].ToString().Replace("'", "''"));
                        }
                    }
                }
            }
            // All queued zone updates are sent together in a single ExecuteQueries call after the
            // loop, not one by one.
            if (sqlUpdateZones != "")
                TimeTrackLogic.Logic.DbMethods.ExecuteQueries(sqlUpdateZones);


            if (dtApproveMovimentsAdmin.Rows.Count == 0)
            {
                ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Movements), "Info", "");
            }
        }
        catch (Exception e)
        {
            Shared.Log.Error("GetTable erro:" + e);
        }

        // The grid is bound even after an error caught above, so it shows whatever the table holds
        // at that point, or nothing if it is null.
        ASPxGridView1.DataSource = dtApproveMovimentsAdmin;
        ASPxGridView1.KeyFieldName = "idMoviments";
        ASPxGridView1.DataBind();

    }

    /// <summary>
    /// Aprove Selected Moviments
    /// </summary>
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        try
        {
            // The selected keys are idMoviments values, and each one is looked up again in the
            // table to get the employee, the date and the approval flags.
            List<object> selectedValues =
                ASPxGridView1.GetSelectedFieldValues("idMoviments");

            if (selectedValues.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (object value in selectedValues)
            {
                // A key that no longer matches a table row, for example after a reload, is skipped
                // without a message.
                DataRow[] rows = dtApproveMovimentsAdmin.Select(string.Format("idMoviments = '{0}'", value.ToString()));
                if (rows.Length > 0)
                {
                    string idMoviments = value.ToString();
                    string idEmployee = rows[0]["idEmployee"].ToString();
                    // Here the date comes straight from the row, so a date that cannot be
                    // converted throws. The outer catch then logs it and stops the rest of the
                    // batch, and the grid is not reloaded.
                    DateTime date = Convert.ToDateTime(rows[0]["date"]);

                    // Own movements are skipped silently when self-approval is not allowed, as are
                    // rows this user may not approve.
                    if (OnlyIsData || Convert.ToBoolean(rows[0]["alreadyApproved"]) || (!AutomaticApproval && loggedIdEmployees == idEmployee))
                    {
                        continue;
                    }
                    else if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                        (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                    {
                        // A locked day only skips this movement; the alert is shown and the loop
                        // goes on with the next selected one.
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }
                    else
                    {
                        try
                        {
                            string name = rows[0]["name"].ToString();
                            string vVarPt = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "PT"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                            string vVarEn = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "EN"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                            string vVarFr = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "FR"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                            string vVarEs = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "ES"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));

                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, vVarPt, vVarEn, vVarFr, vVarEs, loggedIdUser, "Portal");
                        }
                        catch (Exception ex)
                        {
                            Shared.Log.Error("", ex);
                        }

                        // From here on each movement follows the same steps as the single approve
                        // button: mark approved, optionally recalculate the day, check tracking
                        // requests, send the two alerts.
                        TimeTrackLogic.Logic.DbMethods.updateMovimentApprovedAdmin(idMoviments, true);

                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                            TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);

                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviments, "moviments", idEmployee, true, false, loggedIdEmployees);

                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, "", "", "", "", "", idMoviments, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");  //envia alerta aprovacao/reprovacao de movimento	
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, "", "", "", "", "", idMoviments, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, ""); //envia alerta obrigatoria de aprovacao um dia/localizacao
                    }
                }
            }

            // The grid is reloaded once, after the whole batch, not after each movement.
            loadGrid();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Delete Selected Moviments
    /// </summary>
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> selectedValues =
                ASPxGridView1.GetSelectedFieldValues("idMoviments");

            if (selectedValues.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (object value in selectedValues)
            {
                // Bulk rejection asks no confirm_value question and does not check alreadyApproved
                // or OnlyIsData, so every selected row on an unlocked day is rejected.
                DataRow[] rows = dtApproveMovimentsAdmin.Select(string.Format("idMoviments = '{0}'", value.ToString()));
                if (rows.Length > 0)
                {
                    string idMoviments = value.ToString();
                    string idEmployee = rows[0]["idEmployee"].ToString();
                    // If the name or date cannot be read, the catch logs it and the rejection
                    // still runs with date set to now, without the locked-day check or the audit.
                    DateTime date = DateTime.Now;

                    try
                    {
                        string name = rows[0]["name"].ToString();
                        date = Convert.ToDateTime(rows[0]["date"]);
                        // The continue inside the try moves on to the next selected movement, so a
                        // locked day skips only this one.
                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                        (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            continue;
                        }

                        string vVarPt = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        string vVarEn = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        string vVarFr = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        string vVarEs = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), name, date.ToString("yyyy-MM-dd HH:mm:ss"));

                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, vVarPt, vVarEn, vVarFr, vVarEs, loggedIdUser, "Portal");
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("", ex);
                    }

                    // Each rejection gets the current table, so the check on rejected movements
                    // sees the rows as loaded before this batch started.
                    if (TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMoviments, true) >= 0)
                        TimeTrackLogic.Logic.Core.CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(idEmployee, idMoviments, dtApproveMovimentsAdmin);

                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviments, "moviments", idEmployee, false, true, loggedIdEmployees);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, "", "", "", "", "", idMoviments, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");  //envia alerta aprovacao/reprovacao de movimento	
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, "", "", "", "", "", idMoviments, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, ""); //envia alerta obrigatoria de aprovacao um dia/localizacao
                }
            }

            loadGrid();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// The export uses the whole loaded table, not the grid's current filter or selection. It
    /// builds an .xlsx with ClosedXML and opens it in a new browser window. When the table is null
    /// or empty, nothing happens.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtApproveMovimentsAdmin != null && dtApproveMovimentsAdmin.Rows.Count > 0)
            {
                // The file is written under Downloads\Excel in the application root; a trailing
                // backslash is added first so the path join works whether MapPath returns one or
                // not.
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\"))
                    path += @"\";

                path = path + @"Downloads\Excel";

                // The timestamp in yyyy-MM-dd_HHmmss form makes each export's file name unique to
                // the second, for example a name ending in _2024-01-31_154502.xlsx.
                string fileName = path + @"\" + Resx.ApproveMovementsAdministrator + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {

                // Only five columns are exported as text, with localized headers: date, name,
                // department name, type name (mtName) and justification.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Date, typeof(string));
                dt.Columns.Add(Resx.Employee, typeof(string));
                dt.Columns.Add(Resx.Department, typeof(string));
                dt.Columns.Add(Resx.Type, typeof(string));
                dt.Columns.Add(Resx.Reason, typeof(string));
                for (int i = 0; i < dtApproveMovimentsAdmin.Rows.Count; i++)
                    dt.Rows.Add(
                        dtApproveMovimentsAdmin.Rows[i]["date"].ToString()
                        , dtApproveMovimentsAdmin.Rows[i]["name"].ToString()
                        , dtApproveMovimentsAdmin.Rows[i]["depName"].ToString()
                        , dtApproveMovimentsAdmin.Rows[i]["mtName"].ToString()
                        , dtApproveMovimentsAdmin.Rows[i]["justification"].ToString()
                        );
                // The localized ApproveMovements text becomes the name of the only worksheet, so
                // Worksheet(1) on the next line is that sheet.
                wb.Worksheets.Add(dt, Resx.ApproveMovements);

                wb.Worksheet(1).Columns().AdjustToContents();

                // The workbook is saved inside the using block, and the file is read back only
                // after it has been disposed. Any failure while writing is logged by the catch and
                // no window opens.
                wb.SaveAs(fileName);
                }

                FileInfo tmpFileInfo = new FileInfo(fileName);
                if (tmpFileInfo.Exists)
                {
                    // The download URL is built from PortalUrl and the same Downloads/Excel
                    // folder, and it opens through a startup script after the response loads.
                    string fileUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + tmpFileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fileUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    #region Edit
    /// <summary>
    /// The command argument is the id of the movement to edit; it is stored in idMovimentsEdit and
    /// the client function showPanelNew is called once the page loads.
    /// </summary>
    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e)
    {
        idMovimentsEdit = e.CommandArgument.ToString();
        ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
    }

    /// <summary>
    /// A new movement defaults to the current date and time in dateEmployeeEdit before the client
    /// function showPanelAddMovements is called.
    /// </summary>
    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        dateEmployeeEdit = DateTime.Now;
        ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelAddMovements", "showPanelAddMovements();", true);
    }
    #endregion

    #endregion


    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // setLanguageFromSelect is called first, and the button texts below are then set from
        // Resx.
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
        ASPxButtonNew.Text = Resx.New;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
