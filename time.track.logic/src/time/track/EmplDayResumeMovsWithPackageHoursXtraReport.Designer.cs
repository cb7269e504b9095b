namespace time.track
{
    partial class EmplDayResumeMovsWithPackageHoursXtraReport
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
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDepName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeaderdate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderschedule = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovEntry1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovExit1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovEntry2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovExit2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovEntry3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovExit3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovEntry4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadermovExit4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderexpectedHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderefectiveHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderextraHoursOriginalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderlate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderabsenceInfo = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderpackageHoursBalanceDayOriginal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCelldate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellschedule = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovEntry1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovExit1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovEntry2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovExit2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovEntry3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovExit3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovEntry4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellmovExit4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellexpectedHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellefectiveHours = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellextraHoursOriginalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelllate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellabsenceInfo = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellpackageHoursBalanceDayOriginal = new DevExpress.XtraReports.UI.XRTableCell();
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
            // xrLabelCompany
            // 
            this.xrLabelCompany.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelCompany.LocationFloat = new DevExpress.Utils.PointFloat(160F, 53F);
            this.xrLabelCompany.Name = "xrLabelCompany";
            this.xrLabelCompany.SizeF = new System.Drawing.SizeF(940F, 23F);
            this.xrLabelCompany.Text = "";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabelReportTitle,
            this.xrLabelPeriod,
            this.xrLabelCompany});
            this.ReportHeader.HeightF = 80F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelNumber
            // 
            this.xrLabelNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelNumber.Name = "xrLabelNumber";
            this.xrLabelNumber.SizeF = new System.Drawing.SizeF(366F, 23F);
            this.xrLabelNumber.Text = "[number]";
            // 
            // xrLabelName
            // 
            this.xrLabelName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelName.LocationFloat = new DevExpress.Utils.PointFloat(366F, 5F);
            this.xrLabelName.Name = "xrLabelName";
            this.xrLabelName.SizeF = new System.Drawing.SizeF(366F, 23F);
            this.xrLabelName.Text = "[name]";
            // 
            // xrLabelDepName
            // 
            this.xrLabelDepName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelDepName.LocationFloat = new DevExpress.Utils.PointFloat(732F, 5F);
            this.xrLabelDepName.Name = "xrLabelDepName";
            this.xrLabelDepName.SizeF = new System.Drawing.SizeF(366F, 23F);
            this.xrLabelDepName.Text = "[depName]";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelNumber,
            this.xrLabelName,
            this.xrLabelDepName});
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
            this.xrTableCellHeaderdate,
            this.xrTableCellHeaderschedule,
            this.xrTableCellHeadermovEntry1,
            this.xrTableCellHeadermovExit1,
            this.xrTableCellHeadermovEntry2,
            this.xrTableCellHeadermovExit2,
            this.xrTableCellHeadermovEntry3,
            this.xrTableCellHeadermovExit3,
            this.xrTableCellHeadermovEntry4,
            this.xrTableCellHeadermovExit4,
            this.xrTableCellHeaderexpectedHours,
            this.xrTableCellHeaderefectiveHours,
            this.xrTableCellHeaderextraHoursOriginalValue,
            this.xrTableCellHeaderlate,
            this.xrTableCellHeaderabsenceInfo,
            this.xrTableCellHeaderpackageHoursBalanceDayOriginal});
            this.xrTableRowHeader.Name = "xrTableRowHeader";
            this.xrTableRowHeader.Weight = 1D;
            // 
            // xrTableCellHeaderdate
            // 
            this.xrTableCellHeaderdate.Name = "xrTableCellHeaderdate";
            this.xrTableCellHeaderdate.Text = "Date";
            this.xrTableCellHeaderdate.Weight = 1D;
            // 
            // xrTableCellHeaderschedule
            // 
            this.xrTableCellHeaderschedule.Name = "xrTableCellHeaderschedule";
            this.xrTableCellHeaderschedule.Text = "Schedule";
            this.xrTableCellHeaderschedule.Weight = 1D;
            // 
            // xrTableCellHeadermovEntry1
            // 
            this.xrTableCellHeadermovEntry1.Name = "xrTableCellHeadermovEntry1";
            this.xrTableCellHeadermovEntry1.Text = "Mov Entry1";
            this.xrTableCellHeadermovEntry1.Weight = 1D;
            // 
            // xrTableCellHeadermovExit1
            // 
            this.xrTableCellHeadermovExit1.Name = "xrTableCellHeadermovExit1";
            this.xrTableCellHeadermovExit1.Text = "Mov Exit1";
            this.xrTableCellHeadermovExit1.Weight = 1D;
            // 
            // xrTableCellHeadermovEntry2
            // 
            this.xrTableCellHeadermovEntry2.Name = "xrTableCellHeadermovEntry2";
            this.xrTableCellHeadermovEntry2.Text = "Mov Entry2";
            this.xrTableCellHeadermovEntry2.Weight = 1D;
            // 
            // xrTableCellHeadermovExit2
            // 
            this.xrTableCellHeadermovExit2.Name = "xrTableCellHeadermovExit2";
            this.xrTableCellHeadermovExit2.Text = "Mov Exit2";
            this.xrTableCellHeadermovExit2.Weight = 1D;
            // 
            // xrTableCellHeadermovEntry3
            // 
            this.xrTableCellHeadermovEntry3.Name = "xrTableCellHeadermovEntry3";
            this.xrTableCellHeadermovEntry3.Text = "Mov Entry3";
            this.xrTableCellHeadermovEntry3.Weight = 1D;
            // 
            // xrTableCellHeadermovExit3
            // 
            this.xrTableCellHeadermovExit3.Name = "xrTableCellHeadermovExit3";
            this.xrTableCellHeadermovExit3.Text = "Mov Exit3";
            this.xrTableCellHeadermovExit3.Weight = 1D;
            // 
            // xrTableCellHeadermovEntry4
            // 
            this.xrTableCellHeadermovEntry4.Name = "xrTableCellHeadermovEntry4";
            this.xrTableCellHeadermovEntry4.Text = "Mov Entry4";
            this.xrTableCellHeadermovEntry4.Weight = 1D;
            // 
            // xrTableCellHeadermovExit4
            // 
            this.xrTableCellHeadermovExit4.Name = "xrTableCellHeadermovExit4";
            this.xrTableCellHeadermovExit4.Text = "Mov Exit4";
            this.xrTableCellHeadermovExit4.Weight = 1D;
            // 
            // xrTableCellHeaderexpectedHours
            // 
            this.xrTableCellHeaderexpectedHours.Name = "xrTableCellHeaderexpectedHours";
            this.xrTableCellHeaderexpectedHours.Text = "Expected Hours";
            this.xrTableCellHeaderexpectedHours.Weight = 1D;
            // 
            // xrTableCellHeaderefectiveHours
            // 
            this.xrTableCellHeaderefectiveHours.Name = "xrTableCellHeaderefectiveHours";
            this.xrTableCellHeaderefectiveHours.Text = "Efective Hours";
            this.xrTableCellHeaderefectiveHours.Weight = 1D;
            // 
            // xrTableCellHeaderextraHoursOriginalValue
            // 
            this.xrTableCellHeaderextraHoursOriginalValue.Name = "xrTableCellHeaderextraHoursOriginalValue";
            this.xrTableCellHeaderextraHoursOriginalValue.Text = "Extra Hours Original Value";
            this.xrTableCellHeaderextraHoursOriginalValue.Weight = 1D;
            // 
            // xrTableCellHeaderlate
            // 
            this.xrTableCellHeaderlate.Name = "xrTableCellHeaderlate";
            this.xrTableCellHeaderlate.Text = "Late";
            this.xrTableCellHeaderlate.Weight = 1D;
            // 
            // xrTableCellHeaderabsenceInfo
            // 
            this.xrTableCellHeaderabsenceInfo.Name = "xrTableCellHeaderabsenceInfo";
            this.xrTableCellHeaderabsenceInfo.Text = "Absence Info";
            this.xrTableCellHeaderabsenceInfo.Weight = 1D;
            // 
            // xrTableCellHeaderpackageHoursBalanceDayOriginal
            // 
            this.xrTableCellHeaderpackageHoursBalanceDayOriginal.Name = "xrTableCellHeaderpackageHoursBalanceDayOriginal";
            this.xrTableCellHeaderpackageHoursBalanceDayOriginal.Text = "Package Hours Balance Day Original";
            this.xrTableCellHeaderpackageHoursBalanceDayOriginal.Weight = 1D;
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
            this.xrTableCelldate,
            this.xrTableCellschedule,
            this.xrTableCellmovEntry1,
            this.xrTableCellmovExit1,
            this.xrTableCellmovEntry2,
            this.xrTableCellmovExit2,
            this.xrTableCellmovEntry3,
            this.xrTableCellmovExit3,
            this.xrTableCellmovEntry4,
            this.xrTableCellmovExit4,
            this.xrTableCellexpectedHours,
            this.xrTableCellefectiveHours,
            this.xrTableCellextraHoursOriginalValue,
            this.xrTableCelllate,
            this.xrTableCellabsenceInfo,
            this.xrTableCellpackageHoursBalanceDayOriginal});
            this.xrTableRowData.Name = "xrTableRowData";
            this.xrTableRowData.Weight = 1D;
            // 
            // xrTableCelldate
            // 
            this.xrTableCelldate.Name = "xrTableCelldate";
            this.xrTableCelldate.Text = "[date]";
            this.xrTableCelldate.Weight = 1D;
            // 
            // xrTableCellschedule
            // 
            this.xrTableCellschedule.Name = "xrTableCellschedule";
            this.xrTableCellschedule.Text = "[schedule]";
            this.xrTableCellschedule.Weight = 1D;
            // 
            // xrTableCellmovEntry1
            // 
            this.xrTableCellmovEntry1.Name = "xrTableCellmovEntry1";
            this.xrTableCellmovEntry1.Text = "[movEntry1]";
            this.xrTableCellmovEntry1.Weight = 1D;
            // 
            // xrTableCellmovExit1
            // 
            this.xrTableCellmovExit1.Name = "xrTableCellmovExit1";
            this.xrTableCellmovExit1.Text = "[movExit1]";
            this.xrTableCellmovExit1.Weight = 1D;
            // 
            // xrTableCellmovEntry2
            // 
            this.xrTableCellmovEntry2.Name = "xrTableCellmovEntry2";
            this.xrTableCellmovEntry2.Text = "[movEntry2]";
            this.xrTableCellmovEntry2.Weight = 1D;
            // 
            // xrTableCellmovExit2
            // 
            this.xrTableCellmovExit2.Name = "xrTableCellmovExit2";
            this.xrTableCellmovExit2.Text = "[movExit2]";
            this.xrTableCellmovExit2.Weight = 1D;
            // 
            // xrTableCellmovEntry3
            // 
            this.xrTableCellmovEntry3.Name = "xrTableCellmovEntry3";
            this.xrTableCellmovEntry3.Text = "[movEntry3]";
            this.xrTableCellmovEntry3.Weight = 1D;
            // 
            // xrTableCellmovExit3
            // 
            this.xrTableCellmovExit3.Name = "xrTableCellmovExit3";
            this.xrTableCellmovExit3.Text = "[movExit3]";
            this.xrTableCellmovExit3.Weight = 1D;
            // 
            // xrTableCellmovEntry4
            // 
            this.xrTableCellmovEntry4.Name = "xrTableCellmovEntry4";
            this.xrTableCellmovEntry4.Text = "[movEntry4]";
            this.xrTableCellmovEntry4.Weight = 1D;
            // 
            // xrTableCellmovExit4
            // 
            this.xrTableCellmovExit4.Name = "xrTableCellmovExit4";
            this.xrTableCellmovExit4.Text = "[movExit4]";
            this.xrTableCellmovExit4.Weight = 1D;
            // 
            // xrTableCellexpectedHours
            // 
            this.xrTableCellexpectedHours.Name = "xrTableCellexpectedHours";
            this.xrTableCellexpectedHours.Text = "[expectedHours]";
            this.xrTableCellexpectedHours.Weight = 1D;
            // 
            // xrTableCellefectiveHours
            // 
            this.xrTableCellefectiveHours.Name = "xrTableCellefectiveHours";
            this.xrTableCellefectiveHours.Text = "[efectiveHours]";
            this.xrTableCellefectiveHours.Weight = 1D;
            // 
            // xrTableCellextraHoursOriginalValue
            // 
            this.xrTableCellextraHoursOriginalValue.Name = "xrTableCellextraHoursOriginalValue";
            this.xrTableCellextraHoursOriginalValue.Text = "[extraHoursOriginalValue]";
            this.xrTableCellextraHoursOriginalValue.Weight = 1D;
            // 
            // xrTableCelllate
            // 
            this.xrTableCelllate.Name = "xrTableCelllate";
            this.xrTableCelllate.Text = "[late]";
            this.xrTableCelllate.Weight = 1D;
            // 
            // xrTableCellabsenceInfo
            // 
            this.xrTableCellabsenceInfo.Name = "xrTableCellabsenceInfo";
            this.xrTableCellabsenceInfo.Text = "[absenceInfo]";
            this.xrTableCellabsenceInfo.Weight = 1D;
            // 
            // xrTableCellpackageHoursBalanceDayOriginal
            // 
            this.xrTableCellpackageHoursBalanceDayOriginal.Name = "xrTableCellpackageHoursBalanceDayOriginal";
            this.xrTableCellpackageHoursBalanceDayOriginal.Text = "[packageHoursBalanceDayOriginal]";
            this.xrTableCellpackageHoursBalanceDayOriginal.Weight = 1D;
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
            // EmplDayResumeMovsWithPackageHoursXtraReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.DetailReport,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.EmplDayResumeMovsWithPackageHoursXtraReport_DataSourceRowChanged);
            this.Version = "20.1";
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompany;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDepName;
        private DevExpress.XtraReports.UI.XRTable xrTableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderschedule;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovEntry1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovExit1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovEntry2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovExit2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovEntry3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovExit3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovEntry4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadermovExit4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderexpectedHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderefectiveHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderextraHoursOriginalValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderlate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderabsenceInfo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderpackageHoursBalanceDayOriginal;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellschedule;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovEntry1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovExit1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovEntry2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovExit2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovEntry3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovExit3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovEntry4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellmovExit4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellexpectedHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellefectiveHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellextraHoursOriginalValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelllate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellabsenceInfo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellpackageHoursBalanceDayOriginal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
