/*
 * Lists sectors in a grid with an active flag, lets the user enable or disable them, opens the
 * details page for new or existing sectors and exports the list to Excel. LoadInitData loads every
 * sector into dtSectors, adds a display column, records lastNumber and binds the grid. It runs on
 * the first load and after each successful enable or disable. Postbacks and callbacks rebind the
 * grid from dtSectors as it stands. ASPxGridView1_HtmlRowCreated picks the state image for each
 * row, and the export reads dtSectors directly.
 */
using DevExpress.Data.Filtering;
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class TaskManagement_Sectors : BasePage
{
    /// <summary>
    /// Localized delete-confirmation and button texts, set on every request by
    /// loadLanguageResources.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // With no session the user is sent to login with the current path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();


            // Verificar se tem modulo
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                string s_pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Sectors", "PT"));
                string s_en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Sectors", "EN"));
                string s_fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Sectors", "FR"));
                string s_es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Sectors", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, s_pt, s_en, s_fr, s_es, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);


                LoadInitData();
            }


            // Rebinds only on postbacks and callbacks, because the first load already binds inside
            // LoadInitData; a null dtSectors leaves the grid unbound.
            if (IsCallback || IsPostBack)
            {
                if (dtSectors != null)
                {
                    ASPxGridView1.DataSource = dtSectors;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception exc)
        {
            // In cloud mode the message is prefixed with the account id, left-aligned in 20
            // characters; any error sends the user to login.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + exc.Message, exc);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Sectors;

        ButtonNew.Text = Resx.New;


        // Every grid column is cast to GridViewDataTextColumn, so each must be of that type or the
        // cast throws. The enable/disable column is matched by its Portuguese caption and the
        // others by Name.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption.Equals("Ativar/Desativar"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.EnableDisable;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Number;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("active"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ActiveM;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
            }

        }

        // Pager, grouping, loading and empty-grid texts are localized as well.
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


    private void LoadInitData()
    {
        // The loaded table gets an activeText column: the fixed text "Sim" when active prints as
        // "True", and "Não" otherwise, including null values.
        dtSectors = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
        dtSectors.Columns.Add("activeText", typeof(string));

        for (int i = 0; i < dtSectors.Rows.Count; i++)
        {
            if (dtSectors.Rows[i]["active"].ToString() == "True")
            {
                dtSectors.Rows[i]["activeText"] = "Sim";
            }
            else
            {
                dtSectors.Rows[i]["activeText"] = "Não";
            }
        }

        // lastNumber is the number in the last returned row, not the largest one. Numbers 1, 7, 3
        // in that order give 3, and no rows give 0.
        lastNumber = dtSectors.Rows.Count > 0 ? Convert.ToInt32(dtSectors.Rows[dtSectors.Rows.Count - 1]["number"]) : 0;

        ASPxGridView1.DataSource = dtSectors;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // A new sector opens the details page without an id.
        this.Page.Response.Redirect("~/TaskManagement/SectorsDetails.aspx");
    }


    protected void ImageMachinesList_Command(object sender, CommandEventArgs e)
    {
        string idSectors = e.CommandArgument.ToString();
        // For an existing sector, the id goes in the idSectors query string.
        Response.Redirect("~/TaskManagement/SectorsDetails.aspx?idSectors=" + idSectors);
    }

    protected void ImageButtonEnable_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument holds "id;name" and must contain at least one ';', since arguments[1] is
        // read before the try block; only the text up to the next ';' becomes the name.
        string[] arguments = e.CommandArgument.ToString().Split(';');
        string id = arguments[0];
        string name = arguments[1];

        try
        {
            // A negative return is logged as a failure; zero or more reloads the grid and writes
            // an update audit.
            int rtnUpd = TimeTrackLogic.Logic.DbMethods.UpdateSectorsActiveState(id, true);

            if (rtnUpd >= 0)
            {
                LoadInitData();

                //  Auditoria
                string s_pt = String.Format(time.track.logic.Shared.Rm_GetString("Sector", "PT") + " {0} {1}", arguments[1], time.track.logic.Shared.Rm_GetString("ActiveM", "PT"));
                string s_en = String.Format(time.track.logic.Shared.Rm_GetString("Sector", "EN") + " {0} {1}", arguments[1], time.track.logic.Shared.Rm_GetString("ActiveM", "EN"));
                string s_fr = String.Format(time.track.logic.Shared.Rm_GetString("Sector", "FR") + " {0} {1}", arguments[1], time.track.logic.Shared.Rm_GetString("ActiveM", "FR"));
                string s_es = String.Format(time.track.logic.Shared.Rm_GetString("Sector", "ES") + " {0} {1}", arguments[1], time.track.logic.Shared.Rm_GetString("ActiveM", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, s_pt, s_en, s_fr, s_es, loggedIdUser, "Portal");
            }
            else
            {
                Shared.Log.Error("Error enable Sector " + rtnUpd);
            }

        }
        catch (Exception exc)
        {
            Shared.Log.Error("Error enable Sector: " + name, exc);
        }
    }

    protected void ImageButtonDisable_Command(object sender, CommandEventArgs e)
    {
        string[] arguments = e.CommandArgument.ToString().Split(';');
        string id = arguments[0];
        string name = arguments[1];

        try
        {
            // Same flow as enabling, but with false. This audit is written as a delete-type entry
            // and carries only the label and the name.
            int rtnUpd = TimeTrackLogic.Logic.DbMethods.UpdateSectorsActiveState(id, false);

            if (rtnUpd >= 0)
            {
                LoadInitData();

                //  Auditoria
                string s_pt = String.Format(time.track.logic.Shared.Rm_GetString("Sectors", "PT") + " {0}", name);
                string s_en = String.Format(time.track.logic.Shared.Rm_GetString("Sectors", "EN") + " {0}", name);
                string s_fr = String.Format(time.track.logic.Shared.Rm_GetString("Sectors", "FR") + " {0}", name);
                string s_es = String.Format(time.track.logic.Shared.Rm_GetString("Sectors", "ES") + " {0}", name);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, s_pt, s_en, s_fr, s_es, loggedIdUser, "Portal");
            }
            else
            {
                Shared.Log.Error("Error disable Sector " + rtnUpd);
            }
        }
        catch (Exception exc)
        {
            Shared.Log.Error("Error disable Sector: " + name, exc);
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Only data rows carry the state images.
        if (e.RowType != GridViewRowType.Data)
            return;

        Image ImageEnable = (Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        Image ImageDisable = (Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");

        // Both images are hidden, then the one matching active is shown: true shows ImageEnable
        // and false shows ImageDisable. The cast to bool requires active to be non-null.
        ImageEnable.Visible = false;
        ImageDisable.Visible = false;
        if ((bool)ASPxGridView1.GetRowValues(e.VisibleIndex, new string[] { "active" }))
        {
            ImageEnable.Visible = true;
        }
        else
        {
            ImageDisable.Visible = true;
        }
    }


    /// <summary>
    /// Exports dtSectors as it is held, so the file follows the last load and not the grid's
    /// current sort or filter. With no rows nothing happens, and errors are only logged, with no
    /// alert.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtSectors != null && dtSectors.Rows.Count > 0)
            {
                string directory = Server.MapPath(@"~");
                if (!directory.EndsWith(@"\")) directory += @"\";
                string dir_to_create = directory + "Downloads" + @"\" + "Excel";
                string path = dir_to_create + @"\" + Resx.Sectors + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + path);

                using (XLWorkbook wb = new XLWorkbook())
                {

                DataTable dTable = new DataTable();
                dTable.Columns.Add(Resx.ActiveM, typeof(string));
                // The number column is typed int, so the sheet gets numeric values, while active
                // becomes the localized Yes or No.
                dTable.Columns.Add(Resx.Number, typeof(int));
                dTable.Columns.Add(Resx.Name, typeof(string));

                for (int row = 0; row < dtSectors.Rows.Count; row++)
                {
                    string isActive = "";
                    if (Convert.ToBoolean(dtSectors.Rows[row]["active"]))
                    {
                        isActive = Resx.Yes;
                    }
                    else
                    {
                        isActive = Resx.No;
                    }
                    dTable.Rows.Add(isActive, Convert.ToInt32(dtSectors.Rows[row]["number"]), dtSectors.Rows[row]["name"].ToString());
                }

                //Add DataTable in worksheet  
                wb.Worksheets.Add(dTable, Resx.Sectors);
                wb.Worksheet(1).Columns().AdjustToContents(); // ajustar tudo
                wb.SaveAs(path);
                }

                FileInfo Fil = new FileInfo(path);
                // The browser opens the file from PortalUrl + Downloads/Excel/, the folder written
                // under the site root.
                if (Fil.Exists)
                {
                    // Open newly generated file...
                    string url = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + Fil.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);
        }
    }
}
