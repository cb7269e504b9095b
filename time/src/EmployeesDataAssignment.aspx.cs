/*
 * Code-behind for a page that lists the employees visible to the logged-in user, filters them by
 * departments picked in a drop-down tree, and starts a bulk assignment of one chosen data type
 * (department, schedule, leaders, vacations and so on) to the selected employees. Page_Load checks
 * the session, binds the department tree and, on the first GET only, checks the permission, writes
 * audit entries and loads the employee table and the action list. Search events rebuild the
 * filtered _dtEmployees from _dtAllEmployees, and the grid is bound to _dtEmployees on every
 * request. The apply button stores the selected ids and numbers, then has the browser open the
 * panel for the chosen action. The export button writes the current rows to an .xlsx file under
 * Downloads\Excel and opens its URL in a new window.
 */
using System;
using System.Data;
using System.Collections.Generic;

using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;
using System.Configuration;

using time.track.logic;
using System.Linq;
using Geekees.Common.Controls;
using DevExpress.Web.ASPxTreeList;
using time.track.utils;
using DevExpress.Export;
using System.IO;


using System.Windows.Forms;
using ClosedXML.Excel;
using System.Web.Script.Serialization;
using time.track.logic.Resources.Localization;

public partial class EmployeesDataAssignment : BasePage
{
    #region Global Variables

    /// <summary>
    /// Found inside the ddNodes drop-down template on the first Page_Load that reaches it, instead
    /// of being a designer field.
    /// </summary>
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// Portuguese defaults that loadLanguageResources overwrites with localized text on every load;
    /// they are protected so the page markup can read them.
    /// </summary>
    protected string textDepartment = "Departamento";
    protected string textSchedules = "Horários";
    protected string textAutomaticInOut = "Marcações Automáticas";
    protected string textLeaders = "Chefias";
    protected string textVacations = "Férias";
    protected string textParameters = "Parâmetros do funcionário";
    protected string textPackageHours = "Bolsa de Horas";
    protected string textProfessionalCategory = "Categoria Profissional";
    protected string textCompetences = "Competências";
    protected string textTraining = "Formação";
    protected string textMaritalStatus = "Estado Civil";
    protected string textGender = "Sexo";
    protected string textZones = "Zonas";
    protected string textTasks = "Tarefas";
    protected string textEmployeesTypeExtraHours = "Tipos de horas extra";
    protected string textWorkCity = "Cidade de trabalho";
    protected string textDocumentsType = "Zonas";
    protected string textScalesServices = "Escalas de serviço";

    #endregion

