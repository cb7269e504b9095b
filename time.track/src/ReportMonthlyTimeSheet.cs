/*
 * Lets the user pick employees from a department tree and loads a monthly time sheet for a date
 * range on a BackgroundWorker, filling the grid and four summary tables for a report.
 * ActivateBackground reads the dates and the id list on the UI thread. Worker_DoWork optionally
 * recalculates, then runs five queries and returns everything in one array, which
 * Worker_RunWorkerCompleted unpacks into fields. GenerateReport_Click passes those fields to
 * ReportElements, and isAction travels with each run to choose the user id given to the designer
 * form. Tree clicks and the Space key spread check states, and applying the popup selection fills
 * the id and name lists the worker reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.utils;
using static time.track.FormMain;

namespace time.track {
    [ToolboxItem(false)]
    public partial class ReportMonthlyTimeSheet : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Set by setFormMainReference and needed before ShowReport or the choose-department
        /// message can work.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Range of the last successful run, taken from the worker result rather than from the
        /// editors. These dates are written into the faults table and passed to the report.
        /// </summary>
        DateTime searchStart;
        DateTime searchStop;
        /// <summary>
        /// Main time-sheet table of the last successful run. It is shown in the grid and passed to
        /// the report.
        /// </summary>
        DataTable result;
        /// <summary>
        /// Summary tables of the last successful run, filled from fixed slots of the worker result:
        /// absences from slot 4, delays from slot 5, extra hours from slot 6 and faults from slot
        /// 7.
        /// </summary>
        DataTable resultResumeDelays;
        DataTable resultResumeExtraHours;
        DataTable resultResumeAbsences;
        DataTable resultResumeFaults;
        DataTable selectedEmployees;
        DataTable selectedEmployeesResumeAbsences;
        DataTable selectedEmployeesResumeExtraHours;
        DataTable selectedEmployeesResumeDelays;
        DataTable selectedEmployeesResumeFaults;
        /// <summary>
        /// Filled by ApplySelection_Click. The id list is joined for each run, and the two name
        /// lists go to the report.
        /// </summary>
        readonly ArrayList selectedDepartmentsName = new ArrayList();
        readonly ArrayList selectedEmployeesName = new ArrayList();
        readonly ArrayList selectedIdEmployees = new ArrayList();
        /// <summary>
        /// Mode of the last run. ShowReport sets it to true, and each completed run overwrites it
        /// with the flag that run was started with. It picks the designer user id and is passed to
        /// the report.
        /// </summary>
        bool isAction;

        XRDesignMdiController mdiController;
        /// <summary>
        /// Created once in the constructor and reused for every run. All data moves between threads
        /// through its argument and result arrays.
        /// </summary>
        private readonly BackgroundWorker _worker;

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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndiurnalWork;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnnightWork;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnhasVacations;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnfullEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnisDayOff;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHoursFirstExtraHour;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnhasAbsences;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHoursSecondExtraHour;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHoursOnDayOff;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHoursFirstExtraHourNight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHoursSecondExtraHourNight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHoursOnDayOffNight;

        /// <summary>
        /// Captions are set right after the designer setup. Both worker handlers are attached once
        /// here, and each later ActivateBackground reuses this worker.
        /// </summary>
        public ReportMonthlyTimeSheet()
        {
            InitializeComponent();
            InitializeLanguageResource();

            _worker = new BackgroundWorker {WorkerReportsProgress = true};
            _worker.DoWork += Worker_DoWork;
            _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy with a
        /// previous run. The id list is joined here from the lists filled by the last apply; for
        /// example, ids 4, 7 and 12 become "4,7,12".
        /// </summary>
        public void ActivateBackground(bool value)
        {
            // The dates and ids are read here on the UI thread and handed to the worker.
            _worker.RunWorkerAsync(new object[] { value, dateEditStart.DateTime, dateEditStop.DateTime, String.Join(",", this.selectedIdEmployees.ToArray()) });
        }

        /// <summary>
        /// Runs on a thread-pool thread. Controls are touched only through BeginInvoke, and all
        /// inputs come from the argument array built by ActivateBackground.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            // Returned with the results so that completion stores it in the field, and the
            // designer and the report see the mode of the last run.
            bool action = (bool)args[0];
            // Queued to the UI thread, so the method goes on at once while the search button and
            // the tree are disabled there.
            BeginInvoke(new Action(() =>
            {
                simpleButtonSearch.Enabled = false;
                treeList1.Enabled = false;
            }));

            // Dates are passed to SQL with a four-digit year and two-digit month and day, so the
            // time of day is dropped.
            string startDate = ((DateTime)args[1]).ToString("yyyy-MM-dd");
            string endDate = ((DateTime)args[2]).ToString("yyyy-MM-dd");
            string idEmployeeslist = (string)args[3];
            // Only a run started with true rewrites the bonification hours before reading. A
            // search from the button passes false and reads the stored values.
            if (action)
            {
                SqlHelper.RecalculateBonificationHoursTable(idEmployeeslist, startDate, endDate);
            }
            // Worker_RunWorkerCompleted relies on this slot order: flag, start, stop, main table,
            // then the justifications, delays, hours-to-zero and faults results. The queries run
            // one after another on this thread, and an exception in any of them becomes e.Error.
            e.Result = new object[] {
                action, args[1], args[2],
                SqlHelper.SearchMonthlyTimeSheetReportBonifications(idEmployeeslist, startDate, endDate),
                SqlHelper.SearchReportJustifications(idEmployeeslist, startDate, endDate),
                SqlHelper.SearchReportDelays(idEmployeeslist, startDate, endDate),
                SqlHelper.SearchReportHoursToZero(idEmployeeslist, startDate, endDate),
                SqlHelper.SearchReportFaults(idEmployeeslist, startDate, endDate)
            };
        }

        /// <summary>
        /// An empty table leaves the grid with its previous data and only shows the no-result
        /// message. Otherwise the grid is rebound and its columns are fitted, with both paths
        /// queued through BeginInvoke.
        /// </summary>
        private void Worker_SetData(DataTable data)
        {
            if (data.Rows.Count == 0)
            {
                BeginInvoke(new Action(() =>
                {
                    XtraMessageBox.Show(LanguageHelper.MsgNoResultFound, LanguageHelper.MsgTimetrackInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }));
                return;
            }

            BeginInvoke(new Action(() =>
            {
                gridControl1.DataSource = data;
                gridView1.BestFitColumns();
            }));
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the run, here the UI thread, so
        /// the message box and the fields are set directly. Re-enabling the controls is still
        /// queued.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                simpleButtonSearch.Enabled = true;
                treeList1.Enabled = true;
            }));

            // After an error the fields keep the tables of the previous run. The error is shown,
            // and the grid keeps its previous data.
            if (e.Error != null)
            {
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, LanguageHelper.MsgTimetrackInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            object[] run = (object[])e.Result;
            // Fields are replaced together and only after an error-free run, so the report gets
            // tables, dates and mode from the same run.
            isAction = (bool)run[0];
            searchStart = (DateTime)run[1];
            searchStop = (DateTime)run[2];
            result = (DataTable)run[3];
            resultResumeAbsences = (DataTable)run[4];
            resultResumeDelays = (DataTable)run[5];
            resultResumeExtraHours = (DataTable)run[6];
            resultResumeFaults = (DataTable)run[7];
            // With one column or fewer, the grid is left unchanged, no message is shown and the
            // faults table gets no range columns, although the fields already hold the new tables.
            if (result.Columns.Count > 1)
            {
                Worker_SetData(result);
                // The search range is added to the faults table as two non-null DateTime columns.
                // DefaultValue fills rows added later, and the loop below writes the range into
                // the rows already present.
                resultResumeFaults.Columns.Add(new DataColumn("startDate", typeof(DateTime))
                {
                    DefaultValue = searchStart,
                    AllowDBNull = false
                });
                resultResumeFaults.Columns.Add(new DataColumn("endDate", typeof(DateTime))
                {
                    DefaultValue = searchStop,
                    AllowDBNull = false
                });
                foreach (DataRow item in resultResumeFaults.Rows)
                {
                    item["startDate"] = searchStart;
                    item["endDate"] = searchStop;
                }
            }
        }

        /// <summary>
        /// Must be called before the control is shown, since ShowReport and the task dialog go
        /// through main.
        /// </summary>
        public void setFormMainReference(FormMain fm) {
            this.main = fm;
        }

        /// <summary>
        /// Each layout item gets the same localized string for its visible text and for its
        /// customization-form text.
        /// </summary>
        public void InitializeLanguageResource() {
            this.layoutControlGroup1.CustomizationFormText = LanguageHelper.RmOptions;
            this.layoutControlGroup1.Text = LanguageHelper.RmOptions;
            this.layoutControlItem1.CustomizationFormText = LanguageHelper.DateStart;
            this.layoutControlItem1.Text = LanguageHelper.DateStart;
            this.layoutControlItem2.CustomizationFormText = LanguageHelper.End;
            this.layoutControlItem2.Text = LanguageHelper.End;
            this.simpleButtonSearch.Text = LanguageHelper.Search;
            this.simpleButtonExit.Text = LanguageHelper.Exit;
            this.bt_designerReport.Text = LanguageHelper.EditModel;
            this.bttGenerateReport.Text = LanguageHelper.Generate;
        }

        private void RegisterTreeListEvents() {
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeList1_KeyDown);
            this.treeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeList1_MouseClick);
        }

        private void ShowReport_Click(object sender, EventArgs e) {
            this.ShowReport(true);
        }

        /// <summary>
        /// With ActiveInvoiceEnd at 0, both editors get fixed dates from the code. Otherwise, for
        /// ActiveInvoiceEnd = N, the range runs from 1 December of year N-1 to 31 December of year
        /// N, which is thirteen months.
        /// </summary>
        private void ShowReport(bool action) {
            simpleButtonRecalculate.Width = 0;
            dateEditStart.DateTime = FormMain.ActiveInvoiceEnd == 0 ? new DateTime(2020, 01, 01) : new DateTime(FormMain.ActiveInvoiceEnd - 1, 12, 1); ;
            dateEditStop.DateTime = new DateTime(FormMain.ActiveInvoiceEnd == 0 ? 2020 : FormMain.ActiveInvoiceEnd, 12, 31);
            // isAction is true when the control is first shown; the first completed search
            // overwrites it with false.
            this.isAction = action;
            this.main.addXtraUserControl(this);
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e) {
            this.Search();
        }

        /// <summary>
        /// Stops quietly on an empty tree and with a warning when nothing is checked. A valid
        /// selection starts a background run without recalculation, and the grid fills only when
        /// that run completes.
        /// </summary>
        private void Search() {
            if (treeList1.Nodes.Count == 0) return;
            if (!MyCommon.CheckSelectedItemsListNet(treeList1)) {
                XtraMessageBox.Show(
                    LanguageHelper.MsgChooseAtLeastOneItem,
                    LanguageHelper.MsgTimetrackInfoTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            ActivateBackground(false);
        }

        /// <summary>
        /// Turns the first button of a ButtonEdit into a predefined delete button and leaves other
        /// editors as they are.
        /// </summary>
        private void SetDeleteButton(DevExpress.XtraEditors.BaseEdit source, DevExpress.XtraEditors.BaseEdit e) {
            if (e is ButtonEdit buttonEdit) {
                buttonEdit.Properties.Buttons[0].Kind = ButtonPredefines.Delete;
            }
        }

        /// <summary>
        /// A start later than the end sets a critical error, moves focus back and cancels leaving
        /// the editor. Equal dates pass and clear the error.
        /// </summary>
        private void DateEditStart_Validating(object sender, CancelEventArgs e) {
            if (this.dateEditStart.DateTime.CompareTo(this.dateEditStop.DateTime) > 0) {
                this.dxErrorProvider1.SetError(this.dateEditStart, LanguageHelper.MsgStartDate, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                this.dateEditStart.Select();
                e.Cancel = true;
            } else {
                this.dxErrorProvider1.SetError(this.dateEditStart, "");
            }
        }

        /// <summary>
        /// An end earlier than the start is refused in the same way, and an end equal to the start
        /// is accepted.
        /// </summary>
        private void DateEditStop_Validating(object sender, CancelEventArgs e) {
            if (dateEditStop.DateTime.CompareTo(dateEditStart.DateTime) < 0) {
                dxErrorProvider1.SetError(dateEditStop, LanguageHelper.MsgEndDate, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                dateEditStop.Select();
                e.Cancel = true;
            } else {
                dxErrorProvider1.SetError(dateEditStop, "");
            }
        }

        /// <summary>
        /// Checks the node whose id_employee value is "-1", then the children and grandchildren of
        /// the first root node only.
        /// </summary>
        private void CheckAllNodes() {
            TreeListNode nodes = treeList1.FindNodeByFieldValue("id_employee", "-1");
            if (nodes != null) {
                treeList1.SetNodeCheckState(nodes, System.Windows.Forms.CheckState.Checked);
            }
            foreach (TreeListNode node in treeList1.Nodes[0].Nodes) {
                treeList1.SetNodeCheckState(node, System.Windows.Forms.CheckState.Checked);
                foreach (TreeListNode node2 in node.Nodes) {
                    treeList1.SetNodeCheckState(node2, System.Windows.Forms.CheckState.Checked);
                }
            }

        }

        /// <summary>
        /// Recurses through nodes with children and looks only at checked leaves. A type "0" leaf
        /// adds its id, its name and, once, its parent's name, while other checked leaves add only
        /// their id. For example, a department with checked X and Y yields two ids, the names X and
        /// Y, and one department name.
        /// </summary>
        private void CollectSelectedEmployees(TreeListNode node) {
            foreach (TreeListNode item in node.Nodes) {
                if (item.Nodes.Count > 0) {
                    CollectSelectedEmployees(item);
                } else {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked) {
                        if (item.GetValue(treeListColumnType).ToString().Equals("0")) {
                            string employee = item.GetValue(treeListColumnName).ToString();
                            this.selectedIdEmployees.Add(item.GetValue(treeListColumnId));
                            this.selectedEmployeesName.Add(employee);

                            string department = item.ParentNode.GetValue(treeListColumnName).ToString();
                            // The Contains test keeps the department list free of repeats when
                            // several of its employees are checked.
                            if (!this.selectedDepartmentsName.Contains(department)) {
                                this.selectedDepartmentsName.Add(department);
                            }
                        } else {
                            this.selectedIdEmployees.Add(item.GetValue(treeListColumnId));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The parent follows its children: Checked when all are checked, Indeterminate when some
        /// are checked or partly checked, otherwise Unchecked. The walk then goes on up to the top.
        /// </summary>
        private void SetParentSelected(TreeListNode node, bool isChecked) {
            // Example: with four children where one is Indeterminate and none is Checked, the
            // parent becomes Indeterminate. With all four Checked it becomes Checked, and with
            // none Checked or Indeterminate it becomes Unchecked.
            TreeListNode pnode = node.ParentNode;
            // A node with no parent ends the walk upward.
            if (pnode == null) {
            } else {
                int checkedCount = 0;
                bool partly = false;
                foreach (TreeListNode cnode in pnode.Nodes) {
                    if (cnode.CheckState == System.Windows.Forms.CheckState.Checked) {
                        checkedCount++;
                    } else if (cnode.CheckState == System.Windows.Forms.CheckState.Indeterminate) {
                        partly = true;
                    }
                }
                if (checkedCount == pnode.Nodes.Count) {
                    pnode.CheckState = System.Windows.Forms.CheckState.Checked;
                } else if (checkedCount > 0 || partly) {
                    pnode.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                } else {
                    pnode.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                // Recursion moves one level up per call until it reaches a top-level node.
                SetParentSelected(pnode, isChecked);
            }
        }

        /// <summary>
        /// Depth first: each child's subtree is set before the child itself, and the starting node
        /// keeps its own state.
        /// </summary>
        private void SelectChilds(TreeListNode node, bool isChecked) {
            foreach (TreeListNode chnode in node.Nodes) {
                if (chnode.Nodes.Count > 0) {
                    SelectChilds(chnode, isChecked);
                }
                if (isChecked == true) {
                    chnode.CheckState = System.Windows.Forms.CheckState.Checked;
                } else {
                    chnode.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Rows whose type column is "1" get state image 2 when Indeterminate and 3 otherwise. All
        /// other rows keep the default image.
        /// </summary>
        private void TreeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
            if (treeList1.GetRowCellValue(e.Node, treeListColumnType).ToString().Equals("1")) {
                if (e.Node.CheckState == CheckState.Indeterminate) {
                    e.NodeImageIndex = 2;
                } else {
                    e.NodeImageIndex = 3;
                }
            }
        }

        /// <summary>
        /// Space is marked handled so the tree does not also process it. The cascade below replaces
        /// the tree's own toggle.
        /// </summary>
        private void TreeList1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Space) {
                e.Handled = true;
                TreeListNode node = this.treeList1.FocusedNode;
                if (node == null) return;

                // A Checked node visits its children with focus following each one. A leaf child
                // clears the whole subtree of the node. The first child with children of its own
                // starts Search, unchecks the node and ends the loop.
                if (node.CheckState == CheckState.Checked) {
                    foreach (TreeListNode child in node.Nodes) {
                        treeList1.FocusedNode = child;
                        if (child.HasChildren) {
                            Search();
                            node.CheckState = CheckState.Unchecked;
                            break;
                        } else {
                            child.CheckState = CheckState.Unchecked;
                            SelectChilds(node, false);
                        }
                    }
                } else {
                    // A node that is not Checked checks its whole subtree when a leaf child is
                    // visited. The first child with children of its own starts Search and ends the
                    // loop without changing the node.
                    foreach (TreeListNode child in node.Nodes) {
                        treeList1.FocusedNode = child;
                        if (child.HasChildren) {
                            Search();
                            break;
                        } else {
                            child.CheckState = CheckState.Checked;
                            SelectChilds(node, true);
                            node.CheckState = CheckState.Checked;
                        }
                    }
                }
                // Ancestors are recomputed from the node's new state. Focus is left on the last
                // child visited.
                SetParentSelected(node, node.Checked);
            }
        }

        /// <summary>
        /// Uses FocusedNode instead of a hit test, and runs the same cascade as the Space key on
        /// every click in the tree.
        /// </summary>
        private void TreeList1_MouseClick(object sender, MouseEventArgs e) {
            TreeListNode node = this.treeList1.FocusedNode;
            if (node == null) return;

            if (node.CheckState == CheckState.Checked) {
                foreach (TreeListNode child in node.Nodes) {
                    treeList1.FocusedNode = child;
                    if (child.HasChildren) {
                        Search();
                        node.CheckState = CheckState.Unchecked;
                        break;
                    } else {
                        child.CheckState = CheckState.Unchecked;
                        SelectChilds(node, false);
                    }
                }
            } else {
                foreach (TreeListNode child in node.Nodes) {
                    treeList1.FocusedNode = child;
                    if (child.HasChildren) {
                        Search();
                        break;
                    } else {
                        child.CheckState = CheckState.Checked;
                        SelectChilds(node, true);
                        node.CheckState = CheckState.Checked;
                    }
                }
            }
            SetParentSelected(node, node.Checked);
        }

        /// <summary>
        /// Clears the node and its whole subtree but leaves the ancestors' states unchanged.
        /// </summary>
        private void UncheckNode(TreeListNode node) {
            node.CheckState = CheckState.Unchecked;
            if (node.HasChildren) {
                SelectChilds(node, false);
            }
        }

        /// <summary>
        /// An open popup shows the choose-department message. A closed popup applies the current
        /// tree checks to the lists.
        /// </summary>
        private void PopupContainerEdit1_Click(object sender, EventArgs e) {
            if (popupContainerEdit1.IsPopupOpen) {
                this.ShowChooseDepartmentMessage();
            } else {
                this.ApplySelection_Click(sender, e);
            }
        }

        /// <summary>
        /// Each closing of the popup shows the message only; it does not apply the selection.
        /// </summary>
        private void PopupContainerEdit1_Closed(object sender, ClosedEventArgs e) {
            this.ShowChooseDepartmentMessage();
        }

        /// <summary>
        /// An exception while getting or showing the task dialog is caught and dropped, so the
        /// caller goes on without a message.
        /// </summary>
        private void ShowChooseDepartmentMessage() {
            try {
                var t = main.GetTaskDialog();

                t.Caption = LanguageHelper.MsgTimetrackTitle;
                t.Title = LanguageHelper.MsgTimetrackInfoTitle;
                t.Text = LanguageHelper.MsgChooseDepartment;
                t.CommonButtons = TaskDialogCommonButtons.Close;
                t.MainIcon = TaskDialogIcon.Warning;
                t.Show();
                return;
            } catch (Exception err) {
            }
        }

        /// <summary>
        /// The lists are emptied first so the next worker run sees only the current checks. The
        /// worker joins selectedIdEmployees into its id list when ActivateBackground is called.
        /// </summary>
        private void ApplySelection_Click(object sender, EventArgs e) {
            this.selectedDepartmentsName.Clear();
            this.selectedEmployeesName.Clear();
            this.selectedIdEmployees.Clear();
            if (popupContainerEdit1.Text.Equals(LanguageHelper.AllSelected)) {
                this.SetParentSelected(this.treeList1.Nodes[0], true);
                this.CollectSelectedEmployees(this.treeList1.Nodes[0]);
            } else {
                /*Gets the selected Department name to generate the report*/
                this.CollectSelectedEmployees(this.treeList1.Nodes[0]);
            }
            // ArrayList.Remove drops only the first element equal to the string "-1", and nothing
            // when there is no such element.
            this.selectedDepartmentsName.Remove("-1");
            this.selectedEmployeesName.Remove("-1");
            this.selectedIdEmployees.Remove("-1");
        }

        /// <summary>
        /// Rows are coloured only when they have the default border colour and column 12 of the
        /// row is not "HH:mm". The row is read from the grid by its handle, so the grid order
        /// does not matter.
        /// </summary>
        private void GridView1_RowStyle(object sender, RowStyleEventArgs e) {
            // GetDataRow gives null for handles with no data row, such as group rows, and those
            // rows are left unstyled.
            DataRow row = gridView1.GetDataRow(e.RowHandle);
            if (row == null) return;

            // Both checks run in turn, so a row whose imprecision text contains both
            // LanguageHelper.Late and MsgInicialPeriod ends up DarkOrange. HighPriority lets this
            // row colour win over column appearances.
            if (e.Appearance.BorderColor == gridView1.Appearance.VertLine.BorderColor && !row[12].ToString().Equals("HH:mm")) {
                if (row["imprecision"].ToString().Contains(LanguageHelper.Late)) {
                    e.HighPriority = true;
                    e.Appearance.ForeColor = System.Drawing.Color.Orange;
                }
                if (row["imprecision"].ToString().Contains(LanguageHelper.MsgInicialPeriod)) {
                    e.HighPriority = true;
                    e.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
                }
            }
        }

        /// <summary>
        /// In the all-selected case, only the first root's descendants are cleared. Otherwise every
        /// node from GetNodeList is unchecked, and the first root is then set to Unchecked
        /// directly.
        /// </summary>
        private void ClearSelection_Click(object sender, EventArgs e) {
            if (popupContainerEdit1.Text.Equals(LanguageHelper.AllSelected)) {
                this.SelectChilds(this.treeList1.Nodes[0], false);
            } else {
                List<TreeListNode> SelectedNodes = treeList1.GetNodeList();
                foreach (TreeListNode node in SelectedNodes) {
                    node.Checked = false;
                }
                TreeListNode parentNode = this.treeList1.Nodes[0];
                parentNode.CheckState = CheckState.Unchecked;

            }
        }

        /// <summary>
        /// isAction from the last run decides whether the designer form is created with
        /// ActiveUserID or with -1 as the first argument.
        /// </summary>
        private void MdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e) {
            if (isAction) {
                mdiController.DefaultFormFactory.CreateForm(FormMain.ActiveUserID, FormMain.MainConnection, FormMain.ActiveLicense, new ReportElements());
            } else {
                mdiController.DefaultFormFactory.CreateForm(-1, FormMain.MainConnection, FormMain.ActiveLicense, new ReportElements());
            }
        }
        /// <summary>
        /// DataSource is still null until a run has returned rows, so this guard asks for a search
        /// first. The tables and dates come from the fields of the last successful run.
        /// </summary>
        private void GenerateReport_Click(object sender, EventArgs e) {
            if (gridControl1.DataSource == null) {
                XtraMessageBox.Show(LanguageHelper.MustuseSearchTimeTrackReport, LanguageHelper.MsgTimetrackInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            string sp = "sRV_Report_Time_Sheets";
            ReportElements repo = new ReportElements();
            // The summary tables are passed as faults, absences, delays and extra hours, followed
            // by the range, the name lists and isAction.
            repo.Show(sp, LanguageHelper.RmMonthlyTimesheetReport, result, resultResumeFaults, resultResumeAbsences, resultResumeDelays, resultResumeExtraHours, searchStart, searchStop, null, selectedEmployeesName, selectedDepartmentsName, isAction);
        }

        /// <summary>
        /// Disposes the designer-created components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plugs into the report designer's command chain and saves the layout to the panel's file
        /// name.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler {
            readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel) {
                this.panel = panel;
            }

            /// <summary>
            /// After a save the panel is marked Saved and the save command is hidden, so
            /// CanHandleCommand refuses further saves until the state changes.
            /// </summary>
            public void HandleCommand(ReportCommand command, object[] args) {
                bool useNextHandler = false;
                if (!CanHandleCommand(command, ref useNextHandler))
                    return;

                SaveReport();
                panel.ReportState = ReportState.Saved;
                panel.SetCommandVisibility(ReportCommand.SaveFile, CommandVisibility.None);
            }

            /// <summary>
            /// Only SaveFile is taken over, including when the panel has no file name; every other
            /// command goes to the next handler. A report already in the Saved state is refused, so
            /// a repeated save does nothing.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler) {
                useNextHandler = command != ReportCommand.SaveFile;
                return !useNextHandler
                    && panel.ReportState != ReportState.Saved;
            }

            /// <summary>
            /// With an empty FileName nothing is written, yet HandleCommand still marks the report
            /// Saved and hides the save command.
            /// </summary>
            private void SaveReport() {
                if (panel.FileName != "") {
                    panel.Report.SaveLayout(panel.FileName);
                }

            }
        }
    }
}
