/*
 * Code-behind for the MEDIDATA export page. The user picks employees in a tree inside a dropdown
 * and a date range. The consult button then fetches each employee's extra hours and absences into
 * two tables with the same columns. One table is shown in the grid with dates as yyyy/MM/dd. The
 * other, still holding the raw date values, is what the create button writes to a pipe-separated
 * text file for download. The consult must therefore run before a file can be created, and both
 * tables are cleared and refilled on every consult.
 */
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.portal;
using DevExpress.Web;
using time.track.utils.Shared;
using Shared = time.track.logic.Shared;
// Para a importação

namespace time.track_portal.ImportExport
{
    public partial class MEDIDATA : BasePage
    {
        /// <summary>
        /// Resolved on first use from the ddNodes template and bound to dtDepartmentsEmployeesTree
        /// on every request.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object means there is no usable user context, so
            // the user is sent to login and nothing else runs.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // The tree sits inside the dropdown's template, so it is found by ID with FindControl
            // rather than through a designer field.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The tree is rebound on every request, before the licence check, so it keeps its
            // nodes on postbacks and callbacks as well.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();

            // proteger páginas
            if (!TimeTrackLogic.IsCloud())
            {
                // The export-module licence is only checked outside the cloud; cloud installations
                // skip straight to page setup.
                if (!TimeTrackLogic.fLicence.ModuleExportation)
                {
                    ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                    return;
                }
            }

