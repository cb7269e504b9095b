/*
 * Lists the ZK controllers found by a LAN search in an editable grid and lets the user rewrite the
 * network settings of the selected one. The search button fills dtDevices from ZkLan.SearchDevices
 * and binds it to the grid. The modify button reads the edited row, sends it through
 * ZkLan.ModifyNetwork keyed by its MAC, and repeats the search on success. SetFormMainReference
 * supplies the captions.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZK;

namespace pelveRo
{
    /// <summary>
    /// Searches the LAN for ZK access controllers (InBio, MA500) and changes the network settings (IP, mask,
    /// gateway) of the selected one, which is addressed by its MAC.
    /// </summary>
    [ToolboxItem(false)]
    public class searchZK : XtraUserControl
    {
        /// <summary>
        /// Set only by SetFormMainReference. setLanguage reads its members without a null check, so
        /// this must be assigned before captions are copied.
        /// </summary>
        private FormMainDevices main;
        /// <summary>
        /// Backing table for the grid, created once. Its column names match the grid columns'
        /// FieldName values, which is how each column finds its data.
        /// </summary>
        private readonly DataTable dtDevices;
        private IContainer components;
        private GroupControl groupControlMain;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupTo;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private GridColumn gridColumnMAC;
        private GridColumn gridColumnIP;
        private GridColumn gridColumnMask;
        private GridColumn gridColumnGateway;
        private GridColumn gridColumnVersion;
        private SimpleButton simpleButtonSearch;
        private SimpleButton simpleButtonModify;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;

        public searchZK()
        {
            this.InitializeComponent();
            // Built after InitializeComponent. The grid stays unbound until the first search
            // assigns this table as its DataSource.
            this.dtDevices = new DataTable();
            this.dtDevices.Columns.Add("mac", typeof(string));
            this.dtDevices.Columns.Add("ip", typeof(string));
            this.dtDevices.Columns.Add("mask", typeof(string));
            this.dtDevices.Columns.Add("gateway", typeof(string));
            this.dtDevices.Columns.Add("version", typeof(string));
        }

        public void SetFormMainReference(FormMainDevices mainForm)
        {
            this.main = mainForm;
            this.setLanguage();
        }

        private void setLanguage()
        {
            // Each caption is replaced only when the main form supplies non-null text, so the
            // captions set in InitializeComponent remain as the fallback.
            if (this.main._groupControlMain != null) this.groupControlMain.Text = this.main._groupControlMain;
            if (this.main._layoutControlGroupTo != null) this.layoutControlGroupTo.Text = this.main._layoutControlGroupTo;
            if (this.main._simpleButtonModify != null) this.simpleButtonModify.Text = this.main._simpleButtonModify;
            if (this.main._simpleButtonSearch != null) this.simpleButtonSearch.Text = this.main._simpleButtonSearch;
            if (this.main._gridColumnMAC != null) this.gridColumnMAC.Caption = this.main._gridColumnMAC;
            if (this.main._gridColumnIP != null) this.gridColumnIP.Caption = this.main._gridColumnIP;
            if (this.main._gridColumnMask != null) this.gridColumnMask.Caption = this.main._gridColumnMask;
            if (this.main._gridColumnGateway != null) this.gridColumnGateway.Caption = this.main._gridColumnGateway;
            if (this.main._gridColumnVersion != null) this.gridColumnVersion.Caption = this.main._gridColumnVersion;
        }

        /// <summary>
        /// Runs a LAN search and rebuilds the list, one row per controller.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Emptying the table before searching means a failed or empty search leaves an empty
            // list rather than stale controllers.
            this.dtDevices.Rows.Clear();
            List<ZkLanDevice> devices = null;
            try
            {
                // An exception here is swallowed and leaves devices null, so it is reported
                // exactly like a search that found nothing.
                devices = ZkLan.SearchDevices();
            }
            catch
            {

            }
            this.Cursor = Cursors.Default;
            if (devices == null || devices.Count == 0)
            {
                // Rebinding the emptied table clears whatever the grid showed before.
                this.gridControl.DataSource = this.dtDevices;
                XtraMessageBox.Show("Não foi detetado nenhum terminal!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (ZkLanDevice device in devices)
                this.dtDevices.Rows.Add(device.Mac, device.Ip, device.Mask, device.Gateway, device.Version);
            this.gridControl.DataSource = this.dtDevices;
        }

        /// <summary>
        /// Sends the IP, mask and gateway typed in the selected row to the controller with that row's MAC, then
        /// searches again so the list shows what the controllers now answer.
        /// </summary>
        private void simpleButtonModify_Click(object sender, EventArgs e)
        {
            // Commits a value still open in a cell editor to its row. Without this, the last IP,
            // mask or gateway typed would not yet be in the DataRow.
            this.gridView.PostEditor();
            int[] selectedRows = this.gridView.GetSelectedRows();
            if (selectedRows.Length == 0)
                return;
            // Only the first selected row is sent, even when several are selected.
            DataRow row = this.gridView.GetDataRow(selectedRows[0]);
            if (row == null)
                return;
            bool result = false;
            try
            {
                // The MAC is sent as listed, since its column is read-only. The typed settings are
                // trimmed of surrounding spaces. An exception leaves result false and counts as
                // failure.
                result = ZkLan.ModifyNetwork(Convert.ToString(row["mac"]), Convert.ToString(row["ip"]).Trim(), Convert.ToString(row["mask"]).Trim(), Convert.ToString(row["gateway"]).Trim());
            }
            catch
            {

            }
            if (!result)
            {
                // On failure the grid keeps the edited values, so the user can correct them and
                // retry.
                XtraMessageBox.Show("Não foi possível alterar o terminal " + row["mac"] + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The new search reloads the table, so the typed values are replaced by what the
            // controllers now report.
            this.simpleButtonSearch_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group, layout and grid, wires both buttons' Click handlers, and binds each
        /// column to a dtDevices column by FieldName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.simpleButtonSearch = new SimpleButton();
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
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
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
            this.groupControlMain.Text = "Terminais Inbio e MA500";
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.simpleButtonSearch);
            this.layoutControlMain.Controls.Add(this.simpleButtonModify);
            this.layoutControlMain.Controls.Add(this.gridControl);
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Location = new Point(2, 26);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new Size(791, 530);
            this.layoutControlMain.TabIndex = 0;
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new Size(78, 22);
            this.simpleButtonSearch.StyleController = this.layoutControlMain;
            this.simpleButtonSearch.TabIndex = 8;
            this.simpleButtonSearch.Text = "Pesquisar";
            this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
            this.simpleButtonModify.Name = "simpleButtonModify";
            this.simpleButtonModify.Size = new Size(67, 22);
            this.simpleButtonModify.StyleController = this.layoutControlMain;
            this.simpleButtonModify.TabIndex = 7;
            this.simpleButtonModify.Text = "Modificar";
            this.simpleButtonModify.Click += new EventHandler(this.simpleButtonModify_Click);
            this.gridControl.Location = new Point(24, 43);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new Size(743, 437);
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
            // Only the network settings are typed in; the MAC names the controller and the version is its own.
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
                this.layoutControlItem2,
                this.emptySpaceItem1,
                this.layoutControlItem3,
                this.layoutControlItem4
            });
            this.layoutControlGroupTo.Name = "layoutControlGroupTo";
            this.layoutControlGroupTo.Text = "Pesquisa";
            this.layoutControlItem2.Control = this.gridControl;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem3.Control = this.simpleButtonModify;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonSearch;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControlMain);
            this.Name = nameof(searchZK);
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
