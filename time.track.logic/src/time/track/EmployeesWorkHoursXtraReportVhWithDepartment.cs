/*
 * Builds a DevExpress report of employee hours per day over a date range, grouped by department.
 * The constructor sets up the designer controls, applies localized captions and, when a parameter
 * is set, binds the number column to the rhEmployeeNumber field. addData is then called with the
 * data table and the range. It loads a company logo, fills the user and date labels, maps each day
 * column of the table onto a header cell and a bound detail cell, labels weekdays, shades
 * weekends, adds the department grouping and finally sets the data source. xrTableRow6,
 * xrTableRow7 and xrTableRow2 are addressed by the same cell index throughout, so their cells must
 * stay aligned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track
{
    /// <summary>
    /// Summary description for EmployeesWorkHoursXtraReportVhWithDepartment.
    /// </summary>
    public partial class EmployeesWorkHoursXtraReportVhWithDepartment : XtraReport
    {
        /// <summary>
        /// Supplies the report parameters, the logged-in user and the database methods used for the
        /// logo. It is assigned in the constructor after LoadInitialData, which does not read it.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Day-number cells in day order: index 0 holds xrTableCellDay1 and index 30 holds
        /// xrTableCellDay31, as filled by LoadInitialData.
        /// </summary>
        private readonly ArrayList daysNumbers;
        /// <summary>
        /// Weekday cells, using the same index-to-day rule as daysNumbers.
        /// </summary>
        private readonly ArrayList daysOfWeeks;
        /// <summary>
        /// Day value cells, using the same index-to-day rule as daysNumbers.
        /// </summary>
        private readonly ArrayList daysValues;
        /// <summary>
        /// Designer container, released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private DetailBand Detail;
        /// <summary>
        /// addData sets this row's cell texts to day numbers, and the weekday pass matches dates
        /// against those texts. Cell i here lines up with cell i of xrTableRow7 and xrTableRow2.
        /// </summary>
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        /// <summary>
        /// Receives the localized weekday names and is shaded in step with xrTableRow6.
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
        private XRTableCell xrTableCell201;
        private XRTableCell xrTableCell203;
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCell205;
        private XRTable xrTable1;
        /// <summary>
        /// Holds the number, name and day value cells. addData writes bracketed field expressions
        /// such as [gridColumnEmployeeDay5] into its day cells, so each cell prints that column's
        /// value per row.
        /// </summary>
        private XRTableRow xrTableRow2;
        /// <summary>
        /// When the parameter checked in the constructor is set, its text is replaced by the
        /// [rhEmployeeNumber] binding.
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
        private ReportHeaderBand ReportHeader;
        private PageFooterBand PageFooter;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabelReportTitle;
        public XRLabel xrLabel_report;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRLine xrLine1;
        private XRLabel xrLabel4;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel12;

        /// <summary>
        /// addData adds a group field on department to this band before the data source is set.
        /// </summary>
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel9;
        private XRLabel xrLabel7;

        /// <summary>
        /// A null logic throws a NullReferenceException when the parameter is read, after the
        /// layout work is already done.
        /// </summary>
        public EmployeesWorkHoursXtraReportVhWithDepartment(Logic logic)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent because it writes into controls that
            // InitializeComponent creates; before that call these fields are still null.
            InitializeLanguageResource();

            // The lists must exist before LoadInitialData, which adds to them.
            daysNumbers = new ArrayList();
            daysOfWeeks = new ArrayList();
            daysValues = new ArrayList();
            LoadInitialData();

            _logic = logic;

            // When the flag is set, the number cell prints the rhEmployeeNumber field of each data
            // row instead of its designed content; the square brackets are the report's field
            // binding syntax.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }
        /// <summary>
        /// Writes the localized captions of the header, title, column labels and page counter from
        /// Resx into controls created by InitializeComponent.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel4.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.WorkHours;
            xrTableCell75.Text = Resx.Name + ":";
            xrTableCell199.Text = Resx.TotalHours;
            xrTableCell201.Text = Resx.Expected;
            xrTableCell203.Text = Resx.Effective;
            xrPageInfo.Format = Resx.Page0Of1;
        }
        /// <summary>
        /// Fills each of the three lists with 31 cells so that index i maps to day i+1. The order
        /// of the Add calls is the mapping, so reordering or removing a line shifts every later
        /// day.
        /// </summary>
        private void LoadInitialData()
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
        /// Prepares the layout for one data table and the inclusive range from startDate to
        /// stopDate, then binds the table. The column pass must run before the weekday pass,
        /// because the weekday pass reads the header texts the column pass writes. DataSource is
        /// set only after both.
        /// </summary>
        public void addData(DataTable data, DateTime startDate, DateTime stopDate, bool brandConfig)
        {
            try
            {
                // The logo is loaded when brandConfig is true or a logo other than logologic.png
                // is configured; otherwise the designed image stays. A null CompanyLogo throws
                // here and is handled by the catch.
                if (brandConfig ||
                    !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // Tries the stored company picture first. When those bytes give no bitmap, the
                    // configured CompanyLogo file is loaded instead.
                    var bytes = _logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                        "99999999-9999-9999-9999-999999999999", true);
                    var bitmap = Utils.Bytes2Bitmap(bytes);
                    if (bitmap != null)
                    {
                        xrPictureBox1.Image = bitmap;
                    }
                    else
                    {
                        xrPictureBox1.Image =
                            Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while loading the logo is logged and then ignored, so the report
                // still builds with its designed image.
                Shared.Log.Error("addData: " + e.Message, e);
            }

            // Shows the login and both ends of the range as dd-MM-yyyy; a start on the 5th of the
            // 3rd month prints 05-03 followed by the four-digit year.
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
            xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

            // dayColumn counts matching day columns. lastColumn ends as the cell index of the last
            // placed day.
            var dayColumn = 0;
            var lastColumn = 0;
            var listaDatas = new List<string>();
            // Gives every cell from index 2 up to the one before last a light gray (227) fill in
            // all three rows. Cells that later receive a day turn WhiteSmoke, so the gray is left
            // only on cells without a day. xrTableRow7 and xrTableRow2 need at least as many cells
            // as xrTableRow6.
            for (var cellIndex = 2; cellIndex < xrTableRow6.Cells.Count - 1; cellIndex++)
            {
                xrTableRow6.Cells[cellIndex].BackColor = Color.FromArgb(227, 227, 227);
                xrTableRow7.Cells[cellIndex].BackColor = Color.FromArgb(227, 227, 227);
                xrTableRow2.Cells[cellIndex].BackColor = Color.FromArgb(227, 227, 227);
            }

            // Day columns are recognized by the gridColumnEmployeeDay substring and taken in table
            // order. The n-th match goes to cell n+1, so the first day lands in cell 2, and
            // columns that do not match leave the count unchanged.
            for (var i = 0; i < data.Columns.Count; i++)
                if (data.Columns[i].ColumnName.Contains("gridColumnEmployeeDay"))
                {
                    dayColumn++;
                    // Skips matches that would reach the last cell or beyond. With 34 cells, only
                    // the first 31 matches are placed (cells 2 to 32), and later day columns get
                    // no cell.
                    if (dayColumn + 1 < xrTableRow6.Cells.Count - 1)
                    {
                        // Reads the day from the last two characters of the name: a name ending
                        // Day7 gives y7 and so the single digit 7, while one ending Day17 gives
                        // 17. A zero-padded ending such as Day07 keeps 07, which the weekday pass
                        // below never matches with 7.
                        var day = data.Columns[i].ColumnName.Substring(data.Columns[i].ColumnName.Length - 2);
                        if (day.StartsWith("y"))
                        {
                            xrTableRow6.Cells[dayColumn + 1].Text = day.Substring(day.Length - 1, 1);
                            xrTableRow6.Cells[dayColumn + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow7.Cells[dayColumn + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[dayColumn + 1].BackColor = Color.WhiteSmoke;
                            // The bracketed column name is a field binding, so this detail cell
                            // prints that column's value for each row.
                            xrTableRow2.Cells[dayColumn + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                            listaDatas.Add(day.Substring(day.Length - 1, 1));
                        }
                        else
                        {
                            xrTableRow6.Cells[dayColumn + 1].Text = day;
                            xrTableRow6.Cells[dayColumn + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow7.Cells[dayColumn + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[dayColumn + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[dayColumn + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                        }

                        // lastColumn stays 0 when no column matches.
                        lastColumn = dayColumn + 1;
                    }
                }

            // Clears the header text of cells lastColumn+1 up to the one before last. With 34
            // cells and lastColumn at 30, m 32 clears cell 31 and m 33 clears cell 32, while cell
            // 33 is left as is. Nothing is cleared when lastColumn is 0 or 1. Only xrTableRow6
            // text changes, so those cells keep their gray fill.
            for (var m = 0; m < xrTableRow6.Cells.Count; m++)
            {
                if (lastColumn > 1 && lastColumn + 1 < m)
                {
                    xrTableRow6.Cells[lastColumn + 1].Text = "";
                    lastColumn++;
                }
            }

            // This walks every date from startDate to stopDate, including both ends. A column is
            // found by comparing its header text with the day of the month only, not the month.
            // The search starts after the column matched by the previous date, so a day number that
            // occurs twice labels each of its columns once. The pass depends on the header texts
            // set above.
            int firstCol = 0;
            // Nothing is labeled when startDate is after stopDate. DateTime is passed by value, so
            // advancing startDate here does not change the caller's variable.
            while (startDate <= stopDate)
            {
                switch (startDate.DayOfWeek)
                {
                    // On weekdays, only the localized name is written into xrTableRow7. Saturday
                    // and Sunday below also darken their column. A date whose day matches no
                    // header after firstCol leaves firstCol unchanged and gets no label.
                    case DayOfWeek.Friday:
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            // Compares exact text: DateTime.Day has no leading zero, so the 7th
                            // matches the text 7 but not 07.
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Friday3;
                                firstCol = i + 1;
                                break;
                            }
                        }

                        break;
                    case DayOfWeek.Monday:
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Monday3;
                                firstCol = i + 1;
                                break;
                            }
                        }

                        break;
                    case DayOfWeek.Saturday:
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                // The darker gray (190) overrides the WhiteSmoke fill in the
                                // header, weekday and detail rows, which marks the whole weekend
                                // column.
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Saturday3;
                                firstCol = i + 1;
                                break;
                            }
                        }

                        break;
                    case DayOfWeek.Sunday:
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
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
                    case DayOfWeek.Thursday:
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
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
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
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
                        for (var i = firstCol; i < xrTableRow6.Cells.Count; i++)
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

                startDate = startDate.AddDays(1);
            }

            // Groups rows by the department field under GroupHeader1, so the table needs a
            // department column. Each call adds one more group field, so a second call to addData
            // groups on department twice.
            var gf = new GroupField
            {
                FieldName = "department"
            };
            GroupHeader1.GroupFields.Add(gf);

            // Bound last, after all field expressions and header texts are in place.
            DataSource = data;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; the base class then
            // releases the report itself.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