            // First load only: expands the tree, restores the date filters, writes a view-page
            // audit entry in PT, EN, FR and ES, creates the empty result tables and ticks the
            // previously selected employees.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                string p = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MEDIDATA", "PT"));
                string v = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MEDIDATA", "EN"));
                string q = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MEDIDATA", "FR"));
                string z = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MEDIDATA", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, v, q, z, loggedIdUser, "Portal");
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the existing display table, if
                // one was built, so paging and grouping still have data without a new query.
                if (_finalresultForm7 != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm7;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the labels, button texts, grid pager texts and column captions in the language
        /// chosen by setLanguageFromSelect.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            //Resources
            Label28.Text = Resx.MEDIDATA;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;
            ASPxCheckBoxSubsAlim.Text = Resx.ShowOnlyFaultsWholeDays;

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Each column is cast to GridViewDataTextColumn, so every grid column must be of that
            // type or the cast throws. Captions are matched by column Name, not by field.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("regType"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.RegisterType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ref"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Reference;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.NoEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHoras"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Quantity;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Builds two tables with the same columns: _finalresult10 feeds the export file and
        /// _finalresultForm7 feeds the grid. Only idColumn is typed as int; the other columns use
        /// the DataTable default type, string.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult10 = new DataTable();
            _finalresult10.Columns.Add("idColumn");
            _finalresult10.Columns["idColumn"].DataType = typeof(int);
            _finalresult10.Columns.Add("regType");
            _finalresult10.Columns.Add("ref");
            _finalresult10.Columns.Add("numFunc");
            _finalresult10.Columns.Add("data");
            _finalresult10.Columns.Add("nHoras");

            _finalresultForm7 = new DataTable();
            _finalresultForm7.Columns.Add("idColumn");
            _finalresultForm7.Columns["idColumn"].DataType = typeof(int);
            _finalresultForm7.Columns.Add("regType");
            _finalresultForm7.Columns.Add("ref");
            _finalresultForm7.Columns.Add("numFunc");
            _finalresultForm7.Columns.Add("data");
            _finalresultForm7.Columns.Add("nHoras");
        }
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Rejects an end date earlier than the start date before any filter state is changed.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // Resets the selection list and stores the dates as the new filters, then empties both
            // tables so a consult never adds to the rows of the previous one.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            _finalresult10.Clear();
            _finalresultForm7.Clear();
            loadData();
            // The audit text differs only in whether the whole-day absence option is named; both
            // forms record the selected nodes and the two dates.
            if (ASPxCheckBoxSubsAlim.Checked)
            {
                string p = string.Format(Shared.Rm_GetString("ConsultFilter", "PT"), Shared.Rm_GetString("MEDIDATA", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("ShowOnlyFaultsWholeDays", "PT"));
                string v = string.Format(Shared.Rm_GetString("ConsultFilter", "EN"), Shared.Rm_GetString("MEDIDATA", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("ShowOnlyFaultsWholeDays", "EN"));
                string q = string.Format(Shared.Rm_GetString("ConsultFilter", "FR"), Shared.Rm_GetString("MEDIDATA", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("ShowOnlyFaultsWholeDays", "FR"));
                string z = string.Format(Shared.Rm_GetString("ConsultFilter", "ES"), Shared.Rm_GetString("MEDIDATA", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("ShowOnlyFaultsWholeDays", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, v, q, z, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            else
            {
                string p = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("MEDIDATA", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string v = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("MEDIDATA", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string q = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("MEDIDATA", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string z = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("MEDIDATA", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, v, q, z, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            // An empty result still binds the grid, so the grid shows its no-data row under the
            // alert.
            if (_finalresultForm7.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }
            ASPxGridView1.DataSource = _finalresultForm7;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// filtros para os dados a exportar
        /// segundo os nodes seleccionados
        /// </summary>
        private void loadData()
        {
            // Only nodes whose key matches an idEmployees value in loggedEmployeeEmployees are
            // used; any other selected node adds nothing.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                #region Trabalhadores das Empresas seleccionadas

                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length != 0) //certirifica se o employee pertence à empresa nodos seleccionados
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }

                #endregion Trabalhadores das Empresas seleccionadas
            }
        }
        /// <summary>
        /// Appends one row per extra-hours day and then one row per absence for one employee to
        /// both tables. The counter i starts at 0 for every call, so idColumn is unique only within
        /// one employee's rows.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            int i = 0;
            // Time parts are dropped. The end becomes 23:59:59 of the end day, so the whole last
            // day is included.
            DateTime iDate = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day);
            DateTime fDate = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day);
            fDate = fDate.AddDays(1).AddSeconds(-1);
            DataTable loggedEmployeeWorkSummaryByEntryDate = TimeTrackLogic.Logic.DbMethods.GetWorkResume(iDate, fDate, idEmployee, "", false, false, false, true, false, false);
            // A null or empty work summary adds no hour rows, but absences are still read below.
            if (loggedEmployeeWorkSummaryByEntryDate != null && loggedEmployeeWorkSummaryByEntryDate.Rows.Count > 0)
            {
                for (int j = 0; j < loggedEmployeeWorkSummaryByEntryDate.Rows.Count; j++)
                {
                    _finalresult10.Rows.Add();
                    // "H" rows always carry reference "00"; absence rows below use "F" and the
                    // reason code.
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["idColumn"] = i;
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["regType"] = "H";
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["ref"] = "00";
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["numFunc"] = Convert.ToInt32(loggedEmployeeWorkSummaryByEntryDate.Rows[j]["number"]);
                    DateTime visitDate = Convert.ToDateTime(loggedEmployeeWorkSummaryByEntryDate.Rows[j]["date"]);
                    // Builds yyyy/MM/dd by hand with zero padding: month 3 and day 5 give
                    // year/03/05. The grid table gets this text, while the file table gets the raw
                    // date value.
                    string visitDateWithoutTime = visitDate.Year.ToString() + "/";
                    if (visitDate.Month < 10)
                    {
                        visitDateWithoutTime += "0";
                    }
                    visitDateWithoutTime += visitDate.Month.ToString() + "/";
                    if (visitDate.Day < 10)
                    {
                        visitDateWithoutTime += "0";
                    }
                    visitDateWithoutTime += visitDate.Day.ToString();

                    // "Data" finds the "data" column because DataTable column lookup falls back to
                    // a case-insensitive match.
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["Data"] = loggedEmployeeWorkSummaryByEntryDate.Rows[j]["date"];
                    // extraHours is read as a DateTime and only its hour, minute and second are
                    // kept: a value of 01:30:00 becomes 1.5 hours, stored as "1.5".
                    DateTime odt = Convert.ToDateTime(loggedEmployeeWorkSummaryByEntryDate.Rows[j]["extraHours"]);
                    TimeSpan ts = new TimeSpan(odt.Hour, odt.Minute, odt.Second);
                    double nHours = ts.TotalHours;
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["nHoras"] = nHours.ToString("#0.0");

                    _finalresultForm7.Rows.Add();
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["idColumn"] = i;
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["regType"] = "H";
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["ref"] = "00";
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["numFunc"] = Convert.ToInt32(loggedEmployeeWorkSummaryByEntryDate.Rows[j]["number"]);
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["Data"] = visitDateWithoutTime;
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["nHoras"] = nHours.ToString("#0.0");
                    i++;
                }
            }
            // The absence query ends one day after fDate, so it reaches 23:59:59 of the day after
            // the chosen end date.
            DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, iDate, fDate.AddDays(1), true);
            if (dtAbsences != null && dtAbsences.Rows.Count > 0 && dtAbsences != null && dtAbsences.Rows.Count > 0)
            {
                for (int j = 0; j < dtAbsences.Rows.Count; j++)
                {
                    _finalresult10.Rows.Add();
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["idColumn"] = i;
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["regType"] = "F";
                    // Single-character reason codes are left-padded: "5" becomes "05"; longer
                    // codes are kept as they are.
                    string code = dtAbsences.Rows[j]["codeReason"].ToString();
                    if (code.Length < 2)
                    {
                        code = "0" + code;
                    }
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["ref"] = code;
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtAbsences.Rows[j]["number"]);
                    DateTime visitDate = Convert.ToDateTime(dtAbsences.Rows[j]["startDate"]);
                    string visitDateWithoutTime = visitDate.Year.ToString() + "/";
                    if (visitDate.Month < 10)
                    {
                        visitDateWithoutTime += "0";
                    }
                    visitDateWithoutTime += visitDate.Month.ToString() + "/";
                    if (visitDate.Day < 10)
                    {
                        visitDateWithoutTime += "0";
                    }
                    visitDateWithoutTime += visitDate.Day.ToString();
                    _finalresult10.Rows[_finalresult10.Rows.Count - 1]["Data"] = dtAbsences.Rows[j]["startDate"];
                    double nHours;
                    // An absence of one day or less counts its hours and minutes, so 3 h 30 m
                    // gives 3.5. A longer one counts 7 hours per day, so 3 days give 21.
                    if (Convert.ToInt32(dtAbsences.Rows[j]["numberDays"]) <= 1)
                    {
                        TimeSpan ts = new TimeSpan(Convert.ToInt32(dtAbsences.Rows[j]["hours"]), Convert.ToInt32(dtAbsences.Rows[j]["minutes"]), 0);
                        nHours = ts.TotalHours;
                    }
                    else
                    {
                        nHours = Convert.ToInt32(dtAbsences.Rows[j]["numberDays"])*7;
                    }

                    // With the whole-day option the hours are turned back into days and rounded to
                    // a whole number: 21 / 7 = 3 gives "3.0", and 4 hours gives 0.57, rounded to
                    // 1, so "1.0".
                    if (this.ASPxCheckBoxSubsAlim.Checked)
                    {
                        nHours = nHours / 7;
                        _finalresult10.Rows[_finalresult10.Rows.Count - 1]["nHoras"] = Convert.ToInt32(nHours).ToString("#0.0");
                    }
                    else
                    {
                        _finalresult10.Rows[_finalresult10.Rows.Count - 1]["nHoras"] = nHours.ToString("#0.0");
                    }
                    
                    _finalresultForm7.Rows.Add();
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["idColumn"] = i;
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["regType"] = "F";
                    // The code is read and padded again for the grid row, giving the same value as
                    // the file row.
                    code = dtAbsences.Rows[j]["codeReason"].ToString();
                    if (code.Length < 2)
                    {
                        code = "0" + code;
                    }
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["ref"] = code;
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["numFunc"] = Convert.ToInt32(dtAbsences.Rows[j]["number"]);
                    _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["Data"] = visitDateWithoutTime;
                    // Repeats the same whole-day rounding so that the grid row and the file row
                    // show the same quantity.
                    if (this.ASPxCheckBoxSubsAlim.Checked)
                    {
                        _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["nHoras"] = Convert.ToInt32(nHours).ToString("#0.0");
                    }
                    else
                    {
                        _finalresultForm7.Rows[_finalresultForm7.Rows.Count - 1]["nHoras"] = nHours.ToString("#0.0");
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// The check is made on the file table, so a consult that returned no rows, or no consult
        /// at all, stops the export here.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult10.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        /// <summary>
        /// Writes an audit entry, then writes the file table to a text file in a new folder and
        /// opens it in a new browser window. Errors are logged and shown as a file-creation error
        /// alert.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                string p_00 = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "MEDIDATA");
                string p_01 = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "MEDIDATA");
                string p_02 = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "MEDIDATA");
                string p_03 = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "MEDIDATA");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p_00, p_01, p_02, p_03, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");


                StreamWriter writer;

                // The month is not zero-padded, so month 3 gives MEDIDATA_<year>_3.txt.
                string fileName1 = "MEDIDATA_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + ".txt";
                string appPath1 = Server.MapPath("~");
                if (!appPath1.EndsWith(@"\"))
                {
                    appPath1 = appPath1 + @"\";
                }
                // A new GUID folder under Downloads gives each export its own path, so files with
                // the same monthly name never overwrite one another.
                string appPath2 = appPath1 + @"Downloads\" + Guid.NewGuid().ToString("N") + @"\";
                try
                {
                    // A failure here is only logged; File.CreateText below then fails too and the
                    // outer catch reports it.
                    Directory.CreateDirectory(appPath2);
                }
                catch (Exception exc)
                {
                    Log.Error("", exc);
                }
                writer = File.CreateText(appPath2 + fileName1);
                try
                {
                    string str = "";
                    DataTable iResult11 = _finalresult10;
                    // Each row becomes one line in the order numFunc|Data|ref|nHoras|regType.
                    for (int i1 = 0; i1 < iResult11.Rows.Count; i1++)
                    {
                        str = iResult11.Rows[i1]["numFunc"].ToString();
                        str = str + "|";
                        str = str + iResult11.Rows[i1]["Data"].ToString();
                        str = str + "|";
                        str = str + iResult11.Rows[i1]["ref"].ToString();
                        str = str + "|";
                        // The "#0.0" formatting can produce a comma under some cultures, so commas
                        // are turned into dots, as in 1,5 becoming 1.5.
                        str = str + iResult11.Rows[i1]["nHoras"].ToString().Replace(',', '.');
                        str = str + "|";
                        str = str + iResult11.Rows[i1]["regType"].ToString();
                        writer.WriteLine(str);
                        str = string.Empty;
                    }
                    System.IO.FileInfo fi = new System.IO.FileInfo(appPath2 + fileName1);
                    if (fi.Exists)
                    {
                        string javascriptCode = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Directory.Name + "/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + javascriptCode + "','_blank');", true);
                    }

                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
                    if (iResult11 != null)
                    {
                        iResult11.Dispose();
                    }

                }
                catch (Exception exc)
                {
                    Log.Error("BuildConfFile1", exc);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }
                // Reached once the inner try has finished, whether or not it threw, since the
                // inner catch takes every exception; the writer is closed only here.
                if (writer != null)
                {
                    writer.Close();
                }
            }
            catch (Exception exc)
            {
                Log.Error("BuildConfFile1", exc);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
