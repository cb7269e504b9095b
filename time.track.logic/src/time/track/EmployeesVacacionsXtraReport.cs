/*
 * Builds a landscape A4 vacation report with one row per data record. Each row has a number, a
 * name, twelve month values and five total columns. The constructor lays out the bands, localizes
 * the labels and indexes the month cells. It then applies the numbering option from the shared
 * logic parameters. addData must then be called: it fills the header and footer from the
 * parameters and the caller's arguments, then binds the DataTable. The detail cells pull their
 * values through bracketed field expressions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{

    public class EmployeesVacacionsXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Read by the constructor for the numbering option, and by addData for the logo, header
        /// text, address and database image lookups.
        /// </summary>
        readonly logic.Logic _logic;
        /// <summary>
        /// Holds the twelve month header cells, January first, so index i matches month i+1.
        /// </summary>
        private readonly ArrayList monthsNunber;
        /// <summary>
        /// Holds the twelve detail value cells in the same January-to-December order as
        /// monthsNunber, so both lists share one index per month.
        /// </summary>
        private readonly ArrayList monthsValue;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// Bound to the [number] field by default; the constructor can switch it to another field.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellJan;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellFev;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMar;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMai;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellJun;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellJul;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAgo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSet;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellOut;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNov;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDez;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalVacancies;
        private XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable xrTableFixed;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell205;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell199;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell201;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell203;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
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
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCellSheduledVacancies;
        public XRLabel xrLabelAddress;
        public XRLabel xrLabelPostalCode;
        /// <summary>
        /// Gets its content as HTML in addData, built from the configured custom header text.
        /// </summary>
        private XRRichText xrRichTextCustomText;

        public EmployeesVacacionsXtraReport(logic.Logic logic)
        {
            // InitializeComponent must run first, because every later step reads or writes the
            // cells it creates.
            InitializeComponent();
            InitializeLanguageResource();

            // The lists must exist before LoadInitialData adds to them.
            monthsValue = new ArrayList();
            monthsNunber = new ArrayList();

            LoadInitialData();

            // Assigned before the parameter check below reads it; addData also depends on it.
            _logic = logic;

            // Replacing the cell text changes its binding expression, so each detail row reads the
            // rhEmployeeNumber column instead of number.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }

        /// <summary>
        /// Overwrites the designer's Portuguese defaults with localized strings. It also runs at
        /// the start of every addData call, so it resets the title each time.
        /// </summary>
        public void InitializeLanguageResource()
        {

            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel5.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.Vacations;
            // The Day1..Day12 cells in the upper header row receive the three-letter month names.
            xrTableCellDay1.Text = Resx.January3;
            xrTableCellDay2.Text = Resx.February3;
            xrTableCellDay3.Text = Resx.March3;
            xrTableCellDay4.Text = Resx.April3;
            xrTableCellDay5.Text = Resx.May3;
            xrTableCellDay6.Text = Resx.June3;
            xrTableCellDay7.Text = Resx.July3;
            xrTableCellDay8.Text = Resx.August3;
            xrTableCellDay9.Text = Resx.September3;
            xrTableCellDay10.Text = Resx.October3;
            xrTableCellDay11.Text = Resx.November3;
            xrTableCellDay12.Text = Resx.December3;
            // This cell spans the upper header row above the total columns.
            xrTableCell199.Text = Resx.TotalDays;
            xrTableCell74.Text = "Nº";
            xrTableCell75.Text = Resx.Name;
            xrTableCell201.Text = Resx.ApprovedVacation;
            xrTableCell203.Text = Resx.ExpectedVacation;
            xrTableCell2.Text = Resx.Balance;
            xrTableCell4.Text = Resx.Gozadas;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base
        /// report release its bands and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills both lists from January to December. It has to run after InitializeComponent, or
        /// it would store null references.
        /// </summary>
        private void LoadInitialData()
        {
            monthsNunber.Add(xrTableCellDay1);
            monthsNunber.Add(xrTableCellDay2);
            monthsNunber.Add(xrTableCellDay3);
            monthsNunber.Add(xrTableCellDay4);
            monthsNunber.Add(xrTableCellDay5);
            monthsNunber.Add(xrTableCellDay6);
            monthsNunber.Add(xrTableCellDay7);
            monthsNunber.Add(xrTableCellDay8);
            monthsNunber.Add(xrTableCellDay9);
            monthsNunber.Add(xrTableCellDay10);
            monthsNunber.Add(xrTableCellDay11);
            monthsNunber.Add(xrTableCellDay12);


            monthsValue.Add(xrTableCellJan);
            monthsValue.Add(xrTableCellFev);
            monthsValue.Add(xrTableCellMar);
            monthsValue.Add(xrTableCellAbr);
            monthsValue.Add(xrTableCellMai);
            monthsValue.Add(xrTableCellJun);
            monthsValue.Add(xrTableCellJul);
            monthsValue.Add(xrTableCellAgo);
            monthsValue.Add(xrTableCellSet);
            monthsValue.Add(xrTableCellOut);
            monthsValue.Add(xrTableCellNov);
            monthsValue.Add(xrTableCellDez);
        }

        /// <summary>
        /// Fills the header and footer, then binds the data. The table must contain every field
        /// named in the detail cells, such as name, the twelve gridColumnEmployeeN fields,
        /// vacancies, totVacancies, Saldo, enjoyed and notApproved.
        /// </summary>
        public void addData(DataTable data, int year, string login, string title, bool brandConfig)
        {
            // Resets the title to the localized default, so a custom title from an earlier call
            // does not carry over.
            InitializeLanguageResource();
            try
            {
                // The logo is replaced only when brandConfig is set or the configured logo differs
                // from logologic.png; otherwise the image embedded in the report resources stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // Tries the stored company picture first; if it yields no bitmap, the
                    // configured logo file is loaded instead.
                    var company = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (company != null)
                        xrPictureBox1.Image = company;
                    else
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
                
            }
            catch (Exception ex)
            {
                // A failure while loading images is only logged, and the report continues with
                // whatever image the picture box already holds.
                Log.Error("addData: " + ex.Message, ex);
            }
            // An empty title keeps the localized default set above.
            if (title != "")
                xrLabelReportTitle.Text = title;
            // Turns the plain-text markers into HTML, for example "%b%Hi%b2%\nAll" becomes
            // "<b>Hi</b><br>All".
            xrRichTextCustomText.Html = _logic.Parameters.ParametersDto.CustomReportHeaderText.Replace("\n", "<br>").Replace("%br%", "<br>").Replace("%b%", "<b>").Replace("%b2%", "</b>").Replace("%i%", "<i>").Replace("%i2%", "</i>").Replace("%u%", "<u>").Replace("%u2%", "</u>");
            // Forces size 10 but keeps the current font family and style.
            xrRichTextCustomText.Font = new Font(xrRichTextCustomText.Font.FontFamily, 10, xrRichTextCustomText.Font.Style);
            xrLabelAddress.Text = _logic.Parameters.ParametersDto.CompanyAddress;
            // With no zip code the line stays blank; otherwise, for example, zip 1234 and city
            // Town give "1234 - Town".
            xrLabelPostalCode.Text = string.IsNullOrEmpty(_logic.Parameters.ParametersDto.CompanyZipCode) ? "" : (_logic.Parameters.ParametersDto.CompanyZipCode + " - " + _logic.Parameters.ParametersDto.CompanyCity);
            xrLabelUsername.Text = login;
            xrLabelYear.Text = year.ToString();
            // The data is bound last, after every header and footer value has been set.
            DataSource = data;

        }

        /// <summary>
        /// Page size 1169 by 827 with Landscape matches A4 in the report's hundredths-of-an-inch
        /// units. GroupHeader1 repeats the two-row column header on every page. The lower header
        /// row and the detail row each have 19 cells, in the same column order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesVacacionsXtraReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJan = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellFev = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMar = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAbr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMai = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJun = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJul = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAgo = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSet = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOut = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellNov = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDez = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSheduledVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrRichTextCustomText = new DevExpress.XtraReports.UI.XRRichText();
            this.xrLabelAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPostalCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            this.labelMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell205 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell199 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell201 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell203 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextCustomText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.HeightF = 33F;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.OddStyleName = "xrControlStyle1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1146.999F, 33F);
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCellName,
            this.xrTableCellJan,
            this.xrTableCellFev,
            this.xrTableCellMar,
            this.xrTableCellAbr,
            this.xrTableCellMai,
            this.xrTableCellJun,
            this.xrTableCellJul,
            this.xrTableCellAgo,
            this.xrTableCellSet,
            this.xrTableCellOut,
            this.xrTableCellNov,
            this.xrTableCellDez,
            this.xrTableCellSheduledVacancies,
            this.xrTableCellTotalVacancies,
            this.xrTableCell1,
            this.xrTableCell3,
            this.xrTableCell5});
            this.xrTableRow2.Font = new Font("Times New Roman", 8F);
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow2.StylePriority.UseFont = false;
            this.xrTableRow2.StylePriority.UsePadding = false;
            this.xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1;
            // 
            // xrTableCellNumber
            // 
            this.xrTableCellNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellNumber.Font = new Font("Arial", 8F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.046535677352637016D;
            // 
            // xrTableCellName
            // 
            this.xrTableCellName.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellName.Font = new Font("Arial", 8F);
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBorders = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UsePadding = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.14477766287487076D;
            // 
            // xrTableCellJan
            // 
            this.xrTableCellJan.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellJan.CanShrink = true;
            this.xrTableCellJan.Font = new Font("Arial", 8F);
            this.xrTableCellJan.Name = "xrTableCellJan";
            this.xrTableCellJan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellJan.StylePriority.UseBorders = false;
            this.xrTableCellJan.StylePriority.UseFont = false;
            this.xrTableCellJan.StylePriority.UsePadding = false;
            this.xrTableCellJan.Text = "[gridColumnEmployee1]";
            this.xrTableCellJan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellJan.Weight = 0.061013443640124129D;
            // 
            // xrTableCellFev
            // 
            this.xrTableCellFev.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellFev.CanShrink = true;
            this.xrTableCellFev.Font = new Font("Arial", 8F);
            this.xrTableCellFev.Name = "xrTableCellFev";
            this.xrTableCellFev.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellFev.StylePriority.UseFont = false;
            this.xrTableCellFev.StylePriority.UsePadding = false;
            this.xrTableCellFev.Text = "[gridColumnEmployee2]";
            this.xrTableCellFev.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellFev.Weight = 0.061013443640124065D;
            // 
            // xrTableCellMar
            // 
            this.xrTableCellMar.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellMar.Font = new Font("Arial", 8F);
            this.xrTableCellMar.Name = "xrTableCellMar";
            this.xrTableCellMar.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellMar.StylePriority.UseBorders = false;
            this.xrTableCellMar.StylePriority.UseFont = false;
            this.xrTableCellMar.StylePriority.UsePadding = false;
            this.xrTableCellMar.Text = "[gridColumnEmployee3]";
            this.xrTableCellMar.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellMar.Weight = 0.0610134436401241D;
            // 
            // xrTableCellAbr
            // 
            this.xrTableCellAbr.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellAbr.Font = new Font("Arial", 8F);
            this.xrTableCellAbr.Name = "xrTableCellAbr";
            this.xrTableCellAbr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellAbr.StylePriority.UseFont = false;
            this.xrTableCellAbr.Text = "[gridColumnEmployee4]";
            this.xrTableCellAbr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAbr.Weight = 0.061013443640124114D;
            // 
            // xrTableCellMai
            // 
            this.xrTableCellMai.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellMai.Font = new Font("Arial", 8F);
            this.xrTableCellMai.Name = "xrTableCellMai";
            this.xrTableCellMai.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellMai.StylePriority.UseBorders = false;
            this.xrTableCellMai.StylePriority.UseFont = false;
            this.xrTableCellMai.Text = "[gridColumnEmployee5]";
            this.xrTableCellMai.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellMai.Weight = 0.06101344364012408D;
            // 
            // xrTableCellJun
            // 
            this.xrTableCellJun.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellJun.Font = new Font("Arial", 8F);
            this.xrTableCellJun.Name = "xrTableCellJun";
            this.xrTableCellJun.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellJun.StylePriority.UseFont = false;
            this.xrTableCellJun.Text = "[gridColumnEmployee6]";
            this.xrTableCellJun.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellJun.Weight = 0.06101344364012415D;
            // 
            // xrTableCellJul
            // 
            this.xrTableCellJul.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellJul.Font = new Font("Arial", 8F);
            this.xrTableCellJul.Name = "xrTableCellJul";
            this.xrTableCellJul.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellJul.StylePriority.UseBorders = false;
            this.xrTableCellJul.StylePriority.UseFont = false;
            this.xrTableCellJul.Text = "[gridColumnEmployee7]";
            this.xrTableCellJul.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellJul.Weight = 0.06101344364012404D;
            // 
            // xrTableCellAgo
            // 
            this.xrTableCellAgo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellAgo.Font = new Font("Arial", 8F);
            this.xrTableCellAgo.Name = "xrTableCellAgo";
            this.xrTableCellAgo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellAgo.StylePriority.UseFont = false;
            this.xrTableCellAgo.Text = "[gridColumnEmployee8]";
            this.xrTableCellAgo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAgo.Weight = 0.061013443640124135D;
            // 
            // xrTableCellSet
            // 
            this.xrTableCellSet.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellSet.Font = new Font("Arial", 8F);
            this.xrTableCellSet.Name = "xrTableCellSet";
            this.xrTableCellSet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellSet.StylePriority.UseBorders = false;
            this.xrTableCellSet.StylePriority.UseFont = false;
            this.xrTableCellSet.Text = "[gridColumnEmployee9]";
            this.xrTableCellSet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellSet.Weight = 0.061013443640124045D;
            // 
            // xrTableCellOut
            // 
            this.xrTableCellOut.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellOut.Font = new Font("Arial", 8F);
            this.xrTableCellOut.Name = "xrTableCellOut";
            this.xrTableCellOut.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellOut.StylePriority.UseFont = false;
            this.xrTableCellOut.Text = "[gridColumnEmployee10]";
            this.xrTableCellOut.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellOut.Weight = 0.06101344364012415D;
            // 
            // xrTableCellNov
            // 
            this.xrTableCellNov.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellNov.Font = new Font("Arial", 8F);
            this.xrTableCellNov.Name = "xrTableCellNov";
            this.xrTableCellNov.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNov.StylePriority.UseBorders = false;
            this.xrTableCellNov.StylePriority.UseFont = false;
            this.xrTableCellNov.Text = "[gridColumnEmployee11]";
            this.xrTableCellNov.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellNov.Weight = 0.06101344364012416D;
            // 
            // xrTableCellDez
            // 
            this.xrTableCellDez.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDez.Font = new Font("Arial", 8F);
            this.xrTableCellDez.Name = "xrTableCellDez";
            this.xrTableCellDez.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDez.StylePriority.UseFont = false;
            this.xrTableCellDez.Text = "[gridColumnEmployee12]";
            this.xrTableCellDez.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDez.Weight = 0.061013443640124045D;
            // 
            // xrTableCellSheduledVacancies
            // 
            this.xrTableCellSheduledVacancies.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellSheduledVacancies.Font = new Font("Arial", 8F);
            this.xrTableCellSheduledVacancies.Multiline = true;
            this.xrTableCellSheduledVacancies.Name = "xrTableCellSheduledVacancies";
            this.xrTableCellSheduledVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellSheduledVacancies.StylePriority.UseFont = false;
            this.xrTableCellSheduledVacancies.Text = "[vacancies]";
            this.xrTableCellSheduledVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellSheduledVacancies.Weight = 0.061013443640124045D;
            // 
            // xrTableCellTotalVacancies
            // 
            this.xrTableCellTotalVacancies.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellTotalVacancies.Font = new Font("Arial", 8F);
            this.xrTableCellTotalVacancies.Name = "xrTableCellTotalVacancies";
            this.xrTableCellTotalVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalVacancies.StylePriority.UseBorders = false;
            this.xrTableCellTotalVacancies.StylePriority.UseFont = false;
            this.xrTableCellTotalVacancies.Text = "[totVacancies]";
            this.xrTableCellTotalVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalVacancies.Weight = 0.06101350675817606D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell1.Font = new Font("Arial", 8F);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "[Saldo]";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.06101350675817607D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell3.Font = new Font("Arial", 8F);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "[enjoyed]";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.058944938841132366D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell5.Font = new Font("Arial", 8F);
            this.xrTableCell5.Multiline = true;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "[notApproved]";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.058944938841132366D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrRichTextCustomText,
            this.xrLabelAddress,
            this.xrLabelPostalCode,
            this.xrLabelYear,
            this.labelMonth,
            this.xrLabelReportTitle,
            this.xrLabel_report,
            this.xrPictureBox1,
            this.xrPictureBox3});
            this.PageHeader.HeightF = 173.625F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrRichTextCustomText
            // 
            this.xrRichTextCustomText.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrRichTextCustomText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80F);
            this.xrRichTextCustomText.Name = "xrRichTextCustomText";
            this.xrRichTextCustomText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrRichTextCustomText.SerializableRtfString = resources.GetString("xrRichTextCustomText.SerializableRtfString");
            this.xrRichTextCustomText.SizeF = new System.Drawing.SizeF(1146.998F, 23F);
            this.xrRichTextCustomText.StylePriority.UseFont = false;
            // 
            // xrLabelAddress
            // 
            this.xrLabelAddress.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 106F);
            this.xrLabelAddress.Name = "xrLabelAddress";
            this.xrLabelAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAddress.SizeF = new System.Drawing.SizeF(1147F, 20F);
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            this.xrLabelAddress.Text = "Morada";
            this.xrLabelAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelPostalCode
            // 
            this.xrLabelPostalCode.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelPostalCode.LocationFloat = new DevExpress.Utils.PointFloat(0.0006103516F, 126F);
            this.xrLabelPostalCode.Name = "xrLabelPostalCode";
            this.xrLabelPostalCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPostalCode.SizeF = new System.Drawing.SizeF(1147F, 20F);
            this.xrLabelPostalCode.StylePriority.UseFont = false;
            this.xrLabelPostalCode.StylePriority.UseTextAlignment = false;
            this.xrLabelPostalCode.Text = "Código postal";
            this.xrLabelPostalCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelYear
            // 
            this.xrLabelYear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabelYear.Font = new Font("Arial", 9.75F);
            this.xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(57.2926F, 149.9583F);
            this.xrLabelYear.Name = "xrLabelYear";
            this.xrLabelYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelYear.SizeF = new System.Drawing.SizeF(1089.708F, 17.04167F);
            this.xrLabelYear.StylePriority.UseBackColor = false;
            this.xrLabelYear.StylePriority.UseFont = false;
            this.xrLabelYear.Text = "xrLabelYear";
            this.xrLabelYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelMonth
            // 
            this.labelMonth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelMonth.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.labelMonth.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labelMonth.SizeF = new System.Drawing.SizeF(57.2915F, 17F);
            this.labelMonth.StylePriority.UseBackColor = false;
            this.labelMonth.StylePriority.UseFont = false;
            this.labelMonth.Text = "Ano:";
            this.labelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(672.0833F, 37.08331F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 36.9167F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Férias dos funcionários";
            this.xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new Font("Arial", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(672.0833F, 10.00001F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1079.083F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 10F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableFixed});
            this.GroupHeader1.HeightF = 62F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableFixed
            // 
            this.xrTableFixed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableFixed.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableFixed.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableFixed.Font = new Font("Arial", 9.75F);
            this.xrTableFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableFixed.Name = "xrTableFixed";
            this.xrTableFixed.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableFixed.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrTableFixed.SizeF = new System.Drawing.SizeF(1147F, 62F);
            this.xrTableFixed.StylePriority.UseBackColor = false;
            this.xrTableFixed.StylePriority.UseBorderColor = false;
            this.xrTableFixed.StylePriority.UseFont = false;
            this.xrTableFixed.StylePriority.UseForeColor = false;
            this.xrTableFixed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell205,
            this.xrTableCell72,
            this.xrTableCellDay1,
            this.xrTableCellDay2,
            this.xrTableCellDay3,
            this.xrTableCellDay4,
            this.xrTableCellDay5,
            this.xrTableCellDay6,
            this.xrTableCellDay7,
            this.xrTableCellDay8,
            this.xrTableCellDay9,
            this.xrTableCellDay10,
            this.xrTableCellDay11,
            this.xrTableCellDay12,
            this.xrTableCell199});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow6.StylePriority.UsePadding = false;
            this.xrTableRow6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow6.Weight = 0.46774193548387094D;
            // 
            // xrTableCell205
            // 
            this.xrTableCell205.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell205.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell205.CanGrow = false;
            this.xrTableCell205.Name = "xrTableCell205";
            this.xrTableCell205.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell205.StylePriority.UseBorderColor = false;
            this.xrTableCell205.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell205.Weight = 0.0666397995508444D;
            // 
            // xrTableCell72
            // 
            this.xrTableCell72.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell72.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell72.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell72.CanGrow = false;
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell72.StylePriority.UseBackColor = false;
            this.xrTableCell72.StylePriority.UseBorderColor = false;
            this.xrTableCell72.StylePriority.UseBorders = false;
            this.xrTableCell72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell72.Weight = 0.20732268695283984D;
            // 
            // xrTableCellDay1
            // 
            this.xrTableCellDay1.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay1.CanShrink = true;
            this.xrTableCellDay1.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay1.Name = "xrTableCellDay1";
            this.xrTableCellDay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDay1.StylePriority.UseBorderColor = false;
            this.xrTableCellDay1.StylePriority.UseBorders = false;
            this.xrTableCellDay1.StylePriority.UseFont = false;
            this.xrTableCellDay1.StylePriority.UsePadding = false;
            this.xrTableCellDay1.StylePriority.UseTextAlignment = false;
            this.xrTableCellDay1.Text = "Jan";
            this.xrTableCellDay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay1.Weight = 0.087372531254664347D;
            // 
            // xrTableCellDay2
            // 
            this.xrTableCellDay2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay2.CanShrink = true;
            this.xrTableCellDay2.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay2.Name = "xrTableCellDay2";
            this.xrTableCellDay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDay2.StylePriority.UseBorderColor = false;
            this.xrTableCellDay2.StylePriority.UseFont = false;
            this.xrTableCellDay2.StylePriority.UsePadding = false;
            this.xrTableCellDay2.Text = "Fev";
            this.xrTableCellDay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay2.Weight = 0.087372181374158557D;
            // 
            // xrTableCellDay3
            // 
            this.xrTableCellDay3.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay3.CanGrow = false;
            this.xrTableCellDay3.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay3.Name = "xrTableCellDay3";
            this.xrTableCellDay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDay3.StylePriority.UseBorderColor = false;
            this.xrTableCellDay3.StylePriority.UseBorders = false;
            this.xrTableCellDay3.StylePriority.UseFont = false;
            this.xrTableCellDay3.StylePriority.UsePadding = false;
            this.xrTableCellDay3.Text = "Mar";
            this.xrTableCellDay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay3.Weight = 0.087372158048791528D;
            // 
            // xrTableCellDay4
            // 
            this.xrTableCellDay4.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay4.CanGrow = false;
            this.xrTableCellDay4.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay4.Name = "xrTableCellDay4";
            this.xrTableCellDay4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay4.StylePriority.UseBorderColor = false;
            this.xrTableCellDay4.StylePriority.UseFont = false;
            this.xrTableCellDay4.Text = "Abr";
            this.xrTableCellDay4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay4.Weight = 0.087371784842918651D;
            // 
            // xrTableCellDay5
            // 
            this.xrTableCellDay5.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay5.CanGrow = false;
            this.xrTableCellDay5.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay5.Name = "xrTableCellDay5";
            this.xrTableCellDay5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay5.StylePriority.UseBorderColor = false;
            this.xrTableCellDay5.StylePriority.UseBorders = false;
            this.xrTableCellDay5.StylePriority.UseFont = false;
            this.xrTableCellDay5.Text = "Mai";
            this.xrTableCellDay5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay5.Weight = 0.087371784842918706D;
            // 
            // xrTableCellDay6
            // 
            this.xrTableCellDay6.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay6.CanGrow = false;
            this.xrTableCellDay6.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay6.Name = "xrTableCellDay6";
            this.xrTableCellDay6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay6.StylePriority.UseBorderColor = false;
            this.xrTableCellDay6.StylePriority.UseFont = false;
            this.xrTableCellDay6.Text = "Jun";
            this.xrTableCellDay6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay6.Weight = 0.08737257790539840D;
            // 
            // xrTableCellDay7
            // 
            this.xrTableCellDay7.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay7.CanGrow = false;
            this.xrTableCellDay7.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay7.Name = "xrTableCellDay7";
            this.xrTableCellDay7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay7.StylePriority.UseBorderColor = false;
            this.xrTableCellDay7.StylePriority.UseBorders = false;
            this.xrTableCellDay7.StylePriority.UseFont = false;
            this.xrTableCellDay7.Text = "Jul";
            this.xrTableCellDay7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay7.Weight = 0.087371411637045976D;
            // 
            // xrTableCellDay8
            // 
            this.xrTableCellDay8.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay8.CanGrow = false;
            this.xrTableCellDay8.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay8.Name = "xrTableCellDay8";
            this.xrTableCellDay8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay8.StylePriority.UseBorderColor = false;
            this.xrTableCellDay8.StylePriority.UseFont = false;
            this.xrTableCellDay8.Text = "Ago";
            this.xrTableCellDay8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay8.Weight = 0.08737215804879150D;
            // 
            // xrTableCellDay9
            // 
            this.xrTableCellDay9.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay9.CanGrow = false;
            this.xrTableCellDay9.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay9.Name = "xrTableCellDay9";
            this.xrTableCellDay9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay9.StylePriority.UseBorderColor = false;
            this.xrTableCellDay9.StylePriority.UseBorders = false;
            this.xrTableCellDay9.StylePriority.UseFont = false;
            this.xrTableCellDay9.Text = "Set";
            this.xrTableCellDay9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay9.Weight = 0.087371411637045865D;
            // 
            // xrTableCellDay10
            // 
            this.xrTableCellDay10.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay10.CanGrow = false;
            this.xrTableCellDay10.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay10.Name = "xrTableCellDay10";
            this.xrTableCellDay10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay10.StylePriority.UseBorderColor = false;
            this.xrTableCellDay10.StylePriority.UseFont = false;
            this.xrTableCellDay10.Text = "Out";
            this.xrTableCellDay10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay10.Weight = 0.087372181374158529D;
            // 
            // xrTableCellDay11
            // 
            this.xrTableCellDay11.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay11.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay11.CanGrow = false;
            this.xrTableCellDay11.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay11.Name = "xrTableCellDay11";
            this.xrTableCellDay11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay11.StylePriority.UseBorderColor = false;
            this.xrTableCellDay11.StylePriority.UseBorders = false;
            this.xrTableCellDay11.StylePriority.UseFont = false;
            this.xrTableCellDay11.Text = "Nov";
            this.xrTableCellDay11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay11.Weight = 0.087372181374158643D;
            // 
            // xrTableCellDay12
            // 
            this.xrTableCellDay12.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay12.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay12.CanGrow = false;
            this.xrTableCellDay12.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCellDay12.Name = "xrTableCellDay12";
            this.xrTableCellDay12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay12.StylePriority.UseBorderColor = false;
            this.xrTableCellDay12.StylePriority.UseFont = false;
            this.xrTableCellDay12.Text = "Dez";
            this.xrTableCellDay12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay12.Weight = 0.087371803850569644D;
            // 
            // xrTableCell199
            // 
            this.xrTableCell199.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell199.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell199.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell199.CanGrow = false;
            this.xrTableCell199.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell199.Name = "xrTableCell199";
            this.xrTableCell199.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell199.StylePriority.UseBackColor = false;
            this.xrTableCell199.StylePriority.UseBorderColor = false;
            this.xrTableCell199.StylePriority.UseFont = false;
            this.xrTableCell199.Text = "Total de Dias";
            this.xrTableCell199.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell199.Weight = 0.43093633682109816D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell74,
            this.xrTableCell75,
            this.xrTableCellDayWeek1,
            this.xrTableCellDayWeek2,
            this.xrTableCellDayWeek3,
            this.xrTableCellDayWeek4,
            this.xrTableCellDayWeek5,
            this.xrTableCellDayWeek6,
            this.xrTableCellDayWeek7,
            this.xrTableCellDayWeek8,
            this.xrTableCellDayWeek9,
            this.xrTableCellDayWeek10,
            this.xrTableCellDayWeek11,
            this.xrTableCellDayWeek12,
            this.xrTableCell201,
            this.xrTableCell203,
            this.xrTableCell2,
            this.xrTableCell4,
            this.xrTableCell6});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow7.StylePriority.UsePadding = false;
            this.xrTableRow7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow7.Weight = 0.532258064516129D;
            // 
            // xrTableCell74
            // 
            this.xrTableCell74.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell74.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell74.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell74.CanGrow = false;
            this.xrTableCell74.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell74.StylePriority.UseBackColor = false;
            this.xrTableCell74.StylePriority.UseBorderColor = false;
            this.xrTableCell74.StylePriority.UseFont = false;
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell74.Weight = 0.051016315921926631D;
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell75.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell75.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell75.CanGrow = false;
            this.xrTableCell75.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell75.StylePriority.UseBackColor = false;
            this.xrTableCell75.StylePriority.UseBorderColor = false;
            this.xrTableCell75.StylePriority.UseFont = false;
            this.xrTableCell75.Text = "Nome";
            this.xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell75.Weight = 0.15871713267478244D;
            // 
            // xrTableCellDayWeek1
            // 
            this.xrTableCellDayWeek1.Angle = 90F;
            this.xrTableCellDayWeek1.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek1.CanShrink = true;
            this.xrTableCellDayWeek1.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            this.xrTableCellDayWeek1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDayWeek1.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek1.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek1.StylePriority.UseFont = false;
            this.xrTableCellDayWeek1.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek1.Weight = 0.066888496145799712D;
            // 
            // xrTableCellDayWeek2
            // 
            this.xrTableCellDayWeek2.Angle = 90F;
            this.xrTableCellDayWeek2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek2.CanShrink = true;
            this.xrTableCellDayWeek2.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek2.Name = "xrTableCellDayWeek2";
            this.xrTableCellDayWeek2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDayWeek2.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek2.StylePriority.UseFont = false;
            this.xrTableCellDayWeek2.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek2.Weight = 0.066887567590062422D;
            // 
            // xrTableCellDayWeek3
            // 
            this.xrTableCellDayWeek3.Angle = 90F;
            this.xrTableCellDayWeek3.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek3.CanGrow = false;
            this.xrTableCellDayWeek3.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek3.Name = "xrTableCellDayWeek3";
            this.xrTableCellDayWeek3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDayWeek3.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek3.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek3.StylePriority.UseFont = false;
            this.xrTableCellDayWeek3.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek3.Weight = 0.0668884782889586D;
            // 
            // xrTableCellDayWeek4
            // 
            this.xrTableCellDayWeek4.Angle = 90F;
            this.xrTableCellDayWeek4.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek4.CanGrow = false;
            this.xrTableCellDayWeek4.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek4.Name = "xrTableCellDayWeek4";
            this.xrTableCellDayWeek4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek4.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek4.StylePriority.UseFont = false;
            this.xrTableCellDayWeek4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek4.Weight = 0.066887871156361126D;
            // 
            // xrTableCellDayWeek5
            // 
            this.xrTableCellDayWeek5.Angle = 90F;
            this.xrTableCellDayWeek5.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek5.CanGrow = false;
            this.xrTableCellDayWeek5.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek5.Name = "xrTableCellDayWeek5";
            this.xrTableCellDayWeek5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek5.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek5.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek5.StylePriority.UseFont = false;
            this.xrTableCellDayWeek5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek5.Weight = 0.066887871156361112D;
            // 
            // xrTableCellDayWeek6
            // 
            this.xrTableCellDayWeek6.Angle = 90F;
            this.xrTableCellDayWeek6.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek6.CanGrow = false;
            this.xrTableCellDayWeek6.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek6.Name = "xrTableCellDayWeek6";
            this.xrTableCellDayWeek6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek6.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek6.StylePriority.UseFont = false;
            this.xrTableCellDayWeek6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek6.Weight = 0.06688847828895861D;
            // 
            // xrTableCellDayWeek7
            // 
            this.xrTableCellDayWeek7.Angle = 90F;
            this.xrTableCellDayWeek7.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek7.CanGrow = false;
            this.xrTableCellDayWeek7.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek7.Name = "xrTableCellDayWeek7";
            this.xrTableCellDayWeek7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek7.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek7.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek7.StylePriority.UseFont = false;
            this.xrTableCellDayWeek7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek7.Weight = 0.066887585446903483D;
            // 
            // xrTableCellDayWeek8
            // 
            this.xrTableCellDayWeek8.Angle = 90F;
            this.xrTableCellDayWeek8.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek8.CanGrow = false;
            this.xrTableCellDayWeek8.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek8.Name = "xrTableCellDayWeek8";
            this.xrTableCellDayWeek8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek8.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek8.StylePriority.UseFont = false;
            this.xrTableCellDayWeek8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek8.Weight = 0.066887871156361154D;
            // 
            // xrTableCellDayWeek9
            // 
            this.xrTableCellDayWeek9.Angle = 90F;
            this.xrTableCellDayWeek9.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek9.CanGrow = false;
            this.xrTableCellDayWeek9.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek9.Name = "xrTableCellDayWeek9";
            this.xrTableCellDayWeek9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek9.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek9.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek9.StylePriority.UseFont = false;
            this.xrTableCellDayWeek9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek9.Weight = 0.06688815686581873D;
            // 
            // xrTableCellDayWeek10
            // 
            this.xrTableCellDayWeek10.Angle = 90F;
            this.xrTableCellDayWeek10.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek10.CanGrow = false;
            this.xrTableCellDayWeek10.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            this.xrTableCellDayWeek10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek10.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek10.StylePriority.UseFont = false;
            this.xrTableCellDayWeek10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek10.Weight = 0.066888156865818868D;
            // 
            // xrTableCellDayWeek11
            // 
            this.xrTableCellDayWeek11.Angle = 90F;
            this.xrTableCellDayWeek11.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek11.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek11.CanGrow = false;
            this.xrTableCellDayWeek11.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            this.xrTableCellDayWeek11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek11.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek11.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek11.StylePriority.UseFont = false;
            this.xrTableCellDayWeek11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek11.Weight = 0.06688787115636109D;
            // 
            // xrTableCellDayWeek12
            // 
            this.xrTableCellDayWeek12.Angle = 90F;
            this.xrTableCellDayWeek12.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayWeek12.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayWeek12.CanGrow = false;
            this.xrTableCellDayWeek12.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            this.xrTableCellDayWeek12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek12.StylePriority.UseBorderColor = false;
            this.xrTableCellDayWeek12.StylePriority.UseFont = false;
            this.xrTableCellDayWeek12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek12.Weight = 0.06688814793739825D;
            // 
            // xrTableCell201
            // 
            this.xrTableCell201.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell201.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell201.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell201.CanGrow = false;
            this.xrTableCell201.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell201.Name = "xrTableCell201";
            this.xrTableCell201.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell201.StylePriority.UseBackColor = false;
            this.xrTableCell201.StylePriority.UseBorderColor = false;
            this.xrTableCell201.StylePriority.UseFont = false;
            this.xrTableCell201.Text = "Dias Marcados";
            this.xrTableCell201.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell201.Weight = 0.06688787613990373d;
            // 
            // xrTableCell203
            // 
            this.xrTableCell203.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell203.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell203.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell203.CanGrow = false;
            this.xrTableCell203.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell203.Name = "xrTableCell203";
            this.xrTableCell203.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell203.StylePriority.UseBackColor = false;
            this.xrTableCell203.StylePriority.UseBorderColor = false;
            this.xrTableCell203.StylePriority.UseBorders = false;
            this.xrTableCell203.StylePriority.UseFont = false;
            this.xrTableCell203.Text = "Dias Previstos";
            this.xrTableCell203.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell203.Weight = 0.0668878761685676d;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell2.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Saldo";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.066888162087630382D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell4.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseBorderColor = false;
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "Dias Gozados";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 0.064620620678523337D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell6.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell6.Multiline = true;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseBorderColor = false;
            this.xrTableCell6.StylePriority.UseBorders = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "Não aprovados";
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell6.Weight = 0.06462049568063563d;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.xrControlStyle1.BorderColor = System.Drawing.SystemColors.ControlText;
            this.xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrControlStyle1.BorderWidth = 1F;
            this.xrControlStyle1.Font = new Font("Times New Roman", 9.75F);
            this.xrControlStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelUsername,
            this.xrLabel_DateHour,
            this.xrPageInfo1,
            this.xrLine1,
            this.xrLabel5,
            this.xrLine3,
            this.xrPageInfo});
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(634.6252F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            this.xrLabel_DateHour.StylePriority.UseFont = false;
            this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            this.xrLabel_DateHour.Text = "Data / Hora:";
            this.xrLabel_DateHour.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLine1
            // 
            this.xrLine1.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(512.75F, 7.999992F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(546.0833F, 7.999992F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Utilizador:";
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = System.Drawing.Color.Black;
            this.xrLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(60)))), ((int)(((byte)(49)))));
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1133F, 8.000002F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1004.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(128.9169F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // EmployeesVacacionsXtraReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.TopMargin,
            this.GroupHeader1,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(18, 4, 10, 12);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextCustomText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
