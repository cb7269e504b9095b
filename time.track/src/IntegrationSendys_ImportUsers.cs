/*
 * Reads a fixed-width employee text file into a table of string columns, previews it in the grid,
 * and then writes each row to the database as a new or updated employee. The browse button only
 * fills the path box. The load button parses that path into the shared field result and binds the
 * preview. The import button walks result row by row: it finds or creates the department pair by
 * composed name, then adds or updates the employee with mostly fixed values. Import needs a load
 * first, since result is only set there and the import is skipped while the grid has no rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.Linq;
using System.IO;
using DevExpress.XtraEditors;
using DataTable = System.Data.DataTable;
using time.track.logic.Resources.Localization;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class IntegrationSendys_ImportUsers : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Table from the last successful load; null until then. The import reads every row of it,
        /// not the grid's view of it.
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
        /// Captions are set after InitializeComponent so that the button fields they write to are
        /// in place; the three click handlers are attached here in code.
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
        /// Runs the import and reports the outcome in a message box. An exception from any row ends
        /// the loop at that row. Rows before it stay written, the exception goes to the log, and
        /// the user sees only the incoherent-file message.
        /// </summary>
        private void SimpleButtonImpEmployees_Click(object sender, EventArgs e)
        {
            // The grid's row count stands in for "a file was loaded". With no load the grid has no
            // data source and zero rows, so the still-null result is never read.
            if (gridViewEmployees.RowCount <= 0)
                return;
            Cursor.Current = Cursors.WaitCursor;

            // The employees of the table loaded are created or updated in this database (the
            // DalbeVia importer and device connectors this screen was written for are not in this
            // product; the portal's Sendys import does the same job).
            string result = String.Empty;
            try
            {
                result = UpdateEmployees();
                // The cursor is restored on both paths before the modal box opens.
                Cursor.Current = Cursors.Default;
                XtraMessageBox.Show(result, "Sendys", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("IntegrationSendys_ImportUsers", ex);
                Cursor.Current = Cursors.Default;
                XtraMessageBox.Show(Resx.ErrorLoadingEmployeesFileIncoherent, "Sendys", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Builds a summary from two counters. A row whose write returns "-1" is counted in
        /// neither, so the two figures can add up to fewer than the file's rows.
        /// </summary>
        private string UpdateEmployees()
        {
            int employeesCreated = 0;
            int employeesUpdated = 0;
            time.track.logic.Logic logic = Parametro.appLogic.Logic;

            DataTable excelImportTable = result;

            #region Process record to create and update employees


            foreach (DataRow dr in excelImportTable.Rows)
            {
                // dr[0] is NumEmp, the first column the loader adds. Convert.ToInt32 accepts
                // leading zeros, so "000123" becomes 123. An empty or non-numeric number field
                // throws FormatException and stops the whole import in the caller's catch.
                string user = dr[0].ToString();

                int usrConverted = Convert.ToInt32(user);
                string employeeName = dr["NomeEmp"].ToString();
                string dep = dr["Dep"].ToString();
                string subDep = dr["SubDep"].ToString();

                // The day before the admission is passed ahead of the department, and the
                // admission is the shift date, as the portal's Sendys import; both are 1900-01-01
                // (the store's empty date) when the admission date does not parse.
                DateTime lastdate = new DateTime(1900, 1, 1);
                // TryParse follows the current culture, so the same text can parse differently on
                // differently configured machines. An admission on the 10th of a month gives a
                // lastdate on the 9th.
                if (DateTime.TryParse(dr["DataAdmissao"].ToString(), out DateTime shiftDate))
                    lastdate = shiftDate.AddDays(-1);
                else
                    shiftDate = lastdate;

                // Matches on the number. A match updates that employee, otherwise one is created.
                DataTable currentBaseEmployee = logic.DbMethods.GetEmployeeFromNumber(usrConverted, false, false);
                // Only the first row of the lookup is used. A new employee passes "0" as its id
                // together with isNewEmployee; an existing one passes its idEmployees value.
                bool isNewEmployee = currentBaseEmployee == null || currentBaseEmployee.Rows.Count == 0;
                string idEmployee = isNewEmployee ? "0" : currentBaseEmployee.Rows[0]["idEmployees"].ToString();

                // The department and its sub-department are found by name, or created, under the
                // root department.
                string departmentDad = logic.DbMethods.getDepartmentByNameAnFather("Departamento " + dep, time.track.logic.Oids.oidDepartment);
                if (departmentDad == "-1")
                    departmentDad = logic.DbMethods.addDepartment(time.track.logic.Oids.oidDepartment, "Departamento " + dep, "Departamento " + dep, "", "");
                // The sub-department is sought under its parent's id, so one sub-department code
                // used in two departments gives two separate entries.
                string department = logic.DbMethods.getDepartmentByNameAnFather("Departamento " + dep + "; Sub-departamento " + subDep, departmentDad);
                if (department == "-1")
                    department = logic.DbMethods.addDepartment(departmentDad, "Departamento " + dep + "; Sub-departamento " + subDep, "Departamento " + dep + "; Sub-departamento " + subDep, "", "");

                // The identity ticket is a reference (uniqueidentifier) in this database, so it is left
                // empty where the portal's import passes "1".
                if (logic.DbMethods.AddOrUpdateEmployee(usrConverted, employeeName, 0, 0, lastdate, department, "1", string.Empty, new DateTime(1900, 1, 1), time.track.logic.Oids.oidCity, "-1", time.track.logic.Oids.oidCountry, shiftDate, time.track.logic.Oids.oidNationality, string.Empty, string.Empty, string.Empty, time.track.logic.Oids.oidCity, time.track.logic.Oids.oidCountry, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "0", "deaultMen.gif", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, idEmployee, isNewEmployee, time.track.logic.Oids.oidProfile, "-1", time.track.logic.Oids.oidAcademicDegree, "Full-Time", employeeName.Length > 8 ? employeeName.Remove(8) : employeeName, 1, "0", string.Empty, string.Empty, Convert.ToInt32(logic.Parameters.ParametersDto.UseHourPackage), 0, "0", string.Empty, 0, 0, 0, string.Empty, 0, "1", 0, "", "", "", time.track.logic.Oids.oidCity, logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 1, 1), "", "", logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", time.track.logic.Oids.oidCostCenter, "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true) != "-1")
                {
                    // The short name in the call above is the name cut to eight characters:
                    // "Abcdefghijk" becomes "Abcdefgh", and shorter names pass unchanged. Only a
                    // result other than "-1" is counted here.
                    if (isNewEmployee) employeesCreated++;
                    else employeesUpdated++;
                }
            }

            #endregion

            // The count of the employees written, new ones and updated ones apart.
            return $"{Resx.Employees}: {employeesCreated} ({Resx.New}) + {employeesUpdated}";
        }
        /// <summary>
        /// A new dialog is made on each click, so its FileName starts empty. The ShowDialog result
        /// is not read; a cancel leaves FileName empty, and the path box keeps its text.
        /// </summary>
        private void SimpleButtonGetFileEmployees_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Sendys (*.txt;*.csv)|*.txt;*.csv|*.*|*.*";
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName != string.Empty)
                textEditExcelFile.Text = openFileDialog1.FileName;
        }
        /// <summary>
        /// If reading or parsing throws, result is not reassigned, so the previous table and
        /// preview stay as they were.
        /// </summary>
        private void SimpleButtonLoadCSVEmployees_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            result = LoadEmployeeImportData(textEditExcelFile.Text);

            DataTable employees = GetEmployeesValidateData();
            gridControlEmployees.DataSource = employees;

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Builds what the grid shows. The loader always creates eleven columns, so the column test
        /// is false and the preview is result itself. With more than fourteen columns, only the
        /// first fifteen rows would be copied.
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

        /// <summary>
        /// The employees of a Sendys file, a line each cut into fixed-width fields as the portal's
        /// Sendys import reads them: company code 0-3, year 4-7, number 8-16, name 17-76,
        /// department 77-84, sub-department 85-92, admission 93-102, leave 103-112, situation
        /// 113-114, last update 115-133 and its login from 134. The number comes first.
        /// </summary>
        private static DataTable LoadEmployeeImportData(string path)
        {
            // Every column holds text; numbers and dates are parsed later, by the import.
            DataTable table = new DataTable();
            foreach (string column in new[] { "NumEmp", "NomeEmp", "DataAdmissao", "CodSituacaoEmp", "CodFirma", "AnoFirma", "Dep", "SubDep", "DataDemissao", "UltimaAlteracao", "LoginUltimaAlteracao" })
                table.Columns.Add(column, typeof(string));
            // Each field is cut by Substring(start, length) and trimmed, and the last field takes
            // everything after index 134. A line shorter than 134 characters makes Substring throw
            // ArgumentOutOfRangeException, and the load ends with no table.
            foreach (string line in time.track.logic.Utils.readCSVText(path))
            {
                // Example: characters 0-3 "0007" give CodFirma "0007", and characters 8-16 "
                // 0000042" give NumEmp "0000042" after Trim.
                table.Rows.Add(line.Substring(8, 9).Trim(), line.Substring(17, 60).Trim(), line.Substring(93, 10).Trim(), line.Substring(113, 2).Trim(), line.Substring(0, 4).Trim(), line.Substring(4, 4).Trim(),
                    line.Substring(77, 8).Trim(), line.Substring(85, 8).Trim(), line.Substring(103, 10).Trim(), line.Substring(115, 19).Trim(), line.Substring(134, line.Length - 134).Trim());
            }
            return table;
        }

        /// <summary>
        /// Lists this screen in the import/export screen.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
        }

        /// <summary>
        /// The browse button gets a fixed "..." caption; the other two take localized resource
        /// strings each time this method runs.
        /// </summary>
        public void InitializeLanguageResource()
        {
            this.simpleButtonGetFileEmployees.Text = "...";
            this.simpleButtonImpEmployees.Text = Resx.ImportEmployees;
            this.simpleButtonLoadCSVEmployees.Text = Resx.Load;
        }
    }
}
