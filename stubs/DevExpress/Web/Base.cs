// Stand-in for DevExpress ASP.NET controls: plain WebControls, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    #region Base controls

    /// <summary>
    /// Root of the stand-in controls: a WebControl that can be hidden on the client (ClientVisible)
    /// and renders a post-back script for AutoPostBack editors.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class ASPxWebControl : WebControl
    {
        protected ASPxWebControl() : base(HtmlTextWriterTag.Div) { }
        protected ASPxWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public bool ClientVisible
        {
            get { return (bool)(ViewState["ClientVisible"] ?? true); }
            set { ViewState["ClientVisible"] = value; }
        }

        /// <summary>
        /// The name is only stored here and no client-side object is created, unlike DevExpress,
        /// which exposes the control to client script under this name.
        /// </summary>
        public string ClientInstanceName
        {
            get { return (string)ViewState["ClientInstanceName"] ?? ""; }
            set { ViewState["ClientInstanceName"] = value; }
        }

        /// <summary>
        /// The theme is only stored and never changes what is rendered, unlike DevExpress, which
        /// applies the named visual theme to the control.
        /// </summary>
        public string Theme
        {
            get { return (string)ViewState["Theme"] ?? ""; }
            set { ViewState["Theme"] = value; }
        }

        public bool EnableCallbackMode { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (!ClientVisible)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }

        /// <summary>Script that posts the page back to this control with the given argument.</summary>
        protected string PostBackScript(string argument)
        {
            if (Page == null)
                return "";
            return Page.ClientScript.GetPostBackEventReference(this, argument);
        }

        protected static string Html(string s)
        {
            return System.Web.HttpUtility.HtmlEncode(s ?? "");
        }
    }

    /// <summary>A container for plain child controls (panel contents, tab pages, templates).</summary>
    public class ContentControl : Control
    {
    }

    public abstract class ASPxDataWebControlBase : ASPxWebControl
    {
        protected ASPxDataWebControlBase() { }
        protected ASPxDataWebControlBase(HtmlTextWriterTag tag) : base(tag) { }

        public virtual object DataSource { get; set; }
        public string DataSourceID { get; set; }

        /// <summary>The data source (DataTable, DataView, DataSet or any list) as a DataView.</summary>
        internal static DataTable ToTable(object source)
        {
            if (source == null)
                return null;
            if (source is DataTable dt)
                return dt;
            if (source is DataView dv)
                return dv.ToTable();
            if (source is DataSet ds)
                return ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (source is IListSource ls)
                return ToTable(ls.GetList());
            if (source is IEnumerable en)
            {
                var table = new DataTable();
                PropertyDescriptorCollection props = null;
                foreach (object item in en)
                {
                    if (item is DataRowView drv)
                    {
                        if (table.Columns.Count == 0)
                            table = drv.Row.Table.Clone();
                        table.ImportRow(drv.Row);
                        continue;
                    }
                    if (item is DataRow dr)
                    {
                        if (table.Columns.Count == 0)
                            table = dr.Table.Clone();
                        table.ImportRow(dr);
                        continue;
                    }
                    if (props == null)
                    {
                        props = TypeDescriptor.GetProperties(item);
                        if (props.Count == 0 || item is string || item.GetType().IsPrimitive)
                        {
                            props = PropertyDescriptorCollection.Empty;
                            table.Columns.Add("Value", typeof(object));
                        }
                        foreach (PropertyDescriptor p in props)
                            table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                    }
                    var row = table.NewRow();
                    if (props.Count == 0)
                        row[0] = item;
                    foreach (PropertyDescriptor p in props)
                        row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                return table;
            }
            return null;
        }
    }

    public abstract class ASPxDataWebControl : ASPxDataWebControlBase
    {
        protected ASPxDataWebControl() { }
        protected ASPxDataWebControl(HtmlTextWriterTag tag) : base(tag) { }
    }

    #endregion

    #region Table snapshot

    /// <summary>
    /// The rows a data control listed, kept in the view state so a post-back can read them back
    /// (row values, keys, data rows) without binding the data source again.
    /// </summary>
    [Serializable]
    internal class TableSnapshot
    {
        public string[] Names;
        public string[] Types;
        public object[][] Rows;

        public static TableSnapshot From(DataTable table)
        {
            var s = new TableSnapshot();
            if (table == null)
            {
                s.Names = new string[0];
                s.Types = new string[0];
                s.Rows = new object[0][];
                return s;
            }
            s.Names = new string[table.Columns.Count];
            s.Types = new string[table.Columns.Count];
            for (int i = 0; i < table.Columns.Count; i++)
            {
                s.Names[i] = table.Columns[i].ColumnName;
                s.Types[i] = table.Columns[i].DataType.FullName;
            }
            var rows = new List<object[]>();
            foreach (DataRow r in table.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                    continue;
                rows.Add(r.ItemArray);
            }
            s.Rows = rows.ToArray();
            return s;
        }

        public int IndexOf(string field)
        {
            if (field == null)
                return -1;
            for (int i = 0; i < Names.Length; i++)
                if (string.Equals(Names[i], field, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public object GetValue(int row, string field)
        {
            int c = IndexOf(field);
            if (row < 0 || row >= Rows.Length || c < 0)
                return null;
            return Rows[row][c];
        }

        public DataTable ToTable()
        {
            var table = new DataTable();
            for (int i = 0; i < Names.Length; i++)
                table.Columns.Add(Names[i], Type.GetType(Types[i]) ?? typeof(object));
            foreach (var r in Rows)
                table.Rows.Add(r);
            table.AcceptChanges();
            return table;
        }

        /// <summary>View-state form: primitives and arrays only.</summary>
        public object Save()
        {
            return new object[] { Names, Types, Rows };
        }

        public static TableSnapshot Load(object state)
        {
            var a = state as object[];
            if (a == null)
                return null;
            return new TableSnapshot { Names = (string[])a[0], Types = (string[])a[1], Rows = (object[][])a[2] };
        }
    }

    #endregion

    #region Shared settings

    /// <summary>Text and image settings that the page sets and the stand-in shows.</summary>
    public class SettingsLoadingPanel
    {
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class PagerButtonSettings
    {
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class PagerSummarySettings
    {
        public string Text { get; set; } = "Page {0} of {1} ({2} items)";
        public string AllPagesText { get; set; } = "Pages: {0} - {1} ({2} items)";
        public bool Visible { get; set; } = true;
    }

    public enum PagerMode
    {
        ShowPager,
        ShowAllRecords,
        EndlessPaging
    }

    public class PagerSettingsEx
    {
        public PagerSettingsEx()
        {
            AllButton = new PagerButtonSettings { Text = "All", Visible = false };
            NextPageButton = new PagerButtonSettings { Text = "Next" };
            PrevPageButton = new PagerButtonSettings { Text = "Prev" };
            Summary = new PagerSummarySettings();
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PagerButtonSettings AllButton { get; private set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PagerButtonSettings NextPageButton { get; private set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PagerButtonSettings PrevPageButton { get; private set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PagerSummarySettings Summary { get; private set; }
        public int PageSize { get; set; } = 10;
        public PagerMode Mode { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class BorderSettings
    {
        public BorderStyle BorderStyle { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
        public Unit BorderWidth { get; set; }
    }

    /// <summary>A style with a border, as grid cells and columns carry.</summary>
    public class AppearanceStyle : Style
    {
        private readonly BorderSettings border = new BorderSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public BorderSettings Border { get { return border; } }
        public HorizontalAlign HorizontalAlign { get; set; }
        public bool Wrap { get; set; } = true;
    }

    public class ImageProperties
    {
        public string Url { get; set; }
        public string AlternateText { get; set; }
        public string ToolTip { get; set; }
    }

    #endregion

    #region Callback arguments

    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter)
        {
            Parameter = parameter;
        }

        public string Parameter { get; private set; }
    }

    public class CallbackEventArgs : CallbackEventArgsBase
    {
        public CallbackEventArgs(string parameter) : base(parameter) { }

        public string Result { get; set; }
    }

    public delegate void CallbackEventHandlerBase(object sender, CallbackEventArgsBase e);
    public delegate void CallbackEventHandler(object source, CallbackEventArgs e);

    #endregion
}