    #region Page Configuration
    /// <summary>
    /// InitializeComponent must run before base.OnInit so that Page_Load is attached before the
    /// load phase starts.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Hides the base Master property with one typed as MasterPage, so callers need no cast.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    //Page make sure user is loged in before calling each method
    private void Page_Load(object sender, EventArgs e)
    {

        // With no logic object the session is treated as expired, and the user is sent to login
        // with this page's path so they can come back.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }


        // Get references
        if (TreeDeps == null)
        {
            // The tree lives in the drop-down's template, so FindControl on ddNodes is needed to
            // reach it.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Add data
        TreeDeps.DataSource = dtDepartmentsTree;

        // Runs before DataBind so the tree and grid render with the captions of the current
        // language.
        loadLanguageResources();

        // The tree is bound on every request, postbacks included, so GetSelectedNodes in
        // RefreshGridView has nodes to read.
        TreeDeps.DataBind();


        // This block runs only on the first GET. Later postbacks and callbacks reuse _dtEmployees
        // and skip the audit; the assign and export buttons check the permission again.
        if (!IsCallback && !IsPostBack)
        {
            // Expanding all nodes only on the first GET keeps the user's own expand state on later
            // requests.
            TreeDeps.ExpandAll();

            // Returning here also skips the grid binding at the end of Page_Load, so a user
            // without the permission sees no employees.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesDataAssignment))
            {//[Employees data assignment]
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // The same audit message is built in four languages from the "ViewPage" template
            // filled with the "DataAtribs" text, and all four go into one audit record.
            var logPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("DataAtribs", "PT"));
            var logEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("DataAtribs", "EN"));
            var logFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("DataAtribs", "FR"));
            var logES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("DataAtribs", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

            //Save Log
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Cleared before GetTable reloads it, so a fresh GET never reuses rows left over from
            // an earlier visit.
            _dtAllEmployees = null;

            GetTable();
            LoadInitialData();
            // A copy is taken so that later filtering or sorting of _dtEmployees leaves the full
            // list in _dtAllEmployees untouched.
            _dtEmployees = _dtAllEmployees.Copy();            
        }

        // The key field is set again on every request, so GetSelectedFieldValues in
        // ButtonSync_Click can resolve the selected rows.
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataSource = _dtEmployees;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        // Called first, before any Resx lookup below.
        setLanguageFromSelect();

        #region xmm

        Label1.Text = Resx.DataAtribs;
        ASPxLabel000.Text = Resx.Department + ":";
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;


        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        Button1.Text = Resx.Apply;
        ASPxButtonConsult.Text = Resx.Consult;

        textDepartment = Resx.Department;
        textSchedules = Resx.Schedules;
        textAutomaticInOut = Resx.AutomaticInsAndOuts;
        textLeaders = Resx.Leaders;
        textVacations = Resx.Vacations;
        textParameters = Resx.EmployeeParameters;
        textPackageHours = Resx.PackageHours;
        textProfessionalCategory = Resx.ProfessionalCategory;
        textCompetences = Resx.Competencies;
        textTraining = Resx.Training;
        textMaritalStatus = Resx.MaritalStatus;
        textGender = Resx.Gender;
        textZones = Resx.Zones;
        textDocumentsType = Resx.TypeOfDocuments;
        textScalesServices = Resx.ServiceScales;
        textTasks = Resx.Tasks;
        textEmployeesTypeExtraHours = Resx.OvertimesType;
        textWorkCity = Resx.CityOfWork;
        ASPxLabel1.Text = Resx.Type + ":";

        #endregion

        // Captions are matched by column Name; the type test compares the exact runtime type name,
        // so a column of a subclass of GridViewDataTextColumn keeps its caption.
        for (var i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Edit;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
            }
        }
    }

    /// <summary>
    /// Builds the action list; each id is the key that ButtonSync_Click switches on to choose the
    /// client panel.
    /// </summary>
    private void LoadInitialData()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("id", typeof(string));
        dt.Columns.Add("name", typeof(string));
        dt.Rows.Add("1", Resx.Department);
        dt.Rows.Add("2", Resx.Schedules);
        dt.Rows.Add("3", Resx.AutomaticInsAndOuts);
        dt.Rows.Add("4", Resx.Leaders);
        dt.Rows.Add("5", Resx.Vacations);
        dt.Rows.Add("6", Resx.EmployeeParameters);
        dt.Rows.Add("7", Resx.PackageHours);
        dt.Rows.Add("8", Resx.ProfessionalCategory);
        dt.Rows.Add("9", Resx.Competencies);
        dt.Rows.Add("10", Resx.Training);
        dt.Rows.Add("11", Resx.MaritalStatus);
        dt.Rows.Add("12", Resx.Gender);
        dt.Rows.Add("13", Resx.Zones);
        dt.Rows.Add("14", Resx.Tasks);
        dt.Rows.Add("15", Resx.OvertimesType);
        dt.Rows.Add("16", Resx.CityOfWork);
        dt.Rows.Add("17", "Prova de vida");
        dt.Rows.Add("18", Resx.TypeOfDocuments);
        dt.Rows.Add("19", Resx.ServiceScales);

        DataView dv1 = dt.DefaultView;
        // Sorting by the localized name changes only the display order; each row keeps its id, so
        // the switch still works in any language.
        dv1.Sort = "name";

        // ToTable turns the sorted view into a new table in that order, which is then used as the
        // combo box source.
        dt = dv1.ToTable();

        ASPxComboBoxAction.DataSource = dt;
        ASPxComboBoxAction.TextField = "name";
        ASPxComboBoxAction.ValueField = "id";

        ASPxComboBoxAction.DataBind();
    }

    private void GetTable()
    {
        // Works on a copy, so the key and filters never change the table held in
        // loggedEmployeeEmployees.
        _dtAllEmployees = loggedEmployeeEmployees.Copy();

        if (_dtAllEmployees != null)
        {
            // The primary key is set on the "id" column, while the grid uses "idEmployees" as its
            // key field.
            _dtAllEmployees.PrimaryKey = new[] { _dtAllEmployees.Columns["id"] };
        }

        // This makes _dtEmployees the same object as _dtAllEmployees; Page_Load then replaces it
        // with a separate copy.
        _dtEmployees = _dtAllEmployees;
    }
    #endregion


    #region Search and Selection Methods and Events

    private void RefreshGridView()
    {

        // Each search is audited with the drop-down text, which TreeDeps_NodeClick sets before it
        // calls this method.
        var logPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "PT"), time.track.logic.Shared.Rm_GetString("DataAtribs", "PT"), ddNodes.Text);
        var logEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "EN"), time.track.logic.Shared.Rm_GetString("DataAtribs", "EN"), ddNodes.Text);
        var logFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "FR"), time.track.logic.Shared.Rm_GetString("DataAtribs", "FR"), ddNodes.Text);
        var logES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultContacts", "ES"), time.track.logic.Shared.Rm_GetString("DataAtribs", "ES"), ddNodes.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

        var strDeps = "";

        // Builds a DataTable filter expression that ORs the selected keys; for example, keys A and
        // B give "idDepartment = 'A' OR idDepartment = 'B'". With no selected nodes the expression
        // stays empty and is passed to FilterTable as it is.
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (strDeps != "")
            {
                strDeps += " OR ";
            }
            strDeps += $"idDepartment = '{node.Key}'";
        }

        // If the "all departments" key appears in the expression, every employee is shown and the
        // per-department filter is skipped.
        if (strDeps.Contains(Oids.oidDepartment))
        {//Todos
            _dtEmployees = _dtAllEmployees.Copy();
        }
        else
        {
            _dtEmployees = FilterTable(_dtAllEmployees, strDeps);
        }


        // ToTable copies the rows in "number" order, so the grid and the Excel export both list
        // employees by number.
        var dv = _dtEmployees.DefaultView;
        dv.Sort = "number";
        _dtEmployees = dv.ToTable();

        ASPxGridView1.DataSource = _dtEmployees;
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataBind();

    }

    protected void TreeDeps_OnSelectedNodeChanged(object src, ASTreeViewNodeSelectedEventArgs e)
    {
        RefreshGridView();
    }

    protected void TreeDeps_NodeClick(object source, DevExpress.Web.TreeViewNodeEventArgs e)
    {
        // The drop-down text is set first so the audit entry written in RefreshGridView names the
        // clicked node.
        ddNodes.Text = e.Node.Text;
        RefreshGridView();
    }

    #endregion

    #region Button events
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ButtonSync_Click(object sender, EventArgs e)
    {
        // The permission is checked again here because the check in Page_Load runs only on the
        // first GET.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesDataAssignment))
        {//[Employees data assignment]
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Checked before the selection check, so with no type chosen the user gets this warning
        // even if no employees are selected.
        if (ASPxComboBoxAction.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um tipo para atribuir!", "Warning", "");
            return;
        }

        // Reads the key values of the selected grid rows; this works because Page_Load rebinds the
        // grid with the same key field on every request.
        var selIds = ASPxGridView1.GetSelectedFieldValues("idEmployees");

        if (selIds.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        // idsValues and numbersValues are rebuilt on each click, so a panel opened afterwards
        // works only on the current selection.
        idsValues = new List<string>();

        foreach (var idEmp in selIds)
        {
            idsValues.Add(idEmp.ToString());
        }

        var selNumbers = ASPxGridView1.GetSelectedFieldValues("number");
        numbersValues = new List<string>();

        foreach (var empNumber in selNumbers)
        {
            numbersValues.Add(empNumber.ToString());
        }

        // The value is one of the ids from LoadInitialData; an id with no case falls to default,
        // and nothing is shown.
        var idReport = ASPxComboBoxAction.SelectedItem.Value.ToString();

        switch (idReport)
        {
            case "1": //Departamentos
                // Each case only registers a startup script named after its panel; the assignment
                // itself is left to that client panel and whatever it posts back.
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelDepartment", "showPanelDepartment();", true);
                break;
            case "2": //Horários
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelSchedule", "showPanelSchedule();", true);
                break;
            case "3": //Marcações Automáticas
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelAutomaticInOut", "showPanelAutomaticInOut();", true);
                break;
            case "4": //Chefias
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelLeaders", "showPanelLeaders();", true);
                break;
            case "5": //Férias
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelVacations", "showPanelVacations();", true);
                break;
            case "6": //Parâmetros de Funcionários
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelParameters", "showPanelParameters();", true);
                break;
            case "7": //Bolsa de Horas
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelPackageHours", "showPanelPackageHours();", true);
                break;
            case "8": //Categoria Profissional
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelProfessionalCategory", "showPanelProfessionalCategory();", true);
                break;
            case "9": //Competências
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelCompetences", "showPanelCompetences();", true);
                break;
            case "10": //Formação
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelTraining", "showPanelTraining();", true);
                break;
            case "11": //Estado Civil
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelMaritalStatus", "showPanelMaritalStatus();", true);
                break;
            case "12": //Sexo
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelGender", "showPanelGender();", true);
                break;
            case "13": //Zonas
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelZones", "showPanelZones();", true);
                break;
            case "14": //Tarefas
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelTasks", "showPanelTasks();", true);
                break;
            case "15": //Tipo de Horas Extra
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelEmployeesTypeExtraHours", "showPanelEmployeesTypeExtraHours();", true);
                break;
            case "16": //Cidade de Trabalho
                ScriptManager.RegisterStartupScript(this, GetType(), "showPanelWorkCity", "showPanelWorkCity();", true);
                break;
            case "17": //Prova de vida
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "showPanelProofOfLife", "showPanelProofOfLife();", true);
                }
                break;
            case "18": // tipo de documentos
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "showPanelDocumentsType", "showPanelDocumentsType();", true);
                }
                break;
            case "19": //Escalas de servico
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "showPanelScalesServices", "showPanelScalesServices();", true);
                }
                break;
            default:
                break;
        }

    }
    #endregion

    #region Export events
    /// <summary>
    /// Exports only the number and name of the rows in the current filtered and sorted
    /// _dtEmployees, not the grid's paging or grouping.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {            
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesDataAssignment))
        {//[Employees data assignment]
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        try
        {
            // A missing or empty table ends the export silently, with no file and no message.
            if (_dtEmployees == null)
            {
                return;
            }

            
            if (_dtEmployees.Rows.Count == 0)
            {
                return;
            }                                    

            var serverPath = Server.MapPath("~");

            if (!serverPath.EndsWith("\\")) { serverPath += "\\"; }

            var downloadFolder = serverPath + "Downloads\\Excel";

            // The file name is the localized "DataAtribs" text plus a timestamp down to the
            // second, so a name repeats only if two exports land in the same second.
            var fileName = downloadFolder + "\\"+Resx.DataAtribs+"_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
            
            time.track.utils.Shared.Log.Debug("FileName: " + fileName);

            using (XLWorkbook wb = new XLWorkbook())
            {
            DataTable dtEmployeesExp = new DataTable();

            // The export table uses localized headers for the two columns, so the header row
            // follows the user's language.
            dtEmployeesExp.Columns.Add(Resx.Number, typeof(string));
            dtEmployeesExp.Columns.Add(Resx.Name, typeof(string));

            for (var i = 0; i < _dtEmployees.Rows.Count; i++)
            {
                dtEmployeesExp.Rows.Add(_dtEmployees.Rows[i]["number"].ToString(),
                                       _dtEmployees.Rows[i]["name"].ToString()
                                       );

            }

            wb.Worksheets.Add(dtEmployeesExp, Resx.DataAtribs);

            // Worksheet(1) is the only sheet in the workbook, the one just added from
            // dtEmployeesExp.
            wb.Worksheet(1).Columns().AdjustToContents();

            wb.SaveAs(fileName);
            }

            // The file is checked on disk before the link is sent, so a failed save opens no
            // window.
            var fileReport = new FileInfo(fileName);

            if (fileReport.Exists)
            {
                // The URL joins PortalUrl with the same Downloads/Excel path that the file was
                // saved under on the server.
                var url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileReport.Name;
                // Open new window from a Web page
                ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
            }

        }
        catch (Exception ex)
        {
            // Errors are only logged; the user gets no alert when the export fails.
            time.track.utils.Shared.Log.Error("", ex);
        }

    }
    #endregion

}
