// Stand-in for DevExpress XtraReports: the bands of a report (margins, headers, detail, groups, detail reports) and their data, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A horizontal strip of the report that prints its controls as a whole.</summary>
    public abstract class Band : XRControl
    {
        protected Band()
        {
            HeightF = 100F;
        }

        public abstract BandKind BandKind { get; }

        public PageBreak PageBreak { get; set; }

        public bool KeepTogether { get; set; }
    }

    public class TopMarginBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.TopMargin; }
        }
    }

    public class BottomMarginBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.BottomMargin; }
        }
    }

    public class PageHeaderBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.PageHeader; }
        }
    }

    public class PageFooterBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.PageFooter; }
        }
    }

    public class ReportHeaderBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.ReportHeader; }
        }
    }

    public class ReportFooterBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.ReportFooter; }
        }
    }

    /// <summary>Column layout of the detail band (kept; the stand-in prints one column).</summary>
    public class MultiColumn
    {
        public MultiColumnMode Mode { get; set; }

        public int ColumnCount { get; set; }

        public float ColumnWidth { get; set; }
    }

    /// <summary>The band printed once per data row.</summary>
    public class DetailBand : Band
    {
        readonly MultiColumn multiColumn = new MultiColumn();
        readonly GroupFieldCollection sortFields = new GroupFieldCollection();

        public override BandKind BandKind
        {
            get { return BandKind.Detail; }
        }

        public MultiColumn MultiColumn
        {
            get { return multiColumn; }
        }

        /// <summary>The fields the rows are sorted by.</summary>
        public GroupFieldCollection SortFields
        {
            get { return sortFields; }
        }
    }

    /// <summary>A field the rows are grouped or sorted by.</summary>
    public class GroupField
    {
        public GroupField()
        {
            SortOrder = XRColumnSortOrder.Ascending;
        }

        public GroupField(string fieldName) : this()
        {
            FieldName = fieldName;
        }

        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }

        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] fields)
        {
            foreach (GroupField f in fields)
                Add(f);
        }
    }

    /// <summary>Printed before each group of rows whose group fields hold the same values.</summary>
    public class GroupHeaderBand : Band
    {
        readonly GroupFieldCollection groupFields = new GroupFieldCollection();

        public override BandKind BandKind
        {
            get { return BandKind.GroupHeader; }
        }

        public GroupFieldCollection GroupFields
        {
            get { return groupFields; }
        }

        /// <summary>0 is the group nearest the detail band; higher levels hold it.</summary>
        public int Level { get; set; }

        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>Printed after each group of the group header of the same level.</summary>
    public class GroupFooterBand : Band
    {
        public override BandKind BandKind
        {
            get { return BandKind.GroupFooter; }
        }

        public int Level { get; set; }

        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>The bands of a report; adding one makes the report its parent.</summary>
    public class BandCollection : Collection<Band>
    {
        readonly XtraReportBase owner;

        public BandCollection(XtraReportBase owner)
        {
            this.owner = owner;
        }

        public void AddRange(Band[] bands)
        {
            foreach (Band b in bands)
                Add(b);
        }

        public Band this[BandKind kind]
        {
            get
            {
                foreach (Band b in this)
                    if (b.BandKind == kind)
                        return b;
                return null;
            }
        }

        public Band this[string name]
        {
            get
            {
                foreach (Band b in this)
                    if (b.Name == name)
                        return b;
                return null;
            }
        }

        public Band GetBandByType(Type type)
        {
            foreach (Band b in this)
                if (type.IsInstanceOfType(b))
                    return b;
            return null;
        }

        protected override void InsertItem(int index, Band item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, Band item)
        {
            item.Parent = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>A report or a detail report: bands printed over the rows of a data source.</summary>
    public abstract class XtraReportBase : Band
    {
        readonly BandCollection bands;
        IList rows = new object[0];
        int currentRowIndex = -1;

        protected XtraReportBase()
        {
            bands = new BandCollection(this);
        }

        public BandCollection Bands
        {
            get { return bands; }
        }

        /// <summary>A DataTable, DataView, DataSet (with DataMember) or list of objects.</summary>
        public object DataSource { get; set; }

        public string DataMember { get; set; }

        /// <summary>A row filter in the syntax of DataView.RowFilter.</summary>
        public string FilterString { get; set; }

        public event DataSourceRowEventHandler DataSourceRowChanged;

        public int CurrentRowIndex
        {
            get { return currentRowIndex; }
        }

        public int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>The row now printing: a DataRowView for tables, the item for lists, null outside the rows.</summary>
        public object GetCurrentRow()
        {
            if (currentRowIndex < 0 || currentRowIndex >= rows.Count)
                return null;
            return rows[currentRowIndex];
        }

        public object GetCurrentColumnValue(string columnName)
        {
            return FieldValue(GetCurrentRow(), columnName);
        }

        internal IList Rows
        {
            get { return rows; }
        }

        internal void SetRows(IList list)
        {
            rows = list ?? new object[0];
            currentRowIndex = -1;
        }

        internal void MoveTo(int index)
        {
            currentRowIndex = index;
            if (index >= 0 && index < rows.Count && DataSourceRowChanged != null)
                DataSourceRowChanged(this, new DataSourceRowEventArgs(index, rows.Count));
        }

        internal void SetCurrentIndex(int index)
        {
            currentRowIndex = index;
        }

        /// <summary>Reads the data source into the rows to print, filtered and sorted by the group and sort fields.</summary>
        internal IList ReadRows(IEnumerable<GroupField> sortFields)
        {
            object source = DataSource;
            if (source == null)
                return null;
            DataTable table = null;
            DataView sourceView = null;
            if (source is DataSet)
            {
                DataSet ds = (DataSet)source;
                if (!string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember))
                    table = ds.Tables[DataMember];
                else if (ds.Tables.Count > 0)
                    table = ds.Tables[0];
                else
                    return new object[0];
            }
            else if (source is DataTable)
            {
                table = (DataTable)source;
            }
            else if (source is DataView)
            {
                sourceView = (DataView)source;
                table = sourceView.Table;
            }
            if (table != null)
            {
                DataView view = new DataView(table);
                if (sourceView != null)
                {
                    view.RowFilter = sourceView.RowFilter;
                    view.Sort = sourceView.Sort;
                }
                // Only table sources are filtered here, and a string that DataView rejects is
                // dropped so every row prints. XtraReports reads FilterString in its own criteria
                // language and filters list sources as well.
                if (!string.IsNullOrEmpty(FilterString))
                {
                    try
                    {
                        view.RowFilter = FilterString;
                    }
                    catch (Exception)
                    {
                    }
                }
                List<string> sort = new List<string>();
                foreach (GroupField f in sortFields)
                {
                    if (f != null && f.SortOrder != XRColumnSortOrder.None && !string.IsNullOrEmpty(f.FieldName) && table.Columns.Contains(f.FieldName))
                        sort.Add("[" + f.FieldName + "]" + (f.SortOrder == XRColumnSortOrder.Descending ? " DESC" : " ASC"));
                }
                if (sort.Count > 0)
                    view.Sort = string.Join(", ", sort.ToArray());
                List<DataRowView> list = new List<DataRowView>();
                foreach (DataRowView r in view)
                    list.Add(r);
                return list;
            }
            if (source is IListSource)
                return ((IListSource)source).GetList();
            if (source is IList)
                return (IList)source;
            if (source is IEnumerable)
            {
                List<object> list = new List<object>();
                foreach (object o in (IEnumerable)source)
                    list.Add(o);
                return list;
            }
            return new object[] { source };
        }

        /// <summary>The value of a field of a row: a column of a DataRowView/DataRow, or a property of an object.</summary>
        internal static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
                return null;
            if (row is DataRowView)
            {
                DataRowView v = (DataRowView)row;
                return v.Row.Table.Columns.Contains(field) ? v[field] : null;
            }
            if (row is DataRow)
            {
                DataRow r = (DataRow)row;
                return r.Table.Columns.Contains(field) ? r[field] : null;
            }
            if (row is IDictionary)
                return ((IDictionary)row)[field];
            PropertyInfo p = row.GetType().GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p != null && p.GetIndexParameters().Length == 0)
                return p.GetValue(row, null);
            FieldInfo fi = row.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return fi == null ? null : fi.GetValue(row);
        }

        /// <summary>True when the current row has the field.</summary>
        internal bool HasField(string field)
        {
            object row = GetCurrentRow();
            if (row is DataRowView)
                return ((DataRowView)row).Row.Table.Columns.Contains(field);
            if (row == null)
                return false;
            return FieldValue(row, field) != null || row.GetType().GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;
        }
    }

    /// <summary>A nested report printed for each row of its parent, over its own data source.</summary>
    public class DetailReportBand : XtraReportBase
    {
        public override BandKind BandKind
        {
            get { return BandKind.DetailReport; }
        }

        public int Level { get; set; }
    }
}
