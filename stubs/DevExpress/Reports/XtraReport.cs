// Stand-in for DevExpress XtraReports: the report itself (page setup, document creation, export, preview, layout files), written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A report: bands over a data source. CreateDocument prints it into pages; the exports write
    /// those pages as PDF, XLSX, CSV, HTML or an image.
    /// </summary>
    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        readonly XRControlStyleSheet styleSheet = new XRControlStyleSheet();
        readonly ExportOptions exportOptions = new ExportOptions();
        readonly PrintingSystemBase printingSystem = new PrintingSystem();
        PaperKind paperKind = PaperKind.Letter;
        bool landscape;
        bool documentBuilt;

        public XtraReport()
        {
            Margins = new Margins(100, 100, 100, 100);
            PageWidth = 850;
            PageHeight = 1100;
            Version = "";
            DisplayName = "";
        }

        public override BandKind BandKind
        {
            get { return BandKind.Detail; }
        }

        #region Page setup

        public Margins Margins { get; set; }

        public int PageWidth { get; set; }

        public int PageHeight { get; set; }

        public ReportUnit ReportUnit { get; set; }

        /// <summary>Setting a paper sets the page size for it, unless the size already is that paper's.</summary>
        public PaperKind PaperKind
        {
            get { return paperKind; }
            set
            {
                paperKind = value;
                Size s = PaperSize(value);
                if (s.IsEmpty)
                    return;
                bool matches = (PageWidth == s.Width && PageHeight == s.Height) || (PageWidth == s.Height && PageHeight == s.Width);
                if (!matches)
                {
                    PageWidth = landscape ? s.Height : s.Width;
                    PageHeight = landscape ? s.Width : s.Height;
                }
            }
        }

        public bool Landscape
        {
            get { return landscape; }
            set
            {
                if (landscape != value && (value ? PageWidth < PageHeight : PageWidth > PageHeight))
                {
                    int w = PageWidth;
                    PageWidth = PageHeight;
                    PageHeight = w;
                }
                landscape = value;
            }
        }

        /// <summary>PrintedPage sizes in hundredths of an inch (or tenths of a millimetre).</summary>
        Size PaperSize(PaperKind kind)
        {
            bool mm = ReportUnit == ReportUnit.TenthsOfAMillimeter;
            switch (kind)
            {
                case PaperKind.A4:
                    return mm ? new Size(2100, 2970) : new Size(827, 1169);
                case PaperKind.A3:
                    return mm ? new Size(2970, 4200) : new Size(1169, 1654);
                case PaperKind.Letter:
                    return mm ? new Size(2159, 2794) : new Size(850, 1100);
                case PaperKind.Legal:
                    return mm ? new Size(2159, 3556) : new Size(850, 1400);
            }
            return Size.Empty;
        }

        public PageSettings DefaultPageSettings { get; set; }

        #endregion

        readonly DevExpress.XtraReports.Parameters.ParameterCollection parameters = new DevExpress.XtraReports.Parameters.ParameterCollection();

        /// <summary>Values the texts show as "[Parameters.Name]".</summary>
        public DevExpress.XtraReports.Parameters.ParameterCollection Parameters
        {
            get { return parameters; }
        }

        public XRControlStyleSheet StyleSheet
        {
            get { return styleSheet; }
        }

        public string Version { get; set; }

        public string DisplayName { get; set; }

        /// <summary>Whether the preview offers the export commands (the stand-in's preview always does).</summary>
        public bool ShowExportOptions { get; set; }

        public ExportOptions ExportOptions
        {
            get { return exportOptions; }
        }

        public PrintingSystemBase PrintingSystem
        {
            get { return printingSystem; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region Document

        /// <summary>Prints the report over its data into pages (raising the row, print and page events).</summary>
        public void CreateDocument()
        {
            PrintedDocument doc = new ReportBuilder(this).Build();
            doc.Author = exportOptions.Pdf.DocumentOptions.Author;
            doc.Title = string.IsNullOrEmpty(exportOptions.Pdf.DocumentOptions.Title) ? DisplayName : exportOptions.Pdf.DocumentOptions.Title;
            printingSystem.Document = doc;
            documentBuilt = true;
        }

        /// <summary>
        /// Unlike DevExpress, where true builds the pages in the background, this stub ignores the
        /// flag and builds the whole document before returning.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            CreateDocument();
        }

        PrintedDocument BuiltDocument()
        {
            if (!documentBuilt)
                CreateDocument();
            return printingSystem.Document;
        }

        public ReportPages Pages
        {
            get { return new ReportPages(BuiltDocument()); }
        }

        #endregion

        #region Export

        public void ExportToPdf(string path)
        {
            ExportToPdf(path, null);
        }

        /// <summary>
        /// Unlike DevExpress, which applies the PDF export options, this stub ignores the options
        /// argument; the document's author and title come from ExportOptions.Pdf when
        /// CreateDocument runs.
        /// </summary>
        public void ExportToPdf(string path, PdfExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToPdf(BuiltDocument(), path);
        }

        public void ExportToPdf(Stream stream)
        {
            ExportToPdf(stream, null);
        }

        /// <summary>
        /// The options argument is ignored here too, unlike DevExpress.
        /// </summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToPdf(BuiltDocument(), stream);
        }

        public void ExportToXlsx(string path)
        {
            ExportToXlsx(path, null);
        }

        /// <summary>
        /// Only SheetName is taken, from the options or from ExportOptions.Xlsx when they are null;
        /// DevExpress applies every XLSX export option.
        /// </summary>
        public void ExportToXlsx(string path, XlsxExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToXlsx(BuiltDocument(), path, options == null ? exportOptions.Xlsx.SheetName : options.SheetName);
        }

        public void ExportToXlsx(Stream stream)
        {
            ExportToXlsx(stream, null);
        }

        public void ExportToXlsx(Stream stream, XlsxExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToXlsx(BuiltDocument(), stream, options == null ? exportOptions.Xlsx.SheetName : options.SheetName);
        }

        public void ExportToCsv(string path)
        {
            ExportToCsv(path, null);
        }

        /// <summary>
        /// Only Separator is taken, from the options or from ExportOptions.Csv; the other CSV
        /// options, which DevExpress applies, are ignored.
        /// </summary>
        public void ExportToCsv(string path, CsvExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToCsv(BuiltDocument(), path, (options ?? exportOptions.Csv).Separator);
        }

        public void ExportToCsv(Stream stream)
        {
            ExportToCsv(stream, null);
        }

        public void ExportToCsv(Stream stream, CsvExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToCsv(BuiltDocument(), stream, (options ?? exportOptions.Csv).Separator);
        }

        public void ExportToImage(string path)
        {
            ExportToImage(path, (ImageExportOptions)null);
        }

        public void ExportToImage(string path, ImageExportOptions options)
        {
            using (FileStream fs = File.Create(path))
                ExportToImage(fs, options);
        }

        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format)
        {
            ExportToImage(path, new ImageExportOptions { Format = format });
        }

        public void ExportToImage(Stream stream)
        {
            ExportToImage(stream, (ImageExportOptions)null);
        }

        /// <summary>
        /// Only Format is taken, from the options or from ExportOptions.Image; DevExpress also
        /// applies the other image options, such as resolution and page range.
        /// </summary>
        public void ExportToImage(Stream stream, ImageExportOptions options)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToImage(BuiltDocument(), stream, (options ?? exportOptions.Image).Format);
        }

        public void ExportToImage(Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            ExportToImage(stream, new ImageExportOptions { Format = format });
        }

        public void ExportToHtml(string path)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToHtml(BuiltDocument(), path);
        }

        public void ExportToHtml(Stream stream)
        {
            DevExpress.XtraPrinting.Export.DocumentExport.ToHtml(BuiltDocument(), stream);
        }

        #endregion

        #region Preview

        public void ShowPreview()
        {
            new ReportPrintTool(this).ShowPreview();
        }

        public void ShowPreviewDialog()
        {
            new ReportPrintTool(this).ShowPreviewDialog();
        }

        #endregion

        #region Layout files

        public void SaveLayoutToXml(string path)
        {
            using (FileStream fs = File.Create(path))
                SaveLayoutToXml(fs);
        }

        public void SaveLayoutToXml(Stream stream)
        {
            DevExpress.XtraReports.Native.ReportLayout.Save(this, stream);
        }

        public void SaveLayout(string path)
        {
            SaveLayoutToXml(path);
        }

        public void SaveLayout(Stream stream)
        {
            SaveLayoutToXml(stream);
        }

        public void LoadLayoutFromXml(string path)
        {
            using (FileStream fs = File.OpenRead(path))
                LoadLayoutFromXml(fs);
        }

        public void LoadLayoutFromXml(Stream stream)
        {
            DevExpress.XtraReports.Native.ReportLayout.Load(this, stream);
            documentBuilt = false;
        }

        public void LoadLayout(string path)
        {
            LoadLayoutFromXml(path);
        }

        public void LoadLayout(Stream stream)
        {
            LoadLayoutFromXml(stream);
        }

        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            XtraReport report = new XtraReport();
            report.LoadLayoutFromXml(stream);
            return report;
        }

        public static XtraReport FromFile(string path, bool loadState)
        {
            XtraReport report = new XtraReport();
            report.LoadLayoutFromXml(path);
            return report;
        }

        #endregion
    }

    /// <summary>The pages of a built report.</summary>
    public class ReportPages
    {
        readonly PrintedDocument document;

        internal ReportPages(PrintedDocument document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document.PageCount; }
        }

        public PrintedPage this[int index]
        {
            get { return document.Pages[index]; }
        }
    }
}
