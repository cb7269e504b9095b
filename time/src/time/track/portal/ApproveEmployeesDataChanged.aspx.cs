/*
 * Shows administrators the pending changes employees made to their own personal data, lets them
 * approve or refuse each change, and exports the list to an Excel file. Every request passes
 * Page_Load's session and permission checks. After that, loadGrid rebuilds the
 * dtEmployeesDataChanged table through GetTable, which turns stored field names and ids into
 * localized labels and readable names, and stores the result in Session["dt"]. The approve and
 * refuse handlers repeat the permission check, write an audit entry in four languages, update the
 * stored data and reload the table. The Excel export reads the same table, which Page_Load has
 * already filled earlier in the same postback.
 */
using time.track.logic;
using Shared = time.track.logic.Shared;
namespace time.track.portal
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using DevExpress.Web;
    using System.Data;
    using System.Web.UI.WebControls;
    using System.Drawing;
    using ClosedXML.Excel;
    using System.IO;
    using log4net;
    using utils;
    using time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

    public class ApproveEmployeesDataChanged : BasePage
    {
        protected Label lblAccountType;
        protected TextBox txtLName;
        protected RequiredFieldValidator rqLName;
        protected TextBox txtAddress1;
        protected RequiredFieldValidator rqAddress;

        public string delete, yes, no;

        protected Panel MainPanel;
        protected Panel GridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected Label Label28;
        protected UpdatePanel UpdatePanel1;
        protected ASPxGridView ASPxGridView1;
        protected ASPxGridViewExporter gridExport;
        protected ImageButton ImageButtonXLS;
        protected Export btnExport;

        /// <summary>
        /// Hooks Page_Load to the Load event before the base initialization runs, so the handler is
        /// in place for this request's load phase.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        #region Web Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// Hides the inherited Master property with a typed cast. A page placed on a master page of
        /// another type makes this getter throw InvalidCastException.
        /// </summary>
        public MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }

        #region Eventos

        /// <summary>
        /// Runs on every request, postbacks and callbacks included, so the grid is rebuilt from the
        /// database before any button handler executes. The audit entry and the Session["dt"] reset
        /// happen only on the first, non-postback load.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // A null TimeTrackLogic means the session holds no logged-in context. The user is sent
            // to the login page with the current path, and the method returns before anything
            // touches the database.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            loadLanguageResources();

            // Only users holding this function may see the page. Others get an alert that
            // redirects to the home URL, and the grid is never loaded.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApprovePersonalInfoAdministrator))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                // The full namespace is spelled out because, inside this namespace, the alias
                // Shared resolves to time.track.utils.Shared and not to the logic class that owns
                // Rm_GetString. Each of the four strings fills the "ViewPage" format with the page
                // title in that language.
                string descPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ApproveEmployeeChanges", "PT"));
                string descEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ApproveEmployeeChanges", "EN"));
                string descFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ApproveEmployeeChanges", "FR"));
                string descES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ApproveEmployeeChanges", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                Session["dt"] = null;
            }

            // GetTable, reached through loadGrid, already binds the grid. The three lines below
            // bind it a second time to the same table.
            loadGrid();

            ASPxGridView1.KeyFieldName = "idEmployeesDataChanged";
            ASPxGridView1.DataSource = dtEmployeesDataChanged;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Loads every pending change, then adds three display columns. valueText and oldValueText
        /// start as copies of the raw value and oldValue. nameType gets a localized label chosen by
        /// the row's name column. For city, identityTicketCity, nationality and idAcademicDegree,
        /// the stored values are ids, so each of them is looked up and replaced by the record's
        /// name. If a lookup returns null or no rows, the raw id stays visible. A name not listed
        /// in the switch leaves nameType empty. Any exception is logged, and the table is returned
        /// in whatever state it reached.
        /// </summary>
        private DataTable GetTable()
        {
            try
            {
                dtEmployeesDataChanged = TimeTrackLogic.Logic.DbMethods.getEmployeesDataChanged(false, false, "");

                dtEmployeesDataChanged.Columns.Add("nameType", typeof(string));
                dtEmployeesDataChanged.Columns.Add("valueText", typeof(string));
                dtEmployeesDataChanged.Columns.Add("oldValueText", typeof(string));

                for (int index = 0; index < dtEmployeesDataChanged.Rows.Count; index++)
                {
                    dtEmployeesDataChanged.Rows[index]["valueText"] = dtEmployeesDataChanged.Rows[index]["value"];
                    dtEmployeesDataChanged.Rows[index]["oldValueText"] = dtEmployeesDataChanged.Rows[index]["oldValue"];

                    // For example, a row with name "city", value "12" and oldValue "7" gets the
                    // City label as nameType. Its valueText and oldValueText become the names of
                    // the cities whose ids are 12 and 7, provided getCitiesById finds them.
                    switch (dtEmployeesDataChanged.Rows[index]["name"].ToString())
                    {
                        case "dateBirth":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.Birthdate;
                            break;
                        case "gender":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.Gender;
                            break;
                        case "maritalStatus":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.MaritalStatus;
                            break;
                        case "identityTicket":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.IdentityTicket;
                            break;
                        case "identityTicketDate":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.DateOfIssue;
                            break;
                        case "identityTicketCity":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.LocalEmission;
                            DataTable datacity = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[index]["value"].ToString());
                            if (datacity != null && datacity.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["valueText"] = datacity.Rows[0]["name"].ToString();
                            }
                            datacity = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[index]["oldValue"].ToString());
                            if (datacity != null && datacity.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["oldValueText"] = datacity.Rows[0]["name"].ToString();
                            }
                            break;
                        case "fiscalNumber":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.FiscalNumber;
                            break;
                        case "socialSecurity":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.SocialSecurity;
                            break;
                        case "passportNumber":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.Passport;
                            break;
                        case "dependenceNumber":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.DependenceNumber;
                            break;
                        // The stored key numberOfChilds is labelled as number of children here.
                        // ButtonRecusar_Command writes it back under the column name
                        // "vigilantNumber".
                        case "numberOfChilds":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.NumberOfChildren;
                            break;
                        case "nationality":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.Nationality;
                            DataTable datanat = TimeTrackLogic.Logic.DbMethods.getNationalitiesById(dtEmployeesDataChanged.Rows[index]["value"].ToString());
                            if (datanat != null && datanat.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["valueText"] = datanat.Rows[0]["name"].ToString();
                            }
                            datanat = TimeTrackLogic.Logic.DbMethods.getNationalitiesById(dtEmployeesDataChanged.Rows[index]["oldValue"].ToString());
                            if (datanat != null && datanat.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["oldValueText"] = datanat.Rows[0]["name"].ToString();
                            }
                            break;
                        case "idAcademicDegree":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.LiteraryAbilities;
                            DataTable dataliter = TimeTrackLogic.Logic.DbMethods.getAcademicDegreeById(dtEmployeesDataChanged.Rows[index]["value"].ToString());
                            if (dataliter != null && dataliter.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["valueText"] = dataliter.Rows[0]["name"].ToString();
                            }
                            dataliter = TimeTrackLogic.Logic.DbMethods.getAcademicDegreeById(dtEmployeesDataChanged.Rows[index]["oldValue"].ToString());
                            if (dataliter != null && dataliter.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["oldValueText"] = dataliter.Rows[0]["name"].ToString();
                            }
                            break;
                        case "nib":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.NIB;
                            break;
                        case "address":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.Address;
                            break;
                        case "postalCode":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.PostalCode;
                            break;
                        case "city":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.City;
                            DataTable datacities = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[index]["value"].ToString());
                            if (datacities != null && datacities.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["valueText"] = datacities.Rows[0]["name"].ToString();
                            }
                            datacities = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[index]["oldValue"].ToString());
                            if (datacities != null && datacities.Rows.Count > 0)
                            {
                                dtEmployeesDataChanged.Rows[index]["oldValueText"] = datacities.Rows[0]["name"].ToString();
                            }
                            break;
                        case "personalHousePhone":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.PersonalPhone;
                            break;
                        case "personalMobilePhone":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.PersonalMobilePhone;
                            break;
                        case "personalEmail":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.PersonalEmail;
                            break;
                        // The two emergency contacts share one localized label, and the suffix "
                        // 1" or " 2" tells them apart in the grid.
                        case "emergencyName1":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.EmergencyContactName + " 1";
                            break;
                        case "emergencyPhone1":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.EmergencyContactNumber + " 1";
                            break;
                        case "emergencyName2":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.EmergencyContactName + " 2";
                            break;
                        case "emergencyPhone2":
                            dtEmployeesDataChanged.Rows[index]["nameType"] = Resx.EmergencyContactNumber + " 2";
                            break;
                    }
                }

                ASPxGridView1.DataSource = dtEmployeesDataChanged;
                ASPxGridView1.KeyFieldName = "idEmployeesDataChanged";
                ASPxGridView1.DataBind();
            }
            catch (Exception ex)
            {
                // The error is only logged. The caller still receives dtEmployeesDataChanged,
                // which may be null or only partly filled if the failure came from the initial
                // query or the column additions.
                Shared.Log.Error("GetTable erro:" + ex);
            }

            return dtEmployeesDataChanged;
        }

        /// <summary>
        /// This font is shared by all export renderings because the field is static, and it is
        /// created once for the lifetime of the type.
        /// </summary>
        private static readonly Font exportFont = new Font("Arial", 7);

        /// <summary>
        /// Gives every exported cell a white background and the 7-point Arial font. Header cells
        /// are then set to a light grey background with black text.
        /// </summary>
        protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
        {
            e.BrickStyle.BackColor = Color.White;
            e.BrickStyle.Font = exportFont;

            if (e.RowType == GridViewRowType.Header)
            {
                e.BrickStyle.BackColor = Color.WhiteSmoke;
                e.BrickStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The CommandArgument is a semicolon-separated list. Field 0 is the change id, and fields
        /// 2 to 5 fill the audit message. An argument with fewer than six fields throws
        /// IndexOutOfRangeException, which is logged, and nothing is updated. The audit entry is
        /// written before the update, so a failing update still leaves an audit record.
        /// </summary>
        protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
        {
            // The permission check repeats Page_Load's because a postback can reach this handler
            // directly. Without the function, the handler returns silently.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApprovePersonalInfoAdministrator))
                return;

            try
            {
                string[] fields = e.CommandArgument.ToString().Split(';');

                string descPT = string.Format(time.track.logic.Shared.Rm_GetString("ApproveEmployees", "PT"), fields[2], fields[3], fields[4], fields[5]);
                string descEN = string.Format(time.track.logic.Shared.Rm_GetString("ApproveEmployees", "EN"), fields[2], fields[3], fields[4], fields[5]);
                string descFR = string.Format(time.track.logic.Shared.Rm_GetString("ApproveEmployees", "FR"), fields[2], fields[3], fields[4], fields[5]);
                string descES = string.Format(time.track.logic.Shared.Rm_GetString("ApproveEmployees", "ES"), fields[2], fields[3], fields[4], fields[5]);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

                string idEmployeesDataChanged = fields[0];
                // Marks the change record as approved by passing true for the id taken from field
                // 0. The grid is then reloaded so the row reflects the new state.
                TimeTrackLogic.Logic.DbMethods.updateEmployeesDataChanged(idEmployeesDataChanged, true);

                loadGrid();
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error aprove absence", ex);
            }
        }

        /// <summary>
        /// Refusal requires at least seven semicolon-separated fields in the CommandArgument.
        /// Fields 2, 5, 3 and 6, in that order, fill the audit message. Field 0 is the change id,
        /// field 1 the employee id, field 2 the employee column name and field 3 the value written
        /// back. Missing fields or a missing confirm_value form entry raise an exception, which is
        /// only logged.
        /// </summary>
        protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
        {
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApprovePersonalInfoAdministrator))
                return;

            try
            {
                // ASP.NET joins repeated form values of the same name with commas. Only the last
                // entry is compared with the localized Confirm text, so the most recent dialog
                // answer decides. Any other answer leaves everything unchanged.
                string[] confirm = Request.Form["confirm_value"].Split(',');
                string[] fields = e.CommandArgument.ToString().Split(';');

                if (confirm[confirm.Length - 1] == Resx.Confirm)
                {
                    string descPT = string.Format(time.track.logic.Shared.Rm_GetString("ReproveEmployees", "PT"), fields[2], fields[5], fields[3], fields[6]);
                    string descEN = string.Format(time.track.logic.Shared.Rm_GetString("ReproveEmployees", "EN"), fields[2], fields[5], fields[3], fields[6]);
                    string descFR = string.Format(time.track.logic.Shared.Rm_GetString("ReproveEmployees", "FR"), fields[2], fields[5], fields[3], fields[6]);
                    string descES = string.Format(time.track.logic.Shared.Rm_GetString("ReproveEmployees", "ES"), fields[2], fields[5], fields[3], fields[6]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                    string idEmployeesDataChanged = fields[0];
                    string idEmployee = fields[1];
                    string key = fields[2];
                    string value = fields[3];
                    // The pending-change key and the employee table column differ for the children
                    // count, so the key is translated before updateEmployeesField uses it as a
                    // column name.
                    if (key == "numberOfChilds")
                    {
                        key = "vigilantNumber";
                    }
                    // The change record is deleted first. Then the employee's field is set to the
                    // value from field 3, and tracking requests are checked for the "editEmployee"
                    // action of that employee.
                    TimeTrackLogic.Logic.DbMethods.deleteEmployeesDataChanged(idEmployeesDataChanged);
                    TimeTrackLogic.Logic.DbMethods.updateEmployeesField(idEmployee, key, value);

                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idEmployee, "editEmployee", idEmployee, false, true, loggedIdEmployees);

                    loadGrid();
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error refuse absence", ex);
            }
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            loadGrid();
        }

        /// <summary>
        /// Stores the rebuilt table in the session under "dt". The grid itself is bound from
        /// dtEmployeesDataChanged, not from this session entry.
        /// </summary>
        private void loadGrid()
        {
            Session["dt"] = GetTable();
        }

        /// <summary>
        /// Does nothing when the table is null or empty, and no message is shown in that case.
        /// Otherwise it writes an .xlsx file under Downloads\Excel in the application root and
        /// opens it in a new browser window. Any failure, including a missing target folder, is
        /// logged and reported with the ErrorCreatingFile alert.
        /// </summary>
        protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (dtEmployeesDataChanged != null && dtEmployeesDataChanged.Rows.Count > 0)
                {
                    string filePath = Server.MapPath("~");
                    // Server.MapPath may return the root without a trailing backslash. Adding one
                    // keeps "Downloads" from being glued onto the last folder name.
                    if (!filePath.EndsWith("\\"))
                    {
                        filePath += "\\";
                    }

                    string dir = filePath + "Downloads\\Excel";
                    // The file name joins the localized page title, a timestamp in the form
                    // yyyy-MM-dd_HHmmss and a 32-character GUID without dashes. Two exports
                    // started in the same second therefore still get different files.
                    string filename = dir + "\\" + Resx.ApproveEmployeeChanges + "_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + System.Guid.NewGuid().ToString("N") + ".xlsx";
                    Shared.Log.Debug($"FileName: {filename}");

                    using (var workbook = new XLWorkbook())
                    {
                    // Builds a six-column table whose headers are localized texts, copying only
                    // the display columns. Names, department, label, and the old and new text
                    // values go in, in that order, so the sheet shows readable values instead of
                    // raw ids.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resx.Number, typeof(string));
                    dt.Columns.Add(Resx.Employee, typeof(string));
                    dt.Columns.Add(Resx.Department, typeof(string));
                    dt.Columns.Add(Resx.Type, typeof(string));
                    dt.Columns.Add(Resx.OldValue, typeof(string));
                    dt.Columns.Add(Resx.NewValue, typeof(string));
                    for (int i = 0; i < dtEmployeesDataChanged.Rows.Count; i++)
                    {
                        dt.Rows.Add(dtEmployeesDataChanged.Rows[i]["number"].ToString(),
                                    dtEmployeesDataChanged.Rows[i]["employeeName"].ToString(),
                                    dtEmployeesDataChanged.Rows[i]["depName"].ToString(),
                                    dtEmployeesDataChanged.Rows[i]["nameType"].ToString(),
                                    dtEmployeesDataChanged.Rows[i]["oldValueText"].ToString(),
                                    dtEmployeesDataChanged.Rows[i]["valueText"].ToString());
                    }

                    // The worksheet is named with the localized page title. Columns are then sized
                    // to their contents before the file is saved.
                    workbook.Worksheets.Add(dt, Resx.ApproveEmployeeChanges);
                    workbook.Worksheet(1).Columns().AdjustToContents();
                    workbook.SaveAs(filename);
                    }

                    FileInfo fi = new FileInfo(filename);
                    // The browser is pointed at the file only if it really exists on disk. The
                    // link combines the portal's base URL with the same Downloads/Excel path,
                    // using forward slashes for the web address.
                    if (fi.Exists)
                    {
                        string pathFile = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + pathFile + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
        #endregion

        /// <summary>
        /// Sets the texts of the page's labels and buttons in the session's language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
        }
    }
}
