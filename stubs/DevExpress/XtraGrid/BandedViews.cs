// Stand-in for DevExpress XtraGrid banded, layout and card views, written from this code's calls: a banded view shows its
// columns band by band in the same WinForms grid (band captions are not drawn).
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        private GridBand ownerBand;
        public GridBand OwnerBand
        {
            get { return ownerBand; }
            set
            {
                if (ownerBand == value) return;
                ownerBand?.Columns.Remove(this);
                ownerBand = value;
                if (value != null && !value.Columns.Contains(this)) value.Columns.Add(this);
            }
        }
        internal void SetOwnerBand(GridBand band) { ownerBand = band; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; } = 1;
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(ColumnView view) : base(view) { }
        public new BandedGridColumn this[int index] { get { return (BandedGridColumn)base[index]; } }
        public new BandedGridColumn this[string fieldName] { get { return (BandedGridColumn)base[fieldName]; } }
        public new BandedGridColumn Add() { return (BandedGridColumn)base.Add(); }
        public new BandedGridColumn AddField(string fieldName) { return (BandedGridColumn)base.AddField(fieldName); }
        public new BandedGridColumn AddVisible(string fieldName) { return (BandedGridColumn)base.AddVisible(fieldName); }
        public new BandedGridColumn AddVisible(string fieldName, string caption) { return (BandedGridColumn)base.AddVisible(fieldName, caption); }
        public new BandedGridColumn ColumnByFieldName(string fieldName) { return (BandedGridColumn)base.ColumnByFieldName(fieldName); }
        public new BandedGridColumn ColumnByName(string name) { return (BandedGridColumn)base.ColumnByName(name); }
        protected override GridColumn CreateColumn() { return new BandedGridColumn(); }
    }

    /// <summary>The columns of one band, in order.</summary>
    public class GridBandColumnCollection : CollectionBase, IEnumerable<BandedGridColumn>
    {
        private readonly GridBand band;
        public GridBandColumnCollection(GridBand band) { this.band = band; }
        public BandedGridColumn this[int index] { get { return (BandedGridColumn)List[index]; } }
        public void Add(BandedGridColumn column) { if (!List.Contains(column)) List.Add(column); }
        public void Insert(int index, BandedGridColumn column) { if (List.Contains(column)) List.Remove(column); List.Insert(Math.Min(index, List.Count), column); }
        public void Remove(BandedGridColumn column) { List.Remove(column); }
        public bool Contains(BandedGridColumn column) { return List.Contains(column); }
        public int IndexOf(BandedGridColumn column) { return List.IndexOf(column); }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void OnInsertComplete(int index, object value)
        {
            ((BandedGridColumn)value).SetOwnerBand(band);
            // a band's columns are columns of its view too
            if (band.View != null && !band.View.Columns.Contains((BandedGridColumn)value)) band.View.Columns.Add((BandedGridColumn)value);
            band.View?.OnColumnsChanged();
        }
        protected override void OnRemoveComplete(int index, object value) { if (((BandedGridColumn)value).OwnerBand == band) ((BandedGridColumn)value).SetOwnerBand(null); band.View?.OnColumnsChanged(); }
        IEnumerator<BandedGridColumn> IEnumerable<BandedGridColumn>.GetEnumerator() { foreach (BandedGridColumn c in List) yield return c; }
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridBand : System.ComponentModel.Component
    {
        private BandedGridView view;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null, this);
        }

        internal BandedGridView View
        {
            get { return view ?? ParentBand?.View; }
            set { view = value; }
        }

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string CustomizationCaption { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public int ImageIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public FixedStyle Fixed { get; set; }
        public string ToolTip { get; set; }
        public GridBand ParentBand { get; internal set; }
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public bool HasChildren { get { return Children.Count > 0; } }
        public string GetCaption() { return Caption; }
        public override string ToString() { return Caption; }
    }

    public class GridBandCollection : CollectionBase, IEnumerable<GridBand>
    {
        private readonly BandedGridView view;
        private readonly GridBand parent;
        public GridBandCollection(BandedGridView view, GridBand parent) { this.view = view; this.parent = parent; }
        public GridBand this[int index] { get { return (GridBand)List[index]; } }
        public GridBand this[string name] { get { foreach (GridBand b in List) if (b.Name == name || b.Caption == name) return b; return null; } }
        public GridBand Add() { var b = new GridBand(); List.Add(b); return b; }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; List.Add(b); return b; }
        public void Add(GridBand band) { List.Add(band); }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) List.Add(b); }
        public void Insert(int index, GridBand band) { List.Insert(index, band); }
        public void Remove(GridBand band) { List.Remove(band); }
        public bool Contains(GridBand band) { return List.Contains(band); }
        public int IndexOf(GridBand band) { return List.IndexOf(band); }
        protected override void OnInsertComplete(int index, object value)
        {
            var b = (GridBand)value;
            b.ParentBand = parent;
            if (view != null) b.View = view;
            (view ?? parent?.View)?.OnColumnsChanged();
        }
        IEnumerator<GridBand> IEnumerable<GridBand>.GetEnumerator() { foreach (GridBand b in List) yield return b; }
    }

    public class BandedGridOptionsView : GridOptionsView { }

    public class BandedGridViewAppearances : GridViewAppearances
    {
        public AppearanceObject BandPanelBackground { get; } = new AppearanceObject();
    }

    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }

        public GridBandCollection Bands { get; }
        public new BandedGridViewAppearances Appearance { get { return (BandedGridViewAppearances)base.Appearance; } }
        protected override GridViewAppearances CreateAppearances() { return new BandedGridViewAppearances(); }
        public new BandedGridOptionsView OptionsView { get { return (BandedGridOptionsView)base.OptionsView; } }
        protected override GridOptionsView CreateOptionsView() { return new BandedGridOptionsView(); }
        public new BandedGridColumnCollection Columns { get { return (BandedGridColumnCollection)base.Columns; } }
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; }

        protected override GridColumnCollection CreateColumnCollection() { return new BandedGridColumnCollection(this); }

        /// <summary>Visible columns band by band (leaf bands in order), then the columns of no band.</summary>
        protected override List<GridColumn> OrderForDisplay(List<GridColumn> columns)
        {
            if (Bands == null || Bands.Count == 0) return columns;
            var visible = new HashSet<GridColumn>(columns);
            var ordered = new List<GridColumn>();
            foreach (GridBand b in Bands) AddBand(b, visible, ordered);
            foreach (var c in columns) if (!ordered.Contains(c) && ((BandedGridColumn)c).OwnerBand == null) ordered.Add(c);
            return ordered;
        }

        private static void AddBand(GridBand band, HashSet<GridColumn> visible, List<GridColumn> ordered)
        {
            if (!band.Visible) return;
            var own = new List<BandedGridColumn>();
            foreach (BandedGridColumn c in band.Columns) if (visible.Contains(c)) own.Add(c);
            own.Sort((a, b) => a.RowIndex != b.RowIndex ? a.RowIndex.CompareTo(b.RowIndex) : a.VisibleIndex.CompareTo(b.VisibleIndex));
            ordered.AddRange(own);
            foreach (GridBand child in band.Children) AddBand(child, visible, ordered);
        }
    }

    public class AdvBandedGridView : BandedGridView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewColumn : GridColumn
    {
        public LayoutViewField LayoutViewField { get; set; } = new LayoutViewField();
    }

    public class LayoutViewField
    {
        public string Name { get; set; }
        public string ColumnName { get; set; }
        public System.Drawing.Size Size { get; set; }
        public System.Drawing.Point Location { get; set; }
        public int TextToControlDistance { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }
        public DevExpress.XtraLayout.Utils.LayoutVisibility TextVisible { get; set; }
        public System.Drawing.Size TextSize { get; set; }
    }

    public class LayoutViewCard
    {
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool GroupBordersVisible { get; set; }
        public DevExpress.XtraLayout.Utils.LayoutType TextLocation { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
    }

    public class LayoutItemCollection : List<object>
    {
        public void AddRange(object[] items) { base.AddRange(items); }
    }

    public class LayoutViewOptionsView
    {
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowFieldHints { get; set; }
        public bool ShowCardLines { get; set; }
        public LayoutViewMode ViewMode { get; set; }
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public bool AllowHotTrackFields { get; set; }
        public bool ShowFilterPanelMode { get; set; }
        public bool ShowFieldHints2 { get; set; }
    }

    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }

    public class LayoutViewOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AllowSwitchViewModes { get; set; } = true;
        public bool AllowRuntimeCustomization { get; set; } = true;
    }

    public class LayoutView : ColumnView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : this() { GridControl = grid; }
        public LayoutViewCard TemplateCard { get; set; }
        public System.Drawing.Size CardMinSize { get; set; }
        public int CardHorzInterval { get; set; }
        public int CardVertInterval { get; set; }
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public new LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();
        public LayoutViewItemCollection HiddenItems { get; } = new LayoutViewItemCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public string CardCaptionFormat { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
    }

    public class LayoutViewOptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class LayoutViewItemCollection : List<object>
    {
        public void AddRange(object[] items) { base.AddRange(items); }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : ColumnView
    {
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; } = 200;
        public int MaximumCardColumns { get; set; } = -1;
        public int MaximumCardRows { get; set; } = -1;
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControl : System.Windows.Forms.Panel { }
}
