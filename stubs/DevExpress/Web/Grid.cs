// Stand-in for the DevExpress ASP.NET grid (ASPxGridView): a WebControl that lists its data source with the columns the page builds, keeps its rows, selection, focus and page across post-backs and raises the grid's row and command events.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.Data;

namespace DevExpress.Web
{
    #region Settings

    public class ASPxGridSettingsText
    {
        public string GroupPanel { get; set; }
        public string EmptyDataRow { get; set; } = "No data to display";
        public string CommandBatchEditUpdate { get; set; } = "Save changes";
        public string CommandBatchEditCancel { get; set; } = "Cancel changes";
        public string CommandEdit { get; set; } = "Edit";
        public string CommandUpdate { get; set; } = "Update";
        public string CommandCancel { get; set; } = "Cancel";
        public string CommandDelete { get; set; } = "Delete";
        public string CommandNew { get; set; } = "New";
        public string Title { get; set; }
    }

    public class ASPxGridViewBehaviorSettings
    {
        public bool AllowFocusedRow { get; set; }
        public bool AllowSelectByRowClick { get; set; }
        public bool AllowSelectSingleRowOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        /// <summary>
        /// This stub never reads ConfirmDelete, so its Delete links post back at once. When
        /// ConfirmDelete is true, the real grid asks for confirmation before it deletes.
        /// </summary>
        public bool ConfirmDelete { get; set; }
    }

    public class ASPxGridViewSettings
    {
        /// <summary>
        /// This stub's rendering reads only ShowColumnHeaders. ShowFooter, ShowGroupPanel,
        /// ShowFilterRow and ShowTitlePanel are kept but draw nothing here. The real grid shows the
        /// footer, group panel, filter row or title panel when they are true.
        /// </summary>
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowFilterRow { get; set; }
        public bool ShowTitlePanel { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridViewImages
    {
        public ImageProperties DetailCollapsedButton { get; } = new ImageProperties();
        public ImageProperties DetailExpandedButton { get; } = new ImageProperties();
    }

    public class GridViewStyles
    {
        public AppearanceStyle Cell { get; } = new AppearanceStyle();
        public AppearanceStyle Header { get; } = new AppearanceStyle();
        public AppearanceStyle Row { get; } = new AppearanceStyle();
        public AppearanceStyle FocusedRow { get; } = new AppearanceStyle();
        public AppearanceStyle SelectedRow { get; } = new AppearanceStyle();
    }

    /// <summary>The rows selected in the grid, by key.</summary>
    public class GridViewSelection
    {
        private readonly ASPxGridView grid;

        internal GridViewSelection(ASPxGridView grid)
        {
            this.grid = grid;
        }

        public int Count { get { return grid.SelectedKeys.Count; } }

        public bool IsRowSelected(int visibleIndex)
        {
            return grid.SelectedKeys.Contains(grid.KeyText(visibleIndex));
        }

        public bool IsRowSelectedByKey(object keyValue)
        {
            return grid.SelectedKeys.Contains(Convert.ToString(keyValue, CultureInfo.InvariantCulture));
        }

        public void SelectRow(int visibleIndex)
        {
            if (visibleIndex >= 0 && visibleIndex < grid.VisibleRowCount)
                grid.SelectedKeys.Add(grid.KeyText(visibleIndex));
        }

        public void UnselectRow(int visibleIndex)
        {
            grid.SelectedKeys.Remove(grid.KeyText(visibleIndex));
        }

        public void SelectRowByKey(object keyValue)
        {
            grid.SelectedKeys.Add(Convert.ToString(keyValue, CultureInfo.InvariantCulture));
        }

        public void UnselectRowByKey(object keyValue)
        {
            grid.SelectedKeys.Remove(Convert.ToString(keyValue, CultureInfo.InvariantCulture));
        }

        public void SelectAll()
        {
            for (int i = 0; i < grid.VisibleRowCount; i++)
                SelectRow(i);
        }

        public void UnselectAll()
        {
            grid.SelectedKeys.Clear();
        }
    }

    /// <summary>Which detail rows are open.</summary>
    public class GridViewDetailRows
    {
        /// <summary>
        /// This stub only records these indexes and draws no detail rows. The real grid shows an
        /// expanded row's detail content beneath it.
        /// </summary>
        internal readonly HashSet<int> Expanded = new HashSet<int>();

        public void CollapseAllRows()
        {
            Expanded.Clear();
        }

        public void ExpandRow(int visibleIndex)
        {
            Expanded.Add(visibleIndex);
        }

        public void CollapseRow(int visibleIndex)
        {
            Expanded.Remove(visibleIndex);
        }

        public bool IsVisible(int visibleIndex)
        {
            return Expanded.Contains(visibleIndex);
        }
    }

    #endregion

    public abstract class ASPxGridBase : ASPxDataWebControl
    {
        protected ASPxGridBase() { }
    }

    /// <summary>
    /// The grid keeps the rows it listed (a snapshot of its data source), so GetRowValues,
    /// GetDataRow, the selection and the template controls of the shown page work on the post-back
    /// that follows, as the pages expect.
    /// </summary>
    public class ASPxGridView : ASPxGridBase, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        #region Event keys

        private static readonly object EventHtmlRowCreated = new object();
        private static readonly object EventHtmlRowPrepared = new object();
        private static readonly object EventHtmlDataCellPrepared = new object();
        private static readonly object EventCustomColumnDisplayText = new object();
        private static readonly object EventRowUpdating = new object();
        private static readonly object EventRowDeleting = new object();
        private static readonly object EventRowInserting = new object();
        private static readonly object EventCustomCallback = new object();
        private static readonly object EventCustomDataCallback = new object();
        private static readonly object EventClientLayout = new object();
        private static readonly object EventSelectionChanged = new object();
        private static readonly object EventFocusedRowChanged = new object();
        private static readonly object EventPageIndexChanged = new object();

        #endregion

        private readonly GridViewColumnCollection columns;
        private TableSnapshot rows;
        private DataTable rowsTable;
        private object dataSource;
        private bool dataSourceSet, bound;
        internal readonly HashSet<string> SelectedKeys = new HashSet<string>();
        private NameValueCollection postedSelection;
        private readonly GridViewDetailRows detailRows = new GridViewDetailRows();
        private string containersFor;
        private readonly List<KeyValuePair<TableRow, int>> preparedRows = new List<KeyValuePair<TableRow, int>>();
        private TableRow preparedHeader;

        public ASPxGridView()
        {
            columns = new GridViewColumnCollection(this);
            Selection = new GridViewSelection(this);
        }

        #region Properties

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PagerSettingsEx SettingsPager { get; } = new PagerSettingsEx();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ASPxGridSettingsText SettingsText { get; } = new ASPxGridSettingsText();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SettingsLoadingPanel SettingsLoadingPanel { get; } = new SettingsLoadingPanel();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ASPxGridViewBehaviorSettings SettingsBehavior { get; } = new ASPxGridViewBehaviorSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ASPxGridViewSettings Settings { get; } = new ASPxGridViewSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewImages Images { get; } = new GridViewImages();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewStyles Styles { get; } = new GridViewStyles();

        public GridViewSelection Selection { get; private set; }
        public GridViewDetailRows DetailRows { get { return detailRows; } }
        public bool AutoGenerateColumns { get; set; } = true;

        public string KeyFieldName
        {
            get { return (string)ViewState["KeyFieldName"] ?? ""; }
            set { ViewState["KeyFieldName"] = value; }
        }

        public override object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                dataSourceSet = true;
            }
        }

