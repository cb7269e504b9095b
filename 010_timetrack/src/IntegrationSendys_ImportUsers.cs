using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Data;
using RestSharp;
using Newtonsoft.Json.Linq;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;
using System.IO;
using DevExpress.XtraSplashScreen;
using DataTable = System.Data.DataTable;
using System.Runtime.ExceptionServices;
using DevExpress.XtraCharts;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class IntegrationSendys_ImportUsers : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Table from the last load click. UpdateEmployees and the grid preview both read it, so
        /// the load button must run before import.
        /// </summary>
        private DataTable result;
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileEmployees;
        private DevExpress.XtraEditors.TextEdit textEditExcelFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImpEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.GridControl gridControlEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoadCSVEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumNnumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntryDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCodSituacaoEmp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCodFirma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAnoFirma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSubDep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLeaveDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastLogin;

        /// <summary>
        /// InitializeLanguageResource reads only Messages and Globals, so it can run before main is
        /// assigned.
        /// </summary>
        public IntegrationSendys_ImportUsers(FormMain main)
        {

            InitializeComponent();

            InitializeLanguageResource();

            this.main = main;

            this.simpleButtonLoadCSVEmployees.Click += SimpleButtonLoadCSVEmployees_Click;
            this.simpleButtonGetFileEmployees.Click += SimpleButtonGetFileEmployees_Click;
            this.simpleButtonImpEmployees.Click += SimpleButtonImpEmployees_Click;
        }

        /// <summary>
        /// Does nothing when the grid has no rows. An existing file at the typed path goes through
        /// the Excel importer. Otherwise UpdateEmployees runs once per device connector.
        /// </summary>
        private void SimpleButtonImpEmployees_Click(object sender, EventArgs e)
        {
            if (gridViewEmployees.RowCount <= 0)
                return;
            Cursor.Current = Cursors.WaitCursor;

            // The trimmed path is only used for this existence check.
            if (File.Exists(textEditExcelFile.Text.Trim()))
            {
                DalbeVia.ExcelImport.BaseEmployeeImporter importer = new DalbeVia.ExcelImport.BaseEmployeeImporter();
                string messageResult = importer.ImportSendysEmployeesFromExcel(textEditExcelFile.Text);
            }
            else
            {
                IntegrationRequest integration = new IntegrationRequest();
                string result = String.Empty;
                try
                {
                    // Adds one line per connector in the form "Name : summary\n". UpdateEmployees
                    // takes no connector, so every line reports on the same loaded table.
                    main.DeviceConnectors.ForEach(
                   delegate (time.track.DeviceConnector connector)
                   {
                       result += connector.Name + " : " + UpdateEmployees() + "\n";
                   });

                    SweetMessageBox.Show(result, Messages.MsgTransfersCompleted, MessageBoxButtons.OK);
                    return;
                }
                catch(Exception ex)
                {
                    SweetMessageBox.Show("Future", "One potential solution based on the message, would be that the password supplied has expired. Please validate that the password can be still used in the iteract.see");
                    return;
                }
            }
            // Only the Excel branch gets here; the other branch returns from inside its try and
            // catch.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Works on the table held in result. The using block disposes the context taken from
        /// main.DbContext when the method ends.
        /// </summary>
        private string UpdateEmployees()
        {
            int employeesCreated = 0;
            int employeesUpdated = 0;

            using (SecurityDatabaseEntities context = main.DbContext)
            {
                //Get all base employees
                List<BaseEmployee> allBaseEmployees = context.BaseEmployee.Where(x => x.DeviceGroupId == main.CurrentDeviceGroup).ToList();

                //Get all master record types
                List<IdentifierMasterRecordType> allMasterRecordType = context.IdentifierMasterRecordType.ToList();

                //Get employees identifier ids
                List<EmployeeIdentifier> allEmployeeIdentifierIds = context.EmployeeIdentifier.ToList();

                // The first column of every row must convert to Int32. An empty or non-numeric
                // cell makes Convert.ToInt32 throw FormatException, which reaches the caller's
                // catch.
                DataTable excelImportTable = result;

                #region Process record to create and update employees


                foreach (DataRow dr in excelImportTable.Rows)
                {
                    string user = dr[0].ToString();

                    int usrConverted = Convert.ToInt32(user);

                    // Matches on identity and the current device group together. FirstOrDefault
                    // yields null when no employee matches.
                    BaseEmployee currentBaseEmployee = context.BaseEmployee.Where(x => x.EmployeeIdentity == usrConverted &&
                                                                                                    x.DeviceGroupId == main.CurrentDeviceGroup).FirstOrDefault();
                }

                #endregion
            }

            // Joins four localized texts with both counters, e.g. "<imported> 3 <employees> <and
            // updated> 5 <employees>".
            return $"{DalbeVia.Extensions.FrameworkStringMessageProvider.CurrentFrameworkStringMessageProvider(Globals.Refid).GetMessage(Messages.MsgTransferImport)} {employeesCreated} {DalbeVia.Extensions.FrameworkStringMessageProvider.CurrentFrameworkStringMessageProvider(Globals.Refid).GetMessage(Messages.MsgEmployees)}" +

                $" {DalbeVia.Extensions.FrameworkStringMessageProvider.CurrentFrameworkStringMessageProvider(Globals.Refid).GetMessage(Messages.MsgAndUpdated)} {employeesUpdated} {DalbeVia.Extensions.FrameworkStringMessageProvider.CurrentFrameworkStringMessageProvider(Globals.Refid).GetMessage(Messages.MsgEmployees)}";
        }
        private void SimpleButtonGetFileEmployees_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = main.OpenFilterForFilesAccepted;
            openFileDialog1.ShowDialog();

            // FileName stays empty when the dialog is cancelled, so the previous path is kept.
            if (openFileDialog1.FileName != string.Empty)
                textEditExcelFile.Text = openFileDialog1.FileName;
        }
        private void SimpleButtonLoadCSVEmployees_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Replaces result on every click, so a later import always uses the latest load.
            result = DalbeVia.ExcelImport.ExcelImporter.LoadEmployeeImportData(textEditExcelFile.Text);

            DataTable employees = GetEmployeesValidateData();
            gridControlEmployees.DataSource = employees;

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// The test is on column count but Take limits rows. With 20 columns and 100 rows the grid
        /// gets 15 rows; with 10 columns it gets all 100. CopyToDataTable throws
        /// InvalidOperationException when the source has no rows.
        /// </summary>
        private DataTable GetEmployeesValidateData()
        {
            DataTable employees;

            if (result.Columns.Count > 14)
                employees = result.AsEnumerable().Take(15).CopyToDataTable();
            else
                employees = result;

            return employees;
        }

        public void InitializeLanguageResource()
        {
            string refid = Globals.Refid;

            this.simpleButtonGetFileEmployees.Text = Messages.MsgGetFileToImport;
            this.simpleButtonImpEmployees.Text = Messages.MsgImportEmployees;
            this.simpleButtonLoadCSVEmployees.Text = Messages.MsgLoadImportData;
        }
    }
}
