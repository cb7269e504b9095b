namespace time.track
{
    partial class XtraReportExtraHoursNight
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
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalBreak = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalEffective = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalMeal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalExtra = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelStartDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelStopDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrTableCellTotalExtraStart = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalExtraEnd = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalExtraNight = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalExtraNightStart = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell53 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalExtraNightEnd = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalWeeklyComplementaryBreakUntil8h = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalCompensatoryBreak = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalWeeklyComplementaryBreakAfter8h = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalHolidayUntil8h = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalHolidayAfter8h = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalWeeklyRequiredBreakUntil8h = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalWeeklyRequiredBreakAfter8h = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompensatoryBreakFinal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalPackageHoursMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalPackageHoursBefore = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalPackageHoursNegative = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalPackageHours = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompensatoryBreakManual = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompensatoryBreakAvailable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompensatoryBreakMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompensatoryBreakBefore = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalPackageHoursPositive = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotalPackageHoursNegative = new DevExpress.XtraReports.UI.XRTableCell();
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel5,
            this.xrPictureBox1,
            this.xrPictureBox3,
            this.xrLabel_report,
            this.xrLabelReportTitle,
            this.xrLabelStartDate,
            this.xrLabel12,
            this.xrLabelStopDate,
            this.xrLabel2});
            this.ReportHeader.HeightF = 73F;
            this.ReportHeader.Name = "ReportHeader";
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(280F, 0F);
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(380F, 0F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(560F, 0F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelStartDate.LocationFloat = new DevExpress.Utils.PointFloat(740F, 0F);
            this.xrLabelStartDate.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelStartDate.Name = "xrLabelStartDate";
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(920F, 0F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabelStopDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabelStopDate.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelStopDate.Name = "xrLabelStopDate";
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(180F, 50F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel2.Name = "xrLabel2";
            //
            // Detail
            //
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.xrLabel8,
            this.xrLabel6,
            this.xrLabel9,
            this.xrLabel7,
            this.xrLabel10});
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(540F, 0F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(720F, 0F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(900F, 0F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel10.Name = "xrLabel10";
            //
            // DetailReport
            //
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GroupHeader1,
            this.Detail1,
            this.GroupFooter1});
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelUsername,
            this.xrPageInfo,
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
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLine2.SizeF = new System.Drawing.SizeF(1136F, 2F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1136F, 2F);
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
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            //
            // Detail1
            //
            this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail1.HeightF = 25F;
            this.Detail1.Name = "Detail1";
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTable2.Name = "xrTable2";
            //
            // GroupHeader1
            //
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTable1.Name = "xrTable1";
            //
            // GroupFooter1
            //
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrLabel11,
            this.xrLabelCompensatoryBreakBefore,
            this.xrLabel13,
            this.xrLabelCompensatoryBreakMonth,
            this.xrLabel23,
            this.xrLabelCompensatoryBreakAvailable,
            this.xrLabel24,
            this.xrLabelCompensatoryBreakManual,
            this.xrLabel25,
            this.xrLabelCompensatoryBreakFinal,
            this.xrLabel26,
            this.xrLabelTotalPackageHoursBefore,
            this.xrLabel27,
            this.xrLabelTotalPackageHoursMonth,
            this.xrLabel28,
            this.xrLabelTotalPackageHoursNegative,
            this.xrLabel4,
            this.xrLabelTotalPackageHours,
            this.xrLabel1});
            this.GroupFooter1.HeightF = 117F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable3.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTable3.Name = "xrTable3";
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabelCompensatoryBreakBefore.LocationFloat = new DevExpress.Utils.PointFloat(180F, 25F);
            this.xrLabelCompensatoryBreakBefore.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelCompensatoryBreakBefore.Name = "xrLabelCompensatoryBreakBefore";
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(360F, 25F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabelCompensatoryBreakMonth.LocationFloat = new DevExpress.Utils.PointFloat(540F, 25F);
            this.xrLabelCompensatoryBreakMonth.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelCompensatoryBreakMonth.Name = "xrLabelCompensatoryBreakMonth";
            this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(720F, 25F);
            this.xrLabel23.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabelCompensatoryBreakAvailable.LocationFloat = new DevExpress.Utils.PointFloat(900F, 25F);
            this.xrLabelCompensatoryBreakAvailable.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelCompensatoryBreakAvailable.Name = "xrLabelCompensatoryBreakAvailable";
            this.xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(0F, 48F);
            this.xrLabel24.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel24.Name = "xrLabel24";
            this.xrLabelCompensatoryBreakManual.LocationFloat = new DevExpress.Utils.PointFloat(180F, 48F);
            this.xrLabelCompensatoryBreakManual.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelCompensatoryBreakManual.Name = "xrLabelCompensatoryBreakManual";
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(360F, 48F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabelCompensatoryBreakFinal.LocationFloat = new DevExpress.Utils.PointFloat(540F, 48F);
            this.xrLabelCompensatoryBreakFinal.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelCompensatoryBreakFinal.Name = "xrLabelCompensatoryBreakFinal";
            this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(720F, 48F);
            this.xrLabel26.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabelTotalPackageHoursBefore.LocationFloat = new DevExpress.Utils.PointFloat(900F, 48F);
            this.xrLabelTotalPackageHoursBefore.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelTotalPackageHoursBefore.Name = "xrLabelTotalPackageHoursBefore";
            this.xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(0F, 71F);
            this.xrLabel27.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel27.Name = "xrLabel27";
            this.xrLabelTotalPackageHoursMonth.LocationFloat = new DevExpress.Utils.PointFloat(180F, 71F);
            this.xrLabelTotalPackageHoursMonth.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelTotalPackageHoursMonth.Name = "xrLabelTotalPackageHoursMonth";
            this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(360F, 71F);
            this.xrLabel28.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabelTotalPackageHoursNegative.LocationFloat = new DevExpress.Utils.PointFloat(540F, 71F);
            this.xrLabelTotalPackageHoursNegative.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelTotalPackageHoursNegative.Name = "xrLabelTotalPackageHoursNegative";
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(720F, 71F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabelTotalPackageHours.LocationFloat = new DevExpress.Utils.PointFloat(900F, 71F);
            this.xrLabelTotalPackageHours.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelTotalPackageHours.Name = "xrLabelTotalPackageHours";
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 94F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel1.Name = "xrLabel1";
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
            this.xrTableRow3});
            //
            // xrTableRow1
            //
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell5,
            this.xrTableCell7,
            this.xrTableCell8,
            this.xrTableCell35,
            this.xrTableCell41,
            this.xrTableCell42,
            this.xrTableCell43,
            this.xrTableCell45,
            this.xrTableCell48,
            this.xrTableCell51,
            this.xrTableCell53,
            this.xrTableCell9,
            this.xrTableCell37,
            this.xrTableCell38,
            this.xrTableCell40,
            this.xrTableCell39,
            this.xrTableCell46,
            this.xrTableCell19,
            this.xrTableCell20,
            this.xrTableCell47,
            this.xrTableCell36,
            this.xrTableCell50,
            this.xrTableCell49});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            //
            // xrTableRow2
            //
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell12,
            this.xrTableCell14,
            this.xrTableCell6,
            this.xrTableCell2,
            this.xrTableCell16,
            this.xrTableCell13,
            this.xrTableCell15,
            this.xrTableCell18,
            this.xrTableCell17,
            this.xrTableCell21,
            this.xrTableCell22,
            this.xrTableCell28,
            this.xrTableCell26,
            this.xrTableCell32,
            this.xrTableCell27,
            this.xrTableCell31,
            this.xrTableCell23,
            this.xrTableCell30,
            this.xrTableCell25,
            this.xrTableCell29,
            this.xrTableCell24,
            this.xrTableCell34,
            this.xrTableCell33});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            //
            // xrTableRow3
            //
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell44,
            this.xrTableCell54,
            this.xrTableCell56,
            this.xrTableCell52,
            this.xrTableCell60,
            this.xrTableCell59,
            this.xrTableCell55,
            this.xrTableCell57,
            this.xrTableCellTotalBreak,
            this.xrTableCellTotalEffective,
            this.xrTableCellTotalMeal,
            this.xrTableCellTotalPackageHoursPositive,
            this.xrTableCellTotalPackageHoursNegative,
            this.xrTableCellTotalExtra,
            this.xrTableCellTotalExtraStart,
            this.xrTableCellTotalExtraEnd,
            this.xrTableCellTotalExtraNight,
            this.xrTableCellTotalExtraNightStart,
            this.xrTableCellTotalExtraNightEnd,
            this.xrTableCellTotalWeeklyComplementaryBreakUntil8h,
            this.xrTableCellTotalWeeklyComplementaryBreakAfter8h,
            this.xrTableCellTotalHolidayUntil8h,
            this.xrTableCellTotalHolidayAfter8h,
            this.xrTableCellTotalCompensatoryBreak,
            this.xrTableCellTotalWeeklyRequiredBreakUntil8h,
            this.xrTableCellTotalWeeklyRequiredBreakAfter8h});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            //
            // xrTableRow4
            //
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            });
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            //
            // xrTableCell1
            //
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = logic.Shared.Rm_GetString("Day", "");
            this.xrTableCell1.Weight = 1D;
            //
            // xrTableCell3
            //
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = logic.Shared.Rm_GetString("Weekday", "");
            this.xrTableCell3.Weight = 1D;
            //
            // xrTableCell4
            //
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = logic.Shared.Rm_GetString("Movement", "") + " 1";
            this.xrTableCell4.Weight = 1D;
            //
            // xrTableCell5
            //
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = logic.Shared.Rm_GetString("Movement", "") + " 2";
            this.xrTableCell5.Weight = 1D;
            //
            // xrTableCell7
            //
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = logic.Shared.Rm_GetString("Movement", "") + " 3";
            this.xrTableCell7.Weight = 1D;
            //
            // xrTableCellNumber
            //
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Text = "[day]";
            this.xrTableCellNumber.Weight = 1D;
            //
            // xrTableCell10
            //
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Text = "[weekDay]";
            this.xrTableCell10.Weight = 1D;
            //
            // xrTableCell11
            //
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Text = "[m1]";
            this.xrTableCell11.Weight = 1D;
            //
            // xrTableCell12
            //
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Text = "[m2]";
            this.xrTableCell12.Weight = 1D;
            //
            // xrTableCell14
            //
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Text = "[m3]";
            this.xrTableCell14.Weight = 1D;
            //
            // xrLabel10
            //
            this.xrLabel10.Text = "[depName]";
            //
            // xrLabel8
            //
            this.xrLabel8.Text = "[number]";
            //
            // xrTableCell6
            //
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "[m4]";
            this.xrTableCell6.Weight = 1D;
            //
            // xrTableCell2
            //
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "[m5]";
            this.xrTableCell2.Weight = 1D;
            //
            // xrTableCell16
            //
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Text = "[m6]";
            this.xrTableCell16.Weight = 1D;
            //
            // xrTableCell13
            //
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Text = "[break]";
            this.xrTableCell13.Weight = 1D;
            //
            // xrTableCell15
            //
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Text = "[effective]";
            this.xrTableCell15.Weight = 1D;
            //
            // xrTableCell18
            //
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Text = "[meal]";
            this.xrTableCell18.Weight = 1D;
            //
            // xrTableCell17
            //
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Text = "[packageHoursPositive]";
            this.xrTableCell17.Weight = 1D;
            //
            // xrTableCell21
            //
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Text = "[packageHoursNegative]";
            this.xrTableCell21.Weight = 1D;
            //
            // xrTableCell22
            //
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Text = "[extra]";
            this.xrTableCell22.Weight = 1D;
            //
            // xrTableCell28
            //
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Text = "[extraStart]";
            this.xrTableCell28.Weight = 1D;
            //
            // xrTableCell26
            //
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Text = "[extraEnd]";
            this.xrTableCell26.Weight = 1D;
            //
            // xrTableCell32
            //
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Text = "[extraNight]";
            this.xrTableCell32.Weight = 1D;
            //
            // xrTableCell27
            //
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Text = "[extraNightStart]";
            this.xrTableCell27.Weight = 1D;
            //
            // xrTableCell31
            //
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Text = "[extraNightEnd]";
            this.xrTableCell31.Weight = 1D;
            //
            // xrTableCell23
            //
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Text = "[weeklyComplementaryBreakUntil8h]";
            this.xrTableCell23.Weight = 1D;
            //
            // xrTableCell30
            //
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Text = "[weeklyComplementaryBreakAfter8h]";
            this.xrTableCell30.Weight = 1D;
            //
            // xrTableCell25
            //
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Text = "[holidayUntil8h]";
            this.xrTableCell25.Weight = 1D;
            //
            // xrTableCell29
            //
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Text = "[holidayAfter8h]";
            this.xrTableCell29.Weight = 1D;
            //
            // xrTableCell24
            //
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Text = "[compensatoryBreak]";
            this.xrTableCell24.Weight = 1D;
            //
            // xrLabel9
            //
            this.xrLabel9.Text = "[name]";
            //
            // xrControlStyle1
            //
            this.xrControlStyle1.Name = "xrControlStyle1";
            //
            // xrTableCell44
            //
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Text = "Total";
            this.xrTableCell44.Weight = 1D;
            //
            // xrTableCellTotalBreak
            //
            this.xrTableCellTotalBreak.Name = "xrTableCellTotalBreak";
            this.xrTableCellTotalBreak.Weight = 1D;
            //
            // xrTableCellTotalEffective
            //
            this.xrTableCellTotalEffective.Name = "xrTableCellTotalEffective";
            this.xrTableCellTotalEffective.Weight = 1D;
            //
            // xrTableCellTotalMeal
            //
            this.xrTableCellTotalMeal.Name = "xrTableCellTotalMeal";
            this.xrTableCellTotalMeal.Weight = 1D;
            //
            // xrTableCellTotalExtra
            //
            this.xrTableCellTotalExtra.Name = "xrTableCellTotalExtra";
            this.xrTableCellTotalExtra.Weight = 1D;
            //
            // xrPageInfo1
            //
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.TextFormatString = "{0:dd-MM-yyyy HH:mm}";
            //
            // xrTableCellTotalExtraStart
            //
            this.xrTableCellTotalExtraStart.Name = "xrTableCellTotalExtraStart";
            this.xrTableCellTotalExtraStart.Weight = 1D;
            //
            // xrTableCellTotalExtraEnd
            //
            this.xrTableCellTotalExtraEnd.Name = "xrTableCellTotalExtraEnd";
            this.xrTableCellTotalExtraEnd.Weight = 1D;
            //
            // xrTableCell34
            //
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Text = "[weeklyRequiredBreakUntil8h]";
            this.xrTableCell34.Weight = 1D;
            //
            // xrTableCell33
            //
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Text = "[weeklyRequiredBreakAfter8h]";
            this.xrTableCell33.Weight = 1D;
            //
            // xrTableCellTotalExtraNight
            //
            this.xrTableCellTotalExtraNight.Name = "xrTableCellTotalExtraNight";
            this.xrTableCellTotalExtraNight.Weight = 1D;
            //
            // xrTableCellTotalExtraNightStart
            //
            this.xrTableCellTotalExtraNightStart.Name = "xrTableCellTotalExtraNightStart";
            this.xrTableCellTotalExtraNightStart.Weight = 1D;
            //
            // xrTableCell8
            //
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = logic.Shared.Rm_GetString("Movement", "") + " 4";
            this.xrTableCell8.Weight = 1D;
            //
            // xrTableCell35
            //
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Text = logic.Shared.Rm_GetString("Movement", "") + " 5";
            this.xrTableCell35.Weight = 1D;
            //
            // xrTableCell41
            //
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.Text = logic.Shared.Rm_GetString("Movement", "") + " 6";
            this.xrTableCell41.Weight = 1D;
            //
            // xrTableCell42
            //
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.Text = logic.Shared.Rm_GetString("BreakPeriod", "");
            this.xrTableCell42.Weight = 1D;
            //
            // xrTableCell43
            //
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.Text = logic.Shared.Rm_GetString("Effective", "");
            this.xrTableCell43.Weight = 1D;
            //
            // xrTableCell45
            //
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Text = logic.Shared.Rm_GetString("Meal", "");
            this.xrTableCell45.Weight = 1D;
            //
            // xrTableCell48
            //
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.Text = logic.Shared.Rm_GetString("PackageHoursPositive", "");
            this.xrTableCell48.Weight = 1D;
            //
            // xrTableCell51
            //
            this.xrTableCell51.Name = "xrTableCell51";
            this.xrTableCell51.Text = logic.Shared.Rm_GetString("PackageHoursNegative", "");
            this.xrTableCell51.Weight = 1D;
            //
            // xrTableCell53
            //
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.Text = logic.Shared.Rm_GetString("Extra", "");
            this.xrTableCell53.Weight = 1D;
            //
            // xrTableCell9
            //
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Text = logic.Shared.Rm_GetString("ExtraStart", "");
            this.xrTableCell9.Weight = 1D;
            //
            // xrTableCellTotalExtraNightEnd
            //
            this.xrTableCellTotalExtraNightEnd.Name = "xrTableCellTotalExtraNightEnd";
            this.xrTableCellTotalExtraNightEnd.Weight = 1D;
            //
            // xrTableCellTotalWeeklyComplementaryBreakUntil8h
            //
            this.xrTableCellTotalWeeklyComplementaryBreakUntil8h.Name = "xrTableCellTotalWeeklyComplementaryBreakUntil8h";
            this.xrTableCellTotalWeeklyComplementaryBreakUntil8h.Weight = 1D;
            //
            // xrTableCellTotalCompensatoryBreak
            //
            this.xrTableCellTotalCompensatoryBreak.Name = "xrTableCellTotalCompensatoryBreak";
            this.xrTableCellTotalCompensatoryBreak.Weight = 1D;
            //
            // xrTableCell37
            //
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.Text = logic.Shared.Rm_GetString("ExtraEnd", "");
            this.xrTableCell37.Weight = 1D;
            //
            // xrTableCell38
            //
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.Text = logic.Shared.Rm_GetString("ExtraNight", "");
            this.xrTableCell38.Weight = 1D;
            //
            // xrTableCell40
            //
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Text = logic.Shared.Rm_GetString("ExtraNightStart", "");
            this.xrTableCell40.Weight = 1D;
            //
            // xrTableCell39
            //
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Text = logic.Shared.Rm_GetString("ExtraNightEnd", "");
            this.xrTableCell39.Weight = 1D;
            //
            // xrTableCell46
            //
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Text = logic.Shared.Rm_GetString("WeeklyComplementaryBreakUntil8h", "");
            this.xrTableCell46.Weight = 1D;
            //
            // xrTableCell19
            //
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Text = logic.Shared.Rm_GetString("WeeklyComplementaryBreakAfter8h", "");
            this.xrTableCell19.Weight = 1D;
            //
            // xrTableCell20
            //
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Text = logic.Shared.Rm_GetString("HolidayUntil8h", "");
            this.xrTableCell20.Weight = 1D;
            //
            // xrTableCell47
            //
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.Text = logic.Shared.Rm_GetString("HolidayAfter8h", "");
            this.xrTableCell47.Weight = 1D;
            //
            // xrTableCell36
            //
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Text = logic.Shared.Rm_GetString("CompensatoryBreak", "");
            this.xrTableCell36.Weight = 1D;
            //
            // xrTableCell50
            //
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Text = logic.Shared.Rm_GetString("WeeklyRequiredBreakUntil8h", "");
            this.xrTableCell50.Weight = 1D;
            //
            // xrTableCell49
            //
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Text = logic.Shared.Rm_GetString("WeeklyRequiredBreakAfter8h", "");
            this.xrTableCell49.Weight = 1D;
            //
            // xrTableCell54
            //
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Weight = 1D;
            //
            // xrTableCell56
            //
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Weight = 1D;
            //
            // xrTableCellTotalWeeklyComplementaryBreakAfter8h
            //
            this.xrTableCellTotalWeeklyComplementaryBreakAfter8h.Name = "xrTableCellTotalWeeklyComplementaryBreakAfter8h";
            this.xrTableCellTotalWeeklyComplementaryBreakAfter8h.Weight = 1D;
            //
            // xrTableCellTotalHolidayUntil8h
            //
            this.xrTableCellTotalHolidayUntil8h.Name = "xrTableCellTotalHolidayUntil8h";
            this.xrTableCellTotalHolidayUntil8h.Weight = 1D;
            //
            // xrTableCellTotalHolidayAfter8h
            //
            this.xrTableCellTotalHolidayAfter8h.Name = "xrTableCellTotalHolidayAfter8h";
            this.xrTableCellTotalHolidayAfter8h.Weight = 1D;
            //
            // xrTableCellTotalWeeklyRequiredBreakUntil8h
            //
            this.xrTableCellTotalWeeklyRequiredBreakUntil8h.Name = "xrTableCellTotalWeeklyRequiredBreakUntil8h";
            this.xrTableCellTotalWeeklyRequiredBreakUntil8h.Weight = 1D;
            //
            // xrTableCellTotalWeeklyRequiredBreakAfter8h
            //
            this.xrTableCellTotalWeeklyRequiredBreakAfter8h.Name = "xrTableCellTotalWeeklyRequiredBreakAfter8h";
            this.xrTableCellTotalWeeklyRequiredBreakAfter8h.Weight = 1D;
            //
            // xrTableCell52
            //
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.Weight = 1D;
            //
            // xrTableCell60
            //
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.Weight = 1D;
            //
            // xrTableCell59
            //
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.Weight = 1D;
            //
            // xrTableCell55
            //
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.Weight = 1D;
            //
            // xrTableCell57
            //
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.Weight = 1D;
            //
            // xrTableCell58
            //
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Weight = 1D;
            //
            // xrTableCellTotalPackageHoursPositive
            //
            this.xrTableCellTotalPackageHoursPositive.Name = "xrTableCellTotalPackageHoursPositive";
            this.xrTableCellTotalPackageHoursPositive.Weight = 1D;
            //
            // xrTableCellTotalPackageHoursNegative
            //
            this.xrTableCellTotalPackageHoursNegative.Name = "xrTableCellTotalPackageHoursNegative";
            this.xrTableCellTotalPackageHoursNegative.Weight = 1D;
            this.DetailReport.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.DetailReport_DataSourceRowChanged);
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.XtraReportExtraHoursNight_DataSourceRowChanged);
            //
            // XtraReportExtraHoursNight
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.DetailReport,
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
