/*
 * Static helpers on the form that take untyped arguments, cast them to a concrete type and make
 * one call or read one member of WinForms, DevExpress, ADO.NET, Json.NET or the application's
 * business and utility classes. Because every parameter is object, a wrong runtime type fails with
 * InvalidCastException at the cast, before the wrapped call runs. NoInlining keeps each helper as
 * its own call frame. The helpers hold no state, so any order between them, such as showing the
 * wait form before setting its caption, or beginning a transaction before committing and closing,
 * is up to the caller.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {

        /// <summary>
        /// Passing true for b also deletes all files and subdirectories; with false the call fails
        /// unless the directory is already empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]internal static void DeleteDirectory(object a, bool b)
{
	Directory.Delete((string)a, b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetCompanyCode(object a)
{
	return ((BaseUserInfo)a).CompanyCode;
}
/// <summary>
/// String == compares by ordinal value, so two nulls count as equal and a null never equals an
/// empty string.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool AreStringsEqual(object a, object b)
{
	return (string)a == (string)b;
}
/// <summary>
/// Returns the button the user pressed, so callers compare against DialogResult values such as Yes
/// or OK.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static DialogResult ShowMessageBoxWithButtons(object a, object b, MessageBoxButtons c)
{
	return XtraMessageBox.Show((string)a, (string)b, c);
}
/// <summary>
/// Opens the form modally and blocks the caller until it closes.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static DialogResult ShowFormDialog(object a)
{
	return ((Form)a).ShowDialog();
}
/// <summary>
/// RowCount counts only the rows the view currently shows, so filtering changes it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetRowCount(object a)
{
	return ((BaseView)a).RowCount;
}
/// <summary>
/// The result is returned untyped and the caller must cast it to whatever
/// BaseInterfaceLogic.GetSelecteIds produced.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetSelectedIds(object a, object b, object c, bool d)
{
	return BaseInterfaceLogic.GetSelecteIds((DevExpress.XtraGrid.Views.Grid.GridView)a, (string)b, (string)c, d);
}
/// <summary>
/// Because b is typed object, this binds to the single-argument overload: the format may use only
/// {0}, and an array passed as b is formatted as one value rather than spread. For example "{0}
/// rows" with 3 gives "3 rows", while "{1}" throws FormatException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object FormatText(object a, object b)
{
	return string.Format((string)a, b);
}
/// <summary>
/// The default button sets which button has focus when the dialog opens, so pressing Enter picks
/// it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static DialogResult ShowMessageBoxWithIcon(object a, object b, MessageBoxButtons c, MessageBoxIcon d, MessageBoxDefaultButton e)
{
	return XtraMessageBox.Show((string)a, (string)b, c, d, e);
}
/// <summary>
/// The result is typed only as object; the caller casts it to the Type passed in b.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object DeserializeJson(object a, Type b)
{
	return JsonConvert.DeserializeObject((string)a, b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool GetRequestState(object a)
{
	return ((Requeststatus)a).state;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetBillPictureSqliteConnection()
{
	return DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDbHelper(CurrentDbType a, object b)
{
	return DbHelperFactory.GetHelper(a, (string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void DeleteBillPictures(object a, object b)
{
	((DRARELOR_BILL_PICTUREManager)a).DeleteBillPicturesData((string[])b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool DeleteBillByCodes(object a)
{
	return CommonValidate.DeleteBill((string[])a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool DeleteBillAndUpdateOcr(object a)
{
	return CommonValidate.DeleteBillUpdateOCR((string[])a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void WriteErrorLog(object a, object b, object c)
{
	FileUtil.WriteException((BaseUserInfo)a, (Exception)b, (string)c);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsSplashVisible(object a)
{
	return ((SplashScreenManager)a).IsSplashFormVisible;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void ShowSplashWaitForm(object a)
{
	((SplashScreenManager)a).ShowWaitForm();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void ProcessPendingEvents()
{
	Application.DoEvents();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetWaitCaption(object a, object b)
{
	((SplashScreenManager)a).SetWaitFormCaption((string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetWaitDescription(object a, object b)
{
	((SplashScreenManager)a).SetWaitFormDescription((string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void CloseWaitDialog(object a)
{
	((SplashScreenManager)a).CloseWaitForm();
}
/// <summary>
/// The value is looked up by field name for a row handle, not by the visible row position.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetCellValue(object a, int b, object c)
{
	return ((ColumnView)a).GetRowCellValue(b, (string)c);
}
/// <summary>
/// Convert.ToBoolean on a string is case-insensitive and accepts only true or false: a null string
/// gives false, and any other text such as "1" throws FormatException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool ParseBoolean(object a)
{
	return Convert.ToBoolean((string)a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetAllBillPictureTable(object a)
{
	return ((DRARELOR_BILL_PICTUREManager)a).GetAllBillPictureDataTable();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLocalBillPicturesByCodes(object a, object b)
{
	return ((DRARELOR_BILL_PICTUREManager)a).GetLocalBillPiectureDataByBillCodes((string[])b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetTableRows(object a)
{
	return ((DataTable)a).Rows;
}
/// <summary>
/// InternalDataCollectionBase is the base of both DataRowCollection and DataColumnCollection, so
/// this counts the results of GetTableRows and GetTableColumns alike.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetCollectionCount(object a)
{
	return ((InternalDataCollectionBase)a).Count;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static Color GetBlueColor()
{
	return Color.Blue;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetPictureStatusType(object a, object b)
{
	((PictureStatus)a).Type = (string)b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetPictureAllCount(object a, int value)
{
	((PictureStatus)a).AllCount = value;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetExceptionMessage(object a)
{
	return ((Exception)a).Message;
}
/// <summary>
/// The caller casts the returned object to the form's expected type.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeMessager(bool a)
{
	return CacheManager.CallMessager(a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object ShowMessageContent(object a, object b)
{
	return ((FrmMessage)a).ShowMessageRead((string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsBarItemEnabled(object a)
{
	return ((DevExpress.XtraBars.BarItem)a).Enabled;
}
/// <summary>
/// Clears the list in place, so every holder of the same list reference sees it empty afterwards.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void ClearFlagLists(object a)
{
	((List<Dictionary<string, bool>>)a).Clear();
}
/// <summary>
/// Setting true in a cancelable event handler, such as a closing or validating event, stops the
/// action that raised it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetCancelFlag(object a, bool b)
{
	((CancelEventArgs)a).Cancel = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static Keys GetKeyCode(object a)
{
	return ((KeyEventArgs)a).KeyCode;
}
/// <summary>
/// Modifiers holds only the Ctrl, Shift and Alt flags, so a shortcut such as Ctrl+F is detected
/// when the key code is Keys.F and the modifiers equal Keys.Control.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static Keys GetKeyModifiers(object a)
{
	return ((KeyEventArgs)a).Modifiers;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetTableColumns(object a)
{
	return ((DataTable)a).Columns;
}
/// <summary>
/// Returns the new column; adding a name that already exists in the table throws
/// DuplicateNameException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object AddDataColumn(object a, object b, Type c)
{
	return ((DataColumnCollection)a).Add((string)b, c);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetGridDataSource(object a, object b)
{
	((DevExpress.XtraGrid.GridControl)a).DataSource = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void UpperCaseGridColumns(object a)
{
	BaseInterfaceLogic.GridViewColumnsToUpper((DevExpress.XtraGrid.Views.Grid.GridView)a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void BindCheckHeadTable(object a, object b)
{
	((GridViewCheckHeadUtil)a).BindDT((DataTable)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetRowIndicatorInfo(object a)
{
	return ((DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs)a).Info;
}
/// <summary>
/// Lets an indicator draw handler tell row indicator cells from other indicator areas before it
/// writes row numbers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsRowIndicatorInfo(object a)
{
	return ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)a).IsRowIndicator;
}
/// <summary>
/// Row handles are not display positions: negative handles denote group or special rows, so a
/// number derived from the handle only suits data rows.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetRowHandle(object a)
{
	return ((DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs)a).RowHandle;
}
/// <summary>
/// Returns a culture that formats numbers and dates the same way regardless of the user's regional
/// settings.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetInvariantCulture()
{
	return CultureInfo.InvariantCulture;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetIndicatorDisplayText(object a, object b)
{
	((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)a).DisplayText = (string)b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetBarItemLinks(object a)
{
	return ((DevExpress.XtraBars.BarItem)a).Links;
}
/// <summary>
/// Reads one link by position from the item's read-only link collection; an index outside it
/// throws.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetBarItemLinkAt(object a, int b)
{
	return ((DevExpress.XtraBars.BarItemLinkReadOnlyCollection)a)[b];
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool OpenQqChatForWeb(object a)
{
	return DRARELOR.WayBill.Utilities.QQHelper.ChatQQForWeb((string)a);
}
/// <summary>
/// Process.Start returns null when no new process is started, for example when an existing process
/// handles the request, so the result may be null.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object StartProcess(object a)
{
	return Process.Start((string)a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool CheckWordInstalled()
{
	return DRARELOR.WayBill.Utilities.WordHelper.IsWordInstalled();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static DialogResult ShowMessageBoxSimple(object a, object b)
{
	return XtraMessageBox.Show((string)a, (string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLocalIpInfo()
{
	return DRARELOR.WayBill.Utilities.NetWorkHelper.GetIpInfo();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void WriteExceptionLog(object a)
{
	LogUtil.WriteException((Exception)a);
}
/// <summary>
/// Returns the count reported by the helper's ExecuteNonQuery.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int ExecuteNonQueryCommand(object a, object b)
{
	return ((IDbHelper)a).ExecuteNonQuery((string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetBillSqliteConnection()
{
	return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
}
/// <summary>
/// Null elements of the array are treated as empty strings; a null array throws
/// ArgumentNullException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object ConcatStrings(object a)
{
	return string.Concat((string[])a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetControlEnabled(object a, bool b)
{
	((Control)a).Enabled = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetUserCode(object a)
{
	return ((BaseUserInfo)a).Code;
}
/// <summary>
/// DateTime.Parse throws on a null string and on text it cannot read, using the current culture,
/// unlike ConvertToDateTime below.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static DateTime ParseDateTime(object a)
{
	return DateTime.Parse((string)a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetControlText(object a)
{
	return ((Control)a).Text;
}
/// <summary>
/// Convert.ToDateTime returns DateTime.MinValue for a null string instead of throwing, but still
/// throws FormatException for unreadable text.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static DateTime ConvertToDateTime(object a)
{
	return Convert.ToDateTime((string)a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetStringListCount(object a)
{
	return ((List<string>)a).Count;
}
/// <summary>
/// Any null argument is treated as an empty string, so the result is never null.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object ConcatFourStrings(object a, object b, object c, object d)
{
	return string.Concat((string)a, (string)b, (string)c, (string)d);
}
/// <summary>
/// object.Equals is true when both are null or when the first's Equals accepts the second; boxed
/// values of different types differ, for example int 1 against long 1 gives false.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool AreEqualValues(object a, object b)
{
	return object.Equals(a, b);
}
/// <summary>
/// Ordinal value comparison, so a null and an empty string count as different.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool AreStringsDifferent(object a, object b)
{
	return (string)a != (string)b;
}
/// <summary>
/// The filter uses DataColumn expression syntax with text values in single quotes, such as "CODE =
/// 'A1'", and an array of length zero comes back when no row matches.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object SelectDataRows(object a, object b)
{
	return ((DataTable)a).Select((string)b);
}
/// <summary>
/// Returns DBNull.Value rather than null for an empty field; a column name that is absent throws
/// ArgumentException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDataRowValue(object a, object b)
{
	return ((DataRow)a)[(string)b];
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDataRowAt(object a, int b)
{
	return ((DataRowCollection)a)[b];
}
/// <summary>
/// RemoveAt takes the row out of the table instead of marking it deleted, and later rows shift down
/// one index, so loops that remove by index should run from the last row backward.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void RemoveDataRowAt(object a, int b)
{
	((DataRowCollection)a).RemoveAt(b);
}
/// <summary>
/// Unlike the string overload, a DBNull argument throws InvalidCastException here, while null gives
/// DateTime.MinValue.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static DateTime ConvertObjectToDateTime(object a)
{
	return  Convert.ToDateTime(a);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetDataRowValue(object a, object b, object c)
{
	((DataRow)a)[(string)b] = c;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object ListToArray(object a)
{
	return ((List<string>)a).ToArray();
}
/// <summary>
/// The returned transaction object is untyped; pairing it with CommitDbTransaction or
/// RollbackDbTransaction and then CloseDbHelper is the caller's job.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object BeginDbTransaction(object a)
{
	return ((IDbHelper)a).BeginTransaction();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void BeginSqlInsert(object a, object b)
{
	((SQLBuilder)a).BeginInsert((string)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDataColumnAt(object a, int b)
{
	return ((DataColumnCollection)a)[b];
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDataColumnName(object a)
{
	return ((DataColumn)a).ColumnName;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetSqlValue(object a, object b, object c, object d)
{
	((SQLBuilder)a).SetValue((string)b, c, (string)d);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int EndSqlInsert(object a)
{
	return ((SQLBuilder)a).EndInsert();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void CommitDbTransaction(object a)
{
	((IDbHelper)a).CommitTransaction();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void RollbackDbTransaction(object a)
{
	((IDbHelper)a).RollbackTransaction();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void CloseDbHelper(object a)
{
	((IDbHelper)a).Close();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetRequestMessage(object a)
{
	return ((Requeststatus)a).Message;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetRequestData(object a)
{
	return ((Requeststatus)a).Data;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object FillDataTable(object a, object b)
{
	return ((BaseDbHelper)a).Fill((string)b);
}
/// <summary>
/// The indexer by name returns null when no column has that name, instead of throwing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDataColumnByName(object a, object b)
{
	return ((DataColumnCollection)a)[(string)b];
}
/// <summary>
/// SetOrdinal moves the column to position b and shifts the columns between its old and new
/// positions by one.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetColumnOrdinal(object a, int b)
{
	((DataColumn)a).SetOrdinal(b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetColumnShowCaption(object a, bool b)
{
	((OptionsColumn)a).ShowCaption = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetColumnAllowSort(object a, DevExpress.Utils.DefaultBoolean b)
{
	((OptionsColumn)a).AllowSort = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetColumnWidth(object a, int b)
{
	((GridColumn)a).Width = b;
}
/// <summary>
/// Moves focus to the view's last row, which scrolls it into view.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void MoveToLastRow(object a)
{
	((ColumnView)a).MoveLast();
}
/// <summary>
/// Re-reads the bound data source so rows changed outside the grid show up.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void RefreshGridData(object a)
{
	((BaseView)a).RefreshData();
}
/// <summary>
/// These drawing helpers follow the DevExpress pattern for painting an editor by hand: create a
/// view info and a painter from the repository item, set its edit value and bounds, calculate the
/// view info with the graphics, then draw.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateRepositoryViewInfo(object a)
{
	return ((DevExpress.XtraEditors.Repository.RepositoryItem)a).CreateViewInfo();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateRepositoryPainter(object a)
{
	return ((DevExpress.XtraEditors.Repository.RepositoryItem)a).CreatePainter();
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetEditValue(object a, object b)
{
	((BaseEditViewInfo)a).EditValue = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetControlBounds(object a, Rectangle b)
{
	((BaseControlViewInfo)a).Bounds = b;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetPaintAppearance(object a)
{
	return ((BaseControlViewInfo)a).PaintAppearance;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static Color GetBlackColor()
{
	return Color.Black;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAppearanceForeColor(object a, Color b)
{
	((DevExpress.Utils.AppearanceObject)a).ForeColor = b;
}
/// <summary>
/// Computes layout from the current bounds and edit value, so it belongs after SetEditValue and
/// SetControlBounds and before drawing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void CalculateViewInfo(object a, object b)
{
	((BaseControlViewInfo)a).CalcViewInfo((Graphics)b);
}
/// <summary>
/// The painter draws from the view info as last calculated, so values changed after
/// CalculateViewInfo are not reflected.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void DrawControlGraphics(object a, object b)
{
	((DevExpress.XtraEditors.Drawing.BaseControlPainter)a).Draw((DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs)b);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetGraphicsCache(object a)
{
	return ((DevExpress.Utils.Drawing.GraphicsInfoArgs)a).Cache;
}
/// <summary>
/// The graphics cache read by GetGraphicsCache holds drawing resources and is disposed once drawing
/// is done.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void DisposeGraphicsCache(object a)
{
	((DevExpress.Utils.Drawing.GraphicsCache)a).Dispose();
}
/// <summary>
/// In a header draw event this is the column whose header is being painted.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetHeaderColumn(object a)
{
	return ((DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs)a).Column;
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetViewColumns(object a)
{
	return ((ColumnView)a).Columns;
}
}
}
