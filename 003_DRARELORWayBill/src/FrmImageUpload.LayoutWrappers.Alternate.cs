/*
 * Static helpers that let the rest of the form pass values around as plain object and still reach
 * typed members: most methods cast their arguments to one concrete type (picture entity, user
 * info, DataTable, database helper, DevExpress grid, editor or bar type) and forward to a single
 * property, method or library call. None of them keeps state, so they can be called in any order.
 * A wrong argument type makes the cast throw InvalidCastException. A null reference argument
 * passes the cast but throws NullReferenceException on member access, while a null string value is
 * simply assigned or forwarded.
 */
#region using 引用
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
#endregion

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 上传图片
    /// </summary>
    public partial class FrmImageUpload : BaseForm
    {
        #region 图片记录

        /// <summary>
        /// The value is cast to string, so null is stored as a null ID, and any non-string value,
        /// such as a boxed number, throws InvalidCastException before anything is assigned.
        /// </summary>
        internal static void SetPictureId(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).ID = (string)value;
        }

        internal static void SetBillCode(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).BILL_CODE = (string)value;
        }

        /// <summary>
        /// Unlike the string setters, the value is already typed as DateTime, so callers pass it
        /// without boxing and no unboxing cast can fail here.
        /// </summary>
        internal static void SetScanDate(object entity, DateTime value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).SCAN_DATE = value;
        }

        internal static void SetRecordMan(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).RECORD_MAN = (string)value;
        }

        internal static void SetRecordManCode(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).RECORD_MAN_CODE = (string)value;
        }

        internal static void SetRecordSite(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE = (string)value;
        }

        /// <summary>
        /// The site ID is typed as decimal, so an int from a caller converts implicitly; passing it
        /// through object would not compile.
        /// </summary>
        internal static void SetRecordSiteId(object entity, decimal value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE_ID = value;
        }

        internal static void SetRecordSiteCode(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE_CODE = (string)value;
        }

        /// <summary>
        /// The path comes back as object, so the caller must cast it to string before using it as a
        /// file path.
        /// </summary>
        internal static object GetPicturePath(object entity)
        {
            return ((DRARELOR_BILL_PICTUREEntity)entity).PICTURE_PATH;
        }

        internal static void SetDataState(object entity, object value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).DATA_STATE = (string)value;
        }

        /// <summary>
        /// The cast needs exactly List&lt;DRARELOR_BILL_PICTUREEntity&gt;; a list of another
        /// element type, or an array, throws even when the count would be meaningful.
        /// </summary>
        internal static int GetPictureListCount(object list)
        {
            return ((List<DRARELOR_BILL_PICTUREEntity>)list).Count;
        }

        /// <summary>
        /// GetFrom on the entity is given the row, and whatever it returns is passed back unchanged
        /// as object.
        /// </summary>
        internal static object BuildEntityFromRow(object entity, object row)
        {
            return ((BaseEntity)entity).GetFrom((DataRow)row);
        }

        internal static object GetAllBillPictures(object manager)
        {
            return ((DRARELOR_BILL_PICTUREManager)manager).GetAllBillPictureDataTable();
        }

        internal static object GetLocalBillPicturesByCodes(object manager, object billCodes)
        {
            // The codes must arrive as a real string[]; a List<string> or object[] holding the
            // same codes throws InvalidCastException at the cast.
            return ((DRARELOR_BILL_PICTUREManager)manager).GetLocalBillPiectureByBillCodes((string[])billCodes);
        }

        internal static bool IsValidBillCode(object billCode, object ruleName)
        {
            // The code is checked against the named rule by CommonValidate.IsBillRule, and its
            // boolean is returned unchanged.
            return DRARELOR.WayBill.Utilities.CommonValidate.IsBillRule((string)billCode, (string)ruleName);
        }

        #endregion

        #region 用户信息

        internal static object GetUserRealName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).RealName;
        }

        internal static object GetUserCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Code;
        }

        internal static object GetCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static object GetUserOpenId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).OpenId;
        }

        /// <summary>
        /// The ID is cast to string and checked by UserInfoHelper.IsExsitOpenId, whose boolean is
        /// returned directly.
        /// </summary>
        internal static bool IsOpenIdExists(object openId)
        {
            return DRARELOR.WayBill.Utilities.UserInfoHelper.IsExsitOpenId((string)openId);
        }

        internal static object GetUserCenterConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }

        #endregion

        #region 数据库操作

        /// <summary>
        /// Commit, rollback, close and dispose cast to BaseDbHelper, while ExecuteNonQueryCommand
        /// casts to IDbHelper, so one helper object used with all of them must satisfy both casts.
        /// </summary>
        internal static void CommitDbTransaction(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).CommitTransaction();
        }

        internal static void RollbackDbTransaction(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).RollbackTransaction();
        }

        internal static void CloseDbHelper(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).Close();
        }

        internal static void DisposeDbHelper(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).Dispose();
        }

        /// <summary>
        /// Returns the count that ExecuteNonQuery reports for the command text.
        /// </summary>
        internal static int ExecuteNonQueryCommand(object dbHelper, object commandText)
        {
            return ((IDbHelper)dbHelper).ExecuteNonQuery((string)commandText);
        }

        /// <summary>
        /// All five arguments are cast to string and forwarded in this order: table, category,
        /// parameter ID, parameter code, content. Swapping two of them compiles and runs but stores
        /// under the wrong key.
        /// </summary>
        internal static int SetSystemParameter(object manager, object tableName, object categoryCode, object parameterId, object parameterCode, object parameterContent)
        {
            return ((BaseParameterManager)manager).SetParameter((string)tableName, (string)categoryCode, (string)parameterId, (string)parameterCode, (string)parameterContent);
        }

        /// <summary>
        /// Reads back by the same table, category and ID triple that SetSystemParameter writes
        /// under.
        /// </summary>
        internal static object GetSystemParameter(object manager, object tableName, object categoryCode, object parameterId)
        {
            return ((BaseParameterManager)manager).GetParameter((string)tableName, (string)categoryCode, (string)parameterId);
        }

        #endregion

        #region 数据表操作

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataColumnCollection, so this count works on the results of GetTableRows and
        /// GetTableColumns alike.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        /// <summary>
        /// The enumerator comes back as object; the caller must cast it to IEnumerator before
        /// calling MoveNext and Current.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Looks the column up by name: an unknown name throws ArgumentException, and a database
        /// null comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        /// <summary>
        /// The filter is a DataTable expression, for example "ID = '1'"; the result is a DataRow[]
        /// that is empty when no row matches, and a malformed expression throws.
        /// </summary>
        internal static object SelectTableRows(object table, object filter)
        {
            return ((DataTable)table).Select((string)filter);
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Returns the new DataColumn; adding a name already in the table throws
        /// DuplicateNameException.
        /// </summary>
        internal static object AddTableColumn(object columns, object columnName, Type dataType)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, dataType);
        }

        #endregion

        #region 通用方法

        /// <summary>
        /// Length is in bytes and throws FileNotFoundException when the file does not exist.
        /// </summary>
        internal static long GetFileLength(object file)
        {
            return ((FileInfo)file).Length;
        }

        internal static void SleepThread(int millisecondsTimeout)
        {
            Thread.Sleep(millisecondsTimeout);
        }

        /// <summary>
        /// Fills one placeholder: format "{0} rows" with 3 gives "3 rows"; a null format throws
        /// ArgumentNullException.
        /// </summary>
        internal static object FormatText2(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        internal static object FormatTextWithTwoArgs(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// Rounds toward positive infinity: 2.1 gives 3, 2.0 stays 2, and -2.1 gives -2.
        /// </summary>
        internal static double CeilingValue(double value)
        {
            return Math.Ceiling(value);
        }

        /// <summary>
        /// Parses with the current culture: "42" gives 42, "4.2" throws FormatException, null
        /// throws ArgumentNullException, and "3000000000" throws OverflowException.
        /// </summary>
        internal static int ParseInt(object value)
        {
            return int.Parse((string)value);
        }

        /// <summary>
        /// The match is ordinal and case-sensitive, so "ABC" contains "B" but not "b"; a null part
        /// throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object value, object part)
        {
            return ((string)value).Contains((string)part);
        }

        internal static object GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Only a List&lt;Dictionary&lt;string, bool&gt;&gt; passes the cast; other collection
        /// types throw before anything is cleared.
        /// </summary>
        internal static void ClearCheckStates(object list)
        {
            ((List<Dictionary<string, bool>>)list).Clear();
        }

        internal static void ClearCollection(object collection)
        {
            ((CollectionBase)collection).Clear();
        }

        /// <summary>
        /// Setting Cancel to true tells the event's raiser to stop the pending operation, for
        /// example keeping a form open during FormClosing.
        /// </summary>
        internal static void SetCancelFlag(object e, bool cancel)
        {
            ((CancelEventArgs)e).Cancel = cancel;
        }

        /// <summary>
        /// KeyCode carries the key without modifier bits: for Ctrl+S it is Keys.S, while
        /// GetKeyModifiers gives Keys.Control.
        /// </summary>
        internal static Keys GetKeyCode(object e)
        {
            return ((KeyEventArgs)e).KeyCode;
        }

        internal static Keys GetKeyModifiers(object e)
        {
            return ((KeyEventArgs)e).Modifiers;
        }

        /// <summary>
        /// The value is cast to string and passed to QQHelper.ChatQQForWeb, whose boolean is
        /// returned unchanged.
        /// </summary>
        internal static bool OpenQqChat(object qq)
        {
            return DRARELOR.WayBill.Utilities.QQHelper.ChatQQForWeb((string)qq);
        }

        internal static object StartProcess(object fileName)
        {
            // Process.Start returns the started Process, or null when no new process is created,
            // such as when an already running program handles a document.
            return Process.Start((string)fileName);
        }

        internal static object GetSelectedFolderPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }

        internal static object ListFileSystemEntries(object path)
        {
            // Returns full paths of files and subdirectories directly under the folder, not
            // recursively; a missing folder throws DirectoryNotFoundException.
            return Directory.GetFileSystemEntries((string)path);
        }

        internal static bool CheckWordInstalled()
        {
            return DRARELOR.WayBill.Utilities.WordHelper.IsWordInstalled();
        }

        internal static object GetNetworkIpInfo()
        {
            return DRARELOR.WayBill.Utilities.NetWorkHelper.GetIpInfo();
        }

        internal static void LogException(object exception)
        {
            // The exception is handed to LogUtil.WriteException; nothing is rethrown, so the
            // caller carries on after logging.
            LogUtil.WriteException((Exception)exception);
        }

        #endregion

        #region 窗体与控件

        internal static void CloseSplashWaitForm(object splashScreenManager)
        {
            ((SplashScreenManager)splashScreenManager).CloseWaitForm();
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Shows a DevExpress message box with explicit buttons, icon and default button, and
            // returns the button the user chose.
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static DialogResult ShowMessageBoxSimple(object text, object caption)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void BeginInitControl(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        /// <summary>
        /// Dispose(bool) is protected, and the call compiles only because this static method is a
        /// member of FrmImageUpload and casts the argument to that type.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FrmImageUpload)form).Dispose(disposing);
        }

        internal static object GetCacheManagerInstance()
        {
            return CacheManager.Instance;
        }

        internal static object GetCachedForm(object cacheManager, object fullName, object formName)
        {
            // The form is looked up by full name and form name, and the result comes back as
            // object for the caller to cast.
            return ((CacheManager)cacheManager).GetForm((string)fullName, (string)formName);
        }

        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            // The form opens modally over the owner and this call blocks until it closes; a null
            // owner passes the cast.
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static object InvokeMessager(bool value)
        {
            return CacheManager.CallMessager(value);
        }

        internal static object ShowReadMessage(object frmMessage, object message)
        {
            // The FrmMessage instance receives the message as a string, and its ShowMessageRead
            // result comes back as object.
            return ((FrmMessage)frmMessage).ShowMessageRead((string)message);
        }

        /// <summary>
        /// Index -1 clears the selection; any other index outside the item list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetComboSelectedIndex(object comboBox, int index)
        {
            ((ComboBoxEdit)comboBox).SelectedIndex = index;
        }

        internal static object GetComboProperties(object comboBox)
        {
            return ((ComboBoxEdit)comboBox).Properties;
        }

        internal static object GetComboItems(object properties)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)properties).Items;
        }

        internal static int AddComboItem(object items, object item)
        {
            // The combo's Items collection adds the item and reports the new item's index.
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Add(item);
        }

        internal static object GetTextEditProperties(object textEdit)
        {
            return ((TextEdit)textEdit).Properties;
        }

        #endregion

        #region 表格操作

        internal static int GetViewRowCount(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.BaseView)view).RowCount;
        }

        internal static object GetSelectedIds(object gridView, object fieldName, object selectField, bool selected)
        {
            // Forwards grid, field name, select field and flag to BaseInterfaceLogic.GetSelecteIds
            // and returns its result unchanged as object.
            return BaseInterfaceLogic.GetSelecteIds((DevExpress.XtraGrid.Views.Grid.GridView)gridView, (string)fieldName, (string)selectField, selected);
        }

        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((DevExpress.XtraGrid.GridControl)gridControl).DataSource = dataSource;
        }

        internal static void ConvertGridColumnsToUpper(object gridView)
        {
            BaseInterfaceLogic.GridViewColumnsToUpper((DevExpress.XtraGrid.Views.Grid.GridView)gridView);
        }

        /// <summary>
        /// The table is cast to DataTable and passed to the check-header utility's BindDT.
        /// </summary>
        internal static void BindCheckHeadData(object checkHeadUtil, object table)
        {
            ((GridViewCheckHeadUtil)checkHeadUtil).BindDT((DataTable)table);
        }

        internal static object GetIndicatorInfo(object e)
        {
            // These indicator helpers serve a CustomDrawRowIndicator handler: read Info, test
            // IsRowIndicator, take RowHandle and set DisplayText to the label shown.
            return ((DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs)e).Info;
        }

        internal static bool IsRowIndicatorArg(object info)
        {
            return ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        /// <summary>
        /// Data row handles count from zero, while group rows get negative handles, so a row-number
        /// label needs an offset and a sign check.
        /// </summary>
        internal static int GetRowHandle(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs)e).RowHandle;
        }

        internal static void SetIndicatorDisplayText(object info, object text)
        {
            ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)info).DisplayText = (string)text;
        }

        #endregion

        #region 菜单操作

        internal static bool IsBarItemEnabled(object barItem)
        {
            return ((BarItem)barItem).Enabled;
        }

        internal static object GetBarItemLinks(object barItem)
        {
            return ((BarItem)barItem).Links;
        }

        /// <summary>
        /// The index is zero-based into the item's links; an index past the last link throws.
        /// </summary>
        internal static object GetBarItemLinkAt(object links, int index)
        {
            return ((BarItemLinkReadOnlyCollection)links)[index];
        }

        internal static object GetBarManagerBars(object barManager)
        {
            return ((BarManager)barManager).Bars;
        }

        /// <summary>
        /// Only a real Bar[] is accepted; the bars are appended to the manager's collection in
        /// array order.
        /// </summary>
        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        internal static object GetDockControls(object barManager)
        {
            return ((BarManager)barManager).DockControls;
        }

        /// <summary>
        /// Returns the index at which the dock control was added to the manager's dock controls.
        /// </summary>
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        internal static void SetBarManagerDockManager(object barManager, object dockManager)
        {
            ((BarManager)barManager).DockManager = (DevExpress.XtraBars.Docking.DockManager)dockManager;
        }

        internal static void SetBarManagerForm(object barManager, object form)
        {
            ((BarManager)barManager).Form = (Control)form;
        }

        internal static object GetBarManagerItems(object barManager)
        {
            return ((BarManager)barManager).Items;
        }

        internal static void AddBarItems(object barItems, object items)
        {
            ((BarItems)barItems).AddRange((BarItem[])items);
        }

        /// <summary>
        /// MaxItemId should exceed every item ID the manager holds, so later items get IDs that do
        /// not clash.
        /// </summary>
        internal static void SetMaxItemId(object barManager, int value)
        {
            ((BarManager)barManager).MaxItemId = value;
        }

        internal static void SetBarName(object bar, object name)
        {
            ((Bar)bar).BarName = (string)name;
        }

        internal static void SetBarCanDockStyle(object bar, BarCanDockStyle value)
        {
            ((Bar)bar).CanDockStyle = value;
        }

        /// <summary>
        /// DockCol and DockRow set the bar's column and row position within its dock area.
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
        /// FloatLocation is the screen point used when the bar floats instead of docking.
        /// </summary>
        internal static void SetBarFloatLocation(object bar, Point value)
        {
            ((Bar)bar).FloatLocation = value;
        }

        internal static object GetBarLinksPersistInfo(object bar)
        {
            return ((Bar)bar).LinksPersistInfo;
        }

        /// <summary>
        /// Only a LinkPersistInfo[] passes the cast; its entries are appended to the bar's saved
        /// link list in array order.
        /// </summary>
        internal static void AddLinksPersistInfo(object linksInfo, object items)
        {
            ((LinksInfo)linksInfo).AddRange((LinkPersistInfo[])items);
        }

        #endregion
    }
}
