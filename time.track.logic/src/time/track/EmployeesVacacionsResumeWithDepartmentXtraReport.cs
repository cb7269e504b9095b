/*
 * Builds a landscape A4 vacation summary report with one row per employee, grouped by the
 * "department" column under a header that repeats on every page. The constructor lays out the
 * bands, then optionally rebinds the number cell to rhEmployeeNumber. addData must be called
 * afterwards with a DataTable. It loads the logo and sets the title, header text, year and login,
 * then adds the department grouping and binds the table. Cells read columns by bracketed names
 * such as [name] or [balance], so the table must provide them.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track
{
    public class EmployeesVacacionsResumeWithDepartmentXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters read by the constructor and addData, and the database access
        /// used to load the logo.
        /// </summary>
        private readonly Logic _logic;

        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellAbr;
        private XRTableCell xrTableCellMai;
        private XRTableCell xrTableCellJul;
        private XRTableCell xrTableCellNov;
        private XRTableCell xrTableCellTotalVacancies;
        private XRControlStyle xrControlStyle1;
        private PageFooterBand PageFooter;
        private XRTable xrTableFixed;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCell199;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek12;
        private XRTableCell xrTableCell201;
        private XRTableCell xrTableCell203;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell1;
        private IContainer components;
        public XRLabel xrLabelReportTitle;
        public XRLabel xrLabel_report;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRLine xrLine1;
        private XRLabel xrLabel5;
        private XRLine xrLine3;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelYear;
        private XRLabel labelMonth;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCellSheduledVacancies;
        private XRRichText xrRichTextCustomText;
        private XRLabel xrLabel9;
        private XRLabel xrLabel7;

        public EmployeesVacacionsResumeWithDepartmentXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            _logic = logic;

            // This runs after InitializeComponent, which sets "[number]"; if it ran earlier, the
            // designer value would overwrite it.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// Only the "Report" caption is localized here; every other caption keeps the literal text
        /// set in InitializeComponent.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void addData(DataTable data, int year, string login, string title, bool brandConfig)
        {
            try
            {
                // The logo is replaced only when brandConfig is true or the configured logo is not
                // the default file name; otherwise the embedded image stays. The stored company
                // picture is tried first, then the configured logo file. Any exception is logged
                // and the current image is kept.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    Bitmap img = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));

                    if (img != null)
                        this.xrPictureBox1.Image = img;
                    else
                        this.xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception exception)
            {
                Shared.Log.Error($"addData: {exception.Message}", exception);
            }

            // Only an empty string keeps the designer title "Férias - Resumo".
            if (title != "")
            {
                this.xrLabelReportTitle.Text = title;
            }

            // Turns placeholder markup into HTML: newlines and %br% become <br>, and %b%/%b2%,
            // %i%/%i2%, %u%/%u2% open and close bold, italic and underline. For example,
            // "%b%Note%b2%" becomes "<b>Note</b>".
            this.xrRichTextCustomText.Html = _logic.Parameters.ParametersDto.CustomReportHeaderText.Replace("\n", "<br>").Replace("%br%", "<br>").Replace("%b%", "<b>").Replace("%b2%", "</b>").Replace("%i%", "<i>").Replace("%i2%", "</i>").Replace("%u%", "<u>").Replace("%u2%", "</u>");
            // Resets the size to 10pt after Html is set, keeping the existing family and style.
            this.xrRichTextCustomText.Font = new Font(this.xrRichTextCustomText.Font.FontFamily, 10f, this.xrRichTextCustomText.Font.Style);

            this.xrLabelUsername.Text = login;
            this.xrLabelYear.Text = year.ToString();
            // Groups detail rows by the department column; the group header shows it through the
            // [department] label.
            GroupField g = new GroupField
            {
                FieldName = "department"
            };
            GroupHeader1.GroupFields.Add(g);

            this.DataSource = data;
        }

        /// <summary>
        /// Cell Weight values are relative widths within a row. The ten detail cells line up with
        /// the ten caption cells of xrTableRow7. The lettered row above them documents the
        /// arithmetic, where C=A+B and F=C-D-E.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeesVacacionsResumeWithDepartmentXtraReport));
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCellNumber = new XRTableCell();
            this.xrTableCellName = new XRTableCell();
            this.xrTableCellAbr = new XRTableCell();
            this.xrTableCellMai = new XRTableCell();
            this.xrTableCellJul = new XRTableCell();
            this.xrTableCellNov = new XRTableCell();
            this.xrTableCellSheduledVacancies = new XRTableCell();
            this.xrTableCellTotalVacancies = new XRTableCell();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.PageHeader = new PageHeaderBand();
            this.xrRichTextCustomText = new XRRichText();
            this.xrLabelYear = new XRLabel();
            this.labelMonth = new XRLabel();
            this.xrLabelReportTitle = new XRLabel();
            this.xrLabel_report = new XRLabel();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrPictureBox3 = new XRPictureBox();
            this.TopMargin = new TopMarginBand();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrTableFixed = new XRTable();
            this.xrTableRow6 = new XRTableRow();
            this.xrTableCell72 = new XRTableCell();
            this.xrTableCellDay1 = new XRTableCell();
            this.xrTableCellDay10 = new XRTableCell();
            this.xrTableCellDay11 = new XRTableCell();
            this.xrTableCellDay12 = new XRTableCell();
            this.xrTableCell199 = new XRTableCell();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableRow7 = new XRTableRow();
            this.xrTableCell74 = new XRTableCell();
            this.xrTableCell75 = new XRTableCell();
            this.xrTableCellDayWeek1 = new XRTableCell();
            this.xrTableCellDayWeek10 = new XRTableCell();
            this.xrTableCellDayWeek11 = new XRTableCell();
            this.xrTableCellDayWeek12 = new XRTableCell();
            this.xrTableCell201 = new XRTableCell();
            this.xrTableCell203 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.xrControlStyle1 = new XRControlStyle();
            this.PageFooter = new PageFooterBand();
            this.xrLabelUsername = new XRLabel();
            this.xrLabel_DateHour = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLine1 = new XRLine();
            this.xrLabel5 = new XRLabel();
            this.xrLine3 = new XRLine();
            this.xrPageInfo = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            this.xrLabel9 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            ((ISupportInitialize)this.xrTable1).BeginInit();
            ((ISupportInitialize)this.xrRichTextCustomText).BeginInit();
            ((ISupportInitialize)this.xrTableFixed).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.HeightF = 33F;
            this.Detail.MultiColumn.Mode = MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = BorderSide.None;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.OddStyleName = "xrControlStyle1";
            this.xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTable1.SizeF = new SizeF(1132.999F, 33F);
            this.xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCellName,
            this.xrTableCellAbr,
            this.xrTableCellMai,
            this.xrTableCellJul,
            this.xrTableCellNov,
            this.xrTableCellSheduledVacancies,
            this.xrTableCellTotalVacancies,
            this.xrTableCell1,
            this.xrTableCell3});
            this.xrTableRow2.Font = new Font("Times New Roman", 8F);
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow2.StylePriority.UseFont = false;
            this.xrTableRow2.StylePriority.UsePadding = false;
            this.xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            this.xrTableCellNumber.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellNumber.Font = new Font("Arial", 8F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.02989204534738657D;
            // 
            // xrTableCellName
            // 
            this.xrTableCellName.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellName.Font = new Font("Arial", 8F);
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBorders = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UsePadding = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.12136163966522265D;
            // 
            // xrTableCellAbr
            // 
            this.xrTableCellAbr.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellAbr.Font = new Font("Arial", 8F);
            this.xrTableCellAbr.Name = "xrTableCellAbr";
            this.xrTableCellAbr.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellAbr.StylePriority.UseFont = false;
            this.xrTableCellAbr.Text = "[expected]";
            this.xrTableCellAbr.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellAbr.Weight = 0.06576190839429419D;
            // 
            // xrTableCellMai
            // 
            this.xrTableCellMai.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellMai.Font = new Font("Arial", 8F);
            this.xrTableCellMai.Name = "xrTableCellMai";
            this.xrTableCellMai.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellMai.StylePriority.UseBorders = false;
            this.xrTableCellMai.StylePriority.UseFont = false;
            this.xrTableCellMai.Text = "[older]";
            this.xrTableCellMai.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellMai.Weight = 0.06576266554624147D;
            // 
            // xrTableCellJul
            // 
            this.xrTableCellJul.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellJul.Font = new Font("Arial", 8F);
            this.xrTableCellJul.Name = "xrTableCellJul";
            this.xrTableCellJul.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellJul.StylePriority.UseBorders = false;
            this.xrTableCellJul.StylePriority.UseFont = false;
            this.xrTableCellJul.Text = "[total]";
            this.xrTableCellJul.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellJul.Weight = 0.06576239187686288D;
            // 
            // xrTableCellNov
            // 
            this.xrTableCellNov.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellNov.Font = new Font("Arial", 8F);
            this.xrTableCellNov.Name = "xrTableCellNov";
            this.xrTableCellNov.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNov.StylePriority.UseBorders = false;
            this.xrTableCellNov.StylePriority.UseFont = false;
            this.xrTableCellNov.Text = "[approved]";
            this.xrTableCellNov.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellNov.Weight = 0.0657624830999892D;
            // 
            // xrTableCellSheduledVacancies
            // 
            this.xrTableCellSheduledVacancies.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellSheduledVacancies.Font = new Font("Arial", 8F);
            this.xrTableCellSheduledVacancies.Multiline = true;
            this.xrTableCellSheduledVacancies.Name = "xrTableCellSheduledVacancies";
            this.xrTableCellSheduledVacancies.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellSheduledVacancies.StylePriority.UseBorders = false;
            this.xrTableCellSheduledVacancies.StylePriority.UseFont = false;
            this.xrTableCellSheduledVacancies.Text = "[absencesYear]";
            this.xrTableCellSheduledVacancies.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellSheduledVacancies.Weight = 0.0657624830999892D;
            // 
            // xrTableCellTotalVacancies
            // 
            this.xrTableCellTotalVacancies.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalVacancies.Font = new Font("Arial", 8F);
            this.xrTableCellTotalVacancies.Name = "xrTableCellTotalVacancies";
            this.xrTableCellTotalVacancies.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalVacancies.StylePriority.UseBorders = false;
            this.xrTableCellTotalVacancies.StylePriority.UseFont = false;
            this.xrTableCellTotalVacancies.Text = "[balance]";
            this.xrTableCellTotalVacancies.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalVacancies.Weight = 0.06576218132553635D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell1.Font = new Font("Arial", 8F);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "[enjoyed]";
            this.xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.0657626420023236D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell3.Font = new Font("Arial", 8F);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "[absencesNextYear]";
            this.xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.06576226199633174D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.xrRichTextCustomText,
            this.xrLabelYear,
            this.labelMonth,
            this.xrLabelReportTitle,
            this.xrLabel_report,
            this.xrPictureBox1,
            this.xrPictureBox3});
            this.PageHeader.HeightF = 123.625F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrRichTextCustomText
            // 
            this.xrRichTextCustomText.Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrRichTextCustomText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74.58327F);
            this.xrRichTextCustomText.Name = "xrRichTextCustomText";
            this.xrRichTextCustomText.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrRichTextCustomText.SerializableRtfString = resources.GetString("xrRichTextCustomText.SerializableRtfString");
            this.xrRichTextCustomText.SizeF = new SizeF(1132.999F, 23F);
            this.xrRichTextCustomText.StylePriority.UseFont = false;
            // 
            // xrLabelYear
            // 
            this.xrLabelYear.BackColor = Color.WhiteSmoke;
            this.xrLabelYear.Font = new Font("Arial", 9.75F);
            this.xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(57.29199F, 104.9583F);
            this.xrLabelYear.Name = "xrLabelYear";
            this.xrLabelYear.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelYear.SizeF = new SizeF(1075.708F, 17.04167F);
            this.xrLabelYear.StylePriority.UseBackColor = false;
            this.xrLabelYear.StylePriority.UseFont = false;
            this.xrLabelYear.Text = "xrLabelYear";
            this.xrLabelYear.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // labelMonth
            // 
            this.labelMonth.BackColor = Color.WhiteSmoke;
            this.labelMonth.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.labelMonth.LocationFloat = new DevExpress.Utils.PointFloat(0F, 105F);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.labelMonth.SizeF = new SizeF(57.2915F, 17F);
            this.labelMonth.StylePriority.UseBackColor = false;
            this.labelMonth.StylePriority.UseFont = false;
            this.labelMonth.Text = "Ano:";
            this.labelMonth.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(672.0833F, 37.08332F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Férias - Resumo";
            this.xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new Font("Arial", 14.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(672.0833F, 10.00001F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1079.083F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 10F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.xrLabel9,
            this.xrLabel7,
            this.xrTableFixed});
            this.GroupHeader1.HeightF = 132.4583F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTableFixed
            // 
            this.xrTableFixed.BackColor = Color.WhiteSmoke;
            this.xrTableFixed.BorderColor = Color.FromArgb(64, 64, 64);
            this.xrTableFixed.Borders = BorderSide.All;
            this.xrTableFixed.Font = new Font("Arial", 9.75F);
            this.xrTableFixed.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.45834F);
            this.xrTableFixed.Name = "xrTableFixed";
            this.xrTableFixed.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableFixed.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrTableFixed.SizeF = new SizeF(1133F, 100F);
            this.xrTableFixed.StylePriority.UseBackColor = false;
            this.xrTableFixed.StylePriority.UseBorderColor = false;
            this.xrTableFixed.StylePriority.UseBorders = false;
            this.xrTableFixed.StylePriority.UseFont = false;
            this.xrTableFixed.StylePriority.UseForeColor = false;
            this.xrTableFixed.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell72,
            this.xrTableCellDay1,
            this.xrTableCellDay10,
            this.xrTableCellDay11,
            this.xrTableCellDay12,
            this.xrTableCell199,
            this.xrTableCell5,
            this.xrTableCell9,
            this.xrTableCell7});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow6.StylePriority.UsePadding = false;
            this.xrTableRow6.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow6.Weight = 0.8064516129032259D;
            // 
            // xrTableCell72
            // 
            this.xrTableCell72.BackColor = Color.Transparent;
            this.xrTableCell72.BorderColor = Color.Black;
            this.xrTableCell72.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell72.CanGrow = false;
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell72.StylePriority.UseBackColor = false;
            this.xrTableCell72.StylePriority.UseBorderColor = false;
            this.xrTableCell72.StylePriority.UseBorders = false;
            this.xrTableCell72.TextAlignment = TextAlignment.TopLeft;
            this.xrTableCell72.Weight = 0.42235503864038654D;
            // 
            // xrTableCellDay1
            // 
            this.xrTableCellDay1.BorderColor = Color.Black;
            this.xrTableCellDay1.Borders = BorderSide.All;
            this.xrTableCellDay1.CanShrink = true;
            this.xrTableCellDay1.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay1.Name = "xrTableCellDay1";
            this.xrTableCellDay1.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDay1.StylePriority.UseBorderColor = false;
            this.xrTableCellDay1.StylePriority.UseBorders = false;
            this.xrTableCellDay1.StylePriority.UseFont = false;
            this.xrTableCellDay1.StylePriority.UsePadding = false;
            this.xrTableCellDay1.StylePriority.UseTextAlignment = false;
            this.xrTableCellDay1.Text = "A";
            this.xrTableCellDay1.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDay1.Weight = 0.18363262205352565D;
            // 
            // xrTableCellDay10
            // 
            this.xrTableCellDay10.BorderColor = Color.Black;
            this.xrTableCellDay10.Borders = BorderSide.All;
            this.xrTableCellDay10.CanGrow = false;
            this.xrTableCellDay10.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay10.Name = "xrTableCellDay10";
            this.xrTableCellDay10.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDay10.StylePriority.UseBorderColor = false;
            this.xrTableCellDay10.StylePriority.UseBorders = false;
            this.xrTableCellDay10.StylePriority.UseFont = false;
            this.xrTableCellDay10.StylePriority.UsePadding = false;
            this.xrTableCellDay10.Text = "B";
            this.xrTableCellDay10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDay10.Weight = 0.18363262195382288D;
            // 
            // xrTableCellDay11
            // 
            this.xrTableCellDay11.BorderColor = Color.Black;
            this.xrTableCellDay11.Borders = BorderSide.All;
            this.xrTableCellDay11.CanGrow = false;
            this.xrTableCellDay11.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay11.Name = "xrTableCellDay11";
            this.xrTableCellDay11.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDay11.StylePriority.UseBorderColor = false;
            this.xrTableCellDay11.StylePriority.UseBorders = false;
            this.xrTableCellDay11.StylePriority.UseFont = false;
            this.xrTableCellDay11.StylePriority.UsePadding = false;
            this.xrTableCellDay11.Text = "C=A+B";
            this.xrTableCellDay11.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDay11.Weight = 0.18363262195382307D;
            // 
            // xrTableCellDay12
            // 
            this.xrTableCellDay12.BorderColor = Color.Black;
            this.xrTableCellDay12.Borders = BorderSide.All;
            this.xrTableCellDay12.CanGrow = false;
            this.xrTableCellDay12.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay12.Name = "xrTableCellDay12";
            this.xrTableCellDay12.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDay12.StylePriority.UseBorderColor = false;
            this.xrTableCellDay12.StylePriority.UseBorders = false;
            this.xrTableCellDay12.StylePriority.UseFont = false;
            this.xrTableCellDay12.StylePriority.UsePadding = false;
            this.xrTableCellDay12.Text = "D";
            this.xrTableCellDay12.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDay12.Weight = 0.18363262195382293D;
            // 
            // xrTableCell199
            // 
            this.xrTableCell199.BackColor = Color.WhiteSmoke;
            this.xrTableCell199.BorderColor = Color.Black;
            this.xrTableCell199.Borders = BorderSide.All;
            this.xrTableCell199.CanGrow = false;
            this.xrTableCell199.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell199.Name = "xrTableCell199";
            this.xrTableCell199.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell199.StylePriority.UseBackColor = false;
            this.xrTableCell199.StylePriority.UseBorderColor = false;
            this.xrTableCell199.StylePriority.UseBorders = false;
            this.xrTableCell199.StylePriority.UseFont = false;
            this.xrTableCell199.StylePriority.UsePadding = false;
            this.xrTableCell199.Text = "E";
            this.xrTableCell199.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell199.Weight = 0.18363261572744138D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.BackColor = Color.WhiteSmoke;
            this.xrTableCell5.BorderColor = Color.Black;
            this.xrTableCell5.Borders = BorderSide.All;
            this.xrTableCell5.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell5.Multiline = true;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell5.StylePriority.UseBackColor = false;
            this.xrTableCell5.StylePriority.UseBorderColor = false;
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UsePadding = false;
            this.xrTableCell5.Text = "F=C-D-E";
            this.xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.1836326157274414D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.BackColor = Color.WhiteSmoke;
            this.xrTableCell9.BorderColor = Color.Black;
            this.xrTableCell9.Borders = BorderSide.All;
            this.xrTableCell9.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell9.Multiline = true;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell9.StylePriority.UseBackColor = false;
            this.xrTableCell9.StylePriority.UseBorderColor = false;
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.StylePriority.UsePadding = false;
            this.xrTableCell9.Text = "G\r\n(Inclui as faltas da coluna E)";
            this.xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell9.Weight = 0.18363261572744136D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.BackColor = Color.WhiteSmoke;
            this.xrTableCell7.BorderColor = Color.Black;
            this.xrTableCell7.Borders = BorderSide.All;
            this.xrTableCell7.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell7.Multiline = true;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell7.StylePriority.UseBackColor = false;
            this.xrTableCell7.StylePriority.UseBorderColor = false;
            this.xrTableCell7.StylePriority.UseBorders = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UsePadding = false;
            this.xrTableCell7.Text = "H";
            this.xrTableCell7.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 0.18363261572744138D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell74,
            this.xrTableCell75,
            this.xrTableCellDayWeek1,
            this.xrTableCellDayWeek10,
            this.xrTableCellDayWeek11,
            this.xrTableCellDayWeek12,
            this.xrTableCell201,
            this.xrTableCell203,
            this.xrTableCell2,
            this.xrTableCell4});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow7.StylePriority.UsePadding = false;
            this.xrTableRow7.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow7.Weight = 0.8064516129032258D;
            // 
            // xrTableCell74
            // 
            this.xrTableCell74.BackColor = Color.WhiteSmoke;
            this.xrTableCell74.BorderColor = Color.Black;
            this.xrTableCell74.Borders = BorderSide.All;
            this.xrTableCell74.CanGrow = false;
            this.xrTableCell74.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell74.StylePriority.UseBackColor = false;
            this.xrTableCell74.StylePriority.UseBorderColor = false;
            this.xrTableCell74.StylePriority.UseBorders = false;
            this.xrTableCell74.StylePriority.UseFont = false;
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell74.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell74.Weight = 0.0566350412851186D;
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.BackColor = Color.WhiteSmoke;
            this.xrTableCell75.BorderColor = Color.Black;
            this.xrTableCell75.Borders = BorderSide.All;
            this.xrTableCell75.CanGrow = false;
            this.xrTableCell75.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell75.StylePriority.UseBackColor = false;
            this.xrTableCell75.StylePriority.UseBorderColor = false;
            this.xrTableCell75.StylePriority.UseBorders = false;
            this.xrTableCell75.StylePriority.UseFont = false;
            this.xrTableCell75.Text = "Nome";
            this.xrTableCell75.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell75.Weight = 0.2299383058294946D;
            // 
            // xrTableCellDayWeek1
            // 
            this.xrTableCellDayWeek1.BorderColor = Color.Black;
            this.xrTableCellDayWeek1.Borders = BorderSide.All;
            this.xrTableCellDayWeek1.CanShrink = true;
            this.xrTableCellDayWeek1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            this.xrTableCellDayWeek1.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDayWeek1.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek1.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek1.StylePriority.UseFont = false;
            this.xrTableCellDayWeek1.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek1.Text = "Nº de dias previstos no ano";
            this.xrTableCellDayWeek1.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek1.Weight = 0.12459680643990168D;
            // 
            // xrTableCellDayWeek10
            // 
            this.xrTableCellDayWeek10.BorderColor = Color.Black;
            this.xrTableCellDayWeek10.Borders = BorderSide.All;
            this.xrTableCellDayWeek10.CanGrow = false;
            this.xrTableCellDayWeek10.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            this.xrTableCellDayWeek10.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDayWeek10.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek10.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek10.StylePriority.UseFont = false;
            this.xrTableCellDayWeek10.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek10.Text = "Nº de dias do ano anterior";
            this.xrTableCellDayWeek10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek10.Weight = 0.12459740734858504D;
            // 
            // xrTableCellDayWeek11
            // 
            this.xrTableCellDayWeek11.BorderColor = Color.Black;
            this.xrTableCellDayWeek11.Borders = BorderSide.All;
            this.xrTableCellDayWeek11.CanGrow = false;
            this.xrTableCellDayWeek11.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            this.xrTableCellDayWeek11.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDayWeek11.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek11.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek11.StylePriority.UseFont = false;
            this.xrTableCellDayWeek11.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek11.Text = "Total";
            this.xrTableCellDayWeek11.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek11.Weight = 0.12459702710844436D;
            // 
            // xrTableCellDayWeek12
            // 
            this.xrTableCellDayWeek12.BorderColor = Color.Black;
            this.xrTableCellDayWeek12.Borders = BorderSide.All;
            this.xrTableCellDayWeek12.CanGrow = false;
            this.xrTableCellDayWeek12.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            this.xrTableCellDayWeek12.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDayWeek12.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek12.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek12.StylePriority.UseFont = false;
            this.xrTableCellDayWeek12.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek12.Text = "Nº de dias aprovados";
            this.xrTableCellDayWeek12.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek12.Weight = 0.12459706167572995D;
            // 
            // xrTableCell201
            // 
            this.xrTableCell201.BackColor = Color.WhiteSmoke;
            this.xrTableCell201.BorderColor = Color.Black;
            this.xrTableCell201.Borders = BorderSide.All;
            this.xrTableCell201.CanGrow = false;
            this.xrTableCell201.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCell201.Name = "xrTableCell201";
            this.xrTableCell201.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell201.StylePriority.UseBackColor = false;
            this.xrTableCell201.StylePriority.UseBorderColor = false;
            this.xrTableCell201.StylePriority.UseBorders = false;
            this.xrTableCell201.StylePriority.UseFont = false;
            this.xrTableCell201.StylePriority.UsePadding = false;
            this.xrTableCell201.Text = "Faltas por conta das férias do ano";
            this.xrTableCell201.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell201.Weight = 0.12459712686542299D;
            // 
            // xrTableCell203
            // 
            this.xrTableCell203.BackColor = Color.WhiteSmoke;
            this.xrTableCell203.BorderColor = Color.Black;
            this.xrTableCell203.Borders = BorderSide.All;
            this.xrTableCell203.CanGrow = false;
            this.xrTableCell203.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCell203.Name = "xrTableCell203";
            this.xrTableCell203.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell203.StylePriority.UseBackColor = false;
            this.xrTableCell203.StylePriority.UseBorderColor = false;
            this.xrTableCell203.StylePriority.UseBorders = false;
            this.xrTableCell203.StylePriority.UseFont = false;
            this.xrTableCell203.StylePriority.UsePadding = false;
            this.xrTableCell203.Text = "Saldo";
            this.xrTableCell203.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell203.Weight = 0.12459678554214246D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BorderColor = Color.Black;
            this.xrTableCell2.Borders = BorderSide.All;
            this.xrTableCell2.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UsePadding = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Nº dias gozados até hoje";
            this.xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.12459757215749287D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BorderColor = Color.Black;
            this.xrTableCell4.Borders = BorderSide.All;
            this.xrTableCell4.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell4.StylePriority.UseBorderColor = false;
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UsePadding = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "Faltas por conta das férias do ano seguinte";
            this.xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 0.12459688511843421D;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = Color.Gainsboro;
            this.xrControlStyle1.BorderColor = SystemColors.ControlText;
            this.xrControlStyle1.Borders = BorderSide.None;
            this.xrControlStyle1.BorderWidth = 1F;
            this.xrControlStyle1.Font = new Font("Times New Roman", 9.75F);
            this.xrControlStyle1.ForeColor = SystemColors.ControlText;
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrLabelUsername,
            this.xrLabel_DateHour,
            this.xrPageInfo1,
            this.xrLine1,
            this.xrLabel5,
            this.xrLine3,
            this.xrPageInfo});
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(634.6252F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new SizeF(88.54187F, 23F);
            this.xrLabel_DateHour.StylePriority.UseFont = false;
            this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            this.xrLabel_DateHour.Text = "Data / Hora:";
            this.xrLabel_DateHour.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new SizeF(275.3106F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLine1
            // 
            this.xrLine1.LineDirection = LineDirection.BackSlant;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(512.75F, 7.999992F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new SizeF(33.33331F, 23F);
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(546.0833F, 7.999992F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new SizeF(88.54187F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Utilizador:";
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = Color.Black;
            this.xrLine3.ForeColor = Color.FromArgb(231, 60, 49);
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new SizeF(1133F, 8.000002F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1004.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new SizeF(128.9169F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.Font = new Font("Arial", 9.5F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(110.4579F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new SizeF(1020.542F, 25F);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "[department]";
            this.xrLabel9.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.xrLabel7.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new SizeF(110.4579F, 25F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseForeColor = false;
            this.xrLabel7.Text = "Departamento:";
            this.xrLabel7.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // EmployeesVacacionsResumeWithDepartmentXtraReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.PageHeader,
            this.TopMargin,
            this.GroupHeader1,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(18, 18, 10, 12);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new XRControlStyle[] { this.xrControlStyle1 });
            this.Version = "20.1";
            ((ISupportInitialize)this.xrTable1).EndInit();
            ((ISupportInitialize)this.xrRichTextCustomText).EndInit();
            ((ISupportInitialize)this.xrTableFixed).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
