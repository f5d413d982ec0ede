/*
 * Static helpers for the recycle-record form, each taking untyped arguments, casting them to a
 * concrete type and doing one thing with it: a property read, a property write, a method call or
 * an event subscription. They cover reading the sender fields and dates of
 * DrarelorNewOrderPrintBillEntity, filling DrarelorModifyInfo before JSON serialization, DataTable
 * row access and Excel export, grid custom drawing and hit testing, and the setup of form controls
 * and ToolStrip items. None of them holds state, so any order of steps, such as building an
 * editor's view info before drawing it, has to come from the caller. Because the parameters are
 * object, a wrong argument type is caught only at run time, as an InvalidCastException at the
 * cast.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using System.Web.Script.Serialization;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraBars.Alerter;
using DRARELOR.KDGJUtil;
using System.Data;
using System.Globalization;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmRecycleRecordLocalData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        // Methods
        internal static object GetPayDate(object c)
        {
            // Each accessor casts its argument, so passing anything other than an
            // DrarelorNewOrderPrintBillEntity throws InvalidCastException, and passing null throws
            // NullReferenceException.
            return ((DrarelorNewOrderPrintBillEntity) c).PAYDATE;
        }

        internal static object GetPrintDate(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).PRINTDATE;
        }

        internal static object GetRemark(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).REMARK;
        }

        internal static object GetSendMan(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_MAN;
        }

        internal static object GetSendPhone(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_PHONE;
        }

        internal static object GetSendProvince(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_PROVINCE;
        }

        internal static object GetSendCity(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_CITY;
        }

        internal static object GetSendCounty(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_COUNTY;
        }

        internal static object GetSendTown(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_TOWN;
        }

        internal static object GetSendAddress(object c)
        {
            return ((DrarelorNewOrderPrintBillEntity) c).SEND_ADDRESS;
        }

        /// <summary>
        /// Returns the table's own DataRowCollection, so rows added to it through AddDataRow end up
        /// in that table.
        /// </summary>
        internal static object GetTableRows(object c)
        {
            return ((DataTable) c).Rows;
        }

        /// <summary>
        /// DataRowCollection.Add throws ArgumentException if the row already belongs to this table
        /// or to another one, so each DataRow can be added only once and only to the table it was
        /// made for.
        /// </summary>
        internal static void AddDataRow(object c, object d)
        {
            ((DataRowCollection) c).Add((DataRow) d);
        }

        /// <summary>
        /// Local wall-clock time, not UTC.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The string cast lets null through, but any non-string value throws InvalidCastException.
        /// </summary>
        internal static void SetControlText(object c, object d)
        {
            ((Control) c).Text = (string) d;
        }

        /// <summary>
        /// Task.Start throws InvalidOperationException unless the task is still in the Created
        /// state, so a task that has already been started or was made by Task.Run cannot be passed
        /// here.
        /// </summary>
        internal static void StartTask(object c)
        {
            ((Task) c).Start();
        }

        /// <summary>
        /// Arguments are the alert control, the owner form, then caption and text, in that order.
        /// </summary>
        internal static void ShowAlert(object c, object d, object e, object f)
        {
            ((AlertControl) c).Show((Form) d, (string) e, (string) f);
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control's handle and blocks
        /// the caller until it returns; the delegate's return value comes back as object, or null
        /// for a void delegate.
        /// </summary>
        internal static object InvokeOnControl(object c, object d)
        {
            return ((Control) c).Invoke((Delegate) d);
        }

        internal static void SetControlEnabled(object c, bool d)
        {
            ((Control) c).Enabled = d;
        }

        internal static void SetPageIndex(object c, int value)
        {
            ((PageCtrl) c).PageIndex = value;
        }

        /// <summary>
        /// d is a grid row handle, not a data-source index, and e is the column whose value is
        /// read.
        /// </summary>
        internal static object GetRowCellValue(object c, int d, object e)
        {
            return ((ColumnView) c).GetRowCellValue(d, (GridColumn) e);
        }

        internal static int GetBillCount(object c)
        {
            return ((List<DrarelorNewOrderPrintBillEntity>) c).Count;
        }

        /// <summary>
        /// Formats with exactly one argument, so the format string may use only {0}; for example
        /// "{0} rows" with 12 gives "12 rows", and a {1} placeholder throws FormatException.
        /// </summary>
        internal static object FormatOne(object c, object d)
        {
            return string.Format((string) c, d);
        }

        internal static void SetBillId(object c, object d)
        {
            ((DrarelorNewOrderPrintBillEntity) c).ID = (string) d;
        }

        internal static void SetBillEnabled(object c, object d)
        {
            ((DrarelorNewOrderPrintBillEntity) c).ENABLED = (string) d;
        }

        /// <summary>
        /// The DrarelorModifyInfo setters below fill the record field by field; all of them take
        /// strings, so values of other types must be converted first.
        /// </summary>
        internal static void SetModifyType(object c, object d)
        {
            ((DrarelorModifyInfo) c).type = (string) d;
        }

        internal static void SetModifyOperateType(object c, object d)
        {
            ((DrarelorModifyInfo) c).operateType = (string) d;
        }

        internal static void SetModifyOperateTypeName(object c, object d)
        {
            ((DrarelorModifyInfo) c).operateTypeName = (string) d;
        }

        internal static void SetModifyCreateRealname(object c, object d)
        {
            ((DrarelorModifyInfo) c).createRealname = (string) d;
        }

        internal static object GetCurrentUserName()
        {
            return DotNet.Utilities.BaseSystemInfo.CurrentUserName;
        }

        internal static void SetModifyCreateUsername(object c, object d)
        {
            ((DrarelorModifyInfo) c).createUsername = (string) d;
        }

        /// <summary>
        /// Json.NET with default settings, so public members are written under their own names and
        /// null members appear as null; the result is a string, which is the type
        /// SetModifyOrderInfo accepts.
        /// </summary>
        internal static object SerializeToJson(object c)
        {
            return JsonConvert.SerializeObject(c);
        }

        internal static void SetModifyOrderInfo(object c, object d)
        {
            ((DrarelorModifyInfo) c).orderInfo = (string) d;
        }

        /// <summary>
        /// c is the message text and d the caption; the result shows which button was pressed, for
        /// example DialogResult.Yes or DialogResult.No when e is MessageBoxButtons.YesNo.
        /// </summary>
        internal static DialogResult ShowMessageBox(object c, object d, MessageBoxButtons e)
        {
            return XtraMessageBox.Show((string) c, (string) d, e);
        }

        /// <summary>
        /// d must be an object array holding the arguments in placeholder order, so "{0}/{1}" with
        /// {3, 10} gives "3/10".
        /// </summary>
        internal static object FormatMany(object c, object d)
        {
            return string.Format((string) c, (object[]) d);
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection and DataColumnCollection, so
        /// this counts rows from GetTableRows as well as columns.
        /// </summary>
        internal static int GetCollectionCount(object c)
        {
            return ((InternalDataCollectionBase) c).Count;
        }

        internal static void ExportTableToExcel(object c, object d)
        {
            ExcelHlHepers.TableToExcel((DataTable) c, (string) d);
        }

        /// <summary>
        /// The helpers from here to SetDrawHandled serve header and cell custom drawing: they read
        /// the column and its info, clear inner elements, draw with the supplied painter and mark
        /// the event handled.
        /// </summary>
        internal static object GetHeaderColumn(object c)
        {
            return ((ColumnHeaderCustomDrawEventArgs) c).Column;
        }

        internal static object GetHeaderInfo(object c)
        {
            return ((ColumnHeaderCustomDrawEventArgs) c).Info;
        }

        internal static object GetInnerElements(object c)
        {
            return ((HeaderObjectInfoArgs) c).InnerElements;
        }

        internal static void ClearCollection(object c)
        {
            ((System.Collections.CollectionBase) c).Clear();
        }

        internal static object GetStyleAppearance(object c)
        {
            return ((StyleObjectInfoArgs) c).Appearance;
        }

        internal static object GetPainter(object c)
        {
            return ((CustomDrawObjectEventArgs) c).Painter;
        }

        internal static void DrawWithPainter(object c, object d)
        {
            ((ObjectPainter) c).DrawObject((ObjectInfoArgs) d);
        }

        internal static object GetDrawGraphics(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs) c).Graphics;
        }

        internal static Rectangle GetDrawBounds(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs) c).Bounds;
        }

        /// <summary>
        /// Setting Handled to true tells the grid the handler did the painting, so the grid skips
        /// its default drawing of that element.
        /// </summary>
        internal static void SetDrawHandled(object c, bool d)
        {
            ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs) c).Handled = d;
        }

        /// <summary>
        /// View info and painter come from the same repository item; the value and bounds have to
        /// be set before CalcEditViewInfo, because layout is worked out from them, and drawing
        /// comes last.
        /// </summary>
        internal static object CreateEditViewInfo(object c)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem) c).CreateViewInfo();
        }

        internal static object CreateEditPainter(object c)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem) c).CreatePainter();
        }

        internal static void SetViewInfoEditValue(object c, object d)
        {
            ((BaseEditViewInfo) c).EditValue = d;
        }

        internal static void SetViewInfoBounds(object c, Rectangle d)
        {
            ((BaseControlViewInfo) c).Bounds = d;
        }

        internal static object GetPaintAppearance(object c)
        {
            return ((BaseControlViewInfo) c).PaintAppearance;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Computes the editor's layout for the given Graphics; drawing before this step works with
        /// layout that has not been calculated.
        /// </summary>
        internal static void CalcEditViewInfo(object c, object d)
        {
            ((BaseControlViewInfo) c).CalcViewInfo((Graphics) d);
        }

        internal static void DrawEditor(object c, object d)
        {
            ((DevExpress.XtraEditors.Drawing.BaseControlPainter) c).Draw((DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs) d);
        }

        /// <summary>
        /// The GraphicsCache read here is disposable; DisposeGraphicsCache releases it once drawing
        /// is finished.
        /// </summary>
        internal static object GetGraphicsCache(object c)
        {
            return ((GraphicsInfoArgs) c).Cache;
        }

        internal static void DisposeGraphicsCache(object c)
        {
            ((GraphicsCache) c).Dispose();
        }

        internal static int GetMouseClicks(object c)
        {
            return ((MouseEventArgs) c).Clicks;
        }

        internal static MouseButtons GetMouseButton(object c)
        {
            return ((MouseEventArgs) c).Button;
        }

        internal static object GetGridControl(object c)
        {
            return ((BaseView) c).GridControl;
        }

        /// <summary>
        /// Screen coordinates; they must go through GetClientPoint on the grid control from
        /// GetGridControl before being passed to GetHitInfo, which works in client coordinates.
        /// </summary>
        internal static Point GetMousePosition()
        {
            return Control.MousePosition;
        }

        internal static Point GetClientPoint(object c, Point d)
        {
            return ((Control) c).PointToClient(d);
        }

        internal static object GetHitInfo(object c, Point d)
        {
            return ((GridView) c).CalcHitInfo(d);
        }

        /// <summary>
        /// InColumn is true over a column header, InRow anywhere over a row, and InRowCell only
        /// over a data cell inside a row.
        /// </summary>
        internal static bool IsInColumn(object c)
        {
            return ((GridHitInfo) c).InColumn;
        }

        internal static object GetHitColumn(object c)
        {
            return ((GridHitInfo) c).Column;
        }

        internal static object GetColumnFieldName(object c)
        {
            return ((GridColumn) c).FieldName;
        }

        internal static bool IsInRow(object c)
        {
            return ((GridHitInfo) c).InRow;
        }

        internal static bool IsInRowCell(object c)
        {
            return ((GridHitInfo) c).InRowCell;
        }

        /// <summary>
        /// Looks the column up by field name, not by caption.
        /// </summary>
        internal static object GetFocusedRowCellValue(object c, object d)
        {
            return ((ColumnView) c).GetFocusedRowCellValue((string) d);
        }

        /// <summary>
        /// Convert.ToBoolean gives false for null, parses "True" or "false" case-insensitively,
        /// treats any non-zero number as true, and throws FormatException for strings such as "1"
        /// and InvalidCastException for DBNull.
        /// </summary>
        internal static bool ToBoolean(object c)
        {
            return Convert.ToBoolean(c);
        }

        internal static object GetSelectedCells(object c)
        {
            return ((GridView) c).GetSelectedCells();
        }

        internal static int GetCellRowHandle(object c)
        {
            return ((GridCell) c).RowHandle;
        }

        /// <summary>
        /// Data rows have handles from 0 upward, while group rows and the invalid-row marker are
        /// negative, so a negative result does not point to a data row.
        /// </summary>
        internal static int GetFocusedRowHandle(object c)
        {
            return ((ColumnView) c).FocusedRowHandle;
        }

        internal static object GetDrawAppearance(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs) c).Appearance;
        }

        internal static object GetIndicatorInfo(object c)
        {
            return ((RowIndicatorCustomDrawEventArgs) c).Info;
        }

        internal static bool IsRowIndicator(object c)
        {
            return ((IndicatorObjectInfoArgs) c).IsRowIndicator;
        }

        /// <summary>
        /// Handle of the row whose indicator cell is being drawn; it follows the same sign rules as
        /// GetFocusedRowHandle.
        /// </summary>
        internal static int GetDrawRowHandle(object c)
        {
            return ((RowObjectCustomDrawEventArgs) c).RowHandle;
        }

        /// <summary>
        /// Returned as object, so callers must cast it to IFormatProvider before passing it to
        /// formatting calls.
        /// </summary>
        internal static object GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        internal static void SetIndicatorText(object c, object d)
        {
            ((IndicatorObjectInfoArgs) c).DisplayText = (string) d;
        }

        internal static Color GetAntiqueWhiteColor()
        {
            return Color.AntiqueWhite;
        }

        internal static void SetBackColor(object c, Color d)
        {
            ((AppearanceObject) c).BackColor = d;
        }

        /// <summary>
        /// string.Concat treats null as empty, so "Row " and 5 give "Row 5", and null with "x"
        /// gives "x".
        /// </summary>
        internal static object ConcatValues(object c, object d)
        {
            return string.Concat(c, d);
        }

        /// <summary>
        /// A DataRow comes back only when the grid is bound to a DataTable or DataView; other data
        /// sources give null.
        /// </summary>
        internal static object GetFocusedDataRow(object c)
        {
            return ((ColumnView) c).GetFocusedDataRow();
        }

        internal static object GetFocusedColumn(object c)
        {
            return ((ColumnView) c).FocusedColumn;
        }

        internal static object GetColumnCaption(object c)
        {
            return ((GridColumn) c).GetCaption();
        }

        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for a null or empty string and needs an
        /// STA thread.
        /// </summary>
        internal static void SetClipboardText(object c)
        {
            Clipboard.SetText((string) c);
        }

        internal static void DisposeObject(object c)
        {
            ((IDisposable) c).Dispose();
        }

        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout call, and BeginComponentInit
        /// likewise needs a matching EndInit.
        /// </summary>
        internal static void SuspendControlLayout(object c)
        {
            ((Control) c).SuspendLayout();
        }

        internal static void BeginComponentInit(object c)
        {
            ((System.ComponentModel.ISupportInitialize) c).BeginInit();
        }

        internal static object GetDateEditProperties(object c)
        {
            return ((DateEdit) c).Properties;
        }

        internal static object GetVistaTimeProperties(object c)
        {
            return ((RepositoryItemDateEdit) c).VistaTimeProperties;
        }

        internal static object GetComboBoxProperties(object c)
        {
            return ((ComboBoxEdit) c).Properties;
        }

        internal static void SuspendFormLayout(object c)
        {
            ((XtraForm) c).SuspendLayout();
        }

        internal static void SetAlertShowingEffect(object c, DevExpress.XtraBars.Alerter.AlertFormShowingEffect d)
        {
            ((AlertControl) c).FormShowingEffect = d;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name, and the Image
        /// cast in SetItemImage lets that null through.
        /// </summary>
        internal static object GetResourceObject(object c, object d)
        {
            return ((System.Resources.ResourceManager) c).GetObject((string) d);
        }

        internal static void SetItemImage(object c, object d)
        {
            ((ToolStripItem) c).Image = (Image) d;
        }

        internal static void SetItemName(object c, object d)
        {
            ((ToolStripItem) c).Name = (string) d;
        }

        internal static void SetItemSize(object c, Size d)
        {
            ((ToolStripItem) c).Size = d;
        }

        internal static void SetItemText(object c, object d)
        {
            ((ToolStripItem) c).Text = (string) d;
        }

        /// <summary>
        /// This adds a handler and never replaces one, so subscribing the same handler twice makes
        /// it run twice on each click.
        /// </summary>
        internal static void AddItemClick(object c, object d)
        {
            ((ToolStripItem) c).Click += (EventHandler) d;
        }

        internal static object GetToolStripItems(object c)
        {
            return ((ToolStrip) c).Items;
        }

        /// <summary>
        /// d must be a ToolStripItem array; the items are appended after those already in the
        /// strip.
        /// </summary>
        internal static void AddToolStripItems(object c, object d)
        {
            ((ToolStripItemCollection) c).AddRange((ToolStripItem[]) d);
        }

        internal static void SetControlName(object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        internal static void SetControlSize(object c, Size d)
        {
            ((Control) c).Size = d;
        }

        internal static void SetViewName(object c, object d)
        {
            ((BaseView) c).Name = (string) d;
        }

        internal static object GetChildControls(object c)
        {
            return ((Control) c).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it into this collection and takes it
        /// out of its old one.
        /// </summary>
        internal static void AddChildControl(object c, object d)
        {
            ((Control.ControlCollection) c).Add((Control) d);
        }
    }
}
