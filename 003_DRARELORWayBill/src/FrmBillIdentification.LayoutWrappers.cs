/*
 * Gathers one-line static setters, getters and event adders that the form's setup code calls
 * instead of touching DevExpress and Windows Forms members directly. Every helper takes its target
 * as object and casts it to one concrete type, so passing the wrong control throws
 * InvalidCastException at the call. String arguments are cast with (string), which passes null
 * through but throws on any other type. Getters return a nested collection or appearance as
 * object, and the caller hands it straight to the matching adder or setter, for example
 * GetBarManagerBars then AddBars. No state is kept here; each helper touches only the objects it
 * is given, and NoInlining keeps every helper as its own call frame.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DRARELOR.WayBill.Properties;
using System.Web.Script.Serialization;
using DevExpress.Snap.Extensions;
using System.Runtime.InteropServices;
using DRARELOR.BillPrint;
using DataTable = System.Data.DataTable;

namespace DRARELOR.WayBill
{
	public partial class FrmBillIdentification : BaseForm
	{
		/// <summary>
		/// Sets whether the focused grid row gets its own focused-row appearance. The argument a
		/// must be the GridOptionsSelection taken from a grid view, not the view itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridFocusedRowAppearance(object a, bool b)
		{
			((GridOptionsSelection)a).EnableAppearanceFocusedRow = b;
		}

		/// <summary>
		/// Turns the grid footer on or off. The column totals added through AddColumnSummaryItems
		/// are drawn in this footer, so hiding it hides them as well.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridFooterVisible(object a, bool b)
		{
			((GridOptionsView)a).ShowFooter = b;
		}

		/// <summary>
		/// Subscribes b to column header painting. The cast to GridView also accepts a
		/// BandedGridView, since it derives from GridView.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddColumnHeaderCustomDrawHandler(object a, object b)
		{
			((GridView)a).CustomDrawColumnHeader += (ColumnHeaderCustomDrawEventHandler)b;
		}

		/// <summary>
		/// Subscribes b to row-indicator painting, which is the narrow strip to the left of each
		/// row. The same GridView cast rule applies as for the header handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddRowIndicatorCustomDrawHandler(object a, object b)
		{
			((GridView)a).CustomDrawRowIndicator += (RowIndicatorCustomDrawEventHandler)b;
		}

		/// <summary>
		/// Needs only a ColumnView, one level above GridView, so any view with columns is accepted.
		/// The handler lets the shown text differ from the stored cell value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCustomColumnDisplayTextHandler(object a, object b)
		{
			((ColumnView)a).CustomColumnDisplayText += (CustomColumnDisplayTextEventHandler)b;
		}

		/// <summary>
		/// Casts to BaseView, the root of the view hierarchy, so every grid view type passes. The
		/// argument b must be a System.Windows.Forms MouseEventHandler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddViewMouseUpHandler(object a, object b)
		{
			((BaseView)a).MouseUp += (MouseEventHandler)b;
		}

		/// <summary>
		/// The delegate type here is EventHandler, so a MouseEventHandler passed as b fails the
		/// cast even though the signatures look alike.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddViewDoubleClickHandler(object a, object b)
		{
			((BaseView)a).DoubleClick += (EventHandler)b;
		}

		/// <summary>
		/// This is the first step of styling a band header. It fetches the band's header
		/// AppearanceObject, which then goes through GetAppearanceOptions to
		/// SetAppearanceUseTextOptions or SetAppearanceUseBackColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBandHeaderAppearance(object a)
		{
			// The value is returned as object, and the next helper in the chain repeats the cast,
			// so only an AppearanceObject or a subclass belongs here.
			return ((GridBand)a).AppearanceHeader;
		}

		/// <summary>
		/// Reads Options from an AppearanceObject. Band, dock panel and label appearances all go
		/// through here before a UseTextOptions or UseBackColor flag is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAppearanceOptions(object a)
		{
			return ((AppearanceObject)a).Options;
		}

		/// <summary>
		/// UseTextOptions must be true before TextOptions, such as the vertical alignment set by
		/// SetTextVerticalAlignment, replace the default text layout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAppearanceUseTextOptions(object a, bool b)
		{
			((AppearanceOptions)a).UseTextOptions = b;
		}

		/// <summary>
		/// Caption is the header text users see on the band. A non-string b throws at the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandCaption(object a, object b)
		{
			((GridBand)a).Caption = (string)b;
		}

		/// <summary>
		/// Puts a column under a band. The argument a is the band's Columns collection, not the
		/// band, and b must be a BandedGridColumn, so a plain GridColumn fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBandColumn(object a, object b)
		{
			((GridBandColumnCollection)a).Add((BandedGridColumn)b);
		}

		/// <summary>
		/// FixedStyle.Left or FixedStyle.Right pins the band so it stays visible while the grid
		/// scrolls sideways. FixedStyle.None lets it scroll with the rest.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandFixedStyle(object a, FixedStyle b)
		{
			((GridBand)a).Fixed = b;
		}

		/// <summary>
		/// Sets a lower limit, in pixels, on the band's width. The band's actual width is set
		/// separately through SetBandWidth.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandMinWidth(object a, int b)
		{
			((GridBand)a).MinWidth = b;
		}

		/// <summary>
		/// Name identifies the band in code and is separate from the Caption that users see.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandName(object a, object b)
		{
			((GridBand)a).Name = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandWidth(object a, int b)
		{
			((GridBand)a).Width = b;
		}

		/// <summary>
		/// Gets a column's cell appearance, which is typed AppearanceObjectEx and feeds
		/// GetAppearanceExOptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnCellAppearance(object a)
		{
			return ((GridColumn)a).AppearanceCell;
		}

		/// <summary>
		/// Plays the same role as GetAppearanceOptions, but for the extended appearance type that
		/// grid cells use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAppearanceExOptions(object a)
		{
			return ((AppearanceObjectEx)a).Options;
		}

		/// <summary>
		/// Returns the header appearance of one column. This is separate from the band header
		/// returned by GetBandHeaderAppearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnHeaderAppearance(object a)
		{
			return ((GridColumn)a).AppearanceHeader;
		}

		/// <summary>
		/// A column's Summary holds the totals drawn in the footer. The returned collection is
		/// passed to AddColumnSummaryItems.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnSummaryItems(object a)
		{
			return ((GridColumn)a).Summary;
		}

		/// <summary>
		/// Appends the given items in one call. Under array covariance, an array of any
		/// GridSummaryItem subclass also passes the cast to GridSummaryItem[].
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddColumnSummaryItems(object a, object b)
		{
			((GridSummaryItemCollection)a).AddRange((GridSummaryItem[])b);
		}

		/// <summary>
		/// Sets the tooltip shown when the pointer rests on the column header.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnToolTip(object a, object b)
		{
			((GridColumn)a).ToolTip = (string)b;
		}

		/// <summary>
		/// Sets VAlignment on a TextOptions object to Top, Center, Bottom or Default. It takes
		/// effect only once UseTextOptions is true on the same appearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextVerticalAlignment(object a, VertAlignment b)
		{
			((TextOptions)a).VAlignment = b;
		}

		/// <summary>
		/// DisplayFormat changes only the shown text, never the stored cell value. It is used with
		/// SetFormatType and SetFormatString.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnDisplayFormat(object a)
		{
			return ((GridColumn)a).DisplayFormat;
		}

		/// <summary>
		/// The format string is applied according to the FormatType. For example, "n2" with
		/// FormatType.Numeric shows 1234.5 as 1,234.50 under an en-US culture.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormatString(object a, object b)
		{
			((FormatInfo)a).FormatString = (string)b;
		}

		/// <summary>
		/// FormatType tells the grid how to read the format string, so set it together with
		/// SetFormatString on the same FormatInfo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormatType(object a, FormatType b)
		{
			((FormatInfo)a).FormatType = b;
		}

		/// <summary>
		/// With false, the editor does not size itself and takes the height its container gives it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemAutoHeight(object a, bool b)
		{
			((RepositoryItem)a).AutoHeight = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemName(object a, object b)
		{
			((RepositoryItem)a).Name = (string)b;
		}

		/// <summary>
		/// A read-only editor shows values but rejects edits. A repository item is shared by every
		/// column that references it, so all of those columns are affected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemReadOnly(object a, bool b)
		{
			((RepositoryItem)a).ReadOnly = b;
		}

		/// <summary>
		/// The checked value is stored as given, boxed type included. The editor compares cell
		/// values against it to decide whether to show a tick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckEditCheckedValue(object a, object b)
		{
			((RepositoryItemCheckEdit)a).ValueChecked = b;
		}

		/// <summary>
		/// This is the counterpart of the checked value. It is also stored as an object with its
		/// boxed type kept.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckEditUncheckedValue(object a, object b)
		{
			((RepositoryItemCheckEdit)a).ValueUnchecked = b;
		}

		/// <summary>
		/// Returns the manager's Bars collection, which is then passed to AddBars.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBarManagerBars(object a)
		{
			return ((BarManager)a).Bars;
		}

		/// <summary>
		/// The argument b must be an actual Bar[]; a List&lt;Bar&gt; or any other collection fails
		/// the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBars(object a, object b)
		{
			((Bars)a).AddRange((Bar[])b);
		}

		/// <summary>
		/// Returns the manager's collection of dock controls, which AddBarDockControl adds to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBarManagerDockControls(object a)
		{
			return ((BarManager)a).DockControls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddBarDockControl(object a, object b)
		{
			// Returns the index that Add assigned. This is the only helper here that passes a
			// collection result back to its caller.
			return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)a).Add((BarDockControl)b);
		}

		/// <summary>
		/// Connects the bar manager to a DockManager, which is the object later set up through
		/// SetDockManagerForm and AddDockPanels.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarManagerDockManager(object a, object b)
		{
			((BarManager)a).DockManager = (DockManager)b;
		}

		/// <summary>
		/// Form is the control the bar manager attaches to. Any Control passes this cast, unlike
		/// SetDockManagerForm, which needs a ContainerControl.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarManagerForm(object a, object b)
		{
			((BarManager)a).Form = (Control)b;
		}

		/// <summary>
		/// Returns the manager's Items collection, which is then passed to AddBarItems.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBarManagerItems(object a)
		{
			return ((BarManager)a).Items;
		}

		/// <summary>
		/// Registers items with the manager in one call. The argument b must be a BarItem[],
		/// although an array of a BarItem subclass also passes through covariance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBarItems(object a, object b)
		{
			((BarItems)a).AddRange((BarItem[])b);
		}

		/// <summary>
		/// MaxItemId is set as a plain int. It goes with the item Ids assigned through
		/// SetBarItemId.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarManagerMaxItemId(object a, int b)
		{
			((BarManager)a).MaxItemId = b;
		}

		/// <summary>
		/// BarName is the bar's internal name. It is separate from Text, the caption set by
		/// SetBarText.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarName(object a, object b)
		{
			((Bar)a).BarName = (string)b;
		}

		/// <summary>
		/// The BarCanDockStyle flags limit which edges the bar may dock to and whether it may
		/// float.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCanDockStyle(object a, BarCanDockStyle b)
		{
			((Bar)a).CanDockStyle = b;
		}

		/// <summary>
		/// DockCol gives the bar's order within its dock row, while SetBarDockRow picks which row
		/// the bar sits in.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarDockColumn(object a, int b)
		{
			((Bar)a).DockCol = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarDockRow(object a, int b)
		{
			((Bar)a).DockRow = b;
		}

		/// <summary>
		/// BarDockStyle chooses Top, Bottom, Left or Right docking, or None for a floating bar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarDockStyle(object a, BarDockStyle b)
		{
			((Bar)a).DockStyle = b;
		}

		/// <summary>
		/// FloatLocation is the point where the bar is placed when it floats.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarFloatLocation(object a, System.Drawing.Point b)
		{
			((Bar)a).FloatLocation = b;
		}

		/// <summary>
		/// LinksPersistInfo lists the bar's item links as LinkPersistInfo entries and is filled by
		/// AddBarLinksPersistInfo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBarLinksPersistInfo(object a)
		{
			return ((Bar)a).LinksPersistInfo;
		}

		/// <summary>
		/// Each LinkPersistInfo in b names one item and can mark the start of a new group.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBarLinksPersistInfo(object a, object b)
		{
			((LinksInfo)a).AddRange((LinkPersistInfo[])b);
		}

		/// <summary>
		/// Returns OptionsBar, which feeds SetBarOptionsAllowQuickCustomization and
		/// SetBarOptionsUseWholeRow.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBarOptions(object a)
		{
			return ((Bar)a).OptionsBar;
		}

		/// <summary>
		/// false hides the quick customization drop-down at the end of the bar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarOptionsAllowQuickCustomization(object a, bool b)
		{
			((BarOptions)a).AllowQuickCustomization = b;
		}

		/// <summary>
		/// true stretches the bar across its whole dock row instead of sizing it to its items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarOptionsUseWholeRow(object a, bool b)
		{
			((BarOptions)a).UseWholeRow = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarText(object a, object b)
		{
			((Bar)a).Text = (string)b;
		}

		/// <summary>
		/// Caption is the text shown on the item's links.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemCaption(object a, object b)
		{
			((BarItem)a).Caption = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemDescription(object a, object b)
		{
			((BarItem)a).Description = (string)b;
		}

		/// <summary>
		/// Glyph is the small image, and SetBarItemLargeGlyph sets the large one. Both cast to
		/// Image, so the result of GetHelpResourceImage fits either.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemGlyph(object a, object b)
		{
			((BarItem)a).Glyph = (System.Drawing.Image)b;
		}

		/// <summary>
		/// Id identifies the item within its BarManager.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemId(object a, int b)
		{
			((BarItem)a).Id = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemLargeGlyph(object a, object b)
		{
			((BarItem)a).LargeGlyph = (System.Drawing.Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemName(object a, object b)
		{
			((BarItem)a).Name = (string)b;
		}

		/// <summary>
		/// Attaches b to ItemClick. The handler receives ItemClickEventArgs naming the clicked
		/// item, so one handler can serve several items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBarItemClickHandler(object a, object b)
		{
			((BarItem)a).ItemClick += (ItemClickEventHandler)b;
		}

		/// <summary>
		/// Returns the same LinksInfo type that a bar uses, so AddBarLinksPersistInfo fills submenu
		/// links as well.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLinkContainerLinksPersistInfo(object a)
		{
			return ((BarLinkContainerItem)a).LinksPersistInfo;
		}

		/// <summary>
		/// BarItemVisibility.Never hides the item at run time while it stays registered in the
		/// manager.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarItemVisibility(object a, BarItemVisibility b)
		{
			((BarItem)a).Visibility = b;
		}

		/// <summary>
		/// Reads the help image from the project's resources. It is typed object so it can be
		/// passed to SetBarItemGlyph or SetBarItemLargeGlyph.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHelpResourceImage()
		{
			return Resources.help;
		}

		/// <summary>
		/// With false, moving focus onto this control skips validation of the control that loses
		/// focus.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlCausesValidation(object a, bool b)
		{
			((Control)a).CausesValidation = b;
		}

		/// <summary>
		/// This uses the WinForms DockStyle, which chooses the form edge the BarDockControl covers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarDockControlDock(object a, DockStyle b)
		{
			((BarDockControl)a).Dock = b;
		}

		/// <summary>
		/// Location and Size are set explicitly. Once Dock is set, the WinForms layout engine
		/// determines the bounds instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarDockControlLocation(object a, System.Drawing.Point b)
		{
			((BarDockControl)a).Location = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarDockControlSize(object a, System.Drawing.Size b)
		{
			((BarDockControl)a).Size = b;
		}

		/// <summary>
		/// Needs a ContainerControl, which every Form is. A Panel is not a ContainerControl, so
		/// passing one throws at the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockManagerForm(object a, object b)
		{
			((DockManager)a).Form = (ContainerControl)b;
		}

		/// <summary>
		/// Accepts any object that implements IDXMenuManager; anything else fails the interface
		/// cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockManagerMenuManager(object a, object b)
		{
			((DockManager)a).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)b;
		}

		/// <summary>
		/// Returns RootPanels, the top-level panel collection that AddDockPanels appends to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDockManagerRootPanels(object a)
		{
			return ((DockManager)a).RootPanels;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddDockPanels(object a, object b)
		{
			((DockPanelCollection)a).AddRange((DockPanel[])b);
		}

		/// <summary>
		/// Connects a SnapDockManager to the SnapControl given in b.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSnapDockManagerSnapControl(object a, object b)
		{
			((SnapDockManager)a).SnapControl = (DevExpress.Snap.SnapControl)b;
		}

		/// <summary>
		/// Returns the TopZIndexControls string collection, which AddUniqueStrings fills.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDockManagerTopZIndexControls(object a)
		{
			return ((DockManager)a).TopZIndexControls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddUniqueStrings(object a, object b)
		{
			((DevExpress.XtraBars.Docking.Helpers.StringUniqueCollection)a).AddRange((string[])b);
		}

		/// <summary>
		/// Returns the dock panel's appearance. Its options then go through GetAppearanceOptions to
		/// SetAppearanceUseBackColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDockPanelAppearance(object a)
		{
			return ((DockPanel)a).Appearance;
		}

		/// <summary>
		/// Color is a struct, so this getter and the other colour getters return values rather than
		/// objects that need casting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhiteColor()
		{
			return System.Drawing.Color.White;
		}

		/// <summary>
		/// With true, the appearance uses its own BackColor instead of the default one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAppearanceUseBackColor(object a, bool b)
		{
			((AppearanceOptions)a).UseBackColor = b;
		}

		/// <summary>
		/// Returns Control.Controls for AddChildControl. GetControlChildren below returns the same
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object a)
		{
			return ((Control)a).Controls;
		}

		/// <summary>
		/// Adding a control sets its Parent. A control that already belongs to another parent moves
		/// to this one rather than appearing twice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddChildControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		/// <summary>
		/// Uses DevExpress DockingStyle, not the WinForms DockStyle that SetBarDockControlDock
		/// takes. Passing one enum where the other is expected will not compile.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockPanelDock(object a, DockingStyle b)
		{
			((DockPanel)a).Dock = b;
		}

		/// <summary>
		/// The Guid is assigned as the panel's ID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockPanelId(object a, Guid b)
		{
			((DockPanel)a).ID = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockPanelLocation(object a, System.Drawing.Point b)
		{
			((DockPanel)a).Location = b;
		}

		/// <summary>
		/// OriginalSize is kept separately from the current Size that SetDockPanelSize sets.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockPanelOriginalSize(object a, System.Drawing.Size b)
		{
			((DockPanel)a).OriginalSize = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockPanelSize(object a, System.Drawing.Size b)
		{
			((DockPanel)a).Size = b;
		}

		/// <summary>
		/// With AutoSize true, the control sizes itself to fit its content.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object a, System.Drawing.Color b)
		{
			((Control)a).BackColor = b;
		}

		/// <summary>
		/// With false, pressing Tab never moves focus onto the link.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLinkLabelTabStop(object a, bool b)
		{
			((LinkLabel)a).TabStop = b;
		}

		/// <summary>
		/// The argument b must be a LinkLabelLinkClickedEventHandler. Its e.Link tells the handler
		/// which link was clicked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddLinkLabelClickedHandler(object a, object b)
		{
			((LinkLabel)a).LinkClicked += (LinkLabelLinkClickedEventHandler)b;
		}

		/// <summary>
		/// Red and LimeGreen, returned below, are the named colours available for the status labels
		/// reached through GetLabelAppearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetRedColor()
		{
			return System.Drawing.Color.Red;
		}

		/// <summary>
		/// The filter consists of "Description|pattern" pairs joined by |, for example
		/// "Excel|*.xls;*.xlsx|All|*.*". A string with an odd number of parts makes FileDialog
		/// throw ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFileDialogFilter(object a, object b)
		{
			((FileDialog)a).Filter = (string)b;
		}

		/// <summary>
		/// When this is true, FileNames returns every picked path, while FileName still gives only
		/// the first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetOpenFileDialogMultiselect(object a, bool b)
		{
			((OpenFileDialog)a).Multiselect = b;
		}

		/// <summary>
		/// Works only with a DevExpress LabelControl; a WinForms Label fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLabelAppearance(object a)
		{
			return ((LabelControl)a).Appearance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLimeGreenColor()
		{
			return System.Drawing.Color.LimeGreen;
		}

		/// <summary>
		/// Writes EditValue. Handlers attached through AddEditValueChangedHandler react when the
		/// value changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEditValue(object a, object b)
		{
			((DevExpress.XtraEditors.BaseEdit)a).EditValue = b;
		}

		/// <summary>
		/// Returns the Buttons collection of a button editor repository item, which
		/// AddEditorButtons appends to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetButtonEditButtons(object a)
		{
			return ((RepositoryItemButtonEdit)a).Buttons;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddEditorButtons(object a, object b)
		{
			((EditorButtonCollection)a).AddRange((EditorButton[])b);
		}

		/// <summary>
		/// TextEditStyles.HideTextEditor shows only the buttons, while DisableTextEditor shows the
		/// text but blocks typing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonEditTextStyle(object a, TextEditStyles b)
		{
			((RepositoryItemButtonEdit)a).TextEditStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddEditValueChangedHandler(object a, object b)
		{
			((DevExpress.XtraEditors.BaseEdit)a).EditValueChanged += (EventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControlClickHandler(object a, object b)
		{
			((Control)a).Click += (EventHandler)b;
		}

		/// <summary>
		/// Chooses the icon shown next to the balloon text: Info, Warning, Error or None.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNotifyIconBalloonTipIcon(object a, ToolTipIcon b)
		{
			((NotifyIcon)a).BalloonTipIcon = b;
		}

		/// <summary>
		/// The argument b must be a System.Drawing.Icon; a Bitmap fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNotifyIconIcon(object a, object b)
		{
			((NotifyIcon)a).Icon = (System.Drawing.Icon)b;
		}

		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer form ends up larger than b.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object a, System.Drawing.Size b)
		{
			((Form)a).ClientSize = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlChildren(object a)
		{
			return ((Control)a).Controls;
		}

		/// <summary>
		/// Controls[name] and Controls.Find look controls up by this Name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName2(object a, object b)
		{
			((Control)a).Name = (string)b;
		}
	}
}
