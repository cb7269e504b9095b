/*
 * An ASP.NET page that lets a user pick employees from a department tree, a date range and an
 * export type (all, extra hours or absences), then fills a grid with one row per extra-hours or
 * absence record. Page_Load binds the tree, localises the labels and checks the licence on every
 * request; on first load it audits the view, restores the saved date filters and builds the empty
 * result table. ButtonImport_Click resets that shared table, and loadData fills it through
 * AddEmployeeRows for each selected employee. ASPxButtonCreateExcel_Click then reads the same
 * table, sums durations per employee number and code into a workbook saved under Downloads\Excel,
 * and opens that file in a new browser window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class MicrosoftExcelAbsencesExtraHours : BasePage
    {
        /// <summary>
        /// Tree of departments and employees. It is found inside the ddNodes drop-down template the
        /// first time it is needed and kept here for later uses in the same request.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to the login page with the
            // current path, so nothing below runs without a session.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            if (TreeDeps == null)
            {
                // The tree is not a designer field: it sits inside the drop-down edit's template,
                // so it must be looked up by ID.
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // The tree is rebound on every request, before the licence check, so selected nodes
            // can be read when a click event runs.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();
            // On-premise installs without the exportation module get a warning pointing to the
            // home page, and no data is loaded. Cloud installs skip this check.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                // The page-view audit entry is written in four languages, each from its own
                // resource string with the page name as the first placeholder.
                string desc_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "MicrosoftExcelAbsencesExtraHours");
                string desc_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "MicrosoftExcelAbsencesExtraHours");
                string desc_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "MicrosoftExcelAbsencesExtraHours");
                string desc_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "MicrosoftExcelAbsencesExtraHours");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc_pt, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");
                // The date editors start from the saved filter dates, which ButtonImport_Click
                // updates on each query.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                // The empty result table is created only here, on the first request. Later
                // handlers rely on it already existing.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                if (_finalresult3 != null)
                {
                    // On postbacks and callbacks the grid is rebound to the current result table,
                    // so paging and grouping keep showing the last query.
                    ASPxGridView1.DataSource = _finalresult3;
                    ASPxGridView1.DataBind();
                }
            }
        }
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ASPxLabel3.Text = Resx.ExportType + ":";
            // Item order matters: indexes 0, 1 and 2 match the values "0", "1" and "2" that
            // AddEmployeeRows checks for all, extra hours and absences.
            ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            Label3.Text = Resx.DataToConsult;
            ButtonImport.Text = Resx.Consult;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
            // Grid captions are matched by column Name, not position, so reordering columns in
            // markup keeps the right localised caption.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Numero"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Duration;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }
        private void BuildFinalTable()
        {
            // Duracao holds the duration in decimal hours for the grid. Total holds the same
            // duration as a TimeSpan, which the Excel export adds up per employee and code.
            _finalresult3 = new System.Data.DataTable();
            _finalresult3.Columns.Add("Numero", typeof(string));
            _finalresult3.Columns.Add("Funcionario", typeof(string));
            _finalresult3.Columns.Add("Data", typeof(string));
            _finalresult3.Columns.Add("Codigo", typeof(string));
            _finalresult3.Columns.Add("Duracao", typeof(double));
            _finalresult3.Columns.Add("reason", typeof(string));
            _finalresult3.Columns.Add("total", typeof(TimeSpan));
        }


        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // An end date earlier than the start date is rejected. Equal dates are allowed and
            // query a single day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // The selection list and the table rows are reset before each query, so results never
            // carry over from an earlier consult. Clear keeps the columns built on first load.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            _finalresult3.Clear();
            loadData();
            // An empty result only gives an informational alert; the audit entry is still written
            // and the empty grid is still bound.
            if (_finalresult3.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }


            string pt_value = "";
            string en_value = "";
            string fr_value = "";
            string es_value = "";
            // The audit text uses five placeholders: page name, the chosen export type text, the
            // selected employees text and both date texts.
            pt_value = string.Format(Shared.Rm_GetString("ConsultMicrosoftExcelAbsencesExtraHours", "PT"), "MicrosoftExcelAbsencesExtraHours",
                      ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            en_value = string.Format(Shared.Rm_GetString("ConsultMicrosoftExcelAbsencesExtraHours", "EN"), "MicrosoftExcelAbsencesExtraHours",
                      ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            fr_value = string.Format(Shared.Rm_GetString("ConsultMicrosoftExcelAbsencesExtraHours", "FR"), "MicrosoftExcelAbsencesExtraHours",
                      ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            es_value = string.Format(Shared.Rm_GetString("ConsultMicrosoftExcelAbsencesExtraHours", "ES"), "MicrosoftExcelAbsencesExtraHours",
                      ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt_value, en_value, fr_value, es_value, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");


            ASPxGridView1.DataSource = _finalresult3;
            ASPxGridView1.DataBind();
        }
        private void loadData()
        {

            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Single quotes are doubled because the key goes into a DataTable.Select
                // expression literal, where an unescaped quote would break the filter.
                string nodeKeyFilter = (node.Key ?? string.Empty).Replace("'", "''");
                // Only tree nodes that appear in loggedEmployeeEmployees are used. Department
                // nodes and employees outside that table add no rows.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", nodeKeyFilter)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        private void AddEmployeeRows(string idEmployee)
        {

            bool extraHours = false;
            try
            {
                // Value "0" (All) sets the flag that makes both the extra-hours block and the
                // absences block run.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    extraHours = true;
                }
                //Consult extra hours
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || extraHours)
                {
                    DataTable dData = null;
                    // The end bound is the end day plus one day minus one second, i.e. 23:59:59 on
                    // the chosen end day, so the whole last day is included.
                    dData = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (dData != null)
                    {
                        if (dData.Rows.Count > 0)
                        {

                            try
                            {
                                DataTable dEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                                if (dEmployeesParameters != null)
                                {
                                    if (dEmployeesParameters.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dEmployeesParameters.Rows.Count; j++)
                                        {
                                            if (dEmployeesParameters.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                            {
                                                int iminValue = Convert.ToInt32(dEmployeesParameters.Rows[j]["value"]);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                time.track.utils.Shared.Log.Error("", ex);
                            }

                            // Each source row with a positive quantity becomes one result row.
                            // Zero, negative or unparsable quantities (with 0 as fallback) add
                            // nothing.
                            for (int i = 0; i < dData.Rows.Count; i++)
                            {
                                string quan = dData.Rows[i]["quantity"].ToString();
                                string rhEmployeeNumber = dData.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                // When the HR employee number is blank after trimming, the
                                // internal number column is used as Numero instead.
                                if (dData.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    rhEmployeeNumber = dData.Rows[i]["number"].ToString();
                                }
                                double duration = SharedUtils.GetDouble(quan, 0);
                                if (duration > 0)
                                {
                                    _finalresult3.Rows.Add();
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = rhEmployeeNumber;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dData.Rows[i]["emplName"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dData.Rows[i]["date"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = dData.Rows[i]["code"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = duration;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["reason"] = dData.Rows[i]["description"];
                                    // The decimal hours become a TimeSpan for the export, e.g. 1.5
                                    // gives 1:30:00.
                                    TimeSpan somaTotal = TimeSpan.FromHours(duration);
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["total"] = somaTotal;
                                }
                            }
                        }
                        dData = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in the extra-hours block is logged here and does not stop the
                // absences block below, which has its own try.
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours MicrosoftExcelAbsencesExtraHours Soft", ex);
            }


            //Consult absences
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || extraHours)
                {
                    DataTable dAbsences = null;

                    // Same inclusive range as the extra-hours query. Each absence row gives its
                    // duration as separate hours and minutes columns.
                    dAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (dAbsences != null)
                    {

                        if (dAbsences.Rows.Count > 0)
                        {
                            for (int i = 0; i < dAbsences.Rows.Count; i++)
                            {

                                // Hours and minutes form the duration; for example 2 and 30 give
                                // 2:30:00, stored as 2.5 in Duracao. Rows totalling zero minutes
                                // are skipped.
                                TimeSpan duration = new TimeSpan(Convert.ToInt32(dAbsences.Rows[i]["hours"]), Convert.ToInt32(dAbsences.Rows[i]["minutes"]), 0);
                                if (duration.TotalMinutes > 0)
                                {
                                    string rhEmployeeNumber = dAbsences.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dAbsences.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                    {
                                        rhEmployeeNumber = dAbsences.Rows[i]["number"].ToString();
                                    }
                                    _finalresult3.Rows.Add();
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = rhEmployeeNumber;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dAbsences.Rows[i]["emplName"];
                                    // Absences use their start date as the row date and the reason
                                    // code and name as code and reason, so both kinds of row share
                                    // one column layout.
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dAbsences.Rows[i]["startDate"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = dAbsences.Rows[i]["codeReason"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["reason"] = dAbsences.Rows[i]["reasonName"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = duration.TotalHours;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["total"] = duration;
                                }
                            }
                        }
                        dAbsences = null;
                    }
                }

            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences MicrosoftExcelAbsencesExtraHours Soft", ex);
            }
        }


        /// <summary>
        /// Generate Excel with lines from table presented on webpage alone
        /// </summary>
        protected void ASPxButtonCreateExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing or empty result table produces no file and shows no message.
                if (_finalresult3 != null)
                {
                    if (_finalresult3.Rows.Count > 0)
                    {
                        // Server.MapPath may or may not end with a separator, so one is added
                        // before the relative Downloads path is joined.
                        string pathFolder = Server.MapPath("~");
                        if (!pathFolder.EndsWith("\\"))
                        {
                            pathFolder += "\\";
                        }

                        // The timestamp down to seconds keeps file names distinct for exports made
                        // in different seconds.
                        string sFile = pathFolder + "Downloads\\Excel" + "\\MicrosoftExcelAbsencesExtraHours_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                        time.track.utils.Shared.Log.Debug("FileName: " + sFile);
                        using (var wb = new XLWorkbook())
                        {

                        // The export table drops the date column and keeps one row per employee
                        // number and code pair.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Número", typeof(string));
                        dt.Columns.Add("Nome funcionario", typeof(string));
                        dt.Columns.Add("Codigo", typeof(string));
                        dt.Columns.Add("Descrição", typeof(string));
                        dt.Columns.Add("Quantidade (H)", typeof(TimeSpan));


                        foreach (DataRow item in _finalresult3.Rows)
                        {
                            string numeroFilter = item["Numero"].ToString().Replace("'", "''");
                            string codigoFilter = item["Codigo"].ToString().Replace("'", "''");
                            // Values are quote-escaped for the Select expression. A match means
                            // this number and code pair already has a row whose total should grow.
                            DataRow[] dFinder = dt.Select(string.Format("Número = '{0}' AND Codigo = '{1}'", numeroFilter, codigoFilter));
                            if (dFinder.Length == 0)
                            {
                                // The first row for a pair copies its name, reason and total.
                                // Later rows with the same pair keep this first name and reason.
                                dt.Rows.Add(item["Numero"].ToString(), item["Funcionario"].ToString(), item["Codigo"].ToString(), item["reason"].ToString(), item["total"]);
                            }
                            else
                            {
                                // The cast relies on the total column always holding a TimeSpan.
                                // Both loaders in AddEmployeeRows set it on every row they add.
                                TimeSpan tscombined = (TimeSpan)(item["total"]);
                                // The durations are summed as TimeSpans; for example, 1:30:00 and
                                // 2:00:00 for the same pair give 3:30:00.
                                tscombined = tscombined.Add((TimeSpan)dFinder[0]["Quantidade (H)"]);
                                dFinder[0]["Quantidade (H)"] = tscombined;
                            }
                        }

                        // The aggregated table goes into a worksheet named "A" with the column
                        // names as its header row.
                        var worksheet = wb.Worksheets.Add(dt, "A");
                        // Two rows are inserted above the table, so the header moves to row 3. Row
                        // 1 holds the period label and both dates, and row 2 is left empty.
                        worksheet.Row(1).InsertRowsAbove(2);
                        worksheet.Row(1).Cell(1).Value = "Periodo";
                        worksheet.Row(1).Cell(2).Value = ASPxDateEdit1.Date;
                        worksheet.Row(1).Cell(3).Value = ASPxDateEdit2.Date;
                        // Column widths are fitted after the period row is written, so the dates
                        // are counted too.
                        wb.Worksheet(1).Columns().AdjustToContents();
                        wb.SaveAs(sFile);
                        FileInfo fiDestination = new FileInfo(sFile);
                        // The download window is opened only if the file exists on disk after
                        // saving. Any exception is logged and shown to the user, and no window opens.
                        if (fiDestination.Exists)
                        {
                            // The download URL uses the same Downloads/Excel folder under the
                            // portal URL that the file was saved to on disk.
                            string sNewUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fiDestination.Name;
                            // The script is registered as a startup script, so the file opens in a
                            // new browser tab when the response is rendered.
                            System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + sNewUrl + "','_blank');", true);
                        }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or saving the workbook is logged and reported with a
                // generic file-creation error.
                time.track.utils.Shared.Log.Error("Creating Excel MicrosoftExcelAbsencesExtraHours", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
