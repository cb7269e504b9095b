namespace time.track
{
    partial class XtraReportTaskManagementByDepartment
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
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelMonday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTuesday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWednesday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelThursday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFriday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSaturday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSunday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeadernumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadername = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdepName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermondayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadertuesdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderwednesdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderthursdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderfridayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadersaturdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadersundayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadertotalStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellnumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellname = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldepName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmondayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelltuesdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellwednesdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellthursdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellfridayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellsaturdayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellsundayMovsStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelltotalStr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelCaptionTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotal = new DevExpress.XtraReports.UI.XRLabel();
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
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabelReportTitle,
            this.xrLabelPeriod});
            this.ReportHeader.HeightF = 80F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelName
            // 
            this.xrLabelName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelName.Name = "xrLabelName";
            this.xrLabelName.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelName.Text = "[name]";
            // 
            // xrLabelNumber
            // 
            this.xrLabelNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelNumber.LocationFloat = new DevExpress.Utils.PointFloat(122F, 5F);
            this.xrLabelNumber.Name = "xrLabelNumber";
            this.xrLabelNumber.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelNumber.Text = "[number]";
            // 
            // xrLabelMonday
            // 
            this.xrLabelMonday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelMonday.LocationFloat = new DevExpress.Utils.PointFloat(244F, 5F);
            this.xrLabelMonday.Name = "xrLabelMonday";
            this.xrLabelMonday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelMonday.Text = "[monday]";
            // 
            // xrLabelTuesday
            // 
            this.xrLabelTuesday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelTuesday.LocationFloat = new DevExpress.Utils.PointFloat(366F, 5F);
            this.xrLabelTuesday.Name = "xrLabelTuesday";
            this.xrLabelTuesday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelTuesday.Text = "[tuesday]";
            // 
            // xrLabelWednesday
            // 
            this.xrLabelWednesday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelWednesday.LocationFloat = new DevExpress.Utils.PointFloat(488F, 5F);
            this.xrLabelWednesday.Name = "xrLabelWednesday";
            this.xrLabelWednesday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelWednesday.Text = "[wednesday]";
            // 
            // xrLabelThursday
            // 
            this.xrLabelThursday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelThursday.LocationFloat = new DevExpress.Utils.PointFloat(610F, 5F);
            this.xrLabelThursday.Name = "xrLabelThursday";
            this.xrLabelThursday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelThursday.Text = "[thursday]";
            // 
            // xrLabelFriday
            // 
            this.xrLabelFriday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelFriday.LocationFloat = new DevExpress.Utils.PointFloat(732F, 5F);
            this.xrLabelFriday.Name = "xrLabelFriday";
            this.xrLabelFriday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelFriday.Text = "[friday]";
            // 
            // xrLabelSaturday
            // 
            this.xrLabelSaturday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelSaturday.LocationFloat = new DevExpress.Utils.PointFloat(854F, 5F);
            this.xrLabelSaturday.Name = "xrLabelSaturday";
            this.xrLabelSaturday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelSaturday.Text = "[saturday]";
            // 
            // xrLabelSunday
            // 
            this.xrLabelSunday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelSunday.LocationFloat = new DevExpress.Utils.PointFloat(976F, 5F);
            this.xrLabelSunday.Name = "xrLabelSunday";
            this.xrLabelSunday.SizeF = new System.Drawing.SizeF(122F, 23F);
            this.xrLabelSunday.Text = "[sunday]";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelName,
            this.xrLabelNumber,
            this.xrLabelMonday,
            this.xrLabelTuesday,
            this.xrLabelWednesday,
            this.xrLabelThursday,
            this.xrLabelFriday,
            this.xrLabelSaturday,
            this.xrLabelSunday});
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
            this.xrTableCellHeadernumber,
            this.xrTableCellHeadername,
            this.xrTableCellHeaderdepName,
            this.xrTableCellHeadermondayMovsStr,
            this.xrTableCellHeadertuesdayMovsStr,
            this.xrTableCellHeaderwednesdayMovsStr,
            this.xrTableCellHeaderthursdayMovsStr,
            this.xrTableCellHeaderfridayMovsStr,
            this.xrTableCellHeadersaturdayMovsStr,
            this.xrTableCellHeadersundayMovsStr,
            this.xrTableCellHeadertotalStr});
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
            // xrTableCellHeadermondayMovsStr
            // 
            this.xrTableCellHeadermondayMovsStr.Name = "xrTableCellHeadermondayMovsStr";
            this.xrTableCellHeadermondayMovsStr.Text = "Monday Movs Str";
            this.xrTableCellHeadermondayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeadertuesdayMovsStr
            // 
            this.xrTableCellHeadertuesdayMovsStr.Name = "xrTableCellHeadertuesdayMovsStr";
            this.xrTableCellHeadertuesdayMovsStr.Text = "Tuesday Movs Str";
            this.xrTableCellHeadertuesdayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeaderwednesdayMovsStr
            // 
            this.xrTableCellHeaderwednesdayMovsStr.Name = "xrTableCellHeaderwednesdayMovsStr";
            this.xrTableCellHeaderwednesdayMovsStr.Text = "Wednesday Movs Str";
            this.xrTableCellHeaderwednesdayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeaderthursdayMovsStr
            // 
            this.xrTableCellHeaderthursdayMovsStr.Name = "xrTableCellHeaderthursdayMovsStr";
            this.xrTableCellHeaderthursdayMovsStr.Text = "Thursday Movs Str";
            this.xrTableCellHeaderthursdayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeaderfridayMovsStr
            // 
            this.xrTableCellHeaderfridayMovsStr.Name = "xrTableCellHeaderfridayMovsStr";
            this.xrTableCellHeaderfridayMovsStr.Text = "Friday Movs Str";
            this.xrTableCellHeaderfridayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeadersaturdayMovsStr
            // 
            this.xrTableCellHeadersaturdayMovsStr.Name = "xrTableCellHeadersaturdayMovsStr";
            this.xrTableCellHeadersaturdayMovsStr.Text = "Saturday Movs Str";
            this.xrTableCellHeadersaturdayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeadersundayMovsStr
            // 
            this.xrTableCellHeadersundayMovsStr.Name = "xrTableCellHeadersundayMovsStr";
            this.xrTableCellHeadersundayMovsStr.Text = "Sunday Movs Str";
            this.xrTableCellHeadersundayMovsStr.Weight = 1D;
            // 
            // xrTableCellHeadertotalStr
            // 
            this.xrTableCellHeadertotalStr.Name = "xrTableCellHeadertotalStr";
            this.xrTableCellHeadertotalStr.Text = "Total Str";
            this.xrTableCellHeadertotalStr.Weight = 1D;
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
            this.xrTableCellnumber,
            this.xrTableCellname,
            this.xrTableCelldepName,
            this.xrTableCellmondayMovsStr,
            this.xrTableCelltuesdayMovsStr,
            this.xrTableCellwednesdayMovsStr,
            this.xrTableCellthursdayMovsStr,
            this.xrTableCellfridayMovsStr,
            this.xrTableCellsaturdayMovsStr,
            this.xrTableCellsundayMovsStr,
            this.xrTableCelltotalStr});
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
            // xrTableCellmondayMovsStr
            // 
            this.xrTableCellmondayMovsStr.Name = "xrTableCellmondayMovsStr";
            this.xrTableCellmondayMovsStr.Text = "[mondayMovsStr]";
            this.xrTableCellmondayMovsStr.Weight = 1D;
            // 
            // xrTableCelltuesdayMovsStr
            // 
            this.xrTableCelltuesdayMovsStr.Name = "xrTableCelltuesdayMovsStr";
            this.xrTableCelltuesdayMovsStr.Text = "[tuesdayMovsStr]";
            this.xrTableCelltuesdayMovsStr.Weight = 1D;
            // 
            // xrTableCellwednesdayMovsStr
            // 
            this.xrTableCellwednesdayMovsStr.Name = "xrTableCellwednesdayMovsStr";
            this.xrTableCellwednesdayMovsStr.Text = "[wednesdayMovsStr]";
            this.xrTableCellwednesdayMovsStr.Weight = 1D;
            // 
            // xrTableCellthursdayMovsStr
            // 
            this.xrTableCellthursdayMovsStr.Name = "xrTableCellthursdayMovsStr";
            this.xrTableCellthursdayMovsStr.Text = "[thursdayMovsStr]";
            this.xrTableCellthursdayMovsStr.Weight = 1D;
            // 
            // xrTableCellfridayMovsStr
            // 
            this.xrTableCellfridayMovsStr.Name = "xrTableCellfridayMovsStr";
            this.xrTableCellfridayMovsStr.Text = "[fridayMovsStr]";
            this.xrTableCellfridayMovsStr.Weight = 1D;
            // 
            // xrTableCellsaturdayMovsStr
            // 
            this.xrTableCellsaturdayMovsStr.Name = "xrTableCellsaturdayMovsStr";
            this.xrTableCellsaturdayMovsStr.Text = "[saturdayMovsStr]";
            this.xrTableCellsaturdayMovsStr.Weight = 1D;
            // 
            // xrTableCellsundayMovsStr
            // 
            this.xrTableCellsundayMovsStr.Name = "xrTableCellsundayMovsStr";
            this.xrTableCellsundayMovsStr.Text = "[sundayMovsStr]";
            this.xrTableCellsundayMovsStr.Weight = 1D;
            // 
            // xrTableCelltotalStr
            // 
            this.xrTableCelltotalStr.Name = "xrTableCelltotalStr";
            this.xrTableCelltotalStr.Text = "[totalStr]";
            this.xrTableCelltotalStr.Weight = 1D;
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
            // xrLabelCaptionTotal
            // 
            this.xrLabelCaptionTotal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelCaptionTotal.Name = "xrLabelCaptionTotal";
            this.xrLabelCaptionTotal.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotal.Text = "Total:";
            // 
            // xrLabelTotal
            // 
            this.xrLabelTotal.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotal.LocationFloat = new DevExpress.Utils.PointFloat(260F, 5F);
            this.xrLabelTotal.Name = "xrLabelTotal";
            this.xrLabelTotal.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotal.Text = "";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelCaptionTotal,
            this.xrLabelTotal});
            this.ReportFooter.HeightF = 33F;
            this.ReportFooter.Name = "ReportFooter";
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
            // XtraReportTaskManagementByDepartment
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.DetailReport,
            this.ReportFooter,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.XtraReportTaskManagementByDepartment_DataSourceRowChanged);
            this.Version = "20.1";
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.XRLabel xrLabelName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMonday;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTuesday;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWednesday;
        private DevExpress.XtraReports.UI.XRLabel xrLabelThursday;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFriday;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSaturday;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSunday;
        private DevExpress.XtraReports.UI.XRTable xrTableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadernumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadername;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermondayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadertuesdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderwednesdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderthursdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderfridayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadersaturdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadersundayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadertotalStr;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellnumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellname;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmondayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelltuesdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellwednesdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellthursdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellfridayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellsaturdayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellsundayMovsStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelltotalStr;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
