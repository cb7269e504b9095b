using System.Windows.Forms;

namespace time.track
{
    partial class XtraReportVacationsOverall
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.xrTable3.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrTable3.Font = new System.Drawing.Font("Arial", 9F);
            this.xrTable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.OddStyleName = "xrControlStyle1";
            this.xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,this.xrTableRow4 });
            this.xrTable3.SizeF = new System.Drawing.SizeF(1168F, 37.99998F);
            this.xrTable3.StylePriority.UseBorderColor = false;
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.StylePriority.UseForeColor = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellTotalApproved, this.xrTableCellTotalApproved1, this.xrTableCellTotalApproved2,
            this.xrTableCellTotalApproved3, this.xrTableCellTotalApproved4, this.xrTableCellTotalApproved5, this.xrTableCellTotalApproved6,
            this.xrTableCellTotalApproved7, this.xrTableCellTotalApproved8, this.xrTableCellTotalApproved9, this.xrTableCellTotalApproved10,
            this.xrTableCellTotalApproved11, this.xrTableCellTotalApproved12, this.xrTableCellTotalApproved13, this.xrTableCellTotalApproved14,
            this.xrTableCellTotalApproved15, this.xrTableCellTotalApproved16, this.xrTableCellTotalApproved17, this.xrTableCellTotalApproved18,
            this.xrTableCellTotalApproved19, this.xrTableCellTotalApproved20, this.xrTableCellTotalApproved21, this.xrTableCellTotalApproved22,
            this.xrTableCellTotalApproved23, this.xrTableCellTotalApproved24, this.xrTableCellTotalApproved25, this.xrTableCellTotalApproved26,
            this.xrTableCellTotalApproved27, this.xrTableCellTotalApproved28, this.xrTableCellTotalApproved29, this.xrTableCellTotalApproved30, this.xrTableCellTotalApproved31
            });
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow3.Weight = 0.6551718694845168D;
            // 
            // xrTableCellTotalApproved
            // 
            this.xrTableCellTotalApproved.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCellTotalApproved.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellTotalApproved.Name = "xrTableCellTotalApproved";
            this.xrTableCellTotalApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved.StylePriority.UseBackColor = false;
            this.xrTableCellTotalApproved.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalApproved.Text = "Total aprovadas:";
            this.xrTableCellTotalApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellTotalApproved.Weight = 0.989263711893986D;
            // 
            // xrTableCellTotalApproved1
            // 
            this.xrTableCellTotalApproved1.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved1.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved1.Name = "xrTableCellTotalApproved1";
            this.xrTableCellTotalApproved1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved1.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved1.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved1.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved1.Weight = 0.10664924487668952D;
            // 
            // xrTableCellTotalApproved2
            // 
            this.xrTableCellTotalApproved2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved2.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved2.Name = "xrTableCellTotalApproved2";
            this.xrTableCellTotalApproved2.Multiline = true;
            this.xrTableCellTotalApproved2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved2.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved2.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved2.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved2.Weight = 0.10664924487668949D;
            // 
            // xrTableCellTotalApproved3
            // 
            this.xrTableCellTotalApproved3.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved3.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved3.Name = "xrTableCellTotalApproved3";
            this.xrTableCellTotalApproved3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved3.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved3.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved3.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved3.Weight = 0.10664913686881138D;
            // 
            // xrTableCellTotalApproved4
            // 
            this.xrTableCellTotalApproved4.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved4.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved4.Name = "xrTableCellTotalApproved4";
            this.xrTableCellTotalApproved4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved4.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved4.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved4.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved4.Weight = 0.10664957603856269D;
            // 
            // xrTableCellTotalApproved5
            // 
            this.xrTableCellTotalApproved5.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved5.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved5.Name = "xrTableCellTotalApproved5";
            this.xrTableCellTotalApproved5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved5.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved5.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved5.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved5.Weight = 0.10664890362796822D;
            // 
            // xrTableCellTotalApproved6
            // 
            this.xrTableCellTotalApproved6.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved6.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved6.Name = "xrTableCellTotalApproved6";
            this.xrTableCellTotalApproved6.Multiline = true;
            this.xrTableCellTotalApproved6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved6.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved6.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved6.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved6.Weight = 0.10664935798694358D;
            // 
            // xrTableCellTotalApproved7
            // 
            this.xrTableCellTotalApproved7.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved7.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved7.Name = "xrTableCellTotalApproved7";
            this.xrTableCellTotalApproved7.Multiline = true;
            this.xrTableCellTotalApproved7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved7.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved7.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved7.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved7.Weight = 0.10664925162841313D;
            // 
            // xrTableCellTotalApproved8
            // 
            this.xrTableCellTotalApproved8.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved8.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved8.Name = "xrTableCellTotalApproved8";
            this.xrTableCellTotalApproved8.Multiline = true;
            this.xrTableCellTotalApproved8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved8.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved8.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved8.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved8.Weight = 0.10664912944794283D;
            // 
            // xrTableCellTotalApproved9
            // 
            this.xrTableCellTotalApproved9.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved9.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved9.Name = "xrTableCellTotalApproved9";
            this.xrTableCellTotalApproved9.Multiline = true;
            this.xrTableCellTotalApproved9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved9.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved9.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved9.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved9.Weight = 0.10664958831910554D;
            // 
            // xrTableCellTotalApproved10
            // 
            this.xrTableCellTotalApproved10.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved10.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved10.Name = "xrTableCellTotalApproved10";
            this.xrTableCellTotalApproved10.Multiline = true;
            this.xrTableCellTotalApproved10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved10.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved10.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved10.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved10.Weight = 0.10664902129625128D;
            // 
            // xrTableCellTotalApproved11
            // 
            this.xrTableCellTotalApproved11.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved11.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved11.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved11.Name = "xrTableCellTotalApproved11";
            this.xrTableCellTotalApproved11.Multiline = true;
            this.xrTableCellTotalApproved11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved11.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved11.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved11.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved11.Weight = 0.10664946793179625D;
            // 
            // xrTableCellTotalApproved12
            // 
            this.xrTableCellTotalApproved12.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved12.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved12.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved12.Name = "xrTableCellTotalApproved12";
            this.xrTableCellTotalApproved12.Multiline = true;
            this.xrTableCellTotalApproved12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved12.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved12.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved12.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved12.Weight = 0.10664902129625128D;
            // 
            // xrTableCellTotalApproved13
            // 
            this.xrTableCellTotalApproved13.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved13.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved13.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved13.Name = "xrTableCellTotalApproved13";
            this.xrTableCellTotalApproved13.Multiline = true;
            this.xrTableCellTotalApproved13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved13.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved13.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved13.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved13.Weight = 0.10664947336984855D;
            // 
            // xrTableCellTotalApproved14
            // 
            this.xrTableCellTotalApproved14.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved14.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved14.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved14.Name = "xrTableCellTotalApproved14";
            this.xrTableCellTotalApproved14.Multiline = true;
            this.xrTableCellTotalApproved14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved14.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved14.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved14.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved14.Weight = 0.10664901814357719D;
            // 
            // xrTableCellTotalApproved15
            // 
            this.xrTableCellTotalApproved15.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved15.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved15.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved15.Name = "xrTableCellTotalApproved15";
            this.xrTableCellTotalApproved15.Multiline = true;
            this.xrTableCellTotalApproved15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved15.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved15.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved15.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved15.Weight = 0.10664901901087304D;
            // 
            // xrTableCellTotalApproved16
            // 
            this.xrTableCellTotalApproved16.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved16.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved16.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved16.Name = "xrTableCellTotalApproved16";
            this.xrTableCellTotalApproved16.Multiline = true;
            this.xrTableCellTotalApproved16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved16.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved16.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved16.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved16.Weight = 0.10664947336984867D;
            // 
            // xrTableCellTotalApproved17
            // 
            this.xrTableCellTotalApproved17.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved17.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved17.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved17.Name = "xrTableCellTotalApproved17";
            this.xrTableCellTotalApproved17.Multiline = true;
            this.xrTableCellTotalApproved17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved17.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved17.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved17.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved17.Weight = 0.10664924575671281D;
            // 
            // xrTableCellTotalApproved18
            // 
            this.xrTableCellTotalApproved18.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved18.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved18.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved18.Name = "xrTableCellTotalApproved18";
            this.xrTableCellTotalApproved18.Multiline = true;
            this.xrTableCellTotalApproved18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved18.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved18.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved18.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved18.Weight = 0.10664947347221218D;
            // 
            // xrTableCellTotalApproved19
            // 
            this.xrTableCellTotalApproved19.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved19.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved19.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved19.Name = "xrTableCellTotalApproved19";
            this.xrTableCellTotalApproved19.Multiline = true;
            this.xrTableCellTotalApproved19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved19.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved19.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved19.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved19.Weight = 0.10664855280613345D;
            // 
            // xrTableCellTotalApproved20
            // 
            this.xrTableCellTotalApproved20.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved20.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved20.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved20.Name = "xrTableCellTotalApproved20";
            this.xrTableCellTotalApproved20.Multiline = true;
            this.xrTableCellTotalApproved20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved20.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved20.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved20.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved20.Weight = 0.10664969783030992D;
            // 
            // xrTableCellTotalApproved21
            // 
            this.xrTableCellTotalApproved21.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved21.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved21.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved21.Name = "xrTableCellTotalApproved21";
            this.xrTableCellTotalApproved21.Multiline = true;
            this.xrTableCellTotalApproved21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved21.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved21.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved21.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved21.Weight = 0.10664879683578987D;
            // 
            // xrTableCellTotalApproved22
            // 
            this.xrTableCellTotalApproved22.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved22.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved22.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved22.Name = "xrTableCellTotalApproved22";
            this.xrTableCellTotalApproved22.Multiline = true;
            this.xrTableCellTotalApproved22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved22.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved22.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved22.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved22.Weight = 0.1066499207144345D;
            // 
            // xrTableCellTotalApproved23
            // 
            this.xrTableCellTotalApproved23.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved23.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved23.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved23.Name = "xrTableCellTotalApproved23";
            this.xrTableCellTotalApproved23.Multiline = true;
            this.xrTableCellTotalApproved23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved23.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved23.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved23.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved23.Weight = 0.10664902058721011D;
            // 
            // xrTableCellTotalApproved24
            // 
            this.xrTableCellTotalApproved24.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved24.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved24.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved24.Name = "xrTableCellTotalApproved24";
            this.xrTableCellTotalApproved24.Multiline = true;
            this.xrTableCellTotalApproved24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved24.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved24.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved24.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved24.Weight = 0.1066485746607064D;
            // 
            // xrTableCellTotalApproved25
            // 
            this.xrTableCellTotalApproved25.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved25.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved25.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved25.Name = "xrTableCellTotalApproved25";
            this.xrTableCellTotalApproved25.Multiline = true;
            this.xrTableCellTotalApproved25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved25.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved25.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved25.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved25.Weight = 0.10664835038778435D;
            // 
            // xrTableCellTotalApproved26
            // 
            this.xrTableCellTotalApproved26.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved26.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved26.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved26.Name = "xrTableCellTotalApproved26";
            this.xrTableCellTotalApproved26.Multiline = true;
            this.xrTableCellTotalApproved26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved26.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved26.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved26.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved26.Weight = 0.1066505918397255D;
            // 
            // xrTableCellTotalApproved27
            // 
            this.xrTableCellTotalApproved27.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved27.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved27.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved27.Name = "xrTableCellTotalApproved27";
            this.xrTableCellTotalApproved27.Multiline = true;
            this.xrTableCellTotalApproved27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved27.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved27.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved27.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved27.Weight = 0.10664857169557172D;
            // 
            // xrTableCellTotalApproved28
            // 
            this.xrTableCellTotalApproved28.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved28.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved28.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved28.Name = "xrTableCellTotalApproved28";
            this.xrTableCellTotalApproved28.Multiline = true;
            this.xrTableCellTotalApproved28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved28.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved28.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved28.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved28.Weight = 0.10664879702332913D;
            // 
            // xrTableCellTotalApproved29
            // 
            this.xrTableCellTotalApproved29.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved29.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved29.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved29.Name = "xrTableCellTotalApproved29";
            this.xrTableCellTotalApproved29.Multiline = true;
            this.xrTableCellTotalApproved29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved29.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved29.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved29.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved29.Weight = 0.10665014134246534D;
            // 
            // xrTableCellTotalApproved30
            // 
            this.xrTableCellTotalApproved30.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved30.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved30.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved30.Name = "xrTableCellTotalApproved30";
            this.xrTableCellTotalApproved30.Multiline = true;
            this.xrTableCellTotalApproved30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalApproved30.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved30.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved30.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved30.Weight = 0.10664969557421645D;
            // 
            // xrTableCellTotalApproved31
            // 
            this.xrTableCellTotalApproved31.Name = "xrTableCellTotalApproved31";
            this.xrTableCellTotalApproved31.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalApproved31.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalApproved31.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalApproved31.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalApproved31.StylePriority.UseBorders = false;
            this.xrTableCellTotalApproved31.StylePriority.UseFont = false;
            this.xrTableCellTotalApproved31.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalApproved31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalApproved31.Weight = 0.10664924507332259D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellTotalNotApproved, this.xrTableCellTotalNotApproved1, this.xrTableCellTotalNotApproved2,
            this.xrTableCellTotalNotApproved3, this.xrTableCellTotalNotApproved4, this.xrTableCellTotalNotApproved5, this.xrTableCellTotalNotApproved6,
            this.xrTableCellTotalNotApproved7, this.xrTableCellTotalNotApproved8, this.xrTableCellTotalNotApproved9, this.xrTableCellTotalNotApproved10,
            this.xrTableCellTotalNotApproved11, this.xrTableCellTotalNotApproved12, this.xrTableCellTotalNotApproved13, this.xrTableCellTotalNotApproved14,
            this.xrTableCellTotalNotApproved15, this.xrTableCellTotalNotApproved16, this.xrTableCellTotalNotApproved17, this.xrTableCellTotalNotApproved18,
            this.xrTableCellTotalNotApproved19, this.xrTableCellTotalNotApproved20, this.xrTableCellTotalNotApproved21, this.xrTableCellTotalNotApproved22,
            this.xrTableCellTotalNotApproved23, this.xrTableCellTotalNotApproved24, this.xrTableCellTotalNotApproved25, this.xrTableCellTotalNotApproved26,
            this.xrTableCellTotalNotApproved27, this.xrTableCellTotalNotApproved28, this.xrTableCellTotalNotApproved29, this.xrTableCellTotalNotApproved30, this.xrTableCellTotalNotApproved31});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow4.Weight = 0.6551718694845168D;
            // 
            // xrTableCellTotalNotApproved
            // 
            this.xrTableCellTotalNotApproved.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCellTotalNotApproved.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellTotalNotApproved.Multiline = true;
            this.xrTableCellTotalNotApproved.Name = "xrTableCellTotalNotApproved";
            this.xrTableCellTotalNotApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved.StylePriority.UseBackColor = false;
            this.xrTableCellTotalNotApproved.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalNotApproved.Text = "Total por aprovar:";
            this.xrTableCellTotalNotApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellTotalNotApproved.Weight = 0.989263711893986D;
            // 
            // xrTableCellTotalNotApproved1
            // 
            this.xrTableCellTotalNotApproved1.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved1.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved1.Multiline = true;
            this.xrTableCellTotalNotApproved1.Name = "xrTableCellTotalNotApproved1";
            this.xrTableCellTotalNotApproved1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved1.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved1.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved1.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved1.Weight = 0.10664924487668952D;
            // 
            // xrTableCellTotalNotApproved2
            // 
            this.xrTableCellTotalNotApproved2.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved2.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved2.Multiline = true;
            this.xrTableCellTotalNotApproved2.Name = "xrTableCellTotalNotApproved2";
            this.xrTableCellTotalNotApproved2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved2.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved2.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved2.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved2.Weight = 0.10664924487668949D;
            // 
            // xrTableCellTotalNotApproved3
            // 
            this.xrTableCellTotalNotApproved3.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved3.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved3.Multiline = true;
            this.xrTableCellTotalNotApproved3.Name = "xrTableCellTotalNotApproved3";
            this.xrTableCellTotalNotApproved3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved3.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved3.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved3.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved3.Weight = 0.10664913686881138D;
            // 
            // xrTableCellTotalNotApproved4
            // 
            this.xrTableCellTotalNotApproved4.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved4.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved4.Multiline = true;
            this.xrTableCellTotalNotApproved4.Name = "xrTableCellTotalNotApproved4";
            this.xrTableCellTotalNotApproved4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved4.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved4.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved4.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved4.Weight = 0.10664957603856269D;
            // 
            // xrTableCellTotalNotApproved5
            // 
            this.xrTableCellTotalNotApproved5.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved5.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved5.Multiline = true;
            this.xrTableCellTotalNotApproved5.Name = "xrTableCellTotalNotApproved5";
            this.xrTableCellTotalNotApproved5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved5.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved5.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved5.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved5.Weight = 0.10664890362796822D;
            // 
            // xrTableCellTotalNotApproved6
            // 
            this.xrTableCellTotalNotApproved6.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved6.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved6.Multiline = true;
            this.xrTableCellTotalNotApproved6.Name = "xrTableCellTotalNotApproved6";
            this.xrTableCellTotalNotApproved6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved6.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved6.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved6.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved6.Weight = 0.10664935798694358D;
            // 
            // xrTableCellTotalNotApproved7
            // 
            this.xrTableCellTotalNotApproved7.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved7.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved7.Multiline = true;
            this.xrTableCellTotalNotApproved7.Name = "xrTableCellTotalNotApproved7";
            this.xrTableCellTotalNotApproved7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved7.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved7.StylePriority.UseBorders = false;
            this.xrTableCellTotalNotApproved7.StylePriority.UseFont = false;
            this.xrTableCellTotalNotApproved7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellTotalNotApproved7.Weight = 0.10664925162841313D;
            // 
            // xrTableCellTotalNotApproved8
            // 
            this.xrTableCellTotalNotApproved8.BorderColor = System.Drawing.Color.Black;
            this.xrTableCellTotalNotApproved8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCellTotalNotApproved8.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellTotalNotApproved8.Multiline = true;
            this.xrTableCellTotalNotApproved8.Name = "xrTableCellTotalNotApproved8";
            this.xrTableCellTotalNotApproved8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalNotApproved8.StylePriority.UseBorderColor = false;
            this.xrTableCellTotalNotApproved8.StylePriority.UseBorders = false;
        }
        #endregion
    }
}
