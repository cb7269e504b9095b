using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace time.track
{
    /// <summary>
    /// The window a report screen edits its report's layout in: a design panel (its first
    /// control) showing only the bands asked for. One window at a time, owned by the main form.
    /// </summary>
    public class XtraEditableForm : XRDesignFormBase
    {
        [Flags]
        public enum showBands
        {
            None = 0,
            TopMarginBand = 1,
            ReportHeaderBand = 2,
            PageHeaderBand = 4,
            GroupHeaderBand = 8,
            DetailBand = 16,
            GroupFooterBand = 32,
            ReportFooterBand = 64,
            PageFooterBand = 128,
            BottomMarginBand = 256
        }

        static XtraEditableForm instance;

        public static XtraEditableForm getOrCreateInstance(FormMain main, XtraReport report, showBands bands)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new XtraEditableForm();
                instance.Owner = main;
            }
            foreach (Band band in report.Bands)
            {
                showBands kind;
                band.Visible = !Enum.TryParse(band.GetType().Name, out kind) || (bands & kind) != 0;
            }
            instance.OpenReport(report);
            instance.Show();
            return instance;
        }
    }
}
