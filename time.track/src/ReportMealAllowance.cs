/*
 * Lets the user pick employees from a department tree, search their meal allowance records for a
 * date range, and pass the rows to a printed report. Tree clicks and the Space key spread check
 * states down through SelectChilds and up through SetParentSelected. Applying the popup selection
 * walks the checked leaves with CollectSelectedEmployees, filling three lists and a comma-joined
 * id string. Search sends that id string and both dates to SqlHelper and binds the returned table
 * to the grid. GenerateReport_Click then hands the same table, the stored dates and the name lists
 * to ReportElements, and a nested ICommandHandler saves designer layouts to the panel's file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.utils;
using static time.track.FormMain;

namespace time.track {
    [ToolboxItem(false)]
    public partial class ReportMealAllowance : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Set by setFormMainReference. ShowReport and ShowChooseDepartmentMessage both call
        /// through it, so it has to be set before either of them runs.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Dates of the last Search, read by GenerateReport_Click. The report therefore uses the
        /// range the rows were fetched for, even if the date editors were changed afterwards.
        /// </summary>
        DateTime searchStart;
        DateTime searchStop;
        /// <summary>
        /// Table returned by the last Search. It is also the grid's data source and the set of rows
        /// handed to the report.
        /// </summary>
        DataTable result;
        DataTable selectedEmployees;
        /// <summary>
        /// The three lists are filled by CollectSelectedEmployees and passed on to the report. The
        /// references are readonly, and their contents are cleared on each apply.
        /// </summary>
        readonly ArrayList selectedDepartmentsName = new ArrayList();
        readonly ArrayList selectedEmployeesName = new ArrayList();
        readonly ArrayList selectedIdEmployees = new ArrayList();
        /// <summary>
        /// Comma-joined ids built by ApplySelection_Click and sent by Search. It stays null until a
        /// selection has been applied at least once.
        /// </summary>
        string idEmployeeslist;

        XRDesignMdiController mdiController;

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
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchedules;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEffective;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDiscounts;

        /// <summary>
        /// Designer setup has to run first, because the event wiring and the captions that follow
        /// use the controls it creates.
        /// </summary>
        public ReportMealAllowance() {
            InitializeComponent();
            this.RegisterTreeListEvents();
            this.InitializeLanguageResource();
        }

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
            this.ShowReport();
        }

        /// <summary>
        /// Hands this control to the main form through main, so setFormMainReference must already
        /// have been called.
        /// </summary>
        private void ShowReport() {
            this.main.addXtraUserControl(this);
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e) {
            this.Search();
        }

        /// <summary>
        /// Stops quietly when the tree has no nodes, and stops with a warning when MyCommon finds
        /// no checked item. Otherwise it queries the database and rebinds the grid.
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

            // Both dates are kept as DateTime for the report. They go to SQL as text with a
            // four-digit year and two-digit month and day, so any time of day in the editors is
            // dropped from the query.
            searchStart = dateEditStart.DateTime;
            searchStop = dateEditStop.DateTime;
            string startDate = dateEditStart.DateTime.ToString("yyyy-MM-dd");
            string endDate = dateEditStop.DateTime.ToString("yyyy-MM-dd");

            // The query uses idEmployeeslist from the last apply of the popup, not the tree's
            // current checks. Checks changed since that apply only count after another apply.
            result = SqlHelper.SearchAllMealAllowance(this.idEmployeeslist, startDate, endDate);

            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Turns the first button of a ButtonEdit into a predefined delete button and leaves other
        /// editors as they are. Only the second argument is read.
        /// </summary>
        private void SetDeleteButton(DevExpress.XtraEditors.BaseEdit source, DevExpress.XtraEditors.BaseEdit e) {
            if (e is ButtonEdit buttonEdit) {
                buttonEdit.Properties.Buttons[0].Kind = ButtonPredefines.Delete;
            }
        }

        /// <summary>
        /// Refuses to leave the start editor while it is later than the end date: the error icon is
        /// set, focus is moved back, and e.Cancel keeps it there. Equal dates pass and clear the
        /// error with an empty text.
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
        /// Mirror check for the end editor: an end earlier than the start is refused, and an end
        /// equal to the start is accepted.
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
        /// Checks the node whose id_employee value is "-1", then every child and grandchild of the
        /// first root node. Levels deeper than that are not visited.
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
        /// Only leaves are inspected; nodes with children are just descended into, so a checked
        /// department with no checked leaves adds nothing. A checked leaf of type "0" adds its id,
        /// its name, and its parent's name once, while a checked leaf of any other type adds only
        /// its id. For example, a department with checked leaves X and Y gives two ids, the names X
        /// and Y, and the department name a single time.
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
                            // Contains keeps each department name only once, however many of its
                            // employees are checked.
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
            // Example: a parent with three children, two of them Checked, becomes Indeterminate.
            // With all three Checked it becomes Checked, and with none Checked and none
            // Indeterminate it becomes Unchecked.
            TreeListNode pnode = node.ParentNode;
            // A top-level node has no parent, which ends the upward walk.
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
                // Each call climbs one level, so every ancestor is recomputed from its own
                // children after the level below it has been settled.
                SetParentSelected(pnode, isChecked);
            }
        }

        /// <summary>
        /// Sets every descendant but not the node itself. Each child's subtree is set before the
        /// child, depth first.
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
        /// Only rows whose type column is "1" get a custom state image, chosen by whether their
        /// check is Indeterminate. All other rows keep the default image.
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
        /// Space is marked handled so the tree does not also process the key; the check change is
        /// made here instead.
        /// </summary>
        private void TreeList1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Space) {
                e.Handled = true;
                TreeListNode node = this.treeList1.FocusedNode;
                if (node == null) return;

                // For a Checked node, focus moves to each child in turn. A leaf child is unchecked
                // and SelectChilds clears all of the node's descendants. At the first child that
                // has children of its own, Search runs, the node is unchecked and the loop stops.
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
                    // For an Unchecked or Indeterminate node, a leaf child checks the node and all
                    // of its descendants. The first child with children of its own instead runs
                    // Search and stops the loop, leaving the node's own state as it was.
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
                // Ancestors are brought in line with the node's new state. Focus is left on the
                // last child visited, or on the node itself when it has no children.
                SetParentSelected(node, node.Checked);
            }
        }

        /// <summary>
        /// Acts on FocusedNode rather than on the node under the pointer, and repeats the Space-key
        /// logic for any click on the tree.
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
        /// Clears the node and, when it has children, all of its descendants. Ancestors are not
        /// recomputed here.
        /// </summary>
        private void UncheckNode(TreeListNode node) {
            node.CheckState = CheckState.Unchecked;
            if (node.HasChildren) {
                SelectChilds(node, false);
            }
        }

        /// <summary>
        /// With the popup open, a click shows the choose-department message. With the popup closed,
        /// the current tree checks are applied to the lists.
        /// </summary>
        private void PopupContainerEdit1_Click(object sender, EventArgs e) {
            if (popupContainerEdit1.IsPopupOpen) {
                this.ShowChooseDepartmentMessage();
            } else {
                this.ApplySelection_Click(sender, e);
            }
        }

        /// <summary>
        /// Every closing of the popup shows the choose-department message; the selection is not
        /// applied here.
        /// </summary>
        private void PopupContainerEdit1_Closed(object sender, ClosedEventArgs e) {
            this.ShowChooseDepartmentMessage();
        }

        /// <summary>
        /// Any exception while getting, filling or showing the dialog is caught and dropped, so the
        /// caller carries on without a message.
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
        /// The lists are emptied first so each apply reflects only the present checks. When the
        /// popup text equals LanguageHelper.AllSelected, every descendant of the first root is
        /// checked before collecting.
        /// </summary>
        private void ApplySelection_Click(object sender, EventArgs e) {
            this.selectedDepartmentsName.Clear();
            this.selectedEmployeesName.Clear();
            this.selectedIdEmployees.Clear();
            if (popupContainerEdit1.Text.Equals(LanguageHelper.AllSelected)) {
                this.SelectChilds(this.treeList1.Nodes[0], true);
                this.CollectSelectedEmployees(this.treeList1.Nodes[0]);
            } else {
                /*Gets the selected Department name to generate the report*/
                this.CollectSelectedEmployees(this.treeList1.Nodes[0]);
            }
            // ArrayList.Remove drops only the first element that Equals the string "-1", and does
            // nothing when no element matches.
            this.selectedDepartmentsName.Remove("-1");
            this.selectedEmployeesName.Remove("-1");
            this.selectedIdEmployees.Remove("-1");
            // Each element is joined by its ToString. Ids 4, 7 and 12 give "4,7,12", and an empty
            // list gives an empty string.
            this.idEmployeeslist = String.Join(",", this.selectedIdEmployees.ToArray());
        }

        /// <summary>
        /// When the popup shows the all-selected text, only the descendants of the first root are
        /// cleared. Otherwise every node from GetNodeList is unchecked, and the first root is then
        /// set to Unchecked explicitly.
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
        /// Creates the designer form with the active user id, the main connection, the license and
        /// a new ReportElements.
        /// </summary>
        private void MdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e) {
            mdiController.DefaultFormFactory.CreateForm(FormMain.ActiveUserID, FormMain.MainConnection, FormMain.ActiveLicense, new ReportElements());
        }
        /// <summary>
        /// DataSource is set only by Search, so this guard asks for a search first. After that, the
        /// stored result, the dates and the name lists go to the report under the fixed name in sp.
        /// </summary>
        private void GenerateReport_Click(object sender, EventArgs e) {
            if (gridControl1.DataSource == null) {
                XtraMessageBox.Show(LanguageHelper.MustuseSearchTimeTrackReport, LanguageHelper.MsgTimetrackInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            string sp = "sRV_Report_MealAllowance";
            ReportElements repo = new ReportElements();

            repo.Show(sp, LanguageHelper.RmMealAllowance, result, searchStart, searchStop, null, selectedEmployeesName, selectedDepartmentsName);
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
            /// Only SaveFile with a file name is taken over; every other command, and a save
            /// without a file name, is left to the next handler.
            /// Returns false when the report is already saved, so a repeated save does nothing.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler) {
                useNextHandler = command != ReportCommand.SaveFile || panel.FileName == "";
                return !useNextHandler
                    && panel.ReportState != ReportState.Saved;
            }

            /// <summary>
            /// With an empty FileName nothing is written; CanHandleCommand leaves that case to the
            /// next handler.
            /// </summary>
            private void SaveReport() {
                if (panel.FileName != "") {
                    panel.Report.SaveLayout(panel.FileName);
                }

            }
        }
    }
}
