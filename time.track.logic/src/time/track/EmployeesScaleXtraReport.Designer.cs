namespace time.track
{
    partial class EmployeesScaleXtraReport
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
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell205 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue15 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelStartDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelStopDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellExpectedHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTurnos = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellVacations = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellBalance = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellCompensationHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelService = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelObservations = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabel_report,
            this.xrLabelReportTitle,
            this.xrPictureBox3,
            this.xrLabelStartDate,
            this.xrLabel12,
            this.xrLabelStopDate,
            this.xrLabel2,
            this.xrLabelService,
            this.xrLabel1});
            this.ReportHeader.HeightF = 73F;
            this.ReportHeader.Name = "ReportHeader";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(100F, 0F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(280F, 0F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(460F, 0F);
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrLabelStartDate.LocationFloat = new DevExpress.Utils.PointFloat(560F, 0F);
            this.xrLabelStartDate.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelStartDate.Name = "xrLabelStartDate";
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(740F, 0F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabelStopDate.LocationFloat = new DevExpress.Utils.PointFloat(920F, 0F);
            this.xrLabelStopDate.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelStopDate.Name = "xrLabelStopDate";
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabelService.LocationFloat = new DevExpress.Utils.PointFloat(180F, 50F);
            this.xrLabelService.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelService.Name = "xrLabelService";
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(360F, 50F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel1.Name = "xrLabel1";
            //
            // PageHeader
            //
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableFixed});
            this.PageHeader.HeightF = 50F;
            this.PageHeader.Name = "PageHeader";
            this.xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableFixed.SizeF = new System.Drawing.SizeF(1136F, 50F);
            this.xrTableFixed.Name = "xrTableFixed";
            //
            // Detail
            //
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTable1.Name = "xrTable1";
            //
            // ReportFooter
            //
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.xrLabelObservations});
            this.ReportFooter.HeightF = 23F;
            this.ReportFooter.Name = "ReportFooter";
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabelObservations.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrLabelObservations.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelObservations.Name = "xrLabelObservations";
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo,
            this.xrLine3,
            this.xrLine2,
            this.xrPageInfo1,
            this.xrLabelUsername,
            this.xrLabel_DateHour});
            this.PageFooter.HeightF = 50F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1136F, 2F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLine2.SizeF = new System.Drawing.SizeF(1136F, 2F);
            this.xrLine2.Name = "xrLine2";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(180F, 27F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(360F, 27F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            //
            // BottomMargin
            //
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            //
            // xrTableFixed
            //
            this.xrTableFixed.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6,
            this.xrTableRow7});
            //
            // xrTable1
            //
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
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
            this.xrTableCellDay13,
            this.xrTableCellDay14,
            this.xrTableCellDay15,
            this.xrTableCellDay16,
            this.xrTableCellDay17,
            this.xrTableCellDay18,
            this.xrTableCellDay19,
            this.xrTableCellDay20,
            this.xrTableCellDay21,
            this.xrTableCellDay22,
            this.xrTableCellDay23,
            this.xrTableCellDay24,
            this.xrTableCellDay25,
            this.xrTableCellDay26,
            this.xrTableCellDay27,
            this.xrTableCellDay28,
            this.xrTableCellDay29,
            this.xrTableCellDay30,
            this.xrTableCellDay31,
            this.xrTableCell1,
            this.xrTableCell3,
            this.xrTableCell5,
            this.xrTableCell7,
            this.xrTableCell9,
            this.xrTableCell11,
            this.xrTableCell13,
            this.xrTableCell15});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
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
            this.xrTableCellDayWeek13,
            this.xrTableCellDayWeek14,
            this.xrTableCellDayWeek15,
            this.xrTableCellDayWeek16,
            this.xrTableCellDayWeek17,
            this.xrTableCellDayWeek18,
            this.xrTableCellDayWeek19,
            this.xrTableCellDayWeek20,
            this.xrTableCellDayWeek21,
            this.xrTableCellDayWeek22,
            this.xrTableCellDayWeek23,
            this.xrTableCellDayWeek24,
            this.xrTableCellDayWeek25,
            this.xrTableCellDayWeek26,
            this.xrTableCellDayWeek27,
            this.xrTableCellDayWeek28,
            this.xrTableCellDayWeek29,
            this.xrTableCellDayWeek30,
            this.xrTableCellDayWeek31,
            this.xrTableCell2,
            this.xrTableCell4,
            this.xrTableCell6,
            this.xrTableCell8,
            this.xrTableCell10,
            this.xrTableCell12,
            this.xrTableCell14,
            this.xrTableCell16});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            //
            // xrTableRow2
            //
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCellName,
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
            this.xrTableCellDayValue31,
            this.xrTableCellExpectedHours,
            this.xrTableCellTurnos,
            this.xrTableCellHours,
            this.xrTableCellVacations,
            this.xrTableCellBalance,
            this.xrTableCellCompensationHours,
            this.xrTableCell17,
            this.xrTableCell18});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            //
            // xrTableCell72
            //
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.Weight = 1D;
            //
            // xrTableCell74
            //
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Weight = 1D;
            //
            // xrTableCell75
            //
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Weight = 1D;
            //
            // xrTableCellDay1
            //
            this.xrTableCellDay1.Name = "xrTableCellDay1";
            this.xrTableCellDay1.Weight = 1D;
            //
            // xrTableCellDay2
            //
            this.xrTableCellDay2.Name = "xrTableCellDay2";
            this.xrTableCellDay2.Weight = 1D;
            //
            // xrTableCellDay3
            //
            this.xrTableCellDay3.Name = "xrTableCellDay3";
            this.xrTableCellDay3.Weight = 1D;
            //
            // xrTableCellDay4
            //
            this.xrTableCellDay4.Name = "xrTableCellDay4";
            this.xrTableCellDay4.Weight = 1D;
            //
            // xrTableCellDay5
            //
            this.xrTableCellDay5.Name = "xrTableCellDay5";
            this.xrTableCellDay5.Weight = 1D;
            //
            // xrTableCellDay6
            //
            this.xrTableCellDay6.Name = "xrTableCellDay6";
            this.xrTableCellDay6.Weight = 1D;
            //
            // xrTableCellDay7
            //
            this.xrTableCellDay7.Name = "xrTableCellDay7";
            this.xrTableCellDay7.Weight = 1D;
            //
            // xrTableCellDay8
            //
            this.xrTableCellDay8.Name = "xrTableCellDay8";
            this.xrTableCellDay8.Weight = 1D;
            //
            // xrTableCellDay16
            //
            this.xrTableCellDay16.Name = "xrTableCellDay16";
            this.xrTableCellDay16.Weight = 1D;
            //
            // xrTableCellDayWeek1
            //
            this.xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            this.xrTableCellDayWeek1.Weight = 1D;
            //
            // xrTableCellDayWeek2
            //
            this.xrTableCellDayWeek2.Name = "xrTableCellDayWeek2";
            this.xrTableCellDayWeek2.Weight = 1D;
            //
            // xrTableCellDayWeek3
            //
            this.xrTableCellDayWeek3.Name = "xrTableCellDayWeek3";
            this.xrTableCellDayWeek3.Weight = 1D;
            //
            // xrTableCellDayWeek4
            //
            this.xrTableCellDayWeek4.Name = "xrTableCellDayWeek4";
            this.xrTableCellDayWeek4.Weight = 1D;
            //
            // xrTableCellDayWeek5
            //
            this.xrTableCellDayWeek5.Name = "xrTableCellDayWeek5";
            this.xrTableCellDayWeek5.Weight = 1D;
            //
            // xrTableCellDayWeek6
            //
            this.xrTableCellDayWeek6.Name = "xrTableCellDayWeek6";
            this.xrTableCellDayWeek6.Weight = 1D;
            //
            // xrTableCellDayWeek7
            //
            this.xrTableCellDayWeek7.Name = "xrTableCellDayWeek7";
            this.xrTableCellDayWeek7.Weight = 1D;
            //
            // xrTableCellDayWeek8
            //
            this.xrTableCellDayWeek8.Name = "xrTableCellDayWeek8";
            this.xrTableCellDayWeek8.Weight = 1D;
            //
            // xrTableCellDayWeek16
            //
            this.xrTableCellDayWeek16.Name = "xrTableCellDayWeek16";
            this.xrTableCellDayWeek16.Weight = 1D;
            //
            // xrTableCellDay9
            //
            this.xrTableCellDay9.Name = "xrTableCellDay9";
            this.xrTableCellDay9.Weight = 1D;
            //
            // xrTableCellDay10
            //
            this.xrTableCellDay10.Name = "xrTableCellDay10";
            this.xrTableCellDay10.Weight = 1D;
            //
            // xrTableCellDay11
            //
            this.xrTableCellDay11.Name = "xrTableCellDay11";
            this.xrTableCellDay11.Weight = 1D;
            //
            // xrTableCellDay12
            //
            this.xrTableCellDay12.Name = "xrTableCellDay12";
            this.xrTableCellDay12.Weight = 1D;
            //
            // xrTableCellDay13
            //
            this.xrTableCellDay13.Name = "xrTableCellDay13";
            this.xrTableCellDay13.Weight = 1D;
            //
            // xrTableCellDay14
            //
            this.xrTableCellDay14.Name = "xrTableCellDay14";
            this.xrTableCellDay14.Weight = 1D;
            //
            // xrTableCellDay15
            //
            this.xrTableCellDay15.Name = "xrTableCellDay15";
            this.xrTableCellDay15.Weight = 1D;
            //
            // xrTableCellDay17
            //
            this.xrTableCellDay17.Name = "xrTableCellDay17";
            this.xrTableCellDay17.Weight = 1D;
            //
            // xrTableCellDay18
            //
            this.xrTableCellDay18.Name = "xrTableCellDay18";
            this.xrTableCellDay18.Weight = 1D;
            //
            // xrTableCellDay19
            //
            this.xrTableCellDay19.Name = "xrTableCellDay19";
            this.xrTableCellDay19.Weight = 1D;
            //
            // xrTableCellDay20
            //
            this.xrTableCellDay20.Name = "xrTableCellDay20";
            this.xrTableCellDay20.Weight = 1D;
            //
            // xrTableCellDay21
            //
            this.xrTableCellDay21.Name = "xrTableCellDay21";
            this.xrTableCellDay21.Weight = 1D;
            //
            // xrTableCellDay22
            //
            this.xrTableCellDay22.Name = "xrTableCellDay22";
            this.xrTableCellDay22.Weight = 1D;
            //
            // xrTableCellDay23
            //
            this.xrTableCellDay23.Name = "xrTableCellDay23";
            this.xrTableCellDay23.Weight = 1D;
            //
            // xrTableCellDay24
            //
            this.xrTableCellDay24.Name = "xrTableCellDay24";
            this.xrTableCellDay24.Weight = 1D;
            //
            // xrTableCellDay25
            //
            this.xrTableCellDay25.Name = "xrTableCellDay25";
            this.xrTableCellDay25.Weight = 1D;
            //
            // xrTableCellDay26
            //
            this.xrTableCellDay26.Name = "xrTableCellDay26";
            this.xrTableCellDay26.Weight = 1D;
            //
            // xrTableCellDay27
            //
            this.xrTableCellDay27.Name = "xrTableCellDay27";
            this.xrTableCellDay27.Weight = 1D;
            //
            // xrTableCellDay31
            //
            this.xrTableCellDay31.Name = "xrTableCellDay31";
            this.xrTableCellDay31.Weight = 1D;
            //
            // xrTableCellDayWeek9
            //
            this.xrTableCellDayWeek9.Name = "xrTableCellDayWeek9";
            this.xrTableCellDayWeek9.Weight = 1D;
            //
            // xrTableCellDayWeek10
            //
            this.xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            this.xrTableCellDayWeek10.Weight = 1D;
            //
            // xrTableCellDayWeek11
            //
            this.xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            this.xrTableCellDayWeek11.Weight = 1D;
            //
            // xrTableCellDayWeek12
            //
            this.xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            this.xrTableCellDayWeek12.Weight = 1D;
            //
            // xrTableCellDayWeek13
            //
            this.xrTableCellDayWeek13.Name = "xrTableCellDayWeek13";
            this.xrTableCellDayWeek13.Weight = 1D;
            //
            // xrTableCellDayWeek14
            //
            this.xrTableCellDayWeek14.Name = "xrTableCellDayWeek14";
            this.xrTableCellDayWeek14.Weight = 1D;
            //
            // xrTableCellDayWeek15
            //
            this.xrTableCellDayWeek15.Name = "xrTableCellDayWeek15";
            this.xrTableCellDayWeek15.Weight = 1D;
            //
            // xrTableCellDayWeek17
            //
            this.xrTableCellDayWeek17.Name = "xrTableCellDayWeek17";
            this.xrTableCellDayWeek17.Weight = 1D;
            //
            // xrTableCellDayWeek18
            //
            this.xrTableCellDayWeek18.Name = "xrTableCellDayWeek18";
            this.xrTableCellDayWeek18.Weight = 1D;
            //
            // xrTableCellDayWeek19
            //
            this.xrTableCellDayWeek19.Name = "xrTableCellDayWeek19";
            this.xrTableCellDayWeek19.Weight = 1D;
            //
            // xrTableCellDayWeek20
            //
            this.xrTableCellDayWeek20.Name = "xrTableCellDayWeek20";
            this.xrTableCellDayWeek20.Weight = 1D;
            //
            // xrTableCellDayWeek21
            //
            this.xrTableCellDayWeek21.Name = "xrTableCellDayWeek21";
            this.xrTableCellDayWeek21.Weight = 1D;
            //
            // xrTableCellDayWeek22
            //
            this.xrTableCellDayWeek22.Name = "xrTableCellDayWeek22";
            this.xrTableCellDayWeek22.Weight = 1D;
            //
            // xrTableCellDayWeek23
            //
            this.xrTableCellDayWeek23.Name = "xrTableCellDayWeek23";
            this.xrTableCellDayWeek23.Weight = 1D;
            //
            // xrTableCellDayWeek24
            //
            this.xrTableCellDayWeek24.Name = "xrTableCellDayWeek24";
            this.xrTableCellDayWeek24.Weight = 1D;
            //
            // xrTableCellDayWeek25
            //
            this.xrTableCellDayWeek25.Name = "xrTableCellDayWeek25";
            this.xrTableCellDayWeek25.Weight = 1D;
            //
            // xrTableCellDayWeek26
            //
            this.xrTableCellDayWeek26.Name = "xrTableCellDayWeek26";
            this.xrTableCellDayWeek26.Weight = 1D;
            //
            // xrTableCellDayWeek27
            //
            this.xrTableCellDayWeek27.Name = "xrTableCellDayWeek27";
            this.xrTableCellDayWeek27.Weight = 1D;
            //
            // xrTableCellDayWeek28
            //
            this.xrTableCellDayWeek28.Name = "xrTableCellDayWeek28";
            this.xrTableCellDayWeek28.Weight = 1D;
            //
            // xrTableCellDayWeek29
            //
            this.xrTableCellDayWeek29.Name = "xrTableCellDayWeek29";
            this.xrTableCellDayWeek29.Weight = 1D;
            //
            // xrTableCellDayWeek30
            //
            this.xrTableCellDayWeek30.Name = "xrTableCellDayWeek30";
            this.xrTableCellDayWeek30.Weight = 1D;
            //
            // xrTableCellDayWeek31
            //
            this.xrTableCellDayWeek31.Name = "xrTableCellDayWeek31";
            this.xrTableCellDayWeek31.Weight = 1D;
            //
            // xrTableCellDay28
            //
            this.xrTableCellDay28.Name = "xrTableCellDay28";
            this.xrTableCellDay28.Weight = 1D;
            //
            // xrTableCellDay29
            //
            this.xrTableCellDay29.Name = "xrTableCellDay29";
            this.xrTableCellDay29.Weight = 1D;
            //
            // xrTableCellDay30
            //
            this.xrTableCellDay30.Name = "xrTableCellDay30";
            this.xrTableCellDay30.Weight = 1D;
            //
            // xrTableCell205
            //
            this.xrTableCell205.Name = "xrTableCell205";
            this.xrTableCell205.Weight = 1D;
            //
            // xrTableCellNumber
            //
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.Weight = 1D;
            //
            // xrTableCellName
            //
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.Weight = 1D;
            //
            // xrTableCellDayValue1
            //
            this.xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            this.xrTableCellDayValue1.Text = "[gridColumnEmployeeDay1]";
            this.xrTableCellDayValue1.Weight = 1D;
            //
            // xrTableCellDayValue2
            //
            this.xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            this.xrTableCellDayValue2.Text = "[gridColumnEmployeeDay2]";
            this.xrTableCellDayValue2.Weight = 1D;
            //
            // xrTableCellDayValue3
            //
            this.xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            this.xrTableCellDayValue3.Text = "[gridColumnEmployeeDay3]";
            this.xrTableCellDayValue3.Weight = 1D;
            //
            // xrTableCellDayValue4
            //
            this.xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            this.xrTableCellDayValue4.Text = "[gridColumnEmployeeDay4]";
            this.xrTableCellDayValue4.Weight = 1D;
            //
            // xrTableCellDayValue5
            //
            this.xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            this.xrTableCellDayValue5.Text = "[gridColumnEmployeeDay5]";
            this.xrTableCellDayValue5.Weight = 1D;
            //
            // xrTableCellDayValue6
            //
            this.xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            this.xrTableCellDayValue6.Text = "[gridColumnEmployeeDay6]";
            this.xrTableCellDayValue6.Weight = 1D;
            //
            // xrTableCellDayValue7
            //
            this.xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            this.xrTableCellDayValue7.Text = "[gridColumnEmployeeDay7]";
            this.xrTableCellDayValue7.Weight = 1D;
            //
            // xrTableCellDayValue8
            //
            this.xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            this.xrTableCellDayValue8.Text = "[gridColumnEmployeeDay8]";
            this.xrTableCellDayValue8.Weight = 1D;
            //
            // xrTableCellDayValue9
            //
            this.xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            this.xrTableCellDayValue9.Text = "[gridColumnEmployeeDay9]";
            this.xrTableCellDayValue9.Weight = 1D;
            //
            // xrTableCellDayValue10
            //
            this.xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            this.xrTableCellDayValue10.Text = "[gridColumnEmployeeDay10]";
            this.xrTableCellDayValue10.Weight = 1D;
            //
            // xrTableCellDayValue11
            //
            this.xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            this.xrTableCellDayValue11.Text = "[gridColumnEmployeeDay11]";
            this.xrTableCellDayValue11.Weight = 1D;
            //
            // xrTableCellDayValue12
            //
            this.xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            this.xrTableCellDayValue12.Text = "[gridColumnEmployeeDay12]";
            this.xrTableCellDayValue12.Weight = 1D;
            //
            // xrTableCellDayValue13
            //
            this.xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            this.xrTableCellDayValue13.Text = "[gridColumnEmployeeDay13]";
            this.xrTableCellDayValue13.Weight = 1D;
            //
            // xrTableCellDayValue14
            //
            this.xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            this.xrTableCellDayValue14.Text = "[gridColumnEmployeeDay14]";
            this.xrTableCellDayValue14.Weight = 1D;
            //
            // xrTableCellDayValue15
            //
            this.xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            this.xrTableCellDayValue15.Text = "[gridColumnEmployeeDay15]";
            this.xrTableCellDayValue15.Weight = 1D;
            //
            // xrTableCellDayValue16
            //
            this.xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            this.xrTableCellDayValue16.Text = "[gridColumnEmployeeDay16]";
            this.xrTableCellDayValue16.Weight = 1D;
            //
            // xrTableCellDayValue17
            //
            this.xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            this.xrTableCellDayValue17.Text = "[gridColumnEmployeeDay17]";
            this.xrTableCellDayValue17.Weight = 1D;
            //
            // xrTableCellDayValue18
            //
            this.xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            this.xrTableCellDayValue18.Text = "[gridColumnEmployeeDay18]";
            this.xrTableCellDayValue18.Weight = 1D;
            //
            // xrTableCellDayValue19
            //
            this.xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            this.xrTableCellDayValue19.Text = "[gridColumnEmployeeDay19]";
            this.xrTableCellDayValue19.Weight = 1D;
            //
            // xrTableCellDayValue20
            //
            this.xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            this.xrTableCellDayValue20.Text = "[gridColumnEmployeeDay20]";
            this.xrTableCellDayValue20.Weight = 1D;
            //
            // xrTableCellDayValue21
            //
            this.xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            this.xrTableCellDayValue21.Text = "[gridColumnEmployeeDay21]";
            this.xrTableCellDayValue21.Weight = 1D;
            //
            // xrTableCellDayValue22
            //
            this.xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            this.xrTableCellDayValue22.Text = "[gridColumnEmployeeDay22]";
            this.xrTableCellDayValue22.Weight = 1D;
            //
            // xrTableCellDayValue23
            //
            this.xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            this.xrTableCellDayValue23.Text = "[gridColumnEmployeeDay23]";
            this.xrTableCellDayValue23.Weight = 1D;
            //
            // xrTableCellDayValue24
            //
            this.xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            this.xrTableCellDayValue24.Text = "[gridColumnEmployeeDay24]";
            this.xrTableCellDayValue24.Weight = 1D;
            //
            // xrTableCellDayValue25
            //
            this.xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            this.xrTableCellDayValue25.Text = "[gridColumnEmployeeDay25]";
            this.xrTableCellDayValue25.Weight = 1D;
            //
            // xrTableCellDayValue26
            //
            this.xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            this.xrTableCellDayValue26.Text = "[gridColumnEmployeeDay26]";
            this.xrTableCellDayValue26.Weight = 1D;
            //
            // xrTableCellDayValue27
            //
            this.xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            this.xrTableCellDayValue27.Text = "[gridColumnEmployeeDay27]";
            this.xrTableCellDayValue27.Weight = 1D;
            //
            // xrTableCellDayValue28
            //
            this.xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            this.xrTableCellDayValue28.Text = "[gridColumnEmployeeDay28]";
            this.xrTableCellDayValue28.Weight = 1D;
            //
            // xrTableCellDayValue29
            //
            this.xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            this.xrTableCellDayValue29.Text = "[gridColumnEmployeeDay29]";
            this.xrTableCellDayValue29.Weight = 1D;
            //
            // xrTableCellDayValue30
            //
            this.xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            this.xrTableCellDayValue30.Text = "[gridColumnEmployeeDay30]";
            this.xrTableCellDayValue30.Weight = 1D;
            //
            // xrTableCellDayValue31
            //
            this.xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            this.xrTableCellDayValue31.Text = "[gridColumnEmployeeDay31]";
            this.xrTableCellDayValue31.Weight = 1D;
            //
            // xrControlStyle1
            //
            this.xrControlStyle1.Name = "xrControlStyle1";
            //
            // xrPageInfo1
            //
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.TextFormatString = "{0:dd-MM-yyyy HH:mm}";
            //
            // xrTableCell1
            //
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Weight = 1D;
            //
            // xrTableCell2
            //
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Weight = 1D;
            //
            // xrTableCellExpectedHours
            //
            this.xrTableCellExpectedHours.Name = "xrTableCellExpectedHours";
            this.xrTableCellExpectedHours.Text = "[expectedHours]";
            this.xrTableCellExpectedHours.Weight = 1D;
            //
            // xrTableCellTurnos
            //
            this.xrTableCellTurnos.Name = "xrTableCellTurnos";
            this.xrTableCellTurnos.Text = "[shifts]";
            this.xrTableCellTurnos.Weight = 1D;
            //
            // xrTableCellHours
            //
            this.xrTableCellHours.Name = "xrTableCellHours";
            this.xrTableCellHours.Text = "[hours]";
            this.xrTableCellHours.Weight = 1D;
            //
            // xrTableCellVacations
            //
            this.xrTableCellVacations.Name = "xrTableCellVacations";
            this.xrTableCellVacations.Text = "[vacations]";
            this.xrTableCellVacations.Weight = 1D;
            //
            // xrTableCellBalance
            //
            this.xrTableCellBalance.Name = "xrTableCellBalance";
            this.xrTableCellBalance.Text = "[balance]";
            this.xrTableCellBalance.Weight = 1D;
            //
            // xrTableCellCompensationHours
            //
            this.xrTableCellCompensationHours.Name = "xrTableCellCompensationHours";
            this.xrTableCellCompensationHours.Text = "[compensationHours]";
            this.xrTableCellCompensationHours.Weight = 1D;
            //
            // xrTableCell3
            //
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Weight = 1D;
            //
            // xrTableCell5
            //
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Weight = 1D;
            //
            // xrTableCell7
            //
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Weight = 1D;
            //
            // xrTableCell9
            //
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Weight = 1D;
            //
            // xrTableCell11
            //
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Weight = 1D;
            //
            // xrTableCell4
            //
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Weight = 1D;
            //
            // xrTableCell6
            //
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Weight = 1D;
            //
            // xrTableCell8
            //
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Weight = 1D;
            //
            // xrTableCell10
            //
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Weight = 1D;
            //
            // xrTableCell12
            //
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Weight = 1D;
            //
            // xrTableCell17
            //
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Weight = 1D;
            //
            // xrTableCell18
            //
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Weight = 1D;
            //
            // xrTableCell13
            //
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Weight = 1D;
            //
            // xrTableCell15
            //
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Weight = 1D;
            //
            // xrTableCell14
            //
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Weight = 1D;
            //
            // xrTableCell16
            //
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Weight = 1D;
            this.xrTableCellDayValue1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue7.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue8.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue9.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue10.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue11.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue12.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue13.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue14.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue15.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue16.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue17.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue18.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue19.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue20.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue21.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue22.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue23.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue24.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue25.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue26.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue27.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue28.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue29.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue30.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue31.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue_BeforePrint);
            this.xrTableCellDayValue1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue2.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue3.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue4.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue5.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue6.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue7.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue8.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue9.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue10.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue11.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue12.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue13.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue14.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue15.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue16.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue17.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue18.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue19.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue20.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue21.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue22.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue23.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue24.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue25.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue26.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue27.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue28.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue29.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue30.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellDayValue31.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue_PrintOnPage);
            this.xrTableCellName.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellName_BeforePrint);
            this.xrTableCellNumber.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellNumber_BeforePrint);
            //
            // EmployeesScaleXtraReport
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(18, 15, 11, 12);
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
