// Stand-in for DevExpress WinForms (XtraLayout, XtraTab): a panel that places its items' controls top-down with their captions, and plain tab pages, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum InsertType { Left, Top, Right, Bottom }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout.Helpers
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraLayout.Localization
{
    /// <summary>Gives the layout control its texts; Active is the one in use.</summary>
    public class XtraLayoutLocalizer
    {
        /// <summary>
        /// Active starts as null and stays null until a caller sets it, and this class gives no
        /// texts. In DevExpress, Active always returns a localizer, which is the built-in one by
        /// default.
        /// </summary>
        public static XtraLayoutLocalizer Active { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    /// <summary>An item of a layout: a caption and a place.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string name, text;
        LayoutVisibility visibility;

        public BaseLayoutItem() { TextVisible = true; Enabled = true; }

        public string Name { get { return name ?? (Site != null ? Site.Name : null); } set { name = value; } }

        public virtual string Text
        {
            get { return text ?? string.Empty; }
            set { text = value; Invalidate(); }
        }

        public bool TextVisible { get; set; }
        public string CustomizationFormText { get; set; }
        /// <summary>
        /// Location, Size, Width, Height and TextSize are only stored, and OnLayout never reads
        /// them: each control's place comes from the row stacking alone. In DevExpress these values
        /// are the item's place and caption size inside the layout.
        /// </summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool AllowHotTrack { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
        public LayoutGroup Parent { get; internal set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                OnVisibilityChanged();
                Invalidate();
            }
        }

        public bool IsHidden { get { return visibility == LayoutVisibility.Never || (Parent != null && Parent.IsHidden); } }

        /// <summary>The layout control the item is in.</summary>
        public LayoutControl Owner
        {
            get
            {
                for (BaseLayoutItem i = this; i != null; i = i.Parent)
                    if (i is LayoutControlGroup && ((LayoutControlGroup)i).RootOwner != null) return ((LayoutControlGroup)i).RootOwner;
                return null;
            }
        }

        protected virtual void OnVisibilityChanged() { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal void Invalidate()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.PerformLayout();
        }
    }

    /// <summary>An item that shows a control with its caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;

        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; if (layoutControl != null) layoutControl.Root.AddItem(this); }

        public Control Control
        {
            get { return control; }
            set { control = value; Invalidate(); }
        }

        protected override void OnVisibilityChanged()
        {
            if (control != null) control.Visible = Visibility != LayoutVisibility.Never;
        }
    }

    /// <summary>Free space between items.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    /// <summary>A caption without a control.</summary>
    public class SimpleLabelItem : BaseLayoutItem { }

    /// <summary>A splitter between items.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem() { TextVisible = false; }
    }

    /// <summary>The items of a group.</summary>
    public class LayoutItemCollection : IEnumerable<BaseLayoutItem>
    {
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        readonly LayoutGroup group;

        internal LayoutItemCollection(LayoutGroup group) { this.group = group; }

        public int Count { get { return items.Count; } }
        public BaseLayoutItem this[int index] { get { return items[index]; } }

        public void Add(BaseLayoutItem item) { Insert(items.Count, item); }

        internal void Insert(int index, BaseLayoutItem item)
        {
            if (item == null) return;
            if (item.Parent != null && item.Parent != group) item.Parent.Items.Remove(item);
            items.Remove(item);
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), item);
            item.Parent = group;
            group.Invalidate();
        }

        public void AddRange(BaseLayoutItem[] newItems) { foreach (BaseLayoutItem i in newItems) Add(i); }

        public void Remove(BaseLayoutItem item)
        {
            if (items.Remove(item)) { item.Parent = null; group.Invalidate(); }
        }

        public int IndexOf(BaseLayoutItem item) { return items.IndexOf(item); }
        public bool Contains(BaseLayoutItem item) { return items.Contains(item); }

        public IEnumerator<BaseLayoutItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A group of layout items, shown in order.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup() { Items = new LayoutItemCollection(this); GroupBordersVisible = true; }

        public LayoutItemCollection Items { get; private set; }
        /// <summary>
        /// No group border or frame is ever drawn here, whatever this flag holds. A group shows at
        /// most one caption row above its items, whereas DevExpress draws a framed group box when
        /// borders are visible.
        /// </summary>
        public bool GroupBordersVisible { get; set; }
        public DevExpress.Utils.DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public ExpandButtonMode ExpandButtonMode { get; set; }
        /// <summary>
        /// Only stored. A group whose Expanded is false still has all its items laid out and shown,
        /// unlike DevExpress, where collapsing a group hides its content.
        /// </summary>
        public bool Expanded { get; set; } = true;

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            Items.Add(item);
            return item;
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }

        /// <summary>Adds an item beside another one: before it for Left/Top, after it for Right/Bottom.</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType insertType)
        {
            int at = baseItem == null ? -1 : Items.IndexOf(baseItem);
            if (at < 0) Items.Add(item);
            else Items.Insert(insertType == InsertType.Left || insertType == InsertType.Top ? at : at + 1, item);
            return item;
        }

        public LayoutControlGroup AddGroup()
        {
            var g = new LayoutControlGroup();
            Items.Add(g);
            return g;
        }

        public LayoutControlGroup AddGroup(string text)
        {
            LayoutControlGroup g = AddGroup();
            g.Text = text;
            return g;
        }

        public void Hide() { Visibility = LayoutVisibility.Never; }
        public void Show() { Visibility = LayoutVisibility.Always; }

        protected override void OnVisibilityChanged()
        {
            foreach (BaseLayoutItem i in Items)
            {
                var ci = i as LayoutControlItem;
                if (ci != null && ci.Control != null) ci.Control.Visible = !IsHidden && ci.Visibility != LayoutVisibility.Never;
                var g = i as LayoutGroup;
                if (g != null) g.OnVisibilityChanged();
            }
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        /// <summary>The layout control whose Root this group is.</summary>
        internal LayoutControl RootOwner { get; set; }
    }

    /// <summary>A set of groups shown as tabs; here one group after another.</summary>
    public class TabbedControlGroup : LayoutGroup
    {
        /// <summary>
        /// SelectedTabPage and SelectedTabPageIndex are only stored and change nothing on screen,
        /// because every page is laid out one after another. In DevExpress they choose the one tab
        /// whose content is shown.
        /// </summary>
        public LayoutControlGroup SelectedTabPage { get; set; }
        public int SelectedTabPageIndex { get; set; }

        public LayoutItemCollection TabPages { get { return Items; } }
    }

    /// <summary>Places its controls top-down: the ones its items name first (in item order, caption at the left), then the rest.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        const int Margin_ = 6, Gap = 4;
        LayoutControlGroup root;
        int updates;
        readonly List<KeyValuePair<Rectangle, string>> captions = new List<KeyValuePair<Rectangle, string>>();

        public LayoutControl()
        {
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root", TextVisible = false, GroupBordersVisible = false };
            Size = new Size(300, 200);
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.RootOwner = null;
                root = value ?? new LayoutControlGroup();
                root.RootOwner = this;
                PerformLayout();
            }
        }

        /// <summary>All items of the layout.</summary>
        public List<BaseLayoutItem> Items
        {
            get
            {
                var list = new List<BaseLayoutItem>();
                Collect(root, list);
                return list;
            }
        }

        static void Collect(LayoutGroup group, List<BaseLayoutItem> list)
        {
            list.Add(group);
            foreach (BaseLayoutItem i in group.Items)
            {
                if (i is LayoutGroup) Collect((LayoutGroup)i, list);
                else list.Add(i);
            }
        }

        /// <summary>
        /// Only stored and never read: it enables no customization at run time, as it does in
        /// DevExpress.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public object StyleController { get; set; }

        public void BeginUpdate() { updates++; SuspendLayout(); }

        public void EndUpdate()
        {
            if (updates > 0) updates--;
            ResumeLayout(true);
        }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
        void ISupportInitialize.BeginInit() { BeginInit(); }
        void ISupportInitialize.EndInit() { EndInit(); }
        public void BestFit() { PerformLayout(); }

        /// <summary>One row of the layout: a caption and a control, or a group header.</summary>
        class Row
        {
            public string Caption;
            public Control Control;
            public bool Header;
        }

        List<Row> BuildRows()
        {
            var rows = new List<Row>();
            var placed = new HashSet<Control>();
            AddRows(root, rows, placed);
            foreach (Control c in Controls)
                if (!placed.Contains(c) && Shown(c) && !(c is DevExpress.XtraEditors.PopupContainerControl)) rows.Add(new Row { Control = c });
            return rows;
        }

        /// <summary>Whether a control is to be placed: its own Visible counts only once the layout is shown.</summary>
        bool Shown(Control c) { return !Visible || c.Visible; }

        void AddRows(LayoutGroup group, List<Row> rows, HashSet<Control> placed)
        {
            if (group.Visibility == LayoutVisibility.Never) return;
            if (group != root && group.TextVisible && !string.IsNullOrEmpty(group.Text) && !(group is TabbedControlGroup))
                rows.Add(new Row { Caption = group.Text, Header = true });
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutGroup) { AddRows((LayoutGroup)item, rows, placed); continue; }
                var ci = item as LayoutControlItem;
                if (ci == null || ci.Control == null || !Controls.Contains(ci.Control)) continue;
                placed.Add(ci.Control);
                // Only Never hides an item here. Items set to OnlyInCustomization or OnlyInRuntime
                // are placed just like Always ones, while DevExpress shows OnlyInCustomization
                // items only in customization mode.
                if (ci.Visibility == LayoutVisibility.Never || !Shown(ci.Control)) continue;
                rows.Add(new Row { Caption = ci.TextVisible ? ci.Text : null, Control = ci.Control });
            }
        }

        /// <summary>Whether a control takes the height left over (grids, trees, panels, memos).</summary>
        static bool Stretches(Control c)
        {
            if (c is DevExpress.XtraEditors.MemoEdit || c is DevExpress.XtraEditors.PictureEdit) return true;
            if (c is DevExpress.XtraEditors.BaseEdit || c is ButtonBase || c is Label || c is TextBoxBase || c is ComboBox || c is DateTimePicker) return false;
            return true;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            List<Row> rows = BuildRows();
            captions.Clear();
            int captionWidth = 0;
            foreach (Row r in rows)
                if (!r.Header && !string.IsNullOrEmpty(r.Caption))
                    captionWidth = Math.Max(captionWidth, TextRenderer.MeasureText(r.Caption, Font).Width);
            if (captionWidth > 0) captionWidth += Gap;
            Rectangle area = DisplayRectangle;
            int width = Math.Max(50, ClientSize.Width - 2 * Margin_);
            int fixedHeight = 0, stretchCount = 0;
            foreach (Row r in rows)
            {
                if (r.Header) fixedHeight += Font.Height + Gap;
                else if (Stretches(r.Control)) stretchCount++;
                else fixedHeight += r.Control.Height + Gap;
            }
            int stretchHeight = stretchCount == 0 ? 0 : Math.Max(120, (ClientSize.Height - 2 * Margin_ - fixedHeight - stretchCount * Gap) / stretchCount);
            if (fixedHeight + stretchCount * (stretchHeight + Gap) + 2 * Margin_ > ClientSize.Height)
                width -= SystemInformation.VerticalScrollBarWidth;
            int y = area.Top + Margin_;
            int x = area.Left + Margin_;
            foreach (Row r in rows)
            {
                if (r.Header)
                {
                    captions.Add(new KeyValuePair<Rectangle, string>(new Rectangle(x, y, width, Font.Height), r.Caption));
                    y += Font.Height + Gap;
                    continue;
                }
                int left = x, w = width;
                if (!string.IsNullOrEmpty(r.Caption) || (captionWidth > 0 && !Stretches(r.Control)))
                {
                    left += captionWidth;
                    w -= captionWidth;
                    if (!string.IsNullOrEmpty(r.Caption))
                        captions.Add(new KeyValuePair<Rectangle, string>(new Rectangle(x, y, captionWidth, Math.Max(Font.Height, r.Control.Height)), r.Caption));
                }
                int h = Stretches(r.Control) ? stretchHeight : r.Control.Height;
                if (r.Control is ButtonBase) w = Math.Min(w, Math.Max(r.Control.Width, 90));
                r.Control.SetBounds(left, y, Math.Max(20, w), h);
                y += h + Gap;
            }
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var c in captions)
                TextRenderer.DrawText(e.Graphics, c.Value, Font, c.Key, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>A tab page.</summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }

        /// <summary>
        /// Only stored. Setting it to false leaves the page and its tab on the control, unlike
        /// DevExpress, where a page whose PageVisible is false has no tab shown.
        /// </summary>
        public bool PageVisible { get; set; } = true;
    }

    /// <summary>Tab pages.</summary>
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }
}
