/*
 * Lists clock movements for a chosen date range and set of employees, resolving display text for
 * each row and exporting or discarding movements on request. Page_Load binds the
 * department/employee tree inside ddNodes on every request, and on the first load it audits the
 * visit, clears dtMovsList and restores the saved date filters. The Consult button checks the
 * range and calls GetTable, which fetches movements, fills in type, device, zone and street names,
 * and writes resolved zones and streets back to the database in one batch. dtMovsList holds the
 * last result: Page_Load rebinds the grid from it on each request, and the Excel export and the
 * delete handler rely on it.
 */
using System;
using System.Web.UI;
using System.Data;
using DevExpress.Web;
using System.Collections.Generic;
using System.Drawing;
using ClosedXML.Excel;
using System.Web.UI.HtmlControls;
using System.IO;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraPrinting;
using time.track.logic.Resources.Localization;
using time.track.logic;

/// <summary>
/// Control fields are declared on the class itself; TreeDeps is not bound from markup but is looked
/// up by Page_Load.
/// </summary>
public class Default : BasePage
{
    #region controls
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label ASPxLabel2;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel000;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Null until Page_Load finds it inside the ddNodes template; every method that reads the tree
    /// depends on that lookup having run first.
    /// </summary>
    private ASPxTreeList TreeDeps;
    #endregion controls

    #region properties
    public string delete = "";
    public string yes = "";
    public string no = "";

    new public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    protected string textHours = "Horas";

    #endregion properties
   
    #region emvents
    /// <summary>
    /// Page_Load is attached to Load here, before base.OnInit runs, rather than through
    /// auto-wiring.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Runs on every request, including postbacks and callbacks, so the tree is rebound before
    /// event handlers such as GetTable read its selected nodes, and the grid is rebound so paging
    /// and callbacks see the last result.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // With no logic object the session is treated as expired: the user is sent to login with
        // the current path, and return skips the rest of the load.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

