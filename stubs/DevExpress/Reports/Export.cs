// Stand-in for DevExpress XtraPrinting export: writes a built document as PDF, XLSX, CSV, HTML or an image, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace DevExpress.XtraPrinting.Export
{
    /// <summary>Writes a document's pages: the text of each printed control at its place, or its rows.</summary>
    public static class DocumentExport
    {
        const float DefaultFontSize = 9.75F;

        public static void ToPdf(PrintedDocument doc, string path)
        {
            Pdf.PdfDocumentWriter.Write(doc, path);
        }

        public static void ToPdf(PrintedDocument doc, Stream stream)
        {
            Pdf.PdfDocumentWriter.Write(doc, stream);
        }

        internal static bool IsMiddle(TextAlignment a)
        {
            return a == TextAlignment.MiddleLeft || a == TextAlignment.MiddleCenter || a == TextAlignment.MiddleRight || a == TextAlignment.MiddleJustify;
        }

        internal static bool IsBottom(TextAlignment a)
        {
            return a == TextAlignment.BottomLeft || a == TextAlignment.BottomCenter || a == TextAlignment.BottomRight || a == TextAlignment.BottomJustify;
        }

        internal static bool IsRight(TextAlignment a)
        {
            return a == TextAlignment.TopRight || a == TextAlignment.MiddleRight || a == TextAlignment.BottomRight;
        }

        internal static bool IsCenter(TextAlignment a)
        {
            return a == TextAlignment.TopCenter || a == TextAlignment.MiddleCenter || a == TextAlignment.BottomCenter;
        }

        #region Rows: XLSX, CSV, HTML

        static IEnumerable<string[]> AllRows(PrintedDocument doc)
        {
            foreach (PrintedPage p in doc.Pages)
                foreach (string[] row in p.GetRows())
                    yield return row;
        }

        public static void ToXlsx(PrintedDocument doc, string path, string sheetName)
        {
            using (FileStream fs = File.Create(path))
                ToXlsx(doc, fs, sheetName);
        }

        /// <summary>
        /// One worksheet; each printed row of the document is a row, each text in the column of its
        /// left edge (the document's distinct left edges, left to right), so that texts printed one
        /// under the other share a column.
        /// </summary>
        public static void ToXlsx(PrintedDocument doc, Stream stream, string sheetName)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add(SheetName(sheetName));
                List<DocumentItem[]> rows = doc.Pages.SelectMany(p => p.GetRowItems()).ToList();
                List<double> lefts = rows.SelectMany(row => row).Select(i => Math.Round(i.X, 1)).Distinct().OrderBy(x => x).ToList();
                int r = 1;
                foreach (DocumentItem[] row in rows)
                {
                    // Only the texts go to the worksheet in this stub; DevExpress XLSX export also
                    // carries the controls' fonts, colors and borders into the cells.
                    foreach (DocumentItem item in row)
                        ws.Cell(r, lefts.IndexOf(Math.Round(item.X, 1)) + 1).SetValue(item.Text ?? "");
                    r++;
                }
                wb.SaveAs(stream);
            }
            stream.Flush();
        }

        static string SheetName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return "Sheet1";
            StringBuilder sb = new StringBuilder();
            foreach (char c in name)
                if ("[]:*?/\\".IndexOf(c) < 0)
                    sb.Append(c);
            string s = sb.ToString().Trim('\'');
            if (s.Length > 31)
                s = s.Substring(0, 31);
            return s.Length == 0 ? "Sheet1" : s;
        }

        public static void ToCsv(PrintedDocument doc, string path, string separator)
        {
            using (FileStream fs = File.Create(path))
                ToCsv(doc, fs, separator);
        }

        public static void ToCsv(PrintedDocument doc, Stream stream, string separator)
        {
            if (string.IsNullOrEmpty(separator))
                separator = ";";
            StreamWriter sw = new StreamWriter(stream, new UTF8Encoding(true));
            foreach (string[] row in AllRows(doc))
                sw.WriteLine(string.Join(separator, row.Select(v => CsvField(v, separator)).ToArray()));
            sw.Flush();
        }

        static string CsvField(string v, string separator)
        {
            v = v ?? "";
            if (v.Contains(separator) || v.Contains("\"") || v.Contains("\n") || v.Contains("\r"))
                return "\"" + v.Replace("\"", "\"\"") + "\"";
            return v;
        }

        public static void ToHtml(PrintedDocument doc, string path)
        {
            using (FileStream fs = File.Create(path))
                ToHtml(doc, fs);
        }

        public static void ToHtml(PrintedDocument doc, Stream stream)
        {
            StreamWriter sw = new StreamWriter(stream, new UTF8Encoding(false));
            sw.WriteLine("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + System.Net.WebUtility.HtmlEncode(doc.Title ?? "") + "</title></head><body>");
            foreach (PrintedPage p in doc.Pages)
            {
                // Each page becomes a bare bordered table of its row texts, with no fonts, colors
                // or positions, whereas DevExpress HTML export reproduces the page layout with
                // styles.
                sw.WriteLine("<table class=\"page\" border=\"1\" cellspacing=\"0\">");
                foreach (string[] row in p.GetRows())
                    sw.WriteLine("<tr>" + string.Concat(row.Select(v => "<td>" + System.Net.WebUtility.HtmlEncode(v ?? "") + "</td>")) + "</tr>");
                sw.WriteLine("</table><hr/>");
            }
            sw.WriteLine("</body></html>");
            sw.Flush();
        }

        #endregion

        #region Image

        /// <summary>All pages drawn one under the other, at 96 dpi.</summary>
        public static void ToImage(PrintedDocument doc, Stream stream, ImageFormat format)
        {
            using (Bitmap bmp = RenderPages(doc))
                bmp.Save(stream, format ?? ImageFormat.Png);
            stream.Flush();
        }

        public static Bitmap RenderPages(PrintedDocument doc)
        {
            float scale = 96F / 72F;
            int pw = Math.Max(1, (int)(doc.PageWidthPoints * scale));
            int ph = Math.Max(1, (int)(doc.PageHeightPoints * scale));
            int count = Math.Max(1, doc.Pages.Count);
            Bitmap bmp = new Bitmap(pw, ph * count);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                float u = doc.UnitToPoints * scale;
                for (int i = 0; i < doc.Pages.Count; i++)
                {
                    float oy = i * ph;
                    if (i > 0)
                        g.DrawLine(Pens.Gray, 0, oy, pw, oy);
                    foreach (DocumentItem item in doc.Pages[i].Items)
                    {
                        RectangleF r = new RectangleF(item.X * u, oy + item.Y * u, item.Width * u, item.Height * u);
                        if (item.BackColor != Color.Empty && item.BackColor != Color.Transparent)
                            using (SolidBrush b = new SolidBrush(item.BackColor))
                                g.FillRectangle(b, r);
                        if (item.IsLine)
                        {
                            g.DrawLine(Pens.Black, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                            continue;
                        }
                        if (item.Image != null)
                        {
                            try
                            {
                                g.DrawImage(item.Image, r);
                            }
                            catch (Exception)
                            {
                            }
                            continue;
                        }
                        if (item.Borders != BorderSide.None)
                            DrawBorders(g, r, item.Borders);
                        if (string.IsNullOrEmpty(item.Text))
                            continue;
                        Font f = item.Font ?? new Font(FontFamily.GenericSansSerif, DefaultFontSize);
                        using (SolidBrush b = new SolidBrush(item.ForeColor == Color.Empty ? Color.Black : item.ForeColor))
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = IsRight(item.TextAlignment) ? StringAlignment.Far : IsCenter(item.TextAlignment) ? StringAlignment.Center : StringAlignment.Near;
                            sf.LineAlignment = IsMiddle(item.TextAlignment) ? StringAlignment.Center : IsBottom(item.TextAlignment) ? StringAlignment.Far : StringAlignment.Near;
                            g.DrawString(item.Text, f, b, r, sf);
                        }
                    }
                }
            }
            return bmp;
        }

        static void DrawBorders(Graphics g, RectangleF r, BorderSide sides)
        {
            if ((sides & BorderSide.Left) != 0)
                g.DrawLine(Pens.Black, r.Left, r.Top, r.Left, r.Bottom);
            if ((sides & BorderSide.Right) != 0)
                g.DrawLine(Pens.Black, r.Right, r.Top, r.Right, r.Bottom);
            if ((sides & BorderSide.Top) != 0)
                g.DrawLine(Pens.Black, r.Left, r.Top, r.Right, r.Top);
            if ((sides & BorderSide.Bottom) != 0)
                g.DrawLine(Pens.Black, r.Left, r.Bottom, r.Right, r.Bottom);
        }

        #endregion
    }
}

