using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using time.track.framework;

namespace time.track
{
    public partial class FormClient : DevExpress.XtraEditors.XtraForm
    {
        public string _client = "";

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.TextEdit textEditLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;


        /// <summary>
        /// InitializeLanguageResource
        /// </summary>
        public void InitializeLanguageResource()
        {

            //simpleButtonOk
            this.simpleButtonOk.Text = Program.ProgramSystemClass.sysMessage.buttonOk;
            this.layoutControlItem4.Text = Program.ProgramSystemClass.sysMessage.buttonOk;

            //simpleButtonClose
            this.simpleButtonClose.Text = Program.ProgramSystemClass.sysMessage.buttonClose;
            this.layoutControlItem5.Text = Program.ProgramSystemClass.sysMessage.buttonClose;
            
            //FormClient
            this.Text = Program.ProgramSystemClass.sysMessage.loginFormClient;
        }
    }
}