            if (TreeDeps == null)
            {
                // The tree sits inside the drop-down's template, so it is found through ddNodes
                // rather than on the page.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
        
        loadLanguageResources();
        // Everything in this block runs only on the first GET, not on postbacks or grid callbacks.
        if (!IsCallback && !IsPostBack)
        {
            // Expanding before the selection check means every node is open when the page first
            // renders.
            TreeDeps.ExpandAll();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            // The same view-page audit entry is formatted in each of the four languages and stored
            // once, with the user and the "Portal" source.
            String mensagemPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MovementsConsultation", "PT"));
            String mensagemEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MovementsConsultation", "EN"));
            String mensagemFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MovementsConsultation", "FR"));
            String mensagemES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MovementsConsultation", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, mensagemPT, mensagemEN, mensagemFR, mensagemES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // Clearing the result makes a fresh visit show an empty grid until Consult is pressed;
            // the date edits are refilled from the filters GetTable saved last time.
            dtMovsList = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
        }
        // Binding happens on every request, so a postback without Consult shows the same rows
        // again; GetTable rebinds afterwards when it loads new data.
        ASPxGridView1.KeyFieldName = "idMoviments";
        ASPxGridView1.DataSource = dtMovsList;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Builds dtMovsList from the current dates and tree selection, enriches each row, runs the
    /// queued UPDATE statements, and rebinds the grid; ASPxButtonConsult_Click and the delete
    /// handler both end by calling it.
    /// </summary>
    private void GetTable()
    {
        ListEmployeesSelected = new List<string>();
        dtMovsList = new DataTable();
        // Saving the chosen dates lets Page_Load prefill them on the next first load.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;
        // In this mode only the logged employee's movements are read and the tree is ignored; the
        // table is keyed by idMoviments only in this branch.
        if (OnlyIsData)
        {
            // The end bound is the last second of the end day: an end day at 00:00:00 plus one day
            // minus one second gives 23:59:59 of that same day, so movements on the end day are
            // included.
            dtMovsList = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFrominterval(loggedIdEmployees, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);

            dtMovsList.PrimaryKey = new DataColumn[] { dtMovsList.Columns["idMoviments"] };
        }
        else
        {
            List<string> listEmployees = new List<string>();
            // With nothing selected, dtMovsList stays the new empty table, so the loop below has
            // no rows and the no-data alert is shown after this warning.
            if(TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            }
            else 
            { 
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Only node keys found in loggedEmployeeEmployees are kept, so nodes outside the
                // logged user's employee list are dropped from the query and from
                // ListEmployeesSelected.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key); //used in excel and PDF export
                    listEmployees.Add(node.Key);
                }
            }

            dtMovsList = TimeTrackLogic.Logic.DbMethods.GetMovimentsFromIntervalByEmp(listEmployees, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            }
        }

        // Both lookup tables are fetched once per call and searched per row with Select.
        DataTable dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", false);
        DataTable dtDevices = TimeTrackLogic.Logic.DbMethods.getAllUsers(Oids.oidUsers);
        // Columns.Add throws if the fetched table already has a zone column, so the movement
        // queries must not return one.
        dtMovsList.Columns.Add("zone", typeof(string));

        // Collects UPDATE statements for zones and street names found below, so the database is
        // written once after the loop instead of per row.
        string queries = "";

        for (int i = 0; i < dtMovsList.Rows.Count; i++)
        {
            // Setting the coordinates to "0" makes the zone and street lookups below skip the row,
            // and the "0, 0" text hides the map icon in ASPxGridView1_HtmlRowCreated.
            if(TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreCoordinates)
            {
                dtMovsList.Rows[i]["latitude"] = "0";
                dtMovsList.Rows[i]["longitude"] = "0";
                dtMovsList.Rows[i]["coordinates"] = "0, 0";
            }

            // Each known movement type id replaces mtName with its localized text; rows of any
            // other type keep the mtName from the query.
            if(dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeEntryAfterBreak) //Entrada pausa)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.EntryBreak;
            }
            else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeEntryAfterExteriorWork) //Entrada após trabalho no exterior)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.EntryAfterWorkingAbroad;
            }
            else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeExitToExteriorWork) //Saída trabalho no exterior)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.ExitExteriorWork;
            }
            else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeEntryExtraHours)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.EntryExtraHours;
            }
            else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeExitExtraHours)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.OutExtraHours;
            }else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeAccessAllowed) //Acesso Permitido
            {
                dtMovsList.Rows[i]["mtName"] = Resx.AccessAllowed;
            }else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeNotClassified)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.NotRated;
            }else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeExitWork) //Saída de Trabalho
            {
                dtMovsList.Rows[i]["mtName"] = Resx.ExitWork;
            }else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeExitForBreak) //Saída Para pausa
            {
                dtMovsList.Rows[i]["mtName"] = Resx.ExitToPause;
            }
            else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeAccessDenied)
            {
                dtMovsList.Rows[i]["mtName"] = Resx.AccessDenied;
            }
            else if (dtMovsList.Rows[i]["movimentType"].ToString() == Oids.oidMovimentsTypeEntryWork) //Entrada Trabalho
            {
                dtMovsList.Rows[i]["mtName"] = Resx.EntryWork;
            }

            // Movements from the device with id Oids.oidDevices are shown as "(M) " plus
            // Administrator; when idUser is another user found in dtDevices, that user's name is
            // used instead, or the username if the name is empty.
            if (dtMovsList.Rows[i]["device"].ToString() == Oids.oidDevices) //Equipamento: Administrador
            {
                dtMovsList.Rows[i]["deviceName"] = "(M) " + Resx.Administrator;
                if (dtDevices != null && dtDevices.Rows.Count > 0)
                {
                    if (dtMovsList.Rows[i]["idUser"].ToString() != Oids.oidUsers)
                    {
                        DataRow[] rows = dtDevices.Select(string.Format("idUsers = '{0}'", dtMovsList.Rows[i]["idUser"].ToString()));
                        if(rows.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(rows[0]["name"].ToString()))
                            {
                                dtMovsList.Rows[i]["deviceName"] = "(M) " + rows[0]["name"].ToString();
                            }
                            else if (!string.IsNullOrEmpty(rows[0]["username"].ToString()))
                            {
                                dtMovsList.Rows[i]["deviceName"] = "(M) " + rows[0]["username"].ToString();
                            }
                        }
                    }
                }
            }
            // A stored idZones is looked up directly; otherwise non-zero coordinates are checked
            // against the employee's zones, and the outcome is queued as an UPDATE so later loads
            // can use the direct lookup.
            if (dtZones != null && dtZones.Rows.Count > 0)
            {
                string idZone = dtMovsList.Rows[i]["idZones"].ToString();
                string latitude = dtMovsList.Rows[i]["latitude"].ToString();
                string longitude = dtMovsList.Rows[i]["longitude"].ToString();
                if(!string.IsNullOrEmpty(idZone))
                {
                    DataRow[] rowZone = dtZones.Select("idZones = '" + idZone + "'");
                    if(rowZone != null && rowZone.Length > 0)
                    {
                        dtMovsList.Rows[i]["zone"] = rowZone[0]["name"].ToString();
                    }
                }
                else if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude) && latitude != "0" && longitude != "0")
                {
                    string strIdZone = TimeTrackLogic.Logic.Core.CheckActualEmployeeZone(dtMovsList.Rows[i]["idEmployees"].ToString(), latitude, longitude, false);
                    Guid idZoneValidated;
                    // If the check returns a Guid that is not in dtZones, nothing is shown or
                    // queued for this row.
                    if (Guid.TryParse(strIdZone, out idZoneValidated))
                    {
                        DataRow[] rowZone = dtZones.Select("idZones = '" + idZoneValidated + "'");
                        if (rowZone != null && rowZone.Length > 0)
                        {
                            dtMovsList.Rows[i]["zone"] = rowZone[0]["name"].ToString();
                            queries += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", strIdZone, dtMovsList.Rows[i]["idMoviments"]);
                        }
                    }
                    else
                    {
                        // Without a parseable zone id, an update to the constant id in this
                        // statement is still queued for the movement.
                        queries += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", "00000000-0000-0000-0000-000000000000", dtMovsList.Rows[i]["idMoviments"]);
                    }
                }
            }
            
            // Street lookup runs only when BrandConfig is off, the row has no street yet, and both
            // coordinates are present and not "0".
            if(!TimeTrackLogic.BrandConfig && dtMovsList.Rows[i]["streetName"].ToString() == "" && dtMovsList.Rows[i]["latitude"].ToString() != "" && dtMovsList.Rows[i]["longitude"].ToString() != "" && dtMovsList.Rows[i]["latitude"].ToString() != "0" && dtMovsList.Rows[i]["longitude"].ToString() != "0")
            {
                // Commas become dots so a value such as "38,72" is passed as "38.72".
                string result = Utils.GetResult(dtMovsList.Rows[i]["latitude"].ToString().Replace(",", "."), dtMovsList.Rows[i]["longitude"].ToString().Replace(",", "."));

                // An empty result stores nothing, so the lookup is tried again on the next load.
                if (result != "")
                {
                    // Single quotes are removed because the text is placed inside a quoted literal
                    // in the UPDATE string.
                    result = result.Replace("'", "");
                    dtMovsList.Rows[i]["streetName"] = result;

                    queries += string.Format("UPDATE Moviments SET streetName = '{0}' WHERE idMoviments = '{1}'; ", result, dtMovsList.Rows[i]["idMoviments"]);
                }
            }
        }

        if(queries != "")
        {
            TimeTrackLogic.Logic.DbMethods.ExecuteQueries(queries, false);

        }

        // Shown after the batch update, so an empty result still runs any queued statements,
        // though with no rows none were queued.
        if (dtMovsList.Rows.Count == 0)
        {
            ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }

        ASPxGridView1.DataSource = dtMovsList;
        ASPxGridView1.KeyFieldName = "idMoviments";
        ASPxGridView1.DataBind();
    }

    private void InitData()
    {
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ASPxLabel3.Visible = false;
            ddNodes.Visible = false;
        }
    }

    /// <summary>
    /// Every exported cell is drawn in Verdana at 6 points.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.Font = new Font(new FontFamily("Verdana"), 6);
    }

    /// <summary>
    /// Shows the map image only for data rows whose coordinates are neither empty nor "0, 0";
    /// header and other row types return at once.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data) return;

            var gridView = sender as ASPxGridView;

            System.Web.UI.WebControls.Image iCoordinates = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageButtonCoordinates");

            // Hidden first so that any row failing the check below keeps the image hidden.
            iCoordinates.Visible = false;

            string coordenates = gridView.GetRowValues(e.VisibleIndex, "coordinates").ToString();
            if (coordenates != "0, 0" && coordenates != "")
            {
                iCoordinates.Visible = true;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }

    /// <summary>
    /// The audit is written before the range check, so rejected ranges are audited too; equal start
    /// and end dates pass and load one full day.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string mensagemPT = String.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("MovementsConsultation", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string mensagemEN = String.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("MovementsConsultation", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string mensagemFR = String.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("MovementsConsultation", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string mensagemES = String.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("MovementsConsultation", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, mensagemPT, mensagemEN, mensagemFR, mensagemES, loggedIdUser, "Portal");
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        GetTable();
    }

    /// <summary>
    /// Writes dtMovsList to a new .xlsx file and opens it in a new browser window; nothing happens
    /// when there are no rows.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (dtMovsList != null && dtMovsList.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }
                string directory = path + "Downloads\\Excel";
                
                // The timestamp in the name makes each export a separate file, down to the second.
                string fileName = directory + "\\" + Resx.AllMovements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {


                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Number, typeof(string));
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Date, typeof(string));
                dt.Columns.Add(Resx.Hour, typeof(string));
                dt.Columns.Add(Resx.Type, typeof(string));
                dt.Columns.Add(Resx.Observations, typeof(string));
                dt.Columns.Add(Resx.Device, typeof(string));
                dt.Columns.Add(Resx.Coordinates, typeof(string));
                for (int i = 0; i < dtMovsList.Rows.Count; i++)
                {
                    // The date text is split on whitespace: the first part fills the date column
                    // and the second the hour column; text without whitespace makes dates[1]
                    // throw, which the catch below logs.
                    string[] dates = dtMovsList.Rows[i]["date"].ToString().Split();
                    dt.Rows.Add(dtMovsList.Rows[i]["number"].ToString(), dtMovsList.Rows[i]["name"].ToString(), dates[0], dates[1], dtMovsList.Rows[i]["mtName"].ToString(), dtMovsList.Rows[i]["justification"].ToString(), dtMovsList.Rows[i]["deviceName"].ToString(), dtMovsList.Rows[i]["coordinates"].ToString());
                }
                wb.Worksheets.Add(dt, Resx.AllMovements);

                wb.Worksheet(1).Columns().AdjustToContents(); //makes all columns adjust

                wb.SaveAs(fileName);
                }

                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    // The link only reaches the saved file when PortalUrl maps to the same root as
                    // Server.MapPath("~").
                    string relativePath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + relativePath + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            // Failures are only logged; the user gets no message and no window opens.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Discards one movement after the user confirms, unless its day is locked, then audits,
    /// optionally recalculates and reloads the grid.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            
            string strEmpName;
            string[] values = Request.Form["confirm_value"].Split(',');
            // Only the last entry of the comma-separated confirm_value field is compared with the
            // localized Confirm text; any other answer does nothing.
            if (values[values.Length - 1] == Resx.Confirm)
            {
                // The argument is expected as movement id;employee id;employee name;date, for
                // example "m1;e1;Name;<date text>".
                string[] arg = e.CommandArgument.ToString().Split(';');
                string idMoviment = arg[0];
                string idEmployee = arg[1];
                DateTime dtDate = DateTime.Now;
                // A missing name or date, or a date that does not parse, is logged and returns
                // before anything changes.
                try
                {
                    strEmpName = arg[2];
                    dtDate = Convert.ToDateTime(arg[3]);
                    // Blocked when the day is locked for the employee, or when the logged employee
                    // is discarding a movement of their own on a day locked to employees.
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, dtDate) || (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, dtDate)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        return;
                    }

                    string mensagemPT = String.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), strEmpName, dtDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    string mensagemEN = String.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), strEmpName, dtDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    string mensagemFR = String.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), strEmpName, dtDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    string mensagemES = String.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), strEmpName, dtDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The audit is recorded before the movement is changed.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, mensagemPT, mensagemEN, mensagemFR, mensagemES, loggedIdUser, "Portal");
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                    return;
                }
                // The movement is flagged through setMovimentIgnored with true; recalculation,
                // when on, covers only that single day, since dtDate is both start and end.
                TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMoviment, true);
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                {
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployee, dtDate, dtDate, false, false, null);
                }
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviment, "moviments", idEmployee, false, true, loggedIdEmployees);
                // Reloads with the current dates and tree selection, so the discarded movement's
                // change shows in the grid.
                GetTable();
            }
        }
        catch (Exception ex)
        {
            // Also catches a missing confirm_value field, whose Split would throw on null.
            time.track.utils.Shared.Log.Error("Error refuse absence", ex);;
        }
    }
    #endregion events

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Must run before the Resx reads below so they resolve in the chosen language.
        setLanguageFromSelect();
        ASPxLabel000.Text = Resx.StartDate;
        ASPxButtonConsult.Text = Resx.Consult;
    }
}
