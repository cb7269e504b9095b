namespace time.track
{
    partial class ImportTasks
    {
        #region Component Designer generated code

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
            this.textEditExcelFile = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControlEmployees = new DevExpress.XtraGrid.GridControl();
            this.gridViewEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonImpEmployees = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnObservations = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExpectedHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.textEditExcelFile.Name = "textEditExcelFile";
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.simpleButtonOpenFile.Name = "simpleButtonOpenFile";
            this.simpleButtonOpenFile.Text = GeneralUtils.GetResourceByName("SelectFile");
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.gridControlEmployees.Name = "gridControlEmployees";
            this.gridViewEmployees.Name = "gridViewEmployees";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Text = GeneralUtils.GetResourceByName("Template");
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.simpleButtonImpEmployees.Name = "simpleButtonImpEmployees";
            this.simpleButtonImpEmployees.Text = GeneralUtils.GetResourceByName("Import");
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnObservations.Name = "gridColumnObservations";
            this.gridColumnExpectedHours.Name = "gridColumnExpectedHours";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.gridControlEmployees.MainView = this.gridViewEmployees;
            this.gridViewEmployees.GridControl = this.gridControlEmployees;
            this.gridControlEmployees.RepositoryItems.Add(this.repositoryItemDateEdit1);
            this.gridControlEmployees.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.Caption = "number";
            this.gridColumnNumber.Visible = true;
            this.gridViewEmployees.Columns.Add(this.gridColumnNumber);
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Caption = "name";
            this.gridColumnName.Visible = true;
            this.gridViewEmployees.Columns.Add(this.gridColumnName);
            this.gridColumnObservations.FieldName = "Observations";
            this.gridColumnObservations.Caption = "observations";
            this.gridColumnObservations.Visible = true;
            this.gridViewEmployees.Columns.Add(this.gridColumnObservations);
            this.gridColumnExpectedHours.FieldName = "ExpectedHours";
            this.gridColumnExpectedHours.Caption = "expectedHours";
            this.gridColumnExpectedHours.Visible = true;
            this.gridViewEmployees.Columns.Add(this.gridColumnExpectedHours);
            this.layoutControlMain.Controls.Add(this.textEditExcelFile);
            this.layoutControlMain.Controls.Add(this.simpleButtonOpenFile);
            this.layoutControlMain.Controls.Add(this.gridControlEmployees);
            this.layoutControlMain.Controls.Add(this.simpleButtonOpen);
            this.layoutControlMain.Controls.Add(this.simpleButtonImpEmployees);
            this.layoutControlItem3.Control = this.textEditExcelFile;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem5.Control = this.simpleButtonOpenFile;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem1.Control = this.gridControlEmployees;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem2.Control = this.simpleButtonOpen;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem4.Control = this.simpleButtonImpEmployees;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonOpenFile.Click += this.simpleButtonOpenFile_Click;
            this.simpleButtonImpEmployees.Click += this.simpleButtonImpEmployees_Click;
            this.simpleButtonOpen.Click += this.simpleButtonOpen_Click;
            this.simpleButtonOpen.Click += this.simpleButtonOpen_Click;
            this.Controls.Add(this.groupControlMain);
            this.Name = "ImportTasks";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
