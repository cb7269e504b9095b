/*
 * Hosts the PHC integration: a database test, a period with start and stop dates, and a panel
 * showing one operation screen at a time. At construction, the operation list is built from three
 * screen class names, keeping only those the assembly contains. Choosing one creates that class by
 * reflection with the main window, hands it this control and fills the panel with it. Screens can
 * reach the main window, the two date editors and the Close and Refresh buttons through the public
 * properties. The test button replaces PhcData with a connector for the database typed in.
 */
#region Using Directives

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;
using time.track.framework;
using UserControl = System.Windows.Forms.UserControl;
using System.ComponentModel;

#endregion

namespace time.track
{
    [ToolboxItem(false)]
    public partial class Integration_PHC : XtraUserControl
    {
        #region Globals

        private ImportExport form;
        private DataTable operations;
        private int selectedOperation;
        private ArrayList allControls;
        private PHCDataConnector phcData;
        private readonly FormMain main;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditOperations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOperationTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperationTitl;
        private DevExpress.XtraEditors.TextEdit textEditInstance;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditLogin;
        private DevExpress.XtraEditors.TextEdit textEditDataBase;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestDBConnection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.DateEdit dateEditPeriodStart;
        private DevExpress.XtraEditors.DateEdit dateEditPeriodStop;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPeriodStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPeriodStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRefresh;

        #endregion

        #region Construtores

        public Integration_PHC(FormMain main)
        {
            this.main = main;

            // Button text is set after InitializeComponent, which creates the button.
            InitializeComponent();
            simpleButtonTestDBConnection.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.TEST_CONNECTION);

            #region Foco Obrigatório

            allControls = new ArrayList();
            allControls.Add(lookUpEditOperations);
            allControls.Add(textEditLogin);
            allControls.Add(textEditPassword);
            allControls.Add(textEditDataBase);
            allControls.Add(textEditInstance);
            allControls.Add(simpleButtonTestDBConnection);

            #endregion

            // The operations: those of PHC's screens that are in the program, by their classes.
            operations = new DataTable();
            // Code is typed int, so the Select filter compares numbers; Screen holds the class
            // name without its namespace.
            operations.Columns.Add("Code", typeof(int));
            operations.Columns.Add("Name");
            operations.Columns.Add("Screen");
            operations.Rows.Add(0, "", "");
            // The class name doubles as the name shown in the lookup.
            foreach (string screen in new[] { "PhcExportCanteenReservations", "PhcTasks", "PhcMealAllowance" })
            {
                // Codes come from the row count at the moment each row is added, so they stay
                // consecutive: with all three classes present they get 1, 2 and 3, and if PhcTasks
                // were missing, PhcMealAllowance would get 2.
                if (typeof(Integration_PHC).Assembly.GetType("time.track." + screen) != null) operations.Rows.Add(operations.Rows.Count, screen, screen);
            }
            lookUpEditOperations.Properties.DataSource = operations;
            lookUpEditOperations.Properties.DisplayMember = "Name";
            lookUpEditOperations.Properties.ValueMember = "Code";
            // The handler is attached only after the data source and members are set.
            lookUpEditOperations.EditValueChanged += lookUpEditOperations_EditValueChanged;
        }

        #endregion

