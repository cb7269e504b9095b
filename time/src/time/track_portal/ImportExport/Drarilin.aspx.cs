/*
 * Builds a fixed-width text export of clock movements for the employees picked in a department
 * tree, over a date range. Page_Load checks the session and the export licence and binds the tree
 * on every request. On the first request it creates the empty five-column _finalresult16 table; on
 * later requests it re-binds the grid to that table. ButtonImport_Click clears the table and walks
 * the selected tree nodes through loadData and AddEmployeeRows, which read movements via
 * getMoviments and append one formatted row for each. ButtonCreate_Click then writes the grid's
 * rows, one line per row, to a text file in a new Downloads subfolder and opens it, so a consult
 * must run before a file can be created.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Text;
using ClosedXML.Excel;
using System.IO;
using time.track.logic;
using System.Globalization;
using Localization = time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
    public partial class Drarilin : BasePage
    {
        /// <summary>
        /// The tree sits inside the ddNodes drop-down and is found with FindControl; the page
        /// object is rebuilt for each request, so this field starts null every time.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e) {

            // A new session or a missing TimeTrackLogic sends the user to login, passing the
            // current local path, and return stops the rest of the load.
            if (Session.IsNewSession || TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //Search from the TreeList of employees
            if (TreeDeps == null) {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // The data source is set on every request, not only the first, so the tree has its
            // nodes again when loadData calls GetSelectedNodes during a postback.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            loadLanguageResources();

            // When IsCloud() is false, the licence must include the export module; otherwise a
            // warning sends the user to HomeUrl and nothing more is loaded.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Only the first request binds and expands the tree, writes the audit entry and
            // restores the date pickers from StartDateFilters and EndDateFilters, which
            // ButtonImport_Click saves.
            if (!IsCallback && !IsPostBack) {

                //Load Employee tree
                TreeDeps.DataBind();

                //Expand Department Nodes
                TreeDeps.ExpandAll();

                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // ViewPage is a format string filled with the page's own localized name, once for
                // each of PT, EN, FR and ES.
                string pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Drarilin", "PT"));
                string en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Drarilin", "EN"));
                string fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Drarilin", "FR"));
                string es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Drarilin", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

                // The empty table must exist before a consult, since ButtonImport_Click calls
                // Clear on it.
                LoadInitialData();

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // DataSource is not kept between requests, so the grid is re-bound to the stored
                // table; this keeps paging working and lets BuildConfFile1 read
                // ASPxGridView1.DataSource.
                if (_finalresult16 != null)
                {
                    ASPxGridView1.DataSource = _finalresult16;
                    ASPxGridView1.DataBind();
                }
            }
        }

        private void loadLanguageResources() {

            setLanguageFromSelect();

            Label28.Text = time.track.logic.Resources.Localization.Resx.Drarilin;

            ASPxLabel1.Text = Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Localization.Resx.Employees + ":";
            ButtonImport.Text = Localization.Resx.Consult;
            ButtonCreate.Text = Localization.Resx.CreateFile;

            ASPxCheckBoxSubsAlim.Text = Localization.Resx.ConvertCards;

            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh;


            ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;

            // Captions are matched by column Name, not position; the cast requires every grid
            // column to be a GridViewDataTextColumn, or it throws InvalidCastException.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++) {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("device")) {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Device;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("card")) {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Card;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("entryExit")) {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.InOut;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date")) {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("time")) {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Hours;
                }
            }
        }

        private void LoadInitialData() {
            BuildFinalTable();
        }

        private void BuildFinalTable() {
            // The five column names must match the grid's column names and the keys read in
            // AddEmployeeRows and generateFileDrarilin, which appends the fields in this same
            // order.
            _finalresult16 = new DataTable();

            _finalresult16.Columns.Add("device", typeof(string));
            _finalresult16.Columns.Add("card", typeof(string));
            _finalresult16.Columns.Add("entryExit", typeof(string));
            _finalresult16.Columns.Add("date", typeof(string));
            _finalresult16.Columns.Add("time", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e) {
            // An end date before the start date is refused and nothing changes; equal dates are
            // allowed and cover that single day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date) {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            } else {
                

                // The list is reset so it holds only this consult's employees; the saved dates are
                // restored by the next first load.
                ListEmployeesSelected = new List<string>();

                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;

                // Clear drops the old rows but keeps the columns, so repeated consults don't add
                // to earlier results.
                _finalresult16.Clear();

                loadData();

                if (ASPxCheckBoxSubsAlim.Checked) {
                    // With card conversion on, the audit uses ConsultFilter, which receives the
                    // tree text twice plus the ConvertCards label; otherwise ConsultMoviments
                    // receives the tree text once.
                    string pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultFilter", "PT"), time.track.logic.Shared.Rm_GetString("Drarilin", "PT"), ddNodes.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, time.track.logic.Shared.Rm_GetString("ConvertCards", "PT"));
                    string en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultFilter", "EN"), time.track.logic.Shared.Rm_GetString("Drarilin", "EN"), ddNodes.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, time.track.logic.Shared.Rm_GetString("ConvertCards", "EN"));
                    string fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultFilter", "FR"), time.track.logic.Shared.Rm_GetString("Drarilin", "FR"), ddNodes.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, time.track.logic.Shared.Rm_GetString("ConvertCards", "FR"));
                    string es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultFilter", "ES"), time.track.logic.Shared.Rm_GetString("Drarilin", "ES"), ddNodes.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, time.track.logic.Shared.Rm_GetString("ConvertCards", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                }
                else
                {
                    string pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "PT"), time.track.logic.Shared.Rm_GetString("Drarilin", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                    string en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "EN"), time.track.logic.Shared.Rm_GetString("Drarilin", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                    string fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "FR"), time.track.logic.Shared.Rm_GetString("Drarilin", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                    string es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "ES"), time.track.logic.Shared.Rm_GetString("Drarilin", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                }

                ASPxGridView1.DataSource = _finalresult16;
                ASPxGridView1.DataBind();
            }
        }

        /// <summary>
        /// Depth-first walk: each checked node is added as "Name - Text", then its children are
        /// visited whether or not the parent is checked, and the same list is passed down and
        /// returned.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services) {

            //List departments
            List<string> listDeps = new List<string>();
            // The logged user's department ids decide which nodes are treated as departments.
            for (var i = 0; i < loggedEmployeeDepartments.Rows.Count; i++) {
                listDeps.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            foreach (TreeViewNode node in nodeColection) {

                if (node.Checked) {
                    //Check if is Department or Employee is necessary put separator for Departments
                    if (listDeps.Contains(node.Name)) {
                        // In department entries hyphens become semicolons, e.g. Name "7" with Text
                        // "Ops-North" gives "7 - Ops;North".
                        services.Add(string.Format(@"{0} - {1}", node.Name, node.Text.Replace("-", ";")));
                    } else {
                        services.Add(string.Format(@"{0} - {1}", node.Name, node.Text));
                    }
                }

                services = getCheckedNodes(node.Nodes, services);
            }
            return services;
        }

        private void loadData() {

            // Selected nodes can be departments or employees; only keys found in
            // loggedEmployeeEmployees.idEmployees are kept, so department nodes and employees
            // outside that table add no rows.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes()) {
                if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key.ToString())).Length > 0) {
                    ListEmployeesSelected.Add(node.Key);

                    AddEmployeeRows(node.Key);
                }
            }
        }

        public DataTable getMoviments(string idEmployee, DateTime startDate, DateTime endDate) {

            // Movements for the whole interval come from DbMethods; two columns are added to the
            // returned table for the export code and the padded device.
            DataTable listMoviments = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startDate, endDate, false);

            listMoviments.Columns.Add("movimentTypeDrarilin", typeof(string));
            listMoviments.Columns.Add("codeDevice", typeof(string));
            for (int i = 0; i < listMoviments.Rows.Count; i++) {
                // Entry types (extra hours, work, after break) become "45" and exit types (extra
                // hours, work, for break) become "53"; any other type falls back to "45".
                if (listMoviments.Rows[i]["movimentType"].ToString().Equals(Oids.oidMovimentsTypeEntryExtraHours) || listMoviments.Rows[i]["movimentType"].ToString().Equals(Oids.oidMovimentsTypeEntryWork) || listMoviments.Rows[i]["movimentType"].ToString().Equals(Oids.oidMovimentsTypeEntryAfterBreak)) {
                    listMoviments.Rows[i]["movimentTypeDrarilin"] = "45";
                } else if (listMoviments.Rows[i]["movimentType"].ToString().Equals(Oids.oidMovimentsTypeExitExtraHours) || listMoviments.Rows[i]["movimentType"].ToString().Equals(Oids.oidMovimentsTypeExitWork) || listMoviments.Rows[i]["movimentType"].ToString().Equals(Oids.oidMovimentsTypeExitForBreak)) {
                    listMoviments.Rows[i]["movimentTypeDrarilin"] = "53";
                } else {
                    listMoviments.Rows[i]["movimentTypeDrarilin"] = "45";
                }

                //lenght of Device
                string deviceNumber = listMoviments.Rows[i]["deviceNumber"].ToString();
                // Device numbers are padded on the right with zeros to 12 characters, so "123"
                // becomes "123000000000"; longer numbers are kept as they are.
                while (deviceNumber.Length < 12) {
                    deviceNumber = deviceNumber + "0";
                }
                listMoviments.Rows[i]["codeDevice"] = deviceNumber;
            }
            return listMoviments;
        }

        private void AddEmployeeRows(string idEmployee) {

            // The range runs from 00:00:00 on the start day to 23:59:59 on the end day, so both
            // days are included whole.
            DateTime Datef = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day, 0, 0, 0);
            DateTime Datet = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day, 23, 59, 59);

            DataTable listMoviments = getMoviments(idEmployee, Datef, Datet);

            for (int i = 0; i < listMoviments.Rows.Count; i++) {
                // Each movement adds one row, which is then filled through the last row index.
                _finalresult16.Rows.Add();

                _finalresult16.Rows[_finalresult16.Rows.Count - 1]["device"] = listMoviments.Rows[i]["codeDevice"].ToString();

                string Cardnumber = "";
                // The card lookup runs for each movement with the same employee, so all of that
                // employee's rows get the same card. Only the first card row is used, and "-1"
                // means no card; an exception while reading it is ignored, and both cases leave
                // the card empty.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeRfidCards(idEmployee, true);
                if (dt.Rows.Count > 0) {
                    try {
                        if (dt.Rows[0]["number"].ToString() != "-1") {

                            Cardnumber = dt.Rows[0]["number"].ToString();
                        }

                    } catch (Exception) {

                    }

                }

                if (Cardnumber.ToString()!="" && ASPxCheckBoxSubsAlim.Checked) {

                    // Conversion reverses the byte order. The decimal card is written in hex, read
                    // two digits at a time from the right (a lone left digit becomes "0X"), and
                    // parsed back to decimal. For example, 305419896 is 12345678 in hex, which
                    // becomes 78563412, or 2018915346. A card that is not a decimal integer makes
                    // Convert.ToInt64 throw out of the consult.
                    long numHex = Convert.ToInt64(Cardnumber);
                    string numHexU = numHex.ToString("x");
                    string HexFinal = "";

                    while (numHexU.Length > 0) {
                        if (numHexU.Length == 1) {
                            numHexU = "0" + numHexU;
                        }
                        HexFinal += (numHexU.Substring(numHexU.Length - 2));
                        numHexU = numHexU.Substring(0, numHexU.Length - 2);
                    }

                    Cardnumber = long.Parse(HexFinal, NumberStyles.HexNumber).ToString();
                }

                // Cards are zero-padded on the left to 12 digits, so an empty card becomes
                // "000000000000"; longer numbers stay unchanged.
                while (Cardnumber.Length < 12) {
                    Cardnumber = "0" + Cardnumber;
                }

                _finalresult16.Rows[_finalresult16.Rows.Count - 1]["card"] = Cardnumber;
                _finalresult16.Rows[_finalresult16.Rows.Count - 1]["entryExit"] = listMoviments.Rows[i]["movimentTypeDrarilin"].ToString();
                // The date is written as a two-digit year, month and day, and the time as 24-hour
                // hours, minutes and seconds (14:05:09 gives "140509"). Both come from the same
                // movement date.
                _finalresult16.Rows[_finalresult16.Rows.Count - 1]["date"] = Convert.ToDateTime(listMoviments.Rows[i]["date"]).ToString("yyMMdd");
                _finalresult16.Rows[_finalresult16.Rows.Count - 1]["time"] = Convert.ToDateTime(listMoviments.Rows[i]["date"]).ToString("HHmmss");
            }
        }

        protected void ButtonCreate_Click(object sender, System.EventArgs e) {

            // Only a consult fills the table, so creating a file without one, or after a consult
            // that found no movements, shows an error.
            if (_finalresult16.Rows.Count == 0) {
                ShowAlertBox(Localization.Resx.TheTableHasNoData, "Error", "");
            } else {

                BuildConfFile1();
            }

        }

        private void BuildConfFile1() {
            try {
                string pt = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Drarilin");
                string en = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Drarilin");
                string fr = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Drarilin");
                string es = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Drarilin");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The physical application root gets a trailing backslash so the Downloads path
                // joins correctly.
                string path = Server.MapPath("~");

                if (!path.EndsWith(@"\")) {
                    path = path + @"\";
                }
                // Each export goes to its own folder with a random name, so exports of the same month
                // keep their file name and do not overwrite each other.
                string exportFolder = Guid.NewGuid().ToString("N");
                string directory = path + @"Downloads\" + exportFolder + @"\";
                try {
                    System.IO.Directory.CreateDirectory(directory);
                } catch (Exception Ex) {
                    // A failure here is only logged; the write that follows then fails, and the
                    // outer catch shows the error alert.
                    time.track.utils.Shared.Log.Error("", Ex);
                }

                // The file name carries only the year and month, for example
                // Integration_Drarilin_2025_3.txt. The rows
                // come from the grid's DataSource, which Page_Load re-binds to _finalresult16 on
                // postbacks.
                generateFileDrarilin(directory + "Integration_Drarilin_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + ".txt", (DataTable)ASPxGridView1.DataSource);

                // The same name is rebuilt to check that the file exists. The download URL joins
                // PortalUrl and the folder with forward slashes, and a startup script opens it in
                // a new window.
                FileInfo fileExcel = new FileInfo(directory + "Integration_Drarilin_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + ".txt");

                if (fileExcel.Exists) {
                    string pathR = TimeTrackLogic.PortalUrl + @"Downloads/" + exportFolder + "/" + fileExcel.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + pathR + "','_blank');", true);
                }

                // Success is shown whenever no exception was raised.
                ShowAlertBox(Localization.Resx.FileCreatedSuccess, "Success", "");

            } catch {
                // Any failure, including the rethrow from generateFileDrarilin, ends here with a
                // generic error alert.
                ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }

        public void generateFileDrarilin(string fileName, DataTable dtSource) {

            try {
                // An error while writing rows is logged, the partial file removed and the error
                // passed on, so BuildConfFile1 reports it.
                System.IO.StreamWriter file = System.IO.File.CreateText(fileName);

                //write each row of the DataTable as one line
                try {
                    // Each line is the five fields joined with no separator. With a 12-character
                    // device and card, a line is 12+12+2+6+6 = 38 characters. The builder is
                    // replaced after each row so lines don't accumulate.
                    StringBuilder lineLonger = new StringBuilder();

                    for (int i = 0; i < dtSource.Rows.Count; i++) {

                        lineLonger.Append(dtSource.Rows[i]["device"].ToString());
                        lineLonger.Append(dtSource.Rows[i]["card"].ToString());
                        lineLonger.Append(dtSource.Rows[i]["entryExit"].ToString());
                        lineLonger.Append(dtSource.Rows[i]["date"].ToString());
                        lineLonger.Append(dtSource.Rows[i]["time"].ToString());

                        // WriteLine ends each line with Environment.NewLine.
                        file.WriteLine(lineLonger);
                        lineLonger = new StringBuilder();
                    }
                } catch (Exception ex) {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    // The writer is closed first so its handle is released before File.Delete
                    // removes the partial file.
                    file.Close();
                    System.IO.File.Delete(fileName);
                    throw;
                }
                // On success, closing the writer flushes the buffered lines to disk.
                if (file != null)
                    file.Close();

            } catch (Exception ex) {
                // Errors from CreateText and the rethrown write errors are both logged here, so a
                // write error is logged twice before it reaches BuildConfFile1.
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                throw;
            }
        }
    }
}
