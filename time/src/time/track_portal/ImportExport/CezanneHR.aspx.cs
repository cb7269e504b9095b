/*
 * A page that lets a user pick employees from a department tree and a date interval, fetches their
 * clock movements, turns them into begin/end rows per employee and day, shows the rows in a grid
 * and can write them to an Excel workbook for download. Page_Load guards the session and licence,
 * binds the tree and restores the grid from the shared table _finalresult22 on postbacks.
 * ButtonImport_Click rebuilds that table through BuildFinalTable and loadData, then fills it from
 * the query. ButtonCreate_Click only exports what a previous consult left in _finalresult22, so a
 * consult has to come first or the export stops with a no-data alert.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using ClosedXML.Excel;
using System.IO;
using System.Globalization;
using Shared = time.track.utils.Shared;


namespace time.track_portal.ImportExport
{
    public class CezanneHR : BasePage
    {
        /// <summary>
        /// Tree of departments and employees held inside the ddNodes dropdown template; it is
        /// located by id on each request rather than declared as a page control.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
        protected UpdatePanel UpdatePanel1;
        protected Panel MainPanel;
        protected Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected Label Label28;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxLabel ASPxLabel5;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxButton ButtonImport;
        protected ASPxGridView ASPxGridView1;
        protected ASPxButton ButtonCreate;

        /// <summary>
        /// Runs before either button handler on every request, so the tree binding and the reset of
        /// listEmployees here are in place when ButtonImport_Click and loadData run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to login and stops here,
            // before any control is touched.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // The tree is rebound on every request, callbacks and postbacks included, so
            // GetSelectedNodes in loadData works on a bound tree.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // On an installation that is not cloud and lacks the exportation module, only the
            // alert runs: listEmployees is not reset and the grid is not restored on that path.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            }
            else
            {

                // Cleared so that loadData, which appends to it, builds the employee list from
                // scratch on each request.
                listEmployees = "";
                if (!IsCallback && !IsPostBack)
                {
                    // Only on the first GET: the tree is expanded, the date editors get the stored
                    // filters, the visit is audited and an empty result table is created.
                    TreeDeps.ExpandAll();

                    // StartDateFilters and EndDateFilters are written by ButtonImport_Click, so
                    // the last consulted interval is offered again when the page is opened later.
                    ASPxDateEdit1.Date = StartDateFilters;
                    ASPxDateEdit2.Date = EndDateFilters;

                    //Audit log
                    string operation = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("CezanneHR", "PT"));
                    string operationEn = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("CezanneHR", "EN"));
                    string operationFr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("CezanneHR", "FR"));
                    string operationEs = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("CezanneHR", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, operation, operationEn, operationFr, operationEs, loggedIdUser, "Portal");

                    LoadInitialData();
                    // Runs after LoadInitialData so the tree already holds data when the
                    // previously selected employees are checked.
                    CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                }
                else
                {
                    // On postbacks the grid has no data of its own; it is rebound here from the
                    // table filled by the last consult, for example when paging.
                    if (_finalresult22 != null)
                    {
                        ASPxGridView1.DataSource = _finalresult22;
                        ASPxGridView1.DataBind();
                    }
                }

            }
        }


        /// <summary>
        /// Sets the page texts in the language chosen by setLanguageFromSelect, which has to run
        /// first so that Resx returns strings in that language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.CezanneHR;

            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;

            // SettingsPager.Summary.Text is assigned again further down with Page02Records, and
            // that later value is the one that stays.
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Captions are matched on the column Name, not on position. Every grid column is cast
            // to GridViewDataTextColumn, so a column of another type would throw
            // InvalidCastException here.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("firstName"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.FirstName;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("lastname"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.LastName;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nameType"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.PlanTimeTable;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ProjectCode;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("activity"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ActivityName;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("timeCode"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.CategoryTime;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("beginHour"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.StartTime;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("endHour"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.EndTime;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("comments"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Comments;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("action"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Action;
                }
             
            }
        }

        /// <summary>
        /// First-load setup; it only creates the empty result table, so the grid starts with its
        /// columns and no rows.
        /// </summary>
        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Replaces _finalresult22 with a new table of twelve columns. The order of the columns
        /// must match the twelve-value arrays passed to Rows.Add in ButtonImport_Click, and their
        /// names must match the names the grid and BuildConfFile1 use.
        /// </summary>
        private void BuildFinalTable()
        {

            _finalresult22 = new DataTable();
            _finalresult22.Rows.Clear();
            _finalresult22.Columns.Clear();
            _finalresult22.Columns.Add("number", typeof(string));
            _finalresult22.Columns.Add("firstName", typeof(string));
            _finalresult22.Columns.Add("lastname", typeof(string));
            _finalresult22.Columns.Add("nameType", typeof(string));
            _finalresult22.Columns.Add("date", typeof(DateTime));
            _finalresult22.Columns.Add("code", typeof(string));
            _finalresult22.Columns.Add("activity", typeof(string));
            _finalresult22.Columns.Add("timeCode", typeof(string));
            _finalresult22.Columns.Add("beginHour", typeof(string));
            _finalresult22.Columns.Add("endHour", typeof(string));
            _finalresult22.Columns.Add("comments", typeof(string));
            _finalresult22.Columns.Add("action", typeof(string));
        }

        /// <summary>
        /// Validates the interval, collects the selected employees, queries their movements and
        /// pairs them into begin/end rows in _finalresult22.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // An end date earlier than the start date stops the consult before any state changes.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }


            ListEmployeesSelected = new List<string>();

            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // The result table is recreated before filling, so rows from an earlier consult never
            // mix with the new ones.
            BuildFinalTable();

            loadData();


            //Audit log
            string operation = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "PT"), time.track.logic.Shared.Rm_GetString("CezanneHR", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string operationEn = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "EN"), time.track.logic.Shared.Rm_GetString("CezanneHR", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string operationFr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "FR"), time.track.logic.Shared.Rm_GetString("CezanneHR", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string operationEs = string.Format(time.track.logic.Shared.Rm_GetString("ConsultMoviments", "ES"), time.track.logic.Shared.Rm_GetString("CezanneHR", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, operation, operationEn, operationFr, operationEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");


            // listEmployees is the quoted, comma-separated id list built by loadData. The end is
            // moved to the last second of the end day, so with an end date at midnight the
            // movements recorded later on that day are still included.
            var tabl = 
                TimeTrackLogic.Logic.DbMethods.GetEmployeeAllMovimentsByListIdEmployeesAndInterval(listEmployees,
                ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

            if (tabl != null)
            {
                //Sort da datatable pelo numero de colaborador
                DataView dv = tabl.DefaultView;
                // Sorting by number groups each employee's movements together. The pairing below
                // takes consecutive rows as begin and end and does not sort by time itself.
                dv.Sort = "number";
                tabl = dv.ToTable();

                //Ordered te data table by number of employee
                if (tabl.Rows.Count > 0)
                {
                    // Running state for the row being built. lastnameAux is never assigned and
                    // stays empty, and nameType, code, activity and timeCode hold fixed values
                    // written into every row.
                    string numberAux = "";
                    string nameAux = "";
                    string lastnameAux = "";
                    string nameType = "Marcações Dordebex";
                    string date = "";
                    string code = "NX";
                    string activity = "Frequência";
                    string timeCode = "HT";
                    string beginHour = "";
                    string endHour = "";
                    string comments = "";
                    string action = "";

                    // Pairing walk. For example, one employee with movements at 08:00, 12:00 and
                    // 13:00 on the same day gives 08:00 as the begin. 12:00 is on the same day, so
                    // a row 08:00–12:00 is written and the state is cleared. 13:00 then starts a
                    // new begin, and that begin is flushed after the loop with an empty end hour.
                    for (int i = 0; i < tabl.Rows.Count; i++)
                    {

                        // An empty numberAux means no begin is pending, so this movement opens a
                        // new pair.
                        if (numberAux == "")
                        {
                            numberAux = tabl.Rows[i]["number"].ToString();
                            nameAux = tabl.Rows[i]["name"].ToString();
                            date = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("dd/MM/yyyy");
                            beginHour = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("HH:mm:ss");
                        }
                        else
                        {
                            if (numberAux == tabl.Rows[i]["number"].ToString())
                            {
                                // Dates are compared as dd/MM/yyyy strings, so only movements on
                                // the same calendar day close a pair.
                                if (Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("dd/MM/yyyy") == date)
                                {
                                    // Completes the pair, writes it and resets the state so the
                                    // next movement opens a new pair.
                                    endHour = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("HH:mm:ss");
                                    _finalresult22.Rows.Add(new object[] { numberAux, nameAux, lastnameAux, nameType, DateTime.ParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture), code, activity, timeCode, beginHour, endHour, comments, action });

                                    numberAux = "";
                                    nameAux = "";
                                    date = "";
                                    beginHour = "";
                                    endHour = "";

                                }
                                else
                                {
                                    // A pending begin on another day is written with no end hour.
                                    // endHour is always empty at this point because it is cleared
                                    // after every completed pair. The current movement then opens
                                    // a new pair.
                                    _finalresult22.Rows.Add(new object[] { numberAux, nameAux, lastnameAux, nameType, DateTime.ParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture), code, activity, timeCode, beginHour, endHour, comments, action });

                                    numberAux = tabl.Rows[i]["number"].ToString();
                                    nameAux = tabl.Rows[i]["name"].ToString();
                                    date = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("dd/MM/yyyy");
                                    beginHour = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("HH:mm:ss");
                                }

                            }
                            else
                            {
                                //insert new row after new employee
                                _finalresult22.Rows.Add(new object[] { numberAux, nameAux, lastnameAux, nameType, DateTime.ParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture), code, activity, timeCode, beginHour, endHour, comments, action });

                                numberAux = tabl.Rows[i]["number"].ToString();
                                nameAux = tabl.Rows[i]["name"].ToString();
                                date = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("dd/MM/yyyy");
                                beginHour = Convert.ToDateTime(tabl.Rows[i]["date"]).ToString("HH:mm:ss");
                            }
                        }
                    }

                    // A begin still pending when the rows run out belongs to the last employee and
                    // is written with an empty end hour.
                    if (numberAux != "")
                    {
                        _finalresult22.Rows.Add(new object[] { numberAux, nameAux, lastnameAux, nameType, DateTime.ParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture), code, activity, timeCode, beginHour, endHour, comments, action });
                    }

                }
            }
          
            // Reached both when the query returned null and when no movement could be paired into
            // a row; in both cases the grid is bound to an empty table.
            if (_finalresult22.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = _finalresult22;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Appends the selected tree nodes to listEmployees as quoted keys, for example 'a', 'b'.
        /// Only keys found as idEmployees in loggedEmployeeEmployees are kept, so department nodes
        /// and employees outside the logged user's scope are skipped.
        /// </summary>
        private void loadData()
        {
            foreach (var node in TreeDeps.GetSelectedNodes())
            {
                // The key is placed inside a quoted DataTable filter expression, so a key
                // containing a quote would break the expression.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    if (listEmployees != "")
                    {
                        listEmployees += ", ";
                    }

                    listEmployees += string.Format("'{0}'", node.Key);
                }
            }
        }

        /// <summary>
        /// Exports only the rows already in _finalresult22; an empty table, as after the first page
        /// load, stops with an alert and no file.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult22.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }

            BuildConfFile1();
        }

        /// <summary>
        /// Writes _finalresult22 to an .xlsx file in the site's Downloads folder, then opens it in
        /// a new browser window through a startup script. Any exception is logged and reported as
        /// an error creating the file.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                // The name carries a timestamp to the second, so exports made in different seconds
                // get different files.
                string fn = "CezanneHR_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";

                //Audit log
                string operation = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Cezanne HR");
                string operationEn = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Cezanne HR");
                string operationFr = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Cezanne HR");
                string operationEs = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Cezanne HR");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, operation, operationEn, operationFr, operationEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                Shared.Log.Debug("FileName: " + fn);
               
                string rootpath = Server.MapPath("~");
                if (!rootpath.EndsWith("\\")) rootpath += "\\";
                string downPath = rootpath + "Downloads\\";

                // A failure to create the folder is only logged here. The following SaveAs would
                // then throw, and the outer catch reports it.
                try
                {
                    System.IO.Directory.CreateDirectory(downPath);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }

                using (var workbook = new XLWorkbook())
                {
                var ws1 = workbook.Worksheets.Add("CezanneHR");

                for (int i = 0; i < _finalresult22.Rows.Count; i++)
                {                    
                    // Data starts on worksheet row 4, so rows 1 to 3 are left empty and one table
                    // row becomes one worksheet row.
                    var row = ws1.Row(4 + i);

                    row.Cell(1).Value = _finalresult22.Rows[i]["number"].ToString();
                    row.Cell(2).Value = _finalresult22.Rows[i]["firstName"].ToString();
                    // Reads the column as "lastName" while the table defines "lastname"; DataTable
                    // column lookup by name falls back to a case-insensitive match, so this finds
                    // the same column.
                    row.Cell(3).Value = _finalresult22.Rows[i]["lastName"].ToString();
                    row.Cell(4).Value = _finalresult22.Rows[i]["nameType"].ToString();
                    // The date is written as a DateTime value, not text, so Excel holds it as a
                    // real date.
                    row.Cell(5).Value = Convert.ToDateTime(_finalresult22.Rows[i]["date"]);
                    row.Cell(6).Value = _finalresult22.Rows[i]["code"].ToString();
                    row.Cell(7).Value = _finalresult22.Rows[i]["activity"].ToString();
                    row.Cell(8).Value = _finalresult22.Rows[i]["timeCode"].ToString();
                    
                    //Change cell format to show hour minute and second
                    var cell9 = row.Cell(9);
                    cell9.Value = _finalresult22.Rows[i]["beginHour"].ToString();                   
                    cell9.Style.NumberFormat.Format = "HH:mm:ss";

                    var cell10 = row.Cell(10);
                    cell10.Value = _finalresult22.Rows[i]["endHour"].ToString();
                    cell10.Style.NumberFormat.Format = "HH:mm:ss";

                    // Comment and action columns are written as empty strings rather than read
                    // from the table; the table holds only empty values in them anyway.
                    row.Cell(11).Value = "";
                    row.Cell(12).Value = "";
                }

                // Column widths are fitted after all rows are written, so the widths account for
                // every value.
                workbook.Worksheet(1).Columns().AdjustToContents();

                workbook.SaveAs(downPath + fn);
                }

                
            // The download window is opened only if the file actually exists on disk. The link
            // combines PortalUrl with the same Downloads folder name used for saving.
            FileInfo fi1 = new FileInfo(downPath + fn);
                if (fi1.Exists)
                {
                    string filename = TimeTrackLogic.PortalUrl + "Downloads/" + fi1.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + filename + "','_blank');", true);
                }

                // The success alert runs even when the existence check above fails, as long as no
                // exception was thrown.
                ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
            }
            catch (Exception ex)
            {
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                Shared.Log.Error("", ex);
            }
        }
    }
}
