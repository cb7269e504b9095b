/*
 * A registration panel hosted in a FormDefault. The constructor builds the controls, hooks the
 * host's closing and sets the resource texts; LoadLicenceData then fills in the licence state,
 * edition, company and hardware id. Register trims the key, sends it with the hardware id to the
 * activation service, writes the returned bytes as the licence file in the program's base
 * directory and has FLicence reload it. Each failure shows a message and leaves the host's
 * DialogResult unchanged, so the outcome is OK only after a successful reload, and Abort after
 * Exit or any other close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.framework;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    /// <summary>
    /// The licence registration panel, shown in a FormDefault while the program needs to be registered:
    /// the state of the licence, this machine's hardware id, and the key to register. The key is sent to
    /// the activation service with the hardware id; the licence file it answers with is saved beside the
    /// program. The window closes with OK only once a valid licence is read; any other way out is Abort
    /// (the program ends).
    /// </summary>
    public class LicenceForm : XtraUserControl
    {
        #region Member Variables

        /// <summary>
        /// Its DialogResult is this panel's result; when the host is shown modally, setting it
        /// closes the host.
        /// </summary>
        private readonly FormDefault _formDefault;

        private IContainer components;
        private LabelControl labelControlInfo;
        private LabelControl labelControlState;
        private LabelControl labelControlStateValue;
        private LabelControl labelControlVersion;
        private LabelControl labelControlVersionValue;
        private LabelControl labelControlCompany;
        private LabelControl labelControlCompanyValue;
        private LabelControl labelControlHardwareId;
        /// <summary>
        /// Only LoadLicenceData fills this box, and its text is sent unchanged to the activation
        /// service, so that method must run before Register is pressed or an empty id is sent.
        /// </summary>
        private TextEdit textEditHardwareId;
        private LabelControl labelControlKey;
        private TextEdit textEditKey;
        private LabelControl labelControlInfo2;
        private SimpleButton simpleButtonRegister;
        private SimpleButton simpleButtonExit;

        #endregion

        #region Constructor

        public LicenceForm(FormDefault formDefault)
        {
            this.InitializeComponent();
            this._formDefault = formDefault;
            // Hooked as the panel is built, so that any close of the host without a registration
            // ends as Abort.
            this._formDefault.FormClosing += new FormClosingEventHandler(this.FormDefault_FormClosing);
            this.InitializeLanguageResource();
        }

        #endregion

        #region Licence

        /// <summary>
        /// The version the licence server knows the edition by (the edition's number).
        /// </summary>
        public string dga(int versionType)
        {
            return versionType.ToString();
        }

        /// <summary>
        /// Shows the state of the licence, its edition and company, and this machine's hardware id.
        /// </summary>
        public void LoadLicenceData()
        {
            // The state is read from Licence on each call, so calling this again after a
            // registration shows the new state; a null permission set leaves the edition blank.
            this.labelControlStateValue.Text = Licence.NeedToRegister() ? Resx.RegisterTheApplication : Resx.SuccessfullyRegistered;
            this.labelControlVersionValue.Text = Parametro.appLogic.Logic.Parameters.TimeTrackPermitions == null ? "" : Parametro.appLogic.Logic.Parameters.TimeTrackPermitions.AppVersionName;
            this.labelControlCompanyValue.Text = Parametro.appLogic.FLicence.Company;
            this.textEditHardwareId.Text = Licence.GetHardwareID();
            // These brand texts override the defaults only because this runs after the
            // constructor's InitializeLanguageResource.
            if (Parametro.appParameters.BrandConfig)
            {
                this.labelControlInfo.Text = Parametro.appParameters.BrandFormLicence;
                this.labelControlInfo2.Text = Parametro.appParameters.BrandFormLicence2;
            }
        }

        private void InitializeLanguageResource()
        {
            this.labelControlInfo.Text = Resx.ThroughThisFormYouHasPossibilityToRegisterTimeTrackInputDataWillBeConfidentialAndNotReleasedToThirdPartiesForAdvertisingPurposes;
            this.labelControlInfo2.Text = Resx.ThisWindowWillAppearWhenTheTimeTrackIsRegistered;
            this.labelControlState.Text = Resx.StateLicense;
            this.labelControlVersion.Text = Resx.Version;
            this.labelControlCompany.Text = Resx.Company;
            this.labelControlHardwareId.Text = Resx.HardwareId;
            this.labelControlKey.Text = Resx.SoftwareKey;
            this.simpleButtonRegister.Text = Resx.Register;
            this.simpleButtonExit.Text = Resx.Exit;
        }

        /// <summary>
        /// Sends the key and the hardware id to the activation service and keeps the licence file it
        /// answers with, when the licence then reads as valid.
        /// </summary>
        private void SimpleButtonRegister_Click(object sender, EventArgs e)
        {
            string key = this.textEditKey.Text.Trim();
            // A key of spaces alone trims to empty and is refused here, without contacting the
            // service.
            if (key == "")
            {
                XtraMessageBox.Show(Resx.MakeSureTheSoftwareKeyEnteredIsCorrect, Resx.License, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textEditKey.Focus();
                return;
            }

            byte[] licenceContent;
            try
            {
                IntellilockWS.ActivationService activationService = new IntellilockWS.ActivationService();
                // The hardware id, the key, a fixed empty byte array and the licence's key table
                // are passed; the answer is the content of the licence file.
                licenceContent = activationService.GetCurrentLicenceVersionWithCompareKeys(this.textEditHardwareId.Text, key, new byte[0], Parametro.appLogic.FLicence.DtLicenceKeys);
            }
            catch (Exception ex)
            {
                // Any exception from the call is logged and reported, and nothing is written.
                Log.Error("Licence registration", ex);
                XtraMessageBox.Show(Resx.UnableToEstablishCommunicationToRegister, Resx.License, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A null or empty answer means no licence came back for this key and id, so the file
            // already there is left as it is.
            if (licenceContent == null || licenceContent.Length == 0)
            {
                XtraMessageBox.Show(Resx.CheckKeyEnteredIsCorrect, Resx.License, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // WriteAllBytes creates the file or overwrites the one there; UpdateLicence reads
                // from the same directory, so the write must come first.
                File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Licence.DataBaseLicenceFileName), licenceContent);
            }
            catch (Exception ex)
            {
                Log.Error("Licence file", ex);
                XtraMessageBox.Show(Resx.UnableToSaveTheLicenseFile, Resx.License, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // When the written file does not give a valid licence, the result stays unset and the
            // user can change the key and try again.
            if (!Parametro.appLogic.FLicence.UpdateLicence(AppDomain.CurrentDomain.BaseDirectory))
            {
                XtraMessageBox.Show(Resx.CheckKeyEnteredIsCorrect, Resx.License, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XtraMessageBox.Show(Resx.RegistrationCompletedSuccessfully, Resx.License, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // FormDefault_FormClosing leaves an OK result as it is.
            this._formDefault.DialogResult = DialogResult.OK;
        }

        private void SimpleButtonExit_Click(object sender, EventArgs e)
        {
            this._formDefault.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Without a registration, closing the window ends the program.
        /// </summary>
        private void FormDefault_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK, including None from the title bar's close button, becomes
            // Abort.
            if (this._formDefault.DialogResult != DialogResult.OK)
            {
                this._formDefault.DialogResult = DialogResult.Abort;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls at fixed positions; the hardware id box is read-only and skipped by
        /// Tab, and the key box has tab index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelControlInfo = new LabelControl();
            this.labelControlState = new LabelControl();
            this.labelControlStateValue = new LabelControl();
            this.labelControlVersion = new LabelControl();
            this.labelControlVersionValue = new LabelControl();
            this.labelControlCompany = new LabelControl();
            this.labelControlCompanyValue = new LabelControl();
            this.labelControlHardwareId = new LabelControl();
            this.textEditHardwareId = new TextEdit();
            this.labelControlKey = new LabelControl();
            this.textEditKey = new TextEdit();
            this.labelControlInfo2 = new LabelControl();
            this.simpleButtonRegister = new SimpleButton();
            this.simpleButtonExit = new SimpleButton();
            this.SuspendLayout();

            this.labelControlInfo.AutoSize = false;
            this.labelControlInfo.Location = new Point(24, 20);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new Size(690, 60);

            this.labelControlState.Location = new Point(24, 100);
            this.labelControlState.Name = "labelControlState";
            this.labelControlState.Size = new Size(180, 20);
            this.labelControlStateValue.Location = new Point(210, 100);
            this.labelControlStateValue.Name = "labelControlStateValue";
            this.labelControlStateValue.Size = new Size(500, 20);

            this.labelControlVersion.Location = new Point(24, 135);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new Size(180, 20);
            this.labelControlVersionValue.Location = new Point(210, 135);
            this.labelControlVersionValue.Name = "labelControlVersionValue";
            this.labelControlVersionValue.Size = new Size(500, 20);

            this.labelControlCompany.Location = new Point(24, 170);
            this.labelControlCompany.Name = "labelControlCompany";
            this.labelControlCompany.Size = new Size(180, 20);
            this.labelControlCompanyValue.Location = new Point(210, 170);
            this.labelControlCompanyValue.Name = "labelControlCompanyValue";
            this.labelControlCompanyValue.Size = new Size(500, 20);

            this.labelControlHardwareId.Location = new Point(24, 210);
            this.labelControlHardwareId.Name = "labelControlHardwareId";
            this.labelControlHardwareId.Size = new Size(180, 20);
            this.textEditHardwareId.Location = new Point(210, 207);
            this.textEditHardwareId.Name = "textEditHardwareId";
            this.textEditHardwareId.Properties.ReadOnly = true;
            this.textEditHardwareId.Size = new Size(300, 22);
            this.textEditHardwareId.TabStop = false;

            this.labelControlKey.Location = new Point(24, 250);
            this.labelControlKey.Name = "labelControlKey";
            this.labelControlKey.Size = new Size(180, 20);
            this.textEditKey.Location = new Point(210, 247);
            this.textEditKey.Name = "textEditKey";
            this.textEditKey.Size = new Size(500, 22);
            this.textEditKey.TabIndex = 0;

            this.labelControlInfo2.AutoSize = false;
            this.labelControlInfo2.Location = new Point(24, 300);
            this.labelControlInfo2.Name = "labelControlInfo2";
            this.labelControlInfo2.Size = new Size(690, 40);

            this.simpleButtonRegister.Location = new Point(480, 520);
            this.simpleButtonRegister.Name = "simpleButtonRegister";
            this.simpleButtonRegister.Size = new Size(110, 30);
            this.simpleButtonRegister.Click += new EventHandler(this.SimpleButtonRegister_Click);
            this.simpleButtonExit.Location = new Point(600, 520);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Size = new Size(110, 30);
            this.simpleButtonExit.Click += new EventHandler(this.SimpleButtonExit_Click);

            this.Controls.Add(this.labelControlInfo);
            this.Controls.Add(this.labelControlState);
            this.Controls.Add(this.labelControlStateValue);
            this.Controls.Add(this.labelControlVersion);
            this.Controls.Add(this.labelControlVersionValue);
            this.Controls.Add(this.labelControlCompany);
            this.Controls.Add(this.labelControlCompanyValue);
            this.Controls.Add(this.labelControlHardwareId);
            this.Controls.Add(this.textEditHardwareId);
            this.Controls.Add(this.labelControlKey);
            this.Controls.Add(this.textEditKey);
            this.Controls.Add(this.labelControlInfo2);
            this.Controls.Add(this.simpleButtonRegister);
            this.Controls.Add(this.simpleButtonExit);
            this.Name = "LicenceForm";
            this.Size = new Size(750, 580);
            this.ResumeLayout(false);
        }
    }
}
