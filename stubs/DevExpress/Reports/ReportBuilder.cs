// Stand-in for DevExpress XtraReports: the document engine that prints a report's bands over its data into pages, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Prints a report: the report header, then per data row the changed group headers, the detail
    /// band and the detail reports, then the ended group footers, and the report footer; page
    /// header/footer and margins on every page; a page ends when the next band does not fit.
    /// Bound texts ("[field]") take the current row's values before BeforePrint is raised.
    /// </summary>
    internal class ReportBuilder
    {
        readonly XtraReport report;
        readonly PrintedDocument doc = new PrintedDocument();
        readonly List<KeyValuePair<DocumentItem, XRPageInfo>> pageInfos = new List<KeyValuePair<DocumentItem, XRPageInfo>>();
        readonly Dictionary<Band, int> entries = new Dictionary<Band, int>();
        readonly List<KeyValuePair<GroupHeaderBand, XtraReportBase>> repeatHeaders = new List<KeyValuePair<GroupHeaderBand, XtraReportBase>>();
        readonly List<XRControl> bound = new List<XRControl>();
        PrintedPage page;
        float y, bodyTop, bodyLimit, bodyBottom, contentStart, bottomMarginHeight;
        bool pendingBreak;
        TopMarginBand topMargin;
        BottomMarginBand bottomMargin;
        PageHeaderBand pageHeader;
        PageFooterBand pageFooter;

        public ReportBuilder(XtraReport report)
        {
            this.report = report;
        }

        public PrintedDocument Build()
        {
            float unit = report.ReportUnit == ReportUnit.TenthsOfAMillimeter ? 72F / 254F : 0.72F;
            doc.UnitToPoints = unit;
            doc.PageWidthPoints = report.PageWidth * unit;
            doc.PageHeightPoints = report.PageHeight * unit;

            topMargin = report.Bands.GetBandByType(typeof(TopMarginBand)) as TopMarginBand;
            bottomMargin = report.Bands.GetBandByType(typeof(BottomMarginBand)) as BottomMarginBand;
            pageHeader = report.Bands.GetBandByType(typeof(PageHeaderBand)) as PageHeaderBand;
            pageFooter = report.Bands.GetBandByType(typeof(PageFooterBand)) as PageFooterBand;
            bodyTop = topMargin != null ? topMargin.HeightF : (report.Margins == null ? 0 : report.Margins.Top);
            bottomMarginHeight = bottomMargin != null ? bottomMargin.HeightF : (report.Margins == null ? 0 : report.Margins.Bottom);
            bodyBottom = report.PageHeight - bottomMarginHeight;
            bodyLimit = bodyBottom - (pageFooter != null && pageFooter.Visible ? pageFooter.HeightF : 0);

            foreach (XRControl c in Descendants(report))
            {
                if (!(c is XtraReportBase) && !(c is XRRichText) && XRControl.IsBound(c.Text))
                {
                    c.BoundTemplate = c.Text;
                    bound.Add(c);
                }
            }
            try
            {
                StartPage();
                Run(report);
                EndPage();
                DateTime now = DateTime.Now;
                foreach (KeyValuePair<DocumentItem, XRPageInfo> slot in pageInfos)
                    slot.Key.Text = slot.Value.PageText(PageIndexOf(slot.Key), doc.PageCount, now);
            }
            finally
            {
                foreach (XRControl c in bound)
                {
                    c.Text = c.BoundTemplate;
                    c.BoundTemplate = null;
                }
                foreach (XRControl c in Descendants(report))
                    if (c is XtraReportBase)
                        ((XtraReportBase)c).SetCurrentIndex(-1);
            }
            return doc;
        }

        int PageIndexOf(DocumentItem item)
        {
            foreach (PrintedPage p in doc.Pages)
                if (p.Items.Contains(item))
                    return p.Index;
            return 0;
        }

        #region Data

        void Run(XtraReportBase rb)
        {
            DetailBand detail = rb.Bands.GetBandByType(typeof(DetailBand)) as DetailBand;
            List<GroupHeaderBand> headers = rb.Bands.OfType<GroupHeaderBand>().OrderByDescending(h => h.Level).ToList();
            List<GroupFooterBand> footers = rb.Bands.OfType<GroupFooterBand>().ToList();
            List<DetailReportBand> detailReports = rb.Bands.OfType<DetailReportBand>().OrderBy(d => d.Level).ToList();

            List<GroupField> sort = new List<GroupField>();
            foreach (GroupHeaderBand h in headers)
                sort.AddRange(h.GroupFields);
            if (detail != null)
                sort.AddRange(detail.SortFields);

            IList rows = rb.ReadRows(sort);
            bool hasSource = rows != null;
            rb.SetRows(hasSource ? rows : new object[] { null });
            int count = rb.Rows.Count;

            PrintBand(rb.Bands.GetBandByType(typeof(ReportHeaderBand)), rb);

            string[] previousKeys = null;
            for (int i = 0; i < count; i++)
            {
                if (hasSource)
                    rb.MoveTo(i);
                else
                    rb.SetCurrentIndex(i);
                string[] keys = GroupKeys(headers, rb.Rows[i]);
                int changed = 0;
                if (previousKeys != null)
                {
                    changed = headers.Count;
                    for (int g = 0; g < headers.Count; g++)
                        if (keys[g] != previousKeys[g])
                        {
                            changed = g;
                            break;
                        }
                }
                for (int g = changed; g < headers.Count; g++)
                {
                    repeatHeaders.RemoveAll(p => p.Key == headers[g]);
                    PrintBand(headers[g], rb);
                    if (headers[g].RepeatEveryPage)
                        repeatHeaders.Add(new KeyValuePair<GroupHeaderBand, XtraReportBase>(headers[g], rb));
                }

                PrintBand(detail, rb);
                foreach (DetailReportBand dr in detailReports)
                {
                    if (dr.Visible)
                        Run(dr);
                    rb.SetCurrentIndex(i);
                }

                int ending = 0;
                if (i + 1 < count)
                {
                    string[] next = GroupKeys(headers, rb.Rows[i + 1]);
                    ending = headers.Count;
                    for (int g = 0; g < headers.Count; g++)
                        if (keys[g] != next[g])
                        {
                            ending = g;
                            break;
                        }
                }
                for (int g = headers.Count - 1; g >= ending; g--)
                {
                    repeatHeaders.RemoveAll(p => p.Key == headers[g]);
                    foreach (GroupFooterBand f in footers.Where(f => f.Level == headers[g].Level))
                        PrintBand(f, rb);
                }
                previousKeys = keys;
            }
            if (count > 0)
            {
                foreach (GroupFooterBand f in footers.Where(f => !headers.Any(h => h.Level == f.Level)))
                    PrintBand(f, rb);
            }

            PrintBand(rb.Bands.GetBandByType(typeof(ReportFooterBand)), rb);
        }

        /// <summary>Key of each group (outermost first), each including the keys of the groups holding it.</summary>
        static string[] GroupKeys(List<GroupHeaderBand> headers, object row)
        {
            string[] keys = new string[headers.Count];
            string acc = "";
            for (int g = 0; g < headers.Count; g++)
            {
                foreach (GroupField f in headers[g].GroupFields)
                    acc += "\u0001" + Convert.ToString(XtraReportBase.FieldValue(row, f.FieldName));
                acc += "\u0002";
                keys[g] = acc;
            }
            return keys;
        }

        /// <summary>A field read from the band's report, or from the reports holding it.</summary>
        static object Lookup(XtraReportBase owner, string field)
        {
            if (field.StartsWith("Parameters.", StringComparison.Ordinal))
            {
                XtraReport root = owner.RootReport;
                DevExpress.XtraReports.Parameters.Parameter p = root == null ? null : root.Parameters[field.Substring("Parameters.".Length)];
                return p == null ? null : p.Value;
            }
            for (XtraReportBase rb = owner; rb != null; rb = rb.Parent as XtraReportBase)
            {
                if (rb.HasField(field))
                    return XtraReportBase.FieldValue(rb.GetCurrentRow(), field);
            }
            // A field its table lacks prints as written ("[field]"), which reports test for (the month scale's days past the month's end).
            return owner.GetCurrentRow() is System.Data.DataRowView ? "[" + field + "]" : null;
        }

        #endregion

        #region Pages

        void StartPage()
        {
            page = doc.AddPage();
            pendingBreak = false;
            if (topMargin != null)
                PrintPageBand(topMargin, 0);
            y = bodyTop;
            if (pageHeader != null && PrintPageBand(pageHeader, y))
                y += pageHeader.HeightF;
            foreach (KeyValuePair<GroupHeaderBand, XtraReportBase> h in repeatHeaders.ToList())
            {
                if (PrintPageBand(h.Key, y, h.Value))
                    y += h.Key.HeightF;
            }
            contentStart = y;
        }

        void EndPage()
        {
            if (pageFooter != null)
                PrintPageBand(pageFooter, bodyLimit);
            if (bottomMargin != null)
                PrintPageBand(bottomMargin, bodyBottom);
        }

        void NewPage()
        {
            EndPage();
            StartPage();
        }

        bool PrintPageBand(Band band, float top)
        {
            return PrintPageBand(band, top, report);
        }

        /// <summary>Prints a band at a fixed place without paging (margins, page header/footer, repeated headers).</summary>
        bool PrintPageBand(Band band, float top, XtraReportBase owner)
        {
            List<XRControl> printed;
            if (!Prepare(band, owner, out printed))
                return false;
            Place(band, printed, top);
            return true;
        }

        #endregion

        #region Bands

        void PrintBand(Band band, XtraReportBase owner)
        {
            if (band == null || !band.Visible)
                return;
            List<XRControl> printed;
            if (!Prepare(band, owner, out printed))
                return;

            int entry;
            entries.TryGetValue(band, out entry);
            entries[band] = entry + 1;
            bool hasContent = y > contentStart + 0.01F;
            if (pendingBreak && hasContent)
                NewPage();
            else if ((band.PageBreak == PageBreak.BeforeBand || (band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && entry > 0)) && hasContent)
                NewPage();
            else if (y + band.HeightF > bodyLimit && hasContent)
                NewPage();
            pendingBreak = false;

            Place(band, printed, y);
            y += band.HeightF;
            if (band.PageBreak == PageBreak.AfterBand || band.PageBreak == PageBreak.AfterBandExceptLastEntry || printed.Any(c => c is XRPageBreak))
                pendingBreak = true;
        }

        /// <summary>Applies the bindings and raises BeforePrint on the band and its controls; false when the band is cancelled.</summary>
        bool Prepare(Band band, XtraReportBase owner, out List<XRControl> printed)
        {
            printed = new List<XRControl>();
            if (band == null || !band.Visible)
                return false;
            foreach (XRControl c in Descendants(band))
            {
                if (c.BoundTemplate != null && !(c is XtraReportBase))
                    c.Text = c.Evaluate(c.BoundTemplate, name => Lookup(owner, name));
            }
            if (band.RaiseBeforePrint())
                return false;
            Collect(Children(band), printed);
            return true;
        }

        void Collect(IEnumerable<XRControl> controls, List<XRControl> printed)
        {
            foreach (XRControl c in controls)
            {
                if (c is Band || !c.Visible)
                    continue;
                if (c.RaiseBeforePrint() || !c.Visible)
                    continue;
                printed.Add(c);
                Collect(Children(c), printed);
            }
        }

        void Place(Band band, List<XRControl> printed, float top)
        {
            HashSet<XRControl> set = new HashSet<XRControl>(printed);
            PlaceControls(Children(band), set, report.Margins == null ? 0 : report.Margins.Left, top);
        }

        void PlaceControls(IEnumerable<XRControl> controls, HashSet<XRControl> printed, float ox, float oy)
        {
            foreach (XRControl c in controls)
            {
                if (!printed.Contains(c))
                    continue;
                float x = ox + c.LeftF, top = oy + c.TopF;
                XRTable table = c as XRTable;
                if (table != null)
                {
                    double rowWeights = table.Rows.Where(r => printed.Contains(r)).Sum(r => r.Weight);
                    float rowTop = top;
                    foreach (XRTableRow row in table.Rows)
                    {
                        if (!printed.Contains(row))
                            continue;
                        float rh = rowWeights > 0 ? (float)(table.HeightF * row.Weight / rowWeights) : table.HeightF;
                        double cellWeights = row.Cells.Sum(cl => cl.Weight);
                        float cx = x;
                        foreach (XRTableCell cell in row.Cells)
                        {
                            float cw = cellWeights > 0 ? (float)(table.WidthF * cell.Weight / cellWeights) : 0;
                            if (printed.Contains(cell))
                            {
                                AddItem(cell, cx, rowTop, cw, rh);
                                PlaceControls(cell.Controls, printed, cx, rowTop);
                            }
                            cx += cw;
                        }
                        rowTop += rh;
                    }
                    continue;
                }
                AddItem(c, x, top, c.WidthF, c.HeightF);
                PlaceControls(c.Controls, printed, x, top);
            }
        }

        void AddItem(XRControl c, float x, float top, float w, float h)
        {
            if (c is XRPageBreak)
                return;
            if (c.RaisePrintOnPage(page.Index, 0))
                return;
            DocumentItem item = new DocumentItem
            {
                Name = c.Name,
                X = x,
                Y = top,
                Width = w,
                Height = h,
                Font = EffectiveFont(c),
                ForeColor = c.ForeColor,
                BackColor = c.BackColor,
                Borders = c.Borders,
                TextAlignment = c.TextAlignment
            };
            if (c is XRLine)
                item.IsLine = true;
            else if (c is XRPictureBox)
                item.Image = ((XRPictureBox)c).Image;
            else
                item.Text = c.PrintedText;
            if (c is XRPageInfo)
                pageInfos.Add(new KeyValuePair<DocumentItem, XRPageInfo>(item, (XRPageInfo)c));
            page.Items.Add(item);
        }

        static System.Drawing.Font EffectiveFont(XRControl c)
        {
            for (XRControl p = c; p != null; p = p.Parent)
                if (p.font != null)
                    return p.font;
            return null;
        }

        #endregion

        #region Tree

        /// <summary>The direct children of a control: table rows, row cells, report bands, or its controls.</summary>
        internal static IEnumerable<XRControl> Children(XRControl c)
        {
            if (c is XRTable)
                return ((XRTable)c).Rows.Cast<XRControl>().Concat(c.Controls);
            if (c is XRTableRow)
                return ((XRTableRow)c).Cells.Cast<XRControl>().Concat(c.Controls);
            if (c is XtraReportBase)
                return ((XtraReportBase)c).Bands.Cast<XRControl>().Concat(c.Controls);
            return c.Controls;
        }

        /// <summary>A control and everything under it, detail reports included.</summary>
        internal static IEnumerable<XRControl> Descendants(XRControl c)
        {
            yield return c;
            foreach (XRControl child in Children(c))
                foreach (XRControl d in Descendants(child))
                    yield return d;
        }

        #endregion
    }
}
