/*
 * Shows the history of changes to employee personal data in a DevExpress grid and exports it to
 * Excel. On the first request Page_Load records a view audit and calls GetTable. GetTable loads
 * the change rows, can narrow them to the logged employee, and adds nameType, valueText and
 * oldValueText columns that turn field codes and stored ids into readable text. The result is held
 * in dtEmployeesDataChanged. Page_Load rebinds the grid to it on every request, and
 * ImageButtonXLS_Click copies it into a workbook saved under Downloads\Excel, then opens that
 * file's URL in a new browser window.
 */
using DevExpress.Web;
using System;
using time.track.logic;

namespace time.track.portal
{
    public partial class EmployeesDataChangedHistoric : BasePage
    {
        protected override void OnInit(EventArgs e)
        {
            // The Load handler must be attached before base.OnInit runs. That order lets Page_Load
            // take part in this request's Load phase.
            this.InitializeComponent();
            base.OnInit(e);
        }
        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            // With no TimeTrackLogic there is no logic layer to query or audit. The user is sent
            // to the login page with a "SessionExpired" reason and the current path. The return
            // stops the grid from being bound.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // The language is set on every request, postbacks included, before any localized Resx
            // text is read. GetTable and the export both read Resx texts.
            loadLanguageResources();
            // The audit entry and the reload happen only on a plain first GET. Postbacks and
            // callbacks, such as grid paging or the export button, reuse the table already in
            // dtEmployeesDataChanged without querying again.
            if (!IsCallback && !IsPostBack)
            {
                // Each audit label fills the "ViewPage" template of one language with the
                // "ChangeHistory" text of that language. All four language versions are stored in
                // one audit entry.
                string labelPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ChangeHistory", "PT"));
                string labelEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ChangeHistory", "EN"));
                string labelFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ChangeHistory", "FR"));
                string labelES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ChangeHistory", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, labelPT, labelEN, labelFR, labelES, loggedIdUser, "Portal");
                // The field is cleared before the reload, so a failed query cannot leave a table
                // from an earlier visit behind.
                dtEmployeesDataChanged = null;
                GetTable();
            }
            // The grid is rebound here on every request, because a DevExpress grid needs its data
            // source set again on each postback and callback to page, sort or group. Rows are
            // keyed by idEmployeesDataChanged.
            ASPxGridView1.KeyFieldName = "idEmployeesDataChanged";
            ASPxGridView1.DataSource = dtEmployeesDataChanged;
            ASPxGridView1.DataBind();
        }


        protected void ASPxCheckBoxFilter_CheckedChanged(object sender, EventArgs e)
        {

        }