namespace DevExpress.XtraPrinting.Native
{
    /// <summary>Builds a document from plain rows (a link's component): a table with the first row repeated on each page.</summary>
    public static class DocumentBuilder
    {
        public static PrintedDocument FromRows(List<string[]> rows, bool landscape, Margins margins, PaperKind paperKind, float scaleFactor)
        {
            PrintedDocument doc = new PrintedDocument { ScaleFactor = scaleFactor };
            // Only Letter gets its own size here, and every other paper kind is laid out as A4
            // (827 by 1169 hundredths of an inch); DevExpress uses the size of the chosen paper
            // kind.
            int w = paperKind == PaperKind.Letter ? 850 : 827, h = paperKind == PaperKind.Letter ? 1100 : 1169;
            if (landscape)
            {
                int t = w;
                w = h;
                h = t;
            }
            doc.PageWidthPoints = w * 0.72F;
            doc.PageHeightPoints = h * 0.72F;
            Margins m = margins ?? new Margins(50, 50, 50, 50);
            int columns = Math.Max(1, rows.Count == 0 ? 1 : rows.Max(r => r.Length));
            float colWidth = (w - m.Left - m.Right) / (float)columns;
            const float rowHeight = 20F;
            PrintedPage page = null;
            float y = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                if (page == null || y + rowHeight > h - m.Bottom)
                {
                    page = doc.AddPage();
                    y = m.Top;
                    if (i > 0 && rows.Count > 0)
                    {
                        AddRow(page, rows[0], m.Left, y, colWidth, rowHeight);
                        y += rowHeight;
                    }
                }
                AddRow(page, rows[i], m.Left, y, colWidth, rowHeight);
                y += rowHeight;
            }
            if (page == null)
                doc.AddPage();
            return doc;
        }

