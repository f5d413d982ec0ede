/*
 * Casts untyped arguments to concrete bill, editor, grid and drawing types, then forwards each one
 * to a single property, library call, or CommonValidate or BillHelper check. This lets the rest of
 * the form work through plain object references. Every helper is marked NoInlining, so the JIT
 * never folds it into its caller. No helper checks its argument: a value of the wrong type throws
 * InvalidCastException, and a null that reaches a member access throws NullReferenceException.
 * Many are meant to be chained, with one helper's result passed to the next, such as event args to
 * appearance to text options, or tooltip args to grid control to view to hit info.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.WinFormCommon;
using DotNet.Model.Utilities;
using DRARELOR.Scan;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using DRARELOR.WayBill.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DevExpress.XtraRichEdit.API.Native;
using DotNet.Business;
using DRARELOR.WayBill.Business;
using DRARELOR.Utilities;



namespace DRARELOR.WayBill
{
	/// <summary>
	/// 录入运单
	/// </summary>
	public partial class FrmEnterBill : BaseForm
	{
		/// <summary>
		/// Each bill getter casts its argument to TAB_TAOBAO_BILLEntity and returns one field boxed
		/// as object. An empty field comes back as null, but any other entity type throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBillType(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).TYPE;
		}

		/// <summary>
		/// Returns the receiver name unmodified; masking for display is a separate step through
		/// GetFuzzyUserName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverName(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).NAME;
		}

		/// <summary>
		/// MOBILE and PHONE are read as two independent values, and nothing here prefers one over
		/// the other when both are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverMobile(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).MOBILE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverPhone2(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).PHONE;
		}

		/// <summary>
		/// Province, city and county are returned separately, and nothing here checks that they
		/// belong together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverProvince(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).PROV;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverCity(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).CITY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverCounty(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).COUNTY;
		}

		/// <summary>
		/// Pass the result to GetLookUpDataSource. Its cast to RepositoryItemLookUpEditBase holds
		/// because a GridLookUpEdit's properties derive from that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLookUpProperties(object edit)
		{
			return ((GridLookUpEdit)edit).Properties;
		}

		/// <summary>
		/// Returns whatever was bound to the lookup, or null before binding, so the caller must
		/// cast it to the bound list type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLookUpDataSource(object properties)
		{
			return ((RepositoryItemLookUpEditBase)properties).DataSource;
		}

		/// <summary>
		/// The street address is kept apart from province, city and county, so a full address needs
		/// all four getters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReceiverAddress(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).ADDRESS;
		}

		/// <summary>
		/// The text goes through CommonValidate.FilterChar, and its result is returned as object; a
		/// non-string argument throws InvalidCastException before the filter runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilteredText(object text)
		{
			return CommonValidate.FilterChar((string)text);
		}

		/// <summary>
		/// The sender getters mirror the receiver ones field for field, reading the SEND_ columns
		/// of the same entity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderName(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_NAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderMobile(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_MOBILE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderPhone2(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_PHONE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderProvince(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_PROV;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderCity(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_CITY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderCounty(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_COUNTY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenderAddress(object bill)
		{
			return ((TAB_TAOBAO_BILLEntity)bill).SEND_ADDRESS;
		}

		/// <summary>
		/// Chain with GetButtonTag to find out which editor button was pressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPressedButton(object e)
		{
			return ((ButtonPressedEventArgs)e).Button;
		}

		/// <summary>
		/// Returns whatever object was assigned to the button's Tag, or null if none was set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonTag(object button)
		{
			return ((EditorButton)button).Tag;
		}

		/// <summary>
		/// A null text throws NullReferenceException, while a null other returns false. With
		/// OrdinalIgnoreCase, "abc" and "ABC" compare equal; with Ordinal they do not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object text, object other, StringComparison comparison)
		{
			return ((string)text).Equals((string)other, comparison);
		}

		/// <summary>
		/// An unanchored pattern matches anywhere, so \d{3} matches "ab1234". A null input or
		/// pattern throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRegexMatch(object input, object pattern)
		{
			return Regex.IsMatch((string)input, (string)pattern);
		}

		/// <summary>
		/// Empty entries are kept: "a,,b" split on ',' gives three items, "a", "" and "b". An empty
		/// separator array splits on white space instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitByChars(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// Mobile and user name go to CommonValidate.GetCustomerByMobile unchanged, and its result
		/// is returned as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomerByMobileNo(object mobile, object userName)
		{
			return CommonValidate.GetCustomerByMobile((string)mobile, (string)userName);
		}

		/// <summary>
		/// The answer comes entirely from CommonValidate.IsArrears for the given label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLabelArrears(object label)
		{
			return CommonValidate.IsArrears((LabelControl)label);
		}

		/// <summary>
		/// Used with GetChildControls when walking a form's controls by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlName(object control)
		{
			return ((Control)control).Name;
		}

		/// <summary>
		/// The argument must be a DevExpress BaseControl; a plain WinForms control taken from
		/// GetChildControls fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindComboData(object control)
		{
			CommonValidate.BindDataToCmb((BaseControl)control);
		}

		/// <summary>
		/// The collection holds only direct children, so covering a whole form means recursing into
		/// each child's own collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Enabled reports false whenever any parent is disabled, even if this control's own flag
		/// was set to true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlEnabled(object control)
		{
			return ((Control)control).Enabled;
		}

		/// <summary>
		/// This is the first step of GetDrawAppearance, GetTextOptions, then
		/// SetHorizontalAlignment, which aligns the text of the cell or header being custom drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDrawAppearance(object e)
		{
			return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)e).Appearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextOptions(object appearance)
		{
			return ((AppearanceObject)appearance).TextOptions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHorizontalAlignment(object textOptions, DevExpress.Utils.HorzAlignment alignment)
		{
			((TextOptions)textOptions).HAlignment = alignment;
		}

		/// <summary>
		/// Returns the info for an indicator cell. IsIndicatorRow separates row indicators from
		/// other indicator cells, and only row indicators carry a meaningful row handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIndicatorInfo(object e)
		{
			return ((RowIndicatorCustomDrawEventArgs)e).Info;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsIndicatorRow(object info)
		{
			return ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)info).IsRowIndicator;
		}

		/// <summary>
		/// The cast is to RowObjectCustomDrawEventArgs, so it accepts the
		/// RowIndicatorCustomDrawEventArgs that GetIndicatorInfo reads. Data rows have handles of 0
		/// and up, while group and special rows are negative.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCustomDrawRowHandle(object e)
		{
			return ((DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs)e).RowHandle;
		}

		/// <summary>
		/// Replaces the text drawn in the indicator cell for this paint pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIndicatorDisplayText(object info, object text)
		{
			((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)info).DisplayText = (string)text;
		}

		/// <summary>
		/// Accepts any StyleObjectInfoArgs and returns its appearance, which SetBackColor then
		/// tints.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStyleAppearance(object info)
		{
			return ((DevExpress.Utils.Drawing.StyleObjectInfoArgs)info).Appearance;
		}

		/// <summary>
		/// The colour helpers return fixed System.Drawing values for the appearance setters below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetAntiqueWhiteColor()
		{
			return Color.AntiqueWhite;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object appearance, Color color)
		{
			((AppearanceObject)appearance).BackColor = color;
		}

		/// <summary>
		/// string.Concat(object, object) treats null as empty and calls ToString on the rest, so
		/// ConcatObjects(5, "") gives "5".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second)
		{
			return string.Concat(first, second);
		}

		/// <summary>
		/// Pass the column to GetColumnFieldName or GetColumnEditor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetClickedColumn(object e)
		{
			return ((DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs)e).Column;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnFieldName(object column)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
		}

		/// <summary>
		/// Returns null when the column uses its default editor rather than an assigned repository
		/// item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnEditor(object column)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumn)column).ColumnEdit;
		}

		/// <summary>
		/// One repository item can serve several columns, so a Tag set here is seen by every column
		/// that uses that editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRepositoryItemTag(object item)
		{
			return ((RepositoryItem)item).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemTag(object item, object tag)
		{
			((RepositoryItem)item).Tag = tag;
		}

		/// <summary>
		/// Returns a negative handle when the click is on a group or special row rather than a data
		/// row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetClickedRowHandle(object e)
		{
			return ((RowClickEventArgs)e).RowHandle;
		}

		/// <summary>
		/// SetRowCellValue writes through the view to its data source and raises CellValueChanged.
		/// fieldName must match a column of the view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridCellValue(object view, int rowHandle, object fieldName, object value)
		{
			((DevExpress.XtraGrid.Views.Base.ColumnView)view).SetRowCellValue(rowHandle, (string)fieldName, value);
		}

		/// <summary>
		/// The banded getters cast to BandedGridView, so passing a plain GridView throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandedViewAppearance(object view)
		{
			return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)view).Appearance;
		}

		/// <summary>
		/// The OddRow appearance is painted only when EnableAppearanceOddRow is true, so colours
		/// set here need SetOddRowAppearanceEnabled as well. EvenRow follows the same rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOddRowAppearance(object appearances)
		{
			return ((DevExpress.XtraGrid.Views.Grid.GridViewAppearances)appearances).OddRow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandedOptionsView(object view)
		{
			return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)view).OptionsView;
		}

		/// <summary>
		/// Options from GetBandedOptionsView pass this cast because banded view options derive from
		/// GridOptionsView.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOddRowAppearanceEnabled(object options, bool enabled)
		{
			((DevExpress.XtraGrid.Views.Grid.GridOptionsView)options).EnableAppearanceOddRow = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEvenRowAppearance(object appearances)
		{
			return ((DevExpress.XtraGrid.Views.Grid.GridViewAppearances)appearances).EvenRow;
		}

		/// <summary>
		/// Alpha is fixed at 255. Each component must be 0 to 255 or ArgumentException is thrown;
		/// for example, (255, 0, 0) has the same ARGB value as Red.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEvenRowAppearanceEnabled(object options, bool enabled)
		{
			((DevExpress.XtraGrid.Views.Grid.GridOptionsView)options).EnableAppearanceEvenRow = enabled;
		}

		/// <summary>
		/// Returns the handle of the row whose cell raised the event; it is negative for non-data
		/// rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCustomCellRowHandle(object e)
		{
			return ((DevExpress.XtraGrid.Views.Base.CustomRowCellEventArgs)e).RowHandle;
		}

		/// <summary>
		/// Negative when no row has focus, such as in an empty grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFocusedRowHandle(object view)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedRowHandle;
		}

		/// <summary>
		/// Returns the appearance for the cell being styled, which SetAppearanceFont and
		/// SetForeColor2 then change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellStyleAppearance(object e)
		{
			return ((DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs)e).Appearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceFont(object appearance, object font)
		{
			((DevExpress.Utils.AppearanceObject)appearance).Font = (System.Drawing.Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomCellColumn(object e)
		{
			return ((DevExpress.XtraGrid.Views.Base.CustomRowCellEventArgs)e).Column;
		}

		/// <summary>
		/// GetDataRow returns null when the view is not bound to a DataTable or DataView, and for
		/// handles with no data row behind them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowDataByHandle(object view, int rowHandle)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetDataRow(rowHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor2(object appearance, Color color)
		{
			((DevExpress.Utils.AppearanceObject)appearance).ForeColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		/// <summary>
		/// This is the first step of the tooltip chain: selected control, its GridControl, mouse
		/// position, GetViewAt, CalcGridHitInfo, then HitTest and RowHandle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolTipSelectedControl(object e)
		{
			return ((DevExpress.Utils.ToolTipControllerEventArgsBase)e).SelectedControl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewGridControl(object view)
		{
			return ((DevExpress.XtraGrid.Views.Base.BaseView)view).GridControl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetToolTipMousePosition(object e)
		{
			return ((DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs)e).ControlMousePosition;
		}

		/// <summary>
		/// GetViewAt returns null when no view lies under the point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewAtPoint(object gridControl, Point point)
		{
			return ((DevExpress.XtraGrid.GridControl)gridControl).GetViewAt(point);
		}

		/// <summary>
		/// The view must be a GridView or derive from it, as a banded view does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CalcGridHitInfo(object view, Point point)
		{
			return ((DevExpress.XtraGrid.Views.Grid.GridView)view).CalcHitInfo(point);
		}

		/// <summary>
		/// HitTest tells which part lies under the point, such as a row cell or the row indicator.
		/// The row handle means something only when a row was hit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GridHitTest GetGridHitTest(object hitInfo)
		{
			return ((GridHitInfo)hitInfo).HitTest;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHitRowHandle(object hitInfo)
		{
			return ((GridHitInfo)hitInfo).RowHandle;
		}

		/// <summary>
		/// Null strings count as empty, so ConcatStrings(null, "x") gives "x".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Returns the same builder, so calls can chain; each call appends the text followed by
		/// Environment.NewLine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendLineText(object builder, object text)
		{
			return ((StringBuilder)builder).AppendLine((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewColumns(object view)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).Columns;
		}

		/// <summary>
		/// The column collection derives from CollectionBase, so this enumerator yields GridColumn
		/// objects. Hidden columns are included, which is why IsColumnVisible exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnEnumerator(object collection)
		{
			return ((CollectionBase)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsColumnVisible(object column)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumn)column).Visible;
		}

		/// <summary>
		/// The caption and ToolTip can each be empty, independently of one another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnCaption(object column)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumn)column).Caption;
		}

		/// <summary>
		/// Returns the formatted display text of the cell, not its raw value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCellText(object view, int rowHandle, object fieldName)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetRowCellDisplayText(rowHandle, (string)fieldName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnToolTip(object column)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumn)column).ToolTip;
		}

		/// <summary>
		/// Exactly two arguments are filled in: "{0}:{1}" with "Weight" and "2.5" appends
		/// "Weight:2.5", while a {2} in the format throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendFormattedText(object builder, object format, object first, object second)
		{
			return ((StringBuilder)builder).AppendFormat((string)format, first, second);
		}

		/// <summary>
		/// Assigning Info makes the controller show that tooltip; leaving it null shows none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipInfo(object e, object info)
		{
			((DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs)e).Info = (DevExpress.Utils.ToolTipControlInfo)info;
		}

		/// <summary>
		/// Each bill-type check hands the code to one BillHelper test and returns only that test's
		/// answer. A code can pass several tests, so the order in which callers check decides which
		/// case wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsElectronicBill(object billCode)
		{
			return BillHelper.IsElecBill((string)billCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsElectronicBillInternal(object billCode)
		{
			return BillHelper.IsElecBillInternal((string)billCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsOnlineMallBillCode(object billCode)
		{
			return BillHelper.IsDangDangBillCode((string)billCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsGoodsPaymentBill(object billCode)
		{
			return BillHelper.IsGoodsPayMent((string)billCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFreightCollectBillCode(object billCode)
		{
			return BillHelper.IsToPaymentBillCode((string)billCode);
		}

		/// <summary>
		/// Value is the raw cell value and may be null or DBNull for an empty cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisplayTextColumn(object e)
		{
			return ((DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs)e).Column;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisplayTextValue(object e)
		{
			return ((DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs)e).Value;
		}

		/// <summary>
		/// The returned text comes from CommonValidate. Set through SetCustomDisplayText, it
		/// changes only what the cell shows, never the stored value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFuzzyTelephone(object telephone)
		{
			return CommonValidate.FuzzyTelephone((string)telephone);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCustomDisplayText(object e, object text)
		{
			((DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs)e).DisplayText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFuzzyUserName(object userName)
		{
			return CommonValidate.FuzzyUserName((string)userName);
		}

		/// <summary>
		/// Opens the form modally and blocks until it closes, then returns how it was closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogWithOwner(object form, object owner)
		{
			return ((Form)form).ShowDialog((IWin32Window)owner);
		}

		/// <summary>
		/// Chain with SetDateMinValue and SetDateMaxValue so the editor rejects dates outside the
		/// range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDateEditProperties(object dateEdit)
		{
			return ((DevExpress.XtraEditors.DateEdit)dateEdit).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDateMaxValue(object properties, DateTime value)
		{
			((RepositoryItemDateEdit)properties).MaxValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDateMinValue(object properties, DateTime value)
		{
			((RepositoryItemDateEdit)properties).MinValue = value;
		}

		/// <summary>
		/// Sets the row indicator column width in pixels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIndicatorWidth(object view, int width)
		{
			((DevExpress.XtraGrid.Views.Grid.GridView)view).IndicatorWidth = width;
		}

		/// <summary>
		/// With false, columns keep their own widths and the view can scroll sideways; with true,
		/// columns shrink to fit the view width.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnAutoWidth(object options, bool enabled)
		{
			((DevExpress.XtraGrid.Views.Grid.GridOptionsView)options).ColumnAutoWidth = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandedOptionsCustomization(object view)
		{
			return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)view).OptionsCustomization;
		}

		/// <summary>
		/// With false, users can no longer drag column edges to resize them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowColumnResizing(object options, bool enabled)
		{
			((DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization)options).AllowColumnResizing = enabled;
		}

		/// <summary>
		/// ScrollVisibility.Auto shows a bar only when content overflows, Always keeps it, and
		/// Never hides it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVertScrollVisibility(object view, ScrollVisibility visibility)
		{
			((DevExpress.XtraGrid.Views.Grid.GridView)view).VertScrollVisibility = visibility;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHorzScrollVisibility(object view, ScrollVisibility visibility)
		{
			((DevExpress.XtraGrid.Views.Grid.GridView)view).HorzScrollVisibility = visibility;
		}

		/// <summary>
		/// Pass the result to the two setters below, which turn the column header menu and footer
		/// menu on or off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridOptionsMenu(object view)
		{
			return ((DevExpress.XtraGrid.Views.Grid.GridView)view).OptionsMenu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnMenuEnabled(object options, bool enabled)
		{
			((DevExpress.XtraGrid.Views.Grid.GridOptionsMenu)options).EnableColumnMenu = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFooterMenuEnabled(object options, bool enabled)
		{
			((DevExpress.XtraGrid.Views.Grid.GridOptionsMenu)options).EnableFooterMenu = enabled;
		}
	}
}
