/*
 * Builds a DevExpress report that lays out employee work hours as a grid with one column per day:
 * a header row of day numbers, a row of weekday abbreviations and a detail row bound to the data
 * table's columns. The constructor sets localized captions and, depending on a parameter, rebinds
 * the number cell. addData must then be called with the table and a date range. It loads the logo,
 * fills the header labels, maps each day column of the table onto the next grid column, blanks
 * unused columns, writes weekdays and shades weekends by matching day numbers, and finally binds
 * the table as DataSource. Rows 6, 7 and 2 are addressed with the same column index j, so each
 * index describes one day across all three rows.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    public partial class EmployeesWorkHoursXtraReport : XtraReport
    {
        /// <summary>
        /// Source of parameters, the logged-in user and database access. It is assigned in the
        /// constructor after LoadInitialData, and both the constructor's parameter check and
        /// addData read it.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Day-number header cells in day order, so index d-1 holds the cell for day d. They are
        /// filled once by LoadInitialData and never reordered.
        /// </summary>
        private readonly ArrayList daysNumbers;
        /// <summary>
        /// Weekday header cells, indexed the same way as daysNumbers: index d-1 is day d.
        /// </summary>
        private readonly ArrayList daysOfWeeks;
        /// <summary>
        /// Detail value cells, indexed the same way as daysNumbers: index d-1 is day d.
        /// </summary>
        private readonly ArrayList daysValues;

        private IContainer components = null;

        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private XRTable xrTableFixed;
        /// <summary>
        /// Header row whose cell texts become the day numbers. addData writes these texts and later
        /// matches dates against them, so their contents decide where weekday names and weekend
        /// shading go.
        /// </summary>
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        /// <summary>
        /// Row under the day numbers that receives the weekday abbreviations, using the same column
        /// indices as xrTableRow6.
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
        /// Detail row. addData sets each used day cell's text to a bracketed column name, so every
        /// data row prints that column's value.
        /// </summary>
        private XRTableRow xrTableRow2;
        /// <summary>
        /// The constructor may replace this cell's text with a binding to a different column.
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
        private XRLabel xrLabel7;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabel8;
        private XRLabel xrLabel6;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo;
        private XRLine xrLine3;
        private XRLabel xrLabel5;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLabel xrLabelUsername;
        /// <summary>
        /// Set by addData to the stop date of the range.
        /// </summary>
        private XRLabel xrLabelYear;
        private XRLabel xrLabel12;
        /// <summary>
        /// Set by addData to the start date of the range.
        /// </summary>
        private XRLabel xrLabelMonth;
        /// <summary>
        /// InitializeComponent has to run first because every later step touches the designer
        /// fields; LoadInitialData would otherwise store null references. _logic is assigned before
        /// the parameter check that reads it, so a null logic fails on that check.
        /// </summary>
        public EmployeesWorkHoursXtraReport(Logic logic)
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
                // The bracketed text is a DevExpress expression, so each detail row prints the
                // rhEmployeeNumber column of the bound table in place of the designer's value.
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }


        }
        /// <summary>
        /// Only captions and formats are set here, using the localized strings in Resx; call it
        /// after InitializeComponent so the labels and cells exist.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel5.Text = Resx.User + ":";
            // Page0Of1 is used as a format string with placeholders for the current page and the
            // page count.
            xrPageInfo.Format = Resx.Page0Of1;

            xrLabelReportTitle.Text = Resx.ReportWorkingDays;

            xrTableCell75.Text = Resx.Name + ":";
            xrTableCell199.Text = Resx.TotalHours;
            xrTableCell201.Text = Resx.Expected;
            xrTableCell203.Text = Resx.Effective;

            xrLabel2.Text = Resx.Subtitle + ":";
            xrLabel7.Text = "- " + Resx.WorkingDays;
            xrLabel8.Text = "- " + Resx.DaysExtra;
        }
        #region utils
        /// <summary>
        /// Stores the designer cell references for days 1 to 31 in order in the three lists. It
        /// must run after InitializeComponent, because it copies whatever the fields hold at that
        /// moment.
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
        #endregion

        /// <summary>
        /// Call once after construction and before the report is shown. Columns of data whose names
        /// contain "gridColumnEmployeeDay" become day columns in their table order. The dates
        /// decide which columns get weekday names and weekend shading, and brandConfig forces the
        /// logo lookup.
        /// </summary>
        public void addData(DataTable data, DateTime startDate, DateTime stopDate, bool brandConfig)
        {
            //imagem logo empresa
            try
            {
                // When brandConfig is false, CompanyLogo is compared to the default name. A null
                // CompanyLogo then throws, and the catch below handles it.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // First tries the stored company image through getEmployeeProfilePicture with
                    // the arguments shown; a null bitmap falls through to the file named by
                    // CompanyLogo.
                    System.Drawing.Bitmap myimage = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (myimage != null)
                    {
                        xrPictureBox1.Image = myimage;
                    }
                    else
                    {
                        // Fallback: loads the picture named by the CompanyLogo parameter.
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while loading the logo is logged and the report continues with the
                // designer's picture box content.
                Log.Error("addData: " + e.Message,e);
            }

            // set username and Month/Year
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            // These labels are written before the loop below advances startDate. Because DateTime
            // is a value type, that loop changes only the local copy and not the caller's value.
            xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
            xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");
            // colNumber counts the day columns seen so far. colMax ends as the grid index of the
            // last column filled, or stays 0 when no day column fits.
            int colNumber = 0; int colMax = 0;
            // Collects the day numbers taken from single-digit column names in the branch below.
            List<string> diasExtra = new List<string>();

            #region backcolor
            // Indices 2 through Count-2 of row 6 form the day area, which is reset to light gray
            // on all three rows; the two leading cells and the last cell keep their colors. Rows 7
            // and 2 must have at least Count-1 cells.
            for (int i = 2; i < xrTableRow6.Cells.Count - 1; i++)// percorrer cabeça Day*
            {
                xrTableRow6.Cells[i].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                xrTableRow7.Cells[i].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                xrTableRow2.Cells[i].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);

            }
            #endregion

            for (int i = 0; i < data.Columns.Count; i++) // n de colunas da gridview
            {
                #region set table w/ data
                // Columns without the marker, such as names or totals, are skipped here but can
                // still be bound by other cells.
                if (data.Columns[i].ColumnName.Contains("gridColumnEmployeeDay"))
                {
                    // The n-th day column goes to grid index n+1, so the first lands at index 2,
                    // right after the two leading cells.
                    colNumber++;
                    // preencher linha 6
                    if (colNumber + 1 < xrTableRow6.Cells.Count - 1)
                    {
                        // The guard above keeps the last cell from being overwritten; surplus day
                        // columns are dropped while colNumber keeps counting. The last two
                        // characters give the day: a name ending "Day7" yields "y7" and one ending
                        // "Day23" yields "23".
                        string diaH = (data.Columns[i].ColumnName).Substring(data.Columns[i].ColumnName.Length - 2);
                        // A leading "y" marks a single-digit day, so only the digit is kept. The
                        // header then reads "7", which is the form Day.ToString() produces in the
                        // weekday matching below.
                        if (diaH.StartsWith("y"))
                        {
                            xrTableRow6.Cells[colNumber + 1].Text = (diaH.Substring(diaH.Length - 1, 1));
                            // WhiteSmoke marks columns that received data, overriding the light
                            // gray set earlier.
                            xrTableRow6.Cells[colNumber + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow7.Cells[colNumber + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow2.Cells[colNumber + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            // The bracketed column name binds this detail cell to that day column
                            // of the table.
                            xrTableRow2.Cells[colNumber + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                            diasExtra.Add(diaH.Substring(diaH.Length - 1, 1));
                        }
                        else
                        {
                            xrTableRow6.Cells[colNumber + 1].Text = diaH;
                            xrTableRow6.Cells[colNumber + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow7.Cells[colNumber + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow2.Cells[colNumber + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                            xrTableRow2.Cells[colNumber + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                        }
                        // Tracks the grid index of the most recently filled column; after the loop
                        // it is the last one.
                        colMax = Convert.ToInt32(colNumber + 1);
                    }
                }


                #endregion
            }
            #region tratamento sabados e domingos e colunas extra
            // Blanks the header text of every cell after the last filled column except the final
            // cell. For example, with colMax 10 and 34 cells, i=12 clears cell 11 and raises
            // colMax to 11, i=13 clears 12, and so on until i=33 clears cell 32. Backgrounds stay
            // light gray, and nothing changes when colMax is 1 or less.
            for (int i = 0; i < xrTableRow6.Cells.Count; i++)// percorrer cabeça do dia
            {
                // dias extra
                if (colMax > 1 && colMax + 1 < i)
                {
                    xrTableRow6.Cells[colMax + 1].Text = "";
                    colMax++;
                }


            }

            //while !equals(startdate - stopdate) check dayofweek and day
            int firstCol = 0;
            // Walks every date from startDate to stopDate inclusive; when startDate is later than
            // stopDate, no weekday is written. A date whose day number has no matching header
            // leaves firstCol unchanged and sets nothing.
            while (startDate <= stopDate)
            {
                // Weekday names are matched to columns through the day number shown in row 6.
                // The search starts after the column matched by the previous date, so when the
                // range covers the same day number twice (for example the 3rd of two different
                // months), each date goes to its own column.
                switch (startDate.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {
                                // Weekday abbreviations come from Resx, so they follow the current
                                // localization.
                                xrTableRow7.Cells[j].Text = Resx.Friday3;
                                firstCol = j + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Monday:

                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[j].Text = Resx.Monday3;
                                firstCol = j + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Saturday:
                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {

                                // Weekend columns get a darker gray on all three rows. This runs
                                // after the WhiteSmoke step, so the weekend shading is what shows.
                                xrTableRow6.Cells[j].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[j].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[j].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[j].Text = Resx.Saturday3;
                                firstCol = j + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Sunday:
                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[j].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[j].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[j].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[j].Text = Resx.Sunday3;
                                firstCol = j + 1;
                                break;

                            }
                        }
                        break;
                    case DayOfWeek.Thursday:
                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[j].Text = Resx.Thursday3;
                                firstCol = j + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[j].Text = Resx.Tuesday3;
                                firstCol = j + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        for (int j = firstCol; j < xrTableRow6.Cells.Count; j++)
                        {
                            if (xrTableRow6.Cells[j].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[j].Text = Resx.Wednesday3;
                                firstCol = j + 1;
                                break;
                            }
                        }
                        break;
                }
                // AddDays returns a new value; the loop stops once the date passes stopDate.
                startDate = startDate.AddDays(1);
            }
            #endregion
            // Binding comes last; the bracketed cell texts are resolved against this table's
            // columns for each detail row when the report is generated.
            this.DataSource = data;
        }
    }
}
