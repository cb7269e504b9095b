namespace time.track;

partial class MEDIDATA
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
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
        this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        this.simpleButtonGetFileMonthSchedules = new DevExpress.XtraEditors.SimpleButton();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
        this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnRegType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnCod = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnNumFunc = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnNHoras = new DevExpress.XtraGrid.Columns.GridColumn();
        this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
        this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
        this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
        this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.treeList1 = new DevExpress.XtraTreeList.TreeList();
        this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.checkBoxAllDayAbsences = new System.Windows.Forms.CheckBox();
        this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.SuspendLayout();
        this.groupControlMain.Name = "groupControlMain";
        this.layoutControlMain.Name = "layoutControlMain";
        this.layoutControlGroup1.Name = "layoutControlGroup1";
        this.layoutControlGroup2.Name = "layoutControlGroup2";
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.simpleButton1.Name = "simpleButton1";
        this.layoutControlItem4.Name = "layoutControlItem4";
        this.textEditFilePath.Name = "textEditFilePath";
        this.layoutControlItem5.Name = "layoutControlItem5";
        this.simpleButtonGetFileMonthSchedules.Name = "simpleButtonGetFileMonthSchedules";
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
        this.layoutControlItem6.Name = "layoutControlItem6";
        this.gridControl1.Name = "gridControl1";
        this.gridView1.Name = "gridView1";
        this.gridColumnId.Name = "gridColumnId";
        this.gridColumnRegType.Name = "gridColumnRegType";
        this.gridColumnCod.Name = "gridColumnCod";
        this.gridColumnDate.Name = "gridColumnDate";
        this.gridColumnNumFunc.Name = "gridColumnNumFunc";
        this.gridColumnNHoras.Name = "gridColumnNHoras";
        this.layoutControlItem7.Name = "layoutControlItem7";
        this.popupContainerEdit2.Name = "popupContainerEdit2";
        this.popupContainerControl1.Name = "popupContainerControl1";
        this.layoutControlItem8.Name = "layoutControlItem8";
        this.dateEditStart.Name = "dateEditStart";
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.dateEditStop.Name = "dateEditStop";
        this.layoutControlItem9.Name = "layoutControlItem9";
        this.emptySpaceItem2.Name = "emptySpaceItem2";
        this.repositoryItemSpinEditDuration.Name = "repositoryItemSpinEditDuration";
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        this.treeList1.Name = "treeList1";
        this.treeListColumnId.Name = "treeListColumnId";
        this.treeListColumnType.Name = "treeListColumnType";
        this.treeListColumnName.Name = "treeListColumnName";
        this.treeListColumnNumber.Name = "treeListColumnNumber";
        this.layoutControlItem10.Name = "layoutControlItem10";
        this.checkBoxAllDayAbsences.Name = "checkBoxAllDayAbsences";
        this.emptySpaceItem1.Name = "emptySpaceItem1";
        this.emptySpaceItem3.Name = "emptySpaceItem3";
        this.layoutControlItem11.Name = "layoutControlItem11";
        this.emptySpaceItem4.Name = "emptySpaceItem4";
        this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControlMain.Root = this.layoutControlGroup1;
        this.gridControl1.MainView = this.gridView1;
        this.gridView1.GridControl = this.gridControl1;
        this.gridColumnId.FieldName = "Id";
        this.gridColumnId.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnId);
        this.gridColumnRegType.FieldName = "RegType";
        this.gridColumnRegType.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnRegType);
        this.gridColumnCod.FieldName = "Cod";
        this.gridColumnCod.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnCod);
        this.gridColumnDate.FieldName = "Date";
        this.gridColumnDate.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnDate);
        this.gridColumnNumFunc.FieldName = "NumFunc";
        this.gridColumnNumFunc.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnNumFunc);
        this.gridColumnNHoras.FieldName = "NHoras";
        this.gridColumnNHoras.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnNHoras);
        this.gridControl1.RepositoryItems.Add(this.repositoryItemSpinEditDuration);
        this.gridControl1.RepositoryItems.Add(this.repositoryItemTextEdit1);
        this.treeListColumnId.FieldName = "Id";
        this.treeListColumnId.Visible = true;
        this.treeList1.Columns.Add(this.treeListColumnId);
        this.treeListColumnType.FieldName = "Type";
        this.treeListColumnType.Visible = true;
        this.treeList1.Columns.Add(this.treeListColumnType);
        this.treeListColumnName.FieldName = "Name";
        this.treeListColumnName.Visible = true;
        this.treeList1.Columns.Add(this.treeListColumnName);
        this.treeListColumnNumber.FieldName = "Number";
        this.treeListColumnNumber.Visible = true;
        this.treeList1.Columns.Add(this.treeListColumnNumber);
        this.treeList1.OptionsView.ShowCheckBoxes = true;
        this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.popupContainerControl1.Size = new System.Drawing.Size(400, 300);
        this.popupContainerControl1.Controls.Add(this.treeList1);
        this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl1;
        this.layoutControlMain.Controls.Add(this.dateEditStart);
        this.layoutControlItem8.Control = this.dateEditStart;
        this.layoutControlGroup2.AddItem(this.layoutControlItem8);
        this.layoutControlMain.Controls.Add(this.dateEditStop);
        this.layoutControlItem2.Control = this.dateEditStop;
        this.layoutControlGroup2.AddItem(this.layoutControlItem2);
        this.layoutControlMain.Controls.Add(this.popupContainerEdit2);
        this.layoutControlItem9.Control = this.popupContainerEdit2;
        this.layoutControlGroup2.AddItem(this.layoutControlItem9);
        this.layoutControlMain.Controls.Add(this.checkBoxAllDayAbsences);
        this.layoutControlItem10.Control = this.checkBoxAllDayAbsences;
        this.layoutControlGroup2.AddItem(this.layoutControlItem10);
        this.layoutControlMain.Controls.Add(this.textEditFilePath);
        this.layoutControlItem5.Control = this.textEditFilePath;
        this.layoutControlGroup2.AddItem(this.layoutControlItem5);
        this.layoutControlMain.Controls.Add(this.simpleButton1);
        this.layoutControlItem4.Control = this.simpleButton1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem4);
        this.layoutControlMain.Controls.Add(this.simpleButtonGetFileMonthSchedules);
        this.layoutControlItem3.Control = this.simpleButtonGetFileMonthSchedules;
        this.layoutControlGroup2.AddItem(this.layoutControlItem3);
        this.layoutControlMain.Controls.Add(this.simpleButtonCreateFile);
        this.layoutControlItem6.Control = this.simpleButtonCreateFile;
        this.layoutControlGroup2.AddItem(this.layoutControlItem6);
        this.layoutControlMain.Controls.Add(this.gridControl1);
        this.layoutControlItem1.Control = this.gridControl1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem1);
        this.layoutControlGroup2.AddItem(this.emptySpaceItem2);
        this.layoutControlGroup2.AddItem(this.emptySpaceItem1);
        this.layoutControlGroup2.AddItem(this.emptySpaceItem3);
        this.layoutControlGroup2.AddItem(this.emptySpaceItem4);
        this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
        // The tree's check event fills the list of the employees to export.
        this.treeList1.AfterCheckNode += (sender, e) => this.toggleEmployeeSubstitutionSelection(e.Node, e.Node.Checked);
        this.dateEditStop.EditValueChanged += this.dateEditStop_EditValueChanged;
        this.groupControlMain.Controls.Add(this.layoutControlMain);
        this.Controls.Add(this.popupContainerControl1);
        this.Controls.Add(this.groupControlMain);
        this.Name = "MEDIDATA";
        this.Size = new System.Drawing.Size(900, 600);
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Shows the wait form while the requests run.
    /// </summary>
    void initSplashForm()
    {
        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(null, typeof(WaitFormLoading), false, false, false);
    }
}
