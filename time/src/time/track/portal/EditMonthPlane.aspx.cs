/*
 * Lists the monthly work plans (profiles) for the logged user's departments in a grid and lets
 * users with the right functions create, edit or delete them. Page_Load checks the session and
 * read permission and hides actions the user may not use. On the first request it audits the view
 * and calls LoadInitData, which stores the profile table in sessionDataTableProfilesEdit. Later
 * postbacks and callbacks rebind the grid from that stored table. New and edit set idScalesEdit
 * and run the client showPanel script; delete reads the confirmation from the posted form, removes
 * the profile and reloads the list.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

namespace time.track.portal
{
    public partial class Schedules_EditMonthPlane : BasePage
    {
        /// <summary>
        /// Hold the delete question and the confirm and cancel captions; loadLanguageResources sets
        /// them on every request.
        /// </summary>
        public String delete;
        public String yes;
        public String no;

        protected string textMoviments = "Escalas Mensais";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any exception during loading is logged, and the user is sent to login as if the
            // session had expired.
            try
            {
                if (TimeTrackLogic == null)
                {
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }

                this.loadLanguageResources();

                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesRead))
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                // Read access is enough to see the list; without the create function, the New
                // button is hidden.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesCreate))
                {
                    ButtonNew.Visible = false;
                }

                if (!IsCallback && !IsPostBack)
                {
                    string viewPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MonthlyPlan", "PT"));
                    string viewEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MonthlyPlan", "EN"));
                    string viewFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MonthlyPlan", "FR"));
                    string viewES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MonthlyPlan", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewPT, viewEN, viewFR, viewES, loggedIdUser, "Portal");
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                    LoadInitData();
                }

                // Later requests rebind the grid from the stored table instead of querying again,
                // so the grid keeps showing the list as LoadInitData last loaded it.
                if (IsCallback || IsPostBack)
                {
                    if (sessionDataTableProfilesEdit != null)
                    {
                        ASPxGridView1.DataSource = sessionDataTableProfilesEdit;
                        ASPxGridView1.DataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                // When UseCloud is set, the message is prefixed with AccountID left-aligned in a
                // 20-character field, so "ab" becomes "ab" followed by 18 spaces.
                time.track.utils.Shared.Log.Error($"{(TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "")}{ex.Message}", ex);
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
        }

        private void loadLanguageResources()
        {

            this.setLanguageFromSelect();
            ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Captions are matched by column Name, not by position, and the cast requires every
            // column to be a GridViewDataTextColumn. Without the scales update function, the edit
            // and delete columns are hidden; ImageDeletePlane_Command checks the same function.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Description;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("availableToAll"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.availableToAllDepartments;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("active"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ActiveM;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Edit;
                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesUpdate))
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Delete;
                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesUpdate))
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
            }
            delete = Resx.DeleteQuestion;
            yes = Resx.Confirm;
            no = Resx.Cancel;

        }

        /// <summary>
        /// Loads the profiles for the logged departments, removes the row with the fixed id below,
        /// stores the table in sessionDataTableProfilesEdit and binds the grid. It runs on the
        /// first request, after a delete, and from the refresh button.
        /// </summary>
        private void LoadInitData()
        {
            DataTable dtProfiles = TimeTrackLogic.Logic.DbMethods.getAllProfiles(loggedListDepartments);

            // DataTable.Select filters on idProfile, and only the first matching row is removed.
            DataRow[] rowsUnlock = dtProfiles.Select("idProfile = '88ef540a-3a00-4187-9cd8-89bd5877e692'");  //Unblock
            if (rowsUnlock.Length != 0)
            {
                dtProfiles.Rows.Remove(rowsUnlock[0]);
            }

            // The session table is always replaced, so a postback rebinds the current list even
            // when no profiles remain.
            if (dtProfiles != null)
            {
                sessionDataTableProfilesEdit = dtProfiles;

                ASPxGridView1.DataSource = sessionDataTableProfilesEdit;
                ASPxGridView1.DataBind();
            }
        }

        /// <summary>
        /// Runs for each rendered row and shows one image of each pair: available to all
        /// departments or not, and enabled or not. All four images start hidden, so exactly one per
        /// pair ends up visible. GetBool gets false as its fallback, so a missing value shows the
        /// "not" image. Header and group rows are skipped, and any error is only logged at debug
        /// level.
        /// </summary>
        protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            try
            {
                if (e.RowType != GridViewRowType.Data)
                {
                    return;
                }

                ASPxGridView grid = sender as ASPxGridView;

                Image imageAvailableToAll = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasAvailable");
                Image imageNoAvailableToAll = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasAvailable");
                Image imageActive = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasActive");
                Image imageNoActive = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasActive");

                imageAvailableToAll.Visible = false;
                imageNoAvailableToAll.Visible = false;
                imageActive.Visible = false;
                imageNoActive.Visible = false;
                bool available = SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "availableToAllDepartments"), false);
                if (available)
                {

                    imageAvailableToAll.Visible = true;
                }
                else
                {
                    imageNoAvailableToAll.Visible = true;
                }
                bool enabled = SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "enabled"), false);
                if (enabled)
                {
                    imageActive.Visible = true;
                }
                else
                {
                    imageNoActive.Visible = true;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
            }
        }

        /// <summary>
        /// "-1" in idScalesEdit marks a new plan, while the edit command stores the row's
        /// CommandArgument. Both then register the startup script that calls showPanel on the
        /// client.
        /// </summary>
        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            idScalesEdit = "-1";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
        }

        protected void ImageEditProfile_Command(object sender, CommandEventArgs e)
        {
            idScalesEdit = e.CommandArgument.ToString();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
        }

        /// <summary>
        /// Deletes a profile once the client confirms. confirm_value is comma-separated and only
        /// its last entry counts, so "x,y,&lt;Confirm text&gt;" deletes and anything else does
        /// nothing. CommandArgument is "id;name": the id goes to delProfile and the name goes into
        /// the audit text. A return of -1 means the plan is in use, and nothing is deleted or
        /// audited.
        /// </summary>
        protected void ImageDeletePlane_Command(object sender, CommandEventArgs e)
        {
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesUpdate))
                return;

            string confirmValue = Request.Form["confirm_value"];

            string[] args = confirmValue.Split(',');
            string[] args1 = e.CommandArgument.ToString().Split(';');

            try
            {
                if (args[args.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
                {
                    string idProfile = args1[0];
                    if (TimeTrackLogic.Logic.DbMethods.delProfile(idProfile) == -1)
                    {
                        ShowAlertBox(Resx.TheMonthlyWorkScheduleCannotBeEliminatedBecauseItIsBeingUsed, "Error", "");
                        return;
                    }
                    string delPT = string.Format(Shared.Rm_GetString("DeletedMonthlyScale", "PT"), args1[1]);
                    string delEN = string.Format(Shared.Rm_GetString("DeletedMonthlyScale", "EN"), args1[1]);
                    string delFR = string.Format(Shared.Rm_GetString("DeletedMonthlyScale", "FR"), args1[1]);
                    string delES = string.Format(Shared.Rm_GetString("DeletedMonthlyScale", "ES"), args1[1]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, delPT, delEN, delFR, delES, loggedIdUser, "Portal");
                    // The shared profile list in Parameters.AllAuxTab is reloaded for its own
                    // department list, and the grid is then rebuilt through LoadInitData.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles = TimeTrackLogic.Logic.DbMethods.getAllProfiles(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
                    LoadInitData();

                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error delete scale: " + args1[0], ex);
            }
        }

        /// <summary>
        /// Queries the profiles again and replaces the stored table, so changes made elsewhere show
        /// up.
        /// </summary>
        protected void ASPxButtonRefreshProfile_Click(object sender, EventArgs e)
        {
            LoadInitData();
        }
    }
}
