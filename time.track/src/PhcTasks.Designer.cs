namespace time.track
{
    partial class PhcTasks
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
            this.gridColumnfref = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnnmfref = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumninactivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnousrdata = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnousrhora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnu_nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnu_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnu_desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.simpleButtonDel.Text = "Delete";
            this.simpleButtonImport.Text = "Import";
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonRefresh.Text = "Refresh";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnfref.FieldName = "fref";
            this.gridColumnfref.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnfref);
            this.gridColumnnmfref.FieldName = "nmfref";
            this.gridColumnnmfref.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnnmfref);
            this.gridColumninactivo.FieldName = "inactivo";
            this.gridColumninactivo.Visible = true;
            this.gridView1.Columns.Add(this.gridColumninactivo);
            this.gridColumnousrdata.FieldName = "ousrdata";
            this.gridColumnousrdata.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnousrdata);
            this.gridColumnousrhora.FieldName = "ousrhora";
            this.gridColumnousrhora.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnousrhora);
            this.gridColumnu_nome.FieldName = "u_nome";
            this.gridColumnu_nome.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnu_nome);
            this.gridColumnu_no.FieldName = "u_no";
            this.gridColumnu_no.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnu_no);
            this.gridColumnu_desc.FieldName = "u_desc";
            this.gridColumnu_desc.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnu_desc);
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
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonImport.Click += this.simpleButtonImport_Click;
            this.simpleButtonDel.Click += this.simpleButtonDel_Click;
            this.Controls.Add(this.layoutControl1);
            this.Name = "PhcTasks";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
