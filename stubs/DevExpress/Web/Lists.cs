// Stand-in for DevExpress ASP.NET list editors (combo box, list box, radio and check lists, drop-down edit): plain WebControls over HTML select and input elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    #region Items

    public class ListEditItemBase
    {
        public string Text { get; set; }
    }

    public class ListEditItem : ListEditItemBase
    {
        internal ListEditItemCollection Owner;

        public ListEditItem() { }

        public ListEditItem(string text) : this(text, text) { }

        public ListEditItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public ListEditItem(string text, object value, string imageUrl) : this(text, value)
        {
            ImageUrl = imageUrl;
        }

        public object Value { get; set; }
        /// <summary>
        /// An item's ImageUrl is kept through binding and view state, but nothing here renders it;
        /// DevExpress list editors show the image beside the item text.
        /// </summary>
        public string ImageUrl { get; set; }
        public bool Selected { get; set; }

        public int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    /// <summary>The items of a list editor; kept in the view state as text, value and selected flag.</summary>
    public class ListEditItemCollection : IEnumerable<ListEditItem>, IList
    {
        private readonly List<ListEditItem> items = new List<ListEditItem>();

        public int Count { get { return items.Count; } }
        public bool IsEmpty { get { return items.Count == 0; } }

        public ListEditItem this[int index]
        {
            get { return items[index]; }
        }

        public ListEditItem Add(ListEditItem item)
        {
            item.Owner = this;
            items.Add(item);
            return item;
        }

        public ListEditItem Add(string text)
        {
            return Add(new ListEditItem(text));
        }

        public ListEditItem Add(string text, object value)
        {
            return Add(new ListEditItem(text, value));
        }

        public ListEditItem Add(string text, object value, string imageUrl)
        {
            return Add(new ListEditItem(text, value, imageUrl));
        }

        public void AddRange(IEnumerable list)
        {
            foreach (object o in list)
            {
                if (o is ListEditItem li)
                    Add(li);
                else
                    Add(Convert.ToString(o, CultureInfo.CurrentCulture));
            }
        }

        public void Insert(int index, ListEditItem item)
        {
            item.Owner = this;
            items.Insert(index, item);
        }

        public void Remove(ListEditItem item)
        {
            items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }

        public int IndexOf(ListEditItem item)
        {
            return items.IndexOf(item);
        }

        /// <summary>Values match when they are equal or print the same.</summary>
        internal static bool SameValue(object a, object b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            if (a.Equals(b))
                return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        public int IndexOfValue(object value)
        {
            for (int i = 0; i < items.Count; i++)
                if (SameValue(items[i].Value, value))
                    return i;
            return -1;
        }

        public int IndexOfText(string text)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].Text, text, StringComparison.Ordinal))
                    return i;
            return -1;
        }

        public ListEditItem FindByValue(object value)
        {
            int i = IndexOfValue(value);
            return i < 0 ? null : items[i];
        }

        public ListEditItem FindByText(string text)
        {
            int i = IndexOfText(text);
            return i < 0 ? null : items[i];
        }

        public IEnumerator<ListEditItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        internal object SaveState()
        {
            var state = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
                state[i] = new object[] { items[i].Text, items[i].Value, items[i].Selected, items[i].ImageUrl };
            return state;
        }

        internal void LoadState(object state)
        {
            items.Clear();
            if (!(state is object[] a))
                return;
            foreach (object[] s in a)
                Add(new ListEditItem((string)s[0], s[1], (string)s[3]) { Selected = (bool)s[2] });
        }

        #region IList (markup adds items through it)

        object IList.this[int index]
        {
            get { return items[index]; }
            set { items[index] = (ListEditItem)value; }
        }

        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }

        int IList.Add(object value)
        {
            Add((ListEditItem)value);
            return items.Count - 1;
        }

        bool IList.Contains(object value) { return items.Contains(value as ListEditItem); }
        int IList.IndexOf(object value) { return items.IndexOf(value as ListEditItem); }
        void IList.Insert(int index, object value) { Insert(index, (ListEditItem)value); }
        void IList.Remove(object value) { Remove(value as ListEditItem); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }

        #endregion
    }

    /// <summary>A column of a multi-column combo box.</summary>
    public class ListBoxColumn
    {
        public ListBoxColumn() { }

        public ListBoxColumn(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public Unit Width { get; set; }
    }

    public class ListBoxColumnCollection : List<ListBoxColumn>
    {
        public ListBoxColumn this[string name]
        {
            get { return Find(c => string.Equals(c.FieldName, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public ListBoxColumn Add(string fieldName)
        {
            var c = new ListBoxColumn(fieldName);
            Add(c);
            return c;
        }
    }

    #endregion

    #region List editors

    /// <summary>An editor over a list of items, filled from Items or from DataSource by TextField/ValueField.</summary>
    public abstract class ASPxListEdit : ASPxEdit
    {
        private static readonly object EventSelectedIndexChanged = new object();
        private readonly ListEditItemCollection items = new ListEditItemCollection();

        protected ASPxListEdit() { }
        protected ASPxListEdit(HtmlTextWriterTag tag) : base(tag) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }

        public object DataSource { get; set; }
        /// <summary>
        /// DataSourceID is only stored. DevExpress binds to the data source control it names; here
        /// OnDataBinding fills Items only from an object set in DataSource.
        /// </summary>
        public string DataSourceID { get; set; }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        public string ImageUrlField { get; set; }
        public string TextFormatString { get; set; }

        public event EventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(EventSelectedIndexChanged, value); }
            remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
        }

        protected override void RaiseChanged()
        {
            (Events[EventSelectedIndexChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        /// <summary>Lists the data source's rows as items.</summary>
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            if (DataSource == null)
                return;
            DataTable table = ASPxDataWebControlBase.ToTable(DataSource);
            if (table == null)
                return;
            items.Clear();
            foreach (DataRow row in table.Rows)
            {
                object value = Field(row, ValueField, 0);
                object text = Field(row, TextField, 0);
                string shown;
                if (!string.IsNullOrEmpty(TextFormatString))
                    shown = string.Format(CultureInfo.CurrentCulture, TextFormatString, row.ItemArray);
                else
                    shown = Convert.ToString(text, CultureInfo.CurrentCulture);
                var item = new ListEditItem(shown, value == DBNull.Value ? null : value);
                if (!string.IsNullOrEmpty(ImageUrlField) && row.Table.Columns.Contains(ImageUrlField))
                    item.ImageUrl = Convert.ToString(row[ImageUrlField], CultureInfo.InvariantCulture);
                items.Add(item);
            }
            AfterItemsBound();
        }

        protected virtual void AfterItemsBound() { }

        private static object Field(DataRow row, string field, int fallback)
        {
            if (!string.IsNullOrEmpty(field) && row.Table.Columns.Contains(field))
                return row[field];
            return row.Table.Columns.Count > fallback ? row[fallback] : null;
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), items.SaveState());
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
            items.LoadState(p.Second);
        }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < items.Count; i++)
                    if (items[i].Selected)
                        return i;
                return -1;
            }
            set
            {
                if (items.Count == 0)
                    markupIndex = value;
                for (int i = 0; i < items.Count; i++)
                    items[i].Selected = i == value;
            }
        }

        /// <summary>A SelectedIndex the markup gives before its Items: applied once the items are there.</summary>
        private int markupIndex = -1;

        protected override void OnInit(EventArgs e)
        {
            if (markupIndex >= 0 && SelectedIndex < 0)
                SelectedIndex = markupIndex;
            base.OnInit(e);
        }

        public ListEditItem SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                return i < 0 ? null : items[i];
            }
            set { SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        public override object Value
        {
            get { return SelectedItem?.Value; }
            set { SelectedIndex = items.IndexOfValue(value); }
        }

        public void SelectAll()
        {
            foreach (var i in items)
                i.Selected = true;
        }

        public void UnselectAll()
        {
            foreach (var i in items)
                i.Selected = false;
        }

        /// <summary>Sets the selected flags from the posted item indexes; true when they changed.</summary>
        protected bool LoadSelection(string[] posted)
        {
            var chosen = new HashSet<int>();
            if (posted != null)
                foreach (string s in posted)
                {
                    int i;
                    if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                        chosen.Add(i);
                }
            bool changed = false;
            for (int i = 0; i < items.Count; i++)
            {
                bool sel = chosen.Contains(i);
                if (items[i].Selected != sel)
                {
                    items[i].Selected = sel;
                    changed = true;
                }
            }
            return changed;
        }

        protected override bool LoadPosted(string postDataKey, NameValueCollection postCollection)
        {
            return LoadSelection(postCollection.GetValues(postDataKey));
        }

        protected void RenderOptions(HtmlTextWriter writer, bool withEmpty)
        {
            if (withEmpty)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "-1");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(NullText);
                writer.RenderEndTag();
            }
            for (int i = 0; i < items.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString(CultureInfo.InvariantCulture));
                if (items[i].Selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(items[i].Text ?? "");
                writer.RenderEndTag();
            }
        }

        /// <summary>Renders one check box or radio button per item.</summary>
        protected void RenderChecks(HtmlTextWriter writer, string type)
        {
            for (int i = 0; i < items.Count; i++)
            {
                string id = ClientID + "_" + i.ToString(CultureInfo.InvariantCulture);
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                AddInputAttributes(writer);
                writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
                writer.AddAttribute(HtmlTextWriterAttribute.Id, id);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString(CultureInfo.InvariantCulture));
                if (items[i].Selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.AddAttribute(HtmlTextWriterAttribute.For, id);
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.WriteEncodedText(items[i].Text ?? "");
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }
    }

    public enum ListEditSelectionMode
    {
        Single,
        Multiple,
        CheckColumn
    }

    /// <summary>
    /// The list box renders a native select element, or check boxes in CheckColumn mode. DevExpress
    /// draws its own scripted list instead, so its look and client-side behaviour differ.
    /// </summary>
    public class ASPxListBox : ASPxListEdit
    {
        public ListEditSelectionMode SelectionMode { get; set; }
        public int Rows { get; set; } = 8;

        public List<ListEditItem> SelectedItems
        {
            get { return new List<ListEditItem>(System.Linq.Enumerable.Where(Items, i => i.Selected)); }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (SelectionMode == ListEditSelectionMode.CheckColumn)
            {
                RenderChecks(writer, "checkbox");
                return;
            }
            AddInputAttributes(writer);
            if (SelectionMode != ListEditSelectionMode.Single)
                writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
            writer.AddAttribute(HtmlTextWriterAttribute.Size, Rows.ToString(CultureInfo.InvariantCulture));
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            RenderOptions(writer, false);
            writer.RenderEndTag();
        }
    }

    public abstract class ASPxCheckListBase : ASPxListEdit
    {
        /// <summary>
        /// RepeatDirection and RepeatColumns are only stored. RenderChecks puts each item in its
        /// own div whatever they hold, whereas DevExpress lays the items out in the given number of
        /// columns and direction.
        /// </summary>
        public RepeatDirection RepeatDirection { get; set; }
        public int RepeatColumns { get; set; }
    }

    public class ASPxRadioButtonList : ASPxCheckListBase
    {
        protected override bool LoadPosted(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            return LoadSelection(posted == null ? null : new[] { posted });
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderChecks(writer, "radio");
        }
    }

    public class ASPxCheckBoxList : ASPxCheckListBase
    {
        public List<ListEditItem> SelectedItems
        {
            get { return new List<ListEditItem>(System.Linq.Enumerable.Where(Items, i => i.Selected)); }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderChecks(writer, "checkbox");
        }
    }

    #endregion

    #region Drop-down editors

    public abstract class ASPxDropDownEditBase : ASPxTextBoxBase
    {
        protected ASPxDropDownEditBase() { }
    }

    /// <summary>
    /// A text box with a drop-down holding the DropDownWindowTemplate's controls (often a tree
    /// list): the page finds them with FindControl; the drop-down shows as an HTML details element.
    /// </summary>
    public class ASPxDropDownEdit : ASPxDropDownEditBase, INamingContainer
    {
        private ContentControl window;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate DropDownWindowTemplate { get; set; }

        public override ControlCollection Controls
        {
            get
            {
                EnsureChildControls();
                return base.Controls;
            }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            window = new ContentControl { ID = "DDW" };
            if (DropDownWindowTemplate != null)
                DropDownWindowTemplate.InstantiateIn(window);
            Controls.Add(window);
        }

        /// <summary>
        /// On a post-back with no text, or with the names it gave last, the text takes the names of
        /// the ticked nodes of the tree it holds, as the real page's client script writes them; a
        /// text the page's code gives stays.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ASPxTreeList.ASPxTreeList tree = Page != null && Page.IsPostBack ? TreeIn(window) : null;
            if (tree == null || !tree.SettingsSelection.Enabled || (Text.Length > 0 && Text != (string)ViewState["Ticked"]))
                return;
            var names = new List<string>();
            foreach (var node in tree.GetSelectedNodes())
                names.Add(tree.ViewNode(node).Text);
            Text = string.Join(", ", names);
            ViewState["Ticked"] = Text;
        }

        private static ASPxTreeList.ASPxTreeList TreeIn(Control parent)
        {
            if (parent == null)
                return null;
            foreach (Control c in parent.Controls)
            {
                var tree = c as ASPxTreeList.ASPxTreeList ?? TreeIn(c);
                if (tree != null)
                    return tree;
            }
            return null;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag("details");
            writer.RenderBeginTag("summary");
            RenderInput(writer, "text", Text);
            writer.RenderEndTag();
            window?.RenderControl(writer);
            writer.RenderEndTag();
        }
    }

    /// <summary>The combo box's item settings as a grid combo-box column carries them.</summary>
    public class ComboBoxProperties
    {
        private readonly ListEditItemCollection items = new ListEditItemCollection();

        public object DataSource { get; set; }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        /// <summary>
        /// ValueType is a string here and is never read. In DevExpress it is a Type that the editor
        /// converts values to; here values keep whatever type the data source or items give them.
        /// </summary>
        public string ValueType { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }

        /// <summary>The text shown for a cell value: the matching item's text, else the value.</summary>
        internal string TextOf(object value)
        {
            if (DataSource != null)
            {
                DataTable t = ASPxDataWebControlBase.ToTable(DataSource);
                if (t != null && !string.IsNullOrEmpty(ValueField) && t.Columns.Contains(ValueField))
                    foreach (DataRow r in t.Rows)
                        if (ListEditItemCollection.SameValue(r[ValueField], value))
                            return Convert.ToString(!string.IsNullOrEmpty(TextField) && t.Columns.Contains(TextField) ? r[TextField] : r[ValueField], CultureInfo.CurrentCulture);
            }
            var item = items.FindByValue(value);
            return item != null ? item.Text : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The choices of an edit cell: the data source's rows (value, text), else the items.</summary>
        internal IEnumerable<KeyValuePair<object, string>> Choices()
        {
            DataTable t = DataSource != null ? ASPxDataWebControlBase.ToTable(DataSource) : null;
            if (t != null && !string.IsNullOrEmpty(ValueField) && t.Columns.Contains(ValueField))
                foreach (DataRow r in t.Rows)
                    yield return new KeyValuePair<object, string>(r[ValueField], TextOf(r[ValueField]));
            else
                foreach (var item in items)
                    yield return new KeyValuePair<object, string>(item.Value, item.Text);
        }
    }

    public enum DropDownStyle
    {
        DropDownList,
        DropDown
    }

    /// <summary>A combo box: a select element; Value is the selected item's value.</summary>
    public class ASPxComboBox : ASPxDropDownEditBase
    {
        private static readonly object EventSelectedIndexChanged = new object();
        private readonly ListEditItemCollection items = new ListEditItemCollection();
        /// <summary>
        /// Columns only feed the "; "-joined item text in OnDataBinding when TextField is unset.
        /// DevExpress shows each column as its own cell in the drop-down list.
        /// </summary>
        private readonly ListBoxColumnCollection columns = new ListBoxColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListBoxColumnCollection Columns { get { return columns; } }

        public object DataSource { get; set; }
        public string DataSourceID { get; set; }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        public string ImageUrlField { get; set; }
        public string TextFormatString { get; set; }
        /// <summary>
        /// ValueType is only stored, as in ComboBoxProperties. Value is never converted to it,
        /// unlike DevExpress, where it is a Type.
        /// </summary>
        public string ValueType { get; set; }
        /// <summary>
        /// DropDownStyle is only stored, and the combo box always renders a select. So the free
        /// typing that DevExpress allows with DropDownStyle.DropDown is not possible here.
        /// </summary>
        public DropDownStyle DropDownStyle { get; set; }
        /// <summary>
        /// This is a bool here, while DevExpress takes an IncrementalFilteringMode value. It is
        /// never read, so no filtering happens as the user types.
        /// </summary>
        public bool IncrementalFilteringMode { get; set; }

        public event EventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(EventSelectedIndexChanged, value); }
            remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
        }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < items.Count; i++)
                    if (items[i].Selected)
                        return i;
                return -1;
            }
            set
            {
                for (int i = 0; i < items.Count; i++)
                    items[i].Selected = i == value;
            }
        }

        public ListEditItem SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                return i < 0 ? null : items[i];
            }
            set { SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        public override object Value
        {
            get { return SelectedItem?.Value; }
            set { SelectedIndex = items.IndexOfValue(value); }
        }

        public override string Text
        {
            get { return SelectedItem?.Text ?? ""; }
            // A text that matches no item's text exactly clears the selection, and Text then reads
            // "". DevExpress keeps a typed text when DropDownStyle is DropDown.
            set { SelectedIndex = items.IndexOfText(value); }
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            if (DataSource == null)
                return;
            DataTable table = ASPxDataWebControlBase.ToTable(DataSource);
            if (table == null)
                return;
            // A rebind keeps the value chosen; with no TextField the item shows its columns' values.
            object chosen = SelectedItem?.Value;
            items.Clear();
            foreach (DataRow row in table.Rows)
            {
                object value = !string.IsNullOrEmpty(ValueField) && table.Columns.Contains(ValueField) ? row[ValueField] : row[0];
                object text = !string.IsNullOrEmpty(TextField) && table.Columns.Contains(TextField) ? row[TextField]
                    : columns.Count > 0 ? string.Join("; ", System.Linq.Enumerable.Select(columns, c => table.Columns.Contains(c.FieldName) ? Convert.ToString(row[c.FieldName], CultureInfo.CurrentCulture) : "")) : value;
                string shown = !string.IsNullOrEmpty(TextFormatString)
                    ? string.Format(CultureInfo.CurrentCulture, TextFormatString, row.ItemArray)
                    : Convert.ToString(text, CultureInfo.CurrentCulture);
                var item = new ListEditItem(shown, value == DBNull.Value ? null : value);
                if (!string.IsNullOrEmpty(ImageUrlField) && table.Columns.Contains(ImageUrlField))
                    item.ImageUrl = Convert.ToString(row[ImageUrlField], CultureInfo.InvariantCulture);
                items.Add(item);
            }
            if (chosen != null)
                Value = chosen;
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), items.SaveState());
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
            items.LoadState(p.Second);
        }

        protected override bool LoadPosted(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            int index;
            if (posted == null || !int.TryParse(posted, NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
                return false;
            if (index >= items.Count)
                index = -1;
            if (index == SelectedIndex)
                return false;
            SelectedIndex = index;
            return true;
        }

        protected override void RaiseChanged()
        {
            (Events[EventSelectedIndexChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        /// <summary>
        /// The combo box renders a native select whose first option carries NullText with the value
        /// "-1". LoadPosted reads that value back as no selection. DevExpress renders a text input
        /// with a scripted drop-down instead.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddInputAttributes(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "-1");
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.WriteEncodedText(NullText);
            writer.RenderEndTag();
            for (int i = 0; i < items.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString(CultureInfo.InvariantCulture));
                if (items[i].Selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(items[i].Text ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    #endregion
}
