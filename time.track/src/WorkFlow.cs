/*
 * Builds a home screen from an XML workflow description. setFormMainReference stores the main
 * form, reads Workflow.xml from the application folder into the WorkFlowXML classes at the end,
 * and only then calls BuildView, which turns each panel into a vertical column of buttons. Items
 * with sub-items get a hidden sub-panel and an arrow picture, tracked by index in three parallel
 * lists. ItemClick uses the button's Tag either to toggle that sub-panel or to ask the main form
 * to open the screen whose ListMenus value equals the item's Code.
 */
namespace time.track
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using DevExpress.XtraEditors;
    using time.track.logic;

    /// <summary>
    /// Kept out of the designer toolbox, since the control is created and filled in code.
    /// </summary>
    [ToolboxItem(false)]
    public class WorkFlow : XtraUserControl
    {
        private IContainer components;
        /// <summary>
        /// Set by setFormMainReference; EntryText and BuildView read its language code, so neither
        /// may run before it is assigned.
        /// </summary>
        private FormMain main;
        private string selected;
        /// <summary>
        /// Stays null unless Workflow.xml exists; BuildView is reached only after it is set.
        /// </summary>
        private WorkFlowXML loadedObject;
        /// <summary>
        /// These three lists run in parallel, with one entry per item that has sub-items, appended
        /// together in BuildView. The int in that item's button Tag is the shared index, so all
        /// three must keep the same length and order.
        /// </summary>
        private readonly List<Panel> ItemSonList;
        private readonly List<PictureEdit> ItemSonArrowList;
        private readonly List<bool> ItemSonSelectList;
        /// <summary>
        /// ItemClick reads only index 2 of this table, whose value is 4.
        /// </summary>
        private static readonly int[] dirmap = { 1, 5, 4, 6, 2, 10, 8, 9 };
        /// <summary>
        /// Indexed by the ordinal of Effect, so the order of the enum and of this array must match.
        /// </summary>
        private static readonly int[] effmap = { 0, 0x40000, 0x10, 0x80000 };

        [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        private static extern bool AnimateWindow(IntPtr p0, int p1, int p2);

        /// <summary>
        /// Each member's ordinal selects its entry in effmap, so reordering members changes the
        /// flag used.
        /// </summary>
        public enum Effect
        {
            Roll,
            Slide,
            Center,
            Blend
        }

        /// <summary>
        /// The program's home page (menu Home): the panels of the workflow the program's folder
        /// describes (Workflow.xml), each with its items; an item opens its screen (its Code is
        /// the ListMenus entry) or shows the items under it.
        /// </summary>
        public WorkFlow()
        {
            ItemSonList = new List<Panel>();
            ItemSonArrowList = new List<PictureEdit>();
            ItemSonSelectList = new List<bool>();
            InitializeComponent();
        }

        /// <summary>
        /// If Workflow.xml is missing, the control stays empty. An exception from a malformed file
        /// propagates to the caller.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
            string file = Path.Combine(FormMain.appPath, "Workflow.xml");
            if (!File.Exists(file))
            {
                return;
            }
            using (FileStream stream = File.OpenRead(file))
            {
                loadedObject = (WorkFlowXML)new XmlSerializer(typeof(WorkFlowXML)).Deserialize(stream);
            }
            // BuildView reads main.languageCodeName, so it runs only after main has been assigned
            // above.
            BuildView();
        }

        /// <summary>
        /// The text of an entry in the program's language (Portuguese when it has none in it).
        /// </summary>
        private string EntryText(string pt, string en, string fr, string es, string name)
        {
            // A null language code counts as empty, which selects Portuguese.
            string language = main.languageCodeName ?? "";
            // Only the prefix is compared, so both "en-US" and "en" pick the English text.
            string text = language.StartsWith("en") ? en : language.StartsWith("fr") ? fr : language.StartsWith("es") ? es : pt;
            // Falls back to pt, then to name. With language "fr", an empty fr and pt "A", the
            // result is "A"; if pt is empty too, the result is name.
            return string.IsNullOrEmpty(text) ? (string.IsNullOrEmpty(pt) ? name : pt) : text;
        }

        private Image LoadImage(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // PicturesLocattion replaces the application folder only when it is not null. A
            // missing file gives null, so the button or header simply shows no picture.
            string file = Path.Combine(Parametro.appParameters.PicturesLocattion ?? FormMain.appPath, name);
            return File.Exists(file) ? Image.FromFile(file) : null;
        }

        /// <summary>
        /// One column per panel: its picture, then its items; the items under an item sit in a
        /// panel of their own, hidden until the item is chosen.
        /// </summary>
        private void BuildView()
        {
            // Without a Background element or its Panel list, nothing is added.
            WorkFlowXMLBackground background = loadedObject.background;
            if (background == null || background.panel == null)
            {
                return;
            }
            BackgroundImage = LoadImage(background.Image);
            string language = main.languageCodeName ?? "";
            // Columns are 220 pixels wide and step 230 apart, so the first three start at x 10,
            // 240 and 470.
            int left = 10;
            foreach (WorkFlowXMLPanel panel in background.panel)
            {
                // Height is read at build time (500 from InitializeComponent if the control has
                // not been resized yet). The bottom anchor then keeps the column growing with the
                // control.
                FlowLayoutPanel column = new FlowLayoutPanel { Name = "panel" + panel.Code, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Location = new Point(left, 10), Size = new Size(220, Height - 20), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left, BackColor = Color.Transparent };
                left += 230;
                // Portuguese, and any other language, yields null here, which falls back to
                // panel.Image below.
                string image = language.StartsWith("en") ? panel.ImageEnglish : language.StartsWith("fr") ? panel.ImageFR : language.StartsWith("es") ? panel.ImageES : null;
                Image picture = LoadImage(string.IsNullOrEmpty(image) ? panel.Image : image);
                if (picture != null)
                {
                    PictureEdit header = new PictureEdit { Size = new Size(200, 60) };
                    header.Image = picture;
                    column.Controls.Add(header);
                }
                else
                {
                    // Without a picture, the panel's Name serves as the column header.
                    column.Controls.Add(new LabelControl { Text = panel.Name, AutoSize = true });
                }
                if (panel.item != null)
                {
                    foreach (WorkFlowXMLItem item in panel.item)
                    {
                        // The Tag holds the item so that ItemClick can read its Code.
                        SimpleButton button = new SimpleButton { Name = "item" + item.Code, Text = EntryText(item.TextPT, item.TextEN, item.TextFR, item.TextES, item.Name), Size = new Size(200, 30), Tag = item };
                        button.Image = LoadImage(item.Image);
                        button.Click += ItemClick;
                        column.Controls.Add(button);
                        if (item.itemSon != null && item.itemSon.Count > 0)
                        {
                            PictureEdit arrow = new PictureEdit { Size = new Size(200, 16), Visible = false };
                            arrow.Image = LoadImage(item.secondImage);
                            FlowLayoutPanel sons = new FlowLayoutPanel { Name = "sons" + item.Code, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Visible = false };
                            foreach (WorkFlowXMLItemSon son in item.itemSon)
                            {
                                SimpleButton sonButton = new SimpleButton { Name = "item" + son.Code, Text = EntryText(son.TextPT, son.TextEN, son.TextFR, son.TextES, son.Name), Size = new Size(180, 26), Tag = son };
                                sonButton.Image = LoadImage(son.Image);
                                sonButton.Click += ItemClick;
                                sons.Controls.Add(sonButton);
                            }
                            // The item object is replaced by the index this item is about to get
                            // in the three lists. This is how ItemClick tells an expandable item
                            // from one that opens a screen.
                            button.Tag = ItemSonList.Count;
                            ItemSonList.Add(sons);
                            ItemSonArrowList.Add(arrow);
                            ItemSonSelectList.Add(false);
                            // The arrow and then the sub-panel follow the button directly, so in
                            // the top-down flow they open just below it.
                            column.Controls.Add(arrow);
                            column.Controls.Add(sons);
                        }
                    }
                }
                Controls.Add(column);
            }
        }

        /// <summary>
        /// An item with items under it shows or hides them; any other opens the screen of its
        /// code.
        /// </summary>
        private void ItemClick(object sender, EventArgs e)
        {
            // Only buttons built in BuildView have this handler, so the cast holds.
            SimpleButton button = (SimpleButton)sender;
            selected = button.Name;
            if (button.Tag is int)
            {
                int index = (int)button.Tag;
                ItemSonSelectList[index] = !ItemSonSelectList[index];
                ItemSonArrowList[index].Visible = ItemSonSelectList[index];
                // Animates only when showing, on an NT platform, and when the sub-panel already
                // has a handle, since reading Handle would otherwise create one. Hiding is
                // immediate.
                if (ItemSonSelectList[index] && Environment.OSVersion.Platform == PlatformID.Win32NT && ItemSonList[index].IsHandleCreated)
                {
                    // Slides the items down (AW_ACTIVATE) as they appear.
                    AnimateWindow(ItemSonList[index].Handle, 150, effmap[(int)Effect.Slide] | dirmap[2] | 0x20000);
                }
                // Set after any animation, so the final visibility always matches the toggled
                // flag, whether it animated or not.
                ItemSonList[index].Visible = ItemSonSelectList[index];
                return;
            }
            // Sub-item buttons never get an int Tag, so the Tag here is either an item or a
            // sub-item.
            int code = button.Tag is WorkFlowXMLItem ? ((WorkFlowXMLItem)button.Tag).Code : ((WorkFlowXMLItemSon)button.Tag).Code;
            // Codes that have no ListMenus member are ignored.
            if (Enum.IsDefined(typeof(ListMenus), code))
            {
                main.OpenScreen((ListMenus)code);
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With stretch layout, the background image from Workflow.xml is scaled to fill the
        /// control, whose starting size is 900 by 500.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            BackgroundImageLayout = ImageLayout.Stretch;
            Name = "WorkFlow";
            Size = new Size(900, 500);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// The root element is named Workflow and holds a single Background element.
    /// </summary>
    [XmlRoot("Workflow"), Serializable]
    public class WorkFlowXML
    {
        [XmlElement("Background")]
        public WorkFlowXMLBackground background { get; set; }
    }

    /// <summary>
    /// Attributes map to the scalar properties, and each repeated Panel child becomes one entry of
    /// panel.
    /// </summary>
    public class WorkFlowXMLBackground
    {
        [XmlAttribute("Code")]
        public int Code { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Son")]
        public int Son { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        [XmlElement("Panel")]
        public List<WorkFlowXMLPanel> panel { get; set; }
    }

    /// <summary>
    /// Describes one column. The language image attributes override Image for en, fr and es
    /// language codes.
    /// </summary>
    public class WorkFlowXMLPanel
    {
        [XmlAttribute("Code")]
        public int Code { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Son")]
        public int Son { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        [XmlAttribute("ImageEnglish")]
        public string ImageEnglish { get; set; }

        [XmlAttribute("ImageFR")]
        public string ImageFR { get; set; }

        [XmlAttribute("ImageES")]
        public string ImageES { get; set; }

        /// <summary>
        /// Each repeated Item child becomes one button. The list is null when there are no Item
        /// children, which BuildView checks.
        /// </summary>
        [XmlElement("Item")]
        public List<WorkFlowXMLItem> item { get; set; }
    }
}
