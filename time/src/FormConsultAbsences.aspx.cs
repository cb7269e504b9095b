using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic.Resources.Localization;
using time.track.logic;
using ClosedXML.Excel;
using System.IO;
using Image = System.Web.UI.WebControls.Image;

public class FormConsultAbsences : BasePage
{

    protected string questionApprove = "";

    protected string questionDelete = "";

    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;

    public string refuse;
    public string delete;
    public string yes;
    public string no;

    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.HtmlControls.HtmlInputHidden confirm_value;
    protected Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelDepartamento;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButton2;
    protected ASPxButton ASPxButtonNew;
    protected ASPxGridView ASPxGridView1;
    protected ASPxGridViewExporter gridExport;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected ASPxButton ASPxButtonApproveSelected;
    protected ASPxButton ASPxButtonDeleteSelected;

    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
        else
        {
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalAbsencesRead))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalAbsencesCreate))
            {
                ASPxButtonNew.Visible = false;
            }

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                string msgPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AbsencesList", "PT"));
                string msgEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AbsencesList", "EN"));
                string msgFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AbsencesList", "FR"));
                string msgES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AbsencesList", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");
                Session["dt"] = null;
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                if (OnlyIsData)
                {
                    ddNodes.Visible = false;
                    ASPxLabelDepartamento.Visible = false;
                    ASPxButtonApproveSelected.Visible = false;
                    ASPxButtonDeleteSelected.Visible = false;
                }
                else
                {

                    if (!OnlyIsData && Request.QueryString["idEmployee"] != null && Request.QueryString["date"] != null)
                    {
                        ListEmployeesSelected = new List<string>
                        {
                            Request.QueryString["idEmployee"].ToString()
                        };
                        DateTime date = Convert.ToDateTime(Request.QueryString["date"]);
                        ASPxDateEdit1.Date = date;
                        ASPxDateEdit2.Date = date;
                    }

                    if (CheckSelectedEmployeesTree(TreeDeps, ddNodes))
                        loadGrid();
                }
            }
            if (dtAllAbsences != null)
            {
                ASPxGridView1.KeyFieldName = "idAbsences";

                ASPxGridView1.DataSource = dtAllAbsences;
                ASPxGridView1.DataBind();
            }
        }
    }

    private DataTable GetTable()
    {
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateIsGreaterThanTheEndDate, "Error", "");
            ASPxDateEdit2.Focus();
            return null;
        }

        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        ListEmployeesSelected = new List<string>();

        DataLayer.DataLayer dl = TimeTrackLogic.Logic.DbMethods;
        DataTable dt = dl.GetAllAbsencesWDetailsDates(ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

        if (dt == null)
        {
            return null;
        }

        DataColumn columnApprovedByLower = new DataColumn("alreadyApproved", typeof(System.Boolean))
        {
            DefaultValue = false
        };
        dt.Columns.Add(columnApprovedByLower);

        DataColumn colunaAlreadyApprovedByLower = new DataColumn("alreadyApprovedByLower", typeof(System.Boolean))
        {
            DefaultValue = false
        };
        dt.Columns.Add(colunaAlreadyApprovedByLower);

        DataColumn nameApprovals = new DataColumn("nameApprovals", typeof(string))
        {
            DefaultValue = ""
        };
        dt.Columns.Add(nameApprovals);

        string loggedEmployee;
        if (OnlyIsData)
        {
            loggedEmployee = loggedIdEmployees;
            if (loggedEmployee != "-1")
            {
                dt = FilterTable(dt, string.Format("idEmployee = '{0}'", loggedEmployee));
            }
            ListEmployeesSelected.Add(loggedIdEmployees);
        }
        else
        {
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return null;
            }
            else
            {
                DataTable dtFiltered = dt.Clone();
                foreach (DevExpress.Web.ASPxTreeList.TreeListNode treeNode in TreeDeps.GetSelectedNodes())
                {
                    if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", treeNode.Key)).Length > 0)
                    {
                        ListEmployeesSelected.Add(treeNode.Key);
                        DataRow[] dataRowArray = dt.Select(string.Format("idEmployee = '{0}'", treeNode.Key));
                        foreach (DataRow row in dataRowArray)
                            dtFiltered.Rows.Add(row.ItemArray);
                    }
                }
                dt = dtFiltered.Copy();
            }
        }

        //verificar se ha aprovações
        try
        {
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsAbsences && !OnlyIsData)
            {
                //buscar todos os registos não aprovados e verificar se se pode aprovar
                DataRow[] allAbsencesList = dt.Select("approved = 'False' ");
                if (allAbsencesList != null && allAbsencesList.Length > 0)
                {
                    DataTable dtParentsList = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);
                    foreach (DataRow row in allAbsencesList)
                    {
                        bool aprovavel = true;
                        DataTable dtApprovalsList = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(row["idAbsences"].ToString());
                        DateTime createdAt = Convert.ToDateTime(row["startDate"]);
                        int levelApprove = 0;
                        //se existirem aprovações quer dizer que já existe um nivel que aprovou
                        if (dtApprovalsList != null && dtApprovalsList.Rows.Count > 0)
                        {
                            levelApprove = Convert.ToInt32(dtApprovalsList.Rows[0]["levelOfApproval"]);
                            createdAt = Convert.ToDateTime(dtApprovalsList.Rows[0]["createdAt"]);
                            if (dtApprovalsList.Rows[0]["idEmployeesWhoApproved"].ToString() != "")
                            {
                                row["alreadyApprovedByLower"] = true;
                                foreach (var itemApprovals in dtApprovalsList.Rows)
                                {
                                    //buscar o nome do funcionário com base no id
                                    string[] employeesApprovals = ((DataRow)itemApprovals)["idEmployeesWhoApproved"].ToString().Split(';');
                                    foreach (string itemEmployee in employeesApprovals)
                                    {
                                        DataTable emp = TimeTrackLogic.Logic.DbMethods.getEmployee(itemEmployee, false);
                                        if (emp != null && emp.Rows.Count > 0)
                                        {
                                            string nameEmp = emp.Rows[0]["name"].ToString();
                                            string[] listName = nameEmp.Split(' ');
                                            //dois nomes
                                            if (listName.Length > 1)
                                            {
                                                row["nameApprovals"] += row["nameApprovals"].ToString() == "" ? listName[0] + " " + listName[listName.Length - 1] : "; " + listName[0] + " " + listName[listName.Length - 1];
                                            }
                                            else
                                            {
                                                row["nameApprovals"] += row["nameApprovals"].ToString() == "" ? nameEmp : "; " + nameEmp;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //verificar o nivel de quem pediu a aprovação
                        int levelEmployee = 0;
                        if (dtParentsList != null)
                        {
                            foreach (DataRow r in dtParentsList.Rows)
                            {
                                if (r["idEmployees"].ToString() == row["idEmployees"].ToString())
                                {
                                    levelEmployee = Convert.ToInt32(r["level"]);
                                    break;
                                }
                            }
                        }

                        //se o nivel for superior então pode aprovar
                        if (levelEmployee > levelApprove)
                        {
                            //se o nivel do pedido for igual ao nivel da aprovação + 1, então pode aprovar, caso contrário verifica-se se tem a opção de subida de nivel ativa e se tem dias passados sem aprovação.
                            if (levelEmployee == (levelApprove + 1))
                            {
                                aprovavel = false;
                            }
                            else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                            {
                                for (int i = (int)((DateTime.Now - createdAt).TotalDays); i > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel; i -= TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel)
                                {
                                    levelApprove++;
                                    if (levelEmployee == (levelApprove + 1))
                                    {
                                        aprovavel = false;
                                        break;
                                    }
                                }
                            }
                        }
                        if (aprovavel)
                        {
                            row["alreadyApproved"] = true;
                        }
                    }
                }

                //vai buscar as que já estão aprovadas para obter os nomes dos funcionarios que aprovaram
                allAbsencesList = dt.Select("approved = 'True' ");
                if (allAbsencesList != null && allAbsencesList.Length > 0)
                {
                    foreach (DataRow row in allAbsencesList)
                    {
                        DataTable dtApprovalsList = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(row["idAbsences"].ToString());
                        //se existirem aprovações quer dizer que já existe um nivel que aprovou
                        if (dtApprovalsList != null && dtApprovalsList.Rows.Count > 0)
                        {
                            foreach (var itemApprovals in dtApprovalsList.Rows)
                            {
                                //buscar o nome do funcionário com base no id
                                string[] employeesApprovals = ((DataRow)itemApprovals)["idEmployeesWhoApproved"].ToString().Split(';');
                                foreach (string itemEmployee in employeesApprovals)
                                {
                                    if (!string.IsNullOrEmpty(itemEmployee))
                                    {
                                        DataTable emp = TimeTrackLogic.Logic.DbMethods.getEmployee(itemEmployee, false);
                                        if (emp != null && emp.Rows.Count > 0)
                                        {
                                            string nameEmp = emp.Rows[0]["name"].ToString();
                                            string[] listName = nameEmp.Split(' ');
                                            //dois nomes
                                            if (listName.Length > 1)
                                            {
                                                row["nameApprovals"] += row["nameApprovals"].ToString() == "" ? listName[0] + " " + listName[listName.Length - 1] : "; " + listName[0] + " " + listName[listName.Length - 1];
                                            }
                                            else
                                            {
                                                row["nameApprovals"] += row["nameApprovals"].ToString() == "" ? nameEmp : "; " + nameEmp;
                                            }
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
            time.track.utils.Shared.Log.Error("", ex);
        }


        dtAllAbsences = dt;

        if (dtAllAbsences.Rows.Count == 0)
        {
            ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }

        return dt;
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        ASPxGridView grid = sender as ASPxGridView;
        ImageButton buttonApprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonAprovar");
        ImageButton buttonRefuse = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"] as GridViewDataColumn, "ButtonRecusar");
        Image imgNotApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        Image imgApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
        Image imgAlreadyApprovedByLower = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageAlreadyApproved");
        if (e.RowType != GridViewRowType.Data) return;

        if (Convert.ToBoolean(e.GetValue("alreadyApproved")))
        {
            imgAlreadyApprovedByLower.Visible = true;
            imgNotApproved.Visible = false;
            imgApproved.Visible = false;
            buttonApprove.Visible = false;
            buttonRefuse.Visible = false;
            return;
        }
        else
        {
            bool alreadyApproved = Convert.ToBoolean(e.GetValue("alreadyApprovedByLower"));
            bool approved = Convert.ToBoolean(e.GetValue("approved"));
            if (approved)
            {
                imgNotApproved.Visible = false;
                imgAlreadyApprovedByLower.Visible = false;
            }
            else
            {
                if (alreadyApproved)
                {
                    imgApproved.Visible = false;
                    imgNotApproved.Visible = false;
                }
                else
                {
                    imgApproved.Visible = false;
                    imgAlreadyApprovedByLower.Visible = false;
                }

            }


            if (buttonApprove != null && buttonRefuse != null)
            {
                buttonApprove.Attributes.Add("onclick", "return confirm('" + Resx.YouWillApproveTheApplicationForMissingIntendsToContinue + "');");

                if (approved)
                {
                    buttonApprove.Visible = false;
                    buttonRefuse.Visible = false;
                }

                string workingEmployee = e.GetValue("idEmployee").ToString();
                if (OnlyIsData)
                {
                    buttonApprove.Visible = false;
                }
                else
                {
                    if (!AutomaticApproval && loggedIdEmployees == workingEmployee)
                    {
                        buttonApprove.Visible = false;
                    }
                }
            }
        }
    }


    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("FormNewAbsences.aspx");
    }

    protected void ImageButtonEdit_Command(object sender, CommandEventArgs e)
    {
        string idAbsence = e.CommandArgument.ToString();
        Response.Redirect("~/WorkFlow/FormNewAbsences.aspx?idAbsence=" + idAbsence);
    }

    protected void ImageButtonDelete_Command(object sender, CommandEventArgs e)
    {
        string[] returnValue = Request.Form["confirm_value"].Split(',');
        string[] returnValues = e.CommandArgument.ToString().Split(';');
        if (returnValue[returnValue.Length - 1] == Resx.Confirm)
        {
            string slectId = returnValues[0];
            DataRow[] rows = dtAllAbsences.Select("idAbsences = '" + slectId + "'");
            if (rows != null && rows.Length > 0)
            {
                string idEmployeeToDel = rows[0]["idEmployee"].ToString();

                int delete = 0;

                try
                {
                    string empName = rows[0]["nameEmployee"].ToString();

                    DateTime start = Convert.ToDateTime(rows[0]["startDate"]);


                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeeToDel, start) || (idEmployeeToDel == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeeToDel, start)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        return;
                    }

                    string msgPT = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "PT"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgEN = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "EN"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgFR = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "FR"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgES = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "ES"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

                    delete = TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmployeeToDel, slectId);

                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData && !UserRoles.Contains(Oids.oidRolesAdmin))
                    {
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeToDel, start, start, false, false, null);
                    }

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(slectId, "absences", idEmployeeToDel, false, true, loggedIdEmployees);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Error simpleButtonDel_Click on EmployeesOuts", ex);
                }

                if (delete == -1)
                {
                    ShowAlertBox(Resx.ErrorDeletingAbsence, "Error", "");
                    return;
                }
                ShowAlertBox(Resx.AbsenceHasBeenDeletedSuccessfully, "Success", "");
                loadGrid();
            }
        }
    }

    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7f);
        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string[] returnValues = e.CommandArgument.ToString().Split(';');
            string selectedId = returnValues[0];
            DataRow[] rows = dtAllAbsences.Select("idAbsences = '" + selectedId + "'");
            if (rows != null && rows.Length > 0)
            {
                string employee = rows[0]["idEmployee"].ToString();
                DateTime start = Convert.ToDateTime(rows[0]["startDate"]);
                DateTime end = Convert.ToDateTime(rows[0]["endDate"]);
                string comments = rows[0]["comments"].ToString();
                if (string.IsNullOrEmpty(comments))
                {
                    comments += Resx.Approved;
                }
                string justify = rows[0]["justify"].ToString();
                string reasonDescription = rows[0]["nameReason"].ToString();
                int numberDays = Convert.ToInt32(rows[0]["numberDays"]);
                int hours = Convert.ToInt32(rows[0]["hours"]);
                int minutes = Convert.ToInt32(rows[0]["minutes"]);
                string idReason = rows[0]["idReasons"].ToString();

                DataTable dtEmployeesAbsences = new DataTable();

                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(employee, start) || (employee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(employee, start)))
                {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }

                dtEmployeesAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsences(employee, start, end);
                if (dtEmployeesAbsences.Rows.Count > 0)
                {
                    ShowAlertBox(Resx.AlreadyThereIsAnAbsenceInThisPeriodOfTime, "Error", "");
                    return;
                }

                    

                string empName = rows[0]["nameEmployee"].ToString();

                string msgPT = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "PT"), empName, start.ToString("yyyy-MM-dd"), reasonDescription);
                string msgEN = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "EN"), empName, start.ToString("yyyy-MM-dd"), reasonDescription);
                string msgFR = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "FR"), empName, start.ToString("yyyy-MM-dd"), reasonDescription);
                string msgES = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "ES"), empName, start.ToString("yyyy-MM-dd"), reasonDescription);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

                bool approve = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "absences", selectedId, loggedIdEmployees, employee, AutomaticApproval, false, true);
                int emailAprovar = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("absences", selectedId, loggedIdEmployees, employee, approve, true);
                if (emailAprovar == -2)
                {
                    ShowAlertBox(Resx.YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals, "Warning", "");
                    return;
                }
                else
                {
                    if (!approve)
                    {
                        ShowAlertBox(Resx.RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive, "Info", "");
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsAbsences && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                        {
                            TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeEmployeesVacationsFaults, (DateTime)start, "", "", "", "", "", selectedId, "", "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                            TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeMarkAbsences, (DateTime)start, "", "", "", "", "", selectedId, "", "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                        }
                    }
                    else
                    {
                        string aprovado = "Aprovada em " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        TimeTrackLogic.Logic.DbMethods.updateAbsencesApproved(selectedId, true, aprovado, idReason);

                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior && AdminApproval)
                        {
                            TimeTrackLogic.Logic.DbMethods.updateAbsencesApprovedAdmin(selectedId, true, aprovado, idReason);

                        }


                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                        {
                            TimeTrackLogic.Logic.Core.RecalcData(null, employee, start, start, false, false, null);
                        }

                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(selectedId, "absences", employee, approve, false, loggedIdEmployees);

                        TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeApprovedRejectedInfo, (DateTime)start, "", "", "", "", "", selectedId, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                        TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeApproveAbences, (DateTime)start, "", "", "", "", "", selectedId, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                    }

                    loadGrid();
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error aprove absence", ex);
        }
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string[] returnValue = Request.Form["confirm_value"].Split(',');
            string[] returnValues = e.CommandArgument.ToString().Split(';');

            if (returnValue[returnValue.Length - 1] == Resx.Confirm)
            {
                string slectId = returnValues[0];
                DataRow[] rows = dtAllAbsences.Select("idAbsences = '" + slectId + "'");
                if (rows != null && rows.Length > 0)
                {
                    string idEmployeeToDel = rows[0]["idEmployee"].ToString();
                    string empName = rows[0]["nameEmployee"].ToString();
                    DateTime start = Convert.ToDateTime(rows[0]["startDate"]);
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeeToDel, start) || (idEmployeeToDel == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeeToDel, start)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        return;
                    }



                    string msgPT = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "PT"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgEN = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "EN"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgFR = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "FR"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgES = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "ES"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

                    TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmployeeToDel, slectId);
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData && !UserRoles.Contains(Oids.oidRolesAdmin))
                    {
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeToDel, start, start, false, false, null);
                    }

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(slectId, "absences", idEmployeeToDel, false, true, loggedIdEmployees);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployeeToDel, Oids.oidAlertsTypeApprovedRejectedInfo, start, "", "", "", "", "", slectId, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeToDel + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, rows[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployeeToDel, Oids.oidAlertsTypeApproveAbences, start, "", "", "", "", "", slectId, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeToDel + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, rows[0]["nameReason"].ToString());

                    loadGrid();
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error refuse absence", ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string msgPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("AbsencesList", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msgEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("AbsencesList", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msgFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("AbsencesList", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msgES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("AbsencesList", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");
        loadGrid();
    }

    private void loadGrid()
    {
        DataTable dt = GetTable();
        ASPxGridView1.DataSource = dtAllAbsences;
        ASPxGridView1.KeyFieldName = "idAbsences";
        ASPxGridView1.DataBind();
    }

    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> selectedList = ASPxGridView1.GetSelectedFieldValues("idAbsences");
            if (selectedList.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            foreach (object item in selectedList)
            {
                DataRow[] rows = dtAllAbsences.Select(string.Format("idAbsences = '{0}'", item.ToString()));
                if (rows.Length > 0 && !Convert.ToBoolean(rows[0]["approved"]))
                {
                    string selectedId = item.ToString();
                    string employee = rows[0]["idEmployees"].ToString();
                    if (!AutomaticApproval && loggedIdEmployees == employee)
                    {
                        continue;
                    }
                    DateTime start = Convert.ToDateTime(rows[0]["startDate"]);
                    DateTime end = Convert.ToDateTime(rows[0]["endDate"]);
                    string comments = Convert.ToString(rows[0]["comments"]);
                    if (string.IsNullOrEmpty(comments))
                    {
                        comments += Resx.Approved;
                    }
                    string justify = Convert.ToString(rows[0]["justify"]);
                    string reasonDescription = Convert.ToString(rows[0]["nameReason"]);
                    int numberDays = Convert.ToInt32(rows[0]["numberDays"]);
                    int hours = Convert.ToInt32(rows[0]["hours"]);
                    int minutes = Convert.ToInt32(rows[0]["minutes"]);
                    string idReason = rows[0]["idReasons"].ToString();

                    string empName = rows[0]["nameEmployee"].ToString();
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(employee, start) || (employee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(employee, start)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }

                    string msgPT = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "PT"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgEN = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "EN"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgFR = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "FR"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgES = string.Format(Shared.Rm_GetString("ApprovedAbsenceForEmployee0WithDate1OfType2", "ES"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

                    bool approve = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "absences", selectedId, loggedIdEmployees, employee, AutomaticApproval, false, true);
                    int emailAprovar = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("absences", selectedId, loggedIdEmployees, employee, approve, true);
                    if (emailAprovar == -2)
                    {
                        ShowAlertBox(Resx.YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals, "Warning", "");
                        continue;
                    }
                    else
                    {
                        if (!approve)
                        {
                            ShowAlertBox(Resx.RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive, "Info", "");
                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsAbsences && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                            {
                                TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeEmployeesVacationsFaults, (DateTime)start, "", "", "", "", "", selectedId, "", "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                                TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeMarkAbsences, (DateTime)start, "", "", "", "", "", selectedId, "", "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                            }
                        }
                        else
                        {
                            string aprovado = "Aprovada em " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            TimeTrackLogic.Logic.DbMethods.updateAbsencesApproved(selectedId, true, aprovado, idReason);

                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior && AdminApproval)
                            {
                                TimeTrackLogic.Logic.DbMethods.updateAbsencesApprovedAdmin(selectedId, true, aprovado, idReason);

                            }


                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                TimeTrackLogic.Logic.Core.RecalcData(null, employee, start, end, false, false, null);
                            }

                            TimeTrackLogic.Logic.Core.CheckTrackingRequests(selectedId, "absences", employee, approve, false, loggedIdEmployees);

                            TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeApprovedRejectedInfo, (DateTime)start, "", "", "", "", "", selectedId, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
                            TimeTrackLogic.Logic.Core.needToSendAlert(employee, Oids.oidAlertsTypeApproveAbences, (DateTime)start, "", "", "", "", "", selectedId, Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + employee + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonDescription);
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

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> selectedList = ASPxGridView1.GetSelectedFieldValues("idAbsences");
            if (selectedList.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            foreach (object item in selectedList)
            {
                DataRow[] rows = dtAllAbsences.Select(string.Format("idAbsences = '{0}'", item.ToString()));
                if (rows.Length > 0)
                {
                    string selectedId = item.ToString();
                    string idEmployeeToDel = rows[0]["idEmployees"].ToString();
                    string idReasons = rows[0]["idReasons"].ToString();
                    string empName = rows[0]["nameEmployee"].ToString();

                    DateTime start = Convert.ToDateTime(rows[0]["startDate"]);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeeToDel, start) || (idEmployeeToDel == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeeToDel, start)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }



                    string msgPT = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "PT"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgEN = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "EN"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgFR = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "FR"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    string msgES = string.Format(Shared.Rm_GetString("DeletedAbsenceForEmployee0WithDate1OfType2", "ES"), empName, start.ToString("yyyy-MM-dd"), rows[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

                    TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmployeeToDel, selectedId);
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData && !UserRoles.Contains(Oids.oidRolesAdmin))
                    {
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeToDel, start, start, false, false, null);
                    }

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(selectedId, "absences", idEmployeeToDel, false, true, loggedIdEmployees);

                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployeeToDel, Oids.oidAlertsTypeApprovedRejectedInfo, start, "", "", "", "", "", selectedId, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeToDel + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, rows[0]["nameReason"].ToString());
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmployeeToDel, Oids.oidAlertsTypeApproveAbences, start, "", "", "", "", "", selectedId, Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeToDel + "&date=" + start.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, rows[0]["nameReason"].ToString());
                }
            }
            loadGrid();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
    {
        ASPxDateEdit2.Date = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, DateTime.DaysInMonth(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month));
        ASPxDateEdit1.Date = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, 1);
    }

    protected void ASPxDateEdit2_DateChanged(object sender, EventArgs e)
    {
        ASPxDateEdit2.Date = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, DateTime.DaysInMonth(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month));
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtAllAbsences != null && dtAllAbsences.Rows.Count > 0)
            {
                string rootFolder = Server.MapPath("~");

                //Finalizar rootfolder com \
                if (!rootFolder.EndsWith("\\"))
                {
                    rootFolder = rootFolder + "\\";
                }

                string rootFolderDownloads = rootFolder + "Downloads\\" + "Excel";
                string fileName = rootFolderDownloads + "\\" + Resx.Absences + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                XLWorkbook wb = new XLWorkbook();

                DataTable dtExcel = new DataTable();
                dtExcel.Columns.Add(Resx.Approved, typeof(string));
                dtExcel.Columns.Add(Resx.StartDate, typeof(string));
                dtExcel.Columns.Add(Resx.Employee, typeof(string));
                dtExcel.Columns.Add(Resx.Department, typeof(string));
                dtExcel.Columns.Add(Resx.Reason, typeof(string));
                dtExcel.Columns.Add(Resx.CompleteDays, typeof(string));
                dtExcel.Columns.Add(Resx.Hours, typeof(string));
                dtExcel.Columns.Add(Resx.Minutes, typeof(string));

                for (int i = 0; i < dtAllAbsences.Rows.Count; i++)
                {
                    string date = dtAllAbsences.Rows[i]["startDate"].ToString().Split(null)[0];
                    string aprovado = "";
                    if (dtAllAbsences.Rows[i]["approved"].ToString() == "True")
                    {
                        aprovado = Resx.Yes;
                    }
                    else
                    {
                        aprovado = Resx.No;
                    }
                    dtExcel.Rows.Add(
                        aprovado,
                        date,
                        dtAllAbsences.Rows[i]["nameEmployee"].ToString(),
                        dtAllAbsences.Rows[i]["department"].ToString(),
                        dtAllAbsences.Rows[i]["nameReason"].ToString(),
                        dtAllAbsences.Rows[i]["numberDays"].ToString(),
                        dtAllAbsences.Rows[i]["hours"].ToString(),
                        dtAllAbsences.Rows[i]["minutes"].ToString()
                    );
                }

                wb.Worksheets.Add(dtExcel, Resx.Absences);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                FileInfo workbook = new FileInfo(fileName);
                if (workbook.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + workbook.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);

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
        ASPxButtonNew.Text = Resx.New;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
