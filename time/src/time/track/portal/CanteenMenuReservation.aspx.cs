/*
 * Runs a portal page that lists an employee's canteen menu reservations for one menu and one week,
 * makes and cancels reservations, and exports the list to Excel. Page_Load binds the
 * department/employee tree on every request; on first load it also audits the view and fills the
 * menu, year, month and week pickers. RefreshData picks the employee from the tree, or from the
 * logged user under OnlyIsData, and stores the query result in dtCanteenMenuReservation. The grid,
 * the export and both reservation commands read that table on later requests.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track.portal
{
    public partial class CanteenMenuReservation : BasePage
    {
        /// <summary>
        /// Caption texts set in loadLanguageResources; yes holds Resx.Confirm, the text that
        /// ImageCancelReservation_Command looks for in the posted confirm_value.
        /// </summary>
        public String delete, yes, no;
        /// <summary>
        /// Found inside the ddNodes drop-down on the first access and kept for the rest of the
        /// request.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (TimeTrackLogic == null)
                {
                    // Without the logic object nothing below can run, so the user is sent to login
                    // with the current path.
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }

                loadLanguageResources();

                if (TreeDeps == null)
                {
                    TreeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");
                }

                // Binding runs on postbacks and callbacks as well, so the tree has its nodes when
                // the handlers read FocusedNode.
                TreeDeps.DataSource = dtDepartmentsEmployeesTree;
                TreeDeps.DataBind();

                if (!IsCallback && !IsPostBack)
                {
                    // Tree expansion, auditing, logging and picker setup happen only on the first
                    // GET; later requests keep the control state.
                    TreeDeps.ExpandAll();

                    // The same audit text is built in four languages, each as the localized "view
                    // page" pattern filled with "Search" plus the page title.
                    String logPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("CanteenMenuReservation", "PT"));
                    String logUK = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("CanteenMenuReservation", "EN"));
                    String logFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("CanteenMenuReservation", "FR"));
                    String logES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("CanteenMenuReservation", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logUK, logFR, logES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);


                    // Clears any result kept from an earlier visit, so the grid and the export
                    // stay empty until Consult is pressed.
                    dtCanteenMenuReservation = null;

                    // Runs after the result is cleared, so the week list is built on the current
                    // date.
                    LoadInitData();

                }

                if (IsCallback || IsPostBack)
                {
                    // Rebinds the kept result on each postback so paging and the row commands work
                    // against the same rows; this is skipped when nothing has been queried yet.
                    if (dtCanteenMenuReservation != null)
                    {
                        ASPxGridView1.DataSource = dtCanteenMenuReservation;
                        ASPxGridView1.DataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                // In cloud mode the message is prefixed with the account ID, padded to 20
                // characters so log columns line up.
                time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
        }
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            //ROW EDIT AND REMOVE
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                // Only text columns are matched, by type name; columns of other types keep their
                // markup captions.
                if ((ASPxGridView1.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if(((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("name"))
                    {
                        ASPxGridView1.Columns[i].Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("edit"))
                    {
                        ASPxGridView1.Columns[i].Caption = Resx.Edit;
                    }
                    if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("delete"))
                    {
                        ASPxGridView1.Columns[i].Caption = Resx.Delete;
                    }
                }
            }

            //EMPTY MESSAGE 
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            // Pager, grouping, empty-row and loading texts come from the same resource set as the
            // column captions.
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            // Summary.Text was already set above; this later assignment is the value that stays.
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // This confirmation text is a fixed Portuguese string, not a resource, so it does not
            // follow the selected language.
            this.delete = "Pretende cancelar o pedido de reserva?";
            this.yes = Resx.Confirm;
            this.no = Resx.Cancel;
        }

        private void LoadInitData()
        {
            // Employees limited to their own data get no tree, and RefreshData and
            // ImageMakereservation_Command take their own employee ID instead.
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;

                ASPxLabelEmployees.Visible = false;
                ddNodes.Visible = false;
            }

            idsCanteenMenuPlates = "";

            // Menus fill the menu combo, with id as the value passed to the reservation query and
            // name as the shown text.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");
            ASPxComboBoxMenu.ValueField = "id";
            ASPxComboBoxMenu.TextField = "name";
            ASPxComboBoxMenu.DataSource = dt;
            ASPxComboBoxMenu.DataBind();

            // Year and month must be filled before LoadWeekArrayListData, which reads both
            // SelectedIndex values.
            LoadDataComboBoxYear();
            LoadComboMonth();

            // dtWeeks is created once here and only cleared afterwards, so it has to exist before
            // the first week load.
            dtWeeks = new DataTable();
            dtWeeks.Columns.Add("id", typeof(int));
            dtWeeks.Columns.Add("name", typeof(string));

            LoadWeekArrayListData();
        }

        protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Nothing is written when no query has run or the query returned no rows.
                if (dtCanteenMenuReservation != null && dtCanteenMenuReservation.Rows.Count > 0)
                {
                    string sServerPath = Server.MapPath(@"~");
                    // The path is joined by plain concatenation, so a trailing backslash is added
                    // when MapPath returns none.
                    if (!sServerPath.EndsWith(@"\"))
                    {
                        sServerPath += @"\";
                    }

                    // A timestamp to the second and a unique suffix keep file names apart, e.g.
                    // Pratos_2024-03-05_142310_<suffix>.xlsx.
                    string fileName = sServerPath + "Downloads\\Excel" + "\\Pratos_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";

                    time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                    ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();
                    DataTable dt = new DataTable();

                    // Only the name column is exported, under a localized header, one sheet row
                    // per grid row in the same order.
                    dt.Columns.Add(Resx.Name, typeof(string));


                    for (int i = 0; i < dtCanteenMenuReservation.Rows.Count; i++)
                    {
                        dt.Rows.Add(dtCanteenMenuReservation.Rows[i]["name"].ToString());
                    }

                    wb.Worksheets.Add(dt, "Pratos");

                    // Worksheet(1) is the sheet just added, since ClosedXML numbers worksheets
                    // from one.
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(fileName);

                    FileInfo file = new FileInfo(fileName);
                    // The browser opens the file from the portal's Downloads/Excel URL only if the
                    // save produced it on disk.
                    if (file.Exists)
                    {
                        string fileUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;

                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fileUrl + "','_blank');", true);

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only; the user gets no message and no window opens.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            // A menu is required because its value is the first query argument.
            if (ASPxComboBoxMenu.SelectedItem == null)
            {
                ShowAlertBox("Tem de escolher um menu!", "Warning", "");
                return;
            }

            string employeeId;

            if (OnlyIsData)
            {
                employeeId = loggedIdEmployees;
            }
            else
            {
                if (TreeDeps.FocusedNode == null)
                {
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }

                // The apostrophe is doubled for the DataTable filter syntax. A key that matches
                // one of the logged employee's departments means a department, not an employee,
                // was chosen, so the query is refused.
                DataRow[] rws = loggedEmployeeDepartments.Select(String.Format("idDepartment = '{0}'", TreeDeps.FocusedNode.Key.Replace("'", "''")));

                if (rws.Length != 0)
                {
                    ddNodes.Text = "";
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }
                employeeId = TreeDeps.FocusedNode.Key;
            }

            // The week combo lists rows in the same order as weeks, so its SelectedIndex picks the
            // matching Week with its start and stop dates.
            time.track.logic.Week weekTmp = (time.track.logic.Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];

            dtCanteenMenuReservation = TimeTrackLogic.Logic.DbMethods.GetCanteenMenuReservations(ASPxComboBoxMenu.Value.ToString(), employeeId, weekTmp.StartWeek, weekTmp.StopWeek);

            // The result is kept in dtCanteenMenuReservation before binding, so later postbacks
            // can rebind it and commands can look rows up by id.
            ASPxGridView1.DataSource = dtCanteenMenuReservation;
            ASPxGridView1.DataBind();
        }

        protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the month rebuilds the week list and selects the week containing today, or
            // the first week of that month.
            LoadWeekArrayListData();
        }

        private void LoadComboMonth()
        {
            if (TimeTrackLogic.Logic.Parameters.Months.Count > 0)
            {
                ASPxComboBoxMonth.Items.Clear();
                ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);

                // Selects the current month, so index i stands for month i+1;
                // LoadWeekArrayListData relies on this mapping.
                ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
            }
        }

        private void LoadWeekArrayListData()
        {

            // Rows are cleared instead of recreating the table, so its columns stay as
            // LoadInitData defined them.
            dtWeeks.Rows.Clear();

            int month = ASPxComboBoxMonth.SelectedIndex + 1;
            // Matches LoadDataComboBoxYear's order: index 0 is last year, 1 this year, 2 next
            // year; e.g. index 2 in 2024 gives 2025.
            int year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 1);

            // GetWeeks uses the weekday of the date it is given, so the 1st of the month is
            // passed.
            weeks = GetWeeks(new DateTime(year, month, 1), DayOfWeek.Monday);

            int index = 0;

            for (int idx = 0; idx < weeks.Count; idx++)
            {
                // Day idx*7+1 is capped at the last day of the month, so it stays valid when the
                // month spans six weeks.
                DateTime t = new DateTime(year, month, Math.Min((idx * 7) + 1, DateTime.DaysInMonth(year, month)));
                // The week number uses the FirstDay rule with Monday as the first weekday; it
                // becomes the row's id value, while the combo's position still indexes weeks.
                int week_number = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(t, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);
                time.track.logic.Week weekTmp = (time.track.logic.Week)weeks[idx];
                // Rows are added in the order of weeks, which RefreshData relies on when it reads
                // weeks by SelectedIndex.
                dtWeeks.Rows.Add(week_number, weekTmp.WeekIntervalText);

                // Only a week containing the current time is preselected; otherwise index stays 0
                // and the first week is shown.
                if (DateTime.Now >= weekTmp.StartWeek && DateTime.Now <= weekTmp.StopWeek)
                {
                    index = idx;
                }
            }

            ASPxComboBoxWeek.DataSource = dtWeeks;
            ASPxComboBoxWeek.ValueField = "id";
            ASPxComboBoxWeek.TextField = "name";
            ASPxComboBoxWeek.DataBind();
            // The selection is set after DataBind, because binding replaces the items.
            ASPxComboBoxWeek.SelectedIndex = index;
        }

        /// <summary>
        /// Returns the Weeks that cover every day of the month, each running from a Monday to the
        /// following Sunday. The start is derived from the weekday of the 1st.
        /// </summary>
        public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
        {
            // Both this date and every date derived below carry a time of 00:00.
            DateTime firstDayOfMonth = new DateTime(month.Year, month.Month, 1);

            // The remainder keeps the sign in C#, so the offset runs from -6 to 0. If the 1st is a
            // Sunday: 1-0-7=-6, and the first week starts on the Monday six days before the 1st. If
            // the 1st is a Wednesday: 1-3-7=-9, and the first week starts two days before the 1st.
            int dayOfWeek = (int)startOfWeek - (int)month.DayOfWeek - 7;
            int offset = dayOfWeek % 7;

            // lastDayOfMonth here holds the first week's start, firstDayOfMonth moved back by 0 to
            // 6 days.
            DateTime lastDayOfMonth = firstDayOfMonth.AddDays(offset);

            ArrayList weeks = new ArrayList();

            DateTime tempDate = lastDayOfMonth;
            // The weeks cover every day from the first week's Monday to the last day of the month.
            for (int i = 0, numWeeks = ((firstDayOfMonth.AddMonths(1) - lastDayOfMonth).Days + 6) / 7; i < numWeeks; i++)
            {
                if (i > 0)
                {
                    // The first pass keeps the start date; each later pass moves it on by one
                    // week.
                    tempDate = tempDate.AddDays(7);
                }

                // Determine the last day of the current week.  
                DateTime lastDayOfWeek = tempDate.AddDays(6);

                // Each Week spans start to start plus six days; in the March 2024 example the last
                // one is 25 to 31 March.
                weeks.Add(new time.track.logic.Week(TimeTrackLogic.Logic, tempDate, lastDayOfWeek));
            }

            return weeks;
        }

        private int GetNrWeeksInMonth(int iYear, int iMonth)
        {
            int counter = 0;

            for (DateTime dt = new DateTime(iYear, iMonth, 1); dt.Month == iMonth; dt = dt.AddDays(7))
            {
                counter++;
            }

            return counter;
        }

        private void LoadDataComboBoxYear()
        {
            ASPxComboBoxYear.Items.Clear();
            // Three years are offered, each with its number as both text and value, in the order
            // LoadWeekArrayListData assumes.
            ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), (DateTime.Now.Year - 1));
            ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
            ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), (DateTime.Now.Year + 1));
            // Index 1 is the current year.
            ASPxComboBoxYear.SelectedIndex = 1;
        }

        protected void ImageCancelReservation_Command(object sender, CommandEventArgs e)
        {
            // The posted confirm_value is split on commas and only its last entry is checked, so
            // the latest answer decides.
            string[] confirmValue = Request.Form["confirm_value"].Split(',');
            // CommandArgument carries two parts joined by ';': the first is the row id looked up
            // in dtCanteenMenuReservation, the second goes to the delete call.
            string[] splitId = e.CommandArgument.ToString().Split(';');

            try
            {
                if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
                {
                    string idTmp = splitId[0];

                    // The deadline rules (week-before flag, weekday limit, minimum days, start
                    // time) come from the grid row, not from a new query.
                    DataRow[] rw = dtCanteenMenuReservation.Select(" id = '" + idTmp.Replace("'", "''") + "'");

                    int ret = TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenuReservations(splitId[1], Convert.ToDateTime(rw[0]["date"]), Convert.ToBoolean(rw[0]["reservationsNeedToBeInWeekBefore"]), Convert.ToInt32(rw[0]["dayOfWeekUntilAllowReservation"]), Convert.ToInt32(rw[0]["minNumberOfDaysToCancel"]), Convert.ToDateTime(rw[0]["startTime"]));

                    // Codes: non-negative means done and the list is reloaded, -1 a failure, -2
                    // too late to cancel.
                    if (ret >= 0)
                    {
                        ShowAlertBox("Reserva cancelada com sucesso!", "Success", "");
                        RefreshData();
                    }
                    else if (ret == -1)
                    {
                        ShowAlertBox("Erro ao cancelar reserva!", "Error", "");
                    }
                    else if (ret == -2)
                    {
                        ShowAlertBox("Já passou a data limite para permitir cancelar esta reserva!", "Warning", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only; no alert is shown.
                time.track.utils.Shared.Log.Error(ex.Message, ex);
            }
        }

        protected void ImageMakereservation_Command(object sender, CommandEventArgs e)
        {
            // The first part of CommandArgument is both the row id and the id passed as the second
            // argument of the reservation call.
            string[] splitId = e.CommandArgument.ToString().Split(';');

            if (ASPxComboBoxMenu.SelectedItem == null)
            {
                ShowAlertBox("Tem de escolher um menu!", "Warning", "");
                return;
            }

            string employeeId;

            // The employee is resolved exactly as in RefreshData, so the reservation goes to the
            // employee whose list is shown.
            if (OnlyIsData)
            {
                employeeId = loggedIdEmployees;
            }
            else
            {
                if (TreeDeps.FocusedNode == null)
                {
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }

                DataRow[] rws = loggedEmployeeDepartments.Select(String.Format("idDepartment = '{0}'", TreeDeps.FocusedNode.Key.Replace("'", "''")));

                if (rws.Length != 0)
                {
                    ddNodes.Text = "";
                    ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }
                employeeId = TreeDeps.FocusedNode.Key;
            }

            string idTmp = splitId[0];

            DataRow[] rw = dtCanteenMenuReservation.Select(" id = '" + idTmp.Replace("'", "''") + "'");
            // If the row is no longer in the kept result, nothing is done and no message is shown.
            if (rw.Length > 0)
            {
                // Plate-type, individual-plate and deadline rules all come from the selected grid
                // row.
                int ret = TimeTrackLogic.Logic.DbMethods.MakeCanteenMenuReservations(employeeId, splitId[0], Convert.ToDateTime(rw[0]["date"]), Convert.ToBoolean(rw[0]["onlyOnePlateType"]), Convert.ToBoolean(rw[0]["allowSelectIndividualPlates"]),
                        Convert.ToBoolean(rw[0]["reservationsNeedToBeInWeekBefore"]), Convert.ToInt32(rw[0]["dayOfWeekUntilAllowReservation"]), Convert.ToInt32(rw[0]["minNumberDaysToMakeReservation"]), Convert.ToDateTime(rw[0]["startTime"]));

                // Codes: non-negative means done and reloads, -1 failure, -2 past the deadline, -3
                // a plate of the same type is already reserved, -4 a reservation already exists
                // for that day.
                if (ret >= 0)
                {
                    ShowAlertBox("Reserva feita com sucesso!", "Success", "");
                    RefreshData();
                }
                else if (ret == -1)
                {
                    ShowAlertBox("Erro ao fazer reserva!", "Error", "");
                }
                else if (ret == -2)
                {
                    ShowAlertBox("Já passou a data limite para permitir fazer esta reserva!", "Warning", "");
                }
                else if (ret == -3)
                {
                    ShowAlertBox("Já tem uma reserva de um prato do mesmo tipo!", "Warning", "");
                }
                else if (ret == -4)
                {
                    ShowAlertBox("Já tem uma reserva para este dia!", "Warning", "");
                }
            }
        }

        protected void ASPxGridView1_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
        {
            ASPxGridView grid = sender as ASPxGridView;

            ImageButton imgReservation = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["reservation"] as GridViewDataColumn, "ImageMakereservation");
            ImageButton imgCancelReservation = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["reservation"] as GridViewDataColumn, "ImageCancelReservation");

            System.Web.UI.WebControls.Image imgNotReserved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotReserved");
            System.Web.UI.WebControls.Image imgReserved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageReserved");

            // Header, footer and group rows have no reservation controls to toggle.
            if (e.RowType != DevExpress.Web.GridViewRowType.Data)
                return;


            // A reserved row shows the cancel button and the reserved icon; any other row shows
            // the reserve button and the not-reserved icon.
            if (Convert.ToBoolean(e.GetValue("reserved")) == true)
            {
                imgReservation.Visible = false;
                imgNotReserved.Visible = false;
                imgCancelReservation.Visible = true;
                imgReserved.Visible = true;
            }
            else
            {
                imgReservation.Visible = true;
                imgNotReserved.Visible = true;
                imgCancelReservation.Visible = false;
                imgReserved.Visible = false;
            }
        }
    }
}
