/*
 * Lists a year's vacation summary for a chosen set of employees and writes it to a text file
 * through the sap logic object. A popup holds a checkable tree with one root, the departments and
 * their employees. ReadSelection turns its fully checked nodes into id lists. The refresh button
 * expands departments into employees, fetches each one's vacations for the start date's year, and
 * binds the rows kept in result to the grid. The export button needs a checked employee and a
 * folder, builds result first if no refresh has run, and hands it to sap.generateFileVacations.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using time;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class SAPVacations : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set through SetPatternFormReference.
        /// </summary>
        private Integration_SAP patternForm;
        /// <summary>
        /// Checked department, section and cost-center ids as strings; null until ReadSelection
        /// first runs.
        /// </summary>
        private ArrayList selectedDepartments;
        /// <summary>
        /// Checked employee ids as strings; the export refuses to run while this is null or empty.
        /// </summary>
        private ArrayList selectedEmployees;
        /// <summary>
        /// Holds the rows of the last refresh, the table the export writes; null until the refresh
        /// button has run once.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Built along with the control from the application's logic object; it supplies both the
        /// vacation query and the file writer.
        /// </summary>
        private readonly time.track.logic.SAP sap = new time.track.logic.SAP(Parametro.appLogic.Logic);
        /// <summary>
        /// Set only by the FormMain constructor. simpleButtonExport_Click dereferences it, so that
        /// handler needs an instance built with a FormMain.
        /// </summary>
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
        /// <summary>
        /// Only its year is used: it picks the vacation year queried.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnYear;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberDays;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        /// <summary>
        /// Folder the export writes into; empty text stops the export.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public SAPVacations(FormMain main)
        {
            // The controls must exist before captions, icons and tree are set.
            InitializeComponent();
            this.main = main;
            //Initialize language resource
            InitializeLanguageResource();
            //Open database connection
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString);
            // The connection is opened only as a test. On failure the message shows and ExitThread
            // ends the thread's message loop, while the constructor still goes on to the icons and
            // tree.
            if (!Data.DBUtils.OpenConnection(ref connection))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("ConnectionFailed"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.ExitThread();
            }

            //Adding icons
            LoadIcons();
            // The tree is built after the icons, so node types can index images.
            LoadTree();
        }
        /// <summary>
        /// Builds only the controls: captions, icons and tree are not loaded here, and main stays
        /// null.
        /// </summary>
        public SAPVacations(string SAP)
        {
            InitializeComponent();
        }
        #endregion

        #region Other methods

        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
        }


        #endregion

        #region Language rsource inicialization

        public void InitializeLanguageResource()
        {
            // Captions come from the resources, so they follow the current language.
            treeList1.Columns["treeListColumnNumber"].Caption = Resx.Number;
            treeList1.Columns["treeListColumnName"].Caption = Resx.Name;

            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
            // These two captions are fixed text and do not follow the resources.
            gridColumnYear.Caption = "Ano";
            gridColumnNumberDays.Caption = "Nr. Dias";

        }

        #endregion


        #region Treelist

        /// <summary>
        /// Load colors and icons to the controls
        /// </summary>
        private void LoadIcons()
        {
            // The image order matches the tree element type values, since treeList1_GetStateImage
            // uses a node's type as its image index.
            imageCollection1.Images.Add(time.track.Properties.Resources.departments_64);
            imageCollection1.Images.Add(time.track.Properties.Resources.enable_employee);
            imageCollection1.Images.Add(time.track.Properties.Resources.add_all);
        }

        /// <summary>
        /// Fills the popup tree, its nodes checkable: under one root (type -1, which the selection
        /// ignores; the check walks up to it) each department with its employees under it.
        /// </summary>
        private void LoadTree()
        {
            // The check boxes carry the selection that ReadState reads.
            treeList1.OptionsView.ShowCheckBoxes = true;
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            // No department table leaves the tree empty, without even the root.
            if (departments == null) return;
            // Root: an empty id, type -1, the all-employees caption and an empty number.
            TreeListNode root = treeList1.AppendNode(new object[] { "", -1, Resx.AllEmployees, "" }, null);
            foreach (DataRow department in departments.Rows)
            {
                // Department node under the root: its id, the Department type, its name and no
                // number.
                TreeListNode node = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), (int)General.TreeElementType.Department, department["name"].ToString(), "" }, root);
                // One employee query per department.
                DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(department["idDepartment"].ToString());
                // A null employee table leaves the department without children.
                if (employees == null) continue;
                foreach (DataRow employee in employees.Rows)
                {
                    // Employee node: id, Employee type, name and number; ReadSelection collects
                    // the id.
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), (int)General.TreeElementType.Employee, employee["name"].ToString(), employee["number"].ToString() }, node);
                }
            }
        }

        /// <summary>
        /// The nodes checked in the tree: a table of their ids and types.
        /// </summary>
        private DataSet ReadState()
        {
            // The columns are untyped, so the type is read back as text and parsed by
            // ReadSelection.
            DataTable table = new DataTable();
            table.Columns.Add("treeListColumnId");
            table.Columns.Add("treeListColumnType");
            // Every node in the tree is visited.
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // Only fully Checked nodes are listed; Indeterminate ones are not.
                if (node.Checked) table.Rows.Add(node.GetValue("treeListColumnId"), node.GetValue("treeListColumnType"));
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// Check tree childs node
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNodes(TreeListNode node)
        {
            // Pushes this node's check state down to every descendant, then recomputes the
            // ancestors. A top-level node has no ancestors to recompute.
            if (node.Nodes.Count > 0)
            {
                // Read once: the walk up from the first child turns this node Indeterminate, and
                // the later children must still take the state it was given.
                bool isChecked = node.Checked;
                foreach (TreeListNode t in node.Nodes)
                {
                    // Each child takes the state read above. Worked case: checking a department
                    // with three employees leaves all three Checked. Through the leaf walks, the
                    // department and the root end Indeterminate, so the selection holds three
                    // employees and no department.
                    t.Checked = isChecked;
                    if (isChecked)
                    {
                        // While the node is still Checked, its ancestors are recomputed to
                        // Indeterminate. This is skipped on an uncheck, where the leaf walks do
                        // it.
                        CheckParentNode(node, false);
                    }
                    // Recursion reaches the leaves, whose else branch recomputes the ancestors
                    // bottom-up.
                    CheckChildNodes(t);
                }
            }
            else
            {
                // A leaf keeps its own state and only its ancestors change. A department with no
                // employees therefore stays Checked and reaches the selection as a department.
                CheckParentNode(node, false);
            }

        }

        /// <summary>
        /// Check parent node
        /// </summary>
        /// <param name="node"></param>
        private void CheckParentNode(TreeListNode node, bool hasCheckedChild)
        {
            // A top-level node has nothing above it to update.
            if (node.ParentNode == null)
                return;
            //set as a default value
            if (!hasCheckedChild)
            {
                // Reset first so the sibling scan alone decides, unless a lower level already
                // found a checked node.
                node.ParentNode.CheckState = CheckState.Unchecked;
            }
            //get the childnodes of a givel parent node

            TreeListNodes siblings = node.ParentNode.Nodes;
            foreach (TreeListNode item in siblings)
            {
                // Only fully Checked siblings count here.
                if (item.Checked)
                {
                    hasCheckedChild = true;
                    break;
                }

            }
            //if the parent node has checked child node, then check the parent node
            if (node.ParentNode.ParentNode != null)
            {
                // Ancestors become Indeterminate, never Checked, and the flag travels up so the
                // whole chain follows: a checked employee makes its department and the root
                // Indeterminate.
                if (hasCheckedChild)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                    CheckParentNode(node.ParentNode, true);
                }
                else
                {
                    // No checked sibling and none below: the parent is cleared and the walk goes
                    // on up.
                    node.ParentNode.CheckState = CheckState.Unchecked;
                    CheckParentNode(node.ParentNode, false);
                }
            }
            else
            {
                // The top-level parent is set without recursing further.
                if (hasCheckedChild)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    node.ParentNode.CheckState = CheckState.Unchecked;
                }
            }

        }

        /// <summary>
        /// Uncheck all items that child has checked
        /// </summary>
        /// <param name="node"></param>
        private void UncheckChildNodes(TreeListNode node, bool indeterminate)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                // Post-order: grandchildren are cleared before their parent is looked at.
                UncheckChildNodes(child, false);
                if (child.Checked)
                {
                    // A Checked child is cleared; the node itself is changed only when it is
                    // Indeterminate.
                    child.CheckState = CheckState.Unchecked;
                }
                else
                {
                    // An Indeterminate child is walked again so it can fall to Unchecked once its
                    // children are clear.
                    if (child.CheckState == CheckState.Indeterminate)
                        UncheckChildNodes(child, true);
                }
            }

            // An Indeterminate node with no Checked child left drops to Unchecked.
            if (node.CheckState == CheckState.Indeterminate)
            {
                bool anyChildChecked = false;
                foreach (TreeListNode child in node.Nodes)
                {
                    if (child.Checked)
                    {
                        anyChildChecked = true;
                        break;
                    }
                }
                if (!anyChildChecked)
                    node.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Set icons and state
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            if (e.Node.GetValue("treeListColumnType").ToString() != "")
            {
                // Sections take the cost-center image.
                if (Int32.Parse(e.Node.GetValue("treeListColumnType").ToString()) == (int)General.TreeElementType.Section)
                {
                    e.NodeImageIndex = (int)General.TreeElementType.CostCenter;
                }
                else
                {
                    // Any other type, cost centers included, indexes the image list by its value;
                    // the root's -1 gives index -1.
                    e.NodeImageIndex = Int32.Parse(e.Node.GetValue("treeListColumnType").ToString());
                }
            }
        }

        /// <summary>
        /// Control the SPACE action
        /// </summary>
        private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Null when no node has focus, which skips the toggle.
            TreeListNode treeListNode = treeList1.FocusedNode;
            if (treeListNode != null)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space) //Bar pressed
                {
                    // Indeterminate is not Checked, so pressing space on a partly selected node
                    // checks it fully.
                    if (treeListNode.Checked)
                    {
                        treeListNode.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        treeListNode.CheckState = CheckState.Checked;
                    }
                    // Pushes the state down to the descendants and recomputes the ancestors.
                    CheckChildNodes(treeListNode);
                }
            }
        }

        /// <summary>
        /// Control the POINT and CLICK when is over
        /// </summary>
        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {

            // The node toggled is the focused one, taken before the hit test.
            TreeListNode treeListNode = treeList1.FocusedNode;
            DevExpress.XtraTreeList.TreeListHitInfo treeListHitInfo = treeList1.CalcHitInfo(e.X, e.Y);
            // Only a left click on the check box area counts.
            if ((treeListHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage && e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (treeListNode.Checked)
                {
                    treeListNode.CheckState = CheckState.Unchecked;
                }
                else
                {
                    treeListNode.CheckState = CheckState.Checked;
                }
                CheckChildNodes(treeListNode);
            }
        }

        #endregion

        #region filter for tree list

        /// <summary>
        /// Filter parents
        /// </summary>
        /// <param name="idNode"></param>
        private void ShowNodeAndParents(string idNode)
        {
            // Finds the node by its id, shows it and recurses through its parent's id, so its
            // chain of ancestors becomes visible too.
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = treeList1.FindNodeByFieldValue("treeListColumnId", idNode);
            treeListNode.Visible = true;
            if (treeListNode.ParentNode != null)
            {
                ShowNodeAndParents(treeListNode.ParentNode.GetValue("treeListColumnId").ToString());
            }
        }

        #endregion

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // The selection lists follow the tree each time the popup closes; refresh reads them
            // again anyway.
            ReadSelection();
        }

        private void ReadSelection()
        {
            // Both lists are rebuilt from scratch each time the popup closes. Departments,
            // sections and cost centers all go into selectedDepartments as strings, and so do the
            // employees into selectedEmployees. Rows of any other type are ignored.
            if (popupContainerControl1.IsDisposed == false)
            {
                if (popupContainerControl1 != null)
                {
                    selectedDepartments = new ArrayList();
                    selectedEmployees = new ArrayList();

                    DataSet ds = ReadState();
                    foreach (DataTable dt in ds.Tables)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The root's -1 matches none of the types and is skipped.
                            int type = Int32.Parse(dr["treeListColumnType"].ToString());
                            if (type == (int)General.TreeElementType.Department)
                            {
                                selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            }
                            else if (type == (int)General.TreeElementType.Section)
                            {
                                selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            }
                            else if (type == (int)General.TreeElementType.CostCenter)
                            {
                                selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            }
                            else if (type == (int)General.TreeElementType.Employee)
                            {
                                selectedEmployees.Add(dr["treeListColumnId"].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the year's vacation summary (SAP.getVacations) of the employees checked and of
        /// the employees of the departments checked, the year taken from the date: one row each,
        /// numbered 1, 2, 3 in table order.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Rereads the tree, so the rows match the current checks even if the popup was never
            // closed.
            ReadSelection();
            // A copy, so adding department employees leaves the field unchanged.
            ArrayList employees = new ArrayList(selectedEmployees ?? new ArrayList());
            // Null lists count as empty.
            foreach (string idDepartment in selectedDepartments ?? new ArrayList())
            {
                DataTable departmentEmployees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(idDepartment);
                if (departmentEmployees == null) continue;
                foreach (DataRow employee in departmentEmployees.Rows)
                {
                    // Ids already listed are not added again.
                    if (!employees.Contains(employee["idEmployees"].ToString())) employees.Add(employee["idEmployees"].ToString());
                }
            }

            // A new table on each refresh; the export writes whichever table the last refresh
            // built.
            result = new DataTable();
            // The six grid columns plus rhEmployeeNumber, code and total, all untyped.
            foreach (string column in new[] { gridColumnId.FieldName, gridColumnNumber.FieldName, gridColumnName.FieldName, gridColumnYear.FieldName, gridColumnNumberDays.FieldName, gridColumnType.FieldName, "rhEmployeeNumber", "code", "total" })
            {
                result.Columns.Add(column);
            }
            // Numbering runs across all employees: two rows for the first employee and one for the
            // second give 1, 2, 3.
            int k = 1;
            foreach (string idEmployee in employees)
            {
                // Only the year of the start date is used, so any day of a year queries that whole
                // year.
                DataTable vacations = sap.getVacations(idEmployee, dateEditStart.DateTime.Year);
                // Employees without a vacation table add no rows.
                if (vacations == null) continue;
                DataTable employee = Parametro.appLogic.Logic.DbMethods.getEmployee(idEmployee, true);
                // The name from the employee's first row, or empty text when none is found.
                string name = employee != null && employee.Rows.Count > 0 ? employee.Rows[0]["name"].ToString() : "";
                foreach (DataRow row in vacations.Rows)
                {
                    // Values by position: number k, rhEmployeeNumber as the number, the name and
                    // the year. Then total as the day count and code as the type, followed by
                    // rhEmployeeNumber, code and total again under their own names.
                    result.Rows.Add(k++, row["rhEmployeeNumber"], name, row["year"], row["total"], row["code"], row["rhEmployeeNumber"], row["code"], row["total"]);
                }
            }

            // Binding the new table replaces the previous refresh's grid.
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Writes the rows listed (SAP.generateFileVacations) to a file of the folder chosen.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Checks the lists of the last ReadSelection: at least one employee node must be
            // checked, and checked departments alone do not pass.
            if (this.selectedEmployees == null || this.selectedEmployees.Count <= 0)
            {
                XtraMessageBox.Show("Selecione pelo menos um colaborador", "Atenção");
            }
            else if (this.textEditFilePath.Text == "")
            {
                XtraMessageBox.Show(main.GetLanguageMessage("NoFilePath"), "Atenção");
            }
            else
            {
                // With no refresh yet, the refresh handler runs first so result exists before
                // writing.
                if (result == null) simpleButtonRefresh_Click(sender, e);
                // The file name is the prefix plus the time to the second.
                sap.generateFileVacations(System.IO.Path.Combine(this.textEditFilePath.Text, "SAPVacations_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"), result);
                XtraMessageBox.Show(main.GetLanguageMessage("SAPExportSuccess"));
            }
        }

        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            // The dialog starts at the computer root; only an OK close changes the path.
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textEditFilePath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        #region Dispose

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container's components are disposed only when disposing explicitly; the base
            // then disposes the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
