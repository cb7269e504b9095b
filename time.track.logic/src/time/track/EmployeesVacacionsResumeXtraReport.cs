/*
 * Builds a landscape A4 vacation summary report with one row per employee, filled from a
 * DataTable. The constructor lays out the bands, localizes the header label and can rebind the
 * number column. addData must then be called before rendering. It sets the logo, title, custom
 * header text, user and year, and binds the data last. The report does no arithmetic: each column
 * shows a value taken from the data, and the header letters and formulas only label them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track
{
    /// <summary>
    /// Each data row is laid out as number, name and then columns A to H, in the same order as the
    /// two-row header.
    /// </summary>
    public class EmployeesVacacionsResumeXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Supplies the report parameters and the database methods. The constructor and addData
        /// both read it.
        /// </summary>
        private readonly Logic _logic;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMai;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellJul;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNov;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalVacancies;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable xrTableFixed;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell199;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell201;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell203;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private IContainer components = null;
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelYear;
        private DevExpress.XtraReports.UI.XRLabel labelMonth;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSheduledVacancies;
        private DevExpress.XtraReports.UI.XRRichText xrRichTextCustomText;

        /// <summary>
        /// The binding switch must run after InitializeComponent, because that method sets the
        /// number cell to "[number]".
        /// </summary>
        public EmployeesVacacionsResumeXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            _logic = logic;
            // Makes the first column show the rhEmployeeNumber field instead of number.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }

        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = time.track.logic.Resources.Localization.Resx.Report;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Logo errors are caught and logged, so the rest of the report is still filled.
        /// </summary>
        public void addData(DataTable data, int year, string login, string title, bool brandConfig)
        {
            try
            {
                // When brandConfig is false and CompanyLogo equals "logologic.png", the image set
                // in the designer is kept.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    Bitmap logo = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                   "99999999-9999-9999-9999-999999999999", true));

                    // If the first lookup gives no bitmap, the picture configured in CompanyLogo
                    // is used instead.
                    if (logo != null)
                    {
                        xrPictureBox1.Image = logo;
                    }
                    else
                    {
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("addData: " + e.Message, e);
            }

            // An empty title keeps the designer title "Férias - Resumo". A null title is not equal
            // to "", so it is assigned.
            if (title != "") { xrLabelReportTitle.Text = title; }
            // Turns the placeholder markup into HTML. For example, "%b%Nota%b2%\nX" becomes
            // "<b>Nota</b><br>X". "%b2%" does not contain "%b%", so replacing in this order leaves
            // closing tags intact.
            xrRichTextCustomText.Html = _logic.Parameters.ParametersDto.CustomReportHeaderText
                .Replace("\n", "<br>").Replace("%br%", "<br>")
                .Replace("%b%", "<b>").Replace("%b2%", "</b>")
                .Replace("%i%", "<i>").Replace("%i2%", "</i>")
                .Replace("%u%", "<u>").Replace("%u2%", "</u>");
            // Keeps the font family and style but forces size 10, replacing the designer's 9.75.
            xrRichTextCustomText.Font = new Font(xrRichTextCustomText.Font.FontFamily, 10, xrRichTextCustomText.Font.Style);
            xrLabelUsername.Text = login;
            xrLabelYear.Text = year.ToString();
            // The data source is bound last, so the labels above are already set when rows are
            // printed.
            base.DataSource = data;
        }

        #region Designer generated code

        /// <summary>
        /// GroupHeader1 repeats the column header on every page. Alternate detail rows use the
        /// Gainsboro xrControlStyle1. The page is 1169 wide with 18 margins on each side, leaving
        /// 1133. The header table and the footer line use that full width, and the detail table
        /// uses almost all of it. Column widths come from cell weights that roughly match the
        /// header cells.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesVacacionsResumeXtraReport));
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellAbr = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMai = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellJul = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellNov = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellSheduledVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            labelMonth = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell199 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell201 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell203 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrRichTextCustomText = new DevExpress.XtraReports.UI.XRRichText();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrRichTextCustomText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrTable1});
            Detail.HeightF = 33F;
            Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.OddStyleName = "xrControlStyle1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            xrTableRow2});
            xrTable1.SizeF = new System.Drawing.SizeF(1132.999F, 33F);
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCellNumber,
            xrTableCellName,
            xrTableCellAbr,
            xrTableCellMai,
            xrTableCellJul,
            xrTableCellNov,
            xrTableCellSheduledVacancies,
            xrTableCellTotalVacancies,
            xrTableCell1,
            xrTableCell3});
            xrTableRow2.Font = new System.Drawing.Font("Times New Roman", 8F);
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableRow2.StylePriority.UseFont = false;
            xrTableRow2.StylePriority.UsePadding = false;
            xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow2.Weight = 1;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNumber.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.Text = "[number]";
            xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumber.Weight = 0.029892045347386567D;
            // 
            // xrTableCellName
            // 
            xrTableCellName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellName.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellName.Name = "xrTableCellName";
            xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellName.StylePriority.UseBorders = false;
            xrTableCellName.StylePriority.UseFont = false;
            xrTableCellName.StylePriority.UsePadding = false;
            xrTableCellName.StylePriority.UseTextAlignment = false;
            xrTableCellName.Text = "[name]";
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellName.Weight = 0.12136163966522265D;
            // 
            // xrTableCellAbr
            // 
            xrTableCellAbr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellAbr.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellAbr.Name = "xrTableCellAbr";
            xrTableCellAbr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellAbr.StylePriority.UseFont = false;
            xrTableCellAbr.Text = "[expected]";
            xrTableCellAbr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellAbr.Weight = 0.065761908394294193D;
            // 
            // xrTableCellMai
            // 
            xrTableCellMai.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMai.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellMai.Name = "xrTableCellMai";
            xrTableCellMai.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMai.StylePriority.UseBorders = false;
            xrTableCellMai.StylePriority.UseFont = false;
            xrTableCellMai.Text = "[older]";
            xrTableCellMai.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMai.Weight = 0.065762665546241466D;
            // 
            // xrTableCellJul
            // 
            xrTableCellJul.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellJul.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellJul.Name = "xrTableCellJul";
            xrTableCellJul.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellJul.StylePriority.UseBorders = false;
            xrTableCellJul.StylePriority.UseFont = false;
            xrTableCellJul.Text = "[total]";
            xrTableCellJul.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellJul.Weight = 0.065762391876862882D;
            // 
            // xrTableCellNov
            // 
            xrTableCellNov.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNov.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellNov.Name = "xrTableCellNov";
            xrTableCellNov.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNov.StylePriority.UseBorders = false;
            xrTableCellNov.StylePriority.UseFont = false;
            xrTableCellNov.Text = "[approved]";
            xrTableCellNov.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNov.Weight = 0.06576248309998919D;
            // 
            // xrTableCellSheduledVacancies
            // 
            xrTableCellSheduledVacancies.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellSheduledVacancies.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellSheduledVacancies.Multiline = true;
            xrTableCellSheduledVacancies.Name = "xrTableCellSheduledVacancies";
            xrTableCellSheduledVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellSheduledVacancies.StylePriority.UseBorders = false;
            xrTableCellSheduledVacancies.StylePriority.UseFont = false;
            xrTableCellSheduledVacancies.Text = "[absencesYear]";
            xrTableCellSheduledVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellSheduledVacancies.Weight = 0.06576248309998919D;
            // 
            // xrTableCellTotalVacancies
            // 
            xrTableCellTotalVacancies.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalVacancies.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCellTotalVacancies.Name = "xrTableCellTotalVacancies";
            xrTableCellTotalVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalVacancies.StylePriority.UseBorders = false;
            xrTableCellTotalVacancies.StylePriority.UseFont = false;
            xrTableCellTotalVacancies.Text = "[balance]";
            xrTableCellTotalVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalVacancies.Weight = 0.065762181325536346D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell1.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.Text = "[enjoyed]";
            xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell1.Weight = 0.065762642002323598D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell3.Font = new System.Drawing.Font("Arial", 8F);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "[absencesNextYear]";
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell3.Weight = 0.06576226199633174D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrRichTextCustomText,
            xrLabelYear,
            labelMonth,
            xrLabelReportTitle,
            xrLabel_report,
            xrPictureBox1,
            xrPictureBox3});
            PageHeader.HeightF = 123.625F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelYear
            // 
            xrLabelYear.BackColor = System.Drawing.Color.WhiteSmoke;
            xrLabelYear.Font = new System.Drawing.Font("Arial", 9.75F);
            xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(57.29199F, 104.9583F);
            xrLabelYear.Name = "xrLabelYear";
            xrLabelYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelYear.SizeF = new System.Drawing.SizeF(1075.708F, 17.04167F);
            xrLabelYear.StylePriority.UseBackColor = false;
            xrLabelYear.StylePriority.UseFont = false;
            xrLabelYear.Text = "xrLabelYear";
            xrLabelYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelMonth
            // 
            labelMonth.BackColor = System.Drawing.Color.WhiteSmoke;
            labelMonth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            labelMonth.LocationFloat = new DevExpress.Utils.PointFloat(0F, 105F);
            labelMonth.Name = "labelMonth";
            labelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            labelMonth.SizeF = new System.Drawing.SizeF(57.2915F, 17F);
            labelMonth.StylePriority.UseBackColor = false;
            labelMonth.StylePriority.UseFont = false;
            labelMonth.Text = "Ano:";
            labelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(672.0833F, 37.08332F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Férias - Resumo";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(672.0833F, 10.00001F);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", ((string)(resources.GetObject("xrPictureBox1.ImageSource"))));
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", ((string)(resources.GetObject("xrPictureBox3.ImageSource"))));
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1079.083F, 10.00001F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 10F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrTableFixed});
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupHeader1.RepeatEveryPage = true;
            GroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableFixed
            // 
            xrTableFixed.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableFixed.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableFixed.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            xrTableFixed.Font = new System.Drawing.Font("Arial", 9.75F);
            xrTableFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableFixed.Name = "xrTableFixed";
            xrTableFixed.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableFixed.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            xrTableRow6,
            xrTableRow7});
            xrTableFixed.SizeF = new System.Drawing.SizeF(1133F, 100F);
            xrTableFixed.StylePriority.UseBackColor = false;
            xrTableFixed.StylePriority.UseBorderColor = false;
            xrTableFixed.StylePriority.UseBorders = false;
            xrTableFixed.StylePriority.UseFont = false;
            xrTableFixed.StylePriority.UseForeColor = false;
            xrTableFixed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow6
            // 
            xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCell72,
            xrTableCellDay1,
            xrTableCellDay10,
            xrTableCellDay11,
            xrTableCellDay12,
            xrTableCell199,
            xrTableCell5,
            xrTableCell9,
            xrTableCell7});
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableRow6.StylePriority.UsePadding = false;
            xrTableRow6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow6.Weight = 0.80645161290322586D;
            // 
            // xrTableCell72
            // 
            xrTableCell72.BackColor = System.Drawing.Color.Transparent;
            xrTableCell72.BorderColor = System.Drawing.Color.Black;
            xrTableCell72.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell72.CanGrow = false;
            xrTableCell72.Name = "xrTableCell72";
            xrTableCell72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell72.StylePriority.UseBackColor = false;
            xrTableCell72.StylePriority.UseBorderColor = false;
            xrTableCell72.StylePriority.UseBorders = false;
            xrTableCell72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell72.Weight = 0.42235503864038654D;
            // 
            // xrTableCellDay1
            // 
            xrTableCellDay1.BorderColor = System.Drawing.Color.Black;
            xrTableCellDay1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDay1.CanShrink = true;
            xrTableCellDay1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCellDay1.Name = "xrTableCellDay1";
            xrTableCellDay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDay1.StylePriority.UseBorderColor = false;
            xrTableCellDay1.StylePriority.UseBorders = false;
            xrTableCellDay1.StylePriority.UseFont = false;
            xrTableCellDay1.StylePriority.UsePadding = false;
            xrTableCellDay1.StylePriority.UseTextAlignment = false;
            xrTableCellDay1.Text = "A";
            xrTableCellDay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay1.Weight = 0.18363262205352565D;
            // 
            // xrTableCellDay10
            // 
            xrTableCellDay10.BorderColor = System.Drawing.Color.Black;
            xrTableCellDay10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDay10.CanGrow = false;
            xrTableCellDay10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCellDay10.Name = "xrTableCellDay10";
            xrTableCellDay10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDay10.StylePriority.UseBorderColor = false;
            xrTableCellDay10.StylePriority.UseBorders = false;
            xrTableCellDay10.StylePriority.UseFont = false;
            xrTableCellDay10.StylePriority.UsePadding = false;
            xrTableCellDay10.Text = "B";
            xrTableCellDay10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay10.Weight = 0.18363262195382288D;
            // 
            // xrTableCellDay11
            // 
            xrTableCellDay11.BorderColor = System.Drawing.Color.Black;
            xrTableCellDay11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDay11.CanGrow = false;
            xrTableCellDay11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCellDay11.Name = "xrTableCellDay11";
            xrTableCellDay11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDay11.StylePriority.UseBorderColor = false;
            xrTableCellDay11.StylePriority.UseBorders = false;
            xrTableCellDay11.StylePriority.UseFont = false;
            xrTableCellDay11.StylePriority.UsePadding = false;
            xrTableCellDay11.Text = "C=A+B";
            xrTableCellDay11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay11.Weight = 0.18363262195382307D;
            // 
            // xrTableCellDay12
            // 
            xrTableCellDay12.BorderColor = System.Drawing.Color.Black;
            xrTableCellDay12.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDay12.CanGrow = false;
            xrTableCellDay12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCellDay12.Name = "xrTableCellDay12";
            xrTableCellDay12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDay12.StylePriority.UseBorderColor = false;
            xrTableCellDay12.StylePriority.UseBorders = false;
            xrTableCellDay12.StylePriority.UseFont = false;
            xrTableCellDay12.StylePriority.UsePadding = false;
            xrTableCellDay12.Text = "D";
            xrTableCellDay12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay12.Weight = 0.18363262195382293D;
            // 
            // xrTableCell199
            // 
            xrTableCell199.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell199.BorderColor = System.Drawing.Color.Black;
            xrTableCell199.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell199.CanGrow = false;
            xrTableCell199.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCell199.Name = "xrTableCell199";
            xrTableCell199.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell199.StylePriority.UseBackColor = false;
            xrTableCell199.StylePriority.UseBorderColor = false;
            xrTableCell199.StylePriority.UseBorders = false;
            xrTableCell199.StylePriority.UseFont = false;
            xrTableCell199.StylePriority.UsePadding = false;
            xrTableCell199.Text = "E";
            xrTableCell199.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell199.Weight = 0.18363261572744138D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell5.BorderColor = System.Drawing.Color.Black;
            xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCell5.Multiline = true;
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell5.StylePriority.UseBackColor = false;
            xrTableCell5.StylePriority.UseBorderColor = false;
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UsePadding = false;
            xrTableCell5.Text = "F=C-D-E";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.1836326157274414D;
            // 
            // xrTableCell9
            // 
            xrTableCell9.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell9.BorderColor = System.Drawing.Color.Black;
            xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCell9.Multiline = true;
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell9.StylePriority.UseBackColor = false;
            xrTableCell9.StylePriority.UseBorderColor = false;
            xrTableCell9.StylePriority.UseBorders = false;
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.StylePriority.UsePadding = false;
            xrTableCell9.Text = "G\r\n(Inclui as faltas da coluna E)";
            xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell9.Weight = 0.18363261572744136D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell7.BorderColor = System.Drawing.Color.Black;
            xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            xrTableCell7.Multiline = true;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell7.StylePriority.UseBackColor = false;
            xrTableCell7.StylePriority.UseBorderColor = false;
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UsePadding = false;
            xrTableCell7.Text = "H";
            xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell7.Weight = 0.18363261572744138D;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCell74,
            xrTableCell75,
            xrTableCellDayWeek1,
            xrTableCellDayWeek10,
            xrTableCellDayWeek11,
            xrTableCellDayWeek12,
            xrTableCell201,
            xrTableCell203,
            xrTableCell2,
            xrTableCell4});
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableRow7.StylePriority.UsePadding = false;
            xrTableRow7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow7.Weight = 0.80645161290322581D;
            // 
            // xrTableCell74
            // 
            xrTableCell74.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell74.BorderColor = System.Drawing.Color.Black;
            xrTableCell74.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell74.CanGrow = false;
            xrTableCell74.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell74.Name = "xrTableCell74";
            xrTableCell74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell74.StylePriority.UseBackColor = false;
            xrTableCell74.StylePriority.UseBorderColor = false;
            xrTableCell74.StylePriority.UseBorders = false;
            xrTableCell74.StylePriority.UseFont = false;
            xrTableCell74.Text = "Nº";
            xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell74.Weight = 0.056635041285118602D;
            // 
            // xrTableCell75
            // 
            xrTableCell75.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell75.BorderColor = System.Drawing.Color.Black;
            xrTableCell75.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell75.CanGrow = false;
            xrTableCell75.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell75.Name = "xrTableCell75";
            xrTableCell75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell75.StylePriority.UseBackColor = false;
            xrTableCell75.StylePriority.UseBorderColor = false;
            xrTableCell75.StylePriority.UseBorders = false;
            xrTableCell75.StylePriority.UseFont = false;
            xrTableCell75.Text = "Nome";
            xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell75.Weight = 0.22993830582949456D;
            // 
            // xrTableCellDayWeek1
            // 
            xrTableCellDayWeek1.BorderColor = System.Drawing.Color.Black;
            xrTableCellDayWeek1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayWeek1.CanShrink = true;
            xrTableCellDayWeek1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            xrTableCellDayWeek1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDayWeek1.StylePriority.UseBorderColor = false;
            xrTableCellDayWeek1.StylePriority.UseBorders = false;
            xrTableCellDayWeek1.StylePriority.UseFont = false;
            xrTableCellDayWeek1.StylePriority.UsePadding = false;
            xrTableCellDayWeek1.Text = "Nº de dias previstos no ano";
            xrTableCellDayWeek1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek1.Weight = 0.12459680643990168D;
            // 
            // xrTableCellDayWeek10
            // 
            xrTableCellDayWeek10.BorderColor = System.Drawing.Color.Black;
            xrTableCellDayWeek10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayWeek10.CanGrow = false;
            xrTableCellDayWeek10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            xrTableCellDayWeek10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDayWeek10.StylePriority.UseBorderColor = false;
            xrTableCellDayWeek10.StylePriority.UseBorders = false;
            xrTableCellDayWeek10.StylePriority.UseFont = false;
            xrTableCellDayWeek10.StylePriority.UsePadding = false;
            xrTableCellDayWeek10.Text = "Nº de dias do ano anterior";
            xrTableCellDayWeek10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek10.Weight = 0.12459740734858504D;
            // 
            // xrTableCellDayWeek11
            // 
            xrTableCellDayWeek11.BorderColor = System.Drawing.Color.Black;
            xrTableCellDayWeek11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayWeek11.CanGrow = false;
            xrTableCellDayWeek11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            xrTableCellDayWeek11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDayWeek11.StylePriority.UseBorderColor = false;
            xrTableCellDayWeek11.StylePriority.UseBorders = false;
            xrTableCellDayWeek11.StylePriority.UseFont = false;
            xrTableCellDayWeek11.StylePriority.UsePadding = false;
            xrTableCellDayWeek11.Text = "Total";
            xrTableCellDayWeek11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek11.Weight = 0.12459702710844436D;
            // 
            // xrTableCellDayWeek12
            // 
            xrTableCellDayWeek12.BorderColor = System.Drawing.Color.Black;
            xrTableCellDayWeek12.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayWeek12.CanGrow = false;
            xrTableCellDayWeek12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            xrTableCellDayWeek12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCellDayWeek12.StylePriority.UseBorderColor = false;
            xrTableCellDayWeek12.StylePriority.UseBorders = false;
            xrTableCellDayWeek12.StylePriority.UseFont = false;
            xrTableCellDayWeek12.StylePriority.UsePadding = false;
            xrTableCellDayWeek12.Text = "Nº de dias aprovados";
            xrTableCellDayWeek12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek12.Weight = 0.12459706167572995D;
            // 
            // xrTableCell201
            // 
            xrTableCell201.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell201.BorderColor = System.Drawing.Color.Black;
            xrTableCell201.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell201.CanGrow = false;
            xrTableCell201.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell201.Name = "xrTableCell201";
            xrTableCell201.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell201.StylePriority.UseBackColor = false;
            xrTableCell201.StylePriority.UseBorderColor = false;
            xrTableCell201.StylePriority.UseBorders = false;
            xrTableCell201.StylePriority.UseFont = false;
            xrTableCell201.StylePriority.UsePadding = false;
            xrTableCell201.Text = "Faltas por conta das férias do ano";
            xrTableCell201.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell201.Weight = 0.12459712686542299D;
            // 
            // xrTableCell203
            // 
            xrTableCell203.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell203.BorderColor = System.Drawing.Color.Black;
            xrTableCell203.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell203.CanGrow = false;
            xrTableCell203.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell203.Name = "xrTableCell203";
            xrTableCell203.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell203.StylePriority.UseBackColor = false;
            xrTableCell203.StylePriority.UseBorderColor = false;
            xrTableCell203.StylePriority.UseBorders = false;
            xrTableCell203.StylePriority.UseFont = false;
            xrTableCell203.StylePriority.UsePadding = false;
            xrTableCell203.Text = "Saldo";
            xrTableCell203.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell203.Weight = 0.12459678554214246D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.BorderColor = System.Drawing.Color.Black;
            xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell2.StylePriority.UseBorderColor = false;
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UsePadding = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.Text = "Nº dias gozados até hoje";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell2.Weight = 0.12459757215749287D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BorderColor = System.Drawing.Color.Black;
            xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrTableCell4.StylePriority.UseBorderColor = false;
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UsePadding = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "Faltas por conta das férias do ano seguinte";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 0.12459688511843421D;
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = System.Drawing.Color.Gainsboro;
            xrControlStyle1.BorderColor = System.Drawing.SystemColors.ControlText;
            xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrControlStyle1.BorderWidth = 1F;
            xrControlStyle1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            xrControlStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            xrControlStyle1.Name = "xrControlStyle1";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabelUsername,
            xrLabel_DateHour,
            xrPageInfo1,
            xrLine1,
            xrLabel5,
            xrLine3,
            xrPageInfo});
            PageFooter.HeightF = 30.99999F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(634.6252F, 7.999992F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            xrLabel_DateHour.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new System.Drawing.Font("Arial", 9.75F);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 21.45835F);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLine1
            // 
            xrLine1.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(512.75F, 7.999992F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel5
            // 
            xrLabel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(546.0833F, 7.999992F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Utilizador:";
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = System.Drawing.Color.Black;
            xrLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(60)))), ((int)(((byte)(49)))));
            xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            xrLine3.LineWidth = 2F;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLine3.SizeF = new System.Drawing.SizeF(1133F, 8.000002F);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1004.083F, 7.999992F);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo.SizeF = new System.Drawing.SizeF(128.9169F, 23F);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 12F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrRichTextCustomText
            // 
            xrRichTextCustomText.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrRichTextCustomText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74.58327F);
            xrRichTextCustomText.Name = "xrRichTextCustomText";
            xrRichTextCustomText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrRichTextCustomText.SerializableRtfString = resources.GetString("xrRichTextCustomText.SerializableRtfString");
            xrRichTextCustomText.SizeF = new System.Drawing.SizeF(1132.999F, 23F);
            xrRichTextCustomText.StylePriority.UseFont = false;
            // 
            // EmployeesVacacionsResumeXtraReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            PageHeader,
            TopMargin,
            GroupHeader1,
            PageFooter,
            BottomMargin});
            Landscape = true;
            Margins = new System.Drawing.Printing.Margins(18, 18, 10, 12);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            xrControlStyle1});
            Version = "20.1";
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrRichTextCustomText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
