using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DeviceConnections;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The employee screen (menu Employees): an employee is chosen, his fingerprints in the database
    /// are shown, and his fingers are enrolled on a terminal through the fingerprint panel.
    /// </summary>
    public class DetailEmployees : XtraForm
    {
        #region Member Variables

        private readonly FormMain main;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        public LookUpEdit lookUpEditEmployees;
        public LookUpEdit lookUpEditDevices;
        public ComboBoxEdit cboFingersState;
        public ListBox listBoxControlFingerPrints;
        public LabelControl labelControlFingerPrints;
        public SimpleButton simpleButtonFingerPrints;
        private LayoutControlItem layoutControlItemEmployee;
        private LayoutControlItem layoutControlItemDevice;
        private LayoutControlItem layoutControlItemFingersState;
        private LayoutControlItem layoutControlItemFingerPrints;
        private LayoutControlItem layoutControlItemFingerPrintsCount;
        private LayoutControlItem layoutControlItemButtonFingerPrints;

        #endregion

        #region Properties

        /// <summary>
        /// The employee's normal and backup fingers (as the fingerprint panel counts them).
        /// </summary>
        public int QuantityFinger { get; set; }

        public int QuantityFingerBAK { get; set; }

        /// <summary>
        /// The employee's reference finger (0: none).
        /// </summary>
        public int FingerReference { get; set; }

        #endregion

        public DetailEmployees(FormMain fm)
        {
            main = fm;
            InitializeComponent();
            Text = Resx.Employees;
            lookUpEditEmployees.Properties.DataSource = main.getEmployees();
            lookUpEditEmployees.Properties.ValueMember = "idEmployees";
            lookUpEditEmployees.Properties.DisplayMember = "name";
            lookUpEditDevices.Properties.DataSource = main.database.getAllDevices();
            lookUpEditDevices.Properties.ValueMember = "idDevices";
            lookUpEditDevices.Properties.DisplayMember = "name";
        }

        /// <summary>
        /// The employee chosen's row (idEmployees, number, name); null when none is.
        /// </summary>
        private DataRow Employee
        {
            get
            {
                if (lookUpEditEmployees.EditValue == null) return null;
                return main.getEmployees().Rows.Cast<DataRow>().FirstOrDefault(r => r["idEmployees"].ToString() == lookUpEditEmployees.EditValue.ToString());
            }
        }

        /// <summary>
        /// Shows the fingerprints the database holds for the employee chosen.
        /// </summary>
        public void LoadFingerPrints()
        {
            listBoxControlFingerPrints.Items.Clear();
            QuantityFinger = 0;
            DataRow employee = Employee;
            if (employee != null)
            {
                DataTable fingers = main.database.GetEmployeeFingerPrint(employee["idEmployees"].ToString());
                if (fingers != null)
                {
                    foreach (DataRow finger in fingers.Rows)
                    {
                        listBoxControlFingerPrints.Items.Add(Resx.Fingerprint + " " + (Convert.ToInt32(finger["index"]) + 1));
                    }
                    QuantityFinger = fingers.Rows.Count;
                }
            }
            labelControlFingerPrints.Text = QuantityFinger.ToString();
        }

        private void lookUpEditEmployees_EditValueChanged(object sender, EventArgs e)
        {
            LoadFingerPrints();
        }

        /// <summary>
        /// Opens the fingerprint panel for the employee chosen on the terminal chosen (connected).
        /// </summary>
        private void simpleButtonFingerPrints_Click(object sender, EventArgs e)
        {
            DataRow employee = Employee;
            if (employee == null || lookUpEditDevices.EditValue == null)
            {
                return;
            }
            ArrayList devices = Parametro.appLogic.Logic.Parameters.AllDevices;
            DeviceConnection dev = devices == null ? null : devices.Cast<DeviceConnection>().FirstOrDefault(d => d.IdDevice == lookUpEditDevices.EditValue.ToString());
            if (dev == null || (!dev.Connected && !dev.ConnectEthernet()))
            {
                XtraMessageBox.Show(Resx.ErrorDeviceConnection, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            main.PluginName = dev.TimeTrackDeviceType.ToString().StartsWith("Zk", StringComparison.OrdinalIgnoreCase) ? "Zk" : dev.TimeTrackDeviceType.ToString();
            int number = Convert.ToInt32(employee["number"]);
            DataTable fingers = new DtsEmployees().FingerPrints;
            // One row for the finger to enrol: hand and finger 0 until it is chosen.
            fingers.Rows.Add(null, number, 0, 0, DBNull.Value, DBNull.Value, 1, 0);
            FormDefault fd = new FormDefault();
            AddFingerPrint addFingerPrint = new AddFingerPrint();
            addFingerPrint.SetFormMainReference(main);
            addFingerPrint.SetData(dev, fingers, employee["idEmployees"].ToString(), number, this, fd);
            addFingerPrint.Refresh();
            fd.FormClosing += addFingerPrint.fDefault_FormClosing;
            fd.setMainParametro(Resx.AddFingerprints + " - " + employee["name"], 420, 640, addFingerPrint);
            fd.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lookUpEditEmployees = new LookUpEdit();
            this.lookUpEditDevices = new LookUpEdit();
            this.cboFingersState = new ComboBoxEdit();
            this.listBoxControlFingerPrints = new ListBox();
            this.labelControlFingerPrints = new LabelControl();
            this.simpleButtonFingerPrints = new SimpleButton();
            this.layoutControlItemEmployee = new LayoutControlItem();
            this.layoutControlItemDevice = new LayoutControlItem();
            this.layoutControlItemFingersState = new LayoutControlItem();
            this.layoutControlItemFingerPrints = new LayoutControlItem();
            this.layoutControlItemFingerPrintsCount = new LayoutControlItem();
            this.layoutControlItemButtonFingerPrints = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.lookUpEditEmployees.Name = "lookUpEditEmployees";
            this.lookUpEditEmployees.EditValueChanged += new EventHandler(this.lookUpEditEmployees_EditValueChanged);
            this.lookUpEditDevices.Name = "lookUpEditDevices";
            this.cboFingersState.Name = "cboFingersState";
            this.cboFingersState.Properties.Items.AddRange(new object[] { 0, 1, 2 });
            this.cboFingersState.EditValue = 0;
            this.listBoxControlFingerPrints.Name = "listBoxControlFingerPrints";
            this.listBoxControlFingerPrints.Size = new Size(300, 120);
            this.labelControlFingerPrints.Name = "labelControlFingerPrints";
            this.simpleButtonFingerPrints.Name = "simpleButtonFingerPrints";
            this.simpleButtonFingerPrints.Text = Resx.AddFingerprints;
            this.simpleButtonFingerPrints.Click += new EventHandler(this.simpleButtonFingerPrints_Click);

            this.layoutControl1.Controls.AddRange(new Control[] { this.lookUpEditEmployees, this.lookUpEditDevices, this.cboFingersState, this.listBoxControlFingerPrints, this.labelControlFingerPrints, this.simpleButtonFingerPrints });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItemEmployee.Control = this.lookUpEditEmployees;
            this.layoutControlItemEmployee.Text = Resx.Employee;
            this.layoutControlItemDevice.Control = this.lookUpEditDevices;
            this.layoutControlItemDevice.Text = Resx.Terminal;
            this.layoutControlItemFingersState.Control = this.cboFingersState;
            this.layoutControlItemFingersState.Text = Resx.ActiveFingerprints;
            this.layoutControlItemFingerPrints.Control = this.listBoxControlFingerPrints;
            this.layoutControlItemFingerPrints.Text = Resx.Fingerprints;
            this.layoutControlItemFingerPrintsCount.Control = this.labelControlFingerPrints;
            this.layoutControlItemFingerPrintsCount.Text = Resx.FingerprintsNumber;
            this.layoutControlItemButtonFingerPrints.Control = this.simpleButtonFingerPrints;
            this.layoutControlItemButtonFingerPrints.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItemEmployee, this.layoutControlItemDevice, this.layoutControlItemFingersState, this.layoutControlItemFingerPrints, this.layoutControlItemFingerPrintsCount, this.layoutControlItemButtonFingerPrints });

            this.Controls.Add(this.layoutControl1);
            this.Name = "DetailEmployees";
            this.ClientSize = new Size(640, 480);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
