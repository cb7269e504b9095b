namespace time.track
{
    partial class RepAllEmployeesExtraHours
    {
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCheck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnEmployee;

        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnEmployee = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.simpleButtonGenerateReport.Name = "simpleButtonGenerateReport";
            this.simpleButtonGenerateReport.Text = GeneralUtils.GetResourceByName("GenerateReport");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = GeneralUtils.GetResourceByName("Cancel");
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Text = GeneralUtils.GetResourceByName("Refresh");
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonRecalculate.Text = GeneralUtils.GetResourceByName("Recalculate");
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            // The columns in the order the screen reads them: the tick (0), the name (1), the
            // employee (2: his id, none for a department), then the tree's id, type and number.
            this.treeListColumnCheck.FieldName = "Check";
            this.treeList1.Columns.Add(this.treeListColumnCheck);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnEmployee.FieldName = "Employee";
            this.treeList1.Columns.Add(this.treeListColumnEmployee);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnName);
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumnNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNumber);
            this.gridColumnIdEmployee.FieldName = "idEmployee";
            this.gridColumnIdEmployee.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridView1.Columns.Add(this.gridColumnIdEmployee);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControlItem10.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControlItem11.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem11);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControlItem7.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControl1.Controls.Add(this.simpleButtonRecalculate);
            this.layoutControlItem8.Control = this.simpleButtonRecalculate;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControlItem9.Control = this.bt_designerReport;
            this.layoutControlGroup2.AddItem(this.layoutControlItem9);
            this.layoutControl1.Controls.Add(this.simpleButtonGenerateReport);
            this.layoutControlItem2.Control = this.simpleButtonGenerateReport;
            this.layoutControlGroup2.AddItem(this.layoutControlItem2);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControlItem3.Control = this.simpleButtonCancel;
            this.layoutControlGroup2.AddItem(this.layoutControlItem3);
            this.layoutControlGroup2.AddItem(this.emptySpaceItem2);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonRecalculate.Click += this.simpleButtonRecalculate_Click;
            this.simpleButtonGenerateReport.Click += this.simpleButtonGenerateReport_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.simpleButtonCancel.Click += (s, e) => main.removeXtraUserControl(this);
            this.popupContainerEdit1.Closed += this.popupContainerControl1_CloseUp;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            // The user ticks the nodes in their check boxes; a tick is the node's check column, and the
            // field lists the names ticked (as a tick by Space does), which closing the popup keeps.
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.AfterCheckNode += (s, e) =>
            {
                e.Node.SetValue(this.treeListColumnCheck, e.Node.Checked);
                this.popupContainerEdit1.Text = this.getTreeListNodesDescription();
            };
            this.Load += this.RepAllEmployeesExtraHours_Load;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "RepAllEmployeesExtraHours";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
