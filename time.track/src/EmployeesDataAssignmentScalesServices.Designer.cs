using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    public partial class EmployeesDataAssignmentScalesServices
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
            this.lookUpEditSchedule = new DevExpress.XtraEditors.LookUpEdit();
            this.dateEditBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEditEndDate = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.lookUpEditSchedule.Name = "lookUpEditSchedule";
            this.dateEditBeginDate.Name = "dateEditBeginDate";
            this.dateEditEndDate.Name = "dateEditEndDate";
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;

            this.layoutControl1.Controls.AddRange(new Control[] { this.lookUpEditSchedule, this.dateEditBeginDate, this.dateEditEndDate, this.simpleButtonSave, this.simpleButtonCancel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem1.Control = this.lookUpEditSchedule;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem3.Control = this.dateEditBeginDate;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.dateEditEndDate;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem2.Control = this.simpleButtonSave;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonCancel;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem3, this.layoutControlItem4, this.emptySpaceItem2, this.emptySpaceItem1, this.layoutControlItem2, this.layoutControlItem9 });
            this.dxErrorProvider1.ContainerControl = this;

            this.Controls.Add(this.layoutControl1);
            this.Name = "EmployeesDataAssignmentScalesServices";
            this.Size = new System.Drawing.Size(420, 180);
            this.Load += new System.EventHandler(this.EmployeesDataAssignmentScalesServices_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
