namespace time.track
{
    partial class PhcAPIEmployees
    {
        #region Component Designer generated code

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
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPostalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSexo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonDel.Text = "Delete";
            this.simpleButtonImport.Text = "Import";
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonRefresh.Text = "Refresh";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnId.FieldName = "Id";
            this.gridColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnAddress.FieldName = "Address";
            this.gridColumnAddress.Caption = GeneralUtils.GetResourceByName("Address");
            this.gridColumnPostalCode.FieldName = "PostalCode";
            this.gridColumnPostalCode.Caption = GeneralUtils.GetResourceByName("PostalCode");
            this.gridColumnPhone.FieldName = "Phone";
            this.gridColumnPhone.Caption = GeneralUtils.GetResourceByName("Phone");
            this.gridColumnMobilePhone.FieldName = "MobilePhone";
            this.gridColumnMobilePhone.Caption = GeneralUtils.GetResourceByName("MobilePhone");
            this.gridColumnEmail.FieldName = "Email";
            this.gridColumnEmail.Caption = GeneralUtils.GetResourceByName("Email");
            this.gridColumnSexo.FieldName = "Sexo";
            this.gridColumnSexo.Caption = GeneralUtils.GetResourceByName("Gender");
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in new[] { this.gridColumnId, this.gridColumnNumber, this.gridColumnName, this.gridColumnAddress, this.gridColumnPostalCode, this.gridColumnPhone, this.gridColumnMobilePhone, this.gridColumnEmail, this.gridColumnSexo })
            {
                column.Name = "gridColumn" + column.FieldName;
                column.Visible = true;
                this.gridView1.Columns.Add(column);
            }
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonImport);
            this.layoutControl1.Controls.Add(this.simpleButtonDel);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem5.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem2.Control = this.simpleButtonImport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem3.Control = this.simpleButtonDel;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonImport.Click += this.simpleButtonImport_Click;
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonDel.Click += this.simpleButtonDel_Click;
            this.simpleButtonClose.Click += this.simpleButtonClose_Click;
            this.Controls.Add(this.layoutControl1);
            this.Name = "PhcAPIEmployees";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
