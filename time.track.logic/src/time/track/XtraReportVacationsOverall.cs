/*
 * Builds a DevExpress vacation report that prints one section per selected month, with a row of
 * day cells for each employee and two rows of daily totals. addData copies the caller's months
 * table, detail table and totals table, and binds the months table as the main data source. Each
 * time the report moves to another month row, XtraReportVacationsOverall_DataSourceRowChanged
 * rebinds the nested DetailReport to that month's employee rows. It also fills the approved and
 * not-approved totals, blanking and greying days past the month's end. Before each day cell
 * prints, PaintCell looks up that employee and day in the copied detail table and applies the
 * stored colours. The constructor runs first and addData must follow before the report is built,
 * since the handlers read the tables and current row it sets up.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace time.track
{
    public partial class XtraReportVacationsOverall : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Application logic whose parameters choose the logo source, the employee-number column
        /// used for display and lookups, and the login shown in the user label.
        /// </summary>
        readonly time.track.logic.Logic _logic;

        /// <summary>
        /// Snapshot of the detail table from addData. Its rows carry a month column, an employee
        /// number column (number or rhEmployeeNumber), and per-day dayNBackColor and dayNTextColor
        /// columns. Every month filter and every PaintCell lookup runs on a further copy of it.
        /// </summary>
        DataTable dtResult;
        /// <summary>
        /// Snapshot of the totals table. For each month, the first matching row supplies the
        /// approved totals and the second supplies the not-approved totals, read from columns day1
        /// to day31.
        /// </summary>
        DataTable dtResultTotals;
        /// <summary>
        /// Snapshot of the selected months and the main DataSource. Column 0 is read as the year
        /// and column 1 as the month number, and the report prints one month section per row.
        /// </summary>
        DataTable dtMonths;

        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Its printed Text is what every day-cell handler passes to PaintCell as the employee
        /// number to look up.
        /// </summary>
        private XRTableCell xrTableCellNumberValue;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRLabel xrLabelMonth;
        private XRLabel xrLabel8;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRControlStyle xrControlStyle1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCellTotalApproved;
        private XRTableCell xrTableCellTotalApproved1;
        private XRTableCell xrTableCellTotalApproved3;
        private XRTableCell xrTableCellTotalApproved4;
        private XRTableCell xrTableCellTotalApproved5;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCellDayValue15;
        private PageFooterBand PageFooter;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel2;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRTableCell xrTableCellTotalApproved31;
        private XRTableCell xrTableCellNameValue;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayValue18;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue21;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTableCell xrTableCellDayValue24;
        private XRTableCell xrTableCellDayValue25;
        private XRTableCell xrTableCellDayValue26;
        private XRTableCell xrTableCellDayValue27;
        private XRTableCell xrTableCellDayValue28;
        private XRTableCell xrTableCellDayValue29;
        private XRTableCell xrTableCellDayValue30;
        private XRTableCell xrTableCellDayValue31;
        private XRTableCell xrTableCell63;
        private XRTableCell xrTableCell65;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell70;
        private XRTableCell xrTableCell71;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell61;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell56;
        private XRLabel xrLabel3;
        private XRLabel xrLabel1;
        private XRTableCell xrTableCellTotalApproved2;
        private XRTableCell xrTableCellTotalApproved6;
        private XRTableCell xrTableCellTotalApproved7;
        private XRTableCell xrTableCellTotalApproved8;
        private XRTableCell xrTableCellTotalApproved9;
        private XRTableCell xrTableCellTotalApproved10;
        private XRTableCell xrTableCellTotalApproved11;
        private XRTableCell xrTableCellTotalApproved12;
        private XRTableCell xrTableCellTotalApproved13;
        private XRTableCell xrTableCellTotalApproved14;
        private XRTableCell xrTableCellTotalApproved15;
        private XRTableCell xrTableCellTotalApproved16;
        private XRTableCell xrTableCellTotalApproved17;
        private XRTableCell xrTableCellTotalApproved18;
        private XRTableCell xrTableCellTotalApproved19;
        private XRTableCell xrTableCellTotalApproved20;
        private XRTableCell xrTableCellTotalApproved21;
        private XRTableCell xrTableCellTotalApproved22;
        private XRTableCell xrTableCellTotalApproved23;
        private XRTableCell xrTableCellTotalApproved24;
        private XRTableCell xrTableCellTotalApproved25;
        private XRTableCell xrTableCellTotalApproved26;
        private XRTableCell xrTableCellTotalApproved27;
        private XRTableCell xrTableCellTotalApproved28;
        private XRTableCell xrTableCellTotalApproved29;
        private XRTableCell xrTableCellTotalApproved30;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCellTotalNotApproved;
        private XRTableCell xrTableCellTotalNotApproved1;
        private XRTableCell xrTableCellTotalNotApproved2;
        private XRTableCell xrTableCellTotalNotApproved3;
        private XRTableCell xrTableCellTotalNotApproved4;
        private XRTableCell xrTableCellTotalNotApproved5;
        private XRTableCell xrTableCellTotalNotApproved6;
        private XRTableCell xrTableCellTotalNotApproved7;
        private XRTableCell xrTableCellTotalNotApproved8;
        private XRTableCell xrTableCellTotalNotApproved9;
        private XRTableCell xrTableCellTotalNotApproved10;
        private XRTableCell xrTableCellTotalNotApproved11;
        private XRTableCell xrTableCellTotalNotApproved12;
        private XRTableCell xrTableCellTotalNotApproved13;
        private XRTableCell xrTableCellTotalNotApproved14;
        private XRTableCell xrTableCellTotalNotApproved15;
        private XRTableCell xrTableCellTotalNotApproved16;
        private XRTableCell xrTableCellTotalNotApproved17;
        private XRTableCell xrTableCellTotalNotApproved18;
        private XRTableCell xrTableCellTotalNotApproved19;
        private XRTableCell xrTableCellTotalNotApproved20;
        private XRTableCell xrTableCellTotalNotApproved21;
        private XRTableCell xrTableCellTotalNotApproved22;
        private XRTableCell xrTableCellTotalNotApproved23;
        private XRTableCell xrTableCellTotalNotApproved24;
        private XRTableCell xrTableCellTotalNotApproved25;
        private XRTableCell xrTableCellTotalNotApproved26;
        private XRTableCell xrTableCellTotalNotApproved27;
        private XRTableCell xrTableCellTotalNotApproved28;
        private XRTableCell xrTableCellTotalNotApproved29;
        private XRTableCell xrTableCellTotalNotApproved30;
        private XRTableCell xrTableCellTotalNotApproved31;

        /// <summary>
        /// The logic argument must not be null, because its parameters are read before the
        /// constructor returns. The three empty tables keep the fields non-null until addData
        /// replaces them with copies.
        /// </summary>
        public XtraReportVacationsOverall(time.track.logic.Logic logic) : base()
        {
            InitializeComponent();
            InitializeLanguageResource();
            dtResult = new DataTable();
            dtResultTotals = new DataTable();
            dtMonths = new DataTable();
            _logic = logic;

            // Switches the number cell to the [rhEmployeeNumber] field expression. PaintCell
            // checks the same flag, so its lookup column always matches what this cell prints.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumberValue.Text = @"[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Only fixed captions and the page-info format come from the localized resources here. It
        /// does not touch _logic, so the constructor can call it before _logic is assigned.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = logic.Resources.Localization.Resx.VacationByGroup;
            xrLabel_report.Text = logic.Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = logic.Resources.Localization.Resx.DateHour;
            xrLabel2.Text = logic.Resources.Localization.Resx.User + @":";
            xrPageInfo.Format = logic.Resources.Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Loads the logo and user name, then stores copies of the three tables. Months drive the
        /// main report, and the detail rows feed the nested DetailReport. Call it once the report
        /// is constructed and before it is built.
        /// </summary>
        public void addData(DataTable selectedMonths, DataTable data, DataTable resultTotals, bool brandConfig)
        {
            try
            {
                // A replacement logo is loaded only when brandConfig is true or the configured
                // logo name differs from "logologic.png"; otherwise the picture box keeps its
                // current image. A null CompanyLogo throws here and ends up in the catch below.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // First tries the stored "company.jpg" picture under a fixed id. A null bitmap
                    // falls back to the picture named by the CompanyLogo parameter.
                    var bitmap = time.track.logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (bitmap != null)
                    {
                        xrPictureBox1.Image = bitmap;
                    }
                    else
                    {
                        xrPictureBox1.Image = time.track.logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception e)
            {
                // A logo failure is only logged; the report still gets its user name and data
                // below.
                utils.Shared.Log.Error("addData: " + e.Message, e);
            }

            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

            // The report works on its own copies, so later changes to the caller's tables do not
            // reach what is printed.
            dtResult = data.Copy();
            dtResultTotals = resultTotals.Copy();
            dtMonths = selectedMonths.Copy();

            // Binding the months table makes DevExpress raise DataSourceRowChanged once per month
            // row, which is where the per-month data is swapped in.
            DataSource = dtMonths;

            // Gives the nested report a source before the first row change, using the month of the
            // first detail row; for example, month 3 gives the filter "month = '3'". An empty
            // detail table throws here, outside the try block.
            string strFilter = string.Format("month = '{0}'", dtResult.Rows[0]["month"]);
            DataTable dtFilter = time.track.logic.Utils.FilterTable(dtResult.Copy(), strFilter);
            DetailReport.DataSource = dtFilter;
        }

        /// <summary>
        /// Runs on each move to another months row. The totals cells are the same objects for every
        /// month, so their text and colours are rewritten here each time.
        /// </summary>
        private void XtraReportVacationsOverall_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            try
            {
                // GetCurrentRow yields the months row now printing, and row[0] and row[1] are used
                // as year and month. For example, the row (2024, 2) gives the filter "month = '2'"
                // and DaysInMonth(2024, 2) = 29.
                System.Data.DataRowView row = (System.Data.DataRowView)GetCurrentRow();
                var strFilter = $"month = '{row[1]}'";
                DataTable dtFilter = time.track.logic.Utils.FilterTable(dtResult.Copy(), strFilter);
                int daysInMonth = System.DateTime.DaysInMonth(Convert.ToInt32(row[0]), Convert.ToInt32(row[1]));
                DetailReport.DataSource = dtFilter;

                DataTable dtFilterTotals = time.track.logic.Utils.FilterTable(dtResultTotals.Copy(), strFilter);
                // With no totals rows for this month, the totals cells keep the previous month's
                // text and colours. If only one row matches, reading Rows[1] below throws, and the
                // catch logs it.
                if (dtFilterTotals.Rows.Count > 0)
                {
                    // The first matching totals row fills the approved line, one cell per day.
                    xrTableCellTotalApproved1.Text = dtFilterTotals.Rows[0]["day1"].ToString();
                    xrTableCellTotalApproved2.Text = dtFilterTotals.Rows[0]["day2"].ToString();
                    xrTableCellTotalApproved3.Text = dtFilterTotals.Rows[0]["day3"].ToString();
                    xrTableCellTotalApproved4.Text = dtFilterTotals.Rows[0]["day4"].ToString();
                    xrTableCellTotalApproved5.Text = dtFilterTotals.Rows[0]["day5"].ToString();
                    xrTableCellTotalApproved6.Text = dtFilterTotals.Rows[0]["day6"].ToString();
                    xrTableCellTotalApproved7.Text = dtFilterTotals.Rows[0]["day7"].ToString();
                    xrTableCellTotalApproved8.Text = dtFilterTotals.Rows[0]["day8"].ToString();
                    xrTableCellTotalApproved9.Text = dtFilterTotals.Rows[0]["day9"].ToString();
                    xrTableCellTotalApproved10.Text = dtFilterTotals.Rows[0]["day10"].ToString();
                    xrTableCellTotalApproved11.Text = dtFilterTotals.Rows[0]["day11"].ToString();
                    xrTableCellTotalApproved12.Text = dtFilterTotals.Rows[0]["day12"].ToString();
                    xrTableCellTotalApproved13.Text = dtFilterTotals.Rows[0]["day13"].ToString();
                    xrTableCellTotalApproved14.Text = dtFilterTotals.Rows[0]["day14"].ToString();
                    xrTableCellTotalApproved15.Text = dtFilterTotals.Rows[0]["day15"].ToString();
                    xrTableCellTotalApproved16.Text = dtFilterTotals.Rows[0]["day16"].ToString();
                    xrTableCellTotalApproved17.Text = dtFilterTotals.Rows[0]["day17"].ToString();
                    xrTableCellTotalApproved18.Text = dtFilterTotals.Rows[0]["day18"].ToString();
                    xrTableCellTotalApproved19.Text = dtFilterTotals.Rows[0]["day19"].ToString();
                    xrTableCellTotalApproved20.Text = dtFilterTotals.Rows[0]["day20"].ToString();
                    xrTableCellTotalApproved21.Text = dtFilterTotals.Rows[0]["day21"].ToString();
                    xrTableCellTotalApproved22.Text = dtFilterTotals.Rows[0]["day22"].ToString();
                    xrTableCellTotalApproved23.Text = dtFilterTotals.Rows[0]["day23"].ToString();
                    xrTableCellTotalApproved24.Text = dtFilterTotals.Rows[0]["day24"].ToString();
                    xrTableCellTotalApproved25.Text = dtFilterTotals.Rows[0]["day25"].ToString();
                    xrTableCellTotalApproved26.Text = dtFilterTotals.Rows[0]["day26"].ToString();
                    xrTableCellTotalApproved27.Text = dtFilterTotals.Rows[0]["day27"].ToString();
                    xrTableCellTotalApproved28.Text = dtFilterTotals.Rows[0]["day28"].ToString();
                    // Days past the month's end are blanked rather than read. For February 2023,
                    // daysInMonth is 28, so days 29, 30 and 31 stay empty.
                    xrTableCellTotalApproved29.Text = daysInMonth >= 29 ? dtFilterTotals.Rows[0]["day29"].ToString() : "";
                    xrTableCellTotalApproved30.Text = daysInMonth >= 30 ? dtFilterTotals.Rows[0]["day30"].ToString() : "";
                    xrTableCellTotalApproved31.Text = daysInMonth >= 31 ? dtFilterTotals.Rows[0]["day31"].ToString() : "";

                    // The second matching totals row fills the not-approved line, with the same
                    // blanking for days 29 to 31.
                    xrTableCellTotalNotApproved1.Text = dtFilterTotals.Rows[1]["day1"].ToString();
                    xrTableCellTotalNotApproved2.Text = dtFilterTotals.Rows[1]["day2"].ToString();
                    xrTableCellTotalNotApproved3.Text = dtFilterTotals.Rows[1]["day3"].ToString();
                    xrTableCellTotalNotApproved4.Text = dtFilterTotals.Rows[1]["day4"].ToString();
                    xrTableCellTotalNotApproved5.Text = dtFilterTotals.Rows[1]["day5"].ToString();
                    xrTableCellTotalNotApproved6.Text = dtFilterTotals.Rows[1]["day6"].ToString();
                    xrTableCellTotalNotApproved7.Text = dtFilterTotals.Rows[1]["day7"].ToString();
                    xrTableCellTotalNotApproved8.Text = dtFilterTotals.Rows[1]["day8"].ToString();
                    xrTableCellTotalNotApproved9.Text = dtFilterTotals.Rows[1]["day9"].ToString();
                    xrTableCellTotalNotApproved10.Text = dtFilterTotals.Rows[1]["day10"].ToString();
                    xrTableCellTotalNotApproved11.Text = dtFilterTotals.Rows[1]["day11"].ToString();
                    xrTableCellTotalNotApproved12.Text = dtFilterTotals.Rows[1]["day12"].ToString();
                    xrTableCellTotalNotApproved13.Text = dtFilterTotals.Rows[1]["day13"].ToString();
                    xrTableCellTotalNotApproved14.Text = dtFilterTotals.Rows[1]["day14"].ToString();
                    xrTableCellTotalNotApproved15.Text = dtFilterTotals.Rows[1]["day15"].ToString();
                    xrTableCellTotalNotApproved16.Text = dtFilterTotals.Rows[1]["day16"].ToString();
                    xrTableCellTotalNotApproved17.Text = dtFilterTotals.Rows[1]["day17"].ToString();
                    xrTableCellTotalNotApproved18.Text = dtFilterTotals.Rows[1]["day18"].ToString();
                    xrTableCellTotalNotApproved19.Text = dtFilterTotals.Rows[1]["day19"].ToString();
                    xrTableCellTotalNotApproved20.Text = dtFilterTotals.Rows[1]["day20"].ToString();
                    xrTableCellTotalNotApproved21.Text = dtFilterTotals.Rows[1]["day21"].ToString();
                    xrTableCellTotalNotApproved22.Text = dtFilterTotals.Rows[1]["day22"].ToString();
                    xrTableCellTotalNotApproved23.Text = dtFilterTotals.Rows[1]["day23"].ToString();
                    xrTableCellTotalNotApproved24.Text = dtFilterTotals.Rows[1]["day24"].ToString();
                    xrTableCellTotalNotApproved25.Text = dtFilterTotals.Rows[1]["day25"].ToString();
                    xrTableCellTotalNotApproved26.Text = dtFilterTotals.Rows[1]["day26"].ToString();
                    xrTableCellTotalNotApproved27.Text = dtFilterTotals.Rows[1]["day27"].ToString();
                    xrTableCellTotalNotApproved28.Text = dtFilterTotals.Rows[1]["day28"].ToString();
                    xrTableCellTotalNotApproved29.Text = daysInMonth >= 29 ? dtFilterTotals.Rows[1]["day29"].ToString() : "";
                    xrTableCellTotalNotApproved30.Text = daysInMonth >= 30 ? dtFilterTotals.Rows[1]["day30"].ToString() : "";
                    xrTableCellTotalNotApproved31.Text = daysInMonth >= 31 ? dtFilterTotals.Rows[1]["day31"].ToString() : "";

                    // These cells are shared across months, so days 29 to 31 first take the back
                    // colour of day 28 and are then greyed as needed for the current month.
                    xrTableCellTotalApproved29.BackColor = xrTableCellTotalApproved30.BackColor = xrTableCellTotalApproved31.BackColor = xrTableCellTotalApproved28.BackColor;
                    xrTableCellTotalNotApproved29.BackColor = xrTableCellTotalNotApproved30.BackColor = xrTableCellTotalNotApproved31.BackColor = xrTableCellTotalNotApproved28.BackColor;
                    // Greys only the days the month lacks. At 28 days all three cells turn grey,
                    // at 29 only days 30 and 31, at 30 only day 31, and at 31 none.
                    if (daysInMonth < 29)
                    {
                        xrTableCellTotalApproved29.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved29.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                    else if (daysInMonth < 30)
                    {
                        xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                    else if (daysInMonth < 31)
                    {
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                }
            }
            catch(Exception f)
            {
                // Any failure while switching months is logged and rendering goes on, so the month
                // may print with stale totals.
                utils.Shared.Log.Error("XtraReportVacationsOverall_DataSourceRowChanged: " + f.Message, f);
            }
        }

        private void DetailReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
        }

        /// <summary>
        /// Colours one day cell for the employee row being printed. It filters the detail snapshot
        /// first by the current month, then by the given employee number, and takes the first
        /// match.
        /// </summary>
        private void PaintCell(XRTableCell xRTableCell, string number, int day)
        {
            // GetCurrentRow is called on the main report, so it returns the current months row,
            // which supplies the month for the first filter.
            System.Data.DataRowView row = (System.Data.DataRowView)GetCurrentRow();

            string strFilter = string.Format("month = '{0}'", row[1]);
            DataTable dtFilter = time.track.logic.Utils.FilterTable(dtResult.Copy(), strFilter);

            // number is the text of xrTableCellNumberValue at print time. When rhEmployeeNumber is
            // shown instead, this filters on the "rhEmployeeNumber" column, otherwise on "number".
            strFilter = string.Format("{0} = '{1}'", _logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports ? "rhEmployeeNumber" : "number", number);
            // Each FilterTable call gets a fresh copy, so neither dtResult nor the month-filtered
            // table is changed by the second filter.
            dtFilter = time.track.logic.Utils.FilterTable(dtFilter.Copy(), strFilter);

            // When no row matches the month and number, the cell's colours are left as they were
            // from the last print.
            if (dtFilter.Rows.Count > 0)
            {
                // Column names are built from the day index; for example, day 5 reads
                // "day5BackColor" and "day5TextColor". The stored values are parsed as HTML colour
                // strings.
                xRTableCell.BackColor = ColorTranslator.FromHtml(dtFilter.Rows[0]["day" + day + "BackColor"].ToString());
                xRTableCell.ForeColor = ColorTranslator.FromHtml(dtFilter.Rows[0]["day" + day + "TextColor"].ToString());
            }
        }

        /// <summary>
        /// Each day-cell handler passes its own cell, the employee number currently printed in
        /// xrTableCellNumberValue, and its day index, which picks the colour columns PaintCell
        /// reads.
        /// </summary>
        private void xrTableCellDayValue1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PaintCell(xrTableCellDayValue1, xrTableCellNumberValue.Text, 1);
        }

        /// <summary>
        /// Day 2 colours come from the day2BackColor and day2TextColor columns of the matching
        /// detail row.
        /// </summary>
        private void xrTableCellDayValue2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PaintCell(xrTableCellDayValue2, xrTableCellNumberValue.Text, 2);
        }

        /// <summary>
        /// Day 3 colours come from the day3BackColor and day3TextColor columns.
        /// </summary>
        private void xrTableCellDayValue3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PaintCell(xrTableCellDayValue3, xrTableCellNumberValue.Text, 3);
        }

        /// <summary>
        /// Day 4 colours come from the day4BackColor and day4TextColor columns.
        /// </summary>
        private void xrTableCellDayValue4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PaintCell(xrTableCellDayValue4, xrTableCellNumberValue.Text, 4);
        }

        /// <summary>
        /// Day 5 colours come from the day5BackColor and day5TextColor columns.
        /// </summary>
        private void xrTableCellDayValue5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PaintCell(xrTableCellDayValue5, xrTableCellNumberValue.Text, 5);
        }

        /// <summary>
        /// Day 6 colours come from the day6BackColor and day6TextColor columns. With no matching
        /// employee row, the cell keeps its previous colours.
        /// </summary>
        private void xrTableCellDayValue6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PaintCell(xrTableCellDayValue6, xrTableCellNumberValue.Text, 6);
        }
    }
}
