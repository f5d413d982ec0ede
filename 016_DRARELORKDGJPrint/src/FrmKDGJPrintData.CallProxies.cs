/*
 * Gives the printing form internal static one-line wrappers around DevExpress grid, drawing and
 * printing members, WinForms controls, string and conversion helpers, database and Excel helpers,
 * an address lookup, and the print-bill and user entities. Most take their arguments as object and
 * cast them to a concrete type before forwarding to a single member. A wrong argument type
 * therefore surfaces as InvalidCastException inside the wrapper, and a null instance passed to an
 * instance-member wrapper surfaces as NullReferenceException. Every method carries
 * MethodImplOptions.NoInlining, so the JIT keeps each one as its own call frame. Some must be
 * chained: mouse hit testing converts screen to client coordinates first, and address lookup
 * results are unpacked one level at a time.
 */
namespace DRARELOR.KDGJPrint
{
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrintingLinks;
    using DevExpress.XtraTreeList;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using DRARELOR.KDGJModel;
    using DRARELOR.KDGJPrint.AddBillForm;
    using DRARELOR.KDGJPrint.Manager;
    using DRARELOR.KDGJPrint.Model;
    using DRARELOR.KDGJPrint.Utilities;
    using DRARELOR.KDGJPrint.Utilities.Business;
    using DRARELOR.KDGJUtil;

    /// <summary>
    /// 打印快递物流面单
    /// </summary>
    public partial class FrmKDGJPrintData : BaseForm
    {
        /// <summary>
        /// Reads the rectangle a DevExpress custom-draw handler is asked to paint; any
        /// CustomDrawEventArgs subclass passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetDrawBounds(object c)
        {
            return ((CustomDrawEventArgs) c).Bounds;
        }

        /// <summary>
        /// Setting Handled to true tells the grid the handler did its own painting, so default
        /// drawing for that element is skipped; with false the grid's default painting still runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawHandled(object c, bool d)
        {
            ((CustomDrawEventArgs) c).Handled = d;
        }

        /// <summary>
        /// Looks the cell up by row handle and column object rather than by field name; the column
        /// must be a GridColumn or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewRowCellValue(object c, int d, object e)
        {
            return ((ColumnView) c).GetRowCellValue(d, (GridColumn) e);
        }

        /// <summary>
        /// Returns the appearance the handler may change for this draw pass; SetAppearanceBackColor
        /// casts it back to AppearanceObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawAppearance(object c)
        {
            return ((CustomDrawEventArgs) c).Appearance;
        }

        /// <summary>
        /// Info carries the indicator cell's paint data; IsRowIndicator and SetIndicatorDisplayText
        /// both cast it to IndicatorObjectInfoArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndicatorInfo(object c)
        {
            return ((RowIndicatorCustomDrawEventArgs) c).Info;
        }

        /// <summary>
        /// IsRowIndicator is false for the indicator header cell above the rows, so checking it
        /// keeps row text off that header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRowIndicator(object c)
        {
            return ((IndicatorObjectInfoArgs) c).IsRowIndicator;
        }

        /// <summary>
        /// DevExpress row handles are non-negative for data rows and negative for group rows and
        /// special rows, so a handler numbering rows must test the sign first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDrawRowHandle(object c)
        {
            return ((RowObjectCustomDrawEventArgs) c).RowHandle;
        }

