/*
 * Code-behind for a portal page that sends task work codes to time-clock devices or removes them
 * from those devices. Page_Load checks the session, the licensed task module and the user's
 * function rights. On the first request it also writes an audit record, fills the device drop-down
 * and loads the task table into DtTasks. The grid is rebound from DtTasks on every request.
 * ButtonSync_Click combines the selected devices with the selected grid keys: for each device
 * whose isAdms flag is true, it adds or deletes each task's code and its child task codes,
 * auditing each task. ImageButtonXLS_Click writes DtTasks to an Excel file under the site root and
 * opens it in a new browser window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using ClosedXML.Excel;
using time.track.logic;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;

public partial class SyncTasksToDevices : BasePage
{
  
   #region Web Form Designer generated code
   /// <summary>
   /// Hooks Page_Load to the Load event before the base class raises Init, so the handler is
   /// attached by the time Load fires.
   /// </summary>
   override protected void OnInit(EventArgs e)
   {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      InitializeComponent();
      base.OnInit(e);
   }
      
   /// <summary>
   /// Required method for Designer support - do not modify
   /// the contents of this method with the code editor.
   /// </summary>
   [System.Diagnostics.DebuggerStepThrough]
   private void InitializeComponent()
   { 
      this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion


    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label1;
    protected DevExpress.Web.ASPxButton Button1;
    protected DevExpress.Web.ASPxButton ASPxButtonClear;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDelete;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// Guard order matters: each failed check shows an alert or redirects and returns, so no grid
    /// binding or data loading happens for an expired session, an unlicensed module or a user
    /// without the sync function.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session; the current local path is passed
        // so login can return here.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // Language setup runs before the module and permission checks that show localized alerts.
        loadLanguageResources();
        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalDevicesSync))
        {
            ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // Auditing, the access log and the initial data load run only once, on the first plain
        // GET, not on postbacks or grid callbacks.
        if (!IsCallback && !IsPostBack)
        {
            // Each audit text is the "ViewPage" pattern filled with the page title, built once per
            // language (PT, EN, FR, ES) for the multi-language audit entry.
            string recordPortuguese = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("DeviceSynchronization", "PT"));
            string recordEnglish = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("DeviceSynchronization", "EN"));
            string recordFrench = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("DeviceSynchronization", "FR"));
            string recordSpanish = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("DeviceSynchronization", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, recordPortuguese, recordEnglish, recordFrench, recordSpanish, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            loadInitialData();
        }
        // Binding happens on every request, including postbacks and callbacks, so the grid has its
        // rows and key field when ButtonSync_Click reads the selected idTaskManagement values.
        ASPxGridView1.KeyFieldName = "idTaskManagement";
        ASPxGridView1.DataSource = DtTasks;
        ASPxGridView1.DataBind();
    }
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label1.Text = Localization.Resx.Devices;
        ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;
        Button1.Text = Localization.Resx.Synchronize;
        ASPxLabel1.Text = Localization.Resx.Devices +":";
        ASPxCheckBoxDelete.Text = Localization.Resx.Delete;
        ASPxButtonClear.Text = Localization.Resx.ClearAllTasksFromDevice;
        // Column captions are matched by column name, and only for text columns. Columns of other
        // types, or text columns with other names, keep their markup captions.
        for (int i = 0; i < this.ASPxGridView1.Columns.Count; i++)
        {
            if(this.ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("edit"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Localization.Resx.Edit;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("code"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Localization.Resx.Code;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Localization.Resx.Name;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("nameDevice"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Localization.Resx.Abbreviation;
                }
            }
        }
    }
    private void loadInitialData()
    {
        // The device list box lives inside the drop-down's template, so it has to be found by its
        // ID "listBox" rather than used as a field.
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetDevices();
        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
        // The task table is kept in DtTasks so that later requests (binding, sync lookup, Excel
        // export) use this snapshot instead of querying again.
        DtTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, loggedIdUser, true, false, false);
    }
    /// <summary>
    /// Builds _dtDevices with the same columns as the user's device table. The first row holds the
    /// localized "all" text, followed by only the enabled devices of the listed ZK types.
    /// </summary>
    private void GetDevices()
    {
        DataTable dtTemp = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);
        // Clone copies only the schema, so rows are added selectively below instead of copying the
        // whole source table.
        _dtDevices = dtTemp.Clone();
        // The extra row is written by column position: column 0 receives the id and column 1 the
        // text. This relies on the source table's first two columns being the ones the list box
        // binds to (idDevices and name).
        DataRow newRow = _dtDevices.NewRow();
        newRow[0] = "00000000-0000-0000-0000-000000000000";
        newRow[1] = Localization.Resx.AllM;
        _dtDevices.Rows.InsertAt(newRow, 0);
        // Devices that are disabled or of any other type are dropped from the list. For example,
        // an enabled device of an unlisted type does not appear.
        for (int i = 0; i < dtTemp.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dtTemp.Rows[i]["enable"]))
            {
                if (dtTemp.Rows[i]["type"].ToString() == Oids.oidDevicesTypeZKiFace
                    || dtTemp.Rows[i]["type"].ToString() == Oids.oidDevicesTypeZkUniversal
                    || dtTemp.Rows[i]["type"].ToString() == Oids.oidDevicesTypeZKiClock
                    || dtTemp.Rows[i]["type"].ToString() == Oids.oidDevicesTypeZKRFID
                    || dtTemp.Rows[i]["type"].ToString() == Oids.oidDevicesTypeZKBioRFID
                    || dtTemp.Rows[i]["type"].ToString() == Oids.oidDevicesTypeZKiClockWorkCode
                )
                _dtDevices.Rows.Add(dtTemp.Rows[i].ItemArray);
            }
        }
    }

    /// <summary>
    /// Validates that at least one device and one grid row are selected, then loops devices in the
    /// outer loop and tasks in the inner loop. Every combination of a selected device and a
    /// selected task is processed once.
    /// </summary>
    protected void ButtonSync_Click(object sender, EventArgs e)
    {
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBox.SelectedItems.Count == 0)
        {
            ShowAlertBox(Localization.Resx.YouMustSelectADevice, "Warning", "");
            return;
        }
        List<object> lstKeys = ASPxGridView1.GetSelectedFieldValues("idTaskManagement");
        if (lstKeys.Count == 0)
        {
            ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }
        foreach (ListEditItem item in listBox.SelectedItems)
        {
            string idDevice = item.Value.ToString();
            DataTable dtDev = TimeTrackLogic.Logic.DbMethods.getDevicesById(idDevice);
            // Devices not found, or whose isAdms flag is false, are skipped without any message,
            // and the final success alert is still shown.
            if(dtDev != null && dtDev.Rows.Count>0 && Convert.ToBoolean(dtDev.Rows[0]["isAdms"]))
            {
                foreach (object iTemp in lstKeys)
                {
                    string idTaskManagement = iTemp.ToString();
                    // Each selected key is looked up in the cached DtTasks to get its code, name
                    // and device name. A key with no matching row is skipped.
                    DataRow[] fdRows = DtTasks.Select("idTaskManagement = '" + idTaskManagement + "'");
                    if (fdRows.Length > 0 )
                    {
                        // The Delete checkbox switches the whole run between removal and upload.
                        // It applies to every selected task and device in this click.
                        if (ASPxCheckBoxDelete.Checked)
                        {
                            string tbl_cc_id = fdRows[0]["code"].ToString();
                            string empName = fdRows[0]["name"].ToString().Trim();
                            string oldValue = tbl_cc_id;
                            string recordPortuguese = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevicesChecked", "PT"), empName, dtDev.Rows[0]["name"].ToString(), time.track.logic.Shared.Rm_GetString("Delete", "PT"));
                            string recordEnglish = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevicesChecked", "EN"), empName, dtDev.Rows[0]["name"].ToString(), time.track.logic.Shared.Rm_GetString("Delete", "EN"));
                            string recordFrench = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevicesChecked", "FR"), empName, dtDev.Rows[0]["name"].ToString(), time.track.logic.Shared.Rm_GetString("Delete", "FR"));
                            string recordSpanish = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevicesChecked", "ES"), empName, dtDev.Rows[0]["name"].ToString(), time.track.logic.Shared.Rm_GetString("Delete", "ES"));
                            // The audit entry is written before the device call, so it is recorded
                            // even if the deletion itself does nothing.
                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, recordPortuguese, recordEnglish, recordFrench, recordSpanish, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                            // The parent task's code is removed first, then each child task's code
                            // from getTaskManagementChildrens is removed from the same device
                            // serial number.
                            TimeTrackLogic.Logic.DbMethods.DeleteWorkCodeFromDevice(oldValue, dtDev.Rows[0]["serialNumber"].ToString(), idDevice, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
                            DataTable dtTasksChild = TimeTrackLogic.Logic.DbMethods.getTaskManagementChildrens(fdRows[0]["idTaskManagement"].ToString());
                            if (dtTasksChild != null && dtTasksChild.Rows.Count>0)
                            {
                                for (int i = 0; i < dtTasksChild.Rows.Count; i++)
                                {
                                    string code = dtTasksChild.Rows[i]["code"].ToString();
                                    TimeTrackLogic.Logic.DbMethods.DeleteWorkCodeFromDevice(code, dtDev.Rows[0]["serialNumber"].ToString(), idDevice, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
                                }
                            }
                        }
                        else
                        {

                            string tbl_cc_id = fdRows[0]["code"].ToString();
                            string empName = fdRows[0]["name"].ToString().Trim();
                            string empNameDevice = fdRows[0]["nameDevice"].ToString().Trim();
                            // A non-blank nameDevice replaces the task name as the text sent to
                            // the device and shown in the audit. For example, name "Maintenance"
                            // with nameDevice "MNT" sends "MNT".
                            if (empNameDevice != "")
                            {
                                empName = empNameDevice;
                            }
                            string oldValue = tbl_cc_id;
                            string recordPortuguese = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevices", "PT"), empName, dtDev.Rows[0]["name"].ToString());
                            string recordEnglish = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevices", "EN"), empName, dtDev.Rows[0]["name"].ToString());
                            string recordFrench = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevices", "FR"), empName, dtDev.Rows[0]["name"].ToString());
                            string recordSpanish = string.Format(time.track.logic.Shared.Rm_GetString("SyncTasksDevices", "ES"), empName, dtDev.Rows[0]["name"].ToString());
                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,recordPortuguese, recordEnglish, recordFrench, recordSpanish, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                            // Uploads the parent code, then every child task's code with the same
                            // nameDevice-over-name rule, all to the current device.
                            TimeTrackLogic.Logic.DbMethods.AddWorkCodeToDevice(oldValue, empName, dtDev.Rows[0]["serialNumber"].ToString(), idDevice, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
                            DataTable dtTasksChild = TimeTrackLogic.Logic.DbMethods.getTaskManagementChildrens(fdRows[0]["idTaskManagement"].ToString());
                            if (dtTasksChild != null && dtTasksChild.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtTasksChild.Rows.Count; i++)
                                {
                                    string code= dtTasksChild.Rows[i]["code"].ToString();
                                    string name = dtTasksChild.Rows[i]["name"].ToString();
                                    string nameDevice = dtTasksChild.Rows[i]["nameDevice"].ToString().Trim();
                                    if (nameDevice != "")
                                    {
                                        name = nameDevice;
                                    }
                                    TimeTrackLogic.Logic.DbMethods.AddWorkCodeToDevice(code, name, dtDev.Rows[0]["serialNumber"].ToString(), idDevice, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Shown after all devices and tasks have been processed, whether or not any device
        // qualified.
        ShowAlertBox(Localization.Resx.ProcessFinished, "Success", "");
    }

    protected void ASPxButtonClear_Click(object sender, EventArgs e)
    {

    }
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            //EXCEL
            if (DtTasks!=null && DtTasks.Rows.Count > 0)
            {
                // MapPath("~") gives the site root. A trailing backslash is added when missing so
                // the folder concatenation below yields a valid path.
                string log_path = Server.MapPath("~");
                if (!log_path.EndsWith("\\"))
                {
                    log_path += "\\";
                }
                string dirFullPath = log_path + "Downloads\\Excel";
                // The file name is the localized Devices word plus a timestamp down to seconds, so
                // two exports in the same second by different users would share a name.
                string path = dirFullPath + "\\"+ Localization.Resx .Devices+"_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + path);

                using (XLWorkbook wb = new XLWorkbook())
                {
                // Builds a separate table with localized column headers holding only code, name
                // and nameDevice from DtTasks, so the sheet shows translated headings.
                DataTable dtx = new DataTable();
                dtx.Columns.Add(Localization.Resx.Code, typeof(string));
                dtx.Columns.Add(Localization.Resx.Name, typeof(string));
                dtx.Columns.Add(Localization.Resx.Abbreviation, typeof(string));
                for (int i = 0; i < DtTasks.Rows.Count; i++)
                {
                    dtx.Rows.Add(DtTasks.Rows[i]["code"].ToString(), DtTasks.Rows[i]["name"].ToString(), DtTasks.Rows[i]["nameDevice"].ToString());
                }
                wb.Worksheets.Add(dtx, Localization.Resx.Devices);
                // Worksheet 1 is the sheet added just above, since the workbook starts empty.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(path);
                }
                // The browser is pointed at the file only if SaveAs actually produced it. The URL
                // uses the portal's public base plus the same Downloads/Excel folder.
                var fi = new FileInfo(path);
                if (fi.Exists)
                {
                    string strurl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + strurl + "','_blank');", true);

                }
            }
        }
        catch (Exception ex)
        {
            // Any failure in building or saving the file is only logged, and the user gets no
            // alert.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Hides the base Master property and returns it cast to the application's MasterPage type.
    /// </summary>
    public MasterPage Master
    {
        get { return ((MasterPage)base.Master); }
    }
}
