using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    public partial class EmployeesDataAssignmentVacations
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
            this.dateEditVacationsResumeYear = new DevExpress.XtraEditors.DateEdit();
            this.textEditVacationsTotal = new DevExpress.XtraEditors.TextEdit();
            this.textEditVacationsOlder = new DevExpress.XtraEditors.TextEdit();
            this.textEditVacationsCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditVacationsNotes = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.dateEditVacationsResumeYear.Name = "dateEditVacationsResumeYear";
            this.dateEditVacationsResumeYear.Properties.Mask.EditMask = "yyyy";
            this.dateEditVacationsResumeYear.Properties.DisplayFormat.FormatString = "yyyy";
            this.dateEditVacationsResumeYear.Properties.EditFormat.FormatString = "yyyy";
            this.textEditVacationsTotal.Name = "textEditVacationsTotal";
            this.textEditVacationsOlder.Name = "textEditVacationsOlder";
            this.textEditVacationsCode.Name = "textEditVacationsCode";
            this.textEditVacationsNotes.Name = "textEditVacationsNotes";
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;

            this.layoutControl1.Controls.AddRange(new Control[] { this.dateEditVacationsResumeYear, this.textEditVacationsTotal, this.textEditVacationsOlder, this.textEditVacationsCode, this.textEditVacationsNotes, this.simpleButtonSave, this.simpleButtonCancel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem1.Control = this.dateEditVacationsResumeYear;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem3.Control = this.textEditVacationsTotal;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.textEditVacationsOlder;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Control = this.textEditVacationsCode;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.textEditVacationsNotes;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem2.Control = this.simpleButtonSave;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonCancel;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.emptySpaceItem2, this.emptySpaceItem1, this.layoutControlItem2, this.layoutControlItem9 });
            this.dxErrorProvider1.ContainerControl = this;

            this.Controls.Add(this.layoutControl1);
            this.Name = "EmployeesDataAssignmentVacations";
            this.Size = new System.Drawing.Size(420, 240);
            this.Load += new System.EventHandler(this.EmployeesDataAssignmentVacations_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
