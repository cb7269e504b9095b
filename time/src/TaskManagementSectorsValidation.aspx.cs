/*
 * Lists task-management sectors for validation in a DevExpress grid and sends the user to the edit
 * page for a chosen row. Page_Load checks the session, the license module and the page permission
 * in that order. On the first request it then writes a four-language audit entry and a log line
 * and loads the table through LoadInitData. The loaded DataTable is held in
 * sessionDataTableTaskManagement, and every callback or postback rebinds the grid to it, while
 * either checkbox reloads it with new filters. The row command passes the chosen id to the edit
 * page through idTaskManagementSectorsValidationEdit.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

public partial class TaskManagement_TaskManagementSectorsValidation : BasePage
{
    /// <summary>
    /// Pergunta ao Confirmar
    /// </summary>
    public string delete, yes, no;

    protected void Page_Load(object sender, EventArgs e)
    {
        #region Try/Catch
        try
        {
            // Without TimeTrackLogic the session has no working context, so the user is sent to
            // login with the current path before anything reads it.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions are set before the license and permission checks, so the page texts are
            // already localized even when an alert box ends the request.
            loadLanguageResources();

            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox((Localization.Resx.ModuleNotPurchased), "Warning", HomeUrl);
                return;
            }
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidation))
            {
                ShowAlertBox((Localization.Resx.YouAreNotAllowedToAccessThisPage), "Warning", HomeUrl);
                return;
            }

            // Audit, log and data load run only on the first request; callbacks and postbacks skip
            // them, so one visit records one audit entry.
            if (!IsCallback && !IsPostBack)
            {
                var ptAct = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Task", "PT"));
                var enAct = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Task", "EN"));
                var frAct = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Task", "FR"));
                var esAct = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Task", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAct, enAct, frAct, esAct, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();
            }

            // On each callback or postback the grid is bound again to the table kept from the
            // first load; if that table is null the grid stays unbound.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableTaskManagement != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableTaskManagement;
                    ASPxGridView1.DataBind();
                }
            }
        }

        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned and padded to 20 characters in front of
            // the message, so log lines from different accounts line up. Any failure ends with the
            // user sent to login.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
        #endregion
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        #region NavBar
        Label28.Text = "Folha Validação de Tarefas";
        #endregion

        #region ASPxGridView1
        // Each column is cast to GridViewDataTextColumn to read Caption and Name, so every column
        // of the grid must be of that type or the cast throws and Page_Load falls into its catch.
        // Captions are matched by column Name, except the first test, which matches the existing
        // caption text.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption.Equals("Ativar/Desativar"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.EnableDisable;
            }
            #region Adicionar glossário
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("active"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ActiveF;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Code;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nameDevice"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Abbreviation;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("costCenter"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.CostCenter;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("profile"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Profile;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("units"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Units;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("indexName"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Index;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("taskManagementIndexValue"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.IndexValue;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("minNumberEmployees"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.MinOfEmployees;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("inmaxNumberEmployeesdexName"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.MaxOfEmployees;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
                // Users without the edit function still see the grid, but the edit column is
                // hidden for them.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEdit))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
            }

            #endregion
        }

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        // Summary.Text is set twice, and this second value is the one that stays.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        #endregion

        #region Outros

        // Texts for the delete confirmation, filled again on each request in the current language.
        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;

        #endregion
    }
    private void LoadInitData()
    {

        // Without the options function both filter checkboxes are hidden, and the query below
        // still uses whatever Checked state they hold.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationOptions))
        {
            ASPxCheckBoxShowApproved.Visible = false;
            ASPxCheckBoxShowAll.Visible = false;
        }

        // The result is stored in sessionDataTableTaskManagement first, so later postbacks in
        // Page_Load can rebind the same table without a new query.
        sessionDataTableTaskManagement = TimeTrackLogic.Logic.DbMethods.GetTaskManagementSectorsValidation(ASPxCheckBoxShowApproved.Checked, ASPxCheckBoxShowAll.Checked);
        ASPxGridView1.DataSource = sessionDataTableTaskManagement;
        ASPxGridView1.DataBind();
    }

    protected void ImageTaskManagementSectorsValidation_Command(object sender, CommandEventArgs e)
    {
        // The command argument carries the row id. The edit page reads it from
        // idTaskManagementSectorsValidationEdit on its first load and sends the user back here if
        // it is empty.
        string parameterID = e.CommandArgument.ToString();
        idTaskManagementSectorsValidationEdit = parameterID;
        Response.Redirect("~/TaskManagement/TaskManagementSectorsValidationEdit.aspx");
    }

    /// <summary>
    /// Either checkbox reloads the whole table using the current state of both checkboxes.
    /// </summary>
    protected void ASPxCheckBoxShowApproved_CheckedChanged(object sender, EventArgs e)
    {
        LoadInitData();
    }
    protected void ASPxCheckBoxShowAll_CheckedChanged(object sender, EventArgs e)
    {
        LoadInitData();
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ASPxGridView grid = sender as ASPxGridView;

        // Header, footer and group rows hold no template images, so only data rows are handled.
        if (e.RowType != GridViewRowType.Data)
            return;

        // Get the Image controls for the current row
        Image imageNotApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        Image imageApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");

        // Check if the current row has tasks to approve
        bool hasTasksToApprove = Convert.ToBoolean(e.GetValue("hasTasksToApprove"));

        if (hasTasksToApprove)
        {
            // Show ImageApproved and hide ImageNotApproved
            imageNotApproved.Visible = false;
            imageApproved.Visible = true;
        }
        else
        {
            // Show ImageNotApproved and hide ImageApproved
            imageNotApproved.Visible = true;
            imageApproved.Visible = false;
        }
    }
}
