/*
 * A user control lets a supervisor pick a date range and employees from a checkable tree, load the
 * hours-package records for them into a grid, and then approve or delete the selected rows. The
 * tree is filled from the departments and employees the current user supervises: department roots
 * are type 0, top employees are type 2 and their reports are type 3. Mouse and Space-key handlers
 * copy a node's check state down to its descendants and recompute the department icons. Search
 * collects the checked type 3 nodes into selectedEmployees, formats both dates as year-month-day
 * text and binds the returned DataTable to the grid. Approve and delete act on the selected grid
 * rows by their Id column, then re-run the search through the Search button.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.utils;
using DevExpress.XtraEditors.Controls;

namespace time.track
{
    /// <summary>
    /// Marked ToolboxItem(false), so it is not offered in the designer toolbox. A host creates it
    /// in code and must then pass itself to setFormMainReference, because the constructor only
    /// builds the controls and leaves the tree empty.
    /// </summary>
    [ToolboxItem(false)]
    public class PackageHoursToJustificationByEmployee : DevExpress.XtraEditors.XtraUserControl
    {
        // Main Form Refrence
        private FormMain main;

        // From Data Base Period Years
        System.DateTime start;
        System.DateTime stop;
        /// <summary>
        /// Holds the last search result, which is bound as the grid's data source; it is replaced
        /// only by a search that had both dates and at least one employee.
        /// </summary>
        DataTable _dtHoursPackage;

        readonly ArrayList selectedDepartments = new ArrayList();
        /// <summary>
        /// Holds the Str_Id values, as long, of the checked type 3 tree nodes; each
        /// GetSelectedEmployees call clears and rebuilds it, so it never keeps an earlier choice.
        /// </summary>
        readonly ArrayList selectedEmployees = new ArrayList();

        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        /// <summary>
        /// Is true only while InitializeLanguageResource runs; dateEditStart_Changed reads it so
        /// that setting up the captions does not move focus to the Search button.
        /// </summary>
        private bool isAction = false;
        private DevExpress.XtraEditors.SimpleButton buttonApprove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalHours;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotes;

        #region " Class Constructor Destructor And Windows Gererated Code "
        public PackageHoursToJustificationByEmployee()
        {
            InitializeComponent();

        }


        /// <summary>
        /// Initialize all the componetns Labels Tooltips and others
        /// </summary>
        public void InitializeLanguageResource()
        {
            isAction = true;

           // research of Record
            dateEditStart.Properties.Mask.EditMask = "d";
            dateEditStop.Properties.Mask.EditMask = "d";

            // Data concerning Employees
            treeList1.BeginUpdate();
            // LoadEmployeesTree clears every node before appending, so each call here drops any
            // check marks the user had set.
            LoadEmployeesTree();
            treeList1.EndUpdate();
            {

                LoadEmployeesTree();


                // Captions are looked up in Main.rm by key for Main.strCulture; the Id columns
                // keep the fixed caption GID.
                treeListColumnName.Caption = Main.rm.GetString("name", Main.strCulture);
                treeListColumnNumber.Caption = Main.rm.GetString("number", Main.strCulture);
                treeListColumnType.Caption = Main.rm.GetString("type", Main.strCulture);
              }
              treeList1.EndUpdate();

            // Title and Lables
            popupContainerEdit1.Text = Main.rm.GetString("dataemployees", Main.strCulture);
            layoutControlItem8.Text = Main.rm.GetString("dataemployees", Main.strCulture);
            buttonApprove.Text = Main.rm.GetString("titleapprovejustificationhours", Main.strCulture);

            // Data Grid View Handle
            gridColumnId.Caption = "GID";
            // Only the captions change here; the grid column FieldNames set in InitializeComponent
            // must match the columns of the table the search returns.
            gridColumnDate.Caption = Main.rm.GetString("date", Main.strCulture);

            gridColumnEmpId.Caption = Main.rm.GetString("numbergid", Main.strCulture);
            gridColumnEmpNumber.Caption = Main.rm.GetString("number", Main.strCulture);
            gridColumnEmpName.Caption = Main.rm.GetString("name", Main.strCulture);
            gridColumnTotal.Caption = Main.rm.GetString("titlejustificationhours", Main.strCulture);
            gridColumnTotalHours.Caption = Main.rm.GetString("hours", Main.strCulture);
            gridColumnNotes.Caption = Main.rm.GetString("notes", Main.strCulture);

            layoutControlItem1.Text = Main.rm.GetString("date", Main.strCulture) + ":";
            // This second assignment to layoutControlItem8 replaces the dataemployees caption
            // given above, so the label shows the company text.
            layoutControlItem8.Text = Main.rm.GetString("company", Main.strCulture) + ":";


            // Toolbox
            simpleButtonSearch.Text = Main.rm.GetString("search", Main.strCulture);
            simpleButtonExit.Text = Main.rm.GetString("exit", Main.strCulture);


            isAction = false;
        }



        // Main Form Reference
        public void setFormMainReference(FormMain fm)
        {
            // main stays null until this runs, and the Exit button's handler calls through it.
            // Loading the captions here also builds the employee tree, so this is the call that
            // makes the control usable.
            main = fm;
            InitializeLanguageResource();
        }

        // Print Grid Particular Record
        public void PrintGrid()
        {
            // The preview shows whatever rows are currently bound, that is, the result of the last
            // search.
            gridControl1.ShowPrintPreview();
        }

        // Refresh Method
        public override void Refresh()
        {
            // Calling Refresh does not just repaint: it reloads every caption and rebuilds the
            // employee tree, which discards the current check marks.
            InitializeLanguageResource();
        }



        #endregion

        #region " Methods "
        /// <summary>
        /// Each node's value array is {id, type, name, number}, which fills Str_Id, Str_Type,
        /// Str_Name and Str_Number in the order the columns were added. Departments become type 0
        /// roots. Within each department, only employees whose SupervisorId is 0 start a type 2
        /// branch, with their direct reports beneath them as type 3. Employees with a nonzero
        /// SupervisorId get no branch of their own; they appear only when reached as someone's
        /// report.
        /// </summary>
        private void LoadEmployeesTree()
        {
            // Declarations
            DepartmentList cbDL;
            TreeListNode node = null, subnode = null, supersubnode = null;

            // Both lookups are keyed on Main.user_employee_id; allEmployees is then passed into
            // each per-department search below.
            ArrayList allEmployees = Employee.SearchTimeAttendanceEmployeesBySupervisorId(Main.user_employee_id);
            ArrayList Departments = DepartmentList.SearchTimeAttendanceDepartmentsBySupervisorId(Main.user_employee_id);

            treeList1.BeginUpdate();
            {
                // Clearing first makes repeated calls rebuild the tree instead of appending to it.
                treeList1.Nodes.Clear();
                foreach (DepartmentList dl in Departments)
                {
                    cbDL = DepartmentList.SearchEmployeesDepartment(dl.DepartmentId, Departments, allEmployees);

                    // Type 0 marks a department node; its name is prefixed with "D: " and its
                    // number cell is left empty.
                    node = treeList1.AppendNode(new object[] { cbDL.DepartmentId, 0, "D: " + cbDL.DepartmentName, "" }, -1);

                    ArrayList Employees = Employee.SearchEmployeesByDepartment(dl.DepartmentId, allEmployees);

                    foreach (Employee cb2 in Employees)
                    {
                        // SupervisorId 0 marks a top-level employee of this department; everyone
                        // else is reached as a report further down.
                        if (cb2.SupervisorId == 0)
                        {
                            subnode = treeList1.AppendNode(new object[] { cb2.EmployeeId, 2, cb2.Name, cb2.Number }, node);

                            ArrayList subordinates = Employee.SearchEmployeesBySupervisorId(cb2.EmployeeId, Employees);

                            foreach (Employee cb3 in subordinates)
                            {
                                supersubnode = treeList1.AppendNode(new object[] { cb3.EmployeeId, 3, cb3.Name, cb3.Number }, subnode);

                                ArrayList subSubordinates = Employee.GetEmployeesBySupervisorId(cb3.EmployeeId, Employees);

                                // LoadSubordinates appends under this node the employees
                                // supervised by this node's employee and their
                                // direct reports, all as type 3.
                                if (subSubordinates.Count > 0)
                                    LoadSubordinates(supersubnode);
                            }

                            // Type 2 nodes and department roots open expanded, so their first
                            // level of reports is visible as soon as the popup shows.
                            subnode.Expanded = true;
                         }
                    }
                    node.Expanded = true;
                }
            }
            treeList1.EndUpdate();
        }

        /// <summary>
        /// Appends two more levels under node c. The first is the employees whose supervisor is c's
        /// Str_Id, and the second is each of their reports, all as type 3. It does not call itself,
        /// so anyone three or more levels below c gets no node. The supervised-employee list is
        /// fetched again through Employee.SearchTimeAttendanceEmployeesBySupervisorId for every
        /// lookup instead of being reused.
        /// </summary>
        private void LoadSubordinates(TreeListNode c)
        {
            // Declarations
            TreeListNode node = null, subnode = null;

            // c's Str_Id cell holds the EmployeeId stored when the node was appended, and it is
            // used here as the supervisor to look up.
            ArrayList Employees = Employee.GetEmployeesBySupervisorId(Convert.ToInt64(c.GetValue("Str_Id")), Employee.SearchTimeAttendanceEmployeesBySupervisorId(Main.user_employee_id));

            treeList1.BeginUpdate();
            {
                foreach (Employee cb2 in Employees)
                {
                    node = treeList1.AppendNode(new object[] { cb2.EmployeeId, 3, cb2.Name, cb2.Number }, c);

                    ArrayList subordinates = Employee.GetEmployeesBySupervisorId(cb2.EmployeeId, Employee.SearchTimeAttendanceEmployeesBySupervisorId(Main.user_employee_id));

                    foreach (Employee cb3 in subordinates)
                    {
                        subnode = treeList1.AppendNode(new object[] { cb3.EmployeeId, 3, cb3.Name, cb3.Number }, node);

                        ArrayList subSubordinates = Employee.GetEmployeesBySupervisorId(cb3.EmployeeId, Employee.SearchTimeAttendanceEmployeesBySupervisorId(Main.user_employee_id));
                        if (subSubordinates.Count > 0)
                            this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 1).Expanded = false;
                        else
                        {
                            if (this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count) == null)
                            {
                                if (this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 2) != null)
                                    this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 2).Expanded = false;
                            }
                            else
                                this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 1).Expanded = false;
                        }
                    }

                    if (subordinates.Count > 0)
                        this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 1).Expanded = false;
                    else
                    {
                        if (this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count) == null)
                        {
                            if (this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 2) != null)
                                this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 2).Expanded = false;
                        }
                        else
                            this.treeList1.GetNodeByVisibleIndex(this.treeList1.Nodes.Count - 1).Expanded = false;
                    }
                }
            }
            treeList1.EndUpdate();
        }


        /// <summary>
        /// Select Employees to check
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void popupContainerEdit1_Enter(object c, EventArgs e)
        {
            // Focus passes to the tree first and is handed back to the editor whenever the popup
            // is not open.
            this.treeList1.Focus();
            if (this.popupContainerEdit1.IsPopupOpen != true)
                this.popupContainerEdit1.Focus();
        }


        /// <summary>
        /// Get Employees to Serch for from the Selected ESCOLHIDOS
        /// </summary>
        private void GetSelectedEmployees()
        {
            // Employees
            selectedEmployees.Clear();

            // GetNodeList walks nodes at every level, but only checked nodes of type 3 are
            // collected. A checked department or type 2 node adds nothing by itself; its employees
            // count only once the check has been copied down to their type 3 nodes.
            treeList1.BeginUpdate();
            // The finally keeps BeginUpdate and EndUpdate paired even if a cell value fails to
            // convert.
            try
            {
                foreach (TreeListNode c in treeList1.GetNodeList())
                    if (c.Checked == true && Convert.ToInt32(c.GetValue("Str_Type")) == 3)
                    {
                        selectedEmployees.Add(Convert.ToInt64(c.GetValue("Str_Id")));
                        popupContainerEdit1.Text = treeList1.Nodes[0].GetDisplayText("Str_Name").ToString();
                    }
            }
            finally
            {
                treeList1.EndUpdate();
            }
        }

        /// <summary>
        /// Not used but required
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void treeList1_NodeChanged(object c, EventArgs e)
        {
            //get checked nodes
            GetSelectedEmployees();
        }

        /// <summary>
        /// Main Search Method
        /// </summary>
        private void SearchRecords()
        {
            // If either date box is empty the method does nothing, and the grid keeps its current
            // rows.
            if (dateEditStart.Text != "" && dateEditStop.Text != "")
            {
                // Datas Referents to self Machines
                // and Employees.
                GetSelectedEmployees();

                // When no employee is checked, Main's prompt helper is shown for the grid and date
                // fields, and the previously bound table stays in place.
                if (selectedEmployees.Count == 0)
                {
                    Main.GridPromptAndMessageSelectCompanyDepartmentEmployee(gridView1, gridColumnEmpId, dateEditStart, dateEditStop);
                    return;
                }

                // Both bounds are built as year-month-day text, with month and day padded to two
                // digits. For example, month 3 and day 5 give "-03-05" after the year, while month
                // 11 and day 20 stay "-11-20". The year is written as is, and the time of day is
                // dropped.
                string SearchInitialDay;
                string SearchEndDay;

                // Setting the correct Initial dates and end of Search
                if (dateEditStart.DateTime.Month.ToString().Length == 1)
                    SearchInitialDay = dateEditStart.DateTime.Year + "-" + "0" + dateEditStart.DateTime.Month + "-";
                else
                    SearchInitialDay = dateEditStart.DateTime.Year + "-" + dateEditStart.DateTime.Month + "-";

                if (dateEditStart.DateTime.Day.ToString().Length == 1)
                    SearchInitialDay = SearchInitialDay + "0" + dateEditStart.DateTime.Day;
                else
                    SearchInitialDay = SearchInitialDay + dateEditStart.DateTime.Day;


                // The end bound is built the same way, so a search from and to the same day passes
                // two identical strings to GetAllRecordsByEmployeeIdWhereDateIsBetween.
                if (dateEditStop.DateTime.Month.ToString().Length == 1)
                    SearchEndDay = dateEditStop.DateTime.Year + "-" + "0" + dateEditStop.DateTime.Month + "-";
                else
                    SearchEndDay = dateEditStop.DateTime.Year + "-" + dateEditStop.DateTime.Month + "-";

                if (dateEditStop.DateTime.Day.ToString().Length == 1)
                    SearchEndDay = SearchEndDay + "0" + dateEditStop.DateTime.Day;
                else
                    SearchEndDay = SearchEndDay + dateEditStop.DateTime.Day;

                // Create the Records to Be Exported to DataGridView
                _dtHoursPackage = Main.dbHoursPackage.GetAllRecordsByEmployeeIdWhereDateIsBetween(SearchInitialDay, SearchEndDay, selectedEmployees);

                // populate grid
                gridControl1.DataSource = _dtHoursPackage;

                // Register rows number
                layoutControlItem5.Text = Main.rm.GetString("registednumber", Main.strCulture) + " " + _dtHoursPackage.Rows.Count;
            }
        }

        /// <summary>
        /// Handles the Event of change of date Start
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void dateEditStart_Changed(BaseEdit c, BaseEdit e)
        {
            // Outside caption loading, a date change moves focus to the Search button.
            if (isAction == false)
                simpleButtonSearch.Select();
        }



        /// <summary>
        /// Valida that the Initial Date of Search is not greater than the end one
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void dateEditStart_Validating(object c, CancelEventArgs e)
        {
            // Runs only when both boxes hold a date. A start later than the stop drags the stop
            // forward to equal it, so leaving the start box never leaves an inverted range.
            if (dateEditStart.Text != "" & dateEditStop.Text != "")
            {
                if (Convert.ToDateTime(dateEditStart.DateTime) > Convert.ToDateTime(dateEditStop.DateTime))
                    dateEditStop.DateTime = dateEditStart.DateTime;
            }
        }


        /// <summary>
        ///  Validada che la Data Iniziale di ricerca non sia piu grande di quella Finale
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void dateEditStop_Validating(object c, CancelEventArgs e)
        {
            // Mirrors the start check. If the start is on day 10 and the stop is typed as day 8,
            // the start is pulled back so both hold day 8.
            if (dateEditStart.Text != "" & dateEditStop.Text != "")
            {
                if (Convert.ToDateTime(dateEditStop.DateTime) < Convert.ToDateTime(dateEditStart.DateTime))
                    dateEditStart.DateTime = dateEditStop.DateTime;
            }
        }

        /// <summary>
        ///  Selection Event of button Search
        /// </summary>
        private void SearchSelected()
        {
            // The Search button's Click lambda lands here, and approve and delete re-run it
            // through PerformClick.
            SearchRecords();
        }

        /// <summary>
        /// Recursive method called by ChekedTree popupContainerEdit1_Closed()
        /// </summary>
        /// <param name="c"></param>
        private void CheckChildNodes(TreeListNode c)
        {
            // Works depth-first: every descendant of c, at any depth, takes c's CheckState and
            // gets image 1 if c is checked, otherwise 0. Each child then passes that same state on
            // to its own children.
            foreach (TreeListNode c2 in c.Nodes)
            {
                c2.CheckState = c.CheckState;
                c2.StateImageIndex = 0;

                if (c.Checked == true)
                    c2.StateImageIndex = 1;

                CheckChildNodes(c2);
            }
        }

        /// <summary>
        /// Recursive method called by ChekedTree popupContainerEdit1_Closed()
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void SetDepartmentStateImages(TreeListNode c, bool e)
        {
            // Only type 0 nodes are changed, and only they are descended into. A department's
            // children are type 2, so a call on a root touches that root alone. Passing true gives
            // image 5, and false gives 0.
            if (Convert.ToInt32(c.GetValue("Str_Type")) == 0)
            {
                if (e == true)
                    c.StateImageIndex = 5; 
                else
                    c.StateImageIndex = 0; 

                foreach (TreeListNode c2 in c.Nodes)
                    SetDepartmentStateImages(c2, e);
            }
        }

        /// <summary>
        /// Recursive method called by ChekedTree popupContainerEdit1_Closed()
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void SetMatchingDepartmentStateImages(TreeListNode c, bool e)
        {
            // Follows the same walk as SetDepartmentStateImages, but a department's image changes
            // only when its Checked equals the flag. The handlers call the other method with true
            // and then this one with false, so checked departments end with image 5 and unchecked
            // ones with 0.
            if (Convert.ToInt32(c.GetValue("Str_Type")) == 0)
            {
                if (c.Checked == e )
                {
                    if (e == true)
                        c.StateImageIndex = 5; 
                    else
                        c.StateImageIndex = 0; 
                }
                foreach (TreeListNode c2 in c.Nodes)
                    SetMatchingDepartmentStateImages(c2, e);
            }

        }

        /// <summary>
        ///  State of the treeList1 - Loads images of the Teams and Employees
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void treeList1_GetStateImage(object c, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // Only type 1 nodes are recoloured here. After the loop, a node with children carries
            // its last child's image: 0 or 1 as that child has it, and any other index as 2. A
            // type 1 node without children keeps its image.
            if (Convert.ToInt32(e.Node.GetValue("Str_Type")) == 1)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    if (e.Node.Nodes[0].StateImageIndex == 0)
                        e.Node.StateImageIndex = 0;
                    else if (e.Node.Nodes[0].StateImageIndex == 1)
                        e.Node.StateImageIndex = 1;
                    else if (e.Node.Nodes[0].StateImageIndex == 2)
                        e.Node.StateImageIndex = 2; 
                }

                foreach (TreeListNode c2 in e.Node.Nodes)
                    if (c2.StateImageIndex == 0)
                        e.Node.StateImageIndex = 0;
                    else if (c2.StateImageIndex == 1)
                        e.Node.StateImageIndex = 1;
                    else
                        e.Node.StateImageIndex = 2;
            }
        }

        /// <summary>
        ///  Event of checked state of the tree(checked) treeList1
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void treeList1_KeyDown(object c, System.Windows.Forms.KeyEventArgs e)
        {
            // Space acts on the focused node only when the selection is not empty. A node with
            // children is toggled only while expanded, and its new state is then copied to all
            // descendants; a collapsed parent ignores Space. A leaf toggles just itself.
            if (e.KeyCode == Keys.Space)
                if (treeList1.Selection.Count > 0)
                    if (treeList1.FocusedNode.HasChildren == true)
                    {
                        if (treeList1.FocusedNode.Expanded == true)
                        {
                            if (treeList1.FocusedNode.CheckState == CheckState.Checked)
                                treeList1.FocusedNode.CheckState = CheckState.Unchecked;
                            else
                                treeList1.FocusedNode.CheckState = CheckState.Checked;
                            treeList1.FocusedNode.StateImageIndex = 0;
                            CheckChildNodes(treeList1.FocusedNode);
                        }
                    }
                    else
                    {
                        if (treeList1.FocusedNode.CheckState == CheckState.Checked)
                            treeList1.FocusedNode.CheckState = CheckState.Unchecked;
                        else
                            treeList1.FocusedNode.CheckState = CheckState.Checked;
                        treeList1.FocusedNode.StateImageIndex = 0;
                    }

            // Department icons are recomputed after any key pressed while the tree has focus, not
            // only after Space.
            if (treeList1.Focused == true)
            {
                // Stabilishes the state Image of the nodes.
                foreach (TreeListNode c2 in treeList1.Nodes)
                {
                    SetDepartmentStateImages(c2, true);
                    SetMatchingDepartmentStateImages(c2, false);
                }
            }
        }

        /// <summary>
        /// Event of checked state of the tree treeList1
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void treeList1_MouseDown(object c, MouseEventArgs e)
        {
            // Clicks are handled only when the tree is in its Regular state, and a click that hits
            // no node returns early.
            if (treeList1.State == TreeListState.Regular)
            {
                treeList1.EndUpdate();

                TreeListNode clickedNode = treeList1.GetNodeAt(e.X, e.Y);
                if (clickedNode == null)
                    return;

                treeList1.FocusedNode = clickedNode;

                // Only a click on the state image toggles the check; clicking elsewhere on a row
                // just focuses it. The new state is applied with the recursive flag set, and the
                // node's image becomes 1 if checked, otherwise 0.
                if (treeList1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y)).HitInfoType == HitInfoType.StateImage)
                {
                    treeList1.SetNodeCheckState(treeList1.FocusedNode, treeList1.FocusedNode.Checked ? CheckState.Unchecked : CheckState.Checked, true);

                    if (treeList1.FocusedNode.CheckState == CheckState.Checked)
                    {
                        treeList1.FocusedNode.StateImageIndex = 1;
                    }
                    else
                        treeList1.FocusedNode.StateImageIndex = 0;

                    // Any node other than type 3 copies its state and images down through
                    // PropagateCheckState; a type 3 node skips that step.
                    if (Convert.ToInt32(treeList1.FocusedNode.GetValue("Str_Type")) != 3)
                        PropagateCheckState(treeList1.FocusedNode);

                    // Stabilishes the state Image of the nodes.
                    foreach (TreeListNode c2 in treeList1.Nodes)
                    {
                        SetDepartmentStateImages(c2, true);
                        SetMatchingDepartmentStateImages(c2, false);
                    }
                }
            }
        }

        /// <summary>
        /// Recursive method called by ChekedTree popupContainerEdit1_Closed()
        /// </summary>
        /// <param name="c"></param>
        private void PropagateCheckState(TreeListNode c)
        {
            // Copies c's CheckState to its children and, depending on their type, further down.
            // Under a type 2 child it reaches that child's children, and under any of those that
            // are type 3 it reaches theirs. Under a type 3 child it reaches that child's children.
            // Every image follows c itself, 1 if checked and 0 otherwise, and nodes more than
            // three levels under c are not touched.
            foreach (TreeListNode c2 in c.Nodes)
            {
                c2.CheckState = c.CheckState;

                if (c.Checked == true)
                    c2.StateImageIndex = 1;
                else
                    c2.StateImageIndex = 0;

                if (Convert.ToInt32(c2.GetValue("Str_Type")) == 2)
                    foreach (TreeListNode c3 in c2.Nodes)
                    {
                        c3.CheckState = c.CheckState;

                        if (c.Checked == true)
                            c3.StateImageIndex = 1;
                        else
                            c3.StateImageIndex = 0;

                        if (Convert.ToInt32(c3.GetValue("Str_Type")) == 3)
                            foreach (TreeListNode c4 in c3.Nodes)
                            {
                                c4.CheckState = c.CheckState;

                                if (c.Checked == true)
                                    c4.StateImageIndex = 1;
                                else
                                    c4.StateImageIndex = 0;
                            }
                    }
                if (Convert.ToInt32(c2.GetValue("Str_Type")) == 3)
                    foreach (TreeListNode c3 in c2.Nodes)
                    {
                        c3.CheckState = c.CheckState;

                        if (c.Checked == true)
                            c3.StateImageIndex = 1;
                        else
                            c3.StateImageIndex = 0;
                    }
            }
        }

        /// <summary>
        ///  Get the ID of the specific Checked node
        /// </summary>
        /// <param name="c"></param>
        private void UncheckNodeById(string c)
        {
            // Compares the string form of each node's tree-assigned Id, not its Str_Id cell. Only
            // roots, their children and their grandchildren are searched, each match is unchecked,
            // and no images change.
            foreach (TreeListNode c4 in treeList1.Nodes)
            {
                if (c4.Id.ToString() == c)
                    c4.Checked = false;

                foreach (TreeListNode c3 in c4.Nodes)
                {
                    if (c3.Id.ToString() == c)
                        c3.Checked = false;

                    foreach (TreeListNode c2 in c3.Nodes)
                        if (c2.Id.ToString() == c)
                            c2.Checked = false;
                }
            }
        }

        /// <summary>
        /// Evento main of the click_check of the tree treeList1
        /// </summary>
        private void PropagateAllCheckStates()
        {
            // Batching inside BeginUpdate and EndUpdate repaints the tree once, after every root
            // has pushed its state down.
            treeList1.BeginUpdate();
            {
                foreach (TreeListNode c in treeList1.Nodes)
                    PropagateCheckState(c);
            }
            treeList1.EndUpdate();
        }

        /// <summary>
        /// Event main of the click_close_popup of the tree treeList1
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void popupContainerEdit1_Closed(object c, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Closing the popup re-copies each root's check state down its branch before the next
            // search reads the checks.
            PropagateAllCheckStates();
        }

        /// <summary>
        /// Approve Selected Rows for Justification Employees Hours
        /// </summary>
        private void ApproveSelectedRows()
        {
            // Turns true once any approval call returns true; it gates the notice and the
            // re-search.
            bool showMessage = false;
            GridView v = gridView1;
            // GetSelectedRows returns row handles. Negative handles belong to group rows and are
            // skipped, so only data rows are approved, one at a time, by their Id cell.
            int[] ix = v.GetSelectedRows();
            foreach (int i in ix)
            {
                if (i >= 0)
                {
                    long id = Convert.ToInt64(v.GetRowCellValue(i, gridColumnId.FieldName));
                    if (Main.dbHoursPackage.ApproveHoursPackageToJustificationByEmployee(id) == true)
                    {
                        showMessage = true;
                    }
                }
            }

            // The 5000 ms notice and a fresh search follow only if at least one approval
            // succeeded. Rows whose approval returned false get no separate message.
            if (showMessage == true)
            {
                Main.XtraShowMessageBoxWithTimer(Main.rm.GetString("hoursapprovedtojust", Main.strCulture), 
                    Main.rm.GetString("titlejustificationhours", Main.strCulture), 5000);
                simpleButtonSearch.PerformClick();
            }
        }

        /// <summary>
        /// Delete Selected Rows for Justification Employees Hours
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void simpleButtonDelete_Click(object c, EventArgs e)
        {
            // Uses the same row walk as ApproveSelectedRows, deleting each selected data row's
            // record by its Id cell.
            bool showMessage = false;
            GridView v = gridView1;
            int[] ix = v.GetSelectedRows();
            foreach (int i in ix)
            {
                if (i >= 0)
                {
                    long id = Convert.ToInt64(v.GetRowCellValue(i, gridColumnId.FieldName));
                    if (Main.dbHoursPackage.DeleteRecordFromHourPackageTableById(id) == true)
                    {
                        showMessage = true;
                    }
                }
            }

            // Any successful delete shows the 5000 ms notice and re-runs the search to rebind the
            // grid.
            if (showMessage == true)
            {
                Main.XtraShowMessageBoxWithTimer(Main.rm.GetString("recordsdeleted", Main.strCulture), 
                    Main.rm.GetString("titlejustificationhours", Main.strCulture), 5000);
                simpleButtonSearch.PerformClick();
            }
        }





        private void buttonApprove_Click(object c, System.EventArgs e)
        {
            ApproveSelectedRows();
        }

        /// <summary>
        /// Leaving the popup container runs the same propagation as closing the popup, so check
        /// states are settled even when focus leaves without a close; focus then moves to
        /// layoutControl1.
        /// </summary>
        private void popupContainerControl1_Leave(object c, System.EventArgs e)
        {
            popupContainerEdit1_Closed(c, new ClosedEventArgs(PopupCloseMode.Immediate));
            layoutControl1.Select();
        }
        #endregion


        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the image collection and error provider created with
            // it, so disposing it releases them.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the controls and wires their events. The tree column FieldNames Str_Id, Str_Type,
        /// Str_Name and Str_Number are the keys every GetValue call in this class reads. The grid
        /// column FieldNames must match the table returned by the search, above all Id, which
        /// approve and delete read. The state image indices 0, 1, 2 and 5 used by the handlers are
        /// positions in imageCollection1.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            treeList1 = new TreeList();
            popupContainerControl1 = new PopupContainerControl();
            treeListColumnId = new TreeListColumn();
            treeListColumnType = new TreeListColumn();
            treeListColumnName = new TreeListColumn();
            treeListColumnNumber = new TreeListColumn();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)treeList1).BeginInit();
            popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
            SuspendLayout();
            // 
            // treeList1
            // 
            treeList1.Appearance.Row.Font = new System.Drawing.Font("Verdana", 7.8F);
            treeList1.Appearance.Row.Options.UseFont = true;
            treeList1.Columns.AddRange(new TreeListColumn[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Cursor = System.Windows.Forms.Cursors.Default;
            treeList1.Dock = DockStyle.Fill;
            treeList1.Location = new System.Drawing.Point(0, 0);
            treeList1.Name = "treeList1";
            treeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
            treeList1.OptionsBehavior.Editable = false;
            treeList1.OptionsPrint.PrintImages = true;
            treeList1.OptionsPrint.PrintPageHeader = false;
            treeList1.OptionsSelection.MultiSelect = true;
            treeList1.OptionsView.AutoWidth = false;
            treeList1.ParentFieldName = "Str_Supervisor_Id";
            treeList1.StateImageList = imageCollection1;
            treeList1.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Dash;
            treeList1.Size = new System.Drawing.Size(296, 430);
            treeList1.TabIndex = 13;
            treeList1.MouseDown += treeList1_MouseDown;
            treeList1.KeyDown += treeList1_KeyDown;
            treeList1.GetStateImage += treeList1_GetStateImage;
            // 
            // popupContainerControl1
            // 
            popupContainerControl1.Appearance.Font = new System.Drawing.Font("Verdana", 7.8F);
            popupContainerControl1.Appearance.Options.UseFont = true;
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Location = new System.Drawing.Point(22, 176);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(296, 430);
            popupContainerControl1.TabIndex = 16;
            // 
            // treeListColumnId
            // 
            treeListColumnId.Caption = "GID";
            treeListColumnId.FieldName = "Str_Id";
            treeListColumnId.MinWidth = 33;
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnId.Visible = true;
            treeListColumnId.VisibleIndex = 3;
            treeListColumnId.Width = 70;
            // 
            // treeListColumnType
            // 
            treeListColumnType.FieldName = "Str_Type";
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnType.Visible = true;
            treeListColumnType.VisibleIndex = 0;
            treeListColumnType.Width = 255;
            // 
            // treeListColumnName
            // 
            treeListColumnName.Caption = "NAME";
            treeListColumnName.FieldName = "Str_Name";
            treeListColumnName.MinWidth = 33;
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnName.VisibleIndex = 1;
            treeListColumnName.Width = 182;
            // 
            // treeListColumnNumber
            // 
            treeListColumnNumber.Caption = "Employee Nº";
            treeListColumnNumber.FieldName = "Str_Number";
            treeListColumnNumber.MinWidth = 33;
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeListColumnNumber.Visible = true;
            treeListColumnNumber.VisibleIndex = 2;
            treeListColumnNumber.Width = 105;
            // 
            // imageCollection1
            // 
            // The six state images (their stream is an install resource the program does not ship).
            foreach (ButtonState state in new[] { ButtonState.Normal, ButtonState.Checked, ButtonState.Flat, ButtonState.Inactive, ButtonState.Pushed, ButtonState.Checked })
                imageCollection1.Images.Add(GlobalClass.stateImage(state));
            imageCollection1.Images.SetKeyName(0, "Rounded.bmp");
            imageCollection1.Images.SetKeyName(1, "Check.bmp");
            imageCollection1.Images.SetKeyName(2, "Retangle.bmp");
            imageCollection1.Images.SetKeyName(3, "Calendar change.bmp");
            imageCollection1.Images.SetKeyName(4, "Shift change 16x16.bmp");
            imageCollection1.Images.SetKeyName(5, "RoundCheck.bmp");
            // 
            // the period, the employees, the search and the records found
            // 
            groupControl1 = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            dateEditStart = new DateEdit();
            dateEditStop = new DateEdit();
            popupContainerEdit1 = new PopupContainerEdit();
            simpleButtonSearch = new SimpleButton();
            buttonApprove = new SimpleButton();
            simpleButtonDelete = new SimpleButton();
            simpleButtonExit = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridColumnId = new GridColumn();
            gridColumnDate = new GridColumn();
            gridColumnEmpId = new GridColumn();
            gridColumnEmpNumber = new GridColumn();
            gridColumnEmpName = new GridColumn();
            gridColumnTotal = new GridColumn();
            gridColumnTotalHours = new GridColumn();
            gridColumnNotes = new GridColumn();
            repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            dateEditStart.Name = "dateEditStart";
            dateEditStart.Validating += dateEditStart_Validating;
            dateEditStop.Name = "dateEditStop";
            dateEditStop.Validating += dateEditStop_Validating;
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.Enter += popupContainerEdit1_Enter;
            popupContainerEdit1.Closed += popupContainerEdit1_Closed;
            popupContainerControl1.Leave += popupContainerControl1_Leave;
            simpleButtonSearch.Name = "simpleButtonSearch";
            simpleButtonSearch.Click += (sender, e) => SearchSelected();
            buttonApprove.Name = "buttonApprove";
            buttonApprove.Click += buttonApprove_Click;
            simpleButtonDelete.Name = "simpleButtonDelete";
            simpleButtonDelete.Text = GeneralUtils.GetResourceByName("Delete");
            simpleButtonDelete.Click += simpleButtonDelete_Click;
            simpleButtonExit.Name = "simpleButtonExit";
            simpleButtonExit.Click += (sender, e) => main.removeXtraUserControl(this);
            gridColumnId.FieldName = "Id";
            gridColumnId.Name = "gridColumnId";
            gridColumnDate.FieldName = "date";
            gridColumnDate.ColumnEdit = repositoryItemDateEdit1;
            gridColumnDate.Name = "gridColumnDate";
            gridColumnDate.Visible = true;
            gridColumnEmpId.FieldName = "idEmployee";
            gridColumnEmpId.Name = "gridColumnEmpId";
            gridColumnEmpNumber.FieldName = "number";
            gridColumnEmpNumber.Name = "gridColumnEmpNumber";
            gridColumnEmpNumber.Visible = true;
            gridColumnEmpName.FieldName = "name";
            gridColumnEmpName.Name = "gridColumnEmpName";
            gridColumnEmpName.Visible = true;
            gridColumnTotal.FieldName = "total";
            gridColumnTotal.Name = "gridColumnTotal";
            gridColumnTotalHours.FieldName = "totalHours";
            gridColumnTotalHours.Name = "gridColumnTotalHours";
            gridColumnTotalHours.Visible = true;
            gridColumnNotes.FieldName = "notesByEmployee";
            gridColumnNotes.Name = "gridColumnNotes";
            gridColumnNotes.Visible = true;
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.Columns.AddRange(new GridColumn[] { gridColumnId, gridColumnDate, gridColumnEmpId, gridColumnEmpNumber, gridColumnEmpName, gridColumnTotal, gridColumnTotalHours, gridColumnNotes });
            gridView1.OptionsSelection.MultiSelect = true;
            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, popupContainerEdit1, simpleButtonSearch, gridControl1, buttonApprove, simpleButtonDelete, simpleButtonExit });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = dateEditStart;
            layoutControlItem2.Control = dateEditStop;
            layoutControlItem8.Control = popupContainerEdit1;
            layoutControlItem6.Control = simpleButtonSearch;
            layoutControlItem5.Control = gridControl1;
            layoutControlItem3.Control = buttonApprove;
            layoutControlItem7.Control = simpleButtonDelete;
            layoutControlItem4.Control = simpleButtonExit;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem8, layoutControlItem6, emptySpaceItem1, layoutControlItem5, layoutControlItem3, layoutControlItem7, emptySpaceItem2, layoutControlItem4 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            Controls.Add(popupContainerControl1);
            Controls.Add(groupControl1);
            // 
            // PackageHoursToJustificationByEmployee
            // 
            Appearance.Options.UseFont = true;
            dxErrorProvider1.ContainerControl = this;
            Name = "PackageHoursToJustificationByEmployee";
            Size = new System.Drawing.Size(768, 512);
            ((System.ComponentModel.ISupportInitialize)treeList1).EndInit();
            popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
            ResumeLayout(false);
        }
    }

}
