/*
 * A user control that reads a departments file through SAP.importFileDepartments into a grid and,
 * on the Refresh button, imports those rows with importDataTableDepartments. Load hides the father
 * column, fixes the code column's width and copies GlobalClass.path into the path box before the
 * first read. Export writes the grid to an Excel file from a background thread, which does its
 * grid work on the UI thread through Invoke. importFileCostCenter is a separate reader that takes
 * its rows from the workbook already open in ExcelPackageHelper.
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
using DevExpress.XtraGrid.Localization;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class SAPImportDepartments : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host, set by SetPatternFormReference; Close reads it.
        /// </summary>
        private Integration_SAP patternForm;
        /// <summary>
        /// The last table read from the file. Refresh replaces it only when the path names an
        /// existing file.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// The SAP logic built on the application's logic object. It both reads the file and
        /// imports its rows.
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFather;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;

        /// <summary>
        /// Builds and localizes the controls. No privilege check applies here, so Export stays as
        /// the designer set it.
        /// </summary>
        public SAPImportDepartments(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;

        }

        /// <summary>
        /// The argument is ignored. This form goes to togglePanel on Close, which gives it patternForm.
        /// </summary>
        public SAPImportDepartments(string SAP)
        {
            InitializeComponent();
            InitializeLanguageResource();
        }

        /// <summary>
        /// Stores the host. When the host main form's SubClass is "nb" in any case, the code column
        /// is renamed to strings.number1.
        /// </summary>
        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
            if (control.MainForm.SubClass.ToLower() == "nb")
            {
                gridColumnCode.Caption = strings.number1;
            }
        }

        /// <summary>
        /// Localizes the layout and the first check editor by the current culture name, and
        /// registers a GlobalClass check editor with the grid.
        /// </summary>
        public void InitializeLanguageResource()
        {
            GlobalClass.applyResourceToObject(layoutControl1, Thread.CurrentThread.CurrentCulture.Name);
            GlobalClass.applyResourceToObject(layoutControlGroup1, Thread.CurrentThread.CurrentCulture.Name, layoutControlGroup1.Name);
            GlobalClass.applyResourceToObject(repositoryItemCheckEdit1, Thread.CurrentThread.CurrentCulture.Name);
            gridControl1.RepositoryItems.Add(GlobalClass.createRepositoryItemCheckEdit());            
        }

        private void SAPImportDepartments_Load(object sender, EventArgs e)
        {
            // Hides the father column and fixes the code column at 100 pixels. The path box takes
            // the shared path before Refresh reads it.
            this.gridColumnFather.VisibleIndex = -1;
            this.gridColumnCode.Width = 100;
            this.gridColumnCode.OptionsColumn.FixedWidth = true;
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
            result = sap.importFileDepartments(textEditFilePath.Text);
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// The file's rows are shown and imported.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
            // result keeps the last table read. So when the path no longer names a file, the rows
            // shown before are imported again; with no table yet, nothing is imported.
            if (result != null) sap.importDataTableDepartments(result);
        }

        /// <summary>
        /// Drops the cached instance and gives togglePanel a fresh control built by the string
        /// constructor. The 9 and the null are passed on as they are.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            patternForm.CachedControls.Remove("SAPImportDepartments");
            patternForm.togglePanel(new SAPImportDepartments("SAP"), 9, null, this);
        }

        /// <summary>
        /// Opens at the shared folder. Only OK writes the chosen folder into the path box.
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
                // Stores the verified path globally. GlobalClass.filePath then carries the file
                // name to exportThread.
                GlobalClass.path = this.textEditFilePath.Text;
                GlobalClass.path = ExcelHelperMethods.verifyPath(GlobalClass.path); ;
                // The file name adds the current time, as day.month.year_hour-minute-second, to
                // the ImportSAPDepartments_ prefix.
                GlobalClass.filePath = Path.Combine(GlobalClass.path, "ImportSAPDepartments_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".xlsx");

                // A grid with no DataSource, as before any file is read, throws on Rows below, and
                // the catch shows the error message.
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
            catch (Exception err)
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }

        }

        /// <summary>
        /// Reads GlobalClass.filePath when the thread starts, so an export clicked before then
        /// would change the target. The grid work runs on the UI thread through Invoke. The success
        /// box follows from the background thread, and any exception shows the error message.
        /// </summary>
        private void exportThread()
        {
            try
            {
                string p_path = GlobalClass.filePath;
                this.Invoke((MethodInvoker)delegate
                {
                    gridControl1.DataSource = result;
                    CustomExportHelper.newExportDepartmentsSAP(this.gridControl1, p_path, 4, "", "", 1, "SAPImportDepartments", false, false);
                });
                XtraMessageBox.Show(strings.success1 + " " + p_path + strings.success2, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            catch
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
        }

        /// <summary>
        /// Builds a table of 14 string columns from the first worksheet of
        /// ExcelPackageHelper.package; path is only tested for being empty. With a rowCount of 5, i
        /// runs 1 to 4 and reads rows 2 to 5, skipping the header row. A row is kept only when the
        /// cost center, its three names and both validity dates are non-empty. An empty path or any
        /// exception gives null.
        /// </summary>
        public DataTable importFileCostCenter(string path)
        {
            try
            {
                if (!(string.IsNullOrEmpty(path)))
                {
                    DataTable dtResult = null;
                    dtResult = new DataTable("result");

                    dtResult.Columns.Add("OOE: Cost Center (FR)", typeof(string));
                    dtResult.Columns.Add("OOE: Cost Center Name (FR)", typeof(string));
                    dtResult.Columns.Add("OOE: Cost Center Name (EN)", typeof(string));
                    dtResult.Columns.Add("OOE: Cost Center Name (DE)", typeof(string));
                    dtResult.Columns.Add("Valid From", typeof(string));
                    dtResult.Columns.Add("Valid To", typeof(string));
                    dtResult.Columns.Add("OOE: Person responsible", typeof(string));
                    dtResult.Columns.Add("OOE: UID", typeof(string));
                    dtResult.Columns.Add("OOE: SAP HR Company", typeof(string));
                    dtResult.Columns.Add("OOE: Cost Center Type", typeof(string));
                    dtResult.Columns.Add("OOE: Cost Center Category", typeof(string));
                    dtResult.Columns.Add("OOE: Cross Company Code (OCoCd)", typeof(string));
                    dtResult.Columns.Add("OOE: Controlling Area (PrctrCo)", typeof(string));
                    dtResult.Columns.Add("OOE: Function Code", typeof(string));

                    DataRow drRow;
                    for (int i = 1; i < ExcelPackageHelper.rowCount(ExcelPackageHelper.package.Workbook.Worksheets.First()); ++i)
                    {
                        drRow = dtResult.NewRow();

                        // Reads 14 values from the row, and SetValues fills the columns in that
                        // order.
                        object[] values = ExcelHelperMethods.readExcelSAP(ExcelPackageHelper.package.Workbook.Worksheets.First(), i + 1, 14);

                        drRow.SetValues(values);

                        if (
                            !(string.IsNullOrEmpty(drRow.Field<string>("OOE: Cost Center (FR)")) ||
                            string.IsNullOrEmpty(drRow.Field<string>("OOE: Cost Center Name (FR)")) ||
                            string.IsNullOrEmpty(drRow.Field<string>("OOE: Cost Center Name (EN)")) ||
                            string.IsNullOrEmpty(drRow.Field<string>("OOE: Cost Center Name (DE)")) ||
                            string.IsNullOrEmpty(drRow.Field<string>("Valid From")) ||
                            string.IsNullOrEmpty(drRow.Field<string>("Valid To"))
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
