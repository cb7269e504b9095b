/*
 * Shows task movements for the chosen sectors, tasks and date range in a grid, and lets the user
 * approve or refuse each one, open an edit or new panel in the browser, or export the rows to
 * Excel. Page_Load binds the task tree, applies localized texts, checks licence and permissions,
 * and on the first request logs the visit and fills the sector list and dates. On later postbacks
 * and callbacks it rebinds the grid from dtTaskManagementSectorsMovements, which refreshData
 * fills. The approve and refuse handlers, as well as the Excel export, all work from that same
 * table or refresh it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using DevExpress.Utils;
using DevExpress.Web.ASPxTreeList;
using System.Web.UI;
using time.track.utils;
using time.track.logic;
using System.IO;

public partial class TaskManagement_TaskManagementSectorsMovements : BasePage
{
    /// <summary>
    /// Tree list of tasks kept inside the ddNodes dropdown template; it is looked up by ID rather
    /// than declared as a page control.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelTasks;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelSectors;
    protected ASPxDropDownEdit ASPxDropDownEdit1;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxTextBox ASPxTextBox1;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxButton ASPxButtonNew;
    protected ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// Caption for movements, replaced by the localized resource text in loadLanguageResources.
    /// </summary>
    protected string textMoviments = "Movimentos";

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no logic object for the session the user is sent to login, and nothing below runs.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The field starts null on each new page instance, so the template lookup runs once per
        // request.
        if (TreeDeps == null)
            TreeDeps = (ddNodes.FindControl("TreeDeps") as ASPxTreeList);

        // The tree is bound on every request, before the permission checks, so its selection can
        // be read in refreshData on postbacks.
        TreeDeps.DataSource = dtCostCenterTasksTree;
        TreeDeps.DataBind();

        // load language resources
        loadLanguageResources();

        #region Permissões

        // Each failed check below shows an alert pointing to the home URL and stops the load, so
        // the grid is neither filled nor rebound.
        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Permissão de acesso à página
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Permissão de adicionar
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateAddMoviment))
        {
            // Users without the add permission can still view the page; only the New button is
            // hidden.
            ASPxButtonNew.Visible = false;
        }

        // Permissão de editar
        EditTask = true;

        #endregion Permissões

        // First GET only: expand the tree, write the audit entry and reset the result table, so no
        // grid data from an earlier visit is shown.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // Registo da Página em LOG
            string tituloPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("EditMovements", "PT"));
            // The same view-page text is built in four languages because addSystemAudit takes one
            // title per language.
            string tituloEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("EditMovements", "EN"));
            string tituloFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("EditMovements", "FR"));
            string tituloES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("EditMovements", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, tituloPT, tituloEN, tituloFR, tituloES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Cleared before LoadInitialData, so the export button finds no rows until Consult has
            // run.
            dtTaskManagementSectorsMovements = null;
            LoadInitialData();
        }
        else
        {
            // Rebinding from the stored table keeps the grid's paging, grouping and row callbacks
            // working without another database query.
            if (dtTaskManagementSectorsMovements != null)
            {
                ASPxGridView1.DataSource = dtTaskManagementSectorsMovements;
                ASPxGridView1.DataBind();
            }
        }
    }

    /// <summary>
    /// Applies the user's language to button, pager and grid texts, and sets column captions by
    /// matching each column's Name.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ASPxButtonConsult.Text = time.track.logic.Resources.Localization.Resx.Consult;

        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;

        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Pages02Days;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        ASPxButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;
        textMoviments = time.track.logic.Resources.Localization.Resx.Movements;
        // Every column is cast to GridViewDataTextColumn to read its Name; a column whose name
        // matches none of the cases keeps its markup caption.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("day"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Day;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sheduleName"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ShiftSchedule;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totHoursScales"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ExpectedHours;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHorasEfe"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.EffectiveHours;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("justFunc"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Info;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("terminal"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Device;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Editar"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Edit;
                // The Edit column is hidden, not removed, when the user lacks the edit-movement
                // permission.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateEditMoviment))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Fills the sector list from either all sectors or only the user's own sectors, selects every
    /// item, and sets both dates to today.
    /// </summary>
    private void LoadInitialData()
    {
        ASPxListBox lbSectors = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllSectorsAvailable)
        {
            // The empty name and -1 arguments are passed straight to GetSectors when the user may
            // see every sector.
            _dtSectors = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
        }
        else
        {
            _dtSectors = TimeTrackLogic.Logic.DbMethods.GetUsersSectors(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
        }

        lbSectors.Items.Clear();
        lbSectors.DataSource = _dtSectors;
        lbSectors.ValueField = "idSectors";
        lbSectors.TextField = "name";
        lbSectors.DataBind();
        // All items start selected, so a first Consult queries every listed sector.
        lbSectors.SelectAll();

        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;

        string textSector = "";
        for (int k = 0; k < _dtSectors.Rows.Count; k++)
        {
            // The row with this fixed id stays selected in the list box but is left out of the
            // dropdown text, so the text can show one sector fewer than the selection.
            if (_dtSectors.Rows[k]["idSectors"].ToString() != "00000000-0000-0000-0000-000000000000")
            {
                // Names are joined with ";" and no leading separator, e.g. rows A and B give
                // "A;B".
                textSector += textSector == "" ? _dtSectors.Rows[k]["name"].ToString() : ";" + _dtSectors.Rows[k]["name"].ToString();
            }
        }
        ASPxDropDownEdit1.Text = textSector;
    }

    protected void ButtonConsult_Click(object sender, EventArgs e)
    {
        refreshData();
    }

    /// <summary>
    /// Builds the quoted id lists from the current sector and task selections, queries movements in
    /// the date range and binds the grid; also called after approve or refuse to show the new
    /// state.
    /// </summary>
    public void refreshData()
    {
        try
        {
            // Clears the id of the movement chosen for editing, so a later panel does not act on a
            // stale row.
            idTaskManagementEmployeesOrMachinesMovements = "";

            DateTime firstDate = ASPxDateEditStartDate.Date.Date;
            // The end date is widened to the last second of its day, e.g. start and end on the
            // same day give 00:00:00 to 23:59:59 of that day.
            DateTime secondDate = ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1);

            //idSector
            string sectors = "";
            ASPxListBox lbSectors = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            // At least one sector is required; otherwise an alert is shown and the grid keeps its
            // previous data.
            if (lbSectors.SelectedItems.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseSelectASector, "Warning", "");
                return;
            }
            foreach (ListEditItem item in lbSectors.SelectedItems)
            {
                // Single quotes are doubled so each id stays inside its own quoted literal; two
                // sectors give "'id1', 'id2'".
                string sectorId = item.Value.ToString().Replace("'", "''");
                sectors += sectors == "" ? "'" + sectorId + "'" : ", '" + sectorId + "'";
            }

            string tasksIds = "";
            // No selected task nodes leave tasksIds empty, and that empty string is passed to the
            // query as is.
            foreach (TreeListNode nt in TreeDeps.GetSelectedNodes())
            {
                if (tasksIds != "")
                {
                    tasksIds += ", ";
                }
                tasksIds += "'" + (nt.Key ?? "").Replace("'", "''") + "'";
            }

            // The false argument is passed unchanged to the data method; the result is stored so
            // postbacks and the export can reuse it.
            dtTaskManagementSectorsMovements = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask(sectors, tasksIds, firstDate, secondDate, false);
            ASPxGridView1.DataSource = dtTaskManagementSectorsMovements;
            ASPxGridView1.DataBind();
        }
        catch (Exception e)
        {
            // Failures are only written to the debug log, and the user sees no alert.
            time.track.utils.Shared.Log.Debug("Error loadData TaskManagementSectorsMovements: " + e.Message, e);
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ASPxGridView grid = sender as ASPxGridView;
        // The template controls are looked up before the row type check; they are only used for
        // data rows.
        Image ImageNotApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        Image ImageApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
        ImageButton ButtonAprovar = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
        ImageButton ButtonRecusar = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar");
        
        if (e.RowType != GridViewRowType.Data) return;
        
        // A null or DBNull value is treated as false, so a row without a value is shown as
        // not approved.
        object approved = e.GetValue("approved");
        // Each data row keeps exactly one image and one button: an approved row shows the approved
        // image and the refuse button, and any other row shows the not-approved image and the
        // approve button.
        if (approved != null && approved != DBNull.Value && Convert.ToBoolean(approved))
        {
            ImageNotApproved.Visible = false;
            ButtonAprovar.Visible = false;
        }
        else
        {
            ImageApproved.Visible = false;
            ButtonRecusar.Visible = false;
        }
    }

    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        try
        {
            // The New panel is opened by a client script registered for the postback response, not
            // on the server.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // The row's command argument is stored as the movement to edit, then the client panel
            // is opened to edit it.
            idTaskManagementEmployeesOrMachinesMovements = e.CommandArgument.ToString();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Without a consulted, non-empty result nothing is written and no window opens.
            if (dtTaskManagementSectorsMovements != null && dtTaskManagementSectorsMovements.Rows.Count > 0)
            {
                // Files go to Downloads\Excel under the site root, which matches the
                // Downloads/Excel/ URL built below.
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {// coloca "\" no final
                    path = path + "\\";
                }
                path = path + "Downloads\\Excel";
                // The name uses the localized movements text plus a timestamp down to the second,
                // e.g. ..._2024-01-31_142530.xlsx.
                string fileName = path + "\\" + time.track.logic.Resources.Localization.Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {

                // Every column is string-typed, so dates and durations are written as the text
                // ToString gives under the current culture.
                DataTable dt = new DataTable();
                dt.Columns.Add("Sector", typeof(string));
                dt.Columns.Add("Código", typeof(string));
                dt.Columns.Add("Tarefa", typeof(string));
                dt.Columns.Add("Máquina", typeof(string));
                dt.Columns.Add("Funcionário", typeof(string));
                dt.Columns.Add("Data de inicio", typeof(string));
                dt.Columns.Add("Data de fim", typeof(string));
                dt.Columns.Add("Duração", typeof(string));
                dt.Columns.Add("Quem iniciou", typeof(string));

                for (int i = 0; i < dtTaskManagementSectorsMovements.Rows.Count; i++)
                {
                    dt.Rows.Add(new Object[]{
                        dtTaskManagementSectorsMovements.Rows[i]["sectorName"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["taskCode"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["taskName"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["machineName"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["employeeName"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["startDate"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["endDate"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["duration"].ToString(),
                        dtTaskManagementSectorsMovements.Rows[i]["EmployeesThatStarted"].ToString()
                    });
                }

                // The worksheet is added to a new workbook, so Worksheet(1) below is this sheet.
                wb.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.Movements);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                }
                FileInfo fiExcel = new System.IO.FileInfo(fileName);

                // The download window only opens if the file is really on disk after saving.
                if (fiExcel.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fiExcel.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        // Sets the movement's approved flag to true, then reruns the query with the current
        // filters so the row switches its image and button.
        TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsApproved(e.CommandArgument.ToString(), true);
        refreshData();
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        // Same as approve but stores false; both handlers depend on the filter controls still
        // holding the values of the last query.
        TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsApproved(e.CommandArgument.ToString(), false);
        refreshData();
    }

    /// <summary>
    /// Master Page
    /// </summary>
    public new MasterPage Master
    {
        // Hides the base Master property and returns it cast to this application's MasterPage
        // type.
        get { return (MasterPage)base.Master; }
    }
}