        #region Métodos

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
            // Links both ways: the ImportExport screen also stores this control as its
            // integration.
            frm.IntegrationControl = this;
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        public void InitializeLanguageResource()
        {
            layoutControlItem3.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_INSTANCE); ;
            layoutControlItem2.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_LOGIN); ;
            layoutControlItem1.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_NAME); ;
            layoutControlItem4.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_PASSWORD); ;
        }
        #endregion

        /// <summary>
        /// The main window the operations take their texts and messages from.
        /// </summary>
        public FormMain _main
        {
            get { return main; }
        }

        /// <summary>
        /// The period the operations work on (PHC tasks: the works made in it).
        /// </summary>
        public DateEdit DateEditStart
        {
            get { return dateEditPeriodStart; }
        }

        public DateEdit DateEditStop
        {
            get { return dateEditPeriodStop; }
        }

        /// <summary>
        /// Close (back to no operation) and Refresh (the operation shown reloads).
        /// </summary>
        public SimpleButton SimpleButtonClose
        {
            get { return simpleButtonClose; }
        }

        /// <summary>
        /// The Refresh button, exposed under its control name.
        /// </summary>
        public SimpleButton SimpleButton1
        {
            get { return simpleButton1; }
        }

        private void simpleButtonClose_Click(object sender, System.EventArgs e)
        {
            // Choosing the blank entry runs the change handler, which empties the panel.
            lookUpEditOperations.EditValue = 0;
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            // Each control in the panel, normally the one operation screen, gets Refresh called;
            // nothing is recreated.
            foreach (Control shown in panelControlMain.Controls) shown.Refresh();
        }

        public PHCDataConnector PhcData {
            get { return phcData; }
            set { phcData = value; }
        }

        public void ClearControl(int type)
        {
            // -1 removes the test button's image; the instance box is enabled only for the TW701
            // operation type.
            simpleButtonTestDBConnection.ImageOptions.ImageIndex = -1;
            textEditInstance.Enabled = (type == (int)IntegrationOperationsType.TW701);
        }

        /// <summary>
        /// Tests the PHC database given (instance, login, password, database) and says whether it
        /// answers.
        /// </summary>
        private void simpleButtonTestDBConnection_Click(object sender, System.EventArgs e)
        {
            // Every field is taken as typed, and the tested connector replaces PhcData whether the
            // test passes or fails.
            var builder = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = textEditInstance.Text, UserID = textEditLogin.Text, Password = textEditPassword.Text, InitialCatalog = textEditDataBase.Text };
            PhcData = new PHCDataConnector(builder.ConnectionString);
            FormPrincipalBase2.ShowMessage(FormMain.resources.GetString(PhcData.VerifyConnection() ? "DatabaseConnectionEstablishedSuccessfully" : "CheckTheDatabaseConnection"));
        }

        /// <summary>
        /// Shows the screen of the operation chosen (none for 0) in the operation panel; the screen
        /// takes this integration through its SetPatternFormReference.
        /// </summary>
        private void lookUpEditOperations_EditValueChanged(object sender, System.EventArgs e)
        {
            // null counts as 0, the blank entry.
            selectedOperation = lookUpEditOperations.EditValue == null ? 0 : System.Convert.ToInt32(lookUpEditOperations.EditValue);
            foreach (Control shown in panelControlMain.Controls) shown.Dispose();
            panelControlMain.Controls.Clear();
            // Select matches on the int Code column; an unknown code gives no rows, and the panel
            // stays empty.
            DataRow[] chosen = operations.Select("Code = " + selectedOperation);
            if (selectedOperation == 0 || chosen.Length == 0) return;
            // The namespace is put back in front of the stored class name, just as the constructor
            // checked that the class exists.
            System.Type type = typeof(Integration_PHC).Assembly.GetType("time.track." + chosen[0]["Screen"]);
            // Activator picks a public constructor taking the main window; a class without one
            // throws MissingMethodException here, before anything is added to the panel.
            Control screen = (Control)System.Activator.CreateInstance(type, main);
            // Only a SetPatternFormReference taking exactly Integration_PHC is found; without it,
            // the screen is shown with no link back to this control.
            System.Reflection.MethodInfo set = type.GetMethod("SetPatternFormReference", new[] { typeof(Integration_PHC) });
            if (set != null) set.Invoke(screen, new object[] { this });
            // Docked before it is added, so it fills the panel from the start.
            screen.Dock = DockStyle.Fill;
            panelControlMain.Controls.Add(screen);
        }

        protected override void Dispose(bool disposing)
        {
            if (components != null)
            {
                components.Dispose();
                components = null;
            }

            base.Dispose(disposing);
        }
    }
}
