namespace time.track.Construction
{
    partial class DetailConstruction
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The fields of a construction (name, place, number, begin and end dates, active, cost
        /// center and department in their pop-ups) and the save and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEditConstructionName = new DevExpress.XtraEditors.TextEdit();
            this.textEditConstructionPlace = new DevExpress.XtraEditors.TextEdit();
            this.textEditNumber = new DevExpress.XtraEditors.TextEdit();
            this.dateEditConstructionBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEditConstructionEndDate = new DevExpress.XtraEditors.DateEdit();
            this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
            this.popupContainerEditCostCenter = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeListCostCenter = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeListDeps = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnDepsId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDepsType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDepsName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDepsNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItemConstructionName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemConstructionPlace = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemConstructionBeginDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemConstrctionEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCostCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDeps)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.textEditConstructionName.Name = "textEditConstructionName";
            this.textEditConstructionPlace.Name = "textEditConstructionPlace";
            this.textEditNumber.Name = "textEditNumber";
            this.textEditNumber.Text = "0000";
            this.dateEditConstructionBeginDate.Name = "dateEditConstructionBeginDate";
            this.dateEditConstructionEndDate.Name = "dateEditConstructionEndDate";
            this.checkEditActive.Name = "checkEditActive";
            this.checkEditActive.Properties.Caption = "Active";
            this.checkEditActive.Checked = true;

            // The cost centers, checked in the pop-up of their field.
            this.treeListColumnId.FieldName = "id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListCostCenter.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeListCostCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListCostCenter.Name = "treeListCostCenter";
            this.treeListCostCenter.KeyFieldName = "id";
            this.treeListCostCenter.ParentFieldName = "idParent";
            this.treeListCostCenter.OptionsView.ShowCheckBoxes = true;
            this.treeListCostCenter.StateImageList = this.imageCollection1;
            this.treeListCostCenter.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListCostCenter_GetStateImage);
            this.treeListCostCenter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListCostCenter_KeyDown);
            this.treeListCostCenter.AfterCheckNode += (s, e) => this.updateCostCenterNodes(e.Node);
            this.popupContainerControl1.Controls.Add(this.treeListCostCenter);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(300, 240);
            this.popupContainerEditCostCenter.Name = "popupContainerEditCostCenter";
            this.popupContainerEditCostCenter.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEditCostCenter.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEditCostCenterClosed);

            // The departments, checked in the pop-up of their field.
            this.treeListColumnDepsId.FieldName = "id";
            this.treeListColumnDepsId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnDepsId.Name = "treeListColumnDepsId";
            this.treeListColumnDepsType.FieldName = "type";
            this.treeListColumnDepsType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnDepsType.Name = "treeListColumnDepsType";
            this.treeListColumnDepsName.FieldName = "name";
            this.treeListColumnDepsName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnDepsName.Name = "treeListColumnDepsName";
            this.treeListColumnDepsName.Visible = true;
            this.treeListColumnDepsNumber.FieldName = "number";
            this.treeListColumnDepsNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnDepsNumber.Name = "treeListColumnDepsNumber";
            this.treeListDeps.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnDepsId, this.treeListColumnDepsType, this.treeListColumnDepsName, this.treeListColumnDepsNumber });
            this.treeListDeps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListDeps.Name = "treeListDeps";
            this.treeListDeps.KeyFieldName = "id";
            this.treeListDeps.ParentFieldName = "idParent";
            this.treeListDeps.OptionsView.ShowCheckBoxes = true;
            this.treeListDeps.StateImageList = this.imageCollection1;
            this.treeListDeps.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListDeps_GetStateImage);
            this.treeListDeps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListDeps_KeyDown);
            this.treeListDeps.AfterCheckNode += (s, e) => this.updateDepartmentNodes(e.Node);
            this.popupContainerControl2.Controls.Add(this.treeListDeps);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new System.Drawing.Size(300, 240);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl2;
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);

            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);

            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.textEditConstructionName, this.textEditConstructionPlace, this.textEditNumber, this.dateEditConstructionBeginDate, this.dateEditConstructionEndDate, this.checkEditActive, this.popupContainerEditCostCenter, this.popupContainerEdit1, this.simpleButtonSave, this.simpleButtonClose, this.popupContainerControl1, this.popupContainerControl2 });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItemConstructionName.Control = this.textEditConstructionName;
            this.layoutControlItemConstructionName.Name = "layoutControlItemConstructionName";
            this.layoutControlItemConstructionName.Text = "Name";
            this.layoutControlItemConstructionPlace.Control = this.textEditConstructionPlace;
            this.layoutControlItemConstructionPlace.Name = "layoutControlItemConstructionPlace";
            this.layoutControlItemConstructionPlace.Text = "Place";
            this.layoutControlItemNumber.Control = this.textEditNumber;
            this.layoutControlItemNumber.Name = "layoutControlItemNumber";
            this.layoutControlItemNumber.Text = "Number";
            this.layoutControlItemConstructionBeginDate.Control = this.dateEditConstructionBeginDate;
            this.layoutControlItemConstructionBeginDate.Name = "layoutControlItemConstructionBeginDate";
            this.layoutControlItemConstructionBeginDate.Text = "Begin date";
            this.layoutControlItemConstrctionEndDate.Control = this.dateEditConstructionEndDate;
            this.layoutControlItemConstrctionEndDate.Name = "layoutControlItemConstrctionEndDate";
            this.layoutControlItemConstrctionEndDate.Text = "End date";
            this.layoutControlItem3.Control = this.checkEditActive;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem5.Control = this.popupContainerEditCostCenter;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Cost center";
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Department";
            this.layoutControlItem1.Control = this.simpleButtonSave;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItemNumber, this.layoutControlItemConstructionName, this.layoutControlItemConstructionPlace, this.layoutControlItemConstructionBeginDate, this.layoutControlItemConstrctionEndDate, this.layoutControlItem3, this.layoutControlItem5, this.layoutControlItem4, this.emptySpaceItem5, this.emptySpaceItem1, this.layoutControlItem1, this.layoutControlItem2, this.emptySpaceItem2 });

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Construction";
            this.Controls.Add(this.groupControl1);
            this.Name = "DetailConstruction";
            ((System.ComponentModel.ISupportInitialize)(this.treeListCostCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDeps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditConstructionName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionName;
        private DevExpress.XtraEditors.TextEdit textEditConstructionPlace;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionPlace;
        private DevExpress.XtraEditors.DateEdit dateEditConstructionEndDate;
        private DevExpress.XtraEditors.DateEdit dateEditConstructionBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstrctionEndDate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEditNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraTreeList.TreeList treeListCostCenter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditCostCenter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraTreeList.TreeList treeListDeps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsNumber;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
    }
}
