// Stand-in for the Geekees ASTreeView ASP.NET control: a tree of check boxes and links that posts back its node checked/selected events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Geekees.Common.Controls
{
    public enum ASTreeViewCheckboxState
    {
        Unchecked,
        Checked,
        HalfChecked
    }

    public class ASTreeViewNode
    {
        private readonly List<ASTreeViewNode> childNodes = new List<ASTreeViewNode>();

        public ASTreeViewNode() { }

        public ASTreeViewNode(string nodeText) : this(nodeText, nodeText) { }

        public ASTreeViewNode(string nodeText, string nodeValue)
        {
            NodeText = nodeText;
            NodeValue = nodeValue;
        }

        public string NodeText { get; set; }
        public string NodeValue { get; set; }
        public bool Selected { get; set; }
        public ASTreeViewCheckboxState CheckedState { get; set; }
        public ASTreeViewNode ParentNode { get; private set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ASTreeViewNode> ChildNodes { get { return childNodes; } }

        public ASTreeViewNode AppendChild(ASTreeViewNode node)
        {
            node.ParentNode = this;
            childNodes.Add(node);
            return node;
        }

        internal object SaveState()
        {
            var children = new object[childNodes.Count];
            for (int i = 0; i < childNodes.Count; i++)
                children[i] = childNodes[i].SaveState();
            return new object[] { NodeText, NodeValue, Selected, (int)CheckedState, children };
        }

        internal static ASTreeViewNode LoadState(object state)
        {
            var a = (object[])state;
            var n = new ASTreeViewNode((string)a[0], (string)a[1]) { Selected = (bool)a[2], CheckedState = (ASTreeViewCheckboxState)(int)a[3] };
            foreach (object c in (object[])a[4])
                n.AppendChild(LoadState(c));
            return n;
        }
    }

    public class ASTreeViewNodeCheckedEventArgs : EventArgs
    {
        public ASTreeViewNodeCheckedEventArgs(ASTreeViewNode node)
        {
            Node = node;
            NodeText = node.NodeText;
            NodeValue = node.NodeValue;
            CheckedState = node.CheckedState;
        }

        public ASTreeViewNode Node { get; private set; }
        public string NodeText { get; private set; }
        public string NodeValue { get; private set; }
        public ASTreeViewCheckboxState CheckedState { get; private set; }
    }

    public delegate void ASTreeViewNodeCheckedEventHandler(object src, ASTreeViewNodeCheckedEventArgs e);

    public class ASTreeViewNodeSelectedEventArgs : EventArgs
    {
        public ASTreeViewNodeSelectedEventArgs(ASTreeViewNode node)
        {
            Node = node;
            NodeText = node.NodeText;
            NodeValue = node.NodeValue;
        }

        public ASTreeViewNode Node { get; private set; }
        public string NodeText { get; private set; }
        public string NodeValue { get; private set; }
    }

    public delegate void ASTreeViewNodeSelectedEventHandler(object src, ASTreeViewNodeSelectedEventArgs e);

    /// <summary>
    /// The tree: nodes under RootNode kept in the view state. A check box whose state changed raises
    /// OnCheckedNodeChanged (a checked parent checks its nodes); a node's text posts back and raises
    /// OnSelectedNodeChanged.
    /// </summary>
    public class ASTreeView : WebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private static readonly object EventChecked = new object();
        private static readonly object EventSelected = new object();
        private ASTreeViewNode root = new ASTreeViewNode("root", "root");
        private readonly List<ASTreeViewNode> changed = new List<ASTreeViewNode>();

        public ASTreeView() : base(HtmlTextWriterTag.Div) { }

        public ASTreeViewNode RootNode { get { return root; } }
        public bool EnableCheckbox { get; set; } = true;
        public bool AutoPostBack { get; set; } = true;

        public event ASTreeViewNodeCheckedEventHandler OnCheckedNodeChanged
        {
            add { Events.AddHandler(EventChecked, value); }
            remove { Events.RemoveHandler(EventChecked, value); }
        }

        public event ASTreeViewNodeSelectedEventHandler OnSelectedNodeChanged
        {
            add { Events.AddHandler(EventSelected, value); }
            remove { Events.RemoveHandler(EventSelected, value); }
        }

        private static IEnumerable<KeyValuePair<string, ASTreeViewNode>> All(ASTreeViewNode parent, string prefix)
        {
            for (int i = 0; i < parent.ChildNodes.Count; i++)
            {
                string path = prefix + i.ToString(CultureInfo.InvariantCulture);
                yield return new KeyValuePair<string, ASTreeViewNode>(path, parent.ChildNodes[i]);
                foreach (var c in All(parent.ChildNodes[i], path + "_"))
                    yield return c;
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), root.SaveState());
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
            root = ASTreeViewNode.LoadState(p.Second);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && EnableCheckbox)
                Page.RegisterRequiresPostBack(this);
        }

        private void Set(ASTreeViewNode node, ASTreeViewCheckboxState state)
        {
            if (node.CheckedState != state)
            {
                node.CheckedState = state;
                changed.Add(node);
            }
            foreach (var c in node.ChildNodes)
                Set(c, state);
        }

        /// <summary>Parents follow their nodes: all checked, some (half) or none.</summary>
        private static ASTreeViewCheckboxState Settle(ASTreeViewNode node)
        {
            if (node.ChildNodes.Count == 0)
                return node.CheckedState;
            bool all = true, any = false;
            foreach (var c in node.ChildNodes)
            {
                var s = Settle(c);
                if (s != ASTreeViewCheckboxState.Checked) all = false;
                if (s != ASTreeViewCheckboxState.Unchecked) any = true;
            }
            node.CheckedState = all ? ASTreeViewCheckboxState.Checked : any ? ASTreeViewCheckboxState.HalfChecked : ASTreeViewCheckboxState.Unchecked;
            return node.CheckedState;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!EnableCheckbox || !Enabled || postCollection[UniqueID + "$P"] == null)
                return false;
            var posted = new HashSet<string>(postCollection.GetValues(UniqueID) ?? new string[0]);
            changed.Clear();
            foreach (var kv in All(root, ""))
            {
                bool was = kv.Value.CheckedState == ASTreeViewCheckboxState.Checked;
                bool now = posted.Contains(kv.Key);
                if (was == now || (kv.Value.ParentNode != null && changed.Contains(kv.Value.ParentNode)))
                    continue;
                Set(kv.Value, now ? ASTreeViewCheckboxState.Checked : ASTreeViewCheckboxState.Unchecked);
            }
            foreach (var c in root.ChildNodes)
                Settle(c);
            return changed.Count > 0;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            var handler = Events[EventChecked] as ASTreeViewNodeCheckedEventHandler;
            foreach (var n in changed)
                handler?.Invoke(this, new ASTreeViewNodeCheckedEventArgs(n));
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            foreach (var kv in All(root, ""))
            {
                kv.Value.Selected = kv.Key == eventArgument;
                if (kv.Value.Selected)
                    (Events[EventSelected] as ASTreeViewNodeSelectedEventHandler)?.Invoke(this, new ASTreeViewNodeSelectedEventArgs(kv.Value));
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$P");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            Render(writer, root, "");
        }

        private void Render(HtmlTextWriter writer, ASTreeViewNode parent, string prefix)
        {
            if (parent.ChildNodes.Count == 0)
                return;
            writer.AddStyleAttribute("list-style", "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < parent.ChildNodes.Count; i++)
            {
                ASTreeViewNode n = parent.ChildNodes[i];
                string path = prefix + i.ToString(CultureInfo.InvariantCulture);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (EnableCheckbox)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, path);
                    if (n.CheckedState == ASTreeViewCheckboxState.Checked)
                        writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    if (AutoPostBack && Page != null)
                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.ClientScript.GetPostBackEventReference(this, ""));
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                if (Page != null)
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + Page.ClientScript.GetPostBackEventReference(this, path));
                if (n.Selected)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(n.NodeText ?? "");
                writer.RenderEndTag();
                Render(writer, n, path + "_");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