        public int PageIndex
        {
            get { return (int)(ViewState["PageIndex"] ?? 0); }
            set { ViewState["PageIndex"] = value; }
        }

        public int PageCount
        {
            get
            {
                int size = PageSize;
                return size <= 0 ? 1 : Math.Max(1, (VisibleRowCount + size - 1) / size);
            }
        }

        private int PageSize
        {
            get { return SettingsPager.Mode == PagerMode.ShowAllRecords ? 0 : SettingsPager.PageSize; }
        }

        public int VisibleRowCount
        {
            get { return rows == null ? 0 : rows.Rows.Length; }
        }

        public int FocusedRowIndex
        {
            get
            {
                object v = ViewState["FocusedRowIndex"];
                if (v != null)
                    return Math.Min((int)v, VisibleRowCount - 1);
                return SettingsBehavior.AllowFocusedRow && VisibleRowCount > 0 ? 0 : -1;
            }
            set { ViewState["FocusedRowIndex"] = value; }
        }

        /// <summary>The row being edited; -2 while a new row is entered, -1 when none.</summary>
        public int EditingRowVisibleIndex
        {
            get { return (int)(ViewState["EditingRow"] ?? -1); }
            private set { ViewState["EditingRow"] = value; }
        }

        public bool IsEditing { get { return EditingRowVisibleIndex != -1; } }
        public bool IsNewRowEditing { get { return EditingRowVisibleIndex == -2; } }

        public List<GridViewColumn> VisibleColumns
        {
            get { return OrderedColumns().Where(c => c.Visible).ToList(); }
        }

        #endregion

        #region Events

        public event ASPxGridViewTableRowEventHandler HtmlRowCreated
        {
            add { Events.AddHandler(EventHtmlRowCreated, value); }
            remove { Events.RemoveHandler(EventHtmlRowCreated, value); }
        }

        public event ASPxGridViewTableRowEventHandler HtmlRowPrepared
        {
            add { Events.AddHandler(EventHtmlRowPrepared, value); }
            remove { Events.RemoveHandler(EventHtmlRowPrepared, value); }
        }

        public event ASPxGridViewTableDataCellEventHandler HtmlDataCellPrepared
        {
            add { Events.AddHandler(EventHtmlDataCellPrepared, value); }
            remove { Events.RemoveHandler(EventHtmlDataCellPrepared, value); }
        }

        public event ASPxGridViewColumnDisplayTextEventHandler CustomColumnDisplayText
        {
            add { Events.AddHandler(EventCustomColumnDisplayText, value); }
            remove { Events.RemoveHandler(EventCustomColumnDisplayText, value); }
        }

