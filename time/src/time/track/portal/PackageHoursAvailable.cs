/*
 * Shows each chosen employee's hour-package balance for the current month, both in minutes and as
 * hours:minutes, and can export the list to an Excel file. Page_Load checks the session, the
 * module licence and the user's permission, and binds the department tree on every request. On the
 * first load it also writes an audit entry and builds the empty result table. The Consult button
 * writes its own audit entry and calls GetTable. GetTable joins the permitted selected employee
 * keys into a quoted, comma-separated list, and consultData splits that list again and fills
 * dtPackageHoursAvailable, which Page_Load rebinds and the export reads.
 */
using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using Localization = time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track.portal
{
    public class PackageHoursAvailable: BasePage
    {
        /// <summary>
        /// The tree sits inside the ddNodes dropdown template, so Page_Load looks it up with
        /// FindControl when the field is still null.
        /// </summary>
        private ASPxTreeList TreeDeps;
        protected Panel MainPanel;
        protected Panel GridPanel;
        protected Image ImageTitle;
        protected Label Label28;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabelDepartamento;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxButton ASPxButton2;
        protected ASPxGridView ASPxGridView1;
        protected ASPxGridViewExporter gridExport;
        protected ImageButton ImageButtonXLS;
        protected Export btnExport;

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();

            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += Page_Load;
        }

        #region Page_Load
        /// <summary>
        /// The tree is bound before the licence and permission checks, so it has its nodes even
        /// when one of the alerts stops the rest of the load.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                // Nothing else on the page may run without a logic session, so the method returns
                // right after the redirect.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);

                return;
            }

            if (TreeDeps == null)
            {
                // The cast gives null if no ASPxTreeList with this ID exists in the dropdown, and
                // the next line would then throw.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The tree is rebound on postbacks and callbacks too, so GetTable can read its
            // selected nodes when the Consult button is pressed.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installations skip the licence check; other installations need the
            // package-hours module in the licence.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModulePackageHours)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
            
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursAvailable))
            {
                ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Only the first GET runs this block: the tree is expanded, the view is audited in
            // four languages, and the result table is created.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                string nameView = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("PackageHoursTotal", "PT"));
                string nameViewEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("PackageHoursTotal", "EN"));
                string nameViewFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("PackageHoursTotal", "FR"));
                string nameViewES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("PackageHoursTotal", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, nameView, nameViewEN, nameViewFR, nameViewES, loggedIdUser, "Portal");

                // These column names are the ones that consultData fills, that
                // loadLanguageResources captions, and that the Excel export reads, so all of them
                // must change together.
                dtPackageHoursAvailable = new DataTable();
                dtPackageHoursAvailable.Columns.Add("idEmployee", typeof(string));
                dtPackageHoursAvailable.Columns.Add("number", typeof(int));
                dtPackageHoursAvailable.Columns.Add("name", typeof(string));
                dtPackageHoursAvailable.Columns.Add("balance", typeof(int));
                dtPackageHoursAvailable.Columns.Add("balanceHours", typeof(string));

                // In this mode the user sees only their own data, so the employee selector and its
                // label are hidden.
                if (OnlyIsData)
                {
                    ddNodes.Visible = false;
                    ASPxLabelDepartamento.Visible = false;
                }

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }

            // The table is rebound on every request, including before any Consult, when it holds
            // no rows.
            if (dtPackageHoursAvailable != null)
            {
                ASPxGridView1.KeyFieldName = "idEmployee";
                ASPxGridView1.DataSource = dtPackageHoursAvailable;
                ASPxGridView1.DataBind();
            }
        }
        #endregion

        /// <summary>
        /// The language is set before any caption is read, so every Localization.Resx value below
        /// comes from the chosen language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Localization.Resx.PackageHoursTotal;
            ASPxLabelDepartamento.Text = Localization.Resx.Employees + ":";

            //grid
            ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
            //pager
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;
            ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Localization.Resx.SeeDetails;

            ASPxButton2.Text = Localization.Resx.Consult;

            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                // The type-name comparison matches only exactly GridViewDataTextColumn, so columns
                // of derived types keep their markup captions.
                if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
                {
                    if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                    {
                        ASPxGridView1.Columns[i].Caption = Localization.Resx.Number;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                    {
                        ASPxGridView1.Columns[i].Caption = Localization.Resx.Name;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("balance"))
                    {
                        ASPxGridView1.Columns[i].Caption = Localization.Resx.BalanceMinutes;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("balanceHours"))
                    {
                        ASPxGridView1.Columns[i].Caption = Localization.Resx.BalanceHours;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the base Master property with one cast to this project's MasterPage type.
        /// </summary>
        public MasterPage Master { get { return (MasterPage)base.Master; } }

        #region GetTable
        /// <summary>
        /// Without an early return, the grid is always rebound with the freshly filled table at the
        /// end.
        /// </summary>
        public void GetTable()
        {
            // get the list of selected employees
            ListEmployeesSelected = new List<string>();

            // Rows from an earlier consult are removed first, so results never pile up across
            // clicks.
            dtPackageHoursAvailable.Rows.Clear();

            string queryEmployees = "";

            if (OnlyIsData)
            {
                // The single logged-in employee id is wrapped in the same quote format as the tree
                // keys, so consultData parses both cases the same way.
                queryEmployees = string.Format("'{0}'", loggedIdEmployees);
            }
            else
            {
                // With nothing selected the user gets a warning, and the grid keeps whatever it
                // showed before.
                if (TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                foreach (TreeListNode selTreeDeps in TreeDeps.GetSelectedNodes())
                {
                    // A selected node is used only when its key appears in
                    // loggedEmployeeEmployees. If no selected key matches, queryEmployees stays
                    // empty and the grid ends up with no rows.
                    if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", selTreeDeps.Key)).Length > 0)
                    {
                        ListEmployeesSelected.Add(selTreeDeps.Key);

                        // The first key gets no leading separator, for example giving "'a', 'b'".
                        if (queryEmployees != "")
                        {
                            queryEmployees += ", ";
                        }

                        queryEmployees += string.Format("'{0}'", selTreeDeps.Key);
                    }
                }
            }

            consultData(queryEmployees);

            ASPxGridView1.DataSource = dtPackageHoursAvailable;
            ASPxGridView1.KeyFieldName = "idEmployee";
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Consults the data.
        /// </summary>
        /// <param name="queryEmployees">The query employees.</param>
        private void consultData(string queryEmployees)
        {
            // Splitting on commas and then trimming spaces and quotes turns "'a', 'b'" back into
            // the ids a and b.
            string[] idEmployees = queryEmployees.Split(new char[] { ',' });
            foreach (string idEmployee1 in idEmployees)
            {
                int balance = 0;
                string idEmployee = idEmployee1.Trim().Replace("'", "");
                // Splitting an empty list gives one empty entry, and it is skipped here.
                if (idEmployee == "") continue;
                #region employee
                DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                // Employees with no record get no row in the grid.
                if (dtEmployee == null || dtEmployee.Rows.Count == 0) { continue; }
                int number = Convert.ToInt32(dtEmployee.Rows[0]["number"]);
                string name = dtEmployee.Rows[0]["name"].ToString();
                #endregion employee 
                //Get Balance
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndDate(idEmployee, DateTime.Now.Month, DateTime.Now.Year);
                // When the employee has no package row for this month, one is calculated and
                // stored. Opening the page with a consult therefore writes to the database as a
                // side effect.
                if (dt == null || dt.Rows.Count == 0)
                {
                    DataTable dtBalance = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(idEmployee, DateTime.Now);
                    int previousBalance = 0;
                    if (dtBalance != null && dtBalance.Rows.Count > 0)
                    {
                        // Only the first returned row is used as the carried-over balance. Its cap
                        // applies only when HourPackageMaxMonthPass is positive, so zero or less
                        // means no cap.
                        previousBalance = Convert.ToInt32(dtBalance.Rows[0]["balance"]);
                        if (previousBalance > TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass
                            && TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass > 0)
                        {
                            previousBalance = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass;
                        }
                    }
                    DataTable dtReg = TimeTrackLogic.Logic.DbMethods.GetTotalHoursPackageFromMonthOfEmployee(idEmployee, DateTime.Now.Month, DateTime.Now.Year, -1);
                    if (dtReg != null && dtReg.Rows.Count > 0)
                    {
                        try
                        {
                            // A value in the first cell that cannot be converted, such as DBNull,
                            // counts as 0 minutes.
                            balance = Convert.ToInt32(dtReg.Rows[0][0]);
                        }
                        catch
                        {
                            balance = 0;
                        }
                    }
                    // Worked example: a carried balance of 900 capped by a pass limit of 600 gives
                    // 600; a month total of 1200 plus 600 gives 1800; a monthly maximum of 1500
                    // then lowers it to 1500.
                    balance += previousBalance;
                    if (balance > TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes
                        && TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes > 0)
                    {
                        balance = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes;
                    }
                    // The stored row makes later consults in the same month take the else branch
                    // and read this value back instead of calculating it again.
                    TimeTrackLogic.Logic.DbMethods.InsertHoursPackage(idEmployee, DateTime.Now, balance);
                }
                else
                {
                    balance = Convert.ToInt32(dt.Rows[0]["balance"]);
                }
                TimeSpan time = TimeSpan.FromMinutes(balance);
                // Whole hours are shown without their sign, and the minutes come from the "mm"
                // part of the TimeSpan. For example, 1500 minutes shows as 25:00 and -90 minutes
                // as 1:30 at this point.
                string time2 = string.Format("{0}:{1:mm}", ((int)time.TotalHours).ToString().Replace("-", ""), time);
                // The sign is added separately because the cast to int drops it for spans under an
                // hour: -30 minutes gives 0 hours, and the result becomes -0:30.
                if (time.TotalMinutes < 0) { time2 = "-" + time2; }
                dtPackageHoursAvailable.Rows.Add(new object[] { idEmployee, number, name, balance, time2 });
            }
        }
        #endregion

        #region GridView
        /// <summary>
        /// Every exported cell gets a white background and 7-point Arial; group rows then switch to
        /// a light grey background with black text.
        /// </summary>
        protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.White;
            e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);

            if (e.RowType == GridViewRowType.Group)
            {
                e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                e.BrickStyle.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        /// <summary>
        /// The audit text includes ddNodes.Text, the selection shown in the dropdown, formatted in
        /// each of the four languages.
        /// </summary>
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            string nameView = string.Format(Shared.Rm_GetString("ConsultContacts", "PT"), Shared.Rm_GetString("PackageHoursTotal", "PT"), ddNodes.Text);
            string nameViewEN = string.Format(Shared.Rm_GetString("ConsultContacts", "EN"), Shared.Rm_GetString("PackageHoursTotal", "EN"), ddNodes.Text);
            string nameViewFR = string.Format(Shared.Rm_GetString("ConsultContacts", "FR"), Shared.Rm_GetString("PackageHoursTotal", "FR"), ddNodes.Text);
            string nameViewES = string.Format(Shared.Rm_GetString("ConsultContacts", "ES"), Shared.Rm_GetString("PackageHoursTotal", "ES"), ddNodes.Text);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, nameView, nameViewEN, nameViewFR, nameViewES, loggedIdUser, "Portal");

            GetTable();
        }

        /// <summary>
        /// Only columns with the names checked here are changed; every other column keeps its
        /// default display text.
        /// </summary>
        protected void ASPxGridView1_CustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
            #region dates
            if (e.Column.Name == "dateApprovedRejected" || e.Column.Name == "dateDeleted")
            {
                // A value equal to 1900-01-01 is shown as a blank space.
                if (Convert.ToDateTime(e.Value).Equals(new DateTime(1900, 1, 1)))
                {
                    e.DisplayText = " ";
                }
            }
            #endregion
            #region trackingMovement
            if (e.Column.Name == "typeOfTracking")
            {
                // Known tracking codes are swapped for localized labels; any other code is shown
                // as it is.
                if (e.Value.ToString() == "vacations")
                {
                    e.DisplayText = Localization.Resx.Vacations;
                }

                if (e.Value.ToString() == "absences")
                {
                    e.DisplayText = Localization.Resx.Absences;
                }

                if (e.Value.ToString() == "moviments")
                {
                    e.DisplayText = Localization.Resx.Movements;
                }
            }
            #endregion
            #region bool
            if (e.Column.Name == "approvedRejected" || e.Column.Name == "deleted")
            {
                // Case is ignored, so "True" and "TRUE" both show as Yes; other values stay as
                // they are.
                if (e.Value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                {
                    e.DisplayText = Localization.Resx.Yes;
                }
                if (e.Value.ToString().Equals("false", StringComparison.OrdinalIgnoreCase))
                {
                    e.DisplayText = Localization.Resx.No;
                }
            }
            #endregion
        }

        /// <summary>
        /// With no table or no rows nothing happens. Any exception is only logged, and the user
        /// sees no message.
        /// </summary>
        protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (dtPackageHoursAvailable != null && dtPackageHoursAvailable.Rows.Count > 0)
                {

                    string basepath = Server.MapPath("~");
                    // Adding the trailing backslash makes the folder path come out as the site
                    // root followed by Downloads\Excel.
                    if (!basepath.EndsWith(@"\"))
                    {
                        basepath += @"\";
                    }
                    string path = $@"{basepath}Downloads\Excel";
                    // The timestamp in the file name keeps repeated exports from overwriting each
                    // other unless two are made in the same second.
                    string FileName = $@"{path}\{Localization.Resx.PackageHoursTotal}_{DateTime.Now.ToString(@"yyyy-MM-dd_HHmmss")}.xlsx";

                    time.track.utils.Shared.Log.Debug($"FileName: {FileName}");

                    var wb = new ClosedXML.Excel.XLWorkbook();
                    DataTable dt = new DataTable();
                    // The export uses a separate table of strings with localized headers, so the
                    // spreadsheet shows the same captions as the grid and not the internal column
                    // names.
                    dt.Columns.Add(Localization.Resx.Number, typeof(string));
                    dt.Columns.Add(Localization.Resx.Name, typeof(string));
                    dt.Columns.Add(Localization.Resx.BalanceMinutes, typeof(string));
                    dt.Columns.Add(Localization.Resx.BalanceHours, typeof(string));
                    for (int i = 0; i < dtPackageHoursAvailable.Rows.Count; i++)
                    {
                        dt.Rows.Add(dtPackageHoursAvailable.Rows[i]["number"].ToString(),
                            dtPackageHoursAvailable.Rows[i]["name"].ToString(),
                            dtPackageHoursAvailable.Rows[i]["balance"].ToString(),
                            dtPackageHoursAvailable.Rows[i]["balanceHours"].ToString());
                    }

                    wb.Worksheets.Add(dt, Localization.Resx.PackageHoursTotal);
                    // The column widths are fitted to the written data only after the sheet has
                    // been filled.
                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(FileName);

                    System.IO.FileInfo fi = new System.IO.FileInfo(FileName);
                    // The browser opens the file only after the save has been confirmed; the URL
                    // reaches it through PortalUrl, which maps to the same Downloads/Excel folder.
                    if (fi.Exists)
                    {
                        string url = $"{TimeTrackLogic.PortalUrl}Downloads/Excel/{fi.Name}";

                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
