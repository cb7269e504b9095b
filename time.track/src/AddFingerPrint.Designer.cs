using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace time.track
{
    public partial class AddFingerPrint
    {
        /// <summary>
        /// The instruction, the right hand's five finger buttons and the left hand's, the normal and
        /// backup finger buttons, the capture's result and count, then Save, Cancel and Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupRigthHand = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupLeftHand = new DevExpress.XtraLayout.LayoutControlGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlResult = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCount = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxFingerPrint = new PictureBox();
            this.buttonNormalFinger = new Button();
            this.buttonBackupFinger = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.button10 = new Button();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNormalFinger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBackupFinger = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            Button[] fingers = { this.button1, this.button2, this.button3, this.button4, this.button5, this.button6, this.button7, this.button8, this.button9, this.button10 };
            for (int i = 0; i < fingers.Length; i++)
            {
                fingers[i].Name = "button" + (i + 1);
                fingers[i].Text = (i + 1).ToString();
                fingers[i].Size = new Size(60, 28);
            }
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.buttonNormalFinger.Name = "buttonNormalFinger";
            this.buttonNormalFinger.Click += new System.EventHandler(this.buttonNormalFinger_Click);
            this.buttonBackupFinger.Name = "buttonBackupFinger";
            this.buttonBackupFinger.Enabled = false;
            this.buttonBackupFinger.Click += new System.EventHandler(this.buttonBackupFinger_Click);
            this.labelControl2.Name = "labelControl2";
            this.labelControlResult.Name = "labelControlResult";
            this.labelControlCount.Name = "labelControlCount";
            this.pictureBoxFingerPrint.Name = "pictureBoxFingerPrint";
            this.pictureBoxFingerPrint.Size = new Size(120, 140);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);

            this.layoutControl1.Controls.AddRange(new Control[] { this.labelControl2, this.button1, this.button2, this.button3, this.button4, this.button5, this.button6, this.button7, this.button8, this.button9, this.button10, this.buttonNormalFinger, this.buttonBackupFinger, this.labelControlResult, this.labelControlCount, this.simpleButtonSave, this.simpleButtonCancel, this.simpleButtonClose, this.pictureBoxFingerPrint });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem15.Control = this.labelControl2;
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem1.Control = this.button1;
            this.layoutControlItem2.Control = this.button2;
            this.layoutControlItem3.Control = this.button3;
            this.layoutControlItem4.Control = this.button4;
            this.layoutControlItem5.Control = this.button5;
            this.layoutControlItem6.Control = this.button6;
            this.layoutControlItem7.Control = this.button7;
            this.layoutControlItem8.Control = this.button8;
            this.layoutControlItem9.Control = this.button9;
            this.layoutControlItem17.Control = this.button10;
            this.layoutControlItemNormalFinger.Control = this.buttonNormalFinger;
            this.layoutControlItemBackupFinger.Control = this.buttonBackupFinger;
            this.layoutControlItem11.Control = this.labelControlResult;
            this.layoutControlItem12.Control = this.labelControlCount;
            this.layoutControlItem13.Control = this.simpleButtonSave;
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItemButtonCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemButtonCancel.TextVisible = false;
            this.layoutControlItem14.Control = this.simpleButtonClose;
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlGroupRigthHand.Name = "layoutControlGroupRigthHand";
            this.layoutControlGroupRigthHand.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5 });
            this.layoutControlGroupLeftHand.Name = "layoutControlGroupLeftHand";
            this.layoutControlGroupLeftHand.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem17 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem15, this.emptySpaceItem1, this.layoutControlGroupRigthHand, this.layoutControlGroupLeftHand, this.emptySpaceItem2, this.layoutControlItemNormalFinger, this.layoutControlItemBackupFinger, this.emptySpaceItem3, this.layoutControlItem11, this.layoutControlItem12, this.emptySpaceItem4, this.layoutControlItem13, this.layoutControlItemButtonCancel, this.layoutControlItem14 });

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "AddFingerPrint";
            this.Size = new Size(420, 640);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
