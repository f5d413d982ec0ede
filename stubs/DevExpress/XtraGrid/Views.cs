// Stand-in for DevExpress XtraGrid views (BaseView, ColumnView, GridView), written from this code's calls: the view binds its
// GridControl's DataGridView to DataSource, keeps its columns in step, maps row handles to the grid's rows and raises the
// events the code handles (focus, selection, cell values, display text, cell style, custom draw of indicator and headers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public event EventHandler DataSourceChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event MouseEventHandler MouseWheel;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler Layout;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public string LevelName { get; set; }
        public string ChildGridLevelName { get; set; }
        public BaseView ParentView { get { return null; } }
        public bool IsDetailView { get { return false; } }
        public bool IsDefaultState { get { return true; } }
        public ViewPrintOptionsBase OptionsPrint { get; } = new ViewPrintOptionsBase();
        public virtual object DataSource { get { return gridControl?.DataSource; } }
        public virtual int RowCount { get { return Grid?.Rows.Count ?? 0; } }
        public int DataRowCount { get { return RowCount; } }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
                else if (value != null && value.MainView == this) Bind();
            }
        }

        internal DataGridView Grid { get { return gridControl != null && gridControl.MainView == this ? gridControl.Grid : null; } }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginDataUpdate() { }
        public virtual void EndDataUpdate() { RefreshData(); }
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { }
        public virtual void Invalidate() { Grid?.Invalidate(); }
        public virtual void Focus() { Grid?.Focus(); }
        public bool IsFocusedView { get { return Grid != null && Grid.ContainsFocus; } }
        public virtual void ExportToXls(string filePath) { gridControl?.ExportToXls(filePath); }
        public virtual void ExportToXlsx(string filePath) { gridControl?.ExportToXlsx(filePath); }
        public virtual void ExportToXls(string filePath, object options) { ExportToXls(filePath); }
        public virtual void ExportToXlsx(string filePath, object options) { ExportToXlsx(filePath); }
        public virtual void ExportToCsv(string filePath) { gridControl?.ExportToCsv(filePath); }
        public virtual void ExportToText(string filePath) { gridControl?.ExportToText(filePath); }
        public virtual void ExportToHtml(string filePath) { gridControl?.ExportToHtml(filePath); }
        public virtual void ExportToPdf(string filePath) { gridControl?.ExportToPdf(filePath); }
        public virtual void ExportToDocx(string filePath) { gridControl?.ExportToText(filePath); }
        public virtual void ExportToRtf(string filePath) { gridControl?.ExportToText(filePath); }
        public virtual void ExportToMht(string filePath) { gridControl?.ExportToHtml(filePath); }
        public void ShowPrintPreview() { }
        public void Print() { gridControl?.Print(); }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }

        internal abstract void Bind();
        internal virtual void Detach() { }

        internal void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        protected void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        protected void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        protected void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        protected void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        protected void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        protected void RaiseMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
        protected void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
        protected void RaiseMouseWheel(MouseEventArgs e) { MouseWheel?.Invoke(this, e); }
        protected void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        protected void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        protected void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        protected void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
        protected void RaiseLostFocus(EventArgs e) { LostFocus?.Invoke(this, e); }
        protected void RaiseLayout(EventArgs e) { Layout?.Invoke(this, e); }
    }

    public class ColumnView : BaseView
    {
        private readonly ViewFilter activeFilter = new ViewFilter();
        private string activeFilterString = "";
        private int updateCount, lastFocused = GridControl.InvalidRowHandle;
        private GridColumn lastFocusedColumn;
        private bool building, hooked;
        private DataView ownView;

        public ColumnView()
        {
            Columns = CreateColumnCollection();
            OptionsBehavior.Changed = ApplyOptions;
            OptionsSelection.Changed = ApplyOptions;
            activeFilter.Changed = ApplyFilter;
            SortInfo.Changed = () => { foreach (var s in SortInfo) ApplySort(s.Column, s.SortOrder); };
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler TopRowChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event EventHandler InvalidRowException;
        public event EventHandler ValidateRow;
        public event EventHandler InitNewRow;

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ViewFilter ActiveFilter { get { return activeFilter; } }
        public bool ActiveFilterEnabled { get; set; } = true;
        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria
        {
            get { return Data.Filtering.CriteriaOperator.Parse(activeFilterString); }
            set { ActiveFilterString = value?.ToString() ?? ""; }
        }

        public string ActiveFilterString
        {
            get { return activeFilterString.Length > 0 ? activeFilterString : activeFilter.Expression; }
            set { activeFilterString = value ?? ""; ApplyFilter(); }
        }

        public Rectangle CustomizationFormBounds { get; set; }
        public object ActiveEditor { get { return Grid?.EditingControl; } }
        public string FindFilterText { get; set; }

        protected virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(this); }

        // ---------- binding ----------

        internal override void Bind()
        {
            var grid = Grid;
            if (grid == null) return;
            Hook(grid);
            int top = TopRowIndex;
            building = true;
            try
            {
                object src = base.DataSource;
                if (src is DataSet ds) src = !string.IsNullOrEmpty(GridControl.DataMember) && ds.Tables.Contains(GridControl.DataMember) ? ds.Tables[GridControl.DataMember] : ds.Tables.Count > 0 ? ds.Tables[0] : null;
                ownView = null;
                if (src is DataTable table) { ownView = new DataView(table); src = ownView; }
                else if (src is DataView dv) { ownView = dv; }
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && src != null) PopulateColumns(src);
                grid.DataSource = null;
                BuildColumns();
                ApplyOptions();
                ApplyFilterCore();
                grid.DataSource = src is IList || src is IListSource ? src : src == null ? null : ToList(src);
                foreach (var s in SortInfo) ApplySort(s.Column, s.SortOrder);
            }
            finally { building = false; }
            CheckFocusChanged(); // as in DevExpress, a bind that moves the focused row handle (from none to row 0, say) raises FocusedRowChanged
            if (TopRowIndex != top) TopRowChanged?.Invoke(this, EventArgs.Empty); // and one that moves the top row raises TopRowChanged
            UpdateSummaries();
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        private static IList ToList(object src)
        {
            var l = new List<object>();
            if (src is IEnumerable e) foreach (var o in e) l.Add(o);
            return l;
        }

        internal override void Detach()
        {
            var grid = GridControl?.Grid;
            if (grid != null) { grid.DataSource = null; grid.Columns.Clear(); }
        }

        /// <summary>A view bound to a DataTable (or a DataSet's table) answers with the DataView its rows are shown through.</summary>
        public override object DataSource { get { object src = base.DataSource; return ownView != null && (src == ownView.Table || src is DataSet ds && ds.Tables.Contains(ownView.Table.TableName)) ? ownView : src; } }

        public void PopulateColumns() { if (DataSource != null) PopulateColumns(DataSource); Bind(); }

        public void PopulateColumns(object source)
        {
            BeginUpdate();
            try
            {
                if (source is DataSet ds && ds.Tables.Count > 0) source = ds.Tables[0];
                if (source is DataTable dt) source = dt.DefaultView;
                if (source is DataView dv)
                {
                    foreach (DataColumn c in dv.Table.Columns) if (Columns[c.ColumnName] == null) { var gc = Columns.AddVisible(c.ColumnName); gc.Caption = c.Caption; }
                }
                else
                {
                    PropertyDescriptorCollection props = null;
                    if (source is ITypedList tl) props = tl.GetItemProperties(null);
                    else if (source is IEnumerable e)
                    {
                        Type t = null;
                        foreach (var i in source.GetType().GetInterfaces())
                            if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) t = i.GetGenericArguments()[0];
                        if (t == null) foreach (var o in e) { t = o?.GetType(); break; }
                        if (t != null) props = TypeDescriptor.GetProperties(t);
                    }
                    if (props != null) foreach (PropertyDescriptor p in props) if (Columns[p.Name] == null) Columns.AddVisible(p.Name);
                }
            }
            finally { updateCount--; }
        }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (GridColumn c in Columns) if (c.VisibleIndex > max) max = c.VisibleIndex;
            return max + 1;
        }

        public List<GridColumn> GetVisibleColumnsInOrder()
        {
            var list = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible) list.Add(c);
            list.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)));
            return OrderForDisplay(list);
        }

        protected virtual List<GridColumn> OrderForDisplay(List<GridColumn> columns) { return columns; }

        public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(GetVisibleColumnsInOrder()); } }

        internal Type GetColumnType(GridColumn column)
        {
            if (ownView != null && ownView.Table.Columns.Contains(column.FieldName)) return ownView.Table.Columns[column.FieldName].DataType;
            return typeof(object);
        }

        private void BuildColumns()
        {
            var grid = Grid;
            if (grid == null) return;
            grid.Columns.Clear();
            foreach (GridColumn c in Columns) c.GridColumnControl = null;
            foreach (var c in GetVisibleColumnsInOrder())
            {
                var dc = CreateGridColumn(c);
                if (c.Fixed == FixedStyle.Left && grid.Columns.Count == 0) { dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dc.Frozen = true; } // a frozen column cannot fill
                c.GridColumnControl = dc;
                grid.Columns.Add(dc);
            }
        }

        private DataGridViewColumn CreateGridColumn(GridColumn c)
        {
            DataGridViewColumn dc;
            var check = c.ColumnEdit as RepositoryItemCheckEdit;
            if (IsCheckColumn(c))
            {
                var cc = new DataGridViewCheckBoxColumn();
                if (check != null && !(check.ValueChecked is bool)) { cc.TrueValue = check.ValueChecked; cc.FalseValue = check.ValueUnchecked; }
                dc = cc;
            }
            else if (c.ColumnEdit is RepositoryItemPictureEdit) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
            else dc = new DataGridViewTextBoxColumn();
            dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
            if (HasField(c.FieldName)) dc.DataPropertyName = c.FieldName;
            dc.Tag = c;
            dc.MinimumWidth = Math.Max(2, c.MinWidth);
            dc.Width = Math.Max(dc.MinimumWidth, c.Width > 0 ? c.Width : 75);
            UpdateGridColumn(dc, c);
            return dc;
        }

        private bool IsCheckColumn(GridColumn c) { return c.ColumnEdit is RepositoryItemCheckEdit || GetColumnType(c) == typeof(bool); }

        private void UpdateGridColumn(DataGridViewColumn dc, GridColumn c)
        {
            dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
            dc.ToolTipText = c.ToolTip;
            dc.SortMode = c.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
            ApplyAppearance(dc.DefaultCellStyle, c.AppearanceCell);
            ApplyAppearance(dc.HeaderCell.Style, c.AppearanceHeader);
        }

        private bool HasField(string field)
        {
            if (string.IsNullOrEmpty(field)) return false;
            if (ownView != null) return ownView.Table.Columns.Contains(field);
            object src = DataSource;
            if (src is IListSource ls) src = ls.GetList();
            if (src is ITypedList tl) return tl.GetItemProperties(null).Find(field, true) != null;
            if (src is IEnumerable e)
            {
                Type t = null;
                foreach (var i in src.GetType().GetInterfaces())
                    if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) t = i.GetGenericArguments()[0];
                if (t == null) foreach (var o in e) { t = o?.GetType(); break; }
                return t != null && TypeDescriptor.GetProperties(t).Find(field, true) != null;
            }
            return false;
        }

        internal static void ApplyAppearance(DataGridViewCellStyle style, AppearanceObject a)
        {
            if (a.Options.UseFont) style.Font = a.Font;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (a.Options.UseTextOptions || a.TextOptions.HAlignment != HorzAlignment.Default)
            {
                var t = a.TextOptions;
                int col = t.HAlignment == HorzAlignment.Center ? 1 : t.HAlignment == HorzAlignment.Far ? 2 : 0;
                int row = t.VAlignment == VertAlignment.Top ? 0 : t.VAlignment == VertAlignment.Bottom ? 2 : 1;
                DataGridViewContentAlignment[] map =
                {
                    DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight,
                    DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight,
                    DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight
                };
                style.Alignment = map[row * 3 + col];
                if (t.WordWrap == WordWrap.Wrap) style.WrapMode = DataGridViewTriState.True;
            }
        }

        protected virtual void ApplyOptions()
        {
            var grid = Grid;
            if (grid == null) return;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            var mode = (OptionsSelection as GridOptionsSelection)?.MultiSelectMode ?? GridMultiSelectMode.RowSelect;
            grid.SelectionMode = mode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>A column's settings changed: show, hide, reorder or restyle its grid column (rebind only for a new field or editor kind).</summary>
        internal void OnColumnChanged(GridColumn column)
        {
            var grid = Grid;
            if (updateCount > 0 || building || grid == null) return;
            var dc = column.GridColumnControl;
            if (dc != null && (dc.DataPropertyName != (HasField(column.FieldName) ? column.FieldName : "") || IsCheckColumn(column) != dc is DataGridViewCheckBoxColumn))
            {
                Bind();
                return;
            }
            building = true;
            try
            {
                if (!column.Visible && dc != null) { grid.Columns.Remove(dc); column.GridColumnControl = null; }
                else if (column.Visible && dc == null) { dc = CreateGridColumn(column); column.GridColumnControl = dc; grid.Columns.Add(dc); }
                else if (dc != null) UpdateGridColumn(dc, column);
                int i = 0;
                foreach (var c in GetVisibleColumnsInOrder())
                    if (c.GridColumnControl != null && c.GridColumnControl.DataGridView == grid) { try { c.GridColumnControl.DisplayIndex = i; } catch (InvalidOperationException) { } i++; }
            }
            finally { building = false; }
        }

        internal void OnColumnsChanged()
        {
            if (updateCount > 0 || building || Grid == null) return;
            Bind();
        }

        public override void BeginUpdate() { updateCount++; }

        public override void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0 && Grid != null && !building) Bind();
        }

        public override void EndInit() { if (Grid != null) Bind(); }

        public override void RefreshData()
        {
            var grid = Grid;
            if (grid == null) return;
            object src = DataSource;
            if (src is DataTable || src is DataView || src is DataSet || src is IBindingList) { grid.Refresh(); UpdateSummaries(); RowCountChanged?.Invoke(this, EventArgs.Empty); }
            else Bind();
        }

        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.InvalidateRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public override void LayoutChanged() { Grid?.Invalidate(); GridControl?.Footer.Invalidate(); }

        // ---------- filter and sort ----------

        internal void ApplyFilter()
        {
            if (building) return;
            ApplyFilterCore();
            UpdateSummaries();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ApplyFilterCore()
        {
            if (ownView == null) return;
            string f = ActiveFilterEnabled ? ActiveFilterString : "";
            try { ownView.RowFilter = f; }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException) { ownView.RowFilter = ""; }
        }

        public void ClearColumnsFilter() { activeFilterString = ""; activeFilter.Clear(); }
        public void ClearSorting() { SortInfo.Clear(); if (ownView != null) ownView.Sort = ""; }

        internal void ApplySort(GridColumn column) { ApplySort(column, column.SortOrder); }

        internal void ApplySort(GridColumn column, ColumnSortOrder order)
        {
            var grid = Grid;
            if (grid == null || column?.GridColumnControl == null || order == ColumnSortOrder.None || grid.DataSource == null) return;
            if (!(grid.DataSource is IBindingList bl) || !bl.SupportsSorting) return;
            grid.Sort(column.GridColumnControl, order == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        // ---------- rows ----------

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsValidRowHandle(int rowHandle) { return Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        public bool IsGroupRow(int rowHandle) { return false; }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsFirstRow { get { return FocusedRowHandle == 0; } }
        public bool IsLastRow { get { return FocusedRowHandle == RowCount - 1; } }
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public int GetVisibleRowHandle(int visibleIndex) { return visibleIndex; }
        public int GetNextVisibleRow(int visibleIndex) { return visibleIndex + 1 < RowCount ? visibleIndex + 1 : GridControl.InvalidRowHandle; }
        public int TopRowIndex
        {
            get
            {
                // the row the grid's vertical scroll offset falls in, the last page's top row at most: Mono scrolls by that offset
                // and leaves FirstDisplayedScrollingRowIndex as it was last set
                var grid = Grid;
                if (grid == null) return 0;
                int top = 0, last = TopRowFor(grid.Rows.Count);
                for (int i = 0; i < last; i++) if (grid.Rows[i].Visible && grid.VerticalScrollingOffset < (top += grid.Rows[i].Height)) return i;
                return last;
            }
            set { if (IsValidRowHandle(value)) ScrollTo(value); }
        }

        // the top row with which the rows before the given one fill the rows' area, less the column headers and a horizontal
        // scroll bar (Mono's DisplayedRowCount counts rows under that bar)
        private int TopRowFor(int end)
        {
            var grid = Grid;
            var bar = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<HScrollBar>(grid.Controls));
            int top = end, room = grid.ClientSize.Height - (grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0) - (bar != null && bar.Visible ? bar.Height : 0);
            while (top > 0 && (!grid.Rows[top - 1].Visible || (room -= grid.Rows[top - 1].Height) >= 0)) top--;
            return Math.Max(0, Math.Min(top, end - 1));
        }

        // the grid's vertical scroll offset with the given row on top, the last page's top row at most
        private int RowOffset(int row)
        {
            var grid = Grid;
            int offset = 0, last = TopRowFor(grid.Rows.Count);
            for (int i = 0; i < Math.Min(row, last); i++) if (grid.Rows[i].Visible) offset += grid.Rows[i].Height;
            return offset;
        }

        // Mono applies no FirstDisplayedScrollingRowIndex, and brings the last row into view by its scroll bar's Maximum, past the
        // last page, where the wheel or ▲ scroll on for a page before the rows move: the rows scroll by the grid's own scroll bar
        private void ScrollTo(int row)
        {
            var bar = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<VScrollBar>(Grid.Controls));
            int offset = RowOffset(row);
            if (bar == null || offset == Grid.VerticalScrollingOffset) return;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, offset));
            typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value) });
        }

        /// <summary>The data item of a row: a DataRowView for tables, else the list's object.</summary>
        public object GetRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return null;
            return Grid.Rows[rowHandle].DataBoundItem;
        }

        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            object item = GetRow(rowHandle);
            if (item == null) return -1;
            if (item is DataRowView rv) return rv.Row.Table.Rows.IndexOf(rv.Row);
            object src = DataSource;
            if (src is IListSource ls) src = ls.GetList();
            return src is IList l ? l.IndexOf(item) : rowHandle;
        }

        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(FocusedRowHandle); }

        public int GetRowHandle(int dataSourceIndex)
        {
            for (int i = 0; i < RowCount; i++) if (GetDataSourceRowIndex(i) == dataSourceIndex) return i;
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < RowCount; i++) if (Equals(GetRowCellValue(i, fieldName), value) || Convert.ToString(GetRowCellValue(i, fieldName)) == Convert.ToString(value)) return i;
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value) { return LocateByValue(column.FieldName, value); }

        public int FocusedRowHandle
        {
            get
            {
                var grid = Grid;
                if (grid == null || grid.Rows.Count == 0) return GridControl.InvalidRowHandle;
                if (grid.CurrentCell != null) return grid.CurrentCell.RowIndex;
                return grid.CurrentRow?.Index ?? GridControl.InvalidRowHandle;
            }
            set
            {
                var grid = Grid;
                if (grid == null || !IsValidRowHandle(value)) return;
                int col = grid.CurrentCell?.ColumnIndex ?? -1;
                if (col < 0 || col >= grid.Columns.Count || !grid.Columns[col].Visible)
                {
                    col = -1;
                    foreach (DataGridViewColumn c in grid.Columns) if (c.Visible) { col = c.Index; break; }
                }
                if (col < 0) return;
                try
                {
                    grid.CurrentCell = grid[col, value];
                    if (!OptionsSelection.MultiSelect) { grid.ClearSelection(); grid.Rows[value].Selected = true; }
                }
                catch (InvalidOperationException) { }
                CheckFocusChanged();
            }
        }

        public GridColumn FocusedColumn
        {
            get { var c = Grid?.CurrentCell; return c == null ? null : Grid.Columns[c.ColumnIndex].Tag as GridColumn; }
            set
            {
                var grid = Grid;
                if (grid == null || value?.GridColumnControl == null) return;
                int row = FocusedRowHandle;
                if (IsValidRowHandle(row)) try { grid.CurrentCell = grid[value.GridColumnControl.Index, row]; } catch (InvalidOperationException) { }
            }
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { MoveBy(1); }
        public void MovePrev() { MoveBy(-1); }
        public void MoveNextPage() { MoveBy(10); }
        public void MovePrevPage() { MoveBy(-10); }
        public void MoveBy(int delta)
        {
            if (RowCount == 0) return;
            int h = FocusedRowHandle;
            FocusedRowHandle = Math.Max(0, Math.Min(RowCount - 1, (IsValidRowHandle(h) ? h : 0) + delta));
        }

        public void MakeRowVisible(int rowHandle) { MakeRowVisible(rowHandle, false); }
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            // by the smallest scroll: a row above the shown ones comes on top, a row below them at the bottom
            int top = TopRowIndex, bottomTop = TopRowFor(rowHandle + 1);
            if (rowHandle < top) ScrollTo(rowHandle);
            else if (bottomTop > top) ScrollTo(bottomTop);
        }

        // ---------- cell values ----------

        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValueCore(rowHandle, fieldName, Columns[fieldName]); }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValueCore(rowHandle, column.FieldName, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetFocusedValue() { return GetRowCellValue(FocusedRowHandle, FocusedColumn); }
        public object FocusedValue { get { return GetFocusedValue(); } }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { return GetRowCellValue(GetRowHandle(listSourceRowIndex), fieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) { return GetRowCellValue(GetRowHandle(listSourceRowIndex), column); }

        private DataGridViewCell tickedCell;   // the check box the user last ticked, while its edit lasts
        private DataGridViewCell[] ctrlSelection;   // the cells selected before a ctrl+click on multiple selected cells
        private Point editorScroll;   // the grid's scroll offsets where its open cell editor was placed
        private bool scrolledToEnd;   // the grid's rows were last scrolled to the last page

        private object GetRowCellValueCore(int rowHandle, string field, GridColumn column)
        {
            object item = GetRow(rowHandle);
            if (item == null) return null;
            if (item is DataRowView rv)
            {
                if (rv.Row.RowState == DataRowState.Deleted || rv.Row.RowState == DataRowState.Detached && rv.Row.Table.Rows.Contains(rv.Row)) return null;
                // A box the user just ticked in the focused cell reads as it shows, before the row is left.
                if (tickedCell != null && tickedCell == Grid.CurrentCell && Grid.IsCurrentCellInEditMode && tickedCell.RowIndex == rowHandle && column?.GridColumnControl != null && tickedCell.ColumnIndex == column.GridColumnControl.Index) return tickedCell.EditedFormattedValue;
                if (!string.IsNullOrEmpty(field) && rv.Row.Table.Columns.Contains(field)) return rv[field];
            }
            else if (!string.IsNullOrEmpty(field))
            {
                var p = TypeDescriptor.GetProperties(item).Find(field, false);
                if (p != null) return p.GetValue(item);
            }
            if (column?.GridColumnControl != null) return Grid.Rows[rowHandle].Cells[column.GridColumnControl.Index].Value;
            return null;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValueCore(rowHandle, fieldName, Columns[fieldName], value); }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValueCore(rowHandle, column.FieldName, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedValue(object value) { SetRowCellValue(FocusedRowHandle, FocusedColumn, value); }

        private void SetRowCellValueCore(int rowHandle, string field, GridColumn column, object value)
        {
            tickedCell = null;
            object item = GetRow(rowHandle);
            if (item == null) return;
            bool done = false;
            if (item is DataRowView rv && !string.IsNullOrEmpty(field) && rv.Row.Table.Columns.Contains(field))
            {
                rv.Row[field] = value ?? DBNull.Value;
                done = true;
            }
            else if (!(item is DataRowView) && !string.IsNullOrEmpty(field))
            {
                var p = TypeDescriptor.GetProperties(item).Find(field, false);
                if (p != null && !p.IsReadOnly)
                {
                    object v = value;
                    if (v != null && !p.PropertyType.IsInstanceOfType(v))
                    {
                        Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        try { v = t.IsEnum ? Enum.Parse(t, Convert.ToString(v)) : Convert.ChangeType(v, t); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { v = null; }
                    }
                    p.SetValue(item, v);
                    done = true;
                }
            }
            if (!done && column?.GridColumnControl != null)
            {
                building = true;
                try { Grid.Rows[rowHandle].Cells[column.GridColumnControl.Index].Value = value; }
                finally { building = false; }
            }
            Grid.InvalidateRow(rowHandle);
            UpdateSummaries();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns[fieldName]); }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            return GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        public string GetFocusedDisplayText() { return GetRowCellDisplayText(FocusedRowHandle, FocusedColumn); }

        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            string text = column.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemCheckEdit) ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (value is DateTime d && column.DisplayFormat.FormatType == FormatType.None) text = d.ToString("yyyy-MM-dd HH:mm:ss").Replace(" 00:00:00", "");
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, GetDataSourceRowIndex(rowHandle));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        // ---------- selection ----------

        public int[] GetSelectedRows()
        {
            var grid = Grid;
            if (grid == null) return new int[0];
            if (!OptionsSelection.MultiSelect)
            {
                int h = FocusedRowHandle;
                return IsValidRowHandle(h) ? new[] { h } : new int[0];
            }
            var set = new SortedSet<int>();
            foreach (DataGridViewRow r in grid.SelectedRows) set.Add(r.Index);
            foreach (DataGridViewCell c in grid.SelectedCells) set.Add(c.RowIndex);
            var a = new int[set.Count];
            set.CopyTo(a);
            return a;
        }

        public GridCell[] GetSelectedCells()
        {
            var list = new List<GridCell>();
            // as in DevExpress, only multiple cell selection has selected cells
            if (Grid == null || !OptionsSelection.MultiSelect || (OptionsSelection as GridOptionsSelection)?.MultiSelectMode != GridMultiSelectMode.CellSelect) return list.ToArray();
            foreach (DataGridViewCell c in Grid.SelectedCells) list.Add(new GridCell(c.RowIndex, Grid.Columns[c.ColumnIndex].Tag as GridColumn));
            list.Sort((a, b) => a.RowHandle.CompareTo(b.RowHandle));
            return list.ToArray();
        }

        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            var list = new List<GridColumn>();
            foreach (var c in GetSelectedCells()) if (c.RowHandle == rowHandle) list.Add(c.Column);
            return list.ToArray();
        }

        public bool IsRowSelected(int rowHandle) { return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0; }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) { Grid.Rows[rowHandle].Selected = false; foreach (DataGridViewCell c in Grid.Rows[rowHandle].Cells) c.Selected = false; } }
        public void SelectRange(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        public void SelectRows(int startRowHandle, int endRowHandle) { SelectRange(startRowHandle, endRowHandle); }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void SelectAll() { Grid?.SelectAll(); }
        public void SelectCell(int rowHandle, GridColumn column) { if (IsValidRowHandle(rowHandle) && column?.GridColumnControl != null) Grid[column.GridColumnControl.Index, rowHandle].Selected = true; }
        public void UnselectCell(int rowHandle, GridColumn column) { if (IsValidRowHandle(rowHandle) && column?.GridColumnControl != null) Grid[column.GridColumnControl.Index, rowHandle].Selected = false; }
        public void InvertRowSelection(int rowHandle) { if (IsRowSelected(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle); }

        // ---------- editing ----------

        public void DeleteRow(int rowHandle)
        {
            object item = GetRow(rowHandle);
            if (item is DataRowView rv) rv.Delete();
            else if (item != null && Grid.DataSource is IList l && !l.IsFixedSize) { l.Remove(item); if (!(l is IBindingList)) Bind(); }
            UpdateSummaries();
        }

        public void DeleteSelectedRows()
        {
            var rows = new List<object>();
            foreach (var h in GetSelectedRows()) rows.Add(GetRow(h));
            foreach (var item in rows)
            {
                if (item is DataRowView rv) rv.Delete();
                else if (item != null && Grid.DataSource is IList l && !l.IsFixedSize) l.Remove(item);
            }
            if (!(Grid?.DataSource is IBindingList)) Bind();
            UpdateSummaries();
        }

        public void AddNewRow()
        {
            if (Grid?.DataSource is IBindingList bl && bl.AllowNew)
            {
                object o = bl.AddNew();
                (o as IEditableObject)?.EndEdit();
                InitNewRow?.Invoke(this, EventArgs.Empty);
                MoveLast();
            }
        }

        public bool PostEditor() { if (Grid != null && Grid.IsCurrentCellInEditMode) return Grid.EndEdit(); return true; }
        public void CloseEditor() { PostEditor(); }
        public void HideEditor() { Grid?.CancelEdit(); }
        public void ShowEditor() { Grid?.BeginEdit(true); }
        public bool UpdateCurrentRow() { PostEditor(); Grid?.EndEdit(); (GetFocusedRow() as IEditableObject)?.EndEdit(); return true; }
        public void CancelUpdateCurrentRow() { Grid?.CancelEdit(); }
        public bool IsEditing { get { return Grid != null && Grid.IsCurrentCellInEditMode; } }

        public void BestFitColumns() { Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        public void CopyToClipboard() { var o = Grid?.GetClipboardContent(); if (o != null) Clipboard.SetDataObject(o); }

        public GridHitInfo CalcHitInfo(Point point) { return CalcHitInfo(point.X, point.Y); }

        /// <summary>Where a point (in the grid control's coordinates) falls.</summary>
        public GridHitInfo CalcHitInfo(int x, int y)
        {
            var info = new GridHitInfo { HitPoint = new Point(x, y), View = this };
            var grid = Grid;
            if (grid == null) return info;
            var ht = grid.HitTest(x - grid.Left, y - grid.Top);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; info.RowHandle = ht.RowIndex; info.Column = grid.Columns[ht.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; info.RowHandle = ht.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; info.Column = grid.Columns[ht.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.TopLeftHeader: info.HitTest = GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.HorizontalScrollBar: info.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar: info.HitTest = GridHitTest.VScrollBar; break;
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }

        // ---------- summaries ----------

        internal void UpdateSummaries()
        {
            var gc = GridControl;
            if (gc == null || gc.MainView != this) return;
            foreach (GridColumn col in Columns)
                foreach (var s in col.Summary)
                {
                    string field = string.IsNullOrEmpty(s.FieldName) ? col.FieldName : s.FieldName;
                    s.SummaryValue = Compute(s.SummaryType, field, Columns[field] ?? col);
                }
            gc.Footer.Invalidate();
        }

        private object Compute(SummaryItemType type, string field, GridColumn column)
        {
            int n = RowCount;
            if (type == SummaryItemType.Count) return n;
            if (type == SummaryItemType.None || type == SummaryItemType.Custom) return null;
            decimal sum = 0, min = decimal.MaxValue, max = decimal.MinValue;
            int count = 0;
            for (int i = 0; i < n; i++)
            {
                object v = GetRowCellValue(i, column);
                if (v == null || v == DBNull.Value) continue;
                if (!decimal.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal d)) continue;
                sum += d; count++;
                if (d < min) min = d;
                if (d > max) max = d;
            }
            switch (type)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Average: return count == 0 ? 0m : sum / count;
                case SummaryItemType.Min: return count == 0 ? null : min;
                case SummaryItemType.Max: return count == 0 ? null : max;
            }
            return null;
        }

        // ---------- WinForms grid events ----------

        private void Hook(DataGridView grid)
        {
            if (hooked) return;
            hooked = true;
            grid.CurrentCellChanged += (s, e) => { if (!building && Grid == grid) CheckFocusChanged(); };
            // only under multiple selection, as DevExpress before v21.1 (a single-selection grid's focus moves raise none)
            grid.SelectionChanged += (s, e) => { if (!building && Grid == grid && OptionsSelection.MultiSelect) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1)); };
            grid.CellFormatting += (s, e) => { if (Grid == grid) OnCellFormatting(e); };
            grid.CellPainting += (s, e) => { if (Grid == grid) OnCellPainting(e); };
            grid.CellValueChanged += (s, e) =>
            {
                if (building || Grid != grid || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var col = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                object v = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                UpdateSummaries();
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, v));
                if (col?.ColumnEdit is RepositoryItemCheckEdit ce) ce.RaiseCheckedChanged(this);
                col?.ColumnEdit?.RaiseEditValueChanged(this);
            };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.CellBeginEdit += (s, e) =>
            {
                if (Grid != grid) return;
                var c = new CancelEventArgs();
                ShowingEditor?.Invoke(this, c);
                e.Cancel = c.Cancel;
            };
            grid.EditingControlShowing += (s, e) => { editorScroll = new Point(grid.HorizontalScrollingOffset, grid.VerticalScrollingOffset); ShownEditor?.Invoke(this, EventArgs.Empty); };
            grid.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            grid.CellContentClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) tickedCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell; };
            grid.CellValidating += (s, e) =>
            {
                if (Grid != grid || !grid.IsCurrentCellInEditMode || ValidatingEditor == null) return;
                var v = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
                ValidatingEditor(this, v);
                if (!v.Valid) { e.Cancel = true; grid.Rows[e.RowIndex].ErrorText = v.ErrorText; }
                else grid.Rows[e.RowIndex].ErrorText = "";
            };
            grid.CellMouseClick += (s, e) => { if (Grid == grid && e.RowIndex >= 0) OnCellMouseClick(e); };
            grid.DataBindingComplete += (s, e) => { scrolledToEnd = false; if (!building && Grid == grid) UpdateSummaries(); };
            grid.ColumnWidthChanged += (s, e) => GridControl?.Footer.Invalidate();
            grid.Scroll += (s, e) =>
            {
                // Mono leaves an open cell editor where it was placed when the rows scroll: it moves with its cell, or the edit ends when
                // the cell scrolls out of sight
                var cell = grid.CurrentCell;
                var scrolled = new Point(grid.HorizontalScrollingOffset, grid.VerticalScrollingOffset);
                if (cell != null && grid.IsCurrentCellInEditMode && grid.EditingControl != null && scrolled != editorScroll)
                {
                    editorScroll = scrolled;
                    var r = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                    if (r.Width > 0 && r.Height > 0 && grid.ClientRectangle.Contains(r)) cell.PositionEditingControl(true, true, r, r, cell.InheritedStyle, false, false, false, false);
                    else grid.EndEdit();
                }
                GridControl?.Footer.Invalidate();
                if (Grid == grid && grid.VerticalScrollingOffset > RowOffset(grid.Rows.Count)) { ScrollTo(grid.Rows.Count); return; }
                if (Grid == grid) scrolledToEnd = grid.VerticalScrollingOffset >= RowOffset(grid.Rows.Count);
                TopRowChanged?.Invoke(this, EventArgs.Empty);
            };
            // a list scrolled to its end keeps its last page filled when the grid is laid out anew
            grid.SizeChanged += (s, e) => { if (Grid == grid && scrolledToEnd) ScrollTo(grid.Rows.Count); };
            grid.Click += (s, e) => RaiseClick(e);
            grid.DoubleClick += (s, e) => RaiseDoubleClick(e);
            grid.MouseDown += (s, e) =>
            {
                // before the click moves focus and selection to its cell, as in DevExpress; only a click on an editable tick box (which the
                // grid ticks itself) focuses that box first, so handlers that flip the focused row's tick flip that row, and the box takes
                // its edit before they tick it (focused after them, from another cell or an open editor, it undid their tick)
                var ht = e.Button == MouseButtons.Left && !grid.ReadOnly ? grid.HitTest(e.X, e.Y) : null;
                if (ht != null && ht.Type == DataGridViewHitTestType.Cell && ht.RowIndex >= 0 && grid.Columns[ht.ColumnIndex] is DataGridViewCheckBoxColumn && !grid.Columns[ht.ColumnIndex].ReadOnly && grid.CurrentCell != grid[ht.ColumnIndex, ht.RowIndex])
                {
                    try { grid.CurrentCell = grid[ht.ColumnIndex, ht.RowIndex]; } catch (InvalidOperationException) { }
                    FocusedRowHandle = ht.RowIndex;
                }
                RaiseMouseDown(ToControl(grid, e));
                // Mono moves the current cell first, which leaves only that cell selected; the selection is given back before Mono
                // toggles the ctrl-clicked cell, so the cell is added to it or taken out, as in DevExpress
                ctrlSelection = null;
                if ((Control.ModifierKeys & Keys.Control) != 0 && grid.MultiSelect && grid.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect) grid.SelectedCells.CopyTo(ctrlSelection = new DataGridViewCell[grid.SelectedCells.Count], 0);
            };
            grid.CellMouseDown += (s, e) => { if (ctrlSelection == null || Grid != grid) return; grid.ClearSelection(); foreach (var c in ctrlSelection) c.Selected = true; };
            grid.MouseUp += (s, e) => { var m = ToControl(grid, e); RaiseMouseUp(m); if (e.Button == MouseButtons.Right) OnRightClick(m); };
            grid.MouseMove += (s, e) => RaiseMouseMove(ToControl(grid, e));
            grid.MouseEnter += (s, e) => RaiseMouseEnter(e);
            grid.MouseLeave += (s, e) => RaiseMouseLeave(e);
            grid.MouseWheel += (s, e) => RaiseMouseWheel(ToControl(grid, e));
            grid.KeyDown += (s, e) => RaiseKeyDown(e);
            grid.KeyUp += (s, e) => RaiseKeyUp(e);
            grid.KeyPress += (s, e) => RaiseKeyPress(e);
            grid.GotFocus += (s, e) => RaiseGotFocus(e);
            grid.LostFocus += (s, e) => RaiseLostFocus(e);
        }

        private static MouseEventArgs ToControl(DataGridView grid, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta);
        }

        private void CheckFocusChanged()
        {
            int now = FocusedRowHandle;
            if (now != lastFocused)
            {
                int prev = lastFocused;
                lastFocused = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            }
            var col = FocusedColumn;
            if (col != lastFocusedColumn)
            {
                var prev = lastFocusedColumn;
                lastFocusedColumn = col;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col));
            }
        }

        protected virtual void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            if (!(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn))
            {
                object value = e.Value;
                if (string.IsNullOrEmpty(Grid.Columns[e.ColumnIndex].DataPropertyName)) value = GetRowCellValue(e.RowIndex, col);
                e.Value = GetDisplayText(e.RowIndex, col, value);
                e.FormattingApplied = true;
            }
        }

        protected virtual void OnCellPainting(DataGridViewCellPaintingEventArgs e) { }
        protected virtual void OnCellMouseClick(DataGridViewCellMouseEventArgs e) { }
        protected virtual void OnRightClick(MouseEventArgs e) { }

        internal void RaiseCustomUnboundColumnData(CustomColumnDataEventArgs e) { CustomUnboundColumnData?.Invoke(this, e); }
    }

    public class GridColumnReadOnlyCollection : List<GridColumn>
    {
        public GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns) : base(columns) { }
        public GridColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName); } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridView : ColumnView
    {
        private int indicatorWidth = -1;
        private string groupPanelText = "";
        // the scroll state that code reads by reflection (打印数据's 返回顶部/底部): its VScrollPosition is the top row shown
        private readonly DevExpress.XtraGrid.Scrolling.ScrollInfo scrollInfo = new DevExpress.XtraGrid.Scrolling.ScrollInfo();

        public GridView()
        {
            OptionsView.Changed = ApplyOptions;
            TopRowChanged += (s, e) => scrollInfo.VScrollPosition = TopRowIndex;
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event EventHandler CustomSummaryCalculate;

        private GridOptionsView optionsView;
        public new GridOptionsView OptionsView { get { return optionsView ?? (optionsView = CreateOptionsView()); } }
        protected virtual GridOptionsView CreateOptionsView() { return new GridOptionsView(); }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } }
        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)base.OptionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public new GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        private GridViewAppearances appearance;
        public GridViewAppearances Appearance { get { return appearance ?? (appearance = CreateAppearances()); } }
        protected virtual GridViewAppearances CreateAppearances() { return new GridViewAppearances(); }
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public int PreviewIndent { get; set; } = -1;
        public string PreviewFieldName { get; set; }
        public int GroupCount { get { return 0; } }
        public bool IsGroupRow2 { get { return false; } }
        public int IndicatorWidth { get { return indicatorWidth; } set { indicatorWidth = value; ApplyOptions(); } }
        public string GroupPanelText { get { return groupPanelText; } set { groupPanelText = value ?? ""; ApplyOptions(); } }
        public string NewItemRowText { get; set; }
        public string GroupFormat { get; set; }

        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public void UpdateTotalSummary() { UpdateSummaries(); }
        public void UpdateSummary() { UpdateSummaries(); }
        public void UpdateGroupSummary() { }
        public void ShowFilterEditor(GridColumn column) { }

        protected override void ApplyOptions()
        {
            base.ApplyOptions();
            var grid = Grid;
            if (grid == null || OptionsView == null) return;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.RowHeadersWidth = Math.Max(4, indicatorWidth > 0 ? indicatorWidth : 24);
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.StandardTab = !OptionsNavigation.UseTabKey;
            ApplyAppearance(grid.DefaultCellStyle, Appearance.Row);
            // rows are as high as their font needs unless RowHeight says otherwise (Mono draws no text in a cell too low for it)
            grid.RowTemplate.Height = RowHeight > 0 ? RowHeight : Math.Max(22, (grid.DefaultCellStyle.Font ?? grid.Font).Height + 9);
            ApplyAppearance(grid.ColumnHeadersDefaultCellStyle, Appearance.HeaderPanel);
            if (OptionsView.EnableAppearanceEvenRow || OptionsView.EnableAppearanceOddRow)
                ApplyAppearance(grid.AlternatingRowsDefaultCellStyle, OptionsView.EnableAppearanceOddRow ? Appearance.OddRow : Appearance.EvenRow);
            if (Appearance.SelectedRow.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            else if (Appearance.FocusedRow.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (Appearance.FocusedRow.Options.UseForeColor) grid.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            if (OptionsView.RowAutoHeight) grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            var gc = GridControl;
            gc.GroupPanel.Text = groupPanelText;
            gc.GroupPanel.Visible = OptionsView.ShowGroupPanel && groupPanelText.Length > 0;
            if (Appearance.GroupPanel.Options.UseFont) gc.GroupPanel.Font = Appearance.GroupPanel.Font;
            gc.Footer.Visible = OptionsView.ShowFooter;
            if (Appearance.FooterPanel.Options.UseFont) gc.Footer.Font = Appearance.FooterPanel.Font;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (RowStyle != null)
            {
                var a = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(e.RowIndex, a, GridRowCellState.Default));
                Apply(e.CellStyle, a);
            }
            if (RowCellStyle != null)
            {
                var col = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
                var a = new AppearanceObject();
                var args = new RowCellStyleEventArgs(e.RowIndex, col, IsRowSelected(e.RowIndex) ? GridRowCellState.Selected : GridRowCellState.Default, a) { CellValue = Convert.ToString(e.Value) };
                RowCellStyle(this, args);
                Apply(e.CellStyle, a);
            }
        }

        private static void Apply(DataGridViewCellStyle style, AppearanceObject a)
        {
            if (!a.BackColor.IsEmpty) { style.BackColor = a.BackColor; }
            if (!a.ForeColor.IsEmpty) { style.ForeColor = a.ForeColor; style.SelectionForeColor = a.ForeColor; }
            if (a.Options.UseFont) style.Font = a.Font;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex < 0 && CustomDrawRowIndicator != null)
            {
                var info = new IndicatorObjectInfoArgs { Bounds = e.CellBounds, IsRowIndicator = true, DisplayText = "" };
                var cache = new GraphicsCache(e.Graphics);
                info.Cache = cache;
                var args = new RowIndicatorCustomDrawEventArgs(cache, e.RowIndex, e.CellBounds, new AppearanceObject(), info);
                CustomDrawRowIndicator(this, args);
                if (!args.Handled)
                {
                    e.PaintBackground(e.CellBounds, true);
                    TextRenderer.DrawText(e.Graphics, info.DisplayText ?? "", Grid.RowHeadersDefaultCellStyle.Font ?? Grid.Font, e.CellBounds, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                e.Handled = true;
            }
            else if (e.RowIndex == -1 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
            {
                var col = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
                var cache = new GraphicsCache(e.Graphics);
                var info = new HeaderObjectInfoArgs { Bounds = e.CellBounds, Caption = col?.GetCaption(), CaptionRect = e.CellBounds, Cache = cache };
                var painter = new CellPainter(e);
                var args = new ColumnHeaderCustomDrawEventArgs(cache, col, painter, info);
                CustomDrawColumnHeader(this, args);
                if (args.Handled) e.Handled = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && CustomDrawCell != null)
            {
                var col = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
                var cache = new GraphicsCache(e.Graphics);
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, new AppearanceObject(), e.RowIndex, col, GetRowCellValue(e.RowIndex, col), Convert.ToString(e.FormattedValue));
                args.DefaultDrawAction = () => e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                CustomDrawCell(this, args);
                if (args.Handled) e.Handled = true;
            }
        }

        /// <summary>Paints a header the default way (the code's painter.DrawObject before drawing over it).</summary>
        private class CellPainter : ObjectPainter
        {
            private readonly DataGridViewCellPaintingEventArgs e;
            public CellPainter(DataGridViewCellPaintingEventArgs e) { this.e = e; }
            public override void DrawObject(ObjectInfoArgs info) { e.Paint(e.CellBounds, DataGridViewPaintParts.All); }
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            var grid = Grid;
            var m = new MouseEventArgs(e.Button, e.Clicks, e.X + grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X + grid.Left,
                e.Y + grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Y + grid.Top, 0);
            RowClick?.Invoke(this, new RowClickEventArgs(m, e.RowIndex));
            if (e.ColumnIndex >= 0)
            {
                var col = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(m, e.RowIndex, col, GetRowCellValue(e.RowIndex, col)));
            }
        }

        protected override void OnRightClick(MouseEventArgs e)
        {
            if (PopupMenuShowing == null) return;
            var hit = CalcHitInfo(e.Location);
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            var type = hit.InRow ? GridMenuType.Row : hit.InColumn ? GridMenuType.Column : GridMenuType.User;
            var args = new PopupMenuShowingEventArgs(hit, type, menu, e.Location);
            PopupMenuShowing(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ToContextMenu().Show(GridControl, e.Location);
        }
    }
}
