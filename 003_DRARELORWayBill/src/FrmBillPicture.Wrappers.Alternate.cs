/*
 * Static one-line wrappers on the bill picture upload form, each taking loosely typed object
 * arguments, casting them to a concrete type and forwarding to one framework or business call.
 * They cover form events, UI-thread invocation, message boxes, file dialogs, folders, strings,
 * splash screens, database transactions, user info, bill picture entity fields and PictureStatus
 * counters. A wrong argument type throws InvalidCastException at the cast, and a null target for
 * an instance call throws NullReferenceException. The static constructor prepares StateFlagSets
 * before any of these run.
 */
#pragma warning disable 1591

namespace DRARELOR.WayBill
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraSplashScreen;
    using DotNet.Business;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using PictureUpload;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using WayBillDatabaseUpgrade;
    using DRARELOR.WayBill.Business;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    public partial class FrmBillPicture : BaseForm
    {
        /// <summary>
        /// Runs once, before the first static member access or instance creation, so StateFlagSets
        /// is an empty list instead of null and code can add entries without a null check.
        /// </summary>
        static FrmBillPicture()
        {
            StateFlagSets = new List<Dictionary<string, bool>>();
        }

        #region ObtainBillInfoModels 获取运单模板

        /// <summary>
        /// 当前公司的运单模板
        /// </summary>
        internal static object LoadBillRule()
        {
            // Returns the rule as object, so a caller must cast it; IsBillCodeValid casts its
            // second argument to string, so the rule must be a string to pass there.
            return BillHelper.GetBillRule();
        }


        #endregion
        /// <summary>
        /// The handler is cast to EventHandler, so a delegate of another type throws
        /// InvalidCastException; attaching the same handler twice makes it run twice on Load.
        /// </summary>
        internal static void AttachLoadHandler(object a, object b) => ((Form)a).Load += (EventHandler)b;
        /// <summary>
        /// AlwaysTrue and AlwaysFalse return fixed values and read no state.
        /// </summary>
        internal static bool AlwaysTrue() => true;
        internal static bool AlwaysFalse() => false;
        internal static int GetPendingCount(object a) => ((FlagHolder)a).GetLevel();
        internal static bool HasPendingItems(object a) => ((FlagHolder)a).GvrtC7C3E();
        internal static bool IsFinished(object a) => ((FlagHolder)a).esQisXWtA();
        /// <summary>
        /// Only b and c are cast, to string and to the entity; d, e and f go through unchanged and
        /// in the same order.
        /// </summary>
        internal static object FetchBillPicture(object a, object b, object c, int d, bool e, bool f) => ((BillPictureUploader)a).XJ7Vs1Dec((string)b, (DRARELOR_BILL_PICTUREEntity)c, d, e, f);
        internal static bool IsEmptyString(object a) => string.IsNullOrEmpty((string)a);
        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control and blocks the
        /// caller until it finishes, returning the delegate's result; it throws if the control's
        /// handle is not yet created.
        /// </summary>
        internal static object InvokeOnUi(object a, object b) => ((Control)a).Invoke((Delegate)b);
        /// <summary>
        /// Widens a byte to decimal with no loss, e.g. 2 becomes 2m, which matches the decimal that
        /// SetDataStateCode takes.
        /// </summary>
        internal static decimal ToDecimal(byte a) => (decimal)a;
        internal static void SetDataStateCode(object a, decimal value) => ((DRARELOR_BILL_PICTUREEntity)a).DATA_STATE_CODE = value;
        internal static object GetBillCode(object a) => ((DRARELOR_BILL_PICTUREEntity)a).BILL_CODE;
        internal static void UpdateLocalState(object a, object b, object c) => ((DRARELOR_BILL_PICTUREManager)a).UpdateLocalBillPictureState((string)b, (string)c);
        /// <summary>
        /// C# string concatenation treats null as empty, so null plus "abc" gives "abc" rather than
        /// throwing.
        /// </summary>
        internal static object ConcatStrings(object a, object b) => (string)a + (string)b;
        internal static void WritePictureLog(object a, object b) => ((PictureLogHelper)a).WriteLog((string)b);
        internal static object ReadNextItem(object a) => ((FlagHolder)a).KNP14sfAg();
        /// <summary>
        /// c must be an object array whose elements match the delegate's parameters in count and
        /// type, or Invoke fails.
        /// </summary>
        internal static object InvokeWithArgs(object a, object b, object c) => ((Control)a).Invoke((Delegate)b, (object[])c);
        internal static decimal GetDataStateCode(object a) => ((DRARELOR_BILL_PICTUREEntity)a).DATA_STATE_CODE;
        /// <summary>
        /// Decimals compare by value, so 1.0m equals 1m here.
        /// </summary>
        internal static bool AreEqual(decimal a, decimal b) => a == b;
        /// <summary>
        /// Each PictureStatus counter has a getter and setter pair; an increment such as
        /// SetSuccessCount(s, GetSuccessCount(s) + 1) is a separate read and write, so it is not
        /// atomic if two threads update the same status.
        /// </summary>
        internal static int GetBillCodeErrorCount(object a) => ((PictureStatus)a).BillCodeErrorCount;
        internal static void SetBillCodeErrorCount(object a, int value) => ((PictureStatus)a).BillCodeErrorCount = value;
        internal static int GetPictureSizeErrorCount(object a) => ((PictureStatus)a).PictureSizeErrorCount;
        internal static void SetPictureSizeErrorCount(object a, int value) => ((PictureStatus)a).PictureSizeErrorCount = value;
        internal static int GetSuccessCount(object a) => ((PictureStatus)a).SuccessCount;
        internal static void SetSuccessCount(object a, int value) => ((PictureStatus)a).SuccessCount = value;
        internal static int GetCheckErrorCount(object a) => ((PictureStatus)a).CheckErrorCount;
        internal static void SetCheckErrorCount(object a, int value) => ((PictureStatus)a).CheckErrorCount = value;
        internal static int GetOtherErrorCount(object a) => ((PictureStatus)a).OtherErrorCount;
        internal static void SetOtherErrorCount(object a, int value) => ((PictureStatus)a).OtherErrorCount = value;
        internal static int GetAllCount(object a) => ((PictureStatus)a).AllCount;
        internal static object GetStatusType(object a) => ((PictureStatus)a).Type;
        /// <summary>
        /// b must be an object array; a placeholder past its end throws FormatException, e.g.
        /// "{0}/{1}" with {3, 10} gives "3/10", but with {3} it throws.
        /// </summary>
        internal static object FormatText(object a, object b) => string.Format((string)a, (object[])b);
        internal static void SetControlText(object a, object b) => ((Control)a).Text = (string)b;
        internal static Color GetGreenColor() => Color.Green;
        internal static void SetForeColor(object a, Color b) => ((Control)a).ForeColor = b;
        internal static void SetBarItemEnabled(object a, bool b) => ((DevExpress.XtraBars.BarItem)a).Enabled = b;
        internal static object GetCurrentUserInfo() => BaseSystemInfo.UserInfo;
        internal static object GetCompanyName(object a) => ((BaseUserInfo)a).CompanyName;
        internal static object GetUserName(object a) => ((BaseUserInfo)a).UserName;
        internal static DateTime GetNow() => DateTime.Now;
        internal static object GetCompanyId(object a) => ((BaseUserInfo)a).CompanyId;
        internal static object GetUserId(object a) => ((BaseUserInfo)a).Id;
        /// <summary>
        /// Passes exactly three values to the format string, filling {0}, {1} and {2}.
        /// </summary>
        internal static object FormatText4(object a, object b, object c, object d) => string.Format((string)a, b, c, d);
        internal static void SendMail(object a, object b) => MailHelper.QuickSendMail((string)a, (string)b);
        /// <summary>
        /// GetHashtableValues, GetItemEnumerator, MoveNextItem and GetCurrentItem form a loop:
        /// MoveNextItem must return true before GetCurrentItem is read, and changing the Hashtable
        /// during the loop makes MoveNextItem throw, so ClearHashtable belongs after it.
        /// </summary>
        internal static object GetHashtableValues(object a) => ((Hashtable)a).Values;
        internal static object GetItemEnumerator(object a) => ((IEnumerable)a).GetEnumerator();
        internal static object GetCurrentItem(object a) => ((IEnumerator)a).Current;
        internal static object ReadRow(object a) => ((FlagHolder)a).uSbVihg46();
        internal static void AbortThread(object a) => ((System.Threading.Thread)a).Abort();
        internal static bool MoveNextItem(object a) => ((IEnumerator)a).MoveNext();
        internal static void DisposeResource(object a) => ((IDisposable)a).Dispose();
        internal static void ClearHashtable(object a) => ((Hashtable)a).Clear();
        /// <summary>
        /// Despite its name, runs DatabaseUpgrader.UpgradeDatabase and returns its result.
        /// </summary>
        internal static object GetSessionValue() => DatabaseUpgrader.UpgradeDatabase();
        /// <summary>
        /// Shows a DevExpress message box; ShowSystemMessageBox below takes the same arguments but
        /// shows the standard WinForms box.
        /// </summary>
        internal static DialogResult ShowMessageBox(object a, object b, MessageBoxButtons c, MessageBoxIcon d) => XtraMessageBox.Show((string)a, (string)b, c, d);
        internal static void CloseForm(object a) => ((Form)a).Close();
        internal static object AppendTextLine(object a, object b) => ((System.Text.StringBuilder)a).AppendLine((string)b);
        internal static DialogResult ShowSystemMessageBox(object a, object b, MessageBoxButtons c, MessageBoxIcon d) => MessageBox.Show((string)a, (string)b, c, d);
        internal static object GetProjectManagerUserId() => DrarelorContactUtil.BillPictureProjectManagerUserId;
        internal static void ProcessFormException(object a, object b, object c) => ((BaseForm)a).ProcessException((Exception)b, (string)c);
        internal static object GetStartupPath() => Application.StartupPath;
        /// <summary>
        /// Returns the index the item was stored at; ArrayList keeps duplicates, so ListContains is
        /// the way to avoid adding a folder twice.
        /// </summary>
        internal static int AddToList(object a, object b) => ((ArrayList)a).Add(b);
        internal static bool DirectoryExists(object a) => Directory.Exists((string)a);
        /// <summary>
        /// Returns full paths of the immediate subfolders only, not deeper levels.
        /// </summary>
        internal static object GetSubDirectories(object a) => Directory.GetDirectories((string)a);
        internal static bool ListContains(object a, object b) => ((ArrayList)a).Contains(b);
        /// <summary>
        /// With b true the folder and all its contents are removed; with b false a non-empty folder
        /// throws IOException.
        /// </summary>
        internal static void DeleteDirectory(object a, bool b) => Directory.Delete((string)a, b);
        internal static void SetRestoreDirectory(object a, bool b) => ((FileDialog)a).RestoreDirectory = b;
        internal static void SetDialogTitle(object a, object b) => ((FileDialog)a).Title = (string)b;
        internal static object GetBillSqliteConnection() => DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        internal static object GetParameterValue(object a, object b, object c, object d, object e) => ((BaseParameterManager)a).GetParameter((string)b, (string)c, (string)d, (string)e);
        internal static void SetInitialDirectory(object a, object b) => ((FileDialog)a).InitialDirectory = (string)b;
        internal static DialogResult ShowFileDialog(object a) => ((CommonDialog)a).ShowDialog();
        internal static Color GetBlueColor() => System.Drawing.Color.Blue;
        /// <summary>
        /// FileNames holds full paths while GetSafeFileNames returns only the names, in the same
        /// order, e.g. folder\123.jpg and 123.jpg.
        /// </summary>
        internal static object GetFileNames(object a) => ((FileDialog)a).FileNames;
        internal static void SetAllCount(object a, int value) => ((PictureStatus)a).AllCount = value;
        internal static void SetStatusType(object a, object b) => ((PictureStatus)a).Type = (string)b;
        internal static object GetSafeFileNames(object a) => ((OpenFileDialog)a).SafeFileNames;
        internal static int GetStringLength(object a) => ((string)a).Length;
        /// <summary>
        /// Throws ArgumentOutOfRangeException when b + c exceeds the length or either is negative.
        /// </summary>
        internal static object SubstringOf(object a, int b, int c) => ((string)a).Substring(b, c);
        internal static bool IsSplashVisible(object a) => ((SplashScreenManager)a).IsSplashFormVisible;
        internal static void ShowWaitDialog(object a) => ((SplashScreenManager)a).ShowWaitForm();
        /// <summary>
        /// Pumps pending window messages so the wait caption and form repaint while a long loop
        /// runs on the UI thread.
        /// </summary>
        internal static void ProcessPendingEvents() => Application.DoEvents();
        internal static void SetWaitCaption(object a, object b) => ((SplashScreenManager)a).SetWaitFormCaption((string)b);
        /// <summary>
        /// BeginDbTransaction and CommitDbTransaction bracket the writes made through the same
        /// BaseDbHelper; commit must follow begin on that helper.
        /// </summary>
        internal static object BeginDbTransaction(object a) => ((BaseDbHelper)a).BeginTransaction();
        /// <summary>
        /// Returns -1 when the character is absent; e.g. "12345.jpg" with '.' gives 5, and
        /// SubstringOf(s, 0, 5) yields "12345", while passing -1 as the length throws.
        /// </summary>
        internal static int LastIndexOfChar(object a, char b) => ((string)a).LastIndexOf(b);
        internal static Guid CreateGuid() => Guid.NewGuid();
        /// <summary>
        /// b is cast to string, so a Guid from CreateGuid must be turned into text first; a boxed
        /// Guid throws InvalidCastException.
        /// </summary>
        internal static void SetEntityId(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).ID = (string)b;
        internal static void SetBillCode(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).BILL_CODE = (string)b;
        internal static void SetScanDate(object a, DateTime value) => ((DRARELOR_BILL_PICTUREEntity)a).SCAN_DATE = value;
        internal static object GetRealName(object a) => ((BaseUserInfo)a).RealName;
        internal static void SetRecordMan(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).RECORD_MAN = (string)b;
        internal static object GetUserCode(object a) => ((BaseUserInfo)a).Code;
        internal static void SetRecordManCode(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).RECORD_MAN_CODE = (string)b;
        internal static void SetRecordSite(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).RECORD_SITE = (string)b;
        /// <summary>
        /// Takes a decimal, while GetCompanyId returns object, so the caller converts the id before
        /// setting it.
        /// </summary>
        internal static void SetRecordSiteId(object a, decimal value) => ((DRARELOR_BILL_PICTUREEntity)a).RECORD_SITE_ID = value;
        internal static object GetCompanyCode(object a) => ((BaseUserInfo)a).CompanyCode;
        internal static void SetRecordSiteCode(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).RECORD_SITE_CODE = (string)b;
        internal static void SetPicturePath(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).PICTURE_PATH = (string)b;
        /// <summary>
        /// Casts both arguments to string and passes a then b to CommonValidate.IsBillRule in that
        /// order.
        /// </summary>
        internal static bool IsBillCodeValid(object a, object b) => CommonValidate.IsBillRule((string)a, (string)b);
        internal static object GetPicturePath(object a) => ((DRARELOR_BILL_PICTUREEntity)a).PICTURE_PATH;
        /// <summary>
        /// FileInfo.Length is the size in bytes and throws FileNotFoundException when the file does
        /// not exist.
        /// </summary>
        internal static long GetFileLength(object a) => ((FileInfo)a).Length;
        internal static void SetDataState(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).DATA_STATE = (string)b;
        internal static void CommitDbTransaction(object a) => ((BaseDbHelper)a).CommitTransaction();
    }
}
