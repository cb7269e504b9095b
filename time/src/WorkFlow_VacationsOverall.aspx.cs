using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraPrinting.Localization;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using ClosedXML.Excel;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

public class WorkFlow_VacationsOverall : BasePage {

    /// <summary>
    /// Approved vacation total for each day of the month being built, with index 0 for day 1.
    /// PaintVacations adds 1 for a full-day record and 0.5 for a half-day one, and LoadGrid copies
    /// all 31 slots into the TotalApproved row of the current month.
    /// </summary>
    private readonly double[] daysmonthCount = new double[31];
    /// <summary>
    /// Same layout as daysmonthCount, but filled from records that are not approved. It is written
    /// into the second totals row of each month.
    /// </summary>
    private readonly double[] daysmonthCountNApp = new double[31];

    /// <summary>
    /// These initial values only last until loadLanguageResources replaces them with localized
    /// texts on the same request. They are protected, so classes derived from this page can read
    /// them.
    /// </summary>
    protected string vacationsolicitation = "Férias Solicitadas";
    protected string vacationsolicitationhalf = "1/2 Férias Solicitadas";
    protected string vacationaprove = "Férias Aprovadas";
    protected string vacationaprovehalf = "1/2 Férias Aprovadas";
    protected string Hollidays = "Feriado";
    protected string weekend = "Fim de Semana";

    /// <summary>
    /// One table per grid position, not per calendar month. days1 holds the first month of the
    /// chosen period, so in the second quarter it holds April. BuildDatatable recreates all twelve
    /// at the start of each LoadGrid.
    /// </summary>
    DataTable days1, days2, days3, days4, days5, days6, days7, days8, days9, days10, days11, days12;

    /// <summary>
    /// The row under construction. Index 0 is the employee name and index d is the text of day d.
    /// LoadGrid fills and clears it once per employee, and the Load and Paint methods write into it
    /// by day number, so they may only run while a row is open.
    /// </summary>
    List<string> daysmonth;

    /// <summary>
    /// Not kept between requests, because ASP.NET creates a new page object for each one. Page_Load
    /// therefore looks it up again every time before LoadGrid uses it.
    /// </summary>
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// Page controls. Grids, their month labels and their xlsx buttons come in numbered triples
    /// from 1 to 12, and the numbers match days1..days12 and dtMes1..dtMes12.
    /// </summary>
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel6;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel15;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxPeriod;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected DevExpress.Web.ASPxLabel ASPxLabelPeriodOption;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxPeriodOption;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS1;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid2;
    protected DevExpress.Web.ASPxGridView ASPxGridView2;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS2;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid3;
    protected DevExpress.Web.ASPxGridView ASPxGridView3;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS3;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid4;
    protected DevExpress.Web.ASPxGridView ASPxGridView4;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS4;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid5;
    protected DevExpress.Web.ASPxGridView ASPxGridView5;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS5;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid6;
    protected DevExpress.Web.ASPxGridView ASPxGridView6;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS6;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid7;
    protected DevExpress.Web.ASPxGridView ASPxGridView7;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS7;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid8;
    protected DevExpress.Web.ASPxGridView ASPxGridView8;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS8;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid9;
    protected DevExpress.Web.ASPxGridView ASPxGridView9;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS9;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid10;
    protected DevExpress.Web.ASPxGridView ASPxGridView10;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS10;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid11;
    protected DevExpress.Web.ASPxGridView ASPxGridView11;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS11;
    protected DevExpress.Web.ASPxLabel ASPxLabelGrid12;
    protected DevExpress.Web.ASPxGridView ASPxGridView12;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS12;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxLabel ASPxLabel9;
    /// <summary>
    /// Exports the grid it is attached to. ImageButtonPDF_Click sets its header and footer, and
    /// ASPxGridViewExporter1_RenderBrick styles each cell it writes.
    /// </summary>
    protected DevExpress.Web.ASPxGridViewExporter ASPxGridViewExporter1;

    /// <summary>
    /// Checks the session, binds the department tree, applies texts, checks access, then on first
    /// load audits the visit and builds the default monthly view. Later requests only rebind the
    /// stored month tables.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {

        // Without a logic object there is no session to work with. The user is sent to the login
        // page with the current path, and nothing below runs, including the access check.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree lives inside the dropdown template, so it has to be looked up there. It is
        // rebound on every request so that its checked state is available to LoadGrid.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Runs on every request, callbacks included, so the marker names, pager texts and grid
        // captions follow the language chosen for this request.
        loadLanguageResources();

