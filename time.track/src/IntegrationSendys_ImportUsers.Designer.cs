namespace time.track
{
    partial class IntegrationSendys_ImportUsers
    {
        /// <summary>
        /// Creates the screen's controls (the fields the class declares) and lays them out; the
        /// constructor wires the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonGetFileEmployees = new DevExpress.XtraEditors.SimpleButton();
            this.textEditExcelFile = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonImpEmployees = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridControlEmployees = new DevExpress.XtraGrid.GridControl();
            this.gridViewEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonLoadCSVEmployees = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumNnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCodSituacaoEmp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCodFirma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAnoFirma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSubDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLeaveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLastUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLastLogin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.groupControlMain.Text = "Sendys";
            this.layoutControl1.Name = "layoutControl1";
            this.simpleButtonGetFileEmployees.Name = "simpleButtonGetFileEmployees";
            this.textEditExcelFile.Name = "textEditExcelFile";
            this.simpleButtonImpEmployees.Name = "simpleButtonImpEmployees";
            this.gridControlEmployees.Name = "gridControlEmployees";
            this.gridViewEmployees.Name = "gridViewEmployees";
            this.simpleButtonLoadCSVEmployees.Name = "simpleButtonLoadCSVEmployees";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControl1);
            this.gridControlEmployees.MainView = this.gridViewEmployees;
            this.gridViewEmployees.GridControl = this.gridControlEmployees;
            AddColumn(this.gridColumNnumber, "NumEmp");
            AddColumn(this.gridColumnName, "NomeEmp");
            AddColumn(this.gridColumnEntryDate, "DataAdmissao");
            AddColumn(this.gridColumnCodSituacaoEmp, "CodSituacaoEmp");
            AddColumn(this.gridColumnCodFirma, "CodFirma");
            AddColumn(this.gridColumnAnoFirma, "AnoFirma");
            AddColumn(this.gridColumnDep, "Dep");
            AddColumn(this.gridColumnSubDep, "SubDep");
            AddColumn(this.gridColumnLeaveDate, "DataDemissao");
            AddColumn(this.gridColumnLastUpdate, "UltimaAlteracao");
            AddColumn(this.gridColumnLastLogin, "LoginUltimaAlteracao");
            this.gridControlEmployees.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.gridControlEmployees.RepositoryItems.Add(this.repositoryItemDateEdit1);
            this.layoutControl1.Controls.Add(this.textEditExcelFile);
            this.layoutControl1.Controls.Add(this.simpleButtonGetFileEmployees);
            this.layoutControl1.Controls.Add(this.simpleButtonLoadCSVEmployees);
            this.layoutControl1.Controls.Add(this.gridControlEmployees);
            this.layoutControl1.Controls.Add(this.simpleButtonImpEmployees);
            this.layoutControlItem1.Control = this.textEditExcelFile;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem2.Control = this.simpleButtonGetFileEmployees;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem10.Control = this.simpleButtonLoadCSVEmployees;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControlItem9.Control = this.gridControlEmployees;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItem3.Control = this.simpleButtonImpEmployees;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem3);
            this.Controls.Add(this.groupControlMain);
            this.Name = "IntegrationSendys_ImportUsers";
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
            this.gridViewEmployees.Columns.Add(column);
        }
    }
}
