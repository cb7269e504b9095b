/*
 * Fills a DevExpress report that prints one row per employee across up to 31 day columns for a
 * chosen month, with colour legends for schedules and absence reasons. The constructor builds the
 * designer layout, sets localized captions and can switch the number column to another bound
 * field. addData must run before the report is rendered: it loads the logo, colours and custom
 * header HTML, fills the legends, greys out day columns past the month's end and binds the result
 * table as the data source. The row-changed handler then shades weekend columns, using the year
 * and month fields that addData stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    public partial class EmployeesMonthlySchedulesWithDayOffVacationsXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Supplies the parameters, the database methods and the month-name list that this report
        /// reads while it is being set up.
        /// </summary>
        private readonly logic.Logic _logic;
        /// <summary>
        /// Both are written by addData and read by the row handler to build the first day of the
        /// month. month is 1-based and comes from the position of the chosen name in Months.
        /// </summary>
        private int year, month;
        /// <summary>
        /// Working copy of the schedule table passed to addData, trimmed to rows that have an
        /// abbreviation and then used to fill the schedule legend.
        /// </summary>
        DataTable LegendReport;
        /// <summary>
        /// Working copy of the reasons table passed to addData, used to fill the two rows of the
        /// reasons legend.
        /// </summary>
        DataTable DtReasonsDetails;
        DataTable dtResult;
        string textCell;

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
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRLine xrLine2;
        private XRLabel xrLabel5;
        private XRLine xrLine3;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRRichText xrRichTextCustomText;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTable xrTableLegend;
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
        private XRTableRow xrTableRowReasons1;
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
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableRow xrTableRowReasons2;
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
        private XRTableCell xrTableCell65;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell70;
        private XRTableCell xrTableCell71;
        private XRTable xrTableLegendFHA;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell72;
        private XRTableCell xrTableCell73;

        public EmployeesMonthlySchedulesWithDayOffVacationsXtraReport(logic.Logic logic)
        {
            // InitializeComponent must run first, because InitializeLanguageResource and the check
            // below write to cells that it creates.
            InitializeComponent();
            InitializeLanguageResource();
            this._logic = logic;
            if (this._logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                this.xrTableCell3.Text = "[rhEmployeeNumber]"; // Include a field named "rhEmployeeNumber" in the data source
            }   
        }
        /// <summary>
        /// Replaces the designer captions with localized strings from Resx. It is public and is
        /// also called by the constructor, so calling it again just resets the same captions.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.MonthlyScale;
            xrLabel3.Text = Resx.Year + ":";
            xrLabel6.Text = Resx.Month + ":";
            xrTableCell5.Text = Resx.Subtitle + ":";
            xrTableCell66.Text = Resx.Holiday;
            xrTableCell67.Text = Resx.OnVacation;
            xrTableCell68.Text = Resx.InAbsence;
            xrLabel5.Text = Resx.User + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            xrTableCell2.Text = Resx.Name;
            // The page info takes a format string, so the localized resource supplies the
            // placeholders for the current page and the page count.
            xrPageInfo.Format = Resx.Page0Of1;
        }


        /// <summary>
        /// schedulesDetails feeds the schedule legend, dtReasonsDetails feeds the reasons legend
        /// and result becomes the report's data source. _month must match one of the names in
        /// Parameters.Months, and _year is the calendar year.
        /// </summary>
        public void addData(DataTable schedulesDetails, DataTable result, DataTable dtReasonsDetails, string _month, int _year, bool brandConfig)
        {
            // Any failure while loading the logo is logged here, and setup goes on without an
            // image, so the rest of the report still gets filled.
            try
            {
                // The logo is only replaced when brandConfig is true or the configured logo name
                // differs from the fixed file name tested here. Otherwise the designer image
                // stays.
                if (brandConfig || !this._logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    var companyLogo = logic.Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    // The stored company.jpg picture is tried first, and the configured
                    // CompanyLogo is read only when that conversion returns null.
                    if (companyLogo != null)
                    {
                        this.xrPictureBox1.Image = companyLogo;
                    }
                    else
                    {
                        this.xrPictureBox1.Image = logic.Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeePicture(this._logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }

            }
            catch (Exception e)
            {
                Log.Error("addData: " + e.Message, e);
            }
            // These colour lookups sit outside both try blocks, so an invalid colour string raised
            // by FromHtml reaches the caller. The vacation colours are applied both to the FHA
            // legend cell and to one cell of the second reasons row.
            this.xrTableCell6.BackColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto.HolidaysBackColor);
            this.xrTableCell6.ForeColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto.HolidaysTextColor);
            this.xrTableCell7.BackColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto.VacationsBackColor);
            this.xrTableCell7.ForeColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto.VacationsTextColor);
            this.xrTableCell61.BackColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto.VacationsBackColor);
            this.xrTableCell61.ForeColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto.VacationsTextColor);

            // Turns the configured header text into HTML. Newlines and %br% become line breaks,
            // and each %x% / %x2% pair opens and closes bold, italic or underline. For example,
            // "%b%Note%b2%" renders as bold "Note".
            this.xrRichTextCustomText.Html = this._logic.Parameters.ParametersDto.CustomReportHeaderText.Replace("\n", "<br>")
                                                                                                       .Replace("%br%", "<br>")
                                                                                                       .Replace("%b%", "<b>")
                                                                                                       .Replace("%b2%", "</b>")
                                                                                                       .Replace("%i%", "<i>")
                                                                                                       .Replace("%i2%", "</i>")
                                                                                                       .Replace("%u%", "<u>")
                                                                                                       .Replace("%u2%", "</u>");
            // Keeps the rich text's font family and style but fixes the size at 10.
            this.xrRichTextCustomText.Font = new Font(this.xrRichTextCustomText.Font.FontFamily, 10, this.xrRichTextCustomText.Font.Style);
            try
            {
                this.xrLabelUsername.Text = this._logic.Parameters.UserAutentication.Login;
                this.xrLabelYear.Text = _year.ToString();
                this.xrLabelMonth.Text = _month;
                year = _year;

                // The tables are copied so that deleting the blank-abbreviation rows below does
                // not change the caller's tables.
                LegendReport = schedulesDetails.Copy();
                DtReasonsDetails = dtReasonsDetails.Copy();

                // Finds the month number by comparing _month with each entry of Months. If no name
                // matches, month keeps its previous value, which is 0 on the first call. The
                // DateTime built below then throws, the outer catch logs it, and DataSource is not
                // set.
                for (int u = 0; u < this._logic.Parameters.Months.Count; u++)
                {
                    if (this._logic.Parameters.Months[u].ToString() == _month)
                    {
                        month = u + 1;
                    }
                }
                // Delete removes an added row at once but only marks a loaded one, so the loop runs
                // backwards and the deletions are accepted after it. BeginEdit is called first so
                // the delete happens inside an edit on that row.
                for (int i = LegendReport.Rows.Count - 1; i >= 0; i--)
                {
                    if (LegendReport.Rows[i]["abbreviation"].ToString() == "")
                    {
                        LegendReport.Rows[i].BeginEdit();
                        LegendReport.Rows[i].Delete();
                    }
                }
                // Commits the deletions, so that Rows.Count and the indexes used by the legend
                // loop count only the rows that remain.
                LegendReport.AcceptChanges();
                // a is the cell index of the current legend pair. Each schedule uses two adjacent
                // cells, with the coloured abbreviation at a and the name at a + 1, and the hours
                // row puts "entry - exit" under the name at a + 1.
                int a = 0;
                // At most nine schedules are shown, and any further rows are left out of the
                // legend.
                for (int i = 0; i < LegendReport.Rows.Count && i < 9; i++)
                {
                    // Only a is checked against the cell count, so the row is expected to have an
                    // even number of cells.
                    if (a < this.xrTableRowLegend.Cells.Count)
                    {
                        this.xrTableRowLegend.Cells[a].Text = LegendReport.Rows[i]["abbreviation"].ToString();
                        this.xrTableRowLegend.Cells[a].BackColor = ColorTranslator.FromHtml(LegendReport.Rows[i]["color"].ToString());
                        this.xrTableRowLegend.Cells[a].ForeColor = ColorTranslator.FromHtml(LegendReport.Rows[i]["textColor"].ToString());
                        this.xrTableRowLegend.Cells[a + 1].Text = LegendReport.Rows[i]["name"].ToString();
                        this.xrTableRowHoursLegend.Cells[a + 1].Text = LegendReport.Rows[i]["entry"].ToString() + " - " + LegendReport.Rows[i]["exit"].ToString();
                        a += 2;
                    }
                }
                // a restarts at 0 for the reasons legend, which shows at most 18 reasons as
                // abbreviation and name pairs across two table rows.
                a = 0;
                for (int i = 0; i < DtReasonsDetails.Rows.Count && i < 18; i++)
                {
                    if (a < this.xrTableRowReasons1.Cells.Count)
                    {
                        this.xrTableRowReasons1.Cells[a].Text = DtReasonsDetails.Rows[i]["abbreviation"].ToString();
                        this.xrTableRowReasons1.Cells[a].BackColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[i]["color"].ToString());
                        this.xrTableRowReasons1.Cells[a].ForeColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[i]["textColor"].ToString());
                        this.xrTableRowReasons1.Cells[a + 1].Text = DtReasonsDetails.Rows[i]["name"].ToString();
                        a += 2;
                    }
                    else if (a - 18 < this.xrTableRowReasons2.Cells.Count)
                    {
                        this.xrTableRowReasons2.Cells[a - 18].Text = DtReasonsDetails.Rows[i]["abbreviation"].ToString();
                        this.xrTableRowReasons2.Cells[a - 18].BackColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[i]["color"].ToString());
                        this.xrTableRowReasons2.Cells[a - 18].ForeColor = ColorTranslator.FromHtml(DtReasonsDetails.Rows[i]["textColor"].ToString());
                        this.xrTableRowReasons2.Cells[(a - 18) + 1].Text = DtReasonsDetails.Rows[i]["name"].ToString();
                        a += 2;
                    }

                }

                // The detail row has two leading columns before the day cells, so Cells.Count - 2
                // is the number of day columns. AddMonths(1).AddDays(-1) gives the last day of the
                // month.
                DateTime dateMonth = new DateTime(year, month, 1);
                if (this.xrTableRow3.Cells.Count - 2 > (dateMonth.AddMonths(1).AddDays(-1)).Day)
                {
                    // Colours the surplus day cells from the right end of the row. Example: with
                    // 31 day columns and a 28-day February, i = 3 and j = 1..3 shade the last
                    // three cells, which stand for days 29 to 31.
                    for (int i = (this.xrTableRow3.Cells.Count - 2) - (dateMonth.AddMonths(1).AddDays(-1)).Day, j = 1; j <= i; j++)
                    {
                        this.xrTableRow3.Cells[this.xrTableRow3.Cells.Count - j].BackColor = Color.WhiteSmoke;
                    }
                }
                // Binding happens last, after the legends and colours are set. dtResult keeps a
                // reference to the same table.
                this.DataSource = result;
                dtResult = result;
            }
            catch (Exception e)
            {
                Log.Error("", e);
            }
        }

        /// <summary>
        /// Runs as each data source row becomes current. It builds the list of weekend day numbers
        /// for the stored year and month, then shades every header cell whose text equals one of
        /// those numbers, together with the detail cell at the same index. This relies on header
        /// cell texts being plain day numbers and on both rows sharing column positions.
        /// </summary>
        private void EmployeesWeekSchedulesXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            try
            {
                DataRowView record = ((DataRowView)this.GetCurrentRow());
                // Uses year and month from addData. If addData has not set a valid month, this
                // throws and the catch at the end ignores it.
                DateTime date = new DateTime(year, month, 1);
                List<int> lstWeekendDays = new List<int>();

                // Walks days 1 to the last day of the month. Example: in a month that starts on a
                // Saturday the list begins 1, 2, 8, 9.
                for (int i = 0; date.AddMonths(1).AddDays(-1).Day > i; i++)
                {
                    switch (date.AddDays(i).DayOfWeek)
                    {
                        case DayOfWeek.Saturday:
                        case DayOfWeek.Sunday:
                            lstWeekendDays.Add(date.AddDays(i).Day);
                            break;
                        case DayOfWeek.Monday:
                        case DayOfWeek.Tuesday:
                        case DayOfWeek.Wednesday:
                        case DayOfWeek.Thursday:
                        case DayOfWeek.Friday:
                            break;
                    }
                }


                // Header cells with empty text are skipped, and caption cells such as the name
                // column never match a day number. Day cells beyond the month's end are not in the
                // list, so their WhiteSmoke shading stays.
                for (int x = 0; x < xrTableRow6.Cells.Count; x++)
                {
                    if (xrTableRow6.Cells[x].Text.ToString() != "")
                    {
                        for (int y = 0; y < lstWeekendDays.Count; y++)
                        {
                            if (xrTableRow6.Cells[x].Text.ToString() == lstWeekendDays[y].ToString())
                            {
                                // The colour is set on the band's shared cells, so it stays in
                                // place for every row printed after this one.
                                xrTableRow6.Cells[x].BackColor = Color.Gainsboro;
                                xrTableRow3.Cells[x].BackColor = Color.Gainsboro;
                            }
                        }
                    }
                }
            }
            catch { }
        }

    }
}
