namespace time.track
{
    partial class PhcTasksSelect
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnselect;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnfref;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnnmfref;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnousrdata;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnu_nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnu_no;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the dialog's controls: the works' grid (its first column checked to import) and
        /// the Import and Close buttons under it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnselect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnfref = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnnmfref = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnousrdata = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnu_nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnu_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.panelButtons.Name = "panelButtons";
            this.simpleButtonImport.Text = "Import";
            this.simpleButtonClose.Text = "Close";
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnselect.FieldName = "select";
            this.gridColumnselect.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnselect);
            this.gridColumnfref.FieldName = "fref";
            this.gridColumnfref.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnfref);
            this.gridColumnnmfref.FieldName = "nmfref";
            this.gridColumnnmfref.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnnmfref);
            this.gridColumnousrdata.FieldName = "ousrdata";
            this.gridColumnousrdata.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnousrdata);
            this.gridColumnu_nome.FieldName = "u_nome";
            this.gridColumnu_nome.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnu_nome);
            this.gridColumnu_no.FieldName = "u_no";
            this.gridColumnu_no.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnu_no);
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 40;
            this.panelButtons.Controls.Add(this.simpleButtonImport);
            this.panelButtons.Controls.Add(this.simpleButtonClose);
            this.simpleButtonImport.Click += this.simpleButtonImport_Click;
            this.simpleButtonClose.Click += this.simpleButtonClose_Click;
            this.Load += this.PhcTasksSelect_Load;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelButtons);
            this.Name = "PhcTasksSelect";
            this.Text = "PHC";
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The components field is set to null after disposal, so a second call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (components != null)
            {
                components.Dispose();
                components = null;
            }

            base.Dispose(disposing);
        }
    }
}
