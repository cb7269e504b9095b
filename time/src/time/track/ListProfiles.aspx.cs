/*
 * Lists the role profiles in a grid and lets the user edit, copy, create or export them. On the
 * first request that is neither a callback nor a postback, Page_Load checks the session,
 * translates the captions, loads the roles into the grid and writes a view audit in four
 * languages. The edit and copy commands and the new button only redirect to the profile page,
 * passing the row id as idRoles or idCopy, or no id for a new profile. The Excel export reuses the
 * loaded roles table, reloading it when the field is empty. It writes a workbook into the site's
 * Downloads\Excel folder and opens that file in a new browser window through a startup script.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public partial class ListProfile : BasePage
    {
        /// <summary>
        /// Holds the roles table for the current request only; the page object is new on each
        /// request, so postback handlers find it null until LoadListProfiles runs again.
        /// </summary>
        private DataTable _listProfiles;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a logic object in the session the user is sent to the login page with the
            // current path, and the rest of the load is skipped.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions, grid data and the audit entry are set up only on the first plain request,
            // not on callbacks or postbacks.
            if (!IsCallback && !IsPostBack)
            {
                LoadSettingsResx();
                LoadListProfiles();

                string auditResxPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Profiles", "PT"));
                string auditResxEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Profiles", "EN"));
                string auditResxFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Profiles", "FR"));
                string auditResxES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Profiles", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditResxPT, auditResxEN, auditResxFR, auditResxES, loggedIdUser, "Portal");
            }
        }

        private void LoadSettingsResx()
        {
            setLanguageFromSelect();
            ButtonNew.Text = Resx.New;
            Label28.Text = Resx.Profiles;

            foreach (GridViewDataColumn c in GridViewEditService.Columns)
            {
                // Captions are matched against the literal texts set in the markup, so a caption
                // changed in the markup is no longer translated.
                if (c.Caption.ToString().Equals("Nome")) c.Caption = Resx.Name;
                else if (c.Caption.ToString().Equals("Descrição")) c.Caption = Resx.Description;
                else if (c.Caption.ToString().Equals("Editar")) c.Caption = Resx.Edit;
                else if (c.Caption.ToString().Equals("Apagar")) c.Caption = Resx.Delete;
                else if (c.Caption.ToString().Equals("Copiar")) c.Caption = Resx.Copy;
            }


        }

        protected void ButtonNew_Click1(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/Profile.aspx");
        }

        private void LoadListProfiles()
        {
            _listProfiles = TimeTrackLogic.Logic.DbMethods.getAllRoles();
            // A null or empty result leaves the grid unbound.
            if (_listProfiles  != null && _listProfiles.Rows.Count > 0)
            {
                // Removes the row with this fixed role id, if present, so it is neither listed nor
                // exported; only the first match is removed.
                DataRow[] drr1 = _listProfiles.Select("idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d'");
                if (drr1.Length != 0)
                {
                    _listProfiles.Rows.Remove(drr1[0]);
                }
                
                GridViewEditService.DataSource = _listProfiles;
                // The key field ties each grid row to its idRoles value.
                GridViewEditService.KeyFieldName = "idRoles";
                GridViewEditService.DataBind();
            }
        }

        protected void ImageEditProfile_Command(object sender, CommandEventArgs e)
        {
            // The command argument may carry several values separated by semicolons; only the
            // first is taken as the id, so "abc;1" gives "abc".
            string idProfile = e.CommandArgument.ToString().Split(';')[0];
            Response.Redirect("~/Users/Profile.aspx?idRoles=" + idProfile);
        }

        protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // On a postback the field is empty, so the roles are loaded again, which also
                // rebinds the grid.
                if (_listProfiles == null) LoadListProfiles();

                if (_listProfiles != null && _listProfiles.Rows.Count > 0)
                {
                    string path = Server.MapPath("~");
                    // Adding a missing trailing backslash keeps the folder name from being joined
                    // straight onto the root path.
                    if (!path.EndsWith(@"\")) path = path + @"\";

                    string pathFolderDownload = path + "Downloads" + @"\" + "Excel";
                    // The timestamp down to seconds and a unique suffix keep exports distinct,
                    // e.g. Profiles_2024-05-01_134502_<guid>.xlsx.
                    string fileName = pathFolderDownload + @"\" + Resx.Profiles + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";

                    utils.Shared.Log.Debug("FileName: " + fileName);

                    // The using block disposes the workbook once it has been saved, before the
                    // file is checked.
                    using (XLWorkbook wb = new XLWorkbook())
                    {

                    // A separate table carries only the name and description columns, with headers
                    // in the current language.
                    DataTable dataTable = new DataTable();

                    dataTable.Columns.Add(Resx.Name, typeof(string));
                    dataTable.Columns.Add(Resx.Description, typeof(string));

                    for (int i = 0; i < _listProfiles.Rows.Count; i++)
                    {
                        DataRow rowMatch = _listProfiles.Rows[i];
                        dataTable.Rows.Add(
                            rowMatch["name"].ToString(), 
                            rowMatch["description"].ToString());
                    }
                    wb.Worksheets.Add(dataTable, Resx.Profiles);
                    // Worksheet 1 is the sheet just added, since the workbook starts empty; its
                    // columns are widened to fit their contents.
                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(fileName);
                    }

                    // The link is opened only when the saved file is found on disk.
                    var file = new FileInfo(fileName);
                    if (file.Exists)
                    {
                        // The URL path mirrors the Downloads/Excel folder under the site root
                        // where the file was saved.
                        string link = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + link + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Export failures are logged and the user gets an error alert.
                utils.Shared.Log.Error("", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }

        }

        protected void ImageButtonCopy_Command(object sender, CommandEventArgs e)
        {
            string idProfile = e.CommandArgument.ToString().Split(';')[0];
            // Copying sends the source id in the idCopy parameter rather than idRoles.
            Response.Redirect("~/Users/Profile.aspx?idCopy=" + idProfile);
        }
    }
}
