// Stand-in for DevExpress WinForms (XtraEditors.Repository, XtraEditors.Controls, XtraEditors.Mask): the editors' settings and items, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    /// <summary>The input mask of a text editor (kept; the text is not filtered).</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Delete, OK, Plus, Minus, Redo, Undo, Search, Clear }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public enum ProgressViewStyle { Broken, Solid }

    public enum EditValueChangedFiringMode { Default, Buffered }

    /// <summary>A button shown beside an editor's text.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Visible = true; Enabled = true; }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }

        /// <summary>A button the editor gives itself; one of the same kind added by the caller replaces it.</summary>
        internal bool IsDefault { get; set; }

        /// <summary>The text shown on the button.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: return "v";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "X";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        int updates;

        public event EventHandler CollectionChanged;

        public void BeginUpdate() { updates++; }
        public void EndUpdate() { if (--updates <= 0) { updates = 0; OnChanged(); } }

        protected void OnChanged() { if (updates == 0 && CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    /// <summary>The items of a combo box: any objects, shown by ToString.</summary>
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(object[] items) { BeginUpdate(); foreach (object o in items) Add(o); EndUpdate(); }
        public void AddRange(ICollection items) { BeginUpdate(); foreach (object o in items) Add(o); EndUpdate(); }
    }

    /// <summary>An item of an image combo box: the text shown, the value given back and an image.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) { Value = value; Description = value == null ? string.Empty : value.ToString(); ImageIndex = -1; }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : NotifyingCollection<ImageComboBoxItem>
    {
        public void AddRange(ImageComboBoxItem[] items) { BeginUpdate(); foreach (ImageComboBoxItem i in items) Add(i); EndUpdate(); }

        public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }

        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem i in this)
                if (Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString())) return i;
            return null;
        }
    }

    /// <summary>An item of a checked list: a value, its text and its check state.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : this(value, value == null ? string.Empty : value.ToString()) { }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;

        public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void Add(object value, bool isChecked) { Add(new CheckedListBoxItem(value, isChecked)); }
        public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
        public void AddRange(CheckedListBoxItem[] items) { BeginUpdate(); foreach (CheckedListBoxItem i in items) Add(i); EndUpdate(); }

        public int GetCheckedItemsCount()
        {
            int n = 0;
            foreach (CheckedListBoxItem i in this) if (i.CheckState == CheckState.Checked) n++;
            return n;
        }

        public new CheckedListBoxItem this[int index] { get { return base[index]; } set { base[index] = value; } }

        public CheckedListBoxItem this[object value]
        {
            get
            {
                foreach (CheckedListBoxItem i in this) if (Equals(i.Value, value)) return i;
                return null;
            }
        }
    }

    /// <summary>A choice of a radio group.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { Enabled = true; }
        public RadioGroupItem(object value, string description) : this() { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { BeginUpdate(); foreach (RadioGroupItem i in items) Add(i); EndUpdate(); }

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }
    }

    /// <summary>A column of a look-up editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { Visible = true; }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) : this() { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { BeginUpdate(); foreach (LookUpColumnInfo c in columns) Add(c); EndUpdate(); }

        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }
    }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>The ids of the editors' texts a localizer can change.</summary>
    public enum StringId
    {
        OK, Cancel, Apply, RadioGroupDefaultItemCaption, RadioGroupDefaultItemDescription, MenuItemDescription,
        PopupEditFormFieldCaption_RadioGroup, AccordionWithoutColumnsStatusText, ClassicPopupMenuDragText,
        ControlMenuClose, ControlMenuMove, ControlMenuRestore, ControlMenuSize, DatePopupNoneButtonCaption,
        DatePopupTodayButtonCaption
    }

    /// <summary>Gives the editors their texts; Active is the one in use.</summary>
    public class Localizer
    {
        static Localizer active;

        public static Localizer Active
        {
            get { return active ?? (active = new Localizer()); }
            set { active = value; }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.DatePopupTodayButtonCaption: return "Today";
                case StringId.DatePopupNoneButtonCaption: return "Clear";
                case StringId.ControlMenuClose: return "Close";
                case StringId.ControlMenuMove: return "Move";
                case StringId.ControlMenuRestore: return "Restore";
                case StringId.ControlMenuSize: return "Size";
                // Every other id gives the enum member's own name; for example,
                // RadioGroupDefaultItemCaption yields "RadioGroupDefaultItemCaption". The
                // DevExpress localizer has a built-in text for each id instead.
                default: return id.ToString();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic, Vista, TouchUI }

    /// <summary>The settings an editor (or a grid column's in-place editor) carries.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        string name;

        public RepositoryItem() { Appearance = new AppearanceObject(); }

        public string Name
        {
            get { return name ?? (Site != null ? Site.Name : null); }
            set { name = value; }
        }

        bool readOnly;
        object nullText;
        string caption;

        public object Tag { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public object NullText { get { return nullText; } set { nullText = value; OnPropertiesChanged(); } }
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The editor these settings belong to, if any.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public event EventHandler PropertiesChanged;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { OnPropertiesChanged(); }

        int lockUpdate;

        /// <summary>Changes made between BeginUpdate and EndUpdate are told once, at the end.</summary>
        public void BeginUpdate() { lockUpdate++; }
        public void EndUpdate() { if (--lockUpdate <= 0) { lockUpdate = 0; OnPropertiesChanged(); } }

        internal void OnPropertiesChanged() { if (lockUpdate == 0 && PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty); }

        /// <summary>The text shown for a value.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return NullText == null ? string.Empty : NullText.ToString();
            return value.ToString();
        }

        /// <summary>Changes the text shown for a value.</summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>The text shown for a value, as the CustomDisplayText handlers give it.</summary>
        internal string DisplayText(object value)
        {
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, GetDisplayText(value));
            if (CustomDisplayText != null) CustomDisplayText(this, e);
            return e.DisplayText;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        public MaskProperties Mask { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public string NullValuePrompt { get; set; }
        public int MaxLength { get; set; }
        char passwordChar;
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get; set; }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return base.GetDisplayText(value);
            return DisplayFormat.Format(value);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>Raised when a button of a grid cell edited by this item is clicked.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender)
        {
            // The handler always receives the first button of Buttons, or a new Ellipsis button
            // when there is none, whichever button was clicked. The sender is whatever object the
            // caller passes. In DevExpress, the event arguments carry the button actually pressed.
            if (ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs(Buttons.Count > 0 ? Buttons[0] : new EditorButton()));
        }

        TextEditStyles textEditStyle;
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public ShowDropDown ShowDropDown { get; set; }
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        /// <summary>
        /// This hides the base Items. Code that reads Items through a RepositoryItemComboBox
        /// reference gets the base class's own collection, which nothing here fills, so items added
        /// there are not shown or used for display text. In DevExpress, both references lead to the
        /// same image item collection.
        /// </summary>
        public new ImageComboBoxItemCollection Items { get; private set; }

        public override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = Items.GetItem(value);
            return item != null ? item.Description : base.GetDisplayText(value);
        }
    }

    public class VistaTimeProperties
    {
        public ShowDropDown ShowDropDown { get; set; }
        public DefaultBoolean DropDownAutoSize { get; set; }
        public bool AllowEdit { get; set; } = true;
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new VistaTimeProperties();
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MinValue;
            ShowClear = true;
            ShowToday = true;
        }

        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public CalendarView CalendarView { get; set; }
        public VistaTimeProperties VistaTimeProperties { get; private set; }
        public VistaCalendarInitialViewStyle VistaCalendarInitialViewStyle { get; set; }
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public bool ShowClear { get; set; }
        public bool ShowToday { get; set; }

        public override string GetDisplayText(object value)
        {
            if (value is DateTime && string.IsNullOrEmpty(DisplayFormat.FormatString))
                return Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) ? ((DateTime)value).ToString(Mask.EditMask) : ((DateTime)value).ToShortDateString();
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string GetDisplayText(object value)
        {
            if (value is DateTime && string.IsNullOrEmpty(DisplayFormat.FormatString))
                return ((DateTime)value).ToString(string.IsNullOrEmpty(Mask.EditMask) ? "HH:mm" : Mask.EditMask);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }

        public override string GetDisplayText(object value)
        {
            // Any value not equal to ValueChecked gives "Unchecked" here, including ValueGrayed,
            // null and DBNull. DevExpress has a separate text for the grayed state and takes its
            // texts from the localizer.
            return Equals(value, ValueChecked) ? "Checked" : "Unchecked";
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; private set; }

        public override string GetDisplayText(object value)
        {
            int i = Items.GetItemIndexByValue(value);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(value);
        }
    }

    public class ImageEditOptions
    {
        public Image Image { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public RepositoryItemPictureEdit()
        {
            ContextImageOptions = new ImageEditOptions();
            ErrorImageOptions = new ImageEditOptions();
            InitialImageOptions = new ImageEditOptions();
        }

        public ImageEditOptions ContextImageOptions { get; private set; }
        public ImageEditOptions ErrorImageOptions { get; private set; }
        public ImageEditOptions InitialImageOptions { get; private set; }
        public bool ShowMenu { get; set; } = true;
        public PictureBoxSizeMode SizeMode { get; set; } = PictureBoxSizeMode.Zoom;
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;

        public PopupContainerControl PopupControl
        {
            get { return popupControl; }
            set
            {
                // The panel, shown when the editor drops down, belongs to the editor it is given to;
                // the editor itself shows nothing new.
                popupControl = value;
                if (value != null && OwnerEdit is PopupContainerEdit) value.OwnerEdit = (PopupContainerEdit)OwnerEdit;
            }
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            SeparatorChar = ',';
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public CheckedListBoxItemCollection Items { get; private set; }
        public char SeparatorChar { get; set; }

        object dataSource;
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; LoadItems(); }
        }

        string displayMember, valueMember;
        public string DisplayMember { get { return displayMember; } set { displayMember = value; LoadItems(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; LoadItems(); } }

        /// <summary>Fills the items from the bound list.</summary>
        void LoadItems()
        {
            if (dataSource == null) return;
            Items.BeginUpdate();
            Items.Clear();
            foreach (object row in ListHelper.GetList(dataSource))
            {
                object value = string.IsNullOrEmpty(valueMember) ? row : ListHelper.GetValue(row, valueMember);
                object text = string.IsNullOrEmpty(displayMember) ? value : ListHelper.GetValue(row, displayMember);
                Items.Add(new CheckedListBoxItem(value, text == null ? string.Empty : text.ToString()));
            }
            Items.EndUpdate();
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember, valueMember;

        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnPropertiesChanged(); } }
        public object NullValue { get; set; }
        public bool ShowFooter { get; set; } = true;

        /// <summary>The rows of the data source, in order.</summary>
        public IList GetRows() { return ListHelper.GetList(dataSource); }

        /// <summary>The row whose value member equals the key, or null.</summary>
        public object GetRowByKeyValue(object key)
        {
            if (key == null || key == DBNull.Value) return null;
            foreach (object row in GetRows())
            {
                object v = string.IsNullOrEmpty(valueMember) ? row : ListHelper.GetValue(row, valueMember);
                if (ListHelper.ValuesEqual(v, key)) return row;
            }
            return null;
        }

        public object GetDisplayValueByKeyValue(object key)
        {
            object row = GetRowByKeyValue(key);
            if (row == null) return null;
            return string.IsNullOrEmpty(displayMember) ? row : ListHelper.GetValue(row, displayMember);
        }

        public override string GetDisplayText(object value)
        {
            object text = GetDisplayValueByKeyValue(value);
            if (text == null) return NullText == null ? string.Empty : NullText.ToString();
            return text.ToString();
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(); }

        public LookUpColumnInfoCollection Columns { get; private set; }

        /// <summary>The value of a field of the row at an index of the data source.</summary>
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList rows = GetRows();
            if (rowIndex < 0 || rowIndex >= rows.Count) return null;
            return ListHelper.GetValue(rows[rowIndex], fieldName);
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView popupView;

        public DevExpress.XtraGrid.Views.Grid.GridView PopupView
        {
            get { return popupView ?? (popupView = new DevExpress.XtraGrid.Views.Grid.GridView()); }
            set { popupView = value; }
        }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit { }

    /// <summary>The repository items a grid holds for its columns.</summary>
    public class RepositoryItemCollection : NotifyingCollection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }

    /// <summary>Reads rows and fields of any data source the editors and grids are bound to.</summary>
    public static class ListHelper
    {
        public static IList GetList(object dataSource)
        {
            return GetList(dataSource, null);
        }

        public static IList GetList(object dataSource, string dataMember)
        {
            if (dataSource == null) return new object[0];
            if (dataSource is System.Data.DataSet && !string.IsNullOrEmpty(dataMember)) return ((System.Data.DataSet)dataSource).Tables[dataMember].DefaultView;
            if (dataSource is System.Data.DataSet && ((System.Data.DataSet)dataSource).Tables.Count > 0) return ((System.Data.DataSet)dataSource).Tables[0].DefaultView;
            if (dataSource is System.Data.DataTable) return ((System.Data.DataTable)dataSource).DefaultView;
            if (dataSource is IListSource) return ((IListSource)dataSource).GetList();
            if (dataSource is IList) return (IList)dataSource;
            var list = new ArrayList();
            if (dataSource is IEnumerable) foreach (object o in (IEnumerable)dataSource) list.Add(o);
            return list;
        }

        /// <summary>The field of a row (DataRowView, DataRow or object property); null when absent.</summary>
        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var drv = row as System.Data.DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            var dr = row as System.Data.DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }

        public static void SetValue(object row, string field, object value)
        {
            var drv = row as System.Data.DataRowView;
            if (drv != null) { drv.Row[field] = value ?? DBNull.Value; return; }
            var dr = row as System.Data.DataRow;
            if (dr != null) { dr[field] = value ?? DBNull.Value; return; }
            PropertyDescriptor pd = row == null ? null : TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null && !pd.IsReadOnly) pd.SetValue(row, value);
        }

        /// <summary>The field names of the rows of a list.</summary>
        public static List<string> GetFieldNames(IList list)
        {
            var names = new List<string>();
            PropertyDescriptorCollection props = list is ITypedList ? ((ITypedList)list).GetItemProperties(null)
                : list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : null;
            if (props != null) foreach (PropertyDescriptor pd in props) names.Add(pd.Name);
            return names;
        }

        public static bool ValuesEqual(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            return a.ToString() == b.ToString();
        }
    }
}
