using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Drawing;

namespace time.track {
    partial class EmplOrdainedSheetCompletedXtraReport {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmplOrdainedSheetCompletedXtraReport));
            this.Detail = new DetailBand();
            this.xrTable15 = new XRTable();
            this.xrTableRow23 = new XRTableRow();
            this.xrTableCellEmp = new XRTableCell();
            this.xrTableCellName = new XRTableCell();
            this.xrTableCellValueBase = new XRTableCell();
            this.xrTableCellsubVacances = new XRTableCell();
            this.xrTableCell14 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableCellCPrevid = new XRTableCell();
            this.xrTableCellIRS = new XRTableCell();
            this.xrTableCellLiquid = new XRTableCell();
            this.xrLabel6 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabelStartDate = new XRLabel();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell20 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableCell19 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell11 = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrPictureBox3 = new XRPictureBox();
            this.xrLabelEndDate = new XRLabel();
            this.xrLabelReportTitle = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.TextCompanyNIF = new XRLabel();
            this.TextCompanyName = new XRLabel();
            this.BottomMargin = new BottomMarginBand();
            this.xrControlStyle1 = new XRControlStyle();
            this.PageFooter = new PageFooterBand();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel_DateHour = new XRLabel();
            this.xrLine3 = new XRLine();
            this.xrLine2 = new XRLine();
            this.xrLabel2 = new XRLabel();
            this.xrPageInfo = new XRPageInfo();
            this.xrLabelUsername = new XRLabel();
            this.GroupHeader2 = new GroupHeaderBand();
            this.xrTableCellTotalLiquid = new XRTableCell();
            this.xrTableCellTotalIRS = new XRTableCell();
            this.xrTableCellTotalCPrevid = new XRTableCell();
            this.xrTableCellTotalSubVacances = new XRTableCell();
            this.xrTableCellTotalValueBase = new XRTableCell();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCellTotalFood = new XRTableCell();
            this.xrTableCellTotalSubTransp = new XRTableCell();
            this.xrTableCellTotalLoan = new XRTableCell();
            this.xrTableCellTotalHoursExtra = new XRTableCell();
            this.xrTable3 = new XRTable();
            this.GroupFooter2 = new GroupFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable15});
            this.Detail.HeightF = 27.88844F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable15
            // 
            this.xrTable15.BorderColor = Color.FromArgb(61, 61, 61);
            this.xrTable15.Borders = BorderSide.None;
            this.xrTable15.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTable15.LocationFloat = new PointFloat(0F, 0F);
            this.xrTable15.Name = "xrTable15";
            this.xrTable15.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable15.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow23});
            this.xrTable15.SizeF = new SizeF(1136F, 27.88844F);
            this.xrTable15.StylePriority.UseBorderColor = false;
            this.xrTable15.StylePriority.UseBorders = false;
            this.xrTable15.StylePriority.UseFont = false;
            this.xrTable15.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellEmp,
            this.xrTableCellName,
            this.xrTableCellValueBase,
            this.xrTableCellsubVacances,
            this.xrTableCell14,
            this.xrTableCell13,
            this.xrTableCell12,
            this.xrTableCell10,
            this.xrTableCellCPrevid,
            this.xrTableCellIRS,
            this.xrTableCellLiquid});
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Weight = 1.0328737518491127D;
            // 
            // xrTableCellEmp
            // 
            this.xrTableCellEmp.BorderColor = Color.Black;
            this.xrTableCellEmp.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellEmp.ForeColor = Color.Black;
            this.xrTableCellEmp.Name = "xrTableCellEmp";
            this.xrTableCellEmp.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellEmp.StylePriority.UseBorderColor = false;
            this.xrTableCellEmp.StylePriority.UseBorders = false;
            this.xrTableCellEmp.StylePriority.UseFont = false;
            this.xrTableCellEmp.StylePriority.UseForeColor = false;
            this.xrTableCellEmp.StylePriority.UsePadding = false;
            this.xrTableCellEmp.StylePriority.UseTextAlignment = false;
            this.xrTableCellEmp.Text = "[emp]";
            this.xrTableCellEmp.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCellEmp.Weight = 0.0679826639302881D;
            // 
            // xrTableCellName
            // 
            this.xrTableCellName.BorderColor = Color.Black;
            this.xrTableCellName.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellName.ForeColor = Color.Black;
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBorderColor = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UseForeColor = false;
            this.xrTableCellName.StylePriority.UsePadding = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.2104601389674739D;
            // 
            // xrTableCellValueBase
            // 
            this.xrTableCellValueBase.BorderColor = Color.Black;
            this.xrTableCellValueBase.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellValueBase.ForeColor = Color.Black;
            this.xrTableCellValueBase.Name = "xrTableCellValueBase";
            this.xrTableCellValueBase.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellValueBase.StylePriority.UseBorderColor = false;
            this.xrTableCellValueBase.StylePriority.UseFont = false;
            this.xrTableCellValueBase.StylePriority.UseForeColor = false;
            this.xrTableCellValueBase.StylePriority.UsePadding = false;
            this.xrTableCellValueBase.StylePriority.UseTextAlignment = false;
            this.xrTableCellValueBase.Text = "[valueBase]";
            this.xrTableCellValueBase.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellValueBase.Weight = 0.10299567361005485D;
            // 
            // xrTableCellsubVacances
            // 
            this.xrTableCellsubVacances.BorderColor = Color.Black;
            this.xrTableCellsubVacances.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellsubVacances.ForeColor = Color.Black;
            this.xrTableCellsubVacances.Name = "xrTableCellsubVacances";
            this.xrTableCellsubVacances.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellsubVacances.StylePriority.UseBorderColor = false;
            this.xrTableCellsubVacances.StylePriority.UseFont = false;
            this.xrTableCellsubVacances.StylePriority.UseForeColor = false;
            this.xrTableCellsubVacances.StylePriority.UsePadding = false;
            this.xrTableCellsubVacances.StylePriority.UseTextAlignment = false;
            this.xrTableCellsubVacances.Text = "[subVacances]";
            this.xrTableCellsubVacances.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellsubVacances.Weight = 0.10299565599085664D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.BorderColor = Color.Black;
            this.xrTableCell14.Font = new Font("Arial", 8.25F);
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell14.StylePriority.UseBorderColor = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.StylePriority.UsePadding = false;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "[food]";
            this.xrTableCell14.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell14.Weight = 0.10299561802800138D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.BorderColor = Color.Black;
            this.xrTableCell13.Font = new Font("Arial", 8.25F);
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell13.StylePriority.UseBorderColor = false;
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.StylePriority.UsePadding = false;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "[subTransp]";
            this.xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell13.Weight = 0.1029956560628381D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.BorderColor = Color.Black;
            this.xrTableCell12.Font = new Font("Arial", 8.25F);
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell12.StylePriority.UseBorderColor = false;
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UsePadding = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "[loan]";
            this.xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell12.Weight = 0.10299565620680096D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.BorderColor = Color.Black;
            this.xrTableCell10.Font = new Font("Arial", 8.25F);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell10.StylePriority.UseBorderColor = false;
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.StylePriority.UsePadding = false;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "[hoursExtra]";
            this.xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell10.Weight = 0.1029956564947267D;
            // 
            // xrTableCellCPrevid
            // 
            this.xrTableCellCPrevid.BorderColor = Color.Black;
            this.xrTableCellCPrevid.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellCPrevid.ForeColor = Color.Black;
            this.xrTableCellCPrevid.Name = "xrTableCellCPrevid";
            this.xrTableCellCPrevid.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellCPrevid.StylePriority.UseBorderColor = false;
            this.xrTableCellCPrevid.StylePriority.UseFont = false;
            this.xrTableCellCPrevid.StylePriority.UseForeColor = false;
            this.xrTableCellCPrevid.StylePriority.UsePadding = false;
            this.xrTableCellCPrevid.StylePriority.UseTextAlignment = false;
            this.xrTableCellCPrevid.Text = "[cprevid]";
            this.xrTableCellCPrevid.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellCPrevid.Weight = 0.10299558044472479D;
            // 
            // xrTableCellIRS
            // 
            this.xrTableCellIRS.BorderColor = Color.Black;
            this.xrTableCellIRS.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellIRS.ForeColor = Color.Black;
            this.xrTableCellIRS.Name = "xrTableCellIRS";
            this.xrTableCellIRS.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellIRS.StylePriority.UseBorderColor = false;
            this.xrTableCellIRS.StylePriority.UseFont = false;
            this.xrTableCellIRS.StylePriority.UseForeColor = false;
            this.xrTableCellIRS.StylePriority.UsePadding = false;
            this.xrTableCellIRS.StylePriority.UseTextAlignment = false;
            this.xrTableCellIRS.Text = "[irs]";
            this.xrTableCellIRS.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellIRS.Weight = 0.10299565258967192D;
            // 
            // xrTableCellLiquid
            // 
            this.xrTableCellLiquid.BorderColor = Color.Black;
            this.xrTableCellLiquid.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCellLiquid.ForeColor = Color.Black;
            this.xrTableCellLiquid.Name = "xrTableCellLiquid";
            this.xrTableCellLiquid.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellLiquid.StylePriority.UseBorderColor = false;
            this.xrTableCellLiquid.StylePriority.UseFont = false;
            this.xrTableCellLiquid.StylePriority.UseForeColor = false;
            this.xrTableCellLiquid.StylePriority.UsePadding = false;
            this.xrTableCellLiquid.StylePriority.UseTextAlignment = false;
            this.xrTableCellLiquid.Text = "[totalLiquid]";
            this.xrTableCellLiquid.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellLiquid.Weight = 0.10299576462316319D;
            // 
            // xrLabel6
            // 
            this.xrLabel6.BorderColor = Color.Black;
            this.xrLabel6.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.xrLabel6.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel6.LocationFloat = new PointFloat(518.2083F, 80.91663F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new SizeF(40.29172F, 25F);
            this.xrLabel6.StylePriority.UseBorderColor = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseForeColor = false;
            this.xrLabel6.Text = "Até:";
            this.xrLabel6.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.BorderColor = Color.Black;
            this.xrLabel3.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.xrLabel3.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel3.LocationFloat = new PointFloat(232.7916F, 80.91663F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(153.5134F, 25F);
            this.xrLabel3.StylePriority.UseBorderColor = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseForeColor = false;
            this.xrLabel3.Text = "Data de vencimento:";
            this.xrLabel3.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabelStartDate
            // 
            this.xrLabelStartDate.Font = new Font("Arial", 9F);
            this.xrLabelStartDate.LocationFloat = new PointFloat(386.3049F, 80.91663F);
            this.xrLabelStartDate.Name = "xrLabelStartDate";
            this.xrLabelStartDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelStartDate.SizeF = new SizeF(131.9034F, 25F);
            this.xrLabelStartDate.StylePriority.UseFont = false;
            this.xrLabelStartDate.Text = "startDate";
            this.xrLabelStartDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = Color.WhiteSmoke;
            this.xrTable1.BorderColor = Color.FromArgb(64, 64, 64);
            this.xrTable1.Borders = BorderSide.None;
            this.xrTable1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrTable1.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrTable1.LocationFloat = new PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new SizeF(1136F, 33F);
            this.xrTable1.StylePriority.UseBackColor = false;
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseForeColor = false;
            this.xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell4,
            this.xrTableCell1,
            this.xrTableCell20,
            this.xrTableCell8,
            this.xrTableCell3,
            this.xrTableCell6,
            this.xrTableCell9,
            this.xrTableCell7,
            this.xrTableCell19,
            this.xrTableCell2,
            this.xrTableCell11});
            this.xrTableRow1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow1.StylePriority.UseFont = false;
            this.xrTableRow1.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BorderColor = Color.Black;
            this.xrTableCell4.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell4.StylePriority.UseBorderColor = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "Emp.";
            this.xrTableCell4.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCell4.Weight = 0.050373490940057886D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.BorderColor = Color.Black;
            this.xrTableCell1.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "Nome";
            this.xrTableCell1.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCell1.Weight = 0.1738970737221846D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.BorderColor = Color.Black;
            this.xrTableCell20.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell20.StylePriority.UseBorderColor = false;
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            this.xrTableCell20.Text = "Vencimento";
            this.xrTableCell20.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell20.Weight = 0.08295741780844915D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.BorderColor = Color.Black;
            this.xrTableCell8.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell8.StylePriority.UseBorderColor = false;
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "Sub Fer/Nat";
            this.xrTableCell8.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell8.Weight = 0.0829574183628843D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.BorderColor = Color.Black;
            this.xrTableCell3.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "Sub Alimentação";
            this.xrTableCell3.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell3.Weight = 0.08295742177624967D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.BorderColor = Color.Black;
            this.xrTableCell6.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseBorderColor = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "Sub Transporte";
            this.xrTableCell6.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell6.Weight = 0.08295742338021583D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.BorderColor = Color.Black;
            this.xrTableCell9.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseBorderColor = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "Desconto empréstimo";
            this.xrTableCell9.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell9.Weight = 0.08295741996293181D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.BorderColor = Color.Black;
            this.xrTableCell7.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseBorderColor = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "Horas Extras";
            this.xrTableCell7.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell7.Weight = 0.08295741996293181D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.BorderColor = Color.Black;
            this.xrTableCell19.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell19.StylePriority.UseBorderColor = false;
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "Seg. Social";
            this.xrTableCell19.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell19.Weight = 0.08295742182676316D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BorderColor = Color.Black;
            this.xrTableCell2.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "IRT";
            this.xrTableCell2.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell2.Weight = 0.08295741836433121D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.BorderColor = Color.Black;
            this.xrTableCell11.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell11.StylePriority.UseBorderColor = false;
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.Text = "Líquido";
            this.xrTableCell11.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCell11.Weight = 0.0829574668561354D;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.xrPictureBox3,
            this.xrLabelEndDate,
            this.xrLabelReportTitle,
            this.xrLabel12,
            this.TextCompanyNIF,
            this.TextCompanyName,
            this.xrLabel3,
            this.xrLabelStartDate,
            this.xrLabel6});
            this.ReportHeader.HeightF = 119.4583F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new PointFloat(1094F, 0F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new SizeF(32F, 32F);
            this.xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrLabelEndDate
            // 
            this.xrLabelEndDate.Font = new Font("Arial", 9F);
            this.xrLabelEndDate.LocationFloat = new PointFloat(558.5F, 80.91663F);
            this.xrLabelEndDate.Name = "xrLabelEndDate";
            this.xrLabelEndDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEndDate.SizeF = new SizeF(131.9034F, 25F);
            this.xrLabelEndDate.StylePriority.UseFont = false;
            this.xrLabelEndDate.Text = "endDate";
            this.xrLabelEndDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelReportTitle.LocationFloat = new PointFloat(672.4069F, 0F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Folha de Ordenados";
            this.xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabel12
            // 
            this.xrLabel12.BackColor = Color.WhiteSmoke;
            this.xrLabel12.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.xrLabel12.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel12.LocationFloat = new PointFloat(0F, 34.37498F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new PaddingInfo(0, 0, 5, 0, 100F);
            this.xrLabel12.SizeF = new SizeF(110.4167F, 21.87498F);
            this.xrLabel12.StylePriority.UseBackColor = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UseForeColor = false;
            this.xrLabel12.StylePriority.UsePadding = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = "Nº Contribuinte:";
            this.xrLabel12.TextAlignment = TextAlignment.TopLeft;
            // 
            // TextCompanyNIF
            // 
            this.TextCompanyNIF.BackColor = Color.WhiteSmoke;
            this.TextCompanyNIF.Font = new Font("Arial", 10F);
            this.TextCompanyNIF.LocationFloat = new PointFloat(110.4167F, 34.37498F);
            this.TextCompanyNIF.Name = "TextCompanyNIF";
            this.TextCompanyNIF.Padding = new PaddingInfo(0, 0, 5, 0, 100F);
            this.TextCompanyNIF.SizeF = new SizeF(261.6952F, 21.87498F);
            this.TextCompanyNIF.StylePriority.UseBackColor = false;
            this.TextCompanyNIF.StylePriority.UseFont = false;
            this.TextCompanyNIF.StylePriority.UsePadding = false;
            this.TextCompanyNIF.StylePriority.UseTextAlignment = false;
            this.TextCompanyNIF.Text = "NIF";
            this.TextCompanyNIF.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // TextCompanyName
            // 
            this.TextCompanyName.BackColor = Color.WhiteSmoke;
            this.TextCompanyName.Font = new Font("Arial", 14.25F, FontStyle.Bold);
            this.TextCompanyName.ForeColor = Color.FromArgb(64, 64, 64);
            this.TextCompanyName.LocationFloat = new PointFloat(0F, 0F);
            this.TextCompanyName.Name = "TextCompanyName";
            this.TextCompanyName.Padding = new PaddingInfo(0, 0, 5, 0, 100F);
            this.TextCompanyName.SizeF = new SizeF(372.1119F, 34.37498F);
            this.TextCompanyName.StylePriority.UseBackColor = false;
            this.TextCompanyName.StylePriority.UseFont = false;
            this.TextCompanyName.StylePriority.UseForeColor = false;
            this.TextCompanyName.StylePriority.UsePadding = false;
            this.TextCompanyName.StylePriority.UseTextAlignment = false;
            this.TextCompanyName.Text = "[Company_Name]";
            this.TextCompanyName.TextAlignment = TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 13F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = Color.Gainsboro;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrPageInfo1,
            this.xrLabel_DateHour,
            this.xrLine3,
            this.xrLine2,
            this.xrLabel2,
            this.xrPageInfo,
            this.xrLabelUsername});
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new SizeF(275.3106F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new PointFloat(0F, 7.999992F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new SizeF(88.54187F, 23F);
            this.xrLabel_DateHour.StylePriority.UseFont = false;
            this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            this.xrLabel_DateHour.Text = "Data / Hora:";
            this.xrLabel_DateHour.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = Color.Black;
            this.xrLine3.ForeColor = Color.FromArgb(231, 60, 49);
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new SizeF(1136F, 8F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = LineDirection.BackSlant;
            this.xrLine2.LocationFloat = new PointFloat(579.7497F, 7.999992F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new SizeF(33.33331F, 23F);
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel2.LocationFloat = new PointFloat(613.083F, 7.999992F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new SizeF(88.54187F, 23F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Utilizador:";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new PointFloat(1013.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new SizeF(122.9168F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new PointFloat(701.6249F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new XRControl[] {
            this.xrTable1});
            this.GroupHeader2.HeightF = 33F;
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.RepeatEveryPage = true;
            // 
            // xrTableCellTotalLiquid
            // 
            this.xrTableCellTotalLiquid.Borders = BorderSide.None;
            this.xrTableCellTotalLiquid.Font = new Font("Arial", 8F);
            this.xrTableCellTotalLiquid.Name = "xrTableCellTotalLiquid";
            this.xrTableCellTotalLiquid.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalLiquid.StylePriority.UseBorders = false;
            this.xrTableCellTotalLiquid.StylePriority.UseFont = false;
            this.xrTableCellTotalLiquid.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalLiquid.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalLiquid.Weight = 0.07683319306279848D;
            // 
            // xrTableCellTotalIRS
            // 
            this.xrTableCellTotalIRS.Borders = BorderSide.None;
            this.xrTableCellTotalIRS.Font = new Font("Arial", 8F);
            this.xrTableCellTotalIRS.Name = "xrTableCellTotalIRS";
            this.xrTableCellTotalIRS.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalIRS.StylePriority.UseBorders = false;
            this.xrTableCellTotalIRS.StylePriority.UseFont = false;
            this.xrTableCellTotalIRS.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalIRS.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalIRS.Weight = 0.0768328334912668D;
            // 
            // xrTableCellTotalCPrevid
            // 
            this.xrTableCellTotalCPrevid.Borders = BorderSide.None;
            this.xrTableCellTotalCPrevid.Font = new Font("Arial", 8F);
            this.xrTableCellTotalCPrevid.Name = "xrTableCellTotalCPrevid";
            this.xrTableCellTotalCPrevid.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalCPrevid.StylePriority.UseBorders = false;
            this.xrTableCellTotalCPrevid.StylePriority.UseFont = false;
            this.xrTableCellTotalCPrevid.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalCPrevid.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalCPrevid.Weight = 0.0768330265101794D;
            // 
            // xrTableCellTotalSubVacances
            // 
            this.xrTableCellTotalSubVacances.Borders = BorderSide.None;
            this.xrTableCellTotalSubVacances.Font = new Font("Arial", 8F);
            this.xrTableCellTotalSubVacances.Name = "xrTableCellTotalSubVacances";
            this.xrTableCellTotalSubVacances.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalSubVacances.StylePriority.UseBorders = false;
            this.xrTableCellTotalSubVacances.StylePriority.UseFont = false;
            this.xrTableCellTotalSubVacances.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalSubVacances.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalSubVacances.Weight = 0.07683299974593215D;
            // 
            // xrTableCellTotalValueBase
            // 
            this.xrTableCellTotalValueBase.Borders = BorderSide.None;
            this.xrTableCellTotalValueBase.Font = new Font("Arial", 8F);
            this.xrTableCellTotalValueBase.Name = "xrTableCellTotalValueBase";
            this.xrTableCellTotalValueBase.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalValueBase.StylePriority.UseBorders = false;
            this.xrTableCellTotalValueBase.StylePriority.UseFont = false;
            this.xrTableCellTotalValueBase.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalValueBase.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalValueBase.Weight = 0.07683302392783867D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.BackColor = Color.WhiteSmoke;
            this.xrTableCell5.BorderColor = Color.Black;
            this.xrTableCell5.Borders = BorderSide.None;
            this.xrTableCell5.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell5.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell5.StylePriority.UseBackColor = false;
            this.xrTableCell5.StylePriority.UseBorderColor = false;
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseForeColor = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "Total:";
            this.xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.10629491319495764D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCellTotalValueBase,
            this.xrTableCellTotalSubVacances,
            this.xrTableCellTotalFood,
            this.xrTableCellTotalSubTransp,
            this.xrTableCellTotalLoan,
            this.xrTableCellTotalHoursExtra,
            this.xrTableCellTotalCPrevid,
            this.xrTableCellTotalIRS,
            this.xrTableCellTotalLiquid});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow3.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCellTotalFood
            // 
            this.xrTableCellTotalFood.Font = new Font("Arial", 8F);
            this.xrTableCellTotalFood.Name = "xrTableCellTotalFood";
            this.xrTableCellTotalFood.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalFood.StylePriority.UseFont = false;
            this.xrTableCellTotalFood.StylePriority.UsePadding = false;
            this.xrTableCellTotalFood.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalFood.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalFood.Weight = 0.0768329281947916D;
            // 
            // xrTableCellTotalSubTransp
            // 
            this.xrTableCellTotalSubTransp.Font = new Font("Arial", 8F);
            this.xrTableCellTotalSubTransp.Name = "xrTableCellTotalSubTransp";
            this.xrTableCellTotalSubTransp.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalSubTransp.StylePriority.UseFont = false;
            this.xrTableCellTotalSubTransp.StylePriority.UsePadding = false;
            this.xrTableCellTotalSubTransp.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalSubTransp.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalSubTransp.Weight = 0.07683302486270423D;
            // 
            // xrTableCellTotalLoan
            // 
            this.xrTableCellTotalLoan.Font = new Font("Arial", 8F);
            this.xrTableCellTotalLoan.Name = "xrTableCellTotalLoan";
            this.xrTableCellTotalLoan.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalLoan.StylePriority.UseFont = false;
            this.xrTableCellTotalLoan.StylePriority.UsePadding = false;
            this.xrTableCellTotalLoan.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalLoan.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalLoan.Weight = 0.07683302464512674D;
            // 
            // xrTableCellTotalHoursExtra
            // 
            this.xrTableCellTotalHoursExtra.Font = new Font("Arial", 8F);
            this.xrTableCellTotalHoursExtra.Name = "xrTableCellTotalHoursExtra";
            this.xrTableCellTotalHoursExtra.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalHoursExtra.StylePriority.UseFont = false;
            this.xrTableCellTotalHoursExtra.StylePriority.UsePadding = false;
            this.xrTableCellTotalHoursExtra.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalHoursExtra.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalHoursExtra.Weight = 0.07683297655771655D;
            // 
            // xrTable3
            // 
            this.xrTable3.BackColor = Color.WhiteSmoke;
            this.xrTable3.Borders = BorderSide.None;
            this.xrTable3.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xrTable3.LocationFloat = new PointFloat(128.1251F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.OddStyleName = "xrControlStyle1";
            this.xrTable3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable3.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new SizeF(1007.875F, 27F);
            this.xrTable3.StylePriority.UseBackColor = false;
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Controls.AddRange(new XRControl[] {
            this.xrTable3});
            this.GroupFooter2.HeightF = 27F;
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter2.RepeatEveryPage = true;
            // 
            // EmplOrdainedSheetCompletedXtraReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.ReportHeader,
            this.BottomMargin,
            this.PageFooter,
            this.GroupHeader2,
            this.GroupFooter2});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(17, 16, 11, 13);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
            this.DataSourceRowChanged += new DataSourceRowEventHandler(this.EmplDayResumeMovsXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private BottomMarginBand BottomMargin;
        private XRLabel xrLabel6;
        private XRLabel xrLabel3;
        private XRLabel xrLabelStartDate;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRControlStyle xrControlStyle1;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell11;
        private PageFooterBand PageFooter;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRPageInfo xrPageInfo;
        public XRLabel xrLabel12;
        public XRLabel TextCompanyNIF;
        public XRLabel TextCompanyName;
        private XRLabel xrLabelEndDate;
        public XRLabel xrLabelReportTitle;
        private GroupHeaderBand GroupHeader2;
        private XRTableCell xrTableCellTotalLiquid;
        private XRTableCell xrTableCellTotalIRS;
        private XRTableCell xrTableCellTotalCPrevid;
        private XRTableCell xrTableCellTotalSubVacances;
        private XRTableCell xrTableCellTotalValueBase;
        private XRTableCell xrTableCell5;
        private XRTableRow xrTableRow3;
        private XRTable xrTable3;
        private GroupFooterBand GroupFooter2;
        private XRLine xrLine2;
        private XRLabel xrLabel2;
        private XRLabel xrLabelUsername;
        private XRTable xrTable15;
        private XRTableRow xrTableRow23;
        private XRTableCell xrTableCellEmp;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellValueBase;
        private XRTableCell xrTableCellsubVacances;
        private XRTableCell xrTableCellCPrevid;
        private XRTableCell xrTableCellIRS;
        private XRTableCell xrTableCellLiquid;
        private XRPictureBox xrPictureBox3;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCellTotalFood;
        private XRTableCell xrTableCellTotalSubTransp;
        private XRTableCell xrTableCellTotalLoan;
        private XRTableCell xrTableCellTotalHoursExtra;
    }
}
