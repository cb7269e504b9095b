/*
 * Before the report prints each day cell numbered 7 to 31, a handler for that cell hands three
 * values to the shared PaintCell helper. The values are the cell itself, the current text of
 * xrTableCellNumberValue, and the day number that matches the cell's suffix. The handlers keep no
 * state of their own. Everything they pass is read from the report's controls at the moment the
 * print event fires. The file also holds the report's Dispose override, which releases the
 * components container before the base report cleans up.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;

namespace time.track
{
    public partial class XtraReportVacationsOverall : XtraReport
    {
        /// <summary>
        /// PrintEventArgs is the System.Drawing.Printing type imported above. The handler ignores
        /// both the sender and the event arguments, and it names its target cell directly instead
        /// of casting the sender.
        /// </summary>
        private void xrTableCellDayValue7_BeforePrint(object sender, PrintEventArgs e)
        {
            // The number cell's Text is read at print time, so PaintCell sees whatever value that
            // cell holds for the row now being printed. For example, this handler always passes 7
            // together with that text, so the day index and the cell always match.
            this.PaintCell(this.xrTableCellDayValue7, this.xrTableCellNumberValue.Text, 7);
        }

        private void xrTableCellDayValue8_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue8, this.xrTableCellNumberValue.Text, 8);
        }

        private void xrTableCellDayValue9_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue9, this.xrTableCellNumberValue.Text, 9);
        }

        private void xrTableCellDayValue10_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue10, this.xrTableCellNumberValue.Text, 10);
        }

        private void xrTableCellDayValue11_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue11, this.xrTableCellNumberValue.Text, 11);
        }

        private void xrTableCellDayValue12_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue12, this.xrTableCellNumberValue.Text, 12);
        }

        private void xrTableCellDayValue13_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue13, this.xrTableCellNumberValue.Text, 13);
        }

        private void xrTableCellDayValue14_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue14, this.xrTableCellNumberValue.Text, 14);
        }

        private void xrTableCellDayValue15_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue15, this.xrTableCellNumberValue.Text, 15);
        }

        private void xrTableCellDayValue16_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue16, this.xrTableCellNumberValue.Text, 16);
        }

        private void xrTableCellDayValue17_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue17, this.xrTableCellNumberValue.Text, 17);
        }

        private void xrTableCellDayValue18_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue18, this.xrTableCellNumberValue.Text, 18);
        }

        private void xrTableCellDayValue19_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue19, this.xrTableCellNumberValue.Text, 19);
        }

        private void xrTableCellDayValue20_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue20, this.xrTableCellNumberValue.Text, 20);
        }

        private void xrTableCellDayValue21_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue21, this.xrTableCellNumberValue.Text, 21);
        }

        private void xrTableCellDayValue22_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue22, this.xrTableCellNumberValue.Text, 22);
        }

        private void xrTableCellDayValue23_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue23, this.xrTableCellNumberValue.Text, 23);
        }

        private void xrTableCellDayValue24_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue24, this.xrTableCellNumberValue.Text, 24);
        }

        private void xrTableCellDayValue25_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue25, this.xrTableCellNumberValue.Text, 25);
        }

        private void xrTableCellDayValue26_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue26, this.xrTableCellNumberValue.Text, 26);
        }

        private void xrTableCellDayValue27_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue27, this.xrTableCellNumberValue.Text, 27);
        }

        private void xrTableCellDayValue28_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue28, this.xrTableCellNumberValue.Text, 28);
        }

        private void xrTableCellDayValue29_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue29, this.xrTableCellNumberValue.Text, 29);
        }

        private void xrTableCellDayValue30_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue30, this.xrTableCellNumberValue.Text, 30);
        }

        /// <summary>
        /// Day 31 is the last handler here. Any new day handler must follow the same pattern: its
        /// own cell, the same number cell, and the matching integer. If the integer is copied
        /// wrongly, PaintCell receives a cell and a day that disagree.
        /// </summary>
        private void xrTableCellDayValue31_BeforePrint(object sender, PrintEventArgs e)
        {
            this.PaintCell(this.xrTableCellDayValue31, this.xrTableCellNumberValue.Text, 31);
        }

        /// <summary>
        /// Dispose runs with disposing true when called through the public Dispose, and with false
        /// when called during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, and only if it
            // exists. When disposing is false, it is left alone because other managed objects may
            // already have been finalized.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base report is always disposed, even when components is null, so the
            // XtraReport's own resources are released in every case.
            base.Dispose(disposing);
        }
    }
}
