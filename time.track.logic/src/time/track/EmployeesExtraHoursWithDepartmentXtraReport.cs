/*
 * Builds a printable DevExpress report of per-day values for employees, grouped by department,
 * from a DataTable whose day columns are mapped onto a fixed grid of table cells. The constructor
 * sets localized label texts and collects the day cells into three ordered lists. When a parameter
 * asks for it, the constructor also rebinds the number cell to another field. addData then takes
 * the data and a date range. It sets the logo, user and date labels, writes each day column's
 * number into the header row and binds the detail cell under it to that column, clears the unused
 * headers, and labels each date with its weekday, shading weekends. Finally it groups rows by
 * department and assigns the data source. The header row, weekday row and detail row are used in
 * parallel: the same cell index is the same day column in all three.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using time.track.logic;
using Resources = time.track.logic.Resources;

namespace time.track
{
    public partial class EmployeesExtraHoursWithDepartmentXtraReport : DevExpress.XtraReports.UI.XtraReport

    {
        /// <summary>
        /// Supplies the report parameters, the database methods used to load the logo, and the
        /// login shown on the report. It is assigned in the constructor after LoadInitialData and
        /// read there and in addData.
        /// </summary>
        readonly Logic _logic;
        /// <summary>
        /// Holds xrTableCellDay1 through xrTableCellDay31 in that order, at indexes 0 to 30. Filled
        /// by LoadInitialData.
        /// </summary>
        readonly System.Collections.ArrayList daysNumbers;
        /// <summary>
        /// Holds xrTableCellDayWeek1 through xrTableCellDayWeek31 in the same index order as
        /// daysNumbers.
        /// </summary>
        readonly System.Collections.ArrayList daysOfWeeks;
        /// <summary>
        /// Holds xrTableCellDayValue1 through xrTableCellDayValue31 in the same index order as
        /// daysNumbers.
        /// </summary>
        readonly System.Collections.ArrayList daysValues;

        /// <summary>
        /// Container released in Dispose when disposing is true; a null container is skipped there.
        /// </summary>
        System.ComponentModel.IContainer components;
        DevExpress.XtraReports.UI.DetailBand Detail;
        DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        DevExpress.XtraReports.UI.XRTable xrTableFixed;
        /// <summary>
        /// Header row of the day table. addData writes day numbers into its cells from index 2
        /// onward, and the date walk matches dates against that text.
        /// </summary>
        DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        /// <summary>
        /// Weekday row. addData writes a weekday abbreviation into the cell with the same index as
        /// the matching header cell.
        /// </summary>
        DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell76;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay1;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay3;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay4;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay5;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay6;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay7;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay8;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay16;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek1;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek3;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek4;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek5;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek6;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek7;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek8;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek16;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay9;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay10;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay11;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay12;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay13;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay14;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay15;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay17;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay18;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay19;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay20;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay21;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay22;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay23;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay24;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay25;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay26;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay27;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay31;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell199;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek9;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek10;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek11;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek12;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek13;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek14;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek15;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek17;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek18;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek19;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek20;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek21;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek22;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek23;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek24;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek25;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek26;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek27;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek28;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek29;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek30;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek31;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay28;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay29;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDay30;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell205;
        DevExpress.XtraReports.UI.XRTable xrTable1;
        /// <summary>
        /// Detail row. addData binds its day cells to DataTable columns by writing "[columnName]"
        /// as the cell text, index for index with the header row.
        /// </summary>
        DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// The constructor rebinds this cell to the rhEmployeeNumber field when the related
        /// parameter is set.
        /// </summary>
        DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue1;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue3;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue4;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue5;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue6;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue7;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue8;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue9;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue10;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue11;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue12;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue13;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue14;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue15;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue16;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue17;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue18;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue19;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue20;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue21;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue22;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue23;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue24;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue25;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue26;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue27;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue28;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue29;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue30;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue31;
        DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalJustAbsences;
        DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        /// <summary>
        /// Public, so callers can change the report and title texts after construction;
        /// InitializeLanguageResource sets both.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        DevExpress.XtraReports.UI.XRLine xrLine3;
        DevExpress.XtraReports.UI.XRLabel xrLabel1;
        DevExpress.XtraReports.UI.XRLine xrLine1;
        DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        DevExpress.XtraReports.UI.XRLabel xrLabelMonth;
        DevExpress.XtraReports.UI.XRLabel xrLabel12;
        DevExpress.XtraReports.UI.XRLabel xrLabelYear;
        /// <summary>
        /// Band that heads each department group; its group field is added in addData.
        /// </summary>
        DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        DevExpress.XtraReports.UI.XRLabel xrLabel9;
        DevExpress.XtraReports.UI.XRLabel xrLabel7;

        /// <summary>
        /// Order matters. InitializeComponent runs first because every later step reads the cell
        /// and label fields. _logic is assigned before the parameter check, which would throw
        /// NullReferenceException if logic were null.
        /// </summary>
        public EmployeesExtraHoursWithDepartmentXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();
            daysNumbers = new System.Collections.ArrayList();
            daysOfWeeks = new System.Collections.ArrayList();
            daysValues = new System.Collections.ArrayList();
            LoadInitialData();
            _logic = logic;
            // In DevExpress report text, a bracketed name is a data field placeholder. This
            // switches the cell to the rhEmployeeNumber field; otherwise the cell keeps its
            // existing text.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// Overwrites the static texts with the current localized resource strings; the user label
        /// also gets a trailing colon. Being public, it can be called again to relabel an existing
        /// report.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = Resources.Localization.Resx.DateHour;
            xrLabel1.Text = Resources.Localization.Resx.User + ":";
            xrLabelReportTitle.Text = Resources.Localization.Resx.ExtraHoursPlural;
            xrTableCell75.Text = Resources.Localization.Resx.Name + ":";
            xrTableCell199.Text = Resources.Localization.Resx.TotalHours;
            xrTableCell76.Text = Resources.Localization.Resx.Extra;
            xrPageInfo.Format = Resources.Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Fills each of the three lists with 31 cells in ascending order. It must run after
        /// InitializeComponent, or the lists would hold null entries.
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
        /// Expects data columns whose names contain "gridColumnEmployeeDay", plus a "department"
        /// column for grouping. startDate and stopDate drive both the date labels and the weekday
        /// labels. The steps run in order: logo, labels, greying, mapping day columns, clearing
        /// unused headers, labelling weekdays, grouping and binding.
        /// </summary>
        public void addData(System.Data.DataTable data, System.DateTime startDate, System.DateTime stopDate, bool brandConfig)
        {
            try
            {
                // The logo is replaced when brandConfig is true or the configured logo name
                // differs from the default file name; otherwise the picture box is left as it is.
                // With brandConfig true, the condition short-circuits and CompanyLogo is not read.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals(@"logologic.png"))
                {
                    // Tries the company image first. Only if the conversion yields null does it
                    // fall back to the configured logo file.
                    var companyLogoBitmap = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture(@"company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (companyLogoBitmap != null)
                        xrPictureBox1.Image = companyLogoBitmap;
                    else
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading the logo is logged and swallowed. The rest of the
                // report is still built, and the picture box keeps whatever image it already had.
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }

            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

            // Both labels show dates as a two-digit day, two-digit month and four-digit year
            // separated by hyphens.
            xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
            xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");
            // idx counts matching day columns starting from 1. idx2 keeps the index of the last
            // header cell filled and stays 0 when no day column exists.
            int idx = 0; int idx2 = 0;
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            // Starts every day cell in the three rows light grey, skipping the first two cells and
            // the last one. Cells filled below switch to WhiteSmoke, so columns without data stay
            // grey.
            for (int i = 2; i < xrTableRow6.Cells.Count - 1; i++)
            {
                xrTableRow6.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                xrTableRow7.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                xrTableRow2.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
            }
            // Maps the n-th matching data column to cell n+1, so the first day column lands in
            // cell 2, right after the two leading cells.
            for (int i = 0; i < data.Columns.Count; i++)
            {
                if (data.Columns[i].ColumnName.Contains("gridColumnEmployeeDay"))
                {
                    idx++;
                    // Never writes to the last cell. Extra day columns beyond the available cells
                    // still raise idx but are not shown.
                    if (idx + 1 < xrTableRow6.Cells.Count - 1)
                    {
                        // The Contains check guarantees the name is longer than two characters, so
                        // this Substring call cannot go out of range.
                        string tmp = data.Columns[i].ColumnName.Substring(data.Columns[i].ColumnName.Length - 2);
                        // A name ending in a single digit leaves "y" before it:
                        // "gridColumnEmployeeDay5" gives "y5" and the header shows "5".
                        // "gridColumnEmployeeDay17" gives "17" and takes the other branch.
                        if (tmp.StartsWith("y"))
                        {
                            xrTableRow6.Cells[idx + 1].Text = tmp.Substring(tmp.Length - 1, 1);
                            xrTableRow6.Cells[idx + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow7.Cells[idx + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[idx + 1].BackColor = Color.WhiteSmoke;
                            // The bracketed column name binds the detail cell to that data column,
                            // so each printed row shows its own value for that day.
                            xrTableRow2.Cells[idx + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                            list.Add(tmp.Substring(tmp.Length - 1, 1));
                        }
                        else
                        {
                            xrTableRow6.Cells[idx + 1].Text = tmp;
                            xrTableRow6.Cells[idx + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow7.Cells[idx + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[idx + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[idx + 1].Text = "[" + data.Columns[i].ColumnName + "]";
                        }
                        // Records the rightmost filled header cell, which is where the clearing
                        // loop below starts.
                        idx2 = Convert.ToInt32(idx + 1);
                    }
                }
            }
            // Clears the header text from the cell after the last filled one up to the cell before
            // the last. Example: with 34 cells and idx2 = 30, the check first passes at i = 32 and
            // clears cell 31, then at i = 33 clears cell 32; cell 33 keeps its text. Nothing is
            // cleared when no day column was found, because idx2 is then 0.
            for (int i = 0; i < xrTableRow6.Cells.Count; i++)
            {
                if (idx2 > 1 && (idx2 + 1) < i)
                {
                    // The date walk below matches on this text, so any number left in these cells
                    // could otherwise pick up a weekday label.
                    xrTableRow6.Cells[idx2 + 1].Text = "";
                    idx2 = idx2 + 1;
                }
            }
            // Walks every date from start to stop inclusive and labels the column whose header
            // matches the day of the month. The search starts after the column matched by the
            // previous date, so a day number that occurs twice labels each of its columns once.
            // Cleared or empty headers never match. startDate is a local copy, so the caller's
            // value is unchanged.
            int firstCol = 0;
            // Runs zero times when startDate is after stopDate, which leaves the weekday row
            // unlabelled.
            while (startDate <= stopDate)
            {
                // Every case repeats the same forward search and differs only in the label and,
                // for weekends, the shading. Matching is plain string equality with
                // Day.ToString(), which has no leading zero, so day 5 matches a header of "5" but
                // not "05".
                switch (startDate.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Friday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                    case DayOfWeek.Monday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Monday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                    // Weekend dates also get a darker grey than the unused-column grey, applied to
                    // the header, weekday and detail cells of that column.
                    case DayOfWeek.Saturday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Saturday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                    // Same handling as Saturday, with the Sunday label.
                    case DayOfWeek.Sunday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Sunday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                    case DayOfWeek.Thursday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Thursday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                    case DayOfWeek.Tuesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Tuesday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                    case DayOfWeek.Wednesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resources.Localization.Resx.Wednesday3;
                                firstCol = i + 1;
                                break;
                            }
                        break;
                }
                // Moves to the next day. A date with no matching header changes nothing and leaves
                // firstCol where it was.
                startDate = startDate.AddDays(1);
            }

            // Groups the detail rows by the data's department column, and GroupHeader1 heads each
            // group. Each call to addData adds another group field to the band.
            DevExpress.XtraReports.UI.GroupField grupoNome = new DevExpress.XtraReports.UI.GroupField { FieldName = "department" };
            GroupHeader1.GroupFields.Add(grupoNome);

            // Binding comes last, after every cell text and bracketed field reference has been set
            // for this data.
            DataSource = data;
        }

        /// <summary>
        /// Disposes the component container only when disposing is true, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
