/*
 * Shows device commands filtered by selected devices, a date range and a completion state, lets
 * the user delete pending commands and exports the list to Excel. Page_Load checks the session and
 * the page permission, then localizes the controls. On the first request only, it audits the
 * visit, fills the device list and runs an initial command query. On every request it rebinds the
 * grid from movs. The Consult button, the delete button (through SearchData) and the initial load
 * each replace movs with a fresh GetCommands result, and the grid, the row icon handler and the
 * Excel export all read that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DataLayer;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class EmployeesDeviceComms : BasePage
{
    #region Master Page Pointer

   /// <summary>
   /// Localized confirmation texts, reassigned on every load by loadLanguageResources.
   /// </summary>
   public string delete, yes, no;
    public MasterPage Master => (MasterPage)base.Master;

    #endregion
    protected string questionDelete = "";
    /// <summary>
    /// The Load handler is attached before base.OnInit runs, so Page_Load is already wired when the
    /// Load event is raised later in the lifecycle.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A null logic object means no active session, so the user is sent to login with this
        // page's path and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        // The permission check runs after localization, so the alert text is already in the
        // selected language.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalDevicesSync))
        {
           ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Auditing, logging and the initial query happen only on the first plain request;
        // postbacks and callbacks skip them, so the date editors keep what the user entered.
        if (!IsCallback && !IsPostBack)
        {          
            // The same audit message is built in four languages and passed to addSystemAudit
            // together.
            string log = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Comms", "PT"));
            string log2 = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Comms", "EN"));
            string log3 = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Comms", "FR"));
            string log4 = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Comms", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log, log2, log3, log4, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            loadInitialData();
            ASPxDateEdit1.Date= DateTime.Now;
            ASPxDateEdit2.Date= DateTime.Now; 
        }
        
       

        // The grid is rebound on every request, including callbacks, from whatever movs holds, so
        // paging and selection keep working without a new query.
        if (movs != null)
        {
            ASPxGridView1.KeyFieldName = "idCommandsDevices";
            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
        }

    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label1.Text = Resx.Comms;
        ASPxLabel1.Text = Resx.Devices + ":";
        ASPxLabel5.Text = Resx.StartDate + ":" ;
        ASPxLabel2.Text = Resx.EndDate + ":" ;        
        ASPxLabel3.Text = Resx.Filter + ":";
        ButtonImport.Text = Resx.Consult;
        ASPxButtonDeleteSelected.Text = Resx.Delete;
        questionDelete = Resx.WantDeleteSelectedRecords;

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;

        // List items are matched by their value rather than by position, so only the items with
        // values 5, 4 and 7 get new text.
        for (int n = 0; n < ASPxRadioButtonList.Items.Count; n++)
        {
            if ((ASPxRadioButtonList.Items[n].Value).Equals("5"))
            {
                ASPxRadioButtonList.Items[n].Text = Resx.All;
            }
            else if ((ASPxRadioButtonList.Items[n].Value).Equals("4"))
            {
                ASPxRadioButtonList.Items[n].Text = Resx.ComConcluded;
            }
            else if ((ASPxRadioButtonList.Items[n].Value).Equals("7"))
            {
                ASPxRadioButtonList.Items[n].Text = Resx.ComNotConcluded;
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

        ASPxLabel1.Text = Resx.Devices + ":";

        // Captions are set by column name, and only text columns are considered; columns of any
        // other type keep their markup caption.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("device"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Device;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("requestDate"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.RequisitionDate;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Description;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("hasDone"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Concluded;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("conclusionDate"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ConcludedDate;
                }
                    
            }
        }

    }


    private void loadInitialData()
    {
        // The list box sits inside the drop-down editor's template, so it has to be found by ID
        // there.
        ASPxListBox listBox = (ASPxListBox)(ASPxDropDownEdit1.FindControl("listBox"));
        GetDevices();

        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
        DataLayer.DataLayer datalayer = TimeTrackLogic.Logic.DbMethods;
        // The end bound is moved to the last second of the end day. For example, an end value of
        // 14:30 becomes 00:00 of that day, then 00:00 of the next day, then 23:59:59 of the
        // original day. This first query passes Oids.oidDevices and an empty device list, unlike
        // the later searches.
        movs = datalayer.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), Oids.oidDevices, "", false, "", "");
    }
    private void GetDevices()
    {
       
        // _dtDevices copies only the schema, then gets one fixed leading row. That row fills
        // columns 0 and 1 by position, which relies on getDevicesByUser returning the id and the
        // name first, since the list box binds idDevices and name.
        DataTable _dt = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);

        _dtDevices = _dt.Clone();
        DataRow newRow = _dtDevices.NewRow();
        newRow[0] = "00000000-0000-0000-0000-000000000000";
        newRow[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(newRow, 0);

        // Only devices whose enable column converts to true are copied after the leading row.
        for (int i = 0; i < _dt.Rows.Count; i++)
            if (Convert.ToBoolean(_dt.Rows[i]["enable"]))
                _dtDevices.Rows.Add(_dt.Rows[i].ItemArray);
    }

    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        // Old rows are emptied before validation, so an early return below leaves movs empty
        // instead of still holding the previous result.
        if (movs != null)
        {
            movs.Rows.Clear();
        }
        try
        {
            string UidDevice = "";
            ASPxListBox listBox = (ASPxListBox)(ASPxDropDownEdit1.FindControl("listBox"));

            if(listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Error");
                return;
            }
            // Both values are compared as full DateTime values, including their time parts.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateIsGreaterThanTheEndDate, "Error");
                return;
            }
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                if (item.Selected)
                {
                    if (UidDevice != "")
                    {
                        UidDevice += ", ";
                    }
                    // Each id is wrapped in single quotes with inner quotes doubled, and ids are
                    // joined by commas. For example, ids x and y'z give 'x', 'y''z'.
                    UidDevice += "'" + item.Value.ToString().Replace("'", "''") + "'";
                }
            }

            DataLayer.DataLayer datalayer = TimeTrackLogic.Logic.DbMethods; 
            // Uses the same status and date bounds as the initial load, but filters by the quoted
            // device list instead of Oids.oidDevices.
            movs = datalayer.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", "", false, UidDevice, "");

            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
            if (movs == null || movs.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoData, "Info");
            }      
        }
        catch (Exception erro)
        {
           Log.Error("Error doSomething in ReEmployeesListAllMovs: " + erro.Message, erro);
        }        
    }

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
           
            if (movs == null)
            {
                return;
            }

            // Reads the key values of the rows checked in the grid, not the rows themselves.
            List<object> registos = ASPxGridView1.GetSelectedFieldValues("idCommandsDevices");
            if (registos.Count == 0)
            {
                ShowAlertBox(Resx.YouMustChooseTheLineToDelete, "Warning");
                return;
            }

            foreach (var aux in registos)
            {

                // Each selected id is looked up in movs to read its done flag; an id not found in
                // movs is skipped.
                DataRow[] dr = movs.Select(string.Format("idCommandsDevices = '{0}' ", aux.ToString()));
                if (dr != null && dr.Length > 0)
                {
                    // Only commands not yet done are deleted; selected commands that are done are
                    // passed over without any message.
                    if (!Convert.ToBoolean(dr[0]["done"]))
                    {
                        // Each delete passes 1 and a note naming the logged-in login.
                        TimeTrackLogic.Logic.DbMethods.DeleteCommand(aux.ToString(), 1, $"Registo eliminado pelo utilizador {TimeTrackLogic.Logic.Parameters.UserAutentication.Login}", "");
                    }
                }
            }
            // Re-queries with the current filters so the grid no longer shows the removed
            // commands.
            SearchData();

        }
        catch (Exception ERRO)
        {
            Log.Error("", ERRO);
        }
    }

    /// <summary>
    /// Repeats the Consult query without its checks. An empty device selection gives an empty
    /// device list string, and start after end is not rejected here.
    /// </summary>
    private void SearchData()
    {
        if (movs != null)
        {
            movs.Rows.Clear();
        }
        try
        {
            string UidDevice = "";
            ASPxListBox listBox = (ASPxListBox)(ASPxDropDownEdit1.FindControl("listBox"));
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                if (item.Selected)
                {
                    if (UidDevice != "")
                    {
                        UidDevice += ", ";
                    }
                    UidDevice += "'" + item.Value.ToString().Replace("'", "''") + "'";
                }
            }
            DataLayer.DataLayer datalayer = TimeTrackLogic.Logic.DbMethods;
            movs = datalayer.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", "", false, UidDevice, "");
            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
        }
        catch (Exception erro)
        {
            Log.Error("Error doSomething in ReEmployeesListAllMovs: " + erro.Message, erro);
        }
    }


    #endregion

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, footer and group rows have no template images, so they return here.
            if (e.RowType != GridViewRowType.Data)
                return;
            ASPxGridView Grid = sender as ASPxGridView;

            // Both template images are hidden first, then exactly one is shown depending on the
            // row's done value.
            Image image = (Image)Grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasDone");
            Image image2 = (Image)Grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasDone");

            image.Visible = false;
            image2.Visible = false;

            // A done value that GetBool cannot read falls back to false, which shows the not-done
            // image.
            if (SharedUtils.GetBool(Grid.GetRowValues(e.VisibleIndex, "done"), false))
            {
                image.Visible = true;
            }
            else
            {
                image2.Visible = true;
            }
        }
        catch (Exception erro)
        {
            Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + erro.Message, erro);
        }
    }
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (movs != null && movs.Rows.Count > 0)
            {
                // Files are written under Downloads\Excel in the application root, so that folder
                // must exist for SaveAs to succeed.
                string path = Server.MapPath("~");
                if(!path.EndsWith("\\")){ path += "\\"; }
                string ExcelPath = path + "Downloads\\Excel";
                // The timestamp goes down to the second, so two exports in the same second produce
                // the same file name.
                string FileName = ExcelPath + "\\" + Resx.Comms + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Log.Debug("FileName: "+ FileName);
                XLWorkbook wb = new XLWorkbook();

                DataTable dtExcel = new DataTable();
                dtExcel.Columns.Add(Resx.Device, typeof(string));
                dtExcel.Columns.Add(Resx.RequisitionDate, typeof(string));
                // Unlike the other headers, this header text is fixed and not localized.
                dtExcel.Columns.Add("Tipo do pedido", typeof(string));
                dtExcel.Columns.Add(Resx.Description, typeof(string));
                dtExcel.Columns.Add(Resx.Concluded, typeof(string));
                dtExcel.Columns.Add(Resx.ConcludedDate, typeof(string));
                for (int i = 0; i < movs.Rows.Count; i++)
                {
                    string temp = "";
                    // Only the exact text 0 maps to No; any other text, including an empty value,
                    // maps to Yes.
                    if (movs.Rows[i]["done"].ToString() == "0")
                    {
                        temp = Resx.No;
                    }
                    else
                    {
                        temp = Resx.Yes;
                    }
                    dtExcel.Rows.Add(movs.Rows[i]["device"].ToString(), movs.Rows[i]["requestDate"].ToString(), movs.Rows[i]["nameCommandsDevicesType"].ToString(), movs.Rows[i]["description"].ToString(), temp, movs.Rows[i]["conclusionDate"].ToString());
                }

                // The DataTable becomes the first worksheet, named with the localized title, so
                // Worksheet(1) on the next line refers to it.
                wb.Worksheets.Add(dtExcel, Resx.Comms);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(FileName);

                FileInfo excelfile = new FileInfo(FileName);
                if (excelfile.Exists)
                {
                    // The file is opened through the portal URL in a new browser window by a
                    // startup script, only if the saved file is found on disk.
                    string p = TimeTrackLogic.PortalUrl  + "Downloads/Excel/" + excelfile.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + p + "','_blank');", true);
                }
            }
        } catch (Exception erro)
        {
            Log.Error("", erro);
        }
    }
}
