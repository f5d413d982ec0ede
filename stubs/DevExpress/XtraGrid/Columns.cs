// Stand-in for DevExpress XtraGrid columns, summaries, options and the grid's event args, written from this code's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }
        public Mode Mode { get; set; }

        /// <summary>The summary text for the computed value.</summary>
        public string SummaryText
        {
            get
            {
                if (SummaryValue == null) return "";
                string f = string.IsNullOrEmpty(DisplayFormat) ? (SummaryType == SummaryItemType.Count ? "{0}" : "{0:0.##}") : DisplayFormat;
                try { return string.Format(f, SummaryValue); } catch (FormatException) { return Convert.ToString(SummaryValue); }
            }
        }
    }

    public enum Mode { AllRows, Selection, Mixed }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat) { Tag = tag; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { }
    }

    public class GridSummaryItemCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { base.AddRange(items); }
    }

    public class GridColumnSummaryItemCollection : GridSummaryItemCollection
    {
        public new GridColumnSummaryItem this[int index] { get { return (GridColumnSummaryItem)base[index]; } }
        public new void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i as GridColumnSummaryItem ?? new GridColumnSummaryItem(i.SummaryType, i.FieldName, i.DisplayFormat)); }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var i = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(i); return i; }
        public GridColumnSummaryItem Add(SummaryItemType type) { var i = new GridColumnSummaryItem(type); Add(i); return i; }
    }

    public class GridGroupSummaryItemCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { base.AddRange(items); }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { base.AddRange(nodes); }
        public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
    }

    public class GridLevelTree : GridLevelNode { }

}

