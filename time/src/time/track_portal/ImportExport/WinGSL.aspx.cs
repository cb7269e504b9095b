/*
 * Builds a WinGSL text export of each selected employee's overtime and absence hours. The user
 * picks employees in a tree inside a dropdown and a date range. Consult fills two tables with
 * matching columns, with one "H" overtime total row and one "F" row per absence reason code for
 * each employee, and shows the first table in the grid. Create File writes the grid's rows as
 * fixed-width lines into a Downloads folder under the application root and opens that file in a
 * new browser window. BuildFinalTable must run on the first load, because the click handlers clear
 * and fill those tables without creating them. Page views, consults and exports each write an
 * audit entry in four languages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using time.track.utils;
using DevExpress.Web;
using System.IO;
using time.track.logic;
using time.track.logic.Resources.Localization;
using System.Text;
using Shared = time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class WinGSL : BasePage
    {
        /// <summary>
        /// Not a designer field: the tree sits inside the ddNodes dropdown, so it is looked up with
        /// FindControl on each request.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        /// <summary>
        /// Runs in this order: session check, tree binding, labels, licence check. A first GET also
        /// sets the dates, audits the view and builds the tables. A postback only rebinds the grid.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to the login page, passing
            // the current path.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // The tree is bound on every request, before any click handler runs, and loadData
            // reads its selected nodes.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // The export licence is checked only outside the cloud edition. Without it an alert is
            // shown that points to the home URL, and the rest of the load is skipped.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Only a first, non-callback GET reaches this block. It returns early, so the grid
            // rebinding below is skipped.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                // The same "ViewPage" audit text is formatted in PT, EN, FR and ES with the page
                // name and stored in a single audit call.
                string msgLogPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "WinGSL");
                string msgLogEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "WinGSL");
                string msgLogFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "WinGSL");
                string msgLogES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "WinGSL");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgLogPT, msgLogEN, msgLogFR, msgLogES, loggedIdUser, "Portal");
                // Creates the empty result tables that ButtonImport_Click later clears and fills.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                return;
            }
            // On postbacks the grid is rebound to the existing table. ButtonCreate_Click reads its
            // rows back through ASPxGridView1.DataSource.
            if (_finalresult4 != null)
            {
                ASPxGridView1.DataSource = _finalresult4;
                ASPxGridView1.DataBind();
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = "WinGSL";
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Every grid column is cast to GridViewDataTextColumn to read its Name, so a column of
            // another type would throw InvalidCastException. The captions are matched by column
            // name, not by position.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc"))
                {
                    ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.NumberEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("year"))
                {
                    ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.Year;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("month"))
                {
                    ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.Month;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("regType"))
                {
                    ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.RegisterType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ref"))
                {
                    ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.Code;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHoras"))
                {
                    ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.Quantity;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Both tables get the same seven columns. All of them except idColumn are strings, so the
        /// zero-padded, fixed-width values are stored exactly as they will be written.
        /// _finalresult4 feeds the grid and the file, and _finalresultForm2 receives the same rows.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult4 = new DataTable();
            _finalresult4.Columns.Add("idColumn", typeof(int));
            _finalresult4.Columns.Add("regType", typeof(string));
            _finalresult4.Columns.Add("ref", typeof(string));
            _finalresult4.Columns.Add("numFunc", typeof(string));
            _finalresult4.Columns.Add("year", typeof(string));
            _finalresult4.Columns.Add("month", typeof(string));
            _finalresult4.Columns.Add("nHoras", typeof(string));

            _finalresultForm2 = new DataTable();
            _finalresultForm2.Columns.Add("idColumn", typeof(int));
            _finalresultForm2.Columns.Add("regType", typeof(string));
            _finalresultForm2.Columns.Add("ref", typeof(string));
            _finalresultForm2.Columns.Add("numFunc", typeof(string));
            _finalresultForm2.Columns.Add("year", typeof(string));
            _finalresultForm2.Columns.Add("month", typeof(string));
            _finalresultForm2.Columns.Add("nHoras", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Rejects an end date earlier than the start date. Equal dates are allowed and select
            // a single day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // Stores the chosen dates in StartDateFilters and EndDateFilters, which a later first
            // load copies back into the date editors.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            ListEmployeesSelected = new List<string>();

            // Clear keeps the column definitions, so the tables from BuildFinalTable are reused
            // rather than recreated.
            _finalresult4.Clear();
            _finalresultForm2.Clear();


            loadData();
            // The consult audit records the dropdown text and both date texts in each language,
            // after the data has been loaded.
            string msgLogPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "PT"), "WinGSL", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string msgLogEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "EN"), "WinGSL", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string msgLogFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "FR"), "WinGSL", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string msgLogES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "ES"), "WinGSL", ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgLogPT, msgLogEN, msgLogFR, msgLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // With no rows only an info alert is shown, and the grid is still bound so it shows
            // its empty-data text.
            if (_finalresult4.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = _finalresult4;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Only selected nodes whose key matches an idEmployees value in loggedEmployeeEmployees
        /// are exported. Other selected nodes are skipped. The key is inserted into the filter
        /// string inside single quotes.
        /// </summary>
        private void loadData()
        {
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }

            // Re-sorts _finalresultForm2 by numFunc by copying it, clearing it and re-adding the
            // rows in order. Padding to four digits makes string order match numeric order for
            // numbers 0 to 9999, so "0009" comes before "0120".
            DataTable t = _finalresultForm2.Copy();
            _finalresultForm2.Clear();
            foreach (DataRow r in t.Select("", "numFunc ASC"))
            {
                _finalresultForm2.Rows.Add(r.ItemArray);
            }
        }

        /// <summary>
        /// Appends up to one "H" row and then one "F" row per absence reason code for one employee.
        /// lineCounter restarts at 0 for each employee, so idColumn numbers rows within that
        /// employee only.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            int lineCounter = 0;

            //get extra hours, sum of extra hours
            DataLayer.DataLayer dl = TimeTrackLogic.Logic.DbMethods;

            // The end date is moved to 23:59:59 of the chosen day so the whole last day is
            // counted; an end day D becomes D 23:59:59.
            DataTable dtExtraHours = dl.GetWorkResume(ASPxDateEdit1.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, true, true, false, false);
            if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
            {
                _finalresult4.Rows.Add();
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["idColumn"] = lineCounter;
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["regType"] = "H";
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["ref"] = "HE ";
                // "#0000" pads the employee number to at least four digits, so 42 becomes "0042".
                // The number and the date come from the first returned row only.
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtExtraHours.Rows[0]["number"]).ToString("#0000");
                DateTime d1 = Convert.ToDateTime(dtExtraHours.Rows[0]["date"]);
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["year"] = d1.Year.ToString();

                string strMonth = "";
                // The month is padded to two digits, so 3 becomes "03".
                if (d1.Month < 10) { strMonth += "0"; }
                strMonth += d1.Month.ToString();
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["month"] = strMonth;

                double totalHours = 0;
                for (int i = 0; i < dtExtraHours.Rows.Count; i++)
                {
                    // Each extraHours value is read as a DateTime and only its time of day is
                    // used, so each entry counts as less than 24 hours. For example, 01:30:00 adds
                    // 1.5.
                    DateTime d2 = Convert.ToDateTime(dtExtraHours.Rows[i]["extraHours"]);
                    TimeSpan t = new TimeSpan(d2.Hour, d2.Minute, d2.Second);
                    totalHours += t.TotalHours;
                }
                // "#000.00" gives at least three integer digits and two decimals, so 1.5 becomes
                // "001.50". The decimal separator follows the current culture and is changed to
                // '.' when the file is written.
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["nHoras"] = totalHours.ToString("#000.00");

                // The same values are copied into _finalresultForm2 so both tables keep identical
                // rows.
                _finalresultForm2.Rows.Add();
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["idColumn"] = lineCounter;
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["regType"] = "H";
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["ref"] = "HE ";
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtExtraHours.Rows[0]["number"]).ToString("#0000");
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["year"] = d1.Year.ToString();
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["month"] = strMonth;
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["nHoras"] = totalHours.ToString("#000.00");

                lineCounter++;
            }

            //Ausências
            Dictionary<string, double> dictCodeHours = new Dictionary<string, double>();
            // Unlike the overtime query, the end date is passed here without the 23:59:59
            // extension.
            DataTable dtLicencas = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date, ASPxDateEdit2.Date, true);
            if (dtLicencas != null && dtLicencas.Rows.Count > 0)
            {
                for (int i = 0; i < dtLicencas.Rows.Count; i++)
                {
                    string codeReason = dtLicencas.Rows[i]["codeReason"].ToString();
                    // Reason codes are right-padded with spaces to three characters, so "7"
                    // becomes "7  ", and longer codes are kept whole. The padded code is the
                    // dictionary key, so hours are summed per code across all absences.
                    while (codeReason.Length < 3)
                    {
                        codeReason += " ";
                    }
                    double totalHours = 0;
                    if (dictCodeHours.ContainsKey(codeReason))
                    {
                        totalHours = dictCodeHours[codeReason];
                    }
                    else
                    {
                        dictCodeHours.Add(codeReason, 0);
                    }
                    // An absence of one day or less adds its hours and minutes, so 2h30 adds 2.5.
                    // A longer one adds 8 hours per day, so 3 days adds 24.
                    if (Convert.ToInt32(dtLicencas.Rows[i]["numberDays"]) <= 1)
                    {
                        TimeSpan t1 = new TimeSpan(Convert.ToInt32(dtLicencas.Rows[i]["hours"]), Convert.ToInt32(dtLicencas.Rows[i]["minutes"]), 0);
                        totalHours += t1.TotalHours;
                    }
                    else
                    {
                        int numberDays = Convert.ToInt32(dtLicencas.Rows[i]["numberDays"]);
                        totalHours += (numberDays * 8);
                    }

                    dictCodeHours[codeReason] = totalHours;
                }
            }
            // Emits one "F" row per reason code. Year, month and employee number come from the
            // first absence row for every code. When no absences were found the dictionary is
            // empty and no rows are added.
            foreach (string key in dictCodeHours.Keys)
            {
                double totalHours = dictCodeHours[key];

                _finalresult4.Rows.Add();
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["idColumn"] = lineCounter;
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["regType"] = "F";
                DateTime d2 = Convert.ToDateTime(dtLicencas.Rows[0]["startDate"]);
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["year"] = d2.Year.ToString();

                string strMonth = "";
                if (d2.Month < 10) { strMonth += "0"; }
                strMonth += d2.Month.ToString();
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["month"] = strMonth;


                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["ref"] = key;
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtLicencas.Rows[0]["number"]).ToString("#0000");
                _finalresult4.Rows[_finalresult4.Rows.Count - 1]["nHoras"] = totalHours.ToString("#000.00");

                _finalresultForm2.Rows.Add();
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["idColumn"] = lineCounter;
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["regType"] = "F";
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["ref"] = key;
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtLicencas.Rows[0]["number"]).ToString("#0000");
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["year"] = d2.Year.ToString();
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["month"] = strMonth;
                _finalresultForm2.Rows[_finalresultForm2.Rows.Count - 1]["nHoras"] = totalHours.ToString("#000.00");

                lineCounter++;
            }
        }

        /// <summary>
        /// Exporting needs at least one row in _finalresult4, which is filled only by a consult.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult4.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        private void BuildConfFile1()
        {
            try
            {
                StreamWriter textFile;
                string msgLogPT = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), "WinGSL");
                string msgLogEN = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), "WinGSL");
                string msgLogFR = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), "WinGSL");
                string msgLogES = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), "WinGSL");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgLogPT, msgLogEN, msgLogFR, msgLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The name holds the current year, the unpadded month and a GUID in "N" format (32
                // hex digits), so repeated exports do not overwrite each other.
                string strFileName = "WinGSL_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + Guid.NewGuid().ToString("N") + ".txt";
                string strCompanyName = "";
                try
                {
                    // The company name is forced to exactly four characters: "AB" becomes "AB  "
                    // and "Abcdef" becomes "Abcd". If reading the parameter throws, the name stays
                    // empty and unpadded.
                    strCompanyName = TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName ?? "";
                    while (strCompanyName.Length < 4)
                    {
                        strCompanyName += " ";
                    }
                    if (strCompanyName.Length > 4)
                    {
                        strCompanyName = strCompanyName.Substring(0, 4);
                    }
                }
                catch
                {
                }

                //txt file path
                string Folder = Server.MapPath("~");
                // Builds a physical path ending in "Downloads\" under the application root.
                if (!Folder.EndsWith("\\"))
                {
                    Folder += "\\";
                }
                string strInFolder = Folder + "Downloads\\";

                try
                {
                    // A failure here is only logged. If the folder is missing, CreateText then
                    // throws and the outer catch shows the error alert.
                    Directory.CreateDirectory(strInFolder);
                }
                catch (Exception err)
                {
                    Shared.Log.Error("", err);
                }

                textFile = File.CreateText(strInFolder + strFileName);

                try
                {
                    StringBuilder stringBuilder = new StringBuilder();

                    // The rows are read from whatever table the grid is bound to, which Page_Load
                    // and ButtonImport_Click set to _finalresult4.
                    DataTable dt = (DataTable)ASPxGridView1.DataSource;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each line is the company name (4 characters), the employee number (4 or
                        // more digits), the year, the 2-digit month, the type, the code (3 or more
                        // characters), the hours and eight zeros. For example: ABCD0042, year, 03,
                        // H, "HE ", 001.50, 00000000.
                        stringBuilder.Append(strCompanyName);
                        stringBuilder.Append(dt.Rows[i]["numFunc"].ToString());
                        stringBuilder.Append(dt.Rows[i]["year"].ToString());
                        stringBuilder.Append(dt.Rows[i]["month"].ToString());
                        stringBuilder.Append(dt.Rows[i]["regType"].ToString());
                        stringBuilder.Append(dt.Rows[i]["ref"].ToString());
                        stringBuilder.Append(dt.Rows[i]["nHoras"].ToString().Replace(',', '.'));
                        stringBuilder.Append("00000000");

                        // WriteLine writes the builder's text, and a fresh builder is created for
                        // the next row.
                        textFile.WriteLine(stringBuilder);
                        stringBuilder = new StringBuilder();
                    }

                    //open .txt
                    FileInfo theSourceFile1 = new FileInfo(strInFolder + strFileName);
                    // The download opens in a new window through a startup script, using the
                    // portal URL rather than the physical path.
                    if (theSourceFile1.Exists)
                    {
                        string strDownloadPath = TimeTrackLogic.PortalUrl + "Downloads/" + theSourceFile1.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + strDownloadPath + "','_blank');", true);
                    }
                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
                catch (Exception ie)
                {
                    Shared.Log.Error("BuildConfFile1", ie);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }

                // Runs after both success and a caught write error. Closing flushes the buffered
                // lines to disk.
                if (textFile != null)
                {
                    textFile.Close();
                }
            }
            catch (Exception e)
            {
                // Catches failures in the audit call, the path mapping and file creation, logs
                // them and shows the same error alert.
                Shared.Log.Error("BuildConfFile1", e);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
