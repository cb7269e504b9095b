/*
 * Shows a monthly summary of expected, worked and extra hours for employees, either for the
 * logged-in employee alone or for employees picked in a department tree. Page_Load checks the
 * session and the user's permission, then binds the tree. On the first request it also writes an
 * audit entry, fills the month and year lists and restores a selection left by the details button.
 * Consulting, through the button or a change of month or year, runs refreshDataView, which has
 * GetTable query each employee's days, add up their durations and format them as hours and
 * minutes. GetTable stores the result in dtWorkResume, which postbacks rebind from and the Excel
 * export reads. ImageButtonDetails_Command fills idEmpWorkRes, idDepWorkRes, monthWorkRes and
 * yearWorkRes before redirecting, and Page_Load reads them back and resets them when the user
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.DirectoryServices.AccountManagement;
using time.track.logic;
using time.track.utils;
using DevExpress.Web;
using DevExpress.Web.Data;

/// <summary>
/// Code-behind for the month summary page; dtWorkResume, the tree data and the WorkRes navigation
/// values it reads and writes are not declared here, so they come from BasePage.
/// </summary>
public class EmployeeWorkResume : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not filled in by the page itself: the tree sits inside the ddNodes dropdown, so Page_Load
    /// finds it by ID on each request.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    #region CORE

    /// <summary>
    /// Hides the base Master property and casts the page's master to MasterPage; a master page of
    /// any other type makes this cast throw.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    #region Constructor

    public EmployeeWorkResume() { }

    #endregion

    #region Control Events

    /// <summary>
    /// Handlers are attached before base.OnInit, so Page_Load is already subscribed when the Load
    /// event fires.
    /// </summary>
    override protected void OnInit(EventArgs e)
    {
        this.InitializeComponent();
        base.OnInit(e);
    }
    /// <summary>
    /// Subscribes Page_Load and the grid's display-text handler; CustomColumnDisplayText needs the
    /// subscription before the grid renders.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
        this.ASPxGridView1.CustomColumnDisplayText += new ASPxGridViewColumnDisplayTextEventHandler(this.GridView_CustomColumnDisplayText);
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session, and the return stops the rest of
        // the load after the redirect call.
        if (this.TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // Labels are localized before the permission check, so the alert for a refused user
        // already uses the chosen language.
        loadLanguageResources();

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMonthResume))
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", this.HomeUrl); return;
        }

        // A new page instance is built for each request, so in practice this lookup runs every
        // time.
        if (this.TreeDeps == null)
        {
            this.TreeDeps = this.ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }


        // The tree is bound on every request, not only the first, so the selected nodes can be
        // read when a postback event such as the consult button runs.
        this.TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        // Forces the tree list to automatically bind its data.
        this.TreeDeps.DataBind();

        // Everything in this block runs only on the first GET, not on postbacks or callbacks.
        if (!IsCallback && !IsPostBack)
        {
            // Expands all nodes at initialization.

            this.TreeDeps.ExpandAll();

            // The same "ViewPage" message is built in four languages with the localized page title
            // as its argument, because addSystemAudit takes one text per language.
            String formatMessage1 = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("MonthSummary", "PT"));
            String formatMessage2 = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("MonthSummary", "EN"));
            String formatMessage3 = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("MonthSummary", "FR"));
            String formatMessage4 = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("MonthSummary", "ES"));

            this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, formatMessage1, formatMessage2, formatMessage3, formatMessage4, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Clears any previous result, so the postback rebind below shows nothing until a new
            // consult runs GetTable.
            dtWorkResume = null;

            // The months must be filled before the stored month index is applied in the restore
            // block below.
            BuildMonthComboBox();

            InitData();

            this.ASPxComboBoxYear.Items.Clear();
            this.ASPxComboBoxYear.Items.AddRange(this.TimeTrackLogic.Logic.Parameters.Years);
            // The year list must be filled before the restore block, which looks the stored year
            // up by its text with IndexOfText.
            this.ASPxComboBoxYear.SelectedIndex = 10;

            try
            {
                // Restores the filters used before the details button redirected away; "0" marks
                // values already used, and all four are reset here so only the first return
                // applies them.
                if (idEmpWorkRes != null)
                {
                    if (idEmpWorkRes != "0")
                    {
                        idDepSelected = this.idDepWorkRes.ToString();
                        idDepWorkRes = "0";
                        idEmpWorkRes = "0";
                        // monthWorkRes holds a 1-based month, so month 3 selects index 2.
                        ASPxComboBoxMonth.SelectedIndex = monthWorkRes - 1;
                        ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfText(yearWorkRes.ToString());
                        monthWorkRes = 0;
                        yearWorkRes = 0;
                    }

                }
            }
            catch
            {
            }
            // Runs after idDepSelected may have been set by the restore block.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

        }
        // The grid keeps no data between requests, so every postback after a consult rebinds it
        // from the stored table; KeyFieldName matches the primary key GetTable sets.
        if (IsPostBack && dtWorkResume != null)
        {
            // Bind a data source to the grid
            ASPxGridView1.KeyFieldName = "idEmployee";
            ASPxGridView1.DataSource = dtWorkResume;

            // Bind the grid to fill the columns with data.
            ASPxGridView1.DataBind();
        }

    }
    #endregion

    #endregion

    #region Load language resources
    /// <summary>
    /// Procedure that sets the language and calls for the language resources loading
    /// </summary>
    private void loadLanguageResources()
    {
        //calls the  language resources loading
        setLanguageFromSelect();
        //Set the page titles
        this.Label28.Text = time.track.logic.Resources.Localization.Resx.MonthSummary;

        //labels
        this.ASPxLabelDepartamento.Text = time.track.logic.Resources.Localization.Resx.Department + ":";
        // Captions follow the language chosen by setLanguageFromSelect just above.
        this.ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
        this.ASPxLabel000.Text = time.track.logic.Resources.Localization.Resx.Month + ":";

        //buttons
        this.ASPxButtonConsult.Text = time.track.logic.Resources.Localization.Resx.Consult;

        //Table Headers and grid config
        this.ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        this.ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        this.ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        this.ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        this.ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        this.ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;
        this.ASPxGridView1.Images.DetailCollapsedButton.AlternateText = time.track.logic.Resources.Localization.Resx.SeeDetails;
        // Every column is cast to GridViewDataTextColumn, so a column of any other type in the
        // grid makes this loop throw. Data columns are matched by FieldName, and the later ones by
        // Name.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((DevExpress.Web.GridViewDataColumn)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).FieldName.Equals("SeeDetails"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.SeeDetails;
            }
            if (((DevExpress.Web.GridViewDataColumn)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).FieldName.Equals("emplName"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Name;
            }
            if (((DevExpress.Web.GridViewDataColumn)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).FieldName.Equals("minWorkHours"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.HExpected;
            }
            if (((DevExpress.Web.GridViewDataColumn)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).FieldName.Equals("efectiveWorkHours"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.PerformedH;
            }
            if (((DevExpress.Web.GridViewDataColumn)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).FieldName.Equals("extraHours"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.HExtra;

                // If the parameters cannot be read, the exception is swallowed and the extra-hours
                // column stays visible.
                try
                {
                    if (this.TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHideExtraHours)
                    {
                        ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Visible = false;
                    }
                }
                catch { }
            }
            if (((DevExpress.Web.GridViewDataColumn)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).FieldName.Equals("saldoHoras"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Diference;
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).ToolTip = time.track.logic.Resources.Localization.Resx.HoursOfBalanceExceedsBetweenHWorkedAndHExpected;

            }
            // These columns are matched by their Name, not by a bound field, because their
            // FieldName can differ from the key used here.
            if (((DevExpress.Web.WebColumnBase)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).Name.Equals("bolsa"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.BagH;
            }
            if (((DevExpress.Web.WebColumnBase)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).Name.Equals("ignored"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.HIgnored;
            }
            if (((DevExpress.Web.WebColumnBase)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).Name.Equals("hComp"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.HComp;
            }
            if (((DevExpress.Web.WebColumnBase)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).Name.Equals("Validate"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Validated;
            }
            if (((DevExpress.Web.WebColumnBase)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).Name.Equals("Approved"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Approved;
            }
            if (((DevExpress.Web.WebColumnBase)((GridViewDataTextColumn)ASPxGridView1.Columns[i])).Name.Equals("Aprovar"))
            {
                ((DevExpress.Web.WebColumnBase)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Approve;
            }
        }
    }
    /// <summary>
    /// Procedure that initializes the grid data loading
    /// </summary>
    private void InitData()
    {
        // In OnlyIsData mode GetTable reads only loggedIdEmployees, so the department selector and
        // its label are hidden.
        if (this.OnlyIsData)
        {
            this.TreeDeps.Visible = false;
            this.ASPxLabelDepartamento.Visible = false;
            this.ddNodes.Visible = false;
        }
        else
        {
            this.TreeDeps.Visible = true;
            this.ASPxLabelDepartamento.Visible = true;
            this.ddNodes.Visible = true;
        }
    }
    #endregion

    #region Form methods
    /// <summary>
    /// Method to load work movements from employee, converting time stamps to employee hours of work
    /// </summary>
    private DataTable GetTable()
    {

        // Reset on every query. ListEmployeesSelected ends up holding every permitted selected
        // employee, including those with no rows for the month.
        ListEmployeesSelected = new List<string>();
        movs = new DataTable();

        // Hours are stored as preformatted H:mm strings, not numbers, so the grid and the export
        // show them as text. app, val and preApp are booleans, and Aprovar is left empty by every
        // row added here.
        DataTable WorkResume = new DataTable();
        WorkResume.Columns.Add("idEmployee", typeof(string));
        WorkResume.Columns.Add("emplName", typeof(string));
        WorkResume.Columns.Add("minWorkHours", typeof(string));
        WorkResume.Columns.Add("efectiveWorkHours", typeof(string));
        WorkResume.Columns.Add("extraHours", typeof(string));
        WorkResume.Columns.Add("saldoHoras", typeof(string));
        WorkResume.Columns.Add("bolsa", typeof(string));
        WorkResume.Columns.Add("ignored", typeof(string));
        WorkResume.Columns.Add("lateTime", typeof(string));
        WorkResume.Columns.Add("hComp", typeof(string));
        WorkResume.Columns.Add("app", typeof(Boolean));
        WorkResume.Columns.Add("val", typeof(Boolean));
        WorkResume.Columns.Add("preApp", typeof(Boolean));
        WorkResume.Columns.Add("Aprovar", typeof(string));

        String timeInit;
        String timeWork, SaldoHorasr, timpoExtra;

        // The month list is 0-based, so index 3 with the chosen year gives day 1 of the fourth
        // month at midnight.
        DateTime dtInit = new DateTime(Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text), this.ASPxComboBoxMonth.SelectedIndex + 1, 1);
        // One month ahead minus one day gives the month's last day, for example day 29 for
        // February in a leap year.
        DateTime dtFinal = dtInit.AddMonths(1);
        dtFinal = dtFinal.AddDays(-1);

        dtInit = dtInit.AddHours(-dtInit.Hour);
        dtInit = dtInit.AddMinutes(-dtInit.Minute);
        dtInit = dtInit.AddMinutes(-dtInit.Second);

        dtFinal = dtFinal.AddHours(-dtFinal.Hour);
        dtFinal = dtFinal.AddMinutes(-dtFinal.Minute);
        dtFinal = dtFinal.AddMinutes(-dtFinal.Second);
        // Moving to midnight of the following day lets the next step land on the last second of
        // the month, so the query covers whole days.
        dtFinal = dtFinal.AddDays(1);

        dtFinal = dtFinal.AddSeconds(-1);//retira um segundo para ficar no fim do dia

        String empName = "";
        Boolean closed = false;
        Boolean approved = false;

        // The three DateTime values start at day 1 of year 1 and act as totals: each row adds its
        // time of day, so every full 24 hours moves Day forward by one.
        DateTime ts1 = new DateTime();
        DateTime ts2 = new DateTime();
        DateTime ts4 = new DateTime();
        DataTable Employees;

        // A user limited to their own data gets one row for loggedIdEmployees, and the tree
        // selection is ignored.
        if (this.OnlyIsData)
        {
            String idEmp = loggedIdEmployees;
            Employees = this.TimeTrackLogic.Logic.DbMethods.GetWorkResume(dtInit, dtFinal, idEmp, "", false, false, false, false, false, false);
           
            // With no rows this returns an empty table without changing dtWorkResume and without
            // showing the no-data alert.
            if (Employees == null || Employees.Rows.Count == 0)
            {
                return new DataTable();
            }

            for (int i = 0; i < Employees.Rows.Count; i++)
            {
                // Each duration column must hold something Convert.ToDateTime accepts; only its
                // hour, minute and second are added.
                DateTime auxts1 = Convert.ToDateTime(Employees.Rows[i]["minWorkHours"]);
                ts1 = ts1.AddHours(auxts1.Hour);
                ts1 = ts1.AddMinutes(auxts1.Minute);
                ts1 = ts1.AddSeconds(auxts1.Second);

                DateTime auxts2 = Convert.ToDateTime(Employees.Rows[i]["efectiveWorkHours"]);
                ts2 = ts2.AddHours(auxts2.Hour);
                ts2 = ts2.AddMinutes(auxts2.Minute);
                ts2 = ts2.AddSeconds(auxts2.Second);


                DateTime auxts4 = Convert.ToDateTime(Employees.Rows[i]["extraHours"]);
                ts4 = ts4.AddHours(auxts4.Hour);
                ts4 = ts4.AddMinutes(auxts4.Minute);
                ts4 = ts4.AddSeconds(auxts4.Second);

                // Name and the two flags keep the values of the last row read, so they reflect the
                // month's final day in the result.
                empName = Employees.Rows[i]["emplName"].ToString();

                closed = Convert.ToBoolean(Employees.Rows[i]["closed"]);
                approved = Convert.ToBoolean(Employees.Rows[i]["closed"]);
            }

            //converte de volta as horas em format String H:mm dividindo por 24 para manter os valores acima das 24 H
            timeInit = (ts1.Hour + ((ts1.Day - 1) * 24)).ToString() + ":";
            // Example: three days of 8:00, 8:00 and 9:05 give day 2 at 01:05, which becomes 1 + 24
            // = 25, padded to "25:05".
            if (ts1.Minute < 10) timeInit += "0";
            timeInit += ts1.Minute.ToString();

            timeWork = (ts2.Hour + ((ts2.Day - 1) * 24)).ToString() + ":";
            if (ts2.Minute < 10) timeWork += "0";
            timeWork += ts2.Minute.ToString();
           

            // Extra hours use the same Day and Hour conversion; minutes below 10 get a leading
            // zero.
            timpoExtra = (ts4.Hour + ((ts4.Day - 1) * 24)).ToString() + ":";
            if (ts4.Minute < 10 && ts4.Minute >= 0)
            {
                timpoExtra += "0";
            }
            if (ts4.Minute < 0 && timpoExtra[0] != '-')
            {
                timpoExtra = "-" + timpoExtra + ts4.Minute.ToString();
            }
            else
            {
                timpoExtra += ts4.Minute.ToString();
            }

            // Balance is worked minus expected. Worked 25:30 against expected 24:00 gives "1:30",
            // and worked 22:15 against 24:00 gives "-1:45".
            TimeSpan tmpsaldoHoras = ts2 - ts1;
            SaldoHorasr = ConvertTimeSpanToHour(tmpsaldoHoras);

            // Bag, ignored, late and compensated hours are always empty strings in this summary.
            String Extra = "";
            String bag = "";
            String ignored = "";
            String hComp = "";

            // Values go in column order, so Extra fills lateTime, closed fills app, approved fills
            // val, and preApp is false.
            WorkResume.Rows.Add(idEmp, empName, timeInit, timeWork, timpoExtra, SaldoHorasr, bag, ignored, Extra, hComp, closed, approved, false);
            // The key lets the grid find rows by idEmployee and matches the grid's KeyFieldName.
            WorkResume.PrimaryKey = new DataColumn[] { WorkResume.Columns["idEmployee"] };
            dtWorkResume = WorkResume;
            if (dtWorkResume.Rows.Count == 0)
            {
                this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
            }


            return WorkResume;
        }

        // Each checked tree node is used only if its key appears in loggedEmployeeEmployees, the
        // employees the logged user may see; any other key is skipped.
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in this.TreeDeps.GetSelectedNodes())
        {
            if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key)).Length != 0)
            {
                ListEmployeesSelected.Add(node.Key);

                String idEmp = node.Key;
                Employees = this.TimeTrackLogic.Logic.DbMethods.GetWorkResume(dtInit, dtFinal, idEmp, "", false, false, false, false, false, false);

                // Skipping here leaves the totals untouched, so the next employee still starts
                // from zero.
                if (Employees == null || Employees.Rows.Count == 0)
                {
                    continue;
                }

                // Same accumulation as the single-employee path: each day's durations are added
                // into ts1, ts2 and ts4.
                for (int i = 0; i < Employees.Rows.Count; i++)
                {
                    DateTime auxts1 = Convert.ToDateTime(Employees.Rows[i]["minWorkHours"]);
                    ts1 = ts1.AddHours(auxts1.Hour);
                    ts1 = ts1.AddMinutes(auxts1.Minute);
                    ts1 = ts1.AddSeconds(auxts1.Second);

                    DateTime auxts2 = Convert.ToDateTime(Employees.Rows[i]["efectiveWorkHours"]);
                    ts2 = ts2.AddHours(auxts2.Hour);
                    ts2 = ts2.AddMinutes(auxts2.Minute);
                    ts2 = ts2.AddSeconds(auxts2.Second);


                    DateTime auxts4 = Convert.ToDateTime(Employees.Rows[i]["extraHours"]);
                    ts4 = ts4.AddHours(auxts4.Hour);
                    ts4 = ts4.AddMinutes(auxts4.Minute);
                    ts4 = ts4.AddSeconds(auxts4.Second);

                    empName = Employees.Rows[i]["emplName"].ToString();

                    closed = Convert.ToBoolean(Employees.Rows[i]["closed"]);
                    approved = Convert.ToBoolean(Employees.Rows[i]["closed"]);

                }

                //converte de volta as horas em format String H:mm dividindo por 24 para manter os valores acima das 24 H
                timeInit = (ts1.Hour + ((ts1.Day - 1) * 24)).ToString() + ":";
                if (ts1.Minute < 10) timeInit += "0";
                timeInit += ts1.Minute.ToString();

                timeWork = (ts2.Hour + ((ts2.Day - 1) * 24)).ToString() + ":";
                if (ts2.Minute < 10) timeWork += "0";
                timeWork += ts2.Minute.ToString();


                timpoExtra = (ts4.Hour + ((ts4.Day - 1) * 24)).ToString() + ":";
                if (ts4.Minute < 10 && ts4.Minute >= 0)
                {
                    timpoExtra += "0";
                }
                if (ts4.Minute < 0 && timpoExtra[0] != '-')
                {
                    timpoExtra = "-" + timpoExtra + ts4.Minute.ToString();
                }
                else
                {
                    timpoExtra += ts4.Minute.ToString();
                }

                // Same worked-minus-expected balance, formatted by ConvertTimeSpanToHour.
                TimeSpan tmpsaldoHoras = ts2 - ts1;
                SaldoHorasr = ConvertTimeSpanToHour(tmpsaldoHoras);

                String Extra = "";
                String bag = "";
                String ignored = "";
                String hComp = "";

                // One summary row per employee who has data, with the same column mapping as the
                // single-employee row.
                WorkResume.Rows.Add(idEmp, empName, timeInit, timeWork, timpoExtra, SaldoHorasr, bag, ignored, Extra, hComp, closed, approved, false);
                // Totals are reset after each employee so the next row does not include this one's
                // hours.
                ts1 = new DateTime();
                ts2 = new DateTime();
                ts4 = new DateTime();
            }
        }


        // Setting the primary key requires the idEmployee values to be distinct, otherwise
        // DataTable throws.
        WorkResume.PrimaryKey = new DataColumn[] { WorkResume.Columns["idEmployee"] };
        dtWorkResume = WorkResume;
        // Alerts only when none of the selected, permitted employees returned any rows.
        if (dtWorkResume.Rows.Count == 0)
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }
        return WorkResume;
    }

    /// <summary>
    /// Formats a duration as signed H:mm, folding days into hours and dropping seconds. TimeSpan
    /// parts share one sign, so checking any negative part is enough. Example: minus 1 day, 2 hours
    /// and 5 minutes gives "-26:05".
    /// </summary>
    private String ConvertTimeSpanToHour(TimeSpan tmpsaldoHoras)
    {
        String SaldoHora = "";
        if (tmpsaldoHoras.Hours < 0 || tmpsaldoHoras.Minutes < 0 || tmpsaldoHoras.Days < 0)
        {
            SaldoHora += "-";
        }
        // Absolute values keep the sign out of the digits, since it was already written once
        // above.
        int Hr = Math.Abs(tmpsaldoHoras.Days * 24) + Math.Abs(tmpsaldoHoras.Hours);
        SaldoHora += Hr.ToString();
        SaldoHora += ":";
        if (Math.Abs(tmpsaldoHoras.Minutes) < 10)
        {
            SaldoHora += "0";
        }
        SaldoHora += Math.Abs(tmpsaldoHoras.Minutes).ToString();
        return SaldoHora;
    }
    #endregion

    #region Grid Events

    /// <summary>
    /// Runs a fresh query from the current selections, binds the grid and sorts it by employee
    /// name; it also replaces dtWorkResume through GetTable.
    /// </summary>
    protected void refreshDataView()
    {

        // Create a DataTable and add the DataColumn's.
        DataTable WorkResume = GetTable();

        // Bind a data source to the grid
        ASPxGridView1.DataSource = WorkResume;
        ASPxGridView1.KeyFieldName = "idEmployee";

        // Bind the grid to fill the columns with data.
        ASPxGridView1.DataBind();
        // Sorting after DataBind orders the displayed rows by name, whatever order the tree
        // selection produced.
        ASPxGridView1.SortBy(ASPxGridView1.Columns["emplName"], DevExpress.Data.ColumnSortOrder.Ascending);

    }

    /// <summary>
    /// For the boolean fields listed, "true" and "false" (compared case-insensitively) are shown as
    /// the localized Yes or No. Any other value, and any other field, keeps the grid's default
    /// text.
    /// </summary>
    private void GridView_CustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
    {
        #region Display the values of boolean columns to display "Yes"/"No" dynamically according to the selected language
        switch (e.Column.FieldName)
        {
            case "fault"://falta
                if (e.Value.ToString().ToLower() == "false")
                {//checks to see if it implicit that the value is false
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.No;//no
                }
                else
                {
                    if (e.Value.ToString().ToLower() == "true")
                    {//checks to see if it implicit that the value is true
                        e.DisplayText = time.track.logic.Resources.Localization.Resx.Yes;//yes
                    }
                }
                break;
            case "late"://atrasado
                if (e.Value.ToString().ToLower() == "false")
                {//checks to see if it implicit that the value is false
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.No;//no
                }
                else
                {
                    if (e.Value.ToString().ToLower() == "true")
                    {//checks to see if it implicit that the value is true
                        e.DisplayText = time.track.logic.Resources.Localization.Resx.Yes;//yes
                    }
                }
                break;
            case "isento"://isento
                if (e.Value.ToString().ToLower() == "false")
                {//checks to see if it implicit that the value is false
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.No;//no
                }
                else
                {
                    if (e.Value.ToString().ToLower() == "true")
                    {//checks to see if it implicit that the value is true
                        e.DisplayText = time.track.logic.Resources.Localization.Resx.Yes;//yes
                    }
                }
                break;
            case "changedSchedule"://alterado
                if (e.Value.ToString().ToLower() == "false")
                {//checks to see if it implicit that the value is false
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.No;//no
                }
                else
                {
                    if (e.Value.ToString().ToLower() == "true")
                    {//checks to see if it implicit that the value is true
                        e.DisplayText = time.track.logic.Resources.Localization.Resx.Yes;//yes
                    }
                }
                break;
            case "isOnAbsences":
                if (e.Value.ToString().ToLower() == "false")
                {//checks to see if it implicit that the value is false
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.No;//no
                }
                else
                {
                    if (e.Value.ToString().ToLower() == "true")
                    {//checks to see if it implicit that the value is true
                        e.DisplayText = time.track.logic.Resources.Localization.Resx.Yes;//yes
                    }
                }
                break;
            // Two separate checks here reach the same result as the else-if form of the other
            // cases.
            case "isOnVacancies":
                if (e.Value.ToString().ToLower() == "false")
                {//checks to see if it implicit that the value is false
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.No;//no
                }
                if (e.Value.ToString().ToLower() == "true")
                {//checks to see if it implicit that the value is true
                    e.DisplayText = time.track.logic.Resources.Localization.Resx.Yes;//yes
                }
                break;
            default:
                break;
        }
        #endregion
    }

    #region Combo Box events

    /// <summary>
    /// Function to create months dropdown
    /// </summary>
    private void BuildMonthComboBox()
    {
        // Months must be listed in calendar order, because GetTable turns the selected index plus
        // one into the month number.
        this.ASPxComboBoxMonth.Items.Clear();
        this.ASPxComboBoxMonth.Items.AddRange(this.TimeTrackLogic.Logic.Parameters.Months);
        // Defaults to the current month, for example index 0 for January.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
    }
    /// <summary>
    /// Click to load the month summary
    /// </summary>
    protected void ButtonLoad_Click(object sender, EventArgs e)
    {
        // The audit text records the department text from the dropdown and the chosen month and
        // year in four languages. It needs a selected month and year, since SelectedItem is read
        // directly.
        String formatMessage1 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEditMovements", "PT"), time.track.logic.Shared.Rm_GetString("MonthSummary", "PT"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        String formatMessage2 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEditMovements", "EN"), time.track.logic.Shared.Rm_GetString("MonthSummary", "EN"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        String formatMessage3 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEditMovements", "FR"), time.track.logic.Shared.Rm_GetString("MonthSummary", "FR"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        String formatMessage4 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEditMovements", "ES"), time.track.logic.Shared.Rm_GetString("MonthSummary", "ES"), ddNodes.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);

        this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, formatMessage1, formatMessage2, formatMessage3, formatMessage4, loggedIdUser, "Portal");
        // The audit entry is written before the query, so it is logged even if loading the data
        // fails.
        refreshDataView();
    }
    #endregion

    #region Buttons

    /// <summary>
    /// CommandArgument carries the row's employee ID. The department comes from the employee
    /// record, or "0" when the record is missing or empty.
    /// </summary>
    protected void ImageButtonDetails_Command(object sender, CommandEventArgs e)
    {
        String idEmployee = e.CommandArgument.ToString();
        DataTable dt = this.TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
        String idDepartment = "0";
        if (dt != null)
        {
            if (dt.Rows.Count > 0) idDepartment = dt.Rows[0]["idDepartment"].ToString();
        }

        int month = ASPxComboBoxMonth.SelectedIndex + 1;
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);

        // These four values let Page_Load restore the department, month and year when the user
        // comes back from the movements page.
        idEmpWorkRes = idEmployee;
        idDepWorkRes = idDepartment;
        monthWorkRes = month;
        yearWorkRes = year;

        this.Page.Response.Redirect("../Employees/EmployeeMovements.aspx");
    }
    #endregion

    #region Extra Buttons

    /// <summary>
    /// Changing month or year reloads the grid at once, with no need to press the consult button.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        refreshDataView();
    }
    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        refreshDataView();
    }

    /// <summary>
    /// Exports the last loaded summary to a timestamped .xlsx file under Downloads\Excel and opens
    /// it in a new browser window. Nothing happens when no consult has run or it returned no rows,
    /// and any error is only logged.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        /* GENERATE Excel */
        try
        {

            if (dtWorkResume != null)
            {
                if (dtWorkResume.Rows.Count > 0)
                {
                    string physicalPath = Server.MapPath("~");
                    // MapPath's result may lack a trailing separator, so one is added before the
                    // folder names are joined.
                    if (!physicalPath.EndsWith("\\"))
                        physicalPath += "\\";

                    // PATH Folder
                    string PathDestinationFolder = physicalPath + "Downloads" + "\\Excel";

                    //new File
                    string pathExcel = PathDestinationFolder + "\\" + time.track.logic.Resources.Localization.Resx.MonthSummary + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                    time.track.utils.Shared.Log.Debug("FileName: " + pathExcel);

                    //Start Workbook
                    using (var wb = new ClosedXML.Excel.XLWorkbook())
                    {

                    // Only name, expected, performed, extra and balance are exported, with
                    // localized headers used as the column names.
                    DataTable WorksheetCSV = new DataTable();
                    //coloumns
                    WorksheetCSV.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                    WorksheetCSV.Columns.Add(time.track.logic.Resources.Localization.Resx.HExpected, typeof(string));
                    WorksheetCSV.Columns.Add(time.track.logic.Resources.Localization.Resx.PerformedH, typeof(string));
                    WorksheetCSV.Columns.Add(time.track.logic.Resources.Localization.Resx.HExtra, typeof(string));
                    WorksheetCSV.Columns.Add(time.track.logic.Resources.Localization.Resx.Diference, typeof(string));

                    // Rows are copied in the order of the stored table, not the grid's current
                    // sort.
                    for (int i = 0; i < dtWorkResume.Rows.Count; i++)
                    {
                        WorksheetCSV.Rows.Add(dtWorkResume.Rows[i]["emplName"].ToString(), dtWorkResume.Rows[i]["minWorkHours"].ToString(), dtWorkResume.Rows[i]["efectiveWorkHours"].ToString(), dtWorkResume.Rows[i]["extraHours"].ToString(), dtWorkResume.Rows[i]["saldoHoras"].ToString());
                    }

                    //creates (adds) a sheet to workbook
                    wb.Worksheets.Add(WorksheetCSV, time.track.logic.Resources.Localization.Resx.MonthSummary);

                    //adjust the columns 
                    wb.Worksheet(1).Columns().AdjustToContents();

                    //save doc
                    wb.SaveAs(pathExcel);
                    }


                    // The download window opens only if the file was actually written.
                    System.IO.FileInfo fi = new System.IO.FileInfo(pathExcel);
                    if (fi.Exists)
                    {
                        // The browser gets a URL under PortalUrl that points at the same
                        // Downloads/Excel folder the file was saved to.
                        string url = this.TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;

                        // The script runs after the response loads and opens the file in a new
                        // tab.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }

                }
            }
        }
        catch (Exception ex)
        {
            // Failures are logged and the user sees no message.
            time.track.utils.Shared.Log.Error("",ex);
        }
    }
    #endregion
}
#endregion
