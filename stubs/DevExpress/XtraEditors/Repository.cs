// Stand-in for DevExpress XtraEditors.Repository (the Properties bags of the editors) and XtraEditors.Mask, written from this code's calls.
// A change of a setting raises PropertiesChanged so that the editor owning it applies it to its WinForms control.
using System;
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
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool BeepOnError { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Validated;
        public event CancelEventHandler Validating;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;

        public string Name { get; set; }
        public object Tag { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public string NullText { get; set; } = "";
        public string AccessibleName { get; set; }
        public bool Enabled { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }
        public virtual void Assign(RepositoryItem item) { }

        public virtual BaseEdit CreateEditor() { return new TextEdit(); }
        public virtual ViewInfo.BaseEditViewInfo CreateViewInfo() { return new ViewInfo.BaseEditViewInfo(this); }
        public virtual Drawing.BaseEditPainter CreatePainter() { return new Drawing.BaseEditPainter(); }

        /// <summary>The text shown for a value: CustomDisplayText handlers, else DisplayFormat.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            string text = DisplayFormat.GetDisplayText(editValue);
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        public string GetDisplayText(FormatInfo format, object editValue) { return (format ?? DisplayFormat).GetDisplayText(editValue); }

        protected internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        protected internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        protected internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        protected internal void RaiseValidated(object sender) { Validated?.Invoke(sender, EventArgs.Empty); }
        protected internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        protected internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        protected internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        protected internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        protected internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
        protected internal void RaiseEnter(object sender) { Enter?.Invoke(sender, EventArgs.Empty); }
        protected internal void RaiseLeave(object sender) { Leave?.Invoke(sender, EventArgs.Empty); }
        protected internal object RaiseParseEditValue(object sender, object value)
        {
            if (ParseEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value);
            ParseEditValue(sender, e);
            return e.Value;
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }

    public class PersistentRepository : Component, ISupportInitialize
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private CharacterCasing casing;

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get { return passwordChar != '\0'; } set { PasswordChar = value ? '*' : '\0'; } }
        public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool HideSelection { get; set; } = true;
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoCompleteSource AutoCompleteSource { get; set; }
        public AutoCompleteStringCollection AutoCompleteCustomSource { get; set; }
        public override BaseEdit CreateEditor() { return new TextEdit(); }

        /// <summary>The text shown for a value: a mask used as display format, else DisplayFormat.</summary>
        public override string GetDisplayText(object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(Mask.EditMask) && editValue is IFormattable f && !(editValue is DateTime))
                return f.ToString(Mask.EditMask, null);
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.DateTime && !string.IsNullOrEmpty(Mask.EditMask) && editValue is DateTime d)
                return d.ToString(Mask.EditMask);
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
            if (GetType() == typeof(RepositoryItemButtonEdit) || GetType() == typeof(RepositoryItemHyperLinkEdit)) Buttons.AddDefault(new EditorButton(ButtonPredefines.Ellipsis));
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public bool ButtonsStyle { get; set; }
        public override BaseEdit CreateEditor() { return new ButtonEdit(); }

        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons.AddDefault(new EditorButton(ButtonPredefines.Combo));
        }

        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
        public event CancelEventHandler QueryPopUp;

        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        public bool ShowPopupCloseButton { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ImmediatePopup { get; set; }

        protected internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        protected internal bool RaiseQueryPopUp(object sender) { var e = new CancelEventArgs(); QueryPopUp?.Invoke(sender, e); return !e.Cancel; }
        protected internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); Closed?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event ProcessNewValueEventHandler ProcessNewValue;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get; set; }
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public bool UseCtrlScroll { get; set; }
        public bool CycleOnDblClick { get; set; }
        public bool ValidateOnEnter { get; set; }
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(); }

        protected internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public ImageList SmallImages { get; set; }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "yyyy-MM-dd";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "yyyy-MM-dd";
        }

        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return VistaTimeProperties; } }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public override BaseEdit CreateEditor() { return new DateEdit(); }

        /// <summary>The format the date is shown in: a date-time mask used as display format, else DisplayFormat.</summary>
        public string DateFormat
        {
            get
            {
                if (Mask.MaskType == MaskType.DateTime && !string.IsNullOrEmpty(Mask.EditMask) && Mask.EditMask.Length > 1) return Mask.EditMask;
                string f = DisplayFormat.FormatString;
                if (string.IsNullOrEmpty(f)) return "yyyy-MM-dd";
                if (f.Length == 1 && f != "d") return f;
                return f == "d" ? "yyyy-MM-dd" : f.Replace("{0:", "").Replace("}", "");
            }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override BaseEdit CreateEditor() { return new TimeEdit(); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public int LinesCount { get; set; }
        public override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemMemoEdit { }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue, maxValue = 100, increment = 1;
        private bool isFloatValue = true;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() { return new SpinEdit(); }
    }

    public class RepositoryItemCalcEdit : RepositoryItemSpinEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        private CheckStyles checkStyle;

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public event EventHandler QueryCheckStateByValue;

        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public HorzAlignment GlyphAlignment { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public bool FullFocusRect { get; set; }
        public override BaseEdit CreateEditor() { return new CheckEdit(); }
        public override ViewInfo.BaseEditViewInfo CreateViewInfo() { return new ViewInfo.CheckEditViewInfo(this); }
        public override Drawing.BaseEditPainter CreatePainter() { return new Drawing.CheckEditPainter(); }

        /// <summary>Whether a value (bool, ValueChecked, "1"/"true") stands for checked.</summary>
        public bool IsChecked(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (Equals(value, ValueChecked)) return true;
            if (Equals(value, ValueUnchecked)) return false;
            if (value is bool b) return b;
            string s = Convert.ToString(value);
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == Convert.ToString(ValueChecked);
        }

        protected internal void RaiseCheckedChanged(object sender)
        {
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
            CheckStateChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public enum StyleIndeterminate { Inactive, Unchecked, Grayed }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit { }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public event EventHandler SelectedIndexChanged;
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public bool EnableFocusRect { get; set; }
        public override BaseEdit CreateEditor() { return new RadioGroup(); }
        protected internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        private int zoomPercent = 100;
        public int ZoomPercent { get { return zoomPercent; } set { zoomPercent = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public bool ShowZoomSubMenu { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public DefaultBoolean ShowCameraMenuItem { get; set; }
        public bool ShowScrollBars { get; set; }
        public PictureStoreMode PictureStoreMode { get; set; }
        public override BaseEdit CreateEditor() { return new PictureEdit(); }
    }

    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum ScrollBarVisibility { Auto, Never, Always }

    public class RepositoryItemImageEdit : RepositoryItemPictureEdit { }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event EventHandler OpenLink;
        public bool SingleClick { get; set; }
        public Color LinkColor { get; set; }
        protected internal void RaiseOpenLink(object sender) { OpenLink?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;
        public bool StoreColorAsInteger { get; set; }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public bool ShowMoreColorsButton { get; set; } = true;
        public bool ShowWebSafeColors { get; set; }
        public bool AutomaticColor2 { get; set; }
        public Color AutomaticColor { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public bool Stopped { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public TickStyle TickStyle { get; set; }
        public bool ShowValueToolTip { get; set; }
    }

    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";

        public event ProcessNewValueEventHandler ProcessNewValue;

        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public bool AcceptEditorTextAsNewValue { get; set; }

        /// <summary>The rows of DataSource (a DataTable, DataView, DataSet's first table or any list).</summary>
        public System.Collections.IList GetRows() { return LookUpData.GetRows(dataSource); }

        /// <summary>The row whose ValueMember equals value, or null.</summary>
        public object GetRowByKeyValue(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            foreach (var row in GetRows())
            {
                object v = string.IsNullOrEmpty(valueMember) ? row : LookUpData.GetValue(row, valueMember);
                if (Equals(v, value) || (v != null && Convert.ToString(v) == Convert.ToString(value))) return row;
            }
            return null;
        }

        public object GetDataSourceRowByKeyValue(object value) { return GetRowByKeyValue(value); }

        public object GetDisplayValueByKeyValue(object value)
        {
            var row = GetRowByKeyValue(value);
            if (row == null) return null;
            return string.IsNullOrEmpty(displayMember) ? row : LookUpData.GetValue(row, displayMember);
        }

        public object GetKeyValueByDisplayText(string text)
        {
            foreach (var row in GetRows())
            {
                object d = string.IsNullOrEmpty(displayMember) ? row : LookUpData.GetValue(row, displayMember);
                if (Convert.ToString(d) == text) return string.IsNullOrEmpty(valueMember) ? row : LookUpData.GetValue(row, valueMember);
            }
            return null;
        }

        public object GetKeyValue(int index)
        {
            var rows = GetRows();
            if (index < 0 || index >= rows.Count) return null;
            return string.IsNullOrEmpty(valueMember) ? rows[index] : LookUpData.GetValue(rows[index], valueMember);
        }

        protected internal bool RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            ProcessNewValue?.Invoke(sender, e);
            return e.Handled;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public override BaseEdit CreateEditor() { return new LookUpEdit(); }
        public void PopulateColumns() { }
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        private XtraGrid.Views.Grid.GridView view;
        public XtraGrid.Views.Grid.GridView View { get { return view ?? (view = new XtraGrid.Views.Grid.GridView()); } set { view = value; } }
        public PopupFilterMode PopupFilterMode { get; set; }
        public bool ShowAddNewButton { get; set; }
        public override BaseEdit CreateEditor() { return new GridLookUpEdit(); }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public override BaseEdit CreateEditor() { return new SearchLookUpEdit(); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public bool SelectAllItemVisible { get; set; } = true;
        public char SeparatorChar { get; set; } = ',';
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(); }
    }

    /// <summary>Reads rows and fields of a lookup's data source (DataTable/DataView/DataSet/IList of objects).</summary>
    public static class LookUpData
    {
        public static System.Collections.IList GetRows(object source)
        {
            if (source is System.Data.DataSet ds) source = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (source is System.Data.DataTable dt) source = dt.DefaultView;
            if (source is System.ComponentModel.IListSource ls) source = ls.GetList();
            if (source is System.Collections.IList list) return list;
            var l = new List<object>();
            if (source is System.Collections.IEnumerable e) foreach (var o in e) l.Add(o);
            return l;
        }

        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            if (row is System.Data.DataRowView rv) return rv.Row.Table.Columns.Contains(field) ? rv[field] : null;
            if (row is System.Data.DataRow r) return r.Table.Columns.Contains(field) ? r[field] : null;
            if (row is System.Collections.IDictionary d) return d.Contains(field) ? d[field] : null;
            var p = TypeDescriptor.GetProperties(row).Find(field, true);
            if (p != null) return p.GetValue(row);
            var f = row.GetType().GetField(field);
            return f?.GetValue(row);
        }
    }
}
