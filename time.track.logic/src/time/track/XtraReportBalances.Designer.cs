namespace time.track
{
    partial class XtraReportBalances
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
            this.xrTableCellHeadernormal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderextra = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderextraNight = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderabsence = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderfault = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdifference = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderaccumulated = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdetails = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCelldate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellnormal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellextra = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellextraNight = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellabsence = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellfault = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldifference = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellaccumulated = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldetails = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(940F, 30F);
            this.xrLabelReportTitle.Text = "Report";
            // 
            // xrLabelPeriod
            // 
            this.xrLabelPeriod.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelPeriod.LocationFloat = new DevExpress.Utils.PointFloat(160F, 30F);
            this.xrLabelPeriod.Name = "xrLabelPeriod";
            this.xrLabelPeriod.SizeF = new System.Drawing.SizeF(940F, 23F);
            this.xrLabelPeriod.Text = "";
            // 
            // xrLabelCompany
            // 
            this.xrLabelCompany.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelCompany.LocationFloat = new DevExpress.Utils.PointFloat(160F, 53F);
            this.xrLabelCompany.Name = "xrLabelCompany";
            this.xrLabelCompany.SizeF = new System.Drawing.SizeF(940F, 23F);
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
            this.xrLabelNumber.SizeF = new System.Drawing.SizeF(366F, 23F);
            this.xrLabelNumber.Text = "[number]";
            // 
            // xrLabelName
            // 
            this.xrLabelName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelName.LocationFloat = new DevExpress.Utils.PointFloat(366F, 5F);
            this.xrLabelName.Name = "xrLabelName";
            this.xrLabelName.SizeF = new System.Drawing.SizeF(366F, 23F);
            this.xrLabelName.Text = "[name]";
            // 
            // xrLabelDepName
            // 
            this.xrLabelDepName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelDepName.LocationFloat = new DevExpress.Utils.PointFloat(732F, 5F);
            this.xrLabelDepName.Name = "xrLabelDepName";
            this.xrLabelDepName.SizeF = new System.Drawing.SizeF(366F, 23F);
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
            this.xrTableHeader.SizeF = new System.Drawing.SizeF(1100F, 20F);
            // 
            // xrTableRowHeader
            // 
            this.xrTableRowHeader.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellHeaderdate,
            this.xrTableCellHeadernormal,
            this.xrTableCellHeaderextra,
            this.xrTableCellHeaderextraNight,
            this.xrTableCellHeaderabsence,
            this.xrTableCellHeaderfault,
            this.xrTableCellHeaderdifference,
            this.xrTableCellHeaderaccumulated,
            this.xrTableCellHeaderdetails});
            this.xrTableRowHeader.Name = "xrTableRowHeader";
            this.xrTableRowHeader.Weight = 1D;
            // 
            // xrTableCellHeaderdate
            // 
            this.xrTableCellHeaderdate.Name = "xrTableCellHeaderdate";
            this.xrTableCellHeaderdate.Text = "Date";
            this.xrTableCellHeaderdate.Weight = 1D;
            // 
            // xrTableCellHeadernormal
            // 
            this.xrTableCellHeadernormal.Name = "xrTableCellHeadernormal";
            this.xrTableCellHeadernormal.Text = "Normal";
            this.xrTableCellHeadernormal.Weight = 1D;
            // 
            // xrTableCellHeaderextra
            // 
            this.xrTableCellHeaderextra.Name = "xrTableCellHeaderextra";
            this.xrTableCellHeaderextra.Text = "Extra";
            this.xrTableCellHeaderextra.Weight = 1D;
            // 
            // xrTableCellHeaderextraNight
            // 
            this.xrTableCellHeaderextraNight.Name = "xrTableCellHeaderextraNight";
            this.xrTableCellHeaderextraNight.Text = "Extra Night";
            this.xrTableCellHeaderextraNight.Weight = 1D;
            // 
            // xrTableCellHeaderabsence
            // 
            this.xrTableCellHeaderabsence.Name = "xrTableCellHeaderabsence";
            this.xrTableCellHeaderabsence.Text = "Absence";
            this.xrTableCellHeaderabsence.Weight = 1D;
            // 
            // xrTableCellHeaderfault
            // 
            this.xrTableCellHeaderfault.Name = "xrTableCellHeaderfault";
            this.xrTableCellHeaderfault.Text = "Fault";
            this.xrTableCellHeaderfault.Weight = 1D;
            // 
            // xrTableCellHeaderdifference
            // 
            this.xrTableCellHeaderdifference.Name = "xrTableCellHeaderdifference";
            this.xrTableCellHeaderdifference.Text = "Difference";
            this.xrTableCellHeaderdifference.Weight = 1D;
            // 
            // xrTableCellHeaderaccumulated
            // 
            this.xrTableCellHeaderaccumulated.Name = "xrTableCellHeaderaccumulated";
            this.xrTableCellHeaderaccumulated.Text = "Accumulated";
            this.xrTableCellHeaderaccumulated.Weight = 1D;
            // 
            // xrTableCellHeaderdetails
            // 
            this.xrTableCellHeaderdetails.Name = "xrTableCellHeaderdetails";
            this.xrTableCellHeaderdetails.Text = "Details";
            this.xrTableCellHeaderdetails.Weight = 1D;
            // 
            // xrTableData
            // 
            this.xrTableData.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableData.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableData.Name = "xrTableData";
            this.xrTableData.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowData});
            this.xrTableData.SizeF = new System.Drawing.SizeF(1100F, 20F);
            // 
            // xrTableRowData
            // 
            this.xrTableRowData.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCelldate,
            this.xrTableCellnormal,
            this.xrTableCellextra,
            this.xrTableCellextraNight,
            this.xrTableCellabsence,
            this.xrTableCellfault,
            this.xrTableCelldifference,
            this.xrTableCellaccumulated,
            this.xrTableCelldetails});
            this.xrTableRowData.Name = "xrTableRowData";
            this.xrTableRowData.Weight = 1D;
            // 
            // xrTableCelldate
            // 
            this.xrTableCelldate.Name = "xrTableCelldate";
            this.xrTableCelldate.Text = "[date]";
            this.xrTableCelldate.Weight = 1D;
            // 
            // xrTableCellnormal
            // 
            this.xrTableCellnormal.Name = "xrTableCellnormal";
            this.xrTableCellnormal.Text = "[normal]";
            this.xrTableCellnormal.Weight = 1D;
            // 
            // xrTableCellextra
            // 
            this.xrTableCellextra.Name = "xrTableCellextra";
            this.xrTableCellextra.Text = "[extra]";
            this.xrTableCellextra.Weight = 1D;
            // 
            // xrTableCellextraNight
            // 
            this.xrTableCellextraNight.Name = "xrTableCellextraNight";
            this.xrTableCellextraNight.Text = "[extraNight]";
            this.xrTableCellextraNight.Weight = 1D;
            // 
            // xrTableCellabsence
            // 
            this.xrTableCellabsence.Name = "xrTableCellabsence";
            this.xrTableCellabsence.Text = "[absence]";
            this.xrTableCellabsence.Weight = 1D;
            // 
            // xrTableCellfault
            // 
            this.xrTableCellfault.Name = "xrTableCellfault";
            this.xrTableCellfault.Text = "[fault]";
            this.xrTableCellfault.Weight = 1D;
            // 
            // xrTableCelldifference
            // 
            this.xrTableCelldifference.Name = "xrTableCelldifference";
            this.xrTableCelldifference.Text = "[difference]";
            this.xrTableCelldifference.Weight = 1D;
            // 
            // xrTableCellaccumulated
            // 
            this.xrTableCellaccumulated.Name = "xrTableCellaccumulated";
            this.xrTableCellaccumulated.Text = "[accumulated]";
            this.xrTableCellaccumulated.Weight = 1D;
            // 
            // xrTableCelldetails
            // 
            this.xrTableCelldetails.Name = "xrTableCelldetails";
            this.xrTableCelldetails.Text = "[details]";
            this.xrTableCelldetails.Weight = 1D;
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
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1000F, 5F);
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
            // XtraReportBalances
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.DetailReport,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.XtraReportBalances_DataSourceRowChanged);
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadernormal;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderextra;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderextraNight;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderabsence;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderfault;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdifference;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderaccumulated;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdetails;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellnormal;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellextra;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellextraNight;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellabsence;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellfault;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldifference;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellaccumulated;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldetails;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