        static void AddRow(PrintedPage page, string[] row, float left, float y, float colWidth, float rowHeight)
        {
            for (int c = 0; c < row.Length; c++)
                page.Items.Add(new DocumentItem { Text = row[c] ?? "", X = left + c * colWidth, Y = y, Width = colWidth, Height = rowHeight, TextAlignment = TextAlignment.MiddleLeft, Borders = BorderSide.All });
        }
    }

    /// <summary>Reads the rows a component shows: a grid's DataGridView, or its data source.</summary>
    public static class ComponentRows
    {
        public static List<string[]> Read(IComponent component)
        {
            List<string[]> rows = new List<string[]>();
            if (component == null)
                return rows;
            DataGridView grid = FindGrid(component as Control);
            if (grid != null)
            {
                List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                rows.Add(cols.Select(c => c.HeaderText).ToArray());
                foreach (DataGridViewRow r in grid.Rows)
                {
                    if (r.IsNewRow)
                        continue;
                    rows.Add(cols.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue)).ToArray());
                }
                return rows;
            }
            System.Reflection.PropertyInfo p = component.GetType().GetProperty("DataSource");
            object source = p == null ? null : p.GetValue(component, null);
            if (source is DataSet && ((DataSet)source).Tables.Count > 0)
                source = ((DataSet)source).Tables[0];
            if (source is DataView)
                source = ((DataView)source).ToTable();
            DataTable table = source as DataTable;
            if (table != null)
            {
                rows.Add(table.Columns.Cast<DataColumn>().Select(c => string.IsNullOrEmpty(c.Caption) ? c.ColumnName : c.Caption).ToArray());
                foreach (DataRow r in table.Rows)
                    if (r.RowState != DataRowState.Deleted)
                        rows.Add(r.ItemArray.Select(v => Convert.ToString(v)).ToArray());
                return rows;
            }
            IEnumerable list = source as IEnumerable;
            if (list != null && !(source is string))
            {
                System.Reflection.PropertyInfo[] props = null;
                foreach (object o in list)
                {
                    if (props == null)
                    {
                        props = o.GetType().GetProperties().Where(pp => pp.GetIndexParameters().Length == 0).ToArray();
                        rows.Add(props.Select(pp => pp.Name).ToArray());
                    }
                    rows.Add(props.Select(pp => Convert.ToString(pp.GetValue(o, null))).ToArray());
                }
                return rows;
            }
            rows.Add(new[] { component is Control ? ((Control)component).Text : component.ToString() });
            return rows;
        }

        static DataGridView FindGrid(Control c)
        {
            if (c == null)
                return null;
            if (c is DataGridView)
                return (DataGridView)c;
            foreach (Control child in c.Controls)
            {
                DataGridView g = FindGrid(child);
                if (g != null)
                    return g;
            }
            return null;
        }
    }
}

