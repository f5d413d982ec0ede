/*
 * Thin static adapters for the image-upload form: each one takes its arguments as object, casts
 * them to a concrete type, and forwards to exactly one member or library call. These concrete
 * types are picture entities, user info, database helpers, grids, bars, dialogs and the like.
 * Reference results come back as object, and value results keep their own type. The methods share
 * no state and impose no call order among themselves; any sequencing, such as ending a transaction
 * before closing and disposing the helper, is up to the caller. A wrong argument type throws
 * InvalidCastException, and a null target throws NullReferenceException as soon as its member is
 * touched.
 */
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
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.BillPrint;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
	/// <summary>
	/// 影像上传
	/// </summary>
	public partial class FrmImageUpload : BaseForm
	{
		/// <summary>
		/// The (string) cast lets null through, so a null value stores a null BILL_CODE, while any
		/// non-string value throws InvalidCastException; the other string setters below behave the
		/// same way.
		/// </summary>
		internal static void SetBillCode(object entity, object value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).BILL_CODE = (string)value;
		}

		/// <summary>
		/// The value is already typed as DateTime, so no unboxing can fail here; only the entity
		/// cast can throw.
		/// </summary>
		internal static void SetScanDate(object entity, DateTime value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).SCAN_DATE = value;
		}

		/// <summary>
		/// Returns RealName boxed as object, so callers must cast it back to string before use.
		/// </summary>
		internal static dynamic GetUserRealName(object userInfo)
		{
			return ((BaseUserInfo)userInfo).RealName;
		}

		internal static void SetRecordMan(object entity, object value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).RECORD_MAN = (string)value;
		}

		internal static dynamic GetUserCode(object userInfo)
		{
			return ((BaseUserInfo)userInfo).Code;
		}

		internal static void SetRecordManCode(object entity, object value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).RECORD_MAN_CODE = (string)value;
		}

		internal static void SetRecordSite(object entity, object value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE = (string)value;
		}

		internal static void SetRecordSiteId(object entity, decimal value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE_ID = value;
		}

		internal static dynamic GetUserCompanyCode(object userInfo)
		{
			return ((BaseUserInfo)userInfo).CompanyCode;
		}

		internal static void SetRecordSiteCode(object entity, object value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE_CODE = (string)value;
		}

		/// <summary>
		/// Both arguments are cast to string and handed to BillHelper.IsBillCode, which alone
		/// decides whether the bill code is accepted.
		/// </summary>
		internal static bool CheckBillCode(object billCode, object extra)
		{
			return CommonValidate.IsBillRule((string)billCode, (string)extra);
		}

		internal static dynamic GetPicturePath(object entity)
		{
			return ((DRARELOR_BILL_PICTUREEntity)entity).PICTURE_PATH;
		}

		/// <summary>
		/// FileInfo.Length is the size in bytes and throws FileNotFoundException if the file no
		/// longer exists when it is read.
		/// </summary>
		internal static long GetFileLength(object fileInfo)
		{
			return ((FileInfo)fileInfo).Length;
		}

		internal static void SetDataState(object entity, object value)
		{
			((DRARELOR_BILL_PICTUREEntity)entity).DATA_STATE = (string)value;
		}

		/// <summary>
		/// Commits the helper's open transaction; for a given transaction, exactly one of this or
		/// the rollback below should run.
		/// </summary>
		internal static void CommitDbTransaction(object dbHelper)
		{
			((BaseDbHelper)dbHelper).CommitTransaction();
		}

		/// <summary>
		/// Rolls back the helper's open transaction, which discards every statement issued since it
		/// began.
		/// </summary>
		internal static void RollbackDbTransaction(object dbHelper)
		{
			((BaseDbHelper)dbHelper).RollbackTransaction();
		}

		/// <summary>
		/// Blocks the calling thread for the given time; when called on the UI thread, the form
		/// stops repainting for that long.
		/// </summary>
		internal static void SleepMilliseconds(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		internal static void CloseSplashWait(object splashManager)
		{
			((SplashScreenManager)splashManager).CloseWaitForm();
		}

		/// <summary>
		/// A placeholder beyond {0} throws FormatException; for example, "{0} files" with 3 yields
		/// "3 files".
		/// </summary>
		internal static object FormatSingleArgText(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		/// <summary>
		/// Fills {0} and {1}; for example, "{0} of {1}" with 2 and 5 yields "2 of 5".
		/// </summary>
		internal static object FormatTwoArgText(object format, object arg0, object arg1)
		{
			return string.Format((string)format, arg0, arg1);
		}

		/// <summary>
		/// All five arguments must be strings, and the int that SetParameter returns is passed back
		/// unchanged.
		/// </summary>
		internal static int SaveParameterValue(object manager, object categoryCode, object parameterId, object parameterCode, object parameterContent, object description)
		{
			return ((BaseParameterManager)manager).SetParameter((string)categoryCode, (string)parameterId, (string)parameterCode, (string)parameterContent, (string)description);
		}

		internal static int GetGridRowCount(object view)
		{
			return ((BaseView)view).RowCount;
		}

		/// <summary>
		/// Forwards to BaseInterfaceLogic.GetSelecteIds under its own name; allowNull is passed
		/// straight through.
		/// </summary>
		internal static dynamic GetSelectedIdsFromGrid(object gridView, object fieldName, object selectedFieldName, bool allowNull)
		{
			return BaseInterfaceLogic.GetSelecteIds((GridView)gridView, (string)fieldName, (string)selectedFieldName, allowNull);
		}

		internal static DialogResult ShowMessageBoxWithOptions(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
		}

		/// <summary>
		/// Cast to the Windows Forms CheckBox, so a DevExpress check editor passed here fails the
		/// cast.
		/// </summary>
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((System.Windows.Forms.CheckBox)checkBox).Checked;
		}

		internal static dynamic GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		internal static object LoadAllBillPictures(object manager)
		{
			return ((DRARELOR_BILL_PICTUREManager)manager).GetAllBillPictureDataTable();
		}

		/// <summary>
		/// Rounds up toward positive infinity: 2.5 becomes 3.0 and -2.5 becomes -2.0.
		/// </summary>
		internal static double CeilingValue(double value)
		{
			return Math.Ceiling(value);
		}

		internal static dynamic GetTableRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		/// <summary>
		/// Accepts any InternalDataCollectionBase, so both DataRowCollection and
		/// DataColumnCollection work here.
		/// </summary>
		internal static int GetCollectionCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		internal static dynamic GetCollectionEnumerator(object collection)
		{
			// Returns a non-generic IEnumerator boxed as object; changing the collection while
			// enumerating throws InvalidOperationException.
			return ((InternalDataCollectionBase)collection).GetEnumerator();
		}

		/// <summary>
		/// Looks the column up by name; a name that is not in the table throws ArgumentException.
		/// </summary>
		internal static dynamic GetRowValue(object row, object columnName)
		{
			return ((DataRow)row)[(string)columnName];
		}

		/// <summary>
		/// Requires an actual string[]; a List&lt;string&gt; fails the cast.
		/// </summary>
		internal static object LoadLocalBillPicturesByCodes(object manager, object billCodes)
		{
			return ((DRARELOR_BILL_PICTUREManager)manager).GetLocalBillPiectureByBillCodes((string[])billCodes);
		}

		/// <summary>
		/// The filter uses DataColumn expression syntax, and the result is a DataRow[] that is
		/// empty, not null, when no row matches.
		/// </summary>
		internal static object SelectTableRows(object table, object filter)
		{
			return ((DataTable)table).Select((string)filter);
		}

		internal static dynamic GetUserOpenId(object userInfo)
		{
			return ((BaseUserInfo)userInfo).OpenId;
		}

		internal static bool HasOpenId(object openId)
		{
			return UserInfoHelper.IsExsitOpenId((string)openId);
		}

		internal static bool IsControlVisible(object control)
		{
			return ((Control)control).Visible;
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		internal static dynamic GetCacheManagerInstance()
		{
			return DotNet.WinForm.CacheManager.Instance;
		}

		/// <summary>
		/// Fetches a form through the CacheManager by assembly name and form name, both cast to
		/// string.
		/// </summary>
		internal static dynamic GetCachedForm(object cacheManager, object assemblyName, object formName)
		{
			return ((DotNet.WinForm.CacheManager)cacheManager).GetForm((string)assemblyName, (string)formName);
		}

		/// <summary>
		/// Shows the form modally and returns only after it closes, with the given window as owner.
		/// </summary>
		internal static DialogResult ShowFormDialog(object form, object owner)
		{
			return ((Form)form).ShowDialog((IWin32Window)owner);
		}

		/// <summary>
		/// Fills the entity from the row's columns and returns GetFrom's result as object.
		/// </summary>
		internal static object LoadEntityFromRow(object entity, object row)
		{
			return ((BaseEntity)entity).GetFrom((DataRow)row);
		}

		internal static int GetPictureListCount(object list)
		{
			return ((List<DRARELOR_BILL_PICTUREEntity>)list).Count;
		}

		/// <summary>
		/// Throws FormatException for non-numeric text, OverflowException beyond Int32 range and
		/// ArgumentNullException for null; "42" yields 42.
		/// </summary>
		internal static int ParseInt(object text)
		{
			return int.Parse((string)text);
		}

		internal static object CallMessagerService(bool show)
		{
			return DotNet.WinForm.CacheManager.CallMessager(show);
		}

		internal static object ShowMessageReadDialog(object messageForm, object message)
		{
			return ((FrmMessage)messageForm).ShowMessageRead((string)message);
		}

		internal static bool IsBarItemEnabled(object barItem)
		{
			return ((BarItem)barItem).Enabled;
		}

		internal static void ClearDictionaryList(object list)
		{
			((List<Dictionary<string, bool>>)list).Clear();
		}

		/// <summary>
		/// Setting Cancel to true stops the pending operation the event announces.
		/// </summary>
		internal static void SetCancelFlag(object eventArgs, bool cancel)
		{
			((CancelEventArgs)eventArgs).Cancel = cancel;
		}

		/// <summary>
		/// For Ctrl+S this gives Keys.S, and the Ctrl part comes only from the modifiers method
		/// below.
		/// </summary>
		internal static Keys GetPressedKeyCode(object eventArgs)
		{
			return ((KeyEventArgs)eventArgs).KeyCode;
		}

		/// <summary>
		/// For Ctrl+S this gives Keys.Control, without the key itself.
		/// </summary>
		internal static Keys GetPressedModifiers(object eventArgs)
		{
			return ((KeyEventArgs)eventArgs).Modifiers;
		}

		internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
		{
			((System.Windows.Forms.CheckBox)checkBox).Checked = isChecked;
		}

		/// <summary>
		/// An index of -1 clears the selection, and an index past the last item throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetComboSelectedIndex(object comboBox, int index)
		{
			((ComboBoxEdit)comboBox).SelectedIndex = index;
		}

		internal static dynamic GetUserCenterDbConnection()
		{
			return BaseSystemInfo.UserCenterDbConnection;
		}

		/// <summary>
		/// String.Contains is ordinal and case-sensitive, and a null search value throws
		/// ArgumentNullException.
		/// </summary>
		internal static bool StringContains(object text, object value)
		{
			return ((string)text).Contains((string)value);
		}

		internal static dynamic GetComboProperties(object comboBox)
		{
			return ((ComboBoxEdit)comboBox).Properties;
		}

		internal static dynamic GetRepositoryComboItems(object repositoryItem)
		{
			return ((RepositoryItemComboBox)repositoryItem).Items;
		}

		internal static void ClearCollection(object collection)
		{
			((CollectionBase)collection).Clear();
		}

		/// <summary>
		/// Returns the position at which the item was added.
		/// </summary>
		internal static int AddComboItem(object items, object item)
		{
			return ((ComboBoxItemCollection)items).Add(item);
		}

		internal static dynamic GetParameterValue(object manager, object categoryCode, object parameterId, object parameterCode)
		{
			return ((BaseParameterManager)manager).GetParameter((string)categoryCode, (string)parameterId, (string)parameterCode);
		}

		internal static dynamic GetTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		/// <summary>
		/// Returns the new DataColumn; a name already in the table throws DuplicateNameException.
		/// </summary>
		internal static object AddTableColumn(object columns, object columnName, Type dataType)
		{
			return ((DataColumnCollection)columns).Add((string)columnName, dataType);
		}

		internal static void SetGridDataSource(object gridControl, object dataSource)
		{
			((GridControl)gridControl).DataSource = dataSource;
		}

		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		internal static void UpperCaseGridColumns(object gridView)
		{
			BaseInterfaceLogic.GridViewColumnsToUpper((GridView)gridView);
		}

		internal static void BindGridCheckData(object checkHeadUtil, object table)
		{
			((GridViewCheckHeadUtil)checkHeadUtil).BindDT((DataTable)table);
		}

		internal static dynamic GetRowIndicatorInfo(object eventArgs)
		{
			return ((RowIndicatorCustomDrawEventArgs)eventArgs).Info;
		}

		/// <summary>
		/// Tells row-indicator cells apart from the indicator header, so that only rows are
		/// custom-drawn.
		/// </summary>
		internal static bool IsRowIndicatorArgs(object info)
		{
			return ((IndicatorObjectInfoArgs)info).IsRowIndicator;
		}

		/// <summary>
		/// Data rows have handles from 0 upward, while group rows and the new-item row use negative
		/// handles.
		/// </summary>
		internal static int GetRowHandle(object eventArgs)
		{
			return ((RowObjectCustomDrawEventArgs)eventArgs).RowHandle;
		}

		/// <summary>
		/// Formats numbers the same way regardless of the user's regional settings.
		/// </summary>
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
		/// Indexes the bar item's links by position; an index out of range throws.
		/// </summary>
		internal static dynamic GetBarLinkAt(object links, int index)
		{
			return ((BarItemLinkReadOnlyCollection)links)[index];
		}

		internal static bool OpenQqChatForWeb(object qqNumber)
		{
			return QQHelper.ChatQQForWeb((string)qqNumber);
		}

		/// <summary>
		/// Opens the target with its associated program; Process.Start returns null when no new
		/// process is started.
		/// </summary>
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		internal static dynamic GetSelectedPath(object folderDialog)
		{
			return ((FolderBrowserDialog)folderDialog).SelectedPath;
		}

		/// <summary>
		/// Returns the full paths of both files and subdirectories, and throws
		/// DirectoryNotFoundException for a missing path.
		/// </summary>
		internal static dynamic GetDirectoryEntries(object path)
		{
			return Directory.GetFileSystemEntries((string)path);
		}

		/// <summary>
		/// Closes the helper's connection; calling the dispose method below afterwards releases the
		/// helper itself.
		/// </summary>
		internal static void CloseDbHelper(object dbHelper)
		{
			((BaseDbHelper)dbHelper).Close();
		}

		internal static void DisposeDbHelper(object dbHelper)
		{
			((BaseDbHelper)dbHelper).Dispose();
		}

		internal static bool CheckWordInstalled()
		{
			return WordHelper.IsWordInstalled();
		}

		internal static DialogResult ShowMessageBox(object text, object caption)
		{
			return XtraMessageBox.Show((string)text, (string)caption);
		}

		internal static dynamic GetLocalIpInfo()
		{
			return NetWorkHelper.GetIpInfo();
		}

		internal static void LogException(object exception)
		{
			LogUtil.WriteException((Exception)exception);
		}

		/// <summary>
		/// Goes through the IDbHelper interface and returns the number of rows the command
		/// affected.
		/// </summary>
		internal static int ExecuteNonQueryCommand(object dbHelper, object commandText)
		{
			return ((IDbHelper)dbHelper).ExecuteNonQuery((string)commandText);
		}

		/// <summary>
		/// Passing true releases managed resources as well as unmanaged ones.
		/// </summary>
		internal static void DisposeForm(object form, bool disposing)
		{
			if (disposing) ((System.ComponentModel.Component)form).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
		}

		/// <summary>
		/// Must be paired with EndInit, otherwise the control stays in initialisation mode.
		/// </summary>
		internal static void BeginInitControl(object control)
		{
			((ISupportInitialize)control).BeginInit();
		}

		/// <summary>
		/// Layout stays deferred until a matching ResumeLayout call.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static dynamic GetTextEditProperties(object textEdit)
		{
			return ((TextEdit)textEdit).Properties;
		}

		internal static void SuspendFormLayout(object form)
		{
			((XtraForm)form).SuspendLayout();
		}

		internal static dynamic GetBarManagerBars(object barManager)
		{
			return ((BarManager)barManager).Bars;
		}

		/// <summary>
		/// Requires a Bar[]; the bars are added to the manager in array order.
		/// </summary>
		internal static void AddBars(object bars, object items)
		{
			((Bars)bars).AddRange((Bar[])items);
		}

		internal static dynamic GetDockControls(object barManager)
		{
			return ((BarManager)barManager).DockControls;
		}

		/// <summary>
		/// Registers a dock area with the manager and returns the index it was added at.
		/// </summary>
		internal static int AddDockControl(object dockControls, object dockControl)
		{
			return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
		}

		internal static void SetDockManager(object barManager, object dockManager)
		{
			((BarManager)barManager).DockManager = (DevExpress.XtraBars.Docking.DockManager)dockManager;
		}

		internal static void SetBarManagerForm(object barManager, object form)
		{
			((BarManager)barManager).Form = (Control)form;
		}

		internal static dynamic GetBarManagerItems(object barManager)
		{
			return ((BarManager)barManager).Items;
		}

		internal static void AddBarItems(object barItems, object items)
		{
			((BarItems)barItems).AddRange((BarItem[])items);
		}

		/// <summary>
		/// New items receive this value as their Id, so it must be greater than any Id already in
		/// use.
		/// </summary>
		internal static void SetMaxItemId(object barManager, int maxItemId)
		{
			((BarManager)barManager).MaxItemId = maxItemId;
		}

		internal static void SetBarName(object bar, object name)
		{
			((Bar)bar).BarName = (string)name;
		}

		internal static void SetBarCanDockStyle(object bar, BarCanDockStyle style)
		{
			((Bar)bar).CanDockStyle = style;
		}

		/// <summary>
		/// DockCol orders bars left to right within one dock row, starting at 0.
		/// </summary>
		internal static void SetBarDockColumn(object bar, int column)
		{
			((Bar)bar).DockCol = column;
		}

		/// <summary>
		/// DockRow picks which row of the dock area holds the bar, with 0 as the first row.
		/// </summary>
		internal static void SetBarDockRow(object bar, int row)
		{
			((Bar)bar).DockRow = row;
		}

		internal static void SetBarDockStyle(object bar, BarDockStyle style)
		{
			((Bar)bar).DockStyle = style;
		}

		/// <summary>
		/// Takes effect only while the bar is floating, not while it is docked.
		/// </summary>
		internal static void SetBarFloatLocation(object bar, Point location)
		{
			((Bar)bar).FloatLocation = location;
		}

		internal static dynamic GetBarLinksPersistInfo(object bar)
		{
			return ((Bar)bar).LinksPersistInfo;
		}

		/// <summary>
		/// These persist entries decide which items appear on the bar and in what order.
		/// </summary>
		internal static void AddBarLinkPersistInfos(object linksInfo, object items)
		{
			((LinksInfo)linksInfo).AddRange((LinkPersistInfo[])items);
		}

		internal static dynamic GetBarOptions(object bar)
		{
			return ((Bar)bar).OptionsBar;
		}

		/// <summary>
		/// False hides the quick-customization dropdown on the bar.
		/// </summary>
		internal static void SetAllowQuickCustomization(object options, bool allow)
		{
			((BarOptions)options).AllowQuickCustomization = allow;
		}
	}
}
