// Stand-in for DevExpress XtraEditors CheckEdit, RadioGroup, SpinEdit, PictureEdit, ListBoxControl, CheckedListBoxControl,
// written from this code's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box; Text is Properties.Caption, EditValue is ValueChecked/ValueUnchecked; a radio-style check unchecks
    /// the others of its RadioGroupIndex.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { Size = new Size(75, 19); }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        protected override Control CreateInnerControl() { return new CheckBox { AutoSize = false, UseVisualStyleBackColor = true }; }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        private CheckBox Box { get { return (CheckBox)inner; } }

        protected override void HookInner(Control c)
        {
            base.HookInner(c);
            ((CheckBox)c).CheckStateChanged += (s, e) =>
            {
                if (updating > 0) return;
                object v = Box.CheckState == CheckState.Checked ? Properties.ValueChecked : Box.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked;
                if (SetEditValue(v, false)) OnCheckChanged();
                else UpdateDisplay();
            };
        }

        public override string Text
        {
            get { return base.Properties == null ? "" : Properties.Caption; }
            set { if (base.Properties != null) Properties.Caption = value ?? ""; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties == null || inner == null) return;
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
            Box.ThreeState = Properties.AllowGrayed;
            Box.Appearance = System.Windows.Forms.Appearance.Normal;
        }

        public bool Checked
        {
            get { return Properties.IsChecked(EditValue); }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return EditValue != null && Equals(EditValue, Properties.ValueGrayed) && Properties.AllowGrayed ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked; }
            set
            {
                object v = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked;
                bool was = Checked;
                if (SetEditValue(v, true) && was != Checked) OnCheckChanged();
            }
        }

        public override object EditValue
        {
            get { return base.EditValue ?? Properties.ValueUnchecked; }
            set
            {
                bool was = Checked;
                if (SetEditValue(value, true) && was != Checked) OnCheckChanged();
            }
        }

        protected override void UpdateDisplay()
        {
            updating++;
            try { Box.CheckState = CheckState; }
            finally { updating--; }
        }

        private void OnCheckChanged()
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked) other.Checked = false;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }

        public void Toggle() { Checked = !Checked; }
    }

    public class ToggleSwitch : CheckEdit
    {
        public bool IsOn { get { return Checked; } set { Checked = value; } }
        public event EventHandler Toggled { add { CheckedChanged += value; } remove { CheckedChanged -= value; } }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> buttons = new List<RadioButton>();

        public RadioGroup() { Size = new Size(100, 96); }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }

        public event EventHandler SelectedIndexChanged;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties == null) return;
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, AutoSize = true, Tag = i };
                int index = i;
                rb.CheckedChanged += (s, e) => { if (updating == 0 && rb.Checked) SelectedIndex = index; };
                buttons.Add(rb);
                Controls.Add(rb);
            }
            LayoutButtons();
            UpdateDisplay();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutButtons(); }

        private void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns : (Height < 40 ? n : 1);
            int rows = (n + cols - 1) / cols;
            int w = Math.Max(1, (Width - 4) / cols), h = Math.Max(1, (Height - 4) / rows);
            for (int i = 0; i < n; i++) buttons[i].Bounds = new Rectangle(2 + (i % cols) * w, 2 + (i / cols) * h, w, Math.Min(h, 24));
        }

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set
            {
                object v = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                int old = SelectedIndex;
                SetEditValue(v, true);
                if (old != SelectedIndex)
                {
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                    Properties.RaiseSelectedIndexChanged(this);
                }
            }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                int old = SelectedIndex;
                SetEditValue(value, true);
                if (old != SelectedIndex)
                {
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                    Properties.RaiseSelectedIndexChanged(this);
                }
            }
        }

        protected override void UpdateDisplay()
        {
            updating++;
            try
            {
                int idx = SelectedIndex;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == idx;
            }
            finally { updating--; }
        }
    }

    /// <summary>A numeric editor; Value/EditValue is a decimal (MinValue = MaxValue = 0 means no limits).</summary>
    public class SpinEdit : BaseEdit
    {
        public SpinEdit() { OnPropertiesChanged(); }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        protected override Control CreateInnerControl() { return new NumericUpDown { Minimum = -1000000000, Maximum = 1000000000 }; }

        private NumericUpDown Spin { get { return (NumericUpDown)inner; } }

        protected override void HookInner(Control c)
        {
            base.HookInner(c);
            ((NumericUpDown)c).ValueChanged += (s, e) => { if (updating == 0) SetEditValue(Spin.Value, false); };
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties == null || inner == null) return;
            updating++;
            try
            {
                bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
                Spin.Minimum = limited ? Properties.MinValue : -1000000000;
                Spin.Maximum = limited ? Math.Max(Properties.MinValue, Properties.MaxValue) : 1000000000;
                Spin.Increment = Properties.Increment;
                Spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
                Spin.ReadOnly = Properties.ReadOnly;
            }
            finally { updating--; }
        }

        public decimal Value
        {
            get { return EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        public override string Text { get { return Value.ToString(); } set { if (decimal.TryParse(value, out decimal d)) Value = d; } }

        protected override void UpdateDisplay()
        {
            updating++;
            try { Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, Value)); }
            finally { updating--; }
        }
    }

    public class CalcEdit : SpinEdit { }

    /// <summary>A picture box; EditValue is the Image (or its bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        public PictureEdit() { Size = new Size(100, 96); }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        protected override Control CreateInnerControl() { return new PictureView(this); }

        private PictureBox Box { get { return (PictureBox)inner; } }

        public Image Image
        {
            get { return EditValue as Image ?? Box.Image; }
            set { EditValue = value; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            inner?.Invalidate();
        }

        /// <summary>Where the picture is drawn in a box: Clip (the default) at ZoomPercent, Squeeze shrunk to fit, never enlarged;
        /// centred, as the default PictureAlignment MiddleCenter has it (the code sets no other).</summary>
        private Rectangle PictureBounds(Size box, Size picture)
        {
            float scale = Properties.ZoomPercent / 100f;
            if (Properties.SizeMode == PictureSizeMode.Squeeze) scale = Math.Min(1f, Math.Min((float)box.Width / picture.Width, (float)box.Height / picture.Height));
            var size = new Size((int)(picture.Width * scale), (int)(picture.Height * scale));
            return new Rectangle(new Point((box.Width - size.Width) / 2, (box.Height - size.Height) / 2), size);
        }

        /// <summary>The picture box drawing the picture where PictureBounds places it.</summary>
        private sealed class PictureView : PictureBox
        {
            private readonly PictureEdit owner;
            // not double-buffered: under Mono a double-buffered box draws nothing of a 24-bit picture (a JPEG) starting at or left of its edge
            public PictureView(PictureEdit owner) { this.owner = owner; ResizeRedraw = true; DoubleBuffered = false; }
            protected override void OnPaint(PaintEventArgs pe)
            {
                if (Image != null && Image.Width > 0 && Image.Height > 0) pe.Graphics.DrawImage(Image, owner.PictureBounds(ClientSize, Image.Size));
            }
        }

        protected override void UpdateDisplay()
        {
            object v = EditValue;
            if (v is Image img) Box.Image = img;
            else if (v is byte[] bytes && bytes.Length > 0)
            {
                try { Box.Image = Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { Box.Image = null; }
            }
            else Box.Image = null;
        }

        public void LoadImage() { }
        public void CopyImage() { if (Image != null) Clipboard.SetImage(Image); }
    }

    public class ImageEdit : PictureEdit { }

    public class HyperLinkEdit : ButtonEdit
    {
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
        public event EventHandler OpenLink;
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); OpenLink?.Invoke(this, e); Properties.RaiseOpenLink(this); }
    }

    public class BaseListBoxControl : ListBox, ISupportInitialize
    {
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public new object DataSource { get { return base.DataSource; } set { base.DataSource = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : BaseListBoxControl
    {
    }

    public class ImageListBoxControl : ListBoxControl { }

    /// <summary>A checked list of CheckedListBoxItem (value, description, state).</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items.CollectionChanged += (s, e) => Refill();
            base.ItemCheck += (s, e) =>
            {
                if (refilling) return;
                if (e.Index < Items.Count) Items[e.Index].CheckState = e.NewValue;
                ItemCheck?.Invoke(this, new ItemCheckEventArgs(e.Index, e.NewValue, e.CurrentValue));
                BeginInvokeSafe(() => ItemChecking?.Invoke(this, EventArgs.Empty));
            };
        }

        private bool refilling;

        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public new event ItemCheckEventHandler ItemCheck;
        public event EventHandler ItemChecking;
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public int CheckedItemsCount { get { int n = 0; foreach (var i in Items) if (i.CheckState == CheckState.Checked) n++; return n; } }

        public new List<CheckedListBoxItem> CheckedItems
        {
            get { var l = new List<CheckedListBoxItem>(); foreach (var i in Items) if (i.CheckState == CheckState.Checked) l.Add(i); return l; }
        }

        public void BeginInit() { }
        public void EndInit() { }
        public void CheckAll() { foreach (var i in Items) i.CheckState = CheckState.Checked; Refill(); }
        public void UnCheckAll() { foreach (var i in Items) i.CheckState = CheckState.Unchecked; Refill(); }
        public CheckState GetItemCheckState(int index) { return Items[index].CheckState; }
        public void SetItemCheckState(int index, CheckState state) { Items[index].CheckState = state; Refill(); }
        public new void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }
        public new bool GetItemChecked(int index) { return Items[index].CheckState == CheckState.Checked; }
        public object GetItemValue(int index) { return Items[index].Value; }

        private void BeginInvokeSafe(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        private void Refill()
        {
            refilling = true;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                foreach (var i in Items) base.Items.Add(i, i.CheckState);
                EndUpdate();
            }
            finally { refilling = false; }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9, Other }
    public enum ValidationMode { Manual, Auto }
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public abstract bool Validate(Control control, object value);
    }

    public class ValidationRule : ValidationRuleBase
    {
        public override bool Validate(Control control, object value) { return true; }
    }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionValidationRule() { }
        public ConditionValidationRule(string ruleName, ConditionOperator op, object value1) { ConditionOperator = op; Value1 = value1; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool CaseSensitive { get; set; }

        public override bool Validate(Control control, object value)
        {
            string s = Convert.ToString(value);
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank: return !string.IsNullOrWhiteSpace(s);
                case ConditionOperator.IsBlank: return string.IsNullOrWhiteSpace(s);
                case ConditionOperator.Equals: return s == Convert.ToString(Value1);
                case ConditionOperator.NotEquals: return s != Convert.ToString(Value1);
                case ConditionOperator.Contains: return s.Contains(Convert.ToString(Value1));
                default: return true;
            }
        }
    }

    /// <summary>Checks the rules set per control and shows the failing ones through a WinForms ErrorProvider.</summary>
    public class ValidationProvider : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errors = new ErrorProvider();

        public ValidationProvider() { }
        public ValidationProvider(System.ComponentModel.IContainer container) { container?.Add(this); }

        public ValidationMode ValidationMode { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null) rules.Remove(control); else rules[control] = rule;
            if (ValidationMode == ValidationMode.Auto && rule != null) control.Validated += (s, e) => Validate(control);
        }

        public ValidationRuleBase GetValidationRule(Control control) { rules.TryGetValue(control, out var r); return r; }

        public bool Validate()
        {
            bool ok = true;
            foreach (var c in rules.Keys) ok &= Validate(c);
            return ok;
        }

        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule)) return true;
            object value = control is BaseEdit be ? be.EditValue : control.Text;
            bool ok = rule.Validate(control, value);
            errors.SetError(control, ok ? "" : rule.ErrorText ?? "");
            return ok;
        }

        public IList<Control> GetInvalidControls()
        {
            var l = new List<Control>();
            foreach (var c in rules.Keys) if (!string.IsNullOrEmpty(errors.GetError(c))) l.Add(c);
            return l;
        }

        public void RemoveControlError(Control control) { errors.SetError(control, ""); }
    }

    public class DXErrorProvider : System.ComponentModel.Component
    {
        private readonly ErrorProvider errors = new ErrorProvider();
        private readonly List<Control> withErrors = new List<Control>();
        public DXErrorProvider() { }
        public DXErrorProvider(System.ComponentModel.IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get; set; }
        public bool HasErrors { get { return withErrors.Count > 0; } }
        public void SetError(Control control, string text) { SetError(control, text, ErrorType.Default); }
        public void SetError(Control control, string text, ErrorType type)
        {
            errors.SetError(control, text ?? "");
            withErrors.Remove(control);
            if (!string.IsNullOrEmpty(text)) withErrors.Add(control);
        }
        public string GetError(Control control) { return errors.GetError(control); }
        public void ClearErrors() { foreach (var c in withErrors) errors.SetError(c, ""); withErrors.Clear(); }
    }
}
