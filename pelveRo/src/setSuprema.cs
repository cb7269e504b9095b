/*
 * Reads and writes the network settings of one terminal that the search found. addDataToForm
 * stores the handle, id, address and type, and then calls readConfig. readConfig fills the editors
 * and keeps the struct it read in m_Config. The Configure button starts from that struct, lays the
 * edited values over it, writes it, moves m_DeviceAddr to the new IP and reads again. addrToString
 * and stringToAddr convert addresses packed with the first octet in the low byte.
 * SetFormMainReference must run before setLanguage, because setLanguage reads its captions from
 * the main form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace pelveRo
{
    /// <summary>
    /// Shows a Suprema terminal found by the LAN search (id, model, clock) and reads and writes its network
    /// settings (DHCP, IP, mask, gateway, port, the server it uses and whether it takes its time from it). It
    /// uses the UDP handle of the search panel that opened it.
    /// </summary>
    [ToolboxItem(false)]
    public class setSuprema : XtraUserControl
    {
        /// <summary>
        /// Main form that supplies the translated captions; setLanguage dereferences it, so it must
        /// be set first.
        /// </summary>
        private FormMainDevices main;
        /// <summary>
        /// Stays -1 until addDataToForm runs; it is passed unchanged to every BSSDK call.
        /// </summary>
        private int m_Handle = -1;
        private uint m_DeviceID;
        /// <summary>
        /// Packed with the first octet in the low byte, like every address here; it is replaced
        /// after a successful write.
        /// </summary>
        private uint m_DeviceAddr;
        private int m_DeviceType;
        /// <summary>
        /// Struct from the last successful read; fields that no editor covers are written back with
        /// these values.
        /// </summary>
        private BSNetworkConfig m_Config;
        private IContainer components;
        private GroupControl groupControlMain;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupTo;
        private GroupControl groupControl2;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private TextEdit textEditID;
        private TextEdit textEditModel;
        private TextEdit textEditTime;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup3;
        private CheckEdit checkEditDHCP;
        private CheckEdit checkEditUserServer;
        private CheckEdit checkEditSynchTime;
        private TextEdit textEditIP;
        private TextEdit textEditMask;
        private TextEdit textEditGateway;
        private TextEdit textEditPort;
        private TextEdit textEditServerIP;
        private SimpleButton simpleButtonRefresh;
        private SimpleButton simpleButtonConfigure;
        private SimpleButton simpleButtonClose;
        private LayoutControlItem layoutControlItem5Suprema;
        private LayoutControlItem layoutControlItem1Suprema;
        private LayoutControlItem layoutControlItem2Suprema;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;

        public setSuprema()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The terminal to configure, as the LAN search gave it (address with its first octet in the low byte);
        /// its settings are read at once.
        /// </summary>
        public void addDataToForm(int handle, uint deviceID, uint deviceAddr, int deviceType)
        {
            // The fields are set before readConfig because the read uses them to reach the
            // terminal.
            this.m_Handle = handle;
            this.m_DeviceID = deviceID;
            this.m_DeviceAddr = deviceAddr;
            this.m_DeviceType = deviceType;
            this.textEditID.Text = deviceID.ToString();
            this.textEditModel.Text = modelName(deviceType);
            // Errors are silent here; if the read fails, the ID and model still show, but the time
            // and network editors keep what they held.
            this.readConfig(false);
        }

        public void SetFormMainReference(FormMainDevices mainForm)
        {
            this.main = mainForm;
            this.setLanguage();
        }

        /// <summary>
        /// Each caption is replaced only when the main form gives a non-null string; otherwise the
        /// designer default stays.
        /// </summary>
        private void setLanguage()
        {
            if (this.main._groupControlMainSuprema2 != null) this.groupControlMain.Text = this.main._groupControlMainSuprema2;
            if (this.main._layoutControlGroupToSuprema2 != null) this.layoutControlGroupTo.Text = this.main._layoutControlGroupToSuprema2;
            if (this.main._groupControl2 != null) this.groupControl2.Text = this.main._groupControl2;
            if (this.main._layoutControlItem5Suprema != null) this.layoutControlItem5Suprema.Text = this.main._layoutControlItem5Suprema;
            if (this.main._layoutControlItem1Suprema != null) this.layoutControlItem1Suprema.Text = this.main._layoutControlItem1Suprema;
            if (this.main._layoutControlItem2Suprema != null) this.layoutControlItem2Suprema.Text = this.main._layoutControlItem2Suprema;
            if (this.main._groupControl1 != null) this.groupControl1.Text = this.main._groupControl1;
            if (this.main._checkEditDHCP != null) this.checkEditDHCP.Text = this.main._checkEditDHCP;
            if (this.main._checkEditUserServer != null) this.checkEditUserServer.Text = this.main._checkEditUserServer;
            if (this.main._checkEditSynchTime != null) this.checkEditSynchTime.Text = this.main._checkEditSynchTime;
            if (this.main._layoutControlItem10 != null) this.layoutControlItem10.Text = this.main._layoutControlItem10;
            if (this.main._layoutControlItem11 != null) this.layoutControlItem11.Text = this.main._layoutControlItem11;
            if (this.main._layoutControlItem12 != null) this.layoutControlItem12.Text = this.main._layoutControlItem12;
            if (this.main._layoutControlItem13 != null) this.layoutControlItem13.Text = this.main._layoutControlItem13;
            if (this.main._layoutControlItem14 != null) this.layoutControlItem14.Text = this.main._layoutControlItem14;
            if (this.main._simpleButtonRefresh != null) this.simpleButtonRefresh.Text = this.main._simpleButtonRefresh;
            if (this.main._simpleButtonConfigure != null) this.simpleButtonConfigure.Text = this.main._simpleButtonConfigure;
            if (this.main._simpleButtonClose != null) this.simpleButtonClose.Text = this.main._simpleButtonClose;
        }

        /// <summary>
        /// Type codes not listed, for example 8 or 9, give "Unknown".
        /// </summary>
        private static string modelName(int type)
        {
            switch (type)
            {
                case 0: return "BioStation";
                case 1: return "BioEntry Plus";
                case 2: return "BioLite Net";
                case 3: return "Xpass";
                case 4: return "D-Station";
                case 5: return "X-Station";
                case 6: return "BioStation T2";
                case 7: return "Xpass Slim";
                case 10: return "FaceStation";
                case 11: return "BioEntry W";
                default: return "Unknown";
            }
        }

        private static string addrToString(uint addr)
        {
            return (addr & 255u) + "." + ((addr >> 8) & 255u) + "." + ((addr >> 16) & 255u) + "." + ((addr >> 24) & 255u);
        }

        /// <summary>
        /// An address typed in, first octet in the low byte; an empty text is 0, anything else that is not an
        /// IPv4 address is refused.
        /// </summary>
        private static bool stringToAddr(string text, out uint addr)
        {
            // addr is set before any return, so it is 0 whenever the method returns false.
            addr = 0;
            text = (text ?? "").Trim();
            // Empty text is valid and means 0, which matches how readConfig shows a zero gateway
            // or server as empty.
            if (text == "")
                return true;
            IPAddress ip;
            // The length check refuses IPv6 text such as "::1", which TryParse accepts.
            if (!IPAddress.TryParse(text, out ip) || ip.GetAddressBytes().Length != 4)
                return false;
            byte[] b = ip.GetAddressBytes();
            addr = (uint)(b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24);
            return true;
        }

        /// <summary>
        /// Reads the terminal's network settings and clock into the editors.
        /// </summary>
        private bool readConfig(bool showErrors)
        {
            // The time is read only if the network read returned 0; any exception counts as result
            // -1.
            int result;
            DateTime time = DateTime.MinValue;
            BSNetworkConfig config = new BSNetworkConfig();
            try
            {
                result = BSSDK.BS_ReadNetworkConfig(this.m_Handle, this.m_DeviceID, this.m_DeviceAddr, ref config);
                if (result == 0)
                    result = BSSDK.BS_GetDeviceTime(this.m_Handle, this.m_DeviceID, this.m_DeviceAddr, ref time);
            }
            catch
            {
                result = -1;
            }
            // On failure, neither m_Config nor any editor is changed.
            if (result != 0)
            {
                if (showErrors)
                    XtraMessageBox.Show("Não foi possível ler a configuração do terminal!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // m_Config is replaced only after both calls succeed.
            this.m_Config = config;
            this.textEditTime.Text = time.ToString("yyyy-MM-dd HH:mm:ss");
            this.checkEditDHCP.Checked = config.useDHCP != 0;
            this.checkEditUserServer.Checked = config.useServer != 0;
            this.checkEditSynchTime.Checked = config.syncTimeWithServer != 0;
            this.textEditIP.Text = addrToString(config.ipAddr);
            this.textEditMask.Text = addrToString(config.subnetMask);
            // A gateway or server of 0 is shown as empty, so writing it back unchanged gives 0
            // again.
            this.textEditGateway.Text = config.gateway == 0 ? "" : addrToString(config.gateway);
            this.textEditPort.Text = config.port.ToString();
            this.textEditServerIP.Text = config.serverIP == 0 ? "" : addrToString(config.serverIP);
            return true;
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Passing true shows a message if the read fails.
            this.readConfig(true);
        }

        /// <summary>
        /// Writes the settings in the editors to the terminal. The terminal answers at its new address from then
        /// on, so that address is kept for the next reads.
        /// </summary>
        private void simpleButtonConfigure_Click(object sender, EventArgs e)
        {
            BSNetworkConfig config = this.m_Config;
            int port;
            uint ip, mask, gateway, serverIP;
            if (!stringToAddr(this.textEditIP.Text, out ip) || ip == 0 || !stringToAddr(this.textEditMask.Text, out mask)
                || !stringToAddr(this.textEditGateway.Text, out gateway) || !stringToAddr(this.textEditServerIP.Text, out serverIP)
                || !int.TryParse(this.textEditPort.Text.Trim(), out port) || port <= 0)
            {
                XtraMessageBox.Show("Endereço ou porta inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The check boxes become the 1/0 flags the struct uses.
            config.useDHCP = this.checkEditDHCP.Checked ? 1 : 0;
            config.useServer = this.checkEditUserServer.Checked ? 1 : 0;
            config.syncTimeWithServer = this.checkEditSynchTime.Checked ? 1 : 0;
            config.ipAddr = ip;
            config.subnetMask = mask;
            config.gateway = gateway;
            config.port = port;
            config.serverIP = serverIP;
            int result;
            try
            {
                // An exception is treated as result -1.
                result = BSSDK.BS_WriteNetworkConfig(this.m_Handle, this.m_DeviceID, this.m_DeviceAddr, ref config);
            }
            catch
            {
                result = -1;
            }
            if (result != 0)
            {
                XtraMessageBox.Show("Não foi possível configurar o terminal!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // This runs only after a successful write, so the reread and later calls go to the new
            // IP; if that reread fails, the user sees the read error.
            this.m_DeviceAddr = ip;
            this.readConfig(true);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // When the control is not hosted in a form, FindForm returns null and nothing happens.
            Form form = this.FindForm();
            if (form != null)
                form.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-owned objects; it is disposed only on an explicit Dispose.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroupTo = new LayoutControlGroup();
            this.groupControl2 = new GroupControl();
            this.layoutControl2 = new LayoutControl();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.textEditID = new TextEdit();
            this.textEditModel = new TextEdit();
            this.textEditTime = new TextEdit();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.checkEditDHCP = new CheckEdit();
            this.checkEditUserServer = new CheckEdit();
            this.checkEditSynchTime = new CheckEdit();
            this.textEditIP = new TextEdit();
            this.textEditMask = new TextEdit();
            this.textEditGateway = new TextEdit();
            this.textEditPort = new TextEdit();
            this.textEditServerIP = new TextEdit();
            this.simpleButtonRefresh = new SimpleButton();
            this.simpleButtonConfigure = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlItem5Suprema = new LayoutControlItem();
            this.layoutControlItem1Suprema = new LayoutControlItem();
            this.layoutControlItem2Suprema = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.layoutControlItem18 = new LayoutControlItem();
            this.layoutControlItem19 = new LayoutControlItem();
            ((ISupportInitialize)this.groupControlMain).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((ISupportInitialize)this.layoutControlMain).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((ISupportInitialize)this.layoutControl2).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            this.groupControlMain.AppearanceCaption.Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
            this.groupControlMain.AppearanceCaption.Options.UseFont = true;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Name = "groupControlMain";
            this.groupControlMain.Size = new Size(500, 600);
            this.groupControlMain.TabIndex = 0;
            this.groupControlMain.Text = "Terminal Suprema";
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.groupControl2);
            this.layoutControlMain.Controls.Add(this.groupControl1);
            this.layoutControlMain.Controls.Add(this.simpleButtonRefresh);
            this.layoutControlMain.Controls.Add(this.simpleButtonConfigure);
            this.layoutControlMain.Controls.Add(this.simpleButtonClose);
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlGroupTo
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroupTo.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem15,
                this.layoutControlItem16,
                this.layoutControlItem17,
                this.layoutControlItem18,
                this.layoutControlItem19
            });
            this.layoutControlGroupTo.Name = "layoutControlGroupTo";
            this.layoutControlGroupTo.Text = "Configuração";
            this.layoutControlItem15.Control = this.groupControl2;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem16.Control = this.groupControl1;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.TextVisible = false;
            this.layoutControlItem17.Control = this.simpleButtonRefresh;
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem18.Control = this.simpleButtonConfigure;
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem19.Control = this.simpleButtonClose;
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.TextVisible = false;
            // Terminal: what the search found, its clock and whether it takes its time from the server
            this.groupControl2.AppearanceCaption.Font = new Font("Tahoma", 8.25f);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.layoutControl2);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "Terminal";
            this.layoutControl2.Controls.Add(this.textEditID);
            this.layoutControl2.Controls.Add(this.textEditModel);
            this.layoutControl2.Controls.Add(this.textEditTime);
            this.layoutControl2.Controls.Add(this.checkEditSynchTime);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem5Suprema,
                this.layoutControlItem1Suprema,
                this.layoutControlItem2Suprema,
                this.layoutControlItem9
            });
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            this.textEditID.Name = "textEditID";
            this.textEditID.Properties.ReadOnly = true;
            this.textEditModel.Name = "textEditModel";
            this.textEditModel.Properties.ReadOnly = true;
            this.textEditTime.Name = "textEditTime";
            this.textEditTime.Properties.ReadOnly = true;
            this.layoutControlItem5Suprema.Control = this.textEditID;
            this.layoutControlItem5Suprema.Name = "layoutControlItem5Suprema";
            this.layoutControlItem5Suprema.Text = "ID";
            this.layoutControlItem1Suprema.Control = this.textEditModel;
            this.layoutControlItem1Suprema.Name = "layoutControlItem1Suprema";
            this.layoutControlItem1Suprema.Text = "Modelo";
            this.layoutControlItem2Suprema.Control = this.textEditTime;
            this.layoutControlItem2Suprema.Name = "layoutControlItem2Suprema";
            this.layoutControlItem2Suprema.Text = "Hora";
            // Network settings
            this.groupControl1.AppearanceCaption.Font = new Font("Tahoma", 8.25f);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Rede";
            this.layoutControl1.Controls.Add(this.checkEditDHCP);
            this.layoutControl1.Controls.Add(this.textEditIP);
            this.layoutControl1.Controls.Add(this.textEditMask);
            this.layoutControl1.Controls.Add(this.textEditGateway);
            this.layoutControl1.Controls.Add(this.textEditPort);
            this.layoutControl1.Controls.Add(this.checkEditUserServer);
            this.layoutControl1.Controls.Add(this.textEditServerIP);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup3;
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem7,
                this.layoutControlItem10,
                this.layoutControlItem11,
                this.layoutControlItem12,
                this.layoutControlItem13,
                this.layoutControlItem8,
                this.layoutControlItem14
            });
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            this.checkEditDHCP.Name = "checkEditDHCP";
            this.checkEditDHCP.Text = "DHCP";
            this.checkEditUserServer.Name = "checkEditUserServer";
            this.checkEditUserServer.Text = "Usar servidor";
            this.checkEditSynchTime.Name = "checkEditSynchTime";
            this.checkEditSynchTime.Text = "Sincronizar hora com o servidor";
            this.textEditIP.Name = "textEditIP";
            this.textEditMask.Name = "textEditMask";
            this.textEditGateway.Name = "textEditGateway";
            this.textEditPort.Name = "textEditPort";
            this.textEditServerIP.Name = "textEditServerIP";
            this.layoutControlItem7.Control = this.checkEditDHCP;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.checkEditUserServer;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.checkEditSynchTime;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = this.textEditIP;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Text = "IP";
            this.layoutControlItem11.Control = this.textEditMask;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Text = "Máscara";
            this.layoutControlItem12.Control = this.textEditGateway;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "Gateway";
            this.layoutControlItem13.Control = this.textEditPort;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Text = "Porta";
            this.layoutControlItem14.Control = this.textEditServerIP;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = "IP do servidor";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new Size(90, 22);
            this.simpleButtonRefresh.Text = "Atualizar";
            this.simpleButtonRefresh.Click += new EventHandler(this.simpleButtonRefresh_Click);
            this.simpleButtonConfigure.Name = "simpleButtonConfigure";
            this.simpleButtonConfigure.Size = new Size(90, 22);
            this.simpleButtonConfigure.Text = "Configurar";
            this.simpleButtonConfigure.Click += new EventHandler(this.simpleButtonConfigure_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new Size(90, 22);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControlMain);
            this.Name = nameof(setSuprema);
            this.Size = new Size(500, 600);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControl2).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)this.groupControlMain).EndInit();
            this.groupControlMain.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControlMain).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
