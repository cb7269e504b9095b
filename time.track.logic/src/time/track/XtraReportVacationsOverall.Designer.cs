namespace time.track
{
    public partial class XtraReportVacationsOverall : DevExpress.XtraReports.UI.XtraReport
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelMonth = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumberValue = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell71 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellTotalApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellTotalNotApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel3, xrLabel1, xrLabelMonth, xrLabel8 });
            Detail.HeightF = 25F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("number", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel3
            // 
            xrLabel3.Font = new System.Drawing.Font("Arial", 9.5F);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(58F, 0F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(60F, 25F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.Text = "[year]";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(58F, 25F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseForeColor = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Ano:";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelMonth
            // 
            xrLabelMonth.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrLabelMonth.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrLabelMonth.LocationFloat = new DevExpress.Utils.PointFloat(118F, 0F);
            xrLabelMonth.Name = "xrLabelMonth";
            xrLabelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelMonth.SizeF = new System.Drawing.SizeF(58F, 25F);
            xrLabelMonth.StylePriority.UseFont = false;
            xrLabelMonth.StylePriority.UseForeColor = false;
            xrLabelMonth.StylePriority.UseTextAlignment = false;
            xrLabelMonth.Text = "Mês:";
            xrLabelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel8
            // 
            xrLabel8.Font = new System.Drawing.Font("Arial", 9.5F);
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(176F, 0F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(992F, 25F);
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.Text = "[monthText]";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTable2
            // 
            xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable2.Font = new System.Drawing.Font("Arial", 9F);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.OddStyleName = "xrControlStyle1";
            xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2 });
            xrTable2.SizeF = new System.Drawing.SizeF(1168F, 30F);
            xrTable2.StylePriority.UseFont = false;
            xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            xrTableRow2.BackColor = System.Drawing.Color.Transparent;
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumberValue, xrTableCellNameValue, xrTableCellDayValue1, xrTableCellDayValue2, xrTableCellDayValue3, xrTableCellDayValue4, xrTableCellDayValue5, xrTableCellDayValue6, xrTableCellDayValue7, xrTableCellDayValue8, xrTableCellDayValue9, xrTableCellDayValue10, xrTableCellDayValue11, xrTableCellDayValue12, xrTableCellDayValue13, xrTableCellDayValue14, xrTableCellDayValue15, xrTableCellDayValue16, xrTableCellDayValue17, xrTableCellDayValue18, xrTableCellDayValue19, xrTableCellDayValue20, xrTableCellDayValue21, xrTableCellDayValue22, xrTableCellDayValue23, xrTableCellDayValue24, xrTableCellDayValue25, xrTableCellDayValue26, xrTableCellDayValue27, xrTableCellDayValue28, xrTableCellDayValue29, xrTableCellDayValue30, xrTableCellDayValue31 });
            xrTableRow2.Font = new System.Drawing.Font("Arial Narrow", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableRow2.ForeColor = System.Drawing.Color.Black;
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow2.StylePriority.UseBackColor = false;
            xrTableRow2.StylePriority.UseFont = false;
            xrTableRow2.StylePriority.UseForeColor = false;
            xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow2.Weight = 0.8D;
            // 
            // xrTableCellNumberValue
            // 
            xrTableCellNumberValue.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNumberValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellNumberValue.Name = "xrTableCellNumberValue";
            xrTableCellNumberValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumberValue.StylePriority.UseBorders = false;
            xrTableCellNumberValue.StylePriority.UseFont = false;
            xrTableCellNumberValue.StylePriority.UseTextAlignment = false;
            xrTableCellNumberValue.Text = "[number]";
            xrTableCellNumberValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumberValue.Weight = 0.16339300907527174D;
            // 
            // xrTableCellNameValue
            // 
            xrTableCellNameValue.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNameValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellNameValue.Name = "xrTableCellNameValue";
            xrTableCellNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNameValue.StylePriority.UseBorders = false;
            xrTableCellNameValue.StylePriority.UseFont = false;
            xrTableCellNameValue.StylePriority.UseTextAlignment = false;
            xrTableCellNameValue.Text = "[name]";
            xrTableCellNameValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellNameValue.Weight = 0.5128026545988393D;
            // 
            // xrTableCellDayValue1
            // 
            xrTableCellDayValue1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            xrTableCellDayValue1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue1.StylePriority.UseBorders = false;
            xrTableCellDayValue1.StylePriority.UseFont = false;
            xrTableCellDayValue1.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue1.Text = "[day1]";
            xrTableCellDayValue1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue1.Weight = 0.07289845219055668D;
            xrTableCellDayValue1.BeforePrint += xrTableCellDayValue1_BeforePrint;
            // 
            // xrTableCellDayValue2
            // 
            xrTableCellDayValue2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            xrTableCellDayValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue2.StylePriority.UseBorders = false;
            xrTableCellDayValue2.StylePriority.UseFont = false;
            xrTableCellDayValue2.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue2.Text = "[day2]";
            xrTableCellDayValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue2.Weight = 0.07289841383395068D;
            xrTableCellDayValue2.BeforePrint += xrTableCellDayValue2_BeforePrint;
            // 
            // xrTableCellDayValue3
            // 
            xrTableCellDayValue3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            xrTableCellDayValue3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue3.StylePriority.UseBorders = false;
            xrTableCellDayValue3.StylePriority.UseFont = false;
            xrTableCellDayValue3.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue3.Text = "[day3]";
            xrTableCellDayValue3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue3.Weight = 0.07289841383395057D;
            xrTableCellDayValue3.BeforePrint += xrTableCellDayValue3_BeforePrint;
            // 
            // xrTableCellDayValue4
            // 
            xrTableCellDayValue4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue4.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            xrTableCellDayValue4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue4.StylePriority.UseBorders = false;
            xrTableCellDayValue4.StylePriority.UseFont = false;
            xrTableCellDayValue4.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue4.Text = "[day4]";
            xrTableCellDayValue4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue4.Weight = 0.07289841383395057D;
            xrTableCellDayValue4.BeforePrint += xrTableCellDayValue4_BeforePrint;
            // 
            // xrTableCellDayValue5
            // 
            xrTableCellDayValue5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue5.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            xrTableCellDayValue5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue5.StylePriority.UseBorders = false;
            xrTableCellDayValue5.StylePriority.UseFont = false;
            xrTableCellDayValue5.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue5.Text = "[day5]";
            xrTableCellDayValue5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue5.Weight = 0.07289841383395057D;
            xrTableCellDayValue5.BeforePrint += xrTableCellDayValue5_BeforePrint;
            // 
            // xrTableCellDayValue6
            // 
            xrTableCellDayValue6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            xrTableCellDayValue6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue6.StylePriority.UseBorders = false;
            xrTableCellDayValue6.StylePriority.UseFont = false;
            xrTableCellDayValue6.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue6.Text = "[day6]";
            xrTableCellDayValue6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue6.Weight = 0.07289841383395046D;
            xrTableCellDayValue6.BeforePrint += xrTableCellDayValue6_BeforePrint;
            // 
            // xrTableCellDayValue7
            // 
            xrTableCellDayValue7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue7.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            xrTableCellDayValue7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue7.StylePriority.UseBorders = false;
            xrTableCellDayValue7.StylePriority.UseFont = false;
            xrTableCellDayValue7.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue7.Text = "[day7]";
            xrTableCellDayValue7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue7.Weight = 0.07289841368289518D;
            xrTableCellDayValue7.BeforePrint += xrTableCellDayValue7_BeforePrint;
            // 
            // xrTableCellDayValue8
            // 
            xrTableCellDayValue8.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue8.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            xrTableCellDayValue8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue8.StylePriority.UseBorders = false;
            xrTableCellDayValue8.StylePriority.UseFont = false;
            xrTableCellDayValue8.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue8.Text = "[day8]";
            xrTableCellDayValue8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue8.Weight = 0.07289841383395057D;
            xrTableCellDayValue8.BeforePrint += xrTableCellDayValue8_BeforePrint;
            // 
            // xrTableCellDayValue9
            // 
            xrTableCellDayValue9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue9.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            xrTableCellDayValue9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue9.StylePriority.UseBorders = false;
            xrTableCellDayValue9.StylePriority.UseFont = false;
            xrTableCellDayValue9.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue9.Text = "[day9]";
            xrTableCellDayValue9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue9.Weight = 0.07289841383395068D;
            xrTableCellDayValue9.BeforePrint += xrTableCellDayValue9_BeforePrint;
            // 
            // xrTableCellDayValue10
            // 
            xrTableCellDayValue10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue10.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            xrTableCellDayValue10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue10.StylePriority.UseBorders = false;
            xrTableCellDayValue10.StylePriority.UseFont = false;
            xrTableCellDayValue10.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue10.Text = "[day10]";
            xrTableCellDayValue10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue10.Weight = 0.07289842072935837D;
            xrTableCellDayValue10.BeforePrint += xrTableCellDayValue10_BeforePrint;
            // 
            // xrTableCellDayValue11
            // 
            xrTableCellDayValue11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue11.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            xrTableCellDayValue11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue11.StylePriority.UseBorders = false;
            xrTableCellDayValue11.StylePriority.UseFont = false;
            xrTableCellDayValue11.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue11.Text = "[day11]";
            xrTableCellDayValue11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue11.Weight = 0.07289840421036509D;
            xrTableCellDayValue11.BeforePrint += xrTableCellDayValue11_BeforePrint;
            // 
            // xrTableCellDayValue12
            // 
            xrTableCellDayValue12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue12.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            xrTableCellDayValue12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue12.StylePriority.UseBorders = false;
            xrTableCellDayValue12.StylePriority.UseFont = false;
            xrTableCellDayValue12.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue12.Text = "[day12]";
            xrTableCellDayValue12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue12.Weight = 0.07289841917493012D;
            xrTableCellDayValue12.BeforePrint += xrTableCellDayValue12_BeforePrint;
            // 
            // xrTableCellDayValue13
            // 
            xrTableCellDayValue13.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue13.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            xrTableCellDayValue13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue13.StylePriority.UseBorders = false;
            xrTableCellDayValue13.StylePriority.UseFont = false;
            xrTableCellDayValue13.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue13.Text = "[day13]";
            xrTableCellDayValue13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue13.Weight = 0.07289841169264777D;
            xrTableCellDayValue13.BeforePrint += xrTableCellDayValue13_BeforePrint;
            // 
            // xrTableCellDayValue14
            // 
            xrTableCellDayValue14.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue14.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            xrTableCellDayValue14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue14.StylePriority.UseBorders = false;
            xrTableCellDayValue14.StylePriority.UseFont = false;
            xrTableCellDayValue14.StylePriority.UsePadding = false;
            xrTableCellDayValue14.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue14.Text = "[day14]";
            xrTableCellDayValue14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue14.Weight = 0.07289840345777526D;
            xrTableCellDayValue14.BeforePrint += xrTableCellDayValue14_BeforePrint;
            // 
            // xrTableCellDayValue15
            // 
            xrTableCellDayValue15.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue15.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            xrTableCellDayValue15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue15.StylePriority.UseBorders = false;
            xrTableCellDayValue15.StylePriority.UseFont = false;
            xrTableCellDayValue15.StylePriority.UsePadding = false;
            xrTableCellDayValue15.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue15.Text = "[day15]";
            xrTableCellDayValue15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue15.Weight = 0.07289840438437922D;
            xrTableCellDayValue15.BeforePrint += xrTableCellDayValue15_BeforePrint;
            // 
            // xrTableCellDayValue16
            // 
            xrTableCellDayValue16.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue16.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue16.Multiline = true;
            xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            xrTableCellDayValue16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue16.StylePriority.UseBorders = false;
            xrTableCellDayValue16.StylePriority.UseFont = false;
            xrTableCellDayValue16.StylePriority.UsePadding = false;
            xrTableCellDayValue16.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue16.Text = "[day16]";
            xrTableCellDayValue16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue16.Weight = 0.07289840438437911D;
            xrTableCellDayValue16.BeforePrint += xrTableCellDayValue16_BeforePrint;
            // 
            // xrTableCellDayValue17
            // 
            xrTableCellDayValue17.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue17.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue17.Multiline = true;
            xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            xrTableCellDayValue17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue17.StylePriority.UseBorders = false;
            xrTableCellDayValue17.StylePriority.UseFont = false;
            xrTableCellDayValue17.StylePriority.UsePadding = false;
            xrTableCellDayValue17.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue17.Text = "[day17]";
            xrTableCellDayValue17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue17.Weight = 0.07289840438437928D;
            xrTableCellDayValue17.BeforePrint += xrTableCellDayValue17_BeforePrint;
            // 
            // xrTableCellDayValue18
            // 
            xrTableCellDayValue18.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue18.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue18.Multiline = true;
            xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            xrTableCellDayValue18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue18.StylePriority.UseBorders = false;
            xrTableCellDayValue18.StylePriority.UseFont = false;
            xrTableCellDayValue18.StylePriority.UsePadding = false;
            xrTableCellDayValue18.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue18.Text = "[day18]";
            xrTableCellDayValue18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue18.Weight = 0.07289840438437933D;
            xrTableCellDayValue18.BeforePrint += xrTableCellDayValue18_BeforePrint;
            // 
            // xrTableCellDayValue19
            // 
            xrTableCellDayValue19.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue19.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue19.Multiline = true;
            xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            xrTableCellDayValue19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue19.StylePriority.UseBorders = false;
            xrTableCellDayValue19.StylePriority.UseFont = false;
            xrTableCellDayValue19.StylePriority.UsePadding = false;
            xrTableCellDayValue19.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue19.Text = "[day19]";
            xrTableCellDayValue19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue19.Weight = 0.072898404384379D;
            xrTableCellDayValue19.BeforePrint += xrTableCellDayValue19_BeforePrint;
            // 
            // xrTableCellDayValue20
            // 
            xrTableCellDayValue20.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue20.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue20.Multiline = true;
            xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            xrTableCellDayValue20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue20.StylePriority.UseBorders = false;
            xrTableCellDayValue20.StylePriority.UseFont = false;
            xrTableCellDayValue20.StylePriority.UsePadding = false;
            xrTableCellDayValue20.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue20.Text = "[day20]";
            xrTableCellDayValue20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue20.Weight = 0.07289840438437928D;
            xrTableCellDayValue20.BeforePrint += xrTableCellDayValue20_BeforePrint;
            // 
            // xrTableCellDayValue21
            // 
            xrTableCellDayValue21.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue21.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue21.Multiline = true;
            xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            xrTableCellDayValue21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue21.StylePriority.UseBorders = false;
            xrTableCellDayValue21.StylePriority.UseFont = false;
            xrTableCellDayValue21.StylePriority.UsePadding = false;
            xrTableCellDayValue21.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue21.Text = "[day21]";
            xrTableCellDayValue21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue21.Weight = 0.0728984187681067D;
            xrTableCellDayValue21.BeforePrint += xrTableCellDayValue21_BeforePrint;
            // 
            // xrTableCellDayValue22
            // 
            xrTableCellDayValue22.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue22.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue22.Multiline = true;
            xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            xrTableCellDayValue22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue22.StylePriority.UseBorders = false;
            xrTableCellDayValue22.StylePriority.UseFont = false;
            xrTableCellDayValue22.StylePriority.UsePadding = false;
            xrTableCellDayValue22.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue22.Text = "[day22]";
            xrTableCellDayValue22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue22.Weight = 0.07289840917895499D;
            xrTableCellDayValue22.BeforePrint += xrTableCellDayValue22_BeforePrint;
            // 
            // xrTableCellDayValue23
            // 
            xrTableCellDayValue23.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue23.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue23.Multiline = true;
            xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            xrTableCellDayValue23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrTableCellDayValue23.StylePriority.UseBorders = false;
            xrTableCellDayValue23.StylePriority.UseFont = false;
            xrTableCellDayValue23.StylePriority.UsePadding = false;
            xrTableCellDayValue23.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue23.Text = "[day23]";
            xrTableCellDayValue23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue23.Weight = 0.07289842356268211D;
            xrTableCellDayValue23.BeforePrint += xrTableCellDayValue23_BeforePrint;
            // 
            // xrTableCellDayValue24
            // 
            xrTableCellDayValue24.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDayValue24.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xrTableCellDayValue24.Multiline = true;
            xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        #endregion
    }
}
