/*
 * A set of static helpers for building this window's toolbars, split panels, banded grid, editors
 * and tooltips, each taking untyped object arguments, casting them to the concrete WinForms or
 * DevExpress type and reading or writing a single member. The Get helpers return an inner object,
 * such as a collection, appearance or options block, typed as object; it is then handed to the
 * matching Set or Add helper, so calls chain along one path. For example,
 * GetRepositoryItemAppearance feeds GetAppearanceOptions, which feeds SetAppearanceOptionsUseFont.
 * An argument of the wrong runtime type throws InvalidCastException, and a null target throws
 * NullReferenceException once a member is touched.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmImportTaoBaoData : BaseForm
    {
        /// <summary>
        /// Returns the manager's bar collection, which AddBars expects as its first argument.
        /// </summary>
        internal static dynamic GetBarManagerBars(object manager)
        {
            return ((BarManager)manager).Bars;
        }

        /// <summary>
        /// The items argument must really be a Bar array; an object array holding Bar instances
        /// still fails the cast, because array casts check the array's own type and not its
        /// elements.
        /// </summary>
        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        /// <summary>
        /// Returns the dock-control collection, to be passed to AddDockControl.
        /// </summary>
        internal static dynamic GetBarManagerDockControls(object manager)
        {
            return ((BarManager)manager).DockControls;
        }

        /// <summary>
        /// Returns the position the collection's Add assigns to the dock control, so callers can
        /// discard it or use it as an index.
        /// </summary>
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        /// <summary>
        /// Binds the manager to the form that hosts its docked bars; the cast accepts any Control,
        /// not only a Form.
        /// </summary>
        internal static void SetBarManagerForm(object manager, object form)
        {
            ((BarManager)manager).Form = (Control)form;
        }

        /// <summary>
        /// Returns the manager's item collection, to be filled through AddBarItems.
        /// </summary>
        internal static dynamic GetBarManagerItems(object manager)
        {
            return ((BarManager)manager).Items;
        }

        /// <summary>
        /// Like AddBars, this needs an actual BarItem array at runtime, not an object array.
        /// </summary>
        internal static void AddBarItems(object barItems, object items)
        {
            ((BarItems)barItems).AddRange((BarItem[])items);
        }

        /// <summary>
        /// Sets the identifier counter the manager uses for the items it tracks; it is written as a
        /// plain int with no check against the ids already in use.
        /// </summary>
        internal static void SetBarManagerMaxItemId(object manager, int value)
        {
            ((BarManager)manager).MaxItemId = value;
        }

        /// <summary>
        /// Dock overrides Location and Size for the docked edge, so SetControlLocation and
        /// SetControlSize only matter for controls left undocked.
        /// </summary>
        internal static void SetControlDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// Sets the control's position inside its parent, in pixels.
        /// </summary>
        internal static void SetControlLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// A null value passes the string cast and is handed to the control unchanged.
        /// </summary>
        internal static void SetControlName2(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        /// <summary>
        /// Returns the first panel of the split container, whose child list comes from
        /// GetControlControls.
        /// </summary>
        internal static dynamic GetSplitPanel1(object splitContainer)
        {
            return ((SplitContainerControl)splitContainer).Panel1;
        }

        /// <summary>
        /// Returns the child collection of any control, including a split panel, for use with
        /// AddChildControl.
        /// </summary>
        internal static dynamic GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding the child makes this collection its parent's list, so a control added here moves
        /// out of any earlier parent.
        /// </summary>
        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Returns the second split panel, filled the same way as the first.
        /// </summary>
        internal static dynamic GetSplitPanel2(object splitContainer)
        {
            return ((SplitContainerControl)splitContainer).Panel2;
        }

        /// <summary>
        /// Sets the control's width and height together as one Size.
        /// </summary>
        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        /// <summary>
        /// Sets the divider's offset in pixels within the split container.
        /// </summary>
        internal static void SetSplitterPosition(object splitContainer, int value)
        {
            ((SplitContainerControl)splitContainer).SplitterPosition = value;
        }

        /// <summary>
        /// Sets the control's place in keyboard tab order relative to its siblings.
        /// </summary>
        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// When false, the control does not raise drag-and-drop events.
        /// </summary>
        internal static void SetControlAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        /// <summary>
        /// Sets the editor's bound value; the object is passed through uncast, so any type is
        /// accepted here.
        /// </summary>
        internal static void SetEditValue(object edit, object value)
        {
            ((BaseEdit)edit).EditValue = value;
        }

        /// <summary>
        /// Returns the appearance shared by every cell that uses this repository item.
        /// </summary>
        internal static dynamic GetRepositoryItemAppearance(object item)
        {
            return ((RepositoryItem)item).Appearance;
        }

        /// <summary>
        /// The font only takes effect once UseFont is set true on the same appearance's options
        /// through SetAppearanceOptionsUseFont.
        /// </summary>
        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((AppearanceObject)appearance).Font = (Font)font;
        }

        /// <summary>
        /// Returns the Use flags block that decides which appearance properties are applied.
        /// </summary>
        internal static dynamic GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObject)appearance).Options;
        }

        /// <summary>
        /// Without this flag set true, a font assigned through SetAppearanceFont is ignored.
        /// </summary>
        internal static void SetAppearanceOptionsUseFont(object options, bool value)
        {
            ((AppearanceOptions)options).UseFont = value;
        }

        /// <summary>
        /// Limits how many characters the user can type into editors built from this item.
        /// </summary>
        internal static void SetTextEditMaxLength(object item, int value)
        {
            ((RepositoryItemTextEdit)item).MaxLength = value;
        }

        /// <summary>
        /// The prompt text is shown while the editor value is null.
        /// </summary>
        internal static void SetTextEditNullValuePrompt(object item, object value)
        {
            ((RepositoryItemTextEdit)item).NullValuePrompt = (string)value;
        }

        /// <summary>
        /// When true, the null-value prompt also appears for an empty string, not only for null.
        /// </summary>
        internal static void SetTextEditNullValuePromptShowForEmptyValue(object item, bool value)
        {
            ((RepositoryItemTextEdit)item).NullValuePromptShowForEmptyValue = value;
        }

        /// <summary>
        /// Chooses which scroll bars the multi-line editor shows.
        /// </summary>
        internal static void SetMemoEditScrollBars(object item, ScrollBars value)
        {
            ((RepositoryItemMemoEdit)item).ScrollBars = value;
        }

        /// <summary>
        /// Sets the text of one tooltip item before it is added through AddToolTipItem.
        /// </summary>
        internal static void SetToolTipItemText(object item, object value)
        {
            ((ToolTipItem)item).Text = (string)value;
        }

        /// <summary>
        /// Indents the tooltip item's text from the left edge by the given number of pixels.
        /// </summary>
        internal static void SetToolTipItemLeftIndent(object item, int value)
        {
            ((ToolTipItem)item).LeftIndent = value;
        }

        /// <summary>
        /// Returns the tooltip's item list, which AddToolTipItem fills.
        /// </summary>
        internal static dynamic GetSuperToolTipItems(object toolTip)
        {
            return ((SuperToolTip)toolTip).Items;
        }

        /// <summary>
        /// Returns the index Add gives the item; the cast accepts any BaseToolTipItem.
        /// </summary>
        internal static int AddToolTipItem(object items, object item)
        {
            return ((ToolTipItemCollection)items).Add((BaseToolTipItem)item);
        }

        /// <summary>
        /// The cast limits this helper to DevExpress BaseControl instances; a plain WinForms
        /// control throws here.
        /// </summary>
        internal static void SetControlSuperTip(object control, object toolTip)
        {
            ((BaseControl)control).SuperTip = (SuperToolTip)toolTip;
        }

        /// <summary>
        /// Adds the handler without removing any earlier one, so calling this twice raises it twice
        /// per key release.
        /// </summary>
        internal static void SubscribeKeyUp(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Returns the grid's own look-and-feel object, for SetUseDefaultLookAndFeel.
        /// </summary>
        internal static dynamic GetGridControlLookAndFeel(object gridControl)
        {
            return ((GridControl)gridControl).LookAndFeel;
        }

        /// <summary>
        /// Passing false makes the control follow its own skin settings instead of the
        /// application-wide default.
        /// </summary>
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// Sets the view the grid shows at top level; SetViewGridControl links the same pair from
        /// the view's side.
        /// </summary>
        internal static void SetGridControlMainView(object gridControl, object view)
        {
            ((GridControl)gridControl).MainView = (BaseView)view;
        }

        /// <summary>
        /// Sets the outer spacing used by layout containers around the control.
        /// </summary>
        internal static void SetControlMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        /// <summary>
        /// When false, the control is skipped when the user tabs through the form.
        /// </summary>
        internal static void SetControlTabStop(object control, bool value)
        {
            ((Control)control).TabStop = value;
        }

        /// <summary>
        /// Returns the grid's registered views, filled through AddGridViews.
        /// </summary>
        internal static dynamic GetGridControlViewCollection(object gridControl)
        {
            return ((GridControl)gridControl).ViewCollection;
        }

        /// <summary>
        /// Like the other AddRange helpers, this needs a real BaseView array at runtime.
        /// </summary>
        internal static void AddGridViews(object views, object items)
        {
            ((ViewRepositoryCollection)views).AddRange((BaseView[])items);
        }

        /// <summary>
        /// Returns the view's appearance set, from which GetGridViewAppearanceGroupPanel selects
        /// one entry.
        /// </summary>
        internal static dynamic GetBandedGridViewAppearance(object view)
        {
            return ((BandedGridView)view).Appearance;
        }

        /// <summary>
        /// Returns the appearance of the grouping panel above the column headers.
        /// </summary>
        internal static dynamic GetGridViewAppearanceGroupPanel(object appearances)
        {
            return ((GridViewAppearances)appearances).GroupPanel;
        }

        /// <summary>
        /// Always returns Color.Black, for use with SetAppearanceForeColor.
        /// </summary>
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// The color is only applied when UseForeColor is set true through
        /// SetAppearanceOptionsUseForeColor.
        /// </summary>
        internal static void SetAppearanceForeColor(object appearance, Color value)
        {
            ((AppearanceObject)appearance).ForeColor = value;
        }

        /// <summary>
        /// Enables the ForeColor set on the same appearance.
        /// </summary>
        internal static void SetAppearanceOptionsUseForeColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseForeColor = value;
        }

        /// <summary>
        /// Must be true for alignment set through SetTextOptionsVAlignment to take effect.
        /// </summary>
        internal static void SetAppearanceOptionsUseTextOptions(object options, bool value)
        {
            ((AppearanceOptions)options).UseTextOptions = value;
        }

        /// <summary>
        /// Sets vertical text alignment; it only applies once UseTextOptions is set on the
        /// appearance's options.
        /// </summary>
        internal static void SetTextOptionsVAlignment(object textOptions, VertAlignment value)
        {
            ((TextOptions)textOptions).VAlignment = value;
        }

        /// <summary>
        /// Returns the view's band collection, filled through AddGridBands.
        /// </summary>
        internal static dynamic GetBandedGridViewBands(object view)
        {
            return ((BandedGridView)view).Bands;
        }

        /// <summary>
        /// Bands added here only group columns; each band's columns come through GetGridBandColumns
        /// and AddGridBandColumn.
        /// </summary>
        internal static void AddGridBands(object bands, object items)
        {
            ((GridBandCollection)bands).AddRange((GridBand[])items);
        }

        /// <summary>
        /// Returns the view's column collection; columns must be registered here as well as in a
        /// band.
        /// </summary>
        internal static dynamic GetBandedGridViewColumns(object view)
        {
            return ((BandedGridView)view).Columns;
        }

        /// <summary>
        /// Needs a real BandedGridColumn array at runtime.
        /// </summary>
        internal static void AddBandedGridColumns(object columns, object items)
        {
            ((BandedGridColumnCollection)columns).AddRange((BandedGridColumn[])items);
        }

        /// <summary>
        /// Sets the screen rectangle of the view's column-customization window.
        /// </summary>
        internal static void SetGridViewCustomizationFormBounds(object view, Rectangle value)
        {
            ((GridView)view).CustomizationFormBounds = value;
        }

        /// <summary>
        /// Links the view back to its grid, pairing with SetGridControlMainView and AddGridViews.
        /// </summary>
        internal static void SetViewGridControl(object view, object gridControl)
        {
            ((BaseView)view).GridControl = (GridControl)gridControl;
        }

        /// <summary>
        /// Sets the hint text shown in the empty grouping panel.
        /// </summary>
        internal static void SetGridViewGroupPanelText(object view, object value)
        {
            ((GridView)view).GroupPanelText = (string)value;
        }

        /// <summary>
        /// Sets the width of the row-indicator column at the left, the area drawn by the
        /// CustomDrawRowIndicator handler.
        /// </summary>
        internal static void SetGridViewIndicatorWidth(object view, int value)
        {
            ((GridView)view).IndicatorWidth = value;
        }

        /// <summary>
        /// Sets the view's name, which identifies it within the grid.
        /// </summary>
        internal static void SetViewName(object view, object value)
        {
            ((BaseView)view).Name = (string)value;
        }

        /// <summary>
        /// Returns the selection options, the object both selection setters cast.
        /// </summary>
        internal static dynamic GetGridViewOptionsSelection(object view)
        {
            return ((GridView)view).OptionsSelection;
        }

        /// <summary>
        /// Turns multi-row selection on or off; the mode below only matters when it is on.
        /// </summary>
        internal static void SetSelectionMultiSelect(object options, bool value)
        {
            ((ColumnViewOptionsSelection)options).MultiSelect = value;
        }

        /// <summary>
        /// The cast here is to GridOptionsSelection, so it needs the options object of a GridView,
        /// as GetGridViewOptionsSelection returns.
        /// </summary>
        internal static void SetSelectionMultiSelectMode(object options, GridMultiSelectMode value)
        {
            ((GridOptionsSelection)options).MultiSelectMode = value;
        }

        /// <summary>
        /// Returns the view's display options, used by SetOptionsViewShowFooter.
        /// </summary>
        internal static dynamic GetBandedGridViewOptionsView(object view)
        {
            return ((BandedGridView)view).OptionsView;
        }

        /// <summary>
        /// The footer row must be shown for the column summaries added through AddGridSummaryItems
        /// to be visible.
        /// </summary>
        internal static void SetOptionsViewShowFooter(object options, bool value)
        {
            ((GridOptionsView)options).ShowFooter = value;
        }

        /// <summary>
        /// The handler runs each time a row-indicator cell is painted, so it shares the indicator
        /// width set above.
        /// </summary>
        internal static void AddCustomDrawRowIndicatorHandler(object view, object handler)
        {
            ((GridView)view).CustomDrawRowIndicator += (RowIndicatorCustomDrawEventHandler)handler;
        }

        /// <summary>
        /// The handler receives a CancelEventArgs and can cancel editing before the editor opens.
        /// </summary>
        internal static void AddShowingEditorHandler(object view, object handler)
        {
            ((ColumnView)view).ShowingEditor += (CancelEventHandler)handler;
        }

        /// <summary>
        /// The handler can replace a cell's shown text without changing the underlying value.
        /// </summary>
        internal static void AddCustomColumnDisplayTextHandler(object view, object handler)
        {
            ((ColumnView)view).CustomColumnDisplayText += (CustomColumnDisplayTextEventHandler)handler;
        }

        /// <summary>
        /// Subscribes to mouse presses on the whole view, not on a single cell.
        /// </summary>
        internal static void AddMouseDownHandler(object view, object handler)
        {
            ((BaseView)view).MouseDown += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Returns the band header's appearance.
        /// </summary>
        internal static dynamic GetGridBandAppearanceHeader(object band)
        {
            return ((GridBand)band).AppearanceHeader;
        }

        /// <summary>
        /// Sets the text shown in the band header.
        /// </summary>
        internal static void SetGridBandCaption(object band, object value)
        {
            ((GridBand)band).Caption = (string)value;
        }

        /// <summary>
        /// Returns the band's own column list, separate from the view's column collection.
        /// </summary>
        internal static dynamic GetGridBandColumns(object band)
        {
            return ((GridBand)band).Columns;
        }

        /// <summary>
        /// Places one column under this band; the column should also be in the view's columns.
        /// </summary>
        internal static void AddGridBandColumn(object columns, object column)
        {
            ((GridBandColumnCollection)columns).Add((BandedGridColumn)column);
        }

        /// <summary>
        /// A fixed band stays in place while the rest of the grid scrolls sideways.
        /// </summary>
        internal static void SetGridBandFixed(object band, FixedStyle value)
        {
            ((GridBand)band).Fixed = value;
        }

        /// <summary>
        /// Keeps the user from narrowing the band below this many pixels.
        /// </summary>
        internal static void SetGridBandMinWidth(object band, int value)
        {
            ((GridBand)band).MinWidth = value;
        }

        /// <summary>
        /// Sets the band's name, as distinct from its shown caption.
        /// </summary>
        internal static void SetGridBandName(object band, object value)
        {
            ((GridBand)band).Name = (string)value;
        }

        /// <summary>
        /// Sets the band's width in pixels.
        /// </summary>
        internal static void SetGridBandWidth(object band, int value)
        {
            ((GridBand)band).Width = value;
        }

        /// <summary>
        /// Returns the cell appearance, whose options come from GetAppearanceObjectExOptions.
        /// </summary>
        internal static dynamic GetGridColumnAppearanceCell(object column)
        {
            return ((GridColumn)column).AppearanceCell;
        }

        /// <summary>
        /// Columns use an extended appearance, so this cast differs from GetAppearanceOptions.
        /// </summary>
        internal static dynamic GetAppearanceObjectExOptions(object appearance)
        {
            return ((AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// Returns the column header's appearance, read the same way as the cell appearance.
        /// </summary>
        internal static dynamic GetGridColumnAppearanceHeader(object column)
        {
            return ((GridColumn)column).AppearanceHeader;
        }

        /// <summary>
        /// Sets the header text; FieldName below decides the bound data.
        /// </summary>
        internal static void SetGridColumnCaption(object column, object value)
        {
            ((GridColumn)column).Caption = (string)value;
        }

        /// <summary>
        /// The field name must match a member of the bound data, or the column shows no values.
        /// </summary>
        internal static void SetGridColumnFieldName(object column, object value)
        {
            ((GridColumn)column).FieldName = (string)value;
        }

        /// <summary>
        /// Sets the column's name, separate from its caption and field name.
        /// </summary>
        internal static void SetGridColumnName(object column, object value)
        {
            ((GridColumn)column).Name = (string)value;
        }

        /// <summary>
        /// Returns the column's behavior options, for SetColumnOptionsReadOnly.
        /// </summary>
        internal static dynamic GetGridColumnOptions(object column)
        {
            return ((GridColumn)column).OptionsColumn;
        }

        /// <summary>
        /// A read-only column still shows its editor but does not accept changes.
        /// </summary>
        internal static void SetColumnOptionsReadOnly(object options, bool value)
        {
            ((OptionsColumn)options).ReadOnly = value;
        }

        /// <summary>
        /// Sets the column's width in pixels.
        /// </summary>
        internal static void SetGridColumnWidth(object column, int value)
        {
            ((GridColumn)column).Width = value;
        }

        /// <summary>
        /// Returns the column's summary list, filled through AddGridSummaryItems.
        /// </summary>
        internal static dynamic GetGridColumnSummary(object column)
        {
            return ((GridColumn)column).Summary;
        }

        /// <summary>
        /// Needs a real GridSummaryItem array at runtime.
        /// </summary>
        internal static void AddGridSummaryItems(object summary, object items)
        {
            ((GridSummaryItemCollection)summary).AddRange((GridSummaryItem[])items);
        }

        /// <summary>
        /// A hidden column stays bound and can still be read from code.
        /// </summary>
        internal static void SetGridColumnVisible(object column, bool value)
        {
            ((GridColumn)column).Visible = value;
        }

        /// <summary>
        /// Returns the format applied to the column's shown text.
        /// </summary>
        internal static dynamic GetGridColumnDisplayFormat(object column)
        {
            return ((GridColumn)column).DisplayFormat;
        }

        /// <summary>
        /// The format string is applied according to the FormatType set through
        /// SetFormatInfoFormatType.
        /// </summary>
        internal static void SetFormatInfoFormatString(object formatInfo, object value)
        {
            ((FormatInfo)formatInfo).FormatString = (string)value;
        }

        /// <summary>
        /// Chooses whether the format string is read as a numeric or date-time pattern.
        /// </summary>
        internal static void SetFormatInfoFormatType(object formatInfo, FormatType value)
        {
            ((FormatInfo)formatInfo).FormatType = value;
        }

        /// <summary>
        /// Sets the hover hint shown for the column header.
        /// </summary>
        internal static void SetGridColumnToolTip(object column, object value)
        {
            ((GridColumn)column).ToolTip = (string)value;
        }

        /// <summary>
        /// Always returns Color.Red, for use with SetAppearanceForeColor.
        /// </summary>
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// Makes every cell in the column edit through the given repository item.
        /// </summary>
        internal static void SetGridColumnEdit(object column, object item)
        {
            ((GridColumn)column).ColumnEdit = (RepositoryItem)item;
        }

        /// <summary>
        /// Returns the label's appearance, usable with the font and color helpers.
        /// </summary>
        internal static dynamic GetLabelAppearance(object label)
        {
            return ((LabelControl)label).Appearance;
        }

        /// <summary>
        /// Sets the menu manager the editor uses for its menus.
        /// </summary>
        internal static void SetEditMenuManager(object edit, object menuManager)
        {
            ((BaseEdit)edit).MenuManager = (IDXMenuManager)menuManager;
        }

        /// <summary>
        /// Returns the editor's button list, filled through AddEditorButtons.
        /// </summary>
        internal static dynamic GetButtonEditButtons(object item)
        {
            return ((RepositoryItemButtonEdit)item).Buttons;
        }

        /// <summary>
        /// Needs a real EditorButton array at runtime.
        /// </summary>
        internal static void AddEditorButtons(object buttons, object items)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])items);
        }

        /// <summary>
        /// Returns the combo box's list of choices.
        /// </summary>
        internal static dynamic GetComboBoxItems(object item)
        {
            return ((RepositoryItemComboBox)item).Items;
        }

        /// <summary>
        /// Unlike the other AddRange helpers, this takes a plain object array.
        /// </summary>
        internal static void AddComboBoxItems(object items, object values)
        {
            ((ComboBoxItemCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// Controls whether the user may type into the editor's text area or only pick through its
        /// buttons; the cast also accepts combo-box items.
        /// </summary>
        internal static void SetButtonEditTextEditStyle(object item, TextEditStyles value)
        {
            ((RepositoryItemButtonEdit)item).TextEditStyle = value;
        }

        /// <summary>
        /// Works like SetControlTabStop but casts to BaseEdit.
        /// </summary>
        internal static void SetEditTabStop(object edit, bool value)
        {
            ((BaseEdit)edit).TabStop = value;
        }

        /// <summary>
        /// Anchored edges keep a fixed distance from the parent's edges when the form is resized.
        /// </summary>
        internal static void SetControlAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }
    }
}
