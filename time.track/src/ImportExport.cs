using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace time.track
{
    /// <summary>
    /// The import/export screen: the list of the integrations of the program (the screens that
    /// take this screen through their SetFormReference) and, beside it, the integration chosen.
    /// </summary>
    [ToolboxItem(false)]
    public class ImportExport : XtraUserControl
    {
        private FormMain main;
        private IContainer components;
        private ListBox listBoxIntegrations;
        private Splitter splitterIntegrations;
        private PanelControl panelControlIntegration;

        /// <summary>
        /// The integration shown (each integration sets itself here when it takes this screen).
        /// </summary>
        public Control IntegrationControl { get; set; }

        /// <summary>
        /// The name and the title of the integration shown, and the employee it works on (set by
        /// the integrations for their reports and audits).
        /// </summary>
        public string FormName { get; set; }

        public string ScreenName { get; set; }

        public int IdEmployee { get; set; }

        /// <summary>
        /// The resource that names each integration of the list (as the portal's menu names its twin).
        /// </summary>
        private static readonly Dictionary<string, string> integrationTexts = new Dictionary<string, string>
        {
            { "ArtSoft2File", "Artsoft2" }, { "ArtSoftFile", "Artsoft" }, { "ExportMovementsCSV", "ExportMovementsCSV" }, { "ImportTasks", "ImportTasks" },
            { "Integration_Access", "MicrosoftAccess" }, { "Integration_Calvafen", "Calvafen" }, { "Integration_Drarilin", "Drarilin" },
            { "Integration_Dynamics", "DynamicsNav" }, { "Integration_Filosoft", "Filosoft" }, { "Integration_Freesoft", "FreSoft" },
            { "Integration_GIAF", "GIAF" }, { "Integration_NorreRel", "NorrerelSoftwareManagement" }, { "Integration_PHC", "PhcManagementSoftware" },
            { "Integration_SAP", "SAP" }, { "IntegrationCentralGest", "CentralGest" }, { "IntegrationPHCAPI", "PhcAPI" },
            { "IntegrationPowerGest", "PowerGest" }, { "IntegrationSendys_ExportMoviments", "SendysExportMoviments" },
            { "IntegrationSendys_ExportTaskManagement", "SendysExportTaskManagement" }, { "IntegrationSendys_ImportUsers", "SendysImportUsers" },
            { "MEDIDATA", "MEDIDATA" }, { "MonthScheduleExport", "MonthScheduleExport" }, { "SageForAccountants", "SageForAccountants" },
            { "SagePastelPayroll", "SAGEPastel" }, { "WinGSL", "WinGSL" },
        };

        public ImportExport()
        {
            InitializeComponent();
            GeneralUtils.ShowTexts(listBoxIntegrations, integrationTexts);
            foreach (Type type in typeof(ImportExport).Assembly.GetTypes().Where(IsIntegration).OrderBy(t => t.Name))
            {
                listBoxIntegrations.Items.Add(type.Name);
            }
        }

        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// An integration is a control that takes this screen (SetFormReference(ImportExport)) and
        /// is built without arguments or with the main form.
        /// </summary>
        private static bool IsIntegration(Type type)
        {
            return typeof(Control).IsAssignableFrom(type) && !type.IsAbstract
                && type.GetMethod("SetFormReference", new[] { typeof(ImportExport) }) != null
                && (type.GetConstructor(Type.EmptyTypes) != null || type.GetConstructor(new[] { typeof(FormMain) }) != null);
        }

        /// <summary>
        /// Shows an integration of the list (by its class name) in place of the one shown.
        /// </summary>
        public Control OpenIntegration(string name)
        {
            Type type = typeof(ImportExport).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && IsIntegration(t));
            if (type == null) return null;

            ClearControl(0);
            ConstructorInfo withMain = type.GetConstructor(new[] { typeof(FormMain) });
            Control integration = withMain != null ? (Control)withMain.Invoke(new object[] { main }) : (Control)Activator.CreateInstance(type);
            MethodInfo setMain = type.GetMethod("setFormMainReference", new[] { typeof(FormMain) });
            if (setMain != null) setMain.Invoke(integration, new object[] { main });
            // Its captions (the integrations whose constructor does not give them: NorreRel, PHC, Filosoft, Freesoft).
            MethodInfo texts = type.GetMethod("InitializeLanguageResource", Type.EmptyTypes);
            if (texts != null) texts.Invoke(integration, null);
            IntegrationControl = integration;
            type.GetMethod("SetFormReference", new[] { typeof(ImportExport) }).Invoke(integration, new object[] { this });

            integration.Dock = DockStyle.Fill;
            panelControlIntegration.Controls.Add(integration);
            return integration;
        }

        /// <summary>
        /// Closes the integration shown (an integration calls it with 0 when it closes) and
        /// returns to the list alone.
        /// </summary>
        public void ClearControl(int type)
        {
            foreach (Control shown in panelControlIntegration.Controls.Cast<Control>().ToList())
            {
                panelControlIntegration.Controls.Remove(shown);
                if (!shown.Disposing && !shown.IsDisposed) shown.Dispose();
            }
            IntegrationControl = null;
        }

        private void listBoxIntegrations_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxIntegrations.SelectedItem == null) return;
            try
            {
                OpenIntegration((string)listBoxIntegrations.SelectedItem);
            }
            catch (TargetInvocationException ex)
            {
                main.HandleException(ex.InnerException ?? ex, Name, (string)listBoxIntegrations.SelectedItem);
            }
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
            this.listBoxIntegrations = new ListBox();
            this.splitterIntegrations = new Splitter();
            this.panelControlIntegration = new PanelControl();
            this.SuspendLayout();
            this.listBoxIntegrations.Dock = DockStyle.Left;
            this.listBoxIntegrations.Name = "listBoxIntegrations";
            this.listBoxIntegrations.Width = 220;
            this.listBoxIntegrations.DoubleClick += new EventHandler(this.listBoxIntegrations_DoubleClick);
            this.splitterIntegrations.Dock = DockStyle.Left;
            this.splitterIntegrations.Name = "splitterIntegrations";
            this.panelControlIntegration.Dock = DockStyle.Fill;
            this.panelControlIntegration.Name = "panelControlIntegration";
            this.Controls.Add(this.panelControlIntegration);
            this.Controls.Add(this.splitterIntegrations);
            this.Controls.Add(this.listBoxIntegrations);
            this.Name = "ImportExport";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
