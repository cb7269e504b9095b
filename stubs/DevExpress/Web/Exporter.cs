// Stand-in for the DevExpress ASP.NET grid exporter (ASPxGridViewExporter): writes the grid's rows and visible columns to a PDF, XLSX or CSV file in the response.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;

namespace DevExpress.Web
{
    #region Export settings and arguments

    public class ExportFont
    {
        public string Name { get; set; } = "Arial";
        public float Size { get; set; } = 10f;
        public bool Bold { get; set; }
    }

    /// <summary>The texts printed at the top or bottom of every PDF page.</summary>
    public class PageHeaderFooter
    {
        public string Left { get; set; }
        public string Center { get; set; }
        public string Right { get; set; }
        public ExportFont Font { get; } = new ExportFont();
    }

    /// <summary>How one exported cell looks; the page's RenderBrick handler sets it.</summary>
    public class ExportBrickStyle
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public System.Drawing.Font Font { get; set; }
    }

    public class ASPxGridViewExportRenderingEventArgs : EventArgs
    {
        internal ASPxGridViewExportRenderingEventArgs(GridViewColumn column, GridViewRowType rowType, int visibleIndex, object value, string text)
        {
            Column = column;
            RowType = rowType;
            VisibleIndex = visibleIndex;
            Value = value;
            Text = text;
            BrickStyle = new ExportBrickStyle();
        }

        public GridViewColumn Column { get; private set; }
        public GridViewRowType RowType { get; private set; }
        public int VisibleIndex { get; private set; }
        public object Value { get; set; }
        public string Text { get; set; }
        public ExportBrickStyle BrickStyle { get; private set; }
    }

    public delegate void ASPxGridViewExportRenderingEventHandler(object sender, ASPxGridViewExportRenderingEventArgs e);

    #endregion

    /// <summary>
    /// Exports the grid named by GridViewID: a header row of the visible columns' captions, then
    /// every row (all pages) as the grid shows it.
    /// </summary>
    public class ASPxGridViewExporter : WebControl
    {
        private static readonly object EventRenderBrick = new object();
        private ASPxGridView grid;
        private string gridViewID;

        public string GridViewID
        {
            get { return gridViewID; }
            set
            {
                gridViewID = value;
                grid = null;
            }
        }
        public string FileName { get; set; }
        public int MaxColumnWidth { get; set; }
        public bool Landscape { get; set; }
        public PageHeaderFooter PageHeader { get; } = new PageHeaderFooter();
        public PageHeaderFooter PageFooter { get; } = new PageHeaderFooter();

        public event ASPxGridViewExportRenderingEventHandler RenderBrick
        {
            add { Events.AddHandler(EventRenderBrick, value); }
            remove { Events.RemoveHandler(EventRenderBrick, value); }
        }

        public ASPxGridView GridView
        {
            get
            {
                // The grid is looked for in this control's naming container, then in each one above it.
                for (Control nc = NamingContainer; grid == null && nc != null && !string.IsNullOrEmpty(GridViewID); nc = nc.NamingContainer)
                    grid = nc.FindControl(GridViewID) as ASPxGridView;
                return grid;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Nothing to show: the exporter only writes files.
        }

        #region Cells

        private class Cell
        {
            public string Text;
            public object Value;
            public ExportBrickStyle Style;
        }

        /// <summary>The exported table: header first, each cell styled by RenderBrick.</summary>
        private List<Cell[]> BuildCells(out List<GridViewColumn> cols)
        {
            var g = GridView;
            if (g == null)
                throw new InvalidOperationException("The exporter's GridViewID names no grid.");
            cols = g.VisibleColumns.Where(c => !(c is GridViewCommandColumn)).ToList();
            var handler = Events[EventRenderBrick] as ASPxGridViewExportRenderingEventHandler;
            var result = new List<Cell[]>();
            var header = new Cell[cols.Count];
            for (int c = 0; c < cols.Count; c++)
            {
                var e = new ASPxGridViewExportRenderingEventArgs(cols[c], GridViewRowType.Header, -1, null, cols[c].HeaderText);
                e.BrickStyle.Font = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
                handler?.Invoke(this, e);
                header[c] = new Cell { Text = e.Text, Value = e.Text, Style = e.BrickStyle };
            }
            result.Add(header);
            for (int r = 0; r < g.VisibleRowCount; r++)
            {
                var row = new Cell[cols.Count];
                for (int c = 0; c < cols.Count; c++)
                {
                    var dc = cols[c] as GridViewDataColumn;
                    object value = dc == null ? null : g.GetRowValues(r, dc.FieldName);
                    string text = dc == null ? "" : g.CellText(dc, r);
                    var e = new ASPxGridViewExportRenderingEventArgs(cols[c], GridViewRowType.Data, r, value, text);
                    e.BrickStyle.Font = new System.Drawing.Font("Arial", 8);
                    handler?.Invoke(this, e);
                    row[c] = new Cell { Text = e.Text ?? "", Value = e.Value, Style = e.BrickStyle };
                }
                result.Add(row);
            }
            return result;
        }

        #endregion

        #region Response

        private void WriteToResponse(string fileName, string extension, string contentType, byte[] data, bool saveAsFile)
        {
            HttpResponse response = Page != null ? Page.Response : HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            response.AddHeader("Content-Disposition", (saveAsFile ? "attachment" : "inline") + "; filename=" + HttpUtility.UrlPathEncode(fileName + "." + extension));
            response.AddHeader("Content-Length", data.Length.ToString());
            response.BinaryWrite(data);
            // Mono does not always raise End's abort again after the page's catch, and the page then renders on: the file
            // is sent now (with its length, so Mono sends it unchunked) and what is written after it is dropped.
            response.Flush();
            response.SuppressContent = true;
            response.End();
        }

        public void WritePdfToResponse()
        {
            WritePdfToResponse(FileName ?? GridViewID ?? "export");
        }

        public void WritePdfToResponse(string fileName)
        {
            WritePdfToResponse(fileName, true);
        }

        public void WritePdfToResponse(string fileName, bool saveAsFile)
        {
            var ms = new MemoryStream();
            WritePdf(ms);
            WriteToResponse(fileName, "pdf", "application/pdf", ms.ToArray(), saveAsFile);
        }

        /// <summary>Writes the workbook (the Office Open XML form) into the response.</summary>
        public void WriteXlsToResponse(string fileName)
        {
            // In this stub this writes the Office Open XML workbook (.xlsx). The real
            // WriteXlsToResponse writes the older binary .xls format.
            WriteXlsxToResponse(fileName);
        }

        public void WriteXlsxToResponse(string fileName)
        {
            var ms = new MemoryStream();
            WriteXlsx(ms);
            WriteToResponse(fileName, "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ms.ToArray(), true);
        }

        public void WriteCsvToResponse(string fileName)
        {
            var ms = new MemoryStream();
            WriteCsv(ms);
            WriteToResponse(fileName, "csv", "text/csv", ms.ToArray(), true);
        }

        #endregion

        #region Writers

        public void WriteXlsx(Stream stream)
        {
            List<GridViewColumn> cols;
            var cells = BuildCells(out cols);
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                for (int r = 0; r < cells.Count; r++)
                    for (int c = 0; c < cells[r].Length; c++)
                    {
                        Cell cell = cells[r][c];
                        IXLCell x = ws.Cell(r + 1, c + 1);
                        object v = cell.Value;
                        bool plain = r > 0 && v != null && v != DBNull.Value && cell.Text == Convert.ToString(v, CultureInfo.CurrentCulture);
                        if (plain && (v is int || v is long || v is short || v is decimal || v is double || v is float))
                            x.Value = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        else if (r > 0 && v is DateTime d && cell.Text.Length > 0)
                        {
                            x.Value = d;
                            x.Style.DateFormat.Format = d.TimeOfDay == TimeSpan.Zero ? "dd-mm-yyyy" : "dd-mm-yyyy hh:mm";
                        }
                        else
                            x.SetValue(cell.Text);
                        if (cell.Style.BackColor != Color.White && cell.Style.BackColor != Color.Empty)
                            x.Style.Fill.BackgroundColor = XLColor.FromColor(cell.Style.BackColor);
                        if (cell.Style.ForeColor != Color.Black && cell.Style.ForeColor != Color.Empty)
                            x.Style.Font.FontColor = XLColor.FromColor(cell.Style.ForeColor);
                        if (cell.Style.Font != null)
                        {
                            x.Style.Font.Bold = cell.Style.Font.Bold;
                            x.Style.Font.FontSize = cell.Style.Font.SizeInPoints;
                            x.Style.Font.FontName = cell.Style.Font.Name;
                        }
                    }
                for (int c = 1; c <= cols.Count; c++)
                {
                    var column = ws.Column(c);
                    column.AdjustToContents();
                    // MaxColumnWidth is in pixels; a character of the default font is about 7.
                    if (MaxColumnWidth > 0 && column.Width > MaxColumnWidth / 7.0)
                        column.Width = MaxColumnWidth / 7.0;
                }
                wb.SaveAs(stream);
            }
        }

        public void WriteCsv(Stream stream)
        {
            List<GridViewColumn> cols;
            var cells = BuildCells(out cols);
            var sb = new StringBuilder();
            foreach (var row in cells)
                sb.AppendLine(string.Join(";", row.Select(c => "\"" + (c.Text ?? "").Replace("\"", "\"\"") + "\"")));
            byte[] data = new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(sb.ToString())).ToArray();
            stream.Write(data, 0, data.Length);
        }

        /// <summary>A plain PDF: the rows in a ruled table over as many pages as needed, with the page header and footer texts.</summary>
        public void WritePdf(Stream stream)
        {
            List<GridViewColumn> cols;
            var cells = BuildCells(out cols);
            // In this stub, more than 8 columns turn the page to landscape by themselves. The real
            // exporter takes the orientation from Landscape alone.
            bool landscape = Landscape || cols.Count > 8;
            double pageW = landscape ? 842 : 595, pageH = landscape ? 595 : 842, margin = 30;
            double usable = pageW - 2 * margin;
            // Column widths follow the longest text of each column.
            var lengths = new double[cols.Count];
            for (int c = 0; c < cols.Count; c++)
                lengths[c] = Math.Max(3, Math.Min(40, cells.Max(r => (r[c].Text ?? "").Length)));
            double total = lengths.Sum();
            var widths = lengths.Select(l => total == 0 ? usable : usable * l / total).ToArray();
            const double rowH = 12, fontSize = 7;
            var pdf = new PdfWriter(pageW, pageH);
            int perPage = (int)((pageH - 2 * margin - 40) / rowH) - 1;
            var dataRows = cells.Skip(1).ToList();
            int pages = Math.Max(1, (dataRows.Count + perPage - 1) / perPage);
            for (int p = 0; p < pages; p++)
            {
                var page = new StringBuilder();
                double y = pageH - margin;
                HeaderFooter(page, PageHeader, pageW, margin, y - 10, p + 1, pages);
                y -= 30;
                var pageRows = new List<Cell[]> { cells[0] };
                pageRows.AddRange(dataRows.Skip(p * perPage).Take(perPage));
                foreach (var row in pageRows)
                {
                    double x = margin;
                    for (int c = 0; c < row.Length; c++)
                    {
                        Cell cell = row[c];
                        // An empty colour (an unset one, e.g. from ColorTranslator.FromHtml("")) paints nothing, as in the real export.
                        Color back = cell.Style.BackColor.IsEmpty ? Color.White : cell.Style.BackColor;
                        page.AppendFormat(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} rg {3:0.##} {4:0.##} {5:0.##} {6:0.##} re f\n",
                            back.R / 255.0, back.G / 255.0, back.B / 255.0, x, y - rowH, widths[c], rowH);
                        page.AppendFormat(CultureInfo.InvariantCulture, "0.6 0.6 0.6 RG 0.5 w {0:0.##} {1:0.##} {2:0.##} {3:0.##} re S\n", x, y - rowH, widths[c], rowH);
                        Color fore = cell.Style.ForeColor;
                        // Of the brick's font, only Bold is used here, so its name and size are
                        // ignored and every PDF cell is Helvetica at 7 points. The real exporter
                        // draws each brick with the font set in its BrickStyle.
                        bool bold = cell.Style.Font != null && cell.Style.Font.Bold;
                        string text = PdfWriter.Fit(cell.Text ?? "", widths[c] - 4, fontSize);
                        page.AppendFormat(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} rg BT /{3} {4} Tf {5:0.##} {6:0.##} Td ({7}) Tj ET\n",
                            fore.R / 255.0, fore.G / 255.0, fore.B / 255.0, bold ? "F2" : "F1", fontSize, x + 2, y - rowH + 3, PdfWriter.Escape(text));
                        x += widths[c];
                    }
                    y -= rowH;
                }
                HeaderFooter(page, PageFooter, pageW, margin, margin - 10, p + 1, pages);
                pdf.AddPage(page.ToString());
            }
            pdf.Save(stream);
        }

        private static void HeaderFooter(StringBuilder page, PageHeaderFooter hf, double pageW, double margin, double y, int pageNo, int pages)
        {
            string font = hf.Font.Bold ? "F2" : "F1";
            double size = hf.Font.Size > 0 ? hf.Font.Size : 10;
            Action<string, int> put = (text, align) =>
            {
                if (string.IsNullOrEmpty(text))
                    return;
                text = text.Replace("[Page #]", pageNo.ToString(CultureInfo.InvariantCulture)).Replace("[Pages #]", pages.ToString(CultureInfo.InvariantCulture));
                double w = PdfWriter.Width(text, size);
                double x = align == 0 ? margin : align == 1 ? (pageW - w) / 2 : pageW - margin - w;
                page.AppendFormat(CultureInfo.InvariantCulture, "0 0 0 rg BT /{0} {1:0.#} Tf {2:0.##} {3:0.##} Td ({4}) Tj ET\n", font, size, x, y, PdfWriter.Escape(text));
            };
            put(hf.Left, 0);
            put(hf.Center, 1);
            put(hf.Right, 2);
        }

        #endregion
    }

    /// <summary>A minimal PDF 1.4 writer: pages of drawing commands with the two standard Helvetica fonts in WinAnsi encoding.</summary>
    internal class PdfWriter
    {
        private readonly double width, height;
        private readonly List<string> pages = new List<string>();
        private static readonly Encoding WinAnsi = GetWinAnsi();

        public PdfWriter(double width, double height)
        {
            this.width = width;
            this.height = height;
        }

        private static Encoding GetWinAnsi()
        {
            try
            {
                return Encoding.GetEncoding(1252);
            }
            catch (Exception)
            {
                return Encoding.GetEncoding("iso-8859-1");
            }
        }

        public void AddPage(string content)
        {
            pages.Add(content);
        }

        /// <summary>Approximate width of Helvetica text: half the font size per character.</summary>
        public static double Width(string text, double size)
        {
            return text.Length * size * 0.5;
        }

        public static string Fit(string text, double width, double size)
        {
            text = text.Replace("\r", " ").Replace("\n", " ");
            int max = (int)(width / (size * 0.5));
            if (text.Length <= max)
                return text;
            return max <= 1 ? "" : text.Substring(0, max - 1) + ".";
        }

        public static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        public void Save(Stream stream)
        {
            var offsets = new List<long>();
            var output = new MemoryStream();
            Action<string> raw = s =>
            {
                byte[] b = WinAnsi.GetBytes(s);
                output.Write(b, 0, b.Length);
            };
            Action<int, string> obj = (n, body) =>
            {
                while (offsets.Count < n)
                    offsets.Add(0);
                offsets[n - 1] = output.Position;
                raw(n.ToString(CultureInfo.InvariantCulture) + " 0 obj\n" + body + "\nendobj\n");
            };
            raw("%PDF-1.4\n");
            int count = pages.Count;
            // 1 catalog, 2 pages, 3-4 fonts, then page and content pairs.
            var kids = string.Join(" ", Enumerable.Range(0, count).Select(i => (5 + 2 * i).ToString(CultureInfo.InvariantCulture) + " 0 R"));
            obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
            obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + count.ToString(CultureInfo.InvariantCulture) + " >>");
            obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            obj(4, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < count; i++)
            {
                int pageObj = 5 + 2 * i;
                byte[] content = WinAnsi.GetBytes(pages[i]);
                obj(pageObj, string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {2} 0 R >>",
                    width, height, pageObj + 1));
                obj(pageObj + 1, "<< /Length " + content.Length.ToString(CultureInfo.InvariantCulture) + " >>\nstream\n" + pages[i] + "\nendstream");
            }
            long xref = output.Position;
            var sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(offsets.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long o in offsets)
                sb.Append(o.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            raw(sb.ToString());
            output.Position = 0;
            output.CopyTo(stream);
        }
    }
}
