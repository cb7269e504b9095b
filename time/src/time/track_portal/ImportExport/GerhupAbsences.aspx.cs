/*
 * Lists employees' absences and vacations for a chosen date range and set of employees, shows them
 * in a grid and writes them to an Excel sheet with a fixed column layout. Page_Load checks the
 * session and licence and binds the department/employee tree on every request; the first load also
 * audits the page view and builds an empty result table. The consult button collects the selected
 * employee keys into a quoted list, merges absence and vacation rows into the shared
 * _finalresult33 table as formatted strings, binds the grid and audits the query. The create-file
 * button exports whatever _finalresult33 holds, so it only has rows to write after a consult has
 * run.
 */
using System;
using System.Data;
using time.track;
using time.track.logic;

namespace time.track_portal.ImportExport
{
    public partial class GerhupAbsences : BasePage
    {
        /// <summary>
        /// The tree lives inside the ddNodes dropdown template, so it is located with FindControl
        /// and cached here for the rest of this page instance.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        /// <summary>
        /// Binds the tree before any other work on every request, because click handlers run after
        /// Page_Load and read TreeDeps.GetSelectedNodes().
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to the login page with the
            // current path, and nothing else on the page runs.
            if (Session.IsNewSession || TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }
            if (TreeDeps == null) { TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList; }
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();
            // The licence check is skipped in cloud mode; elsewhere, without the exportation
            // module, an alert is shown with HomeUrl as its third argument and the request stops.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation) { ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl); return; }
            // Cleared on every request so that loadData builds the employee list from the current
            // selection only instead of appending to an earlier one.
            listEmployees = "";
            if (!IsCallback && !IsPostBack)
            {
                // First load only: expands the tree, fills the date pickers from the stored
                // filters, writes a view audit entry in four languages and starts with an empty
                // result table.
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                String valuePT = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "PT"));
                String valueEN = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "EN"));
                String valueFR = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "FR"));
                String valueES = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valuePT, valueEN, valueFR, valueES, loggedIdUser, "Portal");
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid gets _finalresult33 as its data source
                // again, so paging and grouping still have rows to work on.
                if (_finalresult33 != null)
                {
                    ASPxGridView1.DataSource = _finalresult33;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Runs setLanguageFromSelect before reading any Resx strings, then sets the labels, button
        /// texts and grid texts from those resources.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = time.track.logic.Resources.Localization.Resx.GerhupAbsences;
            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Consult;
            ButtonCreate.Text = time.track.logic.Resources.Localization.Resx.CreateFile;
            ASPxCheckBoxDiscount.Text = time.track.logic.Resources.Localization.Resx.ExportExtraFields;

            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

            // Every grid column is cast to GridViewDataTextColumn, so a column of any other type
            // would make the cast throw. Only the names matched here get a new caption; endDate,
            // code, hours and the rest keep the caption set in the markup.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("professionalSituation"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ProfessionalSituation;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("beginDate"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Home;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("beginTime"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Home;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("endTime"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.End;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("comments"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Justification;
                }
            }
        }

        /// <summary>
        /// On first load this only creates the empty, correctly shaped table, so the grid shows no
        /// rows until a consult runs.
        /// </summary>
        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Replaces _finalresult33 with a new table of eleven string columns, discarding any
        /// earlier results. The column names must match the grid's field names and the keys used in
        /// ButtonImport_Click and BuildConfFile1.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult33 = new DataTable();
            _finalresult33.Rows.Clear();
            _finalresult33.Columns.Clear();
            _finalresult33.Columns.Add("professionalSituation", typeof(String));
            _finalresult33.Columns.Add("beginDate", typeof(String));
            _finalresult33.Columns.Add("endDate", typeof(String));
            _finalresult33.Columns.Add("code", typeof(String));
            _finalresult33.Columns.Add("hours", typeof(String));
            _finalresult33.Columns.Add("beginTime", typeof(String));
            _finalresult33.Columns.Add("endTime", typeof(String));
            _finalresult33.Columns.Add("relationship", typeof(String));
            _finalresult33.Columns.Add("familyCode", typeof(String));
            _finalresult33.Columns.Add("name", typeof(String));
            _finalresult33.Columns.Add("comments", typeof(String));
        }

        /// <summary>
        /// Rejects an end date before the start date; the same day for both is allowed.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // A new list each time, so it holds only the employees picked for this query.
            ListEmployeesSelected = new System.Collections.Generic.List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            BuildFinalTable();
            // An error while loading is logged and alerted; any rows added before it are
            // discarded, the grid is bound empty and no audit entry is written.
            try
            {
                loadData();
                // The end bound is the end day plus one day minus one second, so an end date of
                // day D becomes D at 23:59:59 and records from that whole day are included.
                DataTable dt1 = TimeTrackLogic.Logic.DbMethods.GetEmployeesAbsencesByList(listEmployees, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    for (int j = 0; j < dt1.Rows.Count; j++)
                    {
                        // Absences flagged as counting as presence are left out; only the others
                        // become export rows.
                        if (!Convert.ToBoolean(dt1.Rows[j]["countAsPresence"])) {
                            // The row count is taken before Add, so num1 is the index of the row
                            // added next.
                            int num1 = _finalresult33.Rows.Count;                        
                            _finalresult33.Rows.Add();
                            int hours = Convert.ToInt32(dt1.Rows[j]["hours"]);
                            int minutes = Convert.ToInt32(dt1.Rows[j]["minutes"]); DateTime dtStart = Convert.ToDateTime(dt1.Rows[j]["startDate"]);
                            DateTime dtEnd = Convert.ToDateTime(dt1.Rows[j]["endDate"]);
                            string date1 = dtStart.ToString("dd.MM.yyyy");
                            string date2 = dtEnd.ToString("dd.MM.yyyy");
                            string startH = dtStart.ToString("HH:mm");
                            string endH = dtEnd.ToString("HH:mm");
                            // Start and end times are blanked when the duration is exactly 6, 7 or
                            // 8 hours with 0 minutes, when the range runs 00:00–23:59 or
                            // 00:00–00:00, or when both times are equal. For example, 09:00–17:00
                            // with hours 8 and minutes 0 gives blank times, while 14:00–16:30 with
                            // hours 2 and minutes 30 keeps both.
                            if (((hours == 6 || hours == 7 || hours == 8) && minutes == 0) || (startH == "00:00" && endH == "23:59") || (startH == "00:00" && endH == "00:00") || (startH==endH))
                            {
                                startH = "";
                                endH = "";
                            }
                            string code = dt1.Rows[j]["codereason"].ToString();
                            // Left-pads the reason code with zeros to four characters: "7" becomes
                            // "0007", "123" becomes "0123", and an empty code becomes "0000".
                            // Codes of four or more characters are left as they are.
                            while (code.Length < 4)
                            {
                                code = "0" + code;
                            }
                            _finalresult33.Rows[num1]["professionalSituation"] = dt1.Rows[j]["numberProfessionalSituation"];
                            _finalresult33.Rows[num1]["beginDate"] = date1;
                            _finalresult33.Rows[num1]["endDate"] = date2;
                            _finalresult33.Rows[num1]["code"] = code;
                            // The hours, relationship and familyCode columns are always empty for
                            // both absences and vacations; the export still needs them so its
                            // column layout stays fixed.
                            _finalresult33.Rows[num1]["hours"] = "";
                            _finalresult33.Rows[num1]["beginTime"] = startH;
                            _finalresult33.Rows[num1]["endTime"] = endH;
                            _finalresult33.Rows[num1]["relationship"] = "";
                            _finalresult33.Rows[num1]["familyCode"] = "";
                            _finalresult33.Rows[num1]["name"] = dt1.Rows[j]["emplName"];
                            _finalresult33.Rows[num1]["comments"] = dt1.Rows[j]["comments"];
                        }
                    }
                }
                // Vacations are queried with the same employee list and the same inclusive date
                // bounds as the absences, and their rows are added after all absence rows.
                DataTable dt3 = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodAndListEmployees(listEmployees, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                if (dt3 != null && dt3.Rows.Count > 0)
                {
                    for (int j = 0; j < dt3.Rows.Count; j++)
                    {
                        int num1 = _finalresult33.Rows.Count;                        
                        _finalresult33.Rows.Add();

                        DateTime dtStart = Convert.ToDateTime(dt3.Rows[j]["startDate"]);
                        DateTime dtEnd = Convert.ToDateTime(dt3.Rows[j]["endDate"]);
                        string date1 = dtStart.ToString("dd.MM.yyyy");
                        string date2 = dtEnd.ToString("dd.MM.yyyy");
                        // Vacation rows never carry start or end times, and every one of them gets
                        // the fixed code "0107".
                        string startH = "";
                        string endH = "";
                        string code = "0107";


                        _finalresult33.Rows[num1]["professionalSituation"] = dt3.Rows[j]["numberProfessionalSituation"];
                        _finalresult33.Rows[num1]["beginDate"] = date1;
                        _finalresult33.Rows[num1]["endDate"] = date2;
                        _finalresult33.Rows[num1]["code"] = code;
                        _finalresult33.Rows[num1]["hours"] = "";
                        _finalresult33.Rows[num1]["beginTime"] = startH;
                        _finalresult33.Rows[num1]["endTime"] = endH;
                        _finalresult33.Rows[num1]["relationship"] = "";
                        _finalresult33.Rows[num1]["familyCode"] = "";
                        _finalresult33.Rows[num1]["name"] = dt3.Rows[j]["name"];
                        _finalresult33.Rows[num1]["comments"] = dt3.Rows[j]["observations"];
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
                BuildFinalTable();
                ASPxGridView1.DataSource = _finalresult33;
                ASPxGridView1.DataBind();
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error", "");
                return;
            }
            // The audit text is built from the tree's display text and the two date pickers' texts
            // as format arguments, in each of the four languages.
            String valuePT = String.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "PT"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            String valueEN = String.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "EN"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            String valueFR = String.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "FR"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            String valueES = String.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "ES"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valuePT, valueEN, valueFR, valueES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            ASPxGridView1.DataSource = _finalresult33;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Builds listEmployees as a comma-separated list of quoted keys, for example "'12', '15'",
        /// and keeps only selected nodes whose key appears in loggedEmployeeEmployees.
        /// </summary>
        private void loadData()
        {
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode item in TreeDeps.GetSelectedNodes())
            {
              // Single quotes are doubled so the key can sit inside both the Select filter and the
              // quoted list; the key a'b becomes 'a''b'.
              string safeKey = item.Key.Replace("'", "''");
              if (loggedEmployeeEmployees.Select("idEmployees = '" + safeKey + "'").Length != 0)
                {
                    // ListEmployeesSelected receives the raw key, while listEmployees receives the
                    // escaped, quoted key.
                    ListEmployeesSelected.Add(item.Key);
                    if (listEmployees != "") { listEmployees += ", "; }
                    listEmployees += "'" + safeKey + "'";
                }
            }
        }


        /// <summary>
        /// Stops with an alert when the table is empty, for example when a consult found nothing.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult33.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        private void BuildConfFile1()
        {
            try
            {
                // The file name is fixed, so each export is saved in its own new GUID-named folder
                // under Downloads to keep exports from overwriting each other.
                String fileName = "S02_001_Ausencias_v1.0_TP.xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);
                String filePath = Server.MapPath("~");
                if (!filePath.EndsWith("\\")){ filePath += "\\"; }
                    string exportFolder = Guid.NewGuid().ToString("N");
                    string newpath = filePath + "Downloads\\" + exportFolder + "\\";
                    try
                    {
                        // A failure here is only logged; SaveAs then fails to write the file, and
                        // the outer catch shows the file-creation error.
                        System.IO.Directory.CreateDirectory(newpath);
                    }
                    catch(Exception ex)
                    {
                        time.track.utils.Shared.Log.Error("", ex);
                    }
                    using (var workbook = new ClosedXML.Excel.XLWorkbook())
                    {
                    // Portuguese headers in the same order as _finalresult33's columns; the name
                    // and justification columns are added only when the extra-fields checkbox is
                    // checked.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Sit.Prof", typeof(String));
                    dt.Columns.Add("Início", typeof(String));
                    dt.Columns.Add("Real", typeof(String));
                    dt.Columns.Add("GeRHuP", typeof(String));
                    dt.Columns.Add("Hora de ausência", typeof(String));
                    dt.Columns.Add("Inicio", typeof(String));
                    dt.Columns.Add("Fim", typeof(String));
                    dt.Columns.Add("Parentesco/Relação familiar", typeof(String));
                    dt.Columns.Add("Código do familiar", typeof(String));
                    if (ASPxCheckBoxDiscount.Checked)
                    {
                        dt.Columns.Add("Nome", typeof(String));
                        dt.Columns.Add("Justificação", typeof(String));
                    }
                    for (int j = 0; j < _finalresult33.Rows.Count; j++)
                    {
                        // Each row array must have as many values as dt has columns, so this check
                        // has to agree with the one above that decides which columns are added.
                        if (ASPxCheckBoxDiscount.Checked)
                        {
                            dt.Rows.Add(new object[] { _finalresult33.Rows[j]["professionalSituation"].ToString(),
                            _finalresult33.Rows[j]["beginDate"].ToString(),
                            _finalresult33.Rows[j]["endDate"].ToString(),
                            _finalresult33.Rows[j]["code"].ToString(),
                            _finalresult33.Rows[j]["hours"].ToString(),
                            _finalresult33.Rows[j]["beginTime"].ToString(),
                            _finalresult33.Rows[j]["endTime"].ToString(),
                            _finalresult33.Rows[j]["relationship"].ToString(),
                            _finalresult33.Rows[j]["familyCode"].ToString(),
                            _finalresult33.Rows[j]["name"].ToString(),
                            _finalresult33.Rows[j]["comments"].ToString()});
                        }
                        else
                        {
                            dt.Rows.Add(new object[] { _finalresult33.Rows[j]["professionalSituation"].ToString(),
                            _finalresult33.Rows[j]["beginDate"].ToString(),
                            _finalresult33.Rows[j]["endDate"].ToString(),
                            _finalresult33.Rows[j]["code"].ToString(),
                            _finalresult33.Rows[j]["hours"].ToString(),
                            _finalresult33.Rows[j]["beginTime"].ToString(),
                            _finalresult33.Rows[j]["endTime"].ToString(),
                            _finalresult33.Rows[j]["relationship"].ToString(),
                            _finalresult33.Rows[j]["familyCode"].ToString()});
                        }
                    }
                // The sheet is created straight from dt, with the DataTable column names as its
                // header row, and the column widths are then fitted to their contents.
                workbook.Worksheets.Add(dt, "S02_001_Ausencias_v1.0_TP");
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(newpath + fileName);
                    }
                System.IO.FileInfo fi1 = new System.IO.FileInfo(newpath + fileName);
                // A browser window is opened on the file's portal URL only if the saved file
                // exists; the audit entry and the success alert that follow run either way.
                if (fi1.Exists)
                {
                    string urlIndexFile = TimeTrackLogic.PortalUrl + "Downloads/" + exportFolder + "/" + fi1.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlIndexFile + "','_blank');", true);
                }
                String valuePT = String.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "PT"));
                String valueEN = String.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "EN"));
                String valueFR = String.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "FR"));
                String valueES = String.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), time.track.logic.Shared.Rm_GetString("GerhupAbsences", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valuePT, valueEN, valueFR, valueES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.FileCreatedSuccess, "Success", "");
            }
            catch (Exception ex)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
