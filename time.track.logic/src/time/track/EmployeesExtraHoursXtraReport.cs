/*
 * Builds a DevExpress report with one detail row per record of a DataTable and one column per day,
 * titled with the extra-hours label, for the date range the caller supplies. The constructor
 * creates the designer controls, sets their localized texts and gathers the day cells into three
 * ordered lists. It can also switch the number cell to another field. addData must run before the
 * report is rendered. It sets the logo and the user and period labels, and retitles and binds the
 * day columns from the DataTable's column names. It then labels each column with a weekday, shades
 * weekends by matching dates to header texts, and finally sets the table as the data source.
 */
namespace time.track
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraReports.UI;
    using time.track.logic;

    using Resources = time.track.logic.Resources;
    using Shared = time.track.utils.Shared;

    public partial class EmployeesExtraHoursXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters, the logged-in user and the database methods for pictures. It is
        /// read in the constructor right after assignment and again throughout addData.
        /// </summary>
        private readonly Logic _logic;

        /// <summary>
        /// Day-number header cells for days 1 to 31, filled by LoadInitialData so that index 0
        /// holds day 1 and index 30 holds day 31.
        /// </summary>
        private readonly ArrayList daysNumbers;
        /// <summary>
        /// Weekday header cells in the same day order as daysNumbers, with index i belonging to day
        /// i + 1.
        /// </summary>
        private readonly ArrayList daysOfWeeks;
        /// <summary>
        /// Detail-row value cells in the same day order as the two header lists above, 31 entries
        /// in all.
        /// </summary>
        private readonly ArrayList daysValues;

        /// <summary>
        /// Container for designer-created components, released in Dispose when the report is
        /// disposed.
        /// </summary>
        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private XRTable xrTableFixed;
        /// <summary>
        /// Header row whose day cells get their texts rewritten by addData. Its texts are later
        /// compared with each date's day of month to find the column for that date.
        /// </summary>
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        /// <summary>
        /// Second header row, which receives the short weekday name under each matched day column.
        /// </summary>
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCell76;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay16;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek16;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay17;
        private XRTableCell xrTableCellDay18;
        private XRTableCell xrTableCellDay19;
        private XRTableCell xrTableCellDay20;
        private XRTableCell xrTableCellDay21;
        private XRTableCell xrTableCellDay22;
        private XRTableCell xrTableCellDay23;
        private XRTableCell xrTableCellDay24;
        private XRTableCell xrTableCellDay25;
        private XRTableCell xrTableCellDay26;
        private XRTableCell xrTableCellDay27;
        private XRTableCell xrTableCellDay31;
        private XRTableCell xrTableCell199;
        private XRTableCell xrTableCellDayWeek9;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek12;
        private XRTableCell xrTableCellDayWeek13;
        private XRTableCell xrTableCellDayWeek14;
        private XRTableCell xrTableCellDayWeek15;
        private XRTableCell xrTableCellDayWeek17;
        private XRTableCell xrTableCellDayWeek18;
        private XRTableCell xrTableCellDayWeek19;
        private XRTableCell xrTableCellDayWeek20;
        private XRTableCell xrTableCellDayWeek21;
        private XRTableCell xrTableCellDayWeek22;
        private XRTableCell xrTableCellDayWeek23;
        private XRTableCell xrTableCellDayWeek24;
        private XRTableCell xrTableCellDayWeek25;
        private XRTableCell xrTableCellDayWeek26;
        private XRTableCell xrTableCellDayWeek27;
        private XRTableCell xrTableCellDayWeek28;
        private XRTableCell xrTableCellDayWeek29;
        private XRTableCell xrTableCellDayWeek30;
        private XRTableCell xrTableCellDayWeek31;
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCell205;
        private XRTable xrTable1;
        /// <summary>
        /// Detail row. addData sets its day cells' texts to bracketed column names from the
        /// DataTable so each record fills them.
        /// </summary>
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Its text is a bracketed field expression that the constructor may replace with another
        /// field name when the parameter flag is set.
        /// </summary>
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRTableCell xrTableCellDayValue15;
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
        private XRTableCell xrTableCellTotalJustAbsences;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageFooterBand PageFooter;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo;
        private XRLine xrLine3;
        private XRLabel xrLabel1;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabel_DateHour;
        /// <summary>
        /// addData writes the period's start date here as dd-MM-yyyy.
        /// </summary>
        private XRLabel xrLabelMonth;
        private XRLabel xrLabel12;
        /// <summary>
        /// addData writes the period's stop date here as dd-MM-yyyy.
        /// </summary>
        private XRLabel xrLabelYear;

        #region Load

        /// <summary>
        /// The order of calls matters. InitializeComponent creates every control before the
        /// localization and list-building steps touch them. The parameter flag is read only after
        /// _logic is assigned, so a null logic throws at that check.
        /// </summary>
        public EmployeesExtraHoursXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            daysNumbers = new ArrayList();
            daysOfWeeks = new ArrayList();
            daysValues = new ArrayList();

            LoadInitialData();

            _logic = logic;

            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                // The bracketed name binds the cell to that column of the DataTable later given to
                // addData, so the table must contain it when this flag is on.
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Initialize the language resource for this form
        /// </summary>
        public void InitializeLanguageResource()
        {
            // Public, so it can be called again after construction to reapply the current resource
            // texts to the labels and header cells.
            xrLabel_report.Text = Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = Resources.Localization.Resx.DateHour;
            xrLabel1.Text = Resources.Localization.Resx.User + ":";
            xrLabelReportTitle.Text = Resources.Localization.Resx.ExtraHoursPlural;
            xrTableCell75.Text = Resources.Localization.Resx.Name + ":"; // Nome:
            xrTableCell199.Text = Resources.Localization.Resx.TotalHours; // Total Horas
            xrTableCell76.Text = Resources.Localization.Resx.Extra;
            // The page info control uses this resource string as its format for page numbering.
            xrPageInfo.Format = Resources.Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Must run after InitializeComponent, otherwise the lists would hold null entries. Each
        /// list is filled in ascending day order, so list position and day of month differ by
        /// exactly one.
        /// </summary>
        private void LoadInitialData()
        {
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

        #endregion

        /// <summary>
        /// Prepares the report for one period. brandConfig set to true forces the custom logo
        /// lookup. The data's day columns decide which header cells are used. The startDate to
        /// stopDate range decides weekday labels and weekend shading. Call it once per report
        /// instance, since cell texts and colors are changed in place.
        /// </summary>
        public void addData(DataTable data, DateTime startDate, DateTime stopDate, Boolean brandConfig)
        {
            // Logo loading is wrapped so that any failure only gets logged. The labels, columns
            // and data source below are still set.
            try
            {
                // With brandConfig false and the default logo name configured, the designer image
                // stays. A null CompanyLogo makes Equals throw here, and the catch below logs it.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // Tries the stored profile picture with fixed arguments first. If the bytes
                    // convert to null, it falls back to the picture named by CompanyLogo.
                    var employeeImage = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (employeeImage != null)
                    {
                        this.xrPictureBox1.Image = employeeImage;
                    }
                    else
                    {
                        this.xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so a missing or broken logo never stops the report from
                // being filled.
                Shared.Log.Error("addData: " + ex.Message, ex);
            }

            this.xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            this.xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
            this.xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

            // countPosition counts matching day columns in DataTable order. positionZero ends as
            // the header index of the last day column written, or stays 0 if none was written.
            // headerDays collects the single-digit day texts.
            int countPosition = 0;
            int positionZero = 0;
            var headerDays = new System.Collections.Generic.List<string>();

            // Resets every day cell in all three rows to light grey (227). Only indexes 2 to Count
            // - 2 are touched, leaving the first two cells and the last cell as designed. Columns
            // that receive no data later keep this grey.
            for (int i = 2; i < this.xrTableRow6.Cells.Count-1; i++) {
                this.xrTableRow6.Cells[i].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
                this.xrTableRow7.Cells[i].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
                this.xrTableRow2.Cells[i].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            }

            /**
             * pintar as cells
             */
            for (int i = 0; i < data.Columns.Count; i++)
            {
                // Any column whose name contains the prefix counts as a day column, in the order
                // the columns appear. The first match goes to cell index 2, the second to index 3,
                // and so on.
                if (data.Columns[i].ColumnName.Contains("gridColumnEmployeeDay"))
                {
                    countPosition++;
                    // Keeps writes away from the last cell. A day column with no free slot is
                    // still counted but not shown, so every later day column is skipped too.
                    if (countPosition + 1 < this.xrTableRow6.Cells.Count - 1)
                    {
                        // Takes the final two characters of the column name. For a name ending in
                        // Day5 this is y5, and for one ending in Day15 it is 15.
                        string value = data.Columns[i].ColumnName.Substring(data.Columns[i].ColumnName.Length - 2);
                        // A leading y means the day has a single digit. Only the last character,
                        // for example 5, becomes the header text, so it matches the unpadded
                        // Day.ToString() used below.
                        if (value.StartsWith("y"))
                        {
                            this.xrTableRow6.Cells[countPosition+1].Text = value.Substring(value.Length - 1, 1);
                            this.xrTableRow6.Cells[countPosition+1].BackColor = System.Drawing.Color.WhiteSmoke;
                            this.xrTableRow7.Cells[countPosition+1].BackColor = System.Drawing.Color.WhiteSmoke;
                            this.xrTableRow2.Cells[countPosition+1].BackColor = System.Drawing.Color.WhiteSmoke;
                            // Binds the detail cell under this column to the DataTable column with
                            // the same name, in brackets.
                            this.xrTableRow2.Cells[countPosition+1].Text = "[" + data.Columns[i].ColumnName + "]";
                            headerDays.Add(value.Substring(value.Length - 1, 1));
                        }
                        else
                        {
                            // Two-digit days use both characters as the header text, for example
                            // 15.
                            this.xrTableRow6.Cells[countPosition+1].Text = value;
                            this.xrTableRow6.Cells[countPosition+1].BackColor = System.Drawing.Color.WhiteSmoke;
                            this.xrTableRow7.Cells[countPosition+1].BackColor = System.Drawing.Color.WhiteSmoke;
                            this.xrTableRow2.Cells[countPosition+1].BackColor = System.Drawing.Color.WhiteSmoke;
                            this.xrTableRow2.Cells[countPosition+1].Text = "[" + data.Columns[i].ColumnName + "]";
                        }
                        // Records the header index just written. After the loop it marks the last
                        // used day column. Convert.ToInt32 leaves an int unchanged.
                        positionZero = Convert.ToInt32(countPosition+1);
                    }
                }
            }

            // Blanks the header text of every cell after the last used day column up to the
            // second-to-last cell. With 34 cells and positionZero 30, cells 31 and 32 are cleared
            // and cell 33 is kept. Blanking stops the date matching below from hitting any
            // designer text left in unused columns. Nothing is cleared when no day column was
            // written.
            for (int i = 0; i < this.xrTableRow6.Cells.Count; i++)
            {
                if (positionZero > 1 && positionZero + 1 < i)
                {
                    this.xrTableRow6.Cells[positionZero+1].Text = "";
                    positionZero++;
                }
            }

            // Index where the next header search starts. It only moves forward, past the last
            // matched column.
            int firstCol = 0;
            // Walks every date from start to stop inclusive on a local copy, so the caller's value
            // is unchanged. The comparison includes the time of day. The last day is visited only
            // when the running date's time does not exceed stopDate's, and an empty range labels
            // nothing.
            while (startDate <= stopDate)
            {
                // Cells are matched by the day-of-month text in the header, not by position. The
                // search starts after the column matched by the previous date, so in a period
                // longer than a month each date labels its own column.
                switch (startDate.DayOfWeek)
                {
                    // Weekdays only set the short day name. A date whose day text matches no
                    // remaining header cell leaves firstCol unchanged and gets no label.
                    case System.DayOfWeek.Monday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            // Compares the header text with the day of month without padding. Day
                            // 5 matches 5 but never 05, which fits the single-digit branch above.
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Monday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                    case System.DayOfWeek.Tuesday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Tuesday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                    case System.DayOfWeek.Wednesday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Wednesday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                    case System.DayOfWeek.Thursday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Thursday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                    case System.DayOfWeek.Friday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Friday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                    // Weekend dates also shade the column in all three rows with a darker grey
                    // (190), which stands out from the unused grey (227) and the used WhiteSmoke.
                    // If the 6th is a Saturday, the column headed 6 turns darker.
                    case System.DayOfWeek.Saturday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow6.Cells[c].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
                                this.xrTableRow7.Cells[c].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
                                this.xrTableRow2.Cells[c].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Saturday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                    // Sunday gets the same darker shading across the three rows as Saturday, plus
                    // its own short name.
                    case System.DayOfWeek.Sunday:
                        for (int c = firstCol; c < this.xrTableRow6.Cells.Count; c++)
                        {
                            if (this.xrTableRow6.Cells[c].Text == startDate.Day.ToString())
                            {
                                this.xrTableRow6.Cells[c].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
                                this.xrTableRow7.Cells[c].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
                                this.xrTableRow2.Cells[c].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
                                this.xrTableRow7.Cells[c].Text = Resources.Localization.Resx.Sunday3;
                                firstCol = c + 1;
                                break;
                            }
                        }
                        break;
                }
                startDate = startDate.AddDays(1);
            }
            // Set last, after every bracketed binding is in place. The bracketed names in cell
            // texts resolve against this table's columns.
            this.DataSource = data;
        }

        /// <summary>
        /// Releases the designer components container only on explicit disposal, then lets the base
        /// report release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
