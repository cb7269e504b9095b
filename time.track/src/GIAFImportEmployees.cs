/*
 * Loads employee records from every file of a chosen folder into a grid and hands the loaded rows
 * to GIAF.ImportDataTableEmployees. The folder button sets the path, the Refresh button runs
 * LoadGrid to fill result in place, and the export button checks the path and the rows before the
 * import. result is the one table shared by all three. The overridden Refresh, which the hosting
 * Integration_GIAF calls when it switches operation, empties both the rows and the path.
 */
using System;
using DevExpress.XtraGrid.Columns;
using time.track.logic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class GIAFImportEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host screen; it stays null until SetPatternFormReference, which the ?. calls allow.
        /// </summary>
        private Integration_GIAF patternForm;
        /// <summary>
        /// Created empty once and filled in place by LoadGrid. It is never replaced, so the grid
        /// binding and the export check always see the same table.
        /// </summary>
        private DataTable result;
        private readonly GIAF GIAF = new GIAF(Parametro.appLogic.Logic);
        private readonly FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnsituation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndatesituation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndateadmission;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndatedemission;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnportfolio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndirection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnsector;

        public GIAFImportEmployees(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
            // Starting with an empty table lets Refresh and the export button's row count check
            // run before any load.
            result = new DataTable();
        }

        public void SetPatternFormReference(Integration_GIAF control)
        {
            patternForm = control;
        }

        public void InitializeLanguageResource()
        {
            layoutControlItem2.Text = FormMain.resources.GetString("month");
            layoutControlItem9.Text = FormMain.resources.GetString("FilePath");
            simpleButtonChooseLocation.ToolTip = FormMain.resources.GetString("chooseFile");

            simpleButtonExport.Text = FormMain.resources.GetString("export");
            simpleButtonRefresh.Text = FormMain.resources.GetString("Refresh");
            simpleButtonClose.Text = FormMain.resources.GetString("Close");

            gridColumnNumber.Caption = FormMain.resources.GetString("Number");
            gridColumnName.Caption = FormMain.resources.GetString("Name");
            gridColumnsituation.Caption = FormMain.resources.GetString("Situation");
            gridColumndatesituation.Caption = FormMain.resources.GetString("dateSituation");
            gridColumndateadmission.Caption = FormMain.resources.GetString("admission");
            gridColumndatedemission.Caption = FormMain.resources.GetString("dateSituation");
            gridColumnportfolio.Caption = FormMain.resources.GetString("profession");
            gridColumndirection.Caption = FormMain.resources.GetString("Direction");
            gridColumndepartment.Caption = FormMain.resources.GetString("Department");
            gridColumnsector.Caption = FormMain.resources.GetString("Sector");
        }

        /// <summary>
        /// Clear drops the rows but keeps any columns a previous Merge added; the grid is then
        /// bound to the emptied table.
        /// </summary>
        public override void Refresh()
        {
            result.Clear();
            textEditFilePath.Text = string.Empty;
            gridControl1.DataSource = result;
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Dispose();
            patternForm?.ClearControl(0);
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadGrid();

            // The grid is bound again after LoadGrid has filled result.
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Same checks as the operations export: a folder path and at least one row.
        /// ImportDataTableEmployees then adds the rows' employees or updates those whose payroll
        /// number exists.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            if (textEditFilePath.Text == string.Empty)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("notSelect") + " " + FormMain.resources.GetString("file"));
                textEditFilePath.Focus();
                return;
            }
            if (result.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("registerList") + " " + FormMain.resources.GetString("empty"));
                return;
            }

            GIAF.ImportDataTableEmployees(result);
        }

        /// <summary>
        /// Reads every file of the chosen folder (one employee a line, as the service's GIAF import
        /// reads them) into the grid's rows.
        /// </summary>
        private void LoadGrid()
        {
            // Clearing first keeps a second load from appending the same files' rows again.
            result.Clear();
            // An empty or missing path leaves the grid empty and shows no message.
            if (!System.IO.Directory.Exists(textEditFilePath.Text)) return;
            // Only files directly in the folder are read, whatever their extension.
            foreach (string file in System.IO.Directory.GetFiles(textEditFilePath.Text))
            {
                // Merge appends each file's rows and adds any columns result lacks.
                result.Merge(GIAF.ImportFileEmployees(file));
            }
        }

        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            var dlg = folderBrowserDialog1.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Opens the folder dialog at the desktop and returns the chosen folder, or an empty string
        /// on cancel. The local result hides the field of the same name and leaves it untouched.
        /// </summary>
        private string GetFolderPath()
        {
            folderBrowserDialog1.SelectedPath = FormMain.Desktop;
            var result = folderBrowserDialog1.ShowDialog();
            return result == DialogResult.OK ? folderBrowserDialog1.SelectedPath : string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every Dispose call, so the close button's own call makes two calls to the
            // host.
            patternForm?.ClearControl(0);

            base.Dispose(disposing);
        }
    }
}
