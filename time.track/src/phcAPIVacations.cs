/*
 * Lists approved vacations of chosen employees over a period and sends them one by one to a remote
 * API. Employees are chosen in a checkable department and employee tree inside a popup. The tree
 * is loaded once, at construction. Refresh calls LoadReport, which rebuilds the shared
 * selectedDepartments and selectedEmployees lists through UpdateSelectionText, turns them into
 * employee IDs, and fills the shared result table with one row per vacation and an inclusive day
 * count from CountDays. Export hands each row of that table to the client from PHCAdapter.Api(),
 * trying an add and then an update, and reports the rows both calls rejected.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using time.track.utils;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Net.Http;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class PhcAPIVacations : DevExpress.XtraEditors.XtraUserControl
    {
        private IntegrationPHCAPI patternForm;
        /// <summary>
        /// Department Number strings from checked nodes, kept free of duplicates by
        /// AddSelectedDepartment. LoadReport matches them against each employee row's ParentID.
        /// </summary>
        private ArrayList selectedDepartments;
        /// <summary>
        /// Employee Number strings from checked nodes. They are appended without a duplicate check.
        /// </summary>
        private ArrayList selectedEmployees;
        readonly FormMain main;
        /// <summary>
        /// Built by LoadReport and read by ExportVacations. When LoadReport returns early, the
        /// previous table stays, and an export then sends those earlier rows.
        /// </summary>
        DataTable result;
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObservations;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;

        public PhcAPIVacations(FormMain main)
        {
            this.main = main;

            InitializeComponent();

            // The default period runs from 7 days before now to 30 days after now; LoadReport
            // keeps only the dates.
            DateTime start_Now = DateTime.Now;
            start_Now = start_Now.AddDays(-7);
            dateEditStart.DateTime = start_Now;

            DateTime end_Now = DateTime.Now;
            end_Now = end_Now.AddDays(+30);
            dateEditStop.DateTime = end_Now;

            // LoadReport clears and refills these lists on every refresh, so they must exist
            // before the first click.
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();

            Size = new System.Drawing.Size(PanelControl.Size.Width - 10, PanelControl.Size.Height - 70);
            Location = new System.Drawing.Point(5, 65);

            InitializeLanguageResource();

            // Only the tree is loaded here; the grid stays empty until Refresh is clicked.
            LoadData();
        }

        public void SetPatternFormReference(IntegrationPHCAPI control)
        {
            this.patternForm = control;
        }

        public void InitializeLanguageResource()
        {
            this.simpleButtonClose.Text = Global.ResMan.GetString("Close");
            this.simpleButtonExport.Text = Global.ResMan.GetString("Export");
            this.simpleButtonRefresh.Text = Global.ResMan.GetString("Update");
            // The prompt is assigned again below with the Employees text, and that later value is
            // the one that remains.
            this.popupContainerEdit1.Properties.NullValuePrompt = Global.ResMan.GetString("Departments");

            this.layoutControlItem1.Text = Global.ResMan.GetString("Period");
            this.layoutControlItem3.Text = Global.ResMan.GetString("In");
            this.layoutControlItem5.Text = Global.ResMan.GetString("OnlyFrom");
            this.layoutControlItem6.Text = Global.ResMan.GetString("StartDate");
            this.layoutControlItem7.Text = Global.ResMan.GetString("EmployeeSelection");
            this.layoutControlItem8.Text = Global.ResMan.GetString("DepartmentSelection");

            this.gridColumnId.Caption = Global.ResMan.GetString("ContributorNumber");
            this.gridColumnNumber.Caption = Global.ResMan.GetString("ColumnNumber");
            this.gridColumnName.Caption = Global.ResMan.GetString("EmployeeName");
            this.gridColumnDepartment.Caption = Global.ResMan.GetString("Department");
            this.gridColumnStartDate.Caption = Global.ResMan.GetString("StartDate");
            this.gridColumnEndDate.Caption = Global.ResMan.GetString("EndDate");

            this.popupContainerEdit1.Properties.NullValuePrompt = Global.ResMan.GetString("Employees");

            this.treeListColumnName.Caption = Global.ResMan.GetString("Name");
            this.treeListColumnNumber.Caption = Global.ResMan.GetString("ColumnNumber");
        }

        //########
        //LOADING
        //########

        private void LoadData()
        {
            LoadDepartmentsAndEmployees();
        }

        private void ShowNodeError(TreeListNode node)
        {
            this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        private void CheckChildNodes(TreeListNode node, bool isChecked)
        {
            // Alternates with CheckChildNodesRecursive level by level to give every descendant the
            // value isChecked; the node passed in keeps its own state.
            foreach (TreeListNode i in node.Nodes)
            {
                if (isChecked)
                {
                    i.Checked = true;
                }
                else
                {
                    i.Checked = false;
                }

                CheckChildNodesRecursive(i, isChecked);
            }
        }

        private void CheckChildNodesRecursive(TreeListNode node, bool isChecked)
        {
            // Mirror of CheckChildNodes. Together they reach every depth until a node has no
            // children.
            foreach (TreeListNode i in node.Nodes)
            {
                if (isChecked)
                {
                    i.Checked = true;
                }
                else
                {
                    i.Checked = false;
                }

                CheckChildNodes(i, isChecked);
            }
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // With marking allowed, Checked gives index 1, Indeterminate 2 and Unchecked 3.
            // Without marking, Unchecked gives 4 and any other state 5. The AllowMarking cell must
            // hold a bool, because it is cast directly.
            e.NodeImageIndex = (bool)e.Node.GetValue("AllowMarking") ? (e.Node.CheckState != CheckState.Unchecked ? (int)e.Node.CheckState : 3) : e.Node.CheckState == CheckState.Unchecked ? 4 : 5;
        }

        private void OnTreeListKey(object sender, KeyEventArgs e)
        {
            // e is passed as null; the lists are appended to, and only UpdateSelectionText clears
            // them.
            CollectSelection(sender, null);
        }

        private void CollectSelection(object sender, MouseEventArgs e)
        {
            // Each root is stored in b and its checked descendants are collected at once, so every
            // checked descendant enters the lists before any checked root. Nothing is cleared
            // here.
            ArrayList b = new ArrayList();

            foreach (TreeListNode i in ((TreeList)sender).Nodes)
            {
                b.Add(i);

                if (i.Nodes.Count > 0)
                {
                    CollectCheckedChildNodes((TreeListNode)b[b.Count - 1]);
                }
            }

            foreach (TreeListNode i in b)
            {
                // Only checked roots count. "D" adds a unique department number, "E" appends an
                // employee number, and other types are ignored.
                if (i.Checked)
                {
                    switch (i.GetValue("Type").ToString())
                    {
                        case "D":
                            AddSelectedDepartment(i.GetValue("Number").ToString());
                            break;
                        case "E":
                            this.selectedEmployees.Add(i.GetValue("Number").ToString());
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void CollectCheckedChildNodes(TreeListNode node)
        {
            // Depth-first: an unchecked node is still descended into, so a checked employee under
            // an unchecked department is found.
            foreach (TreeListNode i in node.Nodes)
            {
                if (i.Checked)
                {
                    switch (i.GetValue("Type").ToString())
                    {
                        case "D":
                            AddSelectedDepartment(i.GetValue("Number").ToString());
                            break;
                        case "E":
                            this.selectedEmployees.Add(i.GetValue("Number").ToString());
                            break;
                        default:
                            break;
                    }
                }

                if (i.Nodes.Count > 0)
                {
                    CollectCheckedChildNodes(i);
                }
            }
        }

        private void AddSelectedDepartment(string number)
        {
            try
            {
                bool existsInArray = false;

                // An empty number is skipped. Otherwise the number is added only when no equal
                // string is listed: with "3","7", adding "7" changes nothing and adding "9" gives
                // "3","7","9".
                if (number != "")
                {
                    if (selectedDepartments.Count > 0)
                    {
                        foreach (string i in selectedDepartments)
                        {
                            if (i == number)
                            {
                                existsInArray = true;
                                break;
                            }
                        }
                    }

                    if (!existsInArray)
                    {
                        this.selectedDepartments.Add(number);
                    }
                }
            }
            catch (Exception msg)
            {
                // Any failure shows the generic load error instead of propagating.
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }

        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            UpdateSelectionText();
        }

        private void UpdateSelectionText()
        {
            try
            {
                // Both lists are rebuilt from the tree's current check states.
                this.selectedDepartments.Clear();
                this.selectedEmployees.Clear();

                CollectSelection(treeList1, null);

                string textdep = "";

                // For each chosen number, every tree row of the matching Type with that Number
                // gives its Global.ColumnAlias text. An employee number listed twice shows its
                // name twice.
                foreach (object selecteddep in selectedDepartments)
                {
                    foreach (DataRow ddep in ((DataTable)(treeList1.DataSource)).Rows)
                    {
                        if ((selecteddep.ToString() == ddep["Number"].ToString()) && (ddep["Type"].ToString() == "D"))
                        {
                            if (textdep.Length > 0)
                            {
                                textdep = textdep + "; " + ddep[Global.ColumnAlias].ToString();
                            }
                            else
                            {
                                textdep = ddep[Global.ColumnAlias].ToString();
                            }
                        }
                    }
                }

                string textemp = "";

                foreach (object selectedemp in selectedEmployees)
                {
                    foreach (DataRow demp in ((DataTable)(treeList1.DataSource)).Rows)
                    {
                        if ((selectedemp.ToString() == demp["Number"].ToString()) && (demp["Type"].ToString() == "E"))
                        {
                            if (textemp.Length > 0)
                            {
                                textemp = textemp + "; " + demp[Global.ColumnAlias].ToString();
                            }
                            else
                            {
                                textemp = demp[Global.ColumnAlias].ToString();
                            }
                        }
                    }
                }

                string text = "";

                // With departments A and B and employee C the text is "<Departments>: A; B;
                // <Employees>: C". A trailing "; " left when no employee is chosen is cut by the
                // step below.
                if (textdep.Length > 0)
                {
                    text = Global.ResMan.GetString("Departments") + ": " + textdep + "; ";
                }

                if (textemp.Length > 0)
                {
                    text = text + Global.ResMan.GetString("Employees") + ": " + textemp;
                }

                // Trims, drops one trailing semicolon, and trims again.
                if (text.Trim().EndsWith(";"))
                {
                    text = text.Trim().Substring(0, text.Trim().Length - 1).Trim();
                }

                this.popupContainerEdit1.Text = text;
            }
            catch (Exception msg)
            {
                // A failure while reading the tree shows the load error and leaves the editor text
                // unchanged; the lists can be left partly filled.
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds the grid from the current checks and period; the tree is not reloaded.
            LoadReport();
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Sends the rows of the last successful LoadReport.
            ExportVacations();
        }

        private void popupContainerEdit1_Click(object sender, EventArgs e)
        {
            if (this.popupContainerEdit1.EditValue == null)
            {
                this.popupContainerEdit1.EditValue = "";
            }

            this.popupContainerEdit1.ShowPopup();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        private void OnControlEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The tree of the selection pop-up: the departments (Type "D", Number their id) and, under
        /// each, its employees (Type "E", Number their number).
        /// </summary>
        private void LoadDepartmentsAndEmployees()
        {
            try
            {
                // On failure the error is logged and shown instead of propagating, so construction
                // still completes.
                Global.LoadDepartmentsAndEmployees(treeList1);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("PHC vacations, load tree ", ex);
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The approved vacations of the employees chosen (themselves or their departments) that
        /// touch the period, in the grid.
        /// </summary>
        private void LoadReport()
        {
            // Refreshes the lists from the current checks before they are turned into employee
            // IDs.
            UpdateSelectionText();

            // Reads the tree's own table, so it needs the data source set by
            // LoadDepartmentsAndEmployees.
            DataTable tree = (DataTable)treeList1.DataSource;
            ArrayList chosen = new ArrayList();
            foreach (DataRow row in tree.Rows)
            {
                // An employee row is taken when its own Number was checked or its ParentID is a
                // checked department's Number. Each ID enters once, so an employee chosen both
                // ways is queried once.
                if (row["Type"].ToString() == "E" && (selectedEmployees.Contains(row["Number"].ToString()) || selectedDepartments.Contains(row["ParentID"].ToString())))
                {
                    if (!chosen.Contains(row["ID"].ToString())) chosen.Add(row["ID"].ToString());
                }
            }
            // Nothing chosen: a prompt is shown, and result and the grid keep their previous
            // contents.
            if (chosen.Count == 0)
            {
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("SelectEmployees"), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // A new table on each load, so an export only sees rows from this load.
            result = new DataTable("EmployeesVacations");
            result.Columns.Add("ID", typeof(string));
            result.Columns.Add("rhEmployeeNumber", typeof(string));
            result.Columns.Add("Number", typeof(string));
            result.Columns.Add("Name", typeof(string));
            result.Columns.Add("Department", typeof(string));
            result.Columns.Add("StartDate", typeof(DateTime));
            result.Columns.Add("EndDate", typeof(DateTime));
            result.Columns.Add("Days", typeof(int));
            result.Columns.Add("Observations", typeof(string));

            time.track.logic.Logic logic = Parametro.appLogic.Logic;
            foreach (string idEmployee in chosen)
            {
                // Both bounds are passed as dates at midnight. A null table skips that employee.
                DataTable vacations = logic.DbMethods.GetEmployeeDatePeriodVacations(idEmployee, dateEditStart.DateTime.Date, dateEditStop.DateTime.Date);
                if (vacations == null) continue;
                foreach (DataRow vacation in vacations.Rows)
                {
                    // The department name is the alias column of the first tree row whose ID
                    // equals the vacation's idDepartment, or empty when no row matches.
                    DataRow[] department = tree.Select("ID = '" + vacation["idDepartment"] + "'");
                    DateTime start = Convert.ToDateTime(vacation["startDate"]);
                    DateTime end = Convert.ToDateTime(vacation["endDate"]);
                    // Days counts both ends: a start and end on the same date give 1, and three
                    // consecutive dates give 3.
                    result.Rows.Add(vacation["idVacations"].ToString(), vacation["rhEmployeeNumber"].ToString(), vacation["number"].ToString(), vacation["emplName"].ToString(),
                        department.Length > 0 ? department[0][Global.ColumnAlias].ToString() : "", start, end, CountDays(start.Date, end.Date, ""), vacation["comments"].ToString());
                }
            }

            gridControl1.DataSource = result;
            gridView1.BestFitColumns();
        }

        /// <summary>
        /// Sends the vacations of the grid to the PHC API, each by its id: added, or changed when PHC
        /// has it already. The employee is the payroll number, else the number.
        /// </summary>
        private async void ExportVacations()
        {
            if (result == null || result.Rows.Count == 0)
            {
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("TheTableHasNoData"), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // The button stays disabled while the awaited calls run, so a second click cannot
            // start another export until this one ends.
            simpleButtonExport.Enabled = false;
            // Gathers one line per rejected row, each line starting with a carriage return.
            string refused = "";
            try
            {
                time.track.logic.PhcApi api = PHCAdapter.Api();
                foreach (DataRow row in result.Rows)
                {
                    // A payroll number of " 123 " is sent as "123". One that is blank or only
                    // spaces falls back to Number, which is used untrimmed.
                    string number = row["rhEmployeeNumber"].ToString().Trim() == "" ? row["Number"].ToString() : row["rhEmployeeNumber"].ToString().Trim();
                    DateTime start = (DateTime)row["StartDate"], end = (DateTime)row["EndDate"];
                    int days = (int)row["Days"];
                    // Update is tried only when Add returns false. A row is counted as refused
                    // only when both return false. An exception from either call ends the loop and
                    // its message is appended.
                    if (!await api.AddVacations(row["ID"].ToString(), start, end, number, days) && !await api.UpdateVacations(row["ID"].ToString(), start, end, number, days))
                    {
                        refused += "\r" + number + " " + row["Name"];
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("PHC vacations, export ", ex);
                refused += "\r" + ex.Message;
            }
            // Re-enabled whether the loop finished or an exception stopped it.
            simpleButtonExport.Enabled = true;

            // An empty refused text means every row was accepted. Otherwise the error lists each
            // refused number and name, and any exception message.
            this.msgBox.Show(this.ButtonOK, refused == "" ? Global.ResMan.GetString("SuccessfullyAdded") : Global.ResMan.GetString("Error") + ":" + refused, "",
                MessageBoxButtons.OK, refused == "" ? MessageBoxIcon.Information : MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private int CountDays(DateTime start, DateTime end, string reference)
        {
            int count = 0;

            // Counts calendar days from start to end with both ends included; LoadReport passes
            // both at midnight, so the span is a whole number of days.
            var dayspan = end - start;

            // Same date: exactly one day.
            if (dayspan.TotalDays == 0)
            {
                dayspan = dayspan.Add(new TimeSpan(1, 0, 0, 0));
                count = 1;
            }
            else if (dayspan.TotalDays > 0)
            {
                // Moves start forward one day at a time until it passes end. For start on day 1
                // and end on day 3, the loop counts days 1, 2 and 3 and returns 3. An end before
                // start skips both branches and returns 0.
                do
                {
                    count++;
                    start = start.Add(new TimeSpan(1, 0, 0, 0));
                    dayspan = end - start;
                }
                while (dayspan.TotalDays >= 0);
            }

            return count;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not when
            // disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
