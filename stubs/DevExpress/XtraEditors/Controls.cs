// Stand-in for DevExpress XtraEditors.Controls (editor buttons, item collections, event args, enums), written from this code's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, OK, Plus, Minus, Redo, Undo, Delete, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Search, Clear, Separator }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, Radio, UserDefined }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum TextEditValidationMode { Default }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption)
        {
            Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; ToolTip = toolTip; Tag = tag;
        }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, DefaultBoolean enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, true) { }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The text a plain button shows for this kind.</summary>
        public string GlyphText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▾";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "×";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.OK: return "OK";
                    default: return "…";
                }
            }
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        private bool onlyDefault;
        public event EventHandler CollectionChanged;

        /// <summary>The editor's default button; replaced by the first button the code adds.</summary>
        internal void AddDefault(EditorButton b) { Add(b); onlyDefault = true; }

        public new void Add(EditorButton b)
        {
            if (onlyDefault) { onlyDefault = false; base.Clear(); }
            b.Index = Count;
            base.Add(b);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public new void Clear() { onlyDefault = false; base.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public int VisibleCount { get { int n = 0; foreach (var b in this) if (b.Visible) n++; return n; } }
    }

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : this(oldValue, newValue) { Cancel = cancel; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; set; }
    }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public string ErrorText { get; set; }
        public Exception Exception { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
        public object Value { get; set; }
    }

    public enum ExceptionMode { Default, DisplayError, Ignore, NoAction, ThrowException }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    /// <summary>Items of a combo box; raises CollectionChanged so the editor can refill its list.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        public event EventHandler CollectionChanged;
        private int lockCount;

        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { int i = List.Add(item); return i; }
        public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) List.Add(i); EndUpdate(); }
        public void AddRange(ICollection items) { BeginUpdate(); foreach (var i in items) List.Add(i); EndUpdate(); }
        public void Insert(int index, object item) { List.Insert(index, item); }
        public void Remove(object item) { List.Remove(item); }
        public bool Contains(object item) { return List.Contains(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public void BeginUpdate() { lockCount++; }
        public void EndUpdate() { if (--lockCount <= 0) { lockCount = 0; Changed(); } }
        public void Assign(ComboBoxItemCollection other) { BeginUpdate(); Clear(); foreach (var i in other) List.Add(i); EndUpdate(); }
        protected override void OnClearComplete() { Changed(); }
        protected override void OnInsertComplete(int index, object value) { Changed(); }
        protected override void OnRemoveComplete(int index, object value) { Changed(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Changed(); }
        private void Changed() { if (lockCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description; }
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public event EventHandler CollectionChanged;
        public new void Add(CheckedListBoxItem item) { base.Add(item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void Add(object value) { Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
        public void Add(object value, bool isChecked) { Add(new CheckedListBoxItem(value, isChecked)); }
        public void AddRange(CheckedListBoxItem[] items) { base.AddRange(items); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void BeginUpdate() { }
        public void EndUpdate() { CollectionChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>The checked items' values.</summary>
        public List<object> GetCheckedValues()
        {
            var list = new List<object>();
            foreach (var i in this) if (i.CheckState == CheckState.Checked) list.Add(i.Value);
            return list;
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;
        public new void Add(RadioGroupItem item) { base.Add(item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value) || Convert.ToString(this[i].Value) == Convert.ToString(value)) return i;
            return -1;
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] cols) { base.AddRange(cols); }
    }
}
