namespace time.track
{
    partial class Integration_GIAF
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
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.lookUpEditOperations = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItemOperations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOperationTitle = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOperationTitl = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.panelControlMain.Name = "panelControlMain";
            this.lookUpEditOperations.Name = "lookUpEditOperations";
            this.layoutControlItemOperations.Name = "layoutControlItemOperations";
            this.layoutControlGroupOperationTitle.Name = "layoutControlGroupOperationTitle";
            this.layoutControlItemOperationTitl.Name = "layoutControlItemOperationTitl";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.layoutControlMain.Controls.Add(this.panelControlMain);
            this.layoutControlMain.Controls.Add(this.lookUpEditOperations);
            this.layoutControlItemOperationTitl.Control = this.lookUpEditOperations;
            this.layoutControlGroupOperationTitle.AddItem(this.layoutControlItemOperationTitl);
            this.layoutControlGroup1.AddItem(this.layoutControlGroupOperationTitle);
            this.layoutControlItemOperations.Control = this.panelControlMain;
            this.layoutControlGroup1.AddItem(this.layoutControlItemOperations);
            this.lookUpEditOperations.EditValueChanged += this.OnValueChanged;
            this.Controls.Add(this.groupControlMain);
            this.Name = "Integration_GIAF";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
