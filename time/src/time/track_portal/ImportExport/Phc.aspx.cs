/*
 * Builds the Phc export page: the user picks an export type (all, overtime or absences), a date
 * range and employees from a department tree, consults the matching records into a grid, then
 * writes them to a fixed-width text file for download. Page_Load checks the session and licence,
 * binds the tree and, on first load only, audits the visit and creates the empty result table.
 * ButtonImport_Click stores the filters, clears _finalresult2 and refills it through loadData and
 * AddEmployeeRows. ButtonCreate_Click then passes that table to BuildConfFile1, which formats each
 * row and opens the file in a new window, so a consult must come before a create.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using time.track.logic.Resources.Localization;
using System.Web.Services;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;
using time.track.utils.Shared;
using time.track.logic;

namespace time.track_portal.ImportExport
{
    public partial class Phc : BasePage
    {
        #region Outros Controles
        /// <summary>
        /// Department and employee tree held inside the ddNodes drop-down. It is found through
        /// ddNodes.FindControl rather than declared with the other controls, and loadData reads its
        /// selected nodes.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Returns before anything else touches TimeTrackLogic, which the rest of the page
            // assumes is set.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // A new page instance serves each request, so this field starts null every time and
            // the tree is looked up again.
            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;

            // Binds on every request, postbacks included, so the tree has its nodes before
            // ButtonImport_Click reads the selection.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installs skip the licence test. Other installs without the export module get
            // an alert with HomeUrl passed to it, and page setup stops here.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First load only: everything in this branch is skipped on postbacks and callbacks.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The audit text is built once per language from the same two resource keys.
                String descriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("PhcManagementSoftware", "PT"));
                String descriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("PhcManagementSoftware", "EN"));
                String descriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("PhcManagementSoftware", "FR"));
                String descriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("PhcManagementSoftware", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

                // Restores the range saved by the last consult, since ButtonImport_Click writes
                // these two values back.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // Creates _finalresult2 with its columns and no rows, which ButtonImport_Click and
                // ButtonCreate_Click both need.
                LoadInitialData();

                CheckSelectedEmployeesTree(this.TreeDeps, this.ddNodes);
            }
            else
            {
                // Rebinds the grid to the last consult on postbacks, so it keeps its rows. When no
                // table exists yet, the grid is left unbound.
                if (_finalresult2 != null)
                {
                    ASPxGridView1.DataSource = _finalresult2;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets every visible caption from Resx. The radio items are set by position, so items 0 to
        /// 2 must stay in the order all, overtime, absences for their captions to fit.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.PhcManagementSoftware;
            ASPxLabel3.Text = Resx.ExportType + ":";
            ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            Label3.Text = Resx.DataToConsult;

            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsText.CommandBatchEditUpdate = Resx.Save;
            ASPxGridView1.SettingsText.CommandBatchEditCancel = Resx.Cancel;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;

            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Matches grid columns by Name, using the same names as the _finalresult2 columns.
            // Each column is cast to GridViewDataTextColumn, and a column whose Name matches none
            // of these keeps its markup caption.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("company"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.NEnterprise;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberEmployee"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.NEmployee;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nameEmployee"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("type"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Type;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("quantity"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Quantity;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("factor"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Factor;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("codeDepartment"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code + " " + Resx.CostCenter;
                }

            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Every column is typed as string, so values are stored already formatted. The grid column
        /// Names and BuildConfFile1 both read these exact column names.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult2 = new System.Data.DataTable();

            _finalresult2.Columns.Add("company", typeof(string));
            _finalresult2.Columns.Add("numberEmployee", typeof(string));
            _finalresult2.Columns.Add("nameEmployee", typeof(string));
            _finalresult2.Columns.Add("date", typeof(string));
            _finalresult2.Columns.Add("type", typeof(string));
            _finalresult2.Columns.Add("quantity", typeof(string));
            _finalresult2.Columns.Add("factor", typeof(string));
            _finalresult2.Columns.Add("code", typeof(string));
            _finalresult2.Columns.Add("codeDepartment", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Only an end date earlier than the start date is rejected; a single-day range with
            // equal dates is allowed.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // A fresh list per consult, so it holds only the employees added by this run of
            // loadData.
            ListEmployeesSelected = new System.Collections.Generic.List<String>();

            // Saved so the next first load of the page restores these dates in the editors.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes the rows but keeps the columns. It relies on _finalresult2 having been
            // created by BuildFinalTable on first load.
            _finalresult2.Clear();

            // Each audit text is filled with the selected type caption, the drop-down text and the
            // two date texts, in that order.
            String descriptionPT = string.Format(Shared.Rm_GetString("ConsultPhc", "PT"),
                Shared.Rm_GetString("PhcManagementSoftware", "PT"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            String descriptionEN = string.Format(Shared.Rm_GetString("ConsultPhc", "EN"),
                Shared.Rm_GetString("PhcManagementSoftware", "EN"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            String descriptionFR = string.Format(Shared.Rm_GetString("ConsultPhc", "FR"),
                Shared.Rm_GetString("PhcManagementSoftware", "FR"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            String descriptionES = string.Format(Shared.Rm_GetString("ConsultPhc", "ES"),
                Shared.Rm_GetString("PhcManagementSoftware", "ES"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            loadData();

            // The alert is informational only: the grid is still rebound below, so rows from an
            // earlier consult disappear.
            if (_finalresult2.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = _finalresult2;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Only selected nodes whose Key matches an idEmployees value in loggedEmployeeEmployees
        /// are exported. Department nodes and employees outside that table are skipped. Rows are
        /// appended in the order the selected nodes are returned.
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
        /// Appends the overtime rows and then the absence rows for one employee to _finalresult2.
        /// Each block has its own try, so an error in the overtime block is logged and the absence
        /// block still runs.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool exportall = false;

            //Horas Extras ou Todos
            try
            {
                // Value "0" sets exportall, which makes both the overtime block and the absence
                // block run.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    exportall = true;
                }

                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || exportall)
                {
                    System.Data.DataTable dt = null;

                    // The end bound is the last second of the end day (the next midnight minus one
                    // second), so records on the end date itself are included.
                    dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Per-employee threshold taken from the minExtraHoursToExport parameter; 0
                        // turns the trimming off. If several rows carry that name, the last one
                        // wins. A conversion error is logged and leaves the value read before it.
                        int removeminimumExtraHoursToExport = 0;
                        try
                        {
                            System.Data.DataTable dtEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dtEmployeesParameters != null && dtEmployeesParameters.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtEmployeesParameters.Rows.Count; i++)
                                {
                                    if (dtEmployeesParameters.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        removeminimumExtraHoursToExport = Convert.ToInt32(dtEmployeesParameters.Rows[i]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            UtilsShared.Log.Error("", e);
                        }


                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Queries the work summary for that single day. The overtime row is
                            // kept only when this returns rows; its contents are not otherwise
                            // used.
                            System.Data.DataTable dt_2 = TimeTrackLogic.Logic.DbMethods.GetWorkResume(Convert.ToDateTime(dt.Rows[i]["date"]).Date,
                                Convert.ToDateTime(dt.Rows[i]["date"]).Date.AddDays(1).AddSeconds(-1), idEmployee,
                                "", false, false, true, true, false, false);
                            if (dt_2 != null && dt_2.Rows.Count != 0)
                            {
                                string horas2 = dt.Rows[i]["quantity"].ToString();

                                // Subtracts the threshold from the day's overtime. Example:
                                // quantity 3.5 with threshold 1 gives 2.5, stored as "2.50". Days
                                // at or below the threshold are skipped. If reading the quantity
                                // fails, the error is logged and horas2 keeps the original value.
                                if (removeminimumExtraHoursToExport > 0)
                                {
                                    try
                                    {
                                        double horasExtratemp = SharedUtils.GetDouble(dt.Rows[i]["quantity"], 0);
                                        if (removeminimumExtraHoursToExport > horasExtratemp)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            double temp = horasExtratemp - removeminimumExtraHoursToExport;
                                            if (temp > 0)
                                            {
                                                horas2 = string.Format("{0:0.00}", temp);
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        UtilsShared.Log.Error("", e);
                                    }
                                }

                                // Prefers the trimmed rhEmployeeNumber and falls back to the
                                // number column when it is blank.
                                string numberEmployee = dt.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                if (dt.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    numberEmployee = dt.Rows[i]["number"].ToString();
                                }
                                double quantity = 0;
                                try
                                {
                                    // Rounds to one decimal. If conversion fails, quantity stays 0
                                    // and the quantity > 0 test below drops the row; a value such
                                    // as 0.04 rounds to 0 and is dropped the same way.
                                    quantity = Math.Round(SharedUtils.GetDouble(horas2, 0), 1);
                                }
                                catch (Exception e)
                                {
                                    UtilsShared.Log.Error("", e);
                                }
                                double factor = 0;
                                try
                                {
                                    // Rounded to six decimals. A failure leaves 0, which is
                                    // written as "0.000000".
                                    factor = Math.Round(SharedUtils.GetDouble(dt.Rows[i]["factor"].ToString(), 0), 6);
                                }
                                catch (Exception e)
                                {
                                    UtilsShared.Log.Error("", e);
                                }

                                if (quantity > 0)
                                {
                                    // Rows.Add() appends an empty row, and the lines below fill it
                                    // through the last index. Overtime rows get type "02".
                                    _finalresult2.Rows.Add();
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["company"] = CryptorEngine.Decrypt(dt.Rows[i]["notes"].ToString());
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["numberEmployee"] = numberEmployee;
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["nameEmployee"] = dt.Rows[i]["emplName"];
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["date"] = Convert.ToDateTime(dt.Rows[i]["date"]).ToString("yyyy-MM-dd");
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["type"] = "02";
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["quantity"] = quantity.ToString("0.00");
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["factor"] = factor.ToString("0.000000");
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["code"] = dt.Rows[i]["code"];
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["codeDepartment"] = dt.Rows[i]["departmentCode"];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                UtilsShared.Log.Error("Adding GetEmployeeDatePeriodExtraHours PHC Soft", e);
            }

            //Ausencias ou Todos
            try
            {
                // Runs for value "2" or when exportall was set by the overtime block. That block's
                // try starts after exportall is assigned, so an error there does not stop this
                // one.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || exportall)
                {
                    System.Data.DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                try
                                {
                                // Builds the duration from the hours and minutes columns, and
                                // zero-length absences are skipped. A bad value throws inside the
                                // per-row try, so only that row is lost.
                                TimeSpan timePeriod = new TimeSpan(Convert.ToInt32(dt.Rows[i]["hours"]), Convert.ToInt32(dt.Rows[i]["minutes"]), 0);
                                if (timePeriod.TotalMinutes > 0)
                                {
                                    string numberEmployee = dt.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dt.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                    {
                                        numberEmployee = dt.Rows[i]["number"].ToString();
                                    }


                                    // Minutes are rounded to half hours using a comma separator.
                                    // 2h00 gives "2,0", 2h01 to 2h30 gives "2,5", and 2h31 to 2h59
                                    // gives "3,0". The whole hours of TotalHours are used, so
                                    // full days are counted.
                                    String timeAbsencesToImportPHC = "";
                                    if (timePeriod.Minutes != 0)
                                    {
                                        if (timePeriod.Minutes > 30)
                                        {
                                            timeAbsencesToImportPHC = ((int)timePeriod.TotalHours + 1).ToString() + ",0";
                                        }
                                        else
                                        {
                                            timeAbsencesToImportPHC = ((int)timePeriod.TotalHours).ToString() + ",5";
                                        }
                                    }
                                    else
                                    {
                                        timeAbsencesToImportPHC = ((int)timePeriod.TotalHours).ToString() + ",0";
                                    }

                                    _finalresult2.Rows.Add();
                                    // Absence rows follow the overtime column layout, but they use
                                    // the startDate column, type "01", a fixed zero factor and
                                    // codeReason as the code.
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["company"] = CryptorEngine.Decrypt(dt.Rows[i]["notes"].ToString());
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["numberEmployee"] = numberEmployee;
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["nameEmployee"] = dt.Rows[i]["emplName"];
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["date"] = Convert.ToDateTime(dt.Rows[i]["startDate"]).ToString("yyyy-MM-dd");
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["type"] = "01";
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["quantity"] = timeAbsencesToImportPHC;
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["factor"] = "0.000000";
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["code"] = dt.Rows[i]["codeReason"];
                                    _finalresult2.Rows[_finalresult2.Rows.Count - 1]["codeDepartment"] = dt.Rows[i]["departmentCode"];
                                }
                                }
                                catch (Exception e)
                                {
                                    // Per-row failures are logged and the loop continues with the
                                    // next absence.
                                    UtilsShared.Log.Error("Adding GetEmployeeDatePeriodAbsences PHC Soft", e);
                                }
                            }
                        }
                    }

                    dt = null;
                }
            }
            catch (Exception e)
            {
                UtilsShared.Log.Error("Adding GetEmployeeDatePeriodAbsences PHC Soft", e);
            }
        }

        /// <summary>
        /// Requires a consult with at least one row. The file is built from _finalresult2 as it
        /// stands, not from a new query.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult2.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }

            BuildConfFile1();
        }

        /// <summary>
        /// Writes one fixed-width line per _finalresult2 row into the Downloads folder under the
        /// application root, audits the export and opens the file in a new browser window. Errors
        /// are logged and reported with an alert, not thrown to the page.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                StreamWriter sw;

                String descriptionPT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "PHC");
                String descriptionEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "PHC");
                String descriptionFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "PHC");
                String descriptionES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "PHC");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The name has minute resolution. File.CreateText overwrites an existing file, so
                // a second export of the same type within the same minute replaces the first.
                string fileName1 = "PHC_" + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt";
                // Type 0 (all) keeps the bare name. Type 1 is prefixed with the ExtraHrs caption
                // with spaces removed, and type 2 with the Absences caption as it is.
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:
                        fileName1 = Resx.ExtraHrs.Replace(" ", "") + fileName1;
                        break;
                    case 2:
                        fileName1 = Resx.Absences + fileName1;
                        break;
                }

                // Appends a backslash when missing so the path concatenation below yields a valid
                // folder path.
                string currentSite = Server.MapPath("~");
                if (!currentSite.EndsWith("\\"))
                {
                    currentSite += "\\";
                }
                string path = currentSite + "Downloads\\";

                try
                {
                    // A failure here is only logged. If the folder is really missing, CreateText
                    // then throws and the outer catch reports the error.
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception e)
                {
                    UtilsShared.Log.Error("", e);
                }

                sw = File.CreateText(path + fileName1);

                try
                {
                    string tempstr = string.Empty;

                    // Quantity and factor are read from this grid source at the same index as
                    // _finalresult2, so both must hold the same rows in the same order; both the
                    // consult and postback paths bind the grid to _finalresult2.
                    DataTable lastResult = (DataTable)ASPxGridView1.DataSource;

                    for (int i = 0; i < _finalresult2.Rows.Count; i++)
                    {
                        // Company field is exactly three characters: "7" becomes "007" and "12345"
                        // becomes "123".
                        string nEmpresa = _finalresult2.Rows[i]["company"].ToString();
                        if (nEmpresa.Length > 3)
                        {
                            nEmpresa = nEmpresa.Substring(0, 3);
                        }
                        else
                        {
                            while (nEmpresa.Length < 3)
                            {
                                nEmpresa = "0" + nEmpresa;
                            }
                        }

                        tempstr += nEmpresa;
                        tempstr += " ";

                        // Left-padded with zeros to 11 characters; longer numbers are written in
                        // full, which shifts the later fields.
                        string nEmployee = _finalresult2.Rows[i]["numberEmployee"].ToString();
                        while (nEmployee.Length < 11)
                        {
                            nEmployee = "0" + nEmployee;
                        }

                        tempstr += nEmployee;
                        tempstr += " ";

                        // Name is cut or space-padded on the right to exactly 20 characters.
                        string nEmployeeName = _finalresult2.Rows[i]["nameEmployee"].ToString();
                        if (nEmployeeName.Length > 20)
                        {
                            nEmployeeName = nEmployeeName.Substring(0, 20);
                        }
                        else
                        {
                            while (nEmployeeName.Length < 20)
                            {
                                nEmployeeName += " ";
                            }
                        }

                        tempstr += nEmployeeName;
                        tempstr += " ";

                        tempstr += _finalresult2.Rows[i]["date"].ToString();
                        tempstr += " ";
                        tempstr += _finalresult2.Rows[i]["type"].ToString();
                        tempstr += " ";

                        // Both separators are removed and the digits are zero-padded to 10.
                        // Overtime "2.50" becomes "250" and then "0000000250"; absence "2,5"
                        // becomes "25" and then "0000000025".
                        string nHoras = lastResult.Rows[i]["quantity"].ToString().Replace(",", "").Replace(".", "");
                        while (nHoras.Length < 10)
                        {
                            nHoras = "0" + nHoras;
                        }

                        tempstr += nHoras;
                        tempstr += " ";

                        // Same treatment as the quantity: "1.500000" becomes "1500000" and then
                        // "0001500000", and the fixed absence factor becomes ten zeros.
                        string nFactor = lastResult.Rows[i]["factor"].ToString().Replace(",", "").Replace(".", "");
                        while (nFactor.Length < 10)
                        {
                            nFactor = "0" + nFactor;
                        }

                        tempstr += nFactor;
                        tempstr += " ";

                        // Code is left-padded with zeros to three characters, for example "5"
                        // becomes "005"; longer codes are not cut.
                        string nCodigoHE = _finalresult2.Rows[i]["code"].ToString();
                        while (nCodigoHE.Length < 3)
                        {
                            nCodigoHE = "0" + nCodigoHE;
                        }

                        tempstr += nCodigoHE;
                        tempstr += " ";

                        // Department code is space-padded on the right to 24 characters and not
                        // cut. Every field, the last included, is followed by one space.
                        string nCodeDepartment = _finalresult2.Rows[i]["codeDepartment"].ToString();
                        while (nCodeDepartment.Length < 24)
                        {
                            nCodeDepartment += " ";
                        }

                        tempstr += nCodeDepartment;
                        tempstr += " ";

                        sw.WriteLine(tempstr);
                        tempstr = string.Empty;
                    }

                    // The download URL is PortalUrl plus "Downloads/" and the file name, which
                    // assumes that URL serves the folder written above.
                    FileInfo fi = new FileInfo(path + fileName1);
                    if (fi.Exists)
                    {
                        String strDownloadFileName = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + strDownloadFileName + "','_blank');", true);
                    }

                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

                    if (lastResult != null) lastResult.Dispose();
                }
                catch (Exception e)
                {
                    UtilsShared.Log.Error("BuildConfFile1", e);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }

                // Closes the writer after the inner try whether writing succeeded or failed. If
                // CreateText itself threw, control is already in the outer catch.
                if (sw != null) sw.Close();
            }
            catch (Exception e)
            {
                UtilsShared.Log.Error("BuildConfFile1", e);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
