namespace time.track
{
    partial class XtraReportVacationsOverallWithDepartment
    {
        #region Designer generated code

        /// <summary>
        /// The layout in its plainest form: each band with its controls, the tables with their rows
        /// and cells, the detail cells bound to the fields of the report data, and the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumberValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCellDayValue10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellTotalApproved = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrTableCellTotalApproved31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell71 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCellTotalApproved2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalApproved30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellTotalNotApproved = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalNotApproved31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrPictureBox3,
            this.xrLabel_report,
            this.xrLabelReportTitle});
            this.ReportHeader.HeightF = 50F;
            this.ReportHeader.Name = "ReportHeader";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 0F);
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(200F, 0F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(380F, 0F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            //
            // Detail
            //
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.xrLabel1,
            this.xrLabelMonth,
            this.xrLabel8});
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabelMonth.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.xrLabelMonth.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelMonth.Name = "xrLabelMonth";
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(540F, 0F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel8.Name = "xrLabel8";
            //
            // DetailReport
            //
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail1,
            this.GroupHeader1,
            this.GroupFooter1});
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelUsername,
            this.xrPageInfo,
            this.xrLabel2,
            this.xrLine2,
            this.xrLine3,
            this.xrLabel_DateHour,
            this.xrPageInfo1});
            this.PageFooter.HeightF = 50F;
            this.PageFooter.Name = "PageFooter";
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLine2.SizeF = new System.Drawing.SizeF(1129F, 2F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1129F, 2F);
            this.xrLine3.Name = "xrLine3";
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(180F, 27F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            //
            // BottomMargin
            //
            this.BottomMargin.HeightF = 20F;
            this.BottomMargin.Name = "BottomMargin";
            //
            // Detail1
            //
            this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail1.HeightF = 25F;
            this.Detail1.Name = "Detail1";
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.SizeF = new System.Drawing.SizeF(1129F, 25F);
            this.xrTable2.Name = "xrTable2";
            //
            // GroupHeader1
            //
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.SizeF = new System.Drawing.SizeF(1129F, 25F);
            this.xrTable1.Name = "xrTable1";
            //
            // GroupFooter1
            //
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.GroupFooter1.HeightF = 50F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable3.SizeF = new System.Drawing.SizeF(1129F, 50F);
            this.xrTable3.Name = "xrTable3";
            //
            // xrTable1
            //
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            //
            // xrTable2
            //
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            //
            // xrTable3
            //
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow4});
            //
            // xrTableRow1
            //
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCellName,
            this.xrTableCell6,
            this.xrTableCell21,
            this.xrTableCell20,
            this.xrTableCell22,
            this.xrTableCell8,
            this.xrTableCell16,
            this.xrTableCell13,
            this.xrTableCell15,
            this.xrTableCell18,
            this.xrTableCell17,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell63,
            this.xrTableCell65,
            this.xrTableCell59,
            this.xrTableCell66,
            this.xrTableCell64,
            this.xrTableCell67,
            this.xrTableCell60,
            this.xrTableCell69,
            this.xrTableCell70,
            this.xrTableCell71,
            this.xrTableCell68,
            this.xrTableCell61,
            this.xrTableCell62,
            this.xrTableCell58,
            this.xrTableCell57,
            this.xrTableCell56,
            this.xrTableCell5,
            this.xrTableCell7,
            this.xrTableCell33});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            //
            // xrTableRow2
            //
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumberValue,
            this.xrTableCellNameValue,
            this.xrTableCell1,
            this.xrTableCellDayValue1,
            this.xrTableCellDayValue2,
            this.xrTableCellDayValue3,
            this.xrTableCellDayValue4,
            this.xrTableCellDayValue5,
            this.xrTableCellDayValue6,
            this.xrTableCellDayValue7,
            this.xrTableCellDayValue8,
            this.xrTableCellDayValue9,
            this.xrTableCellDayValue10,
            this.xrTableCellDayValue11,
            this.xrTableCellDayValue12,
            this.xrTableCellDayValue13,
            this.xrTableCellDayValue14,
            this.xrTableCellDayValue15,
            this.xrTableCellDayValue16,
            this.xrTableCellDayValue17,
            this.xrTableCellDayValue18,
            this.xrTableCellDayValue19,
            this.xrTableCellDayValue20,
            this.xrTableCellDayValue21,
            this.xrTableCellDayValue22,
            this.xrTableCellDayValue23,
            this.xrTableCellDayValue24,
            this.xrTableCellDayValue25,
            this.xrTableCellDayValue26,
            this.xrTableCellDayValue27,
            this.xrTableCellDayValue28,
            this.xrTableCellDayValue29,
            this.xrTableCellDayValue30,
            this.xrTableCellDayValue31});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            //
            // xrTableRow3
            //
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellTotalApproved,
            this.xrTableCellTotalApproved1,
            this.xrTableCellTotalApproved2,
            this.xrTableCellTotalApproved3,
            this.xrTableCellTotalApproved4,
            this.xrTableCellTotalApproved5,
            this.xrTableCellTotalApproved6,
            this.xrTableCellTotalApproved7,
            this.xrTableCellTotalApproved8,
            this.xrTableCellTotalApproved9,
            this.xrTableCellTotalApproved10,
            this.xrTableCellTotalApproved11,
            this.xrTableCellTotalApproved12,
            this.xrTableCellTotalApproved13,
            this.xrTableCellTotalApproved14,
            this.xrTableCellTotalApproved15,
            this.xrTableCellTotalApproved16,
            this.xrTableCellTotalApproved17,
            this.xrTableCellTotalApproved18,
            this.xrTableCellTotalApproved19,
            this.xrTableCellTotalApproved20,
            this.xrTableCellTotalApproved21,
            this.xrTableCellTotalApproved22,
            this.xrTableCellTotalApproved23,
            this.xrTableCellTotalApproved24,
            this.xrTableCellTotalApproved25,
            this.xrTableCellTotalApproved26,
            this.xrTableCellTotalApproved27,
            this.xrTableCellTotalApproved28,
            this.xrTableCellTotalApproved29,
            this.xrTableCellTotalApproved30,
            this.xrTableCellTotalApproved31});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            //
            // xrTableRow4
            //
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellTotalNotApproved,
            this.xrTableCellTotalNotApproved1,
            this.xrTableCellTotalNotApproved2,
            this.xrTableCellTotalNotApproved3,
            this.xrTableCellTotalNotApproved4,
            this.xrTableCellTotalNotApproved5,
            this.xrTableCellTotalNotApproved6,
            this.xrTableCellTotalNotApproved7,
            this.xrTableCellTotalNotApproved8,
            this.xrTableCellTotalNotApproved9,
            this.xrTableCellTotalNotApproved10,
            this.xrTableCellTotalNotApproved11,
            this.xrTableCellTotalNotApproved12,
            this.xrTableCellTotalNotApproved13,
            this.xrTableCellTotalNotApproved14,
            this.xrTableCellTotalNotApproved15,
            this.xrTableCellTotalNotApproved16,
            this.xrTableCellTotalNotApproved17,
            this.xrTableCellTotalNotApproved18,
            this.xrTableCellTotalNotApproved19,
            this.xrTableCellTotalNotApproved20,
            this.xrTableCellTotalNotApproved21,
            this.xrTableCellTotalNotApproved22,
            this.xrTableCellTotalNotApproved23,
            this.xrTableCellTotalNotApproved24,
            this.xrTableCellTotalNotApproved25,
            this.xrTableCellTotalNotApproved26,
            this.xrTableCellTotalNotApproved27,
            this.xrTableCellTotalNotApproved28,
            this.xrTableCellTotalNotApproved29,
            this.xrTableCellTotalNotApproved30,
            this.xrTableCellTotalNotApproved31});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            //
            // xrTableCellNumber
            //
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Text = "Nº";
            this.xrTableCellNumber.Weight = 0.30745861618035364D;
            //
            // xrTableCell3
            //
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "11";
            this.xrTableCell3.Weight = 0.13717380713476635D;
            //
            // xrTableCell4
            //
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "12";
            this.xrTableCell4.Weight = 0.13717379367019511D;
            //
            // xrTableCell5
            //
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "29";
            this.xrTableCell5.Weight = 0.13717419879443946D;
            //
            // xrTableCell7
            //
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "30";
            this.xrTableCell7.Weight = 0.13717382070057338D;
            //
            // xrTableCellNumberValue
            //
            this.xrTableCellNumberValue.Name = "xrTableCellNumberValue";
            this.xrTableCellNumberValue.Text = "[number]";
            this.xrTableCellNumberValue.Weight = 0.16339300907527174D;
            //
            // xrTableCellDayValue11
            //
            this.xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            this.xrTableCellDayValue11.Text = "[day11]";
            this.xrTableCellDayValue11.Weight = 0.07289840421036509D;
            //
            // xrTableCellDayValue12
            //
            this.xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            this.xrTableCellDayValue12.Text = "[day12]";
            this.xrTableCellDayValue12.Weight = 0.07289841917493012D;
            //
            // xrTableCellDayValue13
            //
            this.xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            this.xrTableCellDayValue13.Text = "[day13]";
            this.xrTableCellDayValue13.Weight = 0.07289841169264777D;
            //
            // xrTableCellDayValue14
            //
            this.xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            this.xrTableCellDayValue14.Text = "[day14]";
            this.xrTableCellDayValue14.Weight = 0.07289840345777526D;
            //
            // xrLabelMonth
            //
            this.xrLabelMonth.Text = "Mês:";
            //
            // xrLabel8
            //
            this.xrLabel8.Text = "[monthText]";
            //
            // xrTableCellDayValue10
            //
            this.xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            this.xrTableCellDayValue10.Text = "[day10]";
            this.xrTableCellDayValue10.Weight = 0.07289842072935837D;
            //
            // xrTableCell2
            //
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "10";
            this.xrTableCell2.Weight = 0.13717381586552535D;
            //
            // xrTableCell8
            //
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "4";
            this.xrTableCell8.Weight = 0.13717419300917277D;
            //
            // xrTableCell16
            //
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Text = "5";
            this.xrTableCell16.Weight = 0.13717341808184469D;
            //
            // xrTableCell13
            //
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Text = "6";
            this.xrTableCell13.Weight = 0.13717383452380605D;
            //
            // xrTableCell15
            //
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Text = "7";
            this.xrTableCell15.Weight = 0.13717387756957145D;
            //
            // xrTableCellName
            //
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Text = "Nome";
            this.xrTableCellName.Weight = 0.9649468776101457D;
            //
            // xrTableCell18
            //
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Text = "8";
            this.xrTableCell18.Weight = 0.13717361892342049D;
            //
            // xrTableCell17
            //
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Text = "9";
            this.xrTableCell17.Weight = 0.13717402871956907D;
            //
            // xrTableCell21
            //
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Text = "1";
            this.xrTableCell21.Weight = 0.13717391759646902D;
            //
            // xrTableCell20
            //
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Text = "2";
            this.xrTableCell20.Weight = 0.13717373336942651D;
            //
            // xrTableCell22
            //
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Text = "3";
            this.xrTableCell22.Weight = 0.13717373336942634D;
            //
            // xrTableCellDayValue1
            //
            this.xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            this.xrTableCellDayValue1.Text = "[day1]";
            this.xrTableCellDayValue1.Weight = 0.07289845219055668D;
            //
            // xrTableCellDayValue2
            //
            this.xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            this.xrTableCellDayValue2.Text = "[day2]";
            this.xrTableCellDayValue2.Weight = 0.07289841383395068D;
            //
            // xrTableCellDayValue3
            //
            this.xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            this.xrTableCellDayValue3.Text = "[day3]";
            this.xrTableCellDayValue3.Weight = 0.07289841383395057D;
            //
            // xrTableCellDayValue4
            //
            this.xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            this.xrTableCellDayValue4.Text = "[day4]";
            this.xrTableCellDayValue4.Weight = 0.07289841383395057D;
            //
            // xrTableCellDayValue5
            //
            this.xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            this.xrTableCellDayValue5.Text = "[day5]";
            this.xrTableCellDayValue5.Weight = 0.07289841383395057D;
            //
            // xrTableCellDayValue6
            //
            this.xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            this.xrTableCellDayValue6.Text = "[day6]";
            this.xrTableCellDayValue6.Weight = 0.07289841383395046D;
            //
            // xrTableCellDayValue7
            //
            this.xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            this.xrTableCellDayValue7.Text = "[day7]";
            this.xrTableCellDayValue7.Weight = 0.07289841368289518D;
            //
            // xrTableCellDayValue8
            //
            this.xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            this.xrTableCellDayValue8.Text = "[day8]";
            this.xrTableCellDayValue8.Weight = 0.07289841383395057D;
            //
            // xrTableCellDayValue9
            //
            this.xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            this.xrTableCellDayValue9.Text = "[day9]";
            this.xrTableCellDayValue9.Weight = 0.07289841383395068D;
            //
            // xrControlStyle1
            //
            this.xrControlStyle1.Name = "xrControlStyle1";
            //
            // xrTableCellTotalApproved
            //
            this.xrTableCellTotalApproved.Name = "xrTableCellTotalApproved";
            this.xrTableCellTotalApproved.Text = "Total aprovadas:";
            this.xrTableCellTotalApproved.Weight = 1.4158606913806466D;
            //
            // xrTableCellTotalApproved1
            //
            this.xrTableCellTotalApproved1.Name = "xrTableCellTotalApproved1";
            this.xrTableCellTotalApproved1.Weight = 0.10664924487668952D;
            //
            // xrTableCellTotalApproved3
            //
            this.xrTableCellTotalApproved3.Name = "xrTableCellTotalApproved3";
            this.xrTableCellTotalApproved3.Weight = 0.10664913686881138D;
            //
            // xrTableCellTotalApproved4
            //
            this.xrTableCellTotalApproved4.Name = "xrTableCellTotalApproved4";
            this.xrTableCellTotalApproved4.Weight = 0.10664957603856269D;
            //
            // xrTableCellTotalApproved5
            //
            this.xrTableCellTotalApproved5.Name = "xrTableCellTotalApproved5";
            this.xrTableCellTotalApproved5.Weight = 0.10664890362796822D;
            //
            // xrTableCell33
            //
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Text = "31";
            this.xrTableCell33.Weight = 0.13717365767184561D;
            //
            // xrTableCellDayValue15
            //
            this.xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            this.xrTableCellDayValue15.Text = "[day15]";
            this.xrTableCellDayValue15.Weight = 0.07289840438437922D;
            //
            // xrLabel_report
            //
            this.xrLabel_report.Text = "Relatório";
            //
            // xrLabelReportTitle
            //
            this.xrLabelReportTitle.Text = "Férias por grupo";
            //
            // xrLabelUsername
            //
            this.xrLabelUsername.Text = "xrLabelUsername";
            //
            // xrPageInfo
            //
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            //
            // xrLabel2
            //
            this.xrLabel2.Text = "Utilizador:";
            //
            // xrLabel_DateHour
            //
            this.xrLabel_DateHour.Text = "Data / Hora:";
            //
            // xrPageInfo1
            //
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            //
            // xrTableCellTotalApproved31
            //
            this.xrTableCellTotalApproved31.Name = "xrTableCellTotalApproved31";
            this.xrTableCellTotalApproved31.Weight = 0.10664924507332259D;
            //
            // xrTableCellNameValue
            //
            this.xrTableCellNameValue.Name = "xrTableCellNameValue";
            this.xrTableCellNameValue.Text = "[name]";
            this.xrTableCellNameValue.Weight = 0.5128026545988393D;
            //
            // xrTableCellDayValue16
            //
            this.xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            this.xrTableCellDayValue16.Text = "[day16]";
            this.xrTableCellDayValue16.Weight = 0.07289840438437911D;
            //
            // xrTableCellDayValue17
            //
            this.xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            this.xrTableCellDayValue17.Text = "[day17]";
            this.xrTableCellDayValue17.Weight = 0.07289840438437928D;
            //
            // xrTableCellDayValue18
            //
            this.xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            this.xrTableCellDayValue18.Text = "[day18]";
            this.xrTableCellDayValue18.Weight = 0.07289840438437933D;
            //
            // xrTableCellDayValue19
            //
            this.xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            this.xrTableCellDayValue19.Text = "[day19]";
            this.xrTableCellDayValue19.Weight = 0.072898404384379D;
            //
            // xrTableCellDayValue20
            //
            this.xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            this.xrTableCellDayValue20.Text = "[day20]";
            this.xrTableCellDayValue20.Weight = 0.07289840438437928D;
            //
            // xrTableCellDayValue21
            //
            this.xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            this.xrTableCellDayValue21.Text = "[day21]";
            this.xrTableCellDayValue21.Weight = 0.0728984187681067D;
            //
            // xrTableCellDayValue22
            //
            this.xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            this.xrTableCellDayValue22.Text = "[day22]";
            this.xrTableCellDayValue22.Weight = 0.07289840917895499D;
            //
            // xrTableCellDayValue23
            //
            this.xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            this.xrTableCellDayValue23.Text = "[day23]";
            this.xrTableCellDayValue23.Weight = 0.07289842356268211D;
            //
            // xrTableCellDayValue24
            //
            this.xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            this.xrTableCellDayValue24.Text = "[day24]";
            this.xrTableCellDayValue24.Weight = 0.072898423562682174D;
            //
            // xrTableCellDayValue25
            //
            this.xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            this.xrTableCellDayValue25.Text = "[day25]";
            this.xrTableCellDayValue25.Weight = 0.07289841397353068D;
            //
            // xrTableCellDayValue26
            //
            this.xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            this.xrTableCellDayValue26.Text = "[day26]";
            this.xrTableCellDayValue26.Weight = 0.0728984139735307D;
            //
            // xrTableCellDayValue27
            //
            this.xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            this.xrTableCellDayValue27.Text = "[day27]";
            this.xrTableCellDayValue27.Weight = 0.07289841397353061D;
            //
            // xrTableCellDayValue28
            //
            this.xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            this.xrTableCellDayValue28.Text = "[day28]";
            this.xrTableCellDayValue28.Weight = 0.07289841397353074D;
            //
            // xrTableCellDayValue29
            //
            this.xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            this.xrTableCellDayValue29.Text = "[day29]";
            this.xrTableCellDayValue29.Weight = 0.0728984187681064D;
            //
            // xrTableCellDayValue30
            //
            this.xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            this.xrTableCellDayValue30.Text = "[day30]";
            this.xrTableCellDayValue30.Weight = 0.072898414941667819D;
            //
            // xrTableCellDayValue31
            //
            this.xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            this.xrTableCellDayValue31.Text = "[day31]";
            this.xrTableCellDayValue31.Weight = 0.07289853453535748D;
            //
            // xrTableCell63
            //
            this.xrTableCell63.Name = "xrTableCell63";
            this.xrTableCell63.Text = "13";
            this.xrTableCell63.Weight = 0.13717408237452444D;
            //
            // xrTableCell65
            //
            this.xrTableCell65.Name = "xrTableCell65";
            this.xrTableCell65.Text = "14";
            this.xrTableCell65.Weight = 0.13717352300988606D;
            //
            // xrTableCell59
            //
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.Text = "15";
            this.xrTableCell59.Weight = 0.13717348692184483D;
            //
            // xrTableCell66
            //
            this.xrTableCell66.Name = "xrTableCell66";
            this.xrTableCell66.Text = "16";
            this.xrTableCell66.Weight = 0.13717408237452489D;
            //
            // xrTableCell64
            //
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.Text = "17";
            this.xrTableCell64.Weight = 0.13717350496586556D;
            //
            // xrTableCell67
            //
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.Text = "18";
            this.xrTableCell67.Weight = 0.13694542854551764D;
            //
            // xrTableCell60
            //
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.Text = "19";
            this.xrTableCell60.Weight = 0.13740273620353152D;
            //
            // xrTableCell69
            //
            this.xrTableCell69.Name = "xrTableCell69";
            this.xrTableCell69.Text = "20";
            this.xrTableCell69.Weight = 0.13717408237452455D;
            //
            // xrTableCell70
            //
            this.xrTableCell70.Name = "xrTableCell70";
            this.xrTableCell70.Text = "21";
            this.xrTableCell70.Weight = 0.1371737936701949D;
            //
            // xrTableCell71
            //
            this.xrTableCell71.Name = "xrTableCell71";
            this.xrTableCell71.Text = "22";
            this.xrTableCell71.Weight = 0.13717437107885433D;
            //
            // xrTableCell68
            //
            this.xrTableCell68.Name = "xrTableCell68";
            this.xrTableCell68.Text = "23";
            this.xrTableCell68.Weight = 0.13717354105390667D;
            //
            // xrTableCell61
            //
            this.xrTableCell61.Name = "xrTableCell61";
            this.xrTableCell61.Text = "24";
            this.xrTableCell61.Weight = 0.13717382975823628D;
            //
            // xrTableCell62
            //
            this.xrTableCell62.Name = "xrTableCell62";
            this.xrTableCell62.Text = "25";
            this.xrTableCell62.Weight = 0.13717382975823625D;
            //
            // xrTableCell58
            //
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Text = "26";
            this.xrTableCell58.Weight = 0.13717410944055553D;
            //
            // xrTableCell57
            //
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.Text = "27";
            this.xrTableCell57.Weight = 0.13717295462323725D;
            //
            // xrTableCell56
            //
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Text = "28";
            this.xrTableCell56.Weight = 0.13717356801899766D;
            //
            // xrLabel3
            //
            this.xrLabel3.Text = "[year]";
            //
            // xrLabel1
            //
            this.xrLabel1.Text = "Ano:";
            //
            // xrTableCellTotalApproved2
            //
            this.xrTableCellTotalApproved2.Name = "xrTableCellTotalApproved2";
            this.xrTableCellTotalApproved2.Weight = 0.10664924487668949D;
            //
            // xrTableCellTotalApproved6
            //
            this.xrTableCellTotalApproved6.Name = "xrTableCellTotalApproved6";
            this.xrTableCellTotalApproved6.Weight = 0.10664935798694358D;
            //
            // xrTableCellTotalApproved7
            //
            this.xrTableCellTotalApproved7.Name = "xrTableCellTotalApproved7";
            this.xrTableCellTotalApproved7.Weight = 0.10664925162841313D;
            //
            // xrTableCellTotalApproved8
            //
            this.xrTableCellTotalApproved8.Name = "xrTableCellTotalApproved8";
            this.xrTableCellTotalApproved8.Weight = 0.10664912944794283D;
            //
            // xrTableCellTotalApproved9
            //
            this.xrTableCellTotalApproved9.Name = "xrTableCellTotalApproved9";
            this.xrTableCellTotalApproved9.Weight = 0.10664958831910554D;
            //
            // xrTableCellTotalApproved10
            //
            this.xrTableCellTotalApproved10.Name = "xrTableCellTotalApproved10";
            this.xrTableCellTotalApproved10.Weight = 0.10664902129625128D;
            //
            // xrTableCellTotalApproved11
            //
            this.xrTableCellTotalApproved11.Name = "xrTableCellTotalApproved11";
            this.xrTableCellTotalApproved11.Weight = 0.10664946793179625D;
            //
            // xrTableCellTotalApproved12
            //
            this.xrTableCellTotalApproved12.Name = "xrTableCellTotalApproved12";
            this.xrTableCellTotalApproved12.Weight = 0.10664902129625128D;
            //
            // xrTableCellTotalApproved13
            //
            this.xrTableCellTotalApproved13.Name = "xrTableCellTotalApproved13";
            this.xrTableCellTotalApproved13.Weight = 0.10664947336984855D;
            //
            // xrTableCellTotalApproved14
            //
            this.xrTableCellTotalApproved14.Name = "xrTableCellTotalApproved14";
            this.xrTableCellTotalApproved14.Weight = 0.10664901814357719D;
            //
            // xrTableCellTotalApproved15
            //
            this.xrTableCellTotalApproved15.Name = "xrTableCellTotalApproved15";
            this.xrTableCellTotalApproved15.Weight = 0.10664901901087304D;
            //
            // xrTableCellTotalApproved16
            //
            this.xrTableCellTotalApproved16.Name = "xrTableCellTotalApproved16";
            this.xrTableCellTotalApproved16.Weight = 0.10664947336984867D;
            //
            // xrTableCellTotalApproved17
            //
            this.xrTableCellTotalApproved17.Name = "xrTableCellTotalApproved17";
            this.xrTableCellTotalApproved17.Weight = 0.10664924575671281D;
            //
            // xrTableCellTotalApproved18
            //
            this.xrTableCellTotalApproved18.Name = "xrTableCellTotalApproved18";
            this.xrTableCellTotalApproved18.Weight = 0.10664947347221218D;
            //
            // xrTableCellTotalApproved19
            //
            this.xrTableCellTotalApproved19.Name = "xrTableCellTotalApproved19";
            this.xrTableCellTotalApproved19.Weight = 0.10664855280613345D;
            //
            // xrTableCellTotalApproved20
            //
            this.xrTableCellTotalApproved20.Name = "xrTableCellTotalApproved20";
            this.xrTableCellTotalApproved20.Weight = 0.10664969783030992D;
            //
            // xrTableCellTotalApproved21
            //
            this.xrTableCellTotalApproved21.Name = "xrTableCellTotalApproved21";
            this.xrTableCellTotalApproved21.Weight = 0.10664879683578987D;
            //
            // xrTableCellTotalApproved22
            //
            this.xrTableCellTotalApproved22.Name = "xrTableCellTotalApproved22";
            this.xrTableCellTotalApproved22.Weight = 0.1066499207144345D;
            //
            // xrTableCellTotalApproved23
            //
            this.xrTableCellTotalApproved23.Name = "xrTableCellTotalApproved23";
            this.xrTableCellTotalApproved23.Weight = 0.10664902058721011D;
            //
            // xrTableCellTotalApproved24
            //
            this.xrTableCellTotalApproved24.Name = "xrTableCellTotalApproved24";
            this.xrTableCellTotalApproved24.Weight = 0.1066485746607064D;
            //
            // xrTableCellTotalApproved25
            //
            this.xrTableCellTotalApproved25.Name = "xrTableCellTotalApproved25";
            this.xrTableCellTotalApproved25.Weight = 0.10664835038778435D;
            //
            // xrTableCellTotalApproved26
            //
            this.xrTableCellTotalApproved26.Name = "xrTableCellTotalApproved26";
            this.xrTableCellTotalApproved26.Weight = 0.1066505918397255D;
            //
            // xrTableCellTotalApproved27
            //
            this.xrTableCellTotalApproved27.Name = "xrTableCellTotalApproved27";
            this.xrTableCellTotalApproved27.Weight = 0.10664857169557172D;
            //
            // xrTableCellTotalApproved28
            //
            this.xrTableCellTotalApproved28.Name = "xrTableCellTotalApproved28";
            this.xrTableCellTotalApproved28.Weight = 0.10664879702332913D;
            //
            // xrTableCellTotalApproved29
            //
            this.xrTableCellTotalApproved29.Name = "xrTableCellTotalApproved29";
            this.xrTableCellTotalApproved29.Weight = 0.10665014134246534D;
            //
            // xrTableCellTotalApproved30
            //
            this.xrTableCellTotalApproved30.Name = "xrTableCellTotalApproved30";
            this.xrTableCellTotalApproved30.Weight = 0.10664969557421645D;
            //
            // xrTableCellTotalNotApproved
            //
            this.xrTableCellTotalNotApproved.Name = "xrTableCellTotalNotApproved";
            this.xrTableCellTotalNotApproved.Text = "Total por aprovar:";
            this.xrTableCellTotalNotApproved.Weight = 1.4158606913806466D;
            //
            // xrTableCellTotalNotApproved1
            //
            this.xrTableCellTotalNotApproved1.Name = "xrTableCellTotalNotApproved1";
            this.xrTableCellTotalNotApproved1.Weight = 0.10664924487668952D;
            //
            // xrTableCellTotalNotApproved2
            //
            this.xrTableCellTotalNotApproved2.Name = "xrTableCellTotalNotApproved2";
            this.xrTableCellTotalNotApproved2.Weight = 0.10664924487668949D;
            //
            // xrTableCellTotalNotApproved3
            //
            this.xrTableCellTotalNotApproved3.Name = "xrTableCellTotalNotApproved3";
            this.xrTableCellTotalNotApproved3.Weight = 0.10664913686881138D;
            //
            // xrTableCellTotalNotApproved4
            //
            this.xrTableCellTotalNotApproved4.Name = "xrTableCellTotalNotApproved4";
            this.xrTableCellTotalNotApproved4.Weight = 0.10664957603856269D;
            //
            // xrTableCellTotalNotApproved5
            //
            this.xrTableCellTotalNotApproved5.Name = "xrTableCellTotalNotApproved5";
            this.xrTableCellTotalNotApproved5.Weight = 0.10664890362796822D;
            //
            // xrTableCellTotalNotApproved6
            //
            this.xrTableCellTotalNotApproved6.Name = "xrTableCellTotalNotApproved6";
            this.xrTableCellTotalNotApproved6.Weight = 0.10664935798694358D;
            //
            // xrTableCellTotalNotApproved7
            //
            this.xrTableCellTotalNotApproved7.Name = "xrTableCellTotalNotApproved7";
            this.xrTableCellTotalNotApproved7.Weight = 0.10664925162841313D;
            //
            // xrTableCellTotalNotApproved8
            //
            this.xrTableCellTotalNotApproved8.Name = "xrTableCellTotalNotApproved8";
            this.xrTableCellTotalNotApproved8.Weight = 0.10664912944794283D;
            //
            // xrTableCellTotalNotApproved9
            //
            this.xrTableCellTotalNotApproved9.Name = "xrTableCellTotalNotApproved9";
            this.xrTableCellTotalNotApproved9.Weight = 0.10664958831910554D;
            //
            // xrTableCellTotalNotApproved10
            //
            this.xrTableCellTotalNotApproved10.Name = "xrTableCellTotalNotApproved10";
            this.xrTableCellTotalNotApproved10.Weight = 0.10664902129625128D;
            //
            // xrTableCellTotalNotApproved11
            //
            this.xrTableCellTotalNotApproved11.Name = "xrTableCellTotalNotApproved11";
            this.xrTableCellTotalNotApproved11.Weight = 0.10664946793179625D;
            //
            // xrTableCellTotalNotApproved12
            //
            this.xrTableCellTotalNotApproved12.Name = "xrTableCellTotalNotApproved12";
            this.xrTableCellTotalNotApproved12.Weight = 0.10664902129625128D;
            //
            // xrTableCellTotalNotApproved13
            //
            this.xrTableCellTotalNotApproved13.Name = "xrTableCellTotalNotApproved13";
            this.xrTableCellTotalNotApproved13.Weight = 0.10664947336984855D;
            //
            // xrTableCellTotalNotApproved14
            //
            this.xrTableCellTotalNotApproved14.Name = "xrTableCellTotalNotApproved14";
            this.xrTableCellTotalNotApproved14.Weight = 0.10664901814357719D;
            //
            // xrTableCellTotalNotApproved15
            //
            this.xrTableCellTotalNotApproved15.Name = "xrTableCellTotalNotApproved15";
            this.xrTableCellTotalNotApproved15.Weight = 0.10664901901087304D;
            //
            // xrTableCellTotalNotApproved16
            //
            this.xrTableCellTotalNotApproved16.Name = "xrTableCellTotalNotApproved16";
            this.xrTableCellTotalNotApproved16.Weight = 0.10664947336984867D;
            //
            // xrTableCellTotalNotApproved17
            //
            this.xrTableCellTotalNotApproved17.Name = "xrTableCellTotalNotApproved17";
            this.xrTableCellTotalNotApproved17.Weight = 0.10664924575671281D;
            //
            // xrTableCellTotalNotApproved18
            //
            this.xrTableCellTotalNotApproved18.Name = "xrTableCellTotalNotApproved18";
            this.xrTableCellTotalNotApproved18.Weight = 0.10664947347221218D;
            //
            // xrTableCellTotalNotApproved19
            //
            this.xrTableCellTotalNotApproved19.Name = "xrTableCellTotalNotApproved19";
            this.xrTableCellTotalNotApproved19.Weight = 0.10664855280613345D;
            //
            // xrTableCellTotalNotApproved20
            //
            this.xrTableCellTotalNotApproved20.Name = "xrTableCellTotalNotApproved20";
            this.xrTableCellTotalNotApproved20.Weight = 0.10664969783030992D;
            //
            // xrTableCellTotalNotApproved21
            //
            this.xrTableCellTotalNotApproved21.Name = "xrTableCellTotalNotApproved21";
            this.xrTableCellTotalNotApproved21.Weight = 0.10664879683578987D;
            //
            // xrTableCellTotalNotApproved22
            //
            this.xrTableCellTotalNotApproved22.Name = "xrTableCellTotalNotApproved22";
            this.xrTableCellTotalNotApproved22.Weight = 0.1066499207144345D;
            //
            // xrTableCellTotalNotApproved23
            //
            this.xrTableCellTotalNotApproved23.Name = "xrTableCellTotalNotApproved23";
            this.xrTableCellTotalNotApproved23.Weight = 0.10664902058721011D;
            //
            // xrTableCellTotalNotApproved24
            //
            this.xrTableCellTotalNotApproved24.Name = "xrTableCellTotalNotApproved24";
            this.xrTableCellTotalNotApproved24.Weight = 0.1066485746607064D;
            //
            // xrTableCellTotalNotApproved25
            //
            this.xrTableCellTotalNotApproved25.Name = "xrTableCellTotalNotApproved25";
            this.xrTableCellTotalNotApproved25.Weight = 0.10664835038778435D;
            //
            // xrTableCellTotalNotApproved26
            //
            this.xrTableCellTotalNotApproved26.Name = "xrTableCellTotalNotApproved26";
            this.xrTableCellTotalNotApproved26.Weight = 0.1066505918397255D;
            //
            // xrTableCellTotalNotApproved27
            //
            this.xrTableCellTotalNotApproved27.Name = "xrTableCellTotalNotApproved27";
            this.xrTableCellTotalNotApproved27.Weight = 0.10664857169557172D;
            //
            // xrTableCellTotalNotApproved28
            //
            this.xrTableCellTotalNotApproved28.Name = "xrTableCellTotalNotApproved28";
            this.xrTableCellTotalNotApproved28.Weight = 0.10664879702332913D;
            //
            // xrTableCellTotalNotApproved29
            //
            this.xrTableCellTotalNotApproved29.Name = "xrTableCellTotalNotApproved29";
            this.xrTableCellTotalNotApproved29.Weight = 0.10665014134246534D;
            //
            // xrTableCellTotalNotApproved30
            //
            this.xrTableCellTotalNotApproved30.Name = "xrTableCellTotalNotApproved30";
            this.xrTableCellTotalNotApproved30.Weight = 0.10664969557421645D;
            //
            // xrTableCellTotalNotApproved31
            //
            this.xrTableCellTotalNotApproved31.Name = "xrTableCellTotalNotApproved31";
            this.xrTableCellTotalNotApproved31.Weight = 0.10664924507332259D;
            //
            // xrTableCell1
            //
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "[depName]";
            this.xrTableCell1.Weight = 0.2915938087622267D;
            //
            // xrTableCell6
            //
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "Departamento";
            this.xrTableCell6.Weight = 0.5486956703858761D;
            this.DetailReport.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.DetailReport_DataSourceRowChanged);
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.XtraReportVacationsOverallWithDepartment_DataSourceRowChanged);
            this.xrTableCellDayValue1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue1_BeforePrint);
            this.xrTableCellDayValue10.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue10_BeforePrint);
            this.xrTableCellDayValue11.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue11_BeforePrint);
            this.xrTableCellDayValue12.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue12_BeforePrint);
            this.xrTableCellDayValue13.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue13_BeforePrint);
            this.xrTableCellDayValue14.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue14_BeforePrint);
            this.xrTableCellDayValue15.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue15_BeforePrint);
            this.xrTableCellDayValue16.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue16_BeforePrint);
            this.xrTableCellDayValue17.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue17_BeforePrint);
            this.xrTableCellDayValue18.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue18_BeforePrint);
            this.xrTableCellDayValue19.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue19_BeforePrint);
            this.xrTableCellDayValue2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue2_BeforePrint);
            this.xrTableCellDayValue20.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue20_BeforePrint);
            this.xrTableCellDayValue21.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue21_BeforePrint);
            this.xrTableCellDayValue22.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue22_BeforePrint);
            this.xrTableCellDayValue23.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue23_BeforePrint);
            this.xrTableCellDayValue24.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue24_BeforePrint);
            this.xrTableCellDayValue25.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue25_BeforePrint);
            this.xrTableCellDayValue26.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue26_BeforePrint);
            this.xrTableCellDayValue27.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue27_BeforePrint);
            this.xrTableCellDayValue28.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue28_BeforePrint);
            this.xrTableCellDayValue29.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue29_BeforePrint);
            this.xrTableCellDayValue3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue3_BeforePrint);
            this.xrTableCellDayValue30.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue30_BeforePrint);
            this.xrTableCellDayValue31.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue31_BeforePrint);
            this.xrTableCellDayValue4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue4_BeforePrint);
            this.xrTableCellDayValue5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue5_BeforePrint);
            this.xrTableCellDayValue6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue6_BeforePrint);
            this.xrTableCellDayValue7.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue7_BeforePrint);
            this.xrTableCellDayValue8.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue8_BeforePrint);
            this.xrTableCellDayValue9.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue9_BeforePrint);
            //
            // XtraReportVacationsOverallWithDepartment
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.DetailReport,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
        }

        #endregion
    }
}
