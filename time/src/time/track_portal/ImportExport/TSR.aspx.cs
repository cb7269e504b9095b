/*
 * Builds a text export of employee extra hours and absences for a chosen date range and set of
 * employees. Page_Load checks the session and the export licence, and binds the
 * department/employee tree inside the dropdown. On first load it creates the empty result table
 * and restores the saved date filters. ButtonImport_Click fills the shared _finalresult6 table
 * through loadData and AddEmployeeRows and shows it in the grid. ButtonCreate_Click then writes
 * one fixed-width line per row to a file under the site's Downloads folder and opens it in a new
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using DataLayer;
using Shared = time.track.logic.Shared;
using Localization = time.track.logic.Resources.Localization.Resx;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class TSR : BasePage
    {
        /// <summary>
        /// The tree lives inside the ddNodes dropdown template, so it is not a designer field;
        /// Page_Load looks it up once with FindControl.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        #region Page Load
        /// <summary>
        /// The session check comes first because every later step uses TimeTrackLogic. The tree is
        /// rebound on every request, postbacks included, so GetSelectedNodes in loadData sees the
        /// current nodes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null) TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installations skip the licence check; an on-premise licence without the export
            // module stops the page after an alert.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First visit only: expand the tree, restore the dates from the stored filters, audit
            // the page view in four languages and create the empty result table.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                string messageLogPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "PT"));
                string messageLogEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "EN"));
                string messageLogFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "FR"));
                string messageLogES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messageLogPT, messageLogEN, messageLogFR, messageLogES, loggedIdUser, "Portal");
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid keeps no data source of its own, so it is
                // rebound to the stored result table whenever that exists.
                if (_finalresult6 != null)
                {
                    ASPxGridView1.DataSource = _finalresult6;
                    ASPxGridView1.DataBind();
                }
            }
        }
        #endregion

        #region Load Language Resources
        /// <summary>
        /// setLanguageFromSelect is called before any Localization text is read, so every caption
        /// below comes out in the selected language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            // page controls
            Label28.Text = Localization.TsrSoftwareIpssMisericórdias;
            ASPxLabel3.Text = Localization.ExportType + ":";
            ASPxRadioButtonList1.Items[0].Text = Localization.AllM;
            ASPxRadioButtonList1.Items[1].Text = Localization.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Localization.Absences;

            ASPxLabel1.Text = Localization.EndDate + ":";
            ASPxLabel5.Text = Localization.StartDate + ":";
            ASPxLabel2.Text = Localization.Employees + ":";
            Label3.Text = Localization.DataToConsult;

            ButtonImport.Text = Localization.Consult;
            ButtonCreate.Text = Localization.CreateFile;

            // gridview
            ASPxGridView1.SettingsPager.Summary.Text = Localization.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Refresh;
            
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Previous;

            // Each grid column is cast to GridViewDataTextColumn and matched by its Name, not its
            // caption, so captions can change freely while the names stay fixed.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Numero"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Number;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Name;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Date;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Code;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Duration;
                }
            }
        }
        #endregion

        #region Page Functions
        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// All five columns are strings. Durations are stored already formatted, and Data is turned
        /// back into a DateTime only when the file is written.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult6 = new DataTable();
            _finalresult6.Columns.Add("Numero", typeof(string));
            _finalresult6.Columns.Add("Funcionario", typeof(string));
            _finalresult6.Columns.Add("Data", typeof(string));
            _finalresult6.Columns.Add("Codigo", typeof(string));
            _finalresult6.Columns.Add("Duracao", typeof(string));
        }
        #endregion

        #region Page
        /// <summary>
        /// An end date earlier than the start date stops the query before any stored state changes.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // The selected-employee list is reset here because loadData fills it again, and the
            // chosen dates are saved as the filters for the next first load.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // clear previous data result
            _finalresult6.Clear();
            // load data to _finalresult var
            loadData();

            // The audit entry records the export type text, the dropdown text and both date texts
            // as displayed, in four languages.
            string messageLogPT = string.Format(Shared.Rm_GetString("ConsultPhc", "PT"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "PT"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string messageLogEN = string.Format(Shared.Rm_GetString("ConsultPhc", "EN"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "EN"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string messageLogFR = string.Format(Shared.Rm_GetString("ConsultPhc", "FR"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "FR"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string messageLogES = string.Format(Shared.Rm_GetString("ConsultPhc", "ES"), Shared.Rm_GetString("TsrSoftwareIpssMisericórdias", "ES"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messageLogPT, messageLogEN, messageLogFR, messageLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // if result is empty...
            if (_finalresult6.Rows.Count == 0)
            {
                // An empty result still reaches the grid below, so any rows from an earlier query
                // are cleared from view.
                ShowAlertBox(Localization.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = _finalresult6;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// A node is exported only if its key matches an idEmployees value in
        /// loggedEmployeeEmployees. Checked nodes for people outside that table add nothing.
        /// </summary>
        private void loadData()
        {
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        /// <summary>
        /// The radio value picks the sections: "1" runs extra hours only, "2" absences only, and
        /// "0" sets create so both run. Each section has its own try block, so a failure in one is
        /// logged and the other still runs.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool create = false;
            DataTable dt;

            // EXTRA HOURS
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    create = true;
                }
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || create)
                {
                    dt = null;
                    // The end bound is the end date plus one day minus one second, 23:59:59, so
                    // the whole last day is included.
                    dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Stays 0 when the parameter is missing or unreadable, and 0 means every
                        // positive quantity is exported unchanged.
                        int minExtraHoursToExport = 0;
                        try
                        {
                            DataTable dtGetEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dtGetEmployeesParameters != null && dtGetEmployeesParameters.Rows.Count > 0)
                            {
                                for (int j = 0; j < dtGetEmployeesParameters.Rows.Count; j++)
                                {
                                    // If the parameter appears more than once, the last row read
                                    // wins.
                                    if (dtGetEmployeesParameters.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minExtraHoursToExport = (Convert.ToInt32(dtGetEmployeesParameters.Rows[j]["value"]));
                                    }
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            time.track.utils.Shared.Log.Error("", Ex);
                        }

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string durationExtra = dt.Rows[i]["quantity"].ToString();
                            if (minExtraHoursToExport > 0)
                            {
                                try
                                {
                                    double currentDurationHE = SharedUtils.GetDouble(dt.Rows[i]["quantity"], 0);
                                    // Only the part above the threshold is exported. With a
                                    // threshold of 2, a quantity of 3.5 gives 1.50, and quantities
                                    // of 2 or less are skipped.
                                    if (minExtraHoursToExport > currentDurationHE)
                                        continue;
                                    else
                                    {
                                        double extraHoursToSave = currentDurationHE - minExtraHoursToExport;
                                        if (extraHoursToSave > 0)
                                            durationExtra = String.Format("{0:0.00}", extraHoursToSave);
                                        else
                                            continue;
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    time.track.utils.Shared.Log.Error("", Ex);
                                }
                            }

                            // Uses the HR employee number, or the internal number when the HR one
                            // is blank after trimming.
                            string number = dt.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                            if (dt.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                number = dt.Rows[i]["number"].ToString();

                            double durationDouble = 0;
                            try
                            {
                                // Rounds to one decimal. A value such as 0.04 becomes 0 and is
                                // dropped by the check below.
                                durationDouble = Math.Round(SharedUtils.GetDouble(durationExtra, 0), 1);
                            }
                            catch (Exception Ex)
                            {
                                time.track.utils.Shared.Log.Error("", Ex);
                            }

                            if (durationDouble > 0)
                            {
                                _finalresult6.Rows.Add();
                                _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Numero"] = number;
                                _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Funcionario"] = dt.Rows[i]["emplName"];
                                _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Data"] = dt.Rows[i]["date"];
                                _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Codigo"] = dt.Rows[i]["code"];
                                // Formatted with the current culture, so the decimal separator may
                                // be a comma or a point; the file writer strips both.
                                _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Duracao"] = durationDouble.ToString("0.0");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours TSR Soft", ex);
            }

            // ABSENCES
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || create)
                {
                    dt = null;
                    dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // The TimeSpan normalises the hours and minutes columns, so 1 hour
                                // 90 minutes becomes Hours 2 and Minutes 30.
                                TimeSpan finalTS = new TimeSpan(Convert.ToInt32(dt.Rows[i]["hours"]), Convert.ToInt32(dt.Rows[i]["minutes"]), 0);

                                // Absences of zero length add no row.
                                if (finalTS.TotalMinutes > 0)
                                {
                                    string number = dt.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dt.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                        number = dt.Rows[i]["number"].ToString();

                                    _finalresult6.Rows.Add();
                                    _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Numero"] = number;
                                    _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Funcionario"] = dt.Rows[i]["emplName"];
                                    _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Data"] = dt.Rows[i]["startDate"];
                                    _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Codigo"] = dt.Rows[i]["codeReason"];
                                    string duration = "";

                                    // Minutes round to half hours. With 2h40 minutes above 30, it
                                    // becomes "3,0". 2h15 and 2h30 both become "2,5", and 2h00
                                    // stays "2,0".
                                    if (finalTS.Minutes != 0)
                                    {
                                        if (finalTS.Minutes > 30)
                                        {
                                            duration = (finalTS.Hours + 1) + ",0";
                                        }
                                        else
                                        {
                                            duration = finalTS.Hours + ",5";
                                        }
                                    }
                                    else
                                    {
                                        duration = finalTS.Hours + ",0";
                                    }

                                    _finalresult6.Rows[_finalresult6.Rows.Count - 1]["Duracao"] = duration;
                                }
                            }
                        }
                    }
                    dt = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Eticadata Soft", ex);
            }
        }

        /// <summary>
        /// Writes only what the last query left in the result table. An empty table stops here with
        /// an error alert.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult6.Rows.Count == 0)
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
                StreamWriter txtWriter;   // Declare a TextWriter
                string messageLogPT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "TSR");
                string messageLogEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "TSR");
                string messageLogFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "TSR");
                string messageLogES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "TSR");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messageLogPT, messageLogEN, messageLogFR, messageLogES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The base name is "TSR_" plus a timestamp to the minute. For the extra-hours and
                // absences types, a localized prefix goes in front; type 0 keeps the base name.
                string txtFileName = "TSR_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt";

                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:

                       txtFileName = Localization.ExtraHrs.Replace(" ", "") + txtFileName;
                        break;

                    case 2:

                        txtFileName = Localization.Absences + txtFileName;
                        break;

                    default:
                        break;
                }

                // The file goes in a Downloads folder under the application root. A failure to
                // create the folder is only logged, so File.CreateText then raises the error and
                // the outer catch reports it.
                string toDir = Server.MapPath("~");
                if (!toDir.EndsWith(@"\")) toDir += @"\";
                string DownTmpPath = toDir + @"Downloads\";

                try
                {
                    System.IO.Directory.CreateDirectory(DownTmpPath);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }

                // CreateText replaces any file of the same name, so two exports of the same type
                // within the same minute overwrite each other.
                txtWriter = File.CreateText(DownTmpPath + txtFileName);

                try
                {
                    DataTable data = (DataTable)ASPxGridView1.DataSource;

                    for (int i = 0; i < _finalresult6.Rows.Count; i++)
                    {
                        // Each line is the date as "yyyydd", then the number padded to 5 digits,
                        // the code padded to 3, "H" and the duration padded to 9 digits. Padding
                        // only adds leading zeros and never shortens a longer value.
                        string toWrite = Convert.ToDateTime(_finalresult6.Rows[i]["Data"]).ToString("yyyydd");
                        string number = _finalresult6.Rows[i]["Numero"].ToString();
                        while (number.Length < 5)
                        {
                            number = "0" + number;
                        }
                        toWrite += number;
                        string Codigo = _finalresult6.Rows[i]["Codigo"].ToString();
                        while (Codigo.Length < 3)
                        {
                            Codigo = "0" + Codigo;
                        }
                        toWrite += Codigo;
                        toWrite += "H";
                        // Both separators are removed, so "1,5" or "1.5" becomes "15" and is
                        // written as "000000015", hours times ten.
                        string Horas = data.Rows[i]["Duracao"].ToString().Replace(",", "").Replace(".", "");
                        while (Horas.Length < 9)
                        {
                            Horas = "0" + Horas;
                        }
                        toWrite += Horas;

                        txtWriter.WriteLine(toWrite);
                        toWrite = string.Empty;
                    }

                    FileInfo fi = new FileInfo(DownTmpPath + txtFileName);

                    // The download URL is built from PortalUrl plus Downloads and the file name,
                    // and opened in a new window through a startup script.
                    if (fi.Exists)
                    {
                        string filePath = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + filePath + "','_blank');", true);
                    }

                    ShowAlertBox(Localization.FileCreatedSuccess, "Success", "");

                    if (data != null)
                    {
                        data.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Localization.ErrorCreatingFile, "Error", "");
                }

                // Reached after both success and an error inside the inner block, so the file is
                // closed either way. An exception in the outer block skips this close.
                if (txtWriter != null)
                {
                    txtWriter.Close();
                }
            }
            catch (Exception Ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", Ex);
                ShowAlertBox(Localization.ErrorCreatingFile, "Error", "");
            }
        }

        #endregion
    }
}
