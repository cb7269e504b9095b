/*
 * Lists the machines of the task-management module in a DevExpress grid and lets the user create,
 * edit, delete, enable, disable and export them to Excel. Page_Load checks the session and the
 * licence first. On the first request it audits the visit and loads the machine table into
 * sessionDataTableMachines. Every later postback or callback rebinds the grid from that session
 * table instead of querying again. The row command handlers parse an "id;name" argument, call
 * deleteMachine, write a four-language audit entry and reload the table. ImageButtonXLS_Click
 * writes the session table to an .xlsx file under Downloads\Excel and opens it in a new browser
 * window.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using time.track.utils;
using time.track.logic;
using ClosedXML.Excel;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;

public class TaskManagement_MachinesList : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation prompt, refilled on every request by
    /// loadLanguageResources.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected Panel MainPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected ASPxButton ButtonNew;
    protected UpdatePanel UpdatePanel1;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic means the session holds no logged-in context, so the request
            // stops here and the current path is passed to the login redirect.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Called on every request and before the licence check, so the captions and the
            // warning text below are read after setLanguageFromSelect has run.
            loadLanguageResources();

            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First GET only: the page view is audited once, with the message built in Portuguese,
            // English, French and Spanish from the "ViewPage" format filled with "Search" + " " +
            // "Machines".
            if (!IsCallback && !IsPostBack)
            {
                string Name = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Machines", "PT"));
                string Name_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Machines", "EN"));
                string Name_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Machines", "FR"));
                string Name_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Machines", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                   Name, Name_en, Name_fr, Name_es, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();
            }

            // Postback events run after Page_Load, so the grid is bound here with the cached
            // table. Handlers that change data call LoadInitData afterwards to rebind with fresh
            // rows. If the session table is gone, the grid is left unbound.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableMachines != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableMachines;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the AccountID is left-aligned in a 20-character field before the
            // message, so "42" becomes "42" followed by 18 spaces. Otherwise the prefix is empty.
            // Any error, not only a lost session, ends in the login redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Page
        Label28.Text = Resx.Machines;
        ButtonNew.Text = Resx.New;

        // Every column is cast to GridViewDataTextColumn, so a column of any other type throws
        // InvalidCastException and sends Page_Load into its catch.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            GridViewDataTextColumn column = (GridViewDataTextColumn)ASPxGridView1.Columns[i];
            // This one column is matched by its markup caption rather than by Name, so changing
            // that caption text in the markup stops it from being localized.
            if (column.Caption.Equals("Ativar/Desativar"))
            {
                column.Caption = Resx.EnableDisable;
            }
            if (column.Name.Equals("name"))
            {
                column.Caption = Resx.Name;
            }
            if (column.Name.Equals("activeText"))
            {
                column.Caption = Resx.ActiveM;
            }
            if (column.Name.Equals("code"))
            {
                column.Caption = Resx.Code;
            }
            if (column.Name.Equals("nameDevice"))
            {
                column.Caption = Resx.Abbreviation;
            }
            if (column.Name.Equals("price"))
            {
                column.Caption = Resx.Price;
            }
            if (column.Name.Equals("edit"))
            {
                column.Caption = Resx.Edit;
            }
            if (column.Name.Equals("delete"))
            {
                column.Caption = Resx.Delete;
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

    private void LoadInitData()
    {
        // The fresh table is kept in session so postbacks can rebind without another database
        // call.
        sessionDataTableMachines = TimeTrackLogic.Logic.DbMethods.getAllMachines();
        // activeText is a display column derived from active. The string "1" shows Resx.Yes, and
        // any other value, including DBNull, shows Resx.No.
        sessionDataTableMachines.Columns.Add("activeText", typeof(string));
        for (int i = 0; i < sessionDataTableMachines.Rows.Count; i++)
        {
            if (sessionDataTableMachines.Rows[i]["active"].ToString() == "1")
            {
                sessionDataTableMachines.Rows[i]["activeText"] = Resx.Yes;
            }
            else
            {
                sessionDataTableMachines.Rows[i]["activeText"] = Resx.No;
            }
        }
        ASPxGridView1.DataSource = sessionDataTableMachines;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/TaskManagement/MachinesDetails.aspx");
    }

    protected void ImageMachinesList_Command(object sender, CommandEventArgs e)
    {
        string idMachines = e.CommandArgument.ToString();
        // The CommandArgument is the machine id, appended unencoded to the details page query
        // string.
        Response.Redirect("~/TaskManagement/MachinesDetails.aspx?idMachines=" + idMachines);
    }

    protected void ImageDelete_Command(object sender, CommandEventArgs e)
    {
        // Only the last comma-separated value of the confirm_value form field is compared with
        // Resx.Confirm. Any other answer leaves the machine untouched and shows nothing. This read
        // and the split below sit outside the try, and the split supplies the id that the catch
        // logs.
        string[] confirm_value = Request.Form["confirm_value"].Split(',');
        string[] ids = e.CommandArgument.ToString().Split(';');
        try
        {
            if (confirm_value[confirm_value.Length - 1] == Resx.Confirm)
            {
                // The argument is "id;name". A value without ';' makes arg[1] throw, which the
                // catch logs.
                string[] arg = e.CommandArgument.ToString().Split(';');
                string idMachines = arg[0];
                string name = arg[1];

                string Name = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "PT") + " {0}", name);
                string Name_en = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "EN") + " {0}", name);
                string Name_fr = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "FR") + " {0}", name);
                string Name_es = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "ES") + " {0}", name);

                // The audit is written before deleteMachine runs, so it is recorded even when the
                // delete then fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete,
                   Name, Name_en, Name_fr, Name_es, loggedIdUser, "Portal");

                // Only a return of 0 counts as success here. Any other result shows an error
                // alert, and the grid keeps its current rows.
                int x = TimeTrackLogic.Logic.DbMethods.deleteMachine(idMachines, 0);
                if (x == 0)
                {
                    ShowAlertBox(Resx.MachineDeletedSuccessfully, "Success", "");
                    LoadInitData();
                }
                else
                {
                    ShowAlertBox(Resx.ErrorDeletingTask, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete task: " + ids[0], ex);
        }
    }

    protected void ImageButtonEnable_Command(object sender, CommandEventArgs e)
    {
        string[] arg = e.CommandArgument.ToString().Split(';');
        string idMachine = arg[0];
        string name = arg[1];
        try
        {
            // Passes 1 as the second argument. Any non-negative result counts as success: the
            // table is reloaded and the change is audited with the "ActiveF" suffix. Negative
            // results are only logged with the returned code.
            int x = TimeTrackLogic.Logic.DbMethods.deleteMachine(idMachine, 1);
            if (x >= 0)
            {
                LoadInitData();

                // The pattern gives "<Machine> <name> <ActiveF>" in each language, using arg[1],
                // which holds the same value as name.
                string Name = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "PT") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("ActiveF", "PT"));
                string Name_en = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "EN") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("ActiveF", "EN"));
                string Name_fr = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "FR") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("ActiveF", "FR"));
                string Name_es = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "ES") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("ActiveF", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate,
                   Name, Name_en, Name_fr, Name_es, loggedIdUser, "Portal");
            }
            else
            {
                time.track.utils.Shared.Log.Error("Error enable Machine " + x.ToString());
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error enable Machine: " + name, ex);
        }
    }

    protected void ImageButtonDisable_Command(object sender, CommandEventArgs e)
    {
        string[] arg = e.CommandArgument.ToString().Split(';');
        string idMachine = arg[0];
        string name = arg[1];
        try
        {
            // Same call as enable but with 0 instead of 1. Non-negative results reload the table
            // and audit with "DisableF"; negative ones are only logged.
            int x = TimeTrackLogic.Logic.DbMethods.deleteMachine(idMachine, 0);
            if (x >= 0)
            {
                LoadInitData();

                string Name = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "PT") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("DisableF", "PT"));
                string Name_en = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "EN") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("DisableF", "EN"));
                string Name_fr = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "FR") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("DisableF", "FR"));
                string Name_es = string.Format(time.track.logic.Shared.Rm_GetString("Machine", "ES") + " {0} {1}", arg[1], time.track.logic.Shared.Rm_GetString("DisableF", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate,
                   Name, Name_en, Name_fr, Name_es, loggedIdUser, "Portal");
            }
            else
            {
                time.track.utils.Shared.Log.Error("Error disable Machine " + x.ToString());
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error disable Machine: " + name, ex);
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Header, footer and group rows have no cell templates, so only data rows are processed.
        if (e.RowType != GridViewRowType.Data)
            return;

        Image imageActivityEnable = (Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        Image imageActivityDisable = (Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");

        // Both icons start hidden and exactly one is shown, so a row never displays both states.
        imageActivityEnable.Visible = false;
        imageActivityDisable.Visible = false;

        // The (int) unbox needs the active column to hold an Int32; a long, decimal or string
        // value throws InvalidCastException. Only 1 shows ImageEnable, and every other value shows
        // ImageDisable.
        if ((int)ASPxGridView1.GetRowValues(e.VisibleIndex, "active") == 1)
        {
            imageActivityEnable.Visible = true;
        }
        else
        {
            imageActivityDisable.Visible = true;
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Exports the rows last cached in session, not a new query. With no table or no rows,
            // the click does nothing and shows no message.
            if (sessionDataTableMachines != null && sessionDataTableMachines.Rows.Count > 0)
            {
                string MapPath = Server.MapPath("~");
                // MapPath may lack a trailing backslash. Adding it keeps "Downloads\Excel" from
                // being joined onto the last folder name.
                if (!MapPath.EndsWith("\\")) MapPath += "\\";

                string Path = MapPath + "Downloads\\Excel";

                // The name follows "<Machines>_yyyy-MM-dd_HHmmss.xlsx", so names are unique only
                // to the second, and two exports in the same second write to the same file.
                var fileName = Path + "\\" + Resx.Machines + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
                    // Headers come from the localized column names, so the sheet uses the user's
                    // language. All values are written as text.
                    DataTable dt = new DataTable();

                    DataColumn dc00 = new DataColumn(Resx.ActiveM, typeof(string));
                    DataColumn dc01 = new DataColumn(Resx.Code, typeof(string));
                    DataColumn dc02 = new DataColumn(Resx.Name, typeof(string));
                    DataColumn dc03 = new DataColumn(Resx.Abbreviation, typeof(string));
                    DataColumn dc04 = new DataColumn(Resx.Price, typeof(string));

                    dt.Columns.Add(dc00);
                    dt.Columns.Add(dc01);
                    dt.Columns.Add(dc02);
                    dt.Columns.Add(dc03);
                    dt.Columns.Add(dc04);

                    for (int i = 0; i < sessionDataTableMachines.Rows.Count; i++)
                    {
                        string active = "";
                        // Any value other than the string "0", including an empty one, exports as
                        // Yes, while the grid shows Yes only for "1".
                        if (sessionDataTableMachines.Rows[i]["active"].ToString() == "0")
                        {
                            active = Resx.No;
                        }
                        else {
                            active = Resx.Yes;
                        }

                        dt.Rows.Add(
                            active,
                            sessionDataTableMachines.Rows[i]["code"].ToString(),
                            sessionDataTableMachines.Rows[i]["name"].ToString(),
                            sessionDataTableMachines.Rows[i]["nameDevice"].ToString(),
                            sessionDataTableMachines.Rows[i]["price"].ToString());
                    }

                    // ClosedXML builds the worksheet from the DataTable, with the column names as
                    // the header row. It is the only sheet, which is why Worksheet(1) is used
                    // below.
                    wb.Worksheets.Add(dt, Resx.Machines);

                    //Resizing columns
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(fileName);

                    FileInfo filePath = new FileInfo(fileName);
                    // The browser opens the file through PortalUrl + "Downloads/Excel/", so that
                    // folder must be reachable under the portal URL. The registered script runs in
                    // the client once this response is loaded.
                    if (filePath.Exists)
                    {
                        string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + filePath.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }

                }
            }

        }
        catch (Exception ex)
        {
            // Any failure is only logged, with an empty message, and the user sees no alert.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
}
