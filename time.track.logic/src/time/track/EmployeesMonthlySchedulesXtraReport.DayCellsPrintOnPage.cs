/*
 * Colours each day cell of an employee's monthly schedule row just before it prints, based on the
 * text bound into it. Each of the 31 PrintOnPage handlers passes its own cell and fixed day number
 * to ProccessDay. ProccessDay reads the cell text into the shared textCell field and resets the
 * colours left over from the previous row. The text is then matched in a fixed order:
 * abbreviations in LegendReport, absence codes marked with a leading '!' looked up in
 * DtReasonsDetails, the holiday, vacation and 'A- ' prefixes, and finally weekend dates built from
 * the year and month fields. Parameter colours are HTML colour strings converted with
 * ColorTranslator.FromHtml.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using time.track.logic;

namespace time.track
{
    public partial class EmployeesMonthlySchedulesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Sets the text, background and foreground of one day cell for the current row. The day
        /// argument is combined with the year and month fields only when a weekend check is
        /// reached. The first matching rule wins, so a legend abbreviation on a Saturday gets
        /// legend colours, not weekend colours.
        /// </summary>
        private void ProccessDay(XRTableCell tableCell, int day)
        {
            // The raw text is kept in the textCell field, so the later prefix and abbreviation
            // tests still see the leading '!' after the displayed text is trimmed.
            textCell = tableCell.Text;

            // Cell text that still holds this column name counts as having no value for the day.
            // The cell is blanked and keeps its current colours.
            if (textCell.Contains("gridColumnEmployeeDay"))
            {
                tableCell.Text = "";
                return;
            }

            // Colours of the previous row are reset. A day past the month's end (returned above)
            // keeps its shading from addData, a weekend day its shading from DataSourceRowChanged.
            if (tableCell.BackColor != Color.Gainsboro)
            {
                tableCell.BackColor = Color.White;
            }
            tableCell.ForeColor = Color.Black;

            // Non-empty text is checked against the legend first, so a legend entry takes
            // precedence over every prefix rule below.
            if (textCell != "")
            {
                // Single quotes are doubled so the abbreviation stays a valid DataTable filter
                // literal: O'K becomes abbreviation = 'O''K'.
                DataRow[] data = LegendReport.Select("abbreviation = '" + textCell.Replace("'", "''") + "'");
                if (data.Length != 0)
                {
                    // Every matching row overwrites the colours, so when abbreviations are
                    // duplicated the last row returned by Select decides.
                    for (int i = 0; i < data.Length; ++i)
                    {
                        tableCell.BackColor = ColorTranslator.FromHtml(data[i]["color"].ToString());
                        tableCell.ForeColor = ColorTranslator.FromHtml(data[i]["textColor"].ToString());
                    }
                }
                else
                {
                    if (textCell.StartsWith("!"))
                    {
                        // Only the displayed text loses the marker: for '!X-2' the cell shows
                        // 'X-2', while textCell keeps '!X-2'.
                        tableCell.Text = tableCell.Text.Substring(1);
                        // Any exception from the lookup or from an unparsable colour string is
                        // swallowed. The cell keeps the colours reset above, or only its new
                        // background if the text colour alone failed.
                        try
                        {
                            // The absence abbreviation is the text between the '!' and the first
                            // '-': '!X-2' gives 'X', and '!X' with no dash also gives 'X'.
                            string absence = textCell.Substring(1).Split('-')[0];
                            // Quotes are doubled here for the same reason as in the legend lookup.
                            DataRow[] absenceData = DtReasonsDetails.Select("abbreviation = '" + absence.Replace("'", "''") + "'");
                            if (absenceData.Length != 0)
                            {
                                for (int i = 0; i < absenceData.Length; ++i)
                                {
                                    tableCell.BackColor = ColorTranslator.FromHtml(absenceData[i]["color"].ToString());
                                    tableCell.ForeColor = ColorTranslator.FromHtml(absenceData[i]["textColor"].ToString());
                                }
                            }
                        }
                        catch { }
                        ;
                    }
                    else
                    {
                        // The prefixes include the trailing space, so 'H-x' without the space
                        // falls through to the later checks.
                        if (textCell.StartsWith("H- "))
                        {
                            tableCell.BackColor =
                                ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysBackColor);
                            tableCell.ForeColor =
                                ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysTextColor);
                        }
                        else
                        {
                            // Full-day and half-day vacation codes share the same colours.
                            if (textCell.StartsWith("F- ") || textCell.StartsWith("F1/2- "))
                            {
                                tableCell.BackColor =
                                    ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
                                tableCell.ForeColor =
                                    ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
                            }
                            else
                            {
                                if (textCell.StartsWith("A- "))
                                {
                                    // Only the text colour is set here. The background stays as
                                    // reset above.
                                    tableCell.ForeColor = _logic.Core.GetColorForCell(textCell, false);
                                }
                                else
                                {
                                    // Text that matched none of the rules above only gets weekend
                                    // colours. On weekdays it keeps the white reset.
                                    DateTime currentDate = new DateTime(year, month, day);
                                    if (currentDate.DayOfWeek == DayOfWeek.Saturday || currentDate.DayOfWeek == DayOfWeek.Sunday)
                                    {
                                        tableCell.BackColor =
                                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                        tableCell.ForeColor =
                                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty day is shaded as a weekend when its date falls on Saturday or Sunday.
                // Otherwise it stays white.
                DateTime currentDate = new DateTime(year, month, day);
                if (currentDate.DayOfWeek == DayOfWeek.Saturday || currentDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                    tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                }
            }
        }

        /// <summary>
        /// Each day cell's handler passes its own cell and a fixed day number from 1 through 31, so
        /// cell N is always processed as day N of the month.
        /// </summary>
        private void xrTableCellDayValue1_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue1, 1); }
        private void xrTableCellDayValue2_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue2, 2); }
        private void xrTableCellDayValue3_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue3, 3); }
        private void xrTableCellDayValue4_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue4, 4); }
        private void xrTableCellDayValue5_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue5, 5); }
        private void xrTableCellDayValue6_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue6, 6); }
        private void xrTableCellDayValue7_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue7, 7); }
        private void xrTableCellDayValue8_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue8, 8); }
        private void xrTableCellDayValue9_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue9, 9); }
        private void xrTableCellDayValue10_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue10, 10); }
        private void xrTableCellDayValue11_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue11, 11); }
        private void xrTableCellDayValue12_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue12, 12); }
        private void xrTableCellDayValue13_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue13, 13); }
        private void xrTableCellDayValue14_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue14, 14); }
        private void xrTableCellDayValue15_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue15, 15); }
        private void xrTableCellDayValue16_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue16, 16); }
        private void xrTableCellDayValue17_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue17, 17); }
        private void xrTableCellDayValue18_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue18, 18); }
        private void xrTableCellDayValue19_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue19, 19); }
        private void xrTableCellDayValue20_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue20, 20); }
        private void xrTableCellDayValue21_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue21, 21); }
        private void xrTableCellDayValue22_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue22, 22); }
        private void xrTableCellDayValue23_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue23, 23); }
        private void xrTableCellDayValue24_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue24, 24); }
        private void xrTableCellDayValue25_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue25, 25); }
        private void xrTableCellDayValue26_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue26, 26); }
        private void xrTableCellDayValue27_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue27, 27); }
        private void xrTableCellDayValue28_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue28, 28); }
        private void xrTableCellDayValue29_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue29, 29); }
        private void xrTableCellDayValue30_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue30, 30); }
        private void xrTableCellDayValue31_PrintOnPage(object sender, PrintOnPageEventArgs e) { ProccessDay(xrTableCellDayValue31, 31); }

        /// <summary>
        /// Disposes the designer components container only when managed resources are being
        /// released, then lets the base report release its own.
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
