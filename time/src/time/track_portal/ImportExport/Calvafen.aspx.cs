/*
 * Lets a user pick employees from a department tree and a date range, turns each employee's task
 * start/stop movement pairs into rows of a string table, shows that table in a grid and writes it
 * to a pipe-separated text file for download. Page_Load checks the session and the exportation
 * licence, binds the tree and, on the first load only, audits the visit and builds the empty
 * table. ButtonImport_Click checks the dates, empties the table and fills it through loadData and
 * AddEmployeeRows. ButtonCreate_Click then writes that same table through BuildConfFile1. The
 * grid, the row builder and the file writer all share finalresult and its six named columns, so a
 * file can only be made after a consult has filled it.
 */
using time.track.logic;
namespace time.track_portal.ImportExport
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web.UI;

    using DataLayer;
    using DevExpress.Web;
    using DevExpress.Web.ASPxTreeList;
    using time.track.logic;
    using time.track.utils.Shared;
    using System.IO;
using Resources = time.track.logic.Resources;

    public class Calvafen : BasePage
    {

        #region Controls

        /// <summary>
        /// Not bound from markup like the other fields; Page_Load finds it inside the ddNodes
        /// dropdown on each request.
        /// </summary>
        private ASPxTreeList TreeDeps;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxLabel ASPxLabel5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxButton ButtonImport;
        protected ASPxGridView ASPxGridView1;
        protected ASPxButton ButtonCreate;

        #endregion
        #region EventManager

        #region Page Events

        /// ----------------------------------------------------------------------
        ///<summary>
        /// Evento: Page_Load
        ///     - Load inicial da Página
        ///</summary>
        /// ----------------------------------------------------------------------
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before anything else because every later step goes through TimeTrackLogic.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                // The tree lives inside the dropdown's template, so it is found through ddNodes;
                // if the lookup fails the cast gives null and the next line throws.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // Set on every request, including postbacks and callbacks, so the tree has its data
            // then too; DataBind and ExpandAll below only run on the first load.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            loadLanguageResources();

            // Only non-cloud installs check the licence; without the exportation module the alert
            // points to HomeUrl and the rest of the load is skipped.
            if (!TimeTrackLogic.IsCloud())
                if (!TimeTrackLogic.fLicence.ModuleExportation)
                {
                    ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                    return;
                }

            if (!IsCallback && !IsPostBack)
            {
               
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();

                // The editors start from the range saved by the last consult, because
                // ButtonImport_Click stores both dates into these filters.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // Each audit text is the ViewPage format filled with this page's name, one per
                // language, for a single audit entry.
                String valPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Calvafen", "PT"));
                String valEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Calvafen", "EN"));
                String valFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Calvafen", "FR"));
                String valES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Calvafen", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valPT, valEN, valFR, valES, loggedIdUser, "Portal");

                // A first load replaces finalresult with a new empty six-column table, so rows
                // from an earlier consult are not shown.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the rows already held, so it
                // keeps showing the last consult; when finalresult is null the grid is left
                // unbound.
                if (finalresult != null)
                {
                    ASPxGridView1.DataSource = finalresult;
                    ASPxGridView1.DataBind();
                }
            }
        }
        #endregion

        #endregion
        #region Methods

        /// ----------------------------------------------------------------------
        ///<summary>
        /// Método: loadLanguageResources
        ///     - Carregar os textos da página no idioma selecionado
        ///</summary>
        /// ----------------------------------------------------------------------
        private void loadLanguageResources()
        {
            // Called before any resource text is read below.
            setLanguageFromSelect();

            Label28.Text = Resources.Localization.Resx.Calvafen;
            ASPxLabel1.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.Employees + ":";

            ButtonImport.Text = Resources.Localization.Resx.Consult;
            ButtonCreate.Text = Resources.Localization.Resx.CreateFile;

            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            // Each column is cast to GridViewDataTextColumn, so a column of any other type would
            // throw here; captions are matched by Name, which uses the same six names as the
            // columns made in BuildFinalTable.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("taskNumber"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.TaskCode;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("time"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Hour;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("quantity"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Quantity;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.NEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("taskName"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.TaskName;
                }
            }
        }

        /// ----------------------------------------------------------------------
        ///<summary>
        /// Método: LoadInitialData
        ///     - Responsável por carregar os dados iniciais da página
        ///     - Inicializar tabelas
        ///</summary>
        /// ----------------------------------------------------------------------
        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// ----------------------------------------------------------------------
        ///<summary>
        /// Método: BuildFinalTable
        ///     - Construir tabela que será exibida na grid
        ///</summary>
        /// ----------------------------------------------------------------------
        private void BuildFinalTable()
        {
            // Every column is a string because the values are preformatted for the file, with zero
            // padding and a decimal comma, and are not used as numbers or dates.
            finalresult = new System.Data.DataTable();
            finalresult.Columns.Add("taskNumber", typeof(string));
            finalresult.Columns.Add("date", typeof(string));
            finalresult.Columns.Add("time", typeof(string));
            finalresult.Columns.Add("quantity", typeof(string));
            finalresult.Columns.Add("number", typeof(string));
            finalresult.Columns.Add("taskName", typeof(string));
        }

        #endregion

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Equal dates pass, so a single-day consult is allowed.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // Reset on each consult so it holds only the employees added by this run of loadData.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            // Clear drops the rows but keeps the columns; finalresult must already exist from the
            // first load, or this call throws.
            finalresult.Clear();

            // The ConsultMoviments format takes the page name, the dropdown's text and both date
            // texts.
            string valPT = String.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("Calvafen", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string valEN = String.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("Calvafen", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string valFR = String.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("Calvafen", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string valES = String.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("Calvafen", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valPT, valEN, valFR, valES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            loadData();

            ASPxGridView1.DataSource = finalresult;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks the tree recursively and adds "Name - Text" for each checked node, where Name is
        /// one of the logged employee's department ids. In those nodes every hyphen in Text becomes
        /// a semicolon, so a checked node "12" with text "Sales - North" gives "12 - Sales ;
        /// North". It descends into every node's children, checked or not, and returns the same
        /// list it was given. The department id list is rebuilt at each level of the recursion.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            var departmentIds = new List<string>();
            for (var i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                departmentIds.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            foreach (TreeViewNode children in nodeColection)
            {
                if (children.Checked)
                {
                    if (departmentIds.Contains(children.Name))
                    {
                        services.Add(string.Format("{0} - {1}", children.Name, children.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", children.Name, children.Text));
                    }
                }
                services = getCheckedNodes(children.Nodes, services);
            }
            return services;
        }

        private void loadData()
        {
            // Only selected keys found in loggedEmployeeEmployees are used, so department nodes
            // and employees outside that table add no rows.
            foreach (TreeListNode selectedEmployee in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", selectedEmployee.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(selectedEmployee.Key);
                    AddEmployeeRows(selectedEmployee.Key);
                }
            }
        }

        private void AddEmployeeRows(string idEmployee)
        {
            // The range is widened to run from 00:00:00 on the start day to 23:59:59 on the end
            // day, so both whole days are included.
            DateTime startDate = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day, 0, 0, 0);
            DateTime endDate = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day, 23, 59, 59);

            // Pairing below depends on the order of these rows, since it only compares each row
            // with the one right after it.
            var moviments = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, startDate, endDate);

            for (int i = 0; i < moviments.Rows.Count; i++)
            {
                // A row only counts as a task start when the next row is a task stop with the same
                // workCode. The count test comes first so the last row never reads past the end. A
                // start followed by another start, or by a stop with a different workCode, adds
                // nothing. The stop row, visited on the next pass, fails the first test.
                if (moviments.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeTaskStart && moviments.Rows.Count > i + 1 && moviments.Rows[i + 1]["movimentType"].ToString() == Oids.oidMovimentsTypeTaskStop && moviments.Rows[i]["workCode"].ToString() == moviments.Rows[i + 1]["workCode"].ToString())
                {
                    var startDate1 = Convert.ToDateTime(moviments.Rows[i]["date"]);
                    var endDate1 = Convert.ToDateTime(moviments.Rows[i + 1]["date"]);

                    var code = moviments.Rows[i]["code"].ToString();

                    // When the task has a parent, the parent's code is used instead, but only if
                    // the lookup returns at least one row.
                    if (moviments.Rows[i]["idParent"].ToString() != "")
                    {
                        var tasks = TimeTrackLogic.Logic.DbMethods.getTaskManagementById(moviments.Rows[i]["idParent"].ToString());
                        if (tasks != null && tasks.Rows.Count > 0)
                        {
                            code = tasks.Rows[0]["code"].ToString();
                        }
                    }
                    // Left-pads the code with zeros to six characters, so "42" becomes "000042";
                    // longer codes are left as they are.
                    while (code.Length < 6)
                    {
                        code = "0" + code;
                    }

                    var date = startDate1.ToString("ddMMyyyy");
                    var hour = startDate1.ToString("HHmmss");
                    var duration = endDate1 - startDate1;
                    // Hours with two decimals and a decimal comma; a start at 08:00 and a stop at
                    // 09:45 gives 1.75 hours, written "01.75", then "01,75". Durations of 100
                    // hours or more get three integer digits.
                    var quantity = duration.TotalHours.ToString("00.00").Replace('.', ',');
                    var number = moviments.Rows[i]["number"].ToString();
                    // Pads to eight characters, so "123" becomes "00000123".
                    while (number.Length < 8)
                    {
                        number = "0" + number;
                    }
                    var taskName = moviments.Rows[i]["taskName"].ToString();
                    if (taskName.Contains(" - "))
                    {
                        // Keeps only the second " - " segment, so "A - B - C" gives "B".
                        taskName = taskName.Split(new[] { " - " }, StringSplitOptions.None)[1];
                    }

                    //insert into final
                    finalresult.Rows.Add();
                    // The new empty row is the last one, so it is filled through index Count - 1.
                    finalresult.Rows[finalresult.Rows.Count - 1]["taskNumber"] = code;
                    finalresult.Rows[finalresult.Rows.Count - 1]["date"] = date;
                    finalresult.Rows[finalresult.Rows.Count - 1]["time"] = hour;
                    finalresult.Rows[finalresult.Rows.Count - 1]["quantity"] = quantity;
                    finalresult.Rows[finalresult.Rows.Count - 1]["number"] = number;
                    finalresult.Rows[finalresult.Rows.Count - 1]["taskName"] = taskName;


                }
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // Guards against writing an empty file when no consult has filled the table.
            if (finalresult.Rows.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }

            // File 1
            BuildConfFile1();
        }

        /// <summary>
        /// Create the integration file
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                string valPT = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Calvafen");
                string valEN = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Calvafen");
                string valFR = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Calvafen");
                string valES = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Calvafen");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valPT, valEN, valFR, valES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");


                // The file goes in a Downloads folder under the application's physical root, built
                // with backslash separators.
                string fileXML = Server.MapPath("~");
                if (!fileXML.EndsWith("\\"))
                    fileXML += "\\";
                fileXML += "Downloads\\";
                // The name carries the current date and time down to the minute plus a unique
                // suffix, e.g. Integration_Calvafen_20240305_0930_<id>.txt, so two exports within
                // the same minute write to different files.
                string processTransMun = string.Format("{0}Integration_Calvafen_{1}{2}{3}_{4}{5}_{6}.txt",
                    fileXML,
                    DateTime.Now.Year,
                    (DateTime.Now.Month < 10) ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString(),
                    (DateTime.Now.Day < 10) ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString(),
                    (DateTime.Now.Hour < 10) ? "0" + DateTime.Now.Hour.ToString() : DateTime.Now.Hour.ToString(),
                    (DateTime.Now.Minute < 10) ? "0" + DateTime.Now.Minute.ToString() : DateTime.Now.Minute.ToString(),
                    Guid.NewGuid().ToString("N"));

                FileInfo fi;

                try
                {
                    // CreateDirectory does nothing when the folder exists; a failure here is only
                    // logged, so the write below then fails and the error alert is shown.
                    System.IO.Directory.CreateDirectory(fileXML);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }

                try
                {
                    // One line per row with the six fields joined by '|' and no separator after
                    // taskName, for example "000042|05032024|080000|01,75|00000123|Assembly".
                    StreamWriter sw = File.CreateText(processTransMun);
                    try
                    {
                        var rc = new System.Text.StringBuilder();

                        for (int i = 0; i < finalresult.Rows.Count; i++)
                        {
                            rc.Append(finalresult.Rows[i]["taskNumber"].ToString() + "|");
                            rc.Append(finalresult.Rows[i]["date"].ToString() + "|");
                            rc.Append(finalresult.Rows[i]["time"].ToString() + "|");
                            rc.Append(finalresult.Rows[i]["quantity"].ToString() + "|");
                            rc.Append(finalresult.Rows[i]["number"].ToString() + "|");
                            rc.Append(finalresult.Rows[i]["taskName"].ToString());
                            sw.WriteLine(rc);

                            // A fresh builder for each row keeps earlier rows out of the next
                            // line.
                            rc = new System.Text.StringBuilder();
                        }
                    }
                    catch (Exception exc)
                    {
                        // Closes the writer before the error moves on; the outer catch logs it
                        // again and rethrows it to the outermost catch, which shows the error
                        // alert.
                        Log.Error("BuildConfFile1", exc);
                        sw.Close();
                        throw;
                    }

                    if (sw != null)
                        sw.Close();
                }
                catch (Exception Exc)
                {
                    Log.Error("BuildConfFile1", Exc);
                    throw;
                }

                fi = new FileInfo(processTransMun);
                // The download window only opens when the file actually exists.
                if (fi.Exists)
                {
                    // The URL joins PortalUrl with the same Downloads folder name used for the
                    // physical path, and a startup script opens it in a new window.
                    var downloadPath = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + downloadPath + "','_blank');", true);
                }
                // The success message is shown only when the file was written; write errors are
                // logged and rethrown to the error alert below.
                ShowAlertBox(Resources.Localization.Resx.FileCreatedSuccess, "Success", "");
            }
            catch
            {
                // Any exception raised in this method, including one from the audit call, ends
                // here and shows the error alert instead of the success message.
                ShowAlertBox(Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
