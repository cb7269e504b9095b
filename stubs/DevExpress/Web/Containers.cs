// Stand-in for DevExpress ASP.NET containers (panel, callback panel, page control), upload control and tree view: plain WebControls with post-back events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    #region Panels

    /// <summary>The controls of a panel (markup: PanelCollection/PanelContent).</summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class PanelContent : ContentControl
    {
    }

    public class PanelCollection : List<PanelContent>
    {
    }

    public abstract class ASPxPanelBase : ASPxWebControl
    {
        private readonly PanelCollection panels = new PanelCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PanelCollection PanelCollection { get { return panels; } }

        protected override void OnInit(EventArgs e)
        {
            foreach (var content in panels)
                if (!Controls.Contains(content))
                    Controls.Add(content);
            base.OnInit(e);
        }

        /// <summary>Child controls may also stand straight in the markup.</summary>
        protected override void AddParsedSubObject(object obj)
        {
            if (obj is PanelContent pc)
                panels.Add(pc);
            else if (obj is Control c)
                Controls.Add(c);
        }
    }

    public class ASPxPanel : ASPxPanelBase
    {
    }

    /// <summary>A panel whose client callback (PerformCallback) is an ordinary post-back raising Callback.</summary>
    public class ASPxCallbackPanel : ASPxPanel, IPostBackEventHandler
    {
        private static readonly object EventCallback = new object();

        /// <summary>
        /// The text is kept but never rendered, so nothing shows while the request runs, unlike
        /// DevExpress, which shows a loading panel during a callback.
        /// </summary>
        public string SettingsLoadingPanelText { get; set; }

        public event CallbackEventHandlerBase Callback
        {
            add { Events.AddHandler(EventCallback, value); }
            remove { Events.RemoveHandler(EventCallback, value); }
        }

        /// <summary>
        /// The argument arrives through a full-page post-back, so the whole page renders again. A
        /// DevExpress callback panel sends an out-of-band callback and refreshes only its own
        /// content.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            (Events[EventCallback] as CallbackEventHandlerBase)?.Invoke(this, new CallbackEventArgsBase(eventArgument));
        }
    }

    #endregion

    #region Page control

    public class TabPage
    {
        private readonly ContentControl content = new ContentControl();

        public TabPage() { }

        public TabPage(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentCollection ContentCollection
        {
            get { return new ContentCollection(content); }
        }

        internal ContentControl Content { get { return content; } }
    }

    /// <summary>The markup element that holds a tab page's controls.</summary>
    public class ContentCollection : IList
    {
        private readonly ContentControl owner;

        public ContentCollection(ContentControl owner)
        {
            this.owner = owner;
        }

        public ContentControl this[int index] { get { return owner; } }

        /// <summary>Takes the controls of a markup content element into the tab page.</summary>
        public void Add(ContentControl content)
        {
            if (content != null)
                while (content.Controls.Count > 0)
                    owner.Controls.Add(content.Controls[0]);
        }

        int IList.Add(object value)
        {
            Add(value as ContentControl);
            return 0;
        }

        object IList.this[int index] { get { return owner; } set { } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int ICollection.Count { get { return 1; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void IList.Clear() { owner.Controls.Clear(); }
        bool IList.Contains(object value) { return value == owner; }
        int IList.IndexOf(object value) { return value == owner ? 0 : -1; }
        void IList.Insert(int index, object value) { ((IList)this).Add(value); }
        void IList.Remove(object value) { }
        void IList.RemoveAt(int index) { }
        void ICollection.CopyTo(Array array, int index) { array.SetValue(owner, index); }
        IEnumerator IEnumerable.GetEnumerator() { yield return owner; }
    }

    public class TabPageCollection : List<TabPage>
    {
        public TabPage this[string name]
        {
            get { return Find(t => t.Name == name || t.Text == name); }
        }
    }

    /// <summary>Tabs as post-back links; every page's controls stay in the form, the inactive ones hidden.</summary>
    public class ASPxPageControl : ASPxWebControl, IPostBackEventHandler
    {
        private static readonly object EventActiveTabChanged = new object();
        private readonly TabPageCollection pages = new TabPageCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TabPageCollection TabPages { get { return pages; } }

        public int ActiveTabIndex
        {
            get { return (int)(ViewState["ActiveTabIndex"] ?? 0); }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        public TabPage ActiveTabPage
        {
            get { return ActiveTabIndex >= 0 && ActiveTabIndex < pages.Count ? pages[ActiveTabIndex] : null; }
        }

        public event EventHandler ActiveTabChanged
        {
            add { Events.AddHandler(EventActiveTabChanged, value); }
            remove { Events.RemoveHandler(EventActiveTabChanged, value); }
        }

        protected override void OnInit(EventArgs e)
        {
            foreach (var p in pages)
                if (!Controls.Contains(p.Content))
                    Controls.Add(p.Content);
            base.OnInit(e);
        }

        /// <summary>
        /// Every tab click here is a full post-back that runs this method. DevExpress switches tabs
        /// on the client without a round trip unless AutoPostBack is set.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int i;
            if (int.TryParse(eventArgument, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) && i != ActiveTabIndex)
            {
                ActiveTabIndex = i;
                (Events[EventActiveTabChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < pages.Count; i++)
            {
                if (!pages[i].Visible)
                    continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + PostBackScript(i.ToString(CultureInfo.InvariantCulture)));
                if (i == ActiveTabIndex)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                writer.AddStyleAttribute(HtmlTextWriterStyle.MarginRight, "1em");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(pages[i].Text ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            for (int i = 0; i < pages.Count; i++)
            {
                if (i != ActiveTabIndex || !pages[i].Visible)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                pages[i].Content.RenderControl(writer);
                writer.RenderEndTag();
            }
        }
    }

    #endregion

    #region Upload

    /// <summary>A file sent with the form.</summary>
    public class UploadedFile
    {
        private readonly HttpPostedFile file;
        private byte[] bytes;

        public UploadedFile(HttpPostedFile file)
        {
            this.file = file;
        }

        public string FileName { get { return file == null ? "" : Path.GetFileName(file.FileName); } }
        public string ContentType { get { return file?.ContentType ?? ""; } }
        public long ContentLength { get { return file?.ContentLength ?? 0; } }
        public bool IsValid { get { return file != null && file.ContentLength > 0; } }
        public bool HasFile { get { return IsValid; } }

        public Stream FileContent
        {
            get { return new MemoryStream(FileBytes, false); }
        }

        public byte[] FileBytes
        {
            get
            {
                if (bytes == null)
                {
                    bytes = new byte[file == null ? 0 : file.ContentLength];
                    if (file != null)
                    {
                        file.InputStream.Position = 0;
                        int read = 0;
                        while (read < bytes.Length)
                        {
                            int n = file.InputStream.Read(bytes, read, bytes.Length - read);
                            if (n <= 0)
                                break;
                            read += n;
                        }
                    }
                }
                return bytes;
            }
        }

        public void SaveAs(string fileName)
        {
            SaveAs(fileName, true);
        }

        public void SaveAs(string fileName, bool allowOverwrite)
        {
            if (!allowOverwrite && File.Exists(fileName))
                throw new IOException("The file " + fileName + " already exists.");
            File.WriteAllBytes(fileName, FileBytes);
        }
    }

    public class FileUploadCompleteEventArgs : EventArgs
    {
        public FileUploadCompleteEventArgs(UploadedFile uploadedFile)
        {
            UploadedFile = uploadedFile;
            IsValid = uploadedFile.IsValid;
        }

        public UploadedFile UploadedFile { get; private set; }
        public string CallbackData { get; set; }
        public string ErrorText { get; set; }
        public bool IsValid { get; set; }
    }

    public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);

    /// <summary>A file input; a file sent with the form raises FileUploadComplete.</summary>
    public class ASPxUploadControl : ASPxWebControl, IPostBackDataHandler
    {
        private static readonly object EventFileUploadComplete = new object();
        private UploadedFile posted;

        public event FileUploadCompleteEventHandler FileUploadComplete
        {
            add { Events.AddHandler(EventFileUploadComplete, value); }
            remove { Events.RemoveHandler(EventFileUploadComplete, value); }
        }

        public bool ShowUploadButton { get; set; }

        public UploadedFile UploadedFile { get { return posted ?? new UploadedFile(null); } }
        /// <summary>
        /// This array holds at most one file, because the form posts a single file input.
        /// DevExpress can return several files when multi-file selection is enabled.
        /// </summary>
        public UploadedFile[] UploadedFiles { get { return posted == null ? new UploadedFile[0] : new[] { posted }; } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                Page.RegisterRequiresPostBack(this);
                if (Page.Form != null)
                    Page.Form.Enctype = "multipart/form-data";
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            HttpPostedFile f = Page?.Request.Files[postDataKey];
            if (f == null || f.ContentLength == 0)
                return false;
            posted = new UploadedFile(f);
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            (Events[EventFileUploadComplete] as FileUploadCompleteEventHandler)?.Invoke(this, new FileUploadCompleteEventArgs(posted));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            if (ShowUploadButton)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "submit");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "Upload");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
        }
    }

    #endregion

    #region Tree view

    public class TreeViewNode
    {
        private readonly TreeViewNodeCollection nodes;

        public TreeViewNode()
        {
            nodes = new TreeViewNodeCollection(this);
        }

        public TreeViewNode(string text) : this(text, null) { }

        public TreeViewNode(string text, string name) : this()
        {
            Text = text;
            Name = name;
        }

        public TreeViewNode(string text, string name, string imageUrl) : this(text, name)
        {
            ImageUrl = imageUrl;
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string NavigateUrl { get; set; }
        public string ToolTip { get; set; }
        public bool Checked { get; set; }
        public bool Expanded { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public TreeViewNode Parent { get; internal set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeViewNodeCollection Nodes { get { return nodes; } }

        /// <summary>A node with children is checked when all of them are, indeterminate when some are.</summary>
        public CheckState CheckState
        {
            get
            {
                if (nodes.Count == 0)
                    return Checked ? CheckState.Checked : CheckState.Unchecked;
                bool all = true, any = false;
                foreach (TreeViewNode n in nodes)
                {
                    var s = n.CheckState;
                    if (s != CheckState.Checked) all = false;
                    if (s != CheckState.Unchecked) any = true;
                }
                return all ? CheckState.Checked : any ? CheckState.Indeterminate : CheckState.Unchecked;
            }
        }

        internal object SaveState()
        {
            var children = new object[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                children[i] = nodes[i].SaveState();
            return new object[] { Text, Name, Checked, Expanded, ImageUrl, NavigateUrl, children };
        }

        internal static TreeViewNode LoadState(object state)
        {
            var a = (object[])state;
            var n = new TreeViewNode((string)a[0], (string)a[1])
            {
                Checked = (bool)a[2],
                Expanded = (bool)a[3],
                ImageUrl = (string)a[4],
                NavigateUrl = (string)a[5]
            };
            foreach (object c in (object[])a[6])
                n.Nodes.Add(LoadState(c));
            return n;
        }
    }

    public class TreeViewNodeCollection : IEnumerable<TreeViewNode>, IList
    {
        private readonly List<TreeViewNode> list = new List<TreeViewNode>();
        private readonly TreeViewNode owner;

        public TreeViewNodeCollection() { }

        internal TreeViewNodeCollection(TreeViewNode owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        public TreeViewNode this[int index] { get { return list[index]; } }

        public TreeViewNode Add(TreeViewNode node)
        {
            node.Parent = owner;
            list.Add(node);
            return node;
        }

        public TreeViewNode Add(string text)
        {
            return Add(new TreeViewNode(text));
        }

        public TreeViewNode Add(string text, string name)
        {
            return Add(new TreeViewNode(text, name));
        }

        public void Clear()
        {
            list.Clear();
        }

        public void Remove(TreeViewNode node)
        {
            list.Remove(node);
        }

        public TreeViewNode FindByName(string name)
        {
            return list.Find(n => n.Name == name);
        }

        public TreeViewNode FindByText(string text)
        {
            return list.Find(n => n.Text == text);
        }

        public IEnumerator<TreeViewNode> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #region IList (markup adds nodes through it)

        object IList.this[int index] { get { return list[index]; } set { list[index] = (TreeViewNode)value; } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        int IList.Add(object value) { Add((TreeViewNode)value); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as TreeViewNode); }
        int IList.IndexOf(object value) { return list.IndexOf(value as TreeViewNode); }
        void IList.Insert(int index, object value) { var n = (TreeViewNode)value; n.Parent = owner; list.Insert(index, n); }
        void IList.Remove(object value) { list.Remove(value as TreeViewNode); }
        void IList.RemoveAt(int index) { list.RemoveAt(index); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }

        #endregion
    }

    public class TreeViewNodeEventArgs : EventArgs
    {
        public TreeViewNodeEventArgs(TreeViewNode node)
        {
            Node = node;
        }

        public TreeViewNode Node { get; private set; }
    }

    public delegate void TreeViewNodeEventHandler(object source, TreeViewNodeEventArgs e);

    /// <summary>
    /// A tree of nodes kept in the view state: check boxes post back their state (CheckedChanged),
    /// a node's text posts back a NodeClick.
    /// </summary>
    public class ASPxTreeView : ASPxDataWebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private static readonly object EventNodeClick = new object();
        private static readonly object EventCheckedChanged = new object();
        /// <summary>
        /// Nodes come only from markup, code or view state, and DataSource and DataSourceID are
        /// never read. The DevExpress tree view can build its nodes from a bound data source.
        /// </summary>
        private readonly TreeViewNodeCollection nodes = new TreeViewNodeCollection();
        private readonly List<TreeViewNode> changed = new List<TreeViewNode>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeViewNodeCollection Nodes { get { return nodes; } }

        public bool AllowCheckNodes { get; set; }
        public bool CheckNodesRecursive { get; set; }
        public bool AllowSelectNode { get; set; }

        public TreeViewNode SelectedNode
        {
            get { return FindByPath((string)ViewState["Selected"]); }
            set { ViewState["Selected"] = PathOf(value); }
        }

        public event TreeViewNodeEventHandler NodeClick
        {
            add { Events.AddHandler(EventNodeClick, value); }
            remove { Events.RemoveHandler(EventNodeClick, value); }
        }

        public event TreeViewNodeEventHandler CheckedChanged
        {
            add { Events.AddHandler(EventCheckedChanged, value); }
            remove { Events.RemoveHandler(EventCheckedChanged, value); }
        }

        protected override object SaveViewState()
        {
            var state = new object[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                state[i] = nodes[i].SaveState();
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            var p = savedState as Pair;
            if (p == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(p.First);
            nodes.Clear();
            foreach (object s in (object[])p.Second)
                nodes.Add(TreeViewNode.LoadState(s));
        }

        private IEnumerable<KeyValuePair<string, TreeViewNode>> All(TreeViewNodeCollection list, string prefix)
        {
            for (int i = 0; i < list.Count; i++)
            {
                string path = prefix + i.ToString(CultureInfo.InvariantCulture);
                yield return new KeyValuePair<string, TreeViewNode>(path, list[i]);
                foreach (var c in All(list[i].Nodes, path + "_"))
                    yield return c;
            }
        }

        private TreeViewNode FindByPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            foreach (var kv in All(nodes, ""))
                if (kv.Key == path)
                    return kv.Value;
            return null;
        }

        private string PathOf(TreeViewNode node)
        {
            foreach (var kv in All(nodes, ""))
                if (kv.Value == node)
                    return kv.Key;
            return null;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && AllowCheckNodes)
                Page.RegisterRequiresPostBack(this);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!AllowCheckNodes || !Enabled)
                return false;
            var posted = new HashSet<string>(postCollection.GetValues(postDataKey) ?? new string[0]);
            changed.Clear();
            ApplyPosted(nodes, "", posted, null);
            if (CheckNodesRecursive)
                foreach (var kv in All(nodes, ""))
                    if (kv.Value.Nodes.Count > 0)
                        kv.Value.Checked = kv.Value.CheckState == CheckState.Checked;
            return changed.Count > 0;
        }

        /// <summary>
        /// Sets each node's check from the posted boxes. With recursive checks a parent whose box
        /// was toggled passes its state down to all its nodes.
        /// </summary>
        private void ApplyPosted(TreeViewNodeCollection list, string prefix, HashSet<string> posted, bool? forced)
        {
            for (int i = 0; i < list.Count; i++)
            {
                TreeViewNode n = list[i];
                string path = prefix + i.ToString(CultureInfo.InvariantCulture);
                bool want = forced ?? posted.Contains(path);
                bool? down = forced;
                if (CheckNodesRecursive && n.Nodes.Count > 0)
                {
                    if (forced == null && want != (n.CheckState == CheckState.Checked))
                        down = want;
                }
                else if (n.Checked != want)
                {
                    n.Checked = want;
                    changed.Add(n);
                }
                ApplyPosted(n.Nodes, path + "_", posted, down);
            }
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            var handler = Events[EventCheckedChanged] as TreeViewNodeEventHandler;
            foreach (var n in changed)
                handler?.Invoke(this, new TreeViewNodeEventArgs(n));
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            TreeViewNode node = FindByPath(eventArgument);
            if (node == null)
                return;
            // A click selects the node whether or not AllowSelectNode is set, because that
            // property is never read here. In DevExpress, AllowSelectNode decides whether clicking
            // selects a node.
            SelectedNode = node;
            (Events[EventNodeClick] as TreeViewNodeEventHandler)?.Invoke(this, new TreeViewNodeEventArgs(node));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderNodes(writer, nodes, "");
        }

        private void RenderNodes(HtmlTextWriter writer, TreeViewNodeCollection list, string prefix)
        {
            if (list.Count == 0)
                return;
            writer.AddStyleAttribute("list-style", "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < list.Count; i++)
            {
                TreeViewNode n = list[i];
                if (!n.Visible)
                    continue;
                string path = prefix + i.ToString(CultureInfo.InvariantCulture);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (AllowCheckNodes)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, path);
                    // A partly checked parent is drawn as an unchecked box, because only the
                    // Checked state sets this attribute. DevExpress draws a separate indeterminate
                    // state for such a parent.
                    if (n.CheckState == CheckState.Checked)
                        writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Href, string.IsNullOrEmpty(n.NavigateUrl) ? "javascript:" + PostBackScript(path) : ResolveClientUrl(n.NavigateUrl));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(n.Text ?? "");
                writer.RenderEndTag();
                RenderNodes(writer, n.Nodes, path + "_");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    #endregion
}
