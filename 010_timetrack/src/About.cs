using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace time.track
{
    public class About : XtraForm
    {
        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControlVersion;
        private LabelControl labelControlVersionName;
        private LabelControl labelControl3;
        private LabelControl labelControl5;
        private LabelControl labelControlNewVersion;
        private LabelControl labelControlHardwareID;
        private PictureEdit pictureEdit1;
        private LabelControl labelControlCompany;
        private LabelControl labelControlSMS;

        public About()
        {
            this.InitializeComponent();
            this.labelControlNewVersion.Click += new EventHandler(this.OnNewVersionClick);
            this.pictureEdit1.Click += new EventHandler(this.OnNewVersionClick);
        }

        public void InitializeLanguageResource()
        {
        }

        private void OnNewVersionClick(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelControl1 = new LabelControl();
            this.labelControlVersion = new LabelControl();
            this.labelControlVersionName = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControlNewVersion = new LabelControl();
            this.labelControlHardwareID = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this.labelControlCompany = new LabelControl();
            this.labelControlSMS = new LabelControl();
            this.SuspendLayout();
            this.labelControl1.Name = "labelControl1";
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersionName.Name = "labelControlVersionName";
            this.labelControl3.Name = "labelControl3";
            this.labelControl5.Name = "labelControl5";
            this.labelControlNewVersion.Name = "labelControlNewVersion";
            this.labelControlHardwareID.Name = "labelControlHardwareID";
            this.pictureEdit1.Name = "pictureEdit1";
            this.labelControlCompany.Name = "labelControlCompany";
            this.labelControlSMS.Name = "labelControlSMS";
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlVersion);
            this.Controls.Add(this.labelControlVersionName);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControlNewVersion);
            this.Controls.Add(this.labelControlHardwareID);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.labelControlCompany);
            this.Controls.Add(this.labelControlSMS);
            this.Name = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
