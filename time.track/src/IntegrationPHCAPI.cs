/*
 * Hosts the PHC API operations in one screen. The constructor lists only those operation names
 * that resolve to a class of the time.track namespace in this assembly. A double-click on a name
 * calls OpenOperation, which builds that class with the main form and docks it in the right panel
 * in place of the screen shown before. The import/export screen hands itself in through
 * SetFormReference. Each operation screen can take this control back through a
 * SetPatternFormReference method, found by reflection.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace time.track
{
    /// <summary>
    /// The PHC API integration: the list of its operations and, beside it, the screen of the one
    /// chosen. The screens take it through their SetPatternFormReference.
    /// </summary>
    [ToolboxItem(false)]
    public partial class IntegrationPHCAPI : XtraUserControl
    {
        #region Globals

        private ImportExport form;
        /// <summary>
        /// The main form, passed to the constructor of every operation screen this control builds.
        /// </summary>
        private readonly FormMain main;

        /// <summary>
        /// The operations of the PHC API, by their screen classes.
        /// </summary>
        private static readonly string[] operations = { "PhcAPIEmployees", "PhcAPIAbsences", "PhcAPIExtraHours", "PhcAPIVacations" };

        /// <summary>
        /// The resource that names each operation of the list.
        /// </summary>
        private static readonly Dictionary<string, string> operationTexts = new Dictionary<string, string>
        {
            { "PhcAPIEmployees", "Employees" }, { "PhcAPIAbsences", "Absences" }, { "PhcAPIExtraHours", "ExtraHours" }, { "PhcAPIVacations", "Vacations" },
        };

        #endregion

        #region Controls

        private IContainer components;
        private ListBox listBoxOperations;
        private Splitter splitterOperations;
        private PanelControl panelControlOperation;

        #endregion

        #region Construtores

        public IntegrationPHCAPI(FormMain main)
        {
            this.main = main;
            InitializeComponent();
            GeneralUtils.ShowTexts(listBoxOperations, operationTexts);
            foreach (string name in operations)
            {
                // Names without a class of that full name stay off the list, so a double-click can
                // only ask for a screen that exists.
                if (typeof(IntegrationPHCAPI).Assembly.GetType("time.track." + name) != null) listBoxOperations.Items.Add(name);
            }
        }

        #endregion

        #region Métodos

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
            // Sets the screen's IntegrationControl too, so the import/export screen counts this
            // control as the integration shown.
            frm.IntegrationControl = this;
        }

        /// <summary>
        /// Shows the screen of an operation (by its class name) in place of the one shown.
        /// </summary>
        public Control OpenOperation(string name)
        {
            Type type = typeof(IntegrationPHCAPI).Assembly.GetType("time.track." + name);
            if (type == null) return null;
            foreach (Control shown in panelControlOperation.Controls) shown.Dispose();
            panelControlOperation.Controls.Clear();
            // Needs a constructor that takes the main form; a class without one makes
            // CreateInstance throw, and nothing here catches it.
            Control control = (Control)Activator.CreateInstance(type, main);
            // The lookup asks for exactly one IntegrationPHCAPI parameter; a screen without such a
            // method gets no reference back.
            MethodInfo set = type.GetMethod("SetPatternFormReference", new[] { typeof(IntegrationPHCAPI) });
            if (set != null) set.Invoke(control, new object[] { this });
            control.Dock = DockStyle.Fill;
            panelControlOperation.Controls.Add(control);
            return control;
        }

        private void listBoxOperations_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected does nothing.
            if (listBoxOperations.SelectedItem != null) OpenOperation((string)listBoxOperations.SelectedItem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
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
            this.listBoxOperations.Width = 200;
            this.listBoxOperations.DoubleClick += new EventHandler(this.listBoxOperations_DoubleClick);
            this.splitterOperations.Dock = DockStyle.Left;
            this.splitterOperations.Name = "splitterOperations";
            this.panelControlOperation.Dock = DockStyle.Fill;
            this.panelControlOperation.Name = "panelControlOperation";
            this.Controls.Add(this.panelControlOperation);
            this.Controls.Add(this.splitterOperations);
            this.Controls.Add(this.listBoxOperations);
            this.Name = "IntegrationPHCAPI";
            this.Size = new System.Drawing.Size(1000, 650);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