        //Feito Load da Table
        public void GetTable()
        {
            // Clearing the field first means that if the query throws, the field stays null. The
            // grid then binds to nothing and the export button does nothing.
            dtEmployeesDataChanged = null;
            try
            {

                dtEmployeesDataChanged = TimeTrackLogic.Logic.DbMethods.getEmployeesDataChanged(true, true, "DESC");
                if (OnlyIsData)
                {
                    // When OnlyIsData is set, the table is narrowed with FilterTable, given the
                    // logged employee's id wrapped in single quotes.
                    dtEmployeesDataChanged = time.track.logic.Utils.FilterTable(dtEmployeesDataChanged, string.Format("'{0}'", loggedIdEmployees));
                }



                // These three display columns are what the grid and the Excel export read.
                // nameType stays DBNull for any field name the switch below does not list, and the
                // export then writes it as an empty string.
                dtEmployeesDataChanged.Columns.Add("nameType", typeof(string));
                dtEmployeesDataChanged.Columns.Add("valueText", typeof(string));
                dtEmployeesDataChanged.Columns.Add("oldValueText", typeof(string));
                for (int i = 0; i < dtEmployeesDataChanged.Rows.Count; i++)
                {
                    // The raw stored values are copied first, so that when a field has no lookup,
                    // or a lookup finds no row, the grid still shows the stored value. For
                    // example, a postalCode change keeps its codes as typed.
                    dtEmployeesDataChanged.Rows[i]["valueText"] = dtEmployeesDataChanged.Rows[i]["value"];
                    dtEmployeesDataChanged.Rows[i]["oldValueText"] = dtEmployeesDataChanged.Rows[i]["oldValue"];
                    // The switch keys on the changed field's name. Every listed case sets a
                    // localized label in nameType. Department, both city fields, nationality and
                    // academic degree also replace the stored ids with names.
                    switch (dtEmployeesDataChanged.Rows[i]["name"].ToString())
                    {
                        case "idDepartment":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.Department;
                                // The new and old values are department ids, and each is resolved
                                // on its own. For a row with value "12" and oldValue "7", both ids
                                // are looked up. Only the ids that return at least one row have
                                // their text replaced by that row's "name".
                                System.Data.DataTable tempDT = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(dtEmployeesDataChanged.Rows[i]["value"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["valueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                // tempDT is reused for the old value. A null or empty result
                                // leaves oldValueText as the raw id copied above.
                                tempDT = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(dtEmployeesDataChanged.Rows[i]["oldValue"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["oldValueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                break;
                            }
                        case "dateBirth":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.Birthdate;
                                break;
                            }
                        case "gender":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.Gender;
                                break;
                            }
                        case "maritalStatus":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.MaritalStatus;
                                break;
                            }
                        case "identityTicket":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.IdentityTicket;
                                break;
                            }
                        case "identityTicketDate":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.DateOfIssue;
                                break;
                            }
                        case "identityTicketCity":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.LocalEmission;
                                // The city where the identity document was issued is stored as a
                                // city id. It is resolved through the same getCitiesById lookup as
                                // the "city" field below.
                                System.Data.DataTable tempDT = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[i]["value"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["valueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                tempDT = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[i]["oldValue"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["oldValueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                break;
                            }
                        case "fiscalNumber":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.FiscalNumber;
                                break;
                            }
                        case "socialSecurity":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.SocialSecurity;
                                break;
                            }
                        case "passportNumber":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.Passport;
                                break;
                            }
                        case "dependenceNumber":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.DependenceNumber;
                                break;
                            }
                        case "numberOfChilds":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.NumberOfChildren;
                                break;
                            }
                        case "nationality":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.Nationality;
                                // The nationality ids are resolved through getNationalitiesById,
                                // with the same keep-the-raw-id fallback when no row comes back.
                                System.Data.DataTable tempDT = TimeTrackLogic.Logic.DbMethods.getNationalitiesById(dtEmployeesDataChanged.Rows[i]["value"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["valueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                tempDT = TimeTrackLogic.Logic.DbMethods.getNationalitiesById(dtEmployeesDataChanged.Rows[i]["oldValue"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["oldValueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                break;
                            }
                        case "idAcademicDegree":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.LiteraryAbilities;
                                // The academic degree ids become degree names. The label used is
                                // the LiteraryAbilities resource.
                                System.Data.DataTable tempDT = TimeTrackLogic.Logic.DbMethods.getAcademicDegreeById(dtEmployeesDataChanged.Rows[i]["value"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["valueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                tempDT = TimeTrackLogic.Logic.DbMethods.getAcademicDegreeById(dtEmployeesDataChanged.Rows[i]["oldValue"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["oldValueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                break;
                            }
                        case "nib":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.NIB;
                                break;
                            }
                        case "nib2":
                            {
                                // The numbered variants share the NIB label and add a literal
                                // suffix. "nib2" shows as the NIB text followed by " 2", so the
                                // grid can tell the four entries apart.
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.NIB + " 2";
                                break;
                            }
                        case "nib3":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.NIB + " 3";

                                break;
                            }
                        case "nib4":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.NIB + " 4";
                                break;
                            }
                        case "address":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.Address;
                                break;
                            }
                        case "postalCode":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.PostalCode;
                                break;
                            }
                        case "city":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.City;
                                System.Data.DataTable tempDT = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[i]["value"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["valueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                tempDT = TimeTrackLogic.Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[i]["oldValue"].ToString());
                                if (tempDT != null && tempDT.Rows.Count > 0)
                                {
                                    dtEmployeesDataChanged.Rows[i]["oldValueText"] = tempDT.Rows[0]["name"].ToString();
                                }
                                break;
                            }
                        case "personalHousePhone":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.PersonalPhone;
                                break;
                            }
                        case "personalMobilePhone":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.PersonalMobilePhone;

                                break;
                            }
                        case "personalEmail":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.PersonalEmail;
                                break;
                            }
                        case "emergencyName1":
                            {
                                // The two emergency contacts are told apart in the same way, by
                                // appending " 1" or " 2" to the shared label.
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.EmergencyContactName + " 1";
                                break;
                            }
                        case "emergencyPhone1":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.EmergencyContactNumber + " 1";
                                break;
                            }
                        case "emergencyName2":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.EmergencyContactName + " 2";
                                break;
                            }
                        case "emergencyPhone2":
                            {
                                dtEmployeesDataChanged.Rows[i]["nameType"] = time.track.logic.Resources.Localization.Resx.EmergencyContactNumber + " 2";
                                break;
                            }
                    }
                }

                // The grid is bound here with the enriched table. On a first load Page_Load sets
                // the same source and key again right after this call returns.
                ASPxGridView1.DataSource = dtEmployeesDataChanged;
                ASPxGridView1.KeyFieldName = "idEmployeesDataChanged";
                ASPxGridView1.DataBind();
            }
            catch (Exception ex)
            {
                // Failures are only logged, and no alert is shown. If the error came after the
                // query returned, dtEmployeesDataChanged keeps the partly enriched table, and
                // Page_Load still binds it.
                time.track.utils.Shared.Log.Error("GetTable erro:" + ex);
            }
        }

        protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
        {
            // Every exported cell gets a white background and 7-point Arial. Header cells are then
            // changed to a WhiteSmoke background with black text.
            e.BrickStyle.BackColor = System.Drawing.Color.White;
            e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);
            if (e.RowType == GridViewRowType.Header)
            {
                e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                e.BrickStyle.ForeColor = System.Drawing.Color.Black;
            }
        }

        protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // With no loaded rows, the click does nothing: no file is written and no message
                // is shown.
                if (dtEmployeesDataChanged != null && dtEmployeesDataChanged.Rows.Count > 0)
                {
                    string AppPath = Server.MapPath("~");
                    // Server.MapPath("~") may or may not end with a backslash. Adding one only
                    // when it is missing avoids a doubled or absent separator before "Downloads".
                    if (!AppPath.EndsWith("\\"))
                    {
                        AppPath += "\\";
                    }
                    String _filepath = AppPath + "Downloads\\Excel";
                    // The name carries a timestamp down to the second and a unique suffix, e.g.
                    // "<ChangeHistory>_2024-01-31_142530_<guid>.xlsx", so each export gets its own
                    // name.
                    String _pathWithFilename = _filepath + @"\" + time.track.logic.Resources.Localization.Resx.ChangeHistory + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                    time.track.utils.Shared.Log.Debug("FileName: " + _pathWithFilename);
                    // The workbook is disposed when the using block ends, after SaveAs has written
                    // the file. The file check below runs after that.
                    using (ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook())
                    {

                    // A separate export table is used so the sheet gets localized headers and only
                    // the eight chosen columns, in this order: old value before new value, then
                    // date and user.
                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(Int32));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Department, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Type, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.OldValue, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.NewValue, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Date, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.User, typeof(string));

                    for (int i = 0; i < dtEmployeesDataChanged.Rows.Count; i++)
                    {
                        // Convert.ToInt32 on "number" and Convert.ToDateTime on "date" throw on
                        // DBNull or unparsable text, which aborts the whole export with an error
                        // alert.
                        dt.Rows.Add(Convert.ToInt32(dtEmployeesDataChanged.Rows[i]["number"]),
                           dtEmployeesDataChanged.Rows[i]["employeeName"].ToString(),
                           dtEmployeesDataChanged.Rows[i]["depName"].ToString(),
                           dtEmployeesDataChanged.Rows[i]["nameType"].ToString(),
                           dtEmployeesDataChanged.Rows[i]["oldValueText"].ToString(),
                           dtEmployeesDataChanged.Rows[i]["valueText"].ToString(),
                           Convert.ToDateTime(dtEmployeesDataChanged.Rows[i]["date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"),
                           dtEmployeesDataChanged.Rows[i]["userName"].ToString());
                    }

                    // Worksheets.Add turns the DataTable into a sheet named after the localized
                    // ChangeHistory text. Its columns become the sheet's header row.
                    workbook.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.ChangeHistory);
                    // The column widths are fitted to the cell contents of the first and only
                    // sheet before saving.
                    workbook.Worksheet(1).Columns().AdjustToContents();
                    workbook.SaveAs(_pathWithFilename);
                    }

                    // The download link is sent only if the file is really on disk. Otherwise the
                    // click ends silently.
                    System.IO.FileInfo fileInfoPortal = new System.IO.FileInfo(_pathWithFilename);
                    if (fileInfoPortal.Exists)
                    {

                        // The URL is built from PortalUrl plus the same Downloads/Excel folder the
                        // file was saved to. This assumes that folder is served under the portal's
                        // base URL.
                        string pathDownload = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfoPortal.Name;
                        // The startup script opens the file in a new window once the response
                        // loads. The "OpenWindow" key means a second registration in the same
                        // request adds no second script.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + pathDownload + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error in building, saving or linking the file is logged, and the user sees
                // the localized ErrorCreatingFile alert.
                time.track.utils.Shared.Log.Error("", ex);
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// This property hides the inherited Master with a typed version that casts base.Master to
        /// MasterPage. The cast throws if the page runs under a master of another type.
        /// </summary>
        public MasterPage Master // Sobrepõe o Master
        {
            get { return (MasterPage)base.Master; }
        }

        /// <summary>
        /// Sets the texts of the page's labels and buttons in the session's language.
        /// </summary>
        private void loadLanguageResources()
        {
            // This page sets no control texts of its own. Only the session language is applied
            // here.
            setLanguageFromSelect();
        }
    }
}
