// Stand-in for DevExpress ASP.NET editors: plain WebControls that render HTML inputs, keep their value across post-backs and raise the editors' server events.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    #region Edit bases

    public abstract class ASPxEditBase : ASPxWebControl
    {
        protected ASPxEditBase() { }
        protected ASPxEditBase(HtmlTextWriterTag tag) : base(tag) { }

        /// <summary>The editor's value; each editor keeps it in the view state.</summary>
        public virtual object Value
        {
            get { return ViewState["Value"]; }
            set { ViewState["Value"] = value; }
        }
    }

    public abstract class ASPxStaticEdit : ASPxEditBase
    {
        protected ASPxStaticEdit() : base(HtmlTextWriterTag.Span) { }
    }

    /// <summary>
    /// An editor whose value comes back in the posted form under its UniqueID; a changed value
    /// raises ValueChanged (and the editor's own event) after Load.
    /// </summary>
    public abstract class ASPxEdit : ASPxEditBase, IPostBackDataHandler
    {
        private static readonly object EventValueChanged = new object();

        protected ASPxEdit() { }
        protected ASPxEdit(HtmlTextWriterTag tag) : base(tag) { }

        public bool AutoPostBack
        {
            get { return (bool)(ViewState["AutoPostBack"] ?? false); }
            set { ViewState["AutoPostBack"] = value; }
        }

        public bool ReadOnly
        {
            get { return (bool)(ViewState["ReadOnly"] ?? false); }
            set { ViewState["ReadOnly"] = value; }
        }

        public string NullText
        {
            get { return (string)ViewState["NullText"] ?? ""; }
            set { ViewState["NullText"] = value; }
        }

        public string ValidationGroup { get; set; }

        public event EventHandler ValueChanged
        {
            add { Events.AddHandler(EventValueChanged, value); }
            remove { Events.RemoveHandler(EventValueChanged, value); }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            (Events[EventValueChanged] as EventHandler)?.Invoke(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && Enabled)
                Page.RegisterRequiresPostBack(this);
        }

        /// <summary>Reads the posted value; true when it differs from the kept one.</summary>
        protected abstract bool LoadPosted(string postDataKey, NameValueCollection postCollection);

        /// <summary>Raises the editor's change events.</summary>
        protected virtual void RaiseChanged()
        {
            OnValueChanged(EventArgs.Empty);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!Enabled || ReadOnly)
                return false;
            return LoadPosted(postDataKey, postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaiseChanged();
        }

        protected void AddInputAttributes(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (!Enabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (ReadOnly)
                writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (AutoPostBack)
                writer.AddAttribute("onchange", PostBackScript(""));
            if (NullText.Length > 0)
                writer.AddAttribute("placeholder", NullText);
        }
    }

    public abstract class ASPxTextEdit : ASPxEdit
    {
        private static readonly object EventTextChanged = new object();

        protected ASPxTextEdit() { }
        protected ASPxTextEdit(HtmlTextWriterTag tag) : base(tag) { }

        public virtual string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public override object Value
        {
            get { return Text.Length == 0 ? null : Text; }
            set { Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// MaxLength becomes the input's maxlength attribute, but DisplayFormatString is only
        /// stored. This stub never formats the shown text with it, unlike DevExpress, which applies
        /// it to the text shown in the editor.
        /// </summary>
        public int MaxLength { get; set; }
        public string DisplayFormatString { get; set; }

        public event EventHandler TextChanged
        {
            add { Events.AddHandler(EventTextChanged, value); }
            remove { Events.RemoveHandler(EventTextChanged, value); }
        }

        protected override bool LoadPosted(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Text)
                return false;
            Text = posted;
            return true;
        }

        protected override void RaiseChanged()
        {
            (Events[EventTextChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        /// <summary>Renders the text input with the given type and shown text.</summary>
        protected void RenderInput(HtmlTextWriter writer, string type, string shown)
        {
            AddInputAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, shown ?? "");
            if (MaxLength > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString(CultureInfo.InvariantCulture));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    public abstract class ASPxTextBoxBase : ASPxTextEdit
    {
        protected ASPxTextBoxBase() { }
    }

    #endregion

    #region Text editors

    public class ASPxTextBox : ASPxTextBoxBase
    {
        /// <summary>Renders an input of type password; the typed text is not written back.</summary>
        public bool Password
        {
            get { return (bool)(ViewState["Password"] ?? false); }
            set { ViewState["Password"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderInput(writer, Password ? "password" : "text", Password ? "" : Text);
        }
    }

    public class ASPxMemo : ASPxTextEdit
    {
        public int Rows { get; set; }
        public int Columns { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddInputAttributes(writer);
            if (Rows > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString(CultureInfo.InvariantCulture));
            if (Columns > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Cols, Columns.ToString(CultureInfo.InvariantCulture));
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.WriteEncodedText(Text);
            writer.RenderEndTag();
        }
    }

    public class ASPxLabel : ASPxStaticEdit
    {
        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public override object Value
        {
            get { return Text; }
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public bool EncodeHtml
        {
            get { return (bool)(ViewState["EncodeHtml"] ?? true); }
            set { ViewState["EncodeHtml"] = value; }
        }

        /// <summary>
        /// AssociatedControlID is only stored here, so the label still renders as a span with no
        /// for attribute. DevExpress instead renders a label element that points at the associated
        /// control.
        /// </summary>
        public string AssociatedControlID { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (EncodeHtml)
                writer.WriteEncodedText(Text);
            else
                writer.Write(Text);
        }
    }

    public class ASPxImage : ASPxStaticEdit
    {
        public string ImageUrl
        {
            get { return (string)ViewState["ImageUrl"] ?? ""; }
            set { ViewState["ImageUrl"] = value; }
        }

        public string AlternateText { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl));
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, AlternateText ?? "");
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
        }
    }

    #endregion

    #region Check box

    public enum CheckState
    {
        Checked,
        Unchecked,
        Indeterminate
    }

    public class ASPxCheckBox : ASPxEdit
    {
        private static readonly object EventCheckedChanged = new object();

        public ASPxCheckBox() : base(HtmlTextWriterTag.Span) { }

        public bool Checked
        {
            get { return (bool)(ViewState["Checked"] ?? false); }
            set { ViewState["Checked"] = value; }
        }

        /// <summary>
        /// This stub never reports Indeterminate: the getter maps Checked to Checked and everything
        /// else to Unchecked, and setting Indeterminate leaves the box unchecked. DevExpress keeps
        /// and renders Indeterminate when the box allows a grayed state.
        /// </summary>
        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public override object Value
        {
            get { return Checked; }
            set { Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public event EventHandler CheckedChanged
        {
            add { Events.AddHandler(EventCheckedChanged, value); }
            remove { Events.RemoveHandler(EventCheckedChanged, value); }
        }

        protected override bool LoadPosted(string postDataKey, NameValueCollection postCollection)
        {
            bool posted = postCollection[postDataKey] != null;
            if (posted == Checked)
                return false;
            Checked = posted;
            return true;
        }

        protected override void RaiseChanged()
        {
            (Events[EventCheckedChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddInputAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "on");
            if (Checked)
                writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            if (Text.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_I");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.WriteEncodedText(Text);
                writer.RenderEndTag();
            }
        }
    }

    #endregion

    #region Spin, date and time editors

    public abstract class ASPxSpinEditBase : ASPxTextBoxBase
    {
        protected ASPxSpinEditBase() { }
    }

    public class ASPxSpinEdit : ASPxSpinEditBase
    {
        public decimal MinValue
        {
            get { return (decimal)(ViewState["MinValue"] ?? 0m); }
            set { ViewState["MinValue"] = value; }
        }

        public decimal MaxValue
        {
            get { return (decimal)(ViewState["MaxValue"] ?? 0m); }
            set { ViewState["MaxValue"] = value; }
        }

        /// <summary>
        /// Increment, DecimalPlaces and NumberType are only stored. No spin buttons are rendered,
        /// and a number is neither rounded to DecimalPlaces nor kept whole for NumberType.Integer.
        /// DevExpress applies all three.
        /// </summary>
        public decimal Increment { get; set; } = 1m;
        public int DecimalPlaces { get; set; }
        public bool AllowNull { get; set; } = true;
        public NumberType NumberType { get; set; }

        /// <summary>The number shown, null when the box is empty; limited to MinValue..MaxValue when they are set.</summary>
        public override object Value
        {
            get
            {
                decimal d;
                if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                    && !decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    return AllowNull ? null : (object)0m;
                return Limit(d);
            }
            set
            {
                if (value == null || value == DBNull.Value || Convert.ToString(value, CultureInfo.CurrentCulture).Length == 0)
                    Text = "";
                else
                    Text = Limit(Convert.ToDecimal(value, CultureInfo.CurrentCulture)).ToString(CultureInfo.CurrentCulture);
            }
        }

        private decimal Limit(decimal d)
        {
            if (MaxValue > MinValue || MinValue != 0m)
            {
                if (d < MinValue) d = MinValue;
                if (MaxValue > MinValue && d > MaxValue) d = MaxValue;
            }
            return d;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (MaxValue > MinValue)
            {
                writer.AddAttribute("min", MinValue.ToString(CultureInfo.InvariantCulture));
                writer.AddAttribute("max", MaxValue.ToString(CultureInfo.InvariantCulture));
            }
            RenderInput(writer, "text", Text);
        }
    }

    public enum NumberType
    {
        Float,
        Integer
    }

    /// <summary>
    /// A date editor; Date is DateTime.MinValue while the box is empty. As the real editor, it keeps the
    /// whole value it was given: a text still showing it gives it back (with the part the format
    /// hides), a time-only text takes the kept date part.
    /// </summary>
    public class ASPxDateEdit : ASPxDropDownEditBase
    {
        private static readonly object EventDateChanged = new object();

        public string EditFormatString { get; set; }
        public EditFormat EditFormat { get; set; }
        /// <summary>
        /// MinDate and MaxDate are only stored, so Date does not limit a parsed value to them,
        /// unlike DevExpress, which keeps the date within that range.
        /// </summary>
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }

        private string Format
        {
            get
            {
                if (!string.IsNullOrEmpty(EditFormatString))
                    return EditFormatString;
                return EditFormat == EditFormat.DateTime ? "g" : "d";
            }
        }

        public DateTime Date
        {
            get
            {
                DateTime d;
                DateTime kept = (DateTime)(ViewState["Date"] ?? DateTime.Today);
                if (Text.Length > 0 && Text == kept.ToString(Format, CultureInfo.CurrentCulture))
                    return kept;
                if (DateTime.TryParseExact(Text, Format, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)
                    || DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d))
                    return d.Date == DateTime.MinValue ? kept.Date + d.TimeOfDay : d;
                return DateTime.MinValue;
            }
            set
            {
                ViewState["Date"] = value;
                Text = value == DateTime.MinValue ? "" : value.ToString(Format, CultureInfo.CurrentCulture);
            }
        }

        public override object Value
        {
            get { return Text.Length == 0 ? null : (object)Date; }
            set
            {
                if (value == null || value == DBNull.Value)
                    Text = "";
                else
                    Date = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
            }
        }

        public event EventHandler DateChanged
        {
            add { Events.AddHandler(EventDateChanged, value); }
            remove { Events.RemoveHandler(EventDateChanged, value); }
        }

        protected override void RaiseChanged()
        {
            (Events[EventDateChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Only a plain text input is rendered, with no calendar drop-down as DevExpress shows.
            RenderInput(writer, "text", Text);
        }
    }

    public enum EditFormat
    {
        Date,
        DateTime,
        Time,
        Custom
    }

    /// <summary>
    /// A time editor; DateTime carries the time of day on the date part it keeps, as the real editor:
    /// the date of the value it was given, else today's (an empty or disabled editor gives that date).
    /// </summary>
    public class ASPxTimeEdit : ASPxSpinEditBase
    {
        public string EditFormatString { get; set; }

        private string Format
        {
            get { return string.IsNullOrEmpty(EditFormatString) ? "HH:mm" : EditFormatString; }
        }

        public DateTime DateTime
        {
            get
            {
                DateTime d;
                DateTime kept = (DateTime)(ViewState["Date"] ?? System.DateTime.Today);
                if (System.DateTime.TryParseExact(Text, Format, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)
                    || System.DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d))
                    return kept.Date + d.TimeOfDay;
                return kept.Date;
            }
            set
            {
                ViewState["Date"] = value.Date;
                Text = value.ToString(Format, CultureInfo.CurrentCulture);
            }
        }

        public override object Value
        {
            get { return Text.Length == 0 ? null : (object)DateTime; }
            set
            {
                if (value == null || value == DBNull.Value)
                    Text = "";
                else if (value is TimeSpan ts)
                    DateTime = ((DateTime)(ViewState["Date"] ?? System.DateTime.Today)).Add(ts);
                else
                    DateTime = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderInput(writer, "text", Text);
        }
    }

    #endregion

    #region Button

    public class ASPxButton : ASPxWebControl, IPostBackEventHandler, IButtonControl
    {
        private static readonly object EventClick = new object();
        private static readonly object EventCommand = new object();

        public ASPxButton() : base(HtmlTextWriterTag.Input) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public bool AutoPostBack
        {
            get { return (bool)(ViewState["AutoPostBack"] ?? true); }
            set { ViewState["AutoPostBack"] = value; }
        }

        public bool CausesValidation
        {
            get { return (bool)(ViewState["CausesValidation"] ?? true); }
            set { ViewState["CausesValidation"] = value; }
        }

        public string ValidationGroup
        {
            get { return (string)ViewState["ValidationGroup"] ?? ""; }
            set { ViewState["ValidationGroup"] = value; }
        }

        public string CommandName
        {
            get { return (string)ViewState["CommandName"] ?? ""; }
            set { ViewState["CommandName"] = value; }
        }

        public string CommandArgument
        {
            get { return (string)ViewState["CommandArgument"] ?? ""; }
            set { ViewState["CommandArgument"] = value; }
        }

        /// <summary>
        /// PostBackUrl is only stored and never rendered, so a click always posts back to the same
        /// page. DevExpress makes a cross-page post to the URL when one is set.
        /// </summary>
        public string PostBackUrl { get; set; }
        public bool UseSubmitBehavior { get; set; } = true;

        public event EventHandler Click
        {
            add { Events.AddHandler(EventClick, value); }
            remove { Events.RemoveHandler(EventClick, value); }
        }

        public event CommandEventHandler Command
        {
            add { Events.AddHandler(EventCommand, value); }
            remove { Events.RemoveHandler(EventCommand, value); }
        }

        protected virtual void OnClick(EventArgs e)
        {
            (Events[EventClick] as EventHandler)?.Invoke(this, e);
        }

        protected virtual void OnCommand(CommandEventArgs e)
        {
            (Events[EventCommand] as CommandEventHandler)?.Invoke(this, e);
            RaiseBubbleEvent(this, e);
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (!Enabled)
                return;
            if (CausesValidation && Page != null)
                Page.Validate(ValidationGroup);
            OnClick(EventArgs.Empty);
            OnCommand(new CommandEventArgs(CommandName, CommandArgument));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, AutoPostBack && UseSubmitBehavior ? "submit" : "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!Enabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            else if (AutoPostBack && !UseSubmitBehavior)
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, PostBackScript(""));
            base.AddAttributesToRender(writer);
        }
    }

    #endregion

    #region Html editor

    namespace ASPxHtmlEditor
    {
        /// <summary>The HTML editor: a text area holding the HTML the page reads and sets.</summary>
        public class ASPxHtmlEditor : ASPxEdit
        {
            public string Html
            {
                get { return (string)ViewState["Html"] ?? ""; }
                set { ViewState["Html"] = value; }
            }

            public override object Value
            {
                get { return Html; }
                set { Html = Convert.ToString(value, CultureInfo.CurrentCulture); }
            }

            protected override bool LoadPosted(string postDataKey, NameValueCollection postCollection)
            {
                string posted = postCollection[postDataKey];
                if (posted == null || posted == Html)
                    return false;
                Html = posted;
                return true;
            }

            protected override void RenderContents(HtmlTextWriter writer)
            {
                AddInputAttributes(writer);
                // This stub renders a plain text area fixed at twelve rows. DevExpress renders a
                // rich editing area with toolbars instead.
                writer.AddAttribute(HtmlTextWriterAttribute.Rows, "12");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
                writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
                writer.WriteEncodedText(Html);
                writer.RenderEndTag();
            }
        }
    }

    #endregion
}
