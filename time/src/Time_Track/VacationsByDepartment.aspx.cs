/*
 * Builds a month-by-day vacation calendar for the department of the logged-in employee. Each
 * employee gets one row per month, with a weekday abbreviation in every day cell tagged with
 * holiday and vacation markers, and each month ends with two per-day total rows. The year, month,
 * period and period-option selectors choose a start month and a number of months. LoadGrid then
 * fills up to twelve tables, one per month, and binds them to twelve grids. The fields daysmonth,
 * daysmonthCount and daysmonthCountNApp are shared scratch state, so LoadGrid, LoadVacations and
 * PaintVacations must run nested for one employee-month at a time. Markers such as " |F|" or "
 * |H|" stay in the cell text and are turned into colors and plain letters by the grid cell
 * handler, the export brick handler and ReplaceVariables.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.XtraPrinting.Localization;
using Geekees.Common.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Resources = time.track.logic.Resources;
using time.track.utils.Shared;
namespace Time_Track
{
    public partial class WorkFlow_VacationsByDepartment : BasePage
    {
        /// <summary>
        /// One table per displayed month, in period order rather than calendar order: days1 holds
        /// the first month of the selected period, so in the second quarter days1 is April. Each
        /// has a name column and day1..day31 string columns, built by BuildDatatable.
        /// </summary>
        DataTable days1;
        DataTable days2;
        DataTable days3;
        DataTable days4;
        DataTable days5;
        DataTable days6;
        DataTable days7;
        DataTable days8;
        DataTable days9;
        DataTable days10;
        DataTable days11;
        DataTable days12;

        /// <summary>
        /// Scratch row for one employee-month. Index 0 is the employee name and index d (1 up to
        /// the days in the month) is the cell for day d, so LoadVacations and PaintVacations index
        /// it directly by day number. LoadGrid creates it, turns it into a row and clears it for
        /// each employee.
        /// </summary>
        List<string> daysmonth;
        /// <summary>
        /// Per-day totals of approved vacation for the month being built, summed over all
        /// employees; index d-1 is day d. A full day adds 1 and a half day adds 0.5, so two full
        /// days and one half day on day 3 give daysmonthCount[2] = 2.5. LoadGrid writes these into
        /// a total row and zeroes them after every month.
        /// </summary>
        double[] daysmonthCount = new double[31];
        /// <summary>
        /// Same layout as daysmonthCount but for vacations not yet approved; it feeds the second
        /// total row of each month.
        /// </summary>
        double[] daysmonthCountNApp = new double[31];

        /// <summary>
        /// Legend texts with Portuguese defaults; loadLanguageResources replaces them with
        /// localized resource strings on every request that passes the session check. Being
        /// protected, they are reachable from the page markup.
        /// </summary>
        protected string vacationsolicitation = "Férias Solicitadas";
        protected string vacationsolicitationhalf = "1/2 Férias Solicitadas";
        protected string vacationaprove = "Férias Aprovadas";
        protected string vacationaprovehalf = "1/2 Férias Aprovadas";

        /// <summary>
        /// Holiday and weekend legend texts, likewise overwritten by loadLanguageResources.
        /// </summary>
        protected string Hollidays = "Feriado";
        protected string weekend = "Fim de Semana";

        /// <summary>
        /// Request entry point. The order matters: session check, localization, permission check,
        /// then either first-load setup or rebinding the month grids from the stored tables.
        /// Control event handlers that call LoadGrid run after this method, so their results
        /// replace what is rebound here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic means no user context is available. The user is sent to the
            // login page with the current path, and nothing else runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs before the permission check, so the denial alert below is already in the
            // selected language.
            loadLanguageResources();

            // Users without this page's function id get a warning and are sent to the home URL; no
            // data is loaded.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsByDepartment))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Runs only on the initial GET. Callbacks and postbacks skip auditing, logging and the
            // default filter setup, so the user's current selections are kept.
            if (!IsCallback && !IsPostBack)
            {
                string pageTitlePT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("VacationByGroup", "PT"));
                string pageTitleEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("VacationByGroup", "EN"));
                string pageTitleFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("VacationByGroup", "FR"));
                string pageTitleES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("VacationByGroup", "ES"));
                // The audit entry carries the page title in all four supported languages, each
                // formed from the ViewPage format with the VacationByGroup name.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pageTitlePT, pageTitleEN, pageTitleFR, pageTitleES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Clears these two session keys when the page is first opened, so values from an
                // earlier visit are not read here.
                Session["DtServList"] = null;
                Session["arrServId"] = null;

                // Fills the filter combo boxes, builds the first set of tables and sets the
                // monthly-view layout.
                LoadInitialData();
                Session["dtMes"] = null;
            }
            // Grids bound from code do not keep their DataSource between requests. On every
            // postback or callback, each stored month table that exists is bound again, so grid
            // paging and layout callbacks work without re-reading the database.
            if (this.IsPostBack || this.IsCallback)
            {
                if (dtMes1 != null)
                {
                    ASPxGridView1.DataSource = dtMes1;

                    ASPxGridView1.DataBind();
                }
                if (dtMes2 != null)
                {
                    ASPxGridView2.DataSource = dtMes2;
                    ASPxGridView2.DataBind();
                }
                if (dtMes3 != null)
                {
                    ASPxGridView3.DataSource = dtMes3;
                    ASPxGridView3.DataBind();
                }
                if (dtMes4 != null)
                {
                    ASPxGridView4.DataSource = dtMes4;
                    ASPxGridView4.DataBind();
                }
                if (dtMes5 != null)
                {
                    ASPxGridView5.DataSource = dtMes5;
                    ASPxGridView5.DataBind();
                }
                if (dtMes6 != null)
                {
                    ASPxGridView6.DataSource = dtMes6;
                    ASPxGridView6.DataBind();
                }
                if (dtMes7 != null)
                {
                    ASPxGridView7.DataSource = dtMes7;
                    ASPxGridView7.DataBind();
                }
                if (dtMes8 != null)
                {
                    ASPxGridView8.DataSource = dtMes8;
                    ASPxGridView8.DataBind();
                }
                if (dtMes9 != null)
                {
                    ASPxGridView9.DataSource = dtMes9;
                    ASPxGridView9.DataBind();
                }
                if (dtMes10 != null)
                {
                    ASPxGridView10.DataSource = dtMes10;
                    ASPxGridView10.DataBind();
                }
                if (dtMes11 != null)
                {
                    ASPxGridView11.DataSource = dtMes11;
                    ASPxGridView11.DataBind();
                }
                if (dtMes12 != null)
                {
                    ASPxGridView12.DataSource = dtMes12;
                    ASPxGridView12.DataBind();
                }
            }
        }

        /// <summary>
        /// Applies localized texts to labels, the button, and each of the twelve grids' pager,
        /// group panel, empty-row and loading-panel texts. It then renames each grid's employee
        /// column and fills the legend strings. Called on every request after the session check.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabel15.Text = Resources.Localization.Resx.Year + ":";

            ASPxLabel4.Text = Resources.Localization.Resx.Month + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.VacationsMarked;
            ASPxLabel9.Text = Resources.Localization.Resx.VacationAccepted;

            ImageButton1.AlternateText = Resources.Localization.Resx.ExportPdf;
            ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;

            //1
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            // Each column is cast to GridViewDataTextColumn, so every column of these grids must
            // be of that type or the cast throws. Only the column whose Name is "name" gets the
            // EmployeeDay caption; the other columns keep their captions.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //2
            ASPxGridView2.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView2.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView2.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView2.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView2.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView2.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView2.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView2.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView2.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView2.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView2.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView2.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //3
            ASPxGridView3.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView3.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView3.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView3.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView3.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView3.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView3.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView3.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView3.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView3.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView3.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView3.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //4
            ASPxGridView4.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView4.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView4.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView4.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView4.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView4.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView4.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView4.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView4.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView4.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView4.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView4.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //5
            ASPxGridView5.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView5.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView5.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView5.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView5.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView5.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView5.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView5.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView5.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView5.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView5.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView5.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //6
            ASPxGridView6.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView6.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView6.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView6.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView6.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView6.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView6.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView6.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView6.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView6.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView6.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView6.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //7
            ASPxGridView7.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView7.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView7.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView7.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView7.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView7.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView7.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView7.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView7.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView7.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView7.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView7.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }

            //8
            ASPxGridView8.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView8.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView8.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView8.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView8.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView8.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView8.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView8.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView8.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView8.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView8.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView8.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }
            //9
            ASPxGridView9.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView9.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView9.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView9.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView9.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView9.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView9.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView9.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView9.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView9.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView9.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView9.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }

            //10
            ASPxGridView10.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView10.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView10.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView10.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView10.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView10.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView10.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView10.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView10.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView10.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView10.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView10.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }

            //11
            ASPxGridView11.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView11.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView11.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView11.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView11.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView11.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView11.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView11.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView11.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView11.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView11.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView11.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }

            //12
            ASPxGridView12.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView12.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView12.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView12.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView12.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView12.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView12.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView12.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView12.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

            for (int i = 0; i < ASPxGridView12.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView12.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView12.Columns[i].Caption = Resources.Localization.Resx.EmployeeDay;
                }
            }

            // Localized legend texts replace the Portuguese defaults declared on the fields.
            vacationsolicitation = Resources.Localization.Resx.VacationsMarked;
            vacationsolicitationhalf = Resources.Localization.Resx.VacationsRequestedHalfDay;
            vacationaprove = Resources.Localization.Resx.ApprovedVacation;
            vacationaprovehalf = Resources.Localization.Resx.VacationAproveHalfDay;
            Hollidays = Resources.Localization.Resx.Holiday;
            weekend = Resources.Localization.Resx.Weekend;
            ASPxLabel1.Text = Resources.Localization.Resx.Period + ":";
        }

        /// <summary>
        /// First-load setup. The combo boxes must be filled and given a selection before LoadGrid,
        /// which reads the month, year and period selections. Afterwards the layout is put into
        /// monthly mode, with only the first grid and label shown.
        /// </summary>
        private void LoadInitialData()
        {
            BuildDatatable();

            BuildMontComboBox();

            // The insertion order defines the SelectedIndex values used everywhere: 0 monthly, 1
            // quarterly, 2 semester, 3 annual. Reordering these items changes the meaning of every
            // SelectedIndex branch in LoadGrid and in the period handlers.
            ASPxComboBoxPeriod.Items.Add(Resources.Localization.Resx.Monthly);
            ASPxComboBoxPeriod.Items.Add(Resources.Localization.Resx.Quarterly);
            ASPxComboBoxPeriod.Items.Add(Resources.Localization.Resx.Semester);
            ASPxComboBoxPeriod.Items.Add(Resources.Localization.Resx.Annual);
            ASPxComboBoxPeriod.SelectedIndex = 0;

            // Must run before LoadGrid, which parses the selected year's text as an integer.
            BuildYearsCombobox();

            LoadGrid();

            // Matches the monthly branch of ASPxComboBoxPeriod_SelectedIndexChanged: month
            // selector on, period option off, and only grid 1 visible, titled with the selected
            // month name.
            ASPxComboBoxMonth.Enabled = true;
            ASPxLabelPeriodOption.Text = Resources.Localization.Resx.Quarterly + ":";
            ASPxComboBoxPeriodOption.Enabled = false;
            this.ASPxLabelGrid1.Text = ASPxComboBoxMonth.Text;
            ASPxLabelGrid2.Visible = false;
            ASPxGridView2.Visible = false;
            ASPxLabelGrid3.Visible = false;
            ASPxGridView3.Visible = false;
            ASPxLabelGrid4.Visible = false;
            ASPxGridView4.Visible = false;
            ASPxLabelGrid5.Visible = false;
            ASPxGridView5.Visible = false;
            ASPxLabelGrid6.Visible = false;
            ASPxGridView6.Visible = false;
            ASPxLabelGrid7.Visible = false;
            ASPxGridView7.Visible = false;
            ASPxLabelGrid8.Visible = false;
            ASPxGridView8.Visible = false;
            ASPxLabelGrid9.Visible = false;
            ASPxGridView9.Visible = false;
            ASPxLabelGrid10.Visible = false;
            ASPxGridView10.Visible = false;
            ASPxLabelGrid11.Visible = false;
            ASPxGridView11.Visible = false;
            ASPxLabelGrid12.Visible = false;
            ASPxGridView12.Visible = false;

            // Starts the request with a new empty dictionary keyed by string.
            absencesList = new Dictionary<string, DataRow>();
        }

        /// <summary>
        /// Replaces the year list with the configured years and preselects the entry at index 10,
        /// the eleventh. When the configured list is empty, the combo box is left untouched.
        /// </summary>
        private void BuildYearsCombobox()
        {
            if (TimeTrackLogic.Logic.Parameters.Years.Count != 0)
            {
                ASPxComboBoxYear.Items.Clear();
                ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
                ASPxComboBoxYear.SelectedIndex = 10;
            }
        }

        private void BuildMontComboBox()
        {
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);

            // Selects the current month. Index 0 is January, matching LoadGrid, which turns the
            // index into a month number by adding 1; this relies on the Months list being in
            // calendar order.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        }

        /// <summary>
        /// Rebuilds all month tables for the current filters and binds them. The period selection
        /// sets a start month (laux) and a month count (aux). For each month and each employee of
        /// the department, it builds a row of weekday cells with holiday and vacation markers, then
        /// adds an approved-total row and a pending-total row.
        /// </summary>
        private void LoadGrid()
        {
            // Fresh empty tables on each call; without this, rows from the previous load would
            // remain and appear again.
            BuildDatatable();

            daysmonth = new List<string>();

            DateTime dateInitial;
            int totalDays;

            // The department comes from the first row of the logged-in employee's data, not from
            // any control on the page.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesFromSameDepartment(loggedEmployeeDataTable.Rows[0]["idDepartment"].ToString());
            // A null result shows an error alert and returns before dtMes1..dtMes12 or the grids
            // are touched, so the grids keep their previous binding.
            if (dt == null)
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorReadingEmployee, "Error", "");
                return;
            }

            // Defaults: the month number comes from the month combo (index + 1) and the year is
            // parsed from the selected year text. The period branches below may overwrite the
            // month.
            int laux = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);
            int yaux = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);

            // With no employees, nothing is added, not even total rows, yet the empty tables are
            // still stored and bound below.
            if (dt.Rows.Count > 0)
            {
                // aux is how many months the period covers and laux is its first month. Start
                // months are chosen so the last month, laux + aux - 1, is at most 12: the fourth
                // quarter gives 10 to 12 and the second semester 7 to 12.
                int aux = 1;
                if (ASPxComboBoxPeriod.SelectedIndex == 0)
                {
                    aux = 1;
                    laux = Convert.ToInt32(ASPxComboBoxMonth.SelectedIndex + 1);
                }
                else if (ASPxComboBoxPeriod.SelectedIndex == 1)
                {
                    // Quarter option index k starts at month 3k + 1. Option 2 gives laux 7, so
                    // July, August and September fill days1, days2 and days3.
                    aux = 3;
                    if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
                    {
                        laux = 1;
                    }
                    else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
                    {
                        laux = 4;
                    }
                    else if (ASPxComboBoxPeriodOption.SelectedIndex == 2)
                    {
                        laux = 7;
                    }
                    else if (ASPxComboBoxPeriodOption.SelectedIndex == 3)
                    {
                        laux = 10;
                    }
                }
                else if (ASPxComboBoxPeriod.SelectedIndex == 2)
                {
                    // Semester option 0 starts in January and option 1 in July, six months each.
                    aux = 6;
                    if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
                    {
                        laux = 1;
                    }
                    else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
                    {
                        laux = 7;
                    }
                }
                else if (ASPxComboBoxPeriod.SelectedIndex == 3)
                {
                    // The annual view ignores the month combo and covers January to December in
                    // days1 to days12.
                    aux = 12;
                    laux = 1;
                }

                // The outer loop runs over months (j is the position in the period and picks the
                // target table); the inner loop runs over employees. The total arrays collect one
                // month at a time.
                for (int j = 0; j < aux; j++)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string employee = dt.Rows[i]["name"].ToString();
                        // totalDays limits how many day cells are filled. For a 30-day month the
                        // list ends at index 30, so the new row's day31 column is left without a
                        // value.
                        dateInitial = new DateTime(yaux, laux, 1);
                        totalDays = DateTime.DaysInMonth(dateInitial.Year, dateInitial.Month);
                        // The name goes at index 0 so that index d holds day d below.
                        daysmonth.Add(employee);

                        // Each day cell starts as the localized three-letter weekday; when the 1st
                        // of the month is a Thursday, cell 1 gets the Thursday3 resource text.
                        for (int f = 0; f < totalDays; f++)
                        {
                            dateInitial = new DateTime(yaux, laux, f + 1);
                            daysmonth.Add(ObtemDiaSemana(dateInitial.DayOfWeek.ToString()));
                        }
                        string idEmp = dt.Rows[i]["idEmployees"].ToString();
                        string wCity = dt.Rows[i]["workCity"].ToString();
                        // Appends holiday and vacation markers to the cells just created and adds
                        // to the per-day totals. It needs daysmonth already filled with this
                        // employee's name and weekday cells for month laux.
                        LoadVacations(idEmp, wCity, laux, yaux);

                        // j picks the table for the j-th month of the period; the row's values are
                        // taken in order: name, then day1, day2 and so on.
                        switch (j)
                        {
                            case 0:
                                days1.Rows.Add(daysmonth.ToArray());
                                break;
                            case 1:
                                days2.Rows.Add(daysmonth.ToArray());
                                break;
                            case 2:
                                days3.Rows.Add(daysmonth.ToArray());
                                break;
                            case 3:
                                days4.Rows.Add(daysmonth.ToArray());
                                break;
                            case 4:
                                days5.Rows.Add(daysmonth.ToArray());
                                break;
                            case 5:
                                days6.Rows.Add(daysmonth.ToArray());
                                break;
                            case 6:
                                days7.Rows.Add(daysmonth.ToArray());
                                break;
                            case 7:
                                days8.Rows.Add(daysmonth.ToArray());
                                break;
                            case 8:
                                days9.Rows.Add(daysmonth.ToArray());
                                break;
                            case 9:
                                days10.Rows.Add(daysmonth.ToArray());
                                break;
                            case 10:
                                days11.Rows.Add(daysmonth.ToArray());
                                break;
                            case 11:
                                days12.Rows.Add(daysmonth.ToArray());
                                break;
                        }

                        // Emptied so the next employee's row starts again at index 0.
                        daysmonth.Clear();
                    }

                    // After all employees of a month, two summary rows are added: approved totals
                    // first, then pending totals. Their first cell starts with " - ", which
                    // RenderBrick matches to shade them. All 31 day values are written, so days
                    // past the end of a shorter month show 0.
                    switch (j)
                    {
                        case 0:
                            // double.ToString uses the current culture, so a half-day total may be
                            // written as 0.5 or 0,5.
                            days1.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days1.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 1:
                            days2.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days2.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 2:
                            days3.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days3.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 3:
                            days4.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days4.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 4:
                            days5.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days5.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 5:
                            days6.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days6.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 6:
                            days7.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days7.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 7:
                            days8.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days8.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 8:
                            days9.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days9.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 9:
                            days10.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days10.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 10:
                            days11.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days11.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                        case 11:
                            days12.Rows.Add(" - " + Resources.Localization.Resx.TotalApproved, daysmonthCount[0].ToString(), daysmonthCount[1].ToString(), daysmonthCount[2].ToString(), daysmonthCount[3].ToString(), daysmonthCount[4].ToString(), daysmonthCount[5].ToString(), daysmonthCount[6].ToString(), daysmonthCount[7].ToString(), daysmonthCount[8].ToString(), daysmonthCount[9].ToString(), daysmonthCount[10].ToString(), daysmonthCount[11].ToString(), daysmonthCount[12].ToString(), daysmonthCount[13].ToString(), daysmonthCount[14].ToString(), daysmonthCount[15].ToString(), daysmonthCount[16].ToString(), daysmonthCount[17].ToString(), daysmonthCount[18].ToString(), daysmonthCount[19].ToString(), daysmonthCount[20].ToString(), daysmonthCount[21].ToString(), daysmonthCount[22].ToString(), daysmonthCount[23].ToString(), daysmonthCount[24].ToString(), daysmonthCount[25].ToString(), daysmonthCount[26].ToString(), daysmonthCount[27].ToString(), daysmonthCount[28].ToString(), daysmonthCount[29].ToString(), daysmonthCount[30].ToString());
                            days12.Rows.Add(" - " + Resources.Localization.Resx.TotalForApproving, daysmonthCountNApp[0].ToString(), daysmonthCountNApp[1].ToString(), daysmonthCountNApp[2].ToString(), daysmonthCountNApp[3].ToString(), daysmonthCountNApp[4].ToString(), daysmonthCountNApp[5].ToString(), daysmonthCountNApp[6].ToString(), daysmonthCountNApp[7].ToString(), daysmonthCountNApp[8].ToString(), daysmonthCountNApp[9].ToString(), daysmonthCountNApp[10].ToString(), daysmonthCountNApp[11].ToString(), daysmonthCountNApp[12].ToString(), daysmonthCountNApp[13].ToString(), daysmonthCountNApp[14].ToString(), daysmonthCountNApp[15].ToString(), daysmonthCountNApp[16].ToString(), daysmonthCountNApp[17].ToString(), daysmonthCountNApp[18].ToString(), daysmonthCountNApp[19].ToString(), daysmonthCountNApp[20].ToString(), daysmonthCountNApp[21].ToString(), daysmonthCountNApp[22].ToString(), daysmonthCountNApp[23].ToString(), daysmonthCountNApp[24].ToString(), daysmonthCountNApp[25].ToString(), daysmonthCountNApp[26].ToString(), daysmonthCountNApp[27].ToString(), daysmonthCountNApp[28].ToString(), daysmonthCountNApp[29].ToString(), daysmonthCountNApp[30].ToString());
                            break;
                    }

                    // Totals are zeroed after each month; without this, a quarter's second month
                    // would include the first month's counts.
                    for (int i = 0; i < 31; i++)
                    {
                        daysmonthCount[i] = 0.0;
                        daysmonthCountNApp[i] = 0.0;
                    }

                    laux = laux + 1; //vai mudar o mês
                }
            }

            // Stores the built tables in dtMes1..dtMes12, which Page_Load rebinds on later
            // requests and the Excel export reads from.
            dtMes1 = days1;
            dtMes2 = days2;
            dtMes3 = days3;
            dtMes4 = days4;
            dtMes5 = days5;
            dtMes6 = days6;
            dtMes7 = days7;
            dtMes8 = days8;
            dtMes9 = days9;
            dtMes10 = days10;
            dtMes11 = days11;
            dtMes12 = days12;
            // All twelve grids are bound even when hidden; tables for months outside the period
            // are empty.
            ASPxGridView1.DataSource = days1;
            ASPxGridView1.DataBind();
            ASPxGridView2.DataSource = days2;
            ASPxGridView2.DataBind();

            ASPxGridView3.DataSource = days3;
            ASPxGridView3.DataBind();

            ASPxGridView4.DataSource = days4;
            ASPxGridView4.DataBind();

            ASPxGridView5.DataSource = days5;
            ASPxGridView5.DataBind();

            ASPxGridView6.DataSource = days6;
            ASPxGridView6.DataBind();

            ASPxGridView7.DataSource = days7;
            ASPxGridView7.DataBind();

            ASPxGridView8.DataSource = days8;
            ASPxGridView8.DataBind();

            ASPxGridView9.DataSource = days9;
            ASPxGridView9.DataBind();

            ASPxGridView10.DataSource = days10;
            ASPxGridView10.DataBind();

            ASPxGridView11.DataSource = days11;
            ASPxGridView11.DataBind();

            ASPxGridView12.DataSource = days12;
            ASPxGridView12.DataBind();
        }

        /// <summary>
        /// Creates days1 with a string name column and string columns day1 to day31. The column
        /// order matches the positional values LoadGrid adds, so inserting or moving a column
        /// shifts every cell.
        /// </summary>
        private void BuildDatatable()
        {
            days1 = new DataTable();
            days1.Columns.Add("name", typeof(string));
            days1.Columns.Add("day1", typeof(string));
            days1.Columns.Add("day2", typeof(string));
            days1.Columns.Add("day3", typeof(string));
            days1.Columns.Add("day4", typeof(string));
            days1.Columns.Add("day5", typeof(string));
            days1.Columns.Add("day6", typeof(string));
            days1.Columns.Add("day7", typeof(string));
            days1.Columns.Add("day8", typeof(string));
            days1.Columns.Add("day9", typeof(string));
            days1.Columns.Add("day10", typeof(string));
            days1.Columns.Add("day11", typeof(string));
            days1.Columns.Add("day12", typeof(string));
            days1.Columns.Add("day13", typeof(string));
            days1.Columns.Add("day14", typeof(string));
            days1.Columns.Add("day15", typeof(string));
            days1.Columns.Add("day16", typeof(string));
            days1.Columns.Add("day17", typeof(string));
            days1.Columns.Add("day18", typeof(string));
            days1.Columns.Add("day19", typeof(string));
            days1.Columns.Add("day20", typeof(string));
            days1.Columns.Add("day21", typeof(string));
            days1.Columns.Add("day22", typeof(string));
            days1.Columns.Add("day23", typeof(string));
            days1.Columns.Add("day24", typeof(string));
            days1.Columns.Add("day25", typeof(string));
            days1.Columns.Add("day26", typeof(string));
            days1.Columns.Add("day27", typeof(string));
            days1.Columns.Add("day28", typeof(string));
            days1.Columns.Add("day29", typeof(string));
            days1.Columns.Add("day30", typeof(string));
            days1.Columns.Add("day31", typeof(string));

            // Clone copies the schema without rows, giving the other eleven months identical empty
            // tables.
            days2 = days1.Clone();
            days3 = days1.Clone();
            days4 = days1.Clone();
            days5 = days1.Clone();
            days6 = days1.Clone();
            days7 = days1.Clone();
            days8 = days1.Clone();
            days9 = days1.Clone();
            days10 = days1.Clone();
            days11 = days1.Clone();
            days12 = days1.Clone();
        }

        /// <summary>
        /// Marks one employee's month. It first adds holiday markers for the employee's work city,
        /// then clips each vacation record to the month and passes it to PaintVacations. daysmonth
        /// must already hold this employee's cells for the given month, so it runs after they are
        /// built and before the row is added.
        /// </summary>
        private void LoadVacations(string idEmp, string wCity, int month, int year)
        {
            // Vacation records for this employee, year and month; the code reads their startDate,
            // endDate, approved and numberDays columns.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllMonthVacations(idEmp, year, month, false);
            var holidays = TimeTrackLogic.Logic.DbMethods.getAllHolidays();
            // Employees without a work city fall back to the default city id from Oids.
            if (wCity == null || wCity == "")
            {
                wCity = Oids.oidCity;
            }
            // Keeps holidays of the work city or of one fixed city id that fall in this month and
            // whose year is either this year or 0. A row with year 0 therefore matches every year.
            var hd = holidays.Select($"(holidayCity = '{wCity}' OR holidayCity = '34e64f4f-07a3-4723-a660-27a1eef32f0d') AND month = '{month}' AND (year = '{year}' OR year = '0')");

            foreach (var item in hd)
            {
                // The holiday's day number indexes daysmonth directly, because index 0 holds the
                // name: day 25 marks daysmonth[25], the day25 column.
                int day = Convert.ToInt32(item["day"]);
                daysmonth[day] = daysmonth[day] + " |H|";
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Records can span month borders, so the start is raised to the 1st and the end
                // lowered to the month's last tick. A record from the 28th of one month to the 3rd
                // of the next paints days 1 to 3 when viewed in the later month, and days 28 to
                // the last day when viewed in the earlier one.
                DateTime init = Convert.ToDateTime(dt.Rows[i]["startDate"].ToString());
                DateTime end = Convert.ToDateTime(dt.Rows[i]["endDate"].ToString());
                DateTime monthStart = new DateTime(year, month, 1);
                if (init < monthStart) init = monthStart;
                if (end >= monthStart.AddMonths(1)) end = monthStart.AddMonths(1).AddTicks(-1);
                // Approval is read by comparing the column's text with "True", as produced by a
                // boolean value's ToString.
                bool app = (dt.Rows[i]["approved"].ToString() == "True");
                // 0d is passed as the fallback value. Any count below 1 makes PaintVacations mark
                // every day of the record as a half day.
                double numberDays = SharedUtils.GetDouble(dt.Rows[i]["numberDays"], 0d);

                PaintVacations(init, end, app, numberDays);
            }
        }

        /// <summary>
        /// Appends one marker per day from init to end to the matching daysmonth cell and raises
        /// the matching total. Approved records use |F| or |F2| and daysmonthCount; pending ones
        /// use |FM| or |FM2| and daysmonthCountNApp. A count below 1 is treated as a half day
        /// across the whole range, adding 0.5 per day.
        /// </summary>
        private void PaintVacations(DateTime init, DateTime end, bool app, double numberDays)
        {
            // Steps one day at a time, keeping init's time of day, and stops once the next step
            // passes end.
            for (DateTime i = init; i <= end; i = i.AddDays(1))
            {
                // Stops at a month change, so the day index always refers to init's month.
                if (i.Month != init.Month)
                {
                    break;
                }
                // The day of month indexes daysmonth (offset by the name at 0), while the total
                // arrays use j - 1: day 1 is daysmonth[1] and daysmonthCount[0].
                int j = i.Day;

                if (app)
                {
                    // Example: an approved record with numberDays 0.5 covering day 10 appends "
                    // |F2|" to daysmonth[10] and adds 0.5 to daysmonthCount[9].
                    if (numberDays < 1)    //qdo nao existem aprovações a numberDays fica com o valor default 0
                    {
                        daysmonth[j] = daysmonth[j] + " |F2|";
                        daysmonthCount[j - 1] += 0.5;
                    }
                    else
                    {
                        // Overlapping records on the same day each append their own marker, so a
                        // cell can hold " |F| |FM|" and both totals grow.
                        daysmonth[j] = daysmonth[j] + " |F|";
                        daysmonthCount[j - 1]++;
                    }
                }
                else
                {
                    if (numberDays < 1)    //qdo nao existem aprovações a numberDays fica com o valor default 0
                    {
                        daysmonth[j] = daysmonth[j] + " |FM2|";
                        daysmonthCountNApp[j - 1] += 0.5;
                    }
                    else
                    {
                        daysmonth[j] = daysmonth[j] + " |FM|";
                        daysmonthCountNApp[j - 1]++;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the English DayOfWeek name to its localized three-letter resource text.
        /// DayOfWeek.ToString returns these English names regardless of culture, so LoadGrid's
        /// calls always match one of the seven branches.
        /// </summary>
        private string ObtemDiaSemana(string p)
        {
            if (p.Equals("Monday"))
            {
                return Resources.Localization.Resx.Monday3;
            }
            else if (p.Equals("Tuesday"))
            {
                return Resources.Localization.Resx.Tuesday3;
            }
            else if (p.Equals("Wednesday"))
            {
                return Resources.Localization.Resx.Wednesday3;
            }
            else if (p.Equals("Thursday"))
            {
                return Resources.Localization.Resx.Thursday3;
            }
            else if (p.Equals("Friday"))
            {
                return Resources.Localization.Resx.Friday3;
            }
            else if (p.Equals("Saturday"))
            {
                return Resources.Localization.Resx.Saturday3;
            }
            else if (p.Equals("Sunday"))
            {
                return Resources.Localization.Resx.Sunday3;
            }
            // Any other input is returned unchanged.
            return p;
        }

        /// <summary>
        /// Exports through ASPxGridViewExporter1 to a PDF written directly to the response under
        /// the name GridExport, with the page title as header and page numbering in the footer.
        /// When grid 1 has no visible rows, an info alert is shown instead.
        /// </summary>
        protected void ImageButtonPDF_Click(object sender, ImageClickEventArgs e)
        {
            // Only grid 1's visible row count decides whether to export.
            if (ASPxGridView1.VisibleRowCount != 0)
            {
                MemoryStream stream = new MemoryStream();

                // Footer texts come from the DevExpress preview localizer: a page X/Y placeholder
                // in the center and page number with total on the right.
                ASPxGridViewExporter1.PageFooter.Center = PreviewLocalizer.GetString(PreviewStringId.ExportDesignerHint_PageXSlashY);
                ASPxGridViewExporter1.PageFooter.Right = PreviewLocalizer.GetString(PreviewStringId.PrintDesignerPageHeaderHint_PageNumberWithTotal);
                ASPxGridViewExporter1.PageFooter.Font.Name = "Arial";

                // The header repeats the page title label in bold 14-point Arial.
                ASPxGridViewExporter1.PageHeader.Center = Label28.Text;
                ASPxGridViewExporter1.PageHeader.Font.Size = 14;
                ASPxGridViewExporter1.PageHeader.Font.Bold = true;
                ASPxGridViewExporter1.PageHeader.Font.Name = "Arial";

                // Solid cell borders are set on the exporter's grid before the PDF is written.
                ASPxGridViewExporter1.GridView.Styles.Cell.Border.BorderStyle = BorderStyle.Solid;
                ASPxGridViewExporter1.WritePdfToResponse("GridExport");
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.TheTableHasNoData, "Info", "");
            }

        }

        /// <summary>
        /// Writes the first month table, dtMes1, to an .xlsx file in the site's Downloads\Excel
        /// folder, with markers turned into plain letters, then opens the file's portal URL in a
        /// new browser window. Other month tables are not included in the file.
        /// </summary>
        protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Nothing happens, and no message is shown, when no table has been built yet or
                // the first one has no rows.
                if (dtMes1 != null && dtMes1.Rows.Count > 0)
                {
                    // Physical site root, given a trailing backslash so the subfolder path can be
                    // appended.
                    string pavillionPath = Server.MapPath("~");
                    if (!pavillionPath.EndsWith("\\")) { pavillionPath += "\\"; }
                    string filePath = pavillionPath + @"Downloads\Excel";
                    // The file name is the localized report name, an underscore and a timestamp in
                    // yyyy-MM-dd_HHmmss, so names differ per second.
                    string fileName = filePath + "\\" + Resources.Localization.Resx.VacationByGroup + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                    time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                    using (XLWorkbook wb = new XLWorkbook())
                    {
                    // A separate export table whose headers are the localized employee caption and
                    // plain day numbers 1 to 31, instead of day1 to day31.
                    DataTable data = new DataTable();
                    data.Columns.Add(Resources.Localization.Resx.EmployeeDay, typeof(string));
                    data.Columns.Add("1", typeof(string));
                    data.Columns.Add("2", typeof(string));
                    data.Columns.Add("3", typeof(string));
                    data.Columns.Add("4", typeof(string));
                    data.Columns.Add("5", typeof(string));
                    data.Columns.Add("6", typeof(string));
                    data.Columns.Add("7", typeof(string));
                    data.Columns.Add("8", typeof(string));
                    data.Columns.Add("9", typeof(string));
                    data.Columns.Add("10", typeof(string));
                    data.Columns.Add("11", typeof(string));
                    data.Columns.Add("12", typeof(string));
                    data.Columns.Add("13", typeof(string));
                    data.Columns.Add("14", typeof(string));
                    data.Columns.Add("15", typeof(string));
                    data.Columns.Add("16", typeof(string));
                    data.Columns.Add("17", typeof(string));
                    data.Columns.Add("18", typeof(string));
                    data.Columns.Add("19", typeof(string));
                    data.Columns.Add("20", typeof(string));
                    data.Columns.Add("21", typeof(string));
                    data.Columns.Add("22", typeof(string));
                    data.Columns.Add("23", typeof(string));
                    data.Columns.Add("24", typeof(string));
                    data.Columns.Add("25", typeof(string));
                    data.Columns.Add("26", typeof(string));
                    data.Columns.Add("27", typeof(string));
                    data.Columns.Add("28", typeof(string));
                    data.Columns.Add("29", typeof(string));
                    data.Columns.Add("30", typeof(string));
                    data.Columns.Add("31", typeof(string));

                    // The name is copied as is and each day cell goes through ReplaceVariables, so
                    // a cell holding "X |F2|" becomes "X F2". Cells never set, such as day31 in a
                    // 30-day month, give an empty string.
                    for (int i = 0; i < dtMes1.Rows.Count; i++)
                    {
                        data.Rows.Add(dtMes1.Rows[i]["name"].ToString(),
                            ReplaceVariables(dtMes1.Rows[i]["day1"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day2"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day3"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day4"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day5"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day6"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day7"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day8"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day9"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day10"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day11"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day12"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day13"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day14"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day15"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day16"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day17"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day18"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day19"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day20"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day21"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day22"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day23"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day24"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day25"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day26"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day27"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day28"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day29"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day30"].ToString()),
                            ReplaceVariables(dtMes1.Rows[i]["day31"].ToString()));
                    }
                    // The worksheet takes the table's columns and rows, headers included, and is
                    // named after the localized report name.
                    wb.Worksheets.Add(data, Resources.Localization.Resx.VacationByGroup);

                    //Excel will adjust the width of columns to make just fit the content dynamically.
                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(fileName);
                    }

                    // The download is offered only if the file is found on disk after saving.
                    System.IO.FileInfo fiExcel = new System.IO.FileInfo(fileName);
                    if (fiExcel.Exists)
                    {
                        string openFile = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + fiExcel.Name;
                        // Registers a startup script that opens the file's URL, built from
                        // PortalUrl and the same relative folder, in a new browser window after
                        // the response loads.
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + openFile + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported to the user with an error alert.
                time.track.utils.Shared.Log.Error("", ex);
                ShowAlertBox(Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }

        }

        /// <summary>
        /// Turns stored markers into plain text for Excel. The five known markers lose their pipes,
        /// then everything from the first remaining '|' onward is cut and the rest trimmed. "X |F|
        /// |H|" gives "X F H" and "X |A!#FF0000" gives "X". A '|' at position 0 is not cut, because
        /// the check requires an index above 0.
        /// </summary>
        private string ReplaceVariables(string value)
        {
            var newValue = value.Replace("|F|", "F")
              .Replace("|FM|", "FM")
              .Replace("|F2|", "F2")
              .Replace("|FM2|", "FM2")
              .Replace("|H|", "H");

            int idx = newValue.IndexOf('|');
            if (idx > 0)
            {
                newValue = newValue.Substring(0, idx).Trim();
            }
            return newValue;
        }

        /// <summary>
        /// Retitles grid 1 with the chosen month name only when the period is monthly (checked by
        /// comparing the period text with the localized Monthly label), then reloads the grids.
        /// </summary>
        protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ASPxComboBoxPeriod.SelectedItem.Text.Equals(Resources.Localization.Resx.Monthly))
            {
                this.ASPxLabelGrid1.Text = ASPxComboBoxMonth.SelectedItem.Text;
            }

            LoadGrid();
        }

        /// <summary>
        /// Colors each grid cell from the markers in its value and replaces marker pipes with
        /// letters. Checks run in a fixed order: approved vacation, pending vacation, |A color
        /// markers, holiday, weekend. The first match wins, so a holiday with an approved vacation
        /// shows vacation colors while its |H| still becomes H.
        /// </summary>
        protected void ASPxGridView1_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            // Markers are matched with the leading space that LoadVacations and PaintVacations
            // add. A cell holding both approved and pending markers takes this branch.
            if (e.CellValue.ToString().Contains(" |F|") || e.CellValue.ToString().Contains(" |F2|"))
            {
                // Alpha 100 out of 255 over green; the pending branch below uses the same alpha
                // over yellow.
                e.Cell.BackColor = Color.FromArgb(100, 147, 201, 73);    //opacidade 40%
                e.Cell.Text = e.CellValue.ToString().Replace("|F|", "F").Replace("|F2|", "F2").Replace("|H|", "H");
            }
            else if (e.CellValue.ToString().Contains(" |FM|") || e.CellValue.ToString().Contains(" |FM2|"))
            {
                e.Cell.BackColor = Color.FromArgb(100, 239, 225, 95);    //opacidade 40%
                e.Cell.Text = e.CellValue.ToString().Replace("|FM|", "FM").Replace("|FM2|", "FM2").Replace("|H|", "H");
            }
            else
            {
                // Cells carrying |A are split at the first '|': the text before it is shown, and
                // the rest, stripped of pipes and split on '!', supplies colors. For "X
                // |A!#FF0000!#FFFFFF" the cell shows "X", conf is "A!#FF0000!#FFFFFF", the
                // background becomes #FF0000 and the text color #FFFFFF.
                if (e.CellValue.ToString().Contains("|A"))
                {
                    try
                    {
                        e.Cell.Text = e.CellValue.ToString().Replace("|H|", "H");
                        int idx = e.Cell.Text.ToString().IndexOf('|');
                        if (idx > 0)
                        {
                            string conf = e.Cell.Text.ToString().Substring(idx).Trim().Replace("|", "");
                            e.Cell.Text = e.Cell.Text.ToString().Substring(0, idx).Trim();

                            if (conf != "")
                            {
                                string[] arrAux = conf.Split('!');
                                // Element 0 is the marker letter and is ignored; a second element
                                // sets the background and a third the text color, each in HTML
                                // notation read by ColorTranslator.
                                if (arrAux.Length > 1)
                                {
                                    e.Cell.BackColor = ColorTranslator.FromHtml(arrAux[1]);
                                }

                                if (arrAux.Length > 2)
                                {
                                    e.Cell.ForeColor = ColorTranslator.FromHtml(arrAux[2]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // ColorTranslator throws on a color string it cannot read. The error is
                        // logged, and the cell keeps the text and colors already set.
                        time.track.utils.Shared.Log.Error("", ex);
                    }
                }
                else if (e.CellValue.ToString().Contains(" |H|"))
                {   //1 célula é feriado
                    // Holiday colors come from the configured parameters.
                    e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                    e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
                    e.Cell.Text = e.CellValue.ToString().Replace("|H|", "H");
                }
                else if (e.CellValue.ToString().Equals(Resources.Localization.Resx.Saturday3) || e.CellValue.ToString().Equals(Resources.Localization.Resx.Sunday3))
                {
                    // A cell that still equals the bare localized Saturday or Sunday abbreviation,
                    // with no marker, gets the configured weekend colors; marked weekend cells
                    // were handled by the branches above.
                    e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                    e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
                }
            }

        }

        /// <summary>
        /// Empty handler; rows are not changed.
        /// </summary>
        protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
        {
        }

        /// <summary>
        /// Saves the grid's client layout in the session under LayoutDataScaleSwitch only when that
        /// key is empty, so later layout callbacks keep the first stored value.
        /// </summary>
        protected void ASPxGridView1_ClientLayout(object sender, ASPxClientLayoutArgs e)
        {
            if (Session["LayoutDataScaleSwitch"] == null)
            {
                Session["LayoutDataScaleSwitch"] = (sender as ASPxGridView).SaveClientLayout();
            }
        }

        /// <summary>
        /// Only restores the default month selection, the current month. The grid is not reloaded.
        /// </summary>
        protected void ASPxButtonCancel_Click(object sender, EventArgs e)
        {
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        }

        /// <summary>
        /// A year change rebuilds all tables for the new year.
        /// </summary>
        protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Reloads the grids; LoadGrid takes the department from the logged-in employee, not from
        /// this combo box.
        /// </summary>
        protected void ASPxComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Empty; selecting a tree node does nothing.
        /// </summary>
        protected void TreeDeps_OnSelectedNodeChanged(Object src, ASTreeViewNodeSelectedEventArgs e)
        {

        }

        /// <summary>
        /// Checking or unchecking a node reloads the grids with the current filters.
        /// </summary>
        protected void TreeDeps_OnCheckedNodeChanged(object src, DevExpress.Web.TreeViewNodeEventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Styles each exported cell. Every brick starts white with black Arial 7; then headers,
        /// the name column and day cells are recolored by marker rules like those of the on-screen
        /// grid, and marker pipes in the exported text are replaced.
        /// </summary>
        protected void ASPxGridViewExporter1_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
        {

            e.BrickStyle.BackColor = Color.White;
            e.BrickStyle.Font = new Font("Arial", 7);
            e.BrickStyle.ForeColor = Color.Black;

            // Header bricks are light gray (200, 200, 200).
            if (e.RowType == GridViewRowType.Header)
            {
                e.BrickStyle.BackColor = Color.FromArgb(255, 200, 200, 200);
            }
            else
            {
                // Column 0 is the employee name. The two total rows are found by their exact " - "
                // + localized label text and shaded a darker gray; other names get WhiteSmoke.
                if (e.Column.Index == 0)
                {
                    if (e.Text == " - " + Resources.Localization.Resx.TotalApproved || e.Text == " - " + Resources.Localization.Resx.TotalForApproving)
                    {
                        e.BrickStyle.BackColor = Color.FromArgb(255, 190, 190, 190);
                    }
                    else
                    {
                        e.BrickStyle.BackColor = Color.WhiteSmoke;
                    }
                }
                else
                {
                    // Unlike the on-screen handler, markers here are matched without the leading
                    // space.
                    if (e.Text.Contains("|F|") || e.Text.Contains("|F2|"))
                    {
                        e.BrickStyle.BackColor = Color.FromArgb(100, 147, 201, 73);    //opacidade 40%
                        e.Text = e.Text.Replace("|F|", "F").Replace("|F2|", "F2");
                    }
                    else if (e.Text.Contains("|FM|") || e.Text.Contains("|FM2|"))
                    {
                        e.BrickStyle.BackColor = Color.FromArgb(100, 239, 225, 95);    //opacidade 40%
                        e.Text = e.Text.Replace("|FM|", "FM").Replace("|FM2|", "FM2");
                    }
                    else
                    {
                        // Same |A handling as the on-screen cell handler: the text before the
                        // first '|' is kept and the '!'-separated parts give the background and
                        // foreground colors.
                        if (e.Text.Contains("|A"))
                        {
                            e.Text = e.Text.ToString().Replace("|H|", "H");
                            int idx = e.Text.ToString().IndexOf('|');
                            if (idx > 0)
                            {
                                string conf = e.Text.ToString().Substring(idx).Trim().Replace("|", "");
                                e.Text = e.Text.ToString().Substring(0, idx).Trim();

                                if (conf != "")
                                {
                                    string[] arrAux = conf.Split('!');
                                    if (arrAux.Length > 1)
                                    {
                                        e.BrickStyle.BackColor = ColorTranslator.FromHtml(arrAux[1]);
                                    }
                                        
                                    if (arrAux.Length > 2)
                                    {
                                        e.BrickStyle.ForeColor = ColorTranslator.FromHtml(arrAux[2]);
                                    }
                                }
                            }

                        }
                        else if (e.Text.Contains("|H|"))
                        {  //1 célula é feriado
                            // Holiday bricks take the configured holiday colors and show H in
                            // place of |H|.
                            e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                            e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
                            e.Text = e.Text.Replace("|H|", "H");
                        }
                        else if (e.Text == Resources.Localization.Resx.Saturday3 || e.Text == Resources.Localization.Resx.Sunday3)
                        {
                            // Unmarked weekend cells get the configured weekend colors.
                            e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                            e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
                        }
                        else
                        {
                            // Remaining cells that parse as whole numbers, such as a total of "2",
                            // are shaded gray. A half-day total such as "1.5" does not parse as
                            // Int32 and stays white.
                            int val;
                            if (Int32.TryParse(e.Text, out val))
                            {
                                e.BrickStyle.BackColor = Color.FromArgb(255, 200, 200, 200);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the layout for the chosen period, then reloads. Monthly shows only grid 1 with
        /// the month name; quarterly shows grids 1 to 3 and semester grids 1 to 6, both resetting
        /// the option to the first entry and titling from January. Annual shows all twelve, titled
        /// January to December. Grid 1 and its label are never hidden here.
        /// </summary>
        protected void ASPxComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ASPxComboBoxPeriod.SelectedIndex == 0)
            {
                ASPxComboBoxMonth.Enabled = true;
                ASPxComboBoxPeriodOption.Enabled = false;
                this.ASPxLabelGrid1.Text = ASPxComboBoxMonth.Text;

                ASPxLabelGrid2.Visible = false;
                ASPxGridView2.Visible = false;
                ASPxLabelGrid3.Visible = false;
                ASPxGridView3.Visible = false;
                ASPxLabelGrid4.Visible = false;
                ASPxGridView4.Visible = false;
                ASPxLabelGrid5.Visible = false;
                ASPxGridView5.Visible = false;
                ASPxLabelGrid6.Visible = false;
                ASPxGridView6.Visible = false;
                ASPxLabelGrid7.Visible = false;
                ASPxGridView7.Visible = false;
                ASPxLabelGrid8.Visible = false;
                ASPxGridView8.Visible = false;
                ASPxLabelGrid9.Visible = false;
                ASPxGridView9.Visible = false;
                ASPxLabelGrid10.Visible = false;
                ASPxGridView10.Visible = false;
                ASPxLabelGrid11.Visible = false;
                ASPxGridView11.Visible = false;
                ASPxLabelGrid12.Visible = false;
                ASPxGridView12.Visible = false;
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 1)
            {
                ASPxComboBoxMonth.Enabled = false;
                ASPxLabelPeriodOption.Text = Resources.Localization.Resx.Quarterly + ":";
                ASPxComboBoxPeriodOption.Enabled = true;

                // The option list is rebuilt with quarters 1 to 4 and reset to the first, so the
                // titles set below always start at January.
                ASPxComboBoxPeriodOption.Items.Clear();
                ASPxComboBoxPeriodOption.Items.Add("1");
                ASPxComboBoxPeriodOption.Items.Add("2");
                ASPxComboBoxPeriodOption.Items.Add("3");
                ASPxComboBoxPeriodOption.Items.Add("4");
                ASPxComboBoxPeriodOption.SelectedIndex = 0;

                this.ASPxLabelGrid1.Text = Resources.Localization.Resx.January;
                this.ASPxLabelGrid2.Text = Resources.Localization.Resx.February;
                ASPxLabelGrid2.Visible = true;
                ASPxGridView2.Visible = true;
                this.ASPxLabelGrid3.Text = Resources.Localization.Resx.March;
                ASPxLabelGrid3.Visible = true;
                ASPxGridView3.Visible = true;

                ASPxLabelGrid4.Visible = false;
                ASPxGridView4.Visible = false;
                ASPxLabelGrid5.Visible = false;
                ASPxGridView5.Visible = false;
                ASPxLabelGrid6.Visible = false;
                ASPxGridView6.Visible = false;
                ASPxLabelGrid7.Visible = false;
                ASPxGridView7.Visible = false;
                ASPxLabelGrid8.Visible = false;
                ASPxGridView8.Visible = false;
                ASPxLabelGrid9.Visible = false;
                ASPxGridView9.Visible = false;
                ASPxLabelGrid10.Visible = false;
                ASPxGridView10.Visible = false;
                ASPxLabelGrid11.Visible = false;
                ASPxGridView11.Visible = false;
                ASPxLabelGrid12.Visible = false;
                ASPxGridView12.Visible = false;
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 2)
            {
                ASPxComboBoxMonth.Enabled = false;
                ASPxLabelPeriodOption.Text = Resources.Localization.Resx.Semester + ":";
                ASPxComboBoxPeriodOption.Enabled = true;

                // Two semesters, with the selection reset to the first to match the January to
                // June titles.
                ASPxComboBoxPeriodOption.Items.Clear();
                ASPxComboBoxPeriodOption.Items.Add("1");
                ASPxComboBoxPeriodOption.Items.Add("2");
                ASPxComboBoxPeriodOption.SelectedIndex = 0;

                this.ASPxLabelGrid1.Text = Resources.Localization.Resx.January;
                this.ASPxLabelGrid2.Text = Resources.Localization.Resx.February;
                this.ASPxLabelGrid3.Text = Resources.Localization.Resx.March;
                this.ASPxLabelGrid4.Text = Resources.Localization.Resx.April;
                this.ASPxLabelGrid5.Text = Resources.Localization.Resx.May;
                this.ASPxLabelGrid6.Text = Resources.Localization.Resx.June;
                ASPxLabelGrid2.Visible = true;
                ASPxGridView2.Visible = true;
                ASPxLabelGrid3.Visible = true;
                ASPxGridView3.Visible = true;
                ASPxLabelGrid4.Visible = true;
                ASPxGridView4.Visible = true;
                ASPxLabelGrid5.Visible = true;
                ASPxGridView5.Visible = true;
                ASPxLabelGrid6.Visible = true;
                ASPxGridView6.Visible = true;

                ASPxLabelGrid7.Visible = false;
                ASPxGridView7.Visible = false;
                ASPxLabelGrid8.Visible = false;
                ASPxGridView8.Visible = false;
                ASPxLabelGrid9.Visible = false;
                ASPxGridView9.Visible = false;
                ASPxLabelGrid10.Visible = false;
                ASPxGridView10.Visible = false;
                ASPxLabelGrid11.Visible = false;
                ASPxGridView11.Visible = false;
                ASPxLabelGrid12.Visible = false;
                ASPxGridView12.Visible = false;
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 3)
            {
                // Month and option selectors are disabled; LoadGrid starts the annual view in
                // January for this index.
                ASPxComboBoxMonth.Enabled = false;
                ASPxComboBoxPeriodOption.Enabled = false;

                ASPxLabelGrid2.Visible = true;
                ASPxGridView2.Visible = true;
                ASPxLabelGrid3.Visible = true;
                ASPxGridView3.Visible = true;
                ASPxLabelGrid4.Visible = true;
                ASPxGridView4.Visible = true;
                ASPxLabelGrid5.Visible = true;
                ASPxGridView5.Visible = true;
                ASPxLabelGrid6.Visible = true;
                ASPxGridView6.Visible = true;
                ASPxLabelGrid7.Visible = true;
                ASPxGridView7.Visible = true;
                ASPxLabelGrid8.Visible = true;
                ASPxGridView8.Visible = true;
                ASPxLabelGrid9.Visible = true;
                ASPxGridView9.Visible = true;
                ASPxLabelGrid10.Visible = true;
                ASPxGridView10.Visible = true;
                ASPxLabelGrid11.Visible = true;
                ASPxGridView11.Visible = true;
                ASPxLabelGrid12.Visible = true;
                ASPxGridView12.Visible = true;

                this.ASPxLabelGrid1.Text = Resources.Localization.Resx.January;
                this.ASPxLabelGrid2.Text = Resources.Localization.Resx.February;
                this.ASPxLabelGrid3.Text = Resources.Localization.Resx.March;
                this.ASPxLabelGrid4.Text = Resources.Localization.Resx.April;
                this.ASPxLabelGrid5.Text = Resources.Localization.Resx.May;
                this.ASPxLabelGrid6.Text = Resources.Localization.Resx.June;
                this.ASPxLabelGrid7.Text = Resources.Localization.Resx.July;
                this.ASPxLabelGrid8.Text = Resources.Localization.Resx.August;
                this.ASPxLabelGrid9.Text = Resources.Localization.Resx.September;
                this.ASPxLabelGrid10.Text = Resources.Localization.Resx.October;
                this.ASPxLabelGrid11.Text = Resources.Localization.Resx.November;
                this.ASPxLabelGrid12.Text = Resources.Localization.Resx.December;
            }

            // Reloads after the layout change, so LoadGrid sees the newly reset option selection.
            LoadGrid();
        }

        /// <summary>
        /// Retitles the visible grids for the chosen quarter or semester, then reloads. The titles
        /// follow the start months LoadGrid uses: quarter option 1 names April, May and June,
        /// matching laux 4.
        /// </summary>
        protected void ASPxComboBoxPeriodOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ASPxComboBoxPeriod.SelectedIndex == 0)
            {
                this.ASPxLabelGrid1.Text = ASPxComboBoxMonth.Text;
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 1)
            {
                if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
                {
                    this.ASPxLabelGrid1.Text = Resources.Localization.Resx.January;
                    this.ASPxLabelGrid2.Text = Resources.Localization.Resx.February;
                    this.ASPxLabelGrid3.Text = Resources.Localization.Resx.March;
                }
                else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
                {
                    this.ASPxLabelGrid1.Text = Resources.Localization.Resx.April;
                    this.ASPxLabelGrid2.Text = Resources.Localization.Resx.May;
                    this.ASPxLabelGrid3.Text = Resources.Localization.Resx.June;
                }
                else if (ASPxComboBoxPeriodOption.SelectedIndex == 2)
                {
                    this.ASPxLabelGrid1.Text = Resources.Localization.Resx.July;
                    this.ASPxLabelGrid2.Text = Resources.Localization.Resx.August;
                    this.ASPxLabelGrid3.Text = Resources.Localization.Resx.September;
                }
                else if (ASPxComboBoxPeriodOption.SelectedIndex == 3)
                {
                    this.ASPxLabelGrid1.Text = Resources.Localization.Resx.October;
                    this.ASPxLabelGrid2.Text = Resources.Localization.Resx.November;
                    this.ASPxLabelGrid3.Text = Resources.Localization.Resx.December;
                }
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 2)
            {
                if (ASPxComboBoxPeriodOption.SelectedIndex == 0)
                {
                    this.ASPxLabelGrid1.Text = Resources.Localization.Resx.January;
                    this.ASPxLabelGrid2.Text = Resources.Localization.Resx.February;
                    this.ASPxLabelGrid3.Text = Resources.Localization.Resx.March;
                    this.ASPxLabelGrid4.Text = Resources.Localization.Resx.April;
                    this.ASPxLabelGrid5.Text = Resources.Localization.Resx.May;
                    this.ASPxLabelGrid6.Text = Resources.Localization.Resx.June;
                }
                else if (ASPxComboBoxPeriodOption.SelectedIndex == 1)
                {
                    this.ASPxLabelGrid1.Text = Resources.Localization.Resx.July;
                    this.ASPxLabelGrid2.Text = Resources.Localization.Resx.August;
                    this.ASPxLabelGrid3.Text = Resources.Localization.Resx.September;
                    this.ASPxLabelGrid4.Text = Resources.Localization.Resx.October;
                    this.ASPxLabelGrid5.Text = Resources.Localization.Resx.November;
                    this.ASPxLabelGrid6.Text = Resources.Localization.Resx.December;
                }
            }
            else if (ASPxComboBoxPeriod.SelectedIndex == 3)
            {
                // Annual titles do not depend on the option, which is disabled in this mode.
                this.ASPxLabelGrid1.Text = Resources.Localization.Resx.January;
                this.ASPxLabelGrid2.Text = Resources.Localization.Resx.February;
                this.ASPxLabelGrid3.Text = Resources.Localization.Resx.March;
                this.ASPxLabelGrid4.Text = Resources.Localization.Resx.April;
                this.ASPxLabelGrid5.Text = Resources.Localization.Resx.May;
                this.ASPxLabelGrid6.Text = Resources.Localization.Resx.June;
                this.ASPxLabelGrid7.Text = Resources.Localization.Resx.July;
                this.ASPxLabelGrid8.Text = Resources.Localization.Resx.August;
                this.ASPxLabelGrid9.Text = Resources.Localization.Resx.September;
                this.ASPxLabelGrid10.Text = Resources.Localization.Resx.October;
                this.ASPxLabelGrid11.Text = Resources.Localization.Resx.November;
                this.ASPxLabelGrid12.Text = Resources.Localization.Resx.December;
            }


            // LoadGrid reads the same option index, so titles and data stay aligned.
            LoadGrid();

        }

        /// <summary>
        /// Reloads with the current filters.
        /// </summary>
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            LoadGrid();
        }
    }
}
