using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Windows.Forms;
using time.track.utils;

namespace time.track
{
    public partial class EmployeesMonthlySchedulesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {


        /// <summary>
        /// Designer layout: 31 fixed day cells, each day value cell wired to its own PrintOnPage
        /// handler; cell weights set column widths.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesMonthlySchedulesXtraReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrRichTextCustomText = new DevExpress.XtraReports.UI.XRRichText();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabelDepartment = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrTableLegendFHA = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableLegend = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowLegend = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendText9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowHoursLegend = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellLegendHours9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowReasons1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell53 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowReasons2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextCustomText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableLegendFHA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.Detail.HeightF = 43.41667F;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            this.xrTable3.BackColor = System.Drawing.Color.Transparent;
            this.xrTable3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0.0001192093F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new System.Drawing.SizeF(1132F, 43.41667F);
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrTableCell4,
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
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow3.Weight = 1;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell3.CanGrow = false;
            this.xrTableCell3.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell3.ForeColor = System.Drawing.Color.Black;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StylePriority.UseBackColor = false;
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseForeColor = false;
            this.xrTableCell3.Text = "[number]";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.052295526378749055D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell4.CanGrow = false;
            this.xrTableCell4.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell4.ForeColor = System.Drawing.Color.Black;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCell4.StylePriority.UseBackColor = false;
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseForeColor = false;
            this.xrTableCell4.StylePriority.UsePadding = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "[name]";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell4.Weight = 0.15374899478202866D;
            // 
            // xrTableCellDayValue1
            // 
            this.xrTableCellDayValue1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue1.CanGrow = false;
            this.xrTableCellDayValue1.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue1.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            this.xrTableCellDayValue1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue1.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue1.StylePriority.UseBorders = false;
            this.xrTableCellDayValue1.StylePriority.UseFont = false;
            this.xrTableCellDayValue1.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue1.Text = "[gridColumnEmployeeDay1]";
            this.xrTableCellDayValue1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue1.Weight = 0.020918232161064053D;
            this.xrTableCellDayValue1.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue1_PrintOnPage);
            // 
            // xrTableCellDayValue2
            // 
            this.xrTableCellDayValue2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue2.CanGrow = false;
            this.xrTableCellDayValue2.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue2.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            this.xrTableCellDayValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue2.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue2.StylePriority.UseBorders = false;
            this.xrTableCellDayValue2.StylePriority.UseFont = false;
            this.xrTableCellDayValue2.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue2.Text = "[gridColumnEmployeeDay2]";
            this.xrTableCellDayValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue2.Weight = 0.020918207943758045D;
            this.xrTableCellDayValue2.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue2_PrintOnPage);
            // 
            // xrTableCellDayValue3
            // 
            this.xrTableCellDayValue3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue3.CanGrow = false;
            this.xrTableCellDayValue3.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue3.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            this.xrTableCellDayValue3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue3.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue3.StylePriority.UseBorders = false;
            this.xrTableCellDayValue3.StylePriority.UseFont = false;
            this.xrTableCellDayValue3.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue3.Text = "[gridColumnEmployeeDay3]";
            this.xrTableCellDayValue3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue3.Weight = 0.020918232161062065D;
            this.xrTableCellDayValue3.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue3_PrintOnPage);
            // 
            // xrTableCellDayValue4
            // 
            this.xrTableCellDayValue4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue4.CanGrow = false;
            this.xrTableCellDayValue4.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue4.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            this.xrTableCellDayValue4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue4.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue4.StylePriority.UseBorders = false;
            this.xrTableCellDayValue4.StylePriority.UseFont = false;
            this.xrTableCellDayValue4.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue4.Text = "[gridColumnEmployeeDay4]";
            this.xrTableCellDayValue4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue4.Weight = 0.020918279148054806D;
            this.xrTableCellDayValue4.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue4_PrintOnPage);
            // 
            // xrTableCellDayValue5
            // 
            this.xrTableCellDayValue5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue5.CanGrow = false;
            this.xrTableCellDayValue5.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue5.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            this.xrTableCellDayValue5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue5.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue5.StylePriority.UseBorders = false;
            this.xrTableCellDayValue5.StylePriority.UseFont = false;
            this.xrTableCellDayValue5.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue5.Text = "[gridColumnEmployeeDay5]";
            this.xrTableCellDayValue5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue5.Weight = 0.020918231416529296D;
            this.xrTableCellDayValue5.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue5_PrintOnPage);
            // 
            // xrTableCellDayValue6
            // 
            this.xrTableCellDayValue6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue6.CanGrow = false;
            this.xrTableCellDayValue6.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue6.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            this.xrTableCellDayValue6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue6.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue6.StylePriority.UseBorders = false;
            this.xrTableCellDayValue6.StylePriority.UseFont = false;
            this.xrTableCellDayValue6.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue6.Text = "[gridColumnEmployeeDay6]";
            this.xrTableCellDayValue6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue6.Weight = 0.020918231437253423D;
            this.xrTableCellDayValue6.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue6_PrintOnPage);
            // 
            // xrTableCellDayValue7
            // 
            this.xrTableCellDayValue7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue7.CanGrow = false;
            this.xrTableCellDayValue7.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue7.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            this.xrTableCellDayValue7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue7.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue7.StylePriority.UseBorders = false;
            this.xrTableCellDayValue7.StylePriority.UseFont = false;
            this.xrTableCellDayValue7.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue7.Text = "[gridColumnEmployeeDay7]";
            this.xrTableCellDayValue7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue7.Weight = 0.020918208667567682D;
            this.xrTableCellDayValue7.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue7_PrintOnPage);
            // 
            // xrTableCellDayValue8
            // 
            this.xrTableCellDayValue8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue8.CanGrow = false;
            this.xrTableCellDayValue8.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue8.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            this.xrTableCellDayValue8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue8.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue8.StylePriority.UseBorders = false;
            this.xrTableCellDayValue8.StylePriority.UseFont = false;
            this.xrTableCellDayValue8.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue8.Text = "[gridColumnEmployeeDay8]";
            this.xrTableCellDayValue8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue8.Weight = 0.02091820866756967D;
            this.xrTableCellDayValue8.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue8_PrintOnPage);
            // 
            // xrTableCellDayValue9
            // 
            this.xrTableCellDayValue9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue9.CanGrow = false;
            this.xrTableCellDayValue9.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue9.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            this.xrTableCellDayValue9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue9.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue9.StylePriority.UseBorders = false;
            this.xrTableCellDayValue9.StylePriority.UseFont = false;
            this.xrTableCellDayValue9.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue9.Text = "[gridColumnEmployeeDay9]";
            this.xrTableCellDayValue9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue9.Weight = 0.020918279148056794D;
            this.xrTableCellDayValue9.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue9_PrintOnPage);
            // 
            // xrTableCellDayValue10
            // 
            this.xrTableCellDayValue10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue10.CanGrow = false;
            this.xrTableCellDayValue10.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue10.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            this.xrTableCellDayValue10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue10.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue10.StylePriority.UseBorders = false;
            this.xrTableCellDayValue10.StylePriority.UseFont = false;
            this.xrTableCellDayValue10.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue10.Text = "[gridColumnEmployeeDay10]";
            this.xrTableCellDayValue10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue10.Weight = 0.020918326135037607D;
            this.xrTableCellDayValue10.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue10_PrintOnPage);
            // 
            // xrTableCellDayValue11
            // 
            this.xrTableCellDayValue11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue11.CanGrow = false;
            this.xrTableCellDayValue11.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue11.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            this.xrTableCellDayValue11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue11.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue11.StylePriority.UseBorders = false;
            this.xrTableCellDayValue11.StylePriority.UseFont = false;
            this.xrTableCellDayValue11.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue11.Text = "[gridColumnEmployeeDay11]";
            this.xrTableCellDayValue11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue11.Weight = 0.020918156551740077D;
            this.xrTableCellDayValue11.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue11_PrintOnPage);
            // 
            // xrTableCellDayValue12
            // 
            this.xrTableCellDayValue12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue12.CanGrow = false;
            this.xrTableCellDayValue12.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue12.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            this.xrTableCellDayValue12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue12.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue12.StylePriority.UseBorders = false;
            this.xrTableCellDayValue12.StylePriority.UseFont = false;
            this.xrTableCellDayValue12.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue12.Text = "[gridColumnEmployeeDay12]";
            this.xrTableCellDayValue12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue12.Weight = 0.02091823067199653D;
            this.xrTableCellDayValue12.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue12_PrintOnPage);
            // 
            // xrTableCellDayValue13
            // 
            this.xrTableCellDayValue13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue13.CanGrow = false;
            this.xrTableCellDayValue13.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue13.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            this.xrTableCellDayValue13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue13.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue13.StylePriority.UseBorders = false;
            this.xrTableCellDayValue13.StylePriority.UseFont = false;
            this.xrTableCellDayValue13.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue13.Text = "[gridColumnEmployeeDay13]";
            this.xrTableCellDayValue13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue13.Weight = 0.02091823216106604D;
            this.xrTableCellDayValue13.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue13_PrintOnPage);
            // 
            // xrTableCellDayValue14
            // 
            this.xrTableCellDayValue14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue14.CanGrow = false;
            this.xrTableCellDayValue14.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue14.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            this.xrTableCellDayValue14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue14.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue14.StylePriority.UseBorders = false;
            this.xrTableCellDayValue14.StylePriority.UseFont = false;
            this.xrTableCellDayValue14.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue14.Text = "[gridColumnEmployeeDay14]";
            this.xrTableCellDayValue14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue14.Weight = 0.02091823145797159D;
            this.xrTableCellDayValue14.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue14_PrintOnPage);
            // 
            // xrTableCellDayValue15
            // 
            this.xrTableCellDayValue15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue15.CanGrow = false;
            this.xrTableCellDayValue15.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue15.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            this.xrTableCellDayValue15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue15.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue15.StylePriority.UseBorders = false;
            this.xrTableCellDayValue15.StylePriority.UseFont = false;
            this.xrTableCellDayValue15.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue15.Text = "[gridColumnEmployeeDay15]";
            this.xrTableCellDayValue15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue15.Weight = 0.020918279851147276D;
            this.xrTableCellDayValue15.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue15_PrintOnPage);
            // 
            // xrTableCellDayValue16
            // 
            this.xrTableCellDayValue16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue16.CanGrow = false;
            this.xrTableCellDayValue16.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue16.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            this.xrTableCellDayValue16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue16.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue16.StylePriority.UseBorders = false;
            this.xrTableCellDayValue16.StylePriority.UseFont = false;
            this.xrTableCellDayValue16.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue16.Text = "[gridColumnEmployeeDay16]";
            this.xrTableCellDayValue16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue16.Weight = 0.020918185215513602D;
            this.xrTableCellDayValue16.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue16_PrintOnPage);
            // 
            // xrTableCellDayValue17
            // 
            this.xrTableCellDayValue17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue17.CanGrow = false;
            this.xrTableCellDayValue17.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue17.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            this.xrTableCellDayValue17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue17.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue17.StylePriority.UseBorders = false;
            this.xrTableCellDayValue17.StylePriority.UseFont = false;
            this.xrTableCellDayValue17.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue17.Text = "[gridColumnEmployeeDay17]";
            this.xrTableCellDayValue17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue17.Weight = 0.0209181836850177D;
            this.xrTableCellDayValue17.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue17_PrintOnPage);
            // 
            // xrTableCellDayValue18
            // 
            this.xrTableCellDayValue18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue18.CanGrow = false;
            this.xrTableCellDayValue18.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue18.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            this.xrTableCellDayValue18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue18.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue18.StylePriority.UseBorders = false;
            this.xrTableCellDayValue18.StylePriority.UseFont = false;
            this.xrTableCellDayValue18.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue18.Text = "[gridColumnEmployeeDay18]";
            this.xrTableCellDayValue18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue18.Weight = 0.020918230671994536D;
            this.xrTableCellDayValue18.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue18_PrintOnPage);
            // 
            // xrTableCellDayValue19
            // 
            this.xrTableCellDayValue19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue19.CanGrow = false;
            this.xrTableCellDayValue19.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue19.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            this.xrTableCellDayValue19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue19.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue19.StylePriority.UseBorders = false;
            this.xrTableCellDayValue19.StylePriority.UseFont = false;
            this.xrTableCellDayValue19.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue19.Text = "[gridColumnEmployeeDay19]";
            this.xrTableCellDayValue19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue19.Weight = 0.020918279148056794D;
            this.xrTableCellDayValue19.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue19_PrintOnPage);
            // 
            // xrTableCellDayValue20
            // 
            this.xrTableCellDayValue20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue20.CanGrow = false;
            this.xrTableCellDayValue20.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue20.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            this.xrTableCellDayValue20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue20.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue20.StylePriority.UseBorders = false;
            this.xrTableCellDayValue20.StylePriority.UseFont = false;
            this.xrTableCellDayValue20.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue20.Text = "[gridColumnEmployeeDay20]";
            this.xrTableCellDayValue20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue20.Weight = 0.020918185215515594D;
            this.xrTableCellDayValue20.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue20_PrintOnPage);
            // 
            // xrTableCellDayValue21
            // 
            this.xrTableCellDayValue21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue21.CanGrow = false;
            this.xrTableCellDayValue21.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue21.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            this.xrTableCellDayValue21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue21.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue21.StylePriority.UseBorders = false;
            this.xrTableCellDayValue21.StylePriority.UseFont = false;
            this.xrTableCellDayValue21.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue21.Text = "[gridColumnEmployeeDay21]";
            this.xrTableCellDayValue21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue21.Weight = 0.020918230671998515D;
            this.xrTableCellDayValue21.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue21_PrintOnPage);
            // 
            // xrTableCellDayValue22
            // 
            this.xrTableCellDayValue22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue22.CanGrow = false;
            this.xrTableCellDayValue22.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue22.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            this.xrTableCellDayValue22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue22.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue22.StylePriority.UseBorders = false;
            this.xrTableCellDayValue22.StylePriority.UseFont = false;
            this.xrTableCellDayValue22.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue22.Text = "[gridColumnEmployeeDay22]";
            this.xrTableCellDayValue22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue22.Weight = 0.020918232161064053D;
            this.xrTableCellDayValue22.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue22_PrintOnPage);
            // 
            // xrTableCellDayValue23
            // 
            this.xrTableCellDayValue23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue23.CanGrow = false;
            this.xrTableCellDayValue23.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue23.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            this.xrTableCellDayValue23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue23.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue23.StylePriority.UseBorders = false;
            this.xrTableCellDayValue23.StylePriority.UseFont = false;
            this.xrTableCellDayValue23.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue23.Text = "[gridColumnEmployeeDay23]";
            this.xrTableCellDayValue23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue23.Weight = 0.020918232161060077D;
            this.xrTableCellDayValue23.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue23_PrintOnPage);
            // 
            // xrTableCellDayValue24
            // 
            this.xrTableCellDayValue24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue24.CanGrow = false;
            this.xrTableCellDayValue24.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue24.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            this.xrTableCellDayValue24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue24.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue24.StylePriority.UseBorders = false;
            this.xrTableCellDayValue24.StylePriority.UseFont = false;
            this.xrTableCellDayValue24.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue24.Text = "[gridColumnEmployeeDay24]";
            this.xrTableCellDayValue24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue24.Weight = 0.02091818368501372D;
            this.xrTableCellDayValue24.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue24_PrintOnPage);
            // 
            // xrTableCellDayValue25
            // 
            this.xrTableCellDayValue25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue25.CanGrow = false;
            this.xrTableCellDayValue25.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue25.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            this.xrTableCellDayValue25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue25.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue25.StylePriority.UseBorders = false;
            this.xrTableCellDayValue25.StylePriority.UseFont = false;
            this.xrTableCellDayValue25.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue25.Text = "[gridColumnEmployeeDay25]";
            this.xrTableCellDayValue25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue25.Weight = 0.020918279189497103D;
            this.xrTableCellDayValue25.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue25_PrintOnPage);
            // 
            // xrTableCellDayValue26
            // 
            this.xrTableCellDayValue26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue26.CanGrow = false;
            this.xrTableCellDayValue26.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue26.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            this.xrTableCellDayValue26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue26.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue26.StylePriority.UseBorders = false;
            this.xrTableCellDayValue26.StylePriority.UseFont = false;
            this.xrTableCellDayValue26.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue26.Text = "[gridColumnEmployeeDay26]";
            this.xrTableCellDayValue26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue26.Weight = 0.020918183685009747D;
            this.xrTableCellDayValue26.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue26_PrintOnPage);
            // 
            // xrTableCellDayValue27
            // 
            this.xrTableCellDayValue27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue27.CanGrow = false;
            this.xrTableCellDayValue27.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue27.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            this.xrTableCellDayValue27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue27.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue27.StylePriority.UseBorders = false;
            this.xrTableCellDayValue27.StylePriority.UseFont = false;
            this.xrTableCellDayValue27.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue27.Text = "[gridColumnEmployeeDay27]";
            this.xrTableCellDayValue27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue27.Weight = 0.020918230672006464D;
            this.xrTableCellDayValue27.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue27_PrintOnPage);
            // 
            // xrTableCellDayValue28
            // 
            this.xrTableCellDayValue28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue28.CanGrow = false;
            this.xrTableCellDayValue28.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue28.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            this.xrTableCellDayValue28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue28.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue28.StylePriority.UseBorders = false;
            this.xrTableCellDayValue28.StylePriority.UseFont = false;
            this.xrTableCellDayValue28.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue28.Text = "[gridColumnEmployeeDay28]";
            this.xrTableCellDayValue28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue28.Weight = 0.020918185174067336D;
            this.xrTableCellDayValue28.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue28_PrintOnPage);
            // 
            // xrTableCellDayValue29
            // 
            this.xrTableCellDayValue29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue29.CanGrow = false;
            this.xrTableCellDayValue29.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue29.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            this.xrTableCellDayValue29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue29.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue29.StylePriority.UseBorders = false;
            this.xrTableCellDayValue29.StylePriority.UseFont = false;
            this.xrTableCellDayValue29.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue29.Text = "[gridColumnEmployeeDay29]";
            this.xrTableCellDayValue29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue29.Weight = 0.020918324687416355D;
            this.xrTableCellDayValue29.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue29_PrintOnPage);
            // 
            // xrTableCellDayValue30
            // 
            this.xrTableCellDayValue30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue30.CanGrow = false;
            this.xrTableCellDayValue30.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue30.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            this.xrTableCellDayValue30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue30.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue30.StylePriority.UseBorders = false;
            this.xrTableCellDayValue30.StylePriority.UseFont = false;
            this.xrTableCellDayValue30.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue30.Text = "[gridColumnEmployeeDay30]";
            this.xrTableCellDayValue30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue30.Weight = 0.020918230713442797D;
            this.xrTableCellDayValue30.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue30_PrintOnPage);
            // 
            // xrTableCellDayValue31
            // 
            this.xrTableCellDayValue31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayValue31.CanGrow = false;
            this.xrTableCellDayValue31.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValue31.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            this.xrTableCellDayValue31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayValue31.StylePriority.UseBackColor = false;
            this.xrTableCellDayValue31.StylePriority.UseBorders = false;
            this.xrTableCellDayValue31.StylePriority.UseFont = false;
            this.xrTableCellDayValue31.StylePriority.UseForeColor = false;
            this.xrTableCellDayValue31.Text = "[gridColumnEmployeeDay31]";
            this.xrTableCellDayValue31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValue31.Weight = 0.02015535428208496D;
            this.xrTableCellDayValue31.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrTableCellDayValue31_PrintOnPage);
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrRichTextCustomText,
            this.xrPictureBox3,
            this.xrLabel_report,
            this.xrLabelReportTitle,
            this.xrPictureBox1});
            this.PageHeader.HeightF = 102.375F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrRichTextCustomText
            // 
            this.xrRichTextCustomText.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrRichTextCustomText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75.99998F);
            this.xrRichTextCustomText.Name = "xrRichTextCustomText";
            this.xrRichTextCustomText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrRichTextCustomText.SerializableRtfString = resources.GetString("xrRichTextCustomText.SerializableRtfString");
            this.xrRichTextCustomText.SizeF = new System.Drawing.SizeF(1132F, 23F);
            this.xrRichTextCustomText.StylePriority.UseFont = false;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1074.083F, 5.91658F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(648.0609F, 5.54169F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(648.061F, 32.62501F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Escala mensal";
            this.xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0.0001192093F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 12F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 11F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_DateHour,
            this.xrPageInfo1,
            this.xrLine2,
            this.xrLabel5,
            this.xrLine3,
            this.xrLabelUsername,
            this.xrPageInfo});
            this.PageFooter.HeightF = 34.16665F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999974F);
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
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(98.68094F, 9.999974F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(122.1856F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dd/MM/yyyy HH:mm}";
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(313.0135F, 11.16664F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(33.33331F, 22.99998F);
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(346.3468F, 9.999974F);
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
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2.000046F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1132F, 8.000001F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(434.8886F, 9.999974F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1009.083F, 9.999974F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelDepartment,
            this.xrLabel2,
            this.xrLabelYear,
            this.xrLabel3,
            this.xrLabel6,
            this.xrLabelMonth,
            this.xrTable2});
            this.GroupHeader1.HeightF = 87.83344F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // xrLabelDepartment
            // 
            this.xrLabelDepartment.Font = new System.Drawing.Font("Arial", 9F);
            this.xrLabelDepartment.LocationFloat = new DevExpress.Utils.PointFloat(593.7163F, 0F);
            this.xrLabelDepartment.Name = "xrLabelDepartment";
            this.xrLabelDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDepartment.SizeF = new System.Drawing.SizeF(538.2838F, 25F);
            this.xrLabelDepartment.StylePriority.UseFont = false;
            this.xrLabelDepartment.Text = "[department]";
            this.xrLabelDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.BorderColor = System.Drawing.Color.Black;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(464.7049F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(129.0113F, 25F);
            this.xrLabel2.StylePriority.UseBorderColor = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseForeColor = false;
            this.xrLabel2.Text = "Departamento:";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelYear
            // 
            this.xrLabelYear.Font = new System.Drawing.Font("Arial", 9F);
            this.xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(53.34762F, 0F);
            this.xrLabelYear.Name = "xrLabelYear";
            this.xrLabelYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelYear.SizeF = new System.Drawing.SizeF(109.931F, 25F);
            this.xrLabelYear.StylePriority.UseFont = false;
            this.xrLabelYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.BorderColor = System.Drawing.Color.Black;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(53.34763F, 25F);
            this.xrLabel3.StylePriority.UseBorderColor = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseForeColor = false;
            this.xrLabel3.Text = "Ano:";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.BorderColor = System.Drawing.Color.Black;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(165.4399F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(74.66667F, 25F);
            this.xrLabel6.StylePriority.UseBorderColor = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseForeColor = false;
            this.xrLabel6.Text = "Mês:";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelMonth
            // 
            this.xrLabelMonth.Font = new System.Drawing.Font("Arial", 9F);
            this.xrLabelMonth.LocationFloat = new DevExpress.Utils.PointFloat(240.1066F, 0F);
            this.xrLabelMonth.Name = "xrLabelMonth";
            this.xrLabelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelMonth.SizeF = new System.Drawing.SizeF(217.7479F, 25F);
            this.xrLabelMonth.StylePriority.UseFont = false;
            this.xrLabelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.BackColor = System.Drawing.Color.Empty;
            this.xrTable2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0.0001192093F, 44.79173F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6});
            this.xrTable2.SizeF = new System.Drawing.SizeF(1132F, 43.04171F);
            this.xrTable2.StylePriority.UseBackColor = false;
            this.xrTable2.StylePriority.UseBorderColor = false;
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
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
            this.xrTableCellDay31});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow6.StylePriority.UseBackColor = false;
            this.xrTableRow6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow6.Weight = 0.46774193548387094D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell1.CanGrow = false;
            this.xrTableCell1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrTableCell1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseForeColor = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "Nº";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.05170630816959669D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell2.CanGrow = false;
            this.xrTableCell2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StylePriority.UseBackColor = false;
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseForeColor = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Nome";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.15201654601861428D;
            // 
            // xrTableCellDay1
            // 
            this.xrTableCellDay1.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay1.CanGrow = false;
            this.xrTableCellDay1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay1.Name = "xrTableCellDay1";
            this.xrTableCellDay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay1.StylePriority.UseBorderColor = false;
            this.xrTableCellDay1.StylePriority.UseBorders = false;
            this.xrTableCellDay1.StylePriority.UseFont = false;
            this.xrTableCellDay1.StylePriority.UseForeColor = false;
            this.xrTableCellDay1.Text = "1";
            this.xrTableCellDay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay1.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay2
            // 
            this.xrTableCellDay2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay2.CanGrow = false;
            this.xrTableCellDay2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay2.Name = "xrTableCellDay2";
            this.xrTableCellDay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay2.StylePriority.UseBorderColor = false;
            this.xrTableCellDay2.StylePriority.UseBorders = false;
            this.xrTableCellDay2.StylePriority.UseFont = false;
            this.xrTableCellDay2.StylePriority.UseForeColor = false;
            this.xrTableCellDay2.Text = "2";
            this.xrTableCellDay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay2.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay3
            // 
            this.xrTableCellDay3.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay3.CanGrow = false;
            this.xrTableCellDay3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay3.Name = "xrTableCellDay3";
            this.xrTableCellDay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay3.StylePriority.UseBorderColor = false;
            this.xrTableCellDay3.StylePriority.UseBorders = false;
            this.xrTableCellDay3.StylePriority.UseFont = false;
            this.xrTableCellDay3.StylePriority.UseForeColor = false;
            this.xrTableCellDay3.Text = "3";
            this.xrTableCellDay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay3.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay4
            // 
            this.xrTableCellDay4.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay4.CanGrow = false;
            this.xrTableCellDay4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay4.Name = "xrTableCellDay4";
            this.xrTableCellDay4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay4.StylePriority.UseBorderColor = false;
            this.xrTableCellDay4.StylePriority.UseBorders = false;
            this.xrTableCellDay4.StylePriority.UseFont = false;
            this.xrTableCellDay4.StylePriority.UseForeColor = false;
            this.xrTableCellDay4.Text = "4";
            this.xrTableCellDay4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay4.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay5
            // 
            this.xrTableCellDay5.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay5.CanGrow = false;
            this.xrTableCellDay5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay5.Name = "xrTableCellDay5";
            this.xrTableCellDay5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay5.StylePriority.UseBorderColor = false;
            this.xrTableCellDay5.StylePriority.UseBorders = false;
            this.xrTableCellDay5.StylePriority.UseFont = false;
            this.xrTableCellDay5.StylePriority.UseForeColor = false;
            this.xrTableCellDay5.Text = "5";
            this.xrTableCellDay5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay5.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay6
            // 
            this.xrTableCellDay6.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay6.CanGrow = false;
            this.xrTableCellDay6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay6.Name = "xrTableCellDay6";
            this.xrTableCellDay6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay6.StylePriority.UseBorderColor = false;
            this.xrTableCellDay6.StylePriority.UseBorders = false;
            this.xrTableCellDay6.StylePriority.UseFont = false;
            this.xrTableCellDay6.StylePriority.UseForeColor = false;
            this.xrTableCellDay6.Text = "6";
            this.xrTableCellDay6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay6.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay7
            // 
            this.xrTableCellDay7.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay7.CanGrow = false;
            this.xrTableCellDay7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay7.Name = "xrTableCellDay7";
            this.xrTableCellDay7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay7.StylePriority.UseBorderColor = false;
            this.xrTableCellDay7.StylePriority.UseBorders = false;
            this.xrTableCellDay7.StylePriority.UseFont = false;
            this.xrTableCellDay7.StylePriority.UseForeColor = false;
            this.xrTableCellDay7.Text = "7";
            this.xrTableCellDay7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay7.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay8
            // 
            this.xrTableCellDay8.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay8.CanGrow = false;
            this.xrTableCellDay8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay8.Name = "xrTableCellDay8";
            this.xrTableCellDay8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay8.StylePriority.UseBorderColor = false;
            this.xrTableCellDay8.StylePriority.UseBorders = false;
            this.xrTableCellDay8.StylePriority.UseFont = false;
            this.xrTableCellDay8.StylePriority.UseForeColor = false;
            this.xrTableCellDay8.Text = "8";
            this.xrTableCellDay8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay8.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay9
            // 
            this.xrTableCellDay9.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay9.CanGrow = false;
            this.xrTableCellDay9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay9.Name = "xrTableCellDay9";
            this.xrTableCellDay9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay9.StylePriority.UseBorderColor = false;
            this.xrTableCellDay9.StylePriority.UseBorders = false;
            this.xrTableCellDay9.StylePriority.UseFont = false;
            this.xrTableCellDay9.StylePriority.UseForeColor = false;
            this.xrTableCellDay9.Text = "9";
            this.xrTableCellDay9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay9.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay10
            // 
            this.xrTableCellDay10.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay10.CanGrow = false;
            this.xrTableCellDay10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay10.Name = "xrTableCellDay10";
            this.xrTableCellDay10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay10.StylePriority.UseBorderColor = false;
            this.xrTableCellDay10.StylePriority.UseBorders = false;
            this.xrTableCellDay10.StylePriority.UseFont = false;
            this.xrTableCellDay10.StylePriority.UseForeColor = false;
            this.xrTableCellDay10.Text = "10";
            this.xrTableCellDay10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay10.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay11
            // 
            this.xrTableCellDay11.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay11.CanGrow = false;
            this.xrTableCellDay11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay11.Name = "xrTableCellDay11";
            this.xrTableCellDay11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay11.StylePriority.UseBorderColor = false;
            this.xrTableCellDay11.StylePriority.UseBorders = false;
            this.xrTableCellDay11.StylePriority.UseFont = false;
            this.xrTableCellDay11.StylePriority.UseForeColor = false;
            this.xrTableCellDay11.Text = "11";
            this.xrTableCellDay11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay11.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay12
            // 
            this.xrTableCellDay12.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay12.CanGrow = false;
            this.xrTableCellDay12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay12.Name = "xrTableCellDay12";
            this.xrTableCellDay12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay12.StylePriority.UseBorderColor = false;
            this.xrTableCellDay12.StylePriority.UseBorders = false;
            this.xrTableCellDay12.StylePriority.UseFont = false;
            this.xrTableCellDay12.StylePriority.UseForeColor = false;
            this.xrTableCellDay12.Text = "12";
            this.xrTableCellDay12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay12.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay13
            // 
            this.xrTableCellDay13.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay13.CanGrow = false;
            this.xrTableCellDay13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay13.Name = "xrTableCellDay13";
            this.xrTableCellDay13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay13.StylePriority.UseBorderColor = false;
            this.xrTableCellDay13.StylePriority.UseBorders = false;
            this.xrTableCellDay13.StylePriority.UseFont = false;
            this.xrTableCellDay13.StylePriority.UseForeColor = false;
            this.xrTableCellDay13.Text = "13";
            this.xrTableCellDay13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay13.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay14
            // 
            this.xrTableCellDay14.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay14.CanGrow = false;
            this.xrTableCellDay14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay14.Name = "xrTableCellDay14";
            this.xrTableCellDay14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay14.StylePriority.UseBorderColor = false;
            this.xrTableCellDay14.StylePriority.UseBorders = false;
            this.xrTableCellDay14.StylePriority.UseFont = false;
            this.xrTableCellDay14.StylePriority.UseForeColor = false;
            this.xrTableCellDay14.Text = "14";
            this.xrTableCellDay14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay14.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay15
            // 
            this.xrTableCellDay15.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay15.CanGrow = false;
            this.xrTableCellDay15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay15.Name = "xrTableCellDay15";
            this.xrTableCellDay15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay15.StylePriority.UseBorderColor = false;
            this.xrTableCellDay15.StylePriority.UseBorders = false;
            this.xrTableCellDay15.StylePriority.UseFont = false;
            this.xrTableCellDay15.StylePriority.UseForeColor = false;
            this.xrTableCellDay15.Text = "15";
            this.xrTableCellDay15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay15.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay16
            // 
            this.xrTableCellDay16.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay16.CanGrow = false;
            this.xrTableCellDay16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay16.Name = "xrTableCellDay16";
            this.xrTableCellDay16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay16.StylePriority.UseBorderColor = false;
            this.xrTableCellDay16.StylePriority.UseBorders = false;
            this.xrTableCellDay16.StylePriority.UseFont = false;
            this.xrTableCellDay16.StylePriority.UseForeColor = false;
            this.xrTableCellDay16.Text = "16";
            this.xrTableCellDay16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay16.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay17
            // 
            this.xrTableCellDay17.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay17.CanGrow = false;
            this.xrTableCellDay17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay17.Name = "xrTableCellDay17";
            this.xrTableCellDay17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay17.StylePriority.UseBorderColor = false;
            this.xrTableCellDay17.StylePriority.UseBorders = false;
            this.xrTableCellDay17.StylePriority.UseFont = false;
            this.xrTableCellDay17.StylePriority.UseForeColor = false;
            this.xrTableCellDay17.Text = "17";
            this.xrTableCellDay17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay17.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay18
            // 
            this.xrTableCellDay18.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay18.CanGrow = false;
            this.xrTableCellDay18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay18.Name = "xrTableCellDay18";
            this.xrTableCellDay18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay18.StylePriority.UseBorderColor = false;
            this.xrTableCellDay18.StylePriority.UseBorders = false;
            this.xrTableCellDay18.StylePriority.UseFont = false;
            this.xrTableCellDay18.StylePriority.UseForeColor = false;
            this.xrTableCellDay18.Text = "18";
            this.xrTableCellDay18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay18.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay19
            // 
            this.xrTableCellDay19.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay19.CanGrow = false;
            this.xrTableCellDay19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay19.Name = "xrTableCellDay19";
            this.xrTableCellDay19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay19.StylePriority.UseBorderColor = false;
            this.xrTableCellDay19.StylePriority.UseBorders = false;
            this.xrTableCellDay19.StylePriority.UseFont = false;
            this.xrTableCellDay19.StylePriority.UseForeColor = false;
            this.xrTableCellDay19.Text = "19";
            this.xrTableCellDay19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay19.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay20
            // 
            this.xrTableCellDay20.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay20.CanGrow = false;
            this.xrTableCellDay20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay20.Name = "xrTableCellDay20";
            this.xrTableCellDay20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay20.StylePriority.UseBorderColor = false;
            this.xrTableCellDay20.StylePriority.UseBorders = false;
            this.xrTableCellDay20.StylePriority.UseFont = false;
            this.xrTableCellDay20.StylePriority.UseForeColor = false;
            this.xrTableCellDay20.Text = "20";
            this.xrTableCellDay20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay20.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay21
            // 
            this.xrTableCellDay21.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCellDay21.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay21.CanGrow = false;
            this.xrTableCellDay21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay21.Name = "xrTableCellDay21";
            this.xrTableCellDay21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay21.StylePriority.UseBackColor = false;
            this.xrTableCellDay21.StylePriority.UseBorderColor = false;
            this.xrTableCellDay21.StylePriority.UseBorders = false;
            this.xrTableCellDay21.StylePriority.UseFont = false;
            this.xrTableCellDay21.StylePriority.UseForeColor = false;
            this.xrTableCellDay21.Text = "21";
            this.xrTableCellDay21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay21.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay22
            // 
            this.xrTableCellDay22.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay22.CanGrow = false;
            this.xrTableCellDay22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay22.Name = "xrTableCellDay22";
            this.xrTableCellDay22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay22.StylePriority.UseBorderColor = false;
            this.xrTableCellDay22.StylePriority.UseBorders = false;
            this.xrTableCellDay22.StylePriority.UseFont = false;
            this.xrTableCellDay22.StylePriority.UseForeColor = false;
            this.xrTableCellDay22.Text = "22";
            this.xrTableCellDay22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay22.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay23
            // 
            this.xrTableCellDay23.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay23.CanGrow = false;
            this.xrTableCellDay23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay23.Name = "xrTableCellDay23";
            this.xrTableCellDay23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay23.StylePriority.UseBorderColor = false;
            this.xrTableCellDay23.StylePriority.UseBorders = false;
            this.xrTableCellDay23.StylePriority.UseFont = false;
            this.xrTableCellDay23.StylePriority.UseForeColor = false;
            this.xrTableCellDay23.Text = "23";
            this.xrTableCellDay23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay23.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay24
            // 
            this.xrTableCellDay24.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay24.CanGrow = false;
            this.xrTableCellDay24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay24.Name = "xrTableCellDay24";
            this.xrTableCellDay24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay24.StylePriority.UseBorderColor = false;
            this.xrTableCellDay24.StylePriority.UseBorders = false;
            this.xrTableCellDay24.StylePriority.UseFont = false;
            this.xrTableCellDay24.StylePriority.UseForeColor = false;
            this.xrTableCellDay24.Text = "24";
            this.xrTableCellDay24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay24.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay25
            // 
            this.xrTableCellDay25.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay25.CanGrow = false;
            this.xrTableCellDay25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay25.Name = "xrTableCellDay25";
            this.xrTableCellDay25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay25.StylePriority.UseBorderColor = false;
            this.xrTableCellDay25.StylePriority.UseBorders = false;
            this.xrTableCellDay25.StylePriority.UseFont = false;
            this.xrTableCellDay25.StylePriority.UseForeColor = false;
            this.xrTableCellDay25.Text = "25";
            this.xrTableCellDay25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay25.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay26
            // 
            this.xrTableCellDay26.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay26.CanGrow = false;
            this.xrTableCellDay26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay26.Name = "xrTableCellDay26";
            this.xrTableCellDay26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay26.StylePriority.UseBorderColor = false;
            this.xrTableCellDay26.StylePriority.UseBorders = false;
            this.xrTableCellDay26.StylePriority.UseFont = false;
            this.xrTableCellDay26.StylePriority.UseForeColor = false;
            this.xrTableCellDay26.Text = "26";
            this.xrTableCellDay26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay26.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay27
            // 
            this.xrTableCellDay27.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay27.CanGrow = false;
            this.xrTableCellDay27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay27.Name = "xrTableCellDay27";
            this.xrTableCellDay27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay27.StylePriority.UseBorderColor = false;
            this.xrTableCellDay27.StylePriority.UseBorders = false;
            this.xrTableCellDay27.StylePriority.UseFont = false;
            this.xrTableCellDay27.StylePriority.UseForeColor = false;
            this.xrTableCellDay27.Text = "27";
            this.xrTableCellDay27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay27.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay28
            // 
            this.xrTableCellDay28.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay28.CanGrow = false;
            this.xrTableCellDay28.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay28.Name = "xrTableCellDay28";
            this.xrTableCellDay28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay28.StylePriority.UseBorderColor = false;
            this.xrTableCellDay28.StylePriority.UseBorders = false;
            this.xrTableCellDay28.StylePriority.UseFont = false;
            this.xrTableCellDay28.StylePriority.UseForeColor = false;
            this.xrTableCellDay28.Text = "28";
            this.xrTableCellDay28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay28.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay29
            // 
            this.xrTableCellDay29.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay29.CanGrow = false;
            this.xrTableCellDay29.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay29.Name = "xrTableCellDay29";
            this.xrTableCellDay29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay29.StylePriority.UseBorderColor = false;
            this.xrTableCellDay29.StylePriority.UseBorders = false;
            this.xrTableCellDay29.StylePriority.UseFont = false;
            this.xrTableCellDay29.StylePriority.UseForeColor = false;
            this.xrTableCellDay29.Text = "29";
            this.xrTableCellDay29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay29.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay30
            // 
            this.xrTableCellDay30.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay30.CanGrow = false;
            this.xrTableCellDay30.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay30.Name = "xrTableCellDay30";
            this.xrTableCellDay30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay30.StylePriority.UseBorderColor = false;
            this.xrTableCellDay30.StylePriority.UseBorders = false;
            this.xrTableCellDay30.StylePriority.UseFont = false;
            this.xrTableCellDay30.StylePriority.UseForeColor = false;
            this.xrTableCellDay30.Text = "30";
            this.xrTableCellDay30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay30.Weight = 0.020682523267838676D;
            // 
            // xrTableCellDay31
            // 
            this.xrTableCellDay31.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDay31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDay31.CanGrow = false;
            this.xrTableCellDay31.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableCellDay31.Name = "xrTableCellDay31";
            this.xrTableCellDay31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay31.StylePriority.UseBorderColor = false;
            this.xrTableCellDay31.StylePriority.UseBorders = false;
            this.xrTableCellDay31.StylePriority.UseFont = false;
            this.xrTableCellDay31.StylePriority.UseForeColor = false;
            this.xrTableCellDay31.Text = "31";
            this.xrTableCellDay31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay31.Weight = 0.019928109538632076D;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableLegendFHA,
            this.xrTableLegend});
            this.GroupFooter1.HeightF = 124.1665F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            // 
            // xrTableLegendFHA
            // 
            this.xrTableLegendFHA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableLegendFHA.LocationFloat = new DevExpress.Utils.PointFloat(0.0001192093F, 10.00001F);
            this.xrTableLegendFHA.Name = "xrTableLegendFHA";
            this.xrTableLegendFHA.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTableLegendFHA.SizeF = new System.Drawing.SizeF(522.0823F, 19.79167F);
            this.xrTableLegendFHA.StylePriority.UseFont = false;
            this.xrTableLegendFHA.StylePriority.UseTextAlignment = false;
            this.xrTableLegendFHA.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell66,
            this.xrTableCell7,
            this.xrTableCell67,
            this.xrTableCell61,
            this.xrTableCell63,
            this.xrTableCell8,
            this.xrTableCell68});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "Legenda:";
            this.xrTableCell5.Weight = 0.10802725776626061D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(132)))), ((int)(((byte)(62)))));
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseForeColor = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "H -";
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell6.Weight = 0.06305213933864706D;
            // 
            // xrTableCell66
            // 
            this.xrTableCell66.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell66.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell66.ForeColor = System.Drawing.Color.Black;
            this.xrTableCell66.Name = "xrTableCell66";
            this.xrTableCell66.StylePriority.UseBorders = false;
            this.xrTableCell66.StylePriority.UseFont = false;
            this.xrTableCell66.StylePriority.UseForeColor = false;
            this.xrTableCell66.Text = "Feriado";
            this.xrTableCell66.Weight = 0.17424294193798165D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(216)))), ((int)(((byte)(79)))));
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseForeColor = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "F -";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 0.06305195034767422D;
            // 
            // xrTableCell67
            // 
            this.xrTableCell67.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell67.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell67.ForeColor = System.Drawing.Color.Black;
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.StylePriority.UseBorders = false;
            this.xrTableCell67.StylePriority.UseFont = false;
            this.xrTableCell67.StylePriority.UseForeColor = false;
            this.xrTableCell67.Text = "Em Férias";
            this.xrTableCell67.Weight = 0.1742408775324016D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(146)))), ((int)(((byte)(202)))));
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UseForeColor = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "A -";
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell8.Weight = 0.0630516106116609D;
            // 
            // xrTableCell68
            // 
            this.xrTableCell68.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell68.Name = "xrTableCell68";
            this.xrTableCell68.StylePriority.UseFont = false;
            this.xrTableCell68.Text = "Em Ausência";
            this.xrTableCell68.Weight = 0.17424092463587276D;
            // 
            // xrTableLegend
            // 
            this.xrTableLegend.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableLegend.LocationFloat = new DevExpress.Utils.PointFloat(53.34734F, 29.79167F);
            this.xrTableLegend.Name = "xrTableLegend";
            this.xrTableLegend.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowLegend,
            this.xrTableRowHoursLegend,
            this.xrTableRowReasons1,
            this.xrTableRowReasons2});
            this.xrTableLegend.SizeF = new System.Drawing.SizeF(1054.653F, 91.66667F);
            this.xrTableLegend.StylePriority.UseFont = false;
            this.xrTableLegend.StylePriority.UseTextAlignment = false;
            this.xrTableLegend.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRowLegend
            // 
            this.xrTableRowLegend.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.xrTableCellLegendText1,
            this.xrTableCell10,
            this.xrTableCellLegendText2,
            this.xrTableCell11,
            this.xrTableCellLegendText3,
            this.xrTableCell12,
            this.xrTableCellLegendText4,
            this.xrTableCell13,
            this.xrTableCellLegendText5,
            this.xrTableCell14,
            this.xrTableCellLegendText6,
            this.xrTableCell15,
            this.xrTableCellLegendText7,
            this.xrTableCell16,
            this.xrTableCellLegendText8,
            this.xrTableCell17,
            this.xrTableCellLegendText9});
            this.xrTableRowLegend.Name = "xrTableRowLegend";
            this.xrTableRowLegend.Weight = 1;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell9.Weight = 0.07771424361021302D;
            // 
            // xrTableCellLegendText1
            // 
            this.xrTableCellLegendText1.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText1.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellLegendText1.Name = "xrTableCellLegendText1";
            this.xrTableCellLegendText1.StylePriority.UseFont = false;
            this.xrTableCellLegendText1.StylePriority.UseForeColor = false;
            this.xrTableCellLegendText1.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText1.Weight = 0.21476117183821403D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Weight = 0.0777141430743021D;
            // 
            // xrTableCellLegendText2
            // 
            this.xrTableCellLegendText2.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText2.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellLegendText2.Name = "xrTableCellLegendText2";
            this.xrTableCellLegendText2.StylePriority.UseFont = false;
            this.xrTableCellLegendText2.StylePriority.UseForeColor = false;
            this.xrTableCellLegendText2.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText2.Weight = 0.21475841251167713D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Weight = 0.07771421998310438D;
            // 
            // xrTableCellLegendText3
            // 
            this.xrTableCellLegendText3.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText3.ForeColor = System.Drawing.Color.Black;
            this.xrTableCellLegendText3.Name = "xrTableCellLegendText3";
            this.xrTableCellLegendText3.StylePriority.UseFont = false;
            this.xrTableCellLegendText3.StylePriority.UseForeColor = false;
            this.xrTableCellLegendText3.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText3.Weight = 0.21475854016617033D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Weight = 0.07771424404977587D;
            // 
            // xrTableCellLegendText4
            // 
            this.xrTableCellLegendText4.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText4.Name = "xrTableCellLegendText4";
            this.xrTableCellLegendText4.StylePriority.UseFont = false;
            this.xrTableCellLegendText4.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText4.Weight = 0.214758452592322D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Weight = 0.07771426434805223D;
            // 
            // xrTableCellLegendText5
            // 
            this.xrTableCellLegendText5.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText5.Name = "xrTableCellLegendText5";
            this.xrTableCellLegendText5.StylePriority.UseFont = false;
            this.xrTableCellLegendText5.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText5.Weight = 0.21475843229404562D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Weight = 0.07771422901715241D;
            // 
            // xrTableCellLegendText6
            // 
            this.xrTableCellLegendText6.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText6.Name = "xrTableCellLegendText6";
            this.xrTableCellLegendText6.StylePriority.UseFont = false;
            this.xrTableCellLegendText6.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText6.Weight = 0.21475844770883673D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Weight = 0.07771424931542883D;
            // 
            // xrTableCellLegendText7
            // 
            this.xrTableCellLegendText7.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText7.Name = "xrTableCellLegendText7";
            this.xrTableCellLegendText7.StylePriority.UseFont = false;
            this.xrTableCellLegendText7.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText7.Weight = 0.21475845554143883D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Weight = 0.07771424699889279D;
            // 
            // xrTableCellLegendText8
            // 
            this.xrTableCellLegendText8.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText8.Name = "xrTableCellLegendText8";
            this.xrTableCellLegendText8.StylePriority.UseFont = false;
            this.xrTableCellLegendText8.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText8.Weight = 0.21475844784293474D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Weight = 0.07771423332762001D;
            // 
            // xrTableCellLegendText9
            // 
            this.xrTableCellLegendText9.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendText9.Name = "xrTableCellLegendText9";
            this.xrTableCellLegendText9.StylePriority.UseFont = false;
            this.xrTableCellLegendText9.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendText9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendText9.Weight = 0.2147588248190094D;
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
            this.xrTableRowHoursLegend.Weight = 1;
            // 
            // xrTableCell48
            // 
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.Weight = 0.07771424386969242D;
            // 
            // xrTableCellLegendHours1
            // 
            this.xrTableCellLegendHours1.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours1.Name = "xrTableCellLegendHours1";
            this.xrTableCellLegendHours1.StylePriority.UseFont = false;
            this.xrTableCellLegendHours1.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours1.Weight = 0.2147611309821819D;
            // 
            // xrTableCell50
            // 
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Weight = 0.07771414814887118D;
            // 
            // xrTableCellLegendHours2
            // 
            this.xrTableCellLegendHours2.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours2.Name = "xrTableCellLegendHours2";
            this.xrTableCellLegendHours2.StylePriority.UseFont = false;
            this.xrTableCellLegendHours2.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours2.Weight = 0.2147585698233188D;
            // 
            // xrTableCell52
            // 
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.Weight = 0.07771398655292643D;
            // 
            // xrTableCellLegendHours3
            // 
            this.xrTableCellLegendHours3.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours3.Name = "xrTableCellLegendHours3";
            this.xrTableCellLegendHours3.StylePriority.UseFont = false;
            this.xrTableCellLegendHours3.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours3.Weight = 0.21475877359634823D;
            // 
            // xrTableCell54
            // 
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Weight = 0.07771413748382511D;
            // 
            // xrTableCellLegendHours4
            // 
            this.xrTableCellLegendHours4.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours4.Name = "xrTableCellLegendHours4";
            this.xrTableCellLegendHours4.StylePriority.UseFont = false;
            this.xrTableCellLegendHours4.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours4.Weight = 0.2147583561755093D;
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Weight = 0.07771421867693049D;
            // 
            // xrTableCellLegendHours5
            // 
            this.xrTableCellLegendHours5.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours5.Name = "xrTableCellLegendHours5";
            this.xrTableCellLegendHours5.StylePriority.UseFont = false;
            this.xrTableCellLegendHours5.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours5.Weight = 0.21475843736861472D;
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Weight = 0.07771424931542883D;
            // 
            // xrTableCellLegendHours6
            // 
            this.xrTableCellLegendHours6.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours6.Name = "xrTableCellLegendHours6";
            this.xrTableCellLegendHours6.StylePriority.UseFont = false;
            this.xrTableCellLegendHours6.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours6.Weight = 0.21475844770883673D;
            // 
            // xrTableCell60
            // 
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.Weight = 0.07771424931542881D;
            // 
            // xrTableCellLegendHours7
            // 
            this.xrTableCellLegendHours7.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours7.Name = "xrTableCellLegendHours7";
            this.xrTableCellLegendHours7.StylePriority.UseFont = false;
            this.xrTableCellLegendHours7.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours7.Weight = 0.21475844770883668D;
            // 
            // xrTableCell62
            // 
            this.xrTableCell62.Name = "xrTableCell62";
            this.xrTableCell62.Weight = 0.07771424406755872D;
            // 
            // xrTableCellLegendHours8
            // 
            this.xrTableCellLegendHours8.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours8.Name = "xrTableCellLegendHours8";
            this.xrTableCellLegendHours8.StylePriority.UseFont = false;
            this.xrTableCellLegendHours8.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours8.Weight = 0.21475844246096662D;
            // 
            // xrTableCell64
            // 
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.Weight = 0.07771423914209233D;
            // 
            // xrTableCellLegendHours9
            // 
            this.xrTableCellLegendHours9.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellLegendHours9.Name = "xrTableCellLegendHours9";
            this.xrTableCellLegendHours9.StylePriority.UseFont = false;
            this.xrTableCellLegendHours9.StylePriority.UseTextAlignment = false;
            this.xrTableCellLegendHours9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellLegendHours9.Weight = 0.21475893664182316D;
            // 
            // xrTableRowReasons1
            // 
            this.xrTableRowReasons1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell18,
            this.xrTableCell19,
            this.xrTableCell20,
            this.xrTableCell21,
            this.xrTableCell22,
            this.xrTableCell23,
            this.xrTableCell24,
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
            this.xrTableCell35});
            this.xrTableRowReasons1.Name = "xrTableRowReasons1";
            this.xrTableRowReasons1.Weight = 1;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Multiline = true;
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Weight = 0.07771424386969242D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell19.Multiline = true;
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell19.Weight = 0.2147611309821819D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Multiline = true;
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Weight = 0.07771414814887118D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell21.Multiline = true;
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell21.Weight = 0.2147585698233188D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Multiline = true;
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Weight = 0.07771398655292643D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell23.Multiline = true;
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.StylePriority.UseTextAlignment = false;
            this.xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell23.Weight = 0.21475877359634823D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Multiline = true;
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 0.07771413748382511D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell25.Multiline = true;
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.StylePriority.UseFont = false;
            this.xrTableCell25.StylePriority.UseTextAlignment = false;
            this.xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell25.Weight = 0.2147583561755093D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.Multiline = true;
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Weight = 0.07771421867693049D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell27.Multiline = true;
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.StylePriority.UseFont = false;
            this.xrTableCell27.StylePriority.UseTextAlignment = false;
            this.xrTableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell27.Weight = 0.21475843736861472D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Multiline = true;
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Weight = 0.07771424931542883D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell29.Multiline = true;
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.StylePriority.UseTextAlignment = false;
            this.xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell29.Weight = 0.21475844770883673D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Multiline = true;
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Weight = 0.07771424931542881D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell31.Multiline = true;
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.StylePriority.UseFont = false;
            this.xrTableCell31.StylePriority.UseTextAlignment = false;
            this.xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell31.Weight = 0.21475844770883668D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.Multiline = true;
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Weight = 0.07771424406755872D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell33.Multiline = true;
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.StylePriority.UseFont = false;
            this.xrTableCell33.StylePriority.UseTextAlignment = false;
            this.xrTableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell33.Weight = 0.21475844246096662D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Multiline = true;
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Weight = 0.07771423914209233D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell35.Multiline = true;
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.StylePriority.UseFont = false;
            this.xrTableCell35.StylePriority.UseTextAlignment = false;
            this.xrTableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell35.Weight = 0.21475893664182316D;
            // 
            // xrTableCell59
            // 
            this.xrTableCell59.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell59.Multiline = true;
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.StylePriority.UseFont = false;
            this.xrTableCell59.StylePriority.UseTextAlignment = false;
            this.xrTableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell59.Weight = 0.21475893664182316D;
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.Multiline = true;
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.Weight = 0.07771423914209233D;
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell55.Multiline = true;
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.StylePriority.UseFont = false;
            this.xrTableCell55.StylePriority.UseTextAlignment = false;
            this.xrTableCell55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell55.Weight = 0.21475844246096662D;
            // 
            // xrTableCell53
            // 
            this.xrTableCell53.Multiline = true;
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.Weight = 0.07771424406755872D;
            // 
            // xrTableCell51
            // 
            this.xrTableCell51.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell51.Multiline = true;
            this.xrTableCell51.Name = "xrTableCell51";
            this.xrTableCell51.StylePriority.UseFont = false;
            this.xrTableCell51.StylePriority.UseTextAlignment = false;
            this.xrTableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell51.Weight = 0.21475844770883668D;
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.Multiline = true;
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Weight = 0.07771424931542881D;
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell47.Multiline = true;
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.StylePriority.UseFont = false;
            this.xrTableCell47.StylePriority.UseTextAlignment = false;
            this.xrTableCell47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell47.Weight = 0.21475844770883673D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Multiline = true;
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Weight = 0.07771424931542883D;
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell45.Multiline = true;
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.StylePriority.UseFont = false;
            this.xrTableCell45.StylePriority.UseTextAlignment = false;
            this.xrTableCell45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell45.Weight = 0.21475843736861472D;
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.Multiline = true;
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Weight = 0.07771421867693049D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell43.Multiline = true;
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.StylePriority.UseFont = false;
            this.xrTableCell43.StylePriority.UseTextAlignment = false;
            this.xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell43.Weight = 0.2147583561755093D;
            // 
            // xrTableCell42
            // 
            this.xrTableCell42.Multiline = true;
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.Weight = 0.07771413748382511D;
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell41.Multiline = true;
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.StylePriority.UseFont = false;
            this.xrTableCell41.StylePriority.UseTextAlignment = false;
            this.xrTableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell41.Weight = 0.21475877359634823D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Multiline = true;
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Weight = 0.07771398655292643D;
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell39.Multiline = true;
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.StylePriority.UseFont = false;
            this.xrTableCell39.StylePriority.UseTextAlignment = false;
            this.xrTableCell39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell39.Weight = 0.2147585698233188D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.Multiline = true;
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.Weight = 0.07771414814887118D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell37.Multiline = true;
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.StylePriority.UseFont = false;
            this.xrTableCell37.StylePriority.UseTextAlignment = false;
            this.xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell37.Weight = 0.2147611309821819D;
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.Multiline = true;
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Weight = 0.07771424386969242D;
            // 
            // xrTableRowReasons2
            // 
            this.xrTableRowReasons2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell36,
            this.xrTableCell37,
            this.xrTableCell38,
            this.xrTableCell39,
            this.xrTableCell40,
            this.xrTableCell41,
            this.xrTableCell42,
            this.xrTableCell43,
            this.xrTableCell44,
            this.xrTableCell45,
            this.xrTableCell46,
            this.xrTableCell47,
            this.xrTableCell49,
            this.xrTableCell51,
            this.xrTableCell53,
            this.xrTableCell55,
            this.xrTableCell57,
            this.xrTableCell59});
            this.xrTableRowReasons2.Name = "xrTableRowReasons2";
            this.xrTableRowReasons2.Weight = 1;
            // 
            // xrTableCell61
            // 
            this.xrTableCell61.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell61.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(216)))), ((int)(((byte)(79)))));
            this.xrTableCell61.Multiline = true;
            this.xrTableCell61.Name = "xrTableCell61";
            this.xrTableCell61.StylePriority.UseBorders = false;
            this.xrTableCell61.StylePriority.UseFont = false;
            this.xrTableCell61.StylePriority.UseForeColor = false;
            this.xrTableCell61.StylePriority.UseTextAlignment = false;
            this.xrTableCell61.Text = "F1/2";
            this.xrTableCell61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell61.Weight = 0.06305122619907258D;
            // 
            // xrTableCell63
            // 
            this.xrTableCell63.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell63.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCell63.ForeColor = System.Drawing.Color.Black;
            this.xrTableCell63.Multiline = true;
            this.xrTableCell63.Name = "xrTableCell63";
            this.xrTableCell63.StylePriority.UseBorders = false;
            this.xrTableCell63.StylePriority.UseFont = false;
            this.xrTableCell63.StylePriority.UseForeColor = false;
            this.xrTableCell63.Text = "Meio dia férias";
            this.xrTableCell63.Weight = 0.1742410789805035D;
            // 
            // EmployeesMonthlySchedulesXtraReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.GroupHeader1,
            this.GroupFooter1});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(18, 19, 12, 11);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.EmployeesWeekSchedulesXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextCustomText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableLegendFHA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
