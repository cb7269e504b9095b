namespace time.track
{
    partial class EmployeesAbsencesXtraReport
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
            this.xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell199 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTableCell201 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell203 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTableCellTotalVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalInjustAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalJustAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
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
            this.xrTableCellDay13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay16 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTableCellDay28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelMonth,
            this.xrLabel12,
            this.xrLabelYear,
            this.xrPictureBox1,
            this.xrLabel_report,
            this.xrLabelReportTitle,
            this.xrPictureBox3});
            this.ReportHeader.HeightF = 50F;
            this.ReportHeader.Name = "ReportHeader";
            this.xrLabelMonth.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelMonth.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelMonth.Name = "xrLabelMonth";
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.xrLabelYear.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelYear.Name = "xrLabelYear";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(540F, 0F);
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(640F, 0F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(820F, 0F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1000F, 0F);
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox3.Name = "xrPictureBox3";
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
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo,
            this.xrLabelUsername,
            this.xrLabel4,
            this.xrLine1,
            this.xrPageInfo1,
            this.xrLabel_DateHour,
            this.xrLine3,
            this.xrLabel9,
            this.xrLabel3,
            this.xrLabel7,
            this.xrLabel10,
            this.xrLabel8,
            this.xrLabel6,
            this.xrLabel2});
            this.PageFooter.HeightF = 96F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLine1.SizeF = new System.Drawing.SizeF(1136F, 2F);
            this.xrLine1.Name = "xrLine1";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(180F, 25F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 48F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1136F, 2F);
            this.xrLine3.Name = "xrLine3";
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(180F, 50F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(360F, 50F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(540F, 50F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(720F, 50F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(900F, 50F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 73F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel2.Name = "xrLabel2";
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
            this.xrTableCell199});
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
            this.xrTableCell201,
            this.xrTableCell203,
            this.xrTableCell76});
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
            this.xrTableCellTotalVacancies,
            this.xrTableCellTotalInjustAbsences,
            this.xrTableCellTotalJustAbsences});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            //
            // xrTableCell72
            //
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.Weight = 0.15201654601861428D;
            //
            // xrTableCell74
            //
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell74.Weight = 0.051706308169596686D;
            //
            // xrTableCell75
            //
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Text = "Nome";
            this.xrTableCell75.Weight = 0.15201654601861428D;
            //
            // xrTableCell76
            //
            this.xrTableCell76.Name = "xrTableCell76";
            this.xrTableCell76.Text = "Faltas Just.";
            this.xrTableCell76.Weight = 0.051706308169596686D;
            //
            // xrTableCellDayWeek1
            //
            this.xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            this.xrTableCellDayWeek1.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek2
            //
            this.xrTableCellDayWeek2.Name = "xrTableCellDayWeek2";
            this.xrTableCellDayWeek2.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek3
            //
            this.xrTableCellDayWeek3.Name = "xrTableCellDayWeek3";
            this.xrTableCellDayWeek3.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek4
            //
            this.xrTableCellDayWeek4.Name = "xrTableCellDayWeek4";
            this.xrTableCellDayWeek4.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek5
            //
            this.xrTableCellDayWeek5.Name = "xrTableCellDayWeek5";
            this.xrTableCellDayWeek5.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek6
            //
            this.xrTableCellDayWeek6.Name = "xrTableCellDayWeek6";
            this.xrTableCellDayWeek6.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek7
            //
            this.xrTableCellDayWeek7.Name = "xrTableCellDayWeek7";
            this.xrTableCellDayWeek7.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek8
            //
            this.xrTableCellDayWeek8.Name = "xrTableCellDayWeek8";
            this.xrTableCellDayWeek8.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek16
            //
            this.xrTableCellDayWeek16.Name = "xrTableCellDayWeek16";
            this.xrTableCellDayWeek16.Weight = 0.020682523267838676D;
            //
            // xrTableCell199
            //
            this.xrTableCell199.Name = "xrTableCell199";
            this.xrTableCell199.Text = "Total de dias";
            this.xrTableCell199.Weight = 0.15511892450879008D;
            //
            // xrTableCellDayWeek9
            //
            this.xrTableCellDayWeek9.Name = "xrTableCellDayWeek9";
            this.xrTableCellDayWeek9.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek10
            //
            this.xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            this.xrTableCellDayWeek10.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek11
            //
            this.xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            this.xrTableCellDayWeek11.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek12
            //
            this.xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            this.xrTableCellDayWeek12.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek13
            //
            this.xrTableCellDayWeek13.Name = "xrTableCellDayWeek13";
            this.xrTableCellDayWeek13.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek14
            //
            this.xrTableCellDayWeek14.Name = "xrTableCellDayWeek14";
            this.xrTableCellDayWeek14.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek15
            //
            this.xrTableCellDayWeek15.Name = "xrTableCellDayWeek15";
            this.xrTableCellDayWeek15.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek17
            //
            this.xrTableCellDayWeek17.Name = "xrTableCellDayWeek17";
            this.xrTableCellDayWeek17.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek18
            //
            this.xrTableCellDayWeek18.Name = "xrTableCellDayWeek18";
            this.xrTableCellDayWeek18.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek19
            //
            this.xrTableCellDayWeek19.Name = "xrTableCellDayWeek19";
            this.xrTableCellDayWeek19.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek20
            //
            this.xrTableCellDayWeek20.Name = "xrTableCellDayWeek20";
            this.xrTableCellDayWeek20.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek21
            //
            this.xrTableCellDayWeek21.Name = "xrTableCellDayWeek21";
            this.xrTableCellDayWeek21.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek22
            //
            this.xrTableCellDayWeek22.Name = "xrTableCellDayWeek22";
            this.xrTableCellDayWeek22.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek23
            //
            this.xrTableCellDayWeek23.Name = "xrTableCellDayWeek23";
            this.xrTableCellDayWeek23.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek24
            //
            this.xrTableCellDayWeek24.Name = "xrTableCellDayWeek24";
            this.xrTableCellDayWeek24.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek25
            //
            this.xrTableCellDayWeek25.Name = "xrTableCellDayWeek25";
            this.xrTableCellDayWeek25.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek26
            //
            this.xrTableCellDayWeek26.Name = "xrTableCellDayWeek26";
            this.xrTableCellDayWeek26.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek27
            //
            this.xrTableCellDayWeek27.Name = "xrTableCellDayWeek27";
            this.xrTableCellDayWeek27.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek28
            //
            this.xrTableCellDayWeek28.Name = "xrTableCellDayWeek28";
            this.xrTableCellDayWeek28.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek29
            //
            this.xrTableCellDayWeek29.Name = "xrTableCellDayWeek29";
            this.xrTableCellDayWeek29.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek30
            //
            this.xrTableCellDayWeek30.Name = "xrTableCellDayWeek30";
            this.xrTableCellDayWeek30.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayWeek31
            //
            this.xrTableCellDayWeek31.Name = "xrTableCellDayWeek31";
            this.xrTableCellDayWeek31.Weight = 0.020682523267838676D;
            //
            // xrTableCell201
            //
            this.xrTableCell201.Name = "xrTableCell201";
            this.xrTableCell201.Text = "Férias";
            this.xrTableCell201.Weight = 0.051706308169596686D;
            //
            // xrTableCell203
            //
            this.xrTableCell203.Name = "xrTableCell203";
            this.xrTableCell203.Text = "Faltas Inj.";
            this.xrTableCell203.Weight = 0.051706308169596686D;
            //
            // xrTableCell205
            //
            this.xrTableCell205.Name = "xrTableCell205";
            this.xrTableCell205.Weight = 0.051706308169596686D;
            //
            // xrTableCellNumber
            //
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.Weight = 0.051706308169596686D;
            //
            // xrTableCellName
            //
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.Weight = 0.15201654601861428D;
            //
            // xrTableCellDayValue1
            //
            this.xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            this.xrTableCellDayValue1.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue2
            //
            this.xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            this.xrTableCellDayValue2.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue3
            //
            this.xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            this.xrTableCellDayValue3.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue4
            //
            this.xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            this.xrTableCellDayValue4.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue5
            //
            this.xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            this.xrTableCellDayValue5.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue6
            //
            this.xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            this.xrTableCellDayValue6.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue7
            //
            this.xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            this.xrTableCellDayValue7.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue8
            //
            this.xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            this.xrTableCellDayValue8.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue9
            //
            this.xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            this.xrTableCellDayValue9.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue10
            //
            this.xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            this.xrTableCellDayValue10.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue11
            //
            this.xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            this.xrTableCellDayValue11.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue12
            //
            this.xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            this.xrTableCellDayValue12.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue13
            //
            this.xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            this.xrTableCellDayValue13.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue14
            //
            this.xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            this.xrTableCellDayValue14.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue15
            //
            this.xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            this.xrTableCellDayValue15.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue16
            //
            this.xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            this.xrTableCellDayValue16.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue17
            //
            this.xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            this.xrTableCellDayValue17.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue18
            //
            this.xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            this.xrTableCellDayValue18.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue19
            //
            this.xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            this.xrTableCellDayValue19.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue20
            //
            this.xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            this.xrTableCellDayValue20.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue21
            //
            this.xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            this.xrTableCellDayValue21.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue22
            //
            this.xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            this.xrTableCellDayValue22.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue23
            //
            this.xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            this.xrTableCellDayValue23.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue24
            //
            this.xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            this.xrTableCellDayValue24.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue25
            //
            this.xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            this.xrTableCellDayValue25.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue26
            //
            this.xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            this.xrTableCellDayValue26.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue27
            //
            this.xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            this.xrTableCellDayValue27.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue28
            //
            this.xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            this.xrTableCellDayValue28.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue29
            //
            this.xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            this.xrTableCellDayValue29.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue30
            //
            this.xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            this.xrTableCellDayValue30.Weight = 0.020682523267838676D;
            //
            // xrTableCellDayValue31
            //
            this.xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            this.xrTableCellDayValue31.Weight = 0.020682523267838676D;
            //
            // xrTableCellTotalVacancies
            //
            this.xrTableCellTotalVacancies.Name = "xrTableCellTotalVacancies";
            this.xrTableCellTotalVacancies.Text = "[vacancies]";
            this.xrTableCellTotalVacancies.Weight = 0.051706308169596686D;
            //
            // xrTableCellTotalInjustAbsences
            //
            this.xrTableCellTotalInjustAbsences.Name = "xrTableCellTotalInjustAbsences";
            this.xrTableCellTotalInjustAbsences.Text = "[injustAbsences]";
            this.xrTableCellTotalInjustAbsences.Weight = 0.051706308169596686D;
            //
            // xrTableCellTotalJustAbsences
            //
            this.xrTableCellTotalJustAbsences.Name = "xrTableCellTotalJustAbsences";
            this.xrTableCellTotalJustAbsences.Text = "[justAbsences]";
            this.xrTableCellTotalJustAbsences.Weight = 0.051706308169596686D;
            //
            // xrLabel10
            //
            this.xrLabel10.Text = "- Faltas Injustificadas";
            //
            // xrLabel9
            //
            this.xrLabel9.Text = "- Faltas Justificadas";
            //
            // xrLabel8
            //
            this.xrLabel8.Text = "I";
            //
            // xrLabel7
            //
            this.xrLabel7.Text = "- Férias";
            //
            // xrLabel6
            //
            this.xrLabel6.Text = "J";
            //
            // xrLabel3
            //
            this.xrLabel3.Text = "F.";
            //
            // xrLabel2
            //
            this.xrLabel2.Text = "Legenda:";
            //
            // xrLabel_report
            //
            this.xrLabel_report.Text = "Relatório";
            //
            // xrLabelReportTitle
            //
            this.xrLabelReportTitle.Text = "Ausências dos funcionários";
            //
            // xrPageInfo
            //
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            //
            // xrLabelUsername
            //
            this.xrLabelUsername.Text = "xrLabelUsername";
            //
            // xrLabel4
            //
            this.xrLabel4.Text = "Utilizador:";
            //
            // xrPageInfo1
            //
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            //
            // xrLabel_DateHour
            //
            this.xrLabel_DateHour.Text = "Data / Hora:";
            //
            // xrTableCellDay1
            //
            this.xrTableCellDay1.Name = "xrTableCellDay1";
            this.xrTableCellDay1.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay2
            //
            this.xrTableCellDay2.Name = "xrTableCellDay2";
            this.xrTableCellDay2.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay3
            //
            this.xrTableCellDay3.Name = "xrTableCellDay3";
            this.xrTableCellDay3.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay4
            //
            this.xrTableCellDay4.Name = "xrTableCellDay4";
            this.xrTableCellDay4.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay5
            //
            this.xrTableCellDay5.Name = "xrTableCellDay5";
            this.xrTableCellDay5.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay6
            //
            this.xrTableCellDay6.Name = "xrTableCellDay6";
            this.xrTableCellDay6.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay7
            //
            this.xrTableCellDay7.Name = "xrTableCellDay7";
            this.xrTableCellDay7.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay8
            //
            this.xrTableCellDay8.Name = "xrTableCellDay8";
            this.xrTableCellDay8.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay9
            //
            this.xrTableCellDay9.Name = "xrTableCellDay9";
            this.xrTableCellDay9.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay10
            //
            this.xrTableCellDay10.Name = "xrTableCellDay10";
            this.xrTableCellDay10.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay11
            //
            this.xrTableCellDay11.Name = "xrTableCellDay11";
            this.xrTableCellDay11.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay12
            //
            this.xrTableCellDay12.Name = "xrTableCellDay12";
            this.xrTableCellDay12.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay13
            //
            this.xrTableCellDay13.Name = "xrTableCellDay13";
            this.xrTableCellDay13.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay14
            //
            this.xrTableCellDay14.Name = "xrTableCellDay14";
            this.xrTableCellDay14.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay15
            //
            this.xrTableCellDay15.Name = "xrTableCellDay15";
            this.xrTableCellDay15.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay16
            //
            this.xrTableCellDay16.Name = "xrTableCellDay16";
            this.xrTableCellDay16.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay17
            //
            this.xrTableCellDay17.Name = "xrTableCellDay17";
            this.xrTableCellDay17.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay18
            //
            this.xrTableCellDay18.Name = "xrTableCellDay18";
            this.xrTableCellDay18.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay19
            //
            this.xrTableCellDay19.Name = "xrTableCellDay19";
            this.xrTableCellDay19.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay20
            //
            this.xrTableCellDay20.Name = "xrTableCellDay20";
            this.xrTableCellDay20.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay21
            //
            this.xrTableCellDay21.Name = "xrTableCellDay21";
            this.xrTableCellDay21.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay22
            //
            this.xrTableCellDay22.Name = "xrTableCellDay22";
            this.xrTableCellDay22.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay23
            //
            this.xrTableCellDay23.Name = "xrTableCellDay23";
            this.xrTableCellDay23.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay24
            //
            this.xrTableCellDay24.Name = "xrTableCellDay24";
            this.xrTableCellDay24.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay25
            //
            this.xrTableCellDay25.Name = "xrTableCellDay25";
            this.xrTableCellDay25.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay26
            //
            this.xrTableCellDay26.Name = "xrTableCellDay26";
            this.xrTableCellDay26.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay27
            //
            this.xrTableCellDay27.Name = "xrTableCellDay27";
            this.xrTableCellDay27.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay28
            //
            this.xrTableCellDay28.Name = "xrTableCellDay28";
            this.xrTableCellDay28.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay29
            //
            this.xrTableCellDay29.Name = "xrTableCellDay29";
            this.xrTableCellDay29.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay30
            //
            this.xrTableCellDay30.Name = "xrTableCellDay30";
            this.xrTableCellDay30.Weight = 0.020682523267838676D;
            //
            // xrTableCellDay31
            //
            this.xrTableCellDay31.Name = "xrTableCellDay31";
            this.xrTableCellDay31.Weight = 0.020682523267838676D;
            //
            // xrLabelMonth
            //
            this.xrLabelMonth.Text = "xrLabelMonth";
            //
            // xrLabel12
            //
            this.xrLabel12.Text = "-";
            //
            // xrLabelYear
            //
            this.xrLabelYear.Text = "xrLabelYear";
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.EmployeesAbsencesXtraReport_DataSourceRowChanged);
            //
            // EmployeesAbsencesXtraReport
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(18, 15, 11, 12);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "20.1";
        }

        #endregion
    }
}
