using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;


using DevExpress.Web.ASPxTreeList;

using Geekees.Common.Controls;


using System.IO;
using System.Linq.Expressions;

using ClosedXML.Excel;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using static time.track.logic.Shared;
using Shared = time.track.utils.Shared;


public partial class ApproveAbsencesAdmin : BasePage
{
    //property visible injected from masterpage to page
    public new MasterPage Master
    {
        get { return ((MasterPage)base.Master); }
    }

    /// <summary>
    /// Holds the tree found inside the ddNodes template. It is resolved again on each request
    /// because page instances are not reused.
    /// </summary>
    private ASPxTreeList TreeDeps = null;

    public string delete;
    public string yes;
    public string no;

    protected string questionApprove = "";
    protected string questionDelete = "";

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Initialization of the page ApproveAbsencesAdmin.
    /// </summary>
    private void InitializeComponent()
    {
        Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Page_Load function is used for initialize some parameters.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load(object sender, EventArgs e)
    {
        //Verificação para determinar se a página foi apenas carregada e não chamada programáticamente
        if (TimeTrackLogic == null)
        {
            //Pedido para relogar
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // TreeDeps sits inside the ddNodes template, so FindControl is needed. It is rebound on
        // every request so that the selected nodes can be read during postbacks.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;



        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        //guardar os valores da língua selecionada nas variáveis php$...
        loadLanguageResources();

        //Validar se o utilizador logado em sessão possui acesso à página em questão
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveAbsences))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Auditing the page view and resetting Session["dt"] happen only on the first GET, not on
        // grid callbacks or postbacks.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            var XmlPagePT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("ApproveAbsences", "PT"));
            var XmlPageEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("ApproveAbsences", "EN"));
            var XmlPageFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("ApproveAbsences", "FR"));
            var XmlPageES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("ApproveAbsences", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, XmlPagePT, XmlPageEN, XmlPageFR, XmlPageES, loggedIdUser, "Portal");

            Session["dt"] = null;
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // The grid is rebound on every load with the current dtAllAbsencesToApprove, so a postback
        // sees the data the row commands filter on.
        ASPxGridView1.KeyFieldName = "idAbsences";
        ASPxGridView1.DataSource = dtAllAbsencesToApprove;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Function aggregate datatable with all data to show to administrator who is manager and approve absences
    /// </summary>
    /// <returns></returns>
    private DataTable GetTable()
    {
        // Clearing the rows here lets the first selected employee's result replace the table
        // through Copy, instead of being appended to stale rows.
        if (dtAllAbsencesToApprove != null)
        {
            dtAllAbsencesToApprove.Rows.Clear();
        }
        dtAllAbsencesToApprove = null;

        try
        {
            // With no tree node selected, no table is returned, so the grid and
            // the export show nothing.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return dtAllAbsencesToApprove;
            }

            ListEmployeesSelected = new List<string>();

            foreach (var item in TreeDeps.GetSelectedNodes())
            {
                // Only nodes whose key is one of loggedEmployeeEmployees are queried. Department
                // nodes and employees outside that set are skipped silently.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", item.Key)).Length != 0)
                {
                    ListEmployeesSelected.Add(item.Key);

                    var dt = GetEmployeeAbsencesToApprove(item.Key);

                    // The first employee's rows are copied with their schema. Rows from later
                    // employees are appended by ItemArray, so every table returned by GetEmployeeAbsencesToApprove
                    // must have the same column order.
                    if (dtAllAbsencesToApprove == null || dtAllAbsencesToApprove.Rows.Count == 0)
                    {
                        dtAllAbsencesToApprove = dt.Copy();
                    }
                    else
                    {
                        foreach (DataRow item2 in dt.Rows)
                        {
                            dtAllAbsencesToApprove.Rows.Add(item2.ItemArray);
                        }
                    }
                }
            }

            if (dtAllAbsencesToApprove == null)
            {
                ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Absences), "Info", "");
                ASPxGridView1.DataSource = null;
                ASPxGridView1.DataBind();
                return null;
            }

            // The three columns are added on every call, to a new copy of the query results.
            DataColumn dc = new DataColumn("alreadyApproved", typeof(bool));
            dc.DefaultValue = false;
            dtAllAbsencesToApprove.Columns.Add(dc);

            DataColumn dc2 = new DataColumn("alreadyApprovedByLower", typeof(bool));
            dc2.DefaultValue = false;
            dtAllAbsencesToApprove.Columns.Add(dc2);

            DataColumn dc3 = new DataColumn("nameApprovals", typeof(string));
            dc3.DefaultValue = "";
            dtAllAbsencesToApprove.Columns.Add(dc3);

            //0006857
            try
            {
                //0007850
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsAbsences && !OnlyIsData)
                {
                    // verifica se os selecionados são descendentes do login e se estão no alcance definido.
                    DataRow[] drAux = dtAllAbsencesToApprove.Select("approved = 'False' ");
                    if (drAux != null && drAux.Length != 0)
                    {
                        DataTable dtEmpDescendants = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);

                        foreach (DataRow item in drAux)
                        {
                            bool canApprove = true;
                            var dtApprovals = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(item["idAbsences"].ToString());
                            // Without any approval rows, escalation is counted from the absence
                            // start date rather than from a recorded approval.
                            DateTime dtCreatedAt = Convert.ToDateTime(item["startDate"]); // o que é mais antigo, createAt ou dataInicio

                            int approvalLevel = 0;

                            // Only the first approval row sets the current level and the date used
                            // for escalation. The name list below still reads every row.
                            if (dtApprovals != null && dtApprovals.Rows.Count > 0)
                            {
                                approvalLevel = Convert.ToInt32(dtApprovals.Rows[0]["levelOfApproval"]);
                                dtCreatedAt = Convert.ToDateTime(dtApprovals.Rows[0]["createdAt"]);

                                // verifica se já passou por approval de um nivel inferior

                                if (dtApprovals.Rows[0]["idEmployeesWhoApproved"].ToString() != "")
                                {
                                    item["alreadyApprovedByLower"] = true;

                                    foreach (DataRow dr in dtApprovals.Rows)
                                    {
                                        // idEmployeesWhoApproved holds ids separated by ';'. Empty
                                        // pieces produced by a trailing separator are looked up
                                        // here without a check, unlike the loop further down.
                                        foreach (string idEmployee in dr["idEmployeesWhoApproved"].ToString().Split(';'))
                                        {
                                            DataTable dtAuxEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);

                                            if (dtAuxEmp != null && dtAuxEmp.Rows.Count > 0)
                                            {
                                                var nameAux = dtAuxEmp.Rows[0]["name"].ToString();

                                                var nameAux2 = nameAux.Split(' ');

                                                // Names are shortened to first and last word, so
                                                // "Ana Maria Silva" becomes "Ana Silva". A
                                                // single-word name is used as it is.
                                                if (nameAux2.Length > 1)
                                                    item["nameApprovals"] += (item["nameApprovals"].ToString() == "" ? nameAux2[0] + " " + nameAux2[nameAux2.Length - 1] : "; " + nameAux2[0] + " " + nameAux2[nameAux2.Length - 1]);
                                                else
                                                    item["nameApprovals"] += (item["nameApprovals"].ToString() == "" ? nameAux : "; " + nameAux);
                                            }
                                        }
                                    }
                                }
                            }

                            // verificar level do employee
                            int actualEmpLevel = 0;
                            if (dtEmpDescendants != null)
                            {
                                foreach (DataRow dr in dtEmpDescendants.Rows)
                                {
                                    if (dr["idEmployees"].ToString() == item["idEmployees"].ToString())
                                    {
                                        actualEmpLevel = Convert.ToInt32(dr["level"]);
                                        break;
                                    }
                                }
                            }

                            // se for descendente pode aprovar e não foi aprovado por nenhum descendente colaborador dele
                            if (actualEmpLevel > approvalLevel)
                            {
                                // apenas pode aprovar o pedido se o level de aprovação dele for 1 superior ao do ultimo level aprovado (ex: [1 -> 2] descendente level 1 de aprovação level 0, [2 -> 3] o descendente level 2 fica com o pedido para aprovar ao level 2)
                                if (actualEmpLevel == approvalLevel + 1)
                                {
                                    canApprove = false;
                                }
                                else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                                {
                                    // subida da aprovar o pedido para a superior else (ex: o descendente nível 2 recebe o pedido de aprovar se não tiver sido alterado num determinado numero de dias o level de aprovação do pedido)
                                    var datNow = DateTime.Now;
                                    int difApprovals = (int)(datNow - dtCreatedAt).TotalDays;
                                    // Each full NumberDaysRaiseApprovalLevel period past the first
                                    // since dtCreatedAt raises approvalLevel by one. With a period
                                    // of 5 days and 12 days elapsed, i runs 12 then 7, so
                                    // approvalLevel rises by two. A period of zero or less would
                                    // keep i from ever reaching the bound.
                                    for (int i = difApprovals; i > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel; i -= TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel)
                                    {
                                        approvalLevel++;

                                        if (actualEmpLevel == approvalLevel + 1)
                                        {
                                            canApprove = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // verificar se é admin e se está na lista de managers
                            // level é 0
                            if (IsAdmin && canApprove == true && actualEmpLevel == 0 && item["nameApprovals"].ToString() == "")
                            {
                                canApprove = false;
                            }

                            // Here alreadyApproved means "not actionable by this login". It hides
                            // both action buttons in ASPxGridView1_HtmlRowPrepared.
                            if (canApprove)
                            {
                                item["alreadyApproved"] = true;
                            }
                        }
                    }

                    drAux = dtAllAbsencesToApprove.Select("approved = 'True' ");
                    if (drAux != null && drAux.Length != 0)
                    {
                        foreach (DataRow item in drAux)
                        {
                            // verificar se foram aprovados por um subordinado meu
                            DataTable dtApprovals = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(item["idAbsences"].ToString());

                            if (dtApprovals != null && dtApprovals.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtApprovals.Rows)
                                {
                                    foreach (string idEmployee in dr["idEmployeesWhoApproved"].ToString().Split(';'))
                                    {
                                        if (!string.IsNullOrEmpty(idEmployee))
                                        {
                                            DataTable dtAuxEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);

                                            if (dtAuxEmp != null && dtAuxEmp.Rows.Count > 0)
                                            {
                                                var nameAux = dtAuxEmp.Rows[0]["name"].ToString();

                                                var nameAux2 = nameAux.Split(' ');

                                                if (nameAux2.Length > 1)
                                                    item["nameApprovals"] += (item["nameApprovals"].ToString() == "" ? nameAux2[0] + " " + nameAux2[nameAux2.Length - 1] : "; " + nameAux2[0] + " " + nameAux2[nameAux2.Length - 1]);
                                                else
                                                    item["nameApprovals"] += (item["nameApprovals"].ToString() == "" ? nameAux : "; " + nameAux);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
                Shared.Log.Error("", ex);
            }
            //0006857

            ASPxGridView1.DataSource = dtAllAbsencesToApprove;
            ASPxGridView1.KeyFieldName = "idAbsences";
            ASPxGridView1.DataBind();

            // This also applies when a selection existed but every selected node was filtered out
            // above.
            if (dtAllAbsencesToApprove.Rows.Count == 0)
            {
                ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Absences), "Info", "");
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("GetTable erro:" + ex);
        }

        return dtAllAbsencesToApprove;
    }

    private DataTable GetEmployeeAbsencesToApprove(string idEmployee)
    {
        // Returns the pending absence rows of one employee, which GetTable merges into the page
        // table.
        return TimeTrackLogic.Logic.DbMethods.GetAbsencesToApproveAdmin(idEmployee);
    }

    protected void TreeDeps_OnCheckedNodeChanged(object src, ASTreeViewNodeCheckedEventArgs e)
    {

    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        var grid = (sender as ASPxGridView);

        var ButtonAprovar = ((ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonAprovar"));
        var ButtonRecusar = ((ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonRecusar"));
        var ImageNotApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        var ImageApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
        var ImageAlreadyApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageAlreadyApproved");

        // The template lookups run before this type check. The cast results are only used for data
        // rows.
        if (e.RowType != GridViewRowType.Data) return;

        // Rows this login cannot act on show only the "already approved" icon and no action
        // buttons.
        if (Convert.ToBoolean(e.GetValue("alreadyApproved")))
        {
            ImageAlreadyApproved.Visible = true;
            ImageNotApproved.Visible = false;
            ImageApproved.Visible = false;

            ButtonAprovar.Visible = false;
            ButtonRecusar.Visible = false;
            return;
        }

        var alreadyApprovedByLower = Convert.ToBoolean(e.GetValue("alreadyApprovedByLower"));
        var approved = Convert.ToBoolean(e.GetValue("approved"));

        // Exactly one of the three status icons is left visible: approved, approved by a lower
        // level, or not approved.
        if (approved)
        {
            ImageNotApproved.Visible = false;
            ImageAlreadyApproved.Visible = false;
        }
        else if (alreadyApprovedByLower)
        {
            ImageApproved.Visible = false;
            ImageNotApproved.Visible = false;
        }
        else
        {
            ImageApproved.Visible = false;
            ImageAlreadyApproved.Visible = false;
        }

        // Header and other template rows may lack the buttons. In that case only the icons are
        // adjusted.
        if (ButtonAprovar == null || ButtonRecusar == null) return;

        ButtonAprovar.Attributes.Add("onclick", "return confirm('" + Resx.YouWillApproveTheApplicationForMissingIntendsToContinue + "');");

        if (approved)
        {
            ButtonAprovar.Visible = false;
            ButtonRecusar.Visible = false;
        }

        // This reads "idEmployee", while the bulk handlers read "idEmployees", so the source table
        // has to provide both columns.
        var idEmp = e.GetValue("idEmployee").ToString(); // para esconder o botão aprovar consoante o utilizador

        if (OnlyIsData) // se se for um data entry, apenas pode consultar os dados de presenças
        {
            ButtonAprovar.Visible = false;
            return;
        }

        // Without automatic approval, a manager cannot approve their own absence. Refusing it
        // stays available.
        if (!AutomaticApproval) // caso não tenha automatico ativo, se já aprovou um colega, não pode continuar a aprovar os seus pedidos
        {
            if (loggedIdEmployees == idEmp)
            {
                ButtonAprovar.Visible = false;
            }
        }
    }

    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Every exported cell gets a white background and Arial 7. Totals rows are shaded.
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Totals)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // CommandArgument is "idAbsence;…", and only the first part is used.
            string[] parameter = e.CommandArgument.ToString().Split(';');

            var idAbsence = parameter[0];

            // The id is placed inside quotes in a DataTable filter expression, so a quote in the
            // value would break the expression.
            DataRow[] dr = dtAllAbsencesToApprove.Select("idAbsences = '" + idAbsence + "'");

            if (dr != null && dr.Length != 0)
            {
                var idEmp = dr[0]["idEmployee"].ToString();
                var idReasons = dr[0]["idReasons"].ToString();

                // If reading the row fails, dtFormat stays at the current time and is used for the
                // recalculation and the alerts below.
                DateTime dtFormat = DateTime.Now;

                try
                {
                    var n = dr[0]["nameEmployee"].ToString();
                    dtFormat = Convert.ToDateTime(dr[0]["startDate"]);

                    // A day locked for everyone blocks the action. A day locked only for employees
                    // blocks it only when the absence belongs to the login.
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmp, dtFormat) || (idEmp == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmp, dtFormat)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        return;
                    }

                    var XmlPagePT = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "PT"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);
                    var XmlPageEN = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "EN"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);
                    var XmlPageFR = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "FR"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);
                    var XmlPageES = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "ES"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);


                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, XmlPagePT, XmlPageEN, XmlPageFR, XmlPageES, loggedIdUser, "Portal");

                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }

                //0006857 - 0008165
                TimeTrackLogic.Logic.DbMethods.updateAbsencesApprovedAdmin(idAbsence, true, "", idReasons);


                //Options that can be selected at the moment of the one approves apply automatic recalc data
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                {
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmp, dtFormat, dtFormat, false, false, null);
                }

                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idAbsence, "absences", idEmp, true, false, loggedIdEmployees);

                TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApprovedRejectedInfo, dtFormat, "", "", "", "", "", idAbsence, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApproveAbences, dtFormat, "", "", "", "", "", idAbsence, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());


                // The grid is reloaded so that the row just handled is removed or gets its status
                // refreshed.
                loadGrid();
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error aprove absence", ex);
        }
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // confirm_value is a client-filled form field that can hold several values separated
            // by commas, and the last one is the current answer. A missing field throws and is
            // caught below.
            var confirmValue = Request.Form["confirm_value"].Split(',');
            var parameter = e.CommandArgument.ToString().Split(';');


            // Anything other than the localized Confirm text cancels the refusal without a
            // message.
            if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
            {
                var idAbsence = parameter[0];

                DataRow[] dr = dtAllAbsencesToApprove.Select("idAbsences = '" + idAbsence + "'");

                if (dr != null && dr.Length != 0)
                {
                    var idEmp = dr[0]["idEmployee"].ToString();

                    DateTime dtFormat = DateTime.Now;

                    try
                    {
                        var n = dr[0]["nameEmployee"].ToString();
                        dtFormat = Convert.ToDateTime(dr[0]["startDate"]);

                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmp, dtFormat) || (idEmp == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmp, dtFormat)))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            return;
                        }

                        var XmlPagePT = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "PT"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);
                        var XmlPageEN = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "EN"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);
                        var XmlPageFR = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "FR"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);
                        var XmlPageES = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "ES"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"]);

                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, XmlPagePT, XmlPageEN, XmlPageFR, XmlPageES, loggedIdUser, "Portal");
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("", ex);
                    }

                    // Refusal deletes the absence rather than marking it refused.
                    // CheckTrackingRequests then receives the opposite flags from the approve
                    // path.
                    TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmp, idAbsence);

                    //Options that can be selected at the moment of the one approves apply automatic recalc data
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                    {
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmp, dtFormat, dtFormat, false, false, null);
                    }

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idAbsence, "absences", idEmp, false, true, loggedIdEmployees);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApprovedRejectedInfo, dtFormat, "", "", "", "", "", idAbsence, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApproveAbences, dtFormat, "", "", "", "", "", idAbsence, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());

                    loadGrid();
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error refuse absence", ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        var XmlPagePT = string.Format(Rm_GetString("ConsultContacts", "PT"), Rm_GetString("ApproveAbsences", "PT"), (ddNodes as DevExpress.Web.ASPxTextEdit).Text);
        var XmlPageEN = string.Format(Rm_GetString("ConsultContacts", "EN"), Rm_GetString("ApproveAbsences", "EN"), (ddNodes as DevExpress.Web.ASPxTextEdit).Text);
        var XmlPageFR = string.Format(Rm_GetString("ConsultContacts", "FR"), Rm_GetString("ApproveAbsences", "FR"), (ddNodes as DevExpress.Web.ASPxTextEdit).Text);
        var XmlPageES = string.Format(Rm_GetString("ConsultContacts", "ES"), Rm_GetString("ApproveAbsences", "ES"), (ddNodes as DevExpress.Web.ASPxTextEdit).Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, XmlPagePT, XmlPageEN, XmlPageFR, XmlPageES, loggedIdUser, "Portal");

        loadGrid();
    }

    private void loadGrid()
    {
        // The table is kept in session under "dt", which Page_Load clears on first entry.
        Session["dt"] = GetTable();
    }

    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        try
        {
            var keyValues = ASPxGridView1.GetSelectedFieldValues(new string[] { "idAbsences" });

            if (keyValues.Count == 0)
            {

                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (var y in keyValues)
            {
                DataRow[] dr = dtAllAbsencesToApprove.Select(string.Format("idAbsences = '{0}'", y.ToString()));

                if (dr.Length != 0)
                {
                    var idAbsence = y.ToString();
                    var idEmp = dr[0]["idEmployees"].ToString();

                    // In bulk mode, one's own requests are skipped silently unless automatic
                    // approval is on, as are rows this user may not approve.
                    if ((AutomaticApproval || loggedIdEmployees != idEmp) && !OnlyIsData && !Convert.ToBoolean(dr[0]["alreadyApproved"]))
                    {
                        var idReasons = dr[0]["idReasons"].ToString();

                        var n = dr[0]["nameEmployee"].ToString();
                        DateTime dtFormat = Convert.ToDateTime(dr[0]["startDate"]);

                        // A locked day shows a warning and moves on to the next selected row, so
                        // one batch can end partly applied.
                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmp, dtFormat) || (idEmp == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmp, dtFormat)))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            continue;
                        }

                        var XmlPagePT = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "PT"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());
                        var XmlPageEN = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "EN"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());
                        var XmlPageFR = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "FR"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());
                        var XmlPageES = string.Format(Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "ES"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());

                        // Here the audit is written before the lock-free update and is not
                        // wrapped, so an exception stops the rest of the batch. loadGrid is then
                        // skipped as well.
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, XmlPagePT, XmlPageEN, XmlPageFR, XmlPageES, loggedIdUser, "Portal");

                        //0006857 - 0008165
                        TimeTrackLogic.Logic.DbMethods.updateAbsencesApprovedAdmin(idAbsence, true, "", idReasons);


                        //Options that can be selected at the moment of the one approves apply automatic recalc data
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                        {
                            TimeTrackLogic.Logic.Core.RecalcData(null, idEmp, dtFormat, dtFormat, false, false, null);
                        }


                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(idAbsence, "absences", idEmp, true, false, loggedIdEmployees);

                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApprovedRejectedInfo, dtFormat, "", "", "", "", "", idAbsence, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());         
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApproveAbences, dtFormat, "", "", "", "", "", idAbsence, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());
                    }
                }
            }

            loadGrid();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            var keyValues = ASPxGridView1.GetSelectedFieldValues(new string[] { "idAbsences" });

            if (keyValues.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (var y in keyValues)
            {
                // Bulk delete does not check for one's own requests, unlike bulk approve.
                DataRow[] dr = dtAllAbsencesToApprove.Select(string.Format("idAbsences = '{0}'", y.ToString()));

                if (dr.Length != 0)
                {
                    var idAbsence = y.ToString();
                    var idEmp = dr[0]["idEmployees"].ToString();
                    var idReasons = dr[0]["idReasons"].ToString();

                    var n = dr[0]["nameEmployee"].ToString();
                    DateTime dtFormat = Convert.ToDateTime(dr[0]["startDate"]);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmp, dtFormat) || (idEmp == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmp, dtFormat)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }

                    var XmlPagePT = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "PT"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());
                    var XmlPageEN = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "EN"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());
                    var XmlPageFR = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "FR"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());
                    var XmlPageES = string.Format(Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "ES"), n, dtFormat.ToString("yyyy-MM-dd"), dr[0]["nameReason"].ToString());

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, XmlPagePT, XmlPageEN, XmlPageFR, XmlPageES, loggedIdUser, "Portal");

                    TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmp, idAbsence);

                    //Options that can be selected at the moment of the one approves apply automatic recalc data
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                    {
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmp, dtFormat, dtFormat, false, false, null);
                    }

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idAbsence, "absences", idEmp, false, true, loggedIdEmployees);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApprovedRejectedInfo, dtFormat, "", "", "", "", "", idAbsence, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());                  
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmp, Oids.oidAlertsTypeApproveAbences, dtFormat, "", "", "", "", "", idAbsence, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmp + "&date=" + dtFormat.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, dr[0]["nameReason"].ToString());

                }
            }

            loadGrid();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // The export writes the rows currently held in dtAllAbsencesToApprove. An empty list
            // produces no file and no message.
            if (dtAllAbsencesToApprove != null && dtAllAbsencesToApprove.Rows.Count > 0)
            {

                var path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                var pathDownload = path + "Downloads\\Excel";

                // The localized title is part of the file name, and the timestamp goes down to the
                // second, so two exports in the same second overwrite each other.
                string fileName = pathDownload + "\\" + Resx.ApproveAbsencesAdministrator + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);

                XLWorkbook wb = new XLWorkbook();

                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Date, typeof(System.String));
                dt.Columns.Add(Resx.Employee, typeof(System.String));
                dt.Columns.Add(Resx.Department, typeof(System.String));
                dt.Columns.Add(Resx.Reason, typeof(System.String));
                dt.Columns.Add(Resx.Comments, typeof(System.String));

                for (int i = 0; i < dtAllAbsencesToApprove.Rows.Count; i++)
                {
                    dt.Rows.Add(dtAllAbsencesToApprove.Rows[i]["startDate"].ToString(),
                        dtAllAbsencesToApprove.Rows[i]["nameEmployee"].ToString(),
                        dtAllAbsencesToApprove.Rows[i]["department"].ToString(),
                        dtAllAbsencesToApprove.Rows[i]["nameReason"].ToString(),
                        dtAllAbsencesToApprove.Rows[i]["comments"].ToString()
                        );
                }


                wb.Worksheets.Add(dt, Resx.ApproveAbsencesAdministrator);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                FileInfo Fil = new FileInfo(fileName);

                if (Fil.Exists)
                {
                    // The browser opens the file through the portal URL under Downloads/Excel, so
                    // it must match the physical folder used above.
                    var fileUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + Fil.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fileUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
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
