/*
 * Builds a landscape A4 audit report whose detail row binds the description, date, name and app
 * fields of whatever DataTable is given as DataSource. The constructor lays out the bands in
 * InitializeComponent and then overwrites header and footer captions with localized text.
 * addReportData must be called before rendering to set the logo, the header text, the login of the
 * current user and the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track
{
    public class SystemAuditXtraReport : XtraReport
    {
        public SystemAuditXtraReport(Logic logic)
        {
            // InitializeLanguageResource writes to labels created here, so this call must come
            // first.
            InitializeComponent();
            InitializeLanguageResource();
            _logic = logic;
        }


        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.ReportSystemAudit;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel1.Text = Resx.User + ":";
            xrLabel2.Text = Resx.Date + ":";
            xrPageInfo.Format = Resx.Page0Of1;
        }
        public void addReportData(DataTable data, string tmp, bool brandConfig)
        {
            try
            {
                // With brandConfig false and CompanyLogo equal to "logologic.png", this block is
                // skipped and the logo embedded by the designer stays in place.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // It first looks for "company.jpg" under a fixed id, and falls back to the
                    // configured logo only when no bitmap comes back.
                    var companyLogo =
                        Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                            "99999999-9999-9999-9999-999999999999", true));
                    if (companyLogo != null)
                    {
                        xrPictureBox1.Image = companyLogo;
                    }
                    else
                    {
                        // caso contrario vai buscar a imagem configurada na parametrização
                        xrPictureBox1.Image =
                        Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto
                            .CompanyLogo));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed logo lookup, including one where CompanyLogo is null, is logged here,
                // and the method still goes on to set the header text, the user and the data.
                Shared.Log.Error("addData: " + ex.Message, ex);
            }
            xrLabelTmp.Text = tmp;
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            // Each row of data fills one detail band, and the cell bindings look up the table's
            // columns by name.
            DataSource = data;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRTableCell employeeName;
            System.ComponentModel.ComponentResourceManager resources =
                new ComponentResourceManager(typeof(SystemAuditXtraReport));
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            reason = new DevExpress.XtraReports.UI.XRTableCell();
            absenceTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabelTmp = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            employeeName = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            employeeName.Borders = ((DevExpress.XtraPrinting.BorderSide) ((DevExpress.XtraPrinting.BorderSide.Left
                                                                          | DevExpress.XtraPrinting.BorderSide
                                                                              .Bottom)));
            employeeName.Font = new System.Drawing.Font("Arial", 9F);
            employeeName.Name = "employeeName";
            employeeName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            employeeName.StylePriority.UseBorders = false;
            employeeName.StylePriority.UseFont = false;
            employeeName.StylePriority.UseTextAlignment = false;
            employeeName.Text = "[description]";
            employeeName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            employeeName.Weight = 0.5764999022484433D;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[]
                                         { xrTable1 });
            Detail.HeightF = 25F;
            Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            xrTable1.BackColor = Color.Transparent;
            xrTable1.Borders = BorderSide.None;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.OddStyleName = "xrControlStyle1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new XRTableRow[]
                                       { xrTableRow2 });
            xrTable1.SizeF = new System.Drawing.SizeF(1022F, 25F);
            xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { employeeName, reason, absenceTime, this.xrTableCell4 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // reason
            // 
            reason.Borders = BorderSide.Left | BorderSide.Bottom;
            reason.Font = new System.Drawing.Font("Arial", 9F);
            reason.Name = "reason";
            reason.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            reason.StylePriority.UseBorders = false;
            reason.StylePriority.UseFont = false;
            reason.StylePriority.UseTextAlignment = false;
            reason.Text = "[date!dd-MM-yyyy HH:mm:ss]";
            reason.TextAlignment = TextAlignment.MiddleCenter;
            reason.Weight = 0.15760414399433134D;
            // 
            // absenceTime
            // 
            absenceTime.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            absenceTime.Font = new System.Drawing.Font("Arial", 9F);
            absenceTime.Name = "absenceTime";
            absenceTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            absenceTime.StylePriority.UseBorders = false;
            absenceTime.StylePriority.UseFont = false;
            absenceTime.StylePriority.UseTextAlignment = false;
            absenceTime.Text = "[name]";
            absenceTime.TextAlignment = TextAlignment.MiddleLeft;
            absenceTime.Weight = 0.1329479768786127D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Borders = ((DevExpress.XtraPrinting.BorderSide) (((DevExpress.XtraPrinting.BorderSide.Left
                                                                                 | DevExpress.XtraPrinting.BorderSide.Right)
                                                                                | DevExpress.XtraPrinting.BorderSide
                                                                                    .Bottom)));
            this.xrTableCell4.Font = new System.Drawing.Font("Arial", 9F);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "[app]";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell4.Weight = 0.1329479768786127D;
            // 
            // xrTableFixed
            // 
            xrTableFixed.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableFixed.Borders = BorderSide.None;
            xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableFixed.Name = "xrTableFixed";
            xrTableFixed.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableFixed.Rows.AddRange(new XRTableRow[]
                                           { xrTableRow7 });
            xrTableFixed.SizeF = new System.Drawing.SizeF(1022F, 35F);
            xrTableFixed.StylePriority.UseBackColor = false;
            xrTableFixed.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new XRTableCell[]
                                           {
                                               this.xrTableCell75, xrTableCell1,
                                               xrTableCell3, this.xrTableCell2
                                           });
            xrTableRow7.Font = new System.Drawing.Font("Tahoma", 9F);
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow7.StylePriority.UseFont = false;
            xrTableRow7.TextAlignment = TextAlignment.TopLeft;
            xrTableRow7.Weight = 1D;
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell75.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))),
                                                                           ((int) (((byte) (64)))),
                                                                           ((int) (((byte) (64)))));
            this.xrTableCell75.Borders = ((DevExpress.XtraPrinting.BorderSide) (((DevExpress.XtraPrinting.BorderSide.Left
                                                                                   | DevExpress.XtraPrinting.BorderSide.Bottom)
                                                                                  | DevExpress.XtraPrinting.BorderSide
                                                                                      .Top)));
            this.xrTableCell75.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrTableCell75.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))),
                                                                         ((int) (((byte) (64)))),
                                                                         ((int) (((byte) (64)))));
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell75.StylePriority.UseBackColor = false;
            this.xrTableCell75.StylePriority.UseBorderColor = false;
            this.xrTableCell75.StylePriority.UseBorders = false;
            this.xrTableCell75.StylePriority.UseFont = false;
            this.xrTableCell75.StylePriority.UseForeColor = false;
            this.xrTableCell75.Text = "Descrição";
            this.xrTableCell75.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell75.Weight = 0.5764999022484433D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))),
                                                                     ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            xrTableCell1.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Top;
            xrTableCell1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            xrTableCell1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))),
                                                                   ((int) (((byte) (64)))));
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseBorderColor = false;
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseForeColor = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.Text = "Data";
            xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell1.Weight = 0.15760414399433134D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))),
                                                                     ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            xrTableCell3.Borders = BorderSide.All;
            xrTableCell3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            xrTableCell3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))),
                                                                   ((int) (((byte) (64)))));
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UseBorderColor = false;
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseForeColor = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "Utilizador";
            xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell3.Weight = 0.1329479768786127D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))),
                                                                        ((int) (((byte) (64)))),
                                                                        ((int) (((byte) (64)))));
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseForeColor = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Aplicação";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.1329479768786127D;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 12F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 17F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[]
                                               {
                                                   xrLabelTmp, xrLabel2, xrPictureBox3, xrLabelReportTitle,
                                                   xrLabel_report, xrPictureBox1
                                               });
            ReportHeader.HeightF = 132.2991F;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ReportHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabelTmp
            // 
            xrLabelTmp.BackColor = System.Drawing.Color.WhiteSmoke;
            xrLabelTmp.Font = new System.Drawing.Font("Arial", 9.75F);
            xrLabelTmp.LocationFloat = new DevExpress.Utils.PointFloat(46.875F, 95.08705F);
            xrLabelTmp.Name = "xrLabelTmp";
            xrLabelTmp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelTmp.SizeF = new System.Drawing.SizeF(975.125F, 17.04167F);
            xrLabelTmp.StylePriority.UseBackColor = false;
            xrLabelTmp.StylePriority.UseFont = false;
            xrLabelTmp.Text = "xrLabelTmp";
            xrLabelTmp.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            xrLabel2.BackColor = System.Drawing.Color.WhiteSmoke;
            xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 95.12872F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(46.87499F, 17F);
            xrLabel2.StylePriority.UseBackColor = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.Text = "Data:";
            xrLabel2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource =
                new DevExpress.XtraPrinting.Drawing.ImageSource("img",
                                                                resources.GetString("xrPictureBox3.ImageSource"));
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(964.0834F, 9.999994F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold,
                                                              System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(534.6252F, 37.0833F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Auditoria";
            xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Italic,
                                                          System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(534.6252F, 9.999994F);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource =
                new DevExpress.XtraPrinting.Drawing.ImageSource("img",
                                                                resources.GetString("xrPictureBox1.ImageSource"));
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999994F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = System.Drawing.Color.Gainsboro;
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[]
                                             {
                                                 xrLabel_DateHour, xrLabelUsername, xrPageInfo1, xrLine1,
                                                 xrLabel1, xrLine3, xrPageInfo
                                             });
            PageFooter.HeightF = 31.17434F;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(534.6252F, 7.999992F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new System.Drawing.Font("Arial", 9.75F);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 21.45835F);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLine1
            // 
            xrLine1.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(412.75F, 7.999992F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(446.0833F, 7.999992F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Utilizador:";
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = System.Drawing.Color.Black;
            xrLine3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (231)))), ((int) (((byte) (60)))),
                                                              ((int) (((byte) (49)))));
            xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            xrLine3.LineWidth = 2;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLine3.SizeF = new System.Drawing.SizeF(1022F, 8F);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(899.0832F, 7.999992F);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[]
                                               { xrTableFixed });
            GroupHeader1.HeightF = 35F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // SystemAuditXtraReport
            // 
            Bands.AddRange(new Band[]
                               {
                                   Detail, TopMargin, BottomMargin,
                                   ReportHeader, PageFooter,
                                   GroupHeader1
                               });
            Landscape = true;
            Margins = new System.Drawing.Printing.Margins(100, 47, 12, 17);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[]
                                    { xrControlStyle1 });
            Version = "20.1";
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion


        /// <summary>
        /// Set once in the constructor, it gives addReportData the logo name, the login and the
        /// picture lookups.
        /// </summary>
        private readonly Logic _logic;
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private XRTable xrTableFixed;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell75;
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRControlStyle xrControlStyle1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell3;
        private XRTableCell reason;
        private XRTableCell absenceTime;
        private XRPictureBox xrPictureBox3;
        /// <summary>
        /// Public so that callers can change the title after construction.
        /// </summary>
        public XRLabel xrLabelReportTitle;
        public XRLabel xrLabel_report;
        private XRPictureBox xrPictureBox1;
        private PageFooterBand PageFooter;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo1;
        private XRLine xrLine1;
        private XRLabel xrLabel1;
        private XRLine xrLine3;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel_DateHour;
        private XRLabel xrLabelTmp;
        private XRLabel xrLabel2;
        private GroupHeaderBand GroupHeader1;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell2;
    }
}