        // The access check comes after the tree binding and the texts, so the alert is shown on a
        // fully built page.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsGroup))
        {
            // ShowAlertBox gets HomeUrl as its third argument. The return skips both the
            // first-load setup and the rebinding of the month grids.
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        
        // Only the initial request does the audit, the logging and the default view. Postbacks and
        // DevExpress callbacks skip this block, so the combo and tree choices the user has made
        // are not reset.
        if (!IsCallback && !IsPostBack)
        {
            // Expanding the whole tree on the first view shows every employee node, so checks can
            // be made without opening each department.
            TreeDeps.ExpandAll();

            // The same audit entry is written in four languages. Each string is the ViewPage
            // format filled with the page name in that language, and all four go to a single
            // addSystemAudit call.
            string msg = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("VacationByGroup", "PT"));
            string msg1 = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("VacationByGroup", "EN"));
            string msg2 = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("VacationByGroup", "FR"));
            string msg3 = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("VacationByGroup", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg, msg1, msg2, msg3, loggedIdUser, "Portal");

            // Records the visit with the user id, username, account and requested path.
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // These session keys are set back to null on each fresh load of this page, so nothing
            // stored under them earlier carries into it.
            Session["DtServList"] = null;
            Session["arrServId"] = null;


            // LoadInitialData must run before CheckSelectedEmployeesTree, because it resets the
            // combos and grid visibility that the first view depends on.
            LoadInitialData();

            // Cleared after LoadInitialData has run. LoadGrid itself does not read this key.
            Session["dtMes"] = null;

            // Any tree state this call sets is only read by later LoadGrid calls, because the
            // first pass inside LoadInitialData has already read GetSelectedNodes.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // DevExpress grids need their data source again on every postback and callback, or paging
        // and cell events run against no data. Months left null are simply not bound.
        if (IsPostBack || IsCallback)
        {
            // An event handler that runs later in the same request and calls LoadGrid binds fresh
            // tables over the ones bound here.
            if (dtMes1 != null)
            {
                ASPxGridView1.DataSource = dtMes1;
                ASPxGridView1.DataBind();
            }

            if (dtMes2 != null)
            {
                ASPxGridView2.DataSource = dtMes2;
                ASPxGridView2.DataBind();
            }
            if (dtMes3 != null)
            {
                ASPxGridView3.DataSource = dtMes3;
                ASPxGridView3.DataBind();
            }
            if (dtMes4 != null)
            {
                ASPxGridView4.DataSource = dtMes4;
                ASPxGridView4.DataBind();
            }
            if (dtMes5 != null)
            {
                ASPxGridView5.DataSource = dtMes5;
                ASPxGridView5.DataBind();
            }
            if (dtMes6 != null)
            {
                ASPxGridView6.DataSource = dtMes6;
                ASPxGridView6.DataBind();
            }
            if (dtMes7 != null)
            {
                ASPxGridView7.DataSource = dtMes7;
                ASPxGridView7.DataBind();
            }
            if (dtMes8 != null)
            {
                ASPxGridView8.DataSource = dtMes8;
                ASPxGridView8.DataBind();
            }
            if (dtMes9 != null)
            {
                ASPxGridView9.DataSource = dtMes9;
                ASPxGridView9.DataBind();
            }
            if (dtMes10 != null)
            {
                ASPxGridView10.DataSource = dtMes10;
                ASPxGridView10.DataBind();
            }
            if (dtMes11 != null)
            {
                ASPxGridView11.DataSource = dtMes11;
                ASPxGridView11.DataBind();
            }
            if (dtMes12 != null)
            {
                ASPxGridView12.DataSource = dtMes12;
                ASPxGridView12.DataBind();
            }
        }

    }

    /// <summary>
    /// Pushes Resx texts into the labels, the pager and caption settings of all twelve grids, and
    /// the marker name fields. Page_Load calls it on every request after the tree binding.
    /// </summary>
    private void loadLanguageResources() {
        // The language is selected first, because every Resx read below depends on it.
        setLanguageFromSelect();
        
        Label28.Text = Resx.VacationByGroup;

        ASPxLabel6.Text = Resx.Departments + ":";
        ASPxLabel15.Text = Resx.Year + ":";
        ASPxLabel4.Text = Resx.Month + ":";

        ASPxLabel3.Text = Resx.VacationsMarked;
        ASPxLabel9.Text = Resx.VacationAccepted;

        ASPxButtonConsult.Text = Resx.Consult;

        // Each of the twelve grids gets the same pager, group panel, empty-row and loading texts.
        // Only the grid instance changes from one block to the next.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        // Every column is cast to GridViewDataTextColumn, so a column of another kind in the grid
        // would raise InvalidCastException here. Only the column whose Name is "name" gets the
        // employee caption, and the day columns keep their own captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.EmployeeDay;
            }
        }


        ASPxGridView2.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView2.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView2.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView2.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView2.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView2.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView2.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView2.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView2.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView2.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView2.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView2.Columns[i].Caption = Resx.EmployeeDay;
            }
        }


        // Grids 3 to 12 repeat the grid 1 block. A change to one block, such as a new pager text,
        // has to be made in all twelve to keep the months alike.
        ASPxGridView3.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView3.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView3.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView3.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView3.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView3.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView3.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView3.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView3.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView3.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView3.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView3.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView4.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView4.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView4.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView4.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView4.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView4.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView4.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView4.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView4.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView4.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView4.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView4.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView5.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView5.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView5.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView5.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView5.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView5.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView5.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView5.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView5.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView5.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView5.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView5.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView6.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView6.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView6.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView6.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView6.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView6.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView6.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView6.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView6.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView6.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView6.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView6.Columns[i].Caption = Resx.EmployeeDay;
            }
        }


        ASPxGridView7.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView7.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView7.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView7.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView7.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView7.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView7.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView7.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView7.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView7.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView7.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView7.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView8.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView8.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView8.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView8.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView8.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView8.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView8.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView8.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView8.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView8.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView8.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView8.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView9.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView9.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView9.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView9.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView9.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView9.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView9.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView9.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView9.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView9.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView9.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView9.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView10.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView10.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView10.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView10.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView10.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView10.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView10.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView10.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView10.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView10.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView10.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView10.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView11.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView11.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView11.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView11.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView11.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView11.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView11.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView11.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView11.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView11.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView11.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView11.Columns[i].Caption = Resx.EmployeeDay;
            }
        }

        ASPxGridView12.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView12.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView12.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView12.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView12.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView12.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView12.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView12.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView12.SettingsPager.PrevPageButton.Text = Resx.Previous;
        for (int i = 0; i < ASPxGridView12.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)this.ASPxGridView12.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView12.Columns[i].Caption = Resx.EmployeeDay;
            }
        }


        // These replace the Portuguese defaults set in the field declarations with the texts for
        // the selected language.
        vacationsolicitation = Resx.VacationsMarked;
        vacationsolicitationhalf = Resx.VacationsRequestedHalfDay;
        vacationaprove = Resx.ApprovedVacation;
        vacationaprovehalf = Resx.VacationAproveHalfDay;
        Hollidays = Resx.Holiday;
        weekend = Resx.Weekend;

        ASPxLabel1.Text = Resx.Period + ":";
    }

    /// <summary>
    /// Sets up the first view as the current month of the default year, with grids 2 to 12 hidden.
    /// The month combo must be filled before LoadGrid reads its index.
    /// </summary>
    private void LoadInitialData()
    {
        //Load DataTable do Grid        
        BuildDatatable();

        // BuildMontComboBox appends without clearing. That only works because this method runs on
        // the first request alone. It also preselects the current month, which LoadGrid uses in
        // monthly mode.
        BuildMontComboBox();

        // Positions matter: index 0 is monthly, 1 quarterly, 2 semester and 3 annual. LoadGrid and
        // both period handlers branch on these indices, not on the texts.
        ASPxComboBoxPeriod.Items.Add(Resx.Monthly);
        ASPxComboBoxPeriod.Items.Add(Resx.Quarterly);
        ASPxComboBoxPeriod.Items.Add(Resx.Semester);
        ASPxComboBoxPeriod.Items.Add(Resx.Annual);
        ASPxComboBoxPeriod.SelectedIndex = 0;

        // The year combo is filled before LoadGrid, which reads its SelectedItem.Text as the year.
        BuildYearsCombobox();

        // With period index 0, this first pass builds only days1, for the current month of the
        // preselected year.
        LoadGrid();

        // In monthly mode the option combo stays disabled. Its label is preset to the quarterly
        // caption for when a quarter is chosen later.
        ASPxComboBoxMonth.Enabled = true;
        ASPxLabelPeriodOption.Text = Resx.Quarterly + ":";
        ASPxComboBoxPeriodOption.Enabled = false;
        // Grid 1's caption is the month combo's text, which is the month LoadGrid has just built.
        ASPxLabelGrid1.Text = ASPxComboBoxMonth.Text;

        // Only grid 1 and its label stay on screen in the default monthly view.
        ASPxLabelGrid2.Visible = false;
        ASPxGridView2.Visible = false;
        ASPxLabelGrid3.Visible = false;
        ASPxGridView3.Visible = false;
        ASPxLabelGrid4.Visible = false;
        ASPxGridView4.Visible = false;
        ASPxLabelGrid5.Visible = false;
        ASPxGridView5.Visible = false;
        ASPxLabelGrid6.Visible = false;
        ASPxGridView6.Visible = false;
        ASPxLabelGrid7.Visible = false;
        ASPxGridView7.Visible = false;
        ASPxLabelGrid8.Visible = false;
        ASPxGridView8.Visible = false;
        ASPxLabelGrid9.Visible = false;
        ASPxGridView9.Visible = false;
        ASPxLabelGrid10.Visible = false;
        ASPxGridView10.Visible = false;
        ASPxLabelGrid11.Visible = false;
        ASPxGridView11.Visible = false;
        ASPxLabelGrid12.Visible = false;
        ASPxGridView12.Visible = false;

        // Starts with an empty absence map. LoadAbsenses replaces it for every employee and month
        // anyway.
        absencesList = new Dictionary<string, DataRow>();
    }

    /// <summary>
    /// Refills the year combo from the parameter list each time it is called.
    /// </summary>
    private void BuildYearsCombobox()
    {
        if (TimeTrackLogic.Logic.Parameters.Years.Count == 0)
        {
            return;
        }

        // Clearing first means a second call does not duplicate the years.
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        // Index 10 assumes the year list has at least 11 entries. An empty list returns early and
        // leaves the combo as it is.
        ASPxComboBoxYear.SelectedIndex = 10;
    }

    /// <summary>
    /// Appends the month names from the parameters with no Clear, so each call adds another full
    /// set of items.
    /// </summary>
    private void BuildMontComboBox()
    {
        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
        // Month items are expected in calendar order, because SelectedIndex + 1 is used as the
        // month number throughout.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
    }

    /// <summary>
    /// Rebuilds all twelve month tables from the tree selection and the period controls, then
    /// rebinds every grid. Tables for months outside the period stay empty.
    /// </summary>
    private void LoadGrid()
    {
        //Load DataTable do Grid        
        BuildDatatable();

        // A fresh list on each call. It is reused for every employee row of every month in this
        // pass and emptied after each row.
        daysmonth = new List<string>();

        //Datas
        DateTime data;
        // Number of days in the month being built. It bounds the weekday loop, so each row holds 1
        // + diasNoMes values.
        int diasNoMes;

        //Empregados
        DataTable LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired = new DataTable();
        // A working copy of the selected employees with only the three fields the rows need: the
        // id for the database calls, the name for column 0 and the work city for holidays.
        LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Columns.Add("idEmployees", typeof(string));
        LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Columns.Add("name", typeof(string));
        LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Columns.Add("workCity", typeof(string));



        // Reset on every pass, then filled with the key of each selected employee that passes the
        // lookup below.
        ListEmployeesSelected = new List<string>();

        // Only checked tree nodes whose key is found in loggedEmployeeEmployees become rows.
        // Department nodes and employees outside that table are skipped.
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // The node key is placed inside a DataTable.Select filter in quotes. A key containing
            // a quote would break the filter expression.
            DataRow[] drs = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));
            // Only the first match supplies the name and city, so a duplicate idEmployees in
            // loggedEmployeeEmployees adds no extra row.
            if (drs.Length > 0)
            {
                ListEmployeesSelected.Add(node.Key);
                // Row order follows the order in which GetSelectedNodes returns the nodes, and
                // every month repeats that order.
                LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Rows.Add(new Object[] { node.Key, drs[0]["name"].ToString(), drs[0]["workCity"].ToString() });
            }

        }

        if (LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired == null)
        {
            ShowAlertBox(Resx.ErrorReadingEmployee, "Error", "");
            return;
        }


        //Mês
        int firstmonth = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);

        //Ano
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);

        // With no matching employees, the month loop is skipped. The grids are then bound to empty
        // tables, and the previously stored dtMes values are replaced with them.
        if (LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Rows.Count > 0)
        {
            // Defaults to one month. The branches below replace it together with firstmonth.
            int nummeses = 1;

            // Maps the period choice to the number of months and the first month. A quarter option
            // q starts at month 3q+1 (1, 4, 7, 10). A semester starts at 1 or 7. Annual always
            // starts at January. Monthly uses the month combo.
            if (ASPxComboBoxPeriod.SelectedIndex == 0)
            {
                // Monthly: only days1 is filled, with the month picked in the month combo. For
                // example, month index 4 gives firstmonth 5, which is May.
                nummeses = 1;
                firstmonth = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 1)
            {
                nummeses = 3;
                // If the option index is none of 0 to 3, firstmonth keeps the month-combo value
                // computed above.
                if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
                {
                    // Option 0 is the first quarter, so the pass builds January to March into
                    // days1..days3.
                    firstmonth = 1;
                }

                else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
                {
                    firstmonth = 4;
                }

                else if (ASPxComboBoxPeriodOption.SelectedIndex == 2)
                {
                    firstmonth = 7;
                }

                else if (ASPxComboBoxPeriodOption.SelectedIndex == 3)
                {
                    firstmonth = 10;
                }
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 2)
            {
                // Semester: six months starting in January or July. Option index 1 puts months 7
                // to 12 into days1 to days6.
                nummeses = 6;
                if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
                {
                    firstmonth = 1;
                }
                else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
                {
                    firstmonth = 7;
                }
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 3)
            {
                // Annual ignores both the month and the option combos and fills all twelve tables
                // from January to December.
                nummeses = 12;
                firstmonth = 1;
            }


            // One pass per month in the period. Each pass fills one of days1..days12 with a row
            // per selected employee. It then adds two totals rows and clears the per-day counters,
            // so the totals never carry over from one month to the next.
            for (int j = 0; j < nummeses; j++)
            {

                // Inner loop over the employees. Each pass produces one complete row for month
                // firstmonth.
                for (int i = 0; i < LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Rows.Count; i++)
                {
                    // Despite its name, id holds the employee's display name, which becomes column
                    // 0 of the row.
                    string id = LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Rows[i]["name"].ToString();

                    // DaysInMonth follows leap years, so the length of February depends on the
                    // selected year.
                    data = new DateTime(year, firstmonth, 1);
                    diasNoMes = DateTime.DaysInMonth(data.Year, data.Month);
                    // daysmonth is laid out to match the grid columns. Index 0 is the row's "name"
                    // cell and index d is "dayd". That is why the painters write daysmonth[d.Day]
                    // directly, while the totals arrays use d.Day - 1. For example, 5 March goes
                    // to daysmonth[5] and daysmonthCount[4].
                    daysmonth.Add(id);

                    // Every day cell starts as the short weekday name, and the markers are
                    // appended after it. A month shorter than 31 days gives a shorter row.
                    // February 2024, for example, gives 1 + 29 values, so day30 and day31 stay
                    // null in that row.
                    for (int k = 0; k < diasNoMes; k++)
                    {
                        // k runs from 0 to diasNoMes - 1, so the date is day k + 1 and lands at
                        // daysmonth index k + 1, right after the name.
                        data = new DateTime(year, firstmonth, k + 1);
                        daysmonth.Add(ObtemDiaSemana(data.DayOfWeek.ToString()));
                    }

                    // The employee id is what the vacation and absence queries use. The name
                    // column is only for display.
                    string empid = LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Rows[i]["idEmployees"].ToString();
                    // An empty city is replaced by the fixed city id inside LoadVacations.
                    string wCity = LoggedEmployeeEmployeesFilteredByDepartmentAndNotExpired.Rows[i]["workCity"].ToString();

                    // Holidays and vacations must be painted before absences. PaintAbsenses only
                    // appends, so the absence token ends up last in the cell text, and the
                    // renderers read the colours from the first "|" onward.
                    LoadVacations(empid, wCity, firstmonth, year);
                    //Load Absenses if exist
                    LoadAbsenses(empid, @year, firstmonth);

                    // j is the position within the period, not the month number, so the month of
                    // this pass always goes to table days(j+1). In the second quarter, April goes
                    // to days1 and June to days3, which matches the labels the period handlers
                    // set.
                    switch (j)
                    {
                        case 0:
                            // ToArray copies the list, and Rows.Add copies the values into a new
                            // row, so clearing daysmonth afterwards does not change the stored
                            // row.
                            days1.Rows.Add(daysmonth.ToArray()); break;
                        case 1:
                            days2.Rows.Add(daysmonth.ToArray()); break;
                        case 2:
                            days3.Rows.Add(daysmonth.ToArray()); break;
                        case 3:
                            days4.Rows.Add(daysmonth.ToArray()); break;
                        case 4:
                            days5.Rows.Add(daysmonth.ToArray()); break;
                        case 5:
                            days6.Rows.Add(daysmonth.ToArray()); break;
                        case 6:
                            days7.Rows.Add(daysmonth.ToArray()); break;
                        case 7:
                            days8.Rows.Add(daysmonth.ToArray()); break;
                        case 8:
                            days9.Rows.Add(daysmonth.ToArray()); break;
                        case 9:
                            days10.Rows.Add(daysmonth.ToArray()); break;
                        case 10:
                            days11.Rows.Add(daysmonth.ToArray()); break;
                        case 11:
                            days12.Rows.Add(daysmonth.ToArray()); break;
                    }
                    // Emptied so the next employee's row starts again at index 0 with its name.
                    daysmonth.Clear();
                }

                // The totals rows use all 31 counter slots whatever the month's length. Slots past
                // the month's last day stay 0, because nothing paints them.
                switch (j)
                {
                    // Worked example: on 5 March, if two employees have full approved days and one
                    // has an approved half day, daysmonthCount[4] is 2.5, so day5 of the
                    // TotalApproved row reads 2.5.
                    case 0:
                        // The label is prefixed with " - ", so these rows sort and display apart
                        // from employee names.
                        days1.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        // Second totals row, taken from the pending counters. The values go
                        // through double.ToString, so half days use the current culture's decimal
                        // separator, for example "1.5" or "1,5".
                        days1.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 1:
                        // Each later case writes the same two totals rows into the table for its
                        // position in the period.
                        days2.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days2.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 2:
                        days3.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days3.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 3:
                        days4.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days4.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 4:
                        days5.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days5.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 5:
                        days6.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days6.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 6:
                        days7.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days7.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 7:
                        days8.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days8.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 8:
                        days9.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days9.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 9:
                        days10.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days10.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 10:
                        days11.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days11.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                    case 11:
                        days12.Rows.Add(new Object[] { " - " + Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString() });
                        days12.Rows.Add(new Object[] { " - " + Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString() });
                        break;
                }

                // Both counters are fields that live across months. Without this reset, each
                // month's totals would include the previous months' totals.
                for (int i = 0; i < 31; i++)
                {
                    daysmonthCount[i] = 0;
                    daysmonthCountNApp[i] = 0;
                }

                // The year stays fixed, so the months in one period never cross into the next
                // year.
                firstmonth++;
            }
        }

        // The built tables are kept in dtMes1..dtMes12 so that later postbacks can rebind the
        // grids and the Excel buttons can export without rebuilding.
        dtMes1 = days1;
        // Every table is stored, including the empty ones for months outside the period. A later
        // export of a hidden grid therefore finds an empty table and writes nothing, instead of
        // finding data from an earlier pass.
        dtMes2 = days2;
        dtMes3 = days3;
        dtMes4 = days4;
        dtMes5 = days5;
        dtMes6 = days6;
        dtMes7 = days7;
        dtMes8 = days8;
        dtMes9 = days9;
        dtMes10 = days10;
        dtMes11 = days11;
        dtMes12 = days12;

        // All twelve grids are bound, whether visible or not, so each grid's data matches its
        // stored dtMes table.
        ASPxGridView1.DataSource = days1;
        ASPxGridView1.DataBind();

        ASPxGridView2.DataSource = days2;
        ASPxGridView2.DataBind();

        ASPxGridView3.DataSource = days3;
        ASPxGridView3.DataBind();

        ASPxGridView4.DataSource = days4;
        ASPxGridView4.DataBind();

        ASPxGridView5.DataSource = days5;
        ASPxGridView5.DataBind();

        ASPxGridView6.DataSource = days6;
        ASPxGridView6.DataBind();

        ASPxGridView7.DataSource = days7;
        ASPxGridView7.DataBind();

        ASPxGridView8.DataSource = days8;
        ASPxGridView8.DataBind();

        ASPxGridView9.DataSource = days9;
        ASPxGridView9.DataBind();

        ASPxGridView10.DataSource = days10;
        ASPxGridView10.DataBind();

        ASPxGridView11.DataSource = days11;
        ASPxGridView11.DataBind();

        ASPxGridView12.DataSource = days12;
        ASPxGridView12.DataBind();
    }

    /// <summary>
    /// Only days1 is built by hand. The others are schema-only clones, so the thirty-two columns
    /// ("name", "day1".."day31") must match in every table.
    /// </summary>
    private void BuildDatatable()
    {
        // Called at the start of every LoadInitialData and LoadGrid, so each pass starts from
        // empty tables. The column names must match the "dayN" lookups in ExportXLS and the index
        // layout of daysmonth.
        days1 = new DataTable();
        days1.Columns.Add("name", typeof(string));
        days1.Columns.Add("day1", typeof(string));
        days1.Columns.Add("day2", typeof(string));
        days1.Columns.Add("day3", typeof(string));
        days1.Columns.Add("day4", typeof(string));
        days1.Columns.Add("day5", typeof(string));
        days1.Columns.Add("day6", typeof(string));
        days1.Columns.Add("day7", typeof(string));
        days1.Columns.Add("day8", typeof(string));
        days1.Columns.Add("day9", typeof(string));
        days1.Columns.Add("day10", typeof(string));
        days1.Columns.Add("day11", typeof(string));
        days1.Columns.Add("day12", typeof(string));
        days1.Columns.Add("day13", typeof(string));
        days1.Columns.Add("day14", typeof(string));
        days1.Columns.Add("day15", typeof(string));
        days1.Columns.Add("day16", typeof(string));
        days1.Columns.Add("day17", typeof(string));
        days1.Columns.Add("day18", typeof(string));
        days1.Columns.Add("day19", typeof(string));
        days1.Columns.Add("day20", typeof(string));
        days1.Columns.Add("day21", typeof(string));
        days1.Columns.Add("day22", typeof(string));
        days1.Columns.Add("day23", typeof(string));
        days1.Columns.Add("day24", typeof(string));
        days1.Columns.Add("day25", typeof(string));
        days1.Columns.Add("day26", typeof(string));
        days1.Columns.Add("day27", typeof(string));
        days1.Columns.Add("day28", typeof(string));
        days1.Columns.Add("day29", typeof(string));
        days1.Columns.Add("day30", typeof(string));
        days1.Columns.Add("day31", typeof(string));
        // Clone copies the columns and their types but no rows, which gives eleven more empty
        // tables with the same thirty-two columns.
        days2 = days1.Clone();
        days3 = days1.Clone();
        days4 = days1.Clone();
        days5 = days1.Clone();
        days6 = days1.Clone();
        days7 = days1.Clone();
        days8 = days1.Clone();
        days9 = days1.Clone();
        days10 = days1.Clone();
        days11 = days1.Clone();
        days12 = days1.Clone();
    }

    /// <summary>
    /// Fetches the month's vacations and the holidays. Holidays are painted first, then each
    /// vacation record.
    /// </summary>
    private void LoadVacations(string idEmp, string wCity, int month, int year)
    {
        // Vacation records for this employee and month, with false passed as the last argument. A
        // record may start before or end after the month, and the clamping below handles that.
        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllMonthVacations(idEmp, year, month, false);

        // The holiday table is read again for each employee and month, then filtered in memory.
        DataTable dtHolidays = TimeTrackLogic.Logic.DbMethods.getAllHolidays();

        // An employee with no work city falls back to the same fixed city id that is always
        // included below, so they get only that city's holidays.
        if (wCity == null || wCity == "")
        {
            wCity = Oids.oidCity;
         } //Captura feriado destes dias
        // Holidays are taken from both the employee's city and the fixed city id above. Rows with
        // year '0' match every year, and rows with a specific year match only that year.
        DataRow[] drsDates = dtHolidays.Select(String.Format("(holidayCity = '{0}' OR holidayCity = '{1}') AND month = '{2}' AND (year = '{3}' OR year = '0')", wCity, Oids.oidCity, month, year));
        // Each matching holiday appends " |H|" to its day. The day number must exist in this
        // month's row, because the list only has 1 + days-in-month entries. A larger number raises
        // ArgumentOutOfRangeException.
        foreach (DataRow dr in drsDates)
        {
            int day = Convert.ToInt32(dr["day"]);
            // The holiday day number indexes daysmonth directly, with day 1 at index 1. " |H|" is
            // appended, so the weekday text stays in front of it.
            daysmonth[day] = daysmonth[day] + " |H|";
        }

        // Each record is clipped to the month and painted in the order returned. Overlapping
        // records each append their own marker to the shared day.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // The dates are parsed from their string form with the current culture, so that form
            // has to be readable in the server's culture.
            DateTime dateIn = Convert.ToDateTime(dt.Rows[i]["startDate"].ToString());
            DateTime dateOut = Convert.ToDateTime(dt.Rows[i]["endDate"].ToString());
            DateTime monthStart = new DateTime(year, month, 1);
            // Clamps the start. A record from 28 February to 3 March, loaded for March, starts at
            // 1 March.
            if (dateIn < monthStart) dateIn = monthStart;
            // Clamps the end to the last tick of the month. A record running into April stops at
            // 31 March 23:59:59.9999999, and the day loop still includes 31 March.
            if (dateOut >= monthStart.AddMonths(1)) dateOut = monthStart.AddMonths(1).AddTicks(-1);
            // Any value other than the text "True" counts as not approved and goes into the
            // pending totals.
            bool app = (dt.Rows[i]["approved"].ToString() == "True");
            double numberDays = SharedUtils.GetDouble(dt.Rows[i]["numberDays"], 0);
            // numberDays is the record's own day count, not the number of days falling in this
            // month. That one value decides half or full for every day painted from the record.
            PaintVacations(dateIn, dateOut, app, numberDays);
        }
    }


    /// <summary>
    /// Paints one vacation record into the current employee's row. Days go into the day columns of
    /// daysmonth, and half or whole units are added to the per-day totals. The walk stops once the
    /// date's month number goes past the start date's month, so only days in init's month are
    /// painted.
    /// </summary>
    private void PaintVacations(DateTime init, DateTime end, bool app, double numberDays)
    {
        // d steps by whole days starting at init, and end is inclusive.
        for (DateTime d = init; d <= end; d = d.AddDays(1))
        {
            // Comparing only the month numbers stops the walk when it reaches the next month of
            // the same year. LoadVacations has already clamped end, so this is a second boundary.
            if (d.Month > init.Month)
            {
                break;
            }

            // The day of the month is the index into daysmonth, because index 0 holds the name.
            // The counters use i - 1.
            int i = d.Day;

            if (app)
            {
                // Any record with fewer than one day is counted as a half day on every date it
                // covers. It is marked F2 or FM2 and adds 0.5 instead of 1 to the column total.
                if (numberDays < 1)
                {
                    // Approved half day. With numberDays 0.5 on 10 March, " |F2|" is appended to
                    // daysmonth[10] and 0.5 is added to daysmonthCount[9].
                    daysmonth[i] = daysmonth[i] + " |F2|";
                    daysmonthCount[i - 1] = daysmonthCount[i - 1] + 0.5;
                }
                else
                {
                    // Approved full day. Three employees off on the same day give a total of 3 in
                    // that column.
                    daysmonth[i] = daysmonth[i] + " |F|";
                    daysmonthCount[i - 1] = daysmonthCount[i - 1] + 1;
                }
            }
            else
            {
                if (numberDays < 1)
                {
                    // Pending half day: the cell gets " |FM2|" and 0.5 goes into the pending
                    // counter.
                    daysmonth[i] = daysmonth[i] + " |FM2|";
                    daysmonthCountNApp[i - 1] = daysmonthCountNApp[i - 1] + 0.5;
                }
                else
                {
                    // Pending full day: the cell gets " |FM|" and 1 goes into the pending counter.
                    daysmonth[i] = daysmonth[i] + " |FM|";
                    daysmonthCountNApp[i - 1] = daysmonthCountNApp[i - 1] + 1;
                }
            }
        }
    }

    /// <summary>
    /// Adds absence markers for one employee and month to the open row. It runs after LoadVacations
    /// for the same row and clamps each record to the month in the same way.
    /// </summary>
    private void LoadAbsenses(string idEmp, int year, int month)
    {
        // The dictionary is rebuilt for every employee and month. Its date keys only detect
        // overlaps within one row, never across employees.
        absencesList = new Dictionary<string, DataRow>();

        // Absence records for the employee and month. Only startDate, endDate, code, backColor and
        // textColor are read from them.
        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesShowInVacations(idEmp, year, month);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DateTime dateIn = Convert.ToDateTime(dt.Rows[i]["startDate"].ToString());
            DateTime dateOut = Convert.ToDateTime(dt.Rows[i]["endDate"].ToString());
            // Same clamping as in LoadVacations. A record that crosses the month edge is cut to
            // the first day or to the last tick of the month.
            DateTime monthStart = new DateTime(year, month, 1);
            if (dateIn < monthStart) dateIn = monthStart;
            if (dateOut >= monthStart.AddMonths(1)) dateOut = monthStart.AddMonths(1).AddTicks(-1);
            // The whole DataRow is passed, so PaintAbsenses can read the code and the colours of
            // each record.
            PaintAbsenses(dateIn, dateOut, dt.Rows[i]);
        }
    }

    /// <summary>
    /// Writes an absence token of the form " CODE|A!backColor!textColor|" into each covered day.
    /// The first absence on a date sets the colours. A later absence on the same date only inserts
    /// "+CODE" before "|A". Two absences X and Y on one day give " X+Y|A!back!text|".
    /// </summary>
    private void PaintAbsenses(DateTime init, DateTime end, DataRow dr)
    {
        // Unlike PaintVacations, there is no month-number check here. The range is limited only by
        // the clamping in LoadAbsenses.
        for (DateTime d = init; d <= end; d = d.AddDays(1))
        {
            // The code is read on each day, but it is the same for every day of the record.
            string code = dr["code"].ToString();
            int i = d.Day;
            // Keys use yyyy-MM-dd, so overlapping absence records on the same calendar date are
            // merged into one token.
            if (!absencesList.ContainsKey(d.ToString("yyyy-MM-dd")))
            {
                // The first record for a date is stored under that date's key. After that, only
                // the key's presence is checked, and the stored row is not read in this method.
                absencesList.Add(d.ToString("yyyy-MM-dd"), dr);
                string backC = dr["backColor"].ToString();
                string textC = dr["textColor"].ToString();
                // When a vacation was painted first, the cell reads like "Mon |F| X|A!back!text|".
                // The vacation marker stays in front and the absence token comes last.
                daysmonth[i] = daysmonth[i] + " " + code + "|A!" + backC + "!" + textC + "|";
            }
            else
            {
                // Replace hits every "|A" in the cell. With one token per day, that is only the
                // absence marker.
                daysmonth[i] = daysmonth[i].Replace("|A", "+" + code + "|A");
            }
        }
    }

    /// <summary>
    /// Maps the English DayOfWeek name to its localized short form. Any other input is returned
    /// unchanged.
    /// </summary>
    private string ObtemDiaSemana(string p)
    {

        // DayOfWeek.ToString() gives the enum member name, which does not depend on the culture.
        // These English comparisons therefore hold in every UI language, and LoadGrid never
        // reaches the fallback return.
        if (p.Equals("Monday"))
        {
            return Resx.Monday3;
        }
        else if (p.Equals("Tuesday"))
        {
            return Resx.Tuesday3;
        }
        else if (p.Equals("Wednesday"))
        {
            return Resx.Wednesday3;
        }
        else if (p.Equals("Thursday"))
        {
            return Resx.Thursday3;
        }
        else if (p.Equals("Friday"))
        {
            return Resx.Friday3;
        }
        else if (p.Equals("Saturday"))
        {
            // The Saturday and Sunday texts returned here are exactly what the weekend rules
            // compare against, so a cell holding only this text is coloured as a weekend.
            return Resx.Saturday3;
        }
        else if (p.Equals("Sunday"))
        {
            return Resx.Sunday3;
        }

        return p;
    }

    /// <summary>
    /// Exports grid 1 through the exporter as a PDF with a page header and footer, as the vacations
    /// by department page does. With no rows in grid 1 an info alert is shown instead.
    /// </summary>
    protected void ImageButtonPDF_Click(object sender, ImageClickEventArgs e)
    {
        if (ASPxGridView1.VisibleRowCount != 0)
        {
            // The footer centre and right take DevExpress's localized page-number strings from
            // PreviewLocalizer, so the page numbering follows the printing localization.
            ASPxGridViewExporter1.PageFooter.Center = PreviewLocalizer.GetString(PreviewStringId.ExportDesignerHint_PageXSlashY);
            ASPxGridViewExporter1.PageFooter.Right = PreviewLocalizer.GetString(PreviewStringId.PrintDesignerPageHeaderHint_PageNumberWithTotal);
            ASPxGridViewExporter1.PageFooter.Font.Name = "Arial";

            // The header uses the page title label, which loadLanguageResources has already
            // localized.
            ASPxGridViewExporter1.PageHeader.Center = Label28.Text;
            ASPxGridViewExporter1.PageHeader.Font.Size = 14;
            ASPxGridViewExporter1.PageHeader.Font.Bold = true;
            ASPxGridViewExporter1.PageHeader.Font.Name = "Arial";

            // Solid cell borders are set on the exporter's grid just before writing, and
            // RenderBrick then colours each cell.
            ASPxGridViewExporter1.GridView.Styles.Cell.Border.BorderStyle = BorderStyle.Solid;
            // The PDF goes straight into the HTTP response under the name GridExport.
            ASPxGridViewExporter1.WritePdfToResponse("GridExport");
        }
        else
        {
            ShowAlertBox(Resx.TheTableHasNoData, "Info", "");
        }
    }

    /// <summary>
    /// Picks the month table by the ID of the clicked button. An unknown ID exports nothing.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        // All twelve buttons share this handler. The cast assumes the sender is an ImageButton,
        // and the IDs in the cases must match the buttons' IDs exactly.
        switch (((ImageButton)sender).ID)
        {
            // The order of the cases does not matter. Each ID maps to the dtMes table with the
            // same number.
            case "ImageButtonXLS3":
                ExportXLS(dtMes3);
                break;
            case "ImageButtonXLS2":
                ExportXLS(dtMes2);
                break;
            case "ImageButtonXLS4":
                ExportXLS(dtMes4);
                break;
            case "ImageButtonXLS5":
                ExportXLS(dtMes5);
                break;
            case "ImageButtonXLS6":
                ExportXLS(dtMes6);
                break;
            case "ImageButtonXLS7":
                ExportXLS(dtMes7);
                break;
            case "ImageButtonXLS8":
                ExportXLS(dtMes8);
                break;
            case "ImageButtonXLS9":
                ExportXLS(dtMes9);
                break;
            case "ImageButtonXLS10":
                ExportXLS(dtMes10);
                break;
            case "ImageButtonXLS11":
                ExportXLS(dtMes11);
                break;
            case "ImageButtonXLS12":
                ExportXLS(dtMes12);
                break;
            case "ImageButtonXLS1":
                ExportXLS(dtMes1);
                break;
        }
    }

    /// <summary>
    /// Writes an xlsx under Downloads\Excel in the site root and opens it in a new window through a
    /// startup script. An empty or null table produces no file. Any failure is only logged.
    /// </summary>
    private void ExportXLS(DataTable dtMes)
    {
        try
        {

            // A null or zero-row table skips everything, with no alert. Months outside the period
            // reach this point with empty tables.
            if (dtMes != null && dtMes.Rows.Count > 0)
            {
                // The physical path of the site root, made to end with a backslash so the folder
                // names can be appended.
                String path = Server.MapPath("~");
                if (!path.EndsWith(@"\"))
                {
                    path = path + @"\";

                }
                // The Downloads\Excel folder is not created here. If saving fails for any reason,
                // the catch below handles it.
                String dir = path + @"Downloads\Excel";
                // The seconds in the timestamp keep exports from separate requests from
                // overwriting each other unless they fall in the same second.
                String fname = dir + @"\" + Resx.VacationByGroup + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                // The full path is written to the debug log before the workbook is built.
                time.track.utils.Shared.Log.Debug("FileName: " + fname);

                // The workbook is disposed when the using block ends, after SaveAs.
                using (XLWorkbook wb = new XLWorkbook())
                {
                // A separate table with display headers: the localized employee caption followed
                // by the plain day numbers 1 to 31.
                DataTable dt = new DataTable();

                dt.Columns.Add(Resx.EmployeeDay, typeof(String));
                dt.Columns.Add("1", typeof(String));
                dt.Columns.Add("2", typeof(String));
                dt.Columns.Add("3", typeof(String));
                dt.Columns.Add("4", typeof(String));
                dt.Columns.Add("5", typeof(String));
                dt.Columns.Add("6", typeof(String));
                dt.Columns.Add("7", typeof(String));
                dt.Columns.Add("8", typeof(String));
                dt.Columns.Add("9", typeof(String));
                dt.Columns.Add("10", typeof(String));
                dt.Columns.Add("11", typeof(String));
                dt.Columns.Add("12", typeof(String));
                dt.Columns.Add("13", typeof(String));
                dt.Columns.Add("14", typeof(String));
                dt.Columns.Add("15", typeof(String));
                dt.Columns.Add("16", typeof(String));
                dt.Columns.Add("17", typeof(String));
                dt.Columns.Add("18", typeof(String));
                dt.Columns.Add("19", typeof(String));
                dt.Columns.Add("20", typeof(String));
                dt.Columns.Add("21", typeof(String));
                dt.Columns.Add("22", typeof(String));
                dt.Columns.Add("23", typeof(String));
                dt.Columns.Add("24", typeof(String));
                dt.Columns.Add("25", typeof(String));
                dt.Columns.Add("26", typeof(String));
                dt.Columns.Add("27", typeof(String));
                dt.Columns.Add("28", typeof(String));
                dt.Columns.Add("29", typeof(String));
                dt.Columns.Add("30", typeof(String));
                dt.Columns.Add("31", typeof(String));

                // Day columns with no value, such as day30 and day31 for February, hold DBNull.
                // ToString turns them into an empty string, and ReplaceVariables returns that
                // unchanged.
                for (int i = 0; i < dtMes.Rows.Count; i++)
                {
                    // Day columns are renamed to plain numbers, and the marker text is turned into
                    // letters by ReplaceVariables.
                    dt.Rows.Add(new Object[] { dtMes.Rows[i]["name"].ToString(), ReplaceVariables(dtMes.Rows[i]["day1"].ToString()), ReplaceVariables(dtMes.Rows[i]["day2"].ToString()), ReplaceVariables(dtMes.Rows[i]["day3"].ToString()), ReplaceVariables(dtMes.Rows[i]["day4"].ToString()), ReplaceVariables(dtMes.Rows[i]["day5"].ToString()), ReplaceVariables(dtMes.Rows[i]["day6"].ToString()), ReplaceVariables(dtMes.Rows[i]["day7"].ToString()), ReplaceVariables(dtMes.Rows[i]["day8"].ToString()), ReplaceVariables(dtMes.Rows[i]["day9"].ToString()), ReplaceVariables(dtMes.Rows[i]["day10"].ToString()), ReplaceVariables(dtMes.Rows[i]["day11"].ToString()), ReplaceVariables(dtMes.Rows[i]["day12"].ToString()), ReplaceVariables(dtMes.Rows[i]["day13"].ToString()), ReplaceVariables(dtMes.Rows[i]["day14"].ToString()), ReplaceVariables(dtMes.Rows[i]["day15"].ToString()), ReplaceVariables(dtMes.Rows[i]["day16"].ToString()), ReplaceVariables(dtMes.Rows[i]["day17"].ToString()), ReplaceVariables(dtMes.Rows[i]["day18"].ToString()), ReplaceVariables(dtMes.Rows[i]["day19"].ToString()), ReplaceVariables(dtMes.Rows[i]["day20"].ToString()), ReplaceVariables(dtMes.Rows[i]["day21"].ToString()), ReplaceVariables(dtMes.Rows[i]["day22"].ToString()), ReplaceVariables(dtMes.Rows[i]["day23"].ToString()), ReplaceVariables(dtMes.Rows[i]["day24"].ToString()), ReplaceVariables(dtMes.Rows[i]["day25"].ToString()), ReplaceVariables(dtMes.Rows[i]["day26"].ToString()), ReplaceVariables(dtMes.Rows[i]["day27"].ToString()), ReplaceVariables(dtMes.Rows[i]["day28"].ToString()), ReplaceVariables(dtMes.Rows[i]["day29"].ToString()), ReplaceVariables(dtMes.Rows[i]["day30"].ToString()), ReplaceVariables(dtMes.Rows[i]["day31"].ToString()) });
                }

                // The sheet is named after the localized page title, and the DataTable's column
                // names become its headers.
                wb.Worksheets.Add(dt, Resx.VacationByGroup);
                // Column widths are fitted to the text after the data is in place.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fname);
                }

                // The file is only offered if it exists on disk after saving.
                FileInfo fileInfo = new FileInfo(fname);
                if (fileInfo.Exists)
                {
                    // Built by appending to PortalUrl, so PortalUrl is expected to end with a
                    // slash. The URL uses forward slashes, while the disk path uses backslashes.
                    String FileUrl = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + fileInfo.Name;
                    // Registered through ScriptManager, so the script also runs after a partial
                    // postback from the update panel, and it opens the file in a new window.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + FileUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from the path, the workbook or the save is logged with an empty
            // message and reported through a generic error alert.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }

    /// <summary>
    /// Turns marker text into plain letters for the Excel sheet. Everything from the first
    /// remaining "|" is dropped, which removes the absence colour part. For example, "Qua
    /// X|A!#f00!#fff|" becomes "Qua X".
    /// </summary>
    private string ReplaceVariables(string value)
    {
        // Whole markers are replaced first and keep their leading space, so "Qua |F|" becomes "Qua
        // F". The order of the five replacements does not matter, because none of the markers
        // contains another.
        string result = value.Replace("|F|", "F")
            .Replace("|FM|", "FM")
            .Replace("|F2|", "F2")
            .Replace("|FM2|", "FM2")
            .Replace("|H|", "H");
        // After the replacements, only the absence token still has a "|". For "Qua |H| X|A!b!t|",
        // the text becomes "Qua H X|A!b!t|", and the cut leaves "Qua H X".
        int pos = result.IndexOf("|");
        // pos > 0 leaves a string that starts with "|" untouched. Cells always start with the
        // weekday name, so in practice the marker never comes first.
        if (pos > 0)
        {
            result = result.Substring(0,pos).Trim();
        }

        // Totals values such as "2.5" and plain weekday cells come back unchanged.
        return result;
    }

    /// <summary>
    /// The grid label is only updated in monthly mode. The other periods use fixed month names.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Compares the display text of the selected period with Resx.Monthly, rather than checking
        // for index 0.
        if (ASPxComboBoxPeriod.SelectedItem.Text.Equals(Resx.Monthly))
            ASPxLabelGrid1.Text = ASPxComboBoxMonth.SelectedItem.Text;

        // Rebuilds all tables, so in monthly mode the grid picks up the new month.
        LoadGrid();
    }

    /// <summary>
    /// Cells are classified in a fixed order: approved vacation, pending vacation, absence,
    /// holiday, weekend. The first match wins. A day holding both a vacation and a holiday is shown
    /// in vacation colour with both letters.
    /// </summary>
    protected void ASPxGridView1_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        // The approved colour has alpha 100, so the cell background is partly transparent. Only
        // the vacation and holiday markers are turned into letters in this branch.
        if (e.CellValue.ToString().Contains(" |F|") || e.CellValue.ToString().Contains(" |F2|"))
        {
            //Cor Férias Aprovada
            e.Cell.BackColor = System.Drawing.Color.FromArgb(100, 147, 201, 73);
            e.Cell.Text = e.CellValue.ToString().Replace("|F|", "F").Replace("|F2|", "F2").Replace("|H|", "H");
            return;
        }
        // Pending vacations use a second fixed ARGB colour, also with alpha 100.
        if (e.CellValue.ToString().Contains(" |FM|") || e.CellValue.ToString().Contains(" |FM2|"))
        {
            //Cor Férias Por Aprovar
            e.Cell.BackColor = System.Drawing.Color.FromArgb(100, 239, 225, 95);
            e.Cell.Text = e.CellValue.ToString().Replace("|FM|", "FM").Replace("|FM2|", "FM2").Replace("|H|", "H");
            return;
        }
        // Colour parsing sits inside try/catch, so a colour string that ColorTranslator cannot
        // read is logged and the cell keeps its text without colours.
        if (e.CellValue.ToString().Contains("|A"))
        {
            //Cor Ausências
            try
            {
                e.Cell.Text = e.CellValue.ToString().Replace("|H|", "H");

                // Here pos is the first "|" left after the holiday replacement. Substring(pos)
                // with the pipes removed leaves "A!back!text". Splitting on '!' gives index 1 as
                // the background colour and index 2 as the text colour.
                int pos = e.Cell.Text.ToString().IndexOf("|");
                // pos > 0 means there is visible text in front of the token. A cell that starts
                // with "|" keeps its raw text.
                if (pos > 0)
                {
                    // For "Qua X|A!back!text|", col becomes "A!back!text" and the visible text
                    // becomes "Qua X".
                    string col = e.Cell.Text.ToString().Substring(pos).Trim().Replace("|", "");
                    e.Cell.Text = e.Cell.Text.ToString().Substring(0, pos).Trim();
                    if (col != "")
                    {
                        string[] arraycol = col.Split('!');
                        if (arraycol.Length > 1)
                        {
                            // ColorTranslator.FromHtml reads HTML colour strings, such as
                            // "#RRGGBB" or colour names.
                            e.Cell.BackColor = ColorTranslator.FromHtml(arraycol[1]);
                        }
                        if (arraycol.Length > 2)
                        {
                            e.Cell.ForeColor = ColorTranslator.FromHtml(arraycol[2]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
            // Returning here keeps the holiday and weekend rules off absence cells, even when the
            // absence falls on a holiday or a weekend.
            return;
        }

        // Holiday colours come from the parameters, not from the cell. A holiday on a weekend gets
        // these colours, because this test comes before the weekend test.
        if (e.CellValue.ToString().Contains(" |H|"))
        {  //Cor Feriado
            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
            e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
            e.Cell.Text = e.CellValue.ToString().Replace("|H|", "H");
            return;
        }
        // The weekend colour only applies when the cell is exactly the short Saturday or Sunday
        // name, which means no marker was appended to it.
        if (e.CellValue.ToString().Equals(Resx.Saturday3) || e.CellValue.ToString().Equals(Resx.Sunday3))
        {
            //Cor Fim Semana
            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
            e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
    }

    protected void ASPxGridView1_ClientLayout(object sender, ASPxClientLayoutArgs e)
    {
        // Stores the first layout the grid reports under this session key, and never overwrites it
        // while the key holds a value.
        if (Session["LayoutDataScaleSwitch"] == null)
        {
            Session["LayoutDataScaleSwitch"] = (sender as ASPxGridView).SaveClientLayout();
        }
    }

    /// <summary>
    /// Only moves the month combo back to the current month. No LoadGrid call follows, so the grids
    /// keep their data until another event rebuilds them.
    /// </summary>
    protected void ASPxButtonCancel_Click(object sender, EventArgs e)
    {
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
    }

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new year rebuilds every month of the current period for that year.
        LoadGrid();
    }

    protected void ASPxComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilds from the current tree selection. The handler reads nothing from its sender.
        LoadGrid();
    }

    protected void TreeDeps_OnSelectedNodeChanged(object src, Geekees.Common.Controls.ASTreeViewNodeSelectedEventArgs e)
    {

    }

    protected void TreeDeps_OnCheckedNodeChanged(object src, TreeViewNodeEventArgs e)
    {
        // Each check or uncheck in the tree rebuilds all grids, so the rows follow the checked
        // employees.
        LoadGrid();
    }

    /// <summary>
    /// The export brick styling mirrors HtmlDataCellPrepared and uses the same marker order. Column
    /// 0 holds names and totals labels. A bare integer in a day cell gets the grey fill.
    /// </summary>
    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Every brick starts with a white background and black Arial 7 text. The branches below
        // only override what they need.
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);
        e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        // Header bricks get a light grey fill and no marker handling.
        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.FromArgb(255, 200, 200, 200);
        }
        else if (e.Column.Index == 0)
        {
            // The totals labels are recognised by the same " - " prefix that LoadGrid puts in
            // front of the Resx texts, so a change to that prefix must be made in both places.
            if (e.Text == " - " + Resx.TotalApproved || e.Text == " - " + Resx.TotalForApproving)
            {
                e.BrickStyle.BackColor = System.Drawing.Color.FromArgb(255, 190, 190, 190);
                return;
            }
            // Employee names in column 0 get a WhiteSmoke background.
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        }
        else
        {
            // Vacation bricks use the same partly transparent colours as the screen grid.
            if (e.Text.Contains("|F|") || e.Text.Contains("|F2|"))
            {
                //Cor Férias Aprovada
                e.BrickStyle.BackColor = System.Drawing.Color.FromArgb(100, 147, 201, 73);
                e.Text = e.Text.Replace("|F|", "F").Replace("|F2|", "F2");
            }
            else if (e.Text.Contains("|FM|") || e.Text.Contains("|FM2|"))
            {
                //Cor Férias Por Aprovar
                e.BrickStyle.BackColor = System.Drawing.Color.FromArgb(100, 239, 225, 95);
                e.Text = e.Text.Replace("|FM|", "FM").Replace("|FM2|", "FM2");
            }
            else if (e.Text.Contains("|A"))
            {
                //Cor Ausências
                e.Text = e.Text.ToString().Replace("|H|", "H");

                // Same parsing as on screen. After the holiday letters are replaced, the first "|"
                // starts the colour part, which is removed from the printed text.
                int pos = e.Text.ToString().IndexOf("|");
                if (pos > 0)
                {
                    string col = e.Text.ToString().Substring(pos).Trim().Replace("|", "");
                    e.Text = e.Text.ToString().Substring(0, pos).Trim();
                    if (col != "")
                    {
                        string[] arraycol = col.Split('!');
                        if (arraycol.Length > 1)
                        {
                            e.BrickStyle.BackColor = ColorTranslator.FromHtml(arraycol[1]);
                        }
                        if (arraycol.Length > 2)
                        {
                            e.BrickStyle.ForeColor = ColorTranslator.FromHtml(arraycol[2]);
                        }
                    }
                }

            }
            else if (e.Text.Contains("|H|"))
            {  //Cor Feriado
                // Holiday and weekend bricks read the same parameter colours as
                // HtmlDataCellPrepared.
                e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
                e.Text = e.Text.Replace("|H|", "H");
            }
            else if (e.Text == Resx.Saturday3 || e.Text == Resx.Sunday3)
            {
                //Cor Fim Semana
                e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
            }
            else
            {
                // x is only needed for TryParse, and its value is not used.
                int x;
                // Numeric day cells are the totals rows. Whole totals such as "2" parse and are
                // shaded. Half values such as "1.5" do not parse as Int32 and are left unshaded.
                if (Int32.TryParse(e.Text, out x))
                {
                    //Cor Faltas
                    e.BrickStyle.BackColor = System.Drawing.Color.FromArgb(255, 200, 200, 200);
                }
            }
        }
    }

    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        // The dropdown shows the clicked node's text, which ASPxButtonConsult_Click later writes
        // into the audit message.
        ddNodes.Text = e.Node.Text;
        LoadGrid();
    }

    /// <summary>
    /// Shows exactly as many label, grid and export-button triples as the period has months, sets
    /// their month names, and then rebuilds the data.
    /// </summary>
    protected void ASPxComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Monthly: the month combo is enabled, the option combo is disabled, and only the first
        // label, grid and export button stay visible.
        if (ASPxComboBoxPeriod.SelectedIndex == 0)
        {
            ASPxComboBoxMonth.Enabled = true;
            ASPxComboBoxPeriodOption.Enabled = false;
            ASPxLabelGrid1.Text = ASPxComboBoxMonth.Text;
            ASPxLabelGrid2.Visible = false;
            ASPxGridView2.Visible = false;
            ImageButtonXLS2.Visible = false;
            ASPxLabelGrid3.Visible = false;
            ASPxGridView3.Visible = false;
            ImageButtonXLS3.Visible = false;
            ASPxLabelGrid4.Visible = false;
            ASPxGridView4.Visible = false;
            ImageButtonXLS4.Visible = false;
            ASPxLabelGrid5.Visible = false;
            ASPxGridView5.Visible = false;
            ImageButtonXLS5.Visible = false;
            ASPxLabelGrid6.Visible = false;
            ASPxGridView6.Visible = false;
            ImageButtonXLS6.Visible = false;
            ASPxLabelGrid7.Visible = false;
            ASPxGridView7.Visible = false;
            ImageButtonXLS7.Visible = false;
            ASPxLabelGrid8.Visible = false;
            ASPxGridView8.Visible = false;
            ImageButtonXLS8.Visible = false;
            ASPxLabelGrid9.Visible = false;
            ASPxGridView9.Visible = false;
            ImageButtonXLS9.Visible = false;
            ASPxLabelGrid10.Visible = false;
            ASPxGridView10.Visible = false;
            ImageButtonXLS10.Visible = false;
            ASPxLabelGrid11.Visible = false;
            ASPxGridView11.Visible = false;
            ImageButtonXLS11.Visible = false;
            ASPxLabelGrid12.Visible = false;
            ASPxGridView12.Visible = false;
            ImageButtonXLS12.Visible = false;
        }
        else if (ASPxComboBoxPeriod.SelectedIndex == 1)
        {
            // Quarterly: the months come from the option combo, so the month combo is disabled.
            ASPxComboBoxMonth.Enabled = false;
            ASPxLabelPeriodOption.Text = Resx.Quarterly + ":";
            ASPxComboBoxPeriodOption.Enabled = true;
            // The options are rebuilt with index 0 selected. LoadGrid then starts from the first
            // quarter or semester.
            ASPxComboBoxPeriodOption.Items.Clear();
            ASPxComboBoxPeriodOption.Items.Add("1");
            ASPxComboBoxPeriodOption.Items.Add("2");
            ASPxComboBoxPeriodOption.Items.Add("3");
            ASPxComboBoxPeriodOption.Items.Add("4");
            ASPxComboBoxPeriodOption.SelectedIndex = 0;
            // Captions start at January to March, matching the first quarter selected just above.
            // The option handler rewrites them when another quarter is picked.
            ASPxLabelGrid1.Text = Resx.January;
            ASPxLabelGrid2.Text = Resx.February;
            ASPxLabelGrid2.Visible = true;
            ASPxGridView2.Visible = true;
            ImageButtonXLS2.Visible = true;
            ASPxLabelGrid3.Text = Resx.March;
            ASPxLabelGrid3.Visible = true;
            ASPxGridView3.Visible = true;
            ImageButtonXLS3.Visible = true;
            ASPxLabelGrid4.Visible = false;
            ASPxGridView4.Visible = false;
            ImageButtonXLS4.Visible = false;
            ASPxLabelGrid5.Visible = false;
            ASPxGridView5.Visible = false;
            ImageButtonXLS5.Visible = false;
            ASPxLabelGrid6.Visible = false;
            ASPxGridView6.Visible = false;
            ImageButtonXLS6.Visible = false;
            ASPxLabelGrid7.Visible = false;
            ASPxGridView7.Visible = false;
            ImageButtonXLS7.Visible = false;
            ASPxLabelGrid8.Visible = false;
            ASPxGridView8.Visible = false;
            ImageButtonXLS8.Visible = false;
            ASPxLabelGrid9.Visible = false;
            ASPxGridView9.Visible = false;
            ImageButtonXLS9.Visible = false;
            ASPxLabelGrid10.Visible = false;
            ASPxGridView10.Visible = false;
            ImageButtonXLS10.Visible = false;
            ASPxLabelGrid11.Visible = false;
            ASPxGridView11.Visible = false;
            ImageButtonXLS11.Visible = false;
            ASPxLabelGrid12.Visible = false;
            ASPxGridView12.Visible = false;
            ImageButtonXLS12.Visible = false;
        }
        else if (ASPxComboBoxPeriod.SelectedIndex == 2)
        {
            // Semester: six grids are shown, labelled January to June until the option changes.
            ASPxComboBoxMonth.Enabled = false;
            ASPxLabelPeriodOption.Text = Resx.Semester + ":";
            ASPxComboBoxPeriodOption.Enabled = true;
            ASPxComboBoxPeriodOption.Items.Clear();
            ASPxComboBoxPeriodOption.Items.Add("1");
            ASPxComboBoxPeriodOption.Items.Add("2");
            ASPxComboBoxPeriodOption.SelectedIndex = 0;
            ASPxLabelGrid1.Text = Resx.January;
            ASPxLabelGrid2.Text = Resx.February;
            ASPxLabelGrid3.Text = Resx.March;
            ASPxLabelGrid4.Text = Resx.April;
            ASPxLabelGrid5.Text = Resx.May;
            ASPxLabelGrid6.Text = Resx.June;
            ASPxLabelGrid2.Visible = true;
            ASPxGridView2.Visible = true;
            ImageButtonXLS2.Visible = true;
            ASPxLabelGrid3.Visible = true;
            ASPxGridView3.Visible = true;
            ImageButtonXLS3.Visible = true;
            ASPxLabelGrid4.Visible = true;
            ASPxGridView4.Visible = true;
            ImageButtonXLS4.Visible = true;
            ASPxLabelGrid5.Visible = true;
            ASPxGridView5.Visible = true;
            ImageButtonXLS5.Visible = true;
            ASPxLabelGrid6.Visible = true;
            ASPxGridView6.Visible = true;
            ImageButtonXLS6.Visible = true;
            ASPxLabelGrid7.Visible = false;
            ASPxGridView7.Visible = false;
            ImageButtonXLS7.Visible = false;
            ASPxLabelGrid8.Visible = false;
            ASPxGridView8.Visible = false;
            ImageButtonXLS8.Visible = false;
            ASPxLabelGrid9.Visible = false;
            ASPxGridView9.Visible = false;
            ImageButtonXLS9.Visible = false;
            ASPxLabelGrid10.Visible = false;
            ASPxGridView10.Visible = false;
            ImageButtonXLS10.Visible = false;
            ASPxLabelGrid11.Visible = false;
            ASPxGridView11.Visible = false;
            ImageButtonXLS11.Visible = false;
            ASPxLabelGrid12.Visible = false;
            ASPxGridView12.Visible = false;
            ImageButtonXLS12.Visible = false;
        }
        else if (ASPxComboBoxPeriod.SelectedIndex == 3)
        {
            // Annual: both the month and the option combos are disabled, and all twelve triples
            // are shown with fixed month names.
            ASPxComboBoxMonth.Enabled = false;
            ASPxComboBoxPeriodOption.Enabled = false;

            ASPxLabelGrid2.Visible = true;
            ASPxGridView2.Visible = true;
            ImageButtonXLS2.Visible = true;
            ASPxLabelGrid3.Visible = true;
            ASPxGridView3.Visible = true;
            ImageButtonXLS3.Visible = true;
            ASPxLabelGrid4.Visible = true;
            ASPxGridView4.Visible = true;
            ImageButtonXLS4.Visible = true;
            ASPxLabelGrid5.Visible = true;
            ASPxGridView5.Visible = true;
            ImageButtonXLS5.Visible = true;
            ASPxLabelGrid6.Visible = true;
            ASPxGridView6.Visible = true;
            ImageButtonXLS6.Visible = true;
            ASPxLabelGrid7.Visible = true;
            ASPxGridView7.Visible = true;
            ImageButtonXLS7.Visible = true;
            ASPxLabelGrid8.Visible = true;
            ASPxGridView8.Visible = true;
            ImageButtonXLS8.Visible = true;
            ASPxLabelGrid9.Visible = true;
            ASPxGridView9.Visible = true;
            ImageButtonXLS9.Visible = true;
            ASPxLabelGrid10.Visible = true;
            ASPxGridView10.Visible = true;
            ImageButtonXLS10.Visible = true;
            ASPxLabelGrid11.Visible = true;
            ASPxGridView11.Visible = true;
            ImageButtonXLS11.Visible = true;
            ASPxLabelGrid12.Visible = true;
            ASPxGridView12.Visible = true;
            ImageButtonXLS12.Visible = true;

            ASPxLabelGrid1.Text = Resx.January;
            ASPxLabelGrid2.Text = Resx.February;
            ASPxLabelGrid3.Text = Resx.March;
            ASPxLabelGrid4.Text = Resx.April;
            ASPxLabelGrid5.Text = Resx.May;
            ASPxLabelGrid6.Text = Resx.June;
            ASPxLabelGrid7.Text = Resx.July;
            ASPxLabelGrid8.Text = Resx.August;
            ASPxLabelGrid9.Text = Resx.September;
            ASPxLabelGrid10.Text = Resx.October;
            ASPxLabelGrid11.Text = Resx.November;
            ASPxLabelGrid12.Text = Resx.December;

        }
        // LoadGrid comes last, so it reads the period and option combos as they were set above.
        LoadGrid();
    }

    /// <summary>
    /// Renames the visible grid captions for the chosen quarter or semester, then rebuilds the
    /// data. Grid visibility is left as the period handler set it.
    /// </summary>
    protected void ASPxComboBoxPeriodOption_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ASPxComboBoxPeriod.SelectedIndex == 0)
        {
            ASPxLabelGrid1.Text = ASPxComboBoxMonth.Text;
        }
        else if (ASPxComboBoxPeriod.SelectedIndex == 1)
        {
            // Quarter option i labels months 3i+1 to 3i+3, which matches the firstmonth that
            // LoadGrid derives from the same index.
            if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
            {
                ASPxLabelGrid1.Text = Resx.January;
                ASPxLabelGrid2.Text = Resx.February;
                ASPxLabelGrid3.Text = Resx.March;
            }
            else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
            {
                ASPxLabelGrid1.Text = Resx.April;
                ASPxLabelGrid2.Text = Resx.May;
                ASPxLabelGrid3.Text = Resx.June;
            }
            else if (ASPxComboBoxPeriodOption.SelectedIndex == 2)
            {
                ASPxLabelGrid1.Text = Resx.July;
                ASPxLabelGrid2.Text = Resx.August;
                ASPxLabelGrid3.Text = Resx.September;
            }
            else if (ASPxComboBoxPeriodOption.SelectedIndex == 3)
            {
                ASPxLabelGrid1.Text = Resx.October;
                ASPxLabelGrid2.Text = Resx.November;
                ASPxLabelGrid3.Text = Resx.December;
            }
        }
        else if (ASPxComboBoxPeriod.SelectedIndex == 2)
        {
            // Semester option 0 labels January to June and option 1 labels July to December,
            // matching LoadGrid's start months of 1 and 7.
            if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
            {
                ASPxLabelGrid1.Text = Resx.January;
                ASPxLabelGrid2.Text = Resx.February;
                ASPxLabelGrid3.Text = Resx.March;
                ASPxLabelGrid4.Text = Resx.April;
                ASPxLabelGrid5.Text = Resx.May;
                ASPxLabelGrid6.Text = Resx.June;
            }
            else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
            {
                ASPxLabelGrid1.Text = Resx.July;
                ASPxLabelGrid2.Text = Resx.August;
                ASPxLabelGrid3.Text = Resx.September;
                ASPxLabelGrid4.Text = Resx.October;
                ASPxLabelGrid5.Text = Resx.November;
                ASPxLabelGrid6.Text = Resx.December;
            }
        }
        else if (ASPxComboBoxPeriod.SelectedIndex == 3)
        {
            ASPxLabelGrid1.Text = Resx.January;
            ASPxLabelGrid2.Text = Resx.February;
            ASPxLabelGrid3.Text = Resx.March;
            ASPxLabelGrid4.Text = Resx.April;
            ASPxLabelGrid5.Text = Resx.May;
            ASPxLabelGrid6.Text = Resx.June;
            ASPxLabelGrid7.Text = Resx.July;
            ASPxLabelGrid8.Text = Resx.August;
            ASPxLabelGrid9.Text = Resx.September;
            ASPxLabelGrid10.Text = Resx.October;
            ASPxLabelGrid11.Text = Resx.November;
            ASPxLabelGrid12.Text = Resx.December;
        }
        LoadGrid();
    }

    /// <summary>
    /// The audit text gets an empty period option when none is selected, as in monthly mode. It
    /// then reloads the grid with the current choices.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {

        // SelectedItem is null while the option combo has no items, as it is after the first load.
        // An empty string then fills the option slot in the audit format.
        if (ASPxComboBoxPeriodOption.SelectedItem == null)
        {
            // The format arguments, in order, are: the page name in that language, the tree
            // dropdown text, the period text, the option text, the year text and the month text.
            // The same six go into each of the four language strings.
            string msg = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "PT"), Shared.Rm_GetString("VacationByGroup", "PT"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, "", ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            string msg1 = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "EN"), Shared.Rm_GetString("VacationByGroup", "EN"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, "", ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            string msg2 = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "FR"), Shared.Rm_GetString("VacationByGroup", "FR"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, "", ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            string msg3 = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "ES"), Shared.Rm_GetString("VacationByGroup", "ES"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, "", ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            // One audit entry is written per consult, before the grids are rebuilt.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg, msg1, msg2, msg3, loggedIdUser, "Portal");
        }
        else
        {
            string msg = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "PT"), Shared.Rm_GetString("VacationByGroup", "PT"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, ASPxComboBoxPeriodOption.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            string msg1 = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "EN"), Shared.Rm_GetString("VacationByGroup", "EN"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, ASPxComboBoxPeriodOption.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            string msg2 = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "FR"), Shared.Rm_GetString("VacationByGroup", "FR"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, ASPxComboBoxPeriodOption.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            string msg3 = String.Format(Shared.Rm_GetString("ConsultVacationsOverall", "ES"), Shared.Rm_GetString("VacationByGroup", "ES"), ddNodes.Text, ASPxComboBoxPeriod.SelectedItem.Text, ASPxComboBoxPeriodOption.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg, msg1, msg2, msg3, loggedIdUser, "Portal");
        }

        // The consult itself rebuilds all tables from the current tree and combo choices.
        LoadGrid();
    }
}
