using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace time.track
{
    public partial class FormLoginActiveDirectory
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.pictureEdit1 = new PictureEdit();
            this.textEditDomain = new TextEdit();
            this.textEditLogin = new TextEdit();
            this.textEditPassword = new TextEdit();
            this.simpleButtonOk = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonLoginManual = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.textEditDomain);
            this.layoutControl1.Controls.Add(this.textEditLogin);
            this.layoutControl1.Controls.Add(this.textEditPassword);
            this.layoutControl1.Controls.Add(this.simpleButtonOk);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.simpleButtonLoginManual);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;

            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem7,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.emptySpaceItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem6,
                this.emptySpaceItem2});

            this.pictureEdit1.Name = "pictureEdit1";
            this.textEditDomain.Name = "textEditDomain";
            this.textEditLogin.Name = "textEditLogin";
            this.textEditPassword.Name = "textEditPassword";
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new EventHandler(this.simpleButtonOk_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.DialogResult = DialogResult.Cancel;
            // Login with the program's own user and password: Startup then shows FormLogin.
            this.simpleButtonLoginManual.Name = "simpleButtonLoginManual";
            this.simpleButtonLoginManual.DialogResult = DialogResult.No;

            this.layoutControlItem1.Control = this.pictureEdit1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem7.Control = this.textEditDomain;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem4.Control = this.textEditLogin;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Control = this.textEditPassword;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem2.Control = this.simpleButtonOk;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Control = this.simpleButtonClose;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem6.Control = this.simpleButtonLoginManual;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Name = "emptySpaceItem2";

            this.Controls.Add(this.layoutControl1);
            this.Name = "FormLoginActiveDirectory";
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The window's look: a fixed dialog in the middle of the screen, the password hidden, Enter
        /// logs in, and the texts in the program's language. Closing it (Cancel) ends the program;
        /// the manual login (No) goes on to FormLogin.
        /// </summary>
        private void InitializeFormGraphicLayout()
        {
            // The program's message box, the one the handlers close before showing the next.
            if (XtraMessageBox.MsgBoxReference == null)
            {
                XtraMessageBox.MsgBoxReference = new time.track.framework.FormMessageBox();
            }
            this.textEditPassword.Properties.PasswordChar = '*';
            this.AcceptButton = this.simpleButtonOk;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(380, 300);
            this.InitializeLanguageResource();
        }
    }
}
