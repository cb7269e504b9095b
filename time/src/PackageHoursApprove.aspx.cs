/*
 * Shows hours-package entries that wait for approval for the employees picked in a department
 * tree, and lets the logged user approve or reject them one at a time or in bulk, or export them
 * to Excel. Page_Load checks the session, the module licence and the page permission, rebinds the
 * tree and binds the grid to dtPackageHours on each request. The consult button and every approve
 * or reject action go through loadGrid and GetTable, which rebuild dtPackageHours from the tree
 * selection, one database query per employee. Each approve or reject checks that the day is not
 * locked, updates the entry and writes an audit in four languages.
 */
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using time.track.utils;
using time.track.logic;
using DevExpress.XtraReports.UI;
using DevExpress.Web.ASPxTreeList;
using ClosedXML.Excel;
using System.Drawing;

public partial class PackageHoursApprove : BasePage
{
    /// <summary>
    /// Protected, so the page markup, which derives from this class, can read them; nothing in this
    /// class sets them beyond the empty default.
    /// </summary>
    protected string questionApprove = "";
    protected string questionDelete = "";
    /// <summary>
    /// The tree sits inside the ddNodes drop-down, so it is found by FindControl in Page_Load; it
    /// stays null until then, and every later method that uses it depends on Page_Load having run
    /// first.
    /// </summary>
    private ASPxTreeList TreeDeps;

