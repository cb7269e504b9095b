/*
 * Hosts the Microsoft Access integration: a lookup lists the operations, and picking one swaps the
 * screen shown in the main panel. Choosing code 1 builds an ImpExp.MicrosoftAccess screen that
 * fills the panel and is handed the main window, while code 0 leaves the panel empty.
 * SetFormReference links this control and the ImportExport screen both ways. ClearControl lets
 * that screen reset the test button's image and the instance box. This class only stores and
 * returns the Access connector through AccessData.
 */
#region Using Directives

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Collections;
using System.Linq;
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
    public partial class Integration_Access : XtraUserControl
    {
        #region Globals

        private ImportExport form;
        private DataTable operations;
        private int selectedOperation;
        private ArrayList allControls;
        private AccessDataConnector accessData;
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

        #endregion

        #region Construtores

        /// <summary>
        /// Needs the main window for the language strings and to hand to the operation screen;
        /// InitializeComponent must run before the button text is set, since it creates the button.
        /// </summary>
        public Integration_Access(FormMain main)
        {
            this.main = main;

            InitializeComponent();
            simpleButtonTestDBConnection.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.TEST_CONNECTION);

            #region Foco Obrigatório

            // Keeps the lookup, the four text boxes and the test button in this fixed order.
            allControls = new ArrayList();
            allControls.Add(lookUpEditOperations);
            allControls.Add(textEditLogin);
            allControls.Add(textEditPassword);
            allControls.Add(textEditDataBase);
            allControls.Add(textEditInstance);
            allControls.Add(simpleButtonTestDBConnection);

            #endregion

            // The operations on the Access database: code 0 is the blank entry meaning none, 1 its
            // import screen (ImpExp.MicrosoftAccess).
            operations = new DataTable();
            // Both columns are added without a type, so they hold strings: the codes become "0"
            // and "1", the lookup's EditValue is one of those strings, and the change handler
            // turns it back into an int.
            operations.Columns.Add("Code");
            operations.Columns.Add("Name");
            operations.Rows.Add(0, "");
            operations.Rows.Add(1, FormMain.resources.GetString("Import") + " Microsoft Access");
            lookUpEditOperations.Properties.DataSource = operations;
            lookUpEditOperations.Properties.DisplayMember = "Name";
            lookUpEditOperations.Properties.ValueMember = "Code";
        }

        #endregion

        #region Métodos

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
            // Sets the back reference on the ImportExport screen too, so each side holds the
            // other.
            frm.IntegrationControl = this;
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        #endregion

        public AccessDataConnector AccessData {
            get { return accessData; }
            set { accessData = value; }
        }

        public void ClearControl(int type)
        {
            // An image index of -1 shows the test button with no image.
            simpleButtonTestDBConnection.ImageOptions.ImageIndex = -1;
            // The instance box is enabled only when type equals the TW701 operation type; any
            // other value, such as 0, disables it.
            textEditInstance.Enabled = (type == (int)IntegrationOperationsType.TW701);
        }

        /// <summary>
        /// Shows the operation chosen in place of the one shown.
        /// </summary>
        private void lookUpEditOperations_EditValueChanged(object sender, System.EventArgs e)
        {
            // A cleared lookup gives null and counts as 0, the same as the blank entry.
            selectedOperation = lookUpEditOperations.EditValue == null ? 0 : System.Convert.ToInt32(lookUpEditOperations.EditValue);
            // ToList copies the panel's children first, since removing them while enumerating
            // Controls would change the collection mid-loop; each old screen is then disposed, not
            // just hidden.
            foreach (Control shown in panelControlMain.Controls.Cast<Control>().ToList())
            {
                panelControlMain.Controls.Remove(shown);
                shown.Dispose();
            }
            if (selectedOperation == 1)
            {
                ImpExp.MicrosoftAccess access = new ImpExp.MicrosoftAccess { Dock = DockStyle.Fill };
                panelControlMain.Controls.Add(access);
                // The screen is already in the panel when it receives the main window.
                access.SetFormReference(main);
            }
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
