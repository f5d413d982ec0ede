/*
 * Holds static one-step helpers for the order print form. Most take their operands typed as
 * object, cast them to a bill entity, a DataTable, or a DevExpress or Windows Forms type, and then
 * read one member, set one member or make one call. The first group reads recipient, sender,
 * money, date and note fields from a print bill entity. The rest cover adding data rows, painting
 * editors and custom grid parts, row colours, mouse hit tests, dialogs, the clipboard, alerts and
 * column filters. No helper keeps state, so any required order comes from the wrapped API.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Windows.Forms;


namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAlreadyOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// Each getter casts to DrarelorNewOrderPrintBillEntity. Any other type throws
        /// InvalidCastException, and null throws NullReferenceException on the member read.
        /// </summary>
        internal static object GetRecMan(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_MAN;

        /// <summary>
        /// The recipient phone comes from the getRec_Phone method rather than a property, unlike
        /// the neighbouring getters, so any logic in that method runs on every read.
        /// </summary>
        internal static object GetRecPhone(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).getRec_Phone();

        internal static object GetRecProvince(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_PROVINCE;

        internal static object GetRecCity(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_CITY;

        internal static object GetRecCounty(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_COUNTY;

        internal static object GetRecTown(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_TOWN;

        internal static object GetRecAddress(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_ADDRESS;

        internal static object GetExpressName(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).EXPRESS_NAME;

        internal static object GetTemplateType(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).TEMPLATE_TYPE;

        internal static object GetCollectionMoney(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).COLLECTION_MONEY;

        internal static object GetTopayMoney(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).TOPAY_MONEY;

        internal static object GetOrderDate(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).ORDERDATE;

        internal static object GetPayDate(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).PAYDATE;

        internal static object GetPrintDate(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).PRINTDATE;

        internal static object GetBuyerMessage(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).BUYER_MESSAGE;

        internal static object GetRemark(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REMARK;

        internal static object GetSendMan(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SEND_MAN;

        /// <summary>
        /// The sender phone likewise comes through a method call, getSEND_Phone, and not through a
        /// field.
        /// </summary>
        internal static object GetSendPhone(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).getSEND_Phone();

        internal static object GetSendProvince(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SEND_PROVINCE;

        internal static object GetSendCity(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SEND_CITY;

        internal static object GetSendCounty(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SEND_COUNTY;

        internal static object GetSendTown(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SEND_TOWN;

        internal static object GetSendAddress(object c) => ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SEND_ADDRESS;

        /// <summary>
        /// Returns the table's DataRowCollection typed as object, ready to pass as the collection
        /// argument of AddRow.
        /// </summary>
        internal static object GetTableRows(object c) => ((DataTable)c).Rows;

        /// <summary>
        /// DataRowCollection.Add throws if the row already belongs to a table, so the row should be
        /// a fresh one created from the same table.
        /// </summary>
        internal static void AddRow(object c, object d) { ((DataRowCollection)c).Add((DataRow)d); }

        /// <summary>
        /// The view info and the painter from the next helper both come from the same
        /// RepositoryItem and are meant to be used as a pair.
        /// </summary>
        internal static object CreateEditorViewInfo(object c) => ((DevExpress.XtraEditors.Repository.RepositoryItem)c).CreateViewInfo();

        internal static object CreateEditorPainter(object c) => ((DevExpress.XtraEditors.Repository.RepositoryItem)c).CreatePainter();

        /// <summary>
        /// EditValue and the bounds must be set before CalcEditorViewInfo, because the layout is
        /// computed from them.
        /// </summary>
        internal static void SetEditValue(object c, object d) { ((DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo)c).EditValue = d; }

        /// <summary>
        /// The Rectangle is a struct and is copied into Bounds, so later changes to the caller's
        /// rectangle do not move the editor.
        /// </summary>
        internal static void SetViewInfoBounds(object c, System.Drawing.Rectangle d) { ((DevExpress.XtraEditors.ViewInfo.BaseControlViewInfo)c).Bounds = d; }

        internal static object GetPaintAppearance(object c) => ((DevExpress.XtraEditors.ViewInfo.BaseControlViewInfo)c).PaintAppearance;

        internal static System.Drawing.Color GetBlackColor() => System.Drawing.Color.Black;

        /// <summary>
        /// Lays out the view info against the given Graphics. Without this step, DrawEditor would
        /// paint stale or empty layout.
        /// </summary>
        internal static void CalcEditorViewInfo(object c, object d) { ((DevExpress.XtraEditors.ViewInfo.BaseControlViewInfo)c).CalcViewInfo((System.Drawing.Graphics)d); }

        /// <summary>
        /// Only the view info computed by CalcEditorViewInfo is drawn, through the
        /// ControlGraphicsInfoArgs that wraps it.
        /// </summary>
        internal static void DrawEditor(object c, object d) { ((DevExpress.XtraEditors.Drawing.BaseControlPainter)c).Draw((DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs)d); }

        internal static object GetGraphicsCache(object c) => ((DevExpress.Utils.Drawing.GraphicsInfoArgs)c).Cache;

        /// <summary>
        /// Disposing releases the cached drawing objects. The cache must not be used after this
        /// call.
        /// </summary>
        internal static void DisposeGraphicsCache(object c) { ((DevExpress.Utils.Drawing.GraphicsCache)c).Dispose(); }

        internal static object GetHeaderColumn(object c) => ((DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs)c).Column;

        internal static object GetHeaderInfo(object c) => ((DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs)c).Info;

        internal static object GetInnerElements(object c) => ((DevExpress.Utils.Drawing.HeaderObjectInfoArgs)c).InnerElements;

        /// <summary>
        /// CollectionBase.Clear empties the collection in place and runs its OnClear hooks. The
        /// same collection object stays attached to its owner.
        /// </summary>
        internal static void ClearCollection(object c) { ((System.Collections.CollectionBase)c).Clear(); }

        internal static object GetStyleAppearance(object c) => ((DevExpress.Utils.Drawing.StyleObjectInfoArgs)c).Appearance;

        internal static object GetCustomDrawPainter(object c) => ((DevExpress.XtraGrid.Views.Base.CustomDrawObjectEventArgs)c).Painter;

        /// <summary>
        /// Paints the given info arguments with the painter supplied by the custom-draw event.
        /// </summary>
        internal static void DrawPainterObject(object c, object d) { ((DevExpress.Utils.Drawing.ObjectPainter)c).DrawObject((DevExpress.Utils.Drawing.ObjectInfoArgs)d); }

        internal static object GetCustomDrawGraphics(object c) => ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Graphics;

        internal static System.Drawing.Rectangle GetCustomDrawBounds(object c) => ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Bounds;

        /// <summary>
        /// DataRowCount counts only data rows. GetRowCount below uses RowCount, which also counts
        /// group rows, so the two can differ once rows are grouped.
        /// </summary>
        internal static int GetDataRowCount(object c) => ((DevExpress.XtraGrid.Views.Base.BaseView)c).DataRowCount;

        /// <summary>
        /// Setting Handled to true suppresses the grid's default painting for this element. Leaving
        /// it false lets the grid paint over any custom drawing.
        /// </summary>
        internal static void SetCustomDrawHandled(object c, bool d) { ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Handled = d; }

        /// <summary>
        /// Reads a cell by GridColumn object. GetRowCellValueByName below reads the same kind of
        /// value by field name.
        /// </summary>
        internal static object GetRowCellValueByColumn(object c, int d, object e) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetRowCellValue(d, (DevExpress.XtraGrid.Columns.GridColumn)e);

        internal static object GetCustomDrawAppearance(object c) => ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)c).Appearance;

        internal static object GetIndicatorInfo(object c) => ((DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs)c).Info;

        /// <summary>
        /// Tells row indicator cells apart from other indicator areas, so row-specific text is
        /// applied only where a row exists.
        /// </summary>
        internal static bool IsRowIndicator(object c) => ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)c).IsRowIndicator;

        internal static int GetCustomDrawRowHandle(object c) => ((DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs)c).RowHandle;

        /// <summary>
        /// Returned as object, so callers must cast it back to IFormatProvider or CultureInfo
        /// before formatting numbers.
        /// </summary>
        internal static object GetInvariantCulture() => System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// The string cast accepts null, but any other non-string value throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetIndicatorDisplayText(object c, object d) { ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)c).DisplayText = (string)d; }

        internal static System.Drawing.Color GetAntiqueWhiteColor() => System.Drawing.Color.AntiqueWhite;

        internal static void SetBackColor(object c, System.Drawing.Color d) { ((DevExpress.Utils.AppearanceObject)c).BackColor = d; }

        /// <summary>
        /// string.Concat treats null as an empty string and calls ToString on other values, so (3,
        /// "x") gives "3x" and (null, "x") gives "x".
        /// </summary>
        internal static object ConcatValues(object c, object d) => string.Concat(c, d);

        internal static int GetMouseClicks(object c) => ((MouseEventArgs)c).Clicks;

        internal static MouseButtons GetMouseButton(object c) => ((MouseEventArgs)c).Button;

        internal static object GetGridControl(object c) => ((DevExpress.XtraGrid.Views.Base.BaseView)c).GridControl;

        /// <summary>
        /// Control.MousePosition is in screen coordinates, not control coordinates.
        /// </summary>
        internal static System.Drawing.Point GetMousePosition() => System.Windows.Forms.Control.MousePosition;

        internal static System.Drawing.Point ControlPointToClient(object c, System.Drawing.Point d) => ((System.Windows.Forms.Control)c).PointToClient(d);

        /// <summary>
        /// CalcHitInfo expects grid-control client coordinates. A screen point from
        /// GetMousePosition must first pass through ControlPointToClient on the GridControl.
        /// </summary>
        internal static object CalcGridHitInfo(object c, System.Drawing.Point d) => ((DevExpress.XtraGrid.Views.Grid.GridView)c).CalcHitInfo(d);

        /// <summary>
        /// InColumn marks a hit on a column header. InRow and InRowCell below mark hits on a row
        /// and on a data cell.
        /// </summary>
        internal static bool IsHitInColumn(object c) => ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)c).InColumn;

        internal static object GetHitColumn(object c) => ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)c).Column;

        internal static object GetColumnFieldName(object c) => ((DevExpress.XtraGrid.Columns.GridColumn)c).FieldName;

        internal static bool IsHitInRow(object c) => ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)c).InRow;

        internal static bool IsHitInRowCell(object c) => ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)c).InRowCell;

        /// <summary>
        /// Looks up the focused row's cell by field name. An unknown name does not match any
        /// column.
        /// </summary>
        internal static object GetFocusedCellValue(object c, object d) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetFocusedRowCellValue((string)d);

        /// <summary>
        /// Convert.ToBoolean returns false for null and true for any non-zero number. It parses
        /// "true" or "false" ignoring case, throws FormatException for other strings, and throws
        /// InvalidCastException for DBNull.
        /// </summary>
        internal static bool ToBoolean(object c) => Convert.ToBoolean(c);

        internal static void SetRowCellValue(object c, int d, object e, object f) { ((DevExpress.XtraGrid.Views.Base.ColumnView)c).SetRowCellValue(d, (DevExpress.XtraGrid.Columns.GridColumn)e, f); }

        internal static int GetFocusedRowHandle(object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).FocusedRowHandle;

        internal static object GetOddRowAppearance(object c) => ((DevExpress.XtraGrid.Views.Grid.GridViewAppearances)c).OddRow;

        internal static System.Drawing.Color GetWhiteColor() => System.Drawing.Color.White;

        /// <summary>
        /// The OddRow appearance set through GetOddRowAppearance applies only while this flag is
        /// true. The same holds for EvenRow and SetEnableEvenRow.
        /// </summary>
        internal static void SetEnableOddRow(object c, bool d) { ((DevExpress.XtraGrid.Views.Grid.GridOptionsView)c).EnableAppearanceOddRow = d; }

        internal static object GetEvenRowAppearance(object c) => ((DevExpress.XtraGrid.Views.Grid.GridViewAppearances)c).EvenRow;

        /// <summary>
        /// Alpha is fixed at 255. Each component must lie in 0 to 255, or FromArgb throws
        /// ArgumentException, so (255, 255, 255) is opaque white.
        /// </summary>
        internal static System.Drawing.Color ColorFromRgb(int c, int d, int e) => System.Drawing.Color.FromArgb(c, d, e);

        internal static void SetEnableEvenRow(object c, bool d) { ((DevExpress.XtraGrid.Views.Grid.GridOptionsView)c).EnableAppearanceEvenRow = d; }

        internal static int GetCellRowHandle(object c) => ((DevExpress.XtraGrid.Views.Base.CustomRowCellEventArgs)c).RowHandle;

        internal static object GetCellStyleAppearance(object c) => ((DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs)c).Appearance;

        internal static object GetRowCellValueByName(object c, int d, object e) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetRowCellValue(d, (string)e);

        /// <summary>
        /// ToLower uses the current culture, so results can vary with the machine locale. A null
        /// operand throws NullReferenceException.
        /// </summary>
        internal static object ToLowerText(object c) => ((string)c).ToLower();

        internal static object GetShopId(object c) => ((DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)c).ShopId;

        internal static int GetRowCount(object c) => ((DevExpress.XtraGrid.Views.Base.BaseView)c).RowCount;

        internal static object GetViewFocusedDataRow(object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).GetFocusedDataRow();

        internal static object GetFocusedColumn(object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).FocusedColumn;

        internal static object GetColumnCaption(object c) => ((DevExpress.XtraGrid.Columns.GridColumn)c).GetCaption();

        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for a null or empty string, and the
        /// calling thread must be STA.
        /// </summary>
        internal static void CopyToClipboard(object c) { Clipboard.SetText((string)c); }

        internal static object GetDefaultFont() => DevExpress.Utils.AppearanceObject.DefaultFont;

        internal static void SetDialogFont(object c, object d) { ((FontDialog)c).Font = (System.Drawing.Font)d; }

        /// <summary>
        /// Returns OK or Cancel. The font from GetDialogFont reflects the user's choice only after
        /// OK.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object c) => ((CommonDialog)c).ShowDialog();

        internal static object GetDialogFont(object c) => ((FontDialog)c).Font;

        /// <summary>
        /// Returns the selected cells as an array typed as object. Each element can be passed to
        /// GetGridCellRowHandle.
        /// </summary>
        internal static object GetViewSelectedCells(object c) => ((DevExpress.XtraGrid.Views.Grid.GridView)c).GetSelectedCells();

        internal static int GetGridCellRowHandle(object c) => ((DevExpress.XtraGrid.Views.Base.GridCell)c).RowHandle;

        internal static object GetAlertInfo(object c) => ((DevExpress.XtraBars.Alerter.AlertClickEventArgs)c).Info;

        /// <summary>
        /// Tag holds whatever object was attached when the alert was created, and may be null.
        /// </summary>
        internal static object GetAlertTag(object c) => ((DevExpress.XtraBars.Alerter.AlertInfo)c).Tag;

        internal static void OpenBrowserUrl(object c) { DRARELOR.KDGJPrint.Utilities.ToolHelper.OpenBrowserUrl((string)c); }

        internal static object GetActiveFilter(object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)c).ActiveFilter;

        /// <summary>
        /// Adds a filter condition on the given column to the active filter and returns the int
        /// result of ViewFilter.Add.
        /// </summary>
        internal static int AddColumnFilter(object c, object d, object e) => ((DevExpress.XtraGrid.Views.Base.ViewFilter)c).Add((DevExpress.XtraGrid.Columns.GridColumn)d, (DevExpress.XtraGrid.Columns.ColumnFilterInfo)e);

        /// <summary>
        /// Only the {0} placeholder can be filled, so "{0} rows" with 5 gives "5 rows". A format
        /// that uses {1} throws FormatException.
        /// </summary>
        internal static object FormatText(object c, object d) => string.Format((string)c, d);

        /// <summary>
        /// The first argument is the message text and the second is the caption.
        /// </summary>
        internal static DialogResult ShowMessageBox(object c, object d) => DevExpress.XtraEditors.XtraMessageBox.Show((string)c, (string)d);

        internal static void ClearViewColumnsFilter(object c) { ((DevExpress.XtraGrid.Views.Base.ColumnView)c).ClearColumnsFilter(); }

        /// <summary>
        /// The DataRow indexer throws ArgumentException when the table has no column with that
        /// name.
        /// </summary>
        internal static object GetRowItem(object c, object d) => ((DataRow)c)[(string)d];

        internal static void ShowOrderDetail(object c) { ((DRARELOR.KDGJPrint.CommonModule.UserControl.OrderDetailOnlyDisplay)c).Show(); }

    }
}
