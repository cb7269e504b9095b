/*
 * Lets the user pick employees in a department tree, load their cost center allocations for a date
 * range into a grid through the SAP logic object, and export that table to a chosen folder. The
 * constructor creates the SAP object, sets the date formats and column widths, and builds the tree
 * from the program's department and employee queries. Clicks and Space run OnBeforeCheckNode, a
 * toggle and OnAfterCheckNode, which keep selectedDepartments, selectedEmployees and the popup
 * text in step. Refresh has to run before Export, because Export passes the table Refresh stored
 * in result to ExportCostCenterAllocation with the current dates and folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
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


namespace time.track
{
    /// <summary>
    /// This control exports the cost center allocations to SAP.
    /// </summary>
    [ToolboxItem(false)]
    public partial class SAPPelbevoExportCostCenterAllocation : XtraUserControl
    {
        private Integration_SAP patternForm;
        /// <summary>
        /// SAP logic object created once in the constructor and used both to read the allocations
        /// and to export them.
        /// </summary>
        private readonly time.track.logic.SAP sap;
        private readonly FormMain main;
        /// <summary>
        /// The table in result goes unchanged to sap.ExportCostCenterAllocation; Refresh fills it
        /// with the dates' allocations.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Department ids as strings, seeded with "1" on each tree load and kept free of duplicates
        /// by Contains checks.
        /// </summary>
        private ArrayList selectedDepartments;
        /// <summary>
        /// Employee ids as strings that Refresh passes to GetDataCostCenterAllocation.
        /// </summary>
        private ArrayList selectedEmployees;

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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCostCenter;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnpercentage;

        /// <summary>
        /// Class initialization.
        /// </summary>
        /// <param name="main"></param>
        public SAPPelbevoExportCostCenterAllocation(FormMain main)
        {
            this.main = main;
            InitializeComponent();

            InitializeLanguageResource();

            // Parametro.appLogic.Logic is read here and again by LoadPopupContainerData, so it has
            // to be set before this control is created.
            sap = new time.track.logic.SAP(Parametro.appLogic.Logic);

            dateEditStart.DateTime = DateTime.Today;
            dateEditStop.DateTime = DateTime.Today;

            // Mask and display use the app culture's short date pattern, so dates are typed and
            // shown in that culture's form.
            dateEditStart.Properties.Mask.EditMask = main.culture.DateTimeFormat.ShortDatePattern;
            dateEditStart.Properties.DisplayFormat.FormatString = main.culture.DateTimeFormat.ShortDatePattern;
            dateEditStop.Properties.Mask.EditMask = main.culture.DateTimeFormat.ShortDatePattern;
            dateEditStop.Properties.DisplayFormat.FormatString = main.culture.DateTimeFormat.ShortDatePattern;

            // Five grid columns get a fixed width of 200 after localisation and before any data is
            // bound.
            gridColumnCompany.Width = 200;
            gridColumnNumber.Width = 200;
            gridColumnName.Width = 200;
            gridColumnStartDate.Width = 200;
            gridColumnEndDate.Width = 200;

            // The tree is loaded once here. Later popups reload it only if it has no nodes.
            LoadPopupContainerData();

            Dock = DockStyle.Fill;
        }

        public SAPPelbevoExportCostCenterAllocation(string SAP)
        {
        }

        /// <summary>
        /// Keeps a reference to the integration form.
        /// </summary>
        /// <param name="control"></param>
        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
        }

        /// <summary>
        /// Export CostCenter Modelo R para SAP 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The check fails when either date text or the popup text is empty, or when the popup
            // shows the no-selection message.
            if (string.IsNullOrWhiteSpace(dateEditStart.Text) | string.IsNullOrWhiteSpace(dateEditStop.Text) | string.IsNullOrEmpty(popupContainerEdit1.Text) ||
                !string.IsNullOrEmpty(popupContainerEdit1.Text) && popupContainerEdit1.Text == main.GetLanguageMessage("NoSelectedEmployee"))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired1") + Environment.NewLine + Environment.NewLine + main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired2"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(textEditFilePath.Text))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("FileInformationRequired"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Dates are read from the editors at export time, so changing them after Refresh
            // changes these values but not the rows in result.
            var filest = dateEditStart.DateTime.Date;
            var filepo = dateEditStop.DateTime.Date;
            var fileDestination = textEditFilePath.Text;

            // result is whatever the last Refresh loaded. Before any Refresh it is still null and
            // is passed on as such.
            sap.ExportCostCenterAllocation(filest, filepo, fileDestination, result);

            // The success message appears once ExportCostCenterAllocation returns.
            XtraMessageBox.Show(main.GetLanguageMessage("FileSuccessfullyExported"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Validates the filters and shows the cost center allocations in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(dateEditStart.Text) | string.IsNullOrWhiteSpace(dateEditStop.Text) | string.IsNullOrEmpty(popupContainerEdit1.Text) ||
                !string.IsNullOrEmpty(popupContainerEdit1.Text) && popupContainerEdit1.Text == main.GetLanguageMessage("NoSelectedEmployee"))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired1") + Environment.NewLine + Environment.NewLine + main.GetLanguageMessage("MonthlyAttendanceReportFilterRequired2"), Parametro.appParameters.BrandAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the employees checked in the tree are read, as the absences export does.
            result = sap.GetDataCostCenterAllocation(dateEditStart.DateTime.Date, dateEditStop.DateTime.Date, selectedEmployees);
            // Whatever GetDataCostCenterAllocation returns becomes the grid's data source, and no
            // message is shown when it has no rows.
            gridControl1.DataSource = result;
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

            // The tree is cleared and rebuilt, and the lists are recreated below, so any earlier
            // selection is dropped.
            treeList1.ClearNodes();

            treeList1.BeginUnboundLoad();

            // Node values are Id, Type, Name and Number. The root's Id is "-1" and its Type is
            // empty, so the Department and Employee tests skip it.
            var parentForRootNodes = treeList1.AppendNode(
                new object[] {"-1", "", Parametro.appParameters.BrandAppName + ": " + Environment.MachineName, ""}, null);
            parentForRootNodes.StateImageIndex = 0;
            // The departments and their employees of the program's database.
            var SqlDepartment = Parametro.appLogic.Logic.DbMethods.getAllDepartments();

            foreach (DataRow row in SqlDepartment.Rows)
            {
                // Ids are stored as strings, the department's Number is left empty, and the
                // selection lists hold ids in the same string form.
                var parentForSubRootNodes = treeList1.AppendNode(new object[] {row["idDepartment"].ToString(), "Department", row["name"], ""}, parentForRootNodes);
                // One employee query runs per department.
                var resultEmployee = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(row["idDepartment"].ToString());
                foreach (DataRow r in resultEmployee.Rows)
                    treeList1.AppendNode(new object[] {r["idEmployees"].ToString(), "Employee", r["name"], r["number"].ToString()}, parentForSubRootNodes);
            }

            treeList1.EndUnboundLoad();
            treeList1.ExpandToLevel(1);

            selectedDepartments = new ArrayList();
            // Seeds department id 1, a string as the ids OnAfterCheckNode adds. The loop below
            // checks that node if found and runs OnAfterCheckNode on it, which adds it to the lists
            // and sets the popup text.
            selectedDepartments.Add("1");

            selectedEmployees = new ArrayList();

            // The text is cleared here. OnAfterCheckNode on the seeded node sets it again; if no
            // node has Id "1", it stays empty.
            popupContainerEdit1.Text = "";

            treeList1.Update();

            // The loops walk a copy made by ToArray because OnAfterCheckNode adds to the list
            // being read, and an ArrayList enumerator does not allow changes during enumeration.
            if (selectedDepartments != null)
                foreach (var iid in selectedDepartments.ToArray())
                {
                    var node = treeList1.FindNodeByFieldValue("Id", iid.ToString());

                    if (node != null)
                    {
                        // The seeded department is checked without OnBeforeCheckNode, so its
                        // employee nodes stay unchecked. Only the department id is recorded, while
                        // the popup count includes all of its employees.
                        node.Checked = true;

                        OnAfterCheckNode(node);
                    }
                }

            if (selectedEmployees != null)
                foreach (var iid in selectedEmployees.ToArray())
                {
                    var node = treeList1.FindNodeByFieldValue("Id", iid.ToString());

                    if (node != null)
                    {
                        node.Checked = true;

                        OnAfterCheckNode(node);
                    }
                }
        }

        /// <summary>
        /// Controls the processing of checking nodes.
        /// </summary>
        /// <param name="node"></param>
        private void OnBeforeCheckNode(TreeListNode node)
        {
            // A department click first gives its employees the state the department is about to
            // take. The caller then inverts the clicked node.
            if (node.GetValue("Type").ToString() == "Department")
                foreach (TreeListNode child in node.Nodes) child.Checked = !node.Checked;
        }

        /// <summary>
        /// Controls the processing of checking nodes.
        /// </summary>
        /// <param name="node"></param>
        private void OnAfterCheckNode(TreeListNode node)
        {
            // Both lists are updated from the toggled node, and earlier toggles are kept.
            if (node.Checked && node.Nodes.Count > 0 && node.GetValue("Type").ToString() == "Department")
                AddNodesToSelectedDepartments(node, true);

            // An employee leaf changes only its own id. Any node with children, including the
            // root, passes the toggle on to children whose state already matches, which
            // OnBeforeCheckNode has arranged for a department's employees.
            if (node.Checked && node.Nodes.Count == 0 && node.GetValue("Type").ToString() == "Employee") AddNodesToSelectedEmployees(node, true);
            else if (node.Checked && node.Nodes.Count > 0) AddNodesToSelectedEmployees(node, true);

            if (!node.Checked && node.Nodes.Count > 0 && node.GetValue("Type").ToString() == "Department")
                AddNodesToSelectedDepartments(node, false);

            if (!node.Checked && node.Nodes.Count == 0 && node.GetValue("Type").ToString() == "Employee") AddNodesToSelectedEmployees(node, false);
            else if (!node.Checked && node.Nodes.Count > 0) AddNodesToSelectedEmployees(node, false);

            // The count covers the root's direct children, and a checked department adds all of
            // its employees. A checked department of four employees shows "4" followed by the
            // Selected message.
            var count = 0;
            for (var i = 0; i < treeList1.Nodes.FirstNode.Nodes.Count; i++)
                if (treeList1.Nodes.FirstNode.Nodes[i].Checked)
                {
                    if (treeList1.Nodes.FirstNode.Nodes[i].GetValue("Type").ToString() == "Employee") count++;
                    else if (treeList1.Nodes.FirstNode.Nodes[i].GetValue("Type").ToString() == "Department") count = count + treeList1.Nodes.FirstNode.Nodes[i].Nodes.Count;
                }

            popupContainerEdit1.Text = count == 0 ? main.GetLanguageMessage("NoSelectedEmployee") : count + " " + main.GetLanguageMessage("Selected");
        }

        /// <summary>
        /// Records or drops the department id as a string, and Contains keeps a single copy.
        /// Employee children fail the Department and child-count tests, so the loop below changes
        /// nothing when departments hold only employees.
        /// </summary>
        private void AddNodesToSelectedDepartments(TreeListNode node, bool isChecked)
        {
            if (node.Checked == isChecked && node.Nodes.Count > 0 && node.GetValue("Type").ToString() == "Department")
            {
                if (isChecked)
                {
                    if (!selectedDepartments.Contains(node.GetValue("Id").ToString()))
                        selectedDepartments.Add(node.GetValue("Id").ToString());
                }
                else if (selectedDepartments.Contains(node.GetValue("Id").ToString()))
                    selectedDepartments.Remove(node.GetValue("Id").ToString());

                for (var i = 0; i < node.Nodes.Count; i++)
                    if (node.Nodes[i].Checked == isChecked)
                    {
                        var child_node = node.Nodes[i];
                        AddNodesToSelectedDepartments(child_node, isChecked);
                    }
            }
        }

        /// <summary>
        /// Descends into the children whose checked state equals isChecked and records or drops the
        /// id of each employee leaf. After OnBeforeCheckNode checks a department's three employees,
        /// checking that department adds all three ids, and a child in the other state is skipped.
        /// </summary>
        private void AddNodesToSelectedEmployees(TreeListNode node, bool isChecked)
        {
            if (node.Checked == isChecked && node.Nodes.Count == 0 && node.GetValue("Type").ToString() == "Employee")
            {
                if (isChecked)
                {
                    if (!selectedEmployees.Contains(node.GetValue("Id").ToString()))
                        selectedEmployees.Add(node.GetValue("Id").ToString());
                }
                else if (selectedEmployees.Contains(node.GetValue("Id").ToString()))
                    selectedEmployees.Remove(node.GetValue("Id").ToString());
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
            // The state image serves as the check box: index 3 for checked and 2 for unchecked.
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
            var Info = treeList1.CalcHitInfo(e.Location);

            // Only a hit on the state image toggles a node. OnBeforeCheckNode has to run before
            // the flip so that it reads the department's old state.
            if (Info.HitInfoType == HitInfoType.StateImage)
            {
                var clickedNode = Info.Node;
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

            // Space on the focused node runs the same three steps as a click on its state image.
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
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // The root's name set first is replaced in both branches. With more than one
            // department id and no employee ids, the else shows the employee count, so the text
            // becomes "0" followed by the Selected message.
            popupContainerEdit1.Text = treeList1.Nodes.FirstNode.GetValue("Name").ToString();

            if (selectedDepartments.Count <= 1 && selectedEmployees.Count <= 0)
                popupContainerEdit1.Text = main.GetLanguageMessage("NoSelectedEmployee");
            else
                popupContainerEdit1.Text = selectedEmployees.Count + " " + main.GetLanguageMessage("Selected");
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupContainerEdit1_QueryPopUp(object sender, EventArgs e)
        {
            // The tree is built only when it is empty, so earlier selections are kept.
            if (treeList1.Nodes.Count == 0) LoadPopupContainerData();
        }

        /// <summary>
        /// Controls toggle button behavior.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = main.GetLanguageMessage("SelectLocationToDownloadFile");
            try
            {
                // A desktop folder named after the machine is created if it is missing and then
                // preselected. An existing folder is not preselected, so SelectedPath keeps its
                // earlier value.
                var x = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Environment.MachineName + "年 Reports");

                if (!Directory.Exists(x))
                {
                    Directory.CreateDirectory(x);
                    folderBrowserDialog1.SelectedPath = x;
                }

                // The path text changes only when the dialog is confirmed with OK. Any exception
                // from creating the folder or showing the dialog is swallowed and leaves the text
                // as it was.
                if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
                    textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
            catch
            {
                // ignored
            }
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
    }
}
