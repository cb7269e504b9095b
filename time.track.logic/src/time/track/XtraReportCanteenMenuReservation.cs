/*
 * Builds a landscape A4 list of canteen reservations with a header holding the logo and titles, a
 * bold column header repeated on each page, one detail row per data row, and a footer with the
 * print date and time, the user login and page numbers. The constructor builds the layout,
 * replaces the designer's Portuguese texts with localized ones, and may rebind the number column.
 * addData must then be called to load the logo, set the user name and attach the data. Odd detail
 * rows take the Gainsboro background of xrControlStyle1.
 */
#region Using Directives

using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

#endregion

namespace time.track
{
    /// <summary>
    /// Landscape A4 report of canteen reservations; the detail row binds fields number (or
    /// rhEmployeeNumber), name, dateReservation, weekDay, createdAt and plates from the DataTable
    /// given to addData.
    /// </summary>
    public class XtraReportCanteenMenuReservation : XtraReport
    {
        /// <summary>
        /// Gives the parameters, the logged-in user and database access to the constructor and
        /// addData.
        /// </summary>
        private readonly logic.Logic _logic;

        private IContainer components;

        private DetailBand Detail;

        private PageHeaderBand PageHeader;

        private TopMarginBand TopMargin;

        private XRTable xrTableFixed;

        private XRTableRow xrTableRow7;

        private XRTableCell xrTableCell74;

        private XRTableCell xrTableCell75;

        private XRTable xrTable1;

        private XRTableRow xrTableRow2;

        private XRTableCell xrTableCellNumber;

        private XRTableCell xrTableCellName;

        private BottomMarginBand BottomMargin;

        private ReportHeaderBand ReportHeader;

        private XRControlStyle xrControlStyle1;

        private XRControlStyle xrControlStyle2;

        private XRTableCell xrTableCell1;

        private XRTableCell xrTableCell16;

        private XRTableCell xrTableCellDaysWork;

        private XRTableCell xrTableCell21;

        private XRTableCell xrTableCell17;

        private XRTableCell xrTableCell24;

        private XRPictureBox xrPictureBox1;

        public XRLabel xrLabelReportTitle;

        public XRLabel xrLabel_report;

        private XRPictureBox xrPictureBox3;

        private PageFooterBand PageFooter;

        private XRLine xrLine3;

        private XRLabel xrLabel_DateHour;

        private XRPageInfo xrPageInfo1;

        private XRLine xrLine1;

        private XRLabel xrLabel1;

        private XRLabel xrLabelUsername;

        private XRPageInfo xrPageInfo;

        private XRTableCell xrTableCell2;

        private XRTableCell xrTableCell4;

        private XRTableCell xrTableCell3;

