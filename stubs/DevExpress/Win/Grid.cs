// Stand-in for DevExpress WinForms (XtraGrid): a grid that shows its data source's rows in a DataGridView through its view's columns, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows the rows of DataSource through MainView's columns, in a DataGridView.</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;

        readonly DataGridView grid;
        readonly List<BaseView> views = new List<BaseView>();
        object dataSource;
        BaseView mainView;
        int updates;

        public GridControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window,
            };
            Controls.Add(grid);
            RepositoryItems = new RepositoryItemCollection();
            ViewCollection = new ViewRepositoryCollection(this);
            Size = new Size(400, 200);
            grid.CurrentCellChanged += (s, e) => { var v = MainView as ColumnView; if (v != null) v.OnGridCurrentRowChanged(); };
            grid.SelectionChanged += (s, e) => { var v = MainView as ColumnView; if (v != null) v.OnGridSelectionChanged(); };
            grid.CellClick += (s, e) => { var v = MainView as ColumnView; if (v != null) v.OnGridCellClick(e.RowIndex, e.ColumnIndex); };
            grid.CellDoubleClick += (s, e) => { OnDoubleClick(EventArgs.Empty); var v = MainView as ColumnView; if (v != null) v.RaiseDoubleClick(); };
            grid.Click += (s, e) => OnClick(e);
            grid.MouseDown += (s, e) => OnMouseDown(e);
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.KeyDown += (s, e) => OnKeyDown(e);
            grid.CellValueChanged += (s, e) => { var v = MainView as ColumnView; if (v != null) v.OnGridCellValueChanged(e.RowIndex, e.ColumnIndex); };
            grid.CellFormatting += (s, e) => { var v = MainView as ColumnView; if (v != null) v.OnGridCellFormatting(e); };
            grid.DataError += (s, e) => { e.ThrowException = false; };
        }

        /// <summary>The DataGridView the rows are shown in.</summary>
        public DataGridView InnerGrid { get { return grid; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public string DataMember { get; set; }

        public BaseView MainView
        {
            get
            {
                if (mainView == null) MainView = new GridView();
                return mainView;
            }
            set
            {
                mainView = value;
                if (value != null)
                {
                    if (value.GridControl != this) value.GridControl = this;
                    if (!views.Contains(value)) views.Add(value);
                }
                RefreshDataSource();
            }
        }

        public BaseView DefaultView { get { return MainView; } }

        public ViewRepositoryCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }

        internal List<BaseView> Views { get { return views; } }

        /// <summary>The rows of the data source.</summary>
        internal IList GetRows() { return ListHelper.GetList(dataSource, DataMember); }

        public void BeginUpdate() { updates++; grid.SuspendLayout(); }

        public void EndUpdate()
        {
            if (updates > 0) updates--;
            grid.ResumeLayout();
            if (updates == 0) RefreshDataSource();
        }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
        void ISupportInitialize.BeginInit() { BeginInit(); }
        void ISupportInitialize.EndInit() { EndInit(); }
        public void ForceInitialize() { RefreshDataSource(); }

        /// <summary>Shows the rows again, with the view's visible columns.</summary>
        public void RefreshDataSource()
        {
            if (updates > 0) return;
            var view = mainView as ColumnView;
            IList rows = GetRows();
            if (view != null) view.BuildGridColumns(grid, rows);
            grid.DataSource = null;
            if (dataSource != null) grid.DataSource = rows;
            if (view != null) view.ApplyOptions(grid);
        }

        #region Export
        /// <summary>The visible columns and rows as text, in the order shown.</summary>
        internal List<string[]> GetExportTable()
        {
            var table = new List<string[]>();
            var view = mainView as ColumnView;
            if (view == null) return table;
            List<GridColumn> cols = view.GetShownColumns(GetRows());
            table.Add(cols.Select(c => c.GetCaption()).ToArray());
            for (int r = 0; r < view.RowCount; r++)
                table.Add(cols.Select(c => view.GetRowCellDisplayText(r, c)).ToArray());
            return table;
        }

        public void ExportToCsv(string filePath)
        {
            var sb = new StringBuilder();
            foreach (string[] row in GetExportTable())
                sb.AppendLine(string.Join(CultureInfo.CurrentCulture.TextInfo.ListSeparator, row.Select(CsvField)));
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }

        static string CsvField(string s)
        {
            s = s ?? string.Empty;
            if (s.IndexOfAny(new[] { ',', ';', '"', '\n', '\r' }) >= 0) return "\"" + s.Replace("\"", "\"\"") + "\"";
            return s;
        }

        public void ExportToHtml(string filePath) { File.WriteAllText(filePath, ExportHtml(), Encoding.UTF8); }

        string ExportHtml()
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\n");
            bool header = true;
            foreach (string[] row in GetExportTable())
            {
                sb.Append("<tr>");
                foreach (string cell in row) sb.Append(header ? "<th>" : "<td>").Append(System.Net.WebUtility.HtmlEncode(cell)).Append(header ? "</th>" : "</td>");
                sb.Append("</tr>\n");
                header = false;
            }
            return sb.Append("</table></body></html>\n").ToString();
        }

        /// <summary>Writes the rows as an HTML table, which spreadsheet programs open as a sheet.</summary>
        public void ExportToXls(string filePath) { File.WriteAllText(filePath, ExportHtml(), Encoding.UTF8); }
        /// <summary>
        /// The options argument is ignored here, and the file is the same HTML table the
        /// one-argument overload writes. DevExpress applies the export options and writes a binary
        /// XLS workbook.
        /// </summary>
        public void ExportToXls(string filePath, object options) { ExportToXls(filePath); }

        public void ExportToXlsx(string filePath) { SimpleExport.WriteXlsx(filePath, GetExportTable()); }
        /// <summary>
        /// The options argument is ignored here. Only the shown columns' display texts are written,
        /// into one plain sheet. DevExpress honours the options and keeps the view's formatting in
        /// the workbook.
        /// </summary>
        public void ExportToXlsx(string filePath, object options) { ExportToXlsx(filePath); }

        /// <summary>
        /// In this stub the PDF holds only text lines, one per row, with cells joined by a bar and
        /// a fixed 60 lines a page. DevExpress renders the grid's printed layout with its headers,
        /// borders and appearances.
        /// </summary>
        public void ExportToPdf(string filePath) { SimpleExport.WritePdf(filePath, GetExportTable()); }

        /// <summary>Prints the shown rows with a print preview.</summary>
        public void ShowPrintPreview()
        {
            // This preview prints the export table through a plain WinForms PrintPreviewDialog,
            // splitting the page width evenly among columns. DevExpress shows its own print
            // preview of the laid-out grid.
            List<string[]> table = GetExportTable();
            int next = 0;
            var doc = new System.Drawing.Printing.PrintDocument();
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                using (var font = new Font(FontFamily.GenericSansSerif, 8))
                {
                    float y = e.MarginBounds.Top;
                    int cols = table.Count > 0 ? table[0].Length : 1;
                    float w = e.MarginBounds.Width / (float)Math.Max(1, cols);
                    while (next < table.Count && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        for (int c = 0; c < table[next].Length; c++)
                            e.Graphics.DrawString(table[next][c], font, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * w, y, w, font.Height));
                        y += font.Height + 2;
                        next++;
                    }
                    e.HasMorePages = next < table.Count;
                }
            };
            using (var preview = new PrintPreviewDialog { Document = doc }) preview.ShowDialog(FindForm());
        }
        #endregion
    }

    /// <summary>The views a grid holds.</summary>
    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }

        public int Count { get { return owner.Views.Count; } }
        public BaseView this[int index] { get { return owner.Views[index]; } }

        public void Add(BaseView view)
        {
            if (view == null || owner.Views.Contains(view)) return;
            owner.Views.Add(view);
            if (view.GridControl != owner) view.GridControl = owner;
        }

        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }

        public IEnumerator<BaseView> GetEnumerator() { return owner.Views.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Writes a table of texts as a plain XLSX sheet or PDF page list.</summary>
    internal static class SimpleExport
    {
        public static void WriteXlsx(string path, List<string[]> table)
        {
            if (File.Exists(path)) File.Delete(path);
            using (var zip = System.IO.Compression.ZipFile.Open(path, System.IO.Compression.ZipArchiveMode.Create))
            {
                Entry(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Entry(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                foreach (string[] row in table)
                {
                    sb.Append("<row>");
                    foreach (string cell in row)
                    {
                        double d;
                        if (!string.IsNullOrEmpty(cell) && double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            sb.Append("<c><v>").Append(d.ToString(CultureInfo.InvariantCulture)).Append("</v></c>");
                        else
                            sb.Append("<c t=\"inlineStr\"><is><t>").Append(System.Security.SecurityElement.Escape(cell ?? string.Empty)).Append("</t></is></c>");
                    }
                    sb.Append("</row>");
                }
                Entry(zip, "xl/worksheets/sheet1.xml", sb.Append("</sheetData></worksheet>").ToString());
            }
        }

        static void Entry(System.IO.Compression.ZipArchive zip, string name, string text)
        {
            using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text);
        }

        /// <summary>A PDF of Helvetica text lines, one table row per line, 60 lines a page.</summary>
        public static void WritePdf(string path, List<string[]> table)
        {
            var lines = table.Select(r => string.Join("  |  ", r)).ToList();
            var pages = new List<List<string>>();
            for (int i = 0; i < lines.Count || pages.Count == 0; i += 60) pages.Add(lines.Skip(i).Take(60).ToList());
            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            string kids = string.Join(" ", Enumerable.Range(0, pages.Count).Select(i => (4 + i * 2) + " 0 R"));
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (List<string> page in pages)
            {
                int contentId = objects.Count + 2;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentId + " 0 R >>");
                var content = new StringBuilder("BT /F1 8 Tf 30 565 Td 9 TL\n");
                foreach (string line in page) content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }
            Encoding enc = Encoding.GetEncoding(1252);
            using (var ms = new MemoryStream())
            {
                var offsets = new List<long>();
                Action<string> write = s => { byte[] b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(ms.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) write(o.ToString("D10") + " 00000 n \n");
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(path, ms.ToArray());
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }

    /// <summary>A column total, computed over the view's rows.</summary>
    public class GridColumnSummaryItem
    {
        readonly GridColumn column;

        internal GridColumnSummaryItem(GridColumn column) { this.column = column; DisplayFormat = string.Empty; }

        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        /// <summary>The total of the column's values by SummaryType (null when None).</summary>
        public object SummaryValue
        {
            get
            {
                ColumnView view = column.View;
                if (view == null || SummaryType == SummaryItemType.None) return null;
                string fieldName = string.IsNullOrEmpty(FieldName) ? column.FieldName : FieldName;
                var values = new List<object>();
                for (int r = 0; r < view.RowCount; r++)
                {
                    object v = view.GetRowCellValue(r, fieldName);
                    if (v != null && v != DBNull.Value) values.Add(v);
                }
                switch (SummaryType)
                {
                    case SummaryItemType.Count: return values.Count;
                    case SummaryItemType.Sum: return values.Sum(v => ToDecimal(v));
                    case SummaryItemType.Average: return values.Count == 0 ? 0m : values.Average(v => ToDecimal(v));
                    case SummaryItemType.Min: return values.Count == 0 ? null : values.Min();
                    case SummaryItemType.Max: return values.Count == 0 ? null : values.Max();
                    default: return null;
                }
            }
        }

        static decimal ToDecimal(object v)
        {
            if (v is TimeSpan) return (decimal)((TimeSpan)v).TotalHours;
            decimal d;
            return decimal.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0m;
        }
    }

    /// <summary>A column of a grid view: the field it shows, its caption and place.</summary>
    public class GridColumn : Component
    {
        string name;
        bool visible;
        int visibleIndex = -1;
        int width = 75;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            DisplayFormat = new FormatInfo();
            SummaryItem = new GridColumnSummaryItem(this);
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
        }

        public string Name { get { return name ?? (Site != null ? Site.Name : null); } set { name = value; } }
        string caption;
        /// <summary>The column's header text, shown as soon as it is set.</summary>
        public string Caption { get { return caption; } set { caption = value; if (View != null) View.OnCaptionChanged(this); } }
        public string FieldName { get; set; }
        public object Tag { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// Stored only: neither the stub's rows nor its DataGridView are ever sorted by it. In
        /// DevExpress, setting a column's SortOrder reorders the view's rows.
        /// </summary>
        public ColumnSortOrder SortOrder { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// Stored only: BuildGridColumns clamps widths to 20 pixels rather than to this value.
        /// DevExpress keeps a column from being sized below its MinWidth.
        /// </summary>
        public int MinWidth { get; set; }
        public ColumnView View { get; internal set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public int Width { get { return width; } set { width = value; Changed(); } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.visible && c != this);
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        void Changed() { if (View != null) View.OnColumnsChanged(); }

        /// <summary>
        /// In this stub this only rebuilds the grid's columns, and the column keeps its Width.
        /// DevExpress resizes the column to fit its contents.
        /// </summary>
        public void BestFit() { Changed(); }

        internal string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }

        public override string ToString() { return GetCaption(); }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        /// <summary>The column with this field name (or name); null when none.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List) if (c.Name == name) return c;
            return null;
        }

        public int Add(GridColumn column) { return List.Add(column); }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName };
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName)
        {
            GridColumn c = AddField(fieldName);
            c.Visible = true;
            return c;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn c = AddVisible(fieldName);
            c.Caption = caption;
            return c;
        }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        public int IndexOf(GridColumn column) { return List.IndexOf(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }
        public void Remove(GridColumn column) { List.Remove(column); }

        protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.OnColumnsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).View = null; view.OnColumnsChanged(); }
        protected override void OnClearComplete() { view.OnColumnsChanged(); }

        public new IEnumerator<GridColumn> GetEnumerator() { foreach (GridColumn c in List) yield return c; }
    }

    public class TileViewColumn : GridColumn { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid's data.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        string name;

        public string Name { get { return name ?? (Site != null ? Site.Name : null); } set { name = value; } }
        public object Tag { get; set; }

        /// <summary>The text shown when the view cannot be edited.</summary>
        public string ReadOnlyMessage { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null) value.ViewCollection.Add(this);
            }
        }

        public virtual void RefreshData() { if (gridControl != null && gridControl.MainView == this) gridControl.RefreshDataSource(); }
        public void BeginUpdate() { if (gridControl != null) gridControl.BeginUpdate(); }
        public void EndUpdate() { if (gridControl != null) gridControl.EndUpdate(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        /// <summary>
        /// Empty here, so initializing a view defers nothing. DevExpress's BaseView.BeginInit
        /// suspends the view's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        /// <summary>
        /// Empty here; see BeginInit.
        /// </summary>
        public void EndInit() { }
        public void LayoutChanged() { RefreshData(); }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public string FindNullPrompt { get; set; }
    }

    public class OptionsColumnLayout
    {
        public bool StoreLayout { get; set; } = true;
        public bool RemoveOldColumns { get; set; }
        public bool AddNewColumns { get; set; } = true;
    }

    public class OptionsLayoutGrid
    {
        public OptionsLayoutGrid() { Columns = new OptionsColumnLayout(); }
        public OptionsColumnLayout Columns { get; private set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public object Row { get; internal set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int listSourceRowIndex, GridColumn column, object value, string displayText)
        {
            ListSourceRowIndex = listSourceRowIndex; Column = column; Value = value; DisplayText = displayText;
        }

        public int ListSourceRowIndex { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A view made of columns over the grid's rows: row handles are the rows' indexes.</summary>
    public class ColumnView : BaseView
    {
        int lastFocused = GridControl.InvalidRowHandle;
        bool building;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new ColumnViewOptionsBehavior();
            OptionsSelection = new ColumnViewOptionsSelection();
            OptionsFind = new ColumnViewOptionsFind();
            OptionsLayout = new OptionsLayoutGrid();
        }

        public GridColumnCollection Columns { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }
        public ColumnViewOptionsSelection OptionsSelection { get; private set; }
        public ColumnViewOptionsFind OptionsFind { get; private set; }
        public OptionsLayoutGrid OptionsLayout { get; private set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler Click;
        public event EventHandler DoubleClick;

        DataGridView Grid { get { return GridControl == null ? null : GridControl.InnerGrid; } }
        bool IsShown { get { return GridControl != null && GridControl.MainView == this; } }

        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }

        internal IList Rows { get { return GridControl == null ? new object[0] : GridControl.GetRows(); } }

        internal void OnColumnsChanged() { if (!building && IsShown) GridControl.RefreshDataSource(); }

        internal void OnCaptionChanged(GridColumn column)
        {
            if (!IsShown) return;
            foreach (DataGridViewColumn shown in Grid.Columns)
                if (shown.Tag == column) shown.HeaderText = column.GetCaption();
        }

        #region Rows and cells
        public int RowCount { get { return Rows.Count; } }
        public int DataRowCount { get { return Rows.Count; } }


        public object GetRow(int rowHandle)
        {
            IList rows = Rows;
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        /// <summary>The row's index in the data source; the rows are shown in the data source's order.</summary>
        public int GetDataSourceRowIndex(int rowHandle) { return GetRow(rowHandle) == null ? -1 : rowHandle; }

        public DataRow GetDataRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            return row is DataRowView ? ((DataRowView)row).Row : row as DataRow;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            GridColumn col = Columns.ColumnByFieldName(fieldName);
            if (col != null && col.UnboundType != UnboundColumnType.Bound) return GetUnboundValue(rowHandle, col, row);
            return ListHelper.GetValue(row, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            object row = GetRow(rowHandle);
            if (row != null && column.UnboundType != UnboundColumnType.Bound) return GetUnboundValue(rowHandle, column, row);
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        object GetUnboundValue(int rowHandle, GridColumn column, object row)
        {
            var args = new CustomColumnDataEventArgs(column, rowHandle, null, true) { Row = row };
            if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, args);
            return args.Value;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn col = Columns.ColumnByFieldName(fieldName);
            return col != null ? GetRowCellDisplayText(rowHandle, col) : Convert.ToString(GetRowCellValue(rowHandle, fieldName));
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.Format(value);
            if (CustomColumnDisplayText != null)
            {
                var args = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text);
                CustomColumnDisplayText(this, args);
                text = args.DisplayText;
            }
            return text ?? string.Empty;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            ListHelper.SetValue(row, fieldName, value);
            if (Grid != null) Grid.Refresh();
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, Columns.ColumnByFieldName(fieldName), value));
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }


        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        /// <summary>Removes a row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView) ((DataRowView)row).Delete();
            else
            {
                IList rows = Rows;
                if (!rows.IsReadOnly && !rows.IsFixedSize) rows.RemoveAt(rowHandle);
            }
            RefreshData();
        }

        /// <summary>The first row from startRowHandle whose column shows the text; InvalidRowHandle when none.</summary>
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int r = Math.Max(0, startRowHandle); r < RowCount; r++)
                if (GetRowCellDisplayText(r, column) == text) return r;
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int r = Math.Max(0, startRowHandle); r < RowCount; r++)
                if (ListHelper.ValuesEqual(GetRowCellValue(r, column), value)) return r;
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(string fieldName, object value)
        {
            for (int r = 0; r < RowCount; r++)
                if (ListHelper.ValuesEqual(GetRowCellValue(r, fieldName), value)) return r;
            return GridControl.InvalidRowHandle;
        }
        #endregion

        #region Focus and selection
        public int FocusedRowHandle
        {
            get
            {
                DataGridView g = Grid;
                if (!IsShown || g == null || g.CurrentRow == null) return GridControl.InvalidRowHandle;
                return g.CurrentRow.Index;
            }
            set
            {
                DataGridView g = Grid;
                if (!IsShown || g == null) return;
                if (value < 0 || value >= g.Rows.Count) { g.ClearSelection(); return; }
                int col = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : FirstVisibleColumn(g);
                if (col < 0) return;
                g.CurrentCell = g.Rows[value].Cells[col];
                if (!OptionsSelection.MultiSelect) g.Rows[value].Selected = true;
            }
        }

        static int FirstVisibleColumn(DataGridView g)
        {
            foreach (DataGridViewColumn c in g.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView g = Grid;
                if (g == null || g.CurrentCell == null) return null;
                return g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            }
            set
            {
                DataGridView g = Grid;
                if (g == null || value == null || g.CurrentCell == null) return;
                foreach (DataGridViewColumn c in g.Columns)
                    if (c.Tag == value && c.Visible) { g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[c.Index]; break; }
            }
        }

        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (!IsShown || g == null) return new int[0];
            var rows = new SortedSet<int>();
            foreach (DataGridViewRow r in g.SelectedRows) rows.Add(r.Index);
            foreach (DataGridViewCell c in g.SelectedCells) rows.Add(c.RowIndex);
            if (rows.Count == 0 && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
            return rows.ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }


        public void SelectRow(int rowHandle)
        {
            DataGridView g = Grid;
            if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Selected = true;
        }

        public void SelectAll() { if (Grid != null && OptionsSelection.MultiSelect) Grid.SelectAll(); }
        public void ClearSelection() { if (Grid != null) Grid.ClearSelection(); }

        public void MoveFirst() { if (RowCount > 0) FocusedRowHandle = 0; }
        #endregion

        #region Columns
        /// <summary>Makes one visible column per field of the data source.</summary>
        public void PopulateColumns()
        {
            building = true;
            try
            {
                Columns.Clear();
                int i = 0;
                foreach (string field in ListHelper.GetFieldNames(Rows))
                    Columns.Add(new GridColumn { FieldName = field, Caption = field, Name = "col" + field, VisibleIndex = i++ });
            }
            finally { building = false; }
            OnColumnsChanged();
        }

        public void PopulateColumns(object dataSource)
        {
            if (GridControl != null && GridControl.DataSource != dataSource) GridControl.DataSource = dataSource;
            PopulateColumns();
        }

        /// <summary>The columns the grid shows: the visible ones by VisibleIndex; with none visible, all the view's columns, or one per data field.</summary>
        internal List<GridColumn> GetShownColumns(IList rows)
        {
            List<GridColumn> shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (shown.Count == 0) shown = Columns.ToList();
            if (shown.Count == 0 && OptionsBehavior.AutoPopulateColumns)
                shown = ListHelper.GetFieldNames(rows).Select(f => new GridColumn { FieldName = f, Caption = f }).ToList();
            return shown;
        }

        internal void BuildGridColumns(DataGridView g, IList rows)
        {
            g.Columns.Clear();
            List<string> fields = ListHelper.GetFieldNames(rows);
            foreach (GridColumn c in GetShownColumns(rows))
            {
                DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.HeaderText = c.GetCaption();
                dc.Name = c.Name ?? c.FieldName;
                dc.Tag = c;
                dc.Width = Math.Max(20, c.Width);
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                bool bound = !string.IsNullOrEmpty(c.FieldName) && fields.Contains(c.FieldName, StringComparer.OrdinalIgnoreCase) && c.UnboundType == UnboundColumnType.Bound;
                if (bound) dc.DataPropertyName = c.FieldName;
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString) && !c.DisplayFormat.FormatString.Contains("{")) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                g.Columns.Add(dc);
            }
        }

        internal virtual void ApplyOptions(DataGridView g)
        {
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            g.MultiSelect = OptionsSelection.MultiSelect;
        }
        #endregion

        #region Grid events
        internal void OnGridCurrentRowChanged()
        {
            int focused = FocusedRowHandle;
            if (focused == lastFocused) return;
            int prev = lastFocused;
            lastFocused = focused;
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        internal void OnGridSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, FocusedRowHandle));
        }

        internal virtual void OnGridCellClick(int rowIndex, int columnIndex)
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }

        internal void RaiseDoubleClick() { if (DoubleClick != null) DoubleClick(this, EventArgs.Empty); }

        internal void OnGridCellValueChanged(int rowIndex, int columnIndex)
        {
            DataGridView g = Grid;
            if (g == null || rowIndex < 0 || columnIndex < 0) return;
            var col = g.Columns[columnIndex].Tag as GridColumn;
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowIndex, col, g.Rows[rowIndex].Cells[columnIndex].Value));
        }

        /// <summary>Fills unbound cells and applies the view's display texts and row styles.</summary>
        internal virtual void OnGridCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            DataGridView g = Grid;
            if (g == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = g.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            if (string.IsNullOrEmpty(g.Columns[e.ColumnIndex].DataPropertyName) || col.ColumnEdit != null || CustomColumnDisplayText != null)
            {
                if (!(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                {
                    e.Value = GetRowCellDisplayText(e.RowIndex, col);
                    e.FormattingApplied = true;
                }
            }
        }
        #endregion
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        /// <summary>
        /// Stored only: ApplyOptions never reads it, so no footer or column summaries appear.
        /// DevExpress shows a view footer when this is true.
        /// </summary>
        public bool ShowFooter { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool PrintAllRows { get; set; } = true;
        public bool CacheRowHeights { get; set; }
        public bool UsePrintStyles { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    /// <summary>The appearances of a grid view's elements.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object CellValue { get; internal set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>The table view of a grid.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView = new GridOptionsView();
            // The print, customization and menu options below are stored only. Nothing in this
            // stub reads them, whereas DevExpress uses them for printing, column moving,
            // filtering, grouping, sorting and menus.
            OptionsPrint = new GridOptionsPrint();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            Appearance = new GridViewAppearances();
            RowHeight = -1;
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsPrint OptionsPrint { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int RowHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int IndicatorWidth { get; set; }

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;

        public void BestFitColumns()
        {
            if (GridControl != null && GridControl.MainView == this) GridControl.InnerGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public void CloseEditor() { if (GridControl != null) GridControl.InnerGrid.EndEdit(); }
        /// <summary>
        /// Always true here, because the DataGridView's EndEdit result is dropped. DevExpress
        /// returns false when the editor's value fails validation and is not posted.
        /// </summary>
        public bool PostEditor() { CloseEditor(); return true; }
        /// <summary>
        /// Empty here, because this stub has no grouping. DevExpress collapses every group row of
        /// the view.
        /// </summary>
        public void CollapseAllGroups() { }

        public void ExportToXlsx(string filePath) { if (GridControl != null) GridControl.ExportToXlsx(filePath); }
        public void ExportToXls(string filePath) { if (GridControl != null) GridControl.ExportToXls(filePath); }
        public void ExportToCsv(string filePath) { if (GridControl != null) GridControl.ExportToCsv(filePath); }
        public void ExportToPdf(string filePath) { if (GridControl != null) GridControl.ExportToPdf(filePath); }

        internal override void ApplyOptions(DataGridView g)
        {
            base.ApplyOptions(g);
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // Columns that fill the width need no horizontal scroll bar (Mono's grid, asked for both,
            // shows one bar and then the other for ever when the rows nearly fit).
            g.ScrollBars = OptionsView.ColumnAutoWidth ? ScrollBars.Vertical : ScrollBars.Both;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (Appearance.Row.Options.UseFont) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.Row.Options.UseBackColor) g.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
            if (Appearance.Row.Options.UseForeColor) g.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (Appearance.HeaderPanel.Options.UseFont) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
        }

        internal override void OnGridCellClick(int rowIndex, int columnIndex)
        {
            base.OnGridCellClick(rowIndex, columnIndex);
            if (rowIndex < 0) return;
            Point p = GridControl.InnerGrid.PointToClient(Control.MousePosition);
            // Every row click is reported as a single left click at the pointer's current
            // position. DevExpress reports the button and click count that actually occurred.
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            // Handled is never read after the handlers return, so setting it changes nothing here.
            // In DevExpress, a handler that sets Handled stops the grid's default processing of
            // the click.
            if (RowClick != null) RowClick(this, new RowClickEventArgs(mouse, rowIndex));
            if (RowCellClick != null && columnIndex >= 0)
            {
                var col = GridControl.InnerGrid.Columns[columnIndex].Tag as GridColumn;
                RowCellClick(this, new RowCellClickEventArgs(mouse, rowIndex, col, GetRowCellValue(rowIndex, col)));
            }
            var edit = columnIndex >= 0 ? (GridControl.InnerGrid.Columns[columnIndex].Tag as GridColumn)?.ColumnEdit as RepositoryItemButtonEdit : null;
            if (edit != null) edit.RaiseButtonClick(this);
        }

        internal override void OnGridCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnGridCellFormatting(e);
            DataGridView g = GridControl.InnerGrid;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = g.Columns[e.ColumnIndex].Tag as GridColumn;
            var appearance = new AppearanceObject();
            if (RowStyle != null) RowStyle(this, new RowStyleEventArgs(e.RowIndex, appearance));
            if (RowCellStyle != null) RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, col, appearance) { CellValue = GetRowCellValue(e.RowIndex, col) });
            // CustomDrawCell is raised while the cell is formatted, not while it is painted. Only
            // DisplayText and the shared appearance's colours and font take effect, and Handled is
            // ignored. In DevExpress, a handler that sets Handled draws the cell itself and
            // suppresses the default painting.
            if (CustomDrawCell != null)
            {
                var args = new RowCellCustomDrawEventArgs(e.RowIndex, col, GetRowCellValue(e.RowIndex, col), Convert.ToString(e.Value), appearance);
                CustomDrawCell(this, args);
                if (!(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) { e.Value = args.DisplayText; e.FormattingApplied = true; }
            }
            if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A tile view: shown as the grid's table.</summary>
    public class TileView : ColumnView { }
}

namespace DevExpress.XtraGrid.Blending
{
    // The code only imports this namespace; nothing of it is called.
    internal static class NamespaceMarker { }
}
