using System;
using System.ComponentModel;
using System.Windows.Forms;
using Data;
using DataLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using log4net;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    public class FormLogin : XtraForm
    {
        private int accessCount = 0;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LabelControl labelControl1;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonOk;
        private TextEdit textEditPassword;
        private TextEdit textEditLogin;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem2;

        public FormLogin()
        {
            this.InitializeComponent();
            this.simpleButtonOk.Click += new EventHandler(this.SimpleButtonOk_Click);
        }

        public void InitializeLanguageResource()
        {
        }
        
        private void SetupForm()
        {
        }

        private void SimpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool ValidateLogin(string login, string password, bool silent)
        {
            return default(bool);
        }

        private void SimpleButtonOk_Click(object sender, EventArgs e)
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
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.labelControl1 = new LabelControl();
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonOk = new SimpleButton();
            this.textEditPassword = new TextEdit();
            this.textEditLogin = new TextEdit();
            this.pictureEdit1 = new PictureEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.textEditLogin);
            this.layoutControl1.Controls.Add(this.textEditPassword);
            this.layoutControl1.Controls.Add(this.simpleButtonOk);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;

            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItem6,
                this.emptySpaceItem2});

            this.pictureEdit1.Name = "pictureEdit1";
            this.textEditLogin.Name = "textEditLogin";
            this.textEditPassword.Name = "textEditPassword";
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.SimpleButtonClose_Click);
            this.labelControl1.Name = "labelControl1";

            this.layoutControlItem1.Control = this.pictureEdit1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Control = this.textEditLogin;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Control = this.textEditPassword;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.simpleButtonOk;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Control = this.simpleButtonClose;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.labelControl1;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.emptySpaceItem2.Name = "emptySpaceItem2";

            this.Controls.Add(this.layoutControl1);
            this.Name = "FormLogin";
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
