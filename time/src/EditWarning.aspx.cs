/*
 * Lists warnings in a grid and lets the user create, open, delete or export them to an Excel
 * workbook. Page_Load checks the session and the read permission. On the first request it writes
 * an audit entry and a log line, then loads the warnings into DtDefaultEmployeeWarningsEdit. On
 * every later postback or callback the grid is rebound from that kept table instead of querying
 * again. The delete and view row commands read a semicolon-separated argument by position and
 * apply the same ownership rule before acting.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;
using static time.track.logic.Shared;

public partial class Warnings_EditWarning : BasePage
{
    public string delete;
    public string yes;
    public string no;

    #region Preload
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session. The user goes to the login page
        // with the current local path, and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        // Read permission is required for everything below. Without it an alert pointing to
        // HomeUrl is shown and loading stops before any data is fetched.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWarningsRead))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }


        // Users without the create permission still see and act on the list; only the New button
        // is hidden.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWarningsCreate))
        {
            ButtonNew.Visible = false;
        }

        // Runs on the first GET only. The audit text is built from the same two resource keys in
        // each of the four languages, and Session["dt"] is cleared before the data is loaded.
        if (!IsCallback && !IsPostBack)
        {
            string nomeRegistoPT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("ListOfWarnings", "PT"));
            string nomeRegistoEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("ListOfWarnings", "EN"));
            string nomeRegistoFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("ListOfWarnings", "FR"));
            string nomeRegistoES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("ListOfWarnings", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, nomeRegistoPT, nomeRegistoEN, nomeRegistoFR, nomeRegistoES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;

            InitData();
        }

        // The grid has to be rebound on each postback and callback. It uses the table kept by
        // LoadWarnings, so its rows change only when LoadWarnings runs again, as it does after a
        // delete.
        if (IsPostBack || IsCallback)
        {
            ASPxGridViewWarnings.DataSource = DtDefaultEmployeeWarningsEdit;
            ASPxGridViewWarnings.DataBind();
        }
    }
    #endregion
    #region Methods
    private void InitData()
    {
        LoadWarnings();
    }
    /// <summary>
    /// When the parameter OnlyAppearWarningsCreatedAndSentToEmployee is on and the user is not an
    /// admin, only that employee's warnings are fetched; otherwise all warnings are. If the query
    /// returns null, both the kept table and the grid keep their previous contents.
    /// </summary>
    private void LoadWarnings()
    {
        DataTable dt;
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyAppearWarningsCreatedAndSentToEmployee && !UserRoles.Contains(Oids.oidRolesAdmin))
        {
            dt = TimeTrackLogic.Logic.DbMethods.GetWarningsByEmployee(loggedIdEmployees);
        }
        else
        {
            dt = TimeTrackLogic.Logic.DbMethods.GetAllWarnings(loggedIdEmployees);
        }

        if (dt != null)
        {
            DtDefaultEmployeeWarningsEdit = dt;
            ASPxGridViewWarnings.DataSource = DtDefaultEmployeeWarningsEdit;
            ASPxGridViewWarnings.DataBind();
        }
    }
    #endregion

    #region ButtonClicks
    /// <summary>
    /// CommandArgument must carry at least four ';'-separated fields in this order: warning id,
    /// title, occurrence date, employee id. The title and date are used only in the audit text.
    /// </summary>
    protected void ImageButtonDelete_Command(object sender, CommandEventArgs e)
    {
        string[] parameters = e.CommandArgument.ToString().Split(';');
        string idWarning = parameters[0];
        string title = parameters[1];
        string dateOccurrence = parameters[2];
        string idEmployee = parameters[3];

        // With EmployeesOnlyEditWarningsCreatedByThem set, a non-admin may delete only rows whose
        // fourth field equals loggedIdEmployees. This is an ordinal string comparison, so "07" and
        // "7" count as different employees.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.EmployeesOnlyEditWarningsCreatedByThem && !UserRoles.Contains(Oids.oidRolesAdmin) && idEmployee != loggedIdEmployees)
        {
            ShowAlertBox("Não pode eliminar avisos que não foram criados por si!", "Warning", "");
            return;
        }

        // An id of "0" is ignored silently, without any alert.
        if (idWarning == "0")
            return;

        // confirm_value may hold several comma-separated answers. Only the last one is compared
        // with Resx.Confirm, so for "a,b" only "b" decides whether the delete goes ahead.
        string[] selectedValues = Request.Form["confirm_value"].Split(',');
        if (selectedValues[selectedValues.Length - 1] == Resx.Confirm)
        {
            // Any non-negative result from DeleteWarnings counts as success. A negative one shows
            // the error alert and leaves the list untouched.
            if (TimeTrackLogic.Logic.DbMethods.DeleteWarnings(idWarning) >= 0)
            {
                ShowAlertBox(Resx.WarningDeletedSuccessfully, "Success", "");
                // Reloading refreshes the kept table and the grid so the deleted row disappears.
                // The audit entry is written afterwards from the argument's title and date, not
                // from the database.
                LoadWarnings();

                string nomeRegistoPT = string.Format(Rm_GetString("WarningDelete", "PT"), title, dateOccurrence);
                string nomeRegistoEN = string.Format(Rm_GetString("WarningDelete", "EN"), title, dateOccurrence);
                string nomeRegistoFR = string.Format(Rm_GetString("WarningDelete", "FR"), title, dateOccurrence);
                string nomeRegistoES = string.Format(Rm_GetString("WarningDelete", "ES"), title, dateOccurrence);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, nomeRegistoPT, nomeRegistoEN, nomeRegistoFR, nomeRegistoES, loggedIdUser, "Portal");
            }
            else
                ShowAlertBox(Resx.ErrorDeletingWarning, "Error", "");
        }
    }
    /// <summary>
    /// Only the first and fourth argument fields are used here. The ownership check matches the
    /// delete command, so an allowed user is redirected to AddWarning.aspx with the warning id in
    /// the query string, while ButtonNew opens the same page without one.
    /// </summary>
    protected void ImageButtonView_Command(object sender, CommandEventArgs e)
    {
        string[] parameters = e.CommandArgument.ToString().Split(';');
        string idEmployee = parameters[3];
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.EmployeesOnlyEditWarningsCreatedByThem && !UserRoles.Contains(Oids.oidRolesAdmin) && idEmployee != loggedIdEmployees)
        {
            ShowAlertBox("Não pode editar avisos que não foram criados por si!", "Warning", "");
            return;
        }
        string idWarning = parameters[0];
        
        Response.Redirect("~/Warnings/AddWarning.aspx?idWarning=" + idWarning);
    }
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Warnings/AddWarning.aspx");
    }
    /// <summary>
    /// Exports only when the kept table has rows; otherwise the click does nothing and shows no
    /// message. The file goes to Downloads\Excel under the application root and is named from
    /// Resx.QuickAnnouncements plus a timestamp to the second.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (DtDefaultEmployeeWarningsEdit != null && DtDefaultEmployeeWarningsEdit.Rows.Count > 0)
            {
                string directory = Server.MapPath("~");
                // MapPath may return the root with or without a trailing backslash, so one is
                // added when missing before the folder names are appended.
                if (!directory.EndsWith("\\"))
                    directory = directory + "\\";
                string path = directory + "Downloads\\Excel";
                string newFile = path + "\\" + Resx.QuickAnnouncements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + newFile);

                using (XLWorkbook workbook = new XLWorkbook())
                {
                DataTable dataTable = new DataTable();

                dataTable.Columns.Add(Resx.Title, typeof(string));
                dataTable.Columns.Add(Resx.Date, typeof(string));


                // Only title and publishDate are copied, both as text via ToString, so dates
                // appear in whatever format the server culture gives.
                for (int i = 0; i < DtDefaultEmployeeWarningsEdit.Rows.Count; i++)
                {
                    dataTable.Rows.Add
                    (
                        DtDefaultEmployeeWarningsEdit.Rows[i]["title"].ToString(),
                        DtDefaultEmployeeWarningsEdit.Rows[i]["publishDate"].ToString()
                    );
                }

                workbook.Worksheets.Add(dataTable, Resx.QuickAnnouncements);
                // Worksheet(1) is the single sheet added just above.
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(newFile);

                FileInfo f = new FileInfo(newFile);

                // The browser is told to open the file's URL under PortalUrl only if the file now
                // exists on disk.
                if (f.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + f.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while building or saving the workbook is logged and reported with a
            // generic alert; no partial download is offered.
            Shared.Log.Error("", ex);
            ShowAlertBox("Erro ao exportar o ficheiro!", "Error", "");
        }
    }
    #endregion

    #region Grid

    /// <summary>
    /// Only data rows are handled. SendToMe true hides ImageNotApproved and leaves ImageApproved
    /// shown; false does the reverse. The template images are looked up before the row-type check.
    /// </summary>
    protected void ASPxGridViewWarnings_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ASPxGridView grid = sender as ASPxGridView;
        Image ImageNotApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        Image ImageApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");

        if (e.RowType != GridViewRowType.Data)
            return;

        if (Convert.ToBoolean(e.GetValue("SendToMe")))
        {
            ImageNotApproved.Visible = false;
            return;
        }
            
        ImageApproved.Visible = false;
    }
    #endregion

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set before any Resx text is read, so ButtonNew's caption follows it.
        setLanguageFromSelect();
        ButtonNew.Text = Resx.New;
    }
}
