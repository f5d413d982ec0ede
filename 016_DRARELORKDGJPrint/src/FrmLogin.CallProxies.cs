/*
 * Static one-line wrappers that each take loosely typed object arguments, cast them to the
 * concrete type the target member needs, and forward to one framework, DevExpress, Json.NET or
 * application-library call. They cover form and control state, string tests and joins, parameter
 * lookup, user-info fields, wait-form handling, encoding and reading or writing of the static
 * BaseSystemInfo settings. Each cast runs before the call, so passing an object of another type
 * throws InvalidCastException instead of reaching the target. NoInlining keeps each wrapper a
 * separate call. Beyond the BaseSystemInfo properties some of them assign, the wrappers keep no
 * state and need no call order.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
	public partial class FrmLogin : XtraForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			// Takes no arguments and returns nothing, so whatever it does happens inside the
			// forwarded call.
			p7iEhL480qZYPBYBIa.bsItKR0DHRTTmxM2oG.c67d81qzrmJE0();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBurlyWoodColor()
		{
			// Gives a fixed colour value. Paired with SetTransparencyKey, areas painted in that
			// colour would be drawn transparent.
			return Color.BurlyWood;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTransparencyKey(object c, Color d)
		{
			((Form)c).TransparencyKey = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue()
		{
			// Constant results. Callers get a fixed bool through a method call instead of a
			// literal.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitApplication()
		{
			// Application.Exit asks every open form to close and ends the message loops. It
			// returns to the caller instead of stopping the process at once.
			Application.Exit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c)
		{
			((Form)c).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetHandle(object c)
		{
			// Reading Handle forces the window handle to be created if it does not exist yet.
			return ((Control)c).Handle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object c, bool d)
		{
			((CheckEdit)c).Checked = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat2(object c, object d)
		{
			// C# string concatenation treats a null operand as empty, so Concat2(null, "x") yields
			// "x". Concat3 and Concat4 behave the same way.
			return (string)c + (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			// Throws NullReferenceException when the source string is null, and ArgumentException
			// when the text to replace is empty.
			return ((string)c).Replace((string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDbHelper(CurrentDbType c, object d)
		{
			// The connection string is passed through as a string. The database type picks which
			// helper the factory builds.
			return DbHelperFactory.GetHelper(c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserInfo()
		{
			// Returns the shared static user object, so setters such as SetMacAddress or
			// SetPassword on it change state seen across the whole application.
			return BaseSystemInfo.UserInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParameter(object c, object d, object e, object f)
		{
			// The three strings go to the parameter manager in the given order. Swapping them
			// gives a different key, not an error.
			return ((BaseParameterManager)c).GetParameter((string)d, (string)e, (string)f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object c, object d)
		{
			// The string == operator compares by value, and two nulls count as equal.
			// StringNotEquals is its exact negation.
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int UpdateOrAddParameter(object c, object d, object e, object f, object g, bool j)
		{
			// Forwards four strings and a flag to the manager and returns its int result
			// unchanged.
			return ((BaseParameterManager)c).UpdateOrAddParameter((string)d, (string)e, (string)f, (string)g, j);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object c, bool d)
		{
			((Control)c).Visible = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object c)
		{
			return ((Control)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrWhiteSpace(object c)
		{
			// IsNullOrWhiteSpace treats "   " as empty, while IsNullOrEmpty below returns false
			// for it. Pick the wrapper that matches the check you need.
			return string.IsNullOrWhiteSpace((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetActiveControl(object c, object d)
		{
			((ContainerControl)c).ActiveControl = (Control)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object c)
		{
			// Focus returns false when the control cannot take focus, for example when it is
			// hidden or disabled, so the result should be checked.
			return ((Control)c).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object c, bool d)
		{
			((Control)c).Enabled = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object c)
		{
			return string.IsNullOrEmpty((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadAssembly(object c)
		{
			// Assembly.Load takes a display name and throws FileNotFoundException when it cannot
			// resolve one. Chained with GetAssemblyName and GetAssemblyVersion, it yields the
			// Version object that IsVersionLower compares.
			return Assembly.Load((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object c)
		{
			return ((Assembly)c).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyVersion(object c)
		{
			return ((AssemblyName)c).Version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyText(object c)
		{
			// Forwards to the library check as named there. Its behaviour on whitespace is decided
			// by that helper, not here.
			return KDGJExtent.IsNullOrEmtpy((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ToBoolean(object c)
		{
			// Convert.ToBoolean accepts "True" or "False" in any case, returns false for null and
			// throws FormatException for any other text such as "1" or "yes".
			return Convert.ToBoolean((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptText(object c)
		{
			// The input is cast to string and passed unchanged, so any decryption failure comes
			// from SecretUtil itself.
			return SecretUtil.Decrypt((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object c)
		{
			// Throws NullReferenceException for a null string, unlike IsNullOrEmpty, which
			// tolerates null.
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSplashFormVisible(object c)
		{
			// Lets callers test whether the wait form is showing before calling CloseWaitForm.
			return ((SplashScreenManager)c).IsSplashFormVisible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseWaitForm(object c)
		{
			((SplashScreenManager)c).CloseWaitForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatMessage(object c, object d)
		{
			// The second argument must be a string[], because the cast here is to an array and not
			// to object[].
			return AppMessage.Format((string)c, (string[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowInformationMessage(object c, object d)
		{
			return LoadingUtil.ShowInformationMessage((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFolderPath(Environment.SpecialFolder c)
		{
			// Environment.GetFolderPath returns an empty string when the special folder does not
			// exist on the machine. That result would then fail a FileExists check instead of
			// throwing.
			return Environment.GetFolderPath(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			// File.Exists returns false for null, empty or invalid paths and on access errors, and
			// never throws.
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals(object c, object d)
		{
			return (string)c != (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLine(object c, object d)
		{
			((TextWriter)c).WriteLine((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseWriter(object c)
		{
			((TextWriter)c).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object c)
		{
			((Stream)c).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			// Message holds only the top-level text. GetStackTrace returns the stack, which is
			// null for an exception that was never thrown.
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(object c)
		{
			((Thread)c).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowWaitForm(object c)
		{
			((SplashScreenManager)c).ShowWaitForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsText(object c, object d)
		{
			// string.Contains is case-sensitive and ordinal, and throws ArgumentNullException when
			// the search text is null.
			return ((string)c).Contains((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenBrowserUrl(object c)
		{
			ToolHelper.OpenBrowserUrl((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMacAddress()
		{
			// The MAC and IP values come from the hardware helper and are copied onto the shared
			// user object by SetMacAddress and SetIPAddress.
			return HardwareInfoHelper.GetMacAddress();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMacAddress(object c, object d)
		{
			((BaseUserInfo)c).MACAddress = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIPAddress()
		{
			return HardwareInfoHelper.GetIPAddress();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIPAddress(object c, object d)
		{
			((BaseUserInfo)c).IPAddress = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDateTime(object c)
		{
			// Checks the text first, so ParseDateTime, which throws FormatException on invalid
			// input, is reached only with a valid string.
			return ValidateUtil.IsDateTime((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDateTimeFormat()
		{
			MachineInfo.SetDateTimeFormat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ParseDateTime(object c)
		{
			return DateTime.Parse((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocalTime(DateTime c)
		{
			// Passes the parsed time to MachineInfo, which sets the machine's local clock.
			MachineInfo.SetLocalTime(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsVersionLower(object c, object d)
		{
			return (Version)c < (Version)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat3(object c, object d, object e)
		{
			return (string)c + (string)d + (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserName(object c, object d)
		{
			((BaseUserInfo)c).UserName = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncryptText(object c)
		{
			// Two encrypt overloads are forwarded. This one passes only the text, and
			// EncryptWithKey also passes a key string.
			return SecretUtil.Encrypt((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPassword(object c, object d)
		{
			((BaseUserInfo)c).Password = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GenerateTimeStamp(object c, int d)
		{
			// The int argument is passed unchanged to DateCheck and the long timestamp it builds
			// is returned.
			return ((DateCheck)c).GenerateTimeStamp(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserMacAddress(object c)
		{
			return ((BaseUserInfo)c).MACAddress;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResultMessage(object c)
		{
			// Reads and writes the msg field directly. GetResultStatus below reads the status flag
			// of the same result type.
			return ((StandardResult)c).msg;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityUserName(object c)
		{
			return ((UserInfoEntity)c).USERNAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityPassword(object c)
		{
			return ((UserInfoEntity)c).PASSWORD;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBytes(object c, object d)
		{
			// Together with ToBase64String this turns text into Base64. For example, "ab" becomes
			// the UTF-8 bytes 0x61 0x62 and then "YWI=".
			return ((Encoding)c).GetBytes((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64String(object c)
		{
			return Convert.ToBase64String((byte[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat4(object c, object d, object e, object f)
		{
			return (string)c + (string)d + (string)e + (string)f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object c, object d)
		{
			// With a null or empty separator array, string.Split breaks on whitespace characters.
			return ((string)c).Split((char[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityCreateDate(object c)
		{
			return ((UserInfoEntity)c).CREATEDATE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ToDateTime(object c)
		{
			// Convert.ToDateTime returns DateTime.MinValue for null but throws FormatException for
			// text it cannot parse.
			return Convert.ToDateTime((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwner(object c, object d)
		{
			((Form)c).Owner = (Form)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogForm(object c)
		{
			// A form shown with ShowDialog is not disposed when it closes, so it should go through
			// DisposeComponent after the dialog returns.
			return ((Form)c).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(object c)
		{
			((Component)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityUserId(object c)
		{
			return ((UserInfoEntity)c).USERID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentUserId(object c)
		{
			// Assigns a static property, so the id becomes visible to every later reader of
			// BaseSystemInfo in the process.
			BaseSystemInfo.CurrentUserId = (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object c)
		{
			return ((string)c).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityAppKey(object c)
		{
			return ((UserInfoEntity)c).ychtopAppKey;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportClient(object c, object d)
		{
			// Forwards both strings to the client helper as given, with no result returned.
			YchClientHelp.Report((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetResultMessage(object c, object d)
		{
			((StandardResult)c).msg = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetResultStatus(object c)
		{
			return ((StandardResult)c).status;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ClientLogin(object c, object d, object e, object f)
		{
			// Passes two strings, a user entity and a final string to the client login and returns
			// its result as object.
			return YchClientHelp.YCHLogin((string)c, (string)d, (UserInfoEntity)e, (string)f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityMobile(object c)
		{
			return ((UserInfoEntity)c).MOBILE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckCellphone(object c)
		{
			// Returns the helper's verdict on the phone text without changing it.
			return YchClientHelp.checkCellphone((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWaitFormCaption(object c, object d)
		{
			((SplashScreenManager)c).SetWaitFormCaption((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityToken(object c)
		{
			// Reads the token member as it is spelled on the entity.
			return ((UserInfoEntity)c).Toekn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ConsoleWriteLine(object c)
		{
			Console.WriteLine((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWindowState(object c, FormWindowState d)
		{
			((Form)c).WindowState = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HideControl(object c)
		{
			((Control)c).Hide();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object c)
		{
			((Control)c).Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStackTrace(object c)
		{
			return ((Exception)c).StackTrace;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatArray(object c)
		{
			return string.Concat((string[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteException(object c)
		{
			LogUtil.WriteException((Exception)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserCenterDbConnection(object c)
		{
			// These setters replace process-wide connection strings, and later database calls that
			// read BaseSystemInfo use the new values.
			BaseSystemInfo.UserCenterDbConnection = (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoginLogDbConnection(object c)
		{
			BaseSystemInfo.LoginLogDbConnection = (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowStopMessage(object c, object d)
		{
			// Returns the DialogResult chosen by the user, so callers can branch on it just as
			// with ShowInformationMessage.
			return LoadingUtil.ShowStopMessage((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentUserName(object c)
		{
			BaseSystemInfo.CurrentUserName = (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityRealName(object c)
		{
			return ((UserInfoEntity)c).REALNAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCustomerId(object c)
		{
			BaseSystemInfo.CUSTOMERID = (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object c)
		{
			// Reads the check state. SetChecked above writes it.
			return ((CheckEdit)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomerCode(object c)
		{
			return ((BasecustomerUserEntity)c).CUSTOMERCODE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object c, char d)
		{
			// Returns -1 when the character is absent, and SubstringFrom(-1) would then throw
			// ArgumentOutOfRangeException. For "abc:def" with ':', the index is 3 and
			// SubstringFrom gives ":def".
			return ((string)c).IndexOf(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElecCustomerId(object c, object d)
		{
			((DrarelorElecUserInfoEntity)c).Kehuid = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElecPassword(object c, object d)
		{
			((DrarelorElecUserInfoEntity)c).Pwd = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElecResult(object c, object d)
		{
			((DrarelorElecUserInfoEntity)c).Result = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElecInterfaceType(object c, object d)
		{
			((DrarelorElecUserInfoEntity)c).InterfaceType = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SerializeObject(object c)
		{
			// Json.NET serialises with default settings, and a null argument yields the text
			// "null".
			return JsonConvert.SerializeObject(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncryptWithKey(object c, object d)
		{
			return SecretUtil.Encrypt((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCustomerInfo(object c)
		{
			// Passes the string to the manager helper, which stores the customer details.
			ManagerHelper.SetDrarelorCustomerInfo((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomerId(object c)
		{
			return ((BasecustomerUserEntity)c).CUSTOMERID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSiteCode(object c)
		{
			// Reads the site code from the customer entity without changing it.
			return ((BasecustomerUserEntity)c).SITECODE;
		}
	}
}
