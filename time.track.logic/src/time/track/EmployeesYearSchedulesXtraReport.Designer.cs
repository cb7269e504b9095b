namespace time.track
{
    partial class EmployeesYearSchedulesXtraReport
    {
        #region Designer generated code

        /// <summary>
        /// The layout in its plainest form: each band with its controls, the tables with their rows
        /// and cells, the detail cells bound to the fields of the report data, and the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xrTableCellDayValue24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrTableCellDayWeek30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelEmployee = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCellDayValue33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowValueMonth = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowValuesUp = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDayValue2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValue36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowValuesDown = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDay1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay4 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTableCellDay27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeaderMonth = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrTableRowHoursLegend = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellLegendHours1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowLegend = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellLegendText1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableLegendFHA = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeaderLegend = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrTableLegend = new DevExpress.XtraReports.UI.XRTable();
            this.xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrTableCellMonth = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRichTextCustomText = new DevExpress.XtraReports.UI.XRRichText();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowReasons1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowReasons2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell53 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            //
            // PageHeader
            //
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel5,
            this.xrLabel_report,
            this.xrPictureBox1,
            this.xrPictureBox3,
            this.xrLabelReportTitle,
            this.xrLabelYear,
            this.xrLabel3,
            this.xrLabel6,
            this.xrRichTextCustomText,
            this.xrLabel1,
            this.xrLabel2});
            this.PageHeader.HeightF = 136F;
            this.PageHeader.Name = "PageHeader";
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(460F, 0F);
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(100F, 50F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(560F, 0F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(740F, 0F);
            this.xrLabelYear.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelYear.Name = "xrLabelYear";
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(920F, 0F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrRichTextCustomText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 73F);
            this.xrRichTextCustomText.SizeF = new System.Drawing.SizeF(1136F, 40F);
            this.xrRichTextCustomText.Name = "xrRichTextCustomText";
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 113F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(180F, 113F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel2.Name = "xrLabel2";
            //
            // GroupHeader1
            //
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelEmployee,
            this.xrTable2});
            this.GroupHeader1.HeightF = 48F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrLabelEmployee.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelEmployee.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelEmployee.Name = "xrLabelEmployee";
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrTable2.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTable2.Name = "xrTable2";
            //
            // Detail
            //
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.xrTable3});
            this.Detail.HeightF = 75F;
            this.Detail.Name = "Detail";
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrTable3.SizeF = new System.Drawing.SizeF(1136F, 50F);
            this.xrTable3.Name = "xrTable3";
            //
            // GroupFooter1
            //
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableLegendFHA,
            this.xrTableLegend});
            this.GroupFooter1.HeightF = 125F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.xrTableLegendFHA.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableLegendFHA.SizeF = new System.Drawing.SizeF(1136F, 25F);
            this.xrTableLegendFHA.Name = "xrTableLegendFHA";
            this.xrTableLegend.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrTableLegend.SizeF = new System.Drawing.SizeF(1136F, 100F);
            this.xrTableLegend.Name = "xrTableLegend";
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo,
            this.xrLine3,
            this.xrLine2,
            this.xrPageInfo1,
            this.xrLabel_DateHour,
            this.xrLabelUsername});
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
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(180F, 27F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(360F, 27F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(180F, 23F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            //
            // BottomMargin
            //
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            //
            // xrTable1
            //
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowValueMonth});
            //
            // xrTable3
            //
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowValuesUp,
            this.xrTableRowValuesDown});
            //
            // xrTableLegendFHA
            //
            this.xrTableLegendFHA.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowHeaderLegend});
            //
            // xrTableLegend
            //
            this.xrTableLegend.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowLegend,
            this.xrTableRowHoursLegend,
            this.xrTableRowReasons1,
            this.xrTableRowReasons2});
            //
            // xrTable2
            //
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowHeader});
            //
            // xrTableRowValueMonth
            //
            this.xrTableRowValueMonth.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellMonth});
            this.xrTableRowValueMonth.Name = "xrTableRowValueMonth";
            this.xrTableRowValueMonth.Weight = 1D;
            //
            // xrTableRowValuesUp
            //
            this.xrTableRowValuesUp.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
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
            this.xrTableCellDayValue32,
            this.xrTableCellDayValue33,
            this.xrTableCellDayValue34,
            this.xrTableCellDayValue35,
            this.xrTableCellDayValue36,
            this.xrTableCellDayValue37});
            this.xrTableRowValuesUp.Name = "xrTableRowValuesUp";
            this.xrTableRowValuesUp.Weight = 1D;
            //
            // xrTableRowValuesDown
            //
            this.xrTableRowValuesDown.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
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
            this.xrTableCellDay32,
            this.xrTableCellDay33,
            this.xrTableCellDay34,
            this.xrTableCellDay35,
            this.xrTableCellDay36,
            this.xrTableCellDay37});
            this.xrTableRowValuesDown.Name = "xrTableRowValuesDown";
            this.xrTableRowValuesDown.Weight = 1D;
            //
            // xrTableRowHeader
            //
            this.xrTableRowHeader.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellHeaderMonth,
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
            this.xrTableCellDayWeek32,
            this.xrTableCellDayWeek33,
            this.xrTableCellDayWeek34,
            this.xrTableCellDayWeek35,
            this.xrTableCellDayWeek36,
            this.xrTableCellDayWeek37});
            this.xrTableRowHeader.Name = "xrTableRowHeader";
            this.xrTableRowHeader.Weight = 1D;
            //
            // xrTableRowHoursLegend
            //
            this.xrTableRowHoursLegend.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell48,
            this.xrTableCellLegendHours1,
            this.xrTableCell50,
            this.xrTableCellLegendHours2,
            this.xrTableCell52,
            this.xrTableCellLegendHours3,
            this.xrTableCell54,
            this.xrTableCellLegendHours4,
            this.xrTableCell56,
            this.xrTableCellLegendHours5,
            this.xrTableCell58,
            this.xrTableCellLegendHours6,
            this.xrTableCell60,
            this.xrTableCellLegendHours7,
            this.xrTableCell62,
            this.xrTableCellLegendHours8,
            this.xrTableCell64,
            this.xrTableCellLegendHours9});
            this.xrTableRowHoursLegend.Name = "xrTableRowHoursLegend";
            this.xrTableRowHoursLegend.Weight = 1D;
            //
            // xrTableRowLegend
            //
            this.xrTableRowLegend.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell37,
            this.xrTableCellLegendText1,
            this.xrTableCell38,
            this.xrTableCellLegendText2,
            this.xrTableCell41,
            this.xrTableCellLegendText3,
            this.xrTableCell42,
            this.xrTableCellLegendText4,
            this.xrTableCell43,
            this.xrTableCellLegendText5,
            this.xrTableCell45,
            this.xrTableCellLegendText6,
            this.xrTableCell46,
            this.xrTableCellLegendText7,
            this.xrTableCell47,
            this.xrTableCellLegendText8,
            this.xrTableCell44,
            this.xrTableCellLegendText9});
            this.xrTableRowLegend.Name = "xrTableRowLegend";
            this.xrTableRowLegend.Weight = 1D;
            //
            // xrTableRowHeaderLegend
            //
            this.xrTableRowHeaderLegend.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell66,
            this.xrTableCell7,
            this.xrTableCell67,
            this.xrTableCell8,
            this.xrTableCell68});
            this.xrTableRowHeaderLegend.Name = "xrTableRowHeaderLegend";
            this.xrTableRowHeaderLegend.Weight = 1D;
            //
            // xrTableRowReasons1
            //
            this.xrTableRowReasons1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell9,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell12,
            this.xrTableCell13,
            this.xrTableCell14,
            this.xrTableCell15,
            this.xrTableCell16,
            this.xrTableCell17,
            this.xrTableCell18,
            this.xrTableCell19,
            this.xrTableCell20,
            this.xrTableCell21,
            this.xrTableCell22,
            this.xrTableCell23,
            this.xrTableCell24});
            this.xrTableRowReasons1.Name = "xrTableRowReasons1";
            this.xrTableRowReasons1.Weight = 1D;
            //
            // xrTableRowReasons2
            //
            this.xrTableRowReasons2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.xrTableCell26,
            this.xrTableCell27,
            this.xrTableCell28,
            this.xrTableCell29,
            this.xrTableCell30,
            this.xrTableCell31,
            this.xrTableCell32,
            this.xrTableCell33,
            this.xrTableCell34,
            this.xrTableCell35,
            this.xrTableCell36,
            this.xrTableCell39,
            this.xrTableCell40,
            this.xrTableCell49,
            this.xrTableCell51,
            this.xrTableCell53,
            this.xrTableCell55});
            this.xrTableRowReasons2.Name = "xrTableRowReasons2";
            this.xrTableRowReasons2.Weight = 1D;
            //
            // xrTableCellDayValue24
            //
            this.xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            this.xrTableCellDayValue24.Weight = 1D;
            //
            // xrTableCellDay33
            //
            this.xrTableCellDay33.Name = "xrTableCellDay33";
            this.xrTableCellDay33.Weight = 1D;
            //
            // xrTableCellDay29
            //
            this.xrTableCellDay29.Name = "xrTableCellDay29";
            this.xrTableCellDay29.Weight = 1D;
            //
            // xrTableCellDayWeek19
            //
            this.xrTableCellDayWeek19.Name = "xrTableCellDayWeek19";
            this.xrTableCellDayWeek19.Weight = 1D;
            //
            // xrTableCellLegendHours6
            //
            this.xrTableCellLegendHours6.Name = "xrTableCellLegendHours6";
            this.xrTableCellLegendHours6.Weight = 1D;
            //
            // xrTableCellLegendText3
            //
            this.xrTableCellLegendText3.Name = "xrTableCellLegendText3";
            this.xrTableCellLegendText3.Weight = 1D;
            //
            // xrTableCell46
            //
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Weight = 1D;
            //
            // xrTableCellDayValue31
            //
            this.xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            this.xrTableCellDayValue31.Weight = 1D;
            //
            // xrTableCellDayValue26
            //
            this.xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            this.xrTableCellDayValue26.Weight = 1D;
            //
            // xrTableCellDayWeek3
            //
            this.xrTableCellDayWeek3.Name = "xrTableCellDayWeek3";
            this.xrTableCellDayWeek3.Weight = 1D;
            //
            // xrTableCellDayValue9
            //
            this.xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            this.xrTableCellDayValue9.Weight = 1D;
            //
            // xrTableCell48
            //
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.Weight = 1D;
            //
            // xrTableCell42
            //
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.Weight = 1D;
            //
            // xrTableCellDayWeek13
            //
            this.xrTableCellDayWeek13.Name = "xrTableCellDayWeek13";
            this.xrTableCellDayWeek13.Weight = 1D;
            //
            // xrTableCellDay26
            //
            this.xrTableCellDay26.Name = "xrTableCellDay26";
            this.xrTableCellDay26.Weight = 1D;
            //
            // xrTableCellDayWeek18
            //
            this.xrTableCellDayWeek18.Name = "xrTableCellDayWeek18";
            this.xrTableCellDayWeek18.Weight = 1D;
            //
            // xrTableCell52
            //
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.Weight = 1D;
            //
            // xrTableCellDay28
            //
            this.xrTableCellDay28.Name = "xrTableCellDay28";
            this.xrTableCellDay28.Weight = 1D;
            //
            // xrTableCellDayWeek2
            //
            this.xrTableCellDayWeek2.Name = "xrTableCellDayWeek2";
            this.xrTableCellDayWeek2.Weight = 1D;
            //
            // xrTableCellDayValue37
            //
            this.xrTableCellDayValue37.Name = "xrTableCellDayValue37";
            this.xrTableCellDayValue37.Weight = 1D;
            //
            // xrTableCellDayValue17
            //
            this.xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            this.xrTableCellDayValue17.Weight = 1D;
            //
            // xrTableCellDayWeek12
            //
            this.xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            this.xrTableCellDayWeek12.Weight = 1D;
            //
            // xrTableCellDayValue1
            //
            this.xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            this.xrTableCellDayValue1.Weight = 1D;
            //
            // xrTableCell67
            //
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.Weight = 1D;
            //
            // xrTableCell58
            //
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Weight = 1D;
            //
            // xrTableCellDayWeek16
            //
            this.xrTableCellDayWeek16.Name = "xrTableCellDayWeek16";
            this.xrTableCellDayWeek16.Weight = 1D;
            //
            // xrTableCellDayWeek6
            //
            this.xrTableCellDayWeek6.Name = "xrTableCellDayWeek6";
            this.xrTableCellDayWeek6.Weight = 1D;
            //
            // xrTableCell62
            //
            this.xrTableCell62.Name = "xrTableCell62";
            this.xrTableCell62.Weight = 1D;
            //
            // xrTableCellDayValue18
            //
            this.xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            this.xrTableCellDayValue18.Weight = 1D;
            //
            // xrTableCellDayWeek30
            //
            this.xrTableCellDayWeek30.Name = "xrTableCellDayWeek30";
            this.xrTableCellDayWeek30.Weight = 1D;
            //
            // xrTableCellDay5
            //
            this.xrTableCellDay5.Name = "xrTableCellDay5";
            this.xrTableCellDay5.Weight = 1D;
            //
            // xrTableCellDayWeek36
            //
            this.xrTableCellDayWeek36.Name = "xrTableCellDayWeek36";
            this.xrTableCellDayWeek36.Weight = 1D;
            //
            // xrLabelEmployee
            //
            this.xrLabelEmployee.Text = "[name]";
            //
            // xrTableCell6
            //
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Weight = 1D;
            //
            // xrTableCellDay31
            //
            this.xrTableCellDay31.Name = "xrTableCellDay31";
            this.xrTableCellDay31.Weight = 1D;
            //
            // xrTableCellDayValue33
            //
            this.xrTableCellDayValue33.Name = "xrTableCellDayValue33";
            this.xrTableCellDayValue33.Weight = 1D;
            //
            // xrTableCellDayValue35
            //
            this.xrTableCellDayValue35.Name = "xrTableCellDayValue35";
            this.xrTableCellDayValue35.Weight = 1D;
            //
            // xrTableCellLegendHours8
            //
            this.xrTableCellLegendHours8.Name = "xrTableCellLegendHours8";
            this.xrTableCellLegendHours8.Weight = 1D;
            //
            // xrTableCellDay34
            //
            this.xrTableCellDay34.Name = "xrTableCellDay34";
            this.xrTableCellDay34.Weight = 1D;
            //
            // xrTableCell38
            //
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.Weight = 1D;
            //
            // xrTableCellDayWeek33
            //
            this.xrTableCellDayWeek33.Name = "xrTableCellDayWeek33";
            this.xrTableCellDayWeek33.Weight = 1D;
            //
            // xrTableCellLegendText8
            //
            this.xrTableCellLegendText8.Name = "xrTableCellLegendText8";
            this.xrTableCellLegendText8.Weight = 1D;
            //
            // xrTableCell37
            //
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.Weight = 1D;
            //
            // xrTableCellDayValue21
            //
            this.xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            this.xrTableCellDayValue21.Weight = 1D;
            //
            // xrTableCell44
            //
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Weight = 1D;
            //
            // xrTableCellDayWeek26
            //
            this.xrTableCellDayWeek26.Name = "xrTableCellDayWeek26";
            this.xrTableCellDayWeek26.Weight = 1D;
            //
            // xrTableCellDayValue13
            //
            this.xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            this.xrTableCellDayValue13.Weight = 1D;
            //
            // xrTableCellDayValue2
            //
            this.xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            this.xrTableCellDayValue2.Weight = 1D;
            //
            // xrTableCellDayValue3
            //
            this.xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            this.xrTableCellDayValue3.Weight = 1D;
            //
            // xrTableCellDayValue4
            //
            this.xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            this.xrTableCellDayValue4.Weight = 1D;
            //
            // xrTableCellDayValue5
            //
            this.xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            this.xrTableCellDayValue5.Weight = 1D;
            //
            // xrTableCellDayValue6
            //
            this.xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            this.xrTableCellDayValue6.Weight = 1D;
            //
            // xrTableCellDayValue7
            //
            this.xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            this.xrTableCellDayValue7.Weight = 1D;
            //
            // xrTableCellDayValue8
            //
            this.xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            this.xrTableCellDayValue8.Weight = 1D;
            //
            // xrTableCellDayValue10
            //
            this.xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            this.xrTableCellDayValue10.Weight = 1D;
            //
            // xrTableCellDayValue11
            //
            this.xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            this.xrTableCellDayValue11.Weight = 1D;
            //
            // xrTableCellDayValue12
            //
            this.xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            this.xrTableCellDayValue12.Weight = 1D;
            //
            // xrTableCellDayValue14
            //
            this.xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            this.xrTableCellDayValue14.Weight = 1D;
            //
            // xrTableCellDayValue15
            //
            this.xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            this.xrTableCellDayValue15.Weight = 1D;
            //
            // xrTableCellDayValue16
            //
            this.xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            this.xrTableCellDayValue16.Weight = 1D;
            //
            // xrTableCellDayValue19
            //
            this.xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            this.xrTableCellDayValue19.Weight = 1D;
            //
            // xrTableCellDayValue20
            //
            this.xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            this.xrTableCellDayValue20.Weight = 1D;
            //
            // xrTableCellDayValue22
            //
            this.xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            this.xrTableCellDayValue22.Weight = 1D;
            //
            // xrTableCellDayValue23
            //
            this.xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            this.xrTableCellDayValue23.Weight = 1D;
            //
            // xrTableCellDayValue25
            //
            this.xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            this.xrTableCellDayValue25.Weight = 1D;
            //
            // xrTableCellDayValue27
            //
            this.xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            this.xrTableCellDayValue27.Weight = 1D;
            //
            // xrTableCellDayValue28
            //
            this.xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            this.xrTableCellDayValue28.Weight = 1D;
            //
            // xrTableCellDayValue29
            //
            this.xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            this.xrTableCellDayValue29.Weight = 1D;
            //
            // xrTableCellDayValue30
            //
            this.xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            this.xrTableCellDayValue30.Weight = 1D;
            //
            // xrTableCellDayValue32
            //
            this.xrTableCellDayValue32.Name = "xrTableCellDayValue32";
            this.xrTableCellDayValue32.Weight = 1D;
            //
            // xrTableCellDayValue34
            //
            this.xrTableCellDayValue34.Name = "xrTableCellDayValue34";
            this.xrTableCellDayValue34.Weight = 1D;
            //
            // xrTableCellDayValue36
            //
            this.xrTableCellDayValue36.Name = "xrTableCellDayValue36";
            this.xrTableCellDayValue36.Weight = 1D;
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
            // xrTableCellDay16
            //
            this.xrTableCellDay16.Name = "xrTableCellDay16";
            this.xrTableCellDay16.Weight = 1D;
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
            // xrTableCellDay27
            //
            this.xrTableCellDay27.Name = "xrTableCellDay27";
            this.xrTableCellDay27.Weight = 1D;
            //
            // xrTableCellDay30
            //
            this.xrTableCellDay30.Name = "xrTableCellDay30";
            this.xrTableCellDay30.Weight = 1D;
            //
            // xrTableCellDay32
            //
            this.xrTableCellDay32.Name = "xrTableCellDay32";
            this.xrTableCellDay32.Weight = 1D;
            //
            // xrTableCellDay35
            //
            this.xrTableCellDay35.Name = "xrTableCellDay35";
            this.xrTableCellDay35.Weight = 1D;
            //
            // xrTableCellDay36
            //
            this.xrTableCellDay36.Name = "xrTableCellDay36";
            this.xrTableCellDay36.Weight = 1D;
            //
            // xrTableCellDay37
            //
            this.xrTableCellDay37.Name = "xrTableCellDay37";
            this.xrTableCellDay37.Weight = 1D;
            //
            // xrTableCellHeaderMonth
            //
            this.xrTableCellHeaderMonth.Name = "xrTableCellHeaderMonth";
            this.xrTableCellHeaderMonth.Weight = 1D;
            //
            // xrTableCellDayWeek1
            //
            this.xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            this.xrTableCellDayWeek1.Weight = 1D;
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
            // xrTableCellDayWeek31
            //
            this.xrTableCellDayWeek31.Name = "xrTableCellDayWeek31";
            this.xrTableCellDayWeek31.Weight = 1D;
            //
            // xrTableCellDayWeek32
            //
            this.xrTableCellDayWeek32.Name = "xrTableCellDayWeek32";
            this.xrTableCellDayWeek32.Weight = 1D;
            //
            // xrTableCellDayWeek34
            //
            this.xrTableCellDayWeek34.Name = "xrTableCellDayWeek34";
            this.xrTableCellDayWeek34.Weight = 1D;
            //
            // xrTableCellDayWeek35
            //
            this.xrTableCellDayWeek35.Name = "xrTableCellDayWeek35";
            this.xrTableCellDayWeek35.Weight = 1D;
            //
            // xrTableCellDayWeek37
            //
            this.xrTableCellDayWeek37.Name = "xrTableCellDayWeek37";
            this.xrTableCellDayWeek37.Weight = 1D;
            //
            // xrTableCellLegendText9
            //
            this.xrTableCellLegendText9.Name = "xrTableCellLegendText9";
            this.xrTableCellLegendText9.Weight = 1D;
            //
            // xrTableCellLegendHours1
            //
            this.xrTableCellLegendHours1.Name = "xrTableCellLegendHours1";
            this.xrTableCellLegendHours1.Weight = 1D;
            //
            // xrTableCell50
            //
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Weight = 1D;
            //
            // xrTableCellLegendHours2
            //
            this.xrTableCellLegendHours2.Name = "xrTableCellLegendHours2";
            this.xrTableCellLegendHours2.Weight = 1D;
            //
            // xrTableCellLegendHours3
            //
            this.xrTableCellLegendHours3.Name = "xrTableCellLegendHours3";
            this.xrTableCellLegendHours3.Weight = 1D;
            //
            // xrTableCell54
            //
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Weight = 1D;
            //
            // xrTableCellLegendHours4
            //
            this.xrTableCellLegendHours4.Name = "xrTableCellLegendHours4";
            this.xrTableCellLegendHours4.Weight = 1D;
            //
            // xrTableCell56
            //
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Weight = 1D;
            //
            // xrTableCellLegendHours5
            //
            this.xrTableCellLegendHours5.Name = "xrTableCellLegendHours5";
            this.xrTableCellLegendHours5.Weight = 1D;
            //
            // xrTableCell60
            //
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.Weight = 1D;
            //
            // xrTableCellLegendHours7
            //
            this.xrTableCellLegendHours7.Name = "xrTableCellLegendHours7";
            this.xrTableCellLegendHours7.Weight = 1D;
            //
            // xrTableCell64
            //
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.Weight = 1D;
            //
            // xrTableCellLegendHours9
            //
            this.xrTableCellLegendHours9.Name = "xrTableCellLegendHours9";
            this.xrTableCellLegendHours9.Weight = 1D;
            //
            // xrTableCellLegendText1
            //
            this.xrTableCellLegendText1.Name = "xrTableCellLegendText1";
            this.xrTableCellLegendText1.Weight = 1D;
            //
            // xrTableCellLegendText2
            //
            this.xrTableCellLegendText2.Name = "xrTableCellLegendText2";
            this.xrTableCellLegendText2.Weight = 1D;
            //
            // xrTableCell41
            //
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.Weight = 1D;
            //
            // xrTableCellLegendText4
            //
            this.xrTableCellLegendText4.Name = "xrTableCellLegendText4";
            this.xrTableCellLegendText4.Weight = 1D;
            //
            // xrTableCell43
            //
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.Weight = 1D;
            //
            // xrTableCellLegendText5
            //
            this.xrTableCellLegendText5.Name = "xrTableCellLegendText5";
            this.xrTableCellLegendText5.Weight = 1D;
            //
            // xrTableCellLegendText6
            //
            this.xrTableCellLegendText6.Name = "xrTableCellLegendText6";
            this.xrTableCellLegendText6.Weight = 1D;
            //
            // xrTableCell45
            //
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Weight = 1D;
            //
            // xrTableCellLegendText7
            //
            this.xrTableCellLegendText7.Name = "xrTableCellLegendText7";
            this.xrTableCellLegendText7.Weight = 1D;
            //
            // xrTableCell47
            //
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.Weight = 1D;
            //
            // xrTableCell5
            //
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Weight = 1D;
            //
            // xrTableCell66
            //
            this.xrTableCell66.Name = "xrTableCell66";
            this.xrTableCell66.Weight = 1D;
            //
            // xrTableCell7
            //
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Weight = 1D;
            //
            // xrTableCell8
            //
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Weight = 1D;
            //
            // xrTableCell68
            //
            this.xrTableCell68.Name = "xrTableCell68";
            this.xrTableCell68.Weight = 1D;
            //
            // xrPageInfo1
            //
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.TextFormatString = "{0:dd-MM-yyyy HH:mm}";
            //
            // xrControlStyle1
            //
            this.xrControlStyle1.Name = "xrControlStyle1";
            //
            // xrTableCellMonth
            //
            this.xrTableCellMonth.Name = "xrTableCellMonth";
            this.xrTableCellMonth.Text = "[month]";
            this.xrTableCellMonth.Weight = 1D;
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
            // xrTableCell3
            //
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Weight = 1D;
            //
            // xrTableCell4
            //
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Weight = 1D;
            //
            // xrTableCell9
            //
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Weight = 1D;
            //
            // xrTableCell10
            //
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Weight = 1D;
            //
            // xrTableCell11
            //
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Weight = 1D;
            //
            // xrTableCell12
            //
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Weight = 1D;
            //
            // xrTableCell13
            //
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Weight = 1D;
            //
            // xrTableCell14
            //
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Weight = 1D;
            //
            // xrTableCell15
            //
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Weight = 1D;
            //
            // xrTableCell16
            //
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Weight = 1D;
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
            // xrTableCell19
            //
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Weight = 1D;
            //
            // xrTableCell20
            //
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Weight = 1D;
            //
            // xrTableCell21
            //
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Weight = 1D;
            //
            // xrTableCell22
            //
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Weight = 1D;
            //
            // xrTableCell23
            //
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Weight = 1D;
            //
            // xrTableCell24
            //
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 1D;
            //
            // xrTableCell25
            //
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Weight = 1D;
            //
            // xrTableCell26
            //
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Weight = 1D;
            //
            // xrTableCell27
            //
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Weight = 1D;
            //
            // xrTableCell28
            //
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Weight = 1D;
            //
            // xrTableCell29
            //
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Weight = 1D;
            //
            // xrTableCell30
            //
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Weight = 1D;
            //
            // xrTableCell31
            //
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Weight = 1D;
            //
            // xrTableCell32
            //
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Weight = 1D;
            //
            // xrTableCell33
            //
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Weight = 1D;
            //
            // xrTableCell34
            //
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Weight = 1D;
            //
            // xrTableCell35
            //
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Weight = 1D;
            //
            // xrTableCell36
            //
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Weight = 1D;
            //
            // xrTableCell39
            //
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Weight = 1D;
            //
            // xrTableCell40
            //
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Weight = 1D;
            //
            // xrTableCell49
            //
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Weight = 1D;
            //
            // xrTableCell51
            //
            this.xrTableCell51.Name = "xrTableCell51";
            this.xrTableCell51.Weight = 1D;
            //
            // xrTableCell53
            //
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.Weight = 1D;
            //
            // xrTableCell55
            //
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.Weight = 1D;
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.EmployeesWeekSchedulesXtraReport_DataSourceRowChanged);
            this.xrTableCellDay1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell1_PrintOnPage);
            this.xrTableCellDay5.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell10_PrintOnPage);
            this.xrTableCellDay6.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell11_PrintOnPage);
            this.xrTableCellDay7.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell12_PrintOnPage);
            this.xrTableCellDay8.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell13_PrintOnPage);
            this.xrTableCellDay9.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell14_PrintOnPage);
            this.xrTableCellDay10.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell15_PrintOnPage);
            this.xrTableCellDay11.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell16_PrintOnPage);
            this.xrTableCellDay12.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell17_PrintOnPage);
            this.xrTableCellDay13.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell18_PrintOnPage);
            this.xrTableCellDay14.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell19_PrintOnPage);
            this.xrTableCellDay15.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell20_PrintOnPage);
            this.xrTableCellDay16.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell21_PrintOnPage);
            this.xrTableCellDay17.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell22_PrintOnPage);
            this.xrTableCellDay18.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell23_PrintOnPage);
            this.xrTableCellDay19.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell24_PrintOnPage);
            this.xrTableCellDay20.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell25_PrintOnPage);
            this.xrTableCellDay21.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell26_PrintOnPage);
            this.xrTableCellDay22.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell27_PrintOnPage);
            this.xrTableCellDay23.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell28_PrintOnPage);
            this.xrTableCellDay24.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell29_PrintOnPage);
            this.xrTableCellDay2.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell3_PrintOnPage);
            this.xrTableCellDay25.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell30_PrintOnPage);
            this.xrTableCellDay26.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell31_PrintOnPage);
            this.xrTableCellDay27.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell32_PrintOnPage);
            this.xrTableCellDay28.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell33_PrintOnPage);
            this.xrTableCellDay29.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell34_PrintOnPage);
            this.xrTableCellDay30.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell35_PrintOnPage);
            this.xrTableCellDay31.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell36_PrintOnPage);
            this.xrTableCellMonth.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell39_PrintOnPage);
            this.xrTableCellDay3.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell4_PrintOnPage);
            this.xrTableCellDay32.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell51_PrintOnPage);
            this.xrTableCellDay33.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell55_PrintOnPage);
            this.xrTableCellDay34.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell59_PrintOnPage);
            this.xrTableCellDay35.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell70_PrintOnPage);
            this.xrTableCellDay36.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell72_PrintOnPage);
            this.xrTableCellDay37.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell74_PrintOnPage);
            this.xrTableCellDay4.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCell9_PrintOnPage);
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
            this.xrTableCellDayValue32.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue32_BeforePrint);
            this.xrTableCellDayValue33.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue33_BeforePrint);
            this.xrTableCellDayValue34.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue34_BeforePrint);
            this.xrTableCellDayValue35.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue35_BeforePrint);
            this.xrTableCellDayValue36.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue36_BeforePrint);
            this.xrTableCellDayValue37.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue37_BeforePrint);
            this.xrTableCellDayValue4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue4_BeforePrint);
            this.xrTableCellDayValue5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue5_BeforePrint);
            this.xrTableCellDayValue6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue6_BeforePrint);
            this.xrTableCellDayValue7.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue7_BeforePrint);
            this.xrTableCellDayValue8.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue8_BeforePrint);
            this.xrTableCellDayValue9.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellDayValue9_BeforePrint);
            //
            // EmployeesYearSchedulesXtraReport
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.Detail,
            this.GroupFooter1,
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
