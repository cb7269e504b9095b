/*
 * Shows a DevExpress wait form whose ProgressPanel displays localized caption and description
 * text. The overridden setters pass each text both to the base form and to the panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;
using time.track.utils;

namespace time.track
{
    public class WaitFormLoading : WaitForm
    {
        private IContainer components;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public WaitFormLoading()
        {
            // InitializeComponent must run first, because the setter overrides below write to
            // progressPanel1, which it creates.
            InitializeComponent();
            SetCaption(LanguageResource.Get("plugin-simulatenexus_main_not_responding_title"));
            SetDescription(LanguageResource.Get("plugin-simulatenexus_main_not_responding"));
        }

        private void HideProgressPanel(object sender, EventArgs e)
        {
            progressPanel1.Visible = false;
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.progressPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanel1.Description = description;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and texts come from the form's resources. The panel sits in cell (0,0) of the
        /// table, and the form is drawn at 80% opacity.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::time.track.WaitFormLoading));
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            ((global::System.ComponentModel.ISupportInitialize)(progressPanel1)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(progressPanel1, "progressPanel1");
            progressPanel1.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.AppearanceCaption.ForeColor = global::System.Drawing.Color.Gray;
            progressPanel1.AppearanceCaption.Options.UseForeColor = true;
            progressPanel1.AppearanceDescription.ForeColor = global::System.Drawing.Color.Gray;
            progressPanel1.AppearanceDescription.Options.UseForeColor = true;
            progressPanel1.ImageHorzOffset = 20;
            progressPanel1.ImageVertOffset = 20;
            progressPanel1.Name = "progressPanel1";
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(progressPanel1, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            KeyPreview = true;
            Name = "WaitFormLoading";
            Opacity = 0.8;
            ((global::System.ComponentModel.ISupportInitialize)(progressPanel1)).EndInit();
            tableLayoutPanel1.ResumeLayout(performLayout: false);
            ResumeLayout(performLayout: false);
            PerformLayout();
        }
    }
}
