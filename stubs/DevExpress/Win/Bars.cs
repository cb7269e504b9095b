// Stand-in for DevExpress WinForms (XtraBars, Ribbon, Navigation, Alerter): bar items shown as tool strip buttons that raise ItemClick, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command of a bar or ribbon.</summary>
    public class BarItem : Component
    {
        string name, caption;
        bool enabled = true;

        public string Name { get { return name ?? (Site != null ? Site.Name : null); } set { name = value; } }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public int Id { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image Glyph { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public string Hint { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal event EventHandler Changed;

        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public void PerformClick() { PerformClick(null); }

        internal void PerformClick(BarItemLink link)
        {
            if (enabled && ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
        }
    }

    /// <summary>A push (or toggle) button item.</summary>
    public class BarButtonItem : BarItem
    {
        bool down;

        public bool Down { get { return down; } set { down = value; OnChanged(); } }
    }


    /// <summary>The look shared by bars and docking panels (a designer's, here).</summary>
    public class BarAndDockingController : Component
    {
        public string PaintStyleName { get; set; }
    }

    /// <summary>An item shown in a place (a ribbon group).</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();

        internal event EventHandler Changed;

        public int Count { get { return links.Count; } }
        public BarItemLink this[int index] { get { return links[index]; } }

        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            links.Add(link);
            if (Changed != null) Changed(this, EventArgs.Empty);
            return link;
        }

        public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BarItems : List<BarItem>
    {
        internal event EventHandler Changed;

        public new void AddRange(IEnumerable<BarItem> items)
        {
            base.AddRange(items);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public new void Add(BarItem item)
        {
            base.Add(item);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019, OfficeUniversal }

    /// <summary>A group of item links on a ribbon page.</summary>
    public class RibbonPageGroup : Component
    {
        string text;

        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(); ItemLinks.Changed += (s, e) => OnChanged(); }
        public RibbonPageGroup(string text) : this() { Text = text; }

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; OnChanged(); } }
        public BarItemLinkCollection ItemLinks { get; private set; }

        internal event EventHandler Changed;

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        internal event EventHandler Changed;

        public new void AddRange(IEnumerable<RibbonPageGroup> groups)
        {
            foreach (RibbonPageGroup g in groups) Add(g);
        }

        public new void Add(RibbonPageGroup group)
        {
            base.Add(group);
            group.Changed += (s, e) => OnChanged();
            OnChanged();
        }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>A page of a ribbon: its groups of items.</summary>
    public class RibbonPage : Component
    {
        string text;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(); Groups.Changed += (s, e) => OnChanged(); }
        public RibbonPage(string text) : this() { Text = text; }

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; OnChanged(); } }
        /// <summary>
        /// Changing Visible after the page is added does not rebuild the buttons here, unlike the
        /// DevExpress ribbon, which shows or hides the page's tab at once; the new value takes
        /// effect only at the next rebuild.
        /// </summary>
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; private set; }

        internal event EventHandler Changed;

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        internal event EventHandler Changed;

        public new void AddRange(IEnumerable<RibbonPage> pages)
        {
            foreach (RibbonPage p in pages) Add(p);
        }

        public new void Add(RibbonPage page)
        {
            base.Add(page);
            page.Changed += (s, e) => OnChanged();
            OnChanged();
        }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>A ribbon shown as a tool strip: one button per item link of the visible pages, groups split by separators.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        object largeImages;
        int inits;

        /// <summary>
        /// The DevExpress ribbon shows one page at a time under tabs, but here the buttons of every
        /// visible page sit side by side on a single tool strip, with no tabs.
        /// </summary>
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            ImageScalingSize = new Size(32, 32);
            // The item is kept but never placed on the tool strip, so there is no button that
            // collapses the ribbon as there is in DevExpress.
            ExpandCollapseItem = new BarButtonItem { Caption = string.Empty };
            Items = new BarItems();
            Pages = new RibbonPageCollection();
            Pages.Changed += (s, e) => Rebuild();
        }

        public BarButtonItem ExpandCollapseItem { get; private set; }
        public new BarItems Items { get; private set; }
        public RibbonPageCollection Pages { get; private set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Stored only; the same tool strip is drawn for every style, whereas DevExpress changes
        /// the ribbon's look with it.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }

        public object LargeImages
        {
            get { return largeImages; }
            set
            {
                largeImages = value;
                var collection = value as ImageCollection;
                ImageList = collection != null ? collection.ImageList : value as ImageList;
                if (ImageList != null) ImageScalingSize = ImageList.ImageSize;
                Rebuild();
            }
        }


        void ISupportInitialize.BeginInit() { inits++; }
        void ISupportInitialize.EndInit() { if (--inits <= 0) { inits = 0; Rebuild(); } }

        /// <summary>Makes the tool strip buttons from the pages.</summary>
        void Rebuild()
        {
            if (inits > 0) return;
            base.Items.Clear();
            foreach (RibbonPage page in Pages.Where(p => p.Visible))
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (base.Items.Count > 0) base.Items.Add(new ToolStripSeparator());
                    foreach (BarItemLink link in group.ItemLinks) base.Items.Add(MakeButton(link));
                }
        }

        ToolStripItem MakeButton(BarItemLink link)
        {
            BarItem item = link.Item;
            var button = new ToolStripButton
            {
                Text = item.Caption,
                ToolTipText = item.Hint,
                Enabled = item.Enabled,
                TextImageRelation = TextImageRelation.ImageAboveText,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            };
            // Only LargeImages and Glyph give a picture here and ImageIndex is never read, whereas
            // DevExpress also shows small images from the ribbon's Images collection.
            if (ImageList != null && item.LargeImageIndex >= 0 && item.LargeImageIndex < ImageList.Images.Count) button.ImageIndex = item.LargeImageIndex;
            else if (item.Glyph != null) button.Image = item.Glyph;
            var bb = item as BarButtonItem;
            EventHandler sync = (s, e) =>
            {
                button.Text = item.Caption;
                button.Enabled = item.Enabled;
                if (bb != null) button.Checked = bb.Down;
            };
            sync(null, null);
            item.Changed += sync;
            button.Disposed += (s, e) => item.Changed -= sync;
            button.Click += (s, e) => item.PerformClick(link);
            return button;
        }
    }

    /// <summary>A form with a ribbon on top.</summary>
    public class RibbonForm : XtraForm
    {
        RibbonControl ribbon;

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set
            {
                ribbon = value;
                if (value != null && !Controls.Contains(value)) Controls.Add(value);
            }
        }

        /// <summary>
        /// Stored only; the form's frame is drawn the same for either value.
        /// </summary>
        public DefaultBoolean AllowFormGlass { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A page of a navigation frame: a panel.</summary>
    public class NavigationPage : Panel
    {
        public string Caption { get; set; }

        public bool PageVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        public Form ParentForm { get { return FindForm(); } }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
}

namespace DevExpress.XtraBars.ToolbarForm
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}
