/*
 * Turns this system's extra hours, absences and vacations into rows for a payroll import workbook,
 * using an Excel template the user uploads. UploadFile saves the template in a per-visit temp
 * folder that the first-load branch of Page_Load creates. ButtonImport_Click can read the
 * template's "items" sheet to create or rename reasons by code. ASPxButtonConsult_Click fills the
 * shared dtTOConline table for the selected employees and date range. ASPxButtonExport_Click
 * copies the template, matches each row against the template's lookup sheets and appends the
 * matches to its first sheet. Because tempPath, fullPathTocExport and dtTOConline are set in one
 * request and read in later ones, the first load must run before any handler.
 */
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using ExcelDataReader;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;
using Resources = time.track.logic.Resources;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// Portal page for this export. Each button handler depends on values left by an earlier step:
    /// the upload sets the template path, the consult fills dtTOConline, and the export reads both.
    /// </summary>
    public class IntegrationTOConlineExport : BasePage
    {
        /// <summary>
        /// Tree of departments and employees inside the ddNodes dropdown template. Page_Load
        /// resolves it with FindControl because it is not a direct page field.
        /// </summary>
        ASPxTreeList TreeDeps;

        protected UpdatePanel UpdatePanel1;
        protected Panel MainPanel;
        protected Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected Label Label28;
        protected Button ButtonUploadDocument;
        protected FileUpload FileUploadDocument;
        protected Label Label1;
        protected ASPxLabel ASPxLabelFile;
        protected ASPxTextBox ASPxTextBoxFile;
        protected ASPxButton ButtonImport;
        protected Label Label3;
        protected ASPxLabel ASPxLabel3;
        /// <summary>
        /// Selects what AddEmployeeRows collects: "1" extra hours, "2" absences, "3" vacations, and
        /// "0" all three.
        /// </summary>
        protected ASPxRadioButtonList ASPxRadioButtonList1;
        /// <summary>
        /// When checked, each vacation day is exported as "1" or "0,5" with unit "d" instead of as
        /// hours.
        /// </summary>
        protected ASPxCheckBox ASPxCheckBoxVacationsOnDays;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxLabel ASPxLabel5;
        /// <summary>
        /// Start of the consulted period; ASPxDateEdit2 is the end, and both are compared by date
        /// only.
        /// </summary>
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel1;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxButton ASPxButtonConsult;
        protected ASPxGridView ASPxGridView1;
        protected ASPxButton ASPxButtonExport;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic means none of the state these handlers
            // need exists, so the user is sent to login.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
            else
            {
                // Sets a client-side change handler on the file input, so choosing a file can
                // trigger the upload without a separate click.
                FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";

                loadLanguageResources();

                // The export-module licence is only checked on non-cloud installs. The return
                // stops the tree binding and first-load setup once the alert is shown.
                if (!TimeTrackLogic.IsCloud())
                {
                    bool accessModule = TimeTrackLogic.fLicence.ModuleExportation;
                    if (!accessModule)
                    {
                        ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                        return;
                    }
                }

                if (TreeDeps == null)
                {
                    TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
                }
                // Binding runs on every request, not only the first, so the tree has its nodes
                // whenever a later handler calls GetSelectedNodes.
                TreeDeps.DataSource = dtDepartmentsEmployeesTree;
                TreeDeps.DataBind();

                if (!IsCallback && !IsPostBack)
                {
                    TreeDeps.ExpandAll();

                    // The same audit text is formatted in four languages, each filled with the
                    // page label, before being recorded as a system audit action.
                    string PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "TOConline");
                    string EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "TOConline");
                    string FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "TOConline");
                    string ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "TOConline");
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PT, EN, FR, ES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    // Server.MapPath may or may not end with a backslash, so one is added before
                    // the relative folder is appended.
                    string rootpath = Server.MapPath("~");
                    if (!rootpath.EndsWith("\\"))
                    {
                        rootpath += "\\";
                    }
                    // An 8-character random folder name keeps this visit's uploaded templates
                    // apart from other visits under the shared temp folder.
                    string temp = "temp\\" + Utils.RandomString(8);
                    tempPath = rootpath + temp;

                    try
                    {
                        // A failed create is only logged. UploadFile's SaveAs into tempPath would
                        // then fail.
                        System.IO.Directory.CreateDirectory(tempPath);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("", ex);
                    }

                    // Clearing these makes the import and export handlers refuse to run until a
                    // new template is uploaded.
                    fullPathTocExport = "";
                    filenameTocExport = "";

                    // Every column is a string, so values such as "7,5" keep their comma decimal
                    // when written to the workbook. Year and month columns are filled from ints
                    // that the DataTable converts to text.
                    dtTOConline = new DataTable();
                    dtTOConline.Columns.Add("number", typeof(string));
                    dtTOConline.Columns.Add("code", typeof(string));
                    dtTOConline.Columns.Add("value", typeof(string));
                    dtTOConline.Columns.Add("unit", typeof(string));
                    dtTOConline.Columns.Add("year", typeof(string));
                    dtTOConline.Columns.Add("month", typeof(string));
                    dtTOConline.Columns.Add("yearRef", typeof(string));
                    dtTOConline.Columns.Add("monthRef", typeof(string));

                    // Applies the dropdown's initial selection state from the tree, using helper
                    // logic not shown here.
                    CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                }
                else
                {
                    // On postbacks and callbacks the grid's DataSource is not kept, so it is
                    // rebound from the stored table to keep showing the consulted rows.
                    if (dtTOConline != null)
                    {
                        ASPxGridView1.KeyFieldName = "";
                        ASPxGridView1.Visible = true;
                        ASPxGridView1.DataSource = dtTOConline;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ButtonUploadDocument.Text = Resx.Load;
        }

        /// <summary>
        /// Imports reason definitions from the uploaded template into the reasons table, then
        /// refreshes the cached reason list.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // fullPathTocExport is only set by UploadFile, so an empty value means no template has
            // been uploaded since the first load.
            if (string.IsNullOrEmpty(fullPathTocExport))
            {
                ShowAlertBox(Resources.Localization.Resx.PleaseSelectTheDestinationFile, "Error", "");
                return;
            }

            try
            {
                FileInfo excelFilePath = new FileInfo(fullPathTocExport);
                using (ExcelPackage package = new ExcelPackage(excelFilePath))
                {
                    foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                    {
                        if (worksheet.Name == "items")
                        {
                            int row = 1;

                            // Rows are read from row 1 down and stop at the first empty cell in
                            // column 1, so a blank row ends the list even if more entries follow
                            // it.
                            while (worksheet.Cells[row, 1].Value != null)
                            {
                                string typeCode = Convert.ToString(worksheet.Cells[row, 2].Value);
                                // Only items with type "h" (hours) or "d" (days) become reasons;
                                // other item types are ignored.
                                if (typeCode == "h" || typeCode == "d")
                                {
                                    // Column 1 holds "code - description". For "A1 - Overtime",
                                    // prCode is "A1" and moreInfo is "Overtime". Text after a
                                    // second '-' is dropped, and entries without '-' are skipped.
                                    string[] splitadd = worksheet.Cells[row, 1].Value.ToString().Split(new char[] { '-' });
                                    if (splitadd.Length > 1)
                                    {
                                        string moreInfo = splitadd[1].Trim();
                                        string prCode = splitadd[0].Trim();
                                        DataTable dtReason = TimeTrackLogic.Logic.DbMethods.getReasonsByCode(prCode);

                                        // An existing reason with this code is renamed in place;
                                        // otherwise a new reason is created. Re-importing the same
                                        // template therefore updates names instead of duplicating
                                        // codes.
                                        if (dtReason != null && dtReason.Rows.Count > 0)
                                        {
                                            TimeTrackLogic.Logic.DbMethods.ChangeReasonNameCode(dtReason.Rows[0]["idReasons"].ToString(), moreInfo, prCode);
                                        }
                                        else
                                        {
                                            // The typeCode == "d" argument passes whether the new
                                            // reason is measured in days; the rest are fixed
                                            // defaults for imported reasons.
                                            TimeTrackLogic.Logic.DbMethods.addReasons(moreInfo, "", prCode, "White", "Blue", 0, 0, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, true, false, false, false, false, "White", "Blue", false, false, false, 0, true, "", 0, 0, false, typeCode == "d", "", false, false, false, false, false);
                                        }
                                    }
                                }
                                row++;
                            }

                            // The cached reason list is reloaded with the same rule the logged
                            // user's session uses, either every reason or only those assigned to
                            // the user. This only happens when an "items" sheet was found.
                            if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllReasonsAvailable)
                                TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons = TimeTrackLogic.Logic.DbMethods.getAllReasons();
                            else
                                TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons = TimeTrackLogic.Logic.DbMethods.GetUsersReasons(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
                        }
                    }
                }

                ShowAlertBox(Resources.Localization.Resx.ProcessImportCompleted, "Success", "");
            }
            catch (Exception ex)
            {
                Log.Error("", ex);

                ShowAlertBox(Resources.Localization.Resx.ErrorProcessingInformation, "Error", "");
            }
        }

        /// <summary>
        /// Server-side handler for the upload. The stored name always gets a ".xlsx" extension,
        /// whatever the uploaded file's extension was.
        /// </summary>
        protected void UploadFile(object sender, EventArgs e)
        {
            filenameTocExport = Path.GetFileNameWithoutExtension(FileUploadDocument.FileName) + ".xlsx";
            fullPathTocExport = tempPath + "\\" + filenameTocExport;
            // Uploading a template with the same name again in this visit writes to the same path
            // in tempPath.
            FileUploadDocument.SaveAs(fullPathTocExport);

            Label1.Visible = true;
            ButtonImport.Enabled = true;
            ASPxTextBoxFile.Text = filenameTocExport;
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // Only the order of the dates is checked; equal dates give a one-day period.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // Reset on each consult so the list and dtTOConline reflect only this selection.
            ListEmployeesSelected = new List<string>();

            dtTOConline.Rows.Clear();
            loadData();
            if (dtTOConline.Rows.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = dtTOConline;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Adds rows only for selected nodes whose key is an employee id present in
        /// loggedEmployeeEmployees. Department nodes and employees outside that table are skipped.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // node.Key is placed straight into the DataTable.Select filter between single
                // quotes.
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        /// <summary>
        /// Appends this employee's rows to dtTOConline for the chosen data type. Each of the three
        /// blocks has its own try, so a failure in one is logged and the others still run.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool alsoExtraHours = false;

            DataTable res;
            try
            {
                // Choice "0" sets alsoExtraHours, which makes the condition of each block below
                // true, so all three kinds are collected.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0) { alsoExtraHours = true; }

                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 | alsoExtraHours)
                {
                    // The end date is moved to 23:59:59 of the chosen day so that day is included.
                    // The same bound is used for absences and vacations.
                    res = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (res != null && res.Rows.Count > 0)
                    {
                        int minToExport = 0;
                        try
                        {
                            // Reads an optional per-employee threshold named
                            // "minExtraHoursToExport". If several rows have that name, the last
                            // one wins. A bad value is logged and leaves the threshold at 0.
                            DataTable dtEP = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dtEP != null && dtEP.Rows.Count > 0)
                            {
                                for (int k = 0; k < dtEP.Rows.Count; k++)
                                {
                                    if (dtEP.Rows[k]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minToExport = Convert.ToInt32(dtEP.Rows[k]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex) { Log.Error("", ex); }


                        for (int i = 0; i < res.Rows.Count; i++)
                        {
                            string number = res.Rows[i]["number"].ToString();
                            // The payroll number overrides the internal number unless it is empty
                            // or "0"; the absence and vacation blocks use the same rule.
                            if (res.Rows[i]["rhEmployeeNumber"].ToString() != "" && res.Rows[i]["rhEmployeeNumber"].ToString() != "0")
                            {
                                number = res.Rows[i]["rhEmployeeNumber"].ToString();
                            }
                            DateTime date = Convert.ToDateTime(res.Rows[i]["date"]);

                            // Extra hours are exported only when the first work-resume row for
                            // that day marks them as approved. Days without a resume are skipped.
                            DataTable resWR = TimeTrackLogic.Logic.DbMethods.GetWorkResume(date.Date, date.Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, false, false, false, false);
                            if (resWR != null && resWR.Rows.Count > 0 && Convert.ToBoolean(resWR.Rows[0]["extraHoursAproved"]))
                            {
                                string val = res.Rows[i]["quantity"].ToString();

                                // The threshold is subtracted from each day's quantity. With a
                                // threshold of 2 and a quantity of 3.5, "1.50" is exported; with a
                                // quantity of 2 or less the day is skipped. The "1.50" is
                                // formatted in the current culture.
                                if (minToExport > 0)
                                {
                                    try
                                    {
                                        double extraHours = SharedUtils.GetDouble(res.Rows[i]["quantity"], 0);

                                        if (minToExport > extraHours)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            double hoursToExport = extraHours - minToExport;
                                            if (hoursToExport > 0)
                                            {
                                                val = string.Format("{0:0.00}", hoursToExport);
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error("", ex);
                                    }
                                }

                                dtTOConline.Rows.Add();
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["number"] = number;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["code"] = res.Rows[i]["code"];
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = val;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = "h";
                                // year/month hold the processing period (the current date);
                                // yearRef/monthRef hold the period the hours belong to.
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["year"] = DateTime.Now.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["month"] = DateTime.Now.Month;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["yearRef"] = date.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["monthRef"] = date.Month;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodExtraHours Primavera Soft", ex);
            }

            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 | alsoExtraHours)
                {
                    res = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (res != null && res.Rows.Count > 0)
                    {
                        if (res != null && res.Rows.Count > 0)
                        {
                            for (int i = 0; i < res.Rows.Count; i++)
                            {
                                string number = res.Rows[i]["number"].ToString();
                                if (res.Rows[i]["rhEmployeeNumber"].ToString() != "" && res.Rows[i]["rhEmployeeNumber"].ToString() != "0")
                                {
                                    number = res.Rows[i]["rhEmployeeNumber"].ToString();
                                }
                                DateTime date = Convert.ToDateTime(res.Rows[i]["startDate"]);
                                dtTOConline.Rows.Add();
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["number"] = number;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["code"] = res.Rows[i]["codeReason"];

                                // Converts the absence's hours and minutes to decimal hours: 7 h
                                // 30 min gives 7.5.
                                TimeSpan ts = new TimeSpan(Convert.ToInt32(res.Rows[i]["hours"]), Convert.ToInt32(res.Rows[i]["minutes"]), 0);

                                double hours = ts.TotalHours;
                                hours = Math.Round(hours, 2);

                                string typeUnity = "h";

                                // Reasons exported in days default to 1 day. If the employee has a
                                // schedule on the absence start date, the value becomes the
                                // absence duration divided by that day's minimum work time. For
                                // example, 4 h against a minimum of 08:00 gives 0.5, and an exact
                                // match gives 1.
                                if (Convert.ToBoolean(res.Rows[i]["exportedInDays"]))
                                {
                                    typeUnity = "d";
                                    hours = 1;

                                    DataTable dtES;
                                    bool isFreeDay, isHoliday;
                                    if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(res.Rows[i]["idEmployee"].ToString(), Convert.ToDateTime(res.Rows[i]["startDate"]), out dtES, out isFreeDay, out isHoliday))
                                    {
                                        DateTime minWorkHours = Convert.ToDateTime(dtES.Rows[0]["minWorkHours"]);
                                        if (minWorkHours.Hour == ts.Hours && minWorkHours.Minute == ts.Minutes)
                                        {
                                            hours = 1;
                                        }
                                        else
                                        {
                                            TimeSpan tsminWorkHours = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);
                                            hours = ts.TotalHours / tsminWorkHours.TotalHours;
                                            hours = Math.Round(hours, 2);
                                        }
                                    }
                                }
                                // Any '.' from the current culture's number text becomes ',', so
                                // 7.5 is written as "7,5".
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = hours.ToString().Replace('.', ',');
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = typeUnity;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["year"] = DateTime.Now.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["month"] = DateTime.Now.Month;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["yearRef"] = date.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["monthRef"] = date.Month;
                            }
                        }
                    }
                    res = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }

            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 | alsoExtraHours)
                {
                    res = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                    if (res != null && res.Rows.Count > 0)
                    {
                        for (int i = 0; i < res.Rows.Count; i++)
                        {
                            string number = res.Rows[i]["number"].ToString();
                            if (res.Rows[i]["rhEmployeeNumber"].ToString() != "" && res.Rows[i]["rhEmployeeNumber"].ToString() != "0")
                            {
                                number = res.Rows[i]["rhEmployeeNumber"].ToString();
                            }
                            DateTime startVacationsDate = Convert.ToDateTime(res.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(res.Rows[i]["endDate"]);

                            double totalDays = Convert.ToInt32(res.Rows[i]["numberDays"]);

                            // Vacations starting inside the period are expanded from their own
                            // start day.
                            if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                calcVacationsDaysToExport(number, idEmployee, startVacationsDate, endVacationsDate, res, i);
                                continue;
                            }

                            // Vacations starting before the period but ending inside it have their
                            // start moved forward day by day to the period start. A vacation from
                            // the 3rd with a period starting on the 5th becomes the 5th.
                            if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                {
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }

                                calcVacationsDaysToExport(number, idEmployee, startVacationsDate, endVacationsDate, res, i);
                                continue;
                            }

                            // Vacations that begin before and end after the period are clipped the
                            // same way at the start. calcVacationsDaysToExport stops at the period
                            // end, so only the days in the period are exported.
                            if (ASPxDateEdit1.Date.Date > startVacationsDate.Date && ASPxDateEdit1.Date.Date < endVacationsDate.Date
                                && ASPxDateEdit2.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date > startVacationsDate.Date)
                            {
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                {
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }

                                calcVacationsDaysToExport(number, idEmployee, startVacationsDate, endVacationsDate, res, i);
                            }
                        }
                    }
                    res = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }
        }

        /// <summary>
        /// Writes one row per vacation day from startVacationsDate up to both the period end and
        /// endVacationsDate. resF and i give access to that vacation's numberDays for the half-day
        /// check.
        /// </summary>
        private void calcVacationsDaysToExport(string emplNumber, string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date && startVacationsDate.Date <= endVacationsDate.Date)
            {
                DateTime workHours = new DateTime(2001, 1, 1, 8, 0, 0);
                DataTable dtES;
                bool isFreeDay, isHoliday;
                // Unless the parameter allows vacations without a schedule, days for which
                // HasEmployeeSchedule finds no schedule, such as days off, are skipped and produce
                // no row.
                if (!TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
                {
                    if (!TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out dtES, out isFreeDay, out isHoliday))
                    {
                        startVacationsDate = startVacationsDate.AddDays(1);
                        continue;
                    }
                }

                dtTOConline.Rows.Add();
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["number"] = emplNumber;
                // Every vacation row uses the single vacation code from the system parameters.
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["code"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;

                TimeSpan ts = new TimeSpan(workHours.Hour, workHours.Minute, workHours.Second);
                double h = ts.TotalHours;
                // A full day counts as 8 h. When the current day is the end date and the start
                // hour is non-zero, the value is the time span instead: 09:00 to 13:00 gives 4.
                // Because startVacationsDate keeps its time of day as it advances, this also
                // applies on the last day of a multi-day vacation.
                if (startVacationsDate.Date == endVacationsDate.Date && startVacationsDate.Hour > 0)
                {
                    TimeSpan ts1 = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                    TimeSpan ts2 = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second);
                    TimeSpan result = ts2 - ts1;
                    h = result.TotalHours;
                }
                h = Math.Round(h, 2);

                // A zero span, for example equal start and end times, falls back to a full 8 h
                // day.
                if (h == 0)
                    h = 8;


                if (ASPxCheckBoxVacationsOnDays.Checked)
                {
                    // numberDays is compared as text after '.' becomes ',', so only a half-day
                    // vacation gives "0,5". Every other day is "1".
                    if (resF.Rows[i]["numberDays"].ToString().Replace('.', ',') == "0,5")
                    {
                        dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = "0,5";
                    }
                    else
                    {
                        dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = "1";
                    }
                    dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = "d";
                }
                else
                {
                    dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = h.ToString().Replace('.', ',');
                    dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = "h";
                }
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["year"] = DateTime.Now.Year;
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["month"] = DateTime.Now.Month;
                // The reference period is the day being written, so a vacation that crosses a
                // month boundary produces rows with different monthRef values.
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["yearRef"] = startVacationsDate.Year;
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["monthRef"] = startVacationsDate.Month;
                startVacationsDate = startVacationsDate.AddDays(1);
            }
        }

        protected void ASPxButtonExport_Click(object sender, EventArgs e)
        {
            // The export writes into a copy of the uploaded template, so it needs an upload since
            // the first load.
            if (string.IsNullOrEmpty(fullPathTocExport))
            {
                ShowAlertBox(Resources.Localization.Resx.PleaseSelectTheDestinationFile, "Error", "");
                return;
            }

            BuildExcelFile();
        }

        /// <summary>
        /// Fills a copy of the template with the consulted rows and opens it for download. Each
        /// cell gets the template's own lookup entry text rather than the raw values, so the
        /// payroll workbook's lists recognise it.
        /// </summary>
        private void BuildExcelFile()
        {
            try
            {
                string rootpath = Server.MapPath("~");
                if (!rootpath.EndsWith("\\"))
                {
                    rootpath += "\\";
                }
                // Each export goes into a new random folder under Downloads, so File.Copy does not
                // hit an existing file. If creating the folder fails, Copy throws and the outer
                // catch shows the file-creation error.
                string downloadPath = Utils.RandomString(8);
                string downloadsPath = rootpath + "Downloads\\" + downloadPath;
                string pathUrl = downloadsPath + "\\" + filenameTocExport;

                try
                {
                    System.IO.Directory.CreateDirectory(downloadsPath);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }

                System.IO.File.Copy(fullPathTocExport, pathUrl);
                FileInfo excelFilePath = new FileInfo(pathUrl);

                using (ExcelPackage package = new ExcelPackage(excelFilePath))
                {
                    ExcelWorkbook wb = package.Workbook;

                    List<string> employeesList = new List<string>();

                    List<string> codesList = new List<string>();
                    List<string> yearsList = new List<string>();
                    List<string> monthsList = new List<string>();

                    // Loads column 1 of the lookup sheets by name, from row 1 until the first
                    // empty cell. A sheet that is missing leaves its list empty, and then no row
                    // can match.
                    foreach (ExcelWorksheet worksheet in wb.Worksheets)
                    {
                        if (worksheet.Name == "items")
                        {
                            int row = 1;
                            while (worksheet.Cells[row, 1].Value != null)
                            {
                                codesList.Add(worksheet.Cells[row, 1].Value.ToString());
                                row++;
                            }
                        }
                        else if (worksheet.Name == "employees")
                        {
                            int row = 1;
                            while (worksheet.Cells[row, 1].Value != null)
                            {
                                employeesList.Add(worksheet.Cells[row, 1].Value.ToString());
                                row++;
                            }
                        }
                        else if (worksheet.Name == "years")
                        {
                            int row = 1;
                            while (worksheet.Cells[row, 1].Value != null)
                            {
                                yearsList.Add(worksheet.Cells[row, 1].Value.ToString());
                                row++;
                            }
                        }
                        else if (worksheet.Name == "months")
                        {
                            int row = 1;
                            while (worksheet.Cells[row, 1].Value != null)
                            {
                                monthsList.Add(worksheet.Cells[row, 1].Value.ToString());
                                row++;
                            }
                        }

                    }

                    // Rows are appended to the workbook's first sheet from row 5. The inner loop
                    // moves past rows that already have a value in column 1, so existing entries
                    // are kept.
                    var worksheetFirst = wb.Worksheets.FirstOrDefault();
                    int recorsNewLine = 5;
                    for (int i = 0; i < dtTOConline.Rows.Count; i++)
                    {
                        while (worksheetFirst.Cells[recorsNewLine, 1].Value != null)
                        {
                            recorsNewLine++;
                        }

                        // Employees and codes are matched by the "value -" prefix. Number 42
                        // matches "42 - ..." but not "420 - ...", because of the space and dash.
                        string employeeFound = employeesList.Find(x => x.StartsWith(string.Format("{0} -", dtTOConline.Rows[i]["number"])));
                        string codeFound = codesList.Find(x => x.StartsWith(string.Format("{0} -", dtTOConline.Rows[i]["code"])));
                        // Years are matched by substring, so the first entry containing the year's
                        // text is used.
                        string yearFound = yearsList.Find(x => x.Contains(string.Format("{0}", dtTOConline.Rows[i]["year"])));
                        string yearRFound = yearsList.Find(x => x.Contains(string.Format("{0}", dtTOConline.Rows[i]["yearRef"])));
                        // Months are matched by the month name from Utils.GetMonthFromInt against
                        // lower-cased entries. If it returns null, the empty string is used, and
                        // Contains matches it in the first entry.
                        string monthFound = monthsList.Find(x => x.ToLower().Contains(Utils.GetMonthFromInt(Convert.ToInt32(dtTOConline.Rows[i]["month"])) ?? ""));
                        string monthRFound = monthsList.Find(x => x.ToLower().Contains(Utils.GetMonthFromInt(Convert.ToInt32(dtTOConline.Rows[i]["monthRef"])) ?? ""));

                        // A row is written only when all six lookups succeed. Rows whose employee,
                        // code, year or month is absent from the template are left out without any
                        // message.
                        if (employeeFound != null
                            && codeFound != null
                            && yearFound != null
                            && monthFound != null
                            && yearRFound != null
                            && monthRFound != null
                            )
                        {
                            worksheetFirst.Cells[recorsNewLine, 1].Value = employeeFound;
                            worksheetFirst.Cells[recorsNewLine, 2].Value = codeFound;
                            worksheetFirst.Cells[recorsNewLine, 3].Value = dtTOConline.Rows[i]["value"].ToString();
                            worksheetFirst.Cells[recorsNewLine, 4].Value = dtTOConline.Rows[i]["unit"].ToString();
                            worksheetFirst.Cells[recorsNewLine, 5].Value = yearFound;
                            worksheetFirst.Cells[recorsNewLine, 6].Value = monthFound;
                            worksheetFirst.Cells[recorsNewLine, 7].Value = yearRFound;
                            worksheetFirst.Cells[recorsNewLine, 8].Value = monthRFound;
                            recorsNewLine++;
                        }
                    }
                    package.Save();
                }

                // The browser is asked to open the saved copy in a new tab. The URL mirrors the
                // folder layout used above under the portal's base URL.
                if (File.Exists(pathUrl))
                {
                    string urlWithDownload = TimeTrackLogic.PortalUrl + "Downloads/" + downloadPath + "/" + excelFilePath.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlWithDownload + "','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);

                ShowAlertBox(Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
