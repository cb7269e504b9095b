/*
 * Lists the ERP's employees, read through the connector held by an Integration_NorreRel screen,
 * and imports the ones the program lacks into the program's own database. SetPatternFormReference
 * stores that screen and calls Refresh. Refresh checks the connection and both stored procedures,
 * enables Import only when all pass, then loads the ERP employees into result and records in
 * _duplicatedFunc the payroll numbers the program already holds; the grid paints those rows red.
 * Import maps each ERP department to a program department by name, creating the missing ones, adds
 * each eligible employee, reloads the program's cached employee list and refreshes again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using time.track.logic;
using DataLayer;
using System.Data;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Panel listing employees read from the external ERP in a grid, with import, refresh and close
    /// buttons. It is hidden from the toolbox because its only constructor needs a FormMain.
    /// </summary>
    [ToolboxItem(false)]
    public class NorreRelEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by SetPatternFormReference. While it is still null, VerifyConnection disables
        /// Import.
        /// </summary>
        Integration_NorreRel patternForm;
        /// <summary>
        /// The ERP employee table last loaded by Refresh and bound to the grid. It is reset to null
        /// at the start of each Refresh, so Import finds no data after a failed check.
        /// </summary>
        DataTable result;
        /// <summary>
        /// Trimmed payroll numbers of the ERP rows the program already holds. Only the cell painter
        /// reads it, and it paints nothing special while this is null.
        /// </summary>
        ArrayList _duplicatedFunc;
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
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

        public NorreRelEmployees(FormMain main)
        {
            // Controls must exist before Localize walks them.
            InitializeComponent();
            // InitializeLanguageResource runs after Localize, so the Resx texts it sets are the
            // ones left on the controls it names.
            main.Localize(this);
            InitializeLanguageResource();
            // Assigned last, so Localize and InitializeLanguageResource run while this.main is
            // still null. They must use the parameter, not the field.
            this.main = main;
        }

        public void InitializeLanguageResource()
        {
            // The Id column gets no caption here and keeps the field name set in
            // InitializeComponent. It is hidden in any case.
            simpleButtonImport.Text = Resx.Import;
            simpleButtonRefresh.Text = Resx.Refresh;
            simpleButtonClose.Text = Resx.Close;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
            gridColumnAddress.Caption = Resx.Address;
            gridColumnPostalCode.Caption = Resx.PostalCode;
            gridColumnPhone.Caption = Resx.Phone;
            gridColumnMobilePhone.Caption = Resx.MobilePhone;
            gridColumnEmail.Caption = Resx.Email;
            gridColumnSexo.Caption = Resx.Gender;
        }

        /// <summary>
        /// The NorreRel screen whose connection (KamaeData) this operation reads the ERP through;
        /// the ERP's employees are listed at once.
        /// </summary>
        public void SetPatternFormReference(Integration_NorreRel control)
        {
            patternForm = control;
            Refresh();
        }

        /// <summary>
        /// Overrides Control.Refresh without calling the base, so any Refresh call on this panel
        /// runs this instead of a plain repaint.
        /// </summary>
        public override void Refresh()
        {
            // Clearing result and the grid first means a failed check leaves the panel empty
            // rather than showing stale rows.
            result = null;
            gridControl1.DataSource = null;
            VerifyConnection();
            // VerifyConnection has just set Enabled from its checks, so this returns when
            // patternForm is missing, the connection fails or either procedure is absent.
            if (!simpleButtonImport.Enabled)
                return;
            result = patternForm.KamaeData.GetAllEmployees();
            // The ERP's employees whose payroll number the program holds already.
            _duplicatedFunc = new ArrayList();
            // ProgramEmployees is evaluated again for each ERP row, re-reading the program's
            // employee list every time. Numbers are trimmed on both sides so that padding does not
            // hide a match.
            foreach (DataRow row in result.Rows)
                if (ProgramEmployees().ContainsKey(row["Number"].ToString().Trim()))
                    _duplicatedFunc.Add(row["Number"].ToString().Trim());
            // Binding only after _duplicatedFunc is filled lets the very first paint already
            // colour the existing employees.
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Import is possible only with the ERP's database connected and its procedures there.
        /// </summary>
        private void VerifyConnection()
        {
            // The checks short-circuit: a missing screen or connector gives false without touching
            // the database.
            bool connected = patternForm != null && patternForm.KamaeData != null && patternForm.KamaeData.VerifyConnection();
            // The procedure checks run only after the connection has opened.
            if (connected && !(patternForm.KamaeData.SPGetAllEmployeesExists() && patternForm.KamaeData.SPGetAllDepartmentsExists()))
                connected = false;
            simpleButtonImport.Enabled = connected;
            if (!connected)
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("CheckTheDatabaseConnection"));
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Disposing the panel also removes it from its parent control.
            Dispose();
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Adds the ERP's employees the program lacks (by payroll number; those it holds are
        /// left), each in the program's department of its ERP department's name (added when
        /// missing), with its number, name, address, phones, e-mail and gender.
        /// </summary>
        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            // result is null when the last Refresh failed its checks, so pressing Import after
            // such a failure stops here.
            if (result == null || result.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(Resx.TheTableHasNoData);
                return;
            }
            Logic logic = Parametro.appLogic.Logic;
            // ERP department -> its position in departments, the program's department id.
            Hashtable departmentIndex = new Hashtable();
            // The positions stored in departmentIndex are 1-based (departments.Count after the
            // Add), which leaves 0 to mean unknown. For example, the third ERP department maps to
            // 3, and its id is read back from departments[2].
            ArrayList departments = new ArrayList();
            foreach (DataRow department in patternForm.KamaeData.GetAllDepartments().Rows)
            {
                // Apostrophes are removed before lookup and creation, so the name is matched and
                // stored without them.
                string name = department["Name"].ToString().Replace("'", "");
                DataTable found = logic.DbMethods.GetDepartmentDataTableByName(name);
                // A program department with that name is reused if one exists. Otherwise
                // addDepartment creates one, receiving the ERP DeptID among its arguments, and the
                // id it returns is kept.
                string idDepartment = found != null && found.Rows.Count > 0 ? found.Rows[0]["idDepartment"].ToString() : logic.DbMethods.addDepartment("", name, name, department["DeptID"].ToString(), "");
                departments.Add(idDepartment);
                // If two ERP departments share a DeptID, the later one overwrites the index entry,
                // while both ids stay in the list.
                departmentIndex[Convert.ToInt32(department["DeptID"])] = departments.Count;
            }
            // Read once and then updated as employees are added, so when two ERP rows share a
            // number only the first is imported.
            Hashtable employees = ProgramEmployees();
            int count = 0;
            foreach (DataRow row in result.Rows)
            {
                string number = row["Number"].ToString().Trim();
                // A row is skipped unless its number and name are both non-empty and the program
                // does not hold the number yet.
                ArrayList checks = new ArrayList { number != string.Empty, row["Name"].ToString().Trim() != string.Empty, !employees.ContainsKey(number) };
                // A null DeptID becomes 0, and such a row imports only if some ERP department has
                // id 0.
                int[] erpDepartment = { row["DeptID"] == DBNull.Value ? 0 : Convert.ToInt32(row["DeptID"]) };
                if (!IsImported(checks, erpDepartment, departmentIndex))
                    continue;
                string idDepartment = departments[DepartmentPosition(erpDepartment, departmentIndex) - 1].ToString();
                string name = row["Name"].ToString().Replace("'", "");
                // The first argument is one past getEmployeeLastNumber, read again for each row.
                // The trimmed ERP number is also passed, a null Sex is taken as 0, and the
                // remaining fields get fixed defaults.
                string added = logic.DbMethods.AddOrUpdateEmployee(logic.DbMethods.getEmployeeLastNumber() + 1, name, Convert.ToInt32(row["Sex"] == DBNull.Value ? 0 : row["Sex"]), 0, new DateTime(2000, 1, 1), idDepartment, "", "", DateTime.Now, Oids.oidCity, "0", Oids.oidCountry,
                      DateTime.Now.Date, Oids.oidNationality, row["Address"].ToString(), row["PostalCode"].ToString(), string.Empty, Oids.oidCity, Oids.oidCountry,
                      row["Phone"].ToString(), row["MobilePhone"].ToString(), row["Email"].ToString(), string.Empty, "", "", "", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, "0", true, Oids.oidProfile, "", Oids.oidAcademicDegree, "Full-Time", name, 1, string.Empty, number, string.Empty,
                      Convert.ToInt32(logic.Parameters.ParametersDto.UseHourPackage), 0, "", "", 0, 0, 0, string.Empty, 0, "1", 0, "", "", "", Oids.oidCity, logic.Parameters.ParametersDto.IgnoreHolidays,
                      new DateTime(1900, 1, 1), "", "", logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false,
                      false, "", true, true, "", Oids.oidCostCenter, "", "", "", "", "",
                      new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "",
                      "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, false, "", true, true);
                // A return of "-1" marks a failed add: the row is not counted and its number stays
                // out of employees.
                if (added != "-1")
                {
                    employees[number] = added;
                    count++;
                }
            }
            // Replaces the cached employee list in logic.Parameters.AllAuxTab with a fresh read,
            // so the cache now includes the new rows.
            logic.Parameters.AllAuxTab.Employees = logic.DbMethods.getAllEmployeesDetails(logic.Parameters.UserAutentication.IdUser, false, false);
            // The message reports only the employees actually added.
            FormPrincipalBase2.ShowMessage(Resx.Employees + ": " + count);
            // Refresh reloads the ERP list and rebuilds _duplicatedFunc, so the newly imported
            // rows now show in red.
            Refresh();
        }

        /// <summary>
        /// The program's employees by payroll number.
        /// </summary>
        private static Hashtable ProgramEmployees()
        {
            // Rows with a blank rhEmployeeNumber are left out, and for a repeated number the first
            // row's idEmployees is kept. A null table gives an empty map.
            Hashtable employees = new Hashtable();
            DataTable all = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails(Parametro.appLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
            if (all != null)
                foreach (DataRow row in all.Rows)
                    if (row["rhEmployeeNumber"].ToString().Trim() != string.Empty && !employees.ContainsKey(row["rhEmployeeNumber"].ToString().Trim()))
                        employees.Add(row["rhEmployeeNumber"].ToString().Trim(), row["idEmployees"].ToString());
            return employees;
        }

        /// <summary>
        /// Whether an ERP employee is imported: every check holds and its department is known.
        /// </summary>
        private bool IsImported(ArrayList checks, int[] erpDepartments, Hashtable departmentIndex)
        {
            // Any false check rejects the row before the department lookup runs.
            foreach (bool check in checks)
                if (!check)
                    return false;
            return DepartmentPosition(erpDepartments, departmentIndex) != 0;
        }

        /// <summary>
        /// The program's department (its position, from 1) of the first of the ERP departments
        /// given that is known; 0 when none is.
        /// </summary>
        private int DepartmentPosition(int[] erpDepartments, Hashtable departmentIndex)
        {
            // Returns the stored 1-based position of the first known department. With { 7 } and 7
            // stored at 3 the result is 3; with { 0 } and no 0 key it is 0.
            foreach (int department in erpDepartments)
                if (departmentIndex.ContainsKey(department))
                    return (int)departmentIndex[department];
            return 0;
        }

        /// <summary>
        /// The employees the program holds already are shown in red.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Before the first successful Refresh no numbers are known, so no cell is recoloured.
            if (_duplicatedFunc == null)
                return;
            // Reads the Number field of the row being painted, so every cell of a duplicated row
            // turns red, not just the Number cell.
            object number = gridView1.GetRowCellValue(e.RowHandle, "Number");
            if (number != null && _duplicatedFunc.Contains(number.ToString().Trim()))
                e.Appearance.ForeColor = System.Drawing.Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns imageCollection1, so disposing it here frees that collection
            // together with the panel.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPostalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSexo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            foreach (var column in new[] { Tuple.Create(gridColumnId, "FuncID"), Tuple.Create(gridColumnNumber, "Number"), Tuple.Create(gridColumnName, "Name"), Tuple.Create(gridColumnAddress, "Address"),
                Tuple.Create(gridColumnPostalCode, "PostalCode"), Tuple.Create(gridColumnPhone, "Phone"), Tuple.Create(gridColumnMobilePhone, "MobilePhone"), Tuple.Create(gridColumnEmail, "Email"), Tuple.Create(gridColumnSexo, "Sex") })
            {
                column.Item1.FieldName = column.Item2;
                column.Item1.Caption = column.Item2;
                column.Item1.Name = "gridColumn" + column.Item2;
                column.Item1.Visible = column.Item1 != gridColumnId;
                this.gridView1.Columns.Add(column.Item1);
            }
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonImport);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem5.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem2.Control = this.simpleButtonImport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonImport.Click += this.simpleButtonImport_Click;
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonClose.Click += this.simpleButtonClose_Click;
            this.gridView1.CustomDrawCell += this.gridView1_CustomDrawCell;
            this.Controls.Add(this.layoutControl1);
            this.Name = "NorreRelEmployees";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }
    }

}
