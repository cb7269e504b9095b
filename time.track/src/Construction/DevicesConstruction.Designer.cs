namespace time.track.Construction
{
    partial class DevicesConstruction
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
        /// The devices (the one focused takes the constructions), the constructions checked in the
        /// pop-up of their field, and the save and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlDevicesConstruction = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnBeginDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnEndDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.popupContainerEditConstructions = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeListConstructions = new DevExpress.XtraTreeList.TreeList();
            this.treeListConstructionsColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListConstructionsColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListConstructionsColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListConstructionsColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemConstructions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListConstructions)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The devices: number and name.
            this.treeListColumnID.FieldName = "idDevices";
            this.treeListColumnID.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnID.Name = "treeListColumnID";
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Caption = "Device";
            this.treeListColumnName.Visible = true;
            this.treeListColumnBeginDate.FieldName = "beginDate";
            this.treeListColumnBeginDate.Caption = GeneralUtils.GetResourceByName("StartDate");
            this.treeListColumnBeginDate.Name = "treeListColumnBeginDate";
            this.treeListColumnBeginDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.treeListColumnEndDate.FieldName = "endDate";
            this.treeListColumnEndDate.Caption = GeneralUtils.GetResourceByName("EndDate");
            this.treeListColumnEndDate.Name = "treeListColumnEndDate";
            this.treeListColumnEndDate.ColumnEdit = this.repositoryItemDateEdit2;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnID, this.treeListColumnName, this.treeListColumnBeginDate, this.treeListColumnEndDate });
            this.treeList1.Name = "treeList1";
            this.treeList1.KeyFieldName = "idDevices";
            this.treeList1.ParentFieldName = "";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);

            // The constructions, checked in the pop-up of their field.
            this.treeListConstructionsColumnId.FieldName = "id";
            this.treeListConstructionsColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListConstructionsColumnId.Name = "treeListConstructionsColumnId";
            this.treeListConstructionsColumnType.FieldName = "type";
            this.treeListConstructionsColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListConstructionsColumnType.Name = "treeListConstructionsColumnType";
            this.treeListConstructionsColumnName.FieldName = "name";
            this.treeListConstructionsColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListConstructionsColumnName.Name = "treeListConstructionsColumnName";
            this.treeListConstructionsColumnName.Visible = true;
            this.treeListConstructionsColumnNumber.FieldName = "number";
            this.treeListConstructionsColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListConstructionsColumnNumber.Name = "treeListConstructionsColumnNumber";
            this.treeListConstructionsColumnNumber.Visible = true;
            this.treeListConstructions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListConstructionsColumnId, this.treeListConstructionsColumnType, this.treeListConstructionsColumnName, this.treeListConstructionsColumnNumber });
            this.treeListConstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListConstructions.Name = "treeListConstructions";
            this.treeListConstructions.KeyFieldName = "id";
            this.treeListConstructions.ParentFieldName = "";
            this.treeListConstructions.OptionsView.ShowCheckBoxes = true;
            this.treeListConstructions.StateImageList = this.imageCollection1;
            this.treeListConstructions.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListConstructions_GetStateImage);
            this.treeListConstructions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListConstructions_KeyDown);
            this.treeListConstructions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListConstructions_MouseDown);
            this.treeListConstructions.AfterCheckNode += (s, e) => this.updateNodeStates(e.Node);
            this.popupContainerControl1.Controls.Add(this.treeListConstructions);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(300, 240);
            this.popupContainerEditConstructions.Name = "popupContainerEditConstructions";
            this.popupContainerEditConstructions.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEditConstructions.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEditConstructionsClosed);

            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);

            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.treeList1, this.popupContainerEditConstructions, this.simpleButtonSave, this.simpleButtonClose, this.popupContainerControl1 });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem3.Control = this.treeList1;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItemConstructions.Control = this.popupContainerEditConstructions;
            this.layoutControlItemConstructions.Name = "layoutControlItemConstructions";
            this.layoutControlItemConstructions.Text = "Constructions";
            this.layoutControlItem1.Control = this.simpleButtonSave;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem3, this.layoutControlItemConstructions, this.emptySpaceItem3, this.emptySpaceItem1, this.layoutControlItem1, this.layoutControlItem2 });

            this.groupControlDevicesConstruction.Controls.Add(this.layoutControl1);
            this.groupControlDevicesConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlDevicesConstruction.Name = "groupControlDevicesConstruction";
            this.groupControlDevicesConstruction.Text = "Constructions of the devices";
            this.Controls.Add(this.groupControlDevicesConstruction);
            this.Name = "DevicesConstruction";
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListConstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlDevicesConstruction;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditConstructions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraTreeList.TreeList treeListConstructions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListConstructionsColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListConstructionsColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListConstructionsColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListConstructionsColumnNumber;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBeginDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
    }
}
