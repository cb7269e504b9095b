/*
 * Builds a DevExpress absence report that lays out one column per day of a date range, with a
 * day-number header row, a weekday row and a data row bound to the caller's DataTable. The
 * constructor runs the designer setup, sets localized captions and gathers the cells named for
 * days 1 to 31 into three lists. It needs a non-null Logic, because it reads report parameters
 * from it. addData then loads the logo, writes the title, user and date labels, maps each day
 * column of the DataTable onto a table cell, blanks unused header cells, and labels each date with
 * its weekday, shading weekends. The table is set as DataSource only at the end, so the bracketed
 * field references placed in cells resolve against it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    public partial class EmployeesAbsencesXtraReport : XtraReport
    {
        /// <summary>
        /// Source of the report parameters, the logged-in user's login and the database calls for
        /// the logo; set in the constructor and read again by addData.
        /// </summary>
        readonly Logic _logic;
        /// <summary>
        /// Cells xrTableCellDay1 to xrTableCellDay31 in day order, so index 0 holds day 1; filled
        /// by LoadInitialData.
        /// </summary>
        readonly ArrayList daysNumbers;
        /// <summary>
        /// The xrTableCellDayWeek cells, also in order 1 to 31.
        /// </summary>
        readonly ArrayList daysOfWeeks;
        /// <summary>
        /// The xrTableCellDayValue cells, also in order 1 to 31.
        /// </summary>
        readonly ArrayList daysValues;

        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private XRTable xrTableFixed;
        /// <summary>
        /// Header row that addData fills with day numbers taken from the DataTable column names.
        /// Its Cells.Count bounds every column loop, and rows 7 and 2 are indexed at the same
        /// positions, so those rows need at least as many cells.
        /// </summary>
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        /// <summary>
        /// Row under the day numbers; addData writes the weekday caption from the resources here
        /// and shades it together with row 6.
        /// </summary>
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCell76;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek16;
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
        private XRTableCell xrTableCell201;
        private XRTableCell xrTableCell203;
        private XRTableCell xrTableCell205;
        private XRTable xrTable1;
        /// <summary>
        /// Per-employee data row: each mapped day cell gets a bracketed DataTable column name as
        /// its text, and it is shaded together with rows 6 and 7.
        /// </summary>
        private XRTableRow xrTableRow2;
        /// <summary>
        /// The constructor replaces this cell's text with the rhEmployeeNumber field when the
        /// parameters ask for it.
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
        private XRTableCell xrTableCellTotalVacancies;
        private XRTableCell xrTableCellTotalInjustAbsences;
        private XRTableCell xrTableCellTotalJustAbsences;
        private BottomMarginBand BottomMargin;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private ReportHeaderBand ReportHeader;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabel4;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay16;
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
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCellDay31;
        /// <summary>
        /// addData writes the start date of the range here, formatted as dd-MM-yyyy.
        /// </summary>
        private XRLabel xrLabelMonth;
        private XRLabel xrLabel12;
        /// <summary>
        /// addData writes the stop date of the range here, formatted as dd-MM-yyyy.
        /// </summary>
        private XRLabel xrLabelYear;

        public EmployeesAbsencesXtraReport(Logic logic)
        {
            // This creates the designer controls. The caption setup and LoadInitialData below both
            // read those fields, so they must run after it.
            InitializeComponent();
            InitializeLanguageResource();

            // The lists are created first because LoadInitialData only appends to them.
            daysNumbers = new ArrayList();
            daysOfWeeks = new ArrayList();
            daysValues = new ArrayList();
            LoadInitialData();
            // LoadInitialData does not use this field, so assigning it afterwards is harmless. The
            // next line dereferences it, so passing a null logic throws here.
            _logic = logic;
            // The bracketed text is a field reference that is resolved once addData sets
            // DataSource, so the table passed there needs an rhEmployeeNumber column.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// Overwrites the designer captions with localized strings, and each call reassigns the
        /// same texts. addData later replaces the title when it is given a non-empty one.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel4.Text = Resx.User + @":";
            xrLabelReportTitle.Text = Resx.Faults;
            xrTableCell75.Text = Resx.Name;

            xrTableCell199.Text = Resx.TotalDays;
            xrTableCell201.Text = Resx.Vacations;
            xrTableCell203.Text = Resx.UnjAbsence;

            xrTableCell76.Text = Resx.JustifiedAbsencesAbrev;

            xrLabel2.Text = Resx.Subtitle;
            xrLabel7.Text = @"- " + Resx.Vacations;
            xrLabel9.Text = @"- " + Resx.JustifiedFaults;
            xrLabel10.Text = @"- " + Resx.UnjustifiedAbsences;
            // The page info control formats its page numbers with this resource string.
            xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// Appends the day cell fields in ascending order, 31 per list. A second call would append
        /// another 31 entries after the first ones.
        /// </summary>
        void LoadInitialData()
        {
            daysNumbers.Add(xrTableCellDay1);
            daysNumbers.Add(xrTableCellDay2);
            daysNumbers.Add(xrTableCellDay3);
            daysNumbers.Add(xrTableCellDay4);
            daysNumbers.Add(xrTableCellDay5);
            daysNumbers.Add(xrTableCellDay6);
            daysNumbers.Add(xrTableCellDay7);
            daysNumbers.Add(xrTableCellDay8);
            daysNumbers.Add(xrTableCellDay9);
            daysNumbers.Add(xrTableCellDay10);
            daysNumbers.Add(xrTableCellDay11);
            daysNumbers.Add(xrTableCellDay12);
            daysNumbers.Add(xrTableCellDay13);
            daysNumbers.Add(xrTableCellDay14);
            daysNumbers.Add(xrTableCellDay15);
            daysNumbers.Add(xrTableCellDay16);
            daysNumbers.Add(xrTableCellDay17);
            daysNumbers.Add(xrTableCellDay18);
            daysNumbers.Add(xrTableCellDay19);
            daysNumbers.Add(xrTableCellDay20);
            daysNumbers.Add(xrTableCellDay21);
            daysNumbers.Add(xrTableCellDay22);
            daysNumbers.Add(xrTableCellDay23);
            daysNumbers.Add(xrTableCellDay24);
            daysNumbers.Add(xrTableCellDay25);
            daysNumbers.Add(xrTableCellDay26);
            daysNumbers.Add(xrTableCellDay27);
            daysNumbers.Add(xrTableCellDay28);
            daysNumbers.Add(xrTableCellDay29);
            daysNumbers.Add(xrTableCellDay30);
            daysNumbers.Add(xrTableCellDay31);

            daysOfWeeks.Add(xrTableCellDayWeek1);
            daysOfWeeks.Add(xrTableCellDayWeek2);
            daysOfWeeks.Add(xrTableCellDayWeek3);
            daysOfWeeks.Add(xrTableCellDayWeek4);
            daysOfWeeks.Add(xrTableCellDayWeek5);
            daysOfWeeks.Add(xrTableCellDayWeek6);
            daysOfWeeks.Add(xrTableCellDayWeek7);
            daysOfWeeks.Add(xrTableCellDayWeek8);
            daysOfWeeks.Add(xrTableCellDayWeek9);
            daysOfWeeks.Add(xrTableCellDayWeek10);
            daysOfWeeks.Add(xrTableCellDayWeek11);
            daysOfWeeks.Add(xrTableCellDayWeek12);
            daysOfWeeks.Add(xrTableCellDayWeek13);
            daysOfWeeks.Add(xrTableCellDayWeek14);
            daysOfWeeks.Add(xrTableCellDayWeek15);
            daysOfWeeks.Add(xrTableCellDayWeek16);
            daysOfWeeks.Add(xrTableCellDayWeek17);
            daysOfWeeks.Add(xrTableCellDayWeek18);
            daysOfWeeks.Add(xrTableCellDayWeek19);
            daysOfWeeks.Add(xrTableCellDayWeek20);
            daysOfWeeks.Add(xrTableCellDayWeek21);
            daysOfWeeks.Add(xrTableCellDayWeek22);
            daysOfWeeks.Add(xrTableCellDayWeek23);
            daysOfWeeks.Add(xrTableCellDayWeek24);
            daysOfWeeks.Add(xrTableCellDayWeek25);
            daysOfWeeks.Add(xrTableCellDayWeek26);
            daysOfWeeks.Add(xrTableCellDayWeek27);
            daysOfWeeks.Add(xrTableCellDayWeek28);
            daysOfWeeks.Add(xrTableCellDayWeek29);
            daysOfWeeks.Add(xrTableCellDayWeek30);
            daysOfWeeks.Add(xrTableCellDayWeek31);

            daysValues.Add(xrTableCellDayValue1);
            daysValues.Add(xrTableCellDayValue2);
            daysValues.Add(xrTableCellDayValue3);
            daysValues.Add(xrTableCellDayValue4);
            daysValues.Add(xrTableCellDayValue5);
            daysValues.Add(xrTableCellDayValue6);
            daysValues.Add(xrTableCellDayValue7);
            daysValues.Add(xrTableCellDayValue8);
            daysValues.Add(xrTableCellDayValue9);
            daysValues.Add(xrTableCellDayValue10);
            daysValues.Add(xrTableCellDayValue11);
            daysValues.Add(xrTableCellDayValue12);
            daysValues.Add(xrTableCellDayValue13);
            daysValues.Add(xrTableCellDayValue14);
            daysValues.Add(xrTableCellDayValue15);
            daysValues.Add(xrTableCellDayValue16);
            daysValues.Add(xrTableCellDayValue17);
            daysValues.Add(xrTableCellDayValue18);
            daysValues.Add(xrTableCellDayValue19);
            daysValues.Add(xrTableCellDayValue20);
            daysValues.Add(xrTableCellDayValue21);
            daysValues.Add(xrTableCellDayValue22);
            daysValues.Add(xrTableCellDayValue23);
            daysValues.Add(xrTableCellDayValue24);
            daysValues.Add(xrTableCellDayValue25);
            daysValues.Add(xrTableCellDayValue26);
            daysValues.Add(xrTableCellDayValue27);
            daysValues.Add(xrTableCellDayValue28);
            daysValues.Add(xrTableCellDayValue29);
            daysValues.Add(xrTableCellDayValue30);
            daysValues.Add(xrTableCellDayValue31);
        }

        /// <summary>
        /// Fills the report for one date range. stopDate is inclusive, an empty title keeps the
        /// localized caption, and brandConfig forces the logo lookup. DataSource is assigned only
        /// at the very end.
        /// </summary>
        public void addData(DataTable data, DateTime startDate, DateTime stopDate, string title, bool brandConfig)
        {
            // Logo errors are logged and swallowed, so the report still builds without a picture.
            try
            {

                // The logo is loaded when brandConfig is set or when the configured logo name
                // differs from logologic.png; otherwise xrPictureBox1 is left untouched.
                if ((brandConfig == true) || (_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") == false))
                {
                    // The first attempt uses the profile picture stored under these fixed
                    // arguments; a null result from Bytes2Bitmap triggers the fallback below.
                    Bitmap imgProfile = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (imgProfile != null)

                        xrPictureBox1.Image = imgProfile;
                    else
                    {
                        // Fallback: the picture named by the CompanyLogo parameter.
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));

                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"addData: {ex.Message}", ex);
            }
            // Only an empty string keeps the caption set in InitializeLanguageResource; any other
            // value, including null, replaces it.
            if (title != "")
                xrLabelReportTitle.Text = title;

            // Errors in the column mapping are logged and the method goes on. Cells changed before
            // the error keep their new text and colours, and the weekday pass below still runs.
            try
            {
                xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
                xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
                xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

                // Counts the day columns found so far. Day column n goes to cell n + 1, so the
                // first one lands in cell 2.
                int nrCellPositionDeparmentsFilter = 0;
                // Index of the last cell that received a day column; it stays 0 when the table has
                // none.
                int nrCellPositionLastDay = 0;
                List<string> daysAdded = new List<string>();

                // Paints cells 2 through Count - 2 light grey in all three rows. Cells that later
                // receive a day column are repainted WhiteSmoke, so grey ends up marking columns
                // the data does not use. The last cell is never repainted.
                for (int k = 2; k < xrTableRow6.Cells.Count - 1; k++)
                {
                    xrTableRow6.Cells[k].BackColor = Color.FromArgb(227, 227, 227);
                    xrTableRow7.Cells[k].BackColor = Color.FromArgb(227, 227, 227);
                    xrTableRow2.Cells[k].BackColor = Color.FromArgb(227, 227, 227);
                }

                for (int i = 0; i < data.Columns.Count; i++)
                {
                    // Only day value columns are mapped. Columns whose name also contains _Color
                    // are skipped and do not advance the counter.
                    if ((data.Columns[i].ColumnName.Contains("gridColumnEmployeeDay")) && (!data.Columns[i].ColumnName.Contains("_Color")))
                    {
                        nrCellPositionDeparmentsFilter++;
                        // The counter grows even when this check fails, so day columns past the
                        // second-to-last cell are dropped instead of reaching the last cell.
                        if (nrCellPositionDeparmentsFilter + 1 < xrTableRow6.Cells.Count - 1)
                        {
                            // The day is read from the last two characters of the column name:
                            // gridColumnEmployeeDay7 gives y7, and gridColumnEmployeeDay23 gives
                            // 23.
                            string day = data.Columns[i].ColumnName.Substring(data.Columns[i].ColumnName.Length - 2);

                            // A leading y marks a one-digit day, so only the digit is kept (7
                            // rather than y7). The weekday pass needs this, because it compares
                            // header text with Day.ToString(), which has no leading zero.
                            if (day.StartsWith("y"))
                            {
                                xrTableRow6.Cells[nrCellPositionDeparmentsFilter + 1].Text = day.Substring(day.Length - 1, 1);
                                xrTableRow6.Cells[nrCellPositionDeparmentsFilter + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow7.Cells[nrCellPositionDeparmentsFilter + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow2.Cells[nrCellPositionDeparmentsFilter + 1].BackColor = Color.WhiteSmoke;
                                // The data cell's text becomes the column name in brackets, a
                                // field reference that is filled for each row from DataSource.
                                xrTableRow2.Cells[nrCellPositionDeparmentsFilter + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                                daysAdded.Add(day.Substring(day.Length - 1, 1));
                            }
                            else
                            {
                                xrTableRow6.Cells[nrCellPositionDeparmentsFilter + 1].Text = day;
                                xrTableRow6.Cells[nrCellPositionDeparmentsFilter + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow7.Cells[nrCellPositionDeparmentsFilter + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow2.Cells[nrCellPositionDeparmentsFilter + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow2.Cells[nrCellPositionDeparmentsFilter + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                            }
                            // Records the cell of the latest placed day; the clearing loop below
                            // starts right after it.
                            nrCellPositionLastDay = Convert.ToInt32(nrCellPositionDeparmentsFilter + 1);
                        }
                    }
                }

                // Blanks the header text of the cells after the last placed day, up to Count - 2.
                // With last cell L, the condition first holds at i = L + 2 and then clears one
                // cell per step; with 34 cells and L = 29, cells 30, 31 and 32 are blanked and
                // cell 33 is kept. Blank headers also stop the weekday pass from matching those
                // cells.
                for (int i = 0; i < xrTableRow6.Cells.Count; i++)
                {
                    // L > 1 means at least one day column was placed; when none was, no header is
                    // cleared.
                    if ((nrCellPositionLastDay > 1) && (nrCellPositionLastDay + 1 < i))
                    {
                        xrTableRow6.Cells[nrCellPositionLastDay + 1].Text = "";
                        nrCellPositionLastDay++;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error($"addData: {ex.Message}", ex);
            }

            // Search start in row 6. It carries over between dates, so for 30 Jan to 2 Feb with
            // headers 30, 31, 1, 2 each date matches the next cell in turn.
            int firstCol = 0;
            // Walks every date from startDate through stopDate, using the parameter itself as the
            // cursor; when startDate is later than stopDate, no weekday is written.
            for (; startDate <= stopDate; startDate = startDate.AddDays(1d))
            {
                // Each case looks in row 6 for the date's day number and, on a match, writes that
                // weekday's caption in row 7. When no cell matches, firstCol stays where it was
                // and the date gets no label.
                switch (startDate.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            // The date is tied to a column only by comparing the header text with
                            // Day.ToString(), which has no leading zero. It must run after the
                            // header loop has filled row 6. The search starts after the column
                            // of the previous date, so a day number that occurs twice is labelled
                            // once per date.
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Friday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    // Same search as the Friday case, writing the Monday caption.
                    case DayOfWeek.Monday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Monday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    // Weekend columns also get a darker grey across all three rows, replacing the
                    // WhiteSmoke set for day columns.
                    case DayOfWeek.Saturday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Saturday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    // Same as the Saturday case, with the Sunday caption.
                    case DayOfWeek.Sunday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Sunday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    // Same search as the Friday case, writing the Thursday caption; the Tuesday
                    // and Wednesday cases below follow the same pattern.
                    case DayOfWeek.Thursday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Thursday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Tuesday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Wednesday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                }
            }

            // Bound last, after every cell text is set; the bracketed references in the number and
            // day cells are resolved against this table when the report is built.
            DataSource = data;
        }
    }
}