    protected override void OnInit(EventArgs e)
    {
        // Page_Load is attached here, before base.OnInit, so the handler is in place before the
        // Load phase raises the event.
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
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



    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic means the session is gone; the method returns at once because
        // every step below dereferences it.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree is bound on every request, postbacks included, before any click handler reads
        // its selected nodes.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();
        // The licence check is skipped in the cloud edition; the alert sends the user to HomeUrl,
        // and the return stops the grid from being bound.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModulePackageHours)
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // The permission is checked on every request, not only on the first, so a postback without
        // the function also ends here.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursApprove))
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Runs only on the first GET: the tree is expanded, the page view is audited and the
        // cached table is reset, so a fresh visit starts with an empty grid until Consult is
        // pressed.
        if (!this.IsCallback && !this.IsPostBack)
        {
            TreeDeps.ExpandAll();

            //Guardar Auditoria
            string msg = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "PT"));
            string msgEN = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "EN"));
            string msgFR = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "FR"));
            string msgES = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "ES"));
            // The same resource keys are read in four languages, so the audit entry holds PT, EN,
            // FR and ES texts side by side.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg, msgEN, msgFR, msgES, loggedIdUser, "Portal");

            Session["dt"] = null;
            // The table of this page's rows (BasePage.dtPackageHours) is shared with the other hour-bank page.
            dtPackageHours = null;
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // The grid is rebound on every request to whatever dtPackageHours holds, so after a
        // postback it shows the rows of the last consult. The key field must stay
        // idHoursPackageResume, because the bulk handlers read that field from the selected rows.
        ASPxGridView1.KeyFieldName = "idHoursPackageResume";
        ASPxGridView1.DataSource = dtPackageHours;
        ASPxGridView1.DataBind();

    }

    #region Main Grid
    /// <summary>
    /// Rebuilds dtPackageHours from the employees ticked in the tree, binds it to the grid and
    /// returns it. Clearing the rows rather than the table keeps the schema, and it lets the check
    /// below treat the table as empty, so the next employee table is copied over it.
    /// </summary>
    private DataTable GetTable()
    {
        ListEmployeesSelected = new List<string>();
        if (dtPackageHours != null)
        {
            dtPackageHours.Rows.Clear();
        }
        try
        {
            // With nothing selected the alert is shown and the table is returned with no rows, or
            // as null if it was never built.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return dtPackageHours;
            }

            // Nodes whose key is not in loggedEmployeeEmployees are skipped, so only employees
            // managed by the logged user are queried. For example, if employees A (2 rows) and B
            // (3 rows) are ticked, A's table is copied and B's rows are appended, giving 5.
            foreach (TreeListNode resultNode in TreeDeps.GetSelectedNodes())
            {
                //empregado pode ser id departamento
                if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", resultNode.Key)).Count() > 0)
                {
                    ListEmployeesSelected.Add(resultNode.Key);
                    DataTable dt = GetEmployeePackageHoursToApprove(resultNode.Key);
                    // The first employee's table is copied to set the schema. Later tables are
                    // appended by ItemArray, which relies on every call to GetEmployeePackageHoursToApprove returning
                    // the same column order.
                    if (dtPackageHours == null || dtPackageHours.Rows.Count == 0)
                    {
                        dtPackageHours = dt.Copy();
                    }
                    else
                    {
                        foreach (DataRow r in dt.Rows)
                        {
                            dtPackageHours.Rows.Add(r.ItemArray);
                        }
                    }
                }
            }

            ASPxGridView1.DataSource = dtPackageHours;
            ASPxGridView1.KeyFieldName = "idHoursPackageResume";
            ASPxGridView1.DataBind();
            // The "no data" alert comes after the bind, so the grid is cleared first.
            if (dtPackageHours.Rows.Count == 0)
            {
                ShowAlertBox(string.Format(time.track.logic.Resources.Localization.Resx.NoDataForEmployeesSelected, time.track.logic.Resources.Localization.Resx.PackageHours), "Info", "");
            }



        }
        catch (Exception ex)
        {
            // Errors are only logged; the caller still gets dtPackageHours as it stands at that
            // point.
            time.track.utils.Shared.Log.Error("GetTable erro:" + ex);
        }
        return dtPackageHours;
    }
    /// <summary>
    /// Fetches one employee's pending entries and adds two text columns, totalHours and
    /// totalManualHours, in hh:mm form for display and export.
    /// </summary>
    private DataTable GetEmployeePackageHoursToApprove(string idEmployee)
    {
        // The fixed start date and DateTime.Now as the end make the query cover every entry from
        // that date to the current moment.
        DataTable data = TimeTrackLogic.Logic.DbMethods.GetHoursPackageToApprove(idEmployee, new DateTime(2010, 1, 1), DateTime.Now);
        data.Columns.Add("totalHours", typeof(string));
        data.Columns.Add("totalManualHours", typeof(string));
        if (data != null)
        {
            foreach (DataRow row in data.Rows)
            {
                // For example, total = -90 gives -01:30. The hours and minutes are written without
                // the sign, so "-" is added by hand. Whole days count as hours, so 1500
                // minutes (1 day 1 h) renders as "25:00".
                TimeSpan t = TimeSpan.FromMinutes(Convert.ToInt32(row["total"]));
                // The cast truncates the fractional hours. For example, 125 minutes gives
                // TotalHours 2.08, so the hour part is 2 and Minutes is 5, which gives "02:05".
                row["totalHours"] = String.Format("{0:00}:{1:00}", (int)Math.Abs(t.TotalHours), Math.Abs(t.Minutes));
                if (t.TotalMinutes < 0)
                {
                    row["totalHours"] = "-" + row["totalHours"]?.ToString();
                }

                // totalManual is formatted by the same rule as total, sign included.
                t = TimeSpan.FromMinutes(Convert.ToInt32(row["totalManual"]));
                row["totalManualHours"] = String.Format("{0:00}:{1:00}", (int)Math.Abs(t.TotalHours), Math.Abs(t.Minutes));
                if (t.TotalMinutes < 0)
                {
                    row["totalManualHours"] = "-" + row["totalManualHours"]?.ToString();
                }
            }
        }
        return data;
    }
    #endregion
    /// <summary>
    /// Adds a confirm prompt to the approve and reject buttons in the alterarEstado template column
    /// for each data row, and hides the approve button where approval is not allowed. The reject
    /// button is never hidden here.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {

        ImageButton buttonAproveStart = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
        ImageButton buttonRejectStart = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar");
        // Header, footer and other non-data rows leave here, and so does any row whose template
        // lacks either button.
        if (e.RowType != DevExpress.Web.GridViewRowType.Data) return;
        if (buttonAproveStart == null || buttonRejectStart == null) return;
        buttonAproveStart.Attributes.Add("onclick", "return confirm('" + time.track.logic.Resources.Localization.Resx.YouWillApproveThePackageHoursDoYouWantToContinue + "');");
        buttonRejectStart.Attributes.Add("onclick", "return confirm('" + time.track.logic.Resources.Localization.Resx.YouWillRejectTheRequestOfPackageHoursIntendsToContinue + "');");

        string idEmployee = e.GetValue("idEmployee").ToString();
        // When OnlyIsData is set, the approve button is hidden on every row, whoever owns it.
        if (OnlyIsData)
        {
            buttonAproveStart.Visible = false;
        }
        else
        {
            // Without AutomaticApproval, the logged employee cannot approve their own entry, so
            // the button is hidden only on rows whose idEmployee equals loggedIdEmployees.
            if (!AutomaticApproval && loggedIdEmployees == idEmployee)
            {
                buttonAproveStart.Visible = false;
            }
        }
    }


    #region Events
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
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Every exported cell gets a white background and Arial 7. Header cells are then overridden
    /// with WhiteSmoke and black text, so the header branch must stay after the general style.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);
        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        }
    }

    /// <summary>
    /// Approves one entry from its row button. CommandArgument is split on ';' into id, idEmployee,
    /// date, number and name, in that order, so the markup that builds it must keep that layout.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            //20201002 alterei o comando para poder obter todos os campos de dentro da variavel commandoRgument
            string[] s = e.CommandArgument.ToString().Split(';');
            string id = s[0];
            string idEmployee = s[1];
            // Convert.ToDateTime parses the date with the current culture, so the text in the
            // argument must be in a form that culture reads.
            DateTime date = Convert.ToDateTime(s[2]);

            // The server repeats the rule that HtmlRowPrepared applies to the button: it returns
            // silently for an employee the user does not manage, and for self-approval when
            // AutomaticApproval is off.
            if (!IsManagedEmployee(idEmployee) || (!AutomaticApproval && loggedIdEmployees == idEmployee))
            {
                return;
            }

            // A day locked for everyone blocks the change. For the user's own entry, a day locked
            // for employees also blocks it.
            if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                    ((idEmployee == loggedIdEmployees) && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                return;
            }

            // Approve and reject both pass true; only the type oid differs, RealPackageHours here
            // and RealIgnore on rejection.
            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(id, idEmployee, date, true, Oids.oidTypeHoursPackageRealPackageHours);//aprovado

            //Guardar Auditoria
            try
            {
                string number = s[3];
                string empName = s[4];
                string msg = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "PT"), empName,
                   date.ToString("yyyy-MM-dd"));
                string msgEN = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "EN"), empName,
                     date.ToString("yyyy-MM-dd"));
                string msgFR = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "FR"), empName,
                     date.ToString("yyyy-MM-dd"));
                string msgES = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "ES"), empName
                     , date.ToString("yyyy-MM-dd"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, msg, msgEN, msgFR, msgES, loggedIdUser, "Portal");
            }
            catch (Exception exAudit)
            {
                time.track.utils.Shared.Log.Error("", exAudit);
            }
            // Rebuilds the table from the database for the same tree selection, so the grid shows
            // each entry's state after the update.
            loadGrid();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error aprove package hours", ex);
        }
    }
    /// <summary>
    /// Rejects one entry, with the same argument layout and lock checks as approval. Only the
    /// managed-employee check applies here, so the user's own entries can be rejected whatever
    /// AutomaticApproval is.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            //20201002 alterei o comando para poder obter todos os campos de dentro da variavel commandoRgument
            string[] s = e.CommandArgument.ToString().Split(';');
            string id = s[0];
            string idEmployee = s[1];
            DateTime date = Convert.ToDateTime(s[2]);

            if (!IsManagedEmployee(idEmployee))
            {
                return;
            }

            if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                    ((idEmployee == loggedIdEmployees) && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                return;
            }

            // The RealIgnore type marks the entry as rejected.
            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(id, idEmployee, date, true, Oids.oidTypeHoursPackageRealIgnore);//Recusado


            //Guardar Auditoria
            try
            {
                string number = s[3];
                string empName = s[4];
                string msg = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "PT"), empName,
                   date.ToString("yyyy-MM-dd"));
                string msgEN = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "EN"), empName,
                     date.ToString("yyyy-MM-dd"));
                string msgFR = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "FR"), empName,
                     date.ToString("yyyy-MM-dd"));
                string msgES = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "ES"), empName
                     , date.ToString("yyyy-MM-dd"));
                // Rejections are audited with the Delete audit type, and approvals with Update.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msg, msgEN, msgFR, msgES, loggedIdUser, "Portal");
            }
            catch (Exception exAudit)
            {
                time.track.utils.Shared.Log.Error("", exAudit);
            }

            loadGrid();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error aprove package hours", ex);
        }

    }


    /// <summary>
    /// Audits the consult with the drop-down's text, which lists the chosen nodes, and then
    /// rebuilds the grid.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string msg = String.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "PT"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "PT"),
            ddNodes.Text);
        string msgEN = String.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "EN"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "EN"),
           ddNodes.Text);
        string msgFR = String.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "FR"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "FR"),
            ddNodes.Text);
        string msgES = String.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "ES"), time.track.logic.Shared.Rm_GetString("ApprovePackageHours", "ES"),
            ddNodes.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg, msgEN, msgFR, msgES, loggedIdUser, "Portal");
        loadGrid();
    }

    /// <summary>
    /// Rebuilds dtPackageHours and the grid through GetTable, and keeps the result in Session["dt"]
    /// as well.
    /// </summary>
    private void loadGrid()
    {
        Session["dt"] = GetTable();
    }

    private bool IsManagedEmployee(string idEmployee)
    {
        // With no managed-employee list or no id, the answer is false, so the caller ignores the
        // command.
        if (loggedEmployeeEmployees == null || String.IsNullOrEmpty(idEmployee))
        {
            return false;
        }
        // Each apostrophe is doubled so the id stays inside the quoted DataTable filter literal;
        // for example, O'B becomes 'O''B'.
        return loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", idEmployee.Replace("'", "''"))).Count() > 0;
    }
    /// <summary>
    /// Approves every row ticked in the grid. Each selected key is looked up in dtPackageHours, so
    /// only rows from the current table are handled, and idEmployee and date come from that row and
    /// not from the client.
    /// </summary>
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> selectedRows = ASPxGridView1.GetSelectedFieldValues(new string[] { "idHoursPackageResume" });

            if (selectedRows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (var value in selectedRows)
            {
                DataRow[] result = dtPackageHours.Select(String.Format("idHoursPackageResume = '{0}'", value.ToString()));
                if (result.Any())
                {
                    string id = value.ToString();
                    string idEmployee = result[0]["idEmployee"].ToString();
                    // Without AutomaticApproval, the user's own rows are skipped silently and the
                    // loop goes on to the next row.
                    if (AutomaticApproval || loggedIdEmployees != idEmployee)
                    {
                        DateTime date = Convert.ToDateTime(result[0]["date"]);


                        // A locked day raises the alert for that row only; the loop continues, so
                        // the other selected rows are still approved.
                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                            ((idEmployee == loggedIdEmployees) && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                        {
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        }
                        else
                        {
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(id, idEmployee, date, true, Oids.oidTypeHoursPackageRealPackageHours);//aprovado
                            // Unlike the row button, this audit names the entry's number and
                            // includes the time of day. It sits in the same try as the loop, so an
                            // exception on one row ends the loop and skips loadGrid.
                            string msg = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "PT"), result[0]["number"].ToString(),
                                date.ToString("yyyy-MM-dd HH:mm:ss"));
                            string msgEN = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "EN"), result[0]["number"].ToString(),
                                 date.ToString("yyyy-MM-dd HH:mm:ss"));
                            string msgFR = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "FR"), result[0]["number"].ToString(),
                                 date.ToString("yyyy-MM-dd HH:mm:ss"));
                            string msgES = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursApproved", "ES"), result[0]["number"].ToString(),
                               date.ToString("yyyy-MM-dd HH:mm:ss"));
                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, msg, msgEN, msgFR, msgES, loggedIdUser, "Portal");
                        }
                    }
                }
            }
            loadGrid();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Rejects every ticked row, with the same lookup and lock rules as the bulk approve. There is
    /// no self-entry check, just as for the single reject.
    /// </summary>
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> selectedRows = ASPxGridView1.GetSelectedFieldValues(new string[] { "idHoursPackageResume" });

            if (selectedRows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (var value in selectedRows)
            {
                DataRow[] result = dtPackageHours.Select(String.Format("idHoursPackageResume = '{0}'", value.ToString()));
                if (result.Any())
                {
                    string id = value.ToString();
                    string idEmployee = result[0]["idEmployee"].ToString();
                    DateTime date = Convert.ToDateTime(result[0]["date"]);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                            ((idEmployee == loggedIdEmployees) && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                    {
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    }
                    else
                    {
                        // RealIgnore with true, the same call that ButtonRecusar_Command makes.
                        TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(id, idEmployee, date, true, Oids.oidTypeHoursPackageRealIgnore);//Recusado


                        string msg = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "PT"), result[0]["number"].ToString(),
                          date.ToString("yyyy-MM-dd HH:mm:ss"));
                        string msgEN = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "EN"), result[0]["number"].ToString(),
                                date.ToString("yyyy-MM-dd HH:mm:ss"));
                        string msgFR = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "FR"), result[0]["number"].ToString(),
                                date.ToString("yyyy-MM-dd HH:mm:ss"));
                        string msgES = String.Format(time.track.logic.Shared.Rm_GetString("PackageHoursNotApproved", "ES"), result[0]["number"].ToString(),
                              date.ToString("yyyy-MM-dd HH:mm:ss"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msg, msgEN, msgFR, msgES, loggedIdUser, "Portal");
                    }
                }
            }

            loadGrid();

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Writes the current dtPackageHours to a new .xlsx under Downloads\Excel in the site root,
    /// then opens it in a new browser window. Nothing happens when there are no rows.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtPackageHours != null && dtPackageHours.Rows.Count > 0)
            {
                string pathFiles = Server.MapPath("~");
                // Server.MapPath may return the root with or without a trailing backslash; one is
                // added so the joined path stays valid.
                if (!pathFiles.EndsWith(@"\"))
                {
                    pathFiles = pathFiles + @"\";
                }
                var path = pathFiles + @"Downloads\Excel";
                // The file name is stamped to the second and carries a random suffix, so each
                // export gets its own name.
                var fileName = path + @"\" + time.track.logic.Resources.Localization.Resx.ApprovePackageHours + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);
                using (XLWorkbook wb = new XLWorkbook())
                {
                // A separate table with localized headers holds the five exported fields;
                // ClosedXML takes the column names as the sheet's header row.
                DataTable dt = new DataTable();
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Date, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Employee, typeof(string));
                // Raw minutes go next to the hh:mm text, so a row reads, for example, "-90" and
                // "-01:30".
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.TotalMinutes, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.TotalInHours, typeof(string));
                for (int i = 0; i < dtPackageHours.Rows.Count; i++)
                {
                    dt.Rows.Add(new object[] { dtPackageHours.Rows[i]["number"].ToString(), dtPackageHours.Rows[i]["date"].ToString(), dtPackageHours.Rows[i]["name"].ToString(), dtPackageHours.Rows[i]["total"].ToString(), dtPackageHours.Rows[i]["totalHours"].ToString() });
                }
                wb.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.ApprovePackageHours);
                // Column widths are fitted after the data is in, so they size to the longest value
                // in each column.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                }

                // The link is opened only if the file is found on disk after SaveAs.
                FileInfo toDownload = new FileInfo(fileName);
                if (toDownload.Exists)
                {
                    // The browser gets a URL built from PortalUrl with forward slashes, not the
                    // physical path; the file name is the same as the one saved on disk.
                    var filenameReport = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + toDownload.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow",
                    "window.open('" + filenameReport + "','_blank');",
                    true);
                }
            }

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    #endregion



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
