/*
 * Configures the waybill-import form's controls, grid and tooltips through static helpers, each of
 * which does exactly one thing to the object it is given: it reads or writes a single property,
 * subscribes one event handler, or adds items to a collection. Getters such as GetOptionsView,
 * GetAppearanceOptions or GetBandColumns return a live sub-object, and the matching setters then
 * change that object, so results are meant to be chained from one call into the next. None of the
 * helpers checks its arguments or keeps state of its own. Every effect lands directly on the
 * controls passed in, so the order of calls is the order of changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Turns a runtime type handle back into its Type, the same value that typeof gives for
        /// that type.
        /// </summary>
        internal static Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Opens a batch initialization on the target. The library contract expects a later
        /// matching EndInit on the same object before it behaves normally, and no helper here
        /// issues that call.
        /// </summary>
        internal static void BeginInitialization(System.ComponentModel.ISupportInitialize target)
        {
            target.BeginInit();
        }

        /// <summary>
        /// Stops layout logic on the control until ResumeLayout is called on it, so many size and
        /// position changes cost one layout pass instead of one each. No helper here calls
        /// ResumeLayout.
        /// </summary>
        internal static void SuspendControlLayout(Control control)
        {
            control.SuspendLayout();
        }

        /// <summary>
        /// Returns the editor's own repository item, so changes made through it affect only this
        /// CheckEdit and not any shared grid editor.
        /// </summary>
        internal static RepositoryItemCheckEdit GetCheckEditProperties(CheckEdit checkEdit)
        {
            return checkEdit.Properties;
        }

        internal static RepositoryItemTextEdit GetTextEditProperties(TextEdit textEdit)
        {
            return textEdit.Properties;
        }

        /// <summary>
        /// Does the same as SuspendControlLayout, but the parameter is typed as XtraForm, so only
        /// forms are accepted.
        /// </summary>
        internal static void SuspendFormLayout(XtraForm form)
        {
            form.SuspendLayout();
        }

        internal static void SetDock(Control control, DockStyle dock)
        {
            control.Dock = dock;
        }

        /// <summary>
        /// The horizontal flag decides whether Panel1 and Panel2 sit side by side (true) or stacked
        /// (false), which changes what SplitterPosition measures.
        /// </summary>
        internal static void SetHorizontal(SplitContainerControl splitContainer, bool horizontal)
        {
            splitContainer.Horizontal = horizontal;
        }

        internal static void SetLocation(Control control, Point location)
        {
            control.Location = location;
        }

        internal static void SetName(Control control, string name)
        {
            control.Name = name;
        }

        /// <summary>
        /// Panel1 is the panel that SplitterPosition sizes by default. Its Controls collection,
        /// from GetControls, is where child controls are placed.
        /// </summary>
        internal static SplitGroupPanel GetPanel1(SplitContainerControl splitContainer)
        {
            return splitContainer.Panel1;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// The control is added as a child at the end of the collection. For docked controls, the
        /// order in the collection decides which one takes space first.
        /// </summary>
        internal static void AddControl(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }

        internal static SplitGroupPanel GetPanel2(SplitContainerControl splitContainer)
        {
            return splitContainer.Panel2;
        }

        internal static void SetSize(Control control, Size size)
        {
            control.Size = size;
        }

        /// <summary>
        /// The position is measured in pixels from the fixed panel's edge along the split direction
        /// set by SetHorizontal.
        /// </summary>
        internal static void SetSplitterPosition(SplitContainerControl splitContainer, int position)
        {
            splitContainer.SplitterPosition = position;
        }

        internal static void SetTabIndex(Control control, int tabIndex)
        {
            control.TabIndex = tabIndex;
        }

        /// <summary>
        /// This sets the text shown beside the check box and has no effect on which values count as
        /// checked.
        /// </summary>
        internal static void SetCaption(RepositoryItemCheckEdit checkEdit, string caption)
        {
            checkEdit.Caption = caption;
        }

        internal static AppearanceObject GetAppearance(BaseToolTipObject toolTipObject)
        {
            return toolTipObject.Appearance;
        }

        /// <summary>
        /// Reads the bullet_error image from the assembly's resources through the generated
        /// Resources class.
        /// </summary>
        internal static Image GetBulletErrorImage()
        {
            return DRARELOR.WayBill.Properties.Resources.bullet_error;
        }

        /// <summary>
        /// The Image is only drawn when the matching UseImage option is also true, which is why
        /// SetUseImage exists as a separate step.
        /// </summary>
        internal static void SetImage(AppearanceObject appearance, Image image)
        {
            appearance.Image = image;
        }

        internal static AppearanceOptions GetOptions(AppearanceObject appearance)
        {
            return appearance.Options;
        }

        internal static void SetUseImage(AppearanceOptions options, bool useImage)
        {
            options.UseImage = useImage;
        }

        internal static void SetToolTipImage(ToolTipItem item, Image image)
        {
            item.Image = image;
        }

        internal static ToolTipItemCollection GetItems(SuperToolTip superToolTip)
        {
            return superToolTip.Items;
        }

        /// <summary>
        /// Returns the index at which the item was inserted. Items appear in the SuperToolTip in
        /// the order they are added.
        /// </summary>
        internal static int AddToolTipItem(ToolTipItemCollection items, BaseToolTipItem item)
        {
            return items.Add(item);
        }

        /// <summary>
        /// Attaches the rich tooltip to a DevExpress control. Plain WinForms controls have no
        /// SuperTip property, so they can't be passed here.
        /// </summary>
        internal static void SetSuperTip(DevExpress.XtraEditors.BaseControl control, SuperToolTip superTip)
        {
            control.SuperTip = superTip;
        }

        internal static AppearanceObject GetLabelAppearance(LabelControl label)
        {
            return label.Appearance;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetForeColor(AppearanceObject appearance, Color color)
        {
            appearance.ForeColor = color;
        }

        internal static void SetToolTipText(ToolTipItem item, string text)
        {
            item.Text = text;
        }

        /// <summary>
        /// LeftIndent is measured in pixels, for example to line text up past an image at the start
        /// of the tooltip.
        /// </summary>
        internal static void SetLeftIndent(ToolTipItem item, int leftIndent)
        {
            item.LeftIndent = leftIndent;
        }

        internal static void SetBorderStyle(Panel panel, System.Windows.Forms.BorderStyle borderStyle)
        {
            panel.BorderStyle = borderStyle;
        }

        /// <summary>
        /// The += operator adds to the existing handlers, so calling this twice with the same
        /// delegate makes it run twice on each click.
        /// </summary>
        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        internal static void SetAutoSize(Control control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        internal static AppearanceObject GetRepositoryItemAppearance(RepositoryItem item)
        {
            return item.Appearance;
        }

        internal static Color GetLemonChiffonColor()
        {
            return Color.LemonChiffon;
        }

        /// <summary>
        /// Without this flag the appearance keeps its inherited background, even when a BackColor
        /// has been assigned.
        /// </summary>
        internal static void SetUseBackColor(AppearanceOptions options, bool useBackColor)
        {
            options.UseBackColor = useBackColor;
        }

        internal static void SetMaxLength(RepositoryItemTextEdit textEdit, int maxLength)
        {
            textEdit.MaxLength = maxLength;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static UserLookAndFeel GetLookAndFeel(GridControl gridControl)
        {
            return gridControl.LookAndFeel;
        }

        /// <summary>
        /// Setting this to false makes the grid use its own look-and-feel settings instead of
        /// following the application-wide default.
        /// </summary>
        internal static void SetUseDefaultLookAndFeel(UserLookAndFeel lookAndFeel, bool useDefault)
        {
            lookAndFeel.UseDefaultLookAndFeel = useDefault;
        }

        /// <summary>
        /// The main view is the one the grid shows at its top level. It is normally also listed in
        /// ViewCollection through AddViews.
        /// </summary>
        internal static void SetMainView(GridControl gridControl, BaseView view)
        {
            gridControl.MainView = view;
        }

        internal static void SetMargin(Control control, Padding margin)
        {
            control.Margin = margin;
        }

        internal static RepositoryItemCollection GetRepositoryItems(EditorContainer container)
        {
            return container.RepositoryItems;
        }

        /// <summary>
        /// Registers the editors with the grid's repository so columns can point at them through
        /// SetColumnEdit, and one item can serve many columns.
        /// </summary>
        internal static void AddRepositoryItems(RepositoryItemCollection collection, RepositoryItem[] items)
        {
            collection.AddRange(items);
        }

        internal static ViewRepositoryCollection GetViewCollection(GridControl gridControl)
        {
            return gridControl.ViewCollection;
        }

        internal static void AddViews(ViewRepositoryCollection collection, BaseView[] views)
        {
            collection.AddRange(views);
        }

        internal static BandedGridViewAppearances GetBandedViewAppearance(BandedGridView view)
        {
            return view.Appearance;
        }

        /// <summary>
        /// Accepts GridViewAppearances, so the result of GetBandedViewAppearance can be passed
        /// straight in, because the banded appearances type derives from it.
        /// </summary>
        internal static AppearanceObject GetGroupPanelAppearance(GridViewAppearances appearances)
        {
            return appearances.GroupPanel;
        }

        internal static void SetFont(AppearanceObject appearance, Font font)
        {
            appearance.Font = font;
        }

        internal static void SetUseFont(AppearanceOptions options, bool useFont)
        {
            options.UseFont = useFont;
        }

        internal static void SetUseTextOptions(AppearanceOptions options, bool useTextOptions)
        {
            options.UseTextOptions = useTextOptions;
        }

        /// <summary>
        /// Vertical alignment and word wrap only apply when UseTextOptions is true on the same
        /// appearance's options.
        /// </summary>
        internal static void SetVAlignment(TextOptions textOptions, VertAlignment alignment)
        {
            textOptions.VAlignment = alignment;
        }

        internal static void SetWordWrap(TextOptions textOptions, WordWrap wordWrap)
        {
            textOptions.WordWrap = wordWrap;
        }

        internal static GridBandCollection GetBands(BandedGridView view)
        {
            return view.Bands;
        }

        /// <summary>
        /// Bands are added in array order, which is also the order they appear from left to right.
        /// </summary>
        internal static void AddBands(GridBandCollection collection, GridBand[] bands)
        {
            collection.AddRange(bands);
        }

        /// <summary>
        /// Adds columns to a view's column collection. A column shows under a band only once it is
        /// also in that band's Columns, through AddBandColumn.
        /// </summary>
        internal static void AddBandedColumns(BandedGridColumnCollection collection, BandedGridColumn[] columns)
        {
            collection.AddRange(columns);
        }

        /// <summary>
        /// Sets the screen rectangle where the column customization window opens. Columns hidden
        /// with SetVisible can be brought back from that window.
        /// </summary>
        internal static void SetCustomizationFormBounds(GridView view, Rectangle bounds)
        {
            view.CustomizationFormBounds = bounds;
        }

        internal static void SetGridControl(BaseView view, GridControl gridControl)
        {
            view.GridControl = gridControl;
        }

        internal static void SetGroupPanelText(GridView view, string text)
        {
            view.GroupPanelText = text;
        }

        /// <summary>
        /// The width, in pixels, of the row indicator strip at the left of each row. A
        /// CustomDrawRowIndicator handler draws into that width.
        /// </summary>
        internal static void SetIndicatorWidth(GridView view, int width)
        {
            view.IndicatorWidth = width;
        }

        internal static void SetViewName(BaseView view, string name)
        {
            view.Name = name;
        }

        internal static GridOptionsBehavior GetOptionsBehavior(GridView view)
        {
            return view.OptionsBehavior;
        }

        /// <summary>
        /// When this is false the grid opens no cell editors at all, so per-column ReadOnly
        /// settings and check-box editors only show values.
        /// </summary>
        internal static void SetEditable(ColumnViewOptionsBehavior options, bool editable)
        {
            options.Editable = editable;
        }

        /// <summary>
        /// Decides what user action opens a cell editor, such as a mouse down or a click.
        /// </summary>
        internal static void SetEditorShowMode(ColumnViewOptionsBehavior options, EditorShowMode mode)
        {
            options.EditorShowMode = mode;
        }

        internal static GridOptionsSelection GetOptionsSelection(GridView view)
        {
            return view.OptionsSelection;
        }

        internal static void SetMultiSelect(ColumnViewOptionsSelection options, bool multiSelect)
        {
            options.MultiSelect = multiSelect;
        }

        /// <summary>
        /// The mode has an effect only while MultiSelect is true on the same options.
        /// </summary>
        internal static void SetMultiSelectMode(GridOptionsSelection options, GridMultiSelectMode mode)
        {
            options.MultiSelectMode = mode;
        }

        internal static BandedGridOptionsView GetOptionsView(BandedGridView view)
        {
            return view.OptionsView;
        }

        /// <summary>
        /// Footer summaries added through AddSummaryItems only show when this is true.
        /// </summary>
        internal static void SetShowFooter(GridOptionsView options, bool showFooter)
        {
            options.ShowFooter = showFooter;
        }

        internal static void SetShowGroupPanel(GridOptionsView options, bool showGroupPanel)
        {
            options.ShowGroupPanel = showGroupPanel;
        }

        /// <summary>
        /// The handler runs each time a row indicator cell is painted, and it can draw custom
        /// content such as text into it.
        /// </summary>
        internal static void AddCustomDrawRowIndicatorHandler(GridView view, RowIndicatorCustomDrawEventHandler handler)
        {
            view.CustomDrawRowIndicator += handler;
        }

        internal static AppearanceObjectEx GetBandAppearanceHeader(GridBand band)
        {
            return band.AppearanceHeader;
        }

        internal static void SetBandCaption(GridBand band, string caption)
        {
            band.Caption = caption;
        }

        internal static GridBandColumnCollection GetBandColumns(GridBand band)
        {
            return band.Columns;
        }

        internal static void AddBandColumn(GridBandColumnCollection columns, BandedGridColumn column)
        {
            columns.Add(column);
        }

        /// <summary>
        /// A band pinned to the left or right edge stays in view while the other bands scroll
        /// sideways.
        /// </summary>
        internal static void SetFixed(GridBand band, FixedStyle fixedStyle)
        {
            band.Fixed = fixedStyle;
        }

        /// <summary>
        /// The minimum width in pixels that a user can shrink the band to by dragging.
        /// </summary>
        internal static void SetMinWidth(GridBand band, int minWidth)
        {
            band.MinWidth = minWidth;
        }

        internal static void SetBandName(GridBand band, string name)
        {
            band.Name = name;
        }

        internal static void SetBandWidth(GridBand band, int width)
        {
            band.Width = width;
        }

        internal static AppearanceObjectEx GetAppearanceCell(GridColumn column)
        {
            return column.AppearanceCell;
        }

        internal static AppearanceOptionsEx GetAppearanceOptions(AppearanceObjectEx appearance)
        {
            return appearance.Options;
        }

        internal static AppearanceObjectEx GetColumnAppearanceHeader(GridColumn column)
        {
            return column.AppearanceHeader;
        }

        internal static void SetColumnCaption(GridColumn column, string caption)
        {
            column.Caption = caption;
        }

        /// <summary>
        /// The field name ties the column to a property or data column in the grid's data source. A
        /// name with no match leaves the column unbound and empty.
        /// </summary>
        internal static void SetFieldName(GridColumn column, string fieldName)
        {
            column.FieldName = fieldName;
        }

        internal static void SetColumnName(GridColumn column, string name)
        {
            column.Name = name;
        }

        internal static OptionsColumn GetOptionsColumn(GridColumn column)
        {
            return column.OptionsColumn;
        }

        /// <summary>
        /// Locks the column's cells against user edits while its editor can still open. Compare
        /// SetRepositoryReadOnly, which applies to every column sharing that editor.
        /// </summary>
        internal static void SetReadOnly(OptionsColumn options, bool readOnly)
        {
            options.ReadOnly = readOnly;
        }

        internal static void SetColumnWidth(GridColumn column, int width)
        {
            column.Width = width;
        }

        /// <summary>
        /// A hidden column stays bound to its field, so it can still be used for summaries or be
        /// shown again later.
        /// </summary>
        internal static void SetVisible(GridColumn column, bool visible)
        {
            column.Visible = visible;
        }

        internal static FormatInfo GetDisplayFormat(GridColumn column)
        {
            return column.DisplayFormat;
        }

        internal static void SetFormatString(FormatInfo format, string formatString)
        {
            format.FormatString = formatString;
        }

        /// <summary>
        /// FormatString only has an effect when FormatType is something other than None. For
        /// example, FormatType.Numeric with "n2" shows 1234.5 as 1,234.50.
        /// </summary>
        internal static void SetFormatType(FormatInfo format, FormatType formatType)
        {
            format.FormatType = formatType;
        }

        internal static void SetToolTip(GridColumn column, string toolTip)
        {
            column.ToolTip = toolTip;
        }

        /// <summary>
        /// The collection passed in decides whether these become column footer totals or group
        /// summaries, and items appear in array order.
        /// </summary>
        internal static void AddSummaryItems(GridSummaryItemCollection collection, GridSummaryItem[] items)
        {
            collection.AddRange(items);
        }

        /// <summary>
        /// Cells in the column are drawn and edited with this repository item in place of the
        /// default editor chosen for the field's type.
        /// </summary>
        internal static void SetColumnEdit(GridColumn column, RepositoryItem item)
        {
            column.ColumnEdit = item;
        }

        /// <summary>
        /// With AutoHeight false the editor does not grow its row to fit its content.
        /// </summary>
        internal static void SetAutoHeight(RepositoryItem item, bool autoHeight)
        {
            item.AutoHeight = autoHeight;
        }

        internal static void SetRepositoryItemName(RepositoryItem item, string name)
        {
            item.Name = name;
        }

        internal static void SetRepositoryReadOnly(RepositoryItem item, bool readOnly)
        {
            item.ReadOnly = readOnly;
        }

        /// <summary>
        /// The values are objects, so they must equal the bound field's values, type included. A
        /// boxed int 1 and the string "1" count as different values.
        /// </summary>
        internal static void SetValueChecked(RepositoryItemCheckEdit checkEdit, object value)
        {
            checkEdit.ValueChecked = value;
        }

        /// <summary>
        /// Pairs with SetValueChecked to decide which cell value the check box writes back when the
        /// user clears it.
        /// </summary>
        internal static void SetValueUnchecked(RepositoryItemCheckEdit checkEdit, object value)
        {
            checkEdit.ValueUnchecked = value;
        }

        /// <summary>
        /// Sets the text that a toolbar or menu item shows.
        /// </summary>
        internal static void SetBarItemCaption(BarItem item, string caption)
        {
            item.Caption = caption;
        }
    }
}
