// Stand-in for DevExpress WinForms (Utils, LookAndFeel, Skins, Data, Export): the shared appearance, image and enum types, over System.Drawing and System.Windows.Forms, written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Which of an appearance's settings are applied.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Text layout of an appearance.</summary>
    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font of one element of a control.</summary>
    public class AppearanceObject
    {
        Font font;
        Color foreColor, backColor;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; Options.UseFont = value != null; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>Copies the set colours and font onto a WinForms control.</summary>
        public void ApplyTo(Control control)
        {
            if (control == null) return;
            if (Options.UseFont && font != null) control.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            // Unlike DevExpress, whose Assign also copies the text options, this stub copies only
            // the colours, font and Use flags, and leaves TextOptions as they were.
            font = source.font; foreColor = source.foreColor; backColor = source.backColor;
            BackColor2 = source.BackColor2; BorderColor = source.BorderColor;
            Options.UseFont = source.Options.UseFont; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseTextOptions = source.Options.UseTextOptions;
            OnChanged();
        }

        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>Format string and kind used to show a value.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable)
            {
                string f = FormatString;
                if (f.Contains("{0")) return string.Format(f, value);
                return ((IFormattable)value).ToString(f, null);
            }
            return value.ToString();
        }
    }

    /// <summary>The serialized image list a designer resource holds.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images = new List<Image>();
    }

    /// <summary>The images of an ImageCollection, kept in a WinForms ImageList.</summary>
    public class ImageCollectionImages : IEnumerable<Image>
    {
        readonly ImageList list;

        internal ImageCollectionImages(ImageList list) { this.list = list; }

        public int Count { get { return list.Images.Count; } }
        public Image this[int index] { get { return list.Images[index]; } }
        public Image this[string key] { get { return list.Images[key]; } }

        public int Add(Image image)
        {
            list.Images.Add(image);
            return list.Images.Count - 1;
        }

        public void SetKeyName(int index, string name)
        {
            if (index >= 0 && index < list.Images.Count) list.Images.SetKeyName(index, name);
        }

        public void Clear() { list.Images.Clear(); }

        public IEnumerator<Image> GetEnumerator()
        {
            for (int i = 0; i < list.Images.Count; i++) yield return list.Images[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A list of images (state and node images of trees, buttons).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList imageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection() { Images = new ImageCollectionImages(imageList); }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }

        public ImageCollectionImages Images { get; private set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>The WinForms list behind the collection, for the controls that show it.</summary>
        public ImageList ImageList { get { return imageList; } }

        public Size ImageSize
        {
            get { return imageList.ImageSize; }
            set { imageList.ImageSize = value; }
        }

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                var s = new ImageCollectionStreamer();
                s.Images.AddRange(Images);
                return s;
            }
            set
            {
                if (value == null) return;
                imageList.Images.Clear();
                foreach (Image image in value.Images) imageList.Images.Add(image);
            }
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    /// <summary>What a tooltip is shown for.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Shows tooltips for controls; ActiveObject is what the shown tip belongs to.</summary>
    public class ToolTipController : Component
    {
        static readonly ToolTipController defaultController = new ToolTipController();
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { if (container != null) container.Add(this); }

        public static ToolTipController DefaultController { get { return defaultController; } }

        /// <summary>What the shown tooltip belongs to; the stand-in shows none, so null.</summary>
        public object ActiveObject { get { return null; } }
    }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}

namespace DevExpress.Utils.Menu
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>The skin settings of a control (kept, not drawn).</summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = "DevExpress Style";
        public bool UseDefaultLookAndFeel { get; set; } = true;

        public string ActiveSkinName { get { return UseDefaultLookAndFeel && this != defaultLookAndFeel ? defaultLookAndFeel.SkinName : SkinName; } }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            UseDefaultLookAndFeel = false;
        }
    }

    public class DefaultLookAndFeel : System.ComponentModel.Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(System.ComponentModel.IContainer container) : this() { if (container != null) container.Add(this); }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool FormSkinsEnabled { get; private set; }

        /// <summary>
        /// This stub only sets the flag and draws nothing. In DevExpress the call makes skinned
        /// forms draw their title bars and borders with the active skin.
        /// </summary>
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
    }
}

namespace DevExpress.Data
{
    using System.Windows.Forms;

    /// <summary>The sort order of a column; a WinForms SortOrder converts to it.</summary>
    [Serializable]
    public struct ColumnSortOrder : IEquatable<ColumnSortOrder>
    {
        /// <summary>
        /// DevExpress declares ColumnSortOrder as an enum. Here it is a struct whose three values
        /// are static readonly fields, so they cannot be case labels in a switch and cannot be cast
        /// to or from int.
        /// </summary>
        readonly int value;

        ColumnSortOrder(int value) { this.value = value; }

        public static readonly ColumnSortOrder None = new ColumnSortOrder(0);
        public static readonly ColumnSortOrder Ascending = new ColumnSortOrder(1);
        public static readonly ColumnSortOrder Descending = new ColumnSortOrder(2);

        public static implicit operator ColumnSortOrder(SortOrder order)
        {
            return order == SortOrder.Ascending ? Ascending : order == SortOrder.Descending ? Descending : None;
        }

        public static bool operator ==(ColumnSortOrder a, ColumnSortOrder b) { return a.value == b.value; }
        public static bool operator !=(ColumnSortOrder a, ColumnSortOrder b) { return a.value != b.value; }
        public bool Equals(ColumnSortOrder other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ColumnSortOrder && Equals((ColumnSortOrder)obj); }
        public override int GetHashCode() { return value; }
        public override string ToString() { return value == 1 ? "Ascending" : value == 2 ? "Descending" : "None"; }
    }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }

        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The data controllers' switch for checking cross-thread use (the grids here don't check).</summary>
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }
}
