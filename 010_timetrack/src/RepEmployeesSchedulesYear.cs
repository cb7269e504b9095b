using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ClosedXML.Excel;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraScheduler;
namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class RepEmployeesSchedulesYear : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;
        private DataTable result;
        private DataTable schedulesDetails;
        private DataTable dtReasonsDetails;
        int firstDayWeek;
        int lastDayWeek;
        int lastWeekCount;
        readonly ArrayList selectedDepartments;
        readonly ArrayList selectedEmployees;
        private bool isAction = false;
        XRDesignMdiController mdiController;

        /// <summary>
        /// Builds the year report screen. The year list and tree handlers are set up before the
        /// selection lists and tables exist, so those steps must not touch the lists or tables.
        /// </summary>
        public RepEmployeesSchedulesYear()
        {
            InitializeComponent();
            InitializeLanguageResource();
            InitializeTreeListCollections();
            AddYearsToComboBox();
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
            result = new DataTable();
            schedulesDetails = new DataTable();
            dtReasonsDetails = new DataTable();
            // Schema for per-day reason rows: one row per employee and date, with a type and a
            // reason text. Rows added later must supply values that match these column types.
            dtReasonsDetails.Columns.Add("idEmployee", typeof(int));
            dtReasonsDetails.Columns.Add("date", typeof(DateTime));
            dtReasonsDetails.Columns.Add("type", typeof(string));
            dtReasonsDetails.Columns.Add("reason", typeof(string));
        }

        public void InitializeLanguageResource()
        {

        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        void InitializeTreeListCollections()
        {
            // The state image shows the node's check state, and the key and mouse handlers keep
            // parents and children consistent with a node the user toggles.
            treeList1.GetStateImage += treeList1_GetStateImage;
            treeList1.KeyUp += treeList1_KeyUp;
            treeList1.MouseUp += treeList1_MouseUp;
        }

        void AddYearsToComboBox()
        {
            DateTime today = DateTime.Today;
            // Clear first so that running this again never leaves duplicate years in the list.
            comboBoxEditYear.Properties.Items.Clear();

            // The list offers only the current year and the two before it, newest first. For a
            // current year Y the items are Y, Y-1, Y-2.
            comboBoxEditYear.Properties.Items.Add(today.Year.ToString());
            comboBoxEditYear.Properties.Items.Add((today.Year - 1).ToString());
            comboBoxEditYear.Properties.Items.Add((today.Year - 2).ToString());

            // Index 0 is the current year, so the screen opens on it.
            comboBoxEditYear.SelectedIndex = 0;
        }

        void RefreshResults(int currentYear)
        {

        }

        int GetDayOfWeekNumber(DayOfWeek dayOfWeek)
        {
            return 0;
        }

        /// <summary>
        /// Clears every checked descendant. It only descends into children that were checked, so
        /// the subtree below an unchecked child is left as it is.
        /// </summary>
        void UncheckChildrenNode(TreeListNode checkNode)
        {
            //1st we need to cycle through this node's children
            for (int i = 0; i < checkNode.Nodes.Count; i++)
            {
                //We only want to operate on those nodes that are checked
                if (checkNode.Nodes[i].Checked)
                {
                    //If the node is checked, let's uncheck it
                    checkNode.Nodes[i].CheckState = CheckState.Unchecked;
                    //Now let's recursively look at its children
                    UncheckChildrenNode(checkNode.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Pushes isChecked down the subtree. Recursion continues only through children whose state
        /// actually changed. A child already in the target state is not descended, so its own
        /// children keep their states.
        /// </summary>
        void CheckChildrenNode(TreeListNode checkNode, bool isChecked)
        {
            //1st we need to cycle through this node's children
            for (int i = 0; i < checkNode.Nodes.Count; i++)
            {
                //If the original node is checked, then all the children need to also be checked
                if (isChecked)
                {
                    //If a child is not checked (note the "!" in this if clause)
                    //Let's check it.
                    if (!(checkNode.Nodes[i].Checked))
                    {
                        checkNode.Nodes[i].CheckState = CheckState.Checked;
                        //Now let's recursively look at it's children
                        CheckChildrenNode(checkNode.Nodes[i], true);
                    }
                }
                else
                {
                    //Same thing here, except this time we only want to operate on those nodes that are checked
                    if (checkNode.Nodes[i].Checked)
                    {
                        checkNode.Nodes[i].CheckState = CheckState.Unchecked;
                        //Now let's recursively look at its children
                        CheckChildrenNode(checkNode.Nodes[i], false);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes a parent from its direct children, then repeats up to the root. The parent
        /// becomes Checked only when every child is checked and checkState is true. Any other case
        /// sets it to Unchecked, never Indeterminate. With three children where two are checked,
        /// checking the third makes the parent Checked. Unchecking any child always unchecks the
        /// parent.
        /// </summary>
        void CheckParentNodes(TreeListNode checkNode, bool checkState)
        {
            //beginning with the first child of the parent node...
            TreeListNodes childNode = checkNode.Nodes;
            // A node with no children skips the loop and keeps its own state, but the walk still
            // moves on to its parent.
            for (int i = 0; i < childNode.Count; i++)
            {
                //if any child's check state does not equal the check state that is being operated on,
                //let's uncheck the parent node and exit out of the loop.
                if (childNode[i].Checked != checkState)
                {
                    checkNode.CheckState = CheckState.Unchecked;
                    break;
                }
                else
                {
                    //if the last node in the parent's child check collection has been reached
                    //go ahead and check or uncheck the parent node based on the check state currently being operated on.
                    if (i == childNode.Count - 1)
                    {
                        if (checkState)
                            checkNode.CheckState = CheckState.Checked;
                        else
                            checkNode.CheckState = CheckState.Unchecked;
                    }
                }
            }
            // Recursion stops at the root, where ParentNode is null.
            if (checkNode.ParentNode != null)
                CheckParentNodes(checkNode.ParentNode, checkState);
        }

        void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Image indexes 0, 1 and 2 must match the order of the images in the tree's state
            // image list.
            switch (e.Node.CheckState)
            {
                case CheckState.Checked:
                    e.NodeImageIndex = 1;
                    break;
                case CheckState.Indeterminate:
                    e.NodeImageIndex = 2;
                    break;
                default:
                    e.NodeImageIndex = 0;
                    break;
            }
        }

        void treeList1_KeyUp(object sender, KeyEventArgs e)
        {
            if (treeList1.FocusedNode != null)
            {
                // The state is read after the key has been handled, so it is the node's new state.
                bool isChecked = treeList1.FocusedNode.CheckState == CheckState.Checked;
                // Only Space toggles a checkbox from the keyboard. Other keys leave children and
                // parents alone.
                if (e.KeyCode == Keys.Space)
                {
                    CheckChildrenNode(treeList1.FocusedNode, isChecked);
                    if (treeList1.FocusedNode.ParentNode != null)
                        CheckParentNodes(treeList1.FocusedNode.ParentNode, isChecked);
                }
            }
        }

        void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // While isAction is set, mouse clicks do not propagate check states, so state changes
            // made by code are not redone.
            if (isAction) return;
            // A click outside any node gives a null hit node, and nothing happens.
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);

            if (hitInfo.Node != null)
            {
                // Any mouse-up on a node row pushes its current state to children and parents,
                // even when the click was not on the checkbox.
                bool isChecked = hitInfo.Node.CheckState == CheckState.Checked;
                CheckChildrenNode(hitInfo.Node, isChecked);
                if (hitInfo.Node.ParentNode != null)
                    CheckParentNodes(hitInfo.Node.ParentNode, isChecked);
            }
        }

        /// <summary>
        /// Visits every descendant depth-first. A null node is ignored.
        /// </summary>
        void GetSelectedEmployees(TreeListNode node)
        {
            if (node != null)
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                    GetSelectedEmployees(node.Nodes[i]);
            }
        }

        void UpdateSelectionText(string text)
        {
        }

        void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            int _currentYear;
            // This screen needs only a year. A year that does not parse as an integer means no
            // refresh.
            bool success = int.TryParse(comboBoxEditYear.Text, out _currentYear);
            if (success)
                RefreshResults(_currentYear);
        }

        void SimpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
        }

        void SimpleButtonCancel_Click(object sender, EventArgs e)
        {

        }

        void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }

        string GetMonthName(int month)
        {
            return "";
        }

        void ExportExcelEmployees()
        {
        }

        void Bt_designerReport_Click(object sender, EventArgs e)
        {
        }

        public class SaveCommandHandler : ICommandHandler
        {
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;

            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {

            }
            public void HandleCommand(ReportCommand command, object[] args)
            {

            }

            /// <summary>
            /// Returns true for every command, so this handler claims all designer commands it
            /// receives.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }

            void Save()
            {
            }
        }

        void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {

        }

        void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {

        }

        #region Overrides

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the reference to the main form and empties the selection lists. The tree is
            // disposed whether or not disposing is true.
            main = null;
            selectedDepartments.Clear();
            selectedEmployees.Clear();
            if (treeList1 != null)
                treeList1.Dispose();

            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerateReport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditYear;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditObs;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonth;
        private DevExpress.XtraEditors.CheckEdit checkEditShowVacations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEditShowHolidays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        #endregion

    }
}
