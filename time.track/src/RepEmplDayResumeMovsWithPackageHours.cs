/*
 * Lists a day resume for each selected employee over a date range, with entries, exits, hour
 * totals and hour-bank balances, and turns the listed rows into a preview or designer report. A
 * department and employee tree in a popup feeds three selection lists through the check handlers.
 * RefreshSelectedEmployees rebuilds those lists and the popup text when the popup closes or the
 * choice is reset. Search and Recalculate both go to UpdateRecalculateReportData. CreateReport
 * hands result, selectedEmployees and searchStart/searchStop to one of two report classes.
 * setFormMainReference must run first, because exit, row colors and both report paths use main.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Resources;
using time.track.logic;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class RepEmplDayResumeMovsWithPackageHours : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables
        /// <summary>
        /// Host form. Exit, row coloring, the no-data message and CreateReport all dereference it,
        /// so setFormMainReference must have set it before any of them runs.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Start and end of the range handed to the report's addData together with the rows. In
        /// this class only CreateReport reads them.
        /// </summary>
        private DateTime searchStart;
        private DateTime searchStop;
        /// <summary>
        /// Holds the name value of each checked department node (type "0"), at most once each. Two
        /// departments with the same name therefore share one entry, and unchecking either one
        /// removes it.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        /// <summary>
        /// Holds the id value, not the name, of each checked employee node (type "1"), at most once
        /// each. It is added on check and removed on uncheck.
        /// </summary>
        private readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// Emptied by RefreshSelectedEmployees and then passed, with the two name lists, to
        /// GetSelectedEmployees.
        /// </summary>
        private readonly ArrayList selectedIdEmployees;
        /// <summary>
        /// Rows the reports are built from. When it is null or has no rows, both the report button
        /// and the designer button stop with the no-data message.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Employee table given to addData as the first argument, ahead of result.
        /// </summary>
        private DataTable selectedEmployees;
        /// <summary>
        /// Created on the first designer opening and kept, so its DesignPanelLoaded handler is
        /// attached only once.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAbsenceInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditShowDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHasErrors;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditShowColors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHoursMonthBefore;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHoursBalanceDay;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnackageHoursBalanceMonth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHoursBalanceMonthAccumulated;
        private DevExpress.XtraEditors.CheckEdit checkEditShowMovementsDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovementsDetails;
        #endregion

        #region Constructors
        /// <summary>
        /// The readonly lists must be created here, in the constructor. InitializeLanguageResource
        /// runs before they exist, which is harmless because it only sets captions and touches no
        /// list.
        /// </summary>
        public RepEmplDayResumeMovsWithPackageHours()
        {
            InitializeComponent();
            InitializeLanguageResource();

            selectedDepartmentsName = new ArrayList();
            selectedEmployeesName = new ArrayList();
            selectedIdEmployees = new ArrayList();
        }
        #endregion

        #region Form Events

        /// <summary>
        /// No other code in this class assigns main, so this call has to come before any handler
        /// that uses it.
        /// </summary>
        public void setFormMainReference(FormMain fm) {
            main = fm;
        }

        /// <summary>
        /// Every caption comes from a resource key. The five entry and exit column pairs reuse one
        /// ENTRY text and one EXIT text with the pair number appended. For example, if ENTRY
        /// resolves to "Entry", the third pair reads "Entry 3" and "Exit 3".
        /// </summary>
        public void InitializeLanguageResource() {
            layoutControlItem1.Text = GetResource("FROM");
            layoutControlItem2.Text = GetResource("TO");

            gridColumnEmpId.Caption = GetResource("SETUPEMPLOYESETUP_MASK1");
            gridColumnEmpNumber.Caption = GetResource("NUMBER");
            gridColumnEmpName.Caption = GetResource("NAME");
            gridColumnEmpDep.Caption = GetResource("DEPARTMENT");

            gridColumnMovEntry1.Caption = GetResource("ENTRY")+" 1";
            gridColumnMovExit1.Caption = GetResource("EXIT") + " 1";
            gridColumnMovEntry2.Caption = GetResource("ENTRY") + " 2";
            gridColumnMovExit2.Caption = GetResource("EXIT") + " 2";
            gridColumnMovEntry3.Caption = GetResource("ENTRY") + " 3";
            gridColumnMovExit3.Caption = GetResource("EXIT") + " 3";
            gridColumnMovEntry4.Caption = GetResource("ENTRY") + " 4";
            gridColumnMovExit4.Caption = GetResource("EXIT") + " 4";
            gridColumnMovEntry5.Caption = GetResource("ENTRY") + " 5";
            gridColumnMovExit5.Caption = GetResource("EXIT") + " 5";
            gridColumnMovementsDetails.Caption = GetResource("DETAILSMOVEMENTS");

            gridColumnAbsenceInfo.Caption = GetResource("GRID_USERDAYRESUMEABSENCEINFO");
            gridColumnExpectedWorkHours.Caption = GetResource("GRID_USERDAYRESUMEEXPECTEDHOURS");
            gridColumnEfectiveWorkHours.Caption = GetResource("GRID_USERDAYRESUMEEFECTIVEHOURS");
            gridColumnExtraHours.Caption = GetResource("GRID_USERDAYRESUMEEXTRA_HOURS");            
            gridColumnLateTime.Caption = GetResource("LATE_COMERS");
            gridColumnExtraInfo.Caption = GetResource("EXTRA_INFO");

            gridColumnPackageHoursMonthBefore.Caption = GetResource("RESUMEHOURSPACKMONTHBEFORE");
            gridColumnPackageHoursBalanceDay.Caption = GetResource("RESUMEHOURSPACKBALDAY");
            gridColumnackageHoursBalanceMonth.Caption = GetResource("RESUMEHOURSPACKBALMONTH");
            gridColumnPackageHoursBalanceMonthAccumulated.Caption = GetResource("RESUMEHOURSPACKBALACCMON");

            checkEditShowAbsenceInfo.Text = GetResource("SETUPTIMEUNITINDEX3");
            checkEditShowColors.Text = GetResource("SHOW_COLORS");
            checkEditShowMovementsDetails.Text = GetResource("SHOW_MOVEMENTS_DETAILS");

            simpleButtonSearch.Text = GetResource("USER_DAY_RESUME_SEARCH");
            simpleButtonRecalculate.Text = GetResource("USER_DAY_RESUME_RECALCULATE");

            checkEditShowDetails.Text = GetResource("SHOW_DETAILS");
            gridColumnHasErrors.Caption = GetResource("ERRORS");
            bttGenerateReport.Text = GetResource("RPTSCALERICHEDITGENERATEREPORT");
            simpleButtonExit.Text = GetResource("EXIT");
            bt_designerReport.Text = GetResource("REPORTSDESIGNER");
        }

        //Carregar os dados de departamento e funcionários da treeview
        private void LoadEmployeesTree()
        {
            #region dataTable treeview
            // Builds one flat table in display order, with each department row followed directly
            // by its employees. The type column is "0" for a department and "1" for an employee,
            // and the selection handlers switch on that value.
            DataTable dt = new DataTable();
            DataTable tmp = new DataTable();

            dt.Columns.Add("id", Type.GetType("System.String"));
            dt.Columns.Add("type", Type.GetType("System.String"));
            dt.Columns.Add("number", Type.GetType("System.Int32"));
            dt.Columns.Add("name", Type.GetType("System.String"));

            DataRow row;
            // Only departments that are not soft-deleted are read. The literal '0' becomes the
            // type and the code becomes the number.
            string sql = "select idDepartment as id,'0' as type,code as number,name from Department where deletedAt is null";
            dt = GeneralFunctions.DBSelect(sql);

            // The item columns copy id, name and number, so department rows and employee rows
            // expose the same fields. The image index is 0 for a department and 1 for an employee.
            dt.Columns.Add("itemDepId");
            dt.Columns.Add("itemDepName");
            dt.Columns.Add("itemDepNumber");
            dt.Columns.Add("itemDepImIndex");

            // The loop bound reads the live row count, and i is moved past every employee
            // inserted, so the next pass lands on the next department. Example: departments A and
            // B, with A having two employees. After A the rows are A, e1, e2, B and i is 2; ++i
            // gives 3, which is B.
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                dt.Rows[i]["itemDepId"] = dt.Rows[i]["id"];
                dt.Rows[i]["itemDepName"] = dt.Rows[i]["name"];
                dt.Rows[i]["itemDepNumber"] = dt.Rows[i]["number"];
                dt.Rows[i]["itemDepImIndex"] = 0;

                // Employees of the current department that are not soft-deleted, in number order.
                sql = "select idEmployees as id,number,name from Employees where deletedAt is null and idDepartment = '" + dt.Rows[i]["id"].ToString() + "' order by number";
                tmp = GeneralFunctions.DBSelect(sql);
                foreach (DataRow r in tmp.Rows)
                {
                    row = dt.NewRow();
                    row["id"] = r["id"];
                    row["number"] = r["number"];
                    row["name"] = r["name"];
                    row["itemDepId"] = r["id"];
                    row["itemDepName"] = r["name"];
                    row["itemDepNumber"] = r["number"];
                    row["itemDepImIndex"] = 1;
                    row["type"] = "1";
                    // Inserting at i + 1 and then incrementing i places each employee after the
                    // previous one, so the query's number order is kept under the department.
                    dt.Rows.InsertAt(row, i + 1);
                    i++;
                }
            }
            #endregion
            // The popup panel takes the editor's minimum popup width before the table is bound and
            // every node is expanded.
            popupContainerControl1.Width = popupContainerEdit1.Properties.PopupFormMinSize.Width;
            treeList1.DataSource = dt;
            treeList1.ExpandAll();
        }

        /// <summary>
        /// Clears the choice of employees and the rows listed.
        /// </summary>
        private void OnReset(object sender, EventArgs e)
        {
            // Unchecking the nodes alone leaves the three lists untouched.
            // RefreshSelectedEmployees then clears them and rewrites the editor text.
            foreach (TreeListNode node in treeList1.GetNodeList())
                node.Checked = false;
            RefreshSelectedEmployees();
            // With result set to null, the report and designer buttons show the no-data message
            // until new rows are loaded.
            result = null;
            LoadResult();
        }

        /// <summary>
        /// When showDetails is true, layout item 5 is shown and items 3 and 6 are hidden; false
        /// does the reverse. False also unchecks the movements-details box, so CreateReport then
        /// builds the report without movement details.
        /// </summary>
        private void SetDetailsVisibility(bool showDetails)
        {
            layoutControlItem3.Visibility = (showDetails == true) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem5.Visibility = (showDetails == true) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem6.Visibility = (showDetails == true) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (!showDetails)
                checkEditShowMovementsDetails.Checked = false;

        }
        #endregion

        #region select employees

        /// <summary>
        /// An empty editor text is replaced by the ALL resource text; any other text is left as it
        /// is.
        /// </summary>
        private void UpdateEmployeesText(object sender, EventArgs e)
        {
            popupContainerEdit1.Text = "" == popupContainerEdit1.Text ?
                 GetResource("ALL") : popupContainerEdit1.Text;
        }

        /// <summary>
        /// Empties all three selection lists and passes them, together with every tree node, to
        /// GetSelectedEmployees. The string it returns becomes the popup editor text.
        /// </summary>
        private void RefreshSelectedEmployees()
        {
            selectedIdEmployees.Clear();
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();

            simpleButtonExit.Focus();
            popupContainerEdit1.Text = GetSelectedEmployees(treeList1.GetNodeList(), selectedIdEmployees, selectedDepartmentsName, selectedEmployeesName);
        }

        /// <summary>
        /// Raises the stop date to the start date whenever the start is later, so the range is
        /// never reversed. Example: a start on the 10th and a stop on the 5th make the stop the
        /// 10th, a one-day range. Convert.ToDateTime turns a null value into DateTime.MinValue.
        /// </summary>
        private void AdjustStopDate(BaseEdit startEdit, DevExpress.XtraEditors.BaseEdit stopEdit)
        {
            if (Convert.ToDateTime(dateEditStart.EditValue) > Convert.ToDateTime(dateEditStop.EditValue))
            {
                dateEditStop.EditValue = dateEditStart.EditValue;
            }
        }

        /// <summary>
        /// Clears the start editor's error first, then sets messages for a start or stop value that
        /// is not a DateTime and for a start later than the stop.
        /// </summary>
        private void dateEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dxErrorProvider1.SetError(dateEditStart, "");
            if (!(dateEditStart.EditValue is DateTime))
                dxErrorProvider1.SetError(dateEditStart, GetResource("SETUPSEARCHTIME_MASK9"));
            if (!(dateEditStop.EditValue is DateTime))
                dxErrorProvider1.SetError(dateEditStart, GetResource("SETUPSEARCHTIME_MASK10"));
            if (Convert.ToDateTime(dateEditStart.EditValue) > Convert.ToDateTime(dateEditStop.EditValue))
            {
                dxErrorProvider1.SetError(dateEditStop, GetResource("SETUPSEARCHTIME_MASK8"));
            }
        }

        //Verificar se as datas são válidas
        private void ValidateDates(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // end counts how many of two checks pass: start not after stop, and a span of at most
            // 90 days. It reaches -2 only when both hold. Example: a 30-day range gives -2, while
            // a 100-day range fails the span check and leaves -1.
            int end = 0;
            if (Convert.ToDateTime(dateEditStart.EditValue) <= Convert.ToDateTime(dateEditStop.EditValue))
                --end;
            if (Convert.ToDateTime(dateEditStop.EditValue) - Convert.ToDateTime(dateEditStart.EditValue) <= TimeSpan.FromDays(90))
                --end;
            if (end < -1)
                e.Cancel = false;
            return;
        }


        private void ExpandTree()
        {
            treeList1.ExpandAll();
        }

        /// <summary>
        /// Checks the whole subtree depth-first, children before the node. For each node it calls
        /// UpdateSelectionUpwards with true, which adds the node and then processes the ancestors
        /// with false. Example: a top-level department D with e1 and e2 ends with e1 and e2 in the
        /// id list and D's name in the department list, because D itself is added last.
        /// </summary>
        private void CheckNodeRecursive(TreeListNode node)
        {
            if (node.HasChildren)
            {
                foreach (TreeListNode nnode in node.Nodes)
                {
                    CheckNodeRecursive(nnode);
                }
            }
            node.Checked = true;
            UpdateSelectionUpwards(node, true);
        }

        /// <summary>
        /// Only the starting node receives isChecked. Every ancestor is processed with false, so
        /// its name or id is removed from its list. A type other than "0" or "1" changes no list
        /// but still climbs to the parent.
        /// </summary>
        private void UpdateSelectionUpwards(TreeListNode node, bool isChecked)
        {
            // The null guard covers a call with no node, and the ParentNode check below ends the
            // climb at the root.
            if (node == null) return;
            switch (node.GetValue("type").ToString())
            {
                case "0":
                    if (isChecked)
                    {
                        if (!selectedDepartmentsName.Contains(node.GetValue("name"))) selectedDepartmentsName.Add(node.GetValue("name"));
                    }
                    else selectedDepartmentsName.Remove(node.GetValue("name"));
                    break;
                case "1":
                    if (isChecked)
                    {
                        if (!selectedEmployeesName.Contains(node.GetValue("id"))) selectedEmployeesName.Add(node.GetValue("id"));
                    }
                    else selectedEmployeesName.Remove(node.GetValue("id"));
                    break;
            }
            if (node.ParentNode != null)
                UpdateSelectionUpwards(node.ParentNode, false);
        }

        /// <summary>
        /// Applies isChecked to this node's list entry and, for a department, to every node below
        /// it. It never touches ancestors. Unlike CheckNodeRecursive, it does not set Checked on
        /// the children, so it only changes list contents.
        /// </summary>
        private void UpdateSelectionDownwards(TreeListNode node, bool isChecked)
        {
            switch (node.GetValue("type").ToString())
            {
                case "0":
                    if (isChecked)
                    {
                        if (!selectedDepartmentsName.Contains(node.GetValue("name"))) selectedDepartmentsName.Add(node.GetValue("name"));
                    }
                    else selectedDepartmentsName.Remove(node.GetValue("name"));
                    foreach (TreeListNode cnode in node.Nodes)
                    {
                        UpdateSelectionDownwards(cnode, isChecked);
                    }
                    break;
                case "1":
                    if (isChecked)
                    {
                        if (!selectedEmployeesName.Contains(node.GetValue("id"))) selectedEmployeesName.Add(node.GetValue("id"));
                    }
                    else selectedEmployeesName.Remove(node.GetValue("id"));
                    break;
            }
        }

        /// <summary>
        /// Flips the node's check state. Employees, and nodes whose first child has children of its
        /// own, go through UpdateSelectionDownwards. Any other department is unchecked through
        /// UpdateSelectionUpwards or checked together with its whole subtree through
        /// CheckNodeRecursive. Example: a department holding only employees takes the second path.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (e.Node.CheckState.ToString().Equals("Checked"))
            {
                if ((e.Node.HasChildren && e.Node.Nodes[0].HasChildren) || e.Node.GetValue("type").ToString().Equals("1"))
                {
                    e.Node.Checked = false;
                    UpdateSelectionDownwards(e.Node, false);
                }
                else
                {
                    e.Node.Checked = false;
                    UpdateSelectionUpwards(e.Node, false);
                }
            }
            else
            {
                if ((e.Node.HasChildren && e.Node.Nodes[0].HasChildren) || e.Node.GetValue("type").ToString().Equals("1"))
                {
                    e.Node.Checked = true;
                    UpdateSelectionDownwards(e.Node, true);
                }
                else
                {
                    CheckNodeRecursive(e.Node);
                }
            }
            // After each change the editor text is rebuilt from all nodes, so it follows the check
            // states.
            popupContainerEdit1.Text = GetSelectedEmployees(treeList1.GetNodeList());
        }

        /// <summary>
        /// Space on the focused node applies the same flip as a click on the state image. Any other
        /// key, or no focused node, does nothing.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Space) return;
            TreeListNode n = treeList1.FocusedNode;
            if (n == null) return;
            if (n.CheckState.ToString().Equals("Checked"))
            {
                n.Checked = false;
                if ((n.HasChildren && n.Nodes[0].HasChildren) || n.GetValue("type").ToString().Equals("1"))
                {
                    UpdateSelectionDownwards(n, false);
                }
                else
                {
                    UpdateSelectionUpwards(n, false);
                }
            }
            else
            {
                n.Checked = true;
                if ((n.HasChildren && n.Nodes[0].HasChildren) || n.GetValue("type").ToString().Equals("1"))
                {
                    UpdateSelectionDownwards(n, true);
                }
                else
                {
                    CheckNodeRecursive(n);
                }
            }
            popupContainerEdit1.Text = GetSelectedEmployees(treeList1.GetNodeList());
        }

        /// <summary>
        /// Acts only when the hit lands on a node's state image. That node is focused first, so a
        /// following Space flips the same node, and then the same check/uncheck rules as the other
        /// handlers apply.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeList tree = (TreeList)sender;
            TreeListHitInfo info = tree.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (info.HitInfoType == HitInfoType.StateImage)
            {
                tree.SetFocusedNode(info.Node);
                if (info.Node.CheckState.ToString().Equals("Checked"))
                {
                    if ((info.Node.HasChildren && info.Node.Nodes[0].HasChildren) || info.Node.GetValue("type").ToString().Equals("1"))
                    {
                        info.Node.Checked = false;
                        UpdateSelectionDownwards(info.Node, false);
                    }
                    else
                    {
                        info.Node.Checked = false;
                        UpdateSelectionUpwards(info.Node, false);
                    }
                }
                else
                {
                    info.Node.Checked = true;
                    if ((info.Node.HasChildren && info.Node.Nodes[0].HasChildren) || info.Node.GetValue("type").ToString().Equals("1"))
                    {
                        UpdateSelectionDownwards(info.Node, true);
                    }
                    else
                    {
                        CheckNodeRecursive(info.Node);
                    }
                }
                popupContainerEdit1.Text = GetSelectedEmployees(treeList1.GetNodeList());
            }
        }

        /// <summary>
        /// Removes the parent's entry and every higher ancestor's entry, leaving the node itself
        /// unchanged. A top-level node has no parent, so nothing happens.
        /// </summary>
        private void UpdateParentSelection(TreeListNode node)
        {
            if (node.ParentNode != null)
            {
                UpdateSelectionUpwards(node.ParentNode, false);
            }
        }

        private void ExpandAll_Click(object sender, EventArgs e)
        {
            treeList1.ExpandAll();
        }

        /// <summary>
        /// Closing the popup rebuilds the three lists and the editor text from the tree's current
        /// state.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            RefreshSelectedEmployees();
        }

        #endregion

        #region Report
        private void LoadReport()
        {
            LoadResult();
        }
        #endregion

        #region XRReport Events
        private void ReportDataRequested(object sender, EventArgs e)
        {
            LoadResult();
        }
        #endregion

        #region Validation of Rows

        /// <summary>
        /// Search passes null to UpdateRecalculateReportData and Recalculate passes 0; that
        /// argument is the only difference between the two buttons.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            UpdateRecalculateReportData(null);
        }

        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            UpdateRecalculateReportData(0);
        }

        #endregion

        #region Cell colors

        /// <summary>
        /// RefreshData makes the grid style its rows again, so switching colors on or off repaints
        /// them.
        /// </summary>
        private void checkEditShowColors_CheckedChanged(object sender, EventArgs e)
        {
            gridView1.RefreshData();
        }

        /// <summary>
        /// With colors on, each data row (handle 0 and up) takes its back color from
        /// GetAbsenceColor for that row's absence info text and main. Negative handles, such as
        /// group rows, keep the default look.
        /// </summary>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (checkEditShowColors.Checked)
            {
                GridView view = sender as GridView;

                if (e.RowHandle >= 0)
                {
                    e.Appearance.BackColor = GeneralFunctions.GetAbsenceColor(view.GetRowCellValue(e.RowHandle, gridColumnAbsenceInfo).ToString(), main);
                }
            }
        }

        #endregion

        /// <summary>
        /// Asks the host form to remove this control, so main must already be set.
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// The designer's Save writes the report's layout (SaveCommandHandler).
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // A new handler is added each time a design panel loads, so every opened panel has its
            // own.
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        /// <summary>
        /// The day resume listed with the hour bank (with the movements' details when shown) in
        /// the preview, as the portal's report.
        /// </summary>
        private void OnGenerateReport(object sender, EventArgs e)
        {
            // A null result and an empty one both stop here with the no-data message, so
            // CreateReport never receives an empty table from this path.
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            CreateReport().ShowPreview();
        }

        /// <summary>
        /// The movements-details box picks the report class. Both classes receive identical addData
        /// arguments, including the company name from the logic layer's parameters. Every call
        /// builds a new report, so the preview and the designer never share one instance.
        /// </summary>
        private DevExpress.XtraReports.UI.XtraReport CreateReport()
        {
            if (checkEditShowMovementsDetails.Checked)
            {
                EmplDayResumeMovsWithPackageHoursAndMovsDetailsXtraReport details = new EmplDayResumeMovsWithPackageHoursAndMovsDetailsXtraReport(main.logicLayer);
                details.addData(selectedEmployees, result, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
                return details;
            }
            EmplDayResumeMovsWithPackageHoursXtraReport report = new EmplDayResumeMovsWithPackageHoursXtraReport(main.logicLayer);
            report.addData(selectedEmployees, result, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
            return report;
        }

        /// <summary>
        /// Opens the report of the rows listed in the report designer.
        /// </summary>
        private void OnOpenDesigner(object sender, EventArgs e)
        {
            // Uses the same no-data check as the preview button.
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // The controller is created once and kept, so DesignPanelLoaded is subscribed a single
            // time however often the designer is opened.
            if (mdiController == null)
            {
                mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
                mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            }
            // The report is built fresh on each opening, so it follows the movements-details box
            // as it stands at that moment.
            mdiController.OpenReport(CreateReport());
        }

        /// <summary>
        /// disposing is true only on an explicit Dispose call. Only then is the designer's
        /// components container released, before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>A report's layout (as its designer saves it), to be kept as a resource.</summary>
        private static byte[] ReportLayout(DevExpress.XtraReports.UI.XtraReport report)
        {
            // ToArray copies the saved bytes, so the returned array stays valid after the using
            // block disposes the stream.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                report.SaveLayout(stream);
                return stream.ToArray();
            }
        }

        #region XRDesignMdiController Events

        /// <summary>
        /// Writes a new default rpt_user_day_resume_movs layout into rpt_user_day_resume_movs.resx
        /// under the key repdayresume.TimeTrack.Reports, when that file is not there yet. The
        /// command and its arguments do not change what is written.
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        {
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }

            /// <summary>
            /// A missing folder is created and the file written. If the folder exists, the file is
            /// written only when it is absent, so an existing layout file is never overwritten.
            /// </summary>
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
                // Joined with "\\", giving StartupPath\TimeTrack\Reports\ below the application's
                // startup folder.
                string DIR = System.Windows.Forms.Application.StartupPath + "\\" + "TimeTrack" + "\\" + "Reports" + "\\";
                string file = "rpt_user_day_resume_movs.resx";
                if (!System.IO.Directory.Exists(DIR)) {
                    System.IO.Directory.CreateDirectory(DIR);

                    using (ResXResourceWriter writer = new ResXResourceWriter(DIR + file)){
                        writer.AddResource("repdayresume.TimeTrack.Reports", ReportLayout(new EmplDayResumeMovsWithPackageHoursXtraReport(Parametro.appLogic.Logic)));
                        // Generate writes the collected resources to the file; Close and the using
                        // block then end the writer.
                        writer.Generate();
                        writer.Close();
                    }                    
                } else
                {
                    if (!System.IO.File.Exists(DIR + file))
                    {
                        using (ResXResourceWriter writer = new ResXResourceWriter(DIR + file))
                        {
                            writer.AddResource("repdayresume.TimeTrack.Reports", ReportLayout(new EmplDayResumeMovsWithPackageHoursXtraReport(Parametro.appLogic.Logic)));
                            writer.Generate();
                            writer.Close();
                        }
                    }
                }
            }
            /// <summary>
            /// Claims only SaveFile, so HandleCommand runs for it; every other command goes on to
            /// the next handler.
            /// </summary>
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler) {
                // Example: SaveFile sets useNextHandler to false and returns true. Any other
                // command sets it to true and returns false.
                useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile);
                return !useNextHandler;
            }
        }
        #endregion
    }
}
