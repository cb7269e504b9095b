namespace time.track
{
    partial class AbsenteeismXtraReport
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
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeadernumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadername = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdepartment = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdaysWork = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderminWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderabsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderfaults = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdelays = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadertotalFaults = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderabsenteeism = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellnumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellname = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldepartment = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldaysWork = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellminWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellabsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellfaults = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldelays = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelltotalFaults = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellabsenteeism = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelCaptionTotalMinHours = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalMinHours = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalAbs = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalAbs = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalFault = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalFault = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalDelays = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalDelays = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalAbsences = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalAbsences = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionAverageAbsenteeism = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAverageAbsenteeism = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrTableCellHeaderdepartment,
            this.xrTableCellHeaderdaysWork,
            this.xrTableCellHeaderminWorkHours,
            this.xrTableCellHeaderabsences,
            this.xrTableCellHeaderfaults,
            this.xrTableCellHeaderdelays,
            this.xrTableCellHeadertotalFaults,
            this.xrTableCellHeaderabsenteeism});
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
            // xrTableCellHeaderdepartment
            // 
            this.xrTableCellHeaderdepartment.Name = "xrTableCellHeaderdepartment";
            this.xrTableCellHeaderdepartment.Text = "Department";
            this.xrTableCellHeaderdepartment.Weight = 1D;
            // 
            // xrTableCellHeaderdaysWork
            // 
            this.xrTableCellHeaderdaysWork.Name = "xrTableCellHeaderdaysWork";
            this.xrTableCellHeaderdaysWork.Text = "Days Work";
            this.xrTableCellHeaderdaysWork.Weight = 1D;
            // 
            // xrTableCellHeaderminWorkHours
            // 
            this.xrTableCellHeaderminWorkHours.Name = "xrTableCellHeaderminWorkHours";
            this.xrTableCellHeaderminWorkHours.Text = "Min Work Hours";
            this.xrTableCellHeaderminWorkHours.Weight = 1D;
            // 
            // xrTableCellHeaderabsences
            // 
            this.xrTableCellHeaderabsences.Name = "xrTableCellHeaderabsences";
            this.xrTableCellHeaderabsences.Text = "Absences";
            this.xrTableCellHeaderabsences.Weight = 1D;
            // 
            // xrTableCellHeaderfaults
            // 
            this.xrTableCellHeaderfaults.Name = "xrTableCellHeaderfaults";
            this.xrTableCellHeaderfaults.Text = "Faults";
            this.xrTableCellHeaderfaults.Weight = 1D;
            // 
            // xrTableCellHeaderdelays
            // 
            this.xrTableCellHeaderdelays.Name = "xrTableCellHeaderdelays";
            this.xrTableCellHeaderdelays.Text = "Delays";
            this.xrTableCellHeaderdelays.Weight = 1D;
            // 
            // xrTableCellHeadertotalFaults
            // 
            this.xrTableCellHeadertotalFaults.Name = "xrTableCellHeadertotalFaults";
            this.xrTableCellHeadertotalFaults.Text = "Total Faults";
            this.xrTableCellHeadertotalFaults.Weight = 1D;
            // 
            // xrTableCellHeaderabsenteeism
            // 
            this.xrTableCellHeaderabsenteeism.Name = "xrTableCellHeaderabsenteeism";
            this.xrTableCellHeaderabsenteeism.Text = "Absenteeism";
            this.xrTableCellHeaderabsenteeism.Weight = 1D;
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
            this.xrTableCelldepartment,
            this.xrTableCelldaysWork,
            this.xrTableCellminWorkHours,
            this.xrTableCellabsences,
            this.xrTableCellfaults,
            this.xrTableCelldelays,
            this.xrTableCelltotalFaults,
            this.xrTableCellabsenteeism});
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
            // xrTableCelldepartment
            // 
            this.xrTableCelldepartment.Name = "xrTableCelldepartment";
            this.xrTableCelldepartment.Text = "[department]";
            this.xrTableCelldepartment.Weight = 1D;
            // 
            // xrTableCelldaysWork
            // 
            this.xrTableCelldaysWork.Name = "xrTableCelldaysWork";
            this.xrTableCelldaysWork.Text = "[daysWork]";
            this.xrTableCelldaysWork.Weight = 1D;
            // 
            // xrTableCellminWorkHours
            // 
            this.xrTableCellminWorkHours.Name = "xrTableCellminWorkHours";
            this.xrTableCellminWorkHours.Text = "[minWorkHours]";
            this.xrTableCellminWorkHours.Weight = 1D;
            // 
            // xrTableCellabsences
            // 
            this.xrTableCellabsences.Name = "xrTableCellabsences";
            this.xrTableCellabsences.Text = "[absences]";
            this.xrTableCellabsences.Weight = 1D;
            // 
            // xrTableCellfaults
            // 
            this.xrTableCellfaults.Name = "xrTableCellfaults";
            this.xrTableCellfaults.Text = "[faults]";
            this.xrTableCellfaults.Weight = 1D;
            // 
            // xrTableCelldelays
            // 
            this.xrTableCelldelays.Name = "xrTableCelldelays";
            this.xrTableCelldelays.Text = "[delays]";
            this.xrTableCelldelays.Weight = 1D;
            // 
            // xrTableCelltotalFaults
            // 
            this.xrTableCelltotalFaults.Name = "xrTableCelltotalFaults";
            this.xrTableCelltotalFaults.Text = "[totalFaults]";
            this.xrTableCelltotalFaults.Weight = 1D;
            // 
            // xrTableCellabsenteeism
            // 
            this.xrTableCellabsenteeism.Name = "xrTableCellabsenteeism";
            this.xrTableCellabsenteeism.Text = "[absenteeism]";
            this.xrTableCellabsenteeism.Weight = 1D;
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
            // xrLabelCaptionTotalMinHours
            // 
            this.xrLabelCaptionTotalMinHours.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalMinHours.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelCaptionTotalMinHours.Name = "xrLabelCaptionTotalMinHours";
            this.xrLabelCaptionTotalMinHours.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalMinHours.Text = "Total Min Hours:";
            // 
            // xrLabelTotalMinHours
            // 
            this.xrLabelTotalMinHours.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalMinHours.LocationFloat = new DevExpress.Utils.PointFloat(260F, 5F);
            this.xrLabelTotalMinHours.Name = "xrLabelTotalMinHours";
            this.xrLabelTotalMinHours.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalMinHours.Text = "";
            // 
            // xrLabelCaptionTotalAbs
            // 
            this.xrLabelCaptionTotalAbs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalAbs.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28F);
            this.xrLabelCaptionTotalAbs.Name = "xrLabelCaptionTotalAbs";
            this.xrLabelCaptionTotalAbs.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalAbs.Text = "Total Abs:";
            // 
            // xrLabelTotalAbs
            // 
            this.xrLabelTotalAbs.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalAbs.LocationFloat = new DevExpress.Utils.PointFloat(260F, 28F);
            this.xrLabelTotalAbs.Name = "xrLabelTotalAbs";
            this.xrLabelTotalAbs.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalAbs.Text = "";
            // 
            // xrLabelCaptionTotalFault
            // 
            this.xrLabelCaptionTotalFault.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalFault.LocationFloat = new DevExpress.Utils.PointFloat(0F, 51F);
            this.xrLabelCaptionTotalFault.Name = "xrLabelCaptionTotalFault";
            this.xrLabelCaptionTotalFault.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalFault.Text = "Total Fault:";
            // 
            // xrLabelTotalFault
            // 
            this.xrLabelTotalFault.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalFault.LocationFloat = new DevExpress.Utils.PointFloat(260F, 51F);
            this.xrLabelTotalFault.Name = "xrLabelTotalFault";
            this.xrLabelTotalFault.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalFault.Text = "";
            // 
            // xrLabelCaptionTotalDelays
            // 
            this.xrLabelCaptionTotalDelays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalDelays.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74F);
            this.xrLabelCaptionTotalDelays.Name = "xrLabelCaptionTotalDelays";
            this.xrLabelCaptionTotalDelays.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalDelays.Text = "Total Delays:";
            // 
            // xrLabelTotalDelays
            // 
            this.xrLabelTotalDelays.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalDelays.LocationFloat = new DevExpress.Utils.PointFloat(260F, 74F);
            this.xrLabelTotalDelays.Name = "xrLabelTotalDelays";
            this.xrLabelTotalDelays.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalDelays.Text = "";
            // 
            // xrLabelCaptionTotalAbsences
            // 
            this.xrLabelCaptionTotalAbsences.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalAbsences.LocationFloat = new DevExpress.Utils.PointFloat(0F, 97F);
            this.xrLabelCaptionTotalAbsences.Name = "xrLabelCaptionTotalAbsences";
            this.xrLabelCaptionTotalAbsences.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalAbsences.Text = "Total Absences:";
            // 
            // xrLabelTotalAbsences
            // 
            this.xrLabelTotalAbsences.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalAbsences.LocationFloat = new DevExpress.Utils.PointFloat(260F, 97F);
            this.xrLabelTotalAbsences.Name = "xrLabelTotalAbsences";
            this.xrLabelTotalAbsences.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalAbsences.Text = "";
            // 
            // xrLabelCaptionAverageAbsenteeism
            // 
            this.xrLabelCaptionAverageAbsenteeism.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionAverageAbsenteeism.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.xrLabelCaptionAverageAbsenteeism.Name = "xrLabelCaptionAverageAbsenteeism";
            this.xrLabelCaptionAverageAbsenteeism.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionAverageAbsenteeism.Text = "Average Absenteeism:";
            // 
            // xrLabelAverageAbsenteeism
            // 
            this.xrLabelAverageAbsenteeism.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelAverageAbsenteeism.LocationFloat = new DevExpress.Utils.PointFloat(260F, 120F);
            this.xrLabelAverageAbsenteeism.Name = "xrLabelAverageAbsenteeism";
            this.xrLabelAverageAbsenteeism.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelAverageAbsenteeism.Text = "";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelCaptionTotalMinHours,
            this.xrLabelTotalMinHours,
            this.xrLabelCaptionTotalAbs,
            this.xrLabelTotalAbs,
            this.xrLabelCaptionTotalFault,
            this.xrLabelTotalFault,
            this.xrLabelCaptionTotalDelays,
            this.xrLabelTotalDelays,
            this.xrLabelCaptionTotalAbsences,
            this.xrLabelTotalAbsences,
            this.xrLabelCaptionAverageAbsenteeism,
            this.xrLabelAverageAbsenteeism});
            this.ReportFooter.HeightF = 148F;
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
            // AbsenteeismXtraReport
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
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "20.1";
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.XRTable xrTableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadernumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadername;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdaysWork;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderminWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderabsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderfaults;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdelays;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadertotalFaults;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderabsenteeism;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellnumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellname;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldaysWork;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellminWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellabsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellfaults;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldelays;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelltotalFaults;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellabsenteeism;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalMinHours;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalMinHours;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalAbs;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalAbs;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalFault;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalFault;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalDelays;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalDelays;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalAbsences;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalAbsences;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionAverageAbsenteeism;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAverageAbsenteeism;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