        public XtraReportCanteenMenuReservation(logic.Logic logic)
        {
            this.InitializeComponent();
            this.InitializeLanguageResource();
            this._logic = logic;
            // Rebinding must follow InitializeComponent, which sets the cell to "[number]"; the
            // DataTable then needs an rhEmployeeNumber column or the cell prints empty.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                this.xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Runs after InitializeComponent and overwrites its hard-coded Portuguese header and
        /// footer texts with the localized resources.
        /// </summary>
        public void InitializeLanguageResource()
        {
            this.xrLabel_report.Text = Resx.Report;
            this.xrLabel_DateHour.Text = Resx.DateHour + ":";
            this.xrLabel1.Text = Resx.User + ":";
            // Only this header and the number and name headers are set here; the weekday,
            // reservation-date and plates headers keep their designer texts.
            this.xrTableCell21.Text = Resx.Days;
            // The number header uses the same symbol in every language.
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell75.Text = Resx.Name;
            this.xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// Call before printing: the logo, the logged-in user and the data source are set only
        /// here.
        /// </summary>
        public void addData(DataTable data, bool brandConfig)
        {
            // The picture is replaced only when brandConfig is true or the configured logo is not
            // logologic.png; otherwise the designer image stays. A null CompanyLogo makes Equals
            // throw, and the catch below logs it.
            try
            {
                // Verificar se têm foto no brandconfig, caso contrario verificar a do logologic
                if (brandConfig || !this._logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    /// Obter foto do brandconfig
                    var brandBitmap = logic.Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    // Falls back to the logo named in the parameters when no brand picture is
                    // found.
                    if (brandBitmap != null)
                    {
                        this.xrPictureBox1.Image = brandBitmap;
                    }
                    else
                    {
                        this.xrPictureBox1.Image = logic.Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeePicture(this._logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while loading the logo is only logged, so the report still prints
                // with the designer image in the header.
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }
            // Replaces the designer placeholder text with the login of the authenticated user.
            this.xrLabelUsername.Text = this._logic.Parameters.UserAutentication.Login;
            // Each row of data becomes one detail band; an empty table yields headers and footer
            // only.
            DataSource = data;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tables are 1134 wide, which is page width 1169 minus margins 17 and 18. Cell
        /// weights are relative, so columns line up when the ratios match. For example, Nº gets
        /// 0.0732/1.4496 ≈ 5%, about 57 units, in the detail row, and 0.0511/1.0122 ≈ 5% in the
        /// header. Bracketed cell texts bind to data columns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof (XtraReportCanteenMenuReservation));
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCellNumber = new XRTableCell();
            this.xrTableCellName = new XRTableCell();
            this.xrTableCellDaysWork = new XRTableCell();
            this.xrTableCell17 = new XRTableCell();
            this.xrTableCell16 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.PageHeader = new PageHeaderBand();
            this.xrTableFixed = new XRTable();
            this.xrTableRow7 = new XRTableRow();
            this.xrTableCell74 = new XRTableCell();
            this.xrTableCell75 = new XRTableCell();
            this.xrTableCell21 = new XRTableCell();
            this.xrTableCell24 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrLabelReportTitle = new XRLabel();
            this.xrLabel_report = new XRLabel();
            this.xrPictureBox3 = new XRPictureBox();
            this.xrControlStyle1 = new XRControlStyle();
            this.xrControlStyle2 = new XRControlStyle();
            this.xrTableCell1 = new XRTableCell();
            this.PageFooter = new PageFooterBand();
            this.xrLine3 = new XRLine();
            this.xrLabel_DateHour = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLine1 = new XRLine();
            this.xrLabel1 = new XRLabel();
            this.xrLabelUsername = new XRLabel();
            this.xrPageInfo = new XRPageInfo();
            ((ISupportInitialize) (this.xrTable1)).BeginInit();
            ((ISupportInitialize) (this.xrTableFixed)).BeginInit();
            ((ISupportInitialize) (this)).BeginInit();
            //
            // Detail
            //
            this.Detail.Controls.AddRange(new XRControl[] {this.xrTable1});
            this.Detail.HeightF = 33F;
            this.Detail.MultiColumn.Mode = MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            //
            // xrTable1
            //
            this.xrTable1.Borders = BorderSide.None;
            this.xrTable1.Font = new Font("Arial", 9.75F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.OddStyleName = "xrControlStyle1";
            this.xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new[] {this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1134F, 33F);
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            //
            // xrTableRow2
            //
            this.xrTableRow2.Cells.AddRange(new[]
                {this.xrTableCellNumber, this.xrTableCellName, this.xrTableCellDaysWork, this.xrTableCell17, this.xrTableCell16, this.xrTableCell4});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            //
            // xrTableCellNumber
            //
            this.xrTableCellNumber.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right | BorderSide.Bottom)));
            this.xrTableCellNumber.Font = new Font("Arial", 7.5F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.OddStyleName = "xrControlStyle1";
            this.xrTableCellNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.073182401661608037D;
            //
            // xrTableCellName
            //
            this.xrTableCellName.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right | BorderSide.Bottom)));
            this.xrTableCellName.Font = new Font("Arial", 7.5F);
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.OddStyleName = "xrControlStyle1";
            this.xrTableCellName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBorders = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.27350940590656275D;
            //
            // xrTableCellDaysWork
            //
            this.xrTableCellDaysWork.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right | BorderSide.Bottom)));
            this.xrTableCellDaysWork.Font = new Font("Arial", 7.5F);
            this.xrTableCellDaysWork.Name = "xrTableCellDaysWork";
            this.xrTableCellDaysWork.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCellDaysWork.StylePriority.UseBorders = false;
            this.xrTableCellDaysWork.StylePriority.UseFont = false;
            this.xrTableCellDaysWork.StylePriority.UseTextAlignment = false;
            this.xrTableCellDaysWork.Text = "[dateReservation]";
            this.xrTableCellDaysWork.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDaysWork.Weight = 0.09587878124249717D;
            //
            // xrTableCell17
            //
            this.xrTableCell17.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right | BorderSide.Bottom)));
            this.xrTableCell17.Font = new Font("Arial", 7.5F);
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell17.StylePriority.UseBorders = false;
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            this.xrTableCell17.Text = "[weekDay]";
            this.xrTableCell17.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCell17.Weight = 0.10866261964983304D;
            //
            // xrTableCell16
            //
            this.xrTableCell16.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right | BorderSide.Bottom)));
            this.xrTableCell16.Font = new Font("Arial", 7.5F);
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell16.StylePriority.UseBorders = false;
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.StylePriority.UseTextAlignment = false;
            this.xrTableCell16.Text = "[createdAt]";
            this.xrTableCell16.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell16.Weight = 0.17045123386292965D;
            //
            // xrTableCell4
            //
            this.xrTableCell4.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right | BorderSide.Bottom)));
            this.xrTableCell4.Font = new Font("Arial", 7.5F);
            this.xrTableCell4.Multiline = true;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "[plates]";
            this.xrTableCell4.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCell4.Weight = 0.72800274958237643D;
            //
            // PageHeader
            //
            this.PageHeader.Controls.AddRange(new XRControl[] {this.xrTableFixed});
            this.PageHeader.HeightF = 33F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = TextAlignment.TopLeft;
            //
            // xrTableFixed
            //
            this.xrTableFixed.BackColor = Color.WhiteSmoke;
            this.xrTableFixed.BorderColor = Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.xrTableFixed.Borders = BorderSide.None;
            this.xrTableFixed.Font = new Font("Arial", 9.75F);
            this.xrTableFixed.ForeColor = Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableFixed.Name = "xrTableFixed";
            this.xrTableFixed.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableFixed.Rows.AddRange(new[] {this.xrTableRow7});
            this.xrTableFixed.SizeF = new System.Drawing.SizeF(1134F, 33F);
            this.xrTableFixed.StylePriority.UseBackColor = false;
            this.xrTableFixed.StylePriority.UseBorderColor = false;
            this.xrTableFixed.StylePriority.UseFont = false;
            this.xrTableFixed.StylePriority.UseForeColor = false;
            this.xrTableFixed.TextAlignment = TextAlignment.MiddleCenter;
            //
            // xrTableRow7
            //
            this.xrTableRow7.Cells.AddRange(new[]
                {this.xrTableCell74, this.xrTableCell75, this.xrTableCell21, this.xrTableCell24, this.xrTableCell2, this.xrTableCell3});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow7.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow7.Weight = 0.532258064516129D;
            //
            // xrTableCell74
            //
            this.xrTableCell74.BackColor = Color.WhiteSmoke;
            this.xrTableCell74.BorderColor = Color.Black;
            this.xrTableCell74.Borders = ((BorderSide)((((BorderSide.Left | BorderSide.Right)
                                                         | BorderSide.Top)
                                                        | BorderSide.Bottom)));
            this.xrTableCell74.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell74.StylePriority.UseBackColor = false;
            this.xrTableCell74.StylePriority.UseBorderColor = false;
            this.xrTableCell74.StylePriority.UseBorders = false;
            this.xrTableCell74.StylePriority.UseFont = false;
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell74.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell74.Weight = 0.051098706679294338D;
            //
            // xrTableCell75
            //
            this.xrTableCell75.BackColor = Color.WhiteSmoke;
            this.xrTableCell75.BorderColor = Color.Black;
            this.xrTableCell75.Borders = ((BorderSide)((((BorderSide.Left | BorderSide.Right)
                                                         | BorderSide.Top)
                                                        | BorderSide.Bottom)));
            this.xrTableCell75.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell75.StylePriority.UseBackColor = false;
            this.xrTableCell75.StylePriority.UseBorderColor = false;
            this.xrTableCell75.StylePriority.UseBorders = false;
            this.xrTableCell75.StylePriority.UseFont = false;
            this.xrTableCell75.Text = "Nome";
            this.xrTableCell75.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell75.Weight = 0.19097440372914698D;
            //
            // xrTableCell21
            //
            this.xrTableCell21.BorderColor = Color.Black;
            this.xrTableCell21.Borders = ((BorderSide)((((BorderSide.Left | BorderSide.Right)
                                                         | BorderSide.Top)
                                                        | BorderSide.Bottom)));
            this.xrTableCell21.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell21.StylePriority.UseBorderColor = false;
            this.xrTableCell21.StylePriority.UseBorders = false;
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.Text = "Data";
            this.xrTableCell21.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell21.Weight = 0.06694614081661705D;
            //
            // xrTableCell24
            //
            this.xrTableCell24.BorderColor = Color.Black;
            this.xrTableCell24.Borders = ((BorderSide)((((BorderSide.Left | BorderSide.Right)
                                                         | BorderSide.Top)
                                                        | BorderSide.Bottom)));
            this.xrTableCell24.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell24.StylePriority.UseBorderColor = false;
            this.xrTableCell24.StylePriority.UseBorders = false;
            this.xrTableCell24.StylePriority.UseFont = false;
            this.xrTableCell24.StylePriority.UseTextAlignment = false;
            this.xrTableCell24.Text = "Dia da semana";
            this.xrTableCell24.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell24.Weight = 0.07587229430343456D;
            //
            // xrTableCell2
            //
            this.xrTableCell2.BorderColor = Color.Black;
            this.xrTableCell2.Borders = ((BorderSide)((((BorderSide.Left | BorderSide.Right)
                                                         | BorderSide.Top)
                                                        | BorderSide.Bottom)));
            this.xrTableCell2.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Data da reserva";
            this.xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.11901544987430243D;
            //
            // xrTableCell3
            //
            this.xrTableCell3.BorderColor = Color.Black;
            this.xrTableCell3.Borders = ((BorderSide)((((BorderSide.Left | BorderSide.Right)
                                                         | BorderSide.Top)
                                                        | BorderSide.Bottom)));
            this.xrTableCell3.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell3.Multiline = true;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "Pratos";
            this.xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.5083186288472921D;
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            //
            // BottomMargin
            //
            this.BottomMargin.HeightF = 11F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new XRControl[]
                {this.xrPictureBox1, this.xrLabelReportTitle, this.xrLabel_report, this.xrPictureBox3});
            this.ReportHeader.HeightF = 83.99995F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.TextAlignment = TextAlignment.TopLeft;
            //
            // xrPictureBox1
            //
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = ImageSizeMode.ZoomImage;
            //
            // xrLabelReportTitle
            //
            this.xrLabelReportTitle.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(656.125F, 37.08334F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Reservas";
            this.xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            //
            // xrLabel_report
            //
            this.xrLabel_report.Font = new Font("Arial", 14.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(656.125F, 10.00001F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = TextAlignment.TopRight;
            //
            // xrPictureBox3
            //
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1076.083F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            //
            // xrControlStyle1
            //
            this.xrControlStyle1.BackColor = Color.Gainsboro;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrControlStyle2
            //
            this.xrControlStyle2.Name = "xrControlStyle2";
            this.xrControlStyle2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrTableCell1
            //
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new XRControl[]
                {this.xrLine3, this.xrLabel_DateHour, this.xrPageInfo1, this.xrLine1, this.xrLabel1, this.xrLabelUsername, this.xrPageInfo});
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            //
            // xrLine3
            //
            this.xrLine3.BorderColor = Color.Black;
            this.xrLine3.ForeColor = Color.FromArgb(((int) (((byte) (231)))), ((int) (((byte) (60)))), ((int) (((byte) (49)))));
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1134F, 8F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            //
            // xrLabel_DateHour
            //
            this.xrLabel_DateHour.Font = new Font("Arial", 9.75F, (FontStyle.Bold));
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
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
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            //
            // xrLine1
            //
            this.xrLine1.LineDirection = LineDirection.BackSlant;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(508.7497F, 7.999992F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            //
            // xrLabel1
            //
            this.xrLabel1.Font = new Font("Arial", 9.75F, (FontStyle.Bold));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(542.0831F, 7.999992F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Utilizador:";
            //
            // xrLabelUsername
            //
            this.xrLabelUsername.Font = new Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(630.6249F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            //
            // xrPageInfo
            //
            this.xrPageInfo.Font = new Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1011.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            //
            // XtraReportCanteenMenuReservation
            //
            this.Bands.AddRange(new Band[]
                {this.Detail, this.PageHeader, this.TopMargin, this.BottomMargin, this.ReportHeader, this.PageFooter});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(17, 18, 11, 11);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new XRControlStyle[] {this.xrControlStyle1, this.xrControlStyle2});
            this.Version = "20.1";
            ((ISupportInitialize) (this.xrTable1)).EndInit();
            ((ISupportInitialize) (this.xrTableFixed)).EndInit();
            ((ISupportInitialize) (this)).EndInit();
        }
    }
}
