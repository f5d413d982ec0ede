/*
 * Wraps each operation the waybill form needs in a static method that takes untyped object
 * arguments, casts them to the concrete type and forwards to one framework or library call,
 * returning its result unchanged. Every cast is direct, so an argument of the wrong type throws
 * InvalidCastException before any work is done, and a null reference-type argument passes through
 * as null. Some wrappers only make sense in pairs and in order: start a transaction before commit
 * or rollback, set wait-form text before closing it, suspend layout or begin initialization before
 * building bars and items. No wrapper keeps state; all state stays in the objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Model;
using System.Threading;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Business;
using System.Diagnostics;
using System.Collections;
using System.Security.Cryptography;
using System.IO;
using OrderSDK;
using OrderSDK.DataModel;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using DRARELOR.WayBill.BillPrint;
using System.ComponentModel;
using DevExpress.XtraRichEdit;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Layout;
using DRARELOR.WayBill.BillPrint.Utilities;
using System.Management;
using DRARELOR.Platform.API;
using DRARELOR.Scan;
using DRARELOR.Scan.Library;
using DRARELOR.WayBill.Utilities.FileHelp;
using DRARELOR.WayBill.Utilities.BillHelp;
using DevExpress.XtraReports.UI;
using UploadFilesSDK.Model;
using UploadFilesSDK.Utils;
using UploadFilesSDK.Helper;
using NPOI.HSSF.UserModel;
using DotNet.IServices;
using DotNet.Extensions;
using NPOI.SS.UserModel;
using DRARELOR.WayBill.Print.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 外单录入
    /// </summary>
    public partial class FrmOtherBill : BaseForm
    {
        /// <summary>
        /// The setters cast the entity to DrarelorOrderThirdBillEntity and the value to string; a
        /// null value is stored as null, while a non-string value throws InvalidCastException.
        /// </summary>
        internal static void SetCreateUserId2(object entity, object value)
        {
            ((DrarelorOrderThirdBillEntity)entity).CreateUserId = (string)value;
        }

        internal static void SetSendSite(object entity, object value)
        {
            ((DrarelorOrderThirdBillEntity)entity).SendSite = (string)value;
        }

        /// <summary>
        /// The decimal parameter is already typed, so only the entity cast can fail here.
        /// </summary>
        internal static void SetBlStatus(object entity, decimal value)
        {
            ((DrarelorOrderThirdBillEntity)entity).BlStatus = value;
        }

        internal static void SetModifyBy(object entity, object value)
        {
            ((DrarelorOrderThirdBillEntity)entity).ModifyBy = (string)value;
        }

        /// <summary>
        /// Both arguments are cast to string and passed to BillHelper.IsBillCode, so the result is
        /// whatever that check decides for the code under the given rule.
        /// </summary>
        internal static bool CheckBillCode(object billCode, object rule)
        {
            return CommonValidate.IsBillRule((string)billCode, (string)rule);
        }

        /// <summary>
        /// The id stays an object and goes to BaseManager.Exists as is, so the manager decides how
        /// to match it.
        /// </summary>
        internal static bool ManagerExists(object manager, object id)
        {
            return ((BaseManager)manager).Exists(id);
        }

        /// <summary>
        /// This commit/rollback pair works through BaseDbHelper, while the pair further down works
        /// through IDbHelper; either way, commit or roll back on the same helper that began the
        /// transaction.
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
        /// Thread.Sleep blocks the calling thread; called on the UI thread it freezes the form for
        /// the whole pause, for example 500 ms.
        /// </summary>
        internal static void PauseThread(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        internal static void HideWaitForm(object splashScreenManager)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)splashScreenManager).CloseWaitForm();
        }

        /// <summary>
        /// string.Format with two arguments, for example format "{0} of {1}" with 3 and 10 gives "3
        /// of 10"; null arguments print as empty text, a null format throws ArgumentNullException
        /// and a placeholder above {1} throws FormatException.
        /// </summary>
        internal static object FormatText(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// All five text arguments are cast to string and passed in the order category, parameter
        /// id, code, content, description; the int from SetParameter is returned unchanged.
        /// </summary>
        internal static int SaveParameter(object manager, object categoryId, object parameterId, object parameterCode, object parameterContent, object description)
        {
            return ((BaseParameterManager)manager).SetParameter((string)categoryId, (string)parameterId, (string)parameterCode, (string)parameterContent, (string)description);
        }

        /// <summary>
        /// Collects ids from the grid view through BaseInterfaceLogic.GetSelecteIds, using
        /// fieldName as the id column and selectField as the check column, filtered by the selected
        /// flag.
        /// </summary>
        internal static object LoadSelectedIds(object gridView, object fieldName, object selectField, bool selected)
        {
            return BaseInterfaceLogic.GetSelecteIds((GridView)gridView, (string)fieldName, (string)selectField, selected);
        }

        /// <summary>
        /// defaultButton chooses which button Enter activates; the caller reads the pressed button
        /// from the returned DialogResult.
        /// </summary>
        internal static DialogResult PromptMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static dynamic GetDbHelper(object manager)
        {
            return ((BaseManager)manager).DbHelper;
        }

        /// <summary>
        /// Returns the transaction object from IDbHelper.BeginTransaction; commit or roll back
        /// through CommitDbHelperTransaction or RollbackDbHelperTransaction on the same helper.
        /// </summary>
        internal static object StartDbTransaction(object dbHelper)
        {
            return ((IDbHelper)dbHelper).BeginTransaction();
        }

        /// <summary>
        /// The id must be a string; the int result comes straight from
        /// DrarelorOrderThirdBillManager.Delete.
        /// </summary>
        internal static int DeleteBill(object manager, object id)
        {
            return ((DrarelorOrderThirdBillManager)manager).Delete((string)id);
        }

        internal static void CommitDbHelperTransaction(object dbHelper)
        {
            ((IDbHelper)dbHelper).CommitTransaction();
        }

        internal static void RollbackDbHelperTransaction(object dbHelper)
        {
            ((IDbHelper)dbHelper).RollbackTransaction();
        }

        /// <summary>
        /// Changes only the description line of the open wait form; CloseWaitForm in HideWaitForm
        /// removes it.
        /// </summary>
        internal static void SetWaitFormText(object splashScreenManager, object description)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)splashScreenManager).SetWaitFormDescription((string)description);
        }

        /// <summary>
        /// The DataRowCollection returned here derives from InternalDataCollectionBase, so
        /// CountItems and GetCollectionEnumerator accept it, as they do DataColumnCollection.
        /// </summary>
        internal static dynamic GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static int CountItems(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static dynamic GetUserOpenId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).OpenId;
        }

        internal static bool HasUserOpenId(object openId)
        {
            return UserInfoHelper.IsExsitOpenId((string)openId);
        }

        internal static bool IsControlVisible(object control)
        {
            return ((System.Windows.Forms.Control)control).Visible;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }

        internal static dynamic GetCacheManager()
        {
            return DotNet.WinForm.CacheManager.Instance;
        }

        /// <summary>
        /// Fetches a form by assembly and form name from the cache manager; if the result is null,
        /// passing it to ShowFormDialog throws NullReferenceException.
        /// </summary>
        internal static object LoadCachedForm(object cacheManager, object assemblyName, object formName)
        {
            return ((DotNet.WinForm.CacheManager)cacheManager).GetForm((string)assemblyName, (string)formName);
        }

        /// <summary>
        /// ShowDialog shows the form modally over the owner and blocks until it closes, then
        /// returns its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static dynamic GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Casts to BaseEntity and DataRow and returns whatever GetFrom returns for that row.
        /// </summary>
        internal static object LoadEntityFromRow(object entity, object dataRow)
        {
            return ((BaseEntity)entity).GetFrom((DataRow)dataRow);
        }

        /// <summary>
        /// int.Parse uses the current culture: "42" gives 42, text with letters throws
        /// FormatException, null throws ArgumentNullException and values beyond the int range throw
        /// OverflowException.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        internal static int CountBills(object list)
        {
            return ((List<DrarelorOrderThirdBillEntity>)list).Count;
        }

        /// <summary>
        /// Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; values outside
        /// the int range or NaN throw OverflowException.
        /// </summary>
        internal static int ToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        internal static dynamic GetBillPictureManagerUserId()
        {
            return DrarelorContactUtil.BillPictureProjectManagerUserId;
        }

        internal static dynamic GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object InvokeMessager(bool show)
        {
            return DotNet.WinForm.CacheManager.CallMessager(show);
        }

        internal static object ReadMessageDialog(object frmMessage, object id)
        {
            return ((FrmMessage)frmMessage).ShowMessageRead((string)id);
        }

        internal static bool IsBarItemEnabled(object barItem)
        {
            return ((BarItem)barItem).Enabled;
        }

        /// <summary>
        /// Setting Cancel to true stops the action the event announces, such as a form closing.
        /// </summary>
        internal static void SetEventCancel(object eventArgs, bool cancel)
        {
            ((CancelEventArgs)eventArgs).Cancel = cancel;
        }

        /// <summary>
        /// For Ctrl+S, GetKeyCode returns Keys.S and GetKeyModifiers returns Keys.Control, so a
        /// shortcut check reads both.
        /// </summary>
        internal static Keys GetKeyCode(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).KeyCode;
        }

        internal static Keys GetKeyModifiers(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).Modifiers;
        }

        internal static dynamic GetComboBoxProperties(object comboBoxEdit)
        {
            return ((ComboBoxEdit)comboBoxEdit).Properties;
        }

        internal static dynamic GetComboBoxItems(object repositoryItem)
        {
            return ((RepositoryItemComboBox)repositoryItem).Items;
        }

        internal static void ClearCollection(object collection)
        {
            ((CollectionBase)collection).Clear();
        }

        /// <summary>
        /// Returns the index the new item gets, which GetComboItemAt can then read back; an index
        /// outside the collection throws.
        /// </summary>
        internal static int AddComboItem(object items, object item)
        {
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Add(item);
        }

        internal static dynamic GetComboItemAt(object items, int index)
        {
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items)[index];
        }

        internal static dynamic GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Turns a runtime type handle into the Type that AddDataColumn takes as the column type.
        /// </summary>
        internal static Type ConvertHandleToType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// DataColumnCollection.Add throws DuplicateNameException when the table already has a
        /// column of that name, so a column can be added only once per table.
        /// </summary>
        internal static object AddDataColumn(object columns, object columnName, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, type);
        }

        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((GridControl)gridControl).DataSource = dataSource;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        internal static void SetColumnsToUpper(object gridView)
        {
            BaseInterfaceLogic.GridViewColumnsToUpper((GridView)gridView);
        }

        internal static void BindGridCheckHeadData(object checkHeadUtil, object table)
        {
            ((GridViewCheckHeadUtil)checkHeadUtil).BindDT((DataTable)table);
        }

        internal static dynamic GetRowIndicatorInfo(object eventArgs)
        {
            return ((RowIndicatorCustomDrawEventArgs)eventArgs).Info;
        }

        /// <summary>
        /// DevExpress grids give negative row handles to group rows and the new-item row, so
        /// callers check IsRowIndicator and the handle before writing a row number.
        /// </summary>
        internal static bool IsRowIndicatorCell(object info)
        {
            return ((IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        internal static int GetRowHandle(object eventArgs)
        {
            return ((RowObjectCustomDrawEventArgs)eventArgs).RowHandle;
        }

        /// <summary>
        /// The invariant culture keeps indicator text the same on every regional setting.
        /// </summary>
        internal static dynamic GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        internal static void SetIndicatorDisplayText(object info, object displayText)
        {
            ((IndicatorObjectInfoArgs)info).DisplayText = (string)displayText;
        }

        internal static dynamic GetBarItemLinks(object barItem)
        {
            return ((BarItem)barItem).Links;
        }

        internal static dynamic GetBarItemLinkAt(object links, int index)
        {
            return ((BarItemLinkReadOnlyCollection)links)[index];
        }

        /// <summary>
        /// Casts the number to string and returns the bool from QQHelper.ChatQQForWeb.
        /// </summary>
        internal static bool OpenQQChat(object qq)
        {
            return QQHelper.ChatQQForWeb((string)qq);
        }

        /// <summary>
        /// Process.Start opens the file with its associated program and can return null when an
        /// existing process handles the request.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        internal static dynamic GetSelectedFolderPath(object folderBrowserDialog)
        {
            return ((FolderBrowserDialog)folderBrowserDialog).SelectedPath;
        }

        /// <summary>
        /// Returns full paths of both files and subfolders; a missing folder throws
        /// DirectoryNotFoundException.
        /// </summary>
        internal static object ListFileSystemEntries(object path)
        {
            return Directory.GetFileSystemEntries((string)path);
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

        /// <summary>
        /// This overload shows only an OK button, unlike PromptMessage, which takes buttons, icon
        /// and default button.
        /// </summary>
        internal static DialogResult ShowConfirmBox(object text, object caption)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        internal static dynamic GetNetworkIpInfo()
        {
            return NetWorkHelper.GetIpInfo();
        }

        /// <summary>
        /// Regex.IsMatch finds a match anywhere in the input unless the pattern is anchored, so
        /// "AB123" matches \d+; null input or pattern throws ArgumentNullException.
        /// </summary>
        internal static bool MatchPattern(object input, object pattern)
        {
            return Regex.IsMatch((string)input, (string)pattern);
        }

        internal static bool CheckElecBillInternal(object billCode)
        {
            return BillHelper.IsElecBillInternal((string)billCode);
        }

        /// <summary>
        /// ComputeHash reads from the stream's current position to its end, so a stream already
        /// read to the end hashes as if empty.
        /// </summary>
        internal static object ComputeStreamHash(object hashAlgorithm, object stream)
        {
            return ((HashAlgorithm)hashAlgorithm).ComputeHash((Stream)stream);
        }

        /// <summary>
        /// Returns the same builder so appends can be chained.
        /// </summary>
        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder)builder).Append((string)text);
        }

        /// <summary>
        /// The FTP wrappers cast to FTPClientHelper and forward the call unchanged; a wrong client
        /// type throws before any network call.
        /// </summary>
        internal static void CreateRemoteDirectory(object ftpClient, object directoryName)
        {
            ((FTPClientHelper)ftpClient).MkDir((string)directoryName);
        }

        internal static void ChangeRemoteDirectory(object ftpClient, object directoryName)
        {
            ((FTPClientHelper)ftpClient).ChDir((string)directoryName);
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the control's UI thread and blocks until it returns;
        /// it throws InvalidOperationException if the control's handle has not been created.
        /// </summary>
        internal static object InvokeOnControl(object control, object method)
        {
            return ((System.Windows.Forms.Control)control).Invoke((Delegate)method);
        }

        internal static dynamic GetRemoteHost(object ftpClient)
        {
            return ((FTPClientHelper)ftpClient).RemoteHost;
        }

        internal static void UploadFile(object ftpClient, object localFileName, object remoteFileName)
        {
            ((FTPClientHelper)ftpClient).Put((string)localFileName, (string)remoteFileName);
        }

        internal static int DeleteRecord(object manager)
        {
            return ((BaseManager)manager).Delete();
        }

        internal static dynamic GetDisplayColumn(object eventArgs)
        {
            return ((CustomColumnDisplayTextEventArgs)eventArgs).Column;
        }

        internal static dynamic GetColumnFieldName(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
        }

        internal static dynamic GetDisplayValue(object eventArgs)
        {
            // The raw cell value must be a string for TrimText; any other type throws
            // InvalidCastException and null throws NullReferenceException.
            return ((CustomColumnDisplayTextEventArgs)eventArgs).Value;
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Changes only what the cell shows; the bound data keeps its value.
        /// </summary>
        internal static void SetDisplayText(object eventArgs, object displayText)
        {
            ((CustomColumnDisplayTextEventArgs)eventArgs).DisplayText = (string)displayText;
        }

        /// <summary>
        /// Passing true releases managed resources as well as unmanaged ones.
        /// </summary>
        internal static void ReleaseForm(object form, bool disposing)
        {
            if (disposing) ((System.ComponentModel.Component)form).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
        }

        /// <summary>
        /// BeginInit defers property processing until EndInit is called on the same component, so
        /// bars and items can be configured in any order in between.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendLayout holds layout until ResumeLayout, avoiding repeated relayout while many
        /// controls are added.
        /// </summary>
        internal static void PauseControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static dynamic GetTextEditProperties(object textEdit)
        {
            return ((TextEdit)textEdit).Properties;
        }

        internal static void PauseFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        internal static dynamic GetBarManagerBars(object barManager)
        {
            return ((BarManager)barManager).Bars;
        }

        /// <summary>
        /// items must be a Bar array and barItems in AddBarItems a BarItem array; an array of
        /// another element type throws InvalidCastException.
        /// </summary>
        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        internal static dynamic GetDockControls(object barManager)
        {
            return ((BarManager)barManager).DockControls;
        }

        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        /// <summary>
        /// DockManager and Form link the bar manager to the dock panels and the control its bars
        /// attach to.
        /// </summary>
        internal static void SetDockManager(object barManager, object dockManager)
        {
            ((BarManager)barManager).DockManager = (DevExpress.XtraBars.Docking.DockManager)dockManager;
        }

        internal static void SetBarManagerForm(object barManager, object form)
        {
            ((BarManager)barManager).Form = (System.Windows.Forms.Control)form;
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
        /// MaxItemId should exceed every item Id added so that items created later get ids that do
        /// not collide.
        /// </summary>
        internal static void SetMaxItemId(object barManager, int maxItemId)
        {
            ((BarManager)barManager).MaxItemId = maxItemId;
        }

        internal static void SetBarName(object bar, object barName)
        {
            ((Bar)bar).BarName = (string)barName;
        }

        /// <summary>
        /// CanDockStyle limits which edges the bar may dock to, while DockStyle, DockRow and
        /// DockCol set where it sits at start.
        /// </summary>
        internal static void SetBarCanDockStyle(object bar, BarCanDockStyle canDockStyle)
        {
            ((Bar)bar).CanDockStyle = canDockStyle;
        }

        internal static void SetBarDockCol(object bar, int dockCol)
        {
            ((Bar)bar).DockCol = dockCol;
        }

        internal static void SetBarDockRow(object bar, int dockRow)
        {
            ((Bar)bar).DockRow = dockRow;
        }

        internal static void SetBarDockStyle(object bar, BarDockStyle dockStyle)
        {
            ((Bar)bar).DockStyle = dockStyle;
        }

        /// <summary>
        /// FloatLocation takes effect only when the bar floats.
        /// </summary>
        internal static void SetBarFloatLocation(object bar, System.Drawing.Point location)
        {
            ((Bar)bar).FloatLocation = location;
        }

        /// <summary>
        /// Returns the collection that holds the bar's link descriptions, which are applied when
        /// initialization ends.
        /// </summary>
        internal static dynamic GetBarLinksPersistInfo(object bar)
        {
            return ((Bar)bar).LinksPersistInfo;
        }
    }
}
