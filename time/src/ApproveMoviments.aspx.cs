/*
 * Lets a manager pick employees from a department tree, list their movements in a grid, and
 * approve or refuse them one at a time or in bulk. On each allowed request, Page_Load rebinds the
 * tree and then the grid from dtApproveMoviments, so that table must still hold the last result
 * when a row command or selection handler runs. loadGrid rebuilds the table from the tree
 * selection and adds computed columns for approval level state, approver names and zone.
 * ASPxGridView1_HtmlRowPrepared reads those columns to choose each row's icons and buttons.
 * Approve and refuse paths check day locks, write a four-language audit, update the movement,
 * optionally recalculate the day, send alerts and then call loadGrid again.
 */
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;

using log4net;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.UI;
using System.Web.UI.WebControls;

using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class ApproveMoviments : BasePage {
    /// <summary>
    /// Set by Page_Load through ddNodes.FindControl, because the tree sits inside the dropdown's
    /// template. loadGrid and the handlers read its selected nodes, so Page_Load must run first.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected global::System.Web.UI.WebControls.Label lblAccountType;
    protected global::System.Web.UI.WebControls.TextBox txtLName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected global::System.Web.UI.WebControls.TextBox txtAddress1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    public string delete;
    public string yes;
    public string no;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelDepartamento;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxButton ASPxButton2;
    protected ASPxButton ASPxButtonNew;
    protected ASPxGridView ASPxGridView1;
    protected ASPxGridViewExporter gridExport;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected string questionApprove = "";
    protected string questionDelete = "";
    protected string textMoviments = "Movimentos";
    protected ASPxButton ASPxButtonApproveSelected;
    protected ASPxButton ASPxButtonDeleteSelected;


    #region Web Form Designer generated code
    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is attached to Load before the
    /// page reaches its load phase.
    /// </summary>
    protected override void OnInit(EventArgs e) {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent() {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    /// <summary>
    /// Steps run in a fixed order: session check, tree binding, texts, permission check,
    /// first-request setup, and finally grid binding. Because the tree is bound before the
    /// permission check, a refused user still gets a bound tree before the alert and redirect.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e) {
        // A missing TimeTrackLogic is treated as an expired session. The user is sent to login
        // with the SessionExpired key and the current local path, and no other work is done.
        if (TimeTrackLogic == null) {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        //do this on every postback
        if (TreeDeps == null) {
            // ASP.NET builds a new page object for each request, so in practice this lookup runs
            // every time. A null result here would make the next line throw.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        //fix bug export (default tab)
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        // The tree must be bound before ExpandAll, CheckSelectedEmployeesTree and loadGrid's
        // GetSelectedNodes, because all of them work on its nodes.
        TreeDeps.DataBind();

        loadLanguageResources();

        // Access requires the approve-movements function oid in the user's function list.
        // Returning here skips the grid binding at the end, so a refused user gets only the alert
        // and the link to HomeUrl.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveMoviments)) {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Only a plain first GET gets here, not callbacks or postbacks. That request expands the
        // tree, reapplies the employee selection and records one page view audit.
        if (!IsCallback && !IsPostBack) {
            TreeDeps.ExpandAll();

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            //audit
            string logAudit_ViewPageMsg_PT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "PT"));
            string logAudit_ViewPageMsg_EN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "EN"));
            string logAudit_ViewPageMsg_FR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "FR"));
            string logAudit_ViewPageMsg_ES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "ES"));
            // Each language's text comes from the same ViewPage format, filled with that
            // language's page name. All four are stored as one action audit for loggedIdUser with
            // the source "Portal".
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logAudit_ViewPageMsg_PT, logAudit_ViewPageMsg_EN, logAudit_ViewPageMsg_FR, logAudit_ViewPageMsg_ES, loggedIdUser, "Portal");

            // Alerts sent by the approve handlers link back here with idEmployee and date. When
            // both are present and OnlyIsData is off, that employee's node is selected and the
            // grid is loaded at once. The date is only checked for presence and is not used for
            // filtering.
            if (!OnlyIsData && Request.QueryString["idEmployee"] != null && Request.QueryString["date"] != null) {
                SetSelectedNode(TreeDeps, Request.QueryString["idEmployee"].ToString());

                loadGrid();
            }
        }

        //refresh data (default tab)
        ASPxGridView1.KeyFieldName = "idMoviments";
        // The grid is rebound on every allowed request to the table kept from the last loadGrid.
        // This lets row commands, GetSelectedFieldValues and the export find their rows.
        // KeyFieldName is set before binding so selected keys resolve to idMoviments.
        ASPxGridView1.DataSource = dtApproveMoviments;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Sets up each data row. With alreadyApproved, only the already-approved image shows and both
    /// buttons are hidden. An approved row shows only the approved image and no buttons. A pending
    /// row approved at a lower level shows the already-approved image, and any other pending row
    /// shows the not-approved image. Pending rows keep both buttons, but approve is hidden in
    /// data-only mode and, without automatic approval, on the user's own movements.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e) {
        // The approve and refuse buttons are found in the alterarEstado column template. The three
        // status images are searched by ID without naming a column.
        ImageButton btnApprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonAprovar");
        ImageButton btnRefuse = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonRecusar");
        System.Web.UI.WebControls.Image imgBtnNotApproved = (System.Web.UI.WebControls.Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)null, "ImageNotApproved");
        System.Web.UI.WebControls.Image imgBtnApproved = (System.Web.UI.WebControls.Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)null, "ImageApproved");
        System.Web.UI.WebControls.Image imgBtnAlreadyApproved = (System.Web.UI.WebControls.Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)null, "ImageAlreadyApproved");

        // Only data rows carry the fields read below, so group, header and footer rows are left as
        // they are.
        if (e.RowType != GridViewRowType.Data) {
            return;
        }

        // If a row lacks either button, none of its controls are changed, including the status
        // images.
        if (btnApprove == null || btnRefuse == null) {
            return;
        }
        // The browser confirm returns false when the user cancels, which stops the postback.
        // ButtonAprovar_Command therefore runs only after the user agrees.
        btnApprove.Attributes.Add("onclick", "return confirm('" + Resx.YouWillApproveTheMovimentIntendsToContinue + "');");

        // loadGrid sets alreadyApproved when the level check finds this user is not the next
        // approver for the movement. Such a row offers no action at all.
        if (Convert.ToBoolean(e.GetValue("alreadyApproved"))) {
            imgBtnAlreadyApproved.Visible = true;
            imgBtnNotApproved.Visible = false;
            imgBtnApproved.Visible = false;
            btnApprove.Visible = false;
            btnRefuse.Visible = false;
            return;
        }

        // loadGrid gives both computed columns a default of false. Rows the level logic never
        // touched therefore read false here and are not null.
        var alreadyApprovedByLower = Convert.ToBoolean(e.GetValue("alreadyApprovedByLower"));
        var approved = Convert.ToBoolean(e.GetValue("approved"));

        // The three images start visible, and each branch hides two of them so exactly one
        // remains.
        if (approved) {
            imgBtnNotApproved.Visible = false;
            imgBtnAlreadyApproved.Visible = false;
        } else {
            if (alreadyApprovedByLower) {
                imgBtnApproved.Visible = false;
                imgBtnNotApproved.Visible = false;
            } else {
                imgBtnApproved.Visible = false;
                imgBtnAlreadyApproved.Visible = false;
            }
        }

        // A finally approved movement can be neither approved again nor refused from this grid.
        if (approved) {
            btnApprove.Visible = false;
            btnRefuse.Visible = false;
        }

        var idEmployees = e.GetValue("idEmployees").ToString();

        // In data-only mode the approve button is always hidden. The refuse button stays as the
        // branches above left it.
        if (OnlyIsData) {
            btnApprove.Visible = false;
            return;
        }

        // Without automatic approval, users cannot approve their own movements, but they can still
        // refuse them. The comparison is between string ids, so both sides must use the same
        // format.
        if (!AutomaticApproval && loggedIdEmployees == idEmployees) {
            btnApprove.Visible = false;
        }
    }
    protected void ASPxComboBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
    }
    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, System.EventArgs e) {
    }
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, System.EventArgs e) {
    }
    protected void ASPxCheckBoxFilter_CheckedChanged(object sender, System.EventArgs e) {
    }
    protected void ASPxComboBoxEmployee_SelectedIndexChanged(object sender, System.EventArgs e) {
    }
    protected void ImageButtonDelete_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
    }
    protected void ImageButtonEdit_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
    }
    protected void ButtonNew_Click(object sender, System.EventArgs e) {
    }
    /// <summary>
    /// Each exported cell gets a white background and 7 pt Arial. Group rows are then changed to a
    /// light grey background with black text, so they stand out in the file.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e) {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7.0f);
        if (e.RowType == GridViewRowType.Group) {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }
    /// <summary>
    /// CommandArgument holds "id;idEmployee;employee name;date" separated by semicolons. The id
    /// must be a movement in the current table. The approval is then recorded, and the outcome
    /// decides whether the movement becomes final or stays pending for other approvers.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e) {
        try {
            // args[0] and args[1] are read outside the inner try. If either is missing, the outer
            // catch logs the error and nothing is changed.
            var args = e.CommandArgument.ToString().Split(';');
            var id_request = args[0];

            //sanity check
            var approveMovimentRow = dtApproveMoviments.Select("idMoviments = '" + id_request.Replace("'", "''") + "'");
            if (approveMovimentRow == null || approveMovimentRow.Length == 0) {
                return;
            }

            var idEmployee = args[1];
            // Now is the fallback. If args[2] or args[3] is missing or cannot be parsed, the inner
            // catch logs it and processing goes on with the current time, skipping the lock check
            // and the audit.
            var date = DateTime.Now;
            try {
                var employeeName = args[2];
                date = Convert.ToDateTime(args[3]);

                // Changes are refused when the day is locked for everyone. They are also refused
                // when it is locked for employees and the approver is the movement's own employee.
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                    (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date))) {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                    return;
                }

                //audit
                var logAudit_ApprovedMsg_PT = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "PT"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                var logAudit_ApprovedMsg_EN = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "EN"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                var logAudit_ApprovedMsg_FR = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "FR"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                var logAudit_ApprovedMsg_ES = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "ES"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, logAudit_ApprovedMsg_PT, logAudit_ApprovedMsg_EN, logAudit_ApprovedMsg_FR, logAudit_ApprovedMsg_ES, loggedIdUser, "Portal");
            } catch (Exception ex) { Log.Error("", ex); }

            // forApproval decides the path below. When it is true the movement is marked approved,
            // and when it is false the approval is recorded but the movement stays pending.
            // AddOrUpdateApprovals stores this user's approval for the movement.
            var forApproval = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "moviments", id_request, loggedIdEmployees, idEmployee, AutomaticApproval, false, true);
            var updateApprovals = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", id_request, loggedIdEmployees, idEmployee, forApproval, true);
            // A result of -2 is shown with the message that this user has already approved and
            // others are still needed. The handler then returns without reloading the grid.
            if (updateApprovals == -2) {
                ShowAlertBox(Resx.YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals, "Warning");
                return;
            } else if (!forApproval) {
                // For a partial approval with level approval and level escalation on, two alerts
                // are sent. Each carries a link back to this page for the employee and the day.
                ShowAlertBox(Resx.RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive, "Info");

                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsMoviments && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp) {
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeEmployeesVacationsFaults, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, string.Empty, "Employees/ApproveMoviments.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeMarkMoviments, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, string.Empty, "Employees/ApproveMoviments.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                }
            } else {
                // The final path marks the movement approved, and also sets the admin flag when
                // superior approval is needed and AdminApproval is set.
                TimeTrackLogic.Logic.DbMethods.updateMovimentApproved(id_request, true);
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior && AdminApproval) {
                    TimeTrackLogic.Logic.DbMethods.updateMovimentApprovedAdmin(id_request, true);
                }
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData) {
                    // Passing date as both the start and the end recalculates just the movement's
                    // day.
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);
                }
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(id_request, "moviments", idEmployee, forApproval, false, loggedIdEmployees);
                // Both final alerts carry the localized Approved text and link to the employee's
                // movements page for that day.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
            }
            // Reloading rebuilds the computed columns, so the row's icons and buttons show its new
            // state.
            loadGrid();
        } catch (Exception ex) { Log.Error("Error aprove absence", ex); }
    }
    /// <summary>
    /// Refusing requires the confirm_value form field. With repeated fields, ASP.NET joins the
    /// values with commas and only the last value counts. For example, "Cancel,Confirm" goes ahead
    /// when Resx.Confirm is "Confirm". Without the field, Split fails on null and the outer catch
    /// only logs.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e) {
        try {
            var confirmValue = Request.Form["confirm_value"].Split(',');
            if (confirmValue[confirmValue.Length - 1] == Resx.Confirm) {
                var args = e.CommandArgument.ToString().Split(';');
                var id_request = args[0];

                //sanity check
                var refuseMovimentRow = dtApproveMoviments.Select("idMoviments = '" + id_request.Replace("'", "''") + "'");
                if (refuseMovimentRow == null || refuseMovimentRow.Length == 0) {
                    return;
                }

                var idEmployee = args[1];
                // If args[2] or args[3] is unusable, the inner catch logs it and the day-lock
                // check and audit are skipped. The refusal then goes on with the current time as
                // the date.
                var date = DateTime.Now;
                try {
                    var employeeName = args[2];
                    date = Convert.ToDateTime(args[3]);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                        (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date))) {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                        return;
                    }

                    //audit
                    var logAudit_ApprovedMsg_PT = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    var logAudit_ApprovedMsg_EN = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    var logAudit_ApprovedMsg_FR = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    var logAudit_ApprovedMsg_ES = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, logAudit_ApprovedMsg_PT, logAudit_ApprovedMsg_EN, logAudit_ApprovedMsg_FR, logAudit_ApprovedMsg_ES, loggedIdUser, "Portal");
                } catch (Exception ex) { Log.Error("", ex); }

                // The movement is marked ignored rather than removed. The follow-up check with the
                // current table runs only when the call reports a non-negative result.
                int res = TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(id_request, true);
                if (res >= 0) {
                    TimeTrackLogic.Logic.Core.CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(idEmployee, id_request, dtApproveMoviments);
                }
                // Recalculation and the later steps run whatever setMovimentIgnored returned.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData) {
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);
                }
                // Called with false, true where the approve path passes forApproval, false.
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(id_request, "moviments", idEmployee, false, true, loggedIdEmployees);
                // Both refusal alerts carry the localized Disapproved text and link to the
                // employee's movements page for that day.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);

                loadGrid();
            }
        } catch (Exception ex) { Log.Error("Error refuse absence", ex); }
    }
    /// <summary>
    /// The consult audit records ddNodes.Text, the dropdown's display text, next to the page name
    /// in each language. The grid is then rebuilt from the tree's current selection.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, System.EventArgs e) {
        //audit
        var logAudit_ConsultMsg_PT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "PT"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "PT"), ddNodes.Text);
        var logAudit_ConsultMsg_EN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "EN"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "EN"), ddNodes.Text);
        var logAudit_ConsultMsg_FR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "FR"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "FR"), ddNodes.Text);
        var logAudit_ConsultMsg_ES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "ES"), time.track.logic.Shared.Rm_GetString("ApproveMovements", "ES"), ddNodes.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logAudit_ConsultMsg_PT, logAudit_ConsultMsg_EN, logAudit_ConsultMsg_FR, logAudit_ConsultMsg_ES, loggedIdUser, "Portal");

        loadGrid();
    }


    /// <summary>
    /// Rebuilds dtApproveMoviments for the selected employees. Selected nodes are first filtered to
    /// those in loggedEmployeeEmployees, then their movements are fetched. Computed approval and
    /// zone columns are added, and any zone ids newly resolved from coordinates are saved. Both
    /// approve handlers and the row renderer depend on the columns added here.
    /// </summary>
    private void loadGrid() {
        if (dtApproveMoviments != null) {
            // Rows are cleared before the selection check. An empty selection therefore leaves the
            // table empty instead of showing the previous result.
            dtApproveMoviments.Rows.Clear();
        }

        if (TreeDeps.GetSelectedNodes().Count == 0) {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
            return;
        }

        // Tree keys not found in loggedEmployeeEmployees are dropped. Kept keys go into
        // ListEmployeesSelected and a quoted list; for example, keys A and B give "'A', 'B'". If
        // none are kept, the list stays empty and is passed as it is.
        ListEmployeesSelected = new List<string>();
        string listIdEmployee = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes()) {
            if (loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'").Length > 0) {
                ListEmployeesSelected.Add(node.Key);
                listIdEmployee += listIdEmployee == "" ? string.Format("'{0}'", node.Key) : string.Format(", '{0}'", node.Key);
            }
        }

        // The fixed interval is wide, so in practice the result is filtered by the employee list
        // only.
        dtApproveMoviments = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFromintervalToApprove("", new DateTime(2000, 01, 01, 0, 0, 0), new DateTime(2100, 01, 01, 0, 0, 0), listIdEmployee);

        try {
            // Columns are added after the fetch and default to false or empty. Rows the level
            // logic does not touch therefore stay pending with no approver names.
            var colAlreadyApproved = new DataColumn("alreadyApproved", typeof(System.Boolean)) { DefaultValue = false };
            dtApproveMoviments.Columns.Add(colAlreadyApproved);

            var colAlreadyApprovedByLower = new DataColumn("alreadyApprovedByLower", typeof(System.Boolean)) { DefaultValue = false };
            dtApproveMoviments.Columns.Add(colAlreadyApprovedByLower);

            var nameApprovals = new DataColumn("nameApprovals", typeof(System.String)) { DefaultValue = "" };
            dtApproveMoviments.Columns.Add(nameApprovals);

            try {
                // Level state is computed only when approval by levels is on both in general and
                // for movements, and data-only mode is off. Otherwise every row keeps the
                // defaults.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsMoviments && !OnlyIsData) {
                    var rowsNotApproved = dtApproveMoviments.Select("approved = 'False' ");
                    if (rowsNotApproved != null && rowsNotApproved.Length > 0) {
                        // Each descendant row gives an employee id and their level below the
                        // logged employee. Below, that level is compared with the movement's
                        // current approval level.
                        var descendants = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);

                        foreach (var row in rowsNotApproved) {
                            var approve = true;
                            // With no approval rows, the level starts at 0 and escalation time
                            // counts from the movement's own date. Otherwise both come from the
                            // first approval row's level and createdAt.
                            var approvals = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(row["idMoviments"].ToString());
                            var dateWhenAddedApproval = Convert.ToDateTime(row["date"]);
                            int approveLevel = 0;
                            if (approvals != null && approvals.Rows.Count > 0) {
                                approveLevel = Convert.ToInt32(approvals.Rows[0]["levelOfApproval"]);
                                dateWhenAddedApproval = Convert.ToDateTime(approvals.Rows[0]["createdAt"]);
                                // Approver ids are semicolon-separated. A non-empty list in the
                                // first approval row means a lower level already approved, and the
                                // names of every approver across all approval rows are collected.
                                if (approvals.Rows[0]["idEmployeesWhoApproved"].ToString() != "") {
                                    row["alreadyApprovedByLower"] = true;
                                    foreach (var approval in approvals.Rows) {
                                        var idsWhoApproved = ((DataRow)approval)["idEmployeesWhoApproved"].ToString().Split(';');
                                        foreach (var idEmplApproval in idsWhoApproved) {
                                            var employeeName = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmplApproval, false);
                                            if (employeeName != null && employeeName.Rows.Count > 0) {
                                                var name = employeeName.Rows[0]["name"].ToString();
                                                // Names of several words are shortened to the first
                                                // and last word, so "Ana Maria Silva" becomes "Ana
                                                // Silva". Single-word names are kept, and entries
                                                // are joined with "; ".
                                                var spaceName = name.Split(' ');
                                                if (spaceName.Length > 1) {
                                                    row["nameApprovals"] += (row["nameApprovals"].ToString() == "" ? spaceName[0] + " " + spaceName[spaceName.Length - 1] : "; " + spaceName[0] + " " + spaceName[spaceName.Length - 1]);
                                                } else {
                                                    row["nameApprovals"] += (row["nameApprovals"].ToString() == "" ? name : "; " + name);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Level stays 0 when the movement's employee is not a descendant. Then
                            // level > approveLevel fails, and the row gets alreadyApproved with no
                            // buttons.
                            var level = 0;
                            if (descendants != null) {
                                foreach (DataRow desc in descendants.Rows) {
                                    if (desc["idEmployees"].ToString() == row["idEmployees"].ToString()) {
                                        level = Convert.ToInt32(desc["level"]);
                                        break;
                                    }
                                }
                            }

                            // The user acts only when exactly one level above the current approval
                            // level. With escalation, each NumberDaysRaiseApprovalLevel days past
                            // the first period raise the effective level by one. For example, with
                            // 5 days, 12 days elapsed, approveLevel 0 and level 3: i=12 gives
                            // approveLevel 1 with no match, then i=7 gives 2, which matches. So a
                            // level-3 manager can act after 12 days.
                            if (level > approveLevel) {
                                if (level == approveLevel + 1) {
                                    approve = false; //if the employee has the level to approve, should not be shown
                                } else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp) {
                                    for (int i = (int)(System.DateTime.Now - dateWhenAddedApproval).TotalDays; i > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel; i -= TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel) {
                                        approveLevel++;
                                        if (level == approveLevel + 1) {
                                            approve = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            // approve still true means this user is not the next approver. The row
                            // gets alreadyApproved, which hides both buttons in HtmlRowPrepared.
                            if (approve) {
                                row["alreadyApproved"] = true;
                            }
                        }
                    }

                    // Approved rows take part only to collect approver names for display. Unlike
                    // pending rows, names are gathered whether or not the first approval row lists
                    // anyone.
                    rowsNotApproved = dtApproveMoviments.Select("approved = 'True' ");
                    if (rowsNotApproved != null && rowsNotApproved.Length > 0) {
                        foreach (var row in rowsNotApproved) {
                            var approvals = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(row["idMoviments"].ToString());
                            if (approvals != null && approvals.Rows.Count > 0) {
                                foreach (var approval in approvals.Rows) {
                                    var idsWhoApproved = ((DataRow)approval)["idEmployeesWhoApproved"].ToString().Split(';');
                                    foreach (var idEmplApproval in idsWhoApproved) {
                                        var employeeName = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmplApproval, false);
                                        if (employeeName != null && employeeName.Rows.Count > 0) {
                                            var name = employeeName.Rows[0]["name"].ToString();
                                            var spaceName = name.Split(' ');
                                            if (spaceName.Length > 1) {
                                                row["nameApprovals"] += (row["nameApprovals"].ToString() == "" ? spaceName[0] + " " + spaceName[spaceName.Length - 1] : "; " + spaceName[0] + " " + spaceName[spaceName.Length - 1]);
                                            } else {
                                                row["nameApprovals"] += (row["nameApprovals"].ToString() == "" ? name : "; " + name);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) { Log.Error("", ex); }

            // Zones are read once and reused for every row's lookup by idZones.
            var zones = TimeTrackLogic.Logic.DbMethods.GetZones("", false);

            //add new column
            dtApproveMoviments.Columns.Add("zone", typeof(string));

            string query = "";
            //fill new column
            for (int i = 0; i < dtApproveMoviments.Rows.Count; i++) {
                if (zones != null && zones.Rows.Count > 0) {
                    string zoneId = dtApproveMoviments.Rows[i]["idZones"].ToString();
                    string latitude = dtApproveMoviments.Rows[i]["latitude"].ToString();
                    string longitude = dtApproveMoviments.Rows[i]["longitude"].ToString();

                    if (!string.IsNullOrEmpty(zoneId)) {
                        var rowSelect = zones.Select($"idZones = '{zoneId}'");
                        if (rowSelect != null && rowSelect.Length > 0) {
                            dtApproveMoviments.Rows[i]["zone"] = rowSelect[0]["name"].ToString();
                        }
                    } else if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude) && latitude != "0" && longitude != "0") {
                        var zone = TimeTrackLogic.Logic.Core.CheckActualEmployeeZone(dtApproveMoviments.Rows[i]["idEmployees"].ToString(), latitude, longitude, false);
                        if (Guid.TryParse(zone, out _)) {
                            var rowSelect = zones.Select($"idZones = '{zone}'");
                            if (rowSelect != null && rowSelect.Length > 0) {
                                dtApproveMoviments.Rows[i]["zone"] = rowSelect[0]["name"].ToString();
                                query += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", zone, dtApproveMoviments.Rows[i]["idMoviments"]);
                            }
                        } else {
                            query += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", "00000000-0000-0000-0000-000000000000", dtApproveMoviments.Rows[i]["idMoviments"]);
                        }
                    }
                }
            }

            // All queued zone updates run together in one call after the loop. Later loads then
            // find idZones filled and skip the position lookup.
            if (query != "") {
                TimeTrackLogic.Logic.DbMethods.ExecuteQueries(query, false);
            }

            // The message appears when the selection is valid but nothing was fetched.
            if (dtApproveMoviments.Rows.Count == 0) {
                ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Movements), "Info");
            }
        } catch (Exception ex) { Log.Error("GetTable erro:" + ex); }

        // The grid is rebound here so the rebuilt table shows in the same response as the action
        // that called loadGrid.
        ASPxGridView1.DataSource = dtApproveMoviments;
        ASPxGridView1.KeyFieldName = "idMoviments";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Applies the single-approve flow to each selected row. Ids missing from the table and rows
    /// already approved are skipped. Problems with one row skip to the next instead of stopping the
    /// batch, and the grid is reloaded once at the end.
    /// </summary>
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e) {
        try {
            // Values come from the grid's selection by key, which is why Page_Load sets
            // KeyFieldName before binding.
            var selectedRows = ASPxGridView1.GetSelectedFieldValues("idMoviments");
            if (selectedRows.Count == 0) {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                return;
            }

            foreach (var id in selectedRows) {
                var rowSelect = dtApproveMoviments.Select($"idMoviments = '{id.ToString()}'");
                if (rowSelect == null || rowSelect.Length == 0) {
                    continue;
                }
                if (Convert.ToBoolean(rowSelect[0]["approved"])) {
                    continue;
                }

                var id_request = id.ToString();
                var idEmployee = rowSelect[0]["idEmployee"].ToString();
                var date = Convert.ToDateTime(rowSelect[0]["date"]);

                // Without automatic approval, the user's own movements are silently skipped. This
                // matches the hidden approve button in HtmlRowPrepared.
                if (AutomaticApproval || !(loggedIdEmployees == idEmployee)) {
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                        (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date))) {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                        continue;
                    }

                    try {
                        var employeeName = rowSelect[0]["name"].ToString();

                        //audit
                        var logAudit_ApprovedMsg_PT = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "PT"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        var logAudit_ApprovedMsg_EN = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "EN"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        var logAudit_ApprovedMsg_FR = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "FR"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        var logAudit_ApprovedMsg_ES = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedMovementForEmployee0WithDate1", "ES"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, logAudit_ApprovedMsg_PT, logAudit_ApprovedMsg_EN, logAudit_ApprovedMsg_FR, logAudit_ApprovedMsg_ES, loggedIdUser, "Portal");
                    } catch (Exception ex) { Log.Error("", ex); }

                    var forApproval = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "moviments", id_request, loggedIdEmployees, idEmployee, AutomaticApproval, false, true);
                    var updateApprovals = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", id_request, loggedIdEmployees, idEmployee, forApproval, true);
                    // Here the -2 result and a locked day move on to the next id instead of
                    // returning, so one row does not block the others.
                    if (updateApprovals == -2) {
                        ShowAlertBox(Resx.YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals, "Warning");
                        continue;
                    } else if (!forApproval) {
                        ShowAlertBox(Resx.RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive, "Info");

                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsMoviments && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp) {
                            TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeEmployeesVacationsFaults, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, string.Empty, "Employees/ApproveMoviments.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                            TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeMarkMoviments, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, string.Empty, "Employees/ApproveMoviments.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                        }
                    } else {
                        TimeTrackLogic.Logic.DbMethods.updateMovimentApproved(id_request, true);
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior && AdminApproval) {
                            TimeTrackLogic.Logic.DbMethods.updateMovimentApprovedAdmin(id_request, true);
                        }
                        // In this path CheckTrackingRequests runs before the recalculation, the
                        // reverse of the order in ButtonAprovar_Command.
                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(id_request, "moviments", idEmployee, forApproval, false, loggedIdEmployees);
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData) {
                            TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);
                        }
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                    }
                }
            }

            // A single reload after the loop shows every change made by the batch.
            loadGrid();
        } catch (Exception ex) {
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Applies the refuse flow to each selected row, with no confirm_value check and no skip for
    /// approved rows. A locked day moves on to the next id, and the grid is reloaded once at the
    /// end.
    /// </summary>
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e) {
        try {
            var selectedRows = ASPxGridView1.GetSelectedFieldValues("idMoviments");
            if (selectedRows.Count == 0) {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                return;
            }

            foreach (var id in selectedRows) {
                var rowSelect = dtApproveMoviments.Select($"idMoviments = '{id.ToString()}'");
                if (rowSelect == null || rowSelect.Length == 0) {
                    continue;
                }

                var id_request = id.ToString();
                var idEmployee = rowSelect[0]["idEmployee"].ToString();
                // The current time is kept when the row's date cannot be converted. In that case
                // the lock check and the audit are skipped for the row.
                var date = DateTime.Now;
                try {
                    var employeeName = rowSelect[0]["name"].ToString();
                    date = Convert.ToDateTime(rowSelect[0]["date"]);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                        (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date))) {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                        continue;
                    }

                    //audit
                    var logAudit_ApprovedMsg_PT = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    var logAudit_ApprovedMsg_EN = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    var logAudit_ApprovedMsg_FR = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    var logAudit_ApprovedMsg_ES = string.Format(time.track.logic.Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), employeeName, date.ToString("yyyy-MM-dd HH:mm:ss"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, logAudit_ApprovedMsg_PT, logAudit_ApprovedMsg_EN, logAudit_ApprovedMsg_FR, logAudit_ApprovedMsg_ES, loggedIdUser, "Portal");
                } catch (Exception ex) { Log.Error("", ex); }

                // The movement is marked ignored. The follow-up check with the table gets the
                // current rows as loaded before this batch.
                int res = TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(id_request, true);
                if (res >= 0) {
                    TimeTrackLogic.Logic.Core.CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(idEmployee, id_request, dtApproveMoviments);
                }
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData) {
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, date, date, false, false, null);
                }
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(id_request, "moviments", idEmployee, false, true, loggedIdEmployees);
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveMoviments, date, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, id_request, Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee + "&date=" + date.ToString("yyyy-MM-dd"), string.Empty, TimeTrackLogic.PortalUrl, Resx.Movement, string.Empty);
            }

            loadGrid();
        } catch (Exception ex) {
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Writes the current rows to an .xlsx file under the site's Downloads\Excel folder and opens
    /// it in a new browser window. The file is named with the localized page title and a timestamp
    /// in yyyy-MM-dd_HHmmss form. Nothing happens when the table is null or empty, and errors are
    /// only logged.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e) {
        try {
            if (dtApproveMoviments != null && dtApproveMoviments.Rows.Count > 0) {
                string path = Server.MapPath("~");
                // Server.MapPath may return the root without a trailing backslash. Adding one
                // keeps the folder path well formed.
                if (!path.EndsWith("\\")) {
                    path += "\\";
                }

                string dir = path + "Downloads\\Excel";
                string fileName = dir + "\\" + Resx.ApproveMovements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Log.Debug("FileName: " + fileName);

                var wbook = new ClosedXML.Excel.XLWorkbook();
                DataTable dt1 = new DataTable();

                // Column headers are resource texts, so the sheet follows the session language.
                // Every cell is written as a string.
                dt1.Columns.Add(Resx.Date, typeof(string));
                dt1.Columns.Add(Resx.Employee, typeof(string));
                dt1.Columns.Add(Resx.Department, typeof(string));
                dt1.Columns.Add(Resx.Type, typeof(string));
                dt1.Columns.Add(Resx.Reason, typeof(string));
                dt1.Columns.Add(Resx.Approved, typeof(string));

                for (int i = 0; i < dtApproveMoviments.Rows.Count; i++) {
                    string approved = "";
                    // A boolean cell converts to the text "True" or "False". Anything other than
                    // "True", including DBNull, is exported as No.
                    if (dtApproveMoviments.Rows[i]["approved"].ToString() == "True") {
                        approved = Resx.Yes;
                    } else {
                        approved = Resx.No;
                    }
                    dt1.Rows.Add(dtApproveMoviments.Rows[i]["date"].ToString(),
                        dtApproveMoviments.Rows[i]["name"].ToString(),
                        dtApproveMoviments.Rows[i]["depName"].ToString(),
                        dtApproveMoviments.Rows[i]["mtName"].ToString(),
                        dtApproveMoviments.Rows[i]["justification"].ToString(),
                        approved
                        );
                }

                wbook.Worksheets.Add(dt1, Resx.ApproveMovements); // Tabela 1
                // Worksheet(1) is the sheet just added, since the workbook is new. Columns are
                // widened to fit their contents.
                wbook.Worksheet(1).Columns().AdjustToContents();
                wbook.SaveAs(fileName);

                System.IO.FileInfo oFile = new System.IO.FileInfo(fileName);
                // The file is opened only if it exists after saving. Its URL is built from
                // PortalUrl and the same Downloads/Excel folder, so that folder must be reachable
                // through the portal.
                if (oFile.Exists) {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + oFile.Name;

                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        } catch (Exception ex) { Log.Error("", ex); }
    }

    /// <summary>
    /// The movement id from the command argument is kept in idMovimentsEdit. Then showPanelNew runs
    /// in the browser after the response loads.
    /// </summary>
    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e) {
        idMovimentsEdit = e.CommandArgument.ToString();
        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
    }

    /// <summary>
    /// The current time is kept in dateEmployeeEdit, and then showPanelAddMovements is opened in
    /// the browser.
    /// </summary>
    protected void ASPxButtonNew_Click(object sender, EventArgs e) {
        dateEmployeeEdit = DateTime.Now;
        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelAddMovements", "showPanelAddMovements();", true);
    }

    #region Strongly Typed Page+ViewState Class
    /// <summary>
    /// Hides Page.Master with a version cast to the site's MasterPage type. The cast throws if the
    /// page runs under a different master type.
    /// </summary>
    public new MasterPage Master {
        get { return ((MasterPage)(base.Master)); }
    }
    #endregion

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // setLanguageFromSelect runs before the Resx texts below are read.
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
        ASPxButtonNew.Text = Resx.New;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
