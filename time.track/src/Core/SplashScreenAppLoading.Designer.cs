namespace time.track.Core {
    partial class SplashScreenAppLoading
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            labelStatus = new DevExpress.XtraEditors.LabelControl();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            progressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            labelControlCompany = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(progressBarControl.Properties)).BeginInit();
            SuspendLayout();
            // 
            // labelStatus
            // 
            labelStatus.AllowHtmlString = true;
            labelStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelStatus.Location = new System.Drawing.Point(21, 91);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(279, 19);
            labelStatus.TabIndex = 0;
            labelStatus.Text = "A arrancar";
            // 
            // progressBarControl
            // 
            progressBarControl.EditValue = 0;
            progressBarControl.Enabled = false;
            progressBarControl.Location = new System.Drawing.Point(20, 112);
            progressBarControl.Name = "progressBarControl";
            progressBarControl.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            progressBarControl.Properties.MarqueeAnimationSpeed = 50;
            progressBarControl.Size = new System.Drawing.Size(279, 16);
            progressBarControl.TabIndex = 2;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::time.track.Properties.Resources.app_loading;
            this.pictureEdit1.Location = new System.Drawing.Point(8, 5);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.ContextImageOptions.Image = global::time.track.Properties.Resources.app_loading;
            this.pictureEdit1.Properties.ErrorImageOptions.Image = global::time.track.Properties.Resources.app_loading;
            this.pictureEdit1.Properties.InitialImageOptions.Image = global::time.track.Properties.Resources.app_loading;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(306, 61);
            this.pictureEdit1.TabIndex = 3;
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlVersion.Location = new System.Drawing.Point(137, 143);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new System.Drawing.Size(164, 15);
            this.labelControlVersion.StyleController = null;
            this.labelControlVersion.TabIndex = 1;
            this.labelControlVersion.Text = "[Software Version]";
            // 
            // labelControlCompany
            // 
            this.labelControlCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCompany.Location = new System.Drawing.Point(78, 158);
            this.labelControlCompany.Name = "labelControlCompany";
            this.labelControlCompany.Size = new System.Drawing.Size(223, 15);
            this.labelControlCompany.StyleController = null;
            this.labelControlCompany.TabIndex = 1;
            this.labelControlCompany.Text = "[Software Company]";
            // 
            // SplashScreenAppLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 181);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelControlVersion);
            this.Controls.Add(this.labelControlCompany);
            this.Controls.Add(this.progressBarControl);
            this.Controls.Add(this.pictureEdit1);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(321, 181);
            this.MinimumSize = new System.Drawing.Size(321, 181);
            this.Name = "SplashScreenAppLoading";
            this.Text = "SplashScreenAppLoading";
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.pictureEdit1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarControl;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlCompany;
    }
}