        /// <summary>
        /// Formatting with this culture gives the same digits and separators whatever the machine's
        /// regional settings are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// d must be a string or null; any other object throws InvalidCastException before the text
        /// is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorDisplayText(object c, object d)
        {
            ((IndicatorObjectInfoArgs) c).DisplayText = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetAntiqueWhite()
        {
            return Color.AntiqueWhite;
        }

        /// <summary>
        /// Because it casts to AppearanceObject, the object from GetDrawAppearance or
        /// GetCellStyleAppearance can be passed straight in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object c, Color d)
        {
            ((AppearanceObject) c).BackColor = d;
        }

        /// <summary>
        /// string.Concat(object, object) calls ToString on each argument and treats null as empty,
        /// so ConcatTwo(null, 7) gives "7"; unlike ConcatThreeStrings, no cast is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object c, object d)
        {
            return string.Concat(c, d);
        }

        /// <summary>
        /// Clicks is 2 for a double click, which lets a handler tell double clicks from single
        /// ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseClicks(object c)
        {
            return ((MouseEventArgs) c).Clicks;
        }

        /// <summary>
        /// Button holds the button that raised the event, e.g. MouseButtons.Right for a right
        /// click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object c)
        {
            return ((MouseEventArgs) c).Button;
        }

        /// <summary>
        /// The grid control returned is the control whose client coordinates CalcGridHitInfo
        /// expects, so it is the target to pass to ControlPointToClient.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewGridControl(object c)
        {
            return ((BaseView) c).GridControl;
        }

        /// <summary>
        /// Control.MousePosition is in screen coordinates and is read at call time rather than
        /// taken from an event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMousePosition()
        {
            return Control.MousePosition;
        }

        /// <summary>
        /// Converts a screen point to client coordinates; e.g. screen (500, 300) on a control whose
        /// client origin sits at screen (400, 200) becomes (100, 100).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point ControlPointToClient(object c, Point d)
        {
            return ((Control) c).PointToClient(d);
        }

        /// <summary>
        /// Hit testing works in the grid control's client coordinates; passing the raw screen point
        /// from GetMousePosition would report the wrong row or column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalcGridHitInfo(object c, Point d)
        {
            return ((GridView) c).CalcHitInfo(d);
        }

        /// <summary>
        /// InColumn is true over a column header; GetHitColumn then yields that column and
        /// GetColumnFieldName reads its field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHitInColumn(object c)
        {
            return ((GridHitInfo) c).InColumn;
        }

        /// <summary>
        /// Column is null when the point is over no column, so the hit flags should be checked
        /// before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHitColumn(object c)
        {
            return ((GridHitInfo) c).Column;
        }

        /// <summary>
        /// FieldName is the data field bound to the column, not the text shown in the header;
        /// GetColumnCaption returns that text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnFieldName(object c)
        {
            return ((GridColumn) c).FieldName;
        }

        /// <summary>
        /// InRow is broader than InRowCell, which is true over a data cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHitInRow(object c)
        {
            return ((GridHitInfo) c).InRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHitInRowCell(object c)
        {
            return ((GridHitInfo) c).InRowCell;
        }

        /// <summary>
        /// Looks the value up by field name in the focused row; a name that is not a string throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedCellValue(object c, object d)
        {
            return ((ColumnView) c).GetFocusedRowCellValue((string) d);
        }

        /// <summary>
        /// Convert.ToBoolean returns false for null, parses "True" or "false" case-insensitively
        /// and treats any non-zero number as true; other strings throw FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ToBooleanValue(object c)
        {
            return Convert.ToBoolean(c);
        }

        /// <summary>
        /// A negative handle means a group row or special row is focused rather than a data row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFocusedRowHandle(object c)
        {
            return ((ColumnView) c).FocusedRowHandle;
        }

        /// <summary>
        /// OddRow and EvenRow appearances take effect while EnableAppearanceOddRow and
        /// EnableAppearanceEvenRow are true, which the two option setters below control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOddRowAppearance(object c)
        {
            return ((GridViewAppearances) c).OddRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableOddRowAppearance(object c, bool d)
        {
            ((GridOptionsView) c).EnableAppearanceOddRow = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEvenRowAppearance(object c)
        {
            return ((GridViewAppearances) c).EvenRow;
        }

        /// <summary>
        /// Alpha is fixed at 255 and each component must lie in 0–255; e.g. (255, 250, 240) is
        /// accepted, while 256 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableEvenRowAppearance(object c, bool d)
        {
            ((GridOptionsView) c).EnableAppearanceEvenRow = d;
        }

        /// <summary>
        /// Same row handle sign rules as GetDrawRowHandle apply to cell events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowHandle(object c)
        {
            return ((CustomRowCellEventArgs) c).RowHandle;
        }

        /// <summary>
        /// The appearance belongs to the cell currently being styled, so a colour set on it changes
        /// that cell's look.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellStyleAppearance(object c)
        {
            return ((RowCellStyleEventArgs) c).Appearance;
        }

        /// <summary>
        /// ToLower uses the current culture, so results can vary with regional settings; null input
        /// throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string) c).ToLower();
        }

        /// <summary>
        /// Each argument is cast to string, so a number throws InvalidCastException here, while
        /// null strings count as empty; ConcatThree accepts any objects instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string) c, (string) d, (string) e);
        }

        /// <summary>
        /// If the separator array is null or empty, Split breaks on whitespace; adjacent separators
        /// give empty entries, e.g. "a,,b" on ',' yields three parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object c, object d)
        {
            return ((string) c).Split((char[]) d);
        }

        /// <summary>
        /// The returned DialogResult names the button that closed the box, e.g. DialogResult.Yes
        /// with MessageBoxButtons.YesNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object c, object d, MessageBoxButtons e, MessageBoxIcon f)
        {
            return XtraMessageBox.Show((string) c, (string) d, e, f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object c)
        {
            return ((List<string>) c).Count;
        }

        /// <summary>
        /// The second argument must be a string or null; anything else throws before the factory is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDbHelper(CurrentDbType c, object d)
        {
            return DbHelperFactory.GetHelper(c, (string) d);
        }

        /// <summary>
        /// Casts to IDbHelper, the interface FillTable, CommitDbTransaction and
        /// RollbackDbTransaction also use, so one helper object flows through all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginDbTransaction(object c)
        {
            return ((IDbHelper) c).BeginTransaction();
        }

        /// <summary>
        /// The key is cast to string, so a numeric id must be converted first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintBill(object c, object d)
        {
            return ((DrarelorPrintBillManager) c).GetObject((string) d);
        }

        /// <summary>
        /// Accepts any BaseManager, not just the print-bill manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentTableName(object c, object d)
        {
            ((BaseManager) c).CurrentTableName = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control) c).Text;
        }

        /// <summary>
        /// Deletes by string key and returns the manager's int result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DeletePrintBill(object c, object d)
        {
            return ((DrarelorPrintBillManager) c).Delete((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CommitDbTransaction(object c)
        {
            ((IDbHelper) c).CommitTransaction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RollbackDbTransaction(object c)
        {
            ((IDbHelper) c).RollbackTransaction();
        }

        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable) c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadExcelTemplate(object c)
        {
            DownloadTemplate.DownloadExcelTemplate((string) c);
        }

        /// <summary>
        /// Takes the grid view itself; the cast fails for any other view type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckedEntity(object c)
        {
            return ExcelHlHepers.GetCheckedEntity((GridView) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableToExcel(object c, object d)
        {
            ExcelHlHepers.TableToExcel((DataTable) c, (string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUserName()
        {
            return BaseSystemInfo.CurrentUserName;
        }

        /// <summary>
        /// The query text is cast to string before the helper fills a table from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FillTable(object c, object d)
        {
            return ((IDbHelper) c).Fill((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ImportAll(object c)
        {
            return ExcelHlHepers.ImptAll((DataTable) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportToExcels(object c, object d)
        {
            ExcelHlHepers.ExportToExcels((DataTable) c, (string) d);
        }

        /// <summary>
        /// DevExpress returns a DataRow when the view is bound to a DataTable or DataView, and null
        /// otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedDataRow(object c)
        {
            return ((ColumnView) c).GetFocusedDataRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedColumn(object c)
        {
            return ((ColumnView) c).FocusedColumn;
        }

        /// <summary>
        /// Unlike GetColumnFieldName, this returns the header text shown to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnCaption(object c)
        {
            return ((GridColumn) c).GetCaption();
        }

        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for null or empty text and needs an STA
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardText(object c)
        {
            System.Windows.Forms.Clipboard.SetText((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPrintBillListCount(object c)
        {
            // Only an actual List<DrarelorPrintBillEntity> is accepted; other collections throw
            // InvalidCastException.
            return ((List<DrarelorPrintBillEntity>) c).Count;
        }

        /// <summary>
        /// Setting Maximum below the current Value lowers Value to match, and a negative maximum
        /// throws ArgumentOutOfRangeException, so set it before SetProgressValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object c, int d)
        {
            ((ProgressBar) c).Maximum = d;
        }

        /// <summary>
        /// Value must lie between Minimum and Maximum; e.g. 11 with Maximum 10 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object c, int d)
        {
            ((ProgressBar) c).Value = d;
        }

        /// <summary>
        /// Rounds toward positive infinity: 3.2 gives 4.0, -3.2 gives -3.0; the result stays a
        /// double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CeilingValue(double c)
        {
            return Math.Ceiling(c);
        }

        /// <summary>
        /// Convert.ToInt32(double) rounds to nearest with ties to even, so 2.5 gives 2 and 3.5
        /// gives 4; NaN or values beyond int range throw OverflowException. After CeilingValue, 10
        /// / 3.0 becomes 4.0 and then 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(double c)
        {
            return Convert.ToInt32(c);
        }

        /// <summary>
        /// Start throws InvalidOperationException if the task has already started or finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTask(object c)
        {
            ((System.Threading.Tasks.Task) c).Start();
        }

        /// <summary>
        /// Same as Enabled = true; ticks are raised on the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTimer(object c)
        {
            ((System.Windows.Forms.Timer) c).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendAddress(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendAddress;
        }

        /// <summary>
        /// True for both null and "", so either counts as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object c)
        {
            return string.IsNullOrEmpty((string) c);
        }

        /// <summary>
        /// GetBaiduResult, GetAddressComponent and the province, city and district getters unwrap
        /// this result one level each; a null at any level throws NullReferenceException at the
        /// next step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProvCityDistFromBaiduMap(object c)
        {
            return BaiduBiz.GetProvCityDistFromBaiduMap((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduResult(object c)
        {
            return ((BaiduAddressEntity) c).Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddressComponent(object c)
        {
            return ((BaiduAddressEntity.Result2) c).AddressComponent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentProvince(object c)
        {
            return ((BaiduAddressEntity.AddressComponent2) c).Province;
        }

        /// <summary>
        /// Removes leading and trailing whitespace only; null input throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string) c).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentCity(object c)
        {
            return ((BaiduAddressEntity.AddressComponent2) c).City;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentDistrict(object c)
        {
            return ((BaiduAddressEntity.AddressComponent2) c).District;
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Id is read as decimal, so it needs conversion before use as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetPrintBillId(object c)
        {
            return ((DrarelorPrintBillEntity) c).Id;
        }

        /// <summary>
        /// Takes objects and calls ToString on each, e.g. ConcatThree("a", 5, "b") gives "a5b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat(c, d, e);
        }

        /// <summary>
        /// The sender getters below return the entity's values as object, so callers cast before
        /// string use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendMan(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendMan;
        }

        /// <summary>
        /// The user setters below each cast their value to string; a non-string throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserRealname(object c, object d)
        {
            ((DrarelorUserEntity) c).Realname = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendPhone(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendPhone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserTelePhone(object c, object d)
        {
            ((DrarelorUserEntity) c).TelePhone = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserMobile(object c, object d)
        {
            ((DrarelorUserEntity) c).Mobile = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendProvince(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendProvince;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserProvince(object c, object d)
        {
            ((DrarelorUserEntity) c).Province = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendCity(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendCity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserCity(object c, object d)
        {
            ((DrarelorUserEntity) c).City = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendCounty(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendCounty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserCounty(object c, object d)
        {
            ((DrarelorUserEntity) c).County = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserAddress(object c, object d)
        {
            ((DrarelorUserEntity) c).Address = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendPostcode(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendPostcode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserPostcode(object c, object d)
        {
            ((DrarelorUserEntity) c).Postcode = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendDepartment(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendDepartment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserDepartment(object c, object d)
        {
            ((DrarelorUserEntity) c).Department = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendCompany(object c)
        {
            return ((DrarelorPrintBillEntity) c).SendCompany;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserCompany(object c, object d)
        {
            ((DrarelorUserEntity) c).Company = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIsDefault(object c, object d)
        {
            ((DrarelorUserEntity) c).IsDefault = (string) d;
        }

        /// <summary>
        /// Issendorreceive takes a string like the other setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIssendorreceive(object c, object d)
        {
            ((DrarelorUserEntity) c).Issendorreceive = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIpInfo()
        {
            return DRARELOR.KDGJPrint.Utilities.NetworkHelper.GetIpInfo();
        }

        /// <summary>
        /// This overload shows an OK button alone, so the result is DialogResult.OK when closed by
        /// that button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowXtraMessage(object c, object d)
        {
            return XtraMessageBox.Show((string) c, (string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultAppearanceFont()
        {
            return AppearanceObject.DefaultFont;
        }

        /// <summary>
        /// Setting Font before ShowCommonDialog preselects that font in the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFont(object c, object d)
        {
            ((FontDialog) c).Font = (Font) d;
        }

        /// <summary>
        /// The dialog is modal; GetDialogFont reflects the user's choice when this returns
        /// DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object c)
        {
            return ((CommonDialog) c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFont(object c)
        {
            return ((FontDialog) c).Font;
        }

        /// <summary>
        /// The component must implement IPrintable, as a GridControl does; anything else throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkComponent(object c, object d)
        {
            ((PrintableComponentLinkBase) c).Component = (IPrintable) d;
        }

        /// <summary>
        /// Landscape true swaps the page's width and height for the printed output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLandscape(object c, bool d)
        {
            ((LinkBase) c).Landscape = d;
        }

        /// <summary>
        /// PaperKind picks a standard sheet size such as PaperKind.A4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkPaperKind(object c, PaperKind d)
        {
            ((LinkBase) c).PaperKind = d;
        }
    }
}
