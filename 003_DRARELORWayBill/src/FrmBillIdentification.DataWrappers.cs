/*
 * Thin static helpers for the waybill recognition screen. Each takes its arguments as object,
 * casts them to the expected type and makes one framework or business-library call. A wrong
 * argument type throws an InvalidCastException at the cast, before the underlying call runs. The
 * helpers share no state, and only CompareObjects calls another method, so callers must keep any
 * needed order themselves: showing a wait form before captioning or closing it, or beginning a
 * transaction, building an insert, then committing or rolling back and closing. The groups cover
 * message boxes, wait indicators, grid rows and drawing, DataTable access, SQLite helpers and
 * server replies.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {
        /// <summary>
        /// ArrayList.Contains scans the list item by item and compares with Equals, so boxed values
        /// match by value and a null item matches a null entry.
        /// </summary>
        internal static bool IsInList(object list, object item)
        {
            return ((ArrayList)list).Contains(item);
        }

        /// <summary>
        /// With recursive false, a directory that still holds files throws an IOException, and a
        /// missing path throws DirectoryNotFoundException.
        /// </summary>
        internal static void DeleteDirectory(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        internal static dynamic GetCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        /// <summary>
        /// Casting object to string keeps the string's == operator, so the comparison is ordinal
        /// and case-sensitive: "ABC" and "abc" differ, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static int GetRowCount(object view)
        {
            return ((BaseView)view).RowCount;
        }

        /// <summary>
        /// The four arguments go in their given order to BaseInterfaceLogic.GetSelecteIds, with the
        /// selected flag passed unchanged, and its result is returned as is.
        /// </summary>
        internal static dynamic GetSelectedIdsFromGrid(object gridView, object fieldName, object checkFieldName, bool selected)
        {
            return BaseInterfaceLogic.GetSelecteIds((GridView)gridView, (string)fieldName, (string)checkFieldName, selected);
        }

        /// <summary>
        /// The single argument fills placeholder {0}. For example, format "{0} bills" with 3 gives
        /// "3 bills", and a format naming {1} throws a FormatException.
        /// </summary>
        internal static object FormatText2(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static DialogResult ShowMessageBoxWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// The result is an instance of the given type, or null when the JSON text is the literal
        /// null, and a null string throws an ArgumentNullException.
        /// </summary>
        internal static object DeserializeJson(object json, Type type)
        {
            return JsonConvert.DeserializeObject((string)json, type);
        }

        /// <summary>
        /// GetRequestState, GetRequestMessage and GetRequestData each read one field of a
        /// Requeststatus, for example one produced by DeserializeJson with that type.
        /// </summary>
        internal static bool GetRequestState(object status)
        {
            return ((Requeststatus)status).state;
        }

        internal static dynamic GetBillPictureConnection()
        {
            return DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection;
        }

        /// <summary>
        /// FillDataTable later casts its helper to BaseDbHelper, so a helper created here must be
        /// of that type before it is passed there.
        /// </summary>
        internal static object CreateDbHelper(CurrentDbType dbType, object connectionString)
        {
            return DbHelperFactory.GetHelper(dbType, (string)connectionString);
        }

        internal static void DeleteBillPictures(object manager, object billCodes)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).DeleteBillPicturesData((string[])billCodes);
        }

        internal static bool DeleteBills(object billCodes)
        {
            return CommonValidate.DeleteBill((string[])billCodes);
        }

        internal static bool DeleteBillsUpdateOcr(object billCodes)
        {
            return CommonValidate.DeleteBillUpdateOCR((string[])billCodes);
        }

        internal static void WriteExceptionToFile(object userInfo, object exception, object fileName)
        {
            FileUtil.WriteException((BaseUserInfo)userInfo, (Exception)exception, (string)fileName);
        }

        /// <summary>
        /// None of the wait helpers tracks whether the wait form is open, so callers check this
        /// flag themselves before showing or closing it.
        /// </summary>
        internal static bool IsSplashVisible(object splashManager)
        {
            return ((SplashScreenManager)splashManager).IsSplashFormVisible;
        }

        internal static void ShowWaitIndicator(object splashManager)
        {
            ((SplashScreenManager)splashManager).ShowWaitForm();
        }

        /// <summary>
        /// Application.DoEvents pumps queued window messages so a wait form can repaint during long
        /// work, but other event handlers of this form can also run inside this call.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// The caption and description setters act on a wait form that is already shown, so
        /// ShowWaitIndicator must come first.
        /// </summary>
        internal static void SetWaitCaption(object splashManager, object caption)
        {
            ((SplashScreenManager)splashManager).SetWaitFormCaption((string)caption);
        }

        internal static void SetWaitDescription(object splashManager, object description)
        {
            ((SplashScreenManager)splashManager).SetWaitFormDescription((string)description);
        }

        internal static void CloseWaitIndicator(object splashManager)
        {
            ((SplashScreenManager)splashManager).CloseWaitForm();
        }

        /// <summary>
        /// Returns null when the row handle does not point to a row, so callers must check before
        /// casting the value.
        /// </summary>
        internal static dynamic GetGridRowCellValue(object view, int rowHandle, object fieldName)
        {
            return ((ColumnView)view).GetRowCellValue(rowHandle, (string)fieldName);
        }

        /// <summary>
        /// Convert.ToBoolean takes "True" or "false" in any letter case with surrounding blanks,
        /// returns false for a null string, and throws a FormatException for other text such as
        /// "1".
        /// </summary>
        internal static bool ParseBoolText(object text)
        {
            return Convert.ToBoolean((string)text);
        }

        internal static dynamic GetAllBillPictureTable(object manager)
        {
            return ((DRARELOR_BILL_PICTUREManager)manager).GetAllBillPictureDataTable();
        }

        internal static dynamic GetLocalBillPicturesByCodes(object manager, object billCodes)
        {
            return ((DRARELOR_BILL_PICTUREManager)manager).GetLocalBillPiectureDataByBillCodes((string[])billCodes);
        }

        internal static dynamic GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataColumnCollection, so this count works on the results of GetTableRows and
        /// GetTableColumns.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetPictureStatusType(object status, object type)
        {
            ((PictureStatus)status).Type = (string)type;
        }

        internal static void SetPictureStatusAllCount(object status, int value)
        {
            ((PictureStatus)status).AllCount = value;
        }

        internal static dynamic GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object InvokeMessager(bool show)
        {
            return DotNet.WinForm.CacheManager.CallMessager(show);
        }

        /// <summary>
        /// The message text goes unchanged to the FrmMessage instance and its result is returned as
        /// is.
        /// </summary>
        internal static object ReadMessageFromForm(object messageForm, object message)
        {
            return ((FrmMessage)messageForm).ShowMessageRead((string)message);
        }

        internal static bool IsBarItemEnabled(object barItem)
        {
            return ((BarItem)barItem).Enabled;
        }

        internal static void ClearRecordList(object list)
        {
            ((List<Dictionary<string, bool>>)list).Clear();
        }

        /// <summary>
        /// Setting Cancel to true on a CancelEventArgs stops the pending action that raised the
        /// event, for example a form closing.
        /// </summary>
        internal static void SetCancelFlag(object eventArgs, bool cancel)
        {
            ((CancelEventArgs)eventArgs).Cancel = cancel;
        }

        /// <summary>
        /// KeyCode holds only the key and Modifiers holds only the flags: for Ctrl+S this returns
        /// Keys.S and GetPressedModifiers returns Keys.Control.
        /// </summary>
        internal static Keys GetPressedKey(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).KeyCode;
        }

        internal static Keys GetPressedModifiers(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).Modifiers;
        }

        internal static dynamic GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Returns the new DataColumn. A name that already exists in the table throws a
        /// DuplicateNameException.
        /// </summary>
        internal static object AddDataColumn(object columns, object columnName, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, type);
        }

        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((GridControl)gridControl).DataSource = dataSource;
        }

        internal static void UpperCaseGridColumns(object gridView)
        {
            BaseInterfaceLogic.GridViewColumnsToUpper((GridView)gridView);
        }

        internal static void BindCheckHeadTable(object checkHeadUtil, object table)
        {
            ((GridViewCheckHeadUtil)checkHeadUtil).BindDT((DataTable)table);
        }

        internal static dynamic GetRowIndicatorInfo(object eventArgs)
        {
            return ((RowIndicatorCustomDrawEventArgs)eventArgs).Info;
        }

        internal static bool IsRowIndicatorObject(object info)
        {
            return ((IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        /// <summary>
        /// Row handles are negative for group rows and the new-item row, so a row number derived
        /// from a handle must check its sign first.
        /// </summary>
        internal static int GetRowHandle(object eventArgs)
        {
            return ((RowObjectCustomDrawEventArgs)eventArgs).RowHandle;
        }

        internal static dynamic GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        internal static void SetIndicatorDisplayText(object info, object text)
        {
            ((IndicatorObjectInfoArgs)info).DisplayText = (string)text;
        }

        internal static dynamic GetBarItemLinks(object barItem)
        {
            return ((BarItem)barItem).Links;
        }

        /// <summary>
        /// The index runs from 0 to the link count minus one. Any other index throws.
        /// </summary>
        internal static dynamic GetBarItemLinkAt(object links, int index)
        {
            return ((BarItemLinkReadOnlyCollection)links)[index];
        }

        internal static bool OpenQqChat(object qqNumber)
        {
            return QQHelper.ChatQQForWeb((string)qqNumber);
        }

        /// <summary>
        /// Process.Start returns null when no new process starts, for example when the file opens
        /// in an application that is already running.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        internal static bool IsWordInstalled()
        {
            return WordHelper.IsWordInstalled();
        }

        internal static DialogResult ShowMessageBoxSimple(object text, object caption)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        internal static dynamic GetNetworkIpInfo()
        {
            return NetWorkHelper.GetIpInfo();
        }

        internal static void LogException(object exception)
        {
            LogUtil.WriteException((Exception)exception);
        }

        internal static int ExecuteNonQueryCommand(object dbHelper, object commandText)
        {
            return ((IDbHelper)dbHelper).ExecuteNonQuery((string)commandText);
        }

        internal static dynamic GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        /// <summary>
        /// The array's strings are joined with no separator, so {"a", "b"} gives "ab". A null
        /// element counts as empty, and a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static dynamic GetUserCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Code;
        }

        /// <summary>
        /// DateTime.Parse reads the text with the current culture and throws on null.
        /// ConvertStringToDate instead returns DateTime.MinValue for a null string.
        /// </summary>
        internal static DateTime ParseDateText(object text)
        {
            return DateTime.Parse((string)text);
        }

        internal static dynamic GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static DateTime ConvertStringToDate(object text)
        {
            return Convert.ToDateTime((string)text);
        }

        internal static int GetStringListCount(object list)
        {
            // GetStringListCount and ConvertListToArray both expect a List of string. ToArray
            // copies the elements, so later list changes do not reach the array.
            return ((List<string>)list).Count;
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Both arguments go unchanged to SyncPictureData and its result comes back as is. Despite
        /// the name, no comparison happens here.
        /// </summary>
        internal static bool CompareObjects(object left, object right)
        {
            return SyncPictureData(left, right);
        }

        internal static bool AreStringsNotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// The filter uses DataTable expression syntax. The result is a DataRow array that is
        /// empty, not null, when no row matches, and a malformed filter throws an exception.
        /// </summary>
        internal static object SelectTableRows(object table, object filter)
        {
            return ((DataTable)table).Select((string)filter);
        }

        /// <summary>
        /// An empty cell gives DBNull.Value, not null, and an unknown column name throws an
        /// ArgumentException.
        /// </summary>
        internal static dynamic GetDataRowValue(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        internal static dynamic GetDataRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// RemoveAt takes the row out of the table and shifts later rows down by one. Removing
        /// inside a forward loop therefore skips the next row, and a backward loop avoids that.
        /// </summary>
        internal static void RemoveDataRowAt(object rows, int index)
        {
            ((DataRowCollection)rows).RemoveAt(index);
        }

        /// <summary>
        /// Convert.ToDateTime gives DateTime.MinValue for null but throws InvalidCastException for
        /// DBNull.Value, which is what GetDataRowValue returns for an empty cell.
        /// </summary>
        internal static DateTime ConvertObjectToDate(object value)
        {
            return Convert.ToDateTime(value);
        }

        internal static void SetDataRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        internal static object ConvertListToArray(object list)
        {
            return ((List<string>)list).ToArray();
        }

        internal static object BeginDbTransaction(object dbHelper)
        {
            return ((IDbHelper)dbHelper).BeginTransaction();
        }

        /// <summary>
        /// The insert builder is filled in steps: BeginSqlInsert names the table, SetSqlValue is
        /// called once per field, and EndSqlInsert finishes the statement and returns its integer
        /// result.
        /// </summary>
        internal static void BeginSqlInsert(object sqlBuilder, object tableName)
        {
            ((DotNet.Business.SQLBuilder)sqlBuilder).BeginInsert((string)tableName);
        }

        internal static dynamic GetDataColumnAt(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }

        internal static dynamic GetColumnName(object column)
        {
            return ((DataColumn)column).ColumnName;
        }

        internal static void SetSqlValue(object sqlBuilder, object fieldName, object value, object parameterName)
        {
            ((DotNet.Business.SQLBuilder)sqlBuilder).SetValue((string)fieldName, value, (string)parameterName);
        }

        internal static int EndSqlInsert(object sqlBuilder)
        {
            return ((DotNet.Business.SQLBuilder)sqlBuilder).EndInsert();
        }

        internal static void CommitDbTransaction(object dbHelper)
        {
            ((IDbHelper)dbHelper).CommitTransaction();
        }

        internal static void RollbackDbTransaction(object dbHelper)
        {
            ((IDbHelper)dbHelper).RollbackTransaction();
        }

        internal static void CloseDbHelper(object dbHelper)
        {
            ((IDbHelper)dbHelper).Close();
        }

        internal static dynamic GetRequestMessage(object status)
        {
            return ((Requeststatus)status).Message;
        }

        internal static dynamic GetRequestData(object status)
        {
            return ((Requeststatus)status).data;
        }

        internal static object FillDataTable(object dbHelper, object commandText)
        {
            return ((BaseDbHelper)dbHelper).Fill((string)commandText);
        }

        /// <summary>
        /// The string indexer returns null for an unknown name, so SetColumnOrdinal then fails with
        /// a NullReferenceException rather than a clear message.
        /// </summary>
        internal static dynamic GetDataColumnByName(object columns, object columnName)
        {
            return ((DataColumnCollection)columns)[(string)columnName];
        }

        /// <summary>
        /// SetOrdinal moves the column to the given zero-based position and shifts the columns
        /// between its old and new positions by one.
        /// </summary>
        internal static void SetColumnOrdinal(object column, int ordinal)
        {
            ((DataColumn)column).SetOrdinal(ordinal);
        }

        internal static void SetColumnShowCaption(object options, bool showCaption)
        {
            ((OptionsColumn)options).ShowCaption = showCaption;
        }

        /// <summary>
        /// DefaultBoolean.Default makes the column follow the view's own sorting option, while True
        /// or False overrides it for this column.
        /// </summary>
        internal static void SetColumnAllowSort(object options, DefaultBoolean allowSort)
        {
            ((OptionsColumn)options).AllowSort = allowSort;
        }

        internal static void SetGridColumnWidth(object column, int width)
        {
            ((GridColumn)column).Width = width;
        }

        internal static void MoveToLastRow(object view)
        {
            ((ColumnView)view).MoveLast();
        }

        internal static void RefreshViewData(object view)
        {
            ((BaseView)view).RefreshData();
        }

        internal static object CreateRepositoryViewInfo(object repositoryItem)
        {
            return ((RepositoryItem)repositoryItem).CreateViewInfo();
        }

        internal static object CreateRepositoryPainter(object repositoryItem)
        {
            return ((RepositoryItem)repositoryItem).CreatePainter();
        }

        /// <summary>
        /// The edit value and bounds must be set before CalcControlViewInfo, which lays out from
        /// them, and DrawControlGraphics paints that calculated layout.
        /// </summary>
        internal static void SetEditValue2(object viewInfo, object value)
        {
            ((BaseEditViewInfo)viewInfo).EditValue = value;
        }

        internal static void SetViewInfoBounds(object viewInfo, Rectangle bounds)
        {
            ((BaseControlViewInfo)viewInfo).Bounds = bounds;
        }

        internal static dynamic GetPaintAppearance(object viewInfo)
        {
            return ((BaseControlViewInfo)viewInfo).PaintAppearance;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// The colour is set on the appearance object passed in, which GetPaintAppearance returns
        /// from a view info, so it applies to that view info's next draw.
        /// </summary>
        internal static void SetAppearanceForeColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).ForeColor = color;
        }

        internal static void CalcControlViewInfo(object viewInfo, object graphics)
        {
            ((BaseControlViewInfo)viewInfo).CalcViewInfo((Graphics)graphics);
        }

        internal static void DrawControlGraphics(object painter, object graphicsInfo)
        {
            ((BaseControlPainter)painter).Draw((ControlGraphicsInfoArgs)graphicsInfo);
        }

        internal static dynamic GetGraphicsCache(object graphicsInfo)
        {
            return ((GraphicsInfoArgs)graphicsInfo).Cache;
        }

        /// <summary>
        /// After Dispose the cache cannot be used for any further drawing.
        /// </summary>
        internal static void DisposeGraphicsCache(object cache)
        {
            ((GraphicsCache)cache).Dispose();
        }

        internal static dynamic GetHeaderColumn(object eventArgs)
        {
            return ((ColumnHeaderCustomDrawEventArgs)eventArgs).Column;
        }
    }
}
