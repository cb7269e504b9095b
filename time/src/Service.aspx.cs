/*
 * Lists configured services in a DevExpress grid with translated captions, and lets the user
 * create, edit, delete or export them to Excel. Page_Load checks for a TimeTrackLogic instance,
 * sets every text through loadLanguageResources and checks that the installation is cloud or
 * licensed for the service module. On the first request it then audits the view and calls
 * LoadInitData. LoadInitData turns flag values and day digits in dtService into display text.
 * Postbacks rebind from that table, and the delete handler reloads it only after a successful
 * delete. Any exception in Page_Load is logged and ends in a redirect to login.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using SystemWindowsForms = System.Windows.Forms;
using Shared = time.track.utils.Shared;

public partial class Configurations_Service : BasePage
{
    /// <summary>
    /// Texts for the delete confirmation, reset on every request by loadLanguageResources.
    /// </summary>
    public string delete, yes, no;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Nothing below can run without TimeTrackLogic, so the user is sent to login with the
            // current local path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            loadLanguageResources();

            // Cloud installations skip the licence check. Others need ModuleService in fLicence,
            // or an alert sends the user to HomeUrl.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleService)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                // The audited text is ViewPage formatted with "Consult" followed by the
                // lower-cased "Services" word, built once per language.
                string resourceMsg = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Consult", "PT") + " " + time.track.logic.Shared.Rm_GetString("Services", "PT").ToLower());
                string resourceMsgEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Consult", "EN") + " " + time.track.logic.Shared.Rm_GetString("Services", "EN").ToLower());
                string resourceMsgFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Consult", "FR") + " " + time.track.logic.Shared.Rm_GetString("Services", "FR").ToLower());
                string resourceMsgES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Consult", "ES") + " " + time.track.logic.Shared.Rm_GetString("Services", "ES").ToLower());
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, resourceMsg, resourceMsgEN, resourceMsgFR, resourceMsgES, this.loggedIdUser, "Portal");
                
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // Callbacks and postbacks rebind from the table loaded earlier. A null dtService
            // leaves the grid unbound.
            if (IsCallback || IsPostBack)
            {
                if (dtService != null)
                {
                    ASPxGridView1.DataSource = dtService;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // With UseCloud the log line starts with AccountID left-aligned in 20 characters, so
            // an account "A1" gives "A1" plus 18 spaces. Any failure, not only a missing session,
            // ends in the login redirect.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? $"{AccountID,-20}" : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.Service;
        ButtonNew.Text = Resx.New;
        
        // Captions are matched by each column's Name, and every column is cast to
        // GridViewDataTextColumn. The edit and delete columns are also made visible on each
        // request.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("time"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Hour;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("date"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Date;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("activeText"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.ActiveF;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("repeatText"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Repeat;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("daysToRepeat"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.DaysToRepeat;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberDaysBack"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.DaysProcessing;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("repeatTimeText"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.RepeatX;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("timeToRepeat"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.RepeatTime;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("repeatDuration"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.RepeatDuration;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Edit;
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = true;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Delete;
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = true;
            }
        }
        // The pager, group panel, empty-row and loading texts also follow the selected language.
        // Summary.Text is assigned twice, and the later Page02Services value is the one that
        // stays.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Services;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Services;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        // These three strings feed the delete confirmation and follow the same language as the
        // captions.
        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Loads every service and adds three display columns. The raw active, repeat and repeatTime
    /// values stay in the table beside them.
    /// </summary>
    private void LoadInitData()
    {
        dtService = TimeTrackLogic.Logic.DbMethods.getAllService();

        dtService.Columns.Add("activeText", typeof(string));
        dtService.Columns.Add("repeatText", typeof(string));
        dtService.Columns.Add("repeatTimeText", typeof(string));

        for (int i = 0; i < dtService.Rows.Count; i++)
        {
            // daysToRepeat holds day digits from 1 (Sunday) to 7 (Saturday), and each digit is
            // replaced by its localized name. For example, "2 4" becomes the Monday and Wednesday
            // names with the space kept.
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("1", Resx.Sunday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("2", Resx.Monday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("3", Resx.Tuesday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("4", Resx.Wednesday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("5", Resx.Thursday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("6", Resx.Friday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("7", Resx.Saturday);

            // active and repeat count as on only when their text is exactly "1". The display words
            // are fixed Portuguese strings, not taken from Resx.
            if (dtService.Rows[i]["active"].ToString() == "1")
                dtService.Rows[i]["activeText"] = "Sim";
            else
                dtService.Rows[i]["activeText"] = "Não";

            if (dtService.Rows[i]["repeat"].ToString() == "1")
            {
                dtService.Rows[i]["repeatText"] = "Sim";
            }
            else
            {
                dtService.Rows[i]["repeatText"] = "Não";
                // When repeat is off, the day list is blanked so neither the grid nor the export
                // shows days.
                dtService.Rows[i]["daysToRepeat"] = "";
            }
            // repeatTime goes through Convert.ToBoolean instead. A bool, "True"/"False" text or a
            // number converts, with nonzero as true, but text such as "1" or a DBNull throws.
            if (Convert.ToBoolean(dtService.Rows[i]["repeatTime"]))
            {
                dtService.Rows[i]["repeatTimeText"] = "Sim";
            }
            else
            {
                dtService.Rows[i]["repeatTimeText"] = "Não";
            }
        }

        // The grid binds the same table that dtService holds, so the display columns are what
        // later postbacks and the export see.
        ASPxGridView1.DataSource = dtService;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/AddService.aspx");
    }

    /// <summary>
    /// CommandArgument carries the service id, which is sent to the edit page as idService.
    /// </summary>
    protected void ImageEditBreakType_Command(object sender, CommandEventArgs e)
    {
        String args = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddService.aspx?idService=" + args);
    }

    /// <summary>
    /// The argument is split on ';': args[0] is the id to delete and args[1] is the name used in
    /// the audit and log texts.
    /// </summary>
    protected void ImageDeleteDepartment_Command(object sender, CommandEventArgs e)
    {
        String[] args = e.CommandArgument.ToString().Split(';');
        try
        {
	        // The audit is written before the delete, so it is recorded even when the delete then
	        // fails.
	        string resourceMsg = string.Format(time.track.logic.Shared.Rm_GetString("Service", "PT") + " {0}", args[1]);
            string resourceMsgEn = string.Format(time.track.logic.Shared.Rm_GetString("Service", "EN") + " {0}", args[1]);
            string resourceMsgFr = string.Format(time.track.logic.Shared.Rm_GetString("Service", "FR") + " {0}", args[1]);
            string resourceMsgEs = string.Format(time.track.logic.Shared.Rm_GetString("Service", "ES") + " {0}", args[1]);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, resourceMsg, resourceMsgEn, resourceMsgFr, resourceMsgEs, loggedIdUser, "Portal");

            // A deleteService result of zero or more counts as success, shows the success alert
            // and reloads the grid. A negative result or an exception shows the error alert and
            // leaves the grid as it was.
            if (TimeTrackLogic.Logic.DbMethods.deleteService(args[0]) >= 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.SuccessfullyDeleteService, "Success", "");
                this.LoadInitData();
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeleteService, "Error", "");
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete service: " + args[1], ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeleteService, "Error", "");
        }
    }

    #region Export Gridview Methods

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // A null or empty table produces no file and no message.
            if (dtService != null && dtService.Rows.Count > 0)
            {
                string relativeParent = this.Server.MapPath("~");
                if (!relativeParent.EndsWith(@"\")) relativeParent += @"\";
                string relativePath = relativeParent + @"Downloads\Excel";

                // The name is the localized Service title plus a yyyy-MM-dd_HHmmss stamp, so two
                // exports in the same second share one file name.
                string fileName = relativePath + "\\" + Resx.Service + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx"; 

                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
                // Headers match the grid captions. Rows copy the display columns, so the sheet
                // shows localized day names and the Sim/Não words rather than raw flags.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Hour, typeof(string));
                dt.Columns.Add(Resx.Date, typeof(string));
                dt.Columns.Add(Resx.ActiveF, typeof(string));
                dt.Columns.Add(Resx.Repeat, typeof(string));
                dt.Columns.Add(Resx.DaysToRepeat, typeof(string));
                dt.Columns.Add(Resx.DaysProcessing, typeof(string));
                dt.Columns.Add(Resx.RepeatX, typeof(string));
                dt.Columns.Add(Resx.RepeatTime, typeof(string));
                dt.Columns.Add(Resx.RepeatDuration, typeof(string));

                for (int i = 0; i < dtService.Rows.Count; i++)
                {
                    dt.Rows.Add(
                       dtService.Rows[i]["name"].ToString(),
                       dtService.Rows[i]["time"].ToString(),
                       dtService.Rows[i]["date"].ToString(),
                       dtService.Rows[i]["activeText"].ToString(),
                       dtService.Rows[i]["repeatText"].ToString(),
                       dtService.Rows[i]["daysToRepeat"].ToString(),
                       dtService.Rows[i]["numberDaysBack"].ToString(),
                       dtService.Rows[i]["repeatTimeText"].ToString(),
                       dtService.Rows[i]["timeToRepeat"].ToString(),
                       dtService.Rows[i]["repeatDuration"].ToString()
                              );
                }

                wb.Worksheets.Add(dt, Resx.Service);

                // Worksheet(1) is the sheet just added, because the workbook started empty.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName); 
                }

                // The new window opens only if the file was written. Its URL joins PortalUrl with
                // Downloads/Excel/ and the file name.
                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(),
                        "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Export failures are only logged, and the user sees no message.
            Shared.Log.Error("", ex);
        }
    }
    #endregion
}
