namespace time.track
{
    partial class RelEmplMonthWorkResume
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
            this.xrTableCellHeaderminWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadertotalWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderinjustifiedAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderjustifiedAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdaysWork = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderholidays = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderjustifyString = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderobs = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellnumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellname = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldepartment = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellminWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelltotalWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellinjustifiedAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelljustifiedAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldaysWork = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellholidays = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelljustifyString = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellobs = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelCaptionTotalVacations = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalVacations = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalWorkDays = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalWorkDays = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalAbsenceTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalAbsenceTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalInjustifiedAbsenceTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalInjustifiedAbsenceTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCaptionTotalJustifiedAbsenceTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalJustifiedAbsenceTime = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrTableCellHeaderminWorkHours,
            this.xrTableCellHeadertotalWorkHours,
            this.xrTableCellHeaderinjustifiedAbsences,
            this.xrTableCellHeaderjustifiedAbsences,
            this.xrTableCellHeaderdaysWork,
            this.xrTableCellHeaderholidays,
            this.xrTableCellHeaderjustifyString,
            this.xrTableCellHeaderobs});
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
            // xrTableCellHeaderminWorkHours
            // 
            this.xrTableCellHeaderminWorkHours.Name = "xrTableCellHeaderminWorkHours";
            this.xrTableCellHeaderminWorkHours.Text = "Min Work Hours";
            this.xrTableCellHeaderminWorkHours.Weight = 1D;
            // 
            // xrTableCellHeadertotalWorkHours
            // 
            this.xrTableCellHeadertotalWorkHours.Name = "xrTableCellHeadertotalWorkHours";
            this.xrTableCellHeadertotalWorkHours.Text = "Total Work Hours";
            this.xrTableCellHeadertotalWorkHours.Weight = 1D;
            // 
            // xrTableCellHeaderinjustifiedAbsences
            // 
            this.xrTableCellHeaderinjustifiedAbsences.Name = "xrTableCellHeaderinjustifiedAbsences";
            this.xrTableCellHeaderinjustifiedAbsences.Text = "Injustified Absences";
            this.xrTableCellHeaderinjustifiedAbsences.Weight = 1D;
            // 
            // xrTableCellHeaderjustifiedAbsences
            // 
            this.xrTableCellHeaderjustifiedAbsences.Name = "xrTableCellHeaderjustifiedAbsences";
            this.xrTableCellHeaderjustifiedAbsences.Text = "Justified Absences";
            this.xrTableCellHeaderjustifiedAbsences.Weight = 1D;
            // 
            // xrTableCellHeaderdaysWork
            // 
            this.xrTableCellHeaderdaysWork.Name = "xrTableCellHeaderdaysWork";
            this.xrTableCellHeaderdaysWork.Text = "Work Days";
            this.xrTableCellHeaderdaysWork.Weight = 1D;
            // 
            // xrTableCellHeaderholidays
            // 
            this.xrTableCellHeaderholidays.Name = "xrTableCellHeaderholidays";
            this.xrTableCellHeaderholidays.Text = "Vacations";
            this.xrTableCellHeaderholidays.Weight = 1D;
            // 
            // xrTableCellHeaderjustifyString
            // 
            this.xrTableCellHeaderjustifyString.Name = "xrTableCellHeaderjustifyString";
            this.xrTableCellHeaderjustifyString.Text = "Justifications";
            this.xrTableCellHeaderjustifyString.Weight = 1D;
            // 
            // xrTableCellHeaderobs
            // 
            this.xrTableCellHeaderobs.Name = "xrTableCellHeaderobs";
            this.xrTableCellHeaderobs.Text = "Inconsistencies";
            this.xrTableCellHeaderobs.Weight = 1D;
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
            this.xrTableCellminWorkHours,
            this.xrTableCelltotalWorkHours,
            this.xrTableCellinjustifiedAbsences,
            this.xrTableCelljustifiedAbsences,
            this.xrTableCelldaysWork,
            this.xrTableCellholidays,
            this.xrTableCelljustifyString,
            this.xrTableCellobs});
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
            // xrTableCellminWorkHours
            // 
            this.xrTableCellminWorkHours.Name = "xrTableCellminWorkHours";
            this.xrTableCellminWorkHours.Text = "[minWorkHours]";
            this.xrTableCellminWorkHours.Weight = 1D;
            // 
            // xrTableCelltotalWorkHours
            // 
            this.xrTableCelltotalWorkHours.Name = "xrTableCelltotalWorkHours";
            this.xrTableCelltotalWorkHours.Text = "[totalWorkHours]";
            this.xrTableCelltotalWorkHours.Weight = 1D;
            // 
            // xrTableCellinjustifiedAbsences
            // 
            this.xrTableCellinjustifiedAbsences.Name = "xrTableCellinjustifiedAbsences";
            this.xrTableCellinjustifiedAbsences.Text = "[justifiedAbsences]";
            this.xrTableCellinjustifiedAbsences.Weight = 1D;
            // 
            // xrTableCelljustifiedAbsences
            // 
            this.xrTableCelljustifiedAbsences.Name = "xrTableCelljustifiedAbsences";
            this.xrTableCelljustifiedAbsences.Text = "[injustifiedAbsences]";
            this.xrTableCelljustifiedAbsences.Weight = 1D;
            // 
            // xrTableCelldaysWork
            // 
            this.xrTableCelldaysWork.Name = "xrTableCelldaysWork";
            this.xrTableCelldaysWork.Text = "[daysWork]";
            this.xrTableCelldaysWork.Weight = 1D;
            // 
            // xrTableCellholidays
            // 
            this.xrTableCellholidays.Name = "xrTableCellholidays";
            this.xrTableCellholidays.Text = "[holidays]";
            this.xrTableCellholidays.Weight = 1D;
            // 
            // xrTableCelljustifyString
            // 
            this.xrTableCelljustifyString.Name = "xrTableCelljustifyString";
            this.xrTableCelljustifyString.Text = "[justifyString]";
            this.xrTableCelljustifyString.Weight = 1D;
            // 
            // xrTableCellobs
            // 
            this.xrTableCellobs.Name = "xrTableCellobs";
            this.xrTableCellobs.Text = "[obs]";
            this.xrTableCellobs.Weight = 1D;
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
            // xrLabelCaptionTotalVacations
            // 
            this.xrLabelCaptionTotalVacations.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalVacations.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelCaptionTotalVacations.Name = "xrLabelCaptionTotalVacations";
            this.xrLabelCaptionTotalVacations.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalVacations.Text = "Total Vacations:";
            // 
            // xrLabelTotalVacations
            // 
            this.xrLabelTotalVacations.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalVacations.LocationFloat = new DevExpress.Utils.PointFloat(260F, 5F);
            this.xrLabelTotalVacations.Name = "xrLabelTotalVacations";
            this.xrLabelTotalVacations.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalVacations.Text = "";
            // 
            // xrLabelCaptionTotalWorkDays
            // 
            this.xrLabelCaptionTotalWorkDays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalWorkDays.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28F);
            this.xrLabelCaptionTotalWorkDays.Name = "xrLabelCaptionTotalWorkDays";
            this.xrLabelCaptionTotalWorkDays.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalWorkDays.Text = "Total Min Work Hours:";
            // 
            // xrLabelTotalWorkDays
            // 
            this.xrLabelTotalWorkDays.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalWorkDays.LocationFloat = new DevExpress.Utils.PointFloat(260F, 28F);
            this.xrLabelTotalWorkDays.Name = "xrLabelTotalWorkDays";
            this.xrLabelTotalWorkDays.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalWorkDays.Text = "";
            // 
            // xrLabelCaptionTotalAbsenceTime
            // 
            this.xrLabelCaptionTotalAbsenceTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalAbsenceTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 51F);
            this.xrLabelCaptionTotalAbsenceTime.Name = "xrLabelCaptionTotalAbsenceTime";
            this.xrLabelCaptionTotalAbsenceTime.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalAbsenceTime.Text = "Total Work Hours:";
            // 
            // xrLabelTotalAbsenceTime
            // 
            this.xrLabelTotalAbsenceTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalAbsenceTime.LocationFloat = new DevExpress.Utils.PointFloat(260F, 51F);
            this.xrLabelTotalAbsenceTime.Name = "xrLabelTotalAbsenceTime";
            this.xrLabelTotalAbsenceTime.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalAbsenceTime.Text = "";
            // 
            // xrLabelCaptionTotalInjustifiedAbsenceTime
            // 
            this.xrLabelCaptionTotalInjustifiedAbsenceTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalInjustifiedAbsenceTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74F);
            this.xrLabelCaptionTotalInjustifiedAbsenceTime.Name = "xrLabelCaptionTotalInjustifiedAbsenceTime";
            this.xrLabelCaptionTotalInjustifiedAbsenceTime.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalInjustifiedAbsenceTime.Text = "Total Injustified Absence Time:";
            // 
            // xrLabelTotalInjustifiedAbsenceTime
            // 
            this.xrLabelTotalInjustifiedAbsenceTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalInjustifiedAbsenceTime.LocationFloat = new DevExpress.Utils.PointFloat(260F, 74F);
            this.xrLabelTotalInjustifiedAbsenceTime.Name = "xrLabelTotalInjustifiedAbsenceTime";
            this.xrLabelTotalInjustifiedAbsenceTime.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalInjustifiedAbsenceTime.Text = "";
            // 
            // xrLabelCaptionTotalJustifiedAbsenceTime
            // 
            this.xrLabelCaptionTotalJustifiedAbsenceTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelCaptionTotalJustifiedAbsenceTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 97F);
            this.xrLabelCaptionTotalJustifiedAbsenceTime.Name = "xrLabelCaptionTotalJustifiedAbsenceTime";
            this.xrLabelCaptionTotalJustifiedAbsenceTime.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelCaptionTotalJustifiedAbsenceTime.Text = "Total Justified Absence Time:";
            // 
            // xrLabelTotalJustifiedAbsenceTime
            // 
            this.xrLabelTotalJustifiedAbsenceTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelTotalJustifiedAbsenceTime.LocationFloat = new DevExpress.Utils.PointFloat(260F, 97F);
            this.xrLabelTotalJustifiedAbsenceTime.Name = "xrLabelTotalJustifiedAbsenceTime";
            this.xrLabelTotalJustifiedAbsenceTime.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.xrLabelTotalJustifiedAbsenceTime.Text = "";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelCaptionTotalVacations,
            this.xrLabelTotalVacations,
            this.xrLabelCaptionTotalWorkDays,
            this.xrLabelTotalWorkDays,
            this.xrLabelCaptionTotalAbsenceTime,
            this.xrLabelTotalAbsenceTime,
            this.xrLabelCaptionTotalInjustifiedAbsenceTime,
            this.xrLabelTotalInjustifiedAbsenceTime,
            this.xrLabelCaptionTotalJustifiedAbsenceTime,
            this.xrLabelTotalJustifiedAbsenceTime});
            this.ReportFooter.HeightF = 125F;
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
            // RelEmplMonthWorkResume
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderminWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadertotalWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderinjustifiedAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderjustifiedAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdaysWork;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderholidays;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderjustifyString;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderobs;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellnumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellname;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellminWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelltotalWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellinjustifiedAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelljustifiedAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldaysWork;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellholidays;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelljustifyString;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellobs;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalVacations;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalVacations;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalWorkDays;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalWorkDays;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalAbsenceTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalAbsenceTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalInjustifiedAbsenceTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalInjustifiedAbsenceTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionTotalJustifiedAbsenceTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalJustifiedAbsenceTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
