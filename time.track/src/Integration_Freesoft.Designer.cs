namespace time.track;

partial class Integration_Freesoft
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
        this.simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
        this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnMonth = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
        this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
        this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
        this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        this.treeList1 = new DevExpress.XtraTreeList.TreeList();
        this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
        this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
        this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        this.repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.checkEditDefineMonthToExport = new DevExpress.XtraEditors.CheckEdit();
        this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        this.comboBoxEditMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        this.comboBoxEditYear = new DevExpress.XtraEditors.ComboBoxEdit();
        this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.gridColumnMonthRef = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.SuspendLayout();
        this.groupControlMain.Name = "groupControlMain";
        this.layoutControlMain.Name = "layoutControlMain";
        this.layoutControlGroup1.Name = "layoutControlGroup1";
        this.layoutControlGroup2.Name = "layoutControlGroup2";
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.simpleButton1.Name = "simpleButton1";
        this.layoutControlItem4.Name = "layoutControlItem4";
        this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
        this.layoutControlItem6.Name = "layoutControlItem6";
        this.gridControl1.Name = "gridControl1";
        this.gridView1.Name = "gridView1";
        this.gridColumnNumber.Name = "gridColumnNumber";
        this.gridColumnMonth.Name = "gridColumnMonth";
        this.gridColumnCode.Name = "gridColumnCode";
        this.gridColumnTime.Name = "gridColumnTime";
        this.layoutControlItem7.Name = "layoutControlItem7";
        this.popupContainerEdit2.Name = "popupContainerEdit2";
        this.popupContainerControl1.Name = "popupContainerControl1";
        this.layoutControlItem8.Name = "layoutControlItem8";
        this.treeList1.Name = "treeList1";
        this.treeListColumnId.Name = "treeListColumnId";
        this.treeListColumnType.Name = "treeListColumnType";
        this.treeListColumnName.Name = "treeListColumnName";
        this.treeListColumnNumber.Name = "treeListColumnNumber";
        this.dateEditStart.Name = "dateEditStart";
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.dateEditStop.Name = "dateEditStop";
        this.layoutControlItem9.Name = "layoutControlItem9";
        this.emptySpaceItem2.Name = "emptySpaceItem2";
        this.radioGroup1.Name = "radioGroup1";
        this.layoutControlItem10.Name = "layoutControlItem10";
        this.repositoryItemSpinEditDuration.Name = "repositoryItemSpinEditDuration";
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        this.checkEditDefineMonthToExport.Name = "checkEditDefineMonthToExport";
        this.layoutControlGroup3.Name = "layoutControlGroup3";
        this.layoutControlItem11.Name = "layoutControlItem11";
        this.comboBoxEditMonth.Name = "comboBoxEditMonth";
        this.layoutControlItem12.Name = "layoutControlItem12";
        this.comboBoxEditYear.Name = "comboBoxEditYear";
        this.layoutControlItem13.Name = "layoutControlItem13";
        this.emptySpaceItem1.Name = "emptySpaceItem1";
        this.gridColumnMonthRef.Name = "gridColumnMonthRef";
        this.gridColumnId.Name = "gridColumnId";
        this.simpleButton1.Text = "...";
        this.simpleButtonCreateFile.Text = "Create file";
        this.checkEditDefineMonthToExport.Text = "Define month";
        // "0": no selection kept from before (see popupContainerEdit2_Click).
        this.popupContainerEdit2.Tag = "0";
        this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControlMain.Root = this.layoutControlGroup1;
        this.gridControl1.MainView = this.gridView1;
        this.gridView1.GridControl = this.gridControl1;
        this.gridColumnId.FieldName = "id";
        this.gridColumnId.Caption = GeneralUtils.GetResourceByName("Id");
        this.gridColumnId.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnId);
        this.gridColumnNumber.FieldName = "number";
        this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
        this.gridColumnNumber.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnNumber);
        this.gridColumnMonth.FieldName = "month";
        this.gridColumnMonth.Caption = GeneralUtils.GetResourceByName("Month");
        this.gridColumnMonth.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnMonth);
        this.gridColumnMonthRef.FieldName = "monthRef";
        this.gridColumnMonthRef.Caption = GeneralUtils.GetResourceByName("Month");
        this.gridColumnMonthRef.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnMonthRef);
        this.gridColumnCode.FieldName = "code";
        this.gridColumnCode.Caption = GeneralUtils.GetResourceByName("Code");
        this.gridColumnCode.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnCode);
        this.gridColumnTime.FieldName = "quantity";
        this.gridColumnTime.Caption = GeneralUtils.GetResourceByName("Quantity");
        this.gridColumnTime.Visible = true;
        this.gridView1.Columns.Add(this.gridColumnTime);
        // The employee's name, the seventh column of the bound table (FormatGrid sets seven).
        this.gridView1.Columns.AddVisible("name", GeneralUtils.GetResourceByName("Name"));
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
        this.layoutControlMain.Controls.Add(this.dateEditStart);
        this.layoutControlMain.Controls.Add(this.dateEditStop);
        this.layoutControlMain.Controls.Add(this.radioGroup1);
        this.layoutControlMain.Controls.Add(this.checkEditDefineMonthToExport);
        this.layoutControlMain.Controls.Add(this.comboBoxEditMonth);
        this.layoutControlMain.Controls.Add(this.comboBoxEditYear);
        this.layoutControlMain.Controls.Add(this.simpleButton1);
        this.layoutControlMain.Controls.Add(this.simpleButtonCreateFile);
        this.layoutControlMain.Controls.Add(this.gridControl1);
        this.layoutControlItem8.Control = this.popupContainerEdit2;
        this.layoutControlGroup2.AddItem(this.layoutControlItem8);
        this.layoutControlItem2.Control = this.dateEditStart;
        this.layoutControlGroup2.AddItem(this.layoutControlItem2);
        this.layoutControlItem9.Control = this.dateEditStop;
        this.layoutControlGroup2.AddItem(this.layoutControlItem9);
        this.layoutControlItem10.Control = this.radioGroup1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem10);
        this.layoutControlItem11.Control = this.checkEditDefineMonthToExport;
        this.layoutControlGroup3.AddItem(this.layoutControlItem11);
        this.layoutControlItem12.Control = this.comboBoxEditMonth;
        this.layoutControlGroup3.AddItem(this.layoutControlItem12);
        this.layoutControlItem13.Control = this.comboBoxEditYear;
        this.layoutControlGroup3.AddItem(this.layoutControlItem13);
        this.layoutControlGroup2.AddItem(this.layoutControlGroup3);
        this.layoutControlItem4.Control = this.simpleButton1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem4);
        this.layoutControlItem6.Control = this.simpleButtonCreateFile;
        this.layoutControlGroup2.AddItem(this.layoutControlItem6);
        this.layoutControlItem7.Control = this.gridControl1;
        this.layoutControlGroup2.AddItem(this.layoutControlItem7);
        this.layoutControlGroup2.AddItem(this.emptySpaceItem2);
        this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
        this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
        this.treeList1.AfterCheckNode += this.treeList1_AfterCheckNode;
        this.treeList1.GetStateImage += this.treeList1_GetStateImage;
        this.treeList1.MouseDown += this.treeList1_MouseDown;
        this.treeList1.KeyDown += this.treeList1_KeyDown;
        this.popupContainerEdit2.QueryPopUp += this.popupContainerEdit2_QueryPopUp;
        this.popupContainerEdit2.Click += this.popupContainerEdit2_Click;
        this.popupContainerEdit2.Closed += this.popupContainerEdit2_Properties_Closed;
        this.simpleButton1.Click += this.simpleButton1_Click;
        this.simpleButtonCreateFile.Click += this.simpleButtonCreateFile_Click;
        this.checkEditDefineMonthToExport.MouseClick += this.checkEditDefineMonthToExport_MouseClick;
        this.comboBoxEditMonth.EditValueChanged += this.comboBoxEditMonth_EditValueChanged;
        this.Load += this.Integration_Freesoft_Load;
        this.groupControlMain.Controls.Add(this.layoutControlMain);
        this.Controls.Add(this.popupContainerControl1);
        this.Controls.Add(this.groupControlMain);
        this.Name = "Integration_Freesoft";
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
    /// Tells the user something (a missing field).
    /// </summary>
    void Warning(string text)
    {
        DevExpress.XtraEditors.XtraMessageBox.Show(text, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }

    /// <summary>
    /// The name of a month by its number ("1" to "12").
    /// </summary>
    string GetMonthString(string number)
    {
        return IntegrationCalendar.MonthString(number);
    }

    /// <summary>
    /// The number of a month by its name, two digits.
    /// </summary>
    string GetMonthDouble(string name)
    {
        return IntegrationCalendar.MonthDouble(name);
    }

    /// <summary>
    /// Tells the user, in a short notice on the main window, that the rows are read.
    /// </summary>
    void ToastNotification(FormMain main)
    {
        IntegrationCalendar.Toast(main, gridView1.RowCount + " " + LanguageResource.Get("Records"));
    }
}
