/*
 * Connects to one terminal by the IP, port and password typed in. It shows the terminal's MAC, IP,
 * mask, gateway and version as a single row of dtDevice, which the grid edits. Connect replaces
 * the device connection and refills the row. Modify writes the edited IP, mask and gateway over
 * that same connection. Modify is enabled only after a successful Connect and disabled again after
 * a successful write.
 */
using DeviceConnections;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace pelveRo
{
    /// <summary>
    /// Connects to one ZK terminal by its IP, port and communication password, shows its network settings and
    /// writes the IP, mask and gateway typed in its row.
    /// </summary>
    [ToolboxItem(false)]
    public class setZK : XtraUserControl
    {
        private FormMainDevices main;
        /// <summary>
        /// Replaced on each Connect; the previous one is disconnected first, and the current one is
        /// disconnected in Dispose.
        /// </summary>
        private DeviceConnection device;
        /// <summary>
        /// Holds at most one row, since every Connect clears it before adding.
        /// </summary>
        private readonly DataTable dtDevice;
        private IContainer components;
        private GroupControl groupControlMain;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupTo;
        private TextEdit textEditIP;
        private TextEdit textEditPort;
        private TextEdit textEditPassword;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private GridColumn gridColumnMAC;
        private GridColumn gridColumnIP;
        private GridColumn gridColumnMask;
        private GridColumn gridColumnGateway;
        private GridColumn gridColumnVersion;
        private SimpleButton simpleButtonConnect;
        private SimpleButton simpleButtonModify;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;

        public setZK()
        {
            this.InitializeComponent();
            // The column names match the grid FieldNames, and their order matches the Rows.Add
            // call in Connect.
            this.dtDevice = new DataTable();
            this.dtDevice.Columns.Add("mac", typeof(string));
            this.dtDevice.Columns.Add("ip", typeof(string));
            this.dtDevice.Columns.Add("mask", typeof(string));
            this.dtDevice.Columns.Add("gateway", typeof(string));
            this.dtDevice.Columns.Add("version", typeof(string));
            this.gridControl.DataSource = this.dtDevice;
        }

        public void SetFormMainReference(FormMainDevices mainForm)
        {
            this.main = mainForm;
            this.setLanguage();
        }

        /// <summary>
        /// As with the other panels, a caption changes only when the main form gives a non-null
        /// string; main must already be set.
        /// </summary>
        private void setLanguage()
        {
            if (this.main._groupControlMainZK != null) this.groupControlMain.Text = this.main._groupControlMainZK;
            if (this.main._layoutControlGroupToZK != null) this.layoutControlGroupTo.Text = this.main._layoutControlGroupToZK;
            if (this.main._layoutControlItem1 != null) this.layoutControlItem1.Text = this.main._layoutControlItem1;
            if (this.main._layoutControlItem5 != null) this.layoutControlItem5.Text = this.main._layoutControlItem5;
            if (this.main._layoutControlItem2 != null) this.layoutControlItem2.Text = this.main._layoutControlItem2;
            if (this.main._simpleButtonConnect != null) this.simpleButtonConnect.Text = this.main._simpleButtonConnect;
            if (this.main._simpleButtonModifyZK != null) this.simpleButtonModify.Text = this.main._simpleButtonModifyZK;
            if (this.main._gridColumnMAC != null) this.gridColumnMAC.Caption = this.main._gridColumnMAC;
            if (this.main._gridColumnIP != null) this.gridColumnIP.Caption = this.main._gridColumnIP;
            if (this.main._gridColumnMask != null) this.gridColumnMask.Caption = this.main._gridColumnMask;
            if (this.main._gridColumnGateway != null) this.gridColumnGateway.Caption = this.main._gridColumnGateway;
            if (this.main._gridColumnVersion != null) this.gridColumnVersion.Caption = this.main._gridColumnVersion;
        }

        /// <summary>
        /// Connects to the terminal typed in and shows its network settings in the list.
        /// </summary>
        private void simpleButtonConnect_Click(object sender, EventArgs e)
        {
            // The row is cleared and Modify disabled first, so a failed connect leaves nothing to
            // write.
            this.dtDevice.Rows.Clear();
            this.simpleButtonModify.Enabled = false;
            if (this.device != null)
                this.device.Disconnect();
            int port;
            int password;
            // An empty password is read as "0", while text such as "abc" is refused. The port only
            // has to parse as an int.
            if (!int.TryParse(this.textEditPort.Text.Trim(), out port) || !int.TryParse(this.textEditPassword.Text.Trim() == "" ? "0" : this.textEditPassword.Text.Trim(), out password))
            {
                XtraMessageBox.Show("Porta ou password inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            string ip = "", mask = "", gateway = "", mac = "", version = "";
            bool connected = false;
            try
            {
                // GetNetworkSettings runs only if ConnectEthernet returned true. Any exception
                // leaves connected false.
                this.device = SuportedDevices.ZkUniversalConnector("", "", "", password, this.textEditIP.Text.Trim(), port, true, 1, true, false, false, null, "", false, false, false, false, 0, false, 0, 0, 0, false, false, 0);
                this.device.InitSDK();
                connected = this.device.ConnectEthernet() && this.device.GetNetworkSettings(ref ip, ref mask, ref gateway, ref mac, ref version);
            }
            catch
            {

            }
            this.Cursor = Cursors.Default;
            if (!connected)
            {
                XtraMessageBox.Show("Não foi possível ligar ao terminal " + this.textEditIP.Text.Trim() + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Values are added in the column order mac, ip, mask, gateway, version.
            this.dtDevice.Rows.Add(mac, ip, mask, gateway, version);
            this.simpleButtonModify.Enabled = true;
        }

        /// <summary>
        /// Writes the IP, mask and gateway of the row to the connected terminal. The terminal restarts on its new
        /// address, so the connection is closed and the IP to connect to becomes the new one.
        /// </summary>
        private void simpleButtonModify_Click(object sender, EventArgs e)
        {
            // PostEditor commits a cell that is still being edited, so the row holds what was
            // typed.
            this.gridView.PostEditor();
            if (this.device == null || this.dtDevice.Rows.Count == 0)
                return;
            // The row at index 0 is the only row.
            DataRow row = this.dtDevice.Rows[0];
            string ip = Convert.ToString(row["ip"]).Trim();
            bool result = false;
            try
            {
                // The values are passed as text, trimmed; an exception counts as failure.
                result = this.device.SetNetworkSettings(ip, Convert.ToString(row["mask"]).Trim(), Convert.ToString(row["gateway"]).Trim());
            }
            catch
            {

            }
            if (!result)
            {
                XtraMessageBox.Show("Não foi possível alterar o terminal!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The new IP goes into the connect box, so the next Connect targets it; Modify stays
            // off until then.
            this.textEditIP.Text = ip;
            this.simpleButtonModify.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The connection is closed before the designer components are disposed.
                if (this.device != null)
                    this.device.Disconnect();
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.textEditIP = new TextEdit();
            this.textEditPort = new TextEdit();
            this.textEditPassword = new TextEdit();
            this.simpleButtonConnect = new SimpleButton();
            this.simpleButtonModify = new SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnMAC = new GridColumn();
            this.gridColumnIP = new GridColumn();
            this.gridColumnMask = new GridColumn();
            this.gridColumnGateway = new GridColumn();
            this.gridColumnVersion = new GridColumn();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroupTo = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            ((ISupportInitialize)this.groupControlMain).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((ISupportInitialize)this.layoutControlMain).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((ISupportInitialize)this.gridControl).BeginInit();
            ((ISupportInitialize)this.gridView).BeginInit();
            this.SuspendLayout();
            this.groupControlMain.AppearanceCaption.Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
            this.groupControlMain.AppearanceCaption.Options.UseFont = true;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Location = new Point(0, 0);
            this.groupControlMain.Name = "groupControlMain";
            this.groupControlMain.Size = new Size(795, 558);
            this.groupControlMain.TabIndex = 0;
            this.groupControlMain.Text = "Terminais da ZK Software";
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.textEditIP);
            this.layoutControlMain.Controls.Add(this.textEditPort);
            this.layoutControlMain.Controls.Add(this.textEditPassword);
            this.layoutControlMain.Controls.Add(this.simpleButtonConnect);
            this.layoutControlMain.Controls.Add(this.gridControl);
            this.layoutControlMain.Controls.Add(this.simpleButtonModify);
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Location = new Point(2, 26);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new Size(791, 530);
            this.layoutControlMain.TabIndex = 0;
            this.textEditIP.Name = "textEditIP";
            this.textEditIP.StyleController = this.layoutControlMain;
            this.textEditIP.TabIndex = 1;
            this.textEditPort.EditValue = "4370";
            this.textEditPort.Name = "textEditPort";
            this.textEditPort.StyleController = this.layoutControlMain;
            this.textEditPort.TabIndex = 2;
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.EditValue = "0";
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.StyleController = this.layoutControlMain;
            this.textEditPassword.TabIndex = 3;
            this.simpleButtonConnect.Name = "simpleButtonConnect";
            this.simpleButtonConnect.Size = new Size(78, 22);
            this.simpleButtonConnect.StyleController = this.layoutControlMain;
            this.simpleButtonConnect.TabIndex = 4;
            this.simpleButtonConnect.Text = "Ligar";
            this.simpleButtonConnect.Click += new EventHandler(this.simpleButtonConnect_Click);
            this.simpleButtonModify.Enabled = false;
            this.simpleButtonModify.Name = "simpleButtonModify";
            this.simpleButtonModify.Size = new Size(78, 22);
            this.simpleButtonModify.StyleController = this.layoutControlMain;
            this.simpleButtonModify.TabIndex = 6;
            this.simpleButtonModify.Text = "Alterar";
            this.simpleButtonModify.Click += new EventHandler(this.simpleButtonModify_Click);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new Size(743, 80);
            this.gridControl.TabIndex = 5;
            this.gridControl.ViewCollection.AddRange(new BaseView[]
            {
                this.gridView
            });
            this.gridView.Columns.AddRange(new GridColumn[]
            {
                this.gridColumnMAC,
                this.gridColumnIP,
                this.gridColumnMask,
                this.gridColumnGateway,
                this.gridColumnVersion
            });
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridColumnMAC.Caption = "MAC";
            this.gridColumnMAC.FieldName = "mac";
            this.gridColumnMAC.Name = "gridColumnMAC";
            this.gridColumnMAC.OptionsColumn.AllowEdit = false;
            this.gridColumnMAC.Visible = true;
            this.gridColumnMAC.VisibleIndex = 0;
            this.gridColumnMAC.Width = 130;
            this.gridColumnIP.Caption = "IP";
            this.gridColumnIP.FieldName = "ip";
            this.gridColumnIP.Name = "gridColumnIP";
            this.gridColumnIP.Visible = true;
            this.gridColumnIP.VisibleIndex = 1;
            this.gridColumnIP.Width = 120;
            this.gridColumnMask.Caption = "Máscara";
            this.gridColumnMask.FieldName = "mask";
            this.gridColumnMask.Name = "gridColumnMask";
            this.gridColumnMask.Visible = true;
            this.gridColumnMask.VisibleIndex = 2;
            this.gridColumnMask.Width = 120;
            this.gridColumnGateway.Caption = "Gateway";
            this.gridColumnGateway.FieldName = "gateway";
            this.gridColumnGateway.Name = "gridColumnGateway";
            this.gridColumnGateway.Visible = true;
            this.gridColumnGateway.VisibleIndex = 3;
            this.gridColumnGateway.Width = 120;
            this.gridColumnVersion.Caption = "Versão";
            this.gridColumnVersion.FieldName = "version";
            this.gridColumnVersion.Name = "gridColumnVersion";
            this.gridColumnVersion.OptionsColumn.AllowEdit = false;
            this.gridColumnVersion.Visible = true;
            this.gridColumnVersion.VisibleIndex = 4;
            this.gridColumnVersion.Width = 150;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlGroupTo
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroupTo.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem1,
                this.layoutControlItem5,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem6,
                this.layoutControlItem4
            });
            this.layoutControlGroupTo.Name = "layoutControlGroupTo";
            this.layoutControlGroupTo.Text = "Terminal";
            this.layoutControlItem1.Control = this.textEditIP;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "IP";
            this.layoutControlItem5.Control = this.textEditPort;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Porta";
            this.layoutControlItem2.Control = this.textEditPassword;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Password";
            this.layoutControlItem3.Control = this.simpleButtonConnect;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem6.Control = this.gridControl;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonModify;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControlMain);
            this.Name = nameof(setZK);
            this.Size = new Size(795, 558);
            ((ISupportInitialize)this.groupControlMain).EndInit();
            this.groupControlMain.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControlMain).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)this.gridControl).EndInit();
            ((ISupportInitialize)this.gridView).EndInit();
            this.ResumeLayout(false);
        }
    }
}
