namespace time.track;

partial class ExportMovementsCSV
{
    #region Component Designer generated code

    /// <summary>
    /// Creates the screen's controls (the fields the class declares), lays them out and wires
    /// their events to the handlers named after them.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
        this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
        this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
        this.simpleButtonGetFileMonthSchedules = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
        this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
        this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.treeList1 = new DevExpress.XtraTreeList.TreeList();
        this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.dateEditStartDate = new DevExpress.XtraEditors.DateEdit();
        this.dateEditEndDate = new DevExpress.XtraEditors.DateEdit();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        this.SuspendLayout();
        this.groupControlMain.Name = "groupControlMain";
        this.layoutControlMain.Name = "layoutControlMain";
        this.layoutControlGroup1.Name = "layoutControlGroup1";
        this.layoutControlGroup2.Name = "layoutControlGroup2";
        this.simpleButton1.Name = "simpleButton1";
        this.textEditFilePath.Name = "textEditFilePath";
        this.simpleButtonGetFileMonthSchedules.Name = "simpleButtonGetFileMonthSchedules";
        this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
        this.gridControl1.Name = "gridControl1";
        this.gridView1.Name = "gridView1";
        this.gridColumnNumber.Name = "gridColumnNumber";
        this.gridColumnName.Name = "gridColumnName";
        this.gridColumnDate.Name = "gridColumnDate";
        this.popupContainerEdit2.Name = "popupContainerEdit2";
        this.popupContainerControl1.Name = "popupContainerControl1";
        this.emptySpaceItem1.Name = "emptySpaceItem1";
        this.emptySpaceItem2.Name = "emptySpaceItem2";
        this.repositoryItemSpinEditDuration.Name = "repositoryItemSpinEditDuration";
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        this.treeList1.Name = "treeList1";
        this.treeListColumnId.Name = "treeListColumnId";
        this.treeListColumnType.Name = "treeListColumnType";
        this.treeListColumnName.Name = "treeListColumnName";
        this.treeListColumnNumber.Name = "treeListColumnNumber";
        this.dateEditStartDate.Name = "dateEditStartDate";
        this.dateEditEndDate.Name = "dateEditEndDate";
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem4.Name = "layoutControlItem4";
        this.layoutControlItem5.Name = "layoutControlItem5";
        this.layoutControlItem6.Name = "layoutControlItem6";
        this.layoutControlItem7.Name = "layoutControlItem7";
        this.layoutControlItem8.Name = "layoutControlItem8";
        this.layoutControlItem9.Name = "layoutControlItem9";
        this.simpleButton1.Text = "...";
        this.simpleButtonGetFileMonthSchedules.Text = "Default folder";
        this.simpleButtonCreateFile.Text = "Create file";
        this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControlMain.Root = this.layoutControlGroup1;
        this.gridControl1.MainView = this.gridView1;
        this.gridView1.GridControl = this.gridControl1;
        this.gridColumnNumber.FieldName = "number";
        this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
        this.gridColumnNumber.Visible = true;
        this.gridColumnName.FieldName = "name";
        this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
        this.gridColumnName.Visible = true;
        this.gridColumnDate.FieldName = "date";
        this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
        this.gridColumnDate.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnNumber);
        this.gridView1.Columns.Add(this.gridColumnName);
        this.gridView1.Columns.Add(this.gridColumnDate);
        this.gridControl1.RepositoryItems.Add(this.repositoryItemSpinEditDuration);
        this.gridControl1.RepositoryItems.Add(this.repositoryItemTextEdit1);
        this.treeListColumnId.FieldName = "idString";
        this.treeListColumnId.Caption = "Id";
        this.treeListColumnType.FieldName = "type";
        this.treeListColumnType.Caption = "Type";
        this.treeListColumnName.FieldName = "description";
        this.treeListColumnName.Caption = "Name";
        this.treeListColumnName.Visible = true;
        this.treeListColumnNumber.FieldName = "numberString";
        this.treeListColumnNumber.Caption = "Number";
        this.treeListColumnNumber.Visible = true;
        this.treeList1.Columns.Add(this.treeListColumnId);
        this.treeList1.Columns.Add(this.treeListColumnType);
        this.treeList1.Columns.Add(this.treeListColumnName);
        this.treeList1.Columns.Add(this.treeListColumnNumber);
        this.treeList1.OptionsView.ShowCheckBoxes = true;
        this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.popupContainerControl1.Size = new System.Drawing.Size(400, 300);
        this.popupContainerControl1.Controls.Add(this.treeList1);
        this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl1;
        this.layoutControlMain.Controls.Add(this.popupContainerEdit2);
        this.layoutControlMain.Controls.Add(this.dateEditStartDate);
        this.layoutControlMain.Controls.Add(this.dateEditEndDate);
        this.layoutControlMain.Controls.Add(this.textEditFilePath);
        this.layoutControlMain.Controls.Add(this.simpleButton1);
        this.layoutControlMain.Controls.Add(this.simpleButtonGetFileMonthSchedules);
        this.layoutControlMain.Controls.Add(this.simpleButtonCreateFile);
        this.layoutControlMain.Controls.Add(this.gridControl1);
        this.layoutControlItem8.Control = this.popupContainerEdit2;
        this.layoutControlGroup2.AddItem(this.layoutControlItem8);
        this.layoutControlItem2.Control = this.dateEditStartDate;
        this.layoutControlGroup2.AddItem(this.layoutControlItem2);
        this.layoutControlItem9.Control = this.dateEditEndDate;
        this.layoutControlGroup2.AddItem(this.layoutControlItem9);
        this.layoutControlItem5.Control = this.textEditFilePath;
        this.layoutControlGroup2.AddItem(this.layoutControlItem5);
        this.layoutControlItem4.Control = this.simpleButton1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem4);
        this.layoutControlItem3.Control = this.simpleButtonGetFileMonthSchedules;
        this.layoutControlGroup2.AddItem(this.layoutControlItem3);
        this.layoutControlItem6.Control = this.simpleButtonCreateFile;
        this.layoutControlGroup2.AddItem(this.layoutControlItem6);
        this.layoutControlItem7.Control = this.gridControl1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem7);
        this.layoutControlGroup2.AddItem(this.emptySpaceItem2);
        this.layoutControlItem1.Text = "";
        this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
        this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
        this.treeList1.AfterCheckNode += this.treeList1_AfterCheckNode;
        this.treeList1.GetStateImage += this.treeList1_GetStateImage;
        this.treeList1.MouseDown += this.treeList1_MouseDown;
        this.treeList1.KeyDown += this.treeList1_KeyDown;
        this.popupContainerEdit2.QueryPopUp += this.popupContainerEdit2_QueryPopUp;
        this.popupContainerEdit2.Click += this.popupContainerEdit2_Click;
        this.popupContainerEdit2.EditValueChanged += this.popupContainerEdit2_EditValueChanged;
        this.popupContainerEdit2.Closed += this.popupContainerEdit2_Properties_Closed;
        this.simpleButton1.Click += this.simpleButton1_Click;
        this.simpleButtonGetFileMonthSchedules.Click += this.simpleButtonGetFileMonthSchedules_Click;
        this.simpleButtonCreateFile.Click += this.simpleButtonCreateFile_Click;
        this.Load += this.ExportMovementsCSV_Load;
        this.groupControlMain.Controls.Add(this.layoutControlMain);
        this.Controls.Add(this.popupContainerControl1);
        this.Controls.Add(this.groupControlMain);
        this.Name = "ExportMovementsCSV";
        this.Size = new System.Drawing.Size(900, 600);
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Shows an error the screen caught.
    /// </summary>
    void NoticeError(string message)
    {
        DevExpress.XtraEditors.XtraMessageBox.Show(message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
    }

    /// <summary>
    /// Tells the user something (a missing field, the end of an export).
    /// </summary>
    void Warning(string text)
    {
        DevExpress.XtraEditors.XtraMessageBox.Show(text, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }
}
