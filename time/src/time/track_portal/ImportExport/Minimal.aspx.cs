/*
 * Lets a logged-in user upload a CSV of employees, preview it in a grid, delete rows from it and
 * then create or update employees from it, with page views, imports and deletions written to the
 * system audit. Page_Load checks the session and the export module licence. On the first request
 * it builds an empty dtExcel8 and a random temporary folder in tempPath. UploadFile saves the
 * uploaded file into that folder and replaces dtExcel8 with the parsed CSV. Later postbacks rebind
 * the grid from dtExcel8, so the import and delete handlers work on whatever table the last
 * successful upload left there.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
    public partial class Minimal : BasePage
    {
        /// <summary>
        /// The session check runs before anything touches TimeTrackLogic, and labels are localised
        /// before the licence check, so they are set even when the page stops at the licence
        /// warning.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to the login page with the
            // current local path, and the return keeps the rest of Page_Load from running against
            // a null logic object.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Wires the file input's change event to a client-side script function named
            // UploadFile.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";

            loadLanguageResources();
            
            // Cloud installations skip the licence check. Elsewhere the page stops with a warning
            // that leads to HomeUrl when the export module is not licensed.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                // dtExcel8 starts as an empty table, so the postback branch has something to bind
                // and an import before any upload hits the empty-table alert.
                LoadInitialData();

                // The same page-view audit entry is built in four languages, PT, EN, FR and ES,
                // each filling the "ViewPage" template with the page name.
                string text = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Minimal", "PT"));
                string textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Minimal", "EN"));
                string textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Minimal", "FR"));
                string textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Minimal", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, text, textEN, textFR, textES, loggedIdUser, "Portal");

                // A backslash is added only when missing, so "temp\" is never glued onto the last
                // folder name; "C:\site" becomes "C:\site\" and the folder becomes "C:\site\temp\"
                // plus 8 random characters.
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith("\\"))
                {
                    serverPath = serverPath + "\\";
                }

                // Each first page load gets its own randomly named folder, and UploadFile later
                // saves into this tempPath.
                tempPath = serverPath + "temp\\" + Utils.RandomString(8);
                try
                {
                    System.IO.Directory.CreateDirectory(tempPath);
                }
                catch (Exception x)
                {
                    // A failure to create the folder is only logged and the page goes on loading.
                    time.track.utils.Shared.Log.Error("", x);
                }

            }
            else
            {
                // On postbacks and callbacks the grid is rebound from dtExcel8 whenever it is set,
                // so the preview stays visible across requests.
                if (dtExcel8 != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel8;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets every caption from Resx after setLanguageFromSelect. Grid column captions are
        /// matched by column Name (name, h1 to h4), and each grid column must be a
        /// GridViewDataTextColumn for the casts in the loop to succeed.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.Minimal;
            Label1.Text = Resx.ImportPlansDaily;
            ASPxButton9.Text = Resx.Delete;
            ASPxButton1.Text = Resx.Import;
            ButtonUploadDocument.Text = Resx.Load;

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.DailyPlanName;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h1"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TimeEntry1;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h2"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TimeOut1;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h3"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TimeEntry2;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("h4"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TimeOut2;
                }
            }
        }

        /// <summary>
        /// Defines only a column schema with no rows. UploadFile replaces the whole table, so the
        /// import reads the CSV's own columns (Efectv, Nome and so on) rather than these.
        /// </summary>
        private void LoadInitialData()
        {
            dtExcel8 = new DataTable();
            dtExcel8.Columns.Add("id", typeof(int));
            dtExcel8.Columns.Add("year", typeof(int));
            dtExcel8.Columns.Add("month", typeof(int));
            dtExcel8.Columns.Add("day", typeof(int));
            dtExcel8.Columns.Add("employee", typeof(string));
            dtExcel8.Columns.Add("emplName", typeof(string));
            dtExcel8.Columns.Add("schedule", typeof(string));
            dtExcel8.Columns.Add("idSchedule", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // With no rows loaded the import stops with an error alert and nothing is written.
            if (dtExcel8.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoStaffToImportPleaseViewTheFirst, "Error", "");
                return;
            }

            // Maps employee number to the existing idEmployees; a number listed twice in the CSV
            // maps to the same employee.
            Hashtable ht = new Hashtable();

            // This first pass resolves every number before any row is written, so a number that is
            // new and appears twice in the CSV is not in ht and goes to AddOrUpdateEmployee both
            // times.
            for (int i = 0; i < dtExcel8.Rows.Count; i++)
            {
                int nfunc = Convert.ToInt32(dtExcel8.Rows[i]["Efectv"]);
                DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(nfunc, false, false);
                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    ht[nfunc] = dtEmployee.Rows[0]["idEmployees"];
                }
            }

            int countEntriesForEmployees = 0;
            for (int i = 0; i < dtExcel8.Rows.Count; i++)
            {
                int nfunc = Convert.ToInt32(dtExcel8.Rows[i]["Efectv"]);
                string rhEmployeeNumber = dtExcel8.Rows[i]["rhEmployeeNumber"].ToString();
                string name = dtExcel8.Rows[i]["Nome"].ToString();
                DateTime admissionDate = Convert.ToDateTime(dtExcel8.Rows[i]["DataAdmissao"]);
                // Keeps only the digit characters of TipoHor, because Convert.ToInt32 throws for
                // any other character and the catch skips it; "T12" gives "12" and 12, while "05"
                // gives 5, so leading zeros are gone by the time schedType.ToString() is passed
                // on.
                char[] chars = dtExcel8.Rows[i]["TipoHor"].ToString().ToCharArray();
                string strSchedType = string.Empty;
                foreach (char c in chars)
                {
                    try
                    {
                        int charSchTp = Convert.ToInt32(c.ToString());
                        strSchedType = strSchedType + charSchTp;
                    }
                    catch (Exception)
                    {
                    }
                }
                int schedType = Convert.ToInt32(strSchedType);

                // Known numbers go to UpdateEmployee and count as success when it returns 0;
                // unknown ones go to AddOrUpdateEmployee and count unless it returns "-1".
                if (ht.ContainsKey(nfunc))
                {
                    string idEmployee = ht[nfunc].ToString();

                    int res = TimeTrackLogic.Logic.DbMethods.UpdateEmployee(nfunc, name, admissionDate, schedType.ToString(), idEmployee);
                    if (res == 0)
                    {
                        countEntriesForEmployees++;
                    }
                }
                else
                {
                    // The short name is the first 8 characters of the name, so "ABCDEFGHIJ"
                    // becomes "ABCDEFGH", while shorter names pass through unchanged.
                    string shortName = name.Length > 8 ? name.Remove(8) : name;
                    // Only the number, name, admission date, short name, schedule type and
                    // rhEmployeeNumber come from the row; every other argument is a fixed default,
                    // an Oids value or a value from the parameter DTO.
                    string r = TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(nfunc, name, 0, 0, new DateTime(), Oids.oidDepartment, "-1", "-1", new DateTime(), Oids.oidCity, "-1", Oids.oidCountry, admissionDate, Oids.oidNationality, string.Empty, string.Empty, string.Empty, Oids.oidCity, Oids.oidCountry, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "0", "defaultMen.gif", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, string.Empty, true, Oids.oidProfile, "-1", Oids.oidAcademicDegree, "Full-Time", shortName, 1, schedType.ToString(), rhEmployeeNumber, string.Empty, Convert.ToInt32(TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage), 0, "0", "", 0, 4, 0, string.Empty, 0, "1", 0, "", "", "", Oids.oidCity, TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 1, 1), "", "", TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, string.Empty, true, true);

                    if (r != "-1")
                    {
                        countEntriesForEmployees++;
                    }
                }
            }
            // The cached employee table is reloaded after all writes so it reflects the imported
            // rows, and loggedEmployeeEmployees receives a DataTable copy of it before the
            // departments are reloaded.
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
            loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();
            LoadDepartments();

            string text = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "PT"), "CSV Minimal");
            string textEN = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "EN"), "CSV Minimal");
            string textFR = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "FR"), "CSV Minimal");
            string textES = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "ES"), "CSV Minimal");
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, text, textEN, textFR, textES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            // The message reports countEntriesForEmployees, the number of rows whose update or
            // insert reported success, which can be lower than the number of CSV rows.
            ShowAlertBox(Resx.DateAdded + " " + countEntriesForEmployees.ToString() + " " + Resx.OfficialsSuccessfully, "Success", "");
        }

        /// <summary>
        /// The saved file also gets a random 8-character name inside tempPath. SaveAs runs outside
        /// the try, so only read and parse errors become the incoherent-file alert, and on such an
        /// error dtExcel8 keeps its previous table.
        /// </summary>
        protected void UploadFile(Object sender, EventArgs e)
        {
            string fileName = Utils.RandomString(8) + ".csv";
            string filePath = tempPath + "\\" + fileName;

            FileUploadDocument.SaveAs(filePath);

            Label1.Visible = true;

            try
            {
                ArrayList array = Utils.readCSVText(filePath);
                dtExcel8 = Utils.GetCsvData(array,2);

                ASPxGridView1.DataSource = dtExcel8;
                ASPxGridView1.DataBind();
            }
            catch (Exception)
            {
                ShowAlertBox(Resx.ErrorLoadingEmployeesFileIncoherent, "Error", "");
            }
        }

        /// <summary>
        /// Deletes the grid's focused row; a FocusedRowIndex of -1 means no row is focused and
        /// nothing happens. Any exception is swallowed, so a failed delete shows no message and
        /// writes no audit entry.
        /// </summary>
        protected void ASPxButton9_Click(object sender, EventArgs e)
        {
            try
            {
                int linha = ASPxGridView1.FocusedRowIndex;
                if (linha != -1)
                {
                    // The employee number is read but its result is discarded; only Nome is used,
                    // for the audit text.
                    ASPxGridView1.GetRowValues(linha, new string[] { "Efectv" }).ToString();
                    string name = ASPxGridView1.GetRowValues(linha, new string[] { "Nome" }).ToString();

                    ASPxGridView1.DeleteRow(linha);

                    // The delete audit text is the "DailyPlan" resource in each of the four
                    // languages followed by the deleted row's name.
                    string text = string.Format(Shared.Rm_GetString("DailyPlan", "PT") + " {0}", name);
                    string textEN = string.Format(Shared.Rm_GetString("DailyPlan", "EN") + " {0}", name);
                    string textFR = string.Format(Shared.Rm_GetString("DailyPlan", "FR") + " {0}", name);
                    string textES = string.Format(Shared.Rm_GetString("DailyPlan", "ES") + " {0}", name);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, text, textEN, textFR, textES, loggedIdUser, "Portal");
                }
            }
            catch (Exception) { }
        }
    }
}
