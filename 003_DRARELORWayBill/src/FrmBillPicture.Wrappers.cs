/*
 * Collects the form's calls into external objects as static members that take untyped object
 * arguments, cast them to the concrete grid, bar, editor, data, database or splash-screen type,
 * and forward exactly one call or property access. None of them keeps state; whatever state exists
 * lives in the objects passed in, such as a database helper with an open transaction or a splash
 * manager with a wait form on screen. Callers must pass the exact runtime type each cast expects,
 * since a wrong type throws InvalidCastException and a null argument usually surfaces as
 * NullReferenceException on the forwarded member. Several members only make sense in sequence: a
 * table is loaded, its rows fetched and enumerated, and each row read into an entity; a bar
 * manager receives its bars, dock controls and items before each bar is configured one property at
 * a time.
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
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Returns the PICTURE_PATH of an DRARELOR_BILL_PICTUREEntity unchanged; passing any other
        /// entity type throws InvalidCastException rather than returning null.
        /// </summary>
        internal static dynamic GetPicturePath(object entity)
        {
            return ((DRARELOR_BILL_PICTUREEntity)entity).PICTURE_PATH;
        }

        /// <summary>
        /// Reads FileInfo.Length, which queries the file system; for a path with no file behind it,
        /// or a directory, it throws FileNotFoundException instead of returning zero.
        /// </summary>
        internal static long GetFileLength(object fileInfo)
        {
            return ((FileInfo)fileInfo).Length;
        }

        /// <summary>
        /// The state argument is cast to string, so a null state is stored as null while a boxed
        /// number or enum throws InvalidCastException before anything is written.
        /// </summary>
        internal static void SetDataState(object entity, object state)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).DATA_STATE = (string)state;
        }

        /// <summary>
        /// Commit and rollback act on the transaction already begun on this same helper; one of
        /// them should run before CloseDbHelper and DisposeDbHelper so the outcome is settled
        /// before the connection goes away.
        /// </summary>
        internal static void CommitDbTransaction(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).CommitTransaction();
        }

        internal static void RollbackDbTransaction(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).RollbackTransaction();
        }

        /// <summary>
        /// Blocks whichever thread calls it; on the UI thread the form stops painting and handling
        /// input for the whole delay. Timeout.Infinite (-1) waits forever and any other negative
        /// value throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static void CloseWaitForm2(object splashManager)
        {
            ((SplashScreenManager)splashManager).CloseWaitForm();
        }

        /// <summary>
        /// Uses the current culture for numbers and dates. A format naming a placeholder beyond
        /// {0}, for example "{0} of {1}", throws FormatException because only one value is
        /// supplied.
        /// </summary>
        internal static object FormatWithOneValue(object format, object value)
        {
            return string.Format((string)format, value);
        }

        /// <summary>
        /// Placeholders pick values by index, not by order of appearance: "{1} of {0}" with values
        /// 3 and 10 gives "10 of 3".
        /// </summary>
        internal static object FormatWithTwoValues(object format, object value1, object value2)
        {
            return string.Format((string)format, value1, value2);
        }

        /// <summary>
        /// All five text arguments are cast to string before the manager is reached, so a
        /// non-string argument fails with InvalidCastException and no parameter is written.
        /// </summary>
        internal static int SetParameterValue(object manager, object categoryId, object parameterId, object parameterCode, object parameterContent, object value)
        {
            return ((BaseParameterManager)manager).SetParameter((string)categoryId, (string)parameterId, (string)parameterCode, (string)parameterContent, (string)value);
        }

        internal static dynamic GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Compares ordinally and case-sensitively through string equality; two nulls are equal,
        /// and null against any string is not.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static int GetRowCount(object view)
        {
            return ((BaseView)view).RowCount;
        }

        /// <summary>
        /// Passes the field names and delimiter flag straight through to
        /// BaseInterfaceLogic.GetSelecteIds and hands back its result as object; the view must be a
        /// GridView, not merely a BaseView.
        /// </summary>
        internal static dynamic GetSelectedIds(object gridView, object fieldName, object selectField, bool paramDelimiter)
        {
            return BaseInterfaceLogic.GetSelecteIds((GridView)gridView, (string)fieldName, (string)selectField, paramDelimiter);
        }

        /// <summary>
        /// Blocks until the user closes the DevExpress message box and returns the button pressed,
        /// so callers branch on a DialogResult such as Yes or Cancel.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static void SetWaitDescription(object splashManager, object description)
        {
            ((SplashScreenManager)splashManager).SetWaitFormDescription((string)description);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// The two loaders return the manager's results as object; the first takes no filter, the
        /// second takes the bill codes as a string array, and a List or other collection fails the
        /// cast.
        /// </summary>
        internal static object LoadAllBillPictures(object manager)
        {
            return ((DRARELOR_BILL_PICTUREManager)manager).GetAllBillPictureDataTable();
        }

        internal static object LoadLocalPicturesByBillCodes(object manager, object billCodes)
        {
            return ((DRARELOR_BILL_PICTUREManager)manager).GetLocalBillPiectureByBillCodes((string[])billCodes);
        }

        /// <summary>
        /// GetDataTableRows and GetDataTableColumns both return collections deriving from
        /// InternalDataCollectionBase, which is why GetCollectionCount and
        /// GetDataCollectionEnumerator accept either one.
        /// </summary>
        internal static dynamic GetDataTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static dynamic GetUserOpenId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).OpenId;
        }

        /// <summary>
        /// Expects the open id as a string, such as the one GetUserOpenId reads from a
        /// BaseUserInfo, and returns UserInfoHelper.IsExsitOpenId's answer for it.
        /// </summary>
        internal static bool IsOpenIdExisting(object openId)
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

        /// <summary>
        /// CacheManager.Instance is one shared object, so forms fetched through GetCachedForm come
        /// from the same cache on every call.
        /// </summary>
        internal static dynamic GetCacheManager()
        {
            return CacheManager.Instance;
        }

        internal static dynamic GetCachedForm(object cacheManager, object assemblyName, object formName)
        {
            return ((CacheManager)cacheManager).GetForm((string)assemblyName, (string)formName);
        }

        /// <summary>
        /// Shows the form modally over the owner and returns only after it closes; the owner must
        /// implement IWin32Window, which any Control does.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static dynamic GetDataCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// The row must be a DataRow, such as one yielded by the enumerator from
        /// GetDataCollectionEnumerator over GetDataTableRows; the result is whatever GetFrom
        /// returns, typed as object.
        /// </summary>
        internal static object ReadEntityFromRow(object entity, object row)
        {
            return ((BaseEntity)entity).GetFrom((DataRow)row);
        }

        internal static int GetPictureListCount(object list)
        {
            return ((List<DRARELOR_BILL_PICTUREEntity>)list).Count;
        }

        /// <summary>
        /// Parses with the current culture: "42" gives 42, "4.2" or "abc" throw FormatException,
        /// "3000000000" throws OverflowException, and null throws ArgumentNullException.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        internal static dynamic GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object InvokeMessager(bool show)
        {
            return CacheManager.CallMessager(show);
        }

        internal static object ShowReadMessage(object messageForm, object id)
        {
            return ((FrmMessage)messageForm).ShowMessageRead((string)id);
        }

        internal static bool IsBarItemEnabled(object barItem)
        {
            return ((BarItem)barItem).Enabled;
        }

        /// <summary>
        /// Empties the list of dictionaries in place, so every other holder of the same list sees
        /// it empty too.
        /// </summary>
        internal static void ClearDictionaryList(object list)
        {
            ((List<Dictionary<string, bool>>)list).Clear();
        }

        /// <summary>
        /// Setting Cancel to true in a cancelable handler such as Closing stops the pending action;
        /// false lets it proceed.
        /// </summary>
        internal static void SetCancelFlag(object eventArgs, bool cancel)
        {
            ((CancelEventArgs)eventArgs).Cancel = cancel;
        }

        internal static Keys GetKeyCode(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).KeyCode;
        }

        /// <summary>
        /// Modifiers holds only the Ctrl, Shift and Alt bits, so a check for Ctrl+S compares
        /// GetKeyCode with Keys.S and GetKeyModifiers with Keys.Control separately.
        /// </summary>
        internal static Keys GetKeyModifiers(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).Modifiers;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
        {
            ((CheckBox)checkBox).Checked = isChecked;
        }

        /// <summary>
        /// An index of -1 leaves the combo box with no item selected.
        /// </summary>
        internal static void SetComboSelectedIndex(object comboBox, int index)
        {
            ((ComboBoxEdit)comboBox).SelectedIndex = index;
        }

        internal static dynamic GetUserCenterConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }

        /// <summary>
        /// Ordinal, case-sensitive substring test; a null value throws ArgumentNullException rather
        /// than returning false.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static dynamic GetComboProperties(object comboBox)
        {
            return ((ComboBoxEdit)comboBox).Properties;
        }

        /// <summary>
        /// Refilling a combo box goes GetComboProperties, GetComboItems, ClearCollection, then
        /// AddComboItem per entry; each add returns the new item's index, starting from 0 after a
        /// clear.
        /// </summary>
        internal static dynamic GetComboItems(object properties)
        {
            return ((RepositoryItemComboBox)properties).Items;
        }

        internal static void ClearCollection(object collection)
        {
            ((CollectionBase)collection).Clear();
        }

        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBoxItemCollection)items).Add(item);
        }

        internal static dynamic GetParameterValue(object manager, object categoryId, object parameterId, object parameterCode)
        {
            return ((BaseParameterManager)manager).GetParameter((string)categoryId, (string)parameterId, (string)parameterCode);
        }

        /// <summary>
        /// Columns are added by passing this collection with a name and a Type from ResolveType; a
        /// name already present in the table throws DuplicateNameException.
        /// </summary>
        internal static dynamic GetDataTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle, as produced by typeof, back into its Type so AddDataColumn
        /// can receive a column type.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object AddDataColumn(object columns, object columnName, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, type);
        }

        /// <summary>
        /// Assigning a new data source makes the grid rebuild its rows from it.
        /// </summary>
        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((GridControl)gridControl).DataSource = dataSource;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        /// <summary>
        /// UpperCaseGridColumns applies BaseInterfaceLogic.GridViewColumnsToUpper to the view's
        /// columns, and BindGridData hands the table to GridViewCheckHeadUtil.BindDT.
        /// </summary>
        internal static void UpperCaseGridColumns(object gridView)
        {
            BaseInterfaceLogic.GridViewColumnsToUpper((GridView)gridView);
        }

        internal static void BindGridData(object checkHeadUtil, object table)
        {
            ((GridViewCheckHeadUtil)checkHeadUtil).BindDT((DataTable)table);
        }

        /// <summary>
        /// Used together while custom-drawing the row indicator: the info tells whether the cell is
        /// a row indicator, GetRowHandle says which row it belongs to, and text written back
        /// through SetIndicatorDisplayText is what the grid draws there.
        /// </summary>
        internal static dynamic GetRowIndicatorInfo(object eventArgs)
        {
            return ((RowIndicatorCustomDrawEventArgs)eventArgs).Info;
        }

        internal static bool IsRowIndicatorInfo(object info)
        {
            return ((IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        internal static int GetRowHandle(object eventArgs)
        {
            return ((RowObjectCustomDrawEventArgs)eventArgs).RowHandle;
        }

        /// <summary>
        /// Formatting a row number with InvariantCulture keeps its text the same whatever culture
        /// the workstation uses.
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
        /// Indexing a link collection at or past its count throws ArgumentOutOfRangeException.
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
        /// Opens the file, folder or address through the shell's associated program; the returned
        /// Process can be null when no new process was started.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        internal static dynamic GetSelectedFolderPath(object folderDialog)
        {
            return ((FolderBrowserDialog)folderDialog).SelectedPath;
        }

        /// <summary>
        /// Lists the files directly inside the path as full paths, not its subfolders and
        /// nothing deeper; a missing folder throws DirectoryNotFoundException.
        /// </summary>
        internal static object ListFileSystemEntries(object path)
        {
            return Directory.GetFiles((string)path);
        }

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

        internal static DialogResult ShowMessage(object text, object caption)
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

        /// <summary>
        /// Runs the command text on the helper exactly as given, with no parameters, and returns
        /// the helper's int result.
        /// </summary>
        internal static int ExecuteNonQueryCommand(object dbHelper, object commandText)
        {
            return ((IDbHelper)dbHelper).ExecuteNonQuery((string)commandText);
        }

        internal static void DisposeForm(object form, bool disposing)
        {
            if (disposing) ((System.ComponentModel.Component)form).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
        }

        /// <summary>
        /// Designer-style setup: BeginInit on a component must be matched by EndInit once its
        /// properties are set, and SuspendLayout by ResumeLayout, so layout is computed once
        /// instead of after every property change.
        /// </summary>
        internal static void BeginControlInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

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
        /// Bars and items go into the manager as whole arrays; SetDockManager and SetBarManagerForm
        /// tie the manager to the dock manager and to the host control its bars dock into.
        /// </summary>
        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        internal static dynamic GetBarManagerDockControls(object barManager)
        {
            return ((BarManager)barManager).DockControls;
        }

        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        internal static void SetDockManager(object barManager, object dockManager)
        {
            ((BarManager)barManager).DockManager = (DockManager)dockManager;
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
        /// MaxItemId is the bar manager's counter for new item ids, so it is set above every id
        /// assigned through SetBarItemId.
        /// </summary>
        internal static void SetMaxItemId(object barManager, int maxItemId)
        {
            ((BarManager)barManager).MaxItemId = maxItemId;
        }

        internal static void SetBarName(object bar, object name)
        {
            ((Bar)bar).BarName = (string)name;
        }

        /// <summary>
        /// Dock column and dock row order bars that share one dock side, while the float location
        /// applies only when the bar is not docked.
        /// </summary>
        internal static void SetBarCanDockStyle(object bar, BarCanDockStyle style)
        {
            ((Bar)bar).CanDockStyle = style;
        }

        internal static void SetBarDockColumn(object bar, int column)
        {
            ((Bar)bar).DockCol = column;
        }

        internal static void SetBarDockRow(object bar, int row)
        {
            ((Bar)bar).DockRow = row;
        }

        internal static void SetBarDockStyle(object bar, BarDockStyle style)
        {
            ((Bar)bar).DockStyle = style;
        }

        internal static void SetBarFloatLocation(object bar, Point location)
        {
            ((Bar)bar).FloatLocation = location;
        }

        internal static dynamic GetBarLinksPersistInfo2(object bar)
        {
            return ((Bar)bar).LinksPersistInfo;
        }

        /// <summary>
        /// Link persist info lists which items appear on the bar and in what order, supplied as one
        /// array.
        /// </summary>
        internal static void AddLinksPersistInfo(object linksInfo, object items)
        {
            ((LinksInfo)linksInfo).AddRange((LinkPersistInfo[])items);
        }

        internal static dynamic GetBarOptions(object bar)
        {
            return ((Bar)bar).OptionsBar;
        }

        internal static void SetAllowQuickCustomization(object options, bool allow)
        {
            ((BarOptions)options).AllowQuickCustomization = allow;
        }

        /// <summary>
        /// UseWholeRow makes the bar stretch across the full width of its dock row.
        /// </summary>
        internal static void SetUseWholeRow(object options, bool useWholeRow)
        {
            ((BarOptions)options).UseWholeRow = useWholeRow;
        }

        internal static void SetBarText(object bar, object text)
        {
            ((Bar)bar).Text = (string)text;
        }

        internal static void SetBarItemCaption(object barItem, object caption)
        {
            ((BarItem)barItem).Caption = (string)caption;
        }

        internal static void SetBarItemDescription(object barItem, object description)
        {
            ((BarItem)barItem).Description = (string)description;
        }

        /// <summary>
        /// GetObject returns null for a missing resource name, which SetBarItemGlyph accepts as no
        /// image; a resource that is not an Image throws InvalidCastException there.
        /// </summary>
        internal static dynamic GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetBarItemGlyph(object barItem, object glyph)
        {
            ((BarItem)barItem).Glyph = (Image)glyph;
        }

        internal static void SetBarItemId(object barItem, int id)
        {
            ((BarItem)barItem).Id = id;
        }

        internal static void SetBarItemLargeGlyph(object barItem, object glyph)
        {
            ((BarItem)barItem).LargeGlyph = (Image)glyph;
        }

        internal static void SetBarItemName(object barItem, object name)
        {
            ((BarItem)barItem).Name = (string)name;
        }
    }
}
