/*
 * Dialog for editing the client login. On opening, the text field shows the current _client value;
 * OK stores the edited text back in _client and closes with OK, while Close closes with Cancel and
 * leaves _client unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace time.track
{
    /// <summary>
    /// The window where the client's login is entered: OK keeps it (_client) and closes the window
    /// with OK; Close closes it without.
    /// </summary>
    public partial class FormClient
    {
        public FormClient()
        {
            InitializeComponent();
            InitializeLanguageResource();
            // This has to come after InitializeComponent, which creates textEditLogin.
            this.textEditLogin.Text = _client;
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            _client = this.textEditLogin.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter and Escape trigger the OK and Close buttons, because they are set as AcceptButton
        /// and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonOk = new SimpleButton();
            this.textEditLogin = new TextEdit();
            this.pictureEdit1 = new PictureEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.pictureEdit1.Name = "pictureEdit1";
            this.textEditLogin.Name = "textEditLogin";
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new EventHandler(this.simpleButtonOk_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);

            this.layoutControlItem1.Control = this.pictureEdit1;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.textEditLogin;
            this.layoutControlItem4.Control = this.simpleButtonOk;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonClose;
            this.layoutControlItem5.TextVisible = false;

            // The picture and the login, then the buttons.
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlGroup2, this.layoutControlItem4, this.layoutControlItem5 });
            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.textEditLogin);
            this.layoutControl1.Controls.Add(this.simpleButtonOk);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;

            this.AcceptButton = this.simpleButtonOk;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClient";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
