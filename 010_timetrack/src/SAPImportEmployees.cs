using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
        /// Screen listing employees from the SAP logic, with Excel export and import of an SAP
        /// employee sheet.
        /// </summary>
        private Integration_SAP patternForm;
        private DataTable result;
        private readonly time.track.logic.SAP sap;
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
        /// Constructor used with the main form. Load, Refresh and importDataTable need main and sap
        /// set here.
        /// </summary>
        public SAPImportEmployees(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
            this.sap = time.track.logic.SAP.getInstance(main.database);
        }

        /// <summary>
        /// The argument is ignored, and main and sap stay null. Close passes this form to
        /// togglePanel.
        /// </summary>
        public SAPImportEmployees(string SAP)
        {
            InitializeComponent();
            InitializeLanguageResource();
        }

        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
            if (control.MainForm.SubClass.ToLower() == "nb")
            {
                gridColumnNumber.Caption = strings.number1;
            }
        }

        public void InitializeLanguageResource()
        {
            GlobalClass.applyResourceToObject(layoutControl1, Thread.CurrentThread.CurrentCulture.Name);
            GlobalClass.applyResourceToObject(layoutControlGroup1, Thread.CurrentThread.CurrentCulture.Name, layoutControlGroup1.Name);
            GlobalClass.applyResourceToObject(repositoryItemCheckEdit1, Thread.CurrentThread.CurrentCulture.Name);

            gridControl1.RepositoryItems.Add(GlobalClass.createRepositoryItemCheckEdit());

        }

        private void SAPImportEmployees_Load(object sender, EventArgs e)
        {
            this.textEditFilePath.Text = GlobalClass.path;
            // Both dates are now and the third argument is null, the same call Refresh and
            // importDataTable make.
            result = sap.fillEmployeesData(DateTime.Now, DateTime.Now, null);
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Overrides Control.Refresh, so every Refresh call queries the database again.
        /// </summary>
        public override void Refresh()
        {
            result = sap.fillEmployeesData(DateTime.Now, DateTime.Now, null);
            gridControl1.DataSource = result;
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // The key must match the cache entry. The new instance gets index 13.
            patternForm.CachedControls.Remove("SAPImportEmployees");
            patternForm.togglePanel(new SAPImportEmployees("SAP"), 13, null, this);
        }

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
                GlobalClass.path = this.textEditFilePath.Text;
                GlobalClass.path = ExcelHelperMethods.verifyPath(GlobalClass.path); 
                // Hyphens stand in for colons, which Windows file names can't contain.
                GlobalClass.filePath = this.textEditFilePath.Text + @"\ImportSAPEmployees_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".xlsx";

                DataTable dtInput = (DataTable)this.gridControl1.DataSource;
                if (dtInput.Rows.Count > 0)
                {
                    // The path is read from GlobalClass.filePath when the thread runs, not at the
                    // click.
                    Thread thrd = new Thread(exportTreadED);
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
        /// Worker-thread body. It shows the generic error for any exception.
        /// </summary>
        private void exportTreadED()
        {
            try
            {
                string p_path = GlobalClass.filePath;
                gridControl1.DataSource = result;
                CustomExportHelper.newExportEmployeesSAP(this.gridControl1, p_path, 13, "", "", 1, "SAPImportEmployeesNew", false, false);
                MsgBox.Show(strings.success1 + " " + p_path + strings.success2, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information, FormStartPosition.CenterScreen, GetMsgBoxStyle(), GetMsgBoxStyle(), 2000);
            }
            catch
            {
                MsgBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
        }

        /// <summary>
        /// The file at path isn't opened here. Rows come from the first worksheet of
        /// ExcelPackageHelper.package, which must already be loaded. An empty path or any exception
        /// returns null.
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
                    // Row 1 is the header. With rowCount 5, sheet rows 2 to 5 are read.
                    for (int i = 1; i < ExcelPackageHelper.rowCount(ExcelPackageHelper.package.Workbook.Worksheets.First()); ++i)
                    {
                        drRow = dtResult.NewRow();

                        object[] values = ExcelHelperMethods.readExcelSAP(ExcelPackageHelper.package.Workbook.Worksheets.First(), i+1, 13);
                        

                        drRow.SetValues(values);

                        // Roles may be empty. Last name, first name, login and personnel number
                        // are required.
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
        /// Returns user.import's result, or 0 if anything throws, so 0 can't tell a failure apart
        /// from that method returning 0.
        /// </summary>
        public int importDataTable(DataTable dtResult, bool warning)
        {
            try
            {
                // Defaults are loaded first so that every field copied below takes the current
                // stored value.
                loadDefVal(time.track.logic.Database.getInstance());

                user.user_id = def_ID_USER;
                user.password = def_PASS_USER;
                user.department_id = def_ID_DPRT;
                user.is_employee = def_IS_EMPLOYEE;
                user.is_manager = def_IS_MANAGER;
                user.is_executive = def_IS_EXECUTIVE;
                user.is_administrator = def_IS_ADMINISTRATOR;
                user.is_self_service = def_IS_SELF_SERVICE;
                user.is_workflow = def_IS_WORKFLOW;
                user.shift_status = def_SHIFT_STATUS;
                user.is_eu_only = def_IS_EU_ONLY;
                user.is_hr_only = def_IS_HR_ONLY;

                user.is_ldap = def_IS_LDAP;

                int res = user.import(main.database, dtResult, warning);

                // Reloads after the import so that the grid shows the new employees.
                result = sap.fillEmployeesData(DateTime.Now, DateTime.Now, null);
                gridControl1.DataSource = result;

                return res;

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads TBL_ORG_PARAMETERS for the integration whose code is the trimmed SubClass. Only
        /// the integer id enters the SQL.
        /// </summary>
        private string getTxtIntegration()
        {
            string plan = new Integration_SAP().MainForm.SubClass;
            string text = "";

            time.track.logic.Integration integrationPlan = new time.track.logic.Integration(time.track.logic.Database.getInstance());
            int idp = integrationPlan.IDByCode(plan.Trim());
            String sql = "";

            sql = "SELECT TBL_ORG_PARAMETERS FROM TBL_INTEGRATION WHERE ID_INTEGRATION = " + idp.ToString();
            text = time.track.logic.Database.getInstance().ExecuteScalarSQL(sql);
            return text;
        }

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
