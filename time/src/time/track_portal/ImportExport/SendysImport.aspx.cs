/*
 * Loads a fixed-width employee text file into a grid for preview, then creates or updates
 * employees and their departments from the previewed rows. The parsed rows live in dtExcel7:
 * LoadInitialData defines its columns on the first request, UploadFile saves the chosen file into
 * tempPath and processDocument appends one row per line, and ButtonImport_Click later reads those
 * rows back. Page_Load checks for a live session and for the exportation module or cloud mode, and
 * rebinds dtExcel7 to the grid on postbacks. The import checks the licence user limits before
 * writing, then refreshes the cached employee and department tables and writes an audit entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.utils;
using time.track.logic;
using Resources = time.track.logic.Resources;

namespace time.track_portal.ImportExport
{
    public partial class SendysImport : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user back to login with the
            // current path, and nothing else on the page runs.
            if (Session.IsNewSession || TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }

            // Choosing a file runs the client script UploadFile(this) instead of waiting for a
            // separate click.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";

            // Runs on every request, postbacks included, so captions are set even when the module
            // check below stops the page.
            loadLanguageResources();

            // On-premise installs need the exportation module in the licence; cloud installs skip
            // this check.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
            // First load only: builds the empty table, records the page view in the audit, and
            // prepares a private upload folder.
            if (!IsCallback && !IsPostBack)
            {
                LoadInitialData();
                // The same audit text is built in four languages, each from the ViewPage format
                // filled with the localised page title, and all four go into one audit entry.
                var strAudtPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("SendysImportUsers", "PT"));
                var strAudtEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("SendysImportUsers", "EN"));
                var strAudtFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("SendysImportUsers", "FR"));
                var strAudtES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("SendysImportUsers", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strAudtPT, strAudtEN, strAudtFR, strAudtES, loggedIdUser, "Portal");

                // Example: a root mapped to C:\site becomes C:\site\ and the folder is
                // C:\site\temp\ followed by eight random characters.
                var path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                tempPath = path + "temp\\" + Utils.RandomString(8);
                // A failed creation is only logged; the page still loads, but UploadFile would
                // then save into a folder that does not exist, and its SaveAs call is outside any
                // try block.
                try { System.IO.Directory.CreateDirectory(tempPath); } catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }

            }
            else
            {
                // On postbacks the grid has no rows unless dtExcel7 still holds the table built on
                // the first load, so it is rebound here whenever it exists.
                if (dtExcel7 != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel7;
                    ASPxGridView1.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = Resources.Localization.Resx.SendysImportUsers;
            ButtonUploadDocument.Text = Resources.Localization.Resx.Load;
            ButtonImport.Text = Resources.Localization.Resx.Import;
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;

            ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            // Captions are matched by column Name, not by position. Each column is cast to
            // GridViewDataTextColumn, so a column of any other type would throw
            // InvalidCastException here.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("CodFirma"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.CompanyCode;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("AnoFirma"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.CompanyYear;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("NumEmp"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Number;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("NomeEmp"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Name;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Dep"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Department;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("SubDep"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.SubDepartment;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("DataAdmissao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.AdmissionDate;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("DataDemissao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.AdmissionDate;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("DataDemissao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.ResignationDate;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("CodSituacaoEmp"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.SituationInCompany;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("UltimaAlteracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.LastUpdate;
                }

                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("LoginUltimaAlteracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.LoginLastUpdate;
                }
            }
        }

        private void LoadInitialData()
        {
            // Column order must match the value order in processDocument, because Rows.Add with an
            // object array fills columns by position; the names must match the grid column Names
            // and the fields read in ButtonImport_Click.
            dtExcel7 = new DataTable();
            dtExcel7.Columns.Add("CodFirma", typeof(string));
            dtExcel7.Columns.Add("AnoFirma", typeof(string));
            dtExcel7.Columns.Add("NumEmp", typeof(string));
            dtExcel7.Columns.Add("NomeEmp", typeof(string));
            dtExcel7.Columns.Add("Dep", typeof(string));
            dtExcel7.Columns.Add("SubDep", typeof(string));
            dtExcel7.Columns.Add("DataAdmissao", typeof(string));
            dtExcel7.Columns.Add("DataDemissao", typeof(string));
            dtExcel7.Columns.Add("CodSituacaoEmp", typeof(string));
            dtExcel7.Columns.Add("UltimaAlteracao", typeof(string));
            dtExcel7.Columns.Add("LoginUltimaAlteracao", typeof(string));

        }

        /// <summary>
        /// Runs in three phases: licence checks, one department and employee upsert per row, then a
        /// reload of the cached employee and department tables followed by an audit entry.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            int countNewEmployees = 0;
            // Existing employees are looked up by number in this table, so rows that only update
            // someone already stored do not count against the licence.
            DataTable allEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
            for (int index = 0; index < dtExcel7.Rows.Count; index++)
            {
                // A NumEmp that is not numeric makes Convert.ToInt32 throw here, before anything
                // is written.
                int emp = Convert.ToInt32(dtExcel7.Rows[index]["NumEmp"]);
                time.track.utils.Shared.Log.Debug("Check employees limit");
                // The filter compares the number column as text, e.g. number = '123'.
                if (allEmployees.Select($"number = '{emp}'").Length == 0)
                    countNewEmployees++;
            }

            // Example: UsersLimit 50, 45 employees stored and 6 new numbers gives 51 > 50, so the
            // import stops; with 5 new numbers the total equals 50 and is allowed.
            if (TimeTrackLogic.Logic.DbMethods.getEmployeesCount() + countNewEmployees > TimeTrackLogic.fLicence.UsersLimit)
            {
                ShowAlertBox(string.Format(Resources.Localization.Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, TimeTrackLogic.Logic.Parameters.TimeTrackPermitions.AppVersionName, TimeTrackLogic.fLicence.UsersLimit), "Warning", "IntegrationExcel.aspx");
                return;
            }


            if (TimeTrackLogic.IsCloud())
            {
                var userCount = TimeTrackLogic.Logic.DbMethods.GetNumberOfUsersCloud();

                // This check uses >=, so reaching the limit exactly also blocks: with
                // UsersLimitCloud 50, 45 users and 5 new numbers, the sum of 50 stops the import.
                if (userCount + countNewEmployees >= TimeTrackLogic.fLicence.UsersLimitCloud)
                {
                    time.track.utils.Shared.Log.Debug($"Current users in all database: {userCount}. Licence limit: {TimeTrackLogic.fLicence.UsersLimitCloud}");
                    ShowAlertBox(Resources.Localization.Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, "Error", "IntegrationExcel.aspx");
                    return;
                }
            }

            // An empty table passes both limit checks with countNewEmployees at 0 unless the cloud
            // count alone already reaches its limit, so the empty case is caught here.
            if (dtExcel7.Rows.Count == 0)
            {
                ASPxGridView1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.NoUsersToImportPlease, "Error", "");
                return;
            }

            int countAdd = 0;

            for (int i = 0; i < dtExcel7.Rows.Count; i++)
            {
                // Only NumEmp, NomeEmp, Dep, SubDep and DataAdmissao are read from each row; the
                // other columns are shown in the grid only.
                int numEmployee = Convert.ToInt32(dtExcel7.Rows[i]["NumEmp"]);
                string employeeName = dtExcel7.Rows[i]["NomeEmp"].ToString();

                string Dep = dtExcel7.Rows[i]["Dep"].ToString();
                string SubDep = dtExcel7.Rows[i]["SubDep"].ToString();

                // Both dates start at DateTime's default, so an empty or unparsable admission date
                // passes default values to AddOrUpdateEmployee.
                DateTime lastdate = default(DateTime);
                DateTime shiftDate = default(DateTime);
                try { 
                    shiftDate = Convert.ToDateTime(dtExcel7.Rows[i]["DataAdmissao"]);
                    // lastdate is the day before admission, so an admission on day D gives D minus
                    // one day; Convert.ToDateTime parses the text with the current thread culture.
                    lastdate = Convert.ToDateTime(dtExcel7.Rows[i]["DataAdmissao"]);
                    lastdate = lastdate.AddDays(-1);
                }
                catch {
                    shiftDate = default(DateTime);
                }        

                var isNewEmployee = true;
                var idEmployee = "0";

                // A found row switches the call below to update mode with its idEmployees;
                // otherwise "0" with isNewEmployee true requests a new record.
                var employee = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(numEmployee, false, false);

                if (employee != null && employee.Rows.Count > 0)
                {
                    isNewEmployee = false;
                    idEmployee = employee.Rows[0]["idEmployees"].ToString();
                }


                // Departments are found or created on two levels under Oids.oidDepartment: Dep
                // "10" and SubDep "3" give parent "Departamento 10" and child "Departamento 10;
                // Sub-departamento 3". A lookup result of "-1" means not found.
                var departmentDad = TimeTrackLogic.Logic.DbMethods.getDepartmentByNameAnFather("Departamento " + Dep, Oids.oidDepartment);

                if (departmentDad == "-1")
                {

                    departmentDad = TimeTrackLogic.Logic.DbMethods.addDepartment(Oids.oidDepartment, "Departamento " + Dep, "Departamento " + Dep, "", "");
                }

                // The child is searched under its own parent, so the same SubDep code under two
                // different Dep codes yields two separate departments.
                var department = TimeTrackLogic.Logic.DbMethods.getDepartmentByNameAnFather("Departamento " + Dep + "; Sub-departamento " + SubDep, departmentDad);

                if (department == "-1")
                {

                    department = TimeTrackLogic.Logic.DbMethods.addDepartment(departmentDad, "Departamento " + Dep + "; Sub-departamento " + SubDep, "Departamento " + Dep + "; Sub-departamento " + SubDep, "", "");
                }

                // Most arguments are fixed defaults from Oids and ParametersDto; the row supplies
                // only number, name, department and the two dates. The short name argument is the
                // first eight characters of the name, e.g. ABCDEFGHIJ becomes ABCDEFGH. Any result
                // other than "-1" counts as success.
                if (TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(numEmployee,
                                                                           employeeName,
                                                                           0,
                                                                           0,
                                                                           lastdate,
                                                                           department,
                                                                           "1",
                                                                           "1",
                                                                           default(DateTime),
                                                                           Oids.oidCity,
                                                                           "-1",
                                                                           Oids.oidCountry,
                                                                           shiftDate,
                                                                           Oids.oidNationality,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           Oids.oidCity,
                                                                           Oids.oidCountry,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           "0",
                                                                           "deaultMen.gif",
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           enable: true,
                                                                           string.Empty,
                                                                           idEmployee,
                                                                           isNewEmployee,
                                                                           Oids.oidProfile,
                                                                           "-1",
                                                                           Oids.oidAcademicDegree,
                                                                           "Full-Time",
                                                                           employeeName.Length > 8 ? employeeName.Remove(8) : employeeName,
                                                                           1,
                                                                           "0",
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           Convert.ToInt32(TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage),
                                                                           0,
                                                                           "0",
                                                                           string.Empty,
                                                                           0,
                                                                           0,
                                                                           0,
                                                                           string.Empty,
                                                                           0,
                                                                           "1",
                                                                           0,
                                                                           "",
                                                                           "",
                                                                           "",
                                                                           Oids.oidCity,
                                                                           TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays,
                                                                           new DateTime(1900, 1, 1),
                                                                           "",
                                                                           "",
                                                                           TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours,
                                                                           false,
                                                                           0,
                                                                           0,
                                                                           0,
                                                                           false,
                                                                           false,
                                                                           "",
                                                                           true,
                                                                           true,
                                                                           "",
                                                                           Oids.oidCostCenter,
                                                                           "",
                                                                           "",
                                                                           "",
                                                                           "",
                                                                           "",
                                                                           new DateTime(1900, 1, 1),
                                                                           new DateTime(1900, 1, 1),
                                                                           new DateTime(2100, 12, 31),
                                                                           new DateTime(2100, 12, 31),
                                                                           false,
                                                                           false, 
                                                                           "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                                                                           false,
                                                                           false,
                                                                           true,
                                                                           "",
                                                                           true,
                                                                           true) != "-1")
                {
                    // countAdd includes employees that were updated as well as added, and the
                    // final message reports that total.
                    countAdd++;
                }
            }
            // After the loop, the cached employee and department tables for the logged-in user are
            // reloaded so the saved records appear, and the admin role flag is passed to
            // LoadListDepartments.
            var loggedEmployeeRoles = TimeTrackLogic.Logic.Parameters.UserAutentication.UserRoles.ContainsKey(Oids.oidRolesAdmin);
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
            TimeTrackLogic.Logic.Parameters.AllAuxTab.LoadListDepartments(loggedEmployeeRoles);
            // DataTable.Copy duplicates structure and data, so later changes to
            // loggedEmployeeEmployees do not alter AllAuxTab.Employees.
            loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();
            LoadDepartments();
            // The audit text uses the ImportEmployeesIntegration format in four languages, with
            // Sendys as its argument.
            var strAudtPT = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "PT"), "Sendys");
            var strAudtEN = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "EN"), "Sendys");
            var strAudtFR = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "FR"), "Sendys");
            var strAudtES = string.Format(time.track.logic.Shared.Rm_GetString("ImportEmployeesIntegration", "ES"), "Sendys");
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strAudtPT, strAudtEN, strAudtFR, strAudtES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            // Rows that fail to save are not listed; only the success count is shown.
            ShowAlertBox(Resources.Localization.Resx.DateAdded + " " + countAdd + " " + Resources.Localization.Resx.OfficialsSuccessfully, "Success", "");
        }

        /// <summary>
        /// Server handler for the upload control; it writes under tempPath, which is set only on
        /// the first load, so it relies on tempPath keeping that value across the postback.
        /// </summary>
        protected void UploadFile(object sender, EventArgs e)
        {
            // The client's file name is not used in the saved path; each upload gets eight random
            // characters plus .tmp.
            var fileName = Utils.RandomString(8) + ".tmp";
            var path = tempPath + "\\" + fileName;

            FileUploadDocument.SaveAs(path);
            // The label and import button are enabled before parsing, so they stay enabled even
            // when the file is rejected below.
            Label1.Visible = true;
            ButtonImport.Enabled = true;

            try
            {
                // Any exception from reading or parsing, such as a line too short for the fixed
                // offsets, ends in the incoherent-file alert, and rows added before the failing
                // line stay in dtExcel7.
                var records = Utils.readCSVText(path);
                processDocument(records);

                ASPxGridView1.DataSource = dtExcel7;
                ASPxGridView1.DataBind();
            }
            catch (Exception)
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorLoadingEmployeesFileIncoherent, "Error", "");
            }
        }

        /// <summary>
        /// Each line is a fixed-width record: company code 0–3, year 4–7, number 8–16, name 17–76,
        /// department 77–84, sub-department 85–92, admission 93–102, dismissal 103–112, situation
        /// 113–114, last change 115–133, and login from 134 to the end. Values are trimmed and
        /// appended to dtExcel7; nothing here clears earlier rows.
        /// </summary>
        private void processDocument(ArrayList readedLines)
        {
            foreach (string json in readedLines)
            {
                var codFirma = json.Substring(0, 4).Trim();
                var anoFirma = json.Substring(4, 4).Trim();
                var numEmp = json.Substring(8, 9).Trim();
                var nomeEmp = json.Substring(17, 60).Trim();
                var dep  = json.Substring(77, 8).Trim();
                var subDep = json.Substring(85, 8).Trim();
                var dataAdmissao = json.Substring(93, 10).Trim();
                var dataDemissao = json.Substring(103, 10).Trim();
                var codSituacao = json.Substring(113, 2).Trim();
                var ultimaAlteracao = json.Substring(115, 19).Trim();
                // A line shorter than 134 characters makes Substring throw
                // ArgumentOutOfRangeException, which UploadFile catches; a line of exactly 134
                // characters gives an empty login.
                var loginUltimaAlteracao = json.Substring(134, json.Length - 134).Trim();

                dtExcel7.Rows.Add(codFirma, anoFirma, numEmp, nomeEmp, dep, subDep, dataAdmissao, dataDemissao, codSituacao, ultimaAlteracao, loginUltimaAlteracao);
            }
        }
    }
}
