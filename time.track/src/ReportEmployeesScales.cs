/*
 * Lets the user check departments and employees in a popup tree, and turns the rows in dtResult
 * into a preview or designer report of employee scales. The check handlers keep the ids of checked
 * departments and employees in two lists, without duplicates. RefreshData fills the rows through
 * LoadEmployeeScales. The report period runs from the earliest dataInit to the latest dataEnd in
 * those rows. setFormMainReference must run before the report buttons, RegisterInMainForm or
 * CloseControl use main.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Resources;
using time.track.logic;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportEmployeesScales : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables
        /// <summary>
        /// Host form, set only through setFormMainReference. The report paths, RegisterInMainForm
        /// and CloseControl all dereference it.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Ids of checked department nodes (type "0"), each at most once. Unchecking removes the
        /// id.
        /// </summary>
        private readonly ArrayList selectedDepartments;
        /// <summary>
        /// Ids of checked employee nodes (type "1"), each at most once.
        /// </summary>
        private readonly ArrayList selectedEmployees;
        /// <summary>
        /// Rows for the report. When it is null or has no rows, both report buttons stop with the
        /// no-data message. Its dataInit and dataEnd columns set the report period.
        /// </summary>
        private System.Data.DataTable dtResult;
        /// <summary>
        /// String returned by GetCheckedNodesWithRootDepartments, refreshed each time
        /// EmployeesSelectionChanged runs.
        /// </summary>
        private string listIdEmployees;
        /// <summary>
        /// Created on the first designer opening and kept, so DesignPanelLoaded is attached once.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerateReport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefreshData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditEmployees;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScaleName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditScales;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCount;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        #endregion

        #region Constructors
        /// <summary>
        /// The readonly lists are created here, after captions are set. InitializeLanguageResource
        /// touches neither list.
        /// </summary>
        public ReportEmployeesScales()
        {
            InitializeComponent();

            InitializeLanguageResource();

            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
        }
        #endregion

        #region Form Events

        public void setFormMainReference(FormMain fm) {
            main = fm;
        }

        /// <summary>
        /// Besides layout items, grid columns and buttons, this also sets the control's own Text.
        /// </summary>
        public void InitializeLanguageResource() {
            layoutControlItem1.Text = GetResource("RPTEMPLOYEESSCALESDATEINTERVAL");
            layoutControlItem5.Text = GetResource("FILTER");
            layoutControlItem2.Text = GetResource("RPTEMPLOYEESSCALESSCALES");
            layoutControlItem9.Text = GetResource("ACRSACCESSRULESWINDOWSCALEEMPLOYEE");
            Text = GetResource("RPTEMPLOYEESSCALESRICHPEDIT");

            gridColumnIdEmployee.Caption = GetResource("SETUPEMPLOYESETUP_MASK1");
            gridColumnNumber.Caption = GetResource("NUMBER");
            gridColumnName.Caption = GetResource("NAME");
            gridColumnDepartment.Caption = GetResource("DEPARTMENT");
            gridColumnScaleName.Caption = GetResource("SCALE_NAME");
            gridColumnStartDate.Caption = GetResource("STARTDATE");
            gridColumnEndDate.Caption = GetResource("ENDDATE");
            simpleButtonRefreshData.Text = GetResource("REFRESHDATA");
            simpleButtonGenerateReport.Text = GetResource("RPTSCALERICHEDITGENERATEREPORT");
            bt_designerReport.Text = GetResource("REPORTSDESIGNER");
            simpleButtonCancel.Text = GetResource("CANCEL");
        }

        /// <summary>
        /// Adds this control to the host form, so main must be set first.
        /// </summary>
        private void RegisterInMainForm()
        {
            main.addXtraUserControl(this);
        }

        /// <summary>
        /// Empties both id lists and the scale choices, and both editors then show the
        /// ACRSSELECTTREECHOICE text. The tree's check marks are not changed here.
        /// </summary>
        private void ResetSelection() {
            selectedDepartments.Clear();
            selectedEmployees.Clear();

            treeList1.ExpandAll();
            popupContainerEditEmployees.Text = GetResource("ACRSSELECTTREECHOICE");

            checkedComboBoxEditScales.Properties.Items.Clear();
            checkedComboBoxEditScales.Text = GetResource("ACRSSELECTTREECHOICE");
        }

        #endregion

        #region Employee Selection

        /// <summary>
        /// Depth-first: children are checked before the node. Each checked node is added to its
        /// list, and its ancestors are then removed through UpdateSelectionUpwards with false. The
        /// node itself is added last, so a checked department ends in the list.
        /// </summary>
        private void CheckNodeRecursive(TreeListNode node)
        {
            if (node.HasChildren) {
                foreach (TreeListNode nnode in node.Nodes) {
                    CheckNodeRecursive(nnode);
                }
            }
            node.Checked = true;
            UpdateSelectionUpwards(node, true);
        }

        /// <summary>
        /// Only the starting node receives isChecked; each ancestor is processed with false. The
        /// call on ParentNode has no guard of its own, and the null check at the top ends the climb
        /// once the root's parent is reached.
        /// </summary>
        private void UpdateSelectionUpwards(TreeListNode node, bool isChecked) {
            if (node == null) return;
            switch (node.GetValue("type").ToString()) {
                case "0":
                    if (isChecked) {
                        if (!selectedDepartments.Contains(node.GetValue("id"))) selectedDepartments.Add(node.GetValue("id"));
                    }
                    else selectedDepartments.Remove(node.GetValue("id"));
                    break;
                case "1":
                    if (isChecked) {
                        if (!selectedEmployees.Contains(node.GetValue("id"))) selectedEmployees.Add(node.GetValue("id"));
                    }
                    else selectedEmployees.Remove(node.GetValue("id"));
                    break;
            }
            UpdateSelectionUpwards(node.ParentNode, false);
        }

        /// <summary>
        /// Applies isChecked to this node's id and, for a department, to every node below it. It
        /// sets no Checked flag and leaves ancestors untouched.
        /// </summary>
        private void UpdateSelectionDownwards(TreeListNode node, bool isChecked) {
            switch (node.GetValue("type").ToString()) {
                case "0":
                    if (isChecked) {
                        if (!selectedDepartments.Contains(node.GetValue("id"))) selectedDepartments.Add(node.GetValue("id"));
                    }
                    else selectedDepartments.Remove(node.GetValue("id"));
                    foreach (TreeListNode cnode in node.Nodes) {
                        UpdateSelectionDownwards(cnode, isChecked);
                    }
                    break;
                case "1":
                    if (isChecked) {
                        if (!selectedEmployees.Contains(node.GetValue("id"))) selectedEmployees.Add(node.GetValue("id"));
                    }
                    else selectedEmployees.Remove(node.GetValue("id"));
                    break;
            }
        }

        /// <summary>
        /// Flips the node's check state. Employees, and nodes whose first child has children, go
        /// through UpdateSelectionDownwards. Other departments are unchecked upwards or checked
        /// with their whole subtree. The editor text is then rebuilt from all nodes.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
            if (e.Node.CheckState.ToString().Equals("Checked")) {
                if ((e.Node.HasChildren && e.Node.Nodes[0].HasChildren) || e.Node.GetValue("type").ToString().Equals("1")) {
                    e.Node.Checked = false;
                    UpdateSelectionDownwards(e.Node, false);
                } else {
                    e.Node.Checked = false;
                    UpdateSelectionUpwards(e.Node, false);
                }
            } else {
                if ((e.Node.HasChildren && e.Node.Nodes[0].HasChildren) || e.Node.GetValue("type").ToString().Equals("1")) {
                    e.Node.Checked = true;
                    UpdateSelectionDownwards(e.Node, true);
                } else {
                    CheckNodeRecursive(e.Node);
                }
            }
            popupContainerEditEmployees.Text = GetSelectedEmployees(treeList1.GetNodeList());
        }

        /// <summary>
        /// Space on the focused node applies the same flip as a state-image click. Other keys, or
        /// no focused node, do nothing.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode != Keys.Space) return;
            TreeListNode n = treeList1.FocusedNode;
            if (n == null) return;
            if (n.CheckState.ToString().Equals("Checked")) {
                n.Checked = false;
                if ((n.HasChildren && n.Nodes[0].HasChildren) || n.GetValue("type").ToString().Equals("1")) {
                    UpdateSelectionDownwards(n, false);
                } else {
                    UpdateSelectionUpwards(n, false);
                }
            } else {
                n.Checked = true;
                if ((n.HasChildren && n.Nodes[0].HasChildren) || n.GetValue("type").ToString().Equals("1")) {
                    UpdateSelectionDownwards(n, true);
                } else {
                    CheckNodeRecursive(n);
                }
            }
            popupContainerEditEmployees.Text = GetSelectedEmployees(treeList1.GetNodeList());
        }

        /// <summary>
        /// Acts only on a hit on a state image. The node is focused first, so a later Space flips
        /// the same node.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e) {
            TreeList tree = (TreeList)sender;
            TreeListHitInfo info = tree.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (info.HitInfoType == HitInfoType.StateImage) {
                tree.SetFocusedNode(info.Node);
                if (info.Node.CheckState.ToString().Equals("Checked")) {
                    if ((info.Node.HasChildren && info.Node.Nodes[0].HasChildren) || info.Node.GetValue("type").ToString().Equals("1")) {
                        info.Node.Checked = false;
                        UpdateSelectionDownwards(info.Node, false);
                    } else {
                        info.Node.Checked = false;
                        UpdateSelectionUpwards(info.Node, false);
                    }
                } else {
                    info.Node.Checked = true;
                    if ((info.Node.HasChildren && info.Node.Nodes[0].HasChildren) || info.Node.GetValue("type").ToString().Equals("1")) {
                        UpdateSelectionDownwards(info.Node, true);
                    } else {
                        CheckNodeRecursive(info.Node);
                    }
                }
                popupContainerEditEmployees.Text = GetSelectedEmployees(treeList1.GetNodeList());
            }
        }

        /// <summary>
        /// Removes the parent's id and every higher ancestor's id, leaving the node itself
        /// unchanged. A top-level node does nothing.
        /// </summary>
        private void UpdateParentSelection(TreeListNode node) {
            if (node.ParentNode != null) {
                UpdateSelectionUpwards(node.ParentNode, false);
            }
        }

        private void ExpandAll_Click(object sender, EventArgs e) {
            treeList1.ExpandAll();
        }

        private void CollapseAll_Click(object sender, EventArgs e) {
            treeList1.CollapseAll();
        }

        private void EmployeesSelectionChanged(object sender, EventArgs e)
        {
            // Reads from the top-level nodes only, and the called method walks the tree from
            // there.
            listIdEmployees = GetCheckedNodesWithRootDepartments(treeList1.Nodes);
        }

        #endregion

        /// <summary>
        /// Closing the employee popup only resets TimeGlobals' static data; the two id lists stay
        /// as they are.
        /// </summary>
        private void popupContainerEditEmployees_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            TimeGlobals.ResetStaticData();
        }

        private void RefreshData()
        {
            // Always passes the literal "all" to LoadEmployeeScales.
            LoadEmployeeScales("all");
        }

        #region Report Events

        /// <summary>
        /// The scales listed (RefreshData) in the employees' scales report, in the preview.
        /// </summary>
        private void OnGenerateReport(object sender, EventArgs e)
        {
            // A null table and an empty one both stop here, so CreateReport never receives an
            // empty dtResult from this path.
            if (dtResult == null || dtResult.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            CreateReport().ShowPreview();
        }

        /// <summary>
        /// The report of the scales listed, from the first start to the last end of the periods.
        /// </summary>
        private EmployeesScalesXtraReport CreateReport()
        {
            // Each call builds a new report, so preview and designer never share one instance.
            EmployeesScalesXtraReport report = new EmployeesScalesXtraReport(main.logicLayer);
            // An empty filter makes Compute cover every row. If a column holds only DBNull, the
            // result is DBNull rather than a DateTime. Example: starts on the 3rd and 10th with
            // ends on the 20th and 28th give a period from the 3rd to the 28th.
            object start = dtResult.Compute("MIN(dataInit)", ""), end = dtResult.Compute("MAX(dataEnd)", "");
            // A side that is not a DateTime becomes an empty string, so with no dates at all the
            // period reads " - ".
            string period = (start is DateTime ? time.track.logic.Utils.DateTimeToStringToShowToUser((DateTime)start) : "") + " - " + (end is DateTime ? time.track.logic.Utils.DateTimeToStringToShowToUser((DateTime)end) : "");
            report.addReportData(dtResult, period, time.track.logic.Resources.Localization.Resx.Scales, Parametro.appParameters.BrandConfig);
            return report;
        }

        /// <summary>
        /// Opens the report of the scales listed in the report designer.
        /// </summary>
        private void OnOpenDesigner(object sender, EventArgs e)
        {
            // Uses the same no-data check as the preview button.
            if (dtResult == null || dtResult.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // Created once and kept, so the handler below is subscribed only a single time.
            if (mdiController == null)
            {
                mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
                mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            }
            // A fresh report each opening, with the period taken from the current rows.
            mdiController.OpenReport(CreateReport());
        }

        /// <summary>
        /// The designer's Save writes the scales report's layout (SaveCommandHandler).
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // Each loaded panel gets its own handler, added every time a panel loads.
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        #endregion

        /// <summary>
        /// The components container is released only on an explicit Dispose, before the base class
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region XRDesignMdiController Events

        /// <summary>
        /// Writes a new default rpt_employees_scales layout into rpt_employeesscales.resx under the
        /// key rpt_employeesscales.TimeTrack.Reports, when that file is not there yet. The command
        /// and its arguments do not change what is written.
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler {
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel) {
                this.panel = panel;
            }
            /// <summary>
            /// A missing folder is created and the file written. If the folder exists, the file is
            /// written only when absent, so an existing file is never overwritten.
            /// </summary>
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args) {
                // Joined with "\\", giving StartupPath\TimeTrack\Reports\.
                string DIR = System.Windows.Forms.Application.StartupPath + "\\" + "TimeTrack" + "\\" + "Reports" + "\\";
                string file = "rpt_employeesscales.resx";
                if (!System.IO.Directory.Exists(DIR))
                {
                    System.IO.Directory.CreateDirectory(DIR);
                    using (ResXResourceWriter writer = new ResXResourceWriter(DIR + file)){
                        writer.AddResource("rpt_employeesscales.TimeTrack.Reports", ReportLayout(new EmployeesScalesXtraReport(Parametro.appLogic.Logic)));
                        writer.Generate();
                        writer.Close();
                    }                    
                } else
                {
                    if (!System.IO.File.Exists(DIR + file))
                    {
                        using (ResXResourceWriter writer = new ResXResourceWriter(DIR + file))
                        {
                            writer.AddResource("rpt_employeesscales.TimeTrack.Reports", ReportLayout(new EmployeesScalesXtraReport(Parametro.appLogic.Logic)));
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
                // Example: SaveFile sets useNextHandler to false and returns true; any other
                // command sets it to true and returns false.
                useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile);
                return !useNextHandler;
            }
        }
        #endregion

        /// <summary>A report's layout (as its designer saves it), to be kept as a resource.</summary>
        private static byte[] ReportLayout(DevExpress.XtraReports.UI.XtraReport report)
        {
            // ToArray copies the saved bytes, so the returned array outlives the disposed stream.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                report.SaveLayout(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Removes this control from the host form, which needs main to be set.
        /// </summary>
        private void CloseControl()
        {
            main.removeXtraUserControl(this);
        }
    }
}
