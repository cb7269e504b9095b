/*
 * Builds a web page that lists employees' vacation periods for a chosen date range and exports
 * them as a tab-separated file. On first load it checks the session and licence, fills the
 * department and employee tree, and creates two empty result tables with the same columns. The
 * consult button collects the selected employees that the logged user may see, fetches each one's
 * vacation days, merges consecutive days into periods and fills the tables, which the grid then
 * shows. The create button writes the grid's bound table to a file under Downloads and opens it in
 * a new browser window, so a consult must have filled the tables first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using Localization = time.track.logic.Resources.Localization.Resx;
using System.IO;
using DevExpress.Web;
using System.Drawing;
using System.Drawing.Imaging;

namespace time.track_portal.ImportExport
{
    public class Meta4 : BasePage
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabel2;
        protected DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected DevExpress.Web.ASPxLabel ASPxLabel5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxButton ButtonImport;
        protected DevExpress.Web.ASPxGridView ASPxGridView1;
        protected DevExpress.Web.ASPxButton ButtonCreate;

        #region  START || FIRST LOAD
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to login with the current
            // path, and the return stops every later step, so nothing below runs without a logic
            // object.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // A new page object is built for each request, so this private field starts empty and
            // the tree is looked up inside the drop-down's template on each request.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // The tree is bound on every request, postbacks included, before the first-load check,
            // so loadData can read its selected nodes when the consult button is clicked.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();

            // Cloud installs skip this check; other installs without the exportation module get a
            // warning, and the return also skips the first-load setup below.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                // The dates come from the stored filters that ButtonImport_Click saves, so the
                // last range the user consulted is shown again.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                var defaultMsgPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("META4", "PT"));
                var defaultMsgEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("META4", "EN"));
                var defaultMsgFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("META4", "FR"));
                var defaultMsgES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("META4", "ES"));

                // Records the page view in the audit log, with one message per language built from
                // the same two resource keys.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, defaultMsgPT, defaultMsgEN, defaultMsgFR, defaultMsgES, loggedIdUser, "Portal");
                // Creates the empty result tables once; later postbacks reuse and clear these
                // tables instead of rebuilding them.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks the grid is rebound to the accumulated result table so it keeps its
                // rows. BuildConfFile1 later reads this same data source, while ButtonImport_Click
                // rebinds the grid to the form copy.
                if (_finalresult != null)
                {
                    ASPxGridView1.DataSource = _finalresult;
                    ASPxGridView1.DataBind();
                }
            }
        }
        private void loadLanguageResources()
        {
            // The language must be set before the localized strings below are read, or the
            // captions would use the previous language.
            setLanguageFromSelect();

            Label28.Text = Localization.META4;
            ASPxLabel1.Text = Localization.EndDate + ":";
            ASPxLabel5.Text = Localization.StartDate + ":";
            ASPxLabel2.Text = Localization.Employees + ":";
            ButtonImport.Text = Localization.Consult;
            ButtonCreate.Text = Localization.CreateFile;

            ASPxGridView1.SettingsPager.Summary.Text = Localization.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Previous;

            // Captions are matched by column Name, not by position. Every column must be a
            // GridViewDataTextColumn, because the cast throws InvalidCastException for any other
            // column type.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("regType"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Society;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.NoEmployee;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Employee;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("dateInit"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.StartDate;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("dateEnd"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.EndDate;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("typeF"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.AbsenceType;
                }
            }

        }
        private void LoadInitialData()
        {
            BuildFinalTable();
        }
        #endregion
        #region Tables

        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
        /// <summary>
        /// Both tables have the same seven columns. The dates are stored as text, so DateTime
        /// values assigned in AddEmployeeRows are converted to strings.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult = new DataTable();
            _finalresult.Columns.Add("idColumn", typeof(int));
            _finalresult.Columns.Add("regType", typeof(string));
            _finalresult.Columns.Add("numFunc", typeof(string));
            _finalresult.Columns.Add("dateInit", typeof(string));
            _finalresult.Columns.Add("dateEnd", typeof(string));
            _finalresult.Columns.Add("typeF", typeof(string));
            _finalresult.Columns.Add("name", typeof(string));

            _finalresultForm = new DataTable();
            _finalresultForm.Columns.Add("idColumn", typeof(int));
            _finalresultForm.Columns.Add("regType", typeof(string));
            _finalresultForm.Columns.Add("numFunc", typeof(string));
            _finalresultForm.Columns.Add("dateInit", typeof(string));
            _finalresultForm.Columns.Add("dateEnd", typeof(string));
            _finalresultForm.Columns.Add("typeF", typeof(string));
            _finalresultForm.Columns.Add("name", typeof(string));
        }

        #endregion
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Equal start and end dates are accepted; only an end date before the start date is
            // rejected.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // The list and both tables are emptied before loadData, so each consult starts from no
            // rows instead of adding to the previous results.
            ListEmployeesSelected = new List<String>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            _finalresult.Clear();
            _finalresultForm.Clear();
            loadData();

            var defaultMsgPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("META4", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var defaultMsgEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("META4", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var defaultMsgFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("META4", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var defaultMsgES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("META4", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, defaultMsgPT, defaultMsgEN, defaultMsgFR, defaultMsgES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // When no selected employee is visible or none has vacation days in the range, only an
            // informational alert is shown. The grid is still bound, so the empty-data text
            // appears.
            if (_finalresultForm.Rows.Count == 0)
            {
                ShowAlertBox(Localization.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }
            ASPxGridView1.DataSource = _finalresultForm;
            ASPxGridView1.DataBind();
        }
        private void loadData()
        {
            // Each selected node key is checked against the logged user's employees. The key's
            // single quotes are doubled so the filter expression stays valid, and an empty string
            // is used for a null key.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", (node.Key ?? string.Empty).Replace("'", "''"))).Length == 0)
                {
                    // Not allowed to See
                }
                else
                {
                    // Only allowed employees are recorded and queried; the rest are skipped
                    // without any message.
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        private void AddEmployeeRows(String idEmployee)
        {
            // The counter restarts for each employee, so idColumn numbers rows within one employee
            // (0, 1, 2 …), not across the whole table.
            int Column = 0;

            // Returns one row per vacation day in the range. The start date is passed with its
            // time removed.
            DataTable resV = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodVacations(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date);
            resV = JoinVacationsPeriodes(resV);
            if(resV != null && resV.Rows.Count > 0)
            {
                if (resV != null && resV.Rows.Count > 0)
                {
                    for (int i = 0; i < resV.Rows.Count; i++)
                    {
                        _finalresult.Rows.Add();
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["idColumn"] = Column;
                        // Every exported row gets the same record type. The code sets typeF to FE
                        // when the merged period's old flag is true and to FA otherwise.
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["regType"] = "44";
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["dateInit"] = resV.Rows[i]["startDate"];
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["dateEnd"] = resV.Rows[i]["endDate"];
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["numFunc"] = resV.Rows[i]["number"];
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["name"] = resV.Rows[i]["emplName"];
                        if (Convert.ToBoolean(resV.Rows[i]["old"]))
                        {
                            _finalresult.Rows[_finalresult.Rows.Count - 1]["typeF"] = "FE";
                        }
                        else
                        {
                            _finalresult.Rows[_finalresult.Rows.Count - 1]["typeF"] = "FA";
                        }
                        Column = Column + 1;
                    }
                }
            }

            // The form table is replaced by a full copy after each employee, so after the last
            // call it mirrors every row accumulated in _finalresult.
            _finalresultForm = _finalresult.Copy();
        }
        private DataTable JoinVacationsPeriodes(DataTable resV)
        {
            // Copying and then clearing gives an empty table with the input's columns, which
            // receives the merged periods.
            DataTable ret = resV.Copy();
            ret.Clear();
            if (resV != null && resV.Rows.Count > 0)
            {

                // The first row opens the first run. Its vacation id, observations and names are
                // kept for the whole merged period, so later rows in the run add only to the day
                // count and end date.
                string idEmp = resV.Rows[0]["idEmployees"].ToString();
                string idVac = resV.Rows[0]["idVacations"].ToString();
                DateTime initD = Convert.ToDateTime(resV.Rows[0]["startDate"]);
                string obs = resV.Rows[0]["observations"].ToString();
                int nEmp = Convert.ToInt32(resV.Rows[0]["number"]);
                string empname = resV.Rows[0]["emplName"].ToString();
                string depname = resV.Rows[0]["depName"].ToString();
                bool old = Convert.ToBoolean(resV.Rows[0]["old"]);
                DateTime lastDate = initD;
                int nDays = 0;

                for (int i = 1; i < resV.Rows.Count; i++)
                {
                    DateTime currD = Convert.ToDateTime(resV.Rows[i]["startDate"]);
                    bool currOld = Convert.ToBoolean(resV.Rows[i]["old"]);
                    string currEmp = resV.Rows[i]["idEmployees"].ToString();

                    // A row extends the current run only when it starts exactly one day after the
                    // last one, with the same old flag and the same employee. The input must be
                    // ordered by employee and date: a repeated date or an out-of-order row starts
                    // a new period.
                    if (lastDate.Date.AddDays(1) == currD.Date && old == currOld && idEmp == currEmp)
                    {
                        // nDays counts the days after the first one. With rows for 1, 2 and 3
                        // March it ends at 2, and a single-day period keeps 0.
                        nDays = nDays + 1;
                        lastDate = currD;
                    }
                    else
                    {
                        // Values are placed by position, so they must follow the column order of
                        // the query's table. The period's end is the start date of its last merged
                        // day, and the rows' own end dates are not used.
                        ret.Rows.Add(idEmp, idVac, initD, lastDate, obs, nEmp, empname, depname, nDays, old);
                        idEmp = resV.Rows[i]["idEmployees"].ToString();
                        idVac = resV.Rows[i]["idVacations"].ToString();
                        initD = Convert.ToDateTime(resV.Rows[i]["startDate"]);
                        obs = resV.Rows[i]["observations"].ToString();
                        nEmp = Convert.ToInt32(resV.Rows[i]["number"]);
                        empname = resV.Rows[i]["emplName"].ToString();
                        depname = resV.Rows[i]["depName"].ToString();
                        old = Convert.ToBoolean(resV.Rows[i]["old"]);
                        lastDate = initD;
                        nDays = 0;
                    }
                }
                // Flushes the last open run, which the loop never closes. For 1–3 March and 5
                // March this adds the second row, 5 to 5 March with nDays 0.
                ret.Rows.Add(idEmp, idVac, initD, lastDate, obs, nEmp, empname, depname, nDays, old);
            }
            return ret;
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // Checks the accumulated table, so the file can be created only after a consult that
            // returned at least one period.
            if (_finalresult.Rows.Count == 0)
            {
                ShowAlertBox(Localization.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        private void BuildConfFile1()
        {
            try
            {
                // The name carries the minute and a unique suffix, so each export writes its own
                // file. The content is tab-separated text even though the name ends in .xls.
                string newFile = "META4" + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".xls";
                string pathdld = Server.MapPath("~");
                // Adds a trailing backslash so the Downloads folder is joined to the site root
                // correctly.
                if (!pathdld.EndsWith(@"\")) pathdld += @"\";
                string csvPath = pathdld + @"Downloads\";
                try
                {
                    // If creating the folder fails, the error is only logged. Opening the writer
                    // then fails and the outer catch reports the error.
                    System.IO.Directory.CreateDirectory(csvPath);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }
                StreamWriter w = null;
                // The writer uses Windows-1252 and overwrites any file of the same name.
                w = new StreamWriter(csvPath + newFile, false, System.Text.Encoding.GetEncoding(1252));
                try
                {
                    var defaultMsgPT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "META4");
                    var defaultMsgEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "META4");
                    var defaultMsgFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "META4");
                    var defaultMsgES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "META4");

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, defaultMsgPT, defaultMsgEN, defaultMsgFR, defaultMsgES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    string ls;
                    // This is the table bound in Page_Load on this postback, so the file contains
                    // the accumulated periods.
                    DataTable dtCount = (DataTable)ASPxGridView1.DataSource;

                    ls = Localization.Society;
                    ls += "\t";
                    ls += Localization.NoEmployee.Replace("º", "");
                    ls += "\t";
                    ls += Localization.Name;
                    ls += "\t";
                    ls += Localization.StartDate;
                    // Each date is followed by two tabs, leaving an empty column after it; the
                    // data rows use the same spacing so they line up with the header.
                    ls += "\t\t";
                    ls += Localization.EndDate;
                    ls += "\t\t";
                    ls += Localization.AbsenceType;

                    w.WriteLine(ls);
                    ls = string.Empty;

                    // An empty line separates the header from the data rows.
                    w.WriteLine(ls);
                    for (int i = 0; i < dtCount.Rows.Count; i++)
                    {
                        ls = dtCount.Rows[i]["regType"].ToString();
                        ls += "\t";
                        ls += dtCount.Rows[i]["numFunc"].ToString();
                        ls += "\t";
                        ls += dtCount.Rows[i]["name"].ToString();
                        ls += "\t";
                        ls += dtCount.Rows[i]["dateInit"].ToString();
                        ls += "\t\t";
                        ls += dtCount.Rows[i]["dateEnd"].ToString();
                        ls += "\t\t";
                        ls += dtCount.Rows[i]["typeF"].ToString();

                        w.WriteLine(ls);
                        ls = string.Empty;
                    }
                    FileInfo excelFileDown = new FileInfo(csvPath + newFile);
                    // The file exists as soon as the writer opens it. The browser only fetches it
                    // after the response is sent, and by then the writer below has been closed.
                    if (excelFileDown.Exists)
                    {
                        String path = TimeTrackLogic.PortalUrl + @"Downloads/" + excelFileDown.Name;
                        // The file is served through the portal's public URL for Downloads, which
                        // must point to the same folder as the site root's Downloads path on disk.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + path + "','_blank');", true);
                    }
                    ShowAlertBox(Localization.FileCreatedSuccess, "Success", "");
                    if (dtCount != null)
                        dtCount.Dispose();
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Localization.ErrorCreatingFile, "Error", "");
                }
                // The writer is closed whether or not writing succeeded, because the inner catch
                // handles the error and execution continues to this point.
                if (w != null)
                    w.Close();

            }
            catch (Exception ex)
            {
                // Catches failures from building the path or opening the writer, which happen
                // before the inner try starts.
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Localization.ErrorCreatingFile, "Error", "");
            }
        }

    }
}
