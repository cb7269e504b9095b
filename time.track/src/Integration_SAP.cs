#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace time.track
{
    /// <summary>
    /// The SAP integration: the list of the SAP operations and, beside it, the screen of the one
    /// chosen. The screens take it through their SetPatternFormReference; the imports leave their
    /// counts in the resultImport fields and close it.
    /// </summary>
    [ToolboxItem(false)]
    public partial class Integration_SAP : XtraForm
    {
        #region Globals

        private ImportExport form;
        private Control shown;
        private static FormMain mainForm;

        /// <summary>
        /// The screens already opened, by their class name; a screen removes itself to be built anew.
        /// </summary>
        public Dictionary<string, Control> CachedControls = new Dictionary<string, Control>();

        public int resultImportScales;
        public int resultImportSchedules;
        public int resultImportEmployeeTimetables;
        public int resultImportEmployeeVacations;

        /// <summary>
        /// The SAP operations, in the order of their index (togglePanel's second argument).
        /// </summary>
        private static readonly string[] operations =
        {
            "SAPAbsences", "SAPChangeScale", "SAPChangeSchedule", "SAPIDs", "SAPExtraHours", "SAPVacations",
            "SAPImportScales", "SAPImportSchedules", "SAPImportEmployeesScales", "SAPImportDepartments",
            "SAPImportEmployeesVacations", "SAPImportEmployeesDepartments", "SAPBrisalorExport", "SAPImportEmployees",
            "SAPAOImportEmployees", "SAPAOImportHierarchies", "SAPAOExportAbsences", "SAPAOExportExtraHours",
            "SAPPelbevoExportAbsences", "SAPPelbevoExportCostCenterAllocation"
        };

        #endregion

        #region Controls

        private IContainer components;
        private ListBox listBoxOperations;
        private Splitter splitterOperations;
        private PanelControl panelControlOperation;

        #endregion

        #region Construtores

        public Integration_SAP()
        {
            InitializeComponent();
            foreach (string name in operations)
            {
                if (typeof(Integration_SAP).Assembly.GetType("time.track." + name) != null) listBoxOperations.Items.Add(name);
            }
            FormClosing += FormMain_FormClosing;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The main window of the program (the screens read its SubClass, also from a new instance).
        /// </summary>
        public FormMain MainForm
        {
            get { return mainForm ?? Application.OpenForms.OfType<FormMain>().FirstOrDefault(); }
        }

        public void setFormMainReference(FormMain fm)
        {
            mainForm = fm;
        }

        /// <summary>
        /// Shown inside the import/export screen: no window of its own.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
            form = frm;
            frm.IntegrationControl = this;
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Visible = true;
        }

        /// <summary>
        /// Shows the screen of an operation (by its index in the list), from the cache or built anew.
        /// </summary>
        public Control OpenOperation(int index)
        {
            string name = operations[index];
            Control control;
            if (!CachedControls.TryGetValue(name, out control) || control.IsDisposed)
            {
                Type type = typeof(Integration_SAP).Assembly.GetType("time.track." + name);
                if (type == null) return null;
                control = (Control)Activator.CreateInstance(type, MainForm);
            }
            togglePanel(control, index, null, shown);
            return control;
        }

        /// <summary>
        /// Puts newControl in place of oldControl (the screen shown) and caches it under its class name.
        /// </summary>
        public void togglePanel(Control newControl, int index, object args, Control oldControl)
        {
            if (oldControl != null) panelControlOperation.Controls.Remove(oldControl);
            CachedControls[newControl.GetType().Name] = newControl;
            var set = newControl.GetType().GetMethod("SetPatternFormReference", new[] { typeof(Integration_SAP) });
            if (set != null) set.Invoke(newControl, new object[] { this });
            newControl.Dock = DockStyle.Fill;
            panelControlOperation.Controls.Add(newControl);
            shown = newControl;
            if (index >= 0 && index < listBoxOperations.Items.Count && (string)listBoxOperations.Items[index] == operations[index]) listBoxOperations.SelectedIndex = index;
        }

        /// <summary>
        /// Back to the list alone, the screen shown taken away.
        /// </summary>
        public void ResetPage()
        {
            if (shown != null) panelControlOperation.Controls.Remove(shown);
            shown = null;
        }

        /// <summary>
        /// Closing by the user asks first; the screens detach it before they close the form themselves.
        /// </summary>
        public void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && XtraMessageBox.Show(Text, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (form != null) form.ClearControl(0);
        }

        private void listBoxOperations_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxOperations.SelectedItem == null) return;
            OpenOperation(Array.IndexOf(operations, (string)listBoxOperations.SelectedItem));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The screens it keeps besides the one shown (which goes with its panel).
                foreach (Control cached in CachedControls.Values.ToList())
                {
                    if (!cached.IsDisposed) cached.Dispose();
                }
                CachedControls.Clear();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.listBoxOperations = new ListBox();
            this.splitterOperations = new Splitter();
            this.panelControlOperation = new PanelControl();
            this.SuspendLayout();
            this.listBoxOperations.Dock = DockStyle.Left;
            this.listBoxOperations.Name = "listBoxOperations";
            this.listBoxOperations.Width = 240;
            this.listBoxOperations.DoubleClick += new EventHandler(this.listBoxOperations_DoubleClick);
            this.splitterOperations.Dock = DockStyle.Left;
            this.splitterOperations.Name = "splitterOperations";
            this.panelControlOperation.Dock = DockStyle.Fill;
            this.panelControlOperation.Name = "panelControlOperation";
            this.Controls.Add(this.panelControlOperation);
            this.Controls.Add(this.splitterOperations);
            this.Controls.Add(this.listBoxOperations);
            this.Name = "Integration_SAP";
            this.Text = "SAP";
            this.Size = new System.Drawing.Size(1000, 650);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