        public event ASPxDataUpdatingEventHandler RowUpdating
        {
            add { Events.AddHandler(EventRowUpdating, value); }
            remove { Events.RemoveHandler(EventRowUpdating, value); }
        }

        public event ASPxDataDeletingEventHandler RowDeleting
        {
            add { Events.AddHandler(EventRowDeleting, value); }
            remove { Events.RemoveHandler(EventRowDeleting, value); }
        }

        public event ASPxDataInsertingEventHandler RowInserting
        {
            add { Events.AddHandler(EventRowInserting, value); }
            remove { Events.RemoveHandler(EventRowInserting, value); }
        }

        public event ASPxGridViewCustomCallbackEventHandler CustomCallback
        {
            add { Events.AddHandler(EventCustomCallback, value); }
            remove { Events.RemoveHandler(EventCustomCallback, value); }
        }

        public event ASPxGridViewCustomDataCallbackEventHandler CustomDataCallback
        {
            add { Events.AddHandler(EventCustomDataCallback, value); }
            remove { Events.RemoveHandler(EventCustomDataCallback, value); }
        }

        public event ASPxClientLayoutHandler ClientLayout
        {
            add { Events.AddHandler(EventClientLayout, value); }
            remove { Events.RemoveHandler(EventClientLayout, value); }
        }

        public event EventHandler SelectionChanged
        {
            add { Events.AddHandler(EventSelectionChanged, value); }
            remove { Events.RemoveHandler(EventSelectionChanged, value); }
        }

        public event EventHandler FocusedRowChanged
        {
            add { Events.AddHandler(EventFocusedRowChanged, value); }
            remove { Events.RemoveHandler(EventFocusedRowChanged, value); }
        }

        public event EventHandler PageIndexChanged
        {
            add { Events.AddHandler(EventPageIndexChanged, value); }
            remove { Events.RemoveHandler(EventPageIndexChanged, value); }
        }

        #endregion

        #region Rows

