/*
 * Defines a landscape A4 DevExpress report listing employees. The header holds a logo, a title and
 * a date range, followed by a column header row and one detail row per data record. The footer
 * shows the user, the print time and page numbers. The constructor builds the layout and then
 * replaces the design-time Portuguese texts with localized resources. addData must be called
 * afterwards to set the logo, the user, the dates and the data source.
 */
namespace time.track
{
	using logic;
	using logic.Resources.Localization;
	using utils;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Imaging;

	public class XtraReportProofOfLifeReportEmployees : XtraReport
    {
        /// <summary>
        /// Supplies the parameters and database access that addData reads.
        /// </summary>
        private readonly Logic _logic;
        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRControlStyle xrControlStyle1;
        private PageFooterBand PageFooter;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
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
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell7;

        public XtraReportProofOfLifeReportEmployees(Logic logic)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to the controls created there.
            InitializeLanguageResource();
            _logic = logic;
		}
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel2.Text = Resx.User + ":";
            xrLabel12.Text = Resx.To.ToLower();
            xrPageInfo.Format = Resx.Page0Of1;
            xrLabelReportTitle.Text = Resx.PensionersReport;
            xrTableCell2.Text = Resx.Number;
            xrTableCell3.Text = Resx.Name;
            xrTableCell4.Text = Resx.State;
            xrTableCell5.Text = Resx.DateOfLastProofOfLife;
        }
        public void addData(System.Data.DataTable movData,DateTime start,DateTime stop,bool brandConfig)
        {
			try
			{
                // The design-time logo is replaced when branding is requested or when the
                // configured logo name differs from "logologic.png". Otherwise the embedded image
                // stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    Bitmap myCompanyImage = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    // A null bitmap falls back to looking up the configured company logo by name.
                    if (myCompanyImage != null)
                    {
                        xrPictureBox1.Image = myCompanyImage;
                    }
                    else
                    {
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
			catch (Exception e)
			{
				// Any failure while loading the logo is only logged, so the user, dates and data
				// below are still filled in.
				Shared.Log.Error("addData: " + e.Message, e);
			}
            xrLabelUsername.Text=_logic.Parameters.UserAutentication.Login;
            // Dates are written as dd-MM-yyyy regardless of culture.
            xrLabelStartDate.Text=start.ToString("dd-MM-yyyy");
            xrLabelStopDate.Text=stop.ToString("dd-MM-yyyy");
            // The table's columns must match the bracketed field names in the detail cells:
            // rhEmployeeNumber, name, department, statusText, dateProofOfLife and notes.
            DataSource = movData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tables are 1129 wide, which is the page width of 1169 minus the left and right
        /// margins of 23 and 17. Odd detail rows take the Gainsboro background from
        /// xrControlStyle1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XtraReportProofOfLifeReportEmployees));
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell9 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            PageHeader = new PageHeaderBand();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            TopMargin = new TopMarginBand();
            ReportHeader = new ReportHeaderBand();
            xrPictureBox1 = new XRPictureBox();
            xrPictureBox3 = new XRPictureBox();
            xrLabel_report = new XRLabel();
            xrLabelReportTitle = new XRLabel();
            xrLabelStartDate = new XRLabel();
            xrLabel12 = new XRLabel();
            xrLabelStopDate = new XRLabel();
            BottomMargin = new BottomMarginBand();
            xrControlStyle1 = new XRControlStyle();
            PageFooter = new PageFooterBand();
            xrLabelUsername = new XRLabel();
            xrPageInfo = new XRPageInfo();
            xrLabel2 = new XRLabel();
            xrLine2 = new XRLine();
            xrLine3 = new XRLine();
            xrLabel_DateHour = new XRLabel();
            xrPageInfo1 = new XRPageInfo();
            xrTableCell1 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable2 });
            Detail.HeightF = 25f;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.BorderColor = Color.FromArgb(64, 64, 64);
            xrTable2.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTable2.Font = new Font("Arial", 9.75f);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTable2.Name = "xrTable2";
            xrTable2.OddStyleName = "xrControlStyle1";
            xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            xrTable2.SizeF = new SizeF(1129f, 25f);
            xrTable2.StylePriority.UseBorderColor = false;
            xrTable2.StylePriority.UseBorders = false;
            xrTable2.StylePriority.UseFont = false;
            xrTable2.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell9, xrTableCell10, xrTableCell6, xrTableCell11, xrTableCell12, xrTableCell8 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            xrTableRow2.Weight = 1d;
            // 
            // xrTableCell9
            // 
            xrTableCell9.BorderColor = Color.Black;
            xrTableCell9.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell9.Font = new Font("Arial", 8f);
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.OddStyleName = "xrControlStyle1";
            xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell9.StylePriority.UseBorderColor = false;
            xrTableCell9.StylePriority.UseBorders = false;
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.Text = "[rhEmployeeNumber]";
            xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell9.Weight = 0.11093793492853776;
            // 
            // xrTableCell10
            // 
            xrTableCell10.BorderColor = Color.Black;
            xrTableCell10.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell10.Font = new Font("Arial", 8f);
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.OddStyleName = "xrControlStyle1";
            xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell10.StylePriority.UseBorderColor = false;
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.Text = "[name]";
            xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell10.TextFormatString = "{0:dd-MM-yyyy}";
            xrTableCell10.Weight = 0.11093793492853776;
            xrTableCell10.XlsxFormatString = "dd-MM-yyyy";
            // 
            // xrTableCell11
            // 
            xrTableCell11.BorderColor = Color.Black;
            xrTableCell11.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell11.Font = new Font("Arial", 8f);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.OddStyleName = "xrControlStyle1";
            xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell11.StylePriority.UseBorderColor = false;
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.Text = "[statusText]";
            xrTableCell11.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell11.Weight = 0.11093793492853776;
            // 
            // xrTableCell12
            // 
            xrTableCell12.BorderColor = Color.Black;
            xrTableCell12.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.Font = new Font("Arial", 8f);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.OddStyleName = "xrControlStyle1";
            xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell12.StylePriority.UseBorderColor = false;
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.Text = "[dateProofOfLife!yyyy-MM-dd]";
            xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell12.Weight = 0.11093793492853776;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { xrTable1 });
            PageHeader.HeightF = 33f;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            PageHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            xrTable1.BackColor = Color.WhiteSmoke;
            xrTable1.BorderColor = Color.FromArgb(64, 64, 64);
            xrTable1.Borders = BorderSide.All;
            xrTable1.Font = new Font("Arial", 10f, FontStyle.Bold);
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            xrTable1.SizeF = new SizeF(1129f, 33f);
            xrTable1.StylePriority.UseBackColor = false;
            xrTable1.StylePriority.UseBorderColor = false;
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UseFont = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell2, xrTableCell3, xrTableCell1, xrTableCell4, xrTableCell5, xrTableCell7 });
            xrTableRow1.Font = new Font("Tahoma", 9.75f);
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTableRow1.StylePriority.UseFont = false;
            xrTableRow1.TextAlignment = TextAlignment.TopLeft;
            xrTableRow1.Weight = 1d;
            // 
            // xrTableCell2
            // 
            xrTableCell2.BackColor = Color.WhiteSmoke;
            xrTableCell2.BorderColor = Color.Black;
            xrTableCell2.Borders = BorderSide.All;
            xrTableCell2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell2.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseBorderColor = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseForeColor = false;
            xrTableCell2.Text = "Número";
            xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell2.Weight = 0.11400718758151765;
            // 
            // xrTableCell3
            // 
            xrTableCell3.BackColor = Color.WhiteSmoke;
            xrTableCell3.BorderColor = Color.Black;
            xrTableCell3.Borders = BorderSide.All;
            xrTableCell3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell3.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell3.StylePriority.UseBackColor = false;
            xrTableCell3.StylePriority.UseBorderColor = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseForeColor = false;
            xrTableCell3.Text = "Nome";
            xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell3.Weight = 0.11400718758151765;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BackColor = Color.WhiteSmoke;
            xrTableCell4.BorderColor = Color.Black;
            xrTableCell4.Borders = BorderSide.All;
            xrTableCell4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell4.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseBorderColor = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UseForeColor = false;
            xrTableCell4.Text = "Estado";
            xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 0.11400718758151765;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BackColor = Color.WhiteSmoke;
            xrTableCell5.BorderColor = Color.Black;
            xrTableCell5.Borders = BorderSide.All;
            xrTableCell5.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell5.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell5.StylePriority.UseBackColor = false;
            xrTableCell5.StylePriority.UseBorderColor = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseForeColor = false;
            xrTableCell5.Text = "Data da última prova de vida";
            xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.11400718758151765;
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
            ReportHeader.Controls.AddRange(new XRControl[] { xrPictureBox1, xrPictureBox3, xrLabel_report, xrLabelReportTitle, xrLabelStartDate, xrLabel12, xrLabelStopDate });
            ReportHeader.HeightF = 109.1042f;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            ReportHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 10.00001f);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(263f, 64f);
            xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1071.083f, 10.00001f);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new SizeF(47.91663f, 54.2084f);
            xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new Font("Arial", 14.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(668.6249f, 9.999974f);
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
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(668.6249f, 37.08331f);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelReportTitle.SizeF = new SizeF(397.9166f, 37.49997f);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Relatório de pensionistas";
            xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelStartDate
            // 
            xrLabelStartDate.BackColor = Color.WhiteSmoke;
            xrLabelStartDate.Font = new Font("Arial", 9.75f);
            xrLabelStartDate.LocationFloat = new DevExpress.Utils.PointFloat(0f, 92.10418f);
            xrLabelStartDate.Name = "xrLabelStartDate";
            xrLabelStartDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelStartDate.SizeF = new SizeF(137.5f, 17f);
            xrLabelStartDate.StylePriority.UseBackColor = false;
            xrLabelStartDate.StylePriority.UseFont = false;
            xrLabelStartDate.StylePriority.UseTextAlignment = false;
            xrLabelStartDate.Text = "xrLabelStartDate";
            xrLabelStartDate.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLabel12
            // 
            xrLabel12.BackColor = Color.WhiteSmoke;
            xrLabel12.Font = new Font("Arial", 9.75f);
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(137.5f, 92.06251f);
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel12.SizeF = new SizeF(34.375f, 17f);
            xrLabel12.StylePriority.UseBackColor = false;
            xrLabel12.StylePriority.UseFont = false;
            xrLabel12.Text = "a";
            xrLabel12.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLabelStopDate
            // 
            xrLabelStopDate.BackColor = Color.WhiteSmoke;
            xrLabelStopDate.Font = new Font("Arial", 9.75f);
            xrLabelStopDate.LocationFloat = new DevExpress.Utils.PointFloat(171.875f, 92.06251f);
            xrLabelStopDate.Name = "xrLabelStopDate";
            xrLabelStopDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelStopDate.SizeF = new SizeF(957.125f, 17.04167f);
            xrLabelStopDate.StylePriority.UseBackColor = false;
            xrLabelStopDate.StylePriority.UseFont = false;
            xrLabelStopDate.Text = "xrLabelStopDate";
            xrLabelStopDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 11f;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = Color.Gainsboro;
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { xrLabelUsername, xrPageInfo, xrLabel2, xrLine2, xrLine3, xrLabel_DateHour, xrPageInfo1 });
            PageFooter.HeightF = 33.00001f;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new Font("Arial", 9.75f);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(668.6249f, 7.999992f);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelUsername.SizeF = new SizeF(311.4582f, 23f);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new Font("Arial", 9.75f);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1006.083f, 7.999992f);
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
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(580.0829f, 7.999992f);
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
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(546.7496f, 8f);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new SizeF(33.33334f, 23f);
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = Color.Black;
            xrLine3.ForeColor = Color.FromArgb(231, 60, 49);
            xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            xrLine3.LineWidth = 2f;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrLine3.SizeF = new SizeF(1129f, 8f);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0f, 7.999992f);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel_DateHour.SizeF = new SizeF(88.54187f, 23f);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            xrLabel_DateHour.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new Font("Arial", 9.75f);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192f, 7.999992f);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrPageInfo1.PageInfo = PageInfo.DateTime;
            xrPageInfo1.SizeF = new SizeF(275.3106f, 21.45835f);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrTableCell1
            // 
            xrTableCell1.BackColor = Color.WhiteSmoke;
            xrTableCell1.BorderColor = Color.Black;
            xrTableCell1.Borders = BorderSide.All;
            xrTableCell1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell1.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell1.Multiline = true;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell1.StylePriority.UseBackColor = false;
            xrTableCell1.StylePriority.UseBorderColor = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseForeColor = false;
            xrTableCell1.Text = "Departamento";
            xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell1.Weight = 0.11400718758151765;
            // 
            // xrTableCell6
            // 
            xrTableCell6.BorderColor = Color.Black;
            xrTableCell6.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell6.Font = new Font("Arial", 8f);
            xrTableCell6.Multiline = true;
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.OddStyleName = "xrControlStyle1";
            xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell6.StylePriority.UseBorderColor = false;
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.Text = "[department]";
            xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell6.Weight = 0.11093793492853776;
            // 
            // xrTableCell7
            // 
            xrTableCell7.BackColor = Color.WhiteSmoke;
            xrTableCell7.BorderColor = Color.Black;
            xrTableCell7.Borders = BorderSide.All;
            xrTableCell7.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell7.ForeColor = Color.FromArgb(64, 64, 64);
            xrTableCell7.Multiline = true;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell7.StylePriority.UseBackColor = false;
            xrTableCell7.StylePriority.UseBorderColor = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UseForeColor = false;
            xrTableCell7.Text = "Notas";
            xrTableCell7.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell7.Weight = 0.11400718758151765;
            // 
            // xrTableCell8
            // 
            xrTableCell8.BorderColor = Color.Black;
            xrTableCell8.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell8.Font = new Font("Arial", 8f);
            xrTableCell8.Multiline = true;
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.OddStyleName = "xrControlStyle1";
            xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell8.StylePriority.UseBorderColor = false;
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.Text = "[notes]";
            xrTableCell8.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell8.Weight = 0.11093793492853776;
            // 
            // XtraReportProofOfLifeReportEmployees
            // 
            Bands.AddRange(new Band[] { Detail, PageHeader, TopMargin, ReportHeader, BottomMargin, PageFooter });
            Landscape = true;
            Margins = new System.Drawing.Printing.Margins(23, 17, 11, 11);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { xrControlStyle1 });
            Version = "20.1";
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
	}
}
