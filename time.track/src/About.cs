/*
 * Shows a fixed-size About window. The constructor builds the labels and picture, then fills their
 * texts from the shared application parameters, the licence and the localized resources. It also
 * wires clicks on the new-version label and on the picture to open the configured web site.
 * InitializeLanguageResource must run after InitializeComponent, because it writes into the
 * controls that method creates.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;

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
            this.InitializeLanguageResource();
            // The label and the picture share one handler, so a click on either opens the same
            // site.
            this.labelControlNewVersion.Click += new EventHandler(this.OnNewVersionClick);
            this.pictureEdit1.Click += new EventHandler(this.OnNewVersionClick);
        }

        /// <summary>
        /// The program's name and version, the hardware id of the licence, and the maker's
        /// contacts.
        /// </summary>
        public void InitializeLanguageResource()
        {
            AppParameters appParameters = Parametro.appParameters;
            this.Text = Resx.About;
            this.labelControl1.Text = Globals.GetApplicationName(appParameters.BrandConfig, appParameters.BrandAppName);
            this.labelControl3.Text = Resx.Version + ":";
            this.labelControlVersion.Text = appParameters.AssemblyVersion;
            this.labelControlVersionName.Text = Licence.GetVersion();
            this.labelControl5.Text = Resx.HardwareId + ":";
            this.labelControlHardwareID.Text = Licence.GetHardwareID();
            this.labelControlCompany.Text = appParameters.BrandNameLong;
            this.labelControlSMS.Text = appParameters.LogicEmailBrand;
            this.labelControlNewVersion.Text = Resx.NewVersionAvailable;
        }

        /// <summary>
        /// Opens the maker's site, where the new versions are.
        /// </summary>
        private void OnNewVersionClick(object sender, EventArgs e)
        {
            string site = Parametro.appParameters.LogicWebSiteBrand;
            // With an empty or unset site address the click does nothing, so no process is started
            // without a target.
            if (string.IsNullOrEmpty(site))
            {
                return;
            }
            try
            {
                Process.Start(site.StartsWith("http") ? site : "http://" + site);
            }
            catch (Exception ex)
            {
                // A failure to start the browser is logged, not propagated, so the dialog stays
                // open.
                Shared.Log.Error("OnNewVersionClick", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are fixed. The 100x100 picture sits at the left, captions start at x=140, and
        /// the value labels for version and hardware id sit at x=240 beside their captions.
        /// </summary>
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
            this.labelControl1.Location = new System.Drawing.Point(140, 20);
            this.labelControl3.Location = new System.Drawing.Point(140, 50);
            this.labelControlVersion.Location = new System.Drawing.Point(240, 50);
            this.labelControlVersionName.Location = new System.Drawing.Point(140, 75);
            this.labelControl5.Location = new System.Drawing.Point(140, 100);
            this.labelControlHardwareID.Location = new System.Drawing.Point(240, 100);
            this.labelControlCompany.Location = new System.Drawing.Point(140, 125);
            this.labelControlSMS.Location = new System.Drawing.Point(140, 150);
            this.labelControlNewVersion.Location = new System.Drawing.Point(140, 180);
            this.pictureEdit1.Location = new System.Drawing.Point(20, 20);
            this.pictureEdit1.Size = new System.Drawing.Size(100, 100);
            this.ClientSize = new System.Drawing.Size(520, 220);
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
