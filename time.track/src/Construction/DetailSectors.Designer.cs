namespace time.track.Construction
{
    partial class DetailSectors
    {
        #region Component Designer generated code

        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkedListBoxControlMachines = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditNumber = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkedListBoxControlSectors = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlItemSectorsDependent = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditLastSector = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemLastSector = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditCode = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.textEditName.Name = "textEditName";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.checkEditActive.Name = "checkEditActive";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.checkedListBoxControlMachines.Name = "checkedListBoxControlMachines";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.spinEditNumber.Name = "spinEditNumber";
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.checkedListBoxControlSectors.Name = "checkedListBoxControlSectors";
            this.layoutControlItemSectorsDependent.Name = "layoutControlItemSectorsDependent";
            this.checkEditLastSector.Name = "checkEditLastSector";
            this.layoutControlItemLastSector.Name = "layoutControlItemLastSector";
            this.textEditCode.Name = "textEditCode";
            this.layoutControlItemCode.Name = "layoutControlItemCode";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.simpleButtonSave);
            this.layoutControl1.Controls.Add(this.checkEditActive);
            this.layoutControl1.Controls.Add(this.spinEditNumber);
            this.layoutControl1.Controls.Add(this.checkEditLastSector);
            this.layoutControl1.Controls.Add(this.textEditCode);
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlGroup1.AddItem(this.layoutControlItemName);
            this.layoutControlItem1.Control = this.simpleButtonSave;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem3.Control = this.checkEditActive;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem9.Control = this.spinEditNumber;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItemLastSector.Control = this.checkEditLastSector;
            this.layoutControlGroup1.AddItem(this.layoutControlItemLastSector);
            this.layoutControlItemCode.Control = this.textEditCode;
            this.layoutControlGroup1.AddItem(this.layoutControlItemCode);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem7);
            this.Controls.Add(this.groupControl1);
            this.Name = "DetailSectors";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
