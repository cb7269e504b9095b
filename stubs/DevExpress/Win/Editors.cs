// Stand-in for DevExpress WinForms (XtraEditors): plain editors over System.Windows.Forms controls, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum VistaCalendarInitialViewStyle { MonthView, YearView, YearsGroupView, CenturyView }

    public enum VistaCalendarViewStyle { Default, MonthView = 1, YearView = 2, YearsGroupView = 4, CenturyView = 8, All = 15 }

    /// <summary>Base of the editors: a value (EditValue), its settings (Properties) and its change events.</summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        object editValue;
        RepositoryItem properties;
        bool raising;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            LookAndFeel = new UserLookAndFeel();
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        public RepositoryItem Properties { get { return properties; } }

        /// <summary>
        /// LookAndFeel and StyleController are kept but never read, so skins and shared styles have
        /// no effect on these editors, unlike DevExpress editors.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; private set; }
        public object StyleController { get; set; }
        /// <summary>
        /// Only stored here; DevExpress draws an error icon inside the editor when ErrorText is
        /// set, while this stub shows icons only through DXErrorProvider.
        /// </summary>
        public string ErrorText { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool IsModified { get; set; }

        /// <summary>
        /// The mode is stored but ignored: EditValueChanged is raised as soon as the value changes,
        /// whereas DevExpress in Buffered mode raises it after a delay.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode
        {
            get { return properties.EditValueChangedFiringMode; }
            set { properties.EditValueChangedFiringMode = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>The value the editor holds.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (ValuesSame(editValue, value)) return;
                if (EditValueChanging != null)
                {
                    var args = new ChangingEventArgs(editValue, value);
                    EditValueChanging(this, args);
                    if (args.Cancel) return;
                }
                editValue = value;
                UpdateDisplay();
                RaiseEditValueChanged();
            }
        }

        static bool ValuesSame(object a, object b)
        {
            if (a == null || b == null) return a == b;
            return a.Equals(b);
        }

        /// <summary>Takes a value typed in by the user without redrawing the text.</summary>
        protected void SetEditValueFromDisplay(object value)
        {
            if (ValuesSame(editValue, value)) return;
            editValue = value;
            IsModified = true;
            RaiseEditValueChanged();
        }

        void RaiseEditValueChanged()
        {
            if (raising) return;
            raising = true;
            try { OnEditValueChanged(EventArgs.Empty); }
            finally { raising = false; }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        /// <summary>Shows the value; editors override it.</summary>
        protected virtual void UpdateDisplay() { }

        protected virtual void OnPropertiesChanged() { UpdateDisplay(); }

        public virtual string GetDisplayText(object value) { return properties.DisplayText(value); }

        public virtual void Reset() { EditValue = null; }

        /// <summary>Hands the focus to the inner control that takes the input.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (InputControl != null && InputControl.CanFocus) InputControl.Focus();
        }

        /// <summary>The inner control that takes the input.</summary>
        protected virtual Control InputControl { get { return null; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { OnPropertiesChanged(); }

    }

    /// <summary>A one-line text editor: a TextBox inside.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox textBox;
        bool updatingText;

        public TextEdit()
        {
            textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.Fixed3D };
            Controls.Add(textBox);
            Height = textBox.PreferredHeight;
            textBox.TextChanged += TextBox_TextChanged;
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.KeyUp += (s, e) => OnKeyUp(e);
            textBox.Click += (s, e) => OnClick(e);
            textBox.DoubleClick += (s, e) => OnDoubleClick(e);
            textBox.Leave += (s, e) => OnTextLeave();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override Control InputControl { get { return textBox; } }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? string.Empty; }
        }

        public string SelectedText
        {
            get { return textBox.SelectedText; }
            set { textBox.SelectedText = value ?? string.Empty; }
        }

        public int SelectionStart { get { return textBox.SelectionStart; } set { textBox.SelectionStart = value; } }
        public int SelectionLength { get { return textBox.SelectionLength; } set { textBox.SelectionLength = value; } }

        public void SelectAll() { textBox.SelectAll(); }

        public new bool Focus() { return textBox.Focus(); }

        void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!updatingText) SetEditValueFromDisplay(ParseEditValue(textBox.Text));
            base.OnTextChanged(e);
        }

        /// <summary>The value the typed text stands for.</summary>
        protected virtual object ParseEditValue(string text) { return text; }

        protected virtual void OnTextLeave() { }

        /// <summary>
        /// Properties.Mask does not restrict typing here as a DevExpress mask does; the stub reads
        /// the mask's EditMask only to parse dates and times.
        /// </summary>
        protected override void UpdateDisplay()
        {
            updatingText = true;
            try
            {
                textBox.Text = GetDisplayText(EditValue);
                textBox.ReadOnly = Properties.ReadOnly || (Properties is RepositoryItemButtonEdit && ((RepositoryItemButtonEdit)Properties).TextEditStyle != TextEditStyles.Standard);
                if (Properties.PasswordChar != '\0') textBox.PasswordChar = Properties.PasswordChar;
                if (Properties.MaxLength > 0) textBox.MaxLength = Properties.MaxLength;
            }
            finally { updatingText = false; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            textBox.Enabled = Enabled;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            textBox.Multiline = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.AcceptsReturn = true;
            Height = 60;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>A text editor with buttons beside it.</summary>
    public class ButtonEdit : TextEdit
    {
        static readonly Font ButtonFont = new Font(FontFamily.GenericSansSerif, 7f);
        readonly FlowLayoutPanel buttonPanel;

        public ButtonEdit()
        {
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        /// <summary>Raised with ButtonPressedEventArgs when a button is clicked.</summary>
        public event EventHandler ButtonClick;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BuildButtons();
        }

        /// <summary>One WinForms button per editor button.</summary>
        void BuildButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.Controls.Clear();
            for (int i = 0; i < Properties.Buttons.Count; i++)
            {
                EditorButton eb = Properties.Buttons[i];
                eb.Index = i;
                if (!eb.Visible) continue;
                if (eb.IsDefault && Properties.Buttons.Any(o => o != eb && !o.IsDefault && o.Kind == eb.Kind)) continue;
                var b = new Button { Text = eb.DisplayText, Width = 22, Height = Math.Max(18, Height), Margin = Padding.Empty, Padding = Padding.Empty, Enabled = eb.Enabled, Tag = eb, FlatStyle = FlatStyle.Standard, Font = ButtonFont };
                b.Click += (s, e) => OnEditorButtonClick((EditorButton)((Button)s).Tag);
                buttonPanel.Controls.Add(b);
            }
        }

        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(button));
        }

        public void PerformClick(EditorButton button) { OnEditorButtonClick(button); }
    }

    /// <summary>An editor that drops a popup below itself.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        PopupCloseMode closeMode;

        public PopupBaseEdit()
        {
            textBox.Click += (s, e) => { if (Properties.ShowDropDown == ShowDropDown.SingleClick && !IsPopupOpen && Properties.TextEditStyle != TextEditStyles.Standard) ShowPopup(); };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryCloseUp;

        public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            base.OnEditorButtonClick(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Down)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        /// <summary>The control shown in the popup; null shows none.</summary>
        protected virtual Control CreatePopupContent() { return null; }

        /// <summary>Called when the popup closes, before Closed is raised.</summary>
        protected virtual void OnPopupClosing(PopupCloseMode mode) { }

        private bool querying;

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || querying) return;
            if (QueryPopUp != null)
            {
                var args = new CancelEventArgs();
                // A ShowPopup from the QueryPopUp handler itself is the popup already opening.
                querying = true;
                try { QueryPopUp(this, args); } finally { querying = false; }
                if (args.Cancel) return;
            }
            Control content = CreatePopupContent();
            if (content == null) return;
            Size min = Properties.PopupFormMinSize;
            content.Width = Math.Max(Math.Max(content.Width, Width), min.Width);
            if (min.Height > 0) content.Height = Math.Max(content.Height, min.Height);
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = Properties.CloseOnOuterMouseClick };
            dropDown.Items.Add(host);
            closeMode = PopupCloseMode.Normal;
            ToolStripDropDown shown = dropDown;
            dropDown.Closed += (s, e) =>
            {
                if (shown.Items.Count > 0) shown.Items.Clear();
                OnPopupClosing(closeMode);
                if (Closed != null) Closed(this, new ClosedEventArgs(closeMode));
            };
            if (Popup != null) Popup(this, EventArgs.Empty);
            dropDown.Show(this, new Point(0, Height));
        }

        public virtual void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }

        public void CancelPopup() { ClosePopup(PopupCloseMode.Cancel); }

        protected void ClosePopup(PopupCloseMode mode)
        {
            if (!IsPopupOpen) return;
            if (QueryCloseUp != null)
            {
                var args = new CancelEventArgs();
                QueryCloseUp(this, args);
                if (args.Cancel) return;
            }
            closeMode = mode;
            dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
        }
    }

    /// <summary>A popup editor showing a list of fixed items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefault = true });
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>The items the list shows, as objects.</summary>
        protected virtual IList ListItems { get { return Properties.Items; } }

        /// <summary>The value an item gives back.</summary>
        protected virtual object ItemValue(object item) { return item; }

        public int SelectedIndex
        {
            get
            {
                IList items = ListItems;
                for (int i = 0; i < items.Count; i++) if (ListHelper.ValuesEqual(ItemValue(items[i]), EditValue)) return i;
                return -1;
            }
            set
            {
                IList items = ListItems;
                EditValue = value >= 0 && value < items.Count ? ItemValue(items[value]) : null;
            }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? ListItems[i] : null; }
            set { int i = ListItems.IndexOf(value); SelectedIndex = i; }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
        }

        protected override Control CreatePopupContent()
        {
            // Each item shown with the text the editor shows for it.
            var list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None, FormattingEnabled = true };
            list.Format += (s, e) => e.Value = GetDisplayText(ItemValue(e.ListItem));
            foreach (object item in ListItems) list.Items.Add(item);
            list.Height = Math.Min(Math.Max(1, ListItems.Count), Properties.DropDownRows) * list.ItemHeight + 4;
            list.SelectedIndex = SelectedIndex < list.Items.Count ? SelectedIndex : -1;
            list.Click += (s, e) =>
            {
                if (list.SelectedIndex >= 0) SelectedIndex = list.SelectedIndex;
                ClosePopup();
            };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { if (list.SelectedIndex >= 0) SelectedIndex = list.SelectedIndex; ClosePopup(); }
                else if (e.KeyCode == Keys.Escape) CancelPopup();
            };
            return list;
        }
    }

    /// <summary>A combo box whose items have a text, a value and an image.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }

        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override IList ListItems { get { return Properties.Items; } }

        protected override object ItemValue(object item) { return ((ImageComboBoxItem)item).Value; }
    }

    /// <summary>Base of the editors that look a value up in a bound list.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        public LookUpEditBase()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefault = true });
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }

        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        /// <summary>The bound row (a DataRowView for tables) whose value member is the edit value.</summary>
        public object GetSelectedDataRow() { return Properties.GetRowByKeyValue(EditValue); }

        public object GetColumnValue(string fieldName) { return ListHelper.GetValue(GetSelectedDataRow(), fieldName); }

        /// <summary>Field names the popup list shows.</summary>
        protected virtual List<KeyValuePair<string, string>> PopupColumns(IList rows)
        {
            var cols = new List<KeyValuePair<string, string>>();
            if (!string.IsNullOrEmpty(Properties.DisplayMember)) cols.Add(new KeyValuePair<string, string>(Properties.DisplayMember, Properties.DisplayMember));
            else foreach (string n in ListHelper.GetFieldNames(rows)) cols.Add(new KeyValuePair<string, string>(n, n));
            return cols;
        }

        /// <summary>
        /// The popup is a plain ListView of the bound rows, with no grid, no sorting by column and
        /// no search box as in the DevExpress lookup popups, so SearchLookUpEdit gets no search
        /// field either.
        /// </summary>
        protected override Control CreatePopupContent()
        {
            IList rows = Properties.GetRows();
            List<KeyValuePair<string, string>> cols = PopupColumns(rows);
            var view = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, HeaderStyle = cols.Count > 1 ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None, BorderStyle = BorderStyle.None };
            int width = Math.Max(Width, 150) / Math.Max(1, cols.Count);
            foreach (var c in cols) view.Columns.Add(c.Value, width);
            object selected = GetSelectedDataRow();
            foreach (object row in rows)
            {
                var item = new ListViewItem(Convert.ToString(ListHelper.GetValue(row, cols.Count > 0 ? cols[0].Key : null) ?? row)) { Tag = row };
                for (int i = 1; i < cols.Count; i++) item.SubItems.Add(Convert.ToString(ListHelper.GetValue(row, cols[i].Key)));
                view.Items.Add(item);
                if (row == selected) item.Selected = true;
            }
            view.Height = Math.Min(Math.Max(rows.Count, 1), 12) * 18 + (cols.Count > 1 ? 24 : 4);
            view.Width = Math.Max(Width, Properties.PopupFormSize.Width);
            EventHandler pick = (s, e) =>
            {
                if (view.SelectedItems.Count == 0) return;
                object row = view.SelectedItems[0].Tag;
                EditValue = string.IsNullOrEmpty(Properties.ValueMember) ? row : ListHelper.GetValue(row, Properties.ValueMember);
                ClosePopup();
            };
            view.Click += pick;
            view.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(s, e); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return view;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override List<KeyValuePair<string, string>> PopupColumns(IList rows)
        {
            var cols = new List<KeyValuePair<string, string>>();
            foreach (LookUpColumnInfo c in Properties.Columns)
                if (c.Visible) cols.Add(new KeyValuePair<string, string>(c.FieldName, c.Caption ?? c.FieldName));
            return cols.Count > 0 ? cols : base.PopupColumns(rows);
        }
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }

        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        protected override List<KeyValuePair<string, string>> PopupColumns(IList rows)
        {
            var cols = new List<KeyValuePair<string, string>>();
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in Properties.PopupView.Columns)
                if (c.Visible && !string.IsNullOrEmpty(c.FieldName)) cols.Add(new KeyValuePair<string, string>(c.FieldName, c.Caption ?? c.FieldName));
            return cols.Count > 0 ? cols : base.PopupColumns(rows);
        }
    }

    public class SearchLookUpEdit : GridLookUpEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }

        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }
    }

    /// <summary>A date editor: the value is a DateTime (or null), picked on a calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefault = true });
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public DateTime MinDate { get { return Properties.MinValue; } set { Properties.MinValue = value; } }
        public DateTime MaxDate { get { return Properties.MaxValue; } set { Properties.MaxValue = value; } }

        protected override object ParseEditValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            string format = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(format) && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text, out d)) return d;
            return EditValue;
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string) value = ParseEditValue((string)value);
                if (value == DBNull.Value) value = null;
                base.EditValue = value;
            }
        }

        protected override void OnTextLeave() { UpdateDisplay(); }

        /// <summary>
        /// A WinForms MonthCalendar stands in for the DevExpress calendar popup, so it has no Today
        /// or Clear button.
        /// </summary>
        protected override Control CreatePopupContent()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime) calendar.SetDate(DateTime);
            if (Properties.MinValue > DateTime.MinValue) calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue > DateTime.MinValue && Properties.MaxValue >= calendar.MinDate) calendar.MaxDate = Properties.MaxValue;
            calendar.DateSelected += (s, e) =>
            {
                EditValue = e.Start.Date + (EditValue is DateTime ? DateTime.TimeOfDay : TimeSpan.Zero);
                ClosePopup();
            };
            return calendar;
        }
    }

    /// <summary>A time editor: the value is a DateTime whose time part is edited.</summary>
    public class TimeEdit : ButtonEdit
    {
        /// <summary>
        /// No buttons are added here, so unlike a DevExpress TimeEdit there are no spin buttons and
        /// the time changes only by typing.
        /// </summary>
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : EditValue is TimeSpan ? DateTime.MinValue + (TimeSpan)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override object ParseEditValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            string format = string.IsNullOrEmpty(Properties.Mask.EditMask) ? "HH:mm" : Properties.Mask.EditMask;
            if (DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)) return d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)) return d;
            return EditValue;
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is TimeSpan) value = DateTime.MinValue + (TimeSpan)value;
                if (value is string) value = ParseEditValue((string)value);
                if (value == DBNull.Value) value = null;
                base.EditValue = value;
            }
        }

        protected override void OnTextLeave() { UpdateDisplay(); }
    }

    /// <summary>A number editor: the value is a decimal, stepped with up/down buttons.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            // Plus and Minus buttons stand in for the DevExpress up/down spin buttons, and the
            // arrow keys and mouse wheel do not step the value here.
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Plus) { IsDefault = true });
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Minus) { IsDefault = true });
            base.EditValue = 0m;
            UpdateDisplay();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (v == null || v == DBNull.Value) return 0m;
                try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch (FormatException) { return 0m; }
            }
            set { EditValue = value; }
        }

        decimal Clamp(decimal v)
        {
            if (Properties.MaxValue > Properties.MinValue)
            {
                if (v < Properties.MinValue) v = Properties.MinValue;
                if (v > Properties.MaxValue) v = Properties.MaxValue;
            }
            return Properties.IsFloatValue ? v : Math.Round(v);
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value != null && value != DBNull.Value && !(value is decimal))
                {
                    decimal d;
                    if (decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) value = d;
                }
                if (value is decimal) value = Clamp((decimal)value);
                base.EditValue = value;
            }
        }

        protected override object ParseEditValue(string text)
        {
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return Clamp(d);
            return string.IsNullOrWhiteSpace(text) ? (object)0m : EditValue;
        }

        protected override void OnTextLeave() { UpdateDisplay(); }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            base.OnEditorButtonClick(button);
            if (Properties.ReadOnly) return;
            if (button.Kind == ButtonPredefines.Plus) Value = Clamp(Value + Properties.Increment);
            else if (button.Kind == ButtonPredefines.Minus) Value = Clamp(Value - Properties.Increment);
        }
    }

    /// <summary>
    /// No button is added and CreatePopupContent is not overridden, so nothing opens, unlike
    /// DevExpress, which drops a calculator below the editor.
    /// </summary>
    public class CalcEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }

        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        public decimal Value
        {
            get { decimal d; return decimal.TryParse(Convert.ToString(EditValue), out d) ? d : 0m; }
            set { EditValue = value; }
        }
    }

    /// <summary>A colour editor: the value is a Color, picked in a colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefault = true });
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            textBox.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
        }

        /// <summary>
        /// A modal ColorDialog opens instead of the DevExpress drop-down palette, and QueryPopUp,
        /// Popup and Closed are not raised for it.
        /// </summary>
        public override void ShowPopup()
        {
            using (var dialog = new ColorDialog { Color = Color })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
        }
    }

    /// <summary>An editor whose popup is a PopupContainerControl of the form.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefault = true });
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        public PopupContainerControl PopupControl
        {
            get { return Properties.PopupControl; }
            set { Properties.PopupControl = value; }
        }

        protected override Control CreatePopupContent()
        {
            PopupContainerControl popup = Properties.PopupControl;
            if (popup == null) return null;
            popup.OwnerEdit = this;
            popup.Visible = true;
            return popup;
        }
    }

    /// <summary>The panel a PopupContainerEdit drops down.</summary>
    public class PopupContainerControl : Panel
    {
        public PopupContainerControl()
        {
            Appearance = new AppearanceObject();
            Visible = false;
        }

        public PopupContainerEdit OwnerEdit { get; internal set; }
        public AppearanceObject Appearance { get; private set; }

        /// <summary>Whether the popup's "all" choice is on.</summary>
        public bool selectAll { get; set; }

        /// <summary>Drops the data bindings of the panel and of the controls on it.</summary>
        public void ClearBindings()
        {
            DataBindings.Clear();
            foreach (Control c in Controls) c.DataBindings.Clear();
        }
    }

    /// <summary>A drop-down with check boxes; the value is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }

        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        public event EventHandler SelectedValueChanged;

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                SetChecksFromValue(value);
                base.EditValue = value;
            }
        }

        public void SetEditValue(object value) { EditValue = value; }

        /// <summary>Checks the items named in the value text.</summary>
        void SetChecksFromValue(object value)
        {
            string text = value == null ? string.Empty : value.ToString();
            var parts = new HashSet<string>();
            foreach (string p in text.Split(Properties.SeparatorChar)) parts.Add(p.Trim());
            foreach (CheckedListBoxItem item in Properties.Items)
                item.CheckState = item.Value != null && parts.Contains(item.Value.ToString().Trim()) ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>Sets the value from the checked items.</summary>
        public void RefreshEditValue()
        {
            var values = new List<string>();
            foreach (CheckedListBoxItem item in Properties.Items)
                if (item.CheckState == CheckState.Checked) values.Add(Convert.ToString(item.Value));
            base.EditValue = string.Join(Properties.SeparatorChar + " ", values);
            if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
        }

        public override string GetDisplayText(object value)
        {
            var texts = new List<string>();
            foreach (CheckedListBoxItem item in Properties.Items)
                if (item.CheckState == CheckState.Checked) texts.Add(item.ToString());
            return texts.Count > 0 ? string.Join(Properties.SeparatorChar + " ", texts) : base.GetDisplayText(value);
        }

        public void CheckAll() { foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = CheckState.Checked; RefreshEditValue(); }

        protected override Control CreatePopupContent()
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            list.Height = Math.Min(Math.Max(1, list.Items.Count), 12) * 18 + 4;
            list.ItemCheck += (s, e) =>
            {
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                RefreshEditValue();
                UpdateDisplay();
            };
            return list;
        }
    }

    /// <summary>A check box editor: the value is Checked (or the repository's checked/unchecked values).</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox checkBox;
        bool updating;

        public CheckEdit()
        {
            checkBox = new CheckBox { Dock = DockStyle.Fill, AutoSize = false };
            Controls.Add(checkBox);
            Height = 20;
            base.EditValue = false;
            checkBox.CheckStateChanged += (s, e) =>
            {
                if (updating) return;
                SetEditValueFromDisplay(checkBox.CheckState == CheckState.Checked ? Properties.ValueChecked
                    : checkBox.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked);
                OnCheckedChanged(EventArgs.Empty);
            };
            checkBox.Click += (s, e) => OnClick(e);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }

        protected override Control InputControl { get { return checkBox; } }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get { return checkBox.Checked; }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        public CheckState CheckState
        {
            get { return checkBox.CheckState; }
            set { EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked; }
        }

        public override string Text
        {
            get { return Properties.Caption ?? string.Empty; }
            set { Properties.Caption = value; checkBox.Text = value; }
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null) CheckedChanged(this, e);
            if (CheckStateChanged != null) CheckStateChanged(this, e);
        }

        protected override void UpdateDisplay()
        {
            bool was = checkBox.Checked;
            updating = true;
            try
            {
                object v = EditValue;
                checkBox.CheckState = ListHelper.ValuesEqual(v, Properties.ValueChecked) ? CheckState.Checked
                    : Properties.AllowGrayed && (v == null || v == DBNull.Value) ? CheckState.Indeterminate : CheckState.Unchecked;
                checkBox.Text = Properties.Caption ?? string.Empty;
                checkBox.AutoCheck = !Properties.ReadOnly;
            }
            finally { updating = false; }
            if (was != checkBox.Checked) OnCheckedChanged(EventArgs.Empty);
        }
    }

    /// <summary>A set of radio buttons: the value is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel;
        bool updating;

        public RadioGroup()
        {
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true };
            Controls.Add(panel);
            Height = 26;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        protected override void OnPropertiesChanged()
        {
            if (panel == null) return;
            panel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, AutoSize = true, Enabled = item.Enabled, Tag = i };
                rb.CheckedChanged += (s, e) =>
                {
                    var b = (RadioButton)s;
                    if (!updating && b.Checked) SelectedIndex = (int)b.Tag;
                };
                panel.Controls.Add(rb);
            }
            UpdateDisplay();
        }

        protected override void UpdateDisplay()
        {
            if (panel == null) return;
            updating = true;
            try
            {
                int index = SelectedIndex;
                foreach (RadioButton rb in panel.Controls) rb.Checked = (int)rb.Tag == index;
            }
            finally { updating = false; }
        }
    }

    /// <summary>A picture editor: the value is an Image (or its bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox pictureBox;

        public PictureEdit()
        {
            pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            pictureBox.Click += (s, e) => OnClick(e);
            Controls.Add(pictureBox);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image
        {
            get { return pictureBox.Image; }
            set { EditValue = value; }
        }

        /// <summary>
        /// No context menu for cutting, copying, pasting or loading an image is offered, unlike the
        /// DevExpress PictureEdit.
        /// </summary>
        protected override void UpdateDisplay()
        {
            object v = EditValue;
            if (v is byte[])
            {
                try { using (var ms = new System.IO.MemoryStream((byte[])v)) pictureBox.Image = Image.FromStream(ms); }
                catch (ArgumentException) { pictureBox.Image = Properties.ErrorImageOptions.Image; }
            }
            else pictureBox.Image = v as Image ?? Properties.InitialImageOptions.Image;
            pictureBox.SizeMode = Properties.SizeMode;
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar;

        public MarqueeProgressBarControl()
        {
            bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee };
            Controls.Add(bar);
            Height = 18;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }

        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }

        /// <summary>
        /// Stored only; the WinForms ProgressBar draws the same for every style.
        /// </summary>
        public ProgressViewStyle ProgressViewStyle { get; set; }

        protected override void UpdateDisplay() { bar.MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed; }
    }

    /// <summary>A text that opens a link when clicked.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            textBox.ReadOnly = true;
            textBox.ForeColor = Color.Blue;
            textBox.Cursor = Cursors.Hand;
            textBox.Click += (s, e) => { if (OpenLink != null) OpenLink(this, EventArgs.Empty); };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }

        /// <summary>
        /// Clicking the text only raises this event; DevExpress also opens the link itself unless a
        /// handler marks it handled, while this stub never opens anything.
        /// </summary>
        public event EventHandler OpenLink;
    }

    /// <summary>A caption: a Label.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; private set; }
        public object StyleController { get; set; }
        /// <summary>
        /// Stored only: tags in Text are shown as typed, whereas DevExpress renders them as
        /// formatting when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }

        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            // Vertical is treated like Horizontal here, as plain AutoSize, while DevExpress keeps
            // the width and wraps the text, growing only in height.
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    public class HyperlinkLabelControl : LabelControl { }

    /// <summary>The image settings of a button.</summary>
    public class SimpleButtonImageOptions
    {
        readonly Button owner;

        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }

        public Image Image { get { return owner.Image; } set { owner.Image = value; } }
        public int ImageIndex { get { return owner.ImageIndex; } set { owner.ImageIndex = value; } }
        /// <summary>
        /// Kept but not handed to the Button, so ImageIndex shows a picture only if the Button's
        /// own ImageList is set, unlike DevExpress, which takes the index from this list.
        /// </summary>
        public object ImageList { get; set; }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
        readonly ToolTip toolTip = new ToolTip();
        string toolTipText;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public SimpleButtonImageOptions ImageOptions { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object StyleController { get; set; }

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }
    }

    /// <summary>A plain panel.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; private set; }
        /// <summary>
        /// Stored only; the panel draws no border for any value, whereas DevExpress draws the
        /// chosen style.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>A panel with a caption: a GroupBox.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject();
            AppearanceCaption = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            // The caption font is applied to the whole GroupBox, so child controls that inherit
            // its font change too, whereas DevExpress applies it only to the caption.
            AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Options.UseFont) Font = AppearanceCaption.Font; };
        }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceCaption { get; private set; }
        /// <summary>
        /// Stored only; the GroupBox always draws its Text, whereas DevExpress hides the caption
        /// when this is false.
        /// </summary>
        public bool ShowCaption { get; set; } = true;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Two panels with a splitter between them.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }
    }

    /// <summary>A list of items with check boxes.</summary>
    public class BaseListBoxControl : ListBox { }

    public class CheckedListBoxControl : CheckedListBox
    {
        readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        bool updating;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            items.CollectionChanged += (s, e) => Reload();
            ItemCheck += (s, e) => { if (!updating && e.Index < items.Count) items[e.Index].CheckState = e.NewValue; };
        }

        public new CheckedListBoxItemCollection Items { get { return items; } }

        void Reload()
        {
            updating = true;
            try
            {
                base.Items.Clear();
                foreach (CheckedListBoxItem i in items) base.Items.Add(i, i.CheckState);
            }
            finally { updating = false; }
        }

        public new bool GetItemChecked(int index) { return items[index].CheckState == CheckState.Checked; }

        public new void SetItemChecked(int index, bool value)
        {
            items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            updating = true;
            try { base.SetItemChecked(index, value); }
            finally { updating = false; }
        }

        public void CheckAll() { for (int i = 0; i < items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < items.Count; i++) SetItemChecked(i, false); }
    }

    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
        public XtraForm() { LookAndFeel = new UserLookAndFeel(); }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    /// <summary>A user control.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            LookAndFeel = new UserLookAndFeel();
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public AppearanceObject Appearance { get; private set; }

        static readonly System.Reflection.BindingFlags Hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
        static readonly System.Reflection.MethodInfo EnableWindow = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI") == null ? null : typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("EnableWindow", Hidden);
        static readonly System.Reflection.FieldInfo EnabledChangedEvent = typeof(Control).GetField("EnabledChangedEvent", Hidden);
        static readonly System.Reflection.MethodInfo ParentEnabledChanged = typeof(Control).GetMethod("OnParentEnabledChanged", Hidden);

        /// <summary>
        /// An enabled change (the form disabled and enabled again around each modal window) repaints
        /// the control, as the real control does: Mono's Control also calls Refresh() here, which the
        /// screens override as their own reload.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (EnableWindow == null || EnabledChangedEvent == null || ParentEnabledChanged == null)
            {
                base.OnEnabledChanged(e);
                return;
            }
            if (IsHandleCreated)
            {
                EnableWindow.Invoke(null, new object[] { Handle, Enabled });
                Invalidate(true);
            }
            EventHandler handler = (EventHandler)Events[EnabledChangedEvent.GetValue(null)];
            if (handler != null) handler(this, e);
            foreach (Control child in Controls.Cast<Control>().ToList())
                ParentEnabledChanged.Invoke(child, new object[] { e });
        }
    }

    /// <summary>Message boxes: the WinForms MessageBox.</summary>
    public static class XtraMessageBox
    {
        /// <summary>The message box form in use, when the program registers one; the boxes shown here are WinForms MessageBoxes.</summary>
        public static object MsgBoxReference { get; set; }


        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
        /// <summary>
        /// The look-and-feel argument of these overloads is ignored and a WinForms MessageBox is
        /// shown, unlike DevExpress, which draws its own skinned message box.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text) { return MessageBox.Show(text); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return Owned(owner, text, caption, buttons, MessageBoxIcon.None); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxIcon icon) { return Owned(owner, text, caption, MessageBoxButtons.OK, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Owned(owner, text, caption, buttons, icon); }

        static DialogResult Owned(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>A file-open dialog: the WinForms OpenFileDialog's settings, shown by it.</summary>
    public class XtraOpenFileDialog : Component
    {
        public string FileName { get; set; }
        public string[] FileNames { get; private set; }
        public string Filter { get; set; }
        public int FilterIndex { get; set; } = 1;
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public bool Multiselect { get; set; }
        public bool RestoreDirectory { get; set; }

        public DialogResult ShowDialog() { return ShowDialog(null); }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var d = new OpenFileDialog { FileName = FileName, Filter = Filter, FilterIndex = FilterIndex, InitialDirectory = InitialDirectory, Title = Title, Multiselect = Multiselect, RestoreDirectory = RestoreDirectory })
            {
                DialogResult r = d.ShowDialog(owner);
                FileName = d.FileName;
                FileNames = d.FileNames;
                return r;
            }
        }
    }

    /// <summary>The chart client of a range control (kept, not drawn).</summary>
    public class DateTimeChartRangeControlClient : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Shows error icons beside editors: the WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : this() { if (container != null) container.Add(this); }

        public ContainerControl ContainerControl
        {
            get { return provider.ContainerControl; }
            set { provider.ContainerControl = value; }
        }

        public bool HasErrors
        {
            get
            {
                foreach (string e in errors.Values) if (!string.IsNullOrEmpty(e)) return true;
                return false;
            }
        }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }

        /// <summary>
        /// The error type is ignored and every type shows the same WinForms error icon, whereas
        /// DevExpress picks the icon by type.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            errors[control] = errorText;
            provider.SetError(control, errorText ?? string.Empty);
            var edit = control as BaseEdit;
            if (edit != null) edit.ErrorText = errorText;
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { provider.SetIconAlignment(control, alignment); }

        public void ClearErrors()
        {
            foreach (Control c in new List<Control>(errors.Keys))
            {
                provider.SetError(c, string.Empty);
                var edit = c as BaseEdit;
                if (edit != null) edit.ErrorText = null;
            }
            errors.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
