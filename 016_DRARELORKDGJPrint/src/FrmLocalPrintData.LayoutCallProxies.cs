/*
 * Supplies static one-step helpers that take untyped object arguments, cast each to a concrete
 * WinForms or DevExpress type, and then set one property, subscribe one handler, return a nested
 * object, or append items. Getters such as GetControlCollection, GetManagerBars,
 * GetStyleControlAppearance and GetOptionsSelection return a nested object that the caller passes
 * back into a matching setter or adder, so building a layout means calling a getter first and
 * feeding its result onward. No helper keeps state, and each setter or adder changes only the
 * objects passed in. An argument of the wrong runtime type raises InvalidCastException at the
 * cast, while a null target passes the cast and fails once its member is used.
 */
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraGrid.Columns;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Model;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraSplashScreen;
using System.Drawing.Printing;
using Xilium.CefGlue.WindowsForms;
using Xilium.CefGlue;
using DRARELOR.KDGJPrint.Properties;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : BaseForm
    {
        /// <summary>
        /// Location is measured from the parent's client area, so the point only gains meaning once
        /// the control sits in a parent through AddControl.
        /// </summary>
        internal static void SetControlLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetControlMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        /// <summary>
        /// The value goes through a (string) cast, so null is accepted as a name while any
        /// non-string value throws before Name is touched; the other string setters below follow
        /// the same rule.
        /// </summary>
        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        /// <summary>
        /// TabIndex orders keyboard focus only among controls that share the same parent.
        /// </summary>
        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// The collection comes back typed as object and is meant for AddControl, which casts it
        /// back to Control.ControlCollection.
        /// </summary>
        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already belongs to another parent moves it here, because a
        /// WinForms control has only one parent at a time.
        /// </summary>
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetControlAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        /// <summary>
        /// Only DevExpress BaseStyleControl descendants pass the cast; the returned
        /// AppearanceObject feeds GetAppearanceOptions.
        /// </summary>
        internal static object GetStyleControlAppearance(object control)
        {
            return ((BaseStyleControl)control).Appearance;
        }

        /// <summary>
        /// The returned options carry the Use flags, and a color or font stored on the appearance
        /// takes effect only while its matching flag is true, so each color or font setting needs
        /// SetUseBackColor, SetUseFont, SetUseForeColor or SetUseBorderColor as well.
        /// </summary>
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Options;
        }

        internal static void SetUseBackColor(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseBackColor = value;
        }

        internal static void SetUseFont(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseFont = value;
        }

        internal static void SetUseForeColor(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseForeColor = value;
        }

        internal static void SetButtonStyle(object button, BorderStyles value)
        {
            ((BaseButton)button).ButtonStyle = value;
        }

        internal static void SetPageRecordCount(object pager, int value)
        {
            ((PageCtrl)pager).RecordCount = value;
        }

        /// <summary>
        /// The handler must be an EventHandler instance; a delegate of another type fails the cast
        /// even when its signature matches.
        /// </summary>
        internal static void AddCurrentPageChangeHandler(object pager, object handler)
        {
            ((PageCtrl)pager).CurrentPageChange += (EventHandler)handler;
        }

        internal static void SetEditValue(object edit, object value)
        {
            ((BaseEdit)edit).EditValue = value;
        }

        internal static object GetButtonEditButtons(object item)
        {
            // Returns the repository item's button collection so it can be handed to
            // AddEditorButtons.
            return ((RepositoryItemButtonEdit)item).Buttons;
        }

        /// <summary>
        /// The buttons argument must be an EditorButton array; a List or an object[] holding
        /// buttons fails the cast, and AddRange appends after any buttons already present.
        /// </summary>
        internal static void AddEditorButtons(object collection, object buttons)
        {
            ((EditorButtonCollection)collection).AddRange((EditorButton[])buttons);
        }

        /// <summary>
        /// TextEditStyles decides whether the text box is editable, read-only, or hidden so only
        /// the buttons show.
        /// </summary>
        internal static void SetTextEditStyle(object item, TextEditStyles value)
        {
            ((RepositoryItemButtonEdit)item).TextEditStyle = value;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// The manager is cast to the IDXMenuManager interface, so any implementer, a BarManager
        /// for example, is accepted.
        /// </summary>
        internal static void SetEditMenuManager(object edit, object manager)
        {
            ((BaseEdit)edit).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)manager;
        }

        /// <summary>
        /// NullValuePrompt is the hint text drawn while the edit value is null;
        /// SetNullValuePromptShowForEmptyValue extends it to an empty string.
        /// </summary>
        internal static void SetNullValuePrompt(object item, object value)
        {
            ((RepositoryItemTextEdit)item).NullValuePrompt = (string)value;
        }

        internal static void SetNullValuePromptShowForEmptyValue(object item, bool value)
        {
            ((RepositoryItemTextEdit)item).NullValuePromptShowForEmptyValue = value;
        }

        internal static object GetManagerBars(object manager)
        {
            // Returns the manager's bar collection, which AddBars fills from a Bar array.
            return ((BarManager)manager).Bars;
        }

        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        internal static object GetManagerDockControls(object manager)
        {
            return ((BarManager)manager).DockControls;
        }

        /// <summary>
        /// Returns the index the dock collection assigns; callers are free to ignore it.
        /// </summary>
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        /// <summary>
        /// The form argument is cast to Control, not Form, so any container control is accepted as
        /// the surface the manager docks bars against.
        /// </summary>
        internal static void SetManagerForm(object manager, object form)
        {
            ((BarManager)manager).Form = (Control)form;
        }

        internal static object GetManagerItems(object manager)
        {
            // Returns the manager's item collection; items added here through AddBarItems become
            // available to bars and links.
            return ((BarManager)manager).Items;
        }

        internal static void AddBarItems(object items, object newItems)
        {
            ((BarItems)items).AddRange((BarItem[])newItems);
        }

        /// <summary>
        /// MaxItemId is the counter the BarManager draws on for the next item Id, so it should stay
        /// above every Id set through SetItemId to keep later items from reusing an Id.
        /// </summary>
        internal static void SetMaxItemId(object manager, int value)
        {
            ((BarManager)manager).MaxItemId = value;
        }

        internal static void SetBarName(object bar, object value)
        {
            ((Bar)bar).BarName = (string)value;
        }

        /// <summary>
        /// DockRow and DockCol place the bar inside its dock site; for example row 0 with column 1
        /// puts it second within the first row.
        /// </summary>
        internal static void SetBarDockCol(object bar, int value)
        {
            ((Bar)bar).DockCol = value;
        }

        internal static void SetBarDockRow(object bar, int value)
        {
            ((Bar)bar).DockRow = value;
        }

        internal static void SetBarDockStyle(object bar, BarDockStyle value)
        {
            ((Bar)bar).DockStyle = value;
        }

        /// <summary>
        /// FloatLocation is used only when the bar is floating rather than docked.
        /// </summary>
        internal static void SetBarFloatLocation(object bar, Point value)
        {
            ((Bar)bar).FloatLocation = value;
        }

        internal static object GetBarLinksPersistInfo(object bar)
        {
            // Returns the persisted link list that AddLinkPersistInfos fills; each LinkPersistInfo
            // ties a bar to an item already in the manager's items.
            return ((Bar)bar).LinksPersistInfo;
        }

        internal static void AddLinkPersistInfos(object links, object items)
        {
            ((LinksInfo)links).AddRange((LinkPersistInfo[])items);
        }

        internal static object GetBarOptions(object bar)
        {
            // Returns the bar's OptionsBar, the target of SetAllowQuickCustomization and
            // SetUseWholeRow.
            return ((Bar)bar).OptionsBar;
        }

        internal static void SetAllowQuickCustomization(object options, bool value)
        {
            ((BarOptions)options).AllowQuickCustomization = value;
        }

        /// <summary>
        /// With UseWholeRow the bar stretches across its whole dock row instead of only its own
        /// width.
        /// </summary>
        internal static void SetUseWholeRow(object options, bool value)
        {
            ((BarOptions)options).UseWholeRow = value;
        }

        internal static void SetBarText(object bar, object value)
        {
            ((Bar)bar).Text = (string)value;
        }

        internal static void SetItemCaption(object item, object value)
        {
            ((BarItem)item).Caption = (string)value;
        }

        internal static object GetResourceObject(object resources, object name)
        {
            // ResourceManager.GetObject returns null when no resource carries that name, and such
            // a null passes through the (Image) casts of SetItemGlyph and SetItemLargeGlyph and
            // simply clears the image.
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetItemGlyph(object item, object image)
        {
            ((BarItem)item).Glyph = (Image)image;
        }

        internal static void SetItemId(object item, int value)
        {
            ((BarItem)item).Id = value;
        }

        internal static void SetItemLargeGlyph(object item, object image)
        {
            ((BarItem)item).LargeGlyph = (Image)image;
        }

        internal static object GetContainerLinksPersistInfo(object item)
        {
            return ((BarLinkContainerItem)item).LinksPersistInfo;
        }

        internal static object GetContainerMenuAppearance(object item)
        {
            // Chained with GetMenuBarAppearance, this yields the AppearanceObject of the popup
            // menu bar, which SetBackColor2 and SetBorderColor then change.
            return ((BarCustomContainerItem)item).MenuAppearance;
        }

        internal static object GetMenuBarAppearance(object appearance)
        {
            return ((MenuAppearance)appearance).MenuBar;
        }

        /// <summary>
        /// BackColor2 acts as the second color of a gradient fill together with BackColor.
        /// </summary>
        internal static void SetBackColor2(object appearance, Color value)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).BackColor2 = value;
        }

        internal static void SetBorderColor(object appearance, Color value)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).BorderColor = value;
        }

        internal static void SetUseBorderColor(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseBorderColor = value;
        }

        internal static void SetItemName(object item, object value)
        {
            ((BarItem)item).Name = (string)value;
        }

        internal static void SetToolTipItemText(object item, object value)
        {
            ((DevExpress.Utils.ToolTipItem)item).Text = (string)value;
        }

        internal static void SetToolTipItemLeftIndent(object item, int value)
        {
            ((DevExpress.Utils.ToolTipItem)item).LeftIndent = value;
        }

        internal static object GetSuperToolTipItems(object toolTip)
        {
            // Returns the super tooltip's item list, which AddToolTipItem appends to and whose new
            // index it returns.
            return ((DevExpress.Utils.SuperToolTip)toolTip).Items;
        }

        /// <summary>
        /// Accepts any BaseToolTipItem, so both text items and separators fit.
        /// </summary>
        internal static int AddToolTipItem(object items, object item)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)items).Add((DevExpress.Utils.BaseToolTipItem)item);
        }

        internal static void SetItemSuperTip(object item, object toolTip)
        {
            ((BarItem)item).SuperTip = (DevExpress.Utils.SuperToolTip)toolTip;
        }

        /// <summary>
        /// The handler must be an ItemClickEventHandler instance; other delegate types fail the
        /// cast.
        /// </summary>
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
        }

        internal static void SetCloseRadialMenuOnItemClick(object item, bool value)
        {
            ((BarButtonItem)item).CloseRadialMenuOnItemClick = value;
        }

        internal static object GetCloseImage()
        {
            // Returns the close resource from the generated Properties.Resources class typed as
            // object; image setters such as SetItemGlyph or SetToolStripItemImage cast it to
            // Image, so it must be an image there.
            return Properties.Resources.close;
        }

        /// <summary>
        /// BarItemVisibility.Never hides the item from every link, while Always shows it.
        /// </summary>
        internal static void SetItemVisibility(object item, BarItemVisibility value)
        {
            ((BarItem)item).Visibility = value;
        }

        /// <summary>
        /// With CausesValidation false, moving focus onto this control does not run validation on
        /// the control that loses focus.
        /// </summary>
        internal static void SetCausesValidation(object control, bool value)
        {
            ((Control)control).CausesValidation = value;
        }

        internal static void SetDockControlDock(object dockControl, DockStyle value)
        {
            ((BarDockControl)dockControl).Dock = value;
        }

        internal static void SetDockControlLocation(object dockControl, Point value)
        {
            ((BarDockControl)dockControl).Location = value;
        }

        internal static void SetDockControlSize(object dockControl, Size value)
        {
            ((BarDockControl)dockControl).Size = value;
        }

        /// <summary>
        /// Control.Click is a multicast event, so calling this twice with the same handler makes it
        /// run twice per click.
        /// </summary>
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static object GetTextEditMask(object item)
        {
            // Returns the repository item's MaskProperties, the target of SetEditMask and
            // SetMaskType.
            return ((RepositoryItemTextEdit)item).Mask;
        }

        /// <summary>
        /// The mask string is read according to MaskType; for example n2 with MaskType.Numeric
        /// means two decimal places, while under RegEx the same text is a pattern.
        /// </summary>
        internal static void SetEditMask(object mask, object value)
        {
            ((MaskProperties)mask).EditMask = (string)value;
        }

        internal static void SetMaskType(object mask, MaskType value)
        {
            ((MaskProperties)mask).MaskType = value;
        }

        internal static void SetControlContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// RelationName ties a level node to the data relation whose child rows that level shows.
        /// </summary>
        internal static void SetRelationName(object node, object value)
        {
            ((DevExpress.XtraGrid.GridLevelNode)node).RelationName = (string)value;
        }

        internal static object GetLevelTree(object grid)
        {
            // Returns the grid's root level node; GetLevelNodes on it gives the collection that
            // AddLevelNodes fills.
            return ((DevExpress.XtraGrid.GridControl)grid).LevelTree;
        }

        internal static object GetLevelNodes(object node)
        {
            return ((DevExpress.XtraGrid.GridLevelNode)node).Nodes;
        }

        internal static void AddLevelNodes(object nodes, object items)
        {
            ((DevExpress.XtraGrid.GridLevelNodeCollection)nodes).AddRange((DevExpress.XtraGrid.GridLevelNode[])items);
        }

        internal static object GetGridLookAndFeel(object grid)
        {
            return ((DevExpress.XtraGrid.GridControl)grid).LookAndFeel;
        }

        /// <summary>
        /// Setting UseDefaultLookAndFeel to false lets the grid keep its own skin and style instead
        /// of following the application default.
        /// </summary>
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// This links grid to view, and SetViewGridControl links view to grid, so a main view
        /// normally gets both calls.
        /// </summary>
        internal static void SetGridMainView(object grid, object view)
        {
            ((DevExpress.XtraGrid.GridControl)grid).MainView = (DevExpress.XtraGrid.Views.Base.BaseView)view;
        }

        internal static void SetControlTabStop(object control, bool value)
        {
            ((Control)control).TabStop = value;
        }

        internal static object GetGridViewCollection(object grid)
        {
            return ((DevExpress.XtraGrid.GridControl)grid).ViewCollection;
        }

        /// <summary>
        /// The views must be a BaseView array; AddRange registers them in the grid's view
        /// collection after any already present.
        /// </summary>
        internal static void AddViews(object views, object items)
        {
            ((DevExpress.XtraGrid.Repository.ViewRepositoryCollection)views).AddRange((DevExpress.XtraGrid.Views.Base.BaseView[])items);
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// Items must be a ToolStripItem array, and AddRange appends in array order, which is the
        /// order they appear in the strip or menu.
        /// </summary>
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        internal static void SetToolStripItemName(object item, object value)
        {
            ((ToolStripItem)item).Name = (string)value;
        }

        internal static void SetToolStripItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        internal static void SetToolStripItemText(object item, object value)
        {
            ((ToolStripItem)item).Text = (string)value;
        }

        internal static void AddToolStripItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        /// <summary>
        /// A null image passes the cast and clears the item's picture.
        /// </summary>
        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        internal static void SetToolStripItemEnabled(object item, bool value)
        {
            ((ToolStripItem)item).Enabled = value;
        }

        /// <summary>
        /// Visible set to false hides the item; Enabled through SetToolStripItemEnabled keeps it
        /// shown but unclickable.
        /// </summary>
        internal static void SetToolStripItemVisible(object item, bool value)
        {
            ((ToolStripItem)item).Visible = value;
        }

        internal static object GetFocusedRowAppearance(object appearances)
        {
            // Returns the appearance used for the focused row, which pairs with
            // GetAppearanceOptions and the color setters.
            return ((GridViewAppearances)appearances).FocusedRow;
        }

        internal static void SetViewGridControl(object view, object grid)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)view).GridControl = (DevExpress.XtraGrid.GridControl)grid;
        }

        /// <summary>
        /// IndicatorWidth is the pixel width of the row indicator column at the left of the view.
        /// </summary>
        internal static void SetIndicatorWidth(object view, int value)
        {
            ((GridView)view).IndicatorWidth = value;
        }

        internal static void SetViewName(object view, object value)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)view).Name = (string)value;
        }

        internal static object GetOptionsBehavior(object view)
        {
            return ((GridView)view).OptionsBehavior;
        }

        /// <summary>
        /// With Editable false, cells cannot open an editor, so the grid becomes read-only for the
        /// user.
        /// </summary>
        internal static void SetEditable(object options, bool value)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)options).Editable = value;
        }

        internal static object GetOptionsPrint(object view)
        {
            return ((GridView)view).OptionsPrint;
        }

        /// <summary>
        /// AutoWidth in print options shrinks or stretches columns to fit the page width.
        /// </summary>
        internal static void SetPrintAutoWidth(object options, bool value)
        {
            ((GridOptionsPrint)options).AutoWidth = value;
        }

        internal static object GetOptionsSelection(object view)
        {
            return ((GridView)view).OptionsSelection;
        }

        internal static void SetMultiSelect(object options, bool value)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)options).MultiSelect = value;
        }

        /// <summary>
        /// MultiSelectMode matters only while MultiSelect is true, for example choosing between
        /// whole-row and cell selection.
        /// </summary>
        internal static void SetMultiSelectMode(object options, GridMultiSelectMode value)
        {
            ((GridOptionsSelection)options).MultiSelectMode = value;
        }

        /// <summary>
        /// Expects the view's GridOptionsView object; ShowFooter reveals the footer row where
        /// column summaries are drawn.
        /// </summary>
        internal static void SetShowFooter(object options, bool value)
        {
            ((GridOptionsView)options).ShowFooter = value;
        }
    }
}
