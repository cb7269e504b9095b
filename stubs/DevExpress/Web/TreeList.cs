// Stand-in for the DevExpress ASP.NET tree list (ASPxTreeList): a WebControl that builds its nodes from a data source (key and parent fields) or from AppendNode, keeps them with their selection, focus and expansion across post-backs and raises the tree list's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxTreeList
{
    #region Nodes

    public class TreeListNode
    {
        private readonly ASPxTreeList owner;
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal readonly TreeListNodeCollection Children = new TreeListNodeCollection();

        internal TreeListNode(ASPxTreeList owner, string key)
        {
            this.owner = owner;
            Key = key;
        }

        public string Key { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodeCollection ChildNodes { get { return Children; } }
        public bool HasChildren { get { return Children.Count > 0; } }
        public bool Expanded { get; set; }

        public int Level
        {
            get { return ParentNode == null ? 1 : ParentNode.Level + 1; }
        }

        public bool Selected
        {
            get { return owner.SelectedKeys.Contains(Key); }
            set
            {
                if (value) owner.SelectedKeys.Add(Key); else owner.SelectedKeys.Remove(Key);
            }
        }

        public bool Focused
        {
            get { return owner.FocusedNode == this; }
        }

        public object this[string fieldName]
        {
            get { return GetValue(fieldName); }
            set { SetValue(fieldName, value); }
        }

        public object GetValue(string fieldName)
        {
            object v;
            return fieldName != null && Values.TryGetValue(fieldName, out v) ? v : null;
        }

        public void SetValue(string fieldName, object value)
        {
            Values[fieldName] = value;
        }

        public void Focus()
        {
            owner.FocusedKey = Key;
        }

        /// <summary>The node's values as a one-row data view.</summary>
        public object DataItem
        {
            // Each read builds a new one-row table from the node's stored values, so changes made
            // through it are not kept, and column types follow the values' runtime types; the
            // library returns the data item the node was bound from.
            get
            {
                var t = new DataTable();
                foreach (var kv in Values)
                    t.Columns.Add(kv.Key, kv.Value == null || kv.Value == DBNull.Value ? typeof(object) : kv.Value.GetType());
                t.Rows.Add(Values.Values.Select(v => v ?? DBNull.Value).ToArray());
                return t.DefaultView[0];
            }
        }
    }

    public class TreeListNodeCollection : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();

        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }

        internal void Add(TreeListNode node) { list.Add(node); }
        internal void Remove(TreeListNode node) { list.Remove(node); }
        internal void Clear() { list.Clear(); }

        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Walks a list of nodes; the selected-node list converts to it.</summary>
    public class TreeListNodeIterator : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes;

        public TreeListNodeIterator(TreeListNode startNode)
        {
            nodes = new List<TreeListNode>();
            if (startNode != null)
                Walk(startNode, nodes);
        }

        private TreeListNodeIterator(List<TreeListNode> nodes)
        {
            this.nodes = nodes;
        }

        private static void Walk(TreeListNode n, List<TreeListNode> into)
        {
            into.Add(n);
            foreach (var c in n.ChildNodes)
                Walk(c, into);
        }

        public static implicit operator TreeListNodeIterator(List<TreeListNode> nodes)
        {
            return new TreeListNodeIterator(nodes);
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }

    #endregion

    #region Columns and settings

    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public Unit Width { get; set; }
    }

    public class TreeListDataColumn : TreeListColumn
    {
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(TreeListDataCellTemplateContainer))]
        public ITemplate DataCellTemplate { get; set; }
    }

    /// <summary>Holds a data column's DataCellTemplate for one node; Eval in the template reads the node's values.</summary>
    public class TreeListDataCellTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        private readonly int index;

        internal TreeListDataCellTemplateContainer(TreeListNode node, TreeListDataColumn column, int index)
        {
            Node = node;
            Column = column;
            this.index = index;
        }

        public TreeListNode Node { get; private set; }
        public TreeListDataColumn Column { get; private set; }
        public string NodeKey { get { return Node.Key; } }
        public object DataItem { get { return Node.DataItem; } }

        int IDataItemContainer.DataItemIndex { get { return index; } }
        int IDataItemContainer.DisplayIndex { get { return index; } }
    }

    public class TreeListTextColumn : TreeListDataColumn
    {
    }

    public class TreeListCommandColumnCustomButton
    {
        public string ID { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class TreeListCommandColumn : TreeListColumn
    {
        public bool ShowEditButton { get; set; }
        public bool ShowDeleteButton { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<TreeListCommandColumnCustomButton> CustomButtons { get; } = new List<TreeListCommandColumnCustomButton>();
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public TreeListColumn this[string name]
        {
            get { return Find(c => c.Name == name || (c as TreeListDataColumn)?.FieldName == name || c.Caption == name); }
        }
    }

    public class TreeListSettingsSelection
    {
        public bool Enabled { get; set; }
        public bool Recursive { get; set; }
        public bool AllowSelectAll { get; set; }
    }

    public class TreeListSettingsBehavior
    {
        public bool AllowFocusedNode { get; set; }
        public bool AutoExpandAllNodes { get; set; }
        public bool ProcessFocusedNodeChangedOnServer { get; set; }
        public bool ProcessSelectionChangedOnServer { get; set; }
    }

    public enum TreeListRowKind
    {
        Data,
        Header,
        Footer,
        EditForm,
        Preview
    }

    #endregion

    #region Event arguments

    public class TreeListHtmlRowEventArgs : EventArgs
    {
        internal TreeListHtmlRowEventArgs(TableRow row, TreeListRowKind kind, string nodeKey)
        {
            Row = row;
            RowKind = kind;
            NodeKey = nodeKey;
        }

        public TableRow Row { get; private set; }
        public TreeListRowKind RowKind { get; private set; }
        public string NodeKey { get; private set; }
    }

    public delegate void TreeListHtmlRowEventHandler(object sender, TreeListHtmlRowEventArgs e);

    public class TreeListNodeDragEventArgs : EventArgs
    {
        internal TreeListNodeDragEventArgs(TreeListNode node, TreeListNode newParentNode)
        {
            Node = node;
            NewParentNode = newParentNode;
        }

        public TreeListNode Node { get; private set; }
        public TreeListNode NewParentNode { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void TreeListNodeDragEventHandler(object sender, TreeListNodeDragEventArgs e);

    public class TreeListCustomCallbackEventArgs : EventArgs
    {
        public TreeListCustomCallbackEventArgs(string argument)
        {
            Argument = argument;
        }

        public string Argument { get; private set; }
    }

    public delegate void TreeListCustomCallbackEventHandler(object sender, TreeListCustomCallbackEventArgs e);

    #endregion

    /// <summary>
    /// The tree list: nodes come from the data source's rows (KeyFieldName, ParentFieldName) or
    /// from AppendNode; check boxes select nodes (recursively when SettingsSelection.Recursive),
    /// a node's text focuses it, +/- opens and closes it.
    /// </summary>
    public class ASPxTreeList : ASPxDataWebControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        private static readonly object EventHtmlRowPrepared = new object();
        private static readonly object EventProcessDragNode = new object();
        private static readonly object EventNodeUpdating = new object();
        private static readonly object EventNodeDeleting = new object();
        private static readonly object EventFocusedNodeChanged = new object();
        private static readonly object EventSelectionChanged = new object();
        private static readonly object EventCustomCallback = new object();
        private static readonly object EventNodeClick = new object();
        private static readonly object EventCheckedChanged = new object();

        private readonly TreeListNodeCollection roots = new TreeListNodeCollection();
        private readonly Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
        private readonly List<string> fields = new List<string>();
        internal readonly HashSet<string> SelectedKeys = new HashSet<string>();
        private readonly HashSet<string> expandedKeys = new HashSet<string>();
        private readonly List<string> toggledKeys = new List<string>();
        private bool dataSourceSet, bound;
        private object dataSource;

        #region Properties

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeListSettingsSelection SettingsSelection { get; } = new TreeListSettingsSelection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeListSettingsBehavior SettingsBehavior { get; } = new TreeListSettingsBehavior();

        public string KeyFieldName
        {
            get { return (string)ViewState["KeyFieldName"] ?? ""; }
            set { ViewState["KeyFieldName"] = value; }
        }

        public string ParentFieldName
        {
            get { return (string)ViewState["ParentFieldName"] ?? ""; }
            set { ViewState["ParentFieldName"] = value; }
        }

        public override object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                dataSourceSet = true;
            }
        }

        public TreeListNodeCollection Nodes { get { return roots; } }

        internal string FocusedKey
        {
            get { return (string)ViewState["FocusedKey"]; }
            set { ViewState["FocusedKey"] = value; }
        }

        public TreeListNode FocusedNode
        {
            get
            {
                TreeListNode n;
                string key = FocusedKey;
                if (key != null && byKey.TryGetValue(key, out n))
                    return n;
                return SettingsBehavior.AllowFocusedNode && roots.Count > 0 ? roots[0] : null;
            }
        }

        /// <summary>The key of the node being edited, null when none.</summary>
        public string EditingNodeKey
        {
            get { return (string)ViewState["EditingKey"]; }
            private set { ViewState["EditingKey"] = value; }
        }

        #endregion

        #region Events

        public event TreeListHtmlRowEventHandler HtmlRowPrepared
        {
            add { Events.AddHandler(EventHtmlRowPrepared, value); }
            remove { Events.RemoveHandler(EventHtmlRowPrepared, value); }
        }

        public event TreeListNodeDragEventHandler ProcessDragNode
        {
            add { Events.AddHandler(EventProcessDragNode, value); }
            remove { Events.RemoveHandler(EventProcessDragNode, value); }
        }

        public event ASPxDataUpdatingEventHandler NodeUpdating
        {
            add { Events.AddHandler(EventNodeUpdating, value); }
            remove { Events.RemoveHandler(EventNodeUpdating, value); }
        }

        public event ASPxDataDeletingEventHandler NodeDeleting
        {
            add { Events.AddHandler(EventNodeDeleting, value); }
            remove { Events.RemoveHandler(EventNodeDeleting, value); }
        }

        public event EventHandler FocusedNodeChanged
        {
            add { Events.AddHandler(EventFocusedNodeChanged, value); }
            remove { Events.RemoveHandler(EventFocusedNodeChanged, value); }
        }

        public event EventHandler SelectionChanged
        {
            add { Events.AddHandler(EventSelectionChanged, value); }
            remove { Events.RemoveHandler(EventSelectionChanged, value); }
        }

        public event TreeListCustomCallbackEventHandler CustomCallback
        {
            add { Events.AddHandler(EventCustomCallback, value); }
            remove { Events.RemoveHandler(EventCustomCallback, value); }
        }

        /// <summary>A node's text clicked, as the pages' tree-view handlers take it: the node's shown text and its key as name.</summary>
        public event TreeViewNodeEventHandler NodeClick
        {
            add { Events.AddHandler(EventNodeClick, value); }
            remove { Events.RemoveHandler(EventNodeClick, value); }
        }

        /// <summary>A node's check box changed, once per node, as the pages' tree-view handlers take it.</summary>
        public event TreeViewNodeEventHandler CheckedChanged
        {
            add { Events.AddHandler(EventCheckedChanged, value); }
            remove { Events.RemoveHandler(EventCheckedChanged, value); }
        }

        internal TreeViewNode ViewNode(TreeListNode node)
        {
            var cols = DataColumns();
            object text = cols.Count > 0 ? node.GetValue(cols[0].FieldName) : node.Key;
            return new TreeViewNode(Convert.ToString(text, CultureInfo.CurrentCulture), node.Key) { Checked = node.Selected };
        }

        #endregion

        #region Nodes

        private IEnumerable<TreeListNode> All()
        {
            var stack = new Stack<TreeListNode>(roots.Reverse());
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                yield return n;
                foreach (var c in n.ChildNodes.Reverse())
                    stack.Push(c);
            }
        }

        private void ClearNodes()
        {
            roots.Clear();
            byKey.Clear();
            fields.Clear();
        }

        private TreeListNode NewNode(string key, TreeListNode parent)
        {
            var node = new TreeListNode(this, key) { ParentNode = parent };
            node.Expanded = expandedKeys.Contains(key);
            byKey[key] = node;
            if (parent == null) roots.Add(node); else parent.Children.Add(node);
            return node;
        }

        /// <summary>Builds the nodes from the data source's rows: a row whose parent key names no row is a root.</summary>
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            bound = true;
            if (dataSource == null)
            {
                // A source set to null empties the tree; binding without one keeps its nodes.
                if (dataSourceSet)
                    ClearNodes();
                return;
            }
            DataTable table = ToTable(dataSource);
            ClearNodes();
            if (table == null)
                return;
            foreach (DataColumn c in table.Columns)
                fields.Add(c.ColumnName);
            string keyField = !string.IsNullOrEmpty(KeyFieldName) && table.Columns.Contains(KeyFieldName) ? KeyFieldName : table.Columns.Count > 0 ? table.Columns[0].ColumnName : null;
            string parentField = !string.IsNullOrEmpty(ParentFieldName) && table.Columns.Contains(ParentFieldName) ? ParentFieldName : null;
            var pending = new List<KeyValuePair<DataRow, string>>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                string key = Convert.ToString(row[keyField], CultureInfo.InvariantCulture);
                string parent = parentField == null || row[parentField] == DBNull.Value ? null : Convert.ToString(row[parentField], CultureInfo.InvariantCulture);
                pending.Add(new KeyValuePair<DataRow, string>(row, parent));
                var node = new TreeListNode(this, key);
                foreach (DataColumn c in table.Columns)
                    node.Values[c.ColumnName] = row[c];
                byKey[key] = node;
            }
            foreach (var kv in pending)
            {
                string key = Convert.ToString(kv.Key[keyField], CultureInfo.InvariantCulture);
                TreeListNode node = byKey[key], parent;
                node.Expanded = expandedKeys.Contains(key);
                if (kv.Value != null && kv.Value != key && byKey.TryGetValue(kv.Value, out parent) && !IsAncestor(node, parent))
                {
                    node.ParentNode = parent;
                    parent.Children.Add(node);
                }
                else
                    roots.Add(node);
            }
            if (SettingsBehavior.AutoExpandAllNodes)
                ExpandAll();
            BuildContainers();
        }

        /// <summary>
        /// Creates the cell templates of every node, in node and column order, so that the same
        /// controls stand in the same places on the post-back that follows.
        /// </summary>
        private void BuildContainers()
        {
            var templated = Columns.OfType<TreeListDataColumn>().Where(c => c.DataCellTemplate != null).ToList();
            for (int i = Controls.Count - 1; i >= 0; i--)
                if (Controls[i] is TreeListDataCellTemplateContainer)
                    Controls.RemoveAt(i);
            int index = 0;
            foreach (var n in All())
            {
                foreach (var col in templated)
                {
                    var container = new TreeListDataCellTemplateContainer(n, col, index)
                    {
                        ID = "T" + index.ToString(CultureInfo.InvariantCulture) + "_" + Columns.IndexOf(col).ToString(CultureInfo.InvariantCulture)
                    };
                    col.DataCellTemplate.InstantiateIn(container);
                    Controls.Add(container);
                    container.DataBind();
                }
                index++;
            }
        }

        private TreeListDataCellTemplateContainer ContainerOf(TreeListNode node, TreeListDataColumn col)
        {
            foreach (Control c in Controls)
                if (c is TreeListDataCellTemplateContainer t && t.NodeKey == node.Key && t.Column == col)
                    return t;
            return null;
        }

        private static bool IsAncestor(TreeListNode node, TreeListNode of)
        {
            for (var p = of; p != null; p = p.ParentNode)
                if (p == node)
                    return true;
            return false;
        }

        public TreeListNode AppendNode(object keyObject)
        {
            return AppendNode(keyObject, null);
        }

        public TreeListNode AppendNode(object keyObject, TreeListNode parentNode)
        {
            string key = Convert.ToString(keyObject, CultureInfo.InvariantCulture);
            return NewNode(key, parentNode);
        }

        public TreeListNode FindNodeByKeyValue(string keyValue)
        {
            TreeListNode n;
            return keyValue != null && byKey.TryGetValue(keyValue, out n) ? n : null;
        }

        public List<TreeListNode> GetSelectedNodes()
        {
            return All().Where(n => SelectedKeys.Contains(n.Key)).ToList();
        }

        public void UnselectAll()
        {
            SelectedKeys.Clear();
        }

        public void UnselectAll(bool onlyVisible)
        {
            if (!onlyVisible)
            {
                UnselectAll();
                return;
            }
            foreach (var n in Shown())
                SelectedKeys.Remove(n.Key);
        }

        public void ExpandAll()
        {
            foreach (var n in All())
            {
                n.Expanded = true;
                expandedKeys.Add(n.Key);
            }
        }

        public void CollapseAll()
        {
            foreach (var n in All())
                n.Expanded = false;
            expandedKeys.Clear();
        }

        public void CancelEdit()
        {
            EditingNodeKey = null;
        }

        public void StartEdit(string nodeKey)
        {
            EditingNodeKey = nodeKey;
        }

        /// <summary>The nodes a person sees: roots and the children of open nodes.</summary>
        private IEnumerable<TreeListNode> Shown()
        {
            var stack = new Stack<TreeListNode>(roots.Reverse());
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                yield return n;
                if (n.Expanded)
                    foreach (var c in n.ChildNodes.Reverse())
                        stack.Push(c);
            }
        }

        #endregion

        #region State

        protected override object SaveViewState()
        {
            var nodes = All().Select(n => (object)new object[]
            {
                n.Key, n.ParentNode?.Key, fields.Select(f => n.GetValue(f)).ToArray(),
                n.Values.Keys.Where(k => !fields.Contains(k)).ToArray(),
                n.Values.Where(kv => !fields.Contains(kv.Key)).Select(kv => kv.Value).ToArray()
            }).ToArray();
            expandedKeys.Clear();
            foreach (var n in All())
                if (n.Expanded)
                    expandedKeys.Add(n.Key);
            return new object[] { base.SaveViewState(), fields.ToArray(), nodes, SelectedKeys.ToArray(), expandedKeys.ToArray() };
        }

        protected override void LoadViewState(object savedState)
        {
            var a = savedState as object[];
            if (a == null || a.Length != 5)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(a[0]);
            ClearNodes();
            fields.AddRange((string[])a[1]);
            expandedKeys.Clear();
            foreach (string k in (string[])a[4])
                expandedKeys.Add(k);
            foreach (object[] s in (object[])a[2])
            {
                string parentKey = (string)s[1];
                TreeListNode parent = parentKey == null ? null : FindNodeByKeyValue(parentKey);
                var node = NewNode((string)s[0], parent);
                var values = (object[])s[2];
                for (int i = 0; i < fields.Count; i++)
                    node.Values[fields[i]] = values[i];
                var extraNames = (string[])s[3];
                var extraValues = (object[])s[4];
                for (int i = 0; i < extraNames.Length; i++)
                    node.Values[extraNames[i]] = extraValues[i];
            }
            SelectedKeys.Clear();
            foreach (string k in (string[])a[3])
                SelectedKeys.Add(k);
            BuildContainers();
        }

        #endregion

        #region Post-back

        protected override void OnPreRender(EventArgs e)
        {
            if (dataSourceSet && !bound)
                DataBind();
            base.OnPreRender(e);
            if (Page != null && SettingsSelection.Enabled)
                Page.RegisterRequiresPostBack(this);
        }

        /// <summary>Reads the posted check boxes of the shown nodes; a toggled parent passes its state down when selection is recursive.</summary>
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!SettingsSelection.Enabled || !Enabled)
                return false;
            var shownKeys = postCollection.GetValues(UniqueID + "$N");
            if (shownKeys == null)
                return false;
            var posted = new HashSet<string>(postCollection.GetValues(UniqueID + "$S") ?? new string[0]);
            var before = new HashSet<string>(SelectedKeys);
            var forced = new HashSet<string>();
            toggledKeys.Clear();
            foreach (string key in shownKeys)
            {
                TreeListNode n = FindNodeByKeyValue(key);
                if (n == null)
                    continue;
                bool want = posted.Contains(key);
                if (SettingsSelection.Recursive && forced.Contains(key))
                    continue;
                if (want == before.Contains(key))
                    continue;
                n.Selected = want;
                toggledKeys.Add(key);
                if (SettingsSelection.Recursive)
                    foreach (var d in new TreeListNodeIterator(n).Skip(1))
                    {
                        d.Selected = want;
                        forced.Add(d.Key);
                    }
            }
            // A parent with children ends up selected only when all of its children are, and is
            // otherwise unselected; the library's recursive selection shows such a parent as
            // partly checked instead.
            if (SettingsSelection.Recursive)
                foreach (var n in All().Reverse())
                    if (n.HasChildren)
                        n.Selected = n.ChildNodes.All(c => c.Selected);
            return !before.SetEquals(SelectedKeys);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            (Events[EventSelectionChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            var handler = Events[EventCheckedChanged] as TreeViewNodeEventHandler;
            if (handler != null)
                foreach (string key in toggledKeys)
                {
                    TreeListNode n = FindNodeByKeyValue(key);
                    if (n != null)
                        handler(this, new TreeViewNodeEventArgs(ViewNode(n)));
                }
        }

        /// <summary>Commands posted by the tree list's links: EXP|key, FOCUS|key, EDIT|key, UPDATE, CANCEL, DELETE|key, DRAG|key|parentKey, CB|text.</summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            string[] p = (eventArgument ?? "").Split(new[] { '|' }, 2);
            string arg = p.Length > 1 ? p[1] : "";
            TreeListNode node = FindNodeByKeyValue(arg);
            switch (p[0])
            {
                case "EXP":
                    if (node != null)
                        node.Expanded = !node.Expanded;
                    break;
                case "FOCUS":
                    if (node != null && node.Key != FocusedKey)
                    {
                        node.Focus();
                        (Events[EventFocusedNodeChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
                    }
                    if (node != null)
                        (Events[EventNodeClick] as TreeViewNodeEventHandler)?.Invoke(this, new TreeViewNodeEventArgs(ViewNode(node)));
                    break;
                case "EDIT":
                    StartEdit(arg);
                    break;
                case "CANCEL":
                    CancelEdit();
                    break;
                case "UPDATE":
                    UpdateEdit();
                    break;
                case "DELETE":
                    if (node != null)
                    {
                        var e = new ASPxDataDeletingEventArgs();
                        e.Keys[KeyFieldName.Length > 0 ? KeyFieldName : "Key"] = node.Key;
                        foreach (var kv in node.Values)
                            e.Values[kv.Key] = kv.Value;
                        (Events[EventNodeDeleting] as ASPxDataDeletingEventHandler)?.Invoke(this, e);
                        if (!e.Cancel)
                            RemoveNode(node);
                    }
                    break;
                case "DRAG":
                    string[] keys = arg.Split('|');
                    TreeListNode dragged = FindNodeByKeyValue(keys[0]);
                    TreeListNode newParent = keys.Length > 1 ? FindNodeByKeyValue(keys[1]) : null;
                    if (dragged != null && (newParent == null || !IsAncestor(dragged, newParent)))
                    {
                        var e = new TreeListNodeDragEventArgs(dragged, newParent);
                        (Events[EventProcessDragNode] as TreeListNodeDragEventHandler)?.Invoke(this, e);
                        if (!e.Handled)
                            MoveNode(dragged, newParent);
                    }
                    break;
                case "CB":
                    (Events[EventCustomCallback] as TreeListCustomCallbackEventHandler)?.Invoke(this, new TreeListCustomCallbackEventArgs(arg));
                    break;
            }
        }

        private void RemoveNode(TreeListNode node)
        {
            if (node.ParentNode == null) roots.Remove(node); else node.ParentNode.Children.Remove(node);
            foreach (var n in new TreeListNodeIterator(node))
            {
                byKey.Remove(n.Key);
                SelectedKeys.Remove(n.Key);
            }
        }

        private void MoveNode(TreeListNode node, TreeListNode newParent)
        {
            if (node.ParentNode == null) roots.Remove(node); else node.ParentNode.Children.Remove(node);
            node.ParentNode = newParent;
            if (newParent == null) roots.Add(node); else newParent.Children.Add(node);
            if (ParentFieldName.Length > 0)
                node[ParentFieldName] = newParent?.Key;
        }

        /// <summary>Raises NodeUpdating with the posted editors' values; unless cancelled the node takes them.</summary>
        public void UpdateEdit()
        {
            TreeListNode node = FindNodeByKeyValue(EditingNodeKey);
            if (node == null)
                return;
            var e = new ASPxDataUpdatingEventArgs();
            e.Keys[KeyFieldName.Length > 0 ? KeyFieldName : "Key"] = node.Key;
            foreach (var col in DataColumns().Where(c => !c.ReadOnly && c.DataCellTemplate == null))
            {
                e.OldValues[col.FieldName] = node.GetValue(col.FieldName);
                // Each new value is the raw posted string of a plain text input, or null when that
                // field was not posted, and is not converted to the field's type, unlike the
                // library's editors, which pass typed values.
                e.NewValues[col.FieldName] = Page?.Request.Form[UniqueID + "$E$" + col.FieldName];
            }
            (Events[EventNodeUpdating] as ASPxDataUpdatingEventHandler)?.Invoke(this, e);
            if (e.Cancel)
                return;
            foreach (System.Collections.DictionaryEntry kv in e.NewValues)
                node[(string)kv.Key] = kv.Value;
            EditingNodeKey = null;
        }

        #endregion

        #region Rendering

        private List<TreeListDataColumn> DataColumns()
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).OfType<TreeListDataColumn>().ToList();
            if (cols.Count == 0)
                cols = fields.Where(f => f != KeyFieldName && f != ParentFieldName).Select(f => new TreeListDataColumn { FieldName = f, Caption = f }).ToList();
            return cols;
        }

        private void Link(HtmlTextWriter writer, string text, string argument)
        {
            // Every command posts the whole page back through a javascript link, while the library
            // expands nodes, moves focus and raises custom callbacks through callbacks without a
            // full post-back.
            writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + PostBackScript(argument));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(text ?? "");
            writer.RenderEndTag();
            writer.Write(" ");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var cols = DataColumns();
            var command = Columns.OfType<TreeListCommandColumn>().FirstOrDefault(c => c.Visible);
            var handler = Events[EventHtmlRowPrepared] as TreeListHtmlRowEventHandler;
            TreeListNode focused = FocusedNode;
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (var c in cols)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(c.Caption ?? c.FieldName ?? "");
                writer.RenderEndTag();
            }
            if (command != null)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(command.Caption ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            foreach (var n in Shown())
            {
                var tr = new TableRow();
                if (n == focused && SettingsBehavior.AllowFocusedNode)
                    tr.Font.Bold = true;
                // Only data rows raise HtmlRowPrepared, and a handler that hides the row drops it
                // from the output; the library also raises the event for header and other row
                // kinds.
                handler?.Invoke(this, new TreeListHtmlRowEventArgs(tr, TreeListRowKind.Data, n.Key));
                if (!tr.Visible)
                    continue;
                tr.RenderBeginTag(writer);
                bool editing = n.Key == EditingNodeKey;
                for (int i = 0; i < cols.Count; i++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    if (i == 0)
                    {
                        writer.AddStyleAttribute(HtmlTextWriterStyle.PaddingLeft, ((n.Level - 1) * 16).ToString(CultureInfo.InvariantCulture) + "px");
                        writer.RenderBeginTag(HtmlTextWriterTag.Span);
                        if (n.HasChildren)
                            Link(writer, n.Expanded ? "-" : "+", "EXP|" + n.Key);
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$N");
                        writer.AddAttribute(HtmlTextWriterAttribute.Value, n.Key);
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        writer.RenderEndTag();
                        if (SettingsSelection.Enabled)
                        {
                            writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$S");
                            writer.AddAttribute(HtmlTextWriterAttribute.Value, n.Key);
                            if (n.Selected)
                                writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                            if (!Enabled)
                                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                            writer.RenderBeginTag(HtmlTextWriterTag.Input);
                            writer.RenderEndTag();
                        }
                        writer.RenderEndTag();
                    }
                    object v = n.GetValue(cols[i].FieldName);
                    string text = v == null || v == DBNull.Value ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
                    if (cols[i].DataCellTemplate != null)
                        ContainerOf(n, cols[i])?.RenderControl(writer);
                    else if (editing && !cols[i].ReadOnly)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$E$" + cols[i].FieldName);
                        writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        writer.RenderEndTag();
                    }
                    else if (i == 0 && SettingsBehavior.AllowFocusedNode)
                        Link(writer, text, "FOCUS|" + n.Key);
                    else
                        writer.WriteEncodedText(text);
                    writer.RenderEndTag();
                }
                if (command != null)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    if (editing)
                    {
                        Link(writer, "Update", "UPDATE");
                        Link(writer, "Cancel", "CANCEL");
                    }
                    else
                    {
                        if (command.ShowEditButton)
                            Link(writer, "Edit", "EDIT|" + n.Key);
                        if (command.ShowDeleteButton)
                            Link(writer, "Delete", "DELETE|" + n.Key);
                    }
                    writer.RenderEndTag();
                }
                tr.RenderEndTag(writer);
            }
            writer.RenderEndTag();
        }

        #endregion
    }
}
