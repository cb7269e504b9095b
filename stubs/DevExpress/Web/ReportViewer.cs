// Stand-in for the DevExpress ASP.NET report viewers (ReportViewer, ASPxWebDocumentViewer): shows in the page the document that the report itself computes (its HTML, CSV or PDF export).
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web.UI;

namespace DevExpress.XtraReports.Web
{
    public class CacheReportDocumentEventArgs : EventArgs
    {
        private readonly byte[] document;

        internal CacheReportDocumentEventArgs(byte[] document)
        {
            this.document = document;
        }

        /// <summary>The shown document, to keep (the pages keep it in the session).</summary>
        public MemoryStream SaveDocumentToMemoryStream()
        {
            // The stream holds the shown markup as read-only UTF-8 bytes, whereas the library
            // saves the report's prepared document here.
            return new MemoryStream(document, false);
        }
    }

    public delegate void CacheReportDocumentEventHandler(object sender, CacheReportDocumentEventArgs e);

    public class RestoreReportDocumentFromCacheEventArgs : EventArgs
    {
        internal byte[] Document;

        public void RestoreDocumentFromStream(Stream stream)
        {
            var ms = new MemoryStream();
            if (stream.CanSeek)
                stream.Position = 0;
            stream.CopyTo(ms);
            Document = ms.ToArray();
        }
    }

    public delegate void RestoreReportDocumentFromCacheEventHandler(object sender, RestoreReportDocumentFromCacheEventArgs e);

    /// <summary>
    /// Shows its Report: the report is asked for its HTML export, else its CSV export (shown as a
    /// table), else its PDF export (shown embedded). With no report the page may restore a kept
    /// document (RestoreReportDocumentFromCache); a shown document is offered to CacheReportDocument.
    /// </summary>
    public class ReportViewer : DevExpress.Web.ASPxWebControl
    {
        private static readonly object EventCacheReportDocument = new object();
        private static readonly object EventRestoreReportDocumentFromCache = new object();

        /// <summary>The report (an XtraReport) to show.</summary>
        public object Report { get; set; }

        public event CacheReportDocumentEventHandler CacheReportDocument
        {
            add { Events.AddHandler(EventCacheReportDocument, value); }
            remove { Events.RemoveHandler(EventCacheReportDocument, value); }
        }

        public event RestoreReportDocumentFromCacheEventHandler RestoreReportDocumentFromCache
        {
            add { Events.AddHandler(EventRestoreReportDocumentFromCache, value); }
            remove { Events.RemoveHandler(EventRestoreReportDocumentFromCache, value); }
        }

        private static bool Export(object report, string method, Stream into)
        {
            MethodInfo m = report.GetType().GetMethod(method, new[] { typeof(Stream) });
            if (m == null)
                return false;
            m.Invoke(report, new object[] { into });
            return true;
        }

        /// <summary>The report's document as HTML.</summary>
        internal static string DocumentHtml(object report)
        {
            var ms = new MemoryStream();
            if (Export(report, "ExportToHtml", ms))
            {
                string html = Encoding.UTF8.GetString(ms.ToArray());
                int body = html.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
                int end = html.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
                if (body >= 0 && end > body)
                    html = html.Substring(html.IndexOf('>', body) + 1, end - html.IndexOf('>', body) - 1);
                return html;
            }
            ms = new MemoryStream();
            if (Export(report, "ExportToCsv", ms))
                return CsvToTable(Encoding.UTF8.GetString(ms.ToArray()));
            ms = new MemoryStream();
            if (Export(report, "ExportToPdf", ms))
                return "<iframe style=\"width:100%;height:800px\" src=\"data:application/pdf;base64," + Convert.ToBase64String(ms.ToArray()) + "\"></iframe>";
            throw new InvalidOperationException("The report " + report.GetType().FullName + " has no HTML, CSV or PDF export.");
        }

        private static string CsvToTable(string csv)
        {
            var sb = new StringBuilder("<table border=\"1\" style=\"border-collapse:collapse\">");
            foreach (string line in csv.TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                sb.Append("<tr>");
                foreach (string field in SplitCsv(line))
                    sb.Append("<td>").Append(System.Web.HttpUtility.HtmlEncode(field)).Append("</td>");
                sb.Append("</tr>");
            }
            return sb.Append("</table>").ToString();
        }

        private static System.Collections.Generic.IEnumerable<string> SplitCsv(string line)
        {
            char sep = line.IndexOf(';') >= 0 && line.IndexOf(',') < 0 ? ';' : ',';
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                    else quoted = !quoted;
                }
                else if (c == sep && !quoted)
                {
                    yield return field.ToString();
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            yield return field.ToString();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string html = null;
            if (Report != null)
            {
                // The markup comes from whichever of the report's ExportToHtml, ExportToCsv or
                // ExportToPdf methods reflection finds, and no toolbar or paging is added; the
                // library's viewer renders the report's pages itself.
                html = DocumentHtml(Report);
                (Events[EventCacheReportDocument] as CacheReportDocumentEventHandler)?.Invoke(this, new CacheReportDocumentEventArgs(Encoding.UTF8.GetBytes(html)));
            }
            else
            {
                var e = new RestoreReportDocumentFromCacheEventArgs();
                (Events[EventRestoreReportDocumentFromCache] as RestoreReportDocumentFromCacheEventHandler)?.Invoke(this, e);
                if (e.Document != null)
                    html = Encoding.UTF8.GetString(e.Document);
            }
            if (html != null)
                writer.Write(html);
        }
    }

    /// <summary>The document viewer: shows the report that OpenReport gives it.</summary>
    public class ASPxWebDocumentViewer : ReportViewer
    {
        public void OpenReport(object report)
        {
            // OpenReport only stores the report for the next render, whereas the library's
            // document viewer builds and pages the document on the client through its own
            // requests.
            Report = report;
        }
    }
}
