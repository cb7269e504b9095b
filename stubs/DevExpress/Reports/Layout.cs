// Stand-in for DevExpress XtraReports layout files: saves a report's page setup, bands and controls as XML and loads them back, written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>The report layout as XML: page setup, then each band with its controls (tables with their rows and cells).</summary>
    public static class ReportLayout
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public static void Save(XtraReport report, Stream stream)
        {
            // Only the attributes listed here are saved, under a root named XtraReport. DevExpress
            // layout XML uses the root element XtraReportsLayoutSerializer and also stores
            // parameters, bindings and data sources, which this stub does not write.
            XElement root = new XElement("XtraReport",
                new XAttribute("Name", report.Name ?? ""),
                new XAttribute("DisplayName", report.DisplayName ?? ""),
                new XAttribute("PageWidth", report.PageWidth),
                new XAttribute("PageHeight", report.PageHeight),
                new XAttribute("Landscape", report.Landscape),
                new XAttribute("PaperKind", report.PaperKind),
                new XAttribute("ReportUnit", report.ReportUnit),
                new XAttribute("Margins", report.Margins == null ? "" : string.Join(",", report.Margins.Left, report.Margins.Right, report.Margins.Top, report.Margins.Bottom)),
                new XAttribute("FilterString", report.FilterString ?? ""),
                new XAttribute("DataMember", report.DataMember ?? ""));
            foreach (Band b in report.Bands)
                root.Add(SaveControl(b));
            new XDocument(root).Save(stream);
        }

        static XElement SaveControl(XRControl c)
        {
            XElement e = new XElement(c is Band ? "Band" : "Control",
                new XAttribute("Type", c.GetType().Name),
                new XAttribute("Name", c.Name ?? ""),
                new XAttribute("Text", c is XRRichText ? "" : c.Text ?? ""),
                new XAttribute("Location", c.LeftF.ToString(inv) + "," + c.TopF.ToString(inv)),
                new XAttribute("Size", c.WidthF.ToString(inv) + "," + c.HeightF.ToString(inv)),
                new XAttribute("TextAlignment", c.TextAlignment),
                new XAttribute("Borders", c.Borders),
                new XAttribute("Visible", c.Visible));
            if (c.font != null)
                e.Add(new XAttribute("Font", c.font.Name + ";" + c.font.Size.ToString(inv) + ";" + (int)c.font.Style));
            if (!c.ForeColor.IsEmpty)
                e.Add(new XAttribute("ForeColor", ColorTranslator.ToHtml(c.ForeColor)));
            if (!c.BackColor.IsEmpty)
                e.Add(new XAttribute("BackColor", ColorTranslator.ToHtml(c.BackColor)));
            if (!string.IsNullOrEmpty(c.TextFormatString))
                e.Add(new XAttribute("TextFormatString", c.TextFormatString));
            if (c is XRTableCell)
                e.Add(new XAttribute("Weight", ((XRTableCell)c).Weight.ToString(inv)));
            if (c is XRTableRow)
                e.Add(new XAttribute("Weight", ((XRTableRow)c).Weight.ToString(inv)));
            if (c is XRPageInfo)
                e.Add(new XAttribute("PageInfo", ((XRPageInfo)c).PageInfo));
            if (c is XRRichText && ((XRRichText)c).Rtf != null)
                e.Add(new XAttribute("Rtf", ((XRRichText)c).Rtf));
            else if (c is XRRichText && ((XRRichText)c).Html != null)
                e.Add(new XAttribute("Html", ((XRRichText)c).Html));
            if (c is Band)
                e.Add(new XAttribute("PageBreak", ((Band)c).PageBreak));
            if (c is GroupHeaderBand)
            {
                GroupHeaderBand g = (GroupHeaderBand)c;
                e.Add(new XAttribute("Level", g.Level), new XAttribute("RepeatEveryPage", g.RepeatEveryPage));
                foreach (GroupField f in g.GroupFields)
                    e.Add(new XElement("GroupField", new XAttribute("FieldName", f.FieldName ?? ""), new XAttribute("SortOrder", f.SortOrder)));
            }
            if (c is GroupFooterBand)
                e.Add(new XAttribute("Level", ((GroupFooterBand)c).Level));
            if (c is DetailBand)
                foreach (GroupField f in ((DetailBand)c).SortFields)
                    e.Add(new XElement("SortField", new XAttribute("FieldName", f.FieldName ?? ""), new XAttribute("SortOrder", f.SortOrder)));
            if (c is DetailReportBand)
                e.Add(new XAttribute("Level", ((DetailReportBand)c).Level), new XAttribute("DataMember", ((DetailReportBand)c).DataMember ?? ""));
            foreach (XRControl child in ReportBuilder.Children(c))
                e.Add(SaveControl(child));
            return e;
        }

        /// <summary>Replaces the report's page setup and bands with those of the file.</summary>
        public static void Load(XtraReport report, Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            // Layouts saved by DevExpress itself have another root element, so this stub rejects
            // them with InvalidDataException.
            if (root == null || root.Name != "XtraReport")
                throw new InvalidDataException("Not a report layout.");
            report.Name = (string)root.Attribute("Name");
            report.DisplayName = (string)root.Attribute("DisplayName") ?? "";
            report.ReportUnit = Enum<ReportUnit>(root, "ReportUnit", ReportUnit.HundredthsOfAnInch);
            report.PageWidth = (int?)root.Attribute("PageWidth") ?? report.PageWidth;
            report.PageHeight = (int?)root.Attribute("PageHeight") ?? report.PageHeight;
            report.Landscape = (bool?)root.Attribute("Landscape") ?? false;
            report.PaperKind = Enum<PaperKind>(root, "PaperKind", report.PaperKind);
            string m = (string)root.Attribute("Margins");
            if (!string.IsNullOrEmpty(m))
            {
                int[] v = m.Split(',').Select(s => int.Parse(s, inv)).ToArray();
                report.Margins = new Margins(v[0], v[1], v[2], v[3]);
            }
            string filter = (string)root.Attribute("FilterString");
            report.FilterString = string.IsNullOrEmpty(filter) ? null : filter;
            string member = (string)root.Attribute("DataMember");
            report.DataMember = string.IsNullOrEmpty(member) ? null : member;
            report.Bands.Clear();
            foreach (XElement e in root.Elements("Band"))
            {
                Band b = LoadControl(e) as Band;
                if (b != null)
                    report.Bands.Add(b);
            }
        }

        static XRControl LoadControl(XElement e)
        {
            Type t = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + (string)e.Attribute("Type"));
            if (t == null || !typeof(XRControl).IsAssignableFrom(t) || t.IsAbstract || typeof(XtraReport).IsAssignableFrom(t))
                return null;
            XRControl c = (XRControl)Activator.CreateInstance(t);
            c.Name = (string)e.Attribute("Name");
            c.Text = (string)e.Attribute("Text") ?? "";
            float[] loc = Floats((string)e.Attribute("Location"));
            float[] size = Floats((string)e.Attribute("Size"));
            if (loc.Length == 2)
                c.LocationFloat = new PointFloat(loc[0], loc[1]);
            if (size.Length == 2)
                c.SizeF = new SizeF(size[0], size[1]);
            c.TextAlignment = Enum<TextAlignment>(e, "TextAlignment", c.TextAlignment);
            c.Borders = Enum<BorderSide>(e, "Borders", c.Borders);
            c.Visible = (bool?)e.Attribute("Visible") ?? true;
            string font = (string)e.Attribute("Font");
            if (!string.IsNullOrEmpty(font))
            {
                string[] f = font.Split(';');
                try
                {
                    c.Font = new Font(f[0], float.Parse(f[1], inv), (FontStyle)int.Parse(f[2], inv));
                }
                catch (Exception)
                {
                }
            }
            if (e.Attribute("ForeColor") != null)
                c.ForeColor = ColorTranslator.FromHtml((string)e.Attribute("ForeColor"));
            if (e.Attribute("BackColor") != null)
                c.BackColor = ColorTranslator.FromHtml((string)e.Attribute("BackColor"));
            c.TextFormatString = (string)e.Attribute("TextFormatString");
            if (c is XRTableCell && e.Attribute("Weight") != null)
                ((XRTableCell)c).Weight = double.Parse((string)e.Attribute("Weight"), inv);
            if (c is XRTableRow && e.Attribute("Weight") != null)
                ((XRTableRow)c).Weight = double.Parse((string)e.Attribute("Weight"), inv);
            if (c is XRPageInfo)
                ((XRPageInfo)c).PageInfo = Enum<PageInfo>(e, "PageInfo", PageInfo.NumberOfTotal);
            if (c is XRRichText && e.Attribute("Rtf") != null)
                ((XRRichText)c).Rtf = (string)e.Attribute("Rtf");
            else if (c is XRRichText && e.Attribute("Html") != null)
                ((XRRichText)c).Html = (string)e.Attribute("Html");
            if (c is Band)
                ((Band)c).PageBreak = Enum<PageBreak>(e, "PageBreak", PageBreak.None);
            if (c is GroupHeaderBand)
            {
                GroupHeaderBand g = (GroupHeaderBand)c;
                g.Level = (int?)e.Attribute("Level") ?? 0;
                g.RepeatEveryPage = (bool?)e.Attribute("RepeatEveryPage") ?? false;
                foreach (XElement f in e.Elements("GroupField"))
                    g.GroupFields.Add(new GroupField((string)f.Attribute("FieldName"), Enum<XRColumnSortOrder>(f, "SortOrder", XRColumnSortOrder.Ascending)));
            }
            if (c is GroupFooterBand)
                ((GroupFooterBand)c).Level = (int?)e.Attribute("Level") ?? 0;
            if (c is DetailBand)
                foreach (XElement f in e.Elements("SortField"))
                    ((DetailBand)c).SortFields.Add(new GroupField((string)f.Attribute("FieldName"), Enum<XRColumnSortOrder>(f, "SortOrder", XRColumnSortOrder.Ascending)));
            if (c is DetailReportBand)
            {
                ((DetailReportBand)c).Level = (int?)e.Attribute("Level") ?? 0;
                string member = (string)e.Attribute("DataMember");
                ((DetailReportBand)c).DataMember = string.IsNullOrEmpty(member) ? null : member;
            }
            foreach (XElement child in e.Elements().Where(x => x.Name == "Control" || x.Name == "Band"))
            {
                XRControl cc = LoadControl(child);
                if (cc == null)
                    continue;
                if (c is XRTable && cc is XRTableRow)
                    ((XRTable)c).Rows.Add((XRTableRow)cc);
                else if (c is XRTableRow && cc is XRTableCell)
                    ((XRTableRow)c).Cells.Add((XRTableCell)cc);
                else if (c is XtraReportBase && cc is Band)
                    ((XtraReportBase)c).Bands.Add((Band)cc);
                else
                    c.Controls.Add(cc);
            }
            return c;
        }

        static float[] Floats(string s)
        {
            if (string.IsNullOrEmpty(s))
                return new float[0];
            return s.Split(',').Select(v => float.Parse(v, inv)).ToArray();
        }

        static T Enum<T>(XElement e, string attribute, T fallback) where T : struct
        {
            T value;
            string s = (string)e.Attribute(attribute);
            return s != null && System.Enum.TryParse(s, out value) ? value : fallback;
        }
    }
}
