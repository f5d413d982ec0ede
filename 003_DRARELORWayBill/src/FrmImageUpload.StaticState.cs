/*
 * Holds the form's shared state and a set of small static wrappers around Windows Forms,
 * DevExpress, Json.NET and business-layer calls. The static constructor runs once, before any
 * member of the form type is used, and creates the result list, the picture manager and the
 * uploadLock object, which every instance then shares. Each helper takes and returns plain object,
 * casts to the concrete type and makes one call. A wrong argument type therefore fails at run time
 * with InvalidCastException rather than at compile time. The helpers keep no state of their own,
 * so callers chain them, for example reading a PictureStatus count, adding to it and writing it
 * back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BillPictureUpload;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImageUpload : BaseForm
    {
        /// <summary>
        /// Because these fields are set here and not per instance, any FrmImageUpload opened in the
        /// same process sees the same result list and manager.
        /// </summary>
        static FrmImageUpload()
        {
            /// 存储平台返回的上传结果集
            PictureFlagMaps = new List<Dictionary<string, bool>>();
            // Helpers such as DeleteBillPictureRecords take a manager as an argument instead of
            // reading this field, so they work with whichever manager the caller passes.
            PictureManager = new DRARELOR_BILL_PICTUREManager();
            // uploadLock is a bare object with no data, created once, so its reference stays the
            // same for the life of the process.
            uploadLock = new object();
        }

        /// <summary>
        /// 面单规则
        /// </summary>
        internal static object FetchBillRule()
        {
            // The rule comes back boxed as object, and callers cast it back themselves.
            return BillHelper.GetBillRule();
        }

        /// <summary>
        /// The handler must be an EventHandler delegate or the cast throws; subscribing twice makes
        /// it run twice on each load.
        /// </summary>
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static object SerializeToJson(object value)
        {
            // Serializes with default settings; a null value becomes the text null.
            return JsonConvert.SerializeObject(value);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence, e.g. "a-b-c" with "-" and "_" gives "a_b_c"; an empty
            // oldValue throws ArgumentException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static dynamic GetUploadFileUrl()
        {
            // Reads DrarelorInterfaceUrlUtil.GetUploadFile on each call, so nothing is cached here.
            return DrarelorInterfaceUrlUtil.GetUploadFile;
        }

        internal static dynamic GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static object DeserializeJson(object json, Type type)
        {
            // Returns object of the requested runtime type, which callers cast; malformed text
            // throws a JsonReaderException.
            return JsonConvert.DeserializeObject((string)json, type);
        }

        internal static object ConcatObjects(object first, object second)
        {
            // The object overload treats null as empty, e.g. "Count:" and 3 give "Count:3".
            return string.Concat(first, second);
        }

        internal static void WriteLogEntry(object logger, object message)
        {
            ((PictureLogHelper)logger).WriteLog((string)message);
        }

        internal static dynamic GetStatusMessage(object requestStatus)
        {
            // Pairs with GetRequestState below: one reads the status text, the other its state
            // flag.
            return ((Requeststatus)requestStatus).Message;
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // Ordinal, case-sensitive comparison; two nulls are equal, but null and "" are not.
            return (string)first == (string)second;
        }

        internal static int GetNestedCount(object counter)
        {
            // Returns PictureCounter.Progress.
            return ((PictureCounter)counter).Progress;
        }

        internal static bool CheckNestedFlag(object counter)
        {
            // Returns PictureCounter.IsRunning.
            return ((PictureCounter)counter).IsRunning;
        }

        internal static bool IsNestedReady(object counter)
        {
            // Returns PictureCounter.IsCancelled.
            return ((PictureCounter)counter).IsCancelled;
        }

        internal static object InvokeSaveEntity(object uploader, object billCode, object billPicture, int stateCode, bool isNew, bool isForce)
        {
            // Passes the bill code, entity, state code and both flags unchanged to
            // UploadPictureBatch and returns its result boxed, with no check here.
            return ((BillPictureUploader)uploader).UploadPictureBatch((string)billCode, (DRARELOR_BILL_PICTUREEntity)billPicture, stateCode, isNew, isForce);
        }

        internal static bool IsNullOrEmptyString(object value)
        {
            // True for null or "", false for whitespace such as " ".
            return string.IsNullOrEmpty((string)value);
        }

        internal static bool AreStringsDifferent(object first, object second)
        {
            // The exact negation of AreStringsEqual, ordinal and case-sensitive.
            return (string)first != (string)second;
        }

        internal static dynamic GetBillCode(object billPicture)
        {
            return ((DRARELOR_BILL_PICTUREEntity)billPicture).BILL_CODE;
        }

        internal static object ConcatStrings(object first, object second)
        {
            // Null parts count as empty, e.g. "D:\pics" and "\a.jpg" give "D:\pics\a.jpg".
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// The path must be a string; any other type throws at the cast.
        /// </summary>
        internal static void SetPicturePath(object billPicture, object path)
        {
            ((DRARELOR_BILL_PICTUREEntity)billPicture).PICTURE_PATH = (string)path;
        }

        internal static dynamic GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static bool GetRequestState(object requestStatus)
        {
            return ((Requeststatus)requestStatus).state;
        }

        internal static object InvokeOnControl(object control, object method)
        {
            // Control.Invoke runs the delegate on the thread that owns the control and blocks the
            // caller until it returns; it throws if the control's handle does not yet exist.
            return ((Control)control).Invoke((Delegate)method);
        }

        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// DATA_STATE_CODE is decimal, so integer codes are widened implicitly by the caller.
        /// </summary>
        internal static void SetDataStateCode(object billPicture, decimal value)
        {
            ((DRARELOR_BILL_PICTUREEntity)billPicture).DATA_STATE_CODE = value;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// 更新本地图片状态
        /// </summary>
        internal static void UpdateLocalPictureState(object manager, object billCode, object state)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).UpdateLocalBillPictureState((string)billCode, (string)state);
        }

        internal static dynamic GetNestedValue(object counter)
        {
            // Returns PictureCounter.Name.
            return ((PictureCounter)counter).Name;
        }

        internal static object InvokeWithArguments(object control, object method, object arguments)
        {
            // arguments must be an object[], whose items go to the delegate's parameters in order.
            return ((Control)control).Invoke((Delegate)method, (object[])arguments);
        }

        internal static decimal GetDataStateCode(object billPicture)
        {
            return ((DRARELOR_BILL_PICTUREEntity)billPicture).DATA_STATE_CODE;
        }

        internal static bool AreDecimalsEqual(decimal first, decimal second)
        {
            // Compares by value, so 1.0m equals 1.00m.
            return first == second;
        }

        /// <summary>
        /// These PictureStatus accessors only read or write. An increment is a get then a set, e.g.
        /// SuccessCount read as 4 and written as 5, and no lock is taken between the two steps.
        /// </summary>
        internal static int GetBillCodeErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).BillCodeErrorCount;
        }

        internal static void SetBillCodeErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).BillCodeErrorCount = value;
        }

        internal static int GetPictureSizeErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).PictureSizeErrorCount;
        }

        internal static void SetPictureSizeErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).PictureSizeErrorCount = value;
        }

        internal static int GetSuccessCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).SuccessCount;
        }

        internal static void SetSuccessCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).SuccessCount = value;
        }

        internal static int GetCheckErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).CheckErrorCount;
        }

        internal static void SetCheckErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).CheckErrorCount = value;
        }

        internal static int GetOtherErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).OtherErrorCount;
        }

        internal static void SetOtherErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).OtherErrorCount = value;
        }

        /// <summary>
        /// AllCount is written through SetAllCount further down.
        /// </summary>
        internal static int GetAllCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).AllCount;
        }

        internal static dynamic GetPictureType(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).Type;
        }

        internal static object FormatText(object format, object arguments)
        {
            // Placeholders index the array, e.g. "{0} of {1}" with {3, 10} gives "3 of 10"; an
            // index past the array's end throws FormatException.
            return string.Format((string)format, (object[])arguments);
        }

        /// <summary>
        /// Windows Forms expects Text to be set on the control's own thread; InvokeOnControl and
        /// InvokeWithArguments give a worker thread that route.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// BarItem is a DevExpress toolbar item, and disabling it greys out its button.
        /// </summary>
        internal static void SetBarItemEnabled(object barItem, bool enabled)
        {
            ((BarItem)barItem).Enabled = enabled;
        }

        internal static object ToStringArray(object list)
        {
            // Copies the list into a new array, and an empty list gives a zero-length array.
            return ((List<string>)list).ToArray();
        }

        /// <summary>
        /// ids are cast to string[], so a List&lt;string&gt; must first pass through ToStringArray.
        /// </summary>
        internal static void DeleteBillPictureRecords(object manager, object ids)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).DeleteBillPictures((string[])ids);
        }

        internal static void ReleaseLock(object lockObject)
        {
            // Monitor.Exit throws SynchronizationLockException unless the current thread holds the
            // lock on this very object, so each call must match an earlier Enter by the same
            // thread.
            Monitor.Exit(lockObject);
        }

        internal static dynamic GetCurrentUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static dynamic GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        internal static DateTime GetCurrentTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        internal static dynamic GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static object FormatMessage(object format, object first, object second, object third)
        {
            return string.Format((string)format, first, second, third);
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        internal static void SendQuickMail(object userId, object message)
        {
            // Both arguments are cast to string and passed through unchanged.
            DRARELOR.WayBill.Utilities.MailHelper.QuickSendMail((string)userId, (string)message);
        }

        internal static dynamic GetHashtableValues(object hashtable)
        {
            // Values is a live view of the table; changing the table, for example with
            // ClearHashtable, while enumerating makes the next MoveNext throw
            // InvalidOperationException.
            return ((Hashtable)hashtable).Values;
        }

        internal static dynamic GetEnumeratorOf(object enumerable)
        {
            // Together with MoveNextItem and GetCurrentItem this forms a hand-written foreach: get
            // the enumerator, call MoveNext until it returns false, and read Current after each
            // true.
            return ((IEnumerable)enumerable).GetEnumerator();
        }

        internal static dynamic GetCurrentItem(object enumerator)
        {
            // Reading Current before the first MoveNext, or after MoveNext returns false, throws.
            return ((IEnumerator)enumerator).Current;
        }

        internal static dynamic GetNestedItems(object counter)
        {
            // Returns PictureCounter.WorkerThread.
            return ((PictureCounter)counter).WorkerThread;
        }

        /// <summary>
        /// Thread.Abort raises ThreadAbortException inside the target thread, whose finally blocks
        /// still run.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Throws at the cast if the object does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static void ClearHashtable(object hashtable)
        {
            ((Hashtable)hashtable).Clear();
        }

        internal static DialogResult ShowXtraMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // XtraMessageBox draws the DevExpress-styled box; ShowMessageBox below uses the
            // standard Windows box with the same arguments.
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Close raises FormClosing, and a handler there can cancel it.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static object AppendLineText(object builder, object text)
        {
            // Appends the text plus Environment.NewLine and returns the same builder.
            return ((StringBuilder)builder).AppendLine((string)text);
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static dynamic GetBillPictureProjectManagerUserId()
        {
            return DrarelorContactUtil.BillPictureProjectManagerUserId;
        }

        internal static void ProcessFormException(object form, object exception, object message)
        {
            ((BaseForm)form).ProcessException((Exception)exception, (string)message);
        }

        internal static dynamic GetStartupPath()
        {
            // The executable's directory, with no trailing separator.
            return Application.StartupPath;
        }

        internal static int AddToArrayList(object list, object value)
        {
            // Returns the new item's index, e.g. 0 for the first item added.
            return ((ArrayList)list).Add(value);
        }

        internal static bool DirectoryExists(object path)
        {
            // Returns false instead of throwing for a missing, invalid or inaccessible path.
            return Directory.Exists((string)path);
        }

        internal static dynamic GetDirectoryList(object path)
        {
            // Full paths of immediate subdirectories only, not deeper levels.
            return Directory.GetDirectories((string)path);
        }

        internal static bool ArrayListContains(object list, object value)
        {
            // Uses Equals, so strings match by value.
            return ((ArrayList)list).Contains(value);
        }

        internal static void DeleteDirectory(object path, bool recursive)
        {
            // With recursive false, a non-empty directory throws IOException.
            Directory.Delete((string)path, recursive);
        }

        /// <summary>
        /// When true, the dialog puts the process's current directory back on close, which keeps
        /// relative paths unaffected by browsing.
        /// </summary>
        internal static void SetRestoreDirectory(object dialog, bool value)
        {
            ((FileDialog)dialog).RestoreDirectory = value;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        internal static dynamic GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        internal static dynamic GetParameterValue(object manager, object tableName, object categoryCode, object parameterId, object parameterCode)
        {
            // The four strings are passed in the order table name, category code, parameter id and
            // parameter code.
            return ((BaseParameterManager)manager).GetParameter((string)tableName, (string)categoryCode, (string)parameterId, (string)parameterCode);
        }

        internal static void SetInitialDirectory(object dialog, object path)
        {
            ((FileDialog)dialog).InitialDirectory = (string)path;
        }

        /// <summary>
        /// Blocks until the dialog closes, and returns OK when the user confirms a choice.
        /// </summary>
        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static dynamic GetSelectedFileNames(object dialog)
        {
            // FileNames holds full paths, and SafeFileNames below holds bare names in the same
            // order, e.g. "C:\pics\A1.jpg" and "A1.jpg".
            return ((FileDialog)dialog).FileNames;
        }

        internal static void SetAllCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).AllCount = value;
        }

        internal static void SetPictureType(object pictureStatus, object type)
        {
            ((PictureStatus)pictureStatus).Type = (string)type;
        }

        internal static dynamic GetSafeFileNames(object dialog)
        {
            return ((OpenFileDialog)dialog).SafeFileNames;
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// e.g. "A123.jpg" with start 0 and length 4 gives "A123"; start plus length past the end
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static dynamic GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Lets callers test whether the wait form is already showing before they show it.
        /// </summary>
        internal static bool IsSplashVisible(object splashScreenManager)
        {
            return ((SplashScreenManager)splashScreenManager).IsSplashFormVisible;
        }

        /// <summary>
        /// 转到WaitForm进程页
        /// </summary>
        internal static void DisplayWaitForm(object splashScreenManager)
        {
            ((SplashScreenManager)splashScreenManager).ShowWaitForm();
        }

        internal static void ProcessPendingEvents()
        {
            // Processes queued window messages so the screen repaints during long work on the UI
            // thread, and it also lets clicks and other events run reentrantly.
            Application.DoEvents();
        }

        internal static void SetWaitCaption(object splashScreenManager, object caption)
        {
            ((SplashScreenManager)splashScreenManager).SetWaitFormCaption((string)caption);
        }

        internal static void SetWaitDescription(object splashScreenManager, object description)
        {
            ((SplashScreenManager)splashScreenManager).SetWaitFormDescription((string)description);
        }

        internal static object BeginDbTransaction(object dbHelper)
        {
            // The transaction is returned boxed, and the caller commits or rolls it back.
            return ((BaseDbHelper)dbHelper).BeginTransaction();
        }

        internal static int FindLastIndexOf(object text, char value)
        {
            // Returns the last match or -1, e.g. '.' in "A123.jpg" gives 4, which
            // GetSubstring(text, 0, 4) turns into "A123".
            return ((string)text).LastIndexOf(value);
        }

        internal static Guid CreateGuid()
        {
            // Each call yields a new random Guid; SetBillId takes a string, so callers convert it
            // first.
            return Guid.NewGuid();
        }

        internal static void SetBillId(object billPicture, object id)
        {
            ((DRARELOR_BILL_PICTUREEntity)billPicture).ID = (string)id;
        }
    }
}
