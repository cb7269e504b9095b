/*
 * Prints a month-by-month vacation grid with DevExpress XtraReports: one section for each selected
 * month, listing employees in a detail band with one cell per day, followed by approved and
 * not-approved totals for each day. addData must run after construction and before printing. It
 * copies the caller's month, employee and totals tables into fields and binds the month table as
 * the main data source. As the report moves to each month row, the row-changed handler rebinds the
 * detail band to that month's employees and fills the totals cells. While each employee line
 * prints, the day cells colour themselves through PaintCell from colour columns in the same
 * employee data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using time.track.logic;

namespace time.track
{
    public partial class XtraReportVacationsOverallWithDepartment : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Gives access to parameters, the logged-in user and database methods; it is read in the
        /// constructor, in addData and on every PaintCell call.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Employee rows for every selected month together; PaintCell and the row-changed handler
        /// filter copies of it by "month", and PaintCell reads the "dayNBackColor"/"dayNTextColor"
        /// columns from it.
        /// </summary>
        private DataTable dtResult;//data from report
        /// <summary>
        /// Per-month totals; after filtering by month, the first row fills the approved cells and
        /// the second row fills the not-approved cells.
        /// </summary>
        private DataTable dtResultTotals;//data from report
        /// <summary>
        /// Main data source of the report; the row-changed handler reads column 0 as the year and
        /// column 1 as the month number.
        /// </summary>
        private DataTable dtMonths;//selected (from,to)months
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// PaintCell receives this cell's current Text as the employee key; the constructor
        /// switches its expression to "[rhEmployeeNumber]" when that setting is on.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumberValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue14;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMonth;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue9;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        /// <summary>
        /// Row label cell for the approved totals row; the cells numbered 1 to 31 after it get
        /// their text per month in the row-changed handler.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue15;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNameValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell63;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell65;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell66;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell64;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell67;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell69;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell70;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell71;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell68;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell61;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell62;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell58;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell57;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell56;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved30;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        /// <summary>
        /// Row label cell for the not-approved totals row, filled per month from the second totals
        /// row just like the approved row above it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;

        /// <summary>
        /// InitializeComponent must run before InitializeLanguageResource, because the latter
        /// writes to controls the former creates. The three tables start empty so the handlers find
        /// non-null tables even before addData supplies data.
        /// </summary>
        public XtraReportVacationsOverallWithDepartment(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();
            dtResult = new DataTable();
            dtResultTotals = new DataTable();
            dtMonths = new DataTable();
            this._logic = logic;

            // PaintCell picks its lookup column from the same setting. The binding here and the
            // filter there therefore always agree on which employee number is used.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumberValue.Text = "[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Sets the fixed captions from the localized resources. Page0Of1 is used as the format
        /// string of the page-number control, so it must keep the placeholders that control
        /// expects.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = logic.Resources.Localization.Resx.VacationByGroup;
            xrLabel_report.Text = logic.Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = logic.Resources.Localization.Resx.DateHour;
            xrLabel2.Text = logic.Resources.Localization.Resx.User + ":";
            xrPageInfo.Format = logic.Resources.Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Loads the logo and user name, stores copies of the three tables, and binds the months
        /// table as the report's data source. It must be called before the report is generated,
        /// because the row-changed handler and PaintCell read the tables it fills.
        /// </summary>
        public void addData(DataTable selectedMonths, DataTable data, DataTable resultTotals, bool brandConfig)
        {
            // Any failure while loading the logo is logged and swallowed, so the report still
            // builds with the designer's default picture.
            try
            {
                // The logo is replaced only when brandConfig is true or the configured logo
                // differs from "logologic.png". If brandConfig is false and CompanyLogo is null,
                // Equals throws, the catch below logs it, and the default picture stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // First tries the picture stored under "company.jpg" with the fixed id. Only
                    // when that conversion yields null does it fall back to the picture named by
                    // the CompanyLogo setting.
                    Bitmap bitmap = logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (bitmap != null)
                    {
                        xrPictureBox1.Image = bitmap;
                    }
                    else
                    {
                        xrPictureBox1.Image = logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }
            // Set outside the try block, so the user name appears even when logo loading fails.
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

            // Each table is copied with DataTable.Copy, so later changes by the caller to its own
            // tables do not alter what this report prints.
            dtResult = data.Copy();
            dtResultTotals = resultTotals.Copy();
            dtMonths = selectedMonths.Copy();
            // Each row of the month table produces one pass of the report's bands, and each pass
            // raises the row-changed handler below.
            this.DataSource = dtMonths;

            // Gives the detail band an initial source: the employees of the month found in the
            // first result row. When there are no result rows, the detail band keeps whatever
            // source it had.
            if (dtResult.Rows.Count > 0)
            {
                string filter = string.Format("month = '{0}'", dtResult.Rows[0]["month"].ToString());
                DataTable result = logic.Utils.FilterTable(dtResult.Copy(), filter);

                DetailReport.DataSource = result;
            }
        }

        /// <summary>
        /// Runs when the main report moves to another month row. It rebinds the detail band to that
        /// month's employees and writes the day totals into the totals cells. Because these cells
        /// are shared by every month pass, every value set here replaces the one left from the
        /// previous month.
        /// </summary>
        private void XtraReportVacationsOverallWithDepartment_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            try
            {
                // This is the current row of the months table. Index 0 is read as the year and
                // index 1 as the month.
                var values = (System.Data.DataRowView)GetCurrentRow();

                //employees table
                string filter = string.Format("month = '{0}'", values[1].ToString());
                // The month value is quoted, so the "month" column is compared as text. For
                // example, month 3 gives the filter month = '3'.
                DataTable result = logic.Utils.FilterTable(dtResult.Copy(), filter);
                // Used only to hide and grey the columns past the end of the month. For example,
                // year 2024 with month 2 gives 29, and year 2023 with month 2 gives 28. A month
                // outside 1 to 12 throws here, before the detail band is rebound, and the catch
                // below only logs it.
                int daysOnMonth = DateTime.DaysInMonth(Convert.ToInt32(values[0]), Convert.ToInt32(values[1]));

                // Rebinding here makes the detail band print only this month's employees. The day
                // cells' BeforePrint handlers then colour them through PaintCell.
                DetailReport.DataSource = result;

                //totals
                DataTable resultTotals = logic.Utils.FilterTable(dtResultTotals.Copy(), filter);

                // With no totals rows for the month, all totals cells keep the previous month's
                // text and colours. With exactly one row, the approved cells are filled, the
                // access to Rows[1] throws, and the error is logged.
                if (resultTotals.Rows.Count > 0)
                {
                    // Days 1 to 28 exist in every month, so they are copied without checking the
                    // month length.
                    xrTableCellTotalApproved1.Text = resultTotals.Rows[0]["day1"].ToString();
                    xrTableCellTotalApproved2.Text = resultTotals.Rows[0]["day2"].ToString();
                    xrTableCellTotalApproved3.Text = resultTotals.Rows[0]["day3"].ToString();
                    xrTableCellTotalApproved4.Text = resultTotals.Rows[0]["day4"].ToString();
                    xrTableCellTotalApproved5.Text = resultTotals.Rows[0]["day5"].ToString();
                    xrTableCellTotalApproved6.Text = resultTotals.Rows[0]["day6"].ToString();
                    xrTableCellTotalApproved7.Text = resultTotals.Rows[0]["day7"].ToString();
                    xrTableCellTotalApproved8.Text = resultTotals.Rows[0]["day8"].ToString();
                    xrTableCellTotalApproved9.Text = resultTotals.Rows[0]["day9"].ToString();
                    xrTableCellTotalApproved10.Text = resultTotals.Rows[0]["day10"].ToString();
                    xrTableCellTotalApproved11.Text = resultTotals.Rows[0]["day11"].ToString();
                    xrTableCellTotalApproved12.Text = resultTotals.Rows[0]["day12"].ToString();
                    xrTableCellTotalApproved13.Text = resultTotals.Rows[0]["day13"].ToString();
                    xrTableCellTotalApproved14.Text = resultTotals.Rows[0]["day14"].ToString();
                    xrTableCellTotalApproved15.Text = resultTotals.Rows[0]["day15"].ToString();
                    xrTableCellTotalApproved16.Text = resultTotals.Rows[0]["day16"].ToString();
                    xrTableCellTotalApproved17.Text = resultTotals.Rows[0]["day17"].ToString();
                    xrTableCellTotalApproved18.Text = resultTotals.Rows[0]["day18"].ToString();
                    xrTableCellTotalApproved19.Text = resultTotals.Rows[0]["day19"].ToString();
                    xrTableCellTotalApproved20.Text = resultTotals.Rows[0]["day20"].ToString();
                    xrTableCellTotalApproved21.Text = resultTotals.Rows[0]["day21"].ToString();
                    xrTableCellTotalApproved22.Text = resultTotals.Rows[0]["day22"].ToString();
                    xrTableCellTotalApproved23.Text = resultTotals.Rows[0]["day23"].ToString();
                    xrTableCellTotalApproved24.Text = resultTotals.Rows[0]["day24"].ToString();
                    xrTableCellTotalApproved25.Text = resultTotals.Rows[0]["day25"].ToString();
                    xrTableCellTotalApproved26.Text = resultTotals.Rows[0]["day26"].ToString();
                    xrTableCellTotalApproved27.Text = resultTotals.Rows[0]["day27"].ToString();
                    xrTableCellTotalApproved28.Text = resultTotals.Rows[0]["day28"].ToString();
                    // Days 29 to 31 are blanked when the month is shorter. For example, February
                    // 2023 (28 days) leaves cells 29, 30 and 31 empty, while April (30 days)
                    // leaves only cell 31 empty.
                    xrTableCellTotalApproved29.Text = (daysOnMonth >= 29) ? resultTotals.Rows[0]["day29"].ToString() : "";
                    xrTableCellTotalApproved30.Text = (daysOnMonth >= 30) ? resultTotals.Rows[0]["day30"].ToString() : "";
                    xrTableCellTotalApproved31.Text = (daysOnMonth >= 31) ? resultTotals.Rows[0]["day31"].ToString() : "";

                    // The second filtered totals row feeds the not-approved line, column for
                    // column, in the same way as the approved line above.
                    xrTableCellTotalNotApproved1.Text = resultTotals.Rows[1]["day1"].ToString();
                    xrTableCellTotalNotApproved2.Text = resultTotals.Rows[1]["day2"].ToString();
                    xrTableCellTotalNotApproved3.Text = resultTotals.Rows[1]["day3"].ToString();
                    xrTableCellTotalNotApproved4.Text = resultTotals.Rows[1]["day4"].ToString();
                    xrTableCellTotalNotApproved5.Text = resultTotals.Rows[1]["day5"].ToString();
                    xrTableCellTotalNotApproved6.Text = resultTotals.Rows[1]["day6"].ToString();
                    xrTableCellTotalNotApproved7.Text = resultTotals.Rows[1]["day7"].ToString();
                    xrTableCellTotalNotApproved8.Text = resultTotals.Rows[1]["day8"].ToString();
                    xrTableCellTotalNotApproved9.Text = resultTotals.Rows[1]["day9"].ToString();
                    xrTableCellTotalNotApproved10.Text = resultTotals.Rows[1]["day10"].ToString();
                    xrTableCellTotalNotApproved11.Text = resultTotals.Rows[1]["day11"].ToString();
                    xrTableCellTotalNotApproved12.Text = resultTotals.Rows[1]["day12"].ToString();
                    xrTableCellTotalNotApproved13.Text = resultTotals.Rows[1]["day13"].ToString();
                    xrTableCellTotalNotApproved14.Text = resultTotals.Rows[1]["day14"].ToString();
                    xrTableCellTotalNotApproved15.Text = resultTotals.Rows[1]["day15"].ToString();
                    xrTableCellTotalNotApproved16.Text = resultTotals.Rows[1]["day16"].ToString();
                    xrTableCellTotalNotApproved17.Text = resultTotals.Rows[1]["day17"].ToString();
                    xrTableCellTotalNotApproved18.Text = resultTotals.Rows[1]["day18"].ToString();
                    xrTableCellTotalNotApproved19.Text = resultTotals.Rows[1]["day19"].ToString();
                    xrTableCellTotalNotApproved20.Text = resultTotals.Rows[1]["day20"].ToString();
                    xrTableCellTotalNotApproved21.Text = resultTotals.Rows[1]["day21"].ToString();
                    xrTableCellTotalNotApproved22.Text = resultTotals.Rows[1]["day22"].ToString();
                    xrTableCellTotalNotApproved23.Text = resultTotals.Rows[1]["day23"].ToString();
                    xrTableCellTotalNotApproved24.Text = resultTotals.Rows[1]["day24"].ToString();
                    xrTableCellTotalNotApproved25.Text = resultTotals.Rows[1]["day25"].ToString();
                    xrTableCellTotalNotApproved26.Text = resultTotals.Rows[1]["day26"].ToString();
                    xrTableCellTotalNotApproved27.Text = resultTotals.Rows[1]["day27"].ToString();
                    xrTableCellTotalNotApproved28.Text = resultTotals.Rows[1]["day28"].ToString();
                    xrTableCellTotalNotApproved29.Text = (daysOnMonth >= 29) ? resultTotals.Rows[1]["day29"].ToString() : "";
                    xrTableCellTotalNotApproved30.Text = (daysOnMonth >= 30) ? resultTotals.Rows[1]["day30"].ToString() : "";
                    xrTableCellTotalNotApproved31.Text = (daysOnMonth >= 31) ? resultTotals.Rows[1]["day31"].ToString() : "";

                    // Cells 29 to 31 first take back the colour of cell 28. Without this reset,
                    // the grey from a shorter month would stay on these cells in every later
                    // month.
                    xrTableCellTotalApproved29.BackColor = xrTableCellTotalApproved28.BackColor;
                    xrTableCellTotalApproved30.BackColor = xrTableCellTotalApproved28.BackColor;
                    xrTableCellTotalApproved31.BackColor = xrTableCellTotalApproved28.BackColor;
                    xrTableCellTotalNotApproved29.BackColor = xrTableCellTotalNotApproved28.BackColor;
                    xrTableCellTotalNotApproved30.BackColor = xrTableCellTotalNotApproved28.BackColor;
                    xrTableCellTotalNotApproved31.BackColor = xrTableCellTotalNotApproved28.BackColor;

                    // Exactly one branch greys out the days that do not exist in the month. For 28
                    // days, days 29 to 31 turn grey; for 29 days, days 30 and 31; for 30 days,
                    // only day 31; for 31 days, nothing.
                    if (daysOnMonth < 29)
                    {
                        // Light grey, RGB 227/227/227, marks days outside the month on both totals
                        // lines.
                        xrTableCellTotalApproved29.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved29.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                    else if (daysOnMonth < 30)
                    {
                        xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                    else if (daysOnMonth < 31)
                    {
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                }
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("XtraReportVacationsOverallWithDepartment_DataSourceRowChanged: " + ex.Message, ex);
            }
        }

        private void DetailReport_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {

        }

        /// <summary>
        /// Colours one day cell of the employee currently being printed. It looks up that
        /// employee's row for the current month by the "number" column, or by "rhEmployeeNumber"
        /// when that setting is on, and reads colours from
        /// columns named after the day. For example, day 5 uses "day5BackColor" and
        /// "day5TextColor".
        /// </summary>
        private void PaintCell(DevExpress.XtraReports.UI.XRTableCell xRTableCell, string number, int day)
        {
            // The current row comes from the main report. While a detail line prints, that row is
            // still the month being printed, and index 1 gives its month.
            var values = (System.Data.DataRowView)GetCurrentRow();

            //employees table
            string filter = string.Format("month = '{0}'", values[1].ToString());
            // Filtered from a fresh copy of dtResult on every call, so each coloured day cell
            // repeats the month filter over all employee rows.
            DataTable resultMonth = logic.Utils.FilterTable(dtResult.Copy(), filter);

            // The key is quoted, so the chosen column is compared as text against the number
            // cell's Text. The column is "rhEmployeeNumber" or "number", following the same
            // setting the constructor used for the cell binding.
            filter = string.Format("{0} = '{1}'", _logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports ? "rhEmployeeNumber" : "number", number);
            DataTable resultEmployee = logic.Utils.FilterTable(resultMonth.Copy(), filter);

            // When no employee row matches, the cell keeps the colours it had from the previous
            // line it printed.
            if (resultEmployee.Rows.Count > 0)
            {
                // The column values are parsed by ColorTranslator.FromHtml, which accepts forms
                // such as "#RRGGBB" or a named colour. A value it cannot parse throws, and nothing
                // in PaintCell catches it.
                xRTableCell.BackColor = ColorTranslator.FromHtml(resultEmployee.Rows[0]["day" + day + "BackColor"].ToString());
                xRTableCell.ForeColor = ColorTranslator.FromHtml(resultEmployee.Rows[0]["day" + day + "TextColor"].ToString());
            }
        }

        /// <summary>
        /// Each day-cell handler passes its own cell, the employee key shown in the number cell,
        /// and its day index. The index must match the cell, or the colours are read from another
        /// day's columns.
        /// </summary>
        private void xrTableCellDayValue1_BeforePrint(object sender, PrintEventArgs e)
        {
            PaintCell(this.xrTableCellDayValue1, this.xrTableCellNumberValue.Text, 1);
        }

        /// <summary>
        /// Same pattern for day 2: the colours come from "day2BackColor" and "day2TextColor" of the
        /// matching employee row.
        /// </summary>
        private void xrTableCellDayValue2_BeforePrint(object sender, PrintEventArgs e)
        {
            PaintCell(this.xrTableCellDayValue2, this.xrTableCellNumberValue.Text, 2);
        }

        /// <summary>
        /// Same pattern for day 3, reading the day3 colour columns.
        /// </summary>
        private void xrTableCellDayValue3_BeforePrint(object sender, PrintEventArgs e)
        {
            PaintCell(this.xrTableCellDayValue3, this.xrTableCellNumberValue.Text, 3);
        }

        /// <summary>
        /// Same pattern for day 4, reading the day4 colour columns.
        /// </summary>
        private void xrTableCellDayValue4_BeforePrint(object sender, PrintEventArgs e)
        {
            PaintCell(this.xrTableCellDayValue4, this.xrTableCellNumberValue.Text, 4);
        }

        /// <summary>
        /// Same pattern for day 5, reading the day5 colour columns.
        /// </summary>
        private void xrTableCellDayValue5_BeforePrint(object sender, PrintEventArgs e)
        {
            PaintCell(this.xrTableCellDayValue5, this.xrTableCellNumberValue.Text, 5);
        }
    }
}
