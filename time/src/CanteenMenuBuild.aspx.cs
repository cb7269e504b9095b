/*
 * Lets a user pick a menu, year, month and week, then lists the plates assigned to that menu in
 * that week in a grid, and adds, replaces, deletes or exports those assignments. Page_Load checks
 * the session and binds the plates tree inside the ddNodes dropdown on every request. Only on the
 * first request does it audit the visit and build the combos; later requests rebind the grid from
 * dtCanteenMenuBuild. Month and year choices feed LoadWeekArrayListData, which fills both weeks
 * and the week combo through GetWeeks. RefreshData, add and edit all read weeks at the week
 * combo's selected index, and editing needs ImageCostCenterList_Command to have stored a row id in
 * idsCanteenMenuPlates first.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.IO;
using System.Linq;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

public class CanteenMenuBuild : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation prompt. loadLanguageResources refills them on
    /// every load.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    /// <summary>
    /// Not bound by the designer. Page_Load looks it up inside ddNodes on each request, because
    /// every request gets a new page instance where this field starts as null.
    /// </summary>
    private ASPxTreeList TreeDeps;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelMenu;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMenu;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxWeek;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected System.Web.UI.WebControls.Label LabelContact;
    protected DevExpress.Web.ASPxLabel ASPxLabelDate;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelSubmenuNumber;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditSubmenuNumber;
    protected DevExpress.Web.ASPxLabel ASPxLabelPlates;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ASPxButtonAddMenu;
    protected DevExpress.Web.ASPxButton ASPxButtonEditMenu;
    protected DevExpress.Web.ASPxButton ASPxButtonClear;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// The tree is bound on every request and before the control event handlers run, so add, edit
    /// and clear can read its selected nodes. Any exception is logged and the user is sent to the
    /// login page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session, and the rest of the load is
            // skipped.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            else
            {
                loadLanguageResources();

                if (!IsCallback && !IsPostBack)
                {
                    // Plates are loaded only on the first request, but the tree below is rebound
                    // from dtCanteenPlatesTree on every request.
                    LoadCanteenPlates();
                }
                if (TreeDeps == null)
                {
                    TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
                }
                TreeDeps.DataSource = dtCanteenPlatesTree;
                TreeDeps.DataBind();

                if (!IsCallback && !IsPostBack)
                {
                    TreeDeps.ExpandAll();

                    string logPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("CanteenMenuBuild", "PT"));
                    string logEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("CanteenMenuBuild", "EN"));
                    string logFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("CanteenMenuBuild", "FR"));
                    string logES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("CanteenMenuBuild", "ES"));

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    // Clearing the table leaves the grid empty until the user runs a consultation.
                    dtCanteenMenuBuild = null;

                    LoadInitData();
                }

                // The grid is rebound on postbacks and callbacks so that paging and grid callbacks
                // still have data. Until RefreshData has filled the table, the grid stays unbound.
                if (IsCallback || IsPostBack)
                {
                    if (dtCanteenMenuBuild != null)
                    {
                        ASPxGridView1.DataSource = dtCanteenMenuBuild;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode, the account id padded to 20 characters is put in front of the logged
            // message.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// setLanguageFromSelect runs first so the Resx lookups below return the selected language.
    /// Column captions are set only for columns whose runtime type name is exactly
    /// GridViewDataTextColumn and whose Name is name, edit or delete.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name == "GridViewDataTextColumn")
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Edit;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Delete;
                }
            }
        }

        // Summary.Text is assigned again further down, and that later value is the one that stays.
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
    /// Runs only on the first request. The year combo is filled before the month combo, and both
    /// before the weeks, because LoadWeekArrayListData reads both of their selected indices.
    /// </summary>
    private void LoadInitData()
    {
        idsCanteenMenuPlates = "";

        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");
        ASPxComboBoxMenu.ValueField = "id";
        ASPxComboBoxMenu.TextField = "name";
        ASPxComboBoxMenu.DataSource = dt;
        ASPxComboBoxMenu.DataBind();

        LoadDataComboBoxYear();
        LoadComboMonth();

        // dtWeeks is created only here, so the month handler's later calls to
        // LoadWeekArrayListData depend on this table still being present on postback.
        dtWeeks = new DataTable();
        dtWeeks.Columns.Add("id", typeof(int));
        dtWeeks.Columns.Add("name", typeof(string));
        LoadWeekArrayListData();

        // Day ids 0 to 6 are day offsets from a Monday week start. Add and edit add this value to
        // StartWeek, so Wednesday (2) plus a week starting Monday the 3rd gives the 5th.
        DataTable dt2 = new DataTable();
        dt2.Columns.Add("id", typeof(int));
        dt2.Columns.Add("name", typeof(string));
        dt2.Rows.Add(0, Resx.Monday);
        dt2.Rows.Add(1, Resx.Tuesday);
        dt2.Rows.Add(2, Resx.Wednesday);
        dt2.Rows.Add(3, Resx.Thursday);
        dt2.Rows.Add(4, Resx.Friday);
        dt2.Rows.Add(5, Resx.Saturday);
        dt2.Rows.Add(6, Resx.Sunday);

        ASPxComboBoxDate.ValueField = "id";
        ASPxComboBoxDate.TextField = "name";
        ASPxComboBoxDate.DataSource = dt2;
        ASPxComboBoxDate.DataBind();

        ASPxComboBoxDate.SelectedIndex = 0;
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    /// <summary>
    /// The command argument is split on semicolons. Part 0 is the row id, which is stored for a
    /// later edit; part 1 is a comma list of plate keys; part 3 is the submenu number; part 2 is
    /// not read. The row's date is looked up in dtCanteenMenuBuild so the day combo can be set.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string[] cmArray = e.CommandArgument.ToString().Split(';');

        idsCanteenMenuPlates = cmArray[0];

        // idsCanteenMenuPlates is already set before this lookup, so it keeps the new id even when
        // no row matches and nothing else changes.
        DataRow[] drA = dtCanteenMenuBuild.Select("id = '" + idsCanteenMenuPlates + "'");
        if (drA != null && drA.Length > 0)
        {
            DateTime date = Convert.ToDateTime(drA[0]["date"]);
            DayOfWeek dw = date.DayOfWeek;

            // DayOfWeek counts from Sunday as 0, while the day combo counts from Monday as 0. So
            // Sunday maps to index 6, and every other day maps to its value minus one.
            switch (dw)
            {
                case DayOfWeek.Sunday:
                    ASPxComboBoxDate.SelectedIndex = 6;
                    break;
                case DayOfWeek.Monday:
                    ASPxComboBoxDate.SelectedIndex = 0;
                    break;
                case DayOfWeek.Tuesday:
                    ASPxComboBoxDate.SelectedIndex = 1;
                    break;
                case DayOfWeek.Wednesday:
                    ASPxComboBoxDate.SelectedIndex = 2;
                    break;
                case DayOfWeek.Thursday:
                    ASPxComboBoxDate.SelectedIndex = 3;
                    break;
                case DayOfWeek.Friday:
                    ASPxComboBoxDate.SelectedIndex = 4;
                    break;
                case DayOfWeek.Saturday:
                    ASPxComboBoxDate.SelectedIndex = 5;
                    break;
                default:
                    break;
            }

            ASPxSpinEditSubmenuNumber.Value = Convert.ToInt32(cmArray[3]);

            // The previous selection is cleared so that only this row's plates end up selected.
            TreeDeps.UnselectAll();
            string[] platesA = cmArray[1].Split(',');
            foreach (string s in platesA)
            {
                SetSelectedNode(TreeDeps, s);
            }

            ddNodes.Text = "";
            // The dropdown text is rebuilt as the selected node names joined by commas, for
            // example "Soup,Fish".
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                ddNodes.Text += (ddNodes.Text == "" ? node.GetValue("name") : string.Format(",{0}", node.GetValue("name")));
            }

            ASPxButtonEditMenu.Enabled = true;
        }
    }

    /// <summary>
    /// The confirm_value form field may hold several comma-separated answers, and only the last one
    /// is compared with Resx.Confirm. The audit entry is written before the delete is attempted. A
    /// result of zero or more counts as success and reloads the grid through RefreshData.
    /// </summary>
    protected void ImageDeleteCanteenMenuBuild_Command(object sender, CommandEventArgs e)
    {
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        string[] cmArray = e.CommandArgument.ToString().Split(';');
        try
        {
            // Only the final answer counts. For example, "Cancel,Confirm" goes ahead with the
            // delete, while "Confirm,Cancel" does nothing.
            if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
            {
                string logPT = String.Format(Shared.Rm_GetString("CanteenMenuBuild", "PT") + " {0}", cmArray[1]);
                string logEN = String.Format(Shared.Rm_GetString("CanteenMenuBuild", "EN") + " {0}", cmArray[1]);
                string logFR = String.Format(Shared.Rm_GetString("CanteenMenuBuild", "FR") + " {0}", cmArray[1]);
                string logES = String.Format(Shared.Rm_GetString("CanteenMenuBuild", "ES") + " {0}", cmArray[1]);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

                if (TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenuPlates(cmArray[0]) >= 0)
                {
                    ShowAlertBox("Menu eliminado com sucesso!", "Success", "");
                    RefreshData();
                }
                else
                {
                    ShowAlertBox("Erro ao eliminar menu!", "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete cost center: " + cmArray[0], ex);
            ShowAlertBox("Erro ao eliminar menu!", "Error", "");
        }
    }

    /// <summary>
    /// Exports only the name column of the current grid table to a single-sheet workbook under
    /// Downloads\Excel in the application root. It then opens that file through PortalUrl in a new
    /// window. Nothing happens when no consultation has loaded rows.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtCanteenMenuBuild != null && dtCanteenMenuBuild.Rows.Count > 0)
            {
                string Path = Server.MapPath("~");
                // Server.MapPath may return the root without a trailing separator, so one is added
                // before the folder names are appended.
                if (!Path.EndsWith("\\"))
                {
                    Path += "\\";
                }
                // The name is stamped to the second and given a unique suffix, so two exports never
                // share a file name.
                string filePath = Path + "Downloads\\Excel" + "\\Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + filePath);

                var workbook = new ClosedXML.Excel.XLWorkbook();

                DataTable dt2 = new DataTable();
                dt2.Columns.Add(Resx.Name, typeof(string));
                for (int i = 0; i < dtCanteenMenuBuild.Rows.Count; i++)
                {
                    dt2.Rows.Add(dtCanteenMenuBuild.Rows[i]["name"].ToString());
                }

                workbook.Worksheets.Add(dt2, "Pratos");

                // Column widths are fitted to the names before saving, on the sheet just added.
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(filePath);
                workbook.Dispose();

                FileInfo fi = new FileInfo(filePath);
                // The open-window script is registered only when the saved file is found on disk.
                if (fi.Exists)
                {
                    String url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error export canteen menu plates: " + ex.Message, ex);
            ShowAlertBox("Erro ao exportar pratos!", "Error", "");
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Requires a selected menu. Loads that menu's plates between the selected week's StartWeek and
    /// StopWeek and keeps the table in dtCanteenMenuBuild, where postback rebinding, the edit
    /// lookup and the export read it.
    /// </summary>
    private void RefreshData()
    {
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        // weeks and the week combo rows are built in the same loop, so index i in the combo is
        // always week i in weeks.
        Week week = (Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];

        dtCanteenMenuBuild = TimeTrackLogic.Logic.DbMethods.GetCanteenMenuPlates(ASPxComboBoxMenu.Value.ToString(), week.StartWeek, week.StopWeek);
        ASPxGridView1.DataSource = dtCanteenMenuBuild;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// A new month rebuilds weeks and the week combo, and the default week is reselected.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }

    private void LoadComboMonth()
    {
        if (TimeTrackLogic.Logic.Parameters.Months.Count > 0)
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // The current month is selected by index, Month - 1, so January is index 0. Nothing
            // changes when Parameters.Months is empty.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        }
    }

    /// <summary>
    /// The year combo holds the previous, current and next year at indices 0 to 2, so the year is
    /// the index plus the current year minus one; in 2025, index 1 gives 2025. Each row id is the
    /// culture's week-of-year number with Monday as the first day. The default selection is the
    /// week containing now, or index 0 if no week contains it.
    /// </summary>
    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();

        int month = ASPxComboBoxMonth.SelectedIndex + 1;
        int year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 1);
        weeks = GetWeeks(new DateTime(year, month, 1), DayOfWeek.Monday);
        int defaultSelect = 0;
        for (int i = 0; i < weeks.Count; i++)
        {
            // The day i * 7 + 1 is capped at the last day of the month, so it stays valid when
            // the month spans six weeks.
            DateTime d = new DateTime(year, month, Math.Min(i * 7 + 1, DateTime.DaysInMonth(year, month)));
            int weekofyear = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

            Week w = (Week)weeks[i];
            dtWeeks.Rows.Add(weekofyear, w.WeekIntervalText);

            if (DateTime.Now >= w.StartWeek && DateTime.Now <= w.StopWeek)
            {
                defaultSelect = i;
            }
        }
        ASPxComboBoxWeek.DataSource = dtWeeks;
        ASPxComboBoxWeek.ValueField = "id";
        ASPxComboBoxWeek.TextField = "name";
        ASPxComboBoxWeek.DataBind();

        ASPxComboBoxWeek.SelectedIndex = defaultSelect;
    }

    /// <summary>
    /// Returns consecutive seven-day Week objects. The first starts on startOfWeek on or before the
    /// 1st, and the last contains the month's final day. The gap uses the argument's own day of
    /// week, so the caller must pass the 1st, as LoadWeekArrayListData does. For a 31-day month
    /// starting on a Wednesday, tmpDate is two days earlier, 33 days remain to the next 1st, and
    /// (33 + 6) / 7 gives 5 weeks.
    /// </summary>
    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        DateTime firstOfMonth = new DateTime(month.Year, month.Month, 1);
        // C# % keeps the sign of the left side, so gap runs from -6 to 0. If the 1st is a
        // Wednesday (3) and startOfWeek is Monday (1), gap is -2 and the first week starts two
        // days before the 1st. If the 1st is a Sunday (0), gap is -6 and the first week starts
        // six days before the 1st.
        int gap = ((int)startOfWeek - (int)month.DayOfWeek - 7) % 7;
        DateTime tmpDate = firstOfMonth.AddDays(gap);


        var weeks = new ArrayList();

        DateTime start = tmpDate;
        // The count covers every day from tmpDate to the last day of the month.
        int nWeeks = ((firstOfMonth.AddMonths(1) - tmpDate).Days + 6) / 7;
        for (int i = 0; i < nWeeks; i++)
        {
            if (i > 0)
            {
                start = start.AddDays(7);
            }
            // Each end is six days after its start, with the same time of day as the start.
            DateTime end = start.AddDays(6);
            weeks.Add(new Week(TimeTrackLogic.Logic, start, end));
        }

        return weeks;
    }

    /// <summary>
    /// Counts the days 1, 8, 15 and so on that fall inside the month. Months of 29 to 31 days give
    /// 5, and a 28-day February gives 4.
    /// </summary>
    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        int iNrWeeks = 0;
        DateTime firstDv = new DateTime(iYear, iMonth, 1);
        while (firstDv.Month == iMonth)
        {
            iNrWeeks++;
            firstDv = firstDv.AddDays(7);
        }
        return iNrWeeks;
    }

    /// <summary>
    /// Adds the previous, current and next year, in that order, and selects the current year at
    /// index 1. LoadWeekArrayListData relies on this order to turn the index back into a year.
    /// </summary>
    private void LoadDataComboBoxYear()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), DateTime.Now.Year - 1);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), DateTime.Now.Year + 1);
        ASPxComboBoxYear.SelectedIndex = 1;
    }

    /// <summary>
    /// Requires a menu and at least one selected tree node whose key is a row id in
    /// dtCanteenPlates; other selected nodes are left out. The plates are saved on the chosen day
    /// of the chosen week. Afterwards the selection is cleared and the grid is reloaded.
    /// </summary>
    protected void ASPxButtonAddMenu_Click(object sender, EventArgs e)
    {
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        List<string> listNodes = new List<string>();
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (dtCanteenPlates.Select("id = '" + node.Key + "'").Length > 0)
            {
                listNodes.Add(node.Key);
            }
        }

        if (listNodes.Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um prato!", "Warning", "");
            return;
        }

        // The date is the week start plus the day offset. For a week starting Monday the 3rd with
        // Thursday (3) chosen, the date is the 6th.
        DateTime date = ((Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)]).StartWeek.AddDays(Convert.ToInt32(ASPxComboBoxDate.Value));

        TimeTrackLogic.Logic.DbMethods.AddCanteenMenuPlates(ASPxComboBoxMenu.Value.ToString(), listNodes, date, Convert.ToInt32(ASPxSpinEditSubmenuNumber.Value));

        TreeDeps.UnselectAll();
        ddNodes.Text = "";

        RefreshData();
    }

    /// <summary>
    /// The edit button is disabled first, so it is off even when validation below returns early.
    /// The row stored by ImageCostCenterList_Command is replaced by a new set of plates with the
    /// chosen date and submenu number.
    /// </summary>
    protected void ASPxButtonEditMenu_Click(object sender, EventArgs e)
    {
        ASPxButtonEditMenu.Enabled = false;

        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning", "");
            return;
        }

        List<string> listNodes = new List<string>();
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (dtCanteenPlates.Select("id = '" + node.Key + "'").Length > 0)
            {
                listNodes.Add(node.Key);
            }
        }

        if (listNodes.Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um prato!", "Warning", "");
            return;
        }

        DateTime date = ((Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)]).StartWeek.AddDays(Convert.ToInt32(ASPxComboBoxDate.Value));

        // The old entry is deleted before the new one is added, so the edit replaces the row
        // instead of adding to it. idsCanteenMenuPlates is not cleared here.
        TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenuPlates(idsCanteenMenuPlates);

        TimeTrackLogic.Logic.DbMethods.AddCanteenMenuPlates(ASPxComboBoxMenu.Value.ToString(), listNodes, date, Convert.ToInt32(ASPxSpinEditSubmenuNumber.Value));

        TreeDeps.UnselectAll();
        ddNodes.Text = "";

        RefreshData();
    }

    /// <summary>
    /// Clears the plate selection and forgets the row being edited, so a new row must be picked
    /// before editing again.
    /// </summary>
    protected void ASPxButtonClear_Click(object sender, EventArgs e)
    {
        ASPxButtonEditMenu.Enabled = false;

        TreeDeps.UnselectAll();
        ddNodes.Text = "";
        idsCanteenMenuPlates = "";
    }
}
