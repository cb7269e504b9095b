/*
 * Imports employees from a TOConline Excel sheet and exports employee data to Excel for a portal
 * page. Page_Load checks the session and the licence, creates an upload folder on a fresh load,
 * and rebinds the grid to dtTOConline on later requests. UploadFile saves the chosen workbook into
 * that folder, reads its first sheet into dtTOConline and rebuilds the grid with a select column
 * and a hidden random key. ButtonImport_Click walks the selected grid rows and checks the licence
 * limits. It then reads fields by fixed column position and inserts new employees or merges into
 * existing ones, as the two checkboxes allow. The two export handlers write .xlsx files under
 * Downloads\Excel with the same 44 headers, one empty as a template and one filled from the
 * database, and open each file in a new browser window.
 */
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Web;
using ExcelDataReader;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// The handlers share two values, tempPath and dtTOConline. Page_Load sets tempPath on a fresh
    /// load. UploadFile saves into it and fills dtTOConline. Page_Load and ButtonImport_Click read
    /// dtTOConline on later requests, so both values must keep their contents between requests for
    /// an import to see the uploaded rows.
    /// </summary>
    public class IntegrationTOConlineImport : BasePage
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected System.Web.UI.WebControls.Button ButtonUploadDocument;
        protected System.Web.UI.WebControls.FileUpload FileUploadDocument;
        protected System.Web.UI.WebControls.Label Label1;
        protected DevExpress.Web.ASPxButton ButtonImport;
        /// <summary>
        /// ASPxCheckBoxAddEmployee allows inserts of numbers not yet stored, and
        /// ASPxCheckBoxUpdateEmployees allows merges into existing employees. With both unchecked,
        /// every row is skipped, yet the import still writes its audit record and shows the success
        /// alert.
        /// </summary>
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAddEmployee;
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxUpdateEmployees;
        protected DevExpress.Web.ASPxButton ASPxButtonExportCurrentExcel;
        protected DevExpress.Web.ASPxButton ASPxButtonExportTemplate;
        protected DevExpress.Web.ASPxGridView ASPxGridView1;

        //=========================================================================================================
        protected void Page_Load(object sender, EventArgs e)
        {
            //Check if session its valid          
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);//pops up a message and redirect to login page...
                return;
            }

            // Wires the file input's change event to a browser-side function named UploadFile,
            // which gets the input element. This runs on every request that passes the session
            // check.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";

            // Button captions are set on every request, postbacks included, not only on the first
            // load.
            loadLanguageResources();

            // Outside cloud mode the page needs the exportation module in the licence. Cloud
            // installs skip this check and are limited later by user count in ButtonImport_Click.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)//Check if Exportation Licence
            {
                // Returning here skips the audit, the folder creation and the grid binding, so an
                // unlicensed install never shows an uploaded sheet.
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);//pops up a message that returns to home page...
                return;
            }

            // Only a fresh request, neither a callback nor a postback, writes the audit entry and
            // the access log and creates the upload folder. Every later request rebinds the grid
            // instead.
            if (!IsCallback && !IsPostBack)
            {
                //Insert Audit trail 
                var viewAudit = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "TOConline");
                var viewAudit_e = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "TOConline");
                var viewAudit_f = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "TOConline");
                var viewAudit_s = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "TOConline");
                // The same ViewPage template is formatted with "TOConline" in Portuguese, English,
                // French and Spanish, and all four texts go into one system audit record for the
                // logged user.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewAudit, viewAudit_e, viewAudit_f, viewAudit_s, loggedIdUser, "Portal");

                //save the log that the user acessed the page.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                string basePath = Server.MapPath("~");
                // Builds the app root, then temp, then 8 random characters, adding the separator
                // only when MapPath did not already end with one. A root of C:\site gives
                // C:\site\temp\ followed by the random name, a new folder on each fresh load.
                if (!basePath.EndsWith("\\")) basePath += "\\";
                tempPath = basePath + "temp\\" + Utils.RandomString(8);
                try
                {
                    Directory.CreateDirectory(tempPath);
                }
                catch (Exception ex)
                {
                    // A failure to create the folder is only logged and the page still loads.
                    Shared.Log.Error("", ex);
                }
            }
            else
            {
                // The grid must be bound again before control events run, because
                // ButtonImport_Click reads the selection and the rows through ASPxGridView1. The
                // key field "id" is the random key column that UploadFile appends to dtTOConline.
                if (dtTOConline != null)
                {
                    ASPxGridView1.KeyFieldName = "id";
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtTOConline;
                    ASPxGridView1.DataBind();
                }
            }
        }

        //=========================================================================================================
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ButtonUploadDocument.Text = Resx.Load;
            ButtonImport.Text = Resx.Import;
        }

        /// <summary>
        /// Imports the selected grid rows as employees in two passes over the selection. The first
        /// pass only counts rows that would be new, so the licence limits are checked before
        /// anything is written. The second pass builds each employee from fixed column positions
        /// and inserts or updates it through AddOrUpdateEmployee. Any exception stops the loop, is
        /// logged and shows a generic error, and this handler does nothing to undo employees
        /// already written.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // A table with at most one row counts as empty, so a sheet holding only a single
            // header line gives the no-users alert.
            if (dtTOConline == null || dtTOConline.Rows.Count <= 1)
            {
                ShowAlertBox(Resx.NoUsersToImportPlease, "Error", "");
                return;
            }

            try
            {
                // The array is sized by Selection.Count, and the loop stores the visible index of
                // each selected row in grid order. GetDataRow later turns these indexes back into
                // rows of dtTOConline.
                int[] selectedRows = new int[ASPxGridView1.Selection.Count];
                int a = 0;
                for (int i = 0; i < ASPxGridView1.VisibleRowCount; i++)
                {
                    if (ASPxGridView1.Selection.IsRowSelected(i))
                    {
                        selectedRows[a] = i;
                        a++;
                    }
                }

                var newEmployees = 0;
                if (selectedRows.Length > 0)
                {
                    // All employees are loaded once and searched in memory for each row, rather
                    // than queried row by row.
                    var ExistingEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
                    Shared.Log.Debug("Check employees limit");
                    // A selected row counts as new when column 0 parses as an integer, column 1
                    // (the name) is not blank, and no existing employee has that number. For
                    // example, three selected rows numbered 12, 40 and 41, where 12 already exists
                    // and 41 has no name, give newEmployees = 1.
                    foreach (var rowid in selectedRows)
                    {
                        DataRow row = ASPxGridView1.GetDataRow(rowid);
                        var userId = -1;
                        if (Int32.TryParse(row[0].ToString(), out userId) && row[1].ToString() != "" && ExistingEmployees.Select(string.Format("number = '{0}'", userId)).Length == 0)
                            newEmployees++;
                    }
                }

                // This limit applies in every mode and blocks only when the total would exceed
                // UsersLimit. With 48 employees, 2 new and a limit of 50, the import goes on. The
                // alert then sends the user to IntegrationExcel.aspx.
                if (TimeTrackLogic.Logic.DbMethods.getEmployeesCount() + newEmployees > TimeTrackLogic.fLicence.UsersLimit)
                {
                    //message error
                    ShowAlertBox(string.Format(Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, TimeTrackLogic.Logic.Parameters.TimeTrackPermitions.AppVersionName, TimeTrackLogic.fLicence.UsersLimit), "Warning", "IntegrationExcel.aspx");
                    return;
                }

                // check licence limit only on cloud
                if (TimeTrackLogic.IsCloud())
                {
                    var numberOfUsers = TimeTrackLogic.Logic.DbMethods.GetNumberOfUsersCloud();
                    // Cloud adds a second check on GetNumberOfUsersCloud using >=. The same 48 + 2
                    // against a UsersLimitCloud of 50 is therefore blocked here.
                    if ((numberOfUsers + newEmployees) >= TimeTrackLogic.fLicence.UsersLimitCloud)
                    {
                        Shared.Log.Debug(string.Format("Current users in all database: {0}. Licence limit: {1}", numberOfUsers, TimeTrackLogic.fLicence.UsersLimitCloud));
                        //message error
                        ShowAlertBox(Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, "Error", "IntegrationExcel.aspx");
                        return;
                    }
                }

                // An empty selection still runs both licence checks above, with newEmployees = 0,
                // before reaching the warning in the else branch.
                if (selectedRows.Length > 0)
                {
                    Shared.Log.Debug("Proccess TOConline file");
                    foreach (var rowid in selectedRows)
                    {
                        DataRow row = ASPxGridView1.GetDataRow(rowid);
                        var userId = -1;
                        // The second pass repeats the number and name test but not the existence
                        // test. Rows that fail it are skipped without any message.
                        if (Int32.TryParse(row[0].ToString(), out userId) && row[1].ToString() != "")
                        {
                            // noDate is read once per row and both default dates derive from it.
                            // The update branch can therefore spot an unchanged default by exact
                            // equality: birthDate equal to noDate.AddYears(-1), or joinDate equal
                            // to noDate, means the sheet gave no usable date.
                            DateTime noDate = DateTime.Now;
                            Shared.Log.Debug("Process number: " + userId.ToString());

                            var name = row[1].ToString();
                            DateTime birthDate = noDate.AddYears(-1);
                            DateTime joinDate = noDate;
                            var gender = -1;
                            // Department and city start at the Oids defaults. In the update
                            // branch, a city still equal to Oids.oidCity means no city came from
                            // the sheet.
                            var department = Oids.oidDepartment;
                            var identityTicket = "";
                            var fiscalNumber = "";
                            var socialSecurity = "";
                            var address = "";
                            var postalCode = "";
                            var city = Oids.oidCity;//Nothing
                            var personalHousePhone = "";
                            var personalMobilePhone = "";
                            var personalMail = "";

                            // nickName is passed as true on both insert and update. theDeviceName
                            // starts as the name, so the update branch always falls back to the
                            // stored device name, while the insert branch shortens the name to 10
                            // characters.
                            var nickName = true;
                            var theDeviceName = name;
                            var insuranceCompany = "";
                            var insurancePolicy = "";


                            // Sheet columns are read by fixed position, and each Columns.Count
                            // test avoids indexing past the last column of a narrow sheet. The
                            // positions are: 0 number, 1 name, 2 social security, 3 fiscal number,
                            // 4 join date, 8 birth date, 9 identity card, 10 gender, 16 address,
                            // 17 postal code, 18 city, 20 e-mail, 21 home phone, 22 mobile, 34
                            // department, 35 insurance company, 36 insurance policy. Columns.Count
                            // also includes the id column that UploadFile appends.
                            if (dtTOConline.Columns.Count > 2)
                                socialSecurity = row[2].ToString();
                            if (dtTOConline.Columns.Count > 3)
                                fiscalNumber = row[3].ToString();
                            if (dtTOConline.Columns.Count > 4 && row[4].ToString() != "")
                            {
                                try
                                {
                                    // A date that cannot be converted is ignored and the default
                                    // stays. In the update branch this means the stored date is
                                    // kept.
                                    joinDate = Convert.ToDateTime(row[4]);
                                }
                                catch
                                {
                                }
                            }
                            if (dtTOConline.Columns.Count > 8 && row[8].ToString() != "")
                            {
                                try
                                {
                                    birthDate = Convert.ToDateTime(row[8]);
                                }
                                catch
                                {
                                }
                            }
                            if (dtTOConline.Columns.Count > 9 && row[9].ToString() != "")
                            {
                                identityTicket = row[9].ToString();
                            }
                            if (dtTOConline.Columns.Count > 10 && row[10].ToString() != "")
                            {
                                // For gender in column 10, an integer keeps its value, except that
                                // anything above 1 becomes -1. Text is matched case-insensitively:
                                // the masculine forms masculino, masc, masc., m and m. give 0, and
                                // the feminine forms feminino, fem, fem., f and f. give 1. Any
                                // other text leaves -1, which an update replaces with the stored
                                // gender and an insert writes as 0.
                                var convertGender = -1;
                                if (Int32.TryParse(row[10].ToString(), out convertGender))
                                {
                                    gender = convertGender;
                                    if (gender > 1)
                                        gender = -1;
                                }
                                else if (row[10].ToString().Equals("masculino", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("m.", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("masc.", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("m", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("masc", StringComparison.OrdinalIgnoreCase))
                                {
                                    gender = 0;
                                }
                                else if (row[10].ToString().Equals("feminino", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("f.", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("fem.", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("f", StringComparison.OrdinalIgnoreCase) ||
                                    row[10].ToString().Equals("fem", StringComparison.OrdinalIgnoreCase))
                                {
                                    gender = 1;
                                }
                            }
                            if (dtTOConline.Columns.Count > 16)
                                address = row[16].ToString();
                            if (dtTOConline.Columns.Count > 17)
                                postalCode = row[17].ToString();
                            if (dtTOConline.Columns.Count > 18 && row[18].ToString() != "")
                            {
                                Guid newId;
                                // Column 18 may hold a city id as a GUID, which is used as is.
                                // Otherwise it is a name looked up with getCitiesByName, taking
                                // the idCity of the first match. An unknown name leaves the
                                // Oids.oidCity default.
                                if (Guid.TryParse(row[18].ToString(), out newId))
                                {
                                    city = newId.ToString();
                                }
                                else
                                {
                                    var dt = TimeTrackLogic.Logic.DbMethods.getCitiesByName(row[18].ToString());
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        city = dt.Rows[0]["idCity"].ToString();
                                    }
                                }
                            }
                            if (dtTOConline.Columns.Count > 20)
                                personalMail = row[20].ToString();
                            if (dtTOConline.Columns.Count > 21)
                                personalHousePhone = row[21].ToString();
                            if (dtTOConline.Columns.Count > 22)
                                personalMobilePhone = row[22].ToString();
                            if (dtTOConline.Columns.Count > 34 && row[34].ToString() != "")
                            {
                                Guid newId;
                                if (Guid.TryParse(row[34].ToString(), out newId))
                                {
                                    department = newId.ToString();
                                }
                                else
                                {
                                    // Column 34 follows the same rule as the city, except that the
                                    // name is trimmed before GetDepartmentDataTableByName. No
                                    // match keeps Oids.oidDepartment.
                                    var dt = TimeTrackLogic.Logic.DbMethods.GetDepartmentDataTableByName(row[34].ToString().Trim());
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        department = dt.Rows[0]["idDepartment"].ToString();
                                    }
                                }
                            }
                            // Insurance company and policy come only from the sheet and are not
                            // merged with stored values. A blank cell therefore passes an empty
                            // value on update.
                            if (dtTOConline.Columns.Count > 35 && row[35] != null && row[35].ToString() != "")
                            {
                                insuranceCompany = row[35].ToString();
                            }
                            if (dtTOConline.Columns.Count > 36 && row[36] != null && row[36].ToString() != "")
                            {
                                insurancePolicy = row[36].ToString();
                            }



                            // Looks up the employee by number to choose between the update and
                            // insert branches. The two checkboxes then decide whether each branch
                            // writes or skips the row.
                            DataTable dt2 = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(userId, true, false);
                            if (dt2 != null && dt2.Rows.Count > 0)
                            {
                                if (!ASPxCheckBoxUpdateEmployees.Checked)
                                {
                                    Shared.Log.Debug("Number exists, ignore update");
                                    continue;
                                }
                                else
                                {
                                    Shared.Log.Debug("Number exists, Update employee");

                                    // On update, a sheet value wins when present, and the stored
                                    // value fills in wherever the sheet left a default.
                                    // dependenceNumber and deficiency always come from the stored
                                    // row, falling back to 0 when empty or not convertible.
                                    var dependenceNumber = 0;
                                    try
                                    {
                                        if (dt2.Rows[0]["dependenceNumber"] != null && dt2.Rows[0]["dependenceNumber"].ToString() != "")
                                            dependenceNumber = Convert.ToInt32(dt2.Rows[0]["dependenceNumber"]);
                                    }
                                    catch { }

                                    // If column 8 was empty, birthDate still equals
                                    // noDate.AddYears(-1) and is replaced by the stored dateBirth.
                                    // A birth date read from the sheet is kept.
                                    if (birthDate == noDate.AddYears(-1) && dt2.Rows[0]["dateBirth"].ToString() != "")
                                    {
                                        birthDate = Convert.ToDateTime(dt2.Rows[0]["dateBirth"]);
                                    }
                                    if (joinDate == noDate && dt2.Rows[0]["joinDate"].ToString() != "")
                                    {
                                        joinDate = Convert.ToDateTime(dt2.Rows[0]["joinDate"]);
                                    }

                                    // The stored gender is converted with no try here, so a value
                                    // Convert.ToInt32 cannot handle throws and ends the whole
                                    // import through the outer catch.
                                    if (gender == -1)
                                    {
                                        gender = Convert.ToInt32(dt2.Rows[0]["gender"]);
                                    }

                                    var deficiency = 0;
                                    try
                                    {
                                        if (dt2.Rows[0]["deficiency"] != null && dt2.Rows[0]["deficiency"].ToString() != "")
                                            deficiency = Convert.ToInt32(dt2.Rows[0]["deficiency"]);
                                    }
                                    catch { }


                                    // Identity card and fiscal number treat both an empty cell and
                                    // "-1" as missing. The text fields below treat only an empty
                                    // value as missing.
                                    if (identityTicket == "-1" || identityTicket == "")
                                    {
                                        identityTicket = dt2.Rows[0]["identityTicket"].ToString();
                                    }
                                    if (fiscalNumber == "-1" || fiscalNumber == "")
                                    {
                                        fiscalNumber = dt2.Rows[0]["fiscalNumber"].ToString();
                                    }
                                    if (socialSecurity == "")
                                    {
                                        socialSecurity = dt2.Rows[0]["socialSecurity"].ToString();
                                    }
                                    if (address == "")
                                    {
                                        address = dt2.Rows[0]["address"].ToString();
                                    }
                                    if (postalCode == "")
                                    {
                                        postalCode = dt2.Rows[0]["postalCode"].ToString();
                                    }
                                    if (city == Oids.oidCity)
                                    {
                                        city = dt2.Rows[0]["city"].ToString();
                                    }
                                    if (personalHousePhone == "")
                                    {
                                        personalHousePhone = dt2.Rows[0]["personalHousePhone"].ToString();
                                    }
                                    if (personalMobilePhone == "")
                                    {
                                        personalMobilePhone = dt2.Rows[0]["personalMobilePhone"].ToString();
                                    }
                                    if (personalMail == "")
                                    {
                                        personalMail = dt2.Rows[0]["personalEmail"].ToString();
                                    }

                                    // theDeviceName still equals name at this point, so this
                                    // always takes the stored deviceName. The sheet name never
                                    // changes the device name on update.
                                    if (theDeviceName == "" || theDeviceName == name)
                                    {
                                        theDeviceName = dt2.Rows[0]["deviceName"].ToString();
                                    }

                                    // ignoreHolidays and ignoreExtraHours come from the stored row
                                    // when present and convertible, and otherwise from the global
                                    // ParametersDto defaults.
                                    var ignoreHolidays = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays;
                                    try
                                    {
                                        if (dt2.Rows[0]["ignoreHolidays"] != null && dt2.Rows[0]["ignoreHolidays"].ToString() != "")
                                            ignoreHolidays = Convert.ToBoolean(dt2.Rows[0]["ignoreHolidays"]);
                                    }
                                    catch { ignoreHolidays = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays; }

                                    var ignoreExtraHours = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours;
                                    try
                                    {
                                        if (dt2.Rows[0]["ignoreExtraHours"] != null && dt2.Rows[0]["ignoreExtraHours"].ToString() != "")
                                        {
                                            ignoreExtraHours = Convert.ToBoolean(dt2.Rows[0]["ignoreExtraHours"]);
                                        }
                                    }
                                    catch { ignoreExtraHours = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours; }

                                    // Every value not read from the sheet is passed back from the
                                    // stored row, so those fields keep their values. Several are
                                    // converted without a guard, including identityTicketDate,
                                    // devicePrivilege, hoursPackage, exitDate and isPensioner, and
                                    // any failed conversion aborts the import through the outer
                                    // catch. Most arguments are strings, so the order must match
                                    // AddOrUpdateEmployee's parameters exactly, because a shifted
                                    // argument would still compile.
                                    TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(userId, name, gender, deficiency, birthDate, department,
                                        fiscalNumber, identityTicket, Convert.ToDateTime(dt2.Rows[0]["identityTicketDate"]), dt2.Rows[0]["identityTicketCity"].ToString(), dt2.Rows[0]["passportNumber"].ToString(), dt2.Rows[0]["passportCountry"].ToString(),
                                        joinDate, dt2.Rows[0]["nationality"].ToString(), address, postalCode, dt2.Rows[0]["companyMobilePhone"].ToString(), city, dt2.Rows[0]["country"].ToString(), personalHousePhone, personalMobilePhone, personalMail,
                                        dt2.Rows[0]["companyPhone"].ToString(), dt2.Rows[0]["companyEmail"].ToString(), dt2.Rows[0]["password"].ToString(), dt2.Rows[0]["photo"].ToString(), dt2.Rows[0]["emergencyName1"].ToString(), dt2.Rows[0]["emergencyPhone1"].ToString(), dt2.Rows[0]["emergencyName2"].ToString(), dt2.Rows[0]["emergencyPhone2"].ToString(), dt2.Rows[0]["bloodType"].ToString(),
                                        nickName, dt2.Rows[0]["notes"].ToString(), dt2.Rows[0]["idEmployees"].ToString(), false, dt2.Rows[0]["idProfile"].ToString(), socialSecurity, dt2.Rows[0]["idAcademicDegree"].ToString(), dt2.Rows[0]["workType"].ToString(), theDeviceName, Convert.ToInt32(dt2.Rows[0]["devicePrivilege"]),
                                        dt2.Rows[0]["minWeekHours"].ToString(), dt2.Rows[0]["rhEmployeeNumber"].ToString(), dt2.Rows[0]["activeDirName"].ToString(), Convert.ToInt32(dt2.Rows[0]["hoursPackage"]), Convert.ToInt32(dt2.Rows[0]["maritalStatus"]), dt2.Rows[0]["vigilantNumber"].ToString(), dt2.Rows[0]["nib"].ToString(), Convert.ToInt32(dt2.Rows[0]["typeID1"]), Convert.ToInt32(dt2.Rows[0]["typeID2"]),
                                        dependenceNumber, dt2.Rows[0]["initials"].ToString(), Convert.ToInt32(dt2.Rows[0]["removeLunchHour"]), dt2.Rows[0]["price"].ToString(), Convert.ToInt32(dt2.Rows[0]["removeLunchHourWithoutMoviments"]),
                                        dt2.Rows[0]["nib2"].ToString(), dt2.Rows[0]["nib3"].ToString(), dt2.Rows[0]["nib4"].ToString(), dt2.Rows[0]["workCity"].ToString(), ignoreHolidays, Convert.ToDateTime(dt2.Rows[0]["publicFunctionJoinDate"]), dt2.Rows[0]["professionalSituation"].ToString(), dt2.Rows[0]["numberProfessionalSituation"].ToString(),
                                        ignoreExtraHours, false, 0, 0, 0, false, false, "", true, true, dt2.Rows[0]["companyNumber"].ToString(), dt2.Rows[0]["idCostCenter"].ToString(), dt2.Rows[0]["pharmaceuticalAssociationRegistrationNumber"].ToString(),
                                        dt2.Rows[0]["pharmaceuticalAssociationProfessionalCard"].ToString(), dt2.Rows[0]["insuranceType"].ToString(), insuranceCompany, insurancePolicy,
                                        Convert.ToDateTime(dt2.Rows[0]["insuranceStartDate"]), Convert.ToDateTime(dt2.Rows[0]["insuranceEndDate"]), Convert.ToDateTime(dt2.Rows[0]["exitDate"]), Convert.ToDateTime(dt2.Rows[0]["a1"]),
                                        Convert.ToBoolean(dt2.Rows[0]["differentTypeExtraHours"]), Convert.ToBoolean(dt2.Rows[0]["dislocated"]), dt2.Rows[0]["measure"].ToString(), dt2.Rows[0]["measureDescription"].ToString(), dt2.Rows[0]["humanResourcesArea"].ToString(), dt2.Rows[0]["humanResourcesAreaDescription"].ToString(), dt2.Rows[0]["humanResourcesSubarea"].ToString(), dt2.Rows[0]["humanResourcesSubareaDescription"].ToString(), dt2.Rows[0]["employeeGroup"].ToString(), dt2.Rows[0]["employeeGroupDescription"].ToString(), dt2.Rows[0]["employeeSubgroup"].ToString(), dt2.Rows[0]["employeeSubgroupDescription"].ToString(), dt2.Rows[0]["processingArea"].ToString(), dt2.Rows[0]["processingAreaDescription"].ToString(), dt2.Rows[0]["position"].ToString(), dt2.Rows[0]["positionDescription"].ToString(), dt2.Rows[0]["profession"].ToString(), dt2.Rows[0]["professionDescription"].ToString(), Convert.ToBoolean(dt2.Rows[0]["isPensioner"]), Convert.ToBoolean(dt2.Rows[0]["isDeceased"]), true, "", true, true);
                                }
                            }
                            else
                            {
                                // A number not yet stored is inserted only when
                                // ASPxCheckBoxAddEmployee is checked. Otherwise the row is
                                // skipped.
                                if (!ASPxCheckBoxAddEmployee.Checked)
                                {
                                    Shared.Log.Debug("Number does no exists, ignore insert");
                                    continue;
                                }
                                else
                                {
                                    // The device name is the employee name cut to its first 10
                                    // characters. A 15-character name keeps only its first 10.
                                    if (theDeviceName.Length > 10)
                                        theDeviceName = theDeviceName.Substring(0, 10);

                                    Shared.Log.Debug("Number does not exists, insert employee");
                                    // The insert uses defaults for everything the sheet does not
                                    // supply. A gender of -1 becomes 0, the Oids constants fill
                                    // profile, academic degree, cost center, country and
                                    // nationality, and the insurance dates are set to now. Two
                                    // dates are set to 31 December 2100, the value that
                                    // ASPxButtonExportCurrentExcel_Click prints as an empty exit
                                    // date.
                                    TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(userId, name, gender == -1 ? 0 : gender, 0, birthDate, department,
                                        fiscalNumber, identityTicket, DateTime.Now, Oids.oidCity, "", Oids.oidCountry, joinDate, Oids.oidNationality, address, postalCode, "", city, Oids.oidCountry, personalHousePhone, personalMobilePhone, personalMail,
                                        "", "", "", "", "", "", "", "", "", nickName, "", "-1", true, Oids.oidProfile, socialSecurity, Oids.oidAcademicDegree, "", theDeviceName, 0,
                                        "", "", "", 0, 0, "", "", 0, 0, 0,
                                        "", 0, "0", 0, "", "", "", Oids.oidCity, TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays, DateTime.Now, "", "",
                                        TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "", "",
                                        "", insuranceCompany, insurancePolicy, DateTime.Now, DateTime.Now, new DateTime(2100, 12, 31), new DateTime(2100, 12, 31),
                                        false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true);
                                }
                            }
                        }
                    }

                    // The cached employee table and the logged user's copy are reloaded after the
                    // loop, along with the departments, so later uses of these caches include the
                    // imported rows.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
                    loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();

                    LoadDepartments();

                    //Insert Audit trail 
                    var viewAudit = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "PT"), "TOConline");
                    var viewAudit_e = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "EN"), "TOConline");
                    var viewAudit_f = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "FR"), "TOConline");
                    var viewAudit_s = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "ES"), "TOConline");
                    // Writes one ImportEmployeesIntegration audit record, formatted with
                    // "TOConline" in four languages. This record and the success alert are reached
                    // even when every row was skipped.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewAudit, viewAudit_e, viewAudit_f, viewAudit_s, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    ShowAlertBox(Resx.ProcessImportCompleted, "Success", "");
                }
                else
                {
                    // Reached only after both licence checks passed with no selected rows.
                    ShowAlertBox(Resx.SelectAtLeastOneUserToImport, "Warning", "");
                }
            }
            catch (Exception ex)
            {
                // Only a generic alert is shown to the user. The exception detail goes to the log
                // only.
                Shared.Log.Error("Error import users from TOConline", ex);
                ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
            }
        }
        /// <summary>
        /// Reads an uploaded workbook into dtTOConline and rebuilds the ASPxGridView1 columns to
        /// match, so the user can pick rows for ButtonImport_Click. Each upload replaces the
        /// previous table and the previous grid columns.
        /// </summary>
        protected void UploadFile(object sender, EventArgs e)
        {
            var filename = Path.GetFileName(FileUploadDocument.FileName);
            // The extension test is ordinal and case-sensitive: ".xls", ".xlsx" and ".xlsm" pass,
            // while ".XLSX" or ".csv" do not. A file that fails is neither saved nor read, yet
            // Label1 is still shown and ButtonImport is still enabled.
            var isExcelFile = Path.GetExtension(filename).StartsWith(".xls", StringComparison.Ordinal);
            var filepath = tempPath + "\\" + filename;
            if (isExcelFile)
                FileUploadDocument.SaveAs(filepath);
            Label1.Visible = true;

            try
            {
                ButtonImport.Enabled = true;
                Shared.Log.Debug("Process file: " + filename);
                if (isExcelFile)
                {
                    // CreateReader detects the workbook format from the stream. AsDataSet reads
                    // every sheet, but only Tables[0] is kept.
                    using (var stream = File.Open(filepath, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            var result = reader.AsDataSet();
                            if (result.Tables.Count > 0)
                            {
                                dtTOConline = result.Tables[0];

                                ASPxGridView1.Columns.Clear();
                                // Select-all in AllPages mode ticks rows on every grid page, not
                                // only the visible one, and ButtonImport_Click then sees them
                                // through Selection.
                                var commandColumn = new GridViewCommandColumn
                                {
                                    Caption = Resx.Select,
                                    Visible = true,
                                    ShowSelectCheckbox = true,
                                    ShowClearFilterButton = true,
                                    SelectAllCheckboxMode = GridViewSelectAllCheckBoxMode.AllPages,
                                };
                                ASPxGridView1.Columns.Add(commandColumn);

                                // Each grid column binds to field Column0, Column1 and so on by
                                // index, so this relies on the reader naming the table columns
                                // that way. The captions show the same zero-based positions that
                                // ButtonImport_Click reads, so the name sits under "Coluna 1".
                                for (int i = 0; i < dtTOConline.Columns.Count; i++)
                                {
                                    var ob1ColumnGridViewDataColumn = new GridViewDataColumn { Caption = "Coluna " + i.ToString(), FieldName = "Column" + i.ToString(), Visible = true };
                                    ASPxGridView1.Columns.Add(ob1ColumnGridViewDataColumn);
                                }

                                // The id column is added after the grid columns are built, so the
                                // loop above gives it no visible column. Each row gets a
                                // 100-character random string as its grid key, and the grid tracks
                                // selection by this key. The one-millisecond pause per row makes a
                                // 1,000-row sheet take at least a second.
                                dtTOConline.Columns.Add("id", typeof(string));

                                foreach (var dataRow in dtTOConline.Rows)
                                {
                                    ((DataRow)dataRow)["id"] = Utils.RandomString(100);
                                    System.Threading.Thread.Sleep(1);
                                }

                                // A hidden column keeps the key field in the grid's column set
                                // without showing it.
                                GridViewDataColumn column = new GridViewDataColumn();
                                column.Caption = "id";
                                column.FieldName = "id";
                                column.Visible = false;
                                ASPxGridView1.Columns.Add(column);


                                // The key field is set before DataBind so that row keys come from
                                // the id column. Page_Load repeats this binding on later requests.
                                ASPxGridView1.Visible = true;
                                ASPxGridView1.KeyFieldName = "id";
                                ASPxGridView1.DataSource = dtTOConline;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error open: " + ex.Message, ex);
                // Any read failure disables ButtonImport, which was enabled before reading, and
                // shows the import error alert. dtTOConline is not reset here.
                ButtonImport.Enabled = false;
                ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
            }
        }

        /// <summary>
        /// Writes a workbook whose single sheet, named after Resx.Employees, holds only the 44
        /// header columns, then opens it in a new browser window.
        /// ASPxButtonExportCurrentExcel_Click builds the same header list again, so both lists must
        /// change together.
        /// </summary>
        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                //Path
                string appPath = Server.MapPath("~");
                if (!appPath.EndsWith("\\")) appPath += "\\";
                // Files are written under the app root in Downloads\Excel and linked as PortalUrl
                // plus Downloads/Excel/, so that folder must exist and be reachable under that
                // URL. The file name carries a timestamp to the second.
                string exePath = appPath + "Downloads\\Excel";

                //FileNameFinal
                string fileName = exePath + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {

                //Creation Main table
                System.Data.DataTable dt = new System.Data.DataTable { };

                //Columns header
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

                // Worksheets.Add writes the table's headers and rows as a sheet, and
                // AdjustToContents then sizes each used column to its widest cell.
                wb.Worksheets.Add(dt, Resx.Employees);

                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                }
                var fi = new System.IO.FileInfo(fileName);
                // The download script is registered only when the file exists after saving. The
                // using block has already disposed the workbook by this point.
                if (fi.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// Exports the employees returned by GetAllEmployeesToExport for the logged user into the
        /// same 44-column layout and opens the file. With no rows, nothing is written and no
        /// message is shown.
        /// </summary>
        protected void ASPxButtonExportCurrentExcel_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable employees = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesToExport(loggedIdUser, true);
                if (employees != null && employees.Rows.Count > 0)
                {
                    //Path
                    string appPath = Server.MapPath("~");
                    if (!appPath.EndsWith("\\")) appPath += "\\";
                    string exePath = appPath + "Downloads\\Excel";

                    //FileNameFinal
                    string fileName = exePath + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    Shared.Log.Debug("FileName: " + fileName);

                    using (XLWorkbook wb = new XLWorkbook())
                    {

                    //Creation Main table
                    System.Data.DataTable dt = new System.Data.DataTable { };

                    //Columns header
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

                    for (var i = 0; i < employees.Rows.Count; i++)
                    {
                        var identityTicket = "";
                        // dt2 is a scratch DateTime reused by every TryParse below. Here
                        // identityTicket holds the identity card expiry, written to the
                        // ExpirationDate column only when its year is after 2000, so any date in
                        // 2000 or earlier prints blank. This conversion has no guard, so a value
                        // it cannot convert aborts the whole export.
                        var dt2 = Convert.ToDateTime(employees.Rows[i]["identityTicketDate"]);
                        if (dt2.Year > 2000)
                        {
                            identityTicket = dt2.ToString("yyyy-MM-dd");
                        }

                        // A stored card or QR code of "0" is printed blank.
                        var cardUni = employees.Rows[i]["card"].ToString();
                        if (cardUni == "0")
                            cardUni = "";

                        var qrcode = employees.Rows[i]["qrcode"].ToString();
                        if (qrcode == "0")
                            qrcode = "";

                        // The public function entry date is kept only when it parses and its year
                        // is after 1900. Anything else, an empty value included, becomes blank.
                        var publicFuncDate = employees.Rows[i]["publicFunctionJoinDate"].ToString();
                        if (publicFuncDate != "" && DateTime.TryParse(publicFuncDate, out dt2))
                        {
                            if (dt2.Year > 1900)
                            {
                                publicFuncDate = dt2.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                publicFuncDate = "";
                            }
                        }
                        else
                        {
                            publicFuncDate = "";
                        }

                        // Insurance start and end, exam date and expirationDate all treat exactly
                        // 1 January 2000 as no date and print it blank. Any other parsable date is
                        // written as yyyy-MM-dd, so 2 January 2000 is written out.
                        var insuranceStartDate = employees.Rows[i]["insuranceStartDate"].ToString();
                        if (insuranceStartDate != "" && DateTime.TryParse(insuranceStartDate, out dt2))
                        {
                            if (!(dt2.Day == 1 && dt2.Month == 1 && dt2.Year == 2000))
                            {
                                insuranceStartDate = dt2.ToString("yyyy-MM-dd");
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

                        var insuranceEndDate = employees.Rows[i]["insuranceEndDate"].ToString();
                        if (insuranceEndDate != "" && DateTime.TryParse(insuranceEndDate, out dt2))
                        {
                            if (!(dt2.Day == 1 && dt2.Month == 1 && dt2.Year == 2000))
                            {
                                insuranceEndDate = dt2.ToString("yyyy-MM-dd");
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

                        var exameDate = employees.Rows[i]["exameDate"].ToString();
                        if (exameDate != "" && DateTime.TryParse(exameDate, out dt2))
                        {
                            if (!(dt2.Day == 1 && dt2.Month == 1 && dt2.Year == 2000))
                            {
                                exameDate = dt2.ToString("yyyy-MM-dd");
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

                        // Here aptitudeExam holds the stored expirationDate, which fills the exam
                        // validity column. The stored aptitudeExam field itself goes to the exam
                        // column unformatted.
                        var aptitudeExam = employees.Rows[i]["expirationDate"].ToString();
                        if (aptitudeExam != "" && DateTime.TryParse(aptitudeExam, out dt2))
                        {
                            if (!(dt2.Day == 1 && dt2.Month == 1 && dt2.Year == 2000))
                            {
                                aptitudeExam = dt2.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                aptitudeExam = "";
                            }
                        }
                        else
                        {
                            aptitudeExam = "";
                        }

                        // An exit date of 31 December 2100, the value ButtonImport_Click writes
                        // for new employees, is printed blank.
                        var exitDate = employees.Rows[i]["exitDate"].ToString();
                        if (exitDate != "" && DateTime.TryParse(exitDate, out dt2))
                        {
                            if (!(dt2.Day == 31 && dt2.Month == 12 && dt2.Year == 2100))
                            {
                                exitDate = dt2.ToString("yyyy-MM-dd");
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

                        // Rows.Add assigns values by position, so this list must stay in the
                        // header order above, 44 values for 44 columns. Login takes username, and
                        // Password is always written empty. Number, gender, marital status, enable
                        // and the birth and join dates are converted without a guard.
                        dt.Rows.Add(Convert.ToInt32(employees.Rows[i]["number"]),
                            employees.Rows[i]["name"].ToString(),
                            Convert.ToDateTime(employees.Rows[i]["dateBirth"]).ToString("yyyy-MM-dd"),
                            Convert.ToDateTime(employees.Rows[i]["joinDate"]).ToString("yyyy-MM-dd"),
                            Convert.ToInt32(employees.Rows[i]["gender"]),
                            Convert.ToInt32(employees.Rows[i]["maritalStatus"]),
                            employees.Rows[i]["department"].ToString(),
                            employees.Rows[i]["identityTicket"].ToString(),
                            identityTicket,
                            employees.Rows[i]["fiscalNumber"].ToString(),
                            employees.Rows[i]["socialSecurity"].ToString(),
                            employees.Rows[i]["passportNumber"].ToString(),
                            employees.Rows[i]["rhEmployeeNumber"].ToString(),
                            employees.Rows[i]["nib"].ToString(),
                            employees.Rows[i]["address"].ToString(),
                            employees.Rows[i]["postalCode"].ToString(),
                            employees.Rows[i]["city"].ToString(),
                            employees.Rows[i]["nationality"].ToString(),
                            employees.Rows[i]["personalHousePhone"].ToString(),
                            employees.Rows[i]["personalMobilePhone"].ToString(),
                            employees.Rows[i]["personalEmail"].ToString(),
                            employees.Rows[i]["companyPhone"].ToString(),
                            employees.Rows[i]["companyMobilePhone"].ToString(),
                            employees.Rows[i]["companyEmail"].ToString(),
                            Convert.ToInt32(employees.Rows[i]["enable"]),
                            employees.Rows[i]["deviceName"].ToString(),
                            publicFuncDate,
                            employees.Rows[i]["professionalSituation"].ToString(),
                            employees.Rows[i]["numberProfessionalSituation"].ToString(),
                            cardUni,
                            employees.Rows[i]["workCity"].ToString(),
                            qrcode,
                            employees.Rows[i]["username"].ToString(),
                            "",
                            employees.Rows[i]["companyName"].ToString(),
                            employees.Rows[i]["insuranceType"].ToString(),
                            employees.Rows[i]["insuranceCompany"].ToString(),
                            employees.Rows[i]["insurancePolicy"].ToString(),
                            insuranceStartDate,
                            insuranceEndDate,
                            employees.Rows[i]["aptitudeExam"].ToString(),
                            exameDate,
                            aptitudeExam,
                            exitDate
                            );
                    }

                    // The sheet is created and sized the same way as in the template export.
                    wb.Worksheets.Add(dt, Resx.Employees);

                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(fileName);
                    }
                    var fi = new System.IO.FileInfo(fileName);
                    // As in the template export, the new window opens only when the saved file is
                    // found.
                    if (fi.Exists)
                    {
                        string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a value in the loop that cannot be converted, is logged
                // and shows ErrorCreatingFile. A failure before SaveAs leaves no file to link.
                Shared.Log.Error("", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
