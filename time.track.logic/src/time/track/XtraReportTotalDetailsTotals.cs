/*
 * Fills a printed per-employee totals sheet from a DataTable of minute counts. The constructor
 * builds the layout, localizes the fixed labels and may switch the number column. addData then
 * sets the header and footer labels and may swap the logo. It also copies the table, turns each
 * minute column into hour:minute text and binds the copy to DetailReport. Call addData after
 * construction and before rendering, since DetailReport has no data source until then.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// A landscape A4 totals report with one row per employee in the detail report band and a
    /// column header that repeats on every page.
    /// </summary>
    public class XtraReportTotalDetailsTotals : XtraReport
    {
        /// <summary>
        /// Supplies the settings read here (number column choice, logo name, logged-in user) and
        /// the database calls that load the logo.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Replaced by a fresh formatted copy on each addData call, so calling addData again
        /// rebinds DetailReport to new data.
        /// </summary>
        private DataTable result;
        private readonly DataTable employeeDetails;
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        /// <summary>
        /// Data row table in Detail1. Its ten cells match the ten header cells of xrTable1 by
        /// position and near-equal weights, so adding or removing a column means changing both
        /// rows.
        /// </summary>
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Bound to [number] by the designer; the constructor may rebind it to [rhEmployeeNumber].
        /// </summary>
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell24;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader1;
        private XRControlStyle xrControlStyle1;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel5;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        /// <summary>
        /// Public, so code outside the class can set these label texts directly.
        /// </summary>
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRLabel xrLabelStartDate;
        private XRLabel xrLabel12;
        private XRLabel xrLabelStopDate;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel2;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell33;

        /// <summary>
        /// Overwrites the designer texts of the report label, footer labels, title and page
        /// counter. The column headers and the "De:" and "a" labels keep their designer text.
        /// Calling it after addData resets a custom title to Resx.Totals.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel2.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.Totals;
            xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// logic must not be null, because its parameters are read during construction.
        /// </summary>
        public XtraReportTotalDetailsTotals(Logic logic)
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it overwrites the designer's label
            // texts and needs the controls to exist.
            InitializeLanguageResource();
            result = new DataTable();
            employeeDetails = new DataTable();
            _logic = logic;
            // Rebinds the first data cell, so the table passed to addData must then contain an
            // rhEmployeeNumber column.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// employees must hold every column the cells bind: number (or rhEmployeeNumber), name and
        /// depName. It must also hold the eight minute columns read below, each convertible to int.
        /// </summary>
        public void addData(DataTable employees, DateTime start, DateTime stop, string companyName, string title, bool brandConfig)
        {
            // Exceptions from parameter access, the database or bitmap conversion are all handled
            // below. A null CompanyLogo makes Equals throw, and that exception is handled the same
            // way.
            try
            {
                // Replaces the designer-embedded logo only when branding is requested or a
                // non-default logo is configured. A stored company.jpg takes precedence over the
                // configured logo file.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    var img = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                        "99999999-9999-9999-9999-999999999999", true));
                    // A null bitmap is taken to mean no stored company picture, so the configured
                    // logo file is loaded instead.
                    if (img != null)
                        xrPictureBox1.Image = img;
                    else
                        xrPictureBox1.Image =
                            Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(
                                _logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                // Logo failures are only logged, so the report still renders with whatever image
                // the box already had.
                Shared.Log.Error("addData: " + ex.Message, ex);
            }

            // An empty title keeps the localized default set in the constructor.
            if (title != "")
                xrLabelReportTitle.Text = title;
            
            // Read on each addData call, so the footer shows whoever is logged in when the data is
            // added.
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelStartDate.Text = start.ToString("dd-MM-yyyy");
            xrLabelStopDate.Text = stop.ToString("dd-MM-yyyy");
            // Works on a copy so the caller's table keeps its numbers. Every formatted column must
            // accept string values, because text is written back into numeric cells.
            result = employees.Copy();

            // Every listed column is read by name on every row. A missing column makes the row
            // indexer throw ArgumentException before the data source is bound.
            for (var j = 0; j < result.Rows.Count; j++)
            {
                // Stored minutes become H:mm text, with hours taken from TotalHours so they do not
                // wrap at a day: 1500 becomes "25:00" and 125 becomes "2:05". A DBNull cell makes
                // Convert.ToInt32 throw, and that exception is not caught here.
                var span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalExpected"]));
                // The hour part is TotalHours cast to int, which drops the fraction; mm supplies
                // the two-digit minute component.
                result.Rows[j]["totalExpected"] = string.Format("{0}:{1:mm}", (int) span.TotalHours, span);
                // Left-pads to at least five characters, so "2:05" becomes "02:05". Longer values
                // such as "125:30" are left as they are.
                while (result.Rows[j]["totalExpected"].ToString().Length < 5)
                    result.Rows[j]["totalExpected"] = "0" + result.Rows[j]["totalExpected"];
                // Effective, extra, absence and the two numbered extra columns use the same
                // conversion and padding as the expected column. A null or non-numeric value in
                // any of them stops the loop with an exception.
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalEffective"]));
                result.Rows[j]["totalEffective"] = string.Format("{0}:{1:mm}", (int) span.TotalHours, span);
                while (result.Rows[j]["totalEffective"].ToString().Length < 5)
                    result.Rows[j]["totalEffective"] = "0" + result.Rows[j]["totalEffective"];
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalExtra"]));
                result.Rows[j]["totalExtra"] = string.Format("{0}:{1:mm}", (int) span.TotalHours, span);
                while (result.Rows[j]["totalExtra"].ToString().Length < 5)
                    result.Rows[j]["totalExtra"] = "0" + result.Rows[j]["totalExtra"];
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalAbsence"]));
                result.Rows[j]["totalAbsence"] = string.Format("{0}:{1:mm}", (int) span.TotalHours, span);
                while (result.Rows[j]["totalAbsence"].ToString().Length < 5)
                    result.Rows[j]["totalAbsence"] = "0" + result.Rows[j]["totalAbsence"];
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalExtra1"]));
                result.Rows[j]["totalExtra1"] = string.Format("{0}:{1:mm}", (int) span.TotalHours, span);
                while (result.Rows[j]["totalExtra1"].ToString().Length < 5)
                    result.Rows[j]["totalExtra1"] = "0" + result.Rows[j]["totalExtra1"];
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalExtra2"]));
                result.Rows[j]["totalExtra2"] = string.Format("{0}:{1:mm}", (int)span.TotalHours, span);
                while (result.Rows[j]["totalExtra2"].ToString().Length < 5)
                    result.Rows[j]["totalExtra2"] = "0" + result.Rows[j]["totalExtra2"];
                // Balance and total are not padded, so 125 minutes prints as "2:05".
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["totalDayBalance"]));
                // The sign is written explicitly because the TimeSpan mm format prints minutes
                // without one and TotalHours is taken as absolute. So -90 becomes "-1:30" and -30
                // becomes "-0:30".
                result.Rows[j]["totalDayBalance"] = string.Format("{0}{1}:{2:mm}", span < TimeSpan.Zero ? "-" : "", (int) Math.Abs(span.TotalHours), span);
                span = TimeSpan.FromMinutes(Convert.ToInt32(result.Rows[j]["total"]));
                result.Rows[j]["total"] = string.Format("{0}:{1:mm}", (int) span.TotalHours, span);
            }

            // The data source is bound only after formatting, so the cells show the H:mm strings.
            DetailReport.DataSource = result;
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then defers to the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The report header holds the logos, titles and date range. In DetailReport, GroupHeader1
        /// holds the column titles and repeats on each page, and Detail1 shades odd rows through
        /// xrControlStyle1. The page footer shows date, user and page count. Width works out to
        /// 1169 minus margins 12 and 8, giving 1149, the width of both tables and the footer line.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(XtraReportTotalDetailsTotals));
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCellNumber = new XRTableCell();
            xrTableCell28 = new XRTableCell();
            xrTableCell26 = new XRTableCell();
            xrTableCell29 = new XRTableCell();
            xrTableCell24 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            xrTableCell34 = new XRTableCell();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell19 = new XRTableCell();
            xrTableCell21 = new XRTableCell();
            xrTableCell18 = new XRTableCell();
            xrTableCell17 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            TopMargin = new TopMarginBand();
            ReportHeader = new ReportHeaderBand();
            xrLabel5 = new XRLabel();
            xrPictureBox1 = new XRPictureBox();
            xrPictureBox3 = new XRPictureBox();
            xrLabel_report = new XRLabel();
            xrLabelReportTitle = new XRLabel();
            xrLabelStartDate = new XRLabel();
            xrLabel12 = new XRLabel();
            xrLabelStopDate = new XRLabel();
            BottomMargin = new BottomMarginBand();
            DetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            GroupHeader1 = new GroupHeaderBand();
            xrControlStyle1 = new XRControlStyle();
            PageFooter = new PageFooterBand();
            xrLabelUsername = new XRLabel();
            xrPageInfo = new XRPageInfo();
            xrLabel2 = new XRLabel();
            xrLine2 = new XRLine();
            xrLine3 = new XRLine();
            xrLabel_DateHour = new XRLabel();
            xrPageInfo1 = new XRPageInfo();
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.HeightF = 0f;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            Detail.SortFields.AddRange(new GroupField[] { new GroupField("number", XRColumnSortOrder.Ascending) });
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.Borders = BorderSide.All;
            xrTable2.Font = new Font("Arial", 9f);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTable2.Name = "xrTable2";
            xrTable2.OddStyleName = "xrControlStyle1";
            xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            xrTable2.SizeF = new SizeF(1149f, 25f);
            xrTable2.StylePriority.UseFont = false;
            xrTable2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            xrTableRow2.BackColor = Color.Transparent;
            xrTableRow2.Cells.AddRange(new XRTableCell[]
            {
                xrTableCellNumber, xrTableCell28, xrTableCell26, xrTableCell29, xrTableCell24, xrTableCell6,
                xrTableCell10, xrTableCell11, xrTableCell12, xrTableCell34
            });
            xrTableRow2.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTableRow2.ForeColor = Color.Black;
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTableRow2.StylePriority.UseBackColor = false;
            xrTableRow2.StylePriority.UseFont = false;
            xrTableRow2.StylePriority.UseForeColor = false;
            xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            xrTableRow2.Weight = 1d;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCellNumber.Font = new Font("Arial", 7.5f);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCellNumber.StylePriority.UseBorders = false;
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.Text = "[number]";
            xrTableCellNumber.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCellNumber.Weight = 0.06896549091120219;
            // 
            // xrTableCell28
            // 
            xrTableCell28.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell28.Font = new Font("Arial", 7.5f);
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.Padding = new PaddingInfo(2, 0, 0, 0, 100f);
            xrTableCell28.StylePriority.UseBorders = false;
            xrTableCell28.StylePriority.UseFont = false;
            xrTableCell28.StylePriority.UsePadding = false;
            xrTableCell28.StylePriority.UseTextAlignment = false;
            xrTableCell28.Text = "[name]";
            xrTableCell28.TextAlignment = TextAlignment.MiddleLeft;
            xrTableCell28.Weight = 0.35440612681707656;
            // 
            // xrTableCell26
            // 
            xrTableCell26.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell26.Font = new Font("Arial", 7.5f);
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new PaddingInfo(2, 0, 0, 0, 100f);
            xrTableCell26.StylePriority.UseBorders = false;
            xrTableCell26.StylePriority.UseFont = false;
            xrTableCell26.StylePriority.UsePadding = false;
            xrTableCell26.StylePriority.UseTextAlignment = false;
            xrTableCell26.Text = "[depName]";
            xrTableCell26.TextAlignment = TextAlignment.MiddleLeft;
            xrTableCell26.Weight = 0.19157073558939386;
            // 
            // xrTableCell29
            // 
            xrTableCell29.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell29.Font = new Font("Arial", 7.5f);
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell29.StylePriority.UseBorders = false;
            xrTableCell29.StylePriority.UseFont = false;
            xrTableCell29.Text = "[totalExpected]";
            xrTableCell29.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell29.Weight = 0.06704991073139459;
            // 
            // xrTableCell24
            // 
            xrTableCell24.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell24.Font = new Font("Arial", 7.5f);
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell24.StylePriority.UseBorders = false;
            xrTableCell24.StylePriority.UseFont = false;
            xrTableCell24.Text = "[totalEffective]";
            xrTableCell24.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell24.Weight = 0.06704979930357605;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell6.Font = new Font("Arial", 7.5f);
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.Text = "[totalExtra]";
            xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell6.Weight = 0.06704979478844258;
            // 
            // xrTableCell10
            // 
            xrTableCell10.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell10.Font = new Font("Arial", 7.5f);
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.Text = "[totalAbsence]";
            xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell10.Weight = 0.06704979774416048;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell11.Font = new Font("Arial", 7.5f);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.Text = "[totalExtra1]";
            xrTableCell11.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell11.Weight = 0.06704980021071204;
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.Font = new Font("Arial", 7.5f);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.Text = "[totalExtra2]";
            xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell12.Weight = 0.06704997436573956;
            // 
            // xrTableCell34
            // 
            xrTableCell34.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell34.Font = new Font("Arial", 7.5f);
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell34.StylePriority.UseBorders = false;
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.StylePriority.UseTextAlignment = false;
            xrTableCell34.Text = "[total]";
            xrTableCell34.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell34.Weight = 0.08333311267346513;
            // 
            // xrTable1
            // 
            xrTable1.BackColor = Color.WhiteSmoke;
            xrTable1.BorderColor = Color.FromArgb(64, 64, 64);
            xrTable1.Borders = BorderSide.All;
            xrTable1.Font = new Font("Arial", 8f, FontStyle.Bold);
            xrTable1.ForeColor = Color.FromArgb(64, 64, 64);
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            xrTable1.SizeF = new SizeF(1149f, 33f);
            xrTable1.StylePriority.UseBackColor = false;
            xrTable1.StylePriority.UseBorderColor = false;
            xrTable1.StylePriority.UseFont = false;
            xrTable1.StylePriority.UseForeColor = false;
            xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[]
            {
                xrTableCell1, xrTableCell19, xrTableCell21, xrTableCell18, xrTableCell17, xrTableCell2,
                xrTableCell3, xrTableCell4, xrTableCell5, xrTableCell33
            });
            xrTableRow1.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTableRow1.StylePriority.UseFont = false;
            xrTableRow1.TextAlignment = TextAlignment.TopLeft;
            xrTableRow1.Weight = 1d;
            // 
            // xrTableCell1
            // 
            xrTableCell1.BorderColor = Color.Black;
            xrTableCell1.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell1.StylePriority.UseBorderColor = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.Text = "Número";
            xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell1.Weight = 0.06848257757967559;
            // 
            // xrTableCell19
            // 
            xrTableCell19.BorderColor = Color.Black;
            xrTableCell19.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell19.StylePriority.UseBorderColor = false;
            xrTableCell19.StylePriority.UseFont = false;
            xrTableCell19.Text = "Nome";
            xrTableCell19.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell19.Weight = 0.3519243787123476;
            // 
            // xrTableCell21
            // 
            xrTableCell21.BorderColor = Color.Black;
            xrTableCell21.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell21.StylePriority.UseBorderColor = false;
            xrTableCell21.StylePriority.UseFont = false;
            xrTableCell21.Text = "Departamento";
            xrTableCell21.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell21.Weight = 0.19022939513095408;
            // 
            // xrTableCell18
            // 
            xrTableCell18.BorderColor = Color.Black;
            xrTableCell18.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell18.StylePriority.UseBorderColor = false;
            xrTableCell18.StylePriority.UseFont = false;
            xrTableCell18.Text = "Objectivo";
            xrTableCell18.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell18.Weight = 0.06658028765081392;
            // 
            // xrTableCell17
            // 
            xrTableCell17.BorderColor = Color.Black;
            xrTableCell17.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell17.StylePriority.UseBorderColor = false;
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.Text = "Duração";
            xrTableCell17.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell17.Weight = 0.06658028537762709;
            // 
            // xrTableCell2
            // 
            xrTableCell2.BorderColor = Color.Black;
            xrTableCell2.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell2.StylePriority.UseBorderColor = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.Text = "H.Extra";
            xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell2.Weight = 0.06658028429685585;
            // 
            // xrTableCell3
            // 
            xrTableCell3.BorderColor = Color.Black;
            xrTableCell3.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell3.StylePriority.UseBorderColor = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.Text = "Ausencias";
            xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell3.Weight = 0.06658028456704888;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BorderColor = Color.Black;
            xrTableCell4.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell4.Multiline = true;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell4.StylePriority.UseBorderColor = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.Text = "H.Extra";
            xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 0.06658028441268717;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BorderColor = Color.Black;
            xrTableCell5.Font = new Font("Arial", 9f, FontStyle.Bold);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell5.StylePriority.UseBorderColor = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.Text = "H.Comp";
            xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.06658028772501579;
            // 
            // xrTableCell33
            // 
            xrTableCell33.BorderColor = Color.Black;
            xrTableCell33.Borders = BorderSide.All;
            xrTableCell33.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell33.StylePriority.UseBorderColor = false;
            xrTableCell33.StylePriority.UseBorders = false;
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.StylePriority.UseTextAlignment = false;
            xrTableCell33.Text = "Acumulado";
            xrTableCell33.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell33.Weight = 0.0827497730151776;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 11f;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[]
            {
                xrLabel5, xrPictureBox1, xrPictureBox3, xrLabel_report, xrLabelReportTitle, xrLabelStartDate,
                xrLabel12, xrLabelStopDate
            });
            ReportHeader.HeightF = 109.1042f;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            ReportHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel5
            // 
            xrLabel5.BackColor = Color.WhiteSmoke;
            xrLabel5.Font = new Font("Arial", 9.75f);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0f, 92.06251f);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel5.SizeF = new SizeF(35.41667f, 17f);
            xrLabel5.StylePriority.UseBackColor = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.Text = "De:";
            xrLabel5.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 10.00001f);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(263f, 64f);
            xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource = new ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1084.083f, 10.00001f);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new SizeF(47.91663f, 54.2084f);
            xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new Font("Arial", 14.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(659.3972f, 10.00001f);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel_report.SizeF = new SizeF(397.9167f, 27.08333f);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(659.3972f, 37.08334f);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelReportTitle.SizeF = new SizeF(397.9166f, 37.49997f);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Totais";
            xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelStartDate
            // 
            xrLabelStartDate.BackColor = Color.WhiteSmoke;
            xrLabelStartDate.Font = new Font("Arial", 9.75f);
            xrLabelStartDate.LocationFloat = new DevExpress.Utils.PointFloat(35.41667f, 92.06251f);
            xrLabelStartDate.Name = "xrLabelStartDate";
            xrLabelStartDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelStartDate.SizeF = new SizeF(122.9166f, 17f);
            xrLabelStartDate.StylePriority.UseBackColor = false;
            xrLabelStartDate.StylePriority.UseFont = false;
            xrLabelStartDate.StylePriority.UseTextAlignment = false;
            xrLabelStartDate.Text = "xrLabelStartDate";
            xrLabelStartDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            xrLabel12.BackColor = Color.WhiteSmoke;
            xrLabel12.Font = new Font("Arial", 9.75f);
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(158.3333f, 92.10418f);
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel12.SizeF = new SizeF(18.74997f, 17f);
            xrLabel12.StylePriority.UseBackColor = false;
            xrLabel12.StylePriority.UseFont = false;
            xrLabel12.Text = "a";
            xrLabel12.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLabelStopDate
            // 
            xrLabelStopDate.BackColor = Color.WhiteSmoke;
            xrLabelStopDate.Font = new Font("Arial", 9.75f);
            xrLabelStopDate.LocationFloat = new DevExpress.Utils.PointFloat(177.0833f, 92.06251f);
            xrLabelStopDate.Name = "xrLabelStopDate";
            xrLabelStopDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelStopDate.SizeF = new SizeF(964.9168f, 17.04167f);
            xrLabelStopDate.StylePriority.UseBackColor = false;
            xrLabelStopDate.StylePriority.UseFont = false;
            xrLabelStopDate.Text = "xrLabelStopDate";
            xrLabelStopDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 12f;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader1 });
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            DetailReport.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            DetailReport.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            DetailReport.Tag = "dayDetails";
            DetailReport.TextAlignment = TextAlignment.TopLeft;
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new XRControl[] { xrTable2 });
            Detail1.HeightF = 25f;
            Detail1.Name = "Detail1";
            Detail1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            Detail1.TextAlignment = TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTable1 });
            GroupHeader1.HeightF = 33f;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            GroupHeader1.RepeatEveryPage = true;
            GroupHeader1.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = Color.Gainsboro;
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[]
            {
                xrLabelUsername, xrPageInfo, xrLabel2, xrLine2, xrLine3, xrLabel_DateHour, xrPageInfo1
            });
            PageFooter.HeightF = 31f;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new Font("Arial", 9.75f);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(690.5416f, 7.999992f);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelUsername.SizeF = new SizeF(311.4582f, 23f);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new Font("Arial", 9.75f);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1026.083f, 7.999992f);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrPageInfo.SizeF = new SizeF(122.9168f, 23f);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabel2
            // 
            xrLabel2.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(601.9996f, 7.999992f);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel2.SizeF = new SizeF(88.54187f, 23f);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Utilizador:";
            // 
            // xrLine2
            // 
            xrLine2.LineDirection = LineDirection.BackSlant;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(568.6663f, 7.999992f);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new SizeF(33.33331f, 22.99999f);
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = Color.Black;
            xrLine3.ForeColor = Color.FromArgb(231, 60, 49);
            xrLine3.LineStyle = DashStyle.Dash;
            xrLine3.LineWidth = 2f;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrLine3.SizeF = new SizeF(1149f, 8f);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0f, 8f);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel_DateHour.SizeF = new SizeF(88.54187f, 23f);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new Font("Arial", 9.75f);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192f, 7.999992f);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrPageInfo1.PageInfo = PageInfo.DateTime;
            xrPageInfo1.SizeF = new SizeF(275.3106f, 23f);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.TopLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // XtraReportTotalDetailsTotals
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, ReportHeader, BottomMargin, DetailReport, PageFooter });
            Landscape = true;
            Margins = new Margins(12, 8, 11, 12);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { xrControlStyle1 });
            Version = "20.1";
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
