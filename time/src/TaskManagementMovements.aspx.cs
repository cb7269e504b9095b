/*
 * Shows one employee's recorded task movements for one month, with one grid row per calendar day
 * holding up to ten "time - task" entries. Page_Load checks the session, the licence module and
 * the user's functions. On first load it picks the employee and month from a handover left by the
 * work-resume page, the last viewed selection, an emp query parameter, or the tree and combo
 * boxes, then calls LoadData. LoadData caches its table in dtTaskManagementMovements, which later
 * postbacks rebind and the Excel export reads. With OnlyIsData set, the logged employee replaces
 * the tree selection throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Drawing;
using DevExpress.XtraPrinting;
using DataLayer;
using time.track.utils;
using System.IO;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;
using System.Data;
using time.track.logic;
using System.Windows.Forms;
using DevExpress.Data;
using ClosedXML.Excel;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;


public partial class TaskManagement_TaskManagementMovements : BasePage
{
    /// <summary>
    /// Found inside the ddNodes dropdown template on each request. Its focused node key is the
    /// selected employee or department id, which every handler reads.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without the session logic object nothing below can run, so the user is sent to login
        // with the current path to come back to.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }

        // Bound on every request, postbacks included, so FocusedNode is available before any click
        // handler reads it.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Captions are set before the licence and permission checks, so they are in place even
        // when those checks end the load early.
        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Lacking the add permission only hides New. Editing is governed separately by the Editar
        // column check in loadLanguageResources.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateAddMoviment))
        {
            ASPxButtonNew.Visible = false;
        }

        EditTask = true;

        // First load only: audit entry, access log and choice of the starting selection. Postbacks
        // and callbacks go to the else branch and rebind the cached table.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // Each language gets the "ViewPage" template filled with that language's
            // "EditMovements" page name, and all four go into one audit entry.
            string msgshtml = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("EditMovements", "PT"));
            string msgENhtml = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("EditMovements", "EN"));
            string msgFRhtml = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("EditMovements", "FR"));
            string msgEShtml = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("EditMovements", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgshtml, msgENhtml, msgFRhtml, msgEShtml, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Cleared so that if LoadData returns early (no focused node) later postbacks find
            // nothing to rebind, not an earlier table.
            dtTaskManagementMovements = null;
            string Emp = "0";
            int Month = 0;
            int Year = 0;

            // The idEmployee/date parameters are written into the same *WorkRes handover values
            // that Buttonback_Click fills, so both entry routes are consumed by the block below. A
            // date in March gives monthWorkRes 3.
            if (!OnlyIsData &&
                Request.QueryString["idEmployee"] != null &&
                Request.QueryString["date"] != null)
            {
                idEmpWorkRes = Request.QueryString["idEmployee"].ToString();
                idDepWorkRes = Oids.oidDepartment;
                DateTime date = Convert.ToDateTime(Request.QueryString["date"]);
                monthWorkRes = date.Month;
                yearWorkRes = date.Year;
            }

            // emp, month and year default to "0", 0, 0. An Emp still "0" later falls through to
            // the tree and combo path.
            if (Request.QueryString["emp"] != null)
            {
                Emp = Request.QueryString["emp"].ToString();
            }
            if (Request.QueryString["month"] != null)
            {
                Month = Convert.ToInt32(Request.QueryString["month"]);
            }
            if (Request.QueryString["year"] != null)
            {
                Year = Convert.ToInt32(Request.QueryString["year"]);
            }

            // The combo items must exist before the code below sets their SelectedIndex.
            LoadInitialData();
            ASPxButtonBack.Visible = false;

            try
            {
                // Consumes the handover: copies the stored employee, month and year, then resets
                // them so a later load does not apply them again. Month is 1-based, so month 3
                // selects combo index 2.
                if (Emp == "0" &&
                    idEmpWorkRes != null &&
                    idEmpWorkRes != "0")
                {
                    Emp = idEmpWorkRes;

                    idEmpWorkRes = "0";
                    Month = monthWorkRes;
                    monthWorkRes = 0;
                    Year = yearWorkRes;
                    yearWorkRes = 0;
                    idDepWorkRes = "0";

                    ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(Year.ToString());
                    ASPxComboBoxMonth.SelectedIndex = (Month - 1);
                    buildTaskManagement(this.loggedEmployeeEmployees.Copy());
                    SetFocusedNode(TreeDeps, Emp);
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }

            // Order of choice: self-service, then a selection left by an earlier LoadData, then a
            // managed emp parameter, then the tree focus. Because the earlier-selection branch
            // comes first, it wins over an Emp taken from the handover above.
            if (OnlyIsData)
            {
                int Year2 = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
                int Month2 = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);
                LoadData(this.loggedIdEmployees, Year2, Month2);
            }
            else if (idEmployeeTaskManagementMovements != null)
            {
                ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(yearTaskManagementMovements.ToString());
                ASPxComboBoxMonth.SelectedIndex = (monthTaskManagementMovements - 1);
                SetFocusedNode(TreeDeps, idEmployeeTaskManagementMovements);

                LoadData(idEmployeeTaskManagementMovements, yearTaskManagementMovements, monthTaskManagementMovements);
            }
            else if (Emp != "0" && IsManagedEmployee(Emp))
            {
                buildTaskManagement(this.loggedEmployeeEmployees.Copy());
                SetFocusedNode(TreeDeps, Emp);
                LoadData(Emp, Year, Month);
            }
            else
            {
                // "0" tells LoadData to read the employee from the tree and the period from the
                // combo boxes.
                LoadData("0", 0, 0);
            }

            // After a fresh load no row should look expanded or selected.
            this.ASPxGridView1.DetailRows.CollapseAllRows();
            this.ASPxGridView1.FocusedRowIndex = -1;
        }
        else
        {
            // Rebinding the cached table keeps grid paging and grouping working across callbacks
            // without querying again.
            if (dtTaskManagementMovements != null)
            {
                ASPxGridView1.DataSource = dtTaskManagementMovements;
                ASPxGridView1.DataBind();
            }
        }
    }

    /// <summary>
    /// Sets labels, pager texts and column captions from Resx after setLanguageFromSelect. Columns
    /// are matched by Name rather than position. Every column is cast to GridViewDataTextColumn, so
    /// each grid column must be of that type.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        // titulos/cabeçalho
        this.Label28.Text = Resources.Localization.Resx.Movements;

        this.ASPxLabel6.Text = Resources.Localization.Resx.Employee + ":";
        this.ASPxLabelYear.Text = Resources.Localization.Resx.Year + ":";
        this.ASPxLabelMonth.Text = Resources.Localization.Resx.Month + ":";
        this.ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;
        ASPxButtonBack.Text = Resources.Localization.Resx.Return;

        this.ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
        this.ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;

        ((DevExpress.Web.SettingsLoadingPanel)this.ASPxGridView1.SettingsLoadingPanel).Text = Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Pages02Days;
        ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;
        ASPxButtonNew.Text = Resources.Localization.Resx.New;

        // textMoviments is protected so the markup can read it. The "Movimentos" initializer is
        // replaced here on every load.
        textMoviments = Resources.Localization.Resx.Movements;

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("day"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Day;
            }
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("sheduleName"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.ShiftSchedule;
            }
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("totHoursScales"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.ExpectedHours;
            }
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("nHorasEfe"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.EffectiveHours;
            }
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("justFunc"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Info;
            }
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("terminal"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Device;
            }
            if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Editar"))
            {
                ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Edit;
                // Without the edit-movement function the whole Edit column is hidden, so
                // ImageButtonEditPanel_Command cannot be reached from the grid.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateEditMoviment))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// The year list comes from Parameters.Years and defaults to its eleventh entry, so which year
    /// that is depends on the order of that list. The month defaults to the current month, at index
    /// month minus one.
    /// </summary>
    private void LoadInitialData()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        ASPxComboBoxYear.SelectedIndex = 10;

        ASPxComboBoxMonth.Items.Clear();
        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

        LoadDepartments();
    }

    /// <summary>
    /// Turns employee rows into an id/name table. A name is number, then initials when longer than
    /// one character, then name. Number 12, initials "AB", name "N" gives "12 - AB - N". Initials
    /// "A" gives "12 - N". Errors are logged, not thrown.
    /// </summary>
    private void buildTaskManagement(DataTable dtTaskManagement)
    {
        try
        {
            DataTable dtEmployees = new DataTable();
            dtEmployees.Columns.Add("idTaskManagement", typeof(string));
            dtEmployees.Columns.Add("name", typeof(string));

            if (dtTaskManagement != null)
            {
                for (int i = 0; i < dtTaskManagement.Rows.Count; i++)
                {
                    string name = dtTaskManagement.Rows[i]["number"].ToString();
                    if (dtTaskManagement.Rows[i]["initials"].ToString().Length > 1)
                    {
                        name = name + " - " + dtTaskManagement.Rows[i]["initials"].ToString();
                    }
                    name = name + " - " + dtTaskManagement.Rows[i]["name"].ToString();

                    // When the source has no idEmployees column, indexing it throws and the row is
                    // added with the id column instead. IsManagedEmployee follows the same
                    // fallback.
                    try
                    {
                        dtEmployees.Rows.Add(dtTaskManagement.Rows[i]["idEmployees"], name);
                    }
                    catch (Exception)
                    {
                        dtEmployees.Rows.Add(dtTaskManagement.Rows[i]["id"], name);
                    }
                }
            }

            // Self-service fallback: with no rows from the given table, the logged employee's own
            // row is used, keyed by idTaskManagement.
            if (dtEmployees.Rows.Count == 0 && OnlyIsData && loggedEmployeeDataTable != null)
            {
                for (int i = 0; i < loggedEmployeeDataTable.Rows.Count; i++)
                {
                    string name = loggedEmployeeDataTable.Rows[i]["number"].ToString();
                    if (loggedEmployeeDataTable.Rows[i]["initials"].ToString().Length > 1)
                    {
                        name = name + " - " + loggedEmployeeDataTable.Rows[i]["initials"].ToString();
                    }
                    name = name + " - " + loggedEmployeeDataTable.Rows[i]["name"].ToString();

                    dtEmployees.Rows.Add(loggedEmployeeDataTable.Rows[i]["idTaskManagement"], name);
                }
            }
        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("", e);
        }
    }

    /// <summary>
    /// Records an audit entry naming the selected tree text, month and year in four languages
    /// before reloading.
    /// </summary>
    protected void ButtonConsult_Click(object sender, EventArgs e)
    {
        string msgshtml = string.Format(Shared.Rm_GetString("ConsultEditMovements", "PT"), Shared.Rm_GetString("EditMovements", "PT"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        string msgENhtml = string.Format(Shared.Rm_GetString("ConsultEditMovements", "EN"), Shared.Rm_GetString("EditMovements", "EN"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        string msgFRhtml = string.Format(Shared.Rm_GetString("ConsultEditMovements", "FR"), Shared.Rm_GetString("EditMovements", "FR"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        string msgEShtml = string.Format(Shared.Rm_GetString("ConsultEditMovements", "ES"), Shared.Rm_GetString("EditMovements", "ES"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgshtml, msgENhtml, msgFRhtml, msgEShtml, loggedIdUser, "Portal");

        refreshData();
    }

    protected void ButtonRecalc_Click(object sender, EventArgs e)
    {
        refreshData();
    }

    /// <summary>
    /// Returns silently without the update function. Outside self-service the focused tree node
    /// must be an employee. A key found among loggedEmployeeDepartments' idDepartment values is a
    /// department node, so the text is cleared and the user is told to pick an employee.
    /// </summary>
    public void refreshData()
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
        {
            return;
        }
        if (!OnlyIsData)
        {
            if (TreeDeps.FocusedNode == null)
            {
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                return;
            }

            if (loggedEmployeeDepartments.Select("idDepartment = '" + TreeDeps.FocusedNode.Key + "'").Length > 0)
            {
                ddNodes.Text = "";
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                return;
            }
        }

        // Self-service may not look at a month that has not started. Next month's first day lies
        // in the future and is refused, while the current month passes because its first day has
        // already arrived.
        if (OnlyIsData)
        {
            int Year1 = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
            int Month1 = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);

            if (DateTime.Now < new DateTime(Year1, Month1, 1))
            {
                ShowAlertBox(Resources.Localization.Resx.YouCanOnlyViewDataForMonthsAlreadyPassed, "Error", "");
                return;
            }

            LoadData(this.loggedIdEmployees, Year1, Month1);
        }
        else
        {
            LoadData("0", 0, 0);
        }

        this.ASPxGridView1.DetailRows.CollapseAllRows();
        this.ASPxGridView1.FocusedRowIndex = -1;
    }

    /// <summary>
    /// Emp "0" means take the employee from the tree and the period from the combos, and it returns
    /// quietly when no node is focused. Other values use the arguments as given. On any exception
    /// the cache and grid are cleared and an alert is shown.
    /// </summary>
    private void LoadData(string Emp, int Year, int Month)
    {
        try
        {
            DataTable newData = CreateTable();

            // Variaveis auxiliares
            string[] aux = new string[10];

            string idEmployee = "0";
            int iYear = 0;
            int iMonth = 0;

            if (Emp == "0")
            {
                if (this.TreeDeps.FocusedNode == null)
                {
                    return;
                }

                idEmployee = TreeDeps.FocusedNode.Key;
                iYear = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
                iMonth = ASPxComboBoxMonth.SelectedIndex + 1;
            }
            else
            {
                idEmployee = Emp;
                iYear = Year;
                iMonth = Month;
            }

            // Stored before the query, so a load that fails after this point still counts as the
            // last selection for Page_Load.
            yearTaskManagementMovements = iYear;
            monthTaskManagementMovements = iMonth;
            idEmployeeTaskManagementMovements = idEmployee;

            // Datas inicio e fim do período
            DateTime initialDate = new DateTime(iYear, iMonth, 1, 0, 0, 0);
            // One second before the next month starts, so in a 30-day month the range ends on day
            // 30 at 23:59:59.
            DateTime finalDate = initialDate.AddMonths(1).AddSeconds(-1);

            // Obter os movimentos deste funcionário no mês escolhido
            DataTable dtMovs = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, initialDate, finalDate);

            // The grid always gets one row per calendar day, including days with no movements,
            // whose slots stay empty.
            int NumberDaysInMonth = DateTime.DaysInMonth(iYear, iMonth);

            for (int i = 0; i < NumberDaysInMonth; i++)
            {
                // A fresh array each day stops the previous day's entries from showing in slots
                // the current day does not fill.
                aux = new string[10];

                // The per-day filter compares dates as "yyyy-MM-dd HH:mm:ss" text spanning
                // 00:00:00 to 23:59:59, so each movement lands in its own day.
                DataRow[] movs = dtMovs.Select("date >= '" + new DateTime(iYear, iMonth, i + 1, 0, 0, 0).ToString("yyyy-MM-dd HH:mm:ss") + "' AND date <= '" + new DateTime(iYear, iMonth, i + 1, 23, 59, 59).ToString("yyyy-MM-dd HH:mm:ss") + "'");

                // Only the first ten movements of a day, in dtMovs order, are kept, because the
                // table has ten movement columns.
                for (int j = 0; j < movs.Length && j < aux.Length; j++)
                {
                    // A movement at 08:30 on task "Setup" becomes "08:30 - Setup". A missing task
                    // name leaves just "08:30 - ".
                    aux[j] = Convert.ToDateTime(movs[j]["date"]).ToString("HH:mm") + " - " + movs[j]["taskName"]?.ToString();
                }

                // Values follow CreateTable's column order: a zero-based id, the 1-based day as
                // text, then mov1 to mov10.
                newData.Rows.Add(
                     i,
                     (i + 1).ToString(),
                     aux[0],
                     aux[1],
                     aux[2],
                     aux[3],
                     aux[4],
                     aux[5],
                     aux[6],
                     aux[7],
                     aux[8],
                     aux[9]
                     );
            }

            dtTaskManagementMovements = newData;
            ASPxGridView1.DataSource = newData;
            ASPxGridView1.DataBind();
        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("Error loadData TaskManagementMovements: " + e.Message, e);
            dtTaskManagementMovements = null;
            ASPxGridView1.DataSource = null;
            ASPxGridView1.DataBind();
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// Column order here must match the positional Rows.Add in LoadData. The Excel export reads day
    /// and mov1 to mov10 by name.
    /// </summary>
    private DataTable CreateTable()
    {
        DataTable dt = new DataTable()
        {
            Columns = {
                {"id",typeof(int) },
                { "day", typeof(string) },
                { "mov1", typeof(string) },
                { "mov2", typeof(string) },
                { "mov3", typeof(string) },
                { "mov4", typeof(string) },
                { "mov5", typeof(string) },
                { "mov6", typeof(string) },
                { "mov7", typeof(string) },
                { "mov8", typeof(string) },
                { "mov9", typeof(string) },
                { "mov10", typeof(string)}
            }
        };
        return dt;
    }

    /// <summary>
    /// Uses idEmployees when the table has it, otherwise id, and compares ids as exact strings. A
    /// null table or missing column gives false.
    /// </summary>
    private bool IsManagedEmployee(string idEmployee)
    {
        DataTable dt = this.loggedEmployeeEmployees;
        if (dt == null) return false;
        string col = dt.Columns.Contains("idEmployees") ? "idEmployees" : "id";
        if (!dt.Columns.Contains(col)) return false;
        foreach (DataRow r in dt.Rows)
        {
            if (r[col].ToString() == idEmployee) return true;
        }
        return false;
    }

    protected string textMoviments = "Movimentos";

    /// <summary>
    /// Returns base.Master cast to MasterPage, so the cast throws if the page's master is not of
    /// that type.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    protected void ASPxComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// "Total" rows get white centred text on dark gray. For day rows the weekend, holiday/vacation
    /// and error colours are applied in that order. Any exception is logged and the row keeps the
    /// styles already set.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        // Confirmar as linhas que são dias e não reultados
        try
        {
            if (e.KeyValue != null)
            {
                if (e.GetValue("day").ToString() == "Total")
                {
                    for (int i = 0; i < e.Row.Cells.Count; i++)
                    {
                        e.Row.Cells[i].Style.Add("color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White));
                        e.Row.Cells[i].Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.DarkGray));
                        e.Row.Cells[i].Style.Add("text-align", "center");
                    }
                }
                else
                {
                    // Formatação dia/mês
                    int day = 0;
                    bool hasError = false;
                    bool isHoliday = false;
                    bool hasVacations = false;
                    // Values are read in order, and the first one that fails leaves it and the
                    // rest at 0 or false.
                    try
                    {
                        day = Convert.ToInt32(e.GetValue("day"));
                        hasError = Convert.ToBoolean(e.GetValue("hasError"));
                        isHoliday = Convert.ToBoolean(e.GetValue("isHoliday"));
                        hasVacations = Convert.ToBoolean(e.GetValue("hasVacations"));
                    }
                    catch (Exception ex)
                    {

                    }

                    if (e.Row.Cells.Count > 2)
                    {
                        int iMonth = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);
                        int iYear = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);

                        int daysInCurrentMonth = DateTime.DaysInMonth(iYear, iMonth);

                        // Only the upper bound is checked. If day stayed 0, the DateTime
                        // constructor throws and the outer catch logs it.
                        if (day <= daysInCurrentMonth)
                        {

                            DateTime data = new DateTime(iYear, iMonth, day);
                            if (data.DayOfWeek.ToString().Equals("Saturday") || data.DayOfWeek.ToString().Equals("Sunday"))
                            {
                                for (int i = 0; i < e.Row.Cells.Count; i++)
                                {
                                    e.Row.Cells[i].Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.LightGray));
                                }
                            }

                            if ((isHoliday || hasVacations))
                            {
                                for (int i = 0; i < e.Row.Cells.Count; i++)
                                {
                                    e.Row.Cells[i].Style.Add("background-color", "#E6E6E6");
                                }
                            }

                            if (hasError)
                            {
                                for (int i = 0; i < e.Row.Cells.Count; i++)
                                {
                                    e.Row.Cells[i].Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Windows.Forms.ControlPaint.Light(Color.Red)));
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Same employee checks as refreshData. It then stores employee, month, year and department in
    /// the *WorkRes values that Page_Load reads on return and redirects to the work resume page.
    /// The department stays "0" when getEmployee returns no row.
    /// </summary>
    protected void Buttonback_Click(object sender, EventArgs e)
    {
        if (this.TreeDeps.FocusedNode == null)
        {
            ShowAlertBox(Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
            return;
        }

        if (loggedEmployeeDepartments.Select("idDepartment = '" + TreeDeps.FocusedNode.Key + "'").Length > 0)
        {
            ddNodes.Text = "";
            ShowAlertBox(Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
            return;
        }

        try
        {
            string idEmployee = "0";

            idEmployee = TreeDeps.FocusedNode.Key;

            DataTable emp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
            string idDepa = "0";
            if (emp != null && emp.Rows.Count > 0)
            {
                idDepa = emp.Rows[0]["idDepartment"].ToString();
            }

            idEmpWorkRes = idEmployee;
            monthWorkRes = ASPxComboBoxMonth.SelectedIndex + 1;
            yearWorkRes = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
            idDepWorkRes = idDepa;

            this.Page.Response.Redirect("../TaskManagement/EmployeeWorkResume.aspx");
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }

    }

    /// <summary>
    /// Runs after all binding, clearing focus once more on the first load.
    /// </summary>
    protected void ASPxGridView1_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ASPxGridView1.FocusedRowIndex = -1;
        }
    }
    /// <summary>
    /// Picks the logged employee in self-service or the checked tree employee, stores it with the
    /// current time in idEmployeeEdit/dateEmployeeEdit, and asks the client to run showPanelNew.
    /// </summary>
    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        try
        {
            string empId = "";

            if (OnlyIsData)
            {
                empId = loggedIdEmployees;
            }
            else
            {

                if (TreeDeps.FocusedNode == null)
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }

                if (loggedEmployeeDepartments.Select("idDepartment = '" + TreeDeps.FocusedNode.Key + "'").Length > 0)
                {
                    ddNodes.Text = "";
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }

                empId = TreeDeps.FocusedNode.Key;
            }

            idEmployeeEdit = empId;
            dateEmployeeEdit = DateTime.Now;

            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// CommandArgument is the row's day number, and "Total" rows are ignored. Year value Y, month
    /// index 2 and argument "15" give "Y-3-15", which Convert.ToDateTime parses. Outside
    /// self-service a missing tree focus throws and is only logged.
    /// </summary>
    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string Day = e.CommandArgument.ToString();

            if (Day != "Total")
            {
                string idEmployee = "";

                if (OnlyIsData)
                {
                    idEmployee = loggedIdEmployees;
                }
                else
                {
                    idEmployee = this.TreeDeps.FocusedNode.Key;
                }

                string data = ASPxComboBoxYear.SelectedItem.Value?.ToString() + "-" + (ASPxComboBoxMonth.SelectedIndex + 1).ToString() + "-" + Day;

                idEmployeeEdit = idEmployee;
                dateEmployeeEdit = Convert.ToDateTime(data);

                ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Exports the cached table, not a new query, and does nothing when it is empty. The id column
    /// is dropped, and mov1 to mov10 become R1 to R10 under a localized day column.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtTaskManagementMovements != null && dtTaskManagementMovements.Rows.Count > 0)
            {
                string basePath = Server.MapPath("~");
                // MapPath may return the root with or without a trailing backslash, so one is
                // added before folders are appended.
                if (!basePath.EndsWith("\\"))
                {
                    basePath += "\\";
                }

                string downloadPath = basePath + "Downloads\\Excel";
                // The timestamp plus a GUID keeps simultaneous exports from overwriting each
                // other. The Downloads\Excel folder must exist or SaveAs throws and the error is
                // only logged.
                string fileName = downloadPath + "\\" + Resources.Localization.Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (var workbook = new XLWorkbook())
                {
                DataTable dtExport = new DataTable();
                dtExport.Columns.Add(Resources.Localization.Resx.Day, typeof(string));
                dtExport.Columns.Add("R1", typeof(string));
                dtExport.Columns.Add("R2", typeof(string));
                dtExport.Columns.Add("R3", typeof(string));
                dtExport.Columns.Add("R4", typeof(string));
                dtExport.Columns.Add("R5", typeof(string));
                dtExport.Columns.Add("R6", typeof(string));
                dtExport.Columns.Add("R7", typeof(string));
                dtExport.Columns.Add("R8", typeof(string));
                dtExport.Columns.Add("R9", typeof(string));
                dtExport.Columns.Add("R10", typeof(string));

                for (int i=0;i<dtTaskManagementMovements.Rows.Count;i++)
                {
                    dtExport.Rows.Add(dtTaskManagementMovements.Rows[i]["day"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov1"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov2"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov3"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov4"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov5"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov6"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov7"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov8"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov9"].ToString(),
                        dtTaskManagementMovements.Rows[i]["mov10"].ToString());
                }

                workbook.Worksheets.Add(dtExport, Resources.Localization.Resx.Movements);

                // Widens each column to fit its longest text so entries are not cut off when
                // opened.
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(fileName);
                }

                FileInfo info = new FileInfo(fileName);
                // The browser is pointed at the file's portal URL only if the save actually
                // produced it.
                if (info.Exists)
                {
                    string URLString = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + info.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + URLString + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
}
