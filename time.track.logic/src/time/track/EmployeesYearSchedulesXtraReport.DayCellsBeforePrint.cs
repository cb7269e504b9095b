/*
 * Prepares a report's day grid for printing by reacting to the print events of individual table
 * cells. Each day-value handler runs just before its cell is rendered. It finds the cell at the
 * same position in xrTableRowValuesDown, and when that cell's text is a single backslash, it
 * blanks the day value and shades the cell light gray. The only link between a day cell and its
 * partner is the shared position index, so the two rows must keep the same column layout. A
 * page-time handler replaces a numeric month in xrTableCellMonth with the matching entry of
 * months, and Dispose releases the designer component container.
 */
namespace time.track {
    using System;
    using System.Drawing;
    using DevExpress.XtraReports.UI;

    public partial class EmployeesYearSchedulesXtraReport : XtraReport {  
        /// <summary>
        /// Runs each time this cell is about to be rendered. The shading decision comes from the
        /// partner cell in xrTableRowValuesDown, not from this cell's own text.
        /// </summary>
        private void xrTableCellDayValue32_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Index is the cell's position within its own row's Cells collection. If this cell
            // sits at position 31, the check below reads xrTableRowValuesDown.Cells[31], so that
            // row needs a cell at the same position.
            int index = xrTableCellDayValue32.Index;
            // The C# literal here is a one-character string holding a backslash. The == comparison
            // is ordinal and exact, so padded text such as " \ " does not match and leaves the
            // cell untouched.
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                // Clearing the text hides whatever value was bound to this cell for the current
                // print pass.
                xrTableCellDayValue32.Text = "";
                // RGB 227,227,227 is a light gray, and every handler in this file uses the same
                // value, so marked days look alike across the grid.
                xrTableCellDayValue32.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Applies the backslash rule from day 32 to xrTableCellDayValue31. If this handler is
        /// detached from the cell's BeforePrint event, the cell keeps its bound value and
        /// background.
        /// </summary>
        private void xrTableCellDayValue31_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The position is read from the cell at print time, so moving the cell within its row
            // changes which partner cell is checked.
            int index = xrTableCellDayValue31.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue31.Text = "";
                xrTableCellDayValue31.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 30: the partner at the same index decides whether this cell is blanked
        /// and grayed.
        /// </summary>
        private void xrTableCellDayValue30_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue30.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue30.Text = "";
                xrTableCellDayValue30.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 29. When the partner text is anything other than a lone backslash,
        /// nothing is changed here.
        /// </summary>
        private void xrTableCellDayValue29_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue29.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue29.Text = "";
                xrTableCellDayValue29.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 28, matched purely by cell position rather than by name.
        /// </summary>
        private void xrTableCellDayValue28_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue28.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue28.Text = "";
                xrTableCellDayValue28.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 27. Its partner is whichever cell of xrTableRowValuesDown shares this
        /// cell's Index.
        /// </summary>
        private void xrTableCellDayValue27_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue27.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue27.Text = "";
                xrTableCellDayValue27.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 26. An empty partner text does not match, so the day value prints
        /// normally.
        /// </summary>
        private void xrTableCellDayValue26_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue26.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue26.Text = "";
                xrTableCellDayValue26.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 25, blanking the text and applying the shared gray.
        /// </summary>
        private void xrTableCellDayValue25_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue25.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue25.Text = "";
                xrTableCellDayValue25.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 24. Only the exact single-backslash partner text triggers the change.
        /// </summary>
        private void xrTableCellDayValue24_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue24.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue24.Text = "";
                xrTableCellDayValue24.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 23, keyed on this cell's Index in its row.
        /// </summary>
        private void xrTableCellDayValue23_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue23.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue23.Text = "";
                xrTableCellDayValue23.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 22. Text and background are both set, so a marked day shows no value.
        /// </summary>
        private void xrTableCellDayValue22_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue22.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue22.Text = "";
                xrTableCellDayValue22.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 21.
        /// </summary>
        private void xrTableCellDayValue21_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue21.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue21.Text = "";
                xrTableCellDayValue21.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 20. The lookup depends on xrTableRowValuesDown holding at least as
        /// many cells as this row.
        /// </summary>
        private void xrTableCellDayValue20_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue20.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue20.Text = "";
                xrTableCellDayValue20.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 19.
        /// </summary>
        private void xrTableCellDayValue19_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue19.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue19.Text = "";
                xrTableCellDayValue19.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 18, using the partner cell at this cell's position.
        /// </summary>
        private void xrTableCellDayValue18_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue18.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue18.Text = "";
                xrTableCellDayValue18.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 17.
        /// </summary>
        private void xrTableCellDayValue17_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue17.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue17.Text = "";
                xrTableCellDayValue17.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 16. Non-matching partners leave text and color as bound.
        /// </summary>
        private void xrTableCellDayValue16_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue16.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue16.Text = "";
                xrTableCellDayValue16.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 15.
        /// </summary>
        private void xrTableCellDayValue15_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue15.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue15.Text = "";
                xrTableCellDayValue15.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 14, with the shared light gray.
        /// </summary>
        private void xrTableCellDayValue14_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue14.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue14.Text = "";
                xrTableCellDayValue14.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 13.
        /// </summary>
        private void xrTableCellDayValue13_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue13.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue13.Text = "";
                xrTableCellDayValue13.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 12, matched by Index.
        /// </summary>
        private void xrTableCellDayValue12_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue12.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue12.Text = "";
                xrTableCellDayValue12.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 11.
        /// </summary>
        private void xrTableCellDayValue11_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue11.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue11.Text = "";
                xrTableCellDayValue11.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 10. An exact lone backslash in the partner blanks this cell.
        /// </summary>
        private void xrTableCellDayValue10_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue10.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue10.Text = "";
                xrTableCellDayValue10.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 9.
        /// </summary>
        private void xrTableCellDayValue9_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue9.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue9.Text = "";
                xrTableCellDayValue9.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 8.
        /// </summary>
        private void xrTableCellDayValue8_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue8.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue8.Text = "";
                xrTableCellDayValue8.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 7, keyed on position in the row.
        /// </summary>
        private void xrTableCellDayValue7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue7.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue7.Text = "";
                xrTableCellDayValue7.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 6.
        /// </summary>
        private void xrTableCellDayValue6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue6.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue6.Text = "";
                xrTableCellDayValue6.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 5.
        /// </summary>
        private void xrTableCellDayValue5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue5.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue5.Text = "";
                xrTableCellDayValue5.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 4.
        /// </summary>
        private void xrTableCellDayValue4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue4.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue4.Text = "";
                xrTableCellDayValue4.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same rule for day 3.
        /// </summary>
        private void xrTableCellDayValue3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue3.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue3.Text = "";
                xrTableCellDayValue3.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same backslash rule for day 2, but this handler also has a branch for the non-matching
        /// case.
        /// </summary>
        private void xrTableCellDayValue2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue2.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue2.Text = "";
                xrTableCellDayValue2.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
            else
            {
                // Only this handler sets a fore color. When the partner is not a backslash, day
                // 2's text is forced to black, while the gray branch leaves the fore color as it
                // was.
                xrTableCellDayValue2.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Same rule for day 1, the first day cell. It has no else branch, so its fore color is
        /// never set here.
        /// </summary>
        private void xrTableCellDayValue1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            int index = xrTableCellDayValue1.Index;
            if (xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                xrTableCellDayValue1.Text = "";
                xrTableCellDayValue1.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// PrintOnPage fires once the control is placed on a page. Whatever control raised the
        /// event, the text it rewrites belongs to xrTableCellMonth.
        /// </summary>
        private void xrTableCell39_PrintOnPage(object sender, PrintOnPageEventArgs e) {
            // The catch is empty, so any failure leaves the month text unchanged. This covers text
            // that is not a number, including text that has already been replaced by a non-numeric
            // entry.
            try {
                // Month numbers are one-based and months is indexed from zero. For example, text
                // "3" becomes 3 - 1 = 2, and the cell then shows months[2].ToString(). A value of
                // "0" or one past the end of months throws and is swallowed.
                xrTableCellMonth.Text = months[Convert.ToInt16(xrTableCellMonth.Text) - 1].ToString();
            } catch { 
            }
        }
        /// <summary>
        /// This is the standard designer disposal pattern for the report and the controls held in
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit Dispose call (disposing true) and only
            // when the designer created a container.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // The base call always runs, so XtraReport releases its own resources even when
            // components is null.
            base.Dispose(disposing);
        }
    }
}
