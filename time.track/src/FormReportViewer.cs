using DevExpress.XtraReports.UI;

namespace time.track
{
    /// <summary>
    /// The window the report screens show a generated report in (its pages, to print or export).
    /// </summary>
    public class FormReportViewer : DevExpress.XtraPrinting.Preview.PreviewForm
    {
        /// <summary>
        /// Generates the report's pages and shows them; call before Show.
        /// </summary>
        public void Initialize(XtraReport report)
        {
            report.CreateDocument();
            Document = report.PrintingSystem.Document;
            Text = string.IsNullOrEmpty(report.DisplayName) ? report.Name : report.DisplayName;
        }
    }
}
