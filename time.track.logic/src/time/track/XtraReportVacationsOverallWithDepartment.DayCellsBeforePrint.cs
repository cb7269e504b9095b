/*
 * Gives each day cell from 6 to 31 of the vacations report a handler that runs just before that
 * cell prints. Each handler hands its own cell to PaintCell, together with the current text of
 * xrTableCellNumberValue and the day number written into that handler. Every handler reads the
 * same number cell, so all day cells printed for one row get the same text and differ only in the
 * day index. The partial class also releases its designer component container when the report is
 * disposed.
 */
namespace time.track {
    using System.Drawing.Printing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    
    public partial class XtraReportVacationsOverallWithDepartment : DevExpress.XtraReports.UI.XtraReport {
        
        /// <summary>
        /// DevExpress raises BeforePrint for a control each time it is about to be rendered, so in
        /// a repeating band this runs once per printed row.
        /// </summary>
        private void xrTableCellDayValue6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            // The cast to XRControl reads Text through the base control type; the value is
            // whatever the number cell holds when this cell prints. The literal 6 must match the
            // cell's position, because it is the only thing telling PaintCell which day it is
            // painting.
            PaintCell(this.xrTableCellDayValue6, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 6);
        }
        
        /// <summary>
        /// Same pattern as the day 6 handler, with the index changed. Copying a handler without
        /// updating both the cell reference and the integer would paint one cell with another day's
        /// index.
        /// </summary>
        private void xrTableCellDayValue7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue7, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 7);
        }
        
        private void xrTableCellDayValue8_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue8, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 8);
        }
        
        private void xrTableCellDayValue9_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue9, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 9);
        }
        
        private void xrTableCellDayValue10_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue10, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 10);
        }
        
        private void xrTableCellDayValue11_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue11, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 11);
        }
        
        private void xrTableCellDayValue12_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue12, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 12);
        }
        
        private void xrTableCellDayValue13_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue13, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 13);
        }
        
        private void xrTableCellDayValue14_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue14, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 14);
        }
        
        private void xrTableCellDayValue15_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            // As a worked case, if the number cell reads "42" when this cell prints, the call
            // becomes PaintCell(xrTableCellDayValue15, "42", 15).
            PaintCell(this.xrTableCellDayValue15, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 15);
        }
        
        private void xrTableCellDayValue16_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue16, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 16);
        }
        
        private void xrTableCellDayValue17_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue17, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 17);
        }
        
        private void xrTableCellDayValue18_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue18, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 18);
        }
        
        private void xrTableCellDayValue19_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue19, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 19);
        }
        
        private void xrTableCellDayValue20_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue20, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 20);
        }
        
        private void xrTableCellDayValue21_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue21, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 21);
        }
        
        private void xrTableCellDayValue22_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue22, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 22);
        }
        
        private void xrTableCellDayValue23_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue23, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 23);
        }
        
        /// <summary>
        /// The cell field and the day argument have to change together; here both are 24.
        /// </summary>
        private void xrTableCellDayValue24_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue24, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 24);
        }
        
        private void xrTableCellDayValue25_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue25, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 25);
        }
        
        private void xrTableCellDayValue26_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue26, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 26);
        }
        
        private void xrTableCellDayValue27_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue27, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 27);
        }
        
        /// <summary>
        /// Days 28 to 31 get handlers like the rest. What happens for a day past the end of a
        /// shorter month is left entirely to PaintCell, since these handlers pass the index on
        /// unchanged.
        /// </summary>
        private void xrTableCellDayValue28_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue28, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 28);
        }
        
        private void xrTableCellDayValue29_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue29, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 29);
        }
        
        private void xrTableCellDayValue30_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            PaintCell(this.xrTableCellDayValue30, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 30);
        }
        
        /// <summary>
        /// Highest day index handled here, so the handlers stop at 31.
        /// </summary>
        private void xrTableCellDayValue31_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            // Like the others, this passes text rather than a parsed number; any conversion or
            // handling of empty text happens inside PaintCell.
            PaintCell(this.xrTableCellDayValue31, ((DevExpress.XtraReports.UI.XRControl)(this.xrTableCellNumberValue)).Text, 31);
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only when disposing is true, meaning Dispose was
            // called directly rather than from a finalizer. The null check covers a report whose
            // designer never created the components container.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base report's resources must be released whether or not components existed, so
            // this call sits outside the if.
            base.Dispose(disposing);
        }
    }
}
