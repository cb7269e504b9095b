namespace time.track.Construction
{
    partial class ShowConstruction
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The list of the constructions (number, name, place, begin and end dates, active) and
        /// its buttons: new, edit, delete, devices, export, close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlSearchConstruction = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControlSearchConstruction = new DevExpress.XtraGrid.GridControl();
            this.gridViewConstructions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnIdConstructions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDevices = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The constructions: the id hidden, then number, name, place, dates and active.
            this.gridColumnIdConstructions.FieldName = "idConstructions";
            this.gridColumnIdConstructions.Name = "gridColumnIdConstructions";
            this.gridColumnIdConstructions.Caption = "idConstructions";
            this.gridColumnIdConstructions.Visible = false;
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.Caption = "Number";
            this.gridColumnNumber.Visible = true;
            this.gridColumnNumber.VisibleIndex = 0;
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Caption = "Name";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            this.gridColumnPlace.FieldName = "place";
            this.gridColumnPlace.Name = "gridColumnPlace";
            this.gridColumnPlace.Caption = "Place";
            this.gridColumnPlace.Visible = true;
            this.gridColumnPlace.VisibleIndex = 2;
            this.gridColumnBeginDate.FieldName = "beginDate";
            this.gridColumnBeginDate.Name = "gridColumnBeginDate";
            this.gridColumnBeginDate.Caption = "Begin date";
            this.gridColumnBeginDate.Visible = true;
            this.gridColumnBeginDate.VisibleIndex = 3;
            this.gridColumnEndDate.FieldName = "endDate";
            this.gridColumnEndDate.Name = "gridColumnEndDate";
            this.gridColumnEndDate.Caption = "End date";
            this.gridColumnEndDate.Visible = true;
            this.gridColumnEndDate.VisibleIndex = 4;
            this.gridColumnEnable.FieldName = "active";
            this.gridColumnEnable.Name = "gridColumnEnable";
            this.gridColumnEnable.Caption = "Active";
            this.gridColumnEnable.Visible = true;
            this.gridColumnEnable.VisibleIndex = 5;
            this.gridViewConstructions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumnIdConstructions, this.gridColumnNumber, this.gridColumnName, this.gridColumnPlace, this.gridColumnBeginDate, this.gridColumnEndDate, this.gridColumnEnable });
            this.gridControlSearchConstruction.MainView = this.gridViewConstructions;
            this.gridControlSearchConstruction.Name = "gridControlSearchConstruction";
            this.gridControlSearchConstruction.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemPictureEdit1, this.repositoryItemRadioGroup1, this.repositoryItemImageComboBox1, this.repositoryItemComboBox1, this.repositoryItemTextEdit1 });
            this.gridViewConstructions.GridControl = this.gridControlSearchConstruction;
            this.gridViewConstructions.Name = "gridViewConstructions";
            this.gridViewConstructions.OptionsBehavior.Editable = false;
            this.gridViewConstructions.OptionsSelection.MultiSelect = true;
            // GridViewSearchConstruction_RowSelected rebuilds the grid (RefreshDataSource): it is
            // not run from the grid's own selection change, which it would re-enter.

            this.simpleButtonNew.Name = "simpleButtonNew";
            this.simpleButtonNew.Text = "New";
            this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNewConstruction_Click);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Text = "Edit";
            this.simpleButtonEdit.Click += new System.EventHandler(this.simpleButtonEditConstruction_Click);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Text = "Delete";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDeleteConstruction_Click);
            this.simpleButtonDevices.Name = "simpleButtonDevices";
            this.simpleButtonDevices.Text = "Devices";
            this.simpleButtonDevices.Click += new System.EventHandler(this.simpleButtonDevices_Click);
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Text = "Export";
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = "Close";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);

            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControlSearchConstruction, this.simpleButtonNew, this.simpleButtonEdit, this.simpleButtonDelete, this.simpleButtonDevices, this.simpleButtonExport, this.simpleButtonCancel });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem5.Control = this.gridControlSearchConstruction;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.simpleButtonNew;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem7.Control = this.simpleButtonEdit;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.simpleButtonDelete;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonDevices;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = this.simpleButtonExport;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem1.Control = this.simpleButtonCancel;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem10, this.emptySpaceItem1, this.layoutControlItem1 });
            // Kept for the layout's other states: no control goes in it.
            this.layoutControlItem2.Name = "layoutControlItem2";

            this.groupControlSearchConstruction.Controls.Add(this.layoutControl1);
            this.groupControlSearchConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlSearchConstruction.Name = "groupControlSearchConstruction";
            this.groupControlSearchConstruction.Text = "Constructions";
            this.Controls.Add(this.groupControlSearchConstruction);
            this.Name = "ShowConstruction";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlSearchConstruction;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControlSearchConstruction;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConstructions;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdConstructions;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPlace;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnable;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDevices;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
