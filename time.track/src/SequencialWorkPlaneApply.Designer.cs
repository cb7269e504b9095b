using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    public partial class SequencialWorkPlaneApply
    {
        /// <summary>
        /// The sequence (its days, start number, cyclic and its schedules' grid), the profile and the
        /// period it is applied to, the week days it is applied on, and Apply, Clean and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lookUpEditSequencialSchedules = new DevExpress.XtraEditors.LookUpEdit();
            this.textEditSSnumbDays = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditSeqStartNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditCyclic = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIdSchedule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMinWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEntryHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExitHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScheduleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.lookUpEditProfile = new DevExpress.XtraEditors.LookUpEdit();
            this.dateEditSart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.checkedListBoxControlApplyDays = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClean = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControlMain).BeginInit();
            this.layoutControlMain.SuspendLayout();
            this.SuspendLayout();

            this.lookUpEditSequencialSchedules.Name = "lookUpEditSequencialSchedules";
            this.lookUpEditSequencialSchedules.EditValueChanged += new System.EventHandler(this.lookUpEditSequencialSchedules_EditValueChanged);
            this.textEditSSnumbDays.Name = "textEditSSnumbDays";
            this.textEditSSnumbDays.Properties.ReadOnly = true;
            this.comboBoxEditSeqStartNumber.Name = "comboBoxEditSeqStartNumber";
            this.checkEditCyclic.Name = "checkEditCyclic";
            this.checkEditCyclic.Checked = true;

            this.gridColumnId.FieldName = "Id";
            this.gridColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnIdSchedule.FieldName = "IdSchedule";
            this.gridColumnIdSchedule.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnIdSchedule.Name = "gridColumnIdSchedule";
            this.gridColumnMinWorkHours.FieldName = "MinWorkHours";
            this.gridColumnMinWorkHours.Name = "gridColumnMinWorkHours";
            this.gridColumnMinWorkHours.ColumnEdit = this.repositoryItemTimeEdit1;
            this.gridColumnEntryHour.FieldName = "EntryHour";
            this.gridColumnEntryHour.Name = "gridColumnEntryHour";
            this.gridColumnEntryHour.ColumnEdit = this.repositoryItemTimeEdit1;
            this.gridColumnExitHour.FieldName = "ExitHour";
            this.gridColumnExitHour.Name = "gridColumnExitHour";
            this.gridColumnExitHour.ColumnEdit = this.repositoryItemTimeEdit1;
            this.gridColumnScheduleName.FieldName = "ScheduleName";
            this.gridColumnScheduleName.Name = "gridColumnScheduleName";
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumnId, this.gridColumnIdSchedule, this.gridColumnMinWorkHours, this.gridColumnEntryHour, this.gridColumnExitHour, this.gridColumnScheduleName });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });

            this.lookUpEditProfile.Name = "lookUpEditProfile";
            this.lookUpEditProfile.EditValueChanged += new System.EventHandler(this.lookUpEditProfile_EditValueChanged);
            this.dateEditSart.Name = "dateEditSart";
            this.dateEditSart.EditValueChanged += new System.EventHandler(this.dateEditSart_EditValueChanged);
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStop.EditValueChanged += new System.EventHandler(this.dateEditStop_EditValueChanged);
            // Monday to Saturday, items 0 to 5 (captioned in InitializeLanguageResource).
            this.checkedListBoxControlApplyDays.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(1), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(2),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(3), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(4),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(5), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(6) });
            this.checkedListBoxControlApplyDays.Name = "checkedListBoxControlApplyDays";

            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            this.simpleButtonClean.Name = "simpleButtonClean";
            this.simpleButtonClean.Click += new System.EventHandler(this.simpleButtonClean_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);

            this.layoutControlMain.Controls.AddRange(new Control[] { this.lookUpEditSequencialSchedules, this.textEditSSnumbDays, this.comboBoxEditSeqStartNumber, this.checkEditCyclic,
                this.gridControl1, this.lookUpEditProfile, this.dateEditSart, this.dateEditStop, this.checkedListBoxControlApplyDays, this.simpleButtonApply, this.simpleButtonClean, this.simpleButtonCancel });
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup3;
            this.layoutControlItem1.Control = this.lookUpEditSequencialSchedules;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem8.Control = this.textEditSSnumbDays;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem13.Control = this.comboBoxEditSeqStartNumber;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem11.Control = this.checkEditCyclic;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem9.Control = this.gridControl1;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(500, 200);
            this.layoutControlItem5.Control = this.lookUpEditProfile;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.dateEditSart;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Control = this.dateEditStop;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem10.Control = this.checkedListBoxControlApplyDays;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem10.Size = new System.Drawing.Size(200, 120);
            this.layoutControlItem3.Control = this.simpleButtonApply;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonClean;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonCancel;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem8, this.layoutControlItem13, this.layoutControlItem11, this.layoutControlItem9 });
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.emptySpaceItem2 });
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem10, this.emptySpaceItem3 });
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlGroup1, this.layoutControlGroup4, this.layoutControlGroup2,
                this.emptySpaceItem1, this.layoutControlItem3, this.layoutControlItem2, this.layoutControlItem4 });

            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Name = "groupControlMain";
            this.Controls.Add(this.groupControlMain);
            this.Name = "SequencialWorkPlaneApply";
            this.Size = new System.Drawing.Size(720, 620);
            this.Load += new System.EventHandler(this.SequencialWorkPlaneApply_Load);
            ((ISupportInitialize)this.layoutControlMain).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
