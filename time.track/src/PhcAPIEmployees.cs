/*
 * Starts an employee import from PHC through PHCAdapter, refreshes the employee grid, and closes
 * the hosting form through the loaded-forms chain. The import runs asynchronously behind a
 * thread-safe wait form, which is closed on both success and failure. Refresh only re-reads the
 * grid's existing data source and best-fits its columns; no code here assigns a data source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataLayer;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using DeviceConnections;
using DevExpress.XtraWaitForm;
using SupremaServer;
using time.track.utils;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PhcAPIEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host reference stored by SetPatternFormReference.
        /// </summary>
        private IntegrationPHCAPI patternForm;
        private System.Data.DataTable result;
        private readonly FormMain main;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPostalCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMobilePhone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSexo;

        /// <summary>
        /// Builds the designer layout, keeps the FormMain that the Close button checks against, and
        /// applies the skin style.
        /// </summary>
        public PhcAPIEmployees(FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.main = main;

            InitializeLanguageResource();
        }

        public void SetPatternFormReference(IntegrationPHCAPI control)
        {
            patternForm = control;
        }

        public override void Refresh()
        {
            base.Refresh();
        }
        public void InitializeLanguageResource()
        {
            LookAndFeel.Style = LookAndFeelStyle.Skin;

           
        }

        /// <summary>
        /// Started by the Import button as async void, so the click returns at once. The wait form
        /// is closed on both paths, and a failure is published to the exception manager instead of
        /// propagating. The import's returned text sits in a local that shadows the result field.
        /// </summary>
        private async void ImportEmployees()
        {
            var shutdown = SplashScreenManager.CreateThreadSafe(typeof(WaitForm));
            shutdown.ShowWaitForm();

            try
            {
                
                string result = await PHCAdapter.ImportEmployees();
                
                shutdown.CloseWaitForm();
                
                SplashScreenManager.CloseForm(false);
            }
            catch (Exception ex)
            {
                shutdown.CloseWaitForm();
                SplashScreenManager.CloseForm(false);
                DataLayer.Globals.exceptionManager.Publish(ex);
            }
        }

       
        


        /// <summary>
        /// Does nothing while main reports a running plugin for this control. Otherwise it closes
        /// the first entry in the DLOADER.LoadedForms chain whose main matches, then stops.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            if (main.CheckIfPluginIsRunning(this)) return;

            FromMain f = DataLayer.Globals.DLOADER.LoadedForms;
            while (f != null)
            {
                if (f.main == main)
                {
                    f.Close();
                    break;
                }
                f = f.Next;
            }
        }

        /// <summary>
        /// Re-reads the current data source and best-fits the columns, with auto width on only
        /// during BestFitColumns. Any exception is published rather than thrown.
        /// </summary>
        private void UpdateEmployees()
        {
            try
            {
                gridView1.RefreshData();
                gridView1.OptionsView.ColumnAutoWidth = true;
                gridView1.BestFitColumns();
                gridView1.OptionsView.ColumnAutoWidth = false;
            }
            catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }
        }

        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            ImportEmployees();
        }

        /// <summary>
        /// Runs synchronously on the UI thread: the wait form is shown and closed around
        /// UpdateEmployees. Because UpdateEmployees catches its own exceptions, the close call is
        /// always reached.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            var shutdown = SplashScreenManager.CreateThreadSafe(typeof(WaitForm));
            shutdown.ShowWaitForm();
            UpdateEmployees();
            shutdown.CloseWaitForm();
        }

        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            UnicodeBox.Show(GlobalsCore.RESOURCEMANAGER.GetString("msgConfirmPHC"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        private Bitmap CheckPic(string emp)
        {
            Bitmap bitmap = null;

            return bitmap;
        }

        /// <summary>
        /// Disposes designer components when disposing, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
