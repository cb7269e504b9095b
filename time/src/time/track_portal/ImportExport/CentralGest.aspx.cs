/*
 * Lets a user pick employees from a department tree, a date range and an approval-state filter,
 * then gathers their movement rows into one table and shows it in a grid or writes it to an .xlsx
 * file for download. Page_Load checks the session and licence and rebinds the tree on every
 * request. ButtonImport_Click stores the filters, empties the shared table and fills it through
 * loadData and AddEmployeeRows. ButtonCreate_Click hands that same table to BuildConfFile, so a
 * consult must run before a file can be built.
 */
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
    public partial class CentralGest : BasePage
    {
        /// <summary>
        /// The tree sits inside the ddNodes drop-down, so it is found with FindControl in Page_Load
        /// rather than declared as a page control.
        /// </summary>
        private ASPxTreeList TreeDeps;
        /// <summary>
        /// Recreated in each click handler before use; loadData and AddEmployeeRows depend on
        /// ButtonImport_Click having set it first.
        /// </summary>
        private LogicImportExport logicImportExport;

        protected void Page_Load(object sender, EventArgs e)
        {
            // An expired session leaves before any binding, and the return stops the rest of the
            // load.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // Bound on every request, postbacks included, so the tree has its nodes again before
            // loadData reads the selection.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installs skip the licence test; otherwise a missing export module shows a
            // warning that points to HomeUrl, and none of the page setup runs.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            }
            else
            {
                // Only on the first GET: the tree is expanded, the date editors get the stored
                // filters back, and one page view is audited in four languages.
                if (!IsCallback && !IsPostBack)
                {
                    TreeDeps.ExpandAll();

                    ASPxDateEdit1.Date = StartDateFilters;
                    ASPxDateEdit2.Date = EndDateFilters;

                    #region System Audit
                    string audActionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "CentralGest");
                    string audActionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "CentralGest");
                    string audActionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "CentralGest");
                    string audActionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "CentralGest");
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audActionPT, audActionEN, audActionFR, audActionES, loggedIdUser, "Portal");
                    #endregion

                    CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                }
                else
                {
                    // On postbacks and callbacks the grid is rebound to the stored table so the
                    // last result stays visible, for example while paging.
                    if(DtIntegrationCentralGest != null)
                    {
                        ASPxGridView1.DataSource = DtIntegrationCentralGest;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            this.Label28.Text = "CentralGest";
            this.ASPxLabel1.Text = Resx.EndDate + ":";
            this.ASPxLabel5.Text = Resx.StartDate + ":";
            this.ASPxLabel2.Text = Resx.Employees + ":";
            this.ButtonImport.Text = Resx.Consult;
            this.ButtonCreate.Text = Resx.CreateFile;



            #region localization
            this.ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            this.ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            this.ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            this.ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            this.ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            this.ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            this.ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            this.ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            this.ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Captions are matched by column Name. The cast requires every grid column to be a
            // GridViewDataTextColumn.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc"))
                    ASPxGridView1.Columns[i].Caption = Resx.NumberEmployee;

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("year"))
                    ASPxGridView1.Columns[i].Caption = Resx.Year;

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("month"))
                    ASPxGridView1.Columns[i].Caption = Resx.Month;

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("regType"))
                    ASPxGridView1.Columns[i].Caption = Resx.RegisterType;

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ref"))
                    ASPxGridView1.Columns[i].Caption = Resx.Code;

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHoras"))
                    ASPxGridView1.Columns[i].Caption = Resx.Quantity;

            }
            #endregion

        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Only an end date earlier than the start is rejected; equal dates give a one-day
            // query.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            }
            else
            {

                // The filters are kept so a later first load of the page restores them in the date
                // editors.
                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;

                ListEmployeesSelected = new List<string>();

                // Starting from an empty table lets the first non-empty employee result replace it
                // by copy, which brings in its columns.
                DtIntegrationCentralGest = new DataTable();
                logicImportExport = new LogicImportExport(TimeTrackLogic.Logic);

                loadData();

                #region Audit

                string audActionPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), "CentralGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string audActionEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), "CentralGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string audActionFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), "CentralGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string audActionES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), "CentralGest", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audActionPT, audActionEN, audActionFR, audActionES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                #endregion

                // The grid is still bound when no rows come back, so it shows its empty-data text
                // next to the info box.
                if (DtIntegrationCentralGest.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
                }

                ASPxGridView1.DataSource = DtIntegrationCentralGest;
                ASPxGridView1.DataBind();
            }
        }

        private void loadData()
        {
            // Selected nodes whose key is not in loggedEmployeeEmployees are skipped, so only
            // employees in that table are queried and listed.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length == 0)
                    continue;
                ListEmployeesSelected.Add(node.Key);

                AddEmployeeRows(node.Key);
            }
        }

        private void AddEmployeeRows(string idEmployee)
        {
            // Radio index 0 takes every state; 1 takes only approved, 2 only waiting and 3 only
            // refused. With index 2, only exportMovesWait is true.
            bool exportMovesWait = ASPxRadioButtonList1.SelectedIndex == 0 || ASPxRadioButtonList1.SelectedIndex == 2;
            bool exportMovesRefuse = ASPxRadioButtonList1.SelectedIndex == 0 || ASPxRadioButtonList1.SelectedIndex == 3;
            bool exportMovesApprove = ASPxRadioButtonList1.SelectedIndex == 0 || ASPxRadioButtonList1.SelectedIndex == 1;

            // The end bound is pushed to the last second of the chosen day. An end date D becomes
            // D 23:59:59, so moves made during D are included.
            DataTable dt = logicImportExport.GetData(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), exportMovesWait, exportMovesRefuse, exportMovesApprove);
            if (dt != null && dt.Rows.Count > 0)
            {
                // The first result is copied to set the columns. Later results are added by
                // ItemArray, so they must use the same column order.
                if (DtIntegrationCentralGest == null || DtIntegrationCentralGest.Rows.Count == 0)
                {
                    DtIntegrationCentralGest = dt.Copy();
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DtIntegrationCentralGest.Rows.Add(dt.Rows[i].ItemArray);
                    }
                }
            }

        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // A file is built only from rows that a consult has already put in the shared table.
            if (DtIntegrationCentralGest.Rows.Count > 0)
            {
                BuildConfFile();
            }
            else
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
        }
        private void BuildConfFile()
        {
            // The name carries the time to the second, for example
            // CentralGest_yyyyMMdd_HHmmss.xlsx, to tell exports apart.
            string outputFileName = string.Format("CentralGest_{0:yyyyMMdd_HHmmss}.xlsx", DateTime.Now);
            // The Downloads folder under the application root is created the first time it is
            // needed.
            string downloadsPath = Path.Combine(Server.MapPath("~/"), "Downloads");

            if (!Directory.Exists(downloadsPath))
            {
                Directory.CreateDirectory(downloadsPath);
            }
            string filePath = Path.Combine(downloadsPath, outputFileName);

            logicImportExport = new LogicImportExport(TimeTrackLogic.Logic);
            logicImportExport.GenerateFileCentralGest(filePath, DtIntegrationCentralGest);

            // The download window opens only if the generator wrote the file; if not, the user
            // gets no message.
            if (File.Exists(filePath))
            {
                string url = TimeTrackLogic.PortalUrl + "Downloads/" + outputFileName;
                // Registered through ScriptManager so the script runs after an UpdatePanel partial
                // postback and opens the file URL under PortalUrl in a new tab.
                ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "', '_blank');", true);
            }
        }

    }
}
