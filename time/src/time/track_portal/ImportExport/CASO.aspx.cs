/*
 * Lets the user pick employees in a department tree and a date range, lists their absences in a
 * grid, and exports them to a pipe-separated text file. Page_Load checks the session and licence,
 * binds the tree and, on the first request only, builds the two empty result tables.
 * ButtonImport_Click clears those tables and calls loadData, which calls AddEmployeeRows for each
 * allowed selected employee. AddEmployeeRows fills both tables row by row. ButtonCreate_Click then
 * writes the grid's bound table to a file under Downloads and opens it in a new window. The Clear
 * calls in ButtonImport_Click require that BuildFinalTable has already created both tables.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.Expressions;
using time.track.logic;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;

namespace time.track_portal.ImportExport
{
    public partial class CASO : BasePage
    {
        /// <summary>
        /// Department and employee tree that sits inside the ddNodes drop-down template; it is not
        /// a designer field, so Page_Load fetches it with FindControl whenever the field is still
        /// null.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        #region Page Events
        /// <summary>
        /// The session test comes first because every later step uses TimeTrackLogic. The tree is
        /// bound on every request and before the licence check, so it is filled even when the page
        /// stops at the licence alert.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to login with the current
            // path, and the return stops all further work.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            //Check Module Purchased
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // The first GET expands the tree, restores the saved date filters, audits the view in
            // four languages, builds the empty tables and re-checks saved employees. Postbacks and
            // callbacks instead rebind the grid from _finalresult5 when it exists.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                string mensPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "CASO");
                string mensEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "CASO");
                string mensFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "CASO");
                string mensES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "CASO");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, mensPT, mensEN, mensFR, mensES, loggedIdUser, "Portal");

                LoadInitialData();

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                if (_finalresult5 != null)
                {
                    ASPxGridView1.DataSource = _finalresult5;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the visible texts in the chosen language. Every grid column is cast to
        /// GridViewDataTextColumn to read its Name, so a column of another type would throw
        /// InvalidCastException.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = "CASO";
            ASPxLabel1.Text = Localization.Resx.EndDate + ":"; ;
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
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc")) { ASPxGridView1.Columns[i].Caption = Localization.Resx.NumberEmployee; }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("data")) { ASPxGridView1.Columns[i].Caption = Localization.Resx.Date; }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ref")) { ASPxGridView1.Columns[i].Caption = Localization.Resx.Code; }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHoras")) { ASPxGridView1.Columns[i].Caption = Localization.Resx.NumberOfHoursAbrev; }
            }
        }
        #endregion

        #region metodos
        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Both tables get the same six columns. _finalresult5 feeds the grid and the export;
        /// _finalresultForm3 holds the same rows with the date as padded yyyy/MM/dd text. numFunc
        /// is Int32, so sorting on it is numeric.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult5 = new DataTable();
            _finalresult5.Columns.Add("idColumn", System.Type.GetType("System.Int32"));
            _finalresult5.Columns.Add("regType", System.Type.GetType("System.String"));
            _finalresult5.Columns.Add("ref", System.Type.GetType("System.String"));
            _finalresult5.Columns.Add("numFunc", System.Type.GetType("System.Int32"));
            _finalresult5.Columns.Add("data", System.Type.GetType("System.String"));
            _finalresult5.Columns.Add("nHoras", System.Type.GetType("System.String"));

            _finalresultForm3 = new DataTable();
            _finalresultForm3.Columns.Add("idColumn", System.Type.GetType("System.Int32"));
            _finalresultForm3.Columns.Add("regType", System.Type.GetType("System.String"));
            _finalresultForm3.Columns.Add("ref", System.Type.GetType("System.String"));
            _finalresultForm3.Columns.Add("numFunc", System.Type.GetType("System.Int32"));
            _finalresultForm3.Columns.Add("data", System.Type.GetType("System.String"));
            _finalresultForm3.Columns.Add("nHoras", System.Type.GetType("System.String"));
        }
        #endregion

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Only an end date earlier than the start date is rejected; equal dates query a single
            // day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // A new list is created on each consult, so it holds only this run's employees.
            ListEmployeesSelected = new List<string>();

            // Storing the dates means the next first load of the page starts with them, through
            // the assignments in Page_Load.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes rows but keeps the columns, so the schema from BuildFinalTable is
            // reused.
            _finalresult5.Clear();
            _finalresultForm3.Clear();

            loadData();

            //AUDIT
            string mensPT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), "CASO", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string mensEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), "CASO", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string mensFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), "CASO", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string mensES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), "CASO", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, mensPT, mensEN, mensFR, mensES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // The grid is bound even when there are no rows, so an empty result replaces the
            // previous rows.
            if (_finalresult5.Rows.Count == 0)
            {
                ShowAlertBox(Localization.Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info");
            }
            ASPxGridView1.DataSource = _finalresult5;
            ASPxGridView1.DataBind();
        }

        private void loadData()
        {
            // Only selected nodes whose key matches an idEmployees value in
            // loggedEmployeeEmployees are added and queried.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }

            // Re-sorts _finalresultForm3 by numFunc: copy, clear, then re-add the rows in order.
            // For example, employee numbers 42, 7, 15 come out as 7, 15, 42. _finalresult5 keeps
            // its selection order.
            DataTable newDT = _finalresultForm3.Copy();
            _finalresultForm3.Clear();
            DataRow[] rwes = newDT.Select("", "numFunc ASC");
            foreach (DataRow dr in rwes)
            {
                _finalresultForm3.Rows.Add(dr.ItemArray);
            }
        }

        /// <summary>
        /// lineNumberCount starts at 0 for each employee, so idColumn values repeat across
        /// employees.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            int lineNumberCount = 0;
            // Rebuilding from year, month and day drops any time of day from the pickers.
            DateTime startDt = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day);
            DateTime endDt = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day);

            // The upper bound passed is the day after the chosen end date.
            DataTable dtAbssences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDt, endDt.AddDays(1), true);

            if ((dtAbssences != null) && (dtAbssences.Rows.Count > 0))
            {
                if ((dtAbssences != null) && (dtAbssences.Rows.Count > 0))
                {
                    for (int z = 0; z < dtAbssences.Rows.Count; z++)
                    {
                        _finalresult5.Rows.Add();
                        _finalresult5.Rows[_finalresult5.Rows.Count - 1]["idColumn"] = lineNumberCount;
                        string codeReason = dtAbssences.Rows[z]["codeReason"].ToString();
                        // Codes shorter than two characters get a leading zero, so "5" becomes
                        // "05". An empty code becomes "0", and longer codes are left as they are.
                        if (codeReason.Length < 2) { codeReason = "0" + codeReason; } //codigo tem 2 espaços, começa sempre por 0
                        _finalresult5.Rows[_finalresult5.Rows.Count - 1]["ref"] = codeReason;
                        _finalresult5.Rows[_finalresult5.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtAbssences.Rows[z]["number"]);
                        DateTime d1 = Convert.ToDateTime(dtAbssences.Rows[z]["startDate"]);
                        // Builds a zero-padded date string; 7 March 2024 gives "2024/03/07". Only
                        // the Form3 row uses it.
                        string t = d1.Year.ToString() + "/";
                        if (d1.Month < 10)
                        {
                            t += "0";
                        }
                        t += d1.Month.ToString() + "/";
                        if (d1.Day < 10)
                        {
                            t += "0";
                        }
                        t += d1.Day.ToString();
                        // "Data" finds the "data" column because DataTable column lookup falls
                        // back to a case-insensitive match. The raw start date goes into a String
                        // column, so it is stored as text.
                        _finalresult5.Rows[_finalresult5.Rows.Count - 1]["Data"] = dtAbssences.Rows[z]["startDate"];
                        double totalHoras;
                        // For a row of zero or one day, hours come from the hours and minutes
                        // fields: 3 and 30 give 3.5. Longer absences count 7 hours per day, so 3
                        // days give 21.
                        if (Convert.ToInt32(dtAbssences.Rows[z]["numberDays"]) <= 1)
                        {
                            TimeSpan t1 = new TimeSpan(Convert.ToInt32(dtAbssences.Rows[z]["hours"]), Convert.ToInt32(dtAbssences.Rows[z]["minutes"]), 0);
                            totalHoras = t1.TotalHours;
                        }
                        else
                        {
                            totalHoras = Convert.ToInt32(dtAbssences.Rows[z]["numberDays"]) * 7;
                        }
                        // "#0.0000" always gives four decimals with the current culture's
                        // separator, e.g. "3.5000" or "3,5000"; the export turns a comma into a
                        // dot.
                        _finalresult5.Rows[_finalresult5.Rows.Count - 1]["nHoras"] = totalHoras.ToString("#0.0000");

                        // Mirrors the grid row with the same idColumn, code, number and hours.
                        // Only the date text differs.
                        _finalresultForm3.Rows.Add();
                        _finalresultForm3.Rows[_finalresultForm3.Rows.Count - 1]["idColumn"] = lineNumberCount;
                        codeReason = dtAbssences.Rows[z]["codeReason"].ToString();
                        if (codeReason.Length < 2) { codeReason = "0" + codeReason; } //codigo tem 2 espaços, começa sempre por 0
                        _finalresultForm3.Rows[_finalresultForm3.Rows.Count - 1]["ref"] = codeReason;
                        _finalresultForm3.Rows[_finalresultForm3.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtAbssences.Rows[z]["number"]);
                        _finalresultForm3.Rows[_finalresultForm3.Rows.Count - 1]["Data"] = t;
                        _finalresultForm3.Rows[_finalresultForm3.Rows.Count - 1]["nHoras"] = totalHoras.ToString("#0.0000");

                        lineNumberCount++;
                    }
                }
            }
        }

        /// <summary>
        /// The export runs only when the grid table holds rows; otherwise an error alert is shown.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult5.Rows.Count.Equals(0))
            {
                ShowAlertBox(Localization.Resx.TheTableHasNoData, "Error");
            }
            else
            {
                BuildConfFile1();
            }
        }

        /// <summary>
        /// Writes one line per row of the grid's bound table. Any failure is logged and reported
        /// through an alert instead of being thrown.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                //AUDIT
                string mensPT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "CASO");
                string mensEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "CASO");
                string mensFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "CASO");
                string mensES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "CASO");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, mensPT, mensEN, mensFR, mensES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The name carries year, month and a unique suffix, so each export writes its own
                // file.
                string filePath = "CASO_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + Guid.NewGuid().ToString("N") + ".txt";

                System.IO.StreamWriter sw;
                // The target is the application root plus Downloads\, adding the backslash only
                // when the mapped path lacks it.
                string localPath = Server.MapPath("~");
                if (!localPath.EndsWith("\\")) localPath += "\\";
                localPath += "Downloads\\";

                // A failure to create the folder is only logged. File.CreateText then throws, and
                // the outer catch reports the error.
                try
                {
                    System.IO.Directory.CreateDirectory(localPath);
                }
                catch (Exception ex2)
                {
                    time.track.utils.Shared.Log.Error("", ex2);
                }

                sw = System.IO.File.CreateText(localPath + filePath);

                try
                {
                    StringBuilder str;

                    // Reads the table currently bound to the grid, which is _finalresult5 as bound
                    // in Page_Load or ButtonImport_Click.
                    DataTable dt = (DataTable)ASPxGridView1.DataSource;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        str = new StringBuilder();

                        str.Append(dt.Rows[i]["numFunc"].ToString());
                        str.Append("|");

                        // The stored date text is parsed back and written as day/month/year
                        // without padding, giving a line such as "123|7/3/2024|05|3.5000".
                        DateTime oDate = Convert.ToDateTime(dt.Rows[i]["Data"].ToString());
                        str.Append(oDate.Day.ToString() + "/" + oDate.Month.ToString() + "/" + oDate.Year.ToString());
                        str.Append("|");

                        str.Append(dt.Rows[i]["ref"].ToString());
                        str.Append("|");

                        // Hours always leave with a dot as the decimal separator, whatever the
                        // server culture.
                        str.Append(dt.Rows[i]["nHoras"].ToString().Replace(',', '.'));
                        sw.WriteLine(str.ToString());
                    }

                    System.IO.FileInfo myFile = new System.IO.FileInfo(localPath + filePath);
                    if (myFile.Exists)
                    {
                        // The download link joins PortalUrl, "Downloads/" and the file name, and a
                        // startup script opens it in a new browser window.
                        string pah = TimeTrackLogic.PortalUrl + "Downloads/" + myFile.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + pah + "','_blank');", true);
                    }

                    ShowAlertBox(Localization.Resx.FileCreatedSuccess, "Success");
                    if (dt != null)
                        dt.Dispose();
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error");
                }

                // The writer is closed after the inner try whether writing succeeded or was caught
                // as an error.
                if (sw != null)
                    sw.Close();
            }
            catch (Exception ex)
            {
                // Catches failures outside the writing loop, such as the audit, path mapping or
                // file creation.
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error");
            }
        }
    }
}
