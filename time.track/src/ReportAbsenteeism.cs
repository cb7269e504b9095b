/*
 * Lets the user pick departments and employees in a checkable tree inside a popup editor, choose a
 * date range, and open the absenteeism report in the report designer. A tree node's check state is
 * held as its state image index: 0 or 1 for "D" nodes and 2 or 3 for other nodes. Mouse clicks on
 * a state image, the Space key and tree clicks all go through ChangeNodeState or
 * ChangeChildrenCheckState, which set these images and keep the selectedDepartments list up to
 * date. The popup and tree handlers then rebuild the editor text from the names along each
 * selected node's path, and clear it when an "All" root is part of that path. The designer button
 * builds the report, applies the grid's row filter and hands a design form to a shared MDI
 * controller, whose DesignerLoaded handler hides the toolstrip and attaches the handler that saves
 * the layout to a .repx file.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using time.track.utils;
using time.track.logic;
using DataLayer;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportAbsenteeism : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set through setFormMainReference; none of the methods shown here read it.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Result table whose DefaultView.RowFilter becomes the report filter in the designer; it
        /// is disposed with the control.
        /// </summary>
        private System.Data.DataTable result;
        private double totalMinHours;
        private double totalAbs;
        private double totalFault;
        private double totalDelays;
        private double totalAbsences;
        private double totalAbsenteeism;
        private int totalAbsenteeismCount;

        /// <summary>
        /// TreeListNode objects for the checked tree items. The popup and tree handlers read it to
        /// build the editor text, and checkDepartments removes any "E" entries from it.
        /// </summary>
        private readonly ArrayList selectedDepartments = new ArrayList();
        /// <summary>
        /// TreeListNode objects whose paths the popup and tree handlers turn into editor text;
        /// checkDepartments does nothing while it is empty.
        /// </summary>
        private readonly ArrayList selectedEmployees = new ArrayList();
        private bool isAction = false;
        /// <summary>
        /// Created on the first designer click and kept after that, so DesignerLoaded is subscribed
        /// only once for the control's lifetime.
        /// </summary>
        private XRDesignMdiController mdiController;

        private System.ComponentModel.IContainer components = null;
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
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDaysWork;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        public ReportAbsenteeism()
        {
            // Designer-generated controls must exist before the tree and date editors below are
            // touched.
            InitializeComponent();
            try
            {
                // BeginUpdate stops the tree from redrawing while the department nodes are added;
                // the finally block always pairs it with EndUpdate.
                treeList1.BeginUpdate();
                ArrayList departments = Data.PopulateDepartments();
                ApplyCheck(ref treeList1, ref departments);
                dateEditStop.EditValue = DateTime.Now;
                // Moves the start date back to the first day of the current month. If today is the
                // 17th, AddDays(-17 + 1) = AddDays(-16) gives the 1st, at the current time of day.
                dateEditStart.EditValue = DateTime.Now.AddDays(-DateTime.Now.Day + 1);
                // The grid starts empty until a report is generated.
                gridControl1.DataSource = null;
            }
            catch (Exception _ex)
            {
            }
            finally
            {
                // Runs even when loading fails, so the tree is never left locked in update mode,
                // and every loaded node is shown expanded.
                treeList1.EndUpdate();
                treeList1.ExpandAll();
            }
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #region LanguageItens

        public void InitializeLanguageResource()
        {
        }
        #endregion

        /// <summary>
        /// Releases the designer components and the result table. Any exception is written to the
        /// console and does not stop the base Dispose, and a full garbage collection is forced
        /// before it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();

                    if (result != null)
                        result.Dispose();
                }
            }
            catch (Exception _ex)
            {
                Console.WriteLine(_ex.StackTrace);
            }
            GC.Collect();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds each top-level tree node to selectedDepartments. It does not check whether a node
        /// is already in the list.
        /// </summary>
        private void SelectRootNodes()
        {
            int n = treeList1.Nodes.Count;

            for (int i = 0; i < n; i++)
            {
                TreeListNode treeListNodeEmployee = treeList1.Nodes[i];

                if (treeListNodeEmployee != null)
                {
                    this.selectedDepartments.Add(treeListNodeEmployee);
                }
            }
        }

        /// <summary>
        /// Column 1 holds the node type code. "D" nodes use image 0 for unchecked and 1 for
        /// checked; every other node uses 2 and 3. A "D" node shows as checked only when it has
        /// child nodes, so checking an empty department still gives image 0.
        /// </summary>
        private void ChangeNodeImage(TreeListNode node, bool setImage)
        {
            Boolean type = false;

            if (node.GetValue(1).ToString().Equals("D"))
            {
                type = true;
            }

            if (type)
            {
                node.StateImageIndex = ((setImage && node.Nodes.Count > 0) == true ? 1 : 0);
            }
            else
            {
                node.StateImageIndex = (setImage == true ? 3 : 2);
            }
        }

        /// <summary>
        /// Updates each parent's image from the state of its siblings, then calls itself on the
        /// parent until it reaches a top-level node. Each level can also drop the parent and its children from
        /// the selection lists.
        /// </summary>
        private void ChangeParentCheckState(TreeListNode node)
        {
            if (node == null || node.ParentNode == null)
                return;
            if (IsAllSiblingsChecked(node))
            {
                ChangeNodeImage(node.ParentNode, true);
                // Tests the child node's own image, not the parent image just set. Index 1 is the
                // checked image of a "D" node.
                if (node.StateImageIndex == 1)
                {
                    removeParentFromList(node.ParentNode);
                    removeChildrenFromList(node.ParentNode);
                }
            }
            else if (IsAllSiblingsUnChecked(node))
            {
                ChangeNodeImage(node.ParentNode, false);
                // Index 0 is the unchecked image of a "D" node; nodes of other types (2 or 3)
                // never match, so their parents stay in the lists.
                if (node.StateImageIndex == 0)
                {
                    removeParentFromList(node.ParentNode);
                    removeChildrenFromList(node.ParentNode);
                }
            }
            else
            {
                ChangeNodeImage(node.ParentNode, false);
                if (node.StateImageIndex == 0)
                {
                    removeParentFromList(node.ParentNode);
                    removeChildrenFromList(node.ParentNode);
                }
            }
            ChangeParentCheckState(node.ParentNode);
        }

        /// <summary>
        /// Sets the node and each direct child to the same image, then recurses into every child
        /// that has children of its own, so the whole subtree ends up alike. The list update inside
        /// the loop tests the parent node, not the child, and runs once per child, so a node with
        /// no children never changes the lists here.
        /// </summary>
        private void ChangeChildrenCheckState(TreeListNode node, bool check)
        {
            ChangeNodeImage(node, check);
            foreach (TreeListNode childNode in node.Nodes)
            {
                ChangeNodeImage(childNode, check);
                if (node.GetValue(1).ToString().Equals("E"))
                {
                    // An "E" node with image index 1 is added to selectedDepartments once. Any
                    // other index takes its parent and its own children out of the lists.
                    if (node.StateImageIndex == 1)
                    {
                        if (!this.selectedDepartments.Contains(node))
                        {
                            this.selectedDepartments.Add(node);
                        }
                    }
                    else
                    {
                        removeParentFromList(node.ParentNode);
                        removeChildrenFromList(node);
                    }
                }
                if (childNode.Nodes.Count > 0)
                    ChangeChildrenCheckState(childNode, check);
            }
        }
        /// <summary>
        /// Maps image indices 0 and 2 to 2, and 1 and 3 to 3, so the shown state image always comes
        /// from the 2/3 pair whatever the node type. Other indices pass through unchanged.
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            switch (e.NodeImageIndex)
            {
                case 0:
                    e.NodeImageIndex = 2;
                    break;
                case 1:
                    e.NodeImageIndex = 3;
                    break;
                case 2:
                    e.NodeImageIndex = 2;
                    break;
                case 3:
                    e.NodeImageIndex = 3;
                    break;
            }
        }

        private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TreeList tree = ((TreeList)(sender));
            // Only Space on a focused node toggles it; other keys, or no focused node, are
            // ignored.
            if (e.KeyCode != Keys.Space || tree.FocusedNode == null)
                return;
            ChangeNodeState(tree.FocusedNode);
        }

        private void treeList1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeList tree = (TreeList)sender;
            TreeListHitInfo info = tree.CalcHitInfo(new Point(e.X, e.Y));
            // Only a click that lands on a node's state image toggles it; clicks on the node text
            // or on empty space do nothing.
            if ((info.HitInfoType == HitInfoType.StateImage) && (info.Node != null))
            {
                ChangeNodeState(info.Node);
            }
        }

        /// <summary>
        /// Unchecked images (0 or 2) check the node and its subtree; checked images (1 or 3)
        /// uncheck them. Any other index leaves the node alone. The CheckAllChildNodes or
        /// unCheckAllChildNodes call comes before ChangeChildrenCheckState, which then sets the
        /// images and lists.
        /// </summary>
        private void ChangeNodeState(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            int imageIndex = node.StateImageIndex;
            switch (imageIndex)
            {
                case 0:
                case 2:
                    CheckAllChildNodes(node);
                    ChangeChildrenCheckState(node, true);
                    break;
                case 1:
                case 3:
                    unCheckAllChildNodes(node, false);
                    ChangeChildrenCheckState(node, false);
                    break;
            }
        }

        private void SetPopupText(string text)
        {
            popupContainerEdit1.Text = text;
        }

        /// <summary>
        /// Runs only when the tree has visible nodes. It optionally toggles the root, shows the
        /// popup, then rebuilds the editor text. For each selected node it walks up through
        /// ParentNode and puts each ancestor's name (column 2) in front with ", ", so a node
        /// "North" under "Sales" gives "Sales, North".
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, System.EventArgs e)
        {
            int visibleNodes = treeList1.VisibleNodesCount;

            if (visibleNodes!=0)
            {
                // check flips on every call with visible nodes, so the root node changes state
                // only on every other opening.
                if (check)
                    ChangeNodeState(treeList1.Nodes[0]);
                check = !check;

                popupContainerEdit1.ShowPopup();

                TreeListNode node;

                string text = "";
                bool all = false;
                bool parent = false;

                String[] separators1 = { ", " };

                // With no selected departments, text stays "" unless the employee pass below sets
                // it.
                if (selectedDepartments.Count > 0)
                {
                    for (int i = 0; i < this.selectedDepartments.Count; i++)
                    {
                        // Each selected node's path is appended to the earlier paths, unless a
                        // break for "All" ends the loop first.
                        string previous = text;
                        text = ((TreeListNode)this.selectedDepartments[i]).GetValue(2).ToString();
                        node = ((TreeListNode)this.selectedDepartments[i]).ParentNode;
                        // The climb stops early once the path so far has a segment that is exactly
                        // "All Departments" or "All Employees". That break also ends the outer
                        // loop below, so later selected nodes are not added.
                        while (node != null)
                        {
                            text = string.Concat(node.GetValue(2).ToString(), ", ", text);
                            node = node.ParentNode;

                            try
                            {
                                // RemoveEmptyEntries drops the empty segments left when a name is
                                // itself empty. Duplicates are skipped, so each name is checked
                                // once.
                                String[] substrings = text.Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                                ArrayList resultList = new ArrayList();

                                foreach (var item in substrings)
                                {
                                    if (!resultList.Contains(item))
                                        resultList.Add(item);
                                }

                                foreach (var name in resultList)
                                {
                                    if (name.Equals("All Departments") == true)
                                    {
                                        all = true;
                                        break;
                                    }
                                    else if (name.Equals("All Employees") == true)
                                    {
                                        all = true;
                                        break;
                                    }
                                }

                                if (all)
                                    break;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Joins this node's path to the text built so far. Two selected nodes
                        // "Sales, North" and "Sales, South" give "Sales, North, Sales, South".
                        if (previous.Length > 0)
                            text = string.Concat(previous, ", ", text);
                        if (all)
                            break;
                    }

                    // Later branches cover the earlier ones. Any text with an "All" root or a
                    // name that is exactly "All" ends up as "".
                    if (text.Equals("All"))
                    {
                        text = "";
                    }
                    else if (text.Contains("All Employees") || text.Contains("All Departments"))
                    {
                        text = "";
                    }
                    else if (Array.IndexOf(text.Split(separators1, StringSplitOptions.None), "All") >= 0)
                    {
                        text = "";
                    }

                    // Second pass: every distinct name in the text that matches a name in the
                    // tree's data-source list is collected, then removed from the text as a whole
                    // segment. For "Sales, North" with "Sales" in that list, the result is
                    // "North". Any exception, such as a null data source or an item that is not a
                    // TreeListNode, is swallowed, and text keeps the value it had reached.
                    try
                    {
                        parent = false;

                        String[] substrings = text.Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                        ArrayList resultList = new ArrayList();

                        foreach (var item in substrings)
                        {
                            if (!resultList.Contains(item))
                                resultList.Add(item);
                        }

                        ArrayList indexRemove = new ArrayList();

                        foreach (var name in resultList)
                        {
                            foreach (TreeListNode treeNode in treeList1.Nodes)
                            {

                                // Top-level "E" nodes are skipped, so the scan of the data-source
                                // list below runs once for each other top-level node; repeat
                                // matches only add the same name again.
                                if (treeNode.GetValue(1).ToString().Equals("E"))
                                    continue;

                                ArrayList departments = treeNode.Nodes.TreeList.DataSource as ArrayList;
                                foreach (TreeListNode node1 in departments)
                                {
                                    if (name.Equals(node1.GetValue(2).ToString()))
                                    {
                                        parent = true;
                                        // Array.IndexOf looks the name up again in the split
                                        // array, so the value stored is the same string as name.
                                        indexRemove.Add(substrings[Array.IndexOf(substrings, name)]);
                                    }
                                }
                            }
                        }

                        foreach (var item1 in indexRemove)
                        {
                            if (text.Contains(item1.ToString()))
                            {
                                // Removes every path segment equal to the name and joins the
                                // remaining segments with ", " again.
                                text = string.Join(", ", Array.FindAll(text.Split(separators1, StringSplitOptions.RemoveEmptyEntries), s => s != item1.ToString()));
                            }
                        }

                        // A text reduced to a bare separator is cleared only when at least one
                        // name was removed.
                        if (parent)
                        {
                            if (text.Equals(", "))
                                text = "";
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // text is reassigned for each selected employee, so the editor ends up with the
                // last employee's path, which replaces any department text built above.
                if (selectedEmployees.Count > 0)
                {
                    for (int i = 0; i < this.selectedEmployees.Count; i++)
                    {
                        text = ((TreeListNode)this.selectedEmployees[i]).GetValue(2).ToString();
                        node = ((TreeListNode)this.selectedEmployees[i]).ParentNode;
                        while (node != null)
                        {
                            text = string.Concat(node.GetValue(2).ToString(), ", ", text);
                            node = node.ParentNode;

                            // The "All" checks run after every step of the climb. Once text is
                            // cleared, the next ancestor makes it "Name, " because an empty string
                            // is concatenated after the separator.
                            if (text.Equals("All"))
                            {
                                text = "";
                            }
                            else if (text.Contains("All Employees") || text.Contains("All Departments"))
                            {
                                text = "";
                            }
                            else if (Array.IndexOf(text.Split(separators1, StringSplitOptions.None), "All") >= 0)
                            {
                                text = "";
                            }
                        }
                    }
                }
                // Setting Text here can raise the editor's own change events.
                popupContainerEdit1.Text = text;
            }
            // The handlers are attached each time this method runs. KeyPress is detached in the
            // Closed handler; Click is detached first, so only one Click handler stays attached.
            popupContainerEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.popupContainerEdit1_KeyPress);
            popupContainerEdit1.Click -= new EventHandler(popupContainerEdit1_Click);
            popupContainerEdit1.Click += new EventHandler(popupContainerEdit1_Click);
        }

        private void popupContainerEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            // Any change to the editor value brings the tree's checks back in line with it.
            UpdateEmployeesCheckState();
        }

        private void dateEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // A new start or stop date re-runs the department check and then checkNotDeleted for
            // the new range.
            checkDepartments();
        }

        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            UpdateEmployeesCheckState();
            // Detaches the KeyPress handler attached in QueryPopUp, so it stays attached only
            // while the popup is open.
            popupContainerEdit1.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.popupContainerEdit1_KeyPress);
        }

        /// <summary>
        /// Returns early when the grid has no rows or no employees are selected. Otherwise it
        /// removes "E" nodes from selectedDepartments, checks the whole tree from the root if no
        /// department is left, then calls checkNotDeleted with the date editors' texts.
        /// </summary>
        private void checkDepartments()
        {
            if (gridView1.RowCount == 0 || selectedEmployees.Count == 0)
                return;

            if (selectedDepartments.Count > 0)
            {
                for (int i = 0; i < this.selectedDepartments.Count; i++)
                {
                    TreeListNode node = (TreeListNode)this.selectedDepartments[i];

                    if (node.GetValue(1).ToString().Equals("E"))
                    {
                        selectedDepartments.RemoveAt(i);
                        // Stepping back after RemoveAt keeps the index on the item that moved into
                        // slot i. For [E, E, D], index 0 is removed twice, leaving [D].
                        i--;
                    }
                }
            }


            if (this.selectedDepartments.Count<=0)
            {
                // Needs at least one top-level node. Whichever way ChangeNodeState toggles the
                // root, the next call sets every image in the subtree to checked.
                ChangeNodeState(treeList1.Nodes[0]);
                ChangeChildrenCheckState(treeList1.Nodes[0], true);
            }

            checkNotDeleted(dateEditStart.Text, dateEditStop.Text);
        }

        /// <summary>
        /// Toggles the images of the selected nodes directly through ChangeChildrenCheckState,
        /// without calling CheckAllChildNodes, then rebuilds the editor text the way the popup
        /// query does.
        /// </summary>
        private void treeList1_Click(object sender, System.EventArgs e)
        {
            if (treeList1.Selection == null)
                return;

            foreach (TreeListNode node in treeList1.Selection)
            {
                switch (node.StateImageIndex)
                {
                    case 0:
                    case 2:
                        ChangeChildrenCheckState(node, true);
                        break;
                    case 1:
                    case 3:
                        ChangeChildrenCheckState(node, false);
                        break;
                }
            }

            string text = "";
            bool all = false;
            bool parent = false;

            String[] separators1 = { ", " };

            if (selectedDepartments.Count > 0)
            {
                foreach (var item in selectedDepartments)
                {
                    TreeListNode node = (TreeListNode)item;
                    // If any selected node is named exactly "All Departments", the path building
                    // below is skipped and text stays "".
                    if (node.GetValue(2).ToString().Equals("All Departments") == true)
                    {
                        all = true;
                        break;
                    }
                }

                if (!all)
                {
                    // Builds ", "-joined ancestor paths in the same way as the popup query,
                    // stopping at the first "All Departments" or "All Employees" segment.
                    for (int i = 0; i < this.selectedDepartments.Count; i++)
                    {
                        string previous = text;
                        text = ((TreeListNode)this.selectedDepartments[i]).GetValue(2).ToString();
                        TreeListNode node = ((TreeListNode)this.selectedDepartments[i]).ParentNode;
                        while (node != null)
                        {
                            text = string.Concat(node.GetValue(2).ToString(), ", ", text);
                            node = node.ParentNode;

                            try
                            {
                                String[] substrings = text.Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                                ArrayList resultList = new ArrayList();

                                foreach (var item in substrings)
                                {
                                    if (!resultList.Contains(item))
                                        resultList.Add(item);
                                }

                                foreach (var name in resultList)
                                {
                                    if (name.Equals("All Departments") == true)
                                    {
                                        all = true;
                                        break;
                                    }
                                    else if (name.Equals("All Employees") == true)
                                    {
                                        all = true;
                                        break;
                                    }
                                }

                                if (all)
                                    break;
                            }
                            catch(Exception)
                            {

                            }
                        }
                        // Appends this node's path after the text collected from the earlier
                        // nodes.
                        if (previous.Length > 0)
                            text = string.Concat(previous, ", ", text);
                        if (all)
                            break;
                    }
                }

                // Any remaining text with an "All" root or a name that is exactly "All" clears the
                // editor, which matches the popup query rule.
                if (text.Equals("All Departments") == true)
                {
                    text = "";
                }
                else if (text.Contains("All Employees") || text.Contains("All Departments") || Array.IndexOf(text.Split(separators1, StringSplitOptions.None), "All") >= 0)
                {
                    text = "";
                }

                // Removes each name that also appears in the tree's data-source list. Exceptions
                // leave text as it was at that point.
                try
                {
                    String[] substrings = text.Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                    ArrayList resultList = new ArrayList();

                    foreach (var item in substrings)
                    {
                        if (!resultList.Contains(item))
                            resultList.Add(item);
                    }

                    ArrayList indexRemove = new ArrayList();

                    foreach (var name in resultList)
                    {
                        foreach (TreeListNode treeNode in treeList1.Nodes)
                        {

                            if (treeNode.GetValue(1).ToString().Equals("E"))
                                continue;

                            ArrayList departments = treeNode.Nodes.TreeList.DataSource as ArrayList;
                            foreach (TreeListNode node1 in departments)
                            {
                                if (name.Equals(node1.GetValue(2).ToString()))
                                {
                                    parent = true;
                                    indexRemove.Add(substrings[Array.IndexOf(substrings, name)]);
                                }
                            }
                        }
                    }

                    foreach (var item1 in indexRemove)
                    {
                        if (text.Contains(item1.ToString()))
                        {
                            text = string.Join(", ", Array.FindAll(text.Split(separators1, StringSplitOptions.RemoveEmptyEntries), s => s != item1.ToString()));
                        }
                    }

                    // Only a text reduced to ", " is cleared, and only when some name was removed.
                    if (parent)
                    {
                        if (text.Equals(", "))
                            text = "";
                    }
                }
                catch(Exception)
                {
                }
            }
            // all is shared with the department pass, so an "All" found there also skips the
            // employee paths.
            if (selectedEmployees.Count > 0)
            {

                foreach (var item in selectedEmployees)
                {
                    TreeListNode node = (TreeListNode)item;
                    // A selected employee node named "All Employees" leaves text as built above.
                    if (node.GetValue(2).ToString().Equals("All Employees") == true)
                    {
                        all = true;
                        break;
                    }
                }

                if (!all)
                {
                    for (int i = 0; i < this.selectedEmployees.Count; i++)
                    {
                        // Each employee replaces text, so only the last employee's path reaches
                        // the editor.
                        text = ((TreeListNode)this.selectedEmployees[i]).GetValue(2).ToString();
                        TreeListNode node = ((TreeListNode)this.selectedEmployees[i]).ParentNode;
                        while (node != null)
                        {
                            text = string.Concat(node.GetValue(2).ToString(), ", ", text);
                            node = node.ParentNode;

                            if (text.Equals("All"))
                            {
                                text = "";
                            }
                            else if (text.Contains("All Employees") || text.Contains("All Departments"))
                            {
                                text = "";
                            }
                            else if (Array.IndexOf(text.Split(separators1, StringSplitOptions.None), "All") >= 0)
                            {
                                text = "";
                            }
                        }
                    }
                }
            }
            // Overwrites whatever the editor showed with the text built above, which may be "".
            popupContainerEdit1.Text = text;
        }

        /// <summary>
        /// Opens the absenteeism report in the ribbon designer. The report is filtered with the
        /// grid's current row filter, printed with zero margins, and given the layout-saving
        /// handler. Without a prior generation the report opens unfiltered.
        /// </summary>
        private void bt_designerReport_Click(object sender, System.EventArgs e)
        {
            if (mdiController == null)
            {
                mdiController = new XRDesignMdiController();
                // Subscribe to the DesignerLoaded event to retrieve a ref 
                // to the design panel loaded.
                mdiController.DesignerLoaded += mdiController_DesignerLoaded;
            }
            XtraReport currentReport = GenerateReport.designReportEmployeeCompanyAbsenteeism();
            // The grid's current row filter becomes the report filter; before any result exists
            // the filter is empty.
            currentReport.FilterString = result != null ? result.DefaultView.RowFilter : "";
            System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
            // Zero margins on all four sides for the report's default page settings.
            pageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            currentReport.DefaultPageSettings = pageSettings;
            // The document is built before it is opened in the design form.
            currentReport.CreateDocument();
            XRDesignDocumentForm designForm = new XRDesignDocumentForm();
            designForm.OpenReport(currentReport);
            // Save commands from this panel write the layout through SaveCommandHandler.
            designForm.DesignPanel.AddCommandHandler(new SaveCommandHandler(designForm.DesignPanel));
            // A second report and design form are set up the same way. Only designForm is passed
            // to the MDI controller; the second ones are disposed.
            XtraReport currentReport1 = GenerateReport.designReportEmployeeCompanyAbsenteeism();
            currentReport1.FilterString = result != null ? result.DefaultView.RowFilter : "";
            XRDesignFormEx form = new XRDesignFormEx();
            XRDesignPanel panel = new XRDesignPanel();
            form.Panel = panel;
            form.OpenReport(currentReport1);
            form.DesignPanel.AddCommandHandler(new SaveCommandHandler(form.DesignPanel));
            form.Shown += designDocTool_DesignDocumentLoaded;
            form.Dispose();
            currentReport1.Dispose();
            // The ribbon designer shows designForm, which raises DesignerLoaded for its panel.
            mdiController.ShowRibbonDesignForm(designForm);
        }

        /// <summary>
        /// Acts only on designers whose report is named "ReportEmployeeCompanyAbsenteeism_Csharp"
        /// or "Report1". For these it titles the form, hides the panel's "toolStrip1" and attaches
        /// the save handler.
        /// </summary>
        private void mdiController_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // The event is fired for every new and opened report, so
            // we check if the current report should be modified.
            if (!(e.DesignPanel.Report.Name == "ReportEmployeeCompanyAbsenteeism_Csharp" ||
                e.DesignPanel.Report.Name == "Report1"))
                return;
            DesignerLoadedEventArgs e1 = (DesignerLoadedEventArgs)e;
            // The panel's parent form must be an XRDesignDocumentForm, or the cast throws.
            XRDesignDocumentForm form = (XRDesignDocumentForm)e1.DesignPanel.ParentForm;
            form.SetText("ReportAbsenteeism");
            // Find searches child controls recursively; indexing [0] needs a control named
            // "toolStrip1" to exist, or it throws.
            ToolStrip toolStrip = (ToolStrip)form.DesignPanel.Controls.Find("toolStrip1", true)[0];
            toolStrip.Visible = false;
            // Provide the "Save" button with a custom command handler
            // to override the default behavior. 
            XRDesignPanel panel = e.DesignPanel;
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(panel));
        }

        /// <summary>
        /// Command handler for one design panel that writes that panel's report layout to
        /// ReportAbsenteeism.repx, a path relative to the process working directory.
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        {
            private readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            /// <summary>
            /// Handles only SaveFile and SaveFileAs; any other command returns without touching the
            /// file.
            /// </summary>
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
                bool useNextHandler = false;
                // Only save commands pass CanHandleCommand, so only they rewrite the file.
                if (!CanHandleCommand(command, ref useNextHandler))
                    return;

                // Deletes the old layout first; File.Delete does not throw when the file is
                // missing.
                File.Delete(@"ReportAbsenteeism.repx");
                panel.Report.SaveLayout(@"ReportAbsenteeism.repx");
            }
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                // Save commands stay with this handler; other commands go on down the chain.
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
                return !useNextHandler;
            }
        }
    }
}
