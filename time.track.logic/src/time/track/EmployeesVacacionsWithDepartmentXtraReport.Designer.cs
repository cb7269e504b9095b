namespace time.track
{
    partial class EmployeesVacacionsWithDepartmentXtraReport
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
            this.xrLabelDepName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeadernumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadername = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderdepName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadergridColumnEmployee12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeadervacancies = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderenjoyed = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderSaldo = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableData = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowData = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellnumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellname = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCelldepName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellgridColumnEmployee12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellvacancies = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellenjoyed = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSaldo = new DevExpress.XtraReports.UI.XRTableCell();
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
            // xrLabelDepName
            // 
            this.xrLabelDepName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelDepName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLabelDepName.Name = "xrLabelDepName";
            this.xrLabelDepName.SizeF = new System.Drawing.SizeF(1100F, 23F);
            this.xrLabelDepName.Text = "[depName]";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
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
            this.xrTableCellHeadernumber,
            this.xrTableCellHeadername,
            this.xrTableCellHeaderdepName,
            this.xrTableCellHeadergridColumnEmployee1,
            this.xrTableCellHeadergridColumnEmployee2,
            this.xrTableCellHeadergridColumnEmployee3,
            this.xrTableCellHeadergridColumnEmployee4,
            this.xrTableCellHeadergridColumnEmployee5,
            this.xrTableCellHeadergridColumnEmployee6,
            this.xrTableCellHeadergridColumnEmployee7,
            this.xrTableCellHeadergridColumnEmployee8,
            this.xrTableCellHeadergridColumnEmployee9,
            this.xrTableCellHeadergridColumnEmployee10,
            this.xrTableCellHeadergridColumnEmployee11,
            this.xrTableCellHeadergridColumnEmployee12,
            this.xrTableCellHeadervacancies,
            this.xrTableCellHeaderenjoyed,
            this.xrTableCellHeaderSaldo});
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
            // xrTableCellHeadergridColumnEmployee1
            // 
            this.xrTableCellHeadergridColumnEmployee1.Name = "xrTableCellHeadergridColumnEmployee1";
            this.xrTableCellHeadergridColumnEmployee1.Text = "Grid Column Employee1";
            this.xrTableCellHeadergridColumnEmployee1.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee2
            // 
            this.xrTableCellHeadergridColumnEmployee2.Name = "xrTableCellHeadergridColumnEmployee2";
            this.xrTableCellHeadergridColumnEmployee2.Text = "Grid Column Employee2";
            this.xrTableCellHeadergridColumnEmployee2.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee3
            // 
            this.xrTableCellHeadergridColumnEmployee3.Name = "xrTableCellHeadergridColumnEmployee3";
            this.xrTableCellHeadergridColumnEmployee3.Text = "Grid Column Employee3";
            this.xrTableCellHeadergridColumnEmployee3.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee4
            // 
            this.xrTableCellHeadergridColumnEmployee4.Name = "xrTableCellHeadergridColumnEmployee4";
            this.xrTableCellHeadergridColumnEmployee4.Text = "Grid Column Employee4";
            this.xrTableCellHeadergridColumnEmployee4.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee5
            // 
            this.xrTableCellHeadergridColumnEmployee5.Name = "xrTableCellHeadergridColumnEmployee5";
            this.xrTableCellHeadergridColumnEmployee5.Text = "Grid Column Employee5";
            this.xrTableCellHeadergridColumnEmployee5.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee6
            // 
            this.xrTableCellHeadergridColumnEmployee6.Name = "xrTableCellHeadergridColumnEmployee6";
            this.xrTableCellHeadergridColumnEmployee6.Text = "Grid Column Employee6";
            this.xrTableCellHeadergridColumnEmployee6.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee7
            // 
            this.xrTableCellHeadergridColumnEmployee7.Name = "xrTableCellHeadergridColumnEmployee7";
            this.xrTableCellHeadergridColumnEmployee7.Text = "Grid Column Employee7";
            this.xrTableCellHeadergridColumnEmployee7.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee8
            // 
            this.xrTableCellHeadergridColumnEmployee8.Name = "xrTableCellHeadergridColumnEmployee8";
            this.xrTableCellHeadergridColumnEmployee8.Text = "Grid Column Employee8";
            this.xrTableCellHeadergridColumnEmployee8.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee9
            // 
            this.xrTableCellHeadergridColumnEmployee9.Name = "xrTableCellHeadergridColumnEmployee9";
            this.xrTableCellHeadergridColumnEmployee9.Text = "Grid Column Employee9";
            this.xrTableCellHeadergridColumnEmployee9.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee10
            // 
            this.xrTableCellHeadergridColumnEmployee10.Name = "xrTableCellHeadergridColumnEmployee10";
            this.xrTableCellHeadergridColumnEmployee10.Text = "Grid Column Employee10";
            this.xrTableCellHeadergridColumnEmployee10.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee11
            // 
            this.xrTableCellHeadergridColumnEmployee11.Name = "xrTableCellHeadergridColumnEmployee11";
            this.xrTableCellHeadergridColumnEmployee11.Text = "Grid Column Employee11";
            this.xrTableCellHeadergridColumnEmployee11.Weight = 1D;
            // 
            // xrTableCellHeadergridColumnEmployee12
            // 
            this.xrTableCellHeadergridColumnEmployee12.Name = "xrTableCellHeadergridColumnEmployee12";
            this.xrTableCellHeadergridColumnEmployee12.Text = "Grid Column Employee12";
            this.xrTableCellHeadergridColumnEmployee12.Weight = 1D;
            // 
            // xrTableCellHeadervacancies
            // 
            this.xrTableCellHeadervacancies.Name = "xrTableCellHeadervacancies";
            this.xrTableCellHeadervacancies.Text = "Vacancies";
            this.xrTableCellHeadervacancies.Weight = 1D;
            // 
            // xrTableCellHeaderenjoyed
            // 
            this.xrTableCellHeaderenjoyed.Name = "xrTableCellHeaderenjoyed";
            this.xrTableCellHeaderenjoyed.Text = "Enjoyed";
            this.xrTableCellHeaderenjoyed.Weight = 1D;
            // 
            // xrTableCellHeaderSaldo
            // 
            this.xrTableCellHeaderSaldo.Name = "xrTableCellHeaderSaldo";
            this.xrTableCellHeaderSaldo.Text = "Saldo";
            this.xrTableCellHeaderSaldo.Weight = 1D;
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
            this.xrTableCellgridColumnEmployee1,
            this.xrTableCellgridColumnEmployee2,
            this.xrTableCellgridColumnEmployee3,
            this.xrTableCellgridColumnEmployee4,
            this.xrTableCellgridColumnEmployee5,
            this.xrTableCellgridColumnEmployee6,
            this.xrTableCellgridColumnEmployee7,
            this.xrTableCellgridColumnEmployee8,
            this.xrTableCellgridColumnEmployee9,
            this.xrTableCellgridColumnEmployee10,
            this.xrTableCellgridColumnEmployee11,
            this.xrTableCellgridColumnEmployee12,
            this.xrTableCellvacancies,
            this.xrTableCellenjoyed,
            this.xrTableCellSaldo});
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
            // xrTableCellgridColumnEmployee1
            // 
            this.xrTableCellgridColumnEmployee1.Name = "xrTableCellgridColumnEmployee1";
            this.xrTableCellgridColumnEmployee1.Text = "[gridColumnEmployee1]";
            this.xrTableCellgridColumnEmployee1.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee2
            // 
            this.xrTableCellgridColumnEmployee2.Name = "xrTableCellgridColumnEmployee2";
            this.xrTableCellgridColumnEmployee2.Text = "[gridColumnEmployee2]";
            this.xrTableCellgridColumnEmployee2.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee3
            // 
            this.xrTableCellgridColumnEmployee3.Name = "xrTableCellgridColumnEmployee3";
            this.xrTableCellgridColumnEmployee3.Text = "[gridColumnEmployee3]";
            this.xrTableCellgridColumnEmployee3.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee4
            // 
            this.xrTableCellgridColumnEmployee4.Name = "xrTableCellgridColumnEmployee4";
            this.xrTableCellgridColumnEmployee4.Text = "[gridColumnEmployee4]";
            this.xrTableCellgridColumnEmployee4.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee5
            // 
            this.xrTableCellgridColumnEmployee5.Name = "xrTableCellgridColumnEmployee5";
            this.xrTableCellgridColumnEmployee5.Text = "[gridColumnEmployee5]";
            this.xrTableCellgridColumnEmployee5.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee6
            // 
            this.xrTableCellgridColumnEmployee6.Name = "xrTableCellgridColumnEmployee6";
            this.xrTableCellgridColumnEmployee6.Text = "[gridColumnEmployee6]";
            this.xrTableCellgridColumnEmployee6.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee7
            // 
            this.xrTableCellgridColumnEmployee7.Name = "xrTableCellgridColumnEmployee7";
            this.xrTableCellgridColumnEmployee7.Text = "[gridColumnEmployee7]";
            this.xrTableCellgridColumnEmployee7.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee8
            // 
            this.xrTableCellgridColumnEmployee8.Name = "xrTableCellgridColumnEmployee8";
            this.xrTableCellgridColumnEmployee8.Text = "[gridColumnEmployee8]";
            this.xrTableCellgridColumnEmployee8.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee9
            // 
            this.xrTableCellgridColumnEmployee9.Name = "xrTableCellgridColumnEmployee9";
            this.xrTableCellgridColumnEmployee9.Text = "[gridColumnEmployee9]";
            this.xrTableCellgridColumnEmployee9.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee10
            // 
            this.xrTableCellgridColumnEmployee10.Name = "xrTableCellgridColumnEmployee10";
            this.xrTableCellgridColumnEmployee10.Text = "[gridColumnEmployee10]";
            this.xrTableCellgridColumnEmployee10.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee11
            // 
            this.xrTableCellgridColumnEmployee11.Name = "xrTableCellgridColumnEmployee11";
            this.xrTableCellgridColumnEmployee11.Text = "[gridColumnEmployee11]";
            this.xrTableCellgridColumnEmployee11.Weight = 1D;
            // 
            // xrTableCellgridColumnEmployee12
            // 
            this.xrTableCellgridColumnEmployee12.Name = "xrTableCellgridColumnEmployee12";
            this.xrTableCellgridColumnEmployee12.Text = "[gridColumnEmployee12]";
            this.xrTableCellgridColumnEmployee12.Weight = 1D;
            // 
            // xrTableCellvacancies
            // 
            this.xrTableCellvacancies.Name = "xrTableCellvacancies";
            this.xrTableCellvacancies.Text = "[vacancies]";
            this.xrTableCellvacancies.Weight = 1D;
            // 
            // xrTableCellenjoyed
            // 
            this.xrTableCellenjoyed.Name = "xrTableCellenjoyed";
            this.xrTableCellenjoyed.Text = "[enjoyed]";
            this.xrTableCellenjoyed.Weight = 1D;
            // 
            // xrTableCellSaldo
            // 
            this.xrTableCellSaldo.Name = "xrTableCellSaldo";
            this.xrTableCellSaldo.Text = "[Saldo]";
            this.xrTableCellSaldo.Weight = 1D;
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
            // EmployeesVacacionsWithDepartmentXtraReport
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
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.EmployeesVacacionsWithDepartmentXtraReport_DataSourceRowChanged);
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
        private DevExpress.XtraReports.UI.XRLabel xrLabelDepName;
        private DevExpress.XtraReports.UI.XRTable xrTableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadernumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadername;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderdepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadergridColumnEmployee12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeadervacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderenjoyed;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHeaderSaldo;
        private DevExpress.XtraReports.UI.XRTable xrTableData;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowData;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellnumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellname;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCelldepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellgridColumnEmployee12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellvacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellenjoyed;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSaldo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUser;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
    }
}
