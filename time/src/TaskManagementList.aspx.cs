/*
 * Shows task records in a grid, lets the user create, open, delete, enable or disable a task, and
 * exports the list to an Excel workbook. Page_Load checks the session logic object and the module
 * licence, sets localized captions on every request, and only on the first request writes an audit
 * entry and log and fills the grid through LoadInitData. LoadInitData keeps the query result in
 * sessionDataTableTaskManagement; postbacks and callbacks rebind the grid from it and the export
 * reads it, and both do nothing while it is null. The row commands receive an "id;name" argument,
 * call deleteTaskManagement with a flag and reload the table.
 */
using DevExpress.Web;
using System;
using System.Data;
using time.track.logic;

/// <summary>
/// Inherits TimeTrackLogic, sessionDataTableTaskManagement, the logged-in user fields and the
/// redirect, alert and log helpers used below.
/// </summary>
public class TaskManagement_TaskManagementList : BasePage {
    /// <summary>
    /// Localized texts for the delete confirmation, set by loadLanguageResources on every request
    /// and null before it runs.
    /// </summary>
    public string delete, yes, no;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    /// <summary>
    /// Its Checked state is the only query argument that varies in LoadInitData, so toggling it
    /// changes which tasks are loaded.
    /// </summary>
    protected ASPxCheckBox ASPxCheckBoxDisable;
    protected ASPxButton ButtonNew;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    /// <summary>
    /// Columns are matched by Name in loadLanguageResources, and each data row holds the
    /// ImageEnable and ImageDisable template images that ASPxGridView1_HtmlRowCreated switches.
    /// </summary>
    protected ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e) {
        try {
            // A null logic object is treated as an expired session, and the current path is passed
            // to the login redirect.
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            } else {
                // Runs on every request, postbacks and callbacks included, before the licence
                // check, so captions and the confirmation texts are always set.
                loadLanguageResources();

                // Without the module the alert sends the user to HomeUrl, and the return skips
                // loading and rebinding the grid.
                if (!TimeTrackLogic.fLicence.ModuleTaskManagement) {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                    return;
                }

                // First plain request only: the audit text is the ViewPage format filled with
                // "Search" plus "Task", built once for each of the four languages.
                if (!IsCallback && !IsPostBack) {
                    string sPagePT = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Task", "PT"));
                    string sPageEN = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Task", "EN"));
                    string sPageFR = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Task", "FR"));
                    string sPageES = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Task", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, sPagePT, sPageEN, sPageFR, sPageES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    LoadInitData();
                }
                // Later requests rebind from the session table instead of querying again; if it is
                // null the grid stays unbound.
                if (IsCallback || IsPostBack) {
                    if (sessionDataTableTaskManagement != null) {
                        ASPxGridView1.DataSource = sessionDataTableTaskManagement;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        } catch (Exception ex) {
            // In cloud mode the account id is left-aligned in a 20-character field before the
            // message, so "A1" becomes "A1" plus 18 spaces. Any exception in the load ends in the
            // session-expired redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Called first, before any Resx text is read below.
    /// </summary>
    private void loadLanguageResources() {
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.Tasks;
        ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;

        // Every grid column is cast to GridViewDataTextColumn, so each column must be of that type
        // or the cast throws. The first test matches by caption, the others by Name, and columns
        // that match none keep their markup caption.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++) {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption.Equals("Ativar/Desativar"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.EnableDisable;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("active"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ActiveF;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Code;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nameDevice"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Abbreviation;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("costCenter"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.CostCenter;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("profile"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Profile;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("units"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Units;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("indexName"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Index;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("taskManagementIndexValue"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.IndexValue;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("minNumberEmployees"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.MinOfEmployees;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("inmaxNumberEmployeesdexName"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.MaxOfEmployees;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Edit;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Delete;
        }

        // Summary.Text is assigned again further down, and that later Page02Records value is the
        // one that stays.
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;

        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        // The same Resx.Confirm text is what ImageDelete_Command compares with the posted
        // confirm_value, so the two must agree for a delete to run.
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;
    }

    /// <summary>
    /// Queries the tasks, adds the display columns activeText and indexName, fills them row by row,
    /// and stores and binds the table. For example, active "1" gives "Sim" and
    /// taskManagementIndexType "2" gives "Meses anteriores"; any other active value gives "Não",
    /// and any other index type, DBNull included since its ToString is empty, gives "".
    /// </summary>
    private void LoadInitData() {
        // The result replaces the session table, so the grid, the postback rebinding and the
        // export all see this latest query.
        sessionDataTableTaskManagement = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", ASPxCheckBoxDisable.Checked, loggedIdUser, true, false, false);
        sessionDataTableTaskManagement.Columns.Add("activeText", typeof(string));
        sessionDataTableTaskManagement.Columns.Add("indexName", typeof(string));
        for (int i = 0; i < sessionDataTableTaskManagement.Rows.Count; i++) {
            if (sessionDataTableTaskManagement.Rows[i]["active"].ToString() == "1") {
                sessionDataTableTaskManagement.Rows[i]["activeText"] = "Sim";
            } else {
                sessionDataTableTaskManagement.Rows[i]["activeText"] = "Não";
            }

            if (sessionDataTableTaskManagement.Rows[i]["taskManagementIndexType"].ToString() == "0") {
                sessionDataTableTaskManagement.Rows[i]["indexName"] = "Manual";
            } else if (sessionDataTableTaskManagement.Rows[i]["taskManagementIndexType"].ToString() == "1") {
                sessionDataTableTaskManagement.Rows[i]["indexName"] = "Dias";
            } else if (sessionDataTableTaskManagement.Rows[i]["taskManagementIndexType"].ToString() == "2") {
                sessionDataTableTaskManagement.Rows[i]["indexName"] = "Meses anteriores";
            } else {
                sessionDataTableTaskManagement.Rows[i]["indexName"] = "";
            }
        }
        ASPxGridView1.DataSource = sessionDataTableTaskManagement;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Opens the details page without an id.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e) {
        this.Page.Response.Redirect("~/TaskManagement/TaskManagementDetails.aspx");
    } 

    protected void ImageTaskManagementList_Command(Object sender, System.Web.UI.WebControls.CommandEventArgs e) {
        // The command argument is the task id, passed on as the idTaskManagement query value.
        string idTask = e.CommandArgument.ToString();
        Response.Redirect("~/TaskManagement/TaskManagementDetails.aspx?idTaskManagement=" + idTask);
    }

    protected void ImageDelete_Command(Object sender, System.Web.UI.WebControls.CommandEventArgs e) {
        // Only the last comma-separated entry counts; a value such as "x,y" proceeds only when "y"
        // equals Resx.Confirm.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        // The argument holds the id at index 0 and the name at index 1, and the name is used only
        // in the audit text.
        string[] data = e.CommandArgument.ToString().Split(';');
        try {
            if (confirmValue[confirmValue.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm) {
                string sPagePT = String.Format(time.track.logic.Shared.Rm_GetString("Task", "PT") + " {0}", data[1]);
                string sPageEN = String.Format(time.track.logic.Shared.Rm_GetString("Task", "EN") + " {0}", data[1]);
                string sPageFR = String.Format(time.track.logic.Shared.Rm_GetString("Task", "FR") + " {0}", data[1]);
                string sPageES = String.Format(time.track.logic.Shared.Rm_GetString("Task", "ES") + " {0}", data[1]);
                // The audit entry is written before the delete runs, so it is recorded even when
                // the delete reports an error.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, sPagePT, sPageEN, sPageFR, sPageES, loggedIdUser, "Portal");

                // A return of 0 counts as success and reloads the grid from the database; any
                // other value only shows the error alert.
                if (TimeTrackLogic.Logic.DbMethods.deleteTaskManagement(data[0], 0) == 0) {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TaskCompletedSuccessfully, "Success", "");
                    LoadInitData();
                } else {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeletingTask, "Error", "");
                }
            }
        } catch (Exception ex) {
            // Exceptions are only logged, so the user gets no alert in that case.
            time.track.utils.Shared.Log.Error("Error delete task: " + data[0], ex);
        }
    }

    /// <summary>
    /// Calls deleteTaskManagement with flag 1 and treats any return of 0 or more as success. It
    /// then reloads the grid, writes an update audit with the ActiveF text and calls
    /// LoadCostCenter, in that order.
    /// </summary>
    protected void ImageButtonEnable_Command(Object sender, System.Web.UI.WebControls.CommandEventArgs e) {
        string[] data = e.CommandArgument.ToString().Split(';');
        string taskId = data[0];
        string taskName = data[1];

        try {
            int ret = TimeTrackLogic.Logic.DbMethods.deleteTaskManagement(taskId, 1);
            if (ret >= 0) {
                LoadInitData();

                string sPagePT = String.Format(time.track.logic.Shared.Rm_GetString("Task", "PT") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("ActiveF", "PT"));
                string sPageEN = String.Format(time.track.logic.Shared.Rm_GetString("Task", "EN") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("ActiveF", "EN"));
                string sPageFR = String.Format(time.track.logic.Shared.Rm_GetString("Task", "FR") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("ActiveF", "FR"));
                string sPageES = String.Format(time.track.logic.Shared.Rm_GetString("Task", "ES") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("ActiveF", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, sPagePT, sPageEN, sPageFR, sPageES, loggedIdUser, "Portal");

                LoadCostCenter();
            } else {
                // A negative return is only logged, without a reload or an audit entry.
                time.track.utils.Shared.Log.Error("Error enable task " + ret);
            }
        } catch (Exception ex) {
            time.track.utils.Shared.Log.Error("Error enable task: " + taskName, ex);
        }
    }

    /// <summary>
    /// Same flow as ImageButtonEnable_Command, but with flag 0 and the DisableF text in the audit.
    /// </summary>
    protected void ImageButtonDisable_Command(Object sender, System.Web.UI.WebControls.CommandEventArgs e) {
        string[] data = e.CommandArgument.ToString().Split(';');
        string taskId = data[0];
        string taskName = data[1];

        try {
            int ret = TimeTrackLogic.Logic.DbMethods.deleteTaskManagement(taskId, 0);
            if (ret >= 0) {
                LoadInitData();

                string sPagePT = String.Format(time.track.logic.Shared.Rm_GetString("Task", "PT") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("DisableF", "PT"));
                string sPageEN = String.Format(time.track.logic.Shared.Rm_GetString("Task", "EN") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("DisableF", "EN"));
                string sPageFR = String.Format(time.track.logic.Shared.Rm_GetString("Task", "FR") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("DisableF", "FR"));
                string sPageES = String.Format(time.track.logic.Shared.Rm_GetString("Task", "ES") + " {0} {1}", data[1], time.track.logic.Shared.Rm_GetString("DisableF", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, sPagePT, sPageEN, sPageFR, sPageES, loggedIdUser, "Portal");

                LoadCostCenter();
            } else {
                time.track.utils.Shared.Log.Error("Error disable task " + ret);
            }
        } catch (Exception ex) {
            time.track.utils.Shared.Log.Error("Error disable task: " + taskName, ex);
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e) {
        // Header, group and other non-data rows have no template images.
        if (e.RowType != GridViewRowType.Data)
            return;

        System.Web.UI.WebControls.Image imgEnabled = (System.Web.UI.WebControls.Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        System.Web.UI.WebControls.Image imgDisable = (System.Web.UI.WebControls.Image)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");

        // Both images are hidden first so exactly one is shown for each row.
        imgEnabled.Visible = false;
        imgDisable.Visible = false;

        // The unboxing cast needs the active value to be an Int32: 1 shows ImageEnable, and any
        // other number shows ImageDisable.
        if ((int)ASPxGridView1.GetRowValues(e.VisibleIndex, new string[] { "active" }) == 1) {
            imgEnabled.Visible = true;
        } else {
            imgDisable.Visible = true;
        }
    }

    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        try {
            // With no table or no rows, nothing is written and no window opens.
            if (sessionDataTableTaskManagement != null && sessionDataTableTaskManagement.Rows.Count > 0) {
                string path = Server.MapPath("~");
                // MapPath may return the root without a trailing separator, so one is added before
                // the folder is appended.
                if (!path.EndsWith("\\")) {
                    path += "\\";
                }

                // The folder is not created here, so it must already exist under the site root for
                // SaveAs to succeed.
                string folderPath = path + "Downloads\\Excel";
                // The name is the localized Tasks caption, an underscore, a timestamp to the
                // second in the form yyyy-MM-dd_HHmmss and a unique suffix, so each export gets
                // its own name.
                string fileName = folderPath + "\\" + time.track.logic.Resources.Localization.Resx.Tasks + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (ClosedXML.Excel.XLWorkbook excelWB = new ClosedXML.Excel.XLWorkbook()) {
                // The ten headers are localized and listed in the same order as the values added
                // for each row below.
                DataTable table = new DataTable();
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.ActiveF, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Code, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Abbreviation, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.CostCenter, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Profile, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Index, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.IndexValue, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.MinOfEmployees, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.MaxOfEmployees, typeof(string));

                for (int i = 0; i < sessionDataTableTaskManagement.Rows.Count; i++) {
                    string active = "";
                    // Maps the activeText value set by LoadInitData back to localized Yes or No
                    // text, so any value other than "Sim" exports as No.
                    if (sessionDataTableTaskManagement.Rows[i]["activeText"].ToString() == "Sim") {
                        active = time.track.logic.Resources.Localization.Resx.Yes;
                    } else {
                        active = time.track.logic.Resources.Localization.Resx.No;
                    }

                    table.Rows.Add(
                        active,
                        sessionDataTableTaskManagement.Rows[i]["code"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["name"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["nameDevice"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["costCenter"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["profile"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["indexName"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["taskManagementIndexValue"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["minNumberEmployees"].ToString(),
                        sessionDataTableTaskManagement.Rows[i]["maxNumberEmployees"].ToString()
                    );
                }

                // The table becomes the workbook's only sheet, named with the Tasks text, which is
                // why Worksheet(1) below is that sheet.
                excelWB.Worksheets.Add(table, time.track.logic.Resources.Localization.Resx.Tasks);
                excelWB.Worksheet(1).Columns().AdjustToContents();
                excelWB.SaveAs(fileName);
                }

                // Checked after the using block has disposed the workbook. The URL joins
                // PortalUrl, the same Downloads/Excel folder and the file name, and the startup
                // script opens it in a new window.
                System.IO.FileInfo file = new System.IO.FileInfo(fileName);
                if (file.Exists) {
                    string downloadUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    time.track.utils.Shared.Log.Debug("URL: " + downloadUrl);
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + downloadUrl + "','_blank');", true);
                }
            }
        } catch(Exception ex) {
            // Errors are logged with an empty message and the user gets no feedback.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ASPxCheckBoxDisable_CheckedChanged(object sender, EventArgs e) {
        // Queries again with the new checkbox state and rebinds the grid.
        LoadInitData();
    }
}
