// Stand-in for DevExpress ASP.NET grid columns and grid event arguments: plain classes written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    #region Columns

    public class WebColumnBase
    {
        private readonly AppearanceStyle cellStyle = new AppearanceStyle();
        private readonly AppearanceStyle headerStyle = new AppearanceStyle();

        internal string caption, name;

        /// <summary>The caption and the name: "" when not set, as DevExpress gives them.</summary>
        public string Caption { get { return caption ?? ""; } set { caption = value; } }
        public string Name { get { return name ?? ""; } set { name = value; } }
        public string ToolTip { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public Unit Width { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AppearanceStyle CellStyle { get { return cellStyle; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AppearanceStyle HeaderStyle { get { return headerStyle; } }

        internal GridViewColumnCollection Owner;

        /// <summary>The column's position in the grid's Columns.</summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this as GridViewColumn); }
        }

        public override string ToString()
        {
            return caption ?? name ?? "";
        }
    }

    public class GridViewColumn : WebColumnBase
    {
        public ASPxGridView Grid
        {
            get { return Owner?.Grid; }
        }

        /// <summary>The header text: the caption, else the field or column name.</summary>
        internal virtual string HeaderText
        {
            get { return caption ?? name ?? ""; }
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }

        public GridViewDataColumn(string fieldName)
        {
            FieldName = fieldName;
        }

        public GridViewDataColumn(string fieldName, string caption) : this(fieldName)
        {
            Caption = caption;
        }

        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// A string here, whereas DevExpress takes an UnboundColumnType value for this property.
        /// </summary>
        public string UnboundType { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesEdit { get; } = new EditPropertiesBase();

        internal override string HeaderText
        {
            get { return caption ?? FieldName ?? name ?? ""; }
        }

        /// <summary>The text a cell shows for a value.</summary>
        internal virtual string DisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            string format = PropertiesEdit.DisplayFormatString;
            if (!string.IsNullOrEmpty(format))
                return format.Contains("{") ? string.Format(System.Globalization.CultureInfo.CurrentCulture, format, value)
                    : (value is IFormattable f ? f.ToString(format, System.Globalization.CultureInfo.CurrentCulture) : value.ToString());
            return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    public class EditPropertiesBase
    {
        public string DisplayFormatString { get; set; }
    }

    public class GridViewEditDataColumn : GridViewDataColumn
    {
    }

    public class GridViewDataTextColumn : GridViewEditDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesTextEdit { get { return PropertiesEdit; } }
    }

    public class GridViewDataComboBoxColumn : GridViewEditDataColumn
    {
        private readonly ComboBoxProperties properties = new ComboBoxProperties();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComboBoxProperties PropertiesComboBox { get { return properties; } }

        internal override string DisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            return properties.TextOf(value);
        }
    }

    public enum GridViewSelectAllCheckBoxMode
    {
        None,
        Page,
        AllPages
    }

    /// <summary>The column of row commands: selection check boxes and edit/delete/new links.</summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
        public GridViewSelectAllCheckBoxMode SelectAllCheckboxMode { get; set; }
        public bool ShowClearFilterButton { get; set; }
        public bool ShowEditButton { get; set; }
        public bool ShowDeleteButton { get; set; }
        public bool ShowNewButton { get; set; }
        public bool ShowNewButtonInHeader { get; set; }
        public bool ShowUpdateButton { get; set; } = true;
        public bool ShowCancelButton { get; set; } = true;
    }

    /// <summary>The grid's columns, found by index or by name, field name or caption.</summary>
    public class GridViewColumnCollection : IEnumerable<GridViewColumn>, IList
    {
        private readonly List<GridViewColumn> list = new List<GridViewColumn>();
        internal ASPxGridView Grid;

        public GridViewColumnCollection() { }

        internal GridViewColumnCollection(ASPxGridView grid)
        {
            Grid = grid;
        }

        public int Count { get { return list.Count; } }

        public GridViewColumn this[int index] { get { return list[index]; } }

        public GridViewColumn this[string name]
        {
            get
            {
                foreach (var c in list)
                    if (c.Name == name)
                        return c;
                foreach (var c in list)
                    if (c is GridViewDataColumn d && d.FieldName == name)
                        return c;
                foreach (var c in list)
                    if (c.Caption == name)
                        return c;
                return null;
            }
        }

        public void Add(GridViewColumn column)
        {
            column.Owner = this;
            list.Add(column);
        }

        public void AddRange(params GridViewColumn[] columns)
        {
            foreach (var c in columns)
                Add(c);
        }

        public void Insert(int index, GridViewColumn column)
        {
            column.Owner = this;
            list.Insert(index, column);
        }

        public void Remove(GridViewColumn column)
        {
            list.Remove(column);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public void Clear()
        {
            list.Clear();
        }

        public int IndexOf(GridViewColumn column)
        {
            return list.IndexOf(column);
        }

        public IEnumerator<GridViewColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #region IList (markup adds columns through it)

        object IList.this[int index] { get { return list[index]; } set { list[index] = (GridViewColumn)value; } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        int IList.Add(object value) { Add((GridViewColumn)value); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as GridViewColumn); }
        int IList.IndexOf(object value) { return list.IndexOf(value as GridViewColumn); }
        void IList.Insert(int index, object value) { Insert(index, (GridViewColumn)value); }
        void IList.Remove(object value) { list.Remove(value as GridViewColumn); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }

        #endregion
    }

    #endregion

    #region Template container

    /// <summary>
    /// Holds a data column's DataItemTemplate for one row; Eval in the template reads the row.
    /// </summary>
    public class GridViewDataItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, GridViewDataColumn column, int visibleIndex)
        {
            Grid = grid;
            Column = column;
            VisibleIndex = visibleIndex;
        }

        public ASPxGridView Grid { get; private set; }
        public GridViewDataColumn Column { get; private set; }
        public int VisibleIndex { get; private set; }
        public int ItemIndex { get { return VisibleIndex; } }

        public object DataItem
        {
            get { return Grid.RowView(VisibleIndex); }
        }

        public object KeyValue
        {
            get { return Grid.KeyOf(VisibleIndex); }
        }

        public string Text
        {
            get { return Column.DisplayText(Grid.GetRowValues(VisibleIndex, Column.FieldName)); }
        }

        int IDataItemContainer.DataItemIndex { get { return VisibleIndex; } }
        int IDataItemContainer.DisplayIndex { get { return VisibleIndex; } }
    }

    #endregion

    #region Event arguments

    public enum GridViewRowType
    {
        Data,
        Group,
        Header,
        Footer,
        Title,
        Filter,
        EmptyDataRow,
        Detail,
        EditForm,
        InlineEdit,
        PreviewRow,
        Pager,
        /// <summary>The callers' name for a data row.</summary>
        DataRow = Data,
        /// <summary>The callers' name for the totals (footer) row.</summary>
        Totals = Footer
    }

    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        private readonly ASPxGridView grid;

        internal ASPxGridViewTableRowEventArgs(ASPxGridView grid, TableRow row, GridViewRowType rowType, int visibleIndex)
        {
            this.grid = grid;
            Row = row;
            RowType = rowType;
            VisibleIndex = visibleIndex;
        }

        public TableRow Row { get; private set; }
        public GridViewRowType RowType { get; private set; }
        public int VisibleIndex { get; private set; }

        public object KeyValue
        {
            get { return RowType == GridViewRowType.Data ? grid.KeyOf(VisibleIndex) : null; }
        }

        public object GetValue(string fieldName)
        {
            return RowType == GridViewRowType.Data ? grid.GetRowValues(VisibleIndex, fieldName) : null;
        }
    }

    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);

    public class ASPxGridViewTableDataCellEventArgs : EventArgs
    {
        private readonly ASPxGridView grid;

        internal ASPxGridViewTableDataCellEventArgs(ASPxGridView grid, TableCell cell, GridViewDataColumn column, int visibleIndex)
        {
            this.grid = grid;
            Cell = cell;
            DataColumn = column;
            VisibleIndex = visibleIndex;
        }

        public TableCell Cell { get; private set; }
        public GridViewDataColumn DataColumn { get; private set; }
        public int VisibleIndex { get; private set; }

        public object CellValue
        {
            get { return grid.GetRowValues(VisibleIndex, DataColumn.FieldName); }
        }

        public object KeyValue
        {
            get { return grid.KeyOf(VisibleIndex); }
        }

        public object GetValue(string fieldName)
        {
            return grid.GetRowValues(VisibleIndex, fieldName);
        }
    }

    public delegate void ASPxGridViewTableDataCellEventHandler(object sender, ASPxGridViewTableDataCellEventArgs e);

    public class ASPxGridViewColumnDisplayTextEventArgs : EventArgs
    {
        private readonly ASPxGridView grid;

        internal ASPxGridViewColumnDisplayTextEventArgs(ASPxGridView grid, GridViewDataColumn column, int visibleIndex, object value, string displayText)
        {
            this.grid = grid;
            Column = column;
            VisibleIndex = visibleIndex;
            Value = value;
            DisplayText = displayText;
        }

        public GridViewDataColumn Column { get; private set; }
        public int VisibleIndex { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }

        public object GetFieldValue(string fieldName)
        {
            return grid.GetRowValues(VisibleIndex, fieldName);
        }
    }

    public delegate void ASPxGridViewColumnDisplayTextEventHandler(object sender, ASPxGridViewColumnDisplayTextEventArgs e);

    public class ASPxGridViewCustomCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomCallbackEventArgs(string parameters)
        {
            Parameters = parameters;
        }

        public string Parameters { get; private set; }
    }

    public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);

    public class ASPxGridViewCustomDataCallbackEventArgs : ASPxGridViewCustomCallbackEventArgs
    {
        public ASPxGridViewCustomDataCallbackEventArgs(string parameters) : base(parameters) { }

        public object Result { get; set; }
    }

    public delegate void ASPxGridViewCustomDataCallbackEventHandler(object sender, ASPxGridViewCustomDataCallbackEventArgs e);

    public enum ClientLayoutMode
    {
        Saving,
        Loading
    }

    public class ASPxClientLayoutArgs : EventArgs
    {
        public ASPxClientLayoutArgs(ClientLayoutMode mode, string layoutData)
        {
            LayoutMode = mode;
            LayoutData = layoutData;
        }

        public ClientLayoutMode LayoutMode { get; private set; }
        public string LayoutData { get; set; }
    }

    public delegate void ASPxClientLayoutHandler(object sender, ASPxClientLayoutArgs e);

    #endregion
}

namespace DevExpress.Web.Data
{
    public class ASPxDataUpdatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ASPxDataUpdatingEventArgs()
        {
            Keys = new OrderedDictionary();
            OldValues = new OrderedDictionary();
            NewValues = new OrderedDictionary();
        }

        public OrderedDictionary Keys { get; private set; }
        public OrderedDictionary OldValues { get; private set; }
        public OrderedDictionary NewValues { get; private set; }
    }

    public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);

    public class ASPxDataDeletingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ASPxDataDeletingEventArgs()
        {
            Keys = new OrderedDictionary();
            Values = new OrderedDictionary();
        }

        public OrderedDictionary Keys { get; private set; }
        public OrderedDictionary Values { get; private set; }
    }

    public delegate void ASPxDataDeletingEventHandler(object sender, ASPxDataDeletingEventArgs e);

    public class ASPxDataInsertingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ASPxDataInsertingEventArgs()
        {
            NewValues = new OrderedDictionary();
        }

        public OrderedDictionary NewValues { get; private set; }
    }

    public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
}