        /// <summary>Takes the rows of the data source.</summary>
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            bound = true;
            if (dataSource == null)
            {
                // Binding without a source keeps the rows listed before (DataBind after CancelEdit
                // and the like); a source set to null empties the grid.
                if (rows == null || dataSourceSet)
                    SetRows(TableSnapshot.From(null));
            }
            else
                SetRows(TableSnapshot.From(ToTable(dataSource)));
            if (PageIndex >= PageCount)
                PageIndex = PageCount - 1;
            if (postedSelection != null)
                ApplyPostedSelection();
            BuildContainers(true);
        }

        private void SetRows(TableSnapshot snapshot)
        {
            rows = snapshot;
            rowsTable = null;
            ApplySort();
        }

        private void ApplySort()
        {
            string field = (string)ViewState["SortField"];
            var order = (ColumnSortOrder)(ViewState["SortOrder"] ?? ColumnSortOrder.None);
            if (rows == null || string.IsNullOrEmpty(field) || order == ColumnSortOrder.None)
                return;
            int c = rows.IndexOf(field);
            if (c < 0)
                return;
            var sorted = rows.Rows.Select((r, i) => new { r, i })
                .OrderBy(x => x.r[c] is DBNull ? null : x.r[c], Comparer<object>.Create(CompareValues))
                .ThenBy(x => x.i)
                .Select(x => x.r).ToArray();
            if (order == ColumnSortOrder.Descending)
                Array.Reverse(sorted);
            rows.Rows = sorted;
            rowsTable = null;
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable ca)
                return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        public int SortBy(GridViewColumn column, ColumnSortOrder value)
        {
            var data = column as GridViewDataColumn;
            if (data == null)
                return -1;
            // This stub keeps a single sort field, so each SortBy replaces the earlier sort. The
            // real grid can keep its rows sorted by several columns at once.
            ViewState["SortField"] = data.FieldName;
            ViewState["SortOrder"] = value;
            ApplySort();
            return 0;
        }

        internal object KeyOf(int visibleIndex)
        {
            if (rows == null || visibleIndex < 0 || visibleIndex >= rows.Rows.Length)
                return null;
            if (string.IsNullOrEmpty(KeyFieldName))
                return visibleIndex;
            string[] keys = KeyFieldName.Split(';');
            if (keys.Length == 1)
                return rows.GetValue(visibleIndex, keys[0]);
            return string.Join("|", keys.Select(k => Convert.ToString(rows.GetValue(visibleIndex, k), CultureInfo.InvariantCulture)));
        }

        internal string KeyText(int visibleIndex)
        {
            return Convert.ToString(KeyOf(visibleIndex), CultureInfo.InvariantCulture);
        }

        private int IndexOfKey(string key)
        {
            for (int i = 0; i < VisibleRowCount; i++)
                if (KeyText(i) == key)
                    return i;
            return -1;
        }

        internal DataRowView RowView(int visibleIndex)
        {
            DataRow r = GetDataRow(visibleIndex);
            if (r == null)
                return null;
            return r.Table.DefaultView[r.Table.Rows.IndexOf(r)];
        }

        public DataRow GetDataRow(int visibleIndex)
        {
            if (rows == null || visibleIndex < 0 || visibleIndex >= rows.Rows.Length)
                return null;
            if (rowsTable == null)
                rowsTable = rows.ToTable();
            return rowsTable.Rows[visibleIndex];
        }

        /// <summary>One field gives its value; several give an object[] of values.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            if (rows == null || visibleIndex < 0 || visibleIndex >= rows.Rows.Length)
                return null;
            if (fieldNames.Length == 1)
                return rows.GetValue(visibleIndex, fieldNames[0]);
            return fieldNames.Select(f => rows.GetValue(visibleIndex, f)).ToArray();
        }

        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            var result = new List<object>();
            for (int i = 0; i < VisibleRowCount; i++)
                if (SelectedKeys.Contains(KeyText(i)))
                    result.Add(GetRowValues(i, fieldNames));
            return result;
        }

        public Control FindRowCellTemplateControl(int visibleIndex, GridViewDataColumn column, string id)
        {
            EnsureContainersForPage();
            foreach (Control c in Controls)
            {
                var container = c as GridViewDataItemTemplateContainer;
                if (container == null || container.VisibleIndex != visibleIndex)
                    continue;
                if (column != null && container.Column != column)
                    continue;
                Control found = container.FindControl(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Closes the row's editors; the grid takes its rows again from the page's data source before it renders, so a RowUpdating that changed the source shows the change.</summary>
        public void CancelEdit()
        {
            EditingRowVisibleIndex = -1;
            bound = false;
        }

        public void StartEdit(int visibleIndex)
        {
            EditingRowVisibleIndex = visibleIndex;
        }

        public void AddNewRow()
        {
            EditingRowVisibleIndex = -2;
        }

        /// <summary>Raises RowDeleting for the row; unless cancelled, the row leaves the grid's list and the table bound as its data source.</summary>
        public void DeleteRow(int visibleIndex)
        {
            if (rows == null || visibleIndex < 0 || visibleIndex >= rows.Rows.Length)
                return;
            var e = new ASPxDataDeletingEventArgs();
            AddKeys(e.Keys, visibleIndex);
            for (int c = 0; c < rows.Names.Length; c++)
                e.Values[rows.Names[c]] = rows.Rows[visibleIndex][c];
            (Events[EventRowDeleting] as ASPxDataDeletingEventHandler)?.Invoke(this, e);
            if (e.Cancel)
                return;
            // Unless the handler cancels, this stub removes the row itself from its list and from
            // a DataTable bound as its source. The real grid hands the delete on to its data
            // source.
            SelectedKeys.Remove(KeyText(visibleIndex));
            var list = rows.Rows.ToList();
            object[] values = list[visibleIndex];
            list.RemoveAt(visibleIndex);
            rows.Rows = list.ToArray();
            rowsTable = null;
            DataRow source = (dataSource as DataTable)?.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.ItemArray.SequenceEqual(values));
            if (source != null)
                source.Table.Rows.Remove(source);
        }

        private void AddKeys(OrderedDictionary keys, int visibleIndex)
        {
            if (string.IsNullOrEmpty(KeyFieldName))
                return;
            foreach (string k in KeyFieldName.Split(';'))
                keys[k] = rows.GetValue(visibleIndex, k);
        }

        /// <summary>A short text of the grid's page, sort and focus.</summary>
        public string SaveClientLayout()
        {
            return string.Join("|", PageIndex.ToString(CultureInfo.InvariantCulture), (string)ViewState["SortField"] ?? "",
                ((ColumnSortOrder)(ViewState["SortOrder"] ?? ColumnSortOrder.None)).ToString(), FocusedRowIndex.ToString(CultureInfo.InvariantCulture));
        }

        #endregion

        #region Template containers

        private IEnumerable<int> PageRows()
        {
            int size = PageSize;
            int first = size <= 0 ? 0 : PageIndex * size;
            int last = size <= 0 ? VisibleRowCount : Math.Min(VisibleRowCount, first + size);
            for (int i = first; i < last; i++)
                yield return i;
        }

        private string PageSignature()
        {
            return PageIndex.ToString(CultureInfo.InvariantCulture) + ":" + VisibleRowCount.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates the template controls of the shown page, in row and column order, so that the
        /// same controls stand in the same places on the post-back that follows.
        /// </summary>
        private void BuildContainers(bool bind)
        {
            containersFor = PageSignature();
            var templated = columns.OfType<GridViewDataColumn>().Where(c => c.DataItemTemplate != null).ToList();
            var wanted = new List<KeyValuePair<int, GridViewDataColumn>>();
            foreach (int row in PageRows())
                foreach (var col in templated)
                    wanted.Add(new KeyValuePair<int, GridViewDataColumn>(row, col));
            // A container already standing for the same cell is kept (bound again), so a control
            // posted from it keeps its place and name while its event is raised.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                var old = Controls[i] as GridViewDataItemTemplateContainer;
                if (old == null || !wanted.Any(w => w.Key == old.VisibleIndex && w.Value == old.Column))
                    Controls.RemoveAt(i);
            }
            for (int i = 0; i < wanted.Count; i++)
            {
                int row = wanted[i].Key;
                GridViewDataColumn col = wanted[i].Value;
                var container = ContainerOf(row, col);
                if (container == null)
                {
                    container = new GridViewDataItemTemplateContainer(this, col, row)
                    {
                        ID = "T" + row.ToString(CultureInfo.InvariantCulture) + "_" + col.Index.ToString(CultureInfo.InvariantCulture)
                    };
                    col.DataItemTemplate.InstantiateIn(container);
                    Controls.AddAt(i, container);
                }
                if (bind)
                    container.DataBind();
            }
        }

        private void EnsureContainersForPage()
        {
            if (rows != null && containersFor != PageSignature())
                BuildContainers(true);
        }

        private GridViewDataItemTemplateContainer ContainerOf(int row, GridViewDataColumn col)
        {
            foreach (Control c in Controls)
                if (c is GridViewDataItemTemplateContainer t && t.VisibleIndex == row && t.Column == col)
                    return t;
            return null;
        }

        #endregion

        #region State

        protected override object SaveViewState()
        {
            return new object[]
            {
                base.SaveViewState(),
                rows?.Save(),
                SelectedKeys.ToArray(),
                detailRows.Expanded.ToArray()
            };
        }

        protected override void LoadViewState(object savedState)
        {
            var a = savedState as object[];
            if (a == null || a.Length != 4)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(a[0]);
            rows = TableSnapshot.Load(a[1]);
            SelectedKeys.Clear();
            foreach (string k in (string[])a[2])
                SelectedKeys.Add(k);
            detailRows.Expanded.Clear();
            foreach (int i in (int[])a[3])
                detailRows.Expanded.Add(i);
            if (rows != null)
                BuildContainers(false);
        }

        #endregion

        #region Post-back

        private bool HasSelectColumn
        {
            get { return columns.OfType<GridViewCommandColumn>().Any(c => c.Visible && c.ShowSelectCheckbox); }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (dataSourceSet && !bound)
                DataBind();
            base.OnPreRender(e);
            if (Page != null)
                Page.RegisterRequiresPostBack(this);
            EnsureContainersForPage();
            (Events[EventClientLayout] as ASPxClientLayoutHandler)?.Invoke(this, new ASPxClientLayoutArgs(ClientLayoutMode.Saving, SaveClientLayout()));
            PrepareRows();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // The check boxes were shown while the grid had its select column (which a page may add,
            // with its rows, only in its Page_Load, after this): the selection waits for the rows.
            if (!HasSelectColumn && postCollection[UniqueID + "$S"] == null && postCollection[UniqueID + "$SB"] == null)
                return false;
            postedSelection = postCollection;
            return rows != null && ApplyPostedSelection();
        }

        /// <summary>Selects the rows whose check boxes were posted ticked, and unselects the others shown.</summary>
        private bool ApplyPostedSelection()
        {
            NameValueCollection postCollection = postedSelection;
            postedSelection = null;
            var posted = new HashSet<string>(postCollection.GetValues(UniqueID + "$S") ?? new string[0]);
            bool allPosted = postCollection[UniqueID + "$SA"] != null;
            bool allBefore = postCollection[UniqueID + "$SB"] == "1";
            var had = new HashSet<string>(SelectedKeys);
            var mode = columns.OfType<GridViewCommandColumn>().FirstOrDefault(c => c.ShowSelectCheckbox)?.SelectAllCheckboxMode;
            if (allPosted != allBefore)
            {
                var scope = mode == GridViewSelectAllCheckBoxMode.AllPages ? Enumerable.Range(0, VisibleRowCount) : PageRows();
                foreach (int i in scope)
                    if (allPosted) SelectedKeys.Add(KeyText(i)); else SelectedKeys.Remove(KeyText(i));
            }
            else
                foreach (int i in PageRows())
                {
                    if (posted.Contains(i.ToString(CultureInfo.InvariantCulture)))
                        SelectedKeys.Add(KeyText(i));
                    else
                        SelectedKeys.Remove(KeyText(i));
                }
            return !had.SetEquals(SelectedKeys);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            (Events[EventSelectionChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Commands posted by the grid's links: PAGE|n, FOCUS|i, SORT|i, EDIT|i, UPDATE, CANCEL, DELETE|i, NEW, CB|text, DCB|text.</summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            // In this stub paging, focusing, sorting, edit commands and custom callbacks all
            // arrive here as full-page post-backs. The real grid sends them by callback by default
            // and re-renders only the grid.
            string[] p = (eventArgument ?? "").Split(new[] { '|' }, 2);
            string arg = p.Length > 1 ? p[1] : "";
            int n;
            int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out n);
            switch (p[0])
            {
                case "PAGE":
                    if (n >= 0 && n < PageCount && n != PageIndex)
                    {
                        PageIndex = n;
                        (Events[EventPageIndexChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
                    }
                    break;
                case "FOCUS":
                    if (n != FocusedRowIndex)
                    {
                        FocusedRowIndex = n;
                        (Events[EventFocusedRowChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
                    }
                    if (SettingsBehavior.AllowSelectByRowClick)
                    {
                        if (SettingsBehavior.AllowSelectSingleRowOnly)
                            SelectedKeys.Clear();
                        Selection.SelectRow(n);
                        (Events[EventSelectionChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
                    }
                    break;
                case "SORT":
                    if (n >= 0 && n < columns.Count && columns[n] is GridViewDataColumn dc)
                    {
                        bool same = (string)ViewState["SortField"] == dc.FieldName && (ColumnSortOrder)(ViewState["SortOrder"] ?? ColumnSortOrder.None) == ColumnSortOrder.Ascending;
                        SortBy(dc, same ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending);
                    }
                    break;
                case "EDIT":
                    StartEdit(n);
                    break;
                case "NEW":
                    AddNewRow();
                    break;
                case "CANCEL":
                    CancelEdit();
                    break;
                case "DELETE":
                    DeleteRow(n);
                    break;
                case "UPDATE":
                    UpdateEdit();
                    break;
                // CustomCallback is raised inside a post-back here, so the whole page renders
                // again. In the real grid, PerformCallback on the client raises it in a callback
                // that refreshes only the grid.
                case "CB":
                    (Events[EventCustomCallback] as ASPxGridViewCustomCallbackEventHandler)?.Invoke(this, new ASPxGridViewCustomCallbackEventArgs(arg));
                    break;
                case "DCB":
                    (Events[EventCustomDataCallback] as ASPxGridViewCustomDataCallbackEventHandler)?.Invoke(this, new ASPxGridViewCustomDataCallbackEventArgs(arg));
                    break;
            }
        }

        private object Posted(GridViewDataColumn col, Type type)
        {
            string text = Page?.Request.Form[UniqueID + "$E" + col.Index.ToString(CultureInfo.InvariantCulture)];
            if (text == null)
                return null;
            if (type == null || type == typeof(string) || type == typeof(object))
                return text;
            if (text.Length == 0)
                return DBNull.Value;
            try
            {
                if (type == typeof(Guid))
                    return new Guid(text);
                return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>Raises RowUpdating or RowInserting with the posted editors' values; unless cancelled, the grid's list takes them.</summary>
        public void UpdateEdit()
        {
            int index = EditingRowVisibleIndex;
            if (index == -1 || rows == null)
                return;
            var editable = columns.OfType<GridViewDataColumn>().Where(c => c.Visible && !c.ReadOnly && !string.IsNullOrEmpty(c.FieldName)).ToList();
            if (index == -2)
            {
                var e = new ASPxDataInsertingEventArgs();
                foreach (var c in editable)
                    e.NewValues[c.FieldName] = Posted(c, ColumnType(c.FieldName));
                (Events[EventRowInserting] as ASPxDataInsertingEventHandler)?.Invoke(this, e);
                if (e.Cancel)
                    return;
                var row = new object[rows.Names.Length];
                for (int i = 0; i < row.Length; i++)
                    row[i] = DBNull.Value;
                foreach (System.Collections.DictionaryEntry kv in e.NewValues)
                {
                    int c = rows.IndexOf((string)kv.Key);
                    if (c >= 0)
                        row[c] = kv.Value ?? DBNull.Value;
                }
                rows.Rows = rows.Rows.Concat(new[] { row }).ToArray();
            }
            else
            {
                var e = new ASPxDataUpdatingEventArgs();
                AddKeys(e.Keys, index);
                foreach (var c in editable)
                {
                    e.OldValues[c.FieldName] = rows.GetValue(index, c.FieldName);
                    e.NewValues[c.FieldName] = Posted(c, ColumnType(c.FieldName));
                }
                (Events[EventRowUpdating] as ASPxDataUpdatingEventHandler)?.Invoke(this, e);
                if (e.Cancel)
                    return;
                // Unless the handler cancels, this stub writes the new values into its own list.
                // The real grid passes the update or insert on to its data source.
                foreach (System.Collections.DictionaryEntry kv in e.NewValues)
                {
                    int c = rows.IndexOf((string)kv.Key);
                    if (c >= 0)
                        rows.Rows[index][c] = kv.Value ?? DBNull.Value;
                }
            }
            rowsTable = null;
            EditingRowVisibleIndex = -1;
        }

        private Type ColumnType(string field)
        {
            int c = rows.IndexOf(field);
            return c < 0 ? null : Type.GetType(rows.Types[c]);
        }

        #endregion

        #region Rendering

        internal IEnumerable<GridViewColumn> OrderedColumns()
        {
            if (columns.Count == 0 && AutoGenerateColumns && rows != null)
                foreach (string name in rows.Names)
                    columns.Add(new GridViewDataTextColumn { FieldName = name, Name = name });
            return columns.Select((c, i) => new { c, i })
                .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i)
                .Select(x => x.c);
        }

        /// <summary>The text a data cell shows, after the page's CustomColumnDisplayText.</summary>
        internal string CellText(GridViewDataColumn col, int row)
        {
            object value = GetRowValues(row, col.FieldName);
            string text = col.DisplayText(value);
            var handler = Events[EventCustomColumnDisplayText] as ASPxGridViewColumnDisplayTextEventHandler;
            if (handler != null)
            {
                var e = new ASPxGridViewColumnDisplayTextEventArgs(this, col, row, value, text);
                handler(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        /// <summary>Builds the header and the shown rows and lets the page prepare them (HtmlRowCreated, HtmlDataCellPrepared, HtmlRowPrepared).</summary>
        private void PrepareRows()
        {
            preparedRows.Clear();
            var visible = VisibleColumns;
            preparedHeader = new TableRow();
            foreach (var col in visible)
            {
                var th = new TableHeaderCell { Text = Html(col.HeaderText), ToolTip = col.ToolTip ?? "" };
                th.ApplyStyle(Styles.Header);
                th.ApplyStyle(col.HeaderStyle);
                if (!col.Width.IsEmpty)
                    th.Width = col.Width;
                preparedHeader.Cells.Add(th);
            }
            RaiseRow(EventHtmlRowCreated, preparedHeader, GridViewRowType.Header, -1);
            RaiseRow(EventHtmlRowPrepared, preparedHeader, GridViewRowType.Header, -1);
            if (rows == null)
                return;
            var cellHandler = Events[EventHtmlDataCellPrepared] as ASPxGridViewTableDataCellEventHandler;
            foreach (int row in PageRows())
            {
                var tr = new TableRow();
                foreach (var col in visible)
                {
                    var td = new TableCell();
                    td.ApplyStyle(Styles.Cell);
                    td.ApplyStyle(col.CellStyle);
                    var dc = col as GridViewDataColumn;
                    if (dc != null && dc.DataItemTemplate == null)
                        td.Text = Html(CellText(dc, row));
                    tr.Cells.Add(td);
                    if (dc != null && cellHandler != null)
                        cellHandler(this, new ASPxGridViewTableDataCellEventArgs(this, td, dc, row));
                }
                RaiseRow(EventHtmlRowCreated, tr, GridViewRowType.Data, row);
                RaiseRow(EventHtmlRowPrepared, tr, GridViewRowType.Data, row);
                preparedRows.Add(new KeyValuePair<TableRow, int>(tr, row));
            }
        }

        private void RaiseRow(object key, TableRow row, GridViewRowType type, int index)
        {
            (Events[key] as ASPxGridViewTableRowEventHandler)?.Invoke(this, new ASPxGridViewTableRowEventArgs(this, row, type, index));
        }

        private void Link(HtmlTextWriter writer, string text, string argument)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + PostBackScript(argument));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(text ?? "");
            writer.RenderEndTag();
            writer.Write(" ");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var visible = VisibleColumns;
            bool allSelected = VisibleRowCount > 0 && Enumerable.Range(0, VisibleRowCount).All(i => SelectedKeys.Contains(KeyText(i)));
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddStyleAttribute("border-collapse", "collapse");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            if (preparedHeader != null && Settings.ShowColumnHeaders)
            {
                preparedHeader.RenderBeginTag(writer);
                for (int c = 0; c < visible.Count && c < preparedHeader.Cells.Count; c++)
                {
                    TableCell th = preparedHeader.Cells[c];
                    th.RenderBeginTag(writer);
                    var cmd = visible[c] as GridViewCommandColumn;
                    if (cmd != null && cmd.ShowSelectCheckbox && cmd.SelectAllCheckboxMode != GridViewSelectAllCheckBoxMode.None)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$SB");
                        writer.AddAttribute(HtmlTextWriterAttribute.Value, allSelected ? "1" : "0");
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        writer.RenderEndTag();
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$SA");
                        if (allSelected)
                            writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        writer.RenderEndTag();
                    }
                    if (cmd != null && cmd.ShowNewButtonInHeader)
                        Link(writer, SettingsText.CommandNew, "NEW");
                    if (visible[c] is GridViewDataColumn dc && SettingsBehavior.AllowSort && !string.IsNullOrEmpty(dc.FieldName))
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + PostBackScript("SORT|" + dc.Index.ToString(CultureInfo.InvariantCulture)));
                        writer.RenderBeginTag(HtmlTextWriterTag.A);
                        writer.Write(th.Text);
                        writer.RenderEndTag();
                    }
                    else
                        writer.Write(th.Text);
                    th.RenderEndTag(writer);
                }
                preparedHeader.RenderEndTag(writer);
            }
            if (EditingRowVisibleIndex == -2)
                RenderEditRow(writer, visible, -2);
            foreach (var pr in preparedRows)
            {
                int row = pr.Value;
                if (row == EditingRowVisibleIndex)
                {
                    RenderEditRow(writer, visible, row);
                    continue;
                }
                TableRow tr = pr.Key;
                // The focused row is only made bold here, and Styles.FocusedRow and
                // Styles.SelectedRow are never applied. The real grid paints focused and selected
                // rows with those styles.
                if (row == FocusedRowIndex && SettingsBehavior.AllowFocusedRow)
                    tr.Font.Bold = true;
                if (SettingsBehavior.AllowFocusedRow || SettingsBehavior.AllowSelectByRowClick)
                    tr.Attributes["onclick"] = "var t=(event.target||event.srcElement).tagName;if(t!='INPUT'&&t!='A'&&t!='SELECT'&&t!='IMG'){" + PostBackScript("FOCUS|" + row.ToString(CultureInfo.InvariantCulture)) + "}";
                if (!tr.Visible)
                    continue;
                tr.RenderBeginTag(writer);
                for (int c = 0; c < visible.Count && c < tr.Cells.Count; c++)
                {
                    TableCell td = tr.Cells[c];
                    if (!td.Visible)
                        continue;
                    td.RenderBeginTag(writer);
                    if (visible[c] is GridViewCommandColumn cmd)
                        RenderCommands(writer, cmd, row);
                    else if (visible[c] is GridViewDataColumn dc && dc.DataItemTemplate != null)
                        ContainerOf(row, dc)?.RenderControl(writer);
                    else
                        writer.Write(td.Text);
                    td.RenderEndTag(writer);
                }
                tr.RenderEndTag(writer);
            }
            if (VisibleRowCount == 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(1, visible.Count).ToString(CultureInfo.InvariantCulture));
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.WriteEncodedText(SettingsText.EmptyDataRow ?? "");
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            RenderPager(writer);
        }

        private void RenderCommands(HtmlTextWriter writer, GridViewCommandColumn cmd, int row)
        {
            string index = row.ToString(CultureInfo.InvariantCulture);
            if (cmd.ShowSelectCheckbox)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$S");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, index);
                if (SelectedKeys.Contains(KeyText(row)))
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
            if (cmd.ShowEditButton)
                Link(writer, SettingsText.CommandEdit, "EDIT|" + index);
            if (cmd.ShowDeleteButton)
                Link(writer, SettingsText.CommandDelete, "DELETE|" + index);
            if (cmd.ShowNewButton)
                Link(writer, SettingsText.CommandNew, "NEW");
        }

        private void RenderEditRow(HtmlTextWriter writer, List<GridViewColumn> visible, int row)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (var col in visible)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (col is GridViewCommandColumn)
                {
                    Link(writer, SettingsText.CommandUpdate, "UPDATE");
                    Link(writer, SettingsText.CommandCancel, "CANCEL");
                }
                else if (col is GridViewDataColumn dc && !dc.ReadOnly && !string.IsNullOrEmpty(dc.FieldName))
                {
                    object value = row >= 0 ? GetRowValues(row, dc.FieldName) : null;
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$E" + dc.Index.ToString(CultureInfo.InvariantCulture));
                    if (col is GridViewDataComboBoxColumn cb)
                    {
                        // A combo box column is edited by choosing one of its items.
                        writer.RenderBeginTag(HtmlTextWriterTag.Select);
                        foreach (var choice in cb.PropertiesComboBox.Choices())
                        {
                            writer.AddAttribute(HtmlTextWriterAttribute.Value, Convert.ToString(choice.Key, CultureInfo.CurrentCulture));
                            if (ListEditItemCollection.SameValue(choice.Key, value))
                                writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                            writer.RenderBeginTag(HtmlTextWriterTag.Option);
                            writer.WriteEncodedText(choice.Value);
                            writer.RenderEndTag();
                        }
                        writer.RenderEndTag();
                        writer.RenderEndTag();
                        continue;
                    }
                    // Every editable data column other than a combo box gets a plain text box
                    // here. The real grid edits each column with the editor of its own type, such
                    // as a date edit, check box or spin edit.
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture));
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                else if (col is GridViewDataColumn ro && row >= 0)
                    writer.WriteEncodedText(CellText(ro, row));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private void RenderPager(HtmlTextWriter writer)
        {
            if (!SettingsPager.Visible || PageSize <= 0 || PageCount <= 1)
                return;
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            if (PageIndex > 0 && SettingsPager.PrevPageButton.Visible)
                Link(writer, SettingsPager.PrevPageButton.Text, "PAGE|" + (PageIndex - 1).ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < PageCount; i++)
            {
                if (i == PageIndex)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.B);
                    writer.Write((i + 1).ToString(CultureInfo.InvariantCulture));
                    writer.RenderEndTag();
                    writer.Write(" ");
                }
                else
                    Link(writer, (i + 1).ToString(CultureInfo.InvariantCulture), "PAGE|" + i.ToString(CultureInfo.InvariantCulture));
            }
            if (PageIndex < PageCount - 1 && SettingsPager.NextPageButton.Visible)
                Link(writer, SettingsPager.NextPageButton.Text, "PAGE|" + (PageIndex + 1).ToString(CultureInfo.InvariantCulture));
            if (SettingsPager.Summary.Visible && !string.IsNullOrEmpty(SettingsPager.Summary.Text))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                try
                {
                    writer.WriteEncodedText(string.Format(CultureInfo.CurrentCulture, SettingsPager.Summary.Text, PageIndex + 1, PageCount, VisibleRowCount));
                }
                catch (FormatException)
                {
                    writer.WriteEncodedText(SettingsPager.Summary.Text);
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        #endregion
    }
}
