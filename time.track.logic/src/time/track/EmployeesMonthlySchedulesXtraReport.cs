/*
 * Builds a DevExpress monthly schedule report with one row per employee and a cell for each day
 * 1–31, grouped by department, plus legend tables for shifts and reasons. The constructor sets
 * localized label texts and may rebind the number column. addData must then run: it loads the
 * logo, applies configured colours and custom header HTML, fills both legends from copies of the
 * passed tables, works out the month number, greys day cells past the month's end, adds department
 * grouping and binds the result table. The row-changed handler reads the year and month that
 * addData stored to shade weekend columns as each data row is processed.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    public partial class EmployeesMonthlySchedulesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Supplies the parameters (colours, logo name, month names, login, number option) and the
        /// database picture lookups used by the report.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Set only by addData; the row-changed handler rebuilds the calendar of the month from
        /// these two values.
        /// </summary>
        private int year;
        /// <summary>
        /// One-based month number, taken from the position of the month name in Parameters.Months;
        /// stays 0 until a name matches.
        /// </summary>
        private int month;
        /// <summary>
        /// Copy of the schedule details with rows whose abbreviation is empty removed, so the
        /// caller's table is left unchanged.
        /// </summary>
        private DataTable LegendReport;
        /// <summary>
        /// Copy of the reason details; up to 18 of its rows fill the two reason rows of the legend.
        /// </summary>
        private DataTable DtReasonsDetails;
        private DataTable dtResult;
        private string textCell;

        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRControlStyle xrControlStyle1;
        private PageFooterBand PageFooter;
        private GroupHeaderBand GroupHeader1;
        private XRPictureBox xrPictureBox3;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox1;
        private XRTable xrTable3;
        /// <summary>
        /// Detail row: two leading cells (number and name), then the day-value cells; code
        /// elsewhere reaches day N at index N + 1, so its layout has to match xrTableRow6.
        /// </summary>
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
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
        private XRLabel xrLabelYear;
        private XRLabel xrLabel3;
        private XRLabel xrLabel6;
        private XRLabel xrLabelMonth;
        private XRTable xrTable2;
        /// <summary>
        /// Header row whose day cells hold the day numbers as text; the weekend handler finds
        /// columns by matching that text, not by index.
        /// </summary>
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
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
        private GroupFooterBand GroupFooter1;
        private XRTable xrTableLegend;
        /// <summary>
        /// Shift legend pairs: an even index holds the coloured abbreviation and the next odd index
        /// its name, while the hours row uses the same odd index for the time span.
        /// </summary>
        private XRTableRow xrTableRowLegend;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCellLegendText1;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCellLegendText2;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCellLegendText3;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCellLegendText4;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCellLegendText5;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCellLegendText6;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCellLegendText7;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCellLegendText8;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCellLegendText9;
        private XRTableRow xrTableRowHoursLegend;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCellLegendHours1;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCellLegendHours2;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCellLegendHours3;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCellLegendHours4;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCellLegendHours5;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCellLegendHours6;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCellLegendHours7;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCellLegendHours8;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCellLegendHours9;
        private XRTable xrTableLegendFHA;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell68;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRLine xrLine2;
        private XRLabel xrLabel5;
        private XRLine xrLine3;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelDepartment;
        private XRLabel xrLabel2;
        private XRRichText xrRichTextCustomText;
        /// <summary>
        /// Reason legend pairs use the same even/odd layout; the first row is filled before the
        /// second.
        /// </summary>
        private XRTableRow xrTableRowReasons1;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableRow xrTableRowReasons2;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell61;
        private XRTableCell xrTableCell63;

        public EmployeesMonthlySchedulesXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();
            _logic = logic;
            // A bracketed name in Text is a DevExpress field reference, so the cell then shows the
            // rhEmployeeNumber column of each data row instead of its designer binding.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCell3.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// Overwrites the designer texts of the static labels with Resx strings; it does not use
        /// _logic, so it can run before that field is assigned.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.MonthlyScale;
            xrLabel3.Text = Resx.Year + ":";
            xrLabel6.Text = Resx.Month + ":";
            xrLabel2.Text = Resx.Department + ":";
            xrTableCell5.Text = Resx.Subtitle + ":";
            xrTableCell66.Text = Resx.Holiday;
            xrTableCell67.Text = Resx.OnVacation;
            xrTableCell68.Text = Resx.InAbsence;
            xrLabel5.Text = Resx.User + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            xrTableCell2.Text = Resx.Name;
            xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// _month has to be one of the names in Parameters.Months, because the month number comes
        /// from its position in that list. Logo failures are logged and skipped. Failures inside
        /// the second try block are logged too, and the rest of the setup is skipped, including the
        /// data source binding.
        /// </summary>
        public void addData(DataTable schedulesDetails, DataTable result, DataTable dtReasonsDetails, string _month, int _year, bool brandConfig)
        {
            try
            {
                // A custom logo is looked up when branding is requested or when the configured
                // logo is not the default file name; otherwise the designer image stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    Bitmap customLogo = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));

                    // If no stored custom picture comes back, the configured logo file is used
                    // instead.
                    if (customLogo != null)
                        xrPictureBox1.Image = customLogo;
                    else
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                Log.Error("addData: " + ex.Message, ex);
            }

            // These colour conversions are outside both try blocks, so a string that
            // ColorTranslator.FromHtml cannot parse throws out of addData before any data is
            // bound.
            xrTableCell6.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysBackColor);
            xrTableCell6.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysTextColor);
            xrTableCell7.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
            xrTableCell7.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
            // This cell in the second reason row gets the vacation colours, unless the reason loop
            // below later writes into the same cell.
            xrTableCell61.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
            xrTableCell61.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);

            // Turns the configured header text into HTML by swapping the markers for tags, e.g.
            // "%b%Note%b2%%br%" becomes "<b>Note</b><br>"; raw newlines become line breaks as
            // well.
            xrRichTextCustomText.Html = _logic.Parameters.ParametersDto.CustomReportHeaderText
                                                .Replace("\n", "<br>")
                                                .Replace("%br%", "<br>")
                                                .Replace("%b%", "<b>")
                                                .Replace("%b2%", "</b>")
                                                .Replace("%i%", "<i>")
                                                .Replace("%i2%", "</i>")
                                                .Replace("%u%", "<u>")
                                                .Replace("%u2%", "</u>");

            // Keeps the family and style of the designer font and only sets the size to 10.
            xrRichTextCustomText.Font = new Font(xrRichTextCustomText.Font.FontFamily, 10, xrRichTextCustomText.Font.Style);

            try
            {
                xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

                xrLabelYear.Text = _year.ToString();
                xrLabelMonth.Text = _month;

                year = _year;
                LegendReport = schedulesDetails.Copy();
                DtReasonsDetails = dtReasonsDetails.Copy();

                // If several list entries equal _month, the last one wins. If none match, month
                // keeps its old value (0 on the first call), and the DateTime built below throws
                // into the catch.
                for (int i = 0; i < _logic.Parameters.Months.Count; i++)
                {
                    if (_logic.Parameters.Months[i].ToString() == _month)
                    {
                        month = i + 1;
                    }
                }

                // Runs backwards so that indices still to be visited stay valid whether Delete
                // removes a row at once or only marks it as deleted.
                for (int i = LegendReport.Rows.Count - 1; i >= 0; i--)
                {
                    if (LegendReport.Rows[i]["abbreviation"].ToString() == "")
                    {
                        LegendReport.Rows[i].BeginEdit();
                        LegendReport.Rows[i].Delete();
                    }
                }
                // Removes the rows that were marked deleted, so Rows.Count and the indices in the
                // loops below see only rows that have an abbreviation.
                LegendReport.AcceptChanges();



                int cell = 0;

                // Fills at most nine shifts, two cells each. For example, row r = 2 gives cell =
                // 4: the abbreviation goes in cell 4 and the name in cell 5 of the legend row, and
                // "entry - exit" goes in cell 5 of the hours row.
                for (int r = 0; r < LegendReport.Rows.Count && r < 9; r++)
                {
                    if (cell < xrTableRowLegend.Cells.Count)
                    {
                        xrTableRowLegend.Cells[cell].Text = LegendReport.Rows[r]["abbreviation"].ToString();
                        xrTableRowLegend.Cells[cell].BackColor = ColorTranslator.FromHtml(LegendReport.Rows[r]["color"].ToString());
                        xrTableRowLegend.Cells[cell].ForeColor = ColorTranslator.FromHtml(LegendReport.Rows[r]["textColor"].ToString());
                        xrTableRowLegend.Cells[cell + 1].Text = LegendReport.Rows[r]["name"].ToString();
                        xrTableRowHoursLegend.Cells[cell + 1].Text = LegendReport.Rows[r]["entry"].ToString() + " - "
                            + LegendReport.Rows[r]["exit"].ToString();
                        cell += 2;
                    }
                }


                cell = 0;

                // Fills at most 18 reasons. Once cell passes the cell count of the first row,
                // later reasons go to the second row with 18 subtracted from the index.
                for (int r = 0; r < DtReasonsDetails.Rows.Count && r < 18; r++)
                {
                    if (cell < xrTableRowReasons1.Cells.Count)
                    {
                        xrTableRowReasons1.Cells[cell].Text = DtReasonsDetails.Rows[r]["abbreviation"].ToString();
                        xrTableRowReasons1.Cells[cell].BackColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[r]["color"].ToString());
                        xrTableRowReasons1.Cells[cell].ForeColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[r]["textColor"].ToString());
                        xrTableRowReasons1.Cells[cell + 1].Text = DtReasonsDetails.Rows[r]["name"].ToString();
                        cell += 2;
                    }
                    else if ((cell - 18) < xrTableRowReasons2.Cells.Count)
                    {
                        // If the first row has 18 cells, reason r = 10 arrives with cell = 20, so
                        // its abbreviation lands at realCell 2 and its name at 3.
                        int realCell = cell - 18;
                        xrTableRowReasons2.Cells[realCell].Text = DtReasonsDetails.Rows[r]["abbreviation"].ToString();
                        xrTableRowReasons2.Cells[realCell].BackColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[r]["color"].ToString());
                        xrTableRowReasons2.Cells[realCell].ForeColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[r]["textColor"].ToString());
                        xrTableRowReasons2.Cells[realCell + 1].Text = DtReasonsDetails.Rows[r]["name"].ToString();
                        cell += 2;
                    }
                }


                // The last day of the month is found by adding a month to day 1 and going back one
                // day.
                DateTime date = new DateTime(year, month, 1);
                // Cells beyond the two leading ones are day slots. For a 28-day month with 31
                // slots, results is 3, and the last three cells (days 29–31) are greyed as unused.
                int table = this.xrTableRow3.Cells.Count - 2;
                if (table > date.AddMonths(1).AddDays(-1).Day)
                {
                    int results = this.xrTableRow3.Cells.Count - 2 - date.AddMonths(1).AddDays(-1).Day;
                    for (int i = 1; i <= results; i++)
                    {
                        xrTableRow3.Cells[xrTableRow3.Cells.Count - i].BackColor = Color.WhiteSmoke;
                    }
                }

                // Groups the detail rows by the department column of the result table, so
                // GroupHeader1 repeats for each department.
                GroupField department = new GroupField
                {
                    FieldName = "department"
                };

                GroupHeader1.GroupFields.Add(department);

                // Binding the data source here is what produces the employee rows; every step
                // above only fills fixed report controls.
                this.DataSource = result;
                dtResult = result;
            }
            catch (Exception ex)
            {
                // Any failure in the setup above ends up here, including a month name that does
                // not match or a colour that cannot be parsed, and it is only logged.
                Log.Error("", ex);
            }
        }

        /// <summary>
        /// Runs as each data row is processed and reapplies weekend shading to the header and
        /// detail cells that share an index. Only Gainsboro is ever set here, so weekday cells keep
        /// their designer colour.
        /// </summary>
        private void EmployeesWeekSchedulesXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            DataRowView drv = (DataRowView)GetCurrentRow();

            //for changing the background of the weekend in the report
            try
            {
                // If addData has not set a valid year and month, this constructor throws and the
                // empty catch leaves the shading undone.
                DateTime date = new DateTime(year, month, 1);
                List<int> weekends = new List<int>();

                // Collects the day numbers that fall on Saturday or Sunday; if day 1 is a
                // Saturday, the list starts 1, 2, 8, 9, 15, 16.
                for (int i = 0; i < date.AddMonths(1).AddDays(-1).Day; i++)
                {
                    switch (date.AddDays(i).DayOfWeek)
                    {
                        case DayOfWeek.Saturday:
                            weekends.Add(date.AddDays(i).Day);
                            break;
                        case DayOfWeek.Sunday:
                            weekends.Add(date.AddDays(i).Day);
                            break;
                        default:
                            break;
                    }
                }

                // Header cells with non-numeric text, such as the name column, never match a day
                // number, so only day columns can be shaded.
                for (int i = 0; i < xrTableRow6.Cells.Count; i++)
                {
                    if (xrTableRow6.Cells[i].Text.ToString() != "")
                    {
                        for (int j = 0; j < weekends.Count; j++)
                        {
                            if (xrTableRow6.Cells[i].Text.ToString() == weekends[j].ToString())
                            {
                                // The detail cell at the same index is shaded too, which relies on
                                // both rows having the same two leading cells.
                                xrTableRow6.Cells[i].BackColor = Color.Gainsboro;
                                xrTableRow3.Cells[i].BackColor = Color.Gainsboro;
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
