// Stand-in for DevExpress XtraEditors.BaseEdit / TextEdit / ButtonEdit / MemoEdit, written from this code's calls:
// each editor hosts a WinForms control, holds its EditValue and raises EditValueChanging/EditValueChanged and the key events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private bool tabStop = true;
        protected Control inner;
        protected int updating;

        public BaseEdit()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            inner = CreateInnerControl();
            if (inner != null)
            {
                Controls.Add(inner);
                HookInner(inner);
            }
            base.TabStop = inner == null;
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;

        public RepositoryItem Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public bool InplaceType { get; set; }
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public virtual string EditorTypeName { get { return GetType().Name; } }
        public Control InnerControl { get { return inner; } }

        public new bool TabStop
        {
            get { return tabStop; }
            set { tabStop = value; if (inner != null) inner.TabStop = value; else base.TabStop = value; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        public virtual object OldEditValue { get; protected set; }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        protected virtual Control CreateInnerControl() { return null; }

        /// <summary>Sets the value: asks EditValueChanging handlers, stores, shows it, raises EditValueChanged.</summary>
        protected internal bool SetEditValue(object value, bool updateDisplay)
        {
            if (Equals(value, editValue)) { if (updateDisplay) UpdateDisplay(); return true; }
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            properties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            IsModified = true;
            if (updateDisplay) UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        /// <summary>Shows the current EditValue in the inner control.</summary>
        protected virtual void UpdateDisplay() { Invalidate(); }

        protected virtual void OnPropertiesChanged()
        {
            var a = properties.Appearance;
            Control target = inner ?? this;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) target.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) target.ForeColor = a.ForeColor;
            if (a.Options.UseFont) target.Font = a.Font;
        }

        public virtual string GetDisplayText() { return properties.GetDisplayText(editValue); }

        public virtual void Reset() { EditValue = null; }
        public virtual bool DoValidate() { var e = new CancelEventArgs(); properties.RaiseValidating(this, e); if (!e.Cancel) properties.RaiseValidated(this); return !e.Cancel; }
        public void SendKey(object message, KeyEventArgs e) { OnKeyDown(e); }
        public virtual void SelectAll() { }

        protected virtual void HookInner(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseMove += (s, e) => OnMouseMove(e);
            c.MouseEnter += (s, e) => OnMouseEnter(e);
            c.MouseLeave += (s, e) => OnMouseLeave(e);
            c.GotFocus += (s, e) => OnGotFocus(e);
            c.LostFocus += (s, e) => OnLostFocus(e);
            c.PreviewKeyDown += (s, e) => { if (e.KeyData == (Keys.Alt | Keys.Down)) e.IsInputKey = true; OnPreviewKeyDown(e); }; // the editor's key: Mono's form would move the focus on it
        }

        /// <summary>WinForms validates the editor itself when the focus leaves it (its inner control too): raised once per leave.</summary>
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }
        protected override void OnValidated(EventArgs e) { Leaving(() => { base.OnValidated(e); properties.RaiseValidated(this); }); }
        protected override void OnLeave(EventArgs e) { Leaving(() => base.OnLeave(e)); }
        protected override void OnEnter(EventArgs e) { if (!Deferred()) base.OnEnter(e); }

        private void Leaving(Action raise)
        {
            if (this == pending) return; // entered by a leave's handler and not yet refocused: it is not left
            BaseEdit was = leaving; leaving = this; refocus = null;
            try { raise(); }
            finally { leaving = was; }
            BaseEdit target = refocus; refocus = null;
            if (target != null && target.IsHandleCreated && !target.IsDisposed) { pending = target; target.BeginInvoke(() => target.Refocus()); }
        }

        /// <summary>An editor of the form being left that is entered while the leave's handler runs (a Control.Focus() on it) is
        /// refocused once the leave is done, as by its own Focus(): Mono goes on to the clicked box and would leave it again.</summary>
        private bool Deferred()
        {
            if (leaving == null || leaving.FindForm() != FindForm()) return false;
            refocus = this;
            return true;
        }

        /// <summary>The editor whose Leave or Validated runs: Mono then goes on to focus the control left for, so a Focus() of any editor
        /// from such a handler (to keep a refused value's box, or to send the user to another box) takes effect once the leave is done,
        /// as it does under Windows. A leave raised by a click: Mono captures the mouse for the box clicked once the leave is done, and
        /// the button's release went to the handler's message box, so that box kept the mouse (the next clicks, on a list's row or the
        /// editor's ▼, went to it): it is released.</summary>
        private static BaseEdit leaving, refocus, pending;

        protected override void OnGotFocus(EventArgs e)
        {
            if (Deferred()) return;
            if (inner != null && !inner.Focused && inner.CanFocus) { inner.Focus(); return; }
            base.OnGotFocus(e);
            properties.RaiseEnter(this);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            properties.RaiseLeave(this);
        }

        public override bool Focused { get { return base.Focused || (inner != null && inner.ContainsFocus); } }

        private void Refocus()
        {
            Control clicked = FindForm()?.ActiveControl;
            while (clicked is ContainerControl c && c.ActiveControl != null) clicked = c.ActiveControl;
            if (clicked != null && clicked.Capture && MouseButtons == MouseButtons.None) clicked.Capture = false;
            pending = null;
            Focus();
        }

        /// <summary>Gives the focus to the inner control (so the editor is entered once).</summary>
        public new bool Focus()
        {
            if (leaving != null) { refocus = this; return false; }
            if (inner != null && inner.CanFocus) return inner.Focus();
            return base.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                OnEnterKeyCommit();
                Parent?.SelectNextControl(this, !e.Shift, true, true, true);
                e.Handled = true;
            }
            else if (!e.Handled && e.KeyCode == Keys.Enter) OnEnterKeyCommit();
        }

        protected virtual void OnEnterKeyCommit() { }

        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (!e.Handled) properties.RaiseKeyUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (!e.Handled) properties.RaiseKeyPress(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this); }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        /// <summary>Lays the inner control over what the docked buttons leave (Mono does not grow a docked text box's height).</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (inner == null) return;
            Rectangle r = ClientRectangle;
            foreach (Control c in Controls)
            {
                if (c == inner || !c.Visible) continue;
                if (c.Dock == DockStyle.Left) { r.X += c.Width; r.Width -= c.Width; }
                else if (c.Dock == DockStyle.Right) r.Width -= c.Width;
            }
            inner.SetBounds(r.X, r.Y, Math.Max(0, r.Width), Math.Max(0, r.Height));
        }

        /// <summary>A layout done while a parent was hidden skipped the buttons (Visible is false there): lay out again once shown.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) PerformLayout();
        }

        protected void RaiseInvalidValue(InvalidValueExceptionEventArgs e) { InvalidValue?.Invoke(this, e); }
    }

    /// <summary>A text box editor; EditValue is the text unless a derived editor parses it.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        protected override Control CreateInnerControl() { return new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D }; }

        protected TextBoxBase Box { get { return inner as TextBoxBase; } }

        protected override void HookInner(Control c)
        {
            base.HookInner(c);
            c.TextChanged += (s, e) => OnInnerTextChanged();
            c.Leave += (s, e) => OnInnerLeave();
        }

        public override string Text
        {
            get { return inner != null ? inner.Text : base.Text; }
            set { SetInnerText(value ?? ""); OnUserText(inner.Text); }
        }

        /// <summary>Sets the inner control's text without treating it as typed.</summary>
        protected void SetInnerText(string text)
        {
            updating++;
            try { if (inner.Text != text) inner.Text = text; }
            finally { updating--; }
        }

        private void OnInnerTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
            if (updating == 0) OnUserText(inner.Text);
        }

        /// <summary>Text typed (or set): the new EditValue.</summary>
        protected virtual void OnUserText(string text)
        {
            object v = Properties.RaiseParseEditValue(this, text);
            if (!SetEditValue(v, false)) return;
        }

        protected virtual void OnInnerLeave() { }

        protected override void UpdateDisplay()
        {
            if (inner == null) return;
            string text = EditValue == null || EditValue == DBNull.Value ? "" : GetDisplayText();
            SetInnerText(text);
        }

        public override string GetDisplayText()
        {
            if (EditValue is string s && Properties.DisplayFormat.FormatType == Utils.FormatType.None && !Properties.Mask.UseMaskAsDisplayFormat) return s;
            return Properties.GetDisplayText(EditValue);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var tb = inner as TextBox;
            if (tb != null)
            {
                tb.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                tb.ReadOnly = Properties.ReadOnly;
                tb.PasswordChar = Properties.PasswordChar;
                tb.CharacterCasing = Properties.CharacterCasing;
                tb.TextAlign = Properties.Appearance.TextOptions.HAlignment == Utils.HorzAlignment.Center ? HorizontalAlignment.Center
                    : Properties.Appearance.TextOptions.HAlignment == Utils.HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                ShowBackColor();
            }
        }

        /// <summary>A disabled editor is drawn greyed (Appearance is the enabled editor's); a read-only one grey unless Appearance sets its colour.</summary>
        private void ShowBackColor()
        {
            if (!(inner is TextBox)) return;
            var a = Properties.Appearance;
            if (!Enabled || (Properties.ReadOnly && !a.Options.UseBackColor)) inner.BackColor = SystemColors.Control;
            else if (!a.Options.UseBackColor) inner.BackColor = SystemColors.Window;
            else if (!a.BackColor.IsEmpty) inner.BackColor = a.BackColor;
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ShowBackColor(); }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            if (Properties.Mask.MaskType == Mask.MaskType.Numeric && !(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '-')) e.Handled = true;
        }

        public int SelectionStart
        {
            get { return Box?.SelectionStart ?? (inner as ComboBox)?.SelectionStart ?? 0; }
            set { if (Box != null) Box.SelectionStart = value; else if (inner is ComboBox c) c.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return Box?.SelectionLength ?? (inner as ComboBox)?.SelectionLength ?? 0; }
            set { if (Box != null) Box.SelectionLength = value; else if (inner is ComboBox c) c.SelectionLength = value; }
        }

        public string SelectedText
        {
            get { return Box?.SelectedText ?? (inner as ComboBox)?.SelectedText ?? ""; }
            set { if (Box != null) Box.SelectedText = value; else if (inner is ComboBox c) c.SelectedText = value; }
        }

        public override void SelectAll() { if (Box != null) Box.SelectAll(); else (inner as ComboBox)?.SelectAll(); }
        public void Select(int start, int length) { if (Box != null) Box.Select(start, length); else (inner as ComboBox)?.Select(start, length); }
        public void DeselectAll() { Box?.DeselectAll(); }
        public void ScrollToCaret() { Box?.ScrollToCaret(); }
        public void Copy() { Box?.Copy(); }
        public void Paste() { Box?.Paste(); }
        public void Cut() { Box?.Cut(); }
        public void Undo() { Box?.Undo(); }
        public void AppendText(string text) { Text = Text + text; }
        public int MaxLength { get { return Properties.MaxLength; } set { Properties.MaxLength = value; } }
    }

    /// <summary>A text editor with buttons on its right; a click raises ButtonClick/ButtonPressed with the button.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly System.Collections.Generic.List<Button> buttonControls = new System.Collections.Generic.List<Button>();

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

        protected virtual bool ShowsButton(EditorButton b) { return b.Visible; }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties == null) return;
            foreach (var c in buttonControls) { Controls.Remove(c); c.Dispose(); }
            buttonControls.Clear();
            foreach (var b in Properties.Buttons)
            {
                if (!ShowsButton(b)) continue;
                var eb = b;
                var btn = new EditorButtonControl { Text = b.Image == null ? b.GlyphText : "", Image = b.Image, Width = b.Width > 0 ? b.Width : 20, Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right, Enabled = b.Enabled, TabStop = false, FlatStyle = FlatStyle.System, Tag = b };
                btn.Click += (s, e) => PerformClick(eb);
                buttonControls.Add(btn);
                Controls.Add(btn);
            }
            if (inner is TextBox tb)
            {
                tb.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
                tb.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            }
        }

        /// <summary>A button of the editor: a click leaves the focus in the text (the editor is not left), as the painted buttons do.</summary>
        private sealed class EditorButtonControl : Button { public EditorButtonControl() { SetStyle(ControlStyles.Selectable, false); } }

        /// <summary>Raises the button events as a click on that button does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (Properties.ReadOnly && !(this is PopupBaseEdit)) { }
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
            OnEditorButtonClick(button);
        }

        protected virtual void OnEditorButtonClick(EditorButton button) { }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Size = new Size(100, 96); }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        protected override Control CreateInnerControl() { return new TextBox { Multiline = true, AutoSize = false, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = true }; }

        public string[] Lines { get { return Box.Lines; } set { Text = string.Join(Environment.NewLine, value ?? new string[0]); } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (inner is TextBox tb && Properties != null)
            {
                tb.ScrollBars = Properties.ScrollBars;
                tb.WordWrap = Properties.WordWrap;
                tb.AcceptsTab = Properties.AcceptsTab;
                tb.AcceptsReturn = Properties.AcceptsReturn;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool move = EnterMoveNextControl;
            EnterMoveNextControl = false;
            try { base.OnKeyDown(e); }
            finally { EnterMoveNextControl = move; }
        }
    }

    public class MemoExEdit : MemoEdit
    {
    }
}
