/*
 * Provides static one-step helpers for the form. Each helper takes its arguments as object, casts
 * them to a concrete type, and then does one property read, property write or method call. The
 * helpers cover the order entity, DataTable rows, DevExpress editor painting, grid custom drawing
 * and hit testing, strings, colors and dialogs. Reference results come back as object, so callers
 * cast them again. No helper keeps state. Passing the wrong runtime type raises
 * InvalidCastException at the cast. A null reference passes the cast and fails with
 * NullReferenceException at the member access.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJBSModel.CS;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAgainOrderPrintData : AddBillForm.BaseForm
    {
        /// <summary>
        /// Each entity getter casts its argument to DrarelorNewOrderPrintBillEntity and boxes the
        /// property's value. A value-type property therefore comes back boxed, and callers must
        /// unbox it to the exact stored type.
        /// </summary>
        internal static object GetExpressName(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).EXPRESS_NAME;
        }
        internal static object GetTemplateType(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).TEMPLATE_TYPE;
        }
        internal static object GetCollectionMoney(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).COLLECTION_MONEY;
        }
        internal static object GetTopayMoney(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).TOPAY_MONEY;
        }
        internal static object GetOrderDate(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).ORDERDATE;
        }
        internal static object GetPayDate(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).PAYDATE;
        }
        internal static object GetPrintDate(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).PRINTDATE;
        }
        internal static object GetBuyerMessage(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).BUYER_MESSAGE;
        }
        internal static object GetRemark(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).REMARK;
        }
        internal static object GetSendMan(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).SEND_MAN;
        }
        /// <summary>
        /// Unlike its neighbouring getters, this one calls the entity's getSEND_Phone method
        /// instead of reading a SEND_PHONE property, so the value depends on that method's code.
        /// </summary>
        internal static object GetSendPhone(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).getSEND_Phone();
        }
        internal static object GetSendProvince(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).SEND_PROVINCE;
        }
        internal static object GetSendCity(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).SEND_CITY;
        }
        internal static object GetSendCounty(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).SEND_COUNTY;
        }
        internal static object GetSendTown(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).SEND_TOWN;
        }
        internal static object GetSendAddress(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).SEND_ADDRESS;
        }
        /// <summary>
        /// Returns the live DataRowCollection, not a copy. Rows added through AddDataRow on the
        /// returned object show up in the table itself.
        /// </summary>
        internal static object GetTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }
        /// <summary>
        /// DataRowCollection.Add accepts only a row built from the same table, for example by that
        /// table's NewRow. A row from another table, or one already added, raises an exception.
        /// </summary>
        internal static void AddDataRow(object c, object d)
        {
            ((DataRowCollection)c).Add((DataRow)d);
        }
        /// <summary>
        /// This helper and the next one start the offscreen editor drawing sequence. Create a view
        /// info and a painter from one repository item, set the edit value and bounds, calculate
        /// the view info with a Graphics, and then draw. Drawing without CalcViewInfo leaves the
        /// layout uncalculated.
        /// </summary>
        internal static object CreateRepositoryViewInfo(object c)
        {
            return ((RepositoryItem)c).CreateViewInfo();
        }
        internal static object CreateRepositoryPainter(object c)
        {
            return ((RepositoryItem)c).CreatePainter();
        }
        /// <summary>
        /// The value is stored as given. Any formatting or conversion happens later, inside the
        /// editor's view info.
        /// </summary>
        internal static void SetEditValue(object c, object d)
        {
            ((BaseEditViewInfo)c).EditValue = d;
        }
        internal static void SetViewInfoBounds(object c, Rectangle d)
        {
            ((BaseControlViewInfo)c).Bounds = d;
        }
        internal static object GetPaintAppearance(object c)
        {
            return ((BaseControlViewInfo)c).PaintAppearance;
        }
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }
        /// <summary>
        /// Must run after EditValue and Bounds are set, because it lays out text and glyphs inside
        /// those bounds using the supplied Graphics.
        /// </summary>
        internal static void CalcControlViewInfo(object c, object d)
        {
            ((BaseControlViewInfo)c).CalcViewInfo((Graphics)d);
        }
        internal static void DrawControl(object c, object d)
        {
            ((BaseControlPainter)c).Draw((ControlGraphicsInfoArgs)d);
        }
        internal static object GetGraphicsCache(object c)
        {
            return ((GraphicsInfoArgs)c).Cache;
        }
        /// <summary>
        /// The cache comes from GraphicsInfoArgs.Cache and owns GDI resources. It is disposed once,
        /// after the last draw call that uses it.
        /// </summary>
        internal static void DisposeGraphicsCache(object c)
        {
            ((GraphicsCache)c).Dispose();
        }
        internal static object GetHeaderColumn(object c)
        {
            return ((ColumnHeaderCustomDrawEventArgs)c).Column;
        }
        internal static object GetHeaderInfo(object c)
        {
            return ((ColumnHeaderCustomDrawEventArgs)c).Info;
        }
        internal static object GetInnerElements(object c)
        {
            return ((HeaderObjectInfoArgs)c).InnerElements;
        }
        /// <summary>
        /// The runtime type of the collection must derive from CollectionBase. When this is used on
        /// header InnerElements, clearing them stops the header from drawing its inner elements,
        /// such as sort or filter glyphs.
        /// </summary>
        internal static void ClearCollection(object c)
        {
            ((System.Collections.CollectionBase)c).Clear();
        }
        internal static object GetStyleAppearance(object c)
        {
            return ((StyleObjectInfoArgs)c).Appearance;
        }
        internal static object GetDrawPainter(object c)
        {
            return ((CustomDrawObjectEventArgs)c).Painter;
        }
        /// <summary>
        /// Together with GetDrawPainter, this draws the grid's default object first, so a caller
        /// can paint on top of it.
        /// </summary>
        internal static void DrawPainterObject(object c, object d)
        {
            ((ObjectPainter)c).DrawObject((ObjectInfoArgs)d);
        }
        internal static object GetDrawGraphics(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Graphics;
        }
        internal static Rectangle GetDrawBounds(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Bounds;
        }
        /// <summary>
        /// DataRowCount counts data rows only. GetRowCount's RowCount also counts group rows, so
        /// with 10 records in 3 groups the first returns 10 and the second returns 13.
        /// </summary>
        internal static int GetDataRowCount(object c)
        {
            return ((BaseView)c).DataRowCount;
        }
        /// <summary>
        /// Passing true tells the grid the handler has finished the drawing, so the grid skips its
        /// default painting for that element.
        /// </summary>
        internal static void SetDrawHandled(object c, bool d)
        {
            ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Handled = d;
        }
        /// <summary>
        /// Looks the column up by object. GetRowCellValueByField below looks it up by FieldName
        /// string. Both take a row handle, not a data-source index.
        /// </summary>
        internal static object GetRowCellValueByColumn(object c, int d, object e)
        {
            return ((ColumnView)c).GetRowCellValue(d, (GridColumn)e);
        }
        internal static object GetDrawAppearance(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Appearance;
        }
        internal static object GetIndicatorInfo(object c)
        {
            return ((RowIndicatorCustomDrawEventArgs)c).Info;
        }
        internal static bool IsRowIndicator(object c)
        {
            return ((IndicatorObjectInfoArgs)c).IsRowIndicator;
        }
        /// <summary>
        /// Row handles below zero belong to group rows or special rows, not data rows.
        /// </summary>
        internal static int GetDrawRowHandle(object c)
        {
            return ((RowObjectCustomDrawEventArgs)c).RowHandle;
        }
        internal static object GetInvariantCulture()
        {
            return System.Globalization.CultureInfo.InvariantCulture;
        }
        /// <summary>
        /// The cast accepts null, which leaves the indicator text empty.
        /// </summary>
        internal static void SetIndicatorDisplayText(object c, object d)
        {
            ((IndicatorObjectInfoArgs)c).DisplayText = (string)d;
        }
        internal static Color GetAntiqueWhiteColor()
        {
            return Color.AntiqueWhite;
        }
        internal static void SetBackColor(object c, Color d)
        {
            ((AppearanceObject)c).BackColor = d;
        }
        /// <summary>
        /// string.Concat treats null arguments as empty, so ConcatTwo(null, 5) returns "5".
        /// </summary>
        internal static object ConcatTwo(object c, object d)
        {
            return string.Concat(c, d);
        }
        internal static int GetMouseClicks(object c)
        {
            return ((MouseEventArgs)c).Clicks;
        }
        internal static MouseButtons GetMouseButton(object c)
        {
            return ((MouseEventArgs)c).Button;
        }
        internal static object GetGridControl(object c)
        {
            return ((BaseView)c).GridControl;
        }
        /// <summary>
        /// Returns screen coordinates. Pass them through ControlPointToClient on the grid control
        /// before CalcGridHitInfo, because hit testing expects client coordinates.
        /// </summary>
        internal static Point GetMousePosition()
        {
            return Control.MousePosition;
        }
        internal static Point ControlPointToClient(object c, Point d)
        {
            return ((Control)c).PointToClient(d);
        }
        internal static object CalcGridHitInfo(object c, Point d)
        {
            return ((GridView)c).CalcHitInfo(d);
        }
        internal static bool IsHitInColumn(object c)
        {
            return ((GridHitInfo)c).InColumn;
        }
        internal static object GetHitColumn(object c)
        {
            return ((GridHitInfo)c).Column;
        }
        internal static object GetColumnFieldName(object c)
        {
            return ((GridColumn)c).FieldName;
        }
        internal static bool IsHitInRow(object c)
        {
            return ((GridHitInfo)c).InRow;
        }
        internal static bool IsHitInRowCell(object c)
        {
            return ((GridHitInfo)c).InRowCell;
        }
        /// <summary>
        /// Reads the cell by FieldName string in the focused row. A name that matches no column
        /// raises no error in this helper, and the grid decides the result.
        /// </summary>
        internal static object GetFocusedRowCellValue(object c, object d)
        {
            return ((ColumnView)c).GetFocusedRowCellValue((string)d);
        }
        /// <summary>
        /// Convert.ToBoolean returns false for null, parses "True" or "false" from strings, and
        /// throws FormatException for other strings such as "1".
        /// </summary>
        internal static bool ToBoolean(object c)
        {
            return Convert.ToBoolean(c);
        }
        internal static void SetRowCellValue(object c, int d, object e, object f)
        {
            ((ColumnView)c).SetRowCellValue(d, (GridColumn)e, f);
        }
        internal static int GetFocusedRowHandle(object c)
        {
            return ((ColumnView)c).FocusedRowHandle;
        }
        /// <summary>
        /// An odd or even row appearance takes effect only when the matching EnableAppearanceOddRow
        /// or EnableAppearanceEvenRow option is true. Each getter is paired with its Set helper.
        /// </summary>
        internal static object GetOddRowAppearance(object c)
        {
            return ((GridViewAppearances)c).OddRow;
        }
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        internal static void SetEnableOddRow(object c, bool d)
        {
            ((GridOptionsView)c).EnableAppearanceOddRow = d;
        }
        internal static object GetEvenRowAppearance(object c)
        {
            return ((GridViewAppearances)c).EvenRow;
        }
        /// <summary>
        /// Builds an opaque color with alpha fixed at 255. Each component must be between 0 and
        /// 255, otherwise ArgumentException is raised. For example, (240, 248, 255) gives a pale
        /// blue.
        /// </summary>
        internal static Color ColorFromRgb(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }
        internal static void SetEnableEvenRow(object c, bool d)
        {
            ((GridOptionsView)c).EnableAppearanceEvenRow = d;
        }
        internal static int GetCellRowHandle(object c)
        {
            return ((CustomRowCellEventArgs)c).RowHandle;
        }
        internal static object GetCellStyleAppearance(object c)
        {
            return ((RowCellStyleEventArgs)c).Appearance;
        }
        internal static object GetRowCellValueByField(object c, int d, object e)
        {
            return ((ColumnView)c).GetRowCellValue(d, (string)e);
        }
        /// <summary>
        /// ToLower uses the current culture, so results for some letters can differ by locale.
        /// </summary>
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }
        internal static object GetShopId(object c)
        {
            return ((DrarelorShopInfo)c).ShopId;
        }
        internal static object GetFocusedDataRow(object c)
        {
            return ((ColumnView)c).GetFocusedDataRow();
        }
        internal static object GetFocusedColumn(object c)
        {
            return ((ColumnView)c).FocusedColumn;
        }
        internal static object GetColumnCaption(object c)
        {
            return ((GridColumn)c).GetCaption();
        }
        /// <summary>
        /// Clipboard.SetText rejects null or empty text with ArgumentNullException and needs an STA
        /// thread.
        /// </summary>
        internal static void SetClipboardText(object c)
        {
            Clipboard.SetText((string)c);
        }
        internal static object GetDefaultFont()
        {
            return AppearanceObject.DefaultFont;
        }
        internal static void SetDialogFont(object c, object d)
        {
            ((FontDialog)c).Font = (Font)d;
        }
        internal static DialogResult ShowCommonDialog(object c)
        {
            return ((CommonDialog)c).ShowDialog();
        }
        internal static object GetDialogFont(object c)
        {
            return ((FontDialog)c).Font;
        }
        /// <summary>
        /// Returns GridCell objects. GetGridCellRowHandle reads each cell's row handle, so several
        /// cells in one row give the same handle more than once.
        /// </summary>
        internal static object GetGridSelectedCells(object c)
        {
            return ((GridView)c).GetSelectedCells();
        }
        internal static int GetGridCellRowHandle(object c)
        {
            return ((GridCell)c).RowHandle;
        }
        internal static object GetAlertInfo(object c)
        {
            return ((AlertClickEventArgs)c).Info;
        }
        internal static object GetAlertTag(object c)
        {
            return ((AlertInfo)c).Tag;
        }
        internal static void OpenBrowserUrl(object c)
        {
            ToolHelper.OpenBrowserUrl((string)c);
        }
        internal static object GetActiveFilter(object c)
        {
            return ((ColumnView)c).ActiveFilter;
        }
        /// <summary>
        /// The filter is added to the view's active filter and applies immediately.
        /// ClearViewColumnsFilter removes all column filters again.
        /// </summary>
        internal static int AddColumnFilter(object c, object d, object e)
        {
            return ((ViewFilter)c).Add((GridColumn)d, (ColumnFilterInfo)e);
        }
        /// <summary>
        /// Because d is typed as object, the single-argument Format overload is used. An array
        /// passed as d fills only {0} and prints the array's type name, while a "{1}" placeholder
        /// raises FormatException.
        /// </summary>
        internal static object FormatText(object c, object d)
        {
            return string.Format((string)c, d);
        }
        internal static DialogResult ShowXtraMessage(object c, object d)
        {
            return XtraMessageBox.Show((string)c, (string)d);
        }
        internal static void ClearViewColumnsFilter(object c)
        {
            ((ColumnView)c).ClearColumnsFilter();
        }
        /// <summary>
        /// Returns false when the control cannot take focus, for example while it is disabled or
        /// hidden.
        /// </summary>
        internal static bool FocusControl(object c)
        {
            return ((Control)c).Focus();
        }
        internal static void SetControlEnabled(object c, bool d)
        {
            ((Control)c).Enabled = d;
        }
        /// <summary>
        /// Replaces every occurrence using ordinal comparison. An empty search string raises
        /// ArgumentException. For example, ("a-b-c", "-", "") gives "abc".
        /// </summary>
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }
        /// <summary>
        /// Splits on any of the given characters and keeps empty entries, so "a,,b" split on ','
        /// gives ["a", "", "b"].
        /// </summary>
        internal static object SplitText(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        /// <summary>
        /// d is the start index and e is the length. ("ABCDE", 1, 3) gives "BCD". When d + e
        /// exceeds the length, ArgumentOutOfRangeException is raised.
        /// </summary>
        internal static object SubstringText(object c, int d, int e)
        {
            return ((string)c).Substring(d, e);
        }
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat(c, d, e);
        }
        /// <summary>
        /// Subtracts d from c. For c = the 5th at 12:00 and d = the 3rd at 06:00, the result is
        /// 2.06:00:00. The span is negative when c is earlier than d.
        /// </summary>
        internal static TimeSpan SubtractDates(DateTime c, DateTime d)
        {
            return c - d;
        }
        internal static void SetPageIndex(object c, int value)
        {
            ((PageCtrl)c).PageIndex = value;
        }
        internal static int GetRowCount(object c)
        {
            return ((BaseView)c).RowCount;
        }
        internal static object GetPrintStatus(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity)c).PRINT_STATUS;
        }
        /// <summary>
        /// An owned form stays above its owner and minimizes with it.
        /// </summary>
        internal static void SetFormOwner(object c, object d)
        {
            ((Form)c).Owner = (Form)d;
        }
        /// <summary>
        /// Runs a modal loop and returns only after the form closes, with the DialogResult the form
        /// set.
        /// </summary>
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((Form)c).ShowDialog();
        }
    }
}
