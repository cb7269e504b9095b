namespace time.track
{
    partial class Integration_Access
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
            this.textEditInstance = new DevExpress.XtraEditors.TextEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditDataBase = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonTestDBConnection = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.panelControlMain.Name = "panelControlMain";
            this.lookUpEditOperations.Name = "lookUpEditOperations";
            this.layoutControlItemOperations.Name = "layoutControlItemOperations";
            this.layoutControlGroupOperationTitle.Name = "layoutControlGroupOperationTitle";
            this.layoutControlItemOperationTitl.Name = "layoutControlItemOperationTitl";
            this.textEditInstance.Name = "textEditInstance";
            this.textEditPassword.Name = "textEditPassword";
            this.textEditLogin.Name = "textEditLogin";
            this.textEditDataBase.Name = "textEditDataBase";
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.simpleButtonTestDBConnection.Name = "simpleButtonTestDBConnection";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.layoutControlMain.Controls.Add(this.panelControlMain);
            this.layoutControlMain.Controls.Add(this.lookUpEditOperations);
            this.layoutControlMain.Controls.Add(this.textEditInstance);
            this.layoutControlMain.Controls.Add(this.textEditPassword);
            this.layoutControlMain.Controls.Add(this.textEditLogin);
            this.layoutControlMain.Controls.Add(this.textEditDataBase);
            this.layoutControlMain.Controls.Add(this.simpleButtonTestDBConnection);
            this.layoutControlItemOperations.Control = this.lookUpEditOperations;
            this.layoutControlGroup1.AddItem(this.layoutControlItemOperations);
            this.layoutControlItemOperationTitl.Control = this.panelControlMain;
            this.layoutControlGroup1.AddItem(this.layoutControlItemOperationTitl);
            this.layoutControlItem4.Control = this.textEditPassword;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlItem2.Control = this.textEditLogin;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem3.Control = this.textEditInstance;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem1.Control = this.textEditDataBase;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem5.Control = this.simpleButtonTestDBConnection;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.lookUpEditOperations.EditValueChanged += this.lookUpEditOperations_EditValueChanged;
            this.Controls.Add(this.groupControlMain);
            this.Name = "Integration_Access";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
