using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    public partial class HolidayPopUpData
    {
        /// <summary>
        /// The holiday's name, day, month (the calendar's months until Fixed is changed), year,
        /// fixed, half day, city and description, with Save and Delete; the warnings show in the
        /// text of the delete button's item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditDay = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditYear = new DevExpress.XtraEditors.TextEdit();
            this.checkEditFixed = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditHalfDay = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpEditAddCity = new DevExpress.XtraEditors.LookUpEdit();
            this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFixed = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHalfDay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.textEditName.Name = "textEditName";
            this.textEditDay.Name = "textEditDay";
            this.textEditDay.Validating += new CancelEventHandler(this.textEditDay_Validating);
            this.textEditDay.EditValueChanged += new System.EventHandler((s, e) => this.textEditDay_Validated(this.textEditDay));
            this.comboBoxEditMonth.Name = "comboBoxEditMonth";
            this.comboBoxEditMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (string month in new[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" })
            {
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString(month, Variables.culture));
            }
            this.comboBoxEditMonth.EditValueChanged += new System.EventHandler((s, e) => this.textEditDay_Validated(this.comboBoxEditMonth));
            this.textEditYear.Name = "textEditYear";
            this.textEditYear.EditValueChanged += new System.EventHandler((s, e) => this.textEditDay_Validated(this.textEditYear));
            this.checkEditFixed.Name = "checkEditFixed";
            this.checkEditFixed.Properties.Caption = "";
            this.checkEditFixed.CheckedChanged += new System.EventHandler(this.checkEditFixed_CheckedChanged);
            this.checkEditHalfDay.Name = "checkEditHalfDay";
            this.checkEditHalfDay.Properties.Caption = "";
            this.lookUpEditAddCity.Name = "lookUpEditAddCity";
            this.lookUpEditAddCity.EditValueChanged += new System.EventHandler((s, e) => this.textEditDay_Validated(this.lookUpEditAddCity));
            this.memoEditDescription.Name = "memoEditDescription";
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Click += new System.EventHandler(this.simpleButtonDel_Click);

            this.layoutControl1.Controls.AddRange(new Control[] { this.textEditName, this.textEditDay, this.comboBoxEditMonth, this.textEditYear, this.checkEditFixed, this.checkEditHalfDay, this.lookUpEditAddCity, this.memoEditDescription, this.simpleButtonSave, this.simpleButtonDel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem5.Control = this.textEditName;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.textEditDay;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem2.Control = this.comboBoxEditMonth;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem7.Control = this.textEditYear;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Year";
            this.layoutControlItemFixed.Control = this.checkEditFixed;
            this.layoutControlItemFixed.Name = "layoutControlItemFixed";
            this.layoutControlItemHalfDay.Control = this.checkEditHalfDay;
            this.layoutControlItemHalfDay.Name = "layoutControlItemHalfDay";
            this.layoutControlItem8.Control = this.lookUpEditAddCity;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem3.Control = this.memoEditDescription;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem1.Control = this.simpleButtonSave;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonDel;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem2, this.layoutControlItem7, this.layoutControlItemFixed, this.layoutControlItemHalfDay, this.layoutControlItem8, this.layoutControlItem3, this.emptySpaceItem1, this.layoutControlItem1, this.layoutControlItem9 });
            this.dxErrorProvider1.ContainerControl = this;

            this.Controls.Add(this.layoutControl1);
            this.Dock = DockStyle.Fill;
            this.Name = "HolidayPopUpData";
            this.Size = new System.Drawing.Size(580, 400);
            this.Load += new System.EventHandler(this.HolidayPopUpData_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
