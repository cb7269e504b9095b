/*
 * Imports time movements from an Excel sheet and offers an empty template to fill in. The first
 * full load records an audit entry, fills the month and year combos and creates a random temp
 * folder in tempPath2. An upload saves an .xls-type file to that folder, reads its first sheet
 * into dtExcel and shows it in the grid. Import then walks dtExcel row by row, resolving the
 * employee, date, lock state, task and movement type before adding each movement, and reports
 * failed rows by kind. Uploading depends on tempPath2 from the first load, and importing depends
 * on dtExcel from an upload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using ClosedXML.Excel;
using DevExpress.Web;
using ExcelDataReader;
using time.track.logic;

namespace time.track_portal.ImportExport
{
    public partial class IntegrationMovementsExcel : BasePage
    {
        /// <summary>
        /// Runs on every request. The session check, upload hook, captions and licence check come
        /// before the split between first load and postback, so the licence check can stop either
        /// kind of request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Checked first, because every later step uses TimeTrackLogic; the return leaves all
            // controls untouched for the redirect.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Sets the file input's client change event to call a script function named UploadFile
            // with the input element.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";
            // Captions are set on every request, before the licence check can return early.
            loadLanguageResources();

            // A missing licence shows a warning that points to HomeUrl, and the return skips the
            // audit, combos and temp folder.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Callbacks are excluded as well as postbacks, so the audit entry, combo items and
            // temp folder are each created once per page load.
            if (!IsCallback && !IsPostBack)
            {
                // Each audit text is the "ViewPage" resource in one of four languages, with
                // "Microsoft excel" filled into its placeholder.
                String Pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "Microsoft excel");
                String En = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "Microsoft excel");
                String Fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "Microsoft excel");
                String Es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "Microsoft excel");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Pt, En, Fr, Es, loggedIdUser, "Portal");

                // Combos are filled only here; the month combo is not cleared before items are
                // added.
                LoadData();

                // MapPath may or may not end in a backslash, so one is added to keep "temp\\" from
                // joining onto the folder name.
                String pathDocDownloadEN = Server.MapPath("~");
                if (!pathDocDownloadEN.EndsWith("\\")) pathDocDownloadEN += "\\";
                // A random folder per first load keeps uploads from different page loads apart.
                tempPath2 = pathDocDownloadEN + "temp\\" + time.track.logic.Utils.RandomString(8);

                // A failed create is only logged; tempPath2 keeps its value, so a later SaveAs
                // into it fails inside UploadFile's try and shows the error alert there.
                try
                {
                    Directory.CreateDirectory(tempPath2);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }
            }
            else
            {
                // The stored sheet is rebound on postbacks so the grid persists across requests.
                if (dtExcel != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the language first, so the month, year, load and import captions below come from
        /// the chosen language's resources.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelMonth.Text = time.track.logic.Resources.Localization.Resx.Month + ":";
            ASPxLabelYear.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
            ButtonUploadDocument.Text = time.track.logic.Resources.Localization.Resx.Load;
            ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Import;
        }

        /// <summary>
        /// Fills the month and year combos from the lists in Parameters and preselects the current
        /// month and a fixed year position.
        /// </summary>
        private void LoadData()
        {
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // Month is zero-based in the combo, so January selects index 0.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
            // The year combo is cleared before it is filled; the month combo above is not.
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // Index 10 is a fixed position in the year list.
            ASPxComboBoxYear.SelectedIndex = 10;

        }

        /// <summary>
        /// Checks each sheet row against the employee, date, lock, task and movement-type rules and
        /// adds one movement for each row that passes. Rows that fail go into one of six lists, and
        /// the lists are reported at the end.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // dtExcel is null before any upload or after a failed read. Because row 0 is taken as
            // the header, a sheet with a header and one data row has 2 rows and passes this check.
            if (dtExcel == null || dtExcel.Rows.Count <= 1)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NoUsersToImportPlease, "Error");
                return;
            }

            try
            {
                time.track.utils.Shared.Log.Debug("Proccess excel file");

                // Each list holds zero-based row indexes. Every row ends in at most one list,
                // because each branch below closes with a single outcome.
                List<int> rowsInvalidNumber = new List<int>();
                List<int> rowsNumberNotFoundEmployee = new List<int>();
                List<int> rowsNumberNotFoundTask = new List<int>();
                List<int> rowsDateInvalid = new List<int>();
                List<int> rowsMovementTypeNotFound = new List<int>();
                List<int> rowsAddMovementError = new List<int>();

                // Unlike the reasons import, this loop starts at row 0; a header row is skipped
                // only because its employee-number cell fails to parse and row 0 is exempt from
                // the invalid-number list.
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {
                    // TryParse rejects blanks, decimals such as "12.5" and values beyond int
                    // range, and all of these land in the invalid-number branch.
                    int empNumber;

                    // Column 1 must be an integer employee number; columns 0, 2 and 3 are task
                    // code, date-time and movement type.
                    if (int.TryParse(dtExcel.Rows[i][1].ToString(), out empNumber))
                    {
                        // Null and an empty table are both treated as not found; only the first
                        // returned employee is used.
                        DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(empNumber, false, false);

                        if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                        {
                            // Cells are read as text whatever their Excel type, so a numeric task
                            // cell such as 5 arrives as "5".
                            string nTarefa = dtExcel.Rows[i][0].ToString();
                            string sData = dtExcel.Rows[i][2].ToString();
                            string mType = dtExcel.Rows[i][3].ToString();

                            DateTime date;

                            // DateTime.TryParse uses the current culture, so the same text can
                            // parse differently depending on the thread's language setting.
                            if (DateTime.TryParse(sData, out date))
                            {
                                // Compared below as a string with loggedIdEmployees to decide
                                // whether the employee-only lock applies.
                                string idEmployee = dtEmployee.Rows[0]["idEmployees"].ToString();

                                // A locked day is skipped for everyone; a day locked only to
                                // employees blocks just the logged-in employee's own rows. Skipped
                                // rows are not added to any error list, so the final summary can
                                // still report success.
                                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) ||
                                    (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                                {
                                    // This alert repeats once per locked row.
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                                    continue;
                                }

                                // The task is looked up even for the reserved codes 0 to 10, which
                                // are accepted without a match.
                                DataTable dtTask = TimeTrackLogic.Logic.DbMethods.getTaskManagementByCode(nTarefa);

                                // Codes "0" to "10" are compared as exact strings, so "05" or " 1"
                                // do not count as reserved and must exist as a task.
                                if (nTarefa == "0" ||
                                    nTarefa == "1" ||
                                    nTarefa == "2" ||
                                    nTarefa == "3" ||
                                    nTarefa == "4" ||
                                    nTarefa == "5" ||
                                    nTarefa == "6" ||
                                    nTarefa == "7" ||
                                    nTarefa == "8" ||
                                    nTarefa == "9" ||
                                    nTarefa == "10" ||
                                    (dtTask != null && dtTask.Rows.Count > 0))
                                {
                                    // An empty id means the movement type could not be mapped for
                                    // this kind of task.
                                    string idMTEntrance = "";

                                    // This check runs again to choose the mapping. A reserved code
                                    // uses the work/break types even when a task with that code
                                    // also exists.
                                    if (nTarefa == "0" ||
                                        nTarefa == "1" ||
                                        nTarefa == "2" ||
                                        nTarefa == "3" ||
                                        nTarefa == "4" ||
                                        nTarefa == "5" ||
                                        nTarefa == "6" ||
                                        nTarefa == "7" ||
                                        nTarefa == "8" ||
                                        nTarefa == "9" ||
                                        nTarefa == "10")
                                    {
                                        // Reserved task codes accept movement types "0" to "3";
                                        // any other value leaves the id empty and the row is
                                        // reported as an invalid movement type.
                                        idMTEntrance = mType == "0" ? Oids.oidMovimentsTypeEntryWork :
                                        mType == "1" ? Oids.oidMovimentsTypeExitWork :
                                        mType == "2" ? Oids.oidMovimentsTypeEntryAfterBreak :
                                        mType == "3" ? Oids.oidMovimentsTypeExitForBreak : "";
                                    }
                                    else
                                    {
                                        // Ordinary tasks accept only movement types "0" and "1".
                                        idMTEntrance = mType == "0" ? Oids.oidMovimentsTypeTaskStart :
                                        mType == "1" ? Oids.oidMovimentsTypeTaskStop : "";
                                    }

                                    // Example: task "7" with type "2" maps to entry after break.
                                    // Task "7" with type "4" stays empty and goes to the invalid
                                    // movement type list.
                                    if (idMTEntrance != "")
                                    {
                                        // A return value of "-1" marks a failed insert; any other
                                        // value counts as success.
                                        if (TimeTrackLogic.Logic.DbMethods.addMoviment(date, dtEmployee.Rows[0]["idEmployees"].ToString(),
                                            idMTEntrance, Oids.oidDevices, "", TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser,
                                            "Importação de movimento através do excel de tarefas", nTarefa,
                                            "", "", true, true, false, true, 0,
                                            true, "") == "-1")
                                        {
                                            // Row numbers logged and reported are zero-based
                                            // DataTable indexes, so the first data row below a
                                            // header shows as 1.
                                            time.track.utils.Shared.Log.Debug($"Error add movement, row: {i}");
                                            rowsAddMovementError.Add(i);
                                        }
                                    }
                                    else
                                    {
                                        time.track.utils.Shared.Log.Debug($"Movement type with code {mType}, not found, row: {i}");
                                        rowsMovementTypeNotFound.Add(i);
                                    }
                                }
                                else
                                {
                                    time.track.utils.Shared.Log.Debug($"Task with code {nTarefa}, not found, row: {i}");
                                    rowsNumberNotFoundTask.Add(i);
                                }

                            }
                            else
                            {
                                time.track.utils.Shared.Log.Debug($"Cannot parse date {sData}, row: {i}");
                                rowsDateInvalid.Add(i);
                            }

                        }
                        else
                        {
                            // Reached when the number parses but no employee matches it, such as a
                            // departed or mistyped number.
                            time.track.utils.Shared.Log.Debug($"Employee with number {empNumber}, not found, row: {i}");
                            rowsNumberNotFoundEmployee.Add(i);
                        }
                    }
                    else if (i != 0)
                    {
                        // Row 0 is excluded here so that a header row falls through silently; a
                        // bad number in any other row is recorded.
                        time.track.utils.Shared.Log.Debug($"Number of employee not valid: {dtExcel.Rows[i][1]}, row: {i}");
                        rowsInvalidNumber.Add(i);
                    }
                }

                // Success is shown only when every error list is empty; otherwise one info alert
                // is followed by one alert per non-empty list.
                if (rowsInvalidNumber.Count == 0 && rowsNumberNotFoundEmployee.Count == 0 && rowsNumberNotFoundTask.Count == 0 &&
                    rowsDateInvalid.Count == 0 && rowsMovementTypeNotFound.Count == 0 && rowsAddMovementError.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ProcessImportCompleted, "Success");
                }
                else
                {
                    // This alert and the per-list alerts below use fixed Portuguese text, not
                    // resource lookups.
                    ShowAlertBox("Processo concluído, no entanto foram encontrados os seguintes erros", "Info");

                    if (rowsInvalidNumber.Count > 0)
                    {
                        // Example: bad numbers in rows 2 and 5 show "Linhas com número inválido:
                        // 2, 5".
                        ShowAlertBox("Linhas com número inválido: " + string.Join(", ", rowsInvalidNumber), "Error");
                    }

                    if (rowsNumberNotFoundEmployee.Count > 0)
                    {
                        ShowAlertBox("Linhas com funcionário não encontrado: " + string.Join(", ", rowsNumberNotFoundEmployee), "Error");
                    }

                    if (rowsNumberNotFoundTask.Count > 0)
                    {
                        ShowAlertBox("Linhas com tarefa não encontrada: " + string.Join(", ", rowsNumberNotFoundTask), "Error");
                    }

                    if (rowsDateInvalid.Count > 0)
                    {
                        ShowAlertBox("Linhas com data inválida " + string.Join(", ", rowsDateInvalid), "Error");
                    }

                    if (rowsMovementTypeNotFound.Count > 0)
                    {
                        ShowAlertBox("Linhas com tipo de movimento inválido: " + string.Join(", ", rowsMovementTypeNotFound), "Error");
                    }

                    if (rowsAddMovementError.Count > 0)
                    {
                        ShowAlertBox("Linhas com erro ao adicionar movimento: " + string.Join(", ", rowsAddMovementError), "Error");
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception ends the loop early. Nothing here undoes movements already added
                // for earlier rows, and the per-row summary is not shown.
                time.track.utils.Shared.Log.Error("Error import movements from excel", ex);
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurredImportProcessMakeSure, "Error");
            }
        }

        /// <summary>
        /// Saves the chosen file into the temp folder, reads its first sheet into dtExcel and
        /// rebuilds the grid columns to match. A failed read clears dtExcel and disables Import.
        /// </summary>
        protected void UploadFile(object sender, EventArgs e)
        {
            // GetFileName keeps only the final name, dropping any client-side folder path.
            string fileName = Path.GetFileName(FileUploadDocument.FileName);
            // Case-insensitive prefix match accepts .xls and .xlsx; other files are neither saved nor read,
            // though Import is still enabled.
            bool isExcelFile = Path.GetExtension(fileName).StartsWith(".xls", StringComparison.OrdinalIgnoreCase);
            // Uses the folder created on first load; two uploads with the same name write to the
            // same path.
            string filePath = tempPath2 + "\\" + fileName;
            // The label is shown whatever the outcome of the read below.
            Label1.Visible = true;

            try
            {
                // Import is enabled before the read, and the catch below disables it again if the
                // read fails.
                ButtonImport.Enabled = true;
                time.track.utils.Shared.Log.Debug("Process file: " + fileName);
                if (isExcelFile)
                {
                    // Saving happens inside the try here, so a missing folder or write error
                    // reaches the catch.
                    FileUploadDocument.SaveAs(filePath);
                }

                if (isExcelFile)
                {
                    // AsDataSet names columns Column0, Column1, ..., which the grid field names
                    // below must match.
                    using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // AsDataSet without configuration does not take the first row as a
                            // header, so a header line arrives as data row 0; this is why Import
                            // treats row 0 specially.
                            DataSet result = reader.AsDataSet();

                            // Only the first sheet is used. With no sheets, dtExcel and the grid
                            // keep what an earlier upload left.
                            if (result.Tables.Count > 0)
                            {
                                dtExcel = result.Tables[0];
                                // Columns are rebuilt on each upload, so the grid shape follows
                                // the sheet's column count.
                                ASPxGridView1.Columns.Clear();

                                // Example: a four-column sheet gives fields Column0 to Column3
                                // with captions "Coluna 0" to "Coluna 3".
                                for (int i = 0; i < dtExcel.Columns.Count; i++)
                                {
                                    GridViewDataColumn column = new GridViewDataColumn();
                                    column.Caption = "Coluna " + i.ToString();
                                    column.FieldName = "Column" + i.ToString();
                                    column.Visible = true;
                                    ASPxGridView1.Columns.Add(column);
                                }

                                ASPxGridView1.Visible = true;
                                ASPxGridView1.DataSource = dtExcel;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing dtExcel makes a later Import stop at its empty-data check instead of
                // using stale rows.
                time.track.utils.Shared.Log.Error("Error open: " + ex.Message, ex);
                dtExcel = null;
                ButtonImport.Enabled = false;
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurredImportProcessMakeSure, "Error");
            }
        }

        /// <summary>
        /// Builds an empty workbook with the four import columns, saves it under Downloads\Excel
        /// and opens it in a new browser window.
        /// </summary>
        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // A trailing backslash is ensured before the Downloads path is appended.
                String pathRoot = Server.MapPath("~");
                if (!pathRoot.EndsWith("\\")) pathRoot += "\\";
                String pathExcel = pathRoot + "Downloads\\Excel";
                // The name is the Movements resource text, an underscore, then the current time as
                // year-month-day_hourminutesecond, with .xlsx appended.
                String fileName = pathExcel + "\\" + time.track.logic.Resources.Localization.Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                // The using block disposes the workbook after SaveAs has written the file.
                using (XLWorkbook workbook = new XLWorkbook())
                {
                DataTable dtTemplate = new DataTable();
                // Template columns follow the read order of the import: task code, employee
                // number, date-time, in/out type.
                dtTemplate.Columns.Add("Código da tarefa", typeof(int));
                // Column types only shape the empty template, because the import reads every cell
                // through ToString.
                dtTemplate.Columns.Add("Nº Funcionário", typeof(string));
                dtTemplate.Columns.Add("Data - Hora", typeof(string));
                dtTemplate.Columns.Add("Entrada/Saída", typeof(string));
                // ClosedXML writes the column names as the sheet's first row; on import that row
                // becomes row 0, whose employee-number cell fails to parse and is skipped.
                workbook.Worksheets.Add(dtTemplate, time.track.logic.Resources.Localization.Resx.Movements);
                // Column widths are fitted to the header text, since the table has no data rows.
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(fileName);
                }

                // The window is opened only if the file is on disk after saving.
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    String url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    // The fixed key "OpenWindow" registers the script once for this page type per
                    // response.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with an empty message and no alert, so a failed export
                // gives the user no visible response.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
