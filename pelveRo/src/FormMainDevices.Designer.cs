namespace pelveRo
{
    public class FormMainDevices : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public string _Text;
        public string _barButtonItemZKSearch;
        public string _barButtonItemZKChange;
        public string _barButtonItemSearchSuprema;
        public string _ribbonPage1;

        public string _groupControlMain;
        public string _layoutControlGroupTo;
        public string _simpleButtonModify;
        public string _simpleButtonSearch;

        public string _gridColumnMAC;
        public string _gridColumnIP;
        public string _gridColumnMask;
        public string _gridColumnGateway;
        public string _gridColumnVersion;

        public string _groupControlMainZK;
        public string _layoutControlGroupToZK;
        public string _layoutControlItem1;
        public string _layoutControlItem5;
        public string _layoutControlItem2;
        public string _simpleButtonConnect;
        public string _simpleButtonModifyZK;

        public string _groupControlMainSuprema;
        public string _layoutControlGroupToSuprema;
        public string _gridColumnName;
        public string _simpleButtonModifySuprema;
        public string _simpleButtonSearchSuprema;

        public string _groupControlMainSuprema2;
        public string _layoutControlGroupToSuprema2;
        public string _groupControl2;
        public string _layoutControlItem5Suprema;
        public string _layoutControlItem1Suprema;
        public string _layoutControlItem2Suprema;

        public string _groupControl1;
        public string _checkEditDHCP;
        public string _checkEditUserServer;
        public string _checkEditSynchTime;
        public string _layoutControlItem10;
        public string _layoutControlItem11;
        public string _layoutControlItem12;
        public string _layoutControlItem13;
        public string _layoutControlItem14;

        public string _simpleButtonRefresh;
        public string _simpleButtonConfigure;
        public string _simpleButtonClose;

        public FormMainDevices()
        {
            InitializeComponent();
            setLanguage();
        }

        private void setLanguage()
        {
            if (_Text != null) this.Text = _Text;
            if (_barButtonItemZKSearch != null) barButtonItemZKSearch.Caption = _barButtonItemZKSearch;
            if (_barButtonItemZKChange != null) barButtonItemZKChange.Caption = _barButtonItemZKChange;
            if (_barButtonItemSearchSuprema != null) barButtonItemSearchSuprema.Caption = _barButtonItemSearchSuprema;
            if (_ribbonPage1 != null) ribbonPage1.Text = _ribbonPage1;
        }

        private void unselectAllRibbonButtons()
        {
            this.barButtonItemZKSearch.Down = false;
            this.barButtonItemZKChange.Down = false;
            this.barButtonItemSearchSuprema.Down = false;
        }

        private void selectRespectiveButton(int type)
        {
            switch(type)
            {
                case 1:
                    barButtonItemZKSearch.Down = true;
                    break;
                case 2:
                    barButtonItemZKChange.Down = true;
                    break;
                case 3:
                    barButtonItemSearchSuprema.Down = true;
                    break;
            }
        }

        public void showControl(System.Windows.Forms.Control ctrl)
        {
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.Control[] oldControls = new System.Windows.Forms.Control[this.panelControlMain.Controls.Count];
            this.panelControlMain.Controls.CopyTo(oldControls, 0);
            this.panelControlMain.Controls.Clear();
            foreach (System.Windows.Forms.Control oldControl in oldControls)
            {
                if (oldControl != ctrl) oldControl.Dispose();
            }
            this.panelControlMain.Controls.Add(ctrl);
        }

        private void barButtonItemZK_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.unselectAllRibbonButtons();
            selectRespectiveButton(1);

            searchZK zk = new searchZK();
            zk.SetFormMainReference(this);
            this.showControl(zk);
        }

        private void barButtonItemZKChange_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.unselectAllRibbonButtons();
            selectRespectiveButton(2);

            setZK zkchange = new setZK();
            zkchange.SetFormMainReference(this);

            this.showControl(zkchange);
        }

        private void barButtonItemSearchSuprema_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.unselectAllRibbonButtons();
            selectRespectiveButton(3);

            searchSuprema supr = new searchSuprema();
            supr.SetFormMainReference(this);
            this.showControl(supr);
        }

        public void setLanguageStrings(
            string pText,
            string pbarButtonItemZKSearch,
            string pbarButtonItemZKChange,
            string pbarButtonItemSearchSuprema,
            string pribbonPage1,
            string pgroupControlMain,
            string playoutControlGroupTo,
            string psimpleButtonModify,
            string psimpleButtonSearch,
            string pgridColumnMAC,
            string pgridColumnIP,
            string pgridColumnMask,
            string pgridColumnGateway,
            string pgridColumnVersion,
            string pgroupControlMainZK,
            string playoutControlGroupToZK,
            string playoutControlItem1,
            string playoutControlItem5,
            string playoutControlItem2,
            string psimpleButtonConnect,
            string psimpleButtonModifyZK,
            string pgroupControlMainSuprema,
            string playoutControlGroupToSuprema,
            string pgridColumnName,
            string psimpleButtonModifySuprema,
            string psimpleButtonSearchSuprema,
            string pgroupControlMainSuprema2,
            string playoutControlGroupToSuprema2,
            string pgroupControl2,
            string playoutControlItem5Suprema,
            string playoutControlItem1Suprema,
            string playoutControlItem2Suprema,
            string pgroupControl1,
            string pcheckEditDHCP,
            string pcheckEditUserServer,
            string pcheckEditSynchTime,
            string playoutControlItem10,
            string playoutControlItem11,
            string playoutControlItem12,
            string playoutControlItem13,
            string playoutControlItem14,
            string psimpleButtonRefresh,
            string psimpleButtonConfigure,
            string psimpleButtonClose)
        {
            _Text = pText;
            _barButtonItemZKSearch = pbarButtonItemZKSearch;
            _barButtonItemZKChange = pbarButtonItemZKChange;
            _barButtonItemSearchSuprema = pbarButtonItemSearchSuprema;
            _ribbonPage1 = pribbonPage1;
            _groupControlMain = pgroupControlMain;
            _layoutControlGroupTo = playoutControlGroupTo;
            _simpleButtonModify = psimpleButtonModify;
            _simpleButtonSearch = psimpleButtonSearch;
            _gridColumnMAC = pgridColumnMAC;
            _gridColumnIP = pgridColumnIP;
            _gridColumnMask = pgridColumnMask;
            _gridColumnGateway = pgridColumnGateway;
            _gridColumnVersion = pgridColumnVersion;
            _groupControlMainZK = pgroupControlMainZK;
            _layoutControlGroupToZK = playoutControlGroupToZK;
            _layoutControlItem1 = playoutControlItem1;
            _layoutControlItem5 = playoutControlItem5;
            _layoutControlItem2 = playoutControlItem2;
            _simpleButtonConnect = psimpleButtonConnect;
            _simpleButtonModifyZK = psimpleButtonModifyZK;
            _groupControlMainSuprema = pgroupControlMainSuprema;
            _layoutControlGroupToSuprema = playoutControlGroupToSuprema;
            _gridColumnName = pgridColumnName;
            _simpleButtonModifySuprema = psimpleButtonModifySuprema;
            _simpleButtonSearchSuprema = psimpleButtonSearchSuprema;
            _groupControlMainSuprema2 = pgroupControlMainSuprema2;
            _layoutControlGroupToSuprema2 = playoutControlGroupToSuprema2;
            _groupControl2 = pgroupControl2;
            _layoutControlItem5Suprema = playoutControlItem5Suprema;
            _layoutControlItem1Suprema = playoutControlItem1Suprema;
            _layoutControlItem2Suprema = playoutControlItem2Suprema;
            _groupControl1 = pgroupControl1;
            _checkEditDHCP = pcheckEditDHCP;
            _checkEditUserServer = pcheckEditUserServer;
            _checkEditSynchTime = pcheckEditSynchTime;
            _layoutControlItem10 = playoutControlItem10;
            _layoutControlItem11 = playoutControlItem11;
            _layoutControlItem12 = playoutControlItem12;
            _layoutControlItem13 = playoutControlItem13;
            _layoutControlItem14 = playoutControlItem14;
            _simpleButtonRefresh = psimpleButtonRefresh;
            _simpleButtonConfigure = psimpleButtonConfigure;
            _simpleButtonClose = psimpleButtonClose;
            setLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainDevices));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemZKSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZKChange = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSearchSuprema = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollectionDevices = new DevExpress.Utils.ImageCollection();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemZKSearch,
            this.barButtonItemZKChange,
            this.barButtonItemSearchSuprema});
            this.ribbonControl1.LargeImages = this.imageCollectionDevices;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl1.Size = new System.Drawing.Size(804, 144);
            // 
            // barButtonItemZKSearch
            // 
            this.barButtonItemZKSearch.Caption = "Terminais Inbio e MA500";
            this.barButtonItemZKSearch.Id = 1;
            this.barButtonItemZKSearch.LargeImageIndex = 2;
            this.barButtonItemZKSearch.Name = "barButtonItemZKSearch";
            this.barButtonItemZKSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZK_ItemClick);
            // 
            // barButtonItemZKChange
            // 
            this.barButtonItemZKChange.Caption = "Terminais da ZK Software";
            this.barButtonItemZKChange.Id = 2;
            this.barButtonItemZKChange.LargeImageIndex = 1;
            this.barButtonItemZKChange.Name = "barButtonItemZKChange";
            this.barButtonItemZKChange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZKChange_ItemClick);
            // 
            // barButtonItemSearchSuprema
            // 
            this.barButtonItemSearchSuprema.Caption = "Terminais Suprema";
            this.barButtonItemSearchSuprema.Id = 3;
            this.barButtonItemSearchSuprema.LargeImageIndex = 0;
            this.barButtonItemSearchSuprema.Name = "barButtonItemSearchSuprema";
            this.barButtonItemSearchSuprema.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSearchSuprema_ItemClick);
            // 
            // imageCollectionDevices
            // 
            this.imageCollectionDevices.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollectionDevices.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionDevices.ImageStream")));
            this.imageCollectionDevices.Images.SetKeyName(0, "Suprema.png");
            this.imageCollectionDevices.Images.SetKeyName(1, "ZKsoftware.png");
            this.imageCollectionDevices.Images.SetKeyName(2, "ZKsoftwareInBio.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Terminais";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemZKSearch);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemZKChange);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ZK Software";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemSearchSuprema);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Suprema";
            // 
            // panelControlMain
            // 
            this.panelControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMain.Location = new System.Drawing.Point(0, 144);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(804, 406);
            this.panelControlMain.TabIndex = 1;
            // 
            // FormMainDevices
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 550);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMainDevices";
            this.Ribbon = this.ribbonControl1;
            this.ShowIcon = false;
            this.Text = "Pesquisa e Edição de Terminais";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Private Variables for Designer
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZKSearch;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZKChange;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSearchSuprema;
        private DevExpress.Utils.ImageCollection imageCollectionDevices;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        #endregion
    }
}
