/*
 * Imports monthly shift schedules from an uploaded Excel sheet into employee profiles, and
 * produces a blank template workbook in the same layout. Page_Load checks the session and license;
 * on first load it records a view audit, fills the month and year pickers and creates a random
 * temp folder held in tempPath2. UploadFile saves the chosen file there, reads its first sheet
 * into dtExcel2 and previews it in the grid, and Page_Load rebinds that preview on later requests.
 * ButtonImport_Click walks dtExcel2 row by row, resolving each employee, their profile and each
 * day's schedule abbreviation, then writes one month schedule per profile.
 * ASPxButtonExportTemplate_Click builds the template: a number column followed by day columns 1 to
 * 31.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using ExcelDataReader;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// Page class for the Excel schedule import; upload, preview and import are separate requests
    /// linked through dtExcel2 and tempPath2.
    /// </summary>
    public class IntegrationScalesExcel : BasePage
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabelMonth;
        protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
        protected DevExpress.Web.ASPxLabel ASPxLabelYear;
        protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
        protected System.Web.UI.WebControls.Button ButtonUploadDocument;
        protected System.Web.UI.WebControls.FileUpload FileUploadDocument;
        protected System.Web.UI.WebControls.Label Label1;
        /// <summary>
        /// Enabled by UploadFile before it reads the file, and disabled again if reading fails.
        /// </summary>
        protected DevExpress.Web.ASPxButton ButtonImport;
        protected DevExpress.Web.ASPxButton ASPxButtonExportTemplate;
        /// <summary>
        /// Preview grid for the uploaded sheet; UploadFile rebuilds its columns for every file it
        /// reads, one per sheet column.
        /// </summary>
        protected DevExpress.Web.ASPxGridView ASPxGridView1;

        /// <summary>
        /// The session check and the license check both end the request early, so nothing below
        /// them runs for an expired session or an unlicensed non-cloud installation.
        /// </summary>
        protected new void Page_Load(object sender, EventArgs e)
        {

            // A missing TimeTrackLogic counts as an expired session, because every later step goes
            // through it.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Attaches the client-side UploadFile script to the file input's change event, so the
            // upload starts when a file is chosen rather than from a separate button.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";


            
            // Labels are localized before the license check, so the page text is already
            // translated if the warning is shown.
            loadLanguageResources();

            // Cloud installations skip the license check; other installations need the exportation
            // module.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Work that runs once per page visit: the view audit, picker setup and temp folder
            // creation.
            if ((!IsCallback) && (!IsPostBack))
            {
                // The same audit text is built in each of the four supported languages, because
                // addSystemAudit stores every translation.
                string messagePt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "Microsoft excel");
                string messageEn = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "Microsoft excel");
                string messageFr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "Microsoft excel");
                string messageEs = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "Microsoft excel");

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePt, messageEn, messageFr, messageEs, loggedIdUser, "Portal");

                LoadData();
                // Adds a trailing backslash only when missing, so the folder path never gets a
                // doubled separator.
                string tempRoot = Server.MapPath("~");
                if (!tempRoot.EndsWith("\\"))
                    tempRoot += "\\";
                // An 8-character random name keeps uploads from different visits in separate
                // folders under temp.
                tempPath2 = tempRoot + "temp" + "\\" + time.track.logic.Utils.RandomString(8);

                // Directory.CreateDirectory does nothing if the folder already exists; on any
                // other failure the error is only logged, and a later UploadFile save into this
                // folder will fail.
                try//create if not exists
                {
                    Directory.CreateDirectory(tempPath2);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }
            }
            else
            {
                // On callbacks and postbacks the grid is rebound from dtExcel2, so the preview
                // from an earlier upload stays visible.
                if (dtExcel2 != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel2;
                    ASPxGridView1.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            // Must run before any Resx lookup below, or the labels would use the default language.
            setLanguageFromSelect();//you have to use this method otherwise will not use the language selected 

            ASPxLabelMonth.Text = Resx.Month + ":";
            ASPxLabelYear.Text = Resx.Year + ":";
            ButtonUploadDocument.Text = Resx.Load;
            ButtonImport.Text = Resx.Import;
        }

        /// <summary>
        /// Fills the pickers that ButtonImport_Click turns back into a month number and a year.
        /// </summary>
        private void LoadData()
        {
            this.ASPxComboBoxMonth.Items.AddRange(this.TimeTrackLogic.Logic.Parameters.Months);
            // Preselects the current month; in March, for example, Month is 3 and index 2 is
            // selected.
            this.ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
            this.ASPxComboBoxYear.Items.Clear();
            this.ASPxComboBoxYear.Items.AddRange(this.TimeTrackLogic.Logic.Parameters.Years);
            // Index 10 is the default year; ButtonImport_Click maps index 10 back to the current
            // year.
            this.ASPxComboBoxYear.SelectedIndex = 10;
        }

        /// <summary>
        /// Imports dtExcel2 for the chosen month and year, then records an import audit and shows a
        /// success alert once every row has been handled.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {

            // A sheet with only one row has no employee rows, since one row is always used up as
            // the header that locates the day-1 column.
            if (dtExcel2 == null || dtExcel2.Rows.Count <= 1)
            {
                ShowAlertBox(Resx.NoUsersToImportPlease, "Error", "");
                return;
            }

            try
            {
                if (dtExcel2.Rows.Count > 1)
                {
                    // The combo indexes are zero-based, so index 0 is month 1 (January).
                    int month = ASPxComboBoxMonth.SelectedIndex + 1;
                    // Year is the index plus the current year minus 10: index 10 gives the current
                    // year and index 9 the year before.
                    int year = (ASPxComboBoxYear.SelectedIndex) + (DateTime.Now.Year - 10);


                    // firstColumn stays -1 until a header row is found; saveInt carries the
                    // employee number parsed from each row.
                    int firstColumn = -1;
                    int saveInt = -1;

                    Shared.Log.Debug("Proccess excel file");

                    // Rows before the header are ignored, and the header row itself is never
                    // imported, because its pass through the loop only sets firstColumn.
                    for (int r = 0; r < dtExcel2.Rows.Count; r++)
                    {
                        saveInt = -1;
                        // Looks for the first cell in the row that parses to 1. With the exported
                        // template the header cell "1" sits in column 1, so firstColumn becomes 1
                        // and columns 1 to 31 hold days 1 to 31.
                        if(firstColumn == -1)
                        {
                            for (int c = 0; c < dtExcel2.Columns.Count; c++)
                            {
                                if(Int32.TryParse(dtExcel2.Rows[r][c].ToString(), out saveInt))
                                {
                                    if (saveInt == 1)
                                    {
                                        firstColumn = c;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (firstColumn!= -1)
                        {
                            // The employee is identified by column 0. If column 0 is blank, column
                            // 1 is tried, then column 2. A numeric cell is looked up by employee
                            // number; any other text is looked up through the notes field.
                            DataTable dtEmployee = null;
                            if (dtExcel2.Rows[r][0].ToString() == "")
                            {
                                // Column 2 is consulted only when both column 0 and column 1 are
                                // blank.
                                if (dtExcel2.Rows[r][1].ToString()!= "")
                                {
                                    if (Int32.TryParse(dtExcel2.Rows[r][1].ToString(), out saveInt))
                                    {
                                        dtEmployee = this.TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(saveInt, false, false);
                                    }
                                    else
                                    {
                                        // The failed TryParse leaves saveInt at 0, so it is reset
                                        // to -1; the row is skipped unless the notes lookup finds
                                        // an employee and supplies their number.
                                        saveInt = -1;
                                        dtEmployee = this.TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNotes(dtExcel2.Rows[r][1].ToString());
                                        if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                        {
                                            // The number found through notes is kept in saveInt,
                                            // because it is used below for logging and for the
                                            // name of any new profile.
                                            saveInt = Convert.ToInt32(dtEmployee.Rows[0]["number"]);
                                        }
                                    }
                                }
                                else if (dtExcel2.Rows[r][2].ToString() != "")
                                {
                                    if (Int32.TryParse(dtExcel2.Rows[r][2].ToString(), out saveInt))
                                    {
                                        dtEmployee = this.TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(saveInt, false, false);
                                    }
                                    else
                                    {
                                        saveInt = -1;
                                        dtEmployee = this.TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNotes(dtExcel2.Rows[r][2].ToString());
                                        if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                        {
                                            saveInt = Convert.ToInt32(dtEmployee.Rows[0]["number"]);
                                        }
                                    }
                                }
                            }
                            else if (Int32.TryParse(dtExcel2.Rows[r][0].ToString(), out saveInt))
                            {
                                dtEmployee = this.TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(saveInt, false, false);
                            }
                            else
                            {
                                saveInt = -1;
                            }

                            // Rows are processed only when a number was resolved and the employee
                            // lookup returned at least one row; other rows are passed over
                            // silently.
                            if (saveInt != -1)
                            {
                                Shared.Log.Debug("Process number: " + saveInt.ToString());

                                if (dtEmployee !=null && dtEmployee.Rows.Count > 0)
                                {
                                    Shared.Log.Debug("Number found in database");
                                    string employeeId = dtEmployee.Rows[0]["idEmployees"].ToString();
                                    string employeeName = dtEmployee.Rows[0]["name"].ToString();
                                    // Looks up the profile in effect on the first day of the
                                    // import month.
                                    string staffProfileId = this.TimeTrackLogic.Logic.DbMethods.GetEmployeeProfile(employeeId, new DateTime(year, month, 1));

                                    // Either of these values means the employee has no usable
                                    // profile, so a personal profile is created and assigned
                                    // before schedules are written.
                                    if (staffProfileId == Oids.oidProfile || staffProfileId == "-1")
                                    {
                                        Shared.Log.Debug("Profile does not exist. Adding profile!");
                                        // Names with more than two words are cut to first and last
                                        // word, so "Ana Maria Silva Costa" with number 42 gives
                                        // the profile name "42 - Ana Costa".
                                        string[] nomeX = employeeName.Split(' ');
                                        if (nomeX.Length > 2)
                                        {
                                            employeeName = nomeX[0] + " " + nomeX[nomeX.Length - 1];
                                        }
                                        staffProfileId = this.TimeTrackLogic.Logic.DbMethods.addProfile(saveInt.ToString() + " - " + employeeName, "Importação Excel", "Full-Time", "", true, true);
                                        if (staffProfileId != Oids.oidProfile)
                                        {
                                            // Reloads the cached profile list so the new profile
                                            // appears elsewhere in the session.
                                            this.TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles = this.TimeTrackLogic.Logic.DbMethods.getAllProfiles(this.TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
                                            Shared.Log.Debug("Profile added");

                                            int changed = this.TimeTrackLogic.Logic.DbMethods.ChangeEmployeeProfile(employeeId, staffProfileId);
                                            Shared.Log.Debug("Change profile: " + changed.ToString());
                                            // The new profile assignment runs from the first day
                                            // of the import month to 1 January 2100.
                                            this.TimeTrackLogic.Logic.DbMethods.addEmployeeProfile(employeeId, staffProfileId, new DateTime(year, month, 1), new DateTime(2100, 1, 1));
                                            Shared.Log.Debug("add profile to employee");
                                            // A change result of -1 ends the handler with no audit
                                            // and no alert; changes already saved for earlier rows
                                            // are kept.
                                            if (changed == -1)
                                            {
                                                Shared.Log.Debug("Error changing profile");
                                                return;
                                            }

                                        }
                                        else
                                        {
                                            // A failed profile creation also ends the whole import
                                            // at this row, with no alert shown.
                                            Shared.Log.Debug("Error adding profile!");
                                            return;
                                        }
                                    }

                                    // Maps each of the 31 day columns, by column index, to a
                                    // schedule id; every entry is replaced in the next loop before
                                    // it is read.
                                    Hashtable htFaltas = new Hashtable();

                                    for (int i = firstColumn; i < firstColumn + 31; i++)
                                    {
                                        htFaltas.Add(i, 1);//fica a 1, pois meses tem diferentes dias
                                    }
                                    for (int i = firstColumn; i < firstColumn + 31; i++)
                                    {
                                        try
                                        {
                                            // If the sheet has fewer than firstColumn + 31
                                            // columns, the missing days get the default schedule
                                            // id.
                                            if (dtExcel2.Columns.Count > i)
                                            {
                                                string scheduleAbbreviation = dtExcel2.Rows[r][i].ToString();
                                                // Blank cells and unknown abbreviations keep the
                                                // default schedule id Oids.oidSchedules.
                                                string idSchedule = Oids.oidSchedules;
                                                if (scheduleAbbreviation != "")
                                                {
                                                    DataTable dtSchedule = this.TimeTrackLogic.Logic.DbMethods.GetScheduleByAbbreviation(scheduleAbbreviation);
                                                    if (dtSchedule != null && dtSchedule.Rows.Count > 0)
                                                    {
                                                        idSchedule = dtSchedule.Rows[0]["idSchedules"].ToString();
                                                    }
                                                }
                                                htFaltas[i] = idSchedule;
                                            }
                                            else
                                            {
                                                htFaltas[i] = Oids.oidSchedules;
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure while reading one day is logged, that day
                                            // falls back to the default schedule, and the rest of
                                            // the row continues.
                                            Shared.Log.Error("", ex);
                                            htFaltas[i] = Oids.oidSchedules;
                                        }
                                    }

                                    // "0" means no month schedule exists yet; an existing one
                                    // replaces it below, which keeps the insert branch from
                                    // running.
                                    string profileMonthScheduleID = "0";
                                    // At most one month schedule is linked per profile, month and
                                    // year; only the first returned row is used.
                                    DataTable dtProfileMonthSchedules = this.TimeTrackLogic.Logic.DbMethods.getProfileMonthSchedules(staffProfileId, month, year);
                                    if (dtProfileMonthSchedules != null && dtProfileMonthSchedules.Rows.Count != 0)
                                    {

                                        profileMonthScheduleID = dtProfileMonthSchedules.Rows[0]["idMonthSchedules"].ToString();
                                        Shared.Log.Debug("Update monthschedule: " + profileMonthScheduleID);
                                        // Overwrites all 31 days of the existing schedule, so days
                                        // past the month's length are stored as well.
                                        this.TimeTrackLogic.Logic.DbMethods.updateMonthSchedules(
                                            profileMonthScheduleID
                                            , htFaltas[firstColumn].ToString(), htFaltas[firstColumn + 1].ToString(), htFaltas[firstColumn + 2].ToString()
                                            , htFaltas[firstColumn + 3].ToString(), htFaltas[firstColumn + 4].ToString(), htFaltas[firstColumn + 5].ToString()
                                            , htFaltas[firstColumn + 6].ToString(), htFaltas[firstColumn + 7].ToString(), htFaltas[firstColumn + 8].ToString()
                                            , htFaltas[firstColumn + 9].ToString(), htFaltas[firstColumn + 10].ToString(), htFaltas[firstColumn + 11].ToString()
                                            , htFaltas[firstColumn + 12].ToString(), htFaltas[firstColumn + 13].ToString(), htFaltas[firstColumn + 14].ToString()
                                            , htFaltas[firstColumn + 15].ToString(), htFaltas[firstColumn + 16].ToString(), htFaltas[firstColumn + 17].ToString()
                                            , htFaltas[firstColumn + 18].ToString(), htFaltas[firstColumn + 19].ToString(), htFaltas[firstColumn + 20].ToString()
                                            , htFaltas[firstColumn + 21].ToString(), htFaltas[firstColumn + 22].ToString(), htFaltas[firstColumn + 23].ToString()
                                            , htFaltas[firstColumn + 24].ToString(), htFaltas[firstColumn + 25].ToString(), htFaltas[firstColumn + 26].ToString()
                                            , htFaltas[firstColumn + 27].ToString(), htFaltas[firstColumn + 28].ToString(), htFaltas[firstColumn + 29].ToString(),
                                            htFaltas[firstColumn + 30].ToString()
                                        );
                                    }
                                    // No existing schedule was found, so a new one is inserted and
                                    // then linked to the profile for this month and year.
                                    if (profileMonthScheduleID == "0")
                                    {
                                        Shared.Log.Debug("Add monthschedule");
                                        profileMonthScheduleID = this.TimeTrackLogic.Logic.DbMethods.addMonthSchedules(
                                             htFaltas[firstColumn].ToString(), htFaltas[firstColumn + 1].ToString(), htFaltas[firstColumn + 2].ToString()
                                            , htFaltas[firstColumn + 3].ToString(), htFaltas[firstColumn + 4].ToString(), htFaltas[firstColumn + 5].ToString()
                                            , htFaltas[firstColumn + 6].ToString(), htFaltas[firstColumn + 7].ToString(), htFaltas[firstColumn + 8].ToString()
                                            , htFaltas[firstColumn + 9].ToString(), htFaltas[firstColumn + 10].ToString(), htFaltas[firstColumn + 11].ToString()
                                            , htFaltas[firstColumn + 12].ToString(), htFaltas[firstColumn + 13].ToString(), htFaltas[firstColumn + 14].ToString()
                                            , htFaltas[firstColumn + 15].ToString(), htFaltas[firstColumn + 16].ToString(), htFaltas[firstColumn + 17].ToString()
                                            , htFaltas[firstColumn + 18].ToString(), htFaltas[firstColumn + 19].ToString(), htFaltas[firstColumn + 20].ToString()
                                            , htFaltas[firstColumn + 21].ToString(), htFaltas[firstColumn + 22].ToString(), htFaltas[firstColumn + 23].ToString()
                                            , htFaltas[firstColumn + 24].ToString(), htFaltas[firstColumn + 25].ToString(), htFaltas[firstColumn + 26].ToString()
                                            , htFaltas[firstColumn + 27].ToString(), htFaltas[firstColumn + 28].ToString(), htFaltas[firstColumn + 29].ToString(),
                                            htFaltas[firstColumn + 30].ToString());

                                        // A "-1" id means the insert failed; the handler ends
                                        // without linking and without any alert.
                                        if (profileMonthScheduleID == "-1")
                                        {
                                            return;
                                        }

                                        // The link call returns 0 on success; any other value ends
                                        // the import at this row.
                                        if (this.TimeTrackLogic.Logic.DbMethods.addProfileMonthSchedule(year, month, staffProfileId, profileMonthScheduleID) != 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs only after every row has gone through the loop without an early return.
                    string messagePt = string.Format(time.track.logic.Shared.Rm_GetString("ImportScalesIntegration", "PT"), "Microsoft Excel");
                    string messageEn = string.Format(time.track.logic.Shared.Rm_GetString("ImportScalesIntegration", "EN"), "Microsoft Excel");
                    string messageFr = string.Format(time.track.logic.Shared.Rm_GetString("ImportScalesIntegration", "FR"), "Microsoft Excel");
                    string messageEs = string.Format(time.track.logic.Shared.Rm_GetString("ImportScalesIntegration", "ES"), "Microsoft Excel");

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePt, messageEn, messageFr, messageEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    ShowAlertBox(Resx.ProcessImportCompleted, "Success", "");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the loop ends the import at that point; earlier rows are not
                // rolled back here.
                Shared.Log.Error("Error import users from excel", ex);
                ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
            }


        } 

        /// <summary>
        /// Handles the upload: stores the file in this visit's temp folder and loads its first
        /// worksheet into dtExcel2 for preview and import.
        /// </summary>
        protected void UploadFile(Object sender, EventArgs e)
        {
            // Path.GetFileName drops any directory part of the client-supplied name, so the file
            // lands directly in tempPath2.
            string fileName = Path.GetFileName(FileUploadDocument.FileName);
            string filePath = tempPath2 + "\\" + fileName;
            // Any extension starting with ".xls" counts, so .xls, .xlsx and .xlsm files are all
            // read; other files are neither saved nor read.
            bool isExcelFile = Path.GetExtension(fileName).StartsWith(".xls", StringComparison.OrdinalIgnoreCase);
            if (isExcelFile)
            {
                FileUploadDocument.SaveAs(filePath);
            }
            this.Label1.Visible = true;

            try
            {
                ButtonImport.Enabled = true;
                Shared.Log.Debug("Process file: " + fileName);
                //**** open excel
                if (isExcelFile)
                {
                    using (var stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite))
                    {
                        // ExcelReaderFactory.CreateReader picks the binary or OpenXML reader from
                        // the stream content.
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // AsDataSet is called without a header option, so the sheet's first
                            // row comes in as ordinary data; ButtonImport_Click depends on this to
                            // find the day-1 header cell.
                            var result = reader.AsDataSet();

                            // Only the first worksheet is used; a workbook with no sheets leaves
                            // dtExcel2 and the grid unchanged.
                            if (result.Tables.Count > 0)
                            {
                                dtExcel2 = result.Tables[0];

                                // Columns are cleared and rebuilt so the grid matches the width of
                                // each new file.
                                ASPxGridView1.Columns.Clear();
                                for (int i = 0; i < dtExcel2.Columns.Count; i++)
                                {
                                    DevExpress.Web.GridViewDataColumn colDia = new DevExpress.Web.GridViewDataColumn();
                                    colDia.Caption = "Coluna " + i.ToString();
                                    // Field names are built from the column index, matching how
                                    // the grid binds to the columns of dtExcel2.
                                    colDia.FieldName = "Column" + i.ToString();
                                    colDia.Visible = true;
                                    DevExpress.Web.GridViewDataColumn CD = colDia;
                                    ASPxGridView1.Columns.Add(CD);
                                }

                                ASPxGridView1.Visible = true;
                                ASPxGridView1.DataSource = dtExcel2;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On a read failure the page returns to its no-data state: dtExcel2 is cleared,
                // the import button is disabled and the grid is hidden.
                Shared.Log.Error("Error open: " + ex.Message, ex);
                dtExcel2 = null;
                ButtonImport.Enabled = false;
                ASPxGridView1.Visible = false;
            }
        }

        /// <summary>
        /// Writes a template workbook under Downloads\Excel in the site root and opens it in a new
        /// browser window.
        /// </summary>
        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string tempRoot = Server.MapPath("~");
                if (!tempRoot.EndsWith("\\"))
                    tempRoot += "\\";

                string tempPath = tempRoot + "Downloads";
                tempPath += "\\" + "Excel";
                // File name is the localized Schedules word plus a yyyy-MM-dd_HHmmss timestamp, so
                // exports made in different seconds do not overwrite each other.
                string fullFileName = tempPath + "\\" + Resx.Schedules + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + fullFileName);

                using (XLWorkbook wb = new XLWorkbook())
                {

                // Column 0 is the employee number and columns "1" to "31" are the days;
                // ButtonImport_Click reads a sheet in this layout with firstColumn = 1.
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add(Resx.Number, typeof(int));
                dtTemp.Columns.Add("1", typeof(string));
                dtTemp.Columns.Add("2", typeof(string));
                dtTemp.Columns.Add("3", typeof(string));
                dtTemp.Columns.Add("4", typeof(string));
                dtTemp.Columns.Add("5", typeof(string));
                dtTemp.Columns.Add("6", typeof(string));
                dtTemp.Columns.Add("7", typeof(string));
                dtTemp.Columns.Add("8", typeof(string));
                dtTemp.Columns.Add("9", typeof(string));
                dtTemp.Columns.Add("10", typeof(string));
                dtTemp.Columns.Add("11", typeof(string));
                dtTemp.Columns.Add("12", typeof(string));
                dtTemp.Columns.Add("13", typeof(string));
                dtTemp.Columns.Add("14", typeof(string));
                dtTemp.Columns.Add("15", typeof(string));
                dtTemp.Columns.Add("16", typeof(string));
                dtTemp.Columns.Add("17", typeof(string));
                dtTemp.Columns.Add("18", typeof(string));
                dtTemp.Columns.Add("19", typeof(string));
                dtTemp.Columns.Add("20", typeof(string));
                dtTemp.Columns.Add("21", typeof(string));
                dtTemp.Columns.Add("22", typeof(string));
                dtTemp.Columns.Add("23", typeof(string));
                dtTemp.Columns.Add("24", typeof(string));
                dtTemp.Columns.Add("25", typeof(string));
                dtTemp.Columns.Add("26", typeof(string));
                dtTemp.Columns.Add("27", typeof(string));
                dtTemp.Columns.Add("28", typeof(string));
                dtTemp.Columns.Add("29", typeof(string));
                dtTemp.Columns.Add("30", typeof(string));
                dtTemp.Columns.Add("31", typeof(string));

                // ClosedXML writes the column names as the header row, so the header cell "1" is
                // what the import scan uses to locate day 1.
                wb.Worksheets.Add(dtTemp, Resx.Employees);



                // Widens each column to fit its header text.
                wb.Worksheet(1).Columns().AdjustToContents();

                // This write assumes the Downloads\Excel folder already exists under the site
                // root; a failure is logged and shown to the user, and no window is opened.
                wb.SaveAs(fullFileName);
                }

                // The window is opened only when the file is actually on disk.
                System.IO.FileInfo finfo = new System.IO.FileInfo(fullFileName);
                if (finfo.Exists)
                {
                    // The download URL mirrors the disk path under the portal's base URL.
                    string target = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + finfo.Name;

                    // A startup script is used because the file is opened in the browser after the
                    // postback completes, not sent in this response.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + target + "','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
