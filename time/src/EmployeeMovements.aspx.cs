/*
 * Builds and serves a month-long attendance grid for one employee, with one row per day plus a
 * totals row. On each request Page_Load binds the department/employee tree and checks permissions.
 * On the first load it picks the employee and month from query values, from values handed over by
 * the work-resume page, or from the last selection remembered by LoadData. LoadData reads the
 * month's work-resume rows and each day's clock movements, builds the table from CreateTable and
 * stores it in dtEmployeeMovements, and postbacks rebind the grid from that stored table. Button
 * handlers validate or invalidate the month, recalculate it, open the add/edit panels, return to
 * the work-resume page or export the stored table to an Excel file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using ClosedXML.Excel;
using Image = System.Web.UI.WebControls.Image;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

public partial class Employees_EmployeeMovements : BasePage
{
    #region Variables
    protected Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel6;
    /// <summary>
    /// Dropdown whose template holds the department/employee tree; its Text is set to "number -
    /// name" of the chosen employee, and it is cleared when a department node is found to be
    /// focused.
    /// </summary>
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelMonth;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected ASPxLabel ASPxLabelYear;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected ASPxTextBox ASPxTextBox1;
    protected ASPxButton ASPxButtonNew;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxButton ASPxButtonBack;
    /// <summary>
    /// Bound to the DataTable from CreateTable, either freshly built by LoadData or taken back from
    /// dtEmployeeMovements on postback; HtmlRowCreated colours its rows.
    /// </summary>
    protected ASPxGridView ASPxGridView1;
    protected ASPxButton ASPxButtonRecalc;
    protected ASPxButton ASPxButtonInvalid;
    protected ASPxButton ASPxButtonValid;
    protected ASPxButton ASPxButtonInvalidToEmployees;
    protected ASPxButton ASPxButtonValidToEmployees;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    /// <summary>
    /// Replaced with the localized Movements text by loadLanguageResources on every request, so
    /// this literal only holds until that call runs.
    /// </summary>
    protected string textMoviments = "Movimentos";
    /// <summary>
    /// Empty until loadLanguageResources fills it with the localized question on validating a sheet
    /// that contains errors.
    /// </summary>
    protected string textConfirmation = "";
    #endregion

    #region Properties
    /// <summary>
    /// Página principal
    /// </summary>
    public new MasterPage Master
    {
        // Hides the inherited Master and casts base.Master to MasterPage, so the cast throws if
        // the page runs under a master of another type.
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Not a designer field: it is looked up inside ddNodes' template, and since each request gets
    /// a new page instance it starts null and is found again on every request.
    /// </summary>
    private ASPxTreeList TreeDeps;
    #endregion

    #region Methods
    /// <summary>
    /// Inicialização da página
    /// </summary>
    /// <param name="sender">Objeto que invocou o evento</param>
    /// <param name="e">Parâmetros do evento</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic ends the request with a redirect to login carrying the current
        // path, before any control is touched.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            // The tree is nested in the dropdown's template, so FindControl on ddNodes is needed
            // to reach it; if it is missing the next line throws.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // Bound on every request, postbacks included and before the permission checks, so
        // FocusedNode is available to the click handlers that read it.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // The base Moviments update function gates the whole page; the three checks that follow
        // only hide the add, validate and invalidate buttons.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateAddMoviment))
        {
            ASPxButtonNew.Visible = false;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateValidate))
        {
            ASPxButtonValid.Visible = false;
            ASPxButtonValidToEmployees.Visible = false;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateInvalidate))
        {
            ASPxButtonInvalid.Visible = false;
            ASPxButtonInvalidToEmployees.Visible = false;
        }

        // Reset to false on every request, whatever value it had before.
        EditTask = false;

        // Everything in this block runs only on the first GET, neither on postback nor on
        // callback.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            //Gravar movimento Consulta
            var msgAudit_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("EditMovements", "PT"));
            var msgAudit_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("EditMovements", "EN"));
            var msgAudit_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("EditMovements", "FR"));
            var msgAudit_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("EditMovements", "ES"));
            // The view is audited in four languages, each message built from the ViewPage pattern
            // with the localized EditMovements name.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAudit_PT, msgAudit_EN, msgAudit_FR, msgAudit_ES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Clearing the stored table here means a fresh visit never rebinds a grid left from an
            // earlier visit.
            HasErrors = false;
            dtEmployeeMovements = null;

            string emp = "0";
            int year = 0;
            int month = 0;

            // Both idEmployee and date must be present; one alone is ignored, and the values are
            // written into the WorkRes members that the block further down consumes.
            if (Request.QueryString["idEmployee"] != null && Request.QueryString["date"] != null)
            {
                idEmpWorkRes = Request.QueryString["idEmployee"].ToString();
                // When OnlyIsData is set, any other employee id in the query is replaced with the
                // logged employee's own id.
                if (OnlyIsData)
                {
                    // não pode verificar os departamentos do gestor, só pode ver os seus próprios dados
                    if (idEmpWorkRes != loggedIdEmployees)
                    {
                        idEmpWorkRes = loggedIdEmployees;
                    }
                }
                idDepWorkRes = Oids.oidDepartment;
                // Parsed with the current culture; only the month and year are kept, the day is
                // discarded.
                DateTime date = Convert.ToDateTime(Request.QueryString["date"]);
                monthWorkRes = date.Month;
                yearWorkRes = date.Year;
            }

            // The emp, month and year query values are independent of the idEmployee/date pair;
            // emp stays "0" and month and year stay 0 when absent.
            if (Request.QueryString["emp"] != null)
            {
                emp = Request.QueryString["emp"].ToString();
            }

            if (Request.QueryString["month"] != null)
            {
                month = Convert.ToInt32(Request.QueryString["month"]);
            }

            if (Request.QueryString["year"] != null)
            {
                year = Convert.ToInt32(Request.QueryString["year"]);
            }

            // Must run before the combos are set below, because it clears and refills both lists
            // and resets their selections.
            LoadInitialData();

            ASPxButtonBack.Visible = false;

            // Any exception while applying the handed-over selection is swallowed, so the page
            // still goes on to load data with whatever was set so far.
            try
            {
                // Takes over the WorkRes values only when no emp query value was given and a
                // non-zero employee is waiting, for example after the work-resume page redirected
                // here.
                if (emp == "0" && idEmpWorkRes != null && idEmpWorkRes != "0")
                {
                    emp = idEmpWorkRes;

                    // The WorkRes values are reset to zero right after being copied, so the
                    // handoff is used once and a later visit does not reuse it.
                    idEmpWorkRes = "0";
                    month = monthWorkRes;
                    monthWorkRes = 0;
                    year = yearWorkRes;
                    yearWorkRes = 0;
                    idDepWorkRes = "0";

                    // IndexOfValue returns -1 when the year is not in the list, which leaves the
                    // combo with no selection.
                    ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(year.ToString());

                    // Relies on the month list starting with January: month 3 selects index 2.
                    ASPxComboBoxMonth.SelectedIndex = month - 1;

                    SetFocusedNode(TreeDeps, emp);

                    // Doubling single quotes keeps the id inside the quoted literal of the
                    // DataTable filter expression; an id such as O'Neil becomes O''Neil.
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", emp.Replace("'", "''")));
                    if (rows.Length != 0)
                    {
                        ddNodes.Text = rows[0]["number"] + " - " + rows[0]["name"];
                    }
                    else
                    {
                        ddNodes.Text = "";
                    }
                }
            }
            catch
            {
                // ignored
            }

            // A user with OnlyIsData set always sees their own data for the month and year now in
            // the combos, ignoring every other selection source.
            if (OnlyIsData)
            {
                int yearIsData = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
                int monthIsData = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);

                LoadData(loggedIdEmployees, yearIsData, monthIsData);
            }
            else
            {
                // Precedence for other users: the employee remembered by the last LoadData comes
                // first, then the emp value, and otherwise LoadData reads the tree and combos.
                if (idEmployeeEmployeeMovements != null)
                {
                    ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(yearEmployeeMovements.ToString());
                    ASPxComboBoxMonth.SelectedIndex = monthEmployeeMovements - 1;
                    SetFocusedNode(TreeDeps, idEmployeeEmployeeMovements);

                    // Looks up the remembered employee among loggedEmployeeEmployees only to fill
                    // the dropdown text; LoadData runs below whether or not a row is found.
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmployeeEmployeeMovements));
                    if (rows.Length != 0)
                    {
                        ddNodes.Text = rows[0]["number"] + " - " + rows[0]["name"];
                    }
                    else
                    {
                        ddNodes.Text = "";
                    }

                    LoadData(idEmployeeEmployeeMovements, yearEmployeeMovements, monthEmployeeMovements);

                }
                else if (emp != "0")
                {
                    // Data is loaded for emp only if it belongs to loggedEmployeeEmployees;
                    // otherwise the text is cleared and LoadData falls back to the focused tree
                    // node.
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", emp.Replace("'", "''")));
                    if (rows.Length != 0)
                    {
                        LoadData(emp, year, month);

                        SetFocusedNode(TreeDeps, emp);

                        ddNodes.Text = rows[0]["number"] + " - " + rows[0]["name"];
                    }
                    else
                    {
                        ddNodes.Text = "";
                        LoadData("0", 0, 0);
                    }
                }
                else
                {
                    // With "0" LoadData reads the focused node and combos, and returns without
                    // binding when no node is focused.
                    LoadData("0", 0, 0);
                }
            }

            // Starts each fresh view with detail rows collapsed and no row focused.
            ASPxGridView1.DetailRows.CollapseAllRows();
            ASPxGridView1.FocusedRowIndex = -1;
        }
        else if (dtEmployeeMovements != null)
        {
            // On postback the grid is rebound from the table stored by the last LoadData, without
            // querying the database again.
            ASPxGridView1.DataSource = dtEmployeeMovements;
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Runs on every request, before the permission checks, so captions are set even when the page
    /// then shows the access warning.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language must be set before any Resx value is read, or the captions below come out
        // in the previous language.
        this.setLanguageFromSelect();

        Label28.Text = Resx.EditMovements;
        ASPxLabel6.Text = Resx.Employee + @":";
        ASPxLabelYear.Text = Resx.Year + @":";
        ASPxLabelMonth.Text = Resx.Month + @":";
        ASPxButtonConsult.Text = Resx.Consult;
        ASPxButtonBack.Text = Resx.Return;
        ASPxButtonRecalc.Text = Resx.Recalculate;

        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;

        //paginação
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        // The AllPagesText and Text summary patterns come from resources and are given to the grid
        // pager as they are.
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Pages02Days;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        ASPxButtonNew.Text = Resx.New;
        ASPxButtonValid.Text = Resx.ValidateAttendanceSheet;
        ASPxButtonInvalid.Text = Resx.InvalidateAttendanceSheet;
        // The "(Employees)" suffix tells the employee-level validate and invalidate buttons apart
        // from the plain ones.
        ASPxButtonValidToEmployees.Text = Resx.ValidateAttendanceSheet + " (" + Resx.Employees + ")";
        ASPxButtonInvalidToEmployees.Text = Resx.InvalidateAttendanceSheet + " (" + Resx.Employees + ")";

        textMoviments = Resx.Movements;
        textConfirmation = Resx.DoesTheAttendanceSheetContainErrorsDoYouWantToValidateAnyway;


        // Every grid column is cast directly to GridViewDataTextColumn, so adding a column of
        // another type makes this loop throw InvalidCastException.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("day"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Day;
            }

            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("sheduleName"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ShiftSchedule;
            }

            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("totHoursScales"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ExpectedHours;
            }

            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("nHorasEfe"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.EffectiveHours;
            }

            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("justFunc"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Info;
            }

            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("terminal"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Device;
            }

            // Besides its caption, the Edit column is hidden for users without the edit-movement
            // function, which removes the per-day edit buttons from view.
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Editar"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;

                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateEditMoviment))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }

            // The closed column gets only a tooltip and no caption.
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("closed"))
            {
                ASPxGridView1.Columns[i].ToolTip = Resx.Validate;
            }
        }
    }

    /// <summary>
    /// Called only on the first load; it fills the year and month lists and sets the starting
    /// visibility of the movement columns.
    /// </summary>
    private void LoadInitialData()
    {
        // OnlyIsData users cannot pick another employee, so the tree, its label and the dropdown
        // are disabled or hidden.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ASPxLabel6.Visible = false;
            ddNodes.Visible = false;
        }

        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);

        // Selects the item at index 10 of the Parameters.Years list; the list must therefore hold
        // at least 11 items or the selection is out of range.
        ASPxComboBoxYear.SelectedIndex = 10;

        ASPxComboBoxMonth.Items.Clear();
        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);

        // Months are expected in calendar order, so the current month N maps to index N-1.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

        // Columns mov1 to mov4 always stay visible; mov5 to mov10 start hidden and LoadData turns
        // each one on when some day has that many movements.
        ASPxGridView1.Columns["mov5"].Visible = false;
        ASPxGridView1.Columns["mov6"].Visible = false;
        ASPxGridView1.Columns["mov7"].Visible = false;
        ASPxGridView1.Columns["mov8"].Visible = false;
        ASPxGridView1.Columns["mov9"].Visible = false;
        ASPxGridView1.Columns["mov10"].Visible = false;
    }

    /// <summary>
    /// Consultar os dados
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtonConsult_Click(object sender, EventArgs e)
    {
        //Gravar movimento Consulta
        var msgAudit_PT = string.Format(Shared.Rm_GetString("ConsultEditMovements", "PT"), Shared.Rm_GetString("EditMovements", "PT"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_EN = string.Format(Shared.Rm_GetString("ConsultEditMovements", "EN"), Shared.Rm_GetString("EditMovements", "EN"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_FR = string.Format(Shared.Rm_GetString("ConsultEditMovements", "FR"), Shared.Rm_GetString("EditMovements", "FR"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_ES = string.Format(Shared.Rm_GetString("ConsultEditMovements", "ES"), Shared.Rm_GetString("EditMovements", "ES"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        // The consult audit records the dropdown text and the month and year captions in four
        // languages before the data is reloaded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAudit_PT, msgAudit_EN, msgAudit_FR, msgAudit_ES, loggedIdUser, "Portal");

        refreshData();
    }

    /// <summary>
    /// Writes a recalculation audit and then only reloads data; it never calls RecalcData, unlike
    /// ASPxButtonRecalc_Click.
    /// </summary>
    protected void ButtonRecalc_Click(object sender, EventArgs e)
    {
        var msgAudit_PT = string.Format(Shared.Rm_GetString("RecalcEditMovements", "PT"), Shared.Rm_GetString("EditMovements", "PT"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_EN = string.Format(Shared.Rm_GetString("RecalcEditMovements", "EN"), Shared.Rm_GetString("EditMovements", "EN"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_FR = string.Format(Shared.Rm_GetString("RecalcEditMovements", "FR"), Shared.Rm_GetString("EditMovements", "FR"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_ES = string.Format(Shared.Rm_GetString("RecalcEditMovements", "ES"), Shared.Rm_GetString("EditMovements", "ES"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAudit_PT, msgAudit_EN, msgAudit_FR, msgAudit_ES, loggedIdUser, "Portal");

        refreshData();
    }

    /// <summary>
    /// Refresca os dados
    /// </summary>
    public void refreshData()
    {
        // For managers the focused node has to be an employee: its key must not match any
        // idDepartment in loggedEmployeeDepartments.
        if (!OnlyIsData)
        {
            if (TreeDeps.FocusedNode == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                return;
            }
            else
            {
                // A key found among the department ids means a department node is focused, so the
                // dropdown text is cleared and the user is asked to pick an employee.
                DataRow[] rows = loggedEmployeeDepartments.Select(string.Format("idDepartment = '{0}'", TreeDeps.FocusedNode.Key));
                if (rows.Length != 0)
                {
                    ddNodes.Text = "";
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                    return;
                }
            }
        }

        if (OnlyIsData)
        {
            int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
            int month = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);

            DateTime date = new DateTime(year, month, 1);
            // Only months that have started can be viewed: a month whose first day is after now is
            // refused, while the current month is allowed.
            if (DateTime.Now < date)
            {
                ShowAlertBox(Resx.YouCanOnlyViewDataForMonthsAlreadyPassed, "Error", string.Empty);
                return;
            }

            LoadData(loggedIdEmployees, year, month);
        }
        else
        {
            // Managers reload through LoadData's "0" path, which takes the employee from the
            // focused node and the period from the combos.
            LoadData("0", 0, 0);
        }

        // After every reload the detail rows are collapsed and the focus is cleared, just as on
        // the first load.
        ASPxGridView1.DetailRows.CollapseAllRows();
        ASPxGridView1.FocusedRowIndex = -1;
    }

    /// <summary>
    /// Carregar os dados
    /// </summary>
    /// <param name="Emp">código do colaborador</param>
    /// <param name="Year">Ano</param>
    /// <param name="Month">Mês</param>
    private void LoadData(string Emp, int Year, int Month)
    {
        // Any exception inside is logged and the grid is left bound to whatever it had before;
        // dtEmployeeMovements keeps its old value too.
        try
        {
            // Rows are added by position, so the order of the values in every Rows.Add call must
            // match the column order in CreateTable.
            DataTable dt = CreateTable();

            string sheduleName = string.Empty;
            // This array is replaced by a new ten-slot array at the start of every day.
            string[] mov = new string[8];
            string textJustF = "";
            string textJustRh = string.Empty;
            string terminal = string.Empty;

            string employee = "0";
            int year = 0;
            int month = 0;

            // Emp "0" means the employee comes from the focused tree node and the period from the
            // combos; any other value uses the given arguments.
            if (Emp == "0")
            {
                if (TreeDeps.FocusedNode == null)
                {
                    return;
                }

                // Returns silently, without binding, when a department node is focused, leaving
                // the grid unchanged.
                DataRow[] rows = loggedEmployeeDepartments.Select(string.Format("idDepartment = '{0}'", TreeDeps.FocusedNode.Key));
                if (rows.Length != 0)
                {
                    ddNodes.Text = "";
                    return;
                }

                employee = TreeDeps.FocusedNode.Key;
                year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
                month = ASPxComboBoxMonth.SelectedIndex + 1;
            }
            else
            {
                employee = Emp;
                year = Year;
                month = Month;
            }

            // The chosen employee and period are remembered before loading, so Page_Load can
            // restore this selection on the next fresh visit.
            yearEmployeeMovements = year;
            monthEmployeeMovements = month;
            idEmployeeEmployeeMovements = employee;

            DateTime startDate = new DateTime(year, month, 1);
            // Sets the loop count; a year or month of 0 makes the DateTime constructor throw,
            // which the catch below logs.
            int days = DateTime.DaysInMonth(year, month);

            TimeSpan totalTimeConfigured = new TimeSpan(0, 0, 0);
            TimeSpan totalTimeWorked = new TimeSpan(0, 0, 0);
            TimeSpan totalExtraHours = new TimeSpan(0, 0, 0);

            // The whole month's work-resume rows come from one call, ranging from the first day at
            // midnight to the month's last second (first day plus one month minus one second).
            DataTable dtResume = TimeTrackLogic.Logic.DbMethods.GetWorkResume(startDate.Date, startDate.Date.AddMonths(1).AddSeconds(-1), employee, "", false, false, false, false, false, false);

            // Declared outside the loop, so when a day skips the lookup below it keeps the
            // previous day's value, which is not read again afterwards.
            bool dayAfterSchedule = false;

            // i is the zero-based day index, while startDate moves forward one day per pass; day 1
            // has i = 0.
            for (int i = 0; i < days; i++)
            {
                textJustF = "";
                sheduleName = string.Empty;
                textJustRh = string.Empty;
                terminal = string.Empty;
                // Each day starts with ten empty movement slots, matching columns mov1 to mov10.
                mov = new string[10];
                string totHoursScales = "00:00";
                string hoursEfectiveExtra = "00:00";
                string backColor = "";
                string textColor = "";
                bool holiday = false;
                bool isOnVacancies = false;
                bool isOnAbsences = false;
                bool erro = false;
                string absenceDescription = "";
                bool closed = false;
                bool closedToEmployees = false;

                // Default day window runs from midnight to 23:59:59; it is replaced by the resume
                // row's own boundaries, or worked out again when no row exists.
                DateTime dtBefore = startDate.Date;
                DateTime dtAfter = startDate.Date.AddDays(1).AddSeconds(-1);
                bool foundRow = false;

                if (dtResume != null && dtResume.Rows.Count > 0)
                {
                    // Picks the resume rows whose date lies inside the day window, with both ends
                    // written by Utils.DateTimeToString; only the first match is used.
                    DataRow[] rows = dtResume.Select(string.Format("date >= '{0}' AND date <= '{1}' ", Utils.DateTimeToString(dtBefore), Utils.DateTimeToString(dtAfter)));
                    if (rows.Length != 0)
                    {
                        foundRow = true;

                        var minWorkHours = Convert.ToDateTime(rows[0]["minWorkHours"]);
                        // Expected hours are taken from the time part of minWorkHours and shown as
                        // HH:mm.
                        totHoursScales = minWorkHours.ToString("HH:mm");

                        var efectiveWorkHours = Convert.ToDateTime(rows[0]["efectiveWorkHours"]);
                        // The holiday flag comes from the resume row through
                        // GetHolidayFromWorkResume, not from VerifyHolidays as in the no-row path.
                        holiday = TimeTrackLogic.Logic.Core.GetHolidayFromWorkResume(rows[0], dtBefore, employee);

                        if (!TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHideExtraHours &&
                            !TimeTrackLogic.Logic.Parameters.ParametersDto.FullEffectiveHours)
                        {
                            // Only when extra hours are neither hidden nor part of full effective
                            // hours are they added to effective hours, one hour and minute field
                            // at a time: 07:30 with 01:45 extra gives 09:15.
                            var extraHours = Convert.ToDateTime(rows[0]["extraHours"]);
                            efectiveWorkHours = efectiveWorkHours.AddHours(extraHours.Hour);
                            efectiveWorkHours = efectiveWorkHours.AddMinutes(extraHours.Minute);
                        }
                        hoursEfectiveExtra = efectiveWorkHours.ToString("HH:mm");

                        backColor = rows[0]["backColor"].ToString();
                        textColor = rows[0]["textColor"].ToString();
                        sheduleName = rows[0]["schedule"].ToString();
                        isOnVacancies = Convert.ToBoolean(rows[0]["isOnVacancies"]);
                        isOnAbsences = Convert.ToBoolean(rows[0]["isOnAbsences"]);
                        absenceDescription = rows[0]["absenceDescription"].ToString();
                        // From here on the day's boundaries come from the resume row's startOfDay
                        // and endOfDay, and these are the bounds the movement query below uses.
                        dtBefore = Convert.ToDateTime(rows[0]["startOfDay"]);
                        dtAfter = Convert.ToDateTime(rows[0]["endOfDay"]);
                        bool isento = Convert.ToBoolean(rows[0]["isento"]);
                        string idSchedule = rows[0]["idSchedule"].ToString();
                        closed = Convert.ToBoolean(rows[0]["closed"]);
                        closedToEmployees = Convert.ToBoolean(rows[0]["closedToEmployees"]);
                    }
                }

                // Without a resume row the day window is worked out from schedule data so that
                // movements still land in the right day.
                if (!foundRow)
                {
                    // The holiday state is looked up directly for the employee and this date.
                    holiday = TimeTrackLogic.Logic.Core.VerifyHolidays(dtBefore, employee);

                    bool found = false;

                    // Starts at midnight; a schedule on the day before gives its start of day,
                    // otherwise VerifyHourToChangeDayWithoutSchedule may return another hour and
                    // set found.
                    var HourCalc = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day, 0, 0, 0);
                    DateTime scheduleStartOfDay;
                    TimeTrackLogic.Logic.Core.VerifyDayBeforeSchedule(employee, dtBefore, out bool dayBeforeSchedule, out scheduleStartOfDay);
                    if (dayBeforeSchedule)
                    {
                        HourCalc = scheduleStartOfDay;
                    }
                    else
                    {
                        HourCalc = TimeTrackLogic.Logic.Core.VerifyHourToChangeDayWithoutSchedule(employee, dtBefore, HourCalc, out found);
                    }

                    dtBefore = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day, 0, 0, 0);
                    // Only the hour and minute of HourCalc are kept: with 06:30 the window starts
                    // at 06:30 of this date.
                    dtBefore = dtBefore.AddHours(HourCalc.Hour).AddMinutes(HourCalc.Minute);
                    if (found)
                    {
                        // When found is set, the start moves to the same hour on the previous day.
                        dtBefore = dtBefore.AddDays(-1);
                    }

                    // The window is always one day long minus one second, for example 06:30 to
                    // 06:29:59 of the next day.
                    dtAfter = dtBefore.AddDays(1).AddSeconds(-1);

                    DateTime scheduleEndOfDay = default(DateTime);
                    TimeTrackLogic.Logic.Core.VerifyDayAfterSchedule(employee, dtBefore, out dayAfterSchedule, out scheduleEndOfDay);
                    if (dayAfterSchedule)
                    {
                        // If a schedule follows, the window is shortened to end one second before
                        // that schedule's end of day whenever it would run past it.
                        if (dtAfter > scheduleEndOfDay)
                        {
                            dtAfter = scheduleEndOfDay.AddSeconds(-1);
                        }
                    }
                }

                // Labels are appended with " | " in the fixed order holiday, vacations, absence,
                // after any schedule name: a named schedule on a holiday reads "<schedule> |
                // <Holiday>".
                if (holiday)
                {
                    if (sheduleName.Length < 1)
                    {
                        sheduleName = Resx.Holiday;
                    }
                    else
                    {
                        sheduleName += " | " + Resx.Holiday;
                    }
                }

                if (isOnVacancies)
                {
                    if (sheduleName.Length < 1)
                    {
                        sheduleName = Resx.Vacations;
                    }
                    else
                    {
                        sheduleName += " | " + Resx.Vacations;
                    }
                }

                if (isOnAbsences)
                {
                    if (sheduleName.Length < 1)
                    {
                        sheduleName = Resx.Absence;
                    }
                    else
                    {
                        sheduleName += " | " + Resx.Absence;
                    }
                    // Absence descriptions become the day's info text, which is also where
                    // extra-hour amounts are parsed from below.
                    textJustF += absenceDescription;
                }

                try
                {
                    if (textJustF != "")
                    {
                        // Each "|" part is split on "-" and the second piece is parsed as a time
                        // span: "Medical - 02:30" adds 2 h 30 min to the month's extra total;
                        // parts without "-" or not parsing are skipped.
                        var dif = textJustF.Split('|');
                        foreach (var d in dif)
                        {
                            TimeSpan t = new TimeSpan();
                            var tab = d.Split('-');
                            if (tab.Length > 1)
                                if (TimeSpan.TryParse(tab[1].Trim(), out t))
                                {
                                    totalExtraHours = totalExtraHours.Add(t);
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("LoadData EmployeeMovements: " + textJustF + " " + ex.Message, ex);
                }

                // incluir apenas os dias anteriores a hoje do mês atual
                if (i >= DateTime.Now.Day && month >= DateTime.Now.Month && year >= DateTime.Now.Year)
                {
                    // Rows past today's day number are added with no movements and "00:00"
                    // effective hours, and skip both the movement query and the totals.
                    if (!OnlyIsData || !TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors)
                    {
                        dt.Rows.Add(i, startDate.Day.ToString(), mov[0], mov[1], mov[2], mov[3], mov[4], mov[5], mov[6], mov[7], mov[8], mov[9], sheduleName, totHoursScales,
                            "00:00", textJustF, textJustRh, terminal, false, holiday, isOnVacancies, "", "", closed, closedToEmployees);
                    }
                    // Advancing startDate before continue keeps the day column in step with i for
                    // the skipped days.
                    startDate = startDate.AddDays(1);
                    continue;
                }
                string texter = string.Empty;
                // All movements inside this day's window are read; each row supplies date, device,
                // deviceName, justification and, when present, idUser and approval flags.
                DataTable dtM = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(employee, dtBefore, dtAfter, false);
                if (dtM != null)
                {
                    for (int j = 0; j < dtM.Rows.Count; j++)
                    {
                        // Only the first ten movements get a column, but every row returned still
                        // counts toward the odd-count error check below.
                        if (j < 10)
                        {
                            // Turns on the column for this position, so a day with six movements
                            // makes mov6 visible; columns are only turned on here, never off.
                            ASPxGridView1.Columns["mov" + (j + 1)].Visible = true;
                            string strMov = "";
                            var d = Convert.ToDateTime(dtM.Rows[j]["date"]);
                            strMov = d.ToString("HH:mm");
                            var device = dtM.Rows[j]["deviceName"].ToString();

                            // Movements whose device equals Oids.oidDevices get a suffix and may
                            // have their device label replaced with the username of the user who
                            // entered them.
                            if (dtM.Rows[j]["device"].ToString() == Oids.oidDevices)
                            {
                                // " (A)" is used only when the justification equals that exact
                                // text; any other justification, empty included, gets " (M)".
                                if (dtM.Rows[j]["justification"].ToString() == "Saída automática de horário")
                                {
                                    strMov += " (A)";
                                }
                                else
                                {
                                    strMov += " (M)";
                                }

                                // idUser stays "0" if the column is missing, and then the user
                                // lookup is skipped and the device name is kept.
                                string idUser = "0";
                                try
                                {
                                    idUser = dtM.Rows[j]["idUser"].ToString();
                                }
                                catch { }

                                if (idUser != "0")
                                {
                                    var dtUser = TimeTrackLogic.Logic.DbMethods.GetUserData(idUser);
                                    string username = "";

                                    if (dtUser != null && dtUser.Rows.Count > 0)
                                    {
                                        username = dtUser.Rows[0]["username"].ToString();
                                    }

                                    // The device label is replaced only by a non-empty username,
                                    // so a user id with no matching user keeps the device name.
                                    if (username.Length > 0)
                                    {
                                        device = username;
                                    }
                                }
                            }

                            //Verificar se o registo de ponto foi feito e aprovado pelo próprio 
                            bool appFunc = true;
                            // Both flags default to true, so a missing or DBNull value throws, is
                            // caught, and leaves the movement marked as approved.
                            bool appAdmin = true;

                            try
                            {
                                appFunc = Convert.ToBoolean(dtM.Rows[j]["approved"]);
                                appAdmin = Convert.ToBoolean(dtM.Rows[j]["approvedBySuperior"]);
                            }
                            catch
                            {

                            }

                            // " (NA)" is added when either approval is false, for example "08:05
                            // (M) (NA)".
                            if (!appFunc || !appAdmin)
                            {
                                strMov += " (NA)";
                            }

                            mov[j] = strMov;

                            // Contains is a substring test, so a device name that appears inside a
                            // name already listed is not added again.
                            if (!texter.Contains(device))
                            {
                                texter += " | " + device;
                            }
                        }
                    }
                }

                if (dtM != null && dtM.Rows.Count > 0 && texter.Length > 2)
                {
                    // Drops the first two characters of the leading separator: " | A | B" becomes
                    // " A | B".
                    terminal = texter.Substring(2);
                }

                // Only days before today can be in error: an odd number of movements on such a day
                // sets erro, counting all rows and not just the ten shown.
                if (dtBefore.Date < DateTime.Now.Date)
                {
                    if (dtM != null && (dtM.Rows.Count % 2) != 0)
                    {
                        erro = true;
                    }
                }
                // Both day strings are HH:mm, so TimeSpan.Parse turns "07:30" into 7 h 30 min for
                // the running totals.
                totalTimeConfigured = totalTimeConfigured.Add(TimeSpan.Parse(totHoursScales));
                totalTimeWorked = totalTimeWorked.Add(TimeSpan.Parse(hoursEfectiveExtra));

                // With OnlyIsData and OnlyShowToRolesOnlyIsDataDaysWithErrors both set, only days
                // flagged as errors are added; all other users get every day.
                if (!OnlyIsData || !TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors || erro)
                {
                    dt.Rows.Add(i, startDate.Day.ToString(), mov[0], mov[1], mov[2], mov[3], mov[4], mov[5], mov[6], mov[7], mov[8], mov[9], sheduleName, totHoursScales,
                        hoursEfectiveExtra, textJustF, textJustRh, terminal, erro, holiday, isOnVacancies, backColor, textColor, closed, closedToEmployees);
                }

                startDate = startDate.AddDays(1);
            }

            // Totals are written as whole hours and minutes with no day part: 1 day 3 h 5 min
            // gives 27, then ":", then "0" and 5, so "27:05"; zero gives "00:00".
            string totConfigured = totalTimeConfigured.Days * 24 + totalTimeConfigured.Hours + "";

            if (totConfigured.Length < 2)
            {
                totConfigured = "0" + totConfigured;
            }

            totConfigured += ":";

            if (totalTimeConfigured.Minutes < 10)
            {
                totConfigured += "0";
            }

            totConfigured += totalTimeConfigured.Minutes;

            // Same formatting for worked time, so 40 h 15 min comes out as "40:15".
            string totWorked = totalTimeWorked.Days * 24 + totalTimeWorked.Hours + "";

            if (totWorked.Length < 2)
            {
                totWorked = "0" + totWorked;
            }

            totWorked += ":";

            if (totalTimeWorked.Minutes < 10)
            {
                totWorked += "0";
            }

            totWorked += totalTimeWorked.Minutes;


            // The extra-hours total uses the same format and is placed in the justFunc column of
            // the totals row.
            string totExtraHours = totalExtraHours.Days * 24 + totalExtraHours.Hours + "";

            if (totExtraHours.Length < 2)
            {
                totExtraHours = "0" + totExtraHours;
            }

            totExtraHours += ":";

            if (totalExtraHours.Minutes < 10)
            {
                totExtraHours += "0";
            }

            totExtraHours += totalExtraHours.Minutes;

            // The totals row is left out under the same restriction that hides non-error days.
            if (!OnlyIsData || !TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors)
            {
                // Id 99 and day text "Total" mark this row; HtmlRowCreated styles it by that text,
                // the edit handler ignores the argument "Total", and the export copies it like any
                // other row.
                dt.Rows.Add(99, "Total", "", "", "", "", "", "", "", "", "", "", "", totConfigured, totWorked, totExtraHours, "", "", false, false, false, "", "", false, false);
            }

            dtEmployeeMovements = dt;
            // HasErrors is true when at least one added row has hasError set.
            HasErrors = dtEmployeeMovements.Select("hasError=1").Length != 0;

            // Binding happens only after the table is complete and stored, so the postback rebind
            // in Page_Load sees the same rows.
            ASPxGridView1.DataSource = dt;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error loadData EmployeeMovements: " + ex.Message, ex);
        }
    }

    private DataTable CreateTable()
    {
        // Twenty-five columns in a fixed order that every positional Rows.Add in LoadData depends
        // on.
        DataTable dt = new DataTable
        {
            Columns = { { "id", typeof(int) }, { "day", typeof(string) }, { "mov1", typeof(string) }, { "mov2", typeof(string) }, { "mov3", typeof(string) }, { "mov4", typeof(string) }, { "mov5", typeof(string) }, { "mov6", typeof(string) }, { "mov7", typeof(string) }, { "mov8", typeof(string) }, { "mov9", typeof(string) }, { "mov10", typeof(string) }, { "sheduleName", typeof(string) }, { "totHoursScales", typeof(string) }, { "nHorasEfe", typeof(string) }, { "justFunc", typeof(string) }, { "justRH", typeof(string) }, { "terminal", typeof(string) }, { "hasError", typeof(bool) }, { "isHoliday", typeof(bool) }, { "hasVacations", typeof(bool) }, { "backColor", typeof(string) }, { "textColor", typeof(string) },  { "closed", typeof(bool) },  { "closedToEmployees", typeof(bool) } }
        };

        return dt;
    }

    protected void ASPxComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A null image is ignored, so a row whose template lacks one of the images does not throw
    /// here.
    /// </summary>
    private void SetImageVisibility(Image img, bool isVisible)
    {
        if (img != null)
        {
            img.Visible = isVisible;
        }
    }

    /// <summary>
    /// Runs for each rendered row and sets approval icons and row colours from the row's values;
    /// any exception is logged and the row is rendered as it is.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, footer and group rows are skipped; only data rows get icons and colours.
            if (e == null || sender == null || e.RowType != GridViewRowType.Data)
            {
                return; // Exit the method if e or sender is null or if the row type is not data
            }

            ASPxGridView gridView = sender as ASPxGridView;
            if (gridView == null)
            {
                return; // Exit the method if the sender is not an ASPxGridView
            }

            // The four icons are looked up by ID in the templates of this row.
            var imgNotApproved = (Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApp");
            var imgApproved = (Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApp");
            var imgNotClosedToEmployees = (Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotclosedToEmployees");
            var imgClosedToEmployees = (Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageclosedToEmployees");

            // Initially hide all
            SetImageVisibility(imgNotApproved, false);
            // All four are hidden first, so that exactly one icon of each pair is shown below
            // whatever the row values are.
            SetImageVisibility(imgApproved, false);
            SetImageVisibility(imgNotClosedToEmployees, false);
            SetImageVisibility(imgClosedToEmployees, false);

            // A missing or unreadable closed value counts as false, which shows the not-approved
            // icon.
            var closed = SharedUtils.GetBool(gridView.GetRowValues(e.VisibleIndex, "closed"), false);
            if (closed)
            {
                SetImageVisibility(imgApproved, true);
            }
            else
            {
                SetImageVisibility(imgNotApproved, true);
            }


            // The employee-level pair follows the same rule with the closedToEmployees value.
            var closedToEmployees = SharedUtils.GetBool(gridView.GetRowValues(e.VisibleIndex, "closedToEmployees"), false);
            if (closedToEmployees)
            {
                SetImageVisibility(imgClosedToEmployees, true);
            }
            else
            {
                SetImageVisibility(imgNotClosedToEmployees, true);
            }

            // Without a key value the icons stay set but no colouring is applied.
            var key = e.KeyValue;
            if (key == null)
            {
                return; // Exit if the key is null
            }

            if (e.GetValue("day")?.ToString() == "Total")
            {
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    // The totals row is always white text on dark gray and centred, ignoring any
                    // day colours.
                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(Color.White));
                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(Color.DarkGray));
                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                }
            }
            else
            {
                int day = 0;
                bool hasError = false;
                bool isHoliday = false;
                bool hasVacations = false;
                string backColor = "";
                string textColor = "";

                try
                {
                    // Conversions run in order inside one try, so a failure leaves that field and
                    // all later ones at their defaults; day holds text such as "7" and converts to
                    // 7.
                    day = Convert.ToInt32(e.GetValue("day"));
                    hasError = Convert.ToBoolean(e.GetValue("hasError"));
                    isHoliday = Convert.ToBoolean(e.GetValue("isHoliday"));
                    hasVacations = Convert.ToBoolean(e.GetValue("hasVacations"));
                    backColor = e.GetValue("backColor").ToString();
                    textColor = e.GetValue("textColor").ToString();
                }
                catch (Exception) { }

                // Rows with two cells or fewer are not coloured.
                if (e.Row.Cells.Count > 2)
                {
                    int month = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);
                    // The period comes from the combos, so colouring assumes the grid still holds
                    // the month now selected; the year is read from the item Text here.
                    int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
                    int daysM = DateTime.DaysInMonth(year, month);

                    if (day <= daysM)
                    {
                        // Colours from the work-resume row win over every other rule; a missing
                        // half falls back to White background or Black text.
                        if (backColor != "" || textColor != "")
                        {
                            // Fallback to default colors if backcolor or textcolor is null or empty
                            if (backColor == "") backColor = "White";
                            if (textColor == "") textColor = "Black";

                            for (int i = 0; i < e.Row.Cells.Count; i++)
                            {
                                e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.BackgroundColor, backColor);
                                e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.Color, textColor);
                            }
                        }
                        else
                        {
                            // Without resume colours the order is error, then vacations, then
                            // holiday, then weekend, each using colours from the parameters;
                            // weekdays with none of these stay unstyled.
                            if (hasError)
                            {
                                for (int i = 0; i < e.Row.Cells.Count; i++)
                                {
                                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.BackgroundColor, TimeTrackLogic.Logic.Parameters.ParametersDto.ExceptionsBackColor);
                                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.Color, TimeTrackLogic.Logic.Parameters.ParametersDto.ExceptionsTextColor);
                                }
                            }
                            else if (hasVacations)
                            {
                                for (int i = 0; i < e.Row.Cells.Count; i++)
                                {
                                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.BackgroundColor, TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor);
                                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.Color, TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor);
                                }
                            }
                            else if (isHoliday)
                            {
                                for (int i = 0; i < e.Row.Cells.Count; i++)
                                {
                                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.BackgroundColor, TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                                    e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.Color, TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
                                }
                            }
                            else
                            {
                                // Builds the row's date from the combos and its day number to test
                                // for Saturday or Sunday.
                                DateTime date = new DateTime(year, month, day);
                                if (date.DayOfWeek.ToString().Equals("Saturday") || date.DayOfWeek.ToString().Equals("Sunday"))
                                {
                                    for (int i = 0; i < e.Row.Cells.Count; i++)
                                    {
                                        e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.BackgroundColor, TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                                        e.Row.Cells[i].Style.Add(HtmlTextWriterStyle.Color, TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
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
            time.track.utils.Shared.Log.Error(ex.Message, ex);
        }
    }

    /// <summary>
    /// Hands the current employee, its department and the selected month and year to the
    /// work-resume page through the WorkRes values, then redirects there.
    /// </summary>
    protected void Buttonback_Click(object sender, EventArgs e)
    {
        try
        {
            string emp = "0";
            // With no focused node this access throws and the catch only logs, so no redirect
            // happens.
            emp = TreeDeps.FocusedNode.Key;

            // The department comes from the employee record and stays "0" if no row is returned.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.getEmployee(emp, false);
            string dep = "0";
            if (dt != null && dt.Rows.Count > 0)
            {
                dep = dt.Rows[0]["idDepartment"].ToString();
            }

            idEmpWorkRes = emp;
            monthWorkRes = ASPxComboBoxMonth.SelectedIndex + 1;
            yearWorkRes = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
            idDepWorkRes = dep;

            // Page_Load of this page reads the same WorkRes values when the work-resume page sends
            // the user back.
            this.Page.Response.Redirect("../Employees/EmployeeWorkResume.aspx");
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Validates the selected month for the focused employee up to the end of yesterday at most,
    /// after writing an audit entry.
    /// </summary>
    protected void ButtonValidar_Click(object sender, EventArgs e)
    {
        var msgAudit_PT = string.Format(Shared.Rm_GetString("ValidationEditMovements", "PT"), Shared.Rm_GetString("EditMovements", "PT"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_EN = string.Format(Shared.Rm_GetString("ValidationEditMovements", "EN"), Shared.Rm_GetString("EditMovements", "EN"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_FR = string.Format(Shared.Rm_GetString("ValidationEditMovements", "FR"), Shared.Rm_GetString("EditMovements", "FR"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_ES = string.Format(Shared.Rm_GetString("ValidationEditMovements", "ES"), Shared.Rm_GetString("EditMovements", "ES"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        // The audit is written before the focused-node check, so it is recorded even when the
        // validation is refused.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAudit_PT, msgAudit_EN, msgAudit_FR, msgAudit_ES, loggedIdUser, "Portal");

        try
        {
            if (TreeDeps.FocusedNode == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                return;
            }

            string emp = TreeDeps.FocusedNode.Key;
            // The range runs from the first of the month to its last second; here the year is read
            // from the item Text.
            DateTime dateBf = new DateTime(Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text), ASPxComboBoxMonth.SelectedIndex + 1, 1);
            DateTime dateAf = dateBf.AddMonths(1).AddSeconds(-1);
            // For the current month the end becomes yesterday at 23:59:59, so today stays open; on
            // the first of the month this end falls one second before dateBf.
            if (dateAf > DateTime.Now)
            {
                dateAf = DateTime.Now.Date.AddSeconds(-1);
            }

            // Work-resume rows in the range are marked closed first, then
            // UpdateMovimentsManualyClassifiedByEmployeeAndDate is called with true for the same
            // range.
            TimeTrackLogic.Logic.DbMethods.UpdateWorkResumeClosedStateByDate(emp, true, dateBf, dateAf);

            TimeTrackLogic.Logic.DbMethods.UpdateMovimentsManualyClassifiedByEmployeeAndDate(emp, true, dateBf, dateAf);

            // The grid is not reloaded here, so the approval icons keep their old state until the
            // next Consult or reload.
            ShowAlertBox(Resx.LeafValidated, "Success", string.Empty);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Clears row focus before rendering on non-postback requests only.
    /// </summary>
    protected void ASPxGridView1_PreRender(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            ASPxGridView1.FocusedRowIndex = -1;
        }
    }

    /// <summary>
    /// Removes validation for the whole selected month, after writing an audit entry.
    /// </summary>
    protected void ButtonDesValidar_Click(object sender, EventArgs e)
    {
        var msgAudit_PT = string.Format(Shared.Rm_GetString("ValidationEditMovements", "PT"), Shared.Rm_GetString("EditMovements", "PT"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_EN = string.Format(Shared.Rm_GetString("ValidationEditMovements", "EN"), Shared.Rm_GetString("EditMovements", "EN"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_FR = string.Format(Shared.Rm_GetString("ValidationEditMovements", "FR"), Shared.Rm_GetString("EditMovements", "FR"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        var msgAudit_ES = string.Format(Shared.Rm_GetString("ValidationEditMovements", "ES"), Shared.Rm_GetString("EditMovements", "ES"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAudit_PT, msgAudit_EN, msgAudit_FR, msgAudit_ES, loggedIdUser, "Portal");

        try
        {
            if (TreeDeps.FocusedNode == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                return;
            }

            string emp = TreeDeps.FocusedNode.Key;
            DateTime dateBf = new DateTime(Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text), ASPxComboBoxMonth.SelectedIndex + 1, 1);
            // Unlike validation, the end is not limited to yesterday, so the whole month is
            // reopened, future days included.
            DateTime dateAf = dateBf.AddMonths(1).AddSeconds(-1);

            // Only the work-resume closed state is cleared; the movements are left untouched here.
            TimeTrackLogic.Logic.DbMethods.UpdateWorkResumeClosedStateByDate(emp, false, dateBf, dateAf);

            // The alert uses the "Error" type even though the update went through.
            ShowAlertBox(Resx.LeafNotValidated, "Error", string.Empty);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Opens the new-movement panel for the current employee and stores what the panel needs in the
    /// edit values.
    /// </summary>
    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        try
        {
            string emp = "";
            // OnlyIsData users always add for themselves; other users need an employee node
            // focused, and a department node is refused.
            if (OnlyIsData)
            {
                emp = loggedIdEmployees;
            }
            else
            {
                if (TreeDeps.FocusedNode == null)
                {
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                    return;
                }

                DataRow[] rows = loggedEmployeeDepartments.Select(string.Format("idDepartment = '{0}'", TreeDeps.FocusedNode.Key));
                if (rows.Length != 0)
                {
                    ddNodes.Text = "";
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                    return;
                }

                emp = TreeDeps.FocusedNode.Key;
            }

            // The edit values are set before the panel opens: the employee, today's date and an
            // empty movement id for a new movement.
            idEmployeeEdit = emp;
            dateEmployeeEdit = DateTime.Now;
            idMovimentsEdit = "";

            // Calls the client function showPanelNew once the response loads; the panel itself
            // reads the edit values just set.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Opens the edit panel for one day of the grid, unless that day is locked.
    /// </summary>
    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string arg = e.CommandArgument.ToString();

            // An argument of "Total" means the totals row, so nothing happens.
            if (arg != "Total")
            {
                string emp = "";
                if (OnlyIsData)
                {
                    emp = loggedIdEmployees;
                }
                else
                {
                    // For other users the focused node is taken as it is, with no department
                    // check, and a null node throws into the catch.
                    emp = TreeDeps.FocusedNode.Key;
                }

                // Builds "year-month-day" from the combos and the argument, for example year Y,
                // month index 2 and argument "7" give "Y-3-7", which Convert.ToDateTime then
                // parses.
                string sDate = ASPxComboBoxYear.SelectedItem.Value + "-" + (ASPxComboBoxMonth.SelectedIndex + 1).ToString() + "-" + arg + "";

                idEmployeeEdit = emp;
                dateEmployeeEdit = Convert.ToDateTime(sDate);

                // A day locked for everyone blocks editing; a day locked only to employees blocks
                // it only when the user is editing their own record.
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeeEdit, dateEmployeeEdit) ||
                    (idEmployeeEdit == loggedIdEmployees &&  TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeeEdit, dateEmployeeEdit)))
                {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", string.Empty);
                    return;
                }

                // The edit panel opens only when neither lock applies.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Recalculates the selected employee's data from the first of the selected month up to
    /// yesterday, audits it, reloads the grid and reports whether days were skipped.
    /// </summary>
    protected void ASPxButtonRecalc_Click(object sender, EventArgs e)
    {
        try
        {
            // Begins on day 1 of the selected month, built from the year Value and month index.
            DateTime dateBf = Convert.ToDateTime(ASPxComboBoxYear.SelectedItem.Value + "-" + (ASPxComboBoxMonth.SelectedIndex + 1).ToString() + "-1");
            // Ends at this moment yesterday, not at month end, so a past month is recalculated up
            // to yesterday; for a future month the end comes before the start.
            DateTime dateAf = DateTime.Now.AddDays(-1);

            string emp = "";
            string empName = "";
            if (OnlyIsData)
            {
                emp = loggedIdEmployees;
                // OnlyIsData users take their own name from the first row of
                // loggedEmployeeDataTable.
                empName = loggedEmployeeDataTable.Rows[0]["name"].ToString();
            }
            else
            {
                if (TreeDeps.FocusedNode == null)
                {
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                    return;
                }

                DataRow[] rows = loggedEmployeeDepartments.Select(string.Format("idDepartment = '{0}'", TreeDeps.FocusedNode.Key));
                if (rows.Length != 0)
                {
                    ddNodes.Text = "";
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                    return;
                }

                emp = TreeDeps.FocusedNode.Key;
                // Throws when getEmployee returns no rows, and the outer catch then only logs, so
                // nothing is recalculated.
                empName = TimeTrackLogic.Logic.DbMethods.getEmployee(emp, false).Rows[0]["name"].ToString();
            }

            // The audit records the employee name and the range as yyyy-MM-dd - yyyy-MM-dd in four
            // languages.
            var msgAudit_PT = string.Format(Shared.Rm_GetString("RecalculatedEmployeesWorkResume0ForDate1", "PT"), empName, $"{dateBf.ToString("yyyy-MM-dd")} - {dateAf.ToString("yyyy-MM-dd")}");
            var msgAudit_EN = string.Format(Shared.Rm_GetString("RecalculatedEmployeesWorkResume0ForDate1", "EN"), empName, $"{dateBf.ToString("yyyy-MM-dd")} - {dateAf.ToString("yyyy-MM-dd")}");
            var msgAudit_FR = string.Format(Shared.Rm_GetString("RecalculatedEmployeesWorkResume0ForDate1", "FR"), empName, $"{dateBf.ToString("yyyy-MM-dd")} - {dateAf.ToString("yyyy-MM-dd")}");
            var msgAudit_ES = string.Format(Shared.Rm_GetString("RecalculatedEmployeesWorkResume0ForDate1", "ES"), empName, $"{dateBf.ToString("yyyy-MM-dd")} - {dateAf.ToString("yyyy-MM-dd")}");
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAudit_PT, msgAudit_EN, msgAudit_FR, msgAudit_ES, loggedIdUser, "Portal");

            // RecalcData runs only when AutomaticRecalcData is set; otherwise the button only
            // audits and reloads.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData((DataTable)null, emp, dateBf, dateAf, false, true, (ArrayList)null);
            }

            // Reloads the grid so it shows the recalculated values before the result message.
            refreshData();

            // IgnoredRecalc is read after the reload and reset afterwards, so each run starts with
            // it cleared; when set, some validated days were not recalculated.
            if (TimeTrackLogic.Logic.Core.IgnoredRecalc)
            {
                ShowAlertBox(Resx.CalculationOfFinishedDataNthereAreDaysThatHaveNotBeenRecalculatedBecauseTheyHaveBeenValidated, "Warning", string.Empty);                
            }
            else
            {
                ShowAlertBox(Resx.DataCalculationIsOver, "Info", string.Empty);
            }

            TimeTrackLogic.Logic.Core.IgnoredRecalc = false;
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Exports the stored grid table, totals row included, to an .xlsx file under Downloads\Excel
    /// and opens it in a new browser window.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Does nothing until LoadData has stored a table with at least one row.
            if (dtEmployeeMovements != null && dtEmployeeMovements.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                // The app root path is given a trailing backslash so the Downloads folder can be
                // appended directly.
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                string pathDownloads = path + "Downloads\\Excel";
                // The file name uses the localized page title and a second-level timestamp, so two
                // exports in the same second share one name.
                string fileName = pathDownloads + "\\" + Resx.EditMovements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                XLWorkbook wb = new XLWorkbook();
                DataTable tbl = new DataTable();

                tbl.Columns.Add(Resx.Day, typeof(string));
                // Movement columns are exported as R1 to R10; the id, justRH and flag and colour
                // columns are not exported.
                tbl.Columns.Add("R1", typeof(string));
                tbl.Columns.Add("R2", typeof(string));
                tbl.Columns.Add("R3", typeof(string));
                tbl.Columns.Add("R4", typeof(string));
                tbl.Columns.Add("R5", typeof(string));
                tbl.Columns.Add("R6", typeof(string));
                tbl.Columns.Add("R7", typeof(string));
                tbl.Columns.Add("R8", typeof(string));
                tbl.Columns.Add("R9", typeof(string));
                tbl.Columns.Add("R10", typeof(string));
                tbl.Columns.Add(Resx.ShiftSchedule, typeof(string));
                tbl.Columns.Add(Resx.ExpectedHours, typeof(string));
                tbl.Columns.Add(Resx.EffectiveHours, typeof(string));
                tbl.Columns.Add(Resx.Info, typeof(string));
                tbl.Columns.Add(Resx.Device, typeof(string));
                tbl.Columns.Add(Resx.Validate, typeof(string));
                tbl.Columns.Add(Resx.Validate + " (" + Resx.Employees + ")", typeof(string));
                
                // Copies every stored row in order, totals row included, with the 18 values
                // matching the 18 headers above by position.
                for (int i = 0; i < dtEmployeeMovements.Rows.Count; i++)
                {
                    string eval = "";
                    // A boolean converts to the text "False" when false, so it becomes No and
                    // anything else becomes Yes.
                    if (dtEmployeeMovements.Rows[i]["closed"].ToString() == "False")
                    {
                        eval = Resx.No;
                    }
                    else
                    {
                        eval = Resx.Yes;
                    }

                    string eval1 = "";
                    if (dtEmployeeMovements.Rows[i]["closedToEmployees"].ToString() == "False")
                    {
                        eval1 = Resx.No;
                    }
                    else
                    {
                        eval1 = Resx.Yes;
                    }

                    tbl.Rows.Add(dtEmployeeMovements.Rows[i]["day"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov1"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov2"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov3"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov4"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov5"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov6"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov7"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov8"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov9"].ToString(),
                     dtEmployeeMovements.Rows[i]["mov10"].ToString(),
                     dtEmployeeMovements.Rows[i]["sheduleName"].ToString(),
                     dtEmployeeMovements.Rows[i]["totHoursScales"].ToString(),
                     dtEmployeeMovements.Rows[i]["nHorasEfe"].ToString(),
                     dtEmployeeMovements.Rows[i]["justFunc"].ToString(),
                     dtEmployeeMovements.Rows[i]["terminal"].ToString(),
                     eval,
                     eval1);
                }

                wb.Worksheets.Add(tbl, Resx.EditMovements);
                // Column widths are fitted to their content on the single sheet just added.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {
                    // The download link is built from PortalUrl plus the same relative folder the
                    // file was saved to, and it opens only if the file exists.
                    string path_ = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + path_ + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    /// <summary>
    /// Validates the month for employees by calling CloseToEmployees(true).
    /// </summary>
    protected void ASPxButtonValidToEmployees_Click(object sender, EventArgs e)
    {
        CloseToEmployees(true);
    }

    /// <summary>
    /// Removes employee-level validation by calling CloseToEmployees(false).
    /// </summary>
    protected void ASPxButtonInvalidToEmployees_Click(object sender, EventArgs e)
    {
        CloseToEmployees(false);
    }

    /// <summary>
    /// Sets or clears the closedToEmployees state for the focused employee over the selected month,
    /// up to the end of yesterday at most.
    /// </summary>
    private void CloseToEmployees(bool state)
    {
        try
        {
            if (TreeDeps.FocusedNode == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", string.Empty);
                return;
            }

            string emp = TreeDeps.FocusedNode.Key;
            // Same range as ButtonValidar_Click: from the first of the month to its last second,
            // moved back to yesterday at 23:59:59 for the current month.
            DateTime dateBf = new DateTime(Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text), ASPxComboBoxMonth.SelectedIndex + 1, 1);
            DateTime dateAf = dateBf.AddMonths(1).AddSeconds(-1);
            if (dateAf > DateTime.Now)
            {
                dateAf = DateTime.Now.Date.AddSeconds(-1);
            }

            // Only the employee-level state changes; the closed state and the movements stay as
            // they are.
            TimeTrackLogic.Logic.DbMethods.UpdateWorkResumeClosedToEmployeesStateByDate(emp, state, dateBf, dateAf);
            // Both outcomes use the "Success" alert type, with the validated or not-validated
            // message chosen by state.
            ShowAlertBox(state ? Resx.LeafValidated : Resx.LeafNotValidated, "Success", string.Empty);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    #endregion
}
