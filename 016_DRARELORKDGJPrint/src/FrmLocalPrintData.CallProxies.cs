/*
 * Most members are static wrappers that take their arguments as object, cast them to the ADO.NET,
 * string, WinForms or DevExpress type they expect, and forward to one member of that type. None of
 * them keeps state, so each call stands alone. A wrong argument type fails at the cast with
 * InvalidCastException. A null passes a reference cast but fails when the member is used. A few
 * take no object arguments and return a constant, the clock, a colour, a resource or the mouse
 * position.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Properties;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJUtil;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
    #pragma warning disable
        /// <summary>
        /// Returns a constant and reads no state, so callers can use it where a call rather than a
        /// literal is needed.
        /// </summary>
        internal static bool AlwaysTrue() { return true; }
        internal static bool AlwaysFalse() { return false; }
        /// <summary>
        /// Local wall-clock time, not UTC, so comparisons with it follow the machine's time zone.
        /// </summary>
        internal static DateTime GetNow() { return DateTime.Now; }
        internal static void SetControlText(object c, object d) { ((Control)c).Text = (string)d; }
        internal static object GetTableRows(object c) { return ((DataTable)c).Rows; }
        /// <summary>
        /// A position outside 0 to Rows.Count-1 throws IndexOutOfRangeException rather than
        /// returning null.
        /// </summary>
        internal static object GetRowAt(object c, int d) { return ((DataRowCollection)c)[d]; }
        /// <summary>
        /// An empty cell comes back as DBNull.Value, not null, so callers must test for DBNull
        /// before casting.
        /// </summary>
        internal static object GetRowItemByIndex(object c, int d) { return ((DataRow)c)[d]; }
        /// <summary>
        /// Int32.Parse follows the current culture. For example, "42" gives 42, "abc" throws
        /// FormatException, "3000000000" throws OverflowException and null throws
        /// ArgumentNullException.
        /// </summary>
        internal static int ParseInt(object c) { return Int32.Parse((string)c); }
        internal static int GetPageIndex(object c) { return ((PageCtrl)c).PageIndex; }
        internal static void SetPageIndex(object c, int value) { ((PageCtrl)c).PageIndex = value; }
        internal static bool IsSplashFormVisible(object c) { return ((SplashScreenManager)c).IsSplashFormVisible; }
        internal static void ShowWaitForm(object c) { ((SplashScreenManager)c).ShowWaitForm(); }
        internal static void SetWaitFormCaption(object c, object d) { ((SplashScreenManager)c).SetWaitFormCaption((string)d); }
        internal static void SetWaitFormDescription(object c, object d) { ((SplashScreenManager)c).SetWaitFormDescription((string)d); }
        internal static object GetCurrentUserName() { return BaseSystemInfo.CurrentUserName; }
        /// <summary>
        /// Fills {0} and {1}. For example, "{0}-{1}" with "A" and 3 gives "A-3", and a format that
        /// also names {2} throws FormatException.
        /// </summary>
        internal static object FormatTwo(object c, object d, object e) { return String.Format((string)c, d, e); }
        /// <summary>
        /// The parameters must already be an IDbDataParameter array; a List of parameters fails the
        /// cast.
        /// </summary>
        internal static object FillTable(object c, object d, object e) { return ((IDbHelper)c).Fill((string)d, (IDbDataParameter[])e); }
        internal static int GetPageSize(object c) { return ((PageCtrl)c).PageSize; }
        /// <summary>
        /// The order is page index, then record count, then page size. Swapping the last two would
        /// page by the wrong numbers.
        /// </summary>
        internal static void SetPageControl(object c, int pageIndex_, int recordCount_, int pageSize_) { ((PageCtrl)c).SetPageCtrl(pageIndex_, recordCount_, pageSize_); }
        /// <summary>
        /// string.Contains compares by ordinal, so "ABC" does not contain "b".
        /// </summary>
        internal static bool StringContains(object c, object d) { return ((string)c).Contains((string)d); }
        /// <summary>
        /// Array covariance lets a string[] pass as object[], but an int[] fails the cast.
        /// </summary>
        internal static object FormatArray(object c, object d) { return String.Format((string)c, (object[])d); }
        internal static object GetTableColumns(object c) { return ((DataTable)c).Columns; }
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c) { return Type.GetTypeFromHandle(c); }
        /// <summary>
        /// The type usually comes from GetTypeFromHandle. Adding a name that the table already
        /// holds throws DuplicateNameException.
        /// </summary>
        internal static object AddColumn(object c, object d, Type e) { return ((DataColumnCollection)c).Add((string)d, e); }
        /// <summary>
        /// Returns null when no column has that name, instead of throwing.
        /// </summary>
        internal static object GetColumnByName(object c, object d) { return ((DataColumnCollection)c)[(string)d]; }
        /// <summary>
        /// Moving a column shifts the ordinals of those after it. An ordinal outside the column
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetColumnOrdinal(object c, int d) { ((DataColumn)c).SetOrdinal(d); }
        /// <summary>
        /// An unknown column name throws ArgumentException.
        /// </summary>
        internal static void SetRowItem(object c, object d, object e) { ((DataRow)c)[(string)d] = e; }
        internal static object GetRowItem(object c, object d) { return ((DataRow)c)[(string)d]; }
        /// <summary>
        /// True only for null or "". A blank string such as " " counts as text.
        /// </summary>
        internal static bool IsNullOrEmpty(object c) { return String.IsNullOrEmpty((string)c); }
        /// <summary>
        /// EndsWith without a comparison argument uses the current culture's rules.
        /// </summary>
        internal static bool StringEndsWith(object c, object d) { return ((string)c).EndsWith((string)d); }
        internal static int GetShopCount(object c) { return ((System.Collections.Generic.List<DRARELOR.KDGJBSModel.CS.DrarelorShopInfo>)c).Count; }
        internal static object GetShopId(object c) { return ((DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)c).ShopId; }
        /// <summary>
        /// Compares by value with the == operator, so two nulls are equal and null never equals "".
        /// StringNotEquals below is its exact inverse.
        /// </summary>
        internal static bool StringEquals(object c, object d) { return (string)c == (string)d; }
        internal static object GetShopName(object c) { return ((DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)c).ShopName; }
        /// <summary>
        /// DataRowCollection and DataColumnCollection both derive from InternalDataCollectionBase,
        /// so this one count serves both rows and columns.
        /// </summary>
        internal static int GetCollectionCount(object c) { return ((InternalDataCollectionBase)c).Count; }
        internal static object GetViewAppearance(object c) { return ((GridView)c).Appearance; }
        internal static object GetHeaderPanel(object c) { return ((GridViewAppearances)c).HeaderPanel; }
        internal static void SetAppearanceFont(object c, object d) { ((AppearanceObject)c).Font = (System.Drawing.Font)d; }
        internal static object GetTextOptions(object c) { return ((AppearanceObject)c).TextOptions; }
        internal static void SetHAlignment(object c, HorzAlignment d) { ((TextOptions)c).HAlignment = d; }
        internal static void SetDataSource(object c, object d) { ((DevExpress.XtraGrid.GridControl)c).DataSource = d; }
        internal static object GetOptionsView(object c) { return ((GridView)c).OptionsView; }
        internal static void SetColumnAutoWidth(object c, bool d) { ((DevExpress.XtraGrid.Views.Grid.GridOptionsView)c).ColumnAutoWidth = d; }
        internal static object GetViewColumns(object c) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).Columns; }
        internal static object GetGridColumnByName(object c, object d) { return ((DevExpress.XtraGrid.Columns.GridColumnCollection)c)[(string)d]; }
        internal static void SetColumnVisible(object c, bool d) { ((GridColumn)c).Visible = d; }
        internal static void SetColumnFixed(object c, FixedStyle d) { ((GridColumn)c).Fixed = d; }
        internal static void SetColumnWidth(object c, int d) { ((GridColumn)c).Width = d; }
        internal static object GetOptionsColumn(object c) { return ((GridColumn)c).OptionsColumn; }
        internal static void SetShowCaption(object c, bool d) { ((OptionsColumn)c).ShowCaption = d; }
        internal static void SetAllowSort(object c, DefaultBoolean d) { ((OptionsColumn)c).AllowSort = d; }
        internal static void SetAllowEdit(object c, bool d) { ((OptionsColumn)c).AllowEdit = d; }
        internal static object GetSummaryItem(object c) { return ((DevExpress.XtraGrid.Columns.GridColumn)c).SummaryItem; }
        /// <summary>
        /// A format string read from the project resources, meant for SetSummaryDisplayFormat
        /// below.
        /// </summary>
        internal static object GetSummaryFormatResource() { return Resources.FrmPrintData_GridDataBind__0_; }
        internal static void SetSummaryDisplayFormat(object c, object d) { ((DevExpress.XtraGrid.GridSummaryItem)c).DisplayFormat = (string)d; }
        internal static object GetAppearanceCell(object c) { return ((GridColumn)c).AppearanceCell; }
        internal static System.Drawing.Color GetDarkSlateGray() { return System.Drawing.Color.DarkSlateGray; }
        internal static void SetForeColor(object c, System.Drawing.Color d) { ((AppearanceObject)c).ForeColor = d; }
        internal static object GetDisplayFormat(object c) { return ((GridColumn)c).DisplayFormat; }
        internal static void SetFormatString(object c, object d) { ((FormatInfo)c).FormatString = (string)d; }
        /// <summary>
        /// The int is a grid row handle, not a data-source index. GetRowHandle turns a visible
        /// index into a handle first.
        /// </summary>
        internal static object GetRowCellValueByName(object c, int d, object e) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetRowCellValue(d, (string)e); }
        internal static object GetOrderNumber(object c) { return ((DrarelorPrintBillEntity)c).OrderNumber; }
        /// <summary>
        /// Takes the column object rather than its field name, unlike GetRowCellValueByName.
        /// </summary>
        internal static void SetRowCellValue(object c, int d, object e, object f) { ((DevExpress.XtraGrid.Views.Base.ColumnView)c).SetRowCellValue(d, (GridColumn)e, f); }
        internal static int GetRowHandle(object c, int d) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetRowHandle(d); }
        /// <summary>
        /// DataRowCount counts data rows only, while GetRowCount below also counts group rows. The
        /// two differ as soon as the view is grouped.
        /// </summary>
        internal static int GetDataRowCount(object c) { return ((DevExpress.XtraGrid.Views.Base.BaseView)c).DataRowCount; }
        internal static int GetIntListCount(object c) { return ((System.Collections.Generic.List<int>)c).Count; }
        internal static int GetRowCount(object c) { return ((DevExpress.XtraGrid.Views.Base.BaseView)c).RowCount; }
        internal static void SetFocusedRowHandle(object c, int d) { ((DevExpress.XtraGrid.Views.Base.ColumnView)c).FocusedRowHandle = d; }
        internal static void CloseWaitForm(object c) { ((SplashScreenManager)c).CloseWaitForm(); }
        internal static void SetControlEnabled(object c, bool d) { ((Control)c).Enabled = d; }
        internal static object GetControlText(object c) { return ((Control)c).Text; }
        /// <summary>
        /// An empty search string throws ArgumentException, and a null replacement deletes every
        /// match.
        /// </summary>
        internal static object StringReplace(object c, object d, object e) { return ((string)c).Replace((string)d, (string)e); }
        /// <summary>
        /// Needs a char array. Empty parts are kept, so "a,,b" split on ',' gives "a", "", "b".
        /// </summary>
        internal static object StringSplit(object c, object d) { return ((string)c).Split((System.Char[])d); }
        /// <summary>
        /// Returns the button the user pressed, which callers compare with values such as
        /// DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowMessage(object c, object d, MessageBoxButtons e, MessageBoxIcon f) { return XtraMessageBox.Show((string)c, (string)d, e, f); }
        internal static object GetStringParameterName(object c, object d, int e) { return StringExtent.GetStringParameterName((string[])c, (string)d, e); }
        internal static bool IsNullOrEmptyText(object c) { return DRARELOR.KDGJUtil.KDGJExtent.IsNullOrEmtpy((string)c); }
        /// <summary>
        /// Parses in the current culture. Text it cannot read throws FormatException.
        /// </summary>
        internal static DateTime ParseDateTime(object c) { return DateTime.Parse((string)c); }
        /// <summary>
        /// Gives c minus d, which is negative when c is earlier. For example, 10:00 minus 09:30
        /// gives 00:30:00.
        /// </summary>
        internal static TimeSpan Subtract(DateTime c, DateTime d) { return c - d; }
        internal static object FormatThree(object c, object d, object e, object f) { return String.Format((string)c, d, e, f); }
        /// <summary>
        /// string.Concat treats a null part as empty, so "a" and null give "a".
        /// </summary>
        internal static object ConcatTwo(object c, object d) { return string.Concat((string)c, (string)d); }
        internal static object ConcatThree(object c, object d, object e) { return string.Concat((string)c, (string)d, (string)e); }
        internal static bool StringNotEquals(object c, object d) { return (string)c != (string)d; }
        /// <summary>
        /// Sets the owner before ShowFormDialog, so the dialog belongs to and stays above the given
        /// form.
        /// </summary>
        internal static void SetFormOwner(object c, object d) { ((System.Windows.Forms.Form)c).Owner = (System.Windows.Forms.Form)d; }
        /// <summary>
        /// Blocks until the dialog closes. A form shown modally is not disposed when it closes,
        /// which is why DisposeComponent exists.
        /// </summary>
        internal static DialogResult ShowFormDialog(object c) { return ((System.Windows.Forms.Form)c).ShowDialog(); }
        internal static void DisposeComponent(object c) { ((System.ComponentModel.Component)c).Dispose(); }
        internal static void SetBarItemEnabled(object c, bool d) { ((DevExpress.XtraBars.BarItem)c).Enabled = d; }
        internal static object GetRowCellValueByColumn(object c, int d, object e) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetRowCellValue(d, (GridColumn)e); }
        internal static int GetStringListCount(object c) { return ((System.Collections.Generic.List<string>)c).Count; }
        internal static object FormatOne(object c, object d) { return String.Format((string)c, d); }
        /// <summary>
        /// Commit, rollback and DisposeObject act on the helper object passed to them. The
        /// transaction must be begun, ended and disposed on the same instance.
        /// </summary>
        internal static object GetDbHelper(CurrentDbType c, object d) { return DbHelperFactory.GetHelper(c, (string)d); }
        internal static object BeginTransaction(object c) { return ((IDbHelper)c).BeginTransaction(); }
        /// <summary>
        /// Returns whatever DrarelorPrintBillManager.Delete returns for the given key.
        /// </summary>
        internal static int DeleteBill(object c, object d) { return ((Manager.DrarelorPrintBillManager)c).Delete((string)d); }
        internal static void CommitTransaction(object c) { ((IDbHelper)c).CommitTransaction(); }
        internal static void RollbackTransaction(object c) { ((IDbHelper)c).RollbackTransaction(); }
        internal static void DisposeObject(object c) { ((IDisposable)c).Dispose(); }
        /// <summary>
        /// Returns null when no row is focused or the view's data source is not DataTable based.
        /// </summary>
        internal static object GetFocusedDataRow(object c) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetFocusedDataRow(); }
        internal static object GetFocusedColumn(object c) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).FocusedColumn; }
        internal static object GetColumnCaption(object c) { return ((GridColumn)c).GetCaption(); }
        internal static object GetFocusedRowCellValue(object c, object d) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetFocusedRowCellValue((string)d); }
        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for null or empty text and needs an STA
        /// thread.
        /// </summary>
        internal static void SetClipboardText(object c) { Clipboard.SetText((string)c); }
        internal static int GetFocusedRowHandle(object c) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).FocusedRowHandle; }
        /// <summary>
        /// A double click reports 2 here. Together with GetMouseButton this tells a left double
        /// click apart from other clicks.
        /// </summary>
        internal static int GetMouseClicks(object c) { return ((MouseEventArgs)c).Clicks; }
        internal static MouseButtons GetMouseButton(object c) { return ((MouseEventArgs)c).Button; }
        internal static object GetGridControl(object c) { return ((DevExpress.XtraGrid.Views.Base.BaseView)c).GridControl; }
        /// <summary>
        /// The mouse position is in screen coordinates. ControlPointToClient converts it to grid
        /// coordinates before CalcHitInfo is used. For example, screen point (500,300) over a grid
        /// whose client origin sits at (100,100) becomes (400,200).
        /// </summary>
        internal static System.Drawing.Point GetMousePosition() { return Control.MousePosition; }
        internal static System.Drawing.Point ControlPointToClient(object c, System.Drawing.Point d) { return ((Control)c).PointToClient(d); }
        internal static object CalcHitInfo(object c, System.Drawing.Point d) { return ((DevExpress.XtraGrid.Views.Grid.GridView)c).CalcHitInfo(d); }
        /// <summary>
        /// True when the hit point lies on a column header, which is how a header click is told
        /// apart from a cell click.
        /// </summary>
        internal static bool IsInColumn(object c) { return ((GridHitInfo)c).InColumn; }
        #pragma warning restore
    }
}
