namespace time.track
{
    partial class XtraReportPackageHoursDetailsPeriod
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDepName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeaderdate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderstrBalanceBeforePeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderstrNegativePeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderstrPositivePeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderstrBalance = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCelldate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellstrBalanceBeforePeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellstrNegativePeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellstrPositivePeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellstrBalance = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabelUser = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(150F, 50F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(160F, 0F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(590F, 30F);
            this.xrLabelReportTitle.Text = "Report";
            // 
            // xrLabelPeriod
            // 
            this.xrLabelPeriod.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelPeriod.LocationFloat = new DevExpress.Utils.PointFloat(160F, 30F);
            this.xrLabelPeriod.Name = "xrLabelPeriod";
            this.xrLabelPeriod.SizeF = new System.Drawing.SizeF(590F, 23F);
            this.xrLabelPeriod.Text = "";
            // 
            // xrLabelCompany
            // 
            this.xrLabelCompany.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelCompany.LocationFloat = new DevExpress.Utils.PointFloat(160F, 53F);
            this.xrLabelCompany.Name = "xrLabelCompany";
            this.xrLabelCompany.SizeF = new System.Drawing.SizeF(590F, 23F);
            this.xrLabelCompany.Text = "";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabelReportTitle,
            this.xrLabelPeriod,
            this.xrLabelCompany});
            this.ReportHeader.HeightF = 80F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelNumber
            // 
            this.xrLabelNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelNumber.Name = "xrLabelNumber";
            this.xrLabelNumber.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelNumber.Text = "[number]";
            // 
            // xrLabelName
            // 
            this.xrLabelName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelName.LocationFloat = new DevExpress.Utils.PointFloat(250F, 5F);
            this.xrLabelName.Name = "xrLabelName";
            this.xrLabelName.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelName.Text = "[name]";
            // 
            // xrLabelDepName
            // 
            this.xrLabelDepName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelDepName.LocationFloat = new DevExpress.Utils.PointFloat(500F, 5F);
            this.xrLabelDepName.Name = "xrLabelDepName";
            this.xrLabelDepName.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelDepName.Text = "[depName]";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelNumber,
            this.xrLabelName,
            this.xrLabelDepName});
            this.Detail.HeightF = 30F;
            this.Detail.Name = "Detail";
            // 
            // xrTableHeader
            // 
            this.xrTableHeader.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableHeader.Name = "xrTableHeader";
            this.xrTableHeader.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowHeader});
            this.xrTableHeader.SizeF = new System.Drawing.SizeF(750F, 20F);
            // 
            // xrTableRowHeader
            // 
            this.xrTableRowHeader.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellHeaderdate,
            this.xrTableCellHeaderstrBalanceBeforePeriod,
            this.xrTableCellHeaderstrNegativePeriod,
            this.xrTableCellHeaderstrPositivePeriod,
            this.xrTableCellHeaderstrBalance});
            this.xrTableRowHeader.Name = "xrTableRowHeader";
            this.xrTableRowHeader.Weight = 1D;
            // 
            // xrTableCellHeaderdate
            // 
            this.xrTableCellHeaderdate.Name = "xrTableCellHeaderdate";
            this.xrTableCellHeaderdate.Text = "Date";
            this.xrTableCellHeaderdate.Weight = 1D;
            // 
            // xrTableCellHeaderstrBalanceBeforePeriod
            // 
            this.xrTableCellHeaderstrBalanceBeforePeriod.Name = "xrTableCellHeaderstrBalanceBeforePeriod";
            this.xrTableCellHeaderstrBalanceBeforePeriod.Text = logic.Shared.Rm_GetString("BalanceBeforePeriod", "");
            this.xrTableCellHeaderstrBalanceBeforePeriod.Weight = 1D;
            // 
            // xrTableCellHeaderstrNegativePeriod
            // 
            this.xrTableCellHeaderstrNegativePeriod.Name = "xrTableCellHeaderstrNegativePeriod";
            this.xrTableCellHeaderstrNegativePeriod.Text = logic.Shared.Rm_GetString("NegativePeriod", "");
            this.xrTableCellHeaderstrNegativePeriod.Weight = 1D;
            // 
            // xrTableCellHeaderstrPositivePeriod
            // 
            this.xrTableCellHeaderstrPositivePeriod.Name = "xrTableCellHeaderstrPositivePeriod";
            this.xrTableCellHeaderstrPositivePeriod.Text = logic.Shared.Rm_GetString("PositivePeriod", "");
            this.xrTableCellHeaderstrPositivePeriod.Weight = 1D;
            // 
            // xrTableCellHeaderstrBalance
            // 
            this.xrTableCellHeaderstrBalance.Name = "xrTableCellHeaderstrBalance";
            this.xrTableCellHeaderstrBalance.Text = logic.Shared.Rm_GetString("Balance", "");
            this.xrTableCellHeaderstrBalance.Weight = 1D;
            // 
            // xrTableData
            // 
            this.xrTableData.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableData.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableData.Name = "xrTableData";
            this.xrTableData.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowData});
            this.xrTableData.SizeF = new System.Drawing.SizeF(750F, 20F);
            // 
            // xrTableRowData
            // 
            this.xrTableRowData.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCelldate,
            this.xrTableCellstrBalanceBeforePeriod,
            this.xrTableCellstrNegativePeriod,
            this.xrTableCellstrPositivePeriod,
            this.xrTableCellstrBalance});
            this.xrTableRowData.Name = "xrTableRowData";
            this.xrTableRowData.Weight = 1D;
            // 
            // xrTableCelldate
            // 
            this.xrTableCelldate.Name = "xrTableCelldate";
            this.xrTableCelldate.Text = "[date]";
            this.xrTableCelldate.Weight = 1D;
            // 
            // xrTableCellstrBalanceBeforePeriod
            // 
            this.xrTableCellstrBalanceBeforePeriod.Name = "xrTableCellstrBalanceBeforePeriod";
            this.xrTableCellstrBalanceBeforePeriod.Text = "[strBalanceBeforePeriod]";
            this.xrTableCellstrBalanceBeforePeriod.Weight = 1D;
            // 
            // xrTableCellstrNegativePeriod
            // 
            this.xrTableCellstrNegativePeriod.Name = "xrTableCellstrNegativePeriod";
            this.xrTableCellstrNegativePeriod.Text = "[strNegativePeriod]";
            this.xrTableCellstrNegativePeriod.Weight = 1D;
            // 
            // xrTableCellstrPositivePeriod
            // 
            this.xrTableCellstrPositivePeriod.Name = "xrTableCellstrPositivePeriod";
            this.xrTableCellstrPositivePeriod.Text = "[strPositivePeriod]";
            this.xrTableCellstrPositivePeriod.Weight = 1D;
            // 
            // xrTableCellstrBalance
            // 
            this.xrTableCellstrBalance.Name = "xrTableCellstrBalance";
            this.xrTableCellstrBalance.Text = "[strBalance]";
            this.xrTableCellstrBalance.Weight = 1D;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableHeader});
            this.GroupHeader1.HeightF = 20F;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableData});
            this.Detail1.HeightF = 20F;
            this.Detail1.Name = "Detail1";
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GroupHeader1,
            this.Detail1});
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(80F, 23F);
            this.xrLabel_report.Text = "Relatório";
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(90F, 5F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(90F, 23F);
            this.xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(180F, 5F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(200F, 23F);
            this.xrPageInfo1.TextFormatString = "{0:dd-MM-yyyy HH:mm:ss}";
            // 
            // xrLabelUser
            // 
            this.xrLabelUser.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelUser.LocationFloat = new DevExpress.Utils.PointFloat(390F, 5F);
            this.xrLabelUser.Name = "xrLabelUser";
            this.xrLabelUser.SizeF = new System.Drawing.SizeF(80F, 23F);
            this.xrLabelUser.Text = "Utilizador:";
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(470F, 5F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelUsername.Text = "";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(650F, 5F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrPageInfo.TextFormatString = "Página {0} de {1}";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_report,
            this.xrLabel_DateHour,
            this.xrPageInfo1,
            this.xrLabelUser,
            this.xrLabelUsername,
            this.xrPageInfo});
            this.PageFooter.HeightF = 30F;
            this.PageFooter.Name = "PageFooter";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 20F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // XtraReportPackageHoursDetailsPeriod
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.DetailReport,
            this.PageFooter,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.XtraReportPackageHoursDetailsPeriod_DataSourceRowChanged);
            this.Version = "20.1";
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompany;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDepName;
        private DevExpress.XtraReports.UI.XRTable xrTableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderstrBalanceBeforePeriod;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderstrNegativePeriod;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderstrPositivePeriod;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderstrBalance;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellstrBalanceBeforePeriod;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellstrNegativePeriod;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellstrPositivePeriod;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellstrBalance;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
