/*
 * Serves a report page that sums the minutes logged on tasks in the sectors a user picks between
 * two dates, shows them in a grid and can export them to Excel. Page_Load checks the session and
 * the task-management licence and localizes the captions. On the first request it also logs the
 * visit, restores the saved date filters and fills the sector picker through InitData and
 * GetSectors. ButtonGenerateReport_Click turns the picked sectors into a quoted list, loads rows
 * into resultHoursPerSectors and appends a total row, and later postbacks and callbacks rebind the
 * grid to that table. ImageButtonXLS_Click writes the same table to a workbook that opens in a new
 * window, while ASPxGridView1_HtmlRowPrepared picks the done or not-done icon for each row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.IO;
using System.DirectoryServices.AccountManagement;
using time.track.utils;
using DataLayer;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;
using Localization = time.track.logic.Resources.Localization;
using Image = System.Web.UI.WebControls.Image;

using DevExpress.Web;
using DevExpress.Data.Filtering;
using ClosedXML.Excel;

public class ReportTaskManagementHoursPerSectors : BasePage
{

    #region Controls
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    #endregion

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {

        //If Session has Expired then Redirect so that the session is cleared
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Captions are set on each request with a live session, before the licence check, so the
        // page text follows the selected language even when the module alert is shown.
        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Only the first GET writes the audit entry and sets up the filters, so postbacks neither
        // add audit entries nor reset the user's choices.
        if (!IsCallback && !IsPostBack)
        {
            #region Register User Logs
            // The ViewPage template is filled with the report title in each of the four languages,
            // so the audit entry can be read in any of them.
            string descriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("HoursOfEmployeesBySectors", "PT"));
            string descriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("HoursOfEmployeesBySectors", "EN"));
            string descriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("HoursOfEmployeesBySectors", "FR"));
            string descriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("HoursOfEmployeesBySectors", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                     descriptionPT,
                                                     descriptionEN,
                                                     descriptionFR,
                                                     descriptionES,
                                                     loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            #endregion

            Session["dt"] = null;

            // The range comes from StartDateFilters and EndDateFilters, which
            // ButtonGenerateReport_Click stores, so the last range the user chose is offered
            // again.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;


            InitData();
        }



        // Rows are fetched only on a button click, so each later postback or callback rebinds the
        // grid to whatever resultHoursPerSectors holds. This gives the grid its rows again for
        // paging, sorting and the row event.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = resultHoursPerSectors;
            ASPxGridView1.DataBind();
        }

    }


    #region LanguageResources

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Localization.Resx.HoursPerSector;
        ASPxLabelDep.Text = Localization.Resx.Sectors + ":";
        ASPxButtonReport.Text = Localization.Resx.Consult;

        // Captions are matched by column Name rather than position, so the markup order can
        // change. Every column must be a GridViewDataTextColumn or the cast throws, and columns
        // with other names keep their markup captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("task"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Task;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sector"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Sector;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("hasDone"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Concluded;
            }


            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totalMinutes"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.TotalMinutes;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("cost"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Value;
            }

        }

    }
    #endregion

    #region Init Methods

    private void InitData()
    {

        // An empty table is bound first, so the grid renders with no rows until a report is run.
        resultHoursPerSectors = new DataTable();
        ASPxGridView1.DataSource = resultHoursPerSectors;
        ASPxGridView1.DataBind();

        //Dscriminacao de Variaveis
        ASPxListBox ListBoxSectors = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        // GetSectors fills _dtSectors, which the list box inside the dropdown then binds.
        GetSectors();

        // The items are cleared before binding, so the list holds only the rows of _dtSectors.
        ListBoxSectors.Items.Clear();
        ListBoxSectors.DataSource = _dtSectors;
        ListBoxSectors.ValueField = "idSectors";
        ListBoxSectors.TextField = "name";
        ListBoxSectors.DataBind();

    }

    /// <summary>
    /// Builds _dtSectors from the sectors the user may see: every sector when AllSectorsAvailable
    /// is set, otherwise only those linked to the user. Clone copies the columns without rows, so
    /// an entry captioned AllM can be inserted at index 0 ahead of the fetched rows, which keep
    /// their order. With three fetched sectors the result has four rows.
    /// </summary>
    private void GetSectors()
    {

        DataTable dtSectors;

        if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllSectorsAvailable)
        {
            dtSectors = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
        }
        else
        {
            dtSectors = TimeTrackLogic.Logic.DbMethods.GetUsersSectors(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
        }



        _dtSectors = dtSectors.Clone();
        DataRow dr = _dtSectors.NewRow();
        dr["idSectors"] = "00000000-0000-0000-0000-000000000000";
        dr["name"] = Localization.Resx.AllM;
        _dtSectors.Rows.InsertAt(dr, 0);

        // ItemArray copies each row's values, because adding the row object itself would throw:
        // that row already belongs to dtSectors.
        for (var i = 0; i < dtSectors.Rows.Count; i++)
        {
            _dtSectors.Rows.Add(dtSectors.Rows[i].ItemArray);
        }
    }
    #endregion


    /// <summary>
    /// Runs the report for the picked sectors and date range, then appends a summary row. Any
    /// exception is only logged, so the grid keeps what Page_Load bound.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {

        try
        {

            // The range is stored before anything can fail, so Page_Load can offer it again on the
            // next first load.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            string idDeps = "";

            ASPxListBox ListBoxSectors = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // With no sector picked, a warning is shown and the earlier results stay in place.
            if (ListBoxSectors.SelectedItems.Count == 0)
            {
                ShowAlertBox(Localization.Resx.PleaseSelectASector, "Warning", "");
                return;
            }

            #region Nodos

            // Builds a comma-separated list of quoted ids, so ids A and B give 'A', 'B'. The first
            // item gets no leading separator.
            foreach (ListEditItem checkedItem in ListBoxSectors.SelectedItems)
            {
                idDeps += idDeps == "" ? QuoteLiteral(checkedItem.Value.ToString()) : ", " + QuoteLiteral(checkedItem.Value.ToString());
            }

            #endregion

            // The end day is widened to its last second: a picked day D becomes D plus one day
            // minus one second, that is D 23:59:59, so entries on that day are counted. The start
            // stays at 00:00 through .Date.
            resultHoursPerSectors = TimeTrackLogic.Logic.DbMethods.GetSectorTime(idDeps,
                                                            ASPxDateEdit1.Date.Date,
                                                            ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), false);

            // Sums totalMinutes over the fetched rows before the total row exists, so rows of 30,
            // 45 and 15 give 90. A DBNull value here makes Convert.ToInt32 throw, which ends in
            // the catch below.
            int result = 0;
            foreach (DataRow r in resultHoursPerSectors.Rows)
                result += Convert.ToInt32(r["totalMinutes"]);

            DataRow rTotal = resultHoursPerSectors.NewRow();
            rTotal["task"] = Localization.Resx.Total;
            rTotal["totalMinutes"] = result;
            // Rows.Count is read before Rows.Add, so it counts task rows only: three task rows
            // give 3, not 4.
            rTotal["numberOfTasks"] = resultHoursPerSectors.Rows.Count;
            resultHoursPerSectors.Rows.Add(rTotal);

            ASPxGridView1.DataSource = resultHoursPerSectors;
            ASPxGridView1.DataBind();

        }
        catch (Exception ex)
        {
            Log.Error("", ex);
        }

    }


    /// <summary>
    /// Wraps a value in single quotes and doubles any quote inside, so it's becomes 'it''s'. A null
    /// value is handled as an empty value.
    /// </summary>
    private static string QuoteLiteral(string value)
    {
        return "'" + (value ?? "").Replace("'", "''") + "'";
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // After a report the table also holds the total row, so a report with no task rows
            // still has one row and can be exported.
            if (resultHoursPerSectors != null && resultHoursPerSectors.Rows.Count > 0)
            {

                // The file goes under the application root in Downloads\Excel. Its name is the
                // localized title plus a yyyy-MM-dd_HHmmss time stamp, so exports made in
                // different seconds get different names.
                string folder = Server.MapPath("~");

                if (!folder.EndsWith("\\"))
                {
                    folder = folder + "\\";
                }

                string downloadFolder = folder + "Downloads\\Excel";

                string fileName = downloadFolder + "\\" + Localization.Resx.HoursPerSector + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Log.Debug("FileName: " + fileName);

                IXLWorkbook wb = new XLWorkbook();


                // A separate table with localized headers fixes the names and order of the sheet
                // columns. Total is typed double so the minutes land as numbers.
                DataTable dt = new DataTable();
                dt.Columns.Add(Localization.Resx.Code, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Task, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Sector, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Concluded, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Total, typeof(double));

                // Every row is copied, including the appended total row, so the sheet ends with
                // the total line.
                for (int i = 0; i < resultHoursPerSectors.Rows.Count; i++)
                {
                    string hasDone = "";
                    // A missing "done" value, as on the total row added in
                    // ButtonGenerateReport_Click, counts as not done.
                    if (SharedUtils.GetBool(resultHoursPerSectors.Rows[i]["done"], false))
                    {
                        hasDone = Localization.Resx.Yes;
                    }
                    else
                    {
                        hasDone = Localization.Resx.No;
                    }

                    dt.Rows.Add(resultHoursPerSectors.Rows[i]["taskCode"].ToString(),
                                resultHoursPerSectors.Rows[i]["task"].ToString(),
                                resultHoursPerSectors.Rows[i]["sector"].ToString(),
                                hasDone,
                                resultHoursPerSectors.Rows[i]["totalMinutes"].ToString()

                                );
                }

                // Worksheets.Add writes the table as a sheet named after the localized Report
                // text, and AdjustToContents then sizes each column to its text.
                wb.Worksheets.Add(dt, Localization.Resx.Report);

                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                FileInfo newExcelFile = new FileInfo(fileName);


                // The browser opens the file through the portal URL plus the matching
                // Downloads/Excel path. If the file was not written, nothing opens and no message
                // is shown.
                if (newExcelFile.Exists)
                {
                    string excelFile = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + newExcelFile.Name;

                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + excelFile + "','_blank');", true);

                }

            }
            else
            {
                ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }

        }
        catch (Exception ex)
        {
            // Any failure while building or saving the workbook is logged and reported with the
            // ErrorCreatingFile alert.
            Log.Error("", ex);
            ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }


    /// <summary>
    /// Sets the icon for each data row as the grid renders it. Group, footer and other row types
    /// are skipped. Both images are hidden first so exactly one shows per row, and errors such as a
    /// missing template image are logged at debug level while the row renders as it is.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data) return;

            var grid = sender as ASPxGridView;

            Image imgDone = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasDone");
            Image imgNotDone = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasDone");
            imgDone.Visible = false;
            imgNotDone.Visible = false;
            bool taskDone = SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "done"), false);
            if (taskDone)
            {
                imgDone.Visible = true;
            }
            else
            {
                imgNotDone.Visible = true;
            }




        }
        catch (Exception ex)
        {
            Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Returns the page's master typed as MasterPage; the cast throws if the page uses another
    /// master type.
    /// </summary>
    public MasterPage Master
    {
        get { return ((MasterPage)base.Master); }
    }
}
