/*
 * Lets the user pick employees from a department tree, read their absences for a date range from
 * the database, show them in a grid and write them to a semicolon-separated text file in a chosen
 * folder. The constructor builds the _finalresult table and fills the tree through
 * LoadPopupContainerData, which reads the departments table and runs one employee query per
 * department. Tree clicks and the Space key go through OnBeforeCheckNode, a toggle and
 * OnAfterCheckNode, which rebuild _selectedDepartments and _selectedEmployees and refresh the
 * popup text through CountNodes. simpleButton1_Click turns the date range and _selectedEmployees
 * into a parameterised query. loadAbsences then turns each returned row into a row of
 * _finalresult, and OpenXMLforAbsence writes _finalresult to the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraFilterEditor;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.framework;
using time.track.logic;
using time.track.utils;
using DevExpress.XtraCharts;
using DevExpress.XtraLayout.Helpers;
using System.Collections.Concurrent;

namespace time.track
{
    /// <summary>
    /// This control exports the absences to a file for SAP.
    /// </summary>
    [ToolboxItem(false)]
    public partial class SAPBrisalorExport : XtraUserControl
    {
        /// <summary>
        /// Result rows shown in the grid and written to the file. Its columns are fixed in the
        /// constructor, and loadAbsences replaces its rows on every search, so the grid and the
        /// file both read from this one instance.
        /// </summary>
        private readonly DataTable _finalresult;
        private readonly FormMain main;
        /// <summary>
        /// Department ids from the tree, seeded on each load and rebuilt by OnAfterCheckNode.
        /// popupContainerEdit2_Closed treats a count of one or less, with no employees, as nothing
        /// chosen.
        /// </summary>
        private ArrayList _selectedDepartments;
        /// <summary>
        /// Employee ids, taken as strings from the tree's Id column, that the search query is
        /// limited to. When the list is empty, no employee clause is added to the query, so every
        /// employee's absences in the range are read.
        /// </summary>
        private ArrayList _selectedEmployees;
        private bool _isAction = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFactor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCodeDepartment;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Class initialization.
        /// </summary>
        /// <param name="main"></param>
        public SAPBrisalorExport(FormMain main)
        {
            // main is stored first because InitializeLanguageResource calls main.Localize and
            // LoadPopupContainerData reads main's messages through CountNodes.
            this.main = main;
            InitializeComponent();

            InitializeLanguageResource();

            // These column names must match the ones loadAbsences fills and the ones
            // OpenXMLforAbsence lists as headers. date holds a DateTime, quantity a decimal, and
            // every other column holds text.
            _finalresult = new DataTable();

            _finalresult.Columns.Add(new DataColumn("number_employee", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("employee_complete_name", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("date", typeof(DateTime)));
            _finalresult.Columns.Add(new DataColumn("absence_reason", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("supplementary", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("quantity", typeof(decimal)));
            _finalresult.Columns.Add(new DataColumn("factor", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("absence_reason_code", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("absence_reason_code_department", typeof(string)));
            _finalresult.Columns.Add(new DataColumn("company", typeof(string)));

            // Both editors start at today, so a search run without changes covers a single day.
            dateEditStart.DateTime = DateTime.Today;
            dateEditStop.DateTime = DateTime.Today;

            // The tree is filled during construction, so the seeded department is already checked
            // when the popup first opens.
            LoadPopupContainerData();

            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Internationalized app support.
        /// </summary>
        public void InitializeLanguageResource()
        {
            main.Localize(this);
        }

        /// <summary>
        /// Populates the department list.
        /// </summary>
        private void LoadPopupContainerData()
        {
            popupContainerControl1.ClearBindings();

            // Clearing the nodes makes every call rebuild the tree from scratch, so earlier checks
            // are lost. popupContainerEdit2_QueryPopUp calls this each time the popup opens.
            treeList1.ClearNodes();

            // BeginUnboundLoad and EndUnboundLoad bracket the appends so the tree is refreshed
            // once at the end instead of once per node.
            treeList1.BeginUnboundLoad();

            // Each node carries four values in column order: Id, Type, Name and Number. The root
            // has Id "-1" and an empty Type, so none of the Department or Employee tests below
            // match it.
            var parentForRootNodes = treeList1.AppendNode(
                new object[] {"-1", "", Parametro.appParameters.BrandAppName + ": " + Environment.MachineName, ""}, null);
            parentForRootNodes.StateImageIndex = 0;
            // Departments come from the entity model, sorted by name, and each one becomes a
            // direct child of the root.
            var sqlDepartment = from department in Program.entity.departments
                orderby department.name
                select new {department.id, department.name, department.number};

            foreach (var row in sqlDepartment)
            {
                var parentForSubRootNodes = treeList1.AppendNode(new object[] {row.id, "Department", row.name, row.number}, parentForRootNodes);
                // Each null name part becomes empty and the parts are joined with single spaces. A
                // first name "A", no middle name and a last name "B" give "A  B" with two spaces,
                // and rows are ordered by that text.
                var sql = "select employees.id, coalesce(employees.name,'') + ' ' + coalesce(employees.middle_name,'') + ' ' + coalesce(employees.last_name,'') as employee, employees.number from employees where id_department=@id order by employee";

                SqlCommand cmd = new SqlCommand(sql);

                cmd.Parameters.AddWithValue("@id", row.id);

                // One query runs per department, so the number of database round trips grows with
                // the number of departments.
                DataTable resultEmployee = FrameworkUtils.GetData(cmd);
                foreach (DataRow r in resultEmployee.Rows)
                    treeList1.AppendNode(new object[] {(int) r["id"], "Employee", r["employee"], (string) r["number"]}, parentForSubRootNodes);
            }

            treeList1.EndUnboundLoad();
            treeList1.ExpandToLevel(1);

            // Both selection lists are recreated on every load, so a selection made before a
            // reload does not survive it.
            _selectedDepartments = new ArrayList();
            _selectedDepartments.Add(1);

            _selectedEmployees = new ArrayList();

            // The text is cleared here and set again by CountNodes at the end of the load.
            popupContainerEdit2.Text = "";

            treeList1.Update();

            if (_selectedDepartments != null)
                foreach (var iid in _selectedDepartments)
                {
                    // Each seeded id goes to FrameworkUtils.FindNodeByFieldValue together with the
                    // Type value Department. A node it returns is checked directly, without
                    // OnAfterCheckNode, so _selectedEmployees stays empty after a load.
                    var node = FrameworkUtils.FindNodeByFieldValue(treeList1, "Type", "Department", int.Parse(iid.ToString()));

                    if (node != null) node.Checked = true;
                }

            if (_selectedEmployees != null)
                foreach (var iid in _selectedEmployees)
                {
                    var node = FrameworkUtils.FindNodeByFieldValue(treeList1, "Type", "Employee", int.Parse(iid.ToString()));

                    if (node != null) node.Checked = true;
                }

            // CountNodes sets the popup text from the checked first-level nodes once all checks
            // are in place.
            CountNodes();
        }

        /// <summary>
        /// Controls the processing of checking nodes.
        /// </summary>
        /// <param name="node"></param>
        private void OnBeforeCheckNode(TreeListNode node)
        {
            // Before a department is toggled, every node in the tree is checked through CheckAll.
            // The caller inverts the clicked node only after this returns.
            if (node.GetValue("Type").ToString() == "Department") treeList1.CheckAll();
        }

        /// <summary>
        /// Controls the processing of checking nodes.
        /// </summary>
        /// <param name="node"></param>
        private void OnAfterCheckNode(TreeListNode node)
        {
            // Both lists are emptied before they are refilled, so they reflect only the node just
            // toggled. Checking employee A and then employee B leaves only B's id in
            // _selectedEmployees.
            _selectedDepartments.Clear();
            // A checked department that has children records its id. AddNodesToSelectedDepartments
            // repeats the checked-state test itself.
            if (node.Checked && node.Nodes.Count > 0 && node.GetValue("Type").ToString() == "Department")
                AddNodesToSelectedDepartments(node, true);

            _selectedEmployees.Clear();
            // An employee leaf is handled on its own. Any node with children, whether a department
            // or the root, passes the toggle down to those children whose checked state matches
            // it.
            if (node.Checked && node.Nodes.Count == 0 && node.GetValue("Type").ToString() == "Employee") AddNodesToSelectedEmployees(node, true);
            else if (node.Checked && node.Nodes.Count > 0) AddNodesToSelectedEmployees(node, true);

            if (!node.Checked && node.Nodes.Count > 0 && node.GetValue("Type").ToString() == "Department")
                AddNodesToSelectedDepartments(node, false);

            if (!node.Checked && node.Nodes.Count == 0 && node.GetValue("Type").ToString() == "Employee") AddNodesToSelectedEmployees(node, false);
            else if (!node.Checked && node.Nodes.Count > 0) AddNodesToSelectedEmployees(node, false);

            // The popup text is recomputed after every toggle, so it follows the tree and not the
            // two lists.
            CountNodes();
        }

        /// <summary>
        /// Adds or removes the department id as a string, and the Contains check keeps at most one
        /// copy. The guard needs the node's state to equal isChecked, at least one child and the
        /// Department type. Employee leaves reached by the loop below fail it, so in the root,
        /// department and employee tree only the department itself changes.
        /// </summary>
        private void AddNodesToSelectedDepartments(TreeListNode node, bool isChecked)
        {
            if (node.Checked == isChecked && node.Nodes.Count > 0 && node.GetValue("Type").ToString() == "Department")
            {
                if (isChecked)
                {
                    if (!_selectedDepartments.Contains(node.GetValue("Id").ToString()))
                        _selectedDepartments.Add(node.GetValue("Id").ToString());
                }
                else if (_selectedDepartments.Contains(node.GetValue("Id").ToString()))
                    _selectedDepartments.Remove(node.GetValue("Id").ToString());

                for (var i = 0; i < node.Nodes.Count; i++)
                    if (node.Nodes[i].Checked == isChecked)
                    {
                        var child_node = node.Nodes[i];
                        AddNodesToSelectedDepartments(child_node, isChecked);
                    }
            }
        }

        /// <summary>
        /// Walks down from node and records or drops the id of each employee leaf whose checked
        /// state equals isChecked. A branch is entered only if its own state matches, and each
        /// child only if its state matches too. For a checked department with three employees of
        /// which two are checked, only those two ids are added.
        /// </summary>
        private void AddNodesToSelectedEmployees(TreeListNode node, bool isChecked)
        {
            if (node.Checked == isChecked && node.Nodes.Count == 0 && node.GetValue("Type").ToString() == "Employee")
            {
                if (isChecked)
                {
                    // Contains keeps the list free of duplicates when the same employee is reached
                    // more than once.
                    if (!_selectedEmployees.Contains(node.GetValue("Id").ToString()))
                        _selectedEmployees.Add(node.GetValue("Id").ToString());
                }
                else if (_selectedEmployees.Contains(node.GetValue("Id").ToString()))
                    _selectedEmployees.Remove(node.GetValue("Id").ToString());
            }
            else if (node.Checked == isChecked && node.Nodes.Count > 0)
            {
                for (var i = 0; i < node.Nodes.Count; i++)
                    if (node.Nodes[i].Checked == isChecked)
                    {
                        var child_node = node.Nodes[i];
                        AddNodesToSelectedEmployees(child_node, isChecked);
                    }
            }
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // The state image serves as the check box: image index 3 for a checked node and 2
            // otherwise, drawn from the tree's state image list.
            var node = e.Node;
            if (node.Checked)
                e.NodeImageIndex = 3;
            else
                e.NodeImageIndex = 2;
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a click on a node's state image toggles it. Clicks anywhere else on the tree
            // change no check state here.
            var Info = treeList1.CalcHitInfo(e.Location);

            if (Info.HitInfoType == HitInfoType.StateImage)
            {
                var clickedNode = Info.Node;
                // The order Before, toggle, After matters: OnBeforeCheckNode acts on the state
                // before the click, and OnAfterCheckNode reads the new one.
                OnBeforeCheckNode(clickedNode);
                clickedNode.Checked = !clickedNode.Checked;
                OnAfterCheckNode(clickedNode);
            }
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_KeyUp(object sender, KeyEventArgs e)
        {
            var node = treeList1.FocusedNode;

            // Space toggles the focused node through the same three steps as a mouse click on its
            // state image.
            if (e.KeyCode == Keys.Space)
            {
                OnBeforeCheckNode(node);
                node.Checked = !node.Checked;
                OnAfterCheckNode(node);
            }
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupContainerEdit2_QueryPopUp(object sender, EventArgs e)
        {
            // The tree is rebuilt every time the popup opens, which resets both lists to the
            // seeded department.
            LoadPopupContainerData();
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupContainerEdit2_Closed(object sender, ClosedEventArgs e)
        {
            // The root's name is shown first. It is replaced by the no-selection message when at
            // most one department id and no employee id are held; otherwise the root's name stays
            // as the text.
            popupContainerEdit2.Text = treeList1.Nodes.FirstNode.GetValue("Name").ToString();
            if (_selectedDepartments.Count <= 1 && _selectedEmployees.Count <= 0) popupContainerEdit2.Text = main.GetLanguageMessage("NoSelectedEmployee");
        }

        /// <summary>
        /// Communicates to the internal layer the start the search absences (formatted appropriately).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(dateEditStart.Text) | string.IsNullOrWhiteSpace(dateEditStop.Text) | string.IsNullOrEmpty(popupContainerEdit2.Text) |
                !string.IsNullOrEmpty(popupContainerEdit2.Text) && popupContainerEdit2.Text == main.GetLanguageMessage("NoSelectedEmployee"))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired1") + Environment.NewLine + Environment.NewLine + main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired2"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A folder is required because OpenXMLforAbsence writes its file into it.
            if (string.IsNullOrWhiteSpace(textEditFilePath.Text))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("FileInformationRequired"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both dates are cut to the day, so any time part in the editors plays no role in the
            // search.
            var filePath = textEditFilePath.Text;
            var startDate = dateEditStart.DateTime.Date;
            var stopDate = dateEditStop.DateTime.Date;
            var departmentNumber = "";

            // The schedules button and the grid are hidden while the search runs. Only the grid is
            // shown again at the end.
            simpleButtonGetFileMonthSchedules.Visible = false;

            gridControl1.Visible = false;
            
            // The absence reason name comes from a subquery, and the department number falls back
            // to a single space. Only schedule rows in the range that have both an absence reason
            // and an employee are returned, ordered by employee number.
            var sql =
                "select (coalesce(employees.name,'') + ' ' + coalesce(employees.middle_name,'') + ' ' + coalesce(employees.last_name,'')) as employee_complete_name, employees.number as number_employee, schedules.date as days, (select absence_reason_codes.name from absence_reason_codes where absence_reason_codes.id = schedules.id_absence_reason_code) as absence_reason, coalesce(departments.number,' ')as codeDepartment " +
                "from schedules " +
                "inner join employees on employees.id = schedules.id_employee " +
                "left join departments on employees.id_department = departments.id " +
                "left join absence_reason_codes on schedules.id_absence_reason_code = absence_reason_codes.id " +
                "where schedules.date >= @startDate and schedules.date <= @stopDate and schedules.id_absence_reason_code is not null and schedules.id_employee is not null ";

            if (!string.IsNullOrWhiteSpace(departmentNumber)) sql += " and departments.number = @departmentNumber ";

            // One parameter name is built per selected employee from its index, so three
            // selections give "in (@employee0,@employee1,@employee2)". The ids themselves are
            // bound as parameter values below, not written into the query text.
            if (_selectedEmployees.Count > 0) sql += " and employees.id in (" + string.Join(",", _selectedEmployees.ToArray().Select((id, index) => "@employee" + index)) + ")";

            sql += " order by employees.number";

            var cmd = new SqlCommand(sql);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            // The stop bound is the stop day plus one day minus one second, that is the last
            // second of the stop day, so schedules with any time on that day still match.
            cmd.Parameters.AddWithValue("@stopDate", stopDate.Date.AddDays(1).AddSeconds(-1));
            cmd.Parameters.AddWithValue("@departmentNumber", departmentNumber);
            // This loop uses the same index order as the names built above, so each @employeeN
            // receives the Nth id of _selectedEmployees.
            for (var index = 0; index < _selectedEmployees.Count; index++) cmd.Parameters.AddWithValue("@employee" + index, _selectedEmployees[index]);

            var data = FrameworkUtils.GetData(cmd);
            // loadAbsences replaces the contents of _finalresult with one row per returned
            // schedule, filled in from the reason-code and settings tables.
            loadAbsences(filePath, startDate, stopDate, data, 3);

            // OpenXMLforAbsence writes from _finalresult as loadAbsences has just refilled it, so
            // the file holds this search's rows.
            _isAction = true;
            OpenXMLforAbsence(filePath);
            _isAction = false;
            // The grid is shown again only after the file has been written.
            gridControl1.Visible = true;

            SplashScreenManager.CloseForm(false);
        }

        /// <summary>
        /// Searches for absence occurrences in the reference period and fills the result table.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startDate"></param>
        /// <param name="stopDate"></param>
        /// <param name="data"></param>
        /// <param name="intExample"></param>
        private void loadAbsences(string filePath, DateTime startDate, DateTime stopDate, DataTable data, int intExample)
        {
            // _finalresult is emptied even when no rows came back, so nothing from an earlier
            // search remains in the grid or in the next file.
            _finalresult.Clear();

            if (data.Rows.Count > 0)
            {
                // The wait cursor is set only when there are rows to process, and it is restored
                // after the loop.
                Cursor.Current = Cursors.WaitCursor;

                foreach (DataRow dataRow in data.Rows)
                {
                    Debug.WriteLine("Processing Row:  " + dataRow);

                    // Create & Fill in the Row
                    var newRow = _finalresult.NewRow();

                    newRow["number_employee"] = (string)dataRow["number_employee"];
                    newRow["employee_complete_name"] = (string)dataRow["employee_complete_name"];
                    // Only the day is kept. It is passed as yyyy-MM-dd text and stored in the
                    // DateTime column.
                    newRow["date"] = ((DateTime)dataRow["days"]).Date.ToString("yyyy-MM-dd");
                    newRow["absence_reason"] = (string)dataRow["absence_reason"];

                    // These defaults apply when no absence_reason_codes row has this name:
                    // supplementary "1", quantity 1 and an empty factor.
                    var supplementary = "1";
                    var quantity = "1";
                    // codeDepartment is a single space when the employee has no department,
                    // because of the coalesce in the search query.
                    var codeDepartment = dataRow["codeDepartment"];
                    
                    var factor = "";

                    // A null supplementary becomes "0" and a null quantity becomes 0. Quantity is
                    // converted to DECIMAL(10,2), so 7.555 arrives as 7.56. A null factor becomes
                    // empty below.
                    var sql =
                        "select coalesce(absence_reason_codes.supplementary,'0') as supplement, coalesce(CONVERT ( DECIMAL(10,2), absence_reason_codes.quantity),0) as quantity, absence_reason_codes.factor as factor from absence_reason_codes where absence_reason_codes.name = @absenceReason";

                    var cmd = new SqlCommand(sql);
                    cmd.Parameters.AddWithValue("@absenceReason", (string)dataRow["absence_reason"]);

                    var reasonCodes = FrameworkUtils.GetData(cmd);

                    // When several codes share the name, only the first returned row is used.
                    if (reasonCodes.Rows.Count > 0)
                    {
                        supplementary = (string)reasonCodes.Rows[0]["supplement"];
                        // The decimal goes to text and back in the current culture, so 7.50
                        // becomes "7.50" and then 7.50 again before it is stored.
                        quantity = ((decimal)reasonCodes.Rows[0]["quantity"]).ToString();
                        factor = reasonCodes.Rows[0]["factor"].ToString();
                    }

                    newRow["supplementary"] = supplementary;

                    newRow["quantity"] = decimal.Parse(quantity);

                    newRow["factor"] = factor;

                    // A second lookup by the same name reads the reason's code.
                    sql = "select absence_reason_codes.code from absence_reason_codes where absence_reason_codes.name = @absenceReason";

                    cmd = new SqlCommand(sql);
                    cmd.Parameters.AddWithValue("@absenceReason", (string)dataRow["absence_reason"]);

                    var resultReason = FrameworkUtils.GetData(cmd);

                    var absenceReason = "";
                    // With several matching rows, the code of the last one is kept. With none, the
                    // code stays empty.
                    foreach (DataRow rowReason in resultReason.Rows) absenceReason = (string)rowReason["code"];

                    newRow["absence_reason_code"] = absenceReason;
                    // The department number is copied as read, and it is a single space when the
                    // employee has no department.
                    newRow["absence_reason_code_department"] = codeDepartment;
                    newRow["company"] = "";

                    // The company name is read again for every row. With no settings row, the
                    // empty string set above remains.
                    sql = "select company from system_settings";

                    cmd = new SqlCommand(sql);

                    var result = FrameworkUtils.GetData(cmd);

                    if (result.Rows.Count > 0) newRow["company"] = result.Rows[0]["company"];

                    //Add Row to Table
                    _finalresult.Rows.Add(newRow);
                }

                // The grid is bound only when rows exist. If an earlier search bound it, it still
                // points at this same table, so an empty result shows as an empty grid.
                gridControl1.DataSource = _finalresult;

                Cursor.Current = Cursors.Default;
            }
        }

        private void OpenXMLforAbsence(string filePath)
        {
            // The file name is fixed and joined to the folder with a backslash, so each export to
            // the same folder replaces the previous file.
            filePath = filePath + @"\SAP_TORRITOR_PISS_ELEMENTS_ABSENCE.txt";

            // Seven of the ten result columns are written. absence_reason,
            // absence_reason_code_department and company appear only in the grid.
            var headers = new ArrayList();

            // Each entry is the column of _finalresult that holds the file's heading in its comment.
            headers.Add("number_employee"); // Numero Trabalhador
            headers.Add("employee_complete_name"); // Nome Trabalhador
            headers.Add("date"); // 数据Data
            headers.Add("supplementary"); // Dia Todo
            headers.Add("factor"); // Codigo €
            headers.Add("quantity"); // Horas
            headers.Add("absence_reason_code"); // Codigo Absentismo

            // wb collects every output line in memory and is written whole on each pass of the
            // loop below.
            var wb = new List<string>();


            // Any earlier file with this name is removed before writing starts.
            if (File.Exists(filePath))
                File.Delete(filePath);

            // Lines are grouped by column, not by row. With two result rows the file has 14 lines:
            // first both employee numbers, then both names, then both dates, and so on through the
            // seven headers.
            foreach (var i in headers)
            {
                // Each column gives one line per result row. Each line has eight semicolon-separated
                // fields: the third is the row value (the date as yyyyMMdd, the decimal quantity
                // with a point) and the rest are fixed texts.
                if (_finalresult.Columns.Contains((string)i))
                    foreach (DataRow rowReader in _finalresult.Rows)
                        wb.Add("testeinicial" + ";" + "paraver" + ";" + ((string)i == "date" ? ((DateTime)rowReader[(string)i]).ToString("yyyyMMdd") : Convert.ToString(rowReader[(string)i], System.Globalization.CultureInfo.InvariantCulture)) + ";" + "Numero" + ";" + "doquesera" + ";" + "ISTO?" + ";" + "S" + ";" + "dia");
                // The whole file is rewritten after each header with all lines gathered so far, so
                // the last write holds every line. With no result rows the file is written empty.
                File.WriteAllLines(filePath, wb);
            }
        }

        /// <summary>
        /// Reads the range's schedules that have a start time, along with their start and end
        /// working dates, for the selected employees. A wait form is shown during the query and
        /// closed once it returns.
        /// </summary>
        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            var startDate = dateEditStart.DateTime.Date;
            var stopDate = dateEditStop.DateTime.Date;
            var departmentNumber = "";

            SplashScreenManager.ShowForm(this, typeof(WaitFormLoading), false, true, false);
            SplashScreenManager.Default.SetWaitFormDescription(main.GetLanguageMessage("ProcessingData"));

            DataTable data = null;

            // Unlike the absence search, the name parts are joined without coalesce, so under SQL
            // Server's default null concatenation one null part makes the whole name null. Rows
            // here need a start time instead of an absence reason.
            var sql =
                $"select (employees.name + ' ' + employees.middle_name + ' ' + employees.last_name) as employee_complete_name, employees.number as number_employee, schedules.date as days, schedules.start_time, schedules.start_working_date, schedules.end_working_date, (select absence_reason_codes.name from absence_reason_codes where absence_reason_codes.id = schedules.id_absence_reason_code) as absence_reason, coalesce(departments.number,' ')as codeDepartment " +
                $"from schedules " +
                $"inner join employees on employees.id = schedules.id_employee " +
                $"left join departments on employees.id_department = departments.id " +
                $"left join absence_reason_codes on schedules.id_absence_reason_code = absence_reason_codes.id " +
                $"where schedules.date >= @startDate and schedules.date <= @stopDate and schedules.start_time is not null and schedules.id_employee is not null ";

            if (!string.IsNullOrWhiteSpace(departmentNumber)) sql += " and departments.number = @departmentNumber ";

            if (_selectedEmployees.Count > 0) sql += " and employees.id in (" + string.Join(",", _selectedEmployees.ToArray().Select((id, index) => "@employee" + index)) + ")";

            sql += " order by employees.number";

            var cmd = new SqlCommand(sql);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            // Uses the same last-second stop bound and indexed employee parameters as the absence
            // search.
            cmd.Parameters.AddWithValue("@stopDate", stopDate.Date.AddDays(1).AddSeconds(-1));
            cmd.Parameters.AddWithValue("@departmentNumber", departmentNumber);
            for (var index = 0; index < _selectedEmployees.Count; index++) cmd.Parameters.AddWithValue("@employee" + index, _selectedEmployees[index]);

            data = FrameworkUtils.GetData(cmd);
            SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Prepares a report folder on the desktop, named after the machine, and copies the
        /// dialog's selected path into textEditFilePath without showing the dialog.
        /// </summary>
        private void chocooseLocationLayoutControlTagItem()
        {
            folderBrowserDialog1.Description = "Escolha local para download do ficheiro de marcações";
            try
            {
                // The folder path joins the desktop path with the machine name and a fixed suffix.
                // Any exception from building or creating it is swallowed, and the path text then
                // stays as it was.
                var x = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Environment.MachineName + "年 Reports");
                // The folder is preselected only when it is created here. If it already exists,
                // SelectedPath keeps its previous value, which may be empty.
                if (Directory.Exists(x) == false)
                {
                    Directory.CreateDirectory(x);
                    folderBrowserDialog1.SelectedPath = x;
                }

                // Whatever SelectedPath holds, even an empty value, becomes the export folder
                // shown in the text box.
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the hours list file in the chosen location.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(dateEditStart.Text) | string.IsNullOrWhiteSpace(dateEditStop.Text) | string.IsNullOrEmpty(popupContainerEdit2.Text) |
                !string.IsNullOrEmpty(popupContainerEdit2.Text) && popupContainerEdit2.Text == main.GetLanguageMessage("NoSelectedEmployee"))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired1") + Environment.NewLine + Environment.NewLine + main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired2"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(textEditFilePath.Text))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("FileInformationRequired"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The date, selection and folder checks above run before any file is touched.
            var fileDestination = textEditFilePath.Text;

            // The name joins a fixed prefix, the machine name and a fixed suffix. On a machine
            // named PC1 the file is LISTA_DE_HORAS_PC1_TURNO_DE.CSV.
            var destinationFileInformation = "LISTA_DE_HORAS_" + Environment.MachineName + '_' + "TURNO_DE";
            string destinationFilePath;
            string[] command = { };

            // Folder and name are joined with a forward slash, which Windows file APIs accept as a
            // path separator.
            destinationFilePath = fileDestination + '/' + destinationFileInformation + ".CSV";

            // command is empty, so this creates the file, or truncates an existing one, with no
            // lines.
            File.WriteAllLines(destinationFilePath, command);
        }

        /// <summary>
        /// Release of ram memory and freeing window names.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit dispose, before the base
            // class releases the control.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Counts only the root's direct children. A checked department counts all of its employees
        /// whatever their own check state, and a checked employee directly under the root counts
        /// one. A checked department of five employees plus an unchecked department with two
        /// checked employees gives 5.
        /// </summary>
        private void CountNodes()
        {
            var count = 0;

            for (var i = 0; i < treeList1.Nodes.FirstNode.Nodes.Count; i++)
            {
                if (treeList1.Nodes.FirstNode.Nodes[i].Checked)
                {
                    if (treeList1.Nodes.FirstNode.Nodes[i].GetValue("Type").ToString() == "Employee") count++;
                    else if (treeList1.Nodes.FirstNode.Nodes[i].GetValue("Type").ToString() == "Department") count = count + treeList1.Nodes.FirstNode.Nodes[i].Nodes.Count;
                }
            }

            // This text also acts as the guard in the button handlers, which compare it with the
            // NoSelectedEmployee message.
            popupContainerEdit2.Text = (count == 0) ? main.GetLanguageMessage("NoSelectedEmployee") : count + " " + main.GetLanguageMessage("Selected");
        }
    }
}
