namespace time.track
{
    partial class EmployeesWeekSchedulesXtraReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesWeekSchedulesXtraReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueSeg = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueTer = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueQua = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueQui = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueSex = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueSab = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayValueDom = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMinWeekWork = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellEffectiveWork = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDifference = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrRichTextCustomText = new DevExpress.XtraReports.UI.XRRichText();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWeekInterval = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDaySeg = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayTer = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayQua = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayQui = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDaySex = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDaySab = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayDom = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMinWeekWorkTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellEffectiveWorkTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDifferenceTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextCustomText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.HeightF = 25F;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = System.Drawing.Color.Empty;
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.OddStyleName = "xrControlStyle1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1138F, 25F);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCellName,
            this.xrTableCellDayValueSeg,
            this.xrTableCellDayValueTer,
            this.xrTableCellDayValueQua,
            this.xrTableCellDayValueQui,
            this.xrTableCellDayValueSex,
            this.xrTableCellDayValueSab,
            this.xrTableCellDayValueDom,
            this.xrTableCellMinWeekWork,
            this.xrTableCellEffectiveWork,
            this.xrTableCellDifference});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            this.xrTableCellNumber.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellNumber.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.OddStyleName = "xrControlStyle1";
            this.xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseBorders = false;
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.StylePriority.UsePadding = false;
            this.xrTableCellNumber.StylePriority.UseTextAlignment = false;
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.05054151624548736D;
            // 
            // xrTableCellName
            // 
            this.xrTableCellName.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellName.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellName.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.OddStyleName = "xrControlStyle1";
            this.xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBorders = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UsePadding = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.15342960288808663D;
            // 
            // xrTableCellDayValueSeg
            // 
            this.xrTableCellDayValueSeg.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellDayValueSeg.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueSeg.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueSeg.Name = "xrTableCellDayValueSeg";
            this.xrTableCellDayValueSeg.OddStyleName = "xrControlStyle1";
            this.xrTableCellDayValueSeg.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueSeg.StylePriority.UseBorders = false;
            this.xrTableCellDayValueSeg.StylePriority.UseFont = false;
            this.xrTableCellDayValueSeg.StylePriority.UsePadding = false;
            this.xrTableCellDayValueSeg.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueSeg.Text = "[gridColumnEmployeeWeekSeg]";
            this.xrTableCellDayValueSeg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueSeg.Weight = 0.07220216606498199D;
            // 
            // xrTableCellDayValueTer
            // 
            this.xrTableCellDayValueTer.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellDayValueTer.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueTer.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueTer.Name = "xrTableCellDayValueTer";
            this.xrTableCellDayValueTer.OddStyleName = "xrControlStyle1";
            this.xrTableCellDayValueTer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueTer.StylePriority.UseBorders = false;
            this.xrTableCellDayValueTer.StylePriority.UseFont = false;
            this.xrTableCellDayValueTer.StylePriority.UsePadding = false;
            this.xrTableCellDayValueTer.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueTer.Text = "[gridColumnEmployeeWeekTer]";
            this.xrTableCellDayValueTer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueTer.Weight = 0.07220213852204138D;
            // 
            // xrTableCellDayValueQua
            // 
            this.xrTableCellDayValueQua.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellDayValueQua.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueQua.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueQua.Name = "xrTableCellDayValueQua";
            this.xrTableCellDayValueQua.OddStyleName = "xrControlStyle1";
            this.xrTableCellDayValueQua.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueQua.StylePriority.UseBorders = false;
            this.xrTableCellDayValueQua.StylePriority.UseFont = false;
            this.xrTableCellDayValueQua.StylePriority.UsePadding = false;
            this.xrTableCellDayValueQua.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueQua.Text = "[gridColumnEmployeeWeekQua]";
            this.xrTableCellDayValueQua.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueQua.Weight = 0.07220216606498192D;
            // 
            // xrTableCellDayValueQui
            // 
            this.xrTableCellDayValueQui.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellDayValueQui.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueQui.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueQui.Name = "xrTableCellDayValueQui";
            this.xrTableCellDayValueQui.OddStyleName = "xrControlStyle1";
            this.xrTableCellDayValueQui.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueQui.StylePriority.UseBorders = false;
            this.xrTableCellDayValueQui.StylePriority.UseFont = false;
            this.xrTableCellDayValueQui.StylePriority.UsePadding = false;
            this.xrTableCellDayValueQui.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueQui.Text = "[gridColumnEmployeeWeekQui]";
            this.xrTableCellDayValueQui.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueQui.Weight = 0.072202221150863D;
            // 
            // xrTableCellDayValueSex
            // 
            this.xrTableCellDayValueSex.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellDayValueSex.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueSex.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueSex.Name = "xrTableCellDayValueSex";
            this.xrTableCellDayValueSex.OddStyleName = "xrControlStyle1";
            this.xrTableCellDayValueSex.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueSex.StylePriority.UseBorders = false;
            this.xrTableCellDayValueSex.StylePriority.UseFont = false;
            this.xrTableCellDayValueSex.StylePriority.UsePadding = false;
            this.xrTableCellDayValueSex.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueSex.Text = "[gridColumnEmployeeWeekSex]";
            this.xrTableCellDayValueSex.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueSex.Weight = 0.07220216606498198D;
            // 
            // xrTableCellDayValueSab
            // 
            this.xrTableCellDayValueSab.BackColor = System.Drawing.Color.Empty;
            this.xrTableCellDayValueSab.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueSab.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueSab.Name = "xrTableCellDayValueSab";
            this.xrTableCellDayValueSab.OddStyleName = "xrControlStyle1";
            this.xrTableCellDayValueSab.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueSab.StylePriority.UseBorders = false;
            this.xrTableCellDayValueSab.StylePriority.UseFont = false;
            this.xrTableCellDayValueSab.StylePriority.UsePadding = false;
            this.xrTableCellDayValueSab.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueSab.Text = "[gridColumnEmployeeWeekSab]";
            this.xrTableCellDayValueSab.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueSab.Weight = 0.07220222115086306D;
            // 
            // xrTableCellDayValueDom
            // 
            this.xrTableCellDayValueDom.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayValueDom.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayValueDom.Name = "xrTableCellDayValueDom";
            this.xrTableCellDayValueDom.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.xrTableCellDayValueDom.StylePriority.UseBorders = false;
            this.xrTableCellDayValueDom.StylePriority.UseFont = false;
            this.xrTableCellDayValueDom.StylePriority.UsePadding = false;
            this.xrTableCellDayValueDom.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayValueDom.Text = "[gridColumnEmployeeWeekDom]";
            this.xrTableCellDayValueDom.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayValueDom.Weight = 0.07220211097910081D;
            // 
            // xrTableCellMinWeekWork
            // 
            this.xrTableCellMinWeekWork.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellMinWeekWork.Name = "xrTableCellMinWeekWork";
            this.xrTableCellMinWeekWork.StylePriority.UseBorders = false;
            this.xrTableCellMinWeekWork.StylePriority.UseTextAlignment = false;
            this.xrTableCellMinWeekWork.Text = "[observations]";
            this.xrTableCellMinWeekWork.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellMinWeekWork.Weight = 0.1128159395624154D;
            // 
            // xrTableCellEffectiveWork
            // 
            this.xrTableCellEffectiveWork.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellEffectiveWork.Name = "xrTableCellEffectiveWork";
            this.xrTableCellEffectiveWork.StylePriority.UseBorders = false;
            this.xrTableCellEffectiveWork.StylePriority.UseTextAlignment = false;
            this.xrTableCellEffectiveWork.Text = "[weekWork]";
            this.xrTableCellEffectiveWork.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellEffectiveWork.Weight = 0.11101083032490972D;
            // 
            // xrTableCellDifference
            // 
            this.xrTableCellDifference.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDifference.Name = "xrTableCellDifference";
            this.xrTableCellDifference.StylePriority.UseBorders = false;
            this.xrTableCellDifference.StylePriority.UseTextAlignment = false;
            this.xrTableCellDifference.Text = "[difference]";
            this.xrTableCellDifference.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDifference.Weight = 0.06678692098128666D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrRichTextCustomText,
            this.xrPictureBox3,
            this.xrLabel_report,
            this.xrLabelReportTitle,
            this.xrLabelWeekInterval,
            this.xrPictureBox1});
            this.PageHeader.HeightF = 125.7292F;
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
            this.xrRichTextCustomText.SizeF = new System.Drawing.SizeF(1138F, 23F);
            this.xrRichTextCustomText.StylePriority.UseFont = false;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1080.083F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(661.1666F, 10.00001F);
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
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(661.1666F, 37.08334F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Escala semanal";
            this.xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelWeekInterval
            // 
            this.xrLabelWeekInterval.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabelWeekInterval.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelWeekInterval.LocationFloat = new DevExpress.Utils.PointFloat(0F, 105F);
            this.xrLabelWeekInterval.Name = "xrLabelWeekInterval";
            this.xrLabelWeekInterval.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWeekInterval.SizeF = new System.Drawing.SizeF(1138F, 17F);
            this.xrLabelWeekInterval.StylePriority.UseBackColor = false;
            this.xrLabelWeekInterval.StylePriority.UseFont = false;
            this.xrLabelWeekInterval.StylePriority.UseTextAlignment = false;
            this.xrLabelWeekInterval.Text = "xrLabelWeekInterval";
            this.xrLabelWeekInterval.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrTableFixed
            // 
            this.xrTableFixed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableFixed.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableFixed.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableFixed.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTableFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTableFixed.Name = "xrTableFixed";
            this.xrTableFixed.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableFixed.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow7});
            this.xrTableFixed.SizeF = new System.Drawing.SizeF(1138F, 25F);
            this.xrTableFixed.StylePriority.UseBackColor = false;
            this.xrTableFixed.StylePriority.UseBorderColor = false;
            this.xrTableFixed.StylePriority.UseFont = false;
            this.xrTableFixed.StylePriority.UseForeColor = false;
            this.xrTableFixed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell74,
            this.xrTableCell75,
            this.xrTableCellDaySeg,
            this.xrTableCellDayTer,
            this.xrTableCellDayQua,
            this.xrTableCellDayQui,
            this.xrTableCellDaySex,
            this.xrTableCellDaySab,
            this.xrTableCellDayDom,
            this.xrTableCellMinWeekWorkTitle,
            this.xrTableCellEffectiveWorkTitle,
            this.xrTableCellDifferenceTitle});
            this.xrTableRow7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow7.StylePriority.UseFont = false;
            this.xrTableRow7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow7.Weight = 1D;
            // 
            // xrTableCell74
            // 
            this.xrTableCell74.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell74.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell74.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell74.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell74.StylePriority.UseBackColor = false;
            this.xrTableCell74.StylePriority.UseBorderColor = false;
            this.xrTableCell74.StylePriority.UseBorders = false;
            this.xrTableCell74.StylePriority.UseFont = false;
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell74.Weight = 0.05054151624548736D;
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell75.BorderColor = System.Drawing.Color.Black;
            this.xrTableCell75.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell75.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell75.StylePriority.UseBackColor = false;
            this.xrTableCell75.StylePriority.UseBorderColor = false;
            this.xrTableCell75.StylePriority.UseBorders = false;
            this.xrTableCell75.StylePriority.UseFont = false;
            this.xrTableCell75.Text = "Nome";
            this.xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell75.Weight = 0.15342960288808663D;
            // 
            // xrTableCellDaySeg
            // 
            this.xrTableCellDaySeg.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDaySeg.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDaySeg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDaySeg.Name = "xrTableCellDaySeg";
            this.xrTableCellDaySeg.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDaySeg.StylePriority.UseBorderColor = false;
            this.xrTableCellDaySeg.StylePriority.UseBorders = false;
            this.xrTableCellDaySeg.StylePriority.UseFont = false;
            this.xrTableCellDaySeg.Text = "2a";
            this.xrTableCellDaySeg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDaySeg.Weight = 0.07220216606498199D;
            // 
            // xrTableCellDayTer
            // 
            this.xrTableCellDayTer.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayTer.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayTer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDayTer.Name = "xrTableCellDayTer";
            this.xrTableCellDayTer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayTer.StylePriority.UseBorderColor = false;
            this.xrTableCellDayTer.StylePriority.UseBorders = false;
            this.xrTableCellDayTer.StylePriority.UseFont = false;
            this.xrTableCellDayTer.Text = "3a";
            this.xrTableCellDayTer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayTer.Weight = 0.07220216606498189D;
            // 
            // xrTableCellDayQua
            // 
            this.xrTableCellDayQua.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayQua.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayQua.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDayQua.Name = "xrTableCellDayQua";
            this.xrTableCellDayQua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayQua.StylePriority.UseBorderColor = false;
            this.xrTableCellDayQua.StylePriority.UseBorders = false;
            this.xrTableCellDayQua.StylePriority.UseFont = false;
            this.xrTableCellDayQua.Text = "4a";
            this.xrTableCellDayQua.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayQua.Weight = 0.07220216606498198D;
            // 
            // xrTableCellDayQui
            // 
            this.xrTableCellDayQui.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayQui.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDayQui.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDayQui.Name = "xrTableCellDayQui";
            this.xrTableCellDayQui.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayQui.StylePriority.UseBorderColor = false;
            this.xrTableCellDayQui.StylePriority.UseBorders = false;
            this.xrTableCellDayQui.StylePriority.UseFont = false;
            this.xrTableCellDayQui.Text = "5a";
            this.xrTableCellDayQui.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayQui.Weight = 0.07220216606498195D;
            // 
            // xrTableCellDaySex
            // 
            this.xrTableCellDaySex.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDaySex.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDaySex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDaySex.Name = "xrTableCellDaySex";
            this.xrTableCellDaySex.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDaySex.StylePriority.UseBorderColor = false;
            this.xrTableCellDaySex.StylePriority.UseBorders = false;
            this.xrTableCellDaySex.StylePriority.UseFont = false;
            this.xrTableCellDaySex.Text = "6a";
            this.xrTableCellDaySex.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDaySex.Weight = 0.07220216606498199D;
            // 
            // xrTableCellDaySab
            // 
            this.xrTableCellDaySab.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDaySab.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellDaySab.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDaySab.Name = "xrTableCellDaySab";
            this.xrTableCellDaySab.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDaySab.StylePriority.UseBorderColor = false;
            this.xrTableCellDaySab.StylePriority.UseBorders = false;
            this.xrTableCellDaySab.StylePriority.UseFont = false;
            this.xrTableCellDaySab.Text = "Sáb";
            this.xrTableCellDaySab.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDaySab.Weight = 0.07220216606498192D;
            // 
            // xrTableCellDayDom
            // 
            this.xrTableCellDayDom.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDayDom.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDayDom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDayDom.Name = "xrTableCellDayDom";
            this.xrTableCellDayDom.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayDom.StylePriority.UseBorderColor = false;
            this.xrTableCellDayDom.StylePriority.UseBorders = false;
            this.xrTableCellDayDom.StylePriority.UseFont = false;
            this.xrTableCellDayDom.StylePriority.UseTextAlignment = false;
            this.xrTableCellDayDom.Text = "Dom";
            this.xrTableCellDayDom.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayDom.Weight = 0.07220216606498193D;
            // 
            // xrTableCellMinWeekWorkTitle
            // 
            this.xrTableCellMinWeekWorkTitle.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellMinWeekWorkTitle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellMinWeekWorkTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellMinWeekWorkTitle.Name = "xrTableCellMinWeekWorkTitle";
            this.xrTableCellMinWeekWorkTitle.StylePriority.UseBorderColor = false;
            this.xrTableCellMinWeekWorkTitle.StylePriority.UseBorders = false;
            this.xrTableCellMinWeekWorkTitle.StylePriority.UseFont = false;
            this.xrTableCellMinWeekWorkTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellMinWeekWorkTitle.Text = "Horas min trabalho";
            this.xrTableCellMinWeekWorkTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellMinWeekWorkTitle.Weight = 0.11281588447653429D;
            // 
            // xrTableCellEffectiveWorkTitle
            // 
            this.xrTableCellEffectiveWorkTitle.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellEffectiveWorkTitle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellEffectiveWorkTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellEffectiveWorkTitle.Name = "xrTableCellEffectiveWorkTitle";
            this.xrTableCellEffectiveWorkTitle.StylePriority.UseBorderColor = false;
            this.xrTableCellEffectiveWorkTitle.StylePriority.UseBorders = false;
            this.xrTableCellEffectiveWorkTitle.StylePriority.UseFont = false;
            this.xrTableCellEffectiveWorkTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellEffectiveWorkTitle.Text = "Horas trab efetivo";
            this.xrTableCellEffectiveWorkTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellEffectiveWorkTitle.Weight = 0.11101083032490974D;
            // 
            // xrTableCellDifferenceTitle
            // 
            this.xrTableCellDifferenceTitle.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellDifferenceTitle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCellDifferenceTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDifferenceTitle.Name = "xrTableCellDifferenceTitle";
            this.xrTableCellDifferenceTitle.StylePriority.UseBorderColor = false;
            this.xrTableCellDifferenceTitle.StylePriority.UseBorders = false;
            this.xrTableCellDifferenceTitle.StylePriority.UseFont = false;
            this.xrTableCellDifferenceTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellDifferenceTitle.Text = "Diferença";
            this.xrTableCellDifferenceTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDifferenceTitle.Weight = 0.0667870036101083D;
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
            this.xrLabelUsername,
            this.xrPageInfo,
            this.xrLabel5,
            this.xrLine2,
            this.xrLine3,
            this.xrLabel_DateHour,
            this.xrPageInfo1});
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(703.6251F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1015.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(615.0832F, 7.999992F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Utilizador:";
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(581.7499F, 7.999992F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = System.Drawing.Color.Black;
            this.xrLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(60)))), ((int)(((byte)(49)))));
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0.0001271566F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1138F, 8.000001F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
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
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 22.99999F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableFixed});
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // EmployeesWeekSchedulesXtraReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.GroupHeader1});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(16, 15, 12, 11);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.EmployeesWeekSchedulesXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrRichTextCustomText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRTable xrTableFixed;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDaySeg;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayTer;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayQua;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayQui;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDaySex;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueSeg;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueTer;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueQua;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueQui;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDaySab;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueSex;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueSab;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayDom;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValueDom;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMinWeekWork;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEffectiveWork;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDifference;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMinWeekWorkTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEffectiveWorkTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDifferenceTitle;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWeekInterval;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRRichText xrRichTextCustomText;
    }
}
