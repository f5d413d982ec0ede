/*
 * Applies single property settings, event subscriptions and collection additions to toolbar,
 * docking, grid, editor, dialog and form objects, and returns image resources and fixed colours
 * for building the image upload screen. Every helper takes its target as object and casts it to
 * one concrete type, so a wrong type throws InvalidCastException at the cast and a null target
 * throws NullReferenceException when the member is used. Collections are filled in two steps: a
 * getter returns the collection, and a matching Add helper casts it back and appends a typed
 * array. Image getters also return object, and the glyph and image setters cast that to Image.
 * Each helper is marked NoInlining, so the JIT keeps it as a separate call instead of folding it
 * into the caller.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Snap.Extensions;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmImageUpload : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// The target must be the options object of a bar, not the Bar itself, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarUseWholeRow(object a, bool b)
        {
            ((BarOptions)a).UseWholeRow = b;
        }

        /// <summary>
        /// Casting b to string lets null through, so a null text is assigned as is; any non-string
        /// object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarText(object a, object b)
        {
            ((Bar)a).Text = (string)b;
        }

        /// <summary>
        /// Caption is the text users see on the item, and Name is set separately by SetBarItemName,
        /// so changing one leaves the other as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemCaption(object a, object b)
        {
            ((BarItem)a).Caption = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemDescription(object a, object b)
        {
            ((BarItem)a).Description = (string)b;
        }

        /// <summary>
        /// Looks the name up on the given ResourceManager and returns the result untyped. A missing
        /// name yields null, which a caller can pass on, for example to SetBarItemGlyph, where the
        /// null cast to Image succeeds and is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetResourceObject(object a, object b)
        {
            return ((System.Resources.ResourceManager)a).GetObject((string)b);
        }

        /// <summary>
        /// Sets the small image only; LargeGlyph has its own helper. b must be an Image or null, so
        /// a string or an Icon resource throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemGlyph(object a, object b)
        {
            ((BarItem)a).Glyph = (Image)b;
        }

        /// <summary>
        /// The integer is assigned as given; nothing here compares it with other items' ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemId(object a, int b)
        {
            ((BarItem)a).Id = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemLargeGlyph(object a, object b)
        {
            ((BarItem)a).LargeGlyph = (Image)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemName(object a, object b)
        {
            ((BarItem)a).Name = (string)b;
        }

        /// <summary>
        /// Subscribes with +=, so passing the same handler twice makes it run twice per click, and
        /// a null delegate leaves the subscribers unchanged. b must really be an
        /// ItemClickEventHandler; a delegate of another type throws at the cast even when its
        /// signature matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBarItemClickHandler(object a, object b)
        {
            ((BarItem)a).ItemClick += (ItemClickEventHandler)b;
        }

        /// <summary>
        /// Returned as object so it can go straight into SetBarItemGlyph or SetToolStripItemImage,
        /// which cast it to Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBrushResource()
        {
            return DRARELOR.WayBill.Properties.Resources.Brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetPageCancelIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.page_cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetExportIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.export;
        }

        /// <summary>
        /// Returns the container's LinksPersistInfo collection object, so anything added through
        /// the returned reference changes this container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBarLinkContainerLinksPersistInfo(object a)
        {
            return ((BarLinkContainerItem)a).LinksPersistInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetPageWhiteWordIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.page_white_word;
        }

        /// <summary>
        /// Visibility is chosen from the BarItemVisibility enum, for example Always or Never, and
        /// is independent of the caption and glyph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemVisibility(object a, BarItemVisibility b)
        {
            ((BarItem)a).Visibility = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetPdfIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.icon_pdf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCsvIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.csv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetExcel2013Icon()
        {
            return DRARELOR.WayBill.Properties.Resources.Microsoft_Excel_2013_021;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetHtmlIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.html;
        }

        /// <summary>
        /// With false, moving focus onto this control does not raise Validating on the control that
        /// loses focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCausesValidation(object a, bool b)
        {
            ((Control)a).CausesValidation = b;
        }

        /// <summary>
        /// Dock decides which form edge the bar dock control occupies; for a docked control,
        /// docking then overrides the Location and Size set through the next two helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlDock(object a, DockStyle b)
        {
            ((BarDockControl)a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlLocation(object a, Point b)
        {
            ((BarDockControl)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlSize(object a, Size b)
        {
            ((BarDockControl)a).Size = b;
        }

        /// <summary>
        /// The form is cast to ContainerControl, so any Form or UserControl is accepted as the
        /// container whose panels the dock manager handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockManagerForm(object a, object b)
        {
            ((DockManager)a).Form = (ContainerControl)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockManagerMenuManager(object a, object b)
        {
            ((DockManager)a).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)b;
        }

        /// <summary>
        /// Returns the manager's root panel collection, meant to be passed to AddDockPanels to
        /// register several panels in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetDockManagerRootPanels(object a)
        {
            return ((DockManager)a).RootPanels;
        }

        /// <summary>
        /// b must be typed as DockPanel[] (an array of a DockPanel subclass also works through
        /// array covariance); an object[] that holds panels throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDockPanels(object a, object b)
        {
            ((DockPanelCollection)a).AddRange((DockPanel[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSnapDockManagerSnapControl(object a, object b)
        {
            ((SnapDockManager)a).SnapControl = (DevExpress.Snap.SnapControl)b;
        }

        /// <summary>
        /// Its result is the collection that AddUniqueStrings casts to StringUniqueCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetDockManagerTopZIndexControls(object a)
        {
            return ((DockManager)a).TopZIndexControls;
        }

        /// <summary>
        /// b must be an actual string[]; an object[] throws even when every element is a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddUniqueStrings(object a, object b)
        {
            ((StringUniqueCollection)a).AddRange((string[])b);
        }

        /// <summary>
        /// The returned appearance is the input for SetAppearanceBackColor and
        /// GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetDockPanelAppearance(object a)
        {
            return ((DockPanel)a).Appearance;
        }

        /// <summary>
        /// Color is a struct, so each caller gets its own copy of the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object a, Color b)
        {
            ((DevExpress.Utils.AppearanceObject)a).BackColor = b;
        }

        /// <summary>
        /// Options is an object separate from the appearance; SetAppearanceOptionsUseBackColor and
        /// SetAppearanceOptionsUseTextOptions must be given this object, not the appearance, or
        /// their casts throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetAppearanceOptions(object a)
        {
            return ((DevExpress.Utils.AppearanceObject)a).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceOptionsUseBackColor(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseBackColor = b;
        }

        /// <summary>
        /// Returns the control's child collection; adding through AddControlToCollection makes this
        /// control the parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetControlChildControls(object a)
        {
            return ((Control)a).Controls;
        }

        /// <summary>
        /// A WinForms control has only one parent, so adding a control that already has one moves
        /// it out of its old parent's collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        /// <summary>
        /// DockingStyle is the DevExpress docking enum, separate from the WinForms DockStyle that
        /// SetControlDock and SetBarDockControlDock take.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelDock(object a, DockingStyle b)
        {
            ((DockPanel)a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelId(object a, Guid b)
        {
            ((DockPanel)a).ID = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelLocation(object a, Point b)
        {
            ((DockPanel)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        /// <summary>
        /// OriginalSize and Size are separate properties, and each helper sets only its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelOriginalSize(object a, Size b)
        {
            ((DockPanel)a).OriginalSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelSize(object a, Size b)
        {
            ((DockPanel)a).Size = b;
        }

        /// <summary>
        /// Location is in the client coordinates of the parent control, so for example (0, 0) means
        /// the parent's top left corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object a, Point b)
        {
            ((Control)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, Size b)
        {
            ((Control)a).Size = b;
        }

        /// <summary>
        /// TabIndex orders focus among controls that share a parent; when values are equal, z-order
        /// decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        /// <summary>
        /// With true, the control sizes itself from its content, so a Size set earlier through
        /// SetControlSize may be replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object a, bool b)
        {
            ((Control)a).AutoSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object a, Color b)
        {
            ((Control)a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetExcel2013IconAlt()
        {
            return DRARELOR.WayBill.Properties.Resources.Microsoft_Excel_2013_01;
        }

        /// <summary>
        /// ContextMenuStrip derives from ToolStrip, so a context menu's items can also be reached
        /// through this getter and filled with AddToolStripItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetToolStripItems(object a)
        {
            return ((ToolStrip)a).Items;
        }

        /// <summary>
        /// b must be a ToolStripItem[] or an array of a ToolStripItem subclass; items are appended
        /// in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object a, object b)
        {
            ((ToolStripItemCollection)a).AddRange((ToolStripItem[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetShapeSquareDeleteIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.shape_square_delete;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object a, object b)
        {
            ((ToolStripItem)a).Image = (Image)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object a, object b)
        {
            ((ToolStripItem)a).Name = (string)b;
        }

        /// <summary>
        /// While an item's AutoSize is on, the strip's layout can replace this size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object a, Size b)
        {
            ((ToolStripItem)a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object a, object b)
        {
            ((ToolStripItem)a).Text = (string)b;
        }

        /// <summary>
        /// Subscribes with +=, so a handler passed twice runs twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object a, object b)
        {
            ((ToolStripItem)a).Click += (EventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetArrowRefreshSmallIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.arrow_refresh_small;
        }

        /// <summary>
        /// The menu opens when the control is right-clicked; the same ContextMenuStrip may be
        /// assigned to several controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlContextMenuStrip(object a, object b)
        {
            ((Control)a).ContextMenuStrip = (ContextMenuStrip)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        /// <summary>
        /// Chooses which view the grid displays. Views are registered with
        /// GetGridControlViewCollection and AddGridViews and linked back to the grid with
        /// SetBaseViewGridControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridControlMainView(object a, object b)
        {
            ((GridControl)a).MainView = (BaseView)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGridControlViewCollection(object a)
        {
            return ((GridControl)a).ViewCollection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridViews(object a, object b)
        {
            ((DevExpress.XtraGrid.Repository.ViewRepositoryCollection)a).AddRange((BaseView[])b);
        }

        /// <summary>
        /// GridView derives from ColumnView, so a grid view's Columns can be fetched here and
        /// filled with AddGridColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnViewColumns(object a)
        {
            return ((ColumnView)a).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object a, object b)
        {
            ((GridColumnCollection)a).AddRange((GridColumn[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseViewGridControl(object a, object b)
        {
            ((BaseView)a).GridControl = (GridControl)b;
        }

        /// <summary>
        /// Width in pixels of the row indicator strip at the left of the view. A handler added by
        /// AddGridViewCustomDrawRowIndicatorHandler draws into that strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridViewIndicatorWidth(object a, int b)
        {
            ((GridView)a).IndicatorWidth = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseViewName(object a, object b)
        {
            ((BaseView)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGridViewOptionsView(object a)
        {
            return ((GridView)a).OptionsView;
        }

        /// <summary>
        /// With true, columns share the view's width, and the values from SetGridColumnWidth act as
        /// proportions: widths of 100 and 300 in an 800-pixel view become about 200 and 600.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridOptionsViewColumnAutoWidth(object a, bool b)
        {
            ((GridOptionsView)a).ColumnAutoWidth = b;
        }

        /// <summary>
        /// Even and odd row appearances are switched on separately; with both on, neighbouring rows
        /// can be styled differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridOptionsViewEnableAppearanceEvenRow(object a, bool b)
        {
            ((GridOptionsView)a).EnableAppearanceEvenRow = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridOptionsViewEnableAppearanceOddRow(object a, bool b)
        {
            ((GridOptionsView)a).EnableAppearanceOddRow = b;
        }

        /// <summary>
        /// With false, the area above the column headers where users drag columns to group rows is
        /// hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridOptionsViewShowGroupPanel(object a, bool b)
        {
            ((GridOptionsView)a).ShowGroupPanel = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridViewCustomDrawRowIndicatorHandler(object a, object b)
        {
            ((GridView)a).CustomDrawRowIndicator += (RowIndicatorCustomDrawEventHandler)b;
        }

        /// <summary>
        /// FieldName selects the field in the data source. Name (SetGridColumnName) and Caption
        /// (SetGridColumnCaption) are separate strings that do not affect binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnFieldName(object a, object b)
        {
            ((GridColumn)a).FieldName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnName(object a, object b)
        {
            ((GridColumn)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGridColumnOptionsColumn(object a)
        {
            return ((GridColumn)a).OptionsColumn;
        }

        /// <summary>
        /// DefaultBoolean has True, False and Default, and Default leaves the choice to the
        /// view-level setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOptionsColumnAllowSort(object a, DevExpress.Utils.DefaultBoolean b)
        {
            ((OptionsColumn)a).AllowSort = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnVisible(object a, bool b)
        {
            ((GridColumn)a).Visible = b;
        }

        /// <summary>
        /// VisibleIndex sets the left-to-right position among visible columns, counted from 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnVisibleIndex(object a, int b)
        {
            ((GridColumn)a).VisibleIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnWidth(object a, int b)
        {
            ((GridColumn)a).Width = b;
        }

        /// <summary>
        /// To align header text, set HAlignment through GetAppearanceTextOptions and
        /// SetTextOptionsHAlignment, and set UseTextOptions through GetAppearanceOptions and
        /// SetAppearanceOptionsUseTextOptions on this same header appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGridColumnAppearanceHeader(object a)
        {
            return ((GridColumn)a).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceOptionsUseTextOptions(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseTextOptions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetAppearanceTextOptions(object a)
        {
            return ((DevExpress.Utils.AppearanceObject)a).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextOptionsHAlignment(object a, DevExpress.Utils.HorzAlignment b)
        {
            ((DevExpress.Utils.TextOptions)a).HAlignment = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnCaption(object a, object b)
        {
            ((GridColumn)a).Caption = (string)b;
        }

        /// <summary>
        /// With true, users cannot change the column's cells, but they can still focus them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOptionsColumnReadOnly(object a, bool b)
        {
            ((OptionsColumn)a).ReadOnly = b;
        }

        /// <summary>
        /// The filter string is made of description|pattern pairs, for example
        /// "Images|*.jpg;*.png|All files|*.*"; a string with an odd number of parts throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object a, object b)
        {
            ((System.Windows.Forms.FileDialog)a).Filter = (string)b;
        }

        /// <summary>
        /// With true, the dialog can return several files in FileNames, with FileName holding the
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOpenFileDialogMultiselect(object a, bool b)
        {
            ((System.Windows.Forms.OpenFileDialog)a).Multiselect = b;
        }

        /// <summary>
        /// EditValue takes object, so b is assigned uncast and may be of any type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseEditEditValue(object a, object b)
        {
            ((BaseEdit)a).EditValue = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseEditMenuManager(object a, object b)
        {
            ((BaseEdit)a).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)b;
        }

        /// <summary>
        /// The target is the repository item that holds the editor settings, not the editor
        /// control, so passing a ButtonEdit control throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetButtonEditButtons(object a)
        {
            return ((RepositoryItemButtonEdit)a).Buttons;
        }

        /// <summary>
        /// b must be an EditorButton[]; the buttons are appended in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object a, object b)
        {
            ((EditorButtonCollection)a).AddRange((EditorButton[])b);
        }

        /// <summary>
        /// Array covariance lets a string[] pass the cast to object[], but an int[] throws because
        /// value-type arrays are not covariant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object a, object b)
        {
            ((ComboBoxItemCollection)a).AddRange((object[])b);
        }

        /// <summary>
        /// TextEditStyles chooses how the text area behaves, for example DisableTextEditor blocks
        /// typing while keeping the buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonEditTextEditStyle(object a, TextEditStyles b)
        {
            ((RepositoryItemButtonEdit)a).TextEditStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object a, object b)
        {
            ((Control)a).Click += (EventHandler)b;
        }

        /// <summary>
        /// The label's appearance is the target for SetAppearanceForeColor, for example with
        /// GetRedColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetLabelAppearance(object a)
        {
            return ((LabelControl)a).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object a, Color b)
        {
            ((DevExpress.Utils.AppearanceObject)a).ForeColor = b;
        }

        /// <summary>
        /// With true, the button draws the theme background and ignores BackColor, so it must be
        /// false for a colour from SetControlBackColor to show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBaseUseVisualStyleBackColor(object a, bool b)
        {
            ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
        }

        /// <summary>
        /// ClientSize excludes borders and the title bar, so the form's outer Size ends up larger
        /// than b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object a, Size b)
        {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }

        /// <summary>
        /// The cast is to Control, so any control is accepted, and the result is the same as from
        /// GetControlChildControls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetFormChildControls(object a)
        {
            return ((Control)a).Controls;
        }

        /// <summary>
        /// Sets the same Name property as SetControlName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        /// <summary>
        /// The handler runs before the form closes and can set e.Cancel to keep the form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object a, object b)
        {
            ((System.Windows.Forms.Form)a).FormClosing += (FormClosingEventHandler)b;
        }

        /// <summary>
        /// KeyDown fires on the control that has focus; a form receives keys meant for its focused
        /// child only when KeyPreview is true, and this helper does not set that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlKeyDownHandler(object a, object b)
        {
            ((Control)a).KeyDown += (System.Windows.Forms.KeyEventHandler)b;
        }
    }
}
