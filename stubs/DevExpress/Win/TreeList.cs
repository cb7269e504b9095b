// Stand-in for DevExpress WinForms (XtraTreeList): a tree of nodes with values per column and check states, shown in a TreeView, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: one value per column, child nodes and a check state, shown as a TreeNode.</summary>
    public class TreeListNode
    {
        static int lastId;
        readonly Dictionary<string, object> extraValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        object[] values = new object[0];
        CheckState checkState;
        bool expanded;
        int imageIndex = -1, stateImageIndex = -1, selectImageIndex = -1;
        bool visible = true;

        public TreeListNode()
        {
            Id = lastId++;
            Nodes = new TreeListNodes(this);
            ViewNode = new TreeNode { Tag = this };
        }

        internal TreeListNode(TreeList owner) : this() { TreeList = owner; Nodes.TreeList = owner; }

        internal TreeNode ViewNode { get; private set; }

        /// <summary>The data row the node was made from, when the tree is bound.</summary>
        internal object DataRow { get; set; }

        /// <summary>The node's number in its tree, in the order the nodes came into it (from 0 after ClearNodes).</summary>
        public int Id { get; private set; }
        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; private set; }
        public object Tag { get; set; }

        internal TreeListNodes Owner { get; set; }

        public int Level { get { int l = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }

        public TreeListNode NextNode
        {
            get
            {
                if (Owner == null) return null;
                int i = Owner.IndexOf(this);
                return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null;
            }
        }

        public TreeListNode PrevNode
        {
            get
            {
                if (Owner == null) return null;
                int i = Owner.IndexOf(this);
                return i > 0 ? Owner[i - 1] : null;
            }
        }

        /// <summary>The next node shown when the tree is read top-down (children of expanded nodes first).</summary>
        public TreeListNode NextVisibleNode
        {
            get
            {
                if (Expanded && HasChildren) return Nodes[0];
                for (TreeListNode n = this; n != null; n = n.ParentNode)
                    if (n.NextNode != null) return n.NextNode;
                return null;
            }
        }

        #region Values
        internal object[] Values { get { return values; } set { values = value ?? new object[0]; UpdateText(); } }

        int ColumnIndex(string fieldName)
        {
            if (TreeList == null) return -1;
            TreeListColumn c = TreeList.Columns.ColumnByFieldName(fieldName) ?? TreeList.Columns.ColumnByName(fieldName);
            return c == null ? -1 : c.AbsoluteIndex;
        }

        public object GetValue(int columnIndex)
        {
            if (columnIndex >= 0 && columnIndex < values.Length && values[columnIndex] != null) return values[columnIndex];
            if (DataRow != null && TreeList != null && columnIndex >= 0 && columnIndex < TreeList.Columns.Count)
                return DevExpress.XtraEditors.Repository.ListHelper.GetValue(DataRow, TreeList.Columns[columnIndex].FieldName);
            return columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;
        }

        public object GetValue(string fieldName)
        {
            int i = ColumnIndex(fieldName);
            if (i >= 0) return GetValue(i);
            object v;
            if (extraValues.TryGetValue(fieldName ?? string.Empty, out v)) return v;
            return DataRow != null ? DevExpress.XtraEditors.Repository.ListHelper.GetValue(DataRow, fieldName) : null;
        }

        public object GetValue(TreeListColumn column)
        {
            if (column == null) return null;
            if (column.AbsoluteIndex >= 0) return GetValue(column.AbsoluteIndex);
            return GetValue(column.FieldName);
        }

        public object GetValue(object column)
        {
            if (column is TreeListColumn) return GetValue((TreeListColumn)column);
            if (column is int) return GetValue((int)column);
            return GetValue(Convert.ToString(column));
        }

        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            if (columnIndex >= values.Length) Array.Resize(ref values, columnIndex + 1);
            values[columnIndex] = value;
            if (DataRow != null && TreeList != null && columnIndex < TreeList.Columns.Count)
                DevExpress.XtraEditors.Repository.ListHelper.SetValue(DataRow, TreeList.Columns[columnIndex].FieldName, value);
            UpdateText();
        }

        public void SetValue(string fieldName, object value)
        {
            int i = ColumnIndex(fieldName);
            if (i >= 0) SetValue(i, value);
            else
            {
                extraValues[fieldName ?? string.Empty] = value;
                if (DataRow != null) DevExpress.XtraEditors.Repository.ListHelper.SetValue(DataRow, fieldName, value);
            }
            if (CheckField != null && string.Equals(fieldName, CheckField, StringComparison.OrdinalIgnoreCase)) TreeList.ShowCheckState(this);
        }

        public void SetValue(TreeListColumn column, object value)
        {
            if (column == null) return;
            if (column.AbsoluteIndex >= 0) SetValue(column.AbsoluteIndex, value);
            else SetValue(column.FieldName, value);
        }

        public void SetValue(object column, object value)
        {
            if (column is TreeListColumn) SetValue((TreeListColumn)column, value);
            else if (column is int) SetValue((int)column, value);
            else SetValue(Convert.ToString(column), value);
        }

        public object this[int columnIndex] { get { return GetValue(columnIndex); } set { SetValue(columnIndex, value); } }
        public object this[string fieldName] { get { return GetValue(fieldName); } set { SetValue(fieldName, value); } }
        public object this[TreeListColumn column] { get { return GetValue(column); } set { SetValue(column, value); } }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }

        public string GetDisplayText(string fieldName) { return Convert.ToString(GetValue(fieldName)); }
        public string GetDisplayText(int columnIndex) { return Convert.ToString(GetValue(columnIndex)); }

        public string GetDisplayText(TreeListColumn column)
        {
            if (column == null) return string.Empty;
            object v = GetValue(column);
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(v) : Convert.ToString(v);
        }

        /// <summary>Shows the visible columns' values as the node's text.</summary>
        internal void UpdateText()
        {
            if (TreeList == null) { ViewNode.Text = string.Join(" | ", values.Select(v => Convert.ToString(v))); return; }
            string text = TreeList.GetNodeText(this);
            if (ViewNode.Text != text) ViewNode.Text = text;
        }
        #endregion

        #region State
        /// <summary>The node's check state; with the tree's CheckBoxFieldName, that field's value (true or not).</summary>
        public CheckState CheckState
        {
            get { return CheckField == null ? checkState : GetValue(CheckField) is bool && (bool)GetValue(CheckField) ? CheckState.Checked : CheckState.Unchecked; }
            set
            {
                checkState = value;
                if (CheckField != null) SetValue(CheckField, value == CheckState.Checked);
                else if (TreeList != null) TreeList.ShowCheckState(this);
            }
        }

        string CheckField { get { return TreeList == null || string.IsNullOrEmpty(TreeList.CheckBoxFieldName) ? null : TreeList.CheckBoxFieldName; } }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (TreeList != null) TreeList.ShowExpanded(this);
            }
        }

        public bool Visible
        {
            get { return visible; }
            // Hiding removes the TreeNode from the view, and setting Visible back to true does not
            // add it again in this stub, unlike DevExpress, where the node shows again.
            set { visible = value; if (TreeList != null) TreeList.ShowVisibility(this); }
        }

        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
            set
            {
                if (TreeList == null) return;
                if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this);
            }
        }

        public bool Focused { get { return TreeList != null && TreeList.FocusedNode == this; } }

        /// <summary>The menu shown when the node is right-clicked.</summary>
        public ContextMenuStrip ContextMenuStrip
        {
            get { return ViewNode.ContextMenuStrip; }
            set { ViewNode.ContextMenuStrip = value; }
        }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; ViewNode.ImageIndex = value; } }
        public int SelectImageIndex { get { return selectImageIndex; } set { selectImageIndex = value; ViewNode.SelectedImageIndex = value; } }

        public int StateImageIndex
        {
            get { return stateImageIndex; }
            set { stateImageIndex = value; ViewNode.StateImageIndex = ShownStateImage(ViewNode.TreeView, value); }
        }

        /// <summary>A state image index the view's image list holds, else none (-1), as an index past the list shows nothing.</summary>
        internal static int ShownStateImage(TreeView view, int index)
        {
            return view != null && view.StateImageList != null && index < view.StateImageList.Images.Count ? index : -1;
        }

        /// <summary>Records an expand or collapse done in the TreeView.</summary>
        internal void ExpandedField(bool value) { expanded = value; }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode n in Nodes) n.ExpandAll();
        }

        public void Expand() { Expanded = true; }
        public void Collapse() { Expanded = false; }

        #endregion

        internal void Attach(TreeList owner)
        {
            if (TreeList != owner) Id = owner.nextNodeId++;
            TreeList = owner;
            Nodes.TreeList = owner;
            UpdateText();
            foreach (TreeListNode n in Nodes) n.Attach(owner);
        }

        public override string ToString() { return ViewNode.Text; }
    }

    /// <summary>The child nodes of a node (or the tree's top nodes).</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeListNode parent;

        internal TreeListNodes(TreeListNode parent) { this.parent = parent; }

        internal TreeListNodes(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get { return parent; } }

        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }
        public TreeListNode FirstNode { get { return list.Count > 0 ? list[0] : null; } }
        public TreeListNode LastNode { get { return list.Count > 0 ? list[list.Count - 1] : null; } }

        TreeNodeCollection ViewNodes
        {
            get
            {
                if (parent != null && (parent.TreeList == null || parent != parent.TreeList.Root)) return parent.ViewNode.Nodes;
                TreeList tree = TreeList ?? (parent == null ? null : parent.TreeList);
                return tree == null ? null : tree.InnerTree.Nodes;
            }
        }

        /// <summary>Adds a node with values in column order.</summary>
        public TreeListNode Add(params object[] nodeData)
        {
            var node = new TreeListNode();
            node.Values = nodeData == null ? new object[0] : (object[])nodeData.Clone();
            Add(node);
            return node;
        }

        public TreeListNode Add(object nodeData) { return Add(nodeData as object[] ?? new[] { nodeData }); }

        internal void Add(TreeListNode node)
        {
            TreeList tree = TreeList ?? (parent == null ? null : parent.TreeList);
            node.ParentNode = parent != null && tree != null && parent == tree.Root ? null : parent;
            node.Owner = this;
            list.Add(node);
            if (tree != null) node.Attach(tree);
            TreeNodeCollection view = ViewNodes;
            if (view != null) view.Add(node.ViewNode);
            if (tree != null) tree.OnNodeAdded(node);
        }

        internal void Insert(int index, TreeListNode node)
        {
            list.Remove(node);
            index = Math.Max(0, Math.Min(index, list.Count));
            list.Insert(index, node);
            TreeNodeCollection view = ViewNodes;
            if (view != null && node.ViewNode.TreeView != null)
            {
                node.ViewNode.Remove();
                view.Insert(index, node.ViewNode);
            }
        }

        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node)) return;
            node.ViewNode.Remove();
            node.Owner = null;
        }

        public void Clear()
        {
            list.Clear();
            TreeNodeCollection view = ViewNodes;
            if (view != null) view.Clear();
        }

        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
        public bool Contains(TreeListNode node) { return list.Contains(node); }

        /// <summary>How many of these nodes are checked.</summary>
        public int CheckedNodesCount { get { return list.Count(n => n.Checked); } }

        public bool AllChecked() { return list.Count > 0 && list.All(n => n.Checked); }
        public bool HasChecked() { return list.Any(n => n.Checked); }

        public IEnumerator<TreeListNode> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Walks all nodes of a tree and runs an operation on each.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList tree;

        internal TreeListNodesIterator(TreeList tree) { this.tree = tree; }

        public void DoOperation(TreeListOperation operation)
        {
            foreach (TreeListNode n in tree.GetNodeList())
            {
                // Only the direct parent's NeedsVisitChildren is asked, so a grandchild of a node
                // that declines its children still runs if its own parent accepts, unlike
                // DevExpress, which skips that whole branch.
                if (!operation.NeedsVisitChildren(n.ParentNode ?? n) && n.ParentNode != null) continue;
                operation.Execute(n);
            }
            operation.FinalizeOperation();
        }

        public void DoOperation(Action<TreeListNode> operation)
        {
            foreach (TreeListNode n in tree.GetNodeList()) operation(n);
        }

    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>An operation run on each node of a tree.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
        public virtual void FinalizeOperation() { }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    /// <summary>A column of a tree list: the field its nodes hold a value for.</summary>
    public class TreeListColumn : Component
    {
        string name;
        bool visible;
        int visibleIndex = -1;

        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            Format = new FormatInfo();
            Width = 75;
        }

        public string Name { get { return name ?? (Site != null ? Site.Name : null); } set { name = value; } }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// SortOrder is only stored and never sorts the nodes in this stub, unlike DevExpress,
        /// where it orders them by the column. Width, MinWidth, the appearances and Format are
        /// likewise never used.
        /// </summary>
        public ColumnSortOrder SortOrder { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FormatInfo Format { get; private set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public TreeList TreeList { get; internal set; }

        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = TreeList == null ? 0 : TreeList.Columns.Count(c => c.visible && c != this);
                if (!value) visibleIndex = -1;
                if (TreeList != null) TreeList.OnColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; if (TreeList != null) TreeList.OnColumnsChanged(); }
        }

        /// <summary>
        /// BestFit is empty in this stub, as is BestFitColumns, while DevExpress sizes the column
        /// to fit its content.
        /// </summary>
        public void BestFit() { }

        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }

        public override string ToString() { return GetCaption(); }
    }

    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        readonly TreeList tree;

        internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }

        public TreeListColumn this[int index] { get { return index >= 0 && index < List.Count ? (TreeListColumn)List[index] : null; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            foreach (TreeListColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn c in List) if (c.Name == name) return c;
            return null;
        }

        public int Add(TreeListColumn column) { return List.Add(column); }

        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }

        public TreeListColumn AddField(string fieldName)
        {
            var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName };
            Add(c);
            return c;
        }

        public TreeListColumn AddVisible(string fieldName)
        {
            TreeListColumn c = AddField(fieldName);
            c.Visible = true;
            return c;
        }

        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }

        public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }
        public void Remove(TreeListColumn column) { List.Remove(column); }

        protected override void OnInsertComplete(int index, object value) { ((TreeListColumn)value).TreeList = tree; tree.OnColumnsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).TreeList = null; tree.OnColumnsChanged(); }

        public new IEnumerator<TreeListColumn> GetEnumerator() { foreach (TreeListColumn c in List) yield return c; }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, RowIndicator, Row, Label }

    public enum TreeListState { Regular, Editing, NodePressed, StateImageClicking, ColumnDragging }

    public enum NodeState { Collapsed, Expanded }

    public enum ScrollVisibility { Never, Always, Auto }

    public enum LineStyle { None, Percent50, Dark, Light, Wide, Large, Solid, Dash }

    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, CheckedState, ImageIndex, SelectImageIndex, StateImageIndex, Tag, User1, User2, User3 }

    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsPrint
    {
        public bool PrintTreeButtons { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
        public bool PrintImages { get; set; } = true;
        public bool PrintPageHeader { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedNode { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    /// <summary>The selected nodes of a tree.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        readonly TreeList tree;

        internal TreeListMultiSelection(TreeList tree) { this.tree = tree; }

        public int Count { get { Sync(); return nodes.Count; } }
        public TreeListNode this[int index] { get { Sync(); return index >= 0 && index < nodes.Count ? nodes[index] : null; } }

        /// <summary>Without multi-select, the selection is the focused node.</summary>
        void Sync()
        {
            if (tree.OptionsSelection.MultiSelect) return;
            nodes.Clear();
            if (tree.FocusedNode != null) nodes.Add(tree.FocusedNode);
        }

        public void Add(TreeListNode node)
        {
            if (node == null) return;
            if (!tree.OptionsSelection.MultiSelect) { tree.FocusedNode = node; return; }
            if (!nodes.Contains(node)) nodes.Add(node);
            node.ViewNode.BackColor = SystemColors.Highlight;
            node.ViewNode.ForeColor = SystemColors.HighlightText;
        }

        public void Remove(TreeListNode node)
        {
            if (node == null) return;
            nodes.Remove(node);
            node.ViewNode.BackColor = Color.Empty;
            node.ViewNode.ForeColor = Color.Empty;
        }

        public void Clear()
        {
            foreach (TreeListNode n in nodes.ToList()) Remove(n);
        }

        public bool Contains(TreeListNode node) { Sync(); return nodes.Contains(node); }

        public void Set(TreeListNode node) { Clear(); Add(node); }

        public IEnumerator<TreeListNode> GetEnumerator() { Sync(); return nodes.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>What is under a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Rectangle HitTestRectangle { get; internal set; }
        public bool InSelectRow { get { return Node != null && Node.Selected; } }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Asks which state image a node shows.</summary>
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node) { NodeImageIndex = nodeImageIndex; }
        public int NodeImageIndex { get; set; }
        public NodeState State { get { return Node != null && Node.Expanded ? NodeState.Expanded : NodeState.Collapsed; } }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>A tree of nodes with a value per column, shown in a TreeView.</summary>
    public class TreeList : Panel, ISupportInitialize
    {
        readonly View tree;
        readonly TreeListNode root;
        object dataSource;
        object stateImageList;
        int updates;
        bool settingCheck, mouseDownRaised;
        TreeListNode lastFocused;

        public TreeList()
        {
            tree = new View { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = false };
            Controls.Add(tree);
            root = new TreeListNode(this);
            Columns = new TreeListColumnCollection(this);
            OptionsView = new TreeListOptionsView();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsPrint = new TreeListOptionsPrint();
            Appearance = new TreeListAppearanceCollection();
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
            Size = new Size(200, 200);

            tree.AfterCheck += Tree_AfterCheck;
            tree.AfterSelect += (s, e) => OnFocusChanged();
            tree.AfterExpand += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) { n.ExpandedField(true); RefreshStateImage(n); } };
            tree.AfterCollapse += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) { n.ExpandedField(false); RefreshStateImage(n); } };
            tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) tree.SelectedNode = e.Node; };
            tree.MouseClick += (s, e) => { TreeListHitInfo hit = CalcHitInfo(e.Location); if (hit.HitInfoType == HitInfoType.StateImage && StateImageClick != null) StateImageClick(this, new GetStateImageEventArgs(hit.Node, hit.Node.StateImageIndex)); OnMouseClick(e); };
            // A click on a check box: the TreeView ticks it before its MouseDown; a TreeList raises
            // MouseDown first, with the node's state before the click.
            tree.BeforeCheck += (s, e) => { if (e.Action != TreeViewAction.ByMouse || settingCheck || tree.Down == null) return; mouseDownRaised = true; OnMouseDown(tree.Down); };
            tree.MouseDown += (s, e) => { if (mouseDownRaised) mouseDownRaised = false; else OnMouseDown(e); };
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.MouseMove += (s, e) => OnMouseMove(e);
            tree.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            tree.Click += (s, e) => OnClick(e);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.KeyUp += (s, e) => OnKeyUp(e);
            tree.KeyPress += (s, e) => OnKeyPress(e);
        }

        /// <summary>The TreeView, which keeps the mouse press it handles.</summary>
        sealed class View : TreeView
        {
            internal MouseEventArgs Down;
            protected override void OnMouseDown(MouseEventArgs e) { Down = e; base.OnMouseDown(e); Down = null; }
        }

        /// <summary>The TreeView the nodes are shown in.</summary>
        public TreeView InnerTree { get { return tree; } }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get { return root.Nodes; } }
        public TreeListNode Root { get { return root; } }
        public TreeListOptionsView OptionsView { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListOptionsPrint OptionsPrint { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public TreeListMultiSelection Selection { get; private set; }
        public TreeListNodesIterator NodesIterator { get; private set; }
        /// <summary>
        /// State stays Regular in this stub, which has no in-place editing, node pressing or column
        /// dragging, unlike DevExpress, which changes State as the user does these things.
        /// </summary>
        public TreeListState State { get; private set; }
        public string KeyFieldName { get; set; }
        /// <summary>The field of the bound rows that holds each node's check state (none: the nodes keep their own).</summary>
        public string CheckBoxFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public string TreeViewFieldName { get; set; }
        public object RootValue { get; set; }
        public string DataMember { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public LineStyle TreeLineStyle { get; set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        static ImageList ToImageList(object images)
        {
            return images is ImageCollection ? ((ImageCollection)images).ImageList : images as ImageList;
        }

        public bool ShowHorzLines
        {
            get { return OptionsView.ShowHorzLines; }
            set { OptionsView.ShowHorzLines = value; }
        }

        /// <summary>Images shown beside nodes by state (an ImageCollection or ImageList).</summary>
        public object StateImageList
        {
            get { return stateImageList; }
            set
            {
                stateImageList = value;
                // Mono's TreeView paints the state images 0 and 1 (unchecked, checked) of any list
                // it has: a list without both would fail to paint, the real control shows none.
                ImageList list = ToImageList(value);
                tree.StateImageList = list != null && list.Images.Count >= 2 ? list : null;
                RefreshStateImages();
            }
        }

        public event GetStateImageEventHandler GetStateImage;
        public event GetStateImageEventHandler StateImageClick;
        /// <summary>A column shown, hidden or moved.</summary>
        public event EventHandler ColumnChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterCheckNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler SelectionChanged;

        #region Data
        /// <summary>The rows the nodes are made from: KeyFieldName and ParentFieldName link them.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        /// <summary>
        /// The nodes are built once from the rows. Later changes to the list show only after
        /// another RefreshDataSource in this stub, unlike DevExpress, which follows the ListChanged
        /// events of an IBindingList source.
        /// </summary>
        public void RefreshDataSource()
        {
            if (dataSource == null) { ClearNodes(); return; }
            IList rows = ListHelper.GetList(dataSource, DataMember);
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            BeginUnboundLoad();
            try
            {
                ClearNodes();
                var byKey = new Dictionary<string, TreeListNode>();
                var parents = new List<KeyValuePair<TreeListNode, object>>();
                foreach (object row in rows)
                {
                    var node = new TreeListNode { DataRow = row };
                    node.Values = Columns.Select(c => ListHelper.GetValue(row, c.FieldName)).ToArray();
                    string key = Convert.ToString(ListHelper.GetValue(row, KeyFieldName));
                    if (!byKey.ContainsKey(key)) byKey[key] = node;
                    parents.Add(new KeyValuePair<TreeListNode, object>(node, ListHelper.GetValue(row, ParentFieldName)));
                }
                foreach (var p in parents)
                {
                    TreeListNode parent;
                    string parentKey = Convert.ToString(p.Value);
                    bool isRoot = p.Value == null || p.Value == DBNull.Value || ListHelper.ValuesEqual(p.Value, RootValue) || !byKey.TryGetValue(parentKey, out parent) || parent == p.Key;
                    if (isRoot) Nodes.Add(p.Key);
                    else
                    {
                        byKey.TryGetValue(parentKey, out parent);
                        parent.Nodes.Add(p.Key);
                    }
                }
            }
            finally { EndUnboundLoad(); }
        }

        public void PopulateColumns()
        {
            IList rows = ListHelper.GetList(dataSource, DataMember);
            Columns.Clear();
            int i = 0;
            foreach (string f in ListHelper.GetFieldNames(rows))
            {
                bool link = string.Equals(f, KeyFieldName, StringComparison.OrdinalIgnoreCase) || string.Equals(f, ParentFieldName, StringComparison.OrdinalIgnoreCase);
                Columns.Add(new TreeListColumn { FieldName = f, Caption = f, VisibleIndex = link ? -1 : i++ });
            }
        }


        public object GetRowCellValue(TreeListNode node, TreeListColumn column) { return node == null ? null : node.GetValue(column); }
        public object GetRowCellValue(TreeListNode node, string fieldName) { return node == null ? null : node.GetValue(fieldName); }

        public void SetRowCellValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (node == null) return;
            node.SetValue(column, value);
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(column, node, value));
        }
        #endregion

        #region Nodes
        /// <summary>Adds a node with values in column order under a parent (null: at the top).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNodes target = parentNode == null ? Nodes : parentNode.Nodes;
            return target.Add(nodeData as object[] ?? (nodeData == null ? new object[0] : new[] { nodeData }));
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode n = AppendNode(nodeData, parentNode);
            n.Tag = tag;
            return n;
        }

        internal void OnNodeAdded(TreeListNode node)
        {
            ShowCheckState(node);
            if (node.Expanded) node.ViewNode.Expand();
            RefreshStateImage(node);
        }

        public void DeleteNode(TreeListNode node)
        {
            // Only the node leaves the tree here and its bound row stays in the data source,
            // unlike DevExpress, which in bound mode deletes the node's record as well.
            if (node == null || node.Owner == null) return;
            if (FocusedNode == node) lastFocused = null;
            node.Owner.Remove(node);
        }

        /// <summary>The Id of the next node that comes into the tree.</summary>
        internal int nextNodeId;

        public void ClearNodes()
        {
            Selection.Clear();
            Nodes.Clear();
            nextNodeId = 0;
            lastFocused = null;
        }

        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node != null && node.Owner != null) node.Owner.Insert(index, node);
        }


        /// <summary>All nodes, parents before their children.</summary>
        public List<TreeListNode> GetNodeList()
        {
            var list = new List<TreeListNode>();
            AddAll(Nodes, list);
            return list;
        }

        static void AddAll(TreeListNodes nodes, List<TreeListNode> list)
        {
            foreach (TreeListNode n in nodes)
            {
                list.Add(n);
                AddAll(n.Nodes, list);
            }
        }

        public List<TreeListNode> GetAllCheckedNodes() { return GetNodeList().Where(n => n.CheckState == CheckState.Checked).ToList(); }

        public TreeListNode[] FindNodes(Func<TreeListNode, bool> match) { return GetNodeList().Where(match).ToArray(); }


        public TreeListNode FindNodeByID(int nodeId) { return GetNodeList().FirstOrDefault(n => n.Id == nodeId); }

        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            return GetNodeList().FirstOrDefault(n => ListHelper.ValuesEqual(n.GetValue(fieldName), cellValue));
        }

        public TreeListNode FindNodeByKeyID(object keyValue) { return FindNodeByFieldValue(KeyFieldName, keyValue); }

        public int AllNodesCount { get { return GetNodeList().Count; } }

        /// <summary>The nodes shown, top-down (children of collapsed nodes are not).</summary>
        List<TreeListNode> VisibleNodes()
        {
            var list = new List<TreeListNode>();
            for (TreeListNode n = Nodes.FirstNode; n != null; n = n.NextVisibleNode) if (n.Visible) list.Add(n);
            return list;
        }

        public int VisibleNodesCount { get { return VisibleNodes().Count; } }

        public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            List<TreeListNode> list = VisibleNodes();
            return visibleIndex >= 0 && visibleIndex < list.Count ? list[visibleIndex] : null;
        }


        public TreeListNode FocusedNode
        {
            get { return tree.SelectedNode == null ? null : tree.SelectedNode.Tag as TreeListNode; }
            set { tree.SelectedNode = value == null ? null : value.ViewNode; }
        }

        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }

        public TreeListColumn FocusedColumn { get; set; }

        void OnFocusChanged()
        {
            TreeListNode node = FocusedNode;
            if (node == lastFocused) return;
            TreeListNode old = lastFocused;
            lastFocused = node;
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
            // SelectionChanged is raised only here, when the focus moves. With MultiSelect on,
            // Selection.Add and Remove raise nothing in this stub, unlike DevExpress, which raises
            // the event for each change of the selection.
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        public void ExpandAll() { foreach (TreeListNode n in Nodes) n.ExpandAll(); }

        public void CollapseAll() { foreach (TreeListNode n in GetNodeList()) n.Expanded = false; }

        public void ExpandToLevel(int level)
        {
            foreach (TreeListNode n in GetNodeList()) n.Expanded = n.Level <= level;
        }

        public void BeginUpdate() { if (updates++ == 0) tree.BeginUpdate(); }

        public void EndUpdate()
        {
            if (updates == 0) return;
            if (--updates == 0)
            {
                tree.EndUpdate();
                RefreshStateImages();
            }
        }

        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void BeginInit() { }
        public void EndInit() { }
        public void ForceInitialize() { }
        /// <summary>
        /// The stub has no column filter, so this has nothing to clear, unlike DevExpress, which
        /// removes the columns' filters.
        /// </summary>
        public void ClearColumnsFilter() { }
        public void LayoutChanged() { foreach (TreeListNode n in GetNodeList()) n.UpdateText(); }
        public void BestFitColumns() { }
        /// <summary>
        /// PostEditor and CloseEditor do nothing, as the stub has no in-place editor, while
        /// DevExpress saves or closes the active cell editor.
        /// </summary>
        public void PostEditor() { }
        public void CloseEditor() { }
        #endregion

        #region Columns and text
        internal void OnColumnsChanged()
        {
            foreach (TreeListNode n in GetNodeList()) n.UpdateText();
            if (ColumnChanged != null) ColumnChanged(this, EventArgs.Empty);
        }

        /// <summary>The text of a node: its visible columns' values (all columns' when none is visible).</summary>
        internal string GetNodeText(TreeListNode node)
        {
            // Each node shows as a single line of text: its columns' display texts are joined with
            // " | " and empty ones are dropped, so the values A, empty and C give "A | C".
            // DevExpress instead draws each column in its own cell under a header row.
            List<TreeListColumn> cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (!string.IsNullOrEmpty(TreeViewFieldName))
            {
                TreeListColumn c = Columns.ColumnByFieldName(TreeViewFieldName);
                if (c != null) cols = new List<TreeListColumn> { c };
            }
            if (cols.Count == 0) cols = Columns.ToList();
            if (cols.Count == 0) return string.Join(" | ", node.Values.Select(v => Convert.ToString(v)));
            return string.Join(" | ", cols.Select(c => node.GetDisplayText(c)).Where(t => t.Length > 0));
        }
        #endregion

        #region Checks and state images
        internal void ShowCheckState(TreeListNode node)
        {
            // A change to ShowCheckBoxes takes effect only the next time a node's check state is
            // shown in this stub, unlike DevExpress, where changing the option shows or hides the
            // boxes at once.
            tree.CheckBoxes = OptionsView.ShowCheckBoxes;
            bool check = node.CheckState == CheckState.Checked || node.CheckState == CheckState.Indeterminate;
            if (node.ViewNode.Checked != check)
            {
                settingCheck = true;
                try { node.ViewNode.Checked = check; }
                finally { settingCheck = false; }
            }
            // The TreeView's check boxes have only two states, so Indeterminate shows as a ticked
            // box with gray text, unlike DevExpress, which draws a distinct third state.
            node.ViewNode.ForeColor = node.CheckState == CheckState.Indeterminate ? SystemColors.GrayText : Color.Empty;
            for (TreeListNode n = node; n != null; n = n.ParentNode) RefreshStateImage(n);
        }

        internal void ShowExpanded(TreeListNode node)
        {
            if (node.Expanded && !node.ViewNode.IsExpanded) node.ViewNode.Expand();
            else if (!node.Expanded && node.ViewNode.IsExpanded) node.ViewNode.Collapse();
            RefreshStateImage(node);
        }

        internal void ShowVisibility(TreeListNode node)
        {
            if (!node.Visible) node.ViewNode.Remove();
        }

        void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (settingCheck) return;
            var node = e.Node.Tag as TreeListNode;
            if (node == null) return;
            CheckState state = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
            SetNodeCheckState(node, state, OptionsBehavior.AllowRecursiveNodeChecking);
            // A click on a node's check box focuses its row, as the TreeList does.
            if (e.Action == TreeViewAction.ByMouse) tree.SelectedNode = e.Node;
            RaiseNode(AfterCheckNode, node);
        }

        /// <summary>Sets a node's check state; checkChildren also sets its children's and recomputes its parents'.</summary>
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool checkChildren)
        {
            if (node == null) return;
            node.CheckState = state;
            if (!checkChildren) return;
            foreach (TreeListNode child in node.Nodes) SetNodeCheckState(child, state, true);
            for (TreeListNode p = node.ParentNode; p != null; p = p.ParentNode)
            {
                bool all = p.Nodes.All(n => n.CheckState == CheckState.Checked);
                bool none = p.Nodes.All(n => n.CheckState == CheckState.Unchecked);
                p.CheckState = all ? CheckState.Checked : none ? CheckState.Unchecked : CheckState.Indeterminate;
            }
        }

        public void SetNodeCheckState(TreeListNode node, CheckState state) { SetNodeCheckState(node, state, false); }

        public void SetChecked(TreeListNode node, bool value) { if (node != null) node.Checked = value; }
        public void CheckNode(TreeListNode node) { SetChecked(node, true); }

        public void CheckAll() { foreach (TreeListNode n in GetNodeList()) n.CheckState = CheckState.Checked; }
        public void UncheckAll() { foreach (TreeListNode n in GetNodeList()) n.CheckState = CheckState.Unchecked; }

        /// <summary>Asks GetStateImage for every node's image.</summary>
        public void RefreshStateImages()
        {
            foreach (TreeListNode n in GetNodeList()) RefreshStateImage(n);
        }

        /// <summary>Asks GetStateImage for a node's image; during an update, the images are asked for at its end (as the real tree asks them when it paints).</summary>
        internal void RefreshStateImage(TreeListNode node)
        {
            if (GetStateImage != null && updates == 0)
            {
                var args = new GetStateImageEventArgs(node, node.StateImageIndex);
                GetStateImage(this, args);
                node.ViewNode.StateImageIndex = TreeListNode.ShownStateImage(tree, args.NodeImageIndex);
            }
        }

        void RaiseNode(NodeEventHandler handler, TreeListNode node)
        {
            if (handler != null) handler(this, new NodeEventArgs(node));
        }
        #endregion

        #region Hit test
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var info = new TreeListHitInfo { HitInfoType = HitInfoType.Empty };
            TreeViewHitTestInfo hit = tree.HitTest(point);
            if (hit.Node == null) return info;
            info.Node = hit.Node.Tag as TreeListNode;
            info.HitTestRectangle = hit.Node.Bounds;
            switch (hit.Location)
            {
                case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.StateImage; break;
                case TreeViewHitTestLocations.Image: info.HitInfoType = HitInfoType.SelectImage; break;
                case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
                case TreeViewHitTestLocations.Label: info.HitInfoType = HitInfoType.Cell; break;
                default: info.HitInfoType = HitInfoType.Row; break;
            }
            // Column is always the first visible column, whatever the point, and no hit on a
            // column header is ever reported, unlike DevExpress, which gives the column or header
            // under the point.
            info.Column = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
            return info;
        }

        public TreeListHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        public TreeListNode GetNodeAt(int x, int y)
        {
            TreeNode n = tree.GetNodeAt(x, y);
            return n == null ? null : n.Tag as TreeListNode;
        }

        public TreeListNode GetNodeAt(Point p) { return GetNodeAt(p.X, p.Y); }
        #endregion

        /// <summary>Asks for the nodes' images again and repaints.</summary>
        public override void Refresh()
        {
            RefreshStateImages();
            base.Refresh();
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; tree.ContextMenuStrip = value; }
        }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId
    {
        FindControlFindButton, FindControlClearButton, FindControlFindNullPrompt, FindControlHideFindButton,
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnColumnCustomization, MenuColumnBestFit
    }

    /// <summary>Gives the tree list its texts; Active is the one in use.</summary>
    public class TreeListLocalizer
    {
        static TreeListLocalizer active;

        public static TreeListLocalizer Active
        {
            get { return active ?? (active = new TreeListLocalizer()); }
            set { active = value; }
        }

        public virtual string GetLocalizedString(TreeListStringId id)
        {
            switch (id)
            {
                case TreeListStringId.FindControlFindButton: return "Find";
                case TreeListStringId.FindControlClearButton: return "Clear";
                case TreeListStringId.FindControlFindNullPrompt: return "Enter text to search...";
                // Ids without a case of their own, such as the menu ids, give their enum name
                // here, unlike DevExpress, which returns English texts for them.
                default: return id.ToString();
            }
        }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}
