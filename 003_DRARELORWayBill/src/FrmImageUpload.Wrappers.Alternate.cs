/*
 * Static helpers for the image upload form: each one casts its object arguments to a concrete type
 * and makes a single call or property access, covering JSON, strings, bill picture entities,
 * PictureStatus counters, controls, file dialogs, directories, threading, the splash screen and
 * the logged-in user. No helper keeps state of its own; the only shared state is the set of static
 * fields the static constructor fills. An argument of the wrong runtime type raises
 * InvalidCastException before any work is done. A null argument passes the cast, but any helper
 * that reads a member of it then throws NullReferenceException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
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
        /// Runs once, before the first use of any static member of the form, so every instance
        /// shares one CheckStates list, one DRARELOR_BILL_PICTUREManager and one SyncRoot. SyncRoot
        /// is a plain new object, the usual kind of target for Monitor locking.
        /// </summary>
        static FrmImageUpload()
        {
            CheckStates = new List<Dictionary<string, bool>>();
            BillPictureManager = new DRARELOR_BILL_PICTUREManager();
            SyncRoot = new object();
        }

        internal static object GetBillRule()
        {
            return BillHelper.GetBillRule();
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// A null value serializes to the text null rather than throwing.
        /// </summary>
        internal static object SerializeToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// With a null or empty oldValue, string.Replace throws. A null newValue removes every
        /// match, so "a-b-c" with "-" becomes "abc".
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object GetUploadFileUrl()
        {
            return DrarelorInterfaceUrlUtil.GetUploadFile;
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Returns null when the JSON text is the literal null. Malformed text throws a
        /// JsonReaderException. The runtime type of the result follows the type argument, usually
        /// obtained through GetTypeFromHandle.
        /// </summary>
        internal static object DeserializeJson(object json, Type type)
        {
            return JsonConvert.DeserializeObject((string)json, type);
        }

        /// <summary>
        /// The object overload of string.Concat treats null as empty and calls ToString on other
        /// values, so 12 and "px" give "12px".
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static void WritePictureLog(object logHelper, object message)
        {
            ((PictureLogHelper)logHelper).WriteLog((string)message);
        }

        internal static object GetRequestMessage(object status)
        {
            return ((Requeststatus)status).Message;
        }

        /// <summary>
        /// This is ordinal string equality: two nulls are equal, while null and the empty string
        /// are not.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static int GetStateCount(object item)
        {
            return ((StateItem)item).GetCount();
        }

        internal static bool HasStateFlag(object item)
        {
            return ((StateItem)item).HasFlag();
        }

        internal static bool CheckStateFlag(object item)
        {
            return ((StateItem)item).CheckFlag();
        }

        /// <summary>
        /// The path, entity, count and two flags are forwarded unchanged to UploadPicturesLocal,
        /// and its result is returned as object for the caller to cast.
        /// </summary>
        internal static object QueryBillPictures(object uploader, object path, object entity, int count, bool first, bool second)
        {
            return ((PictureUpload.BillPictureUploader)uploader).UploadPicturesLocal((string)path, (DRARELOR_BILL_PICTUREEntity)entity, count, first, second);
        }

        internal static bool IsNullOrEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        /// <summary>
        /// This is the exact negation of StringEquals, so null compared with null gives false.
        /// </summary>
        internal static bool StringNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static object GetBillCode(object entity)
        {
            return ((DRARELOR_BILL_PICTUREEntity)entity).BILL_CODE;
        }

        /// <summary>
        /// Unlike ConcatObjects, both arguments must already be strings. A null string still counts
        /// as empty, so null and "x" give "x".
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetPicturePath(object entity, object path)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).PICTURE_PATH = (string)path;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static bool GetRequestState(object status)
        {
            return ((Requeststatus)status).state;
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control's handle. It blocks
        /// the caller until the delegate finishes and returns the delegate's return value, or null
        /// for a void delegate. If the handle has not been created yet, it throws.
        /// </summary>
        internal static object InvokeOnControl(object control, object method)
        {
            return ((Control)control).Invoke((Delegate)method);
        }

        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Decimal state codes are compared with DecimalEquals, where 1.0m equals 1.00m, so any
        /// scale chosen here reads back as the same code.
        /// </summary>
        internal static void SetDataStateCode(object entity, decimal value)
        {
            ((DRARELOR_BILL_PICTUREEntity)entity).DATA_STATE_CODE = value;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Both the bill code and the new state are passed to the manager as strings, not as the
        /// decimal DATA_STATE_CODE.
        /// </summary>
        internal static void UpdateLocalPictureState(object manager, object billCode, object state)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).UpdateLocalBillPictureState((string)billCode, (string)state);
        }

        internal static object GetStateItems(object item)
        {
            return ((StateItem)item).GetItems();
        }

        /// <summary>
        /// The args array is spread into the delegate's parameters. Its length and element types
        /// must match the delegate signature, or Invoke throws.
        /// </summary>
        internal static object InvokeOnControlWithArgs(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        internal static decimal GetDataStateCode(object entity)
        {
            return ((DRARELOR_BILL_PICTUREEntity)entity).DATA_STATE_CODE;
        }

        internal static bool DecimalEquals(decimal first, decimal second)
        {
            return first == second;
        }

        /// <summary>
        /// The getters and setters from here to SetPictureType read and write single PictureStatus
        /// fields without checks. A caller that counts one outcome does a get, then a set with that
        /// value plus one, and this pair is not atomic across threads.
        /// </summary>
        internal static int GetBillCodeErrorCount(object status)
        {
            return ((PictureStatus)status).BillCodeErrorCount;
        }

        internal static void SetBillCodeErrorCount(object status, int value)
        {
            ((PictureStatus)status).BillCodeErrorCount = value;
        }

        internal static int GetPictureSizeErrorCount(object status)
        {
            return ((PictureStatus)status).PictureSizeErrorCount;
        }

        internal static void SetPictureSizeErrorCount(object status, int value)
        {
            ((PictureStatus)status).PictureSizeErrorCount = value;
        }

        internal static int GetSuccessCount(object status)
        {
            return ((PictureStatus)status).SuccessCount;
        }

        internal static void SetSuccessCount(object status, int value)
        {
            ((PictureStatus)status).SuccessCount = value;
        }

        internal static int GetCheckErrorCount(object status)
        {
            return ((PictureStatus)status).CheckErrorCount;
        }

        internal static void SetCheckErrorCount(object status, int value)
        {
            ((PictureStatus)status).CheckErrorCount = value;
        }

        internal static int GetOtherErrorCount(object status)
        {
            return ((PictureStatus)status).OtherErrorCount;
        }

        internal static void SetOtherErrorCount(object status, int value)
        {
            ((PictureStatus)status).OtherErrorCount = value;
        }

        internal static int GetAllCount(object status)
        {
            return ((PictureStatus)status).AllCount;
        }

        internal static object GetPictureType(object status)
        {
            return ((PictureStatus)status).Type;
        }

        /// <summary>
        /// Each {n} placeholder must have an entry in args; {2} with a two-item array throws
        /// FormatException.
        /// </summary>
        internal static object FormatText(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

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

        internal static void SetBarItemEnabled(object item, bool enabled)
        {
            ((BarItem)item).Enabled = enabled;
        }

        /// <summary>
        /// Copies the list into a new array, so later changes to the list do not reach the ids
        /// passed to DeleteBillPictures3.
        /// </summary>
        internal static object ToArray3(object list)
        {
            return ((List<string>)list).ToArray();
        }

        internal static void DeleteBillPictures3(object manager, object ids)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).DeleteBillPictures((string[])ids);
        }

        /// <summary>
        /// The calling thread must already hold the lock on lockObject through Monitor.Enter, or
        /// SynchronizationLockException is thrown. Each Enter needs a matching Exit before another
        /// thread can acquire the lock.
        /// </summary>
        internal static void ExitMonitor(object lockObject)
        {
            Monitor.Exit(lockObject);
        }

        internal static object GetUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static object GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static object GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        /// <summary>
        /// This is local time, not UTC.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static object GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static object GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        /// <summary>
        /// The format uses placeholders {0} to {2} for the three arguments; a null argument formats
        /// as empty.
        /// </summary>
        internal static object FormatFourArgs(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        internal static void SendQuickMail(object subject, object body)
        {
            MailHelper.QuickSendMail((string)subject, (string)body);
        }

        /// <summary>
        /// Hashtable.Values is a live view of the table. Adding, removing or clearing entries while
        /// it is being enumerated makes the next MoveNext2 throw InvalidOperationException.
        /// </summary>
        internal static object GetHashtableValues(object table)
        {
            return ((Hashtable)table).Values;
        }

        internal static object GetEnumerator2(object enumerable)
        {
            return ((IEnumerable)enumerable).GetEnumerator();
        }

        /// <summary>
        /// Current is only valid after MoveNext2 has returned true. It is not refreshed until the
        /// next MoveNext2 call.
        /// </summary>
        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetStateList(object item)
        {
            return ((StateItem)item).GetList();
        }

        /// <summary>
        /// Raises ThreadAbortException inside the target thread, which can run its finally blocks
        /// before it ends.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        /// <summary>
        /// Returns false once the sequence is used up, and keeps returning false after that.
        /// </summary>
        internal static bool MoveNext2(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static void ClearHashtable(object table)
        {
            ((Hashtable)table).Clear();
        }

        /// <summary>
        /// Returns whatever UpgradeDatabase returns, typed as object.
        /// </summary>
        internal static object GetEsValue()
        {
            return WayBillDatabaseUpgrade.DatabaseUpgrader.UpgradeDatabase();
        }

        /// <summary>
        /// XtraMessageBox is the DevExpress-skinned dialog and ShowMessageBoxStd the plain Windows
        /// Forms one. Both block until the user closes the box and report the button pressed as a
        /// DialogResult.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// The builder itself is returned, so the caller can chain further appends. A null text
        /// appends only the line terminator.
        /// </summary>
        internal static object AppendLine2(object builder, object text)
        {
            return ((StringBuilder)builder).AppendLine((string)text);
        }

        internal static DialogResult ShowMessageBoxStd(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static object GetBillPictureProjectUserId()
        {
            return DrarelorContactUtil.BillPictureProjectManagerUserId;
        }

        /// <summary>
        /// Passes the exception to the form's ProcessException together with the caller's message
        /// text.
        /// </summary>
        internal static void ProcessFormException(object form, object exception, object message)
        {
            ((BaseForm)form).ProcessException((Exception)exception, (string)message);
        }

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Returns the zero-based index at which the value was stored. ArrayList allows duplicates,
        /// so ArrayListContains is the way to skip a value already present.
        /// </summary>
        internal static int AddToArrayList(object list, object value)
        {
            return ((ArrayList)list).Add(value);
        }

        internal static bool DirectoryExists(object path)
        {
            // Returns false instead of throwing for a null, empty or malformed path.
            return Directory.Exists((string)path);
        }

        internal static object GetDirectories(object path)
        {
            return Directory.GetDirectories((string)path);
        }

        internal static bool ArrayListContains(object list, object value)
        {
            return ((ArrayList)list).Contains(value);
        }

        /// <summary>
        /// With recursive false, a directory that still contains files or subdirectories raises
        /// IOException. With true, the whole tree is removed.
        /// </summary>
        internal static void DeleteDirectory(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        internal static void SetRestoreDirectory(object dialog, bool value)
        {
            ((FileDialog)dialog).RestoreDirectory = value;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        internal static object GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        /// <summary>
        /// The parameter's category code, id and code are passed to GetParameter together with a
        /// default value, all cast to strings first.
        /// </summary>
        internal static object GetParameterValue(object manager, object categoryCode, object parameterId, object parameterCode, object defaultValue)
        {
            return ((BaseParameterManager)manager).GetParameter((string)categoryCode, (string)parameterId, (string)parameterCode, (string)defaultValue);
        }

        internal static void SetInitialDirectory(object dialog, object path)
        {
            ((FileDialog)dialog).InitialDirectory = (string)path;
        }

        /// <summary>
        /// Blocks until the dialog closes. The OK result means the user confirmed a choice.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// FileNames holds full paths and SafeFileNames holds only the names with extensions, in
        /// the same order, so index i in each refers to the same selected file.
        /// </summary>
        internal static object GetFileNames(object dialog)
        {
            return ((FileDialog)dialog).FileNames;
        }

        internal static void SetAllCount(object status, int value)
        {
            ((PictureStatus)status).AllCount = value;
        }

        internal static void SetPictureType(object status, object type)
        {
            ((PictureStatus)status).Type = (string)type;
        }

        internal static object GetSafeFileNames(object dialog)
        {
            return ((OpenFileDialog)dialog).SafeFileNames;
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless startIndex plus length is at most the string's
        /// length; "abc.jpg" with 0 and 3 gives "abc".
        /// </summary>
        internal static object Substring2(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Lets a caller check first and call ShowWaitForm2 only when no wait form is already
        /// visible.
        /// </summary>
        internal static bool IsSplashFormVisible(object manager)
        {
            return ((SplashScreenManager)manager).IsSplashFormVisible;
        }

        internal static void ShowWaitForm2(object manager)
        {
            ((SplashScreenManager)manager).ShowWaitForm();
        }

        /// <summary>
        /// Handles pending window messages on the current thread, so the form can repaint while a
        /// long loop runs. Click handlers can also run inside this call.
        /// </summary>
        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        internal static void SetWaitFormCaption2(object manager, object caption)
        {
            ((SplashScreenManager)manager).SetWaitFormCaption((string)caption);
        }

        internal static void SetWaitFormDescription3(object manager, object description)
        {
            ((SplashScreenManager)manager).SetWaitFormDescription((string)description);
        }

        /// <summary>
        /// The returned transaction comes from the given BaseDbHelper and is handed back as object
        /// for the caller to commit or roll back.
        /// </summary>
        internal static object BeginTransaction3(object dbHelper)
        {
            return ((BaseDbHelper)dbHelper).BeginTransaction();
        }

        /// <summary>
        /// Returns -1 when the character is absent. For "a.b.jpg" and '.' it returns 3, so
        /// Substring2 from 0 with that length gives "a.b".
        /// </summary>
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
