/*
 * Lists the holidays for one chosen year in a grid, with links to add, edit and delete holidays
 * and an export of the visible rows to an Excel file. On the first load, every holiday is read
 * into _dtAllHolidays and given a month-name column. loadHolidaysYear then copies the fixed
 * holidays and those of the chosen year into _dtHolidaysYear, which the grid and the export both
 * read. A delete or a change of year reloads or filters these tables again. What the page shows
 * depends on the user's permission functions.
 */
using System;
using System.Collections;
using System.IO;
using System.Web.UI;
using System.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using Shared = time.track.utils.Shared;

public partial class Configurations_EditHoliday : BasePage
{
    #region Page_Load
    /// <summary>
    /// Localized texts for the delete confirmation (question, confirm and cancel), set by
    /// loadLanguageResources on every request.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // With no logic object there is no usable session, so the user is sent to the login
            // page with the SessionExpired reason and the current path.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions and grid texts are set before any permission check, so they are in place
            // even when the method returns early.
            loadLanguageResources();

            // Without the read function the user gets a warning and is sent to HomeUrl; the
            // remaining setup is skipped.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsHolidaysRead)) //Acesso a página
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsHolidaysCreate)) //Criar Feriado
            {
                ButtonNew.Visible = false;
            }

            // The first real request writes an audit entry in four languages and the access log,
            // fills the year list and loads the data; callbacks and postbacks skip all of this.
            if (!IsCallback && !IsPostBack)
            {
                string ptD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Holidays", "PT"));
                string enD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Holidays", "EN"));
                string frD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Holidays", "FR"));
                string esD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Holidays", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptD, enD, frD, esD, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                ASPxComboBoxYear.Items.Clear();
                ASPxComboBoxYear.Items.AddRange((ICollection)TimeTrackLogic.Logic.Parameters.Years);

                // Selects the item whose text equals the current year; if several items match, the
                // last one stays selected.
                for (int i = 0; i < ASPxComboBoxYear.Items.Count; i++)
                {
                    if (ASPxComboBoxYear.Items[i].Text.Equals(DateTime.Now.Year.ToString()))
                    {
                        ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items[i].Index;
                    }
                }

                LoadInitData();

                loadHolidaysYear(DateTime.Now.Year);
            }

            // On a callback or postback, the grid is bound again to the year table if
            // _dtHolidaysYear holds one, so that paging and sorting have data.
            if (IsCallback || IsPostBack)
            {
                if (_dtHolidaysYear != null)
                {
                    ASPxGridView1.DataSource = _dtHolidaysYear;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the log line starts with the account ID, padded to 20 characters; any
            // failure then sends the user to the login page.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Holidays;
        ButtonNew.Text = Resx.New;
        ASPxLabel4.Text = Resx.Year + ":";

        // Every column is cast to GridViewDataTextColumn, so all grid columns must be of that
        // type, or the cast throws and Page_Load's catch redirects to login.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("day"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Day;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("MonthText"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Month;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;

                // The delete and edit columns are hidden unless the user has the matching delete
                // or update function.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsHolidaysDelete)) //Apagar Feriado
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;

                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsHolidaysUpdate)) //Editar feriado
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }

        //Grid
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
    /// Replaces _dtAllHolidays with a fresh read of all holidays and adds MonthText, the month name
    /// taken from Parameters.Months using the 1-based month column. For example, month 3 reads
    /// index 2.
    /// </summary>
    private void LoadInitData()
    {
        _dtAllHolidays = TimeTrackLogic.Logic.DbMethods.getAllHolidays();

        if (_dtAllHolidays != null)
        {
            _dtAllHolidays.Columns.Add("MonthText", typeof(System.String));

            for (int i = 0; i < _dtAllHolidays.Rows.Count; i++)
            {
                // A row whose month can't be converted or is out of range is skipped and keeps an
                // empty MonthText, so one bad row does not stop the load.
                try
                {
                    _dtAllHolidays.Rows[i]["MonthText"] = TimeTrackLogic.Logic.Parameters.Months[Convert.ToInt32(_dtAllHolidays.Rows[i]["month"]) - 1].ToString();
                }
                catch (Exception)
                {

                }
            }
        }
    }
    #endregion Page_Load

    #region Right_Buttons
    /// <summary>
    /// With no idHoliday in the query string, AddHoliday opens in create mode.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/AddHoliday.aspx");
    }

    protected void ImageEditHoliday_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string holidayId = e.CommandArgument.ToString();
        // The command argument is the holiday ID, passed on as the idHoliday query parameter.
        Response.Redirect("~/Configurations/AddHoliday.aspx?idHoliday=" + holidayId);
    }
    #endregion Right_Buttons

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Turns the list index back into a year, with index 0 standing for ten years before now.
        // If the current year is Y, index 10 gives Y and index 12 gives Y+2. This holds only when
        // the year list starts at Y-10 and goes up one year per item.
        loadHolidaysYear(ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10));
    }

    /// <summary>
    /// Builds _dtHolidaysYear from _dtAllHolidays and binds the grid to it; errors are only logged,
    /// so the grid keeps its previous data.
    /// </summary>
    private void loadHolidaysYear(int year)
    {
        try
        {
            if (_dtHolidaysYear == null)
            {
                _dtHolidaysYear = _dtAllHolidays.Copy();
            }
            _dtHolidaysYear.Clear();

            // The filter takes fixed holidays, which recur every year, plus those of the given
            // year. For year 2030 it reads "fixed = True OR year = 2030".
            string whereYear = string.Format("fixed = {0} OR year = {1}", true, year);
            DataRow[] ar = _dtAllHolidays.Select(whereYear);

            // The table is replaced by a new one holding only the filtered rows, so the copy and
            // clear above only matter if this conversion throws.
            _dtHolidaysYear = ConvertDataRowToTable(ar);

            ASPxGridView1.DataSource = _dtHolidaysYear;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error loading holidays for year " + year + ": " + ex.Message, ex);
        }
    }

    private DataTable ConvertDataRowToTable(DataRow[] ar)
    {
        try
        {
            // Clone copies the schema, including the added MonthText column, but no rows;
            // ImportRow then copies each selected row's values. On any failure the method returns
            // null.
            DataTable dt = _dtAllHolidays.Clone();

            foreach (DataRow dr in ar)
            {
                dt.ImportRow(dr);
            }
            return dt;
        }
        catch (Exception)
        {
            return null;
        }
    }

    protected void ImageDeleteHoliday_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            //Usar isto para confirmacao
            string[] confirm_value = Request.Form["confirm_value"].Split(',');

            // The command argument has the form "id;name": the ID is used to delete and the name
            // goes into the audit text.
            string[] commandArgument = e.CommandArgument.ToString().Split(';');

            // Only the last comma-separated entry of confirm_value is compared with the localized
            // confirm text; any other answer does nothing.
            if (confirm_value[confirm_value.Length - 1] == Resx.Confirm)
            {
                string ptD = string.Format(time.track.logic.Shared.Rm_GetString("Holiday", "PT") + " {0}", commandArgument[1]);
                string enD = string.Format(time.track.logic.Shared.Rm_GetString("Holiday", "EN") + " {0}", commandArgument[1]);
                string frD = string.Format(time.track.logic.Shared.Rm_GetString("Holiday", "FR") + " {0}", commandArgument[1]);
                string esD = string.Format(time.track.logic.Shared.Rm_GetString("Holiday", "ES") + " {0}", commandArgument[1]);
                // The audit entry is written before the delete, so it is recorded even when the
                // deletion fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, ptD, enD, frD, esD, loggedIdUser, "Portal");

                // delHolidays returns 0 on success. After a success, all holidays are read again
                // and filtered to the year still selected.
                if (TimeTrackLogic.Logic.DbMethods.delHolidays(commandArgument[0]) == 0)
                {
                    ShowAlertBox(Resx.HolidaySuccessfullyDeleted, "Success", "");

                    LoadInitData();
                    loadHolidaysYear(ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10));
                }
                else
                {
                    ShowAlertBox(Resx.ErrorDeletingHoliday, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            // A missing confirm_value field or an argument without a ";" throws here and shows the
            // same delete error.
            ShowAlertBox(Resx.ErrorDeletingHoliday, "Error", "");
            Shared.Log.Error("Error delete holiday: " + ex.Message, ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported when the year table is null or has no rows.
            if (_dtHolidaysYear != null && _dtHolidaysYear.Rows.Count > 0)
            {
                string fullMapPath = Server.MapPath("~");

                // Adds a trailing backslash so the Downloads\Excel subfolder joins onto the site
                // root.
                if (!fullMapPath.EndsWith("\\"))
                {
                    fullMapPath += "\\";
                }

                string fileFolder = fullMapPath + "Downloads\\Excel";
                // The timestamp, in yyyy-MM-dd_HHmmss form, keeps file names unique down to the
                // second.
                string fullFileName = fileFolder + "\\" + Resx.Holidays + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + fullFileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
                    // A separate table with localized headers holds only day, month name and
                    // holiday name, in that order, so the sheet leaves out the other columns.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resx.Day, typeof(System.String));
                    dt.Columns.Add(Resx.Month, typeof(System.String));
                    dt.Columns.Add(Resx.Name, typeof(System.String));

                    for (int sd = 0; sd < _dtHolidaysYear.Rows.Count; sd++)
                    {
                        dt.Rows.Add(
                        _dtHolidaysYear.Rows[sd]["day"].ToString(),
                        _dtHolidaysYear.Rows[sd]["MonthText"].ToString(),
                        _dtHolidaysYear.Rows[sd]["name"].ToString());
                    }

                    wb.Worksheets.Add(dt, Resx.Holidays);
                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(fullFileName);
                }

                // The browser opens the file through the portal's Downloads/Excel URL only if it
                // was written to disk; any error along the way is only logged.
                FileInfo fInfo = new FileInfo(fullFileName);

                if (fInfo.Exists)
                {
                    string radUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + radUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }
}