namespace DevExpress.XtraPrinting.Export.Pdf
{
    using DevExpress.XtraPrinting.Export;

    /// <summary>Writes a plain PDF 1.4 of a document: Helvetica text (WinAnsi) at each item's place, one content stream per page, lines as strokes.</summary>
    public static class PdfDocumentWriter
    {
        const float DefaultFontSize = 9.75F;


        public static void Write(PrintedDocument doc, string path)
        {
            using (FileStream fs = File.Create(path))
                Write(doc, fs);
        }

        /// <summary>A plain PDF 1.4: Helvetica text (WinAnsi), one content stream per page, lines as strokes.</summary>
        public static void Write(PrintedDocument doc, Stream stream)
        {
            List<byte[]> objects = new List<byte[]>();
            List<PrintedPage> pages = doc.Pages.Count > 0 ? doc.Pages : new List<PrintedPage> { new PrintedPage() };
            int pageCount = pages.Count;
            // 1 catalog, 2 pages, 3 font, 4 bold font, 5 info, then page/content pairs
            int firstPage = 6;
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pageCount; i++)
                kids.Append((firstPage + i * 2) + " 0 R ");
            objects.Add(Latin("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin("<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pageCount + " >>"));
            // Text is set only in the standard Helvetica fonts with WinAnsi encoding and no
            // embedded font, so characters outside Latin-1 print as '?'. DevExpress PDF export
            // embeds the report's own fonts and keeps Unicode text.
            objects.Add(Latin("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            objects.Add(Latin("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"));
            objects.Add(Latin("<< /Producer (" + PdfString("Program reports") + ")"
                + (string.IsNullOrEmpty(doc.Title) ? "" : " /Title (" + PdfString(doc.Title) + ")")
                + (string.IsNullOrEmpty(doc.Author) ? "" : " /Author (" + PdfString(doc.Author) + ")")
                + " /CreationDate (D:" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ") >>"));
            float w = doc.PageWidthPoints, h = doc.PageHeightPoints;
            foreach (PrintedPage page in pages)
            {
                byte[] content = Latin(PageContent(doc, page));
                int contentObj = objects.Count + 2;
                objects.Add(Latin("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(w) + " " + Num(h) + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + contentObj + " 0 R >>"));
                MemoryStream cs = new MemoryStream();
                byte[] head = Latin("<< /Length " + content.Length + " >>\nstream\n");
                cs.Write(head, 0, head.Length);
                cs.Write(content, 0, content.Length);
                byte[] tail = Latin("\nendstream");
                cs.Write(tail, 0, tail.Length);
                objects.Add(cs.ToArray());
            }

            MemoryStream ms = new MemoryStream();
            Write(ms, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            List<long> offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                Write(ms, (i + 1) + " 0 obj\n");
                ms.Write(objects[i], 0, objects[i].Length);
                Write(ms, "\nendobj\n");
            }
            long xref = ms.Position;
            StringBuilder x = new StringBuilder();
            x.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets)
                x.Append(o.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
            x.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R /Info 5 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Write(ms, x.ToString());
            ms.Position = 0;
            ms.CopyTo(stream);
            stream.Flush();
        }

        static string PageContent(PrintedDocument doc, PrintedPage page)
        {
            float u = doc.UnitToPoints, ph = doc.PageHeightPoints;
            StringBuilder sb = new StringBuilder();
            foreach (DocumentItem item in page.Items)
            {
                float x = item.X * u, top = item.Y * u, iw = item.Width * u, ih = item.Height * u;
                // Only lines and text reach the PDF in this stub; images, back colors and borders
                // of items are left out, though DevExpress PDF export draws them.
                if (item.IsLine)
                {
                    float ly = ph - (top + ih / 2);
                    sb.Append("0.5 w " + Num(x) + " " + Num(ly) + " m " + Num(x + iw) + " " + Num(ly) + " l S\n");
                    continue;
                }
                if (string.IsNullOrEmpty(item.Text))
                    continue;
                float size = item.Font != null ? item.Font.SizeInPoints : DefaultFontSize;
                bool bold = item.Font != null && item.Font.Bold;
                string[] lines = item.Text.Replace("\r\n", "\n").Split('\n');
                float lineHeight = size * 1.15F;
                float blockHeight = lines.Length * lineHeight;
                float firstBaseline;
                if (DocumentExport.IsMiddle(item.TextAlignment))
                    firstBaseline = top + (ih - blockHeight) / 2 + size;
                else if (DocumentExport.IsBottom(item.TextAlignment))
                    firstBaseline = top + ih - blockHeight + size;
                else
                    firstBaseline = top + size;
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // Text width is estimated as half the font size per character rather than
                    // measured from the glyphs as DevExpress does, so right and centered text
                    // lands only roughly where it should. For example, 10 characters at 10 pt
                    // count as 50 pt.
                    float textWidth = line.Length * size * 0.5F;
                    float tx = x + 2;
                    if (DocumentExport.IsRight(item.TextAlignment))
                        tx = Math.Max(x, x + iw - textWidth - 2);
                    else if (DocumentExport.IsCenter(item.TextAlignment))
                        tx = Math.Max(x, x + (iw - textWidth) / 2);
                    float by = ph - (firstBaseline + i * lineHeight);
                    sb.Append("BT /" + (bold ? "F2 " : "F1 ") + Num(size) + " Tf " + Num(tx) + " " + Num(by) + " Td (" + PdfString(line) + ") Tj ET\n");
                }
            }
            return sb.ToString();
        }

        static string Num(float v)
        {
            return v.ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>Escapes a PDF literal string; characters outside Latin-1 become '?'.</summary>
        static string PdfString(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '(' || c == ')')
                    sb.Append('\\').Append(c);
                else if (c == '\t')
                    sb.Append(' ');
                else if (c < 32)
                    continue;
                else if (c > 255)
                    sb.Append(c == '\u20ac' ? '\u0080' : '?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        static byte[] Latin(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
                b[i] = s[i] > 255 ? (byte)'?' : (byte)s[i];
            return b;
        }

        static void Write(Stream s, string text)
        {
            byte[] b = Latin(text);
            s.Write(b, 0, b.Length);
        }
    }
}
