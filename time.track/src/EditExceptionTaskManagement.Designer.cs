using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace time.track
{
    public partial class EditExceptionTaskManagement
    {
        /// <summary>
        /// The screen's controls: the period and the tree of departments/employees at the top; the
        /// tab of the task movements (employee, day, time, entry or exit, device, task,
        /// justification) with Add and Delete; Save and Cancel at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.imageCollection1 = new ImageCollection(this.components);
            this.imageCollection3 = new ImageCollection(this.components);
            this.layoutControl1 = new LayoutControl();
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new TreeListColumn();
            this.treeListColumnType = new TreeListColumn();
            this.treeListColumnName = new TreeListColumn();
            this.treeListColumnNumber = new TreeListColumn();
            this.dateEditEndDate = new DateEdit();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPageMoviments = new XtraTabPage();
            this.layoutControl2 = new LayoutControl();
            this.gridControlMoviments = new GridControl();
            this.gridViewMoviments = new GridView();
            this.gridColumnIdMoviments = new GridColumn();
            this.gridColumnMovimentDate = new GridColumn();
            this.repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            this.gridColumnMovimentTime = new GridColumn();
            this.repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
            this.gridColumnMovimentType = new GridColumn();
            this.repositoryItemImageComboBox3 = new RepositoryItemImageComboBox();
            this.gridColumnDevice = new GridColumn();
            this.gridColumnJustification = new GridColumn();
            this.repositoryItemCalcEdit1 = new RepositoryItemCalcEdit();
            this.repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            this.checkEditRemoveBreakHour = new CheckEdit();
            this.simpleButtonAddMoviment = new SimpleButton();
            this.simpleButtonDelMoviment = new SimpleButton();
            this.layoutControlGroup5 = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonSave = new SimpleButton();
            this.dateEditBeginDate = new DateEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem21 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem19 = new LayoutControlItem();
            this.gridView3 = new GridView();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnEmployeeName = new GridColumn();
            this.gridColumnIdEmployees = new GridColumn();
            this.gridColumnWorkCode = new GridColumn();
            this.gridColumnTaskName = new GridColumn();

            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.StateImageList = this.imageCollection3;
            this.treeList1.GetStateImage += new GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnNumber.Visible = true;
            this.treeListColumnNumber.VisibleIndex = 1;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerControl1_Leave);
            this.dateEditBeginDate.Name = "dateEditBeginDate";
            this.dateEditEndDate.Name = "dateEditEndDate";
            this.dateEditBeginDate.EditValueChanged += new System.EventHandler(this.dateEditDate_EditValueChanged);
            this.dateEditEndDate.EditValueChanged += new System.EventHandler(this.dateEditDate_EditValueChanged);
            // 
            // task movements of the period
            // 
            this.gridControlMoviments.MainView = this.gridViewMoviments;
            this.gridControlMoviments.Name = "gridControlMoviments";
            this.gridControlMoviments.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemDateEdit1, this.repositoryItemTimeEdit2, this.repositoryItemImageComboBox3, this.repositoryItemCalcEdit1, this.repositoryItemLookUpEdit1 });
            this.gridControlMoviments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewMoviments, this.gridView3 });
            this.gridViewMoviments.GridControl = this.gridControlMoviments;
            this.gridViewMoviments.Name = "gridViewMoviments";
            this.gridViewMoviments.Columns.AddRange(new GridColumn[] { this.gridColumnIdMoviments, this.gridColumnIdEmployees, this.gridColumnNumber, this.gridColumnEmployeeName, this.gridColumnMovimentDate, this.gridColumnMovimentTime,
                this.gridColumnMovimentType, this.gridColumnDevice, this.gridColumnWorkCode, this.gridColumnTaskName, this.gridColumnJustification });
            this.gridViewMoviments.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewMoviments_CellValueChanged);
            this.gridView3.GridControl = this.gridControlMoviments;
            this.gridView3.Name = "gridView3";
            this.gridColumnIdMoviments.FieldName = "ID_TIMETRACK";
            this.gridColumnIdMoviments.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnIdMoviments.Name = "gridColumnIdMoviments";
            this.gridColumnIdEmployees.FieldName = "ID_EMPLOYEES";
            this.gridColumnIdEmployees.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnIdEmployees.Name = "gridColumnIdEmployees";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.Visible = true;
            this.gridColumnEmployeeName.FieldName = "EmployeeName";
            this.gridColumnEmployeeName.Caption = GeneralUtils.GetResourceByName("EmployeeName");
            this.gridColumnEmployeeName.Name = "gridColumnEmployeeName";
            this.gridColumnEmployeeName.Visible = true;
            this.gridColumnMovimentDate.FieldName = "Date";
            this.gridColumnMovimentDate.Caption = GeneralUtils.GetResourceByName("Date");
            this.gridColumnMovimentDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumnMovimentDate.Name = "gridColumnMovimentDate";
            this.gridColumnMovimentDate.Visible = true;
            this.gridColumnMovimentTime.FieldName = "Time";
            this.gridColumnMovimentTime.Caption = GeneralUtils.GetResourceByName("Time");
            this.gridColumnMovimentTime.ColumnEdit = this.repositoryItemTimeEdit2;
            this.gridColumnMovimentTime.Name = "gridColumnMovimentTime";
            this.gridColumnMovimentTime.Visible = true;
            this.gridColumnMovimentType.FieldName = "Type";
            this.gridColumnMovimentType.Caption = GeneralUtils.GetResourceByName("Type");
            this.gridColumnMovimentType.ColumnEdit = this.repositoryItemImageComboBox3;
            this.gridColumnMovimentType.Name = "gridColumnMovimentType";
            this.gridColumnMovimentType.Visible = true;
            this.gridColumnDevice.FieldName = "Device";
            this.gridColumnDevice.Caption = GeneralUtils.GetResourceByName("Device");
            this.gridColumnDevice.Name = "gridColumnDevice";
            this.gridColumnDevice.Visible = true;
            this.gridColumnWorkCode.FieldName = "WorkCode";
            this.gridColumnWorkCode.Caption = GeneralUtils.GetResourceByName("WorkCode");
            this.gridColumnWorkCode.Name = "gridColumnWorkCode";
            this.gridColumnWorkCode.Visible = true;
            this.gridColumnTaskName.FieldName = "TaskName";
            this.gridColumnTaskName.Caption = GeneralUtils.GetResourceByName("TaskName");
            this.gridColumnTaskName.Name = "gridColumnTaskName";
            this.gridColumnTaskName.Visible = true;
            this.gridColumnJustification.FieldName = "Justification";
            this.gridColumnJustification.Caption = GeneralUtils.GetResourceByName("Justification");
            this.gridColumnJustification.Name = "gridColumnJustification";
            this.gridColumnJustification.Visible = true;
            this.simpleButtonAddMoviment.Name = "simpleButtonAddMoviment";
            this.simpleButtonAddMoviment.Text = GeneralUtils.GetResourceByName("Add");
            this.simpleButtonAddMoviment.Click += new System.EventHandler(this.simpleButtonAddMoviment_Click);
            this.simpleButtonDelMoviment.Name = "simpleButtonDelMoviment";
            this.simpleButtonDelMoviment.Text = GeneralUtils.GetResourceByName("Delete");
            this.simpleButtonDelMoviment.Click += new System.EventHandler(this.simpleButtonDeleteMoviment_Click);
            this.checkEditRemoveBreakHour.Name = "checkEditRemoveBreakHour";
            this.checkEditRemoveBreakHour.Text = GeneralUtils.GetResourceByName("STR_FIELDNAME_CONSIDER_BREAK_TIME");
            this.layoutControl2.Controls.Add(this.gridControlMoviments);
            this.layoutControl2.Controls.Add(this.checkEditRemoveBreakHour);
            this.layoutControl2.Controls.Add(this.simpleButtonAddMoviment);
            this.layoutControl2.Controls.Add(this.simpleButtonDelMoviment);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup5;
            this.layoutControlItem15.Control = this.gridControlMoviments;
            this.layoutControlItem17.Control = this.checkEditRemoveBreakHour;
            this.layoutControlItem3.Control = this.simpleButtonAddMoviment;
            this.layoutControlItem4.Control = this.simpleButtonDelMoviment;
            this.layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem15, this.layoutControlItem17, this.layoutControlItem3, this.layoutControlItem4 });
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.xtraTabPageMoviments.Controls.Add(this.layoutControl2);
            this.xtraTabPageMoviments.Name = "xtraTabPageMoviments";
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageMoviments });
            this.xtraTabControl1.Name = "xtraTabControl1";
            // 
            // the screen: period, employees, movements, Save and Cancel
            // 
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Text = GeneralUtils.GetResourceByName("Save");
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonAbsenceSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = GeneralUtils.GetResourceByName("Cancel");
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonAbsenceExit_Click);
            this.layoutControl1.Controls.Add(this.dateEditBeginDate);
            this.layoutControl1.Controls.Add(this.dateEditEndDate);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonSave);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem12.Control = this.dateEditBeginDate;
            this.layoutControlItem11.Control = this.dateEditEndDate;
            this.layoutControlItem19.Control = this.popupContainerEdit1;
            this.layoutControlItem1.Control = this.xtraTabControl1;
            this.layoutControlItem21.Control = this.simpleButtonSave;
            this.layoutControlItem5.Control = this.simpleButtonCancel;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem12, this.layoutControlItem11, this.layoutControlItem19, this.layoutControlItem1, this.emptySpaceItem1, this.layoutControlItem21, this.layoutControlItem5 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "EditExceptionTaskManagement";
            this.Load += new System.EventHandler(this.EditExceptionTaskManagement_Load);
            this.ResumeLayout(false);
        }
    }
}
