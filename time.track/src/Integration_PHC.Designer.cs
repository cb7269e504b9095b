namespace time.track
{
    partial class Integration_PHC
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
            this.dateEditPeriodStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditPeriodStop = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItemPeriodStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPeriodStop = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRefresh = new DevExpress.XtraLayout.LayoutControlItem();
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
            this.dateEditPeriodStart.Name = "dateEditPeriodStart";
            this.dateEditPeriodStop.Name = "dateEditPeriodStop";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = GeneralUtils.GetResourceByName("Close");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = GeneralUtils.GetResourceByName("Refresh");
            this.layoutControlItemPeriodStart.Name = "layoutControlItemPeriodStart";
            this.layoutControlItemPeriodStop.Name = "layoutControlItemPeriodStop";
            this.layoutControlItemClose.Name = "layoutControlItemClose";
            this.layoutControlItemRefresh.Name = "layoutControlItemRefresh";
            this.dateEditPeriodStart.DateTime = System.DateTime.Today.AddDays(1 - System.DateTime.Today.Day);
            this.dateEditPeriodStop.DateTime = System.DateTime.Today;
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
            this.layoutControlMain.Controls.Add(this.dateEditPeriodStart);
            this.layoutControlMain.Controls.Add(this.dateEditPeriodStop);
            this.layoutControlMain.Controls.Add(this.simpleButtonClose);
            this.layoutControlMain.Controls.Add(this.simpleButton1);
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
            this.layoutControlItemPeriodStart.Control = this.dateEditPeriodStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItemPeriodStart);
            this.layoutControlItemPeriodStop.Control = this.dateEditPeriodStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItemPeriodStop);
            this.layoutControlItemRefresh.Control = this.simpleButton1;
            this.layoutControlGroup1.AddItem(this.layoutControlItemRefresh);
            this.layoutControlItemClose.Control = this.simpleButtonClose;
            this.layoutControlGroup1.AddItem(this.layoutControlItemClose);
            this.simpleButtonTestDBConnection.Click += this.simpleButtonTestDBConnection_Click;
            this.simpleButtonClose.Click += this.simpleButtonClose_Click;
            this.simpleButton1.Click += this.simpleButton1_Click;
            this.Controls.Add(this.groupControlMain);
            this.Name = "Integration_PHC";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
