/*
 * Colours each day cell of the monthly schedule table as it is printed on the page. Each of the 31
 * day cells has a PrintOnPage handler that passes the cell and its day number to ProccessDay.
 * ProccessDay reads the cell text into the shared textCell field, resets the colours, then takes
 * colours from the first rule that matches: a LegendReport abbreviation, a "!" reason code looked
 * up in DtReasonsDetails, a holiday, vacation or "A- " prefix, or a weekend date built from the
 * year and month fields. Those fields and both tables must be filled before the report prints.
 */
namespace time.track
{
    using System;
    using System.Data;
    using System.Drawing;
    using logic;
    using DevExpress.XtraReports.UI;

    public partial class EmployeesMonthlySchedulesWithDayOffVacationsXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Colours one day cell from its printed text. The cell's Text is the only input, and it is
        /// changed in two cases: placeholder text is cleared and a leading "!" is stripped.
        /// </summary>
        private void ProccessDay(XRTableCell tableCell, int day)
        {
            // textCell is a class field rather than a local, so every call overwrites it with the
            // text of the cell now printing.
            textCell = tableCell.Text;
            bool X = textCell.Contains("gridColumnEmployeeDay");

            // Text still holding the placeholder name is blanked. The method returns before the
            // colour reset, so that cell keeps whatever colours it already had.
            if (X)
            {
                tableCell.Text = "";
                return;
            }

            // Colours of the previous row are reset. A day past the month's end (returned above)
            // keeps its shading from addData, a weekend day its shading from DataSourceRowChanged.
            if (tableCell.BackColor != Color.Gainsboro)
            {
                // Gainsboro is the only back colour that survives the reset. Every other back
                // colour and every text colour start again from white on black for each cell.
                tableCell.BackColor = Color.White;
            }
            tableCell.ForeColor = Color.Black;

            if (textCell != "")
            {
                // Single quotes are doubled so the abbreviation is read as a literal in the
                // DataTable filter. For example, O'K becomes abbreviation = 'O''K'. Because the
                // legend is checked first, a legend abbreviation that also starts with "!" or "H-
                // " takes the legend colours.
                DataRow[] result = LegendReport.Select("abbreviation = '" + textCell.Replace("'", "''") + "'");
                if (result.Length > 0)
                {
                    // When several legend rows share the abbreviation, each row overwrites the
                    // colours in turn, so the last row decides.
                    for (int i = 0; i < result.Length; i++)
                    {
                        tableCell.BackColor = ColorTranslator.FromHtml(result[i]["color"].ToString());
                        tableCell.ForeColor = ColorTranslator.FromHtml(result[i]["textColor"].ToString());
                    }
                }
                else if (textCell.StartsWith("!"))
                {
                    // Only the printed text loses the "!" marker; textCell keeps it. For example,
                    // "!AB-3" prints as "AB-3".
                    tableCell.Text = tableCell.Text.Substring(1);
                    try
                    {
                        // The reason abbreviation is the text between the "!" and the first '-'.
                        // "!AB-3" gives "AB". With no '-' at all, "!AB" also gives "AB".
                        string abbtevationReson = textCell.Substring(1).Split('-')[0];
                        // Any failure here, such as a colour string that ColorTranslator cannot
                        // parse, is swallowed, leaving the cell with its text trimmed but the
                        // colours reset above.
                        DataRow[] result1 = DtReasonsDetails.Select("abbreviation = '" + abbtevationReson.Replace("'", "''") + "'");
                        // When no reason row matches, the cell keeps the white-on-black reset with
                        // the trimmed text.
                        if (result1.Length > 0)
                        {
                            for (int i = 0; i < result1.Length; i++)
                            {
                                tableCell.BackColor = ColorTranslator.FromHtml(result1[i]["color"].ToString());
                                tableCell.ForeColor = ColorTranslator.FromHtml(result1[i]["textColor"].ToString());
                            }

                        }
                    }
                    catch
                    {

                    }
                }
                else if (textCell.StartsWith("H- "))
                {
                    // Holiday colours come from the HTML colour strings held in the parameters. An
                    // unparsable string throws here, because this branch has no catch.
                    tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysBackColor);
                    tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysTextColor);
                }
                else if (textCell.StartsWith("F- ") || textCell.StartsWith("F1/2- "))
                {
                    // Both prefixes share the vacation colours. The trailing space is part of each
                    // prefix, so "F-3" without a space does not match here and goes on to the
                    // weekend check.
                    tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
                    tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
                }
                else if (textCell.StartsWith("A- "))
                {
                    // Only the text colour is computed here; the back colour stays as reset above.
                    tableCell.ForeColor = _logic.Core.GetColorForCell(textCell, false);
                }
                else
                {
                    // Text that matched no rule still gets weekend shading. The DateTime
                    // constructor throws ArgumentOutOfRangeException when day does not exist in
                    // year/month, for example day 30 with month 2.
                    DateTime date = new DateTime(year, month, day);
                    // Only Saturday and Sunday count as the weekend. Other days keep the reset
                    // colours.
                    if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                    {
                        tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                    }
                }
            }
            else
            {
                // An empty cell gets the same weekend check as unmatched text, with the same
                // requirement that the day exists in the month.
                DateTime date = new DateTime(year, month, day);
                if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                {
                    tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                    tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                }
            }
        }

        private void xrTableCellDayValue1_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            // Each handler passes its own cell and a fixed day number, so the Nth day cell always
            // stands for day N of the month.
            ProccessDay(xrTableCellDayValue1, 1);
        }

        private void xrTableCellDayValue2_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue2, 2);
        }

        private void xrTableCellDayValue3_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue3, 3);
        }

        private void xrTableCellDayValue4_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue4, 4);
        }

        private void xrTableCellDayValue5_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue5, 5);
        }

        private void xrTableCellDayValue6_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue6, 6);
        }

        private void xrTableCellDayValue7_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue7, 7);
        }

        private void xrTableCellDayValue8_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue8, 8);
        }

        private void xrTableCellDayValue9_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue9, 9);
        }

        private void xrTableCellDayValue10_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue10, 10);
        }

        private void xrTableCellDayValue11_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue11, 11);
        }

        private void xrTableCellDayValue12_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue12, 12);
        }

        private void xrTableCellDayValue13_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue13, 13);
        }

        private void xrTableCellDayValue14_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue14, 14);
        }

        private void xrTableCellDayValue15_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue15, 15);
        }

        private void xrTableCellDayValue16_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue16, 16);
        }

        private void xrTableCellDayValue17_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue17, 17);
        }

        private void xrTableCellDayValue18_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue18, 18);
        }

        private void xrTableCellDayValue19_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue19, 19);
        }

        private void xrTableCellDayValue20_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue20, 20);
        }

        private void xrTableCellDayValue21_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue21, 21);
        }

        private void xrTableCellDayValue22_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue22, 22);
        }

        private void xrTableCellDayValue23_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue23, 23);
        }

        private void xrTableCellDayValue24_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue24, 24);
        }

        private void xrTableCellDayValue25_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue25, 25);
        }

        private void xrTableCellDayValue26_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue26, 26);
        }

        private void xrTableCellDayValue27_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue27, 27);
        }

        private void xrTableCellDayValue28_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue28, 28);
        }

        private void xrTableCellDayValue29_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue29, 29);
        }

        private void xrTableCellDayValue30_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue30, 30);
        }

        private void xrTableCellDayValue31_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            ProccessDay(xrTableCellDayValue31, 31);
        }

        private void xrTableCell20_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            // This cell is forced to white on black every time it prints, so no colour set on it
            // earlier reaches the page.
            xrTableCell20.BackColor = Color.White;
            xrTableCell20.ForeColor = Color.Black;
        }

        private void xrTableCell21_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            // This cell is likewise reset to white on black on every print, independent of the day
            // cells.
            xrTableCell21.BackColor = Color.White;
            xrTableCell21.ForeColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, when disposing is
            // true. Base disposal always runs, whichever way the method is called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
