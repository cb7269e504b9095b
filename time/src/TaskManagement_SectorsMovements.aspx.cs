/*
 * Drives a page that lists the task and movement rows of one chosen sector in a DevExpress grid
 * and lets the user act on each row. Page_Load checks the login, licence and permission, then on
 * first load writes an audit entry and fills the sector combo; on later requests it rebinds the
 * grid from the cached dtSectorsMovements. refreshData reloads that table for the selected sector
 * and the two checkboxes, and runs after consulting, changing sector, finishing a task or closing
 * a movement. HtmlRowPrepared colours each row and shows only the buttons that fit its state, and
 * the Excel button saves the cached table as a workbook and opens it in a new window.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

public partial class TaskManagement_SectorsMovements : BasePage
{
    #region Protected events and methods

    protected Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelSector;
    protected ASPxComboBox ASPxComboBoxSector;
    protected ASPxCheckBox ASPxCheckBoxShowMovementsDone;
    protected ASPxCheckBox ASPxCheckBoxShowTasksDone;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected Export btnExport;
    /// <summary>
    /// Default caption text, replaced by the localized Resx.Movements each time
    /// loadLanguageResources runs.
    /// </summary>
    protected string textMoviments = "Movimentos";

    protected void Page_Load(object sender, EventArgs e)
    {
        #region Check if User is Logged In

        // With no TimeTrackLogic the session is treated as expired, and the page redirects to
        // login passing the current path; nothing below runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        #endregion

        // Runs before the module and permission checks, so the alert texts read from Resx below
        // already come in the user's chosen language.
        loadLanguageResources();

        #region Check Module Access & Permissions

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
        {
            // Você não tem acesso a esta página aceda a outra ao seu critério
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        EditTask = true;

        #endregion

        if (!IsCallback && !IsPostBack)
        {
            // Builds the localized "ViewPage" text with the "EditMovements" page name in each of
            // the four languages, so the audit entry can be read in any of them.
            var urlPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("EditMovements", "PT"));
            var urlUK = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("EditMovements", "EN"));
            var urlFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("EditMovements", "FR"));
            var urlES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("EditMovements", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, urlPT, urlUK, urlFR, urlES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Clears any table left from an earlier visit, so the grid starts empty until the user
            // consults.
            dtSectorsMovements = null;

            #region Fill fields

            System.Data.DataTable dtData;
            // Users allowed all sectors get the full list (empty filter, -1); others only get the
            // sectors linked to their own user id.
            if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllSectorsAvailable)
                dtData = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
            else
                dtData = TimeTrackLogic.Logic.DbMethods.GetUsersSectors(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);

            ASPxComboBoxSector.TextField = "name";
            ASPxComboBoxSector.ValueField = "idSectors";
            // Binds a copy of the table rather than the table the data layer returned.
            ASPxComboBoxSector.DataSource = dtData.Copy();
            ASPxComboBoxSector.DataBind();

            #endregion

            idSectorsMovements = "";
        }
        else
        {
            // On postbacks and callbacks the grid is bound again from the cached table, so its
            // rows and template buttons exist when row commands and paging are handled; before any
            // consult the table is null and the grid stays unbound.
            if (dtSectorsMovements != null)
            {
                ASPxGridView1.DataSource = dtSectorsMovements;
                ASPxGridView1.DataBind();
            }
        }
    }

    /// <summary>
    /// Sets the UI language first, so every Resx value read below resolves in that language, then
    /// localizes the button, the grid texts and the column captions.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ASPxButtonConsult.Text = Resx.Consult;

        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Pages02Days;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;

        textMoviments = Resx.Movements;

        // Colunas
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // Matches on the exact runtime type name, so only plain GridViewDataTextColumn columns
            // get captions here; columns of other types keep their markup captions.
            if (ASPxGridView1.Columns[i].GetType().Name.ToString() == "GridViewDataTextColumn")
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("day"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Day;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sheduleName"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ShiftSchedule;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totHoursScales"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ExpectedHours;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHorasEfe"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.EffectiveHours;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("justFunc"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Info;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("terminal"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Device;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Editar"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Edit;

                    // The Edit column, which holds the Entry, Exit and End buttons, is hidden for
                    // users without the edit-movement function, so they can view rows but not act
                    // on them.
                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateEditMoviment))
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
            }
        }
    }

    protected void ButtonConsult_Click(object sender, EventArgs e)
    {
        refreshData();
    }

    /// <summary>
    /// Reloads the grid for the selected sector; it is also called after every row action so the
    /// grid shows the new state.
    /// </summary>
    public void refreshData()
    {
        try
        {
            // With no sector selected nothing is queried and the grid keeps whatever it already
            // shows.
            if (ASPxComboBoxSector.Value == null)
                return;

            string idDepartments = "";
            string idEmployees = "";
            // Admins are scoped by their department list, or by their employee ids when OnlyIsData
            // is set; other users pass two empty strings.
            if (UserRoles.Contains(Oids.oidRolesAdmin))
            {
                if (!OnlyIsData)
                    idDepartments = loggedListDepartments;
                else
                    idEmployees = loggedIdEmployees;
            }

            dtSectorsMovements = TimeTrackLogic.Logic.DbMethods.GetTaskManagementSectorsGridInformation(ASPxComboBoxSector.Value.ToString(), idDepartments, idEmployees, ASPxCheckBoxShowMovementsDone.Checked, ASPxCheckBoxShowTasksDone.Checked);

            ASPxGridView1.DataSource = dtSectorsMovements;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            // On failure the error is only logged and the previous table and grid are left as they
            // were.
            time.track.utils.Shared.Log.Debug("Error loadData SectorsMovements: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Writes the cached table to an .xlsx file under the site root and opens it in a new browser
    /// window; with no table or no rows nothing is written.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (dtSectorsMovements != null && dtSectorsMovements.Rows.Count > 0)
            {
                string gestaoUrl = Server.MapPath("~");
                if (!gestaoUrl.EndsWith(@"\"))
                    gestaoUrl = gestaoUrl + @"\";

                string PortalURLDownloadFiles = gestaoUrl + "Downloads\\Excel";

                // The file name is the localized word for movements plus the time stamp in
                // yyyy-MM-dd_HHmmss format, so exports made in different seconds get different
                // names.
                string finalFile = PortalURLDownloadFiles + "\\" + Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + finalFile);

                //Create the excel file
                using (XLWorkbook wb = new XLWorkbook())
                {

                // The export has fixed columns: the localized Day header, then R1 to R10 taken
                // from the source columns mov1 to mov10 of each row.
                System.Data.DataTable dtData = new System.Data.DataTable();

                dtData.Columns.Add(Resx.Day, typeof(string));
                dtData.Columns.Add("R1", typeof(string));
                dtData.Columns.Add("R2", typeof(string));
                dtData.Columns.Add("R3", typeof(string));
                dtData.Columns.Add("R4", typeof(string));
                dtData.Columns.Add("R5", typeof(string));
                dtData.Columns.Add("R6", typeof(string));
                dtData.Columns.Add("R7", typeof(string));
                dtData.Columns.Add("R8", typeof(string));
                dtData.Columns.Add("R9", typeof(string));
                dtData.Columns.Add("R10", typeof(string));


                for (int i = 0; i < dtSectorsMovements.Rows.Count; i++)
                {
                    dtData.Rows.Add(dtSectorsMovements.Rows[i]["day"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov1"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov2"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov3"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov4"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov5"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov6"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov7"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov8"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov9"].ToString(),
                                    dtSectorsMovements.Rows[i]["mov10"].ToString()
                        );
                }

                wb.Worksheets.Add(dtData, Resx.Movements);

                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(finalFile);
                }

                // The download window opens only if the file is found on disk after saving.
                FileInfo finalFileFileInfo = new FileInfo(finalFile);

                if (finalFileFileInfo.Exists)
                {
                    // The browser link is built from the portal URL and the same Downloads/Excel
                    // folder the file was saved in.
                    string exportFileToOpen = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + finalFileFileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + exportFileToOpen + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Finishes the task of the clicked row for the selected sector; the command argument is the
    /// row's id value.
    /// </summary>
    protected void ImageButtonEnd_Command(object sender, CommandEventArgs e)
    {
        string idRow = e.CommandArgument.ToString();

        System.Data.DataRow[] drSector = dtSectorsMovements.Select("id = '" + idRow + "'");
        if (drSector != null && drSector.Length > 0)
        {
            // A task that still has open movements in this sector is not finished; a warning is
            // shown and the grid is not reloaded.
            bool movementsOpened = TimeTrackLogic.Logic.DbMethods.CheckIfTaskHasOpenMovements(ASPxComboBoxSector.Value.ToString(), drSector[0]["idTaskManagement"].ToString());

            if (movementsOpened)
            {
                ShowAlertBox("Esta tarefa ainda tem movimentos abertos, tem de os terminar primeiro!", "Warning", "");
                return;
            }

            TimeTrackLogic.Logic.DbMethods.FinishTaskManagementSectors(drSector[0]["idTaskManagement"].ToString(), ASPxComboBoxSector.Value.ToString());

            refreshData();
        }
    }
    /// <summary>
    /// Closes the clicked movement for the logged employees at the current time, then reloads the
    /// grid.
    /// </summary>
    protected void ImageButtonExit_Command(object sender, CommandEventArgs e)
    {
        string idRow = e.CommandArgument.ToString();

        TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsDone(idRow, loggedIdEmployees, DateTime.Now, false);

        refreshData();
    }
    /// <summary>
    /// Prepares the entry panel for the clicked row and opens it on the client through the
    /// showPanel script.
    /// </summary>
    protected void ImageButtonEntry_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // When OnlyIsData is set, an empty result for the logged employees means they already
            // have a started task, so the entry is refused with a warning.
            if (OnlyIsData)
            {
                System.Data.DataTable dtCheck = TimeTrackLogic.Logic.DbMethods.GetEmployeesBySectorAvailable("", loggedIdEmployees);
                if (dtCheck.Rows.Count == 0)
                {
                    ShowAlertBox("Já tem uma tarefa iniciada, tem de registar a saída primeiro!", "Warning", "");
                    return;
                }
            }

            // Clears the cached employee list, so the panel loads it again for this sector.
            dtEmployeesAvailable = null;

            // Stores the sector id and the clicked row, which the panel reads; if no row matches
            // the id, drTaskManagementSectors keeps its earlier value.
            idSectorsMovements = ASPxComboBoxSector.Value.ToString();
            System.Data.DataRow[] drSector = dtSectorsMovements.Select(string.Format("id = '{0}'", e.CommandArgument));
            if (drSector != null && drSector.Length > 0)
            {
                drTaskManagementSectors = drSector[0];
            }

            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ASPxComboBoxSector_SelectedIndexChanged(object sender, EventArgs e)
    {
        refreshData();
    }

    /// <summary>
    /// Sets each data row's colour and button visibility from its type (0 is a task, anything else
    /// a movement) and its done flag; header, group and other row types are skipped.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != GridViewRowType.Data)
            return;

        ImageButton lb1 = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex,
                                ((GridViewDataColumn)ASPxGridView1.Columns["Editar"]), "ImageButtonEntry");
        ImageButton lb2 = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex,
                                ((GridViewDataColumn)ASPxGridView1.Columns["Editar"]), "ImageButtonExit");
        ImageButton lb3 = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex,
                                ((GridViewDataColumn)ASPxGridView1.Columns["Editar"]), "ImageButtonEnd");

        // Open task rows keep this default colour; it is changed for done rows and for open
        // movements.
        string row_Cor = "#E9F4DB";

        int type = Convert.ToInt32(e.GetValue("type"));

        // Done rows get no buttons; a done task with type 0 is coloured #EE8371, and a done
        // movement, for example type 1, is #EFE15F.
        if (Convert.ToBoolean(e.GetValue("done")))
        {
            if (lb1 != null) lb1.Visible = false;
            if (lb3 != null) lb3.Visible = false;
            if (lb2 != null) lb2.Visible = false;

            if (type == 0)
                row_Cor = "#EE8371";
            else
                row_Cor = "#EFE15F";
        }
        else
        {
            // An open task keeps Entry and End but hides Exit; an open movement keeps only Exit
            // and is coloured #FDF5A9.
            if (type == 0)          // task
            {
                if (lb2 != null) lb2.Visible = false;
            }
            else                    // Movement
            {
                if (lb1 != null) lb1.Visible = false;
                if (lb3 != null) lb3.Visible = false;
                row_Cor = "#FDF5A9";
            }
        }

        // The colour goes on every cell of the row.
        for (int i = 0; i < e.Row.Cells.Count; i++)
        {
            // and if row has cell, set background color
            e.Row.Cells[i].Style.Add("background-color", row_Cor);
        }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Hides the base Master with the same page cast to this site's MasterPage type.
    /// </summary>
    public new MasterPage Master => (MasterPage)base.Master;

    #endregion
}
