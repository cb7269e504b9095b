/*
 * Lists the skills ("competencies") in a DevExpress grid, with links to create, edit and delete
 * entries and an Excel export of the names. Page_Load checks for a live session and the view
 * right, and localizes the page and its grid on every request. On the first request it writes an
 * audit entry and loads the skills into sessionDataTableCostCenter8. Later postbacks and callbacks
 * rebind the grid from that field, and the delete and export handlers also read it.
 * SkillsDetails.aspx handles editing.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.logic.Shared;

namespace TimeTrackPortal.AuxiliaryTables
{
    public partial class AuxiliaryTables_Skills : BasePage
    {
        /// <summary>
        /// Localized texts for the delete confirmation, set by loadLanguageResources on every load;
        /// they are public, so code outside the class can read them.
        /// </summary>
        public string delete;
        public string yes;
        public string no;

        protected void Page_Load(object sender, EventArgs e)
       {
            try
            {
                // A null TimeTrackLogic means there is no usable session, so the user goes to the
                // login page with the current path.
                if (TimeTrackLogic == null)
                {
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }

                // Sets the language and localizes the captions on every request, postbacks
                // included, and hides the edit and delete columns from users who lack those
                // rights.
                loadLanguageResources();

                // Without the view right, the alert sends the user to HomeUrl and nothing is
                // loaded or bound.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkills))
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsCreate))
                {
                    ButtonNew.Visible = false;
                }

                // The audit entry, the access log and the data load happen only on the first
                // request, so paging or commands don't repeat them.
                if (!IsCallback && !IsPostBack)
                {
                    // Each description puts the Search and Competencies texts, joined by a space,
                    // into the {0} of the ViewPage format, once for each of the four languages the
                    // audit stores.
                    string descPT = string.Format(Rm_GetString("ViewPage", "PT"), (Rm_GetString("Search", "PT") + " " + Rm_GetString("Competencies", "PT")));
                    string descEN = string.Format(Rm_GetString("ViewPage", "EN"), (Rm_GetString("Search", "EN") + " " + Rm_GetString("Competencies", "EN")));
                    string descFR = string.Format(Rm_GetString("ViewPage", "FR"), (Rm_GetString("Search", "FR") + " " + Rm_GetString("Competencies", "FR")));
                    string descES = string.Format(Rm_GetString("ViewPage", "ES"), (Rm_GetString("Search", "ES") + " " + Rm_GetString("Competencies", "ES")));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                    LoadInitData();
                }
                // The grid needs its data source again on each postback and callback to page, sort
                // or fire row commands; if the stored table is null, the grid is not rebound.
                if (IsCallback || IsPostBack)
                {
                    if (sessionDataTableCostCenter8 != null)
                    {
                        ASPxGridView1.DataSource = sessionDataTableCostCenter8;
                        ASPxGridView1.DataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                // In cloud mode the message is prefixed with AccountID left-aligned to 20
                // characters, so an account "7" gives "7" plus 19 spaces; any error then sends the
                // user to the login page.
                time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
        }

        /// <summary>
        /// Columns are matched by their Name ("name", "edit", "delete"), not by position, so
        /// reordering them in the markup still works.
        /// </summary>
        private void loadLanguageResources()
        {
           setLanguageFromSelect();
            
            Label28.Text = Resx.Competencies;
            ButtonNew.Text = Resx.New;

            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                // Every column is cast to GridViewDataTextColumn; a column of another type throws
                // here, and Page_Load catches that and redirects to login.
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Edit;

                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsUpdate))
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Delete;

                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsDelete))
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
            }

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;

            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            delete = Resx.DeleteQuestion;
            yes = Resx.Confirm;
            no = Resx.Cancel;
        }

        /// <summary>
        /// The session table is replaced whenever the query returns a table, so an empty result
        /// clears any earlier session data and binds an empty grid.
        /// </summary>
        private void LoadInitData()
        {
            // When the query returns null, neither the stored table nor the grid changes.
            DataTable dtCost = DbMethods.getAllSkills();
            if (dtCost != null)
            {
                sessionDataTableCostCenter8 = dtCost;
                ASPxGridView1.DataSource = sessionDataTableCostCenter8;
                ASPxGridView1.DataBind();
            }
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            this.Page.Response.Redirect("~/AuxiliaryTables/SkillsDetails.aspx");
        }
        
        /// <summary>
        /// The CommandArgument is used as the skill id and passed as idSkill, which puts
        /// SkillsDetails into edit mode.
        /// </summary>
        protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
        {
            string custId = e.CommandArgument.ToString();
            Response.Redirect("~/AuxiliaryTables/SkillsDetails.aspx?idSkill=" + custId);
        }

        /// <summary>
        /// Deletes a skill only when the client-side confirmation ended with the Confirm text, then
        /// refreshes the shared cache and the grid.
        /// </summary>
        protected void ImageDeleteSkills_Command(object sender, CommandEventArgs e)
        {
            // confirm_value is read as a comma-separated list, and only its last entry counts;
            // "Cancel,Confirm" means the latest answer was Confirm.
            string[] confirmValue = Request.Form["confirm_value"].Split(',');
            // The argument is expected as "id;name"; "12;Welding" gives id "12" for the delete and
            // "Welding" for the audit and messages.
            string[] commandValue = e.CommandArgument.ToString().Split(';');

            try
            {
                // Any other answer leaves the handler without a message or a change.
                if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
                {
                    string descPT = string.Format(Rm_GetString("Competence", "PT") + " {0}", commandValue[1]);
                    string descEN = string.Format(Rm_GetString("Competence", "EN") + " {0}", commandValue[1]);
                    string descFR = string.Format(Rm_GetString("Competence", "FR") + " {0}", commandValue[1]);
                    string descES = string.Format(Rm_GetString("Competence", "ES") + " {0}", commandValue[1]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                    // delSkills returns 0 on success; any other value shows the "not deleted"
                    // alert with the skill name.
                    if (DbMethods.delSkills(commandValue[0]) == 0)
                    {
                        // Refreshes the shared skills cache that SkillsDetails uses for its
                        // duplicate-name check; the grid is then reloaded with a second query.
                        Parameters.AllAuxTab.Skills = DbMethods.getAllSkills();
                        ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");
                        DataTable dtSkills = DbMethods.getAllSkills();
                        if (dtSkills != null)
                        {
                            sessionDataTableCostCenter8 = dtSkills;
                            ASPxGridView1.DataSource = sessionDataTableCostCenter8;
                            ASPxGridView1.DataBind();
                        }
                    }
                    else
                    {
                        ShowAlertBox(Resx.Competence + " " + commandValue[1] + " " + Resx.NotBeenDeleted, "Error", "");
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error delete cost center: " + commandValue[0], ex);
                // A command argument without ';' has a single element, so the message falls back
                // to that first value.
                ShowAlertBox(Resx.Competence + " " + (commandValue.Length > 1 ? commandValue[1] : commandValue[0]) + " " + Resx.NotBeenDeleted, "Error", "");
            }
        }

        /// <summary>
        /// Exports the names of the loaded skills to an .xlsx file under Downloads\Excel in the
        /// site root, then opens it in a new browser window.
        /// </summary>
        protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // With no stored table, or an empty one, the click does nothing.
                if (sessionDataTableCostCenter8 != null && sessionDataTableCostCenter8.Rows.Count > 0)
                {
                    string directory = Server.MapPath("~");

                    // Adds a trailing backslash so the folder name joins the mapped root
                    // correctly.
                    if (!directory.EndsWith("\\"))
                    {
                        directory += "\\";
                    }

                    string dirDownloadsFile = directory + "Downloads\\Excel";
                    // The name joins the localized Competencies text with a timestamp down to the
                    // second, so exports made in different seconds get different names.
                    string fileName = dirDownloadsFile + "\\" + Resx.Competencies + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                    time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                    using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                    {

                    // Only the "name" column is copied, under a localized header, so the sheet has
                    // a single column.
                    DataTable dt = new DataTable();

                    dt.Columns.Add(Resx.Name, typeof(System.String));

                    for (int i = 0; i < sessionDataTableCostCenter8.Rows.Count; i++)
                    {
                        dt.Rows.Add(sessionDataTableCostCenter8.Rows[i]["name"].ToString());
                    }

                    wb.Worksheets.Add(dt, Resx.Competencies);
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(fileName);
                    }

                    // The browser is only pointed at the file if it exists after SaveAs.
                    System.IO.FileInfo criarArquivo = new System.IO.FileInfo(fileName);
                    if (criarArquivo.Exists)
                    {
                        // The link is PortalUrl plus the relative folder, so PortalUrl must end
                        // with a separator and serve the same Downloads folder.
                        string strurlDownload = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + criarArquivo.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + strurlDownload + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message and no window opens.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
