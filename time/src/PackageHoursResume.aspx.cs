/*
 * A portal page that lets a user pick employees and a date range, loads each chosen employee's
 * package-hours rows into one shared table (dtPackageHoursResume), shows them in a grid and
 * exports them to an Excel file. Page_Load checks session, licence and page permission first,
 * rebinds the employee tree on every request and rebinds the grid from the shared table. The
 * consult button, the approve button and the reject button all end in GetTable, which validates
 * the filters, builds the employee list and calls consultData to refill the table. Approve and
 * reject write the new state, audit it, then run GetTable again so the grid shows the change.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class PackageHoursResume : BasePage
{
    /// <summary>
    /// Not a designer field: the tree sits inside the ddNodes dropdown, so it is found there on the
    /// first Page_Load and reused afterwards.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected global::System.Web.UI.WebControls.Panel MainPanel;
    protected global::System.Web.UI.WebControls.Panel GridPanel;
    protected global::System.Web.UI.WebControls.Image ImageTitle;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelDepartamento;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel4;
    protected ASPxDateEdit ASPxDateEditStart;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEditEnd;
    protected ASPxButton ASPxButton2;
    protected ASPxGridView ASPxGridView1;
    protected ASPxGridViewExporter gridExport;
    protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// Hides the base Master with a typed cast; a master page of any other type makes this getter
    /// throw InvalidCastException.
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return ((MasterPage)(base.Master));
        }
    }

    /// <summary>
    /// The Load handler is attached before base.OnInit, so Page_Load runs on every request,
    /// including postbacks and callbacks.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        this.InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
[System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    #endregion

    /// <summary>
    /// The order matters: session, then tree binding, then licence and permission. A failed check
    /// shows an alert and returns before the grid is bound.
    /// </summary>
    private void Page_Load(Object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as a lost session. The current path is passed to the
        // login redirect so the user can come back to this page.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;            
        }
        // The tree is rebound on every request, before the licence and permission checks run.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();
        // The licence module check applies only to installations that are not cloud. Cloud
        // installations go straight to the page-function check.
        if (TimeTrackLogic.IsCloud() == false)
        {
            if (TimeTrackLogic.fLicence.ModulePackageHours == false)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursResume))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // This runs only on the first GET. It expands the tree, audits the page view, fills the
        // date pickers from the stored filters, hides the employee picker for own-data users and
        // re-checks the stored employee selection.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string msgPtpPage = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("PackageHours", "PT"));
            string msgEnPage = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("PackageHours", "EN"));
            string msgFrPage = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("PackageHours", "FR"));
            string msgEsPage = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("PackageHours", "ES"));
            // Each audit entry carries the same message in PT, EN, FR and ES, built from the same
            // resource keys.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPtpPage, msgEnPage, msgFrPage, msgEsPage, loggedIdUser, "Portal");

            ASPxDateEditStart.Date = StartDateFilters;
            ASPxDateEditEnd.Date = EndDateFilters;

            // OnlyIsData users never pick employees. GetTable then queries only loggedIdEmployees,
            // so hiding the picker matches that path.
            if(OnlyIsData == true)
            {
                ddNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // The grid is rebound from the last consulted table on every request, so it keeps showing
        // those rows across postbacks. The table is null until the first consult.
        if (dtPackageHoursResume != null)
        {
            ASPxGridView1.KeyFieldName = "idEmployee";
            ASPxGridView1.DataSource = dtPackageHoursResume;
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Sets the page language, then the labels and grid texts. Captions are matched on each
    /// column's Name, not on its position.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.PackageHours;
        ASPxLabelDepartamento.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.EndDate + ":";
        ASPxLabel4.Text = Resx.StartDate + ":";

        //VALUE LISTING
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resx.SeeDetails;
        ASPxButton2.Text = Resx.Consult;

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // The type name is checked first, so the casts that follow cannot fail. Other column
            // types, and the typeOfTracking column, keep the captions set in markup.
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn") &&
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("typeOfTracking") == false)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("total"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TotalMinutes;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totalHours"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TotalInHours;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("approved"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Approved;
                }

                // AlterarEstado holds the approve and reject buttons. Users without the approve
                // function get this column hidden, so they have no way to reach those buttons from
                // the grid.
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("AlterarEstado"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Approve;
                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursApprove))
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Validates the dates, saves them as the stored filters and builds a comma-separated list of
    /// quoted employee ids. It then refills the table through consultData and rebinds the grid.
    /// </summary>
    public void GetTable()
    {
        // If the start date is after the end date, the method alerts and stops. The table, the
        // filters and the selection list are left as they were.
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate,
                         "Error", "");
            return;
        }
        StartDateFilters = ASPxDateEditStart.Date;
        EndDateFilters = ASPxDateEditEnd.Date;
        // The list is reset on every consult but is filled only in the tree branch, so for
        // OnlyIsData users it stays empty.
        ListEmployeesSelected = new List<String>();
        if (dtPackageHoursResume != null)
        {
            // Rows are cleared but the table object is kept. consultData sees Rows.Count == 0 and
            // replaces the table with a copy of the first employee's result, which brings that
            // result's columns with it.
            dtPackageHoursResume.Rows.Clear();
        }

        String queryEmployees = "";
        if (OnlyIsData)
        {
            queryEmployees = string.Format("'{0}'", loggedIdEmployees);
        }
        else
        {
            // An empty selection shows a warning before any query runs.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            // Only selected keys found in loggedEmployeeEmployees are used; any other selected key
            // is skipped. For example, selecting keys A and B where only B is in that table gives
            // "'B'". If every key is skipped, the string stays empty and the grid ends empty with
            // the no-data alert.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    if (queryEmployees != "")
                    {
                        queryEmployees += ", ";
                    }
                    queryEmployees += string.Format("'{0}'", node.Key);
                }

            }
        }
       
        // The string is built only to be split again in consultData, so its format must stay
        // "'id1', 'id2'".
        consultData(queryEmployees);

        
        ASPxGridView1.DataSource = dtPackageHoursResume;
        ASPxGridView1.KeyFieldName = "idEmployee";
        ASPxGridView1.DataBind();

        // After the rebind, a table that is null or has no rows shows the no-data info alert.
        if (dtPackageHoursResume == null || dtPackageHoursResume.Rows.Count == 0)
        {
            ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval,
                         "Info", "");
        }
    }

    /// <summary>
    /// Queries package hours per employee over the picked days. Each result gets an action code and
    /// an hh:mm text, and all results are merged into the shared table.
    /// </summary>
    private void consultData(String queryEmployees)
    {
        DateTime P_PResumeStartTime;
        DateTime P_PResumeEndtime;

        // The range runs from midnight of the start day to 23:59:59 of the end day. The second end
        // assignment rebuilds that same 23:59:59 value from the date part.
        P_PResumeStartTime = ASPxDateEditStart.Date.Date;
        P_PResumeEndtime = (ASPxDateEditEnd.Date.Date.AddDays(1)).AddSeconds(-1);
        P_PResumeEndtime = new DateTime(P_PResumeEndtime.Year, P_PResumeEndtime.Month, P_PResumeEndtime.Day, 23, 59, 59);

        // Splitting on commas, then trimming spaces and quotes, turns "'A', 'B'" back into A and
        // B. Empty pieces are skipped, so an empty string queries nothing.
        foreach (var employee in queryEmployees.Split(','))
        {
            String strEmployee = employee.Trim().Replace("'", "");
            if (strEmployee != "")
            {
                DataTable dtPackageHoursResumeTemp = TimeTrackLogic.Logic.DbMethods.GetHoursPackageResume(strEmployee, P_PResumeStartTime, P_PResumeEndtime, true, true);
                // These two columns are not in the fetched table; they are added and filled per
                // row before the merge.
                dtPackageHoursResumeTemp.Columns.Add("action", typeof(int));
                dtPackageHoursResumeTemp.Columns.Add("totalHours", typeof(String));

                for (int i = 0; i < dtPackageHoursResumeTemp.Rows.Count; i++)
                {

                    // The action code is 0 for the ignore type, 2 for the extra-hours type and 1
                    // for any other type.
                    if (dtPackageHoursResumeTemp.Rows[i]["idTypeHourPackageReal"].ToString() == Oids.oidTypeHoursPackageRealIgnore)
                    {
                        dtPackageHoursResumeTemp.Rows[i]["action"] = 0;
                    }
                    else if (dtPackageHoursResumeTemp.Rows[i]["idTypeHourPackageReal"].ToString() == Oids.oidTypeHoursPackageRealExtraHours)
                    {
                        dtPackageHoursResumeTemp.Rows[i]["action"] = 2;
                    }
                    else
                    {
                        dtPackageHoursResumeTemp.Rows[i]["action"] = 1;
                    }

                    // total is in minutes. TotalHours is used, so whole hours are not capped at
                    // 24: 1500 gives "25:00". For a negative total, say -135, TotalHours is -2.25
                    // and Minutes is -15. Both are made absolute, giving "02:15", and then a "-"
                    // is added in front, giving "-02:15".
                    TimeSpan timespan = TimeSpan.FromMinutes(Convert.ToInt32(dtPackageHoursResumeTemp.Rows[i]["total"]));
                    dtPackageHoursResumeTemp.Rows[i]["totalHours"] = String.Format("{0:00}:{1:00}", (int)Math.Abs(timespan.TotalHours), Math.Abs(timespan.Minutes));
                    if (timespan.TotalMinutes < 0)
                    {
                        dtPackageHoursResumeTemp.Rows[i]["totalHours"] = "-" + dtPackageHoursResumeTemp.Rows[i]["totalHours"];
                    }
                }

                // The first non-empty result becomes the table through Copy. Later employees' rows
                // are added by ItemArray, which relies on each result having the same column
                // order.
                if (dtPackageHoursResume == null || dtPackageHoursResume.Rows.Count == 0)
                {
                    dtPackageHoursResume = dtPackageHoursResumeTemp.Copy();
                }
                else
                {
                    foreach (DataRow row in dtPackageHoursResumeTemp.Rows)
                    {
                        dtPackageHoursResume.Rows.Add(row.ItemArray);
                    }
                }
            }
            
        }
    }

    /// <summary>
    /// Export styling: every cell gets a white background and Arial at size 7, and group rows get
    /// WhiteSmoke with black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);
        if (e.RowType == GridViewRowType.Group)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    /// <summary>
    /// The consult is audited with the dropdown text and the raw date texts before GetTable runs,
    /// so it is logged even when GetTable then rejects the dates.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string msgPtpPage = String.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("PackageHours", "PT"), ddNodes.Text, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
        string msgEnPage = String.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("PackageHours", "EN"), ddNodes.Text, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
        string msgFrPage = String.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("PackageHours", "FR"), ddNodes.Text, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
        string msgEsPage = String.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("PackageHours", "ES"), ddNodes.Text, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPtpPage, msgEnPage, msgFrPage, msgEsPage, loggedIdUser, "Portal");

        GetTable();
    }

    /// <summary>
    /// Changes only the shown text. Values that match none of the cases below keep the grid's
    /// default display text.
    /// </summary>
    protected void ASPxGridView1_CustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridViewColumnDisplayTextEventArgs e)
    {
        if (e.Column.Name == "dateApprovedRejected" || e.Column.Name == "dateDeleted")
        {
            // A date equal to the first of January 1900 is shown blank, so that value is treated
            // as "no date".
            if (Convert.ToDateTime(e.Value).Equals(new DateTime(1900, 1, 1)))
            {
                e.DisplayText = " ";
            }
        }
        
        if (e.Column.Name == "typeOfTracking")
        {
            // The tracking kind is stored as a fixed English word and shown as the matching
            // localized resource text.
            if (e.Value.ToString() == "vacations")
            {
                e.DisplayText = Resx.Vacations;
            }
            if (e.Value.ToString() == "absences")
            {
                e.DisplayText = Resx.Absences;
            }
            if (e.Value.ToString() == "moviments")
            {
                e.DisplayText = Resx.Movements;
            }
        }

        if (e.Column.Name == "approvedRejected" || e.Column.Name == "deleted")
        {
            // The comparison ignores case, so "True" and "true" both show as the localized Yes.
            if (e.Value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                e.DisplayText = Resx.Yes;
            }
            if (e.Value.ToString().Equals("false", StringComparison.OrdinalIgnoreCase))
            {
                e.DisplayText = Resx.No;
            }
        }
    }

    /// <summary>
    /// Builds an export table with localized headers from the current rows and saves it under
    /// Downloads\Excel in the application root. It then opens the file's portal URL in a new
    /// window. Any exception is only logged; the user gets no message.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (dtPackageHoursResume != null && dtPackageHoursResume.Rows.Count > 0)
            {
                string serverpath = Server.MapPath("~");
                if (!serverpath.EndsWith("\\"))
                {
                    serverpath += "\\";
                }
                string rootPath = serverpath + "Downloads" + "\\" + "Excel";
                // The name combines the time, down to the second, with a GUID, so two exports in
                // the same second still get separate files.
                string filePath = rootPath + "\\" + Resx.PackageHours + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + filePath);

                using (XLWorkbook wb = new XLWorkbook())
                {

                DataTable dt = new DataTable();

                dt.Columns.Add(Resx.Number, typeof(String));
                dt.Columns.Add(Resx.Name, typeof(String));
                dt.Columns.Add(Resx.Date, typeof(String));
                dt.Columns.Add(Resx.TotalMinutes, typeof(String));
                dt.Columns.Add(Resx.TotalInHours, typeof(String));
                dt.Columns.Add(Resx.Notes, typeof(String));
                // Approved is typed bool, so the sheet gets true/false cells rather than text. The
                // other six columns are copied as strings.
                dt.Columns.Add(Resx.Approved, typeof(bool));

                for (int i = 0; i < dtPackageHoursResume.Rows.Count; i++)
                {
                    dt.Rows.Add(
                        dtPackageHoursResume.Rows[i]["number"].ToString(),
                        dtPackageHoursResume.Rows[i]["name"].ToString(),
                        dtPackageHoursResume.Rows[i]["date"].ToString(),
                        dtPackageHoursResume.Rows[i]["total"].ToString(),
                        dtPackageHoursResume.Rows[i]["totalHours"].ToString(),
                        dtPackageHoursResume.Rows[i]["notesByEmployee"].ToString(),
                        Convert.ToBoolean(dtPackageHoursResume.Rows[i]["approved"])
                        );
                }

                // The sheet is named with the localized PackageHours text. Worksheet(1) below is
                // this sheet, because the workbook is new.
                wb.Worksheets.Add(dt, Resx.PackageHours);
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(filePath);
                }

                // The browser is told to open the file only if it exists on disk after saving.
                FileInfo file = new FileInfo(filePath);
                if (file.Exists)
                {
                    // The URL mirrors the disk folders under PortalUrl, so PortalUrl must point to
                    // the application root and end with a slash.
                    string TargetPath = TimeTrackLogic.PortalUrl + "Downloads" + "/" + "Excel" + "/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + TargetPath + "','_blank');", true);
                }
            }
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
        }
    }

    /// <summary>
    /// For each data row, hides both status images, then picks one according to approved. An
    /// approved row shows ImageApp and hides ButtonAprovar; any other row shows ImageNotApp and
    /// hides ButtonRecusar. So each row offers only the action that changes its state.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data) return;

            ASPxGridView ag = sender as ASPxGridView;

            // Each control is null-checked because the template cells may not yield it, for
            // example on non-data rows.
            System.Web.UI.WebControls.Image imgNotApp = ag.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApp") as System.Web.UI.WebControls.Image;
            System.Web.UI.WebControls.Image imgApp = ag.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApp") as System.Web.UI.WebControls.Image;
            ImageButton btnApp = ag.FindRowCellTemplateControl(e.VisibleIndex, null, "ButtonAprovar") as ImageButton;
            ImageButton btnNotApp = ag.FindRowCellTemplateControl(e.VisibleIndex, null, "ButtonRecusar") as ImageButton;

            if (imgNotApp != null) {
                imgNotApp.Visible = false;
            }

            if (imgApp != null)
            {
                imgApp.Visible = false;
            }

            // GetBool is called with false as its fallback, and the result decides which image and
            // button stay visible.
            if (SharedUtils.GetBool(ag.GetRowValues(e.VisibleIndex, "approved"), false))
            {
                if (imgApp != null)
                {
                    imgApp.Visible = true;
                }
                if (btnApp != null)
                {
                    btnApp.Visible = false;
                }
            } else
            {
                if (imgNotApp != null)
                {
                    imgNotApp.Visible = true;
                }
                if (btnNotApp != null)
                {
                    btnNotApp.Visible = false;
                }
            }
        } catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
        }
    }

    /// <summary>
    /// CommandArgument is split on ';' as id;employee;date;from;name, and the date is parsed with
    /// Convert.ToDateTime. Fewer than three parts throws, and the outer catch only logs it. The
    /// fourth and fifth parts are read only inside the audit try, so if they are missing only the
    /// audit entry is lost.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            String[] args = e.CommandArgument.ToString().Split(';');
            String idHourPackageResume = args[0];
            String idEmployee = args[1];
            DateTime date = Convert.ToDateTime(args[2]);

            // The change is blocked when the day is locked, or when users act on their own record
            // and the day is locked to employees. A blocked change shows a warning and writes
            // nothing.
            if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
            {
                ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                return;
            }

            // Sets the entry to approved (true) with the package-hours real type.
            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(idHourPackageResume, idEmployee, date, true, Oids.oidTypeHoursPackageRealPackageHours);

            //AUDIT

            try
            {
                
                string from = args[3];
                string employeeName = args[4];

                // The audit date is formatted as year-month-day in every language, whatever the
                // user's culture.
                string msgPtpApp = String.Format(Shared.Rm_GetString("PackageHoursApproved", "PT"), employeeName, date.ToString("yyyy-MM-dd"));
                string msgEnApp = String.Format(Shared.Rm_GetString("PackageHoursApproved", "EN"), employeeName, date.ToString("yyyy-MM-dd"));
                string msgFrApp = String.Format(Shared.Rm_GetString("PackageHoursApproved", "FR"), employeeName, date.ToString("yyyy-MM-dd"));
                string msgEsApp = String.Format(Shared.Rm_GetString("PackageHoursApproved", "ES"), employeeName, date.ToString("yyyy-MM-dd"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, msgPtpApp, msgEnApp, msgFrApp, msgEsApp, loggedIdUser, "Portal");
            }
            catch (Exception err)
            {
                time.track.utils.Shared.Log.Error("", err);
            }

            // Requeries with the current pickers and selection so the grid shows the new approved
            // state.
            GetTable();
        } catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("Error aprove package hours", err);
        }
    }

    /// <summary>
    /// Mirrors the approve handler, with false as the approved value and an audit entry of the
    /// delete type.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {

        try
        {
            String[] args = e.CommandArgument.ToString().Split(';');
            String idHourPackageResume = args[0];
            String idEmployee = args[1];
            DateTime date = Convert.ToDateTime(args[2]);

            if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
            {
                ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                return;
            }

            // Writes approved = false with the same package-hours real type used by approve.
            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(idHourPackageResume, idEmployee, date, false, Oids.oidTypeHoursPackageRealPackageHours);

            //AUDIT

            try
            {
                string from = args[3];
                string employeeName = args[4];

                string msgPtpNotApp = String.Format(Shared.Rm_GetString("PackageHoursNotApproved", "PT"), employeeName, date.ToString("yyyy-MM-dd"));
                string msgEnNotApp = String.Format(Shared.Rm_GetString("PackageHoursNotApproved", "EN"), employeeName, date.ToString("yyyy-MM-dd"));
                string msgFrNotApp = String.Format(Shared.Rm_GetString("PackageHoursNotApproved", "FR"), employeeName, date.ToString("yyyy-MM-dd"));
                string msgEsNotApp = String.Format(Shared.Rm_GetString("PackageHoursNotApproved", "ES"), employeeName, date.ToString("yyyy-MM-dd"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msgPtpNotApp, msgEnNotApp, msgFrNotApp, msgEsNotApp, loggedIdUser, "Portal");

            }
            catch (Exception err)
            {
                time.track.utils.Shared.Log.Error("", err);
            }

            // As after approving, the refresh uses the current picker values. If those dates are
            // now invalid, the user gets the date alert and the grid is not refreshed.
            GetTable();
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("Error aprove package hours", err);
        }
    }
}
