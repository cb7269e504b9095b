/*
 * A user control that reads an employees file through SAP.importFileEmployees into a grid and, on
 * the Refresh button, passes those rows to importDataTable with warning set. Load copies
 * GlobalClass.path into the path box and reads the file once. Export writes the grid to an Excel
 * file from a background thread, which does its grid work on the UI thread through Invoke.
 * importFile is a separate five-column reader over the workbook already open in
 * ExcelPackageHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using time.track.framework;
using time.track.logic;
using time.track.utils;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class SAPImportEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host, set by SetPatternFormReference and needed by Close.
        /// </summary>
        private Integration_SAP patternForm;
        /// <summary>
        /// The last table read from the file. It is kept when Refresh finds no file at the path.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// The SAP logic on the application's logic object. It reads the employees file and imports
        /// its rows.
        /// </summary>
        private readonly time.track.logic.SAP sap = new time.track.logic.SAP(Parametro.appLogic.Logic);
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

        /// <summary>
        /// Builds and localizes the controls. Export visibility is left as the designer set it.
        /// </summary>
        public SAPImportEmployees(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
        }

        /// <summary>
        /// The argument is ignored, and main stays null. Close passes this form to togglePanel,
        /// which gives it patternForm.
        /// </summary>
        public SAPImportEmployees(string SAP)
        {
            InitializeComponent();
            InitializeLanguageResource();
        }

        /// <summary>
        /// Stores the host. An "nb" SubClass, in any case, renames the number column to
        /// strings.number1.
        /// </summary>
        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
            if (control.MainForm.SubClass.ToLower() == "nb")
            {
                gridColumnNumber.Caption = strings.number1;
            }
        }

        /// <summary>
        /// Applies the current culture's resources to the layout, its group and the first check
        /// editor, then adds a GlobalClass check editor to the grid.
        /// </summary>
        public void InitializeLanguageResource()
        {
            GlobalClass.applyResourceToObject(layoutControl1, Thread.CurrentThread.CurrentCulture.Name);
            GlobalClass.applyResourceToObject(layoutControlGroup1, Thread.CurrentThread.CurrentCulture.Name, layoutControlGroup1.Name);
            GlobalClass.applyResourceToObject(repositoryItemCheckEdit1, Thread.CurrentThread.CurrentCulture.Name);

            gridControl1.RepositoryItems.Add(GlobalClass.createRepositoryItemCheckEdit());

        }

        private void SAPImportEmployees_Load(object sender, EventArgs e)
        {
            // The path box takes the shared path before the first read, so a file path saved there
            // earlier loads at once.
            this.textEditFilePath.Text = GlobalClass.path;
            Refresh();
        }

        /// <summary>
        /// Overrides Control.Refresh, so every Refresh call reads the SAP file again.
        /// </summary>
        public override void Refresh()
        {
            // The SAP file named by the path is read; a folder or a blank path keeps the rows shown.
            if (!File.Exists(textEditFilePath.Text)) return;
            result = sap.importFileEmployees(textEditFilePath.Text);
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// The file's rows are shown and imported.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
            // Imports with warning on. result still holds the earlier table when the path no
            // longer names a file, and that table is then imported again. The return value is not
            // used here.
            if (result != null) importDataTable(result, true);
        }

        /// <summary>
        /// Drops the cached instance and gives togglePanel a fresh control made by the string
        /// constructor. The 13 and the null are passed on as they are.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            patternForm.CachedControls.Remove("SAPImportEmployees");
            patternForm.togglePanel(new SAPImportEmployees("SAP"), 13, null, this);
        }

        /// <summary>
        /// The dialog starts at the shared folder, and only OK changes the path box.
        /// </summary>
        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = GlobalClass.path;
            // Show the FolderBrowserDialog.
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The verified path becomes GlobalClass.path, and the dated file name goes into
                // GlobalClass.filePath for exportThread to read.
                GlobalClass.path = this.textEditFilePath.Text;
                GlobalClass.path = ExcelHelperMethods.verifyPath(GlobalClass.path); 
                GlobalClass.filePath = Path.Combine(GlobalClass.path, "ImportSAPEmployees_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".xlsx");

                // With no DataSource bound, Rows throws and the catch shows the error message, the
                // same as for an empty table.
                DataTable dtInput = (DataTable)this.gridControl1.DataSource;
                if (dtInput.Rows.Count > 0)
                {
                    Thread thrd = new Thread(exportThread);
                    thrd.IsBackground = true;
                    thrd.Start();
                }
                else
                {
                    XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
                }
            }
            catch(Exception err)
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
           

        }

        /// <summary>
        /// Takes GlobalClass.filePath at the thread's start and runs the grid work on the UI thread
        /// through Invoke. Any exception shows the error message. The success box is shown from
        /// this background thread after the helper returns.
        /// </summary>
        private void exportThread()
        {
            try
            {
                string p_path = GlobalClass.filePath;
                this.Invoke((MethodInvoker)delegate
                {
                    gridControl1.DataSource = result;
                    CustomExportHelper.newExportEmployeesSAP(this.gridControl1, p_path, 13, "", "", 1, "SAPImportEmployeesNew", false, false);
                });
                XtraMessageBox.Show(strings.success1 + " " + p_path + strings.success2, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
        }

        /// <summary>
        /// Reads the first worksheet of ExcelPackageHelper.package into five string columns; path
        /// is only tested for being empty. Starting from i = 1 and reading row i+1 skips the
        /// header: a rowCount of 4 reads rows 2 to 4. A row is kept when last name, first name,
        /// login and personnel number are all non-empty, while Roles may be empty. An empty path or
        /// any exception returns null.
        /// </summary>
        public DataTable importFile(string path)
        {
            try
            {
                if (!(string.IsNullOrEmpty(path)))
                {
                    DataTable dtResult = null;
                    dtResult = new DataTable("result");

                    dtResult.Columns.Add("Last name", typeof(string));
                    dtResult.Columns.Add("First name", typeof(string));
                    dtResult.Columns.Add("Roles", typeof(string));
                    dtResult.Columns.Add("Login", typeof(string));
                    dtResult.Columns.Add("Personnel number", typeof(string));

                    DataRow drRow;
                    for (int i = 1; i < ExcelPackageHelper.rowCount(ExcelPackageHelper.package.Workbook.Worksheets.First()); ++i)
                    {
                        drRow = dtResult.NewRow();

                        // readExcelSAP gets the sheet, the one-based row and 13, and SetValues
                        // fills the columns in order from the returned array.
                        object[] values = ExcelHelperMethods.readExcelSAP(ExcelPackageHelper.package.Workbook.Worksheets.First(), i+1, 13);
                        

                        drRow.SetValues(values);

                        if (
                             !(string.IsNullOrEmpty(drRow.Field<string>("Last name")) ||
                             string.IsNullOrEmpty(drRow.Field<string>("First name")) ||
                             string.IsNullOrEmpty(drRow.Field<string>("Login")) ||
                             string.IsNullOrEmpty(drRow.Field<string>("Personnel number"))
                             ))
                        {
                            dtResult.Rows.Add(drRow);
                        }
                            
                    }
                    return dtResult;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the import's result, or 0 if anything throws, so 0 can't tell a failure apart
        /// from that method returning 0.
        /// </summary>
        public int importDataTable(DataTable dtResult, bool warning)
        {
            try
            {
                // The employees of the file are written by their RH number (SAP's import of the
                // employee file); with warning, the user is asked before existing ones are replaced.
                int res = sap.importDataTableEmployees(dtResult, warning);

                return res;

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
