/*
 * Lists the LAN terminals found by the BSSDK library in a one-column grid and opens a
 * configuration dialog for the one the user picks. The constructor starts the SDK and opens one
 * UDP handle, which stays in m_Handle for the control's lifetime. SetFormMainReference then
 * supplies the main form, whose caption strings replace the designer defaults. The search button
 * fills three parallel SDK arrays and turns each entry into a text row of a DataTable bound to the
 * grid. The configure button maps the selected grid row back to an array index and passes that
 * entry, plus the shared handle, to a setSuprema control shown inside a modal FormDefaultDevices.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace pelveRo
{
    /// <summary>
    /// Keeps the control out of the designer toolbox, so it is created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class searchSuprema : XtraUserControl
    {
        private FormMainDevices main;
        /// <summary>
        /// Created once in the constructor, then cleared rather than replaced by each search, so
        /// the grid keeps binding to the same table.
        /// </summary>
        private readonly DataTable dtDevices;
        /// <summary>
        /// BS_SearchDeviceInLAN writes this through ref, and the search loop reads it as the count
        /// of valid entries in the three arrays.
        /// </summary>
        private int m_NumOfDevice;
        private readonly uint[] m_DeviceID;
        private readonly int[] m_DeviceType;
        private readonly uint[] m_DeviceAddr;
        /// <summary>
        /// Stays -1 until BS_OpenInternalUDP fills it in the constructor. If the SDK fails to start
        /// or the socket fails to open, later SDK calls receive -1.
        /// </summary>
        private readonly int m_Handle = -1;
        /// <summary>
        /// Length of each device array; the search call receives the arrays with no separate length
        /// argument.
        /// </summary>
        public const int MAX_DEVICE = 128;
        private IContainer components;
        private GroupControl groupControlMain;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup layoutControlGroupTo;
        private GridColumn gridColumnName;
        private ImageCollection imageCollection1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private GridColumn gridColumnFromIdEmployee;
        private GridColumn gridColumnFromNumber;
        private GridColumn gridColumnFromName;
        private GridColumn gridColumnFromId;
        private SimpleButton simpleButtonSearch;
        private SimpleButton simpleButtonModify;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;

        public searchSuprema()
        {
            this.InitializeComponent();
            // The column name "name" must match gridColumnName.FieldName set in
            // InitializeComponent, or the grid shows an empty column.
            this.dtDevices = new DataTable();
            this.dtDevices.Columns.Add("name", typeof(string));
            // SDK failures show a message box but never throw out of the constructor, so the
            // control is still created and can be placed on a form.
            try
            {
                // The SDK writes found devices into these three parallel arrays. Entry i of each
                // array describes the same terminal, and m_NumOfDevice gives how many entries are
                // filled, up to MAX_DEVICE.
                this.m_DeviceID = new uint[MAX_DEVICE];
                this.m_DeviceType = new int[MAX_DEVICE];
                this.m_DeviceAddr = new uint[MAX_DEVICE];
                if (BSSDK.BS_InitSDK() != 0)
                {
                    XtraMessageBox.Show("Erro ao inicializar SDK", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // A readonly field can be passed by ref only inside a constructor, which is
                    // why the handle has to be opened here. This runs only when BS_InitSDK
                    // returned zero.
                    if (BSSDK.BS_OpenInternalUDP(ref this.m_Handle) != 0)
                    {
                        XtraMessageBox.Show("Erro ao abrir comunicação UDP", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch
            {
                XtraMessageBox.Show("Erro ao inicializar SDK", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Call this before the panel is shown. setLanguage reads captions from main, so a null
        /// form throws at that point.
        /// </summary>
        public void SetFormMainReference(FormMainDevices mainForm)
        {
            this.main = mainForm;
            this.setLanguage();
        }

        /// <summary>
        /// A caption is replaced only when the main form provides a non-null string, so a missing
        /// translation keeps the designer text.
        /// </summary>
        private void setLanguage()
        {
            if (this.main._groupControlMainSuprema != null) this.groupControlMain.Text = this.main._groupControlMainSuprema;
            if (this.main._layoutControlGroupToSuprema != null) this.layoutControlGroupTo.Text = this.main._layoutControlGroupToSuprema;
            if (this.main._gridColumnName != null) this.gridColumnName.Caption = this.main._gridColumnName;
            if (this.main._simpleButtonModifySuprema != null) this.simpleButtonModify.Text = this.main._simpleButtonModifySuprema;
            if (this.main._simpleButtonSearchSuprema != null) this.simpleButtonSearch.Text = this.main._simpleButtonSearchSuprema;
        }

        /// <summary>
        /// Runs a LAN search and rebuilds the list, with one row per terminal and rows in the same
        /// order as the SDK arrays.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The old rows are cleared before the search, so a failed search leaves the list empty
            // instead of showing stale terminals.
            this.dtDevices.Rows.Clear();
            try
            {
                int result;
                try
                {
                    // The call runs synchronously on the UI thread, so the control does not
                    // repaint until the SDK returns.
                    result = BSSDK.BS_SearchDeviceInLAN(this.m_Handle, ref this.m_NumOfDevice, this.m_DeviceID, this.m_DeviceType, this.m_DeviceAddr);
                }
                finally
                {
                    // The finally block restores the cursor even if the SDK call throws.
                    Cursor.Current = Cursors.Default;
                }

                // Any nonzero result is reported as "no terminal found", whatever the SDK's actual
                // reason was.
                if (result != 0)
                {
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show("Não foi detetado nenhum terminal!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                for (int index = 0; index < this.m_NumOfDevice; ++index)
                {
                    string name = "";
                    // The numeric type codes map to model names here. Any code not listed shows as
                    // "Unknown" but is still listed.
                    if (this.m_DeviceType[index] == 0)
                    {
                        name += "BioStation ";
                    }
                    else if (this.m_DeviceType[index] == 4)
                    {
                        name += "D-Station ";
                    }
                    else if (this.m_DeviceType[index] == 5)
                    {
                        name += "X-Station ";
                    }
                    else if (this.m_DeviceType[index] == 6)
                    {
                        name += "BioStation T2 ";
                    }
                    else if (this.m_DeviceType[index] == 10)
                    {
                        name += "FaceStation ";
                    }
                    else if (this.m_DeviceType[index] == 1)
                    {
                        name += "BioEntry Plus ";
                    }
                    else if (this.m_DeviceType[index] == 11)
                    {
                        name += "BioEntry W ";
                    }
                    else if (this.m_DeviceType[index] == 2)
                    {
                        name += "BioLite Net ";
                    }
                    else if (this.m_DeviceType[index] == 3)
                    {
                        name += "Xpass ";
                    }
                    else if (this.m_DeviceType[index] == 7)
                    {
                        name += "Xpass Slim ";
                    }
                    else
                    {
                        name += "Unknown ";
                    }
                    // The address arrives with its first octet in the low byte, so octets are read
                    // from bit 0 upward. For example, 0x0A01A8C0 becomes 192.168.1.10.
                    name = name + (this.m_DeviceAddr[index] & 255u) + ".";
                    name = name + ((this.m_DeviceAddr[index] >> 8) & 255u) + ".";
                    name = name + ((this.m_DeviceAddr[index] >> 16) & 255u) + ".";
                    name = name + ((this.m_DeviceAddr[index] >> 24) & 255u);
                    // No space is added before the parenthesis, because the last octet is appended
                    // without a trailing separator.
                    name = name + "(" + this.m_DeviceID[index] + ")";
                    // Rows are added in loop index order, so table row i matches array index i.
                    // simpleButtonModify_Click relies on this to find the device again.
                    this.dtDevices.Rows.Add(name);
                }
            }
            catch
            {
                // Exceptions from the SDK call or from building rows end up here, and the rows
                // added so far are kept.
                XtraMessageBox.Show("Ocorreu um erro", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The data source is set even when the loop above threw, so any rows added before the
            // failure are still shown.
            this.gridControl.DataSource = this.dtDevices;
            this.Cursor = Cursors.Default;
        }

        private void simpleButtonModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns grid row handles, not table indexes, which is why the next step converts
                // the handle.
                int[] selectedRows = this.gridView.GetSelectedRows();
                // With nothing selected, the method does nothing.
                if (selectedRows.Length == 0)
                    return;
                // Only the first selected row is used, even though multi-select is on. The row
                // handle is converted to its data source index, which matches the SDK array order.
                int deviceIndex = this.gridView.GetDataSourceRowIndex(selectedRows[0]);
                // A new dialog and configuration control are built on each click, so no state
                // carries over between configurations.
                FormDefaultDevices frmEditDevice = new FormDefaultDevices();
                setSuprema supremaControl = new setSuprema();
                // The configuration control shares this panel's UDP handle instead of opening its
                // own.
                supremaControl.addDataToForm(this.m_Handle, this.m_DeviceID[deviceIndex], this.m_DeviceAddr[deviceIndex], this.m_DeviceType[deviceIndex]);
                // ShowDialog blocks until the configuration window closes. The handle and arrays
                // stay in use during that time.
                frmEditDevice.setMainParametro(this.main, "Suprema", new Size(500, 600), supremaControl);
                frmEditDevice.ShowDialog();
                // Runs after the modal window closes and releases the dialog built for this click.
                frmEditDevice.Dispose();
            }
            catch
            {
                XtraMessageBox.Show("Ocorreu um erro", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Disposes the designer components container, which holds imageCollection1, before the
        /// base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a group control fills the panel and holds a layout control, with the
        /// grid on top and the Configure and Search buttons at the bottom left and right, separated
        /// by empty space. The grid allows multi-select with inverted selection and shows only the
        /// read-only name column. The BeginInit and SuspendLayout calls let all settings apply
        /// together at EndInit and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(searchSuprema));
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.simpleButtonSearch = new SimpleButton();
            this.simpleButtonModify = new SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new GridColumn();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroupTo = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.imageCollection1 = new ImageCollection(this.components);
            this.gridColumnFromIdEmployee = new GridColumn();
            this.gridColumnFromNumber = new GridColumn();
            this.gridColumnFromName = new GridColumn();
            this.gridColumnFromId = new GridColumn();
            ((ISupportInitialize)this.groupControlMain).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((ISupportInitialize)this.layoutControlMain).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((ISupportInitialize)this.gridControl).BeginInit();
            ((ISupportInitialize)this.gridView).BeginInit();
            ((ISupportInitialize)this.repositoryItemImageComboBox1).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.layoutControlGroupTo).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.imageCollection1).BeginInit();
            this.SuspendLayout();
            this.groupControlMain.AppearanceCaption.Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
            this.groupControlMain.AppearanceCaption.Options.UseFont = true;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Location = new Point(0, 0);
            this.groupControlMain.Name = "groupControlMain";
            this.groupControlMain.Size = new Size(795, 558);
            this.groupControlMain.TabIndex = 0;
            this.groupControlMain.Text = "Terminais ZK";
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
            this.layoutControlMain.Text = "layoutControl1";
            this.simpleButtonSearch.Location = new Point(689, 484);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new Size(78, 22);
            this.simpleButtonSearch.StyleController = this.layoutControlMain;
            this.simpleButtonSearch.TabIndex = 8;
            this.simpleButtonSearch.Text = "Pesquisar";
            this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
            this.simpleButtonModify.Location = new Point(24, 484);
            this.simpleButtonModify.Name = "simpleButtonModify";
            this.simpleButtonModify.Size = new Size(67, 22);
            this.simpleButtonModify.StyleController = this.layoutControlMain;
            this.simpleButtonModify.TabIndex = 7;
            this.simpleButtonModify.Text = "Configurar";
            this.simpleButtonModify.Click += new EventHandler(this.simpleButtonModify_Click);
            this.gridControl.Cursor = Cursors.Default;
            this.gridControl.Location = new Point(24, 43);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[]
            {
                this.repositoryItemImageComboBox1
            });
            this.gridControl.Size = new Size(743, 437);
            this.gridControl.TabIndex = 5;
            this.gridControl.ViewCollection.AddRange(new BaseView[]
            {
                this.gridView
            });
            this.gridView.Columns.AddRange(new GridColumn[]
            {
                this.gridColumnName
            });
            this.gridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsLayout.Columns.AddNewColumns = false;
            this.gridView.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gridView.OptionsLayout.Columns.StoreLayout = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.InvertSelection = true;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowEdit = false;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnName.Width = 44;
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repositoryItemImageComboBox1.Items.AddRange(new ImageComboBoxItem[]
            {
                new ImageComboBoxItem("User", 0, -1),
                new ImageComboBoxItem("Enroll", 1, -1),
                new ImageComboBoxItem("Admin", 2, -1),
                new ImageComboBoxItem("SuperAdmin", 3, -1)
            });
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlGroupTo
            });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(791, 530);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroupTo.CustomizationFormText = "Destino";
            this.layoutControlGroupTo.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem2,
                this.emptySpaceItem1,
                this.layoutControlItem3,
                this.layoutControlItem4
            });
            this.layoutControlGroupTo.Location = new Point(0, 0);
            this.layoutControlGroupTo.Name = "layoutControlGroupTo";
            this.layoutControlGroupTo.Size = new Size(771, 510);
            this.layoutControlGroupTo.Text = "Pesquisa";
            this.layoutControlItem2.Control = this.gridControl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(747, 441);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(71, 441);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(594, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.layoutControlItem3.Control = this.simpleButtonModify;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0, 441);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(71, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonSearch;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(665, 441);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(82, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            this.gridColumnFromIdEmployee.Caption = "gridColumn1";
            this.gridColumnFromIdEmployee.Name = "gridColumnFromIdEmployee";
            this.gridColumnFromNumber.Caption = "Número";
            this.gridColumnFromNumber.FieldName = "number";
            this.gridColumnFromNumber.Name = "gridColumnFromNumber";
            this.gridColumnFromNumber.Visible = true;
            this.gridColumnFromNumber.VisibleIndex = 0;
            this.gridColumnFromNumber.Width = 56;
            this.gridColumnFromName.Caption = "Nome";
            this.gridColumnFromName.FieldName = "name";
            this.gridColumnFromName.Name = "gridColumnFromName";
            this.gridColumnFromName.Visible = true;
            this.gridColumnFromName.VisibleIndex = 1;
            this.gridColumnFromName.Width = 192;
            this.gridColumnFromId.Caption = "gridColumn1";
            this.gridColumnFromId.FieldName = "id";
            this.gridColumnFromId.Name = "gridColumnFromId";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControlMain);
            this.Name = nameof(searchSuprema);
            this.Size = new Size(795, 558);
            ((ISupportInitialize)this.groupControlMain).EndInit();
            this.groupControlMain.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControlMain).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)this.gridControl).EndInit();
            ((ISupportInitialize)this.gridView).EndInit();
            ((ISupportInitialize)this.repositoryItemImageComboBox1).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.layoutControlGroupTo).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.imageCollection1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
