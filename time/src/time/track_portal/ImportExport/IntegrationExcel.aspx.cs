/*
 * Moves employee records between the database and Excel workbooks from a portal page. UploadFile
 * reads the first sheet of an uploaded workbook into dtExcel, gives every row a random key in an
 * appended "id" column and shows the rows in ASPxGridView1 for selection. Page_Load binds that
 * table again on every postback, so the grid's rows and selection can still be read when the
 * import button is pressed. ButtonImport_Click walks the selected grid rows and reads each cell by
 * its column position, then inserts new employees or fills in existing ones, depending on two
 * check boxes and after the licence limits pass. The two export handlers write the same 47-column
 * layout: empty as a template, or filled from the database. An exported file can therefore be
 * edited and imported back with its columns in the positions the import expects.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows;
using time.track.logic;
using time.track.utils;
using ClosedXML.Excel;
using QRCoder;
using DevExpress.Web;
using static QRCoder.QRCodeGenerator;
using time.track.logic.Resources.Localization;
using System.Security.Policy;
using Shared = time.track.utils.Shared;
using time.track.utils.Shared;
using ExcelDataReader;

namespace time.track_portal.ImportExport
{
    public partial class IntegrationExcel : BasePage
    {
        /// <summary>
        /// Runs on every request, including postbacks and callbacks. The session and licence guards
        /// come first, and each ends the method early. The first-load branch does the one-off work:
        /// audit, access log and creating the temporary upload folder. Every later request instead
        /// binds dtExcel to the grid again, which the import handler needs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic means none of the per-user state used
            // below can be trusted to exist. The user is sent to the login page with the current
            // path, so the login can return here.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Wires the server-side file input to a client-side script function, so choosing a
            // file starts the upload without a separate button press.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";

            // Runs before the licence check, so the upload and import buttons get their localized
            // captions even when the page stops at the licence alert.
            loadLanguageResources();

            // Cloud installations skip the module check. On-premise ones need ModuleExportation in
            // their licence. Without it the user gets a warning that redirects to HomeUrl, and
            // nothing else on the page is set up for this request.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // True only on the first plain GET of the page. Postbacks from the upload, import and
            // export controls, and DevExpress callbacks, take the else branch instead.
            if (!IsCallback && !IsPostBack)
            {
                //#AUDIT
                string auditDataPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "Microsoft Excel");
                // The same audit text is built in each of the four supported languages from one
                // resource key, with the page name filled into the format placeholder. The audit
                // entry stores all four versions side by side.
                string auditDataEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "Microsoft Excel");
                string auditDataFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "Microsoft Excel");
                string auditDataES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "Microsoft Excel");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditDataPT, auditDataEN, auditDataFR, auditDataES, loggedIdUser, "Portal");

                // Records this page visit against the logged-in user and account, separately from
                // the audit entry above.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Server.MapPath may or may not end with a backslash. One is appended only when
                // missing, so the concatenation below never produces a doubled or missing
                // separator.
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith("\\"))
                {
                    serverPath += "\\";
                }
                // Each first load gets its own folder. For example, a site root mapped to ...\site
                // becomes ...\site\temp\ followed by 8 random characters. UploadFile later saves
                // the uploaded workbook into this folder, so tempPath must keep its value across
                // the postbacks that follow.
                tempPath = serverPath + @"temp\" + Utils.RandomString(8);

                // A failure to create the folder is only logged. The page still renders, and the
                // problem shows up only when a file is saved into tempPath.
                try
                {
                    System.IO.Directory.CreateDirectory(tempPath);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }
            }
            else
            {
                // ButtonImport_Click reads rows through ASPxGridView1.GetDataRow, which needs a
                // bound data source on the postback. Binding the uploaded table again here, with
                // the same key field, keeps the grid's rows and the user's selection available to
                // that handler. When nothing has been uploaded yet the grid stays as it is.
                if (dtExcel != null)
                {
                    // The random "id" column added in UploadFile is the key. The grid tracks
                    // selected rows by this key, so it must be set before binding.
                    ASPxGridView1.KeyFieldName = "id";
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Applies the language chosen by the user, then sets the captions of the two buttons whose
        /// text comes from the resource class rather than from the markup.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            this.ButtonUploadDocument.Text = Resx.Load;
            ButtonImport.Text = Resx.Import;
        }

        /// <summary>
        /// Imports the rows the user selected in the grid. First it rejects an empty upload. It
        /// then collects the selected visible row indexes and, when adding is allowed, checks the
        /// licence limits against the number of new employee numbers. After that it processes each
        /// row: it parses its cells by position, then updates the matching employee or inserts a
        /// new one. Finally it refreshes the cached employee list, writes an audit entry and
        /// reports success. Any exception thrown during the run is logged and shown as a generic
        /// import error. Rows processed before the failure stay saved.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // ExcelDataReader's AsDataSet, called without configuration, keeps the sheet's header
            // line as the first data row. So one row means a header and no employees. For example,
            // a sheet with a header line and a single employee has 2 rows and passes this check.
            if (dtExcel == null || dtExcel.Rows.Count <= 1)
            {
                ShowAlertBox(Resx.NoUsersToImportPlease, "Error", "");
                return;
            }
            try
            {
                // The array is sized to the selection count and filled with visible row indexes.
                // Those are the same indexes GetDataRow takes below. The length guard stops writes
                // past the end if more visible rows report as selected than the array holds.
                int[] selectedRows = new int[ASPxGridView1.Selection.Count];
                int selectedRowsIndex = 0;
                // VisibleRowCount covers every page of the grid under its current filter and sort,
                // not just the page on screen. Because the select-all checkbox works across all
                // pages, selections on other pages are included.
                for (int i = 0; i < ASPxGridView1.VisibleRowCount; i++)
                {
                    if (ASPxGridView1.Selection.IsRowSelected(i))
                    {
                        if (selectedRows.Length > selectedRowsIndex)
                        {
                            selectedRows[selectedRowsIndex] = i;
                            selectedRowsIndex++;
                        }
                    }
                }

                // The current count of enabled users matters only on cloud installations, where
                // logins are capped. On-premise it stays 0 and the login cap below is never
                // checked.
                int logins = 0;
                // Set the first time the login cap is hit, so the warning is shown once per import
                // rather than once per remaining row. Rows after that still import, just without
                // creating logins.
                bool noLogins = false;
                if (TimeTrackLogic.IsCloud())
                {
                    logins = TimeTrackLogic.Logic.DbMethods.GetAllUsersEnable().Rows.Count;
                }

                // The employee licence limits apply only when new employees may be inserted. A run
                // that only updates existing numbers skips the counting entirely.
                if (ASPxCheckBoxAddEmployee.Checked)
                {
                    int newEmployees = 0;
                    if (selectedRows.Length > 0)
                    {
                        // Loads the existing employees once. Each selected row is then checked
                        // against this list in memory instead of querying per row.
                        DataTable dtAuxEmp = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
                        Shared.Log.Debug("Check employees limit");
                        foreach (int i in selectedRows)
                        {
                            DataRow row = ASPxGridView1.GetDataRow(i);
                            int number = -1;
                            // Uses the same filter as the processing loop below: a numeric first
                            // cell and a non-empty name. That way the header row and blank rows
                            // are not counted as new employees.
                            if (int.TryParse(row[0].ToString(), out number))
                            {
                                if (row[1].ToString() != "")
                                {
                                    // A row counts as new when its number is not already in the
                                    // list. Duplicates inside the sheet are not merged, so the
                                    // same new number selected twice adds 2 to the count.
                                    if (dtAuxEmp.Select(string.Format("number = '{0}'", number)).Length == 0)
                                    {
                                        newEmployees++;
                                    }
                                }
                            }
                        }
                    }

                    // The database count plus the new rows must not exceed UsersLimit. For
                    // example, 48 employees plus 3 new ones against a limit of 50 gives 51, which
                    // shows the warning and returns before any row is written. The alert redirects
                    // back to this page.
                    if (TimeTrackLogic.Logic.DbMethods.getEmployeesCount() + newEmployees > TimeTrackLogic.fLicence.UsersLimit)
                    {
                        ShowAlertBox(string.Format(Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, TimeTrackLogic.Logic.Parameters.TimeTrackPermitions.AppVersionName, TimeTrackLogic.fLicence.UsersLimit), "Warning", "IntegrationExcel.aspx");
                        return;
                    }
                    if (TimeTrackLogic.IsCloud())
                    {
                        int currentUsers = TimeTrackLogic.Logic.DbMethods.GetNumberOfUsersCloud();
                        // The cloud check uses >= rather than >. For example, 47 current users
                        // plus 3 new ones against a cloud limit of 50 gives 50, which already
                        // stops the import.
                        if (currentUsers + newEmployees >= TimeTrackLogic.fLicence.UsersLimitCloud)
                        {
                            Shared.Log.Debug(string.Format("Current users in all database: {0}. Licence limit: {1}", currentUsers, TimeTrackLogic.fLicence.UsersLimitCloud));
                            ShowAlertBox(Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, "Error", "IntegrationExcel.aspx");
                            return;
                        }
                    }
                }

                // With no rows selected, nothing is written, no audit is added and no success
                // message appears. The handler simply ends.
                if (selectedRows.Length > 0)
                {
                    Shared.Log.Debug("Proccess excel file");
                    foreach (int i in selectedRows)
                    {
                        DataRow row = ASPxGridView1.GetDataRow(i);
                        int employeeNum = -1;

                        // The first cell must be an integer employee number and the second a
                        // non-empty name. The header row (for example a first cell reading
                        // "Number") fails the parse and is skipped, as are blank lines.
                        if (int.TryParse(row[0].ToString(), out employeeNum))
                        {
                            if (row[1].ToString() != "")
                            {
                                // Captured once per row. Several defaults below are built from it,
                                // such as the birthday one year back and the identity document
                                // date five years ahead. The update branch compares the parsed
                                // values back against the same expressions to tell "cell was empty
                                // or unreadable" from "cell gave a date". Because dt is not
                                // re-read, those comparisons are exact.
                                DateTime dt = DateTime.Now;
                                Shared.Log.Debug("Process number: " + employeeNum.ToString());
                                string name = row[1].ToString();
                                DateTime employeeBirthday = dt.AddYears(-1);
                                DateTime employeeAdmissionDate = dt;
                                int gender = -1;
                                int marstat = -1;
                                // The Oids defaults for department, city, nationality and work
                                // city are placeholder identifiers. For city, nationality and work
                                // city, the update branch treats the Oids value as "not supplied"
                                // and keeps the stored one instead.
                                string deptId = Oids.oidDepartment;
                                string employeeIdentityNumber = "";
                                DateTime employeeIdentityTicketDate = dt.AddYears(5);
                                string employeeFiscalNumber = "";
                                string employeeSSPublicServicesBox = "";
                                string passaportNumber = "";
                                string rhCode = "";
                                string employeeNIB = "";
                                string employeeAddress = "";
                                string employeePostalCode = "";
                                string cityID = Oids.oidCity;
                                string nationID = Oids.oidNationality;
                                string employeePhone = "";
                                string employeeCellphone = "";
                                string employeeEmail = "";
                                string entPhone = "";
                                string entCellphone = "";
                                string entEmail = "";
                                string usernameAD = "";

                                bool employeeEnable = true;
                                // The device name defaults to the employee's name. The update
                                // branch treats a device name equal to the name as "not supplied",
                                // so it keeps the stored device name in that case.
                                string deviceName = name;

                                // The fixed dates 1900-01-01 for public service entry and
                                // insurance, and 2100-12-31 for the exit date, act as "no date"
                                // markers. The current-file export writes these marker dates back
                                // as blank cells, so an exported sheet imports without inventing
                                // dates.
                                DateTime JoinPublicServiceDate = new DateTime(1900, 1, 1);
                                string professionalSituation = "";
                                string numberProfessionalSituation = "";
                                string idWorkCity = Oids.oidCity;
                                string idEmpQrcode = "";
                                string username = "";
                                string password = "";
                                string insuranceType = "";
                                string insuranceCompany = "";
                                string insurancePolicy = "";
                                DateTime insuranceStartDate = new DateTime(1900, 1, 1);
                                DateTime insuranceEndDate = new DateTime(1900, 1, 1);
                                DateTime exitDate = new DateTime(2100, 12, 31);

                                // A cell that Convert.ToDateTime cannot read is ignored and the
                                // default date stays. In the update branch that default then means
                                // "keep the stored birthday". The admission, identity document and
                                // public service dates below follow the same pattern.
                                if (row[2].ToString() != "")
                                {
                                    try
                                    {
                                        employeeBirthday = Convert.ToDateTime(row[2]);
                                    }
                                    catch { }
                                }
                                if (row[3].ToString() != "")
                                {
                                    try
                                    {
                                        employeeAdmissionDate = Convert.ToDateTime(row[3]);
                                    }
                                    catch { }
                                }
                                // Gender accepts an integer or a Portuguese word or abbreviation,
                                // matched without regard to case. Integers above 1 become 0, so
                                // "3" gives 0. "Fem" gives 1, "M." gives 0, and any other text
                                // leaves -1. A value of -1, including the integer cell "-1", later
                                // means "keep the stored gender" on update or "use 0" on insert.
                                if (row[4].ToString() != "")
                                {
                                    int outInt = -1;
                                    if (int.TryParse(row[4].ToString(), out outInt))
                                    {
                                        gender = outInt;
                                        if (gender > 1)
                                        {
                                            gender = 0;
                                        }
                                    }
                                    else if (row[4].ToString().Equals("masculino", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("m.", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("masc.", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("m", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("masc", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        gender = 0;
                                    }
                                    else if (row[4].ToString().Equals("feminino", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("f.", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("fem.", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("f", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[4].ToString().Equals("fem", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        gender = 1;
                                    }
                                }
                                // Marital status accepts an integer from 0 to 5, or Portuguese
                                // words in either gender form, with or without accents for the
                                // widowed and de facto union forms. For example, "Casada" gives 1,
                                // "uniao facto" gives 4 and "7" gives 0. Text that matches nothing
                                // leaves -1, which the later branches replace with the stored
                                // value or with 0.
                                if (row[5].ToString() != "")
                                {
                                    int outInt = -1;
                                    if (int.TryParse(row[5].ToString(), out outInt))
                                    {
                                        marstat = outInt;
                                        if (marstat > 5)
                                        {
                                            marstat = 0;
                                        }
                                    }
                                    else if (row[5].ToString().Equals("solteiro", System.StringComparison.OrdinalIgnoreCase) ||
                                            row[5].ToString().Equals("solteira", System.StringComparison.OrdinalIgnoreCase) ||
                                            row[5].ToString().Equals("solt.", System.StringComparison.OrdinalIgnoreCase) ||
                                            row[5].ToString().Equals("solt", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        marstat = 0;
                                    }
                                    else if (row[5].ToString().Equals("casado", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("casada", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("cas.", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("cas", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        marstat = 1;
                                    }
                                    else if (row[5].ToString().Equals("divorciado", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("divorciada", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("div.", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("div", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        marstat = 2;
                                    }
                                    else if (row[5].ToString().Equals("viuvo", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("viúvo", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        marstat = 3;
                                    }
                                    else if (row[5].ToString().Equals("união de facto", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("uniao de facto", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("união facto", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("uniao facto", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        marstat = 4;
                                    }
                                    else if (row[5].ToString().Equals("separado", System.StringComparison.OrdinalIgnoreCase) ||
                                             row[5].ToString().Equals("separada", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        marstat = 5;
                                    }
                                }
                                // A GUID in the department cell is used as the department id
                                // without checking it exists. Any other text is trimmed and looked
                                // up by name, and the first match wins. With no match, or with an
                                // empty cell, the default Oids department is used. Unlike the city
                                // and nationality fields, the update branch never replaces this
                                // with the stored department.
                                if (row[6].ToString() != "")
                                {
                                    if (Guid.TryParse(row[6].ToString(), out Guid deptGui))
                                    {
                                        deptId = deptGui.ToString();
                                    }
                                    else
                                    {
                                        DataTable department = TimeTrackLogic.Logic.DbMethods.GetDepartmentDataTableByName(row[6].ToString().Trim());
                                        if (department != null && department.Rows.Count > 0)
                                        {
                                            deptId = department.Rows[0]["idDepartment"].ToString();
                                        }
                                    }
                                }
                                // The identity number and the plain text fields below are copied
                                // as they are, empty or not. In the update branch an empty string
                                // means "keep the stored value". For the identity and fiscal
                                // numbers, the literal "-1" means the same.
                                employeeIdentityNumber = row[7].ToString();
                                if (row[8].ToString() != "")
                                {
                                    try
                                    {
                                        employeeIdentityTicketDate = Convert.ToDateTime(row[8]);
                                    }
                                    catch { }
                                }
                                employeeFiscalNumber = row[9].ToString();
                                employeeSSPublicServicesBox = row[10].ToString();
                                passaportNumber = row[11].ToString();
                                rhCode = row[12].ToString();
                                employeeNIB = row[13].ToString();
                                employeeAddress = row[14].ToString();
                                employeePostalCode = row[15].ToString();

                                // City works like department: a GUID is taken directly, otherwise
                                // a name lookup takes the first match. Unlike department, the name
                                // is not trimmed here. The default Oids city stays when nothing
                                // matches.
                                if (row[16].ToString() != "")
                                {
                                    if (Guid.TryParse(row[16].ToString(), out Guid idCity))
                                    {
                                        cityID = idCity.ToString();
                                    }
                                    else
                                    {
                                        DataTable city = TimeTrackLogic.Logic.DbMethods.getCitiesByName(row[16].ToString());
                                        if (city != null && city.Rows.Count > 0)
                                        {
                                            cityID = city.Rows[0]["idCity"].ToString();
                                        }
                                    }
                                }

                                // Nationality is resolved the same way as city: a GUID directly,
                                // otherwise the first nationality whose name matches.
                                if (row[17].ToString() != "")
                                {
                                    if (Guid.TryParse(row[17].ToString(), out Guid idNationality))
                                    {
                                        nationID = idNationality.ToString();
                                    }
                                    else
                                    {
                                        DataTable nationality = TimeTrackLogic.Logic.DbMethods.getNationalitiesByName(row[17].ToString());
                                        if (nationality != null && nationality.Rows.Count > 0)
                                        {
                                            nationID = nationality.Rows[0]["idNationality"].ToString();
                                        }
                                    }
                                }

                                employeePhone = row[18].ToString();
                                employeeCellphone = row[19].ToString();
                                employeeEmail = row[20].ToString();
                                entPhone = row[21].ToString();
                                entCellphone = row[22].ToString();
                                entEmail = row[23].ToString();
                                // Active status accepts Portuguese and Spanish words for active
                                // and inactive, "1"/"0", or any text Boolean.TryParse reads, such
                                // as "False". Text that matches none of these leaves the employee
                                // enabled. For example, "Inativa" gives false and "yes" gives
                                // true.
                                if (row[24].ToString() != "")
                                {
                                    if (row[24].ToString().ToLower() == "ativo" || row[24].ToString().ToLower() == "activo" ||
                                        row[24].ToString().ToLower() == "ativa" || row[24].ToString().ToLower() == "activa")
                                    {
                                        employeeEnable = true;
                                    }
                                    else if (row[24].ToString().ToLower() == "inativo" || row[24].ToString().ToLower() == "inactivo" ||
                                        row[24].ToString().ToLower() == "inativa" || row[24].ToString().ToLower() == "inactiva")
                                    {
                                        employeeEnable = false;
                                    }
                                    else if (row[24].ToString().ToLower() == "1")
                                    {
                                        employeeEnable = true;
                                    }
                                    else if (row[24].ToString().ToLower() == "0")
                                    {
                                        employeeEnable = false;
                                    }
                                    else if (Boolean.TryParse(row[24].ToString(), out bool parsedEnable))
                                    {
                                        employeeEnable = parsedEnable;
                                    }
                                }
                                // An explicit device name replaces the name-based default. On
                                // insert it is still cut to 10 characters further down.
                                if (row[25].ToString() != "")
                                {
                                    deviceName = row[25].ToString();
                                }
                                if (row[26].ToString() != "")
                                {
                                    try
                                    {
                                        JoinPublicServiceDate = Convert.ToDateTime(row[26]);
                                    }
                                    catch { }
                                }
                                // Professional situation and its number stay empty when their
                                // cells are empty. The update branch then takes the stored values.
                                if (row[27].ToString() != "")
                                {
                                    professionalSituation = row[27].ToString();
                                }
                                if (row[28].ToString() != "")
                                {
                                    numberProfessionalSituation = row[28].ToString();
                                }

                                // The appended "id" column always sits right after the sheet's own
                                // columns, so its index equals the number of sheet columns. Each
                                // optional column from 29 onward is read only when that index is
                                // larger than its position. For example, a 31-column sheet has
                                // "id" at 31: columns 29 (card) and 30 (work city) are read, and
                                // everything from 31 on is left at its default.
                                string card = "";
                                if (dtExcel.Columns.IndexOf("id") > 29 && row[29].ToString() != "")
                                {
                                    card = row[29].ToString();
                                }
                                // Work city is resolved like city: a GUID directly, otherwise the
                                // first city whose name matches. With no match it keeps the Oids
                                // default, which the update branch replaces with the stored work
                                // city.
                                if (dtExcel.Columns.IndexOf("id") > 30 && row[30].ToString() != "")
                                {
                                    if (Guid.TryParse(row[30].ToString(), out Guid idCity))
                                    {
                                        idWorkCity = idCity.ToString();
                                    }
                                    else
                                    {
                                        DataTable city = TimeTrackLogic.Logic.DbMethods.getCitiesByName(row[30].ToString());
                                        if (city != null && city.Rows.Count > 0)
                                        {
                                            idWorkCity = city.Rows[0]["idCity"].ToString();
                                        }
                                    }
                                }
                                // Columns 31 to 33 hold the QR code text, login name and password.
                                // A login is created or changed further down only when the fields
                                // it needs are all filled in.
                                if (dtExcel.Columns.IndexOf("id") > 31 && row[31] != null && row[31].ToString() != "")
                                {
                                    idEmpQrcode = row[31].ToString();
                                }
                                if (dtExcel.Columns.IndexOf("id") > 32 && row[32] != null && row[32].ToString() != "")
                                {
                                    username = row[32].ToString();
                                }
                                if (dtExcel.Columns.IndexOf("id") > 33 && row[33] != null && row[33].ToString() != "")
                                {
                                    password = row[33].ToString();
                                }
                                // Column 34 (company name in the template) is never read. The
                                // insurance fields start at column 35.
                                if (dtExcel.Columns.IndexOf("id") > 35 && row[35] != null && row[35].ToString() != "")
                                {
                                    insuranceType = row[35].ToString();
                                }
                                if (dtExcel.Columns.IndexOf("id") > 36 && row[36] != null && row[36].ToString() != "")
                                {
                                    insuranceCompany = row[36].ToString();
                                }
                                if (dtExcel.Columns.IndexOf("id") > 37 && row[37] != null && row[37].ToString() != "")
                                {
                                    insurancePolicy = row[37].ToString();
                                }
                                // Insurance dates that cannot be read keep the 1900-01-01 marker.
                                if (dtExcel.Columns.IndexOf("id") > 38 && row[38] != null && row[38].ToString() != "")
                                {
                                    try
                                    {
                                        insuranceStartDate = Convert.ToDateTime(row[38]);
                                    }
                                    catch { }
                                }
                                if (dtExcel.Columns.IndexOf("id") > 39 && row[39] != null && row[39].ToString() != "")
                                {
                                    try
                                    {
                                        insuranceEndDate = Convert.ToDateTime(row[39]);
                                    }
                                    catch { }
                                }
                                // Columns 40 to 42 (the aptitude exam fields in the template) are
                                // never read. The exit date is column 43 and keeps the 2100-12-31
                                // marker when absent or unreadable.
                                if (dtExcel.Columns.IndexOf("id") > 43 && row[43] != null && row[43].ToString() != "")
                                {
                                    try
                                    {
                                        exitDate = Convert.ToDateTime(row[43]);
                                    }
                                    catch { }
                                }
                                // -1 means "no value given". The vacation balance is touched below
                                // only when the current-year days are 0 or more. Previous-year
                                // days of -1 mean "keep the stored figure".
                                double employeeVacationsDays = -1d;
                                double employeeVacationsDaysAnterior = -1d;

                                // The vacation checks test only for an empty cell, not for null,
                                // before reading columns 44 and 45. Any conversion error is
                                // swallowed, and the value stays -1.
                                if (dtExcel.Columns.IndexOf("id") > 44 && row[44].ToString() != "")
                                {
                                    try
                                    {
                                        employeeVacationsDays = SharedUtils.GetDouble(row[44], 0);
                                    }
                                    catch { }
                                }
                                if (dtExcel.Columns.IndexOf("id") > 45 && row[45].ToString() != "")
                                {
                                    try
                                    {
                                        employeeVacationsDaysAnterior = SharedUtils.GetDouble(row[45], 0);
                                    }
                                    catch { }
                                }

                                // Column 46 holds the directory login name. It is passed when a
                                // user is created, and it also lets a login be renamed without a
                                // password in the update branch.
                                if (dtExcel.Columns.IndexOf("id") > 46 && row[46] != null && row[46].ToString() != "")
                                {
                                    usernameAD = row[46].ToString();
                                }

                                // Matches the row to an existing employee by number only. Name and
                                // other fields play no part in deciding between update and insert.
                                DataTable dtEmpAux = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(employeeNum, true, true);
                                if (dtEmpAux != null && dtEmpAux.Rows.Count > 0)
                                {
                                    // Existing numbers are changed only when the update check box
                                    // is ticked. Otherwise the row is only logged and left alone.
                                    if (ASPxCheckBoxUpdateEmployees.Checked)
                                    {
                                        // When the stored employee is already disabled and the
                                        // sheet also marks them inactive, the row is skipped
                                        // entirely. No field, card, login or vacation value is
                                        // written for them.
                                        if (!Convert.ToBoolean(dtEmpAux.Rows[0]["enable"]) && !employeeEnable)
                                        {
                                            Shared.Log.Debug("Employee is not enable, ignore update");
                                            continue;
                                        }
                                        string updId = dtEmpAux.Rows[0]["idEmployees"].ToString();
                                        Shared.Log.Debug("Number exists, Update employee");

                                        // The stored dependant count is carried over. If it is
                                        // missing or not convertible, 0 is passed instead.
                                        int dependenceNumber = 0;
                                        try
                                        {
                                            if (dtEmpAux.Rows[0]["dependenceNumber"] != null && dtEmpAux.Rows[0]["dependenceNumber"].ToString() != "")
                                            {
                                                dependenceNumber = Convert.ToInt32(dtEmpAux.Rows[0]["dependenceNumber"]);
                                            }
                                        }
                                        catch { }
                                        // Equality with the default built from dt means the sheet
                                        // gave no usable birthday, so the stored one is kept. A
                                        // sheet date that happens to equal exactly that default is
                                        // treated the same way. If the stored value is also empty,
                                        // the default itself is saved.
                                        if (employeeBirthday == dt.AddYears(-1))
                                        {
                                            if (dtEmpAux.Rows[0]["dateBirth"].ToString() != "")
                                            {
                                                employeeBirthday = Convert.ToDateTime(dtEmpAux.Rows[0]["dateBirth"]);
                                            }
                                        }
                                        if (employeeAdmissionDate == dt)
                                        {
                                            if (dtEmpAux.Rows[0]["joinDate"].ToString() != "")
                                            {
                                                employeeAdmissionDate = Convert.ToDateTime(dtEmpAux.Rows[0]["joinDate"]);
                                            }
                                        }
                                        // Gender -1 means no usable cell value. The stored gender
                                        // is converted directly, without the try/catch used for
                                        // several other stored fields.
                                        if (gender == -1)
                                        {
                                            gender = Convert.ToInt32(dtEmpAux.Rows[0]["gender"]);
                                        }

                                        // The deficiency flag is not in the sheet at all. The
                                        // stored value is always kept, with 0 when it is missing
                                        // or unreadable.
                                        int deficiency = 0;
                                        try
                                        {
                                            if (dtEmpAux.Rows[0]["deficiency"] != null && dtEmpAux.Rows[0]["deficiency"].ToString() != "")
                                            {
                                                deficiency = Convert.ToInt32(dtEmpAux.Rows[0]["deficiency"]);
                                            }
                                        }
                                        catch { }

                                        // For the identity and fiscal numbers, both an empty cell
                                        // and the literal "-1" fall back to the stored value. For
                                        // the other text fields only an empty cell does.
                                        if (employeeIdentityNumber == "-1" || employeeIdentityNumber == "")
                                        {
                                            employeeIdentityNumber = dtEmpAux.Rows[0]["identityTicket"].ToString();
                                        }
                                        if (employeeIdentityTicketDate == dt.AddYears(5))
                                        {
                                            if (dtEmpAux.Rows[0]["identityTicketDate"].ToString() != "")
                                            {
                                                employeeIdentityTicketDate = Convert.ToDateTime(dtEmpAux.Rows[0]["identityTicketDate"]);
                                            }
                                        }
                                        if (employeeFiscalNumber == "-1" || employeeFiscalNumber == "")
                                        {
                                            employeeFiscalNumber = dtEmpAux.Rows[0]["fiscalNumber"].ToString();
                                        }
                                        if (employeeSSPublicServicesBox == "")
                                        {
                                            employeeSSPublicServicesBox = dtEmpAux.Rows[0]["socialSecurity"].ToString();
                                        }

                                        if (passaportNumber == "")
                                        {
                                            passaportNumber = dtEmpAux.Rows[0]["passportNumber"].ToString();
                                        }
                                        if (rhCode == "")
                                        {
                                            rhCode = dtEmpAux.Rows[0]["rhEmployeeNumber"].ToString();
                                        }
                                        if (employeeNIB == "")
                                        {
                                            employeeNIB = dtEmpAux.Rows[0]["nib"].ToString();
                                        }
                                        if (employeeAddress == "")
                                        {
                                            employeeAddress = dtEmpAux.Rows[0]["address"].ToString();
                                        }
                                        if (employeePostalCode == "")
                                        {
                                            employeePostalCode = dtEmpAux.Rows[0]["postalCode"].ToString();
                                        }
                                        // Comparison with the Oids placeholder tells that neither
                                        // a GUID nor a name match was found, so the stored city is
                                        // kept. Nationality and work city use the same rule.
                                        if (cityID == Oids.oidCity)
                                        {
                                            cityID = dtEmpAux.Rows[0]["idCity"].ToString();
                                        }
                                        if (nationID == Oids.oidNationality)
                                        {
                                            nationID = dtEmpAux.Rows[0]["nationality"].ToString();
                                        }
                                        if (employeePhone == "")
                                        {
                                            employeePhone = dtEmpAux.Rows[0]["personalHousePhone"].ToString();
                                        }
                                        if (employeeCellphone == "")
                                        {
                                            employeeCellphone = dtEmpAux.Rows[0]["personalMobilePhone"].ToString();
                                        }
                                        if (employeeEmail == "")
                                        {
                                            employeeEmail = dtEmpAux.Rows[0]["personalEmail"].ToString();
                                        }
                                        if (entPhone == "")
                                        {
                                            entPhone = dtEmpAux.Rows[0]["companyPhone"].ToString();
                                        }
                                        if (entCellphone == "")
                                        {
                                            entCellphone = dtEmpAux.Rows[0]["companyMobilePhone"].ToString();
                                        }
                                        if (entEmail == "")
                                        {
                                            entEmail = dtEmpAux.Rows[0]["companyEmail"].ToString();
                                        }

                                        // The device name still equals the employee name when
                                        // column 25 was empty. It can also equal the name when the
                                        // sheet repeated the name there. In both cases the stored
                                        // device name is kept.
                                        if (deviceName == "" || deviceName == name)
                                        {
                                            deviceName = dtEmpAux.Rows[0]["deviceName"].ToString();
                                        }
                                        // The secondary card numbers and the stored QR identifier
                                        // are not in the sheet. They are read here only to be
                                        // passed back unchanged.
                                        string employeeCardNum2 = dtEmpAux.Rows[0]["nib2"].ToString();
                                        string employeeCardNum3 = dtEmpAux.Rows[0]["nib3"].ToString();

                                        // If the stored marital status cannot be converted either,
                                        // 0 is used, so the value passed on is always an integer.
                                        if (marstat == -1)
                                        {
                                            try
                                            {
                                                marstat = Convert.ToInt32(dtEmpAux.Rows[0]["maritalStatus"]);
                                            }
                                            catch { marstat = 0; }
                                        }

                                        string qrcodeId = dtEmpAux.Rows[0]["nib4"].ToString();

                                        // Starts from the global parameter. A stored per-employee
                                        // value replaces it when present and readable. The
                                        // ignore-extra-hours flag below follows the same rule.
                                        bool ignoreHolidays = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays;
                                        try
                                        {
                                            if (dtEmpAux.Rows[0]["ignoreHolidays"] != null && dtEmpAux.Rows[0]["ignoreHolidays"].ToString() != "")
                                            {
                                                ignoreHolidays = Convert.ToBoolean(dtEmpAux.Rows[0]["ignoreHolidays"]);
                                            }
                                        }
                                        catch
                                        {
                                            ignoreHolidays = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays;
                                        }
                                        if (idWorkCity == Oids.oidCity)
                                        {
                                            idWorkCity = dtEmpAux.Rows[0]["workCity"].ToString();
                                        }
                                        if (JoinPublicServiceDate == new DateTime(1900, 1, 1))
                                        {
                                            if (dtEmpAux.Rows[0]["publicFunctionJoinDate"].ToString() != "")
                                            {
                                                JoinPublicServiceDate = Convert.ToDateTime(dtEmpAux.Rows[0]["publicFunctionJoinDate"]);
                                            }
                                        }
                                        if (professionalSituation == "")
                                        {
                                            professionalSituation = dtEmpAux.Rows[0]["professionalSituation"].ToString();
                                        }
                                        if (numberProfessionalSituation == "")
                                        {
                                            numberProfessionalSituation = dtEmpAux.Rows[0]["numberProfessionalSituation"].ToString();
                                        }
                                        bool ignoreExtraHours = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours;
                                        try
                                        {
                                            if (dtEmpAux.Rows[0]["ignoreExtraHours"] != null && dtEmpAux.Rows[0]["ignoreExtraHours"].ToString() != "")
                                            {
                                                ignoreExtraHours = Convert.ToBoolean(dtEmpAux.Rows[0]["ignoreExtraHours"]);
                                            }
                                        }
                                        catch
                                        {
                                            ignoreExtraHours = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours;
                                        }
                                        // The 2100-12-31 marker means no exit date was given, so
                                        // the stored one is kept when it exists.
                                        if (exitDate == new DateTime(2100, 12, 31))
                                        {
                                            if (dtEmpAux.Rows[0]["exitDate"].ToString() != "")
                                            {
                                                exitDate = Convert.ToDateTime(dtEmpAux.Rows[0]["exitDate"]);
                                            }
                                        }

                                        // Passes the stored employee id, so the existing record is
                                        // rewritten rather than a new one created. Every field the
                                        // sheet does not cover is taken from the stored row. Those
                                        // include emergency contacts, photo, profile, cost-related
                                        // values, HR classification fields and the pensioner and
                                        // deceased flags. The cost centre argument is
                                        // Oids.oidCostCenter. Several stored columns are converted
                                        // with Convert.To… directly, so an unreadable stored value
                                        // throws. The outer catch then ends the whole import at
                                        // this row.
                                        TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(employeeNum, name, gender, deficiency, employeeBirthday, deptId, employeeFiscalNumber, employeeIdentityNumber, employeeIdentityTicketDate, dtEmpAux.Rows[0]["identityTicketCity"].ToString(), passaportNumber, dtEmpAux.Rows[0]["passportCountry"].ToString(), employeeAdmissionDate, nationID, employeeAddress, employeePostalCode, entCellphone, cityID, dtEmpAux.Rows[0]["country"].ToString(), employeePhone, employeeCellphone,
                                                                                                              employeeEmail, entPhone, entEmail, dtEmpAux.Rows[0]["password"].ToString(), dtEmpAux.Rows[0]["photo"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["emergencyName1"].ToString(), dtEmpAux.Rows[0]["emergencyPhone1"].ToString(), dtEmpAux.Rows[0]["emergencyName2"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["emergencyPhone2"].ToString(), dtEmpAux.Rows[0]["bloodType"].ToString(), employeeEnable,
                                                                                                              dtEmpAux.Rows[0]["notes"].ToString(), dtEmpAux.Rows[0]["idEmployees"].ToString(), false, dtEmpAux.Rows[0]["idProfile"].ToString(), employeeSSPublicServicesBox,
                                                                                                              dtEmpAux.Rows[0]["idAcademicDegree"].ToString(), dtEmpAux.Rows[0]["workType"].ToString(), deviceName, Convert.ToInt32(dtEmpAux.Rows[0]["devicePrivilege"]), dtEmpAux.Rows[0]["minWeekHours"].ToString(),
                                                                                                              rhCode, dtEmpAux.Rows[0]["activeDirName"].ToString(), Convert.ToInt32(dtEmpAux.Rows[0]["hoursPackage"]),
                                                                                                              marstat, dtEmpAux.Rows[0]["vigilantNumber"].ToString(), employeeNIB, Convert.ToInt32(dtEmpAux.Rows[0]["typeID1"]), Convert.ToInt32(dtEmpAux.Rows[0]["typeID2"]),
                                                                                                              dependenceNumber, dtEmpAux.Rows[0]["initials"].ToString(), Convert.ToInt32(dtEmpAux.Rows[0]["removeLunchHour"]),
                                                                                                              dtEmpAux.Rows[0]["price"].ToString(), Convert.ToInt32(dtEmpAux.Rows[0]["removeLunchHourWithoutMoviments"]), employeeCardNum2, employeeCardNum3, qrcodeId,
                                                                                                              idWorkCity, ignoreHolidays, JoinPublicServiceDate, professionalSituation, numberProfessionalSituation, ignoreExtraHours, false, 0, 0, 0, false, false, "", true, true, dtEmpAux.Rows[0]["companyNumber"].ToString(),
                                                                                                              Oids.oidCostCenter,
                                                                                                              dtEmpAux.Rows[0]["pharmaceuticalAssociationRegistrationNumber"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["pharmaceuticalAssociationProfessionalCard"].ToString(),
                                                                                                              insuranceType, insuranceCompany, insurancePolicy,
                                                                                                              insuranceStartDate, insuranceEndDate, exitDate,
                                                                                                              Convert.ToDateTime(dtEmpAux.Rows[0]["a1"]), Convert.ToBoolean(dtEmpAux.Rows[0]["differentTypeExtraHours"]),
                                                                                                              Convert.ToBoolean(dtEmpAux.Rows[0]["dislocated"]),
                                                                                                              dtEmpAux.Rows[0]["measure"].ToString(), dtEmpAux.Rows[0]["measureDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["humanResourcesArea"].ToString(), dtEmpAux.Rows[0]["humanResourcesAreaDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["humanResourcesSubarea"].ToString(), dtEmpAux.Rows[0]["humanResourcesSubareaDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["employeeGroup"].ToString(), dtEmpAux.Rows[0]["employeeGroupDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["employeeSubgroup"].ToString(), dtEmpAux.Rows[0]["employeeSubgroupDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["processingArea"].ToString(), dtEmpAux.Rows[0]["processingAreaDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["position"].ToString(), dtEmpAux.Rows[0]["positionDescription"].ToString(),
                                                                                                              dtEmpAux.Rows[0]["profession"].ToString(), dtEmpAux.Rows[0]["professionDescription"].ToString(),
                                                                                                              Convert.ToBoolean(dtEmpAux.Rows[0]["isPensioner"]), Convert.ToBoolean(dtEmpAux.Rows[0]["isDeceased"]),
                                                                                                              true, "", true, true);

                                        // Only the first RFID card returned for the employee is
                                        // changed to the sheet's number. An employee without cards
                                        // gets a new one. Card failures are logged and never stop
                                        // the import.
                                        if (card != "")
                                        {
                                            try
                                            {
                                                DataTable dtCard = TimeTrackLogic.Logic.DbMethods.GetEmployeeRfidCards(dtEmpAux.Rows[0]["idEmployees"].ToString(), false);
                                                if (dtCard != null && dtCard.Rows.Count > 0)
                                                {
                                                    if (TimeTrackLogic.Logic.DbMethods.UpdateRfidCard(dtCard.Rows[0]["idRfidCards"].ToString(), card, true, "0") == -1)
                                                    {
                                                        Shared.Log.Error("Error updating card to employee");
                                                    }
                                                }
                                                else
                                                {
                                                    if (TimeTrackLogic.Logic.DbMethods.addRfidCards(dtEmpAux.Rows[0]["idEmployees"].ToString(), card, true, "") == -1)
                                                    {
                                                        Shared.Log.Error("Error adding card to employee");
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Shared.Log.Error("Error processing card number", ex);
                                            }
                                        }
                                        // Builds a QR image for the text in column 31 with
                                        // error-correction level Q at 8 pixels per module. The
                                        // image is stored as bytes together with that text for
                                        // this employee.
                                        if (idEmpQrcode != "")
                                        {
                                            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                                            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(idEmpQrcode, ECCLevel.Q))
                                            using (QRCode qrCode = new QRCode(qrCodeData))
                                            using (var qrBitmap = qrCode.GetGraphic(8))
                                            {
                                                TimeTrackLogic.Logic.DbMethods.AddEmployeesQRCode(idEmpQrcode, Utils.Bitmap2Bytes(qrBitmap), dtEmpAux.Rows[0]["idEmployees"].ToString());
                                            }
                                        }

                                        // A login is created or changed only when both a login
                                        // name and a password are given. On cloud installations
                                        // the running count is checked against NumberLoginsCloud.
                                        // For example, with a cap of 20 and 20 enabled users,
                                        // every row after that is refused and the warning is shown
                                        // once.
                                        if (username != "" && password != "")
                                        {
                                            if (TimeTrackLogic.IsCloud() && logins >= TimeTrackLogic.fLicence.NumberLoginsCloud)
                                            {
                                                if (!noLogins)
                                                {
                                                    Shared.Log.Debug(string.Format("Current logins in all database: {0}. Licence limit: {1}", logins, TimeTrackLogic.fLicence.NumberLoginsCloud));
                                                    ShowAlertBox("Já atingiu o número máximo de logins permitidos!", "Warning", "");
                                                    noLogins = true;
                                                }
                                            }
                                            else
                                            {
                                                DataTable dtUser = TimeTrackLogic.Logic.DbMethods.GetUserDataByIdEmployee(dtEmpAux.Rows[0]["idEmployees"].ToString());
                                                // An employee with no user yet gets one, with the
                                                // employee role and the full function set. The
                                                // running count goes up so that later rows see the
                                                // new total.
                                                if (dtUser != null && dtUser.Rows.Count == 0)
                                                {
                                                    string addUserId = TimeTrackLogic.Logic.DbMethods.addUsers(name, employeeEmail, username, password, true, employeePhone,
                                                                                    dtEmpAux.Rows[0]["idEmployees"].ToString(), usernameAD,
                                                                                    false, true, false, false, true, true, true, true, false, false, false);
                                                    TimeTrackLogic.Logic.DbMethods.addUserRoles(addUserId, Oids.oidRolesEmployee);
                                                    TimeTrackLogic.Logic.DbMethods.AddUserFunctions(addUserId, Oids.oidFunctionsTotal);

                                                    logins++;
                                                }
                                                else
                                                {
                                                    // For an existing user only the login name and
                                                    // directory name change. The password from the sheet
                                                    // is not applied. An empty directory name in the
                                                    // sheet keeps the stored one.
                                                    if (string.IsNullOrEmpty(usernameAD))
                                                    {
                                                        usernameAD = dtUser.Rows[0]["usernameAD"].ToString();
                                                    }
                                                    TimeTrackLogic.Logic.DbMethods.UpdateUserLogin(dtUser.Rows[0]["idUsers"].ToString(), username, usernameAD);
                                                }
                                            }
                                        }
                                        else if (username != "" && usernameAD != "")
                                        {
                                            DataTable dtUser = TimeTrackLogic.Logic.DbMethods.GetUserDataByIdEmployee(dtEmpAux.Rows[0]["idEmployees"].ToString());
                                            if (dtUser != null && dtUser.Rows.Count > 0)
                                            {
                                                TimeTrackLogic.Logic.DbMethods.UpdateUserLogin(dtUser.Rows[0]["idUsers"].ToString(), username, usernameAD);
                                            }
                                        }

                                        // The current-year vacation summary is created first if
                                        // missing, then its total is set to the sheet value. The
                                        // used days are kept, and the previous-year days come from
                                        // the sheet when given or stay as stored.
                                        if (employeeVacationsDays >= 0)
                                        {
                                            DataTable dtVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(updId, DateTime.Now.Year);
                                            if (dtVac == null || dtVac.Rows.Count == 0)
                                            {
                                                TimeTrackLogic.Logic.Core.CalcVacationsResume(updId, DateTime.Now.Year);
                                                dtVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(updId, DateTime.Now.Year);
                                            }
                                            if (dtVac != null && dtVac.Rows.Count > 0)
                                            {
                                                // For example, a sheet with 22 and an empty column
                                                // 45 sets the total to 22 and keeps the stored
                                                // previous-year figure. A sheet value of 3 in column
                                                // 45 replaces it.
                                                double older = employeeVacationsDaysAnterior >= 0 ? employeeVacationsDaysAnterior : SharedUtils.GetDouble(dtVac.Rows[0]["older"], 0);
                                                TimeTrackLogic.Logic.DbMethods.UpdateVacationsResume(dtVac.Rows[0]["idVacationsResume"].ToString(), updId, DateTime.Now.Year,
                                                                                               employeeVacationsDays, SharedUtils.GetDouble(dtVac.Rows[0]["used"], 0), older,
                                                                                               dtVac.Rows[0]["code"].ToString(), dtVac.Rows[0]["notes"].ToString());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug("Number exists, ignore update");
                                    }
                                }
                                else
                                {
                                    // A number with no match is inserted only when the add check
                                    // box is ticked, and that is the case the licence checks above
                                    // counted. Otherwise the row is skipped.
                                    if (!ASPxCheckBoxAddEmployee.Checked)
                                    {
                                        Shared.Log.Debug("Number does no exists, ignore insert");
                                        continue;
                                    }
                                    // Device names are stored with at most 10 characters on
                                    // insert. For example, a 14-character name keeps its first 10.
                                    // The update branch has no such cut.
                                    if (deviceName.Length > 10)
                                    {
                                        deviceName = deviceName.Substring(0, 10);
                                    }

                                    // New employees need concrete values, so an unreadable gender
                                    // or marital status becomes 0.
                                    if (gender == -1)
                                    {
                                        gender = 0;
                                    }
                                    if (marstat == -1)
                                    {
                                        marstat = 0;
                                    }

                                    Shared.Log.Debug("Number does not exists, insert employee");
                                    // Passing "-1" as the employee id with the insert flag creates
                                    // a new record. Fields not in the sheet get empty strings,
                                    // zeros or Oids placeholders. The return value is the new id
                                    // or one of the failure codes tested below.
                                    string employeeId = TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(employeeNum, name, gender, 0, employeeBirthday, deptId,
                                                                                           employeeFiscalNumber, employeeIdentityNumber, employeeIdentityTicketDate, Oids.oidCity,
                                                                                           passaportNumber, Oids.oidCountry,
                                                                                           employeeAdmissionDate, nationID, employeeAddress, employeePostalCode, entCellphone, cityID,
                                                                                           Oids.oidCountry,
                                                                                           employeePhone, employeeCellphone, employeeEmail, entPhone, entEmail, "", "", "", "",
                                                                                           "", "", "", employeeEnable,
                                                                                           "", "-1", true, Oids.oidProfile,
                                                                                           employeeSSPublicServicesBox, Oids.oidAcademicDegree,
                                                                                           "", deviceName, 0, "",
                                                                                           rhCode, "", 0, marstat, "", employeeNIB, 0, 0, 0, "",
                                                                                           0, "0", 0, "", "", "", Oids.oidCity, TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays, JoinPublicServiceDate, professionalSituation, numberProfessionalSituation, TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "",
                                                                                           "", insuranceType, insuranceCompany, insurancePolicy,
                                                                                           insuranceStartDate, insuranceEndDate, exitDate, new DateTime(2100, 12, 31),
                                                                                           false, false, "",
                                                                                           "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true);

                                    // Empty, "0", "-1", "-2", "-3" and "-4" are treated as
                                    // failures. Card, QR, login and vacation steps then run only
                                    // when a usable id came back.
                                    if (employeeId != "-1" && employeeId != "0" && employeeId != "" && employeeId != "-2" && employeeId != "-3" && employeeId != "-4")
                                    {
                                        if (card != "")
                                        {
                                            try
                                            {
                                                if (TimeTrackLogic.Logic.DbMethods.addRfidCards(employeeId, card, true, "") == -1)
                                                {
                                                    Shared.Log.Error("Error adding card to employee");
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Shared.Log.Error("Error processing card number", ex);
                                            }
                                        }
                                        if (idEmpQrcode != "")
                                        {
                                            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                                            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(idEmpQrcode, ECCLevel.Q))
                                            using (QRCode qrCode = new QRCode(qrCodeData))
                                            using (var qrBitmap = qrCode.GetGraphic(8))
                                            {
                                                TimeTrackLogic.Logic.DbMethods.AddEmployeesQRCode(idEmpQrcode, Utils.Bitmap2Bytes(qrBitmap), employeeId);
                                            }
                                        }
                                        if (username != "" && password != "")
                                        {
                                            if (TimeTrackLogic.IsCloud() && logins >= TimeTrackLogic.fLicence.NumberLoginsCloud)
                                            {
                                                if (!noLogins)
                                                {
                                                    Shared.Log.Debug(string.Format("Current logins in all database: {0}. Licence limit: {1}", logins, TimeTrackLogic.fLicence.NumberLoginsCloud));
                                                    ShowAlertBox("Já atingiu o número máximo de logins permitidos!", "Warning", "");
                                                    noLogins = true;
                                                }
                                            }
                                            else
                                            {
                                                string addUserId = TimeTrackLogic.Logic.DbMethods.addUsers(name, employeeEmail, username, password, true, employeePhone,
                                                                                employeeId, usernameAD, false, true, false, false, true, true, true, true, false, false, false);
                                                TimeTrackLogic.Logic.DbMethods.addUserRoles(addUserId, Oids.oidRolesEmployee);
                                                TimeTrackLogic.Logic.DbMethods.AddUserFunctions(addUserId, Oids.oidFunctionsTotal);

                                                logins++;
                                            }
                                        }
                                        // Every new employee gets a current-year vacation summary,
                                        // whether or not the sheet has vacation columns. The
                                        // update just below can therefore find a row to change.
                                        TimeTrackLogic.Logic.Core.CalcVacationsResume(employeeId, DateTime.Now.Year);

                                        if (employeeVacationsDays >= 0)
                                        {
                                            DataTable dtVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(employeeId, DateTime.Now.Year);
                                            if (dtVac != null && dtVac.Rows.Count > 0)
                                            {
                                                double older = employeeVacationsDaysAnterior >= 0 ? employeeVacationsDaysAnterior : SharedUtils.GetDouble(dtVac.Rows[0]["older"], 0);
                                                TimeTrackLogic.Logic.DbMethods.UpdateVacationsResume(dtVac.Rows[0]["idVacationsResume"].ToString(), employeeId, DateTime.Now.Year,
                                                                                               employeeVacationsDays, SharedUtils.GetDouble(dtVac.Rows[0]["used"], 0), older,
                                                                                               dtVac.Rows[0]["code"].ToString(), dtVac.Rows[0]["notes"].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Once all rows are done, the cached employee table and the logged-in user's
                    // copy are reloaded, so other pages see the imported and changed employees
                    // without a new login.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);

                    loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();

                    LoadDepartments();

                    //#AUDIT
                    string auditDataPT = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "PT"), "Microsoft Excel");
                    string auditDataEN = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "EN"), "Microsoft Excel");
                    string auditDataFR = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "FR"), "Microsoft Excel");
                    string auditDataES = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "ES"), "Microsoft Excel");
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditDataPT, auditDataEN, auditDataFR, auditDataES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    // Shown whenever at least one row was selected, even if every selected row was
                    // skipped by the filters above.
                    ShowAlertBox(Resx.ProcessImportCompleted, "Success", "");
                }
            }
            catch (Exception ex)
            {
                // Logged with the exception, while the user sees only a generic message. Earlier
                // rows stay written, because nothing here undoes them.
                Shared.Log.Error("Error import users from excel", ex);
                ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
            }
        }

        /// <summary>
        /// Saves the chosen workbook into the page's temporary folder, reads its first sheet, and
        /// rebuilds the grid columns to match. One selection column, one column per sheet column
        /// and a hidden key column are created. Any failure while reading clears dtExcel and
        /// disables the import button, so a half-read file cannot be imported.
        /// </summary>
        protected void UploadFile(object sender, EventArgs e)
        {
            // Path.GetFileName drops any client-side folder part that the browser sends, leaving
            // only the bare name to add to tempPath.
            string filename = Path.GetFileName(FileUploadDocument.FileName);
            // Accepts any extension starting with ".xls", so .xls, .xlsx, .xlsm and .xlsb all
            // pass, while .csv does not. Other files are not saved or parsed, and the grid keeps
            // whatever it showed before.
            bool isExcelFile = Path.GetExtension(filename).StartsWith(".xls", StringComparison.OrdinalIgnoreCase);
            string localPath = tempPath + @"\" + filename;
            if (isExcelFile)
            {
                FileUploadDocument.SaveAs(localPath);
            }
            Label1.Visible = true;
            try
            {
                ButtonImport.Enabled = true;
                Shared.Log.Debug("Process file: " + filename);

                if (isExcelFile)
                {
                    // The file is read straight back from the temporary folder it was just saved
                    // to, and the stream is closed before the method returns.
                    using (var stream = System.IO.File.Open(localPath, FileMode.Open, FileAccess.ReadWrite))
                    {
                        // ExcelDataReader picks the reader from the file content, so both the
                        // older binary format and the newer Open XML format are handled by this
                        // one call.
                        using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                        {
                            // Without configuration, AsDataSet names the columns Column0, Column1
                            // and so on, and keeps the header line as a data row. The grid field
                            // names and the import's header-row handling both rely on that.
                            var result = reader.AsDataSet();
                            if (result.Tables.Count > 0)
                            {
                                // Only the first sheet is used, even when the workbook has more.
                                dtExcel = result.Tables[0];
                                ASPxGridView1.Columns.Clear();

                                // The select-all checkbox selects rows on every page. The import
                                // handler relies on that when it walks all visible rows rather
                                // than only the current page.
                                GridViewCommandColumn cmdColumn = new GridViewCommandColumn
                                {
                                    Caption = Resx.Select,
                                    Visible = true,
                                    ShowSelectCheckbox = true,
                                    ShowClearFilterButton = true,
                                    SelectAllCheckboxMode = GridViewSelectAllCheckBoxMode.AllPages
                                };
                                ASPxGridView1.Columns.Add(cmdColumn);

                                for (int i = 0; i < dtExcel.Columns.Count; i++)
                                {
                                    // FieldName must match the column names AsDataSet produced,
                                    // otherwise the grid columns stay empty. The Portuguese
                                    // caption "Coluna n" numbers the columns from 0, matching the
                                    // positions the import reads.
                                    GridViewDataColumn newCol = new GridViewDataColumn
                                    {
                                        Caption = "Coluna " + i.ToString(),
                                        FieldName = "Column" + i.ToString(),
                                        Visible = true
                                    };
                                    ASPxGridView1.Columns.Add(newCol);
                                }

                                // The key column is appended after all sheet columns, so its index
                                // equals the sheet's column count. The import's "IndexOf("id") >
                                // n" checks use exactly this to know which optional columns exist.
                                dtExcel.Columns.Add("id", typeof(string));
                                foreach (DataRow row in dtExcel.Rows)
                                {
                                    // Each row gets a random 100-character key. This key is the
                                    // grid's KeyFieldName, so selection follows rows across paging
                                    // and postbacks.
                                    row["id"] = Utils.RandomString(100);
                                    Thread.Sleep(1);
                                }

                                // Added after the loop that creates the visible columns, so the
                                // key column is bound but never shown.
                                GridViewDataColumn newIdCol = new GridViewDataColumn
                                {
                                    Caption = "id",
                                    FieldName = "id",
                                    Visible = false
                                };
                                ASPxGridView1.Columns.Add(newIdCol);

                                ASPxGridView1.Visible = true;
                                ASPxGridView1.KeyFieldName = "id";
                                ASPxGridView1.DataSource = dtExcel;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing dtExcel also stops Page_Load from binding the failed file again on
                // later postbacks.
                Shared.Log.Error("Error open: " + ex.Message, ex);
                dtExcel = null;
                ButtonImport.Enabled = false;
                ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
            }
        }   

        /// <summary>
        /// Builds an empty workbook with the 47 headers the import reads by position. It saves the
        /// workbook under the site's Downloads\Excel folder and opens it in a new browser window.
        /// The header captions are localized, but the import ignores header text, so only the
        /// column order matters.
        /// </summary>
        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith("\\"))
                {
                    serverPath += "\\";
                }
                string downloadPath = serverPath + @"Downloads\Excel";
                // The file name is the localized "Employees" word plus a yyyy-MM-dd_HHmmss
                // timestamp, which keeps files from different seconds apart.
                string fileName = downloadPath + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
                // Column positions here are the contract with ButtonImport_Click. Number is 0,
                // Name 1, the birth and admission dates 2 and 3, Gender 4, MaritalStatus 5 and
                // Department 6. Inserting or reordering a column shifts every position after it,
                // and the import's fixed indices would then read the wrong fields.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Number, typeof(int));
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.DateBirth, typeof(DateTime));
                dt.Columns.Add(Resx.AdmissionDate, typeof(DateTime));
                dt.Columns.Add(Resx.Gender, typeof(int));
                dt.Columns.Add(Resx.MaritalStatus, typeof(int));
                dt.Columns.Add(Resx.Department, typeof(string));
                dt.Columns.Add(Resx.IdentityCard, typeof(string));
                dt.Columns.Add(Resx.ExpirationDate, typeof(string));
                dt.Columns.Add(Resx.FiscalNumber, typeof(string));
                dt.Columns.Add(Resx.SocialSecurity, typeof(string));
                dt.Columns.Add(Resx.Passport, typeof(string));
                dt.Columns.Add(Resx.ErpCode, typeof(string));
                dt.Columns.Add(Resx.NIB, typeof(string));
                dt.Columns.Add(Resx.Address, typeof(string));
                dt.Columns.Add(Resx.PostalCode, typeof(string));
                dt.Columns.Add(Resx.City, typeof(string));
                dt.Columns.Add(Resx.Nationality, typeof(string));
                dt.Columns.Add(Resx.Phone, typeof(string));
                dt.Columns.Add(Resx.MobilePhone, typeof(string));
                dt.Columns.Add(Resx.Email, typeof(string));
                dt.Columns.Add(Resx.CompanyPhone, typeof(string));
                dt.Columns.Add(Resx.CompanyMobilePhone, typeof(string));
                dt.Columns.Add(Resx.CompanyEmail, typeof(string));
                // Active status is column 24 and is typed int, so exported values arrive as 1 or
                // 0, which the import maps to enabled or disabled.
                dt.Columns.Add(Resx.Enable, typeof(int));
                dt.Columns.Add(Resx.DeviceName, typeof(string));
                dt.Columns.Add(Resx.DatePublicServiceEntry, typeof(string));
                dt.Columns.Add(Resx.ProfessionalSituation, typeof(string));
                dt.Columns.Add(Resx.NumberProfessionalSituation, typeof(string));
                // Card is column 29 and CityOfWork 30. These are the first optional columns, read
                // only when the sheet has enough columns.
                dt.Columns.Add(Resx.Card, typeof(string));
                dt.Columns.Add(Resx.CityOfWork, typeof(string));

                // QRCode, Login and Password are columns 31, 32 and 33.
                dt.Columns.Add("QRCode", typeof(string));
                dt.Columns.Add("Login", typeof(string));
                dt.Columns.Add("Password", typeof(string));

                // CompanyName is column 34 and the insurance fields are 35 to 39. The import skips
                // 34 and reads 35 to 39.
                dt.Columns.Add(Resx.CompanyName, typeof(string));
                dt.Columns.Add(Resx.TypeOfInsurance, typeof(string));
                dt.Columns.Add(Resx.InsuranceCompany, typeof(string));
                dt.Columns.Add(Resx.PolicyNo, typeof(string));
                dt.Columns.Add(Resx.InsuranceStartDate, typeof(string));
                dt.Columns.Add(Resx.InsuranceEndDate, typeof(string));
                // The three aptitude exam columns are positions 40 to 42. They are exported but
                // not read on import.
                dt.Columns.Add("Ficha/Exame de aptidão", typeof(string));
                dt.Columns.Add("Data da realização Ficha/Exame de aptidão", typeof(string));
                dt.Columns.Add("Data de validade Ficha/Exame de aptidão", typeof(string));
                // ExitDate is column 43, the two vacation columns are 44 and 45, and LoginAD is
                // 46, the last of the 47 positions.
                dt.Columns.Add(Resx.ExitDate, typeof(string));
                dt.Columns.Add("Dias de férias", typeof(double));
                dt.Columns.Add("Férias do ano anterior", typeof(double));
                dt.Columns.Add("LoginAD", typeof(string));
                // ClosedXML turns the DataTable into a worksheet whose first row is the column
                // names. That header row is why the import skips the first data row.
                wb.Worksheets.Add(dt, Resx.Employees);

                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);
                }

                // The download link is opened only if the file was really written. A failure
                // anywhere above is only logged, and the user sees nothing.
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    string downloadUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    // Registers a startup script on the partial-page response, so the browser
                    // opens the saved file in a new window once the postback returns.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadUrl + "','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Exports the employees visible to the logged-in user in the same 47-column layout as the
        /// template. Values are turned back into the forms the import accepts, so an exported file
        /// can be edited and imported back. Nothing is written when the query returns no rows.
        /// </summary>
        protected void ASPxButtonExportCurrentExcel_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtAllEmployees = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesToExport(loggedIdUser, true);
                if (dtAllEmployees != null && dtAllEmployees.Rows.Count > 0)
                {
                    string serverPath = Server.MapPath("~");
                    if (!serverPath.EndsWith("\\"))
                    {
                        serverPath += "\\";
                    }
                    string downloadPath = serverPath + @"Downloads\Excel";
                    string fileName = downloadPath + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    Shared.Log.Debug("FileName: " + fileName);

                    using (XLWorkbook wb = new XLWorkbook())
                    {
                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resx.Number, typeof(int));
                    dt.Columns.Add(Resx.Name, typeof(string));
                    dt.Columns.Add(Resx.DateBirth, typeof(DateTime));
                    dt.Columns.Add(Resx.AdmissionDate, typeof(DateTime));
                    dt.Columns.Add(Resx.Gender, typeof(int));
                    dt.Columns.Add(Resx.MaritalStatus, typeof(int));
                    dt.Columns.Add(Resx.Department, typeof(string));
                    dt.Columns.Add(Resx.IdentityCard, typeof(string));
                    dt.Columns.Add(Resx.ExpirationDate, typeof(string));
                    dt.Columns.Add(Resx.FiscalNumber, typeof(string));
                    dt.Columns.Add(Resx.SocialSecurity, typeof(string));
                    dt.Columns.Add(Resx.Passport, typeof(string));
                    dt.Columns.Add(Resx.ErpCode, typeof(string));
                    dt.Columns.Add(Resx.NIB, typeof(string));
                    dt.Columns.Add(Resx.Address, typeof(string));
                    dt.Columns.Add(Resx.PostalCode, typeof(string));
                    dt.Columns.Add(Resx.City, typeof(string));
                    dt.Columns.Add(Resx.Nationality, typeof(string));
                    dt.Columns.Add(Resx.Phone, typeof(string));
                    dt.Columns.Add(Resx.MobilePhone, typeof(string));
                    dt.Columns.Add(Resx.Email, typeof(string));
                    dt.Columns.Add(Resx.CompanyPhone, typeof(string));
                    dt.Columns.Add(Resx.CompanyMobilePhone, typeof(string));
                    dt.Columns.Add(Resx.CompanyEmail, typeof(string));
                    dt.Columns.Add(Resx.Enable, typeof(int));
                    dt.Columns.Add(Resx.DeviceName, typeof(string));
                    dt.Columns.Add(Resx.DatePublicServiceEntry, typeof(string));
                    dt.Columns.Add(Resx.ProfessionalSituation, typeof(string));
                    dt.Columns.Add(Resx.NumberProfessionalSituation, typeof(string));
                    dt.Columns.Add(Resx.Card, typeof(string));
                    dt.Columns.Add(Resx.CityOfWork, typeof(string));

                    dt.Columns.Add("QRCode", typeof(string));
                    dt.Columns.Add("Login", typeof(string));
                    dt.Columns.Add("Password", typeof(string));

                    dt.Columns.Add(Resx.CompanyName, typeof(string));
                    dt.Columns.Add(Resx.TypeOfInsurance, typeof(string));
                    dt.Columns.Add(Resx.InsuranceCompany, typeof(string));
                    dt.Columns.Add(Resx.PolicyNo, typeof(string));
                    dt.Columns.Add(Resx.InsuranceStartDate, typeof(string));
                    dt.Columns.Add(Resx.InsuranceEndDate, typeof(string));
                    dt.Columns.Add("Ficha/Exame de aptidão", typeof(string));
                    dt.Columns.Add("Data da realização Ficha/Exame de aptidão", typeof(string));
                    dt.Columns.Add("Data de validade Ficha/Exame de aptidão", typeof(string));
                    dt.Columns.Add(Resx.ExitDate, typeof(string));
                    dt.Columns.Add("Dias de férias", typeof(double));
                    dt.Columns.Add("Férias do ano anterior", typeof(double));
                    dt.Columns.Add("LoginAD", typeof(string));

                    for (int i = 0; i < dtAllEmployees.Rows.Count; i++)
                    {
                        string identityTicketDate = "";
                        // Identity document dates in 2000 or earlier are left blank. Later ones
                        // are written as yyyy-MM-dd.
                        DateTime aux = Convert.ToDateTime(dtAllEmployees.Rows[i]["identityTicketDate"]);
                        if (aux.Year > 2000)
                        {
                            identityTicketDate = aux.ToString("yyyy-MM-dd");
                        }

                        // A card or QR value of "0" means none is stored, so the cell is left
                        // blank. Otherwise a re-import would assign card "0" or generate a QR code
                        // for "0".
                        string card = dtAllEmployees.Rows[i]["card"].ToString();
                        if (card == "0")
                        {
                            card = "";
                        }

                        string qrcode = dtAllEmployees.Rows[i]["qrcode"].ToString();
                        if (qrcode == "0")
                        {
                            qrcode = "";
                        }

                        string JoinPublicServiceDate = dtAllEmployees.Rows[i]["publicFunctionJoinDate"].ToString();
                        // Blank unless the date parses and falls after 1900. The import's
                        // 1900-01-01 default therefore comes back out as an empty cell.
                        if (JoinPublicServiceDate != "" && DateTime.TryParse(JoinPublicServiceDate, out aux))
                        {
                            if (aux.Year > 1900)
                            {
                                JoinPublicServiceDate = aux.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                JoinPublicServiceDate = "";
                            }
                        }
                        else
                        {
                            JoinPublicServiceDate = "";
                        }


                        string insuranceStartDate = dtAllEmployees.Rows[i]["insuranceStartDate"].ToString();
                        if (insuranceStartDate != "" && DateTime.TryParse(insuranceStartDate, out aux))
                        {
                            // Insurance and exam dates are blank when unreadable, in 1900 or
                            // earlier, or exactly 2000-01-01. For example, 2000-01-01 exports as
                            // empty and 2000-01-02 as "2000-01-02".
                            if (aux.Year > 1900 && (aux.Day != 1 || aux.Month != 1 || aux.Year != 2000))
                            {
                                insuranceStartDate = aux.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                insuranceStartDate = "";
                            }
                        }
                        else
                        {
                            insuranceStartDate = "";
                        }

                        string insuranceEndDate = dtAllEmployees.Rows[i]["insuranceEndDate"].ToString();
                        if (insuranceEndDate != "" && DateTime.TryParse(insuranceEndDate, out aux))
                        {
                            if (aux.Year > 1900 && (aux.Day != 1 || aux.Month != 1 || aux.Year != 2000))
                            {
                                insuranceEndDate = aux.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                insuranceEndDate = "";
                            }
                        }
                        else
                        {
                            insuranceEndDate = "";
                        }

                        string exameDate = dtAllEmployees.Rows[i]["exameDate"].ToString();
                        if (exameDate != "" && DateTime.TryParse(exameDate, out aux))
                        {
                            if (aux.Year > 1900 && (aux.Day != 1 || aux.Month != 1 || aux.Year != 2000))
                            {
                                exameDate = aux.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                exameDate = "";
                            }
                        }
                        else
                        {
                            exameDate = "";
                        }

                        string exameExpirationDate = dtAllEmployees.Rows[i]["expirationDate"].ToString();
                        if (exameExpirationDate != "" && DateTime.TryParse(exameExpirationDate, out aux))
                        {
                            if (aux.Year > 1900 && (aux.Day != 1 || aux.Month != 1 || aux.Year != 2000))
                            {
                                exameExpirationDate = aux.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                exameExpirationDate = "";
                            }
                        }
                        else
                        {
                            exameExpirationDate = "";
                        }


                        string exitDate = dtAllEmployees.Rows[i]["exitDate"].ToString();
                        if (exitDate != "" && DateTime.TryParse(exitDate, out aux))
                        {
                            // 2100-12-31 is the import's "no exit date" default, so it exports as
                            // blank. Every other readable date is written out.
                            if (aux.Day != 31 || aux.Month != 12 || aux.Year != 2100)
                            {
                                exitDate = aux.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                exitDate = "";
                            }
                        }
                        else
                        {
                            exitDate = "";
                        }

                        double vacationsDays = -1d;
                        double vacationsOldDays = -1d;

                        // An unreadable vacation value exports as -1. On re-import a negative
                        // total leaves the vacation summary untouched, and a negative
                        // previous-year value keeps the stored figure.
                        if (!double.TryParse(dtAllEmployees.Rows[i]["vacationsTotal"].ToString(), out vacationsDays))
                        {
                            vacationsDays = -1d;
                        }
                        if (!double.TryParse(dtAllEmployees.Rows[i]["vacationsOlder"].ToString(), out vacationsOldDays))
                        {
                            vacationsOldDays = -1d;
                        }

                        // Values are added in the same order as the columns above. The password
                        // cell is always empty, so re-importing this file never changes a
                        // password. It can only rename existing logins when LoginAD is also
                        // filled. Birth and admission dates are converted without a guard, so an
                        // unreadable stored value ends the export in the catch below.
                        dt.Rows.Add(Convert.ToInt32(dtAllEmployees.Rows[i]["number"]),
                                    dtAllEmployees.Rows[i]["name"].ToString(),
                                    Convert.ToDateTime(dtAllEmployees.Rows[i]["dateBirth"]).ToString("yyyy-MM-dd"),
                                    Convert.ToDateTime(dtAllEmployees.Rows[i]["joinDate"]).ToString("yyyy-MM-dd"),
                                    Convert.ToInt32(dtAllEmployees.Rows[i]["gender"]),
                                    Convert.ToInt32(dtAllEmployees.Rows[i]["maritalStatus"]),
                                    dtAllEmployees.Rows[i]["department"].ToString(),
                                    dtAllEmployees.Rows[i]["identityTicket"].ToString(),
                                    identityTicketDate,
                                    dtAllEmployees.Rows[i]["fiscalNumber"].ToString(),
                                    dtAllEmployees.Rows[i]["socialSecurity"].ToString(),
                                    dtAllEmployees.Rows[i]["passportNumber"].ToString(),
                                    dtAllEmployees.Rows[i]["rhEmployeeNumber"].ToString(),
                                    dtAllEmployees.Rows[i]["nib"].ToString(),
                                    dtAllEmployees.Rows[i]["address"].ToString(),
                                    dtAllEmployees.Rows[i]["postalCode"].ToString(),
                                    dtAllEmployees.Rows[i]["city"].ToString(),
                                    dtAllEmployees.Rows[i]["nationality"].ToString(),
                                    dtAllEmployees.Rows[i]["personalHousePhone"].ToString(),
                                    dtAllEmployees.Rows[i]["personalMobilePhone"].ToString(),
                                    dtAllEmployees.Rows[i]["personalEmail"].ToString(),
                                    dtAllEmployees.Rows[i]["companyPhone"].ToString(),
                                    dtAllEmployees.Rows[i]["companyMobilePhone"].ToString(),
                                    dtAllEmployees.Rows[i]["companyEmail"].ToString(),
                                    Convert.ToInt32(dtAllEmployees.Rows[i]["enable"]),
                                    dtAllEmployees.Rows[i]["deviceName"].ToString(),
                                    JoinPublicServiceDate,
                                    dtAllEmployees.Rows[i]["professionalSituation"].ToString(),
                                    dtAllEmployees.Rows[i]["numberProfessionalSituation"].ToString(),
                                    card,
                                    dtAllEmployees.Rows[i]["workCity"].ToString(),
                                    qrcode,
                                    dtAllEmployees.Rows[i]["username"].ToString(),
                                    "",
                                    dtAllEmployees.Rows[i]["companyName"].ToString(),
                                    dtAllEmployees.Rows[i]["insuranceType"].ToString(),
                                    dtAllEmployees.Rows[i]["insuranceCompany"].ToString(),
                                    dtAllEmployees.Rows[i]["insurancePolicy"].ToString(),
                                    insuranceStartDate,
                                    insuranceEndDate,
                                    dtAllEmployees.Rows[i]["aptitudeExam"].ToString(),
                                    exameDate,
                                    exameExpirationDate,
                                    exitDate,
                                    vacationsDays, vacationsOldDays,
                                    dtAllEmployees.Rows[i]["usernameAD"].ToString());
                    }

                    // The filled table becomes the only worksheet, and column widths are fitted to
                    // the longest value in each column.
                    wb.Worksheets.Add(dt, Resx.Employees);
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(fileName);
                    }

                    FileInfo fileInfo = new FileInfo(fileName);
                    if (fileInfo.Exists)
                    {
                        string downloadUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadUrl + "','_blank');", true);
                    }
                }
                else
                {
                    // With no employees to export, no file is created and the user sees no
                    // message.
                    Shared.Log.Debug("dtAllEmployees is null or empty");
                }
            }
            catch (Exception ex)
            {
                // Any error is only logged, with an empty message text. The page shows no alert
                // and opens no window.
                Shared.Log.Error("", ex);
            }
        }
    }
}
