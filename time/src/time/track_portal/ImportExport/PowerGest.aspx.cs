/*
 * The page lets a logged-in user pick employees from a department tree and a date range, fetch
 * their records through LogicImportExport into the DtIntegrationPowerGest table, show them in a
 * grid, and write that table to a downloadable text file. Page_Load checks the session and the
 * licence, binds the tree, localizes the labels, and on a first load records an audit entry. On
 * later postbacks and callbacks it rebinds the grid from the stored table. ButtonImport_Click has
 * to run before ButtonCreate_Click, because the file is built only from the table that the consult
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using time.track.logic;

namespace time.track_portal.ImportExport
{
    public partial class PowerGest : BasePage
    {
        /// <summary>
        /// The tree sits inside the ddNodes drop-down's template, so it is not a designer field.
        /// Page_Load looks it up by ID before anything uses it.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
        /// <summary>
        /// Each button handler creates this before use. AddEmployeeRows depends on
        /// ButtonImport_Click having set it first.
        /// </summary>
        private LogicImportExport logicImportExport;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to login, and the return
            // keeps the rest of the page from running without a user context.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = this.ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }

            // The tree is rebound on every request, before the licence check, so that its selected
            // nodes can be read in the click handlers.
            this.TreeDeps.DataSource = this.dtDepartmentsEmployeesTree;
            this.TreeDeps.DataBind();

            loadLanguageResources();

            // Only non-cloud installations need the exportation module licence. Otherwise the
            // alert sends the user to the home URL and the page stops here.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // On a first load, the date edits are pre-filled from the filters stored by the last
            // consult.
            if (!IsCallback && !IsPostBack)
            {
                this.TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;


                // The same audit text is formatted in four languages and stored in a single audit
                // record.
                string auditMsg1 = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "PowerGest");
                string auditMsg2 = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "PowerGest");
                string auditMsg3 = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "PowerGest");
                string auditMsg4 = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "PowerGest");

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditMsg1, auditMsg2, auditMsg3, auditMsg4, loggedIdUser, "Portal");

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {

                // On postbacks the grid is rebound from the stored table, so paging and grouping
                // keep working without querying again.
                if (DtIntegrationPowerGest != null)
                {

                    ASPxGridView1.DataSource = DtIntegrationPowerGest;
                    ASPxGridView1.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            this.Label28.Text = "PowerGest";
            
            this.ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
            this.ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";

            this.ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";

            this.ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Consult;
            this.ButtonCreate.Text = time.track.logic.Resources.Localization.Resx.CreateFile;




            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;
            // Every column is cast to GridViewDataTextColumn, so this requires the grid to hold
            // only text columns. Captions are matched by column Name, not by position.
            for (int i = 0; i < ASPxGridView1.Columns.Count; ++i)
            {

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.NumberEmployee;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("year"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Year;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("month"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Month;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("regType"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.RegisterType;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ref"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Code;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHoras"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Quantity;
                }
            }
        }
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Equal dates are accepted. Only an end date earlier than the start date is rejected.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // The filters are stored so that the next first load of the page shows the same range
            // again.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Both the selection list and the result table are reset, so each consult replaces the
            // earlier results instead of adding to them.
            ListEmployeesSelected = new List<string>();

            DtIntegrationPowerGest = new System.Data.DataTable();

            logicImportExport = new LogicImportExport(TimeTrackLogic.Logic);

            loadData();

            
            string auditMsg1 = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), "PowerGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string auditMsg2 = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), "PowerGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string auditMsg3 = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), "PowerGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string auditMsg4 = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), "PowerGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditMsg1, auditMsg2, auditMsg3, auditMsg4, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // The audit is written even when the consult returns no rows. The empty table is still
            // bound so that the grid is cleared.
            if (DtIntegrationPowerGest.Rows.Count == 0)
            {

                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = DtIntegrationPowerGest;
            ASPxGridView1.DataBind();

        }

        private void loadData()
        {
            // Only the tree nodes whose key appears in loggedEmployeeEmployees are used. For
            // example, key 42 gives the filter idEmployees = '42', and a selected node not found
            // in that table is skipped.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode total in this.TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select("idEmployees = '" + total.Key + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(total.Key);
                    AddEmployeeRows(total.Key);
                }
            }


        }


        private void AddEmployeeRows(string idEmployee)
        {
            // The radio index picks the flags as follows: 0 sets all three, 1 sets only counters,
            // 2 sets only calcAll, and 3 sets only statuses. Any other index leaves all three
            // false.
            bool calcAll = ASPxRadioButtonList1.SelectedIndex == 0
                || ASPxRadioButtonList1.SelectedIndex == 2;
            bool statuses = ASPxRadioButtonList1.SelectedIndex == 0
                || ASPxRadioButtonList1.SelectedIndex == 3;
            bool counters = ASPxRadioButtonList1.SelectedIndex == 0
                || ASPxRadioButtonList1.SelectedIndex == 1;

            // The end bound is moved to 23:59:59 of the chosen end day, so records from the whole
            // last day are included.
            DataTable dtMarcacoesPowerGest = logicImportExport.GetData(idEmployee, this.ASPxDateEdit1.Date.Date, this.ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), calcAll, statuses, counters);

            if (dtMarcacoesPowerGest != null && dtMarcacoesPowerGest.Rows.Count > 0)
            {
                // The first non-empty result is copied so the stored table takes on its schema.
                // Later employees' rows are appended by ItemArray, which relies on every result
                // having the same columns in the same order.
                if (DtIntegrationPowerGest == null || DtIntegrationPowerGest.Rows.Count == 0)
                {
                    DtIntegrationPowerGest = dtMarcacoesPowerGest.Copy();
                }
                else
                {
                    for (int i = 0; i < dtMarcacoesPowerGest.Rows.Count; i++)
                    {
                        DtIntegrationPowerGest.Rows.Add(dtMarcacoesPowerGest.Rows[i].ItemArray);
                    }
                }
            }
        }

        /// <summary>
        /// The file can only be built after a consult has produced rows.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {

            if (DtIntegrationPowerGest == null || DtIntegrationPowerGest.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }


            BuildConfFile();
        }


        private void BuildConfFile()
        {

            // The name is stamped to the second, so two builds within the same second would write
            // to the same file name.
            string strDownloadFileName = String.Format("PowerGest_{0:yyyyMMdd_HHmmss}.txt", DateTime.Now);

            // Files go into a Downloads folder under the application root. The folder is created
            // the first time it is needed.
            string strPathDownloadFile = Path.Combine(Server.MapPath("~/"), "Downloads");

            if (!Directory.Exists(strPathDownloadFile))
            {
                Directory.CreateDirectory(strPathDownloadFile);
            }

            string strFilePath = Path.Combine(strPathDownloadFile, strDownloadFileName);

            logicImportExport = new LogicImportExport(TimeTrackLogic.Logic);
            logicImportExport.GenerateFilePowerGest(strFilePath, DtIntegrationPowerGest);

            // The download window opens only if the generator actually wrote the file.
            // ScriptManager registration lets the script run on partial postbacks inside the
            // UpdatePanel too.
            if (File.Exists(strFilePath))
            {
                string url = TimeTrackLogic.PortalUrl + "Downloads/" + strDownloadFileName;
                ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "', '_blank');", true);
            }

        }
        
    }
}
