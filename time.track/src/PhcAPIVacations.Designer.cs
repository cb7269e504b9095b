namespace time.track
{
    partial class PhcAPIVacations
    {
        #region Component Designer generated code

        /// <summary>
        /// The panel the screen's layout is placed in (the screen sizes itself on it).
        /// </summary>
        private DevExpress.XtraEditors.PanelControl PanelControl;

        /// <summary>
        /// The screen's message box and the text of its OK button.
        /// </summary>
        private readonly GlobalMessageBox msgBox = new GlobalMessageBox();

        private readonly string ButtonOK = "OK";

        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.PanelControl = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnObservations = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Text = GeneralUtils.GetResourceByName("Delete");
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Text = GeneralUtils.GetResourceByName("Refresh");
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.PanelControl.Name = "PanelControl";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnDepartment.Name = "gridColumnDepartment";
            this.gridColumnStartDate.Name = "gridColumnStartDate";
            this.gridColumnEndDate.Name = "gridColumnEndDate";
            this.gridColumnObservations.Name = "gridColumnObservations";
            this.PanelControl.Size = new System.Drawing.Size(800, 600);
            this.PanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnId.FieldName = "rhEmployeeNumber";
            this.gridColumnId.Caption = GeneralUtils.GetResourceByName("rhEmployeeNumber");
            this.gridColumnId.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnId);
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumnNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNumber);
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnName);
            this.gridColumnDepartment.FieldName = "Department";
            this.gridColumnDepartment.Caption = GeneralUtils.GetResourceByName("Department");
            this.gridColumnDepartment.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDepartment);
            this.gridColumnStartDate.FieldName = "StartDate";
            this.gridColumnStartDate.Caption = GeneralUtils.GetResourceByName("StartDate");
            this.gridColumnStartDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnStartDate);
            this.gridColumnEndDate.FieldName = "EndDate";
            this.gridColumnEndDate.Caption = GeneralUtils.GetResourceByName("EndDate");
            this.gridColumnEndDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEndDate);
            this.gridColumnObservations.FieldName = "Observations";
            this.gridColumnObservations.Caption = GeneralUtils.GetResourceByName("Observations");
            this.gridColumnObservations.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnObservations);
            this.treeListColumnId.FieldName = "ID";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Size = new System.Drawing.Size(400, 300);
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonExport);
            this.layoutControl1.Controls.Add(this.simpleButtonDel);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControlItem6.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControlItem5.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem7.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem8.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem3.Control = this.simpleButtonDel;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonExport.Click += this.simpleButtonExport_Click;
            this.simpleButtonClose.Click += this.simpleButtonClose_Click;
            this.popupContainerEdit1.Click += this.popupContainerEdit1_Click;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_Closed;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyUp += this.OnTreeListKey;
            this.treeList1.MouseUp += this.CollectSelection;
            this.PanelControl.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.PanelControl);
            this.Name = "PhcAPIVacations";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
