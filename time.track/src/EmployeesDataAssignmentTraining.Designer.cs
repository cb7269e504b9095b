using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    public partial class EmployeesDataAssignmentTraining
    {
        /// <summary>
        /// The panel's editors one under the other, Save and Cancel below them (Cancel closes the
        /// dialog without saving).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditTrainingName = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingDescription = new DevExpress.XtraEditors.TextEdit();
            this.dateEditTraining = new DevExpress.XtraEditors.DateEdit();
            this.textEditTrainingHours = new DevExpress.XtraEditors.TextEdit();
            this.checkEditPresence = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEfficiency = new DevExpress.XtraEditors.CheckEdit();
            this.textEditTrainingArea = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingInitiative = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingSchedule = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingEntity = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingCertified = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingTheme = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingEntityName = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrainingValue = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.textEditTrainingName.Name = "textEditTrainingName";
            this.textEditTrainingDescription.Name = "textEditTrainingDescription";
            this.dateEditTraining.Name = "dateEditTraining";
            this.textEditTrainingHours.Name = "textEditTrainingHours";
            this.checkEditPresence.Name = "checkEditPresence";
            this.checkEditPresence.Properties.Caption = "";
            this.checkEditEfficiency.Name = "checkEditEfficiency";
            this.checkEditEfficiency.Properties.Caption = "";
            this.textEditTrainingArea.Name = "textEditTrainingArea";
            this.textEditTrainingInitiative.Name = "textEditTrainingInitiative";
            this.textEditTrainingSchedule.Name = "textEditTrainingSchedule";
            this.textEditTrainingEntity.Name = "textEditTrainingEntity";
            this.textEditTrainingCertified.Name = "textEditTrainingCertified";
            this.textEditTrainingTheme.Name = "textEditTrainingTheme";
            this.textEditTrainingEntityName.Name = "textEditTrainingEntityName";
            this.textEditTrainingValue.Name = "textEditTrainingValue";
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;

            this.layoutControl1.Controls.AddRange(new Control[] { this.textEditTrainingName, this.textEditTrainingDescription, this.dateEditTraining, this.textEditTrainingHours, this.checkEditPresence, this.checkEditEfficiency, this.textEditTrainingArea, this.textEditTrainingInitiative, this.textEditTrainingSchedule, this.textEditTrainingEntity, this.textEditTrainingCertified, this.textEditTrainingTheme, this.textEditTrainingEntityName, this.textEditTrainingValue, this.simpleButtonSave, this.simpleButtonCancel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem1.Control = this.textEditTrainingName;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem5.Control = this.textEditTrainingDescription;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.dateEditTraining;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Control = this.textEditTrainingHours;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem3.Control = this.checkEditPresence;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.checkEditEfficiency;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem8.Control = this.textEditTrainingArea;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem10.Control = this.textEditTrainingInitiative;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem11.Control = this.textEditTrainingSchedule;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem12.Control = this.textEditTrainingEntity;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem13.Control = this.textEditTrainingCertified;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem14.Control = this.textEditTrainingTheme;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem15.Control = this.textEditTrainingEntityName;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem16.Control = this.textEditTrainingValue;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem2.Control = this.simpleButtonSave;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonCancel;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem8, this.layoutControlItem10, this.layoutControlItem11, this.layoutControlItem12, this.layoutControlItem13, this.layoutControlItem14, this.layoutControlItem15, this.layoutControlItem16, this.emptySpaceItem2, this.emptySpaceItem1, this.layoutControlItem2, this.layoutControlItem9 });
            this.dxErrorProvider1.ContainerControl = this;

            this.Controls.Add(this.layoutControl1);
            this.Name = "EmployeesDataAssignmentTraining";
            this.Size = new System.Drawing.Size(420, 510);
            this.Load += new System.EventHandler(this.EmployeesDataAssignmentTraining_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
