/*
 * Builds a printable work-hours grid for a date range, with one row per data record and one column
 * per day. The constructor creates and localizes the fixed captions, fills three lists of day
 * cells and, depending on a parameter, rebinds the number cell. The caller then passes the table
 * to addData. It loads a logo, writes the day-number header from the table's day column names and
 * binds each value cell to its column. It then blanks unused header cells, writes weekday
 * abbreviations, shades weekends, and only at the end sets the table as the data source. The
 * weekday pass matches dates against the header texts written by the first pass, so the header
 * pass must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using time.track.logic;
using Resources = time.track.logic.Resources;

namespace time.track {
    /// <summary>
    /// Summary description for EmployeesWorkHoursXtraReport.
    /// </summary>
    public partial class EmployeesWorkHoursXtraReportVh : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Source of parameters, the logged-in user's login and the picture lookups. It is assigned
        /// in the constructor and read there and in addData, so the constructor's argument must not
        /// be null.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Header cells that show day numbers, filled by LoadInitialData so that index 0 holds the
        /// cell for day 1 and index 30 the cell for day 31.
        /// </summary>
        private readonly ArrayList daysNumbers;
        /// <summary>
        /// Header cells for weekday abbreviations, indexed like daysNumbers, from 0 for day 1 to 30
        /// for day 31.
        /// </summary>
        private readonly ArrayList daysOfWeeks;
        /// <summary>
        /// Per-row value cells, indexed like daysNumbers, so one index refers to the same day in
        /// all three lists.
        /// </summary>
        private readonly ArrayList daysValues;
        /// <summary>
        /// Container for designer-created components, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRTable xrTableFixed;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell76;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell199;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell201;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell203;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell205;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue15;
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalInjustAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalJustAbsences;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        /// <summary>
        /// Public, so code outside the class can read or overwrite these captions after the
        /// constructor has set their localized text.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMonth;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabelYear;

        /// <summary>
        /// The order of steps matters. The controls must exist before they are localized and before
        /// their cells are put into the lists. _logic must be assigned before the parameter check
        /// reads it, so passing null throws at that check.
        /// </summary>
        public EmployeesWorkHoursXtraReportVh(Logic logic) {
            InitializeComponent();
            InitializeLanguageResource();
            this.daysNumbers = new ArrayList();
            this.daysOfWeeks = new ArrayList();
            this.daysValues = new ArrayList();
            this.LoadInitialData();
            this._logic = logic;
            // When the parameter is set, the number cell's text becomes a bracketed field
            // expression, so each row prints its rhEmployeeNumber field instead of whatever the
            // cell held before.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// Writes localized captions into labels and header cells. It relies on those controls
        /// already existing, so it must run after InitializeComponent. Being public, it can be
        /// called again to refresh the texts from the current resources.
        /// </summary>
        public void InitializeLanguageResource() {
            this.xrLabel_report.Text = Resources.Localization.Resx.Report;
            this.xrLabel_DateHour.Text = Resources.Localization.Resx.DateHour;
            this.xrLabel4.Text = Resources.Localization.Resx.User + ":";
            this.xrLabelReportTitle.Text = Resources.Localization.Resx.WorkHours;
            this.xrTableCell75.Text = Resources.Localization.Resx.Name + ":";
            this.xrTableCell199.Text = Resources.Localization.Resx.TotalHours;
            this.xrTableCell201.Text = Resources.Localization.Resx.Expected;
            this.xrTableCell203.Text = Resources.Localization.Resx.Effective;
            this.xrPageInfo.Format = Resources.Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Fills the three lists in day order, so that one index points to the number, weekday and
        /// value cells of the same day. It reads the control fields, so it must run after
        /// InitializeComponent.
        /// </summary>
        private void LoadInitialData() {
            //Loading the first collection of data - This collection is set with
            //the cell that will have the 'day number' of the day (01, 02, ...)
            this.daysNumbers.Add(this.xrTableCellDay1);
            this.daysNumbers.Add(this.xrTableCellDay2);
            this.daysNumbers.Add(this.xrTableCellDay3);
            this.daysNumbers.Add(this.xrTableCellDay4);
            this.daysNumbers.Add(this.xrTableCellDay5);
            this.daysNumbers.Add(this.xrTableCellDay6);
            this.daysNumbers.Add(this.xrTableCellDay7);
            this.daysNumbers.Add(this.xrTableCellDay8);
            this.daysNumbers.Add(this.xrTableCellDay9);
            this.daysNumbers.Add(this.xrTableCellDay10);
            this.daysNumbers.Add(this.xrTableCellDay11);
            this.daysNumbers.Add(this.xrTableCellDay12);
            this.daysNumbers.Add(this.xrTableCellDay13);
            this.daysNumbers.Add(this.xrTableCellDay14);
            this.daysNumbers.Add(this.xrTableCellDay15);
            this.daysNumbers.Add(this.xrTableCellDay16);
            this.daysNumbers.Add(this.xrTableCellDay17);
            this.daysNumbers.Add(this.xrTableCellDay18);
            this.daysNumbers.Add(this.xrTableCellDay19);
            this.daysNumbers.Add(this.xrTableCellDay20);
            this.daysNumbers.Add(this.xrTableCellDay21);
            this.daysNumbers.Add(this.xrTableCellDay22);
            this.daysNumbers.Add(this.xrTableCellDay23);
            this.daysNumbers.Add(this.xrTableCellDay24);
            this.daysNumbers.Add(this.xrTableCellDay25);
            this.daysNumbers.Add(this.xrTableCellDay26);
            this.daysNumbers.Add(this.xrTableCellDay27);
            this.daysNumbers.Add(this.xrTableCellDay28);
            this.daysNumbers.Add(this.xrTableCellDay29);
            this.daysNumbers.Add(this.xrTableCellDay30);
            this.daysNumbers.Add(this.xrTableCellDay31);

            //Loading the second collection of data - This collection is set with
            //the cell that will have the 'day of the week' of the day (Mo, Tu, ...)
            this.daysOfWeeks.Add(this.xrTableCellDayWeek1);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek2);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek3);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek4);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek5);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek6);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek7);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek8);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek9);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek10);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek11);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek12);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek13);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek14);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek15);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek16);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek17);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek18);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek19);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek20);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek21);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek22);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek23);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek24);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek25);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek26);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek27);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek28);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek29);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek30);
            this.daysOfWeeks.Add(this.xrTableCellDayWeek31);

            //Loading the third collection of data - This collection is set with
            //the cell that will have the 'day' regarding the employee presence or absence
            this.daysValues.Add(this.xrTableCellDayValue1);
            this.daysValues.Add(this.xrTableCellDayValue2);
            this.daysValues.Add(this.xrTableCellDayValue3);
            this.daysValues.Add(this.xrTableCellDayValue4);
            this.daysValues.Add(this.xrTableCellDayValue5);
            this.daysValues.Add(this.xrTableCellDayValue6);
            this.daysValues.Add(this.xrTableCellDayValue7);
            this.daysValues.Add(this.xrTableCellDayValue8);
            this.daysValues.Add(this.xrTableCellDayValue9);
            this.daysValues.Add(this.xrTableCellDayValue10);
            this.daysValues.Add(this.xrTableCellDayValue11);
            this.daysValues.Add(this.xrTableCellDayValue12);
            this.daysValues.Add(this.xrTableCellDayValue13);
            this.daysValues.Add(this.xrTableCellDayValue14);
            this.daysValues.Add(this.xrTableCellDayValue15);
            this.daysValues.Add(this.xrTableCellDayValue16);
            this.daysValues.Add(this.xrTableCellDayValue17);
            this.daysValues.Add(this.xrTableCellDayValue18);
            this.daysValues.Add(this.xrTableCellDayValue19);
            this.daysValues.Add(this.xrTableCellDayValue20);
            this.daysValues.Add(this.xrTableCellDayValue21);
            this.daysValues.Add(this.xrTableCellDayValue22);
            this.daysValues.Add(this.xrTableCellDayValue23);
            this.daysValues.Add(this.xrTableCellDayValue24);
            this.daysValues.Add(this.xrTableCellDayValue25);
            this.daysValues.Add(this.xrTableCellDayValue26);
            this.daysValues.Add(this.xrTableCellDayValue27);
            this.daysValues.Add(this.xrTableCellDayValue28);
            this.daysValues.Add(this.xrTableCellDayValue29);
            this.daysValues.Add(this.xrTableCellDayValue30);
            this.daysValues.Add(this.xrTableCellDayValue31);
        }

        /// <summary>
        /// Prepares the report for one date range. data supplies both the rows and, through its
        /// column names, the day layout. startDate and stopDate only drive the two date labels and
        /// the weekday marking, and they are not checked against the columns. brandConfig forces
        /// the logo lookup even when the configured logo is the default file. DataSource is set
        /// last, so the field expressions written earlier resolve against data when the report is
        /// rendered.
        /// </summary>
        public void addData(DataTable data, DateTime startDate, DateTime stopDate, bool brandConfig) {
            try {
                // The logo is looked up only when brandConfig is true or the configured logo
                // differs from logologic.png; otherwise xrPictureBox1 keeps its existing image.
                // The stored company picture is tried first, and the configured logo file is used
                // when that yields no bitmap.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png")) {
                    System.Drawing.Bitmap logoCompany = Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (logoCompany != null) {
                        this.xrPictureBox1.Image = logoCompany;
                    } else {
                        this.xrPictureBox1.Image = Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            } catch (Exception e) {
                // Any failure while loading the logo is logged and swallowed, including a null
                // CompanyLogo when brandConfig is false, so the labels and grid below are still
                // filled.
                utils.Shared.Log.Error("addData: " + e.Message, e);
            }
            this.xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            // Going by the code, xrLabelMonth receives the start date and xrLabelYear the stop
            // date. Both are written as day, month and four-digit year separated by hyphens.
            this.xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
            this.xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

            // count numbers the matching day columns from 1, so day column n lands in cell n+1 and
            // the first lands in cell 2, after the two leading cells. count2 ends as the index of
            // the last cell written, or 0 when no column was written.
            int count = 0;
            int count2 = 0;
            // Collects the single-digit day labels as they are written.
            var list = new List<string>();

            //Setting the backcolor of the cells containing the numbers and the dates to a specif color
            for (int x = 2; x < xrTableRow6.Cells.Count - 1; x++) {
                xrTableRow6.Cells[x].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                xrTableRow7.Cells[x].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                xrTableRow2.Cells[x].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }

            // Columns are taken in the table's column order, not sorted by day, so the header
            // shows days in the order the columns were added. Only names containing
            // gridColumnEmployeeDay count; any other column is skipped and does not advance count.
            for (int i = 0; i < data.Columns.Count; i++) {
                if (data.Columns[i].ColumnName.Contains("gridColumnEmployeeDay")) {
                    count++;
                    // Keeps writes within cells 2 to Count-2, so the last cell is never
                    // overwritten. With a 34-cell header, up to 31 day columns fit, in cells 2 to
                    // 32. Further matching columns still advance count but are not drawn.
                    if (count + 1 < xrTableRow6.Cells.Count - 1) {
                        // The day comes from the last two characters of the name: a name ending in
                        // Day7 yields "y7", and one ending in Day15 yields "15".
                        string name = data.Columns[i].ColumnName.Substring(data.Columns[i].ColumnName.Length - 2);
                        // A leading y marks a single-digit day, so only the digit is written, for
                        // example "7". This unpadded form is what the weekday pass compares with.
                        // A name ending in 07 would be written as "07" and would never get a
                        // weekday.
                        if (name.StartsWith("y")) {
                            xrTableRow6.Cells[count + 1].Text = name.Substring(name.Length - 1, 1);
                            // Day columns that are actually used turn from the light grey set
                            // above to WhiteSmoke in all three rows.
                            xrTableRow6.Cells[count + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow7.Cells[count + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            // The bracketed column name makes this value cell print that column's
                            // field for each data row once DataSource is set.
                            xrTableRow2.Cells[count + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                            list.Add(name.Substring(name.Length - 1, 1));
                        } else {
                            xrTableRow6.Cells[count + 1].Text = name;
                            xrTableRow6.Cells[count + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow7.Cells[count + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                        }
                        // Records the index of the latest cell written; Convert.ToInt32 returns
                        // the int unchanged.
                        count2 = Convert.ToInt32(count + 1);
                    }
                }
            }
            // Blanks the header text of every cell after the last written day, up to Count-2, so
            // leftover texts cannot be matched by the weekday pass. Trace with count2 = 10 and 34
            // cells: nothing happens until j = 12, which clears cell 11. Each later j then clears
            // cell j-1, ending with cell 32 at j = 33, and the last cell keeps its text. When no
            // day column was written, count2 is 0 and nothing is cleared. Only header text
            // changes; these cells keep their light grey shading and value-row text.
            for (int j = 0; j < xrTableRow6.Cells.Count; j++) {
                if (count2 > 1 && count2 + 1 < j) {
                    xrTableRow6.Cells[count2 + 1].Text = "";
                    count2++;
                }
            }
            // Walks every date from start to stop inclusive. A weekday is only written where a
            // header cell's text equals the day number without padding, such as "7" and not "07",
            // which matches the stripping above. The search starts after the column matched by the
            // previous date, so when a day number occurs twice each date goes to its own column.
            // An empty range, where start is after stop, leaves the weekday row unset.
            int firstCol = 0;
            while (startDate <= stopDate) {
                // The branches differ only in the abbreviation they write. Saturday and Sunday
                // also shade the matched cell dark grey in all three rows, replacing the
                // WhiteSmoke of a used day column.
                switch (startDate.DayOfWeek) {
                    case DayOfWeek.Friday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            // For a range from the 30th of one month to the 2nd of the next, the
                            // dates look for "30", "31", "1" and "2" in turn. A date with no
                            // matching header leaves firstCol unchanged, so the next date searches
                            // from the same cell.
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Friday3;
                                firstCol = i + 1;
                                break;
                            }
                        }

                        break;
                    case DayOfWeek.Monday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Monday3;
                                firstCol = i + 1;
                                break;
                            }
                        }

                        break;
                    case DayOfWeek.Saturday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                // Weekend shading applies to the header, weekday and value cells
                                // of the column, so the whole day stands out on every printed row.
                                xrTableRow6.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Saturday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Sunday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                xrTableRow6.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Sunday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Thursday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Thursday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Tuesday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++) {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString()) {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Wednesday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                }
                // Adding whole days keeps startDate's time of day, and the loop compares that time
                // with stopDate. If stopDate has an earlier time of day than startDate, the final
                // date is not processed. startDate is a value copy, so the caller's value does not
                // change.
                startDate = startDate.AddDays(1);
            }
            // Assigned after the layout and bindings are written. The bracketed field expressions
            // in the value row then resolve against data's columns, one printed row per data row.
            this.DataSource = data;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is released only on managed disposal and only when it exists; the base
            // class then disposes the report itself.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
