namespace time.track
{
    partial class EmplTratedMovsXtraReport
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
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeadernumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadername = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdepName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadertime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermtName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderjustification = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellnumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellname = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldepName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelltime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmtName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelljustification = new DevExpress.XtraReports.UI.XRTableCell();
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
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabelReportTitle,
            this.xrLabelPeriod});
            this.ReportHeader.HeightF = 80F;
            this.ReportHeader.Name = "ReportHeader";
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
            this.xrTableCellHeadernumber,
            this.xrTableCellHeadername,
            this.xrTableCellHeaderdepName,
            this.xrTableCellHeaderdate,
            this.xrTableCellHeadertime,
            this.xrTableCellHeadermtName,
            this.xrTableCellHeaderdeviceName,
            this.xrTableCellHeaderjustification});
            this.xrTableRowHeader.Name = "xrTableRowHeader";
            this.xrTableRowHeader.Weight = 1D;
            // 
            // xrTableCellHeadernumber
            // 
            this.xrTableCellHeadernumber.Name = "xrTableCellHeadernumber";
            this.xrTableCellHeadernumber.Text = "Number";
            this.xrTableCellHeadernumber.Weight = 1D;
            // 
            // xrTableCellHeadername
            // 
            this.xrTableCellHeadername.Name = "xrTableCellHeadername";
            this.xrTableCellHeadername.Text = "Name";
            this.xrTableCellHeadername.Weight = 1D;
            // 
            // xrTableCellHeaderdepName
            // 
            this.xrTableCellHeaderdepName.Name = "xrTableCellHeaderdepName";
            this.xrTableCellHeaderdepName.Text = "Dep Name";
            this.xrTableCellHeaderdepName.Weight = 1D;
            // 
            // xrTableCellHeaderdate
            // 
            this.xrTableCellHeaderdate.Name = "xrTableCellHeaderdate";
            this.xrTableCellHeaderdate.Text = "Date";
            this.xrTableCellHeaderdate.Weight = 1D;
            // 
            // xrTableCellHeadertime
            // 
            this.xrTableCellHeadertime.Name = "xrTableCellHeadertime";
            this.xrTableCellHeadertime.Text = "Time";
            this.xrTableCellHeadertime.Weight = 1D;
            // 
            // xrTableCellHeadermtName
            // 
            this.xrTableCellHeadermtName.Name = "xrTableCellHeadermtName";
            this.xrTableCellHeadermtName.Text = "Mt Name";
            this.xrTableCellHeadermtName.Weight = 1D;
            // 
            // xrTableCellHeaderdeviceName
            // 
            this.xrTableCellHeaderdeviceName.Name = "xrTableCellHeaderdeviceName";
            this.xrTableCellHeaderdeviceName.Text = "Device Name";
            this.xrTableCellHeaderdeviceName.Weight = 1D;
            // 
            // xrTableCellHeaderjustification
            // 
            this.xrTableCellHeaderjustification.Name = "xrTableCellHeaderjustification";
            this.xrTableCellHeaderjustification.Text = "Justification";
            this.xrTableCellHeaderjustification.Weight = 1D;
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
            this.xrTableCellnumber,
            this.xrTableCellname,
            this.xrTableCelldepName,
            this.xrTableCelldate,
            this.xrTableCelltime,
            this.xrTableCellmtName,
            this.xrTableCelldeviceName,
            this.xrTableCelljustification});
            this.xrTableRowData.Name = "xrTableRowData";
            this.xrTableRowData.Weight = 1D;
            // 
            // xrTableCellnumber
            // 
            this.xrTableCellnumber.Name = "xrTableCellnumber";
            this.xrTableCellnumber.Text = "[number]";
            this.xrTableCellnumber.Weight = 1D;
            // 
            // xrTableCellname
            // 
            this.xrTableCellname.Name = "xrTableCellname";
            this.xrTableCellname.Text = "[name]";
            this.xrTableCellname.Weight = 1D;
            // 
            // xrTableCelldepName
            // 
            this.xrTableCelldepName.Name = "xrTableCelldepName";
            this.xrTableCelldepName.Text = "[depName]";
            this.xrTableCelldepName.Weight = 1D;
            // 
            // xrTableCelldate
            // 
            this.xrTableCelldate.Name = "xrTableCelldate";
            this.xrTableCelldate.Text = "[date]";
            this.xrTableCelldate.Weight = 1D;
            // 
            // xrTableCelltime
            // 
            this.xrTableCelltime.Name = "xrTableCelltime";
            this.xrTableCelltime.Text = "[time]";
            this.xrTableCelltime.Weight = 1D;
            // 
            // xrTableCellmtName
            // 
            this.xrTableCellmtName.Name = "xrTableCellmtName";
            this.xrTableCellmtName.Text = "[mtName]";
            this.xrTableCellmtName.Weight = 1D;
            // 
            // xrTableCelldeviceName
            // 
            this.xrTableCelldeviceName.Name = "xrTableCelldeviceName";
            this.xrTableCelldeviceName.Text = "[deviceName]";
            this.xrTableCelldeviceName.Weight = 1D;
            // 
            // xrTableCelljustification
            // 
            this.xrTableCelljustification.Name = "xrTableCelljustification";
            this.xrTableCelljustification.Text = "[justification]";
            this.xrTableCelljustification.Weight = 1D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableHeader});
            this.PageHeader.HeightF = 20F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableData});
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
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
            // EmplTratedMovsXtraReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.PageFooter,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "20.1";
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.XRTable xrTableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadernumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadername;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadertime;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermtName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdeviceName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderjustification;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellnumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellname;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelltime;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmtName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldeviceName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelljustification;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
