/*
 * Builds a checkbox tree of workplace groups and their members from database queries. The ticked
 * nodes become one grid of absence and extra-hours rows, which can be written to a text file in a
 * chosen folder. FillTreeVisitors and FillTreeVisitorsItems build the tree once, at construction.
 * A click on a root node cascades its check state and calls LoadGrid, which collects the Tag of
 * each ticked node, queries GIAF per tag for the date range and merges the rows into result. The
 * export button writes whatever result the last load left, and the hosting Integration_GIAF is
 * called back with ClearControl(0) on close and dispose.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using time.track.utils;
using System.Collections;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class GIAFExport : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Host screen set through SetPatternFormReference; it stays null until then, which the ?.
        /// calls on close and dispose allow.
        /// </summary>
        private Integration_GIAF patternForm;
        private ArrayList selectedDepartments;
        private ArrayList selectedEmployees;
        /// <summary>
        /// Rows of the last LoadGrid, read by the export button; replaced, not cleared, on each
        /// load.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Every query and the file writing of this screen go through this one GIAF instance.
        /// </summary>
        private readonly GIAF GIAF = new GIAF(Parametro.appLogic.Logic);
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumntype;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnvalueType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnquantity;



        public GIAFExport(FormMain main)
        {
            // InitializeComponent must run first, because the resource captions and the tree fill
            // below both touch designer controls.
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
            // Starting with an empty table lets the export button's row count check run before any
            // load.
            result = new DataTable();
            FillTreeVisitors();
        }

        public GIAFExport(string GIAF)
        {

        }

        public void SetPatternFormReference(Integration_GIAF control) {
            patternForm = control;
        }

        /// <summary>
        /// Captions come from FormMain.resources by key; the operation code caption joins two
        /// entries with a space between them.
        /// </summary>
        public void InitializeLanguageResource() {
            layoutControlItem2.Text = FormMain.resources.GetString("month");
            layoutControlItem4.Text = FormMain.resources.GetString("From");
            layoutControlItem5.Text = FormMain.resources.GetString("To");
            layoutControlItem6.Text = FormMain.resources.GetString("departments");
            layoutControlItem7.Text = FormMain.resources.GetString("File");
            layoutControlItem9.Text = FormMain.resources.GetString("FilePath");

            simpleButtonChooseLocation.ToolTip = FormMain.resources.GetString("chooseFile");
            simpleButtonExport.Text = FormMain.resources.GetString("export");
            simpleButtonRefresh.Text = FormMain.resources.GetString("Refresh");
            simpleButtonClose.Text = FormMain.resources.GetString("Close");

            gridColumnName.Caption = FormMain.resources.GetString("Employees");
            gridColumnDate.Caption = FormMain.resources.GetString("date");
            gridColumnCode.Caption = FormMain.resources.GetString("code") + " " + FormMain.resources.GetString("Operation");
            gridColumnNumber.Caption = FormMain.resources.GetString("Number");
            gridColumntype.Caption = FormMain.resources.GetString("type");
            gridColumnvalueType.Caption = FormMain.resources.GetString("valueType");
            gridColumnquantity.Caption = FormMain.resources.GetString("quantity");
            // The quantity column uses the format string from the resources, so the money format
            // follows the resource language.
            gridColumnquantity.DisplayFormat.FormatString = FormMain.resources.GetString("MoneyFormat");
        }

        private void FillTreeVisitors() {
            treeList1.Nodes.Clear();
            // Each group row becomes a root with the group Code first and 1 in the slot where
            // member rows put their Type. MouseDown and GetStateImage tell roots apart by that
            // value.
            var cmdGroup = GIAF.ListPopUpWorkPlaceGroup(1, FormMain.UserCode);
            var sqlGroup = new SqlDataAdapter(cmdGroup);
            var dtGroup = new DataTable();
            sqlGroup.Fill(dtGroup);

            if (dtGroup.Rows.Count != 0) {
                for(var i = 0; i < dtGroup.Rows.Count - 0; ++i) {
                    var node = treeList1.AppendNode(new object[] { dtGroup.Rows[i]["Code"].ToString(), 1, dtGroup.Rows[i]["Description"].ToString() }, null);
                    // Members are looked up by the row's ParentCode, not by the Code shown on the
                    // node. Roots get no Tag, so LoadEmployeeCode never collects a root itself.
                    FillTreeVisitorsItems(node, dtGroup.Rows[i]["ParentCode"].ToString());
                }

                // Collapsed after the fill, so only the groups show at first.
                treeList1.CollapseAll();
            }
        }

        /// <summary>
        /// Adds the rows found under parentCode as children of parent. It recurses for each Type 2
        /// row, with that row's EmployeeCode as the next parentCode, and the recursion stops only
        /// where a query returns no rows.
        /// </summary>
        private void FillTreeVisitorsItems(TreeListNode parent, string parentCode) {
            var cmdGroup = GIAF.ListPopUpWorkPlaceGroupItems(parentCode, 1, FormMain.UserCode);
            var sqlGroup = new SqlDataAdapter(cmdGroup);
            var dtGroup = new DataTable();
            sqlGroup.Fill(dtGroup);

            if (dtGroup.Rows.Count == 0)
                return;

            for (var i = 0; i != dtGroup.Rows.Count; ++i)
            {
                TreeListNode node;

                // Type 2 rows are labelled with Number alone and get their own subtree. Every node
                // added here is tagged with the row's Code, which LoadEmployeeCode later collects.
                if (Convert.ToInt32(dtGroup.Rows[i]["Type"]) == 2)
                {
                    node = treeList1.AppendNode(new object[] { dtGroup.Rows[i]["Number"].ToString(), Convert.ToInt32(dtGroup.Rows[i]["Type"]), dtGroup.Rows[i]["Name"].ToString() }, parent);
                    node.Tag = dtGroup.Rows[i]["Code"];
                    FillTreeVisitorsItems(node, dtGroup.Rows[i]["EmployeeCode"].ToString());
                    continue;
                }
                var enit = Convert.ToString(dtGroup.Rows[i]["Name"]);
                // Convert.ToString gives "" for DBNull, so rows with a null or empty Name are left
                // out of the tree.
                if (enit == "") continue;
                // Other rows show "Number - Name"; for example, Number 17 and Name N give "17 -
                // N".
                enit = dtGroup.Rows[i]["Number"] + " - " + enit;
                node = treeList1.AppendNode(new object[] { enit, Convert.ToInt32(dtGroup.Rows[i]["Type"]), dtGroup.Rows[i]["Name"].ToString() }, parent);

                node.Tag = dtGroup.Rows[i]["Code"];
            }
        }

        /// <summary>
        /// Walks the whole subtree and checks each child exactly when its Id value matches, as
        /// text, an entry of selectedEmployees; every other child is unchecked.
        /// </summary>
        private void SelectAllNode(TreeListNode e) {
            foreach (TreeListNode c in e.Nodes) {
                var res = false;

                foreach (var s in selectedEmployees) {
                    if (s.ToString() != c["Id"].ToString())
                        continue;

                    res = true;
                    break;
                }

                c.CheckState = res ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;

                SelectAllNode(c);
            }
        }

        /// <summary>
        /// Gives every descendant the same state, depth first; a leaf returns at once.
        /// </summary>
        private void CheckUncheckNodeChildren(TreeListNode parentNode, bool isChecked) {
            if (parentNode.HasChildren == false)
                return;

            foreach (TreeListNode childNode in parentNode.Nodes) {
                childNode.CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;

                CheckUncheckNodeChildren(childNode, isChecked);
            }
        }

        /// <summary>
        /// Walks up from parentNode to the top. Checking checks each ancestor. Unchecking leaves an
        /// ancestor checked only while one of its direct children is still Checked, and an ancestor
        /// with no children is unchecked.
        /// </summary>
        private void CheckUncheckNodeParent(TreeListNode parentNode, bool isChecked)
        {
            if (parentNode == null)
                return;

            if (isChecked == true)
                parentNode.CheckState = System.Windows.Forms.CheckState.Checked;
            else if (parentNode.Nodes.Count == 0) {
                parentNode.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else {
                var isAnyChildChecked = false;

                for (var i = 0; i != parentNode.Nodes.Count; ++i) {
                    if (parentNode.Nodes[i].CheckState != System.Windows.Forms.CheckState.Checked)
                        continue;

                    isAnyChildChecked = true;

                    break;
                }

                parentNode.CheckState = isAnyChildChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }

            CheckUncheckNodeParent(parentNode.ParentNode, isChecked);
        }

        /// <summary>
        /// Type 1 nodes take image 0 and Type 2 nodes take image 1; any other type keeps the
        /// default image.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
            if (e.Node.GetValue("Type").ToString() == "1")
                e.NodeImageIndex = 0;
            if (e.Node.GetValue("Type").ToString() == "2")
                e.NodeImageIndex = 1;
        }

        private void treeList1_PreviewKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            e.Handled = true;
        }

        private void treeList1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // GetNodeAt takes client coordinates and returns null where there is no node.
            var node = treeList1.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            // Only the roots (Type 1) react.
            if (Convert.ToInt32(node.GetValue("Type").ToString()) != 1) return;
            // Children and ancestors get the inverse of the node's state as read now, the state the
            // click gives.
            CheckUncheckNodeChildren(node, node.CheckState != System.Windows.Forms.CheckState.Checked);
            CheckUncheckNodeParent(node.ParentNode, node.CheckState != System.Windows.Forms.CheckState.Checked);

            // The grid is reloaded on every root click, so it follows the tree without the Refresh
            // button.
            LoadGrid();
        }

        /// <summary>
        /// Rebuilds selectedDepartments from the checked tree, then replaces result with the merged
        /// rows for those tags over the chosen dates.
        /// </summary>
        private void LoadGrid() {
            if (selectedDepartments == null)
                selectedDepartments = new ArrayList();

            selectedDepartments.Clear();

            // LoadEmployeeCode unchecks each node it collects, so a second load collects only the
            // nodes ticked again since the last one.
            LoadEmployeeCode(treeList1.Nodes);
            // A new table each time keeps earlier loads out. Merge then adds the columns of the
            // first department's table and appends the rows of each department.
            result = new DataTable();
            // The stop bound is the stop day plus one day less one second, so a stop day D is
            // covered up to D 23:59:59. Convert.ToDateTime throws on text it cannot read.
            foreach (var id in selectedDepartments)
                result.Merge(GIAF.GetAbsencesAndExtraHours(id.ToString(), Convert.ToDateTime(dateEditStart.Text), Convert.ToDateTime(dateEditStop.Text).AddDays(1).AddSeconds(-1)));
            // Rebinding is needed because result is a new object after each load.
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Walks the given nodes and adds the Tag of each checked, tagged node to
        /// selectedDepartments. An unchecked node is skipped together with its whole subtree. A
        /// tagged node is still descended into after it is added.
        /// </summary>
        private void LoadEmployeeCode(TreeListNodes node) {
            if (node == null) return;

            for (var j = 0; j < node.Count; j++) {
                if (node[j].CheckState != System.Windows.Forms.CheckState.Checked) continue;
                if (node[j].Tag != null) {
                    selectedDepartments.Add(node[j].Tag);
                    SetIsChecked(node[j], false);
                }
                if (node[j].Nodes.Count > 0)
                    LoadEmployeeCode(node[j].Nodes);
            }
        }

        private void SetIsChecked(TreeListNode node, bool isChecked) {
            node.CheckState = isChecked == false ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked;
        }

        /// <summary>
        /// Dispose already calls ClearControl(0). The second call again sends the host back to its
        /// operation title and resets its picker to 0.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e) {
            Dispose();
            patternForm?.ClearControl(0);
        }

        /// <summary>
        /// When the default tooltip controller's active item belongs to popupContainerEdit1, the
        /// popup is cancelled; otherwise Cancel is left unchanged.
        /// </summary>
        private void popupContainerEdit2_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e) {
            if (DevExpress.Utils.ToolTipController.DefaultController.ActiveObject is DevExpress.Utils.ToolTipControlInfo)
                e.Cancel = (((DevExpress.Utils.ToolTipControlInfo)DevExpress.Utils.ToolTipController.DefaultController.ActiveObject).Object == popupContainerEdit1);
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e) {
            // Same path as a root click: the grid is reloaded from the ticked nodes and the dates.
            LoadGrid();
        }

        /// <summary>
        /// Needs a folder path and at least one loaded row. The file, GIAF_ and the time of the
        /// export, is then written in that folder by GIAF.GenerateFileAbsencesAndExtraHours.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e) {
            if (textEditFilePath.Text == string.Empty) {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("notSelect") + " " + FormMain.resources.GetString("file"));
                textEditFilePath.Focus();
                return;
            }
            if (result.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("registerList") + " " + FormMain.resources.GetString("empty"));
                return;
            }

            // The file name is GIAF_ followed by the local time as 14 digits, year first, down to
            // the second. Two exports in the same second therefore get the same name.
            GIAF.GenerateFileAbsencesAndExtraHours(System.IO.Path.Combine(textEditFilePath.Text, "GIAF_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"), result);
        }

        /// <summary>
        /// Only warns, because Cancel is never set, so focus can leave with an unreadable or
        /// reversed range. The two values are compared by date alone.
        /// </summary>
        private void dateEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            var dateTime = new DateTime();
            if (!DateTime.TryParse(dateEditStart.Text, out dateTime)) {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("wrongFormat"));
                return;
            }
            var startdate = dateTime.Date;
            if (!DateTime.TryParse(dateEditStop.Text, out dateTime)) {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("wrongFormat"));
                return;
            }
            var enddate = dateTime.Date;
            if (startdate.CompareTo(enddate) == 1) {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("dateMinorStart"));
            }
        }

        /// <summary>
        /// A cancelled dialog leaves the path as it was.
        /// </summary>
        private void simpleButtonChooseLocation_Click(object sender, EventArgs e) {
            var dlg = folderBrowserDialog1.ShowDialog();
            if (dlg == System.Windows.Forms.DialogResult.OK) {
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// The host is called back on every Dispose call, including the one made by the close
        /// button.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            patternForm?.ClearControl(0);
            base.Dispose(disposing);
        }
    }
}
