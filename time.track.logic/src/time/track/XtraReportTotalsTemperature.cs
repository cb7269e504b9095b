/*
 * Defines a landscape A4 DevExpress report that prints one table row per data-source record: a
 * date, a type, 24 hourly values and a total, under a column header that repeats on every page.
 * The constructor builds the layout in code and then replaces the footer captions with localized
 * strings. A caller then passes the data to addData. addData may replace the default logo using
 * the shared Logic instance, writes the login name into the footer, and binds the table as the
 * DataSource.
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
using time.track.logic.Resources.Localization;
using time.track.utils;
using XtraReport = DevExpress.XtraReports.UI.XtraReport;
using PointFloat = DevExpress.Utils.PointFloat;

namespace time.track
{
    public class XtraReportTotalsTemperature : XtraReport
    {
        /// <summary>
        /// Used only by addData, which reads logo settings, database pictures and the current login
        /// from it.
        /// </summary>
        private readonly Logic _logic;

        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRControlStyle xrControlStyle1;
        private PageFooterBand PageFooter;
        private GroupHeaderBand GroupHeader1;
        private XRPictureBox xrPictureBox3;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRTableCell xrTableCellDayValue15;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayValue18;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue21;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTable xrTable2;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay16;
        private XRTableCell xrTableCellDay17;
        private XRTableCell xrTableCellDay18;
        private XRTableCell xrTableCellDay19;
        private XRTableCell xrTableCellDay20;
        private XRTableCell xrTableCellDay21;
        private XRTableCell xrTableCellDay22;
        private XRTableCell xrTableCellDay23;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRLine xrLine2;
        private XRLabel xrLabel5;
        private XRLine xrLine3;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCellDay24;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell6;

        public XtraReportTotalsTemperature(Logic logic)
        {
            // Must run first because InitializeLanguageResource writes into labels that
            // InitializeComponent creates; reversing the two calls would dereference null fields.
            InitializeComponent();
            InitializeLanguageResource();
            _logic = logic;
        }

        public void InitializeLanguageResource()
        {
            // These overwrite the Portuguese design-time texts; xrLabelReportTitle is not set here
            // and keeps the text given in InitializeComponent.
            xrLabel5.Text = Resx.User + @":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrPageInfo.Format = Resx.Page0Of1;
        }

        public void addData(DataTable result, bool brandConfig)
        {
            try
            {
                // The embedded design-time logo is replaced only when brandConfig is true or the
                // configured logo is not "logologic.png". A null CompanyLogo throws here and is
                // caught and logged below.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // The stored "company.jpg" picture under the all-nines id is tried first. If
                    // that yields no bitmap, the picture named by CompanyLogo is loaded instead.
                    Bitmap img = Utils.Bytes2Bitmap(
                        _logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                            "99999999-9999-9999-9999-999999999999", true));
                    if (img != null)
                        xrPictureBox1.Image = img;
                    else
                        xrPictureBox1.Image =
                            Utils.Bytes2Bitmap(
                                _logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                // A logo failure is only logged, so the second block still sets the user name and
                // data and the report stays usable.
                Shared.Log.Error("addData: " + e.Message, e);
            }

            try
            {
                xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
                // The bracketed cell expressions read columns of the current row, so the table
                // needs columns named date, type, 0 through 23 and total.
                DataSource = result;
            }
            catch (Exception e)
            {
                Shared.Log.Error("", e);
            }
        }

        private void EmployeesWeekSchedulesXtraReport_DataSourceRowChanged(object sender,
            DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch only runs if it is set
            // elsewhere; base.Dispose still releases the report.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Formats a detail cell and clears its StylePriority flags so that the cell's own borders,
        /// font and colour take priority over the row and table settings. The text is a binding
        /// such as "[5]", which prints column 5 of the current row.
        /// </summary>
        private static void SetupValueCell(XRTableCell cell, string name, string text, double weight)
        {
            cell.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            cell.CanGrow = false;
            cell.Font = new Font("Arial", 8F);
            cell.ForeColor = Color.Black;
            cell.Name = name;
            cell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cell.StylePriority.UseBackColor = false;
            cell.StylePriority.UseBorders = false;
            cell.StylePriority.UseFont = false;
            cell.StylePriority.UseForeColor = false;
            cell.Text = text;
            cell.TextAlignment = TextAlignment.MiddleCenter;
            cell.Weight = weight;
        }

        /// <summary>
        /// Header counterpart of SetupValueCell, with bold text and borders on all sides. Weights
        /// are relative within a row: header weights sum to about 0.8441, so an hour cell gets
        /// 0.029515 / 0.8441 × 1144 ≈ 40 units. The detail weights give the same 40 units (0.029851
        /// / 0.8537 × 1144), which keeps the header and value columns aligned.
        /// </summary>
        private static void SetupHeaderCell(XRTableCell cell, string name, string text, double weight)
        {
            cell.BorderColor = Color.Black;
            cell.Borders = BorderSide.All;
            cell.CanGrow = false;
            cell.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            cell.ForeColor = Color.FromArgb(64, 64, 64);
            cell.Name = name;
            cell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cell.StylePriority.UseBorderColor = false;
            cell.StylePriority.UseBorders = false;
            cell.StylePriority.UseFont = false;
            cell.StylePriority.UseForeColor = false;
            cell.Text = text;
            cell.TextAlignment = TextAlignment.MiddleCenter;
            cell.Weight = weight;
        }

        /// <summary>
        /// Builds every band and control, bracketed by BeginInit/EndInit so that the tables lay out
        /// their rows once. Detail rows use xrControlStyle1 as the odd-row style, which shades
        /// alternate rows Gainsboro. GroupHeader1 repeats the hour header on each page. Both tables
        /// are 1144 units wide, which fills the 1169-unit page width minus the 10 and 15 side
        /// margins.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(XtraReportTotalsTemperature));
            Detail = new DetailBand();
            xrTable3 = new XRTable();
            xrTableRow3 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCellDayValue1 = new XRTableCell();
            xrTableCellDayValue2 = new XRTableCell();
            xrTableCellDayValue3 = new XRTableCell();
            xrTableCellDayValue4 = new XRTableCell();
            xrTableCellDayValue5 = new XRTableCell();
            xrTableCellDayValue6 = new XRTableCell();
            xrTableCellDayValue7 = new XRTableCell();
            xrTableCellDayValue8 = new XRTableCell();
            xrTableCellDayValue9 = new XRTableCell();
            xrTableCellDayValue10 = new XRTableCell();
            xrTableCellDayValue11 = new XRTableCell();
            xrTableCellDayValue12 = new XRTableCell();
            xrTableCellDayValue13 = new XRTableCell();
            xrTableCellDayValue14 = new XRTableCell();
            xrTableCellDayValue15 = new XRTableCell();
            xrTableCellDayValue16 = new XRTableCell();
            xrTableCellDayValue17 = new XRTableCell();
            xrTableCellDayValue18 = new XRTableCell();
            xrTableCellDayValue19 = new XRTableCell();
            xrTableCellDayValue20 = new XRTableCell();
            xrTableCellDayValue21 = new XRTableCell();
            xrTableCellDayValue22 = new XRTableCell();
            xrTableCellDayValue23 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            PageHeader = new PageHeaderBand();
            xrPictureBox3 = new XRPictureBox();
            xrLabel_report = new XRLabel();
            xrLabelReportTitle = new XRLabel();
            xrPictureBox1 = new XRPictureBox();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            xrControlStyle1 = new XRControlStyle();
            PageFooter = new PageFooterBand();
            xrLabel_DateHour = new XRLabel();
            xrPageInfo1 = new XRPageInfo();
            xrLine2 = new XRLine();
            xrLabel5 = new XRLabel();
            xrLine3 = new XRLine();
            xrLabelUsername = new XRLabel();
            xrPageInfo = new XRPageInfo();
            GroupHeader1 = new GroupHeaderBand();
            xrTable2 = new XRTable();
            xrTableRow6 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCellDay1 = new XRTableCell();
            xrTableCellDay2 = new XRTableCell();
            xrTableCellDay3 = new XRTableCell();
            xrTableCellDay4 = new XRTableCell();
            xrTableCellDay5 = new XRTableCell();
            xrTableCellDay6 = new XRTableCell();
            xrTableCellDay7 = new XRTableCell();
            xrTableCellDay8 = new XRTableCell();
            xrTableCellDay9 = new XRTableCell();
            xrTableCellDay10 = new XRTableCell();
            xrTableCellDay11 = new XRTableCell();
            xrTableCellDay12 = new XRTableCell();
            xrTableCellDay13 = new XRTableCell();
            xrTableCellDay14 = new XRTableCell();
            xrTableCellDay15 = new XRTableCell();
            xrTableCellDay16 = new XRTableCell();
            xrTableCellDay17 = new XRTableCell();
            xrTableCellDay18 = new XRTableCell();
            xrTableCellDay19 = new XRTableCell();
            xrTableCellDay20 = new XRTableCell();
            xrTableCellDay21 = new XRTableCell();
            xrTableCellDay22 = new XRTableCell();
            xrTableCellDay23 = new XRTableCell();
            xrTableCellDay24 = new XRTableCell();
            ((ISupportInitialize)xrTable3).BeginInit();
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)this).BeginInit();

            // Detail
            Detail.Controls.AddRange(new XRControl[] { xrTable3 });
            Detail.HeightF = 33.41667F;
            Detail.MultiColumn.Mode = MultiColumnMode.UseColumnCount;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = TextAlignment.TopLeft;

            // xrTable3
            xrTable3.BackColor = Color.Transparent;
            xrTable3.Borders = BorderSide.None;
            xrTable3.Font = new Font("Arial", 9.75F);
            xrTable3.LocationFloat = new PointFloat(0.0001271566F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.OddStyleName = "xrControlStyle1";
            xrTable3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
            xrTable3.SizeF = new SizeF(1144F, 33.41667F);
            xrTable3.StylePriority.UseFont = false;
            xrTable3.TextAlignment = TextAlignment.MiddleCenter;

            // xrTableRow3
            xrTableRow3.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableRow3.Cells.AddRange(new XRTableCell[]
            {
                xrTableCell3, xrTableCell7, xrTableCell4, xrTableCellDayValue1, xrTableCellDayValue2,
                xrTableCellDayValue3, xrTableCellDayValue4, xrTableCellDayValue5, xrTableCellDayValue6,
                xrTableCellDayValue7, xrTableCellDayValue8, xrTableCellDayValue9, xrTableCellDayValue10,
                xrTableCellDayValue11, xrTableCellDayValue12, xrTableCellDayValue13, xrTableCellDayValue14,
                xrTableCellDayValue15, xrTableCellDayValue16, xrTableCellDayValue17, xrTableCellDayValue18,
                xrTableCellDayValue19, xrTableCellDayValue20, xrTableCellDayValue21, xrTableCellDayValue22,
                xrTableCellDayValue23, xrTableCell5
            });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow3.StylePriority.UseBorders = false;
            xrTableRow3.TextAlignment = TextAlignment.TopLeft;
            xrTableRow3.Weight = 1D;

            // detail cells
            SetupValueCell(xrTableCell3, "xrTableCell3", "[date!dd-MM-yyyy]", 0.05522488642468348D);
            xrTableCell3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);

            xrTableCell7.Font = new Font("Arial", 8F);
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UsePadding = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            xrTableCell7.Text = "[type]";
            xrTableCell7.TextAlignment = TextAlignment.MiddleLeft;
            xrTableCell7.Weight = 0.05223975878915875D;

            SetupValueCell(xrTableCell4, "xrTableCell4", "[0]", 0.02985129028716762D);
            SetupValueCell(xrTableCellDayValue1, "xrTableCellDayValue1", "[1]", 0.02985129026059382D);
            SetupValueCell(xrTableCellDayValue2, "xrTableCellDayValue2", "[2]", 0.029851289896165693D);
            SetupValueCell(xrTableCellDayValue3, "xrTableCellDayValue3", "[3]", 0.029851290619975344D);
            SetupValueCell(xrTableCellDayValue4, "xrTableCellDayValue4", "[4]", 0.029851290260595773D);
            SetupValueCell(xrTableCellDayValue5, "xrTableCellDayValue5", "[5]", 0.029851289889556255D);
            SetupValueCell(xrTableCellDayValue6, "xrTableCellDayValue6", "[6]", 0.02985129060082008D);
            SetupValueCell(xrTableCellDayValue7, "xrTableCellDayValue7", "[7]", 0.029851289196554883D);
            SetupValueCell(xrTableCellDayValue8, "xrTableCellDayValue8", "[8]", 0.02985129135285807D);
            SetupValueCell(xrTableCellDayValue9, "xrTableCellDayValue9", "[9]", 0.02985128988710056D);
            SetupValueCell(xrTableCellDayValue10, "xrTableCellDayValue10", "[10]", 0.02985129114493498D);
            SetupValueCell(xrTableCellDayValue11, "xrTableCellDayValue11", "[11]", 0.029851289969316994D);
            SetupValueCell(xrTableCellDayValue12, "xrTableCellDayValue12", "[12]", 0.029851290526102917D);
            SetupValueCell(xrTableCellDayValue13, "xrTableCellDayValue13", "[13]", 0.029851290619979313D);
            SetupValueCell(xrTableCellDayValue14, "xrTableCellDayValue14", "[14]", 0.02985128993099854D);
            SetupValueCell(xrTableCellDayValue15, "xrTableCellDayValue15", "[15]", 0.02985128988553765D);
            SetupValueCell(xrTableCellDayValue16, "xrTableCellDayValue16", "[16]", 0.029851290661415647D);
            SetupValueCell(xrTableCellDayValue17, "xrTableCellDayValue17", "[17]", 0.0298512905684539D);
            SetupValueCell(xrTableCellDayValue18, "xrTableCellDayValue18", "[18]", 0.029851290568441935D);
            SetupValueCell(xrTableCellDayValue19, "xrTableCellDayValue19", "[19]", 0.029851290605867636D);
            SetupValueCell(xrTableCellDayValue20, "xrTableCellDayValue20", "[20]", 0.02985129066141764D);
            SetupValueCell(xrTableCellDayValue21, "xrTableCellDayValue21", "[21]", 0.029851291963639025D);
            SetupValueCell(xrTableCellDayValue22, "xrTableCellDayValue22", "[22]", 0.02985129066231837D);
            SetupValueCell(xrTableCellDayValue23, "xrTableCellDayValue23", "[23]", 0.029851289246725234D);

            xrTableCell5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell5.Font = new Font("Arial", 8F);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UsePadding = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "[total]";
            xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.029851205279031914D;

            // PageHeader
            PageHeader.Controls.AddRange(new XRControl[] { xrPictureBox3, xrLabel_report, xrLabelReportTitle, xrPictureBox1 });
            PageHeader.HeightF = 70.12498F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.TextAlignment = TextAlignment.TopLeft;

            // xrPictureBox3
            xrPictureBox3.ImageSource = new ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            xrPictureBox3.LocationFloat = new PointFloat(1086.083F, 0F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new SizeF(47.91663F, 54.2084F);
            xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;

            // xrLabel_report
            xrLabel_report.Font = new Font("Arial", 14.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            xrLabel_report.LocationFloat = new PointFloat(678.7664F, 0F);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_report.SizeF = new SizeF(397.9167F, 27.08333F);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = TextAlignment.TopRight;

            // xrLabelReportTitle
            xrLabelReportTitle.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabelReportTitle.LocationFloat = new PointFloat(678.7664F, 27.08332F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new SizeF(397.9166F, 37.49997F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Temperatura";
            xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;

            // xrPictureBox1
            xrPictureBox1.ImageSource = new ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            xrPictureBox1.LocationFloat = new PointFloat(0.0001192093F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(263F, 64F);
            xrPictureBox1.Sizing = ImageSizeMode.StretchImage;

            // TopMargin
            TopMargin.HeightF = 12F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = TextAlignment.TopLeft;

            // BottomMargin
            BottomMargin.HeightF = 11F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = TextAlignment.TopLeft;

            // xrControlStyle1
            xrControlStyle1.BackColor = Color.Gainsboro;
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

            // PageFooter
            PageFooter.Controls.AddRange(new XRControl[] { xrLabel_DateHour, xrPageInfo1, xrLine2, xrLabel5, xrLine3, xrLabelUsername, xrPageInfo });
            PageFooter.HeightF = 31.91668F;
            PageFooter.Name = "PageFooter";

            // xrLabel_DateHour
            xrLabel_DateHour.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new PointFloat(0F, 8.458344F);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_DateHour.SizeF = new SizeF(88.54187F, 23F);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            xrLabel_DateHour.TextAlignment = TextAlignment.MiddleCenter;

            // xrPageInfo1
            xrPageInfo1.Font = new Font("Arial", 9.75F);
            xrPageInfo1.LocationFloat = new PointFloat(98.68088F, 7.999992F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = PageInfo.DateTime;
            xrPageInfo1.SizeF = new SizeF(149.3193F, 21.45835F);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            xrPageInfo1.TextFormatString = "{0:dd/MM/yyyy HH:mm}";

            // xrLine2
            xrLine2.LineDirection = LineDirection.BackSlant;
            xrLine2.LocationFloat = new PointFloat(587.7498F, 8.458328F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new SizeF(33.33331F, 22.99998F);

            // xrLabel5
            xrLabel5.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            xrLabel5.LocationFloat = new PointFloat(622.1246F, 7.999992F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new SizeF(87.50015F, 23F);
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Utilizador:";

            // xrLine3
            xrLine3.BorderColor = Color.Black;
            xrLine3.ForeColor = Color.FromArgb(231, 60, 49);
            xrLine3.LineStyle = DashStyle.Dash;
            xrLine3.LineWidth = 2F;
            xrLine3.LocationFloat = new PointFloat(0.0001271566F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrLine3.SizeF = new SizeF(1144F, 8.000001F);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;

            // xrLabelUsername
            xrLabelUsername.Font = new Font("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new PointFloat(710.6665F, 7.999992F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new SizeF(310.4165F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";

            // xrPageInfo
            xrPageInfo.Font = new Font("Arial", 9.75F);
            xrPageInfo.LocationFloat = new PointFloat(1021.083F, 7.999992F);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo.SizeF = new SizeF(122.9168F, 23F);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";

            // GroupHeader1
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTable2 });
            GroupHeader1.HeightF = 43.04171F;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;

            // xrTable2
            xrTable2.BackColor = Color.Empty;
            xrTable2.BorderColor = Color.FromArgb(64, 64, 64);
            xrTable2.Borders = BorderSide.None;
            xrTable2.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            xrTable2.LocationFloat = new PointFloat(0.0001271566F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow6 });
            xrTable2.SizeF = new SizeF(1144F, 43.04171F);
            xrTable2.StylePriority.UseBackColor = false;
            xrTable2.StylePriority.UseBorderColor = false;
            xrTable2.StylePriority.UseFont = false;
            xrTable2.TextAlignment = TextAlignment.MiddleCenter;

            // xrTableRow6
            xrTableRow6.BackColor = Color.WhiteSmoke;
            xrTableRow6.Cells.AddRange(new XRTableCell[]
            {
                xrTableCell1, xrTableCell6, xrTableCell2, xrTableCellDay1, xrTableCellDay2, xrTableCellDay3,
                xrTableCellDay4, xrTableCellDay5, xrTableCellDay6, xrTableCellDay7, xrTableCellDay8,
                xrTableCellDay9, xrTableCellDay10, xrTableCellDay11, xrTableCellDay12, xrTableCellDay13,
                xrTableCellDay14, xrTableCellDay15, xrTableCellDay16, xrTableCellDay17, xrTableCellDay18,
                xrTableCellDay19, xrTableCellDay20, xrTableCellDay21, xrTableCellDay22, xrTableCellDay23,
                xrTableCellDay24
            });
            xrTableRow6.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow6.StylePriority.UseBackColor = false;
            xrTableRow6.StylePriority.UseFont = false;
            xrTableRow6.TextAlignment = TextAlignment.TopLeft;
            xrTableRow6.Weight = 0.46774193548387094D;

            // header cells
            SetupHeaderCell(xrTableCell1, "xrTableCell1", "Data", 0.054602605345909425D);
            xrTableCell1.StylePriority.UseTextAlignment = false;

            xrTableCell6.BorderColor = Color.Black;
            xrTableCell6.Borders = BorderSide.All;
            xrTableCell6.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.StylePriority.UseBorderColor = false;
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UseForeColor = false;
            xrTableCell6.StylePriority.UseTextAlignment = false;
            xrTableCell6.Text = "Tipo";
            xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell6.Weight = 0.051651096318054826D;

            SetupHeaderCell(xrTableCell2, "xrTableCell2", "0h", 0.029514944161814514D);
            xrTableCell2.BackColor = Color.WhiteSmoke;
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;

            SetupHeaderCell(xrTableCellDay1, "xrTableCellDay1", "1h", 0.02951490146066741D);
            SetupHeaderCell(xrTableCellDay2, "xrTableCellDay2", "2h", 0.02951493523781438D);
            SetupHeaderCell(xrTableCellDay3, "xrTableCellDay3", "3h", 0.029514923978765407D);
            SetupHeaderCell(xrTableCellDay4, "xrTableCellDay4", "4h", 0.029514923978765394D);
            SetupHeaderCell(xrTableCellDay5, "xrTableCellDay5", "5h", 0.029514901460667403D);
            SetupHeaderCell(xrTableCellDay6, "xrTableCellDay6", "6h", 0.029514946496863384D);
            SetupHeaderCell(xrTableCellDay7, "xrTableCellDay7", "7h", 0.02951490146066739D);
            SetupHeaderCell(xrTableCellDay8, "xrTableCellDay8", "8h", 0.029514923978765404D);
            SetupHeaderCell(xrTableCellDay9, "xrTableCellDay9", "9h", 0.029514943593267638D);
            SetupHeaderCell(xrTableCellDay10, "xrTableCellDay10", "10h", 0.02951487603897369D);
            SetupHeaderCell(xrTableCellDay11, "xrTableCellDay11", "11h", 0.0295149675631635D);
            SetupHeaderCell(xrTableCellDay12, "xrTableCellDay12", "12h", 0.029514919623371792D);
            SetupHeaderCell(xrTableCellDay13, "xrTableCellDay13", "13h", 0.029514969014961374D);
            SetupHeaderCell(xrTableCellDay14, "xrTableCellDay14", "14h", 0.029514921164003134D);
            SetupHeaderCell(xrTableCellDay15, "xrTableCellDay15", "15h", 0.029514876127807163D);
            SetupHeaderCell(xrTableCellDay16, "xrTableCellDay16", "16h", 0.029514966200199118D);
            SetupHeaderCell(xrTableCellDay17, "xrTableCellDay17", "17h", 0.029514921164003158D);
            SetupHeaderCell(xrTableCellDay18, "xrTableCellDay18", "18h", 0.029514921164003144D);
            SetupHeaderCell(xrTableCellDay19, "xrTableCellDay19", "19h", 0.029514966200199125D);
            SetupHeaderCell(xrTableCellDay20, "xrTableCellDay20", "20h", 0.029514921075169682D);
            SetupHeaderCell(xrTableCellDay21, "xrTableCellDay21", "21h", 0.029514921075169672D);
            xrTableCellDay21.BackColor = Color.WhiteSmoke;
            xrTableCellDay21.StylePriority.UseBackColor = false;
            SetupHeaderCell(xrTableCellDay22, "xrTableCellDay22", "22h", 0.029515012599359482D);
            SetupHeaderCell(xrTableCellDay23, "xrTableCellDay23", "23h", 0.029514922526967517D);
            SetupHeaderCell(xrTableCellDay24, "xrTableCellDay24", "Total", 0.02951463275262919D);

            // report
            Bands.AddRange(new Band[] { Detail, PageHeader, TopMargin, BottomMargin, PageFooter, GroupHeader1 });
            Landscape = true;
            Margins = new Margins(10, 15, 12, 11);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { xrControlStyle1 });
            Version = "20.1";
            DataSourceRowChanged += EmployeesWeekSchedulesXtraReport_DataSourceRowChanged;
            ((ISupportInitialize)xrTable3).EndInit();
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
