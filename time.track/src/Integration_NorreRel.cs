/*
 * Connects to the ERP's SQL Server database and hosts its operations. ConnectionString builds
 * every connection from the instance, login and password boxes, adding a database only when one is
 * given. Connect reaches the server without a database and fills the database list; choosing a
 * name or pressing Test rebuilds KamaeData, so the connector in place is the one the last of these
 * actions made. Picking operation 1 or 2 replaces the panel's screen with the employee import or
 * the work summary export, each given this control through SetPatternFormReference.
 */
#region Using Directives

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections;
using System.Data;
using System.Linq;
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
    public partial class Integration_NorreRel : XtraUserControl
    {
        #region Globals

        private ImportExport form;
        private DataTable operations;
        private int selectedOperation;
        private ArrayList allControls;
        private NorreRelDataConnector kamaeData;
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
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestDBConnection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditDbNames;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDBConnect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        #endregion

        #region Construtores

        public Integration_NorreRel(FormMain main)
        {
            this.main = main;

            // Button texts are set after InitializeComponent, which creates the buttons.
            InitializeComponent();
            simpleButtonTestDBConnection.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.TEST_CONNECTION);
            simpleButtonDBConnect.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.CONNECT);

            #region Foco Obrigatório

            // The lookup, both login boxes, the database list, the instance box and the test
            // button, in this order.
            allControls = new ArrayList();
            allControls.Add(lookUpEditOperations);
            allControls.Add(textEditLogin);
            allControls.Add(textEditPassword);
            allControls.Add(lookUpEditDbNames);
            allControls.Add(textEditInstance);
            allControls.Add(simpleButtonTestDBConnection);

            #endregion

            // The operations on the ERP's database: code 0 is the blank entry meaning none.
            operations = new DataTable();
            // Untyped columns store the codes as the strings "0", "1" and "2"; the change handler
            // converts the lookup's value back to an int.
            operations.Columns.Add("Code");
            operations.Columns.Add("Name");
            operations.Rows.Add(0, "");
            operations.Rows.Add(1, FormMain.resources.GetString("Import") + " " + FormMain.resources.GetString("Employees"));
            operations.Rows.Add(2, FormMain.resources.GetString("Export") + " " + FormMain.resources.GetString("WorkSummary"));
            lookUpEditOperations.Properties.DataSource = operations;
            lookUpEditOperations.Properties.DisplayMember = "Name";
            lookUpEditOperations.Properties.ValueMember = "Code";
        }

        #endregion

        #region Métodos

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
            // Links both ways: the ImportExport screen also gets this control as its integration.
            frm.IntegrationControl = this;
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        /// <summary>
        /// Captions for the instance, login, database and password fields.
        /// </summary>
        public void InitializeLanguageResource()
        {
            layoutControlItem3.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_INSTANCE); ;
            layoutControlItem2.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_LOGIN); ;
            layoutControlItem1.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_NAME); ;
            layoutControlItem4.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATABASE_PASSWORD); ;
        }

        #endregion

        public NorreRelDataConnector KamaeData {
            get { return kamaeData; }
            set { kamaeData = value; }
        }

        public void ClearControl(int type)
        {
            // -1 removes the test button's image; the instance box is enabled only for the TW701
            // operation type.
            simpleButtonTestDBConnection.ImageOptions.ImageIndex = -1;
            textEditInstance.Enabled = (type == (int)IntegrationOperationsType.TW701);
        }

        /// <summary>
        /// Connects to the ERP's database server (instance, login, password) and lists its
        /// databases to choose from.
        /// </summary>
        private void simpleButtonDBConnect_Click(object sender, EventArgs e)
        {
            // With no database yet, the connector points at the server so that its databases can
            // be listed.
            KamaeData = new NorreRelDataConnector(ConnectionString(null));
            if (!KamaeData.VerifyConnection())
            {
                // On failure the list is emptied, so no database from an earlier server stays
                // selectable.
                lookUpEditDbNames.Properties.DataSource = null;
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("CheckTheDatabaseConnection"));
                return;
            }
            // The list shows and returns each row's name column, which becomes the Initial Catalog
            // once chosen.
            lookUpEditDbNames.Properties.DisplayMember = "name";
            lookUpEditDbNames.Properties.ValueMember = "name";
            lookUpEditDbNames.Properties.DataSource = KamaeData.GetExistentDBs();
        }

        /// <summary>
        /// The database chosen becomes the one the ERP's data is read from.
        /// </summary>
        private void lookUpEditDBNames_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared or blank choice keeps the connector already in place.
            if (lookUpEditDbNames.EditValue == null || lookUpEditDbNames.EditValue.ToString() == "") return;
            KamaeData = new NorreRelDataConnector(ConnectionString(lookUpEditDbNames.EditValue.ToString()));
        }

        /// <summary>
        /// Tests the ERP's database chosen (or the server alone, before a choice) and says whether
        /// it answers.
        /// </summary>
        private void simpleButtonTestDBConnection_Click(object sender, EventArgs e)
        {
            // A blank choice tests the server alone, while a chosen name tests that database;
            // either way the tested connector replaces KamaeData, whether the test passes or
            // fails.
            string database = lookUpEditDbNames.EditValue == null || lookUpEditDbNames.EditValue.ToString() == "" ? null : lookUpEditDbNames.EditValue.ToString();
            KamaeData = new NorreRelDataConnector(ConnectionString(database));
            FormPrincipalBase2.ShowMessage(FormMain.resources.GetString(KamaeData.VerifyConnection() ? "DatabaseConnectionEstablishedSuccessfully" : "CheckTheDatabaseConnection"));
        }

        /// <summary>
        /// Shows the operation chosen (on the ERP's database connected) in place of the one shown.
        /// </summary>
        private void lookUpEditOperations_EditValueChanged(object sender, EventArgs e)
        {
            // null counts as 0, the blank entry.
            selectedOperation = lookUpEditOperations.EditValue == null ? 0 : Convert.ToInt32(lookUpEditOperations.EditValue);
            // ToList snapshots the children so that removing them does not change the collection
            // being walked; each old screen is disposed.
            foreach (Control shown in panelControlMain.Controls.Cast<Control>().ToList())
            {
                panelControlMain.Controls.Remove(shown);
                shown.Dispose();
            }
            // Code 0, or any code other than 1 and 2, leaves the panel empty.
            if (selectedOperation == 1)
            {
                NorreRelEmployees employees = new NorreRelEmployees(main) { Dock = DockStyle.Fill };
                panelControlMain.Controls.Add(employees);
                // Each screen is already in the panel when it receives this control.
                employees.SetPatternFormReference(this);
            }
            else if (selectedOperation == 2)
            {
                NorreRelWorkResumes workResumes = new NorreRelWorkResumes(main) { Dock = DockStyle.Fill };
                panelControlMain.Controls.Add(workResumes);
                workResumes.SetPatternFormReference(this);
            }
        }

        private string ConnectionString(string database)
        {
            // The builder escapes each value, so a password containing a semicolon or quote still
            // gives a valid string; without a database no Initial Catalog is written, and the
            // login's default database applies.
            var builder = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = textEditInstance.Text, UserID = textEditLogin.Text, Password = textEditPassword.Text };
            if (database != null) builder.InitialCatalog = database;
            return builder.ConnectionString;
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
