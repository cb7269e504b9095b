// Stand-in for DevExpress XtraReports: the report controls (labels, tables, lines, pictures, page info, rich text, styles), written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    #region Enums and events

    /// <summary>
    /// Imitates the DevExpress report controls as a tree of XRControl objects. Each collection sets
    /// the Parent of any child it receives, so Font, RootReport and Band are found by walking up
    /// the parents. A control's text may hold "[field]" parts, which Evaluate replaces with values
    /// from a lookup the caller passes in. Tables nest rows and cells in the same way, and rich
    /// text keeps only a plain-text reduction of its HTML or RTF.
    /// </summary>
    public enum LineDirection
    {
        Horizontal,
        Vertical,
        Slant,
        BackSlant
    }

    public enum MultiColumnMode
    {
        None,
        UseColumnCount,
        UseColumnWidth
    }

    public enum XRColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum PageBreak
    {
        None,
        BeforeBand,
        AfterBand,
        BeforeBandExceptFirstEntry,
        AfterBandExceptLastEntry
    }

    public enum ReportUnit
    {
        HundredthsOfAnInch,
        TenthsOfAMillimeter,
        Pixels
    }

    public enum BandKind
    {
        TopMargin,
        ReportHeader,
        PageHeader,
        GroupHeader,
        Detail,
        DetailReport,
        GroupFooter,
        ReportFooter,
        PageFooter,
        BottomMargin,
        SubBand
    }

    public class PrintOnPageEventArgs : CancelEventArgs
    {
        public PrintOnPageEventArgs(int pageIndex, int pageCount)
        {
            PageIndex = pageIndex;
            PageCount = pageCount;
        }

        public int PageIndex { get; private set; }

        public int PageCount { get; private set; }
    }

    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);

    public class DataSourceRowEventArgs : EventArgs
    {
        public DataSourceRowEventArgs(int currentRow, int rowCount)
        {
            CurrentRow = currentRow;
            RowCount = rowCount;
        }

        public int CurrentRow { get; private set; }

        public int RowCount { get; private set; }
    }

    public delegate void DataSourceRowEventHandler(object sender, DataSourceRowEventArgs e);

    #endregion

    /// <summary>Which of a control's own settings win over its style.</summary>
    public class StylePriority
    {
        public StylePriority()
        {
            UseFont = UseBorders = UseBorderColor = UseTextAlignment = UseForeColor = UseBackColor = UsePadding = UseBorderWidth = true;
        }

        public bool UseFont { get; set; }
        public bool UseBorders { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseTextAlignment { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UsePadding { get; set; }
    }

    /// <summary>The child controls of a band or control; adding one sets its parent.</summary>
    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;

        public XRControlCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl c in controls)
                Add(c);
        }

        public XRControl this[string name]
        {
            get
            {
                foreach (XRControl c in this)
                    if (c.Name == name)
                        return c;
                return null;
            }
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>
    /// The base of every report element. A text of the form "[field]" (alone or inside other text)
    /// is bound: while the report prints, the field of the current data row takes its place.
    /// </summary>
    public class XRControl : Component
    {
        static readonly Regex fieldPattern = new Regex(@"\[([^\[\]]+)\]", RegexOptions.Compiled);

        readonly XRControlCollection controls;
        readonly StylePriority stylePriority = new StylePriority();
        string text = "";
        float left, top, width = 100F, height = 23F;

        public XRControl()
        {
            controls = new XRControlCollection(this);
            Visible = true;
            CanGrow = true;
            WordWrap = true;
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
            BorderColor = Color.Empty;
            BorderWidth = 1F;
        }

        #region Properties

        public string Name { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public object Tag { get; set; }

        public bool Visible { get; set; }

        public XRControl Parent { get; internal set; }

        public XRControlCollection Controls
        {
            get { return controls; }
        }

        public StylePriority StylePriority
        {
            get { return stylePriority; }
        }

        public PointFloat LocationFloat
        {
            get { return new PointFloat(left, top); }
            set
            {
                left = value.X;
                top = value.Y;
            }
        }

        public Point Location
        {
            get { return new Point((int)left, (int)top); }
            set
            {
                left = value.X;
                top = value.Y;
            }
        }

        public virtual SizeF SizeF
        {
            get { return new SizeF(WidthF, HeightF); }
            set
            {
                WidthF = value.Width;
                HeightF = value.Height;
            }
        }

        public virtual float WidthF
        {
            get { return width; }
            set { width = value; }
        }

        public virtual float HeightF
        {
            get { return height; }
            set { height = value; }
        }

        public float LeftF
        {
            get { return left; }
            set { left = value; }
        }

        public float TopF
        {
            get { return top; }
            set { top = value; }
        }

        /// <summary>The font set on this control itself (null when it takes its parent's).</summary>
        internal Font font;

        /// <summary>The control's font; one not set is its parent's (the report's default at the top), as DevExpress's ambient font.</summary>
        public Font Font
        {
            get { return font ?? (Parent != null ? Parent.Font : DefaultFont); }
            set { font = value; }
        }

        static readonly Font DefaultFont = new Font("Times New Roman", 9.75F);

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public Color BorderColor { get; set; }

        public float BorderWidth { get; set; }

        public BorderSide Borders { get; set; }

        public PaddingInfo Padding { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public bool CanGrow { get; set; }

        public bool CanShrink { get; set; }

        public bool Multiline { get; set; }

        public bool WordWrap { get; set; }

        public float Angle { get; set; }

        public string StyleName { get; set; }

        public string OddStyleName { get; set; }

        public string EvenStyleName { get; set; }

        /// <summary>The format of a bound value, e.g. "{0:dd-MM-yyyy}".</summary>
        public string TextFormatString { get; set; }

        public string XlsxFormatString { get; set; }

        /// <summary>The report this control belongs to (the nearest one up the parents).</summary>
        public XtraReport RootReport
        {
            get
            {
                XRControl c = this;
                while (c != null && !(c is XtraReport))
                    c = c.Parent;
                return c as XtraReport;
            }
        }

        /// <summary>The band holding this control.</summary>
        public Band Band
        {
            get
            {
                XRControl c = this;
                while (c != null && !(c is Band))
                    c = c.Parent;
                return c as Band;
            }
        }

        #endregion

        #region Events

        public event PrintEventHandler BeforePrint;

        public event PrintOnPageEventHandler PrintOnPage;

        /// <summary>Raises BeforePrint; true when a handler cancelled the print.</summary>
        internal bool RaiseBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            OnBeforePrint(e);
            return e.Cancel;
        }

        protected virtual void OnBeforePrint(PrintEventArgs e)
        {
            if (BeforePrint != null)
                BeforePrint(this, e);
        }

        internal bool RaisePrintOnPage(int pageIndex, int pageCount)
        {
            if (PrintOnPage == null)
                return false;
            PrintOnPageEventArgs e = new PrintOnPageEventArgs(pageIndex, pageCount);
            PrintOnPage(this, e);
            return e.Cancel;
        }

        #endregion

        #region Binding

        /// <summary>The text as written in the layout while the control is bound (null when it is not).</summary>
        internal string BoundTemplate { get; set; }

        internal static bool IsBound(string text)
        {
            return !string.IsNullOrEmpty(text) && fieldPattern.IsMatch(text);
        }

        /// <summary>Puts the current row's values in place of the "[field]" parts of the template.</summary>
        internal string Evaluate(string template, Func<string, object> field)
        {
            Match whole = fieldPattern.Match(template);
            if (whole.Success && whole.Index == 0 && whole.Length == template.Length)
                return FieldText(whole.Groups[1].Value, field);
            return fieldPattern.Replace(template, m => FieldText(m.Groups[1].Value, field));
        }

        /// <summary>A field's text; "[field!format]" formats the value with the given format.</summary>
        string FieldText(string name, Func<string, object> field)
        {
            int bang = name.IndexOf('!');
            if (bang <= 0)
                return FormatValue(field(name));
            object value = field(name.Substring(0, bang));
            if (value == null || value == DBNull.Value)
                return "";
            try
            {
                return string.Format("{0:" + name.Substring(bang + 1) + "}", value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        internal string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (!string.IsNullOrEmpty(TextFormatString))
            {
                try
                {
                    return string.Format(TextFormatString, value);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value);
        }

        #endregion

        /// <summary>The text this control prints (rich text gives its plain text).</summary>
        internal virtual string PrintedText
        {
            get { return Text; }
        }
    }

    /// <summary>A text box of the report.</summary>
    public class XRLabel : XRControl
    {
    }

    /// <summary>Shows the page number, the page count, or the date, by its format.</summary>
    public class XRPageInfo : XRLabel
    {
        public XRPageInfo()
        {
            PageInfo = PageInfo.NumberOfTotal;
            StartPageNumber = 1;
        }

        public PageInfo PageInfo { get; set; }

        /// <summary>The old name of the format: "{0}" is the page (or date), "{1}" the count.</summary>
        public string Format
        {
            get { return TextFormatString; }
            set { TextFormatString = value; }
        }

        public int StartPageNumber { get; set; }

        internal string PageText(int pageIndex, int pageCount, DateTime now)
        {
            string format = TextFormatString;
            object first;
            switch (PageInfo)
            {
                case PageInfo.DateTime:
                    first = now;
                    if (string.IsNullOrEmpty(format))
                        return now.ToString();
                    break;
                case PageInfo.UserName:
                    first = Environment.UserName;
                    break;
                case PageInfo.None:
                    return Text;
                case PageInfo.Total:
                    first = pageCount;
                    break;
                default:
                    first = pageIndex + StartPageNumber;
                    break;
            }
            if (string.IsNullOrEmpty(format))
                format = PageInfo == PageInfo.NumberOfTotal ? "{0} / {1}" : "{0}";
            try
            {
                return string.Format(format, first, pageCount + StartPageNumber - 1);
            }
            catch (FormatException)
            {
                return Convert.ToString(first);
            }
        }
    }

    /// <summary>A cell of a table row; its width is its weight's share of the row.</summary>
    public class XRTableCell : XRLabel
    {
        public XRTableCell()
        {
            Weight = 1D;
        }

        /// <summary>
        /// Weight and WidthF are independent in this stub, unlike DevExpress, where resizing a cell
        /// changes its weight and a weight change changes the cell widths.
        /// </summary>
        public double Weight { get; set; }

        public XRTableRow Row
        {
            get { return Parent as XRTableRow; }
        }

        public int Index
        {
            get { return Row == null ? -1 : Row.Cells.IndexOf(this); }
        }
    }

    public class XRTableCellCollection : Collection<XRTableCell>
    {
        readonly XRTableRow owner;

        public XRTableCellCollection(XRTableRow owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRTableCell[] cells)
        {
            foreach (XRTableCell c in cells)
                Add(c);
        }

        protected override void InsertItem(int index, XRTableCell item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, XRTableCell item)
        {
            item.Parent = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>A row of a table; its height is its weight's share of the table.</summary>
    public class XRTableRow : XRControl
    {
        readonly XRTableCellCollection cells;

        public XRTableRow()
        {
            cells = new XRTableCellCollection(this);
            Weight = 1D;
        }

        public XRTableCellCollection Cells
        {
            get { return cells; }
        }

        public double Weight { get; set; }

        public XRTable Table
        {
            get { return Parent as XRTable; }
        }

        public int Index
        {
            get { return Table == null ? -1 : Table.Rows.IndexOf(this); }
        }
    }

    public class XRTableRowCollection : Collection<XRTableRow>
    {
        readonly XRTable owner;

        public XRTableRowCollection(XRTable owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRTableRow[] rows)
        {
            foreach (XRTableRow r in rows)
                Add(r);
        }

        public XRTableRow FirstRow
        {
            get { return Count > 0 ? this[0] : null; }
        }

        public XRTableRow LastRow
        {
            get { return Count > 0 ? this[Count - 1] : null; }
        }

        protected override void InsertItem(int index, XRTableRow item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, XRTableRow item)
        {
            item.Parent = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>A table of rows and cells.</summary>
    public class XRTable : XRControl, ISupportInitialize
    {
        readonly XRTableRowCollection rows;

        public XRTable()
        {
            rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows
        {
            get { return rows; }
        }

        /// <summary>
        /// These are empty in this stub, unlike DevExpress, where BeginInit suspends the table's
        /// layout updates and EndInit resumes them; here nothing is deferred or recalculated.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginInit(bool x)
        {
        }

        public void EndInit(bool x)
        {
        }
    }

    /// <summary>A straight line.</summary>
    public class XRLine : XRControl
    {
        public XRLine()
        {
            LineWidth = 1F;
            LineStyle = DashStyle.Solid;
        }

        public LineDirection LineDirection { get; set; }

        public DashStyle LineStyle { get; set; }

        public float LineWidth { get; set; }
    }

    /// <summary>A picture.</summary>
    public class XRPictureBox : XRControl
    {
        Image image;

        public Image Image
        {
            get { return image ?? (ImageSource == null ? null : ImageSource.Image); }
            set { image = value; }
        }

        public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource { get; set; }

        public ImageSizeMode Sizing { get; set; }

        public string ImageUrl { get; set; }
    }

    /// <summary>Formatted text given as HTML or RTF; it prints as its plain text.</summary>
    public class XRRichText : XRControl, ISupportInitialize
    {
        string html;
        string rtf;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string Html
        {
            get { return html; }
            set
            {
                html = value;
                rtf = null;
                base.Text = PlainFromHtml(value);
            }
        }

        public string Rtf
        {
            get { return rtf; }
            set
            {
                rtf = value;
                html = null;
                base.Text = PlainFromRtf(value);
            }
        }

        public string SerializableRtfString
        {
            get { return rtf == null ? null : Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(rtf)); }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    Rtf = "";
                    return;
                }
                string s;
                try
                {
                    s = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value));
                }
                catch (FormatException)
                {
                    s = value;
                }
                Rtf = s;
            }
        }

        /// <summary>
        /// Instead of rendering the HTML as DevExpress does, this stub keeps only text. It turns br
        /// and closing p, div, tr and li tags into newlines, drops every other tag, decodes
        /// entities and trims, so "&lt;p&gt;a&amp;amp;b&lt;/p&gt;x" gives "a&amp;b", a newline,
        /// then "x".
        /// </summary>
        static string PlainFromHtml(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "";
            string s = Regex.Replace(value, @"<\s*(br|/p|/div|/tr|/li)[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]+>", "");
            return System.Net.WebUtility.HtmlDecode(s).Trim();
        }

        /// <summary>
        /// DevExpress renders RTF with its formatting, but this stub only strips it to text. Input
        /// that does not start with "{\rtf" comes back unchanged. Groups opened by "{\*" are
        /// dropped, and so is the rest of any group that holds fonttbl, colortbl, stylesheet, info
        /// or pict. \par and \line give a newline, \tab a tab, \'hh the character with that hex
        /// code, and an escaped brace or backslash gives itself.
        /// </summary>
        static string PlainFromRtf(string value)
        {
            if (string.IsNullOrEmpty(value) || !value.TrimStart().StartsWith("{\\rtf"))
                return value ?? "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int depth = 0;
            Stack<bool> skip = new Stack<bool>();
            bool skipping = false;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '{')
                {
                    skip.Push(skipping);
                    depth++;
                    if (i + 2 < value.Length && value[i + 1] == '\\' && value[i + 2] == '*')
                        skipping = true;
                }
                else if (c == '}')
                {
                    depth--;
                    skipping = skip.Count > 0 && skip.Pop();
                }
                else if (c == '\\')
                {
                    int j = i + 1;
                    if (j < value.Length && (value[j] == '\\' || value[j] == '{' || value[j] == '}'))
                    {
                        if (!skipping)
                            sb.Append(value[j]);
                        i = j;
                        continue;
                    }
                    if (j < value.Length && value[j] == '\'' && j + 2 < value.Length)
                    {
                        if (!skipping)
                            sb.Append((char)Convert.ToInt32(value.Substring(j + 1, 2), 16));
                        i = j + 2;
                        continue;
                    }
                    while (j < value.Length && char.IsLetter(value[j]))
                        j++;
                    string word = value.Substring(i + 1, j - i - 1);
                    while (j < value.Length && (char.IsDigit(value[j]) || value[j] == '-'))
                        j++;
                    if (j < value.Length && value[j] == ' ')
                        j++;
                    if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict")
                        skipping = true;
                    if (!skipping && (word == "par" || word == "line"))
                        sb.Append('\n');
                    if (!skipping && word == "tab")
                        sb.Append('\t');
                    i = j - 1;
                }
                else if (!skipping && c != '\r' && c != '\n')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Trim();
        }
    }

    /// <summary>Starts a new page where it stands.</summary>
    public class XRPageBreak : XRControl
    {
    }

    /// <summary>A named set of appearance settings that controls refer to (e.g. by OddStyleName).</summary>
    public class XRControlStyle : Component
    {
        public XRControlStyle()
        {
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
            BorderColor = Color.Empty;
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle>
    {
        public void AddRange(XRControlStyle[] styles)
        {
            foreach (XRControlStyle s in styles)
                Add(s);
        }

        public XRControlStyle this[string name]
        {
            get
            {
                foreach (XRControlStyle s in this)
                    if (s.Name == name)
                        return s;
                return null;
            }
        }
    }
}
