namespace time.track
{
    partial class IntegrationSendys_ExportMoviments
    {
        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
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
            this.layoutControlItemNightWorkCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonGetFileMonthSchedules = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHoursAbsences = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTypeHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFoodSub = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnShift = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStatistics = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnProcess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.textEditNightWorkCode = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDateEqualEndDate = new DevExpress.XtraEditors.CheckEdit();
            this.repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.layoutControlMain.Name = "layoutControlMain";
            this.simpleButton1.Name = "simpleButton1";
            this.textEditFilePath.Name = "textEditFilePath";
            this.simpleButtonGetFileMonthSchedules.Name = "simpleButtonGetFileMonthSchedules";
            this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.radioGroup1.Name = "radioGroup1";
            this.textEditNightWorkCode.Name = "textEditNightWorkCode";
            this.checkEditDateEqualEndDate.Name = "checkEditDateEqualEndDate";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            AddColumn(this.gridColumnId, "Id");
            AddColumn(this.gridColumnHoursAbsences, "HorasFaltas");
            AddColumn(this.gridColumnIdEmployee, "Funcionario");
            AddColumn(this.gridColumnDate, "Data");
            AddColumn(this.gridColumnCode, "Codigo");
            AddColumn(this.gridColumnTime, "Duracao");
            AddColumn(this.gridColumnTypeHours, "Horas");
            AddColumn(this.gridColumnFoodSub, "Subs.Alimentacao");
            AddColumn(this.gridColumnShift, "Subs.Turno");
            AddColumn(this.gridColumnStatistics, "ExcluiEstatisticas");
            AddColumn(this.gridColumnProcess, "ExcluiProcessamento");
            this.gridControl1.RepositoryItems.Add(this.repositoryItemSpinEditDuration);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTextEdit1);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl1;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Ficheiro") });
            this.checkEditDateEqualEndDate.Properties.Caption = "Data = data fim";
            this.checkEditDateEqualEndDate.Checked = true;
            this.layoutControlMain.Controls.Add(this.popupContainerEdit2);
            this.layoutControlMain.Controls.Add(this.dateEditStart);
            this.layoutControlMain.Controls.Add(this.dateEditStop);
            this.layoutControlMain.Controls.Add(this.checkEditDateEqualEndDate);
            this.layoutControlMain.Controls.Add(this.simpleButtonGetFileMonthSchedules);
            this.layoutControlMain.Controls.Add(this.gridControl1);
            this.layoutControlMain.Controls.Add(this.textEditFilePath);
            this.layoutControlMain.Controls.Add(this.simpleButton1);
            this.layoutControlMain.Controls.Add(this.simpleButtonCreateFile);
            this.layoutControlItem8.Control = this.popupContainerEdit2;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem2.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem9.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItem11.Control = this.checkEditDateEqualEndDate;
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem11);
            this.layoutControlItem3.Control = this.simpleButtonGetFileMonthSchedules;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
            this.layoutControlItem7.Control = this.gridControl1;
            this.layoutControlGroup2.AddItem(this.layoutControlItem7);
            this.layoutControlItem5.Control = this.textEditFilePath;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem4.Control = this.simpleButton1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlItem6.Control = this.simpleButtonCreateFile;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButton1.Text = "...";
            this.simpleButton1.Click += this.simpleButton1_Click;
            this.simpleButtonGetFileMonthSchedules.Click += this.simpleButtonGetFileMonthSchedules_Click;
            this.simpleButtonCreateFile.Click += this.simpleButtonCreateFile_Click;
            this.dateEditStart.EditValueChanged += this.dateEditStart_EditValueChanged;
            this.dateEditStop.EditValueChanged += this.dateEditStop_EditValueChanged;
            this.popupContainerEdit2.Closed += this.popupContainerEdit2_Closed;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseClick += this.treeList1_MouseClick;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControlMain);
            this.Name = "IntegrationSendys_ExportMoviments";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A visible grid column bound to the field of the same caption.
        /// </summary>
        private void AddColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName)
        {
            column.Name = "gridColumn" + fieldName;
            column.FieldName = fieldName;
            column.Caption = fieldName;
            column.Visible = true;
            this.gridView1.Columns.Add(column);
        }
    }
}
