/*
 * Lets a user pick employees from a department tree and a date range, list their clock movements
 * as fixed-format rows, and write those rows to a downloadable text file. Page_Load checks the
 * session and the export licence and binds the tree on every request; only on the first load does
 * it write a view audit and build the empty result table. ButtonImport_Click checks the dates,
 * clears the table and fills it through loadData and AddEmployeeRows, one employee at a time.
 * ButtonCreate_Click passes the grid's table to generateFile, which writes it into a new folder
 * under Downloads, and opens the file in a new window. The shared table _finalresult18 links these
 * steps, and the grid is rebound to it on later postbacks.
 */
using DevExpress.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources;
using Localization = time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
    public partial class Renvelin : BasePage
    {
        /// <summary>
        /// The tree sits inside the ddNodes drop-down, so it has no designer field and is looked up
        /// by ID in Page_Load.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check runs before anything else, and the return stops the page after the
            // redirect.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                // A control with ID TreeDeps must exist inside ddNodes; otherwise the as cast
                // gives null and the next line throws.
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }

            // The data source is assigned on every request, not only the first, so the tree has
            // its data on postbacks and callbacks too.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            loadLanguageResources();

            // Cloud installations skip the licence check; other installations need
            // ModuleExportation, or the page shows a warning with HomeUrl and stops.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();

                // The pickers start from the stored filters, which ButtonImport_Click overwrites
                // after each valid consult.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                string strDescricaoAudit = "";
                string strDescricaoAudit_EN = "";
                string strDescricaoAudit_FR = "";
                string strDescricaoAudit_ES = "";

                // The audit text is built in four languages, each from the ViewPage format filled
                // with the localized page name.
                strDescricaoAudit = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Renvelin", "PT"));
                strDescricaoAudit_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Renvelin", "EN"));
                strDescricaoAudit_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Renvelin", "FR"));
                strDescricaoAudit_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Renvelin", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strDescricaoAudit, strDescricaoAudit_EN, strDescricaoAudit_FR, strDescricaoAudit_ES, loggedIdUser, "Portal");

                // The empty three-column table must exist before any consult, because
                // ButtonImport_Click clears it without creating it.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the current table when there
                // is one, so it shows the consulted rows again.
                if (_finalresult18 != null)
                {
                    ASPxGridView1.DataSource = _finalresult18;
                    ASPxGridView1.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            // The language is set before any Localization.Resx lookup below.
            setLanguageFromSelect();

            Label28.Text = Localization.Resx.Renvelin;
            ASPxLabel1.Text = Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Localization.Resx.Employees + ":";
            ButtonImport.Text = Localization.Resx.Consult;
            ButtonCreate.Text = Localization.Resx.CreateFile;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;
            // Columns are matched by Name, not by position. Each column is cast to
            // GridViewDataTextColumn, so a column of another type would give null here.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((ASPxGridView1.Columns[i] as GridViewDataTextColumn).Name).Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Number;
                }
                if (((ASPxGridView1.Columns[i] as GridViewDataTextColumn).Name).Equals("date"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Date;
                }
                if (((ASPxGridView1.Columns[i] as GridViewDataTextColumn).Name).Equals("time"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Hour;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// All three columns hold strings, because the values are stored already formatted for the
        /// export file.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult18 = new DataTable();
            _finalresult18.Columns.Add("number", typeof(string));
            _finalresult18.Columns.Add("date", typeof(string));
            _finalresult18.Columns.Add("time", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // An end date before the start date is rejected. Equal dates are allowed and cover one
            // whole day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // The list is reset on each consult, and loadData adds only keys that match a known
            // employee.
            ListEmployeesSelected = new List<string>();

            // Clear removes the rows but keeps the columns set up by BuildFinalTable.
            _finalresult18.Clear();
            string strDescricaoAudit = "";
            string strDescricaoAudit_EN = "";
            string strDescricaoAudit_FR = "";
            string strDescricaoAudit_ES = "";

            // The ConsultMoviments format receives the page name, the drop-down text and both date
            // texts as its four arguments.
            strDescricaoAudit = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("Renvelin", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            strDescricaoAudit_EN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("Renvelin", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            strDescricaoAudit_FR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("Renvelin", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            strDescricaoAudit_ES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("Renvelin", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strDescricaoAudit, strDescricaoAudit_EN, strDescricaoAudit_FR, strDescricaoAudit_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // The table is filled before it is bound, so the grid shows this consult's rows.
            loadData();
            ASPxGridView1.DataSource = _finalresult18;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks the node tree depth first and adds "Name - Text" for each checked node. It
        /// recurses into children whether or not the parent is checked. For nodes whose Name is one
        /// of the logged employee's departments, hyphens in the text become semicolons, so Name
        /// "12" with text "Sales - North" gives "12 - Sales ; North".
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            List<string> listDeps = new List<string>();
            // The department list is rebuilt on every recursive call.
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                listDeps.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            foreach (TreeViewNode n in nodeColection)
            {
                if (n.Checked)
                {
                    if (listDeps.Contains(n.Name))
                    {
                        services.Add(string.Format("{0} - {1}", n.Name, n.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", n.Name, n.Text));
                    }
                }
                services = getCheckedNodes(n.Nodes, services);
            }
            return services;
        }

        private void loadData()
        {
            // Only selected keys found in the idEmployees column of loggedEmployeeEmployees are
            // used, so any other selected node adds no rows.
            foreach (var node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] found = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                if (found.Length != 0)
                {
                    ListEmployeesSelected.Add(node.Key);

                    AddEmployeeRows(node.Key);
                }
            }
        }

        private void AddEmployeeRows(string idEmployee)
        {
            // The range runs from 00:00:00 on the first day to 23:59:59 on the last day, so both
            // days are included in full.
            DateTime dateStart = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day, 0, 0, 0);
            DateTime dateEnd = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day, 23, 59, 59);

            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, dateStart, dateEnd, false);

            for (int k = 0; k < dt.Rows.Count; k++)
            {
                // An empty row is added first, and the lines below fill it through the last index.
                _finalresult18.Rows.Add();

                string numero = dt.Rows[k]["number"].ToString();
                // The number is left-padded with zeros to eight characters, so "123" becomes
                // "00000123". Longer numbers are kept unchanged.
                while (numero.Length < 8)
                {
                    numero = '0' + numero;
                }
                _finalresult18.Rows[_finalresult18.Rows.Count - 1]["number"] = numero;
                // Date and time come from the same timestamp: a movement at 07:05:09 gives time
                // "070509" and the date as eight digits, year, month, day.
                _finalresult18.Rows[_finalresult18.Rows.Count - 1]["date"] = Convert.ToDateTime(dt.Rows[k]["date"]).ToString("yyyyMMdd");
                _finalresult18.Rows[_finalresult18.Rows.Count - 1]["time"] = Convert.ToDateTime(dt.Rows[k]["date"]).ToString("HHmmss");
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // An empty table produces an error alert and no file.
            if (_finalresult18.Rows.Count == 0)
            {
                ShowAlertBox(Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        private void BuildConfFile1()
        {
            try
            {
                // The site root gets a trailing backslash so the folder path can be appended.
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                // Format "N" gives 32 hex digits with no hyphens, so each export gets its own
                // folder and files cannot collide.
                string exportFolder = Guid.NewGuid().ToString("N");
                string dir = path + "Downloads\\" + exportFolder + "\\";

                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (Exception e)
                {
                    // If the folder cannot be created, the error is logged and the export stops.
                    time.track.utils.Shared.Log.Error("", e);
                    throw;
                }

                string strDescricaoAudit = "";
                string strDescricaoAudit_EN = "";
                string strDescricaoAudit_FR = "";
                string strDescricaoAudit_ES = "";

                strDescricaoAudit = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Renvelin");
                strDescricaoAudit_EN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Renvelin");
                strDescricaoAudit_FR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Renvelin");
                strDescricaoAudit_ES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Renvelin");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strDescricaoAudit, strDescricaoAudit_EN, strDescricaoAudit_FR, strDescricaoAudit_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // Year and month are not padded, so March gives "_3". The source is the grid's
                // data source cast to DataTable, and a failed cast or write goes to the outer
                // catch.
                generateFile(dir + "Integration_Renvelin_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + ".txt", (DataTable)ASPxGridView1.DataSource);
                System.IO.FileInfo FI_CSV_Teimosa = new System.IO.FileInfo(dir + "Integration_Renvelin_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + ".txt");
                if (FI_CSV_Teimosa.Exists)
                {
                    // The download URL mirrors the folder layout on disk and opens in a new tab
                    // through a startup script.
                    string strScript = TimeTrackLogic.PortalUrl + "Downloads/" + exportFolder + "/" + FI_CSV_Teimosa.Name;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "OpenWindow", "window.open('" + strScript + "','_blank');", true);
                }
                ShowAlertBox(Localization.Resx.FileCreatedSuccess, "Success", "");
            }
            catch
            {
                // Any exception raised in the export, including ones rethrown from folder creation
                // or generateFile, ends here as a generic error alert.
                ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// Writes one line per row: number, date and time joined with no separator, so an
        /// eight-digit number gives a 22-character line such as "00000123" followed by eight date
        /// digits and "070509". The finally block closes the writer even when a write fails.
        /// </summary>
        public void generateFile(string fileName, DataTable dtSource)
        {
            StreamWriter sw = null;
            try
            {
                sw = File.CreateText(fileName);
                // A new builder is used for each row so lines never carry text from the previous
                // row.
                StringBuilder auxGeradorTexto = new StringBuilder();

                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    auxGeradorTexto.Append(dtSource.Rows[i]["number"].ToString());
                    auxGeradorTexto.Append(dtSource.Rows[i]["date"].ToString());
                    auxGeradorTexto.Append(dtSource.Rows[i]["time"].ToString());

                    sw.WriteLine(auxGeradorTexto);
                    auxGeradorTexto = new StringBuilder();
                }
                if (sw != null)
                    sw.Close();
            }
            catch (Exception ex)
            {
                // A write error is logged here and rethrown, so BuildConfFile1 reports it.
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                throw;
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }
    }
}