namespace DevExpress.XtraGrid.Repository
{
    public class ViewRepositoryCollection : System.Collections.Generic.List<DevExpress.XtraGrid.Views.Base.BaseView>
    {
        public void AddRange(DevExpress.XtraGrid.Views.Base.BaseView[] views) { base.AddRange(views); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        internal Action Changed;
        private bool allowEdit = true, readOnly, showCaption = true;
        private DefaultBoolean allowSort = DefaultBoolean.Default;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; Changed?.Invoke(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Changed?.Invoke(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
        public bool Printable { get; set; } = true;
        public DefaultBoolean AllowShowHide { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public enum AutoFilterCondition { Default, Like, Equals, Contains }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString; }
        public ColumnFilterInfo(string filterString, string displayText) { FilterString = filterString; DisplayText = displayText; }
        public ColumnFilterInfo(DevExpress.Data.Filtering.CriteriaOperator criteria) { FilterString = criteria?.ToString(); }
        public ColumnFilterInfo(object value) { Value = value; }
        public ColumnFilterInfo(GridColumn column, object value) { Value = value; FilterString = "[" + column.FieldName + "] = " + new DevExpress.Data.Filtering.OperandValue(value); }
        public string FilterString { get; set; }
        public string DisplayText { get; set; }
        public object Value { get; set; }
        public static ColumnFilterInfo Empty { get { return new ColumnFilterInfo(); } }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        internal Action Changed;
        public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { base.Clear(); AddRange(infos); }
    }

    /// <summary>A grid column: the field it shows, caption, visibility/order, width, formats, editor and summaries.</summary>
    public class GridColumn : Component
    {
        private string fieldName = "", caption = "";
        private int visibleIndex = -1, width = 75;
        private ColumnSortOrder sortOrder;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn.Changed = () => OnChanged();
            AppearanceCell.Changed += (s, e) => OnChanged();
            AppearanceHeader.Changed += (s, e) => OnChanged();
        }

        internal ColumnView OwnerView { get; set; }
        internal DataGridViewColumn GridColumnControl { get; set; }

        public string Name { get; set; } = "";
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; if (GridColumnControl != null) GridColumnControl.HeaderText = GetCaption(); } }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public StringAlignment ImageAlignment { get; set; }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (OwnerView != null ? OwnerView.NextVisibleIndex() : 0) : -1;
                OnChanged();
            }
        }

        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < -1 ? -1 : value; OnChanged(); } }
        public int Width { get { return GridColumnControl?.Width ?? width; } set { width = value; if (GridColumnControl != null && value > 0) GridColumnControl.Width = Math.Max(value, GridColumnControl.MinimumWidth); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int VisibleWidth { get { return Width; } }
        public int AbsoluteIndex { get { return OwnerView == null ? -1 : OwnerView.Columns.IndexOf(this); } }
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public FixedStyle Fixed { get; set; }
        public int GroupIndex { get; set; } = -1;
        public int SortIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; OwnerView?.ApplySort(this); } }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public Type ColumnType { get { return OwnerView?.GetColumnType(this) ?? typeof(object); } }
        public ColumnFilterInfo FilterInfo { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public ColumnView View { get { return OwnerView; } }

        public GridColumnSummaryItem SummaryItem
        {
            get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; }
        }

        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; OnChanged(); } }
        public RepositoryItem RealColumnEdit { get { return columnEdit; } }

        public string GetCaption() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
        public string GetTextCaption() { return GetCaption(); }
        public void BestFit() { GridColumnControl?.DataGridView?.AutoResizeColumn(GridColumnControl.Index); }
        public void ClearFilter() { FilterInfo = null; OwnerView?.ApplyFilter(); }

        private void OnChanged() { OwnerView?.OnColumnChanged(this); }

        public override string ToString() { return GetCaption(); }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        internal ColumnView View { get; set; }

        public GridColumnCollection() { }
        public GridColumnCollection(ColumnView view) { View = view; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        /// <summary>The column showing a field (else the column of that name), or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
                foreach (GridColumn c in List) if (string.Equals(c.Name, fieldName, StringComparison.Ordinal)) return c;
                foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public GridColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        public GridColumn ColumnByName(string name) { foreach (GridColumn c in List) if (c.Name == name) return c; return null; }

        public virtual GridColumn Add() { var c = CreateColumn(); Add(c); return c; }
        public void Add(GridColumn column) { List.Add(column); }
        public GridColumn AddField(string fieldName) { var c = CreateColumn(); c.FieldName = fieldName; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { View?.BeginUpdate(); foreach (var c in columns) List.Add(c); View?.EndUpdate(); }
        public void Insert(int index, GridColumn column) { List.Insert(index, column); }
        public void Remove(GridColumn column) { List.Remove(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }
        public int IndexOf(GridColumn column) { return List.IndexOf(column); }
        protected virtual GridColumn CreateColumn() { return new GridColumn(); }

        protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).OwnerView = View; View?.OnColumnsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).OwnerView = null; View?.OnColumnsChanged(); }
        protected override void OnClearComplete() { View?.OnColumnsChanged(); }

        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class ViewFilter : List<ViewColumnFilterInfo>
    {
        internal Action Changed;
        public int Add(GridColumn column, ColumnFilterInfo info)
        {
            RemoveAll(f => f.Column == column);
            base.Add(new ViewColumnFilterInfo(column, info));
            Changed?.Invoke();
            return Count - 1;
        }
        public void Remove(GridColumn column) { RemoveAll(f => f.Column == column); Changed?.Invoke(); }
        public void Remove(string fieldName) { RemoveAll(f => f.Column != null && f.Column.FieldName == fieldName); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
        public bool IsEmpty { get { return Count == 0; } }

        /// <summary>The filters joined as one row-filter expression.</summary>
        public string Expression
        {
            get
            {
                var parts = new List<string>();
                foreach (var f in this) if (!string.IsNullOrEmpty(f.Filter?.FilterString)) parts.Add("(" + f.Filter.FilterString + ")");
                return string.Join(" AND ", parts);
            }
        }
    }

    public class ViewColumnFilterInfo
    {
        public ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter) { Column = column; Filter = filter; }
        public GridColumn Column { get; }
        public ColumnFilterInfo Filter { get; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText, int listSourceRowIndex)
        { RowHandle = rowHandle; Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public int GroupRowHandle { get { return 0; } }
        public bool IsForGroupRow { get { return false; } }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() { DefaultDrawAction?.Invoke(); Handled = true; }
        internal Action DefaultDrawAction { get; set; }
    }

    public class CustomDrawObjectEventArgs : CustomDrawEventArgs
    {
        public CustomDrawObjectEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectPainter painter, ObjectInfoArgs info)
            : base(cache, bounds, appearance) { Painter = painter; Info = info; }
        public ObjectPainter Painter { get; }
        public ObjectInfoArgs Info { get; }
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, int rowHandle, Rectangle bounds, AppearanceObject appearance, ObjectPainter painter, ObjectInfoArgs info)
            : base(cache, bounds, appearance, painter, info) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object value, string displayText)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomRowCellEventArgs : EventArgs
    {
        public CustomRowCellEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public int ListSourceRowIndex { get; set; }
        public bool IsGetData { get; set; }
        public bool IsSetData { get; set; }
        public object Value { get; set; }
        public object Row { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        private bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
        public bool AutoPopulateColumns { get; set; } = true;
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public DefaultBoolean AllowPartialGroups { get; set; }
        public bool AllowFixedGroups { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
        public bool AllowPixelScrolling { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        private bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class ColumnViewOptionsView
    {
        internal Action Changed;
        public bool ShowViewCaption { get; set; }
        public bool ShowFilterPanel { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowButtonMode { get; set; }
        public DefaultBoolean ShowFilterPanelMode { get; set; }
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public DefaultBoolean ShowAllTableValuesInFilterPopup { get; set; }
    }

    public class ViewPrintOptionsBase
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool PrintSelectedRowsOnly { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool UsePrintStyles { get; set; }
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
        public bool AllowMultilineHeaders { get; set; }
        public bool PrintPreview { get; set; }
        public bool ShowPrintExportProgress { get; set; }
        public bool PrintBandHeader { get; set; } = true;
    }

    public class BaseViewAppearanceCollection : System.Collections.IEnumerable
    {
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();

        /// <summary>Every appearance of the view: header, rows, footer and the rest.</summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (var p in GetType().GetProperties())
                if (p.PropertyType == typeof(AppearanceObject) && p.GetIndexParameters().Length == 0) yield return p.GetValue(this, null);
        }
    }
}
