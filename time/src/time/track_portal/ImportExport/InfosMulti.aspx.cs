/*
 * Lets a user pick employees from a tree and a date range, list their movements in a grid, and
 * export those movements as a fixed-layout text file for download. Page_Load guards the session
 * and the exportation licence, localizes the page and, on the first request, binds the employee
 * tree, restores the last filter dates and creates the empty result tables. ButtonImport_Click
 * keeps the selected employees that the logged user may see via loadData, queries their movements
 * and fills _finalresult11, which later postbacks rebind to the grid. ButtonCreate_Click then
 * requires a non-empty result before BuildConfFile1 writes one line per grid row into a fresh
 * folder under Downloads and opens the file in a new browser window. Each page view, consultation
 * and export is recorded as a system audit in four languages.
 */
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web.UI;
using Log = time.track.utils.Shared.Log;
using Shared = time.track.logic.Shared;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
    public partial class InfosMulti : BasePage
    {
        #region fields

        /// <summary>
        /// ASPxTreeList TreeDeps.
        /// Instantiation implemented in the page load event handler
        /// </summary>
        private ASPxTreeList TreeDeps;

        #endregion

        #region events

        /// <summary>
        /// Runs on every request, including callbacks and postbacks; the session and licence checks
        /// return early, so nothing below them runs for an expired session or an unlicensed
        /// on-premise install.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Checked before any other use of TimeTrackLogic; the current local path is passed so
            // the login page can send the user back here.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", @Request.Url.LocalPath);
                return;
            }

            // The tree lives inside the dropdown's template, so it is looked up by ID rather than
            // declared in the designer file.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // Set on every request, not only the first, so the tree has its data when callbacks
            // and postbacks need it.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            loadLanguageResources();

            // Cloud installs skip the licence test; other installs need the exportation module.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First GET only: binding, expanding and resetting the dates here would otherwise undo
            // the user's tree selection and date changes on each postback.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();
                // The date editors start from the filter dates that ButtonImport_Click stores, so
                // a reopened page shows the last consulted range.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                #region Guardar Peticao Auditoria

                string descricaoAudit_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("InfosMulti", "PT"));
                string descricaoAudit_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("InfosMulti", "EN"));
                string descricaoAudit_Fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("InfosMulti", "FR"));
                string descricaoAudit_Es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("InfosMulti", "ES"));

                // Records the page view once per first load, with the message formatted in each of
                // the four languages.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descricaoAudit_PT,
                    descricaoAudit_EN,
                    descricaoAudit_Fr,
                    descricaoAudit_Es,
                    loggedIdUser, "Portal");

                #endregion


                // Must run before any postback reads _finalresult11, because the consult and
                // export handlers call Clear and Rows on it.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks the grid keeps its rows only if it is rebound here, since it is
                // filled from _finalresult11 rather than a data source control.
                if (_finalresult11 != null)
                {
                    ASPxGridView1.DataSource = _finalresult11;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the culture first so that each Resx lookup below returns text in the selected
        /// language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.InfosMulti;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";

            ASPxLabel2.Text = Resx.Employees + ":";
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;
            ASPxLabel4.Text = Resx.Company + ":";

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Captions are matched by column Name, not index, so reordering columns in the markup
            // keeps them right; every column must be a GridViewDataTextColumn or the cast throws.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberEmp"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Employee;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("deviceName"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Device;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("movName"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Movement;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
            }
        }

        #endregion

        #region auxiliar methods

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Both tables share the same four string columns; recreating them drops any rows from an
        /// earlier consultation.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult11 = new DataTable();
            _finalresult11.Columns.Add("numberEmp", typeof(string));
            _finalresult11.Columns.Add("deviceName", typeof(string));
            _finalresult11.Columns.Add("movName", typeof(string));
            _finalresult11.Columns.Add("date", typeof(string));

            _finalresultForm8 = new DataTable();
            _finalresultForm8.Columns.Add("numberEmp", typeof(string));
            _finalresultForm8.Columns.Add("deviceName", typeof(string));
            _finalresultForm8.Columns.Add("movName", typeof(string));
            _finalresultForm8.Columns.Add("date", typeof(string));
        }

        #endregion

        #region Button

        /// <summary>
        /// A reversed range stops here before any stored filter or table is touched; an equal start
        /// and end date is accepted and covers that single day.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // Both employee lists are recreated so loadData fills them only with the current
            // selection.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            _finalresult11.Clear();
            _finalresultForm8.Clear();
            _emplIds = new List<string>();

            loadData();

            #region Guardar Peticao Auditoria
            // The audit message includes the dropdown text and the raw date texts, so it shows
            // exactly what the user asked for.
            string descricaoAudit_PT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), new object[]{ Shared.Rm_GetString("InfosMulti", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text});
            string descricaoAudit_EN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), new object[]{ Shared.Rm_GetString("InfosMulti", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text});
            string descricaoAudit_Fr = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), new object[]{ Shared.Rm_GetString("InfosMulti", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text});
            string descricaoAudit_Es = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), new object[]{ Shared.Rm_GetString("InfosMulti", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text});

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descricaoAudit_PT,
                descricaoAudit_EN,
                descricaoAudit_Fr,
                descricaoAudit_Es,
                TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            #endregion

            // Widens the range to whole days: a start of the 3rd and an end of the 5th query from
            // the 3rd at 00:00:00 to the 5th at 23:59:59.
            var dtm1 = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day, 0, 0, 0);
            var dtm2 = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day, 23, 59, 59);

            // Uses the employee keys that loadData kept; an empty selection passes an empty list
            // to the query.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetMovimentsFromIntervalByEmp(_emplIds, dtm1, dtm2);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The query's number and mtName columns are renamed into the grid's numberEmp
                    // and movName columns; the values are copied as they come.
                    DataRow drNew = _finalresult11.NewRow();
                    drNew["numberEmp"] = dr["number"];
                    drNew["deviceName"] = dr["deviceName"];
                    drNew["movName"] = dr["mtName"];
                    drNew["date"] = dr["date"];

                    _finalresult11.Rows.Add(drNew);
                }
            }

            ASPxGridView1.DataSource = _finalresult11;
            ASPxGridView1.DataBind();

            // The grid is still rebound first, so an empty result also clears rows from a previous
            // consultation.
            if (_finalresult11.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }
        }

        /// <summary>
        /// Walks the tree depth-first, adding "Name - Text" for each checked node and recursing
        /// into the children of every node, checked or not; the same list passed in is filled and
        /// returned.
        /// </summary>
        protected ArrayList getCheckedNodes(DevExpress.Web.TreeViewNodeCollection nodeColection, ArrayList services)
        {
            List<string> depIds = new List<string>();
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                depIds.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            foreach (DevExpress.Web.TreeViewNode parentNode in nodeColection)
            {
                //Se o Node estiver definido como CheckBox e CheckBox te TRUE
                if (parentNode.Checked)
                {
                    // For nodes whose Name is one of the logged employee's department ids, dashes
                    // in the text become semicolons, leaving " - " as the only dash separator in
                    // the entry.
                    if (depIds.Contains(parentNode.Name))
                    {
                        services.Add(string.Format("{0} - {1}", parentNode.Name, parentNode.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", parentNode.Name, parentNode.Text));
                    }
                }
                services = getCheckedNodes(parentNode.Nodes, services);
            }
            return services;
        }

        /// <summary>
        /// Keeps a selected node's key only when loggedEmployeeEmployees has a row with that
        /// idEmployees value, so keys the user may not see never reach the query.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode department in TreeDeps.GetSelectedNodes())
            {
                //VERIFICA ACESSO
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", department.Key)).Length <= 0)
                    continue;

                ListEmployeesSelected.Add(department.Key);
                _emplIds.Add(department.Key);
            }
        }

        /// <summary>
        /// Refuses to export when the last consultation produced no rows, so an empty file is never
        /// created.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult11.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        /// <summary>
        /// The audit entry is written before the file, so it is recorded even if writing then
        /// fails; any exception is logged and shown as an error alert.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                #region Guardar Peticao Auditoria

                string descricaoAudit_PT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "InfosMULTI");
                string descricaoAudit_EN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "InfosMULTI");
                string descricaoAudit_Fr = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "InfosMULTI");
                string descricaoAudit_Es = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "InfosMULTI");

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descricaoAudit_PT,
                    descricaoAudit_EN,
                    descricaoAudit_Fr,
                    descricaoAudit_Es,
                    TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                #endregion

                var fileType = "DATOS.M";
                StreamWriter swFormTipo8;

                string logonPath = Server.MapPath(@"~");

                // Server.MapPath may return the root without a trailing backslash, and the folder
                // path below is appended directly to it.
                if (!logonPath.EndsWith(@"\"))
                    logonPath += @"\";

                // The "N" format gives 32 hex digits with no hyphens, so the name is safe as both
                // a folder name and a URL segment.
                string downloadFolder = Guid.NewGuid().ToString("N");
                string downloadPathForFiles = logonPath + @"Downloads\" + downloadFolder + @"\";

                try
                {
                    // A failure here is only logged; the CreateText call below then throws and the
                    // outer catch shows the error.
                    Directory.CreateDirectory(downloadPathForFiles);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }

                // Every export writes the same file name into its own folder under Downloads, so
                // exports made at the same time do not overwrite each other.
                swFormTipo8 = File.CreateText(downloadPathForFiles + fileType);

                try
                {
                    StringBuilder str = new StringBuilder();
                    // Exports the rows the grid is bound to, not a fresh query.
                    DataTable dtExport = (DataTable)ASPxGridView1.DataSource;

                    for (int j = 0; j < dtExport.Rows.Count; j++)
                    {
                        // Each line is built as "@", a device letter, "0", B1 or B2, "1", a
                        // yyMMddHHmm timestamp, "0", "000000", a two-character task code and an
                        // employee number of at least five digits.
                        str.Append("@");
                        char numDevice = dtExport.Rows[j]["deviceNumber"].ToString()[0];
                        // Shifts the first character of the device number by 16 code points, so a
                        // digit becomes an uppercase letter: '1' (49) becomes 'A' (65).
                        numDevice = Convert.ToChar((Convert.ToInt32(numDevice) + 16));
                        str.Append(numDevice);
                        str.Append("0");

                        string idMov = dtExport.Rows[j]["movimentType"].ToString();
                        // Work entries, entries after a break and extra-hours entries are written
                        // as B1; every other movement type is written as B2.
                        if (idMov == Oids.oidMovimentsTypeEntryWork ||
                            idMov == Oids.oidMovimentsTypeEntryAfterBreak ||
                            idMov == Oids.oidMovimentsTypeEntryExtraHours)
                        {
                            str.Append("B1");
                        }
                        else
                        {
                            str.Append("B2");
                        }
                        str.Append("1");

                        //DateType
                        DateTime date = Convert.ToDateTime(dtExport.Rows[j]["date"]);
                        str.Append(String.Format("{0:yy}", date));

                        str.Append(String.Format("{0:MM}", date));
                        str.Append(String.Format("{0:dd}", date));
                        str.Append(String.Format("{0:HH}", date));
                        str.Append(String.Format("{0:mm}", date));
                        str.Append("0");

                        str.Append("000000");
                        // Cuts or left-pads the text box value to exactly two characters: "7"
                        // becomes "07", "ABC" becomes "AB" and an empty box gives "00".
                        string task = ASPxTextBox1.Text;
                        if (task.Length > 2)
                        {
                            task = task.Substring(0, 2);
                        }
                        while (task.Length < 2)
                        {
                            task = "0" + task;
                        }
                        str.Append(task);

                        int numEmp = Convert.ToInt32(dtExport.Rows[j]["number"]);
                        // The format pads to at least five digits: 42 gives "00042", while 1234567
                        // is written in full with seven digits.
                        str.Append(numEmp.ToString("#00000"));

                        swFormTipo8.WriteLine(str);
                        // A new builder per row keeps each WriteLine to that row's fields alone.
                        str = new StringBuilder("");
                    }

                    FileInfo myFile8 = new FileInfo(downloadPathForFiles + fileType);
                    if (myFile8.Exists)
                    {
                        string filePath = TimeTrackLogic.PortalUrl + "Downloads/" + downloadFolder + "/" + myFile8.Name;
                        // The browser fetches the file through the portal URL, whose
                        // Downloads/folder/name path mirrors the folder created under the
                        // application root.
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + filePath + "','_blank');", true);
                    }

                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

                    if (dtExport != null)
                        dtExport.Dispose();
                }
                catch (Exception ex)
                {
                    Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }
                // Runs after the inner catch, so the writer is closed whether the rows were
                // written or an error was shown.
                if (swFormTipo8 != null)
                    swFormTipo8.Close();
            }
            catch (Exception ex)
            {
                Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }

        #endregion

    }
}
