// Stand-in for DevExpress XtraEditors popup editors (ComboBoxEdit, DateEdit, TimeEdit, LookUpEdit, GridLookUpEdit,
// SearchLookUpEdit, CheckedComboBoxEdit), written from this code's calls: the drop-down is a WinForms ToolStripDropDown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
        public event System.ComponentModel.CancelEventHandler QueryPopUp;

        public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        /// <summary>The control shown in the drop-down, or null for none.</summary>
        protected virtual Control CreatePopupControl() { return null; }

        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var q = new System.ComponentModel.CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            if (q.Cancel || !Properties.RaiseQueryPopUp(this)) return;
            var content = CreatePopupControl();
            if (content == null || !IsHandleCreated) return;
            ClosePopup();
            dropDown?.Dispose(); // the last list
            Size size = Properties.PopupFormSize;
            content.Size = new Size(Math.Max(size.Width > 0 ? size.Width : Width, content.Width > 0 && size.Width <= 0 ? Math.Max(Width, content.Width) : 0), size.Height > 0 ? size.Height : content.Height);
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new PopupDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => OnPopupClosed(PopupCloseMode.Normal);
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
            if (TextKeepsKeyboard && !inner.Focused) inner.Focus(); // a click on the ▼ of another box than the focused one
            dropDown.Show(this, new Point(0, Height));
            if (TextKeepsKeyboard) ((PopupDropDown)dropDown).GiveKeyboardBack(); else content.Focus();
        }

        /// <summary>Whether the text keeps the keyboard while the drop-down shows, as in DevExpress's look-up editors: typing goes on
        /// into the box (and its key handlers), the list's keys are the editor's (<see cref="LookUpEditBase"/>).</summary>
        protected virtual bool TextKeepsKeyboard { get { return false; } }

        /// <summary>Mono's shown drop-down takes the keyboard and keeps it after Close(): the keys and clicks meant for the fields
        /// then went to the closed list. Its item-click handling gives the keyboard back.</summary>
        private sealed class PopupDropDown : ToolStripDropDown
        {
            public void GiveKeyboardBack() { OnItemClicked(new ToolStripItemClickedEventArgs(Items[0])); }
            protected override void OnClosed(ToolStripDropDownClosedEventArgs e) { GiveKeyboardBack(); base.OnClosed(e); }
        }

        public virtual void ClosePopup()
        {
            if (IsPopupOpen) dropDown.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown?.Dispose();
            base.Dispose(disposing);
        }

        public void CancelPopup() { ClosePopup(); }

        protected virtual void OnPopupClosed(PopupCloseMode mode)
        {
            var e = new CloseUpEventArgs(EditValue) { CloseMode = mode };
            CloseUp?.Invoke(this, e);
            Properties.RaiseCloseUp(this, e);
            Closed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the drop-down after a choice and gives the focus back to the text.</summary>
        protected void ChoiceMade()
        {
            ClosePopup();
            inner?.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && ((e.Alt && e.KeyCode == Keys.Down) || e.KeyCode == Keys.F4)) { ShowPopup(); e.Handled = true; return; }
            base.OnKeyDown(e);
        }
    }

    /// <summary>A combo box; EditValue is the chosen item (or typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        protected override Control CreateInnerControl() { return new InnerComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false }; }

        /// <summary>Mono's combo box takes a key, then hands it to its text box, whose key preview went up to the form again:
        /// a form with KeyPreview saw each key twice (Ctrl+S saved twice). The text box's turn stops at the combo.</summary>
        private sealed class InnerComboBox : ComboBox { protected override bool ProcessKeyPreview(ref Message m) { return false; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        private ComboBox Combo { get { return (ComboBox)inner; } }

        protected override bool ShowsButton(EditorButton b) { return base.ShowsButton(b) && b.Kind != ButtonPredefines.Combo && b.Kind != ButtonPredefines.DropDown; }

        protected override void HookInner(Control c)
        {
            base.HookInner(c);
            var combo = (ComboBox)c;
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (updating > 0) return;
                if (combo.SelectedIndex >= 0) SetEditValue(combo.SelectedItem, false);
            };
            combo.DropDown += (s, e) => Properties.RaisePopup(this);
            combo.FontChanged += (s, e) => combo.ItemHeight = Math.Max(combo.Font.Height + 2, TextRenderer.MeasureText("中", combo.Font).Height); // rows a CJK line fits
            combo.KeyPress += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard || Properties.ReadOnly) e.Handled = true; };
        }

        private int lastIndex = -1;

        /// <summary>A new value that changes the chosen item raises SelectedIndexChanged.</summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int idx = SelectedIndex;
            if (idx == lastIndex) return;
            lastIndex = idx;
            OnSelectedIndexChanged();
        }

        protected virtual void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties == null || inner == null) return;
            var combo = Combo;
            updating++;
            try
            {
                string text = combo.Text;
                combo.BeginUpdate();
                combo.Items.Clear();
                foreach (var i in Properties.Items) combo.Items.Add(i ?? "");
                combo.Sorted = Properties.Sorted;
                combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
                combo.EndUpdate();
                combo.MaxLength = Properties.MaxLength;
                combo.Enabled = true;
                int idx = IndexOfValue(EditValue);
                if (idx >= 0) combo.SelectedIndex = idx; else combo.Text = text;
            }
            finally { updating--; }
        }

        private int IndexOfValue(object value)
        {
            if (value == null) return -1;
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Equals(Properties.Items[i], value) || Convert.ToString(Properties.Items[i]) == Convert.ToString(value)) return i;
            return -1;
        }

        protected override void UpdateDisplay()
        {
            updating++;
            try
            {
                int idx = IndexOfValue(EditValue);
                if (idx >= 0 && idx < Combo.Items.Count) { if (Combo.SelectedIndex != idx) Combo.SelectedIndex = idx; }
                else { Combo.SelectedIndex = -1; Combo.Text = EditValue == null || EditValue == DBNull.Value ? "" : GetDisplayText(); }
            }
            finally { updating--; }
        }

        protected override void OnUserText(string text)
        {
            int idx = -1;
            for (int i = 0; i < Properties.Items.Count; i++) if (Convert.ToString(Properties.Items[i]) == text) { idx = i; break; }
            object old = EditValue;
            SetEditValue(idx >= 0 ? Properties.Items[idx] : text, false);
            if (idx >= 0 && Combo.SelectedIndex != idx)
            {
                updating++;
                try { Combo.SelectedIndex = idx; } finally { updating--; }
            }
            else if (idx < 0 && !Equals(old, EditValue) && Combo.SelectedIndex >= 0)
            {
                updating++;
                try { Combo.SelectedIndex = -1; Combo.Text = text; Combo.SelectionStart = text.Length; } finally { updating--; }
            }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value; }
        }

        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set
            {
                if (value >= 0 && value < Properties.Items.Count) EditValue = Properties.Items[value];
                else EditValue = null;
            }
        }

        public override void ShowPopup() { if (inner.IsHandleCreated && Combo.Items.Count > 0) Combo.DroppedDown = true; }
        public override void ClosePopup() { if (inner.IsHandleCreated) Combo.DroppedDown = false; }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
    }

    public class MRUEdit : ComboBoxEdit
    {
    }

    /// <summary>A date editor: text in the display format, a calendar drop-down; EditValue is a DateTime or null.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string s) value = ParseDate(s);
                SetEditValue(Parsed(value), true);
            }
        }

        /// <summary>A date read from text or the calendar, as the Properties' ParseEditValue handlers store it.</summary>
        private object Parsed(object d) { return d == null ? null : Properties.RaiseParseEditValue(this, d); }

        private static object ParseDate(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            if (DateTime.TryParse(s, out DateTime d)) return d;
            string[] formats = { "yyyyMMdd", "yyyyMMddHHmmss", "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss", "yyyy-MM-dd", "yyyy/MM/dd" };
            if (DateTime.TryParseExact(s.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        public override string GetDisplayText()
        {
            if (EditValue is DateTime d) return d.ToString(Properties.DateFormat);
            return Convert.ToString(EditValue);
        }

        protected override void OnUserText(string text)
        {
            // typed text becomes the value once it reads as a date (or is emptied)
            if (string.IsNullOrWhiteSpace(text)) { SetEditValue(null, false); return; }
            var d = ParseDate(text);
            if (d != null && inner != null && !inner.Focused) SetEditValue(Parsed(d), false);
            else if (d != null && text.Length >= Properties.DateFormat.Length) SetEditValue(Parsed(d), false);
        }

        protected override void OnInnerLeave()
        {
            var d = ParseDate(inner.Text);
            if (d != null) SetEditValue(Parsed(d), true); else if (string.IsNullOrWhiteSpace(inner.Text)) SetEditValue(null, true); else UpdateDisplay();
        }

        protected override Control CreatePopupControl()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d > cal.MinDate && d < cal.MaxDate) cal.SetDate(d);
            if (Properties.MinValue > cal.MinDate) cal.MinDate = Properties.MinValue;
            if (Properties.MaxValue < cal.MaxDate && Properties.MaxValue > DateTime.MinValue) cal.MaxDate = Properties.MaxValue;
            cal.DateSelected += (s, e) =>
            {
                DateTime old = EditValue is DateTime o ? o : DateTime.MinValue;
                SetEditValue(Parsed(e.Start.Date + old.TimeOfDay), true);
                ChoiceMade();
            };
            cal.Size = cal.PreferredSize;
            return cal;
        }
    }

    /// <summary>A time editor; EditValue/Time is a DateTime shown as HH:mm:ss.</summary>
    public class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public DateTime Time { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }

        public override string GetDisplayText()
        {
            if (EditValue is DateTime d) return d.ToString(string.IsNullOrEmpty(Properties.Mask.EditMask) ? "HH:mm:ss" : Properties.Mask.EditMask);
            return Convert.ToString(EditValue);
        }

        protected override void OnUserText(string text)
        {
            if (DateTime.TryParse(text, out DateTime d)) SetEditValue(d, false);
        }
    }

    /// <summary>Shared part of the lookup editors: EditValue is the ValueMember of a DataSource row, the text its DisplayMember.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }

        public event ProcessNewValueEventHandler ProcessNewValue;

        public override string GetDisplayText()
        {
            object v = EditValue;
            if (v == null || v == DBNull.Value) return "";
            object d = Properties.GetDisplayValueByKeyValue(v);
            return d != null ? Convert.ToString(d) : Convert.ToString(v);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties != null && inner != null && EditValue != null) UpdateDisplay();
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                SetInnerText(value ?? "");
                OnTextChanged(EventArgs.Empty);
                Resolve(value ?? "", false);
            }
        }

        protected override void OnUserText(string text)
        {
            if (string.IsNullOrEmpty(text)) SetEditValue(null, false);
            if (IsPopupOpen) fillPopup?.Invoke(); // the open list shows the rows of the typed text
        }

        protected override bool TextKeepsKeyboard { get { return true; } }

        protected override void HookInner(Control c)
        {
            base.HookInner(c);
            c.MouseWheel += (s, e) => { if (IsPopupOpen) popupWheel?.Invoke(e); }; // the wheel goes to the box that has the keyboard
        }

        private Action<MouseEventArgs> popupWheel;

        /// <summary>The open list's rows filled anew; its key (Up, Down, Enter, Esc) handled.</summary>
        private Action fillPopup;
        private Func<Keys, bool> popupKey;

        private Keys listKey; // the key the open list took: its key-up is the list's too

        /// <summary>Enter and Esc go to the open list, not to the form's buttons or its key preview (网点录单's Esc is 取消).</summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (IsPopupOpen && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)) e.IsInputKey = true;
            base.OnPreviewKeyDown(e);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
            if ((IsPopupOpen && m.Msg == 0x100 && (key == Keys.Up || key == Keys.Down || key == Keys.Enter || key == Keys.Escape)) || (m.Msg == 0x101 && key == listKey)) return false;
            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsPopupOpen && !e.Alt && popupKey != null && popupKey(e.KeyCode)) { listKey = e.KeyCode; e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == listKey && listKey != Keys.None) { listKey = Keys.None; e.Handled = true; return; }
            base.OnKeyUp(e);
        }

        protected override void OnInnerLeave() { Resolve(inner.Text, true); }
        protected override void OnEnterKeyCommit() { Resolve(inner.Text, true); }

        /// <summary>Makes the value of a display text: the row showing it, else ProcessNewValue, else the text itself.</summary>
        private void Resolve(string text, bool typed)
        {
            if (string.IsNullOrEmpty(text)) { SetEditValue(null, false); return; }
            if (typed && text == GetDisplayText()) return;
            object key = Properties.GetKeyValueByDisplayText(text);
            if (key == null && typed)
            {
                var e = new ProcessNewValueEventArgs(text);
                ProcessNewValue?.Invoke(this, e);
                if (!Properties.RaiseProcessNewValue(this, e) && !e.Handled) { }
                key = Properties.GetKeyValueByDisplayText(text);
            }
            SetEditValue(key ?? text, false);
        }

        public object GetSelectedDataRow()
        {
            object row = Properties.GetRowByKeyValue(EditValue);
            return row is System.Data.DataRowView rv ? rv.Row : row;
        }

        public object GetColumnValue(string fieldName) { return LookUpData.GetValue(Properties.GetRowByKeyValue(EditValue), fieldName); }

        /// <summary>The (field, caption) pairs the drop-down shows.</summary>
        protected virtual IList<KeyValuePair<string, string>> PopupColumns()
        {
            var list = new List<KeyValuePair<string, string>>();
            var rows = Properties.GetRows();
            if (rows.Count > 0 && rows[0] is System.Data.DataRowView rv)
                foreach (System.Data.DataColumn c in rv.Row.Table.Columns) list.Add(new KeyValuePair<string, string>(c.ColumnName, c.Caption));
            else if (rows.Count > 0)
                foreach (System.ComponentModel.PropertyDescriptor p in System.ComponentModel.TypeDescriptor.GetProperties(rows[0])) list.Add(new KeyValuePair<string, string>(p.Name, p.DisplayName));
            if (list.Count == 0 && !string.IsNullOrEmpty(Properties.DisplayMember)) list.Add(new KeyValuePair<string, string>(Properties.DisplayMember, Properties.DisplayMember));
            return list;
        }

        protected override Control CreatePopupControl()
        {
            var cols = PopupColumns();
            var grid = new PopupGrid
            {
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = false,
                Size = new Size(Math.Max(Width, 120 * Math.Max(1, Math.Min(cols.Count, 4))), 200), ColumnHeadersVisible = Properties.ShowHeader
            };
            foreach (var c in cols) grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = c.Value ?? c.Key, Name = c.Key });
            var shown = new List<object>();
            fillPopup = () =>
            {
                string filter = inner.Text != GetDisplayText() ? inner.Text : "";
                grid.Rows.Clear();
                shown.Clear();
                foreach (var row in Properties.GetRows())
                {
                    var values = new object[cols.Count];
                    bool match = string.IsNullOrEmpty(filter);
                    for (int i = 0; i < cols.Count; i++)
                    {
                        values[i] = LookUpData.GetValue(row, cols[i].Key);
                        if (!match && Convert.ToString(values[i]).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0) match = true;
                    }
                    if (!match) continue;
                    grid.Rows.Add(values);
                    shown.Add(row);
                }
            };
            fillPopup();
            Action choose = () =>
            {
                if (grid.CurrentRow == null || grid.CurrentRow.Index >= shown.Count) return;
                var row = shown[grid.CurrentRow.Index];
                object key = string.IsNullOrEmpty(Properties.ValueMember) ? row : LookUpData.GetValue(row, Properties.ValueMember);
                SetEditValue(key, true);
                ChoiceMade();
            };
            int current = shown.IndexOf(Properties.GetRowByKeyValue(EditValue));
            grid.HandleCreated += (s, e) => { if (current >= 0 && grid.Columns.Count > 0) grid.CurrentCell = grid.Rows[current].Cells[0]; };
            grid.CellClick += (s, e) => { if (e.RowIndex >= 0) choose(); };
            popupWheel = grid.Wheel;
            popupKey = key =>
            {
                int at = grid.CurrentRow?.Index ?? -1, to = key == Keys.Down ? at + 1 : key == Keys.Up ? at - 1 : at;
                if (key == Keys.Enter) choose();
                else if (key == Keys.Escape) ClosePopup();
                else if (key != Keys.Up && key != Keys.Down) return false;
                else if (to >= 0 && to < grid.Rows.Count && grid.Columns.Count > 0) grid.CurrentCell = grid.Rows[to].Cells[0];
                return true;
            };
            return grid;
        }

        /// <summary>The list takes no focus on a click: the keyboard stays in the text.</summary>
        private sealed class PopupGrid : DataGridView
        {
            public PopupGrid() { SetStyle(ControlStyles.Selectable, false); }
            public void Wheel(MouseEventArgs e) { OnMouseWheel(e); }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

        public int ItemIndex
        {
            get
            {
                var rows = Properties.GetRows();
                var row = Properties.GetRowByKeyValue(EditValue);
                return row == null ? -1 : rows.IndexOf(row);
            }
            set { EditValue = Properties.GetKeyValue(value); }
        }

        protected override IList<KeyValuePair<string, string>> PopupColumns()
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (var c in Properties.Columns) if (c.Visible) list.Add(new KeyValuePair<string, string>(c.FieldName, c.Caption ?? c.FieldName));
            return list.Count > 0 ? list : base.PopupColumns();
        }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEditBase(); }

        protected override IList<KeyValuePair<string, string>> PopupColumns()
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (XtraGrid.Columns.GridColumn c in Properties.View.Columns)
                if (c.Visible && !string.IsNullOrEmpty(c.FieldName)) list.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
            return list.Count > 0 ? list : base.PopupColumns();
        }
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }
    }

    /// <summary>A drop-down of check boxes; EditValue is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (inner is TextBox tb) tb.ReadOnly = true;
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                string s = Convert.ToString(value);
                var parts = new HashSet<string>();
                foreach (var p in s.Split(Properties.SeparatorChar)) if (p.Trim().Length > 0) parts.Add(p.Trim());
                foreach (var i in Properties.Items) i.CheckState = parts.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
                SetEditValue(value, true);
            }
        }

        public void SetEditValue(object value) { EditValue = value; }
        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; Sync(); }
        public void RefreshEditValue() { Sync(); }

        private void Sync() { SetEditValue(string.Join(", ", Properties.Items.GetCheckedValues()), true); }

        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBox { CheckOnClick = true, Size = new Size(Math.Max(Width, 150), Math.Min(300, 20 + 18 * (Properties.Items.Count + 1))) };
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState == CheckState.Checked);
            list.ItemCheck += (s, e) =>
            {
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                BeginInvoke(Sync);
            };
            return list;
        }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        protected override Control CreatePopupControl() { return PopupControl; }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; set; }
    }
}
